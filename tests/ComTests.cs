/*
 * Drives the text emulator through the COM component and its manager, and each test starts by
 * deleting the emulator's saved state so the shift is closed. One test runs a full day and checks
 * the total, the change and the cash. The others call CloseSmena on a closed shift to see what
 * each error mode does. In Exception mode the call throws and disconnects, in Dialog mode it also
 * shows an error window naming the device, and in the remaining mode it returns normally and stays
 * connected. An emulator whose disconnect fails shows that the original error still reaches the
 * caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalviRa.Helpers;
using Open.Kkm.Base;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.TextKkm;
using Open.Kkm.Com;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;
using Xunit;

namespace KkmManager.Tests
{
    /// <summary>
    /// Tests in one collection run one after another, so they never delete or change the emulator's
    /// saved state at the same time.
    /// </summary>
    [Collection("TextKkm")]
    public class ComTests
    {
        // Эмулятор с чистым состоянием (смена закрыта) через COM-компоненту
        private static IOpenKkmComInterface ConnectEmulator(ComErrorHandleMode iMode)
        {
            File.Delete(Service.AppDir.AutoRemoveSlash() + @"\Json\textkkm.json");
            IOpenKkmComManagerInterface manager = new OpenComKkmManager();
            IOpenKkmComInterface kkm = new OpenComKkm { ErrorHandleMode = iMode, ForceShowTapeForm = ForceYesNo.No };
            kkm.Connect(manager.GetDefaultEmulatorKkmProfile());
            return kkm;
        }

        [Fact]
        public void CallerDay()
        {
            IOpenKkmComManagerInterface manager = new OpenComKkmManager();
            string profileName = manager.GetDefaultEmulatorKkmProfile();
            Assert.Contains(profileName, manager.GetAvalibleConnectionNames());
            Assert.Equal(KkmType.TextKkm, manager.GetKkmType(profileName));

            var kkm = ConnectEmulator(ComErrorHandleMode.Exception);
            kkm.OpenSmena();
            Assert.Equal(SmenaState.Opened, kkm.SmenaState);
            kkm.OpenCheck(CheckType.Sell);
            kkm.RegisterPosition("Хлеб", 2, 45.50, TaxTypeGroup.Nds10, PredmetRascheta.Tovar, SposobRascheta.RaschetFull);
            kkm.RegisterPosition("Кофе", 1, 310, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull);
            kkm.ApplyPayment(PaymentType.Nalichnimi, 500);
            // 2 × 45.50 = 91 plus 310 gives a total of 401, and 500 paid minus 401 leaves 99
            // change.
            Assert.Equal(401, kkm.CntCheckTotal, 2);
            Assert.Equal(99, kkm.CntCheckSdacha, 2);
            double balance = kkm.MoneyBalance;
            string lastDoc = kkm.LastFiscalDocumentNumber;
            kkm.CloseCheck();
            Assert.False(kkm.HasOpenedCheck);
            Assert.NotEqual(lastDoc, kkm.LastFiscalDocumentNumber);
            // The balance grows by the 401 total, not by the 500 paid, since the change goes back
            // to the buyer.
            Assert.Equal(balance + 401, kkm.MoneyBalance, 2);
            kkm.MakeReport(ReportType.ReportX);
            kkm.CloseSmena();
            Assert.Equal(SmenaState.Closed, kkm.SmenaState);
            kkm.Disconnect();
        }

        [Fact]
        public void ExceptionModeThrowsAndDisconnects()
        {
            var kkm = ConnectEmulator(ComErrorHandleMode.Exception);
            Assert.Throws<ClosedSmenaException>(() => kkm.CloseSmena());
            // After the error, Exception mode has also dropped the connection.
            Assert.False(kkm.IsConnected);
        }

        // Эмулятор, который не может отключиться и остается подключенным
        private class StuckEmulator : TextKkm
        {
            public StuckEmulator() : base(null) { }
            /// <summary>
            /// Makes the automatic disconnect after an error fail, so the test can see which of the
            /// two errors reaches the caller.
            /// </summary>
            protected override void DisconnectInternal() => throw new Exception("Нет связи");
        }

        private class ComKkmOn : OpenComKkm
        {
            /// <summary>
            /// Puts an already connected device under the COM wrapper without going through a
            /// profile.
            /// </summary>
            public ComKkmOn(BaseKkm iKkm) { Kkm = iKkm; }
        }

        [Fact]
        public void FailedAutoDisconnectKeepsTheOriginalError()
        {
            File.Delete(Service.AppDir.AutoRemoveSlash() + @"\Json\textkkm.json");
            var manager = Open.Kkm.Manager.KkmManager.Current;
            var profile = manager.GetConnectionProfile(manager.GetDefaultEmulatorKkmProfile());
            var device = new StuckEmulator();
            device.Connect(profile.Name, profile.ConnectionString, ForceYesNo.No);
            var kkm = new ComKkmOn(device);
            Assert.Throws<ClosedSmenaException>(() => kkm.CloseSmena());
            // The caller gets the ClosedSmenaException rather than the disconnect's error, and
            // since the disconnect failed the device stays connected.
            Assert.True(kkm.IsConnected);
        }

        [Fact]
        public void DialogModeShowsDeviceAndThrows()
        {
            var kkm = ConnectEmulator(ComErrorHandleMode.Dialog);
            string deviceName = kkm.DeviceName;
            frmException shown = null;
            // Окно ошибки модальное: таймер в его цикле сообщений закрывает его
            var timer = new Timer { Interval = 100 };
            // Windows Forms timer ticks come through the message loop of this thread, which the
            // modal window pumps while CloseSmena waits, so the window can be closed every 100 ms.
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<frmException>().FirstOrDefault();
                // Ticks before the window appears do nothing.
                if (form == null) return;
                shown = form;
                form.Close();
            };
            timer.Start();
            Assert.Throws<ClosedSmenaException>(() => kkm.CloseSmena());
            timer.Dispose();
            // If the window never appeared, shown is still null and this line fails the test.
            Assert.Contains(deviceName, shown.DeviceName);
            Assert.False(kkm.IsConnected);
        }

        [Fact]
        public void OtherModeOnlyLogs()
        {
            // With this mode the refused close returns without throwing, and the connection stays
            // open, as the next line checks.
            var kkm = ConnectEmulator((ComErrorHandleMode)2);
            kkm.CloseSmena();
            Assert.True(kkm.IsConnected);
            kkm.Disconnect();
        }
    }
}
