using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.Legacy.Extensions.Win.Menu
{
    /// <summary>
    /// Функции для работы с моделями меню.
    /// 1. Конвертирует BarItem'ы и всю прочую хренотень, в DXMenuItem, и назад, если нужно в ContextMenuStrip.
    /// 2. Добавляет пункты не только по одному, но и по диапазонам/коллекциям (AddRange).
    /// 3. Обновляет Enable\Disable связанных элементов (методы с префиксом Update).
    /// </summary>
    public static class MenuHelper
    {
        #region DXMenuItem

        /// <summary>
        /// Конвертировать BarItem (MenuButton) в DXMenuItem, для использования в DxMenu.
        /// </summary>
        public static DXMenuItem ToDXMenuItem(this BarItem iBarItem, bool iBeginGroup = false)
        {
            // The click is forwarded to the bar item, so its ItemClick handlers run; the state is
            // copied once and does not follow later changes.
            var dxItem = new DXMenuItem(iBarItem.Caption, delegate { iBarItem.PerformClick(); });
            dxItem.Enabled = iBarItem.Enabled;
            dxItem.Image = iBarItem.Glyph;
            dxItem.BeginGroup = iBeginGroup;
            dxItem.Tag = iBarItem.Tag;
            return dxItem;
        }

        public static void AddFromPopupMenu(this DXMenuItemCollection iDxMenu, PopupMenu iPopupMenu, bool iAddToBegin = false)
        {
            // Every link is converted, including hidden ones, and the new items are framed as one
            // group.
            var addItems = iPopupMenu.ItemLinks.Cast<BarItemLink>().Select(x => x.Item.ToDXMenuItem()).ToArray();
            if (iAddToBegin) iDxMenu.AddRangeToBegin(true, addItems);
            else iDxMenu.AddRange(true, addItems);
        }

        /// <summary>
        /// Добавить пункт в меню, обрамив группой, если передан соотвтествующий флаг.
        /// </summary>
        public static void AddRange(this DXMenuItemCollection iMenu, bool iBeginGroup, params DXMenuItem[] iItems)
        {
            int i = 0;
            foreach (DXMenuItem item in iItems)
            {
                // Only the first added item starts a group, and only if the menu already has
                // items, so an empty menu never opens with a separator.
                if (i == 0 && iBeginGroup && iMenu.Count > 0) item.BeginGroup = true;
                iMenu.Add(item);
                i++;
            }
        }

        /// <summary>
        /// Добавить пункт в меню, обрамив группой, если передан соотвтествующий флаг.
        /// </summary>
        public static void AddRangeToBegin(this DXMenuItemCollection iMenu, bool iBeginGroup, params DXMenuItem[] iItems)
        {
            int i = 0;
            foreach (DXMenuItem item in iItems)
            {
                // Insertion index grows with i, so the items keep their order at the top of the
                // menu.
                if (i == 0 && iBeginGroup && iMenu.Count > 0) item.BeginGroup = true;
                iMenu.Insert(i, item);
                i++;
            }
        }

        /// <summary>
        /// Добавить в меню, обрамив группой, если передан соотвтествующий флаг.
        /// </summary>
        public static void Add(this DXMenuItemCollection iMenu, DXMenuItem iItem, bool iBeginGroup)
        {
            // Unlike AddRange, BeginGroup is always set from the flag, even when the menu is
            // empty.
            iItem.BeginGroup = iBeginGroup;
            iMenu.Add(iItem);
        }
        #endregion

        #region ContextMenuStrip

        /// <summary>
        /// Конвертирует PopupMenu в стандартное меню ContextMenuStrip.
        /// </summary>
        public static ContextMenuStrip ToContextMenuStrip(this PopupMenu iPopupMenu)
        {
            var cm = new ContextMenuStrip();
            foreach (BarItemLink link in iPopupMenu.ItemLinks)
            {
                // A BeginGroup link becomes a separator placed before its item, as ToolStrip has
                // no group flag.
                if (link.BeginGroup) cm.Items.Add(new ToolStripSeparator());
                var itemDx = link.Item;
                var itemCm = cm.Items.Add(itemDx.Caption, itemDx.Glyph, (s, ea) => itemDx.PerformClick());
                // Only BarButtonItem exposes Down, so only these keep the Checked mark in sync;
                // the handler is attached on each call and never removed.
                if (itemDx is BarButtonItem) // http://www.devexpress.com/Support/Center/Question/Details/Q274764
                {
                    ((BarButtonItem)itemDx).DownChanged += (s, ea) =>
                        ((ToolStripMenuItem) itemCm).Checked = ((BarButtonItem) itemDx).Down;
                }

                // The link is kept in Tag so UpdateEnableDisable can read its Enabled state later.
                itemCm.Tag = link;
                FillSubmenu(link, itemCm);
            }
            return cm;
        }

        /// <summary>
        /// Построение подменю.
        /// </summary>
        private static void FillSubmenu(BarItemLink iSourceItemLink, ToolStripItem iTargetCmItem)
        {
            var submenu = iSourceItemLink as BarSubItemLink;
            if (submenu == null) return;
            // The cast holds because Items.Add with text and image creates a ToolStripMenuItem.
            var itemCm = (ToolStripMenuItem)iTargetCmItem;
            // Only visible links of a submenu are copied, while the top level copies all links.
            foreach (BarItemLink subLink in submenu.VisibleLinks)
            {
                if (subLink.BeginGroup) itemCm.DropDownItems.Add(new ToolStripSeparator());
                var itemDx = subLink.Item;
                var itemCm2 = itemCm.DropDownItems.Add(itemDx.Caption, itemDx.Glyph, (s, ea) => itemDx.PerformClick());
                itemCm2.Tag = subLink;
                FillSubmenu(subLink, itemCm2);
            }
        }

        /// <summary>
        /// ATT: Вызывается вручную, так как штатные события сложно или неведомо.
        /// В идеале пройтись по родительским линкам и связать со всем.
        /// </summary>
        public static void UpdateEnableDisable(this ContextMenuStrip iContextMenuStrip)
        {
            // Only the top-level items are updated; submenu items keep the state they had when
            // built.
            foreach (ToolStripItem item in iContextMenuStrip.Items)
            {
                if (item.Tag is BarItemLink)
                    item.Enabled = (item.Tag as BarItemLink).Enabled;
            }
        }
        #endregion



        /// <summary>
        /// Добавляет элемент в бар с подменю.
        /// </summary>
        public static void AddSubMenuItem(
            this BarItemLinkCollection iItemLinkCollection,
            string iCaption,
            ItemClickEventHandler iHandler,
            Action<BarItemLink> iCustomizeLink = null)
        {
            var lCollection = iItemLinkCollection;
            BarButtonItem barButtonItem = new BarButtonItem() { Caption = iCaption };
            // The link is added before the handler so that the customizer gets a live link already
            // in the collection.
            BarItemLink link = lCollection.Add(barButtonItem);
            link.Item.ItemClick += iHandler;

            if (iCustomizeLink == null) return;
            iCustomizeLink(link);
        }
    }
}
