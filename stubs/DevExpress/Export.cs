// Stand-in for the exports of the DevExpress WinForms grid: the shown rows and columns of a view
// written as an HTML table, an RTF table, a PDF table (Helvetica, WinAnsi text) or an .xls sheet (NPOI).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraGrid
{
    internal static class Export
    {
        /// <summary>The header, then each shown row; a group row has its text alone.</summary>
        private static IEnumerable<string[]> Table(GridView view, List<GridColumn> columns)
        {
            yield return columns.Select(c => c.Caption ?? c.FieldName).ToArray();
            foreach (RowInfo row in view.Rows)
                yield return view.RowTexts(row, columns);
        }

        internal static void Html(GridView view, string path)
        {
            List<GridColumn> columns = view.VisibleColumns;
            StringBuilder s = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\">\n");
            bool header = true;
            foreach (string[] row in Table(view, columns))
            {
                string tag = header || row.Length != columns.Count ? "th" : "td";
                s.Append("<tr>");
                foreach (string cell in row)
                    s.AppendFormat("<{0}{1}>{2}</{0}>", tag, row.Length != columns.Count ? " colspan=\"" + columns.Count + "\"" : "", WebUtility.HtmlEncode(cell).Replace("\n", "<br>"));
                s.Append("</tr>\n");
                header = false;
            }
            File.WriteAllText(path, s.Append("</table></body></html>").ToString(), Encoding.UTF8);
        }

        internal static void Rtf(GridView view, string path)
        {
            List<GridColumn> columns = view.VisibleColumns;
            StringBuilder s = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18" + "\n");
            int total = 0;
            int[] right = columns.Select(c => total += c.Width * 15).ToArray();
            bool bold = true;
            foreach (string[] row in Table(view, columns))
            {
                bold |= row.Length != columns.Count;
                s.Append(@"\trowd\trgaph60");
                foreach (int x in row.Length != columns.Count ? new[] { total } : right)
                    s.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx").Append(x);
                foreach (string cell in row)
                {
                    s.Append(bold ? @"\pard\intbl\b " : @"\pard\intbl\b0 ");
                    foreach (char c in cell)
                        s.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c == '\n' ? @"\line " : c > 127 ? @"\u" + (short)c + "?" : c.ToString());
                    s.Append(@"\cell");
                }
                s.Append("\\row\n");
                bold = false;
            }
            File.WriteAllText(path, s.Append("}").ToString(), Encoding.ASCII);
        }

        internal static void Xls(GridView view, string path)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Feuil1");
            int n = 0;
            foreach (string[] row in Table(view, view.VisibleColumns))
            {
                IRow line = sheet.CreateRow(n++);
                // Each cell is written as a string, so numbers and dates reach the sheet as text;
                // the DevExpress XLS export keeps numbers and dates as values by default.
                for (int i = 0; i < row.Length; i++)
                    line.CreateCell(i).SetCellValue(row[i]);
            }
            using (FileStream f = File.Create(path))
                book.Write(f);
        }

        private static List<string> Wrap(string text, int max)
        {
            List<string> lines = new List<string>();
            foreach (string part in text.Replace("\r", "").Split('\n'))
            {
                string rest = part;
                while (rest.Length > max)
                {
                    int cut = rest.LastIndexOf(' ', max);
                    if (cut <= 0)
                        cut = max;
                    lines.Add(rest.Substring(0, cut));
                    rest = rest.Substring(cut).TrimStart();
                }
                lines.Add(rest);
            }
            return lines;
        }

        /// <summary>A4 pages of 8-point Helvetica; the header row starts each page.</summary>
        internal static void Pdf(GridView view, string path)
        {
            const float size = 8, line = 10, margin = 36, width = 595, height = 842;
            List<GridColumn> columns = view.VisibleColumns;
            float scale = (width - 2 * margin) / Math.Max(1, columns.Sum(c => c.Width));
            float[] widths = columns.Select(c => c.Width * scale).ToArray();
            List<string> pages = new List<string>();
            StringBuilder page = new StringBuilder();
            float y = height - margin;

            float[] Widths(string[] texts) => texts.Length != columns.Count ? new[] { width - 2 * margin } : widths;
            List<string>[] Lines(string[] texts) => texts.Select((t, i) => Wrap(t, Math.Max(1, (int)((Widths(texts)[i] - 4) / (size * 0.55f))))).ToArray();
            float Height(string[] texts) => Lines(texts).Select(l => l.Count).DefaultIfEmpty(1).Max() * line + 4;
            void Draw(string[] texts, bool bold)
            {
                float[] w = Widths(texts);
                List<string>[] lines = Lines(texts);
                float h = Height(texts), x = margin;
                for (int i = 0; i < texts.Length; x += w[i], i++)
                {
                    page.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} {2} {3} re S\n", x, y - h, w[i], h);
                    for (int j = 0; j < lines[i].Count; j++)
                        page.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1} Tf {2} {3} Td ({4}) Tj ET\n", bold ? "F2" : "F1", size, x + 2, y - 2 - size - j * line,
                            lines[i][j].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)"));
                }
                y -= h;
            }

            string[] header = null;
            foreach (string[] row in Table(view, columns))
            {
                if (header != null && y - Height(row) < margin)
                {
                    pages.Add(page.ToString());
                    page.Clear();
                    y = height - margin;
                    Draw(header, true);
                }
                Draw(row, header == null || row.Length != columns.Count);
                header = header ?? row;
            }
            pages.Add(page.ToString());

            // The text is written in code page 1252 and drawn with Helvetica, which is not
            // embedded, so a character outside that code page does not show as itself; DevExpress
            // embeds the fonts it uses, so any Unicode text shows.
            Encoding encoding = Encoding.GetEncoding(1252);
            using (MemoryStream m = new MemoryStream())
            {
                List<long> offsets = new List<long>();
                Action<string> write = s =>
                {
                    byte[] bytes = encoding.GetBytes(s);
                    m.Write(bytes, 0, bytes.Length);
                };
                Action<string> obj = s =>
                {
                    offsets.Add(m.Position);
                    write(offsets.Count + " 0 obj\n" + s + "\nendobj\n");
                };
                write("%PDF-1.4\n");
                obj("<< /Type /Catalog /Pages 2 0 R >>");
                obj("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (5 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>");
                obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
                obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
                for (int i = 0; i < pages.Count; i++)
                {
                    obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (6 + 2 * i) + " 0 R >>");
                    obj("<< /Length " + encoding.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "\nendstream");
                }
                long xref = m.Position;
                write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n"))
                    + "trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(path, m.ToArray());
            }
        }
    }
}
