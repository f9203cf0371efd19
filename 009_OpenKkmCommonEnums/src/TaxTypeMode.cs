using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Режим налога №N
  /// </summary>
  public enum TaxTypeMode
  {
    /// <summary>
    /// По сумме всей позиции
    /// </summary>
    [Description("По сумме всей позиции")]
    ByPosition = 0,

    /// <summary>
    /// По единице товара
    /// </summary>
    [Description("По единице товара")]
    ByUnit = 1,
  }
}
