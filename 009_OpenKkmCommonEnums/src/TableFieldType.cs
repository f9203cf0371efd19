using System;

using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип поля в таблице параметров ККМ
  /// </summary>
  public enum TableFieldType
  {
    /// <summary>
    /// Byte
    /// </summary>
    [Description("Byte")]
    Byte = 1,

    /// <summary>
    /// BIN
    /// </summary>
    [Description("BIN")]
    Bin = 2,

    /// <summary>
    /// string/char
    /// </summary>
    [Description("string/char")]
    String = 3,

    /// <summary>
    /// BCD
    /// </summary>
    [Description("BCD")]
    BCD = 4,
  }
}
