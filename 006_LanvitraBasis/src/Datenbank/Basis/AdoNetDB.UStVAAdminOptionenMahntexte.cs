/*
 * Reads and writes advance VAT return records (UStVA), administrator options and dunning texts for
 * the ADO.NET database layer. VAT data comes from two places: the per-year "fibu" database
 * supplies the filed amounts and dates from table UVAD24, and the shared "pool" database adds
 * approval, payment and open-item state from tables UStVA and UStVAOP. Options are stored as
 * name/value rows, with two properties kept in a per-computer Options database and all others in
 * the pool. Dunning texts come from the pool's Mahntext table, and a built-in "(STANDARD)" entry
 * is supplied when none is stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanvitra.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Mahnen;
using Lanvitra.Basis.Optionen;
using Lanravan.UI;
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.Datenbank.Basis
{
	public abstract partial class AdoNetDB : DatabaseBridge
	{

		/// <summary>
		/// Builds all VAT returns of one year in three passes: load the filed rows from fibu,
		/// adjust the payable amount of corrected returns, then merge the pool approval and
		/// open-item data. Returns an empty list when no fibu database exists for the year.
		/// </summary>
		public override List<UStVA> GetUStVAforYear(int year)
		{
			List<UStVA> result = new List<UStVA>();

			if (!this.GetAvailableFibuYears().Contains(year))
			{
				return result;
			}

			// The whole fibu pass is skipped when table UVAD24 is missing, which also leaves the
			// pool pass with nothing to match.
			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("fibu" + year))
				{
					if (CheckIfTableExists("UVAD24", con))
					{
						cmd.Connection = con;
						// PERIODE holds year followed by a two-digit month, so LIKE '2024%'
						// selects every period of 2024.
						cmd.CommandText = "SELECT ID, PERIODE, SENTTOFA, SENTDAT, BERICHT, BETRAG, ZAHLDAT, SCHKDAT FROM UVAD24 WHERE PERIODE LIKE " +
									this.GetSqlString(year + "%");
						using (DbDataReader rdr = cmd.ExecuteReader())
						{
							while (rdr.Read())
							{
								// Month is found by removing the year text from PERIODE, e.g.
								// "202403" becomes "03", which parses to 3. Flag columns hold "T"
								// for true.
								UStVA hUStVA = new UStVA
								{
									Type = AuswertungenType.Umsatzsteuer,
									Name = "Umsatzsteuervoranmeldung",
									Year = year,
									ID = rdr.GetInt32(0),
									Month = int.Parse(rdr[1].ToString().Replace(year.ToString(), "")),
									Gesendet = (rdr[2].ToString() == "T"),
									Berichtigt = (rdr[4].ToString() == "T")
								};
								if (!rdr.IsDBNull(5))
								{
									// BETRAG is stored in cents as a double, so 12345 becomes
									// 123.45.
									hUStVA.Betrag = (decimal)(rdr.GetDouble(5) / 100) ;
								}
								if (rdr[3].ToString() != "")
								{
									// Date columns are text in day-month-year form without
									// separators, e.g. "05042024" is 5 April 2024. An empty string
									// leaves the date unset.
									hUStVA.GesendetUm= DateTime.ParseExact(rdr[3].ToString(), "ddMMyyyy", Application.CurrentCulture);
								}
								if (rdr[6].ToString() != "")
								{
									hUStVA.ZahlDatum = DateTime.ParseExact(rdr[6].ToString(), "ddMMyyyy", Application.CurrentCulture);
								}
								if (rdr[7].ToString() != "")
								{
									hUStVA.ScheckDatum = DateTime.ParseExact(rdr[7].ToString(), "ddMMyyyy", Application.CurrentCulture);
								}
								// A missing BETRAG is treated as 0, so ZahlBetrag below always
								// gets a value and the later subtraction has two operands.
								if (hUStVA.Betrag == null)
								{
									hUStVA.Betrag = 0;
								}
								hUStVA.ZahlBetrag = Convert.ToDecimal(hUStVA.Betrag);
								result.Add(hUStVA);
							}
						}
					}
				}
			}

			// For a corrected return, the amount to pay is only the difference to the previous
			// filing of the same period, which is looked up as the row with ID one lower. Example:
			// Betrag 150.00 with a previous 120.00 gives ZahlBetrag 30.00. If no previous row
			// exists, ZahlBetrag stays equal to Betrag.
			foreach (UStVA ust in result)
			{
				if (ust.Berichtigt)
				{
					UStVA prevUst = result.Where(u => u.Year == ust.Year && u.Month == ust.Month && u.ID == ust.ID - 1).FirstOrDefault();

					if (prevUst != null)
					{
						ust.ZahlBetrag = ust.Betrag - prevUst.Betrag;
					}
				}
			}

			using (DbCommand cmd2 = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					cmd2.Connection = con;
					// The left outer join keeps every UStVA row, even one without an open item. It
					// pairs the rows by splitting PERIODE into its last two characters (month) and
					// first four characters (year) to match UStVAOP's numeric Monat and Jahr.
					cmd2.CommandText = "SELECT PERIODE, [UStVA].ID, Monat, FreigabeDurch, FreigabeUm, GezahltUm FROM " + this.GetSqlLeftOuterJoin("UStVA", "UStVAOP", this.GetSqlIntCast(this.GetSqlRight("[UStVA].PERIODE", 2)) + " = [UStVAOP].Monat AND " + this.GetSqlIntCast(this.GetSqlLeft("[UStVA].PERIODE", 4)) + " = [UStVAOP].Jahr AND [UStVA].ID = [UStVAOP].ID") + " WHERE PERIODE LIKE " + this.GetSqlString(year + "%");
					using (DbDataReader rdr = cmd2.ExecuteReader())
					{
						while (rdr.Read())
						{
							string periode = rdr[0].ToString();
							int id = int.Parse(rdr[1].ToString());

							// PERIODE "202403" gives year 202403 / 100 = 2024 and month 202403 %
							// 100 = 3. Pool rows with no matching fibu record are ignored.
							UStVA ust = result.Where(u => u.Year == int.Parse(periode) / 100 && u.Month == int.Parse(periode) % 100 && u.ID == id).FirstOrDefault();
							if (ust != null)
							{
								ust.FreigabeKuerzel = rdr[3].ToString();
								ust.FreigabeUm = rdr.GetNDateTime(4);
								ust.GezahltUm = rdr.GetNDateTime(5);
								// InOP is set only when the joined UStVAOP side is present. A
								// non-null, non-blank Monat marks the return as an open item. When
								// there is no match, InOP keeps its default.
								if (!rdr.IsDBNull(2))
								{
									ust.InOP = !String.IsNullOrWhiteSpace(rdr[2].ToString());
								}
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Loads a single VAT return identified by year, two-digit month text and ID. It reads the
		/// same data as GetUStVAforYear, but with point queries, and recomputes the correction
		/// difference directly from fibu.
		/// </summary>
		public override UStVA GetUStVA(string strYear, string strMonth, int iID)
		{
			UStVA ust = new UStVA
			{
				Type = AuswertungenType.Umsatzsteuer,
				Year=Convert.ToInt32(strYear),
				Month=Convert.ToInt32(strMonth),
				ID = iID
			};

			// Without a fibu database for the year, only the key fields are returned. The error
			// box is suppressed when the month is "00".
			if (!this.GetAvailableFibuYears().Contains(ust.Year))
			{
				if (strMonth != "00")
				{
					MessageBoxEx.Show(Global.RES("IDS_FIBU_DB_FOR_USTVA_NOT_FOUND") + "\n" + Global.RES("IDS_YEAR") + ": " + strYear + " " + Global.RES("IDS_MONTH") + ": " + strMonth, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
				}
				return ust;
			}

			using (DbCommand comFibu = this.GetNewCommandObject())
			{
				using (DbConnection fibuCon = this.OpenConnection("fibu" + ust.Year))
				{
					if (CheckIfTableExists("UVAD24", fibuCon))
					{
						comFibu.Connection = fibuCon;
						// The period key is the year and month text joined, so strMonth must
						// already be two digits, e.g. "2024" + "03".
						comFibu.CommandText = "SELECT SENTTOFA, SENTDAT, BERICHT, BETRAG, ZAHLDAT, SCHKDAT FROM UVAD24 WHERE PERIODE = " +
									this.GetSqlString(strYear + strMonth) + " AND ID = " + this.GetSqlInt32(iID);
						using (DbDataReader rdrFibu = comFibu.ExecuteReader())
						{
							if (rdrFibu.Read())
							{
								ust.Gesendet = (rdrFibu[0].ToString() == "T");
								if (rdrFibu[1].ToString() != "")
								{
									ust.GesendetUm = DateTime.ParseExact(rdrFibu[1].ToString(), "ddMMyyyy", Application.CurrentCulture);
								}
								ust.Berichtigt = (rdrFibu[2].ToString() == "T");
								if (!rdrFibu.IsDBNull(3))
								{
									ust.Betrag = (decimal)(rdrFibu.GetDouble(3) / 100);
								}
								if (rdrFibu[4].ToString() != "")
								{
									ust.ZahlDatum = DateTime.ParseExact(rdrFibu[4].ToString(), "ddMMyyyy", Application.CurrentCulture);
								}
								if (rdrFibu[5].ToString() != "")
								{
									ust.ScheckDatum = DateTime.ParseExact(rdrFibu[5].ToString(), "ddMMyyyy", Application.CurrentCulture);
								}
							}
						}

						// This default and the ZahlBetrag copy run only when UVAD24 exists.
						// Otherwise Betrag and ZahlBetrag keep their initial values.
						if (ust.Betrag == null)
						{
							ust.Betrag = 0;
						}
						ust.ZahlBetrag = Convert.ToDecimal(ust.Betrag);

						// The previous filing is the same period with ID one lower. Its cent
						// amount is divided by 100 before it is subtracted. If that row or its
						// BETRAG is missing, ZahlBetrag stays equal to Betrag.
						if (ust.Berichtigt)
						{
							using (DbCommand comFibu2 = this.GetNewCommandObject())
							{
								comFibu2.Connection = fibuCon;
								comFibu2.CommandText = "SELECT BETRAG FROM UVAD24 WHERE PERIODE = " + this.GetSqlString(strYear + strMonth) + " AND ID = " + this.GetSqlInt32(iID - 1);
								using (DbDataReader rdrFibu2 = comFibu2.ExecuteReader())
								{
									if (rdrFibu2.Read() && !rdrFibu2.IsDBNull(0))
									{
										ust.ZahlBetrag = decimal.Subtract(Convert.ToDecimal(ust.Betrag), Convert.ToDecimal(rdrFibu2.GetDouble(0) / 100));
									}
								}
							}
						}
					}
				}
			}

			using (DbCommand comPool = this.GetNewCommandObject())
			{
				using (DbConnection poolCon = this.OpenConnection("pool"))
				{
					comPool.Connection = poolCon;
					// Approval and payment data come from the pool even when the fibu pass found
					// nothing.
					comPool.CommandText = "SELECT FreigabeDurch, FreigabeUm, GezahltUm FROM UStVA WHERE PERIODE = " + this.GetSqlString(strYear + strMonth) + " AND ID = " + this.GetSqlInt32(iID);
					using (DbDataReader rdrPool = comPool.ExecuteReader())
					{
						if (rdrPool.Read())
						{
							ust.FreigabeKuerzel = rdrPool[0].ToString();
							ust.FreigabeUm = rdrPool.GetNDateTime(1);
							ust.GezahltUm = rdrPool.GetNDateTime(2);
						}
					}
					// The same command object is reused for a second query. The return counts as
					// an open item exactly when a UStVAOP row exists for month, year and ID.
					comPool.CommandText = "SELECT ID FROM UStVAOP WHERE Monat = " + this.GetSqlInt32(Convert.ToInt32(strMonth)) + " AND Jahr = " + this.GetSqlInt32(Convert.ToInt32(strYear)) + " AND ID = " + this.GetSqlInt32(iID);
					using (DbDataReader rdrPool = comPool.ExecuteReader())
					{
						ust.InOP = rdrPool.Read();
					}
				}
			}

			return ust;
		}

		/// <summary>
		/// Upserts the approval and payment fields of one return into the pool's UStVA table. It
		/// first checks whether the period/ID row exists, then issues either an UPDATE or an INSERT
		/// on the same connection.
		/// </summary>
		public override void SaveUStVA(UStVA hUStVA)
		{
			// The period key is rebuilt with a zero-padded month, e.g. year 2024 and month 3 give
			// "202403", matching the format the readers parse.
			string strPeriode = hUStVA.Year.ToString() + string.Format("{0:D2}", hUStVA.Month);

			using (DbCommand com = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					com.Connection = con;
					com.CommandText = "SELECT ID FROM UStVA WHERE Periode = " + this.GetSqlString(strPeriode) + " AND ID = " + this.GetSqlInt32(hUStVA.ID);

					bool bstuff = false;
					using (DbDataReader rdr = com.ExecuteReader())
					{
						bstuff = rdr.Read();
					}

					using (DbCommand com2 = this.GetNewCommandObject())
					{
						com2.Connection = con;
						if (bstuff)
						{
							// FreigabeDurch is written only when FreigabeUm is set. Clearing the
							// approval time therefore also clears the approver.
							com2.CommandText = "UPDATE UStVA SET " +
								"FreigabeDurch = " + ((hUStVA.FreigabeUm != null) ? this.GetSqlString(hUStVA.FreigabeKuerzel) : "NULL") + ", " +
								"FreigabeUm = " + this.GetSqlDateTime(hUStVA.FreigabeUm) + ", " +
								"GezahltUm = " + this.GetSqlDateTime(hUStVA.GezahltUm) + " " +
								"WHERE Periode = " + this.GetSqlString(strPeriode) + " AND ID = " + this.GetSqlInt32(hUStVA.ID);
							com2.ExecuteNonQuery();
						}
						else
						{
							com2.CommandText = "INSERT INTO UStVA (Periode, ID, FreigabeDurch, FreigabeUm, GezahltUm) VALUES (" +
								this.GetSqlString(strPeriode) + ", " +
								this.GetSqlInt32(hUStVA.ID) + ", " +
								((hUStVA.FreigabeUm != null) ? this.GetSqlString(hUStVA.FreigabeKuerzel) : "NULL") + ", " +
								this.GetSqlDateTime(hUStVA.FreigabeUm) + "," +
								this.GetSqlDateTime(hUStVA.GezahltUm) +
								")";
							com2.ExecuteNonQuery();
						}
					}
				}
			}
		}

		/// <summary>
		/// Records a return as an open item. Any existing UStVAOP rows for the same year and month
		/// are deleted first, whatever their ID, so each period ends up with only the row inserted
		/// here.
		/// </summary>
		public override void AddUStVAOP(UStVA hUStVA)
		{
			using (DbCommand com = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					com.Connection = con;
					com.CommandText = "DELETE FROM UStVAOP WHERE Jahr = " + this.GetSqlInt32(hUStVA.Year) + " AND Monat = " + this.GetSqlInt32(hUStVA.Month);
					com.ExecuteNonQuery();
					// Missing payment or cheque dates are stored as the current time rather than
					// NULL.
					com.CommandText = "INSERT INTO UStVAOP (Monat, Jahr, ID, Betrag, ZahlBetrag, ZahlDatum, ScheckDatum, Berichtigt) VALUES (" +
						this.GetSqlInt32(hUStVA.Month) + ", " +
						this.GetSqlInt32(hUStVA.Year) + ", " +
						this.GetSqlInt32(hUStVA.ID) + ", " +
						this.GetSqlDecimal(hUStVA.Betrag) + ", " +
						this.GetSqlDecimal(hUStVA.ZahlBetrag) + ", " +
						this.GetSqlDateTime(hUStVA.ZahlDatum == null ? DateTime.Now : hUStVA.ZahlDatum) + ", " +
						this.GetSqlDateTime(hUStVA.ScheckDatum == null ? DateTime.Now : hUStVA.ScheckDatum) + ", " +
						this.GetSqlBoolean(hUStVA.Berichtigt) + ")";
					com.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Removes the open-item row of exactly this month, year and ID. Other IDs of the period
		/// are kept.
		/// </summary>
		public override void DeleteUStVAOP(UStVA hUStVA)
		{
			using (DbCommand com = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					com.Connection = con;
					com.CommandText = "DELETE FROM UStVAOP WHERE Monat = " + this.GetSqlInt32(hUStVA.Month) + " AND Jahr = " + this.GetSqlInt32(hUStVA.Year) + " AND ID = " + this.GetSqlInt32(hUStVA.ID);
					com.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Persists every public property of the options object as a name/value row. The table is
		/// cleared first, then all rows are inserted in one transaction. CloudUpdateCH and
		/// UseFilialName go to ComputerOptions in the Options database, and all other properties go
		/// to AdminOptions in the pool.
		/// </summary>
		public override void SaveAdminOptions(AdministratorOptions options)
		{
			PropertyInfo[] properties = options.GetType().GetProperties((BindingFlags.Static |
																		 BindingFlags.Public |
																		 BindingFlags.GetProperty |
																		 BindingFlags.Instance));
			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					cmd.Connection = con;
					// The delete runs on its own connection outside the later transaction. A
					// failure during the inserts therefore rolls back only the inserts and leaves
					// the table empty.
					cmd.CommandText = "DELETE FROM AdminOptions";
					cmd.ExecuteNonQuery();
				}
			}

			using (DbConnection con = this.OpenConnection("pool"))
			{
				using (DbCommand cmd = GetNewCommandObject())
				{
					using (DbTransaction sqlt = con.BeginTransaction())
					{
						cmd.Connection = con;
						cmd.Transaction = sqlt;

						// The value column is chosen by property type: int and enums use ValueInt,
						// bool uses ValueBool, DateTime uses ValueDateTime, and everything else
						// uses ValueString. GetAdminOptions reads back from the same columns.
						foreach (PropertyInfo p in properties)
						{
							if (p.Name != "CloudUpdateCH" && p.Name != "UseFilialName")
							{
								if (p.PropertyType == typeof(int) || p.PropertyType.IsEnum)
								{
									cmd.CommandText = "INSERT INTO AdminOptions (Name, ValueInt) VALUES (" + this.GetSqlString(p.Name) + ", " + ((int)p.GetValue(options, null)).ToString() + ")";
								}
								else if (p.PropertyType == typeof(bool))
								{
									cmd.CommandText = "INSERT INTO AdminOptions (Name, ValueBool) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlBoolean((bool)p.GetValue(options, null)) + ")";
								}
								else if (p.PropertyType == typeof(DateTime))
								{
									cmd.CommandText = "INSERT INTO AdminOptions (Name, ValueDateTime) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlDateTime((DateTime)p.GetValue(options, null)) + ")";
								}
								else if (p.PropertyType == typeof(Dictionary<int, bool>))
								{
									// A Dictionary<int, bool> is flattened to
									// "key<separator>value" strings, e.g. 7 and true become
									// "7|$%x#?True". GetAdminOptions splits on the same separator.
									List<string> strList = new List<string>();
									foreach (KeyValuePair<int, bool> kvp in ((Dictionary<int, bool>)p.GetValue(options, null)))
									{
										strList.Add(kvp.Key.ToString() + "|$%x#?" + kvp.Value.ToString());
									}
									cmd.CommandText = "INSERT INTO AdminOptions (Name, ValueString) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlStringList(strList) + ")";
								}
								else
								{
									// A null property value is passed to GetSqlString as null. Any
									// other value is stored through ToString and read back with
									// Convert.ChangeType.
									cmd.CommandText = "INSERT INTO AdminOptions (Name, ValueString) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlString(p.GetValue(options, null) == null ? null : p.GetValue(options, null).ToString()) + ")";
								}

								cmd.ExecuteNonQuery();
							}
						}

						sqlt.Commit();
					}
				}
			}

			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("..\\Options"))
				{
					cmd.Connection = con;
					cmd.CommandText = "DELETE FROM ComputerOptions";
					cmd.ExecuteNonQuery();
				}
			}

			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("..\\Options"))
				{
					using (DbTransaction sqlt = con.BeginTransaction())
					{
						cmd.Connection = con;
						cmd.Transaction = sqlt;

						// The computer-specific pass has no dictionary branch. A dictionary-typed
						// property of these two names would fall through to the ToString branch.
						foreach (PropertyInfo p in properties)
						{
							if (p.Name == "CloudUpdateCH" || p.Name == "UseFilialName")
							{
								if (p.PropertyType == typeof(int) || p.PropertyType.IsEnum)
								{
									cmd.CommandText = "INSERT INTO ComputerOptions (Name, ValueInt) VALUES (" + this.GetSqlString(p.Name) + ", " + ((int)p.GetValue(options, null)).ToString() + ")";
								}
								else if (p.PropertyType == typeof(bool))
								{
									cmd.CommandText = "INSERT INTO ComputerOptions (Name, ValueBool) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlBoolean((bool)p.GetValue(options, null)) + ")";
								}
								else if (p.PropertyType == typeof(DateTime))
								{
									cmd.CommandText = "INSERT INTO ComputerOptions (Name, ValueDateTime) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlDateTime((DateTime)p.GetValue(options, null)) + ")";
								}
								else
								{
									cmd.CommandText = "INSERT INTO ComputerOptions (Name, ValueString) VALUES (" + this.GetSqlString(p.Name) + ", " + this.GetSqlString(p.GetValue(options, null) == null ? null : p.GetValue(options, null).ToString()) + ")";
								}
								cmd.ExecuteNonQuery();
							}
						}

						sqlt.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the options from the stored rows, starting from a default AdministratorOptions.
		/// Stored names with no matching property are skipped, so properties without a row keep
		/// their defaults.
		/// </summary>
		public override AdministratorOptions GetAdminOptions()
		{
			AdministratorOptions options = new AdministratorOptions();

			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					cmd.Connection = con;
					cmd.CommandText = "SELECT Name, ValueString, ValueInt, ValueBool, ValueDateTime FROM AdminOptions";
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							// The property is found by exact stored name. The same type dispatch
							// as in SaveAdminOptions picks which value column to read.
							PropertyInfo p = options.GetType().GetProperty(rdr[0].ToString(), (BindingFlags.Static |
																							   BindingFlags.Public |
																							   BindingFlags.SetProperty |
																							   BindingFlags.Instance));
							if (p != null)
							{
								if (p.PropertyType == typeof(int))
								{
									p.SetValue(options, rdr.GetInt32(2), null);
								}
								else if (p.PropertyType.IsEnum)
								{
									// Enums are stored as their integer value and converted back
									// with Enum.ToObject.
									p.SetValue(options, Enum.ToObject(p.PropertyType, rdr.GetInt32(2)), null);
								}
								else if (p.PropertyType == typeof(bool))
								{
									p.SetValue(options, rdr.GetBoolean(3), null);
								}
								else if (p.PropertyType == typeof(DateTime))
								{
									p.SetValue(options, rdr.GetDateTime(4), null);
								}
								else if (p.PropertyType == typeof(Dictionary<int, bool>))
								{
									List<string> strList = this.GetStringList(rdr, 1);
									Dictionary<int, bool> dicNummerFirma = new Dictionary<int, bool>();
									foreach (string strKeyValue in strList)
									{
										// A malformed entry is silently dropped, for example one
										// with no separator, a non-numeric key or a duplicate key.
										// The rest of the dictionary is still loaded.
										try
										{
											string[] strKEyValue = strKeyValue.Split(new string[] { "|$%x#?" }, StringSplitOptions.None);
											dicNummerFirma.Add(Convert.ToInt32(strKEyValue[0]), Convert.ToBoolean(strKEyValue[1]));
										}
										catch { }
									}
									p.SetValue(options, dicNummerFirma, null);
								}
								else
								{
									p.SetValue(options, Convert.ChangeType(rdr[1], p.PropertyType), null);
								}
							}
						}
					}
				}
			}

			// ComputerOptions is read after AdminOptions, so a name present in both tables takes
			// the per-computer value.
			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("..\\Options"))
				{
					cmd.Connection = con;
					cmd.CommandText = "SELECT Name, ValueString, ValueInt, ValueBool, ValueDateTime FROM ComputerOptions";
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							PropertyInfo p = options.GetType().GetProperty(rdr[0].ToString(), (BindingFlags.Static |
																							   BindingFlags.Public |
																							   BindingFlags.SetProperty |
																							   BindingFlags.Instance));
							if (p != null)
							{
								if (p.PropertyType == typeof(int))
								{
									p.SetValue(options, rdr.GetInt32(2), null);
								}
								else if (p.PropertyType.IsEnum)
								{
									p.SetValue(options, Enum.ToObject(p.PropertyType, rdr.GetInt32(2)), null);
								}
								else if (p.PropertyType == typeof(bool))
								{
									p.SetValue(options, rdr.GetBoolean(3), null);
								}
								else if (p.PropertyType == typeof(DateTime))
								{
									p.SetValue(options, rdr.GetDateTime(4), null);
								}
								else
								{
									p.SetValue(options, Convert.ChangeType(rdr[1], p.PropertyType), null);
								}
							}
						}
					}
				}
			}

			return options;
		}

		/// <summary>
		/// Returns every Mahntext column in a DataSet table named "Mahntext", for callers that bind
		/// or edit the raw table.
		/// </summary>
		public override DataSet GetMahntextTableDataSet()
		{
			DataSet dsAdmin = new DataSet();
			using (DbConnection conAdmin = this.OpenConnection("pool"))
			{
				DbDataAdapter dap = this.GetDbDataAdapter("SELECT * FROM Mahntext", conAdmin);
				dap.Fill(dsAdmin, "Mahntext");
			}
			return dsAdmin;
		}

		/// <summary>
		/// Loads the dunning texts keyed by LK in sorted key order. SortedList.Add throws on a
		/// duplicate LK, so the table is expected to hold each LK at most once.
		/// </summary>
		public override SortedList<string, Mahntext> GetMahntexte()
		{
			SortedList<string, Mahntext> sortedlistMahntexte = new SortedList<string, Mahntext>();
			bool bStandardData = false;

			using (DbCommand cmd = this.GetNewCommandObject())
			{
				using (DbConnection con = this.OpenConnection("pool"))
				{
					cmd.Connection = con;
					cmd.CommandText = "SELECT LK, Mahn1Oben, Mahn2Oben, Mahn3Oben, Mahn1Unten, Mahn2Unten, Mahn3Unten, KontoauszugOben, KontoauszugUnten, Kundennummer, Mahnbetrag, Mahngebuehren, FaelligerBetrag, ZahlbarBisZum, ZahlungenBeruecksichtigt, UnberechtigteSkontierung, RechnungsNr, RechnungsDatum, Faellig, RechngZahlg, Tage, Zinsen, Saldo, M, Seitenkopf, Seitenfuss FROM Mahntext";
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							Mahntext mahnText = new Mahntext();
							mahnText.LK = rdr[0].ToString();
							// Notes whether a stored "(STANDARD)" entry exists, so the default
							// below is added only when it is missing.
							if (mahnText.LK == "(STANDARD)")
							{
								bStandardData = true;
							}
							mahnText.Mahn1Oben = rdr[1].ToString();
							mahnText.Mahn2Oben = rdr[2].ToString();
							mahnText.Mahn3Oben = rdr[3].ToString();
							mahnText.Mahn1Unten = rdr[4].ToString();
							mahnText.Mahn2Unten = rdr[5].ToString();
							mahnText.Mahn3Unten = rdr[6].ToString();
							mahnText.KontoauszugOben = rdr[7].ToString();
							mahnText.KontoauszugUnten = rdr[8].ToString();
							mahnText.Kundennummer = rdr[9].ToString();
							mahnText.Mahnbetrag = rdr[10].ToString();
							mahnText.Mahngebuehren = rdr[11].ToString();
							mahnText.FaelligerBetrag = rdr[12].ToString();
							mahnText.ZahlbarBisZum = rdr[13].ToString();
							mahnText.ZahlungenBeruecksichtigt = rdr[14].ToString();
							mahnText.UnberechtigteSkontierung = rdr[15].ToString();
							mahnText.RechnungsNr = rdr[16].ToString();
							mahnText.RechnungsDatum = rdr[17].ToString();
							mahnText.Faellig = rdr[18].ToString();
							mahnText.RechngZahlg = rdr[19].ToString();
							mahnText.Tage = rdr[20].ToString();
							mahnText.Zinsen = rdr[21].ToString();
							mahnText.Saldo = rdr[22].ToString();
							mahnText.M = rdr[23].ToString();
							mahnText.Seitenkopf = rdr[24].ToString();
							mahnText.Seitenfuss = rdr[25].ToString();

							sortedlistMahntexte.Add(mahnText.LK, mahnText);
						}
					}
				}
			}

			// The built-in default texts are added to the returned list only. Nothing is written
			// to the database, so they reappear on each call until a "(STANDARD)" row is stored.
			if (!bStandardData)
			{
				Mahntext mahnText = new Mahntext();
				mahnText.LK = "(STANDARD)";
				mahnText.Mahn1Oben = "1. ZAHLUNGSERINNERUNG\r\n\r\nBitte beachten Sie, dass die unten aufgeführten Beträge zur Zahlung fällig geworden sind, jedoch nach unseren Unterlagen noch offen stehen. Wir bitten Sie um Überprüfung und Begleichung der offenen Beträge.";
				mahnText.Mahn2Oben = "2. MAHNUNG\r\n\r\nLeider konnten wir auf unsere erste Mahnung keinen Zahlungseingang feststellen. Dürfen wir Sie deshalb noch einmal bitten, die fälligen Posten schnellstmöglich auszugleichen.";
				mahnText.Mahn3Oben = "3. UND LETZTE MAHNUNG\r\n\r\nNachstehende Beträge mußten wir bereits zweimal zur Zahlung anmahnen, konnten jedoch bis heute keinen Zahlungseingang feststellen. Damit wir ein für Sie kostspieliges anwaltschaftliches und gerichtliches Mahnverfahren vermeiden können, möchten wir Sie doch einmal um einen sofortigen Ausgleich bitten.";
				mahnText.Mahn1Unten = "Sollten Sie die Zahlung bereits veranlasst haben, betrachten Sie bitte diesen Brief als gegenstandslos.\r\n\r\nMit freundlichen Grüßen";
				mahnText.Mahn2Unten = "Sollten Sie die Zahlung bereits veranlasst haben, betrachten Sie bitte diesen Brief als gegenstandslos.\r\n\r\nMit freundlichen Grüßen";
				mahnText.Mahn3Unten = "Sollten Sie die Zahlung bereits veranlasst haben, betrachten Sie bitte dieses Schreiben als gegenstandslos.\r\n\r\nMit freundlichen Grüßen";
				mahnText.KontoauszugOben = "KONTOAUSZUG\r\n\r\nNachstehende Aufstellung enthält Rechnungen, die zum heutigen Termin bereits zur Zahlung fällig waren. Dürfen wir Sie deshalb um eine Überprüfung der offenen Posten und um einen umgehenden Ausgleich bitten?";
				mahnText.KontoauszugUnten = "Sollten Sie die Zahlung bereits veranlasst haben, betrachten Sie bitte diesen Brief als gegenstandslos.\r\n\r\nMit freundlichen Grüßen";
				mahnText.Kundennummer = "Kundennummer";
				mahnText.Mahnbetrag = "Mahnbetrag";
				mahnText.Mahngebuehren = "Mahngebühren";
				mahnText.FaelligerBetrag = "fälliger Betrag";
				mahnText.ZahlbarBisZum = "Fälliger Betrag, zahlbar bis zum";
				mahnText.ZahlungenBeruecksichtigt = "Zahlungen wurden berücksichtigt bis zum";
				mahnText.UnberechtigteSkontierung = "unberechtigte oder zu hohe Skontierung";
				mahnText.RechnungsNr = "Rechnungs-Nr.";
				mahnText.RechnungsDatum = "Re-Datum";
				mahnText.Faellig = "Fällig";
				mahnText.RechngZahlg = "Rechng/Zahlg";
				mahnText.Tage = "Tage";
				mahnText.Zinsen = "Zinsen";
				mahnText.Saldo = "Saldo";
				mahnText.M = "M";
				mahnText.Seitenkopf = "";
				mahnText.Seitenfuss = "";

				sortedlistMahntexte.Add(mahnText.LK, mahnText);
			}

			return sortedlistMahntexte;
		}

	}
}
