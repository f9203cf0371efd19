// Stand-in for the DevExpress WinForms suite: layout control, groups, tabbed groups and items, placing WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    /// <summary>Inner margins of a layout element (no effect here: margins come from the design sizes).</summary>
    public struct Padding
    {
        /// <summary>
        /// This stub ignores all four margins and keeps no fields. In DevExpress, Padding stores
        /// Left, Right, Top and Bottom, and the layout applies them inside an item.
        /// </summary>
        public Padding(int left, int right, int top, int bottom) { }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeItem { CustomSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowPropertyGrid { get; set; }
    }

    public class BackgroundImageOptions
    {
        /// <summary>
        /// This stub keeps the image but never paints it. DevExpress draws it in the group's
        /// background when Visible is true.
        /// </summary>
        public Image Image { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// An element of a layout. Location and Size are its place in its group at design size; the
    /// layout control places it from these, moving items up in place of hidden ones.
    /// </summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        bool textVisible = true;
        LayoutVisibility visibility;
        internal LayoutControl Owner;

        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Point Location { get; set; }
        /// <summary>
        /// MaxSize, MinSize and SizeConstraintsType are only stored in this stub, and placement
        /// never reads them. In DevExpress, Custom size constraints keep an item's size between
        /// MinSize and MaxSize.
        /// </summary>
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public string Name { get; set; }
        public Padding Padding { get; set; }
        public Size Size { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Owner?.Relayout(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Owner?.Relayout(); }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Owner?.Relayout(); }
        }

        internal Rectangle DesignBounds => new Rectangle(Location, Size);

        internal bool Shown => Visibility == LayoutVisibility.Always;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SimpleLabelItem : BaseLayoutItem { }

    public class SplitterItem : BaseLayoutItem { }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        internal readonly List<BaseLayoutItem> List = new List<BaseLayoutItem>();
        internal Action Changed = () => { };

        public void AddRange(BaseLayoutItem[] items)
        {
            List.AddRange(items);
            Changed();
        }

        public void Clear()
        {
            List.Clear();
            Changed();
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class BaseButtonCollection
    {
        internal readonly List<IBaseButton> List = new List<IBaseButton>();

        public void AddRange(IBaseButton[] buttons)
        {
            List.AddRange(buttons);
        }
    }

    public class LayoutGroup : BaseLayoutItem
    {
        internal readonly List<Button> HeaderButtons = new List<Button>();

        public LayoutGroup()
        {
            Items.Changed = () => Owner?.Relayout();
        }

        public bool AllowDrawBackground { get; set; }
        public BackgroundImageOptions BackgroundImageOptions { get; } = new BackgroundImageOptions();
        public BaseButtonCollection CustomHeaderButtons { get; } = new BaseButtonCollection();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public GroupStyle GroupStyle { get; set; }
        /// <summary>
        /// This stub ignores the setting and always places header buttons just after the caption
        /// text. DevExpress places them according to this value.
        /// </summary>
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();

        public event XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;

        internal void OnHeaderButtonClick(IBaseButton button)
        {
            CustomButtonClick?.Invoke(this, new XtraBars.Docking2010.BaseButtonEventArgs(button));
        }
    }

    public class LayoutControlGroup : LayoutGroup { }

    public class TabbedGroupPages
    {
        internal readonly List<LayoutGroup> List = new List<LayoutGroup>();

        public void AddRange(BaseLayoutItem[] items)
        {
            List.AddRange(items.OfType<LayoutGroup>());
        }
    }

    /// <summary>Groups shown as tabs; only the selected page's controls are visible.</summary>
    public class TabbedGroup : BaseLayoutItem
    {
        LayoutGroup selected;

        public TabbedGroupPages TabPages { get; } = new TabbedGroupPages();

        public LayoutGroup SelectedTabPage
        {
            get { return selected; }
            set { selected = value; Owner?.Relayout(); }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.List.IndexOf(selected); }
            set { SelectedTabPage = value >= 0 && value < TabPages.List.Count ? TabPages.List[value] : null; }
        }

        /// <summary>The page on screen: the selected one if it is shown, else the first shown page.</summary>
        internal LayoutGroup ActivePage => selected != null && selected.Shown ? selected : TabPages.List.FirstOrDefault(x => x.Shown);
    }

    public class TabbedControlGroup : TabbedGroup { }

    /// <summary>
    /// Places the controls of its items from the Root group's tree. Items keep their design
    /// places; items at the right or bottom edge of a group stretch with it; hidden items give
    /// their height to the items below them. Group frames, captions, item labels and tab headers
    /// are painted.
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize, IStyleController
    {
        const int HeaderHeight = 22;
        LayoutControlGroup root;
        bool initializing, arranging;
        readonly List<Action<Graphics>> painters = new List<Action<Graphics>>();
        readonly List<KeyValuePair<Rectangle, Action>> clickAreas = new List<KeyValuePair<Rectangle, Action>>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; Relayout(); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Relayout();
        }

        internal void Relayout()
        {
            if (initializing)
                return;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Showing or hiding a child lays this control out again; the pass already running covers it.
            if (initializing || arranging || root == null)
                return;
            arranging = true;
            try
            {
                painters.Clear();
                clickAreas.Clear();
                Arrange(root, ClientRectangle);
            }
            finally { arranging = false; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var paint in painters)
                paint(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var area in clickAreas.ToList())
                if (area.Key.Contains(e.Location))
                    area.Value();
        }

        void Arrange(BaseLayoutItem item, Rectangle r)
        {
            item.Owner = this;
            if (!item.Shown)
            {
                Hide(item);
                return;
            }
            switch (item)
            {
                case LayoutControlItem controlItem:
                    ArrangeControl(controlItem, r);
                    break;
                case LayoutGroup group:
                    ArrangeGroup(group, r);
                    break;
                case TabbedGroup tabbed:
                    ArrangeTabs(tabbed, r);
                    break;
                case SimpleLabelItem label:
                    painters.Add(g => DrawText(g, label, label.Text, r));
                    break;
            }
        }

        void ArrangeControl(LayoutControlItem item, Rectangle r)
        {
            if (item.Control == null)
                return;
            var inner = Rectangle.Inflate(r, -2, -2);
            if (item.TextVisible && item.Text.Length > 0)
            {
                Rectangle label;
                if (item.TextLocation == Locations.Top)
                {
                    var height = Math.Max(item.TextSize.Height, Font.Height) + 3;
                    label = new Rectangle(inner.X, inner.Y, inner.Width, height);
                    inner = new Rectangle(inner.X, inner.Y + height, inner.Width, inner.Height - height);
                }
                else
                {
                    var width = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width;
                    label = new Rectangle(inner.X, inner.Y, width, inner.Height);
                    inner = new Rectangle(inner.X + width + 5, inner.Y, inner.Width - width - 5, inner.Height);
                }
                painters.Add(g => DrawText(g, item, item.Text, label));
            }
            // A single-line editor sits at the top of a taller item.
            var controlHeight = CanGrow(item) ? inner.Height : Math.Min(inner.Height, 24);
            item.Control.Bounds = new Rectangle(inner.Location, new Size(Math.Max(inner.Width, 10), Math.Max(controlHeight, 10)));
            item.Control.Visible = true;
        }

        void ArrangeGroup(LayoutGroup group, Rectangle r)
        {
            var content = ContentRect(group, group.Items.List, r);
            if (group.GroupBordersVisible && !(Parent(group) is TabbedGroup))
            {
                painters.Add(g =>
                {
                    ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                    if (group.TextVisible)
                        DrawText(g, group, group.Text, new Rectangle(r.X + 6, r.Y + 2, r.Width - 12, content.Y - r.Y - 4));
                });
                ArrangeHeaderButtons(group, r, content.Y - r.Y);
            }
            else
                HideHeaderButtons(group);
            ArrangeChildren(group.Items.List, content);
        }

        void ArrangeTabs(TabbedGroup tabbed, Rectangle r)
        {
            var active = tabbed.ActivePage;
            var content = ContentRect(tabbed, tabbed.TabPages.List, r);
            var x = r.X + 2;
            foreach (var page in tabbed.TabPages.List)
            {
                page.Owner = this;
                if (page != active)
                    Hide(page);
                if (!page.Shown)
                    continue;
                var current = page;
                var header = new Rectangle(x, r.Y + 2, TextRenderer.MeasureText(page.Text, Font).Width + 16, Math.Max(content.Y - r.Y - 4, 16));
                x = header.Right + 2;
                painters.Add(g =>
                {
                    if (current == active)
                        g.FillRectangle(SystemBrushes.Window, header);
                    ControlPaint.DrawBorder(g, header, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                    TextRenderer.DrawText(g, current.Text, Font, header, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                });
                clickAreas.Add(new KeyValuePair<Rectangle, Action>(header, () => tabbed.SelectedTabPage = current));
            }
            painters.Add(g => ControlPaint.DrawBorder(g, content, SystemColors.ControlDark, ButtonBorderStyle.Solid));
            if (active != null)
                Arrange(active, content);
        }

        /// <summary>The area of a group's children: the group's rectangle less the margins and caption it has at design size.</summary>
        static Rectangle ContentRect(BaseLayoutItem container, IEnumerable<BaseLayoutItem> children, Rectangle r)
        {
            var list = children.ToList();
            var width = list.Count == 0 ? container.Size.Width : list.Max(x => x.DesignBounds.Right);
            var height = list.Count == 0 ? container.Size.Height : list.Max(x => x.DesignBounds.Bottom);
            var side = Math.Max(0, (container.Size.Width - width) / 2);
            var top = Math.Max(0, container.Size.Height - height - side);
            return new Rectangle(r.X + side, r.Y + top, Math.Max(r.Width - 2 * side, 0), Math.Max(r.Height - top - side, 0));
        }

        void ArrangeChildren(List<BaseLayoutItem> items, Rectangle content)
        {
            var designWidth = items.Count == 0 ? 0 : items.Max(x => x.DesignBounds.Right);
            var tops = new Dictionary<BaseLayoutItem, int>();
            var heights = items.ToDictionary(x => x, CollapsedHeight);
            foreach (var item in items.OrderBy(x => x.Location.Y))
                tops[item] = CollapsedTop(item, items, tops, heights);
            var bottom = items.Count == 0 ? 0 : items.Max(x => tops[x] + heights[x]);
            var dx = content.Width - designWidth;
            var dy = content.Height - bottom;
            foreach (var item in items)
            {
                var d = item.DesignBounds;
                var width = d.Width + (d.Right == designWidth ? dx : 0);
                var height = heights[item] + (tops[item] + heights[item] == bottom && CanGrow(item) ? dy : 0);
                Arrange(item, new Rectangle(content.X + d.X, content.Y + tops[item], Math.Max(width, 10), Math.Max(height, 0)));
            }
        }

        /// <summary>Single-line editors keep their height; groups, empty space and other controls take the height left over.</summary>
        static bool CanGrow(BaseLayoutItem item)
        {
            var control = (item as LayoutControlItem)?.Control;
            return !(item is SimpleLabelItem) && (control == null || !(control is BaseEdit) || control is MemoEdit);
        }

        /// <summary>The top of an item once the hidden items above it have given up their height.</summary>
        static int CollapsedTop(BaseLayoutItem item, List<BaseLayoutItem> items, Dictionary<BaseLayoutItem, int> tops, Dictionary<BaseLayoutItem, int> heights)
        {
            var d = item.DesignBounds;
            var above = items.Where(s => s != item && tops.ContainsKey(s) && s.DesignBounds.Bottom <= d.Top
                                         && s.DesignBounds.Left < d.Right && d.Left < s.DesignBounds.Right).ToList();
            if (above.Count == 0)
                return d.Top;
            var lowest = above.Max(s => s.DesignBounds.Bottom);
            return above.Where(s => s.DesignBounds.Bottom == lowest).Max(s => tops[s] + heights[s]) + d.Top - lowest;
        }

        /// <summary>An item's height with hidden items inside it taken out (0 for a hidden item).</summary>
        static int CollapsedHeight(BaseLayoutItem item)
        {
            if (!item.Shown)
                return 0;
            var group = item as LayoutGroup;
            if (group == null || group.Items.List.Count == 0)
                return item.Size.Height;
            var items = group.Items.List;
            var tops = new Dictionary<BaseLayoutItem, int>();
            var heights = items.ToDictionary(x => x, CollapsedHeight);
            foreach (var child in items.OrderBy(x => x.Location.Y))
                tops[child] = CollapsedTop(child, items, tops, heights);
            var designBottom = items.Max(x => x.DesignBounds.Bottom);
            var bottom = items.Max(x => tops[x] + heights[x]);
            return item.Size.Height - (designBottom - bottom);
        }

        void Hide(BaseLayoutItem item)
        {
            item.Owner = this;
            switch (item)
            {
                case LayoutControlItem controlItem when controlItem.Control != null:
                    controlItem.Control.Visible = false;
                    break;
                case LayoutGroup group:
                    HideHeaderButtons(group);
                    group.Items.List.ForEach(Hide);
                    break;
                case TabbedGroup tabbed:
                    tabbed.TabPages.List.ForEach(Hide);
                    break;
            }
        }

        void ArrangeHeaderButtons(LayoutGroup group, Rectangle r, int headerHeight)
        {
            if (group.HeaderButtons.Count == 0)
            {
                foreach (var groupButton in group.CustomHeaderButtons.List.OfType<GroupBoxButton>())
                {
                    var current = groupButton;
                    var button = new Button { Text = groupButton.Caption, AutoSize = true, Visible = groupButton.Visible };
                    new ToolTip().SetToolTip(button, groupButton.ToolTip);
                    button.Click += (s, e) => group.OnHeaderButtonClick(current);
                    group.HeaderButtons.Add(button);
                    Controls.Add(button);
                }
            }
            var x = r.X + 12 + TextRenderer.MeasureText(group.Text, Font).Width;
            foreach (var button in group.HeaderButtons)
            {
                button.Bounds = new Rectangle(x, r.Y + 1, button.PreferredSize.Width, Math.Max(headerHeight - 2, 18));
                button.Visible = true;
                x = button.Right + 4;
            }
        }

        static void HideHeaderButtons(LayoutGroup group)
        {
            group.HeaderButtons.ForEach(x => x.Visible = false);
        }

        BaseLayoutItem Parent(BaseLayoutItem item)
        {
            return FindParent(root, item);
        }

        static BaseLayoutItem FindParent(BaseLayoutItem from, BaseLayoutItem item)
        {
            var children = from is LayoutGroup g ? g.Items.List : from is TabbedGroup t ? t.TabPages.List.Cast<BaseLayoutItem>().ToList() : new List<BaseLayoutItem>();
            if (children.Contains(item))
                return from;
            return children.Select(x => FindParent(x, item)).FirstOrDefault(x => x != null);
        }

        void DrawText(Graphics g, BaseLayoutItem item, string text, Rectangle r)
        {
            var caption = item.AppearanceItemCaption;
            TextRenderer.DrawText(g, text, caption.Font ?? Font, r, caption.Options.UseForeColor ? caption.ForeColor : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

namespace DevExpress.XtraDataLayout
{
    /// <summary>A layout control whose editors are bound to one data source (they carry their own bindings).</summary>
    public class DataLayoutControl : XtraLayout.LayoutControl
    {
        object dataSource;

        public DefaultBoolean AllowGeneratingCollectionProperties { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is BindingSource old)
                    old.CurrentChanged -= OnCurrentChanged;
                dataSource = value;
                if (dataSource is BindingSource bs)
                    bs.CurrentChanged += OnCurrentChanged;
            }
        }

        public event EventHandler CurrentRecordChanged;

        void OnCurrentChanged(object sender, EventArgs e)
        {
            CurrentRecordChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
