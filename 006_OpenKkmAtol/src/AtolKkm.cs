/*
 * Drives a fiscal cash register through the ATOL driver10 interop object, implementing the BaseKkm
 * hooks for connection, shifts, receipts, reports, cash movement, printing, device queries and
 * settings tables. The constructor loads the native driver library from DriverDir before it
 * creates the driver object, then points the driver at that same directory. Nearly every operation
 * follows one pattern: set parameters on the shared fptr, call one driver method, and throw with
 * GetErrorDescription text when the result is negative. A receipt runs as OpenCheck,
 * RegisterPositionInternal for each item, ApplyPayment, then CloseCheck. MakeAutoCheckSubItog
 * sends the total and pending taxes before each payment and before closing. Compound tags 1084,
 * 1162, 1174 and 1224 are first assembled by driver TLV utilities and then set as byte arrays, and
 * the firmware-derived platform decides between device settings and raw tables.
 */
using System;
using System.IO;
using System.Linq;
using Open.Kkm.Base;
using Open.Kkm.Common.Enums;
using Atol.Drivers10.Fptr;
using Garvanix;
using Garvanix.Extensions;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Open.Kkm.Atol.Enums;
using JalviRa.Helpers;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Helpers;
using Open.Kkm.Base.Params;
using Open.Kkm.Common;
using Open.Kkm.Common.Helpers;



namespace Open.Kkm.Atol
{
    /// <summary>
    /// Keeps a single driver instance for each object; Options, Status, CntCheck and Log are read
    /// from the base class, and Options is replaced on every ConnectInternal call.
    /// </summary>
    public class AtolKkm : BaseKkm
    {
        /// <summary>
        /// Win32 LoadLibrary with Unicode paths. The returned module handle is discarded; the call
        /// only makes the native module present in the process before Fptr is constructed.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr LoadLibrary(string lpPathName);
        /// <summary>
        /// Every parameter sequence in this class sets values here and then calls one driver method
        /// that reads them. It relies on no other call touching this object in between, so calls on
        /// one instance must not interleave.
        /// </summary>
        private IFptr fptr { get; set; }
        /// <summary>
        /// Evaluated on each access. An empty CustomDriverDir, or one whose AutoAddSlash form is
        /// not an existing directory, falls back to the AtolDriver10_x86 folder under
        /// Service.AppDir. Otherwise the custom path is returned with AutoAddSlash applied, so the
        /// constructor and SetAtolLibsCustomDir see the same value unless the directory changes in
        /// between.
        /// </summary>
        private string DriverDir
        {
            get
            {
                if (CustomDriverDir.IsNullOrEmpty())
                    return Path.Combine(Service.AppDir, "AtolDriver10_x86");

                if (!Directory.Exists(CustomDriverDir.AutoAddSlash()))
                    return Path.Combine(Service.AppDir, "AtolDriver10_x86");

                return CustomDriverDir.AutoAddSlash();
            }
        }

        /// <summary>
        /// The order matters. The native library is loaded from DriverDir first, then the driver
        /// object is created, and only then is its LibraryPath pointed at the same folder. A
        /// missing fptr10.dll stops construction with FileNotFoundException before any driver
        /// object exists.
        /// </summary>
        public AtolKkm(string iCustomDriverDir) : base(iCustomDriverDir)
        {
            PreloadAtolNativeDll("fptr10.dll");
            fptr = new Fptr();
            SetAtolLibsCustomDir();
        }

        /// <summary>
        /// Builds the full path from DriverDir and the file name and checks that the file exists
        /// before loading it. The message of the thrown exception contains the resolved path, so a
        /// wrong custom directory is visible from the error alone.
        /// </summary>
        private void PreloadAtolNativeDll(string iDllFilename)
        {
            var dllFullPath = Path.Combine(DriverDir, iDllFilename);

            if (!File.Exists(dllFullPath))
                throw new FileNotFoundException(string.Format("Библиотека драйвера АТОЛ не найдена по пути '{0}'", dllFullPath));
            
            LoadLibrary(dllFullPath);
        }

        /// <summary>
        /// Sets LibraryPath to DriverDir and applies it immediately. A negative result from
        /// applySingleSettings aborts construction with the driver's error text.
        /// </summary>
        private void SetAtolLibsCustomDir()
        {
            fptr.setSingleSetting("LibraryPath", DriverDir);
            var x = fptr.applySingleSettings();
            if (x < 0)
                throw new Exception(string.Format("Ошибка настройки пути к библиотекам '{0}'.\r\n\r\n{1}", DriverDir, GetErrorDescription()));
        }

