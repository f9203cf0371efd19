/*
 * An extension that sets the DataSourceUpdateMode of every binding on every control inside a
 * DataLayoutControl.
 */
using System.Windows.Forms;
using DevExpress.XtraDataLayout;

namespace Dorvanex.Kkm.Manager.Api.Helpers
{
	public static class DxHelper
	{
		/// <summary>
		/// Задает режим обновления источника данных у всех привязок редакторов в DataLayoutControl
		/// </summary>
		public static void SetDataSourceUpdateMode(this DataLayoutControl iLayoutControl, DataSourceUpdateMode iMode)
		{
			SetDataSourceUpdateMode(iLayoutControl.Controls, iMode);
		}

		/// <summary>
		/// Walks the control tree depth-first, so editors nested in groups and containers are
		/// reached too. An empty collection ends the recursion.
		/// </summary>
		private static void SetDataSourceUpdateMode(Control.ControlCollection iControls, DataSourceUpdateMode iMode)
		{
			foreach (Control control in iControls)
			{
				foreach (Binding binding in control.DataBindings)
					binding.DataSourceUpdateMode = iMode;
				SetDataSourceUpdateMode(control.Controls, iMode);
			}
		}
	}
}
