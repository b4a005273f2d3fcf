using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using UglyToad.PdfPig.Exceptions;
using VALVAREX;
using VALVAREX.GUI;
using Xunit;

namespace Lanvitra.Tests.Part002
{
    public class VALVAREXClassTests
    {
        private const string Rechnung =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<rsm:CrossIndustryInvoice xmlns:rsm=\"urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100\">" +
            "<rsm:ExchangedDocument>R-4711 | Müller</rsm:ExchangedDocument></rsm:CrossIndustryInvoice>";

        private static int PageCount(string path)
        {
            using (var document = UglyToad.PdfPig.PdfDocument.Open(path))
                return document.NumberOfPages;
        }

        [Fact]
        public void EncryptThenDecrypt_GivesBackThePlainDocument()
        {
            using (var pdfs = new TestPdf())
            {
                string path = pdfs.Write("beleg.pdf", new[] { "Seite eins", "Seite zwei" });

                Assert.True(VALVAREXClass.DoEncrypt(path, "eigner", "nutzer"));
                Assert.Throws<PdfDocumentEncryptedException>(() => PageCount(path));

                Assert.True(VALVAREXClass.DoDecrypt(path, "eigner", "nutzer"));
                using (var document = UglyToad.PdfPig.PdfDocument.Open(path))
                {
                    Assert.Equal(2, document.NumberOfPages);
                    Assert.Contains("Seite eins", document.GetPage(1).Text);
                }
            }
        }

        [Fact]
        public void RemovePDFPasswordAndCheckCorruption_AsksForThePasswordAndRemovesIt()
        {
            using (var pdfs = new TestPdf())
            {
                string path = pdfs.Write("geschuetzt.pdf", new[] { "Beleg" });
                Assert.True(VALVAREXClass.DoEncrypt(path, "eigner", "nutzer"));

                bool result = false;
                TestPdf.OnSta(() =>
                {
                    // Answers the password prompt as soon as it is shown.
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.OfType<PasswordAbfrage>().FirstOrDefault();
                        if (box == null)
                            return;
                        timer.Stop();
                        box.Controls.OfType<TextBox>().Single().Text = "nutzer";
                        box.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    result = VALVAREXClass.RemovePDFPasswordAndCheckCorruption(path, pdfs.Folder);
                    timer.Dispose();
                });

                Assert.True(result);
                Assert.Equal(1, PageCount(path));
            }
        }

        [Fact]
        public void RemovePDFPasswordAndCheckCorruption_AcceptsAPlainPdfAndRejectsABrokenOne()
        {
            using (var pdfs = new TestPdf())
            {
                string plain = pdfs.Write("offen.pdf", new[] { "Beleg" });
                string broken = pdfs.PathOf("kaputt.pdf");
                File.WriteAllText(broken, "%PDF-1.4 nichts weiter");

                Assert.True(VALVAREXClass.RemovePDFPasswordAndCheckCorruption(plain, pdfs.Folder));
                Assert.False(VALVAREXClass.RemovePDFPasswordAndCheckCorruption(broken, pdfs.Folder));
            }
        }

        [Fact]
        public void MergeMultiplePDFs_JoinsThePagesAlsoIntoTheOutputItself()
        {
            using (var pdfs = new TestPdf())
            {
                string a = pdfs.Write("a.pdf", new[] { "A1", "A2" });
                string b = pdfs.Write("b.pdf", new[] { "B1" });
                string merged = pdfs.PathOf("gesamt.pdf");

                Assert.True(VALVAREXClass.MergeMultiplePDFs(a + "|" + b, merged, "", "eigner"));
                Assert.Equal(3, VALVAREXClass.GetPageCountFromFile(merged));

                // "." stands for the output file, which is then read and rewritten.
                Assert.True(VALVAREXClass.MergeMultiplePDFs(".|" + b, merged, "", "eigner"));
                Assert.Equal(4, VALVAREXClass.GetPageCountFromFile(merged));
                Assert.False(File.Exists(pdfs.PathOf("tmp-gesamt.pdf")));
            }
        }

