using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Назначение параметра ККМ (операция, к которой он относится)
  /// </summary>
  public enum KkmParamTarget
  {
    /// <summary>
    /// Общие параметры
    /// </summary>
    [Description("Общие параметры")] Common = 0,

    /// <summary>
    /// Параметры открытия смены
    /// </summary>
    [Description("Параметры открытия смены")] OpenSmena = 1,

    /// <summary>
    /// Параметры закрытия смены
    /// </summary>
    [Description("Параметры закрытия смены")] CloseSmena = 2,

    /// <summary>
    /// Параметры отчета
    /// </summary>
    [Description("Параметры отчета")] Report = 3,

    /// <summary>
    /// Параметры открытия чека
    /// </summary>
    [Description("Параметры открытия чека")] OpenCheck = 4,

    /// <summary>
    /// Параметры закрытия чека
    /// </summary>
    [Description("Параметры закрытия чека")] CloseCheck = 5,

    /// <summary>
    /// Параметры позиции
    /// </summary>
    [Description("Параметры позиции")] Position = 6,

    /// <summary>
    /// Параметры печати нефискального текста
    /// </summary>
    [Description("Параметры печати нефискального текста")] NonFiscalText = 7,

    /// <summary>
    /// Параметры печати штрихкода
    /// </summary>
    [Description("Параметры печати штрихкода")] BarCode = 8,
  }
}
