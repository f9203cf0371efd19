/*
 * Describes a report request as a nullable report type plus extra parameters held in a
 * KkmParamsList.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base {

    /// <summary>Отчет</summary>
    public class KkmReport : IValidatable {
        /// <summary>Тип отчета</summary>
        [DisplayName("Тип отчета")]
        public ReportType? ReportType { get; set; }
        /// <summary>Дополнительные параметры</summary>
        [DisplayName("Дополнительные параметры/атрибуты")]
        public KkmParamsList DopParamsList { get; set; }
        /// <summary>
        /// No checks are added, so every instance validates with an empty list, even when
        /// ReportType or DopParamsList is null.
        /// </summary>
        public List<string> GetErrors() {
            var res = new List<string>();

            return res;
        }
    }
}
