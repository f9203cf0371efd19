using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;
using static Garvanix.Extensions.ObjectExtensions;
using static Garvanix.Extensions.StringExtensions;
using static Garvanix.Extensions.EnumerableExtensions;
using Garvanix;
using Open.Kkm.Base.Helpers;
using JalviRa.Helpers;

namespace Open.Kkm.Base
{
	/// <summary>
	/// Данные для регистрации кассового чека
	/// </summary>
	public class KkmCheck : IValidatable, IFnDoc
	{
		#region Чек

		/// <summary>
		/// Время открытия смены
		/// </summary>
		[DisplayName("Дата открытия")]
		public DateTime OpenDate { get; set; }

		/// <summary>
		/// Номер смены
		/// </summary>
		[DisplayName("№ смены")]
		public int SmenaShiftNumber { get; set; }

		/// <summary>
		/// Номер чека внутри смены
		/// </summary>
		[DisplayName("№ чека внутри смены")]
		public int CheckShiftNumber { get; set; }

		/// <summary>
		/// Номер фискального документа/фискального признака. Длина не регламентирована
		/// </summary>
		[DisplayName("№ чека / ФД")]
		public string FiscalDocumentNumber { get; set; }

		/// <summary>
		/// Дата фискального документа
		/// </summary>
		[DisplayName("Дата фискального документа")]
		public DateTime? FiscalDocumentDate { get; set; }

		/// <summary>
		/// Фискальный признак документа/фискальной подписи. Длина не регламентирована
		/// </summary>
		[DisplayName("ФП фискального документа")]
		public string FiscalDocumentSign { get; set; }

		/// <summary>
		/// Описание ФФД, в соответствии с которым сформирован ФД или фискальный признак
		/// </summary>
		[DisplayName("Версия ФФД")]
		public FfdVersion? FfdVersion { get; set; }

		/// <summary>
		/// Статус кассового чека
		/// </summary>
		[DisplayName("Статус")]
		public CheckStatus? Status { get; set; }

		/// <summary>
		/// Тип чека
		/// </summary>
		[DisplayName("Тип чека")]
		public CheckType? CheckType { get; set; }

		/// <summary>
		/// Признак электронного кассового чека
		/// </summary>
		[DisplayName("Признак электронного чека")]
		public bool IsElectronicCheck { get { return this.DopOpenParamsList.GetParamValue<string>(KkmParamType.AddressClient).IsNotNullOrEmpty(); } }

		/// <summary>
		/// Признак того, что у организации включена система налогообложения "Общая/Основная"(1055=bit0), при этом 1007 - УКАЗАН
		/// Если не указан - это нормальный чек "Новый" НДС - всё ок
		/// </summary>
		[DisplayName("Признак использования старого НДС")]
		public bool IsOldNds { get; set; }

		#endregion

		#region Позиции - налоги

		/// <summary>
		/// Позиции
		/// </summary>
		[DisplayName("Позиции")]
		public List<KkmCheckPosition> Positions { get; set; }

		/// <summary>
		/// Внесенные оплаты
		/// </summary>
		[DisplayName("Внесенные оплаты")]
		public List<KkmPayment> Payments { get; set; }

		/// <summary>
		/// Дополнительные параметры для открытия чека
		/// </summary>
		[DisplayName("Дополнительные параметры/атрибуты для открытия")]
		public KkmParamsList DopOpenParamsList { get; set; }

		/// <summary>
		/// Дополнительные параметры для закрытия чека. Общие для всех позиций
		/// </summary>
		[DisplayName("Дополнительные параметры/атрибуты для закрытия")]
		public KkmParamsList DopCloseParamsList { get; set; }

		/// <summary>
		/// Итоговая сумма к оплате/ пользовательский(задался вручную) итог
		/// </summary>
		[DisplayName("Ручной итог")]
		public double InputTotal { get; set; }

		/// <summary>
		/// Есть ли пользовательский ввод ручного итога
		/// </summary>
		public bool IsManualTotalMode { get { return InputTotal != 0; } }

