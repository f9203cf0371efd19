using System.Text.RegularExpressions;
using Garvanix.Extensions;

namespace DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace
{
	/// <summary>
	/// <br/>Умеет выполнять поиск и замену по строке заданному шаблону
	/// <br/>Работает с шаблонами вида где * - несколько любых символов, ? - один любой символ
	/// </summary>
	public static class SearchNReplaceHelper
	{
		/// <summary>
		/// Builds the regex from the flags; UseRegEx takes priority over UseWildcards, and plain
		/// text is escaped literally.
		/// </summary>
		public static Regex GenerateRegexForSearch(SearchParams iParams)
		{
			Regex rez;
			string pattern = iParams.Source;


			if (iParams.UseRegEx)
			{
				// ничего не делаем
			}
			else if (iParams.UseWildcards)
			{
				// Wildcards match word characters only and are anchored to word boundaries, so
				// "ab*" matches "abc" but not "ab-c" as a whole.
				pattern = Regex.Escape(pattern);
				pattern = pattern.Replace(@"\*", @"\w*");
				pattern = pattern.Replace(@"\?", @"\w");
				pattern = @"\b" + pattern + @"\b";
			}
			else
			{
				// экранируем служебные символы
				pattern = Regex.Escape(pattern);
			}

			// добавляем новые метасимволы
			if (iParams.WholeWord)
			{
				// Applied on top of any mode, so wildcard patterns get a second, harmless pair of
				// boundaries.
				pattern = @"\b" + pattern + @"\b";
			}


			if (iParams.CaseSensitive)
			{
				rez = new Regex(pattern);
			}
			else
			{
				rez = new Regex(pattern, RegexOptions.IgnoreCase);
			}

			return rez;
		}







		static bool Contains(this string iString, Regex iRegex4Params)
		{
			Match m = iRegex4Params.Match(iString);
			return m.Success;
		}

		/// <summary>
		/// Builds a fresh regex every call and ignores any cached Regex in the params.
		/// </summary>
		public static bool Contains(this string iString, SearchParams iParams)
		{
			var rgx = GenerateRegexForSearch(iParams);
			return Contains(iString, rgx);
		}















		/// <summary>
		/// With iReplaceAllMatches false only the first match is replaced. iTarget is a regex
		/// replacement string, so "$1" style references are expanded.
		/// </summary>
		static string Replace(this string iString, string iTarget, bool iReplaceAllMatches, Regex iRegex4Params)
		{
			if (iReplaceAllMatches)
				return iRegex4Params.Replace(iString, iTarget);
			else
				return iRegex4Params.Replace(iString, iTarget, 1);
		}


		/// <summary>
		/// Производит замену согласно заданным параметрам
		/// </summary>
		public static string Replace(this string iString, SearchNReplaceParams iParams)
		{
			// The regex is built once and cached on the params; changing Source or flags later
			// needs Regex set back to null or GenerateRegex called again.
			if (iParams.Regex == null)
				iParams.GenerateRegex();


			return iString.Replace(iParams.Target, iParams.ReplaceAllMatches, iParams.Regex);
		}
	}
}
