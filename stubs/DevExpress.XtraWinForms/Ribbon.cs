// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the ribbon. Its pages
// are tab pages, each group a captioned box holding a ToolStrip of the group's item links. Pages,
// groups and links added after the ribbon is built appear at once. The styles a form or ribbon can
// take are kept, not drawn.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Hidden }
    /// <summary>Whether a form shows bars (Standard) or a ribbon.</summary>
    public enum RibbonFormStyle { Standard, Ribbon }
    public enum RibbonControlStyle { Default, Office2007, Office2010 }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        internal event Action<RibbonPage> Added;
        public void AddRange(RibbonPage[] pages) { foreach (var page in pages) Add(page); }
        protected override void InsertItem(int index, RibbonPage page) { base.InsertItem(index, page); Added?.Invoke(page); }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        internal event Action<RibbonPageGroup> Added;
        public void AddRange(RibbonPageGroup[] groups) { foreach (var group in groups) Add(group); }
        protected override void InsertItem(int index, RibbonPageGroup group) { base.InsertItem(index, group); Added?.Invoke(group); }
    }

    public class RibbonBarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var item in items) Add(item); }
    }

    /// <summary>A page of the ribbon: a tab page whose groups stand side by side.</summary>
    public class RibbonPage : Component
    {
        private string text;

        public RibbonPage() { }
        public RibbonPage(string text) { this.text = text; }

        public string Name { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public string Text { get { return text; } set { text = value; if (TabPage != null) TabPage.Text = value; } }

        internal TabPage TabPage { get; private set; }

        internal TabPage Build()
        {
            TabPage = new TabPage(text ?? string.Empty);
            var row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
            TabPage.Controls.Add(row);
            foreach (var group in Groups) row.Controls.Add(group.Build());
            Groups.Added += group => { row.Controls.Add(group.Build()); group.Fit(row.ClientSize.Height); };
            // Each group takes the page's height, then the width its links need in that height.
            row.ClientSizeChanged += (s, e) => { foreach (var group in Groups) group.Fit(row.ClientSize.Height); };
            return TabPage;
        }
    }

    /// <summary>
    /// A group of a ribbon page: a box captioned with its Text, holding its links in up to three
    /// rows (one when a link has a large glyph only).
    /// </summary>
    public class RibbonPageGroup : Component
    {
        /// <summary>The height of the page that holds the groups.</summary>
        internal const int PageHeight = 100;
        private string text;
        private bool visible = true;
        private GroupBox box;
        private ToolStrip strip;

        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { this.text = text; }

        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowMinimize { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Text { get { return text; } set { text = value; if (box != null) { box.Text = value; Fit(box.Height + box.Margin.Vertical); } } }
        public bool Visible { get { return visible; } set { visible = value; if (box != null) box.Visible = value; } }

        internal GroupBox Build()
        {
            strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, LayoutStyle = ToolStripLayoutStyle.Flow };
            ItemLinks.FillStrip(strip, null);
            box = new GroupBox { Text = text ?? string.Empty, Visible = visible, Margin = new Padding(2) };
            box.Controls.Add(strip);
            // A link shown, hidden (BarItem.Visibility) or captioned later changes the width the group needs.
            EventHandler refazer = (s, e) => Fit(box.Height + box.Margin.Vertical);
            Action<ToolStripItem> seguir = item => { item.AvailableChanged += refazer; item.TextChanged += refazer; };
            foreach (ToolStripItem item in strip.Items) seguir(item);
            strip.ItemAdded += (s, e) => { seguir(e.Item); refazer(s, e); };
            Fit(PageHeight);
            return box;
        }

        /// <summary>Makes the box as high as the page and as narrow as lets its links fit in it.</summary>
        internal void Fit(int pageHeight)
        {
            if (box == null) return;
            box.Height = Math.Max(60, pageHeight - box.Margin.Vertical);
            var widths = strip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal).ToList();
            int room = box.Height - 24, total = widths.Sum();
            int width = widths.DefaultIfEmpty(0).Max();
            while (StripLayout.FlowHeight(strip.Items, width) > room && width < total) width += 10;
            box.Width = Math.Max(width, TextRenderer.MeasureText(box.Text, box.Font).Width) + 12;
        }

    }

    /// <summary>
    /// The ribbon docked at the top of its form. At EndInit it builds its quick-access toolbar and
    /// a tab page per page.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private RibbonPage selectedPage;
        private bool built;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = RibbonPageGroup.PageHeight + 30;
            Toolbar = new RibbonQuickAccessToolbar();
            ExpandCollapseItem = new BarButtonItem();
            Pages.Added += page => { if (built) tabs.TabPages.Add(page.Build()); };
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public string ApplicationButtonText { get; set; }
        public Image ApplicationIcon { get; set; }
        public int MaxItemId { get; set; }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; if (value != null && value.TabPage != null) tabs.SelectedTab = value.TabPage; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (built) return;
            built = true;
            Controls.Add(tabs);
            foreach (var page in Pages) tabs.TabPages.Add(page.Build());
            if (ToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden && Toolbar.ItemLinks.Count > 0)
            {
                var toolbar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
                Toolbar.ItemLinks.FillStrip(toolbar, null);
                Controls.Add(toolbar);
            }
            // The pages take the groups' height, whatever height the designer gave.
            Height = RibbonPageGroup.PageHeight + 30 + Controls.OfType<ToolStrip>().Sum(t => t.PreferredSize.Height);
            SelectedPage = selectedPage;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    /// <summary>The ribbon is drawn by its WinForms controls: this namespace holds no view info.</summary>
    internal class NamespaceMarker { }
}
