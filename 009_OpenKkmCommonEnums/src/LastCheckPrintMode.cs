using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Режим печати чека
  /// </summary>
  public enum LastCheckPrintMode
  {
    /// <summary>
    /// По-умолчанию (ККМ)
    /// </summary>
    [Description("По-умолчанию (ККМ)")] Default = 0,

    /// <summary>
    /// Виртуальный чек
    /// </summary>
    [Description("Виртуальный чек")] Virtual = 1,

    /// <summary>
    /// Дерево TLV-атрибутов
    /// </summary>
    [Description("Дерево TLV-атрибутов")] TLV = 2,

    /// <summary>
    /// Печатный чек или виртуальный чек
    /// </summary>
    [Description("Печатный чек или виртуальный чек")] Print = 4,

    /// <summary>
    /// Печатный чек и его изображение (например, BMP)
    /// </summary>
    [Description("Печатный чек и его изображение (например, BMP)")] Image = 8,
  }
}
