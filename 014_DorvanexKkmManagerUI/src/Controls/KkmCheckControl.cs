using System.Windows.Forms;
using DevExpress.XtraEditors;
using Open.Kkm.Base;

namespace Dorvanex.Kkm.Manager.UI.Controls
{
	/// <summary>
	/// Показывает текущий чек ККМ (позиции, оплаты, итоги)
	/// </summary>
	public class KkmCheckControl : XtraUserControl
	{
		private readonly PropertyGrid propertyGridCheck = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false };

		public KkmCheckControl()
		{
			Controls.Add(propertyGridCheck);
		}

		public void SetDataSource(KkmCheck iCheck)
		{
			propertyGridCheck.SelectedObject = iCheck;
			// Тот же чек приходит снова после каждой позиции и оплаты: сетка перечитывает его свойства
			propertyGridCheck.Refresh();
		}
	}
}
