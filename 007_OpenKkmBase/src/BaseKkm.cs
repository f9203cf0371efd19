/*
 * Defines the abstract base for a fiscal cash-register (ККМ) driver. Each public operation follows
 * the same pattern: it checks the connection, refreshes the cached Status from the abstract driver
 * queries, and builds a document object that carries parameters taken from ParamsRegistry. It then
 * validates that object with KkmHelper.ValidateOperation, hands it to an abstract method, and
 * records the result on the virtual tape and in CheckSession. Connect must run first, because it
 * sets Id and creates Log, and Options must be assigned before any tape write. A check is normally
 * opened, filled with positions, total or tax, paid and closed, in that order. Parameters are
 * queued with SetParam before the operation that uses them, and each operation resets its own
 * target in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Garvanix;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using Garvanix.Extensions;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Helpers;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Base.Params;
using Open.Kkm.Base.Tests;
using Open.Kkm.Common;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;
using JalviRa.Helpers;
using LogLevel = NLog.LogLevel;

namespace Open.Kkm.Base {
	public abstract partial class BaseKkm {
		#region ABSTRACT

		/// <summary>
		/// Connect calls this only after Id is set, the debug log exists and the connection string
		/// has been checked as non-empty.
		/// </summary>
		protected abstract void ConnectInternal( string iConnectionString );

		/// <summary>
		/// Disconnect calls this after an IsConnected check. Connect also calls it when
		/// reconnecting with the same Id that is already connected.
		/// </summary>
		protected abstract void DisconnectInternal();

		/// <summary>
		/// ShowDialog maps a result of Ok or VariablesNotSet to Ok and maps any other result to
		/// Error.
		/// </summary>
		protected abstract KkmDialogResult ShowDriverPropertiesDialog();

		public abstract void CheckError( string iTitle = null );

		protected abstract void OpenSmena( KkmParamsList iKkmParams );

		protected abstract void CloseSmena( KkmParamsList iKkmParams );

		/// <summary>
		/// Печать отчета
		/// </summary>
		/// <param name="iReport">Отчет</param>
		protected abstract void MakeReport( KkmReport iReport );

		/// <summary>
		/// Reached only through WriteAttribute, which drops values that KkmParamHelper.IsEmptyParam
		/// reports as empty.
		/// </summary>
		protected abstract void WriteAttributeInternal<T>( KkmParamType iParamType, T iValue );

		/// <summary>
		/// Receives a check that has already been validated and carries the OpenCheck parameters.
		/// The check is added to CheckSession only after this returns, so a throw here leaves the
		/// session unchanged.
		/// </summary>
		protected abstract void OpenCheck( KkmCheck iKkmCheck );

		/// <summary>
		/// Called only after the open-check, non-closed, single-entry and non-negative checks in
		/// SetCheckItog. The local check is updated only if this returns.
		/// </summary>
		protected abstract void SetCheckItogInternal( double iSum );

		/// <summary>
		/// Called after SetCheckNalog has rejected a negative sum and a missing or closed current
		/// check.
		/// </summary>
		protected abstract void SetCheckNalogInternal( TaxTypeGroup iTaxTypeGroup, double iSum );

		/// <summary>
		/// Receives CntCheck with DopCloseParamsList already attached. The check is marked Closed
		/// only after this returns.
		/// </summary>
		protected abstract void CloseCheck( KkmCheck iKkmCheck );

		/// <summary>
		/// Used by GetLastCheckTextContent only when Options.LastCheckContentPrintMode is not
		/// Virtual.
		/// </summary>
		protected abstract string GetLastCheckTextContentInternal();

		protected abstract void CancelCheckInternal();

		/// <summary>
		/// PrintFnDocument calls this only with a non-null, non-empty document number.
		/// </summary>
		protected abstract void PrintFnDocumentInternal( string iFnDocNumber );

		protected abstract string GetFnDocumentContentInternal( string iFnDocNumber );

		/// <summary>
		/// RegisterPosition skips this call for a correction check whose FFD version passes
		/// KkmHelper.IsFfd10105.
		/// </summary>
		protected abstract void RegisterPositionInternal( KkmCheckPosition iPosition );

		/// <summary>
		/// Called after the payment has been validated. The local check records the payment only if
		/// this returns.
		/// </summary>
		protected abstract void ApplyPayment( KkmPayment iPayment );

		/// <summary>
		/// Вывод строки, нефискальной строкой
		/// </summary>
		/// <param name="iNonFiscalText"></param>
		protected abstract void PrintText( KkmNonFiscalText iNonFiscalText );

		/// <summary>
		/// Вывод штрих-кода
		/// </summary>
		/// <param name="iBarCode"></param>
		protected abstract void PrintBarCode( KkmBarCode iBarCode );

		protected abstract void PrintClicheInternal();

		protected abstract void PrintLineFeedInternal();

		/// <summary>
		/// Проверяет наличие соединения с Кассой
		/// </summary>
		/// <returns>Есть ли соединение с Кассой</returns>
		public abstract bool IsConnected();

		/// <summary>
		/// Вернуть объект Драйвера
		/// </summary>
		/// <returns>object драйвера</returns>
		public abstract object GetDriverObject();

		/// <summary>
		/// Получить статус смены
		/// </summary>
		/// <returns>KkmSmenaInfo</returns>
		protected abstract KkmSmenaInfo GetSmenaInfo();

		/// <summary>
		/// Получить данные текущего чека по состоянию кассы
		/// </summary>
		/// <returns>Данные по чеку KkmCurrentCheckInfo</returns>
		protected abstract KkmCurrentCheckInfo GetCurrentCheckInfo();

		/// <summary>
		/// Получить информацию по последнему ФНД
		/// </summary>
		/// <returns>KkmFnDocInfo</returns>
		protected abstract KkmFnDocInfo GetLastFnDocInfo();

		/// <summary>
		/// Получить информацию по обмену с ОФД по состоянию кассы
		/// </summary>
		/// <returns>KkmOfdInfo</returns>
		protected abstract KkmOfdInfo GetOfdExchangeInfo();

		/// <summary>
		/// Получить количество средств, которое есть на кассе
		/// </summary>
		/// <returns>Денежные средства, в рублях</returns>
		protected abstract double GetMoneyBalance();

		/// <summary>
		/// Дата и время в ККМ
		/// </summary>
		/// <returns>Дата и время</returns>
		protected abstract DateTime GetDateTimeInternal();

		/// <summary>
		/// Получить информацию о ККМ
		/// </summary>
		/// <returns>KkmInfo</returns>
		protected abstract KkmInfo GetKkmInfo();

		/// <summary>
		/// Получить некоторую информацию о регистрации ККМ
		/// </summary>
		/// <returns>Отдельный набор важных данных по регистрации ККМ KkmRegistrationInfo</returns>
		protected abstract KkmRegistrationInfo GetRegistrationInfo();

		/// <summary>
		/// The result is passed straight back by GetPaymentName without further processing.
		/// </summary>
		protected abstract string GetPaymentNameInternal( PaymentType iPaymentType );

		/// <summary>
		/// Receives only a strictly positive sum, and only while the refreshed Status reports no
		/// open check.
		/// </summary>
		protected abstract void AddMoneyInternal( double iSum );

		/// <summary>
		/// Receives only a positive sum that does not exceed the refreshed money balance, and only
		/// when no check is open.
		/// </summary>
		protected abstract void RemoveMoneyInternal( double iSum );

		/// <summary>
		/// GetTableValue rejects any negative table, row or field index before calling this. Zero
		/// is allowed for each of them.
		/// </summary>
		protected abstract T GetTableValueInternal<T>( int iTable, int iRow, int iField, TableFieldType iFieldType );

		protected abstract void SetTableValueInternal<T>( int iTable, int iRow, int iField, TableFieldType iFieldType, T iValue );

		#endregion

		/// <summary> Идентификатор ККМ. Не используется драйвером </summary>
		public string Id { get; set; }

		/// <summary>
		/// Assigned by InitDebugLog during Connect. The logger name is the filename form of the
		/// connection Id, and it also names the file target.
		/// </summary>
		protected Logger Log { get; private set; }

		/// <summary>
		/// Every instance gets the same NLog logger named "CheckTape", so all instances write to
		/// one shared tape file.
		/// </summary>
		protected Logger CheckTape { get; set; }

		/// <summary>
		/// Holds the tape text for this instance only. GetVirtualTape returns it, and the
		/// OpenTapeForm dialog uses it to fill a new form.
		/// </summary>
		protected StringBuilder CheckTapeContent { get; set; }

		/// <summary>
		/// Static, so one form is shared by all instances. It is recreated whenever it is null or
		/// has been disposed.
		/// </summary>
		protected static frmTape TapeForm { get; set; }

		/// <summary>
		/// Holds the checks opened through this instance in order. The last entry is treated as the
		/// current check.
		/// </summary>
		public KkmCheckSession CheckSession { get; set; }

		/// <summary>
		/// Returns null when the session is empty, for example when the device has an open check
		/// that was not opened through this instance.
		/// </summary>
		public KkmCheck CntCheck => CheckSession.LastOrDefault();

		/// <summary>
		/// A cache that only RefreshStatus writes to. Any field can be stale until the matching
		/// refresh type is requested.
		/// </summary>
		public BaseKkmStatus Status { get; protected set; }

		private KkmParamsRegistry ParamsRegistry { get; set; }

		/// <summary>
		/// Набор опций дравера
		/// </summary>
		public BaseKkmSettings Options { get; set; }

		/// <summary> Каталог с файлами драйвера. Чтение параметра может быть осуществлено     </summary>
		/// <remarks> параметр задается конструктором, но может быть перезаписан свойством     </remarks>
		protected string CustomDriverDir { get; set; }

		/// <summary>
		/// The constructor subscribes OnAfterCloseCheck first. Multicast delegates run in
		/// subscription order, so the tape printout comes before any external handler.
		/// </summary>
		public event Action<KkmCheck> AfterCloseCheck;

		public event Action AfterConnect;

		/// <summary>
		/// Options is not set here. It must be assigned before Connect or any other call that
		/// writes to the tape, otherwise AddTextToTape throws.
		/// </summary>
		protected BaseKkm( string iCustomDriverDir ) {
			CustomDriverDir = iCustomDriverDir;
			CheckSession = new KkmCheckSession();
			ParamsRegistry = new KkmParamsRegistry();
			Status = new BaseKkmStatus();
			InitCheckTapeLog();
			AfterCloseCheck += OnAfterCloseCheck;
			AfterConnect += OnAfterConnect;
		}

		/// <summary>
		/// Соединиться с кассой, если соединение уже имеется с той же кассой ранее, то соединения инициализируется заново
		/// </summary>
		/// <param name="iKkmId">Id кассы</param>
		/// <param name="iForceShowTapeForm">Принудительное установление модального режима ленты</param>
		/// <param name="iConnectionString">Строка соединения с кассой</param>
		public void Connect( string iKkmId, string iConnectionString, ForceYesNo iForceShowTapeForm = ForceYesNo.Default ) {
			// Rejects a null or empty Id before anything else, so a failed call leaves the
			// previous Id and Log untouched.
			if ( iKkmId.IsNullOrEmpty() )
				throw new ArgumentNullException( "iKkmId", "Не указан идентификатор ККМ" );

			// Reconnecting under the same Id first drops the current connection. A different Id
			// does not trigger a disconnect here.
			if ( IsConnected() && iKkmId == Id ) {
				DisconnectInternal();
			}

			// Id is set before InitDebugLog because the debug log file is named after it. A later
			// failure in this method leaves the new Id in place.
			Id = iKkmId;
			InitDebugLog( Id );

			Log.Info( "Соединение с ККМ '" + iKkmId + "' по строке соединения " + iConnectionString );

			// This check comes after log initialisation, so the empty string is logged before the
			// exception is thrown.
			if ( iConnectionString.IsNullOrEmpty() )
				throw new ArgumentException( "Передана пустая строка соединения" );

			ConnectInternal( iConnectionString );

			// Если отдельно не был демонстрирован ShowTapeForm, то ставить его равным default
			if ( iForceShowTapeForm != ForceYesNo.Default )
				Options.ShowTapeForm = iForceShowTapeForm == ForceYesNo.Yes;

			AddTextToTape( "УСТАНОВЛЕНО СОЕДИНЕНИЕ С ККМ", true );
			AddTextToTape( String.Format( "ПАРАМЕТРЫ: {0}", Options ), true );

			// The Full refresh fills every Status group except LastClosedCheckContent. It runs
			// before AfterConnect so that OnAfterConnect prints a current status.
			RefreshStatus( StatusRefreshType.Full );
			Log.Debug( String.Format( "Статус: {0}", Status ) );
			if ( AfterConnect != null ) {
				AfterConnect();
			}
		}

		/// <summary>
		/// Logs through Log first, which exists only after a Connect has run InitDebugLog.
		/// </summary>
		public void Disconnect() {
			Log.Info( "Отсоединение от ККМ '" + Id + "'" );
			if ( !IsConnected() )
				throw new NotConnectedException();

			DisconnectInternal();

			Log.Info( "ЗАВЕРШЕНО ОТСОЕДИНЕНИЕ от ККМ '" + Id + "'" );
			AddTextToTape( "РАЗОРВАНО СОЕДИНЕНИЕ С ККМ", true );
		}

		/// <summary>
		/// Reuses the current NLog configuration, or creates one if there is none. The file target
		/// is added only once by name, so later instances share it.
		/// </summary>
		private void InitCheckTapeLog() {
			var config = LogManager.Configuration ?? new LoggingConfiguration();
			CheckTape = LogManager.GetLogger( "CheckTape" );
			CheckTapeContent = new StringBuilder();
			// Example: a second BaseKkm finds the existing "CheckTape" target and only reassigns
			// the configuration. Reassigning is what makes NLog apply any newly added target.
			if ( config.AllTargets.All( x => x.Name != "CheckTape" ) ) {
				// Writes to VirtualCheckTape/CheckTape.log under the application directory. The
				// file is archived daily with date numbering, and at most 31 compressed archives
				// are kept.
				var fileTarget = new FileTarget {
					Name = "CheckTape",
					Layout = "${date:format=yyyy-MM-dd HH\\:mm\\:ss} | ${message}",
					FileName = Service.AppDir.AutoRemoveSlash() + "/VirtualCheckTape/CheckTape.log",
					ArchiveEvery = FileArchivePeriod.Day,
					ArchiveDateFormat = "yyyy-MM-dd",
					ArchiveNumbering = ArchiveNumberingMode.Date,
					MaxArchiveFiles = 31,
					Encoding = Encoding.UTF8,
					EnableArchiveFileCompression = true
				};
				config.AddTarget( fileTarget );
				config.AddRuleForAllLevels( fileTarget, CheckTape.Name );
			}
			LogManager.Configuration = config;
		}

		/// <summary>
		/// Writes the text to the console (if enabled), the shared tape logger, the per-instance
		/// buffer and the optional form. With iAddNewLine, "X" becomes "X\r\n", and AppendLine adds
		/// a further line break in the buffer.
		/// </summary>
		protected void AddTextToTape( string iText, bool iAddNewLine = true ) {
			var txt = iText;
			if ( iAddNewLine )
				txt += "\r\n";

			// Every operation that writes to the tape fails here when Options is null. This
			// includes Connect, which writes to the tape after ConnectInternal.
			if ( Options == null )
				throw new SpanishInquisitionException( "Отсутствуют настройки ККМ" );

			// СОВРЕМЕННЫЙ СПОСОБ 
			if ( Options.ConsoleTapeMode == true )
				Console.WriteLine( txt );

			CheckTape.Info( txt );
			CheckTapeContent.AppendLine( txt );

			// DEPRECATED НАКЛАДНО
			if ( Options.ShowTapeForm == true ) {
				// The form is created minimized on first use and pointed at the tape log file.
				// Later writes reuse it until it is closed and disposed.
				if ( TapeForm == null || TapeForm.IsDisposed ) {
					TapeForm = new frmTape();
					TapeForm.WindowState = FormWindowState.Minimized;
					TapeForm.SetFile( Service.AppDir.AutoRemoveSlash() + "\\VirtualCheckTape\\CheckTape.log" );
				}
				// The form receives an extra "\r\n" on top of any newline already appended above.
				TapeForm.AddToTape( txt + "\r\n" );
				TapeForm.Show();
			}
		}

		private void OnAfterConnect() {
			AddTextToTape( String.Format( "СТАТУС: {0}", Status ), true );
		}

		/// <summary>
		/// Renders the closed check as text at Options.TapeWidth columns and writes it to the tape
		/// after a header line.
		/// </summary>
		private void OnAfterCloseCheck( KkmCheck iKkmCheck ) {
			AddTextToTape( "ЗАКРЫТИЕ ЧЕКА \r\n\r\n" + KkmTextPrintHelper.PrintCheck( this, iKkmCheck, Options.TapeWidth ), true );
		}

		public string GetVirtualTape() {
			return CheckTapeContent.ToString();
		}

		/// <summary>
		/// The switch returns Ok or Error for the driver-properties and tape cases and throws for
		/// every other kind.
		/// </summary>
		public KkmDialogResult ShowDialog( KkmDialogKind iDialogKind ) {
			var kkmParamsList = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.Common );

			switch ( iDialogKind ) {
				// Диалог со свойствами драйвера
				case KkmDialogKind.DriverProperties:
					var result = ShowDriverPropertiesDialog();
					// если в диалоге был нажат OK или параметры не могли быть установлены т.к. ККМ не подключена
					if ( result.IsIn( KkmDialogResult.Ok, KkmDialogResult.VariablesNotSet ) ) {
						// обновляем статус ккм
						if ( IsConnected() )
							RefreshStatus( StatusRefreshType.Full );
						return KkmDialogResult.Ok;
					}
					return KkmDialogResult.Error;

				// Диалог открытия/закрытия смены
				case KkmDialogKind.OpenCloseSmena:
					throw new NotImplementedException();

				// Диалог открытия лога
				case KkmDialogKind.OpenTapeForm:
					// A new form is filled with this instance's whole buffer. An existing form is
					// shown as it is, without reloading the content.
					if ( TapeForm == null || TapeForm.IsDisposed ) {
						TapeForm = new frmTape();
						TapeForm.SetFile( Service.AppDir.AutoRemoveSlash() + "\\VirtualCheckTape\\CheckTape.log" );
						TapeForm.SetContent( GetVirtualTape() );
					}

					TapeForm.Show();
					return KkmDialogResult.Ok;

				// Запрос на таймаут диалога - заглушка
				case KkmDialogKind.DriverCommandTimeoutTest:
					throw new NotImplementedException();

				default:
					// Rejects any dialog kind not listed above.
					throw new ArgumentOutOfRangeException( "iDialogKind", iDialogKind, null );
			}
		}

		/// <summary>
		/// Инициализировать лог с заданными параметрами
		/// </summary>
		private void InitDebugLog( string iConnectionProfileId ) {
			// Кинуть исключение в тех случаях, когда не задано имя профиля соединения
			if ( iConnectionProfileId.IsNullOrWhitespace() )
				throw new Exception( "Ошибка создания лога - пустое имя профиля соединения" );

			// Создать новую конфигурацию, если не было
			var config = LogManager.Configuration == null ? new LoggingConfiguration() : LogManager.Configuration;

			// Получить имя в правильной кодировке
			var debugLogFilename = PathHelper.GetCorrectFilename( iConnectionProfileId );

			// PathHelper.GetCorrectFilename turns the Id into the name used for both the logger
			// and its file target.
			Log = LogManager.GetLogger( debugLogFilename );

			// Если такого имени не было ранее, то добавить новый канал на лог
			if ( config.AllTargets.All( x => x.Name != debugLogFilename ) ) {
				var fileTarget = new FileTarget {
					Name = debugLogFilename,
					Layout = "${date:format=yyyy-MM-dd HH\\:mm\\:ss} | ${uppercase:${level}} | ${message} ${exception:format=tostring}",
					FileName = Service.AppDir.AutoRemoveSlash() + "/Logs/" + debugLogFilename + ".log",
					ArchiveEvery = FileArchivePeriod.Day,
					ArchiveDateFormat = "yyyy-MM-dd",
					ArchiveNumbering = ArchiveNumberingMode.Date,
					MaxArchiveFiles = 31,
					Encoding = Encoding.UTF8,
					EnableArchiveFileCompression = true
				};
				config.AddTarget( fileTarget );
				config.AddRuleForAllLevels( fileTarget, Log.Name );
			}

			LogManager.Configuration = config;
		}

		// Записать исключение в лог
		public virtual void LogException( Exception iException ) {
			Log.Error( iException );
			AddTextToTape( ExceptionHelper.GetFullInfo( iException ), true );
		}

		public void LogInfo( string iText ) {
			Log.Info( iText );
		}

		#region ПЕЧАТЬ ОТЧЕТОВ И ТЕСТОВ

		/// <summary>
		/// Напечатать отчет или тест
		/// </summary>
		/// <param name="iReportType">Вид отчета или теста</param>
		public void MakeReport( ReportType iReportType ) {
			// A Z report is delegated to CloseSmena before the try block. For it, this method
			// performs no connection check, no status refresh and no reset of Report parameters.
			if ( iReportType == ReportType.ReportZ ) {
				// делегирование операции закрытия смены
				CloseSmena();
				return;
			}
			try {
				Log.Info( "ПЕЧАТЬ ОТЧЕТА/ТЕСТА типа '" + iReportType.DescriptionAttr() + "'" );
				if ( !IsConnected() )
					throw new NotConnectedException();

				// Refreshes only the shift and check groups needed for validation. Other Status
				// fields printed below come from earlier refreshes.
				RefreshStatus( StatusRefreshType.Smena, StatusRefreshType.Check );

				// если это тест
				if ( iReportType >= ReportType.DebugTest ) {
					var kkmTestManager = new KkmTestManager( this );
					kkmTestManager.RunTest( iReportType );
				}
				// если это отчет
				else {
					// Parameters queued with SetParam for the Report target are attached to the
					// report object.
					var kkmReport = new KkmReport {
						ReportType = iReportType,
						DopParamsList = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.Report )
					};

					KkmHelper.ValidateOperation( this, kkmReport, "Ошибка при печати отчета." );
					AddTextToTape( "ПЕЧАТЬ ОТЧЕТА/ТЕСТА '" + iReportType.DescriptionAttr() + "'" );

					// These three report types also write status-derived text to the tape.
					// OfdUnsentDocCount and LastClosedCheckContent reflect their most recent
					// refresh, not one made here.
					switch ( iReportType ) {
						case ReportType.InformationReport:
							AddTextToTape( String.Format( "СТАТУС: {0}", Status ), true );
							break;
						case ReportType.OfdExchangeInfo:
							AddTextToTape( String.Format( "Количество неотправленных документов в ОФД: {0}", Status.OfdUnsentDocCount ), true );
							break;
						case ReportType.LastDocumentPrint:
							AddTextToTape( Status.LastClosedCheckContent ?? "", true );
							break;
					}
					MakeReport( kkmReport );
				}

				// Обновить статус после выполнения операции
				RefreshStatus( StatusRefreshType.Full );
				Log.Info( "Завершена печать отчета/теста!" );
			}
			finally {
				// Runs on success and on failure, so Report parameters apply to one call only.
				ParamsRegistry.ResetParams( KkmParamTarget.Report );
			}
		}

		#endregion

		#region ПАРАМЕТРЫ

		/// <summary>
		/// Only logs and stores the parameter. The operation named by iTarget reads it later.
		/// CloseCheck rejects OpenCheck parameters stored with iLongTerm false.
		/// </summary>
		public void SetParam<T>( KkmParamTarget iTarget, KkmParamType iParamType, T iValue, bool iLongTerm, bool iReplaceExisting,
			string iGroupId ) {
			Log.Info( $"    Установка параметра в реестре: {iTarget} | {(int)iParamType} | {iParamType.DescriptionAttr()} = '{iValue}' | LongTerm={iLongTerm} | ReplaceExisting={iReplaceExisting} | GroupId={iGroupId} " );
			ParamsRegistry.AddParam( iTarget, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId );
		}

		/// <summary>
		/// Empty values, as judged by KkmParamHelper.IsEmptyParam, are logged and never reach the
		/// driver.
		/// </summary>
		protected void WriteAttribute<T>( KkmParamType iParamType, T iValue ) {
			if ( KkmParamHelper.IsEmptyParam( iParamType, iValue ) ) {
				Log.Info( $"    Атрибут '{iParamType.DescriptionAttr()}'({(int)iParamType}) пустой и НЕ БУДЕТ передан в кассу!" );
				return;
			}

			Log.Info( $"    Передача атрибута '{iParamType.DescriptionAttr()}'({(int)iParamType}) = '{iValue}' на кассу" );
			WriteAttributeInternal( iParamType, iValue );
		}

		/// <summary>
		/// Returns silently when the list has no entry of that type. Otherwise the value is read as
		/// T and still goes through the empty-value filter in WriteAttribute.
		/// </summary>
		protected void TryGetAndWriteAttribute<T>( KkmParamsList iParamsList, KkmParamType iParamType ) {
			if ( iParamsList.All( x => x.Type != iParamType ) )
				return;

			var text = iParamsList.GetParamValue<T>( iParamType );
			WriteAttribute( iParamType, text );
		}

		#endregion

		#region Процедура открытия чека

		/// <summary>
		/// Открыть новый чек
		/// </summary>
		/// <param name="iCheckType">Тип чека</param>
		public void OpenCheck( CheckType iCheckType ) {
			// The finally block resets OpenCheck parameters even when opening fails.
			try {
				Log.Info( "ОТКРЫТИЕ ЧЕКА" );

				if ( !IsConnected() )
					throw new NotConnectedException();

				// обновить статус
				RefreshStatus( StatusRefreshType.Check, StatusRefreshType.Smena );

				// A closed shift is opened automatically only when Options.AutoOpenSession is set.
				// An expired shift always throws.
				if ( Status.SmenaState == SmenaState.Closed ) {
					if ( Options.AutoOpenSession )
						OpenSmena();
					else
						throw new ClosedSmenaException( "Текущая смена закрыта. Нужно выполнить открытие смены перед открытием чека." );
				} else if ( Status.SmenaState == SmenaState.Expired ) {
					throw new ExpiredSmenaException();
				}

				// With AutoCancelCheck, CancelCheck cancels the device check and drops the
				// session's last check if that check is still Opened.
				if ( Status.HasOpenedCheck ) {
					if ( Options.AutoCancelCheck )
						CancelCheck();
					else
						throw new HasOpenedCheckException( "Имеется уже открытый чек! Перед операцией необходимо его закрыть или отменить." );
				}


				// FfdVersion is copied from Status, which sets it only in a KkmInfo or Full
				// refresh, and such a refresh is not requested here.
				var kkmCheck = new KkmCheck {
					OpenDate = DateTime.Now,
					CheckType = iCheckType,
					Status = CheckStatus.Opened,
					DopOpenParamsList = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.OpenCheck ),
					FfdVersion = Status.FfdVersion
				};
				// When TargetDocDate is given, IsOldNds compares its year with 2019. For example,
				// 2018-12-31 gives true and 2019-01-01 gives false. When the date is absent,
				// IsOldNds keeps its default.
				var checkZeroDate = kkmCheck.DopOpenParamsList.GetParamValue<DateTime?>( KkmParamType.TargetDocDate );
				if ( checkZeroDate != null ) {
					kkmCheck.IsOldNds = checkZeroDate.Value.Year < 2019;
				}
				KkmHelper.ValidateOperation( this, kkmCheck, "Ошибка при открытии чека." );

				// Открытие чека
				OpenCheck( kkmCheck );

				AddTextToTape( "ОТКРЫТИЕ НОВОГО ЧЕКА " + iCheckType.DescriptionAttr() );

				// The check joins the session only after the driver has opened it, so CntCheck
				// points at it from here on.
				CheckSession.Add( kkmCheck );

				// обновить статус
				RefreshStatus( StatusRefreshType.Check );

				kkmCheck.SmenaShiftNumber = Status.SmenaShiftNumber;
				kkmCheck.CheckShiftNumber = Status.CheckShiftNumber;

				Log.Info( "Завершено открытие чека!" );
			}
			finally {
				// CloseCheck later rejects any short-term OpenCheck parameter still in the
				// registry, so such parameters must be set before calling this method.
				ParamsRegistry.ResetParams( KkmParamTarget.OpenCheck );
			}
		}

		#endregion

		#region Процедура регистрации позиции в чеке

		#region Установка итога чека

		/// <summary>
		/// Установить итоговую сумму чека
		/// </summary>
		/// <param name="iSum">Итоговая сумма чека</param>
		public void SetCheckItog( double iSum ) {
			// Does not refresh Status, so HasOpenedCheck comes from the last Check refresh.
			Log.Info( string.Format( "УСТАНОВКА ИТОГА ЧЕКА '{0}'", CntCheck ) );
			if ( !IsConnected() )
				throw new NotConnectedException();

			if ( !Status.HasOpenedCheck )
				throw new NoOpenedCheckException( "Отсутствует открытый чек для установки итога" );

			// CntCheck is null when the device reports an open check but the session is empty, for
			// example when the check was opened outside this connection.
			if ( CntCheck == null )
				throw new OutsideObjectContextException(
					"Текущий чек был открыт вне контекста текущего соединения, т.е. данных по нему нет." +
					"Для продолжения рекомендуется выполнить отмену чека." );

			if ( CntCheck.Status == CheckStatus.Closed )
				throw new NoOpenedCheckException( "Текущий чек уже закрыт" );

			// The total can be set only once per check. A zero total passes the checks below, and
			// only a negative one is rejected.
			if ( CntCheck.IsItogEntered )
				throw new SpanishInquisitionException( "Итог чека был уже подведен ранее." );

			if ( iSum < 0 )
				throw new Exception( String.Format( "Нельзя передать отрицательный итог чека={0:N2}", iSum ) );

			// установка итоговой суммы для чека в драйвере
			SetCheckItogInternal( iSum );

			AddTextToTape( string.Format( "УСТАНОВЛЕН ИТОГ ЧЕКА = {0:N2}", iSum ) );

			// Добавить итог в текущий чек
			CntCheck.InputTotal = iSum;
			CntCheck.IsItogEntered = true;

			Log.Info( string.Format( "ЗАВЕРШЕНА УСТАНОВКА ИТОГА ЧЕКА '{0}'", CntCheck ) );
		}

		#endregion

		#region Установка налога для чека

		/// <summary>
		/// Установить сумму налога для чека
		/// </summary>
		/// <param name="iTaxTypeGroup">Тип ставки налога=0,1,2,3,5,7,8,17</param>
		/// <param name="iSum">Сумма налога</param>
		public void SetCheckNalog( TaxTypeGroup iTaxTypeGroup, double iSum ) {
			// Unlike SetCheckItog, this method has no set-once flag, so calling it again for the
			// same tax group overwrites the stored value. Status is not refreshed here.
			Log.Info( string.Format( "УСТАНОВКА НАЛОГА '{0}' ЧЕКА '{1}'", iTaxTypeGroup.DescriptionAttr(), CntCheck ) );
			if ( !IsConnected() )
				throw new NotConnectedException();

			if ( !Status.HasOpenedCheck )
				throw new NoOpenedCheckException( "Отсутствует открытый чек для установки налога" );

			if ( CntCheck == null )
				throw new OutsideObjectContextException(
					"Текущий чек был открыт вне контекста текущего соединения, т.е. данных по нему нет." +
					"Для продолжения рекомендуется выполнить отмену чека." );

			if ( CntCheck.Status == CheckStatus.Closed )
				throw new NoOpenedCheckException( "Текущий чек уже закрыт" );

			if ( iSum < 0 )
				throw new Exception( String.Format( "Нельзя передать отрицательный налог {0}={1:N2}", iTaxTypeGroup.DescriptionAttr(), iSum ) );

			// установка итоговой суммы для чека в драйвере
			SetCheckNalogInternal( iTaxTypeGroup, iSum );

			// Single requires exactly one tax entry of this group in the check. Zero or several
			// matches make it throw InvalidOperationException.
			var kkmCheckNalog = CntCheck.GetAllNalogs().Single( x => x.TaxType == iTaxTypeGroup );
			kkmCheckNalog.SetCustomValue( iSum );

			AddTextToTape( string.Format( "УСТАНОВЛЕН НАЛОГ ЧЕКА {0}={1:N2}", iTaxTypeGroup.DescriptionAttr(), iSum ) );
			Log.Info( string.Format( "ЗАВЕРШЕНА УСТАНОВКА НАЛОГА ЧЕКА '{0}'", CntCheck ) );
		}

		#endregion

		#region Закрытие чека

		/// <summary>
		/// Закрытие открытого чека
		/// </summary>
		public void CloseCheck() {
			// The finally block resets CloseCheck parameters whether closing succeeds or fails.
			try {
				Log.Info( string.Format( "НАЧАТО ЗАКРЫТИЕ ЧЕКА '{0}'", CntCheck ) );

				if ( !IsConnected() )
					throw new NotConnectedException();

				// обновить статус
				RefreshStatus( StatusRefreshType.Check, StatusRefreshType.Smena );

				if ( Status.SmenaState == SmenaState.Closed ) {
					throw new ClosedSmenaException();
				}
				if ( Status.SmenaState == SmenaState.Expired ) {
					throw new ExpiredSmenaException();
				}
				if ( !Status.HasOpenedCheck ) {
					throw new NoOpenedCheckException( "Отсутствует открытый чек для закрытия!" );
				}
				if ( CntCheck == null ) {
					throw new OutsideObjectContextException("Закрытие чека невозможно, т.к. чек был открыт вне контекста текущего соединения, т.е. данных по нему нет." +
						"Для продолжения рекомендуется выполнить отмену чека.");
				}
				// Проверка, что все параметры, заданные на Open стадии были долгосрочными. Иначе - было бы исключение при передаче данных на ФР
				var shortTermParams = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.OpenCheck ).Where( x => !x.LongTermStore ).EnsureStored();
				if ( shortTermParams.Any() )
					throw new Exception(
						"Внимание! Обнаружены параметры открытия чека(" +
						shortTermParams.Select( x => x.Type ).MakeString() + "), которые были переданы уже " +
						"после самого открытия, что является недопустимым.Касса не может использовать их на этапе закрытия чека, по" +
						"этому их нужно передавать непосредственно перед ОТКРЫТИЕМ ЧЕКА. " );

				// Получить параметры закрытия чека и привязать их к документу
				CntCheck.DopCloseParamsList = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.CloseCheck );

				// CntCheck.GetCloseErrors is passed as a method group, and ValidateOperation
				// raises the supplied message if it reports errors.
				KkmHelper.ValidateOperation( this, CntCheck.GetCloseErrors, "Ошибка при закрытии чека." );

				// делегирование операции закрытия чека драйверу
				CloseCheck( CntCheck );
				// The check is marked Closed only after the driver returns.
				// GetLastCheckTextContent and SerializeDocument both require this status.
				CntCheck.Status = CheckStatus.Closed;

				// обновить статус
				RefreshStatus( StatusRefreshType.Check, StatusRefreshType.Money, StatusRefreshType.LastFnDoc,
				               StatusRefreshType.OfdConnection );

				// Извлечь информацию о чеке
				CntCheck.FiscalDocumentNumber = Status.LastFiscalDocumentNumber;
				CntCheck.FiscalDocumentDate = Status.LastFiscalDocumentDate;
				CntCheck.FiscalDocumentSign = Status.LastFiscalDocumentSign;
				// Обновить статус - извелечь последний
				RefreshStatus( StatusRefreshType.LastClosedCheckContent );

				// Сериализовать документ
				SerializeDocument( CntCheck );

				if ( AfterCloseCheck != null )
					AfterCloseCheck( CntCheck );

				Log.Info( "Завершено закрытие чека, ФНД=" + CntCheck.FiscalDocumentNumber );
			}
			finally {
				ParamsRegistry.ResetParams( KkmParamTarget.CloseCheck );
			}
		}

		#endregion

		/// <summary>
		/// Requires a closed check with a non-empty fiscal document number. The file goes to
		/// Json\&lt;Id&gt;\&lt;number&gt;.json under the application directory, with the path first
		/// passed through FileHelper.GetNonExistFileName.
		/// </summary>
		private void SerializeDocument( KkmCheck iDocument ) {
			if ( iDocument.Status != CheckStatus.Closed ) throw new Exception( "Ошибка сериализации документа: чек не закрыт" );
			if ( iDocument.FiscalDocumentNumber.IsNullOrEmpty() ) throw new Exception( "Ошибка сериализации документа: фискальный номер документа отсутствует" );

			var jsonDir = PathHelper.ForceCreateDir( Service.AppDir.AutoRemoveSlash() + "\\Json\\" + Id + "\\" );
			var jsonFilePath = FileHelper.GetNonExistFileName( jsonDir.AutoRemoveSlash() + "\\" + iDocument.FiscalDocumentNumber + ".json", false );

			using ( StreamWriter sw = File.CreateText( jsonFilePath ) ) {
				JsonSerializer serializer = new JsonSerializer();
				serializer.Serialize( sw, CntCheck );
			}
		}


		/// <summary>
		/// Получить содержимое последнего закрытого чека
		/// </summary>
		/// <returns></returns>
		private string GetLastCheckTextContent() {
			// Returns null when no check exists in the session. It throws when the current check
			// is still open.
			if ( CntCheck == null )
				return null;
			if ( CntCheck.Status != CheckStatus.Closed )
				throw new SpanishInquisitionException( "Получение содержимого чека возможно только для закрытого чека" );

			// Virtual mode renders the check locally at a fixed 50-column width instead of asking
			// the driver for the text.
			if ( Options.LastCheckContentPrintMode == LastCheckPrintMode.Virtual )
				return KkmTextPrintHelper.PrintCheck( this, CntCheck, 50 );

			return GetLastCheckTextContentInternal();
		}

		#region ОТМЕНА ЧЕКА

		/// <summary>
		/// Отменить открытый чек
		/// </summary>
		public void CancelCheck() {
			// Unlike OpenCheck and CloseCheck, this method rejects only a closed shift. An expired
			// shift does not block cancellation.
			Log.Info( "ОТМЕНА ЧЕКА" );
			if ( !IsConnected() )
				throw new NotConnectedException();

			// обновить статус
			RefreshStatus( StatusRefreshType.Check, StatusRefreshType.Smena );

			if ( Status.SmenaState == SmenaState.Closed ) {
				throw new ClosedSmenaException();
			}
			if ( !Status.HasOpenedCheck ) {
				throw new NoOpenedCheckException( "Отсутствует открытый чек для отмены!" );
			}

			// делегирование операции отмены чека драйверу
			CancelCheckInternal();

			AddTextToTape( "ОТМЕНА ОТКРЫТОГО ЧЕКА" );

			// The last session entry is removed only while it is still Opened. A closed last check
			// stays in the session, and an empty session is left as it is.
			if ( CntCheck != null && CntCheck.Status == CheckStatus.Opened ) {
				CheckSession.RemoveAt( CheckSession.Count - 1 );
			}

			// обновить статус
			RefreshStatus( StatusRefreshType.Check, StatusRefreshType.LastFnDoc, StatusRefreshType.OfdConnection );

			Log.Info( "Завершена отмена чека" );
		}

		#endregion

		#region ПЕЧАТЬ ФИСКАЛЬНОГО ДОКУМЕНТА

		/// <summary>
		/// Распечатать фискальный документ по номеру
		/// </summary>
		/// <param name="iFnDocNumber">Номер фискального документа</param>
		public void PrintFnDocument( string iFnDocNumber ) {
			// Checks the connection before the number, so a disconnected call with an empty number
			// throws NotConnectedException.
			Log.Info( "Печать фискального документа по номеру='" + iFnDocNumber + "'" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			if ( iFnDocNumber.IsNullOrEmpty() )
				throw new ArgumentNullException( "iFnDocNumber", "Пустой номер фискального документа при печати" );

			// Печать фискального документа на драйвере
			PrintFnDocumentInternal( iFnDocNumber );

			Log.Info( "Завершена печать фискального документа по номеру" );
		}

		/// <summary>
		/// Напечатать последний фискальный документ, закрытый на кассе
		/// </summary>
		public virtual void RePrintLastFnDocument() {
			Log.Info( "Печать последнего чека/фискального документа" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			// Only the LastFnDoc group is refreshed. PrintFnDocument then repeats the connection
			// check and rejects an empty number.
			RefreshStatus( StatusRefreshType.LastFnDoc );

			Log.Info( String.Format( "Последний фискальный документ: №{0} от {1:dd.MM.yyyy hh:mm:ss}", Status.LastFiscalDocumentNumber,
				Status.LastFiscalDocumentDate ) );

			// Печать фискального документа на драйвере
			PrintFnDocument( Status.LastFiscalDocumentNumber );

			Log.Info( "Завершена печать последнего чека/фискального документа" );
		}

		/// <summary>
		/// Получить содержимое фискального документа (в том же формате, как если бы его распечатали)
		/// </summary>
		/// <param name="iFnDocNumber">Номер чека</param>
		/// <returns>Содержимое фискального документа</returns>
		public string GetFnDocumentContent( string iFnDocNumber ) {
			// Returns whatever the driver produces for the number. A null or empty number is
			// rejected before the driver is called.
			Log.Info( "Получение содержимого фискального документа по номеру='" + iFnDocNumber + "'" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			if ( string.IsNullOrEmpty( iFnDocNumber ) )
				throw new ArgumentNullException( "iFnDocNumber", "Пустой номер фискального документа при получении" );

			// Получение содержимого фискального документа на драйвере
			string res = GetFnDocumentContentInternal( iFnDocNumber );

			Log.Info( "Завершено получение содержимого фискального документа по номеру" );

			return res;
		}

		#endregion

		/// <summary>
		/// Зарегистрировать позицию в чеке
		/// </summary>
		public void RegisterPosition( KkmCheckPosition iPosition ) {
			try {
				// The finally block resets Position parameters after each call.
				Log.Info( $"  Регистрация позиции {iPosition}" );

				if ( !IsConnected() )
					throw new NotConnectedException();

				// Only the Check group is refreshed, which is enough for the open-check test
				// below.
				RefreshStatus( StatusRefreshType.Check );

				if ( !Status.HasOpenedCheck ) {
					throw new NoOpenedCheckException( "Перед регистрацией позиции необходимо открыть чек!" );
				}

				// Проставляем параметры
				iPosition.DopParamsList.MergeWith( ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.Position ) );

				// Выставить признак расчетной ставки налога для позиции
				var checkZeroDate = CntCheck.DopOpenParamsList.GetParamValue<DateTime?>( KkmParamType.TargetDocDate );
				// A TargetDocDate given at check opening is passed on to the position through
				// SetManualTaxCalculationMode.
				if ( checkZeroDate.HasValue ) {
					iPosition.SetManualTaxCalculationMode(checkZeroDate.Value);
				}

				// Names are shortened only when MaxPositionNameLength is set to a positive value.
				// A null or zero value leaves names unchanged.
				if ( Options.MaxPositionNameLength.HasValue && Options.MaxPositionNameLength.Value > 0 )
					iPosition.ShrinkPositionName( Options.MaxPositionNameLength.Value );

				// Определить вид маркировки
				if ( iPosition.HasMarkirovka1162() ) {
					// For positions where HasMarkirovka1162 is true, a missing or AutoDetect
					// MarkType is replaced by the type that MarkirovkaHelper.DetectMarkType
					// returns.
					if ( iPosition.DopParamsList.GetParamValue<MarkType?>( KkmParamType.MarkType ) == null || iPosition.DopParamsList.GetParamValue<MarkType?>( KkmParamType.MarkType ) == MarkType.AutoDetect ) {
						MarkType markType = MarkirovkaHelper.DetectMarkType( iPosition.DopParamsList );
						iPosition.DopParamsList.SetParamValue( KkmParamType.MarkType, markType );
					}
				}

				KkmHelper.ValidateOperation( this, iPosition, "Ошибка при регистрации позиции" );

				// For a correction check where IsFfd10105 accepts the FFD version, the driver call
				// is skipped and the tape notes the refusal. CntCheck.RegisterPosition still runs
				// in both branches.
				var isCorrVer105 = CntCheck.IsCorrectionCheckType() && KkmHelper.IsFfd10105(CntCheck.FfdVersion);
				if (isCorrVer105 == false) {
					RegisterPositionInternal(iPosition);
					AddTextToTape("РЕГИСТРАЦИЯ ПОЗИЦИИ В ЧЕКЕ " + iPosition.ToShortString());
				} else {
					AddTextToTape("РЕГИСТРАЦИЯ ПОЗИЦИИ В ЧЕКЕ КОРРЕКЦИИ ЗАПРЕЩЕНА");
				}
				CntCheck.RegisterPosition(iPosition);

				Log.Info( "  Завершена регистрация позиции" );
			}
			finally {
				ParamsRegistry.ResetParams( KkmParamTarget.Position );
			}
		}

		#endregion

		#region Процедура внесения оплаты

		/// <summary>
		/// Внести полную сумму чека одним из типов оплаты, обязательно вызывать перед закрытием чека
		/// </summary>
		public void ApplyPayment( PaymentType? iPaymentType, double iSum ) {
			// iPaymentType is nullable and is passed unchanged into the KkmPayment.
			Log.Info( $"  Внесение оплаты {iPaymentType.DescriptionAttr()} в сумме={iSum:N2}" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			// Money is refreshed together with Check, so validation sees the current balance.
			RefreshStatus( StatusRefreshType.Check, StatusRefreshType.Money );

			if ( !Status.HasOpenedCheck ) {
				throw new NoOpenedCheckException( "Для внесения оплаты по чеку необходимо иметь открытый чек!" );
			}

			// Example: with Total 0 and a sum of 100, this throws. With Total 0 and a sum of 0,
			// the payment passes through.
			if (CntCheck.Total == 0 && iSum != 0) {
				throw new Exception(String.Format("Нельзя внести оплату={0:N2} в чек с нулевым итогом. В чек нужно либо внести позиции, либо указать итог вручную (для чеков коррекции).", iSum));
			}

			var kkmPayment = new KkmPayment {
				Sum = iSum,
				PaymentType = iPaymentType
			};

			KkmHelper.ValidateOperation( this, kkmPayment, "Ошибка при внесении оплаты по чеку" );

			// The driver is called first. The tape line and CntCheck.ApplyPayment follow only if
			// it returns.
			ApplyPayment( kkmPayment );

			AddTextToTape( $"ВНЕСЕНИЕ ОПЛАТЫ ПО ЧЕКУ: {iPaymentType.DescriptionAttr()} = {iSum:N2}" );

			CntCheck.ApplyPayment( kkmPayment );

			Log.Info( "Завершено внесение оплаты" );
		}

		#endregion

		#region Процедура печати текста

		/// <summary>
		/// Вывод строки, нефискальным текстом
		/// </summary>
		public void PrintText( string iString ) {
			Log.Debug( "  Печать нефискальной строки: '" + iString + "'" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			// Parameters registered for the NonFiscalText target go with this single line.
			var item = new KkmNonFiscalText {
				Text = iString,
				DopParamsList = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.NonFiscalText )
			};

			KkmHelper.ValidateOperation( this, item, "Ошибка при печати нефискальной строки." );

			// Печать нефискальным текстом
			PrintText( item );
			// The tape gets the item's ToString text with no line break added.
			AddTextToTape( $"{item}", false );
		}

		#endregion

		#region Процедура печати штрих-кода

		/// <summary>
		/// Печать штрих-кода
		/// </summary>
		public void PrintBarCode( BarCodeType iBarCodeType, string iText ) {
			if ( !IsConnected() )
				throw new NotConnectedException();

			// Parameters registered for the BarCode target are attached to the barcode.
			var item = new KkmBarCode {
				BarCodeType = iBarCodeType,
				Content = iText,
				DopParamsList = ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.BarCode )
			};

			KkmHelper.ValidateOperation( this, item, "Ошибка при печати штрихкода." );

			PrintBarCode( item );
			AddTextToTape( $"ПЕЧАТЬ ШТРИХ-КОДА '{item}'" );
		}

		#endregion

		#region Процедура печати клише

		/// <summary>
		/// Печать клише
		/// </summary>
		public void PrintCliche() {
			Log.Debug( "  Печать клише" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			PrintClicheInternal();
			// Status.Id is set by every RefreshStatus call, so the tape shows the Id from the last
			// refresh.
			AddTextToTape( "ОНЛАЙН-КАССА '" + Status.Id + "'" );
		}

		#endregion

		#region Процедура просто промотки ленты

		/// <summary>
		/// Вывод пустой строки, для промотки бумаги
		/// </summary>
		public void PrintLineFeed() {
			Log.Debug( "  Промотка ленты" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			PrintLineFeedInternal();
			// Together with the default newline in AddTextToTape, this writes two line breaks to
			// the tape.
			AddTextToTape( "\r\n" );
		}

		#endregion

		/// <summary>
		/// Дата и время в ККМ
		/// </summary>
		/// <returns>Дата и время</returns>
		public DateTime GetDateTime() {
			Log.Debug( "Запрос даты и времени ККМ" );

			if ( !IsConnected() )
				throw new NotConnectedException();

			// Returns the device's date and time as the driver reports them, after a connection
			// check.
			return GetDateTimeInternal();
		}

		#region Получить название типа оплаты

		/// <summary>
		/// Получить название типа оплаты
		/// </summary>
		public string GetPaymentName( PaymentType iPaymentType ) {
			Log.Info( "  Определение названия типа оплаты=" + iPaymentType.DescriptionAttr() );
			if ( !IsConnected() )
				throw new NotConnectedException();

			// Performs only a connection check before asking the driver.
			var payName = GetPaymentNameInternal( iPaymentType );
			return payName;
		}

		#endregion

		#region Актуализация статуса кассы

		/// <summary>
		/// Обновить состояние объекта Status
		/// </summary>
		public void RefreshStatus(params StatusRefreshType[] iRefreshTypes) {
			// Every group is fetched only when its own type or Full is listed. For example,
			// RefreshStatus(Check, Money) calls only GetCurrentCheckInfo and GetMoneyBalance.
			if ( !IsConnected() )
				throw new NotConnectedException();

			// The back-reference and Id are set on every call, including calls whose types match
			// no group.
			Status.Kkm = this;
			Status.Id = Id;

			#region KkmInfo, KkmRegInfo

			// The KkmInfo group also reads the registration data, so FfdVersion and the owner
			// fields change only through KkmInfo or Full.
			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.KkmInfo, StatusRefreshType.Full } ) ) {
				KkmInfo kkmInfo = GetKkmInfo();
				Status.DeviceName = kkmInfo.DeviceName;
				Status.FirmwareVersion = kkmInfo.FirmwareVersion;
				Status.FnSerialNumber = kkmInfo.FnSerialNumber;
				Status.FnDescription = kkmInfo.FnDescription;
				Status.IsFiscalized = kkmInfo.IsFiscalized;
				Status.HasNoFn = kkmInfo.HasNoFn;
				Status.DriverVersion = kkmInfo.DriverVersion;
				Status.ZavodNumber = kkmInfo.ZavodNumber;
				Status.KkmPlatform = kkmInfo.KkmPlatform;

				// Зарегистрированные в ККМ данные владельца ККМ
				KkmRegistrationInfo kkmRegInfo = GetRegistrationInfo();
				Status.RegNumDevice = kkmRegInfo.RegNumDevice;
				Status.FnsWebSite = kkmRegInfo.FnsWebSite;
				Status.FfdVersion = kkmRegInfo.FfdVersion;
				Status.AddressRaschetov = kkmRegInfo.AddressRaschetov;
				Status.AddressMestaRaschetov = kkmRegInfo.AddressMestaRaschetov;
				Status.NameOrg = kkmRegInfo.NameOrg;
				Status.InnOrg = kkmRegInfo.InnOrg;
				Status.TaxSystem = kkmRegInfo.TaxSystem;
				Status.EmailSenderOrg = kkmRegInfo.EmailSenderOrg;
				Status.IsLottery = kkmRegInfo.IsLottery;
				Status.IsAzartGames = kkmRegInfo.IsAzartGames;
				Status.IsPodakcizTovar = kkmRegInfo.IsPodakcizTovar;
				Status.IsRaschetUslug = kkmRegInfo.IsRaschetUslug;
				Status.IsRaschetInInternet = kkmRegInfo.IsRaschetInInternet;
				Status.OfdName = kkmRegInfo.OfdName;
				Status.InnOfd = kkmRegInfo.InnOfd;
			}

			#endregion

			#region KkmSmenaInfo

			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.Smena, StatusRefreshType.Full } ) ) {
				KkmSmenaInfo smenaInfo = GetSmenaInfo();
				Status.SmenaState = smenaInfo.SmenaState;
				Status.SmenaShiftNumber = smenaInfo.SmenaShiftNumber;
				Status.SmenaExpireDateTime = smenaInfo.ExpireDateTime;
			}

			#endregion

			#region KkmCurrentCheckInfo

			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.Check, StatusRefreshType.Full } ) ) {
				KkmCurrentCheckInfo currentCheckInfo = GetCurrentCheckInfo();
				Status.OpenedCheckType = currentCheckInfo.OpenedCheckType;
				Status.HasOpenedCheckCorrection = currentCheckInfo.HasOpenedCorrection;
				Status.CheckShiftNumber = currentCheckInfo.CheckShiftNumber;
			}

			#endregion

			#region KkmFnDocInfo

			// These three fields are what CloseCheck copies onto a closed check and what
			// RePrintLastFnDocument prints.
			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.LastFnDoc, StatusRefreshType.Full } ) ) {
				KkmFnDocInfo ffdInfo = GetLastFnDocInfo();
				Status.LastFiscalDocumentNumber = ffdInfo.Id;
				Status.LastFiscalDocumentDate = ffdInfo.Date;
				Status.LastFiscalDocumentSign = ffdInfo.FiscalSign;
			}

			#endregion

			#region KkmOfdInfo

			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.OfdConnection, StatusRefreshType.Full } ) ) {
				KkmOfdInfo ofdInfo = GetOfdExchangeInfo();
				Status.OfdUnsentDocCount = ofdInfo.UnsentDocCount;
			}

			#endregion

			#region BaseKkmInfo

			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.Money, StatusRefreshType.Full } ) ) {
				Status.MoneyBalance = GetMoneyBalance();
			}

			// Full is deliberately absent here. This group runs only on an explicit request,
			// because GetLastCheckTextContent throws for an open check.
			if ( iRefreshTypes.ContainsAny( new[] { StatusRefreshType.LastClosedCheckContent } ) ) {
				Status.LastClosedCheckContent = GetLastCheckTextContent();
			}

			#endregion
		}

		#endregion

		#region Процедура внесения денег в кассу, выплаты из кассы

		public void AddMoney( double iSum ) {
			Log.Info( $"Внесение денег на кассу в сумме={iSum:0.00}" );
			if ( !IsConnected() )
				throw new NotConnectedException();

			// A zero sum returns quietly after the connection check, with no tape entry and no
			// refresh.
			if ( iSum == 0 )
				return;

			if ( iSum < 0 )
				throw new ArgumentException(
					$"Запрещено вносить отрицательную сумму({iSum:0.00}) на кассу. Для подобной операции следует использовать выплату из кассы." );

			// обновить статус
			RefreshStatus( StatusRefreshType.Check );

			// Depositing money is refused while the refreshed Status shows an open check.
			if ( Status.HasOpenedCheck )
				throw new HasOpenedCheckException( "Внесение денег невозможно, тк имеется открытый чек" );

			// Внести сумму в кассу
			AddMoneyInternal( iSum );
			AddTextToTape( $"ВНЕСЕНЕНИЕ {iSum:0.00} р. в кассу" );

			// Обновить статус
			RefreshStatus( StatusRefreshType.Money );

			Log.Info( "Завершено внесение денег на кассу" );
		}

		public void RemoveMoney( double iSum ) {
			Log.Info( $"Выплата денег из кассы в сумме={iSum:0.00}" );
			if ( !IsConnected() )
				throw new NotConnectedException();

			if ( iSum == 0 )
				return;

			if ( iSum < 0 )
				throw new ArgumentException(
					$"Запрещено выплачивать отрицательную сумму({iSum:0.00}) из кассы. Для подобной операции следует использовать внесение в кассу." );

			RefreshStatus( StatusRefreshType.Money );

			// Example: with a balance of 300.00 and a payout of 500.00, the message asks for at
			// least 200.00 more.
			if ( Status.MoneyBalance < iSum ) {
				throw new Exception( String.Format( "На кассе не хватает средств для выплаты из кассы. Необходимо дополнительно не менее {0:0.00} р.", iSum - Status.MoneyBalance ) );
			}

			// The balance is checked before the open-check test, so with both problems present the
			// shortage error is reported.
			RefreshStatus( StatusRefreshType.Check );

			if ( Status.HasOpenedCheck )
				throw new HasOpenedCheckException( "Выплата денег из кассы невозможна, тк имеется открытый чек" );

			// Выплата из кассы
			RemoveMoneyInternal( iSum );
			AddTextToTape( $"ВЫПЛАТА {iSum:N2} р. из кассы" );

			// Обновить статус
			RefreshStatus( StatusRefreshType.Money );

			Log.Info( "Завершена выплата денег из кассы" );
		}

		#endregion

		#region Получение/записть параметров из любой таблицы на ККМ

		public T GetTableValue<T>( int iTable, int iRow, int iField, TableFieldType iFieldType ) {
			Log.Info( $"Получение значения из таблицы [{iTable},{iRow},{iField}] типа {iFieldType.DescriptionAttr()}" );
			if ( !IsConnected() )
				throw new NotConnectedException();

			// Zero is a valid index for table, row and field. Only negative values are rejected.
			if ( iTable < 0 )
				throw new ArgumentException( $"Некорректный номер таблицы: {iTable}" );

			if ( iRow < 0 )
				throw new ArgumentException( $"Некорректный номер строки: {iRow}" );

			if ( iField < 0 )
				throw new ArgumentException( $"Некорректный номер поля: {iField}" );

			return GetTableValueInternal<T>( iTable, iRow, iField, iFieldType );
		}

		public void SetTableValue<T>( int iTable, int iRow, int iField, TableFieldType iFieldType, T iValue ) {
			Log.Info( $"Запись значения в таблицу [{iTable},{iRow},{iField}] типа {iFieldType.DescriptionAttr()}" );
			if ( !IsConnected() )
				throw new NotConnectedException();

			// Uses the same non-negative index checks as GetTableValue before writing through the
			// driver.
			if ( iTable < 0 )
				throw new ArgumentException( $"Некорректный номер таблицы: {iTable}" );

			if ( iRow < 0 )
				throw new ArgumentException( $"Некорректный номер строки: {iRow}" );

			if ( iField < 0 )
				throw new ArgumentException( $"Некорректный номер поля: {iField}" );

			SetTableValueInternal( iTable, iRow, iField, iFieldType, iValue );
		}

		#endregion
	}
}
