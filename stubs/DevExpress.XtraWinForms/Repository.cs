// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the editors'
// settings (repository items), editor buttons, list items and masks. An editor shows its settings
// and follows every later change of them. An item assigned from another takes its settings and
// its handlers; an in-place editor is made from the item's registered editor type, or from a copy.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>Whether a typed character may enter a numeric mask: digits, and for masks other than "d" a sign and separator.</summary>
        internal bool Accepts(char c)
        {
            if (MaskType != MaskType.Numeric || char.IsControl(c) || char.IsDigit(c)) return true;
            bool integral = string.IsNullOrEmpty(EditMask) || EditMask.StartsWith("d", StringComparison.OrdinalIgnoreCase);
            return !integral && (c == '-' || c.ToString() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, HotFlat, Office2003 }
    public enum ButtonPredefines { Glyph, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum HeaderClickMode { Default, AutoSearch }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { }
        public EditorButton(ButtonPredefines kind, Image image, SuperToolTip superTip) { Image = image; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            Image = image;
        }

        public string Caption { get; private set; }
        public Image Image { get; private set; }
        public bool Enabled { get; private set; } = true;
        public bool Visible { get; set; } = true;
    }

    /// <summary>An item of an image combo box: its text, its value and the index of its image (-1 for none).</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var button in buttons) Add(button); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The items of a combo box; a change is shown by its editors at once.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;
        public void AddRange(object[] items) { foreach (var item in items) Add(item); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A column of a lookup editor's drop-down list; the list here shows DisplayMember alone.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width) { }
        public LookUpColumnInfo(string fieldName, int width, string caption) { }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var column in columns) Add(column); }
    }

    public class RadioGroupItem
    {
        private string description;
        internal event EventHandler Changed;

        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }

        public object Value { get; set; }
        public string Description { get { return description; } set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var item in items) Add(item); }
        private void ItemChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); item.Changed += ItemChanged; Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { foreach (var item in this) item.Changed -= ItemChanged; base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An item of a checked list box: a value, its text and its check state.</summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;
        internal event EventHandler Changed;

        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get { return checkState; } set { checkState = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal event EventHandler Changed;
        internal event EventHandler CheckChanged;
        public void Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var item in items) base.Add(item); }
        private void ItemChanged(object sender, EventArgs e) { CheckChanged?.Invoke(sender, EventArgs.Empty); }
        protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); item.Changed += ItemChanged; Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { this[index].Changed -= ItemChanged; base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { foreach (var item in this) item.Changed -= ItemChanged; base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    /// <summary>Raised after an item's check state has changed.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var item in items) Add(item); }
    }

    /// <summary>The settings of an editor, shared by every editor made from them (in a bar or a grid).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public RepositoryItem() { Appearance = new AppearanceObject(a => OnPropertiesChanged()); }

        /// <summary>Raised when a setting that the editors show has changed.</summary>
        internal event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        /// <summary>Raised when an in-place editor with these settings is entered; the editor is the sender.</summary>
        public event EventHandler Enter;

        /// <summary>The name its editor type is registered under.</summary>
        public virtual string EditorTypeName { get { return string.Empty; } }
        /// <summary>Whether a filter stores its value as an object (a lookup's).</summary>
        public virtual bool IsFilterLookUp { get { return false; } }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }

        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        internal void RaiseEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseEnter(object editor) { Enter?.Invoke(editor, EventArgs.Empty); }

        /// <summary>Takes the settings and the handlers of another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            Tag = item.Tag;
            AutoHeight = item.AutoHeight;
            EditValueChanged += item.EditValueChanged;
            Enter += item.Enter;
            ReadOnly = item.ReadOnly;
        }

        /// <summary>Makes an editor with these settings, for a bar's edit item.</summary>
        internal virtual Control CreateEditor() { return new TextEdit(); }

        /// <summary>Makes an editor with these settings for a filter control's value.</summary>
        internal virtual Control CreateInplaceControl() { return CreateEditor(); }

        /// <summary>
        /// An editor of the type registered under EditorTypeName, assigned these settings; else the
        /// one a copy of these settings makes.
        /// </summary>
        internal IEditValue CreateInplaceEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info != null)
            {
                var editor = (IEditValue)Activator.CreateInstance(info.EditorType);
                editor.Properties.Assign(this);
                return editor;
            }
            var copy = (RepositoryItem)Activator.CreateInstance(GetType());
            copy.Assign(this);
            return (IEditValue)copy.CreateInplaceControl();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;

        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            var source = (RepositoryItemTextEdit)item;
            maxLength = source.MaxLength;
            passwordChar = source.PasswordChar;
            base.Assign(item);
        }

        internal override Control CreateInplaceControl() { return new TextEdit(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnPropertiesChanged(); }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            var source = (RepositoryItemButtonEdit)item;
            textEditStyle = source.TextEditStyle;
            Buttons.Clear();
            Buttons.AddRange(source.Buttons.ToArray());
            base.Assign(item);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;

        public override void Assign(RepositoryItem item)
        {
            var source = (RepositoryItemComboBox)item;
            DropDownRows = source.DropDownRows;
            Items.Clear();
            Items.AddRange(source.Items.ToArray());
            base.Assign(item);
        }

        internal override Control CreateEditor() { return new ComboBoxEdit(this); }
        internal override Control CreateInplaceControl() { return CreateEditor(); }
    }

    /// <summary>A combo box of image combo items, whose images are in SmallImages.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public DevExpress.Utils.ImageCollection SmallImages { get; set; }
        public ShowDropDown ShowDropDown { get; set; }

        public override void Assign(RepositoryItem item)
        {
            var source = (RepositoryItemImageComboBox)item;
            SmallImages = source.SmallImages;
            ShowDropDown = source.ShowDropDown;
            base.Assign(item);
        }

        internal override Control CreateEditor() { return new ImageComboBoxEdit(this); }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        internal override Control CreateEditor() { return new DateEdit(this); }
        internal override Control CreateInplaceControl() { return CreateEditor(); }
    }

    /// <summary>The settings of a lookup editor: the rows of its DataSource, shown by DisplayMember and valued by ValueMember.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember, valueMember;

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public string NullText { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnPropertiesChanged(); } }
        public HeaderClickMode HeaderClickMode { get; set; }
        public bool HideSelection { get; set; }
        public bool HotTrackItems { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }
        public bool ShowPopupShadow { get; set; }
        public int PopupWidth { get; set; }
        public int DropDownRows { get; set; } = 7;
        public override bool IsFilterLookUp { get { return true; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue, maxValue, increment = 1;

        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }

        internal override Control CreateEditor() { return new SpinEdit(this); }
        internal override Control CreateInplaceControl() { return CreateEditor(); }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public Color[] CustomColors { get; set; }
        public bool ShowColorDialog { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }

        internal override Control CreateInplaceControl() { return new CheckEdit(this); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    /// <summary>A bar that fills to its value, from 0 to 100, with the percentage written on it when ShowTitle is set.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public int Step { get; set; } = 10;

        internal override Control CreateEditor() { return new ProgressBarControl(this); }

        /// <summary>Draws the bar for a value in a rectangle (of an editor or a grid cell).</summary>
        internal void Draw(Graphics g, Rectangle bounds, object value, Font font)
        {
            int percent = 0;
            if (value != null && value != DBNull.Value) percent = Math.Max(0, Math.Min(100, Convert.ToInt32(value)));
            var inner = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
            g.FillRectangle(SystemBrushes.Window, inner);
            g.FillRectangle(SystemBrushes.Highlight, inner.X, inner.Y, inner.Width * percent / 100, inner.Height);
            g.DrawRectangle(SystemPens.ControlDark, inner);
            if (ShowTitle)
                TextRenderer.DrawText(g, percent + "%", font, inner, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
