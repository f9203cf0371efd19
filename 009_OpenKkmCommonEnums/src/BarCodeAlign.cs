using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип выравнивания штрихкода
  /// </summary>
  public enum BarCodeAlign
  {
    /// <summary>
    /// По левому краю
    /// </summary>
    [Description("По левому краю")] Left = 0,

    /// <summary>
    /// По правому краю
    /// </summary>
    [Description("По правому краю")] Right = 1,

    /// <summary>
    /// По центру
    /// </summary>
    [Description("По центру")] Center = 2,
  }
}
