// Stand-in for the Atol v10 driver (Atol.Drivers10.Fptr): the register itself, simulated in memory.
namespace Atol.Drivers10.Fptr
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// One register: shift, open receipt, counters, cash drawer, fiscal documents and settings.
    /// Each command checks the state as the device would and refuses with a RegisterException.
    /// </summary>
    internal class Register
    {
        internal const string NoErrorText = "Ошибок нет";

        // Коды ошибок
        internal const int ErrNoConnection = 2;
        internal const int ErrBadParam = 3;
        internal const int ErrUnsupported = 4;
        internal const int ErrShiftOpened = 5;
        internal const int ErrShiftClosed = 6;
        internal const int ErrShiftExpired = 7;
        internal const int ErrReceiptOpened = 8;
        internal const int ErrReceiptClosed = 9;
        internal const int ErrNotPaid = 10;
        internal const int ErrNoCash = 11;
        internal const int ErrNotFound = 12;

        // Параметры, которые обертка передает числом
        private const int ParamPaymentSum = 65565;
        private const int ParamReceiptElectronically = 65572;
        private const int ParamUnitVersion = 65604;
        private const int ParamUnitType = 65609;
        private const int ParamFnVersion = 65636;
        private const int ParamDocumentClosed = 65644;
        private const int ParamJsonData = 65645;
        private const int ParamSettingId = 65650;
        private const int ParamSettingValue = 65651;
        private const int ParamFnFiscal = 65662;
        private const int ParamRecordsType = 65668;
        private const int ParamInvalidFn = 65679;
        private const int ParamNomenclatureType = 65695;
        private const int ParamGtin = 65696;
        private const int ParamFnPresent = 65707;
        private const int ParamDocumentPrinted = 65709;
        private const int ParamTagName = 65739;
        private const int ParamTagType = 65740;
        private const int ParamReportElectronically = 65749;
        private const int ParamFieldType = 65759;
        private const int ParamMarkingCode = 65760;
        private const int ParamRecordsId = 65764;
        private const int ParamMarkingCodeType = 65826;

        // Запросы и отчеты, которые обертка передает числом
        private const int DataStatus = 0;
        private const int DataUnitVersion = 2;
        private const int DataShortStatus = 41;
        private const int ReportX = 1;
        private const int ReportLastDocument = 2;
        private const int ReportFnDocument = 7;

        private const string ModelName = "АТОЛ (эмулятор)";
        private const string SerialNumber = "00000000000001";
        private const string FirmwareVersion = "5.0.0";
        private const string ConfigurationVersion = "1";
        private const string FnSerialNumber = "9999000000000001";
        private const string FnDescription = "ФН (эмулятор)";
        private const string RegNumber = "0000000001000001";
        private const string OrgName = "ОРГАНИЗАЦИЯ";
        private const string OrgInn = "0000000000";
        private const string PlaceAddress = "МЕСТО РАСЧЕТОВ";
        private const int TaxSystemOsn = 1;
        private const int FfdVersion105 = 105;

        private static readonly Dictionary<int, string> ReceiptNames = new Dictionary<int, string>
        {
            { Constants.LIBFPTR_RT_SELL, "ПРИХОД" },
            { Constants.LIBFPTR_RT_SELL_RETURN, "ВОЗВРАТ ПРИХОДА" },
            { Constants.LIBFPTR_RT_BUY, "РАСХОД" },
            { Constants.LIBFPTR_RT_BUY_RETURN, "ВОЗВРАТ РАСХОДА" },
            { Constants.LIBFPTR_RT_SELL_CORRECTION, "КОРРЕКЦИЯ ПРИХОДА" },
            { Constants.LIBFPTR_RT_SELL_RETURN_CORRECTION, "КОРРЕКЦИЯ ВОЗВРАТА ПРИХОДА" },
            { Constants.LIBFPTR_RT_BUY_CORRECTION, "КОРРЕКЦИЯ РАСХОДА" },
            { Constants.LIBFPTR_RT_BUY_RETURN_CORRECTION, "КОРРЕКЦИЯ ВОЗВРАТА РАСХОДА" },
        };

        // Чеки, по которым наличные поступают в кассу; по остальным выдаются из кассы
        private static readonly int[] CashInReceipts =
        {
            Constants.LIBFPTR_RT_SELL, Constants.LIBFPTR_RT_BUY_RETURN,
            Constants.LIBFPTR_RT_SELL_CORRECTION, Constants.LIBFPTR_RT_BUY_RETURN_CORRECTION
        };

        private static readonly string[] PaymentNames =
        {
            "НАЛИЧНЫМИ", "БЕЗНАЛИЧНЫМИ", "ПРЕДВАРИТЕЛЬНАЯ ОПЛАТА (АВАНС)", "ПОСЛЕДУЮЩАЯ ОПЛАТА (КРЕДИТ)",
            "ИНАЯ ФОРМА ОПЛАТЫ", "ТИП ОПЛАТЫ 6", "ТИП ОПЛАТЫ 7", "ТИП ОПЛАТЫ 8", "ТИП ОПЛАТЫ 9", "ТИП ОПЛАТЫ 10"
        };

        private static readonly Dictionary<int, string> ReportNames = new Dictionary<int, string>
        {
            { ReportX, "ОТЧЕТ О СОСТОЯНИИ СЧЕТЧИКОВ" },
            { 4, "ДЕМО-ПЕЧАТЬ" },
            { 5, "ИНФОРМАЦИЯ О ККТ" },
            { 6, "ТЕСТ СВЯЗИ С ОФД" },
            { 9, "ОТЧЕТ ПО СЕКЦИЯМ" },
            { 10, "ОТЧЕТ ПО КАССИРАМ" },
            { 11, "ОТЧЕТ ПО ЧАСАМ" },
        };

        // Реквизиты, которые пишет в документы сам регистратор: название и тип (как Atol_TagType)
        private static readonly Dictionary<int, KeyValuePair<string, int>> Tags = new Dictionary<int, KeyValuePair<string, int>>
        {
            { 1012, new KeyValuePair<string, int>("Дата, время", 9) },
            { 1020, new KeyValuePair<string, int>("Сумма расчета, указанного в чеке", 6) },
            { 1021, new KeyValuePair<string, int>("Кассир", 1) },
            { 1031, new KeyValuePair<string, int>("Сумма по чеку наличными", 6) },
            { 1037, new KeyValuePair<string, int>("Регистрационный номер ККТ", 1) },
            { 1038, new KeyValuePair<string, int>("Номер смены", 8) },
            { 1040, new KeyValuePair<string, int>("Номер ФД", 8) },
            { 1041, new KeyValuePair<string, int>("Номер ФН", 1) },
            { 1042, new KeyValuePair<string, int>("Номер чека за смену", 8) },
            { 1054, new KeyValuePair<string, int>("Признак расчета", 5) },
            { 1077, new KeyValuePair<string, int>("ФПД", 2) },
            { 1081, new KeyValuePair<string, int>("Сумма по чеку безналичными", 6) },
        };

        private class Receipt
        {
            public int Type;
            public bool Electronic;
            public double Sum;
            public double? Total;
            public readonly Dictionary<int, double> Payments = new Dictionary<int, double>();
            public readonly Dictionary<int, object> Tags = new Dictionary<int, object>();
            public readonly List<string> Lines = new List<string>();
        }

        private class Document
        {
            public uint Number;
            public DateTime Date;
            public string FiscalSign;
            public JObject Content;
        }

        /// <summary>
        /// The simulated state lives only in memory and starts over with each process: shift
        /// closed, no receipt, no documents, cash 0. A real register keeps its shift, counters and
        /// fiscal documents across restarts.
        /// </summary>
        private int shiftState = Constants.LIBFPTR_SS_CLOSED;
        private DateTime shiftOpenedAt;
        private uint shiftNumber;
        private uint receiptNumber;
        private double cash;
        private string operatorName = "СИСАДМИН";
        private Receipt receipt;
        private readonly List<Document> documents = new List<Document>();
        private uint unsentDocuments;
        private List<string> lastLines;
        private bool lastPrinted;
        private RegisterException lastDocumentError;
        private string recordsId;
        private int recordsPosition;
        private int recordsCounter;
        private readonly Dictionary<string, object> tables = new Dictionary<string, object>();

        private int ShiftState
        {
            get
            {
                // Смена длится 24 часа с момента открытия
                if (shiftState == Constants.LIBFPTR_SS_OPENED && DateTime.Now > shiftOpenedAt.AddHours(24))
                    return Constants.LIBFPTR_SS_EXPIRED;
                return shiftState;
            }
        }

        private static RegisterException Refuse(int iCode, string iText, params object[] iArgs)
        {
            return new RegisterException(iCode, string.Format(iText, iArgs));
        }

        private static string Money(double iSum)
        {
            return iSum.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private void NeedOpenedShift()
        {
            if (ShiftState == Constants.LIBFPTR_SS_CLOSED)
                throw Refuse(ErrShiftClosed, "Смена закрыта - операция невозможна");
            if (ShiftState == Constants.LIBFPTR_SS_EXPIRED)
                throw Refuse(ErrShiftExpired, "Смена превысила 24 часа - операция невозможна");
        }

        private void NeedNoReceipt()
        {
            if (receipt != null)
                throw Refuse(ErrReceiptOpened, "Открыт чек - операция невозможна");
        }

        private void NeedReceipt()
        {
            if (receipt == null)
                throw Refuse(ErrReceiptClosed, "Чек не открыт - операция невозможна");
        }

        /// <summary>
        /// Runs a command that forms a document and remembers how it ended, for checkDocumentClosed.
        /// </summary>
        private void FormDocument(Action iCommand)
        {
            try
            {
                iCommand();
                lastDocumentError = null;
            }
            catch (RegisterException e)
            {
                lastDocumentError = e;
                throw;
            }
        }

        /// <summary> Registers a fiscal document in the FN: number, date, fiscal sign, content </summary>
        private Document AddDocument(string iTitle, double iSum, JObject iContent)
        {
            // Unlike a real fiscal drive, which computes the fiscal sign itself, the sign here
            // depends only on the number, date and sum. The date comes from the computer's clock,
            // not a register clock.
            var doc = new Document { Number = (uint)documents.Count + 1, Date = DateTime.Now, Content = iContent };
            // Фискальный признак: FNV-1a от номера, даты и суммы документа
            uint hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(doc.Number + "|" + doc.Date.ToString("s") + "|" + Money(iSum)))
                hash = unchecked((hash ^ b) * 16777619);
            doc.FiscalSign = hash.ToString(CultureInfo.InvariantCulture);

            iContent["documentType"] = iTitle;
            iContent["1040"] = doc.Number;
            iContent["1038"] = shiftNumber;
            iContent["1012"] = doc.Date.ToString("s");
            iContent["1021"] = operatorName;
            iContent["1041"] = FnSerialNumber;
            iContent["1037"] = RegNumber;
            iContent["1077"] = doc.FiscalSign;
            documents.Add(doc);
            // Nothing here sends documents to the OFD, so this count only grows. On a real
            // register it falls as documents are sent.
            unsentDocuments++;
            return doc;
        }

        internal void QueryData(Fptr f)
        {
            if (!f.Has(Constants.LIBFPTR_PARAM_DATA_TYPE))
                throw Refuse(ErrBadParam, "Не задан тип запроса");

            switch (f.In<uint>(Constants.LIBFPTR_PARAM_DATA_TYPE))
            {
                // Returns a fixed model name and serial number and always reports the FN as
                // present and fiscal, where a real register reports its own values.
                case DataStatus:
                    f.Out(Constants.LIBFPTR_PARAM_MODEL_NAME, ModelName);
                    f.Out(Constants.LIBFPTR_PARAM_SERIAL_NUMBER, SerialNumber);
                    f.Out(ParamFnFiscal, true);
                    f.Out(ParamFnPresent, true);
                    f.Out(Constants.LIBFPTR_PARAM_SHIFT_STATE, (uint)ShiftState);
                    f.Out(Constants.LIBFPTR_PARAM_DATE_TIME, DateTime.Now);
                    break;
                case DataShortStatus:
                    f.Out(Constants.LIBFPTR_PARAM_RECEIPT_TYPE, (uint)(receipt == null ? Constants.LIBFPTR_RT_CLOSED : receipt.Type));
                    break;
                case DataUnitVersion:
                    var unitType = f.In<uint>(ParamUnitType);
                    if (unitType > 1)
                        throw Refuse(ErrUnsupported, "Неизвестный тип модуля {0}", unitType);
                    f.Out(ParamUnitVersion, unitType == 0 ? FirmwareVersion : ConfigurationVersion);
                    break;
                case Constants.LIBFPTR_DT_CASH_SUM:
                    f.Out(Constants.LIBFPTR_PARAM_SUM, cash);
                    break;
                case Constants.LIBFPTR_DT_DATE_TIME:
                    f.Out(Constants.LIBFPTR_PARAM_DATE_TIME, DateTime.Now);
                    break;
                case Constants.LIBFPTR_DT_SHIFT_STATE:
                    f.Out(Constants.LIBFPTR_PARAM_SHIFT_STATE, (uint)ShiftState);
                    f.Out(Constants.LIBFPTR_PARAM_SHIFT_NUMBER, shiftNumber);
                    // Для открытой смены - время, до которого ее нужно закрыть
                    f.Out(Constants.LIBFPTR_PARAM_DATE_TIME, ShiftState == Constants.LIBFPTR_SS_CLOSED ? DateTime.Now : shiftOpenedAt.AddHours(24));
                    break;
                case Constants.LIBFPTR_DT_RECEIPT_STATE:
                    f.Out(Constants.LIBFPTR_PARAM_RECEIPT_TYPE, (uint)(receipt == null ? Constants.LIBFPTR_RT_CLOSED : receipt.Type));
                    f.Out(Constants.LIBFPTR_PARAM_RECEIPT_NUMBER, receiptNumber);
                    f.Out(Constants.LIBFPTR_PARAM_SUM, receipt == null ? 0d : receipt.Sum);
                    break;
                default:
                    // Only the query types above are answered; the real driver supports many more.
                    throw Refuse(ErrUnsupported, "Запрос {0} не поддерживается", f.In<uint>(Constants.LIBFPTR_PARAM_DATA_TYPE));
            }
        }

        internal void FnQueryData(Fptr f)
        {
            if (!f.Has(Constants.LIBFPTR_PARAM_FN_DATA_TYPE))
                throw Refuse(ErrBadParam, "Не задан тип запроса к ФН");

            switch (f.In<uint>(Constants.LIBFPTR_PARAM_FN_DATA_TYPE))
            {
                case Constants.LIBFPTR_FNDT_LAST_DOCUMENT:
                    var last = documents.LastOrDefault();
                    f.Out(Constants.LIBFPTR_PARAM_DOCUMENT_NUMBER, last == null ? 0u : last.Number);
                    f.Out(Constants.LIBFPTR_PARAM_DATE_TIME, last == null ? default(DateTime) : last.Date);
                    f.Out(Constants.LIBFPTR_PARAM_FISCAL_SIGN, last == null ? "" : last.FiscalSign);
                    break;
                case Constants.LIBFPTR_FNDT_OFD_EXCHANGE_STATUS:
                    f.Out(Constants.LIBFPTR_PARAM_DOCUMENTS_COUNT, unsentDocuments);
                    break;
                case Constants.LIBFPTR_FNDT_FN_INFO:
                    f.Out(Constants.LIBFPTR_PARAM_SERIAL_NUMBER, FnSerialNumber);
                    f.Out(ParamFnVersion, FnDescription);
                    f.Out(ParamInvalidFn, false);
                    break;
                // Fixed registration values, not read from any FN.
                case Constants.LIBFPTR_FNDT_REG_INFO:
                    f.Out(1062, (uint)TaxSystemOsn);
                    f.Out(1209, (uint)FfdVersion105);
                    foreach (var flag in new[] { 1108, 1109, 1126, 1193, 1207 })
                        f.Out(flag, false);
                    f.Out(1187, PlaceAddress);
                    f.Out(1060, "www.nalog.gov.ru");
                    f.Out(1009, PlaceAddress);
                    f.Out(1117, "");
                    f.Out(1037, RegNumber);
                    f.Out(1017, OrgInn);
                    f.Out(1018, OrgInn);
                    f.Out(1048, OrgName);
                    f.Out(1046, "ОФД");
                    break;
                default:
                    throw Refuse(ErrUnsupported, "Запрос к ФН {0} не поддерживается", f.In<uint>(Constants.LIBFPTR_PARAM_FN_DATA_TYPE));
            }
        }

        internal void OperatorLogin(Fptr f)
        {
            var name = f.In<string>(1021);
            if (string.IsNullOrEmpty(name))
                throw Refuse(ErrBadParam, "Не задано имя кассира");
            operatorName = name;
        }

        internal void OpenShift(Fptr f)
        {
            var printed = !f.In<bool>(ParamReportElectronically);
            FormDocument(() =>
            {
                NeedNoReceipt();
                if (ShiftState == Constants.LIBFPTR_SS_OPENED)
                    throw Refuse(ErrShiftOpened, "Смена открыта - операция невозможна");
                if (ShiftState == Constants.LIBFPTR_SS_EXPIRED)
                    throw Refuse(ErrShiftExpired, "Смена превысила 24 часа - операция невозможна");

                shiftState = Constants.LIBFPTR_SS_OPENED;
                shiftOpenedAt = DateTime.Now;
                shiftNumber++;
                receiptNumber = 0;
                var doc = AddDocument("openShift", 0, new JObject());
                Printed(printed, "ОТЧЕТ ОБ ОТКРЫТИИ СМЕНЫ", "СМЕНА: " + shiftNumber, "ФД: " + doc.Number + " ФП: " + doc.FiscalSign);
            });
        }

        internal void Report(Fptr f)
        {
            if (!f.Has(Constants.LIBFPTR_PARAM_REPORT_TYPE))
                throw Refuse(ErrBadParam, "Не задан тип отчета");
            var type = f.In<uint>(Constants.LIBFPTR_PARAM_REPORT_TYPE);
            var printed = !f.In<bool>(ParamReportElectronically);
            var docNumber = f.In<string>(Constants.LIBFPTR_PARAM_DOCUMENT_NUMBER);

            FormDocument(() =>
            {
                NeedNoReceipt();
                switch (type)
                {
                    case Constants.LIBFPTR_RT_CLOSE_SHIFT:
                        if (ShiftState == Constants.LIBFPTR_SS_CLOSED)
                            throw Refuse(ErrShiftClosed, "Смена закрыта - операция невозможна");
                        var doc = AddDocument("closeShift", 0, new JObject());
                        shiftState = Constants.LIBFPTR_SS_CLOSED;
                        Printed(printed, "ОТЧЕТ О ЗАКРЫТИИ СМЕНЫ", "СМЕНА: " + shiftNumber, "НАЛИЧНЫХ В КАССЕ: " + Money(cash),
                            "ФД: " + doc.Number + " ФП: " + doc.FiscalSign);
                        break;
                    case ReportLastDocument:
                        if (lastLines == null)
                            throw Refuse(ErrNotFound, "Нет документа для повтора");
                        Printed(printed, lastLines.ToArray());
                        break;
                    case ReportFnDocument:
                        var fnDoc = documents.FirstOrDefault(x => x.Number.ToString(CultureInfo.InvariantCulture) == docNumber);
                        if (fnDoc == null)
                            throw Refuse(ErrNotFound, "Документ {0} не найден в ФН", docNumber);
                        Printed(printed, fnDoc.Content.Properties().Select(x => x.Name + ": " + x.Value).ToArray());
                        break;
                    default:
                        string title;
                        // Report kinds missing from ReportNames are refused. For the listed ones,
                        // only a title, the shift number and the cash are kept, not the content a
                        // real register prints.
                        if (!ReportNames.TryGetValue((int)type, out title))
                            throw Refuse(ErrUnsupported, "Отчет {0} не поддерживается", type);
                        Printed(printed, title, "СМЕНА: " + shiftNumber, "НАЛИЧНЫХ В КАССЕ: " + Money(cash));
                        break;
                }
            });
        }

        /// <summary>
        /// Nothing is printed. The lines are only kept as the last document, for repeat printing
        /// and record reading, and iPrinted only feeds the printed flag reported by
        /// CheckDocumentClosed.
        /// </summary>
        private void Printed(bool iPrinted, params string[] iLines)
        {
            lastLines = iLines.ToList();
            lastPrinted = iPrinted;
        }

        internal void CheckDocumentClosed(Fptr f)
        {
            f.Out(ParamDocumentClosed, lastDocumentError == null);
            f.Out(ParamDocumentPrinted, lastDocumentError == null && lastPrinted);
            if (lastDocumentError != null)
                throw lastDocumentError;
        }

        internal void OpenReceipt(Fptr f)
        {
            NeedNoReceipt();
            NeedOpenedShift();
            var type = f.In<int>(Constants.LIBFPTR_PARAM_RECEIPT_TYPE);
            if (!ReceiptNames.ContainsKey(type))
                throw Refuse(ErrBadParam, "Неверный тип чека {0}", type);

            receiptNumber++;
            receipt = new Receipt { Type = type, Electronic = f.In<bool>(ParamReceiptElectronically) };
            // Реквизиты чека (номера тегов) уходят в документ
            foreach (var tag in f.Inputs.Where(x => x.Key < 65536))
                receipt.Tags[tag.Key] = tag.Value;
            receipt.Lines.Add("КАССОВЫЙ ЧЕК");
            receipt.Lines.Add(ReceiptNames[type]);
        }

        internal void Registration(Fptr f)
        {
            NeedReceipt();
            var name = f.In<string>(Constants.LIBFPTR_PARAM_COMMODITY_NAME);
            var price = f.In<double>(Constants.LIBFPTR_PARAM_PRICE);
            var quantity = f.In<double>(Constants.LIBFPTR_PARAM_QUANTITY);
            var tax = f.In<int>(Constants.LIBFPTR_PARAM_TAX_TYPE);
            if (string.IsNullOrEmpty(name))
                throw Refuse(ErrBadParam, "Не задано наименование предмета расчета");
            if (price < 0 || quantity <= 0)
                throw Refuse(ErrBadParam, "Неверная цена или количество");
            // The tax type is only range-checked and no tax amount is calculated for the position,
            // while a real register computes VAT itself.
            if (tax < 1 || tax > 8)
                throw Refuse(ErrBadParam, "Неверная ставка НДС {0}", tax);

            var sum = Math.Round(price * quantity, 2);
            receipt.Sum += sum;
            receipt.Lines.Add(name);
            receipt.Lines.Add(string.Format(CultureInfo.InvariantCulture, "  {0} x {1} = {2}", quantity, Money(price), Money(sum)));
        }

        internal void ReceiptTotal(Fptr f)
        {
            NeedReceipt();
            var total = f.In<double>(Constants.LIBFPTR_PARAM_SUM);
            if (total < 0)
                throw Refuse(ErrBadParam, "Неверный итог чека");
            receipt.Total = total;
        }

        internal void ReceiptTax(Fptr f)
        {
            NeedReceipt();
            var tax = f.In<int>(Constants.LIBFPTR_PARAM_TAX_TYPE);
            if (tax < 1 || tax > 8 || f.In<double>(Constants.LIBFPTR_PARAM_TAX_SUM) < 0)
                throw Refuse(ErrBadParam, "Неверная ставка или сумма налога");
            receipt.Lines.Add(string.Format("НАЛОГ {0} = {1}", tax, Money(f.In<double>(Constants.LIBFPTR_PARAM_TAX_SUM))));
        }

        internal void Payment(Fptr f)
        {
            NeedReceipt();
            var type = f.In<int>(Constants.LIBFPTR_PARAM_PAYMENT_TYPE);
            var sum = f.In<double>(ParamPaymentSum);
            if (type < 0 || type >= PaymentNames.Length)
                throw Refuse(ErrBadParam, "Неверный способ расчета {0}", type);
            if (sum <= 0)
                throw Refuse(ErrBadParam, "Неверная сумма оплаты");

            double paid;
            receipt.Payments.TryGetValue(type, out paid);
            receipt.Payments[type] = paid + sum;
            receipt.Lines.Add(PaymentNames[type] + " = " + Money(sum));
        }

        internal void CloseReceipt(Fptr f)
        {
            FormDocument(() =>
            {
                NeedReceipt();
                var total = receipt.Total ?? receipt.Sum;
                var paid = receipt.Payments.Values.Sum();
                if (Math.Round(paid - total, 2) < 0)
                    throw Refuse(ErrNotPaid, "Сумма оплаты {0} меньше итога чека {1}", Money(paid), Money(total));

                // Сдача выдается только из наличных
                double cashPaid;
                receipt.Payments.TryGetValue(Constants.LIBFPTR_PT_CASH, out cashPaid);
                var change = Math.Min(cashPaid, Math.Round(paid - total, 2));
                var cashMove = cashPaid - change;
                var cashIn = CashInReceipts.Contains(receipt.Type);
                if (!cashIn && cashMove > cash)
                    throw Refuse(ErrNoCash, "Недостаточно наличности в денежном ящике: {0}", Money(cash));
                cash += cashIn ? cashMove : -cashMove;

                // Признак расчета 1..4: приход, возврат прихода, расход, возврат расхода (и их коррекции)
                var content = new JObject
                {
                    { "1042", receiptNumber },
                    { "1054", ReceiptNames.Keys.ToList().IndexOf(receipt.Type) % 4 + 1 },
                    { "1020", total },
                    { "1031", cashMove },
                    { "1081", paid - cashPaid },
                };
                foreach (var tag in receipt.Tags.Where(x => x.Value != null && !(x.Value is byte[])))
                    content[tag.Key.ToString(CultureInfo.InvariantCulture)] = JToken.FromObject(tag.Value);
                var doc = AddDocument("receipt", total, content);

                receipt.Lines.Add("ИТОГ = " + Money(total));
                if (change > 0)
                    receipt.Lines.Add("СДАЧА = " + Money(change));
                receipt.Lines.Add("ФД: " + doc.Number + " ФП: " + doc.FiscalSign);
                Printed(!receipt.Electronic, receipt.Lines.ToArray());
                receipt = null;
            });
        }

        internal void CancelReceipt(Fptr f)
        {
            NeedReceipt();
            receipt = null;
        }

        internal void CashIncome(Fptr f)
        {
            NeedNoReceipt();
            var sum = f.In<double>(Constants.LIBFPTR_PARAM_SUM);
            if (sum <= 0)
                throw Refuse(ErrBadParam, "Неверная сумма внесения");
            cash += sum;
            Printed(true, "ВНЕСЕНИЕ", Money(sum));
        }

        internal void CashOutcome(Fptr f)
        {
            NeedNoReceipt();
            var sum = f.In<double>(Constants.LIBFPTR_PARAM_SUM);
            if (sum <= 0)
                throw Refuse(ErrBadParam, "Неверная сумма выплаты");
            if (sum > cash)
                throw Refuse(ErrNoCash, "Недостаточно наличности в денежном ящике: {0}", Money(cash));
            cash -= sum;
            Printed(true, "ВЫПЛАТА", Money(sum));
        }

        /// <summary> Prints a line: inside the open receipt it becomes part of it </summary>
        internal void Print(string iText)
        {
            // Text sent outside an open receipt is dropped, whereas a real register prints it as
            // non-fiscal text. For the same reason, lineFeed only adds an empty line inside a
            // receipt.
            if (receipt != null)
                receipt.Lines.Add(iText ?? "");
        }

        internal void PrintBarcode(Fptr f)
        {
            // Only QR codes are accepted; the real driver prints other barcode types too.
            if (f.In<int>(Constants.LIBFPTR_PARAM_BARCODE_TYPE) != Constants.LIBFPTR_BT_QR)
                throw Refuse(ErrUnsupported, "Тип штрихкода не поддерживается");
            var content = f.In<string>(Constants.LIBFPTR_PARAM_BARCODE);
            if (string.IsNullOrEmpty(content))
                throw Refuse(ErrBadParam, "Пустой штрихкод");
            Print("[QR] " + content);
        }

        internal void PrintCliche()
        {
            Print(OrgName);
            Print(PlaceAddress);
        }

        internal void ProcessJson(Fptr f)
        {
            JObject request;
            try
            {
                request = JObject.Parse(f.In<string>(ParamJsonData) ?? "");
            }
            catch (JsonReaderException e)
            {
                throw Refuse(ErrBadParam, "Неверное JSON-задание: {0}", e.Message);
            }

            // Only the getFnDocument task is handled, while the real driver's JSON tasks also
            // cover receipts, reports and more.
            if ((string)request["type"] != "getFnDocument")
                throw Refuse(ErrUnsupported, "JSON-задание '{0}' не поддерживается", request["type"]);

            var number = request["fiscalDocumentNumber"];
            var doc = documents.FirstOrDefault(x => number != null && x.Number.ToString(CultureInfo.InvariantCulture) == number.ToString());
            if (doc == null)
                throw Refuse(ErrNotFound, "Документ {0} не найден в ФН", number);
            f.Out(ParamJsonData, doc.Content.ToString(Formatting.None));
        }

        internal static void TagInfo(Fptr f)
        {
            KeyValuePair<string, int> tag;
            var found = Tags.TryGetValue(f.In<int>(Constants.LIBFPTR_PARAM_TAG_NUMBER), out tag);
            f.Out(ParamTagName, found ? tag.Key : "");
            f.Out(ParamTagType, found ? (uint)tag.Value : 0u);
            if (!found)
                throw Refuse(ErrNotFound, "Неизвестный реквизит {0}", f.In<int>(Constants.LIBFPTR_PARAM_TAG_NUMBER));
        }

        /// <summary>
        /// Packs the tags set before the call into TLV: 2 bytes tag, 2 bytes length (little endian),
        /// then the value.
        /// </summary>
        internal static void FormTlv(Fptr f)
        {
            var tlv = new List<byte>();
            foreach (var tag in f.Inputs.Where(x => x.Key < 65536))
            {
                byte[] value;
                if (tag.Value is byte[])
                    value = (byte[])tag.Value;
                else if (tag.Value is DateTime)
                    value = BitConverter.GetBytes((uint)(((DateTime)tag.Value) - new DateTime(1970, 1, 1)).TotalSeconds);
                else if (tag.Value is bool)
                    value = new[] { (bool)tag.Value ? (byte)1 : (byte)0 };
                else if (tag.Value is double)
                    value = BitConverter.GetBytes((long)Math.Round((double)tag.Value * 100));
                else if (tag.Value is int || tag.Value is uint)
                    value = BitConverter.GetBytes(Convert.ToUInt32(tag.Value));
                else
                    value = Encoding.UTF8.GetBytes(Convert.ToString(tag.Value) ?? "");

                tlv.AddRange(BitConverter.GetBytes((ushort)tag.Key));
                tlv.AddRange(BitConverter.GetBytes((ushort)value.Length));
                tlv.AddRange(value);
            }
            if (tlv.Count == 0)
                throw Refuse(ErrBadParam, "Нет реквизитов для составного реквизита");
            f.Out(Constants.LIBFPTR_PARAM_TAG_VALUE, tlv.ToArray());
        }

        /// <summary> Code of goods (1162) from its parts: kind (2 bytes), GTIN (6 bytes), serial </summary>
        internal static void FormNomenclature(Fptr f)
        {
            var kind = f.In<int>(ParamNomenclatureType);
            var gtin = f.In<string>(ParamGtin);
            var serial = f.In<string>(Constants.LIBFPTR_PARAM_SERIAL_NUMBER);
            ulong gtinNumber = 0;
            if (kind < 0 || kind > 3 || string.IsNullOrEmpty(serial) || (kind > 0 && !ulong.TryParse(gtin, out gtinNumber)))
                throw Refuse(ErrBadParam, "Неверные данные кода товара");

            var code = new List<byte> { (byte)(kind >> 8), (byte)kind };
            code.AddRange(BitConverter.GetBytes(gtinNumber).Take(6).Reverse());
            code.AddRange(Encoding.ASCII.GetBytes(serial));
            f.Out(Constants.LIBFPTR_PARAM_TAG_VALUE, code.ToArray());
        }

        /// <summary> Code of goods (1162) from a raw marking code given as hex bytes "30 31 …" </summary>
        internal static void ParseMarkingCode(Fptr f)
        {
            var kind = f.In<uint>(ParamMarkingCodeType);
            var hex = (f.In<string>(ParamMarkingCode) ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte b;
            if (kind > 2 || hex.Length == 0 || hex.Any(x => !byte.TryParse(x, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b)))
                throw Refuse(ErrBadParam, "Неверный код маркировки");

            var code = new List<byte> { 0, (byte)kind };
            code.AddRange(hex.Select(x => byte.Parse(x, NumberStyles.HexNumber, CultureInfo.InvariantCulture)));
            f.Out(1162, code.ToArray());
        }

        /// <summary>
        /// Only record type 0 can be read here; a real register offers other kinds of records as
        /// well.
        /// </summary>
        internal void BeginReadRecords(Fptr f)
        {
            // 0 - строки последнего документа
            if (f.In<uint>(ParamRecordsType) != 0)
                throw Refuse(ErrUnsupported, "Тип записей не поддерживается");
            if (lastLines == null)
                throw Refuse(ErrNotFound, "Нет последнего документа");
            recordsId = (++recordsCounter).ToString(CultureInfo.InvariantCulture);
            recordsPosition = 0;
            f.Out(ParamRecordsId, recordsId);
        }

        internal void ReadNextRecord(Fptr f)
        {
            if (recordsId == null || f.In<string>(ParamRecordsId) != recordsId)
                throw Refuse(ErrBadParam, "Неверный идентификатор выборки");
            if (recordsPosition >= lastLines.Count)
                throw Refuse(ErrNotFound, "Записи закончились");
            f.Out(Constants.LIBFPTR_PARAM_TEXT, lastLines[recordsPosition++]);
        }

        internal void EndReadRecords(Fptr f)
        {
            if (recordsId == null || f.In<string>(ParamRecordsId) != recordsId)
                throw Refuse(ErrBadParam, "Неверный идентификатор выборки");
            recordsId = null;
        }

        internal void ReadSetting(Fptr f)
        {
            // 240..248 - названия способов расчета 1..9
            var id = f.In<int>(ParamSettingId);
            // Any other setting number is refused, where a real register has many more settings.
            if (id < 240 || id > 248)
                throw Refuse(ErrBadParam, "Настройка {0} не поддерживается", id);
            f.Out(ParamSettingValue, PaymentNames[id - 239]);
        }

        private static string Cell(Fptr f)
        {
            return string.Format("{0}.{1}.{2}", f.In<int>(Constants.LIBFPTR_PARAM_TABLE), f.In<int>(Constants.LIBFPTR_PARAM_ROW), f.In<int>(Constants.LIBFPTR_PARAM_FIELD));
        }

        internal void ReadTable(Fptr f)
        {
            object value;
            // Only cells written earlier by WriteTable can be read, matched on table, row, field
            // and field type. A real register's tables come already filled.
            if (!tables.TryGetValue(Cell(f) + ":" + f.In<int>(ParamFieldType), out value))
                throw Refuse(ErrBadParam, "Неверный номер таблицы, ряда или поля {0}", Cell(f));
            f.Out(Constants.LIBFPTR_PARAM_FIELD_VALUE, value);
        }

        internal void WriteTable(Fptr f)
        {
            if (!f.Has(Constants.LIBFPTR_PARAM_FIELD_VALUE))
                throw Refuse(ErrBadParam, "Не задано значение поля");
            tables[Cell(f) + ":" + f.In<int>(ParamFieldType)] = f.In<object>(Constants.LIBFPTR_PARAM_FIELD_VALUE);
        }
    }
}
