/*
 * Extension helpers for strings: splitting and wrapping into lines, reading and writing text files
 * in the default encoding or code page 1251, whitespace clean-up, digit and letter filters,
 * case-insensitive comparisons, edit distance, quoting of table names, clipboard output and raw
 * byte conversion. Most methods stand alone. FillListFromString builds on GetLines, AutoAddSlash
 * builds on WithEnding, and both AutoRemoveSlash and WithEnding rely on the string-suffix TrimEnd
 * defined here, so a change to TrimEnd affects all three.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Garvanix.Extensions;
using JalviRa.Converter;

namespace JalviRa.Helpers
{
    public static class StringHelper
    {
        public static IEnumerable<string> GetLines(this string iString, bool iRemoveEmptyOrWhitespace = true)
        {
            // The text is split at "\r\n" separators. By default empty and whitespace-only lines
            // are dropped, and that filter runs lazily while the result is enumerated.
            var lines = iString.Split("\r\n");
            return !iRemoveEmptyOrWhitespace ? lines : lines.Where(x => !x.IsNullOrWhitespace());
        }

        /// <summary>
        /// Fill list with strings from text with a structure 'Line1"Line2"...'
        /// </summary>
        /// <param name="iList"></param>
        /// <param name="iLines"></param>
        public static void FillListFromString(List<string> iList, string iLines)
        {
            // An existing list is cleared first, so earlier contents never survive; it is then
            // filled from GetLines with blank lines removed.
            if (iList == null)
                iList = new List<string>();
            else
                iList.Clear();
            // Null text leaves the list empty rather than throwing.
            if (iLines == null)
                return;
            iList.AddRange(GetLines(iLines));
        }

        public static StringCollection ToStringCollection(this List<string> iList)
        {
            StringCollection lSC = new StringCollection();
            lSC.AddRange(iList.ToArray());
            return lSC;
        }

        /// <summary>
        /// Without an encoding argument, File.WriteAllText writes UTF-8 without a byte order mark
        /// and replaces any existing file.
        /// </summary>
        public static void ToFile(this string iString, string iFilename)
        {
            File.WriteAllText(iFilename, iString);
        }

        /// <summary>
        /// Same, but encoded with code page 1251, which FromFile1251 reads back.
        /// </summary>
        public static void ToFile1251(this string iString, string iFilename)
        {
            File.WriteAllText(iFilename, iString, Encoding.GetEncoding(1251));
        }

        public static void ToFile1251(this IEnumerable<string> iStringList, string iFilename)
        {
            // MakeLines joins the sequence into one text before it is written.
            var str = iStringList.MakeLines<string>();
            File.WriteAllText(iFilename, str, Encoding.GetEncoding(1251));
        }

        public static void ToFile(this IEnumerable<string> iStringList, string iFilename)
        {
            var str = iStringList.MakeLines<string>();
            str.ToFile(iFilename);
        }

        public static string FromFile(string iFilename)
        {
            return File.ReadAllText(iFilename);
        }

        /// <summary>
        /// The encoding must match the one used for writing. A file saved by ToFile1251 and read
        /// back with FromFile, which falls back to UTF-8 when there is no byte order mark, can
        /// yield different characters.
        /// </summary>
        public static string FromFile1251(string iFilename)
        {
            return File.ReadAllText(iFilename, Encoding.GetEncoding(1251));
        }

        /// <summary>
        /// File.AppendAllText creates the file when it is missing. With iAddNewLine,
        /// Environment.NewLine follows the text, so successive calls give one entry per line.
        /// </summary>
        public static void AddToFile(string iFile, string iSource, bool iAddNewLine = true)
        {
            if (iAddNewLine)
                File.AppendAllText(iFile, iSource + Environment.NewLine);
            else
                File.AppendAllText(iFile, iSource);
        }

        /// <summary>
        /// Не возвращает null если null, но генерит пустой string
        /// </summary>
        /// <param name="iText"></param>
        /// <returns></returns>
        public static string ForceString(this string iText)
        {
            return iText ?? "";
        }

        /// <summary>
        /// iRegex is a pattern and iTargetStr a substitution string, so $1 or $$ in it are expanded
        /// by Regex.Replace.
        /// </summary>
        public static string ReplaceViaRegex(this string iText,string iRegex, string iTargetStr)
        {
            return Regex.Replace(iText, iRegex, iTargetStr);
        }

        /// <summary>
        /// Удаляет пробелы
        /// </summary>
        /// <param name="iString"></param>
        /// <returns></returns>
        public static string TrimX(this string iString)
        {
            // Trims both ends and collapses each inner run of whitespace, including tabs and line
            // breaks, into one space: "  a \t\n b  " becomes "a b". A null input gives an empty
            // builder and so returns "".
            var sb = new StringBuilder(iString);
            if (sb.Length == 0)
                return "";

            // Remove start
            int st = 0;
            while (st < sb.Length)
            {
                if (Char.IsWhiteSpace(sb[st]))
                {
                    st++;
                }
                else
                {
                    break;
                }
            }

            // The text held only whitespace, so the result is empty and the end scan below never
            // runs.
            if (st == sb.Length)
            {
                sb.Length = 0;
                return "";
            }

            // Remove end
            int en = sb.Length - 1;
            // This scan stops at st at the latest, because sb[st] is known not to be whitespace.
            while (en >= 0)
            {
                if (Char.IsWhiteSpace(sb[en]))
                {
                    en--;
                }
                else
                {
                    break;
                }
            }

            // Remove duplicates and NewLine and other symbols
            int position = 0;
            bool isWS = false;

            // The characters are compacted in place. Position never passes i, so each write lands
            // on a character that has already been read.
            for (int i = st; i <= en; i++)
            {
                if (Char.IsWhiteSpace(sb[i]))
                {
                    if (!isWS)
                    {
                        isWS = true;
                        // Only the first character of a whitespace run is written, always as a
                        // plain space; the rest of the run is skipped until a non-whitespace
                        // character resets isWS.
                        sb[position] = ' ';
                        position++;
                    }
                }
                else
                {
                    isWS = false;
                    sb[position] = sb[i];
                    position++;
                }
            }

            // Cuts off the leftover tail of the original text beyond the compacted part.
            sb.Length = position;
            return sb.ToString();
        }
        public static bool IsContainsOnly(this string iString, params char[] iChars)
        {
            // An empty string gives true, since All over no characters is true.
            return iString.All(c => c.IsIn(iChars));
        }
        public static bool IsContainsOnlyDigits(this string iString)
        {
            foreach (char c in iString)
            {
                // Only ASCII 0 to 9 count here, unlike HasDigits, whose char.IsDigit also accepts
                // other Unicode decimal digits. An empty string gives true and null throws.
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }
        public static bool IsZeroCode(this string iString)
        {
            // This guard covers the empty case that IsContainsOnly would report as true, so "" and
            // null are not zero codes while "000" is.
            if (string.IsNullOrEmpty(iString))
                return false;
            return IsContainsOnly(iString, '0');
        }
        public static bool HasDigits(this string iString)
        {
            if (string.IsNullOrEmpty(iString))
                return false;
            return iString.Any(c => char.IsDigit(c));
        }
        /// <summary>
        /// Удалить все цифры из строки
        /// </summary>
        /// <param name="iSource"></param>
        /// <returns></returns>
        public static string RemoveDigits(this string iSource)
        {
            // Null or empty input is returned as it is, so null stays null; ExtractDigits,
            // ExtractLetterOrDigit and RemoveWhiteSpace follow the same rule.
            if (String.IsNullOrEmpty(iSource))
                return iSource;
            return new String(iSource.Where(c => !char.IsDigit(c)).ToArray());
        }
        /// <summary>
        /// Только цифры
        /// </summary>
        /// <param name="iSource"></param>
        /// <returns></returns>
        public static string ExtractDigits(this string iSource)
        {
            if (String.IsNullOrEmpty(iSource))
                return iSource;
            return new String(iSource.Where(c => char.IsDigit(c)).ToArray());
        }
        /// <summary>
        /// Только буквы и цифры
        /// </summary>
        /// <param name="iSource"></param>
        /// <returns></returns>
        public static string ExtractLetterOrDigit(this string iSource)
        {
            if (String.IsNullOrEmpty(iSource))
                return iSource;
            return new String(iSource.Where(c => char.IsLetterOrDigit(c)).ToArray());
        }
        /// <summary>
        /// Удалить все Whitespace из строки
        /// </summary>
        /// <param name="iSource"></param>
        /// <returns></returns>
        public static string RemoveWhiteSpace(this string iSource)
        {
            if (String.IsNullOrEmpty(iSource))
                return iSource;
            return new String(iSource.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>
        /// Умный способ генерации имени таблицы для Firebird
        /// </summary>
        /// <param name="iSourceTableNameInCorrectRegistry"></param>
        /// <returns></returns>
        public static string FirebirdNameFmt(this string iSourceTableNameInCorrectRegistry)
        {
            // Quoting rule: a name that already contains a double quote is returned unchanged, and
            // an all-upper-case name without spaces such as MY_TABLE stays bare. Anything else,
            // like MyTable or MY TABLE, is wrapped in double quotes. The upper-case test uses
            // ToUpper with the current culture.
            var alreadyContainsQuotes = iSourceTableNameInCorrectRegistry.Contains("\"");
            var alreadyContainsSpace = iSourceTableNameInCorrectRegistry.Contains(" ");

            if (alreadyContainsQuotes)
                return iSourceTableNameInCorrectRegistry;
            if (!alreadyContainsQuotes && !alreadyContainsSpace && iSourceTableNameInCorrectRegistry.Equals(iSourceTableNameInCorrectRegistry.ToUpper()))
                return iSourceTableNameInCorrectRegistry;
            return "\"" + iSourceTableNameInCorrectRegistry + "\"";
        }

        /// <summary>
        /// Compare strings and get count of different letters (rus , en)
        /// Алгоритм сравнения расстраний с помощью метода Левенштейна
        /// </summary>
        /// <param name="s"></param>
        /// <param name="t"></param>
        /// <returns>Count of difference letters</returns>
        public static int LevDistance(this string s, string t)
        {
            // Null is treated like an empty string: the distance is then the length of the other
            // string, or 0 when both are empty.
            if (string.IsNullOrEmpty(s))
            {
                if (string.IsNullOrEmpty(t))
                    return 0;
                return t.Length;
            }

            if (string.IsNullOrEmpty(t))
            {
                return s.Length;
            }

            int n = s.Length;
            int m = t.Length;
            // d[i, j] holds the distance between the first i characters of s and the first j
            // characters of t, so d[n, m] is the answer; memory grows as (n + 1) times (m + 1).
            int[,] d = new int[n + 1, m + 1];

            // Step 1
            for (int i = 0; i <= n; d[i, 0] = i++)
            {
            }

            // Row 0 and column 0 hold the cost of building a prefix from nothing, one step per
            // character. This loop starts at 1 because the loop above already set d[0, 0].
            for (int j = 1; j <= m; d[0, j] = j++)
            {
            }

            // Step 2
            for (int i = 1; i <= n; i++)
            {
                //Step 3
                for (int j = 1; j <= m; j++)
                {
                    // Step 4
                    int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                    // Step 5
                    int insertion = d[i - 1, j] + 1;
                    int deletion = d[i, j - 1] + 1;
                    // cost is 0 only when the characters match exactly, with case counted, and
                    // each cell takes the cheapest of the three moves.
                    int substitution = d[i - 1, j - 1] + cost;

                    // Step 6
                    d[i, j] = Math.Min(Math.Min(insertion, deletion), substitution);
                }
            }

            // Worked case: kitten and sitting give 3, from two substitutions (k to s, e to i) and
            // one insertion (g).
            return d[n, m];
        }

        public static void SendToClipboard(this string iString)
        {
            // When the IsNullOrEmpty check holds, the clipboard is cleared instead of set. The
            // Windows Forms Clipboard calls need a single-threaded apartment thread and throw
            // ThreadStateException otherwise.
            if (iString.IsNullOrEmpty())
            {
                Clipboard.Clear();
                return;
            }
            Clipboard.SetText(iString);
        }
        public static string ReplaceFirst(this string iText, string iOldValue, string iNewValue)
        {
            // IndexOf(string) compares using the current culture, and only the first match is
            // replaced: "a-b-c" with "-" and "+" gives "a+b-c". An empty iOldValue matches at 0,
            // so iNewValue is put in front.
            int pos = iText.IndexOf(iOldValue);
            if (pos < 0)
                return iText;
            return iText.Substring(0, pos) + iNewValue + iText.Substring(pos + iOldValue.Length);
        }
        public static string Replace(this string source, string oldValue, string newValue, StringComparison comparisonType)
        {
            // An empty oldValue returns source unchanged. Without this guard, IndexOf would find
            // the empty string at startingPos on every pass and the loop would never end.
            if (source.Length == 0 || oldValue.Length == 0)
                return source;
            var result = new StringBuilder();
            int startingPos = 0;
            int nextMatch;
            while ((nextMatch = source.IndexOf(oldValue, startingPos, comparisonType)) > -1)
            {
                result.Append(source, startingPos, nextMatch - startingPos);
                result.Append(newValue);
                // Scanning resumes after the match, so matches never overlap: "aaa" with "aa"
                // replaced by "b" gives "ba". A null newValue appends nothing, which deletes the
                // matches.
                startingPos = nextMatch + oldValue.Length;
            }

            result.Append(source, startingPos, source.Length - startingPos);
            return result.ToString();
        }
        /// <summary>
        /// Замена заданного куска строки на другую строку
        /// </summary>
        /// <param name="str"></param>
        /// <param name="index"></param>
        /// <param name="length"></param>
        /// <param name="replace"></param>
        /// <returns></returns>
        public static string ReplaceAt(this string str, int index, int length, string replace)
        {
            // The removed length is clipped to what is left after index, so "abcdef" with index 4,
            // length 10 and "XY" becomes "abcdXY". An index greater than the length, or a negative
            // length, makes Remove throw ArgumentOutOfRangeException.
            return str.Remove(index, Math.Min(length, str.Length - index)).Insert(index, replace);
        }

        /// <summary>
        /// Пропускает заданное количество символов в начале строки
        /// </summary>
        /// <param name="iStr"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        public static string Skip(this string iStr, int iCount)
        {
            // iCount must lie between 0 and the length, otherwise Substring throws; "abc" with 1
            // gives "bc".
            return iStr.Substring(iCount, iStr.Length - iCount);
        }
        /// <summary>
        /// Добавляет слеш в конец пути 
        /// </summary>
        /// <param name="iStr"></param>
        /// <returns></returns>
        public static string AutoAddSlash(this string iStr)
        {
            // Yields exactly one trailing backslash: C:\dir and C:\dir\\ both become C:\dir\.
            return iStr.WithEnding(@"\");
        }
        /// <summary>
        /// Удаляет слеш из конца пути
        /// </summary>
        /// <param name="iStr"></param>
        /// <returns></returns>
        public static string AutoRemoveSlash(this string iStr)
        {
            // Goes through the string-suffix TrimEnd below, which removes every trailing
            // backslash, not just one.
            return iStr.TrimEnd(@"\");
        }

        /// <summary>
        /// То же самое, но перезаписывает заждую ending часть
        /// </summary>
        /// <param name="iStr"></param>
        /// <param name="iEndPart"></param>
        /// <returns></returns>
        public static string WithEnding(this string iStr, string iEndPart)
        {
            // Any number of trailing copies of iEndPart collapse to one: "a--" with "-" gives
            // "a-". The EndsWith test uses the current culture.
            if (!iStr.EndsWith(iEndPart))
                return iStr + iEndPart;
            return iStr.TrimEnd(iEndPart) + iEndPart;
        }
        /// <summary>
        /// Удаляет указанный блок из строки в начале строки (1 раз)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="sStartValue"></param>
        /// <returns></returns>
        public static string TrimStart(this string str, string sStartValue)
        {
            // Removes the prefix at most once, so "--x" with "-" gives "-x", unlike TrimEnd, which
            // repeats.
            if (str.StartsWith(sStartValue))
            {
                str = str.Remove(0, sStartValue.Length);
            }
            return str;
        }
        public static string TrimEnd(this string input, string suffixToRemove)
        {
            // Strips the suffix as often as it occurs at the end: "x!!!" with "!" gives "x". A
            // null input or suffix returns input unchanged.
            while (input != null && suffixToRemove != null && input.EndsWith(suffixToRemove))
            {
                input = input.Substring(0, input.Length - suffixToRemove.Length);
            }

            return input;
        }
        public static bool EqualsNoCase(this string iInputStr, string iTargetStr)
        {
            // Compares using the invariant culture and ignores case. A null iInputStr throws,
            // while a null iTargetStr simply gives false.
            return iInputStr.Equals(iTargetStr, StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Any должен совпадать
        /// </summary>
        /// <param name="iInputStr"></param>
        /// <param name="iTargetStr"></param>
        /// <returns></returns>
        public static bool EqualsAnyNoCase(this string iInputStr, params string[] iTargetStr)
        {
            // An empty target list gives false.
            return iTargetStr.Any(x => x.EqualsNoCase(iInputStr));
        }
        public static bool EqualsPathNoCase(this string iInputStr, string iTargetStr)
        {
            // Trailing backslashes are dropped from both sides first, so C:\Temp\ equals c:\temp.
            return iInputStr.TrimEnd('\\').Equals(iTargetStr.TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase);
        }
        public static bool ContainsNoCase(this string iInputStr, string iTargetStr)
        {
            // An empty iTargetStr is found at position 0, so it always counts as contained.
            return iInputStr.IndexOf(iTargetStr, 0, StringComparison.InvariantCultureIgnoreCase) != -1;
        }
        public static bool ContainsAnyNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            // Returns on the first match; an empty target list gives false.
            foreach (var i in iTargetStrs)
            {
                if (iInputStr.IndexOf(i, 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                    return true;
            }
            return false;
        }
        public static bool ContainsAllNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            // Stops at the first missing target; an empty target list gives true.
            foreach (var i in iTargetStrs)
            {
                if (iInputStr.IndexOf(i, 0, StringComparison.InvariantCultureIgnoreCase) == -1)
                    return false;
            }
            return true;
        }
        public static bool Contains(this string iSource, string iValue, StringComparison iComparisonType)
        {
            return iSource.IndexOf(iValue, iComparisonType) >= 0;
        }
        public static bool ContainsNoCase(this string iInputStr, StringComparison iComparisonTypem, params string[] iTargetStrs)
        {
            foreach (var i in iTargetStrs)
            {
                if (iInputStr.IndexOf(i, 0, iComparisonTypem) != -1)
                    return true;
            }
            return false;
        }
        public static bool ContainsNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            return iInputStr.ContainsNoCase(StringComparison.InvariantCultureIgnoreCase, iTargetStrs);
        }
        public static bool EndsWithNoCase(this string iInputStr, string iTargetStr)
        {
            // Unlike the other NoCase helpers, this uses the current culture rather than the
            // invariant one, so EndsWithAnyNoCase and EndsWithAllNoCase do too.
            return iInputStr.EndsWith(iTargetStr, StringComparison.CurrentCultureIgnoreCase);
        }
        public static bool StartsWithNoCase(this string iInputStr, string iTargetStr)
        {
            return iInputStr.StartsWith(iTargetStr, StringComparison.InvariantCultureIgnoreCase);
        }
        public static bool StartsWithAnyNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            // Any over an empty list gives false, while the All variants give true for an empty
            // list.
            return iTargetStrs.Any(iInputStr.StartsWithNoCase);
        }
        public static bool StartsWithAllNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            return iTargetStrs.All(iInputStr.StartsWithNoCase);
        }
        public static bool EndsWithAnyNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            return iTargetStrs.Any(iInputStr.EndsWithNoCase);
        }
        public static bool EndsWithAllNoCase(this string iInputStr, params string[] iTargetStrs)
        {
            return iTargetStrs.All(iInputStr.EndsWithNoCase);
        }
        /// <summary>
        /// Исключить повторы строк без учета регистра
        /// </summary>
        /// <param name="iStrings"></param>
        /// <returns></returns>
        public static IEnumerable<string> DistinctIgnoreCase(this IEnumerable<string> iStrings)
        {
            // Distinct keeps the first occurrence with its original casing. It is lazy, so the
            // input is read only when the result is enumerated.
            return iStrings.Distinct(StringComparer.InvariantCultureIgnoreCase);
        }

        public static byte[] ToByteArray(this string str)
        {
            // Copies the raw UTF-16 code units, two bytes per char in the machine's byte order, so
            // "abc" gives 6 bytes; no text encoding is involved.
            var bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string GetString4ByteArray(byte[] bytes)
        {
            // Inverse of ToByteArray. The byte count must be even: with an odd count, BlockCopy is
            // asked to copy one byte more than the char buffer holds, and it throws
            // ArgumentException.
            var chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        public static bool CheckEmail(this string email)
        {
            // The pattern requires one @ and a final dot-separated label of exactly two or three
            // word characters, so a last label of four or more letters is rejected. A null input
            // throws ArgumentNullException.
            return Regex.IsMatch(email, @"^[0-9\w\.=-]+@[\w\.-]+\.[\w]{2,3}$");
        }

        // Others
        public static IEnumerable<string> SplitAndKeepSeparators(this string s, string iSeparatorsRegexStr = @"\ .,;_-")
        {
            // The lookahead splits before each separator without consuming it, so each separator
            // starts the following piece: "a b,c" gives "a", " b" and ",c". iSeparatorsRegexStr is
            // placed inside a character class and must be valid there.
            return Regex.Split(s, @"(?=[" + iSeparatorsRegexStr + "])").ToList();
        }

        public static bool IsNullOrWhitespace(this string str)
        {
            return String.IsNullOrWhiteSpace(str);
        }
        public static bool IsNotNullOrWhitespace(this string str)
        {
            return !String.IsNullOrWhiteSpace(str);
        }

        public static List<string> WrapByWordsToLines(this string iText, int iLineMaxLength)
        {
            // Empty text gives an empty list; words are split on single spaces only.
            if (iText.Length == 0)
                return new List<string>();
            var textSplit = iText.Split(' ');
            var lines = new List<string>();

            var lineCurr = "";
            foreach (var word in textSplit)
            {
                //does adding the new word exceed the line length
                if (lineCurr.Length > iLineMaxLength ||
                    (lineCurr.Length + word.Length + (lineCurr.Length > 0 ? 1 : 0)) > iLineMaxLength)//too long
                {
                    // Worked case with max 5: "aa bb cc" gives "aa bb" (2 + 1 + 2 = 5 fits), then
                    // "cc", since adding it would make 8. A word longer than the maximum is not
                    // split and stays on a line of its own.
                    lines.Add(lineCurr);//add string without new word
                    lineCurr = "";//remove it
                }

                //add word to line
                if (lineCurr.Length > 0)
                    lineCurr = lineCurr + " " + word;
                else
                    lineCurr += word;
            }
            //there will be words left over
            if (lineCurr.Length > 0)
            {
                // The last, partly filled line is added here, since the loop adds a line only when
                // the next word would overflow.
                lines.Add(lineCurr);
            }
            return lines;
        }
        public static string WrapByChars(string iText, int iLineMaxLength)
        {
            // Inserts Environment.NewLine after every full run of iLineMaxLength characters. "."
            // does not match "\n", so existing line breaks restart the count, and a text whose
            // length is an exact multiple ends with a line break.
            return Regex.Replace(iText, "(.{" + iLineMaxLength + "})", "$1" + Environment.NewLine);
        }
        public static List<string> WrapByCharsToLines(string iText, int iLineMaxLength)
        {
            // Produces chunks of at most iLineMaxLength characters, the last one possibly shorter;
            // "\n" characters belong to no chunk because "." does not match them.
            return Regex.Matches(iText, ".{1," + iLineMaxLength.ToString() + "}")
                .Cast<Match>()
                .Select(m => m.Value).ToList();
        }
    }
}
