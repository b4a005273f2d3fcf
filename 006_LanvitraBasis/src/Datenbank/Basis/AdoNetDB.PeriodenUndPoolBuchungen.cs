/*
 * Reads bookings and pool data for the accounting screens from two kinds of store: a "pool"
 * database with bookings that have not been received yet, and yearly "fibu" databases that keep
 * each period in a pair of tables named H<period> and B<period>. The main search first gathers
 * pool bookings, if that feature is on, and then fibu bookings for a period. It filters both
 * through the same checks on the current Bearbeiter's rights. The other methods each answer one
 * small question about a pool, a fibu period or the list of Kostenstellen. Every method opens its
 * own named connection with OpenConnection and builds its SQL by joining in values formatted by
 * GetSqlInt32 or GetSqlString. The fields m_htOPDEBFibuBuchung and m_htOPKREDFibuBuchung are
 * shared state: they are given fresh dictionaries only for the fibu pass of the search and set
 * back to null when that pass ends normally.
 */
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;

namespace Lanvitra.Basis.Datenbank.Basis
{
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        /// <summary>
        /// Finds the bookings for one account, or for every account when iKonto is null, in the
        /// period given as a number string. The period number holds a two-digit year and a month:
        /// "2403" gives periodeNr 2403, the year part 24 and the month 3. With toPeriode true,
        /// every period from month 1 up to that month is read. With toPeriode false, only one
        /// period is read. A non-numeric periode makes int.Parse throw before any database work is
        /// done.
        /// </summary>
        public override SortableBindingList<KontoBuchung> SearchPeriodenBuchung(
            int? iKonto,
            string periode,
            bool toPeriode)
        {
            SortableBindingList<KontoBuchung> result = new SortableBindingList<KontoBuchung>();
            LinkedList<int> kassekonten = this.GetKassekonten();
            LinkedList<int> bankkonten = this.GetBankkonten();
            // The general invoice right is true when the user holds any one of the four invoice or
            // credit-note rights.
            bool rightRechnungen = AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde || AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant || AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde || AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant;
            bool rightKassenbuch = AppContext.Context.CurrentBearbeiter.RightKassenbuch;
            bool rightBank = AppContext.Context.CurrentBearbeiter.RightBank;
            // This flag is stored inverted, so true means the user may not search payments. The
            // drop tests below rely on that.
            bool noSearchPayments = !AppContext.Context.CurrentBearbeiter.RightSearchPayments;
            bool rightAllSearch = AppContext.Context.CurrentBearbeiter.RightAllSearch;
            // RightAllSearch overrides the four derived flags, which then let every cash, bank and
            // invoice case through the first drop test.
            if (rightAllSearch)
            {
                rightRechnungen = rightAllSearch;
                rightKassenbuch = rightAllSearch;
                rightBank = rightAllSearch;
                noSearchPayments = !rightAllSearch;
            }
            int periodeNr = int.Parse(periode);
            // Gives the first period of the same year: 2403 / 100 * 100 + 1 = 2401. The fibu loop
            // counts down to this value.
            int firstPeriode = periodeNr / 100 * 100 + 1;
            int year = UtilCol.MakeFullYear(periodeNr / 100);

            // Each dictionary is keyed by the number of a collective account, and each entry holds
            // the range KontoVon..KontoBis of the single accounts that belong to it. When iKonto
            // is such a key, the search runs over that whole range and not over the one account
            // number.
            Dictionary<int, SammelKonto> sammelkontoDebitor = this.GetSammelkontoDebitor();
            Dictionary<int, SammelKonto> sammelkontoKreditor = this.GetSammelkontoKreditor();
            // Pool bookings are read only when KontoblattWithPool is set. Their results come
            // before the fibu results in the returned list.
            if (AppContext.KontoblattWithPool)
            {
                using (DbCommand cmd = this.GetNewCommandObject())
                {
                    using (DbConnection dbConnection = this.OpenConnection("pool"))
                    {
                        cmd.Connection = dbConnection;
                        // Selects the pool bookings whose pool has an ID above 0 and has no
                        // EmpfangenUm time yet. The left join with PoolBewegung supplies the Konto
                        // column that the account filter below tests.
                        string sql = "PoolBuchung.ID FROM " + this.GetSqlLeftJoin(this.GetSqlLeftJoin("PoolBuchung", "PoolBewegung", "PoolBuchung.ID=PoolBewegung.BuchungsID"), "Pool", "PoolBuchung.PoolID=Pool.ID") + " WHERE Pool.ID > 0 AND Pool.EmpfangenUm IS NULL ";
                        // Pool.Monat is compared with year * 100 + month. For periodeNr 2403,
                        // toPeriode gives the range month 1..3 and otherwise month 3 alone.
                        if (toPeriode)
                            sql = sql + " AND Pool.Monat >= " + this.GetSqlInt32(year * 100 + 1) + " AND Pool.Monat <= " + this.GetSqlInt32(year * 100 + periodeNr % 100);
                        else
                            sql = sql + " AND Pool.Monat = " + this.GetSqlInt32(year * 100 + periodeNr % 100);
                        // For a collective account, the filter is the Konto range of that account.
                        // The repeated tests inside the ternaries are already true at this point,
                        // so KontoVon and KontoBis are the values that get used.
                        if (iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value))
                            sql = sql + " AND (Konto >= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value) ? sammelkontoDebitor[iKonto.Value].KontoVon : AppContext.Context.GetMinDebitor()) + " AND Konto <= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value) ? sammelkontoDebitor[iKonto.Value].KontoBis : AppContext.Context.GetMaxDebitor()) + ")";
                        else if (iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value))
                            sql = sql + " AND (Konto >= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value) ? sammelkontoKreditor[iKonto.Value].KontoVon : AppContext.Context.GetMinKreditor()) + " AND Konto <= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value) ? sammelkontoKreditor[iKonto.Value].KontoBis : AppContext.Context.GetMaxKreditor()) + ")";
                        // An account that is not a collective account is matched exactly. When
                        // iKonto is null, none of these clauses is added and every account in the
                        // period qualifies.
                        if (iKonto.HasValue && !sammelkontoDebitor.ContainsKey(iKonto.Value) && !sammelkontoKreditor.ContainsKey(iKonto.Value))
                            sql = sql + " AND Konto = " + this.GetSqlInt32(iKonto);
                        // DISTINCT is needed because the join gives one row for each movement, so
                        // a booking with several movements would otherwise come back several
                        // times.
                        cmd.CommandText = "SELECT DISTINCT " + sql;
                        // All IDs are read and the reader is closed before any booking is loaded.
                        // After that, each ID is passed to GetKontoBuchung together with the same
                        // connection.
                        List<int> intList = new List<int>();
                        using (DbDataReader dbDataReader = cmd.ExecuteReader())
                        {
                            while (dbDataReader.Read())
                                intList.Add(dbDataReader.GetInt32(0));
                        }
                        foreach (int iBuchnr in intList)
                        {
                            // The two flags tell GetKontoBuchung whether iKonto is a debtor or a
                            // creditor collective account.
                            KontoBuchung kontoBuchung = this.GetKontoBuchung(iBuchnr, iKonto, (iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value)), iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value), dbConnection);
                            bool hasKasse = false;
                            bool hasBank = false;
                            // A booking counts as a cash booking if any of its movements is on a
                            // Kasse account, and as a bank booking if any movement is on a Bank
                            // account. Because of the continue, an account that is in both lists
                            // counts only as Kasse.
                            KontoType habenKontoType = ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto);
                            KontoType sollKontoType = ExtensionMethods.GetKontoType(kontoBuchung.SollKonto);
                            foreach (Bewegung bewegung in kontoBuchung.Bewegungen)
                            {
                                if (bewegung.Konto.HasValue)
                                {
                                    if (kassekonten.Contains(bewegung.Konto.Value))
                                    {
                                        hasKasse = true;
                                        continue;
                                    }
                                }
                                if (bewegung.Konto.HasValue)
                                {
                                    if (bankkonten.Contains(bewegung.Konto.Value))
                                        hasBank = true;
                                }
                            }
                            // The rights filter runs only under this condition. Since && binds
                            // tighter than ||, it reads: the Haben side is not a debtor and the
                            // user holds both customer rights, or the Soll side is not a creditor
                            // and the user holds both supplier rights. When the condition is
                            // false, the booking is added with no further rights checks.
                            if (habenKontoType != KontoType.Debitor && AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde || sollKontoType != KontoType.Kreditor && AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant)
                            {
                                // Drops the booking when the user lacks the rights for its kind.
                                // Cash only needs payment search plus Kassenbuch. Bank only needs
                                // payment search plus Bank. Cash and bank need payment search plus
                                // either right. Neither needs an invoice right. The single & gives
                                // the same result as && here because both operands are plain
                                // bools.
                                if (hasKasse && !hasBank && (noSearchPayments || !rightKassenbuch) || hasBank && !hasKasse && (noSearchPayments || !rightBank) || hasBank & hasKasse && (noSearchPayments || !rightKassenbuch && !rightBank) || !hasBank && !hasKasse && !rightRechnungen)
                                    continue;
                                else if (!AppContext.Context.CurrentBearbeiter.RightAllSearch && AppContext.Context.CurrentBearbeiter.RightSearch)
                                {
                                    if (kontoBuchung.HabenKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto) == KontoType.Kreditor && (!AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && !hasKasse) && !hasBank)
                                        continue;
                                    if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Kreditor && (!AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant && !hasKasse) && !hasBank)
                                        continue;
                                    if (kontoBuchung.HabenKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto) == KontoType.Debitor && (!AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && !hasKasse) && !hasBank)
                                        continue;
                                    if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Debitor && (!AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde && !hasKasse) && !hasBank)
                                        continue;
                                }
                                // Without RightAllKassen, a cash booking stays only if at least
                                // one of its movements, of any kind, is on an account listed in
                                // RightAllowedKassen.
                                if (hasKasse && !AppContext.Context.CurrentBearbeiter.RightAllKassen)
                                {
                                    bool allowed = false;
                                    foreach (Bewegung bewegung in kontoBuchung.Bewegungen)
                                    {
                                        if (bewegung.Konto.HasValue)
                                        {
                                            if (AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains(bewegung.Konto.Value))
                                            {
                                                allowed = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (!allowed)
                                        continue;
                                }
                                // This is the same test for bank bookings against
                                // RightAllowedBanken. Here RightAllSearch also lets the booking
                                // through, because it sets allowed to true before the loop, and
                                // the loop can only set it to true as well.
                                if (hasBank && !AppContext.Context.CurrentBearbeiter.RightAllBanken)
                                {
                                    bool allowed = false;
                                    if (rightAllSearch)
                                        allowed = true;
                                    foreach (Bewegung bewegung in kontoBuchung.Bewegungen)
                                    {
                                        if (bewegung.Konto.HasValue)
                                        {
                                            if (AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains(bewegung.Konto.Value))
                                            {
                                                allowed = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (!allowed)
                                        continue;
                                }
                            }
                            result.Add(kontoBuchung);
                        }
                    }
                }
            }
            // Builds a lookup from the archive folder for the year, Belege\<year> under
            // ArchivPath. Each fibu booking's movements are later created with it.
            Dictionary<string, List<string>> dictDebitor = GetDictBelege(AppContext.Context.Options.ArchivPath + "Belege\\" + year.ToString());
            // The fibu data for a year lives in a database named "fibu" followed by the year.
            using (DbConnection dbConnection = this.OpenConnection("fibu" + year.ToString()))
            {
                // If no fibu database can be opened for the year, the search returns only the pool
                // bookings found so far. The shared OP dictionaries are left as they are in that
                // case.
                if (dbConnection == null)
                    return result;
                using (DbCommand cmd = this.GetNewCommandObject())
                {
                    cmd.Connection = dbConnection;
                    // These fields get fresh dictionaries for this pass only and are set to null
                    // again after the period loop.
                    this.m_htOPDEBFibuBuchung = new Dictionary<string, string[]>();
                    this.m_htOPKREDFibuBuchung = new Dictionary<string, string[]>();
                    // Walks the periods downward, for example 2403, 2402, 2401. A period whose H
                    // or B table is missing is skipped, and a skip does not count as the one
                    // period read when toPeriode is false.
                    for (int index = periodeNr; index >= firstPeriode; --index)
                    {
                        string tableH = "H" + index.ToString();
                        string tableB = "B" + index.ToString();
                        if (this.CheckIfTableExists(tableH, dbConnection) && this.CheckIfTableExists(tableB, dbConnection))
                        {
                            bool hasRefNr = this.CheckIfColumnExists(tableH, "REFNR", dbConnection);
                            string selectExtra = "";
                            // Joins header rows with the line table and with ARCHOCR, which
                            // supplies the text column TXT. A booking with several ARCHOCR rows
                            // therefore comes back in several rows, and these are merged below.
                            string fromClause = " FROM (" + tableH + " LEFT JOIN " + tableB + " ON " + tableH + ".BUCHNR=" + tableB + ".BUCHNR )  LEFT OUTER JOIN ARCHOCR ON ARCHOCR.BUCHNR=" + tableH + ".BUCHNR ";
                            string whereClause = " WHERE ";
                            if (iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value))
                                whereClause = whereClause + "(Konto >= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value) ? sammelkontoDebitor[iKonto.Value].KontoVon : AppContext.Context.GetMinDebitor()) + " AND Konto <= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value) ? sammelkontoDebitor[iKonto.Value].KontoBis : AppContext.Context.GetMaxDebitor()) + ")";
                            else if (iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value))
                                whereClause = whereClause + "(Konto >= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value) ? sammelkontoKreditor[iKonto.Value].KontoVon : AppContext.Context.GetMinKreditor()) + " AND Konto <= " + this.GetSqlInt32(iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value) ? sammelkontoKreditor[iKonto.Value].KontoBis : AppContext.Context.GetMaxKreditor()) + ")";
                            if (iKonto.HasValue && !sammelkontoDebitor.ContainsKey(iKonto.Value) && !sammelkontoKreditor.ContainsKey(iKonto.Value))
                                whereClause = whereClause + "Konto = " + this.GetSqlInt32(iKonto);
                            // Without an account, the whole clause is removed, so no bare WHERE is
                            // left in the SQL. With an account, exactly one of the three branches
                            // above has added a condition.
                            if (!iKonto.HasValue)
                                whereClause = "";
                            // REFNR is selected only when the table has that column. hasRefNr
                            // tells CreateBuchungFromReader whether to expect it.
                            string sql = "SELECT DISTINCT " + tableH + ".BUCHNR, " + tableH + ".BEARBEITER, " + tableH + ".BEDATUM, " + tableH + ".BELEG, " + tableH + ".DATUM, " + tableH + ".FAELLIG, " + tableH + ".MEM, " + tableH + ".DOKU, " + tableH + ".EG, " + tableH + ".INFO, ARCHOCR.TXT " + (this.CheckIfColumnExists(tableH, "REFNR", dbConnection) ? ", " + tableH + ".REFNR " : " ") + selectExtra + fromClause + whereClause;
                            cmd.CommandText = sql;
                            // These flags decide below how ReferenceKonto is set for each booking
                            // of this period.
                            bool sammelkontoDebitorCheck = iKonto.HasValue && sammelkontoDebitor.ContainsKey(iKonto.Value);
                            bool sammelkontoKreditorCheck = iKonto.HasValue && sammelkontoKreditor.ContainsKey(iKonto.Value);
                            List<KontoBuchung> kontoBuchungList = new List<KontoBuchung>();
                            using (DbDataReader dbDataReader = cmd.ExecuteReader())
                            {
                                while (dbDataReader.Read())
                                {
                                    // Rows for which CreateBuchungFromReader returns null are
                                    // skipped.
                                    KontoBuchung buchung = this.CreateBuchungFromReader(dbConnection, dbDataReader, index.ToString(), year, hasRefNr);
                                    if (buchung != null)
                                    {
                                        // A second row for a BuchNr already in the list only adds
                                        // its volltext to the existing entry, joined with ", ". It
                                        // is not added again, so each booking number appears once
                                        // per period.
                                        if (kontoBuchungList.Any<KontoBuchung>((Func<KontoBuchung, bool>)(listElement => listElement.BuchNr == buchung.BuchNr)))
                                            kontoBuchungList.Where<KontoBuchung>((Func<KontoBuchung, bool>)(listElement => listElement.BuchNr == buchung.BuchNr)).ToList<KontoBuchung>().ForEach((Action<KontoBuchung>)(listElement => { listElement.volltext = listElement.volltext + ", " + buchung.volltext; }));
                                        else
                                            kontoBuchungList.Add(buchung);
                                        // A Doku of exactly 255 characters is read again from the
                                        // H table by BUCHNR with a separate command, and the full
                                        // value then replaces it. SequentialAccess makes the
                                        // reader stream the column.
                                        if (buchung.Doku.Length == 255)
                                        {
                                            using (DbCommand cmd2 = this.GetNewCommandObject())
                                            {
                                                cmd2.Connection = dbConnection;
                                                cmd2.CommandText = "SELECT DOKU FROM " + tableH + " WHERE BUCHNR = " + buchung.BuchNr.ToString();
                                                using (DbDataReader dbDataReader2 = cmd2.ExecuteReader(CommandBehavior.SequentialAccess))
                                                {
                                                    if (dbDataReader2.Read())
                                                        buchung.Doku = dbDataReader2[0].ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            Stopwatch stopwatch = new Stopwatch();
                            stopwatch.Start();
                            foreach (KontoBuchung kontoBuchung in kontoBuchungList)
                            {
                                // Fibu bookings get their movements only here, after all header
                                // rows are read. The movements are needed for the cash and bank
                                // classification and the rights checks that follow.
                                this.CreateBewegungenFromBuchung(dbConnection, kontoBuchung, index.ToString(), dictDebitor);
                                bool hasKasse = false;
                                bool hasBank = false;
                                KontoType habenKontoType = ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto);
                                KontoType sollKontoType = ExtensionMethods.GetKontoType(kontoBuchung.SollKonto);
                                foreach (Bewegung bewegung in kontoBuchung.Bewegungen)
                                {
                                    if (bewegung.Konto.HasValue)
                                    {
                                        if (kassekonten.Contains(bewegung.Konto.Value))
                                        {
                                            hasKasse = true;
                                            continue;
                                        }
                                    }
                                    if (bewegung.Konto.HasValue)
                                    {
                                        if (bankkonten.Contains(bewegung.Konto.Value))
                                            hasBank = true;
                                    }
                                }
                                // This applies the same rights filter as the pool pass, so both
                                // sources are restricted in the same way.
                                if (habenKontoType != KontoType.Debitor && AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde || sollKontoType != KontoType.Kreditor && AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant)
                                {
                                    if (hasKasse && !hasBank && (noSearchPayments || !rightKassenbuch) || hasBank && !hasKasse && (noSearchPayments || !rightBank) || hasBank & hasKasse && (noSearchPayments || !rightKassenbuch && !rightBank) || !hasBank && !hasKasse && !rightRechnungen)
                                    {
                                        continue;
                                    }
                                    else if (!AppContext.Context.CurrentBearbeiter.RightAllSearch && AppContext.Context.CurrentBearbeiter.RightSearch)
                                    {
                                        if (kontoBuchung.HabenKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto) == KontoType.Kreditor && (!AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && !hasKasse) && !hasBank)
                                            continue;
                                        if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Kreditor && (!AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant && !hasKasse) && !hasBank)
                                            continue;
                                        if (kontoBuchung.HabenKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto) == KontoType.Debitor && (!AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && !hasKasse) && !hasBank)
                                            continue;
                                        if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Debitor && (!AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde && !hasKasse) && !hasBank)
                                        {
                                            continue;
                                        }
                                    }
                                    if (hasKasse && !AppContext.Context.CurrentBearbeiter.RightAllKassen)
                                    {
                                        bool allowed = false;
                                        foreach (Bewegung bewegung in kontoBuchung.Bewegungen)
                                        {
                                            if (bewegung.Konto.HasValue)
                                            {
                                                if (AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains(bewegung.Konto.Value))
                                                {
                                                    allowed = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!allowed)
                                            continue;
                                    }
                                    if (hasBank && !AppContext.Context.CurrentBearbeiter.RightAllBanken)
                                    {
                                        bool allowed = false;
                                        if (rightAllSearch)
                                            allowed = true;
                                        foreach (Bewegung bewegung in kontoBuchung.Bewegungen)
                                        {
                                            if (bewegung.Konto.HasValue)
                                            {
                                                if (AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains(bewegung.Konto.Value))
                                                {
                                                    allowed = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!allowed)
                                            continue;
                                    }
                                }
                                // For a debtor collective account, the booking points at the side
                                // that is a debtor. If the Soll side is a debtor, the booking
                                // refers to Soll, and if the Haben side is a debtor too, a copy
                                // that refers to Haben is added. Example: Soll and Haben both
                                // debtors gives two rows, with the copy placed before the
                                // original.
                                if (sammelkontoDebitorCheck)
                                {
                                    if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Debitor)
                                    {
                                        kontoBuchung.ReferenceKonto = kontoBuchung.SollKonto;
                                        if (kontoBuchung.HabenKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto) == KontoType.Debitor)
                                        {
                                            KontoBuchung copy = new KontoBuchung();
                                            copy.CopyFrom(kontoBuchung);
                                            copy.ReferenceKonto = kontoBuchung.HabenKonto;
                                            result.Add(copy);
                                        }
                                    }
                                    else
                                    {
                                        kontoBuchung.ReferenceKonto = kontoBuchung.HabenKonto;
                                        if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Debitor)
                                        {
                                            KontoBuchung copy = new KontoBuchung();
                                            copy.CopyFrom(kontoBuchung);
                                            copy.ReferenceKonto = kontoBuchung.SollKonto;
                                            result.Add(copy);
                                        }
                                    }
                                }
                                else if (sammelkontoKreditorCheck)
                                {
                                    if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Kreditor)
                                    {
                                        kontoBuchung.ReferenceKonto = kontoBuchung.SollKonto;
                                        if (kontoBuchung.HabenKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.HabenKonto) == KontoType.Kreditor)
                                        {
                                            KontoBuchung copy = new KontoBuchung();
                                            copy.CopyFrom(kontoBuchung);
                                            copy.ReferenceKonto = kontoBuchung.HabenKonto;
                                            result.Add(copy);
                                        }
                                    }
                                    else
                                    {
                                        kontoBuchung.ReferenceKonto = kontoBuchung.HabenKonto;
                                        if (kontoBuchung.SollKonto.HasValue && ExtensionMethods.GetKontoType(kontoBuchung.SollKonto) == KontoType.Kreditor)
                                        {
                                            KontoBuchung copy = new KontoBuchung();
                                            copy.CopyFrom(kontoBuchung);
                                            copy.ReferenceKonto = kontoBuchung.SollKonto;
                                            result.Add(copy);
                                        }
                                    }
                                }
                                else
                                    kontoBuchung.ReferenceKonto = iKonto;
                                result.Add(kontoBuchung);
                            }
                            stopwatch.Stop();
                            // Without toPeriode, the loop stops after the first period that has
                            // both tables. That is periodeNr if it exists, otherwise the nearest
                            // earlier period of the year.
                            if (!toPeriode)
                                break;
                        }
                    }
                }

                this.m_htOPDEBFibuBuchung = (Dictionary<string, string[]>)null;
                this.m_htOPKREDFibuBuchung = (Dictionary<string, string[]>)null;
                return result;
            }
        }

        /// <summary>
        /// Returns the file names (Datei) of the secondary documents for all bookings of one pool.
        /// The inner query orders them by booking ID and then by Nr, and DISTINCT in the outer
        /// query removes repeated file names.
        /// </summary>
        public override LinkedList<string> GetNebendokumentPages(int iPoolID)
        {
            LinkedList<string> stringList = new LinkedList<string>();
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("pool"))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT DISTINCT Datei FROM (SELECT Datei FROM PoolNebenBeleg" + " LEFT JOIN PoolBuchung ON PoolNebenBeleg.BuchungsID=PoolBuchung.ID" + " WHERE PoolID = " + this.GetSqlInt32(iPoolID) + " ORDER BY BuchungsID, Nr)";
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        while (dbDataReader.Read())
                            stringList.AddLast(dbDataReader[0].ToString());
                    }
                }
            }
            return stringList;
        }

        /// <summary>
        /// Loads every booking of a pool in ascending ID order. As in the search, the IDs are read
        /// first so the reader is closed before GetBuchung uses the same connection.
        /// </summary>
        public override LinkedList<Buchung> GetBuchungen(int iPoolID)
        {
            LinkedList<Buchung> linkedList = new LinkedList<Buchung>();
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("pool"))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT ID FROM PoolBuchung WHERE PoolID = " + this.GetSqlInt32(iPoolID) + " ORDER BY ID";
                    List<int> intList = new List<int>();
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        while (dbDataReader.Read())
                            intList.Add(dbDataReader.GetInt32(0));
                    }
                    foreach (int iBuchnr in intList)
                    {
                        try
                        {
                            Buchung buchung = new Buchung();
                            this.GetBuchung(buchung, iBuchnr, dbConnection);
                            linkedList.AddLast(buchung);
                        }
                        catch (RowNotInTableException)
                        {
                            UtilCol.Assert(false);
                        }
                    }
                }
            }
            return linkedList;
        }

        /// <summary>
        /// Returns the Datum of the pool booking with the highest ID, or null when the pool has no
        /// bookings.
        /// </summary>
        public override DateTime? GetDateOfLastBuchungInPool(int iPoolID)
        {
            DateTime? datum = new DateTime?();
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("pool"))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT Datum FROM PoolBuchung WHERE PoolID = " + this.GetSqlInt32(iPoolID) + " ORDER BY ID DESC";
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        if (dbDataReader.Read())
                            datum = dbDataReader.GetNDateTime(0);
                    }
                }
            }
            return datum;
        }

        /// <summary>
        /// Works in two steps across two databases: it finds the highest pool booking ID in the
        /// pool database, then reads the Bestand of the Kassenbuch booking linked to it, taking the
        /// newest AngelegtUm first.
        /// </summary>
        public override decimal? GetBestandOfLastBuchungInPool(int iPoolID)
        {
            decimal? bestand = new decimal?();
            // If the pool has no bookings, iKey stays -1 and the Kassenbuch query runs with -1.
            int iKey = -1;
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("pool"))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT ID FROM PoolBuchung WHERE PoolID = " + this.GetSqlInt32(iPoolID) + " ORDER BY ID DESC";
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        if (dbDataReader.Read())
                            iKey = dbDataReader.GetInt32(0);
                    }
                }
            }
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("Kassenbuch\\Kassenbuch"))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT Bestand FROM KassenbuchBuchung WHERE PoolBuchungID = " + this.GetSqlInt32(iKey) + " ORDER BY AngelegtUm DESC";
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        if (dbDataReader.Read())
                            bestand = dbDataReader.GetNDecimal(0, true);
                    }
                }
            }
            return bestand;
        }

        /// <summary>
        /// Reports how many bookings a fibu period holds as LASTBUCH + 1. A periode of -1 or 1 from
        /// GetPeriode, a missing row, and any exception all give 0.
        /// </summary>
        public override int GetBuchungsAnzahlInFiBu(int iYear, int iMonth)
        {
            // The period is looked up for the 15th of the month. That date is valid for every
            // month, so the DateTime constructor does not throw for a valid year and month.
            int periode = this.GetPeriode(new DateTime(iYear, iMonth, 15));
            if (periode == -1 || periode == 1)
                return 0;
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                // The database year is periode / 100, and the PERIODE key is periode % 10000
                // padded to four digits. For a periode of 202403, this opens fibu2024 and matches
                // PERIODE '2403'.
                using (DbConnection dbConnection = this.OpenConnection("fibu" + (periode / 100).ToString()))
                {
                    try
                    {
                        cmd.Connection = dbConnection;
                        cmd.CommandText = "SELECT LASTBUCH FROM PERIODE WHERE PERIODE IS NOT NULL AND PERIODE = " + this.GetSqlString(string.Format("{0:d4}", periode % 10000));
                        using (DbDataReader dbDataReader = cmd.ExecuteReader())
                        {
                            if (dbDataReader.Read())
                            {
                                int lastBuch = dbDataReader.GetInt32(0);
                                return lastBuch + 1;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Merges the Kostenstellen from the pool database with those from the KST table of the
        /// newest fibu database, m_iLastFibuDbYear. The result is sorted by KostenstellenComparer.
        /// </summary>
        public override List<Kostenstelle> GetKostenstellen(bool bNoGroups)
        {
            List<Kostenstelle> kostenstelleList = new List<Kostenstelle>();
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("pool"))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT ID, Bezeichnung FROM PoolKostenstellen";
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        while (dbDataReader.Read())
                        {
                            Kostenstelle kostenstelle = new Kostenstelle();
                            long id = Convert.ToInt64(dbDataReader[0].ToString());
                            // With bNoGroups, IDs that are multiples of 10000, such as 20000, are
                            // left out. The fibu pass applies the same rule. Convert.ToInt64
                            // throws if an ID is not numeric.
                            if (!bNoGroups || (id % 10000L) != 0L)
                            {
                                kostenstelle.ID = id;
                                kostenstelle.Name = dbDataReader[1].ToString();
                                kostenstelleList.Add(kostenstelle);
                            }
                        }
                    }
                }
            }
            using (DbCommand cmd = this.GetNewCommandObject())
            {
                using (DbConnection dbConnection = this.OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
                {
                    cmd.Connection = dbConnection;
                    cmd.CommandText = "SELECT Nummer, Name FROM KST";
                    using (DbDataReader dbDataReader = cmd.ExecuteReader())
                    {
                        while (dbDataReader.Read())
                        {
                            long id = Convert.ToInt64(dbDataReader[0].ToString());
                            // A fibu entry is added only if no entry with its ID is already in the
                            // list, so for a shared ID the pool name is the one kept. Duplicates
                            // inside the pool table itself are not removed.
                            if (!bNoGroups || (id % 10000L) != 0L)
                            {
                                bool found = false;
                                foreach (Kostenstelle kostenstelle in kostenstelleList)
                                {
                                    if (kostenstelle.ID == id)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                {
                                    Kostenstelle kostenstelle = new Kostenstelle()
                                    {
                                        ID = id,
                                        Name = dbDataReader[1].ToString()
                                    };
                                    kostenstelleList.Add(kostenstelle);
                                }
                            }
                        }
                    }
                    kostenstelleList.Sort((IComparer<Kostenstelle>)new Lanvitra.Basis.Comparer.KostenstellenComparer());
                }
            }
            return kostenstelleList;
        }
    }
}
