using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Legacy.Extensions.Win.Common
{
    /// <summary>
    /// Методы расширения общего функционала Devexpress
    /// </summary>
    public static class DxCommonHelper
    {
        /// <summary>
        /// Выводит модальное окно с сообщением
        /// </summary>
        /// <param name="iText">Текст сообщения</param>
        /// <param name="iIcon">Иконка</param>
        /// <param name="iTitle">Заголовок окна</param>
        public static void MessageBox(string iText, MessageBoxIcon iIcon = MessageBoxIcon.Information, string iTitle = "Сообщение")
        {
            // Always shows only an OK button and returns nothing, so callers cannot learn a
            // choice. The call is modal and blocks until the user closes the box.
            XtraMessageBox.Show(iText, iTitle, MessageBoxButtons.OK, iIcon);
        }
    }
}
