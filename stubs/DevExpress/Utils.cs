// Stand-in for the DevExpress WinForms suite: appearance, look-and-feel, images and shared enums (no visual effect).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates part of the DevExpress WinForms suite: shared enums, appearance and image holders,
    /// look-and-feel and skin settings, a context menu, and filter criteria. DXPopupMenu.Show turns
    /// its DXMenuItem tree into a WinForms ContextMenuStrip, recursing into sub-menus, and wires
    /// each clickable entry to the item's handler. Criteria operators test a row by asking a
    /// callback for field values by name.
    /// </summary>
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Far }
    public enum EditorShowMode { MouseDownFocused }
    public enum FormatType { None, DateTime, Custom }
    public enum GroupElementLocation { AfterText }
    public enum GroupStyle { Light, Title }
    public enum Locations { Default, Top }
    public enum ExcelFilterNumericValuesTabFilterType { List }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>
        /// Copies only the colors, font and image, so Options and TextOptions keep their old
        /// values; the library's Assign also copies the appearance options.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            BackColor = source.BackColor;
            BackColor2 = source.BackColor2;
            Font = source.Font;
            ForeColor = source.ForeColor;
            Image = source.Image;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    /// <summary>Images of a collection, addressable by index and by key.</summary>
    public class Images
    {
        internal readonly List<Image> List = new List<Image>();
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }

        public Image this[string name]
        {
            get
            {
                foreach (var pair in keys)
                    if (pair.Value == name && pair.Key < List.Count)
                        return List[pair.Key];
                return null;
            }
        }

        public int IndexOf(Image image)
        {
            return List.IndexOf(image);
        }
    }

    /// <summary>The serialized image list of an ImageCollection: here a resource stream holding one image.</summary>
    public class ImageCollectionStreamer
    {
        internal readonly Image Image;

        public ImageCollectionStreamer(Stream stream)
        {
            Image = Image.FromStream(stream);
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public Images Images { get; } = new Images();

        public ImageCollectionStreamer ImageStream
        {
            set
            {
                Images.List.Clear();
                if (value?.Image != null)
                    Images.List.Add(value.Image);
            }
        }

        public void InsertGalleryImage(string name, string id, Image image, int index)
        {
            if (image == null)
                return;
            Images.List.Insert(Math.Min(Math.Max(index, 0), Images.List.Count), image);
            Images.SetKeyName(Images.List.IndexOf(image), name);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SharedImageCollection : Component
    {
        public ImageCollection ImageSource { get; } = new ImageCollection(null);
    }
}

namespace DevExpress.Utils.Controls
{
    [Flags]
    public enum SnapMode { OwnerControl = 1, OwnerForm = 2, Screen = 4, SnapForms = 8 }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A context-menu entry; its handler runs when the entry is clicked.</summary>
    public class DXMenuItem
    {
        readonly EventHandler click;

        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            this.click = click;
        }

        internal DXMenuItem(string caption) : this(caption, null) { }

        public bool BeginGroup { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;

        internal virtual void OnClick()
        {
            click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, checkedChanged)
        {
            Checked = check;
            Image = image;
        }

        public bool Checked { get; set; }

        /// <summary>A click turns the check over, then runs the handler, which reads the new state.</summary>
        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        internal DXPopupMenu() : base("") { }

        /// <summary>Shows the items as a context menu at the point of the control; a picked item runs its handler.</summary>
        internal ContextMenuStrip Show(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            if (strip.Items.Count > 0)
                strip.Show(control, point);
            return strip;
        }

        static void Fill(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var item in items.Where(x => x.Visible))
            {
                if (item.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                var menuItem = new ToolStripMenuItem(item.Caption, item.Image) { Enabled = item.Enabled, Checked = (item as DXMenuCheckItem)?.Checked ?? false };
                if (item is DXSubMenuItem sub)
                    Fill(menuItem.DropDownItems, sub.Items);
                else
                    menuItem.Click += (s, e) => item.OnClick();
                target.Add(menuItem);
            }
        }
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>
    {
        readonly List<DXMenuItem> list = new List<DXMenuItem>();

        public int Count => list.Count;

        public void Add(DXMenuItem item)
        {
            list.Add(item);
        }

        public void Insert(int index, DXMenuItem item)
        {
            list.Insert(index, item);
        }

        public IEnumerator<DXMenuItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Style3D }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }

        public void UpdateStyleSettings() { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }

    public class Skin
    {
        public Hashtable Properties { get; } = new Hashtable();
    }

    public static class GridSkins
    {
        public const string OptShowTreeLine = "ShowTreeLine";

        /// <summary>
        /// Always returns a new skin with an empty Properties table, whatever look-and-feel is
        /// passed, so a lookup such as OptShowTreeLine finds nothing here; the library returns the
        /// active grid skin with its properties filled in.
        /// </summary>
        public static Skin GetSkin(LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            return new Skin();
        }
    }
}

namespace DevExpress.Images
{
    /// <summary>The suite's built-in image library; none is shipped here, so no image is found.</summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        public Image GetImage(string id)
        {
            return null;
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum UnboundColumnType { Bound, Object, Boolean, String }

    public class CustomSummaryEventArgs : EventArgs
    {
        public object FieldValue { get; internal set; }
        public object Item { get; internal set; }
        public CustomSummaryProcess SummaryProcess { get; internal set; }
        public object TotalValue { get; set; }
    }

    public class BaseGridController
    {
        internal Func<IList> List = () => null;

        public int FindRowByRowValue(object value, int startRowHandle)
        {
            var list = List();
            if (list == null)
                return int.MinValue;
            for (int i = Math.Max(startRowHandle, 0); i < list.Count; i++)
                if (Equals(list[i], value))
                    return i;
            return int.MinValue;
        }

        /// <summary>
        /// Always returns empty text in this stub, so no cell reports an error; the library returns
        /// the error text set for that cell.
        /// </summary>
        public string GetErrorText(int rowHandle, int columnHandle)
        {
            return "";
        }
    }
}

namespace DevExpress.Data.Filtering
{
    public enum GroupOperatorType { And, Or }

    /// <summary>A filter condition on a row's values, read by field name.</summary>
    public abstract class CriteriaOperator
    {
        internal abstract bool Fits(Func<string, object> value);

        /// <summary>Equal values, or values of other types with the same text (a number against its text); null and DBNull alike.</summary>
        internal static bool Same(object left, object right)
        {
            left = left is DBNull ? null : left;
            right = right is DBNull ? null : right;
            return Equals(left, right) || left != null && right != null && Convert.ToString(left) == Convert.ToString(right);
        }
    }

    /// <summary>The field equals the value.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        readonly string propertyName;
        readonly object operand;

        public BinaryOperator(string propertyName, object value)
        {
            this.propertyName = propertyName;
            operand = value;
        }

        internal override bool Fits(Func<string, object> value) => Same(value(propertyName), operand);
    }

    /// <summary>All (And) or any (Or) of the operands fit.</summary>
    public class GroupOperator : CriteriaOperator
    {
        readonly GroupOperatorType type;
        readonly List<CriteriaOperator> operands;

        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            this.type = type;
            this.operands = operands.ToList();
        }

        internal override bool Fits(Func<string, object> value) => type == GroupOperatorType.And ? operands.All(x => x.Fits(value)) : operands.Any(x => x.Fits(value));
    }

    /// <summary>The field equals one of the values.</summary>
    public class InOperator : CriteriaOperator
    {
        readonly string propertyName;
        readonly List<object> values;

        public InOperator(string propertyName, IEnumerable values)
        {
            this.propertyName = propertyName;
            this.values = values.Cast<object>().ToList();
        }

        internal override bool Fits(Func<string, object> value) => values.Any(x => Same(value(propertyName), x));
    }
}

// Namespaces the code imports without using a type from them.
namespace DevExpress.Data.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Design { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Imaging { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Printing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.ViewInfo.Internal { internal static class NamespaceMarker { } }
