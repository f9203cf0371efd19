/*
 * Holds identifying and status data for a cash register device: its name, serial number, driver
 * and firmware versions, platform, and ФН state. Each property carries a DisplayName label for
 * display. The ФН flags are nullable so they can stay unset.
 */
using System.ComponentModel;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base {
    // Информация об устройстве ккм
    public class KkmInfo {
        [DisplayName("Наименование устройства")]
        public string DeviceName { get; set; }

        [DisplayName("Заводской номер ККМ")]
        public string ZavodNumber { get; set; }

        [DisplayName("Версия драйвера")]
        public string DriverVersion { get; set; }

        /// <summary>Версия прошивки ккм</summary>
        [DisplayName("Версия прошивки")]
        public string FirmwareVersion { get; set; }

        [DisplayName("Платформа ККМ")]
        public KkmPlatform KkmPlatform { get; set; }

        // Фискализированный и с ФН
        [DisplayName("Признак фискализированности ФН")]
        public bool? IsFiscalized { get; set; }

        /// <summary>
        /// Null leaves the ФН presence unset, which is distinct from false; IsFiscalized above
        /// works the same way.
        /// </summary>
        [DisplayName("Признак отсутствия ФН")]
        public bool? HasNoFn { get; set; }

        [DisplayName("Серийный номер ФН")]
        public string FnSerialNumber { get; set; }
        [DisplayName("Описание ФН")]
        public string FnDescription { get; set; }
    }
}
