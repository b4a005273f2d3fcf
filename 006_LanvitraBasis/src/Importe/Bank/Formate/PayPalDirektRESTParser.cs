/*
 * Fetches PayPal transactions as delimited text from the api object and turns them into preview
 * bookings for a house bank account. ReadFile takes the first line as the header, which ReadHeader
 * maps from column names to indexes. Each remaining line goes to the three-argument ParseLine,
 * which fills a main booking and a fee booking. Amounts not in the ledger's home currency (CHF for
 * a Swiss ledger, otherwise EUR) are converted with a day rate, which is asked for in a dialog and
 * cached per date. ReadFile must run first, since it sets m_hBank, m_strSeparator and the column
 * map that ParseLine relies on.
 */
using Lanravan.UI;
namespace Lanvitra.Basis.Importe.Bank.Formate
{
    using Lanvitra.Basis.Enums;
    using Lanvitra.Basis.Importe.Bank;
    using Lanvitra.Basis.Importe.Bank.Formate.Online;
    using Lanvitra.Basis.Objekte.Buchungen;
    using Lanvitra.Basis.Objekte.Konten;
    using Lanvitra.Basis.UI.Dialogs;
    using Lanvitra.Basis.Util;
    using System;
    using AppContext = Lanvitra.Basis.AppContext;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Dynamic;
    using System.Globalization;
    using System.Windows.Forms;

    // Bei USD bzw. allgemein bei Fremdwährung muss der EUR- bzw. CHF-Betrag errechnet werden

    public class PayPalDirektRESTParser : APIBankParser
    {
        protected bool isUS;
        /// <summary>
        /// Day rates keyed by the date as "dd.MM.yyyy". ReadFile does not clear them, so a rate
        /// entered once is reused for every line of that date, also in later imports on the same
        /// instance.
        /// </summary>
        public Dictionary<string, decimal> dictKursTage;
        /// <summary>
        /// Separator of the downloaded text: tab (BELDALIO), else comma.
        /// </summary>
        private string m_strSeparator = "\t";

        /// <summary>
        /// One instance serves fetching, saving the imported state and re-entering credentials.
        /// </summary>
        Lanvitra.Basis.Importe.Bank.Formate.Online.PayPalAPIREST api;
        // Konstruktor
        public PayPalDirektRESTParser()
            : base()
        {
            Name = "PayPal Direktzugang REST (ab 2026)";
            dictKursTage = new Dictionary<string, decimal>();
            IsOnline = true;            
            api = new Online.PayPalAPIREST();
        }

        // Header einlesen
        protected override bool ReadHeader(String strLine, String strSep)
        {
            // A fresh map on each call keeps columns from an earlier header from lingering.
            this.m_mapColumns = new Dictionary<String, Int32>();

            StringCollection collHeader = new StringCollection();
            if (!this.SplitLine(strLine, strSep, "", collHeader))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }

            // A single field means the separator did not match, so the header is split again by
            // comma, e.g. "Datum,Brutto" split by tab gives one field, split by comma gives two.
            if (collHeader.Count == 1)
            {
                var str = collHeader[0];
                collHeader.Clear();
                if (!this.SplitLine(str, ",", "", collHeader))
                {
                    MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    return false;
                }
            }

            for (Int32 nI = 0; nI < collHeader.Count; nI++)
            {
                // With duplicate column names the first index wins.
                if (!this.m_mapColumns.ContainsKey(collHeader[nI]))
                {
                    this.m_mapColumns.Add(collHeader[nI], nI);
                }
            }

