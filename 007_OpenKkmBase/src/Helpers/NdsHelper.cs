/*
 * Maps a VAT group to a rate fraction, a printable title and a VAT amount. The 20% groups switch
 * to their 18% forms when the old rate is requested. The date overload derives that flag from the
 * document year.
 */
using System;
using NLog;
using Garvanix.Extensions;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;

namespace Open.Kkm.Base.Helpers {
    public static class NdsHelper {
        public static double GetNdsValue(TaxTypeGroup iTaxTypeGroup, DateTime? iTargetDocDate) {
            // Only a known date in a year before 2019 selects the old rate, so a 2018 document
            // gives 0.18 for Nds20_18 and a null date gives 0.20.
            var isOld = iTargetDocDate != null && iTargetDocDate.Value.Year < 2019;
            return GetNdsValue(iTaxTypeGroup, isOld);
        }

        public static double GetNdsValue(TaxTypeGroup iTaxTypeGroup, bool? iIsOldNds) {
            // A null flag counts as the current rate.
            bool isOldNds = iIsOldNds ?? false;
            switch (iTaxTypeGroup) {
                case TaxTypeGroup.Nds0: return 0;
                case TaxTypeGroup.Nds10: return 10.0 / 100.0;
                case TaxTypeGroup.Nds20_18: return isOldNds ? 18.0 / 100.0 : 20.0 / 100.0;
                case TaxTypeGroup.NoNalog: return 0;
                // Compound groups return the VAT share of a VAT-inclusive amount: 10/110 ≈ 0.0909.
                case TaxTypeGroup.Nds10110: return 10.0 / 110.0;
                case TaxTypeGroup.Nds20120_18118: return isOldNds ? 18.0 / 118.0 : 20.0 / 120.0;
                default: throw new ArgumentOutOfRangeException("iTaxTypeGroup");
            }
        }

        public static string GetNdsTitle(TaxTypeGroup? iTaxTypeGroup, bool iIsOldNds) {
            if (iTaxTypeGroup == null) return "";
            switch (iTaxTypeGroup) {
                case TaxTypeGroup.Nds0:
                case TaxTypeGroup.Nds10:
                case TaxTypeGroup.NoNalog:
                // These four titles come from the enum Description attribute.
                case TaxTypeGroup.Nds10110: return iTaxTypeGroup.DescriptionAttr();
                case TaxTypeGroup.Nds20_18: return iIsOldNds ? "НДС 18%" : "НДС 20%";
                case TaxTypeGroup.Nds20120_18118: return iIsOldNds ? "НДС 18/118" : "НДС 20/120";
            }
            throw new ArgumentOutOfRangeException("iTaxTypeGroup", iTaxTypeGroup, null);
        }

        public static double Calculate1102_1107(TaxTypeGroup iTaxType, double iTotalSum, bool iUseOldNds) {
            // With no tax or 0%, the whole sum is returned unchanged.
            if (iTaxType.IsIn(TaxTypeGroup.NoNalog, TaxTypeGroup.Nds0)) return iTotalSum;
            var nds = NdsHelper.GetNdsValue(iTaxType, iUseOldNds);
            // For compound groups the tax comes directly: 120 × 20/120 = 20.00.
            if (iTaxType.IsIn(TaxTypeGroup.Nds10110, TaxTypeGroup.Nds20120_18118)) {
                return SMath.Round(iTotalSum * nds, 2);
            }
            // For plain rates the net sum is extracted first. At 20%, 120 gives a net of 100.00
            // and a tax of 20.00. Both steps round, so results can differ from direct division by
            // a cent.
            var ndsFree = SMath.Round(iTotalSum / (1.0 + nds), 2);
            return SMath.Round(ndsFree * nds, 2);
        }

    }
}
