/*
 * Provides a WinForms user control that lists files in a DevExpress grid, plus the FileItem row
 * type it binds to. FileItem's constructor reads a file's metadata and MD5 from disk. The control
 * shows those rows through a BindingSource, grouped and sorted by folder. Callers supply a list
 * through SetDataSource, move the cursor with JumpToItem and read back the choice with
 * GetSelectedItems or GetFocusedItem. Cursor moves are relayed as BeforePositionChanged from the
 * grid, which can be cancelled, and PositionChanged from the BindingSource.
 */
using System;
using System.IO;
using Garvanix.Extensions;
using JalviRa.Helpers;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Legacy.Extensions.Win.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Imaging;
using DevExpress.Images;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;

namespace Core.Legacy.Components.Files
{
    /// <summary>
    /// Its property names match the column FieldName values set in InitializeComponent, so renaming
    /// a property unbinds its column.
    /// </summary>
    public class FileItem
    {
        [DisplayName("Полное наименование")] public String Name { get; set; }

        [DisplayName("Наименование")] public String ShortName { get; set; }

        [DisplayName("Папка")] public String Dir { get; set; }

        [DisplayName("Дата изменения")] public DateTime LastDateTime { get; set; }

        [DisplayName("Размер")] public String FileSize { get; set; }

        [DisplayName("Данные")] public String Data { get; set; }

        [DisplayName("MD5")] public String Md5 { get; set; }

        public Guid ID { get; set; }

        public FileItem()
        {
            //Required for Serialization
        }

        /// <summary>
        /// The file must exist, because fi.Length throws otherwise. Name keeps the path exactly as
        /// passed, while Dir comes from FileInfo. Each instance gets a fresh ID, so two items for
        /// the same path stay distinct.
        /// </summary>
        public FileItem(String iFileName)
        {
            ID = Guid.NewGuid();
            Name = iFileName;
            ShortName = Path.GetFileName(iFileName);
            FileInfo fi = new FileInfo(iFileName);
            LastDateTime = fi.LastWriteTime;
            // The size is stored as formatted text, so the grid sorts and filters this column as
            // strings, not by byte count.
            FileSize = FileHelper.PrettyPrintSize(fi.Length);
            Md5 = HashHelper.GetFileMD5(iFileName);
            Dir = fi.DirectoryName;
        }

        public override String ToString()
        {
            return Name;
        }
    }

    /// <summary> 
    /// Implements a common file manager control.
    /// </summary>
    public class RFileGrid : XtraUserControl
    {
        private DevExpress.XtraGrid.GridControl gridFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFiles;
        private DevExpress.Utils.ImageCollection imageCollection;
        private System.Windows.Forms.BindingSource bsItems;
        private GridColumn colID;
        private GridColumn colName;
        private GridColumn colShortName;
        private GridColumn colDir;
        private GridColumn colFileSize;
        private GridColumn colLastDateTime;
        private GridColumn colMd5;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riFileName;
        private GridColumn colData;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Maps straight onto the grid view option, whose MultiSelectMode is set to
        /// CheckBoxRowSelect in InitializeComponent.
        /// </summary>
        public bool AllowMultiSelect
        {
            get { return gridViewFiles.OptionsSelection.MultiSelect; }
            set { gridViewFiles.OptionsSelection.MultiSelect = value; }
        }

        /// <summary>
        /// Handlers receive the grid's own RowAllowEventArgs, so setting e.Allow to false keeps
        /// focus on the current row.
        /// </summary>
        public event RowAllowEventHandler BeforePositionChanged;

        /// <summary>
        /// Raised on every BindingSource position change, with this control as sender and empty
        /// args.
        /// </summary>
        public event EventHandler PositionChanged;

        #region Methods: Public

        public RFileGrid()
        {
            //!Без нее всё рушится
            InitializeComponent();
        }

        public void SetDataSource(object iDataSourceItemList)
        {
            bsItems.DataSource = iDataSourceItemList;
        }

        public void ClearDataSource()
        {
            // Setting the FileItem type instead of null leaves the BindingSource with no rows but
            // keeps the item schema the columns bind to.
            bsItems.DataSource = typeof (FileItem);
        }

