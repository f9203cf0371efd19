using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип штрихкода
  /// </summary>
  public enum BarCodeType
  {
    /// <summary>
    /// QR-код
    /// </summary>
    [Description("QR-код")] QrCode = 0,
  }
}
