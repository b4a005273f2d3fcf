/*
 * Reads and writes dunning texts and their print positions, cheque numbers, booking templates and
 * pool records, and builds a cash-book report table from a pool's bookings. Most methods open
 * their own connection through OpenConnection, mostly with the name "pool". They create commands
 * with GetNewCommandObject and build the SQL text with the GetSql* formatting helpers.
 * SaveMahntexte, SaveMahntextPosition and SaveTemplates replace whole tables by deleting every row
 * before inserting; the two list savers insert inside one transaction. GetKassenPoolDataSet
 * empties and refills the scratch table KasseHilfstabelle on each call and reads it back as a
 * DataSet. Dunning fees, interest rates and VAT assessment flags come from INI keys read through
 * GetINI.
 */
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Mahnen;
using Lanvitra.Basis.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanravan.UI;

namespace Lanvitra.Basis.Datenbank.Basis
{
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        // === Virtual ===

        public override void SaveMahntexte(SortedList<string, Mahntext> list)
        {
            // Empties the Mahntext table on its own connection before the inserts below, so
            // afterwards the table holds exactly the entries of the list; an empty list leaves it
            // empty.
            using (DbCommand delcmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                delcmd.Connection = hConnection;
                delcmd.CommandText = "DELETE FROM Mahntext";
                delcmd.ExecuteNonQuery();
            }

            // All inserts share one transaction on a second connection and are committed together
            // after the loop; if an insert throws, the transaction is disposed without Commit and
            // none of the inserts remain.
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            using (DbTransaction hTransaction = hConnection.BeginTransaction())
            {
                cmd.Connection = hConnection;
                cmd.Transaction = hTransaction;

                // SortedList enumerates in key order, so rows are inserted sorted by key; only the
                // values are stored, and the key itself is not written.
                foreach (var item in list)
                {
                    Mahntext mt = item.Value;
                    // Each of the 26 values is formatted by GetSqlString and concatenated in the
                    // same order as the column list; a new column has to be added at the same
                    // position in both lists.
                    cmd.CommandText =
                        "INSERT INTO Mahntext (LK, Mahn1Oben, Mahn2Oben, Mahn3Oben, Mahn1Unten, Mahn2Unten, Mahn3Unten, KontoauszugOben, KontoauszugUnten, Kundennummer, Mahnbetrag, Mahngebuehren, FaelligerBetrag, ZahlbarBisZum, ZahlungenBeruecksichtigt, UnberechtigteSkontierung, RechnungsNr, RechnungsDatum, Faellig, RechngZahlg, Tage, Zinsen, Saldo, M, Seitenkopf, Seitenfuss) VALUES (" +
                            GetSqlString(mt.LK) + ", " + GetSqlString(mt.Mahn1Oben) + ", " + GetSqlString(mt.Mahn2Oben) + ", " + GetSqlString(mt.Mahn3Oben) + ", " +
                            GetSqlString(mt.Mahn1Unten) + ", " + GetSqlString(mt.Mahn2Unten) + ", " + GetSqlString(mt.Mahn3Unten) + ", " + GetSqlString(mt.KontoauszugOben) + ", " +
                            GetSqlString(mt.KontoauszugUnten) + ", " + GetSqlString(mt.Kundennummer) + ", " + GetSqlString(mt.Mahnbetrag) + ", " + GetSqlString(mt.Mahngebuehren) + ", " +
                            GetSqlString(mt.FaelligerBetrag) + ", " + GetSqlString(mt.ZahlbarBisZum) + ", " + GetSqlString(mt.ZahlungenBeruecksichtigt) + ", " + GetSqlString(mt.UnberechtigteSkontierung) + ", " +
                            GetSqlString(mt.RechnungsNr) + ", " + GetSqlString(mt.RechnungsDatum) + ", " + GetSqlString(mt.Faellig) + ", " + GetSqlString(mt.RechngZahlg) + ", " +
                            GetSqlString(mt.Tage) + ", " + GetSqlString(mt.Zinsen) + ", " + GetSqlString(mt.Saldo) + ", " + GetSqlString(mt.M) + ", " + 
                            GetSqlString(mt.Seitenkopf) + ", " + GetSqlString(mt.Seitenfuss) + ")";
                    cmd.ExecuteNonQuery();
                }
                hTransaction.Commit();
            }
        }

