// Stand-in for the DevExpress WinForms suite: bar items, ribbon and ribbon form, built on a WinForms ToolStrip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Controls;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Imitates DevExpress bar items and the ribbon on top of WinForms tool strips. Each BarItem
    /// keeps every strip item it has created in Shown and copies its caption, visibility and
    /// enabled state to all of them whenever one of these changes. RibbonControl builds its strip
    /// in EndInit, or when it is first created, from the groups of all pages, and builds it again
    /// when a group's or a link's visibility changes. BarSubItem refills its drop-down from its
    /// links each time it opens.
    /// </summary>
    public enum BarItemVisibility { Always, Never, OnlyInRuntime }

    /// <summary>
    /// Unlike DevExpress, whose click arguments expose the clicked Item and Link, these arguments
    /// carry no data in this stub.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image LargeImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
    }

    /// <summary>A command. Each link puts it on a ribbon group or submenu; a click or PerformClick raises ItemClick.</summary>
    public class BarItem : Component
    {
        string caption = "";
        BarItemVisibility visibility;
        bool enabled = true;
        internal readonly List<ToolStripItem> Shown = new List<ToolStripItem>();

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Update(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Update(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph => ImageOptions.Image;
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        void Update()
        {
            foreach (var shown in Shown)
                Apply(shown);
        }

        /// <summary>The strip item showing this command in a ribbon (large) or a submenu.</summary>
        internal virtual ToolStripItem CreateShown(bool large)
        {
            var button = large ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
            button.Click += (s, e) => Pick(button);
            return Track(button, large);
        }

        /// <summary>
        /// Closes the menus the item is on (Mono leaves the overflow and submenus open after a pick) and runs the command. Its error
        /// goes to Application.ThreadException: Mono runs an item chosen with the keyboard outside the message handling that does so.
        /// </summary>
        void Pick(ToolStripItem item)
        {
            for (var menu = item.GetCurrentParent() as ToolStripDropDown; menu != null; menu = menu.OwnerItem?.GetCurrentParent() as ToolStripDropDown)
                menu.Close(ToolStripDropDownCloseReason.ItemClicked);
            try { PerformClick(); }
            catch (Exception error) { Application.OnThreadException(error); }
        }

        internal ToolStripItem Track(ToolStripItem item, bool large)
        {
            item.Image = large ? ImageOptions.LargeImage ?? ImageOptions.Image : ImageOptions.Image;
            if (large)
                item.TextImageRelation = TextImageRelation.ImageAboveText;
            Shown.Add(item);
            Apply(item);
            return item;
        }

        void Apply(ToolStripItem item)
        {
            item.Text = Caption;
            item.Visible = Visibility != BarItemVisibility.Never;
            item.Enabled = Enabled;
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool down;

        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value)
                    return;
                down = value;
                DownChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public event ItemClickEventHandler DownChanged;
    }

    public class BarButtonItem : BarBaseButtonItem { }

    public class BarStaticItem : BarItem { }

    /// <summary>A command holding a submenu: its links are read each time the menu opens.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(this);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        internal override ToolStripItem CreateShown(bool large)
        {
            var menu = large ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
            menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownOpening += (s, e) =>
            {
                menu.DropDownItems.Clear();
                foreach (BarItemLink link in ItemLinks.Cast<BarItemLink>().Where(x => x.Visible))
                {
                    if (link.BeginGroup && menu.DropDownItems.Count > 0)
                        menu.DropDownItems.Add(new ToolStripSeparator());
                    menu.DropDownItems.Add(link.Item.CreateShown(false));
                }
            };
            return Track(menu, large);
        }
    }

    public class BarItemLink
    {
        bool visible = true;
        internal Action Changed = () => { };

        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Enabled => Item.Enabled;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }
    }

    public class BarSubItemLink : BarItemLink
    {
        internal BarSubItemLink(BarSubItem item, bool beginGroup) : base(item, beginGroup) { }

        public IEnumerable VisibleLinks => ((BarSubItem)Item).ItemLinks.Cast<BarItemLink>()
            .Where(x => x.Visible && x.Item.Visibility != BarItemVisibility.Never).ToList();
    }

    public class BarItemLinkCollection : IEnumerable
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();
        internal Action Changed = () => { };

        public int Count => list.Count;

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item is BarSubItem sub ? new BarSubItemLink(sub, beginGroup) : new BarItemLink(item, beginGroup);
            link.Changed = () => Changed();
            list.Add(link);
            item.Links.list.Add(link);
            return link;
        }

        public IEnumerator GetEnumerator() => list.ToList().GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        internal BarItem Item { get; }
    }

    /// <summary>Links of a submenu given in the designer; they become entries of the submenu.</summary>
    public class LinksInfo
    {
        readonly BarSubItem owner;

        internal LinksInfo(BarSubItem owner)
        {
            this.owner = owner;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var info in infos)
                owner.ItemLinks.Add(info.Item);
        }
    }

    public class PopupMenu : Component
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; }
        public bool ScaleEditors { get; set; }
        public bool ScaleIcons { get; set; }
    }

    public class DockingProperties
    {
        public SnapMode SnapMode { get; set; }
        public DockingViewStyle ViewStyle { get; set; }
    }

    public class RibbonProperties
    {
        public bool ScaleEditors { get; set; }
        public bool ScaleGalleryItems { get; set; }
        public bool ScaleIcons { get; set; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }

        public BarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        public DockingProperties PropertiesDocking { get; } = new DockingProperties();
        public RibbonProperties PropertiesRibbon { get; } = new RibbonProperties();

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Office2010 }
    public enum RibbonMdiMergeStyle { Always }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class RibbonBarItems
    {
        /// <summary>
        /// In this stub the items passed here are dropped, unlike DevExpress, where the ribbon's
        /// Items collection holds them; the strip shows only items reached through group links.
        /// </summary>
        public void AddRange(BarItem[] items) { }
    }

    public class RibbonPage : Component
    {
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        bool visible = true;

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public string Text { get; set; }
        internal Action Changed = () => { };

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        internal readonly List<RibbonPage> List = new List<RibbonPage>();

        public void AddRange(RibbonPage[] pages)
        {
            List.AddRange(pages);
        }

        public IEnumerator<RibbonPage> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        internal readonly List<RibbonPageGroup> List = new List<RibbonPageGroup>();

        public void AddRange(RibbonPageGroup[] groups)
        {
            List.AddRange(groups);
        }

        public IEnumerator<RibbonPageGroup> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>A tool strip showing the commands of all pages, group after group.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public bool AutoHideEmptyItems { get; set; }
        public BarAndDockingController Controller { get; set; }
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public new RibbonBarItems Items { get; } = new RibbonBarItems();
        public int MaxItemId { get; set; }
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public string ApplicationCaption { get; set; }
        public string ApplicationDocumentCaption { get; set; }

        bool built;

        public void BeginInit() { }

        // The designer's ribbon height is not kept: the strip is as high as its buttons.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, built ? StripHeight() : height, specified);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!built)
                EndInit();
        }

        /// <summary>
        /// Unlike the DevExpress ribbon, which shows one page at a time under its tab and draws
        /// each group's caption, this stub puts the visible groups of every page into one row, with
        /// no tabs and no captions.
        /// </summary>
        public void EndInit()
        {
            built = true;
            base.Items.Clear();
            ImageScalingSize = new Size(32, 32);
            // Hidden groups and links are left out; hiding or showing one builds the strip again.
            foreach (var group in Pages.List.SelectMany(x => x.Groups.List))
            {
                group.Changed = group.ItemLinks.Changed = EndInit;
                if (!group.Visible)
                    continue;
                if (base.Items.Count > 0)
                    base.Items.Add(new ToolStripSeparator());
                foreach (BarItemLink link in group.ItemLinks.Cast<BarItemLink>().Where(x => x.Visible))
                {
                    if (link.BeginGroup)
                        base.Items.Add(new ToolStripSeparator());
                    base.Items.Add(link.Item.CreateShown(true));
                }
            }
            Height = StripHeight();
        }

        int StripHeight()
        {
            var items = base.Items.Cast<ToolStripItem>().ToList();
            return (items.Count == 0 ? 20 : items.Max(x => x.GetPreferredSize(Size.Empty).Height)) + Padding.Vertical + 4;
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
    }
}
