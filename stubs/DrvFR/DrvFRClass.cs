// Stand-in for the Shtrih-M driver (DrvFR): the driver object - its properties and commands, run against the simulated register.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrvFR
{
	/// <summary>
	///     Драйвер ККМ: команда берет входные значения из свойств, выполняется на ККМ и заполняет выходные свойства,
	///     результат - в ResultCode/ResultCodeDescription (0 - успех)
	/// </summary>
	public class DrvFRClass
	{
		/// <summary>
		/// Imitates the Shtrih-M fiscal register driver object: callers set input properties, call
		/// a command, then read output properties and ResultCode, as with the driver. Connect binds
		/// this object to an in-memory FiscalRegister looked up by an address built from the
		/// connection settings, instead of opening a port to a device. A command run through
		/// Execute locks the shared register, checks Password against the password table, and turns
		/// a RegisterException into ResultCode and ResultCodeDescription; with no connection such a
		/// command returns -1. Receipts, sessions, reports and tags become FnDocument records and
		/// printed lines held by the register.
		/// </summary>
		private FiscalRegister register;

		#region Подключение

		public int ConnectionType { get; set; }
		public int Password { get; set; }
		public int ComNumber { get; set; }
		public int BaudRate { get; set; }
		public int Timeout { get; set; }
		public string IPAddress { get; set; }
		public string ComputerName { get; set; }
		public int TCPPort { get; set; }
		public string EscapeIP { get; set; }
		public int EscapePort { get; set; }
		public int EscapeTimeout { get; set; }
		public bool UseIPAddress { get; set; }
		public bool Connected => this.register != null;

		#endregion

		#region Результат и состояние

		public int ResultCode { get; private set; }
		public string ResultCodeDescription { get; private set; }
		public int ECRMode { get; private set; }
		public int ECRMode8Status { get; private set; }
		public string UDescription { get; private set; }
		/// <summary>
		/// A fixed string in this stub; the driver reports the version of its own installed build.
		/// </summary>
		public string DriverVersion => "4.15.0.829";
		public int ECRBuild { get; private set; }
		public string ECRSoftVersion { get; private set; }
		public DateTime ECRSoftDate { get; private set; }
		public int FNLifeState { get; private set; }
		public int FNSessionState { get; private set; }
		public int SessionNumber { get; private set; }
		public int ReceiptNumber { get; private set; }
		public int FNCurrentDocument { get; private set; }
		public int DocumentType { get; private set; }
		public string FiscalSignAsString { get; private set; }
		public int MessageCount { get; private set; }
		public decimal ContentsOfCashRegister { get; private set; }
		public DateTime Date { get; set; }
		public DateTime Time { get; set; }

		#endregion

		#region Входные и выходные значения команд

		public string SerialNumber { get; set; }
		public int DocumentNumber { get; set; }
		public int RegistrationNumber { get; set; }
		public int CalculationSign { get; set; }
		public string StringForPrinting { get; set; }
		public int TagID { get; set; }
		public string ValueOfFieldString { get; set; }
		public int ValueOfFieldInteger { get; set; }
		public int CheckType { get; set; }
		public int TaxType { get; set; }
		public int CorrectionType { get; set; }
		public int PaymentItemSign { get; set; }
		public int PaymentTypeSign { get; set; }
		public int Department { get; set; }
		public double Quantity { get; set; }
		public decimal Price { get; set; }
		public bool Summ1Enabled { get; set; }
		public decimal Summ1 { get; set; }
		public decimal Summ2 { get; set; }
		public decimal Summ3 { get; set; }
		public decimal Summ4 { get; set; }
		public decimal Summ5 { get; set; }
		public decimal Summ6 { get; set; }
		public decimal Summ7 { get; set; }
		public decimal Summ8 { get; set; }
		public decimal Summ9 { get; set; }
		public decimal Summ10 { get; set; }
		public decimal Summ11 { get; set; }
		public decimal Summ12 { get; set; }
		public decimal Summ13 { get; set; }
		public decimal Summ14 { get; set; }
		public decimal Summ15 { get; set; }
		public decimal Summ16 { get; set; }
		public bool TaxValueEnabled { get; set; }
		public int Tax1 { get; set; }
		public decimal RoundingSumm { get; set; }
		public int RegisterNumber { get; set; }
		public int RequestDocumentType { get; set; }
		public bool ShowTagNumber { get; set; }
		public int TagNumber { get; set; }
		public int TagType { get; set; }
		public int TagValueInt { get; set; }
		public string TagValueStr { get; set; }
		public DateTime TagValueDateTime { get; set; }
		public string TagValueBin { get; set; }
		public int MarkingType { get; set; }
		public string GTIN { get; set; }
		public string BarCode { get; set; }
		public int TableNumber { get; set; }
		public int FieldNumber { get; set; }
		public int RowNumber { get; set; }
		public bool FieldType { get; private set; }
		public bool WrapStrings { get; set; }
		public bool CarryStrings { get; set; }
		public bool UseReceiptRibbon { get; set; }
		public bool UseJournalRibbon { get; set; }
		public bool UseSlipDocument { get; set; }
		public int StringQuantity { get; set; }
		public int BlockType { get; set; }
		public int BlockNumber { get; set; }
		public string BlockDataHex { get; set; }
		public int BarcodeDataLength { get; set; }
		public int BarcodeStartBlockNumber { get; set; }
		public int BarcodeParameter1 { get; set; }
		public int BarcodeParameter2 { get; set; }
		public int BarcodeParameter3 { get; set; }
		public int BarcodeParameter4 { get; set; }
		public int BarcodeParameter5 { get; set; }
		public int BarcodeType { get; set; }
		public TBarcodeAlignment BarcodeAlignment { get; set; }

		#endregion

		private int SetResult(int iCode, string iDescription)
		{
			this.ResultCode = iCode;
			this.ResultCodeDescription = iDescription ?? "Ошибок нет";
			return iCode;
		}

		/// <summary>Выполнить команду на подключенной ККМ под паролем Password</summary>
		private int Execute(Action<FiscalRegister> iCommand)
		{
			if (this.register == null)
				return this.SetResult(-1, "Нет связи");

			try
			{
				lock (this.register)
				{
					if (!Enumerable.Range(1, 30).Any(row => (int)this.register.Tables[(2, row, 1)] == this.Password))
						throw new RegisterException(RegisterException.BadPassword, "Неверный пароль");
					iCommand(this.register);
				}
				return this.SetResult(0, null);
			}
			catch (RegisterException e)
			{
				return this.SetResult(e.Code, e.Message);
			}
		}

		/// <summary>Адрес ККМ по настройкам подключения</summary>
		private string GetAddress()
		{
			switch (this.ConnectionType)
			{
				case 0: return $"COM{this.ComNumber}";
				case 1: return $"{(this.IPAddress ?? this.ComputerName)}:{this.TCPPort}/COM{this.ComNumber}";
				case 2: return $"{this.ComputerName}/COM{this.ComNumber}";
				case 3: return $"{this.EscapeIP}:{this.EscapePort}";
				case 5: return "EMULATOR";
				case 6: return $"{(this.UseIPAddress ? this.IPAddress : this.ComputerName)}:{this.TCPPort}";
				default: return null;
			}
		}

		#region Подключение

		public int AdminUnlockPorts()
		{
			FiscalRegister.UnlockAllPorts();
			return this.SetResult(0, null);
		}

		/// <summary>
		/// Only picks the register object for the address. No device is polled, so success depends
		/// only on the address and on which driver object owns the port, whereas the driver fails
		/// when the register does not answer.
		/// </summary>
		public int Connect()
		{
			string address = this.GetAddress();
			if (address == null)
				return this.SetResult(-1, "Нет связи");

			FiscalRegister target = FiscalRegister.Get(address);
			if (target.PortOwner != null && target.PortOwner != this)
				return this.SetResult(RegisterException.PortBusy, "Порт занят другим приложением");

			this.register = target;
			return this.SetResult(0, null);
		}

		public int LockPort() => this.Execute(r => r.PortOwner = this);

		public int UnlockPort() => this.Execute(r => r.PortOwner = r.PortOwner == this ? null : r.PortOwner);

		public int Disconnect()
		{
			this.register = null;
			return this.SetResult(0, null);
		}

		/// <summary>Окно свойств драйвера</summary>
		public int ShowProperties()
		{
			// Shows a bare PropertyGrid over this object instead of the driver's own settings
			// dialog, and returns success however the dialog is closed.
			using (Form form = new Form { Text = "Свойства драйвера ККМ", Width = 480, Height = 640 })
			{
				form.Controls.Add(new PropertyGrid { SelectedObject = this, Dock = DockStyle.Fill });
				form.ShowDialog();
			}
			return this.SetResult(0, null);
		}

		#endregion

		#region Состояние

		public int GetShortECRStatus() => this.Execute(r =>
		{
			this.ECRMode = r.Mode;
			this.ECRMode8Status = r.Receipt?.CheckType ?? 0;
		});

		public int GetECRStatus() => this.Execute(r =>
		{
			this.ECRMode = r.Mode;
			this.ECRMode8Status = r.Receipt?.CheckType ?? 0;
			// Fixed identity values in this stub, not values read from a register.
			this.UDescription = "ШТРИХ-М (эмуляция в памяти)";
			this.ECRBuild = 1;
			this.ECRSoftVersion = "1.0";
			this.ECRSoftDate = r.SoftDate;
			this.SerialNumber = r.SerialNumber;
			this.Date = this.Time = DateTime.Now;
		});

		/// <summary>Печать выполняется сразу, ждать нечего</summary>
		public int WaitForPrinting() => this.Execute(r => { });

		#endregion

		#region Смена

		public int FNBeginOpenSession() => this.Execute(r =>
		{
			r.RequireMode(4);
			r.BeginDocument(2);
		});

		public int FNOpenSession() => this.Execute(r =>
		{
			if (r.Current?.Type != 2)
				throw new RegisterException(RegisterException.WrongMode, "Не начато открытие смены");
			r.OpenSession();
		});

		public int FNBeginCloseSession() => this.Execute(r =>
		{
			r.RequireMode(2, 3);
			r.BeginDocument(5);
		});

		public int FNCloseSession() => this.Execute(r =>
		{
			if (r.Current?.Type != 5)
				throw new RegisterException(RegisterException.WrongMode, "Не начато закрытие смены");
			r.CloseSession();
		});

		#endregion

		#region Отчеты

		public int PrintReportWithoutCleaning() => this.Execute(r => this.PrintSessionReport(r, "СУТОЧНЫЙ ОТЧЕТ БЕЗ ГАШЕНИЯ",
			x => x.Positions.Select(p => (new[] { "ПРИХОД", "РАСХОД", "ВОЗВРАТ ПРИХОДА", "ВОЗВРАТ РАСХОДА" }[x.CheckType], p.Sum))));

		/// <summary>Отчет с гашением закрывает смену</summary>
		public int PrintReportWithCleaning() => this.Execute(r =>
		{
			r.RequireMode(2, 3);
			r.BeginDocument(5);
			r.CloseSession();
		});

		public int PrintDepartmentReport() => this.Execute(r => this.PrintSessionReport(r, "ОТЧЕТ ПО СЕКЦИЯМ",
			x => x.Positions.Select(p => ("СЕКЦИЯ " + p.Department, p.Sum * x.Sign))));

		public int PrintCashierReport() => this.Execute(r => this.PrintSessionReport(r, "ОТЧЕТ ПО КАССИРАМ",
			x => x.Positions.Select(p => (x.Cashier, p.Sum * x.Sign))));

		public int PrintHourlyReport() => this.Execute(r => this.PrintSessionReport(r, "ОТЧЕТ ПО ЧАСАМ",
			x => x.Positions.Select(p => ($"{x.Document.Date:HH}:00", p.Sum * x.Sign))));

		public int PrintWareReport() => this.Execute(r => this.PrintSessionReport(r, "ОТЧЕТ ПО ТОВАРАМ",
			x => x.Positions.Select(p => (p.Name, p.Sum * x.Sign))));

		private void PrintSessionReport(FiscalRegister r, string iTitle, Func<Receipt, IEnumerable<(string, decimal)>> iRows)
		{
			r.RequireMode(2, 3, 4);
			// Реквизиты, переданные перед отчетом (кассир), печатаются в нем и в документ ФН не идут
			string cashier = r.PendingTags.Where(x => x.Number == 1021).Select(x => x.Value).LastOrDefault();
			r.PendingTags.Clear();
			r.PrintReport(iTitle + (cashier == null ? "" : "\nКАССИР: " + cashier), r.SessionReceipts.SelectMany(iRows));
		}

		public int RepeatDocument() => this.Execute(r =>
		{
			r.RequireMode(2, 3, 4);
			r.Print("КОПИЯ\n" + r.Documents.Last().GetText(false));
		});

		#endregion

		#region Чек

		public int OpenCheck() => this.Execute(r =>
		{
			r.RequireMode(2);
			if (this.CheckType < 0 || this.CheckType > 3)
				throw new RegisterException(RegisterException.BadParam, "Неверный тип чека");

			r.Receipt = new Receipt { CheckType = this.CheckType, Document = r.BeginDocument(3) };
			// 1054: 1 приход, 2 возврат прихода, 3 расход, 4 возврат расхода
			r.Receipt.Document.Add(1054, new[] { 1, 3, 2, 4 }[this.CheckType]);
			r.Receipt.Document.Add(1038, r.SessionNumber);
			r.Receipt.Document.Add(1042, r.SessionReceipts.Count + 1);
		});

		public int FNOperation() => this.Execute(r =>
		{
			r.RequireMode(8);
			if (this.Quantity <= 0 || this.Price < 0 || this.Tax1 < 0 || this.Tax1 > 6)
				throw new RegisterException(RegisterException.BadParam, "Некорректные параметры позиции");

			decimal quantity = (decimal)this.Quantity;
			ReceiptPosition position = new ReceiptPosition
			{
				Name = this.StringForPrinting ?? "",
				Department = this.Department,
				Sum = this.Summ1Enabled ? this.Summ1 : Math.Round(this.Price * quantity, 2, MidpointRounding.AwayFromZero),
				TaxGroup = this.Tax1 == 0 ? 4 : this.Tax1,
			};
			position.Tag = new FnTag(1059, "");
			position.Tag.Children.Add(new FnTag(1030, position.Name));
			position.Tag.Children.Add(new FnTag(1079, this.Price));
			position.Tag.Children.Add(new FnTag(1023, quantity.ToString("0.###")));
			position.Tag.Children.Add(new FnTag(1043, position.Sum));
			// 1199 по номеру налоговой группы ККМ: 1 НДС 20%, 2 10%, 3 0%, 4 без НДС, 5 20/120, 6 10/110
			position.Tag.Children.Add(new FnTag(1199, new[] { 1, 2, 5, 6, 3, 4 }[position.TaxGroup - 1]));
			if (this.PaymentItemSign > 0) position.Tag.Children.Add(new FnTag(1212, this.PaymentItemSign));
			if (this.PaymentTypeSign > 0) position.Tag.Children.Add(new FnTag(1214, this.PaymentTypeSign));

			r.Receipt.Positions.Add(position);
			r.Receipt.Document.Tags.Add(position.Tag);
		});

		public int FNCloseCheckEx() => this.Execute(r =>
		{
			r.RequireMode(8);
			Receipt receipt = r.Receipt;
			decimal total = receipt.Total;
			decimal electronic = new[] { this.Summ2, this.Summ3, this.Summ4, this.Summ5, this.Summ6, this.Summ7, this.Summ8, this.Summ9, this.Summ10, this.Summ11, this.Summ12, this.Summ13 }.Sum();
			decimal nonCash = electronic + this.Summ14 + this.Summ15 + this.Summ16;

			if (this.Summ1 + nonCash < total)
				throw new RegisterException(RegisterException.LowPayment, "Сумма всех видов оплаты меньше итога чека");
			if (nonCash > total)
				throw new RegisterException(RegisterException.LowPayment, "Сумма безналичных оплат превышает итог чека");

			// Сдача - только с наличных; приход и возврат расхода вносят наличные, расход и возврат прихода выдают
			decimal cash = total - nonCash;
			decimal cashMove = receipt.CheckType == 0 || receipt.CheckType == 3 ? cash : -cash;
			if (r.Cash + cashMove < 0)
				throw new RegisterException(RegisterException.NoCash, "Не хватает наличности в кассе");

			FnDocument document = receipt.Document;
			document.Add(1020, total);
			document.Add(1031, cash);
			document.Add(1081, electronic);
			if (this.Summ14 != 0) document.Add(1215, this.Summ14);
			if (this.Summ15 != 0) document.Add(1216, this.Summ15);
			if (this.Summ16 != 0) document.Add(1217, this.Summ16);
			document.Add(1055, this.TaxType != 0 ? this.TaxType : int.Parse(r.RegistrationValue(1062)));
			foreach (var tax in receipt.Positions.GroupBy(x => x.TaxGroup).OrderBy(x => x.Key))
			{
				decimal sum = tax.Sum(x => x.Sum);
				// Налоговая группа -> (тег суммы НДС, ставка как доля от суммы с НДС)
				decimal rate = new[] { 20m / 120, 10m / 110, 0, 0, 20m / 120, 10m / 110 }[tax.Key - 1];
				document.Add(new[] { 1102, 1103, 1104, 1105, 1106, 1107 }[tax.Key - 1], tax.Key == 4 ? sum : Math.Round(sum * rate, 2, MidpointRounding.AwayFromZero));
			}

			r.Cash += cashMove;
			r.CloseDocument();
			r.SessionReceipts.Add(receipt);
			r.Receipt = null;
		});

		public int SysAdminCancelCheck() => this.Execute(r =>
		{
			r.RequireMode(8);
			r.Receipt = null;
			r.Current = null;
			r.Print("ЧЕК АННУЛИРОВАН");
		});

		public int FNBeginCorrectionReceipt() => this.Execute(r =>
		{
			r.RequireMode(2);
			r.BeginDocument(31);
		});

		public int FNBuildCorrectionReceipt2() => this.Execute(r =>
		{
			if (r.Current?.Type != 31)
				throw new RegisterException(RegisterException.WrongMode, "Не начато формирование чека коррекции");
			if (this.CalculationSign < 1 || this.CalculationSign > 4 || this.CorrectionType < 0 || this.CorrectionType > 1)
				throw new RegisterException(RegisterException.BadParam, "Некорректные параметры чека коррекции");
			if (this.Summ2 + this.Summ3 + this.Summ4 + this.Summ5 + this.Summ6 < this.Summ1)
				throw new RegisterException(RegisterException.LowPayment, "Сумма всех видов оплаты меньше итога чека");

			decimal cashMove = this.CalculationSign == 1 || this.CalculationSign == 4 ? this.Summ2 : -this.Summ2;
			if (r.Cash + cashMove < 0)
				throw new RegisterException(RegisterException.NoCash, "Не хватает наличности в кассе");

			FnDocument document = r.Current;
			document.Add(1054, this.CalculationSign);
			document.Add(1173, this.CorrectionType);
			document.Add(1020, this.Summ1);
			document.Add(1031, this.Summ2);
			document.Add(1081, this.Summ3);
			document.Add(1215, this.Summ4);
			document.Add(1216, this.Summ5);
			document.Add(1217, this.Summ6);
			document.Add(1055, this.TaxType != 0 ? this.TaxType : int.Parse(r.RegistrationValue(1062)));
			decimal[] taxes = { this.Summ7, this.Summ8, this.Summ9, this.Summ10, this.Summ11, this.Summ12 };
			for (int i = 0; i < taxes.Length; i++)
				if (taxes[i] != 0)
					document.Add(1102 + i, taxes[i]);

			r.Cash += cashMove;
			r.CloseDocument();
		});

		public int FNCancelDocument() => this.Execute(r =>
		{
			if (r.Current == null)
				throw new RegisterException(RegisterException.WrongMode, "Нет открытого документа");
			r.Receipt = null;
			r.Current = null;
		});

		#endregion

		#region Реквизиты (теги)

		private FnTag MakeTag()
		{
			switch (this.TagType)
			{
				case 0: case 1: case 2: case 5: return new FnTag(this.TagNumber, this.TagValueInt);
				case 3: case 4:
					// VLN: целое в младших байтах вперед, передано строкой байт
					byte[] bytes = Encoding.Default.GetBytes(this.TagValueBin ?? "");
					long value = bytes.Select((b, i) => (long)b << (8 * i)).Sum();
					return new FnTag(this.TagNumber, value / 100m);
				case 6: return new FnTag(this.TagNumber, this.TagValueDateTime);
				case 7: return new FnTag(this.TagNumber, this.TagValueStr);
				default: throw new RegisterException(RegisterException.BadParam, "Неверный тип тега");
			}
		}

		private static ReceiptPosition LastPosition(FiscalRegister r)
		{
			ReceiptPosition position = r.Receipt?.Positions.LastOrDefault();
			if (position == null)
				throw new RegisterException(RegisterException.WrongMode, "Нет позиции для реквизита операции");
			return position;
		}

		/// <summary>Реквизит документа; вне документа он копится до следующего документа</summary>
		public int FNSendTag() => this.Execute(r => (r.Current?.Tags ?? r.PendingTags).Add(this.MakeTag()));

		public int FNSendTagOperation() => this.Execute(r => LastPosition(r).Tag.Children.Add(this.MakeTag()));

		public int FNBeginSTLVTag() => this.Execute(r =>
		{
			this.TagID = r.OpenedStlvTags.Keys.DefaultIfEmpty(0).Max() + 1;
			r.OpenedStlvTags[this.TagID] = new FnTag(this.TagNumber, "");
		});

		/// <summary>
		/// Only checks that TagNumber is known; the driver's command also fills in the tag's name
		/// and type, which this stub never sets.
		/// </summary>
		public int FNGetTagDescription() => this.Execute(r =>
		{
			if (!FiscalRegister.TagNames.ContainsKey(this.TagNumber))
				throw new RegisterException(RegisterException.NotFound, "Неизвестный тег");
		});

		public int FNAddTag() => this.Execute(r =>
		{
			if (!r.OpenedStlvTags.TryGetValue(this.TagID, out FnTag parent))
				throw new RegisterException(RegisterException.BadParam, "Неверный идентификатор составного тега");
			parent.Children.Add(this.MakeTag());
		});

		private FnTag TakeStlvTag(FiscalRegister r)
		{
			if (!r.OpenedStlvTags.TryGetValue(this.TagID, out FnTag tag))
				throw new RegisterException(RegisterException.BadParam, "Неверный идентификатор составного тега");
			r.OpenedStlvTags.Remove(this.TagID);
			return tag;
		}

		public int FNSendSTLVTag() => this.Execute(r => (r.Current?.Tags ?? r.PendingTags).Add(this.TakeStlvTag(r)));

		public int FNSendSTLVTagOperation() => this.Execute(r => LastPosition(r).Tag.Children.Add(this.TakeStlvTag(r)));

		/// <summary>Код маркировки (1162) из разобранного штрихкода: тип, GTIN и серийный номер (или код марки)</summary>
		public int FNSendItemCodeData() => this.Execute(r =>
		{
			if (!long.TryParse(this.GTIN, out long gtin) && this.MarkingType != 21062)
				throw new RegisterException(RegisterException.BadParam, "Неверный GTIN");
			string code = this.MarkingType == 21062 ? this.BarCode : gtin.ToString("X12") + this.SerialNumber;
			LastPosition(r).Tag.Children.Add(new FnTag(1162, this.MarkingType.ToString("X4") + code));
		});

		public int FNSendItemBarcode() => this.Execute(r =>
		{
			if (string.IsNullOrEmpty(this.BarCode))
				throw new RegisterException(RegisterException.BadParam, "Пустой штрихкод");
			LastPosition(r).Tag.Children.Add(new FnTag(1162, BitConverter.ToString(Encoding.UTF8.GetBytes(this.BarCode)).Replace("-", "")));
		});

		#endregion

		#region Запросы к ФН

		public int FNGetStatus() => this.Execute(r =>
		{
			FnDocument last = r.Documents.Last();
			this.SerialNumber = r.FnSerialNumber;
			this.FNLifeState = 3; // настройка выполнена (1), фискальный режим (2)
			this.FNCurrentDocument = r.FnCurrentDocument;
			this.DocumentNumber = last.Number;
			this.Date = this.Time = last.Date;
		});

		public int FNGetCurrentSessionParams() => this.Execute(r =>
		{
			this.FNSessionState = r.SessionOpened ? 1 : 0;
			this.SessionNumber = r.SessionNumber;
			this.ReceiptNumber = r.SessionReceipts.Count + (r.Receipt != null ? 1 : 0);
		});

		/// <summary>
		/// Only counts registration reports into RegistrationNumber; the driver's command also
		/// returns the fiscal storage expiry date in Date, which this stub leaves unchanged.
		/// </summary>
		public int FNGetExpirationTime() => this.Execute(r => this.RegistrationNumber = r.Documents.Count(x => x.Type == 1));

		public int FNGetFiscalizationResultByNumber() => this.Execute(r =>
		{
			FnDocument registration = r.Documents.Where(x => x.Type == 1).ElementAtOrDefault(this.RegistrationNumber - 1);
			if (registration == null)
				throw new RegisterException(RegisterException.NotFound, "Нет регистрации с таким номером");
			this.DocumentNumber = registration.Number;
		});

		private FnDocument FindDocument(FiscalRegister r, int iNumber)
		{
			return r.Documents.FirstOrDefault(x => x.Number == iNumber) ?? throw new RegisterException(RegisterException.NotFound, "Документ не найден в ФН");
		}

		public int FNFindDocument() => this.Execute(r =>
		{
			FnDocument document = this.FindDocument(r, this.DocumentNumber);
			this.DocumentType = document.Type;
			this.FiscalSignAsString = document.FiscalSign;
		});

		/// <summary>Текст документа: RequestDocumentType 1 - отчет о регистрации по номеру регистрации, иначе документ по номеру</summary>
		public int FNGetDocumentAsString() => this.Execute(r =>
		{
			FnDocument document = this.RequestDocumentType == 1
				? r.Documents.Where(x => x.Type == 1).ElementAtOrDefault(this.RegistrationNumber - 1) ?? throw new RegisterException(RegisterException.NotFound, "Нет регистрации с таким номером")
				: this.FindDocument(r, this.DocumentNumber);
			this.StringForPrinting = document.GetText(this.ShowTagNumber);
		});

		/// <summary>Связи с ОФД у эмуляции нет: все фискальные документы ждут отправки</summary>
		public int FNGetInfoExchangeStatus() => this.Execute(r => this.MessageCount = r.Documents.Count);

		#endregion

		#region Деньги

		public int GetCashReg() => this.Execute(r =>
		{
			// Only number 241 is accepted, and it is answered with the simulated cash amount; any
			// other number gives BadParam, whereas the driver reads any of its cash registers by
			// number.
			if (this.RegisterNumber != 241)
				throw new RegisterException(RegisterException.BadParam, "Неверный номер денежного регистра");
			this.ContentsOfCashRegister = r.Cash;
		});

		public int CashIncome() => this.Execute(r =>
		{
			r.RequireMode(2);
			if (this.Summ1 <= 0)
				throw new RegisterException(RegisterException.BadParam, "Неверная сумма");
			r.Cash += this.Summ1;
			r.Print($"ВНЕСЕНИЕ\n{this.Summ1:0.00}");
		});

		public int CashOutcome() => this.Execute(r =>
		{
			r.RequireMode(2);
			if (this.Summ1 <= 0)
				throw new RegisterException(RegisterException.BadParam, "Неверная сумма");
			if (this.Summ1 > r.Cash)
				throw new RegisterException(RegisterException.NoCash, "Не хватает наличности в кассе");
			r.Cash -= this.Summ1;
			r.Print($"ВЫПЛАТА\n{this.Summ1:0.00}");
		});

		#endregion

		#region Печать

		public int PrintString() => this.Execute(r =>
		{
			string text = this.StringForPrinting ?? "";
			// Без переноса лишнее за шириной ленты обрезается
			IEnumerable<string> lines = this.WrapStrings
				? Enumerable.Range(0, Math.Max(1, (text.Length + FiscalRegister.TapeWidth - 1) / FiscalRegister.TapeWidth)).Select(i => text.Substring(i * FiscalRegister.TapeWidth, Math.Min(FiscalRegister.TapeWidth, text.Length - i * FiscalRegister.TapeWidth)))
				: new[] { text.Length > FiscalRegister.TapeWidth ? text.Substring(0, FiscalRegister.TapeWidth) : text };
			r.Tape.AddRange(lines);
		});

		/// <summary>Клише - пользователь и адрес из регистрации</summary>
		public int PrintCliche() => this.Execute(r => r.Print(r.RegistrationValue(1048) + "\n" + r.RegistrationValue(1009)));

		public int FeedDocument() => this.Execute(r =>
		{
			// Only the receipt tape gets blank lines. UseJournalRibbon and UseSlipDocument are
			// ignored here, unlike the driver, which feeds the journal tape when asked to.
			if (this.UseReceiptRibbon)
				r.Tape.AddRange(Enumerable.Repeat("", this.StringQuantity));
		});

		public int LoadBlockData() => this.Execute(r =>
		{
			if (this.BlockType != 0 || (this.BlockDataHex ?? "").Length > 128)
				throw new RegisterException(RegisterException.BadParam, "Неверный блок данных");
			r.BarcodeBlocks[this.BlockNumber] = this.BlockDataHex;
		});

		/// <summary>Печать двумерного штрихкода из загруженных блоков; длина данных - в hex-символах</summary>
		public int Print2DBarcode() => this.Execute(r =>
		{
			StringBuilder hex = new StringBuilder();
			for (int block = this.BarcodeStartBlockNumber; hex.Length < this.BarcodeDataLength && r.BarcodeBlocks.ContainsKey(block); block++)
				hex.Append(r.BarcodeBlocks[block]);
			if (hex.Length < this.BarcodeDataLength)
				throw new RegisterException(RegisterException.BadParam, "Не хватает загруженных данных штрихкода");

			byte[] data = Enumerable.Range(0, this.BarcodeDataLength / 2).Select(i => Convert.ToByte(hex.ToString(i * 2, 2), 16)).ToArray();
			// Prints the barcode as a line of text naming its type and alignment, followed by the
			// decoded data, instead of an image.
			r.Print($"[{(this.BarcodeType == 3 ? "QR" : "2D тип " + this.BarcodeType)}, {this.BarcodeAlignment}] {Encoding.UTF8.GetString(data)}");
		});

		#endregion

		#region Таблицы

		private (int Rows, bool IsString) GetField()
		{
			if (!FiscalRegister.Fields.TryGetValue((this.TableNumber, this.FieldNumber), out var field))
				throw new RegisterException(RegisterException.NoTable, "Нет такой таблицы или поля");
			return field;
		}

		public int GetFieldStruct() => this.Execute(r => this.FieldType = this.GetField().IsString);

		public int ReadTable() => this.Execute(r =>
		{
			if (this.RowNumber < 1 || this.RowNumber > this.GetField().Rows)
				throw new RegisterException(RegisterException.NoTable, "Нет такого ряда таблицы");
			object value = r.Tables[(this.TableNumber, this.RowNumber, this.FieldNumber)];
			if (value is string text)
				this.ValueOfFieldString = text;
			else
				this.ValueOfFieldInteger = (int)value;
		});

		public int WriteTable() => this.Execute(r =>
		{
			var field = this.GetField();
			if (this.RowNumber < 1 || this.RowNumber > field.Rows)
				throw new RegisterException(RegisterException.NoTable, "Нет такого ряда таблицы");
			r.Tables[(this.TableNumber, this.RowNumber, this.FieldNumber)] = field.IsString ? (object)(this.ValueOfFieldString ?? "") : this.ValueOfFieldInteger;
		});

		#endregion
	}
}
