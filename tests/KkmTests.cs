using System;
using System.IO;
using System.Linq;
using JalviRa.Helpers;
using Open.Kkm.Base;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Helpers;
using Open.Kkm.Base.TextKkm;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;
using Xunit;

namespace KkmManager.Tests
{
	// Тесты, работающие с эмулятором (общий файл состояния textkkm.json), идут в одной коллекции, не параллельно
	[Collection("TextKkm")]
	public class KkmTests
	{
		private const string Id = "Эмулятор ККМ";

		// Эмулятор с чистым состоянием: файл состояния и документы прошлых запусков удаляются
		private static BaseKkm ConnectFreshEmulator()
		{
			var appDir = Service.AppDir.AutoRemoveSlash();
			File.Delete(appDir + @"\Json\textkkm.json");
			for (var i = 1; i <= 3; i++)
				File.Delete(CheckJsonPath(i));
			var settings = new TextKkmSettings();
			settings.ResetToDefault(false);
			var kkm = new TextKkm(null);
			kkm.Connect(Id, settings.GetConnectionString());
			return kkm;
		}

		// Путь, по которому BaseKkm сохраняет закрытый чек с номером ФД iFdNumber
		private static string CheckJsonPath(int iFdNumber)
		{
			var jsonDir = PathHelper.ForceCreateDir(Service.AppDir.AutoRemoveSlash() + "\\Json\\" + Id + "\\");
			return jsonDir.AutoRemoveSlash() + "\\" + iFdNumber + ".json";
		}

		[Fact]
		public void A_day_on_the_emulator_sells_reports_moves_cash_and_refunds()
		{
			var kkm = ConnectFreshEmulator();
			kkm.OpenSmena();
			Assert.Equal(SmenaState.Opened, kkm.Status.SmenaState);

			kkm.OpenCheck(CheckType.Sell);
			kkm.RegisterPosition(new KkmCheckPosition("Кофе в зернах", 2, 150.5, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
			kkm.RegisterPosition(new KkmCheckPosition("Молоко", 1, 99, TaxTypeGroup.Nds10, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
			kkm.ApplyPayment(PaymentType.Nalichnimi, 300);
			kkm.ApplyPayment(PaymentType.Beznalichnimi, 100);
			kkm.CloseCheck();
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
			Assert.Equal(10450, kkm.Status.MoneyBalance);

			kkm.MakeFullVozvrat(sale);
			Assert.Equal(CheckType.Return, kkm.CntCheck.CheckType);
			Assert.Equal(400, kkm.CntCheck.Total);
			Assert.Equal(10050, kkm.Status.MoneyBalance);

			kkm.MakeReport(ReportType.ReportZ);
			Assert.Equal(SmenaState.Closed, kkm.Status.SmenaState);
			Assert.Contains("ЗАКРЫТИЕ СМЕНЫ", kkm.GetVirtualTape());
		}

		[Fact]
		public void Steps_out_of_order_raise_the_registers_own_exceptions()
		{
			var kkm = ConnectFreshEmulator();
			kkm.OpenSmena();
			Assert.Throws<NoOpenedCheckException>(() => kkm.CloseCheck());
			Assert.Throws<OpenedSmenaException>(() => kkm.OpenSmena());
		}
	}
}
