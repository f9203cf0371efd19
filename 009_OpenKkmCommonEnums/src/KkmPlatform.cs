using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Платформа (версия) ККМ
  /// </summary>
  public enum KkmPlatform
  {
    /// <summary>
    /// Неизвестная версия платформы
    /// </summary>
    [Description("Неизвестная версия платформы")] PlatformUnknown = 666,
    /// <summary>
    /// Версия платформы 2.5 АТОЛ
    /// </summary>
    [Description("АТОЛ 2.5")] Atol25 = 25,
    /// <summary>
    /// Версия платформы 5.0 АТОЛ
    /// </summary>
    [Description("АТОЛ 5.0")] Atol50 = 50,
    /// <summary>
    /// Версия платформы ШтрихМ 4.0 (4.x)
    /// </summary>
    [Description("Штрих-М 4.x")] ShtrihM4 = 40,
    /// <summary>
    /// Эмулятор ККМ 1.0
    /// </summary>
    [Description("Эмулятор ККМ 1.0")] EmulatorKkm1 = 1,
  }
}
