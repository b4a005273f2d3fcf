using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class VBNord20102Parser : Parser
    {
        public VBNord20102Parser()
        {
            this.Name = "Volksbanken Nord ab 07/2010";
            this.FileExtension = ".csv";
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
            // Columns 5-18 form the purpose. The date is in column 1, the sender or recipient in
            // column 3, and the amount in column 19, written in German format.
            string strVerwendungszweck = ConcatStrings(hColumns, 5, 18);
            hBuchung.SetValues(
				GetDatum(hColumns[1]),											// Datum
				decimal.Parse(hColumns[19], new System.Globalization.CultureInfo("de-DE", false)),	// Betrag
                m_hBank.Sachkonto,												// Sachkonto Bankkonto
                null,															// Sachkonto Gegenkonto
				strVerwendungszweck,											// Buchungstext
                m_strMemoSenderRecipientPrefix + hColumns[3] + "\r\n" + m_strMemoVerwendungszwPrefix + strVerwendungszweck);			// Memo
            return true;
        }
        #endregion
    }
}
