/*
 * Runs the register manager against its text emulator. Each register test first wipes the
 * emulator's state and saved checks, then either drives a full day (shift, sale, reports, cash
 * moves, refund) or runs documented sample checks, asserting balances, fiscal numbers and the
 * printed tape. Other tests cover profile persistence in the settings file, parameter merging, and
 * the exceptions raised when steps come out of order.
 */
using System;
using System.IO;
using System.Linq;
using JalviRa.Helpers;
using Open.Kkm.Base;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Helpers;
using Open.Kkm.Base.Params;
using Open.Kkm.Base.TextKkm;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;
using Open.Kkm.Manager;
using Open.Kkm.Manager.Properties;
using Xunit;

namespace KkmManager.Tests
{
	// Тесты, работающие с эмулятором (общий файл состояния textkkm.json), идут в одной коллекции, не параллельно
	[Collection("TextKkm")]
	public class KkmTests
	{
		/// <summary>
		/// Name of the fixed emulator profile; it also names the folder where closed checks are
		/// saved as JSON (see CheckJsonPath).
		/// </summary>
		private const string Id = "Эмулятор ККМ";

		// Эмулятор из фиксированного профиля менеджера ККМ, как его создают программа и COM-компонента;
		// файл состояния и документы прошлых запусков удаляются
		private static BaseKkm ConnectFreshEmulator()
		{
			// Deleting the state file resets the emulator, so the first sale gets fiscal document
			// number 1; File.Delete does nothing when the file is absent.
			File.Delete(Service.AppDir.AutoRemoveSlash() + @"\Json\textkkm.json");
			// Checks 1 to 3 are removed so that a file saved by an earlier run cannot satisfy the
			// JSON assertion on check 1.
			for (var i = 1; i <= 3; i++)
				File.Delete(CheckJsonPath(i));
			var manager = Open.Kkm.Manager.KkmManager.Current;
			var profile = manager.GetConnectionProfile(manager.GetDefaultEmulatorKkmProfile());
			var kkm = manager.CreateKkm(profile);
			Assert.IsType<TextKkm>(kkm);
			kkm.Connect(profile.Name, profile.ConnectionString);
			return kkm;
		}

		[Fact]
		public void Profiles_keep_the_fixed_emulator_and_are_saved_in_the_settings_file()
		{
			var manager = Open.Kkm.Manager.KkmManager.Current;
			var emulator = manager.GetConnectionProfile(Id);
			Assert.True(emulator.IsFixed);
			Assert.Equal(KkmType.TextKkm, emulator.KkmType);

			// A Guid in the name keeps the added profile from clashing with any existing one.
			var name = "Касса " + Guid.NewGuid();
			manager.Profiles.Add(new ConnectionProfile { Name = name, KkmType = KkmType.TextKkm, ConnectionString = emulator.ConnectionString });
			try
			{
				// Nothing saves explicitly before this read, so adding the profile must already
				// have written the settings file.
				var file = Path.Combine(Open.Kkm.Manager.Helpers.Service.AppDirDotNet, "OpenKkm.settings");
				Assert.Contains(name, File.ReadAllText(file));
				// Новый экземпляр настроек читает профили из файла через KkmSettingsProvider
				var loaded = (SettingsOpenKkm)SettingsOpenKkm.Default.Clone();
				Assert.Contains(name, loaded.ConnectionProfilesXml);
				Assert.Equal(KkmType.TextKkm, manager.GetKkmType(name));
			}
			finally
			{
				// Removing the profile in finally keeps it out of the settings file even when an
				// assertion above fails.
				manager.Profiles.Remove(manager.Profiles.Single(x => x.Name == name));
			}
		}

		// Путь, по которому BaseKkm сохраняет закрытый чек с номером ФД iFdNumber
		private static string CheckJsonPath(int iFdNumber)
		{
			// ForceCreateDir makes the folder, and AutoRemoveSlash drops its trailing slash before
			// the file name is appended; for example, 1 gives ...\Json\Эмулятор ККМ\1.json.
			var jsonDir = PathHelper.ForceCreateDir(Service.AppDir.AutoRemoveSlash() + "\\Json\\" + Id + "\\");
			return jsonDir.AutoRemoveSlash() + "\\" + iFdNumber + ".json";
		}

