// Stand-in part of PdfiumViewer: the PrintDocument that PdfDocument.CreatePrintDocument hands out. Each
// page is rendered by pdfium and drawn onto the printer page.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace PdfiumViewer
{
    internal class PdfPrintDocument : PrintDocument
    {
        private const double PrintDpi = 200;
        private readonly PdfDocument m_document;
        private readonly PdfPrintMode m_printMode;
        private int m_page;
        private int m_lastPage;

        public PdfPrintDocument(PdfDocument document, PdfPrintMode printMode)
        {
            m_document = document;
            m_printMode = printMode;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Page numbers in the printer settings count from 1, the document's from 0.
            m_page = 0;
            m_lastPage = m_document.PageCount - 1;
            if (PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                m_page = Math.Max(PrinterSettings.FromPage, 1) - 1;
                m_lastPage = Math.Min(PrinterSettings.ToPage, m_document.PageCount) - 1;
            }
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            if (m_page > m_lastPage)
            {
                e.HasMorePages = false;
                return;
            }

            var size = m_document.PageSizes[m_page];
            var bounds = e.PageBounds;
            // A landscape page on portrait paper (or the other way round) is turned to fit.
            bool turn = (size.Width > size.Height) != (bounds.Width > bounds.Height);
            using (var image = m_document.Render(m_page, PrintDpi / 72.0, turn ? 90 : 0))
            {
                float ratio = Math.Min(bounds.Width / (float)image.Width, bounds.Height / (float)image.Height);
                float left = 0, top = 0;
                if (m_printMode == PdfPrintMode.CutMargin)
                {
                    // The graphics origin lies at the printable area; shift back to the paper's corner.
                    left = -e.PageSettings.HardMarginX;
                    top = -e.PageSettings.HardMarginY;
                }
                e.Graphics.DrawImage(image, new RectangleF(left, top, image.Width * ratio, image.Height * ratio));
            }

            m_page++;
            e.HasMorePages = m_page <= m_lastPage;
        }
    }
}
