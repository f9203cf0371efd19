using System.Collections.Generic;
using System.ComponentModel;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base {
    /// <summary>Нефискальный текст</summary>
    public class KkmNonFiscalText : IValidatable {
        /// <summary>Печатаемый текст</summary>
        public string Text { get; set; }

        /// <summary>Дополнительные параметры</summary>
        [DisplayName("Дополнительные параметры/атрибуты")]
        public KkmParamsList DopParamsList { get; set; }


        /// <summary>Тип выравнивания</summary>
        [DisplayName("Тип выравнивания")]
        public NonFiscalTextAlign? Align {
            // DopParamsList must be set before reading Align, or this throws
            // NullReferenceException. Writing creates the list when it is missing.
            get =>
                DopParamsList.GetParamValue<NonFiscalTextAlign?>(KkmParamType.NonFiscalTextAlign);
            set {
                if (DopParamsList == null) DopParamsList = new KkmParamsList();
                DopParamsList.SetParamValue(KkmParamType.NonFiscalTextAlign, value);
            }
        }

        /// <summary>Тип переноса</summary>
        [DisplayName("Тип переноса")]
        public NonFiscalTextWrapKind? WrapKind {
            // WrapKind is stored in the same parameter list as Align, so reading either needs
            // DopParamsList assigned first.
            get =>
                DopParamsList.GetParamValue<NonFiscalTextWrapKind?>(KkmParamType.NonFiscalTextWrapKind);
            set {
                if (DopParamsList == null) DopParamsList = new KkmParamsList();
                DopParamsList.SetParamValue(KkmParamType.NonFiscalTextWrapKind, value);
            }
        }

        /// <summary>
        /// No checks are made yet, so any text, including null or empty, passes validation.
        /// </summary>
        public List<string> GetErrors() {
            var res = new List<string>();

            return res;
        }

        /// <summary>
        /// Returns Text as is, so it may be null.
        /// </summary>
        public override string ToString() => Text;
    }
}
