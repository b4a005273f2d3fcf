/*
 * Loads one user's settings, identified by a short code, into an existing Bearbeiter object. It
 * runs five queries in turn on a connection the caller supplies, reusing a single command object.
 * The first three queries each read at most one row, from Bearbeiter, BearbeiterOptionen and
 * FeldUeberspringen, and copy its columns by position into the Right* flags, the Option* and
 * Context* settings, the window layout and the Skip* flags. The last two queries collect every
 * Kasse and Bank number linked to the code into fresh linked lists. Each reader is disposed before
 * the command text changes, and the dirty flag is cleared only after all five queries have run.
 */
using Lanvitra.Basis.Objekte;
using Lanvitra.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Lanvitra.Basis.Datenbank.Basis
{
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region Bearbeiter verwalten
        /// <summary>
        /// Fills hBearbeiter in place instead of returning a new object, so any property whose
        /// query finds no row keeps the value the object already had. poolCon must already be open;
        /// the method neither opens nor closes it, so the connection stays owned by the caller.
        /// strKuerzel passes through GetSqlString and is appended the same way to each of the five
        /// WHERE clauses. An exception from any query propagates to the caller and leaves the
        /// object partly filled.
        /// </summary>
        protected void GetBearbeiter(Bearbeiter hBearbeiter, String strKuerzel, DbConnection poolCon)
        {
            // Both lists are declared here but created inside the using block just before their
            // own query, so every call gives the object new list instances instead of appending to
            // earlier ones.
            LinkedList<int> linkedListKasse;
            LinkedList<int> linkedListBank;

            //Bearbeiter
            using (DbCommand dbCommand = GetNewCommandObject())
            {
                // One command object serves all five queries and only CommandText changes between
                // them, so the connection set here applies to every query below.
                dbCommand.Connection = poolCon;
                // The order of this column list is the contract for the reads below, because each
                // column is fetched by position, not by name. If a name is added, removed or moved
                // here, the assignment at the same position must change too. Otherwise every later
                // property gets its neighbour's value or a typed getter fails on a column of the
                // wrong type.
                dbCommand.CommandText = "SELECT " +
                            "Kuerzel, " +
                            "Passwort, " +
                            "Name, " +
                            "RightRechnungAnKunde, " +
                            "RightGutschriftAnKunde, " +
                            "RightRechnungVonLieferant, " +
                            "RightGutschriftVonLieferant, " +
                            "RightSonstigeBuchungen, " +
                            "RightKassenbuch, " +
                            "RightBank, " +
                            "RightScanKontoauszug, " +
                            "RightImportBank, " +
                            "RightImportFaktura, " +
                            "RightSplit, " +
                            "RightKSt, " +
                            "RightCreateKSt, " +
                            "RightCreateBuchungstexte, " +
                            "RightCreateKunden, " +
                            "RightCreateLieferanten, " +
                            "RightCreateKassen, " +
                            "RightCreateSonstigeKonten, " +
                            "RightCreatePool, " +
                            "RightPoolsVerknuepfen, " +
                            "RightPoolsSchliessen, " +
                            "RightPoolsSenden, " +
                            "RightPoolsLoeschen, " +
                            "RightPoolsBearbeiten, " +
                            "RightCreateBearbeiter, " +
                            "RightDatenEmpfangen, " +
                            "RightAuswertungenSehen, " +
                            "RightListenSehen, " +
                            "RightKassenSehen, " +
                            "RightUStVA, " +
                            "RightSearch, " +
                            "RightAllSearch, " +
                            "RightSearchPayments, " +
                            "RightOPKunden, " +
                            "RightOPMahn, " +
                            "RightOPEinzug, " +
                            "RightOPLieferanten, " +
                            "RightOPPay, " +
                            "RightOPViewPayments, " +
                            "RightAllKassen, " +
                            "RightAllBanken, " +
                            "RightOPViewArchiv, " +
                            "LastMenuID, " +
                            "LastSubMenuID, " +
                            "ShowUnusedKonten, " +
                            "OnlyDBoxErfassung, " +
                            "WithDBoxErfassung, " +
                            "CanSendDBox, " +
                            "CanDistributeDBox " +
                            "FROM Bearbeiter WHERE Kuerzel = " + GetSqlString(strKuerzel);

                // The using closes the reader before CommandText is replaced for the next query.
                // Many ADO.NET connections allow only one open reader at a time, so the next
                // ExecuteReader could fail if this one stayed open.
                using (DbDataReader dbReader = dbCommand.ExecuteReader())
                {
                    // Only the first row is used. When no Bearbeiter row matches the code, Read
                    // returns false and none of these properties change. When several rows match,
                    // every row after the first is ignored.
                    if (dbReader.Read())
                    {
                        // i_i is the running column ordinal, and the postfix increment in each
                        // read moves it on by one. Trace: Kuerzel reads ordinal 0, Passwort 1,
                        // Name 2, RightRechnungAnKunde 3, and so on up to CanDistributeDBox at 51.
                        // That matches the 52 names in the SELECT.
                        Int32 i_i = 0;
                        // Reading through the indexer and calling ToString turns a database NULL
                        // (DBNull) into an empty string instead of throwing, so the three text
                        // columns may be NULL. The typed getters below have no such fallback.
                        hBearbeiter.Kuerzel = dbReader[i_i++].ToString();
                        hBearbeiter.Passwort = dbReader[i_i++].ToString();
                        hBearbeiter.Name = dbReader[i_i++].ToString();
                        // The Right* flags are read with GetBoolean, so a NULL in any of these
                        // columns does not become false. The getter throws and the whole load
                        // stops at this point.
                        hBearbeiter.RightRechnungAnKunde = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightGutschriftAnKunde = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightRechnungVonLieferant = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightGutschriftVonLieferant = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightSonstigeBuchungen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightKassenbuch = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightBank = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightScanKontoauszug = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightImportBank = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightImportFaktura = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightSplit = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightKSt = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateKSt = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateBuchungstexte = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateKunden = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateLieferanten = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateKassen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateSonstigeKonten = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreatePool = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightPoolsVerknuepfen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightPoolsSchliessen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightPoolsSenden = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightPoolsLoeschen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightPoolsBearbeiten = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightCreateBearbeiter = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightDatenEmpfangen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightAuswertungenSehen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightListenSehen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightKassenSehen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightUStVA = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightSearch = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightAllSearch = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightSearchPayments = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPKunden = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPMahn = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPEinzug = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPLieferanten = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPPay = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPViewPayments = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightAllKassen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightAllBanken = dbReader.GetBoolean(i_i++);
                        hBearbeiter.RightOPViewArchiv = dbReader.GetBoolean(i_i++);
                        // The two menu IDs are read with GetByte at ordinals 45 and 46, so the
                        // stored column type must map to a single byte. A wider integer type here
                        // would make the getter fail instead of narrowing the value.
                        hBearbeiter.LastMenuID = dbReader.GetByte(i_i++);
                        hBearbeiter.LastSubMenuID = dbReader.GetByte(i_i++);
                        // The last five flags follow the two byte columns, at ordinals 47 to 51,
                        // and end this row.
                        hBearbeiter.ShowUnusedKonten = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OnlyDBoxErfassung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.WithDBoxErfassung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.CanSendDBox = dbReader.GetBoolean(i_i++);
                        hBearbeiter.CanDistributeDBox = dbReader.GetBoolean(i_i++);
                    }
                }

                //Optionen
                dbCommand.CommandText = "SELECT " +
                            "OptionDisableAutoInfoInOPSearch, " +
                            "OptionFullscreen, " +
                            "OptionTwoScreensMode, " +
                            "OptionSkontoTage, " +
                            "OptionSkontoMonate, " +
                            "OptionSkontosatz, " +
                            "OptionOpenLastPoolOnStart, " +
                            "OptionCheckForUpdatesOnStartup, " +
                            "OptionCheckForDataOnStartup, " +
                            "OptionBuchenPoolViewColumns, " +
                            "OptionPoolManagementPoolViewColumns, " +
                            "OptionKassePoolViewColumns, " +
                            "OptionBankPoolViewColumns, " +
                            "OptionSearchResultsViewColumns, " +
                            "OptionKontoblattViewColumns, " +
                            "ContextEnterPercentInCent, " +
                            "ContextEnterAmountInCent, " +
                            "ContextAlwaysInSearchMode, " +
                            "ContextPeriodeOptions, " +
                            "ContextRAKAmountOptions, " +
                            "ContextRAKDateOptions, " +
                            "ContextRAKBelegNrOptions, " +
                            "ContextRAKCheckDuplicates, " +
                            "ContextRAKPersKontoOptions, " +
                            "ContextRAKSachKontoOptions, " +
                            "ContextRAKFaelligOptions, " +
                            "ContextRAKSkontoOptions, " +
                            "ContextRAKAskForSkonto, " +
                            "ContextGAKAmountOptions, " +
                            "ContextGAKDateOptions, " +
                            "ContextGAKBelegNrOptions, " +
                            "ContextGAKCheckDuplicates, " +
                            "ContextGAKPersKontoOptions, " +
                            "ContextGAKSachKontoOptions, " +
                            "ContextGAKFaelligOptions, " +
                            "ContextGAKSkontoOptions, " +
                            "ContextGAKAskForSkonto, " +
                            "ContextRVLAmountOptions, " +
                            "ContextRVLDateOptions, " +
                            "ContextRVLBelegNrOptions, " +
                            "ContextRVLCheckDuplicates, " +
                            "ContextRVLPersKontoOptions, " +
                            "ContextRVLSachKontoOptions, " +
                            "ContextRVLFaelligOptions, " +
                            "ContextRVLSkontoOptions, " +
                            "ContextRVLAskForSkonto, " +
                            "ContextGVLAmountOptions, " +
                            "ContextGVLDateOptions, " +
                            "ContextGVLBelegNrOptions, " +
                            "ContextGVLCheckDuplicates, " +
                            "ContextGVLPersKontoOptions, " +
                            "ContextGVLSachKontoOptions, " +
                            "ContextGVLFaelligOptions, " +
                            "ContextGVLSkontoOptions, " +
                            "ContextGVLAskForSkonto, " +
                            "ContextSonstigeAmountOptions, " +
                            "ContextSonstigeDateOptions, " +
                            "ContextSonstigeBelegNrOptions, " +
                            "ContextBankAmountOptions, " +
                            "ContextBankDateOptions, " +
                            "ContextBankBelegNrOptions, " +
                            "ContextBankCheckDuplicates, " +
                            "ContextBankKontoOptions, " +
                            "ContextKasseAmountOptions, " +
                            "ContextKasseDateOptions, " +
                            "ContextKasseBelegNrOptions, " +
                            "ContextKasseCheckDuplicates, " +
                            "ContextKasseKontoOptions, " +
                            "ContextEAAmountOptions, " +
                            "ContextEADateOptions, " +
                            "ContextEABelegNrOptions, " +
                            "ContextEACheckDuplicates, " +
                            "ContextEAKontoOptions, " +
                            "ContextBuchTextName, " +
                            "ContextBuchTextImportFile, " +
                            "OptionShowTooltips, " +
                            "OptionBruttoIsDefaultInSplit, " +
                            "ContextVollAmountOptions, " +
                            "ContextVollDateOptions, " +
                            "ContextVollBelegNrOptions, " +
                            "ContextVollKontoSollOptions, " +
                            "ContextVollKontoHabenOptions, " +
                            "ContextVollFaelligOptions, " +
                            "OptionBuchungsSeperatorX, " +
                            "OptionOPSeperatorX, " +
                            "OptionSearchSeperatorX, " +
                            "OptionPoolSeperatorX, " +
                            "OptionAutoAusziffern, " +
                            "OptionCurrencyExchangeEnabled, " +
                            "ContextBuchTextSplitOptions, " +
                            "OptionUseMontlyCurrencyExchange, " +
                            "ContextZahlungsDateOptions, " +
                            "OptionDisplayBankInterimSmallPoolForm, " +
                            "ContextOPAdjustPayDateAsDate, " +
                            "EnablePreScan, " +
                            "JumpToNextEntryOnSaveBank, " +
                            "LastDBoxOpend, " +
                            "OptionOPDebPayedWithInterim, " +
                            "OptionBeleganzeigeKontoblattPosition, " +
                            "SizeX, " +
                            "SizeY, " +
                            "Maximised, " +
                            "Minimised, " +
                            "LocationX, " +
                            "LocationY, " +
                            "SurveyID " +
                            "FROM BearbeiterOptionen WHERE Kuerzel = " + GetSqlString(strKuerzel);

                // This reader runs the options query on the same command, again taking at most one
                // row for the code from BearbeiterOptionen. When no options row exists, every
                // Option*, Context*, window and SurveyID property below keeps its earlier value on
                // the object.
                using (DbDataReader dbReader = dbCommand.ExecuteReader())
                {
                    if (dbReader.Read())
                    {
                        // The ordinal starts again at 0 because this is a new reader over a new
                        // column list. Trace: OptionDisableAutoInfoInOPSearch is 0,
                        // OptionSkontoTage 3, OptionSkontosatz 5 and OptionCheckForDataOnStartup
                        // 8.
                        Int32 i_i = 0;
                        hBearbeiter.OptionDisableAutoInfoInOPSearch = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionFullscreen = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionTwoScreensMode = dbReader.GetBoolean(i_i++);
                        // The Skonto day and month counts are read as Int32. The rate between them
                        // comes through GetNDecimal, not a plain typed getter.
                        hBearbeiter.OptionSkontoTage = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionSkontoMonate = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionSkontosatz = dbReader.GetNDecimal(i_i++);
                        hBearbeiter.OptionOpenLastPoolOnStart = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionCheckForUpdatesOnStartup = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionCheckForDataOnStartup = dbReader.GetBoolean(i_i++);

                        // Each column-layout string is read inside its own try. If the read
                        // throws, the property is set to null and loading goes on with the next
                        // column. A NULL column does not throw here, because ToString on DBNull
                        // yields an empty string. So a failed read gives null, while a NULL value
                        // gives "". These six strings take ordinals 9 to 14.
                        try { hBearbeiter.OptionBuchenPoolViewColumns = dbReader[i_i++].ToString(); } catch (Exception) { i_i++; hBearbeiter.OptionBuchenPoolViewColumns = null; }
                        try { hBearbeiter.OptionPoolManagementPoolViewColumns = dbReader[i_i++].ToString(); } catch (Exception) { i_i++; hBearbeiter.OptionPoolManagementPoolViewColumns = null; }
                        try { hBearbeiter.OptionKassePoolViewColumns = dbReader[i_i++].ToString(); } catch (Exception) { i_i++; hBearbeiter.OptionKassePoolViewColumns = null; }
                        try { hBearbeiter.OptionBankPoolViewColumns = dbReader[i_i++].ToString(); } catch (Exception) { i_i++; hBearbeiter.OptionBankPoolViewColumns = null; }
                        try { hBearbeiter.OptionSearchResultsViewColumns = dbReader[i_i++].ToString(); } catch (Exception) { i_i++; hBearbeiter.OptionSearchResultsViewColumns = null; }
                        try { hBearbeiter.OptionKontoblattViewColumns = dbReader[i_i++].ToString(); } catch (Exception) { i_i++; hBearbeiter.OptionKontoblattViewColumns = null; }

                        // After the six layout strings, the flag for entering percentages in cents
                        // sits at ordinal 15. The amount-in-cents flag follows at 16, the
                        // search-mode flag at 17 and ContextPeriodeOptions at 18.
                        hBearbeiter.ContextEnterPercentInCent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextEnterAmountInCent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextAlwaysInSearchMode = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextPeriodeOptions = dbReader.GetInt32(i_i++);
                        // The RAK, GAK, RVL and GVL groups each take nine columns with the same
                        // type sequence: three Int32, one Boolean duplicate check, four Int32,
                        // then one Boolean. Trace: RAK starts at ordinal 19, GAK at 28, RVL at 37
                        // and GVL at 46. A type change in one group's column must be mirrored in
                        // its getter here.
                        hBearbeiter.ContextRAKAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKCheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextRAKPersKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKSachKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKFaelligOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKSkontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRAKAskForSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextGAKAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKCheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextGAKPersKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKSachKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKFaelligOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKSkontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGAKAskForSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextRVLAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLCheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextRVLPersKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLSachKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLFaelligOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLSkontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextRVLAskForSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextGVLAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLCheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextGVLPersKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLSachKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLFaelligOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLSkontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextGVLAskForSkonto = dbReader.GetBoolean(i_i++);
                        // The Sonstige group has only three Int32 columns, with no duplicate check
                        // or account columns. The Bank, Kasse and EA groups after it each have
                        // five columns, with the Boolean fourth. So these groups are shorter than
                        // the four nine-column groups above.
                        hBearbeiter.ContextSonstigeAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextSonstigeDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextSonstigeBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextBankAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextBankDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextBankBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextBankCheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextBankKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextKasseAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextKasseDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextKasseBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextKasseCheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextKasseKontoOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextEAAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextEADateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextEABelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextEACheckDuplicates = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextEAKontoOptions = dbReader.GetInt32(i_i++);
                        // Two booking-text flags and two general UI flags are read as Boolean
                        // here, between the EA group and the Voll group.
                        hBearbeiter.ContextBuchTextName = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextBuchTextImportFile = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionShowTooltips = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionBruttoIsDefaultInSplit = dbReader.GetBoolean(i_i++);
                        // The Voll group has six Int32 columns, with separate options for the Soll
                        // and Haben accounts. The four separator positions after it are also
                        // Int32.
                        hBearbeiter.ContextVollAmountOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextVollDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextVollBelegNrOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextVollKontoSollOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextVollKontoHabenOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.ContextVollFaelligOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionBuchungsSeperatorX = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionOPSeperatorX = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionSearchSeperatorX = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionPoolSeperatorX = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionAutoAusziffern = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionCurrencyExchangeEnabled = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextBuchTextSplitOptions = dbReader.GetBoolean(i_i++);
                        hBearbeiter.OptionUseMontlyCurrencyExchange = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextZahlungsDateOptions = dbReader.GetInt32(i_i++);
                        hBearbeiter.OptionDisplayBankInterimSmallPoolForm = dbReader.GetBoolean(i_i++);
                        hBearbeiter.ContextOPAdjustPayDateAsDate = dbReader.GetInt32(i_i++);
                        hBearbeiter.EnablePreScan = dbReader.GetBoolean(i_i++);
                        hBearbeiter.JumpToNextEntryOnSaveBank = dbReader.GetBoolean(i_i++);
                        // GetNInt32 yields a nullable value here. When it gives null, the ??
                        // operator stores -1, so LastDBoxOpend is -1, not 0, for that case.
                        hBearbeiter.LastDBoxOpend = dbReader.GetNInt32(i_i++) ?? -1;
                        hBearbeiter.OptionOPDebPayedWithInterim = dbReader.GetBoolean(i_i++);
                        // This setting is read through GetNString and assigned as returned. It is
                        // not passed through the indexer-and-ToString pattern used for the earlier
                        // text columns.
                        hBearbeiter.OptionBeleganzeigeKontoblattPosition = dbReader.GetNString(i_i++);

                        // vielleicht gibt es die Spalten noch nicht, weil die DB noch nicht aktualisiert wurde. Dann bleibt der Wert im Bearbeiter Objekt auf default
                        try { hBearbeiter.SizeX = dbReader.GetInt32(i_i++); } catch { }
                        // Inside each try, the argument i_i++ is evaluated before the getter runs.
                        // So i_i has already moved on when GetInt32 or GetBoolean throws, and each
                        // later window read still uses its own ordinal. A failed read leaves the
                        // property at the value it had before this call, not at zero or false.
                        try { hBearbeiter.SizeY = dbReader.GetInt32(i_i++); } catch { }
                        try { hBearbeiter.Maximised = dbReader.GetBoolean(i_i++); } catch { }
                        try { hBearbeiter.Minimised = dbReader.GetBoolean(i_i++); } catch { }
                        try { hBearbeiter.LocationX = dbReader.GetInt32(i_i++); } catch { }
                        try { hBearbeiter.LocationY = dbReader.GetInt32(i_i++); } catch { }
                        try
                        {
                            // SurveyID is the last column of the options query, so nothing reads
                            // after it. If this read fails, SurveyID keeps its previous value.
                            hBearbeiter.SurveyID = dbReader.GetInt32(i_i++);
                        }
                        catch
                        {
                            i_i++;
                        }
                    }
                }

                //FELD-ÜBERSPRINGEN
                dbCommand.CommandText = "SELECT " +
                        "RAKBetrag, " +
                        "RAKDatum, " +
                        "RAKBelegNr, " +
                        "RAKKundenNr, " +
                        "RAKFaellig, " +
                        "RAKFaelligSkonto, " +
                        "RAKErloeskonto, " +
                        "RAKSteuerProzent, " +
                        "RAKSteuer, " +
                        "RAKBuchungstext, " +
                        "RAKErlaeuterung, " +
                        "GAKBetrag, " +
                        "GAKDatum, " +
                        "GAKBelegNr, " +
                        "GAKKundenNr, " +
                        "GAKFaellig, " +
                        "GAKFaelligSkonto, " +
                        "GAKErloeskonto, " +
                        "GAKSteuerProzent, " +
                        "GAKSteuer, " +
                        "GAKBuchungstext, " +
                        "GAKErlaeuterung, " +
                        "RVLBetrag, " +
                        "RVLDatum, " +
                        "RVLBelegNr, " +
                        "RVLLieferntenNr, " +
                        "RVLFaellig, " +
                        "RVLFaelligSkonto, " +
                        "RVLKostenkonto, " +
                        "RVLSteuerProzent, " +
                        "RVLSteuer, " +
                        "RVLBuchungstext, " +
                        "RVLErlaeuterung, " +
                        "GVLBetrag, " +
                        "GVLDatum, " +
                        "GVLBelegNr, " +
                        "GVLLieferntenNr, " +
                        "GVLFaellig, " +
                        "GVLFaelligSkonto, " +
                        "GVLKostenkonto, " +
                        "GVLSteuerProzent, " +
                        "GVLSteuer, " +
                        "GVLBuchungstext, " +
                        "GVLErlaeuterung, " +
                        "SonstigeBetrag, " +
                        "SonstigeDatum, " +
                        "SonstigeBelegNr, " +
                        "SonstigeBuchungstext, " +
                        "SonstigeErlaeuterung, " +
                        "EADatum, " +
                        "EAZugang, " +
                        "EAAbgang, " +
                        "EAKonto, " +
                        "EABelegNr, " +
                        "EASteuerProzent, " +
                        "EASteuer, " +
                        "EABuchungstext, " +
                        "EAErlaeuterung, " +
                        "VollBetrag, " +
                        "VollKontoSoll, " +
                        "VollKontoHaben, " +
                        "VollSteuerProzent, " +
                        "VollBelegNr, " +
                        "VollDatum, " +
                        "VollFaellig, " +
                        "VollBuchungstext, " +
                        "VollErlaeuterung, " +
                        "KasseDatum, " +
                        "KasseZugang, " +
                        "KasseAbgang, " +
                        "KasseKonto, " +
                        "KasseBelegNr, " +
                        "KasseSteuerProzent, " +
                        "KasseSteuer, " +
                        "KasseBuchungstext, " +
                        "KasseErlaeuterung, " +
                        "BankDatum, " +
                        "BankZugang, " +
                        "BankAbgang, " +
                        "BankKonto, " +
                        "BankBelegNr, " +
                        "BankSteuerProzent, " +
                        "BankSteuer, " +
                        "BankBuchungstext, " +
                        "BankErlaeuterung FROM FeldUeberspringen WHERE Kuerzel = " + GetSqlString(strKuerzel);

                // The field-skip query reads at most one row from FeldUeberspringen. It copies all
                // 85 Boolean columns into the matching Skip* property, RAKBetrag at ordinal 0
                // through BankErlaeuterung at 84. If no row exists for the code, every Skip* flag
                // keeps its previous value.
                using (DbDataReader dbReader = dbCommand.ExecuteReader())
                {
                    if (dbReader.Read())
                    {
                        // The ordinal starts again at 0 for this reader. The RAK, GAK, RVL and GVL
                        // groups take eleven columns each, ordinals 0 to 43. RVL and GVL name a
                        // Kostenkonto where RAK and GAK name an Erloeskonto.
                        Int32 i_i = 0;
                        hBearbeiter.SkipRAKBetrag = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKKundenNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKFaellig = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKFaelligSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKErloeskonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKSteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRAKErlaeuterung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKBetrag = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKKundenNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKFaellig = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKFaelligSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKErloeskonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKSteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGAKErlaeuterung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLBetrag = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLLieferntenNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLFaellig = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLFaelligSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLKostenkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLSteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipRVLErlaeuterung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLBetrag = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLLieferntenNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLFaellig = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLFaelligSkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLKostenkonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLSteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipGVLErlaeuterung = dbReader.GetBoolean(i_i++);
                        // The Sonstige group is only five columns long, at ordinals 44 to 48. So
                        // the groups after it do not start on multiples of eleven.
                        hBearbeiter.SkipSonstigeBetrag = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipSonstigeDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipSonstigeBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipSonstigeBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipSonstigeErlaeuterung = dbReader.GetBoolean(i_i++);
                        // EA starts at ordinal 49 (44 + 5). EA, Voll, Kasse and Bank are nine
                        // columns each, and 44 + 5 + 4 × 9 = 85, which matches the SELECT. EA,
                        // Kasse and Bank split the amount into Zugang and Abgang, and Voll has
                        // separate Soll and Haben accounts in place of a single amount column.
                        hBearbeiter.SkipEADatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEAZugang = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEAAbgang = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEAKonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEABelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEASteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEASteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEABuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipEAErlaeuterung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollBetrag = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollKontoSoll = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollKontoHaben = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollFaellig = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipVollErlaeuterung = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseZugang = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseAbgang = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseKonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseSteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipKasseErlaeuterung = dbReader.GetBoolean(i_i++);
                        // The Bank group ends the list: BankDatum at ordinal 76 through
                        // BankErlaeuterung at 84. A column added after it in the SELECT needs a
                        // new read after the last line here.
                        hBearbeiter.SkipBankDatum = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankZugang = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankAbgang = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankKonto = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankBelegNr = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankSteuerProzent = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankSteuer = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankBuchungstext = dbReader.GetBoolean(i_i++);
                        hBearbeiter.SkipBankErlaeuterung = dbReader.GetBoolean(i_i++);
                    }
                }

                //Erlaubte Kassen auslesen
                linkedListKasse = new LinkedList<int>();
                // All matching rows are read, not just the first. The query has no ORDER BY, so
                // the list follows the order in which the database returns the rows. If no rows
                // match, the result is an empty list, not null.
                dbCommand.CommandText = "SELECT Kasse FROM BearbeiterKasse WHERE Kuerzel = " + GetSqlString(strKuerzel);
                using (DbDataReader dbReader = dbCommand.ExecuteReader())
                {
                    while (dbReader.Read())
                    {
                        // Ordinal 0 is the only column selected, the Kasse number, read as Int32.
                        // Duplicate rows would add the same number more than once.
                        linkedListKasse.AddLast(dbReader.GetInt32(0));
                    }
                }
                // The new list replaces any list the object held before. It is assigned only after
                // its reader has closed, so the object never sees a half-filled list.
                hBearbeiter.RightAllowedKassen = linkedListKasse;

                //Erlaubte Banken auslesen
                linkedListBank = new LinkedList<int>();
                // The Bank numbers are loaded in the same way as the Kasse numbers: every matching
                // row, in the order the database returns them, and an empty list when there are
                // none.
                dbCommand.CommandText = "SELECT Bank FROM BearbeiterBank WHERE Kuerzel = " + GetSqlString(strKuerzel);
                using (DbDataReader dbReader = dbCommand.ExecuteReader())
                {
                    while (dbReader.Read())
                    {
                        linkedListBank.AddLast(dbReader.GetInt32(0));
                    }
                }
                // This is assigned as the last step inside the using block, after which the
                // command is disposed.
                hBearbeiter.RightAllowedBanken = linkedListBank;
            }

            // This runs after the command's using block, so it also runs when some of the first
            // three queries found no row. That way the loaded values start out as unchanged. An
            // exception in any earlier query skips this line and leaves IsDirty as it was.
            hBearbeiter.IsDirty = false;
        }
        #endregion
    }
}
