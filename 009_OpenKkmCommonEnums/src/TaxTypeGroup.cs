using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип налога (ставка НДС)
  /// </summary>
  public enum TaxTypeGroup
  {
    /// <summary>
    /// Без налога/без НДС
    /// </summary>
    [Description("Без налога/без НДС")]
    NoNalog = 0,

    /// <summary>
    /// НДС 10%
    /// </summary>
    [Description("НДС 10%")]
    Nds10 = 1,

    /// <summary>
    /// НДС 20% / НДС 18%
    /// </summary>
    [Description("НДС 20% / НДС 18%")]
    Nds20_18 = 2,

    /// <summary>
    /// НДС 0%
    /// </summary>
    [Description("НДС 0%")]
    Nds0 = 3,

    /// <summary>
    /// НДС 10/110
    /// </summary>
    [Description("НДС 10/110")]
    Nds10110 = 4,

    /// <summary>
    /// НДС 20/120 / НДС 18/118
    /// </summary>
    [Description("НДС 20/120 / НДС 18/118")]
    Nds20120_18118 = 5,
  }
}
