using System;
using System.Collections.Generic;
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
            get { return Path.Combine(Application.StartupPath, m_strMandantID ?? string.Empty); }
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

        protected override DbConnection OpenConnection(string strDbName)
        {
            return OpenFileDbConnection(GetDbFilePath(strDbName));
        }

        protected override DbConnection OpenEmptyDbConnection()
        {
            return OpenFileDbConnection(Path.Combine(Application.StartupPath, "empty" + GetDbFileExtension()));
        }

        protected override DbConnection OpenEmptyKassenDbConnection()
        {
            return OpenFileDbConnection(Path.Combine(Application.StartupPath, "emptykassenbuch" + GetDbFileExtension()));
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
        /// </summary>
        protected virtual void ReorganizeNewMethod(DbConnection con, int iFromVersion)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
