using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Способ расчета
  /// </summary>
  public enum SposobRascheta
  {
    /// <summary>
    /// 1 - Предоплата 100%
    /// </summary>
    [Description("1 - Предоплата 100%")] Predoplata100 = 1,

    /// <summary>
    /// 2 - Предоплата (частичная)
    /// </summary>
    [Description("2 - Предоплата (частичная)")] PartPredoplata = 2,

    /// <summary>
    /// 3 - Аванс
    /// </summary>
    [Description("3 - Аванс")] Avans = 3,

    /// <summary>
    /// 4 - Полный расчет
    /// </summary>
    [Description("4 - Полный расчет")] RaschetFull = 4,

    /// <summary>
    /// 5 - Частичный расчет и кредит
    /// </summary>
    [Description("5 - Частичный расчет и кредит")] RaschetPartAndCredit = 5,

    /// <summary>
    /// 6 - Передача в кредит
    /// </summary>
    [Description("6 - Передача в кредит")] PeredachaVCredit = 6,

    /// <summary>
    /// 7 - Оплата кредита
    /// </summary>
    [Description("7 - Оплата кредита")] OplataCredita = 7,
  }
}
