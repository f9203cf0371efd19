/*
 * Drives the Shtrih-M register through the manager. A profile is built from default settings with
 * a chosen COM port; one test runs a shift with a sale, reports and cash moves, and the other
 * checks that a refused command's error text reaches the caller.
 */
using System;
using Open.Kkm.Base;
using Open.Kkm.Common.Enums;
using Open.Kkm.Manager;
using Open.Kkm.Shtrih;
using Xunit;

namespace KkmManager.Tests
{
	// Штрих-М через KkmManager: обертка 011 над stand-in драйвера (stubs/DrvFR), своя ККМ на каждый COM-порт.
	// BaseKkm меняет общую конфигурацию NLog, поэтому тесты идут в одной коллекции с эмулятором, не параллельно
	[Collection("TextKkm")]
	public class ShtrihTests
	{
		private static BaseKkm ConnectShtrih(int iComPortNumber)
		{
			var settings = BaseKkmSettings.GetDefaultSettings<ShtrihSettings>();
			settings.ComPortNumber = iComPortNumber;
			var profile = new ConnectionProfile { Name = "Штрих-М COM" + iComPortNumber, KkmType = KkmType.ShtrihM, ConnectionString = settings.GetConnectionString() };
			var kkm = Open.Kkm.Manager.KkmManager.Current.CreateKkm(profile);
			kkm.Connect(profile.Name, profile.ConnectionString);
			return kkm;
		}

		[Fact]
		public void A_day_on_the_shtrih_register_sells_reports_moves_cash_and_closes()
		{
			// Port 11 is used only here and port 12 only in the refusal test, so the two tests
			// never share a register.
			var kkm = ConnectShtrih(11);
			Assert.Equal(SmenaState.Closed, kkm.Status.SmenaState);
			Assert.Equal(FfdVersion.Ffd105, kkm.Status.FfdVersion);
			// Код 1 в теге 1209 - ФФД 1.0, как и пустое значение
			Assert.Equal(FfdVersion.Ffd10, Fz54Helper.GetFfdVersion1209("1"));

			kkm.OpenSmena();
			Assert.Equal(SmenaState.Opened, kkm.Status.SmenaState);
			Assert.Equal(1, kkm.Status.SmenaShiftNumber);

			KkmTests.SellCoffeeAndMilk(kkm);
			Assert.Equal("3", kkm.CntCheck.FiscalDocumentNumber);
			// Only the 300 paid in cash enters the balance; after +100 and −50 it becomes 350.
			Assert.Equal(300, kkm.Status.MoneyBalance);
			var document = kkm.GetFnDocumentContent("3");
			Assert.Contains("1030,НАИМЕН. ПРЕДМ. РАСЧ.:Кофе в зернах", document);
			Assert.Contains("1020,ИТОГ:400.00", document);

			kkm.MakeReport(ReportType.ReportX);
			kkm.AddMoney(100);
			kkm.RemoveMoney(50);
			Assert.Equal(350, kkm.Status.MoneyBalance);

			kkm.MakeReport(ReportType.ReportZ);
			Assert.Equal(SmenaState.Closed, kkm.Status.SmenaState);
			// The Z report takes the next fiscal document number after the sale's 3.
			Assert.Equal("4", kkm.Status.LastFiscalDocumentNumber);
		}

		[Fact]
		public void A_step_the_register_refuses_surfaces_its_error_text()
		{
			var kkm = ConnectShtrih(12);
			// AddMoney on a fresh register runs while the shift is still closed, so the register
			// refuses it, and the message carries both its description and mode 4.
			var error = Assert.Throws<Exception>(() => kkm.AddMoney(100));
			Assert.Contains("Описание: Команда не поддерживается в данном режиме", error.Message);
			Assert.Contains("(4 - Закрытая смена)", error.Message);
		}
	}
}
