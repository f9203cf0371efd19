/*
 * Check kinds as integer codes 0 to 3, each carrying a Russian display caption through a
 * Description attribute.
 */
using System.ComponentModel;

namespace Open.Kkm.Shtrih.Enums
    {
    public enum Shtrih_CheckType : int
        {
        [Description("0 - Продажа (Приход)")]
        Prihod = 0,

        [Description("1 - Покупка (Расход)")]
        Rashod = 1,

        [Description("2 - Возврат продажи (возврат прихода)")]
        VozvratPrihoda = 2,

        [Description("3 - Возврат покупки (возврат расхода)")]
        VozvratRashoda = 3,
        }
    }
