/*
 * Converts an Access database into MySQL script text and copies MySQL table data back into an
 * Access file. ConvertToMySQL reads table, column, index, autoincrement and foreign-key metadata
 * over OLE DB into private Column and Constraint records. From those records it builds DROP/CREATE
 * DATABASE, CREATE TABLE, batched INSERT and ALTER TABLE statements in one StringBuilder, with the
 * same marker string after each statement. FillAccessPoolWithMySQLData drops the Access file's
 * relationships, reads column names and types from information_schema, and buffers one
 * parameterized INSERT per MySQL row before replaying them over OLE DB. The static type, value and
 * name-masking helpers serve both directions, and OpenFileDbConnection supplies the Access
 * connection by trying the configured password first.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Objekte = Lanvitra.Basis.Objekte;
using Utility = Lanvitra.Basis.Util;
using System.Linq;
using System.Windows.Forms;

namespace Lanvitra.Basis.Datenbank.Basis.Converter
{
    public class AccessMySQLConverter
    {
        #region Private Fields

        /// <summary>
        /// One foreign key gathered from the OLE DB Foreign_Keys schema. Schema rows that share a
        /// name are merged into one instance, so listCol and listRefCol stay parallel: the n-th
        /// column references the n-th referenced column.
        /// </summary>
        private class Constraint
        {
            public string strName;
            public string strTable;
            public LinkedList<string> listCol;
            public string strRefTable;
            public LinkedList<string> listRefCol;
            /// <summary>
            /// Copied verbatim from the schema's UPDATE_RULE and DELETE_RULE and placed directly
            /// after ON UPDATE and ON DELETE in the generated ALTER TABLE.
            /// </summary>
            public string strUpdateRule;
            public string strDeleteRule;
        }

        /// <summary>
        /// Metadata for one column, filled in several passes in ConvertToMySQL: schema columns
        /// first, then index flags, then autoincrement flags. In the reverse direction only name
        /// and type are set.
        /// </summary>
        private class Column
        {
            public string name;
            public OleDbType type;
            /// <summary>
            /// Stays 0 when the schema reports no character length. GetTypeOfMySQL maps a WChar
            /// with size 0 to TEXT.
            /// </summary>
            public int sizeOfField=0;
            /// <summary>
            /// The precision, scale and default fields keep the schema's text form, which is an
            /// empty string when the provider gives no value. GetTypeOfMySQL pastes them into type
            /// declarations as they are.
            /// </summary>
            public string numericPrec;
            public string numericScale;
            public string dateTimeRec;
            public string defaultValue;
            /// <summary>
            /// ORDINAL_POSITION from the schema; the column lists are sorted by it, so CREATE TABLE
            /// and INSERT use the Access column order.
            /// </summary>
            public int position;
            public bool isPK;
            public bool isUnique;
            public bool isAutoInc;
            public long isAutoIncStep;
            /// <summary>
            /// True when the column appears in any index of its table, including the PrimaryKey
            /// index. Each such column gets an INDEX(...) clause.
            /// </summary>
            public bool foundInIndex;
            public bool IsNullable = true;
        }

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Returns the whole script without running it; the caller gets statements separated by the
        /// marker string. Metadata is read in four passes before any text is written, because the
        /// CREATE TABLE clauses need the index, key and autoincrement flags. When OnlyUpdate is
        /// true, the leading DROP DATABASE is left out.
        /// </summary>
        public static StringBuilder ConvertToMySQL(string dbNameSource, string dbNameDesti, bool OnlyUpdate)
        {
            OleDbConnection conn = OpenFileDbConnection(dbNameSource);

            //save contraints
            LinkedList<Constraint> constraints = new LinkedList<Constraint>();

            //save columns tree
            Dictionary<string, List<Column>> colDic = new Dictionary<string, List<Column>>();

            // One row per table, including system tables, which the loop below skips by their MSys
            // prefix.
            DataTable dt = conn.GetSchema("Tables");

            foreach (DataRow dr in dt.Rows)
            {
                //isMsys table
                if (dr["TABLE_NAME"].ToString().StartsWith("MSys") == true)
                    continue;

                //get the Schema for the table columns
                List<Column> cols = new List<Column>();
                // OLE DB Columns restrictions go in the order catalog, schema, table, column, so
                // only the table name is filtered here.
                String[] restrictions = { null, null, dr["TABLE_NAME"].ToString(), null };
                DataTable dataTableCol = conn.GetSchema("Columns", restrictions);

                foreach (DataRow drCol in dataTableCol.Rows)
                {
                    cols.Add(
                        new Column()
                        {
                            position = Convert.ToInt32(drCol["ORDINAL_POSITION"].ToString()),
                            name = drCol["COLUMN_NAME"].ToString(),
                            type = (OleDbType)drCol["DATA_TYPE"],
                            IsNullable = drCol["IS_NULLABLE"].ToString() == "True" ? true : false,
                            sizeOfField = string.IsNullOrWhiteSpace(drCol["CHARACTER_MAXIMUM_LENGTH"].ToString()) ? 0 : Convert.ToInt32(drCol["CHARACTER_MAXIMUM_LENGTH"].ToString()),
                            numericPrec = drCol["NUMERIC_PRECISION"].ToString(),
                            numericScale = drCol["NUMERIC_SCALE"].ToString(),
                            dateTimeRec = drCol["DATETIME_PRECISION"].ToString(),
                            defaultValue = drCol["COLUMN_DEFAULT"].ToString()
                        }
                        );
                }

                // Keyed by table name; the later passes walk this dictionary, so tables are
                // created and filled in its enumeration order.
                colDic.Add(dr["TABLE_NAME"].ToString(), cols.OrderBy(cl => cl.position).ToList());
            }

            #region Index infos

            foreach (KeyValuePair<string, List<Column>> kv in colDic)
            {
                // The full index schema is fetched again for each table and scanned row by row. A
                // column is matched by table name and column name together.
                DataTable dIndex = conn.GetSchema("Indexes");
                foreach (Column c in kv.Value)
                {
                    foreach (DataRow r in dIndex.Rows)
                    {
                        if (r["TABLE_NAME"].ToString() == kv.Key)
                        {
                            if (r["COLUMN_NAME"].ToString() == c.name)
                            {
                                // Only the index named PrimaryKey sets isPK and isUnique. A column
                                // that is only in other indexes just gets foundInIndex.
                                if (r["INDEX_NAME"].ToString() == "PrimaryKey")
                                {
                                    c.isPK = Convert.ToBoolean(r["PRIMARY_KEY"]);
                                    c.isUnique = Convert.ToBoolean(r["UNIQUE"]);
                                }
                            }
                            if (r["COLUMN_NAME"].ToString() == c.name)
                                c.foundInIndex = true;
                        }
                    }
                }
            }

            #endregion Index infos

            #region Autoincrement infos

            foreach (KeyValuePair<string, List<Column>> kv in colDic)
            {
                OleDbCommand dbCommando = new OleDbCommand();
                dbCommando.Connection = conn;
                // TOP 1 is enough, because only the schema that Fill builds is needed, not the
                // data.
                dbCommando.CommandText = "SELECT TOP 1 * FROM [" + kv.Key + "]";
                OleDbDataAdapter da = new OleDbDataAdapter(dbCommando);
                // AddWithKey makes Fill pull key information from the provider, which is what
                // populates DataColumn.AutoIncrement and AutoIncrementStep below.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                DataTable dt2 = new DataTable();
                da.Fill(dt2);

                foreach (Column c in kv.Value)
                {
                    foreach (DataColumn col in dt2.Columns)
                    {
                        if (col.ColumnName == c.name)
                        {
                            c.isAutoInc = col.AutoIncrement;
                            if (c.isAutoInc)
                                c.isAutoIncStep = col.AutoIncrementStep;
                        }
                    }
                }
            }

            #endregion Autoincrement infos

            #region Constraints

            // All four restrictions are null, so every foreign key in the file is returned,
            // including those on system tables.
            string[] getColumnSource = new string[4];
            DataTable dt3 = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, getColumnSource);

            foreach (DataRow r in dt3.Rows)
            {
                // A composite foreign key comes back as several rows with the same FK_NAME. A
                // match appends the next column pair to the existing Constraint instead of
                // creating a second one.
                bool isSet = false;
                foreach (Constraint cn in constraints)
                {
                    if (cn.strName == r["FK_NAME"].ToString())
                    {
                        cn.listCol.AddLast(r["FK_COLUMN_NAME"].ToString());
                        cn.listRefCol.AddLast(r["PK_COLUMN_NAME"].ToString());
                        isSet = true;
                        break;
                    }
                }

                if (isSet == false)
                {
                    Constraint co = new Constraint()
                    {
                        strDeleteRule = r["DELETE_RULE"].ToString(),
                        strUpdateRule = r["UPDATE_RULE"].ToString(),
                        strTable = r["FK_TABLE_NAME"].ToString(),
                        strRefTable = r["PK_TABLE_NAME"].ToString(),
                        strName = r["FK_NAME"].ToString(),
                        listCol = new LinkedList<string>()
                    };
                    co.listCol.AddLast(r["FK_COLUMN_NAME"].ToString());
                    co.listRefCol = new LinkedList<string>();
                    co.listRefCol.AddLast(r["PK_COLUMN_NAME"].ToString());
                    constraints.AddLast(co);
                }
            }

            #endregion Constraints

            #region MySQL

            //delete base for this run
            if (File.Exists(Application.StartupPath + "\\mysql.sql"))
            {
                // Removes a script file left in the program folder by an earlier run before the
                // new text is built.
                Utility.UtilCol.DeleteFile(Application.StartupPath + "\\mysql.sql");
            }

            StringBuilder stb = new StringBuilder();

            if (!OnlyUpdate)
            {
                stb.Append("DROP DATABASE IF EXISTS " + dbNameDesti + ";");
                // The marker ends a statement inside the returned builder; every statement below
                // is followed by it.
                stb.Append("?#x%$|");
            }
            //create database

            stb.Append("CREATE DATABASE IF NOT EXISTS " + dbNameDesti + ";");
            stb.Append("?#x%$|");
            //use database
            stb.Append("USE " + dbNameDesti + ";");
            stb.Append("?#x%$|");

            foreach (KeyValuePair<string, List<Column>> kv in colDic)
            {
                string strInsert = string.Empty;

                //create tables
                stb.AppendLine("DROP TABLE IF EXISTS " + kv.Key + ";");
                //CREATE TABLE
                strInsert = "CREATE TABLE " + kv.Key + " (";

                List<Column> lcol = new List<Column>();
                bool comPriKey = false;
                // More than one PK column means a composite key. It must be written as one PRIMARY
                // KEY clause at the end instead of one clause per column.
                if(kv.Value.Count(col => col.isPK) > 1)
                    comPriKey = true;
                foreach (Column col in kv.Value)
                {
                    strInsert += MaskReservedWordToMySQL(col.name) + " " + GetTypeOfMySQL(col);
                    if (!col.IsNullable)
                        strInsert += " NOT NULL";
                    if (col.isAutoInc)
                        strInsert += " AUTO_INCREMENT";
                    // Without a composite key, a PK or autoincrement column gets its own PRIMARY
                    // KEY clause right after its definition, e.g. "ID INT(10) AUTO_INCREMENT,
                    // PRIMARY KEY(ID), ".
                    if (comPriKey == false)
                    { 
                        if (col.isPK || col.isAutoInc)
                            strInsert += ", PRIMARY KEY(" + col.name + ")";
                    }
                    // With a composite key, autoincrement columns are collected together with the
                    // PK columns into the single PRIMARY KEY list.
                    if (comPriKey == true)
                    {
                        if (col.isPK || col.isAutoInc)
                            lcol.Add(col);
                    }
                    strInsert += ", ";
                }
                if(comPriKey == true)
                {
                    strInsert += "PRIMARY KEY(";
                    foreach (Column col in lcol)
                        strInsert += MaskReservedWordToMySQL(col.name) + ", ";
                    // Removes the trailing ", " left by the loop before closing the key list.
                    strInsert = strInsert.Remove(strInsert.Length - 2);
                    strInsert += "), ";
                }
                foreach (Column col in kv.Value.Where(cw => cw.foundInIndex == true).ToList())
                {
                    strInsert += "INDEX(" + MaskReservedWordToMySQL(col.name) + "), ";
                }
                // Every column and clause ends in ", "; this cut removes the last one so the list
                // closes cleanly with ");".
                strInsert = strInsert.Remove(strInsert.Length - 2);
                strInsert += ");";
                stb.Append(strInsert);
                stb.Append("?#x%$|");
            }

            //insert
            foreach (KeyValuePair<string, List<Column>> kv in colDic)
            {
                // The column list follows the same sorted order as CREATE TABLE, so each VALUES
                // tuple built below lines up with it.
                string strInsert = "INSERT INTO " + kv.Key + "(";

                foreach (Column col in kv.Value)
                {
                    strInsert += MaskReservedWordToMySQL(col.name) + ", ";
                }
                strInsert = strInsert.Remove(strInsert.Length - 2) + ") VALUES ";

                OleDbCommand cmdReader = new OleDbCommand();
                cmdReader.Connection = conn;
                cmdReader.CommandText = "SELECT * FROM [" + kv.Key + "]";
                // Rows are grouped into multi-row INSERT statements of at most this many tuples;
                // the table archocr uses 50.
                int intMaxLineResult = 100;
                if (kv.Key.ToLower() == "archocr")
                {
                    intMaxLineResult = 50;
                }

                using (OleDbDataReader reader = cmdReader.ExecuteReader())
                {
                    // Tables without rows produce no INSERT at all, since a bare INSERT prefix
                    // with no tuples would be invalid.
                    if (reader.HasRows)
                    {
                        stb.Append(strInsert);

                        int i = 0;

                        while (reader.Read())
                        {
                            string tmperg = "(";
                            // When a batch is full, the builder's trailing ")," becomes ");" and
                            // the marker and a fresh INSERT prefix start the next batch. For
                            // example, 250 rows give batches of 100, 100 and 50.
                            if (i >= intMaxLineResult)
                            {
                                stb.Remove(stb.Length - 2, 2);
                                stb.Append(");");
                                stb.Append("?#x%$|");
                                stb.Append(strInsert);
                                i = 0;
                            }
                            foreach (Column col in kv.Value)
                            {
                                // Null values are written as the literal NULL without quotes,
                                // whatever the column type.
                                if (reader.IsDBNull(reader.GetOrdinal(col.name)) == true)
                                {
                                    tmperg += "NULL, ";
                                }
                                else
                                    tmperg += GetValueInMySQLType(col, reader) + ", ";
                            }
                            // Each tuple ends in ")," so the batch-closing code can always strip
                            // exactly two characters.
                            tmperg = tmperg.Remove(tmperg.Length - 2) + "),";
                            stb.Append(tmperg);
                            i++;
                        }
                        // Closes the last, possibly partial batch in the same way as a full one.
                        stb.Remove(stb.Length - 2, 2);
                        stb.Append(");");
                        stb.Append("?#x%$|");
                    }
                }
            }

            // All Access reads are done; the constraint statements below are built from the
            // in-memory list only.
            conn.Dispose();

            //constraints
            foreach (Constraint co in constraints)
            {
                // Foreign keys on Access system tables are skipped, matching the skipped tables.
                if (co.strTable.StartsWith("MSys"))
                    continue;

                string colList = "";
                foreach (string i in co.listCol)
                {
                    colList += i + ", ";
                }
                colList = colList.Remove(colList.Length - 2);

                string refList = "";
                foreach (string i in co.listRefCol)
                {
                    refList += i + ", ";
                }
                refList = refList.Remove(refList.Length - 2);

                // Constraints are added after all CREATE TABLE and INSERT statements, so data can
                // be loaded in any table order without foreign-key checks failing.
                string toAdd = "ALTER TABLE " + co.strTable + " ADD CONSTRAINT " + co.strName + " FOREIGN KEY (" + colList + ")"
                    + " REFERENCES " + co.strRefTable + "(" + refList + ") ON UPDATE " + co.strUpdateRule + " ON DELETE " + co.strDeleteRule;

                stb.Append(toAdd + ";");
                stb.Append("?#x%$|");
            }

#endregion MySQL

            return stb;
        }

        /// <summary>
        /// Wraps the three listed names in backticks for MySQL; any other name is returned as is.
        /// The comparison ignores case, but the original spelling is kept.
        /// </summary>
        private static string MaskReservedWordToMySQL(string word)
        {
            if (word.ToLower() == "limit" || word.ToLower() == "13b" || word.ToLower() == "keys")
                return "`" + word + "`";
            else
                return word;
        }

        private static List<string> typesFound = new List<string>();

        /// <summary>
        /// Builds the MySQL column type from the OLE DB type and the stored metadata. Unmapped OLE
        /// DB types yield the text NOTYPE.
        /// </summary>
        private static string GetTypeOfMySQL(Column col)
        {
            switch (col.type)
            {
                case OleDbType.WChar:
                    // Examples: WChar size 50 becomes VARCHAR(50). Size 300 becomes TEXT, or
                    // VARCHAR(255) on a key column. Size 0 becomes TEXT.
                    if ((col.sizeOfField >= 255 && !col.isPK) || col.sizeOfField == 0) return "TEXT";
                    if (col.sizeOfField >= 255 && col.isPK) return "VARCHAR(255)";
                    else
                        return "VARCHAR(" + col.sizeOfField.ToString() + ")";

                case OleDbType.Boolean:
                    // The Boolean default is taken from the Access default text: exactly "Yes"
                    // gives DEFAULT 1, and anything else, including an empty default, gives
                    // DEFAULT 0.
                    if (col.defaultValue == "Yes") return "TINYINT(1) DEFAULT 1";
                    else return "TINYINT(1) DEFAULT 0";

                case OleDbType.SmallInt:
                    return "SMALLINT(" + col.numericPrec + ")";

                case OleDbType.Integer:
                    return "INT(" + col.numericPrec + ")";

                case OleDbType.Currency:
                    return "DOUBLE(19,4)";

                case OleDbType.Double:
                case OleDbType.Numeric:
                    // Without a reported scale, the declaration uses a scale of 4; otherwise
                    // precision and scale are passed through as reported.
                    if (String.IsNullOrWhiteSpace(col.numericScale))
                        return "DOUBLE(" + (Convert.ToInt32(col.numericPrec).ToString()) + (4).ToString() + ", 4)";
                    else
                        return "DOUBLE(" + col.numericPrec + ", " + col.numericScale + ")";

                case OleDbType.Date:
                    return "DATETIME";

                case OleDbType.UnsignedTinyInt:
                    // The Access default value is appended unquoted, and only when one is present.
                    return "TINYINT(" + col.numericPrec + ") UNSIGNED" + (!string.IsNullOrWhiteSpace(col.defaultValue) ? " DEFAULT " + col.defaultValue : "");

                default:
                    return "NOTYPE";
            }
        }

        /// <summary>
        /// Renders one non-null Access value as a MySQL literal. It starts from the reader's string
        /// form, so number and date formatting follow the current culture unless rewritten here.
        /// </summary>
        private static string GetValueInMySQLType(Column col, DbDataReader reader)
        {
            string value = reader[col.name].ToString();
            switch (col.type)
            {
                case OleDbType.WChar:
                    // Single quotes are doubled, and backslashes are doubled because MySQL treats
                    // a backslash in a string literal as an escape. For example, O'Neil\x becomes
                    // 'O''Neil\\x'.
                    value = value.Replace("'", "''");
                    if (value.Contains("\\"))
                        value = value.Replace("\\", "\\\\");
                    return "'" + value + "'";

                case OleDbType.Date:
                    // Dates are written in the fixed yyyy-MM-dd HH:mm:ss form MySQL accepts,
                    // independent of the culture.
                    return "'" + reader.GetDateTime(reader.GetOrdinal(col.name)).ToString("yyyy-MM-dd HH:mm:ss") + "'";

                case OleDbType.Currency:
                case OleDbType.Double:
                case OleDbType.Numeric:
                    // Turns a culture decimal comma into the point SQL needs, e.g. 12,5 becomes
                    // 12.5.
                    return value.Replace(",", ".");

                default:
                    return value;
            }
        }

        #endregion Public Methods

        /// <summary>
        /// Copies every table of the MySQL schema dbSource, except a fixed list, into the Access
        /// file dbDest. It returns false on a failed insert or any other uncaught error. Rows go in
        /// through parameters, so no literal escaping is needed in this direction.
        /// </summary>
        public static bool FillAccessPoolWithMySQLData(MySQLConfig config, Objekte.Pool hPool, string dbSource, string dbDest)
        {
            try
            {
                using (MySqlConnection con = new MySqlConnection())
                {
                    using (OleDbConnection conn = new OleDbConnection())
                    {
                        OleDbConnectionStringBuilder builderOle = new OleDbConnectionStringBuilder();
                        builderOle.Provider = "Microsoft.Jet.OLEDB.4.0";
                        builderOle.DataSource = dbDest;
                        // The file is opened without a password first; only if that throws is it
                        // reopened with the password from the utility class.
                        try
                        {
                            conn.ConnectionString = builderOle.ConnectionString;
                            conn.Open();
                        }
                        catch (Exception)
                        {
                            builderOle["Jet OLEDB:Database Password"] = Utility.UtilCol.DBKennwort;
                            conn.ConnectionString = builderOle.ConnectionString;
                            conn.Open();
                        }

                        using (OleDbCommand cmd = new OleDbCommand())
                        {
                            cmd.Connection = conn;
                            // Access keeps its relationships in the MSysRelationships system
                            // table: szObject is the table and szRelationship is the relationship
                            // name. They are grouped per table so each can be dropped.
                            cmd.CommandText = "SELECT szObject, szRelationship FROM MSysRelationships";
                            Dictionary<string, List<string>> listContraint = new Dictionary<string, List<string>>();
                            using (OleDbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (listContraint.ContainsKey(reader[0].ToString()))
                                    {
                                        listContraint[reader[0].ToString()].Add(reader[1].ToString());
                                    }
                                    else
                                    {
                                        listContraint.Add(reader[0].ToString(), new List<string>() { reader[1].ToString() });
                                    }
                                }
                            }

                            foreach (KeyValuePair<string, List<string>> kv in listContraint)
                            {
                                foreach (string s in kv.Value)
                                {
                                    try
                                    {
                                        // Each relationship is dropped so the inserts below are
                                        // not rejected by referential checks. A drop that fails is
                                        // ignored and the loop moves on to the next.
                                        cmd.CommandText = ("ALTER TABLE " + kv.Key + " DROP CONSTRAINT " + s);
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
                        builder.UserID = config.UID;
                        builder.Password = config.Password;
                        builder.Server = config.Server;
                        // The connection string targets database dbSource; AllowZeroDateTime lets
                        // all-zero MySQL dates be read instead of raising an error.
                        builder.PersistSecurityInfo = true;
                        builder.Database = dbSource;
                        builder.AllowZeroDateTime = true;
                        builder.CharacterSet = "utf8";
                        if (!String.IsNullOrWhiteSpace(config.Port))
                            builder.Port = uint.Parse(config.Port);
                        con.ConnectionString = builder.ConnectionString;
                        con.Open();

                        Dictionary<string, List<Column>> retTmpResult = new Dictionary<string, List<Column>>();
                        List<KeyValuePair<string, List<object>>> listCommand = new List<KeyValuePair<string, List<object>>>();
                        using (MySqlCommand cmd = new MySqlCommand())
                        {
                            cmd.Connection = con;
                            cmd.CommandText = "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM information_schema.columns WHERE table_schema = @schema";
                            // con.Database is the dbSource schema set in the builder, so only that
                            // schema's columns are listed.
                            cmd.Parameters.AddWithValue("@schema", con.Database);
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string strTab = reader[0].ToString();
                                    // Rows for the tables named here are skipped, so their data is
                                    // never copied into the Access file.
                                    if (strTab == "bankdaten" || strTab == "adminoptions"
                                    //no Post/No Databinding
                                    || strTab == "hbcibuchungen"
                                    || strTab == "kassehilfstabelle"
                                    || strTab == "kontoauszughilfstabelle"
                                    || strTab == "opfilter"
                                    || strTab == "oplastschriftselektion"
                                    || strTab == "oplastschriftselektioneinstellungen"
                                    || strTab == "opmahnenselektion"
                                    || strTab == "opmahnselektioneinstellungen"
                                    || strTab == "opzahlenselektion"
                                    || strTab == "opzahlenselektioneinstellungen"
                                    || strTab == "opzahlunghilfstabelle"
                                    || strTab == "kassehilfstabelle"
                                    || strTab == "kontoauszughilfstabelle"
                                    || strTab == "waehrung"
                                    || strTab == "smallinrechimported"
                                    || strTab == "smallinzuorddebit"
                                    || strTab == "waehrung"
                                    || strTab == "lk")
                                        continue;

                                    // Columns are grouped under their table in the order
                                    // information_schema returns them; this order drives both the
                                    // SELECT and the INSERT column lists.
                                    if (!retTmpResult.ContainsKey(reader[0].ToString()))
                                        retTmpResult.Add(reader[0].ToString(), new List<Column>());

                                    retTmpResult[reader[0].ToString()].Add(
                                        new Column()
                                        {
                                            name = reader[1].ToString(),
                                            type = GetOleTypeFromMySQL(reader[2].ToString())
                                        }
                                        );
                                }
                                reader.Close();
                            }
                            // The schema parameter is removed because the SELECT statements built
                            // below on the same command have no parameters.
                            cmd.Parameters.Clear();

                            foreach (KeyValuePair<string, List<Column>> kv in retTmpResult)
                            {
                                cmd.CommandText = ("SELECT ");
                                foreach (Column col in kv.Value)
                                {
                                    cmd.CommandText += MaskReservedWordToMySQL(col.name) + ", ";
                                }
                                // Removes the trailing ", " from the select list before adding the
                                // FROM clause.
                                cmd.CommandText = cmd.CommandText.Remove(cmd.CommandText.Length - 2, 2);
                                cmd.CommandText += " FROM " + kv.Key;
                                using (MySqlDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        string values = " VALUES (";
                                        string insters = "INSERT INTO " + kv.Key + " (";
                                        // Values are collected in the same order as the column
                                        // list, because OLE DB binds "?" placeholders by position,
                                        // not by name.
                                        List<object> paramValues = new List<object>();
                                        foreach (Column col in kv.Value)
                                        {
                                            insters += MaskReservedWordToAccess(col.name) + ", ";
                                            values += "?, ";
                                            paramValues.Add(GetAccessParameterValue(col, reader));
                                        }
                                        insters = insters.Remove(insters.Length - 2, 2) + ")";
                                        values = values.Remove(values.Length - 2, 2) + ")";
                                        // Every row is buffered as SQL text plus values before any
                                        // insert runs, so the whole source schema is held in
                                        // memory at once.
                                        listCommand.Add(new KeyValuePair<string, List<object>>(insters + values, paramValues));
                                    }
                                }
                            }
                        }

                        using (OleDbCommand cmd = new OleDbCommand())
                        {
                            cmd.Connection = conn;
                            foreach (KeyValuePair<string, List<object>> s in listCommand)
                            {
                                try
                                {
                                    cmd.CommandText = s.Key;
                                    // Parameters are cleared for each row because the same command
                                    // object is reused for every buffered INSERT.
                                    cmd.Parameters.Clear();
                                    foreach (object paramValue in s.Value)
                                        cmd.Parameters.AddWithValue("?", paramValue);
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                    // The first insert that fails ends the copy with false;
                                    // earlier inserts stay in the file and later ones are not
                                    // tried.
                                    return false;
                                }
                            }
                        }
                        try
                        {
                            using (OleDbCommand cmd = new OleDbCommand())
                            {
                                cmd.Connection = conn;
                                // Removes PoolBuchung rows of every pool other than hPool, then
                                // compacts the temporary pool.mdb and deletes a temporary file.
                                // Errors in this step are ignored and do not change the result.
                                cmd.CommandText = "DELETE FROM PoolBuchung where PoolID <> ?";
                                cmd.Parameters.AddWithValue("?", hPool.ID);
                                cmd.ExecuteNonQuery();
                                Utility.UtilCol.CompaqAccessDB(Utility.UtilCol.GetTempPath() + "pool.mdb", "tmp");
                                Utility.UtilCol.DeleteFile(Utility.UtilCol.GetTempPath() + "pool.mdb.br.tmp");
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The Access counterpart of MaskReservedWordToMySQL: it uses square brackets and also
        /// masks memo.
        /// </summary>
        private static string MaskReservedWordToAccess(string word)
        {
            if (word.ToLower() == "limit" || word.ToLower() == "13b" || word.ToLower() == "keys" || word.ToLower() == "memo")
                return "[" + word + "]";
            else
                return word;
        }

        /// <summary>
        /// Only text, varchar, datetime and double get their own OLE DB type. Every other MySQL
        /// type maps to Empty, and its value is passed through unchanged by
        /// GetAccessParameterValue.
        /// </summary>
        private static OleDbType GetOleTypeFromMySQL(string type)
        {
            if (type == "text" || type == "varchar")
                return OleDbType.WChar;
            if (type == "datetime")
                return OleDbType.Date;
            if (type == "double")
                return OleDbType.Double;
            return OleDbType.Empty;
        }

        /// <summary>
        /// Renders a MySQL value as an Access SQL literal. NULL is checked first, so the switch
        /// only handles real values.
        /// </summary>
        private static string GetValueInAccessType(Column col, MySqlDataReader reader)
        {
            if (reader.IsDBNull(reader.GetOrdinal(col.name)) == true)
                return "NULL";

            string value = reader[col.name].ToString();
            switch (col.type)
            {
                case OleDbType.WChar:
                    if (value == null)
                        return "NULL";
                    value = value.Replace("'", "''");
                    if (value.Contains("\\"))
                        value = value.Replace("\\", "\\\\");
                    return "'" + value + "'";

                case OleDbType.Date:
                    // Access date literals are enclosed in # instead of quotes.
                    return "#" + reader.GetDateTime(reader.GetOrdinal(col.name)).ToString("yyyy-MM-dd HH:mm:ss") + "#";

                case OleDbType.Double:
                    return value.Replace(",", ".");

                default:
                    // Booleans read as True or False are written in upper case; other values pass
                    // through as text.
                    if (value.ToLower() == "true" || value.ToLower() == "false")
                        return value.ToUpper();
                    else
                        return value;
            }
        }

        /// <summary>
        /// Returns the value to bind to an OLE DB "?" parameter. Database nulls become
        /// DBNull.Value, so a null column is inserted as NULL instead of failing.
        /// </summary>
        private static object GetAccessParameterValue(Column col, MySqlDataReader reader)
        {
            int ordinal = reader.GetOrdinal(col.name);
            if (reader.IsDBNull(ordinal))
                return DBNull.Value;

            switch (col.type)
            {
                case OleDbType.WChar:
                    return reader[ordinal].ToString();

                case OleDbType.Date:
                    return reader.GetDateTime(ordinal);

                default:
                    return reader.GetValue(ordinal);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist. Otherwise it first opens with the configured
        /// Jet password; on a DbException it closes any half-open connection and opens again
        /// without the password. An error on the second try is not caught here.
        /// </summary>
        protected static OleDbConnection OpenFileDbConnection(string pathToDB)
        {
            OleDbConnection conn = null;
            if (File.Exists(pathToDB))
            {
                OleDbConnectionStringBuilder builderOle = new OleDbConnectionStringBuilder();
                builderOle.Provider = "Microsoft.Jet.OLEDB.4.0";
                builderOle.DataSource = pathToDB;
                builderOle["Jet OLEDB:Database Password"] = Utility.UtilCol.DBKennwort;
                conn = new OleDbConnection(builderOle.ConnectionString);
                try
                {
                    conn.Open();
                }
                catch (DbException)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    builderOle.Remove("Jet OLEDB:Database Password");
                    conn = new OleDbConnection(builderOle.ConnectionString);
                    conn.Open();
                }
            }
            else
            {
                return null;
            }
            return conn;
        }

        /// <summary>
        /// Public access to the same connection logic, typed as DbConnection so callers need no OLE
        /// DB types.
        /// </summary>
        public static DbConnection OpenAccessConnection(string pathToDB)
        {
            return OpenFileDbConnection(pathToDB);
        }

        /// <summary>
        /// Returns a new, unconnected OleDbCommand; the caller must set its Connection and
        /// CommandText.
        /// </summary>
        public static DbCommand GetAccessCommand()
        {
            return new OleDbCommand();
        }
    }
}
