/*
 * A console example that drives the KKM emulator through the component's COM interfaces and prints
 * every result. It takes the default emulator profile and connects, closes a shift left open, and
 * opens a shift. It then sells a two-position check paid in cash, prints an X report and closes
 * the shift. It returns 0 when a second CloseSmena on the closed shift throws, and 1 when it
 * doesn't.
 */
using System;
using Open.Kkm.Com;
using Open.Kkm.Common.Enums;

namespace ComCaller
{
    /// <summary>
    /// Пример программы, вызывающей Open.Kkm.Com так, как это делает COM-клиент: через интерфейсы
    /// компоненты. Смена на эмуляторе ККМ: продажа двух позиций, X-отчет, закрытие смены и один
    /// отказ кассы, который приходит исключением (ErrorHandleMode = Exception).
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            IOpenKkmComManagerInterface manager = new OpenComKkmManager();
            // Available connection names are joined with " | " into one printed line.
            Print("GetAvalibleConnectionNames", string.Join(" | ", manager.GetAvalibleConnectionNames()));
            string profileName = manager.GetDefaultEmulatorKkmProfile();
            Print("GetDefaultEmulatorKkmProfile", profileName);
            Print("GetKkmType", manager.GetKkmType(profileName));

            // Only the last CloseSmena is inside try, so an exception from any earlier call ends
            // the program unhandled instead of returning 1.
            IOpenKkmComInterface kkm = new OpenComKkm
            {
                ErrorHandleMode = ComErrorHandleMode.Exception,
                ForceShowTapeForm = ForceYesNo.No,
            };
            kkm.Connect(profileName);
            Print("Connect", "IsConnected=" + kkm.IsConnected + ", касса " + kkm.DeviceName + ", в кассе " + kkm.MoneyBalance);

            // Смена, оставшаяся открытой с прошлого запуска, сначала закрывается
            if (kkm.SmenaState != SmenaState.Closed)
            {
                kkm.CloseSmena();
                Print("CloseSmena (прошлая смена)", kkm.SmenaState);
            }

            kkm.OpenSmena();
            Print("OpenSmena", "смена №" + kkm.SmenaShiftNumber + ", " + kkm.SmenaState + " до " + kkm.SmenaExpireDateTime);

            kkm.OpenCheck(CheckType.Sell);
            Print("OpenCheck", "HasOpenedCheck=" + kkm.HasOpenedCheck + ", " + kkm.OpenedCheckType);

            // Each position is followed by a print of CntCheckTotal, so the output shows the total
            // after each one.
            kkm.RegisterPosition("Хлеб", 2, 45.50, TaxTypeGroup.Nds10, PredmetRascheta.Tovar, SposobRascheta.RaschetFull);
            Print("RegisterPosition", "итог " + kkm.CntCheckTotal);
            kkm.RegisterPosition("Кофе", 1, 310, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull);
            Print("RegisterPosition", "итог " + kkm.CntCheckTotal);

            // The cash payment is 500. The paid sum and the change printed next are read back from
            // the device.
            kkm.ApplyPayment(PaymentType.Nalichnimi, 500);
            Print("ApplyPayment", "оплачено " + kkm.CntCheckPaymentSum + ", сдача " + kkm.CntCheckSdacha);

            kkm.CloseCheck();
            Print("CloseCheck", "ФД №" + kkm.LastFiscalDocumentNumber + ", ФП " + kkm.LastFiscalDocumentSign + ", в кассе " + kkm.MoneyBalance);

            kkm.MakeReport(ReportType.ReportX);
            Print("MakeReport(ReportX)", "смена " + kkm.SmenaState);

            kkm.CloseSmena();
            Print("CloseSmena", kkm.SmenaState);

            // Касса отказывает: смена уже закрыта
            try
            {
                // The shift was closed just above, so this call is expected to fail. Reaching the
                // next line means the device accepted it, and Main returns 1.
                kkm.CloseSmena();
                Print("CloseSmena (смена закрыта)", "касса не отказала");
                return 1;
            }
            catch (Exception ex)
            {
                Print("CloseSmena (смена закрыта)", "исключение " + ex.GetType().Name + ": " + ex.Message);
            }
            // Printed after the caught exception, to show whether the failure left the connection
            // open.
            Print("IsConnected", kkm.IsConnected);

            return 0;
        }

        /// <summary>
        /// The result is printed through its ToString, so enum values appear by name, as in
        /// "&gt;&gt;&gt; CloseSmena -&gt; Closed".
        /// </summary>
        private static void Print(string iCall, object iResult)
        {
            Console.WriteLine(">>> " + iCall + " -> " + iResult);
        }
    }
}
