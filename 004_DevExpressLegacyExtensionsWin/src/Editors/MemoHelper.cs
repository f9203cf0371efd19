/*
 * Appends text lines to a MemoEdit through its mask box, adding a line break only when one is
 * needed, and reads the lines back as a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanix.Extensions;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class MemoHelper
	{
		/// <summary>
		/// Добавляет строку в MemoEdit при этом проверяя, нуже ли добавлять перевод строки
		/// </summary>
		public static void AddLine(this MemoEdit iMemoEdit, string iLine)
		{
			if (iLine == null) return;
			if (iMemoEdit.Lines.Any())
			{
				var lastLine = iMemoEdit.Lines.Last();
				// An empty last line means the text is empty or already ends with a break, so the
				// line goes in directly; e.g. "a\r\n" plus "b" and "a" plus "b" both give
				// "a\r\nb".
				if (lastLine.IsEmpty())
					iMemoEdit.MaskBox.AppendText(iLine);
				else
					iMemoEdit.MaskBox.AppendText("\r\n" + iLine);
			}
			else
				iMemoEdit.MaskBox.AppendText(iLine);
		}

		public static void AddLines(this MemoEdit iMemoEdit, IEnumerable<string> iLines)
		{
			// A null sequence does nothing, and null lines inside it are skipped by AddLine.
			if (iLines == null) return;
			foreach (var line in iLines)
			{
				AddLine(iMemoEdit, line);
			}
		}

        public static List<string> GetLines(this MemoEdit iMemoEdit)
        {
            return iMemoEdit.Lines.ToList();
        }
	}
}
