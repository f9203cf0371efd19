/*
 * Declares two COM-visible dual interfaces: one operates a connected cash register, and the other
 * covers manager-level services. The register interface handles connecting, shifts, checks with
 * positions, taxes and payments, reports, printing, cash in and out, status, registration data and
 * settable options. The manager interface lists connection profiles, gives a profile's device
 * type, returns the application directory and starts the manager and updates. Profile names from
 * the manager interface feed Connect and GetKkmType.
 */
using System;
using System.Runtime.InteropServices;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Com
{
    /// <summary>
    /// Интерфейс к компоненте подключения ККМ
    /// </summary>
    [Guid("40B610D6-7833-4172-A111-184D60406055")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOpenKkmComInterface
    {
        /// <summary>
        /// Подключиться к ККМ
        /// </summary>
        /// <param name="iConnectionProfileName">Имя профиля подключения. Результат функции GetAvalibleConnectionNames()</param>
        void Connect(string iConnectionProfileName);
        /// <summary>
        /// Отключиться от ККМ
        /// </summary>
        void Disconnect();

        void LogInfo(string iText);

        void CheckError();

        /// <summary>
        /// Takes the dialog kind and returns the outcome as a KkmDialogResult value rather than a
        /// bool, so a client gets whatever result values that enum defines.
        /// </summary>
        KkmDialogResult ShowDialog(KkmDialogKind iDialogKind);
        void OpenSmena();
        void CloseSmena();
        void MakeReport(ReportType iReportType);
        void OpenCheck(CheckType iCheckType);
        void SetCheckItog(double iSum);
        void SetCheckNalog(TaxTypeGroup iTaxTypeGroup, double iSum);
        void CloseCheck();
        void CancelCheck();
        void RegisterPosition(
            string iName,
            double iCount,
            double iCost,
            TaxTypeGroup iTaxTypeGroup,
            PredmetRascheta iPredmetRascheta,
            SposobRascheta iSposobRascheta);
        /// <summary>
        /// Same parameters as RegisterPosition except that it takes the line total in iSum where
        /// RegisterPosition takes a per-unit iCost.
        /// </summary>
        void RegisterPositionViaSum(
            string iName,
            double iCount,
            double iSum,
            TaxTypeGroup iTaxTypeGroup,
            PredmetRascheta iPredmetRascheta,
            SposobRascheta iSposobRascheta);
        void ApplyPayment(PaymentType iPaymentType, double iSum);
        /// <summary>
        /// Unlike ApplyPayment, this takes no amount, only the payment type.
        /// </summary>
        void ApplyFullCheckPayment(PaymentType iPaymentType);
        string GetPaymentName(PaymentType iPaymentType);

        /// <summary>
        /// The general form of the Set*Param methods below: it takes the target explicitly and has
        /// two extra flags, iLongTerm and iReplaceExisting. Each narrower method names one target
        /// in its own name and takes only the parameter type and value.
        /// </summary>
        void SetParam(KkmParamTarget iTarget, KkmParamType iParamType, object iValue, bool iLongTerm, bool iReplaceExisting);
        void SetOpenSmenaParam(KkmParamType iParamType, object iValue);
        void SetCloseSmenaParam(KkmParamType iParamType, object iValue);
        void SetReportParam(KkmParamType iParamType, object iValue);
        void SetOpenCheckParam(KkmParamType iParamType, object iValue);
        void SetCloseCheckParam(KkmParamType iParamType, object iValue);
        void SetPositionParam(KkmParamType iParamType, object iValue);
        void SetNonFiscalTextParam(KkmParamType iParamType, object iValue);
        void SetBarCodeParam(KkmParamType iParamType, object iValue);

        /// <summary>
        /// Takes a StatusRefreshType, so a client picks what to refresh.
        /// </summary>
        void RefreshStatus(StatusRefreshType iRefreshType);

        #region Информация о ККМ и соединении
        string DeviceName { get; }
        string ZavodNumber { get; }
        string DriverVersion { get; }
        string FirmwareVersion { get; }
        KkmPlatform KkmPlatform { get; }
        FfdVersion FfdVersion { get; }
        bool IsConnected { get; }
        bool IsFiscalized { get; }
        #endregion

        #region Сведения о состоянии ККМ
        /// <summary>
        /// The only member of this state group that is a method rather than a property.
        /// System.DateTime is the same type as the DateTime used elsewhere, because the file has a
        /// using directive for System.
        /// </summary>
        System.DateTime GetDateTime();
        double MoneyBalance { get; }
        bool HasOpenedCheck { get; }
        int CheckShiftNumber { get; }
        CheckType OpenedCheckType { get; }
        int SmenaShiftNumber { get; }
        SmenaState SmenaState { get; }
        DateTime SmenaExpireDateTime { get; }
        string LastFiscalDocumentNumber { get; }
        DateTime LastFiscalDocumentDate { get; }
        string LastFiscalDocumentSign { get; }
        string LastClosedCheckContent { get; }
        string FnSerialNumber { get; }
        int OfdUnsentDocCount { get; }
        /// <summary>
        /// The four Cnt members are doubles: the check total, the payment sum, then Sdacha and
        /// RemainingSum.
        /// </summary>
        double CntCheckTotal { get; }
        double CntCheckPaymentSum { get; }
        double CntCheckSdacha { get; }
        double CntCheckRemainingSum { get; }
        #endregion

        #region Сведения о ОФД/ФНС и рег. данных
        string FnsWebSite { get; }
        string AddressRaschetov { get; }
        string AddressMestaRaschetov { get; }
        string NameOrg { get; }
        string InnOrg { get; }
        TaxTypeSystem TaxSystem { get; }
        string EmailSenderOrg { get; }
        string RegNumDevice { get; }
        bool IsRaschetInInternet { get; }
        bool IsRaschetUslug { get; }
        bool IsLottery { get; }
        bool IsAzartGames { get; }
        bool IsPodakcizTovar { get; }
        string OfdName { get; }
        string InnOfd { get; }
        #endregion

        #region Печать
        void PrintText(string iString);
        void PrintBarCode(BarCodeType iBarCodeType, string iText);
        void RePrintLastFnDocument();
        void PrintFnDocument(string iFnDocNumber);
        void PrintCliche();
        void PrintLineFeed();
        string GetVirtualTape();
        string GetFnDocumentContent(string iFnDocNumber);
        #endregion

        #region Вставление и изъятие денег
        void AddMoney(double iSum);
        void RemoveMoney(double iSum);
        #endregion

        #region Сведения о состоянии KKM Менеджера
        /// <summary>
        /// From here on, most members have both get and set, so a COM client can change these
        /// options. All members above are read-only properties or methods.
        /// </summary>
        ComErrorHandleMode ErrorHandleMode { get; set; }
        bool AutoDisconnectOnException { get; set; }
        ForceYesNo ForceShowTapeForm { get; set; }
        #endregion

        #region Параметры, отвечающие за физическое состояние ККМ
        string AdminPassword { get; set; }
        string OperatorPassword { get; set; }
        #endregion

        #region Параметры Чека и Позиций чека
        int MaxPositionNameLength { get; set; }
        #endregion

        #region Значения для системы налогообложения
        /// <summary>
        /// One settable TaxTypeNumber for each named rate, so a client can assign the number used
        /// for each rate.
        /// </summary>
        TaxTypeNumber TaxTypeNumberNds0 { get; set; }
        TaxTypeNumber TaxTypeNumberNds10 { get; set; }
        TaxTypeNumber TaxTypeNumberNds20_18 { get; set; }
        TaxTypeNumber TaxTypeNumberNoNalog { get; set; }
        TaxTypeNumber TaxTypeNumberNds10110 { get; set; }
        TaxTypeNumber TaxTypeNumberNds20_120_18118 { get; set; }
        #endregion

        #region Отладочные параметры
        ForceYesNo ForceCheckPrinting { get; set; }
        ForceYesNo ForceReportPrinting { get; set; }
        #endregion

        #region Автоматически выполняемые процедуры (для семейства ККТ Эвотор)
        bool AutoCancelCheck { get; set; }
        bool AutoOpenSession { get; set; }
        LastCheckPrintMode LastCheckContentPrintMode { get; set; }
        string CustomDriverDir { get; set; }
        #endregion
    }

    /// <summary>
    /// A different GUID from the register interface gives COM clients a separate interface
    /// identity. Dual binding lets them call it late-bound through IDispatch or through the vtable.
    /// </summary>
    [Guid("21D5B8FF-B2BD-4824-812D-179EE018C10A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOpenKkmComManagerInterface
    {
        /// <summary>
        /// The string array goes to COM clients as a SAFEARRAY of strings by default. Each entry is
        /// a name that Connect and GetKkmType accept.
        /// </summary>
        string[] GetAvalibleConnectionNames();
        KkmType GetKkmType(string iProfileName);
        /// <summary>
        /// Returns a profile name as a string, the same form as the entries from
        /// GetAvalibleConnectionNames.
        /// </summary>
        string GetDefaultEmulatorKkmProfile();
        string GetAppDir();
        void RunKkmManager(string iArguments);
        /// <summary>
        /// iSilent is the only option this interface passes to the update run. HasUpdates below
        /// lets a client check first.
        /// </summary>
        void RunUpdate(bool iSilent);
        bool HasUpdates();
    }
}
