using System.ComponentModel;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base {
    /// <summary>информация по текущему/открытому чеку</summary>
    public class KkmCurrentCheckInfo {
        /// <summary>Номер чека в пределах смены</summary>
        [DisplayName("№ чека внутри смены")]
        public int CheckShiftNumber { get; set; }

        /// <summary>Тип открытого чека</summary>
        [DisplayName("Тип открытого чека")]
        public CheckType? OpenedCheckType { get; set; }

        /// <summary>Текущий открытый чек</summary>
        public bool HasOpenedCheck => OpenedCheckType != null || HasOpenedCorrection;

        /// <summary>Признак открытой коррекции (только при открытом чеке)</summary>
        [DisplayName("Признак открытой коррекции открытого чека")]
        public bool HasOpenedCorrection { get; set; }
    }
}
