/*
 * Adds the replacement text and whether every match or only the first is replaced.
 */
namespace DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace
{
    public class SearchNReplaceParams: SearchParams
    {
        public string Target { get; set; }
        public bool ReplaceAllMatches { get; set; }
    }
}
