/*
 * Implements the database-neutral part of an ADO.NET data layer. Derived classes supply SQL
 * literal formatting, connection opening and command creation through the abstract members, and
 * the concrete methods here build SQL text from those pieces and read the results. Values are
 * concatenated into command text through the GetSql* formatters rather than passed as parameters.
 * Most methods open a logical database by name ("pool", "..\Options", or "fibu" plus a year)
 * inside using blocks, so no connection outlives a call. Shared state includes the lazily cached
 * name, branch name and INI entries, and m_iLastFibuDbYear, which ReOpenFiBuDB sets and GetINI
 * uses to choose its database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;


using Lanvitra.Basis.Datenbank;
using Lanvitra.Basis.Datenbank.Basis;

using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;

using Lanvitra.Basis.Enums;

using System.Data.Common;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using Lanvitra.Basis.Util;
using System.Security.Cryptography;

#pragma warning disable 0168, 0219, 0162

namespace Lanvitra.Basis.Datenbank.Basis
{
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region Protected Variables

        protected Dictionary<string, string[]> m_htOPDEBFibuBuchung;
		protected Dictionary<string, string[]> m_htOPKREDFibuBuchung;
		protected Lanvitra.Basis.Objekte.Mandant m_Mandant;

        #endregion

        #region SQL String Methods

        /// <summary>
        /// Turn values into SQL literal text for the concrete database. Every query in this class
        /// pastes these results straight into command text, so their quoting and escaping decide
        /// how each value appears in the statement.
        /// </summary>
        protected abstract string GetSqlString(string str, int iMaxLength);
        protected abstract string GetSqlBoolean(bool value);
        protected abstract string GetSqlBooleanNull(bool? value);
        protected abstract string GetSqlDateTime(DateTime dt);
        protected abstract string GetSqlDateTime(DateTime? dt);
        protected abstract string GetSqlDecimal(decimal dec);
        protected abstract string GetSqlDecimal(decimal? dec);
        protected abstract string GetSqlInt32(int num);
        protected abstract string GetSqlInt32(int? num);
        protected abstract string GetSqlInt64(Int64 num);
        protected abstract string GetSqlInt64(Int64? num);
        protected abstract string GetSqlIntCast(string str);
        /// <summary>
        /// Wraps a select so that it returns at most count rows. The shorter overloads below
        /// default to one row and no DISTINCT.
        /// </summary>
        protected abstract string GetSqlLimit(string select, int count, bool distinct);
        protected abstract string GetSqlLeftJoin(string table1, string table2, string clause);
        protected abstract string GetSqlLeftOuterJoin(string table1, string table2, string clause);
        protected abstract string GetSqlLeft(string str, int count);
        protected abstract string GetSqlRight(string str, int count);
        protected abstract string GetSqlSubstr(string str, int start, int length);
        protected abstract string GetSqlCreateDate(string year, string month, string day);
        protected abstract string GetSqlIfThenElse(string condition, string trueValue, string falseValue);
        protected abstract string GetSqlMaskReservedWord(string value);
        protected abstract string GetSqlIntDictionary(Dictionary<int, int> dict);

        protected abstract int GetSqlLastInsertedRowID(DbCommand cmd);

        #endregion

        #region Datenbank spezifische Methoden

        /// <summary>
        /// strDbName is a logical database name as the callers pass it, for example "pool",
        /// "..\Options" or "fibu" followed by a year.
        /// </summary>
        [HandleProcessCorruptedStateExceptions, SecurityCritical]
        protected abstract DbConnection OpenConnection(string strDbName);
        protected abstract DbConnection OpenEmptyDbConnection();
        protected abstract DbConnection OpenEmptyKassenDbConnection();
        /// <summary>
        /// The returned command has no connection assigned; every caller here sets cmd.Connection
        /// before executing it.
        /// </summary>
        protected abstract DbCommand GetNewCommandObject();
        protected abstract DbDataAdapter GetDbDataAdapter(string strSQL, DbConnection hCon);

        #endregion

        #region Implementation

        /// <summary>
        /// Der Name der Datenbank wird aus dem Firmennamen ermittelt. Dabei sind drei Fälle zu unterscheiden:
        /// 1. Der Kurzname wird als Name verwendet.
        /// 2. Falls der Kurzname leer ist, wird der Name1 verwendet.
        /// 3. Falls auch der Name1 leer ist, wird die D24ID verwendet.
        /// </summary>
        public override string Name
        {
            get
            {
                // GetMandant is called only while m_strName is blank, so after the first non-blank
                // result the value is served from the cache.
                if (string.IsNullOrWhiteSpace(m_strName))
                {
                    Lanvitra.Basis.Objekte.Mandant mandant = GetMandant();
                    m_strName = mandant.Kurzname;
                    if (string.IsNullOrWhiteSpace(m_strName))
                        m_strName = mandant.Name1;
                    if (string.IsNullOrWhiteSpace(m_strName))
                        m_strName = mandant.D24ID.ToString();
                }
                return m_strName;
            }
        }

		public override string FilialName
		{
			get
			{
				// If D24FilialName is blank, nothing useful is cached and every access calls
				// GetMandant again.
				if (string.IsNullOrWhiteSpace(m_strFilialName))
				{
                    m_strFilialName = GetMandant().D24FilialName;
				}

				return m_strFilialName;
			}
		}

		/// <summary>
		/// Reads a machine-wide option from the Options database one level up. A missing row or a
		/// NULL ValueBool both yield false.
		/// </summary>
		public override bool UseFilialNameInLogin()
		{
			using (DbCommand cmd = this.GetNewCommandObject())
			using (DbConnection hConnection = OpenConnection(@"..\Options"))
			{
				cmd.Connection = hConnection;
				cmd.CommandText = "SELECT ValueBool FROM ComputerOptions WHERE Name = " + GetSqlString("UseFilialName");
				using (DbDataReader reader = cmd.ExecuteReader())
				{
					if (reader.Read() && !reader.IsDBNull(0))
						return reader.GetBoolean(0);
				}
			}

			return false;
		}

		#endregion

		#region Methoden, die nur kurze Aufrufe auf die Basismethoden machen

		protected virtual string GetSqlString(string str)
		{
			// The limit -1 is handed through unchanged; its meaning is up to the derived
			// formatter.
			return GetSqlString(str, -1);
		}

		protected virtual string GetSqlInt32(string str)
		{
			// Blank or whitespace text maps to 0, so " " gives the literal for 0 and "12" the
			// literal for 12. Non-numeric text makes Convert.ToInt32 throw a FormatException.
			return GetSqlInt32(string.IsNullOrWhiteSpace(str) ? 0 : Convert.ToInt32(str));
		}

		protected virtual string GetSqlLimit(string select)
		{
			// Chains down to GetSqlLimit(select, 1, false), which limits the select to a single
			// row.
			return GetSqlLimit(select, 1);
		}

		protected virtual string GetSqlLimit(string select, int count)
		{
			return GetSqlLimit(select, count, false);
		}

		#endregion

		#region Methoden zum Erzeugen von Objekten

		/// <summary>
		/// Parses text of the form "key,value|key,value". For example, "3,7|5,9|" yields {3→7,
		/// 5→9}, because the empty segment after the last pipe is skipped. NULL or blank text gives
		/// an empty dictionary. A repeated key makes Add throw ArgumentException, a segment without
		/// a comma throws IndexOutOfRangeException, and non-numeric parts throw FormatException.
		/// </summary>
		protected virtual Dictionary<int, int> GetIntDictionary(DbDataReader reader, int column)
		{
			Dictionary<int, int> dict = new Dictionary<int, int>();
			if (reader.IsDBNull(column))
				return dict;
			string str = reader[column].ToString();
			if (string.IsNullOrWhiteSpace(str))
				return dict;
			string[] sa = str.Split('|');
			foreach( string s in sa )
			{
				if( string.IsNullOrWhiteSpace(s) )
					continue;
				string[] s1 = s.Split(',');
				dict.Add(int.Parse(s1[0]), int.Parse(s1[1]));
			}
			return dict;
		}
		protected virtual string GetString(DbDataReader reader, int column)
		{
			// Keeps NULL distinct from empty text. reader[column].ToString() would turn DBNull
			// into "", whereas this method returns null.
			if (reader.IsDBNull(column))
				return null;
			return reader.GetString(column);
		}

		/// <summary>
		/// Short cut, immer wenn nur der Wert, aber nicht NULL, interessiert.
		/// </summary>
		/// <param name="reader">SQL Row Result, der ausgelesen werden soll</param>
		/// <param name="column">Die Spalte, die ausgelesen werden soll. Fängt bei 0 an zu zählen!</param>
		/// <returns>Der Wert der Spalte oder 0, wenn diese NULL war</returns>
		protected virtual int GetInt(DbDataReader reader, int column)
		{
			// NULL becomes 0, so a caller cannot tell a stored 0 from a missing value.
			int? nVal = reader.GetNInt32(column);
			if (nVal == null)
				return 0;
			else
				return (int)nVal;
		}
		/// <summary>
		/// Holt den Int-Wert aus dem angegebenen Command, validiert und castet ihn ggf., ...
		/// </summary>
		/// <param name="cmd">DBCommand</param>
		/// <returns>Der Wert des Commands oder 0 bei einem Fehler</returns>
		protected virtual int GetIntFromExecuteScalar(DbCommand cmd)
		{
			// Only Int32 and Int64 results are converted. Null, DBNull or any other type (such as
			// decimal) yields 0, and an Int64 outside the int range makes Convert.ToInt32 throw
			// OverflowException.
			object objRes = cmd.ExecuteScalar();

			// The two branches differ only in the order of the type checks, so a given value
			// produces the same result on every database type.
			if (UsedDbType() == SupportedDbTypes.SQLite)
			{
				if (objRes is Int64)
					return Convert.ToInt32((Int64)objRes);
				if (objRes is Int32)
					return Convert.ToInt32((Int32)objRes);
			}
			else
			{
				if (objRes is Int32)
					return Convert.ToInt32((Int32)objRes);
				if (objRes is Int64)
					return Convert.ToInt32((Int64)objRes);
			}
			return 0;
		}

		//Helper, um einen COntroller-valid String-Array zu übergeben
		protected virtual string GetSqlStringList(List<string> list)
		{

			// Joins the items with commas after escaping each item's commas as \, and its single
			// quotes as \'. For example, ["a,b", "c'd"] becomes a\,b,c\'d before GetSqlString
			// quotes it. GetStringList reverses this format. A null or empty list yields
			// GetSqlString(""), and a null item throws NullReferenceException.
			string strJoinedList = "";
			if (list != null && list.Count > 0)
			{
				//Kommas m"ssen aus den einzelnen top Namen raus
				foreach (var listItem in list)
				{
                    // Escaping the commas is what lets GetStringList split only on the separators
                    // added below.
                    string filteredString = listItem.Replace(",", "\\,");
                    filteredString = filteredString.Replace("'", "\\'");
					strJoinedList += filteredString + ",";
				}

				//Abschließendes Komma löschen
				strJoinedList = strJoinedList.Substring(0, strJoinedList.Length - 1);
			}

			return GetSqlString(strJoinedList);
		}

		//Helper, um das Komma-Problem zu lösen mit K(ommas)Nie(Anführungszeichen)HäMi(Häkchen) 😉
		protected virtual List<string> GetStringList(DbDataReader reader, int index)
		{
			// Reverses GetSqlStringList. Escaped commas are first swapped for a marker string so
			// that they survive the split. For example, a\,b,c\'d becomes "a,b" and "c'd".
			List<string> stringList = new List<string>();
			if (reader.IsDBNull(index) || string.IsNullOrEmpty(reader[index].ToString()))
				return stringList;

			string dbString = reader[index].ToString();
            //Anführungszeichen sind schon maskiert via Konvention und können für Ersetzungszwecke verwendet werden
            dbString = dbString.Replace("\\,", "@we§$%fer2345");
			// RemoveEmptyEntries drops empty items, so "a,,b" yields [a, b] and an item stored as
			// an empty string is lost.
			string[] stringArray = dbString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var sA in stringArray)
            {
                // The marker is turned back into a real comma only after splitting, then \' is
                // unescaped to a single quote.
                string value = sA.Replace("@we§$%fer2345", ",");
				value = value.Replace("\\'", "'");
				stringList.Add(value);
            }

			return stringList;
		}

		#endregion

		#region DB-Connection um jeden MySqlCommand-Ausdruck herum

		/// <summary>
		/// Closes the connection and clears the caller's variable through ref, so a second call
		/// does nothing. It then forces a full garbage collection and blocks until pending
		/// finalizers have run.
		/// </summary>
		protected static void CloseDbConnection(ref DbConnection hDB)
		{
			if (hDB != null)
			{
				hDB.Close();
				hDB = null;

				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
			}
		}

		#endregion

		#region Externe Programme und Dateien

		/// <summary>
		/// Gibt den Wert des Eintrags mit dem angegebenen Schlüssel zurück.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public override string GetINI(string key)
		{
			// The cache is filled on the first call from the INI table of the fibu database for
			// m_iLastFibuDbYear. Keys are lowercased both when stored and when looked up, so
			// lookups ignore case. A missing key returns string.Empty, and a key stored with a
			// NULL value returns null. A null key throws at ToLower.
			if (m_cachedINIEinträge == null)
				m_cachedINIEinträge = new Dictionary<string, string>();

			// If the INI table holds no rows, the cache stays empty and every call queries the
			// database again.
			if (m_cachedINIEinträge.Count == 0)
			{
				using (DbConnection hFibuDB = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
				{
					// A missing INI table returns empty without filling the cache, so the next
					// call checks for the table again.
					if( !CheckIfTableExists("INI", hFibuDB) )
						return string.Empty;

					using (DbCommand cmd = this.GetNewCommandObject())
					{
						cmd.Connection = hFibuDB;
						cmd.CommandText = "SELECT INIKEY, INIVAL FROM INI";
						using (DbDataReader reader = cmd.ExecuteReader())
							while (reader.Read())
							{
								string strKey = GetString(reader, 0);
								string strValue = GetString(reader, 1);

								// Rows with blank keys are skipped. Two keys that differ only in
								// case collide after lowercasing, and Add then throws
								// ArgumentException.
								if (!string.IsNullOrWhiteSpace(strKey))
									m_cachedINIEinträge.Add(strKey.ToLower(), strValue);
							}
					}
				}
			}

			string strVal;
			if (m_cachedINIEinträge.TryGetValue(key.ToLower(), out strVal))
				return strVal;

			return string.Empty;
		}
		#endregion

		#region Common

		/// <summary>
		/// Closes the connection if it is open, forces a garbage collection, then reopens it on the
		/// same object; the ref variable itself is never reassigned. A null connection returns true
		/// without any action, and any exception from Close or Open returns false.
		/// </summary>
		public virtual bool ResetDBConnection(ref DbConnection hDB)
		{
			try
			{
				if (hDB != null)
				{
					if (hDB.State != ConnectionState.Closed)
						hDB.Close();

					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();

					if (hDB.State == ConnectionState.Closed)
						hDB.Open();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public override bool ReOpenFiBuDB()
		{
			// Uses the highest available year; for years 3, 5 and 4 it would open "fibu5". With no
			// years, m_iLastFibuDbYear becomes 0, which GetINI then uses for its database name.
			List<int> availableYears = GetAvailableFibuYears();
			m_iLastFibuDbYear = availableYears.Count > 0 ? availableYears.Max() : 0;

			if(UtilCol.Assert(m_iLastFibuDbYear != 0, @"No Fibu-DB found!"))
				return false;

			// The database is opened and closed again at once, so only the opening itself is
			// exercised. The INI cache is not cleared here, so entries cached earlier remain after
			// the year changes.
			DbConnection hFibuDB = OpenConnection("fibu" + m_iLastFibuDbYear.ToString());
			CloseDbConnection(ref hFibuDB);
			return true;
		}

		#endregion

		#region Pools

		/// <summary>
		/// Deleting before the optional insert means each call leaves exactly one row for the month
		/// when bClose is true and none when it is false, whatever rows existed before. The two
		/// statements run without a transaction.
		/// </summary>
		public override void ClosePeriode(int iMonat, bool bClose)
		{
			using (DbCommand cmd = this.GetNewCommandObject())
			using (DbConnection hConnection = OpenConnection(@"pool"))
			{
				cmd.Connection = hConnection;

				//Weil schwer einzuschätzen ist, ob das auch die einzige Periode ist, die zu öffnen ist, erstmal alle geschlossenen Periode löschen
				cmd.CommandText = "DELETE FROM GeschlossenePerioden WHERE Periode = " + GetSqlInt32(iMonat);
				cmd.ExecuteNonQuery();

				if (bClose)
				{
					cmd.CommandText = "INSERT INTO GeschlossenePerioden (Periode) VALUES (" + GetSqlInt32(iMonat) + ")";
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The month counts as closed as soon as at least one matching row exists.
		/// </summary>
		public override bool IsPeriodeClosed(int iMonat)
		{
			bool bClosed = false;
			using (DbCommand cmd = this.GetNewCommandObject())
			using (DbConnection hConnection = OpenConnection(@"pool"))
			{
				cmd.Connection = hConnection;

				cmd.CommandText = "SELECT Periode FROM GeschlossenePerioden WHERE Periode = " + GetSqlInt32(iMonat);
				using (DbDataReader reader = cmd.ExecuteReader())
					if (reader.Read())
						bClosed = true;
			}
			return bClosed;
		}

		public override LinkedList<Pool> GetPools()
		{
			LinkedList<Pool> lstPools = new LinkedList<Pool>();

			#region Alle komplexen Basis-Informationen im vorraus auslesen

			// Both account lists are loaded once, before the retry loop, and are shared by both
			// attempts and all pools.
			List<Lanvitra.Basis.Objekte.Konten.HausbankKonto>	htHausbanken = GetHausbanken();
			List<Lanvitra.Basis.Objekte.Konten.KasseKonto>		htKasseKonten = GetKasseKonten();

			#endregion

			// Up to two attempts are made. An exception in the outer try leads to continue, and
			// the next attempt starts by clearing lstPools. If the second attempt also fails
			// partway, the pools it had already added stay in the returned list.
			for (int iTry = 0; iTry < 2; iTry++) //Workaround für eine Objekt-Referenz-Exception (!?) Tritt gelegentlich auf. Wenn neue Verbindung aufgebaut wird, ist diese allerdings behoben (Evtl. Problem mit AdoNetDBGFS).
			{	//kommt auch bei anderen Abfragen vor, d.h durch die sinnlosen Anfragen wird das abgefackelt :-/
				try
				{
					lstPools.Clear();
					using (DbCommand cmd = this.GetNewCommandObject())
					using (DbConnection hConnection = OpenConnection(@"pool"))
					{
						cmd.Connection = hConnection; //Diese Verbindung steht in einer eigenen DB, deshalb muss sie vor der ersten Verwendung explizit eingetragen werden.

						cmd.CommandText = "SELECT ID, Name, AngelegtVon, AngelegtUm, BearbeitetVon, BearbeitetUm, GeschlossenUm, GesendetUm, OnlineUm, EmpfangenUm, Monat, Nummer, KasseKonto, PoolType, BankKonto FROM Pool ORDER BY AngelegtUm";
						using (DbDataReader reader = cmd.ExecuteReader())
						{
							#region Pools
							while (reader.Read())
							{
								// Text columns are read with ToString, so NULL becomes "". Monat
								// and Nummer use GetInt32, which throws on NULL and so aborts the
								// attempt.
								Pool pool = new Pool()
								{
									ID = reader.GetInt32(0),
									Name = reader[1].ToString(),
									AngelegtVon = reader[2].ToString(),
									AngelegtUm = reader.GetNDateTime(3),
									BearbeitetVon = reader[4].ToString(),
									BearbeitetUm = reader.GetNDateTime(5),
									GeschlossenUm = reader.GetNDateTime(6),
									GesendetUm = reader.GetNDateTime(7),
									OnlineUm = reader.GetNDateTime(8),
									EmpfangenUm = reader.GetNDateTime(9),
									Monat = reader.GetInt32(10),
									Nummer = reader.GetInt32(11)
								};

								// A NULL PoolType falls back to Normal; otherwise the stored byte
								// is cast directly to the enum.
								if (reader.IsDBNull(13))
									pool.PoolType = PoolType.Normal;
								else
									pool.PoolType = (PoolType)reader.GetByte(13);

                                #region Konten-Refs aufbauen

                                // Accounts are matched by Sachkonto, and the first match wins. An
                                // exception here is only reported through UtilCol.Assert; the pool
                                // is still added, possibly without its account references.
                                try
                                {
                                    if (!reader.IsDBNull(12))
                                        foreach (var kasseKonto in htKasseKonten)
                                        {
                                            if (kasseKonto.Sachkonto == reader.GetInt32(12))
                                            {
                                                pool.KasseKonto = kasseKonto;
                                                break;
                                            }
                                        }

                                    if (!reader.IsDBNull(14))
                                        foreach (var hausbankKonto in htHausbanken)
                                        {
                                            if (hausbankKonto.Sachkonto == reader.GetInt32(14))
                                            {
                                                pool.BankKonto = hausbankKonto;
                                                break;
                                            }
                                        }
                                }
                                catch (Exception e)
                                {
                                    UtilCol.Assert(false, e.Message + ". Bei Bank und Kasse zuordnen => PoolID: " + pool.ID);
                                }

                                #endregion

                                lstPools.AddLast(pool);
							}
							#endregion
						}

						// Editors and locks are read in a second pass, after the pool reader has
						// been disposed, so the shared connection never has two open readers.
						foreach (Pool pool in lstPools)
						{
							using (DbCommand cmd2 = this.GetNewCommandObject()) //praktischer gleich einen neuen Command-Zeiger zu verwenden, auch wenn es durch ausgelese Listen möglich wäre die selben zu verwenden
							{
								cmd2.Connection = hConnection;

								#region Bearbeiter

								// Up to two tries. A retry after a partial read appends onto the
								// same Bearbeiter list again, and after two failures the pool
								// keeps whatever was read.
								for (int i = 0; i < 2; i++)
								{
									try
									{
										cmd2.CommandText = "SELECT BearbeiterKuerzel FROM PoolBearbeiter WHERE PoolID=" + GetSqlInt32(pool.ID);
										using (DbDataReader readerBe = cmd2.ExecuteReader())
											while (readerBe.Read())
											{
												pool.Bearbeiter.AddLast(readerBe.GetString(0));
											}
										break;
									}
									catch (Exception e)
									{
										UtilCol.Assert(false, e.Message + ". Bei PoolBearbeiter => PoolID: " + pool.ID);
									}
								}

								#endregion

								#region Locks

								// Locks are filtered by both pool ID and the pool's Monat. Only
								// IDs that match a Hausbank Sachkonto are added; any other ID is
								// ignored.
								for (int j = 0; j < 2; j++)
								{
									try
									{
										cmd2.CommandText = "SELECT KontoID FROM KontoLocks WHERE PoolID=" + GetSqlInt32(pool.ID) + " AND Monat = " + GetSqlInt32(pool.Monat);
										using (DbDataReader readerL = cmd2.ExecuteReader())
											while (readerL.Read())
											{
												int sachkontoID = readerL.GetInt32(0);

												if (htHausbanken == null)
													htHausbanken = GetHausbanken();

												foreach (var hausbankKonto in htHausbanken)
													if (hausbankKonto.Sachkonto == sachkontoID)
													{
														pool.BankLocks.AddLast(hausbankKonto);
														break;
													}
											}
										break;
									}
									catch (Exception e)
									{
										UtilCol.Assert(false, e.Message + ". Bei KontoLocks => PoolID: " + pool.ID);
									}
								}

								#endregion
							}
						}
					}
				}
				catch (Exception e)
				{
					UtilCol.Assert(false, e.Message + ". Allgemeiner Fehler beim selektieren von Pools");
					continue;
				}
				// Reached only when the attempt finished without an exception reaching the outer
				// catch, so no second attempt runs.
				break; //Ab wann an dieser Stelle ein Abbruch ohne Exception angenommen werden kann, ist schwer zu sagen. Wenn schon die erste Informations-Query funktioniert (Tabelle existiert zumindest bis GetPools aufgerufen wird), macht ein break wohl auch bei keiner Exception Sinn, weil alle relevanten Schritte im try nach ausgeführt werden oder zumindest funktionieren!
			}
			// Runs even when both attempts failed. Each Kasse account of a pool whose Monat / 100
			// equals 2018 is marked as validated, so 201811 qualifies and 201901 does not.
			// AdminOptions are saved once, and only if something was added.
			if (AppContext.Context.FibuIsDE())
			{
				bool bChanged = false;
				foreach (var pool in lstPools)
					if (pool.KasseKonto != null && (pool.Monat / 100) == 2018 && !AppContext.Context.AdminOptions.KasseKontoValidatedByUser.ContainsKey(pool.KasseKonto.ID))
					{
						AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Add(pool.KasseKonto.ID, true);
						bChanged = true;
					}

				if (bChanged)
					this.SaveAdminOptions(AppContext.Context.AdminOptions);
			}

			// For a non-DE Fibu the validation map is emptied, and it is saved only when it held
			// entries, which avoids a write on every call.
			if (!AppContext.Context.FibuIsDE())
			{
				if (AppContext.Context.AdminOptions.KasseKontoValidatedByUser != null && AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Count > 0)
				{
					AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Clear();
					this.SaveAdminOptions(AppContext.Context.AdminOptions);
				}
			}

			return lstPools;
		}

		/// <summary>
		/// Returns null when no pool has the ID. Unlike GetPools there is no retry, so exceptions
		/// propagate, and the account lists are loaded only when a row needs them.
		/// </summary>
		public override Pool GetPool(int _iID)
		{
			Pool pool = null;

			using (DbCommand cmd = this.GetNewCommandObject())
			using (DbConnection hConnection = OpenConnection(@"pool"))
			{
				cmd.Connection = hConnection; //Diese Verbindung steht in einer eigenen DB, deshalb muss sie vor der ersten Verwendung explizit eingetragen werden.

				List<Lanvitra.Basis.Objekte.Konten.HausbankKonto> htHausbanken = null;
				List<Lanvitra.Basis.Objekte.Konten.KasseKonto> htKasseKonten = null;

				cmd.CommandText = "SELECT ID, Name, AngelegtVon, AngelegtUm, BearbeitetVon, BearbeitetUm, GeschlossenUm, GesendetUm, OnlineUm, EmpfangenUm, Monat, Nummer, KasseKonto, PoolType, BankKonto FROM Pool WHERE ID = " + GetSqlInt32(_iID);
				using (DbDataReader reader = cmd.ExecuteReader())
				{
					if (reader.Read())
					{
						pool = new Pool()
						{
							ID = reader.GetInt32(0),
							Name = reader[1].ToString(),
							AngelegtVon = reader[2].ToString(),
							AngelegtUm = reader.GetNDateTime(3),
							BearbeitetVon = reader[4].ToString(),
							BearbeitetUm = reader.GetNDateTime(5),
							GeschlossenUm = reader.GetNDateTime(6),
							GesendetUm = reader.GetNDateTime(7),
							OnlineUm = reader.GetNDateTime(8),
							EmpfangenUm = reader.GetNDateTime(9),
							Monat = reader.GetInt32(10),
							Nummer = reader.GetInt32(11)
						};

						if (reader.IsDBNull(13))
							pool.PoolType = PoolType.Normal;
						else
							pool.PoolType = (PoolType)reader.GetByte(13);

						// Column 12 only decides whether a lookup happens. The Kasse account is
						// matched by KassenPoolID equal to the pool's ID, not by Sachkonto as in
						// GetPools.
						if (!reader.IsDBNull(12))
						{
							if (htKasseKonten == null)
								htKasseKonten = GetKasseKonten();

							foreach (var kasseKonto in htKasseKonten)
								if (kasseKonto.KassenPoolID.HasValue && kasseKonto.KassenPoolID == pool.ID)
								{
									pool.KasseKonto = kasseKonto;
									break;
								}
						}

						if (!reader.IsDBNull(14))
						{
							if (htHausbanken == null)
								htHausbanken = GetHausbanken();

							foreach (var hausbankKonto in htHausbanken)
								if (hausbankKonto.Sachkonto == reader.GetInt32(14))
								{
									pool.BankKonto = hausbankKonto;
									break;
								}
						}
					}
				}

				// Editors and locks are read with a second command on the same connection, after
				// the pool reader has been disposed.
				if (pool != null)
				{
					using (DbCommand cmd2 = this.GetNewCommandObject())
					{
						cmd2.Connection = hConnection;
						cmd2.CommandText = "SELECT BearbeiterKuerzel FROM PoolBearbeiter WHERE PoolID=" + GetSqlInt32(pool.ID);
						using (DbDataReader readerBe = cmd2.ExecuteReader())
							while (readerBe.Read())
							{
								pool.Bearbeiter.AddLast(readerBe.GetString(0));
							}

						cmd2.CommandText = "SELECT KontoID FROM KontoLocks WHERE PoolID=" + GetSqlInt32(pool.ID) + " AND Monat = " + GetSqlInt32(pool.Monat);
						using (DbDataReader readerL = cmd2.ExecuteReader())
							while (readerL.Read())
							{
								if (htHausbanken == null)
									htHausbanken = GetHausbanken();

								int sachkontoID = readerL.GetInt32(0);

								foreach (var hausbankKonto in htHausbanken)
									if (hausbankKonto.Sachkonto == sachkontoID)
									{
										pool.BankLocks.AddLast(hausbankKonto);
										break;
									}
							}
					}
				}
			}
			return pool;
		}

		#endregion

		#region Bearbeiter

		/// <summary>
		/// All Kuerzel values are collected first so that the reader is closed before each
		/// GetBearbeiter call reuses hConnection.
		/// </summary>
		public override LinkedList<Bearbeiter> GetBearbeiter()
		{
			LinkedList<Bearbeiter> lstBearbeiter = new LinkedList<Bearbeiter>();

			using (DbCommand cmd = this.GetNewCommandObject())
			using (DbConnection hConnection = OpenConnection(@"pool"))
			{
				cmd.Connection = hConnection; //Diese Verbindung steht in einer eigenen DB, deshalb muss sie vor der ersten Verwendung explizit eingetragen werden.

				cmd.CommandText = "SELECT Kuerzel FROM Bearbeiter";

				List<string> listCuerzel = new List<string>();
				using (DbDataReader reader = cmd.ExecuteReader())
					while (reader.Read())
						listCuerzel.Add(reader[0].ToString());

				foreach (string strBearbeiterCuerzel in listCuerzel)
				{
					Bearbeiter hBearbeiter = new Bearbeiter();
					GetBearbeiter(hBearbeiter, strBearbeiterCuerzel, hConnection);
					lstBearbeiter.AddLast(hBearbeiter);
				}
			}

			return lstBearbeiter;
		}

		/// <summary>
		/// Opens its own pool connection for this one lookup and disposes it afterwards.
		/// </summary>
		public override void GetBearbeiter(Bearbeiter hBearbeiter, string strKuerzel)
		{
			using (DbConnection hConnection = OpenConnection(@"pool"))
				GetBearbeiter(hBearbeiter, strKuerzel, hConnection);
		}

        #endregion
	}
}
