using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Режим обработки ошибок COM-компоненты
  /// </summary>
  public enum ComErrorHandleMode
  {
    /// <summary>
    /// Исключение
    /// </summary>
    [Description("Исключение")] Exception = 0,

    /// <summary>
    /// Диалог с описанием ошибки
    /// </summary>
    [Description("Диалог с описанием ошибки")] Dialog = 1,
  }
}
