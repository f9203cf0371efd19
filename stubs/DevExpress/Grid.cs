// Stand-in for the DevExpress WinForms suite: grid control and grid view, built on a WinForms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    /// <summary>A DataGridView showing the rows of DataSource through MainView, with an optional caption and navigator.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        bool initializing, useNavigator;
        internal readonly DataGridView Grid = new ViewGrid();
        internal readonly Label Caption = new Label();
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        /// <summary>
        /// Unlike the DevExpress filter panel, which shows the active filter's text, this bar only
        /// says that a filter is on, and a click on it clears every filter.
        /// </summary>
        internal readonly LinkLabel FilterBar = new LinkLabel { Dock = DockStyle.Bottom, Text = "Включен фильтр. Показать все строки", Visible = false };

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = SystemColors.Window;
            Caption.Dock = DockStyle.Top;
            Caption.TextAlign = ContentAlignment.MiddleCenter;
            Caption.Visible = false;
            EmbeddedNavigator = new ControlNavigator { Visible = false };
            Controls.Add(Grid);
            Controls.Add(Caption);
            Controls.Add(EmbeddedNavigator);
            Controls.Add(Footer);
            Controls.Add(FilterBar);
            FilterBar.LinkClicked += (s, e) => (mainView as ColumnView)?.ActiveFilter.Clear();
            Footer.Paint += (s, e) => (mainView as GridView)?.PaintFooter(e.Graphics);
            Grid.Paint += (s, e) => Footer.Invalidate();
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Attach(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    ViewCollection.AddRange(new[] { value });
                }
                Attach();
            }
        }

        public ControlNavigator EmbeddedNavigator { get; }

        public bool UseEmbeddedNavigator
        {
            get { return useNavigator; }
            set { useNavigator = value; EmbeddedNavigator.Visible = value; }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views => ViewCollection;

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Attach();
        }

        internal void Attach()
        {
            if (!initializing)
                (mainView as ColumnView)?.Attach(this);
        }
    }

    public class ViewRepositoryCollection
    {
        readonly List<BaseView> list = new List<BaseView>();

        public void AddRange(BaseView[] views)
        {
            list.AddRange(views.Where(x => !list.Contains(x)));
        }

        public BaseView this[int index] => list[index];
    }

    public class GridSummaryItem
    {
        public string FieldName { get; internal set; }
        public object Tag { get; set; }
        internal SummaryItemType SummaryType { get; set; }
        internal string DisplayFormat { get; set; }
        internal bool Shown;
        internal Action Changed = () => { };

        public void SetSummary(SummaryItemType summaryType, string displayFormat)
        {
            SummaryType = summaryType;
            DisplayFormat = displayFormat;
            Shown = true;
            Changed();
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem { }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The footer-column argument is ignored. Group summaries are never computed or shown,
        /// because rows are never grouped here; DevExpress shows them in group rows.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }

    public class GridGroupSummaryItemCollection : IEnumerable
    {
        readonly List<GridSummaryItem> list = new List<GridSummaryItem>();

        public void AddRange(GridSummaryItem[] items)
        {
            list.AddRange(items);
        }

        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName)
        {
            var item = new GridGroupSummaryItem(summaryType, fieldName, null, "");
            list.Add(item);
            return item;
        }

        public void Remove(GridGroupSummaryItem item)
        {
            list.Remove(item);
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { List, CheckedList, Excel }
    public enum ColumnFilterType { Value }

    /// <summary>
    /// Only ReadOnly takes effect. AllowSize and FixedWidth are never applied, so users can resize
    /// any column, where DevExpress would lock its width.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// Neither popup setting is used. No filter button is drawn in the column headers, so a column
    /// filter comes only from code that sets FilterInfo.
    /// </summary>
    public class OptionsColumnFilter
    {
        public FilterPopupMode FilterPopupMode { get; set; }
        public ExcelFilterNumericValuesTabFilterType PopupExcelFilterNumericValuesTabFilterType { get; set; }
    }

    public class GridColumnImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A column's filter: a condition, or the column's value equal to the given one.</summary>
    public class ColumnFilterInfo
    {
        readonly CriteriaOperator criteria;
        readonly object value;

        public ColumnFilterInfo(CriteriaOperator filterCriteria)
        {
            criteria = filterCriteria;
        }

        /// <summary>
        /// The filter type and the filter string are ignored. The filter is built from value alone
        /// and compared with the column's field.
        /// </summary>
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString)
        {
            this.value = value;
        }

        internal bool Fits(GridColumn column, Func<string, object> values) =>
            (criteria ?? new BinaryOperator(column.FieldName, value)).Fits(values);
    }

    /// <summary>A grid column: the field it shows, whether and where it is shown, its width and editor.</summary>
    public class GridColumn
    {
        int visibleIndex = -1, width = 75;
        ColumnFilterInfo filterInfo;
        internal ColumnView View;

        public GridColumn()
        {
            SummaryItem.Changed = () => View?.GridControl?.Footer.Invalidate();
        }

        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string FieldName { get; set; } = "";
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        /// <summary>
        /// MaxWidth is never applied to the shown column, unlike DevExpress, which keeps resizing
        /// within it.
        /// </summary>
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public int Width
        {
            get { return width; }
            set { width = value; View?.ApplyWidth(this); }
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value; View?.ApplyFilter(); }
        }

        /// <summary>
        /// DisplayText mode is ignored. Filters always test the cell's value through
        /// GetRowCellValue, never its shown text.
        /// </summary>
        public ColumnFilterMode FilterMode { get; set; }
        public bool ShowUnboundExpressionMenu { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>The calculated column's expression over the row's fields, as the unbound expression editor sets it ([Price] * 2).</summary>
        internal string UnboundExpression { get; set; }
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value != Visible)
                    VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; View?.Rebuild(); }
        }

        public int AbsoluteIndex => View?.Columns.List.IndexOf(this) ?? -1;
        public int ColumnHandle => AbsoluteIndex;
        public Type ColumnType => View?.Property(FieldName)?.PropertyType ?? typeof(object);
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        internal readonly List<GridColumn> List = new List<GridColumn>();
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The column bound to the given field.</summary>
        public GridColumn this[string fieldName] => List.FirstOrDefault(x => x.FieldName == fieldName);

        public int Count => List.Count;

        public void Add(GridColumn column)
        {
            AddRange(new[] { column });
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
                column.View = view;
            List.AddRange(columns);
            view.Rebuild();
        }

        public IEnumerator<GridColumn> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        /// <summary>
        /// The column and the sort order are dropped, and SortInfo.AddRange does nothing. Rows keep
        /// the data source's order, where DevExpress sorts the view by them.
        /// </summary>
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { }
    }

    public class GridColumnSortInfoCollection
    {
        public void AddRange(GridColumnSortInfo[] infos) { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ColumnFilterPopupMode { Classic, Excel }

    public class BaseViewInfo { }

    public class ViewFilter
    {
        internal Action Cleared = () => { };

        public void Clear() => Cleared();
    }

    public class ColumnViewOptionsFilter
    {
        public FilterEditorViewMode DefaultFilterEditorView { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowAllowEventArgs : EventArgs { }

    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        internal RowObjectEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        internal ValidateRowEventArgs(int rowHandle) : base(rowHandle) { }

        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public bool IsGetData { get; internal set; }
        public object Row { get; internal set; }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public string ViewCaption { get; set; }
        public BaseGridController DataController { get; } = new BaseGridController();

        public virtual object GetRow(int rowHandle) => null;
        public virtual int RowCount => 0;

        /// <summary>
        /// This event is declared but never raised here. Values typed in that cannot be converted
        /// are dropped by the grid's DataError handler instead, where DevExpress raises this event.
        /// </summary>
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event KeyEventHandler KeyDown;

        internal void OnKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        /// <summary>
        /// This always returns a new plain BaseViewInfo, never the view's own view info, so a cast
        /// to WinExplorerViewInfo fails here. DevExpress returns the view's own info object.
        /// </summary>
        public BaseViewInfo GetViewInfo() => new BaseViewInfo();

        /// <summary>
        /// Both methods do nothing. Changes made between them take effect at once, while DevExpress
        /// holds back updates and repainting until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ExportToCsv(string path) => Export.Csv(path, ExportTable());
        public void ExportToHtml(string path) => Export.Html(path, ExportTable());
        public void ExportToMht(string path) => Export.Mht(path, ExportTable());
        /// <summary>
        /// PDF, RTF, XLS and XLSX throw NotSupportedException here, where DevExpress writes the
        /// file.
        /// </summary>
        public void ExportToPdf(string path) => Export.NotSupported("PDF");
        public void ExportToRtf(string path) => Export.NotSupported("RTF");
        public void ExportToText(string path) => Export.Text(path, ExportTable());
        public void ExportToXls(string path) => Export.NotSupported("XLS");
        public void ExportToXlsx(string path) => Export.NotSupported("XLSX");

        /// <summary>The shown columns' captions, then the display texts of the shown rows.</summary>
        List<string[]> ExportTable()
        {
            var grid = (this as ColumnView)?.Grid;
            var columns = grid?.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).ToList() ?? new List<DataGridViewColumn>();
            var rows = grid?.Rows.Cast<DataGridViewRow>().Where(x => x.Visible && !x.IsNewRow) ?? new DataGridViewRow[0];
            return new[] { columns.Select(x => x.HeaderText).ToArray() }
                .Concat(rows.Select(row => columns.Select(x => Convert.ToString(row.Cells[x.Index].FormattedValue)).ToArray())).ToList();
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>
    /// Rows of the grid's data source in a DataGridView. Row handles are list indexes; the empty
    /// new-item row and "no row" have negative handles. Leaving a row raises BeforeLeaveRow and,
    /// if the row was edited or added, ValidateRow; an invalid row keeps the focus and is handled
    /// as InvalidRowException's ExceptionMode says. Focus changes raise FocusedRowChanged.
    /// </summary>
    public class ColumnView : BaseView
    {
        internal const int NewItemRowHandle = -2147483647;
        internal const int InvalidRowHandle = -2147483648;
        DataGridView grid;
        int lastFocused = InvalidRowHandle;
        bool rowDirty, quiet;
        GridColumn focusedColumn;
        CriteriaOperator activeFilterCriteria;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            DataController.List = () => List;
            ActiveFilter.Cleared = () =>
            {
                activeFilterCriteria = null;
                foreach (var column in Columns.List)
                    column.FilterInfo = null;
                ApplyFilter();
            };
        }

        public GridColumnCollection Columns { get; }
        public object Images { get; set; }
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ViewFilter ActiveFilter { get; } = new ViewFilter();
        public CriteriaOperator ActiveFilterCriteria
        {
            get { return activeFilterCriteria; }
            set { activeFilterCriteria = value; ApplyFilter(); }
        }

        /// <summary>The column of the current cell; set, the current cell moves to it in the focused row.</summary>
        public GridColumn FocusedColumn
        {
            get { return grid?.CurrentCell?.OwningColumn.Tag as GridColumn ?? focusedColumn; }
            set
            {
                focusedColumn = value;
                var cell = grid?.CurrentRow?.Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.OwningColumn.Tag == value);
                if (cell != null)
                    Quietly(() => grid.CurrentCell = cell);
            }
        }

        public event RowAllowEventHandler BeforeLeaveRow;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event ValidateRowEventHandler ValidateRow;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        internal IList List => GridControl?.DataSource == null ? null : ListBindingHelper.GetList(GridControl.DataSource) as IList;

        CurrencyManager Manager => (GridControl?.DataSource as ICurrencyManagerProvider)?.CurrencyManager
                                   ?? (GridControl?.DataSource != null && grid?.BindingContext != null ? grid.BindingContext[GridControl.DataSource] as CurrencyManager : null);

        internal PropertyDescriptor Property(string fieldName) =>
            GridControl?.DataSource == null ? null : ListBindingHelper.GetListItemProperties(GridControl.DataSource).Find(fieldName, false);

        public int FocusedRowHandle
        {
            get
            {
                var cell = grid?.CurrentCell;
                if (cell != null)
                    return grid.Rows[cell.RowIndex].IsNewRow ? NewItemRowHandle : cell.RowIndex;
                var manager = Manager;
                return manager != null && manager.Position >= 0 && manager.Position < manager.Count ? manager.Position : InvalidRowHandle;
            }
            set
            {
                if (value == FocusedRowHandle || !LeaveRow())
                    return;
                Quietly(() =>
                {
                    var column = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible);
                    if (column != null && value >= 0 && value < grid.Rows.Count)
                        grid.CurrentCell = grid.Rows[value].Cells[column.Index];
                    else if (Manager != null && value >= 0 && value < Manager.Count)
                        Manager.Position = value;
                });
                OnFocusChanged();
            }
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public int[] GetSelectedRows()
        {
            if (grid == null)
                return new int[0];
            return ((ViewGrid)grid).SelectedRowsOrCellRows().Where(x => !x.IsNewRow).Select(x => x.Index).ToArray();
        }

        public override object GetRow(int rowHandle)
        {
            var list = List;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        /// <summary>
        /// This counts every item of the data source, rows hidden by a filter included. DevExpress
        /// counts only the rows that pass the filter. DataRowCount below gives the same number.
        /// </summary>
        public override int RowCount => List?.Count ?? 0;
        public int DataRowCount => RowCount;

        /// <summary>Adds a new item to the data source and focuses it; it is validated when the focus leaves it.</summary>
        public void AddNewRow()
        {
            if (Manager != null && LeaveRow())
                AddRow();
        }

        void AddRow()
        {
            Quietly(() => Manager?.AddNew());
            rowDirty = true;
            OnFocusChanged();
        }

        public void DeleteRow(int rowHandle)
        {
            var list = List;
            if (list == null || rowHandle < 0 || rowHandle >= list.Count)
                return;
            rowDirty = false;
            // The current cell is let go first: Mono's grid otherwise leaves it on the removed row.
            Quietly(() => { if (grid != null) grid.CurrentCell = null; list.RemoveAt(rowHandle); });
            OnFocusChanged();
        }

        /// <summary>Marks the column's cell of the focused row (or the row itself) with the error text.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            var row = grid?.CurrentRow;
            if (row == null)
                return;
            var cell = column == null ? null : row.Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.OwningColumn.Tag == column);
            if (cell != null)
                cell.ErrorText = errorText;
            else
                row.ErrorText = errorText;
        }

        /// <summary>The field's value; an unbound column's value is its expression's, then what CustomUnboundColumnData gives.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column.UnboundType == UnboundColumnType.Bound)
                return row == null ? null : Property(column.FieldName)?.GetValue(row);
            var args = new CustomColumnDataEventArgs { Column = column, IsGetData = true, Row = row, Value = Evaluate(column.UnboundExpression, row) };
            CustomUnboundColumnData?.Invoke(this, args);
            return args.Value;
        }

        /// <summary>An expression over the row's fields, worked out by a DataTable's expression column; an error gives "#Err".</summary>
        internal object Evaluate(string expression, object row)
        {
            if (string.IsNullOrEmpty(expression))
                return null;
            using (var table = new DataTable())
            {
                var properties = ListBindingHelper.GetListItemProperties(GridControl.DataSource).Cast<PropertyDescriptor>().ToList();
                foreach (var property in properties)
                    table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                try
                {
                    // The expression is parsed with DataColumn.Expression syntax, not the
                    // DevExpress criteria language. Functions known only to the latter fail, so
                    // the cell shows "#Err".
                    table.Columns.Add("\u0001", typeof(object), expression);
                    if (row == null)
                        return null;
                    table.Rows.Add(properties.Select(x => x.GetValue(row) ?? DBNull.Value).ToArray());
                    return table.Rows[0][table.Columns.Count - 1];
                }
                catch (Exception) when (row != null)
                {
                    return "#Err";
                }
            }
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return Convert.ToString(GetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            var property = Property(fieldName);
            if (row == null || property == null)
                return;
            property.SetValue(row, value is string && property.PropertyType != typeof(string)
                ? property.Converter.ConvertFromString((string)value) : value);
            RefreshRow(rowHandle);
        }

        public object GetFocusedValue() => FocusedColumn == null ? null : GetRowCellValue(FocusedRowHandle, FocusedColumn);
        public string GetFocusedDisplayText() => Convert.ToString(GetFocusedValue());

        public void SetFocusedValue(object value)
        {
            if (FocusedColumn != null)
                SetRowCellValue(FocusedRowHandle, FocusedColumn.FieldName, value);
        }

        /// <summary>
        /// Both methods return their argument unchanged. With no sorting or grouping here, the
        /// visible index, the row handle and the data-source index are one number; DevExpress maps
        /// between them.
        /// </summary>
        public int GetVisibleRowHandle(int rowVisibleIndex) => rowVisibleIndex;
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;

        public void RefreshRow(int rowHandle)
        {
            if (grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count)
                grid.InvalidateRow(rowHandle);
        }

        public void CloseEditor()
        {
            grid?.EndEdit();
        }

        public bool UpdateCurrentRow()
        {
            CloseEditor();
            return ValidateFocusedRow();
        }

        internal void Quietly(Action action)
        {
            var was = quiet;
            quiet = true;
            try { action(); }
            finally { quiet = was; }
        }

        internal bool LeaveRow()
        {
            // RowAllowEventArgs has no Allow flag here, so a BeforeLeaveRow handler cannot keep
            // the focus on the row as it can in DevExpress. Only ValidateRow can keep it.
            BeforeLeaveRow?.Invoke(this, new RowAllowEventArgs());
            return ValidateFocusedRow();
        }

        internal bool ValidateFocusedRow()
        {
            if (!rowDirty && !(grid?.IsCurrentRowDirty ?? false))
                return true;
            var handle = FocusedRowHandle;
            var args = new ValidateRowEventArgs(handle);
            ClearErrors();
            ValidateRow?.Invoke(this, args);
            if (args.Valid)
            {
                rowDirty = false;
                RowUpdated?.Invoke(this, new RowObjectEventArgs(handle));
                return true;
            }
            var invalid = new InvalidRowExceptionEventArgs();
            InvalidRowException?.Invoke(this, invalid);
            switch (invalid.ExceptionMode)
            {
                case ExceptionMode.Ignore:
                    rowDirty = false;
                    return true;
                case ExceptionMode.ThrowException:
                    throw new Exception(args.ErrorText);
                default:
                    MessageBox.Show(args.ErrorText, ViewCaption ?? "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
            }
        }

        void ClearErrors()
        {
            var row = grid?.CurrentRow;
            if (row == null)
                return;
            row.ErrorText = "";
            foreach (DataGridViewCell cell in row.Cells)
                cell.ErrorText = "";
        }

        void OnFocusChanged()
        {
            if (quiet)
                return;
            var handle = FocusedRowHandle;
            if (handle == lastFocused)
                return;
            lastFocused = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        /// <summary>Options that the DataGridView follows.</summary>
        internal virtual void ApplyOptions(GridControl control) { }

        internal virtual bool Editable(GridColumn column) => !column.OptionsColumn.ReadOnly;

        internal void ApplyWidth(GridColumn column)
        {
            var shown = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == column);
            if (shown == null)
                return;
            if (grid.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill)
                shown.Width = Math.Max(column.Width, 5);
            shown.FillWeight = Math.Max(column.Width, 1);
            // Mono's grid shares the width out by the weights on its next layout only
            grid.PerformLayout();
        }

        /// <summary>Rows that don't fit the column filters and ActiveFilterCriteria are hidden; the focus leaves a hidden row.</summary>
        internal void ApplyFilter()
        {
            if (grid == null)
                return;
            // The binding's current row can't be hidden: the focus moves to the first row that fits first, and with
            // no row left the binding waits until one fits again.
            Quietly(() =>
            {
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).ToList();
                var fits = rows.Select(x => Fits(x.Index)).ToList();
                foreach (var row in rows)
                    row.Visible = true;
                var first = rows.Where((x, i) => fits[i]).FirstOrDefault();
                var column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible);
                var manager = Manager;
                var position = manager == null || manager.IsBindingSuspended ? -1 : manager.Position;
                if (position >= 0 && position < fits.Count && !fits[position] || grid.CurrentCell != null && grid.CurrentCell.RowIndex < fits.Count && !fits[grid.CurrentCell.RowIndex])
                    grid.CurrentCell = first != null && column != null ? first.Cells[column.Index] : null;
                if (first == null && rows.Count > 0 && manager != null)
                {
                    manager.SuspendBinding();
                    // Mono's grid won't hide the row at the binding's position, even a suspended one
                    typeof(CurrencyManager).GetField("listposition", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(manager, -1);
                }
                else if (manager?.IsBindingSuspended == true)
                {
                    manager.ResumeBinding();
                    if (manager.Position < 0 && first != null)
                        manager.Position = first.Index;
                }
                foreach (var row in rows)
                    row.Visible = fits[row.Index];
            });
            GridControl.FilterBar.Visible = activeFilterCriteria != null || Columns.Any(x => x.FilterInfo != null);
            OnFocusChanged();
        }

        internal bool Fits(int rowHandle)
        {
            Func<string, object> value = field => GetRowCellValue(rowHandle, Columns[field] ?? new GridColumn { FieldName = field });
            return (activeFilterCriteria?.Fits(value) ?? true) && Columns.All(x => x.FilterInfo == null || x.FilterInfo.Fits(x, value));
        }

        internal void Rebuild()
        {
            if (GridControl != null && grid != null)
                Attach(GridControl);
        }

        internal void Attach(GridControl control)
        {
            if (grid != control.Grid)
            {
                grid = control.Grid;
                grid.CurrentCellChanged += (s, e) => OnFocusChanged();
                // Binding on handle creation passes the focus through the new-item row; the row it settles on is reported after.
                grid.HandleCreated += (s, e) => grid.BeginInvoke(new Action(OnFocusChanged));
                // A move the user makes (the binding's position still on the old row) leaves the row first.
                ((ViewGrid)grid).CanEnterRow = row => quiet || row < 0 || grid.CurrentCellAddress.Y < 0 || row == grid.CurrentCellAddress.Y
                                                      || Manager?.Position == row || LeaveRow();
                grid.CellValueChanged += (s, e) =>
                {
                    if (!quiet && e.RowIndex >= 0)
                        rowDirty = true;
                };
                ((ViewGrid)grid).AddRow = AddRow;
                grid.CurrentCellDirtyStateChanged += (s, e) =>
                {
                    if (grid.IsCurrentCellDirty && !(grid.CurrentCell is DataGridViewTextBoxCell))
                        grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                };
                // Conversion errors from typed values are dropped silently, where DevExpress would
                // raise InvalidValueException.
                grid.DataError += (s, e) => e.ThrowException = false;
                grid.KeyDown += (s, e) => OnKeyDown(e);
                grid.CellFormatting += (s, e) => (this as GridView)?.FormatCell(e);
                grid.CellMouseClick += (s, e) => (this as GridView)?.OnRowClick(e);
                grid.CellMouseDoubleClick += (s, e) => (this as GridView)?.OnRowClick(e);
                grid.MouseUp += (s, e) =>
                {
                    if (e.Button == MouseButtons.Right)
                        (this as GridView)?.ShowMenu(e.Location);
                };
                control.EmbeddedNavigator.StandardAction = OnNavigatorButton;
            }
            Quietly(() =>
            {
                grid.DataSource = null;
                grid.Columns.Clear();
                var properties = control.DataSource == null ? null : ListBindingHelper.GetListItemProperties(control.DataSource);
                foreach (var column in Columns.List.Where(x => x.Visible).OrderBy(x => x.VisibleIndex))
                    grid.Columns.Add(CreateColumn(column, properties?.Find(column.FieldName, false)));
                ApplyOptions(control);
                grid.DataSource = control.DataSource;
            });
            ApplyFilter();
            lastFocused = FocusedRowHandle;
        }

        DataGridViewColumn CreateColumn(GridColumn column, PropertyDescriptor property)
        {
            DataGridViewColumn result;
            if (column.ColumnEdit is RepositoryItemImageComboBox combo)
                result = new DataGridViewColumn(new ImageComboCell { Repository = combo });
            else if (property != null && (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?)))
                result = new DataGridViewCheckBoxColumn();
            else
                result = new DataGridViewTextBoxColumn();
            result.Name = column.FieldName;
            result.DataPropertyName = column.FieldName;
            result.HeaderText = column.Caption ?? property?.Attributes.OfType<System.ComponentModel.DataAnnotations.DisplayAttribute>().FirstOrDefault()?.GetName()
                                ?? property?.DisplayName ?? column.FieldName;
            result.Width = Math.Max(column.Width, 5);
            result.FillWeight = Math.Max(column.Width, 1);
            result.MinimumWidth = Math.Max(column.MinWidth, 5);
            result.ReadOnly = !Editable(column) || property == null || property.IsReadOnly;
            var format = column.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(format))
                format = (column.ColumnEdit as RepositoryItemTextEdit)?.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format))
                result.DefaultCellStyle.Format = format;
            result.Tag = column;
            return result;
        }

        void OnNavigatorButton(NavigatorButton button)
        {
            var buttons = GridControl.EmbeddedNavigator.Buttons;
            if (button == buttons.Append)
                AddNewRow();
            else if (button == buttons.Remove)
                DeleteRow(FocusedRowHandle);
            else if (button == buttons.Edit)
                (this as GridView)?.ShowEditForm();
            else if (button == buttons.EndEdit)
                UpdateCurrentRow();
            else if (button == buttons.CancelEdit)
                grid.CancelEdit();
        }

        internal DataGridView Grid => grid;
    }

    /// <summary>A cell showing the description of its value's item and editing it through a drop-down of the item descriptions.</summary>
    class ImageComboCell : DataGridViewComboBoxCell
    {
        internal RepositoryItemImageComboBox Repository;

        public override object Clone()
        {
            var clone = (ImageComboCell)base.Clone();
            clone.Repository = Repository;
            return clone;
        }

        public override Type ValueType => typeof(object);

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return Repository?.Items.FindByValue(value)?.Description ?? Convert.ToString(value);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Repository?.Items.List.OfType<ImageComboBoxItem>().FirstOrDefault(x => x.Description == formattedValue as string)?.Value;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Items.Clear();
            Items.AddRange(Repository.Items.List.OfType<ImageComboBoxItem>().Select(x => (object)x.Description).ToArray());
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }
    }

    /// <summary>A DataGridView that asks before the current row changes to another one.</summary>
    class ViewGrid : DataGridView
    {
        internal Func<int, bool> CanEnterRow = row => true;
        internal Action AddRow = () => { };
        bool enteringNewRow;
        bool rightButtonDown;

        // The new-item row's object is added through the view when the row is edited, not when it is entered (Mono adds it then,
        // and edits the new-item row in its place); the edit goes on in the added object's row.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e) { }

        public override bool BeginEdit(bool selectAll)
        {
            if (CurrentRow?.IsNewRow == true)
                AddRow();
            return base.BeginEdit(selectAll);
        }

        /// <summary>Rows are selected through the check boxes drawn in the row headers (CheckBoxRowSelect).</summary>
        internal bool CheckBoxes;

        /// <summary>The selected rows, or in cell selection the selected cells.</summary>
        internal List<object> Selection() =>
            (SelectionMode == DataGridViewSelectionMode.CellSelect ? SelectedCells.Cast<object>() : SelectedRows.Cast<object>()).ToList();

        internal void Select(IEnumerable<object> selection)
        {
            ClearSelection();
            foreach (var item in selection.ToList())
                if (item is DataGridViewRow row)
                    row.Selected = true;
                else
                    ((DataGridViewCell)item).Selected = true;
        }

        /// <summary>The rows that are selected or hold a selected cell.</summary>
        internal IEnumerable<DataGridViewRow> SelectedRowsOrCellRows() =>
            Rows.Cast<DataGridViewRow>().Where(x => x.Selected || x.Cells.Cast<DataGridViewCell>().Any(c => c.Selected));

        internal void SetSelectionMode(DataGridViewSelectionMode mode)
        {
            if (SelectionMode == mode)
                return;
            // Mono's grid keeps the cells selected in the other mode
            SelectionMode = mode;
            ClearSelection();
        }

        /// <summary>What a click at the cell selects: its row, or in cell selection the cell.</summary>
        internal object Selectable(int columnIndex, int rowIndex) =>
            rowIndex < 0 || rowIndex >= Rows.Count ? null : SelectionMode != DataGridViewSelectionMode.CellSelect ? Rows[rowIndex] : columnIndex < 0 ? null : (object)this[columnIndex, rowIndex];

        // A right click opens the menu, not the editor that Mono's grid opens for a click on the current cell; on the selection
        // it keeps the selection. Ctrl+click (with check boxes: a click on a row's box) adds the row or cell to the selection or
        // takes it out, other clicks leave the boxes' selection as it is: Mono's grid leaves only the clicked row selected.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            var clicked = Selectable(hit.ColumnIndex, hit.RowIndex);
            var selection = Selection();
            if (e.Button == MouseButtons.Right && MultiSelect && selection.Contains(clicked))
                return;
            rightButtonDown = e.Button == MouseButtons.Right;
            try { base.OnMouseDown(e); }
            finally { rightButtonDown = false; }
            var toggle = e.Button == MouseButtons.Left && clicked != null
                         && (CheckBoxes ? hit.Type == DataGridViewHitTestType.RowHeader : (ModifierKeys & Keys.Control) != 0);
            if (MultiSelect && (toggle || CheckBoxes && e.Button == MouseButtons.Left))
                Select(!toggle ? selection : selection.Contains(clicked) ? selection.Where(x => x != clicked) : selection.Concat(new[] { clicked }));
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (CheckBoxes)
                ControlPaint.DrawCheckBox(e.Graphics, new Rectangle(e.RowBounds.X + RowHeadersWidth - 18, e.RowBounds.Y + (e.RowBounds.Height - 13) / 2, 13, 13),
                    Rows[e.RowIndex].Selected ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
        }

        // Escape cancels the edit; Mono's grid then drops its editor with the keyboard focus in it, and later keys reached nothing.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            var cancelling = e.KeyCode == Keys.Escape && IsCurrentCellInEditMode;
            var result = base.ProcessDataGridViewKey(e);
            if (cancelling)
                Focus();
            return result;
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // Entering the new-item row moves the binding's position, which stays on the last object, and Mono's grid follows it
            // back there: the new-item row stays current.
            if (enteringNewRow && rowIndex != NewRowIndex || !CanEnterRow(rowIndex))
                return false;
            enteringNewRow = rowIndex >= 0 && rowIndex == NewRowIndex;
            try
            {
                if (!base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick && !rightButtonDown))
                    return false;
            }
            finally { enteringNewRow = false; }
            // Mono's grid then scrolls to the row; with no room for a row (its form behind another MDI child) it reads row -1.
            // The row is current already: false skips that scroll.
            return rowIndex <= 0 || DisplayedRowCount(false) > 0;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, None }
    public enum GridEditingMode { Default, EditFormInplaceHideCurrentRow }
    public enum GridMenuType { Column, Row }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum NewItemRowPosition { None, Bottom }
    public enum DetailExpandButtonMode { CheckAllDetails }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        /// <summary>
        /// AllowDeleteRows, AllowGroupExpandAnimation, AutoExpandAllGroups, EditingMode and
        /// EditorShowMode are never read. Only AllowAddRows takes effect, together with
        /// NewItemRowPosition.
        /// </summary>
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowGroupExpandAnimation { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public GridEditingMode EditingMode { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; }
    }

    public class GridOptionsFind
    {
        /// <summary>
        /// AlwaysVisible is ignored: no find panel is ever shown, unlike DevExpress.
        /// </summary>
        public bool AlwaysVisible { get; set; }
    }

    public class GridOptionsMenu
    {
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool ShowGroupSummaryEditorItem { get; set; }
        public bool ShowConditionalFormattingItem { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsSelection
    {
        bool multiSelect;
        GridMultiSelectMode multiSelectMode;
        internal Action Changed = () => { };

        /// <summary>
        /// CheckBoxSelectorColumnWidth and the two selector options below are ignored. The check
        /// boxes are drawn in a row header 44 pixels wide, and the column header gets no select-all
        /// box.
        /// </summary>
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; Changed(); }
        }

        public GridMultiSelectMode MultiSelectMode
        {
            get { return multiSelectMode; }
            set { multiSelectMode = value; Changed(); }
        }
    }

    public class GridOptionsView
    {
        bool columnAutoWidth = true, showFooter;
        internal Action Changed = () => { };

        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; Changed(); }
        }

        public NewItemRowPosition NewItemRowPosition { get; set; }

        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; Changed(); }
        }

        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        /// <summary>
        /// BestFitMaxRowCount is ignored: BestFitColumns measures every shown row.
        /// </summary>
        public int BestFitMaxRowCount { get; set; }
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// Neither appearance is applied to the grid's cell styles. Only the colors set through
        /// RowStyle reach the cells, and FocusRectStyle is ignored as well.
        /// </summary>
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    public class GridViewMenu : DXPopupMenu { }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public GridHitInfo HitInfo { get; } = new GridHitInfo();
        public GridViewMenu Menu { get; } = new GridViewMenu();
        public GridMenuType MenuType { get; internal set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public object Cell { get; internal set; }
        public object CellValue { get; internal set; }
        public GridColumn Column { get; internal set; }
        public string DisplayText { get; set; }
        public int RowHandle { get; internal set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        internal RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public GridHitInfo HitInfo { get; } = new GridHitInfo();
        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
        public int RowHandle { get; internal set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.Changed = OptionsSelection.Changed = () =>
            {
                if (Grid != null)
                    ApplyOptions(GridControl);
            };
        }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        /// <summary>
        /// Rows are never grouped here, whatever GroupCount, GroupFormat and GroupSummary hold.
        /// DevExpress groups rows by the grouped columns.
        /// </summary>
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public object HtmlImages { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances PaintAppearance { get; } = new GridViewAppearances();

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;

        /// <summary>Opens the focused row for editing at its first editable cell.</summary>
        public void ShowEditForm()
        {
            // DevExpress would open an edit form. Here the focused row is edited in place in the
            // grid.
            var row = Grid?.CurrentRow;
            var cell = row?.Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.Visible && !x.ReadOnly);
            if (cell == null)
                return;
            Quietly(() => Grid.CurrentCell = cell);
            Grid.Focus();
            Grid.BeginEdit(true);
        }

        internal override void ApplyOptions(GridControl control)
        {
            var mode = OptionsSelection.MultiSelect ? OptionsSelection.MultiSelectMode : GridMultiSelectMode.RowSelect;
            var selectionMode = mode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            ((ViewGrid)Grid).SetSelectionMode(selectionMode);
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            ((ViewGrid)Grid).CheckBoxes = mode == GridMultiSelectMode.CheckBoxRowSelect;
            Grid.RowHeadersWidth = mode == GridMultiSelectMode.CheckBoxRowSelect ? 44 : 24;
            Grid.AllowUserToAddRows = OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DefaultBoolean.False;
            Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            control.Caption.Text = ViewCaption;
            control.Caption.Visible = OptionsView.ShowViewCaption;
            control.Footer.Visible = OptionsView.ShowFooter;
        }

        /// <summary>Each shown column takes the width its caption and shown cells need (Mono's GetPreferredWidth gives the minimum width).</summary>
        public void BestFitColumns()
        {
            foreach (var column in Grid?.Columns.Cast<DataGridViewColumn>().ToList() ?? new List<DataGridViewColumn>())
                ((GridColumn)column.Tag).Width = Grid.Rows.Cast<DataGridViewRow>().Where(x => x.Visible).Select(x => x.Cells[column.Index].PreferredSize.Width)
                    .Concat(new[] { column.HeaderCell.PreferredSize.Width }).Max();
        }

        /// <summary>
        /// Focuses the cell under the point (a selected one keeps the selection), raises PopupMenuShowing with a menu for it
        /// (a header's: the column menu) and shows the menu there.
        /// </summary>
        internal ContextMenuStrip ShowMenu(Point point)
        {
            var hit = Grid.HitTest(point.X, point.Y);
            var selection = ((ViewGrid)Grid).Selection();
            // None of the sort or layout commands that DevExpress puts in a header menu is added
            // here. The menu holds only what PopupMenuShowing handlers put in it.
            var args = new PopupMenuShowingEventArgs { MenuType = hit.Type == DataGridViewHitTestType.ColumnHeader ? GridMenuType.Column : GridMenuType.Row };
            args.HitInfo.Column = hit.ColumnIndex >= 0 ? Grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            if (hit.RowIndex >= 0)
            {
                FocusedRowHandle = hit.RowIndex;
                if (args.HitInfo.Column != null)
                    FocusedColumn = args.HitInfo.Column;
                args.HitInfo.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : GridHitTest.None;
                if (Grid.MultiSelect && selection.Contains(((ViewGrid)Grid).Selectable(hit.ColumnIndex, hit.RowIndex)))
                    ((ViewGrid)Grid).Select(selection);
            }
            PopupMenuShowing?.Invoke(this, args);
            return args.Menu.Show(Grid, point);
        }

        /// <summary>A cell as shown: an unbound column's value, the row's style from RowStyle, the text CustomDrawCell sets.</summary>
        internal void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            var column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (column == null || e.RowIndex < 0 || Grid.Rows[e.RowIndex].IsNewRow)
                return;
            if (column.UnboundType != UnboundColumnType.Bound)
                e.Value = GetRowCellValue(e.RowIndex, column);
            var style = new RowStyleEventArgs { RowHandle = e.RowIndex };
            RowStyle?.Invoke(this, style);
            if (!style.Appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = style.Appearance.BackColor;
            if (!style.Appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = style.Appearance.ForeColor;
            if (style.HighPriority)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            var text = e.Value is IFormattable formattable && !string.IsNullOrEmpty(e.CellStyle.Format)
                ? formattable.ToString(e.CellStyle.Format, e.CellStyle.FormatProvider) : Convert.ToString(e.Value);
            // Only a changed DisplayText takes effect. The args give a handler no Graphics or
            // Handled flag to paint the cell itself, and Cell carries an empty button rectangle.
            var draw = new RowCellCustomDrawEventArgs { Cell = new GridCellInfo(), CellValue = e.Value, Column = column, DisplayText = text, RowHandle = e.RowIndex };
            CustomDrawCell?.Invoke(this, draw);
            if (draw.DisplayText != text)
            {
                e.Value = draw.DisplayText;
                e.FormattingApplied = true;
            }
        }

        /// <summary>The column's custom summary over the shown rows, worked out by CustomSummaryCalculate.</summary>
        internal object Summary(GridColumn column)
        {
            var args = new CustomSummaryEventArgs { Item = column.SummaryItem, SummaryProcess = CustomSummaryProcess.Start };
            CustomSummaryCalculate?.Invoke(this, args);
            args.SummaryProcess = CustomSummaryProcess.Calculate;
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (row.IsNewRow || !row.Visible)
                    continue;
                args.FieldValue = GetRowCellValue(row.Index, column);
                CustomSummaryCalculate?.Invoke(this, args);
            }
            args.SummaryProcess = CustomSummaryProcess.Finalize;
            CustomSummaryCalculate?.Invoke(this, args);
            return args.TotalValue;
        }

        /// <summary>The footer: under each shown column with a summary, its total over the shown rows (a custom one from CustomSummaryCalculate).</summary>
        internal void PaintFooter(Graphics graphics)
        {
            if (Grid == null)
                return;
            foreach (DataGridViewColumn shown in Grid.Columns)
            {
                var item = ((GridColumn)shown.Tag).SummaryItem;
                if (!item.Shown || !shown.Visible)
                    continue;
                // The total always comes from CustomSummaryCalculate, whatever SummaryType says.
                // Sum, Count and the other built-in kinds, which DevExpress works out itself, are
                // not computed here.
                var text = string.Format(string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, Summary((GridColumn)shown.Tag));
                var place = Grid.GetColumnDisplayRectangle(shown.Index, false);
                TextRenderer.DrawText(graphics, text, Grid.Font, new Rectangle(place.X, 0, place.Width, GridControl.Footer.Height), Grid.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        /// <summary>The shown texts of the selected rows (in cell selection: of the selected cells), tab-separated, a line a row.</summary>
        public void CopyToClipboard()
        {
            var columns = Grid?.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).ToList();
            var lines = Grid?.Rows.Cast<DataGridViewRow>().Where(x => x.Visible && !x.IsNewRow)
                .Select(row => columns.Where(x => row.Selected || row.Cells[x.Index].Selected).Select(x => Convert.ToString(row.Cells[x.Index].FormattedValue)).ToList())
                .Where(x => x.Count > 0).Select(x => string.Join("\t", x)).ToList();
            if (lines?.Count > 0)
                Clipboard.SetText(string.Join("\r\n", lines));
        }

        /// <summary>RowClick for a click on a row (Clicks 2 for a double click), with the hit cell.</summary>
        internal void OnRowClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || Grid.Rows[e.RowIndex].IsNewRow)
                return;
            var place = e.ColumnIndex >= 0 ? Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : Grid.GetRowDisplayRectangle(e.RowIndex, false);
            var args = new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, place.X + e.X, place.Y + e.Y, e.Delta), e.RowIndex);
            args.HitInfo.Column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            args.HitInfo.HitTest = e.ColumnIndex >= 0 ? GridHitTest.RowCell : GridHitTest.None;
            RowClick?.Invoke(this, args);
        }

        /// <summary>
        /// These members do nothing or return fixed values, because master-detail rows are not
        /// supported. Every row reports no relations and an empty detail.
        /// </summary>
        public void CollapseAllDetails() { }
        public void ExpandAllGroups() { }
        public int GetRelationCount(int rowHandle) => 0;
        public bool IsMasterRowEmptyEx(int rowHandle, int relationIndex) => true;
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { }
        /// <summary>Asks for the calculated column's expression over the row's fields; a wrong one is told and asked again.</summary>
        public void ShowUnboundExpressionEditor(GridColumn column)
        {
            // A plain text box replaces the DevExpress expression editor. The text is checked by
            // Evaluate with no row, which throws on a bad expression instead of giving "#Err", so
            // the message box shows the parse error.
            var fields = string.Join(", ", ListBindingHelper.GetListItemProperties(GridControl.DataSource).Cast<PropertyDescriptor>().Select(x => "[" + x.Name + "]"));
            using (var form = new Form { Text = "Выражение колонки " + column.Caption, Width = 500, Height = 160, StartPosition = FormStartPosition.CenterParent })
            {
                var label = new Label { Text = "Поля: " + fields, Dock = DockStyle.Top, Height = 40 };
                var box = new TextBox { Text = column.UnboundExpression, Dock = DockStyle.Top };
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
                form.Controls.AddRange(new Control[] { box, label, ok });
                form.AcceptButton = ok;
                ok.Click += (s, e) =>
                {
                    try
                    {
                        Evaluate(box.Text, null);
                        column.UnboundExpression = box.Text;
                        form.DialogResult = DialogResult.OK;
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                };
                if (form.ShowDialog() == DialogResult.OK)
                    Grid?.Invalidate();
            }
        }

        public override void EndInit()
        {
            Rebuild();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell }

    public class GridCellInfo
    {
        public Rectangle CellButtonRect { get; set; }
    }

    public class GridHitInfo
    {
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    /// <summary>
    /// This view shows its rows as a plain table, like ColumnView, where DevExpress would lay them
    /// out as items with images.
    /// </summary>
    public class WinExplorerView : ColumnView { }
}

namespace DevExpress.XtraGrid.Views.WinExplorer.ViewInfo
{
    public class WinExplorerViewCalculator
    {
        /// <summary>
        /// This does nothing: the item is not scrolled into view.
        /// </summary>
        public void ScrollToItem(int rowHandle) { }
    }

    public class WinExplorerViewInfo : BaseViewInfo
    {
        public WinExplorerViewCalculator Calculator { get; } = new WinExplorerViewCalculator();
    }
}
