/*
 * Prints a DataGridView's contents through a PrintDocument, one page per call to DrawDataGridView.
 * The first call of a job measures every header and cell (CalculateTableDimensions) and splits the
 * visible columns into page-wide ranges (BreakDocumentIntoPages). Each call then draws the page
 * number, the title and the column header, and fills rows downward until the page is full. Rows
 * run top to bottom for one column range, then start again at row 0 for the next range. The cursor
 * fields m_currentX and m_currentY, the row index and the page index carry the position between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
    public class DataGridViewPrinter
    {
        /// <summary>
        /// Extra top and bottom space on the first page of each column range, and on every page
        /// when DrawSpezialHeaderOnEveryPage is set, added on top of TobMargin and BottomMargin.
        /// </summary>
        public int TobMarginFirstPage = 0;
        public int BottomMarginFirstPage = 0;
        /// <summary>
        /// Extra top and bottom space added to the page margins on every page, only for the
        /// duration of one DrawDataGridView call.
        /// </summary>
        public int TobMargin = 0;
        public int BottomMargin = 0;
        /// <summary>
        /// Index into the grid's Columns that takes up any leftover page width; -1 means no column
        /// is stretched.
        /// </summary>
        public int StretchToFitColumn = -1;
        /// <summary>
        /// Width this column gets before page breaks are worked out; leftover space is then added
        /// to it.
        /// </summary>
        public float StretchToFitColumnMinWidth = 30;
        public bool DrawPageNumber = false;
        /// <summary>
        /// Drawn at this absolute point on the page, regardless of the margins.
        /// </summary>
        public PointF PageNumberLocation = new PointF(0, 0);
        public Font PageNumberFont;
        public bool DrawSpezialHeaderOnEveryPage = false;
        /// <summary>
        /// Invoked with the page's Graphics before the title and table are drawn; the first-page
        /// margins make room for it.
        /// </summary>
        public DrawSpezialHeaderDelegate DrawSpezialHeader;

        private DataGridView DgvSource;
        private PrintDocument PrintDocTarget;

        /// <summary>
        /// Replaced as a whole by the title property setters, never edited in place.
        /// </summary>
        private DocumentTitle DocTitle = new DocumentTitle(null, null, Color.Black);
        /// <summary>
        /// Page size and margins in hundredths of an inch, taken from the PrintDocument's default
        /// page settings in the constructor.
        /// </summary>
        private DocumentMetrics DocMetrics;

        private Font DefaultCellFont;
        private Pen CellBorderPen;
        private StringFormat DefaultStringFormat;

        private Graphics m_graphics = null;
        /// <summary>
        /// Index into DgvSource.Rows of the next row to draw; it stays put when a page fills, so
        /// the next call resumes there.
        /// </summary>
        private int m_currentRow = 0;
        /// <summary>
        /// Index into m_columnRanges of the horizontal slice of columns being printed.
        /// </summary>
        private int m_pageIdx = 0;
        /// <summary>
        /// Incremented on each call and reset to 1 whenever a call starts at row 0, so numbering
        /// restarts for each column range.
        /// </summary>
        private int m_curPageNumber = 0;
        private float m_currentX = 0, m_currentY = 0;
        private float m_columnHeaderRowHeight;
        private float[] m_rowHeights;
        private float[] m_columnWidths;

        private float m_printedWidthOfDGV = 0f;
        private float m_rowHeaderColumnWidth = 0f;
        /// <summary>
        /// Each entry is a {first, end} pair of column indices for one slice, end exclusive; hidden
        /// columns inside the range are skipped while drawing.
        /// </summary>
        private List<int[]> m_columnRanges;
        /// <summary>
        /// Parallel to m_columnRanges: the width drawn for each slice, row header column included.
        /// </summary>
        private List<float> m_pageWidths;

        private static float SpacingAfterHeader = 20f;
        private static float HorizontalCellPadding = 5f;
        private static float VerticalCellPadding = 5f;

        public string TitleText
        {
            get { return DocTitle.Text; }
            // Each setter builds a new DocumentTitle that keeps the other two values, so the three
            // properties can be set in any order.
            set { DocTitle = new DocumentTitle(value, TitleFont, TitleColor); }
        }

        public Font TitleFont
        {
            get { return DocTitle.Font; }
            set { DocTitle = new DocumentTitle(TitleText, value, TitleColor); }
        }

        public Color TitleColor
        {
            get { return DocTitle.Color; }
            set { DocTitle = new DocumentTitle(TitleText, TitleFont, value); }
        }

        public string PageNumberPrefix = String.Empty;

        public DataGridViewPrinter(DataGridView dgv, PrintDocument printDoc)
        {
            DgvSource = dgv;
            PrintDocTarget = printDoc;

            // One-pixel pen in the grid's line color, used for every cell and header border.
            CellBorderPen = new Pen(DgvSource.GridColor, 1);

            DefaultStringFormat = new StringFormat();
            DefaultStringFormat.Trimming = StringTrimming.Word;
            // Each cell later clones this format and replaces its alignment and trimming, so only
            // the flags carry over.
            DefaultStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            DefaultStringFormat.Alignment = StringAlignment.Far;
            // Prefers the column header font and falls back to the grid's default cell font; every
            // null style font later resolves to this.
            DefaultCellFont = DgvSource.ColumnHeadersDefaultCellStyle.Font ?? DgvSource.DefaultCellStyle.Font;
            PageNumberFont = DgvSource.DefaultCellStyle.Font;

            var dftMargins = PrintDocTarget.DefaultPageSettings.Margins;

            // In landscape the paper's width and height trade places, and so do the margins: the
            // top and bottom margins of the settings become left and right, and left and right
            // become top and bottom. Letter paper of 850 by 1100, for example, gives Width 1100
            // and Height 850.
            if (!PrintDocTarget.DefaultPageSettings.Landscape)
            {
                DocMetrics = new DocumentMetrics(0, 0, dftMargins.Left, dftMargins.Right, dftMargins.Top, dftMargins.Bottom);
                DocMetrics.Width = PrintDocTarget.DefaultPageSettings.PaperSize.Width;
                DocMetrics.Height = PrintDocTarget.DefaultPageSettings.PaperSize.Height;
            }
            else //Make switches when on landscape
            {
                DocMetrics = new DocumentMetrics(0, 0, dftMargins.Top, dftMargins.Bottom, dftMargins.Left, dftMargins.Right);
                DocMetrics.Height = PrintDocTarget.DefaultPageSettings.PaperSize.Width;
                DocMetrics.Width = PrintDocTarget.DefaultPageSettings.PaperSize.Height;
            }

            // Sizes the per-row and per-column arrays from the grid's counts at this moment.
            ResetDocument();
        }

        ~DataGridViewPrinter()
        {
        }

        /// <summary>
        /// Draws one page and returns true while another page must follow, false once the last
        /// column range is done or printing failed. The margins are raised for this call and
        /// lowered again in the finally block, so DocMetrics always returns to its base values.
        /// With a base top of 100, TobMargin 20 and TobMarginFirstPage 50, the first page starts at
        /// 170 and later pages at 120.
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            Boolean finish = false;
            m_graphics = g;
            m_curPageNumber++;
            DocMetrics.TopMargin += TobMargin;
            DocMetrics.BottomMargin += BottomMargin;

            // A call starting at row 0 is the first page of a column range, not only of the whole
            // job.
            bool fPageBegin = m_currentRow == 0;
            if (fPageBegin)
            {
                m_curPageNumber = 1;
                DrawSpezialHeader?.Invoke(m_graphics);
                DocMetrics.TopMargin += TobMarginFirstPage;
                DocMetrics.BottomMargin += BottomMarginFirstPage;
            }
            //Draw spezial Header when needed
            if (DrawSpezialHeaderOnEveryPage && !fPageBegin)
            {
                DrawSpezialHeader?.Invoke(m_graphics);
                DocMetrics.TopMargin += TobMarginFirstPage;
                DocMetrics.BottomMargin += BottomMarginFirstPage;
            }
            try
            {
                //Prepare document for printing , this section will pe preformed
                //only at the beginning of the print job
                if (m_pageIdx == 0 && m_currentRow == 0)
                {
                    PrepareDocumentForPrinting();
                }

                DrawStaticPageElements();
                finish = DrawOnePage();
            }
            catch (Exception exc)
            {
                // On any failure the user sees a message box and false ends the job; the finally
                // block still runs and resets the state.
                MessageBox.Show("Printing failed: " + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                DocMetrics.TopMargin -= TobMargin;
                DocMetrics.BottomMargin -= BottomMargin;
                if (fPageBegin)
                {
                    DocMetrics.TopMargin -= TobMarginFirstPage;
                    DocMetrics.BottomMargin -= BottomMarginFirstPage;
                }

                if (DrawSpezialHeaderOnEveryPage && !fPageBegin)
                {
                    DocMetrics.TopMargin -= TobMarginFirstPage;
                    DocMetrics.BottomMargin -= BottomMarginFirstPage;
                }

                // Once the job has finished or failed, the row and page state and the measurement
                // arrays are cleared, so the same instance can print again.
                if (!finish)
                {
                    ResetDocument();
                }
            }

            return finish;
        }

        /// <summary>
        /// Clears row, page and slice state and reallocates the arrays to the grid's current row
        /// and column counts.
        /// </summary>
        private void ResetDocument()
        {
            m_pageIdx = 0;
            m_currentRow = 0;
            m_rowHeaderColumnWidth = 0f;
            m_rowHeights = new float[DgvSource.Rows.Count];
            m_columnWidths = new float[DgvSource.Columns.Count];
            m_columnRanges = new List<int[]>();
            m_pageWidths = new List<float>();
        }

        private Font UseDefaultFontIfNull(Font fontToTry)
        {
            return fontToTry ?? DefaultCellFont;
        }

        private SolidBrush SolidBrushFromForeColor(Color foreColor)
        {
            if (foreColor.IsEmpty)
            {
                foreColor = DgvSource.DefaultCellStyle.ForeColor;
            }
            return new SolidBrush(foreColor);
        }

        private SolidBrush SolidBrushFromBackColor(Color backColor)
        {
            if (backColor.IsEmpty)
            {
                backColor = DgvSource.DefaultCellStyle.BackColor;
            }
            return new SolidBrush(backColor);
        }

        private StringAlignment ContentAlignmentToStringAlignment(DataGridViewContentAlignment contentAlignment)
        {
            // Goes by the enum member's name: any Right variant maps to Far, any Center variant to
            // Center, and everything else, NotSet included, to Near.
            string temp = contentAlignment.ToString();

            if (temp.Contains("Right")) return StringAlignment.Far;
            if (temp.Contains("Center")) return StringAlignment.Center;

            return StringAlignment.Near;
        }

        private StringFormat NewStringFormatWithAlignment(DataGridViewContentAlignment contentAlignment)
        {
            // A clone keeps the shared default format unchanged while each caller sets its own
            // alignment and ellipsis trimming.
            var form = (StringFormat)DefaultStringFormat.Clone();
            form.Alignment = ContentAlignmentToStringAlignment(contentAlignment);
            form.Trimming = StringTrimming.EllipsisCharacter;
            return form;
        }

        /// <summary>
        /// Shrinks a cell by the padding on every side from the current cursor; a 100 by 30 cell at
        /// (50, 200) gives the text rectangle (55, 205, 90, 20).
        /// </summary>
        private RectangleF GetPaddedCellBounds(float width, float height)
        {
            return new RectangleF(m_currentX + HorizontalCellPadding, m_currentY + VerticalCellPadding,
                                width - 2 * HorizontalCellPadding, height - 2 * VerticalCellPadding);
        }

        /// <summary>
        /// Measures text with the page's Graphics, so m_graphics must already be set. The row
        /// header column is as wide as its widest text plus padding. Each row is as tall as its
        /// tallest cell in a visible column. Each column is as wide as its header or its widest
        /// visible-row cell, plus padding.
        /// </summary>
        private void CalculateTableDimensions()
        {
            #region Calculate Row Height and RowHeaderWidth  &  // 计算表格尺寸
            if (DgvSource.RowHeadersVisible)
            {
                for (int i = 0; i < DgvSource.Rows.Count; i++)
                {
                    var rowHeaderCell = DgvSource.Rows[i].HeaderCell;
                    var font = UseDefaultFontIfNull(rowHeaderCell.Style.Font);
                    var cellSize = m_graphics.MeasureString(rowHeaderCell.EditedFormattedValue.ToString() ?? String.Empty, font);

                    m_rowHeaderColumnWidth = Math.Max(m_rowHeaderColumnWidth, cellSize.Width);
                    // Row header height seeds the row height; the column loop below can only raise
                    // it.
                    m_rowHeights[i] = cellSize.Height + 2 * VerticalCellPadding;
                }

                m_rowHeaderColumnWidth += 2 * HorizontalCellPadding;
                m_printedWidthOfDGV += m_rowHeaderColumnWidth;
            }
            #endregion

            #region Calculate Height & Width
            for (int i = 0; i < DgvSource.Columns.Count; i++)
            {
                var dgvCol = DgvSource.Columns[i];
                var fontHeader = UseDefaultFontIfNull(dgvCol.HeaderCell.Style.Font);
                var cellHeaderSize = m_graphics.MeasureString(dgvCol.HeaderText, fontHeader);
                var height = cellHeaderSize.Height + 2 * VerticalCellPadding;

                if (m_columnHeaderRowHeight < height)
                {
                    m_columnHeaderRowHeight = height;
                }

                // Width is worked out for hidden columns too, but they are skipped when pages are
                // broken and drawn.
                var maxColumnWidth = cellHeaderSize.Width;
                for (int j = 0; j < DgvSource.Rows.Count; j++)
                {
                    if (DgvSource.Rows[j].Visible)
                    {
                        var cell = DgvSource.Rows[j].Cells[i];
                        var font = UseDefaultFontIfNull(cell.Style.Font);
                        var cellSize = m_graphics.MeasureString(cell.EditedFormattedValue.ToString() ?? String.Empty, font);
                        height = cellSize.Height + 2 * VerticalCellPadding;

                        // Only visible columns affect row height, since hidden columns are never
                        // drawn.
                        if (dgvCol.Visible)
                        {
                            m_rowHeights[j] = Math.Max(m_rowHeights[j], height);
                        }

                        maxColumnWidth = Math.Max(maxColumnWidth, cellSize.Width);
                    }
                }
                maxColumnWidth += 2 * HorizontalCellPadding;
                m_columnWidths[i] = maxColumnWidth;

                if (dgvCol.Visible)
                {
                    if (i != StretchToFitColumn)
                        m_printedWidthOfDGV += maxColumnWidth;
                }
            }
            #endregion
        }

        /// <summary>
        /// Walks the visible columns from left to right and starts a new page slice when the next
        /// column would overflow the printable width. The row header width counts on every slice.
        /// When a slice is closed, its leftover width goes to the stretch column if that column
        /// lies in the slice, otherwise to the slice's last column, so every full slice fills the
        /// page.
        /// </summary>
        private void BreakDocumentIntoPages()
        {
            // The stretch column starts from its minimum width and gains only leftover space.
            if (StretchToFitColumn != -1)
                m_columnWidths[StretchToFitColumn] = StretchToFitColumnMinWidth;

            #region Calculate Page Breaks  //计算分页符
            float widthSoFar = m_rowHeaderColumnWidth;
            var pageWidth = DocMetrics.PrintableWidth;
            var pageStartIdx = 0;
            var pageEndIdx = 0;
            int totalPages = 1;
            for (int i = 0; i < m_columnWidths.Length; i++)
            {
                if (DgvSource.Columns[i].Visible)
                {
                    if (widthSoFar + m_columnWidths[i] > pageWidth)
                    {
                        // Example with page width 700, row header 50 and columns of 200, 300 and
                        // 250: the running width reaches 550, the third column would make 800, so
                        // the 150 left over goes to column 1 (300 becomes 450) and the next slice
                        // starts at 50 + 250 = 300.
                        if (StretchToFitColumn >= pageStartIdx && StretchToFitColumn < i && StretchToFitColumn != -1 && DgvSource.Columns[StretchToFitColumn].Visible)
                            m_columnWidths[StretchToFitColumn] += pageWidth - widthSoFar;
                        else
                            m_columnWidths[pageEndIdx] += pageWidth - widthSoFar;

                        // A column wider than a whole page is cut to the page width so it fits a
                        // slice of its own.
                        if (m_columnWidths[i] > pageWidth)
                            m_columnWidths[i] = pageWidth;

                        widthSoFar = m_rowHeaderColumnWidth + m_columnWidths[i];
                        pageStartIdx = i;
                        totalPages++;
                    }
                    else
                    {
                        widthSoFar += m_columnWidths[i];
                    }
                    pageEndIdx = i;
                }
            }

            // A table that fits on one page is widened to exactly the page width; when there are
            // several slices, the last one is not widened.
            if (totalPages == 1)
            {
                if (StretchToFitColumn >= pageStartIdx && StretchToFitColumn != -1 && DgvSource.Columns[StretchToFitColumn].Visible)
                    m_columnWidths[StretchToFitColumn] += pageWidth - widthSoFar;
                else
                    m_columnWidths[pageEndIdx] += pageWidth - widthSoFar;
            }

            // Set to a multiple of the page width, so the check below holds exactly when there is
            // one slice.
            m_printedWidthOfDGV = (float)pageWidth * totalPages;
            #endregion

            #region One-Page Bundle //单页
            if (m_printedWidthOfDGV <= pageWidth)
            {
                m_pageWidths.Add(m_printedWidthOfDGV);
                // A single slice covers every column, hidden ones included, since drawing skips
                // hidden columns anyway.
                m_columnRanges.Add(new int[] { 0, DgvSource.Columns.Count });
                return;
            }
            #endregion

            #region Calculate Column Ranges and Width For Each Page//计算每页的列范围和宽度
            // This second pass counts the row header width on every page, as the first pass does.
            float tmpWidth = m_rowHeaderColumnWidth;
            int startCol = 0;
            for (int i = 0; i < DgvSource.Columns.Count; i++)
            {
                if (DgvSource.Columns[i].Visible)
                {
                    float columnWidth = m_columnWidths[i];
                    // The cast drops a fractional excess below 1, so a slice already filled to the
                    // page width by the leftover in floating point still counts as fitting.
                    if ((int)(tmpWidth + columnWidth) <= pageWidth)
                    {
                        tmpWidth += columnWidth;
                    }
                    else
                    {
                        m_columnRanges.Add(new int[] { startCol, i });
                        m_pageWidths.Add(tmpWidth);
                        startCol = i;
                        tmpWidth = m_rowHeaderColumnWidth + columnWidth;
                    }
                }
            }
            // The last open slice always runs to the end of the column list.
            m_columnRanges.Add(new int[] { startCol, DgvSource.Columns.Count });
            m_pageWidths.Add(tmpWidth);
        }
        #endregion

        private float GetPageWidth(int iPage)
        {
            // The modulo wraps the page index, so index 4 with three slices reads slice 1.
            return m_pageWidths[iPage % m_pageWidths.Count];
        }

        private int[] GetColumnRanges(int iPage)
        {
            return m_columnRanges[iPage % m_columnRanges.Count];
        }

        #region Drawing

        /// <summary>
        /// Measurement must come first: page breaking reads the column widths and the row header
        /// width it sets.
        /// </summary>
        private void PrepareDocumentForPrinting()
        {
            CalculateTableDimensions();
            BreakDocumentIntoPages();
        }

        private void PrintPageNumber(int pageNumber)
        {
            if (!DrawPageNumber)
                return;

            string text;
            if (PageNumberPrefix != String.Empty)
                text = PageNumberPrefix + pageNumber.ToString();
            else
                text = pageNumber.ToString();

            // The number is drawn before the title and table, at a fixed point outside the table
            // flow.
            m_graphics.DrawString(text, PageNumberFont, new SolidBrush(Color.Black), PageNumberLocation);
        }

        private void PrintTitle()
        {
            if (String.IsNullOrEmpty(DocTitle.Text))
                return;

            var titleFont = UseDefaultFontIfNull(DocTitle.Font);
            var size = m_graphics.MeasureString(DocTitle.Text, titleFont);
            // Centred across the printable width at the current Y; the cursor then moves below it
            // with a fixed 20-unit gap.
            var rect = new RectangleF(DocMetrics.LeftMargin, m_currentY, DocMetrics.PrintableWidth, size.Height);
            var format = NewStringFormatWithAlignment(DataGridViewContentAlignment.MiddleCenter);

            m_graphics.DrawString(DocTitle.Text, titleFont, new SolidBrush(DocTitle.Color), rect, format);

            m_currentY += size.Height + SpacingAfterHeader;
        }

        /// <summary>
        /// Draws the column header row for the current slice. The background and the black left,
        /// right and top lines span the slice's width, then each visible column's header text is
        /// drawn in its padded cell, with a border when the grid's header border style is not None.
        /// </summary>
        private void DrawTableHeader()
        {
            m_currentX = DocMetrics.LeftMargin;

            var foreBrush = SolidBrushFromForeColor(DgvSource.ColumnHeadersDefaultCellStyle.ForeColor);
            var backBrush = SolidBrushFromBackColor(DgvSource.ColumnHeadersDefaultCellStyle.BackColor);
            var font = UseDefaultFontIfNull(DgvSource.ColumnHeadersDefaultCellStyle.Font);
            var rect = new RectangleF(m_currentX, m_currentY, GetPageWidth(m_pageIdx), m_columnHeaderRowHeight);
            //Draw background for complete row header
            m_graphics.FillRectangle(backBrush, rect);

            m_graphics.DrawLine(new Pen(Color.Black), rect.Left, rect.Top, rect.Left, rect.Bottom);//左边框
            m_graphics.DrawLine(new Pen(Color.Black), rect.Right, rect.Top, rect.Right, rect.Bottom);//右边框
            m_graphics.DrawLine(new Pen(Color.Black), rect.Left, rect.Top, rect.Right, rect.Top);//上

            // The row header cell is drawn in the column header row only when row headers are
            // visible and have a border style. Visible row headers always shift the column
            // headers to the right.
            if (DgvSource.RowHeadersVisible)
            {
                if (DgvSource.RowHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                    m_graphics.DrawRectangle(CellBorderPen, m_currentX, m_currentY, m_rowHeaderColumnWidth, m_columnHeaderRowHeight);
                // Visible row headers always shift the column headers right by their width,
                // whether or not a border is drawn.
                m_currentX += m_rowHeaderColumnWidth;
            }

            // Walks the current slice's {first, end} range; hidden columns inside it add no width.
            for (int columnIndex = GetColumnRanges(m_pageIdx)[0]; columnIndex < GetColumnRanges(m_pageIdx)[1]; columnIndex++)
            {
                if (DgvSource.Columns[columnIndex].Visible)
                {
                    var columnWidth = m_columnWidths[columnIndex];
                    var format = NewStringFormatWithAlignment(DgvSource.ColumnHeadersDefaultCellStyle.Alignment);
                    var cellBounds = GetPaddedCellBounds(columnWidth, m_columnHeaderRowHeight);
                    m_graphics.DrawString(DgvSource.Columns[columnIndex].HeaderText, font, foreBrush, cellBounds, format);

                    if (DgvSource.ColumnHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                        m_graphics.DrawRectangle(CellBorderPen, m_currentX, m_currentY, columnWidth, m_columnHeaderRowHeight);

                    m_currentX += columnWidth;
                }
            }
        }

        /// <summary>
        /// Order matters: the cursor Y is reset to the top margin, then the title and the header
        /// each push it down, so rows start below the header.
        /// </summary>
        private void DrawStaticPageElements()
        {
            m_currentY = DocMetrics.TopMargin;
            PrintPageNumber(m_curPageNumber);
            PrintTitle();
            DrawTableHeader();
            m_currentY += m_columnHeaderRowHeight;
        }

        /// <summary>
        /// Draws the current row's header cell at the cursor; DrawOnePage has already put
        /// m_currentX at the left margin.
        /// </summary>
        private void DrawRowHeader()
        {
            //Cells one by one
            var cell = DgvSource.Rows[m_currentRow].HeaderCell;
            var style = cell.Style;
            var font = UseDefaultFontIfNull(style.Font);
            var foreBrush = SolidBrushFromForeColor(style.ForeColor);
            var format = NewStringFormatWithAlignment(style.Alignment);
            var cellBounds = GetPaddedCellBounds(m_rowHeaderColumnWidth, m_rowHeights[m_currentRow]);

            m_graphics.DrawString(cell.EditedFormattedValue.ToString(), font, foreBrush, cellBounds, format);

            if (DgvSource.CellBorderStyle != DataGridViewCellBorderStyle.None)
            {
                m_graphics.DrawRectangle(CellBorderPen, m_currentX, m_currentY, m_rowHeaderColumnWidth, m_rowHeights[m_currentRow]);
            }
        }
        private void DrawCellContents(int columnIdx, float rowHeight)
        {
            //Cells one by one
            var cell = DgvSource.Rows[m_currentRow].Cells[columnIdx];
            var columnWidth = m_columnWidths[columnIdx];
            var font = UseDefaultFontIfNull(cell.Style.Font);
            var foreBrush = SolidBrushFromForeColor(cell.Style.ForeColor);
            var alignment = cell.Style.Alignment;

            // Alignment falls back from the cell's style to the column's cell template, then to
            // the column's default style.
            if (alignment == DataGridViewContentAlignment.NotSet)
            {
                alignment = DgvSource.Columns[columnIdx].CellTemplate.Style.Alignment;

                if (alignment == DataGridViewContentAlignment.NotSet)
                {
                    alignment = DgvSource.Columns[columnIdx].DefaultCellStyle.Alignment;
                }
            }

            var format = NewStringFormatWithAlignment(alignment);
            var cellBounds = GetPaddedCellBounds(columnWidth, rowHeight);

            // Image columns stretch the image into the padded bounds; a missing or non-image value
            // leaves only the border.
            if (cell.ValueType == typeof(Image))
            {
                if (cell.Value is Image)
                    m_graphics.DrawImage((Image)cell.Value, cellBounds);
            }
            else
            {
                m_graphics.DrawString(cell.EditedFormattedValue.ToString(), font, foreBrush, cellBounds, format);
            }

            if (DgvSource.CellBorderStyle != DataGridViewCellBorderStyle.None)
            {
                m_graphics.DrawRectangle(CellBorderPen, m_currentX, m_currentY, columnWidth, rowHeight);
            }
        }
        /// <summary>
        /// Fills the row background, then draws each visible cell of the current slice, moving
        /// m_currentX right by each column's width.
        /// </summary>
        private void DrawRowContents()
        {
            var row = DgvSource.Rows[m_currentRow];
            var rowHeight = m_rowHeights[m_currentRow];
            var bounds = new RectangleF(m_currentX, m_currentY, GetPageWidth(m_pageIdx), rowHeight);
            SolidBrush backBrush;
            // The row's own back color wins; otherwise the row index picks plain or alternating
            // color, and hidden rows count in that index.
            if (!row.DefaultCellStyle.BackColor.IsEmpty)
            {
                backBrush = new SolidBrush(row.DefaultCellStyle.BackColor);
            }
            else
            {
                if (m_currentRow % 2 == 0)
                {
                    backBrush = new SolidBrush(DgvSource.DefaultCellStyle.BackColor);
                }
                else
                {
                    backBrush = new SolidBrush(DgvSource.AlternatingRowsDefaultCellStyle.BackColor);
                }
            }
            m_graphics.FillRectangle(backBrush, bounds);

            m_graphics.DrawLine(new Pen(Color.Black), bounds.Left, bounds.Top, bounds.Left, bounds.Bottom); //左边框
            m_graphics.DrawLine(new Pen(Color.Black), bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);//右边框

            for (int columnIndex = GetColumnRanges(m_pageIdx)[0]; columnIndex < GetColumnRanges(m_pageIdx)[1]; columnIndex++)
            {
                if (DgvSource.Columns[columnIndex].Visible)
                {
                    DrawCellContents(columnIndex, rowHeight);
                    m_currentX += m_columnWidths[columnIndex];
                }
            }
        }
        /// <summary>
        /// Draws visible rows from m_currentRow until one does not fit above the bottom margin or
        /// the rows run out. Hidden rows are skipped but still advance the index.
        /// </summary>
        private bool DrawOnePage()
        {
            while (m_currentRow < DgvSource.Rows.Count)
            {
                if (DgvSource.Rows[m_currentRow].Visible)
                {
                    //See if we need to print on a new page
                    if (m_currentY + m_rowHeights[m_currentRow] > (DocMetrics.Height - DocMetrics.BottomMargin))
                    {
                        m_graphics.DrawLine(new Pen(Color.Black), DocMetrics.LeftMargin, m_currentY, m_currentX, m_currentY);
                        //Leave this sub cause page is full.
                        //New page will continue from where it stopped.
                        return true;
                    }

                    m_currentX = DocMetrics.LeftMargin;
                    if (DgvSource.RowHeadersVisible)
                    {
                        DrawRowHeader();
                        m_currentX += m_rowHeaderColumnWidth;
                    }
                    //Page is not full. Print another row
                    DrawRowContents();
                    m_currentY += m_rowHeights[m_currentRow];
                }
                m_currentRow++;
            }
            // After the last row the table is closed, the row index goes back to 0 and the next
            // column slice is selected; true remains while slices are left.
            m_graphics.DrawLine(new Pen(Color.Black), DocMetrics.LeftMargin, m_currentY, m_currentX, m_currentY);
            m_currentRow = 0;
            m_pageIdx++;

            return (m_pageIdx < m_columnRanges.Count);
        }
        #endregion

        #region Classes

        private class DocumentTitle
        {
            public DocumentTitle() { }
            public DocumentTitle(string text, Font font, Color color)
            {
                Text = text;
                Font = font;
                Color = color;
            }
            public string Text;
            public Font Font;
            public Color Color;
        }

        /// <summary>
        /// Page size and margins as whole numbers in the units of the page settings.
        /// </summary>
        private class DocumentMetrics
        {
            public DocumentMetrics() { }
            public DocumentMetrics(int width, int height, int leftMargin, int rightMargin, int topMargin, int bottomMargin)
            {
                Width = width; Height = height;
                LeftMargin = leftMargin; RightMargin = rightMargin;
                TopMargin = topMargin; BottomMargin = bottomMargin;
            }

            public int Width;
            public int Height;
            public int LeftMargin;
            public int RightMargin;
            public int TopMargin;
            public int BottomMargin;
            public int PrintableWidth
            {
                // Example: a Width of 850 with margins of 100 on each side gives 650.
                get { return Width - LeftMargin - RightMargin; }
            }
            public int PrintableHeight
            {
                // Uses the current TopMargin and BottomMargin, so it reflects whatever extra
                // margins a DrawDataGridView call has added for the page being drawn.
                get { return Height - TopMargin - BottomMargin; }
            }
        }
        #endregion
    }
}
