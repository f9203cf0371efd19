using System;

using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Признак агента
  /// </summary>
  [Flags]
  public enum PriznakAgenta
  {
    /// <summary>
    /// Банковский платежный агент
    /// </summary>
    [Description("Банковский платежный агент")] BankPlatejAgent = 1,

    /// <summary>
    /// Банковский платежный субагент
    /// </summary>
    [Description("Банковский платежный субагент")] BankPlatejSubAgent = 2,

    /// <summary>
    /// Платежный агент
    /// </summary>
    [Description("Платежный агент")] PlatejnAgent = 4,

    /// <summary>
    /// Платежный субагент
    /// </summary>
    [Description("Платежный субагент")] PlatejnSubAgent = 8,

    /// <summary>
    /// Поверенный
    /// </summary>
    [Description("Поверенный")] Poverenii = 16,

    /// <summary>
    /// Комиссионер
    /// </summary>
    [Description("Комиссионер")] Comissioner = 32,

    /// <summary>
    /// Другой тип агента
    /// </summary>
    [Description("Другой тип агента")] OtherAgentType = 64,
  }
}
