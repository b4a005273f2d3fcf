/*
 * Copies an Access database into a new SQLite file. ConvertToSQLite reads the schema over OLE DB
 * into per-table Column lists and a Constraint list. It then builds a script of DROP/CREATE
 * statements for every table followed by one INSERT per source row, each statement ended by a
 * separator marker. It splits the script at those markers and runs it against the new file,
 * grouping INSERTs in transactions. GetTypeOfSQLite and GetValueInSQLiteType turn each column's
 * OleDbType into SQLite type text and literal text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis.Converter
{

    /// <summary>
    /// Diese Klasse konvertiert Access Datenbanken in SQLite Datenbanken und gibt die entsprechenden Verbindungen zurück.
    /// Die Connection muss danach geschlossen werden.
    /// </summary>
    public class AccessSQLiteConverter
    {
        /// <summary>
        /// Die Funktion konvertiert die Access Datenbank dbName in SQLite datenbank und legt sie unter desti ab.
        /// Das erstellte DataScript wird zurückgegeben.
        /// </summary>
        public static StringBuilder ConvertToSQLite(string dbNameSource, string dbNameDesti)
        {
            // The connection stays open through schema reading and data export and is disposed
            // only after all INSERT text has been built.
            OleDbConnection itemOleDbConnection = OpenFileDbConnection(dbNameSource);

            // Foreign keys from the Foreign_Keys schema go here, one entry per FK_NAME, holding
            // all of its column pairs in row order.
            LinkedList<Constraint> constraintList = new LinkedList<Constraint>();

            // Liste holen der Tabellen
            Dictionary<string, List<Column>> dictIndex = new Dictionary<string, List<Column>>();

            // Lists the database's tables; rows whose name starts with MSys, the Access system
            // tables, are skipped below.
            DataTable tablenames = itemOleDbConnection.GetSchema("Tables");
            foreach (DataRow drTable in tablenames.Rows)
            {
                if (!drTable["TABLE_NAME"].ToString().StartsWith("MSys"))
                {
                    List<Column> listCols = new List<Column>(); 
              
                    // The restrictions follow catalog, schema, table and column; only the table
                    // slot is set, so the column schema is limited to this table.
                    string[] restrictionsCols = { null, null, drTable["TABLE_NAME"].ToString(), null };
                    DataTable columnSchema = itemOleDbConnection.GetSchema("Columns", restrictionsCols);

                    // A blank CHARACTER_MAXIMUM_LENGTH is stored as size 0, which GetTypeOfSQLite
                    // maps to TEXT for WChar columns; IS_NULLABLE counts as nullable only when its
                    // text is True.
                    foreach (DataRow drCol in columnSchema.Rows)
                    {
                        // Liste Befüllen
                        listCols.Add(new Column
                        {
                            position = Convert.ToInt32(drCol["ORDINAL_POSITION"].ToString()),
                            name = drCol["COLUMN_NAME"].ToString(),
                            type = (OleDbType)drCol["DATA_TYPE"],
                            IsNullable = drCol["IS_NULLABLE"].ToString() == "True",
                            sizeOfField = string.IsNullOrWhiteSpace(drCol["CHARACTER_MAXIMUM_LENGTH"].ToString()) ?
                                          0 : Convert.ToInt32(drCol["CHARACTER_MAXIMUM_LENGTH"].ToString()),
                            numericPrec = drCol["NUMERIC_PRECISION"].ToString(),
                            numericScale = drCol["NUMERIC_SCALE"].ToString(),
                            dateTimeRec = drCol["DATETIME_PRECISION"].ToString(),
                            defaultValue = drCol["COLUMN_DEFAULT"].ToString()

                        });
                    }

                    // Columns are sorted by ORDINAL_POSITION so that the CREATE and INSERT lists
                    // follow the Access column order; a duplicate table name would throw on Add.
                    dictIndex.Add(drTable["TABLE_NAME"].ToString(), listCols.OrderBy(cl => cl.position).ToList());
                }
            }

            // Primary Keys finden
            foreach (KeyValuePair<string, List<Column>> entry in dictIndex)
            {
                // Fetches the index schema of the whole database for each table; rows are matched
                // on TABLE_NAME and COLUMN_NAME below.
                DataTable dtIn = itemOleDbConnection.GetSchema("Indexes");
                foreach (Column itemCol in entry.Value)
                {
                    foreach (DataRow drInd in dtIn.Rows)
                    {
                        // Only the index named PrimaryKey sets isPK and isUnique; rows of any
                        // other index set only foundInIndex at the next check.
                        if (drInd["TABLE_NAME"].ToString() == entry.Key && drInd["COLUMN_NAME"].ToString() == itemCol.name
                            && drInd["INDEX_NAME"].ToString() == "PrimaryKey")
                        {
                            itemCol.isPK = Convert.ToBoolean(drInd["PRIMARY_KEY"]);
                            itemCol.isUnique = Convert.ToBoolean(drInd["UNIQUE"]);
                        }

                        if (drInd["TABLE_NAME"].ToString() == entry.Key && drInd["COLUMN_NAME"].ToString() == itemCol.name)
                        {
                            itemCol.foundInIndex = true;
                        }
                    }
                }
            }

            // AutoIncementFelder finden
            foreach (KeyValuePair<string, List<Column>> entry in dictIndex)
            {
                // TOP 1 keeps the read small, because the query is needed only for the column
                // metadata that Fill loads with the row.
                OleDbCommand readCommand = new OleDbCommand
                {
                    Connection = itemOleDbConnection,
                    CommandText = "SELECT TOP 1 * FROM [" + entry.Key + "]"
                };

                // AddWithKey makes Fill also load key and AutoIncrement metadata into the
                // DataColumns, which a plain Fill leaves out.
                OleDbDataAdapter itemOleDBDC = new OleDbDataAdapter(readCommand)
                {
                    MissingSchemaAction = MissingSchemaAction.AddWithKey
                };

                DataTable itemDataTable = new DataTable();
                itemOleDBDC.Fill(itemDataTable);

                foreach (Column itemCol in entry.Value)
                {
                    foreach (DataColumn itemDCol in itemDataTable.Columns)
                    {
                        // Columns are matched by name, so each Column takes its AutoIncrement flag
                        // from the DataColumn of the same name.
                        if (itemDCol.ColumnName == itemCol.name)
                        {
                            itemCol.isAutoInc = itemDCol.AutoIncrement;
                            // The step is read only for AutoIncrement columns; other columns keep
                            // step 0.
                            if (itemCol.isAutoInc)
                            {
                                itemCol.isAutoIncStep = itemDCol.AutoIncrementStep;
                            }
                        }
                    }
                }
            }

            // Constraints finden (Foreign Keys)
            object[] restrictions = { null, null, null, null };
            // All four restrictions are null, so every foreign key of the database is returned,
            // with one row per column pair.
            DataTable dt = itemOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, restrictions);

            foreach (DataRow dr in dt.Rows)
            {
                // Rows that share an FK_NAME belong to one multi-column key, so their columns are
                // appended to the existing Constraint instead of starting a new one.
                bool isFound = false;
                foreach (Constraint itemCons in constraintList)
                {
                    if (itemCons.strName == dr["FK_NAME"].ToString())
                    {
                        itemCons.listCol.AddLast(dr["FK_COLUMN_NAME"].ToString());
                        itemCons.listRefCol.AddLast(dr["PK_COLUMN_NAME"].ToString());
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                {
                    // On the first row of a key, the table names, the rules and the first column
                    // pair start a new Constraint.
                    Constraint cons = new Constraint
                    {
                        strDeleteRule = dr["DELETE_RULE"].ToString(),
                        strUpdateRule = dr["UPDATE_RULE"].ToString(),
                        strTable = dr["FK_TABLE_NAME"].ToString(),
                        strRefTable = dr["PK_TABLE_NAME"].ToString(),
                        strName = dr["FK_NAME"].ToString(),
                        listCol = new LinkedList<string>()
                    };
                    cons.listCol.AddLast(dr["FK_COLUMN_NAME"].ToString());
                    cons.listRefCol = new LinkedList<string>();
                    cons.listRefCol.AddLast(dr["PK_COLUMN_NAME"].ToString());

                    constraintList.AddLast(cons);
                }
            }

            // Holds the whole script; each statement is followed by the separator marker that the
            // execution phase splits on.
            StringBuilder stringBuilder = new StringBuilder();

            // Erstellung des Datascripts
            foreach (KeyValuePair<string, List<Column>> itemTable in dictIndex)
            {
                string strCreate = string.Empty;

                // The DROP and CREATE of each table sit together, and all tables are created
                // before the later loop appends any INSERT.
                stringBuilder.AppendLine("DROP TABLE IF EXISTS [" + itemTable.Key + "];");
                stringBuilder.Append("?#x%$|");

                strCreate = "CREATE TABLE [" + itemTable.Key + "] (";

                List<Column> listColCollector = new List<Column>();

                bool isMultiplePrimaryKey = false;

                // More than one key column means a composite key, which SQLite needs as a
                // table-level PRIMARY KEY clause instead of per-column ones.
                if (itemTable.Value.Count(col => col.isPK) > 1)
                {
                    isMultiplePrimaryKey = true;
                }

                // Erstelle Colums
                foreach (Column itemCol in itemTable.Value)
                {

                    // Each column adds its name, backticked if reserved, and its SQLite type, then
                    // an optional NOT NULL and PRIMARY KEY, then a comma and space that the final
                    // trim removes after the last entry.
                    strCreate += MaskReservedWordToSQLite(itemCol.name) + " " + GetTypeOfSQLite(itemCol);
                    if (!itemCol.IsNullable)
                    {
                        strCreate += " NOT NULL";
                    }

                    if (!isMultiplePrimaryKey)
                    {

                        // An AutoIncrement column also becomes the key column when the table has
                        // no other key column.
                        if (itemCol.isPK || (itemCol.isAutoInc && !itemTable.Value.Any(c => c.isPK)))
                        {
                            strCreate += " PRIMARY KEY";
                        }
                    }
                    else
                    if (isMultiplePrimaryKey)
                    {

                        // With a composite key, both key columns and AutoIncrement columns are
                        // collected for the table-level clause.
                        if (itemCol.isPK || itemCol.isAutoInc)
                        {
                            listColCollector.Add(itemCol);
                        }
                    }

                    strCreate += ", ";
                }

                // PRIMARY_KEY
                if (isMultiplePrimaryKey)
                {
                    // Example: key columns A and B give PRIMARY KEY(A, B) once the last comma and
                    // space are removed.
                    strCreate += "PRIMARY KEY(";
                    foreach (Column itemCol in listColCollector)
                    {
                        strCreate += MaskReservedWordToSQLite(itemCol.name) + ", ";
                    }
                    // die letzten beiden Zeichen weg
                    strCreate = strCreate.Remove(strCreate.Length - 2);
                    // The closing bracket is followed by a comma, which is trimmed later if no
                    // constraint comes after it.
                    strCreate += "), ";
                }

                // Constraints
                foreach (Constraint itemConst in constraintList)
                {
                    // Only constraints whose FK_TABLE_NAME is this table are emitted here, so each
                    // foreign key lands in the CREATE of its own table.
                    if (itemConst.strTable.Equals(itemTable.Key))
                    {
                        string strForeignKey = "";
                        string strReferences = "";
                        string strConst;

                        foreach (string strForeignKey2 in itemConst.listCol)
                        {
                            strForeignKey += strForeignKey2 + ", ";
                        }
                        // die letzten beiden Zeichen weg
                        strForeignKey = strForeignKey.Remove(strForeignKey.Length - 2);

                        // das selbe für die anderen
                        foreach (string strReferences2 in itemConst.listRefCol)
                        {
                            strReferences += strReferences2 + ", ";
                        }
                        // die letzten beiden Zeichen weg
                        strReferences = strReferences.Remove(strReferences.Length - 2);

                        // Constraint zusammenbauen
                        strConst = "CONSTRAINT " + itemConst.strName + " FOREIGN KEY (" + strForeignKey + ") REFERENCES [" + itemConst.strRefTable + "](" + strReferences + ")" +
                                   (itemConst.strUpdateRule.Equals("NO ACTION") ? "" : " ON UPDATE " + itemConst.strUpdateRule) + (itemConst.strDeleteRule.Equals("NO ACTION") ? "" : " ON DELETE " + itemConst.strDeleteRule);

                        // Example: key FK1 from column X to [P](Y), with delete rule CASCADE and
                        // update rule NO ACTION, gives CONSTRAINT FK1 FOREIGN KEY (X) REFERENCES
                        // [P](Y) ON DELETE CASCADE.
                        strCreate += strConst + ", ";
                    }
                }
                // die letzten beiden Zeichen weg
                strCreate = strCreate.Remove(strCreate.Length - 2);
                // Example: a table T with a required Integer key ID of precision 10 and an
                // optional 50-character text Name yields CREATE TABLE [T] (ID INT(10) NOT NULL
                // PRIMARY KEY, Name VARCHAR(50));
                strCreate += ");";

                stringBuilder.Append(strCreate);
                stringBuilder.Append("?#x%$|");
            }

            // Daten einfügen
            foreach (KeyValuePair<string, List<Column>> itemTable in dictIndex)
            { 

                // The column list is built once per table, in the same order that the value loop
                // below walks, so names and values line up.
                string strHead = "INSERT INTO [" + itemTable.Key + "](";

                foreach (Column itemCol in itemTable.Value)
                {
                    strHead += MaskReservedWordToSQLite(itemCol.name) + ", ";
                }

                // die letzten beiden Zeichen weg
                strHead = strHead.Remove(strHead.Length - 2);
                strHead += ") VALUES ";

                OleDbCommand readCommand = new OleDbCommand
                {
                    Connection = itemOleDbConnection,
                    CommandText = "SELECT * FROM [" + itemTable.Key + "]"
                };

                // Reads all rows of the table; each row becomes its own INSERT statement followed
                // by the separator marker.
                using (OleDbDataReader read = readCommand.ExecuteReader())
                {
                    if (read.HasRows)
                    {
                        while (read.Read())
                        {
                            stringBuilder.Append(strHead);
                            string strBody = "(";
                            foreach (Column itemCol in itemTable.Value)
                            {
                                // Values are looked up by column name, and NULL is written for
                                // database nulls, so GetValueInSQLiteType only ever receives
                                // non-null values.
                                if (read.IsDBNull(read.GetOrdinal(itemCol.name)))
                                {
                                    strBody += "NULL, ";
                                }
                                else
                                {
                                    strBody += GetValueInSQLiteType(itemCol, read) + ", ";
                                }
                            }
                            // Example: a row with ID 1 and Name it's ends as INSERT INTO [T](ID,
                            // Name) VALUES (1, 'it''s');
                            strBody = strBody.Remove(strBody.Length - 2) + ");";
                            stringBuilder.Append(strBody);
                            stringBuilder.Append("?#x%$|");
                        }
                    }
                }
            }

            // The source connection is released here, after every row has been read into the
            // script.
            itemOleDbConnection.Dispose();

            // Datenbankdatei löschen und neu anlegen
            string[] lines = stringBuilder.ToString().Split(new string[] { "?#x%$|" }, StringSplitOptions.RemoveEmptyEntries);
            SQLiteConnection.CreateFile(dbNameDesti);
            // The connection string names the target file and SQLite format version 3.
            using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + dbNameDesti + ";Version=3;"))
            {
                cnn.Open();

                SQLiteCommand execCommand = new SQLiteCommand
                {
                    Connection = cnn
                };

                int count = 0;
                // At most one transaction is open at a time, and it spans a run of consecutive
                // INSERT statements.
                SQLiteTransaction transaction = null;
                foreach (string strCommand in lines)
                {
                    try
                    {
                        // A non-INSERT statement first commits the open transaction; because the
                        // script holds every DROP and CREATE before any INSERT, all INSERTs end up
                        // in one transaction.
                        if (!strCommand.StartsWith("INSERT") && transaction != null)
                        {
                            transaction.Commit();
                            transaction = null;
                        }
                        // The first INSERT of a run opens the transaction, so its rows are
                        // committed together instead of one automatic commit per statement.
                        if (strCommand.StartsWith("INSERT") && transaction == null)
                        {
                            transaction = execCommand.Connection.BeginTransaction();
                        }
                        execCommand.CommandText = strCommand;
                        execCommand.ExecuteNonQuery();
                        count++;

                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // Commits the last run of INSERTs, which is still open when the script ends with
                // INSERT statements.
                if (transaction != null)
                {
                    transaction.Commit();
                    transaction = null;
                }
            }
            // The returned script still contains the separator marker after each statement.
            return stringBuilder;
        }

        private static List<string> typesFound = new List<string>();

        /// <summary>
        /// Maskiert das Wort, falls es ein Schüsselwort in SQLite ist.
        /// </summary>
        private static string MaskReservedWordToSQLite(string word)
        {
            // Names are compared in lower case, so Limit and LIMIT are both wrapped in backticks
            // with their own spelling kept; every other name passes through unchanged.
            switch (word.ToLower())
            {
                case "limit":
                case "13b":
                    {
                        return "`" + word + "`";
                    }
            };
            return word;
        }

        /// <summary>
        /// Gibt den Type von SQLite wieder, der zur jeweiligen Column gehört.
        /// </summary>
        private static string GetTypeOfSQLite(Column col)
        {
            // Maps the Access OleDbType of the column to the type text of its column definition.
            switch (col.type)
            {
                case OleDbType.WChar:
                {
                    // Examples: size 0, or 300 on a non-key column, gives TEXT; 300 on a key
                    // column gives VARCHAR(255); and 50 gives VARCHAR(50).
                    if ((col.sizeOfField >= 255 && !col.isPK) || col.sizeOfField == 0)
                    {
                        return "TEXT";
                    }
                    else
                    if (col.sizeOfField >= 255 && col.isPK)
                    {
                        return "VARCHAR(255)";
                    }
                    else
                    {
                        return "VARCHAR(" + col.sizeOfField + ")";
                    }                   
                }
                case OleDbType.Boolean: 
                {
                    // The COLUMN_DEFAULT text Yes gives default 1; any other or empty default
                    // gives 0.
                    if (col.defaultValue == "Yes")
                    {
                        return "BOOLEAN  DEFAULT 1";
                    }
                    return "BOOLEAN DEFAULT 0";
                }
                case OleDbType.SmallInt:
                {
                    // The precision text from the column schema is put in the brackets as it
                    // stands.
                    return "SMALLINT(" + col.numericPrec + ")";
                }
                case OleDbType.Integer:
                {
                    return "INT(" + col.numericPrec + ")";
                }
                case OleDbType.Currency:
                {
                    // Currency always maps to a fixed 19-digit type with four decimal places.
                    return "DECIMAL(19,4)";
                }
                case OleDbType.Numeric:                
                {
                    if (string.IsNullOrWhiteSpace(col.numericScale))
                    {
                        return "NUMERIC(" + Convert.ToInt32(col.numericPrec) + 4 + ", 4)";
                    }
                    // When a scale is present, the precision and scale text are copied into the
                    // type unchanged.
                    return "NUMERIC(" + col.numericPrec + ", " + col.numericScale + ")";
                }
                case OleDbType.Double:
                {
                    if (string.IsNullOrWhiteSpace(col.numericScale))
                    {
                        return "DOUBLE(" + Convert.ToInt32(col.numericPrec) + 4 + ", 4)";
                    }
                    return "DOUBLE(" + col.numericPrec + ", " + col.numericScale + ")";
                }
                case OleDbType.Date:
                {
                    return "DATETIME";
                }
                case OleDbType.UnsignedTinyInt:
                {
                    // A non-blank COLUMN_DEFAULT is appended as DEFAULT with its text unquoted.
                    return "UNSIGNED TINYINT(" + col.numericPrec + ")" + (!string.IsNullOrWhiteSpace(col.defaultValue) ? " DEFAULT " + col.defaultValue : "");
                }  
                default:
                {
                    // Unmapped Access types get the type name NOTYPE. SQLite accepts any type name
                    // and gives such a column NUMERIC affinity. Values for most of these columns
                    // are written unquoted through the default branch below.
                    return "NOTYPE";
                }
            };
        }

        /// <summary>
        /// Wandelt die einzelnen Types des DbReader in SQL Ausdrücke um.
        /// </summary>
        private static string GetValueInSQLiteType(Column col, DbDataReader reader)
        {
            // The ToString form of the value is the base for most cases, and for numbers it
            // depends on the current culture.
            string strValue = reader[col.name].ToString();
            switch (col.type)
            {
                case OleDbType.Boolean:
                {
                    // Boolean ToString gives True or False, which become 1 or 0.
                    return (strValue.ToLower() == "true" ? 1 : 0).ToString();
                }
                case OleDbType.WChar:
                {
                    // Single quotes are doubled so that the text stays inside one SQL string
                    // literal, e.g. it's becomes 'it''s'.
                    strValue = strValue.Replace("'", "''");
                    if (strValue.Contains("\\"))
                    {
                        strValue = strValue.Replace("\\", "\\\\");
                    }
                    return "'" + strValue + "'";
                }
                case OleDbType.Date:
                {
                    // Dates are written as quoted text in yyyy-MM-dd HH:mm:ss form, read again
                    // through GetDateTime instead of the culture-dependent ToString.
                    return "'" + reader.GetDateTime(reader.GetOrdinal(col.name)).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                case OleDbType.Single:
                case OleDbType.Double:
                case OleDbType.Currency:
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                {
                    // Decimal commas from the culture's ToString become dots, e.g. 12,5 is written
                    // as '12.5', and the value is quoted.
                    return "'" + strValue.Replace(",", ".") + "'";
                }
                case OleDbType.Guid:
                {
                    return "'" + strValue + "'";
                }
                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary:
                {
                    // Bytes are written as a hex blob literal: BitConverter gives 0A-FF for the
                    // bytes 0x0A and 0xFF, and removing the dashes yields X'0AFF'.
                    return "X'" + BitConverter.ToString((byte[])reader[col.name]).Replace("-", "") + "'";
                }
                default:
                {
                    // Integer types and the other unmapped types are written unquoted, in their
                    // ToString form.
                    return strValue;
                }
            };
        }

        /// <summary>
        /// Öffnet eine Datenbankverbindung zu einer Datei basierten DB (MDB)
        /// </summary>
        protected static OleDbConnection OpenFileDbConnection(string pathToDB)
        {
            OleDbConnection elem = null;

            // A missing file makes the method return null without trying to open anything.
            if (!File.Exists(pathToDB))
            {
                return null;
            }

            // Uses the Jet 4.0 OLE DB provider for the file-based database.
            var csb = new OleDbConnectionStringBuilder
            {
                Provider = "Microsoft.Jet.OLEDB.4.0",
                DataSource = pathToDB
            };

            // The first attempt supplies the database password taken from UtilCol.DBKennwort.
            csb["Jet OLEDB:Database Password"] = UtilCol.DBKennwort;

            elem = new OleDbConnection(csb.ConnectionString);

            // Open is tried with the password first; on a DbException the password is removed and
            // a new connection is opened without it, and an error from that second attempt reaches
            // the caller.
            try
            {
                elem.Open();
            }
            catch (DbException)
            {
                if (elem.State == System.Data.ConnectionState.Open)
                {
                    elem.Close();
                }
                csb.Remove("Jet OLEDB:Database Password");
                elem = new OleDbConnection(csb.ConnectionString);
                elem.Open();
            }

            return elem;
        }

        /// <summary>
        /// Gibt die Datenbankverbindung von einer Access Datei wieder.
        /// </summary>
        public static DbConnection OpenAccessConnection(string pathToDB)
        {
            // Returns the same open OleDbConnection, or null for a missing file; the caller must
            // close it.
            return OpenFileDbConnection(pathToDB);
        }

        /// <summary>
        /// Returns a command with no connection set, so the caller must assign one before executing
        /// it.
        /// </summary>
        public static DbCommand GetAccessCommand()
        {
            return new OleDbCommand();
        }

        /// <summary>
        /// Die Klasse repräsentiert ein Constraint eines DB Objekts
        /// </summary>
        private class Constraint
        {
            /// <summary>
            /// Der Name des Constraint.
            /// </summary>
            public string strName;
            /// <summary>
            /// Die Tabelle wo der Constraint auftritt.
            /// </summary>
            public string strTable;
            /// <summary>
            /// Die einzelnen Spalten, die mit Referenzen verbunden sind
            /// </summary>
            public LinkedList<string> listCol;
            /// <summary>
            /// Die referncierte Tabelle
            /// </summary>
            public string strRefTable;
            /// <summary>
            /// Die referenzierten Spalten
            /// </summary>
            public LinkedList<string> listRefCol;
            /// <summary>
            /// Die Update regel
            /// </summary>
            public string strUpdateRule;
            /// <summary>
            /// Die Lösch regel
            /// </summary>
            public string strDeleteRule;
        }

        /// <summary>
        /// Diese Klasse repräsentiert eine Spalte einer Tabelle
        /// </summary>
        private class Column
        {
            /// <summary>
            /// Der name der Spalte
            /// </summary>
            public string name;
            /// <summary>
            /// Der Datatype aus Access
            /// </summary>
            public OleDbType type;
            /// <summary>
            /// Die Feldbreite
            /// </summary>
            public int sizeOfField;
            /// <summary>
            /// Die Präzession der Genauigkeit
            /// </summary>
            public string numericPrec;
            /// <summary>
            /// Die Scala
            /// </summary>
            public string numericScale;
            /// <summary>
            /// Die Präzession der Zeitrechnung
            /// </summary>
            public string dateTimeRec;
            /// <summary>
            /// Dar default Wert
            /// </summary>
            public string defaultValue;
            /// <summary>
            /// Die Position der Column in der Tabelle
            /// </summary>
            public int position;
            /// <summary>
            /// Gibt an, ob das der PrimaryKey ist
            /// </summary>
            public bool isPK;
            /// <summary>
            /// Ob es ein Unique Feld ist
            /// </summary>
            public bool isUnique;
            /// <summary>
            /// Ob das Feld ein Autoincrement ist
            /// </summary>
            public bool isAutoInc;
            /// <summary>
            /// Wie viel der AutoIncrement in einem Schrit geht
            /// </summary>
            public long isAutoIncStep;
            /// <summary>
            /// Ob die Spalte in einem Index gefunden wurde
            /// </summary>
            public bool foundInIndex;
            /// <summary>
            /// Ob der Wert Null sein kann.
            /// </summary>
            public bool IsNullable = true;
        }

    }
}
