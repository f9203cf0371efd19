/*
 * Scrolls a WinExplorerView so the given row handle's item comes into view, and does nothing when
 * the view info is not a WinExplorerViewInfo.
 */
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraGrid.Views.WinExplorer.ViewInfo;

namespace DevExpress.Legacy.Extensions.Win.Grid
{
    public static class WinExplorerViewHelper
    {
        public static void MakeRowVisible(this WinExplorerView iView, int iRowHandle)
        {
            (iView.GetViewInfo() as WinExplorerViewInfo)
                ?.Calculator.ScrollToItem(iRowHandle);
        }
    }
}
