using System;
using System.IO;
using System.Threading;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Lanvitra.Tests.Part002
{
    /// <summary>Writes the small PDFs the VALVAREX tests work on, and a temporary folder for them.</summary>
    internal sealed class TestPdf : IDisposable
    {
        public readonly string Folder;

        public TestPdf()
        {
            Folder = Path.Combine(Path.GetTempPath(), "valvarex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        /// <summary>A PDF with one page per text; optionally a text field and an embedded file.</summary>
        public string Write(string name, string[] pageTexts, string fieldName = null,
            string attachmentName = null, string attachmentContent = null)
        {
            string path = PathOf(name);
            var document = new Document(PageSize.A4);
            using (var stream = new FileStream(path, FileMode.Create))
            {
                var writer = PdfWriter.GetInstance(document, stream);
                document.Open();
                for (int i = 0; i < pageTexts.Length; i++)
                {
                    if (i > 0)
                        document.NewPage();
                    document.Add(new Paragraph(pageTexts[i]));
                }
                if (fieldName != null)
                    writer.AddAnnotation(new TextField(writer, new Rectangle(100, 600, 300, 620), fieldName).GetTextField());
                if (attachmentName != null)
                    writer.AddFileAttachment("Rechnung", System.Text.Encoding.UTF8.GetBytes(attachmentContent), attachmentName, attachmentName);
                document.Close();
            }
            return path;
        }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        /// <summary>Runs a WinForms action on its own STA thread and hands on what it throws.</summary>
        public static void OnSta(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }
    }
}
