/*
 * Fills ComboBoxEdit and CheckedComboBoxEdit drop-downs from table columns, grid view columns or
 * string lists, clearing the old items before each fill. It also reads or clears the checked items
 * of a CheckedComboBoxEdit. FillViaLevelsList keeps the user's checks across a refill by reading
 * them back from the editor text before the items are replaced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Garvanix.Extensions;
using JalviRa.Classes;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class ComboHelper
	{
		public static void FillViaColumns(this ComboBoxEdit iCombo, DataTable iTable)
		{
			iCombo.Properties.Items.Clear();
			foreach (DataColumn dataColumn in iTable.Columns)
				iCombo.Properties.Items.Add(dataColumn.ColumnName);
		}

		public static void FillViaColumns(this ComboBoxEdit iCombo, GridView iView)
		{
			iCombo.Properties.Items.Clear();
			foreach (GridColumn column in iView.Columns)
				iCombo.Properties.Items.Add(column.FieldName);
		}

		public static void FillViaColumns(this CheckedComboBoxEdit iCombo, DataTable iTable)
		{
			iCombo.Properties.Items.Clear();
			foreach (DataColumn dataColumn in iTable.Columns)
				iCombo.Properties.Items.Add(dataColumn.ColumnName);
		}

		public static void FillViaColumns(this CheckedComboBoxEdit iCombo, GridView iView)
		{
			iCombo.Properties.Items.Clear();
			// The caption is shown beside the field name only when it differs from it and is not
			// empty; e.g. field Price with caption Cost shows "Price (Cost)".
			foreach (GridColumn column in iView.Columns)
				iCombo.Properties.Items.Add(column.FieldName,
											(column.FieldName != column.Caption) && column.Caption.IsNotNullOrEmpty()
												? "{0} ({1})".Fmt(column.FieldName, column.Caption)
												: column.FieldName);
		}

		public static void FillViaList(this CheckedComboBoxEdit iCombo, List<string> iList)
		{
			iCombo.Properties.Items.Clear();
			foreach (string dataColumn in iList)
				iCombo.Properties.Items.Add(dataColumn);
		}

		/// <summary>
		/// Этот метод хранит состояния IsChecked и высчитывает новый SelectedItem
		/// Здесь применяется специальный сравниватель NaturalComparer, который предох-
		/// раняет от того, чтобы "12-сл" шло после "9-млч"
		/// </summary>
		public static void FillViaLevelsList(this CheckedComboBoxEdit iEdit, List<string> iNewLevelList)
		{
			// The old selection must be read from Text before Items.Clear below, because clearing
			// drops the check states; parts are trimmed so that spaces around the separator do not
			// stop the matching.
			var _oldSelectedLevels = iEdit.Text.IsEmpty()
				? new List<string>()
				: iEdit.Text.Split(iEdit.Properties.SeparatorChar).Select(x => x.Trim()).ToList();

			#region Even reselect new levels

			var newLevelList = iNewLevelList.OrderBy(x => x, new NaturalComparer()).ToList();

			#region Fill new items

			iEdit.Properties.Items.Clear();

			// If nothing was selected before, every new level starts checked; otherwise only
			// levels whose text equals an old selection are checked, and levels that are new start
			// unchecked.
			if (_oldSelectedLevels.Any())
				newLevelList.ForEach(x => iEdit.Properties.Items.Add(x, x, x.IsIn(_oldSelectedLevels) ? CheckState.Checked : CheckState.Unchecked, true));
			else
				newLevelList.ForEach(x => iEdit.Properties.Items.Add(x, x, CheckState.Checked, true));

			// Recomputes the edit value from the new check states, so Text shows the rebuilt
			// selection.
			iEdit.RefreshEditValue();

			#endregion

			#endregion
		}

		public static List<CheckedListBoxItem> GetCheckedItems(this CheckedComboBoxEdit iEdit)
		{
			return iEdit.Properties.Items.Cast<CheckedListBoxItem>().Where(x => x.CheckState == CheckState.Checked).ToList();
		}

		public static void UncheckAllChecked(this CheckedComboBoxEdit iEdit)
		{
			// Checked items are first collected into a list and then unchecked.
			var check = iEdit.Properties.Items.Cast<CheckedListBoxItem>().Where(x => x.CheckState == CheckState.Checked).ToList();
			check.ForEach(x => x.CheckState = CheckState.Unchecked);
		}
	}
}
