// Stand-in for the DevExpress WinForms suite: forms and editors built on WinForms text boxes, combo boxes and check boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController { }

    public enum FilterEditorViewMode { VisualAndText }

    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class WindowsFormsSettings
    {
        /// <summary>
        /// Empty in this stub: the process is not made DPI-aware, as it is by the DevExpress call.
        /// </summary>
        public static void SetDPIAware() { }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// An editor: a container around one WinForms control. EditValue is the value it edits; it is
    /// set by code or data binding and by every change the user makes, and each change raises
    /// EditValueChanged.
    /// </summary>
    public class BaseEdit : UserControl
    {
        object editValue;
        internal bool Showing;
        internal readonly RepositoryItem Repository;
        internal readonly Control Inner;

        public BaseEdit()
        {
            Repository = CreateProperties();
            Repository.Owner = this;
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add)
                    ((Binding)e.Element).Parse += ParseBound;
            };
        }

        /// <summary>
        /// Gives the bound property the edited value in the property's own type, an empty value (null, DBNull, no text) as null
        /// or the type's default where it takes no null: Mono's Binding ignores FormattingEnabled and does not convert.
        /// </summary>
        static void ParseBound(object sender, ConvertEventArgs e)
        {
            var type = Nullable.GetUnderlyingType(e.DesiredType) ?? e.DesiredType;
            if (e.Value == null || e.Value is DBNull || e.Value as string == "" && type != typeof(string))
                e.Value = type.IsValueType && type == e.DesiredType ? Activator.CreateInstance(type) : null;
            else if (!type.IsInstanceOfType(e.Value) && !type.IsEnum && e.Value is IConvertible)
                e.Value = Convert.ChangeType(e.Value, type, CultureInfo.CurrentCulture);
        }

        internal virtual RepositoryItem CreateProperties() => new RepositoryItem();

        internal virtual Control CreateInner() => new TextBox();

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                ShowEditValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        public object MenuManager { get; set; }
        public IStyleController StyleController { get; set; }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : ""; }
            set { EditValue = value; }
        }

        internal void ShowEditValue()
        {
            if (Inner == null)
                return;
            var was = Showing;
            Showing = true;
            try { ShowValue(editValue); }
            finally { Showing = was; }
        }

        /// <summary>Puts a value into the inner control.</summary>
        internal virtual void ShowValue(object value)
        {
            var text = FormatValue(value);
            if (Inner.Text != text)
                Inner.Text = text;
        }

        internal virtual string FormatValue(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Takes a value the user entered in the inner control.</summary>
        internal void SetUserValue(object value)
        {
            if (!Showing)
                EditValue = value;
        }

        /// <summary>Applies the Properties (read-only state, items, buttons) to the inner control.</summary>
        internal virtual void ApplyProperties() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Repository.Appearance.Font != null)
                Inner.Font = Repository.Appearance.Font;
            ApplyProperties();
            ShowEditValue();
        }
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)Repository;

        public TextBox MaskBox => Inner as TextBox;

        internal override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();

        internal override Control CreateInner()
        {
            var box = new TextBox();
            box.TextChanged += (s, e) => SetUserValue(ParseText(box.Text));
            box.KeyDown += (s, e) => OnInnerKeyDown(e);
            return box;
        }

        internal virtual bool IsNumeric => Properties.Mask.MaskType == MaskType.Numeric;

        internal virtual void OnInnerKeyDown(KeyEventArgs e) { }

        /// <summary>The value typed text stands for: the text itself, or a decimal for numeric editors.</summary>
        internal object ParseText(string text)
        {
            if (!IsNumeric)
                return text;
            if (text.Trim().Length == 0)
                return null;
            decimal number;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? number : EditValue;
        }

        internal override void ShowValue(object value)
        {
            // While the user types, a value equal to the typed number is not written back, so the
            // caret stays where it is.
            if (IsNumeric && Inner.Focused && value is IConvertible && !(value is string)
                && ParseText(Inner.Text) is decimal typed && typed == Convert.ToDecimal(value))
                return;
            base.ShowValue(value);
        }

        /// <summary>
        /// A null value shows as empty text whatever NullText holds, and of these editors only
        /// DateEdit reads NullText; a DevExpress text editor shows NullText for a null value.
        /// </summary>
        internal override string FormatValue(object value)
        {
            var mask = Properties.Mask.EditMask;
            if (IsNumeric && value is IFormattable && !(value is string) && !string.IsNullOrEmpty(mask))
                return ((IFormattable)value).ToString(mask, CultureInfo.CurrentCulture);
            return base.FormatValue(value);
        }

        internal override void ApplyProperties()
        {
            if (Inner is TextBox box)
                box.ReadOnly = Properties.ReadOnly;
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly List<Button> buttons = new List<Button>();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)Repository;

        public event ButtonPressedEventHandler ButtonClick;

        internal override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();

        /// <summary>Editors with their own drop-down or number entry draw no buttons of their own.</summary>
        internal virtual bool ShowsButtons => true;

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!ShowsButtons)
                return;
            foreach (var old in buttons)
                Controls.Remove(old);
            buttons.Clear();
            foreach (var editorButton in Properties.Buttons.List.Where(x => x.Kind != ButtonPredefines.Combo))
            {
                var current = editorButton;
                // Every button is drawn as an ellipsis whatever its kind, and Combo buttons are
                // left out, while DevExpress draws each kind's own glyph.
                var button = new Button { Text = "…", Width = 24, Dock = DockStyle.Right };
                button.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(current));
                buttons.Add(button);
                Controls.Add(button);
                button.SendToBack();
            }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();

        internal override bool IsNumeric => true;

        internal override bool ShowsButtons => false;

        /// <summary>
        /// Up and Down step by exactly 1 with no limit in this stub, unlike DevExpress, which steps
        /// by Properties.Increment and keeps within MinValue and MaxValue when they are set.
        /// </summary>
        internal override void OnInnerKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down || Properties.ReadOnly)
                return;
            var value = EditValue is IConvertible && !(EditValue is string) ? Convert.ToDecimal(EditValue) : 0m;
            SetUserValue(value + (e.KeyCode == Keys.Up ? 1 : -1));
            e.Handled = true;
        }
    }

    /// <summary>
    /// No calculator drops down in this stub and no buttons are drawn: it is a text box that takes
    /// a decimal, where DevExpress opens a pop-up calculator.
    /// </summary>
    public class CalcEdit : ButtonEdit
    {
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemCalcEdit();

        internal override bool IsNumeric => true;

        internal override bool ShowsButtons => false;
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)Repository;

        public bool UseOptimizedRendering { get; set; }

        public string[] Lines => MaskBox.Lines;

        internal override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();

        internal override Control CreateInner()
        {
            var box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.AcceptsReturn = true;
            return box;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.WordWrap = Properties.ScrollBars != ScrollBars.Both && Properties.ScrollBars != ScrollBars.Horizontal;
        }

        public void ScrollToCaret()
        {
            MaskBox.ScrollToCaret();
        }
    }

    public class CheckEdit : BaseEdit
    {
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();

        internal override Control CreateInner()
        {
            var box = new CheckBox();
            box.CheckedChanged += (s, e) => SetUserValue(box.Checked);
            return box;
        }

        internal override void ShowValue(object value)
        {
            ((CheckBox)Inner).Checked = value is bool && (bool)value;
        }

        internal override void ApplyProperties()
        {
            Inner.Text = Properties.Caption;
            ((CheckBox)Inner).AutoCheck = !Properties.ReadOnly;
        }
    }

    /// <summary>A drop-down list of the Properties items; EditValue is the chosen item's value.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemComboBox();

        internal override bool ShowsButtons => false;

        internal ComboBox Combo => (ComboBox)Inner;

        /// <summary>
        /// The list takes no typed text in this stub (DropDownList), while a DevExpress
        /// ComboBoxEdit lets the user type a value by default.
        /// </summary>
        internal override Control CreateInner()
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += (s, e) => SetUserValue(combo.SelectedItem == null ? null : ItemValue(combo.SelectedItem));
            combo.DropDown += (s, e) => FillItems();
            combo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Delete && Properties.AllowNullInput == DefaultBoolean.True && !Properties.ReadOnly)
                    SetUserValue(null);
            };
            return combo;
        }

        internal virtual object ItemValue(object item) => item;

        internal void FillItems()
        {
            Showing = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (var item in Properties.Items.List)
                    Combo.Items.Add(item);
                Combo.EndUpdate();
            }
            finally { Showing = false; }
            ShowEditValue();
        }

        internal override void ShowValue(object value)
        {
            var index = -1;
            for (int i = 0; i < Combo.Items.Count; i++)
                if (Equals(ItemValue(Combo.Items[i]), value))
                    index = i;
            Combo.SelectedIndex = index;
        }

        internal override void ApplyProperties()
        {
            Combo.Enabled = !Properties.ReadOnly;
            FillItems();
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemImageComboBox();

        internal override object ItemValue(object item) => ((ImageComboBoxItem)item).Value;
    }

    /// <summary>
    /// No calendar drops down in this stub, and text the user types becomes EditValue as a string,
    /// because ParseText converts only for numeric editors; a DevExpress DateEdit gives a DateTime.
    /// </summary>
    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();

        /// <summary>The date that stands for no date (NullDate) shows as NullText.</summary>
        internal override string FormatValue(object value) => Equals(value, Properties.NullDate) ? Properties.NullText ?? "" : base.FormatValue(value);
    }

    /// <summary>
    /// No check list drops down in this stub, so the items change only through code, and EditValue
    /// follows them only when RefreshEditValue is called.
    /// </summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)Repository;

        internal override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();

        /// <summary>Makes the edit value the checked items' values joined by the separator.</summary>
        public void RefreshEditValue()
        {
            EditValue = string.Join(Properties.SeparatorChar + " ",
                Properties.Items.Where(x => x.CheckState == CheckState.Checked).Select(x => Convert.ToString(x.Value)));
        }
    }

    /// <summary>
    /// Only a text box with editor buttons in this stub; DevExpress opens a searchable grid of its
    /// data source and keeps the chosen row's value.
    /// </summary>
    public class SearchLookUpEdit : ButtonEdit { }

    public class BreadCrumbEdit : ButtonEdit
    {
        public string Path => Text;
    }

    public class BreadCrumbNode
    {
        public string Caption { get; set; }
    }

    public class BaseListBoxControl : Control
    {
        public object DataSource { get; set; }

        internal virtual IList Values => DataSource as IList ?? new object[0];

        public int FindItem(object value)
        {
            return Values.IndexOf(value);
        }
    }

    /// <summary>
    /// Shows no list and no check boxes in this stub: it only keeps the items and their check
    /// states, while the DevExpress control displays them for the user to check.
    /// </summary>
    public class CheckedListBoxControl : BaseListBoxControl
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public IList CheckedItems => Items.Where(x => x.CheckState == CheckState.Checked)
            .Select(x => DataSource != null ? x.Value : x).ToList();

        public void SetItemCheckState(int index, CheckState state)
        {
            Items.List[index].CheckState = state;
        }
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar { }

    public class FindPanel { }

    // ---- the grid's embedded navigator ----

    public class NavigatorButtonBase
    {
        internal readonly ToolStripButton Item = new ToolStripButton();

        public object Tag { get; internal set; }
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        internal NavigatorButton(string text)
        {
            Item.Text = text;
        }

        public bool Visible
        {
            get { return Item.Visible; }
            set { Item.Visible = value; }
        }
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        /// <summary>
        /// The image indexes are ignored and the hint also becomes the button's text; DevExpress
        /// draws the image and shows the hint only as a tool tip.
        /// </summary>
        public NavigatorCustomButton(int imageIndex, int imageIndexDisabled, bool enabled, bool visible, string hint, object tag)
        {
            Item.Text = hint;
            Item.ToolTipText = hint;
            Item.Enabled = enabled;
            Item.Visible = visible;
            Tag = tag;
        }
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton("Добавить");
        public NavigatorButton Remove { get; } = new NavigatorButton("Удалить");
        public NavigatorButton Edit { get; } = new NavigatorButton("Изменить");
        public NavigatorButton EndEdit { get; } = new NavigatorButton("Сохранить");
        public NavigatorButton CancelEdit { get; } = new NavigatorButton("Отменить");

        internal IEnumerable<NavigatorButton> All => new[] { Append, Remove, Edit, EndEdit, CancelEdit };
    }

    public class NavigatorCustomButtons
    {
        internal readonly ControlNavigator Owner;

        internal NavigatorCustomButtons(ControlNavigator owner)
        {
            Owner = owner;
        }

        public void AddRange(NavigatorCustomButton[] buttons)
        {
            foreach (var button in buttons)
                Owner.AddButton(button);
        }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        internal NavigatorButtonClickEventArgs(NavigatorButtonBase button)
        {
            Button = button;
        }

        public NavigatorButtonBase Button { get; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>
    /// A button strip under a grid. Each click raises ButtonClick; a standard button then does its
    /// own action (add, remove, edit, save or cancel the row).
    /// </summary>
    public class ControlNavigator : ToolStrip
    {
        internal Action<NavigatorButton> StandardAction = b => { };

        internal ControlNavigator()
        {
            Dock = DockStyle.Bottom;
            GripStyle = ToolStripGripStyle.Hidden;
            CustomButtons = new NavigatorCustomButtons(this);
            foreach (var button in Buttons.All)
                AddButton(button);
        }

        public NavigatorButtons Buttons { get; } = new NavigatorButtons();

        public NavigatorCustomButtons CustomButtons { get; }

        public event NavigatorButtonClickEventHandler ButtonClick;

        internal void AddButton(NavigatorButtonBase button)
        {
            Items.Add(button.Item);
            button.Item.Click += (s, e) =>
            {
                ButtonClick?.Invoke(this, new NavigatorButtonClickEventArgs(button));
                if (button is NavigatorButton standard)
                    StandardAction(standard);
            };
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public string DisplayText { get; internal set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, Style3D }
    public enum ButtonPredefines { Ellipsis, Combo }
    public enum ExceptionMode { DisplayError, ThrowException, Ignore }
    public enum EditValueChangedFiringMode { Default, Buffered }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        internal ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection
    {
        internal readonly List<EditorButton> List = new List<EditorButton>();
        internal Action Changed = () => { };

        public void AddRange(EditorButton[] buttons)
        {
            List.AddRange(buttons);
            Changed();
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        internal EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Items of a combo box; a change is shown by the editor at once.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        internal readonly List<object> List = new List<object>();
        internal Action Changed = () => { };

        public int Add(object item)
        {
            List.Add(item);
            Changed();
            return List.Count - 1;
        }

        public void Clear()
        {
            List.Clear();
            Changed();
        }

        /// <summary>Removes the item, or else the item whose value equals the given object.</summary>
        public void Remove(object item)
        {
            var found = List.Contains(item) ? item : List.OfType<ImageComboBoxItem>().FirstOrDefault(x => Equals(x.Value, item));
            if (found != null && List.Remove(found))
                Changed();
        }

        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; }
        public int ImageIndex { get; set; }

        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void AddRange(ImageComboBoxItem[] items)
        {
            List.AddRange(items);
            Changed();
        }

        /// <summary>Adds one item per value of the enum, holding the value itself or its integer.</summary>
        public void AddEnum(Type enumType, bool addEnumeratorIntegerValues)
        {
            foreach (var value in Enum.GetValues(enumType))
                List.Add(new ImageComboBoxItem(value.ToString(), addEnumeratorIntegerValues ? Convert.ToInt32(value) : value, -1));
            Changed();
        }

        internal ImageComboBoxItem FindByValue(object value) => List.OfType<ImageComboBoxItem>().FirstOrDefault(x => Equals(x.Value, value));
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => Description;
    }

    public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>
    {
        internal readonly List<CheckedListBoxItem> List = new List<CheckedListBoxItem>();

        public int Add(object item)
        {
            return Add(item as CheckedListBoxItem ?? new CheckedListBoxItem(item, Convert.ToString(item)));
        }

        public int Add(object value, string description)
        {
            return Add(new CheckedListBoxItem(value, description));
        }

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            return Add(new CheckedListBoxItem(value, description) { CheckState = checkState });
        }

        int Add(CheckedListBoxItem item)
        {
            List.Add(item);
            return List.Count - 1;
        }

        public void Clear()
        {
            List.Clear();
        }

        public IEnumerator<CheckedListBoxItem> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Warning }

    public class ErrorInfo
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton { }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>A button in a layout group's header; clicking it raises the group's CustomButtonClick.</summary>
    public class GroupBoxButton : ButtonPanel.IBaseButton
    {
        /// <summary>
        /// Only the caption, tool tip and visibility are kept; the enabled state, tag, image and
        /// the other arguments are ignored here, though DevExpress applies them.
        /// </summary>
        public GroupBoxButton(string caption, bool isChecked, ButtonImageOptions imageOptions, XtraBars.Docking2010.ButtonStyle style,
            string toolTip, int groupIndex, bool enabled, object tag, bool visible, bool isSeparator, bool useCaption,
            object appearance, int visibleIndex)
        {
            Caption = caption;
            ToolTip = toolTip;
            Visible = visible;
        }

        internal string Caption { get; }
        internal string ToolTip { get; }
        internal bool Visible { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor (its Properties) or of a grid column's editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal BaseEdit Owner;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string Name { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Changed(); }
        }

        internal void Changed()
        {
            if (Owner != null && Owner.IsHandleCreated)
                Owner.ApplyProperties();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// The editors in this stub apply neither format: numeric editors format by the mask and
        /// others by the current culture, while DevExpress formats display and edit text by these
        /// settings.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; }
        public bool UseReadOnlyAppearance { get; set; } = true;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons.Changed = Changed;
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public object NullDate { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set { scrollBars = value; Changed(); }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed = Changed;
        }

        // One collection type serves both combo kinds, so the image combo can hand it out typed.
        public ComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public bool UseCtrlScroll { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
    }

    public class RepositoryItemCollection
    {
        internal readonly List<RepositoryItem> List = new List<RepositoryItem>();

        public int Add(RepositoryItem item)
        {
            List.Add(item);
            return List.Count - 1;
        }

        public void AddRange(RepositoryItem[] items)
        {
            List.AddRange(items);
        }
    }

    public class PersistentRepository : Component
    {
        public PersistentRepository() { }

        public PersistentRepository(IContainer container)
        {
            container.Add(this);
        }
    }
}
