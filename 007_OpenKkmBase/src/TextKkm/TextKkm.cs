/*
 * Emulates a fiscal cash register with no hardware. It keeps the shift, check counters, cash
 * balance and last fiscal document in a TextKkmState object persisted as JSON in the application's
 * Json folder. The constructor loads that state, or builds a default with a closed shift and a
 * balance of 10000. Almost every operation then goes through UpdateState, which refreshes derived
 * fields, applies the change and rewrites the file. Shift and check methods reject wrong states
 * with the library's shift and check exceptions, and many of them first take the cashier name and
 * INN from the passed parameters via LoginViaKassir. Settings arrive as JSON in the connection
 * string and feed the registration and device info getters, while check text is produced by
 * KkmTextPrintHelper.
 */
namespace Open.Kkm.Base.TextKkm {
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Garvanix.Extensions;
    using Newtonsoft.Json;
    using Open.Kkm.Base.Exceptions;
    using Open.Kkm.Base.Helpers;
    using Open.Kkm.Base.Params;
    using Open.Kkm.Common.Enums;
    using Open.Kkm.Common.Helpers;
    using JalviRa.Helpers;

    public class TextKkm : BaseKkm {
        /// <summary>
        /// Single in-memory copy of the emulator state, read directly by the getters and changed
        /// mostly through UpdateState so each change reaches disk; IsConnected is set directly
        /// because it is JsonIgnore and never saved anyway.
        /// </summary>
        private TextKkmState State { get; set; }


        /// <summary>
        /// State is loaded immediately, so shift data and balance exist before Connect; IsConnected
        /// starts false because it is not read from the file.
        /// </summary>
        public TextKkm(string iCustomDriverDir) : base(iCustomDriverDir) {
            LoadState();
        }

        public override bool IsConnected() {
            return State.IsConnected;
        }

        protected override void ConnectInternal(string iConnectionString) {
            // The connection string is expected to be JSON for TextKkmSettings and replaces
            // Options with a new object built from it.
            Options = JsonConvert.DeserializeObject<TextKkmSettings>(iConnectionString);
            State.IsConnected = true;
        }

        protected override void DisconnectInternal() {
            State.IsConnected = false;
        }

        private void LoadState() {
            // SaveState builds the same path, so the two must stay in step.
            var mask = $@"{Service.AppDir.AutoRemoveSlash()}\Json\textkkm.json";
            mask.ForceCreateDir();
            if(File.Exists(mask)){
                // JsonIgnore properties (IsConnected, cashier name and INN, LastError) are not in
                // the file and come back as false or null here.
                State = JsonConvert.DeserializeObject<TextKkmState>(File.ReadAllText(mask));
            } else {
                // First run without a file: closed shift, zero counters, starting cash balance of
                // 10000.
                State = new TextKkmState {
                    MoneyBalance = 10000,
                    SmenaState = SmenaState.Closed,
                    OpenedCheckType = null,
                    KassirName = "СИСАДМИН",
                    LastError = null,
                    CheckShiftNumber = 0,
                    SmenaShiftNumber = 0
                };
            }
            // Applies the same normalisation as every update: a cashier is filled in after load,
            // and a shift that expired while the program was off becomes Expired.
            RefreshState();
        }

        private void RefreshState() {
            // Falls back to the default cashier only when both name and INN are missing; an INN
            // alone leaves the name null, which OpenCheck, CloseSmena and MakeReport then reject.
            if(State.KassirName == null && State.InnKassir == null)
                State.KassirName = "СИСАДМИН";
            // Example: a shift opened at 10:00 gets expiry 10:00 the next day; the first refresh
            // at or after that moment turns Opened into Expired, after which OpenCheck and
            // CloseCheck refuse until the shift is closed.
            if(State.SmenaState == SmenaState.Opened && State.SmenaExpireDateTime <= DateTime.Now)
                State.SmenaState = SmenaState.Expired;
        }

        private void SaveState() {
            var mask = $@"{Service.AppDir.AutoRemoveSlash()}\Json\textkkm.json";
            mask.ForceCreateDir();
            // File.CreateText creates or truncates the file, so every save rewrites the complete
            // state.
            using(var writer = File.CreateText(mask)) {
                var json = new JsonSerializer();
                json.Serialize(writer, State);
            }
        }

        /// <summary>
        /// Order matters: refresh first so the change sees the current shift status, then apply,
        /// then save. A null iUpdate just refreshes and saves. If iUpdate throws, SaveState is
        /// skipped and the file keeps its previous content.
        /// </summary>
        private void UpdateState(Action<TextKkmState> iUpdate = null) {
            RefreshState();
            iUpdate?.Invoke(State);
            SaveState();
        }

