/*
 * Builds and caches the debitor list for each bookkeeping year, and reads and saves creditors in
 * the shared pool database. GetDebitors keeps m_cachedDebitors, a dictionary of lists keyed by
 * year. When asked to update, it reads PoolDebitor rows, either all of them or only those edited
 * since m_DebitorCacheTimestamp, and merges them into every cached year. A year that is not cached
 * yet starts with those pool debitors and then gets the rows from its own "fibu" database whose
 * IDs the pool read did not supply. CreatePoolDebitor and CreateFiBuDebitor read reader columns by
 * position, so each must stay in step with the SELECT that feeds it. The creditor lookups filter
 * GetKreditors for m_iLastFibuDbYear, and SaveKreditor updates or inserts a PoolKreditor row
 * depending on whether its ID already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis {
    public abstract partial class AdoNetDB : DatabaseBridge {

        #region Delegates

        /// <summary>
        /// Returns the list object stored in the cache, not a copy, so whatever a caller adds or
        /// removes changes what later calls return for the same year. With update false an already
        /// cached year is returned without any database access. With update false and an uncached
        /// year, the list is built from FiBu rows alone, because dicDebitors stays empty.
        /// </summary>
        public override List<Debitor> GetDebitors(int year, bool update) {
            #region New InMemory CachedDebitors 
            // The cache is created lazily on first use and then lives as long as this instance.
            // Each year gets its own list, but a pool debitor can sit in several of those lists.
            if (m_cachedDebitors == null) {
                m_cachedDebitors = new Dictionary<Int32, List<Debitor>>();
            }
            #endregion

            // Holds only the pool debitors read in this call, keyed by ID. Dictionary.Add throws
            // if the pool query returns the same ID twice.
            Dictionary<int, Debitor> dicDebitors = new Dictionary<int, Debitor>();
            #region PoolDebitor
            if (update) {
                using (DbCommand cmd = GetNewCommandObject()) {
                    using (DbConnection connection = OpenConnection("pool")) {

                        #region Load into collection

                        // Stays empty for a full load. On a delta load it is appended right after
                        // the table name and before ORDER BY.
                        string strWhere = "";
                        // A delta query that loads only rows edited after the last cache fill is
                        // used only when a timestamp exists and this year is already cached.
                        // Otherwise the whole PoolDebitor table is read.
                        if (m_DebitorCacheTimestamp != null && m_cachedDebitors.ContainsKey(year)) {
                            strWhere = " WHERE BearbeitetUm > " + GetSqlDateTime(m_DebitorCacheTimestamp);
                        }

                        cmd.Connection = connection;
                        // Column order here is the contract with CreatePoolDebitor, which reads
                        // indices 0 to 52 by position. Limit goes through GetSqlMaskReservedWord
                        // because it is a reserved word. Adding, removing or reordering a column
                        // means changing both places.
                        cmd.CommandText = "SELECT ID, BearbeitetVon, BearbeitetUm, Name1, Name2, Strasse, PLZ, Ort, " +
                            "Laenderkennung, BLZ, Bank, Konto, IBAN, BIC, Telefon, Telefon1, Telefon2, Telefon3, " +
                            "Sachbearb1Name, Sachbearb2Name, Sachbearb3Name, Mobil1, Mobil2, Fax, EMail, Homepage, " +
                            "MahnAnrede, MahnName1, MahnName2, MahnStrasse, MahnPLZ, MahnOrt, MahnLaenderKennung, " +
                            "Alpha, Skonto1Tage, Skonto2Tage, Skonto3Tage, Skonto1Prozent, Skonto2Prozent, " +
                            "Skonto3Prozent, ZahlungsfristTage, Zahlungsart, UStID, ZVBankkonto, MahnTage1, MahnTage2, " +
                            "MahnTage3, " + GetSqlMaskReservedWord("Limit") + ", StammdatenPoolID, Einmal, Privat, OPGB, Kontoinhaber FROM PoolDebitor" +
                            strWhere + " ORDER BY StammdatenPoolID";
                        // Each row becomes a Debitor. A NULL in any column that CreatePoolDebitor
                        // reads with a typed getter, such as the Skonto days or ZVBankkonto, makes
                        // that getter throw and ends the whole load.
                        using (DbDataReader reader = cmd.ExecuteReader()) {
                            while (reader.Read()) {
                                Debitor deb = CreatePoolDebitor(reader);
                                dicDebitors.Add(deb.ID, deb);
                            }
                        }
                        #endregion
                    }
                }
            }
            #endregion
            #region FiBuDebitor
            // Merging runs only when the pool query returned rows and some year is already cached.
            // Each fetched pool debitor replaces the cached entry with the same ID in every cached
            // year, or is appended if there is none. The timestamp then moves forward, so the next
            // delta load starts from here.
            if (dicDebitors.Count > 0 && m_cachedDebitors.Count > 0) {
                #region Update
                // After a delta load, dicDebitors holds only the changed rows, and these replace
                // or extend entries in every cached year. After a full load it holds every pool
                // row.
                MergeIntoCachedYears(m_cachedDebitors, dicDebitors.Values);
                // Uses the local clock. The next delta query therefore picks up only rows whose
                // BearbeitetUm is later than this moment.
                m_DebitorCacheTimestamp = DateTime.Now;
                #endregion 
            }

            // Example: the pool read returns IDs 10001 and 10002, and the FiBu table holds 10002
            // and 10003. The new list is 10001 and 10002 in their pool versions, followed by 10003
            // from FiBu, so the pool version wins for a shared ID. If a timestamp exists but this
            // year is not cached, the pool query above ran without a WHERE clause, so dicDebitors
            // holds the full pool here.
            if (!m_cachedDebitors.ContainsKey(year)) {
                #region New Linq Style
                // The pool entries go in first. The FiBu loop below only appends, so pool debitors
                // always come before FiBu-only debitors in a freshly built year.
                m_cachedDebitors.Add(year, new List<Debitor>());
                foreach (KeyValuePair<Int32, Debitor> kv in dicDebitors) {
                    m_cachedDebitors[year].Add(kv.Value);
                }

                using (DbCommand cmd = GetNewCommandObject()) {
                    // Each year has its own database, named "fibu" followed by the year number.
                    using (DbConnection connection = OpenConnection("fibu" + year.ToString())) {
                        #region Load into collection
                        // Probes for optional columns. Each one that is missing is replaced below
                        // by an empty-string literal, so the result keeps the same number and
                        // order of columns that CreateFiBuDebitor expects.
                        bool boolHasIBAN = CheckIfColumnExists("BANK", "IBAN");
                        bool boolHasOPGroupBy = CheckIfColumnExists("Debitor", "OP_GROUPBY");
                        bool boolHasMahnArt = CheckIfColumnExists("Debitor", "MAHNART");
                        bool boolHasInhaber = CheckIfColumnExists("BANK", "INHABER");
                        cmd.Connection = connection;
                        // Column positions: 0 konto, 14 INHABER, 35 ZIELSKONTO, 36 and 37 the
                        // literal zeros, 38 to 40 SKONTO to SKONTO3, 44 ZVBANK, 48 Limit, 49
                        // EINMAL, 50 OP_GROUPBY, 51 MAHNART. The literal zeros fill SkontoTage2
                        // and SkontoTage3. Column 51 is the value CreateFiBuDebitor turns into
                        // Privat. The three left joins keep every Debitor row even when Adressen,
                        // Kontakte or Bank has no matching ID.
                        cmd.CommandText = "SELECT konto, Bearbeiter, Datum, Debitor.Name1, Debitor.Name2, Strasse, PLZ, " +
                            "Ort, LK, BLZ, BANKNAME, KONTONR, IBAN, BIC, INHABER, Telefon, Telefon1, Telefon2, Telefon3, " +
                            "Kontakte.Name1, Kontakte.Name2, Kontakte.Name3, Mobil1, Mobil2, Fax, EMail, Homepage, MAnrede, " +
                            "MName1, MName2, MStrasse, MPLZ, MOrt, MLK, Alpha, ZIELSKONTO, 0, 0, SKONTO, SKONTO2, SKONTO3, " +
                            "ZIELBRUTTO, ART, UST, ZVBANK, MAHN1, MAHN2, MAHN3, " + GetSqlMaskReservedWord("Limit") +
                            ", EINMAL, OP_GROUPBY, MAHNART FROM " +
                            GetSqlLeftJoin(GetSqlLeftJoin(GetSqlLeftJoin("Debitor", "Adressen", "Debitor.Konto = Adressen.ID"),
                            "Kontakte", "Debitor.Konto = Kontakte.ID"), "Bank", "Debitor.Konto = Bank.ID");
                        if (!boolHasIBAN) {
                            // The replacements work on the SQL text, so each search string has to
                            // match exactly once in the SELECT above. Editing the spacing or the
                            // order of those names would make a replacement silently miss.
                            cmd.CommandText = cmd.CommandText.Replace("IBAN, BIC,", "'','',");
                        }
                        if (!boolHasOPGroupBy) {
                            // The search string includes the leading comma and space, so it
                            // matches only the OP_GROUPBY column and not the join condition text.
                            cmd.CommandText = cmd.CommandText.Replace(", OP_GROUPBY", ", ''");
                        }
                        if (!boolHasMahnArt) {
                            cmd.CommandText = cmd.CommandText.Replace(", MAHNART", ", ''");
                        }
                        if (!boolHasInhaber) {
                            // This search string ends with a comma, so it matches the INHABER
                            // column in the select list and nothing else.
                            cmd.CommandText = cmd.CommandText.Replace("INHABER,", "'',");
                        }

                        using (DbDataReader reader = cmd.ExecuteReader()) {
                            while (reader.Read()) {
                                // The ID is read before building the object, so FiBu rows that the
                                // pool already supplied are skipped cheaply. With update false,
                                // dicDebitors is empty and every FiBu row is added.
                                Int32 iID = GetInt(reader, 0);
                                if (!dicDebitors.ContainsKey(iID)) {
                                    Debitor deb = CreateFiBuDebitor(reader);
                                    m_cachedDebitors[year].Add(deb);
                                }
                            }
                        }
                        #endregion
                    }
                }
                // Set even when update was false. A later call with update true for this year then
                // runs a delta query from this point, not a full pool load.
                m_DebitorCacheTimestamp = DateTime.Now;
                #endregion
            }
            #endregion

            return m_cachedDebitors[year];
        }

        /// <summary>
        /// Reads the columns by position in the order of the PoolDebitor SELECT in GetDebitors.
        /// Text columns go through ToString, so a DBNull becomes an empty string. The Skonto days
        /// and the payment term are stored as 16-bit values, and Zahlungsart as a single byte. The
        /// pool's own StammdatenPoolID is kept here, while CreateFiBuDebitor sets it to -1.
        /// </summary>
        protected virtual Debitor CreatePoolDebitor(DbDataReader reader) {

            Debitor deb = new Debitor {
                ID = reader.GetInt32(0),
                BearbeitetVon = reader[1].ToString(),
                BearbeitetUm = reader.GetNDateTime(2),
                Name1 = reader[3].ToString(),
                Name2 = reader[4].ToString(),
                Strasse = reader[5].ToString(),
                PLZ = reader[6].ToString(),
                Ort = reader[7].ToString(),
                Laenderkennung = reader[8].ToString(),
                BLZ = reader[9].ToString(),
                Bank = reader[10].ToString(),
                Konto = reader[11].ToString(),
                IBAN = reader[12].ToString(),
                BIC = reader[13].ToString(),
                Telefon = reader[14].ToString(),
                Telefon1 = reader[15].ToString(),
                Telefon2 = reader[16].ToString(),
                Telefon3 = reader[17].ToString(),
                SachbearbeiterName1 = reader[18].ToString(),
                SachbearbeiterName2 = reader[19].ToString(),
                SachbearbeiterName3 = reader[20].ToString(),
                Mobil1 = reader[21].ToString(),
                Mobil2 = reader[22].ToString(),
                Fax = reader[23].ToString(),
                EMail = reader[24].ToString(),
                Homepage = reader[25].ToString(),
                MahnAnrede = reader[26].ToString(),
                MahnName1 = reader[27].ToString(),
                MahnName2 = reader[28].ToString(),
                MahnStrasse = reader[29].ToString(),
                MahnPLZ = reader[30].ToString(),
                MahnOrt = reader[31].ToString(),
                MahnLaenderKennung = reader[32].ToString(),
                Alpha = reader[33].ToString(),
                SkontoTage1 = reader.GetInt16(34),
                SkontoTage2 = reader.GetInt16(35),
                SkontoTage3 = reader.GetInt16(36),
                SkontoProzent1 = reader.GetNDecimal(37),
                SkontoProzent2 = reader.GetNDecimal(38),
                SkontoProzent3 = reader.GetNDecimal(39),
                ZahlungsfristTage = reader.GetInt16(40),
                Zahlungsart = reader.GetByte(41),
                UStID = reader[42].ToString(),
                ZVBankkonto = reader.GetInt32(43),
                MahnTage1 = reader.GetNInt16(44),
                MahnTage2 = reader.GetNInt16(45),
                MahnTage3 = reader.GetNInt16(46),
                Limit = reader.GetNDecimal(47),
                StammdatenPoolID = reader.GetInt32(48),
                EinmalDebitor = reader.GetBoolean(49),
                Privat = reader.GetBoolean(50),
                OPGroupBy = reader[51].ToString(),
                Kontoinhaber = reader[52].ToString(),
                IsBebucht = true
            };
            return deb;
        }

        /// <summary>
        /// Reads the columns by position in the order of the FiBu SELECT, which is not the pool
        /// order: Kontoinhaber is at 14 here and at 52 in the pool query. Several stored values are
        /// converted on the way in. Datum is text in yyyyMMdd form, Skonto percentages are whole
        /// numbers in hundredths, Limit is in hundredths, and EINMAL is a flag text.
        /// </summary>
        protected virtual Debitor CreateFiBuDebitor(DbDataReader reader) {

            Debitor deb = new Debitor();
            DateTime resultDate = new DateTime();

            deb.ID = reader.GetInt32(0);
            deb.BearbeitetVon = reader[1].ToString();
            // Only an exact eight-digit yyyyMMdd text in the application culture is accepted.
            // Anything else, including an empty or NULL Datum, leaves BearbeitetUm at the value
            // the Debitor constructor gives it.
            if (DateTime.TryParseExact(reader[2].ToString(), "yyyyMMdd", Application.CurrentCulture, System.Globalization.DateTimeStyles.None, out resultDate)) {
                deb.BearbeitetUm = resultDate;
            }
            deb.Name1 = reader[3].ToString();
            deb.Name2 = reader[4].ToString();
            deb.Strasse = reader[5].ToString();
            deb.PLZ = reader[6].ToString();
            deb.Ort = reader[7].ToString();
            deb.Laenderkennung = reader[8].ToString();
            deb.BLZ = reader[9].ToString();
            deb.Bank = reader[10].ToString();
            deb.Konto = reader[11].ToString();
            deb.IBAN = reader[12].ToString();
            deb.BIC = reader[13].ToString();
            deb.Kontoinhaber = reader[14].ToString();
            deb.Telefon = reader[15].ToString();
            deb.Telefon1 = reader[16].ToString();
            deb.Telefon2 = reader[17].ToString();
            deb.Telefon3 = reader[18].ToString();
            deb.SachbearbeiterName1 = reader[19].ToString();
            deb.SachbearbeiterName2 = reader[20].ToString();
            deb.SachbearbeiterName3 = reader[21].ToString();
            deb.Mobil1 = reader[22].ToString();
            deb.Mobil2 = reader[23].ToString();
            deb.Fax = reader[24].ToString();
            deb.EMail = reader[25].ToString();
            deb.Homepage = reader[26].ToString();
            deb.MahnAnrede = reader[27].ToString();
            deb.MahnName1 = reader[28].ToString();
            deb.MahnName2 = reader[29].ToString();
            deb.MahnStrasse = reader[30].ToString();
            deb.MahnPLZ = reader[31].ToString();
            deb.MahnOrt = reader[32].ToString();
            deb.MahnLaenderKennung = reader[33].ToString();
            deb.Alpha = reader[34].ToString();
            deb.SkontoTage1 = reader.GetInt32(35);
            deb.SkontoTage2 = reader.GetInt32(36);
            deb.SkontoTage3 = reader.GetInt32(37);
            // The stored value is in hundredths of a percent. For example, 250 becomes 250 / 100.0
            // = 2.5, that is 2.5 percent. The division is done in double before the cast to
            // decimal.
            deb.SkontoProzent1 = (decimal)(reader.GetInt32(38) / 100.0);
            deb.SkontoProzent2 = (decimal)(reader.GetInt32(39) / 100.0);
            deb.SkontoProzent3 = (decimal)(reader.GetInt32(40) / 100.0);
            deb.ZahlungsfristTage = reader.GetInt32(41);
            // ART is read as a 32-bit integer and narrowed to byte. In an unchecked context a
            // value above 255 wraps around.
            deb.Zahlungsart = (byte)reader.GetInt32(42);
            deb.UStID = reader[43].ToString();
            // A NULL ZVBANK gives 0. A value that does not parse as an integer throws inside the
            // try, and the catch leaves ZVBankkonto at its initial value.
            try {
                if (reader.IsDBNull(44)) {
                    deb.ZVBankkonto = 0;
                } else {
                    deb.ZVBankkonto = Convert.ToInt32(reader[44].ToString());
                }
            } catch (Exception) {
            }

            deb.MahnTage1 = reader.GetNInt32(45);
            deb.MahnTage2 = reader.GetNInt32(46);
            deb.MahnTage3 = reader.GetNInt32(47);
            // Limit is stored in hundredths. For example, 150000 becomes 1500.00.
            deb.Limit = (decimal)(reader.GetDouble(48) / 100.0);
            // Only the exact text "T" counts as a one-time debitor. "t", "1" or an empty value all
            // give false.
            deb.EinmalDebitor = (reader[49].ToString() == "T");
            deb.OPGroupBy = reader[50].ToString();
            // Column 51 is the MAHNART column of the SELECT, or '' when that column is missing.
            // Only a value of 1 sets Privat.
            deb.Privat = (reader.GetNInt32(51) == 1);
            // Pool debitors carry their real StammdatenPoolID. Here -1 is set for every debitor
            // that comes from a FiBu table.
            deb.StammdatenPoolID = -1;
            deb.IsBebucht = true;
            return deb;
        }

        /// <summary>
        /// Passes the flag true to GetSammelkonto and returns its dictionary unchanged.
        /// </summary>
        protected virtual Dictionary<Int32, SammelKonto> GetSammelkontoDebitor() {
            return this.GetSammelkonto(true);
        }

        /// <summary>
        /// Each call runs GetKreditors with update true for m_iLastFibuDbYear, so every lookup can
        /// reach the database. If no creditor has the ID, FirstOrDefault returns null.
        /// </summary>
        public override Kreditor GetKreditor(int iID) {

            List<Kreditor> kreditors = this.GetKreditors(m_iLastFibuDbYear, true);
            Kreditor foundKreditor = kreditors.Where(k => k.ID == iID).FirstOrDefault();
            return foundKreditor;
        }

        /// <summary>
        /// An empty ID list returns a new empty list without touching the database. Otherwise the
        /// result follows the order of the GetKreditors list, not of listiID, and a duplicate ID in
        /// listiID does not duplicate the result. Contains scans listiID once per creditor.
        /// </summary>
        public override List<Kreditor> GetKreditorList(List<int> listiID) {
            List<Kreditor> listFoundKreditor = new List<Kreditor>();
            if (listiID.Count == 0) { return listFoundKreditor; }
            List<Kreditor> kreditors = this.GetKreditors(m_iLastFibuDbYear, true);
            listFoundKreditor = kreditors.Where(k => listiID.Contains(k.ID)).ToList();
            return listFoundKreditor;
        }

        /// <summary>
        /// Decides between update and insert by looking up the ID in PoolKreditor, then writes
        /// every field. StammdatenPoolID is always set from the current application context, not
        /// from the object. Bank is the only value passed to GetSqlString with the extra argument
        /// 30.
        /// </summary>
        public override void SaveKreditor(Kreditor hKreditor) {
            bool boolKreditorExists = false;
            int iPoolID = AppContext.Context.CurrentStammdatenPoolID;
            using (DbCommand cmd = GetNewCommandObject()) {
                using (DbConnection connection = OpenConnection("pool")) {
                    cmd.Connection = connection;
                    // The same command object serves the lookup and then the write. The reader is
                    // disposed by its using block before CommandText changes and the command runs
                    // again on the same connection.
                    cmd.CommandText = "SELECT ID FROM PoolKreditor WHERE ID=" + GetSqlInt32(hKreditor.ID);
                    using (DbDataReader reader = cmd.ExecuteReader()) {
                        boolKreditorExists = reader.Read();
                    }

                    // Every value is written as literal SQL text through the GetSql helpers. The
                    // WHERE clause uses the same ID as the lookup.
                    if (boolKreditorExists) { //Local update
                        cmd.CommandText = "UPDATE PoolKreditor SET " +
                                "StammdatenPoolID = " + GetSqlInt32(iPoolID) + ", " +
                                "BearbeitetVon = " + GetSqlString(hKreditor.BearbeitetVon) + ", " +
                                "BearbeitetUm = " + GetSqlDateTime(hKreditor.BearbeitetUm) + ", " +
                                "Name1 = " + GetSqlString(hKreditor.Name1) + ", " +
                                "Name2 = " + GetSqlString(hKreditor.Name2) + ", " +
                                "Strasse = " + GetSqlString(hKreditor.Strasse) + ", " +
                                "PLZ = " + GetSqlString(hKreditor.PLZ) + ", " +
                                "Ort = " + GetSqlString(hKreditor.Ort) + ", " +
                                "Laenderkennung = " + GetSqlString(hKreditor.Laenderkennung) + ", " +
                                "Bank = " + GetSqlString(hKreditor.Bank, 30) + ", " +
                                "BLZ = " + GetSqlString(hKreditor.BLZ) + ", " +
                                "Konto = " + GetSqlString(hKreditor.Konto) + ", " +
                                "IBAN = " + GetSqlString(hKreditor.IBAN) + ", " +
                                "BIC = " + GetSqlString(hKreditor.BIC) + ", " +
                                "Kontoinhaber = " + GetSqlString(hKreditor.Kontoinhaber) + ", " +
                                "Telefon = " + GetSqlString(hKreditor.Telefon) + ", " +
                                "Telefon1 = " + GetSqlString(hKreditor.Telefon1) + ", " +
                                "Telefon2 = " + GetSqlString(hKreditor.Telefon2) + ", " +
                                "Telefon3 = " + GetSqlString(hKreditor.Telefon3) + ", " +
                                "Sachbearb1Name = " + GetSqlString(hKreditor.SachbearbeiterName1) + ", " +
                                "Sachbearb2Name = " + GetSqlString(hKreditor.SachbearbeiterName2) + ", " +
                                "Sachbearb3Name = " + GetSqlString(hKreditor.SachbearbeiterName3) + ", " +
                                "Mobil1 = " + GetSqlString(hKreditor.Mobil1) + ", " +
                                "Mobil2 = " + GetSqlString(hKreditor.Mobil2) + ", " +
                                "Fax = " + GetSqlString(hKreditor.Fax) + ", " +
                                "EMail = " + GetSqlString(hKreditor.EMail) + ", " +
                                "Homepage = " + GetSqlString(hKreditor.Homepage) + ", " +
                                "MahnAnrede = " + GetSqlString(hKreditor.MahnAnrede) + ", " +
                                "MahnName1 = " + GetSqlString(hKreditor.MahnName1) + ", " +
                                "MahnName2 = " + GetSqlString(hKreditor.MahnName2) + ", " +
                                "MahnStrasse = " + GetSqlString(hKreditor.MahnStrasse) + ", " +
                                "MahnPLZ = " + GetSqlString(hKreditor.MahnPLZ) + ", " +
                                "MahnOrt = " + GetSqlString(hKreditor.MahnOrt) + ", " +
                                "MahnLaenderKennung = " + GetSqlString(hKreditor.MahnLaenderKennung) + ", " +
                                "Alpha = " + GetSqlString(hKreditor.Alpha) + ", " +
                                "Skonto1Tage = " + GetSqlInt32(hKreditor.SkontoTage1) + ", " +
                                "Skonto2Tage = " + GetSqlInt32(hKreditor.SkontoTage2) + ", " +
                                "Skonto3Tage = " + GetSqlInt32(hKreditor.SkontoTage3) + ", " +
                                "Skonto1Prozent = " + GetSqlDecimal(hKreditor.SkontoProzent1) + ", " +
                                "Skonto2Prozent = " + GetSqlDecimal(hKreditor.SkontoProzent2) + ", " +
                                "Skonto3Prozent = " + GetSqlDecimal(hKreditor.SkontoProzent3) + ", " +
                                "ZahlungsfristTage = " + GetSqlInt32(hKreditor.ZahlungsfristTage) + ", " +
                                "Zahlungsart = " + GetSqlInt32(hKreditor.Zahlungsart) + ", " +
                                "UStID = " + GetSqlString(hKreditor.UStID) + ", " +
                                "ZVBankkonto = " + GetSqlInt32(hKreditor.ZVBankkonto) + ", " +
                                "KundenNummer = " + GetSqlString(hKreditor.KundenNummer) + ", " +
                                "Prioritaet = " + GetSqlInt32(hKreditor.Prioritaet) + " " +
                                "WHERE ID=" + GetSqlInt32(hKreditor.ID);
                        // The update must affect exactly one row. UtilCol.Assert checks that this
                        // is so.
                        int iResult = cmd.ExecuteNonQuery();
                        UtilCol.Assert(iResult == 1);
                    }
                    // This is a separate if rather than an else, but boolKreditorExists does not
                    // change in between, so exactly one of the two branches runs.
                    if (!boolKreditorExists) { //Local insert
                        // The column list and the VALUES list must stay in the same order.
                        // StammdatenPoolID comes first in both, taken from iPoolID rather than
                        // from the Kreditor.
                        cmd.CommandText = "INSERT INTO PoolKreditor ( StammdatenPoolID, ID, BearbeitetVon, " +
                                "BearbeitetUm, Name1, Name2, Strasse, PLZ, Ort, Laenderkennung, BLZ, Bank, Konto, IBAN, " +
                                "BIC, Kontoinhaber, Telefon, Telefon1, Telefon2, Telefon3, Sachbearb1Name, Sachbearb2Name, " +
                                "Sachbearb3Name, Mobil1, Mobil2, Fax, EMail, Homepage, MahnAnrede, MahnName1, MahnName2, " +
                                "MahnStrasse, MahnPLZ, MahnOrt, MahnLaenderKennung, Alpha, Skonto1Tage, Skonto2Tage, " +
                                "Skonto3Tage, Skonto1Prozent, Skonto2Prozent, Skonto3Prozent, ZahlungsfristTage, Zahlungsart, " +
                                "UStID, ZVBankkonto, KundenNummer, Prioritaet) VALUES (" +
                                GetSqlInt32(iPoolID) + ", " +
                                GetSqlInt32(hKreditor.ID) + ", " +
                                GetSqlString(hKreditor.BearbeitetVon) + ", " +
                                GetSqlDateTime(hKreditor.BearbeitetUm) + ", " +
                                GetSqlString(hKreditor.Name1) + ", " +
                                GetSqlString(hKreditor.Name2) + ", " +
                                GetSqlString(hKreditor.Strasse) + ", " +
                                GetSqlString(hKreditor.PLZ) + ", " +
                                GetSqlString(hKreditor.Ort) + ", " +
                                GetSqlString(hKreditor.Laenderkennung) + ", " +
                                GetSqlString(hKreditor.BLZ) + ", " +
                                GetSqlString(hKreditor.Bank, 30) + ", " +
                                GetSqlString(hKreditor.Konto) + ", " +
                                GetSqlString(hKreditor.IBAN) + ", " +
                                GetSqlString(hKreditor.BIC) + ", " +
                                GetSqlString(hKreditor.Kontoinhaber) + ", " +
                                GetSqlString(hKreditor.Telefon) + ", " +
                                GetSqlString(hKreditor.Telefon1) + ", " +
                                GetSqlString(hKreditor.Telefon2) + ", " +
                                GetSqlString(hKreditor.Telefon3) + ", " +
                                GetSqlString(hKreditor.SachbearbeiterName1) + ", " +
                                GetSqlString(hKreditor.SachbearbeiterName2) + ", " +
                                GetSqlString(hKreditor.SachbearbeiterName3) + ", " +
                                GetSqlString(hKreditor.Mobil1) + ", " +
                                GetSqlString(hKreditor.Mobil2) + ", " +
                                GetSqlString(hKreditor.Fax) + ", " +
                                GetSqlString(hKreditor.EMail) + ", " +
                                GetSqlString(hKreditor.Homepage) + ", " +
                                GetSqlString(hKreditor.MahnAnrede) + ", " +
                                GetSqlString(hKreditor.MahnName1) + ", " +
                                GetSqlString(hKreditor.MahnName2) + ", " +
                                GetSqlString(hKreditor.MahnStrasse) + ", " +
                                GetSqlString(hKreditor.MahnPLZ) + ", " +
                                GetSqlString(hKreditor.MahnOrt) + ", " +
                                GetSqlString(hKreditor.MahnLaenderKennung) + ", " +
                                GetSqlString(hKreditor.Alpha) + ", " +
                                GetSqlInt32(hKreditor.SkontoTage1) + ", " +
                                GetSqlInt32(hKreditor.SkontoTage2) + ", " +
                                GetSqlInt32(hKreditor.SkontoTage3) + ", " +
                                GetSqlDecimal(hKreditor.SkontoProzent1) + ", " +
                                GetSqlDecimal(hKreditor.SkontoProzent2) + ", " +
                                GetSqlDecimal(hKreditor.SkontoProzent3) + ", " +
                                GetSqlInt32(hKreditor.ZahlungsfristTage) + ", " +
                                GetSqlInt32(hKreditor.Zahlungsart) + ", " +
                                GetSqlString(hKreditor.UStID) + ", " +
                                GetSqlInt32(hKreditor.ZVBankkonto) + ", " +
                                GetSqlString(hKreditor.KundenNummer) + ", " +
                                GetSqlInt32(hKreditor.Prioritaet) + ")";
                        // The insert reuses the command object and connection that the lookup
                        // used.
                        cmd.ExecuteNonQuery();

                    }
                }
            }
        }
        #endregion


    }
}
