/*
 * Lets the user check entries from text-object pairs. The list box holds only the texts, and
 * SelectedItems maps checked indices back through the stored list, which keeps the same order. In
 * single-select mode the ItemCheck handler clears the other checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Legacy.Extensions.Win.Dialogs
{
    /// <summary>
    /// Выбор элементов из списка пар "текст - объект"; SelectedItems - объекты отмеченных строк.
    /// Без множественного выбора отмечается не более одной строки.
    /// </summary>
    public class frmSelectElementsDialog : XtraForm
    {
        private CheckedListBox listElements;
        private PanelControl panelButtons;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private readonly List<Tuple<string, object>> _elements;
        private readonly bool _multiSelect;

        public frmSelectElementsDialog(IEnumerable<Tuple<string, object>> iElements, bool iMultiSelect)
        {
            InitializeComponent();
            _elements = iElements.ToList();
            _multiSelect = iMultiSelect;
            foreach (var element in _elements)
                listElements.Items.Add(element.Item1);
        }

        public List<object> SelectedItems
        {
            get { return listElements.CheckedIndices.Cast<int>().Select(i => _elements[i].Item2).ToList(); }
        }

        private void listElements_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Unchecking, and any change in multi-select mode, is left alone. For example, with
            // item 2 checked, checking item 5 clears item 2.
            if (_multiSelect || e.NewValue != CheckState.Checked)
                return;
            // The indices are copied first because SetItemChecked changes CheckedIndices during
            // the walk. e.Index is skipped because its new state applies after the event.
            foreach (int index in listElements.CheckedIndices.Cast<int>().ToList())
                if (index != e.Index)
                    listElements.SetItemChecked(index, false);
        }

        private void InitializeComponent()
        {
            this.listElements = new CheckedListBox();
            this.panelButtons = new PanelControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.panelButtons.BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.listElements.CheckOnClick = true;
            this.listElements.Dock = DockStyle.Fill;
            this.listElements.Name = "listElements";
            this.listElements.ItemCheck += new ItemCheckEventHandler(this.listElements_ItemCheck);
            this.panelButtons.Controls.Add(this.btnOk);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(360, 39);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(12, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.Text = "Выбрать";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(248, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.Text = "Отмена";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(360, 400);
            this.Controls.Add(this.listElements);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmSelectElementsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Выбор элементов";
            this.panelButtons.EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
