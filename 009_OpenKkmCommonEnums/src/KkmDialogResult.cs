using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Результат диалога ККМ
  /// </summary>
  public enum KkmDialogResult
  {
    /// <summary>
    /// OK
    /// </summary>
    [Description("OK")] Ok = 0,

    /// <summary>
    /// Отмена
    /// </summary>
    [Description("Отмена")] Cancel = 1,

    /// <summary>
    /// Ошибка
    /// </summary>
    [Description("Ошибка")] Error = 2,

    /// <summary>
    /// Параметры не установлены, т.к. ККМ не подключена
    /// </summary>
    [Description("Параметры не установлены, т.к. ККМ не подключена")] VariablesNotSet = 3,
  }
}
