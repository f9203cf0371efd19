/*
 * Adds a selection-mode submenu to a GridView's popup menu, letting the user switch between single
 * selection and three multi-select modes. AddSelectionMenu hooks PopupMenuShowing, and a new
 * submenu is built each time a menu is shown. Each item's check state is therefore read from the
 * view's current OptionsSelection at that moment. Each check item carries the view in its Tag, and
 * its click handler writes MultiSelect and MultiSelectMode back to that view.
 */
using DevExpress.Legacy.Extensions.Win.Menu;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanix.Extensions;

namespace DevExpress.Legacy.Extensions.Win.Grid.Menu
{
    public static class GridViewHelper
    {
        #region Add selection menu

        public static void AddSelectionMenu(this GridView iGridView)
        {
            // Each call adds another handler, so calling this twice on one view adds two submenus
            // to every popup.
            iGridView.PopupMenuShowing += (sender, e) =>
                                          {
                                              // When the event carries no menu, nothing is added.
                                              if (e.Menu != null)
                                              {
                                                  var selectionModeSubMenu = iGridView.GetSelectionModeSubMenu();
                                                  e.Menu.Items.Add(selectionModeSubMenu);
                                              }
                                          };
        }

        static DXSubMenuItem GetSelectionModeSubMenu(this GridView iGridView)
        {
            var selectionModeSubMenu = new DXSubMenuItem("Режим выделения")
                                       {
                                           BeginGroup = true,
                                       };

            var singleSelect = CreateSingleSelectModeItemMenuItem(iGridView, "Одиночный");
            var cellSelect = CreateMultiSelectModeItemMenuItem(iGridView, "Отдельные ячейки", GridMultiSelectMode.CellSelect);
            var rowSelect = CreateMultiSelectModeItemMenuItem(iGridView, "Отдельные строки", GridMultiSelectMode.RowSelect);
            var multiSelect = CreateMultiSelectModeItemMenuItem(iGridView, "Через переключатели", GridMultiSelectMode.CheckBoxRowSelect);


            selectionModeSubMenu.Items.AddRange(false, singleSelect, cellSelect, rowSelect, multiSelect);
            return selectionModeSubMenu;
        }

        static DXMenuCheckItem CreateSingleSelectModeItemMenuItem(GridView iGridView, string iItemName)
        {
            // Checked exactly when multi-select is off.
            var res = new DXMenuCheckItem(iItemName, !iGridView.OptionsSelection.MultiSelect,
                                              null,
                                              (sender, args) =>
                                              {
                                                  var mi = sender.To<DXMenuCheckItem>();
                                                  // The view is taken from Tag, which is set in the
                                                  // initializer below, so the item must keep that Tag.
                                                  var gv = mi.Tag.To<GridView>();


                                                  // If the item is checked when the handler runs,
                                                  // multi-select is turned off; otherwise it is turned
                                                  // on with whatever MultiSelectMode the view already
                                                  // has.
                                                  if (mi.Checked)
                                                  {
                                                      gv.OptionsSelection.MultiSelect = false;
                                                  }
                                                  else
                                                  {
                                                      gv.OptionsSelection.MultiSelect = true;
                                                  }
                                              })
                                     {
                                         Tag = iGridView
                                     };

            return res;
        }

        static DXMenuCheckItem CreateMultiSelectModeItemMenuItem(GridView iGridView, string iItemName, GridMultiSelectMode iMultiSelectMode)
        {
            // Checked only when multi-select is on and the view's mode equals this item's mode;
            // e.g. the RowSelect item is checked when MultiSelect is true and the mode is
            // RowSelect.
            var res = new DXMenuCheckItem(iItemName, iGridView.OptionsSelection.MultiSelect && iGridView.OptionsSelection.MultiSelectMode == iMultiSelectMode,
                                              null,
                                              (sender, args) =>
                                              {
                                                  var mi = sender.To<DXMenuCheckItem>();
                                                  var gv = mi.Tag.To<GridView>();

                                                  // A checked item turns multi-select on and applies
                                                  // its own mode; an unchecked one turns multi-select
                                                  // off, which returns the view to single selection.
                                                  if (mi.Checked)
                                                  {
                                                      gv.OptionsSelection.MultiSelect = mi.Checked;
                                                      gv.OptionsSelection.MultiSelectMode = iMultiSelectMode;
                                                  }
                                                  else
                                                  {
                                                      gv.OptionsSelection.MultiSelect = false;
                                                  }
                                              })
                                     {
                                         Tag = iGridView
                                     };

            return res;
        }

        #endregion
    }
}
