/*
 * Picks the marking barcode type from a parameter list. An explicit type other than AutoDetect is
 * returned as is. Otherwise the send method and product type steer a chain of checks in which the
 * first match wins: product-specific codes come first, then, for raw barcodes, the length of the
 * prepared data. Anything left unmatched throws.
 */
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
            // An explicit non-AutoDetect type wins outright, so the send method and product type
            // are only required when detection is actually needed.
            MarkType? param = iParamsList.GetParamValue<MarkType?>(KkmParamType.MarkType);
            if (param != null && param != MarkType.AutoDetect) return param.Value;
            MarkSendMethod? sendMethod = iParamsList.GetParamValue<MarkSendMethod?>(KkmParamType.MarkSendMethod);
            MarkProductType? productType = iParamsList.GetParamValue<MarkProductType?>(KkmParamType.MarkProductType);
            string paramBlockCodes = iParamsList.GetParamValue<string>(KkmParamType.CodeTovNomenkl);
            string paramFormattedMarkblockCode = iParamsList.GetParamValue<string>(KkmParamType.MarkBarCodePreparedData);
            string paramMarkblockCode = iParamsList.GetParamValue<string>(KkmParamType.MarkSerialNumber);
            string paramMarkblockCodeForPart6 = iParamsList.GetParamValue<string>(KkmParamType.CodeTovNomenkl);

            // Both values are mandatory for detection; either one missing stops here with an
            // exception.
            if (sendMethod == null) throw new Exception("Для автоопределения типа штрихкода нужно указать способ передачи данных маркировки на ККМ");
            if (productType == null) throw new Exception("Для автоопределения типа штрихкода нужно указать тип маркируемой продукции");

            // This rule runs before the send method is inspected, so for textile, bags or shoes
            // with a non-empty nomenclature code even a Partial send method yields Gs1DataMatrix
            // instead of the NotSupported error.
            if (productType.IsIn(MarkProductType.Textile, MarkProductType.Bag, MarkProductType.Obuv) && paramBlockCodes.IsNotNullOrEmpty())
                return MarkType.Gs1DataMatrix;
            // A 20-character tobacco serial number is resolved here, ahead of the raw-barcode
            // length rules.
            if (productType == MarkProductType.Tabak && paramMarkblockCode.IsNotNullOrEmpty() && paramMarkblockCode.Length == 20)
                return MarkType.MehIzdelia;
            if (sendMethod == MarkSendMethod.RawBarCode) {
                if (paramFormattedMarkblockCode.IsNullOrEmpty())
                    throw new Exception(string.Format("Не удалось определить тип штрихкода, тк отсутствует или пустой параметр {0}(исходные данные штрихкода)", KkmParamType.MarkBarCodePreparedData));
                // Length rules for retail barcodes run before any product check, so a 13-character
                // code is Ean13UpcA even for photo goods.
                if (paramFormattedMarkblockCode.Length == 8) return MarkType.Ean8UpcE;
                if (paramFormattedMarkblockCode.Length == 13) return MarkType.Ean13UpcA;
                if (paramFormattedMarkblockCode.Length == 14) return MarkType.Itf14;
                if (productType == MarkProductType.Tabak) {
                    //код маркировки 2.0
                    if (paramFormattedMarkblockCode.Length == 20 && Regex.IsMatch(paramFormattedMarkblockCode, "^[A-Z0-9]{2}\\-\\d{6}\\-[A-Z0-9]{10}$")) return MarkType.MehIzdelia;
                }
                // Photo codes of any other length match no later branch and end at the final
                // exception.
                if (productType == MarkProductType.Photo) {
                    if (paramFormattedMarkblockCode.Length == 150) return MarkType.MehIzdelia;
                    if (paramFormattedMarkblockCode.Length == 68) return MarkType.Gs1DataMatrix;
                }
                // For shoes every length gives Gs1DataMatrix.
                if (productType.IsIn(MarkProductType.Obuv)) {
                    if (paramFormattedMarkblockCode.Length == 29) return MarkType.Gs1DataMatrix;
                    if (paramFormattedMarkblockCode.Length == 20) return MarkType.Gs1DataMatrix;
                    return MarkType.Gs1DataMatrix;
                }
                if (productType.IsIn(MarkProductType.Tires, MarkProductType.Textile, MarkProductType.Parcel, MarkProductType.Textile, MarkProductType.GoodsPack, MarkProductType.Pair, MarkProductType.GoodsGroup, MarkProductType.Alcohol, MarkProductType.Parfume)) {
                    if (paramFormattedMarkblockCode.Length == 86) return MarkType.Gs1DataMatrix;
                    if (paramFormattedMarkblockCode.Length == 85) return MarkType.Gs1DataMatrix;
                    return MarkType.Gs1DataMatrix;
                }
                // Textile already returns in the branch above, so only Bag arrives here.
                if (productType.IsIn(MarkProductType.Textile, MarkProductType.Bag)) {
                    return MarkType.Gs1DataMatrix;
                }
            } else if (sendMethod == MarkSendMethod.Partial)
                throw new NotSupportedException("Для данного способа передачи автоопределение типа штрихкода не поддерживается");
            // Reached for unmatched raw barcodes, such as photo codes of other lengths or unlisted
            // product types, and for send methods other than RawBarCode and Partial.
            throw new Exception("Не удалось определить тип штрихкода маркировки. Рекомендуется выбрать этот тип явно.");
        }

    }
}
