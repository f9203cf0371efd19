/*
 * Shows an object in a property grid that writes edits straight into the object, so there is no OK
 * step; the Close button only dismisses the dialog with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Legacy.Extensions.Win.Dialogs
{
    /// <summary>
    /// Редактор свойств объекта: PropertyGrid, изменения пишутся в объект сразу.
    /// </summary>
    public class frmPropertyEditDialog : XtraForm
    {
        private PropertyGrid propertyGrid;
        private SimpleButton btnClose;

        public frmPropertyEditDialog(object iObject)
        {
            InitializeComponent();
            propertyGrid.SelectedObject = iObject;
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Name = "propertyGrid";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Закрыть";
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(420, 520);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "frmPropertyEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование свойств";
            this.ResumeLayout(false);
        }
    }
}
