using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип переноса "Нефискального текста"
  /// </summary>
  public enum NonFiscalTextWrapKind
  {
    /// <summary>
    /// Без переноса
    /// </summary>
    [Description("Без переноса")]
    None = 0,

    /// <summary>
    /// Перенос по словам
    /// </summary>
    [Description("Перенос по словам")]
    Words =	1,

    /// <summary>
    /// По символам
    /// </summary>
    [Description("По символам")]
    Chars = 2,

  }
}
