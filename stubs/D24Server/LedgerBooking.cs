// Part of the service stand-in (D24StandInServer): the accountant books a received pool file into
// the client's ledger export fibu<year>.db3 — each booking as a header in H<yymm>, its lines in
// B<yymm> (amounts in hundredths, side S/H), its receipt link in DOK_FIBU with the pool id and the
// pool booking id, and the period's last booking number in PERIODE.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json.Linq;

namespace D24Server
{
    public static class LedgerBooking
    {
        /// <summary>Books the bookings of the pool file into the ledger in strClientFolder.</summary>
        public static void BookPoolFile(string strClientFolder, string strPoolFile)
        {
            JObject hJson;
            using (ZipArchive hZip = ZipFile.OpenRead(strPoolFile))
            {
                ZipArchiveEntry hEntry = hZip.GetEntry("pool.json");
                if (hEntry == null)
                    throw new InvalidDataException("Die Pooldatei enthält keine Pooldaten.");
                using (StreamReader hReader = new StreamReader(hEntry.Open(), Encoding.UTF8))
                    hJson = JObject.Parse(hReader.ReadToEnd());
            }

            JObject hPool = (JObject)hJson["Pool"];
            int iPoolID = (int)hPool["ID"];
            int iPoolMonat = (int)hPool["Monat"];

            foreach (JObject hBuchung in (JArray)hJson["Buchungen"])
            {
                DateTime? dtDatum = (DateTime?)hBuchung["Datum"];
                int iYear = dtDatum.HasValue ? dtDatum.Value.Year : iPoolMonat / 100;
                int iMonth = dtDatum.HasValue ? dtDatum.Value.Month : iPoolMonat % 100;
                string strFibu = Path.Combine(strClientFolder, "fibu" + iYear.ToString(CultureInfo.InvariantCulture) + ".db3");
                if (!File.Exists(strFibu))
                    throw new InvalidDataException("Für das Jahr " + iYear + " führt die Buchhaltung keine Daten dieses Mandanten.");

                using (SQLiteConnection hCon = new SQLiteConnection("Data Source=" + strFibu))
                {
                    hCon.Open();
                    using (SQLiteTransaction hTrans = hCon.BeginTransaction())
                    {
                        Book(hCon, hTrans, hBuchung, iPoolID, iYear, iMonth);
                        hTrans.Commit();
                    }
                }
            }
        }

