/*
 * Builds a booking from an MT940 transaction passed as strLine61 and strLine86. strLine61 yields
 * the date, the signed amount and a reference, while strLine86 is split at '?' into coded
 * subfields for the purpose and the sender or recipient. When a document file is given, the lines
 * after its ':61R:' record matching the last eight characters of strLine61 are added to the memo.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class UBSMT940Parser : MT940Parser
    {
        public UBSMT940Parser()
        {
            this.Name = "SWIFT-MT940-Format";
            this.FileExtension = ".*";
        }

        #region CustomParser
        protected override bool ParseLine(string strLine, Objekte.Buchungen.Buchung hBuchung)
        {
            // This override always reports success without filling hBuchung; all work happens in
            // the overload below.
            return true;
        }
        public override bool ParseLine(string strLine61, string strLine86, Objekte.Buchungen.Buchung hBuchung, string strBelegFile)
        {

            DateTime? DatumBuchung = null;
            // strTemp holds six digits used as year, month and day. If the character at index 4 is
            // not a digit, the six digits are taken from index 8 instead.
            string strTemp = strLine61.Substring(4, 6);
            int r = 0;
            if (!int.TryParse(strTemp.Substring(0, 1), out r))
                strTemp = strLine61.Substring(8, 6);

            // strWertstellung takes four digits, month then day, at index 10, or at index 14 when
            // index 10 is not a digit.
            string strWertstellung = strLine61.Substring(10, 4);
            if (!int.TryParse(strWertstellung.Substring(0, 1), out r))
                strWertstellung = strLine61.Substring(14, 4);

            if (int.TryParse(strWertstellung, out r))
            {
                try
                {
                    // The four-digit date has no year, so it borrows the year of strTemp. The year
                    // moves back one when the short date is in December and strTemp is in January,
                    // and forward one in the opposite case; (yy + 99) % 100 subtracts one with
                    // wraparound, so 00 becomes 99.
                    if (strWertstellung.Substring(0, 2) == "12" && strTemp.Substring(2, 2) == "01")
                    {
                        int iJahr = (int.Parse(strTemp.Substring(0, 2)) + 99) % 100;
                        strWertstellung = iJahr.ToString("00") + strWertstellung;
                    }
                    else if (strWertstellung.Substring(0, 2) == "01" && strTemp.Substring(2, 2) == "12")
                    {
                        // Year 99+1 gives 2000 ("00").
                        int iJahr = (int.Parse(strTemp.Substring(0, 2)) + 1) % 100;
                        strWertstellung = iJahr.ToString("00") + strWertstellung;
                    }
                    else
                    {
                        strWertstellung = strTemp.Substring(0, 2) + strWertstellung;
                    }
                    DatumBuchung = GetDatum(strWertstellung, "ymd");
                }
                catch (Exception) { }
            }
            // If the four-digit date was non-numeric or threw during parsing, the six-digit
            // strTemp date is used instead.
            if (!DatumBuchung.HasValue)
                DatumBuchung = GetDatum(strTemp, "ymd");

            int posN = strLine61.IndexOf('N');
            // The amount ends at 'FMSC' if that appears before the first 'N', otherwise at the
            // first 'N'.
            int endposition = strLine61.IndexOf("FMSC");
            if (endposition > posN || endposition == -1)
            {
                endposition = posN;
            }

            int pos2 = 0;
            var _strTemp = strLine61.Substring(0, endposition);
            // The amount starts just past the first debit or credit mark before that end. 'DR' and
            // 'CR' are tried before 'D' and 'C' so that a two-letter mark is skipped whole; for
            // example, a prefix ending 'D123,45' gives 123.45.
            if (_strTemp.IndexOf("DR") > -1)
                pos2 = _strTemp.IndexOf("DR") + 2;
            else if (_strTemp.IndexOf("D") > -1)
                pos2 = _strTemp.IndexOf("D") + 1;
            else if (_strTemp.IndexOf("CR") > -1)
                pos2 = _strTemp.IndexOf("CR") + 2;
            else if (_strTemp.IndexOf("C") > -1)
                pos2 = _strTemp.IndexOf("C") + 1;

            string strZahl = strLine61.Substring(pos2, endposition - pos2);
            // SWIFT writes a decimal comma; it is read as a point in the invariant culture.
            decimal dNetto = decimal.Parse(strZahl.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            string strSymbol1 = strLine61.Substring(14, 2);
            string strSymbol2 = strLine61.Substring(10, 2);
            // The marks at indexes 14 and 10 are both checked. 'D' or 'RC' (reversal of credit)
            // makes the amount negative, while 'C' and 'RD' leave it positive.
            if (strSymbol1.StartsWith("D") || strSymbol2.StartsWith("D") || strSymbol1 == "RC" || strSymbol2 == "RC")
                dNetto = decimal.Negate(dNetto);

            string strText1 = "";
            string strVerwendungszweck = "";
            string strAuftraggeber = "";

            // Any text after '//' becomes strText1 and opens the purpose.
            int pos1 = strLine61.IndexOf("//");

            if (pos1 != -1)
            {
                strText1 += strLine61.Substring(pos1 + 2);
                strVerwendungszweck = strVerwendungszweck + strText1 + " ";
            }

            string delimiter = "?";
            StringCollection hColumns = new StringCollection();
            // The first eight characters of strLine86 are skipped before splitting. A line of
            // eight characters or fewer adds no subfields; only a failed split aborts with false.
            if (strLine86.Length > 8 && !SplitLine(strLine86.Substring(8), delimiter, "", hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // strBufSize keeps the length of strText1 so that the check after the loop can tell
            // whether the subfields added text.
            int strBufSize = strText1.Length;
            for (int i = 0; i < hColumns.Count; i++)
            {
                string s = hColumns[i];
                if (s.Length < 2) continue; // nix machen, wenn zu kurz
                try
                {
                    // A non-numeric two-digit code makes Convert.ToInt32 throw, and the catch
                    // drops that subfield.
                    int n = Convert.ToInt32(s.Substring(0, 2));
                    // Subfields 00, 20-29 and 60-64 form the purpose. 30 and 31 are labelled BLZ
                    // and Konto, and 32-35 are the sender or recipient name.
                    if (n == 0 || s.Substring(0, 2) == "00" || (n >= 20 && n <= 29) || (n >= 60 && n <= 64))
                        strVerwendungszweck = strVerwendungszweck + s.Substring(2) + " ";
                    if (n == 30)
                        strVerwendungszweck = strVerwendungszweck + "BLZ " + s.Substring(2) + " ";
                    if (n == 31)
                        strVerwendungszweck = strVerwendungszweck + "Konto " + s.Substring(2) + " ";
                    if (n >= 32 && n <= 35)
                        strAuftraggeber = strAuftraggeber + s.Substring(2) + " ";
                }
                catch (Exception) { /* ignore error -> no-op */ }
            }
            strAuftraggeber = strAuftraggeber.Trim();
            strVerwendungszweck = strVerwendungszweck.Trim();
            if (string.IsNullOrEmpty(strVerwendungszweck)) strVerwendungszweck = strText1.Trim();

            // A purpose no longer than strText1 means no coded subfield added text, so the raw
            // strLine86 after its first eight characters is appended. For example, strText1 'REF1'
            // with no usable subfields gives 'REF1' plus that raw text.
            if (strBufSize >= strVerwendungszweck.Length && strLine86.Length > 8)
                strVerwendungszweck += " " + strLine86.Substring(8);

            // Each memo line is added only when its text is non-empty.
            String SepaText = "";
            if (!string.IsNullOrEmpty(strAuftraggeber))
                SepaText = m_strMemoSenderRecipientPrefix + strAuftraggeber + "\r\n";
            if (!string.IsNullOrEmpty(strVerwendungszweck))
                SepaText += m_strMemoVerwendungszwPrefix + strVerwendungszweck;


            // Vorgang einlesen
            if (!string.IsNullOrEmpty(strBelegFile) && File.Exists(strBelegFile) && strLine61.Length > 11)
            {
                // The document number is the last eight characters of strLine61 and must parse as
                // an integer before the file is scanned.
                string strBelnr = strLine61.Substring(strLine61.Length - 8);
                int n = 0;
                if (int.TryParse(strBelnr, out n))
                {
                    using (StreamReader sr = File.OpenText(strBelegFile))
                    while (true)
                    {
                        string strSatz = sr.ReadLine();
                        if (strSatz == null)
                            break;
                        // A :61R: record carries the document number at 11..18; shorter ones are
                        // no match.
                        if (strSatz.StartsWith(":61R:") && strSatz.Length >= 19 && strSatz.Substring(11, 8) == strBelnr)
                        {
                            SepaText = SepaText + "\r\nBeleg:";
                            // The line right after the match is read and dropped. Appending then
                            // starts with the next line, each line losing its first two
                            // characters, and stops at end of file, at a line of two characters or
                            // fewer, or at a ':' line. Only the first match is used.
                            strSatz = sr.ReadLine();
                            while (true)
                            {
                                strSatz = sr.ReadLine();
                                if (strSatz == null || strSatz.Length <= 2)
                                    break;
                                if (strSatz.StartsWith(":"))
                                    break;
                                SepaText = SepaText + "\r\n" + strSatz.Substring(2);
                            }
                            break;
                        }
                    }
                }
            }

            hBuchung.SetValues(
                DatumBuchung,																	// Datum
                dNetto,																			// Betrag
                m_hBank.Sachkonto,																// Sachkonto Bankkonto
                null,																			// Sachkonto Gegenkonto
                strVerwendungszweck,															// Buchungstext
                SepaText);			// Memo
            return true;
        }
        #endregion
    }
}
