/*
 * Fills image combo boxes, both standalone editors and repository items, with the members of enum
 * T, then sets each item's image index from EnumHelper and, when asked, its description. The Int
 * variants pass true to AddEnum and the others pass false. GetEnumValueOrDefault reads the
 * selected value back as T.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanix.Extensions;
using JalviRa.Helpers;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class ImageComboboxHelper
	{
		public static void AddItems4EnumWithImages<T>(this ImageComboBoxEdit iCombo, bool iAddDescription = true) 
		{
            iCombo.Properties.Items.AddEnum(typeof(T), false);

			foreach (ImageComboBoxItem item in iCombo.Properties.Items)
			{
				// This is a direct cast, so an item whose value is not boxed as T throws
				// InvalidCastException.
				var value = (T) item.Value;
				item.ImageIndex = EnumHelper.GetImageIndex(value);
				// The description is looked up once for the test and again for the assignment; an
				// empty description leaves the item's description unchanged.
				if (iAddDescription && EnumHelper.DescriptionAttr(value).IsNotNullOrEmpty())
					item.Description = EnumHelper.DescriptionAttr(value);
			}
		}

        public static void AddIntItems4EnumWithImages<T>(this ImageComboBoxEdit iCombo, bool iAddDescription = true)
		{
			iCombo.Properties.Items.AddEnum(typeof(T), true);

			foreach (ImageComboBoxItem item in iCombo.Properties.Items)
			{
				var value = (T)item.Value;
				item.ImageIndex = EnumHelper.GetImageIndex(value);
				if (iAddDescription && EnumHelper.DescriptionAttr(value).IsNotNullOrEmpty())
					item.Description = EnumHelper.DescriptionAttr(value);
			}
		}


		public static void AddItems4EnumWithImages<T>(this RepositoryItemImageComboBox iCombo, bool iAddDescription = true)
		{
			iCombo.Items.AddEnum(typeof(T), false);

			foreach (ImageComboBoxItem item in iCombo.Items)
			{
				var value = (T)item.Value;
				item.ImageIndex = EnumHelper.GetImageIndex(value);
				if (iAddDescription && EnumHelper.DescriptionAttr(value).IsNotNullOrEmpty())
					item.Description = EnumHelper.DescriptionAttr(value);
			}
		}

        public static void AddIntItems4EnumWithImages<T>(this RepositoryItemImageComboBox iCombo, bool iAddDescription = true)
        {
            iCombo.Items.AddEnum(typeof(T), true);

            foreach (ImageComboBoxItem item in iCombo.Items)
            {
                // The same direct cast applies to the repository item's values.
                var value = (T)item.Value;
                item.ImageIndex = EnumHelper.GetImageIndex(value);
                if (iAddDescription && EnumHelper.DescriptionAttr(value).IsNotNullOrEmpty())
                    item.Description = EnumHelper.DescriptionAttr(value);
            }
        }

		public static T GetEnumValueOrDefault<T>(this ImageComboBoxEdit iCombo, T iDefaultValue)
		{
			// A null EditValue, meaning nothing is selected, returns the given default instead of
			// converting.
			return iCombo.EditValue != null ? iCombo.EditValue.To<T>() : iDefaultValue;
		}
	}
}
