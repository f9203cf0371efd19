using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип чека (признак расчета)
  /// </summary>
  public enum CheckType
  {
    /// <summary>
    /// Нет открытого чека
    /// </summary>
    [Description("Нет открытого чека")] Invalid = 0,

    /// <summary>
    /// Приход
    /// </summary>
    [Description("Приход")] Sell = 1,

    /// <summary>
    /// Возврат прихода
    /// </summary>
    [Description("Возврат прихода")] Return = 2,

    /// <summary>
    /// Расход
    /// </summary>
    [Description("Расход")] Buy = 3,

    /// <summary>
    /// Возврат расхода
    /// </summary>
    [Description("Возврат расхода")] BuyReturn = 4,

    /// <summary>
    /// Коррекция прихода
    /// </summary>
    [Description("Коррекция прихода")] SellCorrection = 5,

    /// <summary>
    /// Коррекция возврата прихода
    /// </summary>
    [Description("Коррекция возврата прихода")] ReturnCorrection = 6,

    /// <summary>
    /// Коррекция расхода
    /// </summary>
    [Description("Коррекция расхода")] BuyCorrection = 7,

    /// <summary>
    /// Коррекция возврата расхода
    /// </summary>
    [Description("Коррекция возврата расхода")] BuyReturnCorrection = 8,
  }
}
