/*
 * Builds the open-item lists of debtor or creditor accounts for an account range by merging four
 * sources into one dictionary keyed by account number. Dunning and split entries from the pool
 * database's Mahnstufen table are loaded first. They are then laid over, or split out of, the
 * booked items read from OPDEB or OPKRED in the latest fibu year database. Split rows from
 * PoolOPSplit are applied the same way to unreceived pool bookings, which also get VAT and contra
 * account looked up per item. Finally merged items are added and each account number is replaced
 * by its Debitor or Kreditor master record.
 */
namespace Lanvitra.Basis.Datenbank.Basis;

using System;
using AppContext = Lanvitra.Basis.AppContext;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Lanravan;
using Lanravan.Controls;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;
using Objekte;

public abstract partial class AdoNetDB : DatabaseBridge
{
    #region OP

    /// <summary>
    /// iFromID and iToID bound the account range inclusively. The result maps each account found to
    /// its items, grouped under string keys chosen by AddOPToDict; if nothing is found, the result
    /// is an empty dictionary. The call can show message boxes while it reads booked items.
    /// </summary>
    public override SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetOPDict(
        bool bDebitorNotKreditor, int iFromID, int iToID)
    {
        // Foreign-currency columns are only evaluated for creditors when the context's FibuIsCH
        // check holds. Every later currency branch depends on this flag, so debtor items never get
        // a currency.
        bool bCH = AppContext.Context.FibuIsCH() && !bDebitorNotKreditor; 
        // Working dictionary keyed by account number. OPs enter it only through AddOPToDict, and
        // the final step replaces these keys with master records.
        var hDict = new SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>>();

        if (iFromID == -1)
        {
            // A bound of -1 is replaced by the context's smallest or largest number for the chosen
            // side, so -1 for both bounds covers every account.
            iFromID = bDebitorNotKreditor? AppContext.Context.GetMinDebitor() : AppContext.Context.GetMinKreditor();
        }

        if (iToID == -1)
        {
            iToID = bDebitorNotKreditor ? AppContext.Context.GetMaxDebitor() : AppContext.Context.GetMaxKreditor();
        }

        // Maps an item key to its override rows in ascending SplitNr order. The key is OPNR in the
        // first phase and BuchungsID in the pool phase; the map is cleared in between.
        var hMahnOPDict = new Dictionary<string, LinkedList<OPUpdates>>();

        // Each query phase opens its own command and connection and disposes both before the next
        // phase starts.
        using (DbCommand hCommand = this.GetNewCommandObject())
        {
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                hCommand.Connection = hConnection;
                // MAHNTOP holds the highest StammdatenPoolID per OPNR and SplitNr. The join
                // matches Mahnstufen on all three columns, so each OPNR and split contributes the
                // row carrying that highest pool ID. Ordering by SplitNr makes each OPNR's list
                // ascend by split.
                hCommand.CommandText =
                    "SELECT Mahnstufen.OPNR, Mahnstufen.Mahn1, Mahnstufen.Mahn2, Mahnstufen.Mahn3,  Mahnstufen.Status, Mahnstufen.BelegNummer, Mahnstufen.Datum, Mahnstufen.Faellig, Mahnstufen.FaelligSkonto,  Mahnstufen.Skontosatz, Mahnstufen.UnberechtigteSkontierung, Mahnstufen.Gezahlt,  Mahnstufen.SplitNr, Mahnstufen.Betrag, Mahnstufen.Ausgeziffert, Mahnstufen.Buchungstext, Mahnstufen.RefNr, Mahnstufen.Währung, Mahnstufen.WährungBetrag, Mahnstufen.Zinsen, Mahnstufen.Gebuehren,  Mahnstufen.OPMemo " +
                    "FROM " + this.GetSqlLeftJoin(
                        "(SELECT max(Mahnstufen.StammdatenPoolID) as StammdatenPoolID, MahnStufen.OPNR, Mahnstufen.SplitNr FROM MahnStufen GROUP BY MahnStufen.OPNR, MahnStufen.SplitNr) AS MAHNTOP ",
                        "Mahnstufen",
                        "(Mahnstufen.StammdatenPoolID=MAHNTOP.StammdatenPoolID) AND (Mahnstufen.OPNR=MAHNTOP.OPNR) AND (Mahnstufen.SplitNr=MAHNTOP.SplitNr)") +
                    " ORDER BY Mahnstufen.SplitNr";
                using (DbDataReader hReader = hCommand.ExecuteReader())
                {
                    while (hReader.Read())
                    {
                        // Column indexes follow the SELECT list order. Dunning dates 1 to 3 stay
                        // null when their column is null.
                        var hMahnOPUpdates = new OPUpdates {
                            m_dtMahn1 = hReader.GetNDateTime(1),
                            m_dtMahn2 = hReader.GetNDateTime(2),
                            m_dtMahn3 = hReader.GetNDateTime(3)
                        };

                        if (!hReader.IsDBNull(4))
                        {
                            hMahnOPUpdates.m_status = (OPStatusEnum) hReader.GetInt32(4);
                        }

                        if (!hReader.IsDBNull(5))
                        {
                            hMahnOPUpdates.m_strBelegNumber = hReader[5].ToString();
                        }

                        hMahnOPUpdates.m_dtDate = hReader.GetNDateTime(6);
                        hMahnOPUpdates.m_dtFaellig = hReader.GetNDateTime(7);
                        hMahnOPUpdates.m_dtFaelligSkonto = hReader.GetNDateTime(8);
                        hMahnOPUpdates.m_decSkontosatz = hReader.GetNDecimal(9);

                        if (!hReader.IsDBNull(10))
                        {
                            hMahnOPUpdates.m_bUnberechtigteSkontierung = hReader.GetBoolean(10);
                        }

                        hMahnOPUpdates.m_bGezahlt = hReader.GetBoolean(11);

                        // A null SplitNr counts as 0, which the fibu split-out treats as the
                        // unsplit item and ignores.
                        hMahnOPUpdates.m_iSplitNr = 0;
                        if (!hReader.IsDBNull(12))
                        {
                            hMahnOPUpdates.m_iSplitNr = hReader.GetInt32(12);
                        }

                        if (!hReader.IsDBNull(13))
                        {
                            hMahnOPUpdates.m_decBetrag = hReader.GetNDecimal(13);
                        }

                        hMahnOPUpdates.m_bAusgeziffert = hReader.GetBoolean(14);
                        hMahnOPUpdates.m_strBuchungstext = hReader[15].ToString();

                        if (!hReader.IsDBNull(16))
                        {
                            hMahnOPUpdates.m_strRefNr = hReader[16].ToString();
                        }

                        // For currency rows the amounts swap roles: Betrag moves to the currency
                        // amount and WährungBetrag becomes the ledger amount. For example, Betrag
                        // 100 and WährungBetrag 95 end as m_decBetrag 95 and m_decWährungBetrag
                        // 100. A null WährungBetrag makes GetDecimal throw, which ends the whole
                        // call.
                        if (bCH && !string.IsNullOrEmpty(hReader[17].ToString()))
                        {
                            hMahnOPUpdates.m_strWährung = hReader[17].ToString();
                            hMahnOPUpdates.m_decWährungBetrag = hMahnOPUpdates.m_decBetrag;
                            hMahnOPUpdates.m_decBetrag = hReader.GetDecimal(18);
                        }

                        // Missing interest and fees become 0 rather than null.
                        hMahnOPUpdates.m_decInterest = hReader.GetNDecimal(19).GetValueOrDefault();
                        hMahnOPUpdates.m_decFees = hReader.GetNDecimal(20).GetValueOrDefault();
                        hMahnOPUpdates.m_strOPMemo = this.GetString(hReader, 21);

                        // Repeated OPNR values append to the list. An OPNR with several splits
                        // therefore has a list longer than one, and that length later decides
                        // between overlaying the item and splitting it out.
                        if (hMahnOPDict.ContainsKey(hReader[0].ToString()))
                        {
                            hMahnOPDict[hReader[0].ToString()].AddLast(hMahnOPUpdates);
                        }
                        else
                        {
                            var tList = new LinkedList<OPUpdates>();
                            tList.AddFirst(hMahnOPUpdates);
                            hMahnOPDict.Add(hReader[0].ToString(), tList);
                        }
                    }
                }
            }
        }

