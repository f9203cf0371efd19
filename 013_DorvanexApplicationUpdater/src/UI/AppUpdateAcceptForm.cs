/*
 * Builds, entirely in code, the dialog that shows what an update will change and asks whether to
 * install it. Its contents come from the check result's diff and the server manifest, and its
 * title comes from the config. The caller reads the answer from DialogResult, which the two
 * buttons set.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater.Properties;
using JalviRa.Helpers;

namespace Dorvanex.ApplicationUpdater.UI
{
	/// <summary>
	/// Окно с составом обновления: новые, изменённые и удаляемые файлы и объём загрузки. Кнопка
	/// «Обновить» закрывает его с DialogResult.Yes, «Отмена» — с DialogResult.No.
	/// </summary>
	internal sealed class AppUpdateAcceptForm : Form
	{
		public AppUpdateAcceptForm(UpdateConfig config, CheckResult checkResult)
		{
			var diff = checkResult.DiffResult;
			Text = config.AppTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(480, 360);

			// Each Count() walks its sequence, and the list box below walks it again. For example,
			// 2 new, 1 changed and 0 deleted files give "Новых файлов: 2, изменённых: 1,
			// удаляемых: 0". The size is formatted by PrettyPrintSize.
			var text = string.Format("Доступно обновление программы «{0}».\nНовых файлов: {1}, изменённых: {2}, удаляемых: {3}.\nОбъём загрузки: {4}.",
				config.AppTitle, diff.NewFiles.Count(), diff.ChangedFiles.Count(), diff.DeletedFiles.Count(), diff.TotalSizeToDownload.PrettyPrintSize());
			// The server's discontinuation message, when it is present and non-empty, is added as
			// an extra line before the question.
			if (checkResult.RemoteXml.Discontinuation != null && !string.IsNullOrEmpty(checkResult.RemoteXml.Discontinuation.Message))
				text += "\n" + checkResult.RemoteXml.Discontinuation.Message;
			var picture = new PictureBox { Image = Resources.Box_download, Location = new Point(12, 12), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
			var label = new Label { Text = text + "\nУстановить обновление?", Location = new Point(72, 12), Size = new Size(396, 72) };
			var files = new ListBox { Location = new Point(12, 92), Size = new Size(456, 212) };
			// Entries are listed new, then changed, then deleted. A changed file is shown by its
			// new file name. ToArray<object> is used because Items.AddRange takes object[].
			files.Items.AddRange(diff.NewFiles.Select(f => "Новый: " + f.FileName)
				.Concat(diff.ChangedFiles.Select(f => "Изменён: " + f.NewFile.FileName))
				.Concat(diff.DeletedFiles.Select(f => "Удаляется: " + f.FileName))
				.ToArray<object>());
			var yes = new Button { Text = "Обновить", DialogResult = DialogResult.Yes, Location = new Point(282, 318), Size = new Size(90, 28) };
			var no = new Button { Text = "Отмена", DialogResult = DialogResult.No, Location = new Point(378, 318), Size = new Size(90, 28) };
			// Enter presses Обновить and Esc presses Отмена. Closing with the title-bar button
			// gives DialogResult.Cancel, which is neither Yes nor No.
			AcceptButton = yes;
			CancelButton = no;
			Controls.AddRange(new Control[] { picture, label, files, yes, no });
		}
	}
}
