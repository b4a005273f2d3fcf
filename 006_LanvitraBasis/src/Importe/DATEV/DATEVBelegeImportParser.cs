/*
 * Imports a ZIP of DATEV documents and attaches each document file to bookings already in the
 * current pool. ReadFile unpacks every file entry into the temp folder, skipping entries whose
 * path would resolve outside it, and remembers where "document.xml" landed. That header is parsed
 * by the inherited ReadDATEVHeader into document parts. Each part's GUID is then compared with the
 * "DATEV-BELEGLINK" marker stored in the pool's import GUID text. Each matching booking gets the
 * part's document file, is retyped as a preview, and is added to Buchungen.
 */
namespace Lanvitra.Basis.Importe.DATEV
{
    using Lanvitra.Basis.Objekte.Buchungen;
    using Lanvitra.Basis.Util;
    using System;
    using AppContext = Lanvitra.Basis.AppContext;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Lanravan.UI;
    using Lanvitra.Basis.Importe.DATEVOnline;

    /// <summary>
    /// Reuses the base parser's header reader, booking lists and FilesUsed; only the ZIP unpacking
    /// and GUID matching are specific to this class.
    /// </summary>
    public class DATEVBelegeImportParser : DATEVOnlineParser
    {
        /// <summary>
        /// Counts bookings that received a document during the last ReadFile call; it is reset once
        /// the header has been read.
        /// </summary>
        int m_iBuchNr;

        public DATEVBelegeImportParser()
        {
            Name = "DATEV Belegeimport (ZIP aus LexOffice)";
            Info = "Wenn Sie LexOffice verwenden, müssen Sie zuerst die Buchungsdaten\n\r" +
                   "über DATEV ASCII importieren (EXTF_-Datei) und können dann im nächsten\n\r" +
                   "Schritt die Belege mit diesem Format nachimportieren!";
            FileExtension = ".zip";

            StammdatenOnly = false;
        }

        public override bool ReadFile(string strFilename)
        {
            // Fresh lists on every call, so results from an earlier import never carry over.
            m_listUnknownKonten = new LinkedList<int>();
            m_listBuchungen = null;
            m_listBuchungen = new LinkedList<Buchung>();

            string strTempPath = UtilCol.GetTempPath();
            string strXMLPath = string.Empty;

            FilesUsed.Add(strFilename);

            ICSharpCode.SharpZipLib.Zip.ZipFile zipPackageToRead = null;
            try
            {
                System.IO.FileStream fs = System.IO.File.OpenRead(strFilename);
                zipPackageToRead = new ICSharpCode.SharpZipLib.Zip.ZipFile(fs);

                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry in zipPackageToRead)
                {
                    if (zipEntry.IsFile)
                    {
                        String entryFileName = zipEntry.Name;

                        // Entry names such as "../x.pdf" resolve outside the temp folder and are
                        // skipped instead of being written there.
                        if (!IsInsideFolder(strTempPath, strTempPath + entryFileName))
                            continue;

                        byte[] buffer = new byte[4096];
                        System.IO.Stream zipStream = zipPackageToRead.GetInputStream(zipEntry);

                        if (System.IO.File.Exists(strTempPath + entryFileName))
                            UtilCol.DeleteFile(strTempPath + entryFileName);

                        using (System.IO.FileStream streamWriter = System.IO.File.Create(strTempPath + entryFileName))
                        {
                            ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zipStream, streamWriter, buffer);

                            // The entry named "document.xml" (at the root or in a folder) is the
                            // header; without one the import fails.
                            if (System.IO.Path.GetFileName(entryFileName) == "document.xml")
                            {
                                strXMLPath = strTempPath + entryFileName;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read or extract error yields false; the finally block still closes the
                // archive.
                return false;
            }
            finally
            {
                if (zipPackageToRead != null)
                {
                    // With IsStreamOwner set, Close also closes the FileStream opened above, which
                    // has no using block of its own.
                    zipPackageToRead.IsStreamOwner = true;
                    zipPackageToRead.Close();
                }
            }

            if (string.IsNullOrWhiteSpace(strXMLPath) || !System.IO.File.Exists(strXMLPath))
                return false;

            HeaderOnline header = ReadDATEVHeader(strXMLPath);
            if (header == null)
                return false;

            m_iBuchNr = 0;

            // Maps booking ID to its stored import GUID text. Matched IDs are removed after each
            // part, so one booking is never linked by a later part.
            Dictionary<int, string> dictImportGuids = AppContext.Context.DBContext.GetBuchungAndImportGUID(AppContext.Context.CurrentPool.ID);
            LinkedList<Buchung> posts = AppContext.Context.GetBuchungen(AppContext.Context.CurrentPool);
            // Matched IDs are collected here and removed only after the loop, because removing
            // from a Dictionary while enumerating it throws.
            List<int> intList = new List<int>();

            foreach (OnlineDocumentPart part in header.m_documentParts)
            {
                FilesUsed.Add(strTempPath + part.fileBuch);
                FilesUsed.Add(strTempPath + part.fileDoc);

                if (!string.IsNullOrWhiteSpace(part.fileGuid))
                {
                    try
                    {
                        intList.Clear();

                        // Group 1 captures the whole hyphen-joined word run inside the quotes. For
                        // example, DATEV-BELEGLINK "ab12-cd34" yields "ab12-cd34".
                        Regex regEx = new Regex(@"DATEV-BELEGLINK \""(((\w+)-)*(\w+))\""");

                        foreach (KeyValuePair<int, string> pair in dictImportGuids)
                        {
                            if (regEx.IsMatch(pair.Value))
                            {
                                Match m = regEx.Match(pair.Value);

                                // The link must name the document GUID exactly (case-insensitive).
                                if (string.Equals(m.Groups[1].Value, part.fileGuid, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The ID is queued for removal even when no booking with it
                                    // exists, so stale entries are also dropped.
                                    Buchung post = posts.Where(b => b.ID == pair.Key).FirstOrDefault();
                                    intList.Add(pair.Key);

                                    if (post != null)
                                    {
                                        post.AddNewBelegFile(strTempPath + part.fileDoc);
                                        post.Type = Enums.BuchungsType.ImportFakturaPreview;
                                        Buchungen.AddLast(post);
                                        m_iBuchNr++;
                                    }
                                }
                            }
                        }

                        if (intList.Count > 0)
                        {
                            foreach(int i in intList)
                            {
                                dictImportGuids.Remove(i);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Bookings already added to Buchungen for earlier parts stay there when
                        // this returns false.
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Appending "_" and taking the directory gives the same base whether strFolder ends in a
        /// separator or not. For example, "C:\Temp\" becomes "C:\Temp\_" and then "C:\Temp", with
        /// prefix "C:\Temp\". A path "C:\Temp\..\x" resolves to "C:\x", which fails the prefix
        /// test. The compare ignores case.
        /// </summary>
        private static bool IsInsideFolder(string strFolder, string strPath)
        {
            string strBase = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(strFolder + "_"));
            string strFull = System.IO.Path.GetFullPath(strPath);
            string strPrefix = strBase.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return strFull.StartsWith(strPrefix, StringComparison.OrdinalIgnoreCase);
        }
    }
}
