/*
 * Tax regimes as single-bit flags that can be combined into one value.
 */
using System.ComponentModel;
using System;

namespace Open.Kkm.Shtrih.Enums
    {
    /// <summary>
    /// Each member is a distinct bit, so Osn | UsnDohod is 0x3; no member is zero, so an empty set
    /// prints as 0.
    /// </summary>
    [Flags]
    public enum Shtrih_TaxTypeSystem : int
        {
        [Description("Общая (ОСН) / Традиционная")]
        Osn = 0x1,

        [Description("Упрощенная Доход (УСН доход)")]
        UsnDohod = 0x2,

        [Description("Упрощенная Доход-Расход (УСН доход-расход)")]
        UsnDohodRashod = 0x4,

        [Description("Единый налог на вмененный доход (ЕНВД)")]
        Evd = 0x8,

        [Description("Единый сельскохозяйственный налог (ЕСН)")]
        Eshn = 0x10,

        [Description("Патентная (ПСН)")]
        Patent = 0x20,
        }
    }
