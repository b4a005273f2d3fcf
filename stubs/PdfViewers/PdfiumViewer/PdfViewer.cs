// Stand-in for PdfiumViewer.PdfViewer (the embeddable viewer control of the Windows pdfium wrapper, not to
// be had here): a scrolling control that paints one page at a time, rendered by pdfium through PdfDocument,
// with the zoom, page, rotation, print and save members VALVAREX calls. Pages count from 1.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfViewer : ScrollableControl
    {
        private const double ScreenDpi = 96;
        private const float ZoomStep = 1.25f;

        private Bitmap m_image;
        private PdfDocument m_document;
        private int m_currentPage = 1;
        private float m_zoom = 1f;
        private bool m_zoomFit = true;
        private int m_rotation;

        public PdfViewer()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public PdfDocument Document
        {
            get { return m_document; }
            set
            {
                m_document = value;
                m_currentPage = 1;
                m_rotation = 0;
                ShowPage();
            }
        }

        public int GetPageCount()
        {
            return m_document == null ? 0 : m_document.PageCount;
        }

        public int GetCurrentPage()
        {
            return m_currentPage;
        }

        public void SetCurrentPage(int page)
        {
            if (m_document == null || page < 1 || page > m_document.PageCount)
                return;
            m_currentPage = page;
            ShowPage();
        }

        public void ZoomIn()
        {
            m_zoom = Math.Min(CurrentZoom() * ZoomStep, 8f);
            m_zoomFit = false;
            ShowPage();
        }

        public void ZoomOut()
        {
            m_zoom = Math.Max(CurrentZoom() / ZoomStep, 0.1f);
            m_zoomFit = false;
            ShowPage();
        }

        public void ZoomFit()
        {
            m_zoomFit = true;
            ShowPage();
        }

        public void RotateLeft()
        {
            m_rotation = (m_rotation + 270) % 360;
            ShowPage();
        }

        public void RotateRight()
        {
            m_rotation = (m_rotation + 90) % 360;
            ShowPage();
        }

        public void PrintDocument()
        {
            if (m_document == null)
                return;
            using (var dialog = new PrintDialog())
            using (var printDocument = m_document.CreatePrintDocument(PdfPrintMode.CutMargin))
            {
                dialog.AllowSomePages = true;
                dialog.Document = printDocument;
                dialog.PrinterSettings.FromPage = 1;
                dialog.PrinterSettings.ToPage = m_document.PageCount;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    printDocument.Print();
            }
        }

        public void SaveDocument()
        {
            if (m_document == null)
                return;
            using (var dialog = new SaveFileDialog { Filter = "PDF-Dateien (*.pdf)|*.pdf", DefaultExt = "pdf" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    m_document.Save(dialog.FileName);
            }
        }

        // Zoom 1 shows the page at its printed size on a 96 dpi screen.
        private float CurrentZoom()
        {
            if (!m_zoomFit || m_document == null || m_document.PageCount == 0)
                return m_zoom;
            var size = m_document.PageSizes[m_currentPage - 1];
            float width = m_rotation % 180 == 0 ? size.Width : size.Height;
            float height = m_rotation % 180 == 0 ? size.Height : size.Width;
            var client = ClientSize;
            float fit = Math.Min(client.Width / width, client.Height / height) * 72f / (float)ScreenDpi;
            return fit > 0 ? fit : m_zoom;
        }

        private void ShowPage()
        {
            var old = m_image;
            m_image = null;
            if (old != null)
                old.Dispose();
            if (m_document != null && m_document.PageCount > 0)
            {
                double scale = CurrentZoom() * ScreenDpi / 72.0;
                m_image = m_document.Render(m_currentPage - 1, scale, m_rotation);
            }
            AutoScrollMinSize = m_image == null ? Size.Empty : m_image.Size;
            Invalidate();
        }

        // The page is centred while it is smaller than the control, else it scrolls.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_image == null)
                return;
            int left = Math.Max((ClientSize.Width - m_image.Width) / 2, 0) + AutoScrollPosition.X;
            int top = Math.Max((ClientSize.Height - m_image.Height) / 2, 0) + AutoScrollPosition.Y;
            e.Graphics.DrawImage(m_image, left, top, m_image.Width, m_image.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_zoomFit && m_document != null)
                ShowPage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_image != null)
            {
                m_image.Dispose();
                m_image = null;
            }
            base.Dispose(disposing);
        }
    }
}
