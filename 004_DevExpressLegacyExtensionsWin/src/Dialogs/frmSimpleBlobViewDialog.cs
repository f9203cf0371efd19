/*
 * Shows a cell value read-only. A byte array becomes hex pairs separated by spaces, so {0x0A,
 * 0xFF} shows "0A FF"; any other value shows the passed text rather than the value itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Legacy.Extensions.Win.Dialogs
{
    /// <summary>
    /// Просмотр значения ячейки: текст значения, для массива байт - его шестнадцатеричная запись.
    /// </summary>
    public class frmSimpleBlobViewDialog : XtraForm
    {
        private MemoEdit memoValue;
        private SimpleButton btnClose;

        public frmSimpleBlobViewDialog(object iValue, string iText)
        {
            InitializeComponent();
            var bytes = iValue as byte[];
            memoValue.Text = bytes != null ? BitConverter.ToString(bytes).Replace("-", " ") : iText;
        }

        private void InitializeComponent()
        {
            this.memoValue = new MemoEdit();
            this.btnClose = new SimpleButton();
            this.memoValue.Properties.BeginInit();
            this.SuspendLayout();
            this.memoValue.Dock = DockStyle.Fill;
            this.memoValue.Name = "memoValue";
            this.memoValue.Properties.ReadOnly = true;
            this.memoValue.Properties.ScrollBars = ScrollBars.Both;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Закрыть";
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.memoValue);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "frmSimpleBlobViewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Просмотр значения";
            this.memoValue.Properties.EndInit();
            this.ResumeLayout(false);
        }
    }
}
