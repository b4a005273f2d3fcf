/*
 * Loads, groups and stores open items (OP) of debitor and kreditor accounts, and records the
 * change history of cash-book bookings. Open items are read in one of two ways. Either in bulk
 * from a pool table, limited to the configured debitor or kreditor account range, or one at a time
 * from the Fibu tables OPDEB/OPKRED or from PoolBuchung. Bulk results are grouped by account
 * number, then by document number, into date-ordered lists through AddOPToDict. SaveOPSelection
 * empties a selection table and writes a grouped selection back in one transaction; GetOPSelection
 * reads it again, filters pool rows against PoolBuchung and replaces account numbers with person
 * accounts. For Swiss foreign-currency items the amount and the currency amount trade places when
 * reading and when writing, so both selection methods must stay symmetric.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Security;
using System.Text;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using Lanvitra.Basis.Enums;
using System.Net.NetworkInformation;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// Die Oberklasse für alle ADO.NET Datenbankanbindungen.
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region OP & Debitor & Kreditor

        /// <summary>
        /// Fügt die OP's aus dem Pool mit den aus der Fibu zusammen und trägt sie in das übergebene Dictionary ein
        /// </summary>
        /// <param name="strTable">Die OP Tabellen welche zusammengeführt werden sollen</param>
        /// <param name="hDictTempOP">Die Varible mit der zusammengefügt wird</param>
        /// <param name="bDebitorNotKreditor">Gibt an, ob es Debitor OP's sind</param>
        /// <param name="bAusgeziffert">true: die ausgezifferten statt der offenen (für das Archiv)</param>
        protected virtual void AddMergedOPs(string strTable, SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>> hDictTempOP, bool bDebitorNotKreditor, DbConnection poolCon, bool bAusgeziffert = false)
        {
            //Ist die Swiss Edition
            bool bCHCheck = AppContext.Context.FibuIsCH() && !bDebitorNotKreditor;

            //Pool öffnen
            using (DbCommand cmdPool = GetNewCommandObject())
            {
                // The connection belongs to the caller, who must pass it already open. Only the
                // command is disposed here, so the caller can keep using the connection
                // afterwards.
                cmdPool.Connection = poolCon;
                // Both account bounds are inclusive. The Ausgeziffert choice is not part of the
                // query: every row in the range is read and filtered per row below. The table name
                // is inserted as given, so the caller chooses the pool table or another merged
                // table.
                cmdPool.CommandText = "SELECT ID, Konto, BetragHaben, BetragSoll, Faellig, FaelligSkonto, Buchungstext, Gezahlt, Ausgeziffert, BelegNummer, Datum, Skontosatz, Status, UnberechtSkonto, Mahn1, Mahn2, Mahn3, MwSt, RefNr, Währung, WährungBetrag, WährungsKurs, OPMemo " +

                                      "FROM " + strTable + " WHERE KONTO >= " +
                                      GetSqlInt32(bDebitorNotKreditor ? AppContext.Context.GetMinDebitor() : AppContext.Context.GetMinKreditor()) + " AND KONTO <= " +
                                      GetSqlInt32(bDebitorNotKreditor ? AppContext.Context.GetMaxDebitor() : AppContext.Context.GetMaxKreditor());

                using (DbDataReader drPool = cmdPool.ExecuteReader())
                {
                    while (drPool.Read())
                    {
                        // Column 8 is Ausgeziffert. Only the open rows are taken, for the archive
                        // only the cleared ones.
                        if (drPool.GetBoolean(8) == bAusgeziffert)
                        {
                            // m_bInPool is true only when the table name is exactly
                            // PoolOPZusammen; any other table gives items marked as not in the
                            // pool. Every item read here is flagged as merged, and the numeric row
                            // ID becomes the string ID.
                            OP opTemp = new OP
                            {
                                m_bIsMerged = true,
                                m_bInPool = strTable == "PoolOPZusammen",
                                ID = drPool.GetInt32(0).ToString(),
                                m_iKonto = drPool.GetInt32(1),
                            };

                            // Haben and Soll stay null when their column is NULL, so an item
                            // usually carries an amount on one side only. The Swiss branch below
                            // uses HasValue on Haben to tell the sides apart.
                            if (!drPool.IsDBNull(2))
                                opTemp.m_decBetragHaben = drPool.GetDecimal(2);

                            if (!drPool.IsDBNull(3))
                                opTemp.m_decBetragSoll = drPool.GetDecimal(3);

                            opTemp.m_dtFaelligBrutto = drPool.GetDateTime(4);
                            opTemp.m_dtFaelligSkonto = drPool.GetDateTime(5);
                            opTemp.m_strBuchungstext = drPool[6].ToString();
                            opTemp.m_bIsPayed = drPool.GetBoolean(7);
                            opTemp.m_strBelegNumber = drPool[9].ToString();
                            opTemp.m_dtDate = drPool.GetNDateTime(10);
                            opTemp.m_decSkonto = drPool.GetDecimal(11);
                            opTemp.m_status = (OPStatusEnum)drPool.GetInt32(12);
                            opTemp.m_bUnberechtigteSkontierung = drPool.GetBoolean(13);
                            // The execution day is not read from the table; it is always set to
                            // today's date at midnight, with no time part.
                            opTemp.m_dtExecutionDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                            if (!drPool.IsDBNull(14))
                                opTemp.m_dtMahn1 = drPool.GetDateTime(14);

                            if (!drPool.IsDBNull(15))
                                opTemp.m_dtMahn2 = drPool.GetDateTime(15);

                            if (!drPool.IsDBNull(16))
                                opTemp.m_dtMahn3 = drPool.GetDateTime(16);

                            opTemp.m_decMwSt = drPool.GetDecimal(17);

                            // The purpose text becomes RE: followed by the document number, for
                            // example RE:4711 for document 4711. Only when the document number is
                            // empty does the booking text take its place.
                            if (string.IsNullOrEmpty(opTemp.m_strBelegNumber))
                                opTemp.m_strVerwendungszweck = opTemp.m_strBuchungstext;
                            else
                                opTemp.m_strVerwendungszweck = "RE:" + opTemp.m_strBelegNumber;

                            // When RefNr is NULL, the OP keeps its default value.
                            if (!drPool.IsDBNull(18))
                                opTemp.m_strRefNr = drPool[18].ToString();

                            //*** Check for schweiz
                            if (bCHCheck && !string.IsNullOrEmpty(drPool[19].ToString()))
                            {
                                // Reached only for the Swiss edition with kreditor items
                                // (bCHCheck) whose currency column is non-empty. The amount read
                                // from BetragHaben or BetragSoll moves into m_decWaehrungBetrag,
                                // and the same side is overwritten with WährungBetrag from column
                                // 20. Example: Soll 95 with WährungBetrag 100 ends as Soll 100 and
                                // a currency amount of 95.
                                opTemp.m_strWaehrung = drPool[19].ToString();
                                // Haben decides the side. If Haben was NULL, the Soll branch runs
                                // even when Soll is NULL too, and the currency amount is then
                                // null.
                                if (opTemp.m_decBetragHaben.HasValue)
                                {
                                    //it's a Debitor entry => use CHF in Bh and WBetrag for the foreign currency
                                    opTemp.m_decWaehrungBetrag = opTemp.m_decBetragHaben;
                                    opTemp.m_decBetragHaben = drPool.GetDecimal(20);
                                }
                                else
                                {
                                    //Kreditor entry => use CHF in Sh and WBetrag for the foreign currency
                                    opTemp.m_decWaehrungBetrag = opTemp.m_decBetragSoll;
                                    opTemp.m_decBetragSoll = drPool.GetDecimal(20);
                                }
                            }
                            //*** End Check for schweiz

                            opTemp.m_strOPMemo = GetString(drPool, 22);

                            // Inserted in date order within its account and document group, as
                            // AddOPToDict arranges.
                            AddOPToDict(hDictTempOP, opTemp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Liefert das FibuOP anhand der ID
        /// </summary>
        /// <param name="strOPNR">Die ID des FibuOP's</param>
        /// <param name="bDebitorNotKreditor">Gibt an ob es sich um einen Debitor handelt oder nicht</param>
        /// <param name="hCon">Die geöffnete Verbindung</param>
        /// <returns>Das OP bzw null</returns>
        protected virtual OP GetFibuOPAbstract(string strOPNR, bool bDebitorNotKreditor, DbConnection hCon)
        {
            using (DbCommand cmdOPs = GetNewCommandObject())
            {
                // hCon is the caller's open connection and is not closed here.
                cmdOPs.Connection = hCon;

                //Debitor: ermittelt alle Felder von Offenen Posten
                if (bDebitorNotKreditor)
                {
                    // Only the debitor query selects MAHNDAT1 to MAHNDAT3, so columns 11 to 13 may
                    // be read further down only in the debitor branch.
                    cmdOPs.CommandText =
                        "SELECT BETRAG, BUCHTEXT, SH, BELEG, RDATUM, FDATUM_SK, FDATUM_BR, SKONTO, STATUS, TEXT2, TEXT4, MAHNDAT1, MAHNDAT2, MAHNDAT3 " +
                        "FROM OPDEB WHERE OPNR = " + GetSqlString(strOPNR);
                }
                //Kreditor: ermittelt alle Felder von Offenen Posten
                else
                {
                    cmdOPs.CommandText =
                        "SELECT BETRAG, BUCHTEXT, SH, BELEG, RDATUM, FDATUM_SK, FDATUM_BR, SKONTO, STATUS, TEXT2, TEXT4 " +
                        "FROM OPKRED WHERE OPNR = " + GetSqlString(strOPNR);
                }

                // Only the first matching row is used. If OPNR matches nothing, the method returns
                // null.
                using (DbDataReader drOP = cmdOPs.ExecuteReader())
                {
                    //Wenn gefunden
                    if (drOP.Read())
                    {
                        // An item from the Fibu is never in the pool, never merged, and always has
                        // split number 0.
                        OP opTemp = new OP
                        {
                            //Erzeuge ein temporäres OP
                            m_bInPool = false,
                            ID = strOPNR,
                            m_bIsMerged = false,
                            m_iSplitNr = 0
                        };

                        // SH holds H for the Haben side; any other value, empty included, books
                        // the amount on the Soll side. BETRAG is stored in hundredths, so 12345
                        // becomes 123.45.
                        if (drOP[2].ToString() == "H")
                            opTemp.m_decBetragHaben = Convert.ToDecimal(drOP.GetDouble(0) / 100);
                        else
                            opTemp.m_decBetragSoll = Convert.ToDecimal(drOP.GetDouble(0) / 100);

                        opTemp.m_strBuchungstext = drOP[1].ToString();
                        opTemp.m_strBelegNumber = drOP[3].ToString();

                        // Datum verarbeiten.
                        string strTemp;

                        // All three dates share one try block. If one fails to parse, the dates
                        // after it stay unset and the exception is swallowed. So a missing or too
                        // short RDATUM also leaves both due dates at their defaults.
                        try
                        {
                            // RDATUM is a six-digit ddMMyy string whose year digits sit at
                            // positions 4 and 5. The century is inserted before them to give
                            // ddMMyyyy: 20 for years below 30, 19 otherwise. For example, year 29
                            // becomes 2029 and year 30 becomes 1930.
                            strTemp = drOP[4].ToString();
                            int iTemp = Convert.ToInt32(strTemp.Substring(4, 2));
                            strTemp = strTemp.Substring(0, 4) + (iTemp < 30 ? "20" : "19") + strTemp.Substring(4);
                            opTemp.m_dtDate = DateTime.ParseExact(strTemp, "ddMMyyyy", Application.CurrentCulture);

                            strTemp = drOP[5].ToString();

                            // An empty discount due date falls back to the document date, so the
                            // discount deadline is the document date itself.
                            if (string.IsNullOrEmpty(strTemp))
                            {
                                opTemp.m_dtFaelligSkonto = opTemp.m_dtDate;
                            }
                            else
                            {
                                // FDATUM_SK is yyMMdd: the year is the first two digits, and the
                                // century is put in front using the same cut at 30.
                                iTemp = Convert.ToInt32(strTemp.Substring(0, 2));
                                strTemp = (iTemp < 30 ? "20" : "19") + strTemp;
                                opTemp.m_dtFaelligSkonto = DateTime.ParseExact(strTemp, "yyyyMMdd", Application.CurrentCulture);
                            }

                            // The gross due date uses the same yyMMdd rule but has no fallback for
                            // empty values. An empty value throws and ends the date block.
                            strTemp = drOP[6].ToString();
                            iTemp = Convert.ToInt32(strTemp.Substring(0, 2));
                            strTemp = (iTemp < 30 ? "20" : "19") + strTemp;
                            opTemp.m_dtFaelligBrutto = DateTime.ParseExact(strTemp, "yyyyMMdd", Application.CurrentCulture);
                        }
                        catch (Exception)
                        {
                            // Nichts zu tun, wenn Datum fehlt.
                        }

                        // SKONTO is an integer in hundredths of a percent, so 250 gives 2.5. A
                        // NULL column leaves the OP default.
                        if (!drOP.IsDBNull(7))
                            opTemp.m_decSkonto = Convert.ToDecimal(drOP.GetInt32(7) / 100d);

                        if (!drOP.IsDBNull(8))
                        {
                            // STATUS is stored as a hex string, so 1A parses to 26 before the cast
                            // to OPStatusEnum. This parse is outside any try, so a non-hex value
                            // throws out of the method.
                            string operationData = drOP[8].ToString();
                            opTemp.m_status = (OPStatusEnum)Int32.Parse(operationData, System.Globalization.NumberStyles.HexNumber);
                        }

                        // Each flag is true only for the exact text 1; NULL or any other value
                        // gives false.
                        opTemp.m_bUnberechtigteSkontierung = (!drOP.IsDBNull(9) && drOP[9].ToString() == "1");
                        opTemp.m_bIsPayed = (!drOP.IsDBNull(10) && drOP[10].ToString() == "1");

                        if (bDebitorNotKreditor)
                        {
                            // Reminder dates use ddMMyy with no century handling, so ParseExact
                            // applies the culture's two-digit-year rule. An empty string leaves
                            // the date null.
                            strTemp = drOP[11].ToString();

                            try
                            {
                                opTemp.m_dtMahn1 = strTemp.Length == 0 ? null : DateTime.ParseExact(strTemp, "ddMMyy", Application.CurrentCulture).Ticks.ToNullable<DateTime>();
                            }
                            catch (Exception)
                            {
                                // A value that fails to parse ends up here. Only the literal
                                // 999999 is mapped, to the gross due date; any other unparseable
                                // value leaves the reminder date unset.
                                if (!string.IsNullOrWhiteSpace(strTemp) && strTemp.Equals("999999"))
                                {
                                    opTemp.m_dtMahn1 = opTemp.m_dtFaelligBrutto;
                                }
                                // Kein Datum, wenn leer.
                            }

                            // The second reminder follows exactly the rules of the first.
                            strTemp = drOP[12].ToString();

                            try
                            {
                                opTemp.m_dtMahn2 = strTemp.Length == 0 ? null : DateTime.ParseExact(strTemp, "ddMMyy", Application.CurrentCulture).Ticks.ToNullable<DateTime>();
                            }
                            catch (Exception)
                            {
                                if (!string.IsNullOrWhiteSpace(strTemp) && strTemp.Equals("999999"))
                                {
                                    opTemp.m_dtMahn2 = opTemp.m_dtFaelligBrutto;
                                }
                                // Kein Datum, wenn leer.
                            }

                            // The third reminder follows the same rules.
                            strTemp = drOP[13].ToString();

                            try
                            {
                                opTemp.m_dtMahn3 = strTemp.Length == 0 ? null : DateTime.ParseExact(strTemp, "ddMMyy", Application.CurrentCulture).Ticks.ToNullable<DateTime>();
                            }
                            catch (Exception)
                            {
                                if (!string.IsNullOrWhiteSpace(strTemp) && strTemp.Equals("999999"))
                                {
                                    opTemp.m_dtMahn3 = opTemp.m_dtFaelligBrutto;
                                }
                                // Kein Datum, wenn leer.
                            }
                        }

                        return opTemp;
                    }
                    //Wenn nicht gefunden
                    return null;
                }
            }
        }

        /// <summary>
        /// Liefert das PoolOP anhand der ID
        /// </summary>
        /// <param name="iBuchungsID">Die ID des PoolOP's</param>
        /// <param name="bIsAusgeziffert">Der "out" Paramter welcher angibt ob ein Pool OP ausgeziffert ist</param>
        /// <returns>Das OP bzw null</returns>
        protected virtual OP GetPoolOPAbstract(int iBuchungsID, out bool bIsAusgeziffert)
        {
            // Set first, so that an unknown ID reports false as well as returning null.
            bIsAusgeziffert = false;

            using (DbCommand cmdOPs = GetNewCommandObject())
            {
                // Unlike the other readers, this method opens and disposes its own pool
                // connection. It needs no connection from the caller, but opens one on every call.
                using (DbConnection con = OpenConnection("pool"))
                {
                    cmdOPs.Connection = con;
                    cmdOPs.CommandText =
                        "SELECT BelegNummer, Datum, FaelligSkonto, Faellig, Skontosatz, Status, UnberechtSkonto, Gezahlt, Mahn1, Mahn2, Mahn3, Ausgeziffert, RefNr " +
                        "FROM PoolBuchung WHERE ID = " + GetSqlInt32(iBuchungsID);

                    using (DbDataReader drOpPool = cmdOPs.ExecuteReader())
                    {
                        // Only one row is read; when there is no row, the method returns null.
                        if (drOpPool.Read())
                        {
                            //erzeuge ein neues OP
                            OP opTemp = new OP
                            {
                                m_bInPool = true,
                                m_bIsMerged = false,
                                ID = iBuchungsID.ToString(),
                                m_iSplitNr = 0
                            };

                            //set belegnumber
                            if (drOpPool.IsDBNull(0))
                                opTemp.m_strBelegNumber = "";
                            else
                                opTemp.m_strBelegNumber = drOpPool[0].ToString();

                            opTemp.m_dtDate = drOpPool.GetNDateTime(1);
                            opTemp.m_dtFaelligSkonto = drOpPool.GetNDateTime(2);
                            opTemp.m_dtFaelligBrutto = drOpPool.GetNDateTime(3);
                            // A NULL discount rate becomes 0, not null.
                            opTemp.m_decSkonto = drOpPool.GetNDecimal(4) ?? 0;

                            if (!drOpPool.IsDBNull(5))
                                opTemp.m_status = (OPStatusEnum)drOpPool.GetInt32(5);

                            if (!drOpPool.IsDBNull(6))
                                opTemp.m_bUnberechtigteSkontierung = drOpPool.GetBoolean(6);

                            // Gezahlt and Ausgeziffert are read without a NULL check. Status and
                            // UnberechtSkonto, by contrast, keep the OP defaults when NULL.
                            opTemp.m_bIsPayed = drOpPool.GetBoolean(7);
                            opTemp.m_dtMahn1 = drOpPool.GetNDateTime(8);
                            opTemp.m_dtMahn2 = drOpPool.GetNDateTime(9);
                            opTemp.m_dtMahn3 = drOpPool.GetNDateTime(10);
                            // The cleared flag goes to the out parameter, not onto the OP, so
                            // callers must read it from there.
                            bIsAusgeziffert = drOpPool.GetBoolean(11);

                            if (!drOpPool.IsDBNull(12))
                            {
                                opTemp.m_strRefNr = drOpPool[12].ToString();
                            }

                            return opTemp;
                        }
                        //liefere null zurück
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Speichert die OPs aus dem OP Zahlungseingabe Fenster
        /// </summary>
        /// <param name="hOPSelection">Das OP selektions Dictionary</param>
        /// <param name="strDBTable">Welche DBTable soll verwendet werden</param>
        protected virtual void SaveOPSelection(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hOPSelection, string strDBTable)
        {
            // One pool connection serves both the delete and the inserts.
            using (DbConnection poolCon = OpenConnection("pool"))
            {
                //DELETE table ...
                using (DbCommand cmdDel = GetNewCommandObject())
                {
                    cmdDel.Connection = poolCon;
                    // The delete runs before the transaction begins, so it is not undone with it.
                    // The table also ends up empty when hOPSelection is null.
                    cmdDel.CommandText = "DELETE FROM " + strDBTable;
                    cmdDel.ExecuteNonQuery();
                }

                //CHF processing
                bool bCHUpdate = AppContext.Context.FibuIsCH() && strDBTable == "OPZahlenSelektion";

                if (hOPSelection != null)
                {
                    using (DbCommand cmdInsertOP = GetNewCommandObject())
                    {
                        cmdInsertOP.Connection = poolCon;
                        // All inserts share one transaction and are committed together after the
                        // loops.
                        using (DbTransaction hTransaction = poolCon.BeginTransaction())
                        {
                            cmdInsertOP.Transaction = hTransaction;

                            //alle Konten durchlaufen
                            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> konto in hOPSelection)
                            {
                                //alle OPs durchlaufen
                                foreach (KeyValuePair<string, LinkedList<OP>> offPosList in konto.Value)
                                {
                                    foreach (OP opCur in offPosList.Value)
                                    {
                                        //CHF: is the payment in CHF or in original currency
                                        bool bCHOp = bCHUpdate && !string.IsNullOrEmpty(opCur.m_strWaehrung) && opCur.m_hPersKonto != null && opCur.m_hPersKonto.ID >= AppContext.Context.GetMinKreditor();

                                        // The statement is rebuilt per item because the column
                                        // list differs for currency items. For a currency item,
                                        // the amount column on the side that has a value gets
                                        // m_decWaehrungBetrag, and WaehrungBetrag gets the amount.
                                        // Example: Soll 100 with a currency amount of 95 is
                                        // written as BetragSoll 95 and WaehrungBetrag 100, which
                                        // GetOPSelection swaps back.
                                        cmdInsertOP.CommandText = "INSERT INTO " + strDBTable + " (ID, InPool, Konto, BelegNummer, BetragHaben, BetragSoll, Datum, " +
                                                                  "FaelligSkonto, FaelligBrutto, Buchungstext, Skonto, Mahn1, Mahn2, Mahn3, Zinsen, Gebuehren, AusfuehrungsDatum, MwSt, Teilzahlung, Verwendungszweck, " +
                                                                  "IsMerged, GegenKonto, RefNr" + (bCHOp ? ", Waehrung, WaehrungBetrag" : "") + ") VALUES (" +
                                                                  GetSqlString(opCur.ID) + ", " + GetSqlBoolean(opCur.m_bInPool) + ", " + GetSqlInt32(opCur.m_iKonto) + ", " + GetSqlString(opCur.m_strBelegNumber) + ", " +
                                                                  GetSqlDecimal(bCHOp && opCur.m_decBetragHaben.HasValue ? opCur.m_decWaehrungBetrag : opCur.m_decBetragHaben) + ", " + GetSqlDecimal(bCHOp && opCur.m_decBetragSoll.HasValue ? opCur.m_decWaehrungBetrag : opCur.m_decBetragSoll) + ", " +
                                                                  GetSqlDateTime(opCur.m_dtDate) + ", " + GetSqlDateTime(opCur.m_dtFaelligSkonto) + ", " +
                                                                  GetSqlDateTime(opCur.m_dtFaelligBrutto) + ", " + GetSqlString(opCur.m_strBuchungstext) + ", " +
                                                                  GetSqlDecimal(opCur.m_decSkonto) + ", " + GetSqlDateTime(opCur.m_dtMahn1) + ", " + GetSqlDateTime(opCur.m_dtMahn2) +
                                                                  ", " + GetSqlDateTime(opCur.m_dtMahn3) + ", " + GetSqlDecimal(opCur.m_decInterest) + ", " + GetSqlDecimal(opCur.DecFees) +
                                                                  ", " + GetSqlDateTime(opCur.m_dtExecutionDay) + ", " + GetSqlDecimal(opCur.m_decMwSt) + ", " + GetSqlDecimal(opCur.m_decPartPayment) +
                                                                  ", " + GetSqlString(opCur.m_strVerwendungszweck) + ", " + GetSqlBoolean(opCur.m_bIsMerged) + ", " + GetSqlInt32(opCur.m_iGegenKonto) + ", " + GetSqlString(opCur.m_strRefNr) +
                                                                  (bCHOp ? ", " + GetSqlString(opCur.m_strWaehrung) + ", " + GetSqlDecimal(opCur.m_decBetragHaben.HasValue ? opCur.m_decBetragHaben : opCur.m_decBetragSoll) : "") + ")";

                                        // A DbException on one insert is ignored and the loop goes
                                        // on. That item is missing from the table, while the
                                        // others are still committed.
                                        try { cmdInsertOP.ExecuteNonQuery(); }
                                        catch (DbException) { }
                                    }
                                }
                            }
                            hTransaction.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Liefert die OPs aus dem OP Zahlungssystem 
        /// </summary>
        /// <param name="strDBTable">Die Tabelle mit der OP Selektion</param>
        /// <param name="bDebitorNotKreditor">Gibt an, ob es Debitor OP's sind</param>
        /// <returns>Die OPs je Personenkonto und Belegnummer</returns>
        protected virtual SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetOPSelection(string strDBTable, bool bDebitorNotKreditor)
        {
            // Items are grouped by raw account number first; person accounts are resolved only
            // after the reader is closed.
            SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>> hTempOPs = new SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>>();

            //CHF processing
            bool bCHUpdate = AppContext.Context.FibuIsCH() && !bDebitorNotKreditor && strDBTable == "OPZahlenSelektion";

            //Fill hTempOPs with offene Posten from pool.
            using (DbCommand cmdOpPool = GetNewCommandObject())
            {
                using (DbConnection poolCon = OpenConnection("pool"))
                {
                    // Collects each PoolBuchung ID once; the Contains check skips duplicates.
                    List<int> buchDic = new List<int>();
                    cmdOpPool.Connection = poolCon;
                    cmdOpPool.CommandText = "SELECT ID FROM PoolBuchung";

                    using (DbDataReader drTempCheck = cmdOpPool.ExecuteReader())
                    {
                        while (drTempCheck.Read())
                        {
                            if (!buchDic.Contains(drTempCheck.GetInt32(0)))
                            {
                                buchDic.Add(drTempCheck.GetInt32(0));
                            }
                        }
                    }

                    // Waehrung and WaehrungBetrag are selected only under bCHUpdate, so indexes 23
                    // and 24 exist only then. The ORDER BY sets the order in which items are
                    // appended to each list below.
                    cmdOpPool.CommandText = "SELECT ID, InPool, Konto, BelegNummer, BetragHaben, BetragSoll, Datum, " +
                                            "FaelligSkonto, FaelligBrutto, Buchungstext, Skonto, Mahn1, Mahn2, Mahn3, Zinsen, " +
                                            "Gebuehren, AusfuehrungsDatum, MwSt, Teilzahlung, Verwendungszweck, IsMerged, GegenKonto, RefNr" + (bCHUpdate ? ", Waehrung, WaehrungBetrag " : " ") +
                                            "FROM " + strDBTable + " ORDER BY Konto, BelegNummer, Datum";

                    using (DbDataReader drTemp = cmdOpPool.ExecuteReader())
                    {
                        while (drTemp.Read())
                        {
                            string strCurrency = null;
                            bool bCHRow = false;

                            // A row counts as a currency row only when its Waehrung value is
                            // non-empty.
                            if (bCHUpdate)
                            {
                                strCurrency = drTemp[23].ToString();
                                bCHRow = !string.IsNullOrEmpty(strCurrency);
                            }

                            // Rows not flagged InPool are always taken. A row flagged InPool can
                            // pass only through the right-hand part of the OR. Because && binds
                            // tighter than ||, that whole part applies, and it needs the row's ID
                            // among the PoolBuchung IDs collected above.
                            if (!drTemp.GetBoolean(1) || !UtilCol.Assert(Int32.TryParse(drTemp[0].ToString(), out int checkId)) && buchDic.Contains(checkId))
                            {
                                // The raw table amounts are kept so that, for a currency row, they
                                // can become the currency amount after the swap.
                                decimal? decTempHaben = drTemp.GetNDecimal(4);
                                decimal? decTempSoll = drTemp.GetNDecimal(5);

                                // For a currency row, the side that has a value takes
                                // WaehrungBetrag (index 24), reversing the swap made in
                                // SaveOPSelection. Nullable numbers other than the amounts default
                                // to 0. A NULL BelegNummer becomes the empty string through
                                // ToString.
                                OP opTemp = new OP
                                {
                                    m_bIsPayed = false,
                                    m_bInPool = drTemp.GetBoolean(1),
                                    ID = drTemp[0].ToString(),
                                    m_iKonto = drTemp.GetInt32(2),
                                    m_strBelegNumber = drTemp[3].ToString(),
                                    m_decBetragHaben = (bCHRow && decTempHaben.HasValue) ? drTemp.GetNDecimal(24) : decTempHaben,
                                    m_decBetragSoll = (bCHRow && decTempSoll.HasValue) ? drTemp.GetNDecimal(24) : decTempSoll,
                                    m_dtDate = drTemp.GetNDateTime(6),
                                    m_dtFaelligSkonto = drTemp.GetNDateTime(7),
                                    m_dtFaelligBrutto = drTemp.GetNDateTime(8),
                                    m_strBuchungstext = drTemp[9].ToString(),
                                    m_decSkonto = drTemp.GetNDecimal(10) ?? 0,
                                    m_dtMahn1 = drTemp.GetNDateTime(11),
                                    m_dtMahn2 = drTemp.GetNDateTime(12),
                                    m_dtMahn3 = drTemp.GetNDateTime(13),
                                    m_decInterest = drTemp.GetNDecimal(14) ?? 0,
                                    DecFees = drTemp.GetNDecimal(15) ?? 0,
                                    m_dtExecutionDay = drTemp.GetNDateTime(16),
                                    m_decMwSt = drTemp.GetNDecimal(17) ?? 0,
                                    m_decPartPayment = drTemp.GetNDecimal(18) ?? 0,
                                    m_strVerwendungszweck = drTemp[19].ToString(),
                                    m_bIsMerged = drTemp.GetBoolean(20),
                                    m_iGegenKonto = drTemp.GetInt32(21),
                                    m_strRefNr = drTemp[22].ToString()
                                };

                                // The currency amount is the raw Haben, or the raw Soll when Haben
                                // is NULL.
                                if (bCHRow)
                                {
                                    opTemp.m_strWaehrung = strCurrency;
                                    opTemp.m_decWaehrungBetrag = decTempHaben ?? decTempSoll;
                                }

                                // Unlike AddOPToDict, items are simply appended, so each list
                                // keeps the ORDER BY order of the query.
                                if (hTempOPs.ContainsKey(opTemp.m_iKonto))
                                {
                                    if (hTempOPs[opTemp.m_iKonto].ContainsKey(opTemp.m_strBelegNumber))
                                    {
                                        hTempOPs[opTemp.m_iKonto][opTemp.m_strBelegNumber].AddLast(opTemp);
                                    }
                                    else
                                    {
                                        LinkedList<OP> opTempList = new LinkedList<OP>();
                                        opTempList.AddLast(opTemp);
                                        hTempOPs[opTemp.m_iKonto].Add(opTemp.m_strBelegNumber, opTempList);
                                    }
                                }
                                else
                                {
                                    SortedDictionary<string, LinkedList<OP>> hDictTempBlgList = new SortedDictionary<string, LinkedList<OP>>();
                                    LinkedList<OP> hTempBlgList = new LinkedList<OP>();
                                    hTempBlgList.AddLast(opTemp);
                                    hDictTempBlgList.Add(opTemp.m_strBelegNumber, hTempBlgList);
                                    hTempOPs.Add(opTemp.m_iKonto, hDictTempBlgList);
                                }
                            }
                        }
                    }
                }
            }

            // The result map is keyed by person account instead of account number.
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hTempEndOPs = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

            foreach (KeyValuePair<int, SortedDictionary<string, LinkedList<OP>>> konto in hTempOPs)
            {
                PersonenKonto pkTemp;

                if (bDebitorNotKreditor)
                {
                    pkTemp = GetDebitor(konto.Key);
                }
                else
                {
                    pkTemp = GetKreditor(konto.Key);

                    //Vendor not found but mixed and the konto is in the DebitorRange
                    if (pkTemp == null && strDBTable == "OPZahlenSelektion" && konto.Key.GetKontoType() == KontoType.Debitor)
                    {
                        // In OPZahlenSelektion, when the kreditor lookup fails for an account
                        // number classed as a debitor, the debitor lookup is used instead, so
                        // mixed selections keep those items.
                        pkTemp = GetDebitor(konto.Key);
                    }
                }

                // Account numbers that resolve to no person account are dropped together with all
                // their items.
                if (pkTemp != null)
                {
                    // The inner dictionary is added by reference, not copied, and each of its
                    // items gets its person account set.
                    hTempEndOPs.Add(pkTemp, konto.Value);

                    foreach (KeyValuePair<string, LinkedList<OP>> beleg in konto.Value)
                    {
                        foreach (OP op in beleg.Value)
                            op.m_hPersKonto = pkTemp;
                    }
                }
            }
            return hTempEndOPs;
        }

        /// <summary>
        /// Einfügen eines OPs in eine Strukturierte Dict var.
        /// </summary>
        protected virtual void AddOPToDict(SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>> hDictTempOP, OP hOP)
        {
            // A booking without a document number is kept under the empty one.
            if (hOP.m_strBelegNumber == null)
                hOP.m_strBelegNumber = "";

            // The dictionary has two levels: account number, then document number. A missing level
            // is created holding a single-item list.
            if (hDictTempOP.ContainsKey(hOP.m_iKonto))
            {
                if (hDictTempOP[hOP.m_iKonto].ContainsKey(hOP.m_strBelegNumber))
                {
                    LinkedList<OP> hListTempOP = hDictTempOP[hOP.m_iKonto][hOP.m_strBelegNumber];

                    bool debugNoAdd = false;

                    // Inserts the new item before the first one with a strictly later date. Nodes
                    // without a date are passed over, and a new item without a date is never
                    // placed by date, so it goes to the end. Example: dates 1 and 3 plus a new 2
                    // give 1, 2, 3; a new item whose date equals an existing one goes after it.
                    for (LinkedListNode<OP> node = hListTempOP.First; node != null; node = node.Next)
                    {
                        if (node.Value.m_dtDate.HasValue && hOP.m_dtDate.HasValue)
                        {
                            if (node.Value.m_dtDate.Value.CompareTo(hOP.m_dtDate.Value) > 0)
                            {
                                hListTempOP.AddBefore(node, hOP);
                                debugNoAdd = true;
                                break;
                            }
                        }
                    }

                    // No later-dated item was found, so the item is appended.
                    if (!debugNoAdd)
                        hListTempOP.AddLast(hOP);
                }
                else
                {
                    LinkedList<OP> hTempOpList = new LinkedList<OP>();
                    hTempOpList.AddLast(hOP);
                    hDictTempOP[hOP.m_iKonto].Add(hOP.m_strBelegNumber, hTempOpList);
                }
            }
            else
            {
                // The first item of a new account creates the document dictionary and its list
                // together.
                SortedDictionary<string, LinkedList<OP>> hDictTempBlgList = new SortedDictionary<string, LinkedList<OP>>();
                LinkedList<OP> hTempBlgList = new LinkedList<OP>();
                hTempBlgList.AddLast(hOP);
                hDictTempBlgList.Add(hOP.m_strBelegNumber, hTempBlgList);
                hDictTempOP.Add(hOP.m_iKonto, hDictTempBlgList);
            }
        }

        #endregion

        #region Kassenbuch History (Stornierung)

        /// <summary>
        /// Fügt einen neue Kassenbuch Stornierung hinzu
        /// </summary>
        /// <param name="history">Die Stornierung, deren ID nach dem Einfügen gesetzt wird</param>
        public override void InsertKassenbuchHistory(KassenbuchHistory history)
        {
            // Opens the cash-book database, not the pool.
            using (DbConnection conn = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = conn;
                    // The history ID is not part of the insert; it comes from the database and is
                    // read back below.
                    cmd.CommandText =
                        "INSERT INTO KassenbuchHistory (KassenbuchungID, OldDatum, NewDatum, OldBetrag, NewBetrag, Grund, GeaendertVon, GeaendertUm) " +
                        "VALUES (" + GetSqlInt32(history.KassenbuchungID) + ", " + GetSqlDateTime(history.OldDatum) + ", " + GetSqlDateTime(history.NewDatum) + ", " +
                        GetSqlDecimal(history.OldBetrag) + ", " + GetSqlDecimal(history.NewBetrag) + ", " + GetSqlString(history.Grund) + ", " + GetSqlString(history.GeaendertVon) + ", " + GetSqlDateTime(history.GeaendertUm) + ")";

                    cmd.ExecuteNonQuery();

                    // Read on the same command while the connection is still open, and stored in
                    // the passed object, so the caller sees the new ID.
                    history.ID = GetSqlLastInsertedRowID(cmd);
                }
            }
        }

        /// <summary>
        /// Liefert eine Liste von Stornierungen welche der selben Kassenbuchung ID entsprechen
        /// </summary>
        /// <param name="KassenBuchungID">Die Kassenbuchung ID von dem Objekt</param>
        /// <returns>Liste von Stornierungen</returns>
        public override LinkedList<KassenbuchHistory> GetKassenbuchHistoryList(int KassenBuchungID)
        {
            // When the booking has no history, the result is an empty list, never null.
            LinkedList<KassenbuchHistory> buchungen = new LinkedList<KassenbuchHistory>();

            using (DbConnection conn = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = conn;
                    // ORDER BY ID puts the entry with the highest ID last in the list, which
                    // GetKassenbuchHistory relies on.
                    cmd.CommandText =
                        "SELECT ID, KassenbuchungID, OldDatum, NewDatum, OldBetrag, NewBetrag, Grund, GeaendertVon, GeaendertUm " +
                        "FROM KassenbuchHistory WHERE KassenbuchungID = " + GetSqlInt32(KassenBuchungID) + " ORDER BY ID";

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            // The dates and amounts may be NULL, while Grund, GeaendertVon and
                            // GeaendertUm are read with non-nullable getters.
                            KassenbuchHistory temp = new KassenbuchHistory
                            {
                                ID = dataReader.GetInt32(0),
                                KassenbuchungID = dataReader.GetInt32(1),
                                OldDatum = dataReader.GetNDateTime(2),
                                NewDatum = dataReader.GetNDateTime(3),
                                OldBetrag = dataReader.GetNDecimal(4),
                                NewBetrag = dataReader.GetNDecimal(5),
                                Grund = dataReader.GetString(6),
                                GeaendertVon = dataReader.GetString(7),
                                GeaendertUm = dataReader.GetDateTime(8)
                            };

                            buchungen.AddLast(temp);
                        }
                    }
                }
            }

            return buchungen;
        }

        /// <summary>
        /// Liefert die letzte Stornierung eines Kassenbuch Eintrags
        /// </summary>
        /// <param name="KassenBuchungID">Die ID des Kassenbuch Eintrags</param>
        /// <returns>letzte Stornierung</returns>
        public override KassenbuchHistory GetKassenbuchHistory(int KassenBuchungID)
        {
            // Null for a booking without history.
            LinkedList<KassenbuchHistory> list = GetKassenbuchHistoryList(KassenBuchungID);
            // Returns the entry with the highest ID, or null when the list is empty.
            return list.Count == 0 ? null : list.Last.Value;
        }

        #endregion
    }
}
