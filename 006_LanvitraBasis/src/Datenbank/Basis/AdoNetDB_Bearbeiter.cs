/*
 * Writes one Bearbeiter object to the database inside a single transaction: its main row plus the
 * rows of four dependent tables, all keyed by Kuerzel. SaveBearbeiter first probes the Bearbeiter
 * table for the key and then runs either an UPDATE or an INSERT for the main row. It then replaces
 * the BearbeiterOptionen and FeldUeberspringen rows and the BearbeiterKasse and BearbeiterBank
 * lists by deleting everything for the key and inserting fresh rows. Every value is spliced into
 * the SQL text through the GetSql* formatting helpers, and each attempt reuses one command object.
 * A failed attempt is rolled back, and RetryAfterSQLFailed decides whether the whole sequence runs
 * again or the exception propagates; IsDirty is cleared only after a commit.
 */
using System;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis
{
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region Members
        #region Bearbeiter
        /// <summary>
        /// Speichert einen Bearbeiter in der Datenbank. Wenn ein Eintrag mit dem selben Bearbeiter-Kürzel 
        /// bereits existiert, wird er überschrieben. Ansonsten wird ein neuer Eintrag angelegt.
        /// </summary>
        /// <param name="hBearbeiter">Der zusaspeichernde Bearbeiter</param>
        public override void SaveBearbeiter(Bearbeiter hBearbeiter)
        {
            // One connection is opened for the whole save and shared by every retry pass; only the
            // transaction and the command are recreated per pass. The using block closes the
            // connection when the method returns or when an exception leaves it, so an exception
            // rethrown from the catch block still releases the connection.
            using (var connection = OpenConnection("pool"))
            {
                // Retry loop. A pass ends in one of three ways: break after a successful commit,
                // continue after a rolled-back failure that RetryAfterSQLFailed accepts, or a
                // rethrow. Nothing in this method counts attempts, so how many passes can happen
                // depends entirely on RetryAfterSQLFailed.
                while (true)
                {
                    // A fresh transaction is needed for each pass because the previous one was
                    // rolled back and disposed at the end of its using block. Every statement
                    // below belongs to this transaction, so a failure anywhere, even in the last
                    // bank insert, also undoes the earlier deletes. A rolled-back pass therefore
                    // leaves the stored editor as it was, rather than with its option or right
                    // rows removed but not rewritten.
                    using (var transaction = connection.BeginTransaction())
                    {
                        // One command object serves every statement of a pass, and each step only
                        // replaces CommandText. As a result, the catch block logs the text of the
                        // statement that was set last.
                        using (var command = GetNewCommandObject())
                        {
                            try
                            {
                                // The command has to be bound to the connection before any Execute
                                // call.
                                command.Connection = connection;
                                // The command must also be enlisted in the transaction. Providers
                                // such as SqlClient refuse to execute a command on a connection
                                // with a pending local transaction when Transaction is not set.
                                // Without this line, the statements would not be part of the
                                // rollback.
                                command.Transaction = transaction;

                                // Existence probe on Kuerzel. The key is formatted by
                                // GetSqlString, the same helper used in every later WHERE clause
                                // and insert, so the probe, the update, the deletes and the
                                // inserts all address the same key text.
                                command.CommandText = "SELECT Kuerzel FROM Bearbeiter WHERE Kuerzel=" +
                                                       GetSqlString(hBearbeiter.Kuerzel);
                                // Declared outside the reader block so the result is still
                                // available after the reader has been disposed.
                                var exists = false;
                                // The reader lives only in this inner using block. It must be
                                // closed before the same command and connection run the next
                                // statement, which providers generally require on a connection
                                // without multiple active result sets.
                                using (var dataReader = command.ExecuteReader())
                                {
                                    // Read() returns true when at least one row matches, so exists
                                    // only records whether the key is present; the selected value
                                    // itself is never read. Example: with a stored editor whose
                                    // key is ABC, the probe for ABC returns one row, exists
                                    // becomes true and the UPDATE branch runs.
                                    exists = dataReader.Read();
                                }

                                //Wenn die SQL-Datenbank bereits einen Eintrag mit dem selben Kürzel werden neue Werte übernoommen
                                if (exists)
                                {
                                    // Rewrites every column of the main row except Kuerzel.
                                    // LastMenuID and LastSubMenuID are cast to int, so only their
                                    // numeric value is stored, and the Rights column gets the text
                                    // built by GetRightsString. All values come from the object,
                                    // so whatever it currently holds replaces the stored values
                                    // wholesale; nothing is merged with what the database had. A
                                    // new column has to be added both here and in the INSERT
                                    // below, otherwise new and existing editors would be stored
                                    // differently.
                                    command.CommandText = "UPDATE Bearbeiter SET Passwort = " + GetSqlString(hBearbeiter.Passwort) + ", Name = " + GetSqlString(hBearbeiter.Name) + ", RightRechnungAnKunde = " + GetSqlBoolean(hBearbeiter.RightRechnungAnKunde) + ", RightGutschriftAnKunde = " + GetSqlBoolean(hBearbeiter.RightGutschriftAnKunde) + ", RightRechnungVonLieferant = " + GetSqlBoolean(hBearbeiter.RightRechnungVonLieferant) + ", RightGutschriftVonLieferant = " + GetSqlBoolean(hBearbeiter.RightGutschriftVonLieferant) + ", RightSonstigeBuchungen = " + GetSqlBoolean(hBearbeiter.RightSonstigeBuchungen) + ", RightKassenbuch = " + GetSqlBoolean(hBearbeiter.RightKassenbuch) + ", RightBank = " + GetSqlBoolean(hBearbeiter.RightBank) + ", RightImportBank = " + GetSqlBoolean(hBearbeiter.RightImportBank) + ", RightScanKontoauszug = " + GetSqlBoolean(hBearbeiter.RightScanKontoauszug) + ", RightImportFaktura = " + GetSqlBoolean(hBearbeiter.RightImportFaktura) + ", RightSplit = " + GetSqlBoolean(hBearbeiter.RightSplit) + ", RightKSt = " + GetSqlBoolean(hBearbeiter.RightKSt) + ", RightCreateKSt = " + GetSqlBoolean(hBearbeiter.RightCreateKSt) + ", RightCreateBuchungstexte = " + GetSqlBoolean(hBearbeiter.RightCreateBuchungstexte) + ", RightCreateKunden = " + GetSqlBoolean(hBearbeiter.RightCreateKunden) + ", RightCreateLieferanten = " + GetSqlBoolean(hBearbeiter.RightCreateLieferanten) + ", RightCreateKassen = " + GetSqlBoolean(hBearbeiter.RightCreateKassen) + ", RightCreateSonstigeKonten = " + GetSqlBoolean(hBearbeiter.RightCreateSonstigeKonten) + ", RightCreatePool = " + GetSqlBoolean(hBearbeiter.RightCreatePool) + ", RightPoolsVerknuepfen = " + GetSqlBoolean(hBearbeiter.RightPoolsVerknuepfen) + ", RightPoolsSchliessen = " + GetSqlBoolean(hBearbeiter.RightPoolsSchliessen) + ", RightPoolsSenden = " + GetSqlBoolean(hBearbeiter.RightPoolsSenden) + ", RightPoolsLoeschen = " + GetSqlBoolean(hBearbeiter.RightPoolsLoeschen) + ", RightPoolsBearbeiten = " + GetSqlBoolean(hBearbeiter.RightPoolsBearbeiten) + ", RightCreateBearbeiter = " + GetSqlBoolean(hBearbeiter.RightCreateBearbeiter) + ", RightDatenEmpfangen = " + GetSqlBoolean(hBearbeiter.RightDatenEmpfangen) + ", RightAuswertungenSehen = " + GetSqlBoolean(hBearbeiter.RightAuswertungenSehen) + ", RightListenSehen = " + GetSqlBoolean(hBearbeiter.RightListenSehen) + ", RightKassenSehen = " + GetSqlBoolean(hBearbeiter.RightKassenSehen) + ", RightUStVA = " + GetSqlBoolean(hBearbeiter.RightUStVA) + ", RightSearch = " + GetSqlBoolean(hBearbeiter.RightSearch) + ", RightAllSearch = " + GetSqlBoolean(hBearbeiter.RightAllSearch) + ", RightSearchPayments = " + GetSqlBoolean(hBearbeiter.RightSearchPayments) + ", RightOPKunden = " + GetSqlBoolean(hBearbeiter.RightOPKunden) + ", RightOPMahn = " + GetSqlBoolean(hBearbeiter.RightOPMahn) + ", RightOPEinzug = " + GetSqlBoolean(hBearbeiter.RightOPEinzug) + ", RightOPLieferanten = " + GetSqlBoolean(hBearbeiter.RightOPLieferanten) + ", RightOPPay = " + GetSqlBoolean(hBearbeiter.RightOPPay) + ", RightOPViewPayments = " + GetSqlBoolean(hBearbeiter.RightOPViewPayments) + ", RightAllKassen = " + GetSqlBoolean(hBearbeiter.RightAllKassen) + ", RightAllBanken = " + GetSqlBoolean(hBearbeiter.RightAllBanken) + ", RightOPViewArchiv = " + GetSqlBoolean(hBearbeiter.RightOPViewArchiv) + ", LastMenuID = " + GetSqlInt32((int) hBearbeiter.LastMenuID) + ", LastSubMenuID = " + GetSqlInt32((int) hBearbeiter.LastSubMenuID) + ", ShowUnusedKonten = " + GetSqlBoolean(hBearbeiter.ShowUnusedKonten) + ", Rights = " + GetSqlString(hBearbeiter.GetRightsString()) + ", OnlyDBoxErfassung = " + GetSqlBoolean(hBearbeiter.OnlyDBoxErfassung) + ", WithDBoxErfassung = " + GetSqlBoolean(hBearbeiter.WithDBoxErfassung) + ", CanSendDBox = " + GetSqlBoolean(hBearbeiter.CanSendDBox) + ", CanDistributeDBox = " + GetSqlBoolean(hBearbeiter.CanDistributeDBox) + " WHERE Kuerzel=" + GetSqlString(hBearbeiter.Kuerzel);
                                    // ExecuteNonQuery returns the number of affected rows, which
                                    // the next line checks.
                                    var count = command.ExecuteNonQuery();
                                    // The probe found the key, so exactly one row is expected to
                                    // change. More than one would mean Kuerzel is not unique in
                                    // Bearbeiter, and zero would mean no row matched the key at
                                    // update time. What happens on a false condition is decided
                                    // inside UtilCol.Assert.
                                    UtilCol.Assert(count == 1);
                                }
                                else
                                {
                                    // New editor. The column list and the VALUES list are matched
                                    // purely by position, so both must be kept in the same order.
                                    // RightScanKontoauszug comes before RightImportBank here,
                                    // unlike in the UPDATE above, and the values follow this
                                    // INSERT order. The formatting of each column (string,
                                    // boolean, or int with casts for the two menu IDs) is the same
                                    // as in the UPDATE.
                                    command.CommandText = "INSERT INTO Bearbeiter ( Kuerzel, Passwort, Name, RightRechnungAnKunde, RightGutschriftAnKunde, RightRechnungVonLieferant, RightGutschriftVonLieferant, RightSonstigeBuchungen, RightKassenbuch, RightBank, RightScanKontoauszug, RightImportBank, RightImportFaktura, RightSplit, RightKSt, RightCreateKSt, RightCreateBuchungstexte, RightCreateKunden, RightCreateLieferanten, RightCreateKassen, RightCreateSonstigeKonten, RightCreatePool, RightPoolsVerknuepfen, RightPoolsSchliessen, RightPoolsSenden, RightPoolsLoeschen, RightPoolsBearbeiten, RightCreateBearbeiter, RightDatenEmpfangen, RightAuswertungenSehen, RightListenSehen, RightKassenSehen, RightUStVA, RightSearch, RightAllSearch, RightSearchPayments, RightOPKunden, RightOPMahn, RightOPEinzug, RightOPLieferanten, RightOPPay, RightOPViewPayments, RightAllKassen, RightAllBanken, RightOPViewArchiv, LastMenuID, LastSubMenuID, ShowUnusedKonten, Rights, OnlyDBoxErfassung, WithDBoxErfassung, CanSendDBox, CanDistributeDBox) VALUES (" + GetSqlString(hBearbeiter.Kuerzel) + ", " + GetSqlString(hBearbeiter.Passwort) + ", " + GetSqlString(hBearbeiter.Name) + ", " + GetSqlBoolean(hBearbeiter.RightRechnungAnKunde) + ", " + GetSqlBoolean(hBearbeiter.RightGutschriftAnKunde) + ", " + GetSqlBoolean(hBearbeiter.RightRechnungVonLieferant) + ", " + GetSqlBoolean(hBearbeiter.RightGutschriftVonLieferant) + ", " + GetSqlBoolean(hBearbeiter.RightSonstigeBuchungen) + ", " + GetSqlBoolean(hBearbeiter.RightKassenbuch) + ", " + GetSqlBoolean(hBearbeiter.RightBank) + ", " + GetSqlBoolean(hBearbeiter.RightScanKontoauszug) + ", " + GetSqlBoolean(hBearbeiter.RightImportBank) + ", " + GetSqlBoolean(hBearbeiter.RightImportFaktura) + ", " + GetSqlBoolean(hBearbeiter.RightSplit) + ", " + GetSqlBoolean(hBearbeiter.RightKSt) + ", " + GetSqlBoolean(hBearbeiter.RightCreateKSt) + ", " + GetSqlBoolean(hBearbeiter.RightCreateBuchungstexte) + ", " + GetSqlBoolean(hBearbeiter.RightCreateKunden) + ", " + GetSqlBoolean(hBearbeiter.RightCreateLieferanten) + ", " + GetSqlBoolean(hBearbeiter.RightCreateKassen) + ", " + GetSqlBoolean(hBearbeiter.RightCreateSonstigeKonten) + ", " + GetSqlBoolean(hBearbeiter.RightCreatePool) + ", " + GetSqlBoolean(hBearbeiter.RightPoolsVerknuepfen) + ", " + GetSqlBoolean(hBearbeiter.RightPoolsSchliessen) + ", " + GetSqlBoolean(hBearbeiter.RightPoolsSenden) + ", " + GetSqlBoolean(hBearbeiter.RightPoolsLoeschen) + ", " + GetSqlBoolean(hBearbeiter.RightPoolsBearbeiten) + ", " + GetSqlBoolean(hBearbeiter.RightCreateBearbeiter) + ", " + GetSqlBoolean(hBearbeiter.RightDatenEmpfangen) + ", " + GetSqlBoolean(hBearbeiter.RightAuswertungenSehen) + ", " + GetSqlBoolean(hBearbeiter.RightListenSehen) + ", " + GetSqlBoolean(hBearbeiter.RightKassenSehen) + ", " + GetSqlBoolean(hBearbeiter.RightUStVA) + ", " + GetSqlBoolean(hBearbeiter.RightSearch) + ", " + GetSqlBoolean(hBearbeiter.RightAllSearch) + ", " + GetSqlBoolean(hBearbeiter.RightSearchPayments) + ", " + GetSqlBoolean(hBearbeiter.RightOPKunden) + ", " + GetSqlBoolean(hBearbeiter.RightOPMahn) + ", " + GetSqlBoolean(hBearbeiter.RightOPEinzug) + ", " + GetSqlBoolean(hBearbeiter.RightOPLieferanten) + ", " + GetSqlBoolean(hBearbeiter.RightOPPay) + ", " + GetSqlBoolean(hBearbeiter.RightOPViewPayments) + ", " + GetSqlBoolean(hBearbeiter.RightAllKassen) + ", " + GetSqlBoolean(hBearbeiter.RightAllBanken) + ", " + GetSqlBoolean(hBearbeiter.RightOPViewArchiv) + ", " + GetSqlInt32((int) hBearbeiter.LastMenuID) + ", " + GetSqlInt32((int) hBearbeiter.LastSubMenuID) + ", " + GetSqlBoolean(hBearbeiter.ShowUnusedKonten) + ", " + GetSqlString(hBearbeiter.GetRightsString()) + ", " + GetSqlBoolean(hBearbeiter.OnlyDBoxErfassung) + ", " + GetSqlBoolean(hBearbeiter.WithDBoxErfassung) + ", " + GetSqlBoolean(hBearbeiter.CanSendDBox) + ", " + GetSqlBoolean(hBearbeiter.CanDistributeDBox) + ")";
                                    // The affected row count is not checked here, unlike in the
                                    // UPDATE branch; any exception from this insert goes to the
                                    // catch block below.
                                    command.ExecuteNonQuery();
                                }

                                // This save keeps one options row per Kuerzel by deleting first
                                // and then inserting the current state. Without the delete, every
                                // save of an existing editor would add another BearbeiterOptionen
                                // row for the same key. For a brand-new editor the delete simply
                                // matches nothing.
                                command.CommandText = "DELETE FROM BearbeiterOptionen WHERE Kuerzel = " + GetSqlString(hBearbeiter.Kuerzel);
                                // The number of deleted rows is ignored; zero is normal on a first
                                // save.
                                command.ExecuteNonQuery();

                                // Writes the editor's full option set as one row. Booleans go
                                // through GetSqlBoolean and numeric settings through GetSqlInt32;
                                // OptionSkontosatz goes through GetSqlDecimal, the column layouts
                                // and OptionBeleganzeigeKontoblattPosition are stored as strings,
                                // and ContextOPAdjustPayDateAsDate is cast to int first. As with
                                // the main row, column order and value order must match exactly,
                                // because nothing maps them by name. Window geometry, the
                                // Maximised and Minimised flags and SurveyID are stored here too,
                                // so they are replaced on every save.
                                command.CommandText = "INSERT INTO BearbeiterOptionen ( Kuerzel, OptionDisableAutoInfoInOPSearch, OptionFullscreen, OptionTwoScreensMode, OptionSkontoTage, OptionSkontoMonate, OptionSkontosatz, OptionOpenLastPoolOnStart, OptionCheckForUpdatesOnStartup, OptionCheckForDataOnStartup, OptionBuchenPoolViewColumns, OptionPoolManagementPoolViewColumns, OptionKassePoolViewColumns, OptionBankPoolViewColumns, OptionSearchResultsViewColumns, OptionKontoblattViewColumns, ContextEnterPercentInCent, ContextEnterAmountInCent, ContextAlwaysInSearchMode, ContextPeriodeOptions, ContextRAKAmountOptions, ContextRAKDateOptions, ContextRAKBelegNrOptions, ContextRAKCheckDuplicates, ContextRAKPersKontoOptions, ContextRAKSachKontoOptions, ContextRAKFaelligOptions, ContextRAKSkontoOptions, ContextRAKAskForSkonto, ContextGAKAmountOptions, ContextGAKDateOptions, ContextGAKBelegNrOptions, ContextGAKCheckDuplicates, ContextGAKPersKontoOptions, ContextGAKSachKontoOptions, ContextGAKFaelligOptions, ContextGAKSkontoOptions, ContextGAKAskForSkonto, ContextRVLAmountOptions, ContextRVLDateOptions, ContextRVLBelegNrOptions, ContextRVLCheckDuplicates, ContextRVLPersKontoOptions, ContextRVLSachKontoOptions, ContextRVLFaelligOptions, ContextRVLSkontoOptions, ContextRVLAskForSkonto, ContextGVLAmountOptions, ContextGVLDateOptions, ContextGVLBelegNrOptions, ContextGVLCheckDuplicates, ContextGVLPersKontoOptions, ContextGVLSachKontoOptions, ContextGVLFaelligOptions, ContextGVLSkontoOptions, ContextGVLAskForSkonto, ContextSonstigeAmountOptions, ContextSonstigeDateOptions, ContextSonstigeBelegNrOptions, ContextBankAmountOptions, ContextBankDateOptions, ContextBankBelegNrOptions, ContextBankCheckDuplicates, ContextBankKontoOptions, ContextKasseAmountOptions, ContextKasseDateOptions, ContextKasseBelegNrOptions, ContextKasseCheckDuplicates, ContextKasseKontoOptions, ContextEAAmountOptions, ContextEADateOptions, ContextEABelegNrOptions, ContextEACheckDuplicates, ContextEAKontoOptions, ContextBuchTextName, ContextBuchTextImportFile, OptionShowTooltips, OptionBruttoIsDefaultInSplit, ContextVollAmountOptions, ContextVollDateOptions, ContextVollBelegNrOptions, ContextVollKontoSollOptions, ContextVollKontoHabenOptions, ContextVollFaelligOptions, OptionBuchungsSeperatorX, OptionOPSeperatorX, OptionSearchSeperatorX, OptionPoolSeperatorX, OptionAutoAusziffern, OptionCurrencyExchangeEnabled, ContextBuchTextSplitOptions, OptionUseMontlyCurrencyExchange, ContextZahlungsDateOptions, OptionDisplayBankInterimSmallPoolForm, ContextOPAdjustPayDateAsDate, EnablePreScan, JumpToNextEntryOnSaveBank, LastDBoxOpend, OptionOPDebPayedWithInterim, OptionBeleganzeigeKontoblattPosition, SizeX, SizeY, Maximised, Minimised, LocationX, LocationY, SurveyID) VALUES (" + GetSqlString(hBearbeiter.Kuerzel) + ", " + GetSqlBoolean(hBearbeiter.OptionDisableAutoInfoInOPSearch) + ", " + GetSqlBoolean(hBearbeiter.OptionFullscreen) + ", " + GetSqlBoolean(hBearbeiter.OptionTwoScreensMode) + ", " + GetSqlInt32(hBearbeiter.OptionSkontoTage) + ", " + GetSqlInt32(hBearbeiter.OptionSkontoMonate) + ", " + GetSqlDecimal(hBearbeiter.OptionSkontosatz) + ", " + GetSqlBoolean(hBearbeiter.OptionOpenLastPoolOnStart) + ", " + GetSqlBoolean(hBearbeiter.OptionCheckForUpdatesOnStartup) + ", " + GetSqlBoolean(hBearbeiter.OptionCheckForDataOnStartup) + ", " + GetSqlString(hBearbeiter.OptionBuchenPoolViewColumns) + ", " + GetSqlString(hBearbeiter.OptionPoolManagementPoolViewColumns) + ", " + GetSqlString(hBearbeiter.OptionKassePoolViewColumns) + ", " + GetSqlString(hBearbeiter.OptionBankPoolViewColumns) + ", " + GetSqlString(hBearbeiter.OptionSearchResultsViewColumns) + ", " + GetSqlString(hBearbeiter.OptionKontoblattViewColumns) + ", " + GetSqlBoolean(hBearbeiter.ContextEnterPercentInCent) + ", " + GetSqlBoolean(hBearbeiter.ContextEnterAmountInCent) + ", " + GetSqlBoolean(hBearbeiter.ContextAlwaysInSearchMode) + ", " + GetSqlInt32(hBearbeiter.ContextPeriodeOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRAKAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRAKDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRAKBelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextRAKCheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextRAKPersKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRAKSachKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRAKFaelligOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRAKSkontoOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextRAKAskForSkonto) + ", " + GetSqlInt32(hBearbeiter.ContextGAKAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGAKDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGAKBelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextGAKCheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextGAKPersKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGAKSachKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGAKFaelligOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGAKSkontoOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextGAKAskForSkonto) + ", " + GetSqlInt32(hBearbeiter.ContextRVLAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRVLDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRVLBelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextRVLCheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextRVLPersKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRVLSachKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRVLFaelligOptions) + ", " + GetSqlInt32(hBearbeiter.ContextRVLSkontoOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextRVLAskForSkonto) + ", " + GetSqlInt32(hBearbeiter.ContextGVLAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGVLDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGVLBelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextGVLCheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextGVLPersKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGVLSachKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGVLFaelligOptions) + ", " + GetSqlInt32(hBearbeiter.ContextGVLSkontoOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextGVLAskForSkonto) + ", " + GetSqlInt32(hBearbeiter.ContextSonstigeAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextSonstigeDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextSonstigeBelegNrOptions) + ", " + GetSqlInt32(hBearbeiter.ContextBankAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextBankDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextBankBelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextBankCheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextBankKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextKasseAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextKasseDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextKasseBelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextKasseCheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextKasseKontoOptions) + ", " + GetSqlInt32(hBearbeiter.ContextEAAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextEADateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextEABelegNrOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextEACheckDuplicates) + ", " + GetSqlInt32(hBearbeiter.ContextEAKontoOptions) + ", " + GetSqlBoolean(hBearbeiter.ContextBuchTextName) + ", " + GetSqlBoolean(hBearbeiter.ContextBuchTextImportFile) + ", " + GetSqlBoolean(hBearbeiter.OptionShowTooltips) + ", " + GetSqlBoolean(hBearbeiter.OptionBruttoIsDefaultInSplit) + ", " + GetSqlInt32(hBearbeiter.ContextVollAmountOptions) + ", " + GetSqlInt32(hBearbeiter.ContextVollDateOptions) + ", " + GetSqlInt32(hBearbeiter.ContextVollBelegNrOptions) + ", " + GetSqlInt32(hBearbeiter.ContextVollKontoSollOptions) + ", " + GetSqlInt32(hBearbeiter.ContextVollKontoHabenOptions) + ", " + GetSqlInt32(hBearbeiter.ContextVollFaelligOptions) + ", " + GetSqlInt32(hBearbeiter.OptionBuchungsSeperatorX) + ", " + GetSqlInt32(hBearbeiter.OptionOPSeperatorX) + ", " + GetSqlInt32(hBearbeiter.OptionSearchSeperatorX) + ", " + GetSqlInt32(hBearbeiter.OptionPoolSeperatorX) + ", " + GetSqlBoolean(hBearbeiter.OptionAutoAusziffern) + ", " + GetSqlBoolean(hBearbeiter.OptionCurrencyExchangeEnabled) + ", " + GetSqlBoolean(hBearbeiter.ContextBuchTextSplitOptions) + ", " + GetSqlBoolean(hBearbeiter.OptionUseMontlyCurrencyExchange) + ", " + GetSqlInt32(hBearbeiter.ContextZahlungsDateOptions) + ", " + GetSqlBoolean(hBearbeiter.OptionDisplayBankInterimSmallPoolForm) + ", " + GetSqlInt32((int) hBearbeiter.ContextOPAdjustPayDateAsDate) + ", " + GetSqlBoolean(hBearbeiter.EnablePreScan) + ", " + GetSqlBoolean(hBearbeiter.JumpToNextEntryOnSaveBank) + ", " + GetSqlInt32(hBearbeiter.LastDBoxOpend) + ", " + GetSqlBoolean(hBearbeiter.OptionOPDebPayedWithInterim) + ", " + GetSqlString(hBearbeiter.OptionBeleganzeigeKontoblattPosition) + ", " + GetSqlInt32(hBearbeiter.SizeX) + ", " + GetSqlInt32(hBearbeiter.SizeY) + ", " + GetSqlBoolean(hBearbeiter.Maximised) + ", " + GetSqlBoolean(hBearbeiter.Minimised) + ", " + GetSqlInt32(hBearbeiter.LocationX) + ", " + GetSqlInt32(hBearbeiter.LocationY) + ", " + GetSqlInt32(hBearbeiter.SurveyID) + ")";
                                // If this insert fails, the rollback in the catch block restores
                                // the options row deleted just before.
                                command.ExecuteNonQuery();

                                // Same delete-then-insert replacement, here for the per-editor
                                // field skip flags, so each save leaves one FeldUeberspringen row
                                // for the key.
                                command.CommandText = "DELETE FROM FeldUeberspringen WHERE Kuerzel = " + GetSqlString(hBearbeiter.Kuerzel);
                                // As with the options delete, zero deleted rows is the normal
                                // result for a new editor.
                                command.ExecuteNonQuery();

                                // Stores the object's Skip* flags. The table columns have the same
                                // names without the Skip prefix: for example, SkipRAKBetrag goes
                                // into RAKBetrag and SkipBankErlaeuterung into BankErlaeuterung.
                                // Columns are grouped by the prefixes RAK, GAK, RVL, GVL,
                                // Sonstige, EA, Voll, Kasse and Bank. The value lines below must
                                // keep exactly that grouping and order, one line per column,
                                // because the values are matched to the columns only by position.
                                command.CommandText = "INSERT INTO FeldUeberspringen ( Kuerzel, RAKBetrag, RAKDatum, RAKBelegNr, RAKKundenNr, RAKFaellig, RAKFaelligSkonto, RAKErloeskonto, RAKSteuerProzent, RAKSteuer, RAKBuchungstext, RAKErlaeuterung, GAKBetrag, GAKDatum, GAKBelegNr, GAKKundenNr, GAKFaellig, GAKFaelligSkonto, GAKErloeskonto, GAKSteuerProzent, GAKSteuer, GAKBuchungstext, GAKErlaeuterung, RVLBetrag, RVLDatum, RVLBelegNr, RVLLieferntenNr, RVLFaellig, RVLFaelligSkonto, RVLKostenkonto, RVLSteuerProzent, RVLSteuer, RVLBuchungstext, RVLErlaeuterung, GVLBetrag, GVLDatum, GVLBelegNr, GVLLieferntenNr, GVLFaellig, GVLFaelligSkonto, GVLKostenkonto, GVLSteuerProzent, GVLSteuer, GVLBuchungstext, GVLErlaeuterung, SonstigeBetrag, SonstigeDatum, SonstigeBelegNr, SonstigeBuchungstext, SonstigeErlaeuterung, EADatum, EAZugang, EAAbgang, EAKonto, EABelegNr, EASteuerProzent, EASteuer, EABuchungstext, EAErlaeuterung, VollBetrag, VollKontoSoll, VollKontoHaben, VollSteuerProzent, VollBelegNr, VollDatum, VollFaellig, VollBuchungstext, VollErlaeuterung, KasseDatum, KasseZugang, KasseAbgang, KasseKonto, KasseBelegNr, KasseSteuerProzent, KasseSteuer, KasseBuchungstext, KasseErlaeuterung, BankDatum, BankZugang, BankAbgang, BankKonto, BankBelegNr, BankSteuerProzent, BankSteuer, BankBuchungstext, BankErlaeuterung ) VALUES (" +
                                                       GetSqlString(hBearbeiter.Kuerzel) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKBetrag) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKKundenNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKFaellig) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKFaelligSkonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKErloeskonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKSteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRAKErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKBetrag) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKKundenNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKFaellig) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKFaelligSkonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKErloeskonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKSteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGAKErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLBetrag) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLLieferntenNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLFaellig) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLFaelligSkonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLKostenkonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLSteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipRVLErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLBetrag) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLLieferntenNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLFaellig) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLFaelligSkonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLKostenkonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLSteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipGVLErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipSonstigeBetrag) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipSonstigeDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipSonstigeBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipSonstigeBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipSonstigeErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEADatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEAZugang) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEAAbgang) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEAKonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEABelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEASteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEASteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEABuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipEAErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollBetrag) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollKontoSoll) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollKontoHaben) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollFaellig) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipVollErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseZugang) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseAbgang) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseKonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseSteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipKasseErlaeuterung) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankDatum) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankZugang) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankAbgang) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankKonto) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankBelegNr) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankSteuerProzent) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankSteuer) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankBuchungstext) + ", " +
                                                       GetSqlBoolean(hBearbeiter.SkipBankErlaeuterung) + ")";
                                // A failure here rolls back the whole pass, including the main row
                                // change and the option rows written earlier.
                                command.ExecuteNonQuery();

                                // Clears the editor's allowed cash registers before they are
                                // rewritten from RightAllowedKassen. This delete always runs, so
                                // when the list is null or empty the editor ends up with no rows
                                // in BearbeiterKasse.
                                command.CommandText = "DELETE FROM BearbeiterKasse WHERE Kuerzel = " + GetSqlString(hBearbeiter.Kuerzel);
                                // Deleted rows are not counted; the table is simply emptied for
                                // this key.
                                command.ExecuteNonQuery();

                                // The same clearing for allowed banks. Both deletes run before
                                // either list is written, so the two lists are always replaced as
                                // a whole and never partly kept.
                                command.CommandText = "DELETE FROM BearbeiterBank WHERE Kuerzel = " + GetSqlString(hBearbeiter.Kuerzel);
                                // As above, the number of removed rows is not used.
                                command.ExecuteNonQuery();

                                #region Kassenrechter Speichern
                                // A null list is treated like an empty one: nothing is inserted.
                                // Because the delete above has already run, any previously stored
                                // cash register rights are removed.
                                if (hBearbeiter.RightAllowedKassen != null)
                                {
                                    // One insert per entry. The list is written as given, so
                                    // duplicate entries produce duplicate insert statements, and
                                    // only Kuerzel and Kasse are stored, so the list order is not
                                    // kept.
                                    foreach (var item in hBearbeiter.RightAllowedKassen)
                                    {
                                        // Each item is written as an int into the Kasse column,
                                        // paired with the editor key. Example: RightAllowedKassen
                                        // holding 3 and 7 yields two inserts, one with Kasse 3 and
                                        // one with Kasse 7.
                                        command.CommandText = "INSERT INTO BearbeiterKasse (Kuerzel, Kasse) VALUES (" +
                                                              GetSqlString(hBearbeiter.Kuerzel) + ", " + GetSqlInt32(item) + ")";
                                        // The inserts run one by one inside the transaction, so a
                                        // failure on the second item also rolls back the first.
                                        command.ExecuteNonQuery();
                                    }
                                }
                                #endregion

                                #region Bankrechte speichern
                                // Same handling as for cash registers: a null list inserts
                                // nothing, and the delete above has already removed any earlier
                                // bank rights.
                                if (hBearbeiter.RightAllowedBanken != null)
                                {
                                    // One insert per entry in the order given, with duplicates
                                    // written again as separate statements.
                                    foreach (var item in hBearbeiter.RightAllowedBanken)
                                    {
                                        // Each item is stored as an int in the Bank column
                                        // together with the editor key. Example: entries 1 and 4
                                        // produce two rows, Bank 1 and Bank 4.
                                        command.CommandText = "INSERT INTO BearbeiterBank (Kuerzel, Bank) VALUES (" +
                                                                GetSqlString(hBearbeiter.Kuerzel) + ", " + GetSqlInt32(item) + ")";
                                        // Runs inside the same transaction as everything before,
                                        // so the bank rows become visible to others only together
                                        // with the rest of the save.
                                        command.ExecuteNonQuery();
                                    }
                                }
                                #endregion

                                // Commits every statement of this pass at once; until this point
                                // nothing written in the pass is committed.
                                transaction.Commit();
                                // The loop is left only after the commit, so control reaches the
                                // IsDirty reset at the end of the method only on success.
                                break; //verlassen der Retry-Schleife
                            }
                            catch (Exception ex)
                            {
                                // Logs the SQL text that was current when the exception occurred.
                                // Since CommandText is replaced before each statement, this is
                                // normally the failing statement, with all its spliced-in values.
                                UtilCol.Log.WriteMessage("Exception caused on command: \n\n" + command.CommandText);
                                // Separator line so that consecutive failures from several passes
                                // can be told apart in the log.
                                UtilCol.Log.WriteMessage("===============================");
                                // The rollback happens before the retry decision, so the next pass
                                // starts without the partial deletes and inserts of this one. The
                                // next pass repeats the existence probe and may take the other
                                // branch if the stored rows have changed meanwhile.
                                transaction.Rollback();
                                // RetryAfterSQLFailed receives the exception and decides whether
                                // the whole sequence runs again. On continue, leaving the using
                                // blocks disposes this transaction and command, and new ones are
                                // created at the top of the loop on the same connection.
                                if (RetryAfterSQLFailed(ex))
                                    continue;
                                // This passes on any failure that RetryAfterSQLFailed does
                                // not accept for a retry. The transaction has already been rolled
                                // back at this point.
                                throw;
                            }
                        }
                    }
                }

            }

            // Reached only after the loop has been left by break, that is after a commit, and
            // after the connection has been closed. When an exception propagates, this line is
            // skipped, IsDirty keeps its previous value and the object still counts as unsaved.
            hBearbeiter.IsDirty = false;
        }
        #endregion


        #endregion
    }
}
