using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Состояние смены
  /// </summary>
  public enum SmenaState
  {

    /// <summary>
    /// Закрыта
    /// </summary>
    [Description("Закрыта")]
    Closed = 0,

    /// <summary>
    /// Открыта
    /// </summary>
    [Description("Открыта")]
    Opened = 1,

    /// <summary>
    /// Открыта, но истекла
    /// </summary>
    [Description("Открыта, но истекла")]
    Expired = 2,
  }
}
