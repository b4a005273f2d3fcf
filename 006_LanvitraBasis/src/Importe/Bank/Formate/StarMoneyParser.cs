/*
 * Reads one Starmoney 3.0 text line into a booking from fixed column positions: purpose in columns
 * 12 to 25, date in 26, amount in 7, and sender or recipient in 4.
 */
using System;
using System.Collections.Specialized;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class StarMoneyParser : Parser
    {
        public StarMoneyParser()
        {
            Name = "Starmoney 3.0";
            FileExtension = ".txt";
        }
        #region CustomParser
        protected override bool ParseLine(string strLine, Objekte.Buchungen.Buchung hBuchung)
        {
            StringCollection hColumns = new StringCollection();
            if (!SplitLine(strLine, ";", "\"", hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
			// Column 26 is the highest index read, so each line must split into at least 27
			// columns. The amount uses German number format, so '-50,00' gives -50.00.
			string strVerwendungszweck = ConcatStrings(hColumns, 12, 25);
			hBuchung.SetValues(
				GetDatum(hColumns[26]),							// Datum
				decimal.Parse(hColumns[7], new System.Globalization.CultureInfo("de-DE", false)),	// Betrag
                m_hBank.Sachkonto,								// Sachkonto Bankkonto
                null,										    // Sachkonto Gegenkonto
				strVerwendungszweck,							// Buchungstext
                m_strMemoSenderRecipientPrefix + hColumns[4] + "\r\n" + m_strMemoVerwendungszwPrefix + strVerwendungszweck);// Memo
            return true;
        }
        #endregion
    }
}
