/*
 * Makes a DateEdit, or its repository item, show an empty box for DateTime.MinValue by treating
 * that date as the null date and giving null an empty text.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class DateEditHelper
	{
		public static void ShowEmptyOnDateTimeMinValue(this DateEdit iDateEdit)
		{
			iDateEdit.Properties.NullDate = DateTime.MinValue;
			iDateEdit.Properties.NullText = "";
		}

		public static void ShowEmptyOnDateTimeMinValue(this RepositoryItemDateEdit iDateEdit)
		{
			iDateEdit.NullDate = DateTime.MinValue;
			iDateEdit.NullText = "";
		}
	}
}
