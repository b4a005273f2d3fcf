/*
 * Merges receipt files into a single PDF. PDF inputs are copied page by page. Images are first
 * turned into an in-memory PDF with one page per image or TIFF frame, and that PDF is then copied
 * the same way. Whether a file is a PDF or a TIFF is decided by its first bytes, not its
 * extension, while IsConvertible gives callers a quick check by extension only. Images are shrunk
 * to fit an A4 page in either orientation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.codec;

namespace Lanvitra.Basis.Util
{
    public static class BelegPdfExport
    {
        /// <summary>
        /// Compared case-insensitively, so ".PDF" and ".Jpg" also pass.
        /// </summary>
        private static readonly string[] ConvertibleExtensions
            = { ".pdf", ".png", ".jpg", ".jpeg", ".tif", ".tiff", ".bmp", ".gif" };
        private static readonly Rectangle MaxPageSize = iTextSharp.text.PageSize.A4;

        public static bool IsConvertible(string strFileName)
        {
            string strExtension = UtilCol.GetOriginalExtension(strFileName);
            return ConvertibleExtensions.Contains(strExtension, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Pages appear in the order of files, and FileMode.Create replaces an existing target.
        /// doc.Open has to come before the first AddPage, and doc.Close inside the using writes the
        /// finished PDF before the stream is disposed.
        /// </summary>
        public static void CreatePdf(IList<string> files, string targetPdf)
        {
            var doc = new Document();
            using (var outputStream = new FileStream(targetPdf, FileMode.Create))
            {
                var pdf = new PdfSmartCopy(doc, outputStream);

                doc.Open();

                foreach (var file in files)
                {
                    if (IsPdf(file))
                    {
                        // Wichtig: Immer mit PdfSmartCopy, CloneFont()-Funktion von PdfCopy im nachfolgenden Code kann bisher bei einigen Distributionen/Installationen eine Exception abwerfen
                        // Fehler bisher verursacht durch Pdfs, die von Paperscan/Epson WIA PagePrinter-Treiber gescannt wurden
                        AddPdfPages(pdf, new PdfReader(file));
                    }
                    else
                    {
                        // Any file without the PDF signature takes the image path, including files
                        // shorter than four bytes.
                        var image = ImageToPdf(file);
                        AddPdfPages(pdf, new PdfReader(image));
                    }
                }

                doc.Close();
            }
        }

        /// <summary>
        /// Page numbers in iTextSharp start at 1. FreeReader releases the copy's ties to this
        /// reader once all its pages are in, and the finally closes the reader even if a page
        /// fails.
        /// </summary>
        private static void AddPdfPages(PdfCopy copy, PdfReader reader)
        {
            try
            {
                for (var i = 1; i <= reader.NumberOfPages; i++)
                {
                    copy.AddPage(copy.GetImportedPage(reader, i));
                }

                copy.FreeReader(reader);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Each image becomes its own page, sized exactly to the scaled image with no margins, so
        /// nothing is padded or cropped. The first image opens the document and later ones start a
        /// new page; the order matters because page size and margins apply to the page begun next.
        /// CloseStream = false keeps the MemoryStream usable after doc.Close so that ToArray can
        /// read it.
        /// </summary>
        private static byte[] ImageToPdf(string imageFile)
        {
            using (var stream = new MemoryStream())
            {
                var doc = new Document();
                var writer = PdfWriter.GetInstance(doc, stream);
                writer.CloseStream = false;

                foreach (var image in LoadImages(imageFile))
                {
                    ScaleToPageSize(image);
                    doc.SetPageSize(new Rectangle(image.ScaledWidth, image.ScaledHeight));
                    doc.SetMargins(0, 0, 0, 0);
                    if (doc.IsOpen())
                    {
                        doc.NewPage();
                    }
                    else
                    {
                        doc.Open();
                    }

                    image.SetAbsolutePosition(0, 0);
                    doc.Add(image);
                }

                doc.Close();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Lazy: a non-TIFF file yields one image, and a TIFF yields each frame in turn. The
        /// finally closes the file when enumeration ends or when foreach disposes the iterator
        /// early.
        /// </summary>
        private static IEnumerable<Image> LoadImages(string imageFile)
        {
            if (!IsTiff(imageFile))
            {
                yield return Image.GetInstance(imageFile);
                yield break;
            }

            var ra = new RandomAccessFileOrArray(imageFile);
            try
            {
                var pageCount = TiffImage.GetNumberOfPages(ra);
                for (var i = 1; i <= pageCount; i++)
                {
                    yield return TiffImage.GetTiffImage(ra, i);
                }
            }
            finally
            {
                ra.Close();
            }
        }

        /// <summary>
        /// Images with DPI values are converted from pixels to points: 2480 x 3508 px at 300 DPI
        /// gives 595.2 x 841.92 pt. A4 here is 595 x 842 pt, so the width is too large and
        /// ScaleToFit shrinks the image proportionally. Images without DPI keep their pixel size as
        /// points.
        /// </summary>
        private static void ScaleToPageSize(Image image)
        {
            if (image.DpiX > 0 && image.DpiY > 0)
            {
                // Bilder die von einem Scanner stammen, als 72DPI interpretieren (passt nur so gut zu deren Bildgröße)
                // Evtl. muss hier Aufloesung aus Scan-Einstellung uebergeben werden (300DPI ist aber auch bisher die DefaultEinstellung)
                // 72 DPI sind Pixels per inch. Print points are the same thing: there are 72 print points per inch.
                image.ScaleAbsolute(image.Width * 72 / image.DpiX, image.Height * 72 / image.DpiY);
            }

            // Landscape images are checked against A4 turned sideways, so a wide scan is not
            // shrunk to portrait width.
            var landscape = image.ScaledWidth > image.ScaledHeight;
            var maxWidth = landscape ? MaxPageSize.Height : MaxPageSize.Width;
            var maxHeight = landscape ? MaxPageSize.Width : MaxPageSize.Height;

            // Nur skalieren wenn Bild auch wirklich größer
            if (image.ScaledWidth > maxWidth || image.ScaledHeight > maxHeight)
            {
                image.ScaleToFit(maxWidth, maxHeight);
            }
        }

        /// <summary>
        /// Compares the first four bytes with a fixed signature; ReadHeader returns an empty array
        /// for shorter files, which then fail the length test.
        /// </summary>
        private static bool IsPdf(string file)
        {
            var buffer = ReadHeader(file, 4);
            return buffer.Length == 4
                && buffer[0] == 0x25 && buffer[1] == 0x50 && buffer[2] == 0x44 && buffer[3] == 0x46;
        }

        /// <summary>
        /// Accepts either of two fixed four-byte signatures.
        /// </summary>
        private static bool IsTiff(string file)
        {
            var buffer = ReadHeader(file, 4);
            return buffer.Length == 4
                && ((buffer[0] == 0x49 && buffer[1] == 0x49 && buffer[2] == 0x2A && buffer[3] == 0x0)
                || (buffer[0] == 0x4D && buffer[1] == 0x4D && buffer[2] == 0x0 && buffer[3] == 0x2A));
        }

        /// <summary>
        /// A file shorter than length yields an empty array rather than a partial buffer.
        /// </summary>
        private static byte[] ReadHeader(string file, int length)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[length];
                var cb = stream.Read(buffer, 0, length);
                return cb == length ? buffer : new byte[0];
            }
        }
    }
}