        using (DbCommand hCommand = this.GetNewCommandObject())
        {
            // Booked items come from the database named "fibu" followed by m_iLastFibuDbYear.
            using (DbConnection hConnection = this.OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
            {
                hCommand.Connection = hConnection;
                // REFNR is optional in both tables and is left out of the SELECT when absent. Its
                // reader index differs per table: 21 for OPDEB and 18 for OPKRED.
                bool bRefNrExistsDeb = CheckIfColumnExists("OPDEB", "REFNR", hConnection);
                bool bRefNrExistsKred = CheckIfColumnExists("OPKRED", "REFNR", hConnection);
                if (bDebitorNotKreditor)
                {
                    // Debtor rows carry dunning dates, interest and fees at indexes 16 to 20.
                    // RDATUM DESC lists the newest document first within one account and document
                    // number.
                    hCommand.CommandText =
                        "SELECT OPNR, KONTO, GGKONTO, BELEG, BETRAG, SH, RDATUM, FDATUM_SK, FDATUM_BR, " +
                        "BUCHTEXT, SKONTO, MWST, STATUS, TEXT2, TEXT4, MEM, MAHNDAT1, MAHNDAT2, MAHNDAT3, " +
                        "ZINSEN, GEBUEHREN" + (bRefNrExistsDeb ? ", REFNR " : " ") +
                        " FROM OPDEB WHERE KONTO >= " + this.GetSqlInt32(iFromID) +
                        " AND KONTO <=" + this.GetSqlInt32(iToID) + " ORDER BY KONTO, BELEG, RDATUM DESC ";
                }
                else
                {
                    // Creditor rows carry WAEHRUNG and W_BETRAG at indexes 16 and 17 instead of
                    // dunning data. Indexes from 16 upward therefore mean different columns in the
                    // two branches.
                    hCommand.CommandText =
						"SELECT OPNR, KONTO, GGKONTO, BELEG, BETRAG, SH, RDATUM, FDATUM_SK, FDATUM_BR, " +
                        "BUCHTEXT, SKONTO, MWST, STATUS, TEXT2, TEXT4, MEM, WAEHRUNG, W_BETRAG" + (bRefNrExistsKred ? ", REFNR " : " ") +
                        "FROM OPKRED WHERE KONTO >= " + this.GetSqlInt32(iFromID) + " AND KONTO <=" + this.GetSqlInt32(iToID) +
                        " ORDER BY KONTO, BELEG, RDATUM DESC ";
                }

                using (DbDataReader hReader = hCommand.ExecuteReader())
                {
                    while (hReader.Read())
                    {
                        // Booked items start unmerged and outside the pool, with today as
                        // execution day.
                        var hOP = new OP {m_bIsMerged = false, m_bInPool = false, m_dtExecutionDay = DateTime.Today}; 

                        // The item ID is OPNR as text, which is the key used for the Mahnstufen
                        // lookup below.
                        hOP.ID = hReader[0].ToString();
                        hOP.m_iKonto = hReader.GetInt32(1);
                        hOP.m_iGegenKonto = hReader.GetInt32(2);
                        hOP.m_strBelegNumber = hReader[3].ToString();

                        if (bDebitorNotKreditor)
                        {
                            // Interest and fees are stored scaled by 100, so a fee of 250 becomes
                            // 2.50.
                            hOP.m_decInterest = (decimal)(hReader.GetNDouble(19).GetValueOrDefault() / 100);
                            hOP.DecFees = (decimal)(hReader.GetNInt32(20).GetValueOrDefault() / 100d);
                        }

                        // The bRefNrExists flags guard the index. Without REFNR, index 21
                        // (debtors) or 18 (creditors) would be past the last selected column.
                        if ((bDebitorNotKreditor && bRefNrExistsDeb) && !hReader.IsDBNull(21))
                        {
                            hOP.m_strRefNr = hReader[21].ToString();
                        }
                        else if ((!bDebitorNotKreditor && bRefNrExistsKred) && !hReader.IsDBNull(18))
                        {
                            hOP.m_strRefNr = hReader[18].ToString();
                        }

                        // Currency amounts are stored in hundredths like all fibu amounts, so a
                        // W_BETRAG of 9500 gives 95.00.
                        if (bCH && !bDebitorNotKreditor && !string.IsNullOrEmpty(hReader[16].ToString()))
                        {
                            hOP.m_strWaehrung = hReader[16].ToString();
                            hOP.m_decWaehrungBetrag = (decimal?)hReader.GetDouble(17) / 100;
                        }

                        // SH decides the side: "H" fills the credit amount and any other value
                        // fills the debit amount, leaving the other side null. For currency items
                        // the side gets W_BETRAG/100, and BETRAG/100 moves into
                        // m_decWaehrungBetrag just below. For example, BETRAG 10000 and W_BETRAG
                        // 9500 give a side amount of 95.00 and a currency amount of 100.00.
                        if (hReader[5].ToString() == "H")
                        {
                            if (string.IsNullOrEmpty(hOP.m_strWaehrung))
                            {
                                hOP.m_decBetragHaben = (decimal?)hReader.GetDouble(4) / 100;
                            }
                            else
                            {
                                hOP.m_decBetragHaben = hOP.m_decWaehrungBetrag;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(hOP.m_strWaehrung))
                            {
                                hOP.m_decBetragSoll = (decimal?)hReader.GetDouble(4) / 100;
                            }
                            else
                            {
                                hOP.m_decBetragSoll = hOP.m_decWaehrungBetrag;
                            }
                        }

                        if (!string.IsNullOrEmpty(hOP.m_strWaehrung))
                        {
                            hOP.m_decWaehrungBetrag = (decimal?)hReader.GetDouble(4) / 100;
                        }

                        // An exception in any of the three date conversions shows a warning with
                        // the item ID and drops the row entirely. This includes an empty
                        // FDATUM_BR, whose Substring call throws.
                        try
                        {
                            // RDATUM is ddMMyy. The century is inserted before the two-digit year:
                            // years below 30 get the prefix 20 and all others 19, so yy 29 gets 20
                            // and yy 30 gets 19.
                            string strDate = hReader[6].ToString();
                            int zweistellig = Convert.ToInt32(strDate.Substring(4, 2));

                            strDate = strDate.Substring(0, 4) + (zweistellig < 30 ? "20" : "19") + strDate.Substring(4);
                            hOP.m_dtDate = DateTime.ParseExact(strDate, "ddMMyyyy", Application.CurrentCulture);

                            // FDATUM_SK is yyMMdd with the same century rule. An empty value makes
                            // the discount due date equal to the document date.
                            strDate = hReader[7].ToString();
                            if (string.IsNullOrEmpty(strDate))
                            {
                                hOP.m_dtFaelligSkonto = hOP.m_dtDate;
                            }
                            else
                            {
                                zweistellig = Convert.ToInt32(strDate.Substring(0, 2));
                                strDate = (zweistellig < 30 ? "20" : "19") + strDate;

                                hOP.m_dtFaelligSkonto = DateTime.ParseExact(strDate, "yyyyMMdd", Application.CurrentCulture);
                            }

                            // FDATUM_BR follows the yyMMdd century rule too but has no empty
                            // fallback.
                            strDate = hReader[8].ToString();
                            zweistellig = Convert.ToInt32(strDate.Substring(0, 2));
                            strDate = (zweistellig < 30 ? "20" : "19") + strDate;
                            hOP.m_dtFaelligBrutto = DateTime.ParseExact(strDate, "yyyyMMdd", Application.CurrentCulture);
                        }
                        catch (Exception)
                        {
                            MessageBoxEx.Show(string.Format(Global.RES("IDS_FIBU_OP_ERROR"), hOP.ID), Global.RES("IDS_WARNING"), MessageBoxIcon.Warning);
                            continue;
                        }

                        hOP.m_strBuchungstext = hReader[9].ToString();
                        // A debtor credit or a creditor debit gets the prefix "GU:", every other
                        // item "RE:", followed by the document number. For example, Beleg A1 on a
                        // debtor credit gives "GU:A1".
                        if ((hOP.m_decBetragHaben.HasValue && bDebitorNotKreditor) ||
                            (hOP.m_decBetragSoll.HasValue && !bDebitorNotKreditor))
                        {
                            hOP.m_strVerwendungszweck = "GU:" + hOP.m_strBelegNumber;
                        }
                        else
                        {
                            hOP.m_strVerwendungszweck = "RE:" + hOP.m_strBelegNumber;
                        }

                        // SKONTO and MWST are percentages times 100, so 200 becomes 2.00. An MWST
                        // of -1 is kept as -1 instead of being scaled.
                        if (!hReader.IsDBNull(10))
                        {
                            hOP.m_decSkonto = ((decimal)hReader.GetInt32(10)) / 100;
                        }

                        if (hReader.GetInt32(11) != -1)
                        {
                            hOP.m_decMwSt = ((decimal)hReader.GetInt32(11) / 100);
                        }
                        else
                        {
                            hOP.m_decMwSt = decimal.MinusOne;
                        }

                        // STATUS is a hexadecimal string, so "1A" becomes 26 before the cast to
                        // OPStatusEnum.
                        if (!hReader.IsDBNull(12))
                        {
                            string str = hReader[12].ToString();
                            hOP.m_status = (OPStatusEnum)System.Int32.Parse(str, System.Globalization.NumberStyles.HexNumber);
                        }

                        // TEXT2 and TEXT4 count as set only when they read exactly "1"; null or
                        // any other text means false.
                        hOP.m_bUnberechtigteSkontierung = !hReader.IsDBNull(13) && hReader[13].ToString() == "1";
                        hOP.m_bIsPayed = !hReader.IsDBNull(14) && hReader[14].ToString() == "1";
                        hOP.m_strOPMemo = this.GetString(hReader, 15);

                        // Dunning dates exist only in the debtor SELECT.
                        if (bDebitorNotKreditor)
                        {
                            string strDate = hReader[16].ToString();
                            try
                            {
                                // An empty value means no dunning date. A value that fails ddMMyy
                                // parsing leaves the date unset, except the marker 999999, which
                                // takes the gross due date read above.
                                hOP.m_dtMahn1 = strDate.Length == 0 ? null : new DateTime(DateTime.ParseExact(strDate, "ddMMyy", Application.CurrentCulture).Ticks).ToNullable<DateTime>();
                            }
                            catch(Exception)
                            {
								if (!string.IsNullOrWhiteSpace(strDate) && strDate.Equals("999999"))
								{
									hOP.m_dtMahn1 = hOP.m_dtFaelligBrutto;
								}
							}

                            strDate = hReader[17].ToString();
                            try
                            {
                                hOP.m_dtMahn2 = strDate.Length == 0 ? null : new DateTime(DateTime.ParseExact(strDate, "ddMMyy", Application.CurrentCulture).Ticks).ToNullable<DateTime>();
                            }
                            catch (Exception)
                            {
								if (!string.IsNullOrWhiteSpace(strDate) && strDate.Equals("999999"))
								{
									hOP.m_dtMahn2 = hOP.m_dtFaelligBrutto;
								}
							}

                            strDate = hReader[18].ToString();
                            try
                            {
                                hOP.m_dtMahn3 = strDate.Length == 0 ? null : new DateTime(DateTime.ParseExact(strDate, "ddMMyy", Application.CurrentCulture).Ticks).ToNullable<DateTime>();
                            }
                            catch (Exception)
                            {
								if (!string.IsNullOrWhiteSpace(strDate) && strDate.Equals("999999"))
								{
									hOP.m_dtMahn3 = hOP.m_dtFaelligBrutto;
								}
							}
                        }

                        // Merging with Mahnstufen works by list length: a single entry is laid
                        // over the booked item, while several entries replace it with their
                        // splits. Ausgeziffert entries suppress the item or the split.
                        hOP.m_iSplitNr = 0;
                        if (hMahnOPDict.ContainsKey(hOP.ID))
                        {
                            // With a single entry SplitNr is not checked. The item keeps its
                            // amounts, contra account, VAT and fees, and takes its dunning,
                            // status, text, date, due date and discount fields from the entry.
                            if (hMahnOPDict[hOP.ID].Count == 1)
                            {
                                OPUpdates hUpdates = hMahnOPDict[hOP.ID].First.Value;
                                // A single ausgeziffert entry drops the booked item from the
                                // result.
                                if (hUpdates.m_bAusgeziffert)
                                    continue;

	                            hOP.m_dtMahn1 = hUpdates.m_dtMahn1;
	                            hOP.m_dtMahn2 = hUpdates.m_dtMahn2;
	                            hOP.m_dtMahn3 = hUpdates.m_dtMahn3;
	                            hOP.m_status = hUpdates.m_status;
	                            hOP.m_strBelegNumber = hUpdates.m_strBelegNumber;
	                            // Null document numbers and booking texts from the entry are
	                            // normalised to empty strings.
	                            if (hOP.m_strBelegNumber == null)
	                                hOP.m_strBelegNumber = "";
	                            hOP.m_strBuchungstext = hUpdates.m_strBuchungstext;
	                            if (hOP.m_strBuchungstext == null) 
		                            hOP.m_strBuchungstext = "";
	                            hOP.m_dtDate = hUpdates.m_dtDate;
	                            hOP.m_dtFaelligBrutto = hUpdates.m_dtFaellig;
	                            hOP.m_dtFaelligSkonto = hUpdates.m_dtFaelligSkonto;
	                            // The discount rate is only replaced when the entry has one;
	                            // otherwise the booked SKONTO value stays.
	                            if (hUpdates.m_decSkontosatz.HasValue)
		                            hOP.m_decSkonto = (decimal)hUpdates.m_decSkontosatz;
	                            hOP.m_bUnberechtigteSkontierung = hUpdates.m_bUnberechtigteSkontierung;
	                            hOP.m_bIsPayed = hUpdates.m_bGezahlt;
	                            hOP.m_decInterest = hUpdates.m_decInterest;
	                            hOP.m_strOPMemo = hUpdates.m_strOPMemo;
	                            // The reference number is replaced only when both values are
	                            // non-null and differ. A null on either side keeps the booked
	                            // value.
	                            if (hUpdates.m_strRefNr != null && hOP.m_strRefNr != null && !hOP.m_strRefNr.Equals(hUpdates.m_strRefNr))
		                            hOP.m_strRefNr = hUpdates.m_strRefNr;
                            }
							else
							{
								// Each split that is neither ausgeziffert nor SplitNr 0 becomes
								// its own OP, sharing the booked item's ID, account and contra
								// account. The booked item itself is never added in this branch,
								// even when no split qualifies.
								foreach (OPUpdates hOPUpdates in hMahnOPDict[hOP.ID])
								{
									if (!hOPUpdates.m_bAusgeziffert && hOPUpdates.m_iSplitNr != 0)
									{
										OP subOP = new OP();
										subOP.m_bIsMerged = false;
										subOP.m_bInPool = hOP.m_bInPool;
										subOP.m_bIsPayed = hOPUpdates.m_bGezahlt;
										subOP.m_iSplitNr = hOPUpdates.m_iSplitNr;
										subOP.ID = hOP.ID;
										subOP.m_iKonto = hOP.m_iKonto;
										subOP.m_iGegenKonto = hOP.m_iGegenKonto;
										subOP.m_strBelegNumber = hOPUpdates.m_strBelegNumber;
										if (hOPUpdates.m_strRefNr != null && subOP.m_strRefNr != null && !subOP.m_strRefNr.Equals(hOPUpdates.m_strRefNr))
											subOP.m_strRefNr = hOPUpdates.m_strRefNr;
										subOP.m_decInterest = hOPUpdates.m_decInterest;
										// A split without an amount copies both sides of the
										// booked item. A non-negative amount stays on the booked
										// item's side; a negative one moves to the other side with
										// its sign removed. For example, a debit item with split
										// amount -50 gives a credit of 50.
										if (!hOPUpdates.m_decBetrag.HasValue)
										{
											subOP.m_decBetragHaben = hOP.m_decBetragHaben;
											subOP.m_decBetragSoll = hOP.m_decBetragSoll;
										}
										else
										{
											if (hOPUpdates.m_decBetrag.Value >= 0)
											{
												if (!hOP.m_decBetragHaben.HasValue)
												{
													subOP.m_decBetragSoll = hOPUpdates.m_decBetrag;
													subOP.m_decBetragHaben = null;
												}
												else
												{
													subOP.m_decBetragHaben = hOPUpdates.m_decBetrag;
													subOP.m_decBetragSoll = null;
												}
											}
											else
											{
												if (!hOP.m_decBetragHaben.HasValue)
												{
													subOP.m_decBetragHaben = decimal.Negate((decimal)hOPUpdates.m_decBetrag);
													subOP.m_decBetragSoll = null;
												}
												else
												{
													subOP.m_decBetragSoll = decimal.Negate((decimal)hOPUpdates.m_decBetrag);
													subOP.m_decBetragHaben = null;
												}
											}
										}
										subOP.m_dtDate = hOPUpdates.m_dtDate;
										subOP.m_dtFaelligSkonto = hOPUpdates.m_dtFaelligSkonto;
										subOP.m_dtFaelligBrutto = hOPUpdates.m_dtFaellig;
										subOP.m_strBuchungstext = hOPUpdates.m_strBuchungstext;
										subOP.m_strVerwendungszweck = hOP.m_strVerwendungszweck;
										if (hOPUpdates.m_decSkontosatz.HasValue)
											subOP.m_decSkonto = (decimal)hOPUpdates.m_decSkontosatz;
										subOP.m_dtMahn1 = hOPUpdates.m_dtMahn1;
										subOP.m_dtMahn2 = hOPUpdates.m_dtMahn2;
										subOP.m_dtMahn3 = hOPUpdates.m_dtMahn3;
										// Interest, fees, part payment and VAT are taken from the
										// booked item.
										subOP.m_decInterest = hOP.m_decInterest;
										subOP.DecFees = hOP.DecFees;
										subOP.m_decPartPayment = hOP.m_decPartPayment;
										subOP.m_decMwSt = hOP.m_decMwSt;
										subOP.m_status = hOPUpdates.m_status;
										subOP.m_bUnberechtigteSkontierung = hOPUpdates.m_bUnberechtigteSkontierung;
										subOP.m_dtExecutionDay = hOP.m_dtExecutionDay;
										subOP.m_hPersKonto = hOP.m_hPersKonto;
										subOP.bBackColor = hOP.bBackColor;
										// Currency values are taken from the entry only under the
										// creditor currency condition.
										if (bCH && !bDebitorNotKreditor && !string.IsNullOrEmpty(hOPUpdates.m_strWährung))
										{
											subOP.m_strWaehrung = hOPUpdates.m_strWährung;
											subOP.m_decWaehrungBetrag = hOPUpdates.m_decWährungBetrag;
										}
										subOP.m_strOPMemo = hOPUpdates.m_strOPMemo;
										this.AddOPToDict(hDict, subOP);
									}
								}

								// Skips the final add, so the unsplit booked item does not appear
								// next to its splits.
								continue;
							}
                        }

                        this.AddOPToDict(hDict, hOP);
                    }
                }
            }
        }

        // The map is reused for PoolOPSplit rows keyed by BuchungsID, so the Mahnstufen entries
        // must be removed first.
        hMahnOPDict.Clear();

        using (DbCommand hCommand = this.GetNewCommandObject())
        {
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                hCommand.Connection = hConnection;
                // Ordering by BuchungsID and SplitNr keeps each booking's splits in ascending
                // order.
                hCommand.CommandText =
                    "SELECT BuchungsID, SplitNr,  Faellig, FaelligSkonto, Gezahlt,  Betrag, Ausgeziffert, Buchungstext, BelegNummer, Datum, Skontosatz, Status, UnberechtSkonto, Mahn1, Mahn2, Mahn3, RefNr, Währung, WährungBetrag, OPMemo " +
                    " FROM PoolOPSplit ORDER BY BuchungsID, SplitNr";
                using (DbDataReader hReader = hCommand.ExecuteReader())
                {
                    while (hReader.Read())
                    {
                        OPUpdates hMahnOPUpdates = new OPUpdates();

                        hMahnOPUpdates.m_iSplitNr = 0;
                        if (!hReader.IsDBNull(1))
                        {
                            hMahnOPUpdates.m_iSplitNr = hReader.GetInt32(1);
                        }

                        hMahnOPUpdates.m_dtFaellig = hReader.GetNDateTime(2);
                        hMahnOPUpdates.m_dtFaelligSkonto = hReader.GetNDateTime(3);
                        hMahnOPUpdates.m_bGezahlt = hReader.GetBoolean(4);

                        hMahnOPUpdates.m_decBetrag = hReader.GetNDecimal(5);

                        hMahnOPUpdates.m_bAusgeziffert = hReader.GetBoolean(6);
                        hMahnOPUpdates.m_strBuchungstext = hReader[7].ToString();
                        hMahnOPUpdates.m_strBelegNumber = hReader[8].ToString();

                        hMahnOPUpdates.m_dtDate = hReader.GetNDateTime(9);

                        hMahnOPUpdates.m_decSkontosatz = hReader.GetNDecimal(10);

                        if (!hReader.IsDBNull(11))
                        {
                            hMahnOPUpdates.m_status =
                                (OPStatusEnum)hReader.GetInt32(11);
                        }

                        if (!hReader.IsDBNull(12))
                        {
                            hMahnOPUpdates.m_bUnberechtigteSkontierung = hReader.GetBoolean(12);
                        }

                        hMahnOPUpdates.m_dtMahn1 = hReader.GetNDateTime(13);
                        hMahnOPUpdates.m_dtMahn2 = hReader.GetNDateTime(14);
                        hMahnOPUpdates.m_dtMahn3 = hReader.GetNDateTime(15);

                        if (!hReader.IsDBNull(16))
                        {
                            hMahnOPUpdates.m_strRefNr = hReader[16].ToString();
                        }

                        // Same currency swap as for the Mahnstufen entries.
                        if (bCH && !string.IsNullOrEmpty(hReader[17].ToString()))
                        {
                            hMahnOPUpdates.m_strWährung = hReader[17].ToString();
                            hMahnOPUpdates.m_decWährungBetrag = hMahnOPUpdates.m_decBetrag;
                            hMahnOPUpdates.m_decBetrag = hReader.GetDecimal(18);
                        }

                        hMahnOPUpdates.m_strOPMemo = this.GetString(hReader, 19);

                        if (hMahnOPDict.ContainsKey(hReader[0].ToString()))
                        {
                            hMahnOPDict[hReader[0].ToString()].AddLast(hMahnOPUpdates);
                        }
                        else
                        {
                            LinkedList<OPUpdates> tList = new LinkedList<OPUpdates>();
                            tList.AddFirst(hMahnOPUpdates);
                            hMahnOPDict.Add(hReader[0].ToString(), tList);
                        }
                    }
                }
            }
        }

