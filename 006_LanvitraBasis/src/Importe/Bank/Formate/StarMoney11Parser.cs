/*
 * Reads one StarMoney 11 CSV line into a booking, finding columns by header name. The purpose's
 * '<BR>' markers become line breaks, and the currency text is dropped from the amount before
 * parsing.
 */
using Lanravan.UI;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class StarMoney11Parser : CustomCSVBankParser
    {
        public StarMoney11Parser()
        {
            this.Name = "StarMoney 11";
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

            // '<BR>' is replaced by a bare '\n', not CRLF, while the memo below joins its two
            // parts with '\r\n'.
            string strVerwendungszweck = GetColumnValue("Verwendungszweck", hColumns).Replace("<BR>", "\n");
            string strEmpfänger = GetColumnValue("Empfänger/Absender", hColumns);

            // 'EUR' is removed before the German-format parse: '-1.234,50 EUR' becomes '-1.234,50
            // ' and gives -1234.50, because decimal.Parse accepts the trailing space. The date is
            // read from the 'Buchung' column.
            hBuchung.SetValues(
                GetDatum(GetColumnValue("Buchung", hColumns)),					// Datum
                decimal.Parse(GetColumnValue("Betrag", hColumns).Replace("EUR", ""), new System.Globalization.CultureInfo("de-DE", false)),// Betrag
                m_hBank.Sachkonto,												// Sachkonto Bankkonto
                null,															// Sachkonto Gegenkonto
                strVerwendungszweck,											// Verwendungszweck
                m_strMemoSenderRecipientPrefix + strEmpfänger + "\r\n" + m_strMemoVerwendungszwPrefix + strVerwendungszweck);			// Memo
            return true;
        }
        #endregion
    }
}
