using System.ComponentModel;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;

namespace Open.Kkm.Base {
    /// <summary>Регистрационные данные ккм для регистрации под новым ОФД (исключительно для обычных ФН)</summary>
    public class KkmRegistrationInfo {
        /// <summary>Адрес сайта ФНС (1060)</summary>
        [DisplayName("Адрес сайта ФНС (1060)")]
        public string FnsWebSite { get; set; }
        /// <summary>Адрес расчетов (1009)</summary>
        [DisplayName("Адрес расчетов (1009)")]
        public string AddressRaschetov { get; set; }
        /// <summary>Адрес места расчетов (1187)</summary>
        [DisplayName("Адрес места расчетов (1187)")]
        public string AddressMestaRaschetov { get; set; }
        /// <summary>Название организации (1048)</summary>
        [DisplayName("Название организации (1048)")]
        public string NameOrg { get; set; }
        /// <summary>ИНН организации (1018)</summary>
        [DisplayName("ИНН организации (1018)")]
        public string InnOrg { get; set; }
        /// <summary>Системы налогообложения (1062)</summary>
        [DisplayName("Системы налогообложения (1062)")]
        public TaxTypeSystem? TaxSystem { get; set; }
        /// <summary>E-mail отправителя (1117)</summary>
        [DisplayName("E-mail отправителя (1117)")]
        public string EmailSenderOrg { get; set; }
        /// <summary>Регистрационный номер устройства (1037)</summary>
        [DisplayName("Регистрационный номер устройства (1037)")]
        public string RegNumDevice { get; set; }
        /// <summary>Версия ФФД (1209)</summary>
        [DisplayName("Версия ФФД (1209)")]
        public FfdVersion? FfdVersion { get; set; }
        /// <summary>Признак ККТ для расчетов в сети Интернет (1108)</summary>
        [DisplayName("Признак ККТ для расчетов в сети Интернет (1108)")]
        public bool? IsRaschetInInternet { get; set; }
        /// <summary>Признак расчетов за услуги (1109)</summary>
        [DisplayName("Признак расчетов за услуги (1109)")]
        public bool? IsRaschetUslug { get; set; }
        /// <summary>Признак проведения лотерей (1126)</summary>
        [DisplayName("Признак проведения лотерей (1126)")]
        public bool? IsLottery { get; set; }
        /// <summary>Признак проведения азартных игр (1193)</summary>
        [DisplayName("Признак проведения азартных игр (1193)")]
        public bool? IsAzartGames { get; set; }
        /// <summary>Признак подакцизного товара (1207)</summary>
        [DisplayName("Признак подакцизного товара (1207)")]
        public bool? IsPodakcizTovar { get; set; }
        /// <summary>Название ОФД (1046)</summary>
        [DisplayName("Название ОФД (1046)")]
        public string OfdName { get; set; }
        /// <summary>ИНН ОФД (1017)</summary>
        [DisplayName("ИНН ОФД (1017)")]
        public string InnOfd { get; set; }
    }
}
