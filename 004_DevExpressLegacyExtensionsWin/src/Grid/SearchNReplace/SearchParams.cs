/*
 * Holds search options and a cached Regex built by GenerateRegex; Replace builds it only when it
 * is null, so changed options need another GenerateRegex call.
 */
using System.Text.RegularExpressions;

namespace DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace
{
	public class SearchParams
	{
		public string Source { get; set; }
		public bool CaseSensitive { get; set; }
		public bool WholeWord { get; set; }
		public bool UseRegEx { get; set; }
		public bool UseWildcards { get; set; }

		public Regex Regex { get; set; }

		public void GenerateRegex()
		{
			Regex = SearchNReplaceHelper.GenerateRegexForSearch(this);
		}
	}
}
