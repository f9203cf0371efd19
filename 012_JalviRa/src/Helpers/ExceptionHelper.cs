/*
 * Builds a text report of an exception chain: messages indented two spaces deeper per inner level,
 * then all stack traces.
 */
using System;

namespace JalviRa.Helpers
{
  public static class ExceptionHelper
  {
    public static string GetFullInfo(this Exception iException)
    {
      var lStackTrace = "";
      var lException = iException;
      var lTab = "";
      var lRes = "";
      
      while (lException != null)
      {
        lRes += lTab + lException.GetType().Name + ": " + lException.Message + "\r\n\r\n";
        // Prepending puts the innermost exception's trace first.
        lStackTrace = "----------\r\n" + lException.StackTrace + "\r\n" + lStackTrace;
        lException = lException.InnerException;
        lTab += "  ";
      }

      lRes += lStackTrace;
      return lRes;
    }
  }
}
