using System.Windows.Forms;
using Core.Legacy.Base.Dialogs;
using Core.Legacy.Service.Api;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Dorvanex.Kkm.Manager.Api;
using Dorvanex.Kkm.Manager.UI.Modules;

namespace Dorvanex.Kkm.Manager.UI
{
	/// <summary>
	/// Главное окно: общая лента (ленты модулей сливаются в нее), модули как дочерние окна,
	/// строка состояния для Service.SetStatus.
	/// </summary>
	public class frmMain : RibbonForm
	{
		private readonly RibbonControl ribbon = new RibbonControl();
		private readonly RibbonStatusBar ribbonStatusBar = new RibbonStatusBar();
		private readonly BarStaticItem iStatus = new BarStaticItem();

		public frmMain()
		{
			ribbon.Items.Add(iStatus);
			ribbonStatusBar.Ribbon = ribbon;
			ribbonStatusBar.ItemLinks.Add(iStatus);
			Controls.Add(ribbonStatusBar);
			Controls.Add(ribbon);
			Ribbon = ribbon;
			StatusBar = ribbonStatusBar;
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
			iStatus.Caption = iText;
		}
	}
}
