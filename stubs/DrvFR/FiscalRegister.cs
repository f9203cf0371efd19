// Stand-in for the Shtrih-M driver (DrvFR): the simulated register itself - shift, open receipt, fiscal storage, tables, tape.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrvFR
{
	/// <summary>Отказ ККМ выполнить команду: код и текст ошибки</summary>
	internal class RegisterException : Exception
	{
		public const int WrongMode = 0x73; // команда не поддерживается в данном режиме ККМ
		public const int BadParam = 1, BadPassword = 2, NoCash = 3, LowPayment = 4, NotFound = 5, NoTable = 6, PortBusy = 7;

		public int Code { get; }

		public RegisterException(int iCode, string iMessage) : base(iMessage)
		{
			this.Code = iCode;
		}
	}

	/// <summary>Реквизит (тег) документа ФН, у составного - вложенные</summary>
	internal class FnTag
	{
		public int Number;
		public string Value;
		public List<FnTag> Children = new List<FnTag>();

		public FnTag(int iNumber, object iValue)
		{
			this.Number = iNumber;
			this.Value = iValue is decimal money ? money.ToString("0.00") : iValue is DateTime date ? date.ToString("dd.MM.yyyy HH:mm") : Convert.ToString(iValue);
		}
	}

	/// <summary>Документ в ФН. Type - тип по ФФД: 1 регистрация, 2 открытие смены, 3 чек, 5 закрытие смены, 31 чек коррекции</summary>
	internal class FnDocument
	{
		public int Number;
		public int Type;
		public DateTime Date;
		public string FiscalSign;
		public List<FnTag> Tags = new List<FnTag>();

		public FnDocument(int iType, IEnumerable<FnTag> iTags)
		{
			this.Type = iType;
			this.Tags.Add(new FnTag(1000, FiscalRegister.DocumentNames[iType]));
			this.Tags.AddRange(iTags);
		}

		public FnTag Add(int iNumber, object iValue)
		{
			FnTag tag = new FnTag(iNumber, iValue);
			this.Tags.Add(tag);
			return tag;
		}

		/// <summary>Текст документа: по строке (CR LF) на реквизит, "номер,ИМЯ:значение" при iShowTagNumber</summary>
		public string GetText(bool iShowTagNumber)
		{
			StringBuilder text = new StringBuilder();
			this.AppendText(text, this.Tags, "", iShowTagNumber);
			return text.ToString();
		}

		private void AppendText(StringBuilder iText, List<FnTag> iTags, string iIndent, bool iShowTagNumber)
		{
			foreach (FnTag tag in iTags)
			{
				string name = FiscalRegister.TagNames.TryGetValue(tag.Number, out string known) ? known : "ТЕГ " + tag.Number;
				iText.Append(iIndent + (iShowTagNumber ? tag.Number + "," : "") + (name.Length == 0 ? tag.Value : name + ":" + tag.Value)).Append("\r\n");
				this.AppendText(iText, tag.Children, iIndent + "  ", iShowTagNumber);
			}
		}
	}

	/// <summary>Позиция открытого чека</summary>
	internal class ReceiptPosition
	{
		public string Name;
		public int Department;
		public decimal Sum;
		public int TaxGroup;
		public FnTag Tag;
	}

	/// <summary>Открытый (или закрытый в смене) чек</summary>
	internal class Receipt
	{
		public int CheckType;       // 0 приход, 1 расход, 2 возврат прихода, 3 возврат расхода
		public FnDocument Document;
		public List<ReceiptPosition> Positions = new List<ReceiptPosition>();
		public decimal Total => this.Positions.Sum(x => x.Sum);
		public int Sign => this.CheckType == 0 || this.CheckType == 3 ? 1 : -1; // приход денег в кассу или выдача
		public string Cashier => this.Document.Tags.Where(x => x.Number == 1021).Select(x => x.Value).FirstOrDefault() ?? "";
	}

	/// <summary>ККМ с ФН, одна на адрес подключения, живет до конца процесса</summary>
	internal class FiscalRegister
	{
		public const int TapeWidth = 48;

		private static readonly Dictionary<string, FiscalRegister> Registers = new Dictionary<string, FiscalRegister>();

		public static readonly Dictionary<int, string> DocumentNames = new Dictionary<int, string>
		{
			{ 1, "ОТЧЕТ О РЕГИСТРАЦИИ" }, { 2, "ОТЧЕТ ОБ ОТКРЫТИИ СМЕНЫ" }, { 3, "КАССОВЫЙ ЧЕК" },
			{ 5, "ОТЧЕТ О ЗАКРЫТИИ СМЕНЫ" }, { 31, "КАССОВЫЙ ЧЕК КОРРЕКЦИИ" },
		};

		/// <summary>Печатные имена реквизитов; 1000 печатается одним значением</summary>
		public static readonly Dictionary<int, string> TagNames = new Dictionary<int, string>
		{
			{ 1000, "" }, { 1008, "ТЕЛ. ИЛИ EMAIL ПОКУПАТЕЛЯ" }, { 1009, "АДР.РАСЧЕТОВ" }, { 1012, "ДАТА, ВРЕМЯ" },
			{ 1017, "ИНН ОФД" }, { 1018, "ИНН" }, { 1020, "ИТОГ" }, { 1021, "КАССИР" }, { 1023, "КОЛ-ВО" },
			{ 1030, "НАИМЕН. ПРЕДМ. РАСЧ." }, { 1031, "НАЛИЧНЫМИ" }, { 1037, "РН ККТ" }, { 1038, "СМЕНА" },
			{ 1040, "ФД" }, { 1041, "ФН" }, { 1042, "ЧЕК" }, { 1043, "СТОИМОСТЬ" }, { 1046, "ОФД" },
			{ 1048, "НАИМЕН. ПОЛЬЗ." }, { 1054, "ПРИЗН. РАСЧ." }, { 1055, "СНО" }, { 1059, "ПРЕДМЕТ РАСЧЕТА" },
			{ 1060, "САЙТ ФНС" }, { 1062, "СНО" }, { 1077, "ФП" }, { 1079, "ЦЕНА" }, { 1081, "БЕЗНАЛИЧНЫМИ" },
			{ 1084, "ДОП. РЕКВИЗИТ ПОЛЬЗ." }, { 1085, "НАИМЕН. ДОП. РЕКВ." }, { 1086, "ЗНАЧ. ДОП. РЕКВ." },
			{ 1102, "НДС 20%" }, { 1103, "НДС 10%" }, { 1104, "НДС 0%" }, { 1105, "БЕЗ НДС" }, { 1106, "НДС 20/120" },
			{ 1107, "НДС 10/110" }, { 1108, "ККТ ДЛЯ ИНТЕРНЕТ" }, { 1109, "ККТ ДЛЯ УСЛУГ" }, { 1117, "АДР. ЭЛ. ПОЧТЫ ОТПРАВ. ЧЕКА" },
			{ 1118, "КОЛ-ВО ЧЕКОВ ЗА СМЕНУ" }, { 1126, "ЛОТЕРЕЯ" }, { 1162, "КОД ТОВАРА" }, { 1171, "ТЕЛ. ПОСТАВЩИКА" },
			{ 1173, "ТИП КОРРЕКЦИИ" }, { 1174, "ОСНОВАНИЕ ДЛЯ КОРРЕКЦИИ" }, { 1177, "НАИМЕН. ОСНОВАНИЯ" }, { 1178, "ДАТА ДОКУМЕНТА" },
			{ 1179, "НОМЕР ДОКУМЕНТА" }, { 1187, "МЕСТО РАСЧЕТОВ" }, { 1191, "ДОП. РЕКВ. ПРЕДМ. РАСЧ." }, { 1192, "ДОП. РЕКВ. ЧЕКА" },
			{ 1193, "АЗАРТНЫЕ ИГРЫ" }, { 1197, "ЕД. ИЗМ." }, { 1199, "СТАВКА НДС" }, { 1203, "ИНН КАССИРА" },
			{ 1207, "ПОДАКЦИЗНЫЕ ТОВАРЫ" }, { 1209, "ВЕРСИЯ ФФД" }, { 1212, "ПРИЗН. ПРЕДМ. РАСЧ." }, { 1214, "ПРИЗН. СПОС. РАСЧ." },
			{ 1215, "ПРЕДОПЛАТА" }, { 1216, "ПОСТОПЛАТА" }, { 1217, "ВСТРЕЧН. ПРЕДСТАВЛЕНИЕ" }, { 1224, "ДАННЫЕ ПОСТАВЩИКА" },
			{ 1225, "НАИМЕН. ПОСТАВЩИКА" }, { 1226, "ИНН ПОСТАВЩИКА" }, { 1227, "ПОКУПАТЕЛЬ" }, { 1228, "ИНН ПОКУПАТЕЛЯ" },
			{ 1229, "АКЦИЗ" }, { 1230, "КОД СТРАНЫ" }, { 1231, "НОМЕР ДЕКЛАРАЦИИ" },
		};

		/// <summary>Структура таблиц: (таблица, поле) -> (число рядов, строковое ли поле)</summary>
		public static readonly Dictionary<(int Table, int Field), (int Rows, bool IsString)> Fields = new Dictionary<(int, int), (int, bool)>
		{
			{ (2, 1), (30, false) }, // таблица 2 - операторы: поле 1 пароль
			{ (2, 2), (30, true) },  // поле 2 имя
			{ (5, 1), (16, true) },  // таблица 5 - наименования типов оплаты
		};

		public object PortOwner;
		public readonly string SerialNumber;
		public readonly string FnSerialNumber;
		/// <summary>
		/// A fixed firmware date; a real register reports the date of the firmware it runs.
		/// </summary>
		public readonly DateTime SoftDate = new DateTime(2023, 1, 1);
		public readonly List<FnDocument> Documents = new List<FnDocument>();
		public readonly List<FnTag> PendingTags = new List<FnTag>();
		public readonly Dictionary<int, FnTag> OpenedStlvTags = new Dictionary<int, FnTag>();
		public readonly Dictionary<int, string> BarcodeBlocks = new Dictionary<int, string>();
		public readonly Dictionary<(int Table, int Row, int Field), object> Tables = new Dictionary<(int, int, int), object>();
		public readonly List<Receipt> SessionReceipts = new List<Receipt>();
		public readonly List<string> Tape = new List<string>();

		public FnDocument Current; // документ, открытый в ФН
		public Receipt Receipt;    // открытый чек
		public bool SessionOpened;
		public DateTime SessionOpenedAt;
		public int SessionNumber;
		public decimal Cash;

		public static FiscalRegister Get(string iAddress)
		{
			lock (FiscalRegister.Registers)
			{
				if (!FiscalRegister.Registers.TryGetValue(iAddress, out FiscalRegister register))
					FiscalRegister.Registers[iAddress] = register = new FiscalRegister(FiscalRegister.Registers.Count + 1);
				return register;
			}
		}

		public static void UnlockAllPorts()
		{
			lock (FiscalRegister.Registers)
				foreach (FiscalRegister register in FiscalRegister.Registers.Values)
					register.PortOwner = null;
		}

		private FiscalRegister(int iIndex)
		{
			this.SerialNumber = iIndex.ToString("D16");
			this.FnSerialNumber = (9999000000000000 + iIndex).ToString();

			for (int row = 1; row <= 30; row++)
			{
				this.Tables[(2, row, 1)] = row;
				this.Tables[(2, row, 2)] = row == 30 ? "СИС. АДМИНИСТРАТОР" : row == 29 ? "АДМИНИСТРАТОР" : "КАССИР " + row;
			}
			for (int row = 1; row <= 16; row++)
				this.Tables[(5, row, 1)] = row == 1 ? "НАЛИЧНЫМИ" : row == 2 ? "ЭЛЕКТРОННЫМИ" : row == 14 ? "ПРЕДВАРИТЕЛЬНАЯ ОПЛАТА (АВАНС)" :
				                           row == 15 ? "ПОСЛЕДУЮЩАЯ ОПЛАТА (КРЕДИТ)" : row == 16 ? "ИНАЯ ФОРМА ОПЛАТЫ" : "";

			// Регистрация ККМ (фискализация сделана до первого подключения)
			this.Current = new FnDocument(1, new[]
			{
				new FnTag(1048, "ООО \"ТЕСТОВАЯ ОРГАНИЗАЦИЯ\""), new FnTag(1018, "0000000000"), new FnTag(1009, "г. Москва, ул. Тестовая, д. 1"),
				new FnTag(1187, "Магазин"), new FnTag(1037, (iIndex * 1000003L).ToString("D16")), new FnTag(1062, "01"),
				new FnTag(1209, "2"), new FnTag(1108, "0"), new FnTag(1109, "0"), new FnTag(1126, "0"), new FnTag(1193, "0"),
				new FnTag(1207, "0"), new FnTag(1060, "www.nalog.gov.ru"), new FnTag(1117, "check@example.com"),
				new FnTag(1046, "ОФД"), new FnTag(1017, "0000000000"),
			});
			this.CloseDocument();
		}

		/// <summary>Режим ККМ: 2/3 открытая смена (3 - больше 24 часов), 4 закрытая смена, 8 открытый документ</summary>
		public int Mode => this.Receipt != null ? 8 : !this.SessionOpened ? 4 : DateTime.Now > this.SessionOpenedAt.AddHours(24) ? 3 : 2;

		/// <summary>Документ, открытый в ФН: 0 нет, 2 открытие смены, 4 чек, 8 закрытие смены, 0x14 чек коррекции</summary>
		public int FnCurrentDocument => this.Current == null ? 0 : this.Current.Type == 2 ? 2 : this.Current.Type == 3 ? 4 : this.Current.Type == 5 ? 8 : 0x14;

		public FnDocument Registration => this.Documents.Last(x => x.Type == 1);

		public string RegistrationValue(int iTag) => this.Registration.Tags.First(x => x.Number == iTag).Value;

		public void RequireMode(params int[] iModes)
		{
			if (!iModes.Contains(this.Mode) || (this.Current != null && this.Receipt == null))
				throw new RegisterException(RegisterException.WrongMode, "Команда не поддерживается в данном режиме");
		}

		/// <summary>Открыть документ в ФН; он забирает реквизиты, переданные до него</summary>
		public FnDocument BeginDocument(int iType)
		{
			this.Current = new FnDocument(iType, this.PendingTags);
			this.PendingTags.Clear();
			return this.Current;
		}

		/// <summary>Закрыть документ ФН: номер, дата, фискальный признак</summary>
		public FnDocument CloseDocument()
		{
			FnDocument document = this.Current;
			document.Number = this.Documents.Count + 1;
			document.Date = DateTime.Now;
			document.Tags.Insert(1, new FnTag(1040, document.Number));
			document.Tags.Insert(2, new FnTag(1012, document.Date));
			document.Tags.Add(new FnTag(1041, this.FnSerialNumber));

			// Фискальный признак - 32-битная свертка (FNV-1a) текста документа
			uint sign = 2166136261;
			// Anyone who has the document text can compute the same sign here, whereas a real
			// fiscal storage computes it with a key kept inside the storage.
			foreach (byte b in Encoding.UTF8.GetBytes(document.GetText(true)))
				sign = (sign ^ b) * 16777619;
			document.FiscalSign = sign.ToString();
			document.Tags.Add(new FnTag(1077, document.FiscalSign));

			this.Documents.Add(document);
			this.Current = null;
			this.Print(document.GetText(false));
			return document;
		}

		public void OpenSession()
		{
			this.SessionNumber++;
			this.SessionOpened = true;
			this.SessionOpenedAt = DateTime.Now;
			this.SessionReceipts.Clear();
			this.Current.Add(1038, this.SessionNumber);
			this.CloseDocument();
		}

		public void CloseSession()
		{
			this.SessionOpened = false;
			this.Current.Add(1038, this.SessionNumber);
			this.Current.Add(1118, this.SessionReceipts.Count);
			this.CloseDocument();
		}

		public void Print(string iText)
		{
			this.Tape.AddRange(iText.Replace("\r", "").TrimEnd('\n').Split('\n'));
		}

		/// <summary>Отчет по смене: строки iRows, сложенные по ключу</summary>
		public void PrintReport(string iTitle, IEnumerable<(string Key, decimal Sum)> iRows)
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(iTitle);
			text.AppendLine($"СМЕНА: {this.SessionNumber}");
			foreach (var row in iRows.GroupBy(x => x.Key).OrderBy(x => x.Key))
				text.AppendLine($"{row.Key}: {row.Sum(x => x.Sum):0.00}");
			text.AppendLine($"НАЛИЧНЫХ В КАССЕ: {this.Cash:0.00}");
			this.Print(text.ToString());
		}
	}
}
