using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace JalviRa.Helpers
{
  public static class HashHelper
  {
    public static string GetFileMD5(string iFileName)
    {
      using (var md5 = MD5.Create())
      {
        using (var stream = File.OpenRead(iFileName))
        {
          // Streams the whole file. The result is 32 lowercase hex characters with no separators.
          return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
        }
      }
    }
    /// <summary>
    /// Высчитывание MD5 хеша
    /// </summary>
    /// http://www.asp.net/learn/data-access/tutorial-25-cs.aspx
    /// http://www.rsdn.ru/forum/dotnet/1176229.1.aspx
    /// <param name="input"></param>
    /// <returns></returns>
    public static string GetMD5(string input)
    {
      using (MD5 md5Hash = MD5.Create())
      {
        // UTF-8 keeps every character distinct; ASCII-only input gives the same bytes as ASCII.
        var source = Encoding.UTF8.GetBytes(input);
        var hash = md5Hash.ComputeHash(source);

        var sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
          // Uppercase hex, unlike GetFileMD5's lowercase output, so the two methods' results
          // differ in case.
          sb.Append(hash[i].ToString("X2"));
        }
        return sb.ToString();
      }
    }


  }
}
