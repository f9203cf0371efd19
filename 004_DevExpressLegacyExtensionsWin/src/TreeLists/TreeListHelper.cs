/*
 * Extension methods for the DevExpress TreeList. They focus and jump to nodes, read a node's bound
 * record or display texts, and show or hide columns by a name filter. They also style selection
 * and tree lines, tune column filter popups, move, insert and delete the focused node, and
 * collapse or expand to a level. Several helpers work from ViewInfo.RowsInfo.Rows, the rows of the
 * current layout, rather than from the node tree; GetReallyVisibleNodes, OnlyReallyVisible,
 * GetMaxVisibleLevel and the level-increment methods all build on it. Node walks and counts go
 * through NodesIterator with DevExpress accumulate and count operations, and the column name
 * filter keeps each column's first position in its Tag between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.ViewInfo.Internal;
using Garvanix;
using Garvanix.Extensions;
using JalviRa;
using JalviRa.Helpers;

namespace DevExpress.Legacy.Extensions.Win.TreeLists
{
    public static class TreeListHelper
    {

        /// <summary>
        /// A blank key, or one that FindNodeByKeyID cannot resolve, leaves the focus unchanged.
        /// </summary>
        public static void FocusTreeListNodeByKey(this TreeList iTreeList, string iKey)
        {
            if (iKey.IsNullOrWhitespace()) return;
            TreeListNode atcRow = iTreeList.FindNodeByKeyID(iKey);
            if (atcRow != null) iTreeList.FocusedNode = atcRow;
        }

        public static void FocusTreeListNodeByKey(this TreeList iTreeList, Guid iKey)
        {
            // Guid.Empty counts as no key, so the focus stays where it is.
            if (iKey == Guid.Empty) return;
            TreeListNode atcRow = iTreeList.FindNodeByKeyID(iKey);
            if (atcRow != null) iTreeList.FocusedNode = atcRow;
        }

        /// <summary>
        /// Оставляет видимыми только столбцы, названия которых содержат iColumnNamePart (без учета регистра)
        /// </summary>
        /// <param name="iTreeList"></param>
        /// <param name="iColumnNamePart">Если пусто, вернутся на места все скрытые колонки</param>
        /// <param name="iSearchInCaption"></param>
        /// <param name="iFilterSeparator"></param>
        public static void HideTreeListColumnByName(this TreeList iTreeList, string iColumnNamePart, bool iSearchInCaption = false, string iFilterSeparator = ";")
        {
            // A null, empty or whitespace filter undoes earlier filtering by putting the columns
            // back in collection order.
            if (iColumnNamePart.IsNullOrWhitespace())
            {
                RestoreTreeListColumnsOrder(iTreeList);
                return;
            }

            string _filter = iColumnNamePart.ToUpper();
            // Parts are upper-cased and trimmed so matching ignores case; for example "name; id"
            // gives NAME and ID. An empty part, such as one left by a trailing separator, is
            // contained in every string and so matches each column.
            List<string> _filterArr = _filter.Split(iFilterSeparator).Select(x => x.Trim()).ToList();

            foreach (TreeListColumn c in iTreeList.Columns.Cast<TreeListColumn>())
            {
                // The first time a column is seen, its current VisibleIndex (-1 if hidden) is kept
                // in Tag, and later calls reuse it to put the column back. The cast below
                // therefore needs Tag to be null or that int.
                if (c.Tag == null) c.Tag = c.VisibleIndex;
                string _colName = c.FieldName.ToUpper();
                string _caption = c.Caption.ToUpper();
                // Field and caption are also matched as one string: field ClientId with caption
                // Code gives "CLIENTID (CODE)", so a part can span both.
                string _captionWithColName = "{0} ({1})".Fmt(_colName, _caption);

                // если колонка входит в фильтр
                if (_filterArr.Any(_colName.Contains)
                || _filterArr.Any(_captionWithColName.Contains)
                || (iSearchInCaption && _filterArr.Any((x) => _caption.Contains(x))))
                {
                    c.Visible = true;

                    // A column that was hidden when first seen has Tag -1, so it is shown without
                    // being moved to a stored position.
                    if (c.Tag != null && (int) c.Tag >= 0)  // возвращаем на номер позиции
                        c.VisibleIndex = (int) c.Tag;
                }

                // This is the exact negation of the condition above, so a column matching none of
                // the parts is hidden.
                if (_filterArr.Any(_colName.Contains) == false
                    && _filterArr.Any(_captionWithColName.Contains) == false
                    && (iSearchInCaption == false || _filterArr.Any(_caption.Contains) == false))
                    c.Visible = false;
            }
        }

        /// <summary>
        /// Gives every column its position in the Columns collection again. The Tag values stored
        /// by the filter are left as they are.
        /// </summary>
        static void RestoreTreeListColumnsOrder(this TreeList iTreeList)
        {
            foreach (
                TreeListColumn c in
                    iTreeList.Columns.Cast<TreeListColumn>())
            {
                c.VisibleIndex = c.AbsoluteIndex;
            }
        }

        /// <summary>
        /// Возвращает данные строки treeList, по которой производится клик
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iTreeList"></param>
        /// <param name="iNode"></param>
        /// <returns></returns>
        public static T GetData<T>(this TreeList iTreeList, TreeListNode iNode) where T : class
        {
            // Returns null both for a null node and when the bound record is not a T.
            if (iNode == null) return default(T);

            var _dataRow = iTreeList.GetDataRecordByNode(iNode);
            T _out = _dataRow as T;

            return _out;
        }

        /// <summary>
        /// Возвращает данные строки из сфокусированной строки treeList 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iTreeList"></param>
        /// <returns></returns>
        public static T GetFocusedData<T>(this TreeList iTreeList) where T : class
        {
            // Returns null when nothing is focused or when the focused record is not a T.
            if (iTreeList.FocusedNode == null) return default(T);

            var _dataRow = iTreeList.GetDataRecordByNode(iTreeList.FocusedNode);
            T _out = _dataRow as T;

            return _out;
        }

        /// <summary>
        /// Возвращает данные строки treeList, по которой производится клик
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iTreeList"></param>
        /// <param name="iPoint"></param>
        /// <returns></returns>
        public static T GetDataAtPoint<T>(this TreeList iTreeList, System.Drawing.Point iPoint) where T : class
        {
            System.Drawing.Point _point = iPoint;
            // A point over no row gives no node and a null result.
            TreeListHitInfo hitInfo = iTreeList.CalcHitInfo(_point);
            TreeListNode _currNode = hitInfo.Node;

            if (_currNode == null) return default(T);

            var _dataRow = iTreeList.GetDataRecordByNode(_currNode);
            T _out = _dataRow as T;

            return _out;
        }

        public static string GetDisplayValue(this TreeList iTreeList)
        {
            // Returns an empty string unless both a node and a column are focused; otherwise
            // returns the formatted text of the focused cell.
            if (iTreeList.FocusedNode == null || iTreeList.FocusedColumn == null) return "";

            return iTreeList.FocusedNode.GetDisplayText(iTreeList.FocusedColumn);


        }

        public static List<string> GetRowDisplayValues(this TreeList iTreeList)
        {
            return GetRowDisplayValues(iTreeList.FocusedNode);

        }

        /// <summary>
        /// Returns one display text per column in Columns order, hidden columns included. A null
        /// node or a tree with no columns gives an empty list.
        /// </summary>
        static List<string> GetRowDisplayValues(this TreeListNode iNode)
        {
            if (iNode == null || iNode.TreeList.Columns.Count == 0) return new List<string>();

            var _tl = iNode.TreeList;

            return _tl
                .Columns
                .Select(x => iNode.GetDisplayText(x)).ToList();


        }

        public static List<string> GetSelectionDisplayValues(this TreeList iTreeList)
        {
            List<string> _out = new List<string>();

            // объединяем все элементы, разделенные табом
            foreach (TreeListNode node in iTreeList.Selection)
            {
                // Each selected node yields one tab-joined string: all column texts in RowSelect
                // mode, or only that node's selected cells in CellSelect mode. In any other mode
                // nothing is added, and the list stays empty.
                if (iTreeList.OptionsSelection.MultiSelectMode == TreeListMultiSelectMode.RowSelect)
                    _out.Add(GetRowDisplayValues(node).MakeString("\t"));
                else if (iTreeList.OptionsSelection.MultiSelectMode == TreeListMultiSelectMode.CellSelect)
                    _out.Add(
                        iTreeList.GetSelectedCells(node)
                            .Select(x => node.GetDisplayText(x))
                            .MakeString("\t"));
            }

            return _out;
        }

        public static void SetFullRowSelectMode(this TreeList iTreeList, bool iNonResetBackgroundOnLossingFocus)
        {
            // Turning off the focused-cell appearance and frame makes the focused row show as a
            // single band, and ShowIndentAsRowStyle paints the indent area in the row style as
            // well.
            iTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            iTreeList.OptionsView.ShowFocusedFrame = false;

            iTreeList.OptionsView.ShowIndentAsRowStyle = true;

            // Assign copies the focused row's current paint appearance into HideSelectionRow, so
            // the row keeps that look after focus leaves. Later skin changes are not picked up
            // until this runs again.
            if (iNonResetBackgroundOnLossingFocus)
                iTreeList.Appearance.HideSelectionRow.Assign(
                    iTreeList.ViewInfo.PaintAppearance.FocusedRow); // не сбивать, если потеря фокуса
        }

        /// <summary>
        /// Each call toggles the tree lines. Gainsboro in TreeLine.BackColor marks them as shown,
        /// so the first call on an untouched control turns them on and the next call turns them
        /// off.
        /// </summary>
        public static void SetTreeLinesMode(this TreeList iTreeList)
        {
            // сначала ЗАПРЕЩАЕМ применение наружного для этого контрола скина
            iTreeList.LookAndFeel.UseDefaultLookAndFeel = false;

            // если сейчас линии видны
            bool _linesVisible = iTreeList.Appearance.TreeLine.BackColor == Color.Gainsboro;

            // получаем настройки скина для контрола
            Skin _skin = GridSkins.GetSkin(iTreeList.LookAndFeel);

            // переключаем значение
            _skin.Properties[GridSkins.OptShowTreeLine] = !_linesVisible;

            // убираем линии
            iTreeList.Appearance.TreeLine.BackColor = _linesVisible ? Color.Empty : Color.Gainsboro;
            iTreeList.Appearance.TreeLine.BackColor2 = _linesVisible ? Color.Empty : Color.Gainsboro;

            // пишем _что скин не работает в этом месте, и его настройки надо изменить на этом уровне
            iTreeList.Appearance.TreeLine.Options.UseBackColor = !_linesVisible;

            // обновляем скины
            iTreeList.LookAndFeel.UpdateStyleSettings();
        }

        /// <summary>
        /// for ApplyFindFilter (FindMatchMode.MatchAnyColumn)
        /// </summary>
        /// <param name="iTreeList"></param>
        /// <param name="iValue"></param>
        /// <returns></returns>
        public static TreeListNode GetFirstVisibleNodeWithValue(this TreeList iTreeList, string iValue)
        {
            // A null value throws ArgumentNullException.
            if (iValue == null) throw new ArgumentNullException();

            // Scans only rows held by the current layout, in row order, and compares each cell's
            // displayed text without regard to case. The first matching row's node is returned, or
            // null when none matches.
            var _applicableRows = iTreeList
                .ViewInfo.RowsInfo.Rows
                .OfType<RowInfo>()
                .FirstOrDefault(x
                    => x.Cells.OfType<CellInfo>()
                        .Any(c => c.EditorViewInfo.DisplayText.ContainsNoCase(iValue)));

            return _applicableRows?.Node;
        }

        /// <summary>
        /// Прыгает к первой Application.FOUND записи
        /// </summary>
        /// <param name="iTreeList"></param>
        public static void TryJumpToFirstFoundNode(this TreeList iTreeList)
        {
            // A null or empty find text throws, so callers must check FindFilterText before
            // calling.
            if (iTreeList.FindFilterText.IsNullOrEmpty()) throw new ArgumentNullException();

            var _application = iTreeList.GetFirstVisibleNodeWithValue(iTreeList.FindFilterText);
            if (_application != null)
            {
                iTreeList.FocusedNode = _application;

                iTreeList.MakeNodeVisible(iTreeList.FocusedNode);
            }
        }

        /// <summary>
        /// Эмулирует скроллы к искомому узлу, даже если он скрыт фильтром
        /// </summary>
        /// <param name="iTreeList"></param>
        /// <param name="iNode"></param>
        public static void JumpToNode(this TreeList iTreeList, TreeListNode iNode)
        {
            // While a find filter is active, the node's Id is read before ApplyFindFilter("")
            // clears the filter, and is then used to look the node up again in the unfiltered
            // tree.
            if (iTreeList.FindFilterText.IsNotNullOrEmpty())
            {
                int _id = iNode.Id;

                iTreeList.ApplyFindFilter("");
                iTreeList.FocusedNode = iTreeList.FindNodeByID(_id);
            }

            // Focusing and scrolling run in both cases, so without a find filter this only focuses
            // and calls MakeNodeVisible.
            iTreeList.FocusedNode = iNode;
            iTreeList.MakeNodeVisible(iNode);
        }

        /// <summary>
        /// Прыгает к копии записи (не экземпляру), которая в данный момент является фокусной
        /// </summary>
        public static void JumpToCurrentNode(this TreeList iTreeList)
        {
            if (iTreeList.FocusedNode == null) return;
            // Passing the focused node itself means the effect is to drop any find filter while
            // keeping the same record focused and scrolled into view.
            iTreeList.JumpToNode(iTreeList.FocusedNode);
        }

        /// <summary>
        /// РАБОТАЕТ НЕКОРРЕКТНО В 17.2 - плодятся узлы
        /// </summary>
        /// <param name="iNode"></param>
        /// <returns></returns>
        [Obsolete("РАБОТАЕТ НЕКОРРЕКТНО В 17.2 - плодятся узлы")]
        public static TreeListNodes AsCollection(this TreeListNode iNode)
        {
            // Wraps the single node in a new TreeListNodes collection bound to the node's tree
            // list.
            var _out =
                new TreeListNodes(iNode.TreeList)
                {
                    {iNode}
                };

            return _out;
        }

        public static IEnumerable<TreeListNode> OnlyReallyVisible(this IEnumerable<TreeListNode> iNodes)
        {
            // An empty input gives an empty list. Otherwise the tree list comes from the first
            // node, so all nodes are assumed to belong to the same tree.
            if (!iNodes.Any()) return new List<TreeListNode>();
            var _tl = iNodes.First().TreeList;

            List<TreeListNode> _allVisibleNodes = _tl.GetReallyVisibleNodes();
            // The visible list is captured now, but Where is lazy: the test runs when the result
            // is enumerated, with one linear Contains per node.
            return iNodes.Where(x => _allVisibleNodes.Contains(x));
        }

        public static List<TreeListNode> GetReallyVisibleNodes(this TreeList iTreeList)
        {
            // A node counts as really visible only when the current view info holds a row for it.
            return iTreeList.ViewInfo.RowsInfo.Rows.Select(x => x.Node).ToList();
        }

        public static List<TreeListNode> GetReallyVisibleNodes(this TreeListNode iParentNode)
        {
            // Takes the parent plus the nodes GetAllChild collects and keeps only those that have
            // a row in the current layout.
            return iParentNode.GetAllChild(true).OnlyReallyVisible().ToList();
        }

        public static int GetMaxVisibleLevel(this TreeList iTreeList)
        {
            // Returns 0 when no rows are laid out, the same value as when only root nodes are
            // shown.
            if (iTreeList.ViewInfo.RowsInfo.Rows.Count == 0) return 0;

            return iTreeList.ViewInfo.RowsInfo.Rows.Max(x => x.Node.Level);
        }

        /// <summary>
        /// Если должны получить только видимые, итерация гораздо дешевле, чем фильтрация из "всех" списка
        /// </summary>
        /// <param name="iTreeList"></param>
        /// <param name="iGetOnlyVisibleNodes"></param>
        /// <returns></returns>
        public static List<TreeListNode> GetAllNodes(this TreeList iTreeList, bool iGetOnlyVisibleNodes)
        {
            // No root nodes means an empty list. Otherwise NodesIterator walks the whole tree, and
            // the accumulator keeps every node or, with the flag set, only visible ones.
            if (iTreeList.Nodes.IsEmpty()) return new List<TreeListNode>();

            TreeListOperationAccumulateNodes nodesAccumulator =
                new TreeListOperationAccumulateNodes(iGetOnlyVisibleNodes);
            iTreeList.NodesIterator.DoOperation(nodesAccumulator);
            return nodesAccumulator.Nodes.Cast<TreeListNode>().ToList();
        }

        /// <summary>
        /// Для наборов данных свыше 20000 записей - прироcт скорости на 20%
        /// </summary>
        /// <param name="iParentNode"></param>
        /// <param name="iIncludeParentNode"></param>
        /// <param name="iGetOnlyVisibleNodes"></param>
        /// <returns></returns>
        public static List<TreeListNode> GetAllChild(this TreeListNode iParentNode, bool iIncludeParentNode = false, bool iGetOnlyVisibleNodes = false)
        {
            TreeListOperationAccumulateNodes nodesAccumulator = new TreeListOperationAccumulateNodes(iGetOnlyVisibleNodes);
            // The walk starts from iParentNode.Nodes rather than from the parent, so the parent is
            // never accumulated. It is put first only when iIncludeParentNode is true: a parent
            // with two children then gives three nodes.
            iParentNode.TreeList.NodesIterator.DoLocalOperation(nodesAccumulator, iParentNode.Nodes);

            if (iIncludeParentNode)
                return iParentNode.ToEnumerable().Concat(nodesAccumulator.Nodes.Cast<TreeListNode>()).ToList();
            else
                return nodesAccumulator.Nodes.Cast<TreeListNode>().ToList();
        }

        public static int CalcAllNodesCount(this TreeList iTreeList)
        {
            TreeListOperationFullCount nodesCalc = new TreeListOperationFullCount(iTreeList.Nodes);
            // Runs TreeListOperationFullCount over the whole tree through NodesIterator.
            iTreeList.NodesIterator.DoOperation(nodesCalc);
            return nodesCalc.Count;
        }


        public static int CalcNodesCount(this TreeListNode iParentNode, bool iIncludeParent = false)
        {
            // The flag only chooses which DevExpress count operation runs; both start the local
            // walk at the parent's child collection.
            if (iIncludeParent)
            {
                TreeListOperationCountWithParent nodesCalc = new TreeListOperationCountWithParent(iParentNode.Nodes);
                iParentNode.TreeList.NodesIterator.DoLocalOperation(nodesCalc, iParentNode.Nodes);
                return nodesCalc.Count;
            }
            else
            {
                TreeListOperationFullCount nodesCalc = new TreeListOperationFullCount(iParentNode.Nodes);
                iParentNode.TreeList.NodesIterator.DoLocalOperation(nodesCalc, iParentNode.Nodes);
                return nodesCalc.Count;
            }
        }

        public static int CalcVisibleNodesCount(this TreeListNode iParentNode, bool iCalcOnlyInExpanded = true)
        {
            // When iCalcOnlyInExpanded is true TreeListOperationCount is used, and otherwise
            // TreeListOperationVisibleFullCount; both walk from the parent's child collection.
            if (iCalcOnlyInExpanded)
            {
                TreeListOperationCount nodesCalc = new TreeListOperationCount(iParentNode.Nodes);
                iParentNode.TreeList.NodesIterator.DoLocalOperation(nodesCalc, iParentNode.Nodes);

                return nodesCalc.Count;
            }
            else
            {
                TreeListOperationVisibleFullCount nodesCalc = new TreeListOperationVisibleFullCount(iParentNode.Nodes);
                iParentNode.TreeList.NodesIterator.DoLocalOperation(nodesCalc, iParentNode.Nodes);
                return nodesCalc.Count;
            }
        }


        public static void SetOptimalColumnFilterMode(this TreeListColumn iColumn, FilterPopupMode iPreferedMode = FilterPopupMode.Excel)
        {
            // String and numeric columns get the preferred mode, and DateTime columns always get
            // DateSmart. Columns of any other type keep their current popup mode.
            if (iColumn.ColumnType == typeof(string))
                iColumn.OptionsFilter.FilterPopupMode = iPreferedMode;

            if (iColumn.ColumnType == typeof(DateTime))
                iColumn.OptionsFilter.FilterPopupMode = FilterPopupMode.DateSmart;

            if (iColumn.ColumnType.IsNumericType())
                iColumn.OptionsFilter.FilterPopupMode = iPreferedMode; // CheckedList / DateSmart

            // This line runs for every column whatever its type, so the Excel numeric-values tab
            // is always set to List.
            iColumn.OptionsFilter.PopupExcelFilterNumericValuesTabFilterType = ExcelFilterNumericValuesTabFilterType.List;
        }

        public static void SetOptimalColumnFilterMode(this TreeList iTreeList, ColumnFilterPopupMode iPreferedMode = ColumnFilterPopupMode.Classic)
        {
            iTreeList.OptionsFilter.ColumnFilterPopupMode = iPreferedMode;

            // The tree-wide mode is set first. Excel mode then gives string and numeric columns
            // CheckedList; any other mode gives them Default, so Classic maps to Default.
            iTreeList.Columns
                .Invoke(x => x.SetOptimalColumnFilterMode(iPreferedMode == ColumnFilterPopupMode.Excel ? FilterPopupMode.CheckedList : FilterPopupMode.Default));
        }


        // перемещает ВЫБРАННУЮ запись
        public static TreeListNode TryFocusedNodeLevelUp(this TreeList iControl)
        {
            if (iControl.FocusedNode == null) return null;
            // A root node has no level to go up to, so null is returned and nothing moves.
            if (iControl.FocusedNode.ParentNode == null) return null;

            // The node is moved under its grandparent and becomes a sibling of its former parent.
            // A level-1 node has a null grandparent and so goes to the root level.
            iControl.MoveNode(iControl.FocusedNode, iControl.FocusedNode.ParentNode.ParentNode, true);

            return iControl.FocusedNode;
        }

        // перемещает ВЫБРАННУЮ запись
        public static TreeListNode TryFocusedNodeLevelDown(this TreeList iControl)
        {
            if (iControl.FocusedNode == null) return null;
            // The node becomes a child of its previous sibling, or of its next sibling when it is
            // the first one. An only child stays where it is and is returned unchanged.
            if (iControl.FocusedNode.PrevNode != null)
                iControl.MoveNode(iControl.FocusedNode, iControl.FocusedNode.PrevNode, true);
            else if (iControl.FocusedNode.NextNode != null)
                iControl.MoveNode(iControl.FocusedNode, iControl.FocusedNode.NextNode, true);

            return iControl.FocusedNode;
        }

        public static TreeListNode TryInsertNewNode(this TreeList iControl)
        {
            // AppendNode with null data adds a child of the focused node, or a root node when
            // nothing is focused. Expanding the focused node's whole subtree brings the new child
            // into view.
            TreeListNode _node = iControl.AppendNode(null, iControl.FocusedNode);
            if (iControl.FocusedNode != null) iControl.FocusedNode.ExpandAll();
            return _node;
        }

        public static bool AskDeleteFocusedNode(this TreeList iControl)
        {
            TreeListNode _node = iControl.FocusedNode;
            if (_node == null) return false;

            DialogResult _result = MessageBox.Show("Удалить текущую запись и все вложенные в нее?",
                Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            // Only DialogResult.No returns false; any other result goes on to the deletion.
            switch (_result)
            {
                case DialogResult.No:
                    return false;
            }

            object _data = iControl.GetDataRecordByNode(_node);
            // DeleteNode removes the node together with its nested nodes, and true reports that
            // the deletion happened.
            iControl.DeleteNode(_node);
            return true;
        }





        #region [ CollapseExpandToLevel ]

        public static void IncrementExpandLevel(this TreeList iTreeList, int iInc)
        {
            // The base is the deepest row in the current layout. If that row is at level 2, iInc 1
            // sets the tree to level 3 and iInc -1 sets it to level 1.
            int _maxLevelVis = iTreeList.GetMaxVisibleLevel();
            iTreeList.CollapseExpandToLevel(_maxLevelVis + iInc);
        }

        public static void IncrementExpandLevel(this TreeListNode iNode, int iInc)
        {
            // Only visible nodes in the subtree that have children count, because a leaf cannot
            // open further; if there are none, the node's own level is the base. For a node at
            // level 1 whose deepest such node is at level 3, iInc 1 gives level 4.
            var _nodes = iNode.GetReallyVisibleNodes().Where(x => x.HasChildren);
            int _maxLevelVis = _nodes.IsEmpty() ? iNode.Level : _nodes.Max(x => x.Level);

            iNode.CollapseExpandToLevel(_maxLevelVis + iInc);
        }

        public static void FullExpand(this TreeListNode iNode)
        {
            iNode.ExpandAll();
        }

        public static void CollapseExpandToLevel(this TreeListNode iNode, int iLevel)
        {
            iNode.CollapseExpandToLevel2(iLevel);
        }

        /// <summary>
        /// Закрывает/открывает все узлы бновываяся только на уровне выбранной
        /// </summary>
        public static void CollapseExpandToCurrentLevel(this TreeList iTree)
        {
            if (iTree.FocusedNode==null) return;
            // A focused root node is only expanded, and the rest of the tree is left as it is.
            if (iTree.FocusedNode.Level==0)
            {
                iTree.FocusedNode.Expanded = true;
            }
            else
            {
                // Expanding down to the parent's level shows the focused node and the other nodes
                // on its level while deeper branches stay closed. For example, focus at level 3
                // gives ExpandToLevel(2).
                int _targetLevel = iTree.FocusedNode.Level - 1;
                // The focused node, its expanded state and its index are stored before CollapseAll
                // changes the tree's expansion.
                var _prevNode = iTree.FocusedNode;
                var _prevNodeExp = iTree.FocusedNode.Expanded;
                var _nodeIndex = iTree.GetNodeIndex(iTree.FocusedNode);

                iTree.CollapseAll(); // лагает на больших структурах

                iTree.ExpandToLevel(_targetLevel);
                iTree.FocusedNode = _prevNode;
                // Restores only the focused node's own expanded state, so its children reappear if
                // they were open before.
                iTree.FocusedNode.Expanded = _prevNodeExp;
                // Always scrolls up by at least 10 rows. With TopVisibleNodeIndex 50 and node
                // index 3, min(40, 47) gives 40; a node index above 10 scrolls up further than
                // that.
                iTree.TopVisibleNodeIndex = Math.Min(iTree.TopVisibleNodeIndex - 10, iTree.TopVisibleNodeIndex - _nodeIndex);
            }
        }

        public static void CollapseExpandToLevel(this TreeList iTree, int iLevel)
        {
            iTree.CollapseExpandToLevel2(iLevel);
        }

        #endregion


    }
}
