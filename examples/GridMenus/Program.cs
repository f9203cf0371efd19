using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Legacy.Extensions.Win.Grid;
using DevExpress.Legacy.Extensions.Win.TreeLists.Menu;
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
            Application.EnableVisualStyles();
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
    }

    /// <summary>Окно примера: таблица сверху, дерево снизу</summary>
    public class GridMenusForm : Form
    {
        public readonly BindingList<Item> Items = new BindingList<Item>
        {
            new Item { Name = "Хлеб", Code = "A1", Price = 45m, Note = "свежий" },
            new Item { Name = "Молоко", Code = "B2", Price = 89.9m, Note = "2,5%" },
            new Item { Name = "Сыр", Code = "A1", Price = 512m },
            new Item { Name = "Чай", Code = "C3", Price = 150m, Note = "черный" },
            new Item { Name = "Кофе", Code = "B2", Price = 420m },
        };

        public readonly GridControl Grid = new GridControl { Dock = DockStyle.Fill };
        public readonly GridView View = new GridView();
        public readonly TreeList Tree = new TreeList { Dock = DockStyle.Fill };

        public GridMenusForm()
        {
            Text = "Меню таблицы и дерева";
            Width = 900;
            Height = 700;

            // Таблица: колонки, источник данных и меню библиотеки
            Grid.MainView = View;
            View.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Name", Caption = "Наименование", VisibleIndex = 0 },
                new GridColumn { FieldName = "Code", Caption = "Код", VisibleIndex = 1 },
                new GridColumn { FieldName = "Price", Caption = "Цена", VisibleIndex = 2 },
                new GridColumn { FieldName = "Note", Caption = "Примечание", VisibleIndex = 3 },
            });
            Grid.DataSource = Items;
            View.AddOptions(ROptions.UsefulOptions, ROptions.UsefulMenu, ROptions.EditMenu, ROptions.DbNullDisplay, ROptions.MarkItems, ROptions.SelectionSubMenu);
            View.AddCustomMenuItem("Показать наименование строки", (view, e) => MessageBox.Show(view.GetDataObject<Item>(view.FocusedRowHandle)?.Name ?? "нет строки"));

            // Дерево: группы по коду, в них строки списка; меню библиотеки
            Tree.Columns.AddField("Name").Caption = "Наименование";
            Tree.Columns.AddField("Code").Caption = "Код";
            var root = Tree.AppendNode(new Item { Name = "Все товары" }, null);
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
            Controls.Add(split);

            Load += (s, e) => Grid.SetBestColumnWidth();
        }
    }
}