        public void ResetDataSourceBindings()
        {
            // Passing false means only item values are re-read, not the schema.
            bsItems.ResetBindings(false);
        }

        /// <summary>
        /// Устанавливает курсор на указанный объект списка, 
        /// если этот список, в данный момент представлен 
        /// </summary>
        public void JumpToItem(FileItem iDataSourceItem)
        {
            // A null item is ignored, and the cursor stays where it was.
            if (iDataSourceItem != null)
            {
                // The index refers to the bound list, not to the grid's sorted and grouped row
                // order.
                bsItems.Position = bsItems.IndexOf(iDataSourceItem);
                /* Почему-то, даже, при препаративном установлении 
                   значения свойства Position (см. выше), курсор остается прежней строке
                   пришлось добавить следующий хак:
                   Если в источнике данных отображается всего одна запись
                   значит уже установленный курсор (!выше) - на неё и указывает,
                   следовательно перемещать/фокусировать ничего не нужно
                */
                if (bsItems.List.Count == 1) gridViewFiles.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// Возвращает выбранные в списке объекты 
        /// </summary>
        public List<T> GetSelectedItems<T>() where T : FileItem
        {
            // Reads the selection from the grid view. It can differ from the BindingSource current
            // item that GetFocusedItem returns.
            List<T> files = gridViewFiles.GetSelectedRowsData<T>();
            return files;
        }

        /// <summary>
        /// Возвращает выбранный в списке объекты 
        /// </summary>
        public T GetFocusedItem<T>() where T : FileItem
        {
            // Returns null when no row is current, before any conversion is tried.
            if (bsItems.Current == null) return null;
            return bsItems.Current.To<T>();
        }

        #endregion

        #region Methods:Events

        //Одно из двух событий DevExpress.XtraGrid.Views.Grid.GridView, которые, не смотря на свои названия, срабатывают 
        //при перемещении курсора В ДРУГУЮ строку. И, только один из них (BeforeLeaveRow) можно запретить 
        //можно реализовать обработку события.
        private void gridViewFiles_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            if (BeforePositionChanged != null) BeforePositionChanged(sender, e);
        }

        private void bsItems_PositionChanged(object sender, EventArgs e)
        {
            if (PositionChanged != null)
                PositionChanged(this, new EventArgs());

        }
        #endregion

        private void bsItems_DataError(object sender, BindingManagerDataErrorEventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns bsItems and imageCollection. The grid is a child
            // control and is disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFileGrid));
            this.gridFiles = new DevExpress.XtraGrid.GridControl();
            this.bsItems = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFileName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDir = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riDate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colMd5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFiles
            // 
            this.gridFiles.DataSource = this.bsItems;
            this.gridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFiles.Location = new System.Drawing.Point(0, 0);
            this.gridFiles.MainView = this.gridViewFiles;
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riDateEdit,
            this.riDate,
            this.riFileName});
            this.gridFiles.Size = new System.Drawing.Size(533, 535);
            this.gridFiles.TabIndex = 0;
            this.gridFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFiles});
            // 
            // bsItems
            // 
            this.bsItems.DataSource = typeof(Core.Legacy.Components.Files.FileItem);
            this.bsItems.DataError += new System.Windows.Forms.BindingManagerDataErrorEventHandler(this.bsItems_DataError);
            this.bsItems.PositionChanged += new System.EventHandler(this.bsItems_PositionChanged);
            // 
            // gridViewFiles
            // 
            this.gridViewFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colName,
            this.colShortName,
            this.colDir,
            this.colFileSize,
            this.colLastDateTime,
            this.colMd5,
            this.colData});
            this.gridViewFiles.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewFiles.GridControl = this.gridFiles;
            this.gridViewFiles.GroupCount = 1;
            this.gridViewFiles.GroupFormat = "[#image]{1} {2}";
            this.gridViewFiles.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Dir", null, "")});
            this.gridViewFiles.HtmlImages = this.imageCollection;
            this.gridViewFiles.Images = this.imageCollection;
            this.gridViewFiles.Name = "gridViewFiles";
            this.gridViewFiles.OptionsBehavior.AllowGroupExpandAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewFiles.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewFiles.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridViewFiles.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewFiles.OptionsFilter.DefaultFilterEditorView = DevExpress.XtraEditors.FilterEditorViewMode.VisualAndText;
            this.gridViewFiles.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridViewFiles.OptionsFind.AlwaysVisible = true;
            this.gridViewFiles.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewFiles.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gridViewFiles.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewFiles.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            this.gridViewFiles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewFiles.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewFiles.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewFiles.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewFiles.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewFiles.OptionsView.ColumnAutoWidth = false;
            this.gridViewFiles.OptionsView.ShowFooter = true;
            this.gridViewFiles.OptionsView.ShowGroupPanel = false;
            this.gridViewFiles.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDir, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewFiles.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gridViewFiles_BeforeLeaveRow);
            // 
            // colID
            // 
            this.colID.ColumnEdit = this.riDateEdit;
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // riDateEdit
            // 
            this.riDateEdit.AutoHeight = false;
            this.riDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riDateEdit.Name = "riDateEdit";
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colShortName
            // 
            this.colShortName.ColumnEdit = this.riFileName;
            this.colShortName.FieldName = "ShortName";
            this.colShortName.Name = "colShortName";
            this.colShortName.OptionsColumn.ReadOnly = true;
            this.colShortName.Visible = true;
            this.colShortName.VisibleIndex = 0;
            this.colShortName.Width = 158;
            // 
            // riFileName
            // 
            this.riFileName.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("riFileName.Appearance.Image")));
            this.riFileName.Appearance.Options.UseImage = true;
            this.riFileName.AutoHeight = false;
            this.riFileName.Name = "riFileName";
            // 
            // colDir
            // 
            this.colDir.FieldName = "Dir";
            this.colDir.ImageOptions.ImageIndex = 0;
            this.colDir.Name = "colDir";
            this.colDir.OptionsColumn.ReadOnly = true;
            this.colDir.Visible = true;
            this.colDir.VisibleIndex = 3;
            // 
            // colFileSize
            // 
            this.colFileSize.FieldName = "FileSize";
            this.colFileSize.Name = "colFileSize";
            this.colFileSize.OptionsColumn.ReadOnly = true;
            this.colFileSize.Visible = true;
            this.colFileSize.VisibleIndex = 1;
            this.colFileSize.Width = 71;
            // 
            // colLastDateTime
            // 
            this.colLastDateTime.ColumnEdit = this.riDate;
            this.colLastDateTime.DisplayFormat.FormatString = "g";
            this.colLastDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colLastDateTime.FieldName = "LastDateTime";
            this.colLastDateTime.MaxWidth = 105;
            this.colLastDateTime.MinWidth = 105;
            this.colLastDateTime.Name = "colLastDateTime";
            this.colLastDateTime.OptionsColumn.ReadOnly = true;
            this.colLastDateTime.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colLastDateTime.Visible = true;
            this.colLastDateTime.VisibleIndex = 2;
            this.colLastDateTime.Width = 105;
            // 
            // riDate
            // 
            this.riDate.AutoHeight = false;
            this.riDate.DisplayFormat.FormatString = "g";
            this.riDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riDate.EditFormat.FormatString = "g";
            this.riDate.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riDate.Name = "riDate";
            // 
            // colMd5
            // 
            this.colMd5.FieldName = "Md5";
            this.colMd5.Name = "colMd5";
            this.colMd5.OptionsColumn.ReadOnly = true;
            // 
            // colData
            // 
            this.colData.FieldName = "Data";
            this.colData.Name = "colData";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.InsertGalleryImage("open_16x16.png", "images/actions/open_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/open_16x16.png"), 0);
            this.imageCollection.Images.SetKeyName(0, "open_16x16.png");
            this.imageCollection.InsertGalleryImage("listbox_16x16.png", "images/filter%20elements/listbox_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/filter%20elements/listbox_16x16.png"), 1);
            this.imageCollection.Images.SetKeyName(1, "listbox_16x16.png");
            // 
            // RFileGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridFiles);
            this.Name = "RFileGrid";
            this.Size = new System.Drawing.Size(533, 535);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
