using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// ADO.NET databases kept as one file per database. The client folder MandantPath is the
    /// 4-digit client id under the program folder; a logical name ("pool", "fibu" + year,
    /// "Kassenbuch\Kassenbuch", "..\Options") is the file of that name and the backend's
    /// extension in it. The templates (empty, emptykassenbuch) lie in the program folder.
    /// </summary>
    public abstract class AdoNetFileDB : AdoNetDB
    {
        /// <summary>Client id, zero-padded to four characters.</summary>
        protected string m_strMandantID;

        /// <summary>Caches of CheckIfTableExists / CheckIfColumnExists.</summary>
        protected Dictionary<string, bool> DictTableExists;
        protected Dictionary<string, Dictionary<string, bool>> DictColumnExists;

        private DatabaseBridge.SupportedDbTypes m_curDBType;

        private static string s_strProgramPath;

        /// <summary>
        /// The program folder: templates, Options and the client folders. It is the folder of the
        /// program (Application.StartupPath) unless set otherwise.
        /// </summary>
        public static string ProgramPath
        {
            get { return string.IsNullOrEmpty(s_strProgramPath) ? Application.StartupPath : s_strProgramPath; }
            set { s_strProgramPath = value; }
        }

        protected AdoNetFileDB()
        {
        }

        /// <summary>
        /// The backend opens the file (null when it does not exist).
        /// </summary>
        protected abstract DbConnection OpenFileDbConnection(string pathToDB);

        /// <summary>
        /// File extension of the backend's database files, with the dot.
        /// </summary>
        protected abstract string GetDbFileExtension();

        /// <summary>
        /// Column type of the backend for a reorganisation type (length for text columns).
        /// </summary>
        protected abstract string GetDBTypeForReorgType(ReorgDBTypes type, int length = -1);

        /// <summary>
        /// The folder of the client's databases: program folder \ client id.
        /// </summary>
        public override string MandantPath
        {
            get { return Path.Combine(ProgramPath, m_strMandantID ?? string.Empty); }
        }

        /// <summary>
        /// The folder of the client's cash book.
        /// </summary>
        public string MandantKassenbuchPath
        {
            get { return Path.Combine(MandantPath, "Kassenbuch"); }
        }

        public DatabaseBridge.SupportedDbTypes CurDBType
        {
            get { return m_curDBType; }
            set { m_curDBType = value; }
        }

        public override DatabaseBridge.SupportedDbTypes UsedDbType()
        {
            return m_curDBType;
        }

        /// <summary>
        /// The file of a logical database name (relative to the client folder, either path
        /// separator).
        /// </summary>
        protected string GetDbFilePath(string strDbName)
        {
            string strRelative = strDbName.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.GetFullPath(Path.Combine(MandantPath, strRelative + GetDbFileExtension()));
        }

        /// <summary>
        /// The file of a database in the program folder (a template, the machine options).
        /// </summary>
        protected string GetProgramDbFilePath(string strDbName)
        {
            return Path.Combine(ProgramPath, strDbName + GetDbFileExtension());
        }

        protected override DbConnection OpenConnection(string strDbName)
        {
            return OpenFileDbConnection(GetDbFilePath(strDbName));
        }

        protected override DbConnection OpenEmptyDbConnection()
        {
            return OpenFileDbConnection(GetProgramDbFilePath("empty"));
        }

        protected override DbConnection OpenEmptyKassenDbConnection()
        {
            return OpenFileDbConnection(GetProgramDbFilePath("emptykassenbuch"));
        }

        /// <summary>
        /// The years with a ledger export fibu&lt;year&gt; in the client folder, ascending.
        /// </summary>
        public override List<int> GetAvailableFibuYears()
        {
            List<int> listYears = new List<int>();
            if (!Directory.Exists(MandantPath))
                return listYears;

            foreach (string strFile in Directory.GetFiles(MandantPath, "fibu*" + GetDbFileExtension()))
            {
                string strName = Path.GetFileNameWithoutExtension(strFile);
                int iYear;
                if (strName.Length == 8 && int.TryParse(strName.Substring(4), out iYear))
                    listYears.Add(iYear);
            }
            listYears.Sort();
            return listYears;
        }

        /// <summary>
        /// Brings the pool database from schema version iFromVersion to DatabaseBridge.DBVersionPool.
        /// The template (empty) holds the schema of the current version: every table and column
        /// of it the pool lacks is added, then the version is set.
        /// </summary>
        protected virtual void ReorganizeNewMethod(DbConnection con, int iFromVersion)
        {
            if (iFromVersion < DatabaseBridge.DBVersionPool)
            {
                DataTable tableColumns;
                using (DbConnection hTemplate = OpenEmptyDbConnection())
                    tableColumns = hTemplate.GetSchema("Columns");

                foreach (IGrouping<string, DataRow> table in tableColumns.Rows.Cast<DataRow>().GroupBy(r => r["TABLE_NAME"].ToString()))
                {
                    // The bank codes belong to the template itself.
                    if (table.Key == "BankDaten")
                        continue;

                    List<DataRow> listColumns = table.OrderBy(r => Convert.ToInt32(r["ORDINAL_POSITION"])).ToList();
                    if (!CheckIfTableExists(table.Key, con))
                    {
                        if (table.Key == "EMailAccount")
                        {
                            AlterCreateTable(con, table.Key);
                            continue;
                        }
                        using (DbCommand cmd = GetNewCommandObject())
                        {
                            cmd.Connection = con;
                            cmd.CommandText = "CREATE TABLE " + table.Key + " (" + string.Join(", ", listColumns.Select(r => r["COLUMN_NAME"].ToString() + " " + GetReorgColumnType(r, true))) + ")";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        foreach (DataRow column in listColumns)
                        {
                            if (!CheckIfColumnExists(table.Key, column["COLUMN_NAME"].ToString(), con))
                                AlterTableAdd(con, table.Key, new Tuple<string, string>(column["COLUMN_NAME"].ToString(), GetReorgColumnType(column, false)));
                        }
                    }
                }
                DictTableExists = null;
                DictColumnExists = null;
            }

            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.CommandText = "UPDATE DBVersion SET Version = " + GetSqlInt32(DatabaseBridge.DBVersionPool);
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO DBVersion (Version) VALUES (" + GetSqlInt32(DatabaseBridge.DBVersionPool) + ")";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The column type of the backend for a column of the template's schema (with its
        /// default; the key only in a new table).
        /// </summary>
        private string GetReorgColumnType(DataRow column, bool bNewTable)
        {
            string strType = column["DATA_TYPE"].ToString().ToLowerInvariant();
            int iLength = column["CHARACTER_MAXIMUM_LENGTH"] is DBNull ? -1 : Convert.ToInt32(column["CHARACTER_MAXIMUM_LENGTH"]);
            string strResult;
            switch (strType)
            {
                case "boolean": strResult = GetDBTypeForReorgType(ReorgDBTypes.Boolean); break;
                case "money": strResult = GetDBTypeForReorgType(ReorgDBTypes.Currency); break;
                case "integer": strResult = GetDBTypeForReorgType(ReorgDBTypes.Integer); break;
                case "byte": strResult = GetDBTypeForReorgType(ReorgDBTypes.Byte); break;
                case "varchar": strResult = GetDBTypeForReorgType(ReorgDBTypes.Text, iLength > 0 && iLength < int.MaxValue ? iLength : -1); break;
                case "text": strResult = GetDBTypeForReorgType(ReorgDBTypes.Memo); break;
                case "datetime": strResult = GetDBTypeForReorgType(ReorgDBTypes.DateTime); break;
                default: strResult = strType.ToUpperInvariant(); break;
            }

            if (bNewTable && column["PRIMARY_KEY"] is bool && (bool)column["PRIMARY_KEY"])
                return strResult + " PRIMARY KEY";
            if (column["COLUMN_HASDEFAULT"] is bool && (bool)column["COLUMN_HASDEFAULT"] && !(column["COLUMN_DEFAULT"] is DBNull))
                strResult += (column["IS_NULLABLE"] is bool && !(bool)column["IS_NULLABLE"] ? " NOT NULL" : "") + " DEFAULT " + column["COLUMN_DEFAULT"].ToString();
            return strResult;
        }
    }
}
