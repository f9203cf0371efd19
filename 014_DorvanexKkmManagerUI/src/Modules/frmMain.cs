using System.Windows.Forms;
using Core.Legacy.Base.Dialogs;
using Core.Legacy.Service.Api;
using DevExpress.XtraBars.Ribbon;
using Dorvanex.Kkm.Manager.Api;
using Dorvanex.Kkm.Manager.UI.Modules;

namespace Dorvanex.Kkm.Manager.UI
{
	/// <summary>
	/// Главное окно: модули как дочерние окна, каждый со своей лентой, строка состояния для Service.SetStatus.
	/// </summary>
	public class frmMain : RibbonForm
	{
		private readonly StatusStrip statusBar = new StatusStrip();
		private readonly ToolStripStatusLabel labelStatus = new ToolStripStatusLabel();

		public frmMain()
		{
			statusBar.Items.Add(labelStatus);
			Controls.Add(statusBar);
			IsMdiContainer = true;
			Text = TitleBuilder.MakeKkmManagerModuleTitle() + " " + Service.Version;
			ClientSize = new System.Drawing.Size(1106, 768);
			WindowState = FormWindowState.Maximized;

			// Диалоги программы открываются поверх главного окна
			DialogForm.MainWindow = this;
			Service.OpenNewFormSession(new frmKkmManager { WindowState = FormWindowState.Maximized }, "");
		}

		public void SetStatus(StatusType iType, string iText)
		{
			labelStatus.Text = iText;
		}
	}
}
