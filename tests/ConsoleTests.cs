/*
 * Drives the KKM console window end to end: against the text emulator, and against АТОЛ and
 * Штрих-М profiles. It clicks ribbon items, submenu items and panel header buttons, then reads
 * back the status label, the tape memo, the property grids and the register's own state. Open
 * saves the four culture settings, applies regional settings, deletes the emulator's JSON state,
 * starts the main window and opens the console. Close shuts everything and restores the cultures.
 * Because the main form and saved cultures are static, every test pairs Open with Close in
 * try/finally. Status texts are compared literally, so changing a message breaks the matching
 * assertion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Core.Legacy.Service.Api;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Dorvanex.Kkm.Manager.UI;
using Dorvanex.Kkm.Manager.UI.Controls;
using Dorvanex.Kkm.Manager.UI.Modules;
using JalviRa.Helpers;
using Open.Kkm.Base;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Common.Enums;
using Open.Kkm.Manager;
using Open.Kkm.Manager.Properties;
using Xunit;
using static KkmManager.Tests.UiTestHelpers;
using ProfileManager = Open.Kkm.Manager.KkmManager;

namespace KkmManager.Tests
{
	// Консоль ККМ: задачи через обработчики ее ленты, меню и панелей. Эмулятор общий с KkmTests, поэтому та же коллекция
	[Collection("TextKkm")]
	public class ConsoleTests
	{
		/// <summary>
		/// Set by Open and read by Status, Close and the tests. Sharing it is workable only because
		/// tests in one xUnit collection do not run in parallel.
		/// </summary>
		private static frmMain main;
		private static CultureInfo[] cultures;

		// Главное окно, как его открывает Program.Main (с региональными настройками), и консоль из "Консоль ККМ"
		// менеджера для эмулятора (чистое состояние, смена закрыта); для другого профиля - как ее открывает тот же обработчик
		private static frmKkmConsole Open(ConnectionProfile iProfile = null)
		{
			// Captured before SetRegionalSettings changes them, so Close can put back both the
			// thread and the default cultures. Without this, later tests in the process would run
			// under the changed culture.
			cultures = new[] { Thread.CurrentThread.CurrentCulture, Thread.CurrentThread.CurrentUICulture, CultureInfo.DefaultThreadCurrentCulture, CultureInfo.DefaultThreadCurrentUICulture };
			RegionalHelper.SetRegionalSettings();
			// File.Delete does nothing when the file is absent, so a first run and a rerun start
			// alike.
			File.Delete(global::Open.Kkm.Common.Helpers.Service.AppDir.AutoRemoveSlash() + @"\Json\textkkm.json");
			main = StartMain();
			if (iProfile == null)
				Get<BarItem>(main.MdiChildren.OfType<frmKkmManager>().Single(), "iOpenKkmConsole").PerformClick();
			else
			{
				var form = new frmKkmConsole();
				Service.OpenNewFormSession(form, "");
				form.SetConnectionProfile(iProfile, true);
			}
			// Pending messages are processed so the new console is an MDI child before Single()
			// demands exactly one.
			Application.DoEvents();
			return main.MdiChildren.OfType<frmKkmConsole>().Single();
		}

		private static void Close()
		{
			CloseMain(main);
			// Only forms whose exact type is Form are closed here, such as the driver properties
			// window; derived forms are left to CloseMain.
			foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.GetType() == typeof(Form)).ToList())
				form.Close();
			Thread.CurrentThread.CurrentCulture = cultures[0];
			Thread.CurrentThread.CurrentUICulture = cultures[1];
			CultureInfo.DefaultThreadCurrentCulture = cultures[2];
			CultureInfo.DefaultThreadCurrentUICulture = cultures[3];
		}

		/// <summary>
		/// Console handlers report results in the main window's status label, so every assertion on
		/// Status reads the latest message there.
		/// </summary>
		private static string Status => Get<ToolStripStatusLabel>(main, "labelStatus").Text;

		private static BaseKkm Kkm(frmKkmConsole iConsole) => Get<BaseKkm>(iConsole, "Kkm");

		// Пункты подменю ("Отчеты", "Тесты", "Диалоги ККМ"), заполненные консолью при создании
		private static List<BarItem> Menu(frmKkmConsole iConsole, string iSubItem) =>
			Get<BarSubItem>(iConsole, iSubItem).ItemLinks.Cast<BarItemLink>().Select(x => x.Item).ToList();

		// Кнопка в заголовке панели
		private static void Header(frmKkmConsole iConsole, string iPanel, string iCaption)
		{
			// Header buttons sit one container below the dock panel, so only grandchildren are
			// searched. Single throws if the caption is missing or repeated.
			var button = Get<DockPanel>(iConsole, iPanel).Controls.Cast<Control>().SelectMany(x => x.Controls.Cast<Control>())
				.OfType<Button>().Single(x => x.Text == iCaption);
			// Focusing the button first takes focus away from any editor in the panel, as a real
			// click would.
			button.Focus();
			button.PerformClick();
			Application.DoEvents();
		}

		private static void Type(BaseEdit iEditor, object iValue)
		{
			iEditor.Focus();
			iEditor.EditValue = iValue;
		}

		private static void Edit(frmKkmConsole iConsole, string iEditor, object iValue) => Get<BaseEdit>(iConsole, iEditor).EditValue = iValue;

		// Сумма набирается в поле диалога и подтверждается кнопкой "ОК" там, где она видна, или клавишей iKey (Enter, Escape),
		// которая проходит предобработку клавиш, как из очереди сообщений; не закрытый так диалог закрывается отменой
		private static void EnterMoney(frmKkmConsole iConsole, string iItem, string iValue, Keys iKey = Keys.None) =>
			Assert.Single(Answering(() => Click(iConsole, iItem), x =>
			{
				var box = Get<TextEdit>(x, "textValue").MaskBox;
				var ok = Get<SimpleButton>(x, "btnOk");
				box.Text = iValue;
				// A WM_KEYDOWN (0x100) message for the box handle, with the key in wParam.
				var key = Message.Create(box.Handle, 0x100, (IntPtr)iKey, IntPtr.Zero);
				if (iKey != Keys.None)
					box.PreProcessMessage(ref key);
				else
					(x.GetChildAtPoint(new System.Drawing.Point(ok.Left + ok.Width / 2, ok.Top + ok.Height / 2)) as Button)?.PerformClick();
				// If neither the key nor the button closed the dialog, DialogResult is still None.
				// Setting Cancel ends it so Answering returns, and Assert.Single checks that
				// exactly one dialog appeared.
				if (x.DialogResult == DialogResult.None)
					x.DialogResult = DialogResult.Cancel;
			}));

		[Fact]
		public void The_console_connects_shows_status_and_tape_and_disconnects()
		{
			var console = Open();
			try
			{
				var kkm = Kkm(console);
				Assert.True(kkm.IsConnected());
				Assert.Equal("Соединение с ККМ 'Эмулятор ККМ' установлено успешно!", Status);
				var grid = Get<PropertyGridControl>(console, "propertyGridControl1");
				Assert.Same(kkm.Status, grid.SelectedObject);
				Assert.Contains("УСТАНОВЛЕНО СОЕДИНЕНИЕ С ККМ", Get<MemoEdit>(console, "memoTape").Text);
				Header(console, "dockPanelStatus", "Обновить");
				Assert.Equal("Выполнено обновление статуса ККМ!", Status);
				// A second connect only reports that the connection exists.
				Click(console, "IConnectToKkm");
				Assert.Contains("УЖЕ установлено", Status);

				Click(console, "iDisconnectFromKkm");
				Assert.False(kkm.IsConnected());
				Assert.Null(grid.SelectedObject);
				Assert.Equal("Закрыто соединение с ККМ 'Эмулятор ККМ'!", Status);
				// On a disconnected register, commands only set a status message and do not throw.
				Click(console, "iDisconnectFromKkm");
				Assert.Equal("Необходимо установить соединение с ККМ!", Status);
				Click(console, "iOpenSmena");
				Assert.Equal("Необходимо установить соединение с ККМ!", Status);
				// Пустые поля панелей (например, "ID группы" нового параметра) не мешают закрыть консоль
				Click(console, "iClose");
				// Closing through the ribbon disposes the console itself.
				Assert.True(console.IsDisposed);
			}
			finally { Close(); }
		}

		[Fact]
		public void A_shift_opens_once_and_closes_once()
		{
			var console = Open();
			try
			{
				// The emulator starts with the shift closed, so closing fails with a status
				// message, not an exception.
				Click(console, "iCloseSmena");
				Assert.Equal("Текущая смена не является открытой или истекшей!", Status);
				Click(console, "iOpenSmena");
				Assert.Equal(SmenaState.Opened, Kkm(console).Status.SmenaState);
				Click(console, "iOpenSmena");
				Assert.Equal("Текущая смена не является закрытой!", Status);
				Click(console, "iCloseSmena");
				Assert.Equal("Выполнено закрытие смены!", Status);
				Assert.Equal(SmenaState.Closed, Kkm(console).Status.SmenaState);
			}
			finally { Close(); }
		}

		[Fact]
		public void Each_report_prints_and_the_z_report_closes_the_shift()
		{
			var console = Open();
			try
			{
				var reports = Menu(console, "iReports");
				// With the shift closed, the Z-report's exception comes out of PerformClick
				// instead of becoming a status message.
				Assert.Throws<ClosedSmenaException>(() => reports.Single(x => x.Caption.StartsWith("Z-отчет")).PerformClick());
				Click(console, "iOpenSmena");
				// The menu holds one item per ReportType value below DebugTest.
				Assert.Equal(EnumHelper.GetValues<ReportType>().Count(x => x < ReportType.DebugTest), reports.Count);
				// Ordering by false before true puts the Z-report last, so the other reports run
				// while the shift is still open.
				foreach (var report in reports.OrderBy(x => x.Caption.StartsWith("Z-отчет")))
				{
					report.PerformClick();
					Assert.Equal("Выполнена генерация отчета " + report.Caption, Status);
				}
				var tape = Get<MemoEdit>(console, "memoTape").Text;
				Assert.Contains("ПЕЧАТЬ ОТЧЕТА/ТЕСТА 'Печать информации о ККМ'", tape);
				Assert.Contains("ЗАКРЫТИЕ СМЕНЫ", tape);
				Assert.Equal(SmenaState.Closed, Kkm(console).Status.SmenaState);
			}
			finally { Close(); }
		}

		[Fact]
		public void Each_test_prints_its_checks_except_the_one_whose_data_the_validator_refuses()
		{
			var console = Open();
			try
			{
				Click(console, "iOpenSmena");
				foreach (var test in Menu(console, "iKkmTests"))
				{
					if (test.Caption.StartsWith("Тест для передачи различных доп. атрибутов"))
					{
						// Unlike most commands, a validation failure propagates out of the click.
						// This test's data holds a value the validator rejects as an e-mail
						// address.
						var error = Assert.Throws<ValidateKkmOperationException>(() => test.PerformClick());
						Assert.Contains("не является корректным адресом электронной почты", error.Message);
						continue;
					}
					test.PerformClick();
					Assert.Equal("Выполнен тест " + test.Caption, Status);
					Assert.EndsWith("**** КОНЕЦ ПЕЧАТИ ТЕСТА ****", Get<MemoEdit>(console, "memoTape").Text.TrimEnd());
				}
			}
			finally { Close(); }
		}

		[Fact]
		public void The_kkm_dialogs_open_the_driver_properties_and_the_tape_and_the_two_stubs_say_so()
		{
			var console = Open();
			try
			{
				var dialogs = Menu(console, "iKkmDialogs");
				// The caption order is fixed here because the indices below rely on it.
				Assert.Equal(new[] { "Свойства драйвера", "Открытие/закрытие смены", "Виртуальная кассовая лента", "Тест таймаута команды драйвера" }, dialogs.Select(x => x.Caption));
				dialogs[0].PerformClick();
				// The driver properties open as a plain Form, which Close later shuts.
				Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.GetType() == typeof(Form) && x.Visible);
				dialogs[2].PerformClick();
				Assert.True(Application.OpenForms.OfType<frmTape>().Single().Visible);
				Assert.Throws<NotImplementedException>(() => dialogs[1].PerformClick());
				Assert.Throws<NotImplementedException>(() => dialogs[3].PerformClick());
			}
			finally { Close(); }
		}

		[Fact]
		public void A_check_gets_two_typed_positions_a_part_payment_and_the_rest_and_closes()
		{
			var console = Open();
			try
			{
				Click(console, "iCloseCheck");
				Assert.Equal("Необходимо сначала открыть чек!", Status);
				Click(console, "iOpenCheckPrihod");
				Assert.Equal("Текущая смена закрыта!", Status);
				Click(console, "iOpenSmena");
				Click(console, "iOpenCheckPrihod");
				Assert.Equal("Выполнено открытие чека типа 'Приход'!", Status);
				Click(console, "iOpenCheckRashod");
				Assert.Equal("На кассе уже имеется открытый чек!", Status);
				// "Текущий чек" перерисовывается после каждой позиции и оплаты с итогом и остатком чека
				var grid = Get<PropertyGrid>(Get<KkmCheckControl>(console, "kkmCheckControl1"), "propertyGridCheck");
				var redrawn = false;
				// Invalidated sets the flag. Shows requires a redraw since its previous call and
				// then resets the flag, so each call proves the grid was repainted after the step
				// before it.
				grid.Invalidated += (s, e) => redrawn = true;
				void Shows(double iTotal, double iRemaining)
				{
					// Climbs from the selected item to the root, then flattens each category's
					// items into a label→value map. ToDictionary throws if two labels repeat.
					var items = grid.SelectedGridItem.Parent.Parent.GridItems.Cast<GridItem>().SelectMany(x => x.GridItems.Cast<GridItem>()).ToDictionary(x => x.Label, x => x.Value);
					Assert.True(redrawn);
					// The expected values are doubles, so the grid values must be doubles too.
					Assert.Equal(new object[] { iTotal, iRemaining }, new[] { items["Итоговая сумма к оплате"], items["Остаток для внесения"] });
					redrawn = false;
				}

				Edit(console, "NameTextEdit", "Хлеб");
				Edit(console, "CountTextEdit", "2");
				Edit(console, "InputPriceTextEdit", "45,5");
				Edit(console, "TaxTypeImageComboBoxEdit", TaxTypeGroup.Nds10);
				Edit(console, "SposobRaschetaImageComboBoxEdit", SposobRascheta.RaschetFull);
				Edit(console, "PredmetRaschetaImageComboBoxEdit", PredmetRascheta.Tovar);
				Header(console, "dockPanelNewPosition", "Добавить позицию");
				// "45,5" is read with the comma decimal separator from the regional settings:
				// 45.50 × 2 = 91.00.
				Assert.Equal("Позиция 'Хлеб' 45,50 x 2 = 91,00 добавлена в открытый чек!", Status);
				Shows(91, 91);
				// Панель хранит добавленную позицию: вторая вводится после "Очистить поля"
				Header(console, "dockPanelNewPosition", "Очистить поля");
				Assert.Equal("Поля по новой позиции очищены!", Status);
				Assert.Equal("", Get<BaseEdit>(console, "NameTextEdit").Text);
				Edit(console, "NameTextEdit", "Молоко");
				Edit(console, "CountTextEdit", "1");
				Edit(console, "InputPriceTextEdit", "100");
				Edit(console, "TaxTypeImageComboBoxEdit", TaxTypeGroup.Nds10);
				// Способ и предмет расчета не выбраны: чек эмулятора печатается и без них
				Header(console, "dockPanelNewPosition", "Добавить позицию");
				// 91 + 100 × 1 = 191, still unpaid.
				Shows(191, 191);

				Edit(console, "calcEdit1", 50.0);
				Header(console, "dockPanelNewPayment", "Внести оплату");
				Assert.Equal("Оплата 'Наличными', сумма=50,00 внесена в открытый чек!", Status);
				// 191 − 50 = 141 left to pay.
				Shows(191, 141);
				Edit(console, "imageComboBoxEdit1", PaymentType.Beznalichnimi);
				// "Оплата остатка" pays exactly the remainder, 141, leaving 0.
				Header(console, "dockPanelNewPayment", "Оплата остатка");
				Assert.Equal("Оплата 'Безналичными', сумма=141,00 внесена по остатку в открытый чек!", Status);
				Shows(191, 0);

				var check = Kkm(console).CntCheck;
				// The check panel shows the register's live CntCheck object.
				Assert.Same(check, Get<PropertyGrid>(Get<KkmCheckControl>(console, "kkmCheckControl1"), "propertyGridCheck").SelectedObject);
				Assert.Equal(new[] { "Хлеб", "Молоко" }, check.Positions.Select(x => x.Name));
				Assert.Equal(0, check.RemainingSum);
				Click(console, "iCloseCheck");
				Assert.Equal("Выполнено закрытие чека!", Status);
				Assert.False(Kkm(console).Status.HasOpenedCheck);
				Assert.Matches(@"ИТОГО\s+191,00", Get<MemoEdit>(console, "memoTape").Text);
				// With no open check, adding a position only reports.
				Header(console, "dockPanelNewPosition", "Добавить позицию");
				Assert.Equal("Необходимо сначала открыть чек!", Status);
			}
			finally { Close(); }
		}

		[Fact]
		public void Each_check_type_opens_and_closes_or_cancels_and_corrections_ask_for_their_attributes()
		{
			var console = Open();
			try
			{
				Click(console, "iOpenSmena");
				foreach (var item in new[] { "iOpenCheckPrihod", "iOpenCheckVozvratPrihod", "iOpenCheckRashod", "iOpenCheckVozvratRashod" })
				{
					Click(console, item);
					Assert.Equal("Выполнено открытие чека типа '" + Get<BarItem>(console, item).Caption + "'!", Status);
					// Test data fills the position fields, and the remainder payment makes the
					// check closable. Return checks are cancelled instead of closed.
					Header(console, "dockPanelNewPosition", "Сгенерировать тестовые данные");
					Header(console, "dockPanelNewPosition", "Добавить позицию");
					Header(console, "dockPanelNewPayment", "Оплата остатка");
					Click(console, item.Contains("Vozvrat") ? "iCancelCheck" : "iCloseCheck");
					Assert.Equal(item.Contains("Vozvrat") ? "Выполнена отмена чека!" : "Выполнено закрытие чека!", Status);
					Assert.False(Kkm(console).Status.HasOpenedCheck);
				}
				foreach (var item in new[] { "iOpenCheckCorrectionPrihod", "iOpenCheckCorrectionVozratPrihod", "iOpenCheckCorrectionRashod", "iOpenCheckCorrectionVozratRashod" })
					Assert.Contains("Необходимо указать тип коррекции (1173)", Assert.Throws<ValidateKkmOperationException>(() => Click(console, item)).Message);

				// Из меню ленты (мышью или клавиатурой): меню закрываются, ошибка идет в обработчик ошибок программы
				var ribbon = Get<RibbonControl>(console, "ribbon");
				// Shown lists the visible links of the bar item. Here the check submenu must sit
				// in the ribbon's overflow, and both dropdowns are opened as a user would open
				// them.
				var menu = (ToolStripDropDownItem)Get<BarItem>(console, "iOpenCheck").Shown.Single();
				Assert.True(menu.IsOnOverflow);
				ribbon.OverflowButton.ShowDropDown();
				menu.ShowDropDown();
				var errors = new List<Exception>();
				ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception);
				Application.ThreadException += handler;
				// The last shown link is the one inside the open dropdown. The test expects the
				// validation error to reach Application.ThreadException, not the caller, so the
				// handler collects it.
				try { Get<BarItem>(console, "iOpenCheckCorrectionPrihod").Shown.Last().PerformClick(); }
				finally { Application.ThreadException -= handler; }
				Assert.IsType<ValidateKkmOperationException>(Assert.Single(errors));
				Assert.False(menu.DropDown.Visible || ribbon.OverflowButton.DropDown.Visible);
			}
			finally { Close(); }
		}

		[Fact]
		public void Money_goes_in_and_out_through_the_value_dialog()
		{
			var console = Open();
			try
			{
				Click(console, "iOpenSmena");
				// The balance is read after the shift opens. The final check is relative: +1500.50
				// − 250 = +1250.50, and the escaped 100 does not count.
				var balance = (double)Kkm(console).Status.MoneyBalance;
				EnterMoney(console, "iAddMoneyToKkm", "1500,50");
				Assert.Equal($"Внесено {1500.5:N2} р. на кассу!", Status);
				EnterMoney(console, "iRemoveMoney4Kkm", "250", Keys.Enter);
				Assert.Equal("Выплачено 250,00 р. из кассы!", Status);
				EnterMoney(console, "iRemoveMoney4Kkm", "100", Keys.Escape);
				Assert.Equal("Выплачено 250,00 р. из кассы!", Status);
				Assert.Equal(balance + 1250.5, (double)Kkm(console).Status.MoneyBalance, 2);
				// The tape must end with the deposit line followed by the payout line.
				Assert.Matches(@" 1500,50 р\. в кассу\s+ВЫПЛАТА 250,00 р\. из кассы\s*$", Get<MemoEdit>(console, "memoTape").Text);
			}
			finally { Close(); }
		}

		[Fact]
		public void A_new_parameter_goes_into_the_next_check()
		{
			var console = Open();
			try
			{
				var param = Get<KkmParamControl>(console, "kkmParamControl");
				// Поля панели пишут в параметр при уходе фокуса (по умолчанию привязки): ввод по очереди, затем кнопка
				Type(Get<BaseEdit>(param, "TargetImageComboBoxEdit"), KkmParamTarget.OpenCheck);
				Type(Get<BaseEdit>(param, "TypeImageComboBoxEdit"), KkmParamType.KassirName);
				Type(Get<BaseEdit>(param, "ValueTextEdit"), "Иванова И.И.");
				Header(console, "dockPanelNewDopParam", "Добавить");
				Assert.Equal("Добавлен параметр", Status);

				Click(console, "iOpenSmena");
				Click(console, "iOpenCheckPrihod");
				Header(console, "dockPanelNewPosition", "Сгенерировать тестовые данные");
				Header(console, "dockPanelNewPosition", "Добавить позицию");
				Header(console, "dockPanelNewPayment", "Оплата остатка");
				Click(console, "iCloseCheck");
				// The parameter added before the shift opened shows up in the text of the next
				// closed check.
				Assert.Contains("Иванова И.И.", Kkm(console).Status.LastClosedCheckContent);
				// Программа закрывается с открытой консолью
				main.Close();
				Assert.True(main.IsDisposed);
			}
			finally { Close(); }
		}

		// День на стенде регистратора: смена, чек из панелей, X-отчет, деньги, Z-отчет
		private static void ADay(ConnectionProfile iProfile)
		{
			// With a profile, Open still deletes the emulator state but connects through
			// SetConnectionProfile.
			var console = Open(iProfile);
			try
			{
				Assert.Equal($"Соединение с ККМ '{iProfile.Name}' установлено успешно!", Status);
				var kkm = Kkm(console);
				Click(console, "iOpenSmena");
				Assert.Equal(SmenaState.Opened, kkm.Status.SmenaState);
				var balance = (double)kkm.Status.MoneyBalance;
				Click(console, "iOpenCheckPrihod");
				Header(console, "dockPanelNewPosition", "Сгенерировать тестовые данные");
				Header(console, "dockPanelNewPosition", "Добавить позицию");
				Header(console, "dockPanelNewPayment", "Оплата остатка");
				Click(console, "iCloseCheck");
				Assert.Equal("Выполнено закрытие чека!", Status);
				Menu(console, "iReports").Single(x => x.Caption.StartsWith("X-отчет")).PerformClick();
				EnterMoney(console, "iAddMoneyToKkm", "50");
				// 50 deposited plus the cash the test-data check brought in, which this expects to
				// be 100.
				Assert.Equal(balance + 150, (double)kkm.Status.MoneyBalance, 2);
				Menu(console, "iReports").Single(x => x.Caption.StartsWith("Z-отчет")).PerformClick();
				Assert.Equal(SmenaState.Closed, kkm.Status.SmenaState);
				Click(console, "iDisconnectFromKkm");
				Assert.False(kkm.IsConnected());
			}
			finally { Close(); }
		}

		[Fact]
		public void A_day_on_the_atol_register()
		{
			var settings = new Open.Kkm.Atol.AtolSettings();
			// The Атол profile is built from default settings.
			settings.ResetToDefault(false);
			ADay(new ConnectionProfile { Name = "АТОЛ", KkmType = KkmType.Atol10, ConnectionString = settings.GetConnectionString() });
		}

		[Fact]
		public void A_day_on_the_shtrih_register()
		{
			var settings = BaseKkmSettings.GetDefaultSettings<Open.Kkm.Shtrih.ShtrihSettings>();
			// The Штрих-М profile uses the default settings with the port set to 31.
			settings.ComPortNumber = 31;
			ADay(new ConnectionProfile { Name = "Штрих-М COM31", KkmType = KkmType.ShtrihM, ConnectionString = settings.GetConnectionString() });
		}
	}
}
