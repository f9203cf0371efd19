/*
 * Exposes a cash-register device to COM clients by wrapping one BaseKkm instance that Connect
 * builds from a named connection profile through KkmManager.Current. Most operations forward to
 * that instance with a null-conditional call. Before a successful Connect they do nothing and
 * return null or defaults. Exceptions inside the wrappers go to HandleException, which logs them
 * through the device and then, depending on ErrorHandleMode, rethrows, shows a dialog and
 * rethrows, or swallows them, optionally disconnecting first. Read-only properties turn Kkm.Status
 * into COM-friendly values with fixed fallbacks, while the option properties at the end read and
 * write Kkm.Options directly.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Garvanix;
using Open.Kkm.Base;
using Open.Kkm.Common;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;
using Open.Kkm.Manager;
using AssemblyHelper = Open.Kkm.Manager.Helpers.AssemblyHelper;

using Open.Kkm.Base.Helpers;

namespace Open.Kkm.Com
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so clients see only the
    /// members of IOpenKkmComInterface; the Guid is the class identifier written at registration
    /// and the ProgId is the name late-bound clients use to create the object.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None),
        Guid("11C3B3A8-26E0-4BD6-AC39-1029CABB882D"),
        ProgId("Open.Kkm.Com.OpenComKkm")
    ]
    public class OpenComKkm : IOpenKkmComInterface
    {
        /// <summary>
        /// Holds the device for the current connection. It stays null until Connect reaches
        /// CreateKkm; the wrappers test it with ?. or an explicit null check, whereas the option
        /// properties near the end dereference it directly.
        /// </summary>
        protected BaseKkm Kkm { get; set; }

        /// <summary>
        /// Режим обработки ошибок
        /// </summary>
        public ComErrorHandleMode ErrorHandleMode { get; set; } = ComErrorHandleMode.Exception;

        /// <summary>
        /// Рвать ли соединение в случае ошибки
        /// </summary>
        public bool AutoDisconnectOnException { get; set; } = true;

        /// <summary>
        /// Принудительный показ ленты эмулятора
        /// </summary>
        public ForceYesNo ForceShowTapeForm { get; set; } = ForceYesNo.Default;

        /// <summary>
        /// The resolver is registered here, before any member touches KkmManager or device types,
        /// so dependencies the host process cannot find by itself are resolved when the runtime
        /// raises AssemblyResolve for them.
        /// </summary>
        public OpenComKkm()
        {
            // The handler is added to the process-wide AppDomain event, and each new instance adds
            // it again; OpenComKkmManager registers the same handler in its own constructor.
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyHelper.ResolveAssemblyToDotNetDllDir;
        }

        /// <summary>
        /// Установить соединение
        /// </summary>
        /// <param name="iConnectionProfileName">
        /// Имя профиля соединения
        /// </param>
        public void Connect(string iConnectionProfileName)
        {
            try
            {
                // The profile supplies the Name and ConnectionString used below and is also passed
                // whole to CreateKkm.
                var profile = KkmManager.Current.GetConnectionProfile(iConnectionProfileName);

                // Kkm is assigned before connecting, so if Kkm.Connect throws, HandleException can
                // still log through the new instance and DisconnectOnExceptionIfNeed can ask it
                // whether it is connected. If the profile lookup or CreateKkm throws instead, Kkm
                // keeps whatever it held before.
                Kkm = KkmManager.Current.CreateKkm(profile);
                // ForceShowTapeForm is passed with the value it has at this call, so a COM client
                // must set it before Connect for this connection to receive it.
                Kkm.Connect(profile.Name, profile.ConnectionString, ForceShowTapeForm);

                // Written only after a successful connect and through the LogInfo wrapper, so a
                // failure while logging is itself routed through HandleException.
                LogInfo("Используется соединение через COM-компоненту");
            }
            catch (Exception ex)
            {
                // Every public wrapper uses this try/catch shape; HandleException decides whether
                // the COM caller sees the exception, so code after a catch block runs only in the
                // swallowing mode.
                HandleException(ex);
            }
        }

        /// <summary>
        /// Закрыть соединение
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // With no device this is a no-op. A failure while disconnecting goes to
                // HandleException, and in Exception mode that may call Disconnect once more if the
                // device still reports being connected.
                Kkm?.Disconnect();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Проверка на ошибку
        /// </summary>
        public void CheckError()
        {
            try
            {
                // Asks the device to raise its pending error, if any; that exception is then
                // handled by ErrorHandleMode like any other wrapped call.
                Kkm?.CheckError();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Добавить запись в лог
        /// </summary>
        public void LogInfo(string iText)
        {
            try
            {
                // Text goes to the device's own log, so nothing is recorded before Connect creates
                // the device; COM clients can use this to add their own entries next to the
                // device's.
                Kkm?.LogInfo(iText);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Central error policy. The exception is logged first through the device, when there is
        /// one, so it is recorded in every mode. Exception mode optionally disconnects and
        /// rethrows; Dialog mode shows frmException, which also disconnects when configured, and
        /// rethrows; any other value leaves the switch without throwing, so the error is swallowed
        /// and the caller continues after its catch.
        /// </summary>
        private void HandleException(Exception ex)
        {
            Kkm?.LogException(ex);

            // Example: with Dialog mode and AutoDisconnectOnException true, a failing CloseCheck
            // is logged, the form is filled from the status, the device is disconnected, the
            // dialog is shown, and then the same exception reaches the COM client.
            switch (ErrorHandleMode)
            {
                case ComErrorHandleMode.Exception:
                    DisconnectOnExceptionIfNeed();
                    throw ex;

                case ComErrorHandleMode.Dialog:
                    ShowExceptionDialog(ex);
                    throw ex;
            }
        }

        /// <summary>
        /// Safe to call from either branch above whatever state the failed call left behind: it
        /// returns at once when the flag is off, and disconnects only a device that says it is
        /// connected.
        /// </summary>
        private void DisconnectOnExceptionIfNeed()
        {
            if (!AutoDisconnectOnException)
                return;

            // IsConnected is asked of the device itself, so a device object whose Connect failed
            // is left alone.
            if (Kkm != null && Kkm.IsConnected())
            {
                try
                {
                    // The device is disconnected directly, which may throw. The empty catch
                    // keeps that secondary error from replacing the one being reported.
                    Kkm.Disconnect();
                }
                catch
                {
                    // пофиг, главное попытаемся...
                }
            }
        }

        private void ShowExceptionDialog(Exception ex)
        {
            // Every Kkm and Status access here is null-conditional, so the form can be built even
            // when Connect failed before a device existed; then the version fields are null and
            // DeviceName becomes " | Модель=", because null strings concatenate as empty.
            var dlg = new frmException
            {
                StartPosition = FormStartPosition.CenterScreen,

                ComVersion = Assembly.GetAssembly(typeof(OpenComKkm)).GetName().Version.ToString(),
                DriverVersion = Kkm?.Status?.DriverVersion,
                FirmwareVersion = Kkm?.Status?.FirmwareVersion,

                PlatformVersion = Kkm?.Status?.KkmPlatform?.ToString(),

                DeviceName = Kkm?.Status?.Id +" | Модель="+ Kkm?.Status?.DeviceName ,

                AppDir = Service.AppDir,
            };

            // The connection is dropped before the dialog is displayed, after the status values
            // above have been copied into the form.
            DisconnectOnExceptionIfNeed();

            dlg.ShowException(ex);
        }

        /// <summary>
        /// Вызвать диалог
        /// </summary>
        /// <param name="iDialogKind"></param>
        /// <returns>Результат диалога, показанного кассой</returns>
        public KkmDialogResult ShowDialog(KkmDialogKind iDialogKind)
        {
            try
            {
                // Unlike most wrappers this dereferences Kkm without ?., so calling it before
                // Connect raises a NullReferenceException, which is then handled like any device
                // error.
                return Kkm.ShowDialog(iDialogKind);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // Reached only when HandleException returns, that is when ErrorHandleMode is neither
            // Exception nor Dialog; the method still has to return a KkmDialogResult or throw, so
            // it throws.
            throw new SpanishInquisitionException("Исключение не обработано по каким-то причинам");
        }

        /// <summary>
        /// Открыть смену
        /// </summary>
        public void OpenSmena()
        {
            try
            {
                // Silent when there is no device; the resulting shift state is read back through
                // SmenaState and SmenaShiftNumber, which take their values from Kkm.Status.
                Kkm?.OpenSmena();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Закрыть смену
        /// </summary>
        public void CloseSmena()
        {
            try
            {
                // Like OpenSmena this does nothing without a device, and SmenaState falls back to
                // Closed when there is no status.
                Kkm?.CloseSmena();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Печать отчётов
        /// </summary>
        public void MakeReport(ReportType iReportType)
        {
            try
            {
                Kkm?.MakeReport(iReportType);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Открыть чек
        /// </summary>
        public void OpenCheck(CheckType iCheckType)
        {
            try
            {
                // HasOpenedCheck and OpenedCheckType report the result from Kkm.Status, and the
                // CntCheck properties return nonzero values only while Status says a check is
                // open.
                Kkm?.OpenCheck(iCheckType);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Задать итоговую сумму
        /// </summary>
        public void SetCheckItog(double iSum)
        {
            try
            {
                // The total here and the tax sums below are doubles passed straight to the device;
                // this class does no rounding or range checking.
                Kkm?.SetCheckItog(iSum);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Задать итоговую сумму конкретной ставки НДС
        /// </summary>
        public void SetCheckNalog(TaxTypeGroup iTaxTypeGroup, double iSum)
        {
            try
            {
                Kkm?.SetCheckNalog(iTaxTypeGroup, iSum);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Закрыть чек
        /// </summary>
        public void CloseCheck()
        {
            try
            {
                Kkm?.CloseCheck();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Закрыть чек как отдельную операцию - отменить текущую покупку
        /// </summary>
        public void CancelCheck()
        {
            try
            {
                // Cancels the current document on the device; once Status reports no open check,
                // the CntCheck properties fall back to 0.
                Kkm?.CancelCheck();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Регистрация позиции (вычисление суммы через цену)
        /// </summary>
        public void RegisterPosition(string iName, double iCount, double iInputPrice, TaxTypeGroup iTaxTypeGroup, PredmetRascheta iPredmetRascheta, SposobRascheta iSposobRascheta)
        {
            try
            {
                // KkmCheckPosition takes the price before the count, the reverse of this method's
                // parameter order, and takes the sum last. Example: count 2 and price 45.5 build a
                // position with price 45.5, count 2 and sum 0.
                var position = new KkmCheckPosition(
                    iName,
                    iInputPrice,
                    iCount,
                    iTaxTypeGroup,
                    iPredmetRascheta,
                    iSposobRascheta,
                    0
                );

                // The position is built before the null test, so constructor errors are reported
                // through HandleException even when no device is connected, and the position is
                // then discarded.
                Kkm?.RegisterPosition(position);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Регистрация позиции (цена будет вычислена исходя из суммы) 
        /// </summary>
        public void RegisterPositionViaSum(string iName, double iCount, double iSum, TaxTypeGroup iTaxTypeGroup, PredmetRascheta iPredmetRascheta, SposobRascheta iSposobRascheta)
        {
            try
            {
                // Mirror of RegisterPosition: the price slot gets 0 and iSum goes last, so count 3
                // and sum 100 build a position with price 0, count 3 and sum 100.
                var position = new KkmCheckPosition(
                    iName,
                    0,
                    iCount,
                    iTaxTypeGroup,
                    iPredmetRascheta,
                    iSposobRascheta,
                    iSum
                );

                Kkm?.RegisterPosition(position);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Оплата текущего документа заданным типом на указанную сумму
        /// </summary>
        public void ApplyPayment(PaymentType iPaymentType, double iSum)
        {
            try
            {
                // Adds one payment of the given type; CntCheckPaymentSum, CntCheckRemainingSum and
                // CntCheckSdacha read the running figures from Kkm.CntCheck while a check is open.
                Kkm?.ApplyPayment(iPaymentType, iSum);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Полная оплата текущего документа заданным типом.
        /// </summary>
        /// <param name="iPaymentType">Тип оплаты.</param>
        public void ApplyFullCheckPayment(PaymentType iPaymentType)
        {
            try
            {
                // An explicit null check is needed because the helper receives the device as an
                // argument rather than being called on it, so ?. cannot skip the call.
                if (Kkm == null) { return; }
                // This class supplies only the device and the payment type; the amount is not
                // passed from here.
                KkmHelper.ApplyFullCheckPayment(Kkm, iPaymentType);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Название типа оплаты (для закрытия чека)
        /// </summary>
        public string GetPaymentName(PaymentType iPaymentType)
        {
            try
            {
                // Returns null when there is no device.
                return Kkm?.GetPaymentName(iPaymentType);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // Reached when HandleException swallows the error; unlike ShowDialog, this method
            // returns null here instead of throwing.
            return null;
        }

        /// <summary>
        /// General form of the target-specific setters below: the caller chooses the target and
        /// both flags, and the last device argument is passed as null.
        /// </summary>
        public void SetParam(KkmParamTarget iTarget, KkmParamType iParamType, object iValue, bool iLongTerm, bool iReplaceExisting)
        {
            try
            {
                Kkm?.SetParam(iTarget, iParamType, iValue, iLongTerm, iReplaceExisting, null);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// This setter and the others down to SetBarCodeParam let KkmParamHelper pick the target,
        /// and each needs the same explicit null check as ApplyFullCheckPayment because the device
        /// is passed as an argument.
        /// </summary>
        public void SetOpenSmenaParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetOpenSmenaParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetCloseSmenaParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetCloseSmenaParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetReportParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetReportParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetOpenCheckParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetOpenCheckParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetCloseCheckParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetCloseCheckParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetPositionParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetPositionParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetNonFiscalTextParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetNonFiscalTextParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void SetBarCodeParam(KkmParamType iParamType, object iValue)
        {
            try
            {
                if (Kkm == null) { return; }
                KkmParamHelper.SetBarCodeParam(Kkm, iParamType, iValue);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        public void RefreshStatus(StatusRefreshType iRefreshType)
        {
            try
            {
                // The device takes a list of refresh kinds while the COM interface takes one, so
                // it is wrapped in a one-element array; the status properties below read whatever
                // Kkm.Status then holds.
                Kkm?.RefreshStatus(new[] { iRefreshType });
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Имя устройства
        /// </summary>
        public string DeviceName => Kkm?.Status?.DeviceName;

        /// <summary>
        /// Зав. Номер устройства
        /// </summary>
        public string ZavodNumber => Kkm?.Status?.ZavodNumber;

        /// <summary>
        /// Версия драйвера
        /// </summary>
        public string DriverVersion => Kkm?.Status?.DriverVersion;

        /// <summary>
        /// Версия прошивки/платформы
        /// </summary>
        public string FirmwareVersion => Kkm?.Status?.FirmwareVersion;

        /// <summary>
        /// Платформа ККМ
        /// </summary>
        public KkmPlatform KkmPlatform => Kkm?.Status == null || !Kkm.Status.KkmPlatform.HasValue
            ? KkmPlatform.ShtrihM4
            : Kkm.Status.KkmPlatform.Value;

        /// <summary>
        /// Версия ФФД
        /// </summary>
        public FfdVersion FfdVersion => Kkm?.Status == null || !Kkm.Status.FfdVersion.HasValue
            ? FfdVersion.Ffd10
            : Kkm.Status.FfdVersion.Value;

        /// <summary>
        /// ККМ подключена?
        /// </summary>
        public bool IsConnected => Kkm?.IsConnected() == true;

        /// <summary>
        /// Fs заполнен в Регистрация
        /// </summary>
        public bool IsFiscalized => Kkm?.Status == null || !Kkm.Status.IsFiscalized.HasValue
            ? false
            : Kkm.Status.IsFiscalized.Value;

        /// <summary>
        /// Взять текущую дату и время с ККМ
        /// </summary>
        public DateTime GetDateTime()
        {
            // Not wrapped in try/catch, so a device failure reaches the COM client directly
            // whatever ErrorHandleMode is; with no device it returns default(DateTime), the
            // DateTime minimum.
            return Kkm?.GetDateTime() ?? default;
        }

        /// <summary>
        /// Остаток денег в кассе
        /// </summary>
        public double MoneyBalance => Kkm?.Status == null || !Kkm.Status.MoneyBalance.HasValue
            ? 0
            : Kkm.Status.MoneyBalance.Value;

        /// <summary>
        /// Текущий чек открыт?
        /// </summary>
        public bool HasOpenedCheck => Kkm?.Status == null
            ? false
            : Kkm.Status.HasOpenedCheck;

        /// <summary>
        /// Номер смены текущего чека
        /// </summary>
        public int CheckShiftNumber => Kkm?.Status == null || Kkm.Status.CheckShiftNumber == 0
            ? 0
            : Kkm.Status.CheckShiftNumber;

        /// <summary>
        /// Тип чека в текущем открытом чеке
        /// </summary>
        public CheckType OpenedCheckType => Kkm?.Status == null || !Kkm.Status.OpenedCheckType.HasValue
            ? CheckType.Invalid
            : Kkm.Status.OpenedCheckType.Value;

        /// <summary>
        /// Номер открытой смены
        /// </summary>
        public int SmenaShiftNumber => Kkm?.Status == null || Kkm.Status.SmenaShiftNumber == 0
            ? 0
            : Kkm.Status.SmenaShiftNumber;

        /// <summary>
        /// Состояние смены
        /// </summary>
        public SmenaState SmenaState => Kkm?.Status == null
            ? SmenaState.Closed
            : Kkm.Status.SmenaState;

        /// <summary>
        /// Дата и время окончания срока смены
        /// </summary>
        public DateTime SmenaExpireDateTime => Kkm?.Status == null || !Kkm.Status.SmenaExpireDateTime.HasValue
            ? default
            : Kkm.Status.SmenaExpireDateTime.Value;

        /// <summary>
        /// Номер последнего фискального документа
        /// </summary>
        public string LastFiscalDocumentNumber => Kkm?.Status?.LastFiscalDocumentNumber;

        /// <summary>
        /// Дата и время последнего фискального документа
        /// </summary>
        public DateTime LastFiscalDocumentDate => Kkm?.Status == null || !Kkm.Status.LastFiscalDocumentDate.HasValue
            ? default
            : Kkm.Status.LastFiscalDocumentDate.Value;

        /// <summary>
        /// Подпись последнего фискального документа
        /// </summary>
        public string LastFiscalDocumentSign => Kkm?.Status?.LastFiscalDocumentSign;

        /// <summary>
        /// Содержимое чека (фиксированное на момент последнего закрытия чека фиксированное на последней смене)
        /// </summary>
        public string LastClosedCheckContent => Kkm?.Status?.LastClosedCheckContent;

        /// <summary>
        /// Номер ФН
        /// </summary>
        public string FnSerialNumber => Kkm?.Status?.FnSerialNumber;

        /// <summary>
        /// Кол-во не отправленных документов в ОФД
        /// </summary>
        public int OfdUnsentDocCount => Kkm?.Status == null
            ? 0
            : Kkm.Status.OfdUnsentDocCount;


        /// <summary>
        /// Текущий чек - текущая (введённая) сумма покупки
        /// </summary>
        public double CntCheckTotal => Kkm?.Status != null && HasOpenedCheck && Kkm?.CntCheck != null
            ? Kkm.CntCheck.Total
            : 0;

        /// <summary>
        ///Текущий чек - уже оплачено
        ///</summary>
        public double CntCheckPaymentSum => Kkm?.Status != null && HasOpenedCheck && Kkm?.CntCheck != null
            ? Kkm.CntCheck.PaymentSum
            : 0;

        /// <summary>
        ///Текущий чек - необходимо отдать сдачу
        ///</summary>
        public double CntCheckSdacha => Kkm?.Status != null && HasOpenedCheck && Kkm?.CntCheck != null
            ? Kkm.CntCheck.Sdacha
            : 0;

        /// <summary>
        /// Текущий чек - необходимо оплатить
        /// </summary>
        public double CntCheckRemainingSum => Kkm?.Status != null && HasOpenedCheck && Kkm?.CntCheck != null
            ? Kkm.CntCheck.RemainingSum
            : 0;

        /// <summary>
        /// Сайт ФНС
        /// </summary>
        public string FnsWebSite => Kkm?.Status?.FnsWebSite;

        /// <summary>
        /// Адрес расчетов
        /// </summary>
        public string AddressRaschetov => Kkm?.Status?.AddressRaschetov;

        /// <summary>
        /// Адрес места расчетов
        /// </summary>
        public string AddressMestaRaschetov => Kkm?.Status?.AddressMestaRaschetov;

        /// <summary>
        /// Имя организации
        /// </summary>
        public string NameOrg => Kkm?.Status?.NameOrg;

        /// <summary>
        /// ИНН организации
        /// </summary>
        public string InnOrg => Kkm?.Status?.InnOrg;

        /// <summary>
        /// Система налогообложения организации. Заполняется в ФН при регистрации и хранится в ФН
        /// </summary>
        public TaxTypeSystem TaxSystem => Kkm?.Status == null || !Kkm.Status.TaxSystem.HasValue
            ? TaxTypeSystem.Osn
            : Kkm.Status.TaxSystem.Value;

        /// <summary>
        /// Емэйл отправителя организации
        /// </summary>
        public string EmailSenderOrg => Kkm?.Status?.EmailSenderOrg;

        /// <summary>
        /// Регистрационный номер ККТ
        /// </summary>
        public string RegNumDevice => Kkm?.Status?.RegNumDevice;

        /// <summary>
        /// Признак работ в Интернет
        /// </summary>
        public bool IsRaschetInInternet => Kkm?.Status?.IsRaschetInInternet == true;

        /// <summary>
        /// Признак оказания услуг
        /// </summary>
        public bool IsRaschetUslug => Kkm?.Status?.IsRaschetUslug == true;

        /// <summary>
        /// Признак проведения лотерею
        /// </summary>
        public bool IsLottery => Kkm?.Status?.IsLottery == true;

        /// <summary>
        /// Признак проведения азартных игр
        /// </summary>
        public bool IsAzartGames => Kkm?.Status?.IsAzartGames == true;

        /// <summary>
        /// Признак реализации подакцизного товара
        /// </summary>
        public bool IsPodakcizTovar => Kkm?.Status?.IsPodakcizTovar == true;

        /// <summary>
        /// Наименование ОФД
        /// </summary>
        public string OfdName => Kkm?.Status?.OfdName;

        /// <summary>
        /// ИНН ОФД
        /// </summary>
        public string InnOfd => Kkm?.Status?.InnOfd;

        /// <summary>
        /// Текст строки
        /// </summary>
        public void PrintText(string iString)
        {
            try
            {
                Kkm?.PrintText(iString);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Печать штрих-код (только для чека)
        /// </summary>
        public void PrintBarCode(BarCodeType iBarCodeType, string iText)
        {
            try
            {
                Kkm?.PrintBarCode(iBarCodeType, iText);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Повторная печать последнего ФД
        /// </summary>
        public void RePrintLastFnDocument()
        {
            try
            {
                Kkm?.RePrintLastFnDocument();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Вывести копию фискального документа (из ОФД)
        /// </summary>
        public void PrintFnDocument(string iFnDocNumber)
        {
            try
            {
                // The document number stays a string and is passed unchanged; nothing here parses
                // or validates it.
                Kkm?.PrintFnDocument(iFnDocNumber);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Печать клише
        /// </summary>
        public void PrintCliche()
        {
            try
            {
                Kkm?.PrintCliche();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Печать пустой строки
        /// </summary>
        public void PrintLineFeed()
        {
            try
            {
                Kkm?.PrintLineFeed();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Получить всю ленту (для виртуальной ленты)
        /// </summary>
        public string GetVirtualTape()
        {
            try
            {
                // With no device this returns null from inside the try, so the throw after the
                // catch runs only when HandleException swallows an error.
                return Kkm?.GetVirtualTape();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            throw new SpanishInquisitionException("Исключение не обработано по каким-то причинам");
        }

        /// <summary>
        /// Получить содержимое фискального документа из ОФД
        /// </summary>
        public string GetFnDocumentContent(string iFnDocNumber)
        {
            try
            {
                return Kkm?.GetFnDocumentContent(iFnDocNumber);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // Same rule as in GetVirtualTape and ShowDialog: reached only in the swallowing mode.
            throw new SpanishInquisitionException("Исключение не обработано по каким-то причинам");
        }

        /// <summary>
        /// Внесение
        /// </summary>
        public void AddMoney(double iSum)
        {
            try
            {
                // The sum is forwarded unchanged; MoneyBalance reports the cash total from
                // Kkm.Status and is 0 when there is no status.
                Kkm?.AddMoney(iSum);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Выплата
        /// </summary>
        public void RemoveMoney(double iSum)
        {
            try
            {
                Kkm?.RemoveMoney(iSum);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }


        /// <summary>
        /// Turns an optional int into a plain int for COM clients, with -1 meaning not set: null
        /// gives -1 and 42 gives 42.
        /// </summary>
        private int FromNullable(int? iSource, int iDefault = -1)
        {
            return iSource == null
                ? iDefault
                : iSource.Value;
        }

        /// <summary>
        /// Inverse of FromNullable: the sentinel -1 becomes null and any other value is kept, so 0
        /// stays 0 and only -1 clears the stored value.
        /// </summary>
        private int? ToNullable(int iSource, int iSourceDefault = -1)
        {
            return iSource == iSourceDefault
                ? null
                : (int?)iSource;
        }

        /// <summary>
        /// The getter tolerates a missing device or Options and returns -1, but the setter
        /// dereferences both and throws if Connect has not created a device.
        /// </summary>
        public int MaxPositionNameLength
        {
            get => FromNullable(Kkm?.Options?.MaxPositionNameLength);
            set => Kkm.Options.MaxPositionNameLength = ToNullable(value);
        }

        /// <summary>
        /// This property and the ones after it read and write Kkm.Options directly, outside any
        /// try/catch, so they need a device object, and their exceptions bypass HandleException and
        /// ErrorHandleMode.
        /// </summary>
        public TaxTypeNumber TaxTypeNumberNds0
        {
            get => Kkm.Options.TaxTypeNumberNds0;
            set => Kkm.Options.TaxTypeNumberNds0 = value;
        }

        public TaxTypeNumber TaxTypeNumberNds10
        {
            get => Kkm.Options.TaxTypeNumberNds10;
            set => Kkm.Options.TaxTypeNumberNds10 = value;
        }

        public TaxTypeNumber TaxTypeNumberNds20_18
        {
            get => Kkm.Options.TaxTypeNumberNds20_18;
            set => Kkm.Options.TaxTypeNumberNds20_18 = value;
        }

        public TaxTypeNumber TaxTypeNumberNoNalog
        {
            get => Kkm.Options.TaxTypeNumberNoNalog;
            set => Kkm.Options.TaxTypeNumberNoNalog = value;
        }

        public TaxTypeNumber TaxTypeNumberNds10110
        {
            get => Kkm.Options.TaxTypeNumberNds10110;
            set => Kkm.Options.TaxTypeNumberNds10110 = value;
        }

        public TaxTypeNumber TaxTypeNumberNds20_120_18118
        {
            get => Kkm.Options.TaxTypeNumberNds20_120_18118;
            set => Kkm.Options.TaxTypeNumberNds20_120_18118 = value;
        }

        /// <summary>
        /// Same ForceYesNo type as ForceShowTapeForm, but stored on the device's options rather
        /// than on this wrapper.
        /// </summary>
        public ForceYesNo ForceCheckPrinting
        {
            get => Kkm.Options.ForceCheckPrinting;
            set => Kkm.Options.ForceCheckPrinting = value;
        }

        public ForceYesNo ForceReportPrinting
        {
            get => Kkm.Options.ForceReportPrinting;
            set => Kkm.Options.ForceReportPrinting = value;
        }

        public bool AutoCancelCheck
        {
            get => Kkm.Options.AutoCancelCheck;
            set => Kkm.Options.AutoCancelCheck = value;
        }

        /// <summary>
        /// AutoCancelCheck and AutoOpenSession are plain flags on the device's options; this class
        /// never reads them itself.
        /// </summary>
        public bool AutoOpenSession
        {
            get => Kkm.Options.AutoOpenSession;
            set => Kkm.Options.AutoOpenSession = value;
        }

        /// <summary>
        /// Values set here live on the current Kkm instance; Connect assigns a new instance from
        /// CreateKkm, and this class does not copy options across.
        /// </summary>
        public string AdminPassword
        {
            get => Kkm.Options.AdminPassword;
            set => Kkm.Options.AdminPassword = value;
        }

        public string OperatorPassword
        {
            get => Kkm.Options.OperatorPassword;
            set => Kkm.Options.OperatorPassword = value;
        }

        public LastCheckPrintMode LastCheckContentPrintMode
        {
            get => Kkm.Options.LastCheckContentPrintMode;
            set => Kkm.Options.LastCheckContentPrintMode = value;
        }

        public string CustomDriverDir
        {
            get => Kkm.Options.CustomDriverDir;
            set => Kkm.Options.CustomDriverDir = value;
        }
    }
}
