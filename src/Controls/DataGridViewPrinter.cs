/*
 * Prints a DataGridView across several pages by being called once per page, normally from a
 * PrintPage handler that sets HasMorePages to the returned value. CurrentRow and PageNumber carry
 * over between calls, so each page starts at the first row not yet drawn. The header row is drawn
 * again on every page. Both counters are reset when the document begins printing.
 */
namespace BelbeTix.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Paints a DataGridView page by page from a PrintPage handler: title, header row, then as
    /// many rows as fit. Columns wider than the page are scaled down to the page width.
    /// </summary>
    public class DataGridViewPrinter
    {
        private DataGridView TheDataGridView;
        private PrintDocument ThePrintDocument;
        private bool IsCenterOnPage;
        private bool IsWithTitle;
        private string TheTitleText;
        private Font TheTitleFont;
        private Color TheTitleColor;
        private bool IsWithPaging;

        /// <summary>
        /// Index of the next grid row to draw; a row that does not fit is left for the next page.
        /// </summary>
        private int CurrentRow = 0;
        private int PageNumber = 0;

        public DataGridViewPrinter(DataGridView aDataGridView, PrintDocument aPrintDocument, bool CenterOnPage, bool WithTitle, string aTitleText, Font aTitleFont, Color aTitleColor, bool WithPaging)
        {
            TheDataGridView = aDataGridView;
            ThePrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;
            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;
            IsWithPaging = WithPaging;
            // The document prints again from the first row each time it starts (preview, then print).
            ThePrintDocument.BeginPrint += delegate { CurrentRow = 0; PageNumber = 0; };
        }

        /// <summary>
        /// Draws one page. Returns true while rows are left for another page.
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            PageSettings ps = ThePrintDocument.DefaultPageSettings;
            float left = ps.Margins.Left, top = ps.Margins.Top;
            float width = ps.Bounds.Width - ps.Margins.Left - ps.Margins.Right;
            float bottom = ps.Bounds.Height - ps.Margins.Bottom;

            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            float total = 0;
            foreach (DataGridViewColumn c in TheDataGridView.Columns)
            {
                if (c.Visible) { cols.Add(c); total += c.Width; }
            }
            // Example: visible columns of 1000 units against a printable width of 750 give scale
            // 0.75, so a 200-wide column prints 150 wide; with 500 units the scale stays 1 and
            // centering adds 125 to left.
            float scale = total > width ? width / total : 1f;
            if (IsCenterOnPage && total * scale < width) left += (width - total * scale) / 2;

            Font font = TheDataGridView.Font;
            // Font height plus 6 units of padding; header and data rows use the same height.
            float rowHeight = font.GetHeight(g) + 6;
            float y = top;
            PageNumber++;

            if (IsWithTitle)
            {
                using (Brush b = new SolidBrush(TheTitleColor))
                {
                    g.DrawString(TheTitleText, TheTitleFont, b, left, y);
                }
                y += TheTitleFont.GetHeight(g) + 4;
            }
            if (IsWithPaging)
            {
                // The page-number line takes the last row slot above the bottom margin, and bottom
                // is raised so no data row overlaps it.
                g.DrawString("第 " + PageNumber + " 页", font, Brushes.Black, left, bottom - rowHeight);
                bottom -= rowHeight;
            }

            // Cell text stays on one line and is cut with an ellipsis when wider than its cell.
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.LineAlignment = StringAlignment.Center;

            // Header row
            float x = left;
            foreach (DataGridViewColumn c in cols)
            {
                RectangleF r = new RectangleF(x, y, c.Width * scale, rowHeight);
                g.FillRectangle(Brushes.LightGray, r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                g.DrawString(c.HeaderText, font, Brushes.Black, r, sf);
                x += r.Width;
            }
            y += rowHeight;

            while (CurrentRow < TheDataGridView.Rows.Count)
            {
                // Checked before drawing, so a row is either drawn whole or left, with CurrentRow
                // unchanged, for the next page.
                if (y + rowHeight > bottom) return true;
                DataGridViewRow row = TheDataGridView.Rows[CurrentRow];
                x = left;
                foreach (DataGridViewColumn c in cols)
                {
                    RectangleF r = new RectangleF(x, y, c.Width * scale, rowHeight);
                    g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                    // Cells are looked up by the column's grid index because cols holds only the
                    // visible columns; a null formatted value prints as empty.
                    g.DrawString(row.Cells[c.Index].FormattedValue == null ? "" : row.Cells[c.Index].FormattedValue.ToString(), font, Brushes.Black, r, sf);
                    x += r.Width;
                }
                y += rowHeight;
                CurrentRow++;
            }
            return false;
        }
    }
}
