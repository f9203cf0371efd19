using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Core.Legacy.Base.Dialogs;
using Core.Legacy.Logging.NLog;
using DevExpress.XtraEditors;
using Dorvanex.Kkm.Manager.UI;

namespace Core.Legacy.Service.Api
{
	/// <summary>
	/// Службы программы для модулей: папка и версия программы, обновление, строка состояния,
	/// сообщения и вопросы пользователю, открытие модулей в главном окне.
	/// </summary>
	public static class Service
	{
		public static SupportedFeature Features { get; set; }

		public static bool IsDebugMode => Debugger.IsAttached;

		/// <summary>
		/// Папка программы (со слешем в конце)
		/// </summary>
		public static string AppDir => AppDomain.CurrentDomain.BaseDirectory;

		public static Updater Updater { get; set; }

		public static DateTime BuilDateTime => File.GetLastWriteTime(typeof(Service).Assembly.Location);

		public static Version Version => typeof(Service).Assembly.GetName().Version;

		/// <summary>
		/// Текст в строке состояния главного окна
		/// </summary>
		public static void SetStatus(StatusType iType, string iText)
		{
			(DialogForm.MainWindow as frmMain)?.SetStatus(iType, iText);
		}

		/// <summary>
		/// Сообщение пользователю: в строку состояния и (при включенном логировании) в лог
		/// </summary>
		public static void ShowMessage(StatusType iType, string iText, bool iSetStatus, bool iWriteLog)
		{
			if (iSetStatus) SetStatus(iType, iText);
			if (iWriteLog && Features.HasFlag(SupportedFeature.Logging)) NLogger.Current.WriteInfo("{0}: {1}", iType, iText);
		}

		public static DialogResult Question(string iText)
		{
			return Question(iText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult Question(string iText, MessageBoxButtons iButtons, MessageBoxIcon iIcon)
		{
			return XtraMessageBox.Show(iText, "Вопрос", iButtons, iIcon);
		}

		/// <summary>
		/// Открывает форму модуля дочерним окном главного окна
		/// </summary>
		public static Form OpenNewFormSession(Form iForm, string iCaption)
		{
			iForm.MdiParent = DialogForm.MainWindow;
			if (!string.IsNullOrEmpty(iCaption)) iForm.Text = iCaption;
			iForm.Show();
			return iForm;
		}
	}
}
