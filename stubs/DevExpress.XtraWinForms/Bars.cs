// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the bar manager,
// its bars and bar items. Each bar becomes a ToolStrip in its dock control; each item link becomes
// a tool-strip item that raises the bar item's ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Top = 4, Right = 8, Bottom = 16 }
    public enum BarItemVisibility { Always, Never }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption }
    [Flags] public enum BarLinkUserDefines { None = 0, PaintStyle = 4 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    /// <summary>One place of an item on a bar, a ribbon group or the quick-access toolbar.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    /// <summary>The links of a bar, ribbon group or toolbar; links added after the strip is built appear at once.</summary>
    public class BarItemLinkCollection : Collection<LinkPersistInfo>
    {
        internal event Action<LinkPersistInfo> Added;
        public void Add(BarItem item) { Add(new LinkPersistInfo(item)); }
        public void AddRange(LinkPersistInfo[] links) { foreach (var link in links) Add(link); }
        protected override void InsertItem(int index, LinkPersistInfo link) { base.InsertItem(index, link); Added?.Invoke(link); }

        /// <summary>Puts the links on a strip, now and when added later: each link becomes a tool-strip item of its bar item.</summary>
        internal void FillStrip(ToolStrip strip, Font font)
        {
            foreach (var link in this) AddToStrip(strip, link, font);
            Added += link => AddToStrip(strip, link, font);
        }

        private static void AddToStrip(ToolStrip strip, LinkPersistInfo link, Font font)
        {
            if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
            strip.Items.Add(link.Item.CreateLink(font));
        }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var item in items) Add(item); }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var bar in bars) Add(bar); }
    }

    public class BarDockControls : Collection<BarDockControl> { }

    /// <summary>An item of bars and ribbons. Its look lives here and is copied to every tool-strip item made for it.</summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption;
        private Image glyph, largeGlyph;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private SuperToolTip superTip;
        private BarItemLinkAlignment alignment;

        public BarItem()
        {
            Appearance = new AppearanceObject(a => UpdateLinks());
        }

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int LargeWidth { get; set; }
        public BorderStyles Border { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public bool ShowImageInToolbar { get; set; } = true;
        public AppearanceObject Appearance { get; private set; }
        public string Caption { get { return caption; } set { caption = value; UpdateLinks(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; UpdateLinks(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; UpdateLinks(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateLinks(); } }
        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; UpdateLinks(); } }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                if (superTip != null) superTip.Items.Changed -= SuperTipChanged;
                superTip = value;
                if (superTip != null) superTip.Items.Changed += SuperTipChanged;
                UpdateLinks();
            }
        }

        private void SuperTipChanged(object sender, EventArgs e) { UpdateLinks(); }

        /// <summary>Redraws the item's links with its current caption, glyph and state.</summary>
        public void Refresh() { UpdateLinks(); }

        protected virtual void OnClick() { RaiseItemClick(); }

        protected void RaiseItemClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        internal ToolStripItem CreateLink(Font font)
        {
            var link = CreateToolStripItem();
            link.Tag = this;
            link.ImageScaling = ToolStripItemImageScaling.None;
            if (font != null) link.Font = font;
            links.Add(link);
            UpdateLink(link);
            return link;
        }

        protected virtual ToolStripItem CreateToolStripItem()
        {
            var button = new ToolStripButton();
            button.Click += (s, e) => OnClick();
            return button;
        }

        protected void UpdateLinks() { foreach (var link in links) UpdateLink(link); }

        protected virtual void UpdateLink(ToolStripItem link)
        {
            string tip = superTip != null ? superTip.Text : null;
            // A glyph may be a blank placeholder, so an item without a caption is named by its tool tip.
            link.Text = string.IsNullOrEmpty(caption) && !(this is BarStaticItem) ? tip : caption;
            link.Image = glyph ?? largeGlyph;
            link.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            link.TextImageRelation = glyph == null && largeGlyph != null ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            link.Enabled = enabled;
            link.Available = visibility != BarItemVisibility.Never;
            link.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            link.ToolTipText = !string.IsNullOrEmpty(tip) ? tip : caption;
            Appearance.ApplyTo(link);
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarLargeButtonItem : BarButtonItem { }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateToolStripItem() { return new ToolStripLabel(); }
    }

    /// <summary>A bar item that is pressed or not; a click toggles it and raises CheckedChanged, then ItemClick.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                UpdateLinks();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            RaiseItemClick();
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            base.UpdateLink(link);
            ((ToolStripButton)link).Checked = isChecked;
            if (link.Image != null) link.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    /// <summary>A bar item holding an editor made from its repository item; EditValue is shared by all its links.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private readonly List<IEditValue> editors = new List<IEditValue>();

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var editor in editors) editor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override ToolStripItem CreateToolStripItem()
        {
            var control = Edit.CreateEditor();
            var editor = (IEditValue)control;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            control.Dock = DockStyle.Fill;
            editors.Add(editor);
            var label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft };
            var panel = new EditPanel { Height = 22 };
            panel.Controls.Add(control);
            panel.Controls.Add(label);
            return new ToolStripControlHost(panel) { AutoSize = false };
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            var panel = (EditPanel)((ToolStripControlHost)link).Control;
            var label = (Label)panel.Controls[1];
            label.Text = Caption;
            panel.Width = (string.IsNullOrEmpty(Caption) ? 0 : label.PreferredWidth) + (Width > 0 ? Width : 100);
            link.Size = panel.Size;
            link.Enabled = Enabled;
            link.Available = Visibility != BarItemVisibility.Never;
        }
    }

    /// <summary>The caption and editor of an edit item; its tool strip gives it the size it was set to.</summary>
    internal class EditPanel : Panel
    {
        public override Size GetPreferredSize(Size proposedSize) { return Size; }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar; the bar manager turns it into a ToolStrip in the dock control of its DockStyle.</summary>
    /// <summary>What holds item links: a bar.</summary>
    public abstract class BarLinksHolder { }

    public class Bar : BarLinksHolder
    {
        public Bar() { Appearance = new AppearanceObject(a => { if (Strip != null) a.ApplyTo(Strip); }); }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int BarItemVertIndent { get; set; }
        public Point FloatLocation { get; set; }
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public BarItemLinkCollection LinksPersistInfo { get; } = new BarItemLinkCollection();

        /// <summary>The ToolStrip made for the bar, once its manager has been initialized.</summary>
        internal ToolStrip Strip { get; private set; }

        internal ToolStrip CreateStrip()
        {
            Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Text = Text, CanOverflow = true };
            Appearance.ApplyTo(Strip);
            LinksPersistInfo.FillStrip(Strip, Appearance.Font);
            return Strip;
        }
    }

    /// <summary>
    /// Holds the bars of a form. At EndInit each bar becomes a ToolStrip placed, by DockRow, in the
    /// dock control of its DockStyle (or its standalone dock control) that the form holds.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public Font DockWindowTabFont { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            // Dock controls whose side the designer left unset stand, as added, at the top, bottom, left and right.
            var edges = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            var plain = DockControls.Where(d => !(d is StandaloneBarDockControl)).ToList();
            for (int i = 0; i < plain.Count; i++)
            {
                if (plain[i].Dock == DockStyle.None) plain[i].Dock = edges[i % 4];
                plain[i].FitStrips();
            }
            foreach (var bar in Bars.Where(b => b.Strip == null).OrderByDescending(b => b.DockRow).ThenByDescending(b => b.DockCol))
            {
                var strip = bar.CreateStrip();
                if (bar.DockStyle == BarDockStyle.Standalone && bar.StandaloneBarDockControl != null)
                {
                    bar.StandaloneBarDockControl.AddStrip(strip);
                    continue;
                }
                DockStyle dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == dock)?.AddStrip(strip);
            }
        }
    }

    /// <summary>
    /// A strip of the form's edge that holds the bars docked there, one under the other; a bar's
    /// links wrap to more rows when they do not fit its width, and the strip grows to fit them.
    /// </summary>
    public class BarDockControl : Panel
    {
        private bool fitting;

        internal void AddStrip(ToolStrip strip)
        {
            strip.Dock = DockStyle.Top;
            strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            strip.AutoSize = false;
            Controls.Add(strip);
            strip.Layout += (s, e) => FitStrips();
            FitStrips();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitStrips();
        }

        internal void FitStrips()
        {
            if (fitting) return;
            fitting = true;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = 0;
            else
            {
                foreach (var strip in Controls.OfType<ToolStrip>())
                    strip.Height = StripLayout.FlowHeight(strip.Items, ClientSize.Width) + strip.Padding.Vertical + 2;
                Height = Controls.OfType<ToolStrip>().Sum(s => s.Height);
            }
            fitting = false;
        }
    }

    internal static class StripLayout
    {
        /// <summary>The height that the shown items of a strip take when they flow in rows of a width.</summary>
        internal static int FlowHeight(ToolStripItemCollection items, int width)
        {
            int height = 0, rowWidth = 0, rowHeight = 0;
            foreach (ToolStripItem item in items)
            {
                if (!item.Available) continue;
                var size = item.GetPreferredSize(Size.Empty) + item.Margin.Size;
                if (rowWidth > 0 && rowWidth + size.Width > width) { height += rowHeight; rowWidth = rowHeight = 0; }
                rowWidth += size.Width;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
            return height + rowHeight;
        }
    }

    public class StandaloneBarDockControl : BarDockControl { }
}