		// Чек продажи, общий для дня на каждой кассе: кофе 2 x 150,50 и молоко 99, оплата 300 наличными и 100 безналичными
		internal static void SellCoffeeAndMilk(BaseKkm iKkm)
		{
			// The total is 2 × 150.50 + 99 = 400, paid exactly by 300 cash and 100 card, so no
			// change is due.
			iKkm.OpenCheck(CheckType.Sell);
			iKkm.RegisterPosition(new KkmCheckPosition("Кофе в зернах", 2, 150.5, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
			iKkm.RegisterPosition(new KkmCheckPosition("Молоко", 1, 99, TaxTypeGroup.Nds10, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
			iKkm.ApplyPayment(PaymentType.Nalichnimi, 300);
			iKkm.ApplyPayment(PaymentType.Beznalichnimi, 100);
			iKkm.CloseCheck();
		}

		[Fact]
		public void A_day_on_the_emulator_sells_reports_moves_cash_and_refunds()
		{
			var kkm = ConnectFreshEmulator();
			kkm.OpenSmena();
			Assert.Equal(SmenaState.Opened, kkm.Status.SmenaState);

			SellCoffeeAndMilk(kkm);
			var sale = kkm.CntCheck;
			Assert.Equal("1", sale.FiscalDocumentNumber);
			Assert.Equal(10400, kkm.Status.MoneyBalance);
			var json = File.ReadAllText(CheckJsonPath(1));
			Assert.Contains("Кофе в зернах", json);
			Assert.Contains("ВИРТУАЛЬНЫЙ КАССОВЫЙ ЧЕК. ПРИХОД", kkm.GetVirtualTape());
			Assert.Contains("Молоко", kkm.GetVirtualTape());

			kkm.MakeReport(ReportType.ReportX);
			kkm.AddMoney(100);
			kkm.RemoveMoney(50);
			// AddMoney 100 and RemoveMoney 50 raise the balance by 50, from 10400 to 10450.
			Assert.Equal(10450, kkm.Status.MoneyBalance);

			kkm.MakeFullVozvrat(sale);
			Assert.Equal(CheckType.Return, kkm.CntCheck.CheckType);
			Assert.Equal(400, kkm.CntCheck.Total);
			// The full refund of 400 lowers the balance by the whole check total, from 10450 to
			// 10050.
			Assert.Equal(10050, kkm.Status.MoneyBalance);

			kkm.MakeReport(ReportType.ReportZ);
			Assert.Equal(SmenaState.Closed, kkm.Status.SmenaState);
			Assert.Contains("ЗАКРЫТИЕ СМЕНЫ", kkm.GetVirtualTape());
		}

		// Примеры из документации: отгрузка с зачетом аванса и кредитом, товар за подарочную карту со списанием остатка
		[Fact]
		public void Documentation_examples_pay_each_check_in_full_and_with_no_change()
		{
			var kkm = ConnectFreshEmulator();
			// Index 1 of each returned list is the check asserted on: the shipment totals 89023,
			// and the gift-card goods total 1000 with zero change.
			var shipment = Open.Kkm.Base.Tests.KkmTests.MakePrimer3(kkm)[1];
			Assert.Equal(89023, shipment.Total);
			var goods = Open.Kkm.Base.Tests.KkmTests.MakePrimer23(kkm)[1];
			Assert.Equal(1000, goods.Total);
			Assert.Equal(0, goods.Sdacha);
		}

		[Fact]
		public void Merged_parameters_overwrite_a_grouped_one_of_the_same_type()
		{
			var position = new KkmParamsList();
			// The position holds DepartmentNumber under group 1; merging in the registry's
			// ungrouped value 2 of the same type replaces it, leaving a single parameter.
			position.SetParamValue(KkmParamType.DepartmentNumber, 1, "1");
			var registry = new KkmParamsList();
			registry.SetParamValue(KkmParamType.DepartmentNumber, 2);
			position.MergeWith(registry);
			Assert.Equal(2, position.Single().Value);
		}

		[Fact]
		public void Steps_out_of_order_raise_the_registers_own_exceptions()
		{
			var kkm = ConnectFreshEmulator();
			kkm.OpenSmena();
			// With the shift open and no check, CloseCheck fails; a second OpenSmena also fails
			// because the shift is already open.
			Assert.Throws<NoOpenedCheckException>(() => kkm.CloseCheck());
			Assert.Throws<OpenedSmenaException>(() => kkm.OpenSmena());
		}
	}
}
