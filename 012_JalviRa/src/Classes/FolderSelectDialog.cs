/*
 * Opens the WinForms FolderBrowserDialog at InitialDirectory, starting with an empty path when
 * that is null, and returns the dialog's own result.
 */
using System.Windows.Forms;

namespace JalviRa.Classes
{
    /// <summary>
    /// Диалог выбора папки
    /// </summary>
    public class FolderSelectDialog
    {
        /// <summary>
        /// Выбор нескольких папок; диалог выбирает одну папку
        /// </summary>
        public bool MultiSelect { get; set; }

        public string InitialDirectory { get; set; }

        public string SelectedPath { get; private set; }

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = InitialDirectory ?? "", ShowNewFolderButton = true })
            {
                var result = dialog.ShowDialog();
                // SelectedPath changes only on OK. After Cancel it keeps the folder from an
                // earlier successful call, or null.
                if (result == DialogResult.OK)
                    SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
