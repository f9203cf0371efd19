/*
 * Fills a tree once, in the constructor: one top node per table row, numbered from 1, with one
 * child node per column reading "name = value".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Legacy.Extensions.Win.Dialogs
{
    /// <summary>
    /// Просмотр таблицы в виде дерева: строка - узел, её колонки - дочерние узлы "колонка = значение".
    /// </summary>
    public class frmTreeViewDialog : XtraForm
    {
        private TreeView treeView;
        private SimpleButton btnClose;

        public frmTreeViewDialog(DataTable iTable)
        {
            InitializeComponent();
            for (int i = 0; i < iTable.Rows.Count; i++)
            {
                var rowNode = treeView.Nodes.Add("Строка " + (i + 1));
                // Convert.ToString turns DBNull into an empty string, so a null cell shows as
                // "Name = ".
                foreach (DataColumn column in iTable.Columns)
                    rowNode.Nodes.Add(column.ColumnName + " = " + Convert.ToString(iTable.Rows[i][column]));
            }
        }

        private void InitializeComponent()
        {
            this.treeView = new TreeView();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.Name = "treeView";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Закрыть";
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(500, 500);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "frmTreeViewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Просмотр в виде дерева";
            this.ResumeLayout(false);
        }
    }
}
