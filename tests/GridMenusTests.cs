/*
 * Tests the context menus that DevExpress.Legacy.Extensions.Win adds to a GridView and a TreeList.
 * Each of these controls is backed by a DataGridView. Open builds a form with a grid bound to the
 * items, lets the test attach menus, and shows it. RightClick opens the menu at a cell centre,
 * Pick walks captions by prefix and clicks the last one, and Shown reads the names of visible
 * rows. Menu dialogs are answered through Answering. Cells are found by pixel rectangles, so the
 * form sizes set here matter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Legacy.Extensions.Win.Dialogs;
using DevExpress.Legacy.Extensions.Win.Grid;
using DevExpress.Legacy.Extensions.Win.TreeLists.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Xunit;
using static KkmManager.Tests.UiTestHelpers;

namespace KkmManager.Tests
{
	// Меню таблицы и дерева из DevExpress.Legacy.Extensions.Win (004) на окне, как их подключает вызывающая программа:
	// правый клик по ячейке открывает меню, пункт выбирается в нем
	public class GridMenusTests
	{
		public class Item
		{
			public string Name { get; set; }
			public string Code { get; set; }
			public decimal Price { get; set; }
			public string Note { get; set; }
		}

		/// <summary>
		/// Хлеб and Сыр share code A1, and only Хлеб has a Note. The duplicate and filter tests
		/// depend on both facts.
		/// </summary>
		private static BindingList<Item> NewItems() => new BindingList<Item>
		{
			new Item { Name = "Хлеб", Code = "A1", Price = 45m, Note = "свежий" },
			new Item { Name = "Молоко", Code = "B2", Price = 90m },
			new Item { Name = "Сыр", Code = "A1", Price = 512m },
			new Item { Name = "Чай", Code = "C3", Price = 150m },
		};

		// Окно с таблицей над списком; iAddMenus подключает меню 004
		private static GridView Open(object iItems, Action<GridView> iAddMenus)
		{
			var form = new Form { Width = 800, Height = 500 };
			var grid = new GridControl { Dock = DockStyle.Fill };
			var view = new GridView();
			grid.MainView = view;
			// Each caption equals its field name, so dialogs list "Code" and the like.
			// VisibleIndex keeps the columns in this order.
			view.Columns.AddRange(new[] { "Name", "Code", "Price", "Note" }.Select((x, i) => new GridColumn { FieldName = x, Caption = x, VisibleIndex = i }).ToArray());
			grid.DataSource = iItems;
			// Menus are attached before the form is shown.
			iAddMenus(view);
			form.Controls.Add(grid);
			form.Show();
			// Lets the grid lay out its rows so cell rectangles are valid for clicking.
			Application.DoEvents();
			return view;
		}

		private static void Close(Control iControl)
		{
			var form = iControl.FindForm();
			form.Close();
			form.Dispose();
		}

		/// <summary>
		/// Integer centre of a cell; for example, a 100×20 cell at (0,0) gives (50,10).
		/// </summary>
		private static Point Middle(Rectangle iCell) => new Point(iCell.X + iCell.Width / 2, iCell.Y + iCell.Height / 2);

		// Правый клик по ячейке (строка -1: заголовок колонки)
		private static ContextMenuStrip RightClick(GridView iView, int iRow, string iField)
		{
			// The DataGridView column is found through its Tag, the GridColumn with that field
			// name. Row -1 gives the header rectangle.
			var column = iView.GridControl.Grid.Columns.Cast<DataGridViewColumn>().First(x => ((GridColumn)x.Tag).FieldName == iField);
			var menu = iView.ShowMenu(Middle(iView.GridControl.Grid.GetCellDisplayRectangle(column.Index, iRow, false)));
			Application.DoEvents();
			return menu;
		}

		// Пункт меню по началам заголовков: подменю, затем пункт
		private static void Pick(ContextMenuStrip iMenu, params string[] iPath)
		{
			var items = iMenu.Items;
			ToolStripMenuItem item = null;
			foreach (var caption in iPath)
			{
				// At each level the first item whose text starts with the prefix is taken; First
				// throws if none does.
				item = items.OfType<ToolStripMenuItem>().First(x => x.Text.StartsWith(caption));
				items = item.DropDownItems;
			}
			// The root menu is closed before the click, and pending messages run afterwards so the
			// command's effects are visible.
			iMenu.Close();
			item.PerformClick();
			Application.DoEvents();
		}

		private static string[] Shown(GridView iView) =>
			iView.GridControl.Grid.Rows.Cast<DataGridViewRow>().Where(x => x.Visible).Select(x => ((Item)x.DataBoundItem).Name).ToArray();

		[Fact]
		public void RightClick_FocusesTheCell_AndShowsTheMenusOf004()
		{
			GridView picked = null;
			var view = Open(NewItems(), x =>
			{
				x.AddOptions(ROptions.UsefulOptions, ROptions.UsefulMenu, ROptions.EditMenu, ROptions.MarkItems, ROptions.SelectionSubMenu);
				x.AddCustomMenuItem("Свой пункт", (v, e) => picked = v);
			});
			var menu = RightClick(view, 2, "Code");
			// The right click moves focus to the clicked row and column.
			Assert.Equal(2, view.FocusedRowHandle);
			Assert.Equal("Code", view.FocusedColumn.FieldName);
			foreach (var caption in new[] { "Редактирование", "Отметить/Снять отметку строки", "Копировать текст из", "Дополнительно", "Режим выделения", "Свой пункт" })
				Assert.Contains(menu.Items.Cast<ToolStripItem>(), x => x.Text.StartsWith(caption));
			Pick(menu, "Режим выделения", "Отдельные строки");
			Assert.True(view.OptionsSelection.MultiSelect);
			Assert.Equal(GridMultiSelectMode.RowSelect, view.OptionsSelection.MultiSelectMode);
			Pick(RightClick(view, 0, "Name"), "Свой пункт");
			Assert.Same(view, picked);
			// Правая кнопка на текущей ячейке не открывает ее редактор
			var grid = view.GridControl.Grid;
			var cell = Middle(grid.GetCellDisplayRectangle(0, 0, false));
			// Row 0 is current after the previous Pick. A right button press on it is sent
			// straight to the grid.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X, cell.Y, 0) });
			Assert.False(grid.IsCurrentCellInEditMode);
			// Escape отменяет правку, клавиши остаются у таблицы
			grid.Focus();
			grid.BeginEdit(true);
			// Escape goes through the grid's own key processing while a cell is being edited.
			typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Escape) });
			Assert.True(grid.Focused);
			// Пустое место под строками: меню то же, фокус остается
			var empty = view.ShowMenu(new Point(5, view.GridControl.Grid.Height - 5));
			Assert.Contains(empty.Items.Cast<ToolStripItem>(), x => x.Text == "Дополнительно");
			empty.Close();
			Assert.Equal(0, view.FocusedRowHandle);
			Close(view.GridControl);
		}

		// Строки списка объектов и таблицы данных (строки DataRowView, пустое значение - DBNull, показано как NULL)
		[Fact]
		public void GuidAndClearedCell_KeepTheirValues_AfterTheRowIsLeft()
		{
			var table = new DataTable();
			// Every column is text here, so a null Note becomes DBNull in the table.
			foreach (var field in new[] { "Name", "Code", "Price", "Note" })
				table.Columns.Add(field);
			foreach (var item in NewItems())
				table.Rows.Add(item.Name, item.Code, item.Price, item.Note);
			// The same steps run on a BindingList and on the DataTable.
			foreach (var source in new object[] { NewItems(), table })
			{
				var view = Open(source, x => x.AddOptions(ROptions.EditMenu, ROptions.DbNullDisplay));
				Pick(RightClick(view, 0, "Code"), "Редактирование", "Сгенерировать GUID");
				Pick(RightClick(view, 0, "Note"), "Редактирование", "Очистить тек. ячейку");
				// Moving to row 1 leaves row 0, so its edits must survive leaving the row.
				RightClick(view, 1, "Name").Close();
				Assert.Equal(1, view.FocusedRowHandle);
				Assert.True(Guid.TryParse(view.GetRowCellDisplayText(0, "Code"), out _));
				Assert.Equal("", view.GetRowCellDisplayText(0, "Note"));
				// DbNullDisplay shows DBNull as "NULL", which only the table produces; the list's
				// null shows as "".
				Assert.Equal(source == table ? "NULL" : "", view.GridControl.Grid.Rows[0].Cells["Note"].FormattedValue);
				Close(view.GridControl);
			}
		}

		[Fact]
		public void FilterByValue_AndDuplicatesFilters_LeaveTheMatchingRows()
		{
			var view = Open(NewItems(), x => x.AddUsefulMenus());
			// Row 1's Code is B2, so only Молоко remains.
			Pick(RightClick(view, 1, "Code"), "Фильтр по значению из");
			Assert.Equal(new[] { "Молоко" }, Shown(view));
			view.ActiveFilter.Clear();
			Assert.Equal(4, Shown(view).Length);
			// Row 0's code A1 is shared with Сыр.
			Pick(RightClick(view, 0, "Code"), "Дополнительно", "Показать дубликаты по колонке");
			Assert.Equal(new[] { "Хлеб", "Сыр" }, Shown(view));
			view.ActiveFilter.Clear();
			Answering(() => Pick(RightClick(view, 3, "Price"), "Дополнительно", "Показать дубликаты по нескольким колонкам"), x =>
			{
				var list = Get<CheckedListBox>(x, "listElements");
				// Only Code is ticked, and the expected rows are the two A1 items.
				list.SetItemChecked(list.Items.IndexOf("Code"), true);
				x.DialogResult = DialogResult.OK;
			});
			Assert.Equal(new[] { "Хлеб", "Сыр" }, Shown(view));
			Close(view.GridControl);
		}

		// Пустые ячейки колонки не дубликаты друг друга
		[Fact]
		public void DuplicatesFilter_PassesOverEmptyCells()
		{
			var items = NewItems();
			var view = Open(items, x => x.AddUsefulMenus());
			// Only Хлеб has a Note, so nothing is duplicated and the empty notes are not paired.
			Pick(RightClick(view, 0, "Note"), "Дополнительно", "Показать дубликаты по колонке");
			Assert.Empty(Shown(view));
			Close(view.GridControl);
			// Чай gets the same note as Хлеб in a new grid. Now those two show, while Молоко and
			// Сыр, with null notes, still do not.
			items[3].Note = "свежий";
			view = Open(items, x => x.AddUsefulMenus());
			Pick(RightClick(view, 0, "Note"), "Дополнительно", "Показать дубликаты по колонке");
			Assert.Equal(new[] { "Хлеб", "Чай" }, Shown(view));
			Close(view.GridControl);
		}

		// В образце с подстановочными знаками точка - обычный символ
		[Fact]
		public void WildcardReplace_TakesADotAsItIs()
		{
			var items = NewItems();
			items[1].Note = "т.1";
			items[2].Note = "т21";
			var view = Open(items, x => x.AddEditMenus());
			Answering(() => Pick(RightClick(view, 0, "Note"), "Редактирование", "Групповые операции", "Замена в значениях"), x =>
			{
				// More than one dialog may appear. Only the parameters dialog is filled, and every
				// dialog is confirmed.
				if (x is frmGridSearchNReplaceParamsDialog)
				{
					// With wildcards on, * matches anything and the dot must match itself. "т.1"
					// becomes "т.2"; "т21" has no dot after т and stays; the null note stays null.
					Get<TextBox>(x, "textSource").Text = "т.*";
					Get<TextBox>(x, "textTarget").Text = "т.2";
					Get<CheckBox>(x, "checkUseWildcards").Checked = true;
				}
				x.DialogResult = DialogResult.OK;
			});
			Assert.Equal(new[] { "свежий", "т.2", "т21", null }, items.Select(x => x.Note));
			Close(view.GridControl);
		}

		[Fact]
		public void MarkedRow_IsDrawnInTheMarkColour()
		{
			var view = Open(NewItems(), x => x.AddMarkItemsOption());
			Pick(RightClick(view, 1, "Name"), "Отметить/Снять отметку строки");
			// Focus moves to row 2, so row 1 is drawn as an ordinary marked row.
			RightClick(view, 2, "Name").Close();
			var grid = view.GridControl.Grid;
			using (var picture = new Bitmap(grid.Width, grid.Height))
			{
				grid.DrawToBitmap(picture, new Rectangle(Point.Empty, grid.Size));
				// Samples the Note cell (column 3) 4 px inside its right edge and 3 px below its
				// top, away from the text.
				Color Colour(int iRow) => picture.GetPixel(grid.GetCellDisplayRectangle(3, iRow, false).Right - 4, grid.GetCellDisplayRectangle(3, iRow, false).Top + 3);
				// The mark colour is RGB 224, 255, 192, and an unmarked row must differ from it.
				Assert.Equal(Color.FromArgb(224, 255, 192).ToArgb(), Colour(1).ToArgb());
				Assert.NotEqual(Colour(1).ToArgb(), Colour(0).ToArgb());
			}
			Close(view.GridControl);
		}

		// Нажатие кнопки мыши в таблице, как его передает окно
		private static void Mouse(DataGridView iGrid, string iMethod, MouseButtons iButton, int iClicks, Point iPoint) =>
			typeof(Control).GetMethod(iMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(iGrid, new object[] { new MouseEventArgs(iButton, iClicks, iPoint.X, iPoint.Y, 0) });

		[Fact]
		public void SelectedRows_AreCopiedByTheMenu_AfterARightClickOnOneOfThem()
		{
			var view = Open(NewItems(), x => x.AddOptions(ROptions.UsefulMenu, ROptions.SelectionSubMenu));
			// Строка под мышью остается выделенной; переключатели добавляют строки, повторный щелчок снимает
			Pick(RightClick(view, 2, "Name"), "Режим выделения", "Через переключатели");
			var grid = view.GridControl.Grid;
			// Row-header clicks toggle rows 0, 1 and 3 on, then row 1 off. The right press on row
			// 2 adds it, giving rows 0, 2 and 3.
			foreach (var row in new[] { 0, 1, 3, 1 })
				Mouse(grid, "OnMouseDown", MouseButtons.Left, 1, Middle(grid.GetCellDisplayRectangle(-1, row, false)));
			Mouse(grid, "OnMouseDown", MouseButtons.Right, 1, Middle(grid.GetCellDisplayRectangle(0, 2, false)));
			Pick(RightClick(view, 2, "Name"), "Копировать выделенное");
			Assert.Equal(new[] { "Хлеб", "Сыр", "Чай" }, view.GetSelectedRowsData<Item>().Select(x => x.Name));
			// No header line, tab-separated cells, CRLF between rows. Prices appear without
			// decimals and null notes as empty text.
			Assert.Equal("Хлеб\tA1\t45\tсвежий\r\nСыр\tA1\t512\t\r\nЧай\tC3\t150\t", Clipboard.GetText());
			Close(view.GridControl);
		}

		[Fact]
		public void DoubleClick_MarksTheRow_AndASecondRemovesTheMark()
		{
			var view = Open(NewItems(), x => x.AddMarkItemsOption());
			var grid = view.GridControl.Grid;
			// Double clicks column 1 of row 2, Сыр. Another row must stay unmarked, and a second
			// double click removes the mark.
			void DoubleClick() => Mouse(grid, "OnMouseDoubleClick", MouseButtons.Left, 2, Middle(grid.GetCellDisplayRectangle(1, 2, false)));
			DoubleClick();
			Assert.True(view.IsRowHighlighted(2));
			Assert.False(view.IsRowHighlighted(1));
			DoubleClick();
			Assert.False(view.IsRowHighlighted(2));
			Close(view.GridControl);
		}

		[Fact]
		public void CalculatedColumn_ShowsItsExpressionValues()
		{
			var view = Open(NewItems(), x => x.AddUsefulMenus());
			Answering(() => Pick(RightClick(view, 0, "Price"), "Дополнительно", "Добавить вычисляемую колонку"), x =>
			{
				// The expression dialog has exactly one text box and one button.
				x.Controls.OfType<TextBox>().Single().Text = "[Price] * 2";
				x.Controls.OfType<Button>().Single().PerformClick();
			});
			// The first added column gets this name and takes focus. Row 2 is Сыр: 512 × 2 = 1024.
			Assert.Equal("ВычисляемаяКолонка1", view.FocusedColumn.FieldName);
			Assert.Equal("1024", view.GridControl.Grid.Rows[2].Cells["ВычисляемаяКолонка1"].FormattedValue);
			Close(view.GridControl);
		}

		[Fact]
		public void MaxLengthFooter_IsSummedByTheHandlerOf004()
		{
			var view = Open(NewItems(), x => x.AddOptions(ROptions.UsefulOptions, ROptions.UsefulMenu));
			// Row -1 opens the header menu of the Name column.
			Pick(RightClick(view, -1, "Name"), "Максимальная длина по колонке");
			Pick(RightClick(view, 0, "Name"), "Дополнительно", "Показать/Скрыть панель итогов");
			Assert.True(view.GridControl.Footer.Visible);
			// Longest Name is "Молоко" with 6 characters; the others have 4, 3 and 3.
			Assert.Equal(6, view.Summary(view.Columns["Name"]));
			Close(view.GridControl);
		}

		[Fact]
		public void BestFit_WritesTheWidths_OfAGridBuiltInCode()
		{
			var items = NewItems();
			items[0].Note = "свежий, из печи, на закваске";
			var view = Open(items, x => x.AddUsefulMenus());
			// Fits widths to content, so the long note makes Note wider than Code.
			view.GridControl.SetBestColumnWidth();
			var shown = view.GridControl.Grid.Columns;
			Assert.True(shown["Note"].Width > shown["Code"].Width);
			Pick(RightClick(view, 0, "Name"), "Дополнительно", "Вкл/Выкл. авторазмер полей");
			Pick(RightClick(view, 0, "Name"), "Дополнительно", "Умный подбор ширины колонок");
			foreach (DataGridViewColumn column in view.GridControl.Grid.Columns)
			{
				// After the menu's width fit, each width is between 70 and 350, and the
				// DataGridView column matches its GridColumn.
				Assert.InRange(((GridColumn)column.Tag).Width, 70, 350);
				Assert.Equal(((GridColumn)column.Tag).Width, column.Width);
			}
			Close(view.GridControl);
		}

		[Fact]
		public void TreeList_ExpandsOneLevelAtATime_AndFiltersByValue()
		{
			var tree = new TreeList { Dock = DockStyle.Fill };
			tree.Columns.AddField("Name");
			tree.Columns.AddField("Code");
			// Root "Все", one node per code (A1, B2, C3), and the items under them: 1 + 3 + 4 = 8
			// nodes.
			var root = tree.AppendNode(new Item { Name = "Все" }, null);
			foreach (var group in NewItems().GroupBy(x => x.Code))
			{
				var node = tree.AppendNode(new Item { Name = group.Key, Code = group.Key }, root);
				foreach (var item in group)
					tree.AppendNode(item, node);
			}
			tree.AddEditMenus();
			tree.AddUsefulMenus();
			var form = new Form { Width = 600, Height = 500 };
			form.Controls.Add(tree);
			form.Show();
			Application.DoEvents();
			// The DataGridView inside the TreeList, used for cell rectangles and the empty area.
			var grid = Get<DataGridView>(tree, "grid");
			ContextMenuStrip RightClickTree(int iRow, int iColumn) => tree.ShowMenu(Middle(grid.GetCellDisplayRectangle(iColumn, iRow, false)));
			// Only rows the view currently shows, in display order.
			string[] Rows() => tree.ViewInfo.RowsInfo.Rows.Select(x => ((Item)tree.GetDataRecordByNode(x.Node)).Name).ToArray();

			Pick(RightClickTree(0, 0), "Операции с деревом", "Развернуть дерево на след. уровень");
			Assert.Equal(new[] { "Все", "A1", "B2", "C3" }, Rows());
			// A second one-level expansion opens the groups, so all 8 nodes show.
			Pick(RightClickTree(0, 0), "Операции с деревом", "Развернуть дерево на след. уровень");
			Assert.Equal(8, Rows().Length);
			// До уровня "Хлеба" (2): видны он и все узлы его уровня
			Pick(RightClickTree(2, 0), "Операции с деревом", "Свернуть дерево полностью");
			Assert.Equal(new[] { "Все" }, Rows());
			// The menu from the empty area expands back to the focused node's level, so all 8 rows
			// return.
			Pick(tree.ShowMenu(new Point(5, grid.Height - 5)), "Операции с деревом", "Развернуть/свернуть дерево до текущего уровня");
			Assert.Equal(8, Rows().Length);
			// Row 3, column 1 is Сыр's code A1. Its matches are kept together with their
			// ancestors.
			Pick(RightClickTree(3, 1), "Фильтр по значению из 'Code'");
			Assert.Equal(new[] { "Все", "A1", "Хлеб", "Сыр" }, Rows());
			Close(tree);
		}

		// Экспорт в XLS/XLSX спрашивает файл; предпросмотр - отдельный пункт
		[Fact]
		public void TreeListExportToXls_AsksForTheFile()
		{
			var tree = new TreeList { Dock = DockStyle.Fill };
			tree.Columns.AddField("Name");
			tree.AppendNode(new Item { Name = "Все" }, null);
			tree.AddUsefulMenus();
			var form = new Form { Width = 600, Height = 500 };
			form.Controls.Add(tree);
			form.Show();
			Application.DoEvents();
			// The file dialog is cancelled, and Answering returns the dialogs it saw.
			var asked = Answering(() => Pick(tree.ShowMenu(new Point(5, 5)), "Экспорт в файл", "Экспорт в XLS/XLSX"), x => x.DialogResult = DialogResult.Cancel);
			IEnumerable<Control> All(Control iParent) => iParent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
			// The export dialog offers the Excel file type in its file-type combo box.
			Assert.Contains(All(Assert.Single(asked)).OfType<ComboBox>(), x => x.Text == "Файлы MS Excel");
			Close(tree);
		}
	}
}
