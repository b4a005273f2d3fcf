/*
 * Turns lines of a semicolon- or tab-separated bank export into bookings. Each line is split on
 * semicolons first, and on tabs if that gives fewer than seven fields. The fields are then
 * trimmed. Lines that have no first field or no amount are passed over without an error. The rest
 * fill the booking from the date in field 1, the amount in field 6, sender fields 3 and 4, and the
 * purpose text in field 5.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class HypoVereinsbankParser : Parser
    {
        public HypoVereinsbankParser()
        {
            Name = "HypoVereinsbank/Internet";
            FileExtension = ".csv";
        }

        protected override bool ParseLine(string strLine, Buchung hBuchung)
        {
            var strTokens = new StringCollection();
            if (!SplitLine(strLine, ";", "\"", strTokens))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }

            // Fewer than seven semicolon fields may mean a tab-separated line, so the collection
            // is cleared first and the tab split does not add onto the semicolon tokens.
            if (strTokens.Count < 7)
            {
                strTokens.Clear();
                if (!SplitLine(strLine, "\t", "\"", strTokens))
                {
                    MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                    return false;
                }

                if (strTokens.Count < 7)
                {
                    // Returning true without filling the booking reports no error for lines that
                    // are short in both formats.
                    return true;
                }
            }

            // remove ind. spaces
            for (var i = 0; i < strTokens.Count; i++)
            {
                strTokens[i] = strTokens[i].Trim();
            }

            // Index 6 is in range because seven tokens were checked above.
            if (strTokens[0].Length == 0 || strTokens[6].Length == 0)
            {
                return true;
            }

            // remove multiple spaces from string
            while (strTokens[5].IndexOf("  ") > -1)
            {
                // Each pass only halves runs of spaces, so four spaces become two and then one;
                // the loop repeats until no double space is left.
                strTokens[5] = strTokens[5].Replace("  ", " ");
            }

            // The date comes from field 1, not field 0. The amount is parsed as de-DE, so
            // "1.234,56" gives 1234.56. A malformed amount throws instead of returning false.
            hBuchung.SetValues(GetDatum(strTokens[1]), decimal.Parse(strTokens[6], new CultureInfo("de-DE", false)), m_hBank.Sachkonto, null, strTokens[5], m_strMemoSenderRecipientPrefix + strTokens[3] + " " + strTokens[4] + "\r\n" + m_strMemoVerwendungszwPrefix + strTokens[5]);
            return true;
        }
    }
}