        private static void Book(SQLiteConnection hCon, SQLiteTransaction hTrans, JObject hBuchung, int iPoolID, int iYear, int iMonth)
        {
            string strPeriode = (iYear % 100).ToString("00") + iMonth.ToString("00");
            string strH = "H" + strPeriode;
            string strB = "B" + strPeriode;

            Execute(hCon, hTrans, "CREATE TABLE IF NOT EXISTS " + strH + " (BUCHNR INTEGER NOT NULL, BEARBEITER VARCHAR(10), BEDATUM VARCHAR(6), BELEG VARCHAR(50), " +
                "DATUM VARCHAR(6), FAELLIG VARCHAR(6), MEM TEXT, DOKU TEXT, EG VARCHAR(1), INFO VARCHAR(50), REFNR VARCHAR(100))");
            Execute(hCon, hTrans, "CREATE TABLE IF NOT EXISTS " + strB + " (BUCHNR INTEGER NOT NULL, POS INTEGER NOT NULL DEFAULT 0, KONTO INTEGER NOT NULL, " +
                "BETRAG INTEGER NOT NULL, SH VARCHAR(1) NOT NULL, BUCHTEXT VARCHAR(255), MWST INTEGER)");

            object lastBuch = Scalar(hCon, hTrans, "SELECT LASTBUCH FROM PERIODE WHERE PERIODE = @p", "@p", strPeriode);
            int iBuchNr = (lastBuch == null || lastBuch is DBNull ? 0 : Convert.ToInt32(lastBuch)) + 1;
            if (lastBuch == null)
            {
                DateTime dtFirst = new DateTime(iYear, iMonth, 1);
                Execute(hCon, hTrans, "INSERT INTO PERIODE (PERIODE, VON, BIS, LASTBUCH) VALUES (@p, @von, @bis, @n)",
                    "@p", strPeriode, "@von", dtFirst.ToString("ddMMyy"), "@bis", dtFirst.AddMonths(1).AddDays(-1).ToString("ddMMyy"), "@n", iBuchNr);
            }
            else
            {
                Execute(hCon, hTrans, "UPDATE PERIODE SET LASTBUCH = @n WHERE PERIODE = @p", "@n", iBuchNr, "@p", strPeriode);
            }

            DateTime? dtDatum = (DateTime?)hBuchung["Datum"];
            DateTime? dtFaellig = (DateTime?)hBuchung["Faellig"];
            Execute(hCon, hTrans, "INSERT INTO " + strH + " (BUCHNR, BEDATUM, BELEG, DATUM, FAELLIG, MEM) VALUES (@n, @be, @beleg, @datum, @faellig, @mem)",
                "@n", iBuchNr, "@be", DateTime.Now.ToString("ddMMyy"), "@beleg", (string)hBuchung["BelegNummer"],
                "@datum", dtDatum.HasValue ? dtDatum.Value.ToString("ddMMyy") : null,
                "@faellig", dtFaellig.HasValue ? dtFaellig.Value.ToString("ddMMyy") : null,
                "@mem", (string)hBuchung["Memo"]);

            foreach (JObject hBewegung in (JArray)hBuchung["Bewegungen"])
            {
                int? iKonto = (int?)hBewegung["Konto"];
                decimal? decBetrag = (decimal?)hBewegung["Betrag"];
                if (!iKonto.HasValue || !decBetrag.HasValue)
                    continue;
                decimal? decUSt = (decimal?)hBewegung["USt"];
                Execute(hCon, hTrans, "INSERT INTO " + strB + " (BUCHNR, POS, KONTO, BETRAG, SH, BUCHTEXT, MWST) VALUES (@n, @pos, @konto, @betrag, @sh, @text, @mwst)",
                    "@n", iBuchNr, "@pos", (int)hBewegung["Position"], "@konto", iKonto.Value,
                    "@betrag", (long)Math.Round(decBetrag.Value * 100m), "@sh", (bool)hBewegung["IstHabenNichtSoll"] ? "H" : "S",
                    "@text", (string)hBewegung["Buchungstext"] ?? (string)hBuchung["Buchungstext"],
                    "@mwst", decUSt.HasValue ? (object)(long)Math.Round(decUSt.Value * 100m) : null);
            }

            Execute(hCon, hTrans, "INSERT INTO DOK_FIBU (PERIODE, BUCHNR, HD, STATUS, POOLBUCHNR, POOLID) VALUES (@p, @n, 1, 'B', @poolbuchnr, @poolid)",
                "@p", strPeriode, "@n", iBuchNr, "@poolbuchnr", (double)(int)hBuchung["ID"], "@poolid", (double)iPoolID);
        }

        private static SQLiteCommand Command(SQLiteConnection hCon, SQLiteTransaction hTrans, string strSql, object[] arrayParams)
        {
            SQLiteCommand hCmd = new SQLiteCommand(strSql, hCon, hTrans);
            for (int i = 0; i + 1 < arrayParams.Length; i += 2)
                hCmd.Parameters.AddWithValue((string)arrayParams[i], arrayParams[i + 1] ?? DBNull.Value);
            return hCmd;
        }

        private static void Execute(SQLiteConnection hCon, SQLiteTransaction hTrans, string strSql, params object[] arrayParams)
        {
            using (SQLiteCommand hCmd = Command(hCon, hTrans, strSql, arrayParams))
                hCmd.ExecuteNonQuery();
        }

        private static object Scalar(SQLiteConnection hCon, SQLiteTransaction hTrans, string strSql, params object[] arrayParams)
        {
            using (SQLiteCommand hCmd = Command(hCon, hTrans, strSql, arrayParams))
                return hCmd.ExecuteScalar();
        }
    }
}
