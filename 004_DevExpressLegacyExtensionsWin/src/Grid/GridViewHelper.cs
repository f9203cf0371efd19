/*
 * Extension methods that set up DevExpress GridView instances. They cover column visibility by
 * name filter, clamped best-fit widths, filter popup modes, copying view rows into DataTables,
 * finding duplicates, row marking, and context-menu items for editing, export, preview, group
 * summaries and a per-column max-length footer. Most setup methods subscribe lambdas to view
 * events such as PopupMenuShowing, CustomDrawCell, RowStyle, CustomSummaryCalculate and
 * CustomUnboundColumnData, so each call adds one more subscription. Row marks live in the ToolTip
 * text of a hidden unbound column whose FieldName is RMarkColumn, as semicolon-separated
 * data-source indexes. Static menu handlers get their GridView or GridColumn back from the clicked
 * item's Tag, and the max-length footer shares the static _maxLengthInFooter across every view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Legacy.Extensions.Win.Common;
using DevExpress.Legacy.Extensions.Win.Dialogs;
using DevExpress.Legacy.Extensions.Win.Grid.Menu;
using DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace;
using DevExpress.Legacy.Extensions.Win.Menu;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;

using JalviRa.Helpers;

using Garvanix.Extensions;



namespace DevExpress.Legacy.Extensions.Win.Grid
{
   /// <summary>
   /// Static extension class. The two static fields at its end are shared by every GridView it
   /// configures, not held per view.
   /// </summary>
   public static class GridViewHelper {

      #region Public methods

      /// <summary>
      /// Builds a label for menu captions, in this order of preference: the Caption wrapped in
      /// single quotes, then ToString() unquoted, then FieldName in quotes, and otherwise an empty
      /// string. A null column also gives an empty string, which is why the menu builders can pass
      /// the hit-test column here without checking it first. Example: Caption "Total" gives
      /// 'Total'.
      /// </summary>
      public static string GetColumnTitle(this GridColumn iColumn) {
         if (iColumn == null) return string.Empty;
         if (iColumn.Caption.IsNotNullOrEmpty()) return "'{0}'".Fmt(iColumn.Caption);
         if (iColumn.ToString().IsNotNullOrEmpty()) return iColumn.ToString();
         if (iColumn.FieldName != null) return "'{0}'".Fmt(iColumn.FieldName);
         return string.Empty;
      }

      /// <summary>
      /// Shows only the columns whose names contain one of the separator-delimited parts, matched
      /// case-insensitively. A null or whitespace filter instead restores every column to its
      /// collection position.
      /// </summary>
      public static void HideGridViewColumnByName(this GridView iGridView, string iColumnNamePart, bool iSearchInCaption = false, string iFilterSeparator = ";") {
         // если ничего не указано - то восстановление скрытия
         if (iColumnNamePart.IsNullOrWhitespace()) {
            // Nothing to match, so the earlier filtering is undone by putting each column back at
            // its AbsoluteIndex.
            iGridView.RestoreGridViewColumnsOrder();
         }
         else {
            string columnNamePartUpper = iColumnNamePart.ToUpper();
            // Parts are trimmed but empty parts are kept. An empty string is contained in every
            // name, so a filter such as "id;" ends up matching every column. Example: "id; name"
            // gives ["ID", "NAME"].
            var preparedParts = columnNamePartUpper.Split(iFilterSeparator).Select(x => x.Trim()).ToList();
            foreach (GridColumn column in iGridView.Columns) {
               // The first filtering call records each column's VisibleIndex in Tag, and later
               // calls reuse that value. A column that was already hidden records -1. Tag is cast
               // to int below, so it must not hold anything else.
               if (column.Tag == null) column.Tag = column.VisibleIndex;
               var canonicalColumnName = column.FieldName.ToUpper();
               var captionColumnName = column.Caption.ToUpper();
               // Combined form "FIELD (CAPTION)", which lets a part typed as it looks in a "field
               // (caption)" label still match. Example: FieldName "UserId" with caption "User"
               // gives "USERID (USER)".
               var comboColumnName = "{0} ({1})".Fmt(canonicalColumnName, captionColumnName);
               // A column matches if any part occurs in the upper-cased FieldName, in the caption
               // when caption search is on, or in the combined text.
               if (preparedParts.Any(canonicalColumnName.Contains) || (iSearchInCaption && preparedParts.Any(x => captionColumnName.Contains(x))) || preparedParts.Any(comboColumnName.Contains)) {
                  column.Visible = true;
                  // A matching column goes back to the position recorded in Tag. Columns that were
                  // hidden when first recorded (Tag -1) are made visible but keep the position the
                  // grid gives them.
                  if (column.Tag != null && (int)column.Tag >= 0) column.VisibleIndex = (int)column.Tag;
               }
               // Same test, negated, so every column that fails the match is hidden. Each column
               // therefore ends up either shown or hidden on every call.
               if (!(preparedParts.Any(canonicalColumnName.Contains) || (iSearchInCaption && preparedParts.Any(captionColumnName.Contains)) || preparedParts.Any(comboColumnName.Contains))) column.Visible = false;
            }
         }
      }

      /// <summary>
      /// Восстановить порядок колонок таблицы (исходный порядок)
      /// </summary>
      /// <param name="iGridView"></param>
      static void RestoreGridViewColumnsOrder(this GridView iGridView) {
         // AbsoluteIndex is the column's place in the Columns collection. Setting it as
         // VisibleIndex also shows hidden columns, since every AbsoluteIndex is non-negative. The
         // Tag values recorded by the filter are left as they are.
         foreach (GridColumn col in iGridView.Columns) {
            col.VisibleIndex = col.AbsoluteIndex;
         }
      }

      /// <summary>
      /// Best-fits every column and then clamps each width to the range [iMinWidth,
      /// iMaxColumnWidth]. With the defaults, a fitted width of 500 becomes 350 and a fitted width
      /// of 40 becomes 70. The minimum is applied last, so if min is greater than max, every column
      /// ends at min.
      /// </summary>
      public static void SetBestColumnWidth(this GridView iView, int iMaxColumnWidth = 350, int iMaxRowCountToBestFit = 1000, int iMinWidth = 70) {
         var v = iView;
         // Caps how many rows BestFitColumns measures, which bounds the cost on large tables. Rows
         // past the first 1000 (by default) do not affect the fitted width.
         v.OptionsView.BestFitMaxRowCount = iMaxRowCountToBestFit;
         // ToList in the two clamps below is there only to get List.ForEach. The clamps cover all
         // columns in the collection, hidden ones included.
         v.BestFitColumns();
         // ограничение на верхнюю границу
         v.Columns.Where(x => x.Width > iMaxColumnWidth).ToList().ForEach(x => x.Width = iMaxColumnWidth);
         // нижняя граница
         v.Columns.Where(x => x.Width < iMinWidth).ToList().ForEach(x => x.Width = iMinWidth);
      }


      /// <summary>
      /// Изменить редактор и режим фильтра у указанной колонки
      /// </summary>
      /// <param name="iColumn"></param>
      /// <param name="iEditor"></param>
      /// <param name="iFilterMode"></param>
      public static void ChangeColumnEdit(this GridColumn iColumn, RepositoryItem iEditor, ColumnFilterMode iFilterMode) {
         // Passing a null editor, as the format submenu does, leaves the column with the default
         // editor for its type. The filter mode decides whether filtering compares display text or
         // raw values.
         iColumn.ColumnEdit = iEditor;
         iColumn.FilterMode = iFilterMode;
      }

      /// <summary>
      /// Установить оптимальный режим фильтра и отображения всплывающего окна для колонки
      /// </summary>
      /// <param name="iColumn"></param>
      /// <param name="iPreferExcel"></param>
      public static void SetOptimalColumnFilterMode(this GridColumn iColumn, bool iPreferExcel) {
         // присвоение режима фильтра колонки
         if (iColumn.ColumnType == typeof(string)) iColumn.OptionsFilter.FilterPopupMode = iPreferExcel ? FilterPopupMode.Excel : FilterPopupMode.CheckedList;
         // Types are compared exactly, so a DateTime? column does not take the DateTime branch.
         // String and numeric columns follow iPreferExcel. DateTime always gets a checked list.
         // Other types keep their current popup mode.
         if (iColumn.ColumnType == typeof(DateTime)) iColumn.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
         if (iColumn.ColumnType.IsNumericType()) iColumn.OptionsFilter.FilterPopupMode = iPreferExcel ? FilterPopupMode.Excel : FilterPopupMode.List;
         // Set for every column whatever its type, so the Excel-style popup's numeric tab lists
         // values rather than offering range filters.
         iColumn.OptionsFilter.PopupExcelFilterNumericValuesTabFilterType = ExcelFilterNumericValuesTabFilterType.List;
      }

      /// <summary>
      /// Вызывается для установки оптимального фильтра для всех колонок
      /// </summary>
      /// <param name="iView"></param>
      /// <param name="iPreferExcel"> предпочитать окно фильтра как в Excel</param>
      public static void SetOptimalColumnFilterMode(this ColumnView iView, bool iPreferExcel = true) {
         // The view-level popup style is set before the per-column modes, and uses the same
         // preference.
         iView.OptionsFilter.ColumnFilterPopupMode = iPreferExcel ? ColumnFilterPopupMode.Excel : ColumnFilterPopupMode.Classic;
         // Applies the column overload above to each column of the view with the same Excel
         // preference.
         iView.Columns.Invoke(x => SetOptimalColumnFilterMode(x, iPreferExcel));
      }

      /// <summary>
      /// Получить таблицу строк с дубликатами, в которой обнаружены дубликаты по колонкам
      /// </summary>
      /// <param name="iView"></param>
      /// <param name="iColumns"></param>
      /// <returns></returns>
      public static DataTable GetDuplicateRowsTable(this GridView iView, params GridColumn[] iColumns) {
         // Copies every data row, reduced to the given columns (all columns when none are given),
         // so that whole rows can be compared value by value.
         var sourceTable = iView.GetDataTable(iColumns);
         // DataRowComparer.Default compares the rows' item arrays by value, so rows with equal
         // cells in the chosen columns fall into one group. Groups of two or more are the
         // duplicates.
         var sameRows = sourceTable.AsEnumerable().GroupBy(r => r, DataRowComparer.Default).Where(g => g.Count() > 1).ToList();
         // One row per duplicated value combination is returned, not every copy. Example: rows
         // (A,1), (A,1), (B,2) give a single row (A,1).
         if (sameRows.Any())
            return sameRows.Select(x => x.Key).ToDataTable();
         else {
            // With no duplicates, the copied table is emptied and returned. The caller still gets
            // the same column schema, just with zero rows.
            sourceTable.Clear();
            return sourceTable;
         }
      }


      /// <summary>
      /// Получить таблицу с отображенными данными из указанного таблично вида
      /// </summary>
      /// <param name="iView"></param>
      /// <param name="iColumns"></param>
      /// <returns></returns>
      public static DataTable GetVisibleDataTable(this GridView iView, params GridColumn[] iColumns) {
         // Walks the rows in their current on-screen order and converts each visible index into a
         // row handle. Every column in the collection is copied, visible or not.
         var result = new DataTable();
         var iterColumns = new List<GridColumn>();
         // Columns are copied into a list before the loop, so the schema and the per-row reads use
         // the same order.
         iterColumns.AddRange(iView.Columns);
         // DataTable column names must be unique, so two grid columns with the same FieldName make
         // this Add throw.
         iterColumns.ForEach(x => result.Columns.Add(x.FieldName, x.ColumnType));
         // RowCount counts the rows the view currently shows, after the active filter.
         for (int i = 0; i < iView.RowCount; i++) {
            var newRow = result.NewRow();
            // GetVisibleRowHandle maps position i on screen to the handle that GetRowCellValue
            // needs.
            var rowHandle = iView.GetVisibleRowHandle(i);
            foreach (var column in iterColumns) {
               var value = iView.GetRowCellValue(rowHandle, column);
               // A DataRow does not accept null, so null cell values are stored as DBNull.Value.
               newRow[column.FieldName] = value == null ? DBNull.Value : value;
            }
            result.Rows.Add(newRow);
         }
         return result;
      }


      /// <summary>
      /// Получить таблицу всех данных, которые присутствуют в таблице, независимо от отображаемых на экране данных.
      /// </summary>
      /// <param name="iView"></param>
      /// <param name="iColumns"></param>
      /// <returns></returns>
      public static DataTable GetDataTable(this GridView iView, params GridColumn[] iColumns) {
         // Unlike GetVisibleDataTable, this reads data row handles 0 to DataRowCount-1 directly,
         // so group rows and collapsed groups do not change which data rows are copied.
         var result = new DataTable();
         var iterColumns = new List<GridColumn>();
         // An empty column list means all columns. ExportControl passes only the visible ones.
         iterColumns.AddRange(iColumns.IsEmpty() ? iView.Columns.Cast<GridColumn>() : iColumns);
         iterColumns.ForEach(x => result.Columns.Add(x.FieldName, x.ColumnType));
         for (int i = 0; i < iView.DataRowCount; i++) {
            var newRow = result.NewRow();
            // Here the loop index is used as the row handle itself, with no visible-index mapping.
            var rowHandle = i;
            foreach (var column in iterColumns) {
               var value = iView.GetRowCellValue(rowHandle, column);
               newRow[column.FieldName] = value == null ? DBNull.Value : value;
            }
            result.Rows.Add(newRow);
         }
         return result;
      }

      /// <summary>
      /// Завершить редактирование и сохранить данные с таблицы
      /// </summary>
      /// <param name="iView"></param>
      public static void EndEditAndSave(this GridView iView) {
         // CloseEditor is called first so a value still in an open in-place editor reaches the
         // row. UpdateCurrentRow then commits that row. In the reverse order, the pending edit
         // would be left out.
         iView.CloseEditor();
         iView.UpdateCurrentRow();
      }

      /// <summary>
      /// Извлечь ошибки в строках
      /// </summary>
      /// <param name="iGridView"></param>
      /// <returns></returns>
      public static Dictionary<int, List<string>> GetErrors(this GridView iGridView) {
         // The keys are data row handles that have at least one error. Each value lists that row's
         // error texts in column order. Rows without errors are left out, so an error-free grid
         // gives an empty dictionary.
         var results = new Dictionary<int, List<string>>();
         for (int i = 0; i < iGridView.DataRowCount; i++) {
            var errorsInRow = new List<string>();
            foreach (GridColumn c in iGridView.Columns) {
               // Errors come from the DataController, keyed by row handle and ColumnHandle, which
               // covers hidden columns as well.
               var errText = iGridView.DataController.GetErrorText(i, c.ColumnHandle);
               if (!string.IsNullOrEmpty(errText)) {
                  errorsInRow.Add(errText);
               }
            }
            // Only rows with at least one message are added, so every list in the result is
            // non-empty.
            if (errorsInRow.Any()) results.Add(i, errorsInRow);
         }
         return results;
      }

      /// <summary>
      /// Раскрыть детали всех строк
      /// </summary>
      /// <param name="iView"></param>
      public static void ExpandAllDetails(this GridView iView) {
         // Groups are expanded first so that data rows inside collapsed groups can show their
         // details.
         iView.ExpandAllGroups();
         // BeginUpdate/EndUpdate hold back repainting while every master row expands. The finally
         // block makes sure the view is unlocked even if an expansion throws.
         iView.BeginUpdate();
         try {
            var count = iView.DataRowCount;
            // The row count is read once before the loop, so rows added by the expansion are not
            // visited.
            for (int i = 0; i < count; i++) iView.SetMasterRowExpanded(i, true);
         }
         finally {
            iView.EndUpdate();
         }
      }

      /// <summary>
      /// Добавить пункт меню к тому, что уже есть для таблицы
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iItemCaption"></param>
      /// <param name="iAction"></param>
      /// <param name="iMenuType"></param>
      public static void AddCustomMenuItem(this GridView iGridView, string iItemCaption, Action<GridView, PopupMenuShowingEventArgs> iAction, GridMenuType? iMenuType = null) {
         // Subscribes once. A new DXMenuItem is then created each time a menu opens, so items
         // never pile up across showings.
         iGridView.PopupMenuShowing += (sender, e) => {
            // A null iMenuType adds the item to every menu type. Otherwise only menus of that
            // exact type get it.
            if (e.Menu != null)
               if (iMenuType == null || e.MenuType == iMenuType.GetValueOrDefault()) {
                  // The action receives the event args of the showing that built the item, so it
                  // can read that showing's HitInfo and MenuType.
                  var item = new DXMenuItem(iItemCaption, (s, ea) => iAction(iGridView, e));
                  e.Menu.Items.Add(item);
               }
         };
      }

      /// <summary>
      /// Установить фокус на указанном объекте в таблице
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iObject"></param>
      public static void FocusRowInGridByObject(this ColumnView iGridView, object iObject) {
         // Nothing is focused for a null object. Otherwise this is a linear search using the
         // object's Equals.
         if (iObject == null) return;
         // The first data row whose row object equals iObject gets focus. If none matches, focus
         // stays where it was.
         for (int i = 0; i < iGridView.DataRowCount; i++) {
            if (iObject.Equals(iGridView.GetRow(i))) {
               iGridView.FocusedRowHandle = i;
               break;
            }
         }
      }

      /// <summary>
      /// Получить объект, представляющий данные по строке
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="iGridView"></param>
      /// <param name="iRowHandle"></param>
      /// <returns></returns>
      public static T GetDataObject<T>(this BaseView iGridView, int iRowHandle) where T : class {
         // The `as` cast gives null when the row object is not a T, rather than throwing.
         var dataObject = iGridView.GetRow(iRowHandle);
         return dataObject as T;
      }

      /// <summary>
      /// Получить список данных из таблицы
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="iGridView"></param>
      /// <returns></returns>
      public static List<T> GetSelectedRowsData<T>(this ColumnView iGridView) where T : class {
         // The early return gives an empty list without calling GetSelectedRows.
         if (iGridView.SelectedRowsCount == 0) return new List<T>();
         // Keeps selection order. A selected row whose object is not a T shows up as a null entry,
         // not as a gap.
         return iGridView.GetSelectedRows().Select(x => iGridView.GetRow(x) as T).ToList();
      }

      /// <summary>
      /// Установить режим выделения всей строки вместо одной ячейки
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iNonResetBackgroundOnLossingFocus"> нужно ли настраивать внешний вид, как в случае получения фокуса - даже при потере фокуса</param>
      [SuppressMessage("ReSharper", "UnusedMember.Global")]
      public static void SetFullRowSelectMode(this GridView iGridView, bool iNonResetBackgroundOnLossingFocus) {
         // With focused-cell appearance off, the focused cell is drawn like the rest of its row,
         // so the whole row reads as selected.
         iGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
         // HideSelectionRow is the appearance used once the grid loses focus. Assigning the
         // focused row's painted appearance to it keeps the selected row looking the same when
         // focus moves away.
         if (iNonResetBackgroundOnLossingFocus) iGridView.Appearance.HideSelectionRow.Assign(iGridView.PaintAppearance.FocusedRow);
      }

      /// <summary>
      /// Применить полезные опции для таблицы
      /// </summary>
      /// <param name="iView"></param>
      public static void ApplyUsefulOptions(this GridView iView) {
         // Turns on the built-in menu items for group summary editing, conditional formatting and
         // adding footer summaries.
         iView.OptionsMenu.ShowGroupSummaryEditorItem = true;
         iView.OptionsMenu.ShowConditionalFormattingItem = true;
         iView.OptionsMenu.ShowAddNewSummaryItem = DefaultBoolean.True;
         // Computes the custom "MaxLength" summary that ActivateMaxColumnLengthInFooter sets up.
         // Other custom summaries pass through untouched.
         iView.CustomSummaryCalculate += (sender, e) => {
            var summaryItem = e.Item as GridColumnSummaryItem;
            // The static Equals copes with a summary item that is not a GridColumnSummaryItem,
            // because the null from the cast compares as unequal.
            if (Equals("MaxLength", summaryItem?.Tag)) {
               // Start resets the running maximum that all views share. The value is only valid
               // inside one Start–Calculate–Finalize pass.
               if (e.SummaryProcess == CustomSummaryProcess.Start) _maxLengthInFooter = 0;
               if (e.SummaryProcess == CustomSummaryProcess.Calculate) {
                  // Measures the text length of each non-null value. Example: "ab", null, "abcd"
                  // gives 4.
                  if (e.FieldValue != null && _maxLengthInFooter < e.FieldValue.ToString().Length) _maxLengthInFooter = e.FieldValue.ToString().Length;
               }
               // Finalize publishes the maximum as the footer value.
               if (e.SummaryProcess == CustomSummaryProcess.Finalize) e.TotalValue = _maxLengthInFooter;
            }
         };
      }

      /// <summary>
      /// Изменить текст при отображении значения в ячейке, если вдруг там находится ==> DBNull.Value
      /// </summary>
      /// <param name="iView"></param>
      public static void ApplyDbNullDisplay(this GridView iView) {
         iView.CustomDrawCell += (s, e) => {
            // Only the displayed text changes; the cell value is still DBNull. A plain null value
            // is not matched here and keeps its usual display.
            if (e.CellValue == DBNull.Value) e.DisplayText = "NULL";
         };
      }

      /// <summary>
      /// Изменить прорисовку кнопки + у строки, если в ней нет деталей
      /// </summary>
      /// <param name="iView"></param>
      public static void HideEmptyDetailPlusDisplay(this GridView iView) {
         // CheckAllDetails makes the view check every relation when deciding about the expand
         // button. The handler below also clears the button rectangle when all relations are
         // empty.
         iView.OptionsDetail.SmartDetailExpandButtonMode = DetailExpandButtonMode.CheckAllDetails;
         iView.CustomDrawCell += (s, e) => {
            // The expand button is drawn in the first visible column, so only that cell is
            // checked.
            if (e.Column.VisibleIndex == 0) {
               var isVisible = false;
               // One relation with data is enough to keep the button, so the loop stops at the
               // first non-empty one.
               for (int i = 0; i < iView.GetRelationCount(e.RowHandle); ++i) {
                  if (!iView.IsMasterRowEmptyEx(e.RowHandle, i)) {
                     isVisible = true;
                     break;
                  }
               }
               // An empty CellButtonRect leaves no area for the "+" button, so it is not drawn for
               // rows that have nothing to expand.
               if (!isVisible) (e.Cell as GridCellInfo).CellButtonRect = Rectangle.Empty;
            }
         };
      }

      /// <summary>
      /// Применить заранее определенные опции для таблицы
      /// </summary>
      /// <param name="iView"></param>
      /// <param name="iOptions"></param>
      public static void AddOptions(this GridView iView, params ROptions[] iOptions) {
         // An empty array changes nothing. Repeating an option has no extra effect, because each
         // option is tested once with Contains.
         if (iOptions.IsEmpty()) return;
         // The order below follows the code, not the argument order. Because PopupMenuShowing
         // handlers run in the order they subscribed, it also decides the order of the added menu
         // blocks.
         if (iOptions.Contains(ROptions.EditMenu)) iView.AddEditMenus();
         if (iOptions.Contains(ROptions.UsefulOptions)) iView.ApplyUsefulOptions();
         if (iOptions.Contains(ROptions.MarkItems)) iView.AddMarkItemsOption();
         if (iOptions.Contains(ROptions.UsefulMenu)) {
            iView.AddUsefulMenus();
         }
         if (iOptions.Contains(ROptions.DbNullDisplay)) iView.ApplyDbNullDisplay();
         if (iOptions.Contains(ROptions.HideEmptyDetailPlusDisplay)) iView.HideEmptyDetailPlusDisplay();
         if (iOptions.Contains(ROptions.DorvanexMenu)) iView.AddMenuDorvanex();
         // Calls the class of the same name in the Menu namespace, not this class.
         if (iOptions.Contains(ROptions.SelectionSubMenu)) Menu.GridViewHelper.AddSelectionMenu(iView);
      }

      [Obsolete]
      public static FindPanel GetFindPanel(this GridView iView) {
         throw new NotImplementedException("переделать");
      }

      /// <summary>
      /// Добавить меню редактирования в таблицу
      /// </summary>
      /// <param name="iGridView"></param>
      public static void AddEditMenus(this GridView iGridView) {
         // Each time a menu opens, a fresh "Редактирование" submenu is built and appended,
         // whatever the menu type.
         iGridView.PopupMenuShowing += delegate(object sender, PopupMenuShowingEventArgs e) {
            if (e.Menu != null) {
               // The submenu goes into the menu first and is filled at the end of the handler.
               var itemSubGroup = new DXSubMenuItem("Редактирование") { BeginGroup = true };
               e.Menu.Items.Add(itemSubGroup);
               var itemAddRec = new DXMenuItem("Добавить запись (CTRL+Ins)", (s, ea) => iGridView.AddNewRow());
               var itemDeleteRec = new DXMenuItem("Удалить запись (CTRL+D)", (s, ea) => AskToDeleteRow(iGridView));
               var itemGenerateGuid = new DXMenuItem("Сгенерировать GUID", (s, ea) => iGridView.SetFocusedValue(Guid.NewGuid().ToString()));
               var itemClearText = new DXMenuItem("Очистить тек. ячейку", (s, ea) => WriteNull(iGridView));
               var groupMenu = new DXSubMenuItem("Групповые операции") { BeginGroup = true };
               // Runs the search-and-replace dialog. Rows change only when it returns OK, and then
               // the number of replaced cells is shown.
               var itemSearchNReplace = new DXMenuItem("Замена в значениях", (s, ea) => {
                  var dialogFrm = new frmGridSearchNReplaceParamsDialog(iGridView);
                  if (dialogFrm.ShowDialog() == DialogResult.OK) {
                     var searchParams = dialogFrm.Params;
                     // ReplaceInRows applies the dialog's parameters to the view and returns the
                     // count shown in the message.
                     var replaceResults = iGridView.ReplaceInRows(searchParams);
                     DxCommonHelper.MessageBox("Произведена замена в {0} ячейках!".Fmt(replaceResults), MessageBoxIcon.Information, "Сообщение");
                  }
               });
               groupMenu.Items.ToList().ForEach(x => x.Tag = iGridView);
               groupMenu.Items.AddRange(false, itemSearchNReplace);
               itemSubGroup.Items.AddRange(true, itemAddRec, itemDeleteRec, itemGenerateGuid, itemClearText, groupMenu);
            }
         };
      }

      /// <summary>
      /// Добавить обработку ввода с клавиотуры при работе с таблицей
      /// </summary>
      /// <param name="iGridView"></param>
      public static void AddEditOnKeyDown(this GridView iGridView) {
         // Subscribes the public static handler below, so the same handler object can be
         // unsubscribed later with -=.
         iGridView.KeyDown += gridView_KeyDown;
      }

      /// <summary>
      /// The sender is cast to GridView, so this handler should only be attached to a GridView's
      /// KeyDown.
      /// </summary>
      public static void gridView_KeyDown(object sender, KeyEventArgs e) {
         // Modifiers must equal Control exactly, so Ctrl+D or Ctrl+Delete asks to delete, but
         // Ctrl+Shift+D does not.
         if ((e.KeyCode == Keys.Delete && e.Modifiers == Keys.Control) || (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)) AskToDeleteRow((GridView)sender);
         // Ctrl+Insert adds a new row through TryInsertNewRow.
         if (e.KeyCode == Keys.Insert && e.Modifiers == Keys.Control) TryInsertNewRow((GridView)sender);
      }


      /// <summary>
      /// Спросить пользователя о том, удалить текущую строку или нет
      /// </summary>
      /// <param name="iView"></param>
      /// <returns></returns>
      public static bool AskToDeleteRow(this GridView iView) {
         // получаем необходимое решение
         switch (MessageBox.Show(@"Удалить текущую строку таблицы?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) {
            // Only Yes deletes the focused row and returns true. Any other answer returns false
            // and leaves the data as it was.
            case DialogResult.Yes:
               // если ответили да - удаляем
               iView.DeleteRow(iView.FocusedRowHandle);
               return true;
            default:
               return false;
         }
      }


      /// <summary>
      /// Попытаться вставить новую строку
      /// </summary>
      /// <param name="iView"></param>
      public static void TryInsertNewRow(this GridView iView) {
         // Starts a new row through the view's AddNewRow, with no checks first.
         iView.AddNewRow();
      }

      public static void WriteNull(this GridView iView) {
         // Writes null into the focused cell of the focused row.
         iView.SetFocusedValue(null);
      }


      #region Методы работы с таблицей, хранящей индексы выделенных строк


      /// <summary>
      /// Получить индекс строки в хранилище таблицей из исходного хэндла
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iRowHandle"></param>
      /// <returns></returns>
      static int GetRowIndex(this GridView iGridView, int iRowHandle) {
         // Marks are stored as data-source indexes, not row handles, so a marked record stays
         // marked when sorting, grouping or filtering changes its handle.
         return iGridView.GetDataSourceRowIndex(iRowHandle);
      }

      /// <summary>
      /// Добавить индекс строки в хранилище выделенных строк
      /// </summary>
      /// <param name="iMarkColumn"></param>
      /// <param name="iRowIndex"></param>
      static void AddRowToMarkStorage(GridColumn iMarkColumn, int iRowIndex) {
         // Reads the list, adds the index only if it is missing, and writes the list back, so an
         // index is never stored twice.
         var indexes = GetRowsFromMarkStorage(iMarkColumn);
         if (!indexes.Contains(iRowIndex)) {
            indexes.Add(iRowIndex);
            // The ToolTip is the only storage, so this write is what actually marks the row.
            iMarkColumn.ToolTip = indexes.MakeString(";");
         }
      }

      /// <summary>
      /// Удалить указанную строку из хранилища выделенных строк
      /// </summary>
      /// <param name="iMarkColumn"></param>
      /// <param name="iRowIndex"></param>
      static void RemoveRowFromMarkStorage(GridColumn iMarkColumn, int iRowIndex) {
         // Removes the index only if present and then rewrites the ToolTip. Removing an index that
         // is not there leaves the storage unchanged.
         var indexes = GetRowsFromMarkStorage(iMarkColumn);
         if (indexes.Contains(iRowIndex)) {
            indexes.Remove(iRowIndex);
            iMarkColumn.ToolTip = indexes.MakeString(";");
         }
      }

      /// <summary>
      /// Получить коллекцию индексов строк, которые сейчас находятся в хранилище выделенных строк в таблице
      /// </summary>
      /// <param name="iMarkColumn"></param>
      /// <returns></returns>
      static List<int> GetRowsFromMarkStorage(GridColumn iMarkColumn) {
         // Parses the ToolTip back into ints, skipping empty pieces. Example: "3;7;" gives [3, 7]
         // and "" gives an empty list. int.Parse throws if the ToolTip holds anything other than
         // these indexes.
         return iMarkColumn.ToolTip.Split(";").Where(x => !x.IsEmpty()).Select(int.Parse).ToList();
      }

      /// <summary>
      /// Получить колонку хранилища выделенных строк, добавив её при отсутствии
      /// </summary>
      /// <param name="iGridView"></param>
      /// <returns></returns>
      static GridColumn GetOrAddMarkColumn(GridView iGridView) {
         // The column is looked up by FieldName, so a column created here is found again by later
         // calls instead of being added a second time.
         GridColumn col = iGridView.Columns.FirstOrDefault(x => x.FieldName == "RMarkColumn");
         if (col == null) {
            // Unbound string column with VisibleIndex -1, so it stays hidden. Its ToolTip starts
            // empty, which GetRowsFromMarkStorage reads as no marks.
            col = new GridColumn { Caption = "Колонка подсветки", ToolTip = "", FieldName = "RMarkColumn", UnboundType = UnboundColumnType.String, VisibleIndex = -1 };
            iGridView.Columns.Add(col);
         }
         return col;
      }

      /// <summary>
      /// IsRowHighlighted runs first and creates the mark column if it is missing, so the
      /// Columns["RMarkColumn"] lookups that follow find it.
      /// </summary>
      public static void InvertHighlight(this GridView iGridView, int iRowIndex) {
         // Marks the row if it is unmarked and unmarks it otherwise. Calling this twice leaves the
         // row as it started.
         if (!iGridView.IsRowHighlighted(iRowIndex)) AddRowToMarkStorage(iGridView.Columns["RMarkColumn"], iRowIndex);
         else RemoveRowFromMarkStorage(iGridView.Columns["RMarkColumn"], iRowIndex);
         // Repaints a single row so that the RowStyle handler from AddMarkItemsOption re-evaluates
         // its color.
         iGridView.RefreshRow(iGridView.GetVisibleRowHandle(iRowIndex));
      }
      /// <summary>
      /// Adds the mark only when it is missing, so calling this again is harmless. The row is
      /// repainted either way.
      /// </summary>
      public static void HighlightRow(this GridView iGridView, int iRowIndex) {
         if (!iGridView.IsRowHighlighted(iRowIndex)) AddRowToMarkStorage(iGridView.Columns["RMarkColumn"], iRowIndex);
         iGridView.RefreshRow(iGridView.GetVisibleRowHandle(iRowIndex));
      }
      /// <summary>
      /// Removes the mark only when it is present. The row is repainted either way.
      /// </summary>
      public static void RemoveHighlightRow(this GridView iGridView, int iRowIndex) {
         if (iGridView.IsRowHighlighted(iRowIndex)) RemoveRowFromMarkStorage(iGridView.Columns["RMarkColumn"], iRowIndex);
         iGridView.RefreshRow(iGridView.GetVisibleRowHandle(iRowIndex));
      }
      /// <summary>
      /// Creates the mark column on first use as a side effect, so even a plain query adds the
      /// hidden column to the view.
      /// </summary>
      public static bool IsRowHighlighted(this GridView iGridView, int iRowIndex) {
         var markColumn = GetOrAddMarkColumn(iGridView);
         var lst = GetRowsFromMarkStorage(markColumn);
         if (lst.Contains(iRowIndex)) return true;
         else return false;
      }

      /// <summary>
      /// Clears every mark without creating the column. The view is not repainted, so the colors
      /// stay until rows are redrawn.
      /// </summary>
      public static void ClearMarkStorage(this GridView iGridView) {
         GridColumn col = iGridView.Columns.FirstOrDefault(x => x.FieldName == "RMarkColumn");
         if (col != null) {
            col.ToolTip = "";
         }
      }
      #endregion

      /// <summary>
      /// Wires three things to one view: coloring of marked rows, a row-menu toggle item, and
      /// double-click toggling. All three read and write the same RMarkColumn ToolTip.
      /// </summary>
      public static void AddMarkItemsOption(this GridView iGridView) {

         // Обработка окраски строк в таблице из колонки хранящей признак отметки цветом
         iGridView.RowStyle += (s1, ea1) => {
            // Returns early when there is no mark column, so painting never creates it. Only the
            // marking methods do.
            if (iGridView.Columns.All(x => x.FieldName != "RMarkColumn")) return;
            var lst = GetRowsFromMarkStorage(iGridView.Columns["RMarkColumn"]);
            // The row handle being styled is converted to its data-source index, the same key the
            // storage uses.
            if (GetRowIndex(iGridView, ea1.RowHandle).IsIn(lst)) {
               // HighPriority lets the mark color win over other row appearances, such as the
               // focused or selected style.
               ea1.HighPriority = true;
               // Setting both colors gives a solid fill, with no gradient toward a second color.
               ea1.Appearance.BackColor = highlightColor;
               ea1.Appearance.BackColor2 = highlightColor;
            }
         };

         // The item is created once and reused on every showing. Its handler toggles the row that
         // has focus when it is clicked.
         var itemInvertHighlightRow = new DXMenuItem("Отметить/Снять отметку строки", (s, ea) => {
            iGridView.InvertHighlight(GetRowIndex(iGridView, iGridView.FocusedRowHandle));
         });
         // Added only to row menus; column and other menus don't get the toggle.
         iGridView.PopupMenuShowing += (sender1, e1) => {
            if (e1.Menu != null && e1.MenuType == GridMenuType.Row) {
               e1.Menu.Items.Add(itemInvertHighlightRow);
            }
         };

         //обработка выделения строки в таблице по двойному нажатию на строку
         iGridView.RowClick += (s2, e2) => {
            // Only a double click on a data cell toggles the mark. Clicks on indicators or other
            // row parts are ignored.
            if (e2.HitInfo.HitTest == GridHitTest.RowCell && e2.Clicks >= 2) iGridView.InvertHighlight(GetRowIndex(iGridView, e2.RowHandle));
         };
      }


      /// <summary>
      /// Добавить меню СТЭК к конкретной таблице
      /// </summary>
      /// <param name="iGridView"></param>
      public static void AddMenuDorvanex(this GridView iGridView) {
         // Each time a menu opens, a "СТЭК" submenu is added with one item that runs
         // AddSysStateColumns.
         iGridView.PopupMenuShowing += delegate(object sender, PopupMenuShowingEventArgs e) {
            if (e.Menu != null) {
               var column = e.HitInfo.Column;
               var itemSubGroup = new DXSubMenuItem("СТЭК") { BeginGroup = true };
               e.Menu.Items.Add(itemSubGroup);
               var itemAddSysStateColumns = new DXMenuItem("Добавить колонки признаков по SYS$STATE", (s, ea) => iGridView.AddSysStateColumns());
               MenuHelper.AddRange(itemSubGroup.Items, true, itemAddSysStateColumns);
            }
         };
      }

      /// <summary>
      /// Добавить колонки признаков состояния СТЭК из SYS$STATE
      /// </summary>
      /// <param name="iGridView"></param>
      static void AddSysStateColumns(this GridView iGridView) {
         // Does nothing if the two columns already exist, so repeated clicks don't add duplicates.
         if (iGridView.Columns.Any(x => x.FieldName.IsIn("DorvanexIsGroup", "DorvanexIsDel"))) return;
         // Does nothing unless the view has a SYS$STATE column to read the flags from.
         if (iGridView.Columns.All(x => x.FieldName != "SYS$STATE")) return;
         // Two read-only unbound Boolean columns, both placed at VisibleIndex 0, so they show up
         // at the left edge.
         var colIsGroup = new GridColumn { UnboundType = DevExpress.Data.UnboundColumnType.Boolean, Name = "DorvanexIsGroup", Caption = "Группа", FieldName = "DorvanexIsGroup", VisibleIndex = 0, OptionsColumn = { ReadOnly = true } };
         var colIsDel = new GridColumn { UnboundType = DevExpress.Data.UnboundColumnType.Boolean, Name = "DorvanexIsDel", Caption = "Удалено", FieldName = "DorvanexIsDel", VisibleIndex = 0, OptionsColumn = { ReadOnly = true } };
         iGridView.Columns.Add(colIsGroup);
         iGridView.Columns.Add(colIsDel);
         // Each time the grid asks for an unbound value, it is computed from that row's SYS$STATE.
         iGridView.CustomUnboundColumnData += (s, ea) => {
            if (ea.IsGetData) {
               // Rows must be DataRowView objects, as with a DataTable or DataView source. With
               // any other row type, this cast throws.
               var data = ((DataRowView)ea.Row).Row;
               // SYS$STATE is unboxed straight to int, so the column's values must be Int32.
               if (ea.Column.Name == "DorvanexIsGroup") ea.Value = IsGroup((int)data["SYS$STATE"]);
               if (ea.Column.Name == "DorvanexIsDel") ea.Value = IsDeleted((int)data["SYS$STATE"]);
            }
         };
      }

      static bool IsDeleted(int state) {
         // True when the sign bit (bit 31) is set. Example: int.MinValue gives true, while 1 << 30
         // gives false.
         return (state & int.MinValue) != 0;
      }

      static bool IsGroup(int state) {
         // True when bit 30 is clear. Example: 0 gives true, while 1 << 30 gives false.
         return (state & (1 << 30)) == 0;
      }

      /// <summary>
      /// Добавить меню с полезными возможностями для таблицы.
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iGetCustomBlobViewMenuItem"></param>
      public static void AddUsefulMenus(this GridView iGridView, Func<GridView, GridColumn, DXMenuItem> iGetCustomBlobViewMenuItem = null) {
         // Предработа со вспомогательными объектами
         var textEditor = new RepositoryItemTextEdit();
         // A single text editor is created per call and registered with the GridControl, so any
         // column can switch to it. All menus built by this subscription share it.
         iGridView.GridControl.RepositoryItems.Add(textEditor);
         // The menu is rebuilt on every showing from the column under the mouse. That column can
         // be null, and the helpers that take it tolerate null.
         iGridView.PopupMenuShowing += (sender, e) => {
            if (e.Menu != null) {
               var mouseUpColumn = e.HitInfo.Column;
               // Cell actions go in first. They are enabled only when a data row has focus.
               var groupItems = iGridView.GetCellMenuItems(mouseUpColumn, iGetCustomBlobViewMenuItem);
               e.Menu.Items.AddRange(true, groupItems.ToArray());
               // The "Дополнительно" submenu carries the view-wide tools, export and column format
               // options.
               var subMenuAdditional = iGridView.GetAdditionalMenu(mouseUpColumn, textEditor);
               e.Menu.Items.Add(subMenuAdditional, true);
               // Group summary items make sense only in a grouped view, so they are added only
               // when at least one column is grouped.
               if (iGridView.GroupCount > 0) {
                  var subMenuGroupSummary = iGridView.GetGroupSummarySubMenu(mouseUpColumn);
                  e.Menu.Items.Add(subMenuGroupSummary);
               }
               if (e.MenuType == GridMenuType.Column) {
                  var itemMaxLen = iGridView.GetCalcColumnMaxLengthMenuSummaryItem(mouseUpColumn);
                  foreach (DXMenuItem item in e.Menu.Items) {
                     item.Enabled = true;
                  }
                  // The max-length item is added after the enabling loop, so that loop does not
                  // touch it.
                  e.Menu.Items.Add(itemMaxLen);
               }
            }
         };
      }

      /// <summary>
      /// На основе указанной колонки сформировать субменю
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iColumn"></param>
      /// <param name="iTextEdit"></param>
      /// <returns></returns>
      public static DXSubMenuItem GetAdditionalMenu(this GridView iGridView, GridColumn iColumn, RepositoryItemTextEdit iTextEdit) {
         // Captions take the column title when the menu is built, so they name the column under
         // the mouse at that moment.
         var column = iColumn;
         var title = column.GetColumnTitle();
         // подменю карточки строки
         var subMenuRowCard = new DXSubMenuItem("Дополнительно") { BeginGroup = true };
         //пункт меню "просмотр в виде дерева"
         var itemShowAsTreeView = new DXMenuItem("Просмотр в виде дерева", (s, ea) => {
            // The tree dialog is fed the rows as currently shown, after filtering and in on-screen
            // order.
            var treeViewDataSource = iGridView.GetVisibleDataTable();
            var treeFrm = new frmTreeViewDialog(treeViewDataSource);
            treeFrm.ShowDialog();
         });
         // пункт меню "просмотр длины значения ячейки"
         var itemShowLengthOfValue = new DXMenuItem("Длина значения ячейки",
                              (s, ea) => DxCommonHelper.MessageBox("Длина значения '{0}':\r\n{1}".Fmt(iGridView.GetFocusedDisplayText(), iGridView.GetFocusedDisplayText().Length),
                                                            MessageBoxIcon.Information, "Сообщение")) { BeginGroup = true };
         //подменю информации о количестве строк и колонок
         var itemRowCount = new DXMenuItem("Количество строк в таблице", (s, ea) => DxCommonHelper.MessageBox("Количество видимых строк = {0}".Fmt(iGridView.RowCount), MessageBoxIcon.Information, "Сообщение"));
         // A column counts as visible when its VisibleIndex is 0 or more. The total count also
         // includes hidden columns.
         var itemColCount = new DXMenuItem("Количество столбцов в таблице", (s, ea) => DxCommonHelper.MessageBox("Количество видимых столбцов = {0}\r\nОбщее количество столбцов = {1}".Fmt(iGridView.Columns.Count(x => x.VisibleIndex >= 0), iGridView.Columns.Count),
                                                                                    MessageBoxIcon.Information, "Сообщение"));
         //подменю изменения свойств таблицы, формата колонок
         var itemSmartColumnSize = new DXMenuItem("Умный подбор ширины колонок", (s, ea) => iGridView.SetBestColumnWidth()) { BeginGroup = true };
         var itemChangeAutoWidthMode = new DXMenuItem("Вкл/Выкл. авторазмер полей", (s, ea) => iGridView.OptionsView.ColumnAutoWidth = !iGridView.OptionsView.ColumnAutoWidth);
         // подменю фильтрации по выбранной колонке - дубликатам 
         var itemFilterToDuplicates = new DXMenuItem("Показать дубликаты по колонке '{0}'".Fmt(title), FilterToDuplicateValuesInColumn) { Tag = iGridView, BeginGroup = true };
         var itemFilterToDuplicatesMultipleCols = new DXMenuItem("Показать дубликаты по нескольким колонкам", FilterToDuplicateValuesInMultipleColumns) { Tag = iGridView };
         //вычисляемые колонки
         var itemAddCalculateColumn = new DXMenuItem("Добавить вычисляемую колонку", (s, ea) => iGridView.AddCalculateColumn()) { BeginGroup = true };
         //свойства и отладка
         var itemObjectPropertyEditor = new DXMenuItem("Редактирование свойств объекта строки", (s, ea) => ShowObjectPropertyEditor(iGridView.GetRow(iGridView.FocusedRowHandle))) { Enabled = iGridView.FocusedRowHandle >= 0 };
         // The object editor gets the view itself. The row editor before it is enabled only when a
         // data row has focus.
         var itemGridViewPropertyEditor = new DXMenuItem("Редактирование свойств таблицы", (s, ea) => ShowObjectPropertyEditor(iGridView));
         var itemColumnPropertyEditor = new DXMenuItem("Редактирование свойств колонки '{0}'".Fmt(title), (s, ea) => ShowObjectPropertyEditor(column));
         var itemShowOrHideFooter = new DXMenuItem("Показать/Скрыть панель итогов", (s, ea) => iGridView.OptionsView.ShowFooter = !iGridView.OptionsView.ShowFooter) { BeginGroup = true };
         // Expand and collapse are shown only when master-detail mode is on.
         var itemExpandAll = new DXMenuItem("Раскрыть детали всех строк", (s, ea) => iGridView.ExpandAllDetails()) { Visible = iGridView.OptionsDetail.EnableMasterViewMode };
         var itemCollapseAll = new DXMenuItem("Свернуть детали всех строк", (s, ea) => iGridView.CollapseAllDetails()) { Visible = iGridView.OptionsDetail.EnableMasterViewMode };
         //меню экспорта
         var subMenuExport = iGridView.GetExportSubMenu();
         //изменения формата колонок
         var subMenuColumnNumberFormat = iGridView.GetColumnFormatSubMenu(column, iTextEdit);

         // Each AddRange call adds one block of items to the submenu.
         subMenuRowCard.Items.AddRange(true, itemShowAsTreeView, itemShowLengthOfValue, itemRowCount, itemColCount, itemSmartColumnSize, itemChangeAutoWidthMode, itemFilterToDuplicates
                                       , itemFilterToDuplicatesMultipleCols, itemAddCalculateColumn
                                       , itemObjectPropertyEditor, itemGridViewPropertyEditor, itemColumnPropertyEditor, itemShowOrHideFooter, itemExpandAll, itemCollapseAll, subMenuExport);
         // The format submenu is added as a separate block after the other items.
         subMenuRowCard.Items.AddRange(true, subMenuColumnNumberFormat);
         return subMenuRowCard;
      }

      /// <summary>
      /// Показать списковый редактор объекта
      /// </summary>
      /// <param name="iObject"></param>
      static void ShowObjectPropertyEditor(object iObject) {
         // Opens the property dialog on the given object as a modal dialog.
         var propertyEditor = new frmPropertyEditDialog(iObject);
         propertyEditor.ShowDialog();
      }


      /// <summary>
      /// Добавить вычисляемую колонку в таблицу
      /// </summary>
      /// <param name="iGridView"></param>
      static void AddCalculateColumn(this GridView iGridView) {
         // Finds the lowest free number. Example: if columns ВычисляемаяКолонка1 and
         // ВычисляемаяКолонка2 exist, the new one gets 3.
         var currentNum = 1;
         while (iGridView.Columns.Any(x => x.FieldName == "ВычисляемаяКолонка{0}".Fmt(currentNum))) {
            currentNum++;
         }
         // An unbound Object column with its expression menu enabled. The large VisibleIndex puts
         // it after the columns already shown.
         var col = new GridColumn() {
                                       ShowUnboundExpressionMenu = true,
                                       Caption = "Вычисляемая колонка {0}".Fmt(currentNum),
                                       FieldName = "ВычисляемаяКолонка{0}".Fmt(currentNum),
                                       UnboundType = UnboundColumnType.Object,
                                       VisibleIndex = 999, Width = 200
                                    };
         // The column must be in the view before it is focused and before the expression editor
         // opens for it.
         iGridView.Columns.Add(col);
         iGridView.FocusedColumn = col;
         // Opens the expression editor right away, so the user defines the formula of the new
         // column.
         iGridView.ShowUnboundExpressionEditor(col);
      }


      /// <summary>
      /// Фильтровать по дублирующим значениям в выбранной колонке
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      static void FilterToDuplicateValuesInColumn(object sender, EventArgs e) {
         // The view comes from the clicked item's Tag, which GetAdditionalMenu set.
         var clickedItem = sender as DXMenuItem;
         if (clickedItem.Tag is GridView) {
            var gridView = clickedItem.Tag as GridView;
            // The duplicate search and the filter below both use the view's focused column.
            var dType = GetDuplicateValuesInColumn(gridView, gridView.FocusedColumn);
            // An In filter keeps rows whose value is one of the duplicates found. Those are passed
            // as strings.
            gridView.FocusedColumn.FilterInfo = new ColumnFilterInfo(new InOperator(gridView.FocusedColumn.FieldName, dType));
         }
      }

      /// <summary>
      /// Фильтровать по дубликатам, которые находятся в нескольких колонках
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      static void FilterToDuplicateValuesInMultipleColumns(object sender, EventArgs e) {
         // The view comes from Tag, as in the single-column handler.
         var clickedItem = sender as DXMenuItem;
         if (clickedItem.Tag is GridView) {
            var gridView = clickedItem.Tag as GridView;
            // The user picks columns by caption. The column objects themselves travel as the
            // dialog values.
            var dialog = new frmSelectElementsDialog(gridView.Columns.Select(x => new Tuple<string, object>(x.Caption, x)), true);
            if (dialog.ShowDialog() == DialogResult.OK) {
               var selectedColumns = dialog.SelectedItems.Cast<GridColumn>().ToList();
               // One row comes back per duplicated combination of the chosen columns' values.
               var foundRowsTable = gridView.GetDuplicateRowsTable(selectedColumns.ToArray());
               // The active filter is cleared first, so the new criteria replace any earlier
               // filter instead of adding to it.
               gridView.ActiveFilter.Clear();
               // The criteria combine each duplicated combination with Or, and the values inside
               // one combination with And. Example with columns A, B and duplicates (x,1), (y,2):
               // (A = x And B = 1) Or (A = y And B = 2).
               gridView.ActiveFilterCriteria = new GroupOperator(GroupOperatorType.Or,
                                                                 foundRowsTable.AsEnumerable()
                                                                              .Select(r => new GroupOperator(GroupOperatorType.And,
                                                                                                             selectedColumns.Select(x => new BinaryOperator(x.FieldName, r[x.FieldName]))
                                                                                                         )
                                                                                     )
                  );
            }
         }
      }

      /// <summary>
      /// Поиск дубликатов значений по указанной колонке
      /// </summary>
      /// <param name="iView"></param>
      /// <param name="iColumn"></param>
      /// <returns></returns>
      static IEnumerable<string> GetDuplicateValuesInColumn(GridView iView, GridColumn iColumn) {
         // Reads the column value of every data row and returns the distinct string form of each
         // value that appears more than once.
         var result = new List<string>();
         var allItems = new List<object>();
         // Uses data row handles 0 to DataRowCount-1, like GetDataTable.
         for (int i = 0; i < iView.DataRowCount; i++) {
            var value = iView.GetRowCellValue(i, iColumn);
            allItems.Add(value);
         }
         // Values are grouped by their Equals; a group of two or more counts as duplicated. Null
         // values are not counted.
         var groups = allItems.GroupBy(x => x).Where(x => x.Key != null && x.Count() >= 2);
         // DBNull.Value is not null, so repeated DBNull cells do form a group here. Their text
         // form is an empty string.
         foreach (var b in groups) {
            var toText = from v in b select v.ToString();
            result.AddRange(toText);
         }
         // Distinct works on text, so different values with the same text collapse into one.
         // Example: int 1 and string "1" both become "1".
         var r = result.Distinct();
         return r;
      }


      /// <summary>
      /// Получить пункты меню для ячейки
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iColumn"></param>
      /// <param name="iGetCustomBlobViewMenuItem"></param>
      /// <returns></returns>
      public static List<DXMenuItem> GetCellMenuItems(this GridView iGridView, GridColumn iColumn
                                                      , Func<GridView, GridColumn, DXMenuItem> iGetCustomBlobViewMenuItem = null) {
         // Builds the cell-level items. Their captions name the column under the mouse.
         var column = iColumn;
         var title = column.GetColumnTitle();
         var result = new List<DXMenuItem>();
         //копировать из ячейки
         var itemCopyCell = new DXMenuItem("Копировать текст из '{0}'".Fmt(title),
                                 (s, ea) => {
                                    // Copies the focused cell's display text, not its raw value.
                                    var value = iGridView.GetFocusedDisplayText();
                                    value.SendToClipboard();
                                 }) { BeginGroup = true };
         //копировать из таблицы выделенное
         var itemCopyGridSelected = new DXMenuItem("Копировать выделенное", (s, ea) => { iGridView.CopyToClipboard(); });
         //просмотр из ячейки
         DXMenuItem itemShowCell = iGetCustomBlobViewMenuItem != null
                                      ? iGetCustomBlobViewMenuItem(iGridView, column)
                                      : new DXMenuItem("Просмотр значения из '{0}'".Fmt(title),
                                             (s, ea) => {
                                                // Reads the focused cell's raw value and display
                                                // text. Both are handed to the viewer dialog.
                                                var cellObjValue = iGridView.GetFocusedValue();
                                                var cellTextValue = iGridView.GetFocusedDisplayText();
                                                var simpleBlobView = new frmSimpleBlobViewDialog(cellObjValue, cellTextValue);
                                                simpleBlobView.ShowDialog();
                                             });
         //сохранить в файл из ячейки
         var itemSaveToFile = new DXMenuItem("Сохранить значение из '{0}' в файл".Fmt(title),
                                 (s, ea) => {
                                    // Reads the focused cell's raw value. It is written to the
                                    // chosen file only if the save dialog returns OK.
                                    var cellObjValue = iGridView.GetFocusedValue();
                                    // The filter lets the user save under any extension.
                                    var saveFileDialog = new SaveFileDialog { Filter = @"Все файлы|*.*" };
                                    if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                                       cellObjValue.SaveToFile(saveFileDialog.FileName);
                                    }
                                 });
         // Clicking sets a value filter on the focused column equal to the focused cell's value,
         // with an empty display text.
         var itemFilterToCellValues = new DXMenuItem("Фильтр по значению из '" + title + "'", (s, ea) => {
                                                                                                 var cellObjValue = iGridView.GetFocusedValue();
                                                                                                 iGridView.FocusedColumn.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Value,
                                                                                                                                                           cellObjValue, "");
                                                                                              });
         // The order here is the order in the menu. Copy items come first, then view, save and
         // filter.
         result.AddRange(new[] { itemCopyCell, itemCopyGridSelected, itemShowCell, itemSaveToFile, itemFilterToCellValues });
         // When the focused handle is negative (no data row), every cell item is disabled. Group
         // rows have negative handles too.
         result.ForEach(x => x.Enabled = iGridView.FocusedRowHandle >= 0);
         return result;
      }

      /// <summary>
      /// Изменить формат выбранной колонки с помощью субменю
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iColumn"></param>
      /// <param name="iTextEdit"></param>
      /// <returns></returns>
      public static DXSubMenuItem GetColumnFormatSubMenu(this GridView iGridView, GridColumn iColumn, RepositoryItemTextEdit iTextEdit) {
         // The per-column items appear only for a non-null column. The all-column items are always
         // added.
         var column = iColumn;
         var title = column.GetColumnTitle();
         var subMenuNumberFormat = new DXSubMenuItem("Формат колонок");
         // With a null column, as on a menu opened outside any column, only the all-columns items
         // are offered.
         if (column != null) {
            var itemTextColumn = new DXMenuItem("Рассматривать колонку '{0}' как текстовую".Fmt(title), (s, ea) => column.ChangeColumnEdit(iTextEdit, ColumnFilterMode.DisplayText));
            var itemBasicColumn = new DXMenuItem("Определять редактор '{0}' по типу колонки".Fmt(title), (s, ea) => column.ChangeColumnEdit(null, ColumnFilterMode.Value));
            subMenuNumberFormat.Items.AddRange(false, itemTextColumn, itemBasicColumn);
         }
         // The column list is taken when the menu is built, so columns added later are not changed
         // by this menu instance.
         var allColumns = iGridView.Columns.ToList();
         // The text editor with DisplayText filtering makes every column edit and filter as plain
         // text. The item below undoes this with a null editor and value filtering.
         var itemTextColumns = new DXMenuItem("Рассматривать ВСЕ колонки как текстовые", (s, ea) => allColumns.ForEach(x => x.ChangeColumnEdit(iTextEdit, ColumnFilterMode.DisplayText))) { BeginGroup = true };
         var itemBasicColumns = new DXMenuItem("Определять редактор ВСЕХ колонок по типу", (s, ea) => allColumns.ForEach(x => x.ChangeColumnEdit(null, ColumnFilterMode.Value)));
         subMenuNumberFormat.Items.AddRange(false, itemTextColumns, itemBasicColumns);
         return subMenuNumberFormat;
      }

      /// <summary>
      /// Получить субменю экспорта данных из таблицы (в файл, в формат и т. д.)
      /// </summary>
      /// <param name="iGridView"></param>
      /// <returns></returns>
      public static DXSubMenuItem GetExportSubMenu(this GridView iGridView) {
         // экспорт текущего отображаемого вида таблицы (итого в файл, в формат)
         var subMenu = new DXSubMenuItem("Экспорт в файл");
         // Preview items export to a temporary file and open it. The other items ask for a target
         // path.
         var subMenuPreviewInFormat = new DXSubMenuItem("Предпросмотр");
         //предпросмотр
         var itemPreviewXlsx = new DXMenuItem("В XLSX", PreviewControl) { Tag = iGridView };
         // All preview items share one handler, which picks the format from the caption text.
         var itemPreviewXls = new DXMenuItem("В XLS", PreviewControl) { Tag = iGridView };
         var itemPreviewCsv = new DXMenuItem("В CSV", PreviewControl) { Tag = iGridView };
         var itemPreviewHtml = new DXMenuItem("В HTML", PreviewControl) { Tag = iGridView };
         var itemPreviewMht = new DXMenuItem("В MHT", PreviewControl) { Tag = iGridView };
         var itemPreviewPdf = new DXMenuItem("В PDF", PreviewControl) { Tag = iGridView };
         var itemPreviewRtf = new DXMenuItem("В RTF", PreviewControl) { Tag = iGridView };
         var itemPreviewTxt = new DXMenuItem("В TXT", PreviewControl) { Tag = iGridView };
         // Every format has a preview item, but only some of them have an export item below.
         subMenuPreviewInFormat.Items.AddRange(false, itemPreviewXlsx, itemPreviewXls, itemPreviewCsv, itemPreviewHtml, itemPreviewMht, itemPreviewPdf, itemPreviewRtf, itemPreviewTxt);
         //варианты выгрузки файла
         var itemToXlsOrXlsx = new DXMenuItem("Экспорт в XLS/XLSX", ExportControl) { Tag = iGridView };
         // All export items share ExportControl, which dispatches on the caption text.
         var itemToHtml = new DXMenuItem("Экспорт в HTML", ExportControl) { Tag = iGridView };
         var itemToTxt = new DXMenuItem("Экспорт в TXT", ExportControl) { Tag = iGridView };
         var itemToRtf = new DXMenuItem("Экспорт в RTF", ExportControl) { Tag = iGridView };
         var itemToPdf = new DXMenuItem("Экспорт в PDF", ExportControl) { Tag = iGridView };
         var itemToDataTable = new DXMenuItem("Экспорт в DataTable (XML)", ExportControl) { Tag = iGridView };
         var itemToDataSet = new DXMenuItem("Экспорт в DataSet (XML)", ExportControl) { Tag = iGridView };
         // The preview submenu comes first, followed by the export items as one block.
         subMenu.Items.Add(subMenuPreviewInFormat);
         subMenu.Items.AddRange(true, itemToXlsOrXlsx, itemToHtml, itemToTxt, itemToRtf, itemToPdf, itemToDataTable, itemToDataSet);
         return subMenu;
      }

      /// <summary>
      /// Обработчик нажатия на выгрузку
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      static void ExportControl(object sender, EventArgs e) {
         // Both the item and the view are cast directly, so this handler only works for items
         // built by GetExportSubMenu.
         var menuItem = (DXMenuItem)sender;
         var gridView = (GridView)menuItem.Tag;
         // Formats are told apart by case-insensitive substring checks of the caption against each
         // format's description attribute. The first branch that matches wins.
         var action = menuItem.Caption;
         //грузим в зависимости от переданного типа
         if (action.ContainsAnyNoCase(DxExportFormat.Xlsx.DescriptionAttr(), DxExportFormat.Xls.DescriptionAttr())) {
            // XLS and XLSX share one dialog. The extension the user picks then decides the format.
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "xls", Filter = @"Файлы MS Excel|*.xls;*.xlsx|Все файлы|*.*" };
            // Only a lower-cased ".xlsx" extension selects XLSX; any other extension is written as
            // XLS. Example: "report.XLSX" gives XLSX, and "report.dat" gives XLS.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
               gridView.ExportToFormat(Path.GetExtension(saveFileDialog.FileName).ToLower() == ".xlsx" ? DxExportFormat.Xlsx : DxExportFormat.Xls, saveFileDialog.FileName);
         }
         else if (action.ContainsAnyNoCase(DxExportFormat.Csv.DescriptionAttr())) {
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "csv", Filter = @"Файлы CSV|*.csv|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) gridView.ExportToFormat(DxExportFormat.Csv, saveFileDialog.FileName);
         }
         else if (action.ContainsAnyNoCase(DxExportFormat.Html.DescriptionAttr())) {
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "html", Filter = @"HTML-страницы|*.htm;*.html|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) gridView.ExportToFormat(DxExportFormat.Html, saveFileDialog.FileName);
         }
         else if (action.ContainsAnyNoCase(DxExportFormat.Mht.DescriptionAttr())) {
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "mht", Filter = @"MHT-страницы|*.mht|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) gridView.ExportToFormat(DxExportFormat.Mht, saveFileDialog.FileName);
         }
         else if (action.ContainsAnyNoCase(DxExportFormat.Pdf.DescriptionAttr())) {
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "pdf", Filter = @"PDF-файлы|*.pdf|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) gridView.ExportToFormat(DxExportFormat.Pdf, saveFileDialog.FileName);
         }
         else if (action.ContainsAnyNoCase(DxExportFormat.Rtf.DescriptionAttr())) {
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "rtf", Filter = @"RTF-файлы|*.rtf|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) gridView.ExportToFormat(DxExportFormat.Rtf, saveFileDialog.FileName);
         }
         else if (action.ContainsAnyNoCase(DxExportFormat.Txt.DescriptionAttr())) {
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "txt", Filter = @"Текстовые файлы|*.txt|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) gridView.ExportToFormat(DxExportFormat.Txt, saveFileDialog.FileName);
         }
         else if (action.ContainsNoCase("datatable")) {
            // XML export of the rows as a DataTable, limited to the visible columns.
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "xml", Filter = @"XML-файл|*.xml|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
               // Hidden columns are left out, by their Visible flag.
               var showingColumns = gridView.Columns.Where(x => x.Visible).ToArray();
               var dataTable = gridView.GetDataTable(showingColumns);
               // DataTable.WriteXml needs a non-empty TableName. The caption is used, or the
               // view's Name when the caption is blank.
               dataTable.TableName = gridView.ViewCaption.IsNullOrWhitespace() ? gridView.Name : gridView.ViewCaption;
               dataTable.WriteXml(saveFileDialog.FileName);
            }
         }
         else if (action.ContainsNoCase("dataset")) {
            // XML export as a DataSet. Branches are tried in order and the first one that fits the
            // data source wins.
            var saveFileDialog = new SaveFileDialog { AddExtension = true, DefaultExt = "xml", Filter = @"XML-файл|*.xml|Все файлы|*.*" };
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
               // если у таблицы был задан DataSet то выгружаем его,
               // если у таблицы был задан DataTable и он находится во вложении DataSet выгружаем его,
               // если нет - генерируем новый DataSet на основе DataTable и выгружаем его целиком.
               var savableFileName = saveFileDialog.FileName;
               // A DataSet source is written whole, with all its tables, not only the rows the
               // view shows.
               if (gridView.GridControl.DataSource is DataSet) {
                  var dataSourceAsData = gridView.GridControl.DataSource as DataSet;
                  dataSourceAsData.WriteXml(savableFileName);
               }

               else if (gridView.GridControl.DataSource is DataTable && ((DataTable)gridView.GridControl.DataSource).DataSet != null) {
                  // A DataTable that belongs to a DataSet causes its whole DataSet to be written.
                  var dataSourceAsData = gridView.GridControl.DataSource as DataTable;
                  var dataSetToExport = dataSourceAsData.DataSet;
                  dataSetToExport.WriteXml(savableFileName);
               }
               else if (gridView.GridControl.DataSource is BindingSource && ((BindingSource)gridView.GridControl.DataSource).DataSource is DataSet) {
                  // The same as above for a DataSet reached through a BindingSource.
                  var dataSourceAsData = ((BindingSource)gridView.GridControl.DataSource).DataSource as DataSet;
                  dataSourceAsData.WriteXml(savableFileName);
               }
               else if (gridView.GridControl.DataSource is BindingSource && ((BindingSource)gridView.GridControl.DataSource).DataSource is DataTable && ((((BindingSource)gridView.GridControl.DataSource).DataSource) as DataTable).DataSet != null) {
                  // The same as above for a DataTable in a DataSet reached through a
                  // BindingSource.
                  var dataSourceAsData = (((BindingSource)gridView.GridControl.DataSource).DataSource) as DataTable;
                  var dataSetToExport = dataSourceAsData.DataSet;
                  dataSetToExport.WriteXml(savableFileName);
               }
               else {
                  // For any other source, visible columns are copied into a new table inside a
                  // DataSet named after the GridControl, and that is written.
                  var showingColumns = gridView.Columns.Where(x => x.Visible).ToArray();
                  var dataTable = gridView.GetDataTable(showingColumns);
                  dataTable.TableName = gridView.ViewCaption.IsNullOrWhitespace() ? gridView.Name : gridView.ViewCaption;
                  var dataSet = new DataSet(gridView.GridControl.Name);
                  dataSet.Tables.Add(dataTable);
                  dataSet.WriteXml(savableFileName);
               }
            }
         }
      }


      /// <summary>
      /// Экспортировать таблицу в указанный формат и сохранить файл по указанному пути
      /// </summary>
      /// <param name="iControl"></param>
      /// <param name="iFormat"></param>
      /// <param name="iFilename"></param>
      static void ExportToFormat(this BaseView iControl, DxExportFormat iFormat, string iFilename) {
         // Maps each format to the view's matching export call.
         switch (iFormat) {
            case DxExportFormat.Xls:
               iControl.ExportToXls(iFilename);
               break;
            case DxExportFormat.Xlsx:
               iControl.ExportToXlsx(iFilename);
               break;
            case DxExportFormat.Html:
               iControl.ExportToHtml(iFilename);
               break;
            case DxExportFormat.Mht:
               iControl.ExportToMht(iFilename);
               break;
            case DxExportFormat.Csv:
               iControl.ExportToCsv(iFilename);
               break;
            case DxExportFormat.Rtf:
               iControl.ExportToRtf(iFilename);
               break;
            case DxExportFormat.Pdf:
               iControl.ExportToPdf(iFilename);
               break;
            case DxExportFormat.Txt:
               iControl.ExportToText(iFilename);
               break;
            default:
               // Any value without a case here throws, so a new format has to be added in this
               // switch as well.
               throw new ArgumentOutOfRangeException(nameof(iFormat), iFormat, null);
         }
      }

      /// <summary>
      /// Обработчик пункта меню предпросмотр
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      static void PreviewControl(object sender, EventArgs e) {
         // Same casts and Tag use as ExportControl.
         var menuItem = (DXMenuItem)sender;
         var gridView = (GridView)menuItem.Tag;
         // The Xlsx branch is tested before Xls, and the first matching branch is used. A caption
         // that matches none throws NotSupportedException.
         var action = menuItem.Caption;
         // вывод заданного файла
         if (action.ContainsNoCase(DxExportFormat.Xlsx.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Xlsx);
         else if (action.ContainsNoCase(DxExportFormat.Xls.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Xls);
         else if (action.ContainsNoCase(DxExportFormat.Csv.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Csv);
         else if (action.ContainsNoCase(DxExportFormat.Html.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Html);
         else if (action.ContainsNoCase(DxExportFormat.Mht.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Mht);
         else if (action.ContainsNoCase(DxExportFormat.Pdf.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Pdf);
         else if (action.ContainsNoCase(DxExportFormat.Rtf.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Rtf);
         else if (action.ContainsNoCase(DxExportFormat.Txt.DescriptionAttr())) gridView.PreviewInFormat(DxExportFormat.Txt);
         else throw new NotSupportedException();
      }

      /// <summary>
      /// Предпросмотр в формате
      /// </summary>
      /// <param name="iControl"></param>
      /// <param name="iFormat"></param>
      static void PreviewInFormat(this BaseView iControl, DxExportFormat iFormat) {
         // GetTempFileName creates a unique temp file and returns its path. Adding the lower-cased
         // description as an extension gives a new path, e.g. "tmp1A.tmp" becomes "tmp1A.tmp.pdf".
         var outputFile = Path.GetTempFileName() + ".{0}".Fmt(iFormat.DescriptionAttr().ToLower());
         // The export writes to the path with the added extension, not to the file GetTempFileName
         // created.
         iControl.ExportToFormat(iFormat, outputFile);
         // OpenFileInDefaultViewer then opens the exported file.
         outputFile.OpenFileInDefaultViewer();
      }


      /// <summary>
      /// Получить субменю для групповых итогов по указанной колонке
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iColumn"></param>
      /// <returns></returns>
      public static DXSubMenuItem GetGroupSummarySubMenu(this GridView iGridView, GridColumn iColumn) {
         // The group-summary items act on this column's FieldName.
         var column = iColumn;
         var title = column.GetColumnTitle();
         var groups = new DXSubMenuItem("Итоги групп по колонке '{0}'".Fmt(title)) { BeginGroup = true };
         // With no column, the submenu is returned empty, so the caller can still add it without
         // checks.
         if (column == null) return groups;
         // Each click adds another group summary item. Clicking the same type twice gives two
         // summaries.
         var itemCount = new DXMenuItem("Количество по группам", (s, ea) => iGridView.GroupSummary.Add(SummaryItemType.Count, column.FieldName));
         var itemSum = new DXMenuItem("Сумма по группам", (s, ea) => iGridView.GroupSummary.Add(SummaryItemType.Sum, column.FieldName));
         var itemAvg = new DXMenuItem("Среднее по группам", (s, ea) => iGridView.GroupSummary.Add(SummaryItemType.Average, column.FieldName));
         var itemMax = new DXMenuItem("Максимум по группам", (s, ea) => iGridView.GroupSummary.Add(SummaryItemType.Max, column.FieldName));
         var itemMin = new DXMenuItem("Минимум по группам", (s, ea) => iGridView.GroupSummary.Add(SummaryItemType.Min, column.FieldName));
         var itemClear = new DXMenuItem("Убрать итоги по группам", (s, ea) => {
                                                                      // Removes every group summary for this FieldName,
                                                                      // whatever its type. Summaries on other columns
                                                                      // stay.
                                                                      var currentRows = iGridView.GroupSummary.Cast<GridGroupSummaryItem>().Where(x => x.FieldName == column.FieldName).ToList();
                                                                      // The matches are copied to a list first, so the
                                                                      // removals don't change the collection while it is
                                                                      // being read.
                                                                      currentRows.ForEach(x => iGridView.GroupSummary.Remove(x));
                                                                   });
         groups.Items.AddRange(false, itemCount, itemSum, itemAvg, itemMax, itemMin, itemClear);
         return groups;
      }

      /// <summary>
      /// Создать элемент меню, который позволит рассчитать максимальную ширину колонки и вывести её в результирующий итог для таблицы
      /// </summary>
      /// <param name="iGridView"></param>
      /// <param name="iColumn"></param>
      /// <returns></returns>
      public static DXMenuItem GetCalcColumnMaxLengthMenuSummaryItem(this GridView iGridView, GridColumn iColumn) {
         var column = iColumn;
         // The column travels in Tag to the static handler.
         var item = new DXMenuItem("Максимальная длина по колонке", ActivateMaxColumnLengthInFooter) { BeginGroup = true, Tag = column };
         return item;
      }

      /// <summary>
      /// Обработчик для пункта максимальная длина
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      static void ActivateMaxColumnLengthInFooter(object sender, EventArgs e) {
         var clickedItem = sender as DXMenuItem;
         // Reads back the column that GetCalcColumnMaxLengthMenuSummaryItem put in Tag.
         var column = clickedItem.Tag as GridColumn;
         // The "MaxLength" tag is what the CustomSummaryCalculate handler in ApplyUsefulOptions
         // looks for. Without that handler on the view, this footer summary is never computed.
         column.SummaryItem.Tag = "MaxLength";
         // The Tag is set first so that any calculation started by SetSummary already finds it.
         column.SummaryItem.SetSummary(SummaryItemType.Custom, string.Empty);
      }
      #endregion

      #region Вспомогательные переменные для таблиц


      /// <summary>
      /// Running maximum for the "MaxLength" footer summary, shared by all views. It is reset at
      /// each calculation's Start step.
      /// </summary>
      static int _maxLengthInFooter = 0;

      /// <summary>
      /// Pale green background for marked rows, used as both BackColor and BackColor2.
      /// </summary>
      static Color highlightColor = Color.FromArgb(224, 255, 192);
      #endregion
   }
}
