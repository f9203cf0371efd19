using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Версия ФФД
  /// </summary>
  public enum FfdVersion
  {
    /// <summary>
    /// Неизвестная версия ФФД
    /// </summary>
    [Description("Неизвестная версия ФФД")] Unknown = 0,

    /// <summary>
    /// ФФД 1.0
    /// </summary>
    [Description("ФФД 1.0")] Ffd10 = 1,

    /// <summary>
    /// ФФД 1.05
    /// </summary>
    [Description("ФФД 1.05")] Ffd105 = 2,

    /// <summary>
    /// ФФД 1.1
    /// </summary>
    [Description("ФФД 1.1")] Ffd11 = 3,

    /// <summary>
    /// ФФД 1.2
    /// </summary>
    [Description("ФФД 1.2")] Ffd12 = 4,
  }
}
