using System.Globalization;
using System.Threading;

namespace JalviRa.Helpers
{
    public static class RegionalHelper
    {
        /// <summary>
        /// Региональные настройки программы: русские числа, даты и тексты в текущем и новых потоках
        /// </summary>
        public static void SetRegionalSettings()
        {
            var culture = CultureInfo.GetCultureInfo("ru-RU");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
