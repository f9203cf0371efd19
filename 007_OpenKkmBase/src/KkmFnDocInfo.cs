using System;
using System.ComponentModel;

namespace Open.Kkm.Base {
    /// <summary>Информация по фискальному документу ФН</summary>
    public class KkmFnDocInfo {
        /// <summary>Номер фискального документа</summary>
        [DisplayName("№ ФД")]
        public string Id { get; set; }

        /// <summary>Дата фискального документа</summary>
        [DisplayName("Дата ФД")]
        public DateTime? Date { get; set; }

        /// <summary>Фискальный признак документа</summary>
        [DisplayName("ФП документа")]
        public string FiscalSign { get; set; }
    }
}
