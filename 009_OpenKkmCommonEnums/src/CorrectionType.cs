using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип коррекции (1173)
  /// </summary>
  public enum CorrectionType
  {
    /// <summary>
    /// Самостоятельно
    /// </summary>
    [Description("Самостоятельно")] Independently = 0,

    /// <summary>
    /// По предписанию
    /// </summary>
    [Description("По предписанию")] Precription = 1,
  }
}
