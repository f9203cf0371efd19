using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Legacy.Extensions.Win.Grid
{
    public static class BaseViewHelper
    {
        /// <summary>
        /// Возвращает хэндл строки грида по макету данных.
        /// </summary>
        /// <param name="iView"></param>
        /// <param name="iDataObject"></param>
        /// <returns></returns>
        public static int GetRowHandleByObject(this BaseView iView, object iDataObject)
        {
            // The search starts at handle -1; a value not in the data gives the controller's
            // invalid row handle.
            return iView.DataController.FindRowByRowValue(iDataObject, -1);
        }
    }
}