        /// <summary>
        /// Returns the layout positions for dunning letters from the first row of
        /// MahntextPositionen, or a fixed set of defaults when the table has no row.
        /// </summary>
        public override MahntextPosition GetMahntextPosition()
        {
            var hMP = new MahntextPosition();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                cmd.Connection = hConnection;
                cmd.CommandText = "SELECT AdresseX, AdresseY, KundennummerX, KundennummerY, DatumX, DatumY, BlockX, BlockY, SeitenkopfX, SeitenkopfY, FusskopfX, FusskopfY, Firmenpapier FROM MahntextPositionen";
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    // Only the first row is read; SaveMahntextPosition keeps the table at a single
                    // row by deleting before it inserts.
                    if (dataReader.Read())
                    {
                        hMP.AdresseX = dataReader.GetInt32(0);
                        hMP.AdresseY = dataReader.GetInt32(1);
                        hMP.KundennummerX = dataReader.GetInt32(2);
                        hMP.KundennummerY = dataReader.GetInt32(3);
                        hMP.DatumX = dataReader.GetInt32(4);
                        hMP.DatumY = dataReader.GetInt32(5);
                        hMP.BlockX = dataReader.GetInt32(6);
                        hMP.BlockY = dataReader.GetInt32(7);
                        hMP.SeitenkopfX = dataReader.GetInt32(8);
                        hMP.SeitenkopfY = dataReader.GetInt32(9);
                        // The columns FusskopfX and FusskopfY feed the SeitenfussX and SeitenfussY
                        // properties; SaveMahntextPosition writes them back to the same columns.
                        hMP.SeitenfussX = dataReader.GetInt32(10);
                        hMP.SeitenfussY = dataReader.GetInt32(11);
                        // A NULL column turns into an empty string through ToString, so a missing
                        // Firmenpapier value becomes false instead of making GetBoolean throw.
                        if (string.IsNullOrWhiteSpace(dataReader[12].ToString()))
                            hMP.Firmenpapier = false;
                        else
                            hMP.Firmenpapier = dataReader.GetBoolean(12);
                    }
                    else
                    {
                        // Defaults for when no row has been saved yet; they are only returned and
                        // are stored only once SaveMahntextPosition is called with them.
                        hMP.AdresseX = 1366;
                        hMP.AdresseY = 1464;
                        hMP.KundennummerX = 1366;
                        hMP.KundennummerY = 4389;
                        hMP.DatumX = 9836;
                        hMP.DatumY = 4389;
                        hMP.BlockX = 1366;
                        hMP.BlockY = 5522;
                        hMP.SeitenkopfX = 280;
                        hMP.SeitenkopfY = 405;
                        hMP.SeitenfussX = 280;
                        hMP.SeitenfussY = 54;
                        hMP.Firmenpapier = false;
                    }
                }
            }
            return hMP;
        }

        /// <summary>
        /// Replaces the single row of MahntextPositionen with the given positions, reusing one
        /// command for the delete and the insert on the same connection, without a transaction.
        /// </summary>
        public override void SaveMahntextPosition(MahntextPosition hMP)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                cmd.Connection = hConnection;

                cmd.CommandText = "DELETE FROM MahntextPositionen";
                cmd.ExecuteNonQuery();

                // The property-to-column mapping mirrors GetMahntextPosition, including
                // SeitenfussX/Y into FusskopfX/Y, so a saved object reads back unchanged.
                cmd.CommandText =
                    "INSERT INTO MahntextPositionen (AdresseX, AdresseY, KundennummerX, KundennummerY, DatumX, DatumY, BlockX, BlockY, SeitenkopfX, SeitenkopfY, FusskopfX, FusskopfY, Firmenpapier) VALUES (" +
                    GetSqlInt32(hMP.AdresseX) + ", " + GetSqlInt32(hMP.AdresseY) + ", " + GetSqlInt32(hMP.KundennummerX) + ", " + GetSqlInt32(hMP.KundennummerY) + ", " +
                    GetSqlInt32(hMP.DatumX) + ", " + GetSqlInt32(hMP.DatumY) + ", " + GetSqlInt32(hMP.BlockX) + ", " + GetSqlInt32(hMP.BlockY) + ", " +
                    GetSqlInt32(hMP.SeitenkopfX) + ", " + GetSqlInt32(hMP.SeitenkopfY) + ", " + GetSqlInt32(hMP.SeitenfussX) + ", " + GetSqlInt32(hMP.SeitenfussY) + ", " + GetSqlBoolean(hMP.Firmenpapier) + ")";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Stores the last cheque number for a bank by updating its Hausbank row when one exists
        /// and inserting a new row otherwise.
        /// </summary>
        public override void SaveLastCheckNr(int iBankID, int iCheckNumber)
        {
            using (DbCommand hCmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCmd.Connection = hConnection;

                bool hHaveValue = false;
                // Only whether a row exists matters here; the selected ScheckNummer value itself
                // is not read.
                hCmd.CommandText = "SELECT ScheckNummer FROM Hausbank WHERE BankID = " + GetSqlInt32(iBankID);
                using (DbDataReader dataReader = hCmd.ExecuteReader())
                    hHaveValue = dataReader.Read();

                // The reader above is already disposed, so this second command can run on the same
                // connection for the UPDATE or INSERT.
                using (DbCommand hCmd2 = GetNewCommandObject())
                {
                    hCmd2.Connection = hConnection;

                    if (hHaveValue)
                    {
                        hCmd2.CommandText = "UPDATE Hausbank SET ScheckNummer = " + GetSqlInt32(iCheckNumber) + " WHERE BankID = " + GetSqlInt32(iBankID);
                        hCmd2.ExecuteNonQuery();
                    }
                    else
                    {
                        hCmd2.CommandText = "INSERT INTO Hausbank (ScheckNummer, BankID) VALUES (" + GetSqlInt32(iCheckNumber) + ", " + GetSqlInt32(iBankID) + ")";
                        hCmd2.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every StammdatenPool row whose ID is less than or equal to iID, not only the row
        /// with that ID; for iID 5 the rows with IDs 1 to 5 and any lower IDs are removed.
        /// </summary>
        public override void DeleteStammdatenPool(int iID)
        {
            using (DbCommand hCmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCmd.Connection = hConnection;
                hCmd.CommandText = "DELETE FROM StammdatenPool WHERE ID <= " + GetSqlInt32(iID);
                hCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes all pool records that have a receive time (EmpfangenUm not NULL) together with
        /// their archive directories, and logs the affected IDs.
        /// </summary>
        public override void DeleteAllReceivedPools()
        {
            using (DbCommand hCmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCmd.Connection = hConnection;

                // deletedIds collects the IDs for the log line; IDs 3, 7 and 9 with a failure on 7
                // give "[3,7#,9", and the closing bracket is added when logging.
                string deletedIds = string.Empty;
                hCmd.CommandText = "SELECT ID FROM Pool WHERE EmpfangenUm IS NOT NULL";
                using (DbDataReader dataReader = hCmd.ExecuteReader())
                {
                    // The first ID is prefixed with an opening bracket and each later one with a
                    // comma.
                    string delimiter = "[";
                    while (dataReader.Read())
                    {
                        var intId = dataReader.GetInt32(0);
                        deletedIds = deletedIds + delimiter + intId;
                        delimiter = ",";

                        try
                        {
                            // The directory path is PoolArchivPath with the ID appended directly;
                            // no separator is inserted between them.
                            UtilCol.DeleteDirectory(AppContext.Context.Options.PoolArchivPath + intId);
                        }
                        catch (IOException ex)
                        {
                            // Only IOException is caught: the failed ID is marked with # in the
                            // log list and an error box is shown, then the loop continues with the
                            // next pool; other exception types leave the method.
                            deletedIds = deletedIds + "#";
                            MessageBoxEx.Show(
                                string.Format(Global.RES("IDS_DELETE_DIRECTORY_ERROR"),
                                AppContext.Context.Options.PoolArchivPath + intId, ex.ToString()),
                                Global.RES("IDS_IO_ERROR_TITLE"), MessageBoxIcon.Error);
                        }
                    }
                }
                // Rows are deleted only when at least one received pool was found; the DELETE
                // removes all received rows, including those whose directory could not be deleted.
                if (!string.IsNullOrEmpty(deletedIds))
                {
                    hCmd.CommandText = "DELETE FROM Pool WHERE EmpfangenUm IS NOT NULL";
                    hCmd.ExecuteNonQuery();
                    UtilCol.Log.WriteMessage(hCmd.CommandText + " -> ID in " + deletedIds + "]");
                }
            }
        }

        /// <summary>
        /// Reports whether the pool database version stored in DBVersion equals DBVersionPool.
        /// </summary>
        public override bool IsDBVersionUpToDate()
        {
            const int iCurrentPoolDBVersion = 155;

            int iPoolDBVersion = iCurrentPoolDBVersion;
            using (DbCommand hCmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCmd.Connection = hConnection;
                hCmd.CommandText = "SELECT Version FROM DBVersion";
                using (DbDataReader dataReader = hCmd.ExecuteReader())
                {
                    // A DBVersion table without rows returns true at once, so it never signals an
                    // outdated database.
                    if (!dataReader.Read())
                        return true;
                    iPoolDBVersion = dataReader.GetInt32(0);
                }
            }
            // Only the first row's Version is compared with DBVersionPool.
            return iPoolDBVersion == DBVersionPool;
        }

        /// <summary>
        /// Same check as IsDBVersionUpToDate, but against the Kassenbuch database and
        /// DBVersionKasse; again, no row counts as up to date.
        /// </summary>
        public override bool IsKDBVersionUpToDate()
        {
            const int iCurrentKasseDBVersion = 2;

            int iKasseDBVersion = iCurrentKasseDBVersion;
            using (DbCommand hCmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                hCmd.Connection = hConnection;
                hCmd.CommandText = "SELECT Version FROM DBVersion";
                using (DbDataReader dataReader = hCmd.ExecuteReader())
                {
                    if (!dataReader.Read())
                        return true;
                    iKasseDBVersion = dataReader.GetInt32(0);
                }
            }

            return iKasseDBVersion == DBVersionKasse;
        }

        /// <summary>
        /// Reads the VAT assessment setting for the year from the INI key
        /// "mandant.mandant.ustveranlagung" plus strYear; only the value "1" yields false, and any
        /// other value yields true.
        /// </summary>
        public override bool UStVeranlagung(string strYear)
        {
            string INILine = GetINI("mandant.mandant.ustveranlagung" + strYear);
            if (INILine == "1")
                return false;
            return true;
        }
        /// <summary>
        /// Reads the same INI key as UStVeranlagung but yields false only for "3"; so the value "1"
        /// gives false there and true here.
        /// </summary>
        public override bool UStVeranlagungEUErwerb(string strYear)
        {
            string INILine = GetINI("mandant.mandant.ustveranlagung" + strYear);
            if (INILine == "3")
                return false;
            return true;
        }

        /// <summary>
        /// Rebuilds KasseHilfstabelle from the pool's bookings and returns its rows ordered by Pos
        /// as a DataSet table of the same name. Nummer continues the cash-book running number of
        /// the pool's year: each booking gets KassenbuchLaufNr plus its 1-based position in the
        /// booking list. A booking with exactly two movements becomes one row. Any other booking
        /// becomes a header row for its cash-account movement, followed by one detail row per other
        /// movement, numbered 0 and without a date.
        /// </summary>
        public override DataSet GetKassenPoolDataSet(Lanvitra.Basis.Objekte.Pool hPool)
        {
            LinkedList<Buchung> listBuchungen = GetBuchungen(hPool.ID);

            using (DbCommand hCmdClear = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCmdClear.Connection = hConnection;
                // The table is emptied before the transaction starts, so every row read back at
                // the end comes from this call.
                hCmdClear.CommandText = "DELETE FROM KasseHilfstabelle";
                hCmdClear.ExecuteNonQuery();

                using (DbTransaction hTransaction = hConnection.BeginTransaction())
                {
                    // The same command object runs every insert and update below, so it is
                    // enlisted in the transaction once here.
                    hCmdClear.Transaction = hTransaction;

                    // Integer division by 100 drops the last two digits of the value from
                    // GetAbwYearForPeriode, e.g. 202403 becomes 2024, which then selects that
                    // year's running number.
                    int iYear = AppContext.Context.GetAbwYearForPeriode(hPool.Monat.ToString()) / 100;
                    int iKassenbuchLaufNr = hPool.KasseKonto.KassenbuchLaufNrYears[iYear];
                    // iSerialNo advances once per booking on both paths, so Nummer values follow
                    // the list order; iPos advances once per inserted row and orders the output.
                    int iSerialNo = 1;
                    int iPos = 1;
                    foreach (Buchung hBuchung in listBuchungen)
                    {
                        bool isSoll;
                        string buchungstextOrGegenkonto = "";
                        // With two movements, one row is written whose sign follows the cash
                        // account's side and whose Gegenkonto is the other movement's account
                        // number.
                        if (hBuchung.Bewegungen.Count == 2)
                        {
                            LinkedListNode<Bewegung> node = hBuchung.Bewegungen.First;
                            if (node == null)
                                continue;
                            // If the first movement is on the cash Sachkonto, its own side decides
                            // the sign and the second movement supplies the counter-account;
                            // otherwise the second movement is taken as the cash side and the
                            // first supplies the counter-account.
                            if (node.Value.Konto.HasValue)
                            {
                                if (node.Value.Konto.Value == hPool.KasseKonto.Sachkonto)
                                {
                                    // isSoll is true when the cash movement is a debit, giving a
                                    // positive Betrag; a credit gives the negated amount, e.g.
                                    // 50.00 paid out is written as -50.00.
                                    isSoll = !node.Value.IstHabenNichtSoll;
                                    if (node.Next.Value.Konto.HasValue)
                                        buchungstextOrGegenkonto = node.Next.Value.Konto.Value.ToString();

                                }
                                else
                                {
                                    isSoll = !node.Next.Value.IstHabenNichtSoll;
                                    // ToString on the nullable account gives the account number as
                                    // text.
                                    if (node.Value.Konto.HasValue)
                                        buchungstextOrGegenkonto = node.Value.Konto.ToString();
                                }
                            }
                            else
                            {
                                // When the first movement has no account, Gegenkonto stays empty
                                // because the check below fails for the same movement.
                                isSoll = !node.Next.Value.IstHabenNichtSoll;
                                if (node.Value.Konto.HasValue)
                                    buchungstextOrGegenkonto = node.Value.Konto.ToString();
                            }

                            // Nummer is KassenbuchLaufNr + iSerialNo, e.g. running number 120 and
                            // the third booking give 123.
                            hCmdClear.CommandText = "INSERT INTO KasseHilfstabelle (Pos, Nummer, Datum, Buchungstext, Betrag, Gegenkonto) VALUES (" +
                                GetSqlInt32(iPos) + ", " + GetSqlInt32(iKassenbuchLaufNr + iSerialNo) + ", " + GetSqlDateTime(hBuchung.Datum) + ", " + GetSqlString(hBuchung.Buchungstext) + ", " +
                                GetSqlDecimal(isSoll ? hBuchung.Betrag : -hBuchung.Betrag.Value) + ", " + GetSqlString(buchungstextOrGegenkonto) + ")";
                            hCmdClear.ExecuteNonQuery();
                            iPos++;
                            iSerialNo++;
                            // iSerialNo was already advanced above, so continue skips the
                            // increment at the end of the loop.
                            continue;
                        }

                        // For a split booking, hTempPos remembers the Pos of the header row so its
                        // amount can be replaced once the detail rows are summed.
                        int hTempPos = iPos;
                        // Only the first movement on the cash Sachkonto produces the header row,
                        // with the booking's full amount as a provisional Betrag; if no movement
                        // is on the cash account, no header row is written.
                        foreach (Bewegung hCredit in hBuchung.Bewegungen)
                        {
                            if (hCredit.Konto.HasValue)
                            {
                                if (hCredit.Konto.Value == hPool.KasseKonto.Sachkonto)
                                {
                                    isSoll = !hCredit.IstHabenNichtSoll;
                                    hCmdClear.CommandText = "INSERT INTO KasseHilfstabelle (Pos, Nummer, Datum, Buchungstext, Betrag, Gegenkonto) VALUES (" +
                                        GetSqlInt32(iPos) + ", " + GetSqlInt32(iKassenbuchLaufNr + iSerialNo) + ", " + GetSqlDateTime(hBuchung.Datum) + ", " + GetSqlString(hBuchung.Buchungstext) + ", " +
                                        GetSqlDecimal(isSoll ? hBuchung.Betrag : -hBuchung.Betrag.Value) + ", " + GetSqlString(buchungstextOrGegenkonto) + ")";
                                    hCmdClear.ExecuteNonQuery();
                                    iPos++;
                                    break;
                                }
                            }
                        }
                        decimal hSum = 0;
                        // Every movement not on the cash account, including one without an
                        // account, becomes a detail row with Nummer 0 and NULL Datum.
                        foreach (Bewegung hDebet in hBuchung.Bewegungen)
                        {
                            if (hDebet.Konto.HasValue)
                            {
                                if (hDebet.Konto.Value == hPool.KasseKonto.Sachkonto)
                                    continue;
                            }
                            int iNummer = 0;
                            // The sign is not negated here because the counter side mirrors the
                            // cash side: a credit to a counter-account counts as a positive cash
                            // amount.
                            isSoll = hDebet.IstHabenNichtSoll;
                            hCmdClear.CommandText = "INSERT INTO KasseHilfstabelle (Pos, Nummer, Datum, Buchungstext, Betrag, Gegenkonto) VALUES (" +
                                GetSqlInt32(iPos) + ", " + GetSqlInt32(iNummer) + ", NULL, " + GetSqlString(hDebet.Buchungstext) + ", " +
                                GetSqlDecimal(isSoll ? hDebet.Betrag : -hDebet.Betrag.Value) + ", " + GetSqlString(hDebet.Konto.HasValue ? hDebet.Konto.Value.ToString() : "") + ")";
                            hCmdClear.ExecuteNonQuery();
                            iPos++;
                            // hSum totals the signed detail amounts, e.g. a cash receipt split
                            // into credits of 60.00 and 40.00 adds +60.00 and +40.00 for an hSum
                            // of 100.00.
                            hSum += isSoll ? hDebet.Betrag.Value : -hDebet.Betrag.Value;
                        }
                        // The header row is found again by its Pos and Nummer and its provisional
                        // Betrag is replaced by hSum, so it equals the sum of its detail rows;
                        // without a cash movement nothing is updated.
                        foreach (Bewegung hCredit in hBuchung.Bewegungen)
                        {
                            if (hCredit.Konto.HasValue)
                            {
                                if (hCredit.Konto.Value == hPool.KasseKonto.Sachkonto)
                                {
                                    isSoll = !hCredit.IstHabenNichtSoll;
                                    hCmdClear.CommandText = "Update KasseHilfstabelle SET Betrag = " + GetSqlDecimal(hSum) +
                                        " WHERE Pos = " + GetSqlInt32(hTempPos) + " AND Nummer = " + GetSqlInt32(iKassenbuchLaufNr + iSerialNo);
                                    hCmdClear.ExecuteNonQuery();
                                    hTempPos++;
                                    break;
                                }
                            }
                        }
                        // Advances the number for split bookings and for bookings that produced no
                        // row, so later bookings keep the number that matches their list position.
                        iSerialNo++;
                    }
                    // All inserts and updates become visible together here; the read below uses a
                    // new connection after this commit.
                    hTransaction.Commit();
                }
            }

            // ORDER BY Pos returns the rows in insertion order, with each header row before its
            // detail rows.
            var ds = new DataSet();
            using (DbConnection hConnection = OpenConnection("pool"))
                GetDbDataAdapter("SELECT * FROM KasseHilfstabelle ORDER BY Pos", hConnection).Fill(ds, "KasseHilfstabelle");

            return ds;
        }

        /// <summary>
        /// Same build as the other overload, but the running number is passed in instead of looked
        /// up for the pool's year. Split header rows get an empty Buchungstext and Gegenkonto, and
        /// detail rows carry the booking date instead of NULL.
        /// </summary>
        public override DataSet GetKassenPoolDataSet(Lanvitra.Basis.Objekte.Pool hPool, int laufendeNr)
        {
            LinkedList<Buchung> listBuchungen = GetBuchungen(hPool.ID);

            using (DbCommand hCmdClear = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCmdClear.Connection = hConnection;
                hCmdClear.CommandText = "DELETE FROM KasseHilfstabelle";
                hCmdClear.ExecuteNonQuery();

                using (DbTransaction hTransaction = hConnection.BeginTransaction())
                {
                    hCmdClear.Transaction = hTransaction;

                    // laufendeNr is the base added to the 1-based booking position, e.g. 0 numbers
                    // the bookings 1, 2, 3.
                    int iKassenbuchLaufNr = laufendeNr;
                    int iSerialNo = 1;
                    int iPos = 1;
                    foreach (Buchung hBuchung in listBuchungen)
                    {
                        bool isSoll;
                        string buchungstextOrGegenkonto = "";
                        if (hBuchung.Bewegungen.Count == 2)
                        {
                            LinkedListNode<Bewegung> node = hBuchung.Bewegungen.First;
                            if (node == null)
                                continue;
                            if (node.Value.Konto.HasValue)
                            {
                                if (node.Value.Konto.Value == hPool.KasseKonto.Sachkonto)
                                {
                                    isSoll = !node.Value.IstHabenNichtSoll;
                                    if (node.Next.Value.Konto.HasValue)
                                        buchungstextOrGegenkonto = node.Next.Value.Konto.Value.ToString();

                                }
                                else
                                {
                                    isSoll = !node.Next.Value.IstHabenNichtSoll;
                                    if (node.Value.Konto.HasValue)
                                        buchungstextOrGegenkonto = node.Value.Konto.ToString();
                                }
                            }
                            else
                            {
                                isSoll = !node.Next.Value.IstHabenNichtSoll;
                                if (node.Value.Konto.HasValue)
                                    buchungstextOrGegenkonto = node.Value.Konto.ToString();
                            }

                            hCmdClear.CommandText = "INSERT INTO KasseHilfstabelle (Pos, Nummer, Datum, Buchungstext, Betrag, Gegenkonto) VALUES (" +
                                GetSqlInt32(iPos) + ", " + GetSqlInt32(iKassenbuchLaufNr + iSerialNo) + ", " + GetSqlDateTime(hBuchung.Datum) + ", " + GetSqlString(hBuchung.Buchungstext) + ", " +
                                GetSqlDecimal(isSoll ? hBuchung.Betrag : -hBuchung.Betrag.Value) + ", " + GetSqlString(buchungstextOrGegenkonto) + ")";
                            hCmdClear.ExecuteNonQuery();
                            iPos++;
                            iSerialNo++;
                            continue;
                        }

                        int hTempPos = iPos;
                        foreach (Bewegung hCredit in hBuchung.Bewegungen)
                        {
                            if (hCredit.Konto.HasValue)
                            {
                                if (hCredit.Konto.Value == hPool.KasseKonto.Sachkonto)
                                {
                                    isSoll = !hCredit.IstHabenNichtSoll;
                                    // Unlike the other overload, the header row's Buchungstext and
                                    // Gegenkonto are written as empty strings.
                                    hCmdClear.CommandText = "INSERT INTO KasseHilfstabelle (Pos, Nummer, Datum, Buchungstext, Betrag, Gegenkonto) VALUES (" +
                                        GetSqlInt32(iPos) + ", " + GetSqlInt32(iKassenbuchLaufNr + iSerialNo) + ", " + GetSqlDateTime(hBuchung.Datum) + ", " + GetSqlString("") + ", " +
                                        GetSqlDecimal(isSoll ? hBuchung.Betrag : -hBuchung.Betrag.Value) + ", " + GetSqlString("") + ")";
                                    hCmdClear.ExecuteNonQuery();
                                    iPos++;
                                    break;
                                }
                            }
                        }
                        decimal hSum = 0;
                        foreach (Bewegung hDebet in hBuchung.Bewegungen)
                        {
                            if (hDebet.Konto.HasValue)
                            {
                                if (hDebet.Konto.Value == hPool.KasseKonto.Sachkonto)
                                    continue;
                            }
                            int iNummer = 0;
                            isSoll = hDebet.IstHabenNichtSoll;
                            // Detail rows here carry the booking date, while their Nummer stays 0.
                            hCmdClear.CommandText = "INSERT INTO KasseHilfstabelle (Pos, Nummer, Datum, Buchungstext, Betrag, Gegenkonto) VALUES (" +
                                GetSqlInt32(iPos) + ", " + GetSqlInt32(iNummer) + ", " + GetSqlDateTime(hBuchung.Datum) + ", " + GetSqlString(hDebet.Buchungstext) + ", " +
                                GetSqlDecimal(isSoll ? hDebet.Betrag : -hDebet.Betrag.Value) + ", " + GetSqlString(hDebet.Konto.HasValue ? hDebet.Konto.Value.ToString() : "") + ")";
                            hCmdClear.ExecuteNonQuery();
                            iPos++;
                            hSum += isSoll ? hDebet.Betrag.Value : -hDebet.Betrag.Value;
                        }
                        foreach (Bewegung hCredit in hBuchung.Bewegungen)
                        {
                            if (hCredit.Konto.HasValue)
                            {
                                if (hCredit.Konto.Value == hPool.KasseKonto.Sachkonto)
                                {
                                    isSoll = !hCredit.IstHabenNichtSoll;
                                    // As in the other overload, the header's provisional amount is
                                    // overwritten by the sum of its detail rows.
                                    hCmdClear.CommandText = "Update KasseHilfstabelle SET Betrag = " + GetSqlDecimal(hSum) +
                                        " WHERE Pos = " + GetSqlInt32(hTempPos) + " AND Nummer = " + GetSqlInt32(iKassenbuchLaufNr + iSerialNo);
                                    hCmdClear.ExecuteNonQuery();
                                    hTempPos++;
                                    break;
                                }
                            }
                        }
                        iSerialNo++;
                    }
                    hTransaction.Commit();
                }
            }

            var ds = new DataSet();
            using (DbConnection hConnection = OpenConnection("pool"))
                GetDbDataAdapter("SELECT * FROM KasseHilfstabelle ORDER BY Pos", hConnection).Fill(ds, "KasseHilfstabelle");

            return ds;
        }

        public override decimal[] GetMahngebuehren()
        {
            decimal[] arrConfigMahngebuehren = new decimal[3];
            string strMahngebuehren = GetINI("mandant.mandant.mahndetail");
            if (!string.IsNullOrWhiteSpace(strMahngebuehren))
            {
                // Each field is parsed as a double in the current culture, divided by 100, and
                // only then converted to decimal.
                arrConfigMahngebuehren[0] = Convert.ToDecimal(Convert.ToDouble(strMahngebuehren.Substring(0, 4)) / 100);
                arrConfigMahngebuehren[1] = Convert.ToDecimal(Convert.ToDouble(strMahngebuehren.Substring(4, 4)) / 100);
                arrConfigMahngebuehren[2] = Convert.ToDecimal(Convert.ToDouble(strMahngebuehren.Substring(8, 4)) / 100);
            }
            return arrConfigMahngebuehren;
        }

        /// <summary>
        /// Same fixed-width format as GetMahngebuehren but with six 4-character fields, so a
        /// non-blank value needs at least 24 characters; a field "0850" gives 8.50.
        /// </summary>
        public override decimal[] GetMahnzinsen()
        {
            decimal[] arrConfigMahnzinsen = new decimal[6];
            string strMahnzinsen = GetINI("mandant.mandant.mahnzinsen");
            if (!string.IsNullOrWhiteSpace(strMahnzinsen))
            {
                arrConfigMahnzinsen[0] = Convert.ToDecimal(Convert.ToDouble(strMahnzinsen.Substring(0, 4)) / 100);
                arrConfigMahnzinsen[1] = Convert.ToDecimal(Convert.ToDouble(strMahnzinsen.Substring(4, 4)) / 100);
                arrConfigMahnzinsen[2] = Convert.ToDecimal(Convert.ToDouble(strMahnzinsen.Substring(8, 4)) / 100);
                arrConfigMahnzinsen[3] = Convert.ToDecimal(Convert.ToDouble(strMahnzinsen.Substring(12, 4)) / 100);
                arrConfigMahnzinsen[4] = Convert.ToDecimal(Convert.ToDouble(strMahnzinsen.Substring(16, 4)) / 100);
                arrConfigMahnzinsen[5] = Convert.ToDecimal(Convert.ToDouble(strMahnzinsen.Substring(20, 4)) / 100);
            }
            return arrConfigMahnzinsen;
        }

        /// <summary>
        /// Loads all booking templates from the pool database sorted by Name. Amount, Konto and
        /// KontoHaben are read as nullable values, and Type is stored as a byte and cast to
        /// BuchungsType.
        /// </summary>
        public override LinkedList<Template> GetTemplates()
        {
            var templates = new LinkedList<Template>();

            using (DbCommand hCommand = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                hCommand.Connection = hConnection;
                hCommand.CommandText = "SELECT Name, Amount, Konto, Buchungstext, Type, KontoHaben FROM Template ORDER BY Name";
                using (DbDataReader reader = hCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Template info = new Template();
                        info.Name = reader[0].ToString();
                        info.Amount = reader.GetNDecimal(1);
                        info.Konto = reader.GetNInt32(2);
                        info.Buchungstext = reader[3].ToString();
                        info.Type = (BuchungsType)reader.GetByte(4);
                        info.KontoHaben = reader.GetNInt32(5);
                        templates.AddLast(info);
                    }
                }
            }

            return templates;
        }

        /// <summary>
        /// Carries the template changes from the fibu database of year m_iLastFibuDbYear for
        /// strMandantID into the pool's Template table. Each source row has a status C, D or N,
        /// which decides whether the pool template with the same Type and Name is updated, deleted
        /// or inserted.
        /// </summary>
        public override void UpdateTemplates(string strMandantID)
        {
            // Without both source tables there is nothing to apply, and the method returns without
            // touching the pool.
            if (!CheckIfTableExists("PVORLCGN") || !CheckIfTableExists("POOLVORL"))
                return;
            using (DbCommand hCommand = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("fibu" + m_iLastFibuDbYear))
            {
                hCommand.Connection = hConnection;

                // The query depends on whether PVORLCGN has its own D24ID column: without it, the
                // filter is on POOLVORL.D24ID; with it, the join also matches on D24ID and the
                // filter is on PVORLCGN.D24ID. A non-numeric strMandantID makes Convert.ToInt32
                // throw.
                if (!CheckIfColumnExists("PVORLCGN", "D24ID"))
                {
                    hCommand.CommandText =
                        "SELECT PVORLCGN.ID, STATUS, PVORLCGN.TYPE, PVORLCGN.NAME, BETRAG, KONTO, BUCHTEXT, KONTOHABEN FROM " +
                        GetSqlLeftJoin("PVORLCGN", "POOLVORL", "PVORLCGN.ID = POOLVORL.ID") +
                        " WHERE POOLVORL.D24ID = " + GetSqlInt32(Convert.ToInt32(strMandantID));
                }
                else
                {
                    hCommand.CommandText =
                        "SELECT PVORLCGN.ID, STATUS, PVORLCGN.TYPE, PVORLCGN.NAME, BETRAG, KONTO, BUCHTEXT, KONTOHABEN FROM " +
                        GetSqlLeftOuterJoin("PVORLCGN", "POOLVORL", "PVORLCGN.ID = POOLVORL.ID AND POOLVORL.D24ID = PVORLCGN.D24ID") +
                        " WHERE PVORLCGN.D24ID = " + GetSqlInt32(Convert.ToInt32(strMandantID));
                }

                using (DbDataReader reader = hCommand.ExecuteReader())
                {
                    // All source rows are collected first, so the pool writes below start on a
                    // separate connection only after the fibu reader has been read to its end.
                    List<TemplateDBHelper> gebuchteTemplates = new List<TemplateDBHelper>();

                    while (reader.Read())
                    {
                        var templateDBHelper = new TemplateDBHelper();
                        templateDBHelper.Status = reader[1].ToString();
                        templateDBHelper.Type = reader.GetInt32(2);
                        templateDBHelper.Name = reader[3].ToString();
                        // A missing Betrag, Konto or KontoHaben becomes 0, and 0 is written back
                        // as NULL below, so NULL and 0 are treated alike.
                        templateDBHelper.Betrag = reader.GetNDouble(4).GetValueOrDefault();
                        templateDBHelper.Konto = reader.GetNInt32(5).GetValueOrDefault();
                        templateDBHelper.Buchtext = reader[6].ToString();
                        templateDBHelper.KontoHaben = reader.GetNInt32(7).GetValueOrDefault();
                        gebuchteTemplates.Add(templateDBHelper);
                    }

                    using (DbCommand hCommand2 = GetNewCommandObject())
                    using (DbConnection hConnection2 = OpenConnection("pool"))
                    {
                        hCommand2.Connection = hConnection2;
                        using (DbTransaction hTransaction = hConnection2.BeginTransaction())
                        {
                            hCommand2.Transaction = hTransaction;

                            // The status checks run in a fixed order so that one row can change
                            // status and be handled in the same pass. A C row without a matching
                            // pool template becomes N and is inserted, and an N row with a match
                            // becomes C and is updated. Rows with any other status are skipped.
                            foreach (TemplateDBHelper templ in gebuchteTemplates)
                            {
                                // correct status according to pool
                                if (templ.Status == "C")
                                {
                                    hCommand2.CommandText = "SELECT COUNT(*) FROM Template WHERE Type = " + GetSqlInt32(templ.Type) + " AND Name = " + GetSqlString(templ.Name);
                                    int count = GetIntFromExecuteScalar(hCommand2);
                                    if (count == 0) // wenn es nichts zu ändern gibt, einfügen
                                        templ.Status = "N";
                                }
                                // Errors from the delete are ignored, and the row is not processed
                                // further.
                                if (templ.Status == "D")
                                {
                                    try
                                    {
                                        hCommand2.CommandText = "DELETE FROM Template WHERE Type = " + GetSqlInt32(templ.Type) + " AND Name = " + GetSqlString(templ.Name);
                                        hCommand2.ExecuteNonQuery();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    continue;
                                }
                                if (templ.Status == "N")
                                {
                                    hCommand2.CommandText = "SELECT COUNT(*) FROM Template WHERE Type = " + GetSqlInt32(templ.Type) + " AND Name = " + GetSqlString(templ.Name);
                                    int count = GetIntFromExecuteScalar(hCommand2);
                                    if (count > 0) // wenn schon vorhanden, updaten
                                        templ.Status = "C";
                                    if (templ.Status == "N")
                                    {
                                        // Betrag is held in hundredths and divided by 100, e.g.
                                        // 1250 becomes 12.50; zero amounts and zero accounts are
                                        // written as NULL.
                                        hCommand2.CommandText =
                                    "INSERT INTO Template (Name, Amount, Konto, Buchungstext, Type, KontoHaben) VALUES (" +
                                    GetSqlString(templ.Name) + ", " + (templ.Betrag == 0 ? "NULL" : GetSqlDecimal(Convert.ToDecimal(templ.Betrag / 100))) + ", " +
                                    (templ.Konto == 0 ? "NULL" : GetSqlInt32(templ.Konto)) + ", " + GetSqlString(templ.Buchtext) + ", " +
                                    GetSqlInt32(templ.Type) + ", " + (templ.KontoHaben == 0 ? "NULL" : GetSqlInt32(templ.KontoHaben)) + ")";
                                        hCommand2.ExecuteNonQuery();
                                    }
                                }
                                if (templ.Status == "C")
                                {
                                    hCommand2.CommandText =
                                    "UPDATE Template SET Amount = " + (templ.Betrag == 0 ? "NULL" : GetSqlDecimal(Convert.ToDecimal(templ.Betrag / 100))) +
                                    ", Konto = " + (templ.Konto == 0 ? "NULL" : GetSqlInt32(templ.Konto)) + ", Buchungstext = " + GetSqlString(templ.Buchtext) +
                                    ", KontoHaben = " + (templ.KontoHaben == 0 ? "NULL" : GetSqlInt32(templ.KontoHaben)) +
                                    " WHERE Type = " + GetSqlInt32(templ.Type) + " AND Name = " + GetSqlString(templ.Name);
                                    hCommand2.ExecuteNonQuery();
                                }
                            }
                            // All pool changes are committed together after every source row has
                            // been handled.
                            hTransaction.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole Template table with listTemplates: all rows are deleted first on one
        /// connection, then each template is inserted inside one transaction that is committed
        /// after the last insert.
        /// </summary>
        public override void SaveTemplates(LinkedList<Template> listTemplates)
        {
            using (DbCommand delcmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            {
                delcmd.Connection = hConnection;
                delcmd.CommandText = "DELETE FROM Template";
                delcmd.ExecuteNonQuery();
            }

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection hConnection = OpenConnection("pool"))
            using (DbTransaction hTransaction = hConnection.BeginTransaction())
            {
                cmd.Connection = hConnection;
                cmd.Transaction = hTransaction;

                foreach (Template templ in listTemplates)
                {
                    // Unlike UpdateTemplates, values are written as they are: Amount, Konto and
                    // KontoHaben are passed to the formatting helpers directly, and Type is stored
                    // as its integer value.
                    cmd.CommandText =
                        "INSERT INTO Template (Name, Amount, Konto, Buchungstext, Type, KontoHaben) VALUES (" +
                        GetSqlString(templ.Name) + ", " + GetSqlDecimal(templ.Amount) + ", " + GetSqlInt32(templ.Konto) + ", " +
                        GetSqlString(templ.Buchungstext) + ", " + GetSqlInt32((int)templ.Type) + ", " + GetSqlInt32(templ.KontoHaben) + ")";
                    cmd.ExecuteNonQuery();
                }
                hTransaction.Commit();
            }
        }

        /// <summary>
        /// Looks strPeriode up in the map returned by GetAllPerioden and returns -1 when the period
        /// is not in it.
        /// </summary>
        public override int GetMonthYearFromPeriode(string strPeriode) =>
            GetAllPerioden().TryGetValue(strPeriode, out int value)
                ? value
                : -1;
    }
}
