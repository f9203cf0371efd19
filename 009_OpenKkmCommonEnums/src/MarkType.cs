using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип маркировки
  /// </summary>
  public enum MarkType
  {
    /// <summary>
    /// Автоопределение
    /// </summary>
    [Description("Автоопределение")]
    AutoDetect = 1,


    /// <summary>
    /// EAN-8, UPC-E
    /// </summary>
    [Description("EAN-8, UPC-E")]
    Ean8UpcE = 0x4508,

    /// <summary>
    /// EAN-13, UPC-A
    /// </summary>
    [Description("EAN-13, UPC-A")]
    Ean13UpcA = 0x450D,

    /// <summary>
    /// ITF-14
    /// </summary>
    [Description("ITF-14")]
    Itf14 = 0x490E,

    /// <summary>
    /// Меховые изделия
    /// </summary>
    [Description("Меховые изделия")]
    MehIzdelia = 0x5246,

    /// <summary>
    /// GS1 Data Matrix/Data Matrix (лекарства, обувь, табак, легкая промышленность и тп)
    /// </summary>
    [Description("GS1 Data Matrix/Data Matrix (Лекарства, обувь, табак, легкая промышленность и тп.)")]
    Gs1DataMatrix = 0x444D,

    /// <summary>
    /// ЕГАИС 2.0 (PDF417)
    /// </summary>
    [Description("ЕГАИС 2.0 (PDF417)")]
    Egais20 = 0xC514,

    /// <summary>
    /// ЕГАИС 3.0 (Data Matrix)
    /// </summary>
    [Description("ЕГАИС 3.0 (Data Matrix)")]
    Egais30 = 0xC51E

  }
}
