/*
 * Returns the search lookup's edit value cast to T; a value of another type throws, and null stays
 * null.
 */
using DevExpress.XtraEditors;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class SearchLookupHelper
	{
		public static T GetSelectedObject<T>(this SearchLookUpEdit iSearchLookUpEdit) where T : class
		{
			return (T) iSearchLookUpEdit.EditValue;
		}
	}
}
