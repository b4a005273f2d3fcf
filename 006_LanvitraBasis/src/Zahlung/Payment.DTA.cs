using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Zahlung
{
    /// <summary>
    /// The older payment files of the payment run: the German foreign transfer file (DTAZV), the
    /// Austrian foreign transfer as EDIFACT PAYMUL and the Swiss DTA (TA 826/827/836/890).
    /// </summary>
    public static partial class Payment
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// One payment of a DTA file: the account, the amount and the document numbers.
        /// </summary>
        private class DTAZahlung
        {
            public PersonenKonto Konto;
            public decimal Betrag;
            public List<string> Belege = new List<string>();
            public string ESRReferenz;
        }

        /// <summary>
        /// Payments per account (per document with bProBeleg) over the supplier's open items:
        /// credit side minus debit side.
        /// </summary>
        private static List<DTAZahlung> GetDTAZahlungen(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, bool bProBeleg)
        {
            List<DTAZahlung> list = new List<DTAZahlung>();
            if (dictOP == null)
                return list;
            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> kvp in dictOP)
            {
                DTAZahlung zahlung = null;
                foreach (KeyValuePair<string, LinkedList<OP>> beleg in kvp.Value)
                {
                    if (zahlung == null || bProBeleg)
                    {
                        zahlung = new DTAZahlung { Konto = kvp.Key };
                        list.Add(zahlung);
                    }
                    foreach (OP hOP in beleg.Value)
                    {
                        zahlung.Betrag += hOP.ZahlBetragHaben.GetValueOrDefault() - hOP.ZahlBetragSoll.GetValueOrDefault();
                        if (zahlung.ESRReferenz == null && UtilCol.CheckForValidRefNr(hOP.m_strRefNr))
                            zahlung.ESRReferenz = hOP.m_strRefNr.Replace(" ", "");
                    }
                    if (!string.IsNullOrEmpty(beleg.Key))
                        zahlung.Belege.Add(beleg.Key);
                }
            }
            foreach (DTAZahlung zahlung in list)
            {
                if (zahlung.Betrag <= 0)
                    throw new ArgumentException("Der Zahlbetrag an " + zahlung.Konto.DisplayName + " (" + zahlung.Konto.ID + ") muss größer als 0 sein.");
            }
            return list;
        }

        /// <summary>
        /// Text in DTA characters (capitals, no umlauts), cut or filled with blanks to the length.
        /// </summary>
        private static string A(string strText, int iLength)
        {
            string s = (strText ?? "").ToUpperInvariant().Replace("Ä", "AE").Replace("Ö", "OE").Replace("Ü", "UE").Replace("ß", "SS");
            s = Regex.Replace(s, @"[^A-Z0-9 .,&\-/+*$%]", " ");
            return s.Length > iLength ? s.Substring(0, iLength) : s.PadRight(iLength);
        }

        /// <summary>
        /// Number right-aligned with leading zeros.
        /// </summary>
        private static string N(long lValue, int iLength)
        {
            string s = lValue.ToString(Invariant).PadLeft(iLength, '0');
            return s.Length > iLength ? s.Substring(s.Length - iLength) : s;
        }

        private static string N(string strDigits, int iLength)
        {
            string s = Regex.Replace(strDigits ?? "", @"\D", "").PadLeft(iLength, '0');
            return s.Length > iLength ? s.Substring(s.Length - iLength) : s;
        }

        private static string Verwendungszweck(DTAZahlung zahlung)
        {
            return GetVerwendungszweck(zahlung.Konto.ID.ToString(), zahlung.Betrag, zahlung.Belege);
        }

        /// <summary>
        /// Writes a German foreign transfer file (DTAZV: Q record, one T record per payment, Z
        /// record). With bBegleitzettel the accompanying slip for handing the file to the bank is
        /// written beside it.
        /// </summary>
        public static bool WriteDTAAusland(string strFile, bool bBegleitzettel, DateTime dtErstellung, DateTime? dtAusfuehrung,
            HausbankKonto hBank, SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, PayType type)
        {
            try
            {
                List<DTAZahlung> listZahlungen = GetDTAZahlungen(dictOP, false);
                Mandant hMandant = AppContext.Context.DBContext.GetMandant();
                string strBLZ = N(hBank.BLZ, 8);
                string strKonto = N(hBank.Kontonummer, 10);
                string strAusfuehrung = dtAusfuehrung.HasValue ? dtAusfuehrung.Value.ToString("yyMMdd", Invariant) : "000000";

                StringBuilder sb = new StringBuilder();
                // Q: ordering party
                sb.Append("0256Q").Append(strBLZ).Append(strKonto)
                  .Append(A(hMandant.DisplayName, 35)).Append(A(hMandant.Name2, 35)).Append(A(hMandant.Strasse, 35)).Append(A(hMandant.PLZ + " " + hMandant.Ort, 35))
                  .Append(dtErstellung.ToString("yyMMdd", Invariant)).Append("01").Append(strAusfuehrung)
                  .Append("N").Append("00").Append(strBLZ).Append(new string(' ', 68));

                long lSumme = 0;
                foreach (DTAZahlung zahlung in listZahlungen)
                {
                    PersonenKonto k = zahlung.Konto;
                    long lEuro = (long)Math.Truncate(zahlung.Betrag);
                    int iCent = (int)Math.Round((zahlung.Betrag - lEuro) * 1000m);
                    lSumme += lEuro;
                    string strVZ = Verwendungszweck(zahlung);
                    string strLand = string.IsNullOrEmpty(k.IBAN) || k.IBAN.Length < 2 ? (k.Laenderkennung ?? "") : k.IBAN.Substring(0, 2);
                    // T: one payment
                    sb.Append("0768T").Append(strBLZ).Append("EUR").Append(strKonto).Append("000000")
                      .Append(strBLZ).Append("EUR").Append(strKonto)
                      .Append(A(k.BIC, 11)).Append(A(strLand, 3)).Append(A(k.Bank, 35)).Append(A("", 35)).Append(A("", 35)).Append(A("", 35))
                      .Append(A(strLand, 3)).Append(A(k.DisplayName, 35)).Append(A(k.Name2, 35)).Append(A(k.Strasse, 35)).Append(A(k.PLZ + " " + k.Ort, 35))
                      .Append(A("", 70))
                      .Append(A("/" + (string.IsNullOrEmpty(k.IBAN) ? k.Konto : k.IBAN), 35))
                      .Append("EUR").Append(N(lEuro, 14)).Append(N(iCent, 3))
                      .Append(A(strVZ, 35)).Append(A(strVZ.Length > 35 ? strVZ.Substring(35) : "", 35)).Append(A(strVZ.Length > 70 ? strVZ.Substring(70) : "", 35)).Append(A(strVZ.Length > 105 ? strVZ.Substring(105) : "", 35))
                      .Append("00000000").Append(A("", 25)).Append("00").Append("00").Append(A("", 27))
                      .Append(A(hMandant.Telefon, 35)).Append("0").Append(A("", 51)).Append("00");
                }
                // Z: sums
                sb.Append("0256Z").Append(N(lSumme, 15)).Append(N(listZahlungen.Count, 15)).Append(new string(' ', 221));
                File.WriteAllText(strFile, sb.ToString(), Encoding.ASCII);

                if (bBegleitzettel)
                    WriteBegleitzettel(strFile, "DTAZV", hMandant, hBank, dtErstellung, listZahlungen);
                return true;
            }
            catch (ArgumentException ex)
            {
                MessageBoxEx.Show(ex.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes the Austrian foreign transfer as an EDIFACT PAYMUL (D.96A) message: one LIN
        /// group with the ordering account and one SEQ group per payment.
        /// </summary>
        public static bool WriteEdifactAusland(string strFile, bool bBegleitzettel, DateTime dtErstellung, DateTime dtAusfuehrung,
            HausbankKonto hBank, SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, PayType type)
        {
            try
            {
                List<DTAZahlung> listZahlungen = GetDTAZahlungen(dictOP, false);
                Mandant hMandant = AppContext.Context.DBContext.GetMandant();
                string strRef = dtErstellung.ToString("yyMMddHHmmss", Invariant);
                List<string> segments = new List<string>();
                segments.Add("UNH+1+PAYMUL:D:96A:UN");
                segments.Add("BGM+452+" + strRef + "+9");
                segments.Add("DTM+137:" + dtErstellung.ToString("yyyyMMdd", Invariant) + ":102");
                segments.Add("LIN+1");
                segments.Add("DTM+203:" + dtAusfuehrung.ToString("yyyyMMdd", Invariant) + ":102");
                segments.Add("RFF+AEK:" + strRef);
                segments.Add("MOA+9:" + Betrag(listZahlungen.Sum(z => z.Betrag)) + ":EUR");
                segments.Add("FII+OR+" + E(hBank.IBAN) + ":" + E(hMandant.DisplayName) + "+" + E(hBank.BIC) + ":25:5");
                segments.Add("NAD+OY+++" + E(hMandant.DisplayName) + "+" + E(hMandant.Strasse) + "+" + E(hMandant.Ort) + "++" + E(hMandant.PLZ) + "+" + E(hMandant.LK));
                int iSeq = 0;
                foreach (DTAZahlung zahlung in listZahlungen)
                {
                    PersonenKonto k = zahlung.Konto;
                    segments.Add("SEQ++" + (++iSeq).ToString(Invariant));
                    segments.Add("MOA+9:" + Betrag(zahlung.Betrag) + ":EUR");
                    segments.Add("RFF+CR:" + E(k.ID.ToString() + "-" + iSeq.ToString(Invariant)));
                    segments.Add("FII+BF+" + E(string.IsNullOrEmpty(k.IBAN) ? k.Konto : k.IBAN) + ":" + E(k.DisplayName) + "+" + E(k.BIC) + ":25:5");
                    segments.Add("NAD+BE+++" + E(k.DisplayName) + "+" + E(k.Strasse) + "+" + E(k.Ort) + "++" + E(k.PLZ) + "+" + E(k.Laenderkennung));
                    string strVZ = Verwendungszweck(zahlung);
                    segments.Add("PRC+11");
                    segments.Add("FTX+PMD+++" + string.Join(":", Enumerable.Range(0, 4).Select(i => strVZ.Length > i * 35 ? E(strVZ.Substring(i * 35, Math.Min(35, strVZ.Length - i * 35))) : "").ToArray()).TrimEnd(':'));
                }
                segments.Add("CNT+2:" + listZahlungen.Count.ToString(Invariant));
                segments.Add("UNT+" + (segments.Count + 1).ToString(Invariant) + "+1");

                StringBuilder sb = new StringBuilder();
                sb.Append("UNA:+.? '");
                sb.Append("UNB+UNOC:3+" + E(hBank.IBAN) + "+" + E(hBank.BIC) + "+" + dtErstellung.ToString("yyMMdd:HHmm", Invariant) + "+" + strRef + "'");
                foreach (string s in segments)
                    sb.Append(s).Append("'");
                sb.Append("UNZ+1+" + strRef + "'");
                File.WriteAllText(strFile, sb.ToString(), new UTF8Encoding(false));

                if (bBegleitzettel)
                    WriteBegleitzettel(strFile, "EDIFACT PAYMUL", hMandant, hBank, dtErstellung, listZahlungen);
                return true;
            }
            catch (ArgumentException ex)
            {
                MessageBoxEx.Show(ex.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private static string Betrag(decimal decBetrag)
        {
            return decBetrag.ToString("0.00", Invariant);
        }

        /// <summary>
        /// EDIFACT text with the service characters released.
        /// </summary>
        private static string E(string strText)
        {
            return Regex.Replace(strText ?? "", @"([?:+'])", "?$1");
        }

        /// <summary>
        /// Writes a Swiss DTA file: payments with an ESR reference to a postal account as TA 826
        /// (with bESR), payments with an IBAN as TA 836, others as TA 827, then the total record
        /// TA 890. bPerBeleg pays each document on its own (needed for ESR references).
        /// </summary>
        public static bool WriteDTA_Switzerland(string strFile, bool bBegleitzettel, DateTime dtErstellung, DateTime? dtAusfuehrung,
            bool bESR, bool bPerBeleg, HausbankKonto hBank, SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP,
            LinkedList<UStVA> listUStVA, PayType type)
        {
            try
            {
                List<DTAZahlung> listZahlungen = GetDTAZahlungen(dictOP, bESR || bPerBeleg);
                Mandant hMandant = AppContext.Context.DBContext.GetMandant();
                string strAbsender = N(hMandant.FiBuID, 5);
                string strClearingAuftraggeber = A(hBank.BLZ, 7);
                string strKontoAuftraggeber = A(string.IsNullOrEmpty(hBank.IBAN) ? hBank.Kontonummer : hBank.IBAN, 24);
                string strErstellung = dtErstellung.ToString("yyMMdd", Invariant);
                string strVerarbeitung = (dtAusfuehrung ?? dtErstellung).ToString("yyMMdd", Invariant);
                string[] auftraggeber = { hMandant.DisplayName, hMandant.Name2, hMandant.Strasse, hMandant.PLZ + " " + hMandant.Ort };

                StringBuilder sb = new StringBuilder();
                int iSequenz = 0;
                decimal decTotal = 0;
                foreach (DTAZahlung zahlung in listZahlungen)
                {
                    PersonenKonto k = zahlung.Konto;
                    string strBetrag = zahlung.Betrag.ToString("0.00", Invariant).Replace('.', ',');
                    string strRef = strAbsender + N(++iSequenz, 11);
                    decTotal += zahlung.Betrag;
                    string strVZ = Verwendungszweck(zahlung);
                    string[] beguenstigter = { k.DisplayName, k.Name2, k.Strasse, k.PLZ + " " + k.Ort };

                    if (bESR && zahlung.ESRReferenz != null && CDTAch.EmpfaengerIstBeiPost(k))
                    {
                        string strHeader = strVerarbeitung + new string(' ', 12) + "00000" + strErstellung + strClearingAuftraggeber + strAbsender + N(iSequenz, 5) + "82600";
                        Line(sb, "01" + strHeader + strRef + strKontoAuftraggeber + new string(' ', 6) + "CHF" + strBetrag.PadRight(12) + new string(' ', 14));
                        Line(sb, "02" + string.Concat(auftraggeber.Select(s => A(s, 20))) + new string(' ', 46));
                        string strESR = N(zahlung.ESRReferenz, 27);
                        Line(sb, "03" + "/C/" + N(k.Konto, 9) + string.Concat(beguenstigter.Select(s => A(s, 20))) + strESR + "  " + new string(' ', 5));
                    }
                    else if (!string.IsNullOrEmpty(k.IBAN))
                    {
                        string strHeader = "000000" + new string(' ', 12) + "00000" + strErstellung + strClearingAuftraggeber + strAbsender + N(iSequenz, 5) + "83600";
                        Line(sb, "01" + strHeader + strRef + strKontoAuftraggeber + strVerarbeitung + "CHF" + strBetrag.PadRight(15) + new string(' ', 11));
                        Line(sb, "02" + new string(' ', 12) + string.Concat(auftraggeber.Take(3).Select(s => A(s, 35))) + new string(' ', 9));
                        Line(sb, "03" + (string.IsNullOrEmpty(k.BIC) ? "D" + A(k.Bank, 35) + A("", 35) : "A" + A(k.BIC, 35) + A("", 35)) + A(k.IBAN, 34) + new string(' ', 21));
                        Line(sb, "04" + string.Concat(new[] { beguenstigter[0], beguenstigter[2], beguenstigter[3] }.Select(s => A(s, 35))) + new string(' ', 21));
                        Line(sb, "05" + "U" + string.Concat(Enumerable.Range(0, 3).Select(i => A(strVZ.Length > i * 35 ? strVZ.Substring(i * 35) : "", 35))) + "0" + new string(' ', 19));
                    }
                    else
                    {
                        string strHeader = strVerarbeitung + A(k.BLZ, 12) + "00000" + strErstellung + strClearingAuftraggeber + strAbsender + N(iSequenz, 5) + "82700";
                        Line(sb, "01" + strHeader + strRef + strKontoAuftraggeber + new string(' ', 6) + "CHF" + strBetrag.PadRight(12) + new string(' ', 14));
                        Line(sb, "02" + string.Concat(auftraggeber.Select(s => A(s, 24))) + new string(' ', 30));
                        Line(sb, "03" + A("/C/" + k.Konto, 30) + string.Concat(beguenstigter.Select(s => A(s, 24))));
                        Line(sb, "04" + string.Concat(Enumerable.Range(0, 4).Select(i => A(strVZ.Length > i * 28 ? strVZ.Substring(i * 28) : "", 28))) + new string(' ', 14));
                    }
                }
                string strTotalHeader = "000000" + new string(' ', 12) + "00000" + strErstellung + new string(' ', 7) + strAbsender + N(++iSequenz, 5) + "89000";
                Line(sb, "01" + strTotalHeader + decTotal.ToString("0.000", Invariant).Replace('.', ',').PadRight(16) + new string(' ', 59));
                File.WriteAllText(strFile, sb.ToString(), Encoding.GetEncoding("ISO-8859-1"));

                if (bBegleitzettel)
                    WriteBegleitzettel(strFile, "DTA", hMandant, hBank, dtErstellung, listZahlungen);
                return true;
            }
            catch (ArgumentException ex)
            {
                MessageBoxEx.Show(ex.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private static void Line(StringBuilder sb, string strSegment)
        {
            sb.Append(strSegment.Length > 128 ? strSegment.Substring(0, 128) : strSegment.PadRight(128)).Append("\r\n");
        }

        /// <summary>
        /// The accompanying slip of a payment file handed to the bank: ordering party, account,
        /// date, number of payments and their sum; a text file beside the payment file.
        /// </summary>
        private static void WriteBegleitzettel(string strFile, string strFormat, Mandant hMandant, HausbankKonto hBank, DateTime dtErstellung, List<DTAZahlung> listZahlungen)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Begleitzettel " + strFormat);
            sb.AppendLine();
            sb.AppendLine("Auftraggeber:     " + hMandant.DisplayName);
            sb.AppendLine("Bank:             " + hBank.Bankname);
            sb.AppendLine("BLZ / Konto:      " + hBank.BLZ + " / " + hBank.Kontonummer);
            sb.AppendLine("IBAN:             " + hBank.IBAN);
            sb.AppendLine("Datei:            " + Path.GetFileName(strFile));
            sb.AppendLine("Erstellt am:      " + dtErstellung.ToString("dd.MM.yyyy"));
            sb.AppendLine("Anzahl Zahlungen: " + listZahlungen.Count.ToString());
            sb.AppendLine("Summe:            " + listZahlungen.Sum(z => z.Betrag).ToString("N2", CultureInfo.GetCultureInfo("de-DE")));
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("Ort, Datum, Unterschrift");
            File.WriteAllText(Path.ChangeExtension(strFile, null) + "_Begleitzettel.txt", sb.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>
    /// Rules of the Swiss DTA.
    /// </summary>
    public static class CDTAch
    {
        /// <summary>
        /// The payee's account is with PostFinance: a postal account number (NN-NNNNNN-N), the
        /// clearing number 9000 or a Swiss IBAN with that clearing number.
        /// </summary>
        public static bool EmpfaengerIstBeiPost(PersonenKonto hKonto)
        {
            if (hKonto == null)
                return false;
            if (!string.IsNullOrEmpty(hKonto.Konto) && Regex.IsMatch(hKonto.Konto.Trim(), @"^\d{2}-\d{1,6}-\d$"))
                return true;
            string strBLZ = (hKonto.BLZ ?? "").Trim().TrimStart('0');
            if (strBLZ == "9000")
                return true;
            string strIBAN = (hKonto.IBAN ?? "").Replace(" ", "").ToUpperInvariant();
            return strIBAN.StartsWith("CH") && strIBAN.Length > 9 && strIBAN.Substring(4, 5) == "09000";
        }
    }
}
