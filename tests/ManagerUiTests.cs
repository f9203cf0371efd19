/*
 * Drives the cash register manager module through its real main window. Each test opens the main
 * form, takes its single manager child, and acts on the grid, the property panel and the ribbon
 * items, reaching private fields by name through the reflection helpers. Profiles live in the
 * shared ProfileManager.Current and in the settings file, so each test ends in Stop. Stop closes
 * the window, reloads from the file, drops every non-fixed profile, makes the emulator main again
 * and saves. Checks read back the profile's ConnectionString JSON, the shown settings tab and the
 * status bar text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Core.Legacy.Service.Api;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Dorvanex.Kkm.Manager.UI;
using Dorvanex.Kkm.Manager.UI.Controls;
using Dorvanex.Kkm.Manager.UI.Modules;
using Open.Kkm.Common.Enums;
using Open.Kkm.Manager;
using Open.Kkm.Manager.Properties;
using Open.Kkm.Atol.Enums;
using Open.Kkm.Shtrih.Enums;
using Xunit;
using static KkmManager.Tests.UiTestHelpers;
using ProfileManager = Open.Kkm.Manager.KkmManager;

namespace KkmManager.Tests
{
	// Программа: главное окно с модулем "Менеджер ККМ", задачи через обработчики его ленты и грида.
	// Профили и эмулятор общие с KkmTests, поэтому та же коллекция
	[Collection("TextKkm")]
	public class ManagerUiTests
	{
		// Запуск: главное окно, как его открывает Program.Main, и модуль "Менеджер ККМ" в нем
		private static frmKkmManager Start(out frmMain oMain)
		{
			// StartMain reloads profiles from the settings file before creating the form, so each
			// start sees what an earlier window saved.
			oMain = StartMain();
			// Single throws if the main window has no manager child or more than one, so a wrong
			// startup fails here and not in a later step.
			return oMain.MdiChildren.OfType<frmKkmManager>().Single();
		}

		/// <summary>
		/// The view sits inside the list control, so two field lookups are chained. The view's Grid
		/// property exposes the DataGridView columns and cells that the typing test edits directly.
		/// </summary>
		private static GridView Grid(frmKkmManager iManager) => Get<GridView>(Get<KkmListControl>(iManager, "kkmListControl"), "gridViewProfiles");

		private static KkmPropertiesControl Panel(frmKkmManager iManager) => Get<KkmPropertiesControl>(iManager, "kkmPropertiesControl1");

		// Вкладка настроек, которую панель показывает
		private static string ShownTab(frmKkmManager iManager)
		{
			var tab = Get<TabbedControlGroup>(Panel(iManager), "tabbedControlGroup1").SelectedTabPage;
			// A tab that is selected but not shown counts as no tab. Null comes back unless its
			// Visibility is Always, which lets tests check that the panel switched to the
			// profile's type.
			return tab.Visibility == LayoutVisibility.Always ? tab.Name : null;
		}

		/// <summary>
		/// Ribbon actions report success or refusal in this label, so tests check its text after a
		/// click.
		/// </summary>
		private static string Status(frmMain iMain) => Get<ToolStripStatusLabel>(iMain, "labelStatus").Text;

		// Новый профиль через ленту; имя и тип вводятся в строку грида
		private static ConnectionProfile AddProfile(frmKkmManager iManager, KkmType? iType)
		{
			Click(iManager, "iNewKkm");
			var view = Grid(iManager);
			// A random eight-character hex suffix keeps names unique across tests and runs,
			// because a repeated name is refused.
			view.SetRowCellValue(view.FocusedRowHandle, "Name", "Касса " + Guid.NewGuid().ToString("N").Substring(0, 8));
			// A null type is accepted here, so a test can create a profile that has no type.
			view.SetRowCellValue(view.FocusedRowHandle, "KkmType", iType);
			// UpdateCurrentRow commits the row and returns false when the row is rejected, which
			// fails the test at this point.
			Assert.True(view.UpdateCurrentRow());
			// The row object is the ConnectionProfile itself, so callers compare it by reference
			// with ProfileManager entries.
			return (ConnectionProfile)view.GetRow(view.FocusedRowHandle);
		}

		private static void Focus(frmKkmManager iManager, ConnectionProfile iProfile)
		{
			var view = Grid(iManager);
			// The row index is found by reference; Single throws if the profile is absent from the
			// grid or listed twice.
			view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => view.GetRow(i) == iProfile);
			// DoEvents lets the focus change reach the property panel before the caller reads the
			// shown tab.
			Application.DoEvents();
		}

		/// <summary>
		/// Exactly one fixed profile is expected; Single throws if there is none or more than one.
		/// </summary>
		private static ConnectionProfile Emulator => ProfileManager.Current.Profiles.Single(x => x.IsFixed);

		// Закрывает главное окно и ленту эмулятора, убирает добавленные тестом профили
		private static void Stop(frmMain iMain)
		{
			CloseMain(iMain);
			// Reloading first drops any in-memory edits the closed window left, so cleanup works
			// on the saved list.
			LoadProfiles();
			// ToList takes a snapshot of the matches, so the collection is not changed while it is
			// being enumerated.
			foreach (var profile in ProfileManager.Current.Profiles.Where(x => !x.IsFixed).ToList())
				ProfileManager.Current.Profiles.Remove(profile);
			// Some tests move the main mark, so it goes back to the emulator before saving.
			ProfileManager.Current.SetAsMainProfile(Emulator);
			ProfileManager.Current.SaveProfiles();
		}

		[Fact]
		public void Start_shows_the_profiles_with_the_fixed_emulator_first_and_its_settings()
		{
			var manager = Start(out var main);
			try
			{
				// Same checks identity: the first grid row is the emulator object held by
				// ProfileManager.
				Assert.Same(Emulator, Grid(manager).GetRow(0));
				Assert.Equal(new[] { "Наименование", "Тип кассы", "Основной" }, Grid(manager).Grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.HeaderText));
				Assert.Equal("Эмулятор ККМ", Emulator.Name);
				Assert.Equal("tabTextKkmParams", ShownTab(manager));
				// The emulator's panel must show the serial number field with a non-empty value,
				// so the emulator starts with saved settings.
				var text = Get<TextKkmPropertiesControl>(Panel(manager), "textKkmPropertiesControl1");
				Assert.True(Get<TextEdit>(text, "ZavodNumberTextEdit").Visible);
				Assert.NotEqual("", Get<TextEdit>(text, "ZavodNumberTextEdit").Text);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void A_profile_typed_into_the_new_item_row_is_added_once_and_a_duplicate_name_is_refused()
		{
			var manager = Start(out var main);
			var grid = Grid(manager).Grid;
			var name = "Касса " + Guid.NewGuid().ToString("N").Substring(0, 8);
			// Строка "*": имя, тип из списка, Tab, затем уход со строки щелчком по эмулятору
			Action typeRow = () =>
			{
				// The last grid row is the new item row; the name typed there becomes a profile
				// when the row is committed.
				grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Name"];
				grid.BeginEdit(true);
				grid.EditingControl.Text = name;
				grid.CurrentCell = grid.CurrentRow.Cells["KkmType"];
				grid.BeginEdit(true);
				((ComboBox)grid.EditingControl).SelectedIndex = 0;
				grid.CurrentCell = grid.CurrentRow.Cells["IsMainProfile"];
				// Moving to another cell and then to row 0 leaves the new row, and that commits
				// it.
				grid.CurrentCell = grid.Rows[0].Cells["Name"];
			};
			try
			{
				typeRow();
				// Single also proves the typed row was added only once.
				var profile = ProfileManager.Current.Profiles.Single(x => x.Name == name);
				Assert.Equal(KkmType.Atol10, profile.KkmType);
				// Панель перед уходом со строки показывала эмулятор: его настройки не попадают в новый профиль
				Assert.DoesNotContain("ZavodNumber", profile.ConnectionString ?? "");
				// Typing the same name again makes the commit throw this message, yet the row
				// remains: the next line counts two entries with that name.
				Assert.Equal("Уже имеется профиль с таким же именем. Необходимо выбрать другое имя.", Assert.Throws<Exception>(typeRow).Message);
				Assert.Equal(2, ProfileManager.Current.Profiles.Count(x => x.Name == name));
				// The rejected duplicate is deleted and the window closed, which saves the list;
				// after reloading, the name must appear once.
				Grid(manager).DeleteRow(Grid(manager).FocusedRowHandle);
				main.Close();
				LoadProfiles();
				Assert.Single(ProfileManager.Current.Profiles, x => x.Name == name);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void A_new_atol_profile_keeps_its_saved_settings_after_a_restart()
		{
			var manager = Start(out var main);
			try
			{
				var profile = AddProfile(manager, KkmType.Atol10);
				// Adding a profile of this type switches the panel to the matching tab.
				Assert.Equal("tabAtolKkmParams", ShownTab(manager));
				var atol = Get<AtolKkmPropertiesControl>(Panel(manager), "atolKkmPropertiesControl1");
				Get<ImageComboBoxEdit>(atol, "ConnectionTypeImageComboBoxEdit").EditValue = Atol_ConnectionType.TcpIp;
				// Порт набирается в поле: редактор держит decimal, в настройки идет int?
				Get<SpinEdit>(atol, "TcpPortNumberSpinEdit").MaskBox.Text = "5556";
				// Saving writes the panel into ConnectionString as JSON. The trailing comma in the
				// check pins the number to exactly 5556.
				Click(manager, "iSaveParams");
				Assert.Contains("\"TcpPortNumber\":5556,", profile.ConnectionString);
				// The status text names the saved profile.
				Assert.Contains(profile.Name, Status(main));
				main.Close();
				// The first window is closed and disposed before the second Start, so only one
				// main form and one manager are open.
				main.Dispose();

				manager = Start(out main);
				// StartMain rebuilt the profile manager, so the profile is found again by name.
				Focus(manager, ProfileManager.Current.Profiles.Single(x => x.Name == profile.Name));
				Assert.Equal("tabAtolKkmParams", ShownTab(manager));
				atol = Get<AtolKkmPropertiesControl>(Panel(manager), "atolKkmPropertiesControl1");
				// EditValue must be a boxed int equal to 5556; a boxed decimal would not compare
				// equal here.
				Assert.Equal(5556, Get<SpinEdit>(atol, "TcpPortNumberSpinEdit").EditValue);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void The_shtrih_and_emulator_tabs_edit_their_profiles_settings()
		{
			var manager = Start(out var main);
			// The emulator's settings are kept here and put back in finally, because this test
			// changes them.
			var emulatorSettings = Emulator.ConnectionString;
			try
			{
				var shtrih = AddProfile(manager, KkmType.ShtrihM);
				Assert.Equal("tabShtrihKkmParams", ShownTab(manager));
				var control = Get<ShtrihKkmPropertiesControl>(Panel(manager), "shtrihKkmPropertiesControl1");
				Get<ImageComboBoxEdit>(control, "ConnectionTypeImageComboBoxEdit").EditValue = Shtrih_ConnectionType.TcpIpSocket;
				// Choosing the socket connection shows the TCP/IP group, so its fields can be
				// edited.
				Assert.Equal(LayoutVisibility.Always, Get<LayoutControlGroup>(control, "groupTcpIp").Visibility);
				Get<TextEdit>(control, "TcpIpAddressTextEdit").EditValue = "127.0.0.1";
				Get<SpinEdit>(control, "ComPortNumberSpinEdit").MaskBox.Text = "12";
				// An emptied port field is saved as JSON null, as checked below.
				Get<SpinEdit>(control, "TcpPortNumberSpinEdit").MaskBox.Text = "";
				Click(manager, "iSaveParams");
				Assert.Contains("\"TcpIpAddress\":\"127.0.0.1\"", shtrih.ConnectionString);
				Assert.Contains("\"ComPortNumber\":12,", shtrih.ConnectionString);
				Assert.Contains("\"TcpPortNumber\":null", shtrih.ConnectionString);

				// Focusing the emulator switches the panel back to its text KKM tab.
				Focus(manager, Emulator);
				Assert.Equal("tabTextKkmParams", ShownTab(manager));
				Get<TextEdit>(Get<TextKkmPropertiesControl>(Panel(manager), "textKkmPropertiesControl1"), "ZavodNumberTextEdit").EditValue = "ЗН777";
				Click(manager, "iSaveParams");
				Assert.Contains("\"ZavodNumber\":\"ЗН777\"", Emulator.ConnectionString);
			}
			finally
			{
				Stop(main);
				// Stop has already reloaded and saved the profiles, so the emulator's old settings
				// are restored afterwards and saved once more.
				Emulator.ConnectionString = emulatorSettings;
				ProfileManager.Current.SaveProfiles();
			}
		}

		[Fact]
		public void Reset_returns_the_connection_settings_to_their_defaults()
		{
			var manager = Start(out var main);
			try
			{
				var profile = AddProfile(manager, KkmType.Atol10);
				var atol = Get<AtolKkmPropertiesControl>(Panel(manager), "atolKkmPropertiesControl1");
				Get<ImageComboBoxEdit>(atol, "ConnectionTypeImageComboBoxEdit").EditValue = Atol_ConnectionType.ComVcom;
				Get<SpinEdit>(atol, "ComPortNumberSpinEdit").EditValue = 7;
				Click(manager, "iSaveParams");
				Assert.Contains("\"ComPortNumber\":7,", profile.ConnectionString);
				// Reset writes the defaults straight into the profile: COM port 7 becomes 3, and
				// the connection type becomes USB.
				Click(manager, "iResetParamsToDefault");
				Assert.Contains("\"ComPortNumber\":3,", profile.ConnectionString);
				// The panel is read again to show it also displays the default connection type,
				// not only the stored string.
				Assert.Equal(Atol_ConnectionType.Usb, Get<ImageComboBoxEdit>(Get<AtolKkmPropertiesControl>(Panel(manager), "atolKkmPropertiesControl1"), "ConnectionTypeImageComboBoxEdit").EditValue);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void Closing_the_main_window_with_another_window_in_front_saves_the_focused_profile()
		{
			var manager = Start(out var main);
			try
			{
				var profile = AddProfile(manager, KkmType.Atol10);
				// Opening another form session puts a window in front of the manager before the
				// main window closes.
				Service.OpenNewFormSession(new Form(), "");
				Application.DoEvents();
				// Менеджер позади другого окна; при закрытии главного окна он сохраняет профили
				main.Close();
				// Reloading from the file proves the profile reached the settings file, not only
				// memory.
				LoadProfiles();
				Assert.Contains(ProfileManager.Current.Profiles, x => x.Name == profile.Name);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void Set_as_main_moves_the_main_mark_to_the_focused_profile()
		{
			var manager = Start(out var main);
			try
			{
				var profile = AddProfile(manager, KkmType.Atol10);
				Click(manager, "iSetAsMainProfile");
				// Setting the main mark on the new profile clears it from the emulator.
				Assert.True(profile.IsMainProfile);
				Assert.False(Emulator.IsMainProfile);
				Assert.Contains("назначена основной", Status(main));
			}
			finally { Stop(main); }
		}

		[Fact]
		public void Remove_refuses_the_fixed_profile_and_removes_another_when_confirmed()
		{
			var manager = Start(out var main);
			try
			{
				Focus(manager, Emulator);
				// The fixed emulator is refused, and the refusal is reported in the status bar.
				Click(manager, "iRemoveKkm");
				Assert.Contains("является фиксированной", Status(main));

				var profile = AddProfile(manager, KkmType.Atol10);
				// Вопрос "Удалить текущую ККМ?" задают лента и затем список: ответ "Да" на оба
				var asked = Answering(() => Click(manager, "iRemoveKkm"), x => x.DialogResult = DialogResult.Yes);
				// A count of two shows that both confirmations were asked before the profile was
				// removed.
				Assert.Equal(2, asked.Count);
				Assert.DoesNotContain(profile, ProfileManager.Current.Profiles);
				Assert.Contains(Emulator, ProfileManager.Current.Profiles);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void Test_connection_connects_the_emulator_and_reports_a_profile_without_type()
		{
			var manager = Start(out var main);
			try
			{
				Focus(manager, Emulator);
				// For the emulator, the connection check reports success in the status bar.
				Click(manager, "iTestKkmConnection");
				Assert.Contains("успешно проверено", Status(main));

				AddProfile(manager, null);
				// A profile without a type makes the click throw with this message instead of
				// reporting in the status bar.
				var error = Assert.Throws<Exception>(() => Click(manager, "iTestKkmConnection"));
				Assert.Equal("У данной кассы не выбран тип", error.Message);
			}
			finally { Stop(main); }
		}

		[Fact]
		public void Driver_test_utility_buttons_start_the_vendor_program_or_report_it_missing()
		{
			var manager = Start(out var main);
			// The path of the vendor test program under the application folder.
			var exe = Path.Combine(Service.AppDir, "AtolDriver10_x86", "fptr10_t.exe");
			var marker = Path.Combine(Path.GetTempPath(), "fptr10_t." + Guid.NewGuid().ToString("N"));
			try
			{
				Focus(manager, Emulator);
				// With the executable deleted, each button throws a message containing "не
				// найден".
				File.Delete(exe);
				Assert.Contains("не найден", Assert.Throws<Exception>(() => Click(manager, "iShowAtol10Test")).Message);
				Assert.Contains("не найден", Assert.Throws<Exception>(() => Click(manager, "iShowShtrih4Test")).Message);

				// The file written here is a shell script that creates the marker file; chmod
				// makes it executable so the button can run it.
				File.WriteAllText(exe, "#!/bin/sh\ntouch " + marker + "\n");
				Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
				Click(manager, "iShowAtol10Test");
				// Polls up to 50 times at 100 ms, about five seconds, for the started process to
				// create the marker.
				for (var i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
				Assert.True(File.Exists(marker));
			}
			finally
			{
				// The executable and the marker are removed before Stop, so a failed assertion
				// leaves no file behind.
				File.Delete(exe);
				File.Delete(marker);
				Stop(main);
			}
		}
	}
}
