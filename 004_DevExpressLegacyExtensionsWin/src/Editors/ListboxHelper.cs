/*
 * Removes the first horizontal scroll bar found among a list box control's child controls; the
 * break stops the loop after one removal.
 */
using System.Linq;
using DevExpress.XtraEditors;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class ListboxHelper
	{
		/// <summary>
		/// Removes horisontal scrolbar from items
		/// </summary>
		public static void RemoveScrollBar(this BaseListBoxControl iListBoxControl)
		{
			var hbar = iListBoxControl.Controls.OfType<HScrollBar>();

			foreach (var scr in hbar)
			{
				iListBoxControl.Controls.Remove(scr);
				break;
			}
		}
	}
}
