/*
 * Reads one StarMoney 7 (DB online) CSV line into a booking by column header names. The purpose
 * spans 14 columns starting at 'Verwendungszweckzeile 1', and the purpose and the 'Buchungstext'
 * column fill in for each other when one is blank.
 */
using Lanravan.UI;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class StarMoney7DBParser : CustomCSVBankParser
    {
        public StarMoney7DBParser()
        {
            this.Name = "StarMoney 7 (DB online)";
            this.FileExtension = ".csv";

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

            // The range ends 13 past its start, so 14 columns are joined; a start of 27 gives
            // columns 27 to 40.
            string strVWZ = ConcatStrings(hColumns, GetColumnIndex("Verwendungszweckzeile 1", 27), GetColumnIndex("Verwendungszweckzeile 1", 27) + 13);  // Index 27
            string strBuchungstext = GetColumnValue("Buchungstext", hColumns);

            // A blank booking text, or one containing '<SC>', is replaced by the purpose.
            // Otherwise a blank purpose takes the booking text, and if both are blank, both stay
            // blank.
            if (string.IsNullOrWhiteSpace(strBuchungstext) || strBuchungstext.Contains("<SC>"))
            {
                strBuchungstext = strVWZ;
            }
            else if (!string.IsNullOrWhiteSpace(strBuchungstext) && string.IsNullOrWhiteSpace(strVWZ))
            {
                strVWZ = strBuchungstext;
            }

            string strAuftraggeber = GetColumnValue("Begünstigter/Absender - Name", hColumns);

            // The date comes from 'Buchungstag', and the memo uses 'Begünstigter/Absender - Name'
            // as sender or recipient.
            hBuchung.SetValues(
                GetDatum(GetColumnValue("Buchungstag", hColumns)),					// Datum
                decimal.Parse(GetColumnValue("Betrag", hColumns), new System.Globalization.CultureInfo("de-DE", false)),// Betrag
                m_hBank.Sachkonto,												// Sachkonto Bankkonto
                null,															// Sachkonto Gegenkonto
                strBuchungstext,												// Buchungstext
                m_strMemoSenderRecipientPrefix + strAuftraggeber + "\r\n" + m_strMemoVerwendungszwPrefix + strVWZ);			// Memo
            return true;
        }
        #endregion
    }
}
