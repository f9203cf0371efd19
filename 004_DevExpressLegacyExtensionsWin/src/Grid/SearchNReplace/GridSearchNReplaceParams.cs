/*
 * Adds the row handles to process; ReplaceInRows uses every visible row when RowHandles is null or
 * empty.
 */
using System.Collections.Generic;

namespace DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace
{
    public class GridSearchNReplaceParams: FieldsSearchNReplaceParams
    {
        public List<int> RowHandles { get; set; }
        public bool SearchOnlySelectedRows { get; set; }
	}
}
