using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using Garvanix.Extensions;
using JalviRa.Helpers;
using Open.Kkm.Base.Helpers;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base
{
	/// <summary>
	/// Позиция (предмет расчета) кассового чека
	/// </summary>
	public class KkmCheckPosition : IValidatable
	{
		/// <summary>
		/// Наименование предмета расчета
		/// </summary>
		[DisplayName("Наименование")]
		public string Name { get; set; }

		/// <summary>
		/// Количество
		/// </summary>
		[DisplayName("Количество")]
		public double Count { get; set; }

		/// <summary>
		/// Цена, заданная при регистрации (0 - цена вычисляется из суммы)
		/// </summary>
		[DisplayName("Цена")]
		public double InputPrice { get; set; }

		/// <summary>
		/// Сумма, заданная при регистрации (0 - сумма вычисляется из цены)
		/// </summary>
		[DisplayName("Сумма")]
		public double InputSum { get; set; }

		/// <summary>
		/// Ставка налога
		/// </summary>
		[DisplayName("Ставка НДС")]
		public TaxTypeGroup? TaxType { get; set; }

		/// <summary>
		/// Дата, по которой определяется ставка НДС (18% для расчетов до 2019 года)
		/// </summary>
		[DisplayName("Дата для расчета ставки налога")]
		public DateTime? TaxCalculationDate { get; set; }

		/// <summary>
		/// Дополнительные параметры/атрибуты позиции
		/// </summary>
		[DisplayName("Дополнительные параметры/атрибуты")]
		public KkmParamsList DopParamsList { get; set; }

		/// <summary>
		/// Предмет расчета (1212)
		/// </summary>
		[DisplayName("Предмет расчета")]
		public PredmetRascheta? PredmetRascheta
		{
			get { return DopParamsList.GetParamValue<PredmetRascheta?>(KkmParamType.PredmetRascheta); }
			set { DopParamsList.SetParamValue(KkmParamType.PredmetRascheta, value); }
		}

		/// <summary>
		/// Способ расчета (1214)
		/// </summary>
		[DisplayName("Способ расчета")]
		public SposobRascheta? SposobRascheta
		{
			get { return DopParamsList.GetParamValue<SposobRascheta?>(KkmParamType.SposobRascheta); }
			set { DopParamsList.SetParamValue(KkmParamType.SposobRascheta, value); }
		}

		/// <summary>
		/// Номер отдела/секции
		/// </summary>
		[DisplayName("Номер отдела/секции")]
		public int? DepartmentNumber
		{
			get { return DopParamsList.GetParamValue<int?>(KkmParamType.DepartmentNumber); }
			set { DopParamsList.SetParamValue(KkmParamType.DepartmentNumber, value); }
		}

		/// <summary>
		/// Тип маркируемой продукции
		/// </summary>
		[DisplayName("Тип маркируемой продукции")]
		public MarkProductType? MarkProductType => DopParamsList.GetParamValue<MarkProductType?>(KkmParamType.MarkProductType);

		/// <summary>
		/// Признак того, что в кассу передается цена, а сумму считает касса
		/// </summary>
		[DisplayName("Регистрация по цене")]
		public bool IsPriceMode => InputSum == 0;

		/// <summary>
		/// Цена позиции (заданная или вычисленная из суммы)
		/// </summary>
		[DisplayName("Цена (расчетная)")]
		public double CalculatedPrice => IsPriceMode ? InputPrice : Count == 0 ? 0 : SMath.Round(InputSum / Count, 2);

		/// <summary>
		/// Сумма позиции (заданная или вычисленная из цены)
		/// </summary>
		[DisplayName("Сумма (расчетная)")]
		public double CalculatedSum => IsPriceMode ? SMath.Round(InputPrice * Count, 2) : InputSum;

		/// <summary>
		/// Налог позиции
		/// </summary>
		[JsonIgnore]
		[DisplayName("Налог")]
		public KkmNalog Nalog => new KkmPositionNalog(this);

		/// <summary>
		/// Название ставки налога
		/// </summary>
		[DisplayName("Налог (название)")]
		public string TaxTypeTitle => NdsHelper.GetNdsTitle(TaxType, IsOldNds);

		private bool IsOldNds => TaxCalculationDate != null && TaxCalculationDate.Value.Year < 2019;

		/// <summary>
		/// CTOR
		/// </summary>
		public KkmCheckPosition()
		{
			DopParamsList = new KkmParamsList();
		}

		/// <summary>
		/// Позиция по цене
		/// </summary>
		public KkmCheckPosition(string iName, double iCount, double iPrice, TaxTypeGroup iTaxType, PredmetRascheta iPredmetRascheta, SposobRascheta iSposobRascheta)
			: this(iName, iPrice, iCount, iTaxType, iPredmetRascheta, iSposobRascheta, 0)
		{
		}

		/// <summary>
		/// Позиция по цене (iSum = 0) или по сумме (iPrice = 0)
		/// </summary>
		public KkmCheckPosition(string iName, double iPrice, double iCount, TaxTypeGroup iTaxType, PredmetRascheta iPredmetRascheta, SposobRascheta iSposobRascheta, double iSum)
			: this()
		{
			Name = iName;
			InputPrice = iPrice;
			Count = iCount;
			InputSum = iSum;
			TaxType = iTaxType;
			PredmetRascheta = iPredmetRascheta;
			SposobRascheta = iSposobRascheta;
		}

		/// <summary>
		/// Есть ли в позиции данные маркировки (1162)
		/// </summary>
		public bool HasMarkirovka1162()
		{
			return DopParamsList.Any(x => x.Type.IsIn(KkmParamType.MarkSendMethod, KkmParamType.MarkProductType, KkmParamType.MarkType, KkmParamType.CodeTovNomenkl));
		}

		/// <summary>
		/// Ставка налога считается по дате расчета (старый НДС для дат до 2019 года)
		/// </summary>
		public void SetManualTaxCalculationMode(DateTime iTaxCalculationDate)
		{
			TaxCalculationDate = iTaxCalculationDate;
		}

		/// <summary>
		/// Обрезать наименование до заданной длины
		/// </summary>
		public void ShrinkPositionName(int iMaxLength)
		{
			if (Name != null && Name.Length > iMaxLength)
				Name = Name.Substring(0, iMaxLength);
		}

		/// <summary>
		/// Заполнить позицию тестовыми данными
		/// </summary>
		public void FillViaTestData()
		{
			Name = "Тестовый товар";
			Count = 1;
			InputPrice = 100;
			InputSum = 0;
			TaxType = TaxTypeGroup.Nds20_18;
			PredmetRascheta = Common.Enums.PredmetRascheta.Tovar;
			SposobRascheta = Common.Enums.SposobRascheta.RaschetFull;
		}

		/// <summary>
		/// Проверить реквизиты позиции
		/// </summary>
		public List<string> GetErrors()
		{
			var res = new List<string>();
			res.AddRange(DopParamsList.ValidatePostavschikInPosition_1224_1226());
			res.AddRange(DopParamsList.ValidateDopPositionParams());
			if (HasMarkirovka1162())
				res.AddRange(DopParamsList.ValidateMarkirovka1162());
			res.AddRange(DopParamsList.Validate1229_1231());
			return res;
		}

		public string ToShortString()
		{
			return $"'{Name}' {CalculatedPrice:N2} x {Count} = {CalculatedSum:N2}";
		}

		public override string ToString()
		{
			return ToShortString() + $" {TaxTypeTitle}, {PredmetRascheta.DescriptionAttr()}, {SposobRascheta.DescriptionAttr()}";
		}

		/// <summary>
		/// Налог позиции: для "без НДС" и "НДС 0%" значение - вся сумма позиции (только при запросе полной суммы)
		/// </summary>
		private class KkmPositionNalog : KkmNalog
		{
			private readonly KkmCheckPosition _position;

			public KkmPositionNalog(KkmCheckPosition iPosition)
			{
				_position = iPosition;
			}

			public override double GetValue(bool iGetFullSumValueNoNdsNds0)
			{
				if (_position.TaxType == null)
					return 0;
				var taxType = _position.TaxType.Value;
				if (taxType.IsIn(TaxTypeGroup.NoNalog, TaxTypeGroup.Nds0) && !iGetFullSumValueNoNdsNds0)
					return 0;
				return NdsHelper.Calculate1102_1107(taxType, _position.CalculatedSum, _position.IsOldNds);
			}
		}
	}
}
