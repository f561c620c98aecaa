// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: appearance,
// tool tips, image collections, pop-up menus (shown as context menus), shared enums and
// attributes, and the look-and-feel and skin calls (which do nothing here).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Top }
    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>A key combination shown beside an item; kept, not bound.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Font and colours of a control or element; each change is handed to its owner.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color backColor;

        public AppearanceObject() { }
        internal AppearanceObject(Action<AppearanceObject> changed) { Changed = changed; }

        internal Action<AppearanceObject> Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; Changed?.Invoke(this); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this); } }

        /// <summary>Puts the colours and font that were set on a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }

        internal void ApplyTo(ToolStripItem item)
        {
            if (font != null) item.Font = font;
            if (!backColor.IsEmpty) item.BackColor = backColor;
        }
    }

    /// <summary>Reads fields of data rows (objects, DataRowViews) by name and compares values.</summary>
    internal static class DataValues
    {
        /// <summary>The value of a row's field, or null when the row has no such field.</summary>
        internal static object FieldValue(object row, string fieldName)
        {
            var property = row == null ? null : System.ComponentModel.TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>Equal values, also when one is a boxed number or text of another type (an int and a long id).</summary>
        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            return a is IConvertible && b is IConvertible && !(a is string && b is string)
                && Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture) == Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    /// <summary>The items of a tool tip; a change is handed to the tool tip's owners.</summary>
    public class ToolTipItemCollection : Collection<ToolTipItem>
    {
        internal event EventHandler Changed;
        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }
        protected override void InsertItem(int index, ToolTipItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        /// <summary>The text shown on hover: the items' texts, one a line.</summary>
        internal string Text
        {
            get
            {
                var lines = new System.Collections.Generic.List<string>();
                foreach (var item in Items) if (!string.IsNullOrEmpty(item.Text)) lines.Add(item.Text);
                return string.Join(Environment.NewLine, lines);
            }
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>The colours an element is drawn with when nothing else is set.</summary>
    public class AppearanceDefault
    {
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }

        public Color ForeColor { get; private set; }
        public Color BackColor { get; private set; }
    }

    /// <summary>Images of one size (that of the first added, unless set), found by index.</summary>
    public class ImageCollection
    {
        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public void AddImage(Image image) { Images.Add(image); }
    }

    /// <summary>Keeps a control out of the toolbox.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HiddenToolboxItemAttribute : Attribute { }
}

namespace DevExpress.Utils.Controls
{
    /// <summary>A control that tells a layout the sizes it can take (an empty maximum sets no limit).</summary>
    public interface IXtraResizableControl
    {
        event EventHandler Changed;
        bool IsCaptionVisible { get; }
        Size MaxSize { get; }
        Size MinSize { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }

    /// <summary>A menu item: its caption, a tag, whether a separator comes before it, and its Click.</summary>
    public class DXMenuItem
    {
        private readonly EventHandler click;

        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; this.click = click; }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }

        internal void OnClick() { click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }

    public class DXPopupMenu : DXMenuItem, IDisposable
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public void Dispose() { Items.Clear(); }
    }

    public static class MenuManagerHelper
    {
        /// <summary>Shows the menu as a context menu at the point of the control; a chosen item raises its Click.</summary>
        public static void ShowMenu(DXPopupMenu menu, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, IDXMenuManager menuManager, Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            foreach (DXMenuItem item in menu.Items)
            {
                if (item.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                DXMenuItem chosen = item;
                strip.Items.Add(item.Caption, null, (s, e) => chosen.OnClick());
            }
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, point);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skins are not drawn here: the calls are kept and change nothing.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public void SetSkinStyle(string skinName) { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Object }
}