        protected override void OpenSmena(KkmParamsList iKkmParams) {
            // Only a Closed shift can be opened; an Expired one has to be closed first.
            if(State.SmenaState != SmenaState.Closed)
                    throw new OpenedSmenaException("Смена уже открыта");
            if(State.OpenedCheckType != null)
                throw new HasOpenedCheckException("Имеется открытый чек");

            // The cashier from the parameters is recorded before the shift opens.
            LoginViaKassir(iKkmParams);
            UpdateState(s => {
                s.SmenaState = SmenaState.Opened;
                // Example: shift 3 with 12 checks becomes shift 4 with 0 checks.
                s.SmenaShiftNumber++;
                s.CheckShiftNumber=0;
                s.SmenaExpireDateTime = DateTime.Now.AddDays(1);
            });
        }

        protected override void CloseSmena(KkmParamsList iKkmParams) {
            // This cashier check runs before LoginViaKassir, so it tests the name already in
            // State.
            if(State.KassirName == null)
                throw new IncorrectStateException("Не указан почему-то кассир");
            // Both Opened and Expired shifts can be closed; only an already closed one is
            // rejected.
            if(State.SmenaState == SmenaState.Closed)
                throw new ClosedSmenaException();
            if(State.OpenedCheckType != null)
                throw new HasOpenedCheckException();

            LoginViaKassir(iKkmParams);

            UpdateState(s => {
            	s.SmenaState = SmenaState.Closed;
                // No expiry while closed; OpenSmena sets a new one.
                s.SmenaExpireDateTime = null;
            });
        }

        protected override void MakeReport(KkmReport iReport) {
            // Login comes first here, so a cashier name passed with the report can satisfy the
            // check below.
            LoginViaKassir(iReport.DopParamsList);
            if(State.KassirName == null)
                throw new IncorrectStateException("Не указан почему-то кассир");

            // A Z report also closes the shift through the parameterless CloseSmena; other report
            // types only refresh and save the state.
            if(iReport.ReportType == ReportType.ReportZ)
                CloseSmena();

            UpdateState();
        }

        protected override KkmDialogResult ShowDriverPropertiesDialog() {
            // Shows a blank non-modal form and reports Ok whatever the user does.
            Form frm = new Form();
            frm.Show();
            return KkmDialogResult.Ok;
        }

        public override void CheckError(string iTitle = null) {
            // Example: with no title and LastError "X", the text is "\r\n" + "X", and TrimStart
            // drops the leading line break, leaving "X".
            if(State.LastError.IsNotNullOrEmpty())
                throw new Exception((iTitle + "\r\n" + State.LastError).TrimStart());
        }


        protected override void WriteAttributeInternal<T>(KkmParamType iParamType, T iValue) {
            // Only cashier name and INN are kept; any other parameter type just refreshes and
            // saves unchanged state.
            UpdateState(s => {
                if(iParamType == KkmParamType.KassirName)
                    s.KassirName = iValue.To<string>();
                if(iParamType == KkmParamType.InnKassir)
                    s.InnKassir = iValue.To<string>();
            });
        }

        protected override void OpenCheck(KkmCheck iKkmCheck) {
            // A null check or a check without a type is refused before any state is read.
            if(iKkmCheck?.CheckType == null)
                throw new ArgumentException("Неопределенный тип чека");

            // Login runs before the cashier check, so a name supplied with the check fills an
            // empty one.
            LoginViaKassir(iKkmCheck.DopOpenParamsList);
            if(State.KassirName == null)
                throw new IncorrectStateException("Не указан почему-то кассир");
            // Checks run in this order, so on an expired shift with a check already open the
            // caller gets HasOpenedCheckException, not ExpiredSmenaException.
            if( State.SmenaState == SmenaState.Closed )
                throw new ClosedSmenaException();
            if( State.OpenedCheckType != null)
                throw new HasOpenedCheckException();
            if( State.SmenaState == SmenaState.Expired )
                throw new ExpiredSmenaException();

            UpdateState(s => {
                // Counts every check opened in the shift, including cancelled ones, since
                // CancelCheckInternal does not roll it back.
                s.CheckShiftNumber++;
                s.OpenedCheckType = iKkmCheck.CheckType;
            });
        }

        #region Запись специфических данных в чек

        /// <summary>
        /// Totals and taxes are not tracked here; CloseCheck reads Total from the check object
        /// itself.
        /// </summary>
        protected override void SetCheckItogInternal(double iSum) { }

        protected override void SetCheckNalogInternal(TaxTypeGroup iTaxTypeGroup, double iSum) { }

