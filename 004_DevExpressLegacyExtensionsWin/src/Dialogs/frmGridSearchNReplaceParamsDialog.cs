/*
 * Collects find-and-replace settings for a grid view. The constructor lists each column's field
 * name in a checked list, with visible columns pre-checked. The Params getter reads the controls
 * at the moment it is called, so it is meant to be read after the dialog closes with OK. The grid
 * view kept from construction is used only to fetch selected row handles.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Legacy.Extensions.Win.Dialogs
{
    /// <summary>
    /// Параметры замены в значениях таблицы: что и на что заменить, флаги поиска и колонки.
    /// Видимые колонки отмечены сразу.
    /// </summary>
    public class frmGridSearchNReplaceParamsDialog : XtraForm
    {
        private Label labelSource;
        private TextBox textSource;
        private Label labelTarget;
        private TextBox textTarget;
        private CheckBox checkCaseSensitive;
        private CheckBox checkWholeWord;
        private CheckBox checkUseRegEx;
        private CheckBox checkUseWildcards;
        private CheckBox checkReplaceAllMatches;
        private CheckBox checkSearchOnlySelectedRows;
        private Label labelFields;
        private CheckedListBox listFields;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private readonly GridView _gridView;

        public frmGridSearchNReplaceParamsDialog(GridView iGridView)
        {
            // InitializeComponent must run first because listFields is created there, and the loop
            // below would otherwise add to a null list.
            InitializeComponent();
            _gridView = iGridView;
            foreach (var column in iGridView.Columns)
                listFields.Items.Add(column.FieldName, column.Visible);
        }

        /// <summary>
        /// Параметры по введённым значениям; строки - выделенные, если отмечен поиск только в них,
        /// иначе все видимые.
        /// </summary>
        public GridSearchNReplaceParams Params
        {
            get
            {
                // Each read builds a new object. RowHandles stays null unless only selected rows
                // are searched, and FieldNames keeps the checked names in list order.
                return new GridSearchNReplaceParams
                {
                    Source = textSource.Text,
                    Target = textTarget.Text,
                    CaseSensitive = checkCaseSensitive.Checked,
                    WholeWord = checkWholeWord.Checked,
                    UseRegEx = checkUseRegEx.Checked,
                    UseWildcards = checkUseWildcards.Checked,
                    ReplaceAllMatches = checkReplaceAllMatches.Checked,
                    SearchOnlySelectedRows = checkSearchOnlySelectedRows.Checked,
                    RowHandles = checkSearchOnlySelectedRows.Checked ? _gridView.GetSelectedRows().ToList() : null,
                    FieldNames = listFields.CheckedItems.Cast<string>().ToList()
                };
            }
        }

        /// <summary>
        /// The controls sit at fixed pixel positions and the all-matches box starts checked. The OK
        /// and Cancel buttons set DialogResult, so Enter and Escape close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSource = new Label();
            this.textSource = new TextBox();
            this.labelTarget = new Label();
            this.textTarget = new TextBox();
            this.checkCaseSensitive = new CheckBox();
            this.checkWholeWord = new CheckBox();
            this.checkUseRegEx = new CheckBox();
            this.checkUseWildcards = new CheckBox();
            this.checkReplaceAllMatches = new CheckBox();
            this.checkSearchOnlySelectedRows = new CheckBox();
            this.labelFields = new Label();
            this.listFields = new CheckedListBox();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.labelSource.Location = new Point(12, 15);
            this.labelSource.Size = new Size(90, 20);
            this.labelSource.Text = "Найти:";
            this.textSource.Location = new Point(110, 12);
            this.textSource.Size = new Size(290, 20);
            this.labelTarget.Location = new Point(12, 41);
            this.labelTarget.Size = new Size(90, 20);
            this.labelTarget.Text = "Заменить на:";
            this.textTarget.Location = new Point(110, 38);
            this.textTarget.Size = new Size(290, 20);
            this.checkCaseSensitive.Location = new Point(12, 66);
            this.checkCaseSensitive.Size = new Size(190, 20);
            this.checkCaseSensitive.Text = "Учитывать регистр";
            this.checkWholeWord.Location = new Point(210, 66);
            this.checkWholeWord.Size = new Size(190, 20);
            this.checkWholeWord.Text = "Слово целиком";
            this.checkUseRegEx.Location = new Point(12, 90);
            this.checkUseRegEx.Size = new Size(190, 20);
            this.checkUseRegEx.Text = "Регулярное выражение";
            this.checkUseWildcards.Location = new Point(210, 90);
            this.checkUseWildcards.Size = new Size(190, 20);
            this.checkUseWildcards.Text = "Подстановочные знаки * и ?";
            this.checkReplaceAllMatches.Checked = true;
            this.checkReplaceAllMatches.Location = new Point(12, 114);
            this.checkReplaceAllMatches.Size = new Size(190, 20);
            this.checkReplaceAllMatches.Text = "Все вхождения в ячейке";
            this.checkSearchOnlySelectedRows.Location = new Point(210, 114);
            this.checkSearchOnlySelectedRows.Size = new Size(190, 20);
            this.checkSearchOnlySelectedRows.Text = "Только выделенные строки";
            this.labelFields.Location = new Point(12, 142);
            this.labelFields.Size = new Size(200, 18);
            this.labelFields.Text = "Колонки:";
            this.listFields.CheckOnClick = true;
            this.listFields.Location = new Point(12, 160);
            this.listFields.Size = new Size(388, 154);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(12, 324);
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.Text = "Заменить";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(300, 324);
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.Text = "Отмена";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(412, 366);
            this.Controls.AddRange(new Control[] { this.labelSource, this.textSource, this.labelTarget, this.textTarget,
                this.checkCaseSensitive, this.checkWholeWord, this.checkUseRegEx, this.checkUseWildcards,
                this.checkReplaceAllMatches, this.checkSearchOnlySelectedRows, this.labelFields, this.listFields,
                this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGridSearchNReplaceParamsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Замена в значениях";
            this.ResumeLayout(false);
        }
    }
}
