// Stand-in for PdfiumViewer.PdfException / PdfError: why pdfium could not open a document.
using System;

namespace PdfiumViewer
{
    public enum PdfError
    {
        Unknown,
        InvalidFormat,
        PasswordProtected
    }

    public class PdfException : Exception
    {
        public PdfException(PdfError error, Exception innerException)
            : base("PDF: " + error, innerException)
        {
            Error = error;
        }

        public PdfError Error { get; private set; }
    }
}
