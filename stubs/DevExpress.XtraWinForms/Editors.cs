// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the form, the
// editors (each carrying EditValue and its Properties; an editor type registered under its
// EditorTypeName gets the settings class registered with it), the in-place editor that a filter
// control opens for a repository item, and the plain controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor that a bar's edit item or an in-place editor can hold: its value and its settings.</summary>
    public interface IEditValue
    {
        object EditValue { get; set; }
        RepositoryItem Properties { get; }
        event EventHandler EditValueChanged;
    }

    /// <summary>
    /// An editor made from a repository item, as a filter control opens one for a value. It holds the
    /// editor that the item's registered editor type gives (with the item's settings assigned), or
    /// the one the item makes from a copy of itself. IsModified tells that its value changed since
    /// it was shown; when it is entered, the item's Enter is raised with it as the sender.
    /// </summary>
    public class BaseEdit : Control
    {
        private readonly IEditValue editor;

        public BaseEdit(RepositoryItem item)
        {
            editor = item.CreateInplaceEditor();
            var control = (Control)editor;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            Height = control.Height;
            editor.EditValueChanged += (s, e) => { IsModified = true; EditValueChanged?.Invoke(this, e); };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties { get { return editor.Properties; } }
        public object EditValue { get { return editor.EditValue; } set { editor.EditValue = value; } }
        public bool IsModified { get; set; }
        /// <summary>The editor it holds.</summary>
        public Control InnerEditor { get { return (Control)editor; } }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Properties.RaiseEnter(this);
        }
    }

    public class XtraForm : Form { }

    /// <summary>A text box whose EditValue is its text; Properties set its length, password char, read-only state and mask.</summary>
    public class TextEdit : TextBox, IEditValue
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool showing;
        private ToolTip toolTip;
        private string toolTipText;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get { return properties; } }
        RepositoryItem IEditValue.Properties { get { return properties; } }
        public bool ShowToolTips { get; set; } = true;

        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null) toolTip = new ToolTip();
                toolTip.SetToolTip(this, ShowToolTips ? value : null);
            }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                showing = true;
                base.Text = Convert.ToString(value);
                showing = false;
                OnEditValueChanged();
            }
        }

        protected virtual void ApplyProperties()
        {
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            PasswordChar = properties.PasswordChar;
            ReadOnly = properties.ReadOnly;
            properties.Appearance.ApplyTo(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showing || properties == null || Equals(editValue, Text)) return;
            editValue = Text;
            OnEditValueChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !properties.Mask.Accepts(e.KeyChar)) e.Handled = true;
        }

        private void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>A text box with buttons at its right; a click on the text or on a button is the editor's Click.</summary>
    public class ButtonEdit : Control, IEditValue
    {
        private readonly RepositoryItemButtonEdit properties;
        private readonly TextEdit text;

        public ButtonEdit()
        {
            properties = (RepositoryItemButtonEdit)EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? new RepositoryItemButtonEdit();
            text = new TextEdit(properties) { Dock = DockStyle.Fill };
            text.Click += (s, e) => OnClick(e);
            text.EditValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
            Controls.Add(text);
            properties.PropertiesChanged += (s, e) => ShowButtons();
            ShowButtons();
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        /// <summary>The name its settings class is registered under.</summary>
        public virtual string EditorTypeName { get { return "ButtonEdit"; } }
        public RepositoryItemButtonEdit Properties { get { return properties; } }
        RepositoryItem IEditValue.Properties { get { return properties; } }
        public object EditValue { get { return text.EditValue; } set { text.EditValue = value; } }
        public override string Text { get { return text.Text; } set { text.Text = value; } }

        private void ShowButtons()
        {
            text.ReadOnly = properties.ReadOnly || properties.TextEditStyle != TextEditStyles.Standard;
            foreach (var old in Controls.OfType<Button>().ToList()) { Controls.Remove(old); old.Dispose(); }
            foreach (var editorButton in properties.Buttons.Where(b => b.Visible))
            {
                var button = new Button
                {
                    Dock = DockStyle.Right,
                    Width = Math.Max(20, Height),
                    Image = editorButton.Image,
                    Text = editorButton.Image == null ? (editorButton.Caption ?? "...") : editorButton.Caption,
                    Enabled = editorButton.Enabled,
                };
                button.Click += (s, e) => OnClick(e);
                Controls.Add(button);
            }
        }
    }

    /// <summary>
    /// A combo box whose EditValue is the chosen item (an image combo item's Value), or, when typing
    /// is allowed, the typed text.
    /// </summary>
    public class ComboBoxEdit : ComboBox, IEditValue
    {
        private readonly RepositoryItemComboBox properties;
        private object editValue;
        private bool showing;

        public ComboBoxEdit() : this(null) { }

        /// <summary>Without settings, it takes those registered under its EditorTypeName, else its default ones.</summary>
        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            this.properties = properties ?? (RepositoryItemComboBox)EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateDefaultProperties();
            this.properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        /// <summary>The name its settings class is registered under.</summary>
        public virtual string EditorTypeName { get { return "ComboBoxEdit"; } }
        public RepositoryItemComboBox Properties { get { return properties; } }
        RepositoryItem IEditValue.Properties { get { return properties; } }

        internal virtual RepositoryItemComboBox CreateDefaultProperties() { return new RepositoryItemComboBox(); }

        private static object ItemValue(object item)
        {
            var imageItem = item as ImageComboBoxItem;
            return imageItem != null ? imageItem.Value : item;
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < properties.Items.Count; i++) if (Equals(ItemValue(properties.Items[i]), value)) return i;
            return -1;
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        /// <summary>The index of EditValue among Properties.Items, or -1.</summary>
        public new int SelectedIndex
        {
            get { return IndexOfValue(editValue); }
            set { EditValue = value >= 0 && value < properties.Items.Count ? ItemValue(properties.Items[value]) : null; }
        }

        /// <summary>The item of EditValue, or EditValue itself when it is not among the items (it is
        /// still what the combo shows).</summary>
        public new object SelectedItem
        {
            get { int index = SelectedIndex; return index >= 0 ? properties.Items[index] : editValue; }
            set { EditValue = ItemValue(value); }
        }

        private void ApplyProperties()
        {
            showing = true;
            DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            MaxDropDownItems = Math.Max(1, properties.DropDownRows);
            Items.Clear();
            Items.AddRange(properties.Items.ToArray());
            showing = false;
            ShowValue();
        }

        private void ShowValue()
        {
            showing = true;
            int index = IndexOfValue(editValue);
            // A value that is not among the items is still shown, as its text; the list of a
            // non-editable combo gets it as one more entry of its own.
            while (Items.Count > properties.Items.Count) Items.RemoveAt(Items.Count - 1);
            if (index < 0 && editValue != null && DropDownStyle == ComboBoxStyle.DropDownList) index = Items.Add(Convert.ToString(editValue));
            base.SelectedIndex = index;
            if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown) base.Text = Convert.ToString(editValue);
            showing = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!showing && properties != null && base.SelectedIndex >= 0 && base.SelectedIndex < properties.Items.Count) EditValue = ItemValue(properties.Items[base.SelectedIndex]);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!showing && properties != null && DropDownStyle == ComboBoxStyle.DropDown && base.SelectedIndex < 0) EditValue = Text;
        }
    }

    /// <summary>A combo box of image combo items, each drawn with its image from Properties.SmallImages.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() : this(null) { }

        internal ImageComboBoxEdit(RepositoryItemImageComboBox properties) : base(properties)
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        internal override RepositoryItemComboBox CreateDefaultProperties() { return new RepositoryItemImageComboBox(); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                int left = e.Bounds.Left;
                var item = Items[e.Index] as ImageComboBoxItem;
                var images = Properties.SmallImages;
                if (item != null && images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
                {
                    e.Graphics.DrawImage(images.Images[item.ImageIndex], left, e.Bounds.Top, images.ImageSize.Width, images.ImageSize.Height);
                    left += images.ImageSize.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, Convert.ToString(Items[e.Index]), e.Font, new Point(left, e.Bounds.Top), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>A date picker whose EditValue is its date (today's until one is given).</summary>
    public class DateEdit : DateTimePicker, IEditValue
    {
        private readonly RepositoryItemDateEdit properties;
        private bool showing;

        public DateEdit() : this(new RepositoryItemDateEdit()) { }

        internal DateEdit(RepositoryItemDateEdit properties)
        {
            this.properties = properties;
            Format = DateTimePickerFormat.Short;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemDateEdit Properties { get { return properties; } }
        RepositoryItem IEditValue.Properties { get { return properties; } }

        public object EditValue
        {
            get { return Value; }
            set { showing = true; Value = value is DateTime ? (DateTime)value : DateTime.Today; showing = false; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (showing || properties == null) return;
            EditValueChanged?.Invoke(this, e);
            properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>
    /// A drop-down list of the rows of Properties.DataSource, shown by DisplayMember. EditValue is the
    /// chosen row's ValueMember; it is kept when set before the rows arrive and shown once they do.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private readonly List<object> rows = new List<object>();
        private object editValue;
        private bool showing;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemLookUpEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }

        private void ApplyProperties()
        {
            rows.Clear();
            IList list = properties.DataSource == null ? null : ListBindingHelper.GetList(properties.DataSource) as IList;
            if (list != null) rows.AddRange(list.Cast<object>());
            showing = true;
            Items.Clear();
            Items.AddRange(rows.Select(row => (object)Convert.ToString(FieldValue(row, properties.DisplayMember))).ToArray());
            showing = false;
            ShowValue();
        }

        private static object FieldValue(object row, string member)
        {
            return string.IsNullOrEmpty(member) ? row : DataValues.FieldValue(row, member);
        }

        private int IndexOfValue(object value)
        {
            return rows.FindIndex(row => DataValues.SameValue(FieldValue(row, properties.ValueMember), value));
        }

        private void ShowValue()
        {
            showing = true;
            base.SelectedIndex = editValue == null ? -1 : IndexOfValue(editValue);
            showing = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!showing && base.SelectedIndex >= 0) EditValue = FieldValue(rows[base.SelectedIndex], properties.ValueMember);
        }
    }

    /// <summary>A check box whose caption is Properties.Caption; EditValue is whether it is checked.</summary>
    public class CheckEdit : CheckBox, IEditValue
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => base.Text = properties.Caption;
            CheckedChanged += (s, e) => { EditValueChanged?.Invoke(this, e); properties.RaiseEditValueChanged(this); };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemCheckEdit Properties { get { return properties; } }
        RepositoryItem IEditValue.Properties { get { return properties; } }
        public object EditValue { get { return Checked; } set { Checked = value is bool && (bool)value; } }
        public override string Text { get { return base.Text; } set { if (properties == null) base.Text = value; else properties.Caption = value; } }
    }

    /// <summary>Radio buttons side by side, one for each of Properties.Items; SelectedIndex is the chosen one's.</summary>
    public class RadioGroup : Control
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private int selectedIndex = -1;
        private bool showing;

        public RadioGroup()
        {
            properties.PropertiesChanged += (s, e) => ShowItems();
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= properties.Items.Count) value = -1;
                if (selectedIndex == value) return;
                selectedIndex = value;
                ShowSelection();
            }
        }

        private void ShowItems()
        {
            foreach (var old in Controls.OfType<RadioButton>().ToList()) { Controls.Remove(old); old.Dispose(); }
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                var radio = new RadioButton { Text = properties.Items[i].Description, AutoCheck = true };
                radio.CheckedChanged += (s, e) => { if (!showing && radio.Checked) SelectedIndex = index; };
                Controls.Add(radio);
            }
            ArrangeItems();
            ShowSelection();
        }

        private void ShowSelection()
        {
            showing = true;
            var radios = Controls.OfType<RadioButton>().ToList();
            for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == selectedIndex;
            showing = false;
        }

        private void ArrangeItems()
        {
            var radios = Controls.OfType<RadioButton>().ToList();
            if (radios.Count == 0) return;
            int width = ClientSize.Width / radios.Count;
            for (int i = 0; i < radios.Count; i++) radios[i].SetBounds(i * width + 2, 0, width - 2, ClientSize.Height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ArrangeItems();
        }
    }

    /// <summary>An up-down number box for a bar; EditValue is its number.</summary>
    public class SpinEdit : NumericUpDown, IEditValue
    {
        private readonly RepositoryItemSpinEdit properties;
        private bool showing;

        internal SpinEdit(RepositoryItemSpinEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        RepositoryItem IEditValue.Properties { get { return properties; } }

        public object EditValue
        {
            get { return Value; }
            set
            {
                showing = true;
                Value = Math.Max(Minimum, Math.Min(Maximum, value == null ? Minimum : Convert.ToDecimal(value)));
                showing = false;
            }
        }

        private void ApplyProperties()
        {
            bool limited = properties.MinValue != 0 || properties.MaxValue != 0;
            Minimum = limited ? properties.MinValue : decimal.MinValue;
            Maximum = limited ? properties.MaxValue : decimal.MaxValue;
            Increment = properties.Increment;
            ReadOnly = properties.ReadOnly || properties.TextEditStyle != TextEditStyles.Standard;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!showing && properties != null) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A bar filled to its value (0 to 100).</summary>
    public class ProgressBarControl : Control, IEditValue
    {
        private readonly RepositoryItemProgressBar properties;
        private object editValue;

        internal ProgressBarControl(RepositoryItemProgressBar properties)
        {
            this.properties = properties;
            DoubleBuffered = true;
        }

        public event EventHandler EditValueChanged;

        RepositoryItem IEditValue.Properties { get { return properties; } }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Invalidate(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            properties.Draw(e.Graphics, ClientRectangle, editValue, Font);
        }
    }

    public class SimpleButton : Button { }

    /// <summary>A scroll bar whose value is kept between its minimum and maximum, out-of-range values taken as the nearer end.</summary>
    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    /// <summary>A label that sizes itself to its text; Appearance sets its font and colours.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(a => a.ApplyTo(this));
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            Appearance = new AppearanceObject(a => a.ApplyTo(this));
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private bool pintando;

        /// <summary>
        /// A Paint handler that hides a child makes Mono paint this panel again at once, from
        /// inside the handler, where Windows asks for a later paint; that nested paint is left out.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (pintando) return;
            pintando = true;
            try { base.OnPaint(e); }
            finally { pintando = false; }
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { Appearance = new AppearanceObject(a => a.ApplyTo(this)); }

        public AppearanceObject Appearance { get; private set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Two panels side by side with a splitter between; SplitterPosition is the first panel's width.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int splitterPosition;

        public SplitContainerControl()
        {
            SplitterMoved += (s, e) => splitterPosition = SplitterDistance;
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        private void ApplySplitterPosition()
        {
            int room = (Orientation == Orientation.Vertical ? Width : Height) - Panel2MinSize - SplitterWidth;
            if (splitterPosition >= Panel1MinSize && splitterPosition <= room) SplitterDistance = splitterPosition;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (splitterPosition > 0) ApplySplitterPosition();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A list of items with check boxes. Set to a DataSource, it lists the rows by DisplayMember;
    /// CheckedItems gives the checked rows (or, unbound, the checked items' values). ItemCheck is
    /// raised after an item's state has changed.
    /// </summary>
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private object dataSource;
        private bool showing;
        private int clickedIndex = -1;

        public CheckedListBoxControl()
        {
            Size = new Size(120, 95);
            Controls.Add(list);
            Items.Changed += (s, e) => ShowItems();
            Items.CheckChanged += (s, e) => ItemStateChanged((CheckedListBoxItem)s);
            list.ItemCheck += (s, e) =>
            {
                if (showing) return;
                clickedIndex = e.Index;
                Items[e.Index].CheckState = e.NewValue;
                clickedIndex = -1;
            };
        }

        public event ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public SortOrder SortOrder { get; set; }
        public bool HotTrackItems { get; set; }
        public int LeftCoord { get; set; }
        public int ItemCount { get { return Items.Count; } }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                var list = value == null ? null : ListBindingHelper.GetList(value) as IList;
                var items = (list ?? new object[0]).Cast<object>().Select(row => new CheckedListBoxItem(row, DisplayText(row)));
                if (SortOrder == SortOrder.Ascending) items = items.OrderBy(item => item.Description);
                else if (SortOrder == SortOrder.Descending) items = items.OrderByDescending(item => item.Description);
                var sorted = items.ToList();
                Items.Clear();
                Items.AddRange(sorted.ToArray());
            }
        }

        /// <summary>The checked rows when bound to a DataSource, else the checked items' values.</summary>
        public List<object> CheckedItems
        {
            get { return Items.Where(item => item.CheckState == CheckState.Checked).Select(item => item.Value).ToList(); }
        }

        public void SetItemChecked(int index, bool value) { Items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

        private string DisplayText(object row)
        {
            return Convert.ToString(string.IsNullOrEmpty(DisplayMember) ? row : DataValues.FieldValue(row, DisplayMember));
        }

        private void ShowItems()
        {
            showing = true;
            list.Items.Clear();
            foreach (var item in Items) list.Items.Add(item, item.CheckState);
            showing = false;
        }

        private void ItemStateChanged(CheckedListBoxItem item)
        {
            int index = Items.IndexOf(item);
            if (index != clickedIndex)
            {
                showing = true;
                list.SetItemCheckState(index, item.CheckState);
                showing = false;
            }
            ItemCheck?.Invoke(this, new ItemCheckEventArgs(index, item.CheckState));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
