// Stand-in for the DevExpress WinForms suite: dock manager and dock panels with captions, header buttons and tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>
    /// These names are the only values defined in this stub, while DevExpress defines more of each
    /// enum.
    /// </summary>
    public enum ButtonStyle { PushButton }

    public interface IButtonProperties
    {
        string Caption { get; }
        object Tag { get; }
    }

    public interface IButton : IBaseButton
    {
        IButtonProperties Properties { get; }
    }

    public class BaseButtonEventArgs : EventArgs
    {
        internal BaseButtonEventArgs(IBaseButton button)
        {
            BaseButton = button;
        }

        internal IBaseButton BaseButton { get; }
    }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);

    public class ButtonEventArgs : BaseButtonEventArgs
    {
        internal ButtonEventArgs(IButton button) : base(button)
        {
            Button = button;
        }

        public IButton Button { get; }
    }

    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Light }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Top, Left, Right, Fill }
    public enum DockVisibility { Visible, AutoHide }
    public enum VerticalTextOrientation { TopToBottom }

    public class CustomHeaderButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>A button in a dock panel's header; its caption comes back through Properties.Caption.</summary>
    public class CustomHeaderButton : IButton, IButtonProperties
    {
        /// <summary>
        /// Only the caption, tool tip, tag, visibility and enabled state are kept here; the checked
        /// state, images, style, group, separator and order arguments are ignored, whereas
        /// DevExpress applies them to the header button.
        /// </summary>
        public CustomHeaderButton(string caption, bool isChecked, CustomHeaderButtonImageOptions imageOptions, ButtonStyle style,
            string toolTip, int groupIndex, bool enabled, object tag, bool visible, bool isSeparator, bool useCaption,
            SerializableAppearanceObject appearance, object image, int visibleIndex)
        {
            Caption = caption;
            ToolTip = toolTip;
            Tag = tag;
            Visible = visible;
            Enabled = enabled;
        }

        public IButtonProperties Properties => this;
        public string Caption { get; }
        public object Tag { get; }
        internal string ToolTip { get; }
        internal bool Visible { get; }
        internal bool Enabled { get; }
    }

    public class CustomHeaderButtonCollection : IEnumerable<IButton>
    {
        internal readonly List<IButton> List = new List<IButton>();
        internal Action Changed = () => { };

        public void AddRange(IButton[] buttons)
        {
            List.AddRange(buttons);
            Changed();
        }

        public IEnumerator<IButton> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    public class AutoHideContainer : Panel
    {
        public int Count => Controls.OfType<DockPanel>().Count();
        public DockPanel this[int index] => Controls.OfType<DockPanel>().ElementAt(index);
    }

    /// <summary>
    /// A docked panel. A panel holding a control container shows a header with its caption and
    /// header buttons; a panel holding other dock panels shows them one under another, or as tabs
    /// when Tabbed (the active child in front).
    /// </summary>
    public class DockPanel : Panel
    {
        DockingStyle dock;
        DockPanel activeChild;
        bool tabbed;
        // The caption, then the header buttons; they wrap to another line when the panel is narrow.
        readonly FlowLayoutPanel header = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Top, BackColor = SystemColors.ControlLight };
        readonly Label caption = new Label { AutoSize = true, Padding = new System.Windows.Forms.Padding(0, 6, 6, 0) };
        readonly FlowLayoutPanel tabs = new FlowLayoutPanel { Height = 26, Dock = DockStyle.Bottom, Visible = false };

        public DockPanel()
        {
            header.Controls.Add(caption);
            Controls.Add(header);
            Controls.Add(tabs);
            CustomHeaderButtons.Changed = BuildHeaderButtons;
        }

        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public bool FloatVertical { get; set; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        /// <summary>
        /// Only stored in this stub: setting AutoHide does not collapse the panel to the form's
        /// edge, as it does in DevExpress.
        /// </summary>
        public DockVisibility Visibility { get; set; }
        public DockPanel ParentPanel => Parent as DockPanel;

        public event ButtonEventHandler CustomButtonClick;

        public new DockingStyle Dock
        {
            get { return dock; }
            set { dock = value; ApplyDock(); }
        }

        public bool Tabbed
        {
            get { return tabbed; }
            set { tabbed = value; PerformLayout(); }
        }

        public DockPanel ActiveChild
        {
            get { return activeChild; }
            set { activeChild = value; PerformLayout(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; caption.Text = value; }
        }

        /// <summary>
        /// Both are empty in this stub, so nothing slides; in DevExpress they slide an auto-hidden
        /// panel out and back in.
        /// </summary>
        public void ShowSliding() { }
        public void HideSliding() { }

        List<DockPanel> Children => Controls.OfType<DockPanel>().ToList();

        void ApplyDock()
        {
            // Inside another dock panel the parent places its children itself.
            base.Dock = Parent is DockPanel ? DockStyle.None
                : dock == DockingStyle.Top ? DockStyle.Top
                : dock == DockingStyle.Left ? DockStyle.Left
                : dock == DockingStyle.Right ? DockStyle.Right : DockStyle.Fill;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyDock();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            header.SendToBack();
            tabs.SendToBack();
        }

        void BuildHeaderButtons()
        {
            foreach (var old in header.Controls.OfType<Button>().ToList())
                header.Controls.Remove(old);
            foreach (var headerButton in CustomHeaderButtons.List.OfType<CustomHeaderButton>())
            {
                var current = headerButton;
                var button = new Button { Text = current.Caption, AutoSize = true, Visible = current.Visible, Enabled = current.Enabled };
                new ToolTip().SetToolTip(button, current.ToolTip);
                button.Click += (s, e) => CustomButtonClick?.Invoke(this, new ButtonEventArgs(current));
                header.Controls.Add(button);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var children = Children;
            header.Visible = children.Count == 0;
            tabs.Visible = tabbed && children.Count > 0;
            base.OnLayout(levent);
            if (children.Count == 0)
                return;
            var area = ClientRectangle;
            if (tabbed)
            {
                if (tabs.Controls.Count != children.Count)
                {
                    tabs.Controls.Clear();
                    foreach (var child in children)
                    {
                        var current = child;
                        var tab = new Button { Text = child.Text, AutoSize = true };
                        tab.Click += (s, e) => ActiveChild = current;
                        tabs.Controls.Add(tab);
                    }
                }
                area.Height -= tabs.Height;
                var active = children.Contains(activeChild) ? activeChild : children[0];
                foreach (var child in children)
                {
                    child.Visible = child == active;
                    child.Place(area);
                }
                return;
            }
            // Children share the height in proportion to their sizes at design time.
            var total = children.Sum(x => Math.Max(x.OriginalHeight, 1));
            var top = area.Top;
            foreach (var child in children)
            {
                var height = child == children.Last() ? area.Bottom - top : area.Height * Math.Max(child.OriginalHeight, 1) / total;
                child.Visible = true;
                child.Place(new Rectangle(area.Left, top, area.Width, height));
                top += height;
            }
        }

        bool placing;

        /// <summary>The height given by code (the designer), not by the parent panel's layout.</summary>
        int OriginalHeight { get; set; }

        void Place(Rectangle bounds)
        {
            placing = true;
            try { Bounds = bounds; }
            finally { placing = false; }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!placing && (specified & BoundsSpecified.Height) != 0)
                OriginalHeight = height;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    public class DockPanelCollection
    {
        internal readonly List<DockPanel> List = new List<DockPanel>();

        public void AddRange(DockPanel[] panels)
        {
            List.AddRange(panels);
        }
    }

    public class StringList
    {
        /// <summary>
        /// The names are dropped in this stub, unlike DevExpress, which keeps them to decide which
        /// controls stay above the dock panels.
        /// </summary>
        public void AddRange(string[] items) { }
    }

    public class DockingOptions
    {
        public bool ShowCaptionImage { get; set; }
        public VerticalTextOrientation TabbedPanelVerticalTextOrientation { get; set; }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public BarAndDockingController Controller { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public ContainerControl Form { get; set; }
        public object MenuManager { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public DockingViewStyle Style { get; set; }
        public StringList TopZIndexControls { get; } = new StringList();
        /// <summary>
        /// Always empty in this stub, even when a panel's Visibility is AutoHide, while DevExpress
        /// lists the containers that hold auto-hidden panels.
        /// </summary>
        public IEnumerable AutoHideContainers => new AutoHideContainer[0];

        /// <summary>
        /// All four are empty in this stub, so layout changes apply at once; DevExpress holds
        /// layout updates between the paired calls.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