		/// <summary>
		/// Признак того, что в чеке нужно подвести итог и преффиск оплаты
		/// </summary>
		[DisplayName("Признак подведенного итога")]
		public bool IsItogEntered { get; set; }

		/// <summary>
		/// Итоговая сумма к оплате - Итог по позициям
		/// </summary>
		[DisplayName("Итоговая сумма к оплате (по позициям)")]
		public double TotalByPositions
		{ get { return Positions.Sum(x => x.CalculatedSum).Round(2); } }

		/// <summary>
		/// Итоговая сумма к оплате
		/// </summary>
		[DisplayName("Итоговая сумма к оплате")]
		public double Total
		{ get { return IsManualTotalMode ? InputTotal.Round(2) : TotalByPositions; } }

		/// <summary>
		/// Внесенная оплата, сумма
		/// </summary>
		[DisplayName("Внесенная сумма для оплаты")]
		public double PaymentSum { get { return  Payments.Sum(x => x.Sum).Round(2); } }

		/// <summary>
		/// Сдача
		/// </summary>
		[DisplayName("Сдача")]
		public double Sdacha { get { return PaymentSum - Total; } }

		/// <summary>
		/// Остаток для внесения
		/// </summary>
		[DisplayName("Остаток для внесения")]
		public double RemainingSum
		{
			get
			{
				// Sdacha is left unclamped, so it goes negative while money is still owed; here an
				// overpayment is clamped to 0 instead. Example: Total 100.00, PaymentSum 120.00
				// gives -20 here, reported as 0, and Sdacha is 20.00.
				var rSum = (Total - PaymentSum).Round(2);
				return rSum > 0 ? rSum : 0;
			}
		}

		/// <summary>
		/// НДС 0%. Также в составе данного налога может быть введена его пользовательская сумма налога/Этот налог не включен в строки чека
		/// </summary>
		[DisplayName("Налог на чек/НДС 0%")]
		public KkmCheckNalog Nds0 { get; set; }

		/// <summary>
		/// Без НДС. Также в составе данного налога может быть введена его пользовательская сумма налога/Этот налог не включен в строки чека
		/// </summary>
		[DisplayName("Налог на чек/Без НДС")]
		public KkmCheckNalog NoNalog { get; set; }

		/// <summary>
		/// НДС 10%. Также в составе данного налога может быть введена его пользовательская сумма налога/Этот налог не включен в строки чека
		/// </summary>
		[DisplayName("Налог на чек/НДС 10%")]
		public KkmCheckNalog Nds10 { get; set; }

		/// <summary>
		/// НДС 20% (18% до 01.01.2019). Также в составе данного налога может быть введена его пользовательская сумма налога/Этот налог не включен в строки чека
		/// </summary>
		[DisplayName("Налог на чек/НДС 20% (18%)")]
		public KkmCheckNalog Nds20_18 { get; set; }

		/// <summary>
		/// НДС10/110. Также в составе данного налога может быть введена его пользовательская сумма налога/Этот налог не включен в строки чека
		/// </summary>
		[DisplayName("Налог на чек/НДС 10/110")]
		public KkmCheckNalog Nds10110 { get; set; }

		/// <summary>
		/// НДС20/120 (18/118 до 01.01.2019). Также в составе данного налога может быть введена его пользовательская сумма налога/Этот налог не включен в строки чека
		/// </summary>
		[DisplayName("Налог на чек/НДС 20/120 (18/118)")]
		public KkmCheckNalog Nds20120_18118 { get; set; }

		#endregion

