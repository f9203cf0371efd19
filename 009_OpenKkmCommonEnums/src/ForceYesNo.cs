using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Принудительная установка признака
  /// </summary>
  public enum ForceYesNo
  {
    /// <summary>
    /// По-умолчанию (как на кассе)
    /// </summary>
    [Description("По-умолчанию (как на кассе)")] Default = 0,

    /// <summary>
    /// Принудительно да
    /// </summary>
    [Description("Принудительно да")] Yes = 1,

    /// <summary>
    /// Принудительно нет
    /// </summary>
    [Description("Принудительно нет")] No = 2,
  }
}
