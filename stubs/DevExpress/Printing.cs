// Stand-in for DevExpress.XtraPrinting and DevExpress.XtraPrintingLinks (DevExpress WinForms): a link
// prints the shown rows of a grid as a table, through a preview window or the print dialog.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument document) { PrintDocument = document; }
        public PrintDocument PrintDocument { get; private set; }
    }
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    public class PrintingSystem : Component, ISupportInitialize
    {
        public PrintingSystem(IContainer container) { container.Add(this); }

        /// <summary>Raised when a document is sent to the printer.</summary>
        public event PrintDocumentEventHandler StartPrint;

        internal void OnStartPrint(PrintDocument document)
        {
            if (StartPrint != null)
                StartPrint(this, new PrintDocumentEventArgs(document));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    using DevExpress.XtraPrinting;

    /// <summary>Prints the Component grid's shown rows: the header row on each page, then group and data rows.</summary>
    public class PrintableComponentLink
    {
        private int _next;

        public PrintableComponentLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; private set; }
        public GridControl Component { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; }

        private PrintDocument CreateDocument()
        {
            Component.RefreshDataSource();
            PrintDocument document = new PrintDocument();
            document.DefaultPageSettings.Landscape = Landscape;
            // Only A4 is applied here, and any other PaperKind leaves the printer's default paper
            // size; the DevExpress link lays out its pages on whichever paper kind is set.
            if (PaperKind == PaperKind.A4)
                document.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            document.BeginPrint += (s, e) => _next = 0;
            document.PrintPage += PrintPage;
            return document;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds);
        }

        /// <summary>Draws the header row, then the rows from _next that fit; tells whether rows remain.</summary>
        private bool DrawPage(Graphics g, Rectangle m)
        {
            GridView view = (GridView)Component.MainView;
            List<GridColumn> columns = view.VisibleColumns;
            float scale = (float)m.Width / Math.Max(1, columns.Sum(c => c.Width));
            using (Font font = new Font(FontFamily.GenericSansSerif, 8), bold = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold))
            {
                float y = m.Top;
                string[] header = columns.Select(c => c.Caption ?? c.FieldName).ToArray();
                for (int i = -1; _next < view.Rows.Count; i++)
                {
                    RowInfo row = i < 0 ? null : view.Rows[_next];
                    string[] texts = row == null ? header : view.RowTexts(row, columns);
                    float[] widths = row != null && row.Handle < 0 ? new float[] { m.Width } : columns.Select(c => c.Width * scale).ToArray();
                    Font f = row == null || row.Handle < 0 ? bold : font;
                    float h = 18;
                    for (int c = 0; c < texts.Length; c++)
                        h = Math.Max(h, g.MeasureString(texts[c], f, (int)widths[c] - 4).Height + 4);
                    if (row != null && i > 0 && y + h > m.Bottom)
                        break;
                    float x = m.Left;
                    for (int c = 0; c < texts.Length; x += widths[c], c++)
                    {
                        g.DrawRectangle(Pens.Gray, x, y, widths[c], h);
                        g.DrawString(texts[c], f, Brushes.Black, new RectangleF(x + 2, y + 2, widths[c] - 4, h - 4));
                        if (row != null && row.Handle >= 0)
                            view.DrawImages(g, Rectangle.Round(new RectangleF(x, y, widths[c], h)), row.Handle, columns[c]);
                    }
                    y += h;
                    if (row != null)
                        _next++;
                }
            }
            return _next < view.Rows.Count;
        }

        private void Print(PrintDocument document)
        {
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    Landscape = document.DefaultPageSettings.Landscape;
                    PrintingSystem.OnStartPrint(document);
                    document.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        public void PrintDlg()
        {
            using (PrintDocument document = CreateDocument())
                Print(document);
        }

        /// <summary>
        /// A window showing the pages (drawn here, so it needs no printer), with print, landscape and
        /// page buttons; Landscape keeps the choice.
        /// </summary>
        public void ShowPreviewDialog()
        {
            // This stub's preview is a plain window that draws the pages itself at A4 size,
            // whatever PaperKind holds, and has only print, landscape, page and close buttons. The
            // DevExpress link opens its own print preview form instead, with a much fuller
            // toolbar.
            Component.RefreshDataSource();
            List<int> starts = new List<int> { 0 };
            int current = 0;
            using (Form form = new Form { Size = new Size(800, Math.Min(900, Screen.PrimaryScreen.WorkingArea.Height)), StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false })
            {
                PictureBox page = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Gray };
                ToolStrip bar = new ToolStrip();
                ToolStripButton landscape = new ToolStripButton("Paysage") { CheckOnClick = true, Checked = Landscape };
                Action show = () =>
                {
                    // A4 at 100 dots per inch, with one-inch margins as printed.
                    Bitmap b = Landscape ? new Bitmap(1169, 827) : new Bitmap(827, 1169);
                    b.SetResolution(100, 100);
                    _next = starts[current];
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.White);
                        if (DrawPage(g, new Rectangle(100, 100, b.Width - 200, b.Height - 200)) && starts.Count == current + 1)
                            starts.Add(_next);
                    }
                    if (page.Image != null)
                        page.Image.Dispose();
                    page.Image = b;
                    form.Text = "Aperçu avant impression - page " + (current + 1) + (starts.Count == current + 1 ? "/" + starts.Count : "");
                };
                bar.Items.Add("Imprimer...", null, (s, e) => PrintDlg());
                bar.Items.Add(landscape);
                bar.Items.Add("<", null, (s, e) => { if (current > 0) { current--; show(); } });
                bar.Items.Add(">", null, (s, e) => { if (current + 1 < starts.Count) { current++; show(); } });
                bar.Items.Add("Fermer", null, (s, e) => form.Close());
                landscape.CheckedChanged += (s, e) =>
                {
                    Landscape = landscape.Checked;
                    starts.RemoveRange(1, starts.Count - 1);
                    current = 0;
                    show();
                };
                form.Controls.Add(page);
                form.Controls.Add(bar);
                show();
                form.ShowDialog();
            }
        }
    }
}
