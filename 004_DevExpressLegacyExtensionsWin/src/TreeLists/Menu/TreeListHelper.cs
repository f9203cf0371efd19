/*
 * Builds DevExpress TreeList context menus for copying, filtering, exporting, expanding or
 * collapsing, switching the selection mode and showing node statistics. AddEditMenus and
 * AddUsefulMenus subscribe to PopupMenuShowing and build new items on every popup that supplies a
 * menu, so captions and enabled states match the focus at that moment. Each Get...SubMenu method
 * returns a standalone DXSubMenuItem. Its click lambdas capture the tree and read FocusedNode or
 * FocusedColumn again when clicked. All export items share ExportControl, which finds the tree
 * through each item's Tag and picks the format from the item's caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Legacy.Extensions.Win.Menu;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Garvanix.Extensions;
using JalviRa;
using JalviRa.Helpers;

namespace DevExpress.Legacy.Extensions.Win.TreeLists.Menu
{
  /// <summary>
  /// Контекстные меню для дерева
  /// </summary>
  public static class TreeListHelper
  {
    #region Дополнительное подменю

    /// <summary>
    /// Добавляет полезные подпункты в меню для существуюзего меню строки
    /// </summary>
    /// <param name="iTreeList"></param>
    /// <param name="iSubmenuName"></param>
    /// <returns></returns>
    public static DXSubMenuItem GetAdditionalSubmenu(this TreeList iTreeList, string iSubmenuName)
    {
      // BeginGroup puts a separator above this submenu in the parent menu. The submenu is built
      // anew on each call, so its enabled flags reflect only the focus at build time.
      var submenu = new DXSubMenuItem(iSubmenuName) { BeginGroup = true };

      //^Вкл/выкл. авторазмер полей
      var autoWidthSubmenu = new DXMenuItem("Вкл/Выкл. авторазмер полей", (s, ea) => iTreeList.OptionsView.AutoWidth = !iTreeList.OptionsView.AutoWidth);

      // Counts the whole tree and needs no focused node, so this item and the auto-width toggle
      // stay enabled even when nothing is focused.
      var allNodeCountSubmenu = new DXMenuItem("Общее количество узлов в дереве", (s, ea) => MessageBox.Show(iTreeList.CalcAllNodesCount().ToString()));
      // The true argument counts the focused node itself; the next item passes false and leaves it
      // out, so for one node the two results differ by that node.
      var nestedChildNodesCountWithSelfSubmenu = new DXMenuItem("Количество вложенных узлов в текущем узле(вкл. тек.)", (s, ea) => MessageBox.Show(iTreeList.FocusedNode.CalcNodesCount(true).ToString()));
      var nestedChildNodesCountSubmenu = new DXMenuItem("Количество вложенных узлов в текущем узле", (s, ea) => MessageBox.Show(iTreeList.FocusedNode.CalcNodesCount(false).ToString()));
      var visibleNestedChildNodesCountSubmenu = new DXMenuItem("Количество видимых вложенных узлов в текущем узле", (s, ea) => MessageBox.Show(iTreeList.FocusedNode.CalcVisibleNodesCount(true).ToString()));
      // Passing true also lists the first child nodes under the node's own line (see GetNodeInfo).
      var nodeInfoSubmenu = new DXMenuItem("Получить информацию о текущем узле", (s, ea) => MessageBox.Show(iTreeList.FocusedNode.GetNodeInfo(true)));

      // Every item below this point dereferences FocusedNode inside its lambda. Disabling them
      // when nothing is focused keeps them from being clicked with a null node.
      if (iTreeList.FocusedNode == null)
      {
        nestedChildNodesCountSubmenu.Enabled = false;
        nestedChildNodesCountWithSelfSubmenu.Enabled = false;
        visibleNestedChildNodesCountSubmenu.Enabled = false;
        nodeInfoSubmenu.Enabled = false;
      }

      // Подпункты
      submenu.Items.AddRange(false, new[]
      {
        autoWidthSubmenu,
        allNodeCountSubmenu,
        nestedChildNodesCountWithSelfSubmenu,
        nestedChildNodesCountSubmenu,
        visibleNestedChildNodesCountSubmenu,
        nodeInfoSubmenu
      });

      return submenu;
    }

    /// <summary>
    /// Вернуть информацию о текущем узле
    /// </summary>
    /// <param name="iNode"></param>
    /// <param name="iIncludeTopChilds"></param>
    /// <returns></returns>
    private static string GetNodeInfo(this TreeListNode iNode, bool iIncludeTopChilds = false)
    {
      // Builds a one-line summary. Value is read from the tree's focused column, not from a fixed
      // column, so the same node reports different values as the column focus moves.
      var str = "ID={0}  Level={1}   Expanded={2}    Visible={3}    Value='{4}'".Fmt(iNode.Id, iNode.Level, iNode.Expanded, iNode.Visible,
                                                                                       iNode.GetValue(iNode.TreeList.FocusedColumn));
      // Child lines are built with the default false, so the listing goes only one step deep and
      // never recurses into grandchildren.
      if (!iIncludeTopChilds)
        return str;

      // Caps the child listing so the message box stays readable on large branches.
      const int maxCount = 15;

      // Take(maxCount) trims the list before formatting; MakeLines joins the per-child summaries
      // into separate lines.
      var childStr = iNode.GetAllChild(false, false).Take(maxCount).Select(x => x.GetNodeInfo()).MakeLines();
      // Placeholders are filled out of order: {2}, the count from CalcNodesCount(false), appears
      // in the header and {1} (the list) below it. The count is not the list length, so a node
      // reporting 40 shows "(40)" above at most 15 lines.
      return "{0}\r\n\r\nДочерние узлы ({2}):\r\n{1}".Fmt(str, childStr, iNode.CalcNodesCount(false));
    }

    #endregion

    #region Узловые операции

    /// <summary>
    /// Создает контекстное меню для добавления и удаления строк
    /// </summary>
    /// <param name="iTreeList"></param>
    public static void AddEditMenus(this TreeList iTreeList)
    {
      // Each call adds another handler, so calling this twice on one tree shows the add/delete
      // pair twice in every popup.
      iTreeList.PopupMenuShowing += delegate(object sender, PopupMenuShowingEventArgs e)
                                                {
                                                  // The event can arrive with no menu for some hit
                                                  // areas; nothing is added then.
                                                  if (e.Menu != null)
                                                  {
                                                    // Items are created anew for each popup; their
                                                    // actions run only when clicked, on whatever node is
                                                    // focused then.
                                                    var newNodeMenuItem = new DXMenuItem("Добавить запись", (s, ea) => iTreeList.TryInsertNewNode());
                                                    var deleteNodeMenuItem = new DXMenuItem("Удалить запись", (s, ea) => iTreeList.AskDeleteFocusedNode());

                                                    // The true flag passed with the pair is what the
                                                    // other AddRange calls in this file use to open a
                                                    // new group, unlike the false calls that continue
                                                    // one.
                                                    e.Menu.Items.AddRange(true, newNodeMenuItem, deleteNodeMenuItem);
                                                  }
                                                };
    }

    /// <summary>
    /// Создает подменю с возможностью выполнения операций над всем деревом
    /// </summary>
    /// <param name="iTreeList"></param>
    /// <returns></returns>
    public static DXSubMenuItem GetExpandTreeSubMenu(this TreeList iTreeList)
    {
      // Whole-tree operations; none of these items needs a focused node except the last.
      var expandTreeSubmenu = new DXSubMenuItem("Операции с деревом");
      // Подпункты
      var expandTreeOneLevelSubmenu = new DXMenuItem("Развернуть дерево на след. уровень", (s, ea) => iTreeList.IncrementExpandLevel(1));
      // ExpandAll and CollapseAll act on every node regardless of focus.
      var fullExpandTreeSubmenu = new DXMenuItem("Развернуть дерево полностью", (s, ea) => iTreeList.ExpandAll());
      var fullCollapseLevelSubmenu = new DXMenuItem("Свернуть дерево полностью", (s, ea) => iTreeList.CollapseAll());
      // Nested submenu offering both relative steps (1 to 5 more levels) and absolute target
      // levels (1 to 5).
      var subLevelMenu = GetLevelExpandTreeSubmenu(iTreeList, "Развернуть/свернуть дерево на...");
      // Collapses or expands the whole tree to match the depth of the focused node; it is disabled
      // below when nothing is focused.
      var commonLevelCollapseExpandSubmenu = new DXMenuItem("Развернуть/свернуть дерево до текущего уровня", (s, ea) => iTreeList.CollapseExpandToCurrentLevel());

      // The focused node's level is appended to the caption. DevExpress numbers root nodes as
      // level 0, so a grandchild of a root node gives "... - 2".
      if (iTreeList.FocusedNode == null)
        commonLevelCollapseExpandSubmenu.Enabled = false;
      else
        commonLevelCollapseExpandSubmenu.Caption += " - {0}".Fmt(iTreeList.FocusedNode.Level);

      // This group starts with a separator; the same relative one-level step is also offered again
      // inside subLevelMenu.
      expandTreeSubmenu.Items.AddRange(true, expandTreeOneLevelSubmenu, fullExpandTreeSubmenu, fullCollapseLevelSubmenu, subLevelMenu,
                                       commonLevelCollapseExpandSubmenu);

      return expandTreeSubmenu;
    }

    /// <summary>
    /// Создает подменю для разворачивания/сворачивания дерева на заданное число уровней или до заданного уровня
    /// </summary>
    /// <returns></returns>
    private static DXSubMenuItem GetLevelExpandTreeSubmenu(TreeList iTreeList, string iSubmenuName)
    {
      // Holds two groups in one list: five IncrementExpandLevel items, then five
      // CollapseExpandToLevel items.
      var levelCollapseExpandSubmenu = new DXSubMenuItem(iSubmenuName);
      // Подпункты
      var collapseExpanHoleByCurrentLevelSubmenu = new DXMenuItem("На 1 уровень", (s, ea) => iTreeList.IncrementExpandLevel(1));
      // IncrementExpandLevel takes a relative number of levels, so "2" means two levels beyond the
      // current expansion, not level 2.
      var collapseExpandToLevelTwo = new DXMenuItem("На 2 уровня", (s, ea) => iTreeList.IncrementExpandLevel(2));
      var collapseExpandToLevelThree = new DXMenuItem("На 3 уровня", (s, ea) => iTreeList.IncrementExpandLevel(3));
      var collapseExpandToLevelFour = new DXMenuItem("На 4 уровня", (s, ea) => iTreeList.IncrementExpandLevel(4));
      var collapseExpandToLevelFive = new DXMenuItem("На 5 уровней", (s, ea) => iTreeList.IncrementExpandLevel(5));

      // First group: relative steps. The second AddRange below appends after it rather than
      // replacing it.
      levelCollapseExpandSubmenu.Items.AddRange(false, collapseExpanHoleByCurrentLevelSubmenu, collapseExpandToLevelTwo, collapseExpandToLevelThree,
                                                collapseExpandToLevelFour, collapseExpandToLevelFive);

      // Absolute target: CollapseExpandToLevel gets the level itself, unlike the relative items
      // above.
      var collapseExpanHoleToLevel1ByCurrentLevelSubmenu = new DXMenuItem("До уровня 1", (s, ea) => iTreeList.CollapseExpandToLevel(1));
      var collapseExpanHoleToLevel2ByCurrentLevelSubmenu = new DXMenuItem("До уровня 2", (s, ea) => iTreeList.CollapseExpandToLevel(2));
      var collapseExpanHoleToLevel3ByCurrentLevelSubmenu = new DXMenuItem("До уровня 3", (s, ea) => iTreeList.CollapseExpandToLevel(3));
      var collapseExpanHoleToLevel4ByCurrentLevelSubmenu = new DXMenuItem("До уровня 4", (s, ea) => iTreeList.CollapseExpandToLevel(4));
      var collapseExpanHoleToLevel5ByCurrentLevelSubmenu = new DXMenuItem("До уровня 5", (s, ea) => iTreeList.CollapseExpandToLevel(5));

      // Second group, appended after the relative items without a separator.
      levelCollapseExpandSubmenu.Items.AddRange(false, collapseExpanHoleToLevel1ByCurrentLevelSubmenu, collapseExpanHoleToLevel2ByCurrentLevelSubmenu,
                                                collapseExpanHoleToLevel3ByCurrentLevelSubmenu, collapseExpanHoleToLevel4ByCurrentLevelSubmenu,
                                                collapseExpanHoleToLevel5ByCurrentLevelSubmenu);
      // Returned to GetExpandTreeSubMenu, which nests it as one of its items.
      return levelCollapseExpandSubmenu;
    }

    /// <summary>
    /// Создает подменю с возможностью выполнения операций над текущим узлом
    /// </summary>
    /// <param name="iTreeList"></param>
    /// <returns></returns>
    public static DXSubMenuItem GetExpandNodeSubMenu(this TreeList iTreeList)
    {
      // Operations on the focused node. Every item dereferences FocusedNode at click time.
      var expandNodeSubmenu = new DXSubMenuItem("Операции с текущим узлом");
      // Подпункты
      var expandNodeSubmenuItem = new DXMenuItem("Развернуть текущий узел на след. уровень", (s, ea) => iTreeList.FocusedNode.IncrementExpandLevel(1));
      // FullExpand opens the focused node and all of its descendants.
      var fullCurrentExpandSubmenu = new DXMenuItem("Развернуть текущий узел полностью", (s, ea) => iTreeList.FocusedNode.FullExpand());
      // Called in static form with an extra false argument; only the focused node's branch is
      // collapsed.
      var fullCollapseSubmenu = new DXMenuItem("Свернуть текущий узел полностью", (s, ea) => TreeListExpandCollapse_Extension.FullCollapse(iTreeList.FocusedNode, false));
      // Jumps to the focused node in the tree; the node's display text is added to this caption
      // below.
      var jumpToCurrentNodeSubmenu = new DXMenuItem("Перейти к текущему узлу", (s, ea) => iTreeList.JumpToCurrentNode());

      // Collected in a list so the null-focus case below can disable all four items at once.
      var menus = new List<DXMenuItem>() {expandNodeSubmenuItem, fullCurrentExpandSubmenu, fullCollapseSubmenu, jumpToCurrentNodeSubmenu};

      // With no focused node all four items are disabled, because clicking them would dereference
      // a null node.
      if (iTreeList.FocusedNode == null)
        menus.ForEach(x => x.Enabled = false);
      else
      {
        // The caption shows the focused cell's display text, for example "... 'Total'" when that
        // cell shows Total.
        jumpToCurrentNodeSubmenu.Caption += " '{0}'".Fmt(iTreeList.FocusedNode.GetDisplayText(iTreeList.FocusedColumn));
      }

      // Added without a group separator; the list order is the menu order.
      expandNodeSubmenu.Items.AddRange(false, menus.ToArray());

      // Returned to AddUsefulMenus, which rebuilds it on every popup.
      return expandNodeSubmenu;
    }

    /// <summary>
    /// Создает подменю для экспорта дерева
    /// </summary>
    /// <param name="iTreeList"></param>
    /// <returns></returns>
    public static DXSubMenuItem GetExportSubMenu(this TreeList iTreeList)
    {
      // Caption wording drives export: ExportControl finds the format by searching each item's
      // caption, so renaming an item changes which export runs.
      var exportSubmenu = new DXSubMenuItem("Экспорт в файл") { BeginGroup = true };

      // Every item points at the same handler; Tag is how ExportControl gets back to the tree.
      var xlsxPreviewSubmenu = new DXMenuItem("Предпросмотр XLSX", ExportControl) { Tag = iTreeList };
      var xlsSubmenu = new DXMenuItem("Экспорт в XLS/XLSX", ExportControl) { Tag = iTreeList };
      var xmlSubmenu = new DXMenuItem("Экспорт в XML", ExportControl) { Tag = iTreeList };
      var htmlSubmenu = new DXMenuItem("Экспорт в HTML", ExportControl) { Tag = iTreeList };
      var txtSubmenu = new DXMenuItem("Экспорт в TXT", ExportControl) { Tag = iTreeList };
      var rtfSubmenu = new DXMenuItem("Экспорт в RTF", ExportControl) { Tag = iTreeList };
      var pdfSubmenu = new DXMenuItem("Экспорт в PDF", ExportControl) { Tag = iTreeList };
      // Seven items, one per caption keyword that ExportControl checks, in the same order.
      exportSubmenu.Items.AddRange(false, xlsxPreviewSubmenu, xlsSubmenu, xmlSubmenu, htmlSubmenu, txtSubmenu, rtfSubmenu, pdfSubmenu);

      return exportSubmenu;
    }

    /// <summary>
    /// Экспортирует данные в файл в соответствии с названием пункта меню
    /// </summary>
    /// <param name="sender">Пункт меню</param>
    /// <param name="e"></param>
    private static void ExportControl(object sender, EventArgs e)
    {
      // The handler is shared, so the menu item itself is the only source of both the tree (Tag)
      // and the format (Caption).
      var menuItem = sender as DXMenuItem;
      var treeList = menuItem.Tag as TreeList;

      // Only a missing tree in Tag is reported; the exception names the sender argument.
      if (treeList == null)
        throw new ArgumentNullException("sender");

      // Order matters: the preview caption contains "XLSX" and the XLS item's caption also
      // contains "XLSX", so the preview path is chosen by the preview word; the checks are
      // case-insensitive.
      if (menuItem.Caption.ContainsNoCase("Предпросмотр"))
      {
        // GetTempFileName creates an empty temp file and returns its path; appending ".xlsx" gives
        // a new path, such as "tmp1A.tmp.xlsx", whose extension makes the default viewer pick a
        // spreadsheet program.
        string tempPath = System.IO.Path.GetTempFileName() + ".xlsx";
        treeList.ExportToXlsx(tempPath);
        tempPath.OpenFileInDefaultViewer();
        return;
      }

      // Matches "Экспорт в XLS/XLSX" only; the preview item has already returned above.
      if (menuItem.Caption.ContainsNoCase("xls"))
      {
        // With AddExtension and DefaultExt "xls", a name typed without an extension is saved as
        // .xls.
        var flg = new SaveFileDialog { AddExtension = true, DefaultExt = "xls", Filter = "Файлы MS Excel|*.xls;*.xlsx|Все файлы|*.*" };
        // Cancelling the dialog exits without exporting.
        if (flg.ShowDialog() != DialogResult.OK) return;
        // Only a .xlsx extension, in any letter case, goes to the XLSX exporter. "Report.XLSX"
        // becomes ".xlsx"; ".xls" and any other extension fall through to the XLS exporter.
        if (System.IO.Path.GetExtension(flg.FileName).ToLower() == ".xlsx")
          treeList.ExportToXlsx(flg.FileName);
        else
          treeList.ExportToXls(flg.FileName);

        // Each branch returns so that no later keyword check can run for the same click.
        return;
      }
      // The XML, HTML, TXT, RTF and PDF branches share one pattern: a save dialog with the
      // matching default extension, and an export only on OK.
      if (menuItem.Caption.ContainsNoCase("xml"))
      {
        var flg = new SaveFileDialog { AddExtension = true, DefaultExt = "xml", Filter = "XML-файлы|*.xml|Все файлы|*.*" };
        if (flg.ShowDialog() == DialogResult.OK)
          treeList.ExportToXml(flg.FileName);

        return;
      }
      // The filter accepts both .htm and .html, but the default extension added to a bare name is
      // html.
      if (menuItem.Caption.ContainsNoCase("html"))
      {
        var flg = new SaveFileDialog { AddExtension = true, DefaultExt = "html", Filter = "HTML-страницы|*.htm;*.html|Все файлы|*.*" };
        if (flg.ShowDialog() == DialogResult.OK)
          treeList.ExportToHtml(flg.FileName);

        return;
      }
      if (menuItem.Caption.ContainsNoCase("txt"))
      {
        var flg = new SaveFileDialog { AddExtension = true, DefaultExt = "txt", Filter = "Текстовые файлы|*.txt|Все файлы|*.*" };
        if (flg.ShowDialog() == DialogResult.OK)
          treeList.ExportToText(flg.FileName);

        return;
      }
      if (menuItem.Caption.ContainsNoCase("rtf"))
      {
        var flg = new SaveFileDialog { AddExtension = true, DefaultExt = "rtf", Filter = "RTF-файлы|*.rtf|Все файлы|*.*" };
        if (flg.ShowDialog() == DialogResult.OK)
          treeList.ExportToRtf(flg.FileName);

        return;
      }
      // The last branch; a caption matching none of the keywords ends here without any action.
      if (menuItem.Caption.ContainsNoCase("pdf"))
      {
        var flg = new SaveFileDialog { AddExtension = true, DefaultExt = "pdf", Filter = "PDF-файлы|*.pdf|Все файлы|*.*" };
        if (flg.ShowDialog() == DialogResult.OK)
          treeList.ExportToPdf(flg.FileName);

        return;
      }
    }

    /// <summary>
    /// Добавляет всевозможные полезные подменю
    /// </summary>
    /// <param name="iTreeList"></param>
    public static void AddUsefulMenus(this TreeList iTreeList)
    {
      // These four switches turn on the tree's own column, footer, auto-filter-row and
      // conditional-formatting menu items before the custom items are added.
      iTreeList.OptionsMenu.EnableColumnMenu = true;
      iTreeList.OptionsMenu.EnableFooterMenu = true;
      iTreeList.OptionsMenu.ShowAutoFilterRowItem = true;
      iTreeList.OptionsMenu.ShowConditionalFormattingItem = true;
      // Runs on every popup and adds a fresh set of items. Calling this method again on the same
      // tree duplicates the whole set.
      iTreeList.PopupMenuShowing += delegate(object sender, PopupMenuShowingEventArgs e)
                                                {
                                                  if (e.Menu != null)
                                                  {
                                                    // Copies the focused value's display text rather
                                                    // than the raw value.
                                                    var addCurrentValueToClipboardSubmenu = new DXMenuItem("Копировать текущее значение", (s, ea) => iTreeList.GetDisplayValue().SendToClipboard());
                                                    // Cells of the focused row are joined with tabs, so
                                                    // the clipboard text pastes into a spreadsheet as
                                                    // one row.
                                                    var copyRowToClipboardSubmenu = new DXMenuItem("Копировать текущую строку", (s, ea) => iTreeList.GetRowDisplayValues().MakeString("\t").SendToClipboard());
                                                    // Copies the selected values' display text with
                                                    // MakeLines, which puts each selected value on its
                                                    // own line.
                                                    var copySelectionMenu = new DXMenuItem("Копировать выделение", (s, ea) => iTreeList.GetSelectionDisplayValues().MakeLines().SendToClipboard());
                                                    // The column caption is read when the popup opens,
                                                    // but the value and column used for filtering are
                                                    // read again when the item is clicked.
                                                    var filterClipboardElementSubmenu = new DXMenuItem("Фильтр по значению из '" + iTreeList.FocusedColumn.GetCaption() + "'", (s, ea) =>
                                                                                                          {
                                                                                                            var value = iTreeList.FocusedValue;
                                                                                                            var column = iTreeList.FocusedColumn;
                                                                                                            // Builds an equality condition on the column's field
                                                                                                            // name and replaces whatever filter that column had
                                                                                                            // before.
                                                                                                            column.FilterInfo = new TreeListColumnFilterInfo(new BinaryOperator(column.FieldName, value));
                                                                                                          });

                                                    // Copy and filter items appear only with a focused
                                                    // node. The first item starts a group and the other
                                                    // three join it.
                                                    if (iTreeList.FocusedNode != null)
                                                    {
                                                      e.Menu.Items.Add(addCurrentValueToClipboardSubmenu, true);
                                                      e.Menu.Items.Add(copyRowToClipboardSubmenu, false);
                                                      e.Menu.Items.Add(copySelectionMenu, false);
                                                      e.Menu.Items.Add(filterClipboardElementSubmenu, false);
                                                    }

                                                    // The export submenu sets BeginGroup itself, so it
                                                    // gets its own separator.
                                                    e.Menu.Items.Add(iTreeList.GetExportSubMenu());
                                                    // The tree operations start a new group; the node
                                                    // operations and selection modes follow in that same
                                                    // group.
                                                    e.Menu.Items.Add(iTreeList.GetExpandTreeSubMenu(), true);
                                                    e.Menu.Items.Add(iTreeList.GetExpandNodeSubMenu(), false);
                                                    // Adds the "Режим выделения" variant;
                                                    // GetSelectionSubMenu is not used here.
                                                    e.Menu.Items.Add(iTreeList.GetSelectionModeSubMenu(), false);
                                                    // The additional submenu carries its own BeginGroup
                                                    // and is placed last.
                                                    e.Menu.Items.Add(iTreeList.GetAdditionalSubmenu("Дополнительно"));
                                                  }
                                                };
    }


    #endregion


    #region Выделение

    /// <summary>
    /// Выдает дочернее подменю с операциями выделения
    /// </summary>
    /// <returns></returns>
    public static DXSubMenuItem GetSelectionSubMenu(this TreeList iTreeList)
    {
      // Same three items as GetSelectionModeSubMenu, under a different caption.
      var selectModeSubmenu = new DXSubMenuItem("Выделение") { BeginGroup = true };
      // Подпункты
      var singleSelectModeSubmenu = iTreeList.CreateSingleSelectModeItemMenuItem("Одиночный");
      var multiSelectCellsModeSubmenu = iTreeList.CreateMultiSelectModeItemMenuItem("Отдельные ячейки", TreeListMultiSelectMode.CellSelect);
      var multiSelectRowsModeSubmenu = iTreeList.CreateMultiSelectModeItemMenuItem("Отдельные строки", TreeListMultiSelectMode.RowSelect);
      selectModeSubmenu.Items.AddRange(false, singleSelectModeSubmenu, multiSelectCellsModeSubmenu, multiSelectRowsModeSubmenu);

      return selectModeSubmenu;
    }

    /// <summary>
    /// Создает чек-бокс с опцией, включающей или выключающей одиночное выделение
    /// </summary>
    /// <param name="iTreeList">Дерево</param>
    /// <param name="iItemName">Имя пункта</param>
    private static DXMenuCheckItem CreateSingleSelectModeItemMenuItem(this TreeList iTreeList, string iItemName)
    {
      // Checked at creation when multi-select is off. The Tag set after construction is read back
      // in the handler, because the handler receives only the sender.
      var checkedMenu = new DXMenuCheckItem(iItemName, !iTreeList.OptionsSelection.MultiSelect, null,
        (sender, args) =>
          {
            var menu = sender.To<DXMenuCheckItem>();
            var grid = menu.Tag.To<TreeList>();

            // Menu.Checked here is the new state after the click: checked means single selection
            // (MultiSelect off), unchecked turns multi-select back on with whatever
            // MultiSelectMode was last set.
            if (menu.Checked)
            {
              // Флажок включен, выключаем мультивыбор
              grid.OptionsSelection.MultiSelect = false;
            }
            else
            {
              // Флажок выключен, ставим мультивыбор
              grid.OptionsSelection.MultiSelect = true;
            }
          }) { Tag = iTreeList };

      // The three check items are independent, not a radio group; consistent check marks come from
      // rebuilding the menu on the next popup.
      return checkedMenu;
    }

    /// <summary>
    /// Создает чек-бокс с опцией включения указанного мульти-режима (перезаписывание текущего мода, поэтому вместе не сработает)
    /// </summary>
    /// <param name="iTreeList">Дерево</param>
    /// <param name="iItemName"> Имя пункта</param>
    /// <param name="iMultiSelectMode"> Мульти-режим</param>
    private static DXMenuCheckItem CreateMultiSelectModeItemMenuItem(this TreeList iTreeList, string iItemName, TreeListMultiSelectMode iMultiSelectMode)
    {
      // Checked only when multi-select is on and its mode equals this item's mode; for example,
      // the rows item is unchecked while CellSelect is active.
      var checkedMenu = new DXMenuCheckItem(iItemName,
        iTreeList.OptionsSelection.MultiSelect && iTreeList.OptionsSelection.MultiSelectMode == iMultiSelectMode, null,
        (sender, args) =>
          {
            var menu = sender.To<DXMenuCheckItem>();
            var grid = menu.Tag.To<TreeList>();

            // Checking sets both MultiSelect and the mode, so choosing rows while cells are active
            // simply switches the mode. Unchecking turns multi-select off, which leaves the tree
            // in single selection.
            if (menu.Checked)
            {
              // Включаем флажок, ставим мультивыбор
              grid.OptionsSelection.MultiSelect = menu.Checked;
              // Устанавливаем мультивыделение
              grid.OptionsSelection.MultiSelectMode = iMultiSelectMode;
            }
            else
            {
              // Выключаем флажок, выключаем мультивыбор
              grid.OptionsSelection.MultiSelect = false;
            }
          }) { Tag = iTreeList };

      // Check marks are fixed when the item is built and do not update the sibling items in an
      // already open menu.
      return checkedMenu;
    }


    /// <summary>
    /// Создает подменю с возможностью включения соответствующих режимов
    /// </summary>
    /// <param name="iTreeList"></param>
    /// <returns></returns>
    public static DXSubMenuItem GetSelectionModeSubMenu(this TreeList iTreeList)
    {
      // Uses the same builders as GetSelectionSubMenu; AddUsefulMenus adds this one to each popup.
      var selectModeSubmenu = new DXSubMenuItem("Режим выделения") { BeginGroup = true };

      // Подпункты
      var singleSelectModeSubmenu = iTreeList.CreateSingleSelectModeItemMenuItem("Одиночный");
      var multiSelectCellsModeSubmenu = iTreeList.CreateMultiSelectModeItemMenuItem("Отдельные ячейки", TreeListMultiSelectMode.CellSelect);
      var multiSelectRowsModeSubmenu = iTreeList.CreateMultiSelectModeItemMenuItem("Отдельные строки", TreeListMultiSelectMode.RowSelect);
      // Order is single, cells, rows; each item reads the tree's current selection options to set
      // its initial check mark.
      selectModeSubmenu.Items.AddRange(false, singleSelectModeSubmenu, multiSelectCellsModeSubmenu, multiSelectRowsModeSubmenu);

      return selectModeSubmenu;
    }

    #endregion
  }
}
