using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип отчета
  /// </summary>
  public enum ReportType
  {
    /// <summary>
    /// X-отчет (без гашения)
    /// </summary>
    [Description("X-отчет (без гашения)")] ReportX = 1,

    /// <summary>
    /// Z-отчет (c гашением) / Закрытие смены
    /// </summary>
    [Description("Z-отчет (c гашением) / Закрытие смены")] ReportZ = 2,

    /// <summary>
    /// Отчет по секциям/отделениям
    /// </summary>
    [Description("Отчет по секциям/отделениям")] ReportBySections = 3,

    /// <summary>
    /// Отчет по кассирам
    /// </summary>
    [Description("Отчет по кассирам")] ReportByKassirs = 4,

    /// <summary>
    /// Отчет по часам
    /// </summary>
    [Description("Отчет по часам")] ReportByHours = 5,

    /// <summary>
    /// Отчет по товарам
    /// </summary>
    [Description("Отчет по товарам")] ReportByProducts = 6,


    /// <summary>
    /// Печать информации о ККМ
    /// </summary>
    [Description("Печать информации о ККМ")] InformationReport = 200,


    /// <summary>
    /// Печать информации об обмене с ОФД
    /// </summary>
    [Description("Печать информации об обмене с ОФД")] OfdExchangeInfo = 201,

    /// <summary>
    /// Демо-печать
    /// </summary>
    [Description("Демо-печать")] DemoPrint = 300,

    /// <summary>
    /// Печать последнего документа
    /// </summary>
    [Description("Печать последнего документа")] LastDocumentPrint = 400,


    /// <summary>
    /// Отладочный тест
    /// </summary>
    [Description("Отладочный тест")] DebugTest = 500,

    /// <summary>
    /// Тест печати простого чека прихода
    /// </summary>
    [Description("Тест печати простого чека прихода")] SimpleCheck = 501,

    /// <summary>
    /// Тест печати чеков со всеми типами СНО
    /// </summary>
    [Description("Тест печати чеков со всеми типами СНО")] AllTaxTypes = 502,

    /// <summary>
    /// Тест печати чеков со всеми типами НДС
    /// </summary>
    [Description("Тест печати чеков со всеми типами НДС")] AllNalogs = 503,

    /// <summary>
    /// Тест печати чеков со всеми признаками и предметами расчета
    /// </summary>
    [Description("Тест печати чеков со всеми признаками и предметами расчета")]
    AllSposobRashPredmetRash = 504,

    /// <summary>
    /// Тест печати чеков со всеми типами оплаты
    /// </summary>
    [Description("Тест печати чеков со всеми типами оплаты")] AllPayTypes = 505,

    /// <summary>
    /// Тест для передачи различных доп. атрибутов (e-mail, реквизиты кассира, отправителя, оператора ДС и прочее-прочее)
    /// </summary>
    [Description("Тест для передачи различных доп. атрибутов (e-mail, реквизиты кассира, отправителя, оператора ДС и прочее-прочее)")] CustomAttributesTest = 506,

    /// <summary>
    /// Тест возврата с НДС 18%, 20%, 18/118%, 20/120%
    /// </summary>
    [Description("Тест возврата с НДС 18%, 20%, 18/118%, 20/120%")] VozvratNds18_20_18118_20120 = 507,

    /// <summary>
    /// Тест продажи подакцизных товаров с маркировкой (1162)
    /// </summary>
    [Description("Тест продажи подакцизных товаров с маркировкой (1162)")] MarkirovkaTest = 508,

    /// <summary>
    /// Тест на передачу атрибутов 1227-1231 (Покупатель, акциз и тп)
    /// </summary>
    [Description("Тест передачи атрибутов 1227-1231 (Покупатель, акциз и тп)")] Test1227_1231 = 509,
  }
}