        #endregion

        protected override void CloseCheck(KkmCheck iKkmCheck) {
            if(iKkmCheck?.CheckType == null)
                throw new ArgumentException("Неопределенный тип чека");

            LoginViaKassir(iKkmCheck.DopOpenParamsList);
            // OpenedCheckType is not consulted; only shift state, positions and payment decide
            // whether closing proceeds.
            if( State.SmenaState == SmenaState.Closed )
                throw new ClosedSmenaException();
            if( State.SmenaState == SmenaState.Expired )
                throw new ExpiredSmenaException();
            // An empty check passes only when IsCorrectionCheckType says it is a correction.
            if( iKkmCheck.Positions.Count == 0 && !iKkmCheck.IsCorrectionCheckType())
                throw new Exception("Отсутствуют позиции в чеке. Такое допустимо только в чеках коррекции");
            // Any unpaid remainder blocks closing, and the message shows it with two decimals,
            // e.g. 25.5 as 25.50.
            if( iKkmCheck.RemainingSum > 0)
                throw new Exception($"Чек оплачен не полностью: необходимо внести еще не менее {iKkmCheck.RemainingSum:N2}");

            UpdateState(s => {
                // Sell and BuyReturn add Total to the drawer: a balance of 10000 with Total 150
                // becomes 10150. Types in neither list, such as corrections, leave the balance
                // unchanged.
                if ( iKkmCheck.CheckType.IsIn(CheckType.Sell, CheckType.BuyReturn) ) {
                    if( s.MoneyBalance + iKkmCheck.Total < 0)
                        throw new Exception($@"В кассе не хватает денег для оплаты по чеку: сумма по чеку={
                            iKkmCheck.Total:N2}, а на кассе = {s.MoneyBalance:N2}");
                    s.MoneyBalance += iKkmCheck.Total;
                }
                // Buy and Return take Total out and refuse when the drawer would go negative:
                // Total 10001 against 10000 throws, and nothing is saved.
                if ( iKkmCheck.CheckType.IsIn(CheckType.Buy, CheckType.Return) ) {
                    if( s.MoneyBalance - iKkmCheck.Total < 0)
                        throw new Exception($@"В кассе не хватает денег для оплаты по чеку: сумма по чеку={
                            iKkmCheck.Total:N2}, а на кассе = {s.MoneyBalance:N2}");
                    s.MoneyBalance -= iKkmCheck.Total;
                }

                // Each closed check becomes the next fiscal document: number 4 becomes 5, with
                // sign ФП5 and the current time, and the open check is cleared.
                s.LastFiscalDocumentNumber++;
                s.LastFiscalDocumentDate = DateTime.Now;
                s.LastFiscalDocumentSign = $"ФП{s.LastFiscalDocumentNumber}";
                s.OpenedCheckType = null;
            });
        }

