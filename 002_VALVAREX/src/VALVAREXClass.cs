/*
 * Bundles PDF operations for a host program. Static methods encrypt, decrypt, merge, rotate, fill
 * forms, print, convert images and stamp backgrounds with iTextSharp, PdfPig and PdfiumViewer,
 * find XML e-invoices in PDFs or plain files, embed invoice XML through an external Ghostscript
 * process, and post invoice XML to a rendering service. Instance members manage one viewer
 * control, either an ActiveX Acrobat control or a PdfiumViewer control, chosen by CreatePDFControl
 * and recorded in IsAdobePDFControl, which most viewer methods check before acting. Attachment and
 * invoice lookups hand their text over in two calls through the static currentContent: the first
 * call stores it and reports its length plus one, and the second copies it into the caller's
 * StringBuilder and clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;
using UglyToad.PdfPig.Core;
using AxAcroPDFLib;
using PdfiumViewer;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Net.Http;
using System.Net.Http.Headers;
using VALVAREX.GUI;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;

namespace VALVAREX
{
    public class VALVAREXClass
    {
        /// <summary>
        /// Null until CreatePDFControl runs; true means adobePDF is the live control and false
        /// means chromiumPDF is. While it is null, the viewer methods return early or report 1.
        /// </summary>
        public bool? IsAdobePDFControl;

        public VALVAREXClass()
        {
            m_hAcrobatGraphics = null;
        }
        /// <summary>
        /// Encrypts the file in place. iTextSharp writes the encrypted copy to pathPDFFile plus
        /// ".enc", and that copy then overwrites the source. The finally block deletes the
        /// temporary file whether or not encryption succeeded, because tempFilename is set before
        /// anything can fail. The permissions allow printing and screen readers. On failure it
        /// shows the exception message and returns false.
        /// </summary>
        public static Boolean DoEncrypt(String pathPDFFile, String ownerPassword,
    string userPassword)
        {
            string tempFilename = null;
            try
            {
                // create tempFilename in source directory
                tempFilename = pathPDFFile + ".enc";
                // Both streams are closed when their using blocks end, which happens before
                // File.Copy overwrites the source; the input stream only shares the file for
                // reading, so overwriting it earlier would fail.
                using (Stream inputStream = new FileStream(pathPDFFile,
                    FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (Stream outputStream = new FileStream(tempFilename,
                        FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        iTextSharp.text.pdf.PdfEncryptor.Encrypt(new PdfReader(inputStream), outputStream,
                            true, userPassword, ownerPassword,
                            PdfWriter.ALLOW_SCREENREADERS | PdfWriter.ALLOW_PRINTING);
                    }
                }
                File.Copy(tempFilename, pathPDFFile, true);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                if (!String.IsNullOrEmpty(tempFilename))
                    File.Delete(tempFilename);
            }
        }

        /// <summary>
        /// Rewrites every input in place through DoDecrypt, so the source files lose their
        /// protection as a side effect. It then merges the files in list order with PdfPig's
        /// PdfMerger, writes outFile and encrypts it with the same two passwords. A failed
        /// DoDecrypt only shows a message box, and the merge still runs.
        /// </summary>
        public static void CombineMultiplePDFs(List<String> fileNames, String outFile, String userPassword,
            String ownerPassword)
        {
            foreach (var fileName in fileNames)
                DoDecrypt(fileName, ownerPassword, userPassword);

            // The merge reads the files after they were rewritten above, so it works on the
            // unprotected copies.
            var bytes = PdfMerger.Merge(fileNames.ToArray());

            File.WriteAllBytes(outFile, bytes);

            // Encryption comes last because the merged bytes carry no protection. Its return value
            // is ignored, so a failure shows only as a message box.
            DoEncrypt(outFile, ownerPassword, userPassword);
        }

        /// <summary>
        /// Takes input paths joined by '|'. An entry of "." stands for outFile itself, so an
        /// existing output can be extended. Example: ".|b.pdf" with outFile C:\x\out.pdf merges
        /// out.pdf and then b.pdf into C:\x\tmp-out.pdf, copies that over out.pdf and deletes the
        /// tmp- file. Without a "." entry the merge writes outFile directly.
        /// </summary>
        public static Boolean MergeMultiplePDFs(String pipedfileNames, String outFile, String userPassword,
            String ownerPassword)
        {
            Boolean tempFileNeeded = false;
            String tempFilename = null;
            try
            {
                String[] fileNames = pipedfileNames.Split('|');
                for (var ix = 0; ix < fileNames.Length; ++ix)
                {
                    if (fileNames[ix] == ".")
                    {
                        tempFileNeeded = true;
                        fileNames[ix] = outFile;
                    }

                }
                // When outFile is also an input, the result is written beside it under a "tmp-"
                // prefix and copied over afterwards. The directory and the name are joined with a
                // backslash.
                tempFilename = tempFileNeeded ? Path.GetDirectoryName(outFile) + "\\tmp-" + Path.GetFileName(outFile) : outFile;

                VALVAREXClass.CombineMultiplePDFs(new List<String>(fileNames), tempFilename,
                     userPassword, ownerPassword);
                if (tempFileNeeded)
                    File.Copy(tempFilename, outFile, true);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("PDFs verknüpfen fehlgeschlagen!\n" + e.Message);
                return false;
            }
            finally
            {
                // The temporary file is removed only when one was used; otherwise tempFilename is
                // the real output.
                if (tempFileNeeded && !String.IsNullOrEmpty(tempFilename))
                    File.Delete(tempFilename);
            }
        }

        /// <summary>
        /// Produces pathPDFFile from an image or from a PDF. A non-PDF source, judged only by its
        /// extension and ignoring case, is drawn on one page with zero margins, sized to the
        /// bitmap, and is encrypted when a password is given. A PDF source is copied. With append,
        /// the new content goes after the pages already in pathPDFFile, using CombineMultiplePDFs.
        /// On any failure it shows a message and returns false.
        /// </summary>
        public static Boolean ToPDF(String pathFile, String pathPDFFile, String ownerPassword,
            String userPassword, bool append)
        {
            try
            {
                string oldFile = null;
                var pathPDFisNeeded = !Path.GetExtension(pathFile).Equals(".PDF",
                    StringComparison.CurrentCultureIgnoreCase);
                Rectangle size = null;
                try
                {
                    if (pathPDFisNeeded)
                    {

                        string newFile = pathPDFFile;
                        if (append)
                        {
                            // When appending, the image PDF is first written to a "tmp-" file
                            // beside the target, so the existing target stays intact until the
                            // merge.
                            newFile = oldFile = Path.GetDirectoryName(pathPDFFile) + "\\tmp-" + Path.GetFileName(pathPDFFile);
                        }

                        // determine size
                        using (var src = new System.Drawing.Bitmap(pathFile))
                        {
                            // The pixel width and height become the page size in points, so a 600
                            // x 400 pixel image gives a 600 x 400 point page.
                            size = new Rectangle(0, 0, src.Width, src.Height);
                        }
                        Document document = new Document(size, 0, 0, 0, 0);

                        // The writer does not close the stream it is given, so it is closed here.
                        FileStream newStream = new FileStream(newFile, FileMode.Create);
                        PdfWriter write = PdfWriter.GetInstance(document, newStream);
                        if (write == null)
                            return false;
                        // AES-128 encryption is applied only when at least one of the two
                        // passwords is non-empty.
                        if (!String.IsNullOrEmpty(userPassword) || !String.IsNullOrEmpty(ownerPassword))
                            write.SetEncryption(PdfWriter.ENCRYPTION_AES_128,
                                    userPassword,
                                    ownerPassword,
                                    PdfWriter.ALLOW_SCREENREADERS | PdfWriter.ALLOW_PRINTING);
                        // Encryption has to be configured before Open, because the writer starts
                        // its output when the document opens.
                        document.Open();

                        iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(@pathFile);
                        document.NewPage();
                        document.Add(gif);
                        document.Close();
                        write.Close();
                        newStream.Close();

                    }
                    else if (append)
                    {
                        // An existing PDF source is appended directly, and it is not deleted
                        // afterwards: the finally block deletes oldFile only for converted images.
                        oldFile = pathFile;
                    }
                    else
                    {
                        // Without append, a PDF source is copied as is. File.Copy throws if
                        // pathPDFFile already exists, and that case ends in the IOException
                        // handler with false.
                        File.Copy(pathFile, pathPDFFile);
                    }
                    if (append)
                    {
                        String newFileName = null;
                        try
                        {
                            newFileName = Path.GetDirectoryName(pathPDFFile) + "\\out-" + Path.GetFileName(pathPDFFile);
                            // The existing target's pages come first and the new content second.
                            // CombineMultiplePDFs decrypts both inputs in place, so an appended
                            // source PDF is rewritten unprotected, while the merged result is
                            // encrypted with the given passwords.
                            VALVAREXClass.CombineMultiplePDFs(new List<String>(new String[] { pathPDFFile, oldFile }),
                                newFileName, userPassword, ownerPassword);
                            // The merged result replaces the target. The "out-" file is removed in
                            // the finally block even when the merge failed.
                            File.Delete(pathPDFFile);
                            File.Copy(newFileName, pathPDFFile);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("PDFs verknüpfen fehlgeschlagen!\n" + e.Message);
                            return false;
                        }
                        finally
                        {
                            if (!String.IsNullOrEmpty(newFileName))
                                File.Delete(newFileName);
                        }
                    }
                    return true;
                }
                catch (iTextSharp.text.DocumentException de)
                {
                    MessageBox.Show(de.Message);
                }
                catch (IOException ioe)
                {
                    MessageBox.Show(ioe.Message);
                }
                finally
                {
                    if (append && pathPDFisNeeded && !String.IsNullOrEmpty(oldFile))
                        File.Delete(oldFile);
                }
                return false;
            }
            catch (Exception e)
            {
                // Other exceptions end here, for example an unreadable image passed to the Bitmap
                // constructor.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        public static Boolean EncryptPDF(String pathPDFFile, String ownerPassword, String userPassword)
        {
            return (DoEncrypt(pathPDFFile, ownerPassword, userPassword));
        }

        /// <summary>
        /// Returns the names of the embedded files joined by tab characters. It returns an empty
        /// string when the file is missing, has no attachments or cannot be read. With a code page
        /// of zero or more, each name's UTF-8 bytes are decoded again with that code page, which
        /// reinterprets the bytes rather than converting the text; a negative code page leaves the
        /// names unchanged. Example: attachments a.xml and b.xml give "a.xml\tb.xml".
        /// </summary>
        private static String ListAttachmentFilesCP(String pathPDFFile, int codepage)
        {
            string files = string.Empty;
            if (!File.Exists(pathPDFFile))
            {
                MessageBox.Show("Datei " + pathPDFFile + " nicht gefunden!");
                return files;
            }
            try
            {
                using (var document = UglyToad.PdfPig.PdfDocument.Open(pathPDFFile))
                {
                    if (document.Advanced.TryGetEmbeddedFiles(out var embeddedFiles))
                    {
                        if (embeddedFiles.Count > 0)
                        {
                            Encoding enc = null;
                            if (codepage >= 0)
                                enc = Encoding.GetEncoding(codepage);
                            string tab = string.Empty;
                            foreach (var ef in embeddedFiles)
                            {
                                if (enc != null)
                                {
                                    byte[] unicode = Encoding.UTF8.GetBytes(ef.Name);
                                    files += tab + enc.GetString(unicode);
                                }
                                else
                                    files += tab + ef.Name;
                                // The separator is set only after the first name, so the list
                                // never starts with a tab.
                                tab = "\t";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return files;
        }

        public static String ListAttachmentFilesCodepage(String pathPDFFile, int codepage)
        {
            return (ListAttachmentFilesCP(pathPDFFile, codepage));
        }

        /// <summary>
        /// Uses the big-endian UTF-16 code page for the re-decoding, so each name comes back as
        /// that encoding's reading of its UTF-8 bytes.
        /// </summary>
        public static String ListAttachmentFiles(String pathPDFFile)
        {
            return (ListAttachmentFilesCP(pathPDFFile, Encoding.BigEndianUnicode.CodePage));
        }

        /// <summary>
        /// Removes protection by rebuilding the file. PdfPig opens it with both passwords offered,
        /// every page is copied into a new PdfDocumentBuilder, and the built bytes overwrite the
        /// original path. On failure it shows the message and returns false.
        /// </summary>
        public static Boolean DoDecrypt(string file, string OwnerPassword, string UserPassword)
        {
            ParsingOptions options = new ParsingOptions()
            {
                Passwords = new List<String>() { OwnerPassword, UserPassword }
            };

            try
            {
                byte[] bytes;
                using (PdfDocumentBuilder builder = new PdfDocumentBuilder())
                {
                    using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(file, options))
                    {
                        // PdfPig numbers pages from 1, so the loop runs up to NumberOfPages
                        // inclusive.
                        for (var pageNumber = 1; pageNumber <= doc.NumberOfPages; pageNumber++)
                            builder.AddPage(doc, pageNumber);
                    }
                    // The source document is disposed before this point, so the file is no longer
                    // open when WriteAllBytes replaces it.
                    bytes = builder.Build();
                }

                File.WriteAllBytes(file, bytes);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Holds the pending text for the two-call handovers of GetAttachmentContent, TestERechnung
        /// and GetContent. It is static, so there is one pending text for the whole process, and a
        /// new lookup replaces one that was never read.
        /// </summary>
        private static string currentContent = string.Empty;
        /// <summary>
        /// Length of currentContent. GetContent compares it with the caller's buffer size minus
        /// one.
        /// </summary>
        private static int currentContentLength = 0;
        /// <summary>
        /// Returns an attachment's text in two calls. In the first call result may be null and
        /// resLength 0; the matching attachment is decoded as UTF-8 into currentContent, and
        /// resLength is set to its length plus one. In the second call resLength is positive and
        /// text is pending; the first resLength minus one characters are appended to result and the
        /// pending text is cleared. Example: a 10-character attachment yields resLength 11, and
        /// passing 11 back appends all 10 characters.
        /// </summary>
        public static bool GetAttachmentContent(String pathPDFFile, String filename, StringBuilder result, ref IntPtr resLength)
        { 
            var codepage = Encoding.BigEndianUnicode.CodePage;
            // A null result with a negative resLength carries a code page for name matching: -1252
            // selects code page 1252. resLength is then reset to 0 so the lookup below reports the
            // length.
            if (result == null && resLength.ToInt32() < 0)
            {
                codepage = -resLength.ToInt32();
                resLength = new IntPtr(0);
            }
            // This is the second call of the handover. Substring takes resLength minus one
            // characters, so resLength must not exceed the stored length plus one.
            if (resLength.ToInt32() > 0 && !String.IsNullOrEmpty(currentContent))
            {
                result.Append(currentContent.Substring(0, resLength.ToInt32() - 1));
                currentContent = string.Empty;
                currentContentLength = 0;
                return true;
            }
            if (!File.Exists(pathPDFFile))
            {
                MessageBox.Show("Datei " + pathPDFFile + " nicht gefunden!");
                return false;
            }
            try
            {
                using (var document = UglyToad.PdfPig.PdfDocument.Open(pathPDFFile))
                {
                    if (document.Advanced.TryGetEmbeddedFiles(out var embeddedFiles))
                    {
                        if (embeddedFiles.Count > 0)
                        {
                            Encoding enc = Encoding.GetEncoding(codepage);

                            foreach (var ef in embeddedFiles)
                            {
                                // A name matches when it equals filename under CompareTo. It also
                                // matches when its UTF-8 bytes, decoded with the chosen code page,
                                // equal filename, which mirrors the names that
                                // ListAttachmentFilesCP returns.
                                bool filefound = ef.Name.CompareTo(filename) == 0;
                                if (!filefound)
                                {
                                    byte[] unicode = Encoding.UTF8.GetBytes(ef.Name);
                                    filefound = enc.GetString(unicode).CompareTo(filename) == 0;
                                }
                                if (filefound)
                                {
                                    var bytes = ef.Bytes;
                                    currentContent = Encoding.UTF8.GetString(bytes.ToArray());
                                    currentContentLength = currentContent.Length;
                                    // resLength is filled only when it came in as 0. The first
                                    // matching attachment ends the search.
                                    if (resLength.ToInt32() == 0)
                                        resLength = new IntPtr(currentContent.Length + 1);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // Returns false when there is no match or reading failed. When nothing matched, any
            // earlier pending text is left as it was.
            return false;
        }

        /// <summary>
        /// Second step of the handover for callers that pass the buffer size as an int. It succeeds
        /// only when length equals the stored length plus one: it appends the whole pending text
        /// and clears it. Any other length leaves the text pending and returns false.
        /// </summary>
        public static bool GetContent(StringBuilder result, int length)
        {
            if (currentContentLength == length - 1)
            {
                result.Append(currentContent);
                currentContent = string.Empty;
                currentContentLength = 0;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Classifies XML by its root element. The names rsm:CrossIndustryDocument and
        /// rsm:CrossIndustryInvoice are compared including their prefix, so the same root under
        /// another prefix is not recognized; UBL is recognized by its namespace URI. Text that does
        /// not parse, such as binary attachment content, lands in the catch and yields false with
        /// an empty art.
        /// </summary>
        private static bool XMLInvoice(string xml, out string art)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("rsm", "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100");
                nsmgr.AddNamespace("ubl", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");

                xmlDoc.LoadXml(xml);

                XmlElement element = xmlDoc.DocumentElement;
                if (element.Name == "rsm:CrossIndustryDocument")
                {
                    art = "CrossIndustryDocument";
                    return true;
                }
                if (element.Name == "rsm:CrossIndustryInvoice")
                {
                    art = "CrossIndustryInvoice";
                    return true;
                }
                if (element.NamespaceURI == "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2")
                {
                    art = "UBLInvoice";
                    return true;
                }
                art = string.Empty;
            }
            catch
            {
                art = string.Empty;
            }
            return false;
        }
        /// <summary>
        /// Detects whether a PDF carries an e-invoice attachment or whether a file is itself
        /// invoice XML. It uses the same two-call handover as GetAttachmentContent, with "art|xml"
        /// as the stored text. On failure resLength becomes a negative code that shows how far the
        /// check got: -1 file missing, -100 PDF opened but attachments unavailable, -102 attachment
        /// list empty, -104 no attachment was invoice XML, -200 file read as text but not
        /// recognized or unreadable.
        /// </summary>
        public static Boolean TestERechnung(String pathFile, StringBuilder result, ref IntPtr resLength)
        {
            if (!File.Exists(pathFile))
            {
                resLength = new IntPtr(-1);
                return false;
            }
            // Second call of the handover. It comes after the existence check, so the file must
            // still exist for the pending text to be returned.
            if (resLength.ToInt32() > 0 && !String.IsNullOrEmpty(currentContent))
            {
                result.Append(currentContent.Substring(0, resLength.ToInt32() - 1));
                currentContent = string.Empty;
                currentContentLength = 0;
                return true;
            }
            int resInt = -5;
            // Only files with a .pdf extension are searched for attachments, and the first
            // attachment that parses as invoice XML wins.
            if (Path.GetExtension(pathFile).ToLower() == ".pdf")
            {
                try
                {
                    using (var document = UglyToad.PdfPig.PdfDocument.Open(pathFile))
                    {
                        resInt = -100;
                        if (document.Advanced.TryGetEmbeddedFiles(out var embeddedFiles))
                        {
                            resInt = -102;
                            if (embeddedFiles.Count > 0)
                            {
                                foreach (var ef in embeddedFiles)
                                {
                                    resInt = -104;
                                    string content = Encoding.UTF8.GetString(ef.Bytes.ToArray());
                                    if (CheckXMLIsERechnung(ref resLength, content))
                                        return true;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // A PDF that could not be opened still holds -5, so it is also tried as plain text,
            // like every non-PDF file.
            if (resInt == -5)
            {
                try
                {
                    resInt = -200;
                    Encoding enc = Encoding.GetEncoding(65001);
                    string content = File.ReadAllText(pathFile, enc);
                    if (CheckXMLIsERechnung(ref resLength, content))
                        return true;
                }
                catch
                {
                }
            }
            resLength = new IntPtr(resInt);
            return false;
        }
        /// <summary>
        /// Another name for TestERechnung, with the same arguments and results.
        /// </summary>
        public static Boolean IsERechnung(String pathFile, StringBuilder result, ref IntPtr resLength)
        {
            return TestERechnung(pathFile, result, ref resLength);
        }
        /// <summary>
        /// Stores "art|xml" as the pending content and sets resLength to its length plus one,
        /// whatever value resLength had before. Example: art UBLInvoice with 100 characters of XML
        /// stores 111 characters and sets resLength to 112.
        /// </summary>
        private static bool CheckXMLIsERechnung(ref IntPtr resLength, string content)
        {
            if (XMLInvoice(content, out string art))
            {
                currentContent = art + "|" + content;
                currentContentLength = currentContent.Length;
                resLength = new IntPtr(currentContentLength + 1);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Calls TestERechnung twice, first to detect and store the invoice and then to copy the
        /// stored "art|xml". It posts only the XML to a rendering service, with apiKey in an
        /// x-api-key header, and writes the returned body, decoded from base64, as PDF bytes to
        /// pathVisualizedPdf. Returns false when no invoice is found, the XML part is empty or the
        /// service answers with an error status.
        /// </summary>
        public static Boolean VisualizeERechnung(String pathFile, String pathVisualizedPdf, String apiKey)
        {
            // -1 is not positive, so the first call performs detection instead of returning
            // pending text.
            IntPtr length = new IntPtr(-1);
            if (TestERechnung(pathFile, null, ref length))
            {
                StringBuilder result = new StringBuilder();
                if (TestERechnung(pathFile, result, ref length))
                {
                    string[] infos = result.ToString().Split('|');
                    if (infos.Count() < 2)
                        return false;
                    string artUsedXML = infos[0];
                    string content = "";
                    // The parts after the first are joined again with '|', so pipe characters
                    // inside the XML survive the split. Example: "UBLInvoice|a|b" gives art
                    // UBLInvoice and content "a|b".
                    for (var i = 1; i < infos.Count(); i++)
                        content += (i > 1 ? "|" : "") + infos[i];
                    if (content.Length == 0)
                        return false;

                    // The renderer's address comes from the appSettings entry ERechnungVisualisierungURL;
                    // without one it is the service's own address.
                    string url = System.Configuration.ConfigurationManager.AppSettings["ERechnungVisualisierungURL"]
                        ?? "https://einvoice-renderer.example/v1/erechnung";
                    // Turn intoWaitCusor aktueller Cursor sanduhr
                    Cursor.Current = Cursors.WaitCursor;
                    using (var client = new HttpClient())
                    {
                        var dataAsString = content;
                        var compressedData = new ByteArrayContent(Encoding.UTF8.GetBytes(dataAsString));

                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/pdf"));
                        compressedData.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                        compressedData.Headers.Add("x-api-key", apiKey);
                        // The call blocks on Result until the service answers.
                        var response = client.PostAsync(url, compressedData).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            // The response body is expected as base64 text; a body that is not
                            // base64 makes FromBase64String throw.
                            byte[] pdfbytes = Convert.FromBase64String(response.Content.ReadAsStringAsync().Result);
                            File.WriteAllBytes(pathVisualizedPdf, pdfbytes);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Wraps a value in double quotes for the Ghostscript command line after removing any
        /// double quotes inside it; null becomes two quote characters. Example: my "file".xml
        /// becomes "my file.xml".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        /// <summary>
        /// Turns pathPDFFileIn into a PDF/A-3 file with embedded invoice XML. Ghostscript writes
        /// temp.pdf in the output directory, then AddMetaData copies it to pathPDFFileOut with
        /// factur-x XMP metadata. Returns Ghostscript's exit code after that step. Returns -1 when
        /// the input is missing, -2 when no Ghostscript program is found, -3 when running
        /// Ghostscript or writing the metadata throws, and -4 when preparing the temporary file
        /// throws.
        /// </summary>
        public static int AddAttachment(String pathPDFFileIn, String pathPDFFileOut,
            String embeddedFile, String gsDir)
        {
            if (!File.Exists(pathPDFFileIn))
            {
                MessageBox.Show("Datei " + pathPDFFileIn + " nicht gefunden!");
                return -1;
            }
            // Ghostscript's console program is gswin32c.exe on Windows and gs (Debian's ghostscript)
            // on Linux, where it is taken from /usr/bin when gsDir holds none.
            bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
            string gsPath = Path.Combine(gsDir, unix ? "gs" : "gswin32c.exe");
            if (unix && !File.Exists(gsPath))
                gsPath = "/usr/bin/gs";
            if (!File.Exists(gsPath))
            {
                MessageBox.Show(gsPath + " nicht gefunden!");
                return -2;
            }
            try
            {
                // A leftover temp.pdf is deleted first, so the metadata step cannot pick up output
                // from an earlier run.
                String tempFile = Path.Combine(Path.GetDirectoryName(pathPDFFileOut), "temp.pdf");
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
                // Ghostscript converts the PDF to PDF/A-3 and embeds the XML under the name
                // factur-x.xml using PDFA_def_attach.ps, which has to be found in gsDir (it ships
                // beside VALVAREX.dll).
                string arguments = "-dPDFA=3 -sColorConversionStrategy=RGB -sDEVICE=pdfwrite -dPDFACompatibilityPolicy=1 -dPDFSETTINGS=/default -dAutoRotatePages=/All -sMyFileToEmbed=" + QuoteArgument(embeddedFile) + " -sMyMimeType=application/xml -sMyFileName=\"factur-x.xml\" -dNOPAUSE -dBATCH -dQUIET -o " + QuoteArgument(tempFile) + " PDFA_def_attach.ps " + QuoteArgument(pathPDFFileIn);
                // Output is redirected and no window is created, so Ghostscript runs silently. The
                // working directory is gsDir because PDFA_def_attach.ps is passed by its bare
                // name.
                var gsInfo = new ProcessStartInfo()
                {
                    FileName = gsPath,
                    Arguments = arguments,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    //should be the folder containing gs executable
                    WorkingDirectory = gsDir
                };

                try
                {
                    using (var gsProcess = new Process { StartInfo = gsInfo })
                    {
                        gsProcess.Start();
                        // Standard error is read asynchronously while standard output is read to
                        // the end. This way neither pipe can fill up and block Ghostscript while
                        // the other is being drained.
                        var errorTask = gsProcess.StandardError.ReadToEndAsync();    //error statement
                        gsProcess.StandardOutput.ReadToEnd();
                        errorTask.Wait();
                        gsProcess.WaitForExit();  //important!
                        // The metadata step runs after Ghostscript exits, when temp.pdf is
                        // complete. If a Ghostscript failure left no temp.pdf, this step throws
                        // and the method returns -3.
                        if (AddMetaData(pathPDFFileOut, tempFile))
                            return gsProcess.ExitCode;
                        else
                            return -5;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return -3;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return -4;
        }

        /// <summary>
        /// Copies fileTemp to pathPDFFileOut through iTextSharp's PdfStamper. It replaces the XMP
        /// metadata with a packet that declares PDF/A-3B conformance, creation and modification
        /// times, and a factur-x extension schema naming factur-x.xml as an EN 16931 invoice.
        /// Returns true when done; failures throw to the caller.
        /// </summary>
        private static bool AddMetaData(String pathPDFFileOut, String fileTemp)
        {
            using (var input = new FileStream(fileTemp, FileMode.Open, FileAccess.Read))
            {
                using (var output = new FileStream(pathPDFFileOut, FileMode.Create, FileAccess.Write))
                {
                    PdfReader reader = new PdfReader(input);
                    PdfStamper stamper = new PdfStamper(reader, output);

                    // Local time with its UTC offset, so one value fills both CreateDate and
                    // ModifyDate.
                    string createDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    string metaData =
        @"<rdf:RDF xmlns:rdf=""http://www.w3.org/1999/02/22-rdf-syntax-ns#"">
      <rdf:Description xmlns:xmp=""http://ns.adobe.com/xap/1.0/""
                       rdf:about=""""
                       xmp:CreateDate=""" + createDate + @"""
                       xmp:CreatorTool=""LANRAVAN PDF""
                       xmp:ModifyDate=""" + createDate + @"""/>
      <rdf:Description xmlns:pdf=""http://ns.adobe.com/pdf/1.3/""
                       pdf:Producer=""LANRAVAN AG""
                       rdf:about=""""/>
      <rdf:Description xmlns:pdfaid=""http://www.aiim.org/pdfa/ns/id/""
                       pdfaid:conformance=""B""
                       pdfaid:part=""3""
                       rdf:about=""""/>
      <rdf:Description xmlns:fx=""urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#""
                       rdf:about="""">
         <fx:DocumentType>INVOICE</fx:DocumentType>
         <fx:DocumentFileName>factur-x.xml</fx:DocumentFileName>
         <fx:Version>1.0</fx:Version>
         <fx:ConformanceLevel>EN 16931</fx:ConformanceLevel>
      </rdf:Description>
      <rdf:Description xmlns:pdfaExtension=""http://www.aiim.org/pdfa/ns/extension/""
                       xmlns:pdfaField=""http://www.aiim.org/pdfa/ns/field#""
                       xmlns:pdfaProperty=""http://www.aiim.org/pdfa/ns/property#""
                       xmlns:pdfaSchema=""http://www.aiim.org/pdfa/ns/schema#""
                       xmlns:pdfaType=""http://www.aiim.org/pdfa/ns/type#""
                       rdf:about="""">
         <pdfaExtension:schemas>
            <rdf:Bag>
               <rdf:li rdf:parseType=""Resource"">
                  <pdfaSchema:schema>Factur-X PDFA Extension Schema</pdfaSchema:schema>
                  <pdfaSchema:namespaceURI>urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#</pdfaSchema:namespaceURI>
                  <pdfaSchema:prefix>fx</pdfaSchema:prefix>
                  <pdfaSchema:property>
                     <rdf:Seq>
                        <rdf:li rdf:parseType=""Resource"">
                           <pdfaProperty:name>DocumentFileName</pdfaProperty:name>
                           <pdfaProperty:valueType>Text</pdfaProperty:valueType>
                           <pdfaProperty:category>external</pdfaProperty:category>
                           <pdfaProperty:description>name of the embedded XML invoice file</pdfaProperty:description>
                        </rdf:li>
                        <rdf:li rdf:parseType=""Resource"">
                           <pdfaProperty:name>DocumentType</pdfaProperty:name>
                           <pdfaProperty:valueType>Text</pdfaProperty:valueType>
                           <pdfaProperty:category>external</pdfaProperty:category>
                           <pdfaProperty:description>INVOICE</pdfaProperty:description>
                        </rdf:li>
                        <rdf:li rdf:parseType=""Resource"">
                           <pdfaProperty:name>Version</pdfaProperty:name>
                           <pdfaProperty:valueType>Text</pdfaProperty:valueType>
                           <pdfaProperty:category>external</pdfaProperty:category>
                           <pdfaProperty:description>The actual version of the ZUGFeRD data</pdfaProperty:description>
                        </rdf:li>
                        <rdf:li rdf:parseType=""Resource"">
                           <pdfaProperty:name>ConformanceLevel</pdfaProperty:name>
                           <pdfaProperty:valueType>Text</pdfaProperty:valueType>
                           <pdfaProperty:category>external</pdfaProperty:category>
                           <pdfaProperty:description>The conformance level of the ZUGFeRD data</pdfaProperty:description>
                        </rdf:li>
                     </rdf:Seq>
                  </pdfaSchema:property>
               </rdf:li>
            </rdf:Bag>
         </pdfaExtension:schemas>
      </rdf:Description>
   </rdf:RDF>";

                    stamper.XmpMetadata = Encoding.UTF8.GetBytes(metaData);
                    // Closing the stamper writes the output file. The reader is closed after it
                    // because the stamper still reads from it while writing.
                    stamper.Close();
                    reader.Close();
                    return true;
                }
            }
        }

        /// <summary>
        /// Disposes whichever viewer control exists, together with the graphics object kept for the
        /// Acrobat control, and clears the references. Does nothing when no control was ever
        /// created. Errors from disposing the ActiveX control are swallowed.
        /// </summary>
        public void Destroy()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (adobePDF != null)
            {
                // Dispose graphics object
                if (m_hAcrobatGraphics != null)
                {
                    m_hAcrobatGraphics.Dispose();
                }
                try
                {
                    adobePDF.Dispose();
                }
                catch (Exception)
                {
                }
                adobePDF = null;
            }
            if (chromiumPDF != null)
            {
                chromiumPDF.Dispose();
                chromiumPDF = null;
            }
        }

        /// <summary>
        /// Acrobat ActiveX viewer, set when CreatePDFControl is called with true.
        /// </summary>
        private AxAcroPDF adobePDF;
        /// <summary>
        /// PdfiumViewer control, set when CreatePDFControl is called with false.
        /// </summary>
        private PdfViewer chromiumPDF;
        /// <summary>
        /// Graphics taken from the Acrobat control before each load; the next load or Destroy
        /// disposes it.
        /// </summary>
        private System.Drawing.Graphics m_hAcrobatGraphics;

        /// <summary>
        /// Builds the Acrobat ActiveX control to fill its parent and marks this instance as using
        /// it. OcxState from the resources is applied between BeginInit and EndInit, because an
        /// ActiveX host takes its saved state during initialization.
        /// </summary>
        private AxAcroPDF CreateAdobePDFObject()
        {
            //
            // adobePDF
            //
            IsAdobePDFControl = true;
            this.adobePDF = new AxAcroPDF();
            ((ISupportInitialize)(this.adobePDF)).BeginInit();
            adobePDF.Dock = DockStyle.Fill;
            this.adobePDF.Enabled = true;
            this.adobePDF.Location = new System.Drawing.Point(0, 0);
            this.adobePDF.Name = "adobePDF";
            this.adobePDF.OcxState = ((System.Windows.Forms.AxHost.State)(Resource.OcxState));
            this.adobePDF.Size = new System.Drawing.Size(600, 397);
            this.adobePDF.TabIndex = 0;
            ((ISupportInitialize)(this.adobePDF)).EndInit();

            return this.adobePDF;

        }

        /// <summary>
        /// Builds the PdfiumViewer control with the same docking, size and tab index as the Acrobat
        /// control, and marks this instance as using it.
        /// </summary>
        private PdfViewer CreateChromiumPDFObject()
        {
            //
            // chromiumPDF
            //
            IsAdobePDFControl = false;
            this.chromiumPDF = new PdfViewer();
            chromiumPDF.Dock = DockStyle.Fill;
            this.chromiumPDF.Enabled = true;
            this.chromiumPDF.Location = new System.Drawing.Point(0, 0);
            this.chromiumPDF.Name = "chromiumPDF";
            this.chromiumPDF.Size = new System.Drawing.Size(600, 397);
            this.chromiumPDF.TabIndex = 0;
            return this.chromiumPDF;
        }
        /// <summary>
        /// Fills AcroForm fields with iTextSharp and writes the result. FieldsValue holds entries
        /// that each start with "m=" and read "name|value", trimmed: "m=Name|Ann m=City|Bonn" sets
        /// Name to Ann and City to Bonn. Any "m=" inside a value also starts a new entry. A
        /// repeated name keeps its first value and is reported on the console. A non-empty password
        /// reaches PdfReader as ASCII bytes.
        /// </summary>
        public static void FillPDFwithValues(string pdfSource, string pdfOutput, string FieldsValue, string password)
        {
            // FieldsValue multi m entries
            Dictionary<string, string> fieldDic = new Dictionary<string, string>();

            string[] m_entities = FieldsValue.Split(new string[] { "m=" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var m in m_entities)
            {
                string[] fieldInfo = m.Split('|');
                string fieldName = fieldInfo[0].Trim();
                string fieldValue = fieldInfo[1].Trim();
                if (!fieldDic.ContainsKey(fieldName))
                    fieldDic.Add(fieldName, fieldValue);
                else
                    Console.WriteLine("field " + fieldName + " bereits belegt!");
            }
            // The entries are parsed before this check, so an entry without '|' throws even when
            // the source is missing.
            if (!File.Exists(pdfSource))
            {
                Console.WriteLine("File not found: {0}", pdfSource);
                return;
            }
            PdfReader reader;
            if (!string.IsNullOrWhiteSpace(password))
            {
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                reader = new PdfReader(pdfSource, encoding.GetBytes(password));
            }
            else
                reader = new PdfReader(pdfSource);

            string pdfToFill = pdfOutput;
            // With no output path, the source's extension is replaced by ".filled.pdf".
            if (string.IsNullOrWhiteSpace(pdfToFill))
                pdfToFill = Path.ChangeExtension(pdfSource, ".filled.pdf");
            PdfStamper pdfStamper = new PdfStamper(reader, new FileStream(pdfToFill, FileMode.Create));

            AcroFields pdfFormFields = pdfStamper.AcroFields;

            foreach (var item in fieldDic)
            {
                pdfFormFields.SetField(item.Key, item.Value);
            }
            // Keeps the fields editable in the completed form
            pdfStamper.FormFlattening = false;

            // Closing the stamper writes the filled form and closes the output stream it was
            // given.
            pdfStamper.Close();
        }
        /// <summary>
        /// Copies every page into a new PdfPig document, adds rotationAngle to each page's
        /// rotation, and writes the bytes to pdfOutput. Example: a page at 270 turned by 180 gives
        /// 450 % 360 = 90. The C# remainder keeps its sign, so an unrotated page turned by -90
        /// passes -90 to PageRotationDegrees.
        /// </summary>
        public static void RotatePDF(string pdfSource, string pdfOutput, int rotationAngle)
        {
            if (!File.Exists(pdfSource))
            {
                Console.WriteLine("File not found: {0}", pdfSource);
                return;
            }
            byte[] bytes;
            using (PdfDocumentBuilder cpy = new PdfDocumentBuilder())
            {
                using (UglyToad.PdfPig.PdfDocument doc =
                     UglyToad.PdfPig.PdfDocument.Open(pdfSource))
                {
                    foreach (var docPage in doc.GetPages())
                    {
                        int newRotation =
                            (int)(docPage.Rotation.Value + rotationAngle) % 360;

                        PageRotationDegrees newRotationDeg = new PageRotationDegrees(newRotation);
                        PdfPageBuilder page = cpy.AddPage(doc, docPage.Number);

                        page.SetRotation(newRotationDeg);
                    }
                }
                bytes = cpy.Build();
            }

            // Save the altered content of stream.
            File.WriteAllBytes(pdfOutput, bytes);
        }
        /// <summary>
        /// Opens the file with PdfiumViewer and the given password and shows a print dialog preset
        /// to all pages. It prints when the user confirms and the chosen first page lies within the
        /// document. Printing errors are swallowed; a missing file is only reported on the console.
        /// </summary>
        public static void PrintPDF(string pdf, string passwordPDF)
        {
            if (!File.Exists(pdf))
            {
                Console.WriteLine("File not found: {0}", pdf);
                return;
            }
            var pdfDocument = PdfiumViewer.PdfDocument.Load(pdf, passwordPDF);

            using (var dialog = new PrintDialog())
            using (var printer = pdfDocument.CreatePrintDocument(PdfPrintMode.CutMargin))
            {
                dialog.AllowSomePages = true;
                dialog.Document = printer;
                dialog.UseEXDialog = true;
                dialog.Document.PrinterSettings.FromPage = 1;
                dialog.Document.PrinterSettings.ToPage = pdfDocument.PageCount;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (dialog.Document.PrinterSettings.FromPage <= pdfDocument.PageCount)
                            dialog.Document.Print();
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Shows filename in the current viewer, or clears the viewer when the name is null or
        /// blank. For the Pdfium viewer, a password-protected file brings up a prompt, and the load
        /// is retried with each entered password until it opens, the user cancels or nothing is
        /// entered. A damaged file is reported with a message. All other exceptions are swallowed.
        /// </summary>
        public void LoadPDFDocument(string filename)
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (string.IsNullOrWhiteSpace(filename))
            {
                try
                {
                    if (IsAdobePDFControl.Value)
                        adobePDF.src = null;
                    else
                    {
                        if (chromiumPDF.Document != null)
                            chromiumPDF.Document.Dispose();
                        chromiumPDF.Document = null;
                    }
                }
                catch (Exception)
                { }
                return;
            }
            else
            {
                try
                {
                    if (IsAdobePDFControl.Value)
                    {
                        // Dispose graphics object
                        if (m_hAcrobatGraphics != null)
                            m_hAcrobatGraphics.Dispose();

                        // Create graphics object for main windows
                        m_hAcrobatGraphics = adobePDF.CreateGraphics();
                        adobePDF.LoadFile(filename);
                    }
                    else
                    {
                        string password = null;
                        if (chromiumPDF.Document != null)
                            chromiumPDF.Document.Dispose();
                        // The old document is disposed and detached before loading, so a failed
                        // load leaves the viewer empty rather than showing the previous file.
                        chromiumPDF.Document = null;
                        while (true)
                        {
                            try
                            {
                                chromiumPDF.Document = PdfiumViewer.PdfDocument.Load(filename, password);
                                break;
                            }
                            catch (PdfiumViewer.PdfException e)
                            {
                                if (e.Error == PdfiumViewer.PdfError.InvalidFormat)
                                {
                                    MessageBox.Show("Die PDF-Datei scheint defekt oder kein PDF-Dokument zu sein.\n" +
                                        "Eine Anzeige der Datei ist daher leider nicht möglich.",
                                        "Datei ist defekt oder keine PDF-Datei", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // A wrong password raises PasswordProtected again, so the prompt
                                // repeats.
                                if (e.Error == PdfiumViewer.PdfError.PasswordProtected)
                                {
                                    PasswordAbfrage box = new PasswordAbfrage();
                                    if (box.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(box.Passwort))
                                    {
                                        password = box.Passwort;
                                        continue;
                                    }
                                }
                                // Any other error, or a cancelled or blank prompt, ends the loop.
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Prints through the active control's own print dialog.
        /// </summary>
        public void PrintPDFDocument()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (IsAdobePDFControl.Value)
                adobePDF.printWithDialog();
            else
                chromiumPDF.PrintDocument();
        }
        /// <summary>
        /// Returns false when PdfiumViewer reports an invalid format. For a protected file it also
        /// returns false when the prompt is cancelled or left blank, or when the password cannot
        /// open the file or remove its protection. It returns true for a file that opens directly,
        /// after a password removal that rewrites filePDF, and for other PdfException errors.
        /// </summary>
        public static bool RemovePDFPasswordAndCheckCorruption(string filePDF, string tempDirectory)
        {
            try
            {
                using (var document = PdfiumViewer.PdfDocument.Load(filePDF))
                { }
            }
            catch (PdfiumViewer.PdfException e)
            {
                if (e.Error == PdfiumViewer.PdfError.InvalidFormat)
                {
                    return false;
                }
                if (e.Error == PdfiumViewer.PdfError.PasswordProtected)
                {
                    PasswordAbfrage box = new PasswordAbfrage();
                    if (box.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(box.Passwort))
                    {
                        try
                        {
                            using (var document = PdfiumViewer.PdfDocument.Load(filePDF, box.Passwort))
                            {
                                document.RemovePassword(filePDF);
                            }
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Saving is available only in the Pdfium viewer; with the Acrobat control this does
        /// nothing.
        /// </summary>
        public void SavePDFDocument()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.SaveDocument();
        }
        /// <summary>
        /// When both controls exist, the Acrobat control is returned.
        /// </summary>
        public System.Windows.Forms.Control GetPDFControl()
        {
            if (this.adobePDF != null)
                return this.adobePDF;
            if (this.chromiumPDF != null)
                return this.chromiumPDF;
            return null;
        }
        /// <summary>
        /// The factories set IsAdobePDFControl and the field themselves, so the assignment here
        /// stores the same object again.
        /// </summary>
        public void CreatePDFControl(bool adobeControl)
        {
            if (adobeControl)
                adobePDF = CreateAdobePDFObject();
            else
                chromiumPDF = CreateChromiumPDFObject();
        }
        /// <summary>
        /// Zoom, page and rotation calls act only on the Pdfium viewer; with the Acrobat control or
        /// no control they do nothing.
        /// </summary>
        public void ZoomIn()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.ZoomIn();
        }
        public void ZoomOut()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.ZoomOut();
        }
        public void ZoomFit()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.ZoomFit();
        }
        /// <summary>
        /// The page count is known only for the Pdfium viewer; otherwise 1 is reported, and
        /// GetCurrentPage does the same.
        /// </summary>
        public int GetPageCount()
        {
            if (!IsAdobePDFControl.HasValue)
                return 1;

            if (!IsAdobePDFControl.Value)
                return chromiumPDF.GetPageCount();
            return 1;
        }
        public void SetCurrentPage(int index)
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.SetCurrentPage(index);
        }
        public int GetCurrentPage()
        {
            if (!IsAdobePDFControl.HasValue)
                return 1;

            if (!IsAdobePDFControl.Value)
                return chromiumPDF.GetCurrentPage();
            return 1;
        }
        public void RotateLeft()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.RotateLeft();
        }
        public void RotateRight()
        {
            if (!IsAdobePDFControl.HasValue)
                return;

            if (!IsAdobePDFControl.Value)
                chromiumPDF.RotateRight();
        }

        /// <summary>
        /// Reads the page count through PdfiumViewer from a stream. Unlike the other helpers, a
        /// missing, protected or unreadable file throws to the caller.
        /// </summary>
        public static int GetPageCountFromFile(string pdfFile)
        {
            int anzahl = 0;
            using (FileStream fs = File.OpenRead(pdfFile))
            {
                using (var document = PdfiumViewer.PdfDocument.Load(fs))
                {
                    anzahl = document.PageCount;
                }
            }
            return anzahl;
        }

        /// <summary>
        /// Opens the document with PdfPig, offering the password or an empty one, and prints the
        /// key and value of each text field to the console. It starts from the first top-level form
        /// field only, so other top-level fields are not visited.
        /// </summary>
        public static void GetPDFFieldValues(string pdf, string password)
        {
            ParsingOptions options = new ParsingOptions()
            {
                Passwords = new List<String>() { password ?? string.Empty }
            };
            using (UglyToad.PdfPig.PdfDocument pdfDocument = UglyToad.PdfPig.PdfDocument.Open(pdf, options))
            {
                if (!pdfDocument.TryGetForm(out var form))
                {
                    Console.WriteLine("Das Dokument enthält keine Formularfelder.");
                    return;
                }
                GetFields(form.Fields.First());
            }
        }

        /// <summary>
        /// Depth-first walk: a text field prints its value and stops, and any other field type
        /// recurses into its child fields.
        /// </summary>
        private static void GetFields(AcroFieldBase fieldBase)
        {
            if (fieldBase.FieldType == AcroFieldType.Text)
            {
                var fieldValue = fieldBase.GetFieldValue();
                Console.WriteLine(fieldValue.Key + ": " + fieldValue.Value);
                return;
            }

            foreach (var field in fieldBase.GetFields())
            {
                GetFields(field);
            }
        }
        /// <summary>
        /// Places backgroundImagePath under the content of every page, stretched to each page's
        /// size including rotation. The result is written to a ".back.pdf" file beside the source
        /// and copied back over the source. A leftover file from an earlier run is removed first.
        /// </summary>
        public static void SetPDFBackground(string existingPdfPath, string backgroundImagePath)
        {
            //existing pdf
            PdfReader pdfReader = new PdfReader(existingPdfPath);

            string tmp = existingPdfPath + ".back.pdf";
            if (File.Exists(tmp))
                File.Delete(tmp);

            //Create the new PDF file
            using (FileStream stream = new FileStream(tmp,
                FileMode.Create, FileAccess.Write))
            {
                PdfStamper pdfStamper = new PdfStamper(pdfReader, stream);
                int totalPages = pdfReader.NumberOfPages;
                iTextSharp.text.Image backgroundImage = iTextSharp.text.Image.GetInstance(backgroundImagePath);

                // iTextSharp numbers pages from 1, so the loop runs up to NumberOfPages inclusive.
                // The same image object is repositioned and rescaled before each page uses it.
                for (int i = 1; i <= totalPages; i++)
                {
                    //Get actual dimensions of pdf page
                    Rectangle pdfRect = pdfReader.GetPageSizeWithRotation(i);
                    //Set the location of the image on bottom left corner
                    backgroundImage.SetAbsolutePosition(0, 0);
                    //Image on canvas is scaled to page 
                    backgroundImage.ScaleAbsolute(pdfRect.Width, pdfRect.Height);
                    //Add the image to the pdf canvas
                    pdfStamper.GetUnderContent(i).AddImage(backgroundImage);
                }
                pdfStamper.Close();
            }
            pdfReader.Close();
            File.Copy(tmp, existingPdfPath, true);
            File.Delete(tmp);
        }

    }
}
