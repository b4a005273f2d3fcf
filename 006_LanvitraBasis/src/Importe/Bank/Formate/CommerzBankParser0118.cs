using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;


namespace Lanvitra.Basis.Importe.Bank.Formate
{
    /// <summary>
    /// Parser for Commerzbank CSV exports; it detects the separator from the header and sums the
    /// imported amounts so the opening balance can be derived from the file's closing balance.
    /// </summary>
    public class CommerzBankParser0118: Parser
    {
        public CommerzBankParser0118()
        {
            Name = "Commerzbank (ab 01.2018)";
            FileExtension = ".csv";
            SkipFirstXLines = 0;
        }

        /// <summary>
        /// Liest die angegebene Datei mit dem entsprechenden Parser ein, und schreibt die
        /// datenbankrelevanten Informationen in die interne Liste hListBuchungen. Die
        /// Liste mit den Buchungssätzen muss anschließend noch an IBuchung.StoreImportBuchungen() 
        /// übergeben werden damit sie persistent wird. 
        /// <code>
        /// parser.ReadFile(@"hbci.txt", hBank);
        /// IBuchung.StoreImportBuchungen(parser.ListBuchungen, AppContext.Context.CurrentPool.ID);
        /// </code>
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="hBank"></param>
        /// <returns></returns>
        public override bool ReadFile(string strFilename, HausbankKonto hBank)
        {
            // Reset per call so a balance from an earlier file cannot leak into this import; the
            // opening balance is only computed at the end when es is still null.
            es = null;
            m_hEndSaldo = null;

            m_hBank = hBank;

            if (m_listBuchungen != null)
            {
                     m_listBuchungen = null;
            }
            m_listBuchungen = new LinkedList<Buchung>();  

            StringCollection linecollection = null;

            try
            {
                TextReader fileStream = new StreamReader(strFilename, AnsiEncoding);
                linecollection = new StringCollection();
                string strLine = fileStream.ReadLine();

                // detect header first
                // first try ; seperator
                ReadHeader(strLine, ";");

                // A header with one or no columns means ';' did not split it, so the file is
                // retried as comma separated.
                if (m_mapColumns.Count <= 1)
                {
                    // in case of no ; assume , seperator
                    ReadHeader(strLine, ",");
                }

                // next read all lines
                strLine = fileStream.ReadLine();
                while (strLine != null)
                {
                    linecollection.Add(strLine);
                    strLine = fileStream.ReadLine();
                }
                fileStream.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }

            Buchung hBuchung = null;
            decimal sumAmounts = 0.0M;

            // now try to parse line by line, starting with line defined by SkipFirstXLines ...
            for (int idx = SkipFirstXLines; idx < linecollection.Count - SkipLastXLines; idx++)
            {
                string line = linecollection[idx];

                if (!string.IsNullOrEmpty(line))
                {
                    hBuchung = new Buchung();
                    try
                    {
                        // attempt to parse line into hBuchung
                        if (ParseLine(line, hBuchung))
                        {
                            // Lines skipped by ParseLine leave Betrag unset and lines with a zero
                            // amount are dropped, so neither reaches the list or the sum.
                            if (hBuchung.Betrag != null)
                            {
                                if (hBuchung.Betrag != 0.0M)
                                {
                                    // valid booking, set pool and type and add to list
                                    hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                                    hBuchung.Type = Lanvitra.Basis.Enums.BuchungsType.ImportBankPreview;
                                    m_listBuchungen.AddLast(hBuchung);
                                    // A booking with a debit account adds to the sum and one
                                    // without subtracts, giving the net movement of the file.
                                    if (hBuchung.SollKonto != null)
                                    {
                                        sumAmounts += hBuchung.Betrag.Value;
                                    }
                                    else
                                    {
                                        sumAmounts -= hBuchung.Betrag.Value;
                                    }
                                }
                                
                            }
                        }
                        else
                        {
                            // A single unparseable line aborts the whole import; the bookings
                            // collected so far stay in the list but false is returned.
                            MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                        return false;
                    }
                }               
            }

            // calculate es = end saldo from importfile minus remaining saldo (months before import)        
            if ((m_hEndSaldo != null) && (es == null))
            {
                // Opening balance = closing balance minus net movement, e.g. closing 1000 with
                // movement +250 gives 750.
                es = m_hEndSaldo - sumAmounts;
            }

            return true;
        }

        /// <summary>
        /// Versucht, die angegebene Zeile in ein Buchungsobjekt umzuwandeln und setzt die
        /// entsprechenden Attribute in hBuchung
        /// </summary>
        /// <param name="strLine"></param>
        /// <param name="hBuchung"></param>
        /// <returns></returns>
        protected override bool ParseLine(string strLine, Buchung hBuchung)
        {
            bool fontainlines = false;
            StringCollection hColumns = new StringCollection();
            if (!SplitLine(strLine, ";", "\"", hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }
            // Comma-separated line: the amount's decimal part then lands in the column after
            // Betrag and must be rejoined below.
            if (hColumns.Count <= 1)
            {
                hColumns.Clear();
                if (!SplitLine(strLine, ",", "\"", hColumns))
                {
                    MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    return false;
                }
                fontainlines = true;
            }

            // A line with an amount but no booking date is accepted without values, so the caller
            // drops it because Betrag stays null.
            if (string.IsNullOrWhiteSpace(hColumns[GetColumnIndex("Buchungstag")]) && !string.IsNullOrWhiteSpace(hColumns[GetColumnIndex("Betrag")]))
            {
                return true;
            }

            string betrag = hColumns[GetColumnIndex("Betrag")];

            if (fontainlines)
            {
                string nachkomma = hColumns[GetColumnIndex("Betrag") + 1];
                // A one-digit decimal part is a tenth, e.g. "12" and "5" become "12,50".
                betrag += "," + ((nachkomma.Length == 1) ? nachkomma + "0" : nachkomma); 
            }

            // German format, as the ',' joined above is the decimal separator.
            decimal am = decimal.Parse(betrag, new System.Globalization.CultureInfo("de-DE", false));
            string strDatum = hColumns[GetColumnIndex("Buchungstag")];
            DateTime hDatum = DateTime.Parse(strDatum, new System.Globalization.CultureInfo("de-DE", false));
            string verw = hColumns[GetColumnIndex("Buchungstext")];
            

            hBuchung.SetValues(hDatum, am, m_hBank.Sachkonto, null,
                hColumns[GetColumnIndex("Buchungstext")], m_strMemoVerwendungszwPrefix + verw);

            return true;
        }
    }
}
