using System;
using System.ComponentModel;
using JalviRa;

namespace Open.Kkm.Base.Tests {
    /// <summary>
    /// Kept only for older callers, and every use raises a compiler warning. The numbers are fixed:
    /// -1 is the debug test, 0 to 8 are the general register tests, and values from 501 are the tax
    /// service example scenarios. The numbering groups by example: 521 to 524 are example 2 and its
    /// sub-cases, and each other example N gets N×10 plus 500. Keep a new member within that
    /// pattern so the numbers stay unique. Do not renumber existing members, since stored or
    /// transmitted values would then map to a different test. Each Description is the text shown
    /// for the test, so keep it matching the summary above it.
    /// </summary>
    [Obsolete("Следует использовать ReportType")]
    public enum KkmTestKind {
        /// <summary>
        /// Отладочный тест
        /// </summary>
        [Description("Отладочный тест")]
        DebugTest = -1,

        /// <summary>
        /// Тест печати простого чека прихода + его возврат
        /// </summary>
        [Description("Тест печати простого чека прихода + его возврат")]
        SimpleCheck = 0,

        /// <summary>
        /// Тест печати чеков со всеми типами СНО
        /// </summary>
        [Description("Тест печати чеков со всеми типами СНО")]
        AllTaxTypes = 1,

        /// <summary>
        /// Тест печати чеков со всеми типами НДС
        /// </summary>
        [Description("Тест печати чеков со всеми типами НДС")]
        AllNalogs = 2,

        /// <summary>
        /// Тест печати чеков со всеми признаками и предметами расчета
        /// </summary>
        [Description("Тест печати чеков со всеми признаками и предметами расчета")]
        AllSposobRashPredmetRash = 3,

        /// <summary>
        /// Тест для передачи доп. атрибутов (e-mail, реквизиты кассира, отправителя, оператора ДС)
        /// </summary>
        [Description("Тест для передачи доп. атрибутов (e-mail, реквизиты кассира, отправителя, оператора ДС)")]
        CustomAttributes = 4,

        /// <summary>
        /// Тест печати чеков со всеми типами оплаты
        /// </summary>
        [Description("Тест печати чеков со всеми типами оплаты")]
        AllPayTypes = 5,

        /// <summary>
        /// Тест возврата с НДС 18%, 20%, 18/118%, 20/120%
        /// </summary>
        [Description("Тест возврата с НДС 18%, 20%, 18/118%, 20/120%")]
        VozvratNds18_20_18118_20120 = 6,

        /// <summary>
        /// Тест продажи подакцизных товаров с маркировкой (1162)
        /// </summary>
        [Description("Тест продажи подакцизных товаров с маркировкой (1162)")]
        MarkirovkaTest = 7,

        /// <summary>
        /// Тест передачи атрибутов 1227-1231 (Покупатель, акциз и тп)
        /// </summary>
        [Description("Тест передачи атрибутов 1227-1231 (Покупатель, акциз и тп)")]
        Test1227_1231 = 8,

        /// <summary>
        /// Тест ФНС 1. Стандартный случай (просто продажа двух товаров)
        /// </summary>
        [Description("Тест ФНС 1. Стандартный случай (просто продажа двух товаров)")]
        PrimerFns1 = 501,

        /// <summary>
        /// Тест ФНС 2.1 Подарочная карта 
        /// </summary>
        [Description("Тест ФНС 2.1 Подарочная карта ")]
        PrimerFns21 = 521,

        /// <summary>
        /// Тест ФНС 2.2 Подарочная карта c доплатой электронными 
        /// </summary>
        [Description("Тест ФНС 2.2 Подарочная карта c доплатой электронными ")]
        PrimerFns22 = 522,

        /// <summary>
        /// Тест ФНС 2.3 Подарочная карта, остатки которой НЕ возвращаются после оплаты 
        /// </summary>
        [Description("Тест ФНС 2.3 Подарочная карта, остатки которой НЕ возвращаются после оплаты ")]
        PrimerFns23 = 523,

        /// <summary>
        /// Тест ФНС 2.4 Подарочная карта, остатки которой возвращаются после оплаты
        /// </summary>
        [Description("Тест ФНС 2.4 Подарочная карта, остатки которой возвращаются после оплаты")]
        PrimerFns24 = 524,
        
        /// <summary>
        /// Тест ФНС 3. Продажа собственных товаров в оптовой торговле
        /// </summary>
        [Description("Тест ФНС 3. Продажа собственных товаров в оптовой торговле")]
        PrimerFns3 = 530,

        /// <summary>
        /// Тест ФНС 4. Продажа товара в рассрочку
        /// </summary>
        [Description("Тест ФНС 4. Продажа товара в рассрочку")]
        PrimerFns4 = 540,

        /// <summary>
        /// Тест ФНС 5. Продажа товара с использованием кредитных средств
        /// </summary>
        [Description("Тест ФНС 5. Продажа товара с использованием кредитных средств")]
        PrimerFns5 = 550,
        
        /// <summary>
        /// Тест ФНС 6. Возврат стоимости отказа от услуги
        /// </summary>
        [Description("Тест ФНС 6. Возврат стоимости отказа от услуги")]
        PrimerFns6 = 560,

        /// <summary>
        /// Тест ФНС 7. Замена товара на другой товар вследствие обнаружения недостатков 
        /// </summary>
        [Description("Тест ФНС 7. Замена товара на другой товар вследствие обнаружения недостатков ")]
        PrimerFns7 = 570
    }
}
