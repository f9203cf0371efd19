// Stand-in for the DevExpress WinForms suite: tab control, property grid and tree list, built on WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public PageAppearance Appearance { get; } = new PageAppearance();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean ShowHeaderFocus { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas the DevExpress tab control uses
        /// them to hold back layout and property updates until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum FindPanelVisibility { Default, Always }

    public class PGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class PGridOptionsFind
    {
        public FindPanelVisibility Visibility { get; set; }
    }

    /// <summary>A property grid; with OptionsBehavior.Editable off the shown object's properties are read-only.</summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        object marked;

        public bool FindPanelVisible { get; set; }
        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridOptionsFind OptionsFind { get; } = new PGridOptionsFind();
        public bool UseDisabledStatePainter { get; set; }

        /// <summary>
        /// With OptionsBehavior.Editable off, this stub adds a ReadOnlyAttribute to the object
        /// itself through TypeDescriptor, and that attribute stays on the object; DevExpress blocks
        /// editing in the grid without changing the object's type description.
        /// </summary>
        public new object SelectedObject
        {
            get { return base.SelectedObject; }
            set
            {
                if (value != null && !OptionsBehavior.Editable && value != marked)
                {
                    TypeDescriptor.AddAttributes(value, ReadOnlyAttribute.Yes);
                    marked = value;
                }
                base.SelectedObject = value;
            }
        }

        /// <summary>
        /// Only repaints the control here, while DevExpress rebuilds the rows from the selected
        /// object's properties.
        /// </summary>
        public void RefreshAllProperties()
        {
            Refresh();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum ColumnFilterPopupMode { Classic, Excel }
    public enum FilterPopupMode { Default, CheckedList, DateSmart, Excel }
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }

    public class VirtualTreeGetCellValueInfo
    {
        public object CellData { get; set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class VirtualTreeGetChildNodesInfo
    {
        public IList Children { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        public TreeListColumn Column { get; internal set; }
        public object NewCellData { get; internal set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DXPopupMenu Menu { get; } = new DXPopupMenu();
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        internal Action Changed = () => { };
        public int Count => list.Count;

        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName, AbsoluteIndex = list.Count, Visible = true, VisibleIndex = list.Count, Changed = () => Changed() };
            list.Add(column);
            Changed();
            return column;
        }

        public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Runs an operation on nodes and, where it asks for it, on their children.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;

        internal TreeListNodesIterator(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public void DoOperation(TreeListOperation operation)
        {
            DoLocalOperation(operation, treeList.Nodes);
        }

        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (var node in nodes.ToList())
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node))
                    DoLocalOperation(operation, node.Nodes);
            }
        }
    }

    public class TreeListOptionsFilter
    {
        public ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool ShowConditionalFormattingItem { get; set; }
    }

    public class TreeListOptionsSelection
    {
        bool multiSelect;
        TreeListMultiSelectMode multiSelectMode;
        internal Action Changed = () => { };

        public bool EnableAppearanceFocusedCell { get; set; }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; Changed(); }
        }

        public TreeListMultiSelectMode MultiSelectMode
        {
            get { return multiSelectMode; }
            set { multiSelectMode = value; Changed(); }
        }
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
    }

    /// <summary>
    /// A tree of nodes holding data records, shown as the rows of a DataGridView: the nodes under expanded parents that fit
    /// the column filters (or have children that fit), indented, "+"/"-" before a node with children (a click there or a
    /// double click opens or closes it). A right-click focuses the cell, raises PopupMenuShowing and shows the menu.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        readonly XtraGrid.Views.Base.ViewGrid grid = new XtraGrid.Views.Base.ViewGrid
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window, MultiSelect = false,
        };
        readonly LinkLabel filterBar = new LinkLabel { Dock = DockStyle.Bottom, Text = "Включен фильтр. Показать все строки", Visible = false };
        TreeListNode focusedNode;
        TreeListColumn focusedColumn;
        bool quiet;

        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        public TreeList()
        {
            Nodes = new TreeListNodes(this);
            NodesIterator = new TreeListNodesIterator(this);
            ViewInfo.RowsInfo.Shown = () => ShownNodes(Nodes).Select(x => new RowInfo { Node = x }).ToList();
            Columns.Changed = RefreshRows;
            OptionsSelection.Changed = () =>
            {
                var mode = !OptionsSelection.MultiSelect ? DataGridViewSelectionMode.RowHeaderSelect
                    : OptionsSelection.MultiSelectMode == TreeListMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.SetSelectionMode(mode);
            };
            Controls.Add(grid);
            Controls.Add(filterBar);
            filterBar.LinkClicked += (s, e) =>
            {
                foreach (var column in Columns)
                    column.FilterInfo = null;
            };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (quiet || grid.CurrentCell == null)
                    return;
                focusedNode = (TreeListNode)grid.CurrentRow.Tag;
                focusedColumn = (TreeListColumn)grid.CurrentCell.OwningColumn.Tag;
            };
            grid.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0)
                    return;
                var node = (TreeListNode)grid.Rows[e.RowIndex].Tag;
                if (e.Button == MouseButtons.Left && e.ColumnIndex == 0 && node.HasChildren
                    && e.X < TextRenderer.MeasureText(Indent(node), grid.Font).Width)
                    node.Expanded = !node.Expanded;
            };
            grid.CellMouseDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                    ((TreeListNode)grid.Rows[e.RowIndex].Tag).Expanded ^= true;
            };
            grid.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    ShowMenu(e.Location);
            };
        }

        /// <summary>Focuses the cell under the point (a selected one keeps the selection), raises PopupMenuShowing and shows the menu there.</summary>
        internal ContextMenuStrip ShowMenu(Point point)
        {
            var hit = grid.HitTest(point.X, point.Y);
            var selection = grid.Selection();
            if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                grid.CurrentCell = grid[hit.ColumnIndex, hit.RowIndex];
            if (grid.MultiSelect && selection.Contains(grid.Selectable(hit.ColumnIndex, hit.RowIndex)))
                grid.Select(selection);
            var args = new PopupMenuShowingEventArgs();
            PopupMenuShowing?.Invoke(this, args);
            return args.Menu.Show(grid, point);
        }

        static string Indent(TreeListNode node) => new string(' ', node.Level * 4) + (node.HasChildren ? node.Expanded ? "- " : "+ " : "   ");

        IEnumerable<TreeListNode> ShownNodes(TreeListNodes nodes) =>
            nodes.Where(Fits).SelectMany(x => new[] { x }.Concat(x.Expanded ? ShownNodes(x.Nodes) : new TreeListNode[0]));

        bool Fits(TreeListNode node) => Columns.All(x => x.FilterInfo == null || x.FilterInfo.Fits(node)) || node.Nodes.Any(Fits);

        /// <summary>The rows again after a change of the nodes, their state, the columns or the filters; the focus stays on its node.</summary>
        internal void RefreshRows()
        {
            var columns = Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex).ToList();
            quiet = true;
            try
            {
                grid.Rows.Clear();
                if (!grid.Columns.Cast<DataGridViewColumn>().Select(x => Tuple.Create(x.Tag, x.HeaderText)).SequenceEqual(columns.Select(x => Tuple.Create((object)x, x.GetCaption()))))
                {
                    grid.Columns.Clear();
                    foreach (var column in columns)
                        grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.GetCaption(), Tag = column, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                if (columns.Count == 0)
                    return;
                foreach (var node in ShownNodes(Nodes))
                {
                    var row = grid.Rows[grid.Rows.Add(columns.Select((x, i) => (object)((i == 0 ? Indent(node) : "") + node.GetDisplayText(x))).ToArray())];
                    row.Tag = node;
                    if (node == focusedNode)
                        grid.CurrentCell = row.Cells[Math.Max(columns.IndexOf(FocusedColumn), 0)];
                }
                if (focusedNode == null || grid.CurrentCell?.OwningRow.Tag != focusedNode)
                    grid.CurrentCell = null;
            }
            finally
            {
                quiet = false;
            }
            filterBar.Visible = Columns.Any(x => x.FilterInfo != null);
        }


        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public string FindFilterText { get; private set; } = "";
        /// <summary>The column of the current cell; with none picked yet, the first shown column.</summary>
        public TreeListColumn FocusedColumn
        {
            get { return focusedColumn ?? Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex).FirstOrDefault(); }
            set { focusedColumn = value; RefreshRows(); }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set { focusedNode = value; RefreshRows(); }
        }

        public object FocusedValue => FocusedNode != null && FocusedColumn != null ? FocusedNode.GetValue(FocusedColumn) : null;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TreeListNodes Nodes { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        /// <summary>The focused node; with MultiSelect the nodes of the selected rows or cells.</summary>
        public IEnumerable Selection => OptionsSelection.MultiSelect
            ? grid.SelectedRowsOrCellRows().Select(x => (TreeListNode)x.Tag).ToArray()
            : FocusedNode == null ? new TreeListNode[0] : new[] { FocusedNode };
        /// <summary>
        /// A plain stored value in this stub that never scrolls the rows, unlike DevExpress, where
        /// setting it scrolls the tree list to that node.
        /// </summary>
        public int TopVisibleNodeIndex { get; set; }
        public TreeListViewInfo ViewInfo { get; } = new TreeListViewInfo();

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        IEnumerable<TreeListNode> AllNodes => Flatten(Nodes);

        static IEnumerable<TreeListNode> Flatten(TreeListNodes nodes) => nodes.SelectMany(x => new[] { x }.Concat(Flatten(x.Nodes)));

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode, nodeData, AllNodes.Count());
            (parentNode?.Nodes ?? Nodes).Add(node);
            RefreshRows();
            return node;
        }

        /// <summary>
        /// Only stores the text in this stub, so no rows are hidden; DevExpress filters the shown
        /// nodes by the find text.
        /// </summary>
        public void ApplyFindFilter(string text)
        {
            FindFilterText = text ?? "";
        }

        /// <summary>
        /// Always gives a hit info with a null Node in this stub, whatever the point, while
        /// DevExpress reports the node under the point.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt) => new TreeListHitInfo();

        public void CollapseAll()
        {
            foreach (var node in AllNodes)
                node.Expanded = false;
        }

        public void ExpandAll()
        {
            foreach (var node in AllNodes)
                node.Expanded = true;
        }

        public void ExpandToLevel(int level)
        {
            foreach (var node in AllNodes)
                node.Expanded = node.Level <= level;
        }

        public void DeleteNode(TreeListNode node)
        {
            (node.ParentNode?.Nodes ?? Nodes).Remove(node);
            RefreshRows();
        }

        public TreeListNode FindNodeByID(int id) => AllNodes.FirstOrDefault(x => x.Id == id);
        /// <summary>
        /// Compares the node's whole data record with keyId in this stub, whereas DevExpress
        /// matches keyId against the value of the key field.
        /// </summary>
        public TreeListNode FindNodeByKeyID(object keyId) => AllNodes.FirstOrDefault(x => Equals(x.Data, keyId));
        public object GetDataRecordByNode(TreeListNode node) => node?.Data;
        public int GetNodeIndex(TreeListNode node) => (node.ParentNode?.Nodes ?? Nodes).IndexOf(node);
        public List<TreeListColumn> GetSelectedCells(TreeListNode node) => grid.Rows.Cast<DataGridViewRow>().Where(x => x.Tag == node)
            .SelectMany(x => x.Cells.Cast<DataGridViewCell>()).Where(x => x.Selected).Select(x => (TreeListColumn)x.OwningColumn.Tag).ToList();
        /// <summary>
        /// Does nothing in this stub; DevExpress expands the node's parents and scrolls the node
        /// into view.
        /// </summary>
        public void MakeNodeVisible(TreeListNode node) { }

        /// <summary>
        /// modifySource is ignored and the result is always true in this stub, whereas in
        /// DevExpress modifySource decides whether the data source is changed too.
        /// </summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode, bool modifySource)
        {
            DeleteNode(sourceNode);
            sourceNode.Parent = destinationNode;
            (destinationNode?.Nodes ?? Nodes).Add(sourceNode);
            RefreshRows();
            return true;
        }

        public void ExportToHtml(string path) => Export.Html(path, ExportTable());
        public void ExportToPdf(string path) => Export.NotSupported("PDF");
        public void ExportToRtf(string path) => Export.NotSupported("RTF");
        public void ExportToText(string path) => Export.Text(path, ExportTable());
        public void ExportToXls(string path) => Export.NotSupported("XLS");
        public void ExportToXlsx(string path) => Export.NotSupported("XLSX");
        public void ExportToXml(string path) => Export.Xml(path, ExportTable());

        /// <summary>The shown columns' captions, then the display texts of the shown nodes.</summary>
        List<string[]> ExportTable()
        {
            var columns = Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex).ToList();
            return new[] { columns.Select(x => x.GetCaption()).ToArray() }
                .Concat(ShownNodes(Nodes).Select(node => columns.Select(x => node.GetDisplayText(x)).ToArray())).ToList();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnFilterInfo
    {
        readonly CriteriaOperator criteria;

        public TreeListColumnFilterInfo(CriteriaOperator filterCriteria)
        {
            criteria = filterCriteria;
        }

        internal bool Fits(Nodes.TreeListNode node) => criteria.Fits(node.GetValue);
    }

    public class TreeListOptionsColumnFilter
    {
        public XtraTreeList.FilterPopupMode FilterPopupMode { get; set; }
        public ExcelFilterNumericValuesTabFilterType PopupExcelFilterNumericValuesTabFilterType { get; set; }
    }

    public class TreeListColumn
    {
        TreeListColumnFilterInfo filterInfo;
        internal Action Changed = () => { };

        public string FieldName { get; set; }
        public int AbsoluteIndex { get; internal set; }
        string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public Type ColumnType { get; internal set; } = typeof(object);
        public TreeListColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value; Changed(); }
        }

        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;

        public string GetCaption() => Caption ?? FieldName;
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly object Data;
        internal TreeListNode Parent;

        internal TreeListNode(XtraTreeList.TreeList treeList, TreeListNode parent, object data, int id)
        {
            TreeList = treeList;
            Parent = parent;
            Data = data;
            Id = id;
            Nodes = new TreeListNodes(treeList);
        }

        bool expanded;

        public bool Checked { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                    return;
                expanded = value;
                TreeList.RefreshRows();
            }
        }

        public bool HasChildren => Nodes.Count > 0;
        public int Id { get; }
        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode => Parent;
        public XtraTreeList.TreeList TreeList { get; }
        public bool Visible => Parent == null || Parent.Expanded && Parent.Visible;
        public TreeListNode NextNode => Sibling(1);
        public TreeListNode PrevNode => Sibling(-1);

        TreeListNode Sibling(int offset)
        {
            var siblings = Parent?.Nodes ?? TreeList.Nodes;
            var index = siblings.IndexOf(this) + offset;
            return index >= 0 && index < siblings.Count ? siblings[index] : null;
        }

        public object this[object columnId]
        {
            get { return GetValue(columnId); }
        }

        public object GetValue(object columnId)
        {
            var field = (columnId as XtraTreeList.Columns.TreeListColumn)?.FieldName ?? Convert.ToString(columnId);
            return Data == null ? null : TypeDescriptor.GetProperties(Data).Find(field, false)?.GetValue(Data);
        }

        public string GetDisplayText(object columnId) => Convert.ToString(GetValue(columnId));

        public void ExpandAll()
        {
            Expanded = true;
            foreach (var node in Nodes)
                node.ExpandAll();
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();

        /// <summary>
        /// The tree list argument is ignored in this stub.
        /// </summary>
        public TreeListNodes(XtraTreeList.TreeList treeList) { }

        internal int Count => list.Count;
        internal TreeListNode this[int index] => list[index];

        public int Add(TreeListNode node)
        {
            list.Add(node);
            return list.Count - 1;
        }

        internal void Remove(TreeListNode node) => list.Remove(node);
        internal int IndexOf(TreeListNode node) => list.IndexOf(node);

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsFullIteration => true;
        public virtual bool NeedsVisitChildren(TreeListNode node) => true;
    }

    public class TreeListOperationAccumulateNodes : TreeListOperation
    {
        readonly bool onlyVisible;

        public TreeListOperationAccumulateNodes(bool onlyVisible)
        {
            this.onlyVisible = onlyVisible;
        }

        public ArrayList Nodes { get; } = new ArrayList();

        public override void Execute(TreeListNode node)
        {
            if (!onlyVisible || node.Visible)
                Nodes.Add(node);
        }
    }

    public abstract class TreeListOperationCountBase : TreeListOperation
    {
        /// <summary>
        /// The nodes argument is ignored in this stub; each counter counts whatever nodes the
        /// iterator passes to Execute.
        /// </summary>
        protected TreeListOperationCountBase(TreeListNodes nodes) { }

        public int Count { get; protected set; }
    }

    public class TreeListOperationCount : TreeListOperationCountBase
    {
        public TreeListOperationCount(TreeListNodes nodes) : base(nodes) { }
        public override void Execute(TreeListNode node) => Count++;
        public override bool NeedsVisitChildren(TreeListNode node) => false;
    }

    public class TreeListOperationCountWithParent : TreeListOperationCountBase
    {
        public TreeListOperationCountWithParent(TreeListNodes nodes) : base(nodes) { }
        public override void Execute(TreeListNode node) => Count++;
    }

    public class TreeListOperationFullCount : TreeListOperationCountBase
    {
        public TreeListOperationFullCount(TreeListNodes nodes) : base(nodes) { }
        public override void Execute(TreeListNode node) => Count++;
    }

    public class TreeListOperationVisibleFullCount : TreeListOperationCountBase
    {
        public TreeListOperationVisibleFullCount(TreeListNodes nodes) : base(nodes) { }

        public override void Execute(TreeListNode node)
        {
            if (node.Visible)
                Count++;
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class CellInfo
    {
        public BaseEditViewInfo EditorViewInfo { get; } = new BaseEditViewInfo();
    }

    public class RowInfo
    {
        /// <summary>
        /// Always an empty list in this stub, unlike DevExpress, where a row's cells are listed
        /// here.
        /// </summary>
        public IEnumerable Cells { get; } = new List<CellInfo>();
        public TreeListNode Node { get; internal set; }
    }

    public class RowsInfo
    {
        internal Func<List<RowInfo>> Shown = () => new List<RowInfo>();

        /// <summary>The rows the tree list shows.</summary>
        public List<RowInfo> Rows => Shown();
    }

    public class TreeListViewInfo
    {
        public XtraTreeList.TreeListAppearanceCollection PaintAppearance { get; } = new XtraTreeList.TreeListAppearanceCollection();
        public RowsInfo RowsInfo { get; } = new RowsInfo();
    }
}
