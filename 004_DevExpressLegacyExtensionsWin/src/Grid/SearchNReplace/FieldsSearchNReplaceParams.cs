/*
 * Replace parameters plus the grid field names whose cells are searched.
 */
using System.Collections.Generic;

namespace DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace
{
    public class FieldsSearchNReplaceParams: SearchNReplaceParams
    {
        public List<string> FieldNames { get; set; }
    }
}
