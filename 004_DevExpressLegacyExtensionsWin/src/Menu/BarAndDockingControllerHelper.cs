using DevExpress.XtraBars;

namespace DevExpress.Legacy.Extensions.Win.Menu
{
    /// <summary>
    /// Набор функций для DevExpress.XtraBars.BarAndDockingController.
    /// </summary>
    public static class BarAndDockingControllerHelper
    {
        /// <summary>
        /// Отключает поддержку DPI для контролла. 
        /// https://www.devexpress.com/Support/Center/Question/Details/C171232
        /// https://www.devexpress.com/Support/Center/Question/Details/Q512112
        /// </summary>
        /// <param name="iController"></param>
        /// <param name="iEnable"></param>
        public static void SetDpiScaling(BarAndDockingController iController, bool iEnable = false)
        {
            iController.PropertiesRibbon.ScaleEditors = false;
            iController.PropertiesRibbon.ScaleGalleryItems = false;
            iController.PropertiesRibbon.ScaleIcons = false;
            iController.PropertiesBar.ScaleEditors = false;
            iController.PropertiesBar.ScaleIcons = false;
        }
    }
}