            return true;
        }
        // Datei einlesen bzw. Linked List mit Buchungen füllen
        public override bool ReadFile(string strFilename, HausbankKonto hBank)
        {

            // Kept for ParseLine, which books against this account's Sachkonto.
            m_hBank = hBank;

            // Buchungen
            if (this.m_listBuchungen != null)
            {
                this.m_listBuchungen = null;
            }
            this.m_listBuchungen = new LinkedList<Buchung>();


            String strFile = api.GetPayPalFile();
            
            // An empty download ends the import with false and without a message.
            if (string.IsNullOrWhiteSpace(strFile))
            {
                return false;
            }
                  

            StringCollection collLines = null;
            Buchung hBuchung, hBuchungGebuehren;
            String strLine;


            try
            {
                collLines = new StringCollection();
                // Read the file line by line.
                bool blnFirst = false;
                // Lines are split on "\r\n" only; a trailing line break yields an empty last line,
                // which ParseLine accepts without filling the bookings.
                foreach (string s_ite in strFile.Split(new[] { "\r\n" }, StringSplitOptions.None))
                {
                    String strLineIte = s_ite;
                    if (blnFirst == false)
                    {
                        // BELDALIO writes tab-separated text, so names and purposes may hold
                        // commas; a comma-separated download is still read.
                        m_strSeparator = strLineIte.Contains("\t") ? "\t" : ",";
                        try
                        {
                            // Spaces around separators are removed in the header only, so "Datum,
                            // Brutto" yields the key "Brutto" that the column lookups expect.
                            strLineIte = strLineIte.Replace(m_strSeparator + " ", m_strSeparator).Replace(" " + m_strSeparator, m_strSeparator);

                        }
                        catch (Exception) { }
                        this.ReadHeader(strLineIte, m_strSeparator);
                        blnFirst = true;
                    }
                    else
                    {
                        collLines.Add(strLineIte);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(
                    Global.RES("IDS_IMPORT_ERROR") + ex.Message,
                    Global.RES("IDS_ERROR"),
                    MessageBoxIcon.Error);
                return false;
            }

            hBuchung = null;
            hBuchungGebuehren = null;

            // Read areas
            for (Int32 nI = 0; nI < collLines.Count; nI++)
            {

                strLine = collLines[nI];

                // Fresh objects per line, because accepted bookings stay referenced in
                // m_listBuchungen.
                hBuchung = new Buchung();
                hBuchungGebuehren = new Buchung();

                try
                {
                    if (this.ParseLine(strLine, hBuchung, hBuchungGebuehren))
                    {
                        // Lines with no amount or a zero amount add no main booking.
                        if (hBuchung.Betrag.HasValue)
                        {
                            if (hBuchung.Betrag.Value != 0)
                            {
                                hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                                hBuchung.Type = BuchungsType.ImportBankPreview;
                                m_listBuchungen.AddLast(hBuchung);
                            }
                        }
                        if (hBuchungGebuehren.Betrag.HasValue)
                        {
                            // A fee booking is added only when it is non-zero and its first
                            // movement is on the Haben side, or when the header has fewer than 25
                            // columns.
                            if (hBuchungGebuehren.Betrag.Value != 0 && (hBuchungGebuehren.Bewegungen.First.Value.IstHabenNichtSoll || this.m_mapColumns.Count < 25))
                            {
                                hBuchungGebuehren.PoolID = AppContext.Context.CurrentPool.ID;
                                hBuchungGebuehren.Type = BuchungsType.ImportBankPreview;
                                m_listBuchungen.AddLast(hBuchungGebuehren);
                            }
                        }
                    }
                    else
                    {
                        // One failing line aborts the whole import; bookings already added stay in
                        // m_listBuchungen.
                        MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Parse errors thrown in ParseLine, such as an unreadable Brutto, date or a
                    // zero rate, end up here.
                    MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    return false;
                }

            }

            return true;
        }
        // Zeile einlesen und Buchung füllen (Dummy muss überschrieben werden)
        protected override bool ParseLine(String strLine, Buchung hBuchung)
        {
            // ReadFile calls the three-argument overload; this one asserts and reports failure.
            UtilCol.Assert(false);
            return false;
        }
        // Zeile einlesen und Buchung füllen
        public virtual bool ParseLine(String strLine, Buchung hBuchung, Buchung hBuchungGebuehren)
        {
            if (strLine.Length == 0) return true;

            StringCollection collColumns = new StringCollection();
            // Data lines pass a double quote as the quote character, unlike the header.
            if (!this.SplitLine(strLine, m_strSeparator, "\"", collColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }


            // Brutto uses en-US format, so "1234.50" is 1234.50; an unparsable value throws to
            // ReadFile.
            decimal dcGebuehr, dcBrutto = decimal.Parse(this.GetColumnValue("Brutto", collColumns), new CultureInfo("en-US", false));
            string strDatum = this.GetColumnValue("Datum", collColumns);
            string strName = this.GetColumnValue("Käufer", collColumns);
            // When buyer and purpose are both empty this is a single space, which counts as
            // whitespace and lets Typ take over.
            string strVerw = strName + " " + this.GetColumnValue("Verwendungszweck", collColumns);
            if (string.IsNullOrWhiteSpace(strVerw) && !string.IsNullOrEmpty(this.GetColumnValue("Typ", collColumns)))
                strVerw = this.GetColumnValue("Typ", collColumns);
            if (!string.IsNullOrWhiteSpace(strVerw))
                strVerw = strVerw.Trim();

            // BELDALIO writes the date in the short form of the current culture.
            DateTime? dtDatum = DateTime.Parse(strDatum, CultureInfo.CurrentCulture);

            // The memo holds the buyer and the purpose on two lines behind their prefixes.
            hBuchung.SetValues(dtDatum, dcBrutto, m_hBank.Sachkonto, null, strVerw, m_strMemoSenderRecipientPrefix + strName + Environment.NewLine + m_strMemoVerwendungszwPrefix + strVerw);


            // The fee comes as PayPal writes it ("-3.07"); a charged fee is negative and is booked
            // as its own outgoing booking.
            try
            {
                // A missing or unreadable fee becomes 0, so no fee booking is filled.
                dcGebuehr = decimal.Parse(this.GetColumnValue("Gebühr", collColumns), new CultureInfo("en-US", false));
            }
            catch (System.Exception)
            {
                dcGebuehr = 0;
            }

            if (dcGebuehr != 0)
            {
                // Only the fee booking gets the prefix, because strVerw is reused after the main
                // booking is set.
                strVerw = "PayPal-Gebühren " + strVerw;
                hBuchungGebuehren.SetValues(dtDatum, dcGebuehr, m_hBank.Sachkonto, null, strVerw, m_strMemoSenderRecipientPrefix + strName + Environment.NewLine + m_strMemoVerwendungszwPrefix + strVerw);
            }

            bool blnNotEUR = false;


            string strPayPalCurr = this.GetColumnValue("Währung", collColumns);

            // blnNotEUR means "not the home currency": CHF for a Swiss ledger, EUR otherwise.
            if (!AppContext.Context.FibuIsCH() && strPayPalCurr != "EUR")
            {
                blnNotEUR = true;
            }
            if (AppContext.Context.FibuIsCH() && strPayPalCurr != "CHF")
            {
                blnNotEUR = true;
            }

            decimal? decKurs = null;
            if (blnNotEUR)
            {
                // The cache key uses the booking date as set by SetValues.
                if (!dictKursTage.ContainsKey(hBuchung.Datum.Value.ToString("dd.MM.yyyy")))
                {
                    decKurs = null;
                }
                else
                {
                    decKurs = dictKursTage[hBuchung.Datum.Value.ToString("dd.MM.yyyy")];
                }

                var dialog = new CurrencyExchangeImportDialog(strPayPalCurr, hBuchung.Datum.Value);
                // The dialog is shown only when no rate is cached for this date.
                if (decKurs == null)
                {
                    dialog.ShowDialog();
                }
                decimal? decKursNeu = dialog.Kurs;

                // Without any rate both bookings keep their foreign amounts unchanged.
                if (decKurs != null || decKursNeu != null)
                {
                    if (decKursNeu != null)
                    {
                        decKurs = dialog.Kurs;
                        dictKursTage.Add(hBuchung.Datum.Value.ToString("dd.MM.yyyy"), decKurs.Value);
                    }

                    // Hinweis: Der Kurs wird aktuell so errechnet, wie Paypal es auch gemacht hat.

                    decimal dcAnpassungsZins = decimal.Divide(1, decKurs.Value);
                    // The amount is divided by the rate: 100 USD at 1.0850 gives 1/1.0850 ≈
                    // 0.921659, times 100 rounds to 92.17. A rate of zero throws
                    // DivideByZeroException, which ReadFile reports.
                    decimal? decBetragR = decimal.Round(decimal.Multiply(dcAnpassungsZins, hBuchung.GetBetrag().Value), 2);
                    // The foreign amount is read before SetBetrag replaces it, so the movement can
                    // keep it.
                    decimal? decOBetrag = hBuchung.GetBetrag();

                    bool blnFirst = false;
                    foreach (Bewegung item in hBuchung.Bewegungen)
                    {
                        // Only the first movement with Position 0 receives the original amount,
                        // currency and rate.
                        if (item.Position == 0 && blnFirst == false)
                        {
                            item.OriginalBetrag = decOBetrag;
                            item.OriginalWaehrung = strPayPalCurr;
                            item.WaehrungKurs = decKurs;
                            blnFirst = true;
                        }
                    }

                    hBuchung.SetBetrag(decBetragR);

                    decBetragR = null;
                    decOBetrag = null;
                    // The fee uses the same factor: -3.07 times 0.921659 rounds to -2.83.
                    if (hBuchungGebuehren != null && dcGebuehr != 0)
                    {
                        decBetragR = decimal.Round(decimal.Multiply(dcAnpassungsZins, hBuchungGebuehren.GetBetrag().Value), 2);
                        decOBetrag = hBuchungGebuehren.GetBetrag();
                        blnFirst = false;
                        foreach (Bewegung itemGebuehren in hBuchungGebuehren.Bewegungen)
                        {
                            if (itemGebuehren.Position == 0 && blnFirst == false)
                            {
                                itemGebuehren.OriginalBetrag = decOBetrag;
                                itemGebuehren.OriginalWaehrung = strPayPalCurr;
                                itemGebuehren.WaehrungKurs = decKurs;
                                blnFirst = true;
                            }
                        }

                        hBuchungGebuehren.SetBetrag(decBetragR);
                    }
                }
            }

            return true;
        }

        public override void SaveImportedBuchungen()
        {
            // Saving of what was imported is left to the api object.
            api.SaveImportedBuch();
        }

        public override void EditZugangsdaten() 
        {
            // Entering new credentials is handled by the same api instance that fetches the data.
            api.ZugangsdatenNeuEingeben();
        }
    }
}
