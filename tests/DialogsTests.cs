/*
 * Tests two dialog components. frmExceptionDialog is modal, so WinForms timers read its controls
 * and answer its save dialog while ShowException blocks the test. RFileGrid is filled with
 * FileItem entries from a temporary directory. Both tests remove the files they create.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Legacy.Base.Dialogs;
using Core.Legacy.Components.Files;
using DevExpress.XtraEditors;
using Xunit;

namespace KkmManager.Tests
{
	/// <summary>
	/// The shared collection keeps these window tests from running in parallel with the other
	/// WinForms tests.
	/// </summary>
	[Collection("WinForms")]
	public class DialogsTests
	{
		/// <summary>
		/// Every descendant control, depth-first, with each parent before its children.
		/// </summary>
		static IEnumerable<Control> All(Control parent) =>
			parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

		[Fact]
		public void ShowException_shows_the_error_and_its_save_button_writes_it_to_a_file()
		{
			var target = Path.Combine(Path.GetTempPath(), "errorInfo_" + Guid.NewGuid() + ".txt");
			var dialog = new frmExceptionDialog();
			List<string> memos = null;
			// Mono's timers do not fire again while their own handler runs, so the save dialog,
			// opened from the first handler, is answered by a second timer.
			var onShown = new Timer { Interval = 100 };
			var onSaveDialog = new Timer { Interval = 100 };
			onShown.Tick += (s, e) =>
			{
				onShown.Stop();
				// Read while the dialog is open: the first memo holds the message and inner error,
				// the second the exception type and text.
				memos = All(dialog).OfType<MemoEdit>().Select(x => x.Text).ToList();
				// Started before the click, because the click blocks inside the modal save dialog
				// until the second timer answers it.
				onSaveDialog.Start();
				All(dialog).OfType<SimpleButton>().Single(x => x.Text == "Сохранить в файл").PerformClick();
				dialog.Close();
			};
			onSaveDialog.Tick += (s, e) =>
			{
				// The save dialog is recognised by a control whose text starts with the suggested
				// "errorInfo_" name. Until it appears, the tick returns and the timer keeps
				// running.
				var saveDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != dialog && All(x).Any(c => c.Text.StartsWith("errorInfo_")));
				if (saveDialog == null)
					return;
				onSaveDialog.Stop();
				All(saveDialog).First(x => x.Text.StartsWith("errorInfo_")).Text = target;
				saveDialog.AcceptButton.PerformClick();
			};
			onShown.Start();

			// Blocks until the first timer closes the dialog, so memos is set by the time the
			// assertions run.
			dialog.ShowException("Не удалось открыть смену", new InvalidOperationException("Нет бумаги"));

			Assert.Contains("Не удалось открыть смену", memos[0]);
			Assert.Contains("Нет бумаги", memos[0]);
			Assert.Contains("InvalidOperationException: Нет бумаги", memos[1]);
			var saved = File.ReadAllText(target);
			File.Delete(target);
			Assert.Contains("Не удалось открыть смену", saved);
			Assert.Contains("InvalidOperationException: Нет бумаги", saved);
		}

		[Fact]
		public void RFileGrid_lists_the_files_and_gives_back_the_focused_and_the_selected_ones()
		{
			var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
			foreach (var name in new[] { "a.txt", "b.txt", "c.txt" })
				File.WriteAllText(Path.Combine(dir.FullName, name), name);
			// Sorted by name so that item indices 0–2 match grid rows a, b, c.
			var items = dir.GetFiles().OrderBy(x => x.Name).Select(x => new FileItem(x.FullName)).ToList();
			using (var form = new Form())
			{
				// AllowMultiSelect is needed for the two-row selection below.
				var fileGrid = new RFileGrid { Dock = DockStyle.Fill, AllowMultiSelect = true };
				form.Controls.Add(fileGrid);
				form.Show();
				fileGrid.SetDataSource(items);
				var rows = All(fileGrid).OfType<DataGridView>().Single().Rows;

				Assert.Equal(new object[] { "a.txt", "b.txt", "c.txt" }, rows.Cast<DataGridViewRow>().Select(x => x.Cells["ShortName"].FormattedValue));
				fileGrid.JumpToItem(items[1]);
				Assert.Same(items[1], fileGrid.GetFocusedItem<FileItem>());
				// The focused row 1 is deselected. The selected items then come back in grid
				// order, 0 then 2.
				rows[1].Selected = false;
				rows[0].Selected = true;
				rows[2].Selected = true;
				Assert.Equal(new[] { items[0], items[2] }, fileGrid.GetSelectedItems<FileItem>());
			}
			// The directory is deleted after the form is disposed.
			dir.Delete(true);
		}
	}
}
