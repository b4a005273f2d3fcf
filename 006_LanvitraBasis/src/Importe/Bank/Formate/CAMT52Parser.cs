/*
 * Turns bank statement files in ISO 20022 CAMT XML (the camt.052 report, and camt.053 statements
 * in an Austrian and a Swiss layout) into a date-sorted list of preview bookings for one house
 * bank account. ReadFile picks the layout from the ledger country, unpacks a ZIP into the temp
 * directory if needed, and lets the generated document classes deserialize each file. Each entry
 * then goes to the country's Read…Buchungen method, which fills a Buchung with date, signed
 * amount, booking text and a memo of counterparty and remittance lines. ReadXMLFile is a second
 * route for camt.052.001.08 that walks the XML with XPath instead. Both entry points reset the
 * shared booking list, the balances and the bank account before reading, and the per-entry methods
 * depend on that account being set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml;
using System.Globalization;
using CAMT52;
using CAMT53_CHV2;
using ALVOTRO;
using CAMT53_AT;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    /// <summary>
    /// The instance keeps the result of the last read in m_listBuchungen, m_hStartSaldo and
    /// m_hEndSaldo, so each ReadFile or ReadXMLFile call overwrites what an earlier call produced.
    /// </summary>
    public class CAMT52Parser : CustomCSVBankParser
    {
        /// <summary>
        /// Selectors for the switch in ReadFile(string, HausbankKonto, int); a value of -1 passed
        /// there means "choose by ledger country", and any other value outside 0 to 2 reads
        /// nothing.
        /// </summary>
        private const int LandDeutschland = 0;
        private const int LandOesterreich = 1;
        private const int LandSchweiz = 2;

        /// <summary>
        /// Opening balance of the last read. It stays null when no booking with a nonzero amount
        /// was found, and the Austrian and Swiss paths never set it.
        /// </summary>
        private decimal? m_hStartSaldo;

        /// <summary>
        /// Returns the opening balance from the German path or ReadXMLFile, or null as described at
        /// the field.
        /// </summary>
        public decimal? StartSaldo
        {
            get
            {
                return this.m_hStartSaldo;
            }
        }
        /// <summary>
        /// ReadFile and ReadXMLFile replace the list with a new instance on every call, so a
        /// reference taken from this property before a read keeps pointing at the old list.
        /// </summary>
        public LinkedList<Buchung> Buchungen
        {
            get
            {
                return m_listBuchungen;
            }
        }
        /// <summary>
        /// Sets up the display name, the accepted file mask and the fixed-format flag that the base
        /// parser uses.
        /// </summary>
        public CAMT52Parser()
            : base()
        {
            Name = "CAMT 52(.xml)";
            // Swiss ledgers see a different display name; the reading layout itself is chosen
            // later, in ReadFile.
            if (AppContext.Context.FibuIsCH())
                Name = "CAMT 52 V2 (ISO-20022)";

            // ".*" accepts any extension, because both plain XML files and ZIP archives are read.
            FileExtension = ".*";
            IsFixFormat = true;
        }
       /// <summary>
       /// For Austrian clients the Austrian statement layout is tried first, and only if it reports
       /// failure is the same file read again with the German layout. Every other client goes
       /// straight to the default, the layout of the ledger country.
       /// </summary>
       public override bool ReadFile(string strFilename, HausbankKonto hBank)
        {
            if(AppContext.Context.FibuIsAT())
            {
                // Austrian files are tried in the Austrian camt.053 layout; a false result, for
                // example when that deserialization returns null or an exception is caught,
                // triggers a second full read in the German layout.
                bool bOK = ReadFile(strFilename, hBank, LandOesterreich);
                if(!bOK)
                {
                    bOK = ReadFile(strFilename, hBank, LandDeutschland);
                }
                return bOK;
            }
            else
                return ReadFile(strFilename, hBank, -1);
        }

        /// <summary>
        /// Reads one file, or every file packed in a ZIP, in the layout given by land and fills the
        /// booking list. Returns false, usually after showing an error box, when a file cannot be
        /// deserialized, an entry cannot be read or any exception occurs; bookings gathered before
        /// the failure remain in the list. Entries with a missing or zero amount are dropped
        /// silently.
        /// </summary>
        public bool ReadFile(string strFilename, HausbankKonto hBank, int land)
        {
            // Balances, bank account and booking list are reset first, so a failed read never
            // leaves values from an earlier file behind.
            m_hStartSaldo = null;
            m_hEndSaldo = null;
            m_hBank = hBank;
            List<string> fileList = new List<string>();
            string tempPath = UtilCol.GetTempPath();
            if (m_listBuchungen != null)
                m_listBuchungen = null;
            m_listBuchungen = new LinkedList<Buchung>();

            //wenn standart Landerkennung: nach dem Land der Fibu
            if (land == -1)
            {
                // -1 resolves to the ledger country: Germany by default, overridden by Austria and
                // then by Switzerland if the ledger reports those.
                land = LandDeutschland;
                if (AppContext.Context.FibuIsAT())
                    land = LandOesterreich;
                if (AppContext.Context.FibuIsCH())
                    land = LandSchweiz;
            }

            // Each loop below assigns a fresh Buchung per entry, so no booking object is shared
            // between list items.
            Buchung hBuchung;

            //Check if it is a ZIP file? if yes, extract all the xml files and save into filelist
            if (strFilename.EndsWith(".zip") || strFilename.EndsWith(".ZIP"))
            {
                // Only the exact suffixes ".zip" and ".ZIP" count as archives; any other name,
                // including a mixed-case ".Zip", is treated as a single XML file.
                ZipFile zipFile = null;

                try
                {
                    // An empty temp path falls back to the current directory. The trailing
                    // separator matters for the StartsWith check below: without it a folder such
                    // as "Temp2" would pass a check against "Temp".
                    string tempBase = Path.GetFullPath(string.IsNullOrEmpty(tempPath) ? "." : tempPath);
                    if (!tempBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        tempBase += Path.DirectorySeparatorChar;

                    // This stream is handed to ZipFile; setting IsStreamOwner in the finally block
                    // makes Close release it as well.
                    FileStream fs = File.OpenRead(strFilename);
                    zipFile = new ZipFile(fs);
                    foreach (ZipEntry zipEntry in zipFile)
                    {
                        if (zipEntry.IsFile)
                        {
                            String entryFileName = zipEntry.Name;
                            // GetFullPath resolves ".." segments, so an entry named "../x.xml"
                            // ends up outside tempBase and is skipped by the next check instead of
                            // being written.
                            string entryFullPath = Path.GetFullPath(Path.Combine(tempBase, entryFileName));
                            if (!entryFullPath.StartsWith(tempBase, StringComparison.OrdinalIgnoreCase))
                                continue;
                            byte[] buffer = new byte[4096];
                            Stream zipStream = zipFile.GetInputStream(zipEntry);

                            // A file with the same name left over from an earlier import is
                            // removed before the entry is written.
                            if (File.Exists(tempPath + entryFileName))
                                UtilCol.DeleteFile(tempPath + entryFileName);

                            // The path is added to fileList only after the copy has started inside
                            // the using block, so a failed copy jumps to the catch and returns
                            // false.
                            using (FileStream streamWriter = File.Create(tempPath + entryFileName))
                            {
                                StreamUtils.Copy(zipStream, streamWriter, buffer);
                                fileList.Add(tempPath + entryFileName);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while unpacking ends the import with false and without a message
                    // box.
                    return false;
                }
                finally
                {
                    if (zipFile != null)
                    {
                        // With IsStreamOwner set, Close also closes the FileStream opened above,
                        // on success and on failure alike.
                        zipFile.IsStreamOwner = true;
                        zipFile.Close();
                    }
                }
            }
            else
                fileList.Add(strFilename);

            // Files are processed in the order they were extracted, and all of their bookings go
            // into the one shared list.
            hBuchung = new Buchung();
            try
            {
                List<Buchung> BuchungenList = new List<Buchung>();
                foreach (string filename in fileList)
                {
                    switch (land)
                    {
                        #region
                        case LandDeutschland:

                            // Deserialization returns null when the file does not match the
                            // camt.052 classes; that stops the whole import, even if earlier files
                            // were read.
                            CAMT52.Document doc = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT52, filename) as CAMT52.Document;
                            if (doc == null)
                            {
                                MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                return false;
                            }
                            // A camt.052 document may hold several account reports, and each of
                            // them may hold several entries.
                            foreach (CAMT52.AccountReport25 report in doc.BkToCstmrAcctRpt.Rpt)
                            {
                                foreach (CAMT52.ReportEntry10 _zahler in report.Ntry)
                                {
                                    hBuchung = new Buchung();
                                    if (ReadDEBuchungen(_zahler, hBuchung))
                                    {
                                        // A booking is kept only when its amount is present and
                                        // not zero; others are skipped without an error.
                                        if (hBuchung.Betrag.HasValue)
                                        {
                                            if (hBuchung.Betrag.Value != 0)
                                            {
                                                hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                                                hBuchung.Type = BuchungsType.ImportBankPreview;
                                                // The balances are taken from the first and last Bal
                                                // element of the report the entry belongs to,
                                                // whatever their type codes. They are rewritten for
                                                // each kept entry, so with several reports the
                                                // report holding the last nonzero entry wins.
                                                m_hStartSaldo = report.Bal?.FirstOrDefault()?.Amt.Value;
                                                m_hEndSaldo = report.Bal?.LastOrDefault()?.Amt.Value;
                                                m_listBuchungen.AddLast(hBuchung);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                        return false;
                                    }
                                }
                            }
                            // Neither this case nor the Austrian and Swiss ones check
                            // doc.BkToCstmrAcctRpt or report.Ntry for null here, so a missing
                            // element ends up in the outer catch.
                            break;
                        //--------------------------österreich----------------------------
                        case LandOesterreich:
                            //nun wird hier das CAMT53 für österreich verwendet, da es dort einige Abweichungen gibt
                            CAMT53_AT.Document doc53_AT = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT53_Austria, filename) as CAMT53_AT.Document;
                            // This return has no message box, which lets the Austrian attempt in
                            // ReadFile(string, HausbankKonto) fall back to the German layout
                            // without a visible error.
                            if (doc53_AT == null)
                                return false;
                            // Statements without entries are skipped through the Ntry null check
                            // below.
                            foreach (CAMT53_AT.AccountStatement2 report in doc53_AT.BkToCstmrStmt.Stmt)
                            {
                                if (report.Ntry != null)
                                {
                                    foreach (CAMT53_AT.ReportEntry2 _zahler in report.Ntry)
                                    {
                                        hBuchung = new Buchung();
                                        if (ReadATBuchungen(_zahler, hBuchung))
                                        {
                                            if (hBuchung.Betrag.HasValue)
                                            {
                                                if (hBuchung.Betrag.Value != 0)
                                                {
                                                    hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                                                    hBuchung.Type = BuchungsType.ImportBankPreview;
                                                    m_listBuchungen.AddLast(hBuchung);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                            return false;
                                        }
                                    }
                                }
                            }
                            // Statement balances are not read in this layout, so StartSaldo stays
                            // null.
                            break;
                        #endregion

                        #region schweiz V2.0 und V2.1
                        case LandSchweiz:
                            
                            // One layout class serves both Swiss versions named in the region
                            // title.
                            CAMT53_CHV2.Document docCH = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT53_CH_V2, filename) as CAMT53_CHV2.Document;
                            if (docCH == null)
                            {
                                MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                return false;
                            }
                                // In the Swiss layout each transaction detail of an entry becomes
                                // its own booking, so a batch entry with several transactions
                                // produces several bookings sharing the entry's booking date. An
                                // entry without details (e.g. a fee) is booked once with its own amount.
                                foreach (var stmtCH in docCH.BkToCstmrStmt.Stmt)
                                foreach (CAMT53_CHV2.ReportEntry4 _zahler in stmtCH.Ntry ?? new CAMT53_CHV2.ReportEntry4[0])
                                {
                                    // An entry without NtryDtls is given a single empty details
                                    // object, so the inner loop still runs once for it.
                                    foreach (CAMT53_CHV2.EntryDetails3 details in _zahler.NtryDtls ?? new[] { new CAMT53_CHV2.EntryDetails3() })
                                    {
                                        // When the details have no TxDtls, a stand-alone
                                        // transaction carrying the entry amount is used, so an
                                        // entry with details but no transactions also becomes one
                                        // booking with the entry's amount.
                                        foreach (CAMT53_CHV2.EntryTransaction4 transaction in details.TxDtls ?? new[] { new CAMT53_CHV2.EntryTransaction4 { Amt = _zahler.Amt } })
                                        {
                                            hBuchung = new Buchung();
                                            // The entry, its details and the one transaction are
                                            // all passed, because the date and credit/debit sign
                                            // come from the entry or batch while the amount and
                                            // texts come from the transaction.
                                            if (this.ReadCHBuchungen(_zahler, details, transaction, hBuchung))
                                            {
                                                if (hBuchung.Betrag.HasValue)
                                                {
                                                    if (hBuchung.Betrag.Value != 0)
                                                    {
                                                        hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                                                        hBuchung.Type = BuchungsType.ImportBankPreview;
                                                        m_listBuchungen.AddLast(hBuchung);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                                return false;
                                            }
                                        }
                                    }
                                }

                            break;
                        #endregion



                        // An unknown land value reads no file and still returns true with an empty
                        // list.
                        default:
                            break;
                    }
                }
                // The bookings of all files are sorted by date (entries of one day keep their order).
                List<Buchung> Liste = new List<Buchung>();
                // OrderBy is a stable sort, so entries with the same date keep the order in which
                // they were added to the list.
                Liste = m_listBuchungen.OrderBy(bu => bu.Datum).ToList();
                m_listBuchungen = new LinkedList<Buchung>(Liste);
            }
            catch (System.Exception exc)
            {
                // Unlike the other failure paths, the exception message is shown under the
                // standard import error text here.
                MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + exc.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }

            // True means every file was read; the list may still be empty if all entries had a
            // zero or missing amount.
            return true;
        }

        /// <summary>
        /// nur Xml
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="hBank"></param>
        /// <returns></returns>
        public bool ReadXMLFile(string strFilename, HausbankKonto hBank)
        {
            // Same reset as in ReadFile; fileList and tempPath are set up but this method reads
            // only the given file directly, with no ZIP handling.
            m_hStartSaldo = null;
            m_hEndSaldo = null;
            m_hBank = hBank;
            List<string> fileList = new List<string>();
            string tempPath = UtilCol.GetTempPath();
            if (m_listBuchungen != null)
                m_listBuchungen = null;
            m_listBuchungen = new LinkedList<Buchung>();

            XmlDocument doc = new XmlDocument();
            // A null XmlResolver keeps XmlDocument from fetching external DTDs or entities while
            // loading.
            doc.XmlResolver = null;
            //load the file
            doc.Load(strFilename);

            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // Only elements in the camt.052.001.08 namespace match the XPath queries below; a file
            // in another namespace version leaves node null.
            ns.AddNamespace("ns", "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08");
            string sXpath = "//ns:Document/ns:BkToCstmrAcctRpt/ns:Rpt";
            // SelectSingleNode returns just the first Rpt element, so any further reports in the
            // file are ignored.
            XmlNode node = doc.SelectSingleNode(sXpath, ns);
            // Bal and Ntry are read relative to that first report; the first two Bal elements
            // become opening and closing balance below.
            XmlNodeList balance = node.SelectNodes("ns:Bal", ns);
            XmlNodeList entrys = node.SelectNodes("ns:Ntry", ns);
            
            Buchung hBuchung = new Buchung();

            foreach (XmlNode _zahler in entrys)
            {
                hBuchung = new Buchung();
                // ReadBuchungenFromXML always returns true, so in practice an entry ends this loop
                // only by throwing, for example on a missing BookgDt or Amt, and that exception is
                // not caught in this method.
                if (this.ReadBuchungenFromXML(_zahler, hBuchung,ns))
                {
                    if (hBuchung.Betrag.HasValue)
                    {
                        if (hBuchung.Betrag.Value != 0)
                        {
                            hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                            hBuchung.Type = BuchungsType.ImportBankPreview;
                            // Amounts are parsed with the invariant culture because XML uses a dot
                            // as the decimal separator. For example an Amt of "1234.50" becomes
                            // 1234.50 regardless of the user's locale.
                            m_hStartSaldo = balance.Count > 0 ? decimal.Parse(balance[0].SelectSingleNode("ns:Amt", ns).InnerText,CultureInfo.InvariantCulture) : (decimal?)null;
                            m_hEndSaldo = balance.Count > 1 ? decimal.Parse(balance[1].SelectSingleNode("ns:Amt", ns).InnerText, CultureInfo.InvariantCulture) : (decimal?)null;
                            m_listBuchungen.AddLast(hBuchung);
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                    return false;
                }
            }
            // Unlike ReadFile, the bookings are left in file order and not sorted by date.
            return true;
        }

        /// <summary>
        /// lesen der Xml daten aus der Camt
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="hBuchung"></param>
        /// <returns></returns>
        private bool ReadBuchungenFromXML(XmlNode entry, Buchung hBuchung,XmlNamespaceManager ns)
        {
            // BookgDt/Dt, Amt and CdtDbtInd are required here; if any is missing, SelectSingleNode
            // returns null and InnerText throws.
            DateTime Datum = Convert.ToDateTime(entry.SelectSingleNode("ns:BookgDt/ns:Dt", ns).InnerText);
            decimal hBetrag = Convert.ToDecimal(entry.SelectSingleNode("ns:Amt", ns).InnerText,CultureInfo.InvariantCulture);
            // Amounts in the file are unsigned; a DBIT marks an outgoing payment and is stored as
            // negative, so Amt 150.00 with DBIT becomes -150.00.
            if (entry.SelectSingleNode("ns:CdtDbtInd", ns).InnerText == "DBIT")
            {
                hBetrag = decimal.Negate(hBetrag);
            }

            // sb collects the memo's purpose lines, Buchungstext gets the counterparty name and
            // Empfaenger gets the name, IBAN and BIC separated by spaces.
            StringBuilder sb = new StringBuilder();
            string Buchungstext = string.Empty;
            string Empfaenger = string.Empty;

            if (entry.SelectSingleNode("ns:NtryDtls", ns) != null)
            {
                XmlNode ntryDtls = entry.SelectSingleNode("ns:NtryDtls", ns);
                // Only the first TxDtls of the entry is read, and txDtls may be null, which is why
                // the following lookups use the ?. operator.
                XmlNode txDtls = ntryDtls.SelectSingleNode("ns:TxDtls", ns);

                //Verwendungszweck
                XmlNodeList vwzList = txDtls?.SelectNodes("ns:RmtInf/ns:Ustrd",ns);
                // Each non-blank unstructured remittance line is trimmed and added as its own memo
                // line.
                if (vwzList != null && vwzList.Count > 0)
                {
                    foreach (XmlNode zeile in vwzList)
                    {
                        string text = zeile?.InnerText ?? null;
                        if (!string.IsNullOrWhiteSpace(text))
                        {
                            sb.AppendLine(text.Trim());
                        }
                    }
                }

                //Info
                string addtlInf = entry.SelectSingleNode("ns:AddtlNtryInf",ns)?.InnerText;
                // The additional entry information follows the remittance lines and is added
                // untrimmed.
                if (!string.IsNullOrEmpty(addtlInf))
                {
                    sb.AppendLine(addtlInf);
                }

                //Vorzeichen
                string cdtDbt = entry.SelectSingleNode("ns:CdtDbtInd",ns)?.InnerText;

                //Empfänger / Absender
                if (cdtDbt == "DBIT")
                {
                    // For a debit the counterparty is the creditor, for a credit it is the debtor;
                    // each found part is added with a leading space that the Trim below removes.
                    string cdtr = txDtls?.SelectSingleNode("ns:RltdPties/ns:Cdtr/ns:Pty/ns:Nm",ns)?.InnerText;
                    if (!string.IsNullOrEmpty(cdtr)) { Empfaenger += " " + cdtr; Buchungstext += " " + cdtr; }

                    string iban = txDtls?.SelectSingleNode("ns:RltdPties/ns:CdtrAcct/ns:Id/ns:IBAN",ns)?.InnerText;
                    if (!string.IsNullOrEmpty(iban)) Empfaenger += " " + iban;

                    string bic = txDtls?.SelectSingleNode("ns:RltdAgts/ns:CdtrAgt/ns:FinInstnId/ns:BICFI",ns)?.InnerText;
                    if (!string.IsNullOrEmpty(bic)) Empfaenger += " " + bic;
                }
                else
                {
                    string dbtr = txDtls?.SelectSingleNode("ns:RltdPties/ns:Dbtr/ns:Pty/ns:Nm",ns)?.InnerText;
                    if (!string.IsNullOrEmpty(dbtr)) { Empfaenger += " " + dbtr; Buchungstext += " " + dbtr; }

                    string iban = txDtls?.SelectSingleNode("ns:RltdPties/ns:DbtrAcct/ns:Id/ns:IBAN", ns)?.InnerText;
                    if (!string.IsNullOrEmpty(iban)) Empfaenger += " " + iban;

                    string bic = txDtls?.SelectSingleNode("ns:RltdAgts/ns:DbtrAgt/ns:FinInstnId/ns:BICFI", ns)?.InnerText;
                    if (!string.IsNullOrEmpty(bic)) Empfaenger += " " + bic;
                }
            }

            // Trimming removes the leading space left by the first " " + part concatenation;
            // Buchungstext is not trimmed and keeps its leading space.
            if (!string.IsNullOrEmpty(Empfaenger)) Empfaenger = Empfaenger.Trim();

            // The memo is the sender/recipient prefix, the counterparty text, a line break, then
            // the purpose prefix and the collected lines, e.g. prefix + "Name IBAN BIC" + "\r\n" +
            // prefix + "line1\r\n".
            hBuchung.SetValues(
                Datum,
                hBetrag,
                m_hBank.Sachkonto,
                null,
                Buchungstext,
                this.m_strMemoSenderRecipientPrefix + Empfaenger + "\r\n"
                + this.m_strMemoVerwendungszwPrefix + sb.ToString());

            return true;
        }


        /// <summary>
        /// read CAMT 53 v2 from schweitz
        /// </summary>
        /// <param name="zahler"></param>
        /// <param name="details"></param>
        /// <param name="transaction"></param>
        /// <param name="hBuchung"></param>
        /// <returns></returns>
        public virtual bool ReadCHBuchungen(CAMT53_CHV2.ReportEntry4 zahler,CAMT53_CHV2.EntryDetails3 details, CAMT53_CHV2.EntryTransaction4 transaction, Buchung hBuchung)
        {
            // Reads one Swiss transaction into hBuchung using m_hBank, which ReadFile assigns
            // before calling. BookgDt.Item holds the booking date choice, converted with
            // Convert.ToDateTime.
            DateTime Datum = Convert.ToDateTime(zahler.BookgDt.Item);
            // The transaction's own amount is preferred; if it is missing, the instructed amount
            // from AmtDtls is used, and if both are missing this line throws.
            decimal hBetrag = transaction.Amt != null ? Convert.ToDecimal(transaction.Amt.Value) : Convert.ToDecimal(transaction.AmtDtls.InstdAmt.Amt.Value);
            // The booking counts as a debit if either the batch indicator of the details or the
            // indicator of the entry is DBIT; the same test picks creditor or debtor further down.
            if ((details.Btch != null && details.Btch.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT) || (zahler.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT))
            {
                hBetrag = decimal.Negate(hBetrag);
            }
            StringBuilder sb = new StringBuilder();
            string Buchungstext = string.Empty;
            // The booking text is the entry reference, or otherwise the transaction's end-to-end
            // id, or stays empty.
            if (!string.IsNullOrEmpty(zahler.NtryRef))
            {
                Buchungstext = zahler.NtryRef;
            }
            else if (transaction.Refs != null && !string.IsNullOrEmpty(transaction.Refs.EndToEndId))
            {
                Buchungstext = transaction.Refs.EndToEndId;
            }

            // The booking text also opens the memo lines, followed by transaction id and mandate
            // id; a missing id still adds an empty line.
            sb.AppendLine(Buchungstext);
            if (transaction.Refs != null)
            {
                sb.AppendLine(transaction.Refs.TxId ?? "");
                sb.AppendLine(transaction.Refs.MndtId ?? "");
            }

            // Unstructured remittance lines are added as they are, without trimming or skipping
            // blank lines.
            if (transaction.RmtInf != null && transaction.RmtInf.Ustrd != null)
                foreach (string s in transaction.RmtInf.Ustrd)
                    sb.AppendLine(s);

            // Empfaenger gathers name, account id and BIC, each behind a space; the account id is
            // whatever choice Item holds, as text.
            string Empfaenger = string.Empty;
            CAMT53_CHV2.TransactionParties3 rltdPties = transaction.RltdPties;
            if (rltdPties != null)
            {
                // Debits name the creditor side and credits the debtor side, matching the sign
                // rule above.
                if ((details.Btch != null && details.Btch.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT) || (zahler.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT))
                {
                    if (transaction.RltdPties.Cdtr != null)
                        Empfaenger += " " + transaction.RltdPties.Cdtr.Nm;
                    if (transaction.RltdPties.CdtrAcct != null && transaction.RltdPties.CdtrAcct.Id != null)
                        Empfaenger += " " + (transaction.RltdPties.CdtrAcct.Id.Item)?.ToString();
                    if (transaction.RltdAgts != null && (transaction.RltdAgts.CdtrAgt != null && transaction.RltdAgts.CdtrAgt.FinInstnId != null))
                        Empfaenger += " " + transaction.RltdAgts.CdtrAgt.FinInstnId.BICFI;
                }
                else
                {
                    if (transaction.RltdPties.Dbtr != null)
                        Empfaenger += " " + transaction.RltdPties.Dbtr.Nm;
                    if (transaction.RltdPties.DbtrAcct != null && transaction.RltdPties.DbtrAcct.Id != null)
                        Empfaenger += " " + (transaction.RltdPties.DbtrAcct.Id.Item)?.ToString();
                    if (transaction.RltdAgts != null && (transaction.RltdAgts.DbtrAgt != null && transaction.RltdAgts.DbtrAgt.FinInstnId != null))
                        Empfaenger += " " + transaction.RltdAgts.DbtrAgt.FinInstnId.BICFI;
                }
            }

            // Every structured creditor reference is added to the memo as "RefNr: …"; with several
            // of them ReferenzNummer keeps the last one.
            if (transaction.RmtInf != null && transaction.RmtInf.Strd != null)
                foreach (CAMT53_CHV2.StructuredRemittanceInformation9 strd in transaction.RmtInf.Strd)
                {
                    if ((strd.CdtrRefInf != null && !string.IsNullOrEmpty(strd.CdtrRefInf.Ref)))
                    {
                        // ReferenzNummer is set before SetValues is called below.
                        hBuchung.ReferenzNummer = strd.CdtrRefInf.Ref;
                        sb.AppendLine("RefNr: " + hBuchung.ReferenzNummer);
                    }
                }

            if (!string.IsNullOrEmpty(Empfaenger))
                Empfaenger = Empfaenger.Trim();

            // Same memo layout as in ReadBuchungenFromXML; the booking text holds only the
            // reference, not the counterparty name.
            hBuchung.SetValues(
                Datum,
                hBetrag,
                m_hBank.Sachkonto,
                null,
                Buchungstext,
                this.m_strMemoSenderRecipientPrefix + Empfaenger + "\r\n"
                + this.m_strMemoVerwendungszwPrefix + sb.ToString());

            return true;
        }
        /// <summary>
        /// read CAMT53 from austria
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="hBuchung"></param>
        /// <returns></returns>
        public virtual bool ReadATBuchungen(CAMT53_AT.ReportEntry2 entry, Buchung hBuchung)
        {
            // Reads one Austrian entry into hBuchung using m_hBank, which ReadFile assigns before
            // calling. It always returns true, so errors surface only as exceptions.
            DateTime Datum = Convert.ToDateTime(entry.BookgDt.Item);
            decimal hBetrag = Convert.ToDecimal(entry.Amt.Value);
            if (entry.CdtDbtInd == CAMT53_AT.CreditDebitCode.DBIT)
                hBetrag = decimal.Negate(hBetrag);

            StringBuilder sb = new StringBuilder();
            string Buchungstext = string.Empty;
            string Empfaenger = string.Empty;
            if (entry.NtryDtls != null)
            {
                // Only the first details element and its first transaction are read, even if the
                // entry lists more.
                CAMT53_AT.EntryDetails1 entryDetails1 = entry.NtryDtls[0];
                CAMT53_AT.EntryTransaction2 entryTransaction2 = entryDetails1.TxDtls?[0];
                // The booking text is the end-to-end id if there is one, otherwise the servicer
                // reference of the entry.
                if (entryTransaction2 != null && entryTransaction2.Refs != null && !string.IsNullOrEmpty(entryTransaction2.Refs.EndToEndId))
                {
                    Buchungstext = entryTransaction2.Refs.EndToEndId;
                }
                else
                {
                    Buchungstext = entry.AcctSvcrRef;
                }
                // The booking text opens the memo lines; transaction id and mandate id follow only
                // when they are not blank.
                sb.AppendLine(Buchungstext);
                if (entryTransaction2 != null)
                {
                    if (entryTransaction2.Refs != null)
                    {
                        if (!string.IsNullOrWhiteSpace(entryTransaction2.Refs.TxId))
                            sb.AppendLine(entryTransaction2.Refs.TxId);
                        if (!string.IsNullOrWhiteSpace(entryTransaction2.Refs.MndtId))
                            sb.AppendLine(entryTransaction2.Refs.MndtId);
                    }
                    // Unstructured remittance lines come first, then the reference of each
                    // structured creditor reference, one line each.
                    if (entryTransaction2.RmtInf != null)
                    {
                        if (entryTransaction2.RmtInf.Ustrd != null)
                            foreach (string s in entryTransaction2.RmtInf.Ustrd)
                                sb.AppendLine(s);

                        if (entryTransaction2.RmtInf.Strd != null)
                            foreach (CAMT53_AT.StructuredRemittanceInformation7 strd in entryTransaction2.RmtInf.Strd)
                                if (strd.CdtrRefInf != null)
                                    sb.AppendLine(strd.CdtrRefInf.Ref);
                    }

                    // The sign of the entry picks the counterparty side: creditor for a debit,
                    // debtor for a credit.
                    if (entry.CdtDbtInd == CAMT53_AT.CreditDebitCode.DBIT)
                    {
                        if (entryTransaction2.RltdPties != null)
                        {
                            if (entryTransaction2.RltdPties.Cdtr != null)
                            {
                                Empfaenger += " " + entryTransaction2.RltdPties.Cdtr.Nm;
                                // The counterparty name is also appended to the booking text
                                // behind the sender/recipient prefix, e.g. "E2E-ID " + prefix +
                                // "Name".
                                Buchungstext = Buchungstext + " " + this.m_strMemoSenderRecipientPrefix + entryTransaction2.RltdPties.Cdtr.Nm;
                            }
                            // The account id choice is added as text; unlike the Swiss path, Id
                            // itself is not checked for null here.
                            if (entryTransaction2.RltdPties.CdtrAcct != null)
                                Empfaenger += " " + (entryTransaction2.RltdPties.CdtrAcct.Id.Item)?.ToString();
                            if (entryTransaction2.RltdAgts != null && (entryTransaction2.RltdAgts.CdtrAgt != null && entryTransaction2.RltdAgts.CdtrAgt.FinInstnId != null))
                                Empfaenger += " " + entryTransaction2.RltdAgts.CdtrAgt.FinInstnId.BIC;
                        }
                    }
                    else
                    {
                        if (entryTransaction2.RltdPties != null)
                        {
                            if (entryTransaction2.RltdPties.Dbtr != null)
                            {
                                Empfaenger += " " + entryTransaction2.RltdPties.Dbtr.Nm;
                                Buchungstext = Buchungstext + " " + this.m_strMemoSenderRecipientPrefix + entryTransaction2.RltdPties.Dbtr.Nm;
                            }
                            if (entryTransaction2.RltdPties.DbtrAcct != null)
                                Empfaenger += " " + (entryTransaction2.RltdPties.DbtrAcct.Id.Item)?.ToString();
                            if (entryTransaction2.RltdAgts != null && (entryTransaction2.RltdAgts.DbtrAgt != null && entryTransaction2.RltdAgts.DbtrAgt.FinInstnId != null))
                                Empfaenger += " " + entryTransaction2.RltdAgts.DbtrAgt.FinInstnId.BIC;
                        }
                    }
                }
            }

            // Trim drops the leading space of the first appended part before the memo is built.
            if (!string.IsNullOrEmpty(Empfaenger))
            {
                Empfaenger = Empfaenger.Trim();
            }

            // The memo follows the same layout as the other readers: counterparty line first, then
            // the purpose lines.
            hBuchung.SetValues(Datum, hBetrag, m_hBank.Sachkonto, null, Buchungstext, this.m_strMemoSenderRecipientPrefix + Empfaenger + "\r\n" + this.m_strMemoVerwendungszwPrefix + sb.ToString());

            return true;
        }
        /// <summary>
        /// read CAMT52 from germany
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="hBuchung"></param>
        /// <returns></returns>
        public virtual bool ReadDEBuchungen(CAMT52.ReportEntry10 entry, Buchung hBuchung)
        {
            // Reads one German camt.052 entry into hBuchung using m_hBank, which ReadFile assigns
            // before calling; a DBIT indicator makes the amount negative.
            DateTime Datum = Convert.ToDateTime(entry.BookgDt.Dt);
            decimal hBetrag = Convert.ToDecimal(entry.Amt.Value);
            if (entry.CdtDbtInd == CAMT52.CreditDebitCode.DBIT)
                hBetrag = decimal.Negate(hBetrag);

            StringBuilder sb = new StringBuilder();
            string Buchungstext = string.Empty;
            string Empfaenger = string.Empty;

            // The details are read into a list that starts empty, so an entry without details
            // (e.g. a fee) keeps only its amount and date.
            if (entry.NtryDtls.Count > 0)
            {
                // Only the first details element and its first transaction are used;
                // entryTransaction10 is null when the details list no transactions.
                CAMT52.EntryDetails9 entryDetails9 = entry.NtryDtls[0];
                // Because FirstOrDefault gives null on an empty list, every following use of
                // entryTransaction10 is guarded.
                CAMT52.EntryTransaction10 entryTransaction10 = entryDetails9.TxDtls.FirstOrDefault();


                // Remittance lines come before the additional entry information in the memo.
                if (entryTransaction10 != null && entryTransaction10.RmtInf != null && entryTransaction10.RmtInf.Ustrd != null)
                    foreach (string s in entryTransaction10.RmtInf.Ustrd)
                        sb.AppendLine(s);

                if (entry.AddtlNtryInf != null)
                    sb.AppendLine(entry.AddtlNtryInf);

                // Without related parties the booking text stays empty and the memo has no
                // counterparty.
                if (entryTransaction10 != null && entryTransaction10.RltdPties != null)
                {
                    if (entry.CdtDbtInd == CAMT52.CreditDebitCode.DBIT)
                    {
                        if (entryTransaction10.RltdPties.Cdtr != null)
                        {
                            Empfaenger += " " + entryTransaction10.RltdPties.Cdtr.Pty.Nm;
                            // The booking text is built only from the prefixed counterparty name,
                            // so it starts with a space, e.g. " " + prefix + "Name".
                            Buchungstext = Buchungstext + " " + this.m_strMemoSenderRecipientPrefix + entryTransaction10.RltdPties.Cdtr.Pty.Nm;
                        }
                        // The account is taken as its IBAN; an account identified another way
                        // contributes an empty part.
                        if (entryTransaction10.RltdPties.CdtrAcct != null)
                            Empfaenger += " " + entryTransaction10.RltdPties.CdtrAcct.Id.Iban;

                        if (entryTransaction10.RltdAgts != null && (entryTransaction10.RltdAgts.CdtrAgt != null && entryTransaction10.RltdAgts.CdtrAgt.FinInstnId != null))
                            Empfaenger += " " + entryTransaction10.RltdAgts.CdtrAgt.FinInstnId.Bicfi;
                    }
                    else
                    {
                        if (entryTransaction10.RltdPties.Dbtr != null)
                        {
                            Empfaenger += " " + entryTransaction10.RltdPties.Dbtr.Pty.Nm;
                            Buchungstext = Buchungstext + " " + this.m_strMemoSenderRecipientPrefix + entryTransaction10.RltdPties.Dbtr.Pty.Nm;
                        }
                        if (entryTransaction10.RltdPties.DbtrAcct != null)
                            Empfaenger += " " + entryTransaction10.RltdPties.DbtrAcct.Id.Iban;
                        if (entryTransaction10.RltdAgts != null && (entryTransaction10.RltdAgts.DbtrAgt != null && entryTransaction10.RltdAgts.DbtrAgt.FinInstnId != null))
                            Empfaenger += " " + entryTransaction10.RltdAgts.DbtrAgt.FinInstnId.Bicfi;
                    }
                }
            }

            if (!string.IsNullOrEmpty(Empfaenger))
            {
                Empfaenger = Empfaenger.Trim();
            }

            // The booking is filled the same way as in the Austrian and Swiss readers, with the
            // bank's ledger account as the booking account.
            hBuchung.SetValues(Datum, hBetrag, m_hBank.Sachkonto, null, Buchungstext, this.m_strMemoSenderRecipientPrefix + Empfaenger + "\r\n" + this.m_strMemoVerwendungszwPrefix + sb.ToString());

            return true;
        }
    }
}
