/*
 * Declares the emulator's settings, which arrive as JSON in the connection string and feed the
 * registration and device info reported by TextKkm. DisplayName and Category from
 * System.ComponentModel label and group the properties for a property grid editor. ResetToDefault
 * fills a complete demo configuration on top of the base defaults.
 */
namespace Open.Kkm.Base.TextKkm {
    using System.ComponentModel;
    using Open.Kkm.Common;
    using Open.Kkm.Common.Enums;

    /// <summary>
    /// Описание параметров для драйвера ККТ в виде свойств для их хранения в конфиг.файле или в драйвере.
    /// </summary>
    public class TextKkmSettings : BaseKkmSettings {
        /// <summary>
        /// The numeric prefixes in the Category names make alphabetical category sorting follow the
        /// order 0, 1.1, 1.2, 1.3, 1.4.
        /// </summary>
        [DisplayName("Заводской номер ККТ"), Category("0 - ККТ")]
        public string ZavodNumber { get; set; }

        [DisplayName("ФН №"), Category("0 - ККТ")]
        public string FnNumber { get; set; }

        /// <summary>
        /// This property has no Category attribute, so a property grid lists it outside the device
        /// group; the same holds for the flags after IsRaschetInInternet.
        /// </summary>
        [DisplayName("Описание ФН")]
        public string FnDescription { get; set; }

        /// <summary>
        /// Nullable: null means not configured, and GetRegistrationInfo passes it on as null.
        /// </summary>
        [DisplayName("Версия ФФД"), Category("1.1 - Регистрация")]
        public FfdVersion? FfdVersion { get; set; }

        [DisplayName("Рег. номер ККТ"), Category("1.1 - Регистрация")]
        public string RegNumDevice { get; set; }

        [DisplayName("Адрес сайта ФНС"), Category("1.1 - Регистрация")]
        public string FnsWebSite { get; set; }

        [DisplayName("Название организации (1048)"), Category("1.2 - Организация")]
        public string NameOrg { get; set; }

        [DisplayName("ИНН организации (1018)"), Category("1.2 - Организация")]
        public string InnOrg { get; set; }

        [DisplayName("Адрес расчетов"), Category("1.2 - Организация")]
        public string AddressRaschet { get; set; }

        [DisplayName("Место расчетов"), Category("1.2 - Организация")]
        public string AddressMestaRaschetov { get; set; }

        [DisplayName("E-mail отправителя (1117)"), Category("1.2 - Организация")]
        public string EmailSenderOrg { get; set; }

        /// <summary>
        /// Null means not configured and is passed on unchanged.
        /// </summary>
        [DisplayName("Системы налогообложения (1062)"), Category("1.2 - Организация")]
        public TaxTypeSystem? TaxSystem { get; set; }

        [DisplayName("Название ОФД (1046)"), Category("1.3 - ОФД")]
        public string OfdName { get; set; }

        [DisplayName("ИНН ОФД (1017)"), Category("1.3 - ОФД")]
        public string InnOfd { get; set; }

        /// <summary>
        /// The registration flags are nullable bools, so they can be left unset instead of false.
        /// </summary>
        [DisplayName("Признак ККТ для расчетов в сети Интернет (1108)"), Category("1.4 - Признаки регистрации")]
        public bool? IsRaschetInInternet { get; set; }

        [DisplayName("Признак расчетов за услуги (1109)")]
        public bool? IsRaschetUslug { get; set; }

        [DisplayName("Признак проведения лотерей (1126)")]
        public bool? IsLottery { get; set; }

        [DisplayName("Признак проведения азартных игр (1193)")]
        public bool? IsAzartGames { get; set; }

        [DisplayName("Признак подакцизного товара (1207)")]
        public bool? IsPodakcizTovar { get; set; }

        /// <summary>
        /// Base defaults are applied first, then the tape options and every registration field here
        /// are overwritten with demo values, so iResetOtherParams only affects what the base method
        /// does.
        /// </summary>
        public override void ResetToDefault(bool iResetOtherParams) {
            base.ResetToDefault(iResetOtherParams);
            // Tape output is enabled both in console mode and in a tape form; the width of 50 is
            // what PrintFnDocumentInternal uses.
            ConsoleTapeMode = true;
            ShowTapeForm = true;
            TapeWidth = 50;
            ZavodNumber = "ЗН123456";
            FnNumber = "ФН123456";
            FnDescription = "Мега-тестовый ФН для эмулятора";
            FfdVersion = Common.Enums.FfdVersion.Ffd105;
            RegNumDevice = "РН123456";
            FnsWebSite = "superfns.ru";
            NameOrg = "ООО 'РОГА и КОПЫТА'";
            InnOrg = "500100732259";
            AddressRaschet = "123456, г.Арбатов, ул. Ленина, 66";
            AddressMestaRaschetov = "Тридевятое царство";
            EmailSenderOrg = "test@shop.example";
            TaxSystem = Common.Enums.TaxTypeSystem.Osn;
            OfdName = "ТЕСТОВЫЙ ОФД";
            InnOfd = "7704211201";
            IsRaschetInInternet = false;
            IsPodakcizTovar = true;
            IsAzartGames = false;
            IsLottery = false;
            IsRaschetUslug = false;
            // The custom driver directory is cleared on every reset.
            CustomDriverDir = null;
        }
    }
}