        [Fact]
        public void ToPDF_PutsAnImageOnAPageOfItsSizeAndAppendsIt()
        {
            using (var pdfs = new TestPdf())
            {
                string image = pdfs.PathOf("scan.png");
                using (var bitmap = new System.Drawing.Bitmap(200, 100))
                {
                    using (var g = System.Drawing.Graphics.FromImage(bitmap))
                        g.Clear(System.Drawing.Color.SteelBlue);
                    bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
                }
                string pdf = pdfs.PathOf("scan.pdf");

                Assert.True(VALVAREXClass.ToPDF(image, pdf, null, null, false));
                using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
                {
                    Assert.Equal(1, document.NumberOfPages);
                    Assert.Equal(200, document.GetPage(1).Width, 0);
                    Assert.Equal(100, document.GetPage(1).Height, 0);
                }

                // Appending puts the next image on a page after the existing ones.
                Assert.True(VALVAREXClass.ToPDF(image, pdf, null, null, true));
                Assert.Equal(2, PageCount(pdf));
                Assert.Equal(new[] { "scan.pdf", "scan.png" }, Directory.GetFiles(pdfs.Folder).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void IsERechnung_FindsTheEmbeddedInvoiceAndHandsItOutOnTheSecondCall()
        {
            using (var pdfs = new TestPdf())
            {
                string invoice = pdfs.Write("rechnung.pdf", new[] { "Rechnung" }, attachmentName: "factur-x.xml", attachmentContent: Rechnung);
                string plain = pdfs.Write("brief.pdf", new[] { "Brief" });

                // 006 asks with length 0 and uses only the answer.
                IntPtr length = IntPtr.Zero;
                Assert.True(VALVAREXClass.IsERechnung(invoice, new StringBuilder(), ref length));
                string expected = "CrossIndustryInvoice|" + Rechnung;
                Assert.Equal(expected.Length + 1, length.ToInt32());

                var result = new StringBuilder();
                Assert.True(VALVAREXClass.IsERechnung(invoice, result, ref length));
                Assert.Equal(expected, result.ToString());

                length = IntPtr.Zero;
                Assert.False(VALVAREXClass.IsERechnung(plain, new StringBuilder(), ref length));
                Assert.True(length.ToInt32() < 0);
            }
        }

        [Fact]
        public void AddAttachment_MakesAPdfA3WithTheInvoiceThroughGhostscript()
        {
            using (var pdfs = new TestPdf())
            {
                string source = pdfs.Write("rechnung.pdf", new[] { "Rechnung R-4711" });
                string xml = pdfs.PathOf("rechnung.xml");
                File.WriteAllText(xml, Rechnung);
                string output = pdfs.PathOf("zugferd.pdf");

                // PDFA_def_attach.ps ships beside VALVAREX.dll; gs comes from /usr/bin.
                int result = VALVAREXClass.AddAttachment(source, output, xml, AppDomain.CurrentDomain.BaseDirectory);

                Assert.Equal(0, result);
                Assert.Equal("factur-x.xml", VALVAREXClass.ListAttachmentFilesCodepage(output, -1));
                IntPtr length = IntPtr.Zero;
                Assert.True(VALVAREXClass.IsERechnung(output, new StringBuilder(), ref length));
                var reader = new PdfReader(output);
                Assert.Contains("pdfaid:part=\"3\"", Encoding.UTF8.GetString(reader.Metadata));
                reader.Close();
            }
        }

        [Fact]
        public void FillPDFwithValues_FillsTheFieldIntoTheFilledCopyBesideTheTemplate()
        {
            using (var pdfs = new TestPdf())
            {
                string template = pdfs.Write("SEPALSMHotline.pdf", new[] { "Mandat" }, fieldName: "Text7");

                // As Hotline2Dialog calls it: no output path, no password.
                VALVAREXClass.FillPDFwithValues(template, "", "m=Text7|DE12", "");

                string filled = pdfs.PathOf("SEPALSMHotline.filled.pdf");
                Assert.True(File.Exists(filled));
                var reader = new PdfReader(filled);
                Assert.Equal("DE12", reader.AcroFields.GetField("Text7"));
                reader.Close();
            }
        }

        [Fact]
        public void GetPDFFieldValues_OpensAnEncryptedFormWithItsPassword()
        {
            using (var pdfs = new TestPdf())
            {
                string path = pdfs.Write("formular.pdf", new[] { "Mandat" }, fieldName: "Text7");
                Assert.True(VALVAREXClass.DoEncrypt(path, "eigner", "nutzer"));

                var output = new StringWriter();
                TextWriter console = Console.Out;
                Console.SetOut(output);
                try
                {
                    VALVAREXClass.GetPDFFieldValues(path, "nutzer");
                }
                finally
                {
                    Console.SetOut(console);
                }
                Assert.StartsWith("Text7: ", output.ToString());
            }
        }

        [Fact]
        public void RotatePDF_TurnsLeftIntoAPositiveAngle()
        {
            using (var pdfs = new TestPdf())
            {
                string source = pdfs.Write("quer.pdf", new[] { "Seite" });
                string turned = pdfs.PathOf("gedreht.pdf");

                VALVAREXClass.RotatePDF(source, turned, -90);

                using (var document = UglyToad.PdfPig.PdfDocument.Open(turned))
                    Assert.Equal(270, document.GetPage(1).Rotation.Value);
            }
        }

        [Fact]
        public void PdfControl_ShowsTheDocumentAndTurnsItsPages()
        {
            using (var pdfs = new TestPdf())
            {
                string path = pdfs.Write("beleg.pdf", new[] { "Seite eins", "Seite zwei" });
                TestPdf.OnSta(() =>
                {
                    var viewer = new VALVAREXClass();
                    viewer.CreatePDFControl(false);
                    using (var form = new Form())
                    {
                        form.Controls.Add(viewer.GetPDFControl());
                        form.Show();
                        viewer.LoadPDFDocument(path);
                        Assert.Equal(2, viewer.GetPageCount());
                        viewer.SetCurrentPage(2);
                        Assert.Equal(2, viewer.GetCurrentPage());
                        viewer.LoadPDFDocument(null);
                        viewer.Destroy();
                    }
                });
            }
        }
    }
}