		/// <summary>
		/// CTOR
		/// </summary>
		public KkmCheck()
		{
			// CheckType starts as null so that GetErrors and GetCloseErrors throw until the caller
			// sets a check type explicitly.
			FiscalDocumentNumber = null;
			CheckType            = null;
			Payments             = new List<KkmPayment>();

			DopOpenParamsList  = new KkmParamsList();
			DopCloseParamsList = new KkmParamsList();

			// Positions and Payments start as empty lists, so TotalByPositions and PaymentSum
			// return 0 rather than failing on a fresh check.
			Positions = new List<KkmCheckPosition>();

			// Each tax group keeps a reference back to this check and sums only the positions
			// whose TaxType matches, so Positions must be in place before any group value is read.
			Nds0             = new KkmCheckNalog(this, TaxTypeGroup.Nds0);
			NoNalog          = new KkmCheckNalog(this, TaxTypeGroup.NoNalog);
			Nds10            = new KkmCheckNalog(this, TaxTypeGroup.Nds10);
			Nds20_18         = new KkmCheckNalog(this, TaxTypeGroup.Nds20_18);
			Nds10110         = new KkmCheckNalog(this, TaxTypeGroup.Nds10110);
			Nds20120_18118   = new KkmCheckNalog(this, TaxTypeGroup.Nds20120_18118);
		}

		/// <summary>
		/// Зарегистрировать позицию
		/// </summary>
		public void RegisterPosition(KkmCheckPosition iPosition) { Positions.Add(iPosition); }

		/// <summary>
		/// Зарегистрировать внесенную оплату
		/// </summary>
		public void ApplyPayment(KkmPayment iPayment) { Payments.Add(iPayment); }

		/// <summary>
		/// Проверить батч составленного чека. Печать чека возможна только в этом случае
		/// Дополнительно метод проверяет integrity/целостность данных в рамках "чека"
		/// </summary>
		/// <returns>Строки с ошибками. их может быть несколько</returns>
		public List<string> GetErrors()
		{
			// Missing type or wrong status throws instead of being added to the list, so the list
			// only ever holds errors a caller can fix and show.
			var res = new List<string>();

			if (!CheckType.HasValue)
				throw new SpanishInquisitionException("Ошибка открытия чека - тип чека не задан");

			// The correction types for purchases are rejected when FfdVersion fails
			// KkmHelper.IsFfd10105; a null FfdVersion is passed to that helper as it is.
			if (!KkmHelper.IsFfd10105(FfdVersion) && CheckType.IsIn(Open.Kkm.Common.Enums.CheckType.BuyCorrection, Open.Kkm.Common.Enums.CheckType.BuyReturnCorrection))
				res.Add("Тип чека '" + CheckType.DescriptionAttr() + "' допустим только для ФФД 1.1 и старше");

			// Any status other than Opened throws, including a null Status.
			if (Status != CheckStatus.Opened)
				throw new SpanishInquisitionException("Ошибка открытия чека - статус чека не соответствует необходимому");

			var dopUserRequisite = DopOpenParamsList.GetParamValue<string>(KkmParamType.DopCheckRequisiteBso);
			// A null requisite 1192 is skipped; only a non-null value longer than 16 characters is
			// reported.
			if (dopUserRequisite != null && dopUserRequisite.Length > 16)
				res.Add("Реквизит 'Дополнительный реквизит чека (БСО)'(1192) " +
									  "'='" + dopUserRequisite + "' не может быть длиннее 16 символов");

			//#cashier requisites
			res.AddRange(KkmParamsValidator.ValidateKassirRequisites(DopOpenParamsList));

			//#покупатель
			res.AddRange(KkmParamsValidator.ValidatePokupatelRequisites(DopOpenParamsList));

			//#req on 1084
			res.AddRange(KkmParamsValidator.ValidateDopUserRequisite_1084(DopOpenParamsList));

			//#оператор
			res.AddRange(KkmParamsValidator.ValidateOperatorDs(DopOpenParamsList));

			//#отправитель
			res.AddRange(KkmParamsValidator.ValidateSenderCheck(DopOpenParamsList));

			#region #correction check
			// Correction attributes are validated only for the four correction check types.
			if (IsCorrectionCheckType())
				res.AddRange(KkmParamsValidator.ValidateCorrectionAttributes(DopOpenParamsList));
			#endregion

			return res;
		}

