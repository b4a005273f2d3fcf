/*
 * Imports a CSV account statement. ReadFile reads the file in AnsiEncoding and drops the first
 * twelve lines. It joins wrapped lines onto the quoted record before them. Each kept record is
 * passed to ParseLine, except SkipFirstXLines at the start and SkipLastXLines at the end. Bookings
 * with a nonzero amount are marked as bank-import previews of the current pool and queued. Any
 * line that fails or throws shows an error and stops the import with false. ParseLine reads the
 * date, a signed amount, the payer from fields starting at index 3, and the purpose text.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class MLPVoBaParser : Parser
    {
        public MLPVoBaParser()
        {
            Name = "MLP AG und VoBa";
            FileExtension = ".csv";
            // The last two collected records are left out by the parse loop in ReadFile.
            SkipLastXLines = 2;
        }

        public override bool ReadFile(string strFilename, HausbankKonto hBank)
        {
            m_hBank = hBank;
            if (m_listBuchungen != null)
            {
                m_listBuchungen = null;
            }

            // Each read starts a new list, so bookings from an earlier read are dropped.
            m_listBuchungen = new LinkedList<Buchung>();

            StringCollection strLines;
            try
            {
                var objFile = new StreamReader(strFilename, AnsiEncoding);
                strLines = new StringCollection();
                var strLine = objFile.ReadLine();
                var lineCount = 0;
                while (strLine != null)
                {
                    // ignore longer header, it changes depending on the range to download and is only useful for human operators
                    if (lineCount > 11)
                    {
                        if (strLine.StartsWith("\""))
                        {
                            strLines.Add(strLine);
                        }
                        else
                        {
                            // Wrapped text is appended with a space; a continuation before any
                            // quoted line has no record to go on and is passed over.
                            if (!string.IsNullOrEmpty(strLine) && strLines.Count > 0)
                            {
                                strLines[strLines.Count - 1] += " " + strLine;
                            }
                        }
                    }

                    // The counter goes up for every physical line, including header and
                    // continuation lines.
                    lineCount += 1;
                    strLine = objFile.ReadLine();
                }

                objFile.Close();
            }
            catch (Exception exc)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + exc.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }

            Buchung hBuchung = null;
            // With 10 records, SkipFirstXLines 0 and SkipLastXLines 2, indices 0 to 7 are parsed.
            // With two or fewer records, nothing is parsed and true is returned with an empty
            // list.
            for (var i = SkipFirstXLines; i < strLines.Count - SkipLastXLines; i++)
            {
                var strLine = strLines[i];
                hBuchung = new Buchung();
                try
                {
                    if (ParseLine(strLine, hBuchung))
                    {
                        // Lines ParseLine accepted without setting values, and bookings whose
                        // amount is zero or missing, are dropped here instead of queued.
                        if (hBuchung.Betrag != null && hBuchung.Betrag.Value != 0)
                        {
                            hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                            hBuchung.Type = BuchungsType.ImportBankPreview;
                            m_listBuchungen.AddLast(hBuchung);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    // A single bad line aborts the whole read, but bookings already added stay in
                    // the list.
                    MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + exc.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }

        protected override bool ParseLine(string strLine, Buchung hBuchung)
        {
            // line with contract number?
            if (strLine.Length == 0)
            {
                return true;
            }

            try
            {
                // Character 1 is the first one inside the opening quote. If it is not a digit, or
                // the line is only one character long, this throws and the line is skipped as
                // success.
                Convert.ToInt32(strLine.Substring(1, 1));
            }
            catch (Exception)
            {
                return true;
            }

            var strTokens = new StringCollection();
            if (!SplitLine(strLine, ";", "\"", strTokens))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }

            // Field 11 holds the amount in German format and field 12 marks the side. "12,50" with
            // "S" becomes -12.50, and any other marker keeps it positive. A line with fewer than
            // 13 tokens throws, and ReadFile catches it.
            var dBetrag = decimal.Parse(strTokens[11], new CultureInfo("de-DE", false));
            if (strTokens[12] == "S")
            {
                dBetrag *= -1;
            }

            var strZahler = ConcatStrings(strTokens, 3, 7);
            // The date is taken from field 0. The purpose text in field 8 is used as the booking
            // text and also in the memo under the payer line.
            hBuchung.SetValues(GetDatum(strTokens[0]), dBetrag, m_hBank.Sachkonto, null, strTokens[8], m_strMemoSenderRecipientPrefix + strZahler + "\r\n" + m_strMemoVerwendungszwPrefix + strTokens[8]);
            return true;
        }
    }
}
