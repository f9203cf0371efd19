using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип оплаты
  /// </summary>
  public enum PaymentType
  {
    /// <summary>
    /// Наличными
    /// </summary>
    [Description("Наличными")] Nalichnimi = 0,

    /// <summary>
    /// Безналичными
    /// </summary>
    [Description("Безналичными")] Beznalichnimi = 1,

    /// <summary>
    /// Предварительная оплата (зачет аванса)
    /// </summary>
    [Description("Предварительная оплата (зачет аванса)")] PredvOplata_Avans = 2,

    /// <summary>
    /// Последующая оплата (кредит)
    /// </summary>
    [Description("Последующая оплата (кредит)")] PostOplata_Credit = 3,


    /// <summary>
    /// Иная формат оплаты (встречное представление)
    /// </summary>
    [Description("Иная формат оплаты (встречное представление)")] InayaFormaOplaty_VstrechnPredstavl = 4,

    /// <summary>
    /// Тип оплаты 6
    /// </summary>
    [Description("Тип оплаты 6")] TipOplati6 = 5,

    /// <summary>
    /// Тип оплаты 7
    /// </summary>
    [Description("Тип оплаты 7")] TipOplati7 = 6,

    /// <summary>
    /// Тип оплаты 8
    /// </summary>
    [Description("Тип оплаты 8")] TipOplati8 = 7,

    /// <summary>
    /// Тип оплаты 9
    /// </summary>
    [Description("Тип оплаты 9")] TipOplati9 = 8,

    /// <summary>
    /// Тип оплаты 10
    /// </summary>
    [Description("Тип оплаты 10")] TipOplati10 = 9,

  }
}
