/*
 * Shows an exception in a modal window, with the message in the top box and a report in the
 * scrolling box below. The report lists the six version and location properties, then the
 * exception's full text. The caller must set these properties before calling ShowException, and
 * any it leaves unset print as empty after their labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Open.Kkm.Com
{
    /// <summary>
    /// Окно ошибки COM-компоненты: текст ошибки и сведения о компоненте, драйвере и кассе
    /// </summary>
    public class frmException : Form
    {
        private readonly TextBox memoInfo;
        private readonly TextBox memoDetailInfo;

        public string ComVersion { get; set; }
        public string DriverVersion { get; set; }
        public string FirmwareVersion { get; set; }
        public string PlatformVersion { get; set; }
        public string DeviceName { get; set; }
        public string AppDir { get; set; }

        public frmException()
        {
            memoInfo = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Top, Height = 80 };
            memoDetailInfo = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false };
            var btnClose = new Button { Text = "Закрыть", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

            // Docked controls are laid out in reverse order of adding, so the Fill box goes first
            // and takes whatever space the top box and bottom button leave.
            Controls.Add(memoDetailInfo);
            Controls.Add(memoInfo);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
            ClientSize = new Size(600, 400);
            Text = "Ошибка ККМ (COM-компонента)";
        }

        /// <summary>
        /// Показать ошибку (модально)
        /// </summary>
        public void ShowException(Exception ex)
        {
            memoInfo.Text = ex.Message;
            // The exception's string form adds its type and stack trace to the message already
            // shown above.
            memoDetailInfo.Text =
                "Версия COM-компоненты: " + ComVersion + "\r\n" +
                "Версия драйвера: " + DriverVersion + "\r\n" +
                "Версия прошивки: " + FirmwareVersion + "\r\n" +
                "Платформа: " + PlatformVersion + "\r\n" +
                "Касса: " + DeviceName + "\r\n" +
                "Папка программы: " + AppDir + "\r\n" +
                "\r\n" + ex;

            // The call blocks until the window closes. Enter, Escape and the button all close it,
            // since the button is both accept and cancel button and returns Cancel.
            ShowDialog();
        }
    }
}
