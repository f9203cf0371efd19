using System;
using System.ComponentModel;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base.Interfaces {
    /// <summary>
    /// Объект, содержащий информацию о фискальном документе
    /// </summary>
    public interface IFnDoc {
        /// <summary>
        /// № чека / ФД
        /// </summary>
        [DisplayName("№ чека / ФД")]
        string FiscalDocumentNumber { get; set; }

        /// <summary>
        /// Дата фискального документа
        /// </summary>
        [DisplayName("Дата фискального документа")]
        DateTime? FiscalDocumentDate { get; set; }

        /// <summary>
        /// ФП фискального документа
        /// </summary>
        [DisplayName("ФП фискального документа")]
        string FiscalDocumentSign { get; set; }

        /// <summary>
        /// Версия ФФД
        /// </summary>
        [DisplayName("Версия ФФД")]
        FfdVersion? FfdVersion { get; set; }
    }
}
