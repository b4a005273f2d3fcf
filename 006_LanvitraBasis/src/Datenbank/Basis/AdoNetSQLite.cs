/*
 * Keeps one client's bookkeeping data in SQLite files and builds the SQLite-specific SQL text that
 * the shared file-database base class splices into its statements. The constructor checks that the
 * program folder holds the empty template files and copies them into place for the client's
 * Options, Kassenbuch and pool databases when these are absent. It then opens and closes the pool
 * and the newest fibu database once, so opening problems surface during construction.
 * GetBuchhaltungsDBsImpl walks the four-digit client folders, converts leftover Access .mdb files
 * to .db3, and returns one instance per usable client. OpenFileDbConnection opens files with the
 * configured password and re-keys files that open only the other way. Table and column lookups are
 * cached per connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Lanravan.UI;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Datenbank.Basis.Converter;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// Each instance is tied to the client number passed to its constructor and marks itself as the
    /// SQLite database type once its files are in place.
    /// </summary>
    public class AdoNetSQLite : AdoNetFileDB
    {
        #region Constructor

        /// <summary>
        /// The functions of the other SQL dialects the given SQL uses (UCase, Len) are made known
        /// to SQLite.
        /// </summary>
        static AdoNetSQLite()
        {
            // The static constructor runs before the first instance is built or static member is
            // used, including GetBuchhaltungsDBsImpl. The functions are therefore registered
            // before any connection from this class is opened, and System.Data.SQLite attaches
            // registered functions to connections opened afterwards.
            SQLiteFunction.RegisterFunction(typeof(SQLiteUCaseFunction));
            SQLiteFunction.RegisterFunction(typeof(SQLiteLenFunction));
        }

        /// <summary>
        /// initializes an instance of this class
        /// </summary>
        /// <param name="strMandantID">id of the client</param>
        public AdoNetSQLite(string strMandantID)
        {
            // Ids shorter than four characters are zero-padded, so "7" becomes "0007". PadLeft
            // never shortens, so "12345" is kept as it is.
            m_strMandantID = strMandantID.PadLeft(4, '0');

            // check if database templates are available
            if (!File.Exists(GetProgramDbFilePath("emptyoptions")))
            {
                // A missing template cannot be recovered from. The user sees the error and the
                // process ends with exit code 0 instead of an exception reaching the caller.
                MessageBoxEx.Show(Global.RES("IDS_EMPTY_MDB_NOT_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            // The copy happens only when the file is absent, so an existing Options database and
            // its settings are never replaced by the template.
            if(!File.Exists(GetProgramDbFilePath("Options")))
            {
                UtilCol.CopyFile(GetProgramDbFilePath("emptyoptions"), GetProgramDbFilePath("Options"));
            }

            if (!File.Exists(GetProgramDbFilePath("emptykassenbuch")))
            {
                MessageBoxEx.Show(Global.RES("IDS_EMPTY_MDB_NOT_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            // The folder has to exist before the template is copied into it a few lines below.
            if (!Directory.Exists(MandantKassenbuchPath))
            {
                Directory.CreateDirectory(MandantKassenbuchPath);
            }

            // On Windows this names the same file that the Kassenbuch reorganisation opens through
            // Path.DirectorySeparatorChar.
            if (!File.Exists(GetDbFilePath("Kassenbuch\\Kassenbuch")))
            {
                UtilCol.CopyFile(GetProgramDbFilePath("emptykassenbuch"), GetDbFilePath("Kassenbuch\\Kassenbuch"));
            }

            if (!File.Exists(GetProgramDbFilePath("empty")))
            {
                MessageBoxEx.Show(Global.RES("IDS_EMPTY_MDB_NOT_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            if (!File.Exists(GetDbFilePath("pool")))
            {
                UtilCol.CopyFile(GetProgramDbFilePath("empty"), GetDbFilePath("pool"));
            }

            // The loop keeps the last year the sequence yields. It stays 0 when no fibu year is
            // found, and the name opened below becomes "fibu0".
            int iMaxFibuYear = 0;
            foreach (int year in GetAvailableFibuYears())
            {
                iMaxFibuYear = year;
            }

            // Both connections are opened only to be closed again, so an exception thrown while
            // opening either file leaves the constructor before the year and database type are
            // set.
            DbConnection hCon = OpenConnection("pool");
            DbConnection hConFibu = OpenConnection("fibu" + iMaxFibuYear);
            m_iLastFibuDbYear = iMaxFibuYear;
            CloseDbConnection(ref hCon);
            CloseDbConnection(ref hConFibu);
            CurDBType = DatabaseBridge.SupportedDbTypes.SQLite;
        }

        #endregion

        #region reorg

        /// <summary>
        /// The work runs through the progress dialog, which reports on bars 0 and 1. True comes
        /// back only when the dialog ends with status Done and the delegate returned true; the cast
        /// expects ReturnValue to be a bool.
        /// </summary>
        public override bool ReorganizeDB()
        {
            ProgressThreadDialog.StartProgressThreadDialog(2, false, false, ReorganizeDBDelegate);
            return ((ProgressThreadDialog.Status == ProgressThreadDialog.ProgressThreadStatus.Done) && (bool)ProgressThreadDialog.ReturnValue);
        }

        public override bool ReorganizeKassenDB()
        {
            ProgressThreadDialog.StartProgressThreadDialog(2, false, false, ReorganizeKassenDBDelegate);
            return ((ProgressThreadDialog.Status == ProgressThreadDialog.ProgressThreadStatus.Done) && (bool)ProgressThreadDialog.ReturnValue);
        }

        /// <summary>
        /// Reads the stored schema version from the pool's DBVersion table, defaulting to 155 when
        /// the table has no row, and hands it to ReorganizeNewMethod, which does the actual
        /// changes. The version read sits outside the try, so a failure there is not logged and
        /// turned into false here.
        /// </summary>
        private object ReorganizeDBDelegate(object[] none)
        {
            ProgressThreadDialog.RaiseUpdateProgress(0, Global.RES("IDS_REORGANIZING_DB_TASK"), 0);

            int DBVersion = 155;
            using (SQLiteConnection con = (SQLiteConnection)OpenConnection("pool"))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = con;
                    cmd.CommandText = "SELECT Version FROM DBVersion";
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            DBVersion = reader.GetInt32(0);
                        }
                    }
                }
            }

            try
            {
                ProgressThreadDialog.RaiseUpdateProgress(0, 50);
                // Bar 0 moves to half-way while bar 1 shows the value-collection task. Both bars
                // are set to 100 only after ReorganizeNewMethod returned without throwing.
                ProgressThreadDialog.RaiseUpdateProgress(1, Global.RES("IDS_COLLECT_NEW_DB_VALUE_TASK"), 50);
                using (SQLiteConnection con = (SQLiteConnection)OpenConnection("pool"))
                {
                    ReorganizeNewMethod(con, DBVersion);
                }
            }
            catch (Exception obEx)
            {
                UtilCol.LogException(obEx);
                // Any exception during the reorganisation is logged and reported as false, which
                // makes ReorganizeDB return false as well.
                return false;
            }

            ProgressThreadDialog.RaiseUpdateProgress(0, 100);
            ProgressThreadDialog.RaiseUpdateProgress(1, 100);
            return true;
        }

        /// <summary>
        /// Works on the client's Kassenbuch database. It reads the stored version, defaulting to 2
        /// when DBVersion has no row, then writes DatabaseBridge.DBVersionKasse as the new version
        /// inside the try block.
        /// </summary>
        private object ReorganizeKassenDBDelegate(object[] none)
        {
            ProgressThreadDialog.RaiseUpdateProgress(0, Global.RES("IDS_REORGANIZING_DB_TASK"), 0);

            int iDBVersion = 2;
            using (SQLiteConnection hCon = (SQLiteConnection)OpenConnection("Kassenbuch" + System.IO.Path.DirectorySeparatorChar + "Kassenbuch"))
            {                
                using (DbCommand hCmd = GetNewCommandObject())
                {
                    hCmd.Connection = hCon;
                    hCmd.CommandText = "SELECT Version FROM DBVersion";
                    using (DbDataReader hReader = hCmd.ExecuteReader())
                    {
                        if (hReader.Read())
                        {
                            iDBVersion = hReader.GetInt32(0);
                        }
                    }

                }
            }

            try
            {
                using (SQLiteConnection con = (SQLiteConnection)OpenConnection("Kassenbuch" + System.IO.Path.DirectorySeparatorChar + "Kassenbuch"))
                {
                    ProgressThreadDialog.RaiseUpdateProgress(0, 50);
                    ProgressThreadDialog.RaiseUpdateProgress(1, Global.RES("IDS_COLLECT_NEW_DB_VALUE_TASK"), 50);
                }
                using (SQLiteConnection con = (SQLiteConnection)OpenConnection("Kassenbuch" + System.IO.Path.DirectorySeparatorChar + "Kassenbuch"))
                {
                    using (DbCommand cmd = GetNewCommandObject())
                    {
                        cmd.Connection = con;
                        // No WHERE clause is used, so every row of DBVersion receives the new
                        // version number.
                        cmd.CommandText = "UPDATE DBVersion SET Version = " + GetSqlInt32(DatabaseBridge.DBVersionKasse);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception obEx)
            {
                UtilCol.LogException(obEx);
                return false;
            }

            ProgressThreadDialog.RaiseUpdateProgress(0, 100);
            ProgressThreadDialog.RaiseUpdateProgress(1, 100);
            return true;
        }

        #endregion

        #region Database Bookkeeping

        /// <summary>
        /// Looks at each subfolder of ProgramPath whose name is an integer written with exactly
        /// four characters and that has no pool.mysqlcfg file. For each, it converts Access files
        /// when needed, then builds an instance if a pool.db3 file exists. Clients with an empty
        /// D24 ID are skipped silently; clients whose fibu database cannot be reopened are skipped
        /// after an error message. The list keeps the folder order returned by
        /// Directory.GetDirectories.
        /// </summary>
        public static LinkedList<DatabaseBridge> GetBuchhaltungsDBsImpl()
        {
            LinkedList<DatabaseBridge> lsResult = new LinkedList<DatabaseBridge>();

            try
            {
                // The marker is looked at once, before the first client folder: converting the
                // program folder's Access files deletes it.
                bool bConvertAccess = File.Exists(Application.StartupPath + @"\empty.mdb");
                // check and convert mdb to sqlite folders
                foreach (string sDir in Directory.GetDirectories(ProgramPath))
                {
                    int tmp;
                    // Folder "0012" parses to 12 and has length 4, so it is taken. "12" is
                    // rejected by the length check and "Data" by the parse.
                    if (int.TryParse(Path.GetFileName(sDir), out tmp) && Path.GetFileName(sDir).Length == 4)
                    {
                        // Folders holding a pool.mysqlcfg file are left out of the result
                        // entirely.
                        if (!File.Exists(Path.Combine(sDir, "pool.mysqlcfg")))
                        {
                            if (bConvertAccess)
                            {
                                // load accounts from old access files
                                foreach (string file in Directory.GetFiles(Application.StartupPath, "*.mdb"))
                                {
                                    // Each .mdb file in the startup folder becomes a .db3 file of
                                    // the same name and is then deleted. Later client folders
                                    // therefore find nothing left to convert there.
                                    AccessSQLiteConverter.ConvertToSQLite(file, Application.StartupPath + @"\" + Path.GetFileNameWithoutExtension(file) + ".db3");
                                    UtilCol.DeleteFile(file);
                                }

                                // load accounts from old access files
                                foreach (string file in Directory.GetFiles(Application.StartupPath + @"\" + tmp.ToString().PadLeft(4, '0'), "*.mdb"))
                                {
                                    AccessSQLiteConverter.ConvertToSQLite(file, Application.StartupPath + @"\" + tmp.ToString().PadLeft(4, '0') + @"\" + Path.GetFileNameWithoutExtension(file) + ".db3");
                                    UtilCol.DeleteFile(file);
                                }

                                // load accounts from old access files
                                foreach (string file in Directory.GetFiles(Application.StartupPath + @"\" + tmp.ToString().PadLeft(4, '0') + @"\Kassenbuch", "*.mdb"))
                                {
                                    AccessSQLiteConverter.ConvertToSQLite(file, Application.StartupPath + @"\" + tmp.ToString().PadLeft(4, '0') + @"\Kassenbuch\" + Path.GetFileNameWithoutExtension(file) + ".db3");
                                    UtilCol.DeleteFile(file);
                                }
                            }

                            // An UnauthorizedAccessException is logged and the client skipped. Any
                            // other exception leads to exactly one more attempt with the same
                            // steps in the catch block, and an exception thrown by that attempt is
                            // not caught by this inner try.
                            try
                            {
                                if (File.Exists(Path.Combine(sDir, "pool" + GetDBFileExt())))
                                {
                                    // Constructing an instance copies missing databases from the
                                    // templates and can end the whole process when a template is
                                    // missing.
                                    AdoNetSQLite db = new AdoNetSQLite(tmp.ToString());
                                    if (string.IsNullOrEmpty(db.GetD24ID()))
                                        continue;

                                    if (!db.ReOpenFiBuDB())
                                    {
                                        MessageBoxEx.Show(null, Global.RES("IDS_NO_FIBU_FOUND"), Global.RES("IDS_DB_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }
                                    lsResult.AddLast(db);
                                }
                            }
                            catch (UnauthorizedAccessException uEx)
                            {
                                UtilCol.Log.WriteMessage(uEx.Message);
                            }
                            catch (Exception)
                            {
                                if (File.Exists(Path.Combine(sDir, "pool" + GetDBFileExt())))
                                {
                                    AdoNetSQLite db = new AdoNetSQLite(tmp.ToString());
                                    if (string.IsNullOrEmpty(db.GetD24ID()))
                                        continue;

                                    if (!db.ReOpenFiBuDB())
                                    {
                                        MessageBoxEx.Show(null, Global.RES("IDS_NO_FIBU_FOUND"), Global.RES("IDS_DB_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }
                                    lsResult.AddLast(db);
                                }
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException fEx)
            {
                // The message is shown and the exception rethrown, so the caller gets no partial
                // list.
                MessageBoxEx.Show(null, Global.RES("IDS_DB_CONNECTSTRING_ERROR") + fEx.Message, Global.RES("IDS_DB_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            // returning result
            return lsResult;
        }

        #endregion

        #region String representations for database commands

        /// <summary>
        /// Embedded single quotes are doubled, so O'Brien becomes 'O''Brien'. A null string gives
        /// the unquoted keyword NULL.
        /// </summary>
        protected override string GetSqlString(string str, int iMaxLength)
        {
            if (str == null)
                return "NULL";
            return "'" + str.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Each pair is written as key,value followed by a pipe, in dictionary enumeration order.
        /// {1:5, 2:7} gives '1,5|2,7|' with a trailing pipe. An empty dictionary gives a quoted
        /// empty string, not NULL.
        /// </summary>
        protected override string GetSqlIntDictionary(Dictionary<int, int> dict)
        {
            if (dict.Count <= 0)
                return GetSqlString("");

            string strResult = string.Empty;
            foreach (KeyValuePair<int, int> item in dict)
            {
                strResult += item.Key.ToString() + "," + item.Value.ToString() + "|";
            }
            return GetSqlString(strResult);
        }

        /// <summary>
        /// Booleans are stored as the integers 1 and 0.
        /// </summary>
        protected override string GetSqlBoolean(bool value)
        {
            return value ? "1" : "0";
        }

        protected override string GetSqlBooleanNull(bool? value)
        {
            if (!value.HasValue)
                return "NULL";
            return GetSqlBoolean(value.Value);
        }

        protected override string GetSqlDateTime(DateTime dt)
        {
            // The invariant "s" pattern yields yyyy-MM-ddTHH:mm:ss with no fraction or time zone,
            // so these text values sort in time order.
            return "'" + dt.ToString("s", DateTimeFormatInfo.InvariantInfo)+"'";
        }

        protected override string GetSqlDateTime(DateTime? dt)
        {
            if (!dt.HasValue)
                return "NULL";
            return GetSqlDateTime(dt.Value);
        }

        protected override string GetSqlDecimal(decimal dec)
        {
            // The en-US culture fixes a dot as the decimal separator whatever the thread culture
            // is, so 1234.5m becomes '1234.5'. A column declared MONEY has NUMERIC affinity in
            // SQLite and stores such a text as a number.
            return "'" + dec.ToString(new CultureInfo("en-US")) + "'";
        }

        protected override string GetSqlDecimal(decimal? dec)
        {
            if (!dec.HasValue)
                return "NULL";
            return GetSqlDecimal(dec.Value);
        }

        protected override string GetSqlInt32(int num)
        {
            return num.ToString();
        }

        protected override string GetSqlInt32(int? num)
        {
            if (!num.HasValue)
                return "NULL";
            return GetSqlInt32(num.Value);
        }

        protected override string GetSqlInt64(long num)
        {
            return num.ToString();
        }

        protected override string GetSqlInt64(long? num)
        {
            if (!num.HasValue)
                return "NULL";
            return GetSqlInt64(num.Value);
        }

        protected override string GetSqlIntCast(string str)
        {
            // SQLite's CAST keeps the leading integer part of a text, so '12abc' becomes 12 and a
            // text with no leading digits becomes 0.
            return "CAST(" + str + " as INTEGER)";
        }

        /// <summary>
        /// The select argument carries everything after SELECT. ("ID FROM T", 5, false) gives
        /// "SELECT ID FROM T LIMIT 5". The lower-case limit in the distinct branch means the same
        /// to SQLite.
        /// </summary>
        protected override string GetSqlLimit(string select, int count, bool distinct)
        {
            if (distinct)
                return "SELECT DISTINCT " + select + " limit " + count;

            return "SELECT " + select + " LIMIT " + count;
        }
        protected override string GetSqlLeftJoin(string table1, string table2, string clause)
        {
            // The parentheses let the result be passed back in as table1, so several joins can
            // nest.
            return "(" + table1 + " LEFT JOIN " + table2 + " ON " + clause + ")";
        }
        protected override string GetSqlLeftOuterJoin(string table1, string table2, string clause)
        {
            return "(" + table1 + " LEFT OUTER JOIN " + table2 + " ON " + clause + ")";
        }

        protected override string GetSqlLeft(string str, int count)
        {
            // SQLite's SUBSTR counts from 1, so a count of 3 gives the first three characters.
            return "SUBSTR(" + str + ",1," + count + ")";
        }

        protected override string GetSqlRight(string str, int count)
        {
            // A negative start counts from the end, so a count of 3 gives SUBSTR(x,-3), the last
            // three characters.
            return "SUBSTR(" + str + "," + (-count) + ")";
        }

        protected override string GetSqlSubstr(string str, int start, int length)
        {
            return "SUBSTR(" + str + "," + start.ToString() + "," + length.ToString() + ")";
        }

        protected override string GetSqlCreateDate(string year, string month, string day)
        {
            // The parts are zero-padded before DATETIME parses them. Year 7, month 3 and day 5
            // give '0007-03-05' and then '0007-03-05 00:00:00'. A month of 13 makes DATETIME
            // return NULL.
            return "DATETIME(printf('%04d-%02d-%02d', " + year + ", " + month + ", " + day + "))";
        }

        protected override string GetSqlIfThenElse(string condition, string trueValue, string falseValue)
        {
            // Both result values are wrapped in single quotes without escaping, so they always
            // come back as text constants. A value containing a quote has to be escaped by the
            // caller.
            return "(CASE WHEN " + condition + " THEN '" + trueValue + "' ELSE '" + falseValue + "' END)";
        }

        protected override string GetSqlMaskReservedWord(string value)
        {
            // SQLite accepts backtick-quoted identifiers. The value itself is not escaped.
            return "`" + value + "`";
        }

        #endregion

        #region IO

        protected override int GetSqlLastInsertedRowID(DbCommand cmd)
        {
            // last_insert_rowid belongs to the connection, so cmd must carry the same connection
            // that ran the INSERT. Convert.ToInt32 throws an OverflowException for row ids above
            // int.MaxValue.
            cmd.CommandText = "SELECT last_insert_rowid()";
            object scalar = cmd.ExecuteScalar();
            int? result = (scalar == null || scalar == DBNull.Value) ? (int?)null : Convert.ToInt32(scalar);
            Lanvitra.Basis.Util.UtilCol.Assert(result.HasValue);
            return result.GetValueOrDefault();
        }

        protected override DbConnection OpenFileDbConnection(string pathToDB)
        {
            if (Lanvitra.Basis.Util.UtilCol.Assert(File.Exists(pathToDB)))
                return null;

            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();

            sb.DataSource = pathToDB;
            // With FailIfMissing a wrong path raises an error instead of creating a new empty
            // database file.
            sb.FailIfMissing = true;
            if (!Lanvitra.Basis.DatabaseBridge.NoCrypt)
                sb.Password = Lanvitra.Basis.Util.UtilCol.DBKennwort;

            SQLiteConnection hCon = new SQLiteConnection(sb.ConnectionString);
            try
            {
                hCon.Open();
                //query something to test connection, throws exec when wrong PW is used
                using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA schema_version;", hCon))
                {
                    object ret = cmd.ExecuteScalar();
                }
            }
            catch (SQLiteException)
            {
                //if wrong PW try with empty PW to allow automatic DB decryption
                //SQLite load of encrypted old database has no error
                if (!Lanvitra.Basis.DatabaseBridge.NoCrypt)
                    sb.Password = null;
                else
                    sb.Password = Lanvitra.Basis.Util.UtilCol.DBKennwort;

                // The retry uses the opposite setting. With encryption on it opens without a
                // password, and with NoCrypt it opens with the password.
                hCon = new SQLiteConnection(sb.ConnectionString);
                try
                {
                    // If the retry succeeds, ChangePassword turns the file into the configured
                    // form: a plain file gets encrypted, or with NoCrypt an encrypted file has its
                    // key removed. If both attempts fail, the user sees the file path and the
                    // exception is rethrown.
                    hCon.Open();
                    //query something to test connection, throws except when wrong PW is used
                    using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA schema_version;", hCon))
                    {
                        object ret = cmd.ExecuteScalar();
                    }

                    //database was not encrypted, so now we encrypt it
                    hCon.ChangePassword(Lanvitra.Basis.DatabaseBridge.NoCrypt ? "" : Lanvitra.Basis.Util.UtilCol.DBKennwort);

                }
                catch (Exception)
                {
                    MessageBoxEx.Show(string.Format(Global.RES("IDS_DATABASE_ERROR"), pathToDB), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    throw;
                }
            }

            return hCon;
        }

        protected override DbCommand GetNewCommandObject()
        {
            return new SQLiteCommand();
        }

        protected override DbDataAdapter GetDbDataAdapter(string strSQL, DbConnection hCon)
        {
            return new SQLiteDataAdapter(strSQL, (SQLiteConnection)hCon);
        }

        protected override string GetDbFileExtension()
        {
            return GetDBFileExt();
        }

        private static string GetDBFileExt()
        {
            return ".db3";
        }

        /// <summary>
        /// Results are cached under the table name joined directly to the lower-cased connection
        /// string, and negative answers are cached too. Nothing in this class resets an entry, so a
        /// table created after a false answer keeps reporting false for that key.
        /// </summary>
        public override bool CheckIfTableExists(string strTableName, DbConnection hDbCon)
        {
            bool ret = false, found = false;

            if (DictTableExists == null)
            {
                DictTableExists = new Dictionary<string, bool>();
            }

            string key = strTableName + hDbCon.ConnectionString.ToLower();
            if (DictTableExists.ContainsKey(key))
            {
                ret = DictTableExists[key];
                found = true;
            }

            if (!found)
            {
                using (DbCommand obCmd = GetNewCommandObject())
                {
                    obCmd.Connection = hDbCon;
                    // The parameter keeps the name out of the SQL text. The comparison with = is
                    // case-sensitive, so "konto" does not find a table named "Konto".
                    obCmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name = @name";
                    DbParameter obParam = obCmd.CreateParameter();
                    obParam.ParameterName = "@name";
                    obParam.Value = strTableName;
                    obCmd.Parameters.Add(obParam);
                    using (DbDataReader obReader = obCmd.ExecuteReader())
                    {
                        if (obReader.Read() && !obReader.IsDBNull(0))
                        {
                            //dictionary
                            if (DictTableExists.ContainsKey(key))
                            {
                                DictTableExists[key] = true;
                            }
                            else
                            {
                                DictTableExists.Add(key, true);
                            }

                            ret = true;

                        }
                    }
                }
                //dict
                if (!ret)
                {
                    if (DictTableExists.ContainsKey(key))
                    {
                        DictTableExists[key] = false;
                    }
                    else
                    {
                        DictTableExists.Add(key, false);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The inner cache is keyed by the column name exactly as passed, while the lookup compares
        /// names ignoring case. "ID" and "id" therefore get separate entries with the same answer.
        /// </summary>
        public override bool CheckIfColumnExists(string strTableName, string strColumnName, DbConnection hDbCon)
        {
            bool ret = false;

            if (DictColumnExists == null)
            {
                DictColumnExists = new Dictionary<string, Dictionary<string, bool>>();
            }

            string key = strTableName + ":" + hDbCon.ConnectionString.ToLower();
            if (DictColumnExists.ContainsKey(key))
            {
                Dictionary<string, bool> dict = DictColumnExists[key];
                if (dict.ContainsKey(strColumnName))
                {
                    return dict[strColumnName];
                }
            }

            using (DbCommand obCmd = GetNewCommandObject())
            {
                obCmd.Connection = hDbCon;
                obCmd.CommandType = CommandType.Text;
                obCmd.CommandText = "pragma table_info(\"" + strTableName.Replace("\"", "\"\"") + "\")";
                using (DbDataReader obReader = obCmd.ExecuteReader())
                {
                    while (obReader.Read())
                    {
                        if (obReader["name"].ToString().ToLower().Equals(strColumnName.ToLower()))
                        {
                            if (DictColumnExists.ContainsKey(key))
                            {
                                Dictionary<string, bool> dict = DictColumnExists[key];
                                if (dict.ContainsKey(strColumnName))
                                {
                                    dict[strColumnName] = true;
                                }
                                else
                                {
                                    dict.Add(strColumnName, true);
                                }
                            }
                            else
                            {
                                Dictionary<string, bool> dict = new Dictionary<string, bool>();
                                dict.Add(strColumnName, true);
                                if (DictColumnExists.ContainsKey(key))
                                {
                                    DictColumnExists[key] = dict;
                                }
                                else
                                {
                                    DictColumnExists.Add(key, dict);
                                }
                            }
                            ret = true;
                            break;
                        }

                    }
                    if (!ret)
                    {
                        if (DictColumnExists.ContainsKey(key))
                        {
                            Dictionary<string, bool> dict = DictColumnExists[key];
                            if (dict.ContainsKey(strColumnName))
                            {
                                dict[strColumnName] = false;
                            }
                            else
                            {
                                dict.Add(strColumnName, false);
                            }
                        }
                        else
                        {
                            Dictionary<string, bool> dict = new Dictionary<string, bool> { { strColumnName, false } };
                            if (DictColumnExists.ContainsKey(key))
                            {
                                DictColumnExists[key] = dict;
                            }
                            else
                            {
                                DictColumnExists.Add(key, dict);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        #endregion

        #region hosted

        public override bool ConvertDBToServer(string dbPath)
        {
            // Returns true without touching dbPath.
            return true;
        }

        #endregion

		/// <summary>
		/// Removes bookings with no ID first, then every movement, document, secondary document and
		/// cost-centre row whose BuchungsID is null or matches no booking. The order matters: once
		/// null IDs are gone, NOT IN against PoolBuchung cannot evaluate to NULL for every row and
		/// so can match.
		/// </summary>
		public override void ClearPoolDBFailure(string dbPath)
		{
			using( SQLiteConnection conn = (SQLiteConnection) OpenFileDbConnection(dbPath) )
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                	cmd.Connection = conn;
                	
                	// An exception stops the remaining deletes and is swallowed. Deletes that
                	// already ran stay applied, since no transaction is opened here.
                	try
                	{
                		cmd.CommandText = "DELETE FROM PoolBuchung WHERE ID IS NULL";
                		cmd.ExecuteNonQuery();
                		
                		cmd.CommandText = "DELETE FROM PoolBewegung WHERE BuchungsID is NULL OR BuchungsID NOT IN (SELECT ID From PoolBuchung)";
                		cmd.ExecuteNonQuery();

                        cmd.CommandText = "DELETE FROM PoolBeleg WHERE BuchungsID is NULL OR BuchungsID NOT IN (SELECT ID From PoolBuchung)";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "DELETE FROM PoolNebenBeleg WHERE BuchungsID is NULL OR BuchungsID NOT IN (SELECT ID From PoolBuchung)";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "DELETE FROM PoolKostenstellenBewegung WHERE BuchungsID is NULL OR BuchungsID NOT IN (SELECT ID From PoolBuchung)";
                        cmd.ExecuteNonQuery();
					}
					catch (Exception)
					{
					}
                }
            }
		}

        #region SQLite specific methodes

        public override bool RetryAfterSQLFailed(Exception exe)
        {
            // For a SQLiteException with error code 6, the method waits one second while still
            // letting Windows messages be processed, then tells the caller to try again. The retry
            // loop itself belongs to the caller.
            if (exe is SQLiteException && ((SQLiteException)exe).ErrorCode == 6)
            {
                Thread.Sleep(1000);
                Application.DoEvents();
                return true;
            }
            return false;
        }

        #endregion

        #region DB abstraction layer

        /// <summary>
        /// Maps the abstract column types to declared SQLite type names. A type not listed gives an
        /// empty string. Text with length -1 gives VARCHAR(255) and a length of 50 gives
        /// VARCHAR(50). SQLite derives column affinity from these names and does not enforce the
        /// VARCHAR length.
        /// </summary>
        protected override string GetDBTypeForReorgType(ReorgDBTypes type, int length = -1)
        {
            string sqlType = string.Empty;

            switch (type)
            {
                case ReorgDBTypes.Boolean:
                    sqlType = "BOOLEAN";
                    break;
                case ReorgDBTypes.Currency:
                    sqlType = "MONEY";
                    break;
                case ReorgDBTypes.Integer:
                    sqlType = "INTEGER";
                    break;
                case ReorgDBTypes.Byte:
                    sqlType = "BYTE";
                    break;
                case ReorgDBTypes.Text:
                    if (length == -1)
                    {
                        sqlType = "VARCHAR(255)";
                    }
                    else
                    {
                        sqlType = "VARCHAR(" + length.ToString() + ")";
                    }
                    break;
                case ReorgDBTypes.Memo:
                    sqlType = "TEXT";
                    break;
                case ReorgDBTypes.DateTime:
                    sqlType = "DATETIME";
                    break;
            }

            return sqlType;
        }

        public override void AlterTableAdd(DbConnection con, string table, Tuple<string, string> column)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = (SQLiteConnection)con;
                // Item1 is the column name and Item2 its type, both put in unquoted, so
                // ("Bemerkung","TEXT") adds a column Bemerkung of type TEXT.
                cmd.CommandText = "ALTER TABLE " + table + " ADD COLUMN " + column.Item1 + " " + column.Item2 + ";";
                cmd.ExecuteNonQuery();
            }
        }

        public override void AlterColumn(DbConnection con, string table, Tuple<string, string> column)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = (SQLiteConnection)con;
                // SQLite has no ALTER COLUMN: the column is renamed, added anew with the new type, given
                // the old values, and the renamed one dropped (the column moves to the end of the table;
                // a column in an index, key or constraint cannot be dropped: the drop fails and leaves both).
                cmd.CommandText = "ALTER TABLE " + table + " RENAME COLUMN " + column.Item1 + " TO " + column.Item1 + "_alt; "
                    + "ALTER TABLE " + table + " ADD COLUMN " + column.Item1 + " " + column.Item2 + "; "
                    + "UPDATE " + table + " SET " + column.Item1 + " = " + column.Item1 + "_alt; "
                    + "ALTER TABLE " + table + " DROP COLUMN " + column.Item1 + "_alt;";
                // The four statements run one after another in a single call, outside any
                // transaction started here.
                cmd.ExecuteNonQuery();
            }
        }

        public override void AlterTableRemove(DbConnection con, string table, string column)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = (SQLiteConnection)con;
                // The column name is put in unquoted, the same as in AlterTableAdd.
                cmd.CommandText = "ALTER TABLE " + table + " DROP COLUMN " + column + ";";
                cmd.ExecuteNonQuery();
            }
        }

        public override void AlterCreateTable(DbConnection con, string table)
        {
            // Only EMailAccount is known here; any other table name is ignored without an error.
            // Its INTEGER PRIMARY KEY is the rowid, so GetSqlLastInsertedRowID returns the ID of a
            // newly inserted account.
            if (table.Equals("EMailAccount"))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = (SQLiteConnection)con;
                    cmd.CommandText = "CREATE TABLE EMailAccount (ID INTEGER PRIMARY KEY, AccountName VARCHAR(255), "
                        + "Username VARCHAR(255), Password VARCHAR(255), ServerIMAPAddress VARCHAR(255), ServerPort INTEGER)";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Callers get no error, so the table simply keeps whatever key it was created with.
        /// </summary>
        public override void AlterTableAddPK(DbConnection con, string table, List<string> columns)
        {
            // for SQLite this is a no op. Adding a primary key to a table is not supported.
        }

        public override void AlterTableRemovePK(DbConnection con, string table)
        {
            // for SQLite this is a no op.
        }

        #endregion
    }
}
