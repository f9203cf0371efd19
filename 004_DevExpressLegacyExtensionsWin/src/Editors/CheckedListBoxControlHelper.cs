/*
 * Extension methods for filling and reading a CheckedListBoxControl in two modes: items added by
 * hand, for example from an enum through AddFromEnum, or items bound through DataSource.
 * GetCheckedItems works only when unbound and GetCheckedData only when bound, and each throws in
 * the other mode. CheckItemsByData picks its path with the same DataSource test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Garvanix.Extensions;
using JalviRa.Helpers;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class CheckedListBoxControlHelper
	{
		/// <summary>
		/// Наполняет CheckedListBoxControl элементами на основе Enum
		/// </summary>
		public static void AddFromEnum<T>(this CheckedListBoxControl iListBoxControl, bool iSkipDefault, bool iAddDescription = true, bool iClearExisting = true, params T[] iSkipItems)
		{
			if (iClearExisting)
				iListBoxControl.Items.Clear();

			var values = EnumHelper.GetValues<T>();
			foreach (T value in values)
			{
				// The name is compared in lower case, so both Default and DEFAULT are skipped.
				if (iSkipDefault && value.ToString().ToLower() == "default")
				{
					continue;
				}

				if (value.IsIn(iSkipItems))
				{
					continue;
				}

				// The enum value is the item value and its name is the shown text;
				// CheckItemsByData later converts this value back to T for matching.
				var item = new CheckedListBoxItem(value, value.ToString());

				if (iAddDescription && EnumHelper.DescriptionAttr(value).IsNotNullOrEmpty())
					item.Description = EnumHelper.DescriptionAttr(value);

				iListBoxControl.Items.Add(item);
			}
		}

		public static List<CheckedListBoxItem> GetCheckedItems(this CheckedListBoxControl iListBoxControl)
		{
			if (iListBoxControl.DataSource != null)
				throw new Exception("При использовании DataSource данный метод неприменим");

			return iListBoxControl.CheckedItems.Cast<CheckedListBoxItem>().ToList();
		}

		public static List<T> GetCheckedData<T>(this CheckedListBoxControl iListBoxControl)
		{
			if (iListBoxControl.DataSource == null)
				throw new Exception("Данный метод используется только при заполненном DataSource");

			return iListBoxControl.CheckedItems.Cast<T>().ToList();
		}

		public static void CheckItemsByData<T>(this CheckedListBoxControl iListBoxControl, CheckState iTargetState, params T[] iTargetDataToCheck)
		{
			if (iListBoxControl.DataSource != null)
			{
				foreach (var data in iTargetDataToCheck)
				{
					// In bound mode each datum is looked up with FindItem, and data not in the
					// list (index below zero) is ignored.
					var index = iListBoxControl.FindItem(data);
					if (index < 0) continue;
					iListBoxControl.SetItemCheckState(index, iTargetState);
				}
			}
			else
				iListBoxControl.Items
								.Where(x => x.Value.To<T>().IsIn(iTargetDataToCheck))
								.Invoke(c => c.CheckState = iTargetState);
		}
	}
}
