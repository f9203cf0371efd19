/*
 * Extension helpers for a GridControl: one sizes the columns of its first view by passing the call
 * on to GridViewHelper, and the other makes the grid bind again to its current data source.
 */
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.Legacy.Extensions.Win.Grid
{
    /// <summary>
    /// http://www.devexpress.com/Support/Center/p/E2071.aspx#show_knowledgebaseexamples
    /// </summary>
    public static class GridHelper
    {
        public static void SetBestColumnWidth(this GridControl iGrid, int iMaxColumnWidth = 350, int iMaxRowCountToBestFit = 1000)
        {
            // Only the first registered view is used, and the explicit cast throws
            // InvalidCastException if that view is not a GridView.
            var view = (GridView)iGrid.Views[0];
            GridViewHelper.SetBestColumnWidth(view, iMaxColumnWidth, iMaxRowCountToBestFit, 70);
        }

        public static void ForceReloadDataSource(this GridControl iGrid)
        {
            // Assigning null first makes the grid unbind before the saved object is bound again.
            object buff = iGrid.DataSource;
            iGrid.DataSource = null; iGrid.DataSource = buff;
        }

    }
}
