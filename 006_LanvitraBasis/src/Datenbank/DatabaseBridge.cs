using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Mahnen;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis
{
    /// <summary>
    /// The databases of one client (AppContext.Context.DBContext): the pool database, the yearly
    /// ledger exports, the cash book and the machine options. Datenbank.Basis.AdoNetDB implements
    /// it for ADO.NET, AdoNetSQLite for SQLite files.
    /// </summary>
    public abstract partial class DatabaseBridge
    {
        /// <summary>
        /// Database kinds the layer knows; only SQLite has a backend.
        /// </summary>
        public enum SupportedDbTypes
        {
            SQLite,
            Access,
            MySQL
        }

        /// <summary>
        /// The databases are plain SQLite without a password (no encryption codec, no key).
        /// </summary>
        public static readonly bool NoCrypt = true;

        /// <summary>Schema version of the pool database.</summary>
        public static readonly int DBVersionPool = 155;

        /// <summary>Schema version of the cash-book database.</summary>
        public static readonly int DBVersionKasse = 2;

        #region State shared by the implementations

        protected string m_strName;
        protected string m_strFilialName;
        /// <summary>The newest ledger year (fibu&lt;year&gt;) opened.</summary>
        protected int m_iLastFibuDbYear;
        protected Dictionary<string, string> m_cachedINIEinträge;
        protected Dictionary<int, List<Debitor>> m_cachedDebitors;
        protected DateTime? m_DebitorCacheTimestamp;
        protected Dictionary<string, int> m_CurrentFibuYearPerioden;

        #endregion

        #region Client, database kind, maintenance

        public abstract string Name { get; }
        public abstract string FilialName { get; }
        public abstract string MandantPath { get; }
        public abstract SupportedDbTypes UsedDbType();
        public abstract bool UseFilialNameInLogin();
        public abstract List<int> GetAvailableFibuYears();
        public abstract bool ReOpenFiBuDB();
        public abstract bool IsDBVersionUpToDate();
        public abstract bool IsKDBVersionUpToDate();
        public abstract bool ReorganizeDB();
        public abstract bool ReorganizeKassenDB();
        public abstract bool ConvertDBToServer(string dbPath);
        public abstract void ClearPoolDBFailure(string dbPath);
        public abstract bool RetryAfterSQLFailed(Exception exe);
        public abstract bool CheckIfTableExists(string strTableName);
        public abstract bool CheckIfTableExists(string strTableName, DbConnection hDbCon);
        public abstract bool CheckIfColumnExists(string strTableName, string strColumnName);
        public abstract bool CheckIfColumnExists(string strTableName, string strColumnName, DbConnection hDbCon);
        public abstract void AlterTableAdd(DbConnection con, string table, Tuple<string, string> column);
        public abstract void AlterColumn(DbConnection con, string table, Tuple<string, string> column);
        public abstract void AlterTableRemove(DbConnection con, string table, string column);
        public abstract void AlterCreateTable(DbConnection con, string table);
        public abstract void AlterTableAddPK(DbConnection con, string table, List<string> columns);
        public abstract void AlterTableRemovePK(DbConnection con, string table);
        public abstract void SetLastChangeMade(DbWatchType type);
        public abstract void ChangeCustomerID(string strNewID);
        public abstract void SetSysPassword(string strPW);
        public abstract void UpdateBankData(string strFileName);
        public abstract List<BankData> GetBankData(string strFilter);

        #endregion

        #region Ledger (FiBu) information

        public abstract Mandant GetMandant();
        public abstract Objekte.Office GetOffice();
        public abstract Finanzamt GetFinanzamt();
        public abstract string GetINI(string key);
        public abstract string GetFibuVersion();
        public abstract string GetFibuEMailMandant(string iD24ID);
        public abstract void ResetFibuMandantEMail(string strD24ID);
        public abstract LinkedList<string> GetFibuFilialAuswertungen(int iYear, int iD24ID);
        public abstract string GetLandFromKuerzel(string LK);
        public abstract string GetScheckAbsender();
        public abstract List<DocFibu> GetDocFibu(int iYear);
        public abstract bool FiBuBuchtQuartal();
        public abstract bool FibuIsAustria();
        public abstract bool FibuIsSwitzerland();
        public abstract bool AllowVollerfassung();
        public abstract bool AllowFIBUTextAdvices();
        public abstract bool SearchFullTextAvailable();
        public abstract bool KTRequired();
        public abstract bool IsUStVeranlagung();
        public abstract bool IsUStVeranlagungErwerb();
        public abstract bool UStVeranlagung(string strYear);
        public abstract bool UStVeranlagungEUErwerb(string strYear);
        public abstract Dictionary<string, int> GetAllPerioden();
        public abstract int GetMonthYearFromPeriode(string strPeriode);
        public abstract int GetMonthYearFromPeriode(int iYear, int iMonth);
        public abstract int GetPeriodeFromMonthYear(int iYear, int iMonth);
        public abstract int GetFirstAvailableFibuPeriodeYear();
        public abstract int GetLastAvailableFibuPeriodeYear();
        public abstract bool IsPeriodeClosed(int iMonat);
        public abstract void ClosePeriode(int iMonat, bool bClose);
        public abstract void OpenPerioden(string[] arrayPerioden);
        public abstract int GetBuchungsAnzahlInFiBu(int iYear, int iMonth);
        public abstract List<string> GetValidTaxValueStrings();
        public abstract decimal? GetTaxPercentage(Sachkonto hKonto);
        public abstract int GetEAInterimsKonto();
        public abstract int GetEBWertKonto();
        public abstract decimal GetFibuStartSaldo(int iKonto, DateTime? dtFrom);
        public abstract decimal GetPoolStartSaldo(int iKonto, DateTime? dtFrom);
        public abstract decimal GetFinanzkontoSaldoStart(int iKonto, int iMonth, int iYear);
        public abstract Kontenrahmen GetKontenrahmen();

        #endregion

        #region Users and options

        public abstract LinkedList<Bearbeiter> GetBearbeiter();
        public abstract void GetBearbeiter(Bearbeiter hBearbeiter, string strKuerzel);
        public abstract void SaveBearbeiter(Bearbeiter hBearbeiter);
        public abstract void DeleteBearbeiter(Bearbeiter hBearbeiter);
        public abstract bool UpdateUsers(string strMandantID);
        public abstract AdministratorOptions GetAdminOptions();
        public abstract void SaveAdminOptions(AdministratorOptions options);
        public abstract ApplicationOptions GetApplicationOptions();
        public abstract void SaveApplicationOptions(Options hOptions);
        public abstract Dictionary<int, Dictionary<string, string>> GetOCRSettings();
        public abstract int GetOnlineAPID24Konto(int KontoID, int APIType);
        public abstract bool SetOnlineAPIKontoToD24(int KontoID, int D24KontoID, int APIType);
        public abstract OnlineAPISettings GetOnlineAPISettings(int iAPIType);
        public abstract void SaveOnlineAPISettings(OnlineAPISettings settings);
        public abstract bool IsOnlineAPIRechnungImp(string strID, int iAPIType);
        public abstract void SaveOnlineAPIRechnung(string strID, int iAPIType);
        public abstract bool IsSmallInvoiceRechImported(int iID);
        public abstract void SaveSmallInvoiceRechImport(int iID);
        public abstract int? GetD24DebForSmallInvoice(int iSmallInvoiceID);
        public abstract void SetD24DebForSmallInvoice(int iSmallInvoiceID, int iDebitor);
        public abstract HotlineInfo GetHotlineInfo();
        public abstract void SaveHotlineInfo(HotlineInfo hInfo);

        #endregion

        #region Pools

        public abstract LinkedList<Pool> GetPools();
        public abstract Pool GetPool(int _iID);
        public abstract void SavePool(Pool hPool);
        public abstract void SavePoolThreadSafe(Pool hPool);
        public abstract void DeletePool(Pool hPool);
        public abstract void OpenPools(string[] arrayPools);
        public abstract void DeleteAllReceivedPools();
        public abstract int CreateStammdatenPool();
        public abstract int GetCurrentStammdatenPoolID();
        public abstract void CloseStammdatenPool();
        public abstract void DeleteStammdatenPool(int iID);
        public abstract int GetBuchungsAnzahl(int iPoolID);
        public abstract Tuple<int, int> GetOCRStatusBuchungsAnzahl(int iPoolID);
        public abstract bool IsFinanzkontoUsedInPool(int iKonto, int iPoolID);
        public abstract void FreeKonto(int iKonto, int iPoolID, int iMonat);

        #endregion

        #region Bookings

        public abstract LinkedList<Buchung> GetBuchungen(int iPoolID);
        public abstract void SaveBuchung(Buchung hBuchung);
        public abstract void ReloadBuchung(Buchung hBuchung);
        public abstract void DeleteBuchung(Buchung hBuchung);
        public abstract Buchung GetBuchung(int iID);
        public abstract Buchung GetFiBuBuchung(string strPeriode, int iYear, int iBuchNr);
        public abstract Dictionary<int, string> GetBuchungAndImportGUID(int iPoolID);
        public abstract LinkedList<string> GetNebendokumentPages(int iPoolID);
        public abstract DateTime? GetDateOfLastBuchungInPool(int iPoolID);
        public abstract decimal? GetBestandOfLastBuchungInPool(int iPoolID);
        public abstract bool CheckDuplicateRefNr(int iBuchungsID, string strRefNr, int iYear);
        public abstract bool CheckDuplicateBelegNumber(int iBuchungsID, int iKonto, bool bIstHabenNichtSoll, string strBelegNummer);
        public abstract bool HBCIBuchungMD5Exists(Buchung hBuchung, string strBuchungMD5, HausbankKonto hBank);
        public abstract bool SetHBCIBuchungMD5(Buchung hBuchung, string strBuchungMD5, HausbankKonto hbank);
        public abstract SortableBindingList<KontoBuchung> SearchBuchungen(int? iKonto, DateTime? dateFrom, DateTime? dateTo, decimal? decAmountFrom, decimal? decAmountTo, string strNummer, string strBuchText, string strFullText, bool bDebitorOnly, bool bKreditorOnly, bool bWithBelegeOnly, bool bHidePayments, bool bSelectTop100Only);
        public abstract SortableBindingList<KontoBuchung> SearchBuchungenGlobal(string Betrag, string Datum, string Belegnummer, string Buchungstext, string Volltext, string searchTarget);
        public abstract SortableBindingList<KontoBuchung> SearchPeriodenBuchung(int? iKonto, string periode, bool toPeriode);
        public abstract LinkedList<Template> GetTemplates();
        public abstract void SaveTemplates(LinkedList<Template> listTemplates);
        public abstract void UpdateTemplates(string strMandantID);
        public abstract DataSet GetKassenPoolDataSet(Pool hPool);
        public abstract DataSet GetKassenPoolDataSet(Pool hPool, int laufendeNr);
        public abstract DataSet GetKontoauszugPoolDataSet(HausbankKonto hBank, LinkedList<Buchung> hBuchungen);

        #endregion

        #region Accounts

        public abstract Sachkonto GetSachkonto(int iKonto);
        public abstract SortableBindingList<Sachkonto> GetSachkonten(KontoType type, string strFilter, bool bVorjahr);
        public abstract SortableBindingList<SachkontoAutotext> GetSachkontoAutotexte(int iKonto, bool bHabenNichtSoll);
        public abstract Konto GetNextUsedKonto(int iKonto);
        public abstract Konto GetPreviousUsedKonto(int iKonto);
        public abstract int GetNextFreeKonto(KontoType type);
        public abstract Debitor GetDebitor(int iID);
        public abstract List<Debitor> GetDebitors(int year, bool update);
        public abstract List<Debitor> GetDebitorList(List<int> listiID);
        public abstract SortableBindingList<Debitor> GetDebitoren(string strFilter = null);
        public abstract Konto GetNextDebitor(int iKonto);
        public abstract Konto GetPreviousDebitor(int iKonto);
        public abstract DebitorSEPAMandat GetDebitorSEPAMandat(string strMandatReferenz, int iDebitorKonto);
        public abstract void SaveDebitor(Debitor hDebitor);
        public abstract void SaveDebitorSEPAMandat(Debitor hDebitor, bool bNew);
        public abstract Kreditor GetKreditor(int iID);
        public abstract List<Kreditor> GetKreditorList(List<int> listiID);
        public abstract SortableBindingList<Kreditor> GetKreditoren(string strFilter = null);
        public abstract void SaveKreditor(Kreditor hKreditor);
        public abstract SortableBindingList<Kontiervorschlag> GetKontiervorschlaege(int iKonto);
        public abstract void SaveKontiervorschlaege(int iKonto, SortableBindingList<Kontiervorschlag> listVorschlaege);
        public abstract List<Kostenstelle> GetKostenstellen(bool bNoGroups);
        public abstract List<Kostenstelle> GetKostentraeger(bool bNoGroups);
        public abstract void SaveKostenstellen(SortableBindingList<Kostenstelle> list);
        public abstract void SaveKostentraeger(SortableBindingList<Kostenstelle> list);
        public abstract List<HausbankKonto> GetHausbanken();
        public abstract LinkedList<int> GetBankkonten();
        public abstract List<KasseKonto> GetKasseKonten();
        public abstract LinkedList<int> GetKassekonten();
        public abstract KasseKonto GetKasseKonto(int iSachkonto);
        public abstract void SaveKasseKonto(KasseKonto hKasse);
        public abstract int UpdateKassenLastNumbersReturn(string strYear, int iKasseID);
        public abstract void SaveLastCheckNr(int iBankID, int iCheckNumber);
        public abstract List<Waehrung> GetCurrencyRates();
        public abstract void SetCurrencyRate(Waehrung hWaehrung);
        public abstract void SetCurrencyRates(IList<Waehrung> hWaehrungsList);

        #endregion

        #region Cash book

        public abstract KassenbuchBuchung GetKassenbuchBuchung(int iPoolBuchungID);
        public abstract LinkedList<KassenbuchBuchung> GetKassenbuchBuchungen(int iYear, int iMonth, int iKasse);
        public abstract LinkedList<KassenbuchBuchung> GetDeletedKassenbuchBuchungen(int iYear, int iMonth);
        public abstract bool ExistingKassenbuchBuchungenForKasse(int iSachkonto);
        public abstract void SaveKassenbuchBuchung(KassenbuchBuchung hBuchung);
        public abstract void DeleteKassenbuchBuchung(KassenbuchBuchung hBuchung, string strGeloeschtVon, DateTime dtGeloeschtUm);
        public abstract decimal GetKassenbuchBestand(int iKasse, DateTime dtVor);
        public abstract void InsertKassenbuchHistory(KassenbuchHistory history);
        public abstract LinkedList<KassenbuchHistory> GetKassenbuchHistoryList(int KassenBuchungID);
        public abstract KassenbuchHistory GetKassenbuchHistory(int KassenBuchungID);

        #endregion

        #region Open items, dunning, VAT returns

        public abstract SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetOPDict(bool bDebitorNotKreditor, int iFromID, int iToID);
        public abstract SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetArchivOPDict(bool bDebitorNotKreditor);
        public abstract DataSet GetOPHelpTableDataSet(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, LinkedList<UStVA> listUStVA, bool bDebitorNotKreditor, bool bMahnung, bool bWithFees);
        public abstract Dictionary<decimal, decimal> GetOPZusammenSplit(OP hOP);
        public abstract int GetPoolIDofOP(OP hOP);
        public abstract void MarkAsAusgeziffert(OP hOP);
        public abstract void MarkAsAusgeziffert(LinkedList<OP> listOPs, Buchung hBuchung, int iPoolID);
        public abstract void MarkAsPayed(OP hOP);
        public abstract void UnMarkAsPayed(OP hOP);
        public abstract void SaveOPMerge(OP hOP, LinkedList<OP> listOPs, Dictionary<decimal, decimal> dictSplit);
        public abstract List<OPFilter> GetOPFilter(bool bDebitorNotKreditor);
        public abstract void SaveOPFilter(OPFilter filter);
        public abstract void DeleteOPFilter(OPFilter filter);
        public abstract SortedList<string, Mahntext> GetMahntexte();
        public abstract void SaveMahntexte(SortedList<string, Mahntext> list);
        public abstract DataSet GetMahntextTableDataSet();
        public abstract MahntextPosition GetMahntextPosition();
        public abstract void SaveMahntextPosition(MahntextPosition hMP);
        public abstract decimal[] GetMahngebuehren();
        public abstract decimal[] GetMahnzinsen();
        public abstract List<UStVA> GetUStVAforYear(int year);
        public abstract UStVA GetUStVA(string strYear, string strMonth, int iID);
        public abstract void SaveUStVA(UStVA hUStVA);
        public abstract void AddUStVAOP(UStVA hUStVA);
        public abstract void DeleteUStVAOP(UStVA hUStVA);
        public abstract LinkedList<UStVA> GetUStVAOPs();

        #endregion
    }
}
