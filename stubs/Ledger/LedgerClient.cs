// Stand-in for the accountant's ledger program (outside this project). It writes what that
// program hands over to the capture program: the client folder <program folder>/<NNNN>/ with the
// yearly ledger export fibu<YYYY>.db3 (schema fibu.sql of 006_LanvitraBasis), filled from a plain
// description file, and the client's ids in the client's pool database (copied from the
// program's template empty.db3 when it is not there yet).
//
// Description file: sections [Name], "key = value" lines or ";"-separated rows, '#' comments.
//   [Mandant]       Nummer (client folder), Jahr, D24ID, OfficeID, FiBuID, Name1, Name2, Strasse,
//                   PLZ, Ort, LK, Telefon, Fax, Listname, Sortalpha, Buchart (M/Q), Finanzamt,
//                   Steuernummer, Filiale, Mail, Vollerfassung (T/F)
//   [Kontenrahmen]  Sachkontolaenge, Personenkontolaenge, Erloesklasse, Kostenklasse1..5,
//                   Warenklasse (INI keys mandant.kontenrahmen.*)
//   [INI]           further INI keys of the ledger (the opening-balance account
//                   mandant.mandant.ebwertkonto is 9000 when not given)
//   [Benutzer]      Kuerzel; Name; Passwort; Rechte; Kassen (accounts, comma separated); Banken
//   [Steuer]        Schluessel; Prozent
//   [Sachkonten]    Konto; Name; Steuerschluessel; Merkmale (A Anlage, M MwSt, B brutto,
//                   E Steuer editierbar, K Kostenstellen, U EU, 3 13b, 9 Par. 19)
//   [Debitoren], [Kreditoren]
//                   Konto; Name1; Name2; Strasse; PLZ; Ort; LK; IBAN; BIC; Bank; Zahlungsart;
//                   Zahlungsziel (days); Skonto (percent); Skontotage
//   [Sammelkonten]  Konto; Von; Bis; Art (D/K)
//   [Kassen]        ID; Konto; Name; Bestand; LfdNr; TageskasseAb (yyyymm, the first period of
//                   the day close)
//   [Hausbanken]    ID; Konto; Interimskonto; Bankname; BLZ; Kontonummer; IBAN; BIC
//   [Kostenstellen], [Kostentraeger]  Nummer; Name
//   [Buchungen]     Datum (dd.MM.yyyy); Beleg; Soll; Haben; Betrag; MwSt (percent); Text;
//                   Faellig; Skonto (percent); Skonto faellig
//   [UStVA]         Periode (yyyyMM); ID (1, a correction 2 …); Gesendet (dd.MM.yyyy, empty: not
//                   sent); Betrag; Berichtigt (T/F); Zahldatum; Scheckdatum — the VAT returns
// A booking on a customer or supplier is also an open item (OPDEB/OPKRED, OPNR = yymm and the
// 5-digit booking number). A cash account's Bestand less its bookings is its opening balance: a
// booking "EB" of 1 January against the opening-balance account, before the bookings. Amounts and
// percentages are written in hundredths as the ledger keeps them.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Ledger
{
    public class LedgerClient
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_dictValues = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<string[]>> m_dictRows = new Dictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The schema file of the ledger export (fibu.sql beside this program).
        /// </summary>
        public static string SchemaFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(LedgerClient).Assembly.Location), "fibu.sql"); }
        }

        public static LedgerClient Load(string strFile)
        {
            return Parse(File.ReadAllText(strFile, Encoding.UTF8));
        }

        public static LedgerClient Parse(string strText)
        {
            LedgerClient client = new LedgerClient();
            string strSection = string.Empty;
            foreach (string strRawLine in strText.Split('\n'))
            {
                string strLine = strRawLine.Trim();
                if (strLine.Length == 0 || strLine.StartsWith("#"))
                    continue;
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    strSection = strLine.Substring(1, strLine.Length - 2).Trim();
                    continue;
                }
                int iEquals = strLine.IndexOf('=');
                if (iEquals > 0 && !strLine.Contains(";"))
                {
                    if (!client.m_dictValues.ContainsKey(strSection))
                        client.m_dictValues.Add(strSection, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
                    client.m_dictValues[strSection][strLine.Substring(0, iEquals).Trim()] = strLine.Substring(iEquals + 1).Trim();
                }
                else
                {
                    if (!client.m_dictRows.ContainsKey(strSection))
                        client.m_dictRows.Add(strSection, new List<string[]>());
                    client.m_dictRows[strSection].Add(strLine.Split(';').Select(s => s.Trim()).ToArray());
                }
            }
            return client;
        }

        public string Value(string strSection, string strKey, string strDefault = "")
        {
            Dictionary<string, string> dict;
            string str;
            if (m_dictValues.TryGetValue(strSection, out dict) && dict.TryGetValue(strKey, out str))
                return str;
            return strDefault;
        }

        public List<string[]> Rows(string strSection)
        {
            List<string[]> list;
            return m_dictRows.TryGetValue(strSection, out list) ? list : new List<string[]>();
        }

        private static string Col(string[] row, int i)
        {
            return i < row.Length && row[i].Length > 0 ? row[i] : null;
        }

        private static decimal Dec(string str)
        {
            return string.IsNullOrEmpty(str) ? 0 : decimal.Parse(str.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        private static int Int(string str)
        {
            return string.IsNullOrEmpty(str) ? 0 : int.Parse(str, CultureInfo.InvariantCulture);
        }

        private static long Cents(decimal dec)
        {
            return (long)Math.Round(dec * 100m, 0, MidpointRounding.AwayFromZero);
        }

        private static DateTime? Date(string str)
        {
            if (string.IsNullOrEmpty(str))
                return null;
            return DateTime.ParseExact(str, "dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A date of the VAT returns as the ledger keeps it (ddMMyyyy; empty when not set).
        /// </summary>
        private static string UVADate(string str)
        {
            DateTime? dt = Date(str);
            return dt.HasValue ? dt.Value.ToString("ddMMyyyy") : "";
        }

        public int Nummer
        {
            get { return Int(Value("Mandant", "Nummer", "1")); }
        }

        public int Jahr
        {
            get { return Int(Value("Mandant", "Jahr", DateTime.Now.Year.ToString())); }
        }

        /// <summary>
        /// Writes the client folder of this client into the program folder and returns it.
        /// </summary>
        public string WriteExport(string strProgramFolder)
        {
            string strFolder = Path.Combine(strProgramFolder, Nummer.ToString().PadLeft(4, '0'));
            Directory.CreateDirectory(strFolder);

            string strFile = Path.Combine(strFolder, "fibu" + Jahr.ToString() + ".db3");
            if (File.Exists(strFile))
                File.Delete(strFile);

            using (SQLiteConnection con = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = strFile }.ConnectionString))
            {
                con.Open();
                using (SQLiteTransaction trans = con.BeginTransaction())
                {
                    WriteLedger(con);
                    trans.Commit();
                }
            }

            WritePoolIds(strProgramFolder, strFolder);
            return strFolder;
        }

        private static void Execute(SQLiteConnection con, string strSQL, params object[] aParameters)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(strSQL, con))
            {
                for (int i = 0; i + 1 < aParameters.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)aParameters[i], aParameters[i + 1] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the statements of an SQL text one by one (comment lines left out).
        /// </summary>
        private static void ExecuteScript(SQLiteConnection con, string strScript)
        {
            string strSQL = string.Join("\n", strScript.Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            foreach (string strStatement in strSQL.Split(';'))
                if (strStatement.Trim().Length > 0)
                    Execute(con, strStatement);
        }

        private static string Flag(bool b)
        {
            return b ? "T" : "F";
        }

        private void WriteLedger(SQLiteConnection con)
        {
            string[] aSchema = File.ReadAllText(SchemaFile, Encoding.UTF8).Split(new string[] { "\n-- month tables" }, StringSplitOptions.None);
            ExecuteScript(con, aSchema[0]);
            int iYY = Jahr % 100;
            for (int iMonth = 1; iMonth <= 12; iMonth++)
                ExecuteScript(con, aSchema[1].Replace("{yymm}", iYY.ToString("D2") + iMonth.ToString("D2")));

            int iD24ID = Int(Value("Mandant", "D24ID", Nummer.ToString()));
            Execute(con, "INSERT INTO MANDANT (ID, NAME1, NAME2, STRASSE, LK, PLZ, ORT, TELEFON, FAX, LISTNAME, SORTALPHA, BUCHART, FINANZAMT, STEUERNR) " +
                "VALUES (@ID, @N1, @N2, @Str, @LK, @PLZ, @Ort, @Tel, @Fax, @List, @Alpha, @Art, @FA, @StNr)",
                "@ID", Int(Value("Mandant", "FiBuID", Nummer.ToString())), "@N1", Value("Mandant", "Name1"), "@N2", Value("Mandant", "Name2"),
                "@Str", Value("Mandant", "Strasse"), "@LK", Value("Mandant", "LK", "D"), "@PLZ", Value("Mandant", "PLZ"), "@Ort", Value("Mandant", "Ort"),
                "@Tel", Value("Mandant", "Telefon"), "@Fax", Value("Mandant", "Fax"), "@List", Value("Mandant", "Listname", null),
                "@Alpha", Value("Mandant", "Sortalpha", null), "@Art", Value("Mandant", "Buchart", "M"), "@FA", Value("Mandant", "Finanzamt"),
                "@StNr", Value("Mandant", "Steuernummer"));

            Dictionary<string, string> dictIni = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string strKey in new string[] { "Sachkontolaenge", "Personenkontolaenge", "Erloesklasse", "Kostenklasse1", "Kostenklasse2", "Kostenklasse3", "Kostenklasse4", "Kostenklasse5", "Warenklasse", "Konjunkturpaketwaren" })
            {
                string str = Value("Kontenrahmen", strKey, null);
                if (str != null)
                    dictIni["mandant.kontenrahmen." + strKey.ToLowerInvariant()] = str;
            }
            dictIni["mandant.mandant.ebwertkonto"] = "9000";
            Dictionary<string, string> dictSection;
            if (m_dictValues.TryGetValue("INI", out dictSection))
                foreach (KeyValuePair<string, string> kv in dictSection)
                    dictIni[kv.Key] = kv.Value;
            foreach (KeyValuePair<string, string> kv in dictIni)
                Execute(con, "INSERT INTO INI (INIKEY, INIVAL) VALUES (@K, @V)", "@K", kv.Key, "@V", kv.Value);

            Execute(con, "INSERT INTO FIL_D24 (D24ID, NAME, MAIL, VOLLERF) VALUES (@ID, @Name, @Mail, @Voll)",
                "@ID", iD24ID, "@Name", Value("Mandant", "Filiale", Value("Mandant", "Name1")), "@Mail", Value("Mandant", "Mail", null), "@Voll", Value("Mandant", "Vollerfassung", "F"));

            foreach (string[] row in Rows("Benutzer"))
                Execute(con, "INSERT INTO D24USER (D24ID, KRZ, NAME, PASS, RIGHTS, DEL, KASSEN, BANKEN) VALUES (@ID, @Krz, @Name, @Pass, @Rights, 'F', @Kassen, @Banken)",
                    "@ID", iD24ID, "@Krz", Col(row, 0), "@Name", Col(row, 1), "@Pass", Col(row, 2), "@Rights", Col(row, 3), "@Kassen", Col(row, 4), "@Banken", Col(row, 5));

            foreach (string[] row in Rows("Steuer"))
                Execute(con, "INSERT INTO STEUER (SCHLUESSEL, PROZENT) VALUES (@K, @P)", "@K", Col(row, 0), "@P", Cents(Dec(Col(row, 1))));

            List<string[]> listBuchungen = new List<string[]>();
            string strEB = dictIni["mandant.mandant.ebwertkonto"];
            foreach (string[] row in Rows("Kassen"))
            {
                int iKasse = Int(Col(row, 1));
                decimal decEB = Dec(Col(row, 3)) - Rows("Buchungen").Sum(b => Int(Col(b, 2)) == iKasse ? Dec(Col(b, 4)) : Int(Col(b, 3)) == iKasse ? -Dec(Col(b, 4)) : 0m);
                if (decEB != 0)
                    listBuchungen.Add(new string[] { "01.01." + Jahr, "EB", decEB > 0 ? Col(row, 1) : strEB, decEB > 0 ? strEB : Col(row, 1), Math.Abs(decEB).ToString(CultureInfo.InvariantCulture), "", "Eröffnungsbilanz" });
            }
            listBuchungen.AddRange(Rows("Buchungen"));
            HashSet<int> setBebucht = new HashSet<int>();
            foreach (string[] row in listBuchungen)
            {
                setBebucht.Add(Int(Col(row, 2)));
                setBebucht.Add(Int(Col(row, 3)));
            }

            foreach (string[] row in Rows("Sachkonten"))
            {
                string strMerkmale = Col(row, 3) ?? string.Empty;
                int iKonto = Int(Col(row, 0));
                Execute(con, "INSERT INTO SACHKONTO (KONTO, NAME, ANLAGE, STEUER, MWST, BRUTTO, STEUEREDIT, KOSTSTELLE, EU, P13B, P19, VAZEILE, BEBUCHT) " +
                    "VALUES (@Konto, @Name, @A, @St, @M, @B, @E, @K, @U, @P13, @P19, 0, @Beb)",
                    "@Konto", iKonto, "@Name", Col(row, 1), "@St", Col(row, 2), "@A", Flag(strMerkmale.Contains("A")), "@M", Flag(strMerkmale.Contains("M")),
                    "@B", Flag(strMerkmale.Contains("B")), "@E", Flag(strMerkmale.Contains("E")), "@K", Flag(strMerkmale.Contains("K")),
                    "@U", Flag(strMerkmale.Contains("U")), "@P13", Flag(strMerkmale.Contains("3")), "@P19", Flag(strMerkmale.Contains("9")),
                    "@Beb", Flag(setBebucht.Contains(iKonto)));
            }

            Dictionary<int, string[]> dictDebitoren = Rows("Debitoren").ToDictionary(r => Int(Col(r, 0)));
            Dictionary<int, string[]> dictKreditoren = Rows("Kreditoren").ToDictionary(r => Int(Col(r, 0)));
            foreach (KeyValuePair<int, string[]> kv in dictDebitoren.Concat(dictKreditoren))
            {
                string[] row = kv.Value;
                bool bDebitor = dictDebitoren.ContainsKey(kv.Key);
                Execute(con, "INSERT INTO " + (bDebitor ? "Debitor" : "Kreditor") + " (KONTO, BEARBEITER, DATUM, NAME1, NAME2, ALPHA, ZIELSKONTO, SKONTO, ZIELBRUTTO, ART, EINMAL) " +
                    "VALUES (@Konto, 'FIBU', @Datum, @N1, @N2, @Alpha, @ZS, @Sk, @ZB, @Art, 'F')",
                    "@Konto", kv.Key, "@Datum", new DateTime(Jahr, 1, 1).ToString("yyyyMMdd"), "@N1", Col(row, 1), "@N2", Col(row, 2),
                    "@Alpha", (Col(row, 1) ?? string.Empty).ToUpperInvariant(), "@ZS", Int(Col(row, 13)), "@Sk", Cents(Dec(Col(row, 12))),
                    "@ZB", Int(Col(row, 11)), "@Art", Int(Col(row, 10)));
                Execute(con, "INSERT INTO ADRESSEN (ID, STRASSE, PLZ, ORT, LK) VALUES (@ID, @Str, @PLZ, @Ort, @LK)",
                    "@ID", kv.Key, "@Str", Col(row, 3), "@PLZ", Col(row, 4), "@Ort", Col(row, 5), "@LK", Col(row, 6));
                Execute(con, "INSERT INTO KONTAKTE (ID) VALUES (@ID)", "@ID", kv.Key);
                Execute(con, "INSERT INTO BANK (ID, BANKNAME, IBAN, BIC, INHABER) VALUES (@ID, @Bank, @IBAN, @BIC, @Inh)",
                    "@ID", kv.Key, "@Bank", Col(row, 9), "@IBAN", Col(row, 7), "@BIC", Col(row, 8), "@Inh", Col(row, 1));
            }

            foreach (string[] row in Rows("Sammelkonten"))
                Execute(con, "INSERT INTO SAMMELKTO (KONTO, VON, BIS, ART) VALUES (@K, @V, @B, @A)", "@K", Int(Col(row, 0)), "@V", Int(Col(row, 1)), "@B", Int(Col(row, 2)), "@A", Col(row, 3));
            foreach (string[] row in Rows("Kassen"))
                Execute(con, "INSERT INTO KASSE (ID, KONTO, NAME, BESTAND, LFDNR, TAGESKASSEAB) VALUES (@ID, @K, @N, @B, @L, @T)",
                    "@ID", Int(Col(row, 0)), "@K", Int(Col(row, 1)), "@N", Col(row, 2), "@B", Cents(Dec(Col(row, 3))), "@L", Int(Col(row, 4)), "@T", Col(row, 5));
            foreach (string[] row in Rows("Hausbanken"))
                Execute(con, "INSERT INTO HAUSBANK (ID, KONTO, INTERIM, BANKNAME, BLZ, KONTONR, IBAN, BIC) VALUES (@ID, @K, @I, @N, @BLZ, @Nr, @IBAN, @BIC)",
                    "@ID", Int(Col(row, 0)), "@K", Int(Col(row, 1)), "@I", Int(Col(row, 2)), "@N", Col(row, 3), "@BLZ", Col(row, 4), "@Nr", Col(row, 5),
                    "@IBAN", Col(row, 6), "@BIC", Col(row, 7));
            foreach (string[] row in Rows("Kostenstellen"))
                Execute(con, "INSERT INTO KST (NUMMER, NAME) VALUES (@N, @Name)", "@N", Int(Col(row, 0)), "@Name", Col(row, 1));
            foreach (string[] row in Rows("Kostentraeger"))
                Execute(con, "INSERT INTO KTR (NUMMER, NAME) VALUES (@N, @Name)", "@N", Int(Col(row, 0)), "@Name", Col(row, 1));

            // Bookings, numbered per period; those on customers and suppliers are open items.
            Dictionary<int, int> dictLastBuch = new Dictionary<int, int>();
            foreach (string[] row in listBuchungen)
            {
                DateTime dtDatum = Date(Col(row, 0)).Value;
                int iMonth = dtDatum.Month;
                int iBuchNr = (dictLastBuch.ContainsKey(iMonth) ? dictLastBuch[iMonth] : 0) + 1;
                dictLastBuch[iMonth] = iBuchNr;
                string strPeriode = iYY.ToString("D2") + iMonth.ToString("D2");
                int iSoll = Int(Col(row, 2)), iHaben = Int(Col(row, 3));
                long lBetrag = Cents(Dec(Col(row, 4)));
                long lMwSt = Cents(Dec(Col(row, 5)));
                string strText = Col(row, 6);
                DateTime? dtFaellig = Date(Col(row, 7));

                Execute(con, "INSERT INTO H" + strPeriode + " (BUCHNR, BEARBEITER, BEDATUM, BELEG, DATUM, FAELLIG, MEM, DOKU, EG, INFO, REFNR) VALUES (@Nr, 'FIBU', @Datum, @Beleg, @Datum, @Faellig, NULL, '', 'F', '', NULL)",
                    "@Nr", iBuchNr, "@Datum", dtDatum.ToString("ddMMyy"), "@Beleg", Col(row, 1), "@Faellig", dtFaellig.HasValue ? dtFaellig.Value.ToString("ddMMyy") : null);
                bool bSollPersonal = dictDebitoren.ContainsKey(iSoll) || dictKreditoren.ContainsKey(iSoll);
                bool bHabenPersonal = dictDebitoren.ContainsKey(iHaben) || dictKreditoren.ContainsKey(iHaben);
                Execute(con, "INSERT INTO B" + strPeriode + " (BUCHNR, POS, KONTO, BETRAG, SH, BUCHTEXT, MWST) VALUES (@Nr, 0, @K, @B, 'S', @T, @M)",
                    "@Nr", iBuchNr, "@K", iSoll, "@B", lBetrag, "@T", strText, "@M", bSollPersonal ? 0 : lMwSt);
                Execute(con, "INSERT INTO B" + strPeriode + " (BUCHNR, POS, KONTO, BETRAG, SH, BUCHTEXT, MWST) VALUES (@Nr, 0, @K, @B, 'H', @T, @M)",
                    "@Nr", iBuchNr, "@K", iHaben, "@B", lBetrag, "@T", strText, "@M", bHabenPersonal ? 0 : lMwSt);

                foreach (int iKonto in new int[] { iSoll, iHaben })
                {
                    bool bDebitor = dictDebitoren.ContainsKey(iKonto);
                    if (!bDebitor && !dictKreditoren.ContainsKey(iKonto))
                        continue;
                    string[] aKonto = bDebitor ? dictDebitoren[iKonto] : dictKreditoren[iKonto];
                    DateTime dtBrutto = dtFaellig ?? dtDatum.AddDays(Int(Col(aKonto, 11)));
                    decimal decSkonto = Col(row, 8) != null ? Dec(Col(row, 8)) : Dec(Col(aKonto, 12));
                    DateTime? dtSkonto = Date(Col(row, 9)) ?? (decSkonto > 0 ? dtDatum.AddDays(Int(Col(aKonto, 13))) : (DateTime?)null);
                    Execute(con, "INSERT INTO " + (bDebitor ? "OPDEB" : "OPKRED") + " (OPNR, KONTO, GGKONTO, BELEG, BETRAG, SH, RDATUM, FDATUM_SK, FDATUM_BR, BUCHTEXT, SKONTO, MWST, STATUS, TEXT2, TEXT4) " +
                        "VALUES (@OPNR, @K, @GK, @Beleg, @B, @SH, @RD, @FS, @FB, @T, @Sk, @M, '0', '', '')",
                        "@OPNR", strPeriode + iBuchNr.ToString("D5"), "@K", iKonto, "@GK", iKonto == iSoll ? iHaben : iSoll, "@Beleg", Col(row, 1), "@B", lBetrag,
                        "@SH", iKonto == iSoll ? "S" : "H", "@RD", dtDatum.ToString("ddMMyy"), "@FS", dtSkonto.HasValue ? dtSkonto.Value.ToString("yyMMdd") : null,
                        "@FB", dtBrutto.ToString("yyMMdd"), "@T", strText, "@Sk", Cents(decSkonto), "@M", lMwSt);
                }
            }

            foreach (string[] row in Rows("UStVA"))
                Execute(con, "INSERT INTO UVAD24 (ID, PERIODE, SENTTOFA, SENTDAT, BERICHT, BETRAG, ZAHLDAT, SCHKDAT) VALUES (@ID, @P, @S, @SD, @B, @Betrag, @ZD, @SchD)",
                    "@ID", Int(Col(row, 1)), "@P", Col(row, 0), "@S", Flag(Col(row, 2) != null), "@SD", UVADate(Col(row, 2)), "@B", Col(row, 4) ?? "F",
                    "@Betrag", Cents(Dec(Col(row, 3))), "@ZD", UVADate(Col(row, 5)), "@SchD", UVADate(Col(row, 6)));

            for (int iMonth = 1; iMonth <= 12; iMonth++)
            {
                DateTime dtVon = new DateTime(Jahr, iMonth, 1);
                Execute(con, "INSERT INTO PERIODE (PERIODE, VON, BIS, LASTBUCH) VALUES (@P, @Von, @Bis, @Last)",
                    "@P", iYY.ToString("D2") + iMonth.ToString("D2"), "@Von", dtVon.ToString("ddMMyy"), "@Bis", dtVon.AddMonths(1).AddDays(-1).ToString("ddMMyy"),
                    "@Last", dictLastBuch.ContainsKey(iMonth) ? dictLastBuch[iMonth] : 0);
            }
        }

        /// <summary>
        /// The client's ids (office, client) in its pool database, copied from the program's
        /// template when the client has none yet; a pool that has its ids keeps them.
        /// </summary>
        private void WritePoolIds(string strProgramFolder, string strFolder)
        {
            string strPool = Path.Combine(strFolder, "pool.db3");
            string strTemplate = Path.Combine(strProgramFolder, "empty.db3");
            if (!File.Exists(strPool))
            {
                if (!File.Exists(strTemplate))
                    return;
                File.Copy(strTemplate, strPool);
            }
            using (SQLiteConnection con = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = strPool, FailIfMissing = true }.ConnectionString))
            {
                con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM Optionen", con))
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        return;
                Execute(con, "INSERT INTO Optionen (OfficeID, MandantID) VALUES (@Office, @Mandant)",
                    "@Office", Value("Mandant", "OfficeID", "0"), "@Mandant", Value("Mandant", "D24ID", Nummer.ToString()));
            }
        }
    }
}
