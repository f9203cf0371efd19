using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Вид диалога ККМ
  /// </summary>
  public enum KkmDialogKind
  {
    /// <summary>
    /// Свойства драйвера
    /// </summary>
    [Description("Свойства драйвера")] DriverProperties = 0,

    /// <summary>
    /// Открытие/закрытие смены
    /// </summary>
    [Description("Открытие/закрытие смены")] OpenCloseSmena = 1,

    /// <summary>
    /// Виртуальная кассовая лента
    /// </summary>
    [Description("Виртуальная кассовая лента")] OpenTapeForm = 2,

    /// <summary>
    /// Тест таймаута команды драйвера
    /// </summary>
    [Description("Тест таймаута команды драйвера")] DriverCommandTimeoutTest = 3,
  }
}
