/*
 * Turns one SFirm export line into a booking. The line is split at semicolons with double quotes
 * as quote character, and runs of spaces in the purpose columns are collapsed. Those columns are
 * joined into one purpose text, and date, amount, the bank's ledger account and a memo are passed
 * to hBuchung.SetValues. Columns are read by fixed position, so every line must reach at least
 * column 29.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class SFirmParser : Parser
    {
        public SFirmParser()
        {
            this.Name = "SFirm";
            this.FileExtension = ".txt";

            this.SkipFirstXLines = 0;
        }
        #region CustomParser
        protected override bool ParseLine(string strLine, Objekte.Buchungen.Buchung hBuchung)
        {
            StringCollection hColumns = new StringCollection();
            // If the split fails, a localized error box is shown and false goes back to the
            // caller, with hBuchung left unchanged.
            if (!SplitLine(strLine, ";", "\"", hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }
			// Column 3 gives the date, read by GetDatum with the order string 'dmy'.
			DateTime DatumBuchung = GetDatum(hColumns[3], "dmy");
            // Alle Doppeltleerzeichen entfernen
			while (hColumns[5].IndexOf("  ") >= 0)
                hColumns[5] = hColumns[5].Replace("  ", " ");
			// Like the loop above, each of these loops repeats until no double space is left,
			// because one Replace pass only halves a run: four spaces become two, then one.
			while (hColumns[6].IndexOf("  ") >= 0)
                hColumns[6] = hColumns[6].Replace("  ", " ");
			while (hColumns[19].IndexOf("  ") >= 0)
                hColumns[19] = hColumns[19].Replace("  ", " ");
			while (hColumns[16].IndexOf("  ") >= 0)
                hColumns[16] = hColumns[16].Replace("  ", " ");
			while (hColumns[17].IndexOf("  ") >= 0)
                hColumns[17] = hColumns[17].Replace("  ", " ");
			while (hColumns[18].IndexOf("  ") >= 0)
                hColumns[18] = hColumns[18].Replace("  ", " ");
			while (hColumns[20].IndexOf("  ") >= 0)
                hColumns[20] = hColumns[20].Replace("  ", " ");
			while (hColumns[21].IndexOf("  ") >= 0)
                hColumns[21] = hColumns[21].Replace("  ", " ");
			while (hColumns[22].IndexOf("  ") >= 0)
                hColumns[22] = hColumns[22].Replace("  ", " ");
			while (hColumns[23].IndexOf("  ") >= 0)
                hColumns[23] = hColumns[23].Replace("  ", " ");
			while (hColumns[24].IndexOf("  ") >= 0)
                hColumns[24] = hColumns[24].Replace("  ", " ");
			while (hColumns[25].IndexOf("  ") >= 0)
                hColumns[25] = hColumns[25].Replace("  ", " ");
			while (hColumns[26].IndexOf("  ") >= 0)
                hColumns[26] = hColumns[26].Replace("  ", " ");
			while (hColumns[27].IndexOf("  ") >= 0)
                hColumns[27] = hColumns[27].Replace("  ", " ");
			while (hColumns[28].IndexOf("  ") >= 0)
                hColumns[28] = hColumns[28].Replace("  ", " ");
            // The purpose is assembled from columns 5-6, then 19, then 16-18, then 20-28, so
            // column 19 lands before 16-18. The += steps add no separator between the pieces.
            string strVerwendungszweck = ConcatStrings(hColumns, 5, 6);
			strVerwendungszweck += hColumns[19];
			strVerwendungszweck += ConcatStrings(hColumns, 16, 18);
			strVerwendungszweck += ConcatStrings(hColumns, 20, 28);
			// Column 10 is parsed in German number format, so '1.234,56' gives 1234.56. The memo
			// puts column 29 as sender or recipient, then a CRLF, then the purpose.
			hBuchung.SetValues(
                DatumBuchung,																		// Datum
				decimal.Parse(hColumns[10], new System.Globalization.CultureInfo("de-DE", false)),	// Betrag
                m_hBank.Sachkonto,																	// Sachkonto Bankkonto
                null,																				// Sachkonto Gegenkonto
				strVerwendungszweck,																	// Verwendungszweck + Rest
                m_strMemoSenderRecipientPrefix + hColumns[29] + "\r\n" + m_strMemoVerwendungszwPrefix + strVerwendungszweck);		// Memo
            return true;
        }
        #endregion
    }
}
