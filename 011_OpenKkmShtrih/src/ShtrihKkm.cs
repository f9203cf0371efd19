/*
 * Connects the BaseKkm abstraction to a fiscal register driven through the DrvFR COM object held
 * in ECR. Connection settings arrive as JSON and are validated, then copied onto the driver before
 * it connects and locks the port. Almost every operation follows one pattern on the shared driver
 * object: set Password (admin or operator), set input properties, call one driver method, read
 * output properties, then call CheckError, which turns a non-zero ResultCode into an exception. A
 * receipt goes OpenCheck, then RegisterPositionInternal once per item, then CloseCheck, which
 * copies payment sums into Summ1–Summ16. Fiscal tags are sent one at a time through SetAttribute,
 * or grouped into a composite tag through FNBeginSTLVTag, SetSubAttribute and an STLV send call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrvFR;
using Garvanix;
using Garvanix.Collections;
using Garvanix.Extensions;
using Open.Kkm.Base;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Helpers;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;
using Open.Kkm.Shtrih.Enums;
using Newtonsoft.Json;
using JalviRa;
using JalviRa.Helpers;

namespace Open.Kkm.Shtrih
{
	/// <summary>
	/// Driver-specific implementation of BaseKkm; the ECR property is the only connection state it
	/// keeps besides the isLoadedRegInfo flag.
	/// </summary>
	public class ShtrihKkm : BaseKkm
	{
		/// <summary>
		/// COM identifiers of the driver class, exposed as constants; the constructor itself
		/// creates DrvFRClass directly.
		/// </summary>
		public const string ComTypeGuid = "E187099F-8C5C-4723-8866-D8DBB6353ADE";
		public const string ComTypeName = "DrvFR.DrvFRClass";

		private const string MinTargetDriverVersion = "4.15.0.829";

		/// <summary>
		/// A single driver instance serves every call, and its properties act as input and output
		/// registers. Values written by one method stay set for the next one, Password included, so
		/// each method sets what it needs immediately before the driver call it makes.
		/// </summary>
		private DrvFRClass ECR { get; set; }

		/// <summary>
		/// Any non-empty custom driver directory is refused outright. The driver object is created
		/// here, and the post-connect check is attached to the base AfterConnect event.
		/// </summary>
		public ShtrihKkm(string iCustomDriverDir)
			: base(iCustomDriverDir)
		{
			if (iCustomDriverDir.IsNotNullOrEmpty())
				throw new Exception("Внимание! На данный момент нельзя использовать особый путь к драйверу Штрих-М, а следует очистить это поле и перерегистрировать COM-компоненту из DrvFR.dll по необходимому особому пути");

			this.ECR = new DrvFRClass();
			this.AfterConnect += this.OnAfterConnect;
		}

		/// <summary>
		/// Deserializes ShtrihSettings, validates them, and copies the fields each connection type
		/// needs onto the driver. It then connects in a fixed order: unlock ports, connect, lock
		/// port, read full status. Each step is checked before the next one runs.
		/// </summary>
		protected override void ConnectInternal(string iConnectionString)
		{
			this.Options = JsonConvert.DeserializeObject<ShtrihSettings>(iConnectionString);
			this.ValidateSettings(this.Options.To<ShtrihSettings>());
			// .Value cannot throw here, because ValidateSettings has already rejected a missing
			// ConnectionType.
			this.ECR.ConnectionType = (int)(this.Options.To<ShtrihSettings>().ConnectionType.Value);
			// ValidateSettings only lets through passwords made of digits, but a digit string
			// outside the Int32 range still makes Int32.Parse throw OverflowException.
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);

			switch (this.Options.To<ShtrihSettings>().ConnectionType)
			{
				case Shtrih_ConnectionType.LocalComVcom:
					this.ECR.ComNumber = this.Options.To<ShtrihSettings>().ComPortNumber.Value;
					this.ECR.BaudRate = (int)(this.Options.To<ShtrihSettings>().ComSpeed.Value);
					this.ECR.Timeout = this.Options.To<ShtrihSettings>().Timeout.Value;
					break;

				// The IP address and the computer name are each copied only when present;
				// validation requires at least one of them for this type.
				case Shtrih_ConnectionType.TcpIpServerFr:
					this.ECR.ComNumber = this.Options.To<ShtrihSettings>().ComPortNumber.Value;
					this.ECR.BaudRate = (int)(this.Options.To<ShtrihSettings>().ComSpeed.Value);
					this.ECR.Timeout = this.Options.To<ShtrihSettings>().Timeout.Value;

					if (this.Options.To<ShtrihSettings>().TcpIpAddress.IsNotNullOrEmpty())
						this.ECR.IPAddress = this.Options.To<ShtrihSettings>().TcpIpAddress;

					if (this.Options.To<ShtrihSettings>().ComputerName.IsNotNullOrEmpty())
						this.ECR.ComputerName = this.Options.To<ShtrihSettings>().ComputerName;

					this.ECR.TCPPort = this.Options.To<ShtrihSettings>().TcpPortNumber.Value;
					break;

				case Shtrih_ConnectionType.Dcom_ServerFr:
					this.ECR.ComNumber = this.Options.To<ShtrihSettings>().ComPortNumber.Value;
					this.ECR.BaudRate = (Int32)(this.Options.To<ShtrihSettings>().ComSpeed.Value);
					this.ECR.Timeout = this.Options.To<ShtrihSettings>().Timeout.Value;
					this.ECR.ComputerName = this.Options.To<ShtrihSettings>().ComputerName;
					break;

				// The ESCAPE type uses its own Escape* driver properties and ignores the COM port,
				// the speed and the computer name.
				case Shtrih_ConnectionType.ESCAPE:
					this.ECR.EscapeIP = this.Options.To<ShtrihSettings>().TcpIpAddress;
					this.ECR.EscapePort = this.Options.To<ShtrihSettings>().TcpPortNumber.Value;
					this.ECR.EscapeTimeout = this.Options.To<ShtrihSettings>().Timeout.Value;
					break;

				// The emulator needs no transport settings, matching the empty validation case.
				case Shtrih_ConnectionType.EmulatorFr:
					break;

				// UseIPAddress is true exactly when an address was given; otherwise the computer
				// name is what the driver is left to use.
				case Shtrih_ConnectionType.TcpIpSocket:
					this.ECR.Timeout = this.Options.To<ShtrihSettings>().Timeout.Value;
					this.ECR.IPAddress = this.Options.To<ShtrihSettings>().TcpIpAddress;
					this.ECR.ComputerName = this.Options.To<ShtrihSettings>().ComputerName;
					this.ECR.UseIPAddress = this.Options.To<ShtrihSettings>().TcpIpAddress.IsNotNullOrEmpty();
					this.ECR.TCPPort = this.Options.To<ShtrihSettings>().TcpPortNumber.Value;
					break;

				// Reached for enum values outside the listed cases. ValidateSettings lets those
				// through without errors, so they fail only at this point.
				default:
					throw new ArgumentOutOfRangeException();
			}

			// The unlock runs before Connect and the lock after it succeeds; the final
			// GetECRStatus confirms the device answers before the connect is treated as done.
			this.ECR.AdminUnlockPorts();
			this.CheckError("Ошибка при разблокировке портов");

			// Connect reports failure through its return value; a non-zero value is turned into an
			// exception carrying the driver's code and description.
			Int32 result = this.ECR.Connect();
			if (result != 0)
				throw new Exception("Ошибка подключение " + this.GetErrorDescription());

			this.ECR.LockPort();
			this.CheckError("Ошибка при блокировке порта");

			this.ECR.GetECRStatus();
			this.CheckError("Ошибка при получении состояния ККМ");
		}

		/// <summary>
		/// Handler for the base AfterConnect event. It first refuses a device stuck in the
		/// data-output mode, then compares the reported driver version with MinTargetDriverVersion.
		/// Version.Parse throws if either string is malformed.
		/// </summary>
		private void OnAfterConnect()
		{
			this.ValidateKkmkMode();

			if (Version.Parse(this.Status.DriverVersion) < Version.Parse(ShtrihKkm.MinTargetDriverVersion))
				throw new Exception("Обнаружена устаревшая версия драйвера Штрих-М " + this.Status.DriverVersion + "." +
				                    "Для корректной работы РЕКОМЕНДУЕТСЯ установить версию не ниже " +
				                    ShtrihKkm.MinTargetDriverVersion +
				                    "\r\n" +
				                    "Ее можно скачать по адресу:\r\n" +
				                    "https://www.shtrih-m.ru/support/download/?section_id=76&product_id=6160");
		}

		/// <summary>
		/// The port is unlocked before disconnecting. Only one check follows, so the result code
		/// examined is the one left by Disconnect.
		/// </summary>
		protected override void DisconnectInternal()
		{
			this.ECR.UnlockPort();
			this.ECR.Disconnect();
			this.CheckError("Ошибка при отсоединении от ККМ");
		}

		/// <summary>
		/// A missing ConnectionType is the only immediate failure. Every other problem is
		/// collected, so the user sees all missing fields in one exception, one per line. The
		/// required fields depend on the connection type.
		/// </summary>
		private void ValidateSettings(ShtrihSettings iSettings)
		{
			if (!iSettings.ConnectionType.HasValue)
				throw new Exception("Не указан тип подключения к кассе Штрих-М");

			List<string> errors = new List<string>();

			switch (iSettings.ConnectionType)
			{
				case Shtrih_ConnectionType.LocalComVcom:
					if (!iSettings.ComPortNumber.HasValue) errors.Add("Не указан COM-порт для подключения к кассе");
					if (!iSettings.ComSpeed.HasValue) errors.Add("Не указана скорость подключения к кассе");
					if (!iSettings.Timeout.HasValue) errors.Add("Не указан таймаут подключения к кассе");
					break;

				case Shtrih_ConnectionType.TcpIpServerFr:
					if (!iSettings.ComPortNumber.HasValue) errors.Add("Не указан COM-порт для подключения к кассе");
					if (!iSettings.ComSpeed.HasValue) errors.Add("Не указана скорость подключения к кассе");
					if (!iSettings.Timeout.HasValue) errors.Add("Не указан таймаут подключения к кассе");
					// TCP through a server accepts either a computer name or an IP address; an
					// error is added only when both are empty.
					if (iSettings.ComputerName.IsNullOrEmpty() && iSettings.TcpIpAddress.IsNullOrEmpty()) errors.Add("Не указан компьютер или IP-адрес для подключения к кассе");
					if (!iSettings.TcpPortNumber.HasValue) errors.Add("Не указан TCP-порт для подключения к кассе");
					break;

				case Shtrih_ConnectionType.Dcom_ServerFr:
					if (!iSettings.ComPortNumber.HasValue) errors.Add("Не указан COM-порт для подключения к кассе");
					if (!iSettings.ComSpeed.HasValue) errors.Add("Не указана скорость подключения к кассе");
					if (!iSettings.Timeout.HasValue) errors.Add("Не указан таймаут подключения к кассе");
					if (iSettings.ComputerName.IsNullOrEmpty()) errors.Add("Не указан компьютер для подключения к кассе");
					break;

				case Shtrih_ConnectionType.ESCAPE:
					if (!iSettings.Timeout.HasValue) errors.Add("Не указан таймаут подключения к кассе");
					if (iSettings.TcpIpAddress.IsNullOrEmpty()) errors.Add("Не указан Escape IP-адрес для подключения к кассе");
					if (!iSettings.TcpPortNumber.HasValue) errors.Add("Не указан Escape-порт для подключения к кассе");
					break;

				case Shtrih_ConnectionType.EmulatorFr:
					break;

				case Shtrih_ConnectionType.TcpIpSocket:
					if (!iSettings.Timeout.HasValue) errors.Add("Не указан таймаут подключения к кассе");
					if (iSettings.TcpIpAddress.IsNullOrEmpty()) errors.Add("Не указан IP-адрес для подключения к кассе");
					if (!iSettings.TcpPortNumber.HasValue) errors.Add("Не указан TCP-порт для подключения к кассе");
					break;

				// Unknown types add no error here; ConnectInternal rejects them afterwards with
				// ArgumentOutOfRangeException.
				default:
					break;
			}

			// The password rules apply to every connection type, including the emulator.
			if (iSettings.AdminPassword.IsNullOrEmpty()) errors.Add("Не указан пароль доступа ККТ / пароль администратора");
			if (iSettings.OperatorPassword.IsNullOrEmpty()) errors.Add("Не указан пароль кассира");

			// The digits-only test runs only on a non-empty value, so an empty password gives one
			// error message rather than two.
			if (iSettings.AdminPassword.IsNotNullOrEmpty() && !StringHelper.IsContainsOnlyDigits(iSettings.AdminPassword))
				errors.Add("Пароль администратора у Штрих-М должен состоять только из чисел");

			if (iSettings.OperatorPassword.IsNotNullOrEmpty() && !StringHelper.IsContainsOnlyDigits(iSettings.OperatorPassword))
				errors.Add("Пароль кассира у Штрих-М должен состоять только из чисел");

			if (errors.Any())
				throw new Exception("Обнаружены ошибки в параметрах подключения:\r\n" + errors.MakeLines());
		}

		/// <summary>
		/// The integer returned by ShowProperties is not used; failure is detected through
		/// CheckError, and Ok is returned whenever no exception is thrown.
		/// </summary>
		protected override KkmDialogResult ShowDriverPropertiesDialog()
		{
			Int32 result = this.ECR.ShowProperties();
			this.CheckError("Ошибка при показе внутреннего диалога драйвера ККМ");

			return KkmDialogResult.Ok;
		}

		/// <summary>
		///     Проверка "кода ошибки"  возвращаемого макетами ККТ
		/// </summary>
		public override void CheckError(String iTitle = null)
		{
			// The description is built before the code is tested. On success GetErrorDescription
			// returns null, and no exception is thrown in that case.
			int? iErrorCode = this.ECR.ResultCode;
			String iMessage = this.GetErrorDescription();

			// With a null title the text starts with the two line breaks, and TrimStart removes
			// them: null plus "Код ошибки: 5…" becomes just "Код ошибки: 5…".
			String result = (iTitle + "\r\n\r\n" + iMessage).TrimStart();

			if (iErrorCode != 0)
			{
				// The extra status call overwrites the driver's result code, which is why the
				// message text was captured beforehand. The mode description is appended in
				// parentheses.
				if (iErrorCode.IsIn(0x73, 0x37)) // 115-я ошибка в ФФД 1.0, 55 - для >1.05 - возникает из-за некорректного состояния ккм
				{
					this.ECR.GetShortECRStatus();
					Shtrih_KkmMode mode = (Shtrih_KkmMode)this.ECR.ECRMode;
					result += "(" + mode.DescriptionAttr() + ")";
				}

				throw new Exception(result);
			}
		}

		/// <summary>
		/// Returns null for code 0. Otherwise it returns two lines: the code and the driver's own
		/// description, e.g. code 5 with description "X" gives "Код ошибки: 5\r\nОписание: X". A
		/// hint about another program is added when the description contains both "порт" and
		/// "занят", in any case.
		/// </summary>
		private String GetErrorDescription()
		{
			Int32? resultCode = this.ECR.ResultCode;
			String resultCodeDescription = this.ECR.ResultCodeDescription;

			if (resultCode == 0) return null;

			String resultCodeStr = $"Код ошибки: {resultCode}\r\n";

			String result = resultCodeStr + "Описание: " + resultCodeDescription;
			if (resultCodeDescription.ContainsAllNoCase("порт", "занят"))
				result += $"\r\nВозможные причины: соединение с кассой уже открыто в другой программе";

			return result;
		}

		/// <summary>
		/// Opening a shift is a two-phase driver operation. Cashier tags must be sent between
		/// FNBeginOpenSession and FNOpenSession so that they end up in the shift-opening document.
		/// </summary>
		protected override void OpenSmena(KkmParamsList iKkmParams)
		{
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword); // Пароль администратора ККТ

			this.ECR.FNBeginOpenSession();
			this.CheckError("Ошибка при попытке начала открытия смены");

			this.LoginViaKassir(iKkmParams);

			this.ECR.FNOpenSession();
			this.CheckError("Ошибка при открытии смены");

			this.ECR.WaitForPrinting(); // Ждем оконачния печати
		}

		/// <summary>
		/// Same two-phase pattern as OpenSmena: begin, cashier tags, close, then wait for printing
		/// to finish.
		/// </summary>
		protected override void CloseSmena(KkmParamsList iKkmParams)
		{
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword); // Пароль администратора ККТ
			this.ECR.FNBeginCloseSession();
			this.CheckError("Ошибка при попытке начала закрытия смены");

			this.LoginViaKassir(iKkmParams);
			this.ECR.FNCloseSession();
			this.CheckError("Ошибка при закрытии смены");

			this.ECR.WaitForPrinting(); // Ждем оконачния печати
		}

		/// <summary>
		/// Cashier tags are sent before the admin password is set for the report call. A single
		/// CheckError after the switch checks whichever driver call ran last. The LastDocumentPrint
		/// case goes through RePrintLastFnDocument, which switches to the operator password and
		/// does its own checks.
		/// </summary>
		protected override void MakeReport(KkmReport iReport)
		{
			this.LoginViaKassir(iReport.DopParamsList);

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			switch (iReport.ReportType)
			{
				case ReportType.ReportX:
					this.ECR.PrintReportWithoutCleaning();
					break;

				case ReportType.ReportZ:
					this.ECR.PrintReportWithCleaning();
					break;

				case ReportType.ReportBySections:
					this.ECR.PrintDepartmentReport();
					break;

				case ReportType.ReportByKassirs:
					this.ECR.PrintCashierReport();
					break;

				case ReportType.ReportByHours:
					this.ECR.PrintHourlyReport();
					break;

				case ReportType.ReportByProducts:
					this.ECR.PrintWareReport();
					break;

				case ReportType.LastDocumentPrint:
					this.RePrintLastFnDocument();
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}

			this.CheckError("Ошибка при снятии отчета");
		}

		/// <summary>
		/// The value is cast with "as" to four candidate types, and only the one matching T is
		/// non-null. Each case reads the variable for its expected type, so a mismatched T makes
		/// .Value throw InvalidOperationException, or passes a null string to SetAttribute.
		/// </summary>
		protected override void WriteAttributeInternal<T>(KkmParamType iParamType, T iValue)
		{
			String strValue = iValue as String;
			DateTime? dtValue = iValue as DateTime?;
			Double? dValue = iValue as Double?;
			Int32? intValue = iValue as Int32?;

			switch (iParamType)
			{
				// Receipt-level tags go through SetAttribute with iOperation false (FNSendTag).
				// The per-position tags further down pass true, which binds them to the position
				// just registered by FNOperation.
				case KkmParamType.KassirName:
					this.SetAttribute(1021, strValue, Shtrih_TagType.String, false);
					break;

				case KkmParamType.InnKassir:
					this.SetAttribute(1203, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.AddressOperatorDs:
					this.SetAttribute(1005, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.AddressClient:
					this.SetAttribute(1008, strValue, Shtrih_TagType.String);
					break;

				// Attributes this device does not take raise NotSupportedByKkmException. Composite
				// ones raise SpanishInquisitionException, to point the caller to the dedicated
				// Write… methods.
				case KkmParamType.RazmerVoznagrBankAgent:
					throw new NotSupportedByKkmException($"Атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) не поддерживается для Штрих-М");

				case KkmParamType.InnOperatoraDs:
					this.SetAttribute(1016, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.NameOperatorDs:
					this.SetAttribute(1026, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.OperationBankAgent:
					this.SetAttribute(1044, strValue, Shtrih_TagType.String);
					break;

				// The tax system is not sent as a tag: it sets the driver's TaxType property,
				// mapped through GetShtrihTaxTypeSystem. A null value throws at .Value.
				case KkmParamType.SnoType:
					TaxTypeSystem? taxType = iValue as TaxTypeSystem?;
					this.ECR.TaxType = (Int32)ShtrihKkm.GetShtrihTaxTypeSystem(taxType.Value);
					break;

				case KkmParamType.PriznakAgenta:
					throw new NotSupportedByKkmException($"Атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) не поддерживается для Штрих-М");

				case KkmParamType.AddressFns:
					this.SetAttribute(1060, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.PhonePlatejAgent:
					this.SetAttribute(1073, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.PhoneOperatorPrijemaPlatej:
					this.SetAttribute(1074, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.PhoneOperatorDs:
					this.SetAttribute(1075, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.DopUserRequisite:
					throw new SpanishInquisitionException($"Данный составной атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) передается через отдельный метод");

				case KkmParamType.EmailSenderCheck:
					this.SetAttribute(1117, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.CodeTovNomenkl:
					throw new SpanishInquisitionException($"Данный составной атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) передается через отдельный метод");

				// Also a driver property rather than a tag: Independently becomes 0 and
				// Precription becomes 1.
				case KkmParamType.CorrectionType:
					CorrectionType? correctionType = iValue as CorrectionType?;
					this.ECR.CorrectionType = this.GetShtrihCorrectionType(correctionType);
					break;

				case KkmParamType.OsnovanieCorrection:
					throw new SpanishInquisitionException($"Данный составной атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) передается через отдельный метод");

				case KkmParamType.OsnovanieCorrectionName:
					this.SetAttribute(1177, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.DateCorrectionRaschet:
					this.SetAttribute(1178, dtValue.Value, Shtrih_TagType.UnixTime);
					break;

				case KkmParamType.NomerPredpisaniaNalogOrgana:
					this.SetAttribute(1179, strValue, Shtrih_TagType.String);
					break;

				// Depends on GetRegistrationInfo having run and completed, which sets
				// isLoadedRegInfo. Tag 1187 is sent only when the registration holds no
				// place-of-settlement address; otherwise the value is silently dropped.
				case KkmParamType.MestoRascheta:
					if (!this.isLoadedRegInfo)
						throw new Exception($"Не удалось прочитать информацию о месте расчетов из данных регистрации. Это необходимо для передачи места расчетов в чеке(1187). Возможно, имеется открытый чек, рекомендуется его отменить и повторить операцию.");

					if (this.Status.AddressMestaRaschetov.IsNullOrEmpty())
						this.SetAttribute(1187, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.DopCheckRequisiteBso:
					this.SetAttribute(1192, strValue, Shtrih_TagType.String);
					break;

				// Values of 19 and above are refused; 18 still passes. Lower values are written
				// straight into PaymentItemSign as their enum number.
				case KkmParamType.PredmetRascheta:
					PredmetRascheta? predmetRascheta = iValue as PredmetRascheta?;
					if (predmetRascheta.HasValue && (Int32)predmetRascheta.Value >= 19)
						throw new NotSupportedByKkmException($"Предмет расчета {predmetRascheta.DescriptionAttr()} не поддерживается в текущем драйвере Штрих-М");
					this.ECR.PaymentItemSign = this.GetShtrihPredmetRascheta(predmetRascheta);
					break;

				// The enum's numeric value goes directly into PaymentTypeSign; null throws
				// ArgumentNullException.
				case KkmParamType.SposobRascheta:
					SposobRascheta? sposobRascheta = iValue as SposobRascheta?;
					this.ECR.PaymentTypeSign = this.GetShtrihSposobRascheta(sposobRascheta);
					break;

				case KkmParamType.Pokupatel:
					this.SetAttribute(1227, strValue, Shtrih_TagType.String);
					break;

				case KkmParamType.InnPokupatela:
					this.SetAttribute(1228, strValue, Shtrih_TagType.String);
					break;

				// The amount is converted from rubles to kopecks and sent as a variable-length
				// number: 12.34 becomes 1234.
				case KkmParamType.Akciz:
					Int32 summa = (Int32)SMath.Round(dValue.Value * 100, 0);
					this.SetAttribute(1229, summa, Shtrih_TagType.VLN, true);
					break;

				case KkmParamType.KodStranyProishTovara:
					this.SetAttribute(1230, strValue, Shtrih_TagType.String, true);
					break;

				case KkmParamType.NomerTamojDeclaration:
					this.SetAttribute(1231, strValue, Shtrih_TagType.String, true);
					break;

				// These are only parts of composite tags or plain parameters, so sending one on
				// its own is treated as a caller error.
				case KkmParamType.MarkType:
				case KkmParamType.MarkGtin:
				case KkmParamType.MarkSerialNumber:
				case KkmParamType.DopUserRequisiteName:
				case KkmParamType.DopUserRequisiteValue:
				case KkmParamType.PhonePostavschika:
				case KkmParamType.NamePostavschika:
				case KkmParamType.InnPostavschika:
					throw new SpanishInquisitionException($"Данный параметр {(Int32)iParamType}({iParamType.DescriptionAttr()}) не является атрибутом или передается исключительно в составе другого атрибута на кассу");

				// Sets the driver's Department property; a non-Int32 value makes .Value throw.
				case KkmParamType.DepartmentNumber:
					this.ECR.Department = intValue.Value;
					break;

				case KkmParamType.DopPositionBso:
					this.SetAttribute(1191, strValue, Shtrih_TagType.String, true, iTargetVlnLength: 6);
					break;

				case KkmParamType.EdIzmPredmetaRasch:
					this.SetAttribute(1197, strValue, Shtrih_TagType.String, true);
					break;

				case KkmParamType.PostavschikDataPredmRasch:
					throw new SpanishInquisitionException($"Данный составной атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) передается через отдельный метод");

				case KkmParamType.PriznakAgentaPredmRasch:
					throw new NotSupportedByKkmException($"Атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) не поддерживается для Штрих-М");

				case KkmParamType.AgentDataPredmRasch:
					throw new SpanishInquisitionException($"Данный составной атрибут {(Int32)iParamType}({iParamType.DescriptionAttr()}) передается через отдельный метод");

				// Parameter types without a case here are rejected.
				default:
					throw new ArgumentOutOfRangeException(nameof(iParamType), iParamType, null);
			}
		}

		/// <summary>
		/// An ordinary receipt is opened directly with the operator password and a mapped
		/// CheckType. A correction receipt is begun with the admin password, and its direction is
		/// set through CalculationSign. Both paths then send the cashier, tag 1084, the tax system
		/// and the remaining receipt-level tags in a fixed order.
		/// </summary>
		protected override void OpenCheck(KkmCheck iKkmCheck)
		{
			KkmParamsList paramsList = iKkmCheck.DopOpenParamsList;

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword); // Пароль оператора (кассира)

			if (!iKkmCheck.IsCorrectionCheckType())
			{
				// GetShtrihCheckType throws for correction types, so it is called only on this
				// branch.
				this.ECR.CheckType = (Int32)ShtrihKkm.GetShtrihCheckType(iKkmCheck.CheckType);
				this.ECR.OpenCheck();
				this.CheckError("Ошибка при открытии чека");
			}
			else
			{
				// Replaces the operator password set above; the correction document has to be
				// begun under the admin password.
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.FNBeginCorrectionReceipt();
				this.CheckError("Ошибка при начале открытия чека коррекции");

				switch (iKkmCheck.CheckType)
				{
					case CheckType.SellCorrection:
						// 1 for sale and 3 for purchase; GetCurrentCheckInfo decodes the same two
						// numbers back into SellCorrection and BuyCorrection.
						this.ECR.CalculationSign = 1;
						break;

					case CheckType.BuyCorrection:
						this.ECR.CalculationSign = 3;
						break;

					// Return-type corrections have no CalculationSign mapping here and are
					// refused.
					case CheckType.ReturnCorrection:
					case CheckType.BuyReturnCorrection:
						throw new NotSupportedException("Чеки коррекции возврата для Штрих-М не поддерживаются (не реализованы в драйвере)");

					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			// Cashier data and tag 1084 go first, right after the document is opened, before any
			// other receipt tags.
			this.LoginViaKassir(paramsList);
			this.WriteDopUserRequisite_1084(paramsList);

			// Only corrections carry the correction kind and the composite reason tag 1174.
			if (iKkmCheck.IsCorrectionCheckType())
			{
				// есть параметры для коррекционных чеков!
				this.TryGetAndWriteAttribute<CorrectionType?>(paramsList, KkmParamType.CorrectionType);
				this.WriteOsnovanieCorrection_1174(paramsList);
			}

			this.TryGetAndWriteAttribute<TaxTypeSystem?>(paramsList, KkmParamType.SnoType);

			// Customer place, address, e-mail, name and INN tags are limited to ordinary receipts.
			if (!iKkmCheck.IsCorrectionCheckType())
			{
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.MestoRascheta);
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.AddressClient);
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.EmailSenderCheck);
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.Pokupatel);
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.InnPokupatela);
			}

			// Tag 1192 is sent on every receipt under FFD 1.1, but only on ordinary receipts under
			// other versions. For example, a correction receipt under FFD 1.05 skips it.
			if (this.Status.FfdVersion == FfdVersion.Ffd11)
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.DopCheckRequisiteBso);
			else if (!iKkmCheck.IsCorrectionCheckType())
				this.TryGetAndWriteAttribute<String>(paramsList, KkmParamType.DopCheckRequisiteBso);
		}

		/// <summary>
		/// The total is never pushed separately. At close the driver receives only the payment
		/// sums, plus CntCheck.Total in Summ1 for corrections.
		/// </summary>
		protected override void SetCheckItogInternal(Double iSum)
		{
			// ничего не делаем
		}

		/// <summary>
		/// Only validates. For correction receipts the tax amounts are read from CntCheck at close
		/// time by ApplyAllPaymentsAndItogAndNalogs, not from this call.
		/// </summary>
		protected override void SetCheckNalogInternal(TaxTypeGroup iTaxTypeGroup, Double iSum)
		{
			if (!this.CntCheck.IsCorrectionCheckType())
				throw new NotSupportedByKkmException($"Ручная установка налогов в чеке для Штрих-М поддерживается только для чеков коррекции.Для обычных чеков налоги автоматически рассчитываются кассой на основе позиций.");
		}

		/// <summary>
		/// Payment and tax sums are loaded onto the driver under the operator password. The receipt
		/// is then closed with FNBuildCorrectionReceipt2 under the admin password for corrections,
		/// or with FNCloseCheckEx otherwise. The operator password is restored before waiting for
		/// printing.
		/// </summary>
		protected override void CloseCheck(KkmCheck iKkmCheck)
		{
			KkmParamsList paramsList = iKkmCheck.DopCloseParamsList;

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ApplyAllPaymentsAndItogAndNalogs();

			if (iKkmCheck.IsCorrectionCheckType())
			{
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.FNBuildCorrectionReceipt2();
				this.CheckError("Ошибка при закрытии чека коррекции на кассе");
			}
			else
			{
				this.ECR.FNCloseCheckEx();
				this.CheckError("Ошибка при закрытии чека на кассе");
			}

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.WaitForPrinting();
		}

		/// <summary>
		/// The branch follows Status.HasOpenedCheckCorrection. An open correction is cancelled as
		/// an FN document, an ordinary receipt through SysAdminCancelCheck. In the ordinary branch
		/// WaitForPrinting runs before the check, so the code inspected is the one it leaves.
		/// </summary>
		protected override void CancelCheckInternal()
		{
			if (this.Status.HasOpenedCheckCorrection)
			{
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.FNCancelDocument();
				this.CheckError("Ошибка при отмене чека коррекции на кассе");
			}
			else
			{
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.SysAdminCancelCheck();
				this.ECR.WaitForPrinting();
				this.CheckError("Ошибка при отмене чека на кассе");
			}
		}

		/// <summary>
		/// Driver properties that FNOperation reads are set first: type, name, quantity, price, an
		/// optional fixed sum, department, tax group, subject and method of settlement. FNOperation
		/// then registers the position. Marking, supplier data and per-position tags are sent after
		/// it, because FNSendTagOperation attaches them to that position.
		/// </summary>
		protected override void RegisterPositionInternal(KkmCheckPosition iPosition)
		{
			this.ECR.CheckType = (Int32)ShtrihKkm.GetShtrihCheckType(this.CntCheck.CheckType);
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);

			this.ECR.StringForPrinting = iPosition.Name;
			this.ECR.Quantity = iPosition.Count;

			// Both modes send the price. Sum mode also enables Summ1 with the position total
			// rounded to two places, e.g. 10.004 gives 10.00.
			if (iPosition.IsPriceMode)
			{
				this.ECR.Price = (Decimal)iPosition.CalculatedPrice;
			}
			else
			{
				this.ECR.Price = (Decimal)iPosition.CalculatedPrice;
				this.ECR.Summ1Enabled = true;
				this.ECR.Summ1 = (Decimal)SMath.Round(iPosition.CalculatedSum, 2);
			}

			if (iPosition.DepartmentNumber.HasValue)
				this.ECR.Department = iPosition.DepartmentNumber.Value;

			// The explicit tax value is disabled and only the tax group number is given. This fits
			// the rule in SetCheckNalogInternal that ordinary receipts get their taxes from the
			// positions. For example, Nds10 with option 0 sends group 2.
			if (iPosition.TaxType.HasValue)
			{
				this.ECR.TaxValueEnabled = false;
				this.ECR.Tax1 = this.GetShtrihTaxTypeGroup(iPosition.TaxType.Value);
			}

			// Both helpers set driver properties rather than tags, so they must come before
			// FNOperation to take effect.
			this.TryGetAndWriteAttribute<PredmetRascheta?>(iPosition.DopParamsList, KkmParamType.PredmetRascheta);
			this.TryGetAndWriteAttribute<SposobRascheta?>(iPosition.DopParamsList, KkmParamType.SposobRascheta);
			this.ECR.FNOperation();
			this.CheckError("Ошибка при регистрации позиции на кассе");

			// Marking is written only when HasMarkirovka1162 says so, and after FNOperation so
			// that it belongs to the position just registered.
			if (iPosition.HasMarkirovka1162())
				this.WriteMarkingCode_1162(iPosition.DopParamsList);

			this.WritePostavschikDataInPosition_1224(iPosition.DopParamsList);
			this.TryGetAndWriteAttribute<Double?>(iPosition.DopParamsList, KkmParamType.Akciz);
			this.TryGetAndWriteAttribute<String>(iPosition.DopParamsList, KkmParamType.KodStranyProishTovara);
			this.TryGetAndWriteAttribute<String>(iPosition.DopParamsList, KkmParamType.NomerTamojDeclaration);
			this.TryGetAndWriteAttribute<String>(iPosition.DopParamsList, KkmParamType.DopPositionBso);
			this.TryGetAndWriteAttribute<String>(iPosition.DopParamsList, KkmParamType.EdIzmPredmetaRasch);
		}

		/// <summary>
		/// Only validates; the sums are applied in CloseCheck. Correction receipts refuse payment
		/// types 6–10, since in correction mode the Summ slots go to the total, the five standard
		/// types and the tax amounts.
		/// </summary>
		protected override void ApplyPayment(KkmPayment iPayment)
		{
			if (this.CntCheck.IsCorrectionCheckType() && iPayment.PaymentType.IsIn(PaymentType.TipOplati10, PaymentType.TipOplati7, PaymentType.TipOplati6, PaymentType.TipOplati8, PaymentType.TipOplati9))
				throw new NotSupportedByKkmException($"Тип оплаты {iPayment.PaymentType.DescriptionAttr()} ДЛЯ ЧЕКА КОРРЕКЦИИ не поддерживается в Штрих-М. Допустимы только стандартные типы оплаты.");
		}

		/// <summary>
		/// Two driver queries fill the result. GetECRStatus gives the name, versions and factory
		/// number; FNGetStatus under the admin password gives the FN serial. Both read the same
		/// SerialNumber property, so ZavodNumber has to be read before FNGetStatus runs.
		/// </summary>
		protected override KkmInfo GetKkmInfo()
		{
			KkmInfo result = new KkmInfo();
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.GetECRStatus(); // чтобы получить прошивку и дату сборки
			this.CheckError("Ошибка при получении статуса в запросе информации о ККМ");

			// Данные кассы
			result.DeviceName = this.ECR.UDescription;
			result.DriverVersion = this.ECR.DriverVersion;
			// Formatted as "build | version от dd.MM.yyyy", using the firmware date reported by
			// the device.
			result.FirmwareVersion = $"{this.ECR.ECRBuild} | {this.ECR.ECRSoftVersion} от {this.ECR.ECRSoftDate:dd.MM.yyyy}";
			result.KkmPlatform = GetShtrihKkmPlatform(result.FirmwareVersion);
			result.ZavodNumber = this.ECR.SerialNumber;

			// Данные ФН
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetStatus();
			this.CheckError("Ошибка при получении статуса ФН в запросе информации о ККМ");
			result.FnSerialNumber = this.ECR.SerialNumber;

			Int32 lifeState = this.ECR.FNLifeState;
			// Only bit 2 of the life state is tested: 3 (binary 11) gives true, 1 gives false.
			result.IsFiscalized = (lifeState & 2) == 2;

			result.FnDescription = $"TODO";
			result.HasNoFn = null;

			this.ECR.WaitForPrinting();

			return result;
		}

		/// <summary>
		/// Cleared at the start of GetRegistrationInfo and set only after every registration tag
		/// has been parsed. The MestoRascheta case in WriteAttributeInternal refuses to run while
		/// it is false.
		/// </summary>
		Boolean isLoadedRegInfo = false;

		/// <summary>
		/// Reads the last registration document from the FN as tagged text and parses it into
		/// KkmRegistrationInfo. If a document is open and AutoCancelCheck is off, an empty result
		/// is returned and the flag stays false.
		/// </summary>
		protected override KkmRegistrationInfo GetRegistrationInfo()
		{
			KkmRegistrationInfo result = new KkmRegistrationInfo();

			this.isLoadedRegInfo = false;

			this.ValidateKkmkMode();

			// Читаем РНМ последней регистрации
			if (this.GetCurrentKkmMode() == Shtrih_KkmMode.ОткрытыйДокумент)
			{
				if (this.Options.AutoCancelCheck)
					this.CancelCheck();
				else
					return result;
			}

			// FNGetExpirationTime is called for its RegistrationNumber output, which then selects
			// the registration document to read.
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetExpirationTime();
			this.CheckError("Ошибка при получении рег. номера последнего ФД регистрации");
			Int32 regNumber = this.ECR.RegistrationNumber;

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetFiscalizationResultByNumber();
			this.CheckError("Ошибка при получении номера ФД последней регистрации ККМ");
			Int32 fdNumber = this.ECR.DocumentNumber;

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			// ShowTagNumber puts tag numbers into the text, which TlvHelper turns into a
			// dictionary keyed by tag number strings such as "1060". RequestDocumentType 1 and the
			// registration number choose the document.
			this.ECR.ShowTagNumber = true;
			this.ECR.RequestDocumentType = 1;
			this.ECR.RegistrationNumber = regNumber;
			this.ECR.FNGetDocumentAsString();

			// The document text is taken from StringForPrinting before the error check, because
			// that property is the driver's output for FNGetDocumentAsString.
			String content = this.ECR.StringForPrinting;
			this.CheckError("Ошибка при получении информации о последней регистрации ККМ");

			Dictionary<String, String> dict = TlvHelper.ParseRegistrationTlvText(content);

			// Each value still carries its printed label, which ReplaceFirst strips. A tag missing
			// from the document makes the dictionary indexer throw KeyNotFoundException, so the
			// flag is then never set.
			result.FnsWebSite = dict["1060"].ReplaceFirst("САЙТ ФНС:", "");
			result.AddressRaschetov = dict["1009"].ReplaceFirst("АДР.РАСЧЕТОВ:", "");
			result.AddressMestaRaschetov = dict["1187"].ReplaceFirst("МЕСТО РАСЧЕТОВ:", "");
			result.NameOrg = dict["1048"].ReplaceFirst("НАИМЕН. ПОЛЬЗ.:", "");
			result.InnOrg = dict["1018"].ReplaceFirst("ИНН:", "");
			// Only the first two characters after the label, trimmed, are passed to the tax-system
			// decoder; for tag 1209 only the first character is used.
			result.TaxSystem = Fz54Helper.GetTaxTypeSystem1062(dict["1062"].ReplaceFirst("СНО:", "").Left(2).Trim());
			result.EmailSenderOrg = dict["1117"].ReplaceFirst("АДР. ЭЛ. ПОЧТЫ ОТПРАВ. ЧЕКА:", "");
			result.RegNumDevice = dict["1037"].ReplaceFirst("РН ККТ:", "");
			result.FfdVersion = Fz54Helper.GetFfdVersion1209(dict["1209"].ReplaceFirst("ВЕРСИЯ ФФД:", "").Left(1));
			// Boolean registration flags are true unless the text ends in "0", e.g. "...: 1" gives
			// true.
			result.IsRaschetInInternet = dict["1108"].Right(1) != "0";
			result.IsRaschetUslug = dict["1109"].Right(1) != "0";
			result.IsLottery = dict["1126"].Right(1) != "0";
			result.IsAzartGames = dict["1193"].Right(1) != "0";
			result.IsPodakcizTovar = dict["1207"].Right(1) != "0";
			result.OfdName = dict["1046"].ReplaceFirst("ОФД:", "");
			result.InnOfd = dict["1017"].ReplaceFirst("ИНН ОФД:", "");

			this.isLoadedRegInfo = true;

			return result;
		}

		/// <summary>
		/// The device mode is captured first, then the shift parameters. FNSessionState 0 means
		/// closed and 1 means open, reported as Expired when the mode is the one for a shift past
		/// 24 hours. Any other state throws.
		/// </summary>
		protected override KkmSmenaInfo GetSmenaInfo()
		{
			KkmSmenaInfo result = new KkmSmenaInfo();
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);

			this.ECR.GetShortECRStatus();
			Shtrih_KkmMode mode = (Shtrih_KkmMode)this.ECR.ECRMode;

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetCurrentSessionParams();
			this.ECR.WaitForPrinting();
			this.CheckError("Ошибка при получении параметров текущей смены");

			result.SmenaShiftNumber = this.ECR.SessionNumber;
			result.ExpireDateTime = null;

			Int32 fnSessState = this.ECR.FNSessionState;
			if (fnSessState == 0)
			{
				result.SmenaState = SmenaState.Closed;
			}
			else if (fnSessState == 1)
			{
				if (mode == Shtrih_KkmMode.ОткрытаяСмена_24_часа_кончились)
					result.SmenaState = SmenaState.Expired;
				else
					result.SmenaState = SmenaState.Opened;
			}
			else
			{
				throw new SpanishInquisitionException($"Неизвестное состояние смены: {fnSessState}");
			}

			return result;
		}

		/// <summary>
		/// The FN's current-document code chooses how the open receipt is identified. With 0, an
		/// open receipt is read from the device mode. With 4 or 0x11, the device mode must agree or
		/// the method throws. With 20 or 21, a correction is reported and its type comes from
		/// CalculationSign. Other codes leave the receipt type unset. The receipt number within the
		/// shift is read in every case.
		/// </summary>
		protected override KkmCurrentCheckInfo GetCurrentCheckInfo()
		{
			KkmCurrentCheckInfo result = new KkmCurrentCheckInfo();

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetStatus();
			this.CheckError("Ошибка при запросе статуса ФН для получения информации о текущем чеке");

			Int32 fnCurrDoc = this.ECR.FNCurrentDocument;
			if (fnCurrDoc == 0)
			{
				// Ищем по ккм состояние
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.GetShortECRStatus();

				Shtrih_KkmMode mode = (Shtrih_KkmMode)this.ECR.ECRMode;
				if (mode == Shtrih_KkmMode.ОткрытыйДокумент)
				{
					// The sub-mode of the open-document state: 0 sale, 1 purchase, 2 return, 3
					// purchase return; anything else throws.
					Int32 ecrSubMode = this.ECR.ECRMode8Status;
					switch (ecrSubMode)
					{
						case 0:
							result.OpenedCheckType = CheckType.Sell;
							break;

						case 1:
							result.OpenedCheckType = CheckType.Buy;
							break;

						case 2:
							result.OpenedCheckType = CheckType.Return;
							break;

						case 3:
							result.OpenedCheckType = CheckType.BuyReturn;
							break;

						default:
							throw new SpanishInquisitionException($"Неизвестный ECRMode8Status={ecrSubMode}");
					}
				}
			}
			else if (fnCurrDoc == 4 || fnCurrDoc == 0x11) // 17
			{
				// Ищем по ккм состояние
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.GetShortECRStatus();

				Shtrih_KkmMode mode = (Shtrih_KkmMode)this.ECR.ECRMode;
				if (mode == Shtrih_KkmMode.ОткрытыйДокумент)
				{
					Int32 ecrSubMode = this.ECR.ECRMode8Status;
					switch (ecrSubMode)
					{
						case 0:
							result.OpenedCheckType = CheckType.Sell;
							break;

						case 1:
							result.OpenedCheckType = CheckType.Buy;
							break;

						case 2:
							result.OpenedCheckType = CheckType.Return;
							break;

						case 3:
							result.OpenedCheckType = CheckType.BuyReturn;
							break;

						default:
							throw new SpanishInquisitionException($"Неизвестный ECRMode8Status={ecrSubMode}");
					}
				}
				else
				{
					throw new SpanishInquisitionException($"Некорректное состояние чека: состояние ФН не соответствует ккм");
				}
			}
			else if (fnCurrDoc.IsIn(20, 21))
			{
				result.HasOpenedCorrection = true;
				// Ищем по ФН состояние
				Int32 fnCalculationSign = this.ECR.CalculationSign;
				switch (fnCalculationSign)
				{
					case 1:
						result.OpenedCheckType = CheckType.SellCorrection;
						break;

					case 3:
						result.OpenedCheckType = CheckType.BuyCorrection;
						break;

					case 0:
						break;

					default:
						break;
				}
			}

			// ReceiptNumber comes from the session parameters, not from the FN status queried
			// above.
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetCurrentSessionParams();
			this.CheckError("Ошибка при запросе параметров смены для получении номера чека внутри смены");
			result.CheckShiftNumber = this.ECR.ReceiptNumber;

			return result;
		}

		/// <summary>
		/// FNGetStatus gives the last document number and its date and time as separate properties,
		/// which are combined. The DocumentNumber left on the driver then serves as the input to
		/// FNFindDocument, which supplies the fiscal sign.
		/// </summary>
		protected override KkmFnDocInfo GetLastFnDocInfo()
		{
			KkmFnDocInfo result = new KkmFnDocInfo();

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetStatus();
			this.CheckError("Ошибка при получении информации о последнем ФД");
			Int32 docNumber = this.ECR.DocumentNumber;
			result.Id = docNumber.ToString();
			result.Date = new DateTime(this.ECR.Date.Year, this.ECR.Date.Month, this.ECR.Date.Day, this.ECR.Time.Hour, this.ECR.Time.Minute, this.ECR.Time.Second, this.ECR.Time.Millisecond);

			this.ECR.FNFindDocument();
			this.CheckError("Ошибка при получении фискального признака последнего ФД");
			result.FiscalSign = this.ECR.FiscalSignAsString;

			return result;
		}

		protected override KkmOfdInfo GetOfdExchangeInfo()
		{
			KkmOfdInfo result = new KkmOfdInfo();

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.FNGetInfoExchangeStatus();
			this.CheckError("Ошибка при получении информации об обмене данными с ОФД");

			// MessageCount after FNGetInfoExchangeStatus is the number of documents not yet sent
			// to the OFD.
			result.UnsentDocCount = this.ECR.MessageCount;

			return result;
		}

		protected override Double GetMoneyBalance()
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.RegisterNumber = 241; // TotalSumm
			this.ECR.GetCashReg();
			this.CheckError("Ошибка при получении баланса кассы");

			// The register value is rounded to two places, e.g. 1500.004 gives 1500.00.
			return SMath.Round((Double)this.ECR.ContentsOfCashRegister, 2);
		}

		/// <summary>
		/// Default and TLV modes read the FN document with the last fiscal document number in
		/// Status. Virtual and Print modes render the current CntCheck as text through
		/// KkmTextPrintHelper, passing 50.
		/// </summary>
		protected override String GetLastCheckTextContentInternal()
		{
			this.ValidateKkmkMode();

			switch (this.Options.LastCheckContentPrintMode)
			{
				case LastCheckPrintMode.Default:
				case LastCheckPrintMode.TLV:
					return this.GetFnDocumentContent(this.Status.LastFiscalDocumentNumber);

				case LastCheckPrintMode.Virtual:
				case LastCheckPrintMode.Print:
					return KkmTextPrintHelper.PrintCheck(this, this.CntCheck, 50);

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public override bool IsConnected()
		{
			return this.ECR.Connected;
		}

		/// <summary>
		/// The device gives date and time in two DateTime properties; the date parts of one and the
		/// time parts of the other are joined into one value.
		/// </summary>
		protected override DateTime GetDateTimeInternal()
		{
			this.ECR.GetECRStatus();
			this.CheckError("Ошибка при получении даты и времени ККМ");
			DateTime d = this.ECR.Date;
			DateTime t = this.ECR.Time;
			return new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second, t.Millisecond);
		}

		/// <summary>
		/// Reads field 1 of table 5, where the row follows the same order as the Summ slots in
		/// ApplyAllPaymentsAndItogAndNalogs. Rows 1–7 hold cash, card and types 6–10; rows 14–16
		/// hold prepayment, credit and the other form.
		/// </summary>
		protected override String GetPaymentNameInternal(PaymentType iPaymentType)
		{
			String result;

			switch (iPaymentType)
			{
				case PaymentType.Nalichnimi:
					result = this.GetTableValue<String>(5, 1, 1, TableFieldType.String);
					break;
				case PaymentType.Beznalichnimi:
					result = this.GetTableValue<String>(5, 2, 1, TableFieldType.String);
					break;
				case PaymentType.PredvOplata_Avans:
					result = this.GetTableValue<String>(5, 14, 1, TableFieldType.String);
					break;
				case PaymentType.PostOplata_Credit:
					result = this.GetTableValue<String>(5, 15, 1, TableFieldType.String);
					break;
				case PaymentType.InayaFormaOplaty_VstrechnPredstavl:
					result = this.GetTableValue<String>(5, 16, 1, TableFieldType.String);
					break;
				case PaymentType.TipOplati6:
					result = this.GetTableValue<String>(5, 3, 1, TableFieldType.String);
					break;
				case PaymentType.TipOplati7:
					result = this.GetTableValue<String>(5, 4, 1, TableFieldType.String);
					break;
				case PaymentType.TipOplati8:
					result = this.GetTableValue<String>(5, 5, 1, TableFieldType.String);
					break;
				case PaymentType.TipOplati9:
					result = this.GetTableValue<String>(5, 6, 1, TableFieldType.String);
					break;
				case PaymentType.TipOplati10:
					result = this.GetTableValue<String>(5, 7, 1, TableFieldType.String);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(iPaymentType), iPaymentType, null);
			}

			// Only the five standard types fall back to their enum description when the device
			// name is empty; types 6–10 may return an empty or null name.
			if (result.IsNullOrEmpty() && iPaymentType.IsIn(PaymentType.Nalichnimi, PaymentType.Beznalichnimi, PaymentType.PredvOplata_Avans, PaymentType.PostOplata_Credit, PaymentType.InayaFormaOplaty_VstrechnPredstavl))
				result = iPaymentType.DescriptionAttr();

			return result;
		}

		public override object GetDriverObject()
		{
			return this.ECR;
		}

		/// <summary>
		/// The amount travels in Summ1 under the operator password; CashIncome puts money into the
		/// cash drawer and CashOutcome below takes it out.
		/// </summary>
		protected override void AddMoneyInternal(Double iSum)
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.Summ1 = (Decimal)iSum;
			this.ECR.CashIncome();
			this.CheckError("Ошибка при внесении денег на кассу");
		}

		protected override void RemoveMoneyInternal(Double iSum)
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.Summ1 = (Decimal)iSum;
			this.ECR.CashOutcome();
			this.CheckError("Ошибка при выдаче денег из кассы");
		}

		/// <summary>
		/// The wrap flags are turned on when WrapKind is set to anything but None. Nothing here
		/// turns them off, so they stay on the shared driver object for later calls.
		/// </summary>
		protected override void PrintText(KkmNonFiscalText iNonFiscalText)
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);

			if (iNonFiscalText.WrapKind.HasValue && iNonFiscalText.WrapKind != NonFiscalTextWrapKind.None)
			{
				this.ECR.WrapStrings = true;
				this.ECR.CarryStrings = true;
			}

			this.ECR.StringForPrinting = iNonFiscalText.Text;
			this.ECR.PrintString();

			this.CheckError("Ошибка при печати нефискального текста");
		}

		/// <summary>
		/// The content is converted to a hex string and uploaded to the driver in blocks of 128 hex
		/// characters. The barcode is then printed from block 0, using that hex length, the given
		/// scale (3 when none is given) and QR type 3.
		/// </summary>
		protected override void PrintBarCode(KkmBarCode iBarCode)
		{
			// Заполняем данные для штирхкода
			String hexStr = TlvHelper.String2HexString(iBarCode.Content);

			// Ceiling division: 300 hex characters give 3 blocks. The last block covers positions
			// 256–299, so its length is 44.
			Int32 blocksCnt = (hexStr.Length + 128 - 1) / 128;

			for (Int32 i = 0; i < blocksCnt; i++)
			{
				this.ECR.BlockType = 0;
				this.ECR.BlockNumber = i;

				Int32 from = i * 128;
				Int32 length = Math.Min(128, hexStr.Length - (i * 128));

				this.ECR.BlockDataHex = hexStr.Substring(from, length);
				this.ECR.LoadBlockData();
			}

			this.ECR.BarcodeDataLength = hexStr.Length;
			this.ECR.BarcodeStartBlockNumber = 0;
			this.ECR.BarcodeParameter1 = 0;
			this.ECR.BarcodeParameter2 = 0;
			this.ECR.BarcodeParameter3 = iBarCode.ScaleInt ?? 3; // 3 - default
			this.ECR.BarcodeParameter4 = 0;
			this.ECR.BarcodeParameter5 = 0;

			// Alignment is set only when given; otherwise the value from an earlier call or the
			// driver default stays. The mapping is Left 1, Center 2, Right 0.
			if (iBarCode.Align.HasValue)
				this.ECR.BarcodeAlignment = (DrvFR.TBarcodeAlignment)this.GetShtrihBarCodeAligment(iBarCode.Align);

			// QR is the only accepted barcode type; any other throws, after the data blocks have
			// already been uploaded.
			switch (iBarCode.BarCodeType)
			{
				case BarCodeType.QrCode:
					this.ECR.BarcodeType = 3;
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}

			this.ECR.Print2DBarcode();
			this.CheckError("Ошибка при печати штрихкода");
		}

		protected override void PrintClicheInternal()
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.PrintCliche();
			this.CheckError("Ошибка при печати клише");
		}

		/// <summary>
		/// Feeds one line on the receipt tape only; the journal and slip flags are cleared
		/// explicitly.
		/// </summary>
		protected override void PrintLineFeedInternal()
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.StringQuantity = 1;
			this.ECR.UseReceiptRibbon = true; // используем чековую ленту
			this.ECR.UseJournalRibbon = false;
			this.ECR.UseSlipDocument = false;
			this.ECR.FeedDocument();
			this.CheckError("Ошибка при промотке ленты");
		}

		/// <summary>
		/// Refuses to run without a connection. It refreshes the last FN document in Status only so
		/// that its number and date can be logged, then asks the device to repeat the last
		/// document.
		/// </summary>
		public override void RePrintLastFnDocument()
		{
			this.Log.Info($"Печать последнего чека/фискального документа");

			if (!this.IsConnected())
				throw new NotConnectedException("Не установлено соединение с ККМ!");

			this.RefreshStatus(StatusRefreshType.LastFnDoc);
			this.Log.Info($"Последний фискальный документ: №{this.Status.LastFiscalDocumentNumber} от {this.Status.LastFiscalDocumentDate:dd.MM.yyyy hh:mm:ss}");

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.RepeatDocument();
			this.CheckError("Ошибка при печати последнего фискального документа");

			this.Log.Info($"Завершена печать последнего чека/фискального документа");
		}

		/// <summary>
		/// Fetches the document as tagged text, prints the cliche, then passes each line of the
		/// text to PrintText.
		/// </summary>
		protected override void PrintFnDocumentInternal(String iFnDocNumber)
		{
			this.ValidateKkmkMode();

			String content = this.GetFnDocumentContentInternal(iFnDocNumber);
			this.CheckError($"Ошибка при получении содержимого ФД");

			this.PrintCliche();
			content.GetLines().Invoke(this.PrintText);
			this.CheckError($"Ошибка при распечатке содержимого ФД");
		}

		/// <summary>
		/// Int32.Parse throws on a non-numeric document number. FNFindDocument reports
		/// DocumentType, and 1 marks a fiscal document. For those FNGetExpirationTime is called
		/// first. DocumentNumber is then assigned again before FNGetDocumentAsString, which returns
		/// its text in StringForPrinting.
		/// </summary>
		protected override String GetFnDocumentContentInternal(String iFnDocNumber)
		{
			Int32 docNo = Int32.Parse(iFnDocNumber);
			bool isFiscalDoc;

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.DocumentNumber = docNo;
			this.ECR.FNFindDocument();
			isFiscalDoc = this.ECR.DocumentType == 1;
			this.CheckError("Ошибка при поиске ФД в ФН");

			if (isFiscalDoc)
			{
				this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
				this.ECR.FNGetExpirationTime();
			}

			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);
			this.ECR.DocumentNumber = docNo;
			this.ECR.ShowTagNumber = true;
			this.ECR.RequestDocumentType = isFiscalDoc ? 1 : 0;
			this.ECR.FNGetDocumentAsString();

			this.CheckError("Ошибка при получении содержимого ФД");
			String tlvString = this.ECR.StringForPrinting;

			return tlvString;
		}

		/// <summary>
		/// GetFieldStruct reports the field's type as a boolean. The requested TableFieldType must
		/// be String when it is true and Byte when it is false, and no other TableFieldType is
		/// supported. Only then is the row read and the string or integer value converted to T.
		/// </summary>
		protected override T GetTableValueInternal<T>(int iTable, int iRow, int iField, TableFieldType iFieldType)
		{
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);

			this.ECR.TableNumber = iTable;
			this.ECR.FieldNumber = iField;
			this.ECR.GetFieldStruct();
			this.CheckError("Ошибка получения структуры поля таблицы для чтения");

			if (this.ECR.FieldType && iFieldType != TableFieldType.String)
				throw new Exception($"Поле №{iField} в таблице {iTable} не является строковым");

			if (!this.ECR.FieldType && iFieldType != TableFieldType.Byte)
				throw new Exception($"Поле №{iField} в таблице {iTable} не является числовым");

			if (!iFieldType.IsIn(TableFieldType.String, TableFieldType.Byte))
				throw new NotSupportedException($"Данный тип поля {iFieldType.DescriptionAttr()} не поддерживается");

			this.ECR.RowNumber = iRow;
			this.ECR.ReadTable();
			this.CheckError("Ошибка считывания значения таблицы");

			switch (iFieldType)
			{
				case TableFieldType.String:
					return this.ECR.ValueOfFieldString.To<T>();
				case TableFieldType.Byte:
					return this.ECR.ValueOfFieldInteger.To<T>();

				default:
					throw new SpanishInquisitionException("Недопустимый тип поля таблицы");
			}
		}

		/// <summary>
		/// Uses the same type check as GetTableValueInternal, then writes the value converted to
		/// String or Int32 into the matching field property before WriteTable.
		/// </summary>
		protected override void SetTableValueInternal<T>(int iTable, int iRow, int iField, TableFieldType iFieldType, T iValue)
		{
			this.ECR.Password = Int32.Parse(this.Options.AdminPassword);

			this.ECR.TableNumber = iTable;
			this.ECR.FieldNumber = iField;
			this.ECR.GetFieldStruct();
			this.CheckError("Ошибка получения структуры поля таблицы для записи");

			if (this.ECR.FieldType && iFieldType != TableFieldType.String)
				throw new Exception($"Поле №{iField} в таблице {iTable} не является строковым");

			if (!this.ECR.FieldType && iFieldType != TableFieldType.Byte)
				throw new Exception($"Поле №{iField} в таблице {iTable} не является числовым");

			if (!iFieldType.IsIn(TableFieldType.String, TableFieldType.Byte))
				throw new NotSupportedException($"Данный тип поля {iFieldType.DescriptionAttr()} не поддерживается");

			this.ECR.RowNumber = iRow;
			if (iFieldType == TableFieldType.String)
				this.ECR.ValueOfFieldString = iValue.To<String>();
			else if (iFieldType == TableFieldType.Byte)
				this.ECR.ValueOfFieldInteger = iValue.To<Int32>();
			else
				throw new SpanishInquisitionException("Недопустимый тип поля таблицы");

			this.ECR.WriteTable();
			this.CheckError("Ошибка записи значения таблицы");
		}

		/// <summary>
		/// Queries the short status under the operator password and always refuses the data-output
		/// mode. The optional iBadMode adds one more forbidden mode; every call in this class
		/// passes no argument, so only the first check applies.
		/// </summary>
		private void ValidateKkmkMode(Shtrih_KkmMode? iBadMode = null)
		{
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.GetShortECRStatus();

			Shtrih_KkmMode mode = (Shtrih_KkmMode)this.ECR.ECRMode;

			if (mode == Shtrih_KkmMode.ВыдачаДанных)
			{
				throw new Exception($"ККМ перешла в некорректное состояние '{mode.DescriptionAttr()}'. Необходим перезапуск устройства.");
			}

			if (iBadMode.HasValue && mode == iBadMode.Value)
				throw new Exception($"ККМ находится в неподходящем состоянии для операции: '{mode.DescriptionAttr()}'.");
		}

		/// <summary>
		/// Sets no password, so it runs with whatever Password the previous call left on the
		/// driver.
		/// </summary>
		private Shtrih_KkmMode GetCurrentKkmMode()
		{
			this.ECR.GetShortECRStatus();
			this.CheckError("Ошибка получения статуса");
			return (Shtrih_KkmMode)this.ECR.ECRMode;
		}

		/// <summary>
		///     Установка одного атрибута(tag) таблицы в кассе для операций регистрации/закрпытия чека
		/// </summary>
		private void SetAttribute<T>(Int32 iAttributeNumber, T iAttributeValue, Shtrih_TagType iTagType, bool iOperation = false, Int32 iTargetVlnLength = 6)
		{
			this.ECR.TagNumber = iAttributeNumber;
			this.ECR.TagType = (Int32)iTagType;
			// The value goes into the driver property that matches the tag type. VLN values are
			// encoded by TlvHelper.GetVLN into a 6-byte buffer.
			switch (iTagType)
			{
				case Shtrih_TagType.Byte:
				case Shtrih_TagType.Uint16:
				case Shtrih_TagType.Uint32:
					this.ECR.TagValueInt = iAttributeValue.To<Int32>();
					break;

				case Shtrih_TagType.String:
					this.ECR.TagValueStr = iAttributeValue.To<String>();
					break;

				case Shtrih_TagType.UnixTime:
					this.ECR.TagValueDateTime = iAttributeValue.To<DateTime>();
					break;

				case Shtrih_TagType.VLN:
					this.ECR.TagValueBin = TlvHelper.GetVLN(iAttributeValue.To<Int32>(), 6);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(iTagType), iTagType, null);
			}

			// FNSendTagOperation attaches the tag to the last registered position; FNSendTag
			// attaches it to the document as a whole.
			if (iOperation)
				this.ECR.FNSendTagOperation();
			else
				this.ECR.FNSendTag();

			this.CheckError($"Ошибка при передаче атрибута {iAttributeNumber} на кассу");
		}

		/// <summary>
		///     Установка одного атрибута(tagId) таблицы в кассе для операций регистрации/закрпытия чека
		/// </summary>
		/// <param name="iParentTagId">Идентификатор составного атрибута, в который будет вложен указанный, полученный из драйвера вызовом DrvFRClass.TagID</param>
		private void SetSubAttribute<T>(Int32 iParentTagId, Int32 iAttributeNumber, T iAttributeValue, Shtrih_TagType iTagType)
		{
			// Adds a child tag to the composite container whose id FNBeginSTLVTag returned.
			// Callers must begin the container, add every child, then send it with FNSendSTLVTag
			// or FNSendSTLVTagOperation, in that order. FNGetTagDescription is called after the
			// tag number and type are set and before the value is written.
			this.ECR.TagID = iParentTagId;
			this.ECR.TagNumber = iAttributeNumber;
			this.ECR.TagType = (Int32)iTagType;
			this.ECR.FNGetTagDescription();

			switch (iTagType)
			{
				case Shtrih_TagType.Byte:
				case Shtrih_TagType.Uint16:
				case Shtrih_TagType.Uint32:
					this.ECR.TagValueInt = iAttributeValue.To<Int32>();
					break;

				case Shtrih_TagType.String:
					this.ECR.TagValueStr = iAttributeValue.To<String>();
					break;

				case Shtrih_TagType.UnixTime:
					this.ECR.TagValueDateTime = iAttributeValue.To<DateTime>();
					break;

				case Shtrih_TagType.VLN:
					this.ECR.TagValueBin = TlvHelper.GetVLN(iAttributeValue.To<Int32>(), 6);
					break;

				default:
					throw new ArgumentOutOfRangeException("iTagType", iTagType, null);
			}

			this.ECR.FNAddTag();
			this.CheckError($"Ошибка при передаче вложенного атрибута {iAttributeNumber} на кассу");
		}

		/// <summary>
		/// Tag 1021 is sent only when a cashier name is present, and the cashier INN only together
		/// with a name. When nothing is sent, the closing CheckError examines the result of the
		/// preceding driver call.
		/// </summary>
		private void LoginViaKassir(KkmParamsList iParamsList)
		{
			String name = iParamsList.GetParamValue<String>(KkmParamType.KassirName);
			String vatin = iParamsList.GetParamValue<String>(KkmParamType.InnKassir);

			if (name.IsNotNullOrEmpty())
			{
				this.WriteAttribute(KkmParamType.KassirName, name);

				if (vatin.IsNotNullOrEmpty())
					this.WriteAttribute(KkmParamType.InnKassir, vatin);
			}

			this.CheckError("Ошибка при передаче реквизитов кассира");
		}

		/// <summary>
		/// Builds composite tag 1174 from three children: document name, correction date and order
		/// number. The date is required: a missing one throws at .Value after the container has
		/// been begun. The third value falls back to "нет данных" and is skipped only when it is
		/// null.
		/// </summary>
		private void WriteOsnovanieCorrection_1174(KkmParamsList iParamsList)
		{
			String documentNumber = iParamsList.GetParamValue<String>(KkmParamType.OsnovanieCorrectionName);
			DateTime? documentDate = iParamsList.GetParamValue<DateTime?>(KkmParamType.DateCorrectionRaschet);
			String description = iParamsList.GetParamValue<String>(KkmParamType.NomerPredpisaniaNalogOrgana, null, "нет данных");

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			// The enum's numeric value is used as the tag number; the error message below shows
			// the same value as 1174.
			this.ECR.TagNumber = (Int32)KkmParamType.OsnovanieCorrection;
			this.ECR.FNBeginSTLVTag();
			this.CheckError("Ошибка начала формирования 1174");
			Int32 parentTagId = this.ECR.TagID;

			this.Log.Info($"    Передача вложенного атрибута {(Int32)KkmParamType.OsnovanieCorrectionName}={documentNumber}");
			this.SetSubAttribute(parentTagId, (Int32)KkmParamType.OsnovanieCorrectionName, documentNumber, Shtrih_TagType.String);

			this.Log.Info($"    Передача вложенного атрибута {(Int32)KkmParamType.DateCorrectionRaschet}={documentDate.Value}");
			this.SetSubAttribute(parentTagId, (Int32)KkmParamType.DateCorrectionRaschet, documentDate.Value, Shtrih_TagType.UnixTime);

			if (description != null)
			{
				this.Log.Info($"    Передача вложенного атрибута {(Int32)KkmParamType.NomerPredpisaniaNalogOrgana}={description}");
				this.SetSubAttribute(parentTagId, (Int32)KkmParamType.NomerPredpisaniaNalogOrgana, description, Shtrih_TagType.String);
			}

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.FNSendSTLVTag();
			this.CheckError($"Ошибка передачи атрибута 'Основание для коррекции' ({(Int32)KkmParamType.OsnovanieCorrection})");
		}

		/// <summary>
		/// Refuses a missing or Direct1162 send method, a missing or AutoDetect mark type, and a
		/// missing product type, whatever the method. Partial mode sends the mapped marking type
		/// with GTIN and serial number, or for MehIzdelia the serial in BarCode. RawBarCode sends
		/// the raw string through FNSendItemBarcode. Any other method sends nothing.
		/// </summary>
		private void WriteMarkingCode_1162(KkmParamsList iParamsList)
		{
			MarkType? markType = iParamsList.GetParamValue<MarkType?>(KkmParamType.MarkType);
			MarkSendMethod? markSendMethod = iParamsList.GetParamValue<MarkSendMethod?>(KkmParamType.MarkSendMethod);
			MarkProductType? markProductType = iParamsList.GetParamValue<MarkProductType?>(KkmParamType.MarkProductType);
			String gtin = iParamsList.GetParamValue<String>(KkmParamType.MarkGtin);
			String serialNumber = iParamsList.GetParamValue<String>(KkmParamType.MarkSerialNumber);
			String barcode1162 = iParamsList.GetParamValue<String>(KkmParamType.MarkBarCodeRawData);
			String barcode1163 = iParamsList.GetParamValue<String>(KkmParamType.MarkBarCodePreparedData);


			if (markSendMethod == MarkSendMethod.Direct1162 || markSendMethod == null)
				throw new SpanishInquisitionException($"Недопустимый или пустой способ передачи маркировки");

			if (markType == MarkType.AutoDetect || markType == null)
				throw new SpanishInquisitionException($"Недопустимый или пустой тип маркировки");

			if (markProductType == null)
				throw new SpanishInquisitionException($"Пустой тип маркируемой продукции");

			switch (markSendMethod)
			{
				case MarkSendMethod.Partial:
				{
					Int32 iMarkingType = this.GetShtrihMarkingType(markType);

					this.ECR.MarkingType = iMarkingType;

					if (markType != MarkType.MehIzdelia)
					{
						this.ECR.GTIN = gtin;
						this.ECR.SerialNumber = serialNumber;
					}
					else
					{
						this.ECR.BarCode = serialNumber;
					}

					this.ECR.FNSendItemCodeData();
					this.CheckError("Ошибка при передаче маркировки (1162) через частично разобранный штрихкод");
					break;
				}
				case MarkSendMethod.RawBarCode:
				{
					Byte[] buffer = Encoding.UTF8.GetBytes(barcode1162);
					var hexBarcode = BitConverter.ToString(buffer).Replace("-", " ");

					this.ECR.BarCode = barcode1162;
					this.ECR.FNSendItemBarcode();
					this.CheckError("Ошибка при передаче маркировки (1162) через штрихкод '" + barcode1162 + "'");
					break;
				}
			}
		}

		/// <summary>
		/// Nothing is sent without the INN from InnPostavschika. The composite tag 1224 is built
		/// only when a supplier name or at least one phone exists. It holds each phone as its own
		/// child and is sent as a position tag. The INN then follows as a separate position tag.
		/// </summary>
		private void WritePostavschikDataInPosition_1224(KkmParamsList iParamsList)
		{
			String name_1225 = iParamsList.GetParamValue<String>(KkmParamType.NamePostavschika);
			String innPhone_1226 = iParamsList.GetParamValue<String>(KkmParamType.InnPostavschika);

			// The phone list is stored first, because it is both tested with Any and then
			// iterated.
			IStoredEnumerable<String> phone_1171List = iParamsList.GetMultiParamValues<String>(KkmParamType.PhonePostavschika).EnsureStored();

			if (innPhone_1226.IsNullOrEmpty())
				return;

			if (name_1225.IsNotNullOrEmpty() || phone_1171List.Any())
			{
				this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
				this.ECR.TagNumber = (Int32)KkmParamType.PostavschikDataPredmRasch;
				this.ECR.FNBeginSTLVTag();
				this.CheckError("Ошибка начала формирования 1224");
				Int32 tagId = this.ECR.TagID;

				phone_1171List.Invoke(x => this.SetSubAttribute(tagId, (Int32)KkmParamType.PhonePostavschika, x, Shtrih_TagType.String));
				if (name_1225.IsNotNullOrEmpty())
					this.SetSubAttribute(tagId, (Int32)KkmParamType.NamePostavschika, name_1225, Shtrih_TagType.String);

				this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
				this.ECR.FNSendSTLVTagOperation();
				this.CheckError("Ошибка передачи атрибута 1224 (данные поставщика)");
			}

			this.SetAttribute((Int32)KkmParamType.InnPostavschika, innPhone_1226, Shtrih_TagType.String, true);
		}

		/// <summary>
		///     Передача составного аттрибута 1084(дополнительный реквизит пользователя) через FN-драйвер
		/// </summary>
		private void WriteDopUserRequisite_1084(KkmParamsList iParamsList)
		{
			// Skipped entirely when the requisite name is empty; the value is sent even if it is
			// empty. The tag is sent with FNSendSTLVTag, which attaches it to the receipt rather
			// than to a position.
			String name = iParamsList.GetParamValue<String>(KkmParamType.DopUserRequisiteName);
			String value = iParamsList.GetParamValue<String>(KkmParamType.DopUserRequisiteValue);

			if (name.IsNullOrEmpty())
				return;

			this.Log.Info($"Передача составного атрибута {KkmParamType.DopUserRequisite.DescriptionAttr()}({(Int32)KkmParamType.DopUserRequisite})");
			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.TagNumber = (Int32)KkmParamType.DopUserRequisite;
			this.ECR.FNBeginSTLVTag();
			this.CheckError("Ошибка начала формирования 1084");
			Int32 tagId = this.ECR.TagID;

			this.Log.Info($"    Передача вложенного атрибута {(Int32)KkmParamType.DopUserRequisiteName}={name}");
			this.SetSubAttribute(tagId, (Int32)KkmParamType.DopUserRequisiteName, name, Shtrih_TagType.String);
			this.Log.Info($"    Передача вложенного атрибута {(Int32)KkmParamType.DopUserRequisiteValue}={value}");
			this.SetSubAttribute(tagId, (Int32)KkmParamType.DopUserRequisiteValue, value, Shtrih_TagType.String);

			this.ECR.Password = Int32.Parse(this.Options.OperatorPassword);
			this.ECR.FNSendSTLVTag();
			this.CheckError($"Ошибка передачи атрибута {(Int32)KkmParamType.DopUserRequisite} (дополнительный реквизит пользователя)");
		}

		/// <summary>
		/// Maps only the four ordinary directions: Sell to Prihod, Return to VozvratPrihoda, Buy to
		/// Rashod, BuyReturn to VozvratRashoda. Corrections throw, and null throws
		/// ArgumentNullException.
		/// </summary>
		private static Shtrih_CheckType GetShtrihCheckType(CheckType? iBaseCheckType)
		{
			if (!iBaseCheckType.HasValue)
				throw new ArgumentNullException();

			switch (iBaseCheckType)
			{
				case CheckType.Sell:
					return Shtrih_CheckType.Prihod;
				case CheckType.Return:
					return Shtrih_CheckType.VozvratPrihoda;
				case CheckType.Buy:
					return Shtrih_CheckType.Rashod;
				case CheckType.BuyReturn:
					return Shtrih_CheckType.VozvratRashoda;
				case CheckType.SellCorrection:
				case CheckType.ReturnCorrection:
				case CheckType.BuyCorrection:
				case CheckType.BuyReturnCorrection:
					throw new SpanishInquisitionException("Данный метод не поддерживает чеки коррекции");

				default:
					throw new ArgumentOutOfRangeException(nameof(iBaseCheckType), iBaseCheckType, null);
			}
		}

		/// <summary>
		/// Envd maps to the enum member Evd; any tax system outside the six listed, null included,
		/// throws.
		/// </summary>
		private static Shtrih_TaxTypeSystem GetShtrihTaxTypeSystem(TaxTypeSystem? iBaseKkmTaxTypeSystem)
		{
			switch (iBaseKkmTaxTypeSystem)
			{
				case TaxTypeSystem.Osn:
					return Shtrih_TaxTypeSystem.Osn;
				case TaxTypeSystem.Usn_Dohod:
					return Shtrih_TaxTypeSystem.UsnDohod;
				case TaxTypeSystem.Usn_Dohod_Rashod:
					return Shtrih_TaxTypeSystem.UsnDohodRashod;
				case TaxTypeSystem.Envd:
					return Shtrih_TaxTypeSystem.Evd;
				case TaxTypeSystem.Eshn:
					return Shtrih_TaxTypeSystem.Eshn;
				case TaxTypeSystem.Patent:
					return Shtrih_TaxTypeSystem.Patent;
				default:
					throw new ArgumentOutOfRangeException(nameof(iBaseKkmTaxTypeSystem), iBaseKkmTaxTypeSystem, null);
			}
		}

		/// <summary>
		/// Loads the close-time sums onto the driver. Payments of the same type are added together
		/// and rounded to two places, e.g. cash 100 and 50.5 give Summ1 150.50. On ordinary
		/// receipts Summ1–7 and Summ14–16 follow the payment table rows and Summ8–13 are zeroed. On
		/// corrections Summ1 is the total, Summ2–6 the five standard types, and Summ7–12 the tax
		/// amounts from CntCheck.
		/// </summary>
		private void ApplyAllPaymentsAndItogAndNalogs()
		{
			if (!this.CntCheck.IsCorrectionCheckType())
			{
				this.ECR.Summ1 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.Nalichnimi).Sum(x => x.Sum), 2);
				this.ECR.Summ2 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.Beznalichnimi).Sum(x => x.Sum), 2);
				this.ECR.Summ3 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.TipOplati6).Sum(x => x.Sum), 2);
				this.ECR.Summ4 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.TipOplati7).Sum(x => x.Sum), 2);
				this.ECR.Summ5 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.TipOplati8).Sum(x => x.Sum), 2);
				this.ECR.Summ6 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.TipOplati9).Sum(x => x.Sum), 2);
				this.ECR.Summ7 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.TipOplati10).Sum(x => x.Sum), 2);
				this.ECR.Summ8 = 0M;
				this.ECR.Summ9 = 0M;
				this.ECR.Summ10 = 0M;
				this.ECR.Summ11 = 0M;
				this.ECR.Summ12 = 0M;
				this.ECR.Summ13 = 0M;
				this.ECR.Summ14 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.PredvOplata_Avans).Sum(x => x.Sum), 2);
				this.ECR.Summ15 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.PostOplata_Credit).Sum(x => x.Sum), 2);
				this.ECR.Summ16 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.InayaFormaOplaty_VstrechnPredstavl).Sum(x => x.Sum), 2);

				// Manual tax values are refused on ordinary receipts. This runs before any close
				// call, so nothing has been sent to the device when it throws.
				if (this.CntCheck.GetAllNalogs().Any(x => x.HasCustomValue))
					throw new SpanishInquisitionException("Ручные налоги допустимы только в чеках коррекции");
			}
			else
			{
				// Ручная установка сумм оплат для чека коррекции!
				this.ECR.Summ1 = (Decimal)SMath.Round(this.CntCheck.Total, 2);
				this.ECR.Summ2 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.Nalichnimi).Sum(x => x.Sum), 2);
				this.ECR.Summ3 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.Beznalichnimi).Sum(x => x.Sum), 2);
				this.ECR.Summ4 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.PredvOplata_Avans).Sum(x => x.Sum), 2);
				this.ECR.Summ5 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.PostOplata_Credit).Sum(x => x.Sum), 2);
				this.ECR.Summ6 = (Decimal)SMath.Round(this.CntCheck.Payments.Where(x => x.PaymentType == PaymentType.InayaFormaOplaty_VstrechnPredstavl).Sum(x => x.Sum), 2);
				this.ECR.Summ7 = (Decimal)this.CntCheck.Nds20_18.GetValue(true);
				this.ECR.Summ8 = (Decimal)this.CntCheck.Nds10.GetValue(true);
				this.ECR.Summ11 = (Decimal)this.CntCheck.Nds20120_18118.GetValue(true);
				this.ECR.Summ12 = (Decimal)this.CntCheck.Nds10110.GetValue(true);
				this.ECR.Summ9 = (Decimal)this.CntCheck.Nds0.GetValue(true);
				this.ECR.Summ10 = (Decimal)this.CntCheck.NoNalog.GetValue(true);
			}

			// StringForPrinting last held the final position name from RegisterPositionInternal
			// and is cleared before the close call.
			this.ECR.RoundingSumm = 0;
			this.ECR.StringForPrinting = "";
		}

		/// <summary>
		/// Independently maps to 0 and Precription to 1; null throws ArgumentNullException.
		/// </summary>
		private Int32 GetShtrihCorrectionType(CorrectionType? iBaseKkm_CorrectionType)
		{
			if (!iBaseKkm_CorrectionType.HasValue)
				throw new ArgumentNullException();

			switch (iBaseKkm_CorrectionType)
			{
				case CorrectionType.Independently:
					return 0;
				case CorrectionType.Precription:
					return 1;
				default:
					throw new ArgumentOutOfRangeException(nameof(iBaseKkm_CorrectionType), iBaseKkm_CorrectionType, null);
			}
		}

		/// <summary>
		/// No table lookup: the enum's numeric value is returned as is; null throws.
		/// </summary>
		private Int32 GetShtrihSposobRascheta(SposobRascheta? iBaseKkm_SposobRascheta)
		{
			if (!iBaseKkm_SposobRascheta.HasValue)
				throw new ArgumentNullException();

			return (Int32)iBaseKkm_SposobRascheta;
		}

		private Int32 GetShtrihPredmetRascheta(PredmetRascheta? iBaseKkm_PredmetRascheta)
		{
			if (!iBaseKkm_PredmetRascheta.HasValue)
				throw new ArgumentNullException();

			return (Int32)iBaseKkm_PredmetRascheta;
		}

		/// <summary>
		/// An option value of 0 selects the built-in group number. For example, Nds10 with
		/// TaxTypeNumberNds10 0 returns 2, and with 4 returns 4. The defaults are 1 for Nds20_18, 2
		/// for Nds10, 3 for Nds0, 4 for NoNalog, 5 for Nds20120_18118 and 6 for Nds10110.
		/// </summary>
		private Int32 GetShtrihTaxTypeGroup(TaxTypeGroup? iTaxTypeGroup)
		{
			if (!iTaxTypeGroup.HasValue)
				throw new ArgumentNullException();

			switch (iTaxTypeGroup)
			{
				case TaxTypeGroup.NoNalog:
					return this.Options.TaxTypeNumberNoNalog == 0 ? 4 : (Int32)this.Options.TaxTypeNumberNoNalog;
				case TaxTypeGroup.Nds10:
					return this.Options.TaxTypeNumberNds10 == 0 ? 2 : (Int32)this.Options.TaxTypeNumberNds10;
				case TaxTypeGroup.Nds20_18:
					return this.Options.TaxTypeNumberNds20_18 == 0 ? 1 : (Int32)this.Options.TaxTypeNumberNds20_18;
				case TaxTypeGroup.Nds0:
					return this.Options.TaxTypeNumberNds0 == 0 ? 3 : (Int32)this.Options.TaxTypeNumberNds0;
				case TaxTypeGroup.Nds10110:
					return this.Options.TaxTypeNumberNds10110 == 0 ? 6 : (Int32)this.Options.TaxTypeNumberNds10110;
				case TaxTypeGroup.Nds20120_18118:
					return this.Options.TaxTypeNumberNds20_120_18118 == 0 ? 5 : (Int32)this.Options.TaxTypeNumberNds20_120_18118;
				default:
					throw new ArgumentOutOfRangeException(nameof(iTaxTypeGroup), iTaxTypeGroup, null);
			}
		}

		/// <summary>
		/// Any non-empty firmware string gives the single value ShtrihM4; an empty one throws.
		/// </summary>
		private static KkmPlatform GetShtrihKkmPlatform(String iFirmwareVersion)
		{
			if (iFirmwareVersion.IsNullOrEmpty())
				throw new SpanishInquisitionException("Ошибка получения информации о платформе - отсутствует информация о прошивке");

			return KkmPlatform.ShtrihM4;
		}

		/// <summary>
		/// Left maps to 1, Center to 2 and Right to 0; the result is cast to TBarcodeAlignment by
		/// PrintBarCode.
		/// </summary>
		private Int32 GetShtrihBarCodeAligment(BarCodeAlign? iBaseKkm_AlignType)
		{
			if (!iBaseKkm_AlignType.HasValue)
				throw new ArgumentNullException();

			switch (iBaseKkm_AlignType)
			{
				case BarCodeAlign.Left:
					return 1;
				case BarCodeAlign.Center:
					return 2;
				case BarCodeAlign.Right:
					return 0;
				default:
					throw new ArgumentOutOfRangeException(nameof(iBaseKkm_AlignType), iBaseKkm_AlignType, null);
			}
		}

		/// <summary>
		/// Returns the driver's numeric code for each supported MarkType, written into MarkingType
		/// by the partial send path. AutoDetect and null are refused here as well as in
		/// WriteMarkingCode_1162.
		/// </summary>
		private Int32 GetShtrihMarkingType(MarkType? iBaseKkm_MarkType)
		{
			if (!iBaseKkm_MarkType.HasValue)
				throw new ArgumentNullException();

			if (iBaseKkm_MarkType == MarkType.AutoDetect)
				throw new SpanishInquisitionException("");

			switch (iBaseKkm_MarkType)
			{
				case MarkType.Ean8UpcE:
					return 17672;
				case MarkType.Ean13UpcA:
					return 17677;
				case MarkType.Itf14:
					return 18702;
				case MarkType.MehIzdelia:
					return 21062;
				case MarkType.Gs1DataMatrix:
					return 17485;
				case MarkType.Egais20:
					return 50452;
				case MarkType.Egais30:
					return 50462;
				default:
					throw new ArgumentOutOfRangeException(nameof(iBaseKkm_MarkType), iBaseKkm_MarkType, null);
			}
		}
	}
}
