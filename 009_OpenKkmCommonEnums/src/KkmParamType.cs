using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Параметры документа ККМ
  /// </summary>
  public enum KkmParamType
  {
    /// <summary>
    /// Дата целевого документа
    /// </summary>
    [Description("Дата целевого документа")] TargetDocDate = 29,

    /// <summary>
    /// Способ передачи данных маркировки
    /// </summary>
    [Description("Способ передачи данных маркировки")] MarkSendMethod = 40,

    /// <summary>
    /// Тип маркируемой продукции
    /// </summary>
    [Description("Тип маркируемой продукции")] MarkProductType = 41,

    /// <summary>
    /// Тип маркировки
    /// </summary>
    [Description("Тип маркировки")] MarkType = 44,

    /// <summary>
    /// GTIN
    /// </summary>
    [Description("GTIN")] MarkGtin = 45,

    /// <summary>
    /// "Серийный номер/Контрольный знак/Код идентификации экз."
    /// </summary>
    [Description("Серийный номер/Контрольный знак/Код идентификации экз.")] MarkSerialNumber = 46,

    /// <summary>
    /// Номер отдела/секции
    /// </summary>
    [Description("Номер отдела/секции")] DepartmentNumber = 47,

    /// <summary>
    /// Сырые данные из штрихкода
    /// </summary>
    [Description("Сырые данные из штрихкода")] MarkBarCodeRawData = 48,

    /// <summary>
    /// Обработанные данные из штрихкода
    /// </summary>
    [Description("Обработанные данные из штрихкода")] MarkBarCodePreparedData = 49,

    /// <summary>
    /// Тип выравнивания штрихкода
    /// </summary>
    [Description("Тип выравнивания штрихкода")] BarCodeAlign = 60,

    /// <summary>
    /// Коэффициент увеличения штрихкода
    /// </summary>
    [Description("Коэффициент увеличения штрихкода")] BarCodeScaleInt = 61,

    /// <summary>
    /// Тип выравнивания "Нефискального текста"
    /// </summary>
    [Description("Тип выравнивания нефискального текста")] NonFiscalTextAlign = 80,

    /// <summary>
    /// Тип переноса "Нефискального текста"
    /// </summary>
    [Description("Тип переноса нефискального текста")] NonFiscalTextWrapKind = 81,

    /// <summary>
    /// Адрес оператора по переводу денежных средств
    /// </summary>
    [Description("Адрес оператора по переводу денежных средств")] AddressOperatorDs = 1005,

    /// <summary>
    /// Адрес/Email/Телефон покупателя
    /// </summary>
    [Description("Адрес/Email/Телефон покупателя")] AddressClient = 1008,

    /// <summary>
    /// Размер вознаграждения банковского агента/субагента
    /// </summary>
    [Description("Размер вознаграждения банковского агента/субагента")] RazmerVoznagrBankAgent = 1010,

    /// <summary>
    /// ИНН оператора по переводу денежных средств
    /// </summary>
    [Description("ИНН оператора по переводу денежных средств")] InnOperatoraDs = 1016,

    /// <summary>
    /// Кассир
    /// </summary>
    [Description("Кассир")] KassirName = 1021,

    /// <summary>
    /// Наименование оператора по переводу денежных средств
    /// </summary>
    [Description("Наименование оператора по переводу денежных средств")] NameOperatorDs = 1026,

    /// <summary>
    /// Операция банковского агента
    /// </summary>
    [Description("Операция банковского агента")] OperationBankAgent = 1044,

    /// <summary>
    /// Система налогообложения
    /// </summary>
    [Description("Система налогообложения")] SnoType = 1055,

    /// <summary>
    /// Признак агента
    /// </summary>
    [Description("Признак агента")] PriznakAgenta = 1057,

    /// <summary>
    /// Адрес сайта ФНС
    /// </summary>
    [Description("Адрес сайта ФНС")] AddressFns = 1060,

    /// <summary>
    /// Телефон платежного агента
    /// </summary>
    [Description("Телефон платежного агента")] PhonePlatejAgent = 1073,

    /// <summary>
    /// Телефон оператора по приему платежей
    /// </summary>
    [Description("Телефон оператора по приему платежей")] PhoneOperatorPrijemaPlatej = 1074,

    /// <summary>
    /// Телефон оператора по переводу денежных средств
    /// </summary>
    [Description("Телефон оператора по переводу денежных средств")] PhoneOperatorDs = 1075,

    /// <summary>
    /// Дополнительный реквизит пользователя
    /// </summary>
    [Description("Дополнительный реквизит пользователя")] DopUserRequisite = 1084,

    /// <summary>
    /// Наименование дополнительного реквизита пользователя
    /// </summary>
    [Description("Наименование дополнительного реквизита пользователя")] DopUserRequisiteName = 1085,

    /// <summary>
    /// Значение дополнительного реквизита пользователя
    /// </summary>
    [Description("Значение дополнительного реквизита пользователя")] DopUserRequisiteValue = 1086,

    /// <summary>
    /// Адрес электронной почты отправителя чека
    /// </summary>
    [Description("Адрес электронной почты отправителя чека")] EmailSenderCheck = 1117,

    /// <summary>
    /// Код товарной номенклатуры / Маркировка
    /// </summary>
    [Description("Код товарной номенклатуры/Маркировка")] CodeTovNomenkl = 1162,

    /// <summary>
    /// Телефон поставщика
    /// </summary>
    [Description("Телефон поставщика")] PhonePostavschika = 1171,

    /// <summary>
    /// Тип коррекции
    /// </summary>
    [Description("Тип коррекции")] CorrectionType = 1173,

    /// <summary>
    /// Основание для коррекции
    /// </summary>
    [Description("Основание для коррекции")] OsnovanieCorrection = 1174,

    /// <summary>
    /// Наименование основания для коррекции
    /// </summary>
    [Description("Наименование основания для коррекции")] OsnovanieCorrectionName = 1177,

    /// <summary>
    /// Дата совершения корректируемого расчета
    /// </summary>
    [Description("Дата совершения корректируемого расчета")] DateCorrectionRaschet = 1178,

    /// <summary>
    /// Номер предписания налогового органа
    /// </summary>
    [Description("Номер предписания налогового органа")] NomerPredpisaniaNalogOrgana = 1179,

    /// <summary>
    /// Место расчета
    /// </summary>
    [Description("Место расчета")] MestoRascheta = 1187,

    /// <summary>
    /// Дополнительный реквизит позиции (БСО)
    /// </summary>
    [Description("Дополнительный реквизит позиции (БСО)")] DopPositionBso = 1191,

    /// <summary>
    /// Дополнительный реквизит чека (БСО)
    /// </summary>
    [Description("Дополнительный реквизит чека (БСО)")] DopCheckRequisiteBso = 1192,

    /// <summary>
    /// Единица измерения предмета расчета
    /// </summary>
    [Description("Единица измерения предмета расчета")] EdIzmPredmetaRasch = 1197,

    /// <summary>
    /// ИНН кассира
    /// </summary>
    [Description("ИНН кассира")] InnKassir = 1203,

    /// <summary>
    /// Фискальный признак документа
    /// </summary>
    [Description("Фискальный признак документа")] FiscalSignDocument = 1077,

    /// <summary>
    /// Предмет расчета
    /// </summary>
    [Description("Предмет расчета")] PredmetRascheta = 1212,

    /// <summary>
    /// Способ расчета
    /// </summary>
    [Description("Способ расчета")] SposobRascheta = 1214,

    /// <summary>
    /// Признак агента по предмету расчета
    /// </summary>
    [Description("Признак агента по предмету расчета")] PriznakAgentaPredmRasch = 1222,

    /// <summary>
    /// Данные агента для позиции
    /// </summary>
    [Description("Данные агента для позиции")] AgentDataPredmRasch = 1223,

    /// <summary>
    /// Данные поставщика для позиции
    /// </summary>
    [Description("Данные поставщика для позиции")] PostavschikDataPredmRasch = 1224,

    /// <summary>
    /// Наименование  поставщика
    /// </summary>
    [Description("Наименование  поставщика")] NamePostavschika = 1225,

    /// <summary>
    /// ИНН поставщика
    /// </summary>
    [Description("ИНН поставщика")] InnPostavschika = 1226,

    /// <summary>
    /// Покупатель/Клиент
    /// </summary>
    [Description("Покупатель/Клиент")] Pokupatel = 1227,

    /// <summary>
    /// ИНН покупателя/клиента
    /// </summary>
    [Description("ИНН покупателя/клиента")] InnPokupatela = 1228,

    /// <summary>
    /// Акциз
    /// </summary>
    [Description("Акциз")] Akciz = 1229,

    /// <summary>
    /// Код страны происхождения товара ОКСМ
    /// </summary>
    [Description("Код страны происхождения товара ОКСМ")] KodStranyProishTovara = 1230,

    /// <summary>
    /// Номер таможенной декларации
    /// </summary>
    [Description("Номер таможенной декларации")] NomerTamojDeclaration = 1231,

  }
}
