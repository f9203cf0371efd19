/*
 * An empty class with no members; the grid selection menu code is in GridViewHelper.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanix.Extensions;
using DevExpress.Legacy.Extensions.Win.Menu;

namespace DevExpress.Legacy.Extensions.Win.Grid
{
    class GridViewHelper_Selection
    {
    }
}
