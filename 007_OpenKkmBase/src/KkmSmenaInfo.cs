using System;
using System.ComponentModel;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base {
    // Информация по смене ккм
    public class KkmSmenaInfo {
        /// <summary>Номер открытой смены</summary>
        [DisplayName("№ смены")]
        public int SmenaShiftNumber { get; set; }

        /// <summary>Состояние смены</summary>
        [DisplayName("Состояние смены")]
        public SmenaState SmenaState { get; set; }

        /// <summary>Истечение смены -> начало отсчета 24 часов</summary>
        [DisplayName("Дата и время истечения смены")]
        public DateTime? ExpireDateTime { get; set; }
    }
}
