/*
 * Reads a semicolon-separated bank export into preview bookings for one house bank account.
 * ReadFile skips the first seven lines and reads line eight as the header. It then joins the
 * following lines into records by counting double quotes, so a quoted field that spans lines stays
 * in one record. Each complete record goes to ParseLine, which splits it, finds columns by header
 * name, signs the amount from the Soll/Haben columns and fills the booking. Bookings with a set,
 * non-zero amount are collected in m_listBuchungen, and any parse error shows a message box and
 * ends the read with false.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using Lanravan;
using Lanravan.UI;
using System.Collections.Specialized;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis;
using static System.Net.Mime.MediaTypeNames;
using System.ComponentModel.DataAnnotations;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class DeutscheBank082025 : Parser
    {
        public DeutscheBank082025()
        {
            Name = "Deutsche Bank(ab 2025.08)";
            FileExtension = ".csv";
        }
        /// <summary>
        /// Returns true once the file is read to its end, even if no booking was kept, and false
        /// after an open or parse error. m_hBank is stored first because ParseLine takes its
        /// Sachkonto.
        /// </summary>
        public override bool ReadFile(string strFilename, HausbankKonto hBank)
        {
            string strLine;
            const string strDelimiter = ";";
            int iGeleseneZeilen = 0;
            bool bInMemo = false;
            string strMemo = "";

            m_hBank = hBank;

            if (m_listBuchungen != null)
            {
                m_listBuchungen = null;
            }
            // A new list on each call means a second import does not add to the bookings of a
            // former file.
            m_listBuchungen = new LinkedList<Buchung>();

            StreamReader file;
            try
            {
                file = new StreamReader(strFilename, AnsiEncoding);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Fehler beim Import: " + ex.Message, "Fehler", MessageBoxIcon.Error);
                return false;
            }

            while (file.Peek() >= 0)
            {
                // ignore information part
                strLine = file.ReadLine();
                iGeleseneZeilen++;
                if (iGeleseneZeilen >= 8)
                {
                    if (iGeleseneZeilen == 8)
                    {
                        // reading headers
                        ReadHeader(strLine, strDelimiter);
                    }
                    else if (!strLine.StartsWith("Kontostand;") && !string.IsNullOrWhiteSpace(strLine))
                    {
                        // Counts every double quote in the line. An odd count opens or closes a
                        // quoted field that goes on in the next line.
                        int iQuotationMarks = 0;
                        int iIndex = -1;
                        while ((iIndex = strLine.IndexOf("\"", iIndex + 1)) != -1)
                        {
                            iQuotationMarks++;
                        }

                        if (bInMemo)
                        {
                            bInMemo = (iQuotationMarks % 2 == 0);
                        }
                        else
                        {
                            bInMemo = (iQuotationMarks % 2 == 1);
                        }

                        // in memo -> take whole line
                        strMemo += (strMemo.Length == 0 ? "" : "\n") + strLine;
                        // Only when no quoted field is left open is the gathered text a whole
                        // record.
                        if (!bInMemo)
                        {

                            var buchungszeile = new Buchung();
                            try
                            {
                                if (ParseLine(strMemo, buchungszeile))
                                {
                                    // A record that ParseLine passed over leaves Betrag as a new
                                    // Buchung has it, so only a set, non-zero amount is kept.
                                    if (buchungszeile.Betrag.HasValue)
                                    {
                                        if (buchungszeile.Betrag.Value != 0)
                                        {
                                            // Marked with the current pool and as an import
                                            // preview.
                                            buchungszeile.PoolID = AppContext.Context.CurrentPool.ID;
                                            buchungszeile.Type = BuchungsType.ImportBankPreview;
                                            m_listBuchungen.AddLast(buchungszeile);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBoxEx.Show("Fehler beim Parsen der Buchung", "Fehler", MessageBoxIcon.Error);
                                    file.Close();
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBoxEx.Show("Fehler beim Parsen: " + ex.Message, "Fehler", MessageBoxIcon.Error);
                                file.Close();
                                return false;
                            }

                            // Cleared so the next record starts empty.
                            strMemo = "";
                        }
                    }
                }
            }

            file.Close();
            return true;
        }

        /// <summary>
        /// Returns false only when splitting fails. Rows without an amount return true and leave
        /// hBuchung unset.
        /// </summary>
        protected override bool ParseLine(string strLine, Buchung hBuchung)
        {
            StringCollection strValues = new StringCollection();
            if (!SplitLine(strLine, ";", "\"", strValues))
            {
                MessageBoxEx.Show("Fehler beim Splitten der Zeile", "Fehler", MessageBoxIcon.Error);
                return false;
            }

            string betragStr = GetColumnValue("Betrag", strValues);
            // A line without amount (a sum or note line) holds no booking and is passed over.
            if (string.IsNullOrWhiteSpace(betragStr))
            {
                return true;
            }

            // Parsed in German format, so "1.234,56" gives 1234.56. Text that cannot be parsed
            // throws, and ReadFile catches it and ends the read.
            decimal decAmount = decimal.Parse(betragStr, new CultureInfo("de-DE", false));

            // Bestimme die Richtung anhand des Soll/Haben-Felds
            string strSoll = GetColumnValue("Soll", strValues);
            string strHaben = GetColumnValue("Haben", strValues);

            if (!string.IsNullOrEmpty(strSoll) && !string.IsNullOrWhiteSpace(strSoll))
            {
                // Soll-Buchung = negativer Betrag
                decAmount = -Math.Abs(decAmount);
            }
            // The Haben check comes after the Soll check, so the Haben sign wins when both columns
            // are filled. Example: Betrag "-12,50" with Soll empty and Haben filled gives 12.50.
            if (!string.IsNullOrEmpty(strHaben) && !string.IsNullOrWhiteSpace(strHaben))
            {
                // Haben-Buchung = positiver Betrag  
                decAmount = Math.Abs(decAmount);
            }

            string strDate = GetColumnValue("Buchungstag", strValues);

            DateTime dtDate = GetDatum(strDate);

            string strSenderRecipient = decAmount < 0 ? GetColumnValue("Begünstigter / Auftraggeber", strValues) : GetColumnValue("Begünstigter / Auftraggeber", strValues);

            // Verwendungszweck is used twice: as the booking text and in the prefixed memo.
            string strMemo = GetColumnValue("Verwendungszweck", strValues);

            // The memo holds the payee and the purpose behind their prefixes, as in every bank
            // import.
            hBuchung.SetValues(dtDate, decAmount, m_hBank.Sachkonto, null, strMemo, m_strMemoSenderRecipientPrefix + strSenderRecipient + "\r\n" + m_strMemoVerwendungszwPrefix + strMemo);

            return true;
        }
    }
}
