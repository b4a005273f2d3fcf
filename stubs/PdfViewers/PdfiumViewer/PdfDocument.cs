// Stand-in for PdfiumViewer.PdfDocument (the Windows pdfium wrapper VALVAREX was built against, not to be
// had here): the members VALVAREX calls. Loading, page count, rendering and password removal are done by
// pdfium through the Docnet.Core package.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Docnet.Core;
using Docnet.Core.Exceptions;
using Docnet.Core.Models;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private byte[] m_bytes;
        private string m_password;
        // Page sizes in points (1/72 inch), as stored in the file.
        private List<SizeF> m_pageSizes = new List<SizeF>();

        public static PdfDocument Load(string path)
        {
            return Load(path, null);
        }

        public static PdfDocument Load(string path, string password)
        {
            return new PdfDocument(File.ReadAllBytes(path), password);
        }

        public static PdfDocument Load(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return new PdfDocument(memory.ToArray(), null);
            }
        }

        private PdfDocument(byte[] bytes, string password)
        {
            m_bytes = bytes;
            m_password = password;
            using (var reader = OpenReader(1.0))
            {
                for (int i = 0; i < reader.GetPageCount(); i++)
                {
                    using (var page = reader.GetPageReader(i))
                        m_pageSizes.Add(new SizeF(page.GetPageWidth(), page.GetPageHeight()));
                }
            }
        }

        public int PageCount
        {
            get { return m_pageSizes.Count; }
        }

        /// <summary>Page sizes in points, index 0 is the first page.</summary>
        public IList<SizeF> PageSizes
        {
            get { return m_pageSizes.AsReadOnly(); }
        }

        private Docnet.Core.Readers.IDocReader OpenReader(double scale)
        {
            if (m_bytes == null)
                throw new ObjectDisposedException(GetType().Name);
            try
            {
                return DocLib.Instance.GetDocReader(m_bytes, m_password, new PageDimensions(scale));
            }
            catch (DocnetLoadDocumentException e)
            {
                throw new PdfException(ErrorFromPdfium(e.Message), e);
            }
        }

        // pdfium reports why a document does not open as FPDF_ERR_* (3 format, 4 password); Docnet
        // hands the number on only in its message ("ErrorCode=n").
        private static PdfError ErrorFromPdfium(string message)
        {
            var match = Regex.Match(message ?? string.Empty, @"ErrorCode=(\d+)");
            if (match.Success)
            {
                switch (int.Parse(match.Groups[1].Value))
                {
                    case 3: return PdfError.InvalidFormat;
                    case 4: return PdfError.PasswordProtected;
                }
            }
            return PdfError.Unknown;
        }

        /// <summary>
        /// Renders one page (index 0 is the first) on white at the given scale (1 = 72 dpi), turned
        /// clockwise by rotation degrees (a multiple of 90).
        /// </summary>
        public Bitmap Render(int page, double scale, int rotation)
        {
            using (var reader = OpenReader(scale))
            using (var pageReader = reader.GetPageReader(page))
            {
                int width = pageReader.GetPageWidth();
                int height = pageReader.GetPageHeight();
                byte[] bgra = pageReader.GetImage(RenderFlags.RenderAnnotations);

                var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                    Marshal.Copy(bgra, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
                bitmap.UnlockBits(data);

                // pdfium leaves unpainted areas transparent; pages are shown and printed on white
                // paper. The turn is drawn here (libgdiplus' RotateFlip is not dependable).
                int turn = ((rotation % 360) + 360) % 360;
                bool sideways = turn == 90 || turn == 270;
                var turned = new Bitmap(sideways ? height : width, sideways ? width : height, PixelFormat.Format24bppRgb);
                using (var g = Graphics.FromImage(turned))
                {
                    g.Clear(Color.White);
                    g.TranslateTransform(turned.Width / 2f, turned.Height / 2f);
                    g.RotateTransform(turn);
                    g.DrawImage(bitmap, -width / 2f, -height / 2f, width, height);
                }
                bitmap.Dispose();
                return turned;
            }
        }

        public PrintDocument CreatePrintDocument(PdfPrintMode printMode)
        {
            return new PdfPrintDocument(this, printMode);
        }

        /// <summary>Writes the document without its password protection to path.</summary>
        public void RemovePassword(string path)
        {
            byte[] unlocked;
            try
            {
                unlocked = DocLib.Instance.Unlock(m_bytes, m_password);
            }
            catch (DocnetException e)
            {
                throw new PdfException(ErrorFromPdfium(e.Message), e);
            }
            File.WriteAllBytes(path, unlocked);
        }

        /// <summary>Writes the document as it was loaded.</summary>
        public void Save(string path)
        {
            File.WriteAllBytes(path, m_bytes);
        }

        public void Dispose()
        {
            m_bytes = null;
            m_pageSizes.Clear();
        }
    }

    public enum PdfPrintMode
    {
        // The page fills the paper; what lies under the printer's hard margin is cut off.
        CutMargin
    }
}
