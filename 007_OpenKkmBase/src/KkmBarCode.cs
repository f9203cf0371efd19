/*
 * Describes one barcode for the cash register. Type and content are plain properties, while
 * alignment and scale are kept as keyed entries in DopParamsList rather than in fields, so they
 * travel with the other additional parameters. GetErrors checks that the two required values are
 * present, and ToString joins the type's description with the content.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Garvanix.Extensions;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;

namespace Open.Kkm.Base
{
    /// <summary>
    ///  Класс штриход
    /// </summary>
    public class KkmBarCode : IValidatable
    {
        /// <summary>
        /// Тип штрихкода
        /// </summary>
        [DisplayName("Тип штрихкода")]
        public BarCodeType? BarCodeType { get; set; }

        /// <summary>
        /// Тип выравнивания
        /// </summary>
        [DisplayName("Тип выравнивания")]
        public BarCodeAlign? Align
        {
            get
            {
                // Align has no backing field: it reads and writes the BarCodeAlign entry of
                // DopParamsList.
                return DopParamsList
                    .GetParamValue<BarCodeAlign?>(KkmParamType.BarCodeAlign, null, default(BarCodeAlign?));
            }
            set
            {
                // The setter creates the list on first assignment, so a newly built barcode can
                // take Align without setting up DopParamsList first.
                if (DopParamsList == null)
                    DopParamsList = new KkmParamsList();
                DopParamsList.SetParamValue<BarCodeAlign?>(KkmParamType.BarCodeAlign, value, null, false);
            }
        }

        /// <summary>
        /// Коэффициент увеличения (целочисленный)
        /// </summary>
        [DisplayName("Коэффициент увеличения (целочисленный)")]
        public int? ScaleInt
        {
            get { return DopParamsList.GetParamValue<int?>(KkmParamType.BarCodeScaleInt, null, default(int?)); }
            // Follows the same pattern as Align, keyed by BarCodeScaleInt, and also creates the
            // list on first assignment.
            set { if (DopParamsList == null) DopParamsList = new KkmParamsList(); DopParamsList.SetParamValue<int?>(KkmParamType.BarCodeScaleInt, value, null, false); }
        }

        /// <summary>
        /// Содержимое
        /// </summary>
        [DisplayName("Содержимое")]
        public string Content { get; set; }

        /// <summary>
        /// Дополнительные параметры/атрибуты
        /// </summary>
        [DisplayName("Дополнительные параметры/атрибуты")]
        public KkmParamsList DopParamsList { get; set; }

        /// <summary>
        /// Получить список  имеющихся неполадок
        /// </summary>
        /// <returns></returns>
        public List<string> GetErrors()
        {
            // An empty result means both required values are present; for example, a set type with
            // Content "" yields one message.
            var s = new List<string>();
            if (!BarCodeType.HasValue)
                s.Add("Не задан тип штрихкода");
            if (Content.IsNullOrEmpty())
                s.Add("Не задано содержимое штрихкода");
            return s;
        }

        /// <summary>
        ///  Вывод в строковом формате
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With no type, the null-conditional gives null, which interpolates as empty, so
            // Content "123" renders as " 123".
            return $"{BarCodeType?.DescriptionAttr()} {Content}";
        }
    }
}