		/// <summary>
		/// Проверить батч для закрытия чека
		/// </summary>
		/// <returns></returns>
		public List<string> GetCloseErrors()
		{
			var res = new List<string>();

			if (!CheckType.HasValue)
				throw new SpanishInquisitionException("Ошибка закрытия чека - тип чека не задан");

			if (Status != CheckStatus.Opened)
				throw new SpanishInquisitionException("Ошибка закрытия чека - статус чека не соответствует необходимому");

			//#cashier requisites
			res.AddRange(KkmParamsValidator.ValidateKassirRequisites(DopCloseParamsList));

			// Correction checks may close with no positions; every other type needs at least one.
			if (Positions.Count == 0 && !IsCorrectionCheckType())
				res.Add("Отсутствуют позиции в чеке");

			if (Payments.Count == 0)
				res.Add("Отсутствуют оплаты по чеку");

			// A manual total may fall below the position total by at most 1 in absolute value.
			// Example: positions 100.90 with manual total 100.00 passes, while positions 101.50
			// with manual total 100.00 fails. A manual total larger than the position total is
			// never reported here.
			if (IsManualTotalMode && Math.Abs(TotalByPositions) - Math.Abs(InputTotal) > 1)
				res.Add(string.Format("Итог по чеку={0:0.00} может быть меньше итога по позициям={1:0.00} только в рамках копеек", InputTotal, TotalByPositions));

			// RemainingSum is clamped at 0, so an overpayment never produces this error.
			if (RemainingSum > 0)
				res.Add(string.Format("Чек оплачен не полностью: осталось внести оплату на сумму={0:0.00}", RemainingSum));

			return res;
		}

		/// <summary>
		/// Проверка является ли данный чек чеком коррекции?
		/// </summary>
		/// <returns></returns>
		public bool IsCorrectionCheckType()
		{
			// A null CheckType counts as not being a correction check.
			return CheckType.HasValue && CheckType.IsIn(Open.Kkm.Common.Enums.CheckType.SellCorrection, Open.Kkm.Common.Enums.CheckType.ReturnCorrection,
				Open.Kkm.Common.Enums.CheckType.BuyCorrection, Open.Kkm.Common.Enums.CheckType.BuyReturnCorrection);
		}

		public override string ToString()
		{
			var res = ToShortString();

			//список операций чека и  оплаты по чеку
			res += GetPositionAndOplataInfo();

			return res;
		}

		/// <summary>
		/// ToString(), но без позиций и оплат
		/// </summary>
		/// <returns></returns>
		public string ToShortString()
		{
			// ToShortString leaves out positions and payments, so it stays short no matter how
			// many lines the check has.
			var res  = "Чек ";

			if (FiscalDocumentNumber.IsNotNullOrEmpty())
				res += " № " + FiscalDocumentNumber + "'";

			if (FiscalDocumentDate.HasValue)
				res += string.Format(" от {0:dd.MM.yyyy HH:mm:ss}'", FiscalDocumentDate);

			res += " типа '" + CheckType.DescriptionAttr() + "'";

			// The label says "by positions", but Total returns the manual total whenever one is
			// set.
			res += string.Format("\r\nИтоговая сумма к оплате по позициям: {0:0.00}", Total);
			res += string.Format("\r\nВнесенная сумма для оплаты: {0:0.00}", PaymentSum).Fmt();
			res += string.Format("\r\nСдача: {0:0.00}", Sdacha).Fmt();

			return res;
		}

		/// <summary>
		/// Builds the detail block that ToString appends: first the positions, then the payments
		/// under their own heading.
		/// </summary>
		private string GetPositionAndOplataInfo()
		{
			var res = "\r\n";

			res += Positions.MakeLines();

			res += "\r\nОплаты:\r\n " + Payments.MakeLines();

			return res;
		}

		/// <summary>
		/// Список всех налогов
		/// </summary>
		/// <returns></returns>
		public List<KkmCheckNalog> GetAllNalogs()
		{
			// The order here is fixed: 0%, no VAT, 10%, 20, 10/110, 20/120. Callers that walk this
			// list see the groups in this order.
			return new List<KkmCheckNalog>
			{

				Nds0,
				NoNalog,
				Nds10,
				Nds20_18,
				Nds10110,
				Nds20120_18118
			};
		}
	}
}
