/*
 * Helpers for dates that use DateTime.MinValue as an empty value: it formats as an empty string,
 * counts as an open bound in range checks, and is what the parser returns for blank input. The
 * parser tries an exact format, then a general parse after stripping Russian "на" and year words,
 * then a regex over day, Russian month word and year, and throws if all fail. IsCorrect turns that
 * throw into false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace JalviRa.Helpers
{
  public static class DateTimeHelper
  {
    public static string ToStringOrEmpty(this DateTime iDateTime, string format)
    {
      return iDateTime == DateTime.MinValue ? String.Empty : iDateTime.ToString(format);
    }

    /// <summary>
    /// Matches text such as "5 марта 2020": one or two day digits, at least one non-Cyrillic
    /// character, a Cyrillic month word, one Unicode separator, then four year digits.
    /// </summary>
    private const string TextDatePattern = @"(?<Day>\d{1,2})(?:[^А-Яа-яЁё])+(?<Month>[А-Яа-яЁё]+)\p{Z}(?<Year>\d{4})";
    private const RegexOptions RegexOpts = RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace;
    public static DateTime YetsAnotherDateParser(string iDateString, string iMainPattern = "")
    {
      DateTime lDateOut;

      var lDateStrign = StringHelper.TrimX(iDateString);

      if (iDateString.Trim() == "")
        return DateTime.MinValue;

      if (iMainPattern != "" && DateTime.TryParseExact(iDateString, iMainPattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out lDateOut))
      {
        return lDateOut;
      }
      else
      {
        // Keeps only the text after the last "на ", so "Отчет на 01.02.2020" becomes "01.02.2020".
        if (lDateStrign.Contains("на "))
          lDateStrign = lDateStrign.Substring(lDateStrign.LastIndexOf("на ")).Replace("на", "").Trim();
        // "года" is removed before "год" so that no stray "а" is left behind.
        lDateStrign = lDateStrign.Replace("года", "").Replace("год", "").Trim();
        if (DateTime.TryParse(lDateStrign, out lDateOut))
          return lDateOut;
        else
        {
          if (Regex.IsMatch(lDateStrign, TextDatePattern, RegexOpts))
          {
            var lDay = Regex.Match(lDateStrign, TextDatePattern, RegexOpts).Groups["Day"].Value;
            var lMonth = Regex.Match(lDateStrign, TextDatePattern, RegexOpts).Groups["Month"].Value.ToLower();
            var lYear = Regex.Match(lDateStrign, TextDatePattern, RegexOpts).Groups["Year"].Value;

            // The pieces are rejoined with single spaces and parsed with the current culture, so
            // Russian month names parse only where that culture knows them.
            if (DateTime.TryParse(lDay + " " + lMonth + " " + lYear, out lDateOut))
              return lDateOut;
          }

          throw new Exception("Не удалось распознать дату в строке " + lDateStrign);
        }
        
      }
    }

    public static bool IsCorrect(string iDateString)
    {
      try
      {
        YetsAnotherDateParser(iDateString);
        return true;
      }
      catch
      {
        return false;
      }
    }

    public static bool IsInRange(this DateTime iTargetDate, DateTime iStartDate, DateTime iEndDate, bool iIncludeBorders)
    {
      // MinValue on either side makes that bound open; with start MinValue, end 10 Jan and borders
      // included, any date up to and including 10 Jan passes.
      if (iStartDate == DateTime.MinValue && iEndDate == DateTime.MinValue)
        return true;
      else if (iStartDate == DateTime.MinValue)
        return iIncludeBorders ? iTargetDate <= iEndDate : iTargetDate < iEndDate;
      else if (iEndDate == DateTime.MinValue)
        return iIncludeBorders ? iTargetDate >= iStartDate : iTargetDate > iStartDate;
      else
        return iIncludeBorders ? (iTargetDate >= iStartDate && iTargetDate <= iEndDate) : (iTargetDate > iStartDate && iTargetDate < iEndDate);
    }

    //
    // Summary:
    //     Represents the beginning of the current month.
    //
    // Returns:
    //     A datetime holding the beginning datetime of the month.
    public static DateTime BeginOfMonth(this DateTime value)
    {
      return new DateTime(value.Year, value.Month, 1, 0, 0, 0, 0);
    }

    //
    // Summary:
    //     Represents the end of the current month.
    //
    // Returns:
    //     A datetime holding the end datetime of the month.
    public static DateTime EndOfMonth(this DateTime value)
    {
      // For February 2024 this gives 29 Feb 23:59:59.999, since DaysInMonth accounts for leap
      // years.
      return new DateTime(value.Year, value.Month, DateTime.DaysInMonth(value.Year, value.Month), 23, 59, 59, 999);
    }

    public static bool IsEmpty(this DateTime date)
    {
      return date == DateTime.MinValue;
    }
  }
}
