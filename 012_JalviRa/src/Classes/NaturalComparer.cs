/*
 * Orders strings by splitting each into alternating runs of digits and non-digits, then comparing
 * the runs pairwise.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace JalviRa.Classes
{
    /// <summary>
    /// Сравнение строк, в котором числа сравниваются по величине: "9-млч" идёт раньше "12-сл".
    /// </summary>
    public class NaturalComparer : IComparer<string>
    {
        private static readonly Regex _parts = new Regex(@"\d+|\D+");

        public int Compare(string x, string y)
        {
            // If either string is null, the ordinary comparison decides, and it puts null before
            // any string.
            if (x == null || y == null)
                return string.Compare(x, y);
            var partsX = _parts.Matches(x);
            var partsY = _parts.Matches(y);
            for (var i = 0; i < partsX.Count && i < partsY.Count; i++)
            {
                var a = partsX[i].Value;
                var b = partsY[i].Value;
                int result;
                // Digit runs are compared as numbers without parsing, so a run of any length
                // works. Leading zeros are dropped, a shorter run is smaller, and equal lengths
                // compare digit by digit. For example, "9" against "12" gives lengths 1 and 2, so
                // -1, while "007" equals "7".
                if (char.IsDigit(a[0]) && char.IsDigit(b[0]))
                {
                    a = a.TrimStart('0');
                    b = b.TrimStart('0');
                    result = a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
                }
                else
                    result = string.Compare(a, b, System.StringComparison.CurrentCultureIgnoreCase);
                if (result != 0)
                    return result;
            }
            // When all shared runs match, the string with fewer runs comes first, so "a1" precedes
            // "a1b".
            return partsX.Count.CompareTo(partsY.Count);
        }
    }
}
