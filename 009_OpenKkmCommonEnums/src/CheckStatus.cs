using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Статус кассового чека
  /// </summary>
  public enum CheckStatus
  {
    /// <summary>
    /// Открыт
    /// </summary>
    [Description("Открыт")] Opened = 0,

    /// <summary>
    /// Закрыт
    /// </summary>
    [Description("Закрыт")] Closed = 1,
  }
}
