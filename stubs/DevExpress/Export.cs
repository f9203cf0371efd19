// Stand-in for the DevExpress WinForms suite: the export of grid views and tree lists. TXT, CSV, HTML, MHT and XML are
// written from the shown columns' captions and the shown rows' display texts; XLS, XLSX, RTF and PDF are made by the
// suite's document renderer, which is not rebuilt here: they throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.Utils
{
    /// <summary>Writes a table (its first row the captions) to a file.</summary>
    internal static class Export
    {
        internal static void Text(string path, List<string[]> table)
        {
            File.WriteAllLines(path, table.Select(x => string.Join("\t", x)), Encoding.UTF8);
        }

        internal static void Csv(string path, List<string[]> table)
        {
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            File.WriteAllLines(path, table.Select(x => string.Join(separator, x.Select(field =>
                field.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0 || field.Contains(separator) ? "\"" + field.Replace("\"", "\"\"") + "\"" : field))), Encoding.UTF8);
        }

        internal static void Html(string path, List<string[]> table)
        {
            File.WriteAllText(path, HtmlPage(table), Encoding.UTF8);
        }

        /// <summary>The HTML page in a MIME wrapper (a web archive of one part).</summary>
        internal static void Mht(string path, List<string[]> table)
        {
            const string boundary = "----=_NextPart_Export";
            File.WriteAllText(path, "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + boundary + "\"; type=\"text/html\"\r\n\r\n--"
                + boundary + "\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: 8bit\r\n\r\n"
                + HtmlPage(table) + "\r\n--" + boundary + "--\r\n", new UTF8Encoding(false));
        }

        internal static void Xml(string path, List<string[]> table)
        {
            var data = new DataTable("Export");
            foreach (var caption in table[0])
                data.Columns.Add(caption);
            foreach (var row in table.Skip(1))
                data.Rows.Add(row);
            data.WriteXml(path);
        }

        internal static void NotSupported(string format)
        {
            throw new NotSupportedException("Экспорт в " + format + " не поддерживается: этот формат строит генератор документов DevExpress, "
                + "которого в заменителе (stubs/DevExpress) нет. Без него пишутся TXT, CSV, HTML, MHT и XML.");
        }

        static string HtmlPage(List<string[]> table)
        {
            var html = new StringBuilder("<html>\r\n<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head>\r\n<body>\r\n<table border=\"1\">\r\n");
            for (int i = 0; i < table.Count; i++)
                html.Append("<tr>").Append(string.Concat(table[i].Select(x => (i == 0 ? "<th>" : "<td>") + x.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + (i == 0 ? "</th>" : "</td>"))))
                    .Append("</tr>\r\n");
            return html.Append("</table>\r\n</body>\r\n</html>\r\n").ToString();
        }
    }
}
