/*
 * Reads and writes the pool database (the "pool" connection) and the per-year accounting databases
 * ("fibu" plus a year) for pools, their editors, application options, master-data pools, and
 * client, office and tax-office details. Methods that touch a database open their own connection
 * and command, build SQL text by joining values formatted through the GetSql* helpers, and dispose
 * both through using blocks before returning. Accounting reads use m_iLastFibuDbYear unless a year
 * is passed in, while GetAllPerioden walks every year from GetAvailableFibuYears and caches the
 * result in m_CurrentFibuYearPerioden. The client e-mail address flows both ways:
 * SaveApplicationOptions copies it into the accounting database, and GetApplicationOptions falls
 * back to that database and then to an INI value when the options row has none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;

using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// Abstrakte Oberklasse für eine Datenbanktyp-Implementation, die mit ADO.NET arbeitet.
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region Bearbeiter

        /// <summary>
        /// Deletes the editor row whose Kuerzel matches and asserts that exactly one row was
        /// removed, so a missing or duplicated Kuerzel trips the assertion instead of being
        /// reported through a return value. Rows in PoolBearbeiter that reference this editor are
        /// not touched here.
        /// </summary>
        public override void DeleteBearbeiter(Bearbeiter hBearbeiter)
        {
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "DELETE FROM Bearbeiter WHERE Kuerzel=" + GetSqlString(hBearbeiter.Kuerzel);
                    int iRecAffected = cmd.ExecuteNonQuery();

                    UtilCol.Assert(iRecAffected == 1);
                }
            }
        }
        #endregion

        #region Pools
        /// <summary>
        /// Writes the pool and then rewrites its editor list, all on one connection and one command
        /// object. An ID of -1 marks a pool not yet stored: it is inserted and the generated key is
        /// written back into hPool.ID, so a second call with the same object updates instead of
        /// inserting again. Any other ID updates the existing row and asserts that exactly one row
        /// matched.
        /// </summary>
        public override void SavePool(Pool hPool)
        {
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;

                    if (hPool.ID != -1)
                    {
                        // KasseKonto and BankKonto are stored by their Sachkonto number, or as SQL
                        // NULL when the pool has no such account. PoolType is cast to byte before
                        // formatting, so its value must fit 0 to 255. This column list mirrors the
                        // INSERT below, so a new column has to be added to both.
                        cmd.CommandText = "UPDATE Pool SET "
                            + " Name = " + GetSqlString(hPool.Name)
                            + ", AngelegtVon = " + GetSqlString(hPool.AngelegtVon)
                            + ", AngelegtUm = " + GetSqlDateTime(hPool.AngelegtUm)
                            + ", BearbeitetVon = " + GetSqlString(hPool.BearbeitetVon)
                            + ", BearbeitetUm = " + GetSqlDateTime(hPool.BearbeitetUm)
                            + ", GeschlossenUm = " + GetSqlDateTime(hPool.GeschlossenUm)
                            + ", GesendetUm = " + GetSqlDateTime(hPool.GesendetUm)
                            + ", OnlineUm = " + GetSqlDateTime(hPool.OnlineUm)
                            + ", EmpfangenUm = " + GetSqlDateTime(hPool.EmpfangenUm)
                            + ", Monat = " + GetSqlInt32(hPool.Monat)
                            + ", Nummer = " + GetSqlInt32(hPool.Nummer)
                            + ", KasseKonto = " + (hPool.KasseKonto == null ? "NULL" : GetSqlInt32(hPool.KasseKonto.Sachkonto))
                            + ", PoolType = " + GetSqlInt32((byte)hPool.PoolType)
                            + ", BankKonto = " + (hPool.BankKonto == null ? "NULL" : GetSqlInt32(hPool.BankKonto.Sachkonto))
                            + " WHERE ID=" + GetSqlInt32(hPool.ID);

                        int iRecAffected = cmd.ExecuteNonQuery();
                        UtilCol.Assert(iRecAffected == 1);
                    }
                    else
                    {
                        cmd.CommandText = "INSERT INTO Pool ( "
                            + "Name, "
                            + "AngelegtVon, "
                            + "AngelegtUm, "
                            + "BearbeitetVon, "
                            + "BearbeitetUm, "
                            + "GeschlossenUm, "
                            + "GesendetUm, "
                            + "OnlineUm, "
                            + "EmpfangenUm, "
                            + "Monat, "
                            + "Nummer, "
                            + "KasseKonto, "
                            + "PoolType, "
                            + "BankKonto )"
                            + "VALUES ("
                            + GetSqlString(hPool.Name) + ", "
                            + GetSqlString(hPool.AngelegtVon) + ", "
                            + GetSqlDateTime(hPool.AngelegtUm) + ", "
                            + GetSqlString(hPool.BearbeitetVon) + ", "
                            + GetSqlDateTime(hPool.BearbeitetUm) + ", "
                            + GetSqlDateTime(hPool.GeschlossenUm) + ", "
                            + GetSqlDateTime(hPool.GesendetUm) + ", "
                            + GetSqlDateTime(hPool.OnlineUm) + ", "
                            + GetSqlDateTime(hPool.EmpfangenUm) + ", "
                            + GetSqlInt32(hPool.Monat) + ", "
                            + GetSqlInt32(hPool.Nummer) + ", "
                            + (hPool.KasseKonto == null ? "NULL" : GetSqlInt32(hPool.KasseKonto.Sachkonto)) + ", "
                            + GetSqlInt32((byte)hPool.PoolType) + ", "
                            + (hPool.BankKonto == null ? "NULL" : GetSqlInt32(hPool.BankKonto.Sachkonto))
                            + ")";

                        int iRecAffected = cmd.ExecuteNonQuery();
                        UtilCol.Assert(iRecAffected == 1);

                        // The new key is read through the same command on the same open connection
                        // right after the insert. It must come before the editor rows below, which
                        // use hPool.ID as their pool reference.
                        hPool.ID = GetSqlLastInsertedRowID(cmd);
                    }

                    // Bearbeiter des Pools
                    cmd.CommandText = "DELETE FROM PoolBearbeiter WHERE PoolID=" + GetSqlInt32(hPool.ID);
                    cmd.ExecuteNonQuery();

                    // The editor list is replaced, not merged: all rows of this pool were deleted
                    // just above, and then one row is inserted for each entry. An empty list
                    // leaves the pool with no editors. These statements are not wrapped in a
                    // transaction.
                    foreach (string strBearbeiter in hPool.Bearbeiter)
                    {
                        cmd.CommandText = "INSERT INTO PoolBearbeiter (PoolID, BearbeiterKuerzel) VALUES ("
                            + GetSqlInt32(hPool.ID) + ", "
                            + GetSqlString(strBearbeiter)
                            + ")";

                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Adds no locking of its own and simply calls SavePool. Each SavePool call opens its own
        /// connection and command, so calls share no command state here.
        /// </summary>
        public override void SavePoolThreadSafe(Pool hPool)
        {
            SavePool(hPool);
        }

        /// <summary>
        /// Holt das LK eines Kürzels aus der Datenbank.
        /// Wurde das LK nicht gefunden, wird das Kürzel zurückgegeben.
        /// </summary>
        /// <param name="LK">Das Kürzel des Landes</param>
        /// <returns>Das Land des Kürzels</returns>
        public override string GetLandFromKuerzel(string LK)
        {
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "SELECT Land FROM LK WHERE Kuerzel = " +
                        GetSqlString(LK);
                    // Only the first matching row is read. If no row matches, control falls
                    // through to returning the input code unchanged. A NULL Land gives an empty
                    // string, not the code.
                    using (DbDataReader reader = cmd.ExecuteReader())
                        if (reader.Read())
                            return reader[0].ToString();
                }
            }
            return LK;
        }

        /// <summary>
        /// Deletes a pool in stages on one connection: its bookings in PoolBuchung inside a retried
        /// transaction, then the OP consistency check, then the pool row itself. The pool row
        /// delete is outside that transaction, so if it fails the bookings stay deleted.
        /// </summary>
        public override void DeletePool(Pool hPool)
        {
            using (DbConnection conn = OpenConnection("pool"))
            {
                // The delete is retried while RetryAfterSQLFailed allows it. Each attempt runs in
                // its own transaction that is rolled back on failure. A failure that is not
                // retried is passed on to the caller, so the pool row below is not deleted.
                do
                {
                    using (DbCommand cmd = GetNewCommandObject())
                    {
                        // A new command and transaction are made for each attempt. The using
                        // blocks dispose them before the loop repeats, so a retry never reuses a
                        // rolled-back transaction.
                        using (DbTransaction trans = conn.BeginTransaction())
                        {
                            cmd.Connection = conn;
                            cmd.Transaction = trans;

                            bool bSuccess = false;
                            try
                            {
                                cmd.Connection = conn;
                                cmd.CommandText = "DELETE FROM PoolBuchung WHERE PoolID=" + GetSqlInt32(hPool.ID);
                                cmd.ExecuteNonQuery();

                                trans.Commit();
                                bSuccess = true;
                            }
                            catch (Exception ex)
                            {
                                trans.Rollback();

                                // A continue inside a do-while jumps to the while (true) test and
                                // starts another attempt, skipping the log line and the break. The
                                // loop ends only when the delete commits or when
                                // RetryAfterSQLFailed returns false and the exception is rethrown.
                                if (RetryAfterSQLFailed(ex))
                                    continue;
                                throw;
                            }
                            // Löschen der Buchungen protokollieren
                            UtilCol.Log.WriteMessage("DELETE FROM PoolBuchung WHERE PoolID=" + hPool.ID.ToString() + (bSuccess ? string.Empty : " (failed)"));

                            break;
                        }
                    }
                } while (true);

                // This runs only after the bookings were removed.
                CheckIfOPChangesStillValidAfterPoolChange();

                // Pool löschen
                using (DbCommand cmd = GetNewCommandObject())
                {
                    // This delete is not retried and runs without a transaction. An exception here
                    // reaches the caller after the bookings were already committed as deleted. The
                    // assertion expects exactly one pool row with this ID.
                    cmd.Connection = conn;
                    cmd.CommandText = "DELETE FROM Pool WHERE ID=" + GetSqlInt32(hPool.ID);
                    int iRecAffected = cmd.ExecuteNonQuery();

                    UtilCol.Assert(iRecAffected == 1);
                    UtilCol.Log.WriteMessage("DELETE FROM Pool WHERE ID=" + hPool.ID.ToString());
                }
            }
        }

        #endregion

        #region Optionen
        /// <summary>
        /// Builds the options object from the first row of Optionen, then fills in the client
        /// e-mail from fallbacks and the sender address from the INI. MandantPath is not read from
        /// the table; it is copied from this instance.
        /// </summary>
        public override ApplicationOptions GetApplicationOptions()
        {
            ApplicationOptions hOptions = new ApplicationOptions() { MandantPath = this.MandantPath };

            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;
                    // The reader is accessed by ordinal, so the column order of this SELECT must
                    // match the indexes 0 to 19 below; a new column is appended here and read at
                    // the next index. Boolean and integer columns are read with typed getters, so
                    // a NULL in any of them other than OPRatingPoints makes the reader throw.
                    cmd.CommandText = "SELECT ArchivPath, PoolArchivPath, OfficeID, MandantID, MandantCode, AllowAllAsErloeskonto, AllowAllAsKostenkonto, AutoPaymentBlock, WarnMissingKSKT, SEPAGlaeubigerID, SEPAVersion, SEPAUseNoBtchBook, SEPAVerwendungszweckZeile, SmallinvoiceLastPool, UseSmallInvoiceService, SmallInvoiceAPIToken, EAKonto, OPRatingPoints, AllowMultiBankPoolInMonth, MandantEMail FROM Optionen";
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            hOptions.ArchivPath = reader[0].ToString();
                            hOptions.PoolArchivPath = reader[1].ToString();
                            hOptions.OfficeID = reader[2].ToString();
                            hOptions.MandantID = reader[3].ToString();
                            hOptions.MandantCode = reader[4].ToString();
                            hOptions.AllowAllAsErloeskonto = reader.GetBoolean(5);
                            hOptions.AllowAllAsKostenkonto = reader.GetBoolean(6);
                            hOptions.AutoPaymentBlock = reader.GetBoolean(7);
                            hOptions.WarnMissingKSKT = reader.GetBoolean(8);
                            hOptions.SEPAGlaeubigerID = reader[9].ToString();
                            hOptions.SEPAVersion = reader.GetInt32(10);
                            hOptions.SEPAUseNoBtchBook = reader.GetBoolean(11);
                            hOptions.SEPAVerwendungszweckZeile = reader[12].ToString();
                            hOptions.SmallinvoiceLastPool = reader.GetInt32(13);
                            hOptions.UseSmallInvoiceService = reader.GetBoolean(14);
                            hOptions.SmallInvoiceAPIToken = reader[15].ToString();
                            hOptions.EAKonto = reader.GetInt32(16);
                            // OPRatingPoints is the only column read as nullable: a NULL in the
                            // table becomes 3, while any stored value, including 0, is kept.
                            hOptions.OPRatingPoints = reader.GetNInt32(17) ?? 3;
                            hOptions.AllowMultiBankPoolInMonth = reader.GetBoolean(18);
                            hOptions.MandantMail = reader[19].ToString();
                        }
                        else
                        {
                            // With no options row, the four flags are set to false explicitly.
                            // Every other property, MandantID included, keeps what the
                            // ApplicationOptions constructor gave it, and the FIL_D24 lookup below
                            // receives that MandantID.
                            hOptions.AllowAllAsErloeskonto = false;
                            hOptions.AllowAllAsKostenkonto = false;
                            hOptions.AutoPaymentBlock = false;
                            hOptions.WarnMissingKSKT = false;
                        }
                    }
                }
            }

            // Versuchen zu schauen, ob es eine neuere EMailAdresse gibt

            if (string.IsNullOrEmpty(hOptions.MandantMail))
            {
                // E-mail Adress steht nicht in den DocFlow-Optionen
                // Versuche, E-mail Adresse aus FiBu-Datenbank auszulesen

                hOptions.MandantMail = GetFibuEMailMandant(hOptions.MandantID);

                // The fallback order is the MandantEMail column of Optionen, then the MAIL column
                // of FIL_D24 in the latest accounting year for this MandantID, then the INI key.
                // Each step runs only when the previous one gave null or an empty string.
                if (string.IsNullOrEmpty(hOptions.MandantMail))
                {
                    // letzter Versuch - aus der FiBu-INI auszulesen
                    hOptions.MandantMail = GetINI("mandant.mandant.mandmail");
                }
            }

            // CustomerMail is taken from the INI on every call, whether or not the options row
            // exists and whatever the client address fallbacks produced.
            hOptions.CustomerMail = GetINI("mandant.mandant.mandmailfrom");

            return hOptions;
        }

        /// <summary>
        /// Saves options by replacing the whole Optionen row inside one transaction. When a client
        /// e-mail is set, it then copies that address into the latest accounting database in two
        /// places. Those two updates run on their own connections after the options transaction has
        /// committed, so a failure there leaves the new options row in place.
        /// </summary>
        public override void SaveApplicationOptions(Options hOptions)
        {
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    using (DbTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            cmd.Connection = conn;
                            cmd.Transaction = trans;

                            // The options table holds at most one row. It is emptied and refilled
                            // inside one transaction. Any failure rolls back and is passed on to
                            // the caller.
                            cmd.CommandText = "DELETE FROM Optionen";
                            cmd.ExecuteNonQuery();

                            // StoredArchivPath and StoredPoolArchivPath are written here, while
                            // GetApplicationOptions fills ArchivPath and PoolArchivPath from the
                            // same columns. The column list must stay in step with the values and
                            // with the columns GetApplicationOptions selects, so both methods
                            // change together.
                            cmd.CommandText = "INSERT INTO Optionen "
                                + "(ArchivPath, PoolArchivPath, OfficeID, MandantID, MandantCode, AllowAllAsErloeskonto, AllowAllAsKostenkonto,"
                                + " AutoPaymentBlock, WarnMissingKSKT, SEPAGlaeubigerID, SEPAVersion, SEPAUseNoBtchBook, SEPAVerwendungszweckZeile, SmallinvoiceLastPool, UseSmallInvoiceService, SmallInvoiceAPIToken, EAKonto, OPRatingPoints, AllowMultiBankPoolInMonth, MandantEMail) "
                                + "VALUES ("
                                + GetSqlString(hOptions.StoredArchivPath) + ", "
                                + GetSqlString(hOptions.StoredPoolArchivPath) + ", "
                                + GetSqlString(hOptions.OfficeID) + ", "
                                + GetSqlString(hOptions.MandantID) + ", "
                                + GetSqlString(hOptions.MandantCode) + ", "
                                + GetSqlBoolean(hOptions.AllowAllAsErloeskonto) + ", "
                                + GetSqlBoolean(hOptions.AllowAllAsKostenkonto) + ", "
                                + GetSqlBoolean(hOptions.AutoPaymentBlock) + ", "
                                + GetSqlBoolean(hOptions.WarnMissingKSKT) + ", "
                                + GetSqlString(hOptions.SEPAGlaeubigerID) + ", "
                                + GetSqlInt32(hOptions.SEPAVersion) + ", "
                                + GetSqlBoolean(hOptions.SEPAUseNoBtchBook) + ", "
                                + GetSqlString(hOptions.SEPAVerwendungszweckZeile) + ", "
                                + GetSqlInt32(hOptions.SmallinvoiceLastPool) + ", "
                                + GetSqlBoolean(hOptions.UseSmallInvoiceService) + ", "
                                + GetSqlString(hOptions.SmallInvoiceAPIToken) + ", "
                                + GetSqlInt32(hOptions.EAKonto) + ", "
                                + GetSqlInt32(hOptions.OPRatingPoints) + ", "
                                + GetSqlBoolean(hOptions.AllowMultiBankPoolInMonth) + ", "
                                + GetSqlString(hOptions.MandantMail)
                                + ")";

                            cmd.ExecuteNonQuery();
                            trans.Commit();
                        }
                        catch (Exception)
                        {
                            trans.Rollback();
                            throw;
                        }

                    }
                }
            }

            // Schreibe EMail-Adresse in FiBu-Mandanten-Datenbank

            if (!string.IsNullOrEmpty(hOptions.MandantMail))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    // m_iLastFibuDbYear picks the accounting database, so only that year's INI
                    // table and FIL_D24 row are updated and other years keep their old address. If
                    // the INI key does not exist, the UPDATE changes zero rows and no row is
                    // inserted.
                    using (DbConnection conn = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                    {
                        cmd.Connection = conn;

                        cmd.CommandText = "UPDATE INI SET inival = " + GetSqlString(hOptions.MandantMail)
                            +  " WHERE inikey = " + GetSqlString("mandant.mandant.mandmail");
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            if (!string.IsNullOrEmpty(hOptions.MandantMail))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    using (DbConnection conn = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                    {
                        cmd.Connection = conn;

                        // Writes the same address into FIL_D24 for the row whose D24ID equals
                        // MandantID, which is the row GetFibuEMailMandant reads back. MandantID is
                        // a string here and is formatted through GetSqlInt32.
                        cmd.CommandText = "UPDATE FIL_D24 SET MAIL = " + GetSqlString(hOptions.MandantMail)
                            + " WHERE D24ID = " + GetSqlInt32(hOptions.MandantID);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion
        #region Stammdaten-Buchungen
        /// <summary>
        /// Holt die ID des aktuellen Stammdatenpools.
        /// Ist kein Pool vorhanden, wird -1 zurückgegeben.
        /// </summary>
        /// <returns>ID des aktuellen Stammdatenpools</returns>
        public override int GetCurrentStammdatenPoolID()
        {
            // The open master-data pool is the one whose GesendetUm is still NULL. If several are
            // open, the first row the database returns is used. If none is open, -1 is returned,
            // which callers can test before calling CreateStammdatenPool.
            int id = -1;
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "SELECT ID FROM StammdatenPool WHERE GesendetUm IS NULL";

                    using (DbDataReader reader = cmd.ExecuteReader())
                        if (reader.Read())
                            id = reader.GetInt32(0);
                }
            }
            return id;
        }

        /// <summary>
        /// Erstellt einen neuen Stammdatenpool und gibt die ID zurück.
        /// </summary>
        /// <returns>ID des Stammdatenpools</returns>
        public override int CreateStammdatenPool()
        {
            // Inserts a pool with GesendetUm NULL, which makes it the open pool that
            // GetCurrentStammdatenPoolID finds, and returns its generated key read through the
            // same command and connection. Nothing here checks whether another open pool already
            // exists.
            using (DbConnection conn = OpenConnection("pool"))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "INSERT INTO StammdatenPool (GesendetUm) VALUES (NULL)";
                    cmd.ExecuteNonQuery();

                    return this.GetSqlLastInsertedRowID(cmd);
                }
            }
        }

        /// <summary>
        /// Schließt den gegenwärtigen Stammdatenpool ab.
        /// </summary>
        public override void CloseStammdatenPool()
        {
            // Stamps the current local time into GesendetUm of every pool still open. Afterwards
            // GetCurrentStammdatenPoolID returns -1 until CreateStammdatenPool is called again.
            // With no open pool the update changes nothing.
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "UPDATE StammdatenPool SET GesendetUm = " + GetSqlDateTime(DateTime.Now) +
                        " WHERE GesendetUm IS NULL";
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion


       

        #region Davon Üebrnehmen

        /// <summary>
        /// Returns a map from each PERIODE code to a number made of year times 100 plus month,
        /// built from the PERIODE tables of every available accounting year. The map is cached in
        /// m_CurrentFibuYearPerioden and the same instance is returned to every caller, so later
        /// changes in the databases are not seen while the cache holds entries.
        /// </summary>
        public override Dictionary<string, int> GetAllPerioden()
        {
            List<int> lFibuYears = GetAvailableFibuYears();

            if(m_CurrentFibuYearPerioden == null)
            {
                m_CurrentFibuYearPerioden = new Dictionary<string, int>();
            }

            // The cache is filled only while it is empty. If no accounting database yields a
            // usable period, it stays empty and the next call scans every year again.
            if(m_CurrentFibuYearPerioden.Count == 0)
            {
                foreach (int year in lFibuYears)
                {
                    using (DbConnection connFibu = OpenConnection("fibu" + year.ToString()))
                    {
                        using (DbCommand cmd = GetNewCommandObject())
                        {
                            cmd.Connection = connFibu;
                            cmd.CommandText = "SELECT VON, PERIODE FROM PERIODE";

                            using (DbDataReader readerFibu = cmd.ExecuteReader())
                            {
                                while (readerFibu.Read())
                                {
                                    // Rows with NULL in VON or PERIODE are skipped. Years are read
                                    // in list order and the indexer overwrites existing keys, so a
                                    // PERIODE code found in several years keeps the value from the
                                    // last year read.
                                    if (!readerFibu.IsDBNull(0) && !readerFibu.IsDBNull(1))
                                    {
                                        string iPeriode = readerFibu[1].ToString();
                                        int iYearAndMonth = Convert.ToInt32(readerFibu[0].ToString());
                                        // VON is parsed as a number whose last two digits are the
                                        // year and the two before them the month; the leading
                                        // digits are dropped. For VON 150324, 150324 % 100 = 24
                                        // gives the year and (150324 / 100) % 100 = 1503 % 100 = 3
                                        // gives the month, so the stored value is MakeFullYear(24)
                                        // * 100 + 3.
                                        m_CurrentFibuYearPerioden[iPeriode] = UtilCol.MakeFullYear(iYearAndMonth % 100) * 100 + (iYearAndMonth / 100) % 100;
                                    }
                                }
                            }

                        }
                    }
                }
            }

            return m_CurrentFibuYearPerioden;
        }

        /// <summary>
        /// Finds the accounting period that contains the date dt in the latest year's PERIODE
        /// table. A four-character PERIODE code found there is returned as full year times 100 plus
        /// month. Otherwise the fallback query decides: -1 when dt lies before the start of the
        /// earliest period, 1 when it does not. If that query returns no row, the value parsed last
        /// in the first loop, or the default 1, is returned.
        /// </summary>
        public virtual int GetPeriode(DateTime dt)
        {
            int iPeriode = 1;  // default: month 01/nn

            bool bFound = false;

            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection connFibu = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    cmd.Connection = connFibu;

                    // The query reads VON and BIS as day-month-year texts: the left two characters
                    // are the day, characters 3 and 4 the month, and the right two the year. It
                    // keeps periods with VON on or before dt and BIS on or after dt. Only
                    // two-digit years are compared, so for example VON 010324 means 1 March of
                    // year 24, and dates whose centuries differ but whose last two year digits
                    // match count as the same year.
                    int iYear = dt.Year % 100;
                    int iMonth = dt.Month;
                    int iDay = dt.Day;

// @cond Doxygen_Suppress
                    
                    cmd.CommandText = "SELECT PERIODE FROM PERIODE WHERE PERIODE IS NOT NULL AND ("
                        + GetSqlIntCast(GetSqlRight("VON", 2)) + "< " + GetSqlInt32(iYear)
                                // von Jahr OK, aber Monat falsch
                        + " OR (" + GetSqlIntCast(GetSqlRight("VON", 2)) + "= " + GetSqlInt32(iYear)
                        + " AND " + GetSqlIntCast(GetSqlSubstr("VON",3, 2)) + "< " + GetSqlInt32(iMonth)
                                // Jahr und Monat OK, aber Tag größer als von
                        + ") OR (" + GetSqlIntCast(GetSqlRight("VON", 2)) + "= " + GetSqlInt32(iYear)
                        + " AND " + GetSqlIntCast(GetSqlSubstr("VON", 3, 2)) + "= " + GetSqlInt32(iMonth)
                        + " AND " + GetSqlIntCast(GetSqlLeft("VON", 2)) + "<= " + GetSqlInt32(iDay)

                        + ")) AND("

                        + GetSqlIntCast(GetSqlRight("BIS", 2)) + "> " + GetSqlInt32(iYear)      // bis limit Jahr OK
                        + " OR (" + GetSqlIntCast(GetSqlRight("BIS", 2)) + "= " + GetSqlInt32(iYear)   // bis Jahr OK aber Monat
                        + " AND " + GetSqlIntCast(GetSqlSubstr("BIS", 3, 2)) + "> " + GetSqlInt32(iMonth)
                        + ") OR (" + GetSqlIntCast(GetSqlRight("BIS", 2)) + "= " + GetSqlInt32(iYear) // bis limit Jahr OK Monat OK aber Tag
                        + " AND " + GetSqlIntCast(GetSqlSubstr("BIS", 3, 2)) + "= " + GetSqlInt32(iMonth)
                        + " AND " + GetSqlIntCast(GetSqlLeft("BIS", 2)) + ">= " + GetSqlInt32(iDay)

                        + ")) AND PERIODE IS NOT NULL AND VON IS NOT NULL AND BIS IS NOT NULL";

// @cond Doxygen_Suppress
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // Every row read overwrites iPeriode with its numeric value, but only a
                        // code of exactly four characters stops the loop. The query has no ORDER
                        // BY, so when several four-character codes match, the first one the
                        // database returns wins.
                        while (reader.Read() && !bFound)
                        {
                            string str = reader[0].ToString();
                            iPeriode = Convert.ToInt32(str);
                            if (reader[0].ToString().Length == 4)
                            {
                                // neue Periode gefunden
                                bFound = true;
                                // A four-character code is read as a two-digit year followed by a
                                // month. For "2403", 2403 / 100 = 24 goes through MakeFullYear and
                                // 2403 % 100 = 3 is added, giving MakeFullYear(24) * 100 + 3.
                                iPeriode = UtilCol.MakeFullYear(iPeriode / 100) * 100 + (iPeriode % 100);
                            }
                        }
                    }

                    // wenn kein gültiger Eintrag in fibu-Datenbank gefunden wird, neuste Periode nehmen, wenn 
                    // diese größer dt.Year/dt.Month/dt.Day ist
                    if (!bFound)
                    {
                        // The fallback reads VON of the first period when ordered by PERIODE, with
                        // the statement wrapped by GetSqlLimit, and only its first row is used. It
                        // reuses the same command, which works because the previous reader was
                        // disposed when its using block ended.
                        cmd.CommandText = GetSqlLimit("VON FROM PERIODE WHERE PERIODE IS NOT NULL AND VON IS NOT NULL AND BIS IS NOT NULL ORDER BY PERIODE");
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // gesucht ist nun der alte Monat (1/nn)
                                string str = reader[0].ToString();
                                // VON is decoded as day, month and two-digit year. For 150324,
                                // 150324 % 100 = 24 is the year before MakeFullYear, (150324 /
                                // 100) % 100 = 3 is the month, and 150324 / 10000 = 15 is the day.
                                int iPeriodeOld = Convert.ToInt32(str);

                                int iYeargueltigVon = iPeriodeOld % 100;
                                iYeargueltigVon = UtilCol.MakeFullYear(iYeargueltigVon);
                                int iMonthgueltigVon = (iPeriodeOld / 100) % 100;
                                int iDaygueltigVon = iPeriodeOld / 10000;

                                // If the earliest start date lies after dt, the date comes before
                                // all known periods and -1 is returned. Otherwise dt is on or
                                // after that start but matched no four-character code, and 1 is
                                // returned. The full dt.Year is compared with the expanded year.
                                if ((iYeargueltigVon > dt.Year) || (iYeargueltigVon == dt.Year && iMonthgueltigVon > dt.Month) ||
                                    (iYeargueltigVon == dt.Year && iMonthgueltigVon == dt.Month && iDaygueltigVon > dt.Day))
                                {
                                    // Datum  nach links mit -1 abschließen
                                    iPeriode = -1;
                                }
                                else
                                {
                                    iPeriode = 1;
                                }
                            }
                        }
                    }


// @endcond
                }
            }

            return iPeriode;
        }
        /// <summary>
        /// Gibt ein Belegnummer-Information-Objekt für FiBu-Dokumente aus der FiBu-Datenbank
        /// zurück.
        /// </summary>
        /// <returns>Information-Objekt für FiBu-Dokumente</returns>
        public override List<DocFibu> GetDocFibu(int iYear)
        {
            // Reads the document records of one accounting year. The try block covers the whole
            // read, so any exception, such as a missing table, a short PERIODE or a NULL number,
            // ends reading without notice and the documents collected so far are returned.
            List<DocFibu> ltlFiles = new List<DocFibu>();
            using (DbConnection connFibu = OpenConnection("fibu" + iYear.ToString()))
            {
                try
                {
                    using (DbCommand cmdFibu = GetNewCommandObject())
                    {
                        cmdFibu.Connection = connFibu;
                        // Rows whose STATUS is NULL or empty are excluded in SQL, with LEN used as
                        // the length function.
                        cmdFibu.CommandText = "SELECT PERIODE, BUCHNR, HD, STATUS, POOLBUCHNR, POOLID FROM DOK_FIBU WHERE STATUS IS NOT NULL AND LEN(STATUS) > 0";

                        using (DbDataReader readerFibu = cmdFibu.ExecuteReader())
                        {
                            while (readerFibu.Read())
                            {
                                // Neues FiBu-Dokument-Objekt erzeugen
                                DocFibu fibu = new DocFibu();

                                // String der Periode erhalten und zuteilen
                                int iStrYear = Convert.ToInt32(readerFibu[0].ToString().Substring(0, 2));
                                // PERIODE is split as text: the first two characters are the year
                                // and the rest is the month. For "2403" the year becomes
                                // MakeFullYear(24) as text and the month stays the string "03",
                                // leading zero kept. A PERIODE shorter than two characters makes
                                // Substring throw, which the catch below absorbs.
                                iStrYear = UtilCol.MakeFullYear(iStrYear);


                                fibu.strYear = iStrYear.ToString();
                                fibu.strMonth = readerFibu[0].ToString().Substring(2);

                                // Belegnummer erhalten und zuteilen
                                fibu.iBuchNummer = readerFibu.GetInt32(1);

                                // Bestimmen ob es sich um das HD der FiBu-Belegnummer handelt
                                fibu.bHauptdokument = (readerFibu.GetInt32(2) != 0);

                                // Status des FiBu-Dokuments erhalten und zuteilen
                                fibu.strStatus = readerFibu[3].ToString();

                                // POOLBUCHNR and POOLID are read as floating-point values and
                                // truncated toward zero by the int cast, so 12.0 becomes 12. The
                                // provider must return these columns as double for GetDouble to
                                // succeed.
                                fibu.iPoolBuchNummer = (int)readerFibu.GetDouble(4);
                                fibu.iPoolID = (int)readerFibu.GetDouble(5);

                                // Füge das neue FiBu-Dokument-Objekt zu der Objekt-Liste hinzu
                                ltlFiles.Add(fibu);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Es ist ein Fehler aufgetreten
                }
            }
            return ltlFiles;
        }

        /// <summary>
        /// Versucht die Mail für den angegeben Mandanten der FiBu-Datenbank zu ermitteln.
        /// </summary>
        /// <param name="iD24ID">Mandanten-ID</param>
        /// <returns>FiBu-Mandant-E-Mail</returns>
        public override string GetFibuEMailMandant(string iD24ID)
        {
            // Returns the MAIL value of the FIL_D24 row for the given ID in the latest accounting
            // database. It gives an empty string when the ID is null, the table does not exist or
            // no row matches. The string ID is formatted through GetSqlInt32 when the SQL is
            // built.
            string strMail = "";

            if (iD24ID == null)
                return strMail;
            
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection connFibu = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    if (CheckIfTableExists("FIL_D24", connFibu))
                    {
                        cmd.Connection = connFibu;
                        cmd.CommandText = "SELECT MAIL FROM FIL_D24 WHERE D24ID = " + GetSqlInt32(iD24ID);

                        using (DbDataReader readerFibu = cmd.ExecuteReader())
                        {
                            // The loop keeps overwriting strMail, so with several rows for one ID
                            // the last row returned wins. GetString here is a helper that takes
                            // the reader and an ordinal.
                            while (readerFibu.Read())
                                strMail = GetString(readerFibu, 0);
                        }
                    }
                }
            }

            return strMail;
        }

        /// <summary>
        /// Löscht die im Docflow gesetzte Mandant-E-Mail Adresse für einen Mandanten/Filiale.
        /// Hintergrund: Nach einem Programm-Update ist es wichtig, die richtigen E-Mail-Adressen zu verwenden,
        /// sonst meckert MandaDocs. Die im DocFlow-Optionen gespeicherte Mailadresse hat immer Vorrang.
        /// </summary>
        /// <param name="strD24ID">ID des Mandanten/Filiale</param>
        public override void ResetFibuMandantEMail(String strD24ID)
        {
            // Clears MandantEMail in the Optionen table of the pool database for the row with this
            // MandantID, so the next GetApplicationOptions falls back to the accounting database
            // and the INI. The variable connFibu opens "pool" here. Nothing happens when Optionen
            // does not exist.
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection connFibu = OpenConnection("pool"))
                {
                    if (CheckIfTableExists("Optionen", connFibu))
                    {
                        cmd.Connection = connFibu;
                        // The ID is compared as a string, matching how SaveApplicationOptions
                        // writes MandantID. A row whose MandantID is NULL is not matched, since an
                        // SQL equality with NULL is never true.
                        cmd.CommandText = "UPDATE Optionen SET MandantEMail = NULL"
                            + " WHERE MandantID = " + GetSqlString(strD24ID);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Collects evaluation names for one client branch from two tables of the given year's
        /// database, FILA_D24 first and then FILEAD24. A table that does not exist is skipped, so
        /// the list can be empty. The result lists FILA_D24 rows in database order followed by
        /// FILEAD24 rows.
        /// </summary>
        public override LinkedList<String> GetFibuFilialAuswertungen(int iYear, int iD24ID)
        {
            LinkedList<String> lstNamen = new LinkedList<string>();

            using (DbCommand cmd = GetNewCommandObject())
            {
                // Verbindung zur FiBu-Datenbank aufbauen
                using (DbConnection conn = OpenConnection("fibu" + iYear.ToString()))
                {
                    if (CheckIfTableExists("FILA_D24", conn))
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = "SELECT NAME, AUSWID FROM FILA_D24 WHERE D24ID = " + GetSqlInt32(iD24ID);
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string tmpName = "";
                                // AUSWID values 42, 43, 44 and 46 are replaced by fixed German
                                // labels and their NAME is ignored. Any other AUSWID uses NAME as
                                // stored, which becomes an empty string when NULL.
                                switch (reader.GetInt32(1))
                                {
                                    case 42:
                                        tmpName = "Anlagenverzeichnis";
                                        break;
                                    case 44:
                                        tmpName = "Gruppen Liste";
                                        break;
                                    case 46:
                                        tmpName = "Entwicklung";
                                        break;
                                    case 43:
                                        tmpName = "Stammblatt";
                                        break;
                                    default:
                                        tmpName = reader[0].ToString();
                                        break;
                                }
                                lstNamen.AddLast(tmpName);
                            }
                        }
                    }
                    // The same command object is reused after the first reader was disposed; only
                    // the command text changes.
                    if (CheckIfTableExists("FILEAD24", conn))
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = "SELECT NAME FROM FILEAD24 WHERE D24ID = " + GetSqlInt32(iD24ID);
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lstNamen.AddLast(reader[0].ToString());

                            }
                        }
                    }
                }
            }
            return lstNamen;
        }
        /// <summary>
        /// Gathers tax-office details from the latest accounting database: address and bank data
        /// from the rows with ID -6666 in ADRESSEN and BANK, then name and tax number from the
        /// first MANDANT row. Each part that finds no row leaves its fields at the values the
        /// Finanzamt constructor set.
        /// </summary>
        public override Objekte.Finanzen.Finanzamt GetFinanzamt()
        {
            Objekte.Finanzen.Finanzamt finanzamt = new Objekte.Finanzen.Finanzamt();

            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection connFibu = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    cmd.Connection = connFibu;

                    cmd.CommandText = "SELECT STRASSE, PLZ, ORT, LK FROM ADRESSEN WHERE ID = " + GetSqlInt32(-6666);

                    using (DbDataReader readerFibu = cmd.ExecuteReader())
                    {
                        if (readerFibu.Read())
                        {
                            finanzamt.m_strAddress = readerFibu[0].ToString();
                            finanzamt.m_strZipCode = readerFibu[1].ToString();
                            finanzamt.m_strCity = readerFibu[2].ToString();
                            finanzamt.m_strCountry = readerFibu[3].ToString();
                        }
                    }


                    // IBAN and BIC are selected only when the BANK table has an IBAN column, so a
                    // BANK table without that column can still be read. Indexes 3 and 4 are read
                    // under the same flag.
                    bool bIBANExists = CheckIfColumnExists("BANK", "IBAN");

                    cmd.CommandText = "SELECT BANKNAME, KONTONR, BLZ"
                                    + (bIBANExists ? ", IBAN, BIC" : "")
                                    + " FROM BANK WHERE ID = " + GetSqlInt32(-6666);
                    using (DbDataReader readerFibu = cmd.ExecuteReader())
                    {
                        if (readerFibu.Read())
                        {
                            finanzamt.m_strBankName = readerFibu[0].ToString();
                            finanzamt.m_strKontonummer = readerFibu[1].ToString();
                            // BLZ is read with GetInt32, so a NULL or non-integer value makes this
                            // call throw.
                            finanzamt.m_iBLZ = readerFibu.GetInt32(2);

                            if (bIBANExists)
                            {
                                finanzamt.m_strIBAN = readerFibu[3].ToString();
                                finanzamt.m_strBIC = readerFibu[4].ToString();
                            }
                        }
                    }

                    cmd.CommandText = "SELECT FINANZAMT, STEUERNR FROM MANDANT";
                    using (DbDataReader readerFibu = cmd.ExecuteReader())
                    {
                        if (readerFibu.Read())
                        {
                            finanzamt.m_strName = readerFibu[0].ToString();
                            finanzamt.m_strTaxID = readerFibu[1].ToString();
                        }
                    }
                }
            }

            return finanzamt;
        }


        /// <summary>
        /// Builds the client record from the latest accounting database, then adds OfficeID and
        /// D24ID from the Optionen table of the pool database. NULL text columns become empty
        /// strings. The sort column and the branch name are optional: errors while reading them are
        /// caught and ignored.
        /// </summary>
        public override Mandant GetMandant()
        {
            Mandant mandant = new Mandant();

            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection connFibu = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    cmd.Connection = connFibu;

                    cmd.CommandText = "SELECT NAME1, NAME2, STRASSE, LK, PLZ, ORT, TELEFON, FAX, ID, LISTNAME FROM MANDANT";
                    using (DbDataReader readerFibu = cmd.ExecuteReader())
                    {
                        if (readerFibu.Read())
                        {
                            // When a row exists, each text column maps NULL to "", so later joins
                            // such as the Kurzname fallback work on empty strings, not null.
                            if (!readerFibu.IsDBNull(0))
                                mandant.Name1 = readerFibu[0].ToString();
                            else
                                mandant.Name1 = "";
                            if (!readerFibu.IsDBNull(1))
                                mandant.Name2 = readerFibu[1].ToString();
                            else
                                mandant.Name2 = "";
                            if (!readerFibu.IsDBNull(2))
                                mandant.Strasse = readerFibu[2].ToString();
                            else
                                mandant.Strasse = "";
                            if (!readerFibu.IsDBNull(3))
                                mandant.LK = readerFibu[3].ToString();
                            else
                                mandant.LK = "";
                            if (!readerFibu.IsDBNull(4))
                                mandant.PLZ = readerFibu[4].ToString();
                            else
                                mandant.PLZ = "";
                            if (!readerFibu.IsDBNull(5))
                                mandant.Ort = readerFibu[5].ToString();
                            else
                                mandant.Ort = "";
                            if (!readerFibu.IsDBNull(6))
                                mandant.Telefon = readerFibu[6].ToString();
                            else
                                mandant.Telefon = "";
                            if (!readerFibu.IsDBNull(7))
                                mandant.Fax = readerFibu[7].ToString();
                            else
                                mandant.Fax = "";
                            // FiBuID is left untouched when ID is NULL. There is no else branch,
                            // so it keeps the value the Mandant constructor gave it.
                            if (!readerFibu.IsDBNull(8))
                            {
                                mandant.FiBuID = readerFibu.GetInt32(8);
                            }
                            // Without LISTNAME, the short name is Name1 and Name2 joined by a
                            // space. When both are empty this gives a single space.
                            if (!readerFibu.IsDBNull(9))
                                mandant.Kurzname = readerFibu[9].ToString();
                            else
                                mandant.Kurzname = mandant.Name1 + " " + mandant.Name2;
                        }
                    }

                    mandant.USTID = GetINI("mandant.mandant.ustid");

                    // SORTALPHA is queried on its own and any exception is ignored, so a MANDANT
                    // table without that column leaves AlphaSortierung unset and the fallback
                    // below applies.
                    try
                    {
                        cmd.CommandText = "SELECT SORTALPHA FROM MANDANT";
                        using (DbDataReader readerFibu = cmd.ExecuteReader())
                        {
                            if (readerFibu.Read() && !readerFibu.IsDBNull(0))
                                mandant.AlphaSortierung = readerFibu[0].ToString();

                        }
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // The branch name comes from FIL_D24 for the ID returned by GetD24ID,
                        // wrapped in GetSqlIntCast. Any error, such as a missing table, leaves
                        // D24FilialName unset.
                        cmd.CommandText = "SELECT NAME FROM FIL_D24 WHERE D24ID = " + GetSqlIntCast(GetD24ID());
                        using (DbDataReader readerFibu = cmd.ExecuteReader())
                        {
                            if (readerFibu.Read() && !readerFibu.IsDBNull(0))
                                mandant.D24FilialName = readerFibu[0].ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                }
            }

            // AlphaSortierung falls back to Kurzname when SORTALPHA was NULL or empty, or could
            // not be read.
            if (string.IsNullOrEmpty(mandant.AlphaSortierung))
            {
                mandant.AlphaSortierung = mandant.Kurzname;
            }


            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection conn = OpenConnection("pool"))
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "SELECT OfficeID, MandantID FROM Optionen";

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // OfficeID is parsed from text with Convert.ToInt32, so it must hold
                            // an integer. MandantID is parsed only when it is not NULL; otherwise
                            // D24ID keeps its default. Without an options row, neither is set.
                            mandant.OfficeID = Convert.ToInt32(reader[0].ToString());
                            if (!reader.IsDBNull(1))
                                mandant.D24ID = Convert.ToInt32(reader[1].ToString());
                        }
                    }
                }
            }

            return mandant;
        }

        /// <summary>
        /// Fills the office record only from INI keys. Nothing here queries a table, and each field
        /// is whatever GetINI returns for its key.
        /// </summary>
        public override Objekte.Office GetOffice()
        {
            Objekte.Office office = new Office();

            office.Name1 = GetINI("mandant.mandant.d24name");
            office.Name2 = GetINI("mandant.mandant.d24name2");
            office.Strasse = GetINI("mandant.mandant.d24strasse");
            office.PLZ = GetINI("mandant.mandant.d24plz");
            office.Ort = GetINI("mandant.mandant.d24ort");
            office.Vorwahl = GetINI("mandant.mandant.d24vorwahl");
            office.Telefon = GetINI("mandant.mandant.d24tel");

            return office;
        }

        /// <summary>
        /// Gibt an ob das System Quartals-Buchhaltung verwendet.
        /// </summary>
        /// <returns>Es wird ein wert angezeigt ob das System Quartals-Buchhaltung verwendet.</returns>
        public override bool FiBuBuchtQuartal()
        {
            // Reports quarterly booking when BUCHART of the first MANDANT row in the latest
            // accounting database is exactly "Q". The comparison is case-sensitive, and any other
            // value, a NULL or a missing row gives false.
            using (DbCommand cmd = GetNewCommandObject())
            {
                using (DbConnection connFibu = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    cmd.Connection = connFibu;
                    cmd.CommandText = "SELECT BUCHART FROM MANDANT";
                    using (DbDataReader readerFibu = cmd.ExecuteReader())
                    {
                        if (readerFibu.Read())
                        {
                            return readerFibu[0].ToString() == "Q";
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
