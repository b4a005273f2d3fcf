/*
 * Searches bookings (KontoBuchung) in two stores and returns them as one sortable list. It first
 * reads the bookings of pools not yet received in the "pool" database, then the per-period H/B
 * tables of each matching "fibu" year database. Both stages turn the same inputs into SQL
 * conditions: account ranges for collective accounts, amounts, voucher number, and LIKE terms
 * taken from the search texts. Each stage collects keys or rows first and loads the details on the
 * same connection afterwards, then drops bookings the current Bearbeiter may not see through the
 * same chain of right checks. With the top-100 option the method returns once 100 entries are
 * collected, so a full first stage ends the search before any FIBU year is opened. A private
 * helper groups archive files by the part of their name before the last hyphen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;

using Lanravan.UI;

using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis
{
	#region AdoNetDB

	/// <summary>
	/// Represents a Database Connection  to a special Database
	/// </summary>
	public abstract partial class AdoNetDB : DatabaseBridge
	{
		#region Buchung

		/// <summary>
		/// Searches for Buchungen
		/// </summary>
		/// <param name="iKonto">The Konto</param>
		/// <param name="dateFrom">The DateTime from value</param>
		/// <param name="dateTo">The DateTime to value</param>
		/// <param name="decAmountFrom">The decimal from value</param>
		/// <param name="decAmountTo">The decimal to value</param>
		/// <param name="strNummer">The voucher number</param>
		/// <param name="strBuchText">The text</param>
		/// <param name="strFullText">The full text</param>
		/// <param name="bDebitorOnly">Listet das komplette Debitorkonto Von-Bis</param>
		/// <param name="bKreditorOnly">Listet das komplette Kreditorkonto Von-Bis</param>
		/// <param name="bWithBelegeOnly">Zeigt nur Buchungen mit angehängten Belegen/Dokumenten an</param>
		/// <param name="bHidePayments">Versteckt alle Zahlungsbuchungen (Zahlungsausgänge und Zahlungseinnahmen)</param>
		/// <param name="bSelectTop100Only">Load only top100 records</param>
		/// <returns>A binding list with Buchungen</returns>
		public override SortableBindingList<KontoBuchung> SearchBuchungen(int? iKonto, DateTime? dateFrom, DateTime? dateTo, decimal? decAmountFrom, decimal? decAmountTo, string strNummer, string strBuchText, string strFullText, bool bDebitorOnly, bool bKreditorOnly, bool bWithBelegeOnly, bool bHidePayments, bool bSelectTop100Only)
		{
			// Pool results are added first and FIBU results after them, year by year in the order
			// GetAvailableFibuYears yields and period by period. The Kassen and Bank account lists
			// fetched next decide, per movement account, whether a booking counts as a cash or
			// bank payment in the right checks.
			SortableBindingList<KontoBuchung> liste = new SortableBindingList<KontoBuchung>();

			// Get Kassen und Bankkonten
			LinkedList<int> listKassen = GetKassekonten();
			LinkedList<int> listBanken = GetBankkonten();

			// Get rights
			bool bRightNormaleBuchungen = AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde || AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant || AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde || AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant;
			// Normal (non-payment) bookings are visible with any one of the four invoice and
			// credit-note rights, while cash and bank bookings each need their own right.
			bool bRightKasseBuchungen = AppContext.Context.CurrentBearbeiter.RightKassenbuch;
			bool bRightBankBuchungen = AppContext.Context.CurrentBearbeiter.RightBank;
			bool bRightAllSearch = AppContext.Context.CurrentBearbeiter.RightAllSearch;

			// RightAllSearch turns all three visibility flags on, so the payment-kind check below
			// never hides a booking for such a user; the specific-Kasse check further down ignores
			// it and still needs RightAllKassen or an allowed Kasse.
			if (bRightAllSearch)
			{
				bRightNormaleBuchungen = bRightAllSearch;
				bRightKasseBuchungen = bRightAllSearch;
				bRightBankBuchungen = bRightAllSearch;
			}

			// Für Ausdrucke
			if (strBuchText == null)
				strBuchText = "";

			// The user wildcards ? and * become the SQL LIKE wildcards _ and %, e.g. "RE*2?"
			// becomes "RE%2_".
			strBuchText = strBuchText.Replace('?', '_');
			strBuchText = strBuchText.Replace('*', '%');

			// Für Ausdrucke
			if (strNummer == null)
				strNummer = "";

			// Same wildcard mapping for the voucher number, which is later compared with LIKE as a
			// whole, without splitting it into terms.
			strNummer = strNummer.Replace('?', '_');
			strNummer = strNummer.Replace('*', '%');

			List<string> listStrings = new List<string>();
			// Splitting at double quotes leaves text outside quotes at even indices and quoted
			// phrases at odd ones: 'rent "office a" march' gives ["rent ", "office a", " march"],
			// hence the terms rent, office a and march. An unclosed quote turns the rest of the
			// text into one phrase, e.g. 'a "b c' gives the terms a and b c.
			string[] strArr = strBuchText.Split('"');
			for (int i = 0; i < strArr.Length; i++)
			{
				if (strArr[i] != string.Empty)
				{
					// No string inside of quotation marks
					if (i % 2 == 0)
						listStrings.AddRange(strArr[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
					// String inside of quotation marks
					else
					{
						// A quoted phrase keeps its inner spaces and is matched as one term; a
						// phrase of blanks only is dropped.
						if (strArr[i].Trim().Length > 0)
							listStrings.Add(strArr[i].Trim());
					}
				}
			}

			// Each term becomes a quoted SQL literal with % on both sides, so it matches anywhere
			// in the field; all terms are later joined with AND, so a booking must contain every
			// one of them.
			for (int i = 0; i < listStrings.Count; i++)
				listStrings[i] = GetSqlString("%" + listStrings[i] + "%");

			// Für Ausdrucke
			if (strFullText == null)
				strFullText = "";

			// The full-text terms are split the same way but stay plain strings here; the %
			// wrapping and GetSqlString are applied where each OCR condition is built.
			strFullText = strFullText.Replace('?', '_');
			strFullText = strFullText.Replace('*', '%');

			// Volltextsuche
			List<string> listStringsFullText = new List<string>();
			string[] strArrFullText = strFullText.Split('"');
			for (int i = 0; i < strArrFullText.Length; i++)
			{
				if (strArrFullText[i] != string.Empty)
				{
					// No string inside of quotation marks
					if (i % 2 == 0)
						listStringsFullText.AddRange(strArrFullText[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
					// String inside of quotation marks
					else
					{
						if (strArrFullText[i].Trim().Length > 0)
							listStringsFullText.Add(strArrFullText[i].Trim());
					}
				}
			}

			// Get Sammelkonten
			Dictionary<int, SammelKonto> dictSammelkontenDebitor = GetSammelkontoDebitor();
			// A collective account (Sammelkonto) passed as iKonto is not matched by its number but
			// replaced by its KontoVon..KontoBis range; membership in these dictionaries also
			// selects the ReferenceKonto handling in the FIBU stage.
			Dictionary<int, SammelKonto> dictSammelkontenKreditor = GetSammelkontoKreditor();


			// Pool
			using (DbCommand objCommand = GetNewCommandObject())
			using (DbConnection conn = OpenConnection("pool"))
			{
				// The same connection serves the ID query and the later GetKontoBuchung calls.
				objCommand.Connection = conn;

				// The pool stage runs when there are no full-text terms, or when an OCR option is
				// enabled; full-text terms without any OCR option skip the pool entirely.
				if (listStringsFullText == null || listStringsFullText.Count == 0 || (listStringsFullText != null && listStringsFullText.Count > 0 && (AppContext.Context.Options.OCRPermanent || AppContext.Context.Options.OCRErkennung)))
				{
					// OCR
					bool bHasOCR = false;
					// Within this block bHasOCR simply means that full-text terms exist, since the
					// options were already checked in the enclosing condition.
					if (listStringsFullText != null && listStringsFullText.Count > 0)
					{
						if (AppContext.Context.Options.OCRPermanent || AppContext.Context.Options.OCRErkennung)
							bHasOCR = true;
					}

					// The FROM part is built inside out: PoolBuchung, left-joined to PoolBeleg
					// only when Volltext is needed, then PoolBewegung, then Pool. Only bookings of
					// pools with a positive ID and no EmpfangenUm are found. "SELECT DISTINCT" is
					// prepended at the end because the left joins can return one booking several
					// times.
					string strPoolSQL =
						"PoolBuchung.ID " +
						"FROM " +
						GetSqlLeftJoin(
							GetSqlLeftJoin(
								bHasOCR ? GetSqlLeftJoin("PoolBeleg", "PoolBuchung", "PoolBeleg.BuchungsID=PoolBuchung.ID") : "PoolBuchung",
								"PoolBewegung", "PoolBuchung.ID=PoolBewegung.BuchungsID"),
							"Pool",
							"PoolBuchung.PoolID=Pool.ID") +
						" WHERE Pool.ID > 0 AND Pool.EmpfangenUm IS NULL";

					// Account filter precedence: both flags give the union of the debitor and
					// kreditor ranges, and otherwise the debitor branch wins over the kreditor
					// branch. A debitor Sammelkonto as iKonto narrows the filter to its own
					// KontoVon..KontoBis, while bDebitorOnly alone uses the global debitor range
					// from the context.
					if (bDebitorOnly && bKreditorOnly)
					{
						// Gesamtes Debitor- u Kreditorkonto Von-Bis
						strPoolSQL += " AND ((Konto >= " + GetSqlInt32(AppContext.Context.GetMinDebitor()) + " AND Konto <= " + GetSqlInt32(AppContext.Context.GetMaxDebitor()) + ") OR (Konto >= " + GetSqlInt32(AppContext.Context.GetMinKreditor()) + " AND Konto <= " + GetSqlInt32(AppContext.Context.GetMaxKreditor()) + "))";
					}
					else if (bDebitorOnly || (iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)))
					{
						// Gesamtes Debitorkonto Von-Bis
						strPoolSQL += " AND (Konto >= " + GetSqlInt32((iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)) ? dictSammelkontenDebitor[(int)iKonto].KontoVon : AppContext.Context.GetMinDebitor()) + " AND Konto <= " + GetSqlInt32((iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)) ? dictSammelkontenDebitor[(int)iKonto].KontoBis : AppContext.Context.GetMaxDebitor()) + ")";
					}
					else if (bKreditorOnly || (iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)))
					{
						// Gesamtes Kreditorkonto Von-Bis
						strPoolSQL += " AND (Konto >= " + GetSqlInt32((iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)) ? dictSammelkontenKreditor[(int)iKonto].KontoVon : AppContext.Context.GetMinKreditor()) + " AND Konto <= " + GetSqlInt32((iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)) ? dictSammelkontenKreditor[(int)iKonto].KontoBis : AppContext.Context.GetMaxKreditor()) + ")";
					}

					// An ordinary account is matched exactly, and this is ANDed with any range
					// chosen above, so bDebitorOnly together with an account outside the debitor
					// range yields no hits.
					if (iKonto != null && !dictSammelkontenDebitor.ContainsKey((int)iKonto) && !dictSammelkontenKreditor.ContainsKey((int)iKonto))
					{
						strPoolSQL += " AND Konto = " + GetSqlInt32(iKonto);
					}

					if (dateFrom != null)
						strPoolSQL += " AND Datum >= " + GetSqlDateTime(dateFrom);

					if (dateTo != null)
						strPoolSQL += " AND Datum <= " + GetSqlDateTime(dateTo);

					if (decAmountFrom != null)
						strPoolSQL += " AND Betrag >= " + GetSqlDecimal(decAmountFrom);

					if (decAmountTo != null)
						strPoolSQL += " AND Betrag <= " + GetSqlDecimal(decAmountTo);

					// The voucher number is compared trimmed and in upper case on both sides, so
					// case and surrounding blanks do not matter in the pool.
					if (!string.IsNullOrEmpty(strNummer))
						strPoolSQL += " AND UCase(Trim(BelegNummer)) LIKE " + GetSqlString(strNummer.Trim().ToUpper());

					// Each text term must occur in Memo or in BuchungsText.
					for (int i = 0; i < listStrings.Count; i++)
						strPoolSQL += " AND (Memo LIKE " + listStrings[i] + " OR BuchungsText LIKE " + listStrings[i] + ")";

					if(bHasOCR)
					{
						// Each full-text term must occur in the joined Volltext column.
						for (int i = 0; i < listStringsFullText.Count; i++)
							strPoolSQL += " AND Volltext LIKE " + GetSqlString("%" + listStringsFullText[i] + "%");
					}
					
					strPoolSQL = "SELECT DISTINCT " + strPoolSQL;
					objCommand.CommandText = strPoolSQL;

					// All IDs are collected and the reader is disposed before GetKontoBuchung
					// reuses conn for its own queries on each ID.
					List<int> listBuchNumbers = new List<int>();
					using (DbDataReader objReader = objCommand.ExecuteReader())
					{
						while (objReader.Read())
							listBuchNumbers.Add(objReader.GetInt32(0));
					}

					foreach (int iBuchNumber in listBuchNumbers)
					{
						// The two flags tell GetKontoBuchung whether iKonto is a debitor or a
						// kreditor Sammelkonto.
						KontoBuchung objKB = GetKontoBuchung(iBuchNumber, iKonto, ((iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)) ? true : false), ((iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)) ? true : false), conn);
						// With bWithBelegeOnly, bookings without attached documents are dropped
						// only after loading, because the SQL does not filter on this.
						if (objKB.BelegAnzahl == 0 && bWithBelegeOnly) continue;

						// Check rights
						bool bIsKassenBuchung = false;
						bool bIsBankBuchung = false;

						KontoType kontoTypeHaben = objKB.HabenKonto.GetKontoType();
						KontoType kontoTypeSoll = objKB.SollKonto.GetKontoType();

						// A booking counts as cash when any movement posts to a Kassen account,
						// and as bank when any movement posts to a Bank account. One movement sets
						// at most one flag, but different movements can set both.
						foreach (Bewegung objBew in objKB.Bewegungen)
						{
							if (objBew.Konto != null && listKassen.Contains((int)objBew.Konto))
								// Kassen Buchung
								bIsKassenBuchung = true;
							else if (objBew.Konto != null && listBanken.Contains((int)objBew.Konto))
								// Bank Buchung
								bIsBankBuchung = true;
						}

						// The right checks in this block run only if the Haben account is not a
						// Debitor while the user has both customer rights, or the Soll account is
						// not a Kreditor while the user has both supplier rights. A booking
						// meeting neither condition skips every check below and is added.
						if (((kontoTypeHaben != KontoType.Debitor && AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde) ||
							(kontoTypeSoll != KontoType.Kreditor && AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant))
							)
						{
							#region Kassen- und Bankbuchung sonstige...

							// Visibility by payment kind: a pure cash or pure bank booking is
							// hidden by bHidePayments or by lacking its right. A booking touching
							// both kinds is hidden by bHidePayments or when the user has neither
							// right. A booking touching neither kind needs bRightNormaleBuchungen.
							if (
								(bIsKassenBuchung && !bIsBankBuchung &&
								(bHidePayments || (!bRightKasseBuchungen)))
								||
								(bIsBankBuchung && !bIsKassenBuchung &&
								(bHidePayments || (!bRightBankBuchungen)))
								||
								(bIsBankBuchung && bIsKassenBuchung &&
								(bHidePayments || ((!bRightKasseBuchungen && !bRightBankBuchungen))))
								||
								(!bIsKassenBuchung && !bIsBankBuchung &&
								(!bRightNormaleBuchungen)))
							{
								// Not allowed to see dependent on rights
								continue;
							}

							#endregion

							#region Debitoren und Kreditoren
							// These per-side checks apply only to users with RightSearch but
							// without RightAllSearch, and only to non-payment bookings. For
							// example, a Kreditor on the Haben side needs
							// RightRechnungVonLieferant, and a Debitor on the Soll side needs
							// RightRechnungAnKunde.
							if (!AppContext.Context.CurrentBearbeiter.RightAllSearch)
							{
								if (AppContext.Context.CurrentBearbeiter.RightSearch)
								{
									if (objKB.HabenKonto != null && objKB.HabenKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant &&
										!bIsKassenBuchung && !bIsBankBuchung)
									{
										// Not allowed to see: Kreditor Haben
										continue;
									}

									if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant &&
										!bIsKassenBuchung && !bIsBankBuchung)
									{
										// Not allowed to see: Kreditor Soll
										continue;
									}

									if (objKB.HabenKonto != null && objKB.HabenKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde &&
										!bIsKassenBuchung && !bIsBankBuchung)
									{
										// Not allowed to see: Debitor Haben
										continue;
									}

									if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde &&
										!bIsKassenBuchung && !bIsBankBuchung)
									{
										// Not allowed to see: Debitor Soll
										continue;
									}
								}
							}

							#endregion

							#region Kassenbuchung-Benutzerrechte
							// Unless the user has RightAllKassen, at least one movement must post
							// to a Kasse listed in RightAllowedKassen. Any single movement
							// suffices, so a booking that also touches other Kassen stays visible;
							// RightAllSearch does not waive this check.
							if (bIsKassenBuchung)
							{
								if (!AppContext.Context.CurrentBearbeiter.RightAllKassen)
								{
									bool bRightOnSpecificKasse = false;
									foreach (Bewegung objBew in objKB.Bewegungen)
									{
										if (objBew.Konto != null && AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains((int)objBew.Konto))
										{
											bRightOnSpecificKasse = true;
											break;
										}
									}

									if (!bRightOnSpecificKasse)
										continue;
								}
							}
							#endregion

							#region Bankbuchung-Benutzerrechte
							// Same rule for banks via RightAllowedBanken, except that
							// RightAllSearch grants access before the movements are inspected.
							if (bIsBankBuchung)
							{
								if (!AppContext.Context.CurrentBearbeiter.RightAllBanken)
								{
									bool bRightOnSpecificBank = false;
									if (bRightAllSearch)
										bRightOnSpecificBank = true;

									foreach (Bewegung objBew in objKB.Bewegungen)
									{
										if (objBew.Konto != null && AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains((int)objBew.Konto))
										{
											bRightOnSpecificBank = true;
											break;
										}
									}

									if (!bRightOnSpecificBank)
										continue;
								}
							}
							#endregion
						}

						liste.Add(objKB);
						// With 100 results the ledger years are not searched at all.
						if (bSelectTop100Only && liste.Count >= 100)
							return liste;
					}
				}
			}

			// FIBU Buchungen
			int iPerFrom;
			// Convert Date from and to to accounting periods (monat+jahr)
			if (dateFrom != null)
				iPerFrom = GetPeriode((DateTime)dateFrom);
			else
				iPerFrom = -1;

			// A missing start date is marked by -1 and a missing end date by 1. With integer
			// division the edge tests below then compute -1 / 100 - 1 = -1 and 1 / 100 + 1 = 1, so
			// for ordinary year numbers no edge year arises and all twelve periods are searched.
			int iPerTo;
			if (dateTo != null)
				iPerTo = GetPeriode((DateTime)dateTo);
			else
				iPerTo = 1;

			// Get DB Names of years from and to
			int[] iYearsFibu = GetAvailableFibuYears().ToArray();
			// The FIBU stage is skipped when iPerFrom is 1 or iPerTo is -1; the no-date markers
			// (-1 for the start, 1 for the end) pass this test.
			if (iPerFrom != 1 && iPerTo != -1)
			{
				foreach (int iFibuYear in iYearsFibu)
				{
					// Taking iPerFrom / 100 as start year Y1 and iPerTo / 100 as end year Y2, the
					// years Y1 - 1 to Y2 + 1 are opened, one extra year at each edge.
					if (iPerFrom == -1 || iPerFrom / 100 - 1 <= iFibuYear)
					{
						if (iPerTo == 1 || iPerTo / 100 + 1 >= iFibuYear)
						{
							// Each year lives in its own database named "fibu" plus the year,
							// which is opened and closed once per year.
							using (DbConnection connJ = OpenConnection("fibu" + iFibuYear.ToString()))
							using (DbCommand objCommandClone = GetNewCommandObject())
							{
								objCommandClone.Connection = connJ;

								// The OP dictionaries are member fields, rebuilt for every year
								// before its periods are queried and set to null once the year is
								// done. The key is OPNR, and the value holds FDATUM_SK and SKONTO
								// as strings.
								m_htOPDEBFibuBuchung = new Dictionary<string, string[]>();
								m_htOPKREDFibuBuchung = new Dictionary<string, string[]>();

								objCommandClone.CommandText = "SELECT OPNR, FDATUM_SK, SKONTO FROM OPKRED";
								using (DbDataReader objReaderJ = objCommandClone.ExecuteReader())
								{
									while (objReaderJ.Read())
									{
										// A duplicate OPNR shows a warning naming it and keeps the
										// first row, and the search goes on. OPKRED is read before
										// OPDEB.
										if (m_htOPKREDFibuBuchung.ContainsKey(objReaderJ[0].ToString()))
										{
											MessageBoxEx.Show(string.Format(Global.RES("FIBU_OP_DOUBLE"), objReaderJ[0].ToString()), Global.RES("IDS_WARNING"), MessageBoxIcon.Warning);
										}
										else
											m_htOPKREDFibuBuchung.Add(objReaderJ[0].ToString(), new string[] { objReaderJ[1].ToString(), objReaderJ[2].ToString() });
									}
								}

								objCommandClone.CommandText = "SELECT OPNR, FDATUM_SK, SKONTO FROM OPDEB";
								using (DbDataReader objReaderK = objCommandClone.ExecuteReader())
								{
									while (objReaderK.Read())
									{
										// Same duplicate handling for the debitor OP table.
										if (m_htOPDEBFibuBuchung.ContainsKey(objReaderK[0].ToString()))
										{
											MessageBoxEx.Show(string.Format(Global.RES("FIBU_OP_DOUBLE"), objReaderK[0].ToString()), Global.RES("IDS_WARNING"), MessageBoxIcon.Warning);
										}
										else
											m_htOPDEBFibuBuchung.Add(objReaderK[0].ToString(), new string[] { objReaderK[1].ToString(), objReaderK[2].ToString() });
									}
								}

								// In the year before the start year the loop jumps straight to
								// period 12, and in the year after the end year it stops after
								// period 1. Only the period adjoining the searched range is read
								// in those edge years.
								for (int iPeriode = 1; iPeriode <= 12; iPeriode++)
								{
									// Über die Rand-Perioden wiederholen, anderen bereits durch die Rand-Perioden eines angrenzenden Jahres abgedeckt worden sind
									if (iPerFrom / 100 - 1 == iFibuYear) iPeriode = 12;
									if (iPerTo / 100 + 1 == iFibuYear && iPeriode == 2) break;

									// The period key is the year's last two digits plus the
									// two-digit period: period 3 of a year ending in yy gives
									// "yy03" and the tables "Hyy03" and "Byy03".
									string strPeriode = String.Format("{0:D2}", iFibuYear % 100) + String.Format("{0:D2}", iPeriode);
									// Periods for which GetMonthYearFromPeriode(...) / 100 is -1
									// are skipped.
									int iPerTest = GetMonthYearFromPeriode(strPeriode) / 100;

									if (iPerTest != -1)
									{
										string strTableH = "H" + strPeriode;
										string strTableB = "B" + strPeriode;

										// Only for event of problems with base data
										if (!CheckIfTableExists(strTableH, connJ) || !CheckIfTableExists(strTableB, connJ))
											continue;

										// REFNR
										bool bHasRefNr = CheckIfColumnExists("H" + strPeriode, "REFNR", connJ);

										string strFibuSQL = " FROM ";

										// Table H is left-joined to table B on BUCHNR. The OCR
										// table is joined on top only when full-text terms exist
										// and ARCHOCR is present in this year's database.
										string strFibuH = GetSqlLeftJoin(strTableH, strTableB, strTableH + ".BUCHNR=" + strTableB + ".BUCHNR");
										bool bHasOCR = false;
										if (listStringsFullText != null && listStringsFullText.Count > 0)
										{
											bHasOCR = CheckIfTableExists("ARCHOCR", connJ);
											if (bHasOCR)
												strFibuH = GetSqlLeftJoin(strFibuH, "ARCHOCR", strTableH + ".BUCHNR = ARCHOCR.BUCHNR");
										}

										// Starting with a constant true lets every further
										// condition begin with AND.
										string strFibuWhere = " WHERE " + GetSqlBoolean(true) + " ";

										// Same account filter and precedence as in the pool stage,
										// applied to this period's tables.
										if (bDebitorOnly && bKreditorOnly)
										{
											// Gesamtes Debitor- u Kreditorkonto Von-Bis
											strFibuWhere += " AND ((Konto >= " + GetSqlInt32(AppContext.Context.GetMinDebitor()) + " AND Konto <= " + GetSqlInt32(AppContext.Context.GetMaxDebitor()) + ") OR (Konto >= " + GetSqlInt32(AppContext.Context.GetMinKreditor()) + " AND Konto <= " + GetSqlInt32(AppContext.Context.GetMaxKreditor()) + "))";
										}
										else if (bDebitorOnly || (iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)))
										{
											// Gesamtes Debitorkonto Von-Bis
											strFibuWhere += " AND (Konto >= " + GetSqlInt32((iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)) ? dictSammelkontenDebitor[(int)iKonto].KontoVon : AppContext.Context.GetMinDebitor()) + " AND Konto <= " + GetSqlInt32((iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)) ? dictSammelkontenDebitor[(int)iKonto].KontoBis : AppContext.Context.GetMaxDebitor()) + ")";
										}
										else if (bKreditorOnly || (iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)))
										{
											// Gesamtes Kreditorkonto Von-Bis
											strFibuWhere += " AND (Konto >= " + GetSqlInt32((iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)) ? dictSammelkontenKreditor[(int)iKonto].KontoVon : AppContext.Context.GetMinKreditor()) + " AND Konto <= " + GetSqlInt32((iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)) ? dictSammelkontenKreditor[(int)iKonto].KontoBis : AppContext.Context.GetMaxKreditor()) + ")";
										}

										if (iKonto != null && !dictSammelkontenDebitor.ContainsKey((int)iKonto) && !dictSammelkontenKreditor.ContainsKey((int)iKonto))
										{
											strFibuWhere += " AND KONTO = " + GetSqlInt32(iKonto);
										}

										// BETRAG is compared with the amount times 100, so 12.34
										// becomes 1234. Convert.ToInt64 rounds a decimal to the
										// nearest integer with ties to even, so 0.125 gives 12.5
										// and then 12.
										if (decAmountFrom != null)
											strFibuWhere += " AND BETRAG >= " + GetSqlInt64(Convert.ToInt64(Convert.ToDecimal(decAmountFrom) * 100));

										if (decAmountTo != null)
											strFibuWhere += " AND BETRAG <= " + GetSqlInt64(Convert.ToInt64(Convert.ToDecimal(decAmountTo) * 100));

										// Unlike the pool, BELEG is compared untrimmed and without
										// upper-casing the column; only the search value is
										// upper-cased.
										if (!string.IsNullOrEmpty(strNummer))
											strFibuWhere += " AND BELEG LIKE " + GetSqlString(strNummer.ToUpper());

										for (int i = 0; i < listStrings.Count; i++)
											strFibuWhere += " AND (MEM LIKE " + listStrings[i] + " OR BUCHTEXT LIKE " + listStrings[i] + ")";

										// Each full-text term needs a matching TXT in ARCHOCR for
										// the current period. With terms but no ARCHOCR table, the
										// constant false makes the period return nothing.
										if (listStringsFullText.Count > 0)
										{
											if (bHasOCR)
											{
												for (int i = 0; i < listStringsFullText.Count; i++)
													strFibuWhere += " AND (PER=" + GetSqlInt32(iPeriode) + " AND TXT LIKE " + GetSqlString("%" + listStringsFullText[i] + "%") + ")";
											}
											else
												strFibuWhere += " AND " + GetSqlBoolean(false);
										}

										// Either branch selects columns 0 to 9 of the H table,
										// plus REFNR when that column exists, followed by the
										// joined tables and the WHERE clause. The REFNR test gives
										// the same answer as bHasRefNr, which is passed to
										// CreateBuchungFromReader.
										if (bSelectTop100Only && !bWithBelegeOnly)
										{
											strFibuSQL = "SELECT DISTINCT " +
												strTableH + ".BUCHNR, " + // 0
												strTableH + ".BEARBEITER, " + // 1
												strTableH + ".BEDATUM, " + // 2
												strTableH + ".BELEG, " + // 3
												strTableH + ".DATUM, " + // 4
												strTableH + ".FAELLIG, " + // 5
												strTableH + ".MEM, " + // 6
												strTableH + ".DOKU, " + // 7
												strTableH + ".EG, " +  // 8
												strTableH + ".INFO" + (CheckIfColumnExists(strTableH, "REFNR", connJ) ? ", " + strTableH + ".REFNR " : " ") + // 9
													strFibuSQL;

											strFibuSQL += strFibuH + strFibuWhere;
										}
										else
											strFibuSQL = "SELECT DISTINCT " +
												strTableH + ".BUCHNR, " + // 0
												strTableH + ".BEARBEITER, " + // 1
												strTableH + ".BEDATUM, " + // 2
												strTableH + ".BELEG, " + // 3
												strTableH + ".DATUM, " + // 4
												strTableH + ".FAELLIG, " + // 5
												strTableH + ".MEM, " + // 6
												strTableH + ".DOKU, " + // 7
												strTableH + ".EG, " +  // 8
												strTableH + ".INFO" + (CheckIfColumnExists(strTableH, "REFNR", connJ) ? ", " + strTableH + ".REFNR " : " ") + // 9
													strFibuSQL + strFibuH + strFibuWhere;

										objCommandClone.CommandText = strFibuSQL;
										// These flags mark iKonto as a debitor or a kreditor
										// Sammelkonto and select the ReferenceKonto handling
										// below.
										bool bSollKonto = ((iKonto != null && dictSammelkontenDebitor.ContainsKey((int)iKonto)) ? true : false);
										bool bHabenKonto = ((iKonto != null && dictSammelkontenKreditor.ContainsKey((int)iKonto)) ? true : false);
										List<KontoBuchung> tempListFIBU = new List<KontoBuchung>();

										using (DbDataReader objReaderClone = objCommandClone.ExecuteReader())
										{
											while (objReaderClone.Read())
											{
												// A null from CreateBuchungFromReader skips the row.
												KontoBuchung objKB = CreateBuchungFromReader(connJ, objReaderClone, strPeriode, iFibuYear, bHasRefNr);
												if (objKB == null) continue;

												// Dates are not part of the FIBU SQL, so they are
												// checked here per booking after reading, bounds
												// included.
												if (dateFrom != null)
													if (objKB.Datum.Value < dateFrom)
														continue;

												if (dateTo != null)
													if (objKB.Datum.Value > dateTo)
														continue;

												// A DOKU of exactly 255 characters is fetched again
												// by its own query on BUCHNR with sequential access,
												// and the value read replaces it.
												if (objKB.Doku.Length == 255)
												{
													using (DbCommand objCommandHilfClone = GetNewCommandObject())
													{
														objCommandHilfClone.Connection = connJ;
														objCommandHilfClone.CommandText = "SELECT DOKU FROM " + strTableH + " WHERE BUCHNR = " + objKB.BuchNr;
														DbDataReader objReaderHilfJ = objCommandHilfClone.ExecuteReader(CommandBehavior.SequentialAccess);
														if (objReaderHilfJ.Read())
															objKB.Doku = objReaderHilfJ[0].ToString();
													}
												}

												// Bookings are collected first, and their movements
												// are loaded only after this reader is closed, in
												// the loop below.
												tempListFIBU.Add(objKB);
											}
										}

										foreach (KontoBuchung objKB in tempListFIBU)
										{
											// Movements are loaded here because the checks below
											// read Bewegungen.
											CreateBewegungenFromBuchung(connJ, objKB, strPeriode, iFibuYear);

											if (objKB.BelegAnzahl == 0 && bWithBelegeOnly) continue;

											// Check rights
											bool bIsKassenBuchung = false;
											bool bIsBankBuchung = false;

											// The Belege and right checks that follow match those
											// of the pool stage.
											KontoType kontoTypeHaben = objKB.HabenKonto.GetKontoType();
											KontoType kontoTypeSoll = objKB.SollKonto.GetKontoType();

											foreach (Bewegung objBew in objKB.Bewegungen)
											{
												if (objBew.Konto != null && listKassen.Contains((int)objBew.Konto))
													// Kassen Buchung
													bIsKassenBuchung = true;
												else if (objBew.Konto != null && listBanken.Contains((int)objBew.Konto))
													// Bank Buchung
													bIsBankBuchung = true;
											}

											if (((kontoTypeHaben != KontoType.Debitor && AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde && AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde) ||
												(kontoTypeSoll != KontoType.Kreditor && AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant && AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant))
												)
											{
												#region Kassen- und Bankbuchung sonstige...

												if (
													(bIsKassenBuchung && !bIsBankBuchung &&
													(bHidePayments || (!bRightKasseBuchungen)))
													||
													(bIsBankBuchung && !bIsKassenBuchung &&
													(bHidePayments || (!bRightBankBuchungen)))
													||
													(bIsBankBuchung && bIsKassenBuchung &&
													(bHidePayments || ((!bRightKasseBuchungen && !bRightBankBuchungen))))
													||
													(!bIsKassenBuchung && !bIsBankBuchung &&
													(!bRightNormaleBuchungen)))
												{
													// Not allowed to see dependent on rights
													continue;
												}

												#endregion

												#region Debitoren und Kreditoren
												if (!AppContext.Context.CurrentBearbeiter.RightAllSearch)
												{
													if (AppContext.Context.CurrentBearbeiter.RightSearch)
													{
														if (objKB.HabenKonto != null && objKB.HabenKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant &&
															!bIsKassenBuchung && !bIsBankBuchung)
														{
															// Not allowed to see: Kreditor Haben
															continue;
														}

														if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Kreditor && !AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant &&
															!bIsKassenBuchung && !bIsBankBuchung)
														{
															// Not allowed to see: Kreditor Soll
															continue;
														}

														if (objKB.HabenKonto != null && objKB.HabenKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde &&
															!bIsKassenBuchung && !bIsBankBuchung)
														{
															// Not allowed to see: Debitor Haben
															continue;
														}

														if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Debitor && !AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde &&
															!bIsKassenBuchung && !bIsBankBuchung)
														{
															// Not allowed to see: Debitor Soll
															continue;
														}
													}
												}

												#endregion

												#region Kassenbuchung-Benutzerrechte
												if (bIsKassenBuchung)
												{
													if (!AppContext.Context.CurrentBearbeiter.RightAllKassen)
													{
														bool bRightOnSpecificKasse = false;
														foreach (Bewegung objBew in objKB.Bewegungen)
														{
															if (objBew.Konto != null && AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains((int)objBew.Konto))
															{
																bRightOnSpecificKasse = true;
																break;
															}
														}

														if (!bRightOnSpecificKasse)
															continue;
													}
												}
												#endregion

												#region Bankbuchung-Benutzerrechte
												if (bIsBankBuchung)
												{
													if (!AppContext.Context.CurrentBearbeiter.RightAllBanken)
													{
														bool bRightOnSpecificBank = false;
														if (bRightAllSearch)
															bRightOnSpecificBank = true;

														foreach (Bewegung objBew in objKB.Bewegungen)
														{
															if (objBew.Konto != null && AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains((int)objBew.Konto))
															{
																bRightOnSpecificBank = true;
																break;
															}
														}

														if (!bRightOnSpecificBank)
															continue;
													}
												}
												#endregion
											}
											
											// For a debitor Sammelkonto the booking is shown from
											// the debitor side. If Soll is a Debitor it becomes
											// ReferenceKonto, and if Haben is a Debitor as well, a
											// copy referencing Haben is added first, so such a
											// booking appears twice. Otherwise Haben is the
											// reference.
											if (bSollKonto)
											{
												if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Debitor)
												{
													objKB.ReferenceKonto = objKB.SollKonto;

													if (objKB.HabenKonto != null && objKB.HabenKonto.GetKontoType() == KontoType.Debitor)
													{
														KontoBuchung objKBClone = new KontoBuchung();
														objKBClone.CopyFrom(objKB);
														objKBClone.ReferenceKonto = objKB.HabenKonto;
														liste.Add(objKBClone);
													}
												}
												else
												{
													objKB.ReferenceKonto = objKB.HabenKonto;

													if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Debitor)
													{
														KontoBuchung objKBClone = new KontoBuchung();
														objKBClone.CopyFrom(objKB);
														objKBClone.ReferenceKonto = objKB.SollKonto;
														liste.Add(objKBClone);
													}
												}
											}
											else if (bHabenKonto)
											{
												// Same handling for a kreditor Sammelkonto, with
												// Kreditor in place of Debitor.
												if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Kreditor)
												{
													objKB.ReferenceKonto = objKB.SollKonto;

													if (objKB.HabenKonto != null && objKB.HabenKonto.GetKontoType() == KontoType.Kreditor)
													{
														KontoBuchung objKBClone = new KontoBuchung();
														objKBClone.CopyFrom(objKB);
														objKBClone.ReferenceKonto = objKB.HabenKonto;
														liste.Add(objKBClone);
													}
												}
												else
												{
													objKB.ReferenceKonto = objKB.HabenKonto;

													if (objKB.SollKonto != null && objKB.SollKonto.GetKontoType() == KontoType.Kreditor)
													{
														KontoBuchung objKBClone = new KontoBuchung();
														objKBClone.CopyFrom(objKB);
														objKBClone.ReferenceKonto = objKB.SollKonto;
														liste.Add(objKBClone);
													}
												}
											}
											else
											{
												// For any other search, ReferenceKonto is iKonto
												// itself, which is null when no account was given.
												objKB.ReferenceKonto = iKonto;
											}

											// The limit is checked after the original is added, so
											// a copy and its original can lift the count from 99
											// to 101 before the method returns.
											liste.Add(objKB);
											// As in the pool, up to 100 results are returned.
											if (bSelectTop100Only && liste.Count >= 100)
												return liste;
										}
									}
								}
							}

							// Cleared once a year's periods are done; the next year rebuilds them
							// from its own OP tables.
							m_htOPDEBFibuBuchung = null;
							m_htOPKREDFibuBuchung = null;
						}
					}
				}
			}

			// Without an early return, the list holds all pool hits followed by all FIBU hits.
			return liste;
		}
		#endregion

		#region Helper
		/// <summary>
		/// Get List of all Belege for a given Docs directory (including sub directories)
		/// </summary>
		/// <param name="belegeArchivPath"></param>
		/// <returns></returns>
		private static Dictionary<string, List<string>> GetDictBelege(string belegeArchivPath)
		{
			// Files are keyed by their path relative to belegeArchivPath up to the last hyphen,
			// and each key lists the full paths. For example, sub\A-1.pdf and sub\A-2.pdf under
			// the root give the key "sub\A" with two entries, and x-y-3.pdf gives the key "x-y".
			List<string> filesWithSubdirs = new List<string>(UtilCol.GetFiles(belegeArchivPath));

			Dictionary<string, List<string>> dictFilesFilesWithSubdirs = new Dictionary<string, List<string>>();

			// The backslash is appended so that Replace strips the root together with its
			// separator, leaving a path relative to the root.
			belegeArchivPath = belegeArchivPath + "\\";

			foreach (string file in filesWithSubdirs)
			{
				string fileWithoutDirectories = file.Replace(belegeArchivPath, "");
				int i = fileWithoutDirectories.LastIndexOf("-");
				// Names without a hyphen, or starting with one (i is 0), are left out.
				if (i > 0)
				{
					string belegNumberText = fileWithoutDirectories.Substring(0, i);
					if (!dictFilesFilesWithSubdirs.ContainsKey(belegNumberText))
						dictFilesFilesWithSubdirs.Add(belegNumberText, new List<string>());
					dictFilesFilesWithSubdirs[belegNumberText].Add(file);
				}
			}

			return dictFilesFilesWithSubdirs;
		}
		#endregion
	}
	#endregion
}