        using (DbConnection hConnection = this.OpenConnection("pool"))
        {
            using (DbCommand hCommand = this.GetNewCommandObject())
            {
                hCommand.Connection = hConnection;
                // Reads the Pos 0 movement of each pool booking in the account range whose pool
                // has an ID above 0 and no EmpfangenUm value. Pool amounts are plain decimals, not
                // hundredths.
                hCommand.CommandText =
                    "SELECT BuchungsID, Konto, BelegNummer, Betrag, IstHabenNichtSoll, Datum, FaelligSkonto, Faellig, BuchungsText, Skontosatz, Mahn1, Mahn2, Mahn3, Status, UnberechtSkonto, Gezahlt, Ausgeziffert, RefNr, Waehrung, WaehrungBetrag, Zinsen, Gebuehren, OPMemo FROM " + this.GetSqlLeftJoin(this.GetSqlLeftJoin("PoolBewegung", "PoolBuchung", "PoolBewegung.BuchungsID=PoolBuchung.ID"), "Pool", "PoolBuchung.PoolID=Pool.ID") +
                    " WHERE PoolBewegung.Pos = 0 AND (Konto >= " + this.GetSqlInt32(iFromID) + " AND Konto <=" + this.GetSqlInt32(iToID) +
                    ") AND Pool.ID > 0 AND Pool.EmpfangenUm IS NULL ORDER BY Konto, BelegNummer, Datum DESC";
                using (DbDataReader hReader = hCommand.ExecuteReader())
                {
                    while (hReader.Read())
                    {
                        // Ausgeziffert bookings are skipped, and rows with a null Betrag produce
                        // no item.
                        if (!hReader.IsDBNull(16) && hReader.GetBoolean(16))
                        {
                            continue;
                        }

                        if (!hReader.IsDBNull(3))
                        {
                            var hOP = new OP();

                            hOP.m_bIsMerged = false;
                            hOP.m_bInPool = true;
                            hOP.m_dtExecutionDay = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);

                            // The pool item ID is BuchungsID as text, which matches the
                            // PoolOPSplit keys.
                            hOP.ID = hReader.GetInt32(0).ToString();
                            hOP.m_iKonto = hReader.GetInt32(1);
                            hOP.m_strBelegNumber = hReader[2].ToString();
                            hOP.m_decInterest = hReader.GetNDecimal(20).GetValueOrDefault();
                            hOP.DecFees = hReader.GetNDecimal(21).GetValueOrDefault();

                            // This branch has no creditor check of its own, but bCH is already
                            // false for debtors.
                            if (bCH && !string.IsNullOrEmpty(hReader[18].ToString()))
                            {
                                hOP.m_strWaehrung = hReader[18].ToString();
                                hOP.m_decWaehrungBetrag = hReader.GetNDecimal(19);
                            }

                            // IstHabenNichtSoll true fills the credit side, otherwise the debit
                            // side. For currency items the side gets WaehrungBetrag, and Betrag
                            // then moves into m_decWaehrungBetrag, the same swap as for booked
                            // items.
                            if (hReader.GetBoolean(4))
                            {
                                if (string.IsNullOrEmpty(hOP.m_strWaehrung))
                                {
                                    hOP.m_decBetragHaben = hReader.GetDecimal(3);
                                }
                                else
                                {
                                    hOP.m_decBetragHaben = hOP.m_decWaehrungBetrag;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(hOP.m_strWaehrung))
                                {
                                    hOP.m_decBetragSoll = hReader.GetDecimal(3);
                                }
                                else
                                {
                                    hOP.m_decBetragSoll = hOP.m_decWaehrungBetrag;
                                }
                            }

                            if (!string.IsNullOrEmpty(hOP.m_strWaehrung))
                            {
                                hOP.m_decWaehrungBetrag = hReader.GetDecimal(3);
                            }

                            if (!hReader.IsDBNull(5))
                            {
                                hOP.m_dtDate = hReader.GetDateTime(5);
                            }

                            hOP.m_dtFaelligSkonto = hReader.GetNDateTime(6);
                            hOP.m_dtFaelligBrutto = hReader.GetNDateTime(7);
                            hOP.m_strBuchungstext = hReader[8].ToString();

                            if (!hReader.IsDBNull(17))
                            {
                                hOP.m_strRefNr = hReader[17].ToString();
                            }

                            if ((hOP.m_decBetragHaben.HasValue && bDebitorNotKreditor) ||
                                (hOP.m_decBetragSoll.HasValue && !bDebitorNotKreditor))
                            {
                                hOP.m_strVerwendungszweck = "GU:" + hOP.m_strBelegNumber;
                            }
                            else
                            {
                                hOP.m_strVerwendungszweck = "RE:" + hOP.m_strBelegNumber;
                            }

                            // A missing discount rate becomes 0.
                            decimal? decSkonto = hReader.GetNDecimal(9);
                            hOP.m_decSkonto = decSkonto.HasValue ? decSkonto.GetValueOrDefault() : 0;

                            hOP.m_dtMahn1 = hReader.GetNDateTime(10);
                            hOP.m_dtMahn2 = hReader.GetNDateTime(11);
                            hOP.m_dtMahn3 = hReader.GetNDateTime(12);

                            if (!hReader.IsDBNull(13))
                            {
                                hOP.m_status = (OPStatusEnum)hReader.GetInt32(13);
                            }

                            hOP.m_bUnberechtigteSkontierung = !hReader.IsDBNull(14) && hReader.GetBoolean(14);

                            hOP.m_bIsPayed = !hReader.IsDBNull(15) && hReader.GetBoolean(15);
                            hOP.m_strOPMemo = this.GetString(hReader, 22);

                            hOP.m_iSplitNr = 0;
                            // Unlike the fibu merge, any entry list replaces the pool item: every
                            // non-ausgeziffert split becomes an OP, including SplitNr 0 and single
                            // entries. The pool item is dropped even when every split is
                            // ausgeziffert.
                            if (hMahnOPDict.ContainsKey(hOP.ID))
                            {
                                foreach (OPUpdates hOPUpdates in hMahnOPDict[hOP.ID])
								{
									if (!hOPUpdates.m_bAusgeziffert)
									{
										OP subOP = new OP();
										subOP.m_bIsMerged = false;
										subOP.m_bInPool = hOP.m_bInPool;
										subOP.m_bIsPayed = hOPUpdates.m_bGezahlt;
										subOP.m_iSplitNr = hOPUpdates.m_iSplitNr;
										subOP.ID = hOP.ID;
										subOP.m_iKonto = hOP.m_iKonto;
										subOP.m_iGegenKonto = hOP.m_iGegenKonto;
										subOP.m_strBelegNumber = hOPUpdates.m_strBelegNumber;
										// Here a split's reference number also fills a null one.
										if (hOPUpdates.m_strRefNr != null)
										{
											if (subOP.m_strRefNr == null || !subOP.m_strRefNr.Equals(hOPUpdates.m_strRefNr))
												subOP.m_strRefNr = hOPUpdates.m_strRefNr;
										}

										// The sign rule matches the fibu split-out, but the
										// opposite side is not set to null explicitly.
										if (!hOPUpdates.m_decBetrag.HasValue)
										{
											subOP.m_decBetragHaben = hOP.m_decBetragHaben;
											subOP.m_decBetragSoll = hOP.m_decBetragSoll;
										}
										else
										{
											if (hOPUpdates.m_decBetrag.Value >= decimal.Zero)
											{
												if (!hOP.m_decBetragHaben.HasValue)
												{
													subOP.m_decBetragSoll = hOPUpdates.m_decBetrag;
												}
												else
												{
													subOP.m_decBetragHaben = hOPUpdates.m_decBetrag;
												}
											}
											else
											{
												if (!hOP.m_decBetragHaben.HasValue)
												{
													subOP.m_decBetragHaben = decimal.Negate((decimal)hOPUpdates.m_decBetrag);
												}
												else
												{
													subOP.m_decBetragSoll = decimal.Negate((decimal)hOPUpdates.m_decBetrag);
												}
											}
										}

										subOP.m_dtDate = hOPUpdates.m_dtDate;
										subOP.m_dtFaelligSkonto = hOPUpdates.m_dtFaelligSkonto;
										subOP.m_dtFaelligBrutto = hOPUpdates.m_dtFaellig;
										subOP.m_strBuchungstext = hOPUpdates.m_strBuchungstext;
										subOP.m_strVerwendungszweck = hOP.m_strVerwendungszweck;
										decimal? decSubSkonto = hOPUpdates.m_decSkontosatz;
										subOP.m_decSkonto = decSubSkonto.HasValue ? decSubSkonto.GetValueOrDefault() : 0;
										subOP.m_dtMahn1 = hOPUpdates.m_dtMahn1;
										subOP.m_dtMahn2 = hOPUpdates.m_dtMahn2;
										subOP.m_dtMahn3 = hOPUpdates.m_dtMahn3;
										subOP.m_decInterest = hOP.m_decInterest;
										subOP.DecFees = hOP.DecFees;
										subOP.m_decPartPayment = hOP.m_decPartPayment;
										subOP.m_decMwSt = hOP.m_decMwSt;
										subOP.m_status = hOPUpdates.m_status;
										subOP.m_bUnberechtigteSkontierung = hOPUpdates.m_bUnberechtigteSkontierung;
										subOP.m_dtExecutionDay = hOP.m_dtExecutionDay;
										subOP.m_hPersKonto = hOP.m_hPersKonto;
										subOP.bBackColor = hOP.bBackColor;
										subOP.m_strOPMemo = hOPUpdates.m_strOPMemo;
										this.AddOPToDict(hDict, subOP);
									}
								}

								continue;
							}

                            this.AddOPToDict(hDict, hOP);
                        }
                    }
                }


                // Runs after the pool reader is disposed, so the same connection and command can
                // issue the lookups. Only items marked as in the pool are touched, including their
                // splits.
                foreach (KeyValuePair<int, SortedDictionary<string, LinkedList<OP>>> hPair in hDict)
                {
                    foreach (KeyValuePair<string, LinkedList<OP>> hSubPair in hPair.Value)
                    {
                        foreach (OP hOP in hSubPair.Value)
                        {
                            if (hOP.m_bInPool)
                            {
                                decimal? decMwSt;
                                decMwSt = null;
                                // VAT is the distinct USt of the booking's other lines. No line or
                                // a null value gives 0, a single value is taken as is, and a
                                // second distinct value gives -1; for example, lines with 19 and 7
                                // yield -1.
                                hCommand.CommandText =
                                    "SELECT DISTINCT USt FROM PoolBewegung WHERE BuchungsID = " +
                                    this.GetSqlInt32(hOP.IntID) + " AND (Konto IS NULL OR Konto <> " +
                                    this.GetSqlInt32(hOP.m_iKonto) + ")";
                                using (DbDataReader hReader = hCommand.ExecuteReader())
                                {
                                    while (hReader.Read())
                                    {
                                        if (decMwSt.HasValue)
                                        {
                                            decMwSt = new decimal(-1);
                                            break;
                                        }
                                        else
                                        {
                                            if (hReader.IsDBNull(0))
                                            {
                                                decMwSt = new decimal(0);
                                            }
                                            else
                                            {
                                                decMwSt = hReader.GetNDecimal(0);
                                            }
                                        }
                                    }
                                }

                                if (!decMwSt.HasValue)
                                {
                                    decMwSt = new decimal(0);
                                }

                                hOP.m_decMwSt = decMwSt.Value;

                                // The contra account is the first Pos 0 line of the booking with
                                // another or null account. When no line exists or its account is
                                // null, the contra account is -1.
                                hCommand.CommandText =
                                    "SELECT Konto FROM PoolBewegung WHERE BuchungsID = " + this.GetSqlInt32(hOP.IntID) +
                                    " AND (Konto IS NULL OR Konto <> " + this.GetSqlInt32(hOP.m_iKonto) +
                                    ") AND Pos = 0";
                                using (DbDataReader hReader = hCommand.ExecuteReader())
                                {
                                    if (hReader.Read() && !hReader.IsDBNull(0))
                                    {
                                        hOP.m_iGegenKonto = hReader.GetInt32(0);
                                    }
                                    else
                                    {
                                        hOP.m_iGegenKonto = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Merged items are added after the lookup loop, so they get no pool VAT or contra
            // account from it. Both calls share the open pool connection.
            this.AddMergedOPs("OPZusammen", hDict, bDebitorNotKreditor, hConnection);
            this.AddMergedOPs("PoolOPZusammen", hDict, bDebitorNotKreditor, hConnection);
        }

        // When nothing was found, an empty dictionary is returned without loading master data.
        if (hDict.Count == 0)
        {
            return new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
        }

        // The account numbers are collected so the master records load in one call.
        List<int> hIDs = new List<int>(hDict.Count);
        foreach (KeyValuePair<int, SortedDictionary<string, LinkedList<OP>>> hPair in hDict)
        {
            hIDs.Add(hPair.Key);
        }

        var hResult = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
        if (bDebitorNotKreditor)
        {
            // Each account key is matched by linear search. Every OP under the key, splits
            // included, gets the matching master record as m_hPersKonto.
            List<Debitor> hDebitorList = this.GetDebitorList(hIDs);
            foreach (KeyValuePair<int, SortedDictionary<string, LinkedList<OP>>> hPair in hDict)
            {
                PersonenKonto hFoundPersKonto = null;
                foreach (Debitor hDeb in hDebitorList)
                {
                    if (hDeb.ID == hPair.Key)
                    {
                        foreach (KeyValuePair<string, LinkedList<OP>> hPair2 in hPair.Value)
                        {
                            foreach (OP hOp in hPair2.Value)
                            {
                                hOp.m_hPersKonto = hDeb;
                            }
                        }

                        hFoundPersKonto = hDeb;
                        break;
                    }
                }

                // An account enters the result only when UtilCol.Assert returns false for the
                // found-record check. The assert message names the key that had no match.
                if (!UtilCol.Assert(hFoundPersKonto != null, "hFoundPersKonto == null für hPair.Key:" + hPair.Key.ToString()))
                    hResult.Add(hFoundPersKonto, hPair.Value);
            } 
        }
        else
        {
            // Same mapping for creditors, using the creditor master list.
            List<Kreditor> hKreditorList = this.GetKreditorList(hIDs);
            foreach (KeyValuePair<int, SortedDictionary<string, LinkedList<OP>>> hPair in hDict)
            {
                PersonenKonto hFoundPersKonto = null;
                foreach (Kreditor hKred in hKreditorList)
                {
                    if (hKred.ID == hPair.Key)
                    {
                        foreach (KeyValuePair<string, LinkedList<OP>> hPair2 in hPair.Value)
                        {
                            foreach (OP hOp in hPair2.Value)
                            {
                                hOp.m_hPersKonto = hKred;
                            }
                        }

                        hFoundPersKonto = hKred;
                        break;
                    }
                }

                if (!UtilCol.Assert(hFoundPersKonto != null, "hFoundPersKonto == null für hPair.Key:" + hPair.Key.ToString()))
                    hResult.Add(hFoundPersKonto, hPair.Value);
            }
        }

        return hResult;
    } 
	#endregion OP
}
