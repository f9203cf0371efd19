/*
 * Converts text between encodings: Decode moves a string's bytes from one encoding to another, and
 * ConvertFileToUtf8 rewrites a file as UTF-8, reading it as code page 1251, when its bytes do not
 * survive a UTF-8 round trip.
 */
using System;
using System.Text;
using System.IO;
using Garvanix.Extensions;

namespace JalviRa.Helpers
{
  public static class EncodingHelper
  {
    public static string Decode(this string iText, Encoding iSourceEncoding, Encoding iTargetEncoding)
    {
      return iTargetEncoding.GetString(Encoding.Convert(iSourceEncoding, iTargetEncoding, iSourceEncoding.GetBytes(iText)));
    }
    
    /// <summary>
    /// Преобразовать содержимое файла в кодировку Unicode (eng: UTF-8)
    /// </summary>
    /// <param name="iFilename">полное имя файла</param>
    /// <returns>Результат попытки преобразования (False - не нужно конвертировать)</returns>
    public static bool ConvertFileToUtf8(String iFilename)
    {
      if (iFilename.IsNullOrEmpty() || !File.Exists(iFilename))
        throw new ArgumentException(String.Format("Файл '{0}' не существует", iFilename));

      byte[] ar = File.ReadAllBytes(iFilename);
      String txt = Encoding.UTF8.GetString(ar);
      byte[] ex = Encoding.UTF8.GetBytes(txt);
      // Invalid UTF-8 sequences decode to replacement characters, so re-encoding gives different
      // bytes; valid UTF-8 matches and the file is left untouched.
      if (!ByteHelper.IsEqual(ar, ex))
      {
        string txt2 = Encoding.GetEncoding(1251).GetString(ar);
        // Encoding.UTF8 writes a byte order mark, which also round-trips, so a later call returns
        // false.
        File.WriteAllText(iFilename, txt2, Encoding.UTF8);
        return true;
      }

      return false;
    }
    
  }
}