        /// <summary>
        /// Deserializes the connection string as JSON into AtolSettings and stores it in Options.
        /// It then sets each driver setting, applies them all once, and opens the connection.
        /// Optional settings are sent only when they have a value, so the driver keeps its own
        /// defaults for the rest.
        /// </summary>
        protected override void ConnectInternal(string iConnectionString)
        {
            Options = JsonConvert.DeserializeObject<AtolSettings>(iConnectionString);
            // The model setting is always the fixed string "500", whatever the settings contain.
            fptr.setSingleSetting("Model", 500.ToString());

            // Port receives the numeric value of ConnectionType, so the Atol_ConnectionType values
            // must equal the driver's port codes.
            fptr.setSingleSetting("Port", string.Format("{0}", (int) Options.To<AtolSettings>().ConnectionType));

            if (Options.To<AtolSettings>().AdminPassword.IsNotNullOrEmpty())
                fptr.setSingleSetting("AccessPassword", Options.To<AtolSettings>().AdminPassword);

            if (Options.To<AtolSettings>().OperatorPassword.IsNotNullOrEmpty())
                fptr.setSingleSetting("UserPassword", Options.To<AtolSettings>().OperatorPassword);

            if (Options.To<AtolSettings>().RemoteServerIpAddress.IsNotNullOrEmpty())
            {
                fptr.setSingleSetting("RemoteServerAddr", Options.To<AtolSettings>().RemoteServerIpAddress);
                // The timeout is only considered inside the remote-server branch. A timeout
                // without a remote address is never sent.
                if (Options.To<AtolSettings>().RemoteServerTimeout != null)
                    fptr.setSingleSetting("RemoteServerConnectionTimeout", string.Format("{0}", Options.To<AtolSettings>().RemoteServerTimeout.Value));
            }

            // Only the EoT channel maps to "2". Every other OfdChannel value, including any added
            // later, sends "0".
            if (Options.To<AtolSettings>().OfdChannel == Atol_OfdChannel.EoT)
                fptr.setSingleSetting("OfdChannel", 2.ToString());
            else
            {
                fptr.setSingleSetting("OfdChannel", 0.ToString());
            }

            // Usb needs no extra settings. An unrecognised connection type throws before
            // applySingleSettings and open, so nothing is opened by this call.
            switch (Options.To<AtolSettings>().ConnectionType)
            {
                case Atol_ConnectionType.ComVcom:
                    if (Options.To<AtolSettings>().ComSpeed != null)
                        fptr.setSingleSetting("BaudRate", string.Format("{0}", (int) Options.To<AtolSettings>().ComSpeed.Value));
                    if (Options.To<AtolSettings>().ComPortNumber != null)
                        fptr.setSingleSetting("ComFile", string.Format("COM{0}", Options.To<AtolSettings>().ComPortNumber));
                    if (Options.To<AtolSettings>().ComBitInByte != null)
                        fptr.setSingleSetting("Bits", string.Format("{0}", (int) Options.To<AtolSettings>().ComBitInByte.Value));
                    if (Options.To<AtolSettings>().ComStopBit != null)
                        fptr.setSingleSetting("StopBits", string.Format("{0}", (int) Options.To<AtolSettings>().ComStopBit.Value));
                    if (Options.To<AtolSettings>().ComParity != null)
                        fptr.setSingleSetting("Parity", string.Format("{0}", (int) Options.To<AtolSettings>().ComParity.Value));
                    break;
                case Atol_ConnectionType.Usb:
                    break;
                case Atol_ConnectionType.TcpIp:
                    if (Options.To<AtolSettings>().TcpIpAddress.IsNotNullOrWhitespace())
                        fptr.setSingleSetting("IPAddress", Options.To<AtolSettings>().TcpIpAddress ?? "");

                    if (Options.To<AtolSettings>().TcpPortNumber != null)
                        fptr.setSingleSetting("IPPort", string.Format("{0}", Options.To<AtolSettings>().TcpPortNumber));
                    break;
                case Atol_ConnectionType.Bluetooth:
                    if (Options.To<AtolSettings>().BluetoothMacAddress.IsNotNullOrWhitespace())
                        fptr.setSingleSetting("MACAddress", Options.To<AtolSettings>().BluetoothMacAddress ?? "");
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            
            // All settings collected above take effect here in one apply, and open is the only
            // result checked for failure.
            fptr.applySingleSettings();
            var res = fptr.open();
            if (res < 0)
                throw new Exception(string.Format("Ошибка соединения с ККМ.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Any non-zero close result is logged. Only a negative result throws, so a positive code
        /// is logged and otherwise ignored.
        /// </summary>
        protected override void DisconnectInternal()
        {
            var res = fptr.close();
            if (res != 0)
                Log.Info(string.Format("Результат закрытия соединения={0}", res));
            
            if (res < 0)
                throw new Exception(string.Format("Ошибка закрытия соединения с ККМ.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Shows the driver's own properties dialog with a zero window handle. A negative result
        /// throws, 1 maps to Ok and 0 to Cancel. Any other positive code throws with the code in
        /// the message.
        /// </summary>
        protected override KkmDialogResult ShowDriverPropertiesDialog()
        {
            var handle = IntPtr.Zero;
            var res = fptr.showProperties(0, handle);
            if (res < 0)
                throw new Exception(string.Format("Ошибка показа диалога драйвера.\r\n\r\n{0}", GetErrorDescription()));

            switch (res)
            {
                case 1:
                    return KkmDialogResult.Ok;
                case 0:
                    return KkmDialogResult.Cancel;
                    default:
                    throw new SpanishInquisitionException(string.Format("Неизвестный код закрытия диалога драйвера={0}.\r\n\r\n{1}", res, GetErrorDescription()));
            }
        }

        /// <summary>
        /// Inspects the driver's last error code rather than a method result, so it suits calls
        /// whose return value is not checked. With a null title the message starts with two line
        /// breaks, and TrimStart removes them; for example, null plus the separator plus "Код
        /// ошибки: 5…" becomes just "Код ошибки: 5…".
        /// </summary>
        public override void CheckError(string iTitle = null)
        {
            if (fptr.errorCode() != 0)
            {
                var sErrMsg = iTitle + "\r\n\r\n" + GetErrorDescription();
                throw new Exception(sErrMsg.TrimStart());
            }
        }

        /// <summary>
        /// Returns null when the driver reports error code 0, and callers then format that null as
        /// empty text. Otherwise it builds two lines, the code and the description. It adds a hint
        /// about an already open connection when ContainsAllNoCase finds both "порт" and "занят" in
        /// the description.
        /// </summary>
        private string GetErrorDescription()
        {
            var errCode = fptr.errorCode();
            var errDescription = fptr.errorDescription();
            if (errCode == 0)
                return null;

            var msg = 
                string.Format("Код ошибки: {0}\r\n", fptr.errorCode()) +
                "Описание: " + fptr.errorDescription();

            if (errDescription.ContainsAllNoCase("порт", "занят"))
                msg += "\r\nВозможные причины: соединение с кассой уже открыто в другой или этой же программе";

            return msg;
        }

        /// <summary>
        /// When ForceReportPrinting is not Default, the current report-printing state is saved and
        /// the forced value is applied before the shift opens. The finally block restores the saved
        /// state even if login or opening fails.
        /// </summary>
        protected override void OpenSmena(KkmParamsList iKkmParams)
        {
            bool? state = null;
            if (Options.ForceReportPrinting != ForceYesNo.Default)
            {
                state = GetKkmPrintReportState();
                // Yes turns report printing on and No turns it off; Default never reaches this
                // line.
                SetKkmPrintReportState(Options.ForceReportPrinting == ForceYesNo.Yes ? true : false);
            }
            try
            {
                LoginViaKassir(iKkmParams);
                // Success is judged from checkDocumentClosed, which is called right after
                // openShift, and a negative value from it throws.
                fptr.openShift();
                var r = fptr.checkDocumentClosed();
                if (r < 0)
                    throw new Exception(string.Format("Ошибка открытия смены.\r\n\r\n{0}", GetErrorDescription()));
            }
            finally
            {
                // state has a value only if the setting was changed above. With Default, the device
                // setting is never touched.
                if (state.HasValue)
                    SetKkmPrintReportState(state.Value);
            }
        }

        /// <summary>
        /// Mirrors OpenSmena: it forces the report-printing state if configured, logs the cashier
        /// in, and prints the close-shift report. The saved printing state is restored in finally.
        /// </summary>
        protected override void CloseSmena(KkmParamsList iKkmParams)
        {
            bool? state = null;
            if (Options.ForceReportPrinting != ForceYesNo.Default)
            {
                state = GetKkmPrintReportState();
                SetKkmPrintReportState(Options.ForceReportPrinting == ForceYesNo.Yes ? true : false);
            }
            try
            {
                LoginViaKassir(iKkmParams);
                // Closing a shift is done as a report of the close-shift type. MakeReport uses the
                // same code for ReportZ.
                fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, Constants.LIBFPTR_RT_CLOSE_SHIFT);
                var r = fptr.report();
                // r is overwritten by checkDocumentClosed, so that call's result alone decides
                // whether an error is raised here.
                r = fptr.checkDocumentClosed();
                if (r < 0)
                    throw new Exception(string.Format("Ошибка закрытия смены.\r\n\r\n{0}", GetErrorDescription()));
            }
            finally
            {
                if (state.HasValue)
                    SetKkmPrintReportState(state.Value);

            }
        }

        protected override void MakeReport(KkmReport iReport)
        {
            // Every report goes through the cashier login first. With no report type the login still
            // happens, but no report is printed.
            LoginViaKassir(iReport.DopParamsList);

            // Each supported ReportType selects a driver report-type code and any unknown value
            // throws. The case default(ReportType) compiles only because the enum's zero value
            // differs from every named label here, so none of the listed members can be zero.
            switch (iReport.ReportType)
            {
                case ReportType.ReportX:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 1);
                    break;
                case ReportType.ReportZ:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, Constants.LIBFPTR_RT_CLOSE_SHIFT);
                    break;
                case ReportType.ReportBySections:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 9);
                    break;
                case ReportType.ReportByKassirs:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 10);
                    break;
                case ReportType.ReportByHours:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 11);
                    break;
                case default(ReportType):
                    return;
                case ReportType.InformationReport:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 5);
                    break;
                case ReportType.OfdExchangeInfo:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 6);
                    break;
                case ReportType.DemoPrint:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 4);
                    break;
                case ReportType.LastDocumentPrint:
                    fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 2);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Only reached when a report type was set above. The error message shows the report
            // type through DescriptionAttr.
            var res = fptr.report();
            if (res < 0)
                throw new Exception(string.Format("Ошибка печати отчета типа '{0}'.\r\n\r\n{1}", iReport.ReportType.DescriptionAttr(), GetErrorDescription()));
            
        }

        /// <summary>
        /// Maps one base attribute to a driver tag or parameter. Each input is pre-cast with as, so
        /// only the variable matching T's actual runtime type is non-null. Plain tags pass that
        /// value straight through, and enum-valued tags go through the GetAtol mappers. Compound
        /// tags and their parts throw, because dedicated methods assemble them.
        /// </summary>
        protected override void WriteAttributeInternal<T>(KkmParamType iParamType, T iValue)
        {
            // A string-typed tag given a non-string value sets null here. The as casts yield null
            // for any other type, and the .Value reads below then throw InvalidOperationException.
            var value_str = iValue as string;
            var value_datetime = iValue as DateTime?;
            var value_double = iValue as double?;
            var value_int = iValue as int?;
            switch (iParamType)
            {
                case KkmParamType.KassirName:
                    fptr.setParam(1021, value_str);
                    break;
                case KkmParamType.InnKassir:
                    fptr.setParam(1203, value_str);
                    break;
                case KkmParamType.AddressOperatorDs:
                    fptr.setParam(1005, value_str);
                    break;
                case KkmParamType.AddressClient:
                    fptr.setParam(1008, value_str);
                    break;
                case KkmParamType.RazmerVoznagrBankAgent:
                    // This attribute is rejected outright, whatever value is passed.
                    throw new NotSupportedException();
                case KkmParamType.InnOperatoraDs:
                    fptr.setParam(1016, value_str);
                    break;
                case KkmParamType.NameOperatorDs:
                    fptr.setParam(1026, value_str);
                    break;
                case KkmParamType.OperationBankAgent:
                    fptr.setParam(1044, value_str);
                    break;
                case KkmParamType.SnoType:
                    // A null tax system maps to 0 in GetAtolTaxTypeSystem, so tag 1055 is still
                    // written, with the value 0.
                    var value_CheckTaxTypeSystem1055 = iValue as TaxTypeSystem?;
                    fptr.setParam(1055, GetAtolTaxTypeSystem(value_CheckTaxTypeSystem1055));
                    break;
                case KkmParamType.PriznakAgenta:
                    // A null agent sign throws ArgumentNullException inside GetAtolPriznakAgenta,
                    // so tag 1057 is never written with an empty value.
                    var value_PriznakAgenta1057 = iValue as PriznakAgenta?;
                    fptr.setParam(1057, GetAtolPriznakAgenta(value_PriznakAgenta1057));
                    break;
                case KkmParamType.AddressFns:
                    fptr.setParam(1060, value_str);
                    break;
                case KkmParamType.PhonePlatejAgent:
                    fptr.setParam(1073, value_str);
                    break;
                case KkmParamType.PhoneOperatorPrijemaPlatej:
                    fptr.setParam(1074, value_str);
                    break;
                case KkmParamType.PhoneOperatorDs:
                    fptr.setParam(1075, value_str);
                    break;
                // Tag 1084 is built by WriteDopUserRequisite_1084 from its name and value parts,
                // and writing it directly is refused.
                case KkmParamType.DopUserRequisite:
                    throw new SpanishInquisitionException(string.Format("Данный составной атрибут {0}({1}) передается через отдельный метод", (int) iParamType, iParamType.DescriptionAttr()));
                case KkmParamType.EmailSenderCheck:
                    fptr.setParam(1117, value_str);
                    break;
                case KkmParamType.CodeTovNomenkl:
                    throw new SpanishInquisitionException(string.Format("Данный составной атрибут {0}({1}) передается через отдельный метод", (int) iParamType, iParamType.DescriptionAttr()));
                // Correction type goes through GetAtolCorrectionType. Only Precription and
                // Independently are accepted, as 1 and 2.
                case KkmParamType.CorrectionType:
                    var value_Correct1173 = iValue as CorrectionType?;
                    fptr.setParam(1173, GetAtolCorrectionType(value_Correct1173));
                    break;
                case KkmParamType.OsnovanieCorrection:
                    throw new SpanishInquisitionException(string.Format("Данный составной атрибут {0}", (int)iParamType) + "(" + iParamType.DescriptionAttr() + ") передается через отдельный метод");
                case KkmParamType.OsnovanieCorrectionName:
                    fptr.setParam(1177, value_str);
                    break;
                case KkmParamType.DateCorrectionRaschet:
                    // Requires a DateTime value. A missing or wrongly typed date throws
                    // InvalidOperationException from .Value.
                    fptr.setParam(1178, value_datetime.Value);
                    break;
                case KkmParamType.NomerPredpisaniaNalogOrgana:
                    fptr.setParam(1179, value_str);
                    break;
                case KkmParamType.MestoRascheta:
                    fptr.setParam(1187, value_str);
                    break;
                case KkmParamType.DopCheckRequisiteBso:
                    fptr.setParam(1192, value_str);
                    break;
                case KkmParamType.PredmetRascheta:
                    var value_PredmetRascheta1212 = iValue as PredmetRascheta?;
                    fptr.setParam(1212, GetAtolPredmetRascheta(value_PredmetRascheta1212));
                    break;
                case KkmParamType.SposobRascheta:
                    var value_SposobRascheta1214 = iValue as SposobRascheta?;
                    fptr.setParam(1214, GetAtolSposobRascheta(value_SposobRascheta1214));
                    break;
                case KkmParamType.Pokupatel:
                    fptr.setParam(1227, value_str);
                    break;
                case KkmParamType.InnPokupatela:
                    fptr.setParam(1228, value_str);
                    break;
                case KkmParamType.Akciz:
                    // Excise must arrive as a double; any other type makes value_double null and
                    // .Value throw.
                    fptr.setParam(1229, value_double.Value);
                    break;
                case KkmParamType.KodStranyProishTovara:
                    fptr.setParam(1230, value_str);
                    break;
                case KkmParamType.NomerTamojDeclaration:
                    fptr.setParam(1231, value_str);
                    break;
                // These values only exist inside compound tags built by WriteMarkingCode_1162,
                // WritePostavschikDataInPosition_1224 or WriteDopUserRequisite_1084, so setting
                // them alone throws.
                case KkmParamType.MarkBarCodePreparedData:
                case KkmParamType.MarkType:
                case KkmParamType.MarkGtin:
                case KkmParamType.MarkSerialNumber:
                case KkmParamType.DopUserRequisiteName:
                case KkmParamType.DopUserRequisiteValue:
                case KkmParamType.PhonePostavschika:
                case KkmParamType.NamePostavschika:
                case KkmParamType.InnPostavschika:
                    throw new SpanishInquisitionException(string.Format("Данный параметр {0}({1}) не является атрибутом или передается исключительно в составе другого атрибута на кассу", (int) iParamType, iParamType.DescriptionAttr()));
                case KkmParamType.DepartmentNumber:
                    // The department is a driver parameter rather than a numbered tag, and it
                    // needs an int value.
                    fptr.setParam(Constants.LIBFPTR_PARAM_DEPARTMENT, value_int.Value);
                    break;
                case KkmParamType.DopPositionBso:
                    fptr.setParam(1191, value_str);
                    break;
                case KkmParamType.EdIzmPredmetaRasch:
                    fptr.setParam(1197, value_str);
                    break;
                case KkmParamType.PostavschikDataPredmRasch:
                    throw new SpanishInquisitionException(string.Format("Данный составной атрибут {0}({1}) передается через отдельный метод", (int) iParamType, iParamType.DescriptionAttr()));
                case KkmParamType.PriznakAgentaPredmRasch:
                    var value_PriznakAgenta1222 = iValue as PriznakAgenta?;
                    fptr.setParam(1222, GetAtolPriznakAgenta(value_PriznakAgenta1222));
                    break;
                case KkmParamType.AgentDataPredmRasch:
                    throw new SpanishInquisitionException(string.Format("Данный составной атрибут {0}({1}) передается через отдельный метод", (int) iParamType, iParamType.DescriptionAttr()));
                // Any parameter type not listed above throws ArgumentOutOfRangeException, naming
                // the offending value.
                default:
                    throw new ArgumentOutOfRangeException("iParamType", iParamType, null);
            }
        }

        /// <summary>
        /// The order here is the order in which values are set on the driver before openReceipt. It
        /// runs cashier login, user requisite 1084, correction basis and type for correction
        /// checks, tax system, then buyer fields for ordinary checks. After those come the BSO
        /// requisite, the receipt type, the old-VAT flag and forced printing.
        /// </summary>
        protected override void OpenCheck(KkmCheck iKkmCheck)
        {
            var paramsList = iKkmCheck.DopOpenParamsList;
            LoginViaKassir(paramsList);
            WriteDopUserRequisite_1084(paramsList);

            //Прием основания для коррекции
            if (iKkmCheck.IsCorrectionCheckType())
            {
                // For correction checks the basis tag 1174 is assembled first; it needs a
                // correction date, or it throws.
                WriteOsnovanieCorrection_1174(paramsList);
                TryGetAndWriteAttribute<CorrectionType?>(paramsList, KkmParamType.CorrectionType);
            }

            TryGetAndWriteAttribute<TaxTypeSystem?>(paramsList, KkmParamType.SnoType);

            if (!iKkmCheck.IsCorrectionCheckType())
            {
                // Place of settlement, client address, sender email and buyer name and INN are
                // sent only for non-correction checks.
                TryGetAndWriteAttribute<string>(paramsList, KkmParamType.MestoRascheta);
                TryGetAndWriteAttribute<string>(paramsList, KkmParamType.AddressClient);
                TryGetAndWriteAttribute<string>(paramsList, KkmParamType.EmailSenderCheck);
                TryGetAndWriteAttribute<string>(paramsList, KkmParamType.Pokupatel);
                TryGetAndWriteAttribute<string>(paramsList, KkmParamType.InnPokupatela);
            }

            // Under FFD 1.1 the BSO requisite is sent for every check type. Under other versions
            // it is sent only for non-correction checks; for example, an FFD 1.05 correction check
            // skips it.
            if (Status.FfdVersion == FfdVersion.Ffd11)
                TryGetAndWriteAttribute<string>(paramsList, KkmParamType.DopCheckRequisiteBso);
            else
            {
                if (!iKkmCheck.IsCorrectionCheckType())
                    TryGetAndWriteAttribute<string>(paramsList, KkmParamType.DopCheckRequisiteBso);
            }
            
            #region Установка типа чека

            // A null CheckType throws ArgumentNullException in GetAtolCheckType before openReceipt
            // is reached.
            var atolCheckType = GetAtolCheckType(iKkmCheck.CheckType);
            fptr.setParam(Constants.LIBFPTR_PARAM_RECEIPT_TYPE, atolCheckType);

            #endregion

            #region Применение передачи НДС в чеке

            // On the Atol25 platform old-VAT checks are refused with NotSupportedException before
            // the receipt opens. On other platforms driver parameter 65738 is set to true.
            if (iKkmCheck.IsOldNds)
            {
                if (Status.KkmPlatform == KkmPlatform.Atol25)
                    throw new NotSupportedException("Передача НДС 18% или 18/118 не поддерживается более на платформе 2.5 в соответствии с изменениями АТОЛ в прошивке (>=8541). По предложению АТОЛ следует переходить на новую платформу.");

                fptr.setParam(65738, true);
            }

            #endregion

            // Forced check printing is applied for this receipt only when configured. Yes enables
            // printing and No suppresses it, and the state is not restored afterwards.
            if (Options.ForceCheckPrinting != ForceYesNo.Default)
                SetKkmCheckPrintingState(Options.ForceCheckPrinting == ForceYesNo.Yes);

            var res = fptr.openReceipt();
            if (res < 0)
                throw new Exception(string.Format("Ошибка открытия чека.\r\n\r\n{0}", GetErrorDescription()));
        }
        
        /// <summary>
        /// Sends the receipt total as a sum parameter. MakeAutoCheckSubItog calls this with
        /// CntCheck.Total when no total has been entered yet.
        /// </summary>
        protected override void SetCheckItogInternal(double iSum)
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_SUM, iSum);
            var res = fptr.receiptTotal();
            if (res < 0)
                throw new Exception(string.Format("Ошибка установки итога чека.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// The tax group goes through GetAtolTaxTypeGroup, so a configured TaxTypeNumber overrides
        /// the default driver code. The error message formats the sum with two decimals; for
        /// example, 12.5 is shown as 12.50.
        /// </summary>
        protected override void SetCheckNalogInternal(TaxTypeGroup iTaxTypeGroup, double iSum)
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_TAX_TYPE, GetAtolTaxTypeGroup(iTaxTypeGroup));
            fptr.setParam(Constants.LIBFPTR_PARAM_TAX_SUM, iSum);
            var r = fptr.receiptTax();
            
            if (r < 0)
                throw new Exception(string.Format("Ошибка передачи налога {0}={1:N2} из чека на кассу\r\n\r\n{2}", 
                    iTaxTypeGroup.DescriptionAttr(), iSum, GetErrorDescription()));
        }

        /// <summary>
        /// The total and missing taxes are pushed before closing, so a receipt with no payment
        /// still gets its total. Close failures split into three outcomes: the close call itself
        /// failed, the document is still open, or it closed but did not print.
        /// </summary>
        protected override void CloseCheck(KkmCheck iKkmCheck)
        {
            MakeAutoCheckSubItog();
            //закрытие чека
            var closeReceiptErrorCode = fptr.closeReceipt();
            if (closeReceiptErrorCode < 0)
                throw new Exception(string.Format("Ошибка закрытия чека.\r\n\r\n{0}", GetErrorDescription()));

            // Only a negative checkDocumentClosed result leads to the extra checks. A non-negative
            // result ends the method without reading any of them.
            var r = fptr.checkDocumentClosed();
            if (r < 0)
            {
                // Boolean driver parameter 65644 is read into document_closed. False raises the
                // "document not closed" error, which advises cancelling and forming the receipt
                // again.
                bool document_closed = fptr.getParamBool(65644);
                    
                if (!document_closed)
                    throw new Exception(string.Format("Ошибка закрытия чека. ДОКУМЕНТ НЕ ЗАКРЫТ. Рекомендутеся его отменить и сформировать заново.\r\n\r\n{0}", GetErrorDescription()));

                // The printed flag, driver parameter 65709, is checked only when printing could
                // have been expected. That means ForceCheckPrinting is not No and the check is not
                // electronic.
                if (Options.ForceCheckPrinting != ForceYesNo.No && !CntCheck.IsElectronicCheck)
                {
                    bool isPrinted = fptr.getParamBool(65709);
                    if (!isPrinted)
                    {
                        throw new Exception(string.Format("Ошибка при закрытии чека. ДОКУМЕНТ ЗАКРЫТ, НО НЕ НАПЕЧАТАН. Рекомендутеся устранить неполадку и перезагрузить кассу для допечати документа\r\n\r\n{0}", GetErrorDescription()));
                    }
                }
            }
        }
        
        /// <summary>
        /// Sends taxes only for correction checks whose FfdVersion passes IsFfd10105. Taxes with a
        /// custom value are skipped, and so are empty ones. For every other check this loop sends
        /// nothing.
        /// </summary>
        private void ApplyAbsentCheckNalogs()
        {
            var isCorrectionCheckType = CntCheck.IsCorrectionCheckType() && CntCheck.FfdVersion.IsFfd10105();

            foreach (var nalog in CntCheck.GetAllNalogs())
            {
                if (nalog.HasCustomValue) 
                    continue;

                if (isCorrectionCheckType && !nalog.IsEmpty())
                    SetCheckNalogInternal(nalog.TaxType, nalog.GetValue(true));
            }
        }

        /// <summary>
        /// Cancels the open receipt on the device; a negative driver result throws.
        /// </summary>
        protected override void CancelCheckInternal()
        {
            var res = fptr.cancelReceipt();
            if (res < 0)
                throw new Exception(string.Format("Ошибка отмены чека.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Per-position attributes are set on the driver in a fixed order before registration.
        /// These are marking code, supplier data, excise, origin country, customs declaration, tax
        /// type, BSO, unit, department, subject and payment method. Name, price and quantity come
        /// last, and registration() consumes all of them.
        /// </summary>
        protected override void RegisterPositionInternal(KkmCheckPosition iPosition)
        {
            // The marking code is written only when the position reports HasMarkirovka1162. Its
            // validation can throw before anything else of the position is sent.
            if (iPosition.HasMarkirovka1162())
                WriteMarkingCode_1162(iPosition.DopParamsList);
            WritePostavschikDataInPosition_1224(iPosition.DopParamsList);
            TryGetAndWriteAttribute<double?>(iPosition.DopParamsList, KkmParamType.Akciz);
            TryGetAndWriteAttribute<string>(iPosition.DopParamsList, KkmParamType.KodStranyProishTovara);
            TryGetAndWriteAttribute<string>(iPosition.DopParamsList, KkmParamType.NomerTamojDeclaration);

            // A null position tax type throws ArgumentNullException here, before name, price or
            // quantity are set.
            int paramTaxTypeGroup = GetAtolTaxTypeGroup(iPosition.TaxType);
            fptr.setParam(Constants.LIBFPTR_PARAM_TAX_TYPE, paramTaxTypeGroup);
            TryGetAndWriteAttribute<string>(iPosition.DopParamsList, KkmParamType.DopPositionBso);
            TryGetAndWriteAttribute<string>(iPosition.DopParamsList, KkmParamType.EdIzmPredmetaRasch);
            TryGetAndWriteAttribute<int?>(iPosition.DopParamsList, KkmParamType.DepartmentNumber);
            TryGetAndWriteAttribute<PredmetRascheta?>(iPosition.DopParamsList, KkmParamType.PredmetRascheta);
            TryGetAndWriteAttribute<SposobRascheta?>(iPosition.DopParamsList, KkmParamType.SposobRascheta);
            
            fptr.setParam(Constants.LIBFPTR_PARAM_COMMODITY_NAME, iPosition.Name);
            // The price sent is CalculatedPrice, not any other price the position may hold.
            fptr.setParam(Constants.LIBFPTR_PARAM_PRICE, iPosition.CalculatedPrice);
            fptr.setParam(Constants.LIBFPTR_PARAM_QUANTITY, iPosition.Count);
            var r = fptr.registration();
            if (r < 0)
                throw new Exception(string.Format("Ошибка регистрации позиции.\r\n\r\n{0}", GetErrorDescription()));

        }

        /// <summary>
        /// Each payment first runs MakeAutoCheckSubItog, so the total is on the receipt before the
        /// first payment is accepted. The payment type is mapped through GetAtolPaymentType, and
        /// the sum goes to driver parameter 65565.
        /// </summary>
        protected override void ApplyPayment(KkmPayment iPayment)
        {
            MakeAutoCheckSubItog();
            int atolPaymentType = GetAtolPaymentType(iPayment.PaymentType);
            fptr.setParam(Constants.LIBFPTR_PARAM_PAYMENT_TYPE, atolPaymentType);
            fptr.setParam(65565, iPayment.Sum);

            var r = fptr.payment();
            if (r < 0)
                throw new Exception(string.Format("Ошибка внесения оплаты по чеку.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Sends CntCheck.Total only once per receipt, and only outside manual-total mode. For
        /// example, with two payments the first call sends the total and sets IsItogEntered, and
        /// the second call skips it. ApplyAbsentCheckNalogs runs on every call.
        /// </summary>
        void MakeAutoCheckSubItog()
        {
            //если в чеке еще нет итога, то дадим запустить авторасчет итога
            if (!CntCheck.IsItogEntered)
            {
                if (!CntCheck.IsManualTotalMode)
                {
                    SetCheckItogInternal(CntCheck.Total);

                    //подтвержаем передачу итога
                    CntCheck.IsItogEntered = true;
                }
            }

            ApplyAbsentCheckNalogs();
        }

        /// <summary>
        /// Queries the shift state and checks success through CheckError, not through queryData's
        /// result. Opened, closed and expired states map to SmenaState, and any other state throws.
        /// </summary>
        protected override KkmSmenaInfo GetSmenaInfo()
        {
            var ki = new KkmSmenaInfo();

            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, Constants.LIBFPTR_DT_SHIFT_STATE);
            fptr.queryData();
            CheckError();

            uint modeSmena = fptr.getParamInt(Constants.LIBFPTR_PARAM_SHIFT_STATE);
            uint nomerSmena = fptr.getParamInt(Constants.LIBFPTR_PARAM_SHIFT_NUMBER);

            // IsIn is given the single opened constant here, so this branch behaves as an equality
            // test.
            if (modeSmena.IsIn<uint>(Constants.LIBFPTR_SS_OPENED))
                ki.SmenaState = SmenaState.Opened;

            else if (modeSmena == Constants.LIBFPTR_SS_CLOSED)
                ki.SmenaState = SmenaState.Closed;

            else if (modeSmena == Constants.LIBFPTR_SS_EXPIRED)
                ki.SmenaState = SmenaState.Expired;

            else
                throw new SpanishInquisitionException(string.Format("Неизвестное состояние смены: {0}", modeSmena));

            //получаем время ДО которого смену необходимо закрыть
            if (ki.SmenaState != SmenaState.Closed)
                ki.ExpireDateTime = fptr.getParamDateTime(Constants.LIBFPTR_PARAM_DATE_TIME);

            // The shift number is read as uint and cast to int.
            ki.SmenaShiftNumber = (int)nomerSmena;

            return ki;
        }

        /// <summary>
        /// Reads the current receipt state. The receipt-type field decides which kind of receipt is
        /// open, and the closed value means none, leaving OpenedCheckType null. The four correction
        /// kinds also set HasOpenedCorrection, and an unknown value throws.
        /// </summary>
        protected override KkmCurrentCheckInfo GetCurrentCheckInfo()
        {
            //получим состояние чека
            var kcsi = new KkmCurrentCheckInfo();
            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, Constants.LIBFPTR_DT_RECEIPT_STATE);
            var res = fptr.queryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации о последненм чеке.\r\n\r\n{0}", GetErrorDescription()));

            uint checkState = fptr.getParamInt(Constants.LIBFPTR_PARAM_RECEIPT_TYPE);
            uint checkShiftNumber = fptr.getParamInt(Constants.LIBFPTR_PARAM_RECEIPT_NUMBER);
            
            //Получим тип чека
            switch (checkState)
            {
                case Constants.LIBFPTR_RT_CLOSED:
                    kcsi.OpenedCheckType = null;
                    break;
                case Constants.LIBFPTR_RT_SELL:
                    kcsi.OpenedCheckType = CheckType.Sell;
                    break;
                case Constants.LIBFPTR_RT_SELL_RETURN:
                    kcsi.OpenedCheckType = CheckType.Return;
                    break;
                case Constants.LIBFPTR_RT_SELL_CORRECTION:
                    kcsi.OpenedCheckType = CheckType.SellCorrection;
                    kcsi.HasOpenedCorrection = true;
                    break;
                case Constants.LIBFPTR_RT_SELL_RETURN_CORRECTION:
                    kcsi.OpenedCheckType = CheckType.ReturnCorrection;
                    kcsi.HasOpenedCorrection = true;
                    break;
                case Constants.LIBFPTR_RT_BUY:
                    kcsi.OpenedCheckType = CheckType.Buy;
                    break;
                case Constants.LIBFPTR_RT_BUY_RETURN:
                    kcsi.OpenedCheckType = CheckType.BuyReturn;
                    break;
                case Constants.LIBFPTR_RT_BUY_CORRECTION:
                    kcsi.OpenedCheckType = CheckType.BuyCorrection;
                    kcsi.HasOpenedCorrection = true;
                    break;
                case Constants.LIBFPTR_RT_BUY_RETURN_CORRECTION:
                    kcsi.OpenedCheckType = CheckType.BuyReturnCorrection;
                    kcsi.HasOpenedCorrection = true;
                    break;
                default:
                    throw new SpanishInquisitionException(string.Format("Неизвестное состояние чека: {0}", checkState));
            }

            // CheckShiftNumber is taken from the receipt-number field of the same query.
            kcsi.CheckShiftNumber = (int)checkShiftNumber;

            return kcsi;
        }

        /// <summary>
        /// Queries the fiscal storage for its last document. The document number is returned as a
        /// decimal string, together with its date and fiscal sign.
        /// </summary>
        protected override KkmFnDocInfo GetLastFnDocInfo()
        {
            //запросим информацию о последнем фискальном документе
            var kfddi = new KkmFnDocInfo();
            fptr.setParam(Constants.LIBFPTR_PARAM_FN_DATA_TYPE, Constants.LIBFPTR_FNDT_LAST_DOCUMENT);
            var res = fptr.fnQueryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации о последнем фискальном документе.\r\n\r\n{0}", GetErrorDescription()));

            kfddi.Id = fptr.getParamInt(Constants.LIBFPTR_PARAM_DOCUMENT_NUMBER).ToString();
            kfddi.Date = fptr.getParamDateTime(Constants.LIBFPTR_PARAM_DATE_TIME);
            kfddi.FiscalSign = fptr.getParamString(Constants.LIBFPTR_PARAM_FISCAL_SIGN);

            return kfddi;
        }

        /// <summary>
        /// Only the count of documents not yet sent is filled in; the other KkmOfdInfo fields stay
        /// at their defaults.
        /// </summary>
        protected override KkmOfdInfo GetOfdExchangeInfo()
        {
            var kofdi = new KkmOfdInfo();

            //запросим информацию об обмене с офд
            fptr.setParam(Constants.LIBFPTR_PARAM_FN_DATA_TYPE, Constants.LIBFPTR_FNDT_OFD_EXCHANGE_STATUS);
            var res = fptr.fnQueryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации об обмене с ОФД.\r\n\r\n{0}", GetErrorDescription()));

            kofdi.UnsentDocCount = (int)fptr.getParamInt(Constants.LIBFPTR_PARAM_DOCUMENTS_COUNT);
            return kofdi;
        }

        /// <summary>
        /// Returns the cash sum the device reports after a cash-sum data query. A negative query
        /// result throws before the sum is read.
        /// </summary>
        protected override double GetMoneyBalance()
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, Constants.LIBFPTR_DT_CASH_SUM);
            var res = fptr.queryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации о количестве наличных на кассе.\r\n\r\n{0}", GetErrorDescription()));

            return fptr.getParamDouble(Constants.LIBFPTR_PARAM_SUM);
        }

        /// <summary>
        /// Builds device information from several queries in sequence. The first gives model,
        /// serial and fiscalised flag. Two firmware queries with 65609 set to 0 and then 1 follow,
        /// and a fiscal storage query runs only when one is present. The driver version comes from
        /// the library, not the device.
        /// </summary>
        protected override KkmInfo GetKkmInfo()
        {
            var info = new KkmInfo();

            //1. получим информацию о типе устройства
            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, 0);
            var res = fptr.queryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации об устройстве.\r\n\r\n{0}", GetErrorDescription()));
                        
            info.DriverVersion = fptr.version();
            info.DeviceName = fptr.getParamString(Constants.LIBFPTR_PARAM_MODEL_NAME);
            info.IsFiscalized = fptr.getParamBool(65662);
            info.ZavodNumber = fptr.getParamString(Constants.LIBFPTR_PARAM_SERIAL_NUMBER);

            //2. получим версию прошивки устройства 
            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, 2);
            fptr.setParam(65609, 0);
            res = fptr.queryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации о прошивке устройства.\r\n\r\n{0}", GetErrorDescription()));
            
            // The firmware string decides the platform below; for example, "5.8.0" with
            // configuration "123" becomes "5.8.0 | 123" and maps to Atol50.
            info.FirmwareVersion = fptr.getParamString(65604);

            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, 2);
            fptr.setParam(65609, 1);
            res = fptr.queryData();
            // The configuration string is read before its query result is checked. A failed query
            // throws and the read value is dropped.
            var configurationVersion = fptr.getParamString(65604); 

            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации о конфигурации прошивки устройства.\r\n\r\n{0}", GetErrorDescription()));

            //добавлем к версии версию конфигурации
            if (configurationVersion.IsNotNullOrEmpty())
                info.FirmwareVersion += " | " + configurationVersion;

            //определим платформу ККТ по версии прошивки
            info.KkmPlatform = GetAtolKkmPlatform(info.FirmwareVersion);

            // HasNoFn is the inverse of driver flag 65707. Fiscal storage serial and description
            // are queried only when that flag is true.
            info.HasNoFn = !fptr.getParamBool(65707);
            if (info.HasNoFn != true)
            {
                //считаем информацию о ФН
                fptr.setParam(Constants.LIBFPTR_PARAM_FN_DATA_TYPE, Constants.LIBFPTR_FNDT_FN_INFO);
                res = fptr.fnQueryData();
                if (res < 0)
                    throw new Exception(string.Format("Ошибка получения информации о ФН.\r\n\r\n{0}", GetErrorDescription()));

                string serialNumber = fptr.getParamString(Constants.LIBFPTR_PARAM_SERIAL_NUMBER);
                string fnDescription = fptr.getParamString(65636);
                bool fnExpired = fptr.getParamBool(65679);

                info.FnSerialNumber = serialNumber;
                info.FnDescription = fnDescription;
                // An expired flag from the storage query does not throw; it only appends a marker
                // to the description.
                if (fnExpired)
                    info.FnDescription += " (НЕКОРРЕКТНЫЙ ФН)";
            }

            return info;
        }

        /// <summary>
        /// Reads the registration data from the fiscal storage tag by tag. Tag 1062 goes through
        /// GetTaxTypeSystemFromAtol, where 0 becomes null, and tag 1209 through
        /// GetFfdVersionFromAtolFfd. That second mapper throws on any code other than 0, 100, 105
        /// or 110, which fails the whole call.
        /// </summary>
        protected override KkmRegistrationInfo GetRegistrationInfo()
        {
            //опрос регистрационной карты ФН
            fptr.setParam(Constants.LIBFPTR_PARAM_FN_DATA_TYPE, Constants.LIBFPTR_FNDT_REG_INFO);
            var res = fptr.fnQueryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка получения информации об регистрации.\r\n\r\n{0}", GetErrorDescription()));

            uint taxSystem = fptr.getParamInt(1062);
            uint fnFfd = fptr.getParamInt(1209);
            bool onlineOperationSign = fptr.getParamBool(1108);
            bool auditorSign = fptr.getParamBool(1109);
            bool isRetailIndustrySign = fptr.getParamBool(1126);
            bool gambling = fptr.getParamBool(1193);
            bool excisableGoods = fptr.getParamBool(1207);
            string address = fptr.getParamString(1187);
            string tableFnsWeb = fptr.getParamString(1060);
            string adressRaschet = fptr.getParamString(1009);
            string email = fptr.getParamString(1117);
            string serialNumber = fptr.getParamString(1037);
            string innOfd = fptr.getParamString(1017);
            string innOrg = fptr.getParamString(1018);
            string nameOrg = fptr.getParamString(1048);
            string ofdNameSettingSign = fptr.getParamString(1046);

            // The mapping is fixed: tag 1126 fills IsLottery, tag 1009 fills AddressRaschetov, tag
            // 1187 fills AddressMestaRaschetov and tag 1037 fills RegNumDevice.
            var kri = new KkmRegistrationInfo
            {
                TaxSystem = GetTaxTypeSystemFromAtol((int)taxSystem),
                FfdVersion = GetFfdVersionFromAtolFfd((int)fnFfd),
                IsRaschetInInternet = onlineOperationSign,
                IsRaschetUslug = auditorSign,
                IsLottery = isRetailIndustrySign,
                IsAzartGames = gambling,
                IsPodakcizTovar = excisableGoods,
                AddressRaschetov = adressRaschet,
                AddressMestaRaschetov = address,
                EmailSenderOrg = email,
                FnsWebSite = tableFnsWeb,
                OfdName = ofdNameSettingSign,
                RegNumDevice = serialNumber,
                InnOfd = innOfd,
                InnOrg = innOrg,
                NameOrg = nameOrg,
            };
            
            return kri;
        }

        protected override string GetLastCheckTextContentInternal()
        {
            // Print renders a 50-column virtual check when printing was suppressed or the check is
            // electronic, and reads the device's printed text otherwise. Default always reads the
            // device text, so it throws in those two cases. TLV returns the fiscal document for
            // Status.LastFiscalDocumentNumber.
            switch (Options.LastCheckContentPrintMode)
            {
                case LastCheckPrintMode.Print:
                    if (Options.ForceCheckPrinting == ForceYesNo.No ||     //если чек о было запрещено печатать
                        CntCheck.IsElectronicCheck)//если чек электронный 
                        return KkmTextPrintHelper.PrintCheck(this, CntCheck, 50);

                    else
                        return GetPrintCheckContent();

                case LastCheckPrintMode.Default:
                    return GetPrintCheckContent();

                case LastCheckPrintMode.Virtual:
                    return KkmTextPrintHelper.PrintCheck(this, CntCheck, 50);

                case LastCheckPrintMode.TLV:
                    return GetFnDocumentContent(Status.LastFiscalDocumentNumber);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reads the text of the last printed document through the driver's record-reading API. The
        /// driver assigns a records ID in beginReadRecords, and every later read and the final
        /// endReadRecords must pass that same ID back. With no records the result is an empty
        /// string.
        /// </summary>
        private string GetPrintCheckContent()
        {
            if (Options.ForceCheckPrinting == ForceYesNo.No ||     //если чек о было запрещено печатать
                CntCheck.IsElectronicCheck)                         //если чек электронный 
                throw new SpanishInquisitionException("Для электронных чеков нормальной печати от кассы не дождешься");

            var res = new StringBuilder();

            // Driver parameter 65668 is set to 0 before reading begins. The records ID is then
            // taken from parameter 65764.
            fptr.setParam(65668, 0);
            fptr.beginReadRecords();

            var recordID = fptr.getParamString(65764);

            // Each successful read returns 0 and yields one text line. The first non-zero result,
            // whether end of data or error, stops the loop without throwing.
            while (ReadNextRecord(recordID) == 0)
            {
                string line = fptr.getParamString(Constants.LIBFPTR_PARAM_TEXT);
                res.AppendLine(line);
            }

            fptr.setParam(65764, recordID);
            // Only endReadRecords is checked for failure. Its error message suggests switching the
            // last-check mode to the virtual check if the error repeats.
            var r = fptr.endReadRecords();
            if (r < 0)
                throw new Exception(string.Format("Ошибка получения текста последнего чека.\r\n\r\n{0}" + 
                    ". В случае повторения данной ошибки рекомендуется переключить параметр 'Режим вывода содержимого последнего чека' в значение 'Виртуальный чек'.", 
                    GetErrorDescription()));
            
            return res.ToString();
        }

        /// <summary>
        /// The platform decides where names come from. Atol50 reads device settings 240 to 248, and
        /// Atol25 reads field 1 of table 12, rows 1 to 9. Cash is always the fixed "Наличными", and
        /// any other platform throws.
        /// </summary>
        protected override string GetPaymentNameInternal(PaymentType iPaymentType)
        {
            if (Status.KkmPlatform == KkmPlatform.Atol50)
            {
                switch (iPaymentType)
                {
                    case PaymentType.Nalichnimi:
                        return "Наличными";

                    case PaymentType.Beznalichnimi:
                        // On Atol50 a failed settings read returns null. The first four non-cash
                        // types then fall back to the enum's DescriptionAttr; for example, an
                        // empty setting 240 yields the description of Beznalichnimi.
                        var name1 = GetSettingsValueOrDefaultInternal<string>(240);
                        return name1.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name1;

                    case PaymentType.PredvOplata_Avans:
                        var name2 = GetSettingsValueOrDefaultInternal<string>(241);
                        return name2.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name2;

                    case PaymentType.PostOplata_Credit:
                        var name3 = GetSettingsValueOrDefaultInternal<string>(242);
                        return name3.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name3;

                    case PaymentType.InayaFormaOplaty_VstrechnPredstavl:
                        var name4 = GetSettingsValueOrDefaultInternal<string>(243);
                        return name4.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name4;

                    // Types 6 to 10 return the stored name as read, with no fallback, so the
                    // result may be null or empty.
                    case PaymentType.TipOplati6:
                        var name5 = GetSettingsValueOrDefaultInternal<string>(244);
                        return name5;

                    case PaymentType.TipOplati7:
                        var name6 = GetSettingsValueOrDefaultInternal<string>(245);
                        return name6;

                    case PaymentType.TipOplati8:
                        var name7 = GetSettingsValueOrDefaultInternal<string>(246);
                        return name7;

                    case PaymentType.TipOplati9:
                        var name8 = GetSettingsValueOrDefaultInternal<string>(247);
                        return name8;

                    case PaymentType.TipOplati10:
                        var name9 = GetSettingsValueOrDefaultInternal<string>(248);
                        return name9;

                    default:
                        throw new ArgumentOutOfRangeException("iPaymentType", iPaymentType, null);
                }
            }

            if (Status.KkmPlatform == KkmPlatform.Atol25)
            {
                switch (iPaymentType)
                {
                    case PaymentType.Nalichnimi:
                        return "Наличными";

                    case PaymentType.Beznalichnimi:
                        // On Atol25 a failed table read throws instead of falling back, because
                        // the table-read path raises errors.
                        var name1 = GetTableValue<string>(12, 1, 1, TableFieldType.String);
                        return name1.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name1;

                    case PaymentType.PredvOplata_Avans:
                        var name2 = GetTableValue<string>(12, 2, 1, TableFieldType.String);
                        return name2.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name2;

                    case PaymentType.PostOplata_Credit:
                        var name3 = GetTableValue<string>(12, 3, 1, TableFieldType.String);
                        return name3.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name3;

                    case PaymentType.InayaFormaOplaty_VstrechnPredstavl:
                        var name4 = GetTableValue<string>(12, 4, 1, TableFieldType.String);
                        return name4.IsNullOrEmpty() ? iPaymentType.DescriptionAttr() : name4;

                    case PaymentType.TipOplati6:
                        return GetTableValue<string>(12, 5, 1, TableFieldType.String);

                    case PaymentType.TipOplati7:
                        return GetTableValue<string>(12, 6, 1, TableFieldType.String);

                    case PaymentType.TipOplati8:
                        return GetTableValue<string>(12, 7, 1, TableFieldType.String);

                    case PaymentType.TipOplati9:
                        return GetTableValue<string>(12, 8, 1, TableFieldType.String);

                    case PaymentType.TipOplati10:
                        return GetTableValue<string>(12, 9, 1, TableFieldType.String);

                    default:
                        throw new ArgumentOutOfRangeException("iPaymentType", iPaymentType, null);
                }
            }

            throw new SpanishInquisitionException(string.Format("Ошибка определения названия типа оплаты - НЕДОПУСТИМАЯ ПЛАТФОРМА {0}", Status?.KkmPlatform));
        }

        /// <summary>
        /// Issues a data query with type 41. A result of 1 or 2 reports the device as not
        /// connected. Any other result, negative ones included, falls through to the driver's own
        /// isOpened flag.
        /// </summary>
        public override bool IsConnected()
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, 41);
            var res = fptr.queryData();
            if (res.IsIn(1, 2))
                return false;

            return fptr.isOpened();
        }

        /// <summary>
        /// Returns the shared driver instance itself. Settings or parameters changed through it
        /// affect every later call on this object.
        /// </summary>
        public override object GetDriverObject()
        {
            return fptr;
        }

        /// <summary>
        /// Asks the device for its clock. A negative query result throws before the date is read.
        /// </summary>
        protected override DateTime GetDateTimeInternal()
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_DATA_TYPE, Constants.LIBFPTR_DT_DATE_TIME);
            var res = fptr.queryData();
            if (res < 0)
                throw new Exception(string.Format("Ошибка запроса даты ККМ.\r\n\r\n{0}", GetErrorDescription()));

            return fptr.getParamDateTime(Constants.LIBFPTR_PARAM_DATE_TIME);
        }

        /// <summary>
        /// Registers a cash deposit of iSum; a negative driver result throws with the driver's
        /// message.
        /// </summary>
        protected override void AddMoneyInternal(double iSum)
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_SUM, iSum);
            var r = fptr.cashIncome();

            if (r < 0)
                throw new Exception(string.Format("Ошибка внесения денег на кассу.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Registers a cash withdrawal of iSum; a negative driver result throws.
        /// </summary>
        protected override void RemoveMoneyInternal(double iSum)
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_SUM, iSum);
            var r = fptr.cashOutcome();

            if (r < 0)
                throw new Exception(string.Format("Ошибка выплаты денег из кассы.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Does nothing when check printing is forced off, so no text reaches the device in that
        /// mode. Alignment and wrapping, driver parameter 65537, are set only when given. The
        /// printText result is not examined.
        /// </summary>
        protected override void PrintText(KkmNonFiscalText iNonFiscalText)
        {
            if (Options.ForceCheckPrinting == ForceYesNo.No)
                return;

            fptr.setParam(Constants.LIBFPTR_PARAM_TEXT, iNonFiscalText.Text);

            if (iNonFiscalText.Align != null)
                fptr.setParam(Constants.LIBFPTR_PARAM_ALIGNMENT, GetAtolNonFiscalTextAligment(iNonFiscalText.Align));

            if (iNonFiscalText.WrapKind != null)
                fptr.setParam(65537, GetAtolNonFiscalWrapKind(iNonFiscalText.WrapKind));

            fptr.printText();
        }

        /// <summary>
        /// Only QR codes are accepted. Any other type throws before any barcode parameter is set,
        /// and alignment and scale are optional.
        /// </summary>
        protected override void PrintBarCode(KkmBarCode iBarCode)
        {
            switch (iBarCode.BarCodeType)
            {
                case BarCodeType.QrCode:
                    fptr.setParam(Constants.LIBFPTR_PARAM_BARCODE_TYPE, Constants.LIBFPTR_BT_QR);
                break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (iBarCode.Align != null)
                fptr.setParam(Constants.LIBFPTR_PARAM_ALIGNMENT, GetAtolBarCodeAligment(iBarCode.Align));

            if (iBarCode.ScaleInt != null)
                fptr.setParam(Constants.LIBFPTR_PARAM_SCALE, iBarCode.ScaleInt.Value);

            fptr.setParam(Constants.LIBFPTR_PARAM_BARCODE, iBarCode.Content);
            fptr.printBarcode();

        }

        /// <summary>
        /// Prints the device's header cliché; failures throw with driver text.
        /// </summary>
        protected override void PrintClicheInternal()
        {
            var res = fptr.printCliche();
            if (res < 0)
                throw new Exception(string.Format("Ошибка печати клише.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Feeds the paper by one line; failures throw.
        /// </summary>
        protected override void PrintLineFeedInternal()
        {
            var res = fptr.lineFeed();
            if (res < 0)
                throw new Exception(string.Format("Ошибка промотки ленты.\r\n\r\n{0}", GetErrorDescription()));
        }

        /// <summary>
        /// Prints a stored fiscal document through report type 7. The document number is passed as
        /// the original string, not parsed.
        /// </summary>
        protected override void PrintFnDocumentInternal(string iFnDocNumber)
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_REPORT_TYPE, 7);
            fptr.setParam(Constants.LIBFPTR_PARAM_DOCUMENT_NUMBER, iFnDocNumber);
            var res = fptr.report();
            if (res < 0)
                throw new Exception(string.Format("Ошибка печати фискального документа по номеру '{0}'.\r\n\r\n{1}", iFnDocNumber, GetErrorDescription()));
        }

        /// <summary>
        /// Sends a getFnDocument JSON command through driver parameter 65645 and reads the answer
        /// back from the same parameter. A number that parses as long is sent as a JSON number,
        /// otherwise as a string; for example, "15" becomes 15 and "abc" stays "abc".
        /// </summary>
        protected override string GetFnDocumentContentInternal(string iFnDocNumber)
        {
            long docNumber;
            var cmd = new JObject
            {
                { "type", "getFnDocument" },
                { "fiscalDocumentNumber", long.TryParse(iFnDocNumber, out docNumber) ? (JToken)docNumber : iFnDocNumber }
            }.ToString();

            fptr.setParam(65645, cmd);

            fptr.processJson();
            string result = fptr.getParamString(65645);

            // The raw JSON answer is reformatted so each numeric tag key carries its name and
            // type.
            result = PrepareTlv(result);

            return result;
        }

        /// <summary>
        /// Reparses the JSON, writes it indented, and rewrites every quoted key of one to four
        /// digits followed by a colon. For example, "1021": becomes "1021, &lt;name&gt;
        /// (&lt;type&gt;)" : with the name and type from GetTagInfo. Each matching key costs one
        /// driver call.
        /// </summary>
        string PrepareTlv(string iAtolJsonTlv)
        {
            var res = iAtolJsonTlv;

            dynamic jsonObj = JsonConvert.DeserializeObject(res);

            res = JsonConvert.SerializeObject(jsonObj, Newtonsoft.Json.Formatting.Indented);

            // Keys longer than four digits or containing letters are left unchanged.
            var r = new Regex(@"\""(\d{1,4})\"":", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            res = r.Replace(res, match =>
            {
                var g = match.Groups[1];

                string tagDescr = GetTagInfo(int.Parse(g.Value));
                return string.Format(@"""{0}, {1}"" : ", g, tagDescr);
            });

            return res;
        }

        /// <summary>
        /// Asks the driver for a tag's metadata and formats it as "name (type)". The type code is
        /// cast to Atol_TagType, so a code without a named member prints as its number.
        /// </summary>
        string GetTagInfo(int iTagNumber)
        {
            fptr.setParam(Constants.LIBFPTR_PARAM_TAG_NUMBER, iTagNumber);
            fptr.utilTagInfo();

            var type = (Atol_TagType) fptr.getParamInt(65740);
            string name = fptr.getParamString(65739);

            return string.Format("{0} ({1})", name, type);
        }
        
        /// <summary>
        /// Reads one device setting by number and converts it to T. It first requires IsConnected,
        /// which issues its own driver query, and rejects negative numbers. A failed read clears
        /// the driver error and returns default(T), such as null for string or 0 for int.
        /// </summary>
        private T GetSettingsValueOrDefaultInternal<T>(int iSettingsId)
        {
            Log.Info(string.Format("Получение значения из настроек ККТ [{0}] типа {1}", iSettingsId, typeof(T)));
            if (!IsConnected())
                throw new NotConnectedException();

            if (iSettingsId < 0)
                throw new ArgumentException(string.Format("Некорректный номер параметра: {0}", iSettingsId));

            fptr.setParam(65650, iSettingsId);

            var readResult = fptr.readDeviceSetting();
            if (readResult < 0)
            {
                fptr.resetError();
                return default(T);
            }

            // Supported types are string, int, uint, double, decimal, byte[], DateTime and bool.
            // Any other T throws, but only after the setting has already been read.
            if (typeof(T) == typeof(string))
                return fptr.getParamString(65651).To<T>();

            if (typeof(T) == typeof(int) || typeof(T) == typeof(uint))
                return fptr.getParamInt(65651).To<T>();

            if (typeof(T) == typeof(double) || typeof(T) == typeof(decimal))
                return fptr.getParamDouble(65651).To<T>();

            if (typeof(T) == typeof(byte[]))
                return fptr.getParamByteArray(65651).To<T>();

            if (typeof(T) == typeof(DateTime))
                return fptr.getParamDateTime(65651).To<T>();

            if (typeof(T) == typeof(bool))
                return fptr.getParamBool(65651).To<T>();

            throw new NotSupportedException(string.Format("Данный выходной тип {0} не поддерживается", typeof(T)));
        }

        /// <summary>
        /// The driver's field type codes do not follow the enum order. Bin is 2 and String is 3.
        /// </summary>
        private int GetAtolTableFieldType(TableFieldType iTableFieldType)
        {
            switch (iTableFieldType)
            {
                case TableFieldType.BCD:
                    return 0;
                case TableFieldType.Byte:
                    return 1;
                case TableFieldType.String:
                    return 3;
                case TableFieldType.Bin:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("iTableFieldType", iTableFieldType, null);
            }
        }

        /// <summary>
        /// Reads one raw table cell, which is available only outside the Atol50 platform. Table,
        /// row, field and the driver field-type code are set first. Unlike
        /// GetSettingsValueOrDefaultInternal, a failed read throws.
        /// </summary>
        protected override T GetTableValueInternal<T>(int iTable, int iRow, int iField, TableFieldType iFieldType)
        {
            if (Status.KkmPlatform == KkmPlatform.Atol50)
                throw new SpanishInquisitionException("Работа с таблицами не поддерживается на платформе 5.xx");

            int atolTableFieldType = GetAtolTableFieldType(iFieldType);
            fptr.setParam(Constants.LIBFPTR_PARAM_TABLE, iTable);
            fptr.setParam(Constants.LIBFPTR_PARAM_ROW, iRow);
            fptr.setParam(Constants.LIBFPTR_PARAM_FIELD, iField);
            fptr.setParam(65759, atolTableFieldType);
            
            var readResult = fptr.readDeviceSettingRaw();
            if (readResult < 0)
                throw new Exception(string.Format("Ошибка считывания параметра [{0},{1},{2}] из таблицы.\r\n\r\n{3}", iTable, iRow, iField, GetErrorDescription()));

            // The cell value is fetched with the getter that matches T. Decimal is read through
            // the double getter.
            if (typeof(T) == typeof(string))
                return fptr.getParamString(Constants.LIBFPTR_PARAM_FIELD_VALUE).To<T>();

            if (typeof(T) == typeof(int) || typeof(T) == typeof(uint))
                return fptr.getParamInt(Constants.LIBFPTR_PARAM_FIELD_VALUE).To<T>();

            if (typeof(T) == typeof(double) || typeof(T) == typeof(decimal))
                return fptr.getParamDouble(Constants.LIBFPTR_PARAM_FIELD_VALUE).To<T>();

            if (typeof(T) == typeof(byte[]))
                return fptr.getParamByteArray(Constants.LIBFPTR_PARAM_FIELD_VALUE).To<T>();

            if (typeof(T) == typeof(DateTime))
                return fptr.getParamDateTime(Constants.LIBFPTR_PARAM_FIELD_VALUE).To<T>();

            if (typeof(T) == typeof(bool))
                return fptr.getParamBool(Constants.LIBFPTR_PARAM_FIELD_VALUE).To<T>();

            throw new NotSupportedException(string.Format("Данный выходной тип {0} не поддерживается", typeof(T)));
        }

        /// <summary>
        /// Writes one raw table cell, outside Atol50 only. The value setter is picked from T, and
        /// decimal is converted to double. An unsupported T throws before writeDeviceSettingRaw, so
        /// nothing is written.
        /// </summary>
        protected override void SetTableValueInternal<T>(int iTable, int iRow, int iField, TableFieldType iFieldType, T iValue)
        {
            if (Status.KkmPlatform == KkmPlatform.Atol50)
                throw new SpanishInquisitionException("Работа с таблицами не поддерживается на платформе 5.xx");

            int atolTableFieldType = GetAtolTableFieldType(iFieldType);
            fptr.setParam(Constants.LIBFPTR_PARAM_TABLE, iTable);
            fptr.setParam(Constants.LIBFPTR_PARAM_ROW, iRow);
            fptr.setParam(Constants.LIBFPTR_PARAM_FIELD, iField);
            fptr.setParam(65759, atolTableFieldType);
            
            if (typeof(T) == typeof(string))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<string>());

            else if (typeof(T) == typeof(int))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<int>());

            else if (typeof(T) == typeof(uint))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<uint>());

            else if (typeof(T) == typeof(double) || typeof(T) == typeof(decimal))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<double>());

            else if (typeof(T) == typeof(byte[]))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<byte[]>());

            else if (typeof(T) == typeof(DateTime))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<DateTime>());

            else if (typeof(T) == typeof(bool))
                fptr.setParam(Constants.LIBFPTR_PARAM_FIELD_VALUE, iValue.To<bool>());

            else
                throw new NotSupportedException(string.Format("Данный выходной тип {0} не поддерживается", typeof(T)));

            var writeResult = fptr.writeDeviceSettingRaw();
            if (writeResult < 0)
                throw new Exception(string.Format("Ошибка записи параметра [{0},{1},{2}] из таблицы.\r\n\r\n{3}", iTable, iRow, iField, GetErrorDescription()));
        }

        /// <summary>
        /// Logs the cashier in only when a name is present. The INN is sent only together with a
        /// name, so an INN without a name is ignored and no login happens.
        /// </summary>
        private void LoginViaKassir(KkmParamsList iParamsList)
        {
            var kassirName = iParamsList.GetParamValue<string>(KkmParamType.KassirName);
            var kassirInn = iParamsList.GetParamValue<string>(KkmParamType.InnKassir);

            //1021 - основным является этот параметр
            if (kassirName.IsNotNullOrEmpty())
            {
                WriteAttribute(KkmParamType.KassirName, kassirName);

                //не может быть без имени
                if (kassirInn.IsNotNullOrEmpty())
                    WriteAttribute(KkmParamType.InnKassir, kassirInn);   

                var res = fptr.operatorLogin();
                if (res < 0)
                    throw new Exception(string.Format("Ошибка входа кассира.\r\n\r\n{0}", GetErrorDescription()));
            }
        }

        /// <summary>
        /// Builds compound tag 1174. Parts 1177, 1178 and, when non-null, 1179 are set first, then
        /// utilFormTlv packs them. The packed bytes are set as tag 1174, so the parts must be set
        /// before the pack call.
        /// </summary>
        private void WriteOsnovanieCorrection_1174(KkmParamsList iParamsList)
        {
            var bdname = iParamsList.GetParamValue<string>(KkmParamType.OsnovanieCorrectionName);
            var bddate = iParamsList.GetParamValue<DateTime?>(KkmParamType.DateCorrectionRaschet);
            // The prescription number is requested with the default "нет данных" when it is absent
            // from the list.
            var bdnumber = iParamsList.GetParamValue<string>(KkmParamType.NomerPredpisaniaNalogOrgana, iDefaultValue:"нет данных");

            fptr.setParam(1177, bdname);
            // A missing correction date throws InvalidOperationException from .Value, before any
            // TLV is formed.
            fptr.setParam(1178, bddate.Value);
            if (bdnumber != null)
                fptr.setParam(1179, bdnumber);

            Log.Info("Формирование составного атрибута " + KkmParamType.OsnovanieCorrection.DescriptionAttr() + "(1174)");
            var ret = fptr.utilFormTlv();
            if (ret < 0)
                throw new Exception(string.Format("Ошибка расчета атрибута 'Основание для коррекции' (1174).\r\n\r\n{0}", GetErrorDescription()));

            var tlvData = fptr.getParamByteArray(Constants.LIBFPTR_PARAM_TAG_VALUE);
            Log.Info("Передача составного атрибута " + KkmParamType.OsnovanieCorrection.DescriptionAttr() + "(1174)");
            fptr.setParam(1174, tlvData);
        }

        /// <summary>
        /// Builds marking tag 1162 in one of two ways. Partial builds it from product code, GTIN
        /// and serial, and RawBarCode lets the driver parse the raw scanned code. Send method, mark
        /// type and product type are validated for both paths, even though the raw path does not
        /// use the product type.
        /// </summary>
        private void WriteMarkingCode_1162(KkmParamsList iParamsList)
        {
            var markType = iParamsList.GetParamValue<MarkType?>(KkmParamType.MarkType);
            var markSendMethod = iParamsList.GetParamValue<MarkSendMethod?>(KkmParamType.MarkSendMethod);
            var productType = iParamsList.GetParamValue<MarkProductType?>(KkmParamType.MarkProductType);

            if (markSendMethod == null || markSendMethod == MarkSendMethod.Direct1162)
                throw new SpanishInquisitionException("Недопустимый или пустой способ передачи маркировки");

            if (markType == null || markType == MarkType.AutoDetect)
                throw new SpanishInquisitionException("Недопустимый или пустой тип маркировки");

            if (productType == null)
                throw new SpanishInquisitionException("Пустой тип маркируемой продукции");
            
            var gtin = iParamsList.GetParamValue<string>(KkmParamType.MarkGtin);
            var serialNumber = iParamsList.GetParamValue<string>(KkmParamType.MarkSerialNumber);
            var rawStrokKodData = iParamsList.GetParamValue<string>(KkmParamType.MarkBarCodeRawData);

            // Fur goods send only the serial number. Medicines, tobacco and shoes also send the
            // GTIN to driver parameter 65696. The product code goes to parameter 65695 as 0 to 3,
            // in that order.
            if (markSendMethod == MarkSendMethod.Partial)
            {
                switch (productType)
                {
                    //Меховые изделия
                    case MarkProductType.MehIzdelia:
                        fptr.setParam(65695, 0);
                        fptr.setParam(Constants.LIBFPTR_PARAM_SERIAL_NUMBER, serialNumber);
                        break;

                    //Лекарства
                    case MarkProductType.Lekarstva:
                        fptr.setParam(65695, 1);
                        fptr.setParam(65696, gtin);
                        fptr.setParam(Constants.LIBFPTR_PARAM_SERIAL_NUMBER, serialNumber);
                        break;

                    //Табачная продукция
                    case MarkProductType.Tabak:
                        fptr.setParam(65695, 2);
                        fptr.setParam(65696, gtin);
                        fptr.setParam(Constants.LIBFPTR_PARAM_SERIAL_NUMBER, serialNumber);
                        break;

                    //Обувные товары
                    case MarkProductType.Obuv:
                        fptr.setParam(65695, 3);
                        fptr.setParam(65696, gtin);
                        fptr.setParam(Constants.LIBFPTR_PARAM_SERIAL_NUMBER, serialNumber);
                        break;

                    // These product kinds cannot be sent in partial form and throw
                    // NotSupportedByKkmException, whose message recommends the raw barcode method.
                    case MarkProductType.MilkProducts:
                    case MarkProductType.Photo:
                    case MarkProductType.Parfume:
                    case MarkProductType.Alcohol:
                    case MarkProductType.Tires:
                    case MarkProductType.Textile:
                    case MarkProductType.PackagedWater:
                        throw new Open.Kkm.Base.Exceptions.NotSupportedByKkmException("Передача данных штрихкода на основе частично разобранной марки (GTIN, Serial и тп) для данного вида продукцииНЕ ПОДДЕРЖИВАЕТСЯ ДРАЙВЕРОМ ККМ НА ТЕКУЩИЙ МОМЕНТ (он поддерживает лишь этот способ передачи лишь для  МехИзделий, Лекарств, Табака, Обуви).РЕКОМЕНДУЕТСЯ ПЕРЕДАВАТЬ СЫРЫЕ ДАННЫЕ ШТРИХКОДА В ЭТОМ СЛУЧАЕ ДЛЯ ВАШЕГО ВИДА ПРОДУКЦИИ.  ");
                        
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // utilFormNomenclature packs the values set above, and its bytes become tag 1162.
                var r = fptr.utilFormNomenclature();
                if (r < 0)
                    throw new Exception(string.Format("Ошибка расчета атрибута 'Код товара' (1162).\r\n\r\n{0}", GetErrorDescription()));

                var data = fptr.getParamByteArray(Constants.LIBFPTR_PARAM_TAG_VALUE);
                fptr.setParam(1162, data);

            }

            else if (markSendMethod == MarkSendMethod.RawBarCode)
            {
                uint atolMarkType;

                // The five GS1, EAN, UPC, ITF and fur formats all share driver mark type 0. EGAIS
                // 2.0 and 3.0 use 1 and 2, and other mark types throw.
                switch (markType)
                {
                    case MarkType.Gs1DataMatrix:
                    case MarkType.Ean8UpcE:
                    case MarkType.Ean13UpcA:
                    case MarkType.Itf14:
                    case MarkType.MehIzdelia:
                        atolMarkType = 0u;
                        break;

                    case MarkType.Egais20:
                        atolMarkType = 1u;
                        break;

                    case MarkType.Egais30:
                        atolMarkType = 2u;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                //передача типа марки
                fptr.setParam(65826, atolMarkType);
                
                //передача штрихкода
                var markingCodeHex = Encoding.UTF8.GetBytes(rawStrokKodData);
                var markingCodeBase16 = BitConverter.ToString(markingCodeHex).Replace("-", " ");
                fptr.setParam(65760, markingCodeBase16);

                //расчет атрибута 1162
                int r = fptr.parseMarkingCode();
                if (r < 0)
                    throw new Exception(string.Format("Ошибка разбора данных штрихкода('{0}') на кассе.\r\n\r\n{1}", rawStrokKodData, GetErrorDescription()));

                // The driver's parse result is read from tag 1162 and set back as tag 1162 for the
                // coming registration.
                var data = fptr.getParamByteArray(1162);
                fptr.setParam(1162, data);
            }

        }

        /// <summary>
        /// Writes supplier data for a position. Nothing at all is written without a supplier INN,
        /// not even name, phones or agent sign. With name or phones present, tag 1224 is built from
        /// name 1225 and phones 1171, and agent sign 1222 is added when given. INN 1226 is written
        /// last whenever it exists.
        /// </summary>
        private void WritePostavschikDataInPosition_1224(KkmParamsList iParamsList)
        {
            var postavList = iParamsList.GetParamValue<string>(KkmParamType.NamePostavschika);
            var innPostavshika = iParamsList.GetParamValue<string>(KkmParamType.InnPostavschika);
            var phonesList = iParamsList.GetMultiParamValues<string>(KkmParamType.PhonePostavschika).EnsureStored();
            var taxAgent = iParamsList.GetParamValue<PriznakAgenta?>(KkmParamType.PriznakAgentaPredmRasch);

            int innPostavshikaRet = 0;

            if (innPostavshika.IsNullOrEmpty())
                return;//реквизит не обязательный для передачи - если отсутствует, то обойдемся без полного тэга

            if (postavList.IsNotNullOrEmpty() || phonesList.Any())
            {
                if(postavList.IsNotNullOrEmpty()) 
                    fptr.setParam(1225, postavList);
                
                // Invoke is given a callback that sets tag 1171 for a phone, so several phones
                // become repeated 1171 entries in the packed tag.
                phonesList.Invoke(x=>fptr.setParam(1171, x));
                
                innPostavshikaRet = fptr.utilFormTlv();

                if (innPostavshikaRet < 0)
                    throw new Exception(string.Format("Ошибка расчета атрибута 'Данные поставщика товара' (1224).\r\n\r\n{0}", GetErrorDescription()));
                var afterDopTagInn = fptr.getParamByteArray(Constants.LIBFPTR_PARAM_TAG_VALUE);
                fptr.setParam(1224, afterDopTagInn);

                // The agent sign for the position is written only inside this branch, so supplier
                // data with an INN but no name or phones never sends it.
                if (taxAgent != null)
                    fptr.setParam(1222, GetAtolPriznakAgenta(taxAgent));
            }

            fptr.setParam(1226, innPostavshika);
        }

        /// <summary>
        /// Builds compound tag 1084 from name 1085 and value 1086. Nothing is written when the name
        /// is empty, while a null value is still set. Both parts are logged before packing.
        /// </summary>
        private void WriteDopUserRequisite_1084(KkmParamsList iParamsList)
        {
            var dopUsers = iParamsList.GetParamValue<string>(KkmParamType.DopUserRequisiteName);
            var dopUserVals = iParamsList.GetParamValue<string>(KkmParamType.DopUserRequisiteValue);

            int dopUserRet = 0;
            if (dopUsers.IsNullOrEmpty()) 
                return;
            
            Log.Info("Передача составного атрибута " + KkmParamType.DopUserRequisite.DescriptionAttr() + "(1084)");
            
            Log.Info("    Передача вложенного атрибута 1085=" + dopUsers);
            fptr.setParam(1085, dopUsers);
            
            Log.Info("    Передача вложенного атрибута 1086=" + dopUserVals);
            fptr.setParam(1086, dopUserVals);
            
            dopUserRet = fptr.utilFormTlv();
            
            if (dopUserRet < 0)
                throw new Exception(string.Format("Ошибка расчета атрибута 'Дополнительный реквизит пользователя' (1084).\r\n\r\n{0}", GetErrorDescription()));
            
            var tlvData = fptr.getParamByteArray(Constants.LIBFPTR_PARAM_TAG_VALUE);
            fptr.setParam(1084, tlvData);
        }

        /// <summary>
        /// Maps each of the eight check types to the driver receipt type. Null throws
        /// ArgumentNullException, and an unknown value throws ArgumentOutOfRangeException.
        /// </summary>
        int GetAtolCheckType(CheckType? iBaseKkmCheckType)
        {
            if (iBaseKkmCheckType == null)
                throw new ArgumentNullException();
            switch (iBaseKkmCheckType)
            {
                case CheckType.Sell:
                    return Constants.LIBFPTR_RT_SELL;
                case CheckType.Return:
                    return Constants.LIBFPTR_RT_SELL_RETURN;
                case CheckType.Buy:
                    return Constants.LIBFPTR_RT_BUY;
                case CheckType.BuyReturn:
                    return Constants.LIBFPTR_RT_BUY_RETURN;
                case CheckType.SellCorrection:
                    return Constants.LIBFPTR_RT_SELL_CORRECTION;
                case CheckType.ReturnCorrection:
                    return Constants.LIBFPTR_RT_SELL_RETURN_CORRECTION;
                case CheckType.BuyCorrection:
                    return Constants.LIBFPTR_RT_BUY_CORRECTION;
                case CheckType.BuyReturnCorrection:
                    return Constants.LIBFPTR_RT_BUY_RETURN_CORRECTION;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkmCheckType", iBaseKkmCheckType, null);
            }
        }

        /// <summary>
        /// Null maps to 0, and each named system maps to a distinct power of two from 1 to 32.
        /// GetTaxTypeSystemFromAtol performs the reverse mapping for registration data.
        /// </summary>
        int GetAtolTaxTypeSystem(TaxTypeSystem? iBaseKkmTaxTypeSystem)
        {
            if (iBaseKkmTaxTypeSystem == null)
                return 0;

            switch (iBaseKkmTaxTypeSystem)
            {
                case TaxTypeSystem.Osn:
                    return 1;
                case TaxTypeSystem.Usn_Dohod:
                    return 2;
                case TaxTypeSystem.Usn_Dohod_Rashod:
                    return 4;
                case TaxTypeSystem.Envd:
                    return 8;
                case TaxTypeSystem.Eshn:
                    return 16;
                case TaxTypeSystem.Patent:
                    return 32;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkmTaxTypeSystem", iBaseKkmTaxTypeSystem, null);
            }
        }

        /// <summary>
        /// Reverses GetAtolTaxTypeSystem, with 0 giving null. Any other code is cast directly to
        /// TaxTypeSystem without a check; for example, 3 becomes (TaxTypeSystem)3.
        /// </summary>
        TaxTypeSystem? GetTaxTypeSystemFromAtol(int iAtolTaxTypeSystem)
        {
            switch (iAtolTaxTypeSystem)
            {
                case 0:
                    return null;
                case 1:
                    return TaxTypeSystem.Osn;
                case 2:
                    return TaxTypeSystem.Usn_Dohod;
                case 4:
                    return TaxTypeSystem.Usn_Dohod_Rashod;
                case 8:
                    return TaxTypeSystem.Envd;
                case 16:
                    return TaxTypeSystem.Eshn;
                case 32:
                    return TaxTypeSystem.Patent;
                default:
                    return (TaxTypeSystem?)iAtolTaxTypeSystem;
            }
        }

        /// <summary>
        /// Each agent sign maps to a distinct power of two from 1 to 64. Null throws, so callers
        /// must check for absence first.
        /// </summary>
        int GetAtolPriznakAgenta(PriznakAgenta? iBaseKkm_PriznakAgenta)
        {
            if (iBaseKkm_PriznakAgenta == null) 
                throw new ArgumentNullException();
            
            switch (iBaseKkm_PriznakAgenta)
            {
                case PriznakAgenta.BankPlatejAgent:
                    return 1;
                case PriznakAgenta.BankPlatejSubAgent:
                    return 2;
                case PriznakAgenta.PlatejnAgent:
                    return 4;
                case PriznakAgenta.PlatejnSubAgent:
                    return 8;
                case PriznakAgenta.Poverenii:
                    return 16;
                case PriznakAgenta.Comissioner:
                    return 32;
                case PriznakAgenta.OtherAgentType:
                    return 64;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_PriznakAgenta", iBaseKkm_PriznakAgenta, null);
            }
        }

        /// <summary>
        /// Precription maps to 1 and Independently to 2; null and other values throw.
        /// </summary>
        int GetAtolCorrectionType(CorrectionType? iBaseKkm_CorrectionType)
        {
            if (iBaseKkm_CorrectionType == null) 
                throw new ArgumentNullException();
            
            switch (iBaseKkm_CorrectionType)
            {
                case CorrectionType.Precription:
                    return 1;
                case CorrectionType.Independently:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_CorrectionType", iBaseKkm_CorrectionType, null);
            }
        }

        /// <summary>
        /// The enum's numeric value is passed through unchanged, so SposobRascheta values must
        /// equal the driver codes. Null throws.
        /// </summary>
        int GetAtolSposobRascheta(SposobRascheta? iBaseKkm_SposobRascheta)
        {
            if (iBaseKkm_SposobRascheta == null) 
                throw new ArgumentNullException();
            return (int) iBaseKkm_SposobRascheta.Value;
        }

        /// <summary>
        /// As with SposobRascheta, the PredmetRascheta numeric value is sent as is; null throws.
        /// </summary>
        int GetAtolPredmetRascheta(PredmetRascheta? iBaseKkm_PredmetRascheta)
        {
            if (iBaseKkm_PredmetRascheta == null) 
                throw new ArgumentNullException();
            return (int)iBaseKkm_PredmetRascheta.Value;
        }

        /// <summary>
        /// Each tax group has a TaxTypeNumber option. For example, Nds10 with TaxTypeNumberNds10
        /// left at Default returns the driver's VAT10 constant, while any other setting returns
        /// that option's numeric value. Both position registration and receipt-level taxes use this
        /// mapping.
        /// </summary>
        int GetAtolTaxTypeGroup(TaxTypeGroup? iBaseKkm_TaxTypeGroup)
        {
            if (iBaseKkm_TaxTypeGroup == null)
                throw new ArgumentNullException();

            switch (iBaseKkm_TaxTypeGroup)
            {
                case TaxTypeGroup.NoNalog:
                    // A configured tax number overrides the driver default for each VAT group.
                    // Default keeps the built-in number.
                    return Options.TaxTypeNumberNoNalog == TaxTypeNumber.Default ? 
                        6 : 
                        (int)Options.TaxTypeNumberNoNalog;
                
                case TaxTypeGroup.Nds10:
                    return Options.TaxTypeNumberNds10 == TaxTypeNumber.Default ? 
                        Constants.LIBFPTR_TAX_VAT10 : 
                        (int)Options.TaxTypeNumberNds10;
                
                case TaxTypeGroup.Nds20_18:
                    return Options.TaxTypeNumberNds20_18 == TaxTypeNumber.Default ? 
                        Constants.LIBFPTR_TAX_VAT20 : 
                        (int)Options.TaxTypeNumberNds20_18;
                
                case TaxTypeGroup.Nds0:
                    return Options.TaxTypeNumberNds0 == TaxTypeNumber.Default ? 
                        5 : 
                        (int)Options.TaxTypeNumberNds0;
                
                case TaxTypeGroup.Nds10110:
                    return Options.TaxTypeNumberNds10110 == TaxTypeNumber.Default ? 
                        4 : 
                        (int)Options.TaxTypeNumberNds10110;
                
                case TaxTypeGroup.Nds20120_18118:
                    return Options.TaxTypeNumberNds20_120_18118 == TaxTypeNumber.Default ? 
                        8 : 
                        (int)Options.TaxTypeNumberNds20_120_18118;

                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_TaxTypeGroup", iBaseKkm_TaxTypeGroup, null);
            }
        }

        /// <summary>
        /// Cash, electronic, prepaid, credit and other map to the named driver constants, and types
        /// 6 to 10 map to the numbered ones. Null throws.
        /// </summary>
        int GetAtolPaymentType(PaymentType? iBaseKkm_PaymentType)
        {
            if (iBaseKkm_PaymentType == null) 
                throw new ArgumentNullException();
            
            switch (iBaseKkm_PaymentType)
            {
                case PaymentType.Nalichnimi:
                    return Constants.LIBFPTR_PT_CASH;
                case PaymentType.Beznalichnimi:
                    return Constants.LIBFPTR_PT_ELECTRONICALLY;
                case PaymentType.PredvOplata_Avans:
                    return Constants.LIBFPTR_PT_PREPAID;
                case PaymentType.PostOplata_Credit:
                    return Constants.LIBFPTR_PT_CREDIT;
                case PaymentType.InayaFormaOplaty_VstrechnPredstavl:
                    return Constants.LIBFPTR_PT_OTHER;
                case PaymentType.TipOplati6:
                    return Constants.LIBFPTR_PT_6;
                case PaymentType.TipOplati7:
                    return Constants.LIBFPTR_PT_7;
                case PaymentType.TipOplati8:
                    return Constants.LIBFPTR_PT_8;
                case PaymentType.TipOplati9:
                    return Constants.LIBFPTR_PT_9;
                case PaymentType.TipOplati10:
                    return Constants.LIBFPTR_PT_10;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_PaymentType", iBaseKkm_PaymentType, null);
            }
        }

        /// <summary>
        /// Barcode alignment maps left, right and center to the driver alignment constants; null
        /// throws.
        /// </summary>
        int GetAtolBarCodeAligment(BarCodeAlign? iBaseKkm_AlignType)
        {
            if (iBaseKkm_AlignType == null) 
                throw new ArgumentNullException();
            
            switch (iBaseKkm_AlignType)
            {
                case BarCodeAlign.Left:
                    return Constants.LIBFPTR_ALIGNMENT_LEFT;
                case BarCodeAlign.Right:
                    return Constants.LIBFPTR_ALIGNMENT_RIGHT;
                case BarCodeAlign.Center:
                    return Constants.LIBFPTR_ALIGNMENT_CENTER;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_AlignType", iBaseKkm_AlignType, null);
            }
        }

        /// <summary>
        /// Same mapping as for barcodes, but for non-fiscal text alignment.
        /// </summary>
        int GetAtolNonFiscalTextAligment(NonFiscalTextAlign? iBaseKkm_AlignType)
        {
            if (iBaseKkm_AlignType == null)
                throw new ArgumentNullException();

            switch (iBaseKkm_AlignType)
            {
                case NonFiscalTextAlign.Left:
                    return Constants.LIBFPTR_ALIGNMENT_LEFT;
                case NonFiscalTextAlign.Right:
                    return Constants.LIBFPTR_ALIGNMENT_RIGHT;
                case NonFiscalTextAlign.Center:
                    return Constants.LIBFPTR_ALIGNMENT_CENTER;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_AlignType", iBaseKkm_AlignType, null);
            }
        }

        /// <summary>
        /// No wrapping maps to 0, word wrapping to 1 and character wrapping to 2; null throws.
        /// </summary>
        int GetAtolNonFiscalWrapKind(NonFiscalTextWrapKind? iBaseKkm_WrapKind)
        {
            if (iBaseKkm_WrapKind == null)
                throw new ArgumentNullException();

            switch (iBaseKkm_WrapKind)
            {
                case NonFiscalTextWrapKind.None:
                    return 0;
                case NonFiscalTextWrapKind.Words:
                    return 1;
                case NonFiscalTextWrapKind.Chars:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("iBaseKkm_WrapKind", iBaseKkm_WrapKind, null);
            }
        }

        /// <summary>
        /// Only 0, 100, 105 and 110 are accepted. Any other driver code throws, which fails
        /// GetRegistrationInfo as a whole.
        /// </summary>
        FfdVersion GetFfdVersionFromAtolFfd(int iAtolFfd)
        {
            switch (iAtolFfd)
            {
                case 0:
                    return FfdVersion.Unknown;
                case 100:
                    return FfdVersion.Ffd10;
                case 105:
                    return FfdVersion.Ffd105;
                case 110:
                    return FfdVersion.Ffd11;
                default:
                    throw new ArgumentOutOfRangeException("iAtolFfd", iAtolFfd, null);
            }
        }

        /// <summary>
        /// On Atol50 the state is the inverse of driver flag 65749. Elsewhere it is read from table
        /// 2, row 1, field 98, and only the value 1 means printing is enabled.
        /// </summary>
        bool GetKkmPrintReportState()
        {
            if (Status.KkmPlatform == KkmPlatform.Atol50)
            {
                bool disableSetting = fptr.getParamBool(65749);
                return !disableSetting;
            }
            
            var x = GetTableValue<uint>(2, 1, 98, TableFieldType.Byte);
            return x == 1;
        }

        /// <summary>
        /// On Atol50 the inverted flag is set on the driver. Elsewhere the table cell receives 1 to
        /// enable and 2 to disable; for example, SetKkmPrintReportState(false) writes 2, and
        /// GetKkmPrintReportState then returns false.
        /// </summary>
        void SetKkmPrintReportState(bool iEnable)
        {
            if (Status.KkmPlatform == KkmPlatform.Atol50)
                fptr.setParam(65749, !iEnable);
            
            else
                SetTableValue<double>(2, 1, 98, TableFieldType.Byte, (iEnable? 1 : 2));
        }

        /// <summary>
        /// Driver flag 65572 holds the suppressed state, so it is inverted to give "printing
        /// enabled".
        /// </summary>
        private bool GetKkmCheckPrintingState()
        {
            var isSuppressed = fptr.getParamBool(65572);
            return !isSuppressed;
        }

        /// <summary>
        /// Stores the inverse of iEnable in flag 65572, matching GetKkmCheckPrintingState.
        /// </summary>
        private void SetKkmCheckPrintingState(bool iEnable)
        {
            fptr.setParam(65572, !iEnable);
        }

        /// <summary>
        /// Only a firmware string starting with "5." is Atol50, and every other non-empty string is
        /// Atol25; for example, "3.0.8" gives Atol25. An empty or null string throws.
        /// </summary>
        private static KkmPlatform GetAtolKkmPlatform(string iFirmwareVersion)
        {
            if (iFirmwareVersion.IsNullOrEmpty())
                throw new SpanishInquisitionException("Ошибка получения информации о платформе - отсутствует информация о прошивке");

            if (iFirmwareVersion.StartsWith("5."))
                return KkmPlatform.Atol50;

            return KkmPlatform.Atol25;
        }

        /// <summary>
        /// Sets the records ID before every read, because the read uses the ID set just before it.
        /// It returns the driver's raw result, and the reading loop stops at the first non-zero
        /// value.
        /// </summary>
        private int ReadNextRecord(string iRecordsID)
        {
            fptr.setParam(65764, iRecordsID);
            return fptr.readNextRecord();
        }
    }
}
