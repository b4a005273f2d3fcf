/*
 * Parses one Sparkassen NRW CSV line into a booking, looking up columns by header name. It falls
 * back when the purpose is empty, and it accepts the payee header spelled with or without an
 * umlaut.
 */
using System.Collections.Specialized;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class SpkNRWParser : CustomCSVParser
    {
        public SpkNRWParser()
        {
            this.Name = "Sparkassen NRW";
            this.FileExtension = ".csv";

            this.HasHeader = true;
            this.IsFixFormat = true;
        }
        #region CustomParser
        protected override bool ParseLine(string strLine, Objekte.Buchungen.Buchung hBuchung)
        {
            // An empty line counts as success but leaves hBuchung untouched.
            if (strLine.Length == 0) return true;
            StringCollection hColumns = new StringCollection();

            if (!SplitLine(strLine, ";", "\"", hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }

            // The purpose comes from 'Verwendungszweck' via ExtractSEPAVerZweck. When that is
            // blank or whitespace, the 'Buchungstext' column stands in.
            string strVZweck = ExtractSEPAVerZweck(GetColumnValue("Verwendungszweck", hColumns));
            if (string.IsNullOrWhiteSpace(strVZweck))
            {
                strVZweck = GetColumnValue("Buchungstext", hColumns);
            }


            // The umlaut spelling is tried first and the 'ue' spelling second, so a file with
            // either header still yields a payee.
            string strBeguenstigter = GetColumnValue("Begünstigter/Zahlungspflichtiger", hColumns);
            if (string.IsNullOrWhiteSpace(strBeguenstigter))
            {
                strBeguenstigter = GetColumnValue("Beguenstigter/Zahlungspflichtiger", hColumns);
            }

            // The value date ('Valutadatum') becomes the booking date, and 'Betrag' is parsed in
            // German number format.
            hBuchung.SetValues(
                GetDatum(GetColumnValue("Valutadatum", hColumns)),					// Datum
                decimal.Parse(GetColumnValue("Betrag", hColumns), new System.Globalization.CultureInfo("de-DE", false)),// Betrag
                m_hBank.Sachkonto,												// Sachkonto Bankkonto
                null,															// Sachkonto Gegenkonto
                strVZweck,														// Verwendungszweck
                m_strMemoSenderRecipientPrefix + strBeguenstigter + "\r\n" + m_strMemoVerwendungszwPrefix + strVZweck);		// Memo
            return true;
        }
        #endregion
    }
}
