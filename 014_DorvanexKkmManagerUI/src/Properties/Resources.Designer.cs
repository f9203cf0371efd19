using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Dorvanex.Kkm.Manager.Properties
{
	/// <summary>
	/// Images of the ribbon buttons and layout groups (Resources.resx).
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("Dorvanex.Kkm.Manager.Properties.Resources", typeof(Resources).Assembly));

		internal static CultureInfo Culture { get; set; }

		internal static Bitmap addMoney => (Bitmap)ResourceManager.GetObject("addMoney", Culture);
		internal static Bitmap addMoney_32x32 => (Bitmap)ResourceManager.GetObject("addMoney_32x32", Culture);
		internal static Bitmap addfile_16x164 => (Bitmap)ResourceManager.GetObject("addfile_16x164", Culture);
		internal static Bitmap addfile_16x165 => (Bitmap)ResourceManager.GetObject("addfile_16x165", Culture);
		internal static Bitmap addfile_16x166 => (Bitmap)ResourceManager.GetObject("addfile_16x166", Culture);
		internal static Bitmap addfile_32x323 => (Bitmap)ResourceManager.GetObject("addfile_32x323", Culture);
		internal static Bitmap additem_16x16 => (Bitmap)ResourceManager.GetObject("additem_16x16", Culture);
		internal static Bitmap additem_16x163 => (Bitmap)ResourceManager.GetObject("additem_16x163", Culture);
		internal static Bitmap additem_32x32 => (Bitmap)ResourceManager.GetObject("additem_32x32", Culture);
		internal static Bitmap atol_16 => (Bitmap)ResourceManager.GetObject("atol_16", Culture);
		internal static Bitmap atol_32 => (Bitmap)ResourceManager.GetObject("atol_32", Culture);
		internal static Bitmap background_white => (Bitmap)ResourceManager.GetObject("background_white", Culture);
		internal static Bitmap bosale_16x16 => (Bitmap)ResourceManager.GetObject("bosale_16x16", Culture);
		internal static Bitmap checkbox2_16x16 => (Bitmap)ResourceManager.GetObject("checkbox2_16x16", Culture);
		internal static Bitmap checkbox2_32x32 => (Bitmap)ResourceManager.GetObject("checkbox2_32x32", Culture);
		internal static Bitmap clear_16x16 => (Bitmap)ResourceManager.GetObject("clear_16x16", Culture);
		internal static Bitmap clear_16x161 => (Bitmap)ResourceManager.GetObject("clear_16x161", Culture);
		internal static Bitmap clear_16x162 => (Bitmap)ResourceManager.GetObject("clear_16x162", Culture);
		internal static Bitmap clear_32x32 => (Bitmap)ResourceManager.GetObject("clear_32x32", Culture);
		internal static Bitmap clear_32x321 => (Bitmap)ResourceManager.GetObject("clear_32x321", Culture);
		internal static Bitmap close_16x16 => (Bitmap)ResourceManager.GetObject("close_16x16", Culture);
		internal static Bitmap close_32x32 => (Bitmap)ResourceManager.GetObject("close_32x32", Culture);
		internal static Bitmap fax_16x161 => (Bitmap)ResourceManager.GetObject("fax_16x161", Culture);
		internal static Bitmap fax_32x321 => (Bitmap)ResourceManager.GetObject("fax_32x321", Culture);
		internal static Bitmap feature_16x16 => (Bitmap)ResourceManager.GetObject("feature_16x16", Culture);
		internal static Bitmap feature_32x32 => (Bitmap)ResourceManager.GetObject("feature_32x32", Culture);
		internal static Bitmap financial_16x162 => (Bitmap)ResourceManager.GetObject("financial_16x162", Culture);
		internal static Bitmap forcetesting_16x16 => (Bitmap)ResourceManager.GetObject("forcetesting_16x16", Culture);
		internal static Bitmap forcetesting_32x32 => (Bitmap)ResourceManager.GetObject("forcetesting_32x32", Culture);
		internal static Bitmap insertpagecount_16x16 => (Bitmap)ResourceManager.GetObject("insertpagecount_16x16", Culture);
		internal static Bitmap insertpagecount_32x32 => (Bitmap)ResourceManager.GetObject("insertpagecount_32x32", Culture);
		internal static Bitmap open2_16x16 => (Bitmap)ResourceManager.GetObject("open2_16x16", Culture);
		internal static Bitmap open2_32x32 => (Bitmap)ResourceManager.GetObject("open2_32x32", Culture);
		internal static Bitmap open_16x16 => (Bitmap)ResourceManager.GetObject("open_16x16", Culture);
		internal static Bitmap open_32x32 => (Bitmap)ResourceManager.GetObject("open_32x32", Culture);
		internal static Bitmap properties_16x16 => (Bitmap)ResourceManager.GetObject("properties_16x16", Culture);
		internal static Bitmap properties_32x32 => (Bitmap)ResourceManager.GetObject("properties_32x32", Culture);
		internal static Bitmap refreshpivottable_16x16 => (Bitmap)ResourceManager.GetObject("refreshpivottable_16x16", Culture);
		internal static Bitmap removeMoney3 => (Bitmap)ResourceManager.GetObject("removeMoney3", Culture);
		internal static Bitmap removeMoney4_32x32 => (Bitmap)ResourceManager.GetObject("removeMoney4_32x32", Culture);
		internal static Bitmap removeitem_16x16 => (Bitmap)ResourceManager.GetObject("removeitem_16x16", Culture);
		internal static Bitmap removeitem_32x32 => (Bitmap)ResourceManager.GetObject("removeitem_32x32", Culture);
		internal static Bitmap save_32x32 => (Bitmap)ResourceManager.GetObject("save_32x32", Culture);
		internal static Bitmap saveandnew_16x16 => (Bitmap)ResourceManager.GetObject("saveandnew_16x16", Culture);
		internal static Bitmap saveandnew_32x32 => (Bitmap)ResourceManager.GetObject("saveandnew_32x32", Culture);
		internal static Bitmap separatorlistnone_16x16 => (Bitmap)ResourceManager.GetObject("separatorlistnone_16x16", Culture);
		internal static Bitmap separatorlistnone_32x32 => (Bitmap)ResourceManager.GetObject("separatorlistnone_32x32", Culture);
		internal static Bitmap showtestreport_16x16 => (Bitmap)ResourceManager.GetObject("showtestreport_16x16", Culture);
		internal static Bitmap showtestreport_32x32 => (Bitmap)ResourceManager.GetObject("showtestreport_32x32", Culture);
		internal static Bitmap shtrih_32 => (Bitmap)ResourceManager.GetObject("shtrih_32", Culture);
		internal static Bitmap suggestion_16x16 => (Bitmap)ResourceManager.GetObject("suggestion_16x16", Culture);
	}
}
