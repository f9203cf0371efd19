using System.ComponentModel;
using System.Linq;
using static Garvanix.Extensions.ObjectExtensions;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;

namespace Open.Kkm.Base
{
	/// <summary>
	/// Название налогов в чеке. Налог может иметь/не иметь значение - Пользовательский налог. Также позволяет подсчитывать сумму налога себестоимости в чеке
	/// </summary>
	public class KkmCheckNalog : KkmNalog
	{
		#region заполняется автоматически. позволяет вычислять сумму по налогу в рамках чека

		/// <summary>
		/// Ссылка на чек
		/// </summary>
		[DisplayName("Ссылка на чек")]
		private KkmCheck Check { get; set; }

		/// <summary>
		/// Тип налога
		/// </summary>
		[DisplayName("Тип налога")]
		public TaxTypeGroup TaxType { get; set; }

		#endregion

		/// <summary>
		/// CTOR
		/// </summary>
		public KkmCheckNalog()
		{}

		/// <summary>
		/// CTOR
		/// </summary>
		public KkmCheckNalog(KkmCheck iCheck, TaxTypeGroup iTaxType)
		{
			// Check is assigned only by this constructor. An instance built with the parameterless
			// constructor has a null Check, and GetValue throws unless UseInputValue is set.
			Check   = iCheck;
			TaxType = iTaxType;
		}

		/// <summary>
		/// Получить сумму/величину по налогу. Если был установлен пользовательский налог - тогда возвращаем его. В обратном случае берем все позиции
		/// чека с совпадающим TaxType= и считаем CalculatedNalog
		/// Отдельно стоит отметить что у групп больше чем Nds0 = 0 - Сумма таковой быть не может. Даже в случае формирования суммы налога пользователем
		/// </summary>
		public override double GetValue(bool iGetFullSumValueNoNdsNds0)
		{
			// A value entered by the user replaces the sum over positions completely, and that
			// value is returned without rounding. The computed sum is rounded to 2 places only
			// after all matching positions are added.
			return UseInputValue ? InputValue : Check.Positions.Where(x => x.TaxType == TaxType).Sum(x => x.Nalog.GetValue(iGetFullSumValueNoNdsNds0)).Round(2);
		}
	}
}
