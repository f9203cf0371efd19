using System;
using Garvanix.Extensions;

namespace JalviRa.Helpers
{
  public static class GuidHelper
  {
    /// <summary>
    /// Получить guid из строки 1с<br />
    /// Работает с приставками 8. или 8.3:
    /// </summary>
    /// <param name="iGuid1C"></param>
    /// <returns></returns>
    public static Guid GetGuidFrom1C(this string iGuid1C)
    {
      //8.3:Ссылка1984 = 0x80B83196DBF9E92A11E37870EFAF585C
      //GUID-строка 1С имеет формат: 0x929F001E67137AC211DF682F08BE0E64 (длина = 34 байта)
      //начиная с 8 до конца

      if (StringHelper.IsNullOrWhitespace(iGuid1C))
        return Guid.Empty;

      var lGuid = Guid.Empty;
      // The 1C hex form stores the GUID groups in the order 4-5-3-2-1.
      var lHexPos = iGuid1C.LastIndexOf("0x", StringComparison.OrdinalIgnoreCase);
      if (lHexPos >= 0 && iGuid1C.Length - lHexPos == 34)
      {
        var lHex = iGuid1C.Substring(lHexPos + 2);
        return (Guid.TryParse(lHex.Substring(24, 8) + lHex.Substring(20, 4) + lHex.Substring(16, 4) + lHex.Substring(0, 4) + lHex.Substring(4, 12), out lGuid)) ? lGuid : Guid.Empty;
      }

      if (iGuid1C.Length < 36)
        return Guid.Empty;

      // A hyphenated GUID is 36 characters, so only the last 36 are parsed and a prefix such as
      // "8.3:" is dropped. Shorter or unparsable input gives Guid.Empty.
      return (Guid.TryParse(iGuid1C.Right(36), out lGuid)) ? lGuid : Guid.Empty;
    }

    /// <summary>
    /// Определить ключ-поле объекта 1С в котором лежит ссылка на нулевой элемент
    /// </summary>
    /// <param name="iKeyFieldValue">Значение ключа объекта 1С</param>
    /// <returns>Значение <c>true</c>, если значение не пустое и не оканчивается нулевым guid, иначе - <c>false</c></returns>
    public static bool IsEmptyLink1С(string iKeyFieldValue)
    {
      // Surrounding whitespace is trimmed before the check. Null or empty input gives false.
      return iKeyFieldValue.IsNotNullOrEmpty() && !iKeyFieldValue.Trim().EndsWith("00000000-0000-0000-0000-000000000000");
    }
  }
}
