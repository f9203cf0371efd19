using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип налога №[1-8]
  /// </summary>
  public enum TaxTypeNumber
  {
    /// <summary>
    /// По-умолчанию (как на кассе)
    /// </summary>
    [Description("По-умолчанию (как на кассе)")]
    Default = 0,

    /// <summary>
    /// Налог №1
    /// </summary>
    [Description("№1")]
    Number1 = 1,

    /// <summary>
    /// Тип налога №2
    /// </summary>
    [Description("№2")]
    Number2 = 2,

    /// <summary>
    /// Тип налога №3
    /// </summary>
    [Description("№3")]
    Number3 = 3,

    /// <summary>
    /// Тип налога №4
    /// </summary>
    [Description("№4")]
    Number4 = 4,

    /// <summary>
    /// Тип налога №5
    /// </summary>
    [Description("№5")]
    Number5 = 5,

    /// <summary>
    /// Тип налога №6
    /// </summary>
    [Description("№6")]
    Number6 = 6,

    /// <summary>
    /// Тип налога №7
    /// </summary>
    [Description("№7")]
    Number7 = 7,

    /// <summary>
    /// Тип налога №8
    /// </summary>
    [Description("№8")]
    Number8 = 8,

  }
}
