/*
 * Reads one StarMoney 12 export line into a booking, with columns found by header name. The
 * purpose is built from the VWZ1 to VWZ14 range, with '<BR>' turned into line breaks and the
 * result trimmed. The 'BuchText' column is stripped of SEPA type words. Each text can stand in for
 * the other when it is blank: the cleaned 'BuchText' becomes the booking text and the VWZ text
 * goes into the memo.
 */
using Lanravan.UI;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class StarMoney12Parser : CustomCSVBankParser
    {
        public StarMoney12Parser()
        {
            this.Name = "StarMoney 12";
            this.FileExtension = ".txt";

            this.HasHeader = true;
            this.IsFixFormat = true;
        }
        #region CustomParser
        protected override bool ParseLine(string strLine, Objekte.Buchungen.Buchung hBuchung)
        {
            StringCollection hColumns = new StringCollection();
            if (!SplitLine(strLine, ";", "\"", hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }

            // Tatsächliche Verwendungzswecke in VWZ1 bis VWZ14
            string strVWZ = ConcatStrings(hColumns, GetColumnIndex("VWZ1"), GetColumnIndex("VWZ14")).Replace("<BR>", "\n").Trim();

            // Hier ist öfters mal nur der SEPA-Typ drin.
            string strBuchungstext = GetColumnValue("BuchText", hColumns);
            if (!string.IsNullOrWhiteSpace(strBuchungstext))
            {
                // When only the SEPA type was present, stripping leaves an empty string; for
                // example 'SEPA-BASISLASTSCHRIFT' becomes ''.
                strBuchungstext = strBuchungstext.Replace("UBERWEISUNGSGUTSCHRIFT", "")
                            .Replace("SEPA-BASISLASTSCHRIFT", "")
                            .Replace("OTHER", "")
                            .Replace("SAMMELUBERWEISUNG", "")
                            .Trim();
            }

            // A booking text containing '<SC>' is replaced by the VWZ purpose. This runs before
            // the fallback below, so if the purpose is blank, both texts stay blank.
            if (strBuchungstext.Contains("<SC>"))
            {
                strBuchungstext = strVWZ;
            }

            // Wennder SEPA-Typ der einzige verwendbare Text ist, dann verwenden wir ihn
            if (String.IsNullOrWhiteSpace(strVWZ))
            {
                strVWZ = strBuchungstext;
            }

            // 'AgName1' supplies the sender or recipient line of the memo.
            string strBuchungsart = GetColumnValue("AgName1", hColumns);

            hBuchung.SetValues(
                GetDatum(GetColumnValue("BuchDatum", hColumns)),					// Datum
                decimal.Parse(GetColumnValue("Betrag", hColumns), new System.Globalization.CultureInfo("de-DE", false)),// Betrag
                m_hBank.Sachkonto,												// Sachkonto Bankkonto
                null,															// Sachkonto Gegenkonto
                strBuchungstext,												// Buchungstext
                m_strMemoSenderRecipientPrefix + strBuchungsart + "\r\n" + m_strMemoVerwendungszwPrefix + strVWZ);			// Memo
            return true;
        }
        #endregion
    }
}
