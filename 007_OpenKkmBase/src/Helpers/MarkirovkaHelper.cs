using System;
using System.Text.RegularExpressions;
using Garvanix.Extensions;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base.Helpers {
    /// <summary>
    /// Вспомогательные методы для маркировки
    /// </summary>
    public static class MarkirovkaHelper {

        /// <summary>
        /// Автоопределение типа штрихкода маркировки по параметрам
        /// </summary>
        public static MarkType DetectMarkType(KkmParamsList iParamsList) {
            // An explicitly given type other than Unknown always wins, and the other parameters
            // are then not checked.
            MarkType? param = iParamsList.GetParamValue<MarkType?>(KkmParamType.MarkType);
            // Everything below is autodetection. The send method and product type must be present,
            // or the method throws.
            if (param != null && param != MarkType.Unknown) return param.Value;
            MarkSendMethod? sendMethod = iParamsList.GetParamValue<MarkSendMethod?>(KkmParamType.MsrePlaceType);
            MarkProductType? productType = iParamsList.GetParamValue<MarkProductType?>(KkmParamType.MarkProductType);
            string paramBlockCodes = iParamsList.GetParamValue<string>(KkmParamType.MarkblockCodes);
            string paramFormattedMarkblockCode = iParamsList.GetParamValue<string>(KkmParamType.MarkFormattedMarkblockCode);
            string paramMarkblockCode = iParamsList.GetParamValue<string>(KkmParamType.MarkMarkblockCode);
            string paramMarkblockCodeForPart6 = iParamsList.GetParamValue<string>(KkmParamType.MarkblockCodeForPart6);

            if (sendMethod == null) throw new Exception("Для автоопределения типа штрихкода нужно указать способ передачи данных маркировки на ККМ");
            if (productType == null) throw new Exception("Для автоопределения типа штрихкода нужно указать тип маркируемой продукции");

            // Block codes for these product types decide the type before the send method or the
            // code length is checked.
            if (productType.IsIn(MarkProductType.MediakitMoreCloth, MarkProductType.Bag, MarkProductType.MediakitFootwear) && paramBlockCodes.IsNotNullOrEmpty())
                return MarkType.BlockCodesGtin14SerialGtin14Serial;
            // A 20-character tobacco markblock code is accepted for any send method, even without
            // a scanned code.
            if (productType == MarkProductType.Tobacco && paramMarkblockCode.IsNotNullOrEmpty() && paramMarkblockCode.Length == 20)
                return MarkType.MarkblockCode;
            // For scanner input, the decision rests on the length of the formatted code. EAN and
            // GTIN lengths are tested before any product type.
            if (sendMethod == MarkSendMethod.ScannedByScanner) {
                if (paramFormattedMarkblockCode.IsNullOrEmpty())
                    throw new Exception(string.Format("Не удалось определить тип штрихкода, тк отсутствует или пустой параметр {0}(исходные данные штрихкода)", KkmParamType.MarkFormattedMarkblockCode));
                // Lengths 8, 13 and 14 map to EAN8, EAN13 and GTIN14 for every product type.
                if (paramFormattedMarkblockCode.Length == 8) return MarkType.EAN8;
                if (paramFormattedMarkblockCode.Length == 13) return MarkType.EAN13;
                if (paramFormattedMarkblockCode.Length == 14) return MarkType.GTIN14;
                if (productType == MarkProductType.Tobacco) {
                    //код маркировки 2.0
                    if (paramFormattedMarkblockCode.Length == 20 && Regex.IsMatch(paramFormattedMarkblockCode, "^[A-Z0-9]{2}\\-\\d{6}\\-[A-Z0-9]{10}$")) return MarkType.MarkblockCode;
                }
                // For Photo, only lengths 150 and 68 are recognised. Any other length falls
                // through to the final exception.
                if (productType == MarkProductType.Photo) {
                    if (paramFormattedMarkblockCode.Length == 150) return MarkType.Fur;
                    if (paramFormattedMarkblockCode.Length == 68) return MarkType.Shoe;
                }
                // Footwear media kits, like the groups below, give the same type for any code
                // length.
                if (productType.IsIn(MarkProductType.MediakitFootwear)) {
                    if (paramFormattedMarkblockCode.Length == 29) return MarkType.BlockCodesGtin14SerialGtin14Serial;
                    if (paramFormattedMarkblockCode.Length == 20) return MarkType.BlockCodesGtin14SerialGtin14Serial;
                    return MarkType.BlockCodesGtin14SerialGtin14Serial;
                }
                if (productType.IsIn(MarkProductType.Tires, MarkProductType.Lp, MarkProductType.Parcel, MarkProductType.MediakitLp, MarkProductType.GoodsPack, MarkProductType.Pair, MarkProductType.GoodsGroup, MarkProductType.Alcohol, MarkProductType.Perfume)) {
                    if (paramFormattedMarkblockCode.Length == 86) return MarkType.BlockCodesGtin14SerialGtin14Serial;
                    if (paramFormattedMarkblockCode.Length == 85) return MarkType.BlockCodesGtin14SerialGtin14Serial;
                    return MarkType.BlockCodesGtin14SerialGtin14Serial;
                }
                if (productType.IsIn(MarkProductType.MediakitMoreCloth, MarkProductType.Bag)) {
                    return MarkType.BlockCodesGtin14SerialGtin14Serial;
                }
            } else if (sendMethod == MarkSendMethod.ScannedByScanner2)
                throw new NotSupportedException("Для данного способа передачи автоопределение типа штрихкода не поддерживается");
            // Reached when the send method is not a scanner one, or when scanned input matched no
            // rule.
            throw new Exception("Не удалось определить тип штрихкода маркировки. Рекомендуется выбрать этот тип явно.");
        }

    }
}
