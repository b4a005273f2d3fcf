/*
 * Searches bookings that match an amount, date, document number, booking text and account group,
 * and returns only those the current user may see. The user's rights are turned into a few flags
 * once, and the collective debtor and creditor accounts are loaded once. When the pool ledger is
 * enabled, bookings from pools not yet received are read first. After that, the monthly header and
 * booking tables of the current year's accounting database are read, newest month first. Every
 * candidate from either source passes through the same chain of rights checks before it is added
 * to the shared result list. The two OP dictionary fields are set fresh for the monthly search and
 * set back to null once it ends.
 */
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// Abstrakte Klasse für alle AdoNet-DBs
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region Buchungen

        /// <summary>
        /// Sucht Buchungen anhand der angegebenen Kriterien
        /// </summary>
        /// <param name="Betrag"></param>
        /// <param name="Datum"></param>
        /// <param name="Belegnummer"></param>
        /// <param name="Buchungstext"></param>
        /// <param name="Volltext"></param>
        /// <param name="searchTarget"></param>
        /// <returns></returns>
        public override SortableBindingList<KontoBuchung> SearchBuchungenGlobal(string Betrag, string Datum, string Belegnummer, string Buchungstext, string Volltext, string searchTarget)
        {
            // Both sources add to this one list, so pool hits come before hits from the monthly
            // tables.
            SortableBindingList<KontoBuchung> oBuchungList = new SortableBindingList<KontoBuchung>();

            // Account numbers of the cash and bank accounts. Each booking's movements are checked
            // against these lists to classify it as a cash booking, a bank booking, both, or
            // neither.
            LinkedList<int> kkl = GetKassekonten();
            LinkedList<int> bkl = GetBankkonten();

            // The search is allowed to return plain bookings, meaning bookings with no cash or
            // bank movement, if the user holds any one of the four invoice or credit note rights.
            bool searchAllBuchungen = AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde || AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant ||
                                      AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde || AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant;
            bool searchKasseBuchungen = AppContext.Context.CurrentBearbeiter.RightKassenbuch;
            bool searchBankBuchungen = AppContext.Context.CurrentBearbeiter.RightBank;
            // This flag is true when the user lacks RightSearchPayments. While it is true, no
            // booking that touches a cash or bank account passes the gates below.
            bool perhapsPayment = !AppContext.Context.CurrentBearbeiter.RightSearchPayments;
            bool all = AppContext.Context.CurrentBearbeiter.RightAllSearch;
            // RightAllSearch overrides the single rights. It allows all three booking kinds and
            // allows payments as well.
            if (all)
            {
                searchAllBuchungen = all;
                searchKasseBuchungen = all;
                searchBankBuchungen = all;
                perhapsPayment = !all;
            }

            // Both dictionaries are keyed by account number. They serve the "Kundenkonten" and
            // "Lieferantenkonten" target filters, and they tell GetKontoBuchung whether an account
            // is a debtor or a creditor.
            Dictionary<int, SammelKonto> skDebitoren = GetSammelkontoDebitor();
            Dictionary<int, SammelKonto> skKreditoren = GetSammelkontoKreditor();

            // The pool part runs only when the pool ledger is enabled. Otherwise the search uses
            // the monthly tables alone.
            if (AppContext.KontoblattWithPool)
            {
                using (DbCommand dbobjBuchung = GetNewCommandObject())
                {
                    // This connection stays open while the matching IDs are collected and while
                    // every pool booking is built through GetKontoBuchung.
                    using (DbConnection cn = OpenConnection("pool"))
                    {
                        dbobjBuchung.Connection = cn;

                        // Selects one row per pair of pool booking and account. Only pools that
                        // have an ID and no EmpfangenUm value are included. Each filter below adds
                        // an AND clause to this text.
                        string strSqlTables = "PoolBuchung.ID, PoolBewegung.Konto " +
                                                    "FROM " + GetSqlLeftJoin(GetSqlLeftJoin("PoolBuchung", "PoolBewegung", "PoolBuchung.ID=PoolBewegung.BuchungsID"), "Pool", "PoolBuchung.PoolID=Pool.ID") + " " +
                                                    "WHERE Pool.ID > 0 AND Pool.EmpfangenUm IS NULL ";

                        // A filter is applied only when its argument is neither null nor empty.
                        // Its value is bound as a parameter and never pasted into the SQL. Here
                        // the amount is passed exactly as typed, while the monthly search removes
                        // dots from it.
                        if (Betrag != "" && Betrag != null)
                        {
                            strSqlTables = strSqlTables + " AND PoolBewegung.Betrag = @Betrag ";
                            AddSearchParameter(dbobjBuchung, "@Betrag", Betrag);
                        }
                        if (Datum != "" && Datum != null)
                        {
                            strSqlTables = strSqlTables + " AND PoolBuchung.Datum = @Datum ";
                            AddSearchParameter(dbobjBuchung, "@Datum", Datum);
                        }
                        if (Belegnummer != "" && Belegnummer != null)
                        {
                            strSqlTables = strSqlTables + " AND PoolBuchung.Belegnummer = @Belegnummer ";
                            AddSearchParameter(dbobjBuchung, "@Belegnummer", Belegnummer);
                        }
                        if (Buchungstext != "" && Buchungstext != null)
                        {
                            strSqlTables = strSqlTables + " AND PoolBewegung.Buchungstext = @Buchungstext ";
                            AddSearchParameter(dbobjBuchung, "@Buchungstext", Buchungstext);
                        }
                        // For "Sachkonten" the condition runs in SQL and keeps only rows whose
                        // account is numbered below 10000. The customer and supplier targets are
                        // checked in C# while the rows are read.
                        if (searchTarget == "Sachkonten")
                        {
                            strSqlTables += " AND PoolBewegung.Konto < 10000 ";
                        }
                        // DISTINCT removes duplicate pairs that come from several movements on the
                        // same account of one booking.
                        string strSQL = "SELECT DISTINCT " + strSqlTables;
                        dbobjBuchung.CommandText = strSQL;

                        // This dictionary keeps one entry per pool booking, so a booking that
                        // matches on several accounts is built and returned only once.
                        Dictionary<int, int> dictKontenBewegungen = new Dictionary<int, int>();

                        using (DbDataReader dbdrBuchung = dbobjBuchung.ExecuteReader())
                        {
                            while (dbdrBuchung.Read())
                            {
                                // Column 1 is PoolBewegung.Konto. The account of that row decides
                                // whether the booking matches the chosen target; a line still
                                // without an account (a pool booking to be completed) names none.
                                if (dbdrBuchung.IsDBNull(1))
                                {
                                    continue;
                                }
                                // For "Kundenkonten", a row is kept only if its account is a key
                                // in the debtor dictionary. "Lieferantenkonten" does the same with
                                // the creditor dictionary. Any other target keeps every row.
                                if (searchTarget == "Kundenkonten" && !skDebitoren.Keys.Contains(dbdrBuchung.GetInt32(1)))
                                {
                                    continue;
                                }
                                else if (searchTarget == "Lieferantenkonten" && !skKreditoren.Keys.Contains(dbdrBuchung.GetInt32(1)))
                                {
                                    continue;
                                }
                                // The key is the pool booking ID and the value is the account that
                                // matched first (a booking comes once per account, as in the ledger).
                                if (!dictKontenBewegungen.ContainsKey(dbdrBuchung.GetInt32(0)))
                                    dictKontenBewegungen.Add(dbdrBuchung.GetInt32(0), dbdrBuchung.GetInt32(1));
                            }
                        }
                        // Bookings are built only after the reader is closed. This lets
                        // GetKontoBuchung reuse the same open pool connection.
                        foreach (KeyValuePair<int, int> kvp in dictKontenBewegungen)
                        {
                            // The booking is loaded with the account that matched first. The
                            // debtor and creditor flags are worked out from that account alone.
                            KontoBuchung kb = GetKontoBuchung(kvp.Key, kvp.Value, skDebitoren.ContainsKey(kvp.Value), skKreditoren.ContainsKey(kvp.Value), cn);
                            // Because the check below uses else-if, an account found in both the
                            // cash and bank lists counts only as cash. A booking is a bank booking
                            // only if some other movement hits a bank account.
                            bool isKasseBuch = false;
                            bool isBankBuch = false;
                            foreach (Bewegung b in kb.Bewegungen)
                            {
                                if (b.Konto.HasValue && kkl.Contains(b.Konto.Value))
                                {
                                    isKasseBuch = true;
                                }
                                else if (b.Konto.HasValue && bkl.Contains(b.Konto.Value))
                                {
                                    isBankBuch = true;
                                }
                            }
                            // First gate: a booking that touches cash but not bank needs payment
                            // search and the cash book right. Example: a user with RightKassenbuch
                            // and RightSearchPayments, checking a cash-and-revenue booking, gets
                            // true here, true at the next two gates (because it is not a bank
                            // booking), and true at the fourth gate (because it is a cash
                            // booking).
                            if (!isKasseBuch || isBankBuch || ((!perhapsPayment && searchKasseBuchungen)))
                            {
                                // Second gate: a booking that touches bank but not cash needs
                                // payment search and the bank right.
                                if (!isBankBuch || isKasseBuch || ((!perhapsPayment && searchBankBuchungen)))
                                {
                                    // Third gate: a booking that touches both cash and bank needs
                                    // payment search plus either the cash right or the bank right.
                                    if (!(isBankBuch && isKasseBuch) || ((!perhapsPayment && (searchKasseBuchungen || searchBankBuchungen))))
                                    {
                                        // Fourth gate: a booking that touches neither cash nor
                                        // bank passes only if searchAllBuchungen is set. This way
                                        // a user who has only the cash right never sees plain
                                        // invoice bookings.
                                        if (isKasseBuch || isBankBuch || (searchAllBuchungen))
                                        {
                                            #region Search Rights
                                            // These checks apply only to users who have
                                            // RightSearch but not RightAllSearch, and only to
                                            // bookings without cash or bank movements. If any
                                            // listed rule fails for the credit or debit account's
                                            // type, the booking is skipped.
                                            if (!AppContext.Context.CurrentBearbeiter.RightAllSearch && AppContext.Context.CurrentBearbeiter.RightSearch)
                                            {
                                                if (kb.HabenKonto.HasValue && kb.HabenKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && !isKasseBuch && !isBankBuch)
                                                { continue; }
                                                else if (kb.SollKonto.HasValue && kb.SollKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant && !isKasseBuch && !isBankBuch)
                                                { continue; }
                                                else if (kb.HabenKonto.HasValue && kb.HabenKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && !isKasseBuch && !isBankBuch)
                                                { continue; }
                                                else if (kb.SollKonto.HasValue && kb.SollKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde && !isKasseBuch && !isBankBuch)
                                                { continue; }
                                            }
                                            // A user limited to certain cash accounts sees a cash
                                            // booking only if at least one of its movement
                                            // accounts is in RightAllowedKassen.
                                            if (isKasseBuch && !AppContext.Context.CurrentBearbeiter.RightAllKassen)
                                            {
                                                bool bIsAllowed = false;
                                                foreach (Bewegung b in kb.Bewegungen)
                                                {
                                                    if (b.Konto.HasValue && AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains(b.Konto.Value))
                                                    {
                                                        bIsAllowed = true;
                                                        break;
                                                    }
                                                }
                                                if (!bIsAllowed)
                                                { continue; }
                                            }
                                            // This is the same restriction for bank accounts,
                                            // using RightAllowedBanken. Here `all` also allows the
                                            // booking, even when no movement account is listed.
                                            if (isBankBuch && !AppContext.Context.CurrentBearbeiter.RightAllBanken)
                                            {
                                                bool bIsAllowed = false;
                                                // The loop below still runs when `all` is set, but
                                                // it can only set the flag to true again.
                                                if (all)
                                                    bIsAllowed = true;
                                                foreach (Bewegung b in kb.Bewegungen)
                                                {
                                                    if (b.Konto.HasValue && AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains(b.Konto.Value))
                                                    {
                                                        bIsAllowed = true;
                                                        break;
                                                    }
                                                }
                                                if (!bIsAllowed)
                                                { continue; }
                                            }
                                            #endregion
                                            // The booking has passed every gate.
                                            oBuchungList.Add(kb);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Receipt files are looked up in the archive path plus "Belege\" and the year number.
            // The resulting dictionary is passed to CreateBewegungenFromBuchung for each booking.
            string strArchivPath = AppContext.Context.Options.ArchivPath;
            string strRelativePath = @"Belege\";
            // The list holds the single entry 0. So the loop body runs once, and the receipt
            // folder name ends in "0".
            int[] aiYears = { 0 };
            foreach (int iYear in aiYears)
            {
                Dictionary<string, List<string>> htBelege = GetDictBelege(strArchivPath + strRelativePath + iYear.ToString());

                // The current two-digit year and month are combined into one number, yy*100+MM.
                // For July this gives yy07. The same number names the monthly tables.
                int iStartMonat = Convert.ToInt32(DateTime.Now.ToString("yy") + DateTime.Now.ToString("MM"));
                // This keeps the year part and sets the month to 01. For yy07 it gives yy01.
                // Counting down from the start never crosses into another year, so only valid
                // month numbers come up, from the current month down to January.
                int iFirst = ((iStartMonat / 100) * 100) + 1;
                // The two-digit year is used to choose the "fibu" database of the current year.
                int iTakeYear = UtilCol.MakeFullYear(iStartMonat / 100);

                using (DbConnection cn = OpenConnection("fibu" + iTakeYear))
                {
                    // If that database cannot be opened, the search stops and returns whatever the
                    // pool part found.
                    if (cn is null)
                    {
                        return oBuchungList;
                    }
                    using (DbCommand dbobjBuchung = GetNewCommandObject())
                    {
                        dbobjBuchung.Connection = cn;

                        // Both OP dictionaries are set up fresh before any month is read, and they
                        // are set back to null after the last month.
                        m_htOPDEBFibuBuchung = new Dictionary<string, string[]>();
                        m_htOPKREDFibuBuchung = new Dictionary<string, string[]>();

                        // Months run newest first. So within the monthly part, the results are
                        // ordered by month, latest month first.
                        for (int iMonat = iStartMonat; iMonat >= iFirst; iMonat--)
                        {
                            // Headers are stored in table H<yyMM> and booking lines in table
                            // B<yyMM>. Both are joined on BUCHNR.
                            string strSuffixHeader = "H" + iMonat;
                            string strSuffixBuchung = "B" + iMonat;

                            // A month is skipped unless both of its tables exist, so months that
                            // have no bookings cause no SQL error.
                            if (CheckIfTableExists(strSuffixHeader, cn) && CheckIfTableExists(strSuffixBuchung, cn))
                            {
                                // Older monthly tables may lack REFNR. The result decides both
                                // whether the column is selected and how CreateBuchungFromReader
                                // reads the row.
                                bool bRefNr = CheckIfColumnExists(strSuffixHeader, "REFNR", cn);

                                string strSqlSelectColumns = "";
                                // ARCHOCR is left-joined so that a header with no OCR text still
                                // matches. A header with several booking lines or OCR texts gives
                                // several rows.
                                string strSqlTables = " FROM (" + strSuffixHeader + " LEFT JOIN " + strSuffixBuchung + " ON " + strSuffixHeader + ".BUCHNR=" + strSuffixBuchung + ".BUCHNR )  LEFT OUTER JOIN ARCHOCR ON ARCHOCR.BUCHNR=" + strSuffixHeader + ".BUCHNR ";
                                // "WHERE true" lets every optional filter begin with " AND ",
                                // whether or not an earlier filter was applied.
                                string strWhere = " WHERE true ";
                                // One command object serves every month, so the parameters from
                                // the previous month are cleared before this month's filters add
                                // the same names again.
                                dbobjBuchung.Parameters.Clear();

                                if (Betrag != "" && Betrag != null)
                                {
                                    strWhere = strWhere + " AND " + strSuffixBuchung + ".BETRAG = @Betrag ";
                                    // Dots are taken out before binding, so an amount typed as
                                    // "1.234,50" is compared as "1234,50".
                                    AddSearchParameter(dbobjBuchung, "@Betrag", Betrag.ToString().Replace(".", ""));
                                }
                                if (Datum != "" && Datum != null)
                                {
                                    strWhere = strWhere + " AND " + strSuffixHeader + ".DATUM = @Datum ";
                                    AddSearchParameter(dbobjBuchung, "@Datum", Datum);
                                }
                                if (Belegnummer != "" && Belegnummer != null)
                                {
                                    strWhere = strWhere + " AND " + strSuffixHeader + ".BELEG = @Belegnummer ";
                                    AddSearchParameter(dbobjBuchung, "@Belegnummer", Belegnummer);
                                }
                                if (Buchungstext != "" && Buchungstext != null)
                                {
                                    strWhere = strWhere + " AND " + strSuffixBuchung + ".BUCHTEXT = @Buchungstext ";
                                    AddSearchParameter(dbobjBuchung, "@Buchungstext", Buchungstext);
                                }
                                if (searchTarget == "Sachkonten")
                                {
                                    strWhere = strWhere + " AND " + strSuffixBuchung + ".Konto < 10000 ";
                                }

                                // The column order is fixed. BUCHNR is at index 0, the OCR text at
                                // 10, KONTO at 11 and the optional REFNR at 12. The reader and
                                // CreateBuchungFromReader depend on these positions.
                                strSqlSelectColumns = "SELECT DISTINCT " +
                                                           strSuffixHeader + ".BUCHNR, " +
                                                           strSuffixHeader + ".BEARBEITER, " +
                                                           strSuffixHeader + ".BEDATUM, " +
                                                           strSuffixHeader + ".BELEG, " +
                                                           strSuffixHeader + ".DATUM, " +
                                                           strSuffixHeader + ".FAELLIG, " +
                                                           strSuffixHeader + ".MEM, " +
                                                           strSuffixHeader + ".DOKU, " +
                                                           strSuffixHeader + ".EG, " +
                                                           strSuffixHeader + ".INFO, " +
                                                           "ARCHOCR.TXT, " +
                                                           strSuffixBuchung + ".KONTO " + (bRefNr ? ", " + strSuffixHeader + ".REFNR " : " ") + strSqlSelectColumns +
                                                           strSqlTables + strWhere;

                                dbobjBuchung.CommandText = strSqlSelectColumns;

                                // This list collects one booking per BUCHNR for the current month
                                // before any movements are loaded.
                                List<KontoBuchung> lBuchungen = new List<KontoBuchung>();
                                using (DbDataReader dbdrBuchung = dbobjBuchung.ExecuteReader())
                                {
                                    while (dbdrBuchung.Read())
                                    {
                                        // The target filter uses KONTO at index 11, the same way
                                        // the pool rows are filtered.
                                        if (searchTarget == "Kundenkonten" && !skDebitoren.Keys.Contains(dbdrBuchung.GetInt32(11)))
                                        {
                                            continue;
                                        }
                                        else if (searchTarget == "Lieferantenkonten" && !skKreditoren.Keys.Contains(dbdrBuchung.GetInt32(11)))
                                        {
                                            continue;
                                        }
                                        // The month number is passed as text, together with the
                                        // full year, so the booking knows which tables it came
                                        // from. Rows for which the method returns null are
                                        // dropped.
                                        KontoBuchung hBuchung = CreateBuchungFromReader(cn, dbdrBuchung, iMonat.ToString(), iTakeYear, bRefNr);

                                        if (hBuchung != null)
                                        {
                                            // When a booking number appears a second time, for
                                            // example because of a second OCR text or another
                                            // account, no new booking is added. Its full text is
                                            // appended to the entry that is already there,
                                            // separated by ", ".
                                            if (lBuchungen.Any(listElement => listElement.BuchNr == hBuchung.BuchNr))
                                            {
                                                lBuchungen.Where(listElement => listElement.BuchNr == hBuchung.BuchNr).ToList().ForEach(listElement => listElement.volltext = listElement.volltext + ", " + hBuchung.volltext);
                                            }
                                            else
                                            {
                                                lBuchungen.Add(hBuchung);
                                            }
                                        }
                                    }
                                }

                                Stopwatch stw = new Stopwatch();
                                stw.Start();

                                // Movements are loaded only after duplicates are merged, so each
                                // booking is expanded once per month.
                                foreach (KontoBuchung hBuchung in lBuchungen)
                                {
                                    // The movements must be filled in before the cash and bank
                                    // classification below, because that classification reads
                                    // hBuchung.Bewegungen.
                                    CreateBewegungenFromBuchung(cn, hBuchung, iMonat.ToString(), htBelege);

                                    // Gewählte Suchkriterien auf Rechte
                                    bool isKasseBuch = false;
                                    bool isBankBuch = false;
                                    // The classification works as in the pool part: cash takes
                                    // priority over bank when an account is in both lists.
                                    foreach (Bewegung b in hBuchung.Bewegungen)
                                    {
                                        if (b.Konto.HasValue && kkl.Contains(b.Konto.Value))
                                        {
                                            isKasseBuch = true;
                                        }
                                        else if (b.Konto.HasValue && bkl.Contains(b.Konto.Value))
                                        {
                                            isBankBuch = true;
                                        }
                                    }
                                    // These are the same four payment gates as for pool bookings,
                                    // checked against this booking's movements.
                                    if (!isKasseBuch || isBankBuch || ((!perhapsPayment && searchKasseBuchungen)))
                                    {
                                        if (!isBankBuch || isKasseBuch || ((!perhapsPayment && searchBankBuchungen)))
                                        {
                                            if (!(isBankBuch && isKasseBuch) || ((!perhapsPayment && (searchKasseBuchungen || searchBankBuchungen))))
                                            {
                                                if (isKasseBuch || isBankBuch || (searchAllBuchungen))
                                                {
                                                    #region Search Rights
                                                    // The same RightSearch restriction on the four
                                                    // invoice and credit note directions applies to
                                                    // bookings without cash or bank movements.
                                                    if (!AppContext.Context.CurrentBearbeiter.RightAllSearch && AppContext.Context.CurrentBearbeiter.RightSearch)
                                                    {
                                                        if (hBuchung.HabenKonto.HasValue && hBuchung.HabenKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && !isKasseBuch && !isBankBuch)
                                                        { continue; }
                                                        else if (hBuchung.SollKonto.HasValue && hBuchung.SollKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant && !isKasseBuch && !isBankBuch)
                                                        { continue; }
                                                        else if (hBuchung.HabenKonto.HasValue && hBuchung.HabenKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && !isKasseBuch && !isBankBuch)
                                                        { continue; }
                                                        else if (hBuchung.SollKonto.HasValue && hBuchung.SollKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde && !isKasseBuch && !isBankBuch)
                                                        { continue; }
                                                    }
                                                    // The allowed cash accounts are checked against
                                                    // every movement account of the booking, not only
                                                    // its cash account.
                                                    if (isKasseBuch && !AppContext.Context.CurrentBearbeiter.RightAllKassen)
                                                    {
                                                        bool bIsAllowed = false;
                                                        foreach (Bewegung b in hBuchung.Bewegungen)
                                                        {
                                                            if (b.Konto.HasValue && AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains(b.Konto.Value))
                                                            {
                                                                bIsAllowed = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!bIsAllowed)
                                                        { continue; }
                                                    }
                                                    // The allowed bank accounts are checked the same
                                                    // way. `all` lets the booking pass in any case.
                                                    if (isBankBuch && !AppContext.Context.CurrentBearbeiter.RightAllBanken)
                                                    {
                                                        bool bIsAllowed = false;
                                                        if (all)
                                                            bIsAllowed = true;
                                                        foreach (Bewegung b in hBuchung.Bewegungen)
                                                        {
                                                            if (b.Konto.HasValue && AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains(b.Konto.Value))
                                                            {
                                                                bIsAllowed = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!bIsAllowed)
                                                        { continue; }
                                                    }
                                                    #endregion
                                                    // Bookings are appended in order, month by month
                                                    // and, within a month, in the order the reader
                                                    // returned their first row.
                                                    oBuchungList.Add(hBuchung);
                                                }
                                            }
                                        }
                                    }
                                }
                                stw.Stop();
                            }
                        }
                        // The OP dictionaries are set to null once the months of the year have
                        // been searched.
                        m_htOPDEBFibuBuchung = null;
                        m_htOPKREDFibuBuchung = null;
                        // Returning here ends the method after the only year entry. The pool
                        // results come first in the list, followed by the monthly results.
                        return oBuchungList;
                    }
                }
            }
            return oBuchungList;
        }

        /// <summary>
        /// Adds a named parameter to the command. Every search value is bound as DbType.String,
        /// whatever the type of the column it is compared with.
        /// </summary>
        private static void AddSearchParameter(DbCommand cmd, string name, string value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.DbType = DbType.String;
            p.Value = value;
            cmd.Parameters.Add(p);
        }

        #endregion Buchungen
    } // class
} // namespace
