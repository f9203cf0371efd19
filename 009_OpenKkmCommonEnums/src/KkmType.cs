using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип ККМ
  /// </summary>
  public enum KkmType
  {
    /// <summary>
    /// ККМ от АТОЛ (Драйвер 10.x)
    /// </summary>
    [Description("АТОЛ (Драйвер 10.x)")] Atol10 = 0,

    /// <summary>
    /// ККМ от Штрих-М
    /// </summary>
    [Description("Штрих-М")] ShtrihM = 1,

    /// <summary>
    /// Текстовая ККМ
    /// </summary>
    [Description("Текстовая ККМ")] TextKkm = 2,
  }
}
