/*
 * Starts the Windows Forms application: installs fatal-exception handlers, configures logging,
 * display and skin settings, may run an automatic update that can end startup early, then shows
 * the main form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;

using NLog;

using Core.Legacy.Base.Dialogs;
using Core.Legacy.Logging.NLog;
using Core.Legacy.Service.Api;

using JalviRa.Helpers;

using Dorvanex.Kkm.Manager.UI;

namespace Dorvanex.Kkm.Manager
{
	static class Program
	{
		static readonly Logger log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Logs and shows exceptions that reach the AppDomain; the next handler does the same
			// for UI-thread exceptions.
			AppDomain.CurrentDomain.UnhandledException += (s, e) =>
			{
				var x = (Exception)e.ExceptionObject;
				log.Fatal(x, x.Message);
				new frmExceptionDialog().ShowException(x);
			};

			Application.ThreadException += (s, e) =>
			{
				var x = e.Exception;
				log.Fatal(x, x.Message);
				new frmExceptionDialog().ShowException(x);
			};

			NLogger.Current.WriteInfo("******          ЗАПУСК ПРОГРАММЫ          *********");
			WindowsFormsSettings.SetDPIAware();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			SkinManager.EnableFormSkins();
			UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

			RegionalHelper.SetRegionalSettings();
			Service.Features = SupportedFeature.AutoUpdate | SupportedFeature.Logging;
			// Extended logging follows debug mode or the stored force option.
			NLogger.AllowExtendedLog = Service.IsDebugMode || Properties.OptionsDorvanex.Default.ForceDebugMode;
			// A \Bin\Debug\ app folder, like an attached debugger, skips auto-update.
			bool isDebuggingVS = Service.AppDir.EndsWithNoCase(@"\Bin\Debug\");
			if (Service.Features.HasFlag(SupportedFeature.AutoUpdate) && !Debugger.IsAttached && !isDebuggingVS)
			{
				Service.Updater = new Updater("update.gz", Properties.OptionsDorvanex.Default.UpdateRepository, "ОМЕГА - Менеджер ККМ", Properties.OptionsDorvanex.Default.GetProxy());
				if (Properties.OptionsDorvanex.Default.AutoUpdateCheck)
					Service.Updater.RunUpdate(true);
				// A restarting updater ends Main before the main form opens.
				if (Service.Updater.IsRestarting)
					return;
			}
			// Hands build date and version to the exception dialog before the main form runs.
			frmExceptionDialog.InitFromService(Service.BuilDateTime, Service.Version.ToString());
			Application.Run(new frmMain());
		}
	}
}
