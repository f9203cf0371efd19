using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Способ передачи данных маркировки
  /// </summary>
  public enum MarkSendMethod
  {
    /// <summary>
    /// Передача сырых данных штрихкода от сканера для разбора в ККМ
    /// </summary>
    [Description("Передача сырых данных штрихкода от сканера для разбора в ККМ")]
    RawBarCode = 1,

    /// <summary>
    /// Передача на основе частично разобранной марки (GTIN, Serial и тп)
    /// </summary>
    [Description("Передача на основе частично разобранной марки (GTIN, Serial и тп)")]
    Partial = 2,


    /// <summary>
    /// Прямая передача массива атрибута 1162
    /// </summary>
    [Description("Прямая передача массива атрибута 1162")]
    Direct1162 = 1162,
  }
}
