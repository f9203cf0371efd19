using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base
{
    /// <summary>
    ///  Класс статуса ККТ
    /// </summary>
    public class BaseKkmStatus
    {
        /// <summary>
        ///  Объект ККТ
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BaseKkm Kkm;

        //////////////////////////////     Свойства устройства     ////////////////////////////////

        /// <summary>
        /// Идентификатор устройства
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Идентификатор устройства")]
        public string Id { get; set; }

        /// <summary>
        /// Модель устройства
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Модель устройства")]
        public string DeviceName { get; set; }

        /// <summary>
        /// Заводской номер ККМ
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Заводской номер ККМ")]
        public string ZavodNumber { get; set; }

        /// <summary>
        /// Версия драйвера
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Версия драйвера")]
        public string DriverVersion { get; set; }

        /// <summary>
        /// Версия прошивки
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Версия прошивки")]
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Платформа ККМ
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Платформа ККМ")]
        public KkmPlatform? KkmPlatform { get; set; }

        /// <summary>
        /// Версия ФФД
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Версия ФФД")]
        public FfdVersion? FfdVersion { get; set; }

        /// <summary>
        /// Признак фискализированности ККМ
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Признак фискализированности ККМ")]
        public bool? IsFiscalized { get; set; }

        /// <summary>
        /// Признак отсутствия ФН
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Признак отсутствия ФН")]
        public bool? HasNoFn { get; set; }

        /// <summary>
        /// Дата и время ККМ
        /// </summary>
        [Category("1 - Системное")]
        [DisplayName("Дата и время ККМ")]
        public DateTime? DateTime => Kkm?.GetDateTime();

        /// <summary>
        ///  Виртуальная лента 
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        [Category("1 - Системное")]
        [DisplayName("Виртуальная лента")]
        public string VirtualTape => Kkm?.GetVirtualTape();

        //////////////////////////////     Смена и чек     ////////////////////////////////

        /// <summary>
        /// Остаток на счете ККМ
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("Остаток на счете ККМ")]
        public double? MoneyBalance { get; set; }

        /// <summary>
        /// № чека внутри смены
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("№ чека внутри смены")]
        public int CheckShiftNumber { get; set; }

        /// <summary>
        /// Чек открыт
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("Чек открыт")]
        public bool HasOpenedCheck => OpenedCheckType.HasValue || HasOpenedCheckCorrection;

        /// <summary>
        /// Чек открыт (коррекция)
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("Чек открыт (коррекция)")]
        public bool HasOpenedCheckCorrection { get; set; }

        /// <summary>
        /// Тип открытого чека
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("Тип открытого чека")]
        public CheckType? OpenedCheckType { get; set; }

        /// <summary>
        /// Состояние смены
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("Состояние смены")]
        public SmenaState SmenaState { get; set; }

        /// <summary>
        /// № смены
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("№ смены")]
        public int SmenaShiftNumber { get; set; }

        /// <summary>
        /// Дата и время истечения открытой смены
        /// </summary>
        [Category("2 - Смена и чек")]
        [DisplayName("Дата и время истечения открытой смены")]
        public DateTime? SmenaExpireDateTime { get; set; }

        /// <summary>
        /// Содержимое последнего закрытого чека
        /// </summary>
        [JsonIgnore]
        [Category("2 - Смена и чек")]
        [DisplayName("Содержимое последнего закрытого чека")]
        public string LastClosedCheckContent { get; set; }

        //////////////////////////////     ФН     ////////////////////////////////

        /// <summary>
        /// Серийный номер ФН
        /// </summary>
        [Category("3 - Фискальный накопитель")]
        [DisplayName("Серийный номер ФН")]
        public string FnSerialNumber { get; set; }

        /// <summary>
        /// Описание ФН
        /// </summary>
        [Category("3 - Фискальный накопитель")]
        [DisplayName("Описание ФН")]
        public string FnDescription { get; set; }

        /// <summary>
        /// Номер последнего фискального документа
        /// </summary>
        [Category("3 - Фискальный накопитель")]
        [DisplayName("Номер последнего фискального документа")]
        public string LastFiscalDocumentNumber { get; set; }

        /// <summary>
        /// Дата последнего фискального документа
        /// </summary>
        [Category("3 - Фискальный накопитель")]
        [DisplayName("Дата последнего фискального документа")]
        public DateTime? LastFiscalDocumentDate { get; set; }

        /// <summary>
        /// ФП последнего фискального документа
        /// </summary>
        [Category("3 - Фискальный накопитель")]
        [DisplayName("ФП последнего фискального документа")]
        public string LastFiscalDocumentSign { get; set; }

        //////////////////////////////     ОФД     ////////////////////////////////

        /// <summary>
        /// Количество неотправленных в ОФД документов
        /// </summary>
        [Category("4 - ОФД")]
        [DisplayName("Количество неотправленных в ОФД документов")]
        public int OfdUnsentDocCount { get; set; }

        //////////////////////////////     Регистрация     ////////////////////////////////

        /// <summary>
        /// Адрес сайта ФНС (1060)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Адрес сайта ФНС (1060)")]
        public string FnsWebSite { get; set; }

        /// <summary>
        /// Адрес расчетов (1009)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Адрес расчетов (1009)")]
        public string AddressRaschetov { get; set; }

        /// <summary>
        /// Адрес места расчетов (1187)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Адрес места расчетов (1187)")]
        public string AddressMestaRaschetov { get; set; }

        /// <summary>
        /// Название организации (1048)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Название организации (1048)")]
        public string NameOrg { get; set; }

        /// <summary>
        /// ИНН организации (1018)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("ИНН организации (1018)")]
        public string InnOrg { get; set; }

        /// <summary>
        /// Системы налогообложения (1062)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Системы налогообложения (1062)")]
        public TaxTypeSystem? TaxSystem { get; set; }

        /// <summary>
        /// E-mail организации (1117)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("E-mail организации (1117)")]
        public string EmailSenderOrg { get; set; }

        /// <summary>
        /// Регистрационный номер устройства (1037)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Регистрационный номер устройства (1037)")]
        public string RegNumDevice { get; set; }

        /// <summary>
        /// Признак ККТ для расчетов в сети Интернет (1108)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Признак ККТ для расчетов в сети Интернет (1108)")]
        public bool? IsRaschetInInternet { get; set; }

        /// <summary>
        /// Признак расчетов за услуги (1109)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Признак расчетов за услуги (1109)")]
        public bool? IsRaschetUslug { get; set; }

        /// <summary>
        /// Признак проведения лотерей (1126)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Признак проведения лотерей (1126)")]
        public bool? IsLottery { get; set; }

        /// <summary>
        /// Признак проведения азартных игр (1193)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Признак проведения азартных игр (1193)")]
        public bool? IsAzartGames { get; set; }

        /// <summary>
        /// Признак подакцизного товара (1207)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Признак подакцизного товара (1207)")]
        public bool? IsPodakcizTovar { get; set; }

        /// <summary>
        /// Название ОФД (1046)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("Название ОФД (1046)")]
        public string OfdName { get; set; }

        /// <summary>
        /// ИНН ОФД (1017)
        /// </summary>
        [Category("5 - Регистрация")]
        [DisplayName("ИНН ОФД (1017)")]
        public string InnOfd { get; set; }

        /// <summary>
        /// Вывод в строковом виде
        /// </summary>
        public override string ToString()
        {
            // Kkm is skipped, but the DateTime property is still serialized, so each call asks the
            // device for its clock through Kkm when it is set. DateTime is null when Kkm is null.
            // VirtualTape and LastClosedCheckContent are JsonIgnore and never appear here.
            // HasOpenedCheck is get-only yet is written out as well: it is true when
            // OpenedCheckType has a value or a correction check is open.
            return JsonConvert.SerializeObject(this,
                Formatting.Indented,
                new StringEnumConverter());
        }
    }
}
