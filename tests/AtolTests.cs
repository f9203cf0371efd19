/*
 * Exercises an ATOL register the way the manager builds one: default settings become a connection
 * string in a profile, and the manager creates and connects the device from it. One test runs a
 * whole day (open shift, sale, X report, cash in and out, Z report) and checks the shift state,
 * last document and cash balance. The other checks that a refused close carries both the wrapper's
 * message and the register's own text.
 */
using System;
using Open.Kkm.Atol;
using Open.Kkm.Base;
using Open.Kkm.Common.Enums;
using Open.Kkm.Manager;
using Xunit;

namespace KkmManager.Tests
{
	// Регистратор АТОЛ (стенд драйвера) один на процесс, поэтому тесты идут в одной коллекции, не параллельно
	[Collection("Atol")]
	public class AtolTests
	{
		// Касса АТОЛ из профиля, как ее строит Менеджер ККМ
		private static BaseKkm ConnectAtol()
		{
			var settings = new AtolSettings();
			settings.ResetToDefault(false);
			var profile = new ConnectionProfile { Name = "АТОЛ", KkmType = KkmType.Atol10, ConnectionString = settings.GetConnectionString() };
			var kkm = Open.Kkm.Manager.KkmManager.Current.CreateKkm(profile);
			kkm.Connect(profile.Name, profile.ConnectionString);
			return kkm;
		}

		[Fact]
		public void A_day_on_the_Atol_register_sells_reports_and_moves_cash()
		{
			var kkm = ConnectAtol();
			Assert.Equal(KkmPlatform.Atol50, kkm.Status.KkmPlatform);
			var cash = kkm.Status.MoneyBalance;

			kkm.OpenSmena();
			Assert.Equal(SmenaState.Opened, kkm.Status.SmenaState);

			KkmTests.SellCoffeeAndMilk(kkm);
			Assert.Equal(kkm.Status.LastFiscalDocumentNumber, kkm.CntCheck.FiscalDocumentNumber);
			Assert.Contains("Кофе в зернах", kkm.Status.LastClosedCheckContent);
			Assert.Equal(cash + 300, kkm.Status.MoneyBalance);

			kkm.MakeReport(ReportType.ReportX);
			kkm.AddMoney(100);
			kkm.RemoveMoney(50);
			// The 300 from the sale plus 100 put in minus 50 taken out gives 350 over the starting
			// balance.
			Assert.Equal(cash + 350, kkm.Status.MoneyBalance);

			kkm.MakeReport(ReportType.ReportZ);
			Assert.Equal(SmenaState.Closed, kkm.Status.SmenaState);
		}

		[Fact]
		public void A_refused_step_surfaces_the_registers_error_text()
		{
			var kkm = ConnectAtol();
			// This relies on the shift being closed, as the day test leaves it after its Z report.
			var e = Assert.Throws<Exception>(() => kkm.CloseSmena());
			Assert.Contains("Ошибка закрытия смены", e.Message);
			Assert.Contains("Смена закрыта - операция невозможна", e.Message);
		}
	}
}
