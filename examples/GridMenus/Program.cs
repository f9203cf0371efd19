/*
 * Builds and runs one window that puts a shared list of five Item objects into a grid, a tree
 * grouped by code, a date editor and a ribbon, and attaches the menu extensions from the
 * DevExpress.Legacy.Extensions.Win namespaces to them. Main sets up visual styles and an error
 * message box, then runs GridMenusForm. The form's constructor does the rest in a fixed order: it
 * fills the grid, builds the tree, stacks the controls, binds the editor and builds the ribbon.
 * After that, the grid's focused row drives the ribbon's note caption, and Load fits the column
 * widths once the window exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Legacy.Extensions.Win.Dialogs;
using DevExpress.Legacy.Extensions.Win.Editors;
using DevExpress.Legacy.Extensions.Win.Grid;
using DevExpress.Legacy.Extensions.Win.Menu;
using DevExpress.Legacy.Extensions.Win.Navigation;
using DevExpress.Legacy.Extensions.Win.TreeLists.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace GridMenus
{
    /// <summary>
    /// Пример программы, которая вызывает меню DevExpress.Legacy.Extensions.Win так, как это делают
    /// её пользователи: таблица над списком объектов и дерево, меню добавляются вызовами библиотеки,
    /// открываются правой кнопкой мыши.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Must run before any control is created, which is why it comes before the form passed
            // to Run is constructed.
            Application.EnableVisualStyles();
            // Ошибки команд меню и ленты (например, экспорт в PDF) показываются сообщением
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new GridMenusForm());
        }
    }

    /// <summary>Строка таблицы и узел дерева</summary>
    public class Item
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Price { get; set; }
        public string Note { get; set; }
        public DateTime Delivered { get; set; }
    }

    /// <summary>Окно примера: таблица сверху, дерево снизу</summary>
    public class GridMenusForm : Form
    {
        /// <summary>
        /// The grid, the tree leaves and the date binding all use this one list, so an edit in one
        /// place changes the same Item objects shown in the others. With these codes the tree gets
        /// A1: Хлеб, Сыр; B2: Молоко, Кофе; C3: Чай.
        /// </summary>
        public readonly BindingList<Item> Items = new BindingList<Item>
        {
            new Item { Name = "Хлеб", Code = "A1", Price = 45m, Note = "свежий" },
            new Item { Name = "Молоко", Code = "B2", Price = 89.9m, Note = "2,5%" },
            new Item { Name = "Сыр", Code = "A1", Price = 512m },
            new Item { Name = "Чай", Code = "C3", Price = 150m, Note = "черный" },
            new Item { Name = "Кофе", Code = "B2", Price = 420m },
        };

        // Имена, как их задает дизайнер формы (по ним 004 называет таблицу и набор данных при экспорте в XML)
        public readonly GridControl Grid = new GridControl { Dock = DockStyle.Fill, Name = "Grid" };
        public readonly GridView View = new GridView { Name = "View" };
        public readonly TreeList Tree = new TreeList { Dock = DockStyle.Fill };
        public readonly RibbonControl Ribbon = new RibbonControl();
        public readonly BarStaticItem NoteItem = new BarStaticItem();
        public readonly DateEdit DeliveredEdit = new DateEdit { Dock = DockStyle.Left, Width = 150 };

        public GridMenusForm()
        {
            Text = "Меню таблицы и дерева";
            Width = 900;
            Height = 700;

            // Таблица: колонки, источник данных и меню библиотеки
            Grid.MainView = View;
            // Delivered has no column, so it is shown and edited only through DeliveredEdit.
            View.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Name", Caption = "Наименование", VisibleIndex = 0 },
                new GridColumn { FieldName = "Code", Caption = "Код", VisibleIndex = 1 },
                new GridColumn { FieldName = "Price", Caption = "Цена", VisibleIndex = 2 },
                new GridColumn { FieldName = "Note", Caption = "Примечание", VisibleIndex = 3 },
            });
            Grid.DataSource = Items;
            View.AddOptions(ROptions.UsefulOptions, ROptions.UsefulMenu, ROptions.EditMenu, ROptions.DbNullDisplay, ROptions.MarkItems, ROptions.SelectionSubMenu);
            // When GetDataObject returns null, the ?. and ?? give the fallback text instead of
            // failing on .Name.
            View.AddCustomMenuItem("Показать наименование строки", (view, e) => MessageBox.Show(view.GetDataObject<Item>(view.FocusedRowHandle)?.Name ?? "нет строки"));

            // Дерево: группы по коду, в них строки списка; меню библиотеки
            Tree.Columns.AddField("Name").Caption = "Наименование";
            Tree.Columns.AddField("Code").Caption = "Код";
            // The root and group nodes hold new Item objects that are not in Items, so they appear
            // only in the tree, never in the grid.
            var root = Tree.AppendNode(new Item { Name = "Все товары" }, null);
            // The tree is built once from a fixed list of codes. Items added to Items later, or
            // items with any other code, do not appear in it.
            foreach (var code in new[] { "A1", "B2", "C3" })
            {
                var group = Tree.AppendNode(new Item { Name = "Код " + code, Code = code }, root);
                foreach (var item in Items)
                    if (item.Code == code)
                        Tree.AppendNode(item, group);
            }
            Tree.AddEditMenus();
            Tree.AddUsefulMenus();

            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 320 };
            split.Panel1.Controls.Add(Grid);
            split.Panel2.Controls.Add(Tree);
            // WinForms docks the controls added last first, so the Top-docked date panel added
            // below takes its strip before the split, and the split fills what is left.
            Controls.Add(split);

            // Дата поставки текущей строки; пустая дата (DateTime.MinValue) показывается пустой
            Items[0].Delivered = new DateTime(2026, 12, 10);
            DeliveredEdit.ShowEmptyOnDateTimeMinValue();
            var datePanel = new Panel { Dock = DockStyle.Top, Height = 24 };
            datePanel.Controls.Add(DeliveredEdit);
            // Both children dock Left and the label is added last, so it is laid out first and
            // sits to the left of the date editor.
            datePanel.Controls.Add(new Label { Text = "Дата поставки:", Dock = DockStyle.Left, Width = 110, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            Controls.Add(datePanel);
            // Bound to the list rather than to one Item, so the editor shows and writes Delivered
            // of the list's current position in the form's binding context.
            DeliveredEdit.DataBindings.Add("EditValue", Items, "Delivered");

            // Лента: меню таблицы, примечание текущей строки (скрыто, если его нет), команды отладки (группа пуста вне отладчика)
            var tableMenu = new BarSubItem { Caption = "Таблица" };
            tableMenu.ItemLinks.AddSubMenuItem("Подобрать ширину колонок", (s, e) => Grid.SetBestColumnWidth());
            tableMenu.ItemLinks.AddSubMenuItem("Свойства таблицы", (s, e) => new frmPropertyEditDialog(View).ShowDialog(), link => link.Visible = Debugger.IsAttached);
            var tableGroup = new RibbonPageGroup { Text = "Таблица" };
            tableGroup.ItemLinks.Add(tableMenu);
            tableGroup.ItemLinks.Add(NoteItem);
            var debugGroup = new RibbonPageGroup { Text = "Отладка" };
            // Checked only once, while the form is built. Attaching a debugger later adds no
            // button, and without a debugger debugGroup gets no links at all.
            if (Debugger.IsAttached)
            {
                var rowProperties = new BarButtonItem { Caption = "Свойства строки" };
                rowProperties.ItemClick += (s, e) => new frmPropertyEditDialog(View.GetDataObject<Item>(View.FocusedRowHandle)).ShowDialog();
                debugGroup.ItemLinks.Add(rowProperties);
            }
            var page = new RibbonPage { Text = "Главная" };
            page.Groups.AddRange(new[] { tableGroup, debugGroup });
            Ribbon.Pages.AddRange(new[] { page });
            // Called after both groups are on the page, including debugGroup, which is empty
            // outside a debugger.
            Ribbon.HideEmptyGroupsCheckEmptyGroups();
            Controls.Add(Ribbon);
            // Copies the focused row's Note into the caption, then hands NoteItem to the helper.
            // For Молоко the caption is 2,5%; for Сыр and Кофе, which have no note, it becomes
            // null.
            void ShowNote()
            {
                NoteItem.Caption = View.GetDataObject<Item>(View.FocusedRowHandle)?.Note;
                RibbonHelper.ShowHideItemsByContent(NoteItem);
            }
            View.FocusedRowChanged += (s, e) => ShowNote();
            // Also runs once when the window is first shown, so the caption is set before any
            // focus change happens.
            Shown += (s, e) => ShowNote();

            // Load fires before Shown, when the grid is already bound, so the widths are fitted to
            // the five rows.
            Load += (s, e) => Grid.SetBestColumnWidth();
        }
    }
}
