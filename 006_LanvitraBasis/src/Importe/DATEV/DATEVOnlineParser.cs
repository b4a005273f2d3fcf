/*
 * Imports bookings from a ZIP archive that holds an XML index named document.xml, per-document XML
 * booking files and optional attached document files. ReadFile extracts every entry into the temp
 * folder and reads the index through ReadDATEVHeader into a list of document parts. It then
 * deserializes each part's data file either as an invoice or as a ledger import, and maps it to a
 * DATEVBuchung with the matching ReadNext method. Each DATEVBuchung goes through the inherited
 * ConvertDATEVBuchung, gets its attachment and lands in one of two inherited lists. Before each
 * XmlSerializer read, RewriteNameSpace sets the root default namespace to the one the serializer
 * types expect.
 */
using Lanravan;
using Lanravan.UI;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.DATEV;
using Lanvitra.Basis.Importe.DATEVOnline;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Lanvitra.Basis.Importe.DATEV
{
    public class DATEVOnlineParser : DATEVParser
    {
        /// <summary>
        /// Running booking number passed to ConvertDATEVBuchung; reset to 0 for each ReadFile call
        /// and raised before conversion, so parts that are skipped or have a zero amount still use
        /// up a number.
        /// </summary>
        int m_iBuchNr;

        /// <summary>
        /// Sets the display name, the user hint text and the accepted extension. StammdatenOnly is
        /// false because this format delivers bookings, not only master data.
        /// </summary>
        public DATEVOnlineParser()
            : base()
        {
            Name = "DATEV Online (ZIP)";
            Info = "Wenn Sie LexOffice verwenden, müssen Sie zuerst die Buchungsdaten\n\r" +
                "über DATEV ASCII importieren (EXTF_-Datei) und können dann im nächsten\n\r" +
                "Schritt die Belege mit dem Format \"DATEV Belegeimport (ZIP aus LexOffice)\" nachimportieren!\n\r" +
                "Sie Sollten dieses Format nur verwenden, wenn Sie sicher sind, dass Ihre\n\r" +
                "Faktura kein DATEV-ASCII exportieren kann. (z.B. Candis)";
            FileExtension = ".zip";
            StammdatenOnly = false;
        }


        /// <summary>
        /// Returns false without an error message when the archive cannot be extracted, when no
        /// document.xml is found, or when a part's data file fits neither XML shape. Returns false
        /// after a message box when mapping a part throws. Bookings collected before such a failure
        /// remain in the lists.
        /// </summary>
        public override bool ReadFile(string strFilename)
        {
            // All three lists are rebuilt here so that a second call on the same instance does not
            // mix in bookings from an earlier file.
            m_listUnknownKonten = new LinkedList<Int32>();

            m_listBuchungen = null;
            m_listNoKassenBuchungen = null;

            m_listBuchungen = new LinkedList<Buchung>();
            m_listNoKassenBuchungen = new LinkedList<Buchung>();

            string strTempPath = UtilCol.GetTempPath();
            string strBuchFilename = string.Empty;

            FilesUsed.Add(strFilename);

            // Set to 1 once a part has parsed as a ledger import. From then on the invoice attempt
            // is skipped for all later parts, so an archive is expected to use one shape
            // throughout.
            int isLexOnline = 0;
            ZipFile zFile = null;
            // Read the whole zip file
            try
            {
                FileStream fs = System.IO.File.OpenRead(strFilename);
                zFile = new ZipFile(fs);
                // Get everysingle file and write it to the disk.
                foreach (ZipEntry z in zFile)
                {
                    if (z.IsFile)
                    {
                        string filename = z.Name;
                        // Entry names are joined onto the temp path unchecked, so a name such as
                        // ../x.xml would resolve outside it; such entries are skipped and never
                        // written.
                        if (!IsInsideFolder(strTempPath, strTempPath + filename))
                            continue;
                        byte[] buffer = new byte[4096];
                        Stream zipStream = zFile.GetInputStream(z);

                        // An older file of the same name from an earlier import is removed first,
                        // so the extracted copy replaces it.
                        if (System.IO.File.Exists(strTempPath + filename))
                            UtilCol.DeleteFile(strTempPath + filename);

                        using (FileStream streamWriter = System.IO.File.Create(strTempPath + filename))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                            // Compares only the last path segment, so document.xml is found in any
                            // subfolder of the archive; if several exist, the last one extracted
                            // wins.
                            if (System.IO.Path.GetFileName(filename) == "document.xml")
                                strBuchFilename = strTempPath + filename;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while opening or extracting, including a file that is not a ZIP,
                // ends the import with false; the finally block still closes the archive.
                return false;
            }
            finally
            {
                if (zFile != null)
                {
                    zFile.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zFile.Close(); // Ensure we release resources
                }
            }
            if (string.IsNullOrWhiteSpace(strBuchFilename) || !System.IO.File.Exists(strBuchFilename))
                return false;

            // Called only after a successful extraction and before any booking is converted.
            CreateAndLoadDatevConf();

            HeaderOnline head = ReadDATEVHeader(strBuchFilename);
            if (head == null)
                return false;
            m_iBuchNr = 0;
            foreach (OnlineDocumentPart docPart in head.m_documentParts)
            {
                // A part whose index entry named no data file has a null fileBuch, so the path
                // collapses to the temp folder itself. Both deserialize attempts then fail and the
                // loop returns false.
                FilesUsed.Add(strTempPath + docPart.fileBuch);
                invoice invoiceImport = null;
                LedgerImport ledgerImport = null;
                // Short-circuit order matters: the invoice attempt only runs while isLexOnline is
                // 0, and a failed invoice attempt falls through to the ledger attempt for the same
                // file.
                if (isLexOnline == 0 && DeserializeBuchFileObjectLex(strTempPath + docPart.fileBuch, ref invoiceImport))
                {
                    m_iBuchNr++;
                    try
                    {
                        DATEVBuchung dBuch = ReadNextDatevBuchungLex(invoiceImport, head);
                        Buchung b = ConvertDATEVBuchung(null, dBuch, m_iBuchNr);
                        // A null result from ConvertDATEVBuchung silently skips the part; its
                        // attachment is then neither linked nor added to FilesUsed.
                        if (b == null)
                            continue;
                        if (!string.IsNullOrWhiteSpace(docPart.fileDoc))
                        {
                            b.AddNewBelegFile(strTempPath + docPart.fileDoc);
                            FilesUsed.Add(strTempPath + docPart.fileDoc);
                        }

                        if (b != null)
                        {
                            if (b.Betrag != null)
                            {
                                // Bookings with a null or zero amount are dropped, so an invoice
                                // whose gross total parses as 0 is never shown in the preview.
                                if (b.Betrag != 0.0M)
                                {
                                    b.PoolID = AppContext.Context.CurrentPool.ID;
                                    // Tagged as a preview for the current pool; the converter's
                                    // m_bIsNoKassenImport flag decides which of the two lists
                                    // receives it.
                                    b.Type = BuchungsType.ImportFakturaPreview;

                                    if (b.m_bIsNoKassenImport)
                                        m_listNoKassenBuchungen.AddLast(b);
                                    else
                                        m_listBuchungen.AddLast(b);
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        // int.Parse, decimal.Parse and DateTime.ParseExact in the mapping methods
                        // throw on malformed values; the message shows that exception text and the
                        // whole import stops.
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e1.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (DeserializeBuchFileObjectLedger(strTempPath + docPart.fileBuch, ref ledgerImport))
                {
                    // Unlike the invoice branch, this one fixes the shape for every later part.
                    isLexOnline = 1;
                    m_iBuchNr++;
                    try
                    {
                        DATEVBuchung dBuch = ReadNextDatevBuchungLedger(ledgerImport, head);
                        Buchung b = ConvertDATEVBuchung(null, dBuch, m_iBuchNr);
                        if (b == null)
                            continue;
                        if (!string.IsNullOrWhiteSpace(docPart.fileDoc))
                        {
                            b.AddNewBelegFile(strTempPath + docPart.fileDoc);
                            FilesUsed.Add(strTempPath + docPart.fileDoc);
                        }

                        if (b != null)
                        {
                            if (b.Betrag != null)
                            {
                                if (b.Betrag != 0.0M)
                                {
                                    b.PoolID = AppContext.Context.CurrentPool.ID;
                                    b.Type = BuchungsType.ImportFakturaPreview;

                                    if (b.m_bIsNoKassenImport)
                                        m_listNoKassenBuchungen.AddLast(b);
                                    else
                                        m_listBuchungen.AddLast(b);
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e1.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Maps one deserialized invoice. The account comes from the invoice party, or from the
        /// supplier party when the first gives none or a value of 0 or less. The contra account
        /// comes from the single line item, and -1 marks an invoice with several items. An empty
        /// item list throws on index 0, which the caller reports as an import error.
        /// </summary>
        DATEVBuchung ReadNextDatevBuchungLex(invoice rechnungsObject, HeaderOnline head)
        {
            DATEVBuchung dBuch = new DATEVBuchung();

            if (rechnungsObject.invoice_party.booking_info_bp != null)
                dBuch.m_iKonto = int.Parse(rechnungsObject.invoice_party.booking_info_bp.bp_account_no);
            if (dBuch.m_iKonto <= 0 && rechnungsObject.supplier_party.booking_info_bp != null)
                dBuch.m_iKonto = int.Parse(rechnungsObject.supplier_party.booking_info_bp.bp_account_no);
            dBuch.m_iGegenKonto = rechnungsObject.invoice_item_list.Length > 1 ? -1 : int.Parse(rechnungsObject.invoice_item_list[0].accounting_info.account_no);
            // Debit/credit choice: for an invoice type of "Rechnung" the side is S, otherwise H; a
            // supplier party with booking info reverses this. Example: a supplier "Rechnung" with
            // gross 119.00 gets H, so the amount becomes -119.00.
            var shb = rechnungsObject.invoice_info.invoice_type == "Rechnung" ? "S" : "H";
            if (rechnungsObject.supplier_party.booking_info_bp != null)
                shb = rechnungsObject.invoice_info.invoice_type == "Rechnung" ? "H" : "S";
            decimal amount = decimal.Parse(rechnungsObject.total_amount.total_gross_amount_excluding_thirdparty_collection, System.Globalization.CultureInfo.InvariantCulture);
            if (shb.ToUpper() == "H")
                amount = decimal.Negate(amount);
            dBuch.m_decAmount = amount;
            // The currency falls back to the header value (CHF or EUR) when the invoice has none.
            dBuch.m_strWKZ = rechnungsObject.total_amount.currency ?? head.m_strWKZ;
            dBuch.m_strBU = "00";
            dBuch.m_strBeleg1 = rechnungsObject.invoice_info.invoice_id;
            // delivery_date must be exactly yyyy-MM-dd and is rewritten as ddMMyyyy; the invoice
            // id serves as both the document number and the booking text.
            dBuch.m_strDate = DateTime.ParseExact(rechnungsObject.invoice_info.delivery_date, "yyyy-MM-dd", Application.CurrentCulture).ToString("ddMMyyyy");
            dBuch.m_strText = dBuch.m_strBeleg1;
            return dBuch;
        }

        /// <summary>
        /// Reads only the first consolidate entry and takes its amount unsigned, with no
        /// debit/credit flip. When both ledger lists are missing or start with null, the accounts
        /// stay at their defaults and no text is set.
        /// </summary>
        DATEVBuchung ReadNextDatevBuchungLedger(LedgerImport rechnungsObject, HeaderOnline head)
        {
            DATEVBuchung dBuch = new DATEVBuchung();
            dBuch.m_strDate = DateTime.ParseExact(rechnungsObject.consolidate[0].consolidatedDate, "yyyy-MM-dd", Application.CurrentCulture).ToString("ddMMyyyy");
            dBuch.m_strBeleg1 = rechnungsObject.consolidate[0].consolidatedInvoiceId;
            dBuch.m_decAmount = decimal.Parse(rechnungsObject.consolidate[0].consolidatedAmount, System.Globalization.CultureInfo.InvariantCulture);
            dBuch.m_strWKZ = rechnungsObject.consolidate[0].consolidatedCurrencyCode ?? head.m_strWKZ;
            dBuch.m_strBU = "00";

            if (rechnungsObject.consolidate[0].accountsPayableLedger != null
                && rechnungsObject.consolidate[0].accountsPayableLedger[0] != null)
            {
                LedgerImportConsolidateAccountsPayableLedger PayableLedger_0 = rechnungsObject.consolidate[0].accountsPayableLedger[0];
                dBuch.m_iKonto = int.Parse(PayableLedger_0.accountNo);
                dBuch.m_iGegenKonto = int.Parse(PayableLedger_0.partyId);
                // When the payable entries do not all share the first entry's account number, the
                // account is set to 0. Example: accountNo values 3400, 3400 and 4900 leave
                // m_iKonto at 0, while the contra account stays the first partyId.
                foreach (LedgerImportConsolidateAccountsPayableLedger CAPL in rechnungsObject.consolidate[0].accountsPayableLedger)
                    if (dBuch.m_iKonto != int.Parse(CAPL.accountNo))
                        dBuch.m_iKonto = 0;
                // A due date is taken only when there is exactly one payable entry, since several
                // entries could carry different due dates.
                if (PayableLedger_0.dueDate != null && rechnungsObject.consolidate[0].accountsPayableLedger.Count() == 1)
                    dBuch.m_strFaellDate = DateTime.ParseExact(PayableLedger_0.dueDate, "yyyy-MM-dd", Application.CurrentCulture).ToString("ddMMyyyy");
                dBuch.m_strText = PayableLedger_0.bookingText + " " + dBuch.m_strBeleg1;
            }
            else if (rechnungsObject.consolidate[0].accountsReceivableLedger != null
                && rechnungsObject.consolidate[0].accountsReceivableLedger[0] != null)
            {
                LedgerImportConsolidateAccountsReceivableLedger ReceivableLedger_0 = rechnungsObject.consolidate[0].accountsReceivableLedger[0];
                // For receivables the roles are swapped: partyId becomes the account and accountNo
                // the contra account, which is zeroed when the entries disagree.
                dBuch.m_iKonto = int.Parse(ReceivableLedger_0.partyId);
                dBuch.m_iGegenKonto = int.Parse(ReceivableLedger_0.accountNo);
                foreach (LedgerImportConsolidateAccountsReceivableLedger CARL in rechnungsObject.consolidate[0].accountsReceivableLedger)
                    if (dBuch.m_iGegenKonto != int.Parse(CARL.accountNo))
                        dBuch.m_iGegenKonto = 0;
                dBuch.m_strText = ReceivableLedger_0.bookingText + " " + dBuch.m_strBeleg1;
            }
            return dBuch;
        }

        /// <summary>
        /// Builds the header from document.xml. The currency depends only on whether the ledger is
        /// Swiss, and the fiscal year is set to the current time, not read from the file. In each
        /// content item, a booking-data extension sets fileBuch and Type and a File extension sets
        /// fileDoc; when one item has several of the same kind, the last one wins.
        /// </summary>
        protected HeaderOnline ReadDATEVHeader(string file)
        {
            HeaderOnline head = new HeaderOnline();
            archive archiveImport = null;
            if (!DeserializeMainFileObject(file, ref archiveImport))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return null;
            }
            head.m_strVersion = archiveImport.version;
            // The application number is fixed at "21", and the consultant number is kept only when
            // the index provides one.
            head.m_strAnw_Nr = "21";
            if (archiveImport.header.consultantNumber != null)
                head.m_strBerater_Nr = archiveImport.header.consultantNumber;
            head.m_strWKZ = AppContext.Context.FibuIsCH() ? "CHF" : "EUR";
            head.m_dtWritschaftsJahr = DateTime.Now;
            head.m_documentParts = new List<OnlineDocumentPart>();
            foreach (var doc in archiveImport.content)
            {
                OnlineDocumentPart docPart = new OnlineDocumentPart();
                docPart.fileGuid = doc.guid;
                foreach (var ext in doc.extension)
                {
                    if (ext is Invoice || ext is accountsReceivableLedger || ext is accountsPayableLedger)
                    {
                        docPart.fileBuch = ext.datafile;
                        if (ext.property != null)
                            docPart.Type = ext.property.value;
                    }
                    if (ext is Lanvitra.Basis.Importe.DATEVOnline.File)
                        docPart.fileDoc = ext.name;
                }
                head.m_documentParts.Add(docPart);
            }
            return head;
        }

        protected bool DeserializeMainFileObject(string file, ref archive deSerial)
        {
            try
            {
                // The index is rewritten in place on disk before the read, because XmlSerializer
                // only matches elements in the namespace the archive type declares.
                RewriteNameSpace(file, "http://xml.datev.de/bedi/tps/document/v04.0");
                XmlSerializer xml = new XmlSerializer(typeof(archive));
                // The reader is closed when the file is no archive too, so it can be read again.
                using (TextReader textReader = new StreamReader(file, System.Text.Encoding.UTF8))
                    deSerial = (archive)xml.Deserialize(textReader);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false instead of throwing, so ReadFile can try the ledger shape next. A failed
        /// namespace rewrite, for example on malformed XML, is ignored and the read is still
        /// attempted.
        /// </summary>
        protected bool DeserializeBuchFileObjectLex(string file, ref invoice deSerial)
        {
            try
            {
                try
                {
                    RewriteNameSpace(file, "http://xml.datev.de/bedi/tps/invoice/v040");
                }
                catch { }
                // The reader is closed when the file is no invoice too, so the next attempt can
                // rewrite and read it.
                using (StreamReader reader = new StreamReader(file, System.Text.Encoding.UTF8))
                {
                    XmlSerializer xml = new XmlSerializer(typeof(invoice));
                    deSerial = (invoice)xml.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same namespace as the invoice attempt, so after a failed invoice read the
        /// file is already rewritten and the second rewrite leaves its namespace unchanged.
        /// </summary>
        protected bool DeserializeBuchFileObjectLedger(string file, ref LedgerImport deSerial)
        {
            try
            {
                try
                {
                    RewriteNameSpace(file, "http://xml.datev.de/bedi/tps/invoice/v040");
                }
                catch { }
                using (StreamReader reader = new StreamReader(file, System.Text.Encoding.UTF8))
                {
                    XmlSerializer xml = new XmlSerializer(typeof(LedgerImport));
                    deSerial = (LedgerImport)xml.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves both paths to absolute form and compares them case-insensitively. The base gets
        /// a trailing separator first, so a base of /tmp/imp does not accept /tmp/import/a.xml. An
        /// empty base means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string strBase, string strPath)
        {
            string strFullBase = Path.GetFullPath(string.IsNullOrEmpty(strBase) ? "." : strBase);
            if (!strFullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                strFullBase += Path.DirectorySeparatorChar;
            string strFull = Path.GetFullPath(strPath);
            return strFull.StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only an attribute named exactly xmlns on the root is replaced, and only the first one
        /// found. Prefixed declarations such as xmlns:x are left alone, and a root without a
        /// default namespace is saved unchanged. With XmlResolver set to null, Load does not fetch
        /// external resources the file refers to.
        /// </summary>
        protected void RewriteNameSpace(string file, string ns)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            for (int i = 0; i < doc.DocumentElement.Attributes.Count; i++)
            {
                if (doc.DocumentElement.Attributes[i].Name == "xmlns")
                {
                    doc.DocumentElement.Attributes[i].Value = ns;
                    break;
                }
            }
            // Saves over the extracted file, so every later read, including the next deserialize
            // attempt, sees the rewritten namespace.
            doc.Save(file);
        }
    }
}
