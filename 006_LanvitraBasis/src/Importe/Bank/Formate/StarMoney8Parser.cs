/*
 * Reads one StarMoney 8 or Business export line into a booking. It chooses between two column
 * layouts by how many columns the line splits into.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class StarMoney8Parser : Parser
    {
        public StarMoney8Parser()
        {
            Name = "StarMoney 8 + Business";
            FileExtension = ".txt | .csv";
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

            // More than 20 columns selects the long layout with header-looked-up columns, and 20
            // or fewer selects the short layout at fixed positions; for example, 27 columns take
            // the first branch and 19 the second.
            if (hColumns.Count > 20)
            {
                // The purpose joins 14 columns, from the 'VWZ1' index to 13 past it. Date, amount
                // and sender come from 'BuchDatum', 'Betrag' and 'AgName1'.
                string strVerwendungszweck = ConcatStrings(hColumns, GetColumnIndex("VWZ1", 12), GetColumnIndex("VWZ1", 12) + 13);	// Index 12
                hBuchung.SetValues(
                    GetDatum(hColumns[GetColumnIndex("BuchDatum", 26)]),						// Datum
                    decimal.Parse(hColumns[GetColumnIndex("Betrag", 7)], new System.Globalization.CultureInfo("de-DE", false)),
                    m_hBank.Sachkonto,													// Sachkonto Bankkonto
                    null,																// Sachkonto Gegenkonto
                    strVerwendungszweck,																// Verwendungszweck
                    m_strMemoSenderRecipientPrefix + hColumns[GetColumnIndex("AgName1", 4)] + "\r\n" + m_strMemoVerwendungszwPrefix + strVerwendungszweck);// Memo
            }
            else
            {
                // In the short layout, "<BR>" marks a line break of the purpose.
                string strVerwendungszweck = ExtractSEPAVerZweck(hColumns[3].Replace("<BR>", "\n"));
                // The short layout reads the date from column 0, the sender or recipient from
                // column 2 and the amount from column 18, so a line needs at least 19 columns.
                // 'EUR' is removed and the rest trimmed before the German-format parse.
                hBuchung.SetValues(
                    GetDatum(hColumns[0]),												// Datum
                    decimal.Parse(hColumns[18].Replace("EUR", "").Trim(), new System.Globalization.CultureInfo("de-DE", false)),	// Betrag
                    m_hBank.Sachkonto,													// Sachkonto Bankkonto
                    null,																// Sachkonto Gegenkonto
                    strVerwendungszweck,																// Buchungstext
                    m_strMemoSenderRecipientPrefix + hColumns[2] + "\r\n" + m_strMemoVerwendungszwPrefix + strVerwendungszweck);	// Memo
            }
            return true;
        }
        #endregion
    }
}
