// Stand-in for the report engine that the program's report is built on: the printing system
// (DevExpress.XtraPrinting) in which a report's document is laid out, and the report base
// (DevExpress.XtraReports.UI) with its print preview. The engine is not here. A report is rows of
// text cells; the printing system lays them out on A4 pages at 96 dpi and the preview shows those
// pages in a window. WinForms' own print preview is not used: under Mono it refuses to draw a page
// while no printer is installed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    /// <summary>One page of a document: its picture and the rows laid out on it.</summary>
    public class Page
    {
        internal Page(Bitmap image)
        {
            Image = image;
            Rows = new List<ReportRow>();
        }

        public Bitmap Image { get; private set; }
        public List<ReportRow> Rows { get; private set; }
    }

    /// <summary>
    /// Lays a report's rows out on pages: each row under the last, indented by its level, its cells
    /// side by side in equal shares of the width left, their text wrapped; a row that does not fit
    /// starts the next page. Each page gets the footer, with its number and the count of pages.
    /// </summary>
    public class PrintingSystem : Component, ISupportInitialize
    {
        private const int Indent = 24;

        public PrintingSystem()
        {
            PageSize = new Size(794, 1123);
            Margin = 60;
            Pages = new List<Page>();
        }

        public PrintingSystem(IContainer container) : this()
        {
            container?.Add(this);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public Size PageSize { get; set; }
        public int Margin { get; set; }
        public List<Page> Pages { get; private set; }

        public void ClearContent()
        {
            foreach (Page page in Pages)
                page.Image.Dispose();
            Pages.Clear();
        }

        public void CreateDocument(IEnumerable<ReportRow> rows, string pageFooter)
        {
            ClearContent();
            using (var font = new Font(FontFamily.GenericSansSerif, 9F))
            using (var bold = new Font(font, FontStyle.Bold))
            using (var pixel = new Bitmap(1, 1))
            using (var measure = Graphics.FromImage(pixel))
            {
                int bottom = PageSize.Height - Margin - 2 * font.Height;
                int y = bottom;
                foreach (ReportRow row in rows)
                {
                    Font rowFont = row.Bold ? bold : font;
                    int x = Margin + row.Level * Indent;
                    int width = (PageSize.Width - Margin - x) / Math.Max(row.Cells.Count, 1);
                    int height = row.Cells.Select(cell => (int)Math.Ceiling(measure.MeasureString(cell, rowFont, width - 4).Height)).DefaultIfEmpty(0).Max() + 4;
                    if (y + height > bottom)
                    {
                        Pages.Add(new Page(new Bitmap(PageSize.Width, PageSize.Height)));
                        using (Graphics g = Graphics.FromImage(Pages.Last().Image))
                            g.Clear(Color.White);
                        y = Margin;
                    }
                    using (Graphics g = Graphics.FromImage(Pages.Last().Image))
                    {
                        for (int i = 0; i < row.Cells.Count; i++)
                            g.DrawString(row.Cells[i], rowFont, Brushes.Black, new RectangleF(x + i * width, y + 2, width - 4, height));
                        if (row.Bold)
                            g.DrawLine(Pens.Gray, x, y + height - 1, x + width * row.Cells.Count, y + height - 1);
                    }
                    Pages.Last().Rows.Add(row);
                    y += height;
                }

                if (Pages.Count == 0)
                    Pages.Add(new Page(new Bitmap(PageSize.Width, PageSize.Height)));
                for (int i = 0; i < Pages.Count; i++)
                {
                    using (Graphics g = Graphics.FromImage(Pages[i].Image))
                    using (var centre = new StringFormat { Alignment = StringAlignment.Center })
                        g.DrawString(string.Format(pageFooter, i + 1, Pages.Count), font, Brushes.Black, new RectangleF(Margin, bottom + font.Height, PageSize.Width - 2 * Margin, font.Height * 2), centre);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearContent();
            base.Dispose(disposing);
        }
    }

    /// <summary>The print preview: the document's pages one under the other, with a bar to close it (or Escape).</summary>
    public class PreviewForm : Form
    {
        public PreviewForm(PrintingSystem printingSystem, string title)
        {
            PrintingSystem = printingSystem;
            Text = title;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Size = new Size(Math.Min(printingSystem.PageSize.Width + 60, area.Width), Math.Min(printingSystem.PageSize.Height + 80, area.Height));
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) Close(); };

            var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
            foreach (Page page in printingSystem.Pages)
                pages.Controls.Add(new PictureBox { Image = page.Image, Size = page.Image.Size, Margin = new Padding(10) });

            var bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.Add(new ToolStripButton("Close", null, (sender, e) => Close()));
            bar.Items.Add(new ToolStripLabel(string.Format("{0}   ({1})", title, printingSystem.Pages.Count)));

            Controls.Add(pages);
            Controls.Add(bar);
        }

        public PrintingSystem PrintingSystem { get; private set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>A row of a report: its text cells, its level of indent, and whether it is a heading (bold, ruled).</summary>
    public class ReportRow
    {
        public ReportRow(int level, bool bold, IList<string> cells)
        {
            Level = level;
            Bold = bold;
            Cells = cells;
        }

        public int Level { get; private set; }
        public bool Bold { get; private set; }
        public IList<string> Cells { get; private set; }
    }

    /// <summary>
    /// The report base: a report adds its rows, and the document is laid out in the report's
    /// printing system (the one it was given, else its own) when it is created or previewed.
    /// </summary>
    public class XtraReport : Component
    {
        public XtraReport() : this(null) { }

        public XtraReport(XtraPrinting.PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem ?? new XtraPrinting.PrintingSystem();
            Rows = new List<ReportRow>();
            PageFooter = "{0}/{1}";
        }

        public XtraPrinting.PrintingSystem PrintingSystem { get; private set; }
        public List<ReportRow> Rows { get; private set; }
        public string DisplayName { get; set; }

        /// <summary>The footer of each page: {0} is the page's number, {1} the count of pages.</summary>
        public string PageFooter { get; set; }

        public void CreateDocument()
        {
            PrintingSystem.CreateDocument(Rows, PageFooter);
        }

        public void ShowPreviewDialog()
        {
            CreateDocument();
            using (var preview = new XtraPrinting.PreviewForm(PrintingSystem, DisplayName))
                preview.ShowDialog();
        }
    }
}
