/*
 * Draws a DataGridView into a PrintDocument, one page per call. The constructor takes a snapshot
 * of the visible columns in display order and of the visible rows, leaving out the new-row
 * placeholder. DrawDataGridView runs once per page. On its first call it measures the column
 * widths; on every call it moves a shared row cursor, counts the page and reports whether another
 * page is needed. Initialize_PageNumber resets the cursor, the page count, the end-text flag and
 * the widths. It has to run before each new print pass, because the instance keeps this state
 * between passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Frame.MyControls
{
    /// <summary>
    /// Prints the visible columns and rows of a DataGridView page by page (dgvToolButton's print
    /// and preview): title, header text, column headers on every page, the rows, the end text after
    /// the last row, and the page number.
    /// </summary>
    public class DataGridViewPrinter
    {
        private readonly DataGridView dgv;
        private readonly PrintDocument doc;
        private readonly bool centerOnPage, withTitle, withPaging, autoColumnWidth;
        private readonly string titleText, headerText, endText;
        private readonly Font titleFont, cellFont, headerFont;
        private readonly Color titleColor;
        /// <summary>
        /// Both lists are filled once in the constructor, so later changes to the grid's rows or
        /// visible columns do not reach this printer.
        /// </summary>
        private readonly List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
        private readonly List<DataGridViewRow> rows = new List<DataGridViewRow>();
        private float[] widths;
        /// <summary>
        /// Index into rows of the next row to print. It carries over from one page call to the
        /// next.
        /// </summary>
        private int rowIndex;
        private int pageNumber;
        /// <summary>
        /// Becomes true once the end text has been drawn, or at once when there is no end text.
        /// After that no further page is asked for.
        /// </summary>
        private bool endPrinted;

        public DataGridViewPrinter(DataGridView dgv, PrintDocument doc, bool centerOnPage, bool withTitle,
            string titleText, string headerText, string endText, Font titleFont, Color titleColor,
            bool withPaging, bool autoColumnWidth, int tableFontSize)
        {
            this.dgv = dgv;
            this.doc = doc;
            this.centerOnPage = centerOnPage;
            this.withTitle = withTitle;
            this.titleText = titleText ?? "";
            this.headerText = headerText ?? "";
            this.endText = endText ?? "";
            this.titleFont = titleFont;
            this.titleColor = titleColor;
            this.withPaging = withPaging;
            this.autoColumnWidth = autoColumnWidth;
            // A tableFontSize of zero or less falls back on the grid's own font size. Headers use
            // the same size in bold.
            cellFont = new Font(dgv.Font.FontFamily, tableFontSize > 0 ? tableFontSize : dgv.Font.Size);
            headerFont = new Font(cellFont, FontStyle.Bold);

            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Visible) columns.Add(c);
            // Sorting by DisplayIndex follows the order the user sees after dragging columns, not
            // the order of the collection.
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            foreach (DataGridViewRow r in dgv.Rows)
                if (r.Visible && !r.IsNewRow) rows.Add(r);
        }

        public void Initialize_PageNumber()
        {
            pageNumber = 0;
            rowIndex = 0;
            endPrinted = false;
            widths = null;
        }

        private static string CellText(DataGridViewCell cell)
        {
            object v = cell.FormattedValue;
            return v == null ? "" : v.ToString();
        }

        /// <summary>
        /// Each width is the grid column's width, or, with autoColumnWidth, the widest measured
        /// header or cell text plus 6 units. For example, widths 300, 200 and 100 make 600; on a
        /// 500-wide page each is scaled by 500/600, giving 250, about 166.7 and about 83.3.
        /// </summary>
        private void MeasureColumns(Graphics g, float pageWidth)
        {
            widths = new float[columns.Count];
            float total = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                float w = columns[i].Width;
                if (autoColumnWidth)
                {
                    w = g.MeasureString(columns[i].HeaderText, headerFont).Width;
                    foreach (DataGridViewRow r in rows)
                        w = Math.Max(w, g.MeasureString(CellText(r.Cells[columns[i].Index]), cellFont).Width);
                    w += 6;
                }
                widths[i] = w;
                total += w;
            }
            // Columns wider than the page all shrink by the same ratio.
            if (total > pageWidth && total > 0)
                for (int i = 0; i < widths.Length; i++) widths[i] *= pageWidth / total;
        }

        /// <summary>Draws one page; true while pages remain.</summary>
        public bool DrawDataGridView(Graphics g)
        {
            // The printable area is the page bounds minus the margins, and it is read from
            // DefaultPageSettings.
            PageSettings ps = doc.DefaultPageSettings;
            RectangleF area = new RectangleF(ps.Margins.Left, ps.Margins.Top,
                ps.Bounds.Width - ps.Margins.Left - ps.Margins.Right,
                ps.Bounds.Height - ps.Margins.Top - ps.Margins.Bottom);
            // Widths are measured only on the first page of a pass, so every page uses the same
            // column widths.
            if (widths == null) MeasureColumns(g, area.Width);

            float tableWidth = 0;
            foreach (float w in widths) tableWidth += w;
            // When centred, a 400-wide table in a 500-wide area starts 50 units right of the
            // margin. MeasureColumns has already scaled any wider table down to the area width.
            float left = centerOnPage ? area.Left + (area.Width - tableWidth) / 2 : area.Left;
            float y = area.Top;
            // With paging, the bottom limit moves up by one line height plus 4, so rows never
            // cover the page number drawn at the foot.
            float bottom = area.Bottom - (withPaging ? cellFont.GetHeight(g) + 4 : 0);
            pageNumber++;

            // The title and the header text appear only on page 1; later pages start with the
            // column headers.
            if (withTitle && titleText != "" && pageNumber == 1)
            {
                SizeF s = g.MeasureString(titleText, titleFont, (int)area.Width);
                using (Brush b = new SolidBrush(titleColor))
                    g.DrawString(titleText, titleFont, b, new RectangleF(area.Left + (area.Width - s.Width) / 2, y, s.Width + 1, s.Height));
                y += s.Height + 4;
            }
            if (headerText != "" && pageNumber == 1)
            {
                SizeF s = g.MeasureString(headerText, cellFont, (int)area.Width);
                g.DrawString(headerText, cellFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, s.Height));
                y += s.Height + 4;
            }

            // Each row is one line of the cell font plus 6 units tall. NoWrap with ellipsis
            // trimming keeps long text on one line inside its cell.
            float rowHeight = cellFont.GetHeight(g) + 6;
            StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // Column headers on every page.
            float x = left;
            for (int i = 0; i < columns.Count; i++)
            {
                RectangleF cell = new RectangleF(x, y, widths[i], rowHeight);
                g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(columns[i].HeaderText, headerFont, Brushes.Black, cell, sf);
                x += widths[i];
            }
            y += rowHeight;

            // Remembers where this page began, so the end-text step can tell whether this page
            // printed any rows.
            int firstRow = rowIndex;
            // Rows are drawn while a whole row still fits above bottom. For example, with
            // rowHeight 20, y 100 and bottom 165, rows start at 100, 120 and 140; the next one
            // would end at 180, so it goes to the next page.
            while (rowIndex < rows.Count && y + rowHeight <= bottom)
            {
                DataGridViewRow r = rows[rowIndex];
                x = left;
                for (int i = 0; i < columns.Count; i++)
                {
                    RectangleF cell = new RectangleF(x, y, widths[i], rowHeight);
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    g.DrawString(CellText(r.Cells[columns[i].Index]), cellFont, Brushes.Black, cell, sf);
                    x += widths[i];
                }
                y += rowHeight;
                rowIndex++;
            }

            bool more = rowIndex < rows.Count;
            // After the last row, the end text is drawn if it fits 4 units below the table. If it
            // does not fit, more stays true. The next call then draws only the column headers, so
            // rowIndex equals firstRow, and the end text is printed there whether or not it fits.
            // Empty end text is simply marked as done.
            if (!more && !endPrinted)
            {
                if (endText == "")
                    endPrinted = true;
                else
                {
                    SizeF s = g.MeasureString(endText, cellFont, (int)area.Width);
                    if (y + 4 + s.Height <= bottom || rowIndex == firstRow)
                    {
                        g.DrawString(endText, cellFont, Brushes.Black, new RectangleF(area.Left, y + 4, area.Width, s.Height));
                        endPrinted = true;
                    }
                }
                more = !endPrinted;
            }

            // The page number is centred in the strip kept free at the bottom of the area.
            if (withPaging)
            {
                string page = "第 " + pageNumber + " 页";
                SizeF s = g.MeasureString(page, cellFont);
                g.DrawString(page, cellFont, Brushes.Black, area.Left + (area.Width - s.Width) / 2, area.Bottom - s.Height);
            }
            // True means this instance expects another call to draw the next page.
            return more;
        }
    }
}