        protected override string GetLastCheckTextContentInternal() {
            // Default, Print and TLV all return the same text of CntCheck at a fixed width of 50;
            // unknown modes throw ArgumentOutOfRangeException.
            switch(Options.LastCheckContentPrintMode) {
                case LastCheckPrintMode.Default:

                    //Формирование текста чека
                    return KkmTextPrintHelper.PrintCheck(this, CntCheck, 50);

                case LastCheckPrintMode.Print: //Печать на бумаге выполняется ККТ
                    return KkmTextPrintHelper.PrintCheck(this, CntCheck, 50);
                case LastCheckPrintMode.Image: //Драйвер формирует абстрактный объект для вывода (например, BMP)
                    throw new NotImplementedException();
                case LastCheckPrintMode.TLV: //Драйвер формирует XML
                    //Формирование текста чека
                    return KkmTextPrintHelper.PrintCheck(this, CntCheck, 50);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override void CancelCheckInternal() {
            // Needs a non-closed shift and an open check; unlike CloseCheck it allows an Expired
            // shift, so a check left open past expiry can still be dropped.
            if( State.SmenaState == SmenaState.Closed )
                throw new ClosedSmenaException();
            else if( State.OpenedCheckType == null )
                throw new NoOpenedCheckException();

            UpdateState(s => {
                // Only the open-check marker is cleared; counters and balance stay as they were.
                s.OpenedCheckType = null;
            });
        }

        protected override void PrintFnDocumentInternal(string iFnDocNumber) {
            if (iFnDocNumber.IsNullOrEmpty())
                throw new ArgumentNullException();
            // CheckSession is searched from the end, so when several checks share the number the
            // most recent one is printed.
            KkmCheck checkAttr = CheckSession.LastOrDefault( x => x.FiscalDocumentNumber==iFnDocNumber);
            if (checkAttr == null)
                throw new Exception($"Документ №{iFnDocNumber} не найден в ФН");

            // This print uses the configured TapeWidth.
            var lint = KkmTextPrintHelper.PrintCheck(this, checkAttr, Options.TapeWidth);

            UpdateState();

            // A null print result is sent to the tape as an empty string.
            AddTextToTape(lint??"", true);
        }

        protected override string GetFnDocumentContentInternal(string iFnDocNumber) {
            if (iFnDocNumber.IsNullOrEmpty())
                throw new ArgumentNullException();

            KkmCheck checkAttr = CheckSession.LastOrDefault( x => x.FiscalDocumentNumber==iFnDocNumber);
            if (checkAttr == null)
                throw new Exception($"Документ №{iFnDocNumber} не найден в ФН");

            UpdateState();

            // Returns only a fixed text naming the number; the lookup above serves to reject
            // unknown numbers.
            return $"СОДЕРЖИМОЕ ДОКУМЕНТА {iFnDocNumber} из ФН";
        }

        protected override void RegisterPositionInternal(KkmCheckPosition iPosition) {
            // Positions are only validated: zero count, zero calculated price or a null name are
            // refused, and the position itself is not stored in State.
            if (iPosition == null)
                throw new ArgumentNullException();
            if(iPosition.Count == 0)
                throw new Exception("В позиции не указано количество");
            if(iPosition.CalculatedPrice == 0)
                throw new Exception("В позиции не указана цена");
            if (iPosition.Name == null)
                throw new Exception("В позиции не указано наименование");

            UpdateState();
        }

        protected override void ApplyPayment(KkmPayment iPayment) {
            // Zero sums and payments without a type are refused; any other payment only refreshes
            // and saves the state.
            if (iPayment.Sum == 0)
                throw new Exception("Нулевая оплата недопустима");
            if (!iPayment.PaymentType.HasValue)
                throw new ArgumentException("Не указан тип оплаты");
            UpdateState();
        }

        protected override void PrintText(KkmNonFiscalText iNonFiscalText) {
            // Non-fiscal text leaves no trace in State; the call only refreshes and saves it.
            UpdateState();
        }

        protected override void PrintBarCode(KkmBarCode iBarCode) {
            // Barcodes likewise only refresh and save the state.
            UpdateState();
        }

        /// <summary>
        /// Cliche and line feed do nothing in the emulator.
        /// </summary>
        protected override void PrintClicheInternal() { }

        protected override void PrintLineFeedInternal() { }

        public override object GetDriverObject() {
            // The emulator object itself serves as the driver object.
            return this;
        }

        protected override DateTime GetDateTimeInternal() {
            // Device time is the local machine clock.
            return DateTime.Now;
        }

        protected override KkmSmenaInfo GetSmenaInfo() {
            // Read straight from State without a refresh, so this method itself does not turn an
            // overdue shift into Expired; that happens on the next UpdateState or load.
            var retval = new KkmSmenaInfo {
                SmenaState = State.SmenaState,
                ExpireDateTime = State.SmenaExpireDateTime,
                SmenaShiftNumber = State.SmenaShiftNumber
            };
            return retval;
        }

        protected override KkmCurrentCheckInfo GetCurrentCheckInfo() {
            // HasOpenedCorrection is true only for the four correction check types.
            var retval = new KkmCurrentCheckInfo {
                OpenedCheckType = State.OpenedCheckType,
                HasOpenedCorrection = State.OpenedCheckType.IsIn(
                    CheckType.SellCorrection, CheckType.ReturnCorrection,
                    CheckType.BuyCorrection, CheckType.BuyReturnCorrection),
                CheckShiftNumber = State.CheckShiftNumber
            };
            return retval;
        }
        
        protected override KkmFnDocInfo GetLastFnDocInfo() {
            // From a fresh state this gives Id "0" with no date and no sign until the first check
            // closes.
            return new KkmFnDocInfo {
                Id = State.LastFiscalDocumentNumber.ToString(),
                Date = State.LastFiscalDocumentDate,
                FiscalSign = State.LastFiscalDocumentSign
            };
        }

        protected override KkmOfdInfo GetOfdExchangeInfo() {
            // No exchange with an OFD is emulated, so the unsent count is a constant 0.
            var retval = new KkmOfdInfo {
                UnsentDocCount = 0
            };
            return retval;
        }
        
        protected override KkmRegistrationInfo GetRegistrationInfo() {
            // Registration data are copied field by field from the settings received in
            // ConnectInternal; renaming a settings property means changing this map.
            var retval = new KkmRegistrationInfo {
                FnsWebSite = Options.To<TextKkmSettings>().FnsWebSite,
                AddressRaschetov = Options.To<TextKkmSettings>().AddressRaschet,
                AddressMestaRaschetov = Options.To<TextKkmSettings>().AddressMestaRaschetov,
                FfdVersion = Options.To<TextKkmSettings>().FfdVersion,
                NameOrg = Options.To<TextKkmSettings>().NameOrg,
                InnOrg = Options.To<TextKkmSettings>().InnOrg,
                EmailSenderOrg = Options.To<TextKkmSettings>().EmailSenderOrg,
                RegNumDevice = Options.To<TextKkmSettings>().RegNumDevice,
                TaxSystem = Options.To<TextKkmSettings>().TaxSystem,
                IsRaschetInInternet = Options.To<TextKkmSettings>().IsRaschetInInternet,
                IsRaschetUslug = Options.To<TextKkmSettings>().IsRaschetUslug,
                IsLottery = Options.To<TextKkmSettings>().IsLottery,
                IsAzartGames = Options.To < TextKkmSettings>().IsAzartGames,
                IsPodakcizTovar = Options.To < TextKkmSettings>().IsPodakcizTovar,
                OfdName = Options.To < TextKkmSettings>().OfdName,
                InnOfd = Options.To < TextKkmSettings>().InnOfd,
            };
            return retval;
        }

        protected override double GetMoneyBalance() {
            // The balance changes only through CloseCheck, AddMoneyInternal and
            // RemoveMoneyInternal.
            return State.MoneyBalance;
        }

        protected override KkmInfo GetKkmInfo() {
            // Device name, versions and platform are fixed; only the serial numbers and FN
            // description come from settings.
            var retval = new KkmInfo {
                DeviceName = "Эмулятор ККМ",
                ZavodNumber = Options.To<TextKkmSettings>().ZavodNumber,
                DriverVersion = "1.0",
                FirmwareVersion = "1234",
                KkmPlatform = KkmPlatform.EmulatorKkm1,
                IsFiscalized = true,
                FnSerialNumber = Options.To<TextKkmSettings>().FnNumber,
                FnDescription = Options.To<TextKkmSettings>().FnDescription,
                HasNoFn = false
            };
            return retval;
        }

        protected override string GetPaymentNameInternal(PaymentType iPaymentType) {
            return iPaymentType.DescriptionAttr();
        }

        protected override void AddMoneyInternal(double iSum) {
            // Negative deposits are refused; zero is allowed and saves an unchanged balance.
            if(iSum < 0)
                throw new Exception("Запрещено вносить отрицательную сумму в кассу");

            UpdateState(s => {
                s.MoneyBalance += iSum;
            });
        }

        protected override void RemoveMoneyInternal(double iSum) {
            if(iSum < 0)
                throw new Exception("Запрещено выплачивать отрицательную сумму из кассы");
            // Example: with a balance of 100, withdrawing 150 fails and names 50 as the amount
            // still to be deposited; withdrawing exactly the balance is allowed and leaves 0.
            if(State.MoneyBalance < iSum)
                throw new Exception($"Недостаточно средств в кассе: необходимо внести дополнительно не менее {iSum - State.MoneyBalance:N2} р."
                        + $"Текущий баланс: {State.MoneyBalance:N2} р.");

            UpdateState(s => {
                s.MoneyBalance -= iSum;
            });
        }

        // Получить значение ячейки таблицы или значение поля с сложным типом
        protected override T GetTableValueInternal<T>(int iTable, int iRow, int iField, Common.Enums.TableFieldType iFieldType) {
            // No tables are emulated: reads give default(T), e.g. 0 for int or null for string,
            // and writes are ignored.
            return default(T);
        }

        // Записать значение ячейки таблицы или поля с сложным типом
        protected override void SetTableValueInternal<T>(int iTable, int iRow, int iField, Common.Enums.TableFieldType iFieldType, T iValue) {
        }

        /// <summary>
        /// Takes cashier name and INN from the parameters. The INN is written only together with a
        /// non-empty name, and when the name is empty nothing is written, so the current cashier
        /// stays.
        /// </summary>
        private void LoginViaKassir(KkmParamsList iParamsList){
            string login = iParamsList.GetParamValue<string>(
                KkmParamType.KassirName);
            string inn = iParamsList.GetParamValue<string>(
                KkmParamType.InnKassir);
            if( login.IsNotNullOrEmpty() ) {
                WriteAttribute(KkmParamType.KassirName, login);
                if( inn.IsNotNullOrEmpty() )
                    WriteAttribute(KkmParamType.InnKassir, inn);
            }
        }
    }
}
