/*
 * Lists eight export formats, each tagged with a Description attribute holding its upper-case name
 * and pinned to an explicit integer value from 0 to 7.
 */
using System.ComponentModel;

namespace DevExpress.Legacy.Extensions.Win.Common
{
    /// <summary>
    /// Форматы экспорта
    /// </summary>
    public enum DxExportFormat
    {
        [Description("XLS")]
        Xls = 0,
        [Description("XLSX")]
        Xlsx = 1,
        [Description("HTML")]
        Html = 2,
        [Description("MHT")]
        Mht = 3,
        [Description("CSV")]
        Csv = 4,
        [Description("RTF")]
        Rtf = 5,
        [Description("PDF")]
        Pdf = 6,
        [Description("TXT")]
        Txt = 7,
    }
}
