/*
 * A progress window with a marquee bar and one text line, which the user can't dismiss. The code
 * doing the update sets the text through UpdateProgressText and ends the window through Close.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater.Properties;

namespace Dorvanex.ApplicationUpdater.UI
{
	/// <summary>
	/// Окно хода обновления. Пользователь не может закрыть его, пока скачиваются и переносятся
	/// файлы: закрывает его только вызов Close из кода, закончившего работу.
	/// </summary>
	internal sealed class AppUpdateProgressForm : Form
	{
		private readonly Label _label;
		/// <summary>
		/// Set only by Close, so OnFormClosing can tell a close from code apart from one by the
		/// user.
		/// </summary>
		private bool _closeRequested;

		public AppUpdateProgressForm(UpdateConfig config)
		{
			Text = config.AppTitle + ": обновление";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			// Hides the title-bar buttons. Alt+F4 still raises a UserClosing close, which
			// OnFormClosing cancels.
			ControlBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(440, 110);

			var picture = new PictureBox { Image = Resources.globe_48, Location = new Point(12, 12), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
			_label = new Label { Location = new Point(72, 12), Size = new Size(356, 48) };
			var progress = new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 72), Size = new Size(416, 20) };
			Controls.AddRange(new Control[] { picture, _label, progress });
		}

		public void UpdateProgressText(string text)
		{
			_label.Text = text;
		}

		/// <summary>
		/// `new` hides Form.Close, so the flag is set only when Close is called through an
		/// AppUpdateProgressForm reference, not through a Form variable.
		/// </summary>
		public new void Close()
		{
			_closeRequested = true;
			base.Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Other close reasons, such as Windows shutdown or application exit, are not
			// cancelled.
			if (!_closeRequested && e.CloseReason == CloseReason.UserClosing)
				e.Cancel = true;
			base.OnFormClosing(e);
		}
	}
}
