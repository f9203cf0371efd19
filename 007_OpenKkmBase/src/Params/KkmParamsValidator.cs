/*
 * Checks a KkmParamsList for receipt requisites that break length, checksum, format or pairing
 * rules, with each extension method reading its own parameters through GetParamValue or
 * GetMultiParamValues. Each method builds a fresh list of human-readable messages and returns it,
 * so an empty list means the checked group passed. The methods share no state and do not call each
 * other, so they can run in any order and their lists can be merged by the caller. Most problems
 * are collected rather than thrown. The marking check is the exception: it throws when the sending
 * method, mark type or product type is missing or unsupported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Garvanix;
using Garvanix.Collections;
using Garvanix.Extensions;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Interfaces;
using JalviRa.Helpers;
using Open.Kkm.Base.Helpers;

namespace Open.Kkm.Base.Params
{
    /// <summary>
    /// Stateless holder of extension methods. Each method only reads the given parameter list and
    /// never writes to it.
    /// </summary>
    public static class KkmParamsValidator
    {
        /// <summary>
        /// Проверить корректность реквизитов кассира
        /// </summary>
        /// <returns>Массив проблем, если есть?</returns>
        public static List<string> ValidateKassirRequisites(this KkmParamsList iParamsList)
        {
            // A new list is made on every call, so a caller may append to or merge the returned
            // list without affecting later calls.
            List<string> aProblems = new List<string>();
            String aKassirFN = iParamsList.GetParamValue<String>(KkmParamType.KassirName);
            // Name and INN are read as strings. Either may come back null or empty, and both cases
            // are treated as absent.
            String aKassirInn = iParamsList.GetParamValue<String>(KkmParamType.InnKassir);
            //Если оба параметра пустые - это корректно и свидетельствует об отсутствии необходимости в предоставлении реквизитов кассира
            if (aKassirFN.IsNullOrEmpty() && aKassirInn.IsNullOrEmpty()) return aProblems;
            //Если пустое ФИО, но указан ИНН - это ошибка
            if (aKassirFN.IsNullOrEmpty() && aKassirInn.IsNotNullOrEmpty())
                aProblems.Add("Кассир не может быть зарегистрирован только по ИНН, при заданном ИНН кассира также необходимо указать ФИО кассира");
            //Далее - если указанные поля непустые, то выполняем стандартные проверки корректности):
            //Проверка длины ИНН - только 10 или 12 символов
            if (aKassirInn!=null && aKassirInn.Length > 0 && !aKassirInn.Length.IsIn(10, 12)) aProblems.Add("Длина ИНН кассира='" + aKassirInn + "' отличается от требуемой (10 или 12 символов)");
            //Проверка контрольной суммы ИНН
            if (aKassirInn != null && aKassirInn.Length > 0 && !ValidationHelper.IsValidInn_FizJur(aKassirInn)) aProblems.Add("Ошибка контрольной суммы ИНН кассира='" + aKassirInn + "', т.е. данный ИНН не является корректным ИНН физ. или юр. лица");
            //Проверка длины ФИО - только 64 символа
            if (aKassirFN!=null && aKassirFN.Length > 64) aProblems.Add("Длина ФИО кассира='" + aKassirFN + "' превышает допустимую в 64 символа");
            // Several messages can accumulate. For example, an 11-character INN gets the length
            // message and is still passed to the checksum test, so one bad INN can yield up to two
            // entries.
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность реквизитов покупателя
        /// </summary>
        /// <returns>Массив проблем, если есть?</returns>
        public static List<string> ValidatePokupatelRequisites(this KkmParamsList iParamsList)
        {
            // Follows the same pattern as the cashier check, but the name limit is 256 characters
            // instead of 64.
            List<string> aProblems = new List<string>();
            String aPokupatelNM = iParamsList.GetParamValue<String>(KkmParamType.Pokupatel);
            String aPokupatelInn = iParamsList.GetParamValue<String>(KkmParamType.InnPokupatela);
            //Если оба параметра пустые - это корректно и свидетельствует об отсутствии необходимости в предоставлении реквизитов покупателя
            if (aPokupatelNM.IsNullOrEmpty() && aPokupatelInn.IsNullOrEmpty()) return aProblems;
            //Если пустое Наименование, но указан ИНН - это ошибка
            if (aPokupatelNM.IsNullOrEmpty() && aPokupatelInn.IsNotNullOrEmpty())
                aProblems.Add("Покупатель не может быть зарегистрирован только по ИНН покупателя. Необходимо в этом случае и непустое Наименование покупателя.");
            //Далее - если указанные поля непустые, то выполняем стандартные проверки корректности):
            //Проверка длины ИНН - только 10 или 12 символов
            if (aPokupatelInn != null && aPokupatelInn.Length > 0 && !aPokupatelInn.Length.IsIn(10, 12)) aProblems.Add("Длина ИНН покупателя='" + aPokupatelInn + "' отличается от требуемой (10 или 12 символов)");
            //Проверка контрольной суммы ИНН
            if (aPokupatelInn != null && aPokupatelInn.Length > 0 && !ValidationHelper.IsValidInn_FizJur(aPokupatelInn)) aProblems.Add("Ошибка контрольной суммы ИНН покупателя='" + aPokupatelInn + "', т.е. данный ИНН не является корректным ИНН физ. или юр. лица");
            //Проверка длины Наименования - не более 256 символов
            if (aPokupatelNM != null && aPokupatelNM.Length > 256) aProblems.Add("Длина Наименование покупателя='" + aPokupatelNM + "' превышает допустимую в 256 символа");
            // An empty list means the buyer requisites are either fully absent or passed every
            // check.
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность ИНН оператора по переводу денежных средств
        /// </summary>
        /// <returns>Массив проблем, если есть?</returns>
        public static List<string> ValidateOperatorDs(this KkmParamsList iParamsList)
        {
            // Only the INN of the money-transfer operator is checked. There is no companion name,
            // so there is no pairing rule.
            List<string> aProblems = new List<string>();
            String aOperatorDs = iParamsList.GetParamValue<String>(KkmParamType.InnOperatoraDs);
            //Если пустое - это корректно и свидетельствует об отсутствии необходимости в предоставлении реквизитов
            if (aOperatorDs.IsNullOrEmpty()) return aProblems;
            //Далее - если указанное поле непустое, то выполняем стандартные проверки корректности):
            //Проверка длины ИНН - только 10 или 12 символов
            if (aOperatorDs != null && aOperatorDs.Length > 0 && !aOperatorDs.Length.IsIn(10, 12)) aProblems.Add("Длина ИНН оператора по переводу денежных средств='" + aOperatorDs + "' отличается от требуемой (10 или 12 символов)");
            //Проверка контрольной суммы ИНН
            if (aOperatorDs != null && aOperatorDs.Length > 0 && !ValidationHelper.IsValidInn_FizJur(aOperatorDs)) aProblems.Add("Ошибка контрольной суммы ИНН оператора по переводу денежных средств='" + aOperatorDs + "', т.е. данный ИНН не является корректным ИНН физ. или юр. лица");
            // The null and length guards repeated in the two checks are already implied by the
            // early return. A non-empty INN reaches both the length test and the checksum test.
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность реквизитов поставщика в позиции
        /// </summary>
        /// <returns>Массив проблем, если есть?</returns>
        public static List<string> ValidatePostavschikInPosition_1224_1226(this KkmParamsList iParamsList)
        {
            // Unlike the cashier and buyer checks, there is no early return when everything is
            // empty. Here the INN is the anchor: a name or phone without an INN is the error.
            List<string> aProblems = new List<string>();
            String aPostavschikNM = iParamsList.GetParamValue<String>(KkmParamType.NamePostavschika);
            String aPostavschikInn = iParamsList.GetParamValue<String>(KkmParamType.InnPostavschika);
            // The phone values are fetched once and passed through EnsureStored. The same sequence
            // is then tested with Any and iterated in the loop below.
            IStoredEnumerable<String> aPostavshikPhones=iParamsList.GetMultiParamValues<String>(KkmParamType.PhonePostavschika).EnsureStored();
            //Если ИНН поставщика пуст, но указаны наименование или телефоны поставщика - это ошибка
            if (aPostavschikInn.IsNullOrEmpty() && (aPostavschikNM.IsNotNullOrEmpty()||aPostavshikPhones.Any()))
                aProblems.Add("Наименование или телефоны поставщика в позиции передаются только при наличии ИНН поставщика");
            //Проверка длины ИНН - только 10 или 12 символов
            if (aPostavschikInn != null && aPostavschikInn.Length > 0 && !aPostavschikInn.Length.IsIn(10, 12)) aProblems.Add("Длина ИНН поставщика в позиции='" + aPostavschikInn + "' отличается от требуемой (10 или 12 символов)");
            //Проверка контрольной суммы ИНН
            if (aPostavschikInn != null && aPostavschikInn.Length > 0 && !ValidationHelper.IsValidInn_FizJur(aPostavschikInn)) aProblems.Add("Ошибка контрольной суммы ИНН поставщика в позиции='" + aPostavschikInn + "', т.е. данный ИНН не является корректным ИНН физ. или юр. лица");
            // The supplier name limit is 256 characters and applies whether or not an INN is
            // present.
            if (aPostavschikNM != null && aPostavschikNM.Length > 256) aProblems.Add("Длина Наименование поставщика в позиции='" + aPostavschikNM + "' превышает допустимую в 256 символа");
            //Проверка длины каждого из телефонов
            foreach (String aPostavshikPhone in aPostavshikPhones)
            {
                // Each phone is checked on its own, so three long phones give three messages. A
                // null entry is skipped.
                if (aPostavshikPhone != null && aPostavshikPhone.Length > 19) aProblems.Add("Длина Телефон поставщика в позиции='" + aPostavshikPhone + "' превышает допустимую в 19 символа");
            }
            // An INN alone, with no name and no phones, produces no pairing message.
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность реквизитов адреса ЭП.
        /// </summary>
        /// <returns>Массив проблем, если есть?</returns>
        public static List<string> ValidateSenderCheck(this KkmParamsList iParamsList)
        {
            // Only one field is checked. A null or empty sender e-mail address means the requisite
            // is not used.
            List<string> aProblems = new List<string>();
            String aSenderAddress = iParamsList.GetParamValue<String>(KkmParamType.EmailSenderCheck);
            //Если пустое - это корректно и свидетельствует об отсутствии необходимости в предоставлении реквизитов
            if (aSenderAddress.IsNullOrEmpty()) return aProblems;
            //Проверка длины
            if (aSenderAddress.Length > 64) aProblems.Add("Длина реквизита 'Адрес электронной почты отправителя чека'='" + aSenderAddress + "' превышает допустимую (64 символа)");
            //Проверка формата
            if (!ValidationHelper.IsValidEmail(aSenderAddress)) aProblems.Add("Реквизит 'Адрес электронной почты отправителя чека'='" + aSenderAddress + "' не является корректным адресом электронной почты");
            // A 70-character malformed address gets both the length message and the format
            // message, because the two tests are independent.
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность введенных доп. параметров позиции (БСО, Еденица измерения предмета расчета, 
        /// Номер отдела/секции)
        /// </summary>
        /// <returns></returns>
        public static List<string> ValidateDopPositionParams(this KkmParamsList iParamsList)
        {
            // The three fields are unrelated and are checked independently. None of them is
            // required.
            List<string> aProblems = new List<string>();
            String aDopPosReq = iParamsList.GetParamValue<String>(KkmParamType.DopPositionBso);
            String aEdinicaIzm = iParamsList.GetParamValue<String>(KkmParamType.EdIzmPredmetaRasch);
            // If the department number is absent, the default of 0 is used. Zero passes the
            // non-negative test below.
            int aDepartment = iParamsList.GetParamValue<int>(KkmParamType.DepartmentNumber,iDefaultValue:0);
            //Проверка длины
            if (aDopPosReq != null && aDopPosReq.Length > 256) aProblems.Add("Длина реквизита 'Дополнительный реквизит позиции (БСО)'='" + aDopPosReq + "' превышает допустимую (256 символов)");
            if (aEdinicaIzm != null && aEdinicaIzm.Length > 16) aProblems.Add("Длина реквизита 'Единица измерения предмета расчета'='" + aEdinicaIzm + "' превышает допустимую (16 символов)");
            // Only negative values are rejected; there is no upper bound. For example, -1 adds a
            // message, while 0 or 999 pass.
            if (aDepartment<0) aProblems.Add($"Реквизит 'Номер отдела/секции'='{aDepartment}' не может быть отрицательным");
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность доп. реквизита пользователя
        /// </summary>
        /// <returns></returns>
        public static List<string> ValidateDopUserRequisite_1084(this KkmParamsList iParamsList)
        {
            // The user requisite is a name/value pair. The emptiness of the two parts must match.
            List<string> aProblems = new List<string>();
            String aPropName = iParamsList.GetParamValue<String>(KkmParamType.DopUserRequisiteName);
            String aPropValue = iParamsList.GetParamValue<String>(KkmParamType.DopUserRequisiteValue);
            // Adds the message when exactly one part is null or empty. Both empty or both filled
            // pass this test.
            if ((aPropName.IsNotNullOrEmpty() && aPropValue.IsNullOrEmpty())
                || (aPropName.IsNullOrEmpty() && aPropValue.IsNotNullOrEmpty()))
                aProblems.Add("Наименование и значение доп. реквизита пользователя реквизита передаются в чек только одновременно. Пустые значения не допускаются");
            // The length limits still apply when the pairing test has already failed. For example,
            // a 70-character name with no value gets two messages.
            if (aPropName != null && aPropName.Length > 64) aProblems.Add("Длина реквизита 'Наименование дополнительного реквизита пользователя'='" + aPropName + "' превышает допустимую (64 символов)");
            if (aPropValue != null && aPropValue.Length > 256) aProblems.Add("Длина реквизита 'Значение дополнительного реквизита пользователя'='" + aPropValue + "' превышает допустимую (256 символов)");
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность данных маркировки
        /// </summary>
        /// <returns></returns>
        public static List<string> ValidateMarkirovka1162(this KkmParamsList iParamsList)
        {
            // Unlike the other methods, this check can throw as well as return messages. Missing
            // or unsupported settings end validation with an exception, while bad barcode contents
            // are collected as messages.
            List<string> aProblems = new List<string>();
            //Получения общих параметров маркировки
            MarkType? aMarkingType = iParamsList.GetParamValue<MarkType?>(KkmParamType.MarkType);
            // The three enums are read as nullable, so that an absent parameter can be told apart
            // from a real value.
            MarkSendMethod? aSendMethod = iParamsList.GetParamValue<MarkSendMethod?>(KkmParamType.MarkSendMethod);
            MarkProductType? aMarkingProductType = iParamsList.GetParamValue<MarkProductType?>(KkmParamType.MarkProductType);

            //GTIN или EAN\UPC штрихкод (или номер xml декларации ЕГАИС 2.0)
            string aMarkGTIN = iParamsList.GetParamValue<String>(KkmParamType.MarkGtin);

            //Контрольный знак\Код проверки
            string aMarkSignCode = iParamsList.GetParamValue<String>(KkmParamType.MarkSerialNumber);

            //ЕГАИС 3.0 - штрихкод (QR)
            string aEGAIS3Barcode = iParamsList.GetParamValue<String>(KkmParamType.MarkBarCodeRawData);

            //Полученный от сканер ШК
            string aScannedBarcode = iParamsList.GetParamValue<String>(KkmParamType.MarkBarCodeRawData);

            // The order of these throws decides which error is reported first. The sending method
            // is checked before the mark type, and the mark type before the product type.
            if (aSendMethod == null) throw new SpanishInquisitionException("Критическая ошибка валидациии маркировки - получен пустой способ передачи");
            if (aMarkingType == null) throw new SpanishInquisitionException("Критическая ошибка валидациии маркировки - получен пустой тип маркировки");
            // AutoDetect is rejected here, so every branch below works with a concrete mark type.
            if (aMarkingType == MarkType.AutoDetect) throw new SpanishInquisitionException("Критическая ошибка валидациии маркировки - получен некорректный автоматический тип маркировки");
            if (aMarkingProductType == null) throw new SpanishInquisitionException("Критическая ошибка валидациии маркировки - получен пустой тип маркируемой продукции");
            // Sending method Direct1162 is refused outright with NotSupportedException rather than
            // a collected problem.
            if (aSendMethod==MarkSendMethod.Direct1162) throw new NotSupportedException("Ошибка валидациии маркировки - данный способ передачи не поддерживается на настоящий момент. Рекомендуется выбрать другой способ передачи");
            // Alcohol can only go through a sending method other than Partial. Here the
            // combination throws instead of being reported.
            if (aMarkingProductType.IsIn(MarkProductType.Alcohol) && aSendMethod==MarkSendMethod.Partial) throw new NotSupportedException("Ошибка валидациии маркировки - данный способ передачи не поддерживается для данного типа маркируемой продукции. Рекомендуется выбрать другой способ передачи");
            // The first pass returns early on missing input, so the second pass below can rely on
            // the data it needs.
            if (aSendMethod == MarkSendMethod.RawBarCode)
            {
                // This early return keeps the later .Length and Regex calls on the scanned barcode
                // from seeing null.
                if (aScannedBarcode.IsNullOrEmpty()) { aProblems.Add("Для данного способа передачи маркировки и дальнейшей валидации необходимы исходные данные от сканера штрихкодов"); return aProblems; }
            }
            else if (aSendMethod == MarkSendMethod.Partial)
            {
                // Partial sending needs at least one of the sign code or the GTIN. Only when both
                // are empty does the method stop.
                if (aMarkSignCode.IsNullOrEmpty() && aMarkGTIN.IsNullOrEmpty()) { aProblems.Add("Для данного способа передачи маркировки и дальнейшей валидации необходимы частично разобранные данные штрихкода (GTIN, Серийный номер, контрольный знак и т.п.)"); return aProblems; }
                // Under Partial, only tobacco, medicines, footwear and fur products go on. Any
                // other product type ends the check with this single message.
                if (!aMarkingProductType.IsIn(MarkProductType.Tabak, MarkProductType.Lekarstva, MarkProductType.Obuv, MarkProductType.MehIzdelia)) { aProblems.Add("Для данного способа передачи маркировки(" + EnumHelper.DescriptionAttr(aSendMethod) + ") не поддерживается текущий тип продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ") "); return aProblems; }
                // Under Partial, only the GS1 DataMatrix and fur mark types continue to the
                // detailed checks.
                if (!aMarkingType.IsIn(MarkType.Gs1DataMatrix, MarkType.MehIzdelia)) { aProblems.Add("Для данного способа передачи маркировки(" + EnumHelper.DescriptionAttr(aSendMethod) + ") не поддерживается текущий тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") "); return aProblems; }
            }

            // Second pass: per mark type, the product type is matched and then the barcode shape
            // is checked. Mark types not listed here add no messages.
            if (aSendMethod == MarkSendMethod.RawBarCode)
            {
                // The EAN-8/UPC-E, EAN-13/UPC-A and ITF-14 branches all require the Beer product
                // type and an exact barcode length.
                if (aMarkingType == MarkType.Ean8UpcE)
                {
                    if (aMarkingProductType!= MarkProductType.Beer) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    // The length must be exactly 8. For example, a 13-digit code scanned under
                    // this type adds this message.
                    if (aScannedBarcode.Length != 8) aProblems.Add("Некорректный штрихкод(EAN-8, UPC-E)='" + aScannedBarcode + "'. Допустимая длина - 8 символов");
                }
                else if (aMarkingType == MarkType.Ean13UpcA)
                {
                    if (aMarkingProductType != MarkProductType.Beer) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    if (aScannedBarcode.Length != 13) aProblems.Add("Некорректный штрихкод(EAN-13, UPC-A)='" + aScannedBarcode + "'. Допустимая длина - 13 символов");
                }
                else if (aMarkingType == MarkType.Itf14)
                {
                    if (aMarkingProductType != MarkProductType.Beer) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    if (aScannedBarcode.Length != 14) aProblems.Add("Некорректный штрихкод(ITF-14)='" + aScannedBarcode + "'. Допустимая длина - 14 символов");
                }
                else if (aMarkingType == MarkType.MehIzdelia)
                {
                    // The fur barcode must match the anchored pattern. That is 2 uppercase letters
                    // or digits, a dash, 6 digits, a dash, then 10 uppercase letters or digits,
                    // for 20 characters in total. Lowercase letters fail.
                    if (aMarkingProductType != MarkProductType.MehIzdelia) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    //Шаблон штрихкода СС-ЦЦЦЦЦЦ-СССССССССС ! Тире между составляющими обязательны
                    if (!Regex.IsMatch(aScannedBarcode, @"^[A-Z0-9]{2}\-\d{6}\-[A-Z0-9]{10}$")) aProblems.Add("Некорректный штрихкод меховых изделий='" + aScannedBarcode + "'. Он должен явно соответствовать шаблону СС-ЦЦЦЦЦЦ-СССССССССС");
                }
                else if (aMarkingType == MarkType.Egais20)
                {
                    if (aMarkingProductType != MarkProductType.Alcohol) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    // EGAIS 2.0 codes are accepted only at lengths 68 to 149. A 150-character code
                    // gets the hint that it looks like EGAIS 3.0.
                    if (aScannedBarcode.Length >= 150) aProblems.Add("Некорректный штрихкод(ЕГАИС 2.0)='" + aScannedBarcode + "'. Вероятно, что это должен быть ЕГАИС 3.0");
                    // A 67-character code fails here. At most one of the two EGAIS 2.0 length
                    // messages can apply.
                    if (aScannedBarcode.Length < 68) aProblems.Add("Некорректный штрихкод(ЕГАИС 2.0)='" + aScannedBarcode + "'. Допустимая длина - не менее 68 символов");
                }
                else if (aMarkingType == MarkType.Egais30)
                {
                    if (aMarkingProductType != MarkProductType.Alcohol) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    // 150 characters is the shared boundary with EGAIS 2.0. A 149-character code
                    // is rejected here and would pass the 2.0 length tests.
                    if (aScannedBarcode.Length < 150) aProblems.Add("Некорректный штрихкод(ЕГАИС 3.0)='" + aScannedBarcode + "'. Допустимая длина - не менее 150 символов");
                }
                else if (aMarkingType == MarkType.Gs1DataMatrix)
                {
                    // For GS1 DataMatrix only the product type is tested. The raw barcode contents
                    // are not parsed in this branch.
                    if (!aMarkingProductType.IsIn(MarkProductType.Tabak, MarkProductType.Lekarstva, MarkProductType.Obuv, MarkProductType.Obuv, MarkProductType.Tires, MarkProductType.Photo, MarkProductType.Bicycles, MarkProductType.Textile, MarkProductType.SoftDrinks, MarkProductType.Parfume, MarkProductType.Textile, MarkProductType.MilkProducts)) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                }
            }
            else if (aSendMethod == MarkSendMethod.Partial)
            {
                // Under Partial sending, the first pass has already limited the mark type to fur
                // or GS1 DataMatrix.
                if (aMarkingType == MarkType.MehIzdelia)
                {
                    if (aMarkingProductType != MarkProductType.MehIzdelia) aProblems.Add("Тип маркировки(" + EnumHelper.DescriptionAttr(aMarkingType) + ") не соответствует маркируемой продукции(" + EnumHelper.DescriptionAttr(aMarkingProductType) + ")");
                    //Для меховых изделий - контрольный знак обязательно ДОЛЖЕН быть в формате 20 символов
                    if (aMarkSignCode?.Length != 20) aProblems.Add("Некорректный или пустой контрольный знак для меховых изделий. Допустимая длина - 20 символов");
                    //Не должно быть GTIN
                    if (aMarkGTIN.IsNotNullOrEmpty()) aProblems.Add("Для меховых изделий GTIN не должен быть указан");
                }
                else if (aMarkingType == MarkType.Gs1DataMatrix)
                {
                    //GTIN должен состоять только из цифр, от 8 до 14 символов
                    if ((aMarkGTIN ?? "").Any(x => !char.IsDigit(x))) aProblems.Add("GTIN='" + aMarkGTIN + "' должен содержать только цифры");
                    // For example, GTIN "12345ab" gets two messages: it contains non-digits, and
                    // its length of 7 is under 8. "12345678" passes both tests.
                    if (aMarkGTIN == null || aMarkGTIN.Length < 8 || aMarkGTIN.Length > 14) aProblems.Add("GTIN='" + aMarkGTIN + "' должен состоять из 8-14 цифр");
                }
                else
                {
                    // Reached only when the partial-sending mark type matches neither branch
                    // above. This throws a plain Exception rather than adding a message.
                    throw new Exception("Данный тип маркировки не поддерживает частичный способ передачи");
                }
            }
            // When no branch adds a message, the returned list is empty and the marking data is
            // treated as passed.
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность акциза и кода страны товара
        /// </summary>
        /// <returns></returns>
        public static List<string> Validate1229_1231(this KkmParamsList iParamsList)
        {
            // Checks the excise amount and the country-of-origin code. The customs declaration
            // number is read but not tested.
            List<string> aProblems = new List<string>();
            var aExcise = iParamsList.GetParamValue<double>(KkmParamType.Akciz);
            var aProductCountryOkalCode = iParamsList.GetParamValue<string>(KkmParamType.KodStranyProishTovara);
            var aCustomsDeclarationNumber = iParamsList.GetParamValue<string>(KkmParamType.NomerTamojDeclaration);
            // The amount is formatted with two decimals in the message. For example, -1.5 is shown
            // as -1.50, with the decimal separator depending on the current culture.
            if (aExcise < 0) aProblems.Add($"Акциз={aExcise:N2} не может быть отрицательным");
            // Only the length is tested when the code is non-empty. Any three characters pass,
            // while "64" or "6430" add the message.
            if (aProductCountryOkalCode.IsNotNullOrEmpty() && aProductCountryOkalCode.Length != 3) aProblems.Add("Код страны происхождения товара (ОКСМ)='" + aProductCountryOkalCode+ "' должен состоять из 3 цифр по классификатору ОКСМ");
            return aProblems;
        }
        /// <summary>
        /// Проверить корректность реквизитов коррекции чека
        /// </summary>
        /// <returns></returns>
        public static List<string> ValidateCorrectionAttributes(this KkmParamsList iParamsList)
        {
            // Collects messages for the correction receipt attributes. The numbers in the messages
            // identify the requisites that are required.
            List<string> aProblems = new List<string>();
            CorrectionType? aCorrectionType = iParamsList.GetParamValue<CorrectionType?>(KkmParamType.CorrectionType);
            string aCorrectionDescription = iParamsList.GetParamValue<string>(KkmParamType.OsnovanieCorrectionName);
            DateTime? aCorrectionBaseDate = iParamsList.GetParamValue<DateTime?>(KkmParamType.DateCorrectionRaschet);
            string aCorrectionBaseNumber = iParamsList.GetParamValue<string>(KkmParamType.NomerPredpisaniaNalogOrgana);
            string aCorrectedAuth = iParamsList.GetParamValue<string>(KkmParamType.FiscalSignDocument);
            // The correction type is read as nullable, so an absent parameter is reported here
            // instead of falling back to a default enum value.
            if (aCorrectionType == null) aProblems.Add("Необходимо указать тип коррекции (1173)");
            // Only null is tested. An empty description string counts as present and passes.
            if (aCorrectionDescription == null) aProblems.Add("Необходимо указать описание коррекции (1177) для формирования основания коррекции (1174)");
            if (aCorrectionBaseDate == null) aProblems.Add("Необходимо указать дату совершения корректируемого расчета (1178)  для формирования основания коррекции (1174)");
            // The base number and the fiscal sign are read but add no messages. Only type,
            // description and date can make the list non-empty.
            return aProblems;
        }
    }
}
