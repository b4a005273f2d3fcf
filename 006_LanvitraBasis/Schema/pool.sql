-- Schema of the pool database (template empty.db3, copied to <client>/pool.db3).
-- Reconstructed from the SQL of the data layer (src/Datenbank) and the properties of the
-- objects it reads and writes. SQLite; together with empty.sql it makes empty.db3.
-- Value conventions as the code writes them: booleans 0/1, dates as text 'yyyy-MM-ddTHH:mm:ss',
-- decimals as text with '.', periods (Monat) as yyyymm, Kuerzel = the user's short name.

-- Client options (one row), Optionen of GetApplicationOptions/SaveApplicationOptions.
CREATE TABLE Optionen (
    ArchivPath VARCHAR(255),
    PoolArchivPath VARCHAR(255),
    OfficeID VARCHAR(20),
    MandantID VARCHAR(20),
    MandantCode VARCHAR(20),
    AllowAllAsErloeskonto BOOLEAN NOT NULL DEFAULT 0,
    AllowAllAsKostenkonto BOOLEAN NOT NULL DEFAULT 0,
    AutoPaymentBlock BOOLEAN NOT NULL DEFAULT 0,
    WarnMissingKSKT BOOLEAN NOT NULL DEFAULT 0,
    SEPAGlaeubigerID VARCHAR(50),
    SEPAVersion INTEGER NOT NULL DEFAULT 0,
    SEPAUseNoBtchBook BOOLEAN NOT NULL DEFAULT 0,
    SEPAVerwendungszweckZeile VARCHAR(255),
    SmallinvoiceLastPool INTEGER NOT NULL DEFAULT 0,
    UseSmallInvoiceService BOOLEAN NOT NULL DEFAULT 0,
    SmallInvoiceAPIToken VARCHAR(255),
    EAKonto INTEGER NOT NULL DEFAULT 0,
    OPRatingPoints INTEGER,
    AllowMultiBankPoolInMonth BOOLEAN NOT NULL DEFAULT 0,
    MandantEMail VARCHAR(255)
);

-- Options of the administrator, one row per property of AdministratorOptions.
CREATE TABLE AdminOptions (
    Name VARCHAR(100) NOT NULL,
    ValueString TEXT,
    ValueInt INTEGER,
    ValueBool BOOLEAN,
    ValueDateTime DATETIME
);

-- Users (Bearbeiter), their options, skipped input fields and allowed cash/bank accounts.
CREATE TABLE Bearbeiter (
    Kuerzel VARCHAR(10) NOT NULL,
    Passwort VARCHAR(64),
    Name VARCHAR(255),
    RightRechnungAnKunde BOOLEAN NOT NULL DEFAULT 0,
    RightGutschriftAnKunde BOOLEAN NOT NULL DEFAULT 0,
    RightRechnungVonLieferant BOOLEAN NOT NULL DEFAULT 0,
    RightGutschriftVonLieferant BOOLEAN NOT NULL DEFAULT 0,
    RightSonstigeBuchungen BOOLEAN NOT NULL DEFAULT 0,
    RightKassenbuch BOOLEAN NOT NULL DEFAULT 0,
    RightBank BOOLEAN NOT NULL DEFAULT 0,
    RightScanKontoauszug BOOLEAN NOT NULL DEFAULT 0,
    RightImportBank BOOLEAN NOT NULL DEFAULT 0,
    RightImportFaktura BOOLEAN NOT NULL DEFAULT 0,
    RightSplit BOOLEAN NOT NULL DEFAULT 0,
    RightKSt BOOLEAN NOT NULL DEFAULT 0,
    RightCreateKSt BOOLEAN NOT NULL DEFAULT 0,
    RightCreateBuchungstexte BOOLEAN NOT NULL DEFAULT 0,
    RightCreateKunden BOOLEAN NOT NULL DEFAULT 0,
    RightCreateLieferanten BOOLEAN NOT NULL DEFAULT 0,
    RightCreateKassen BOOLEAN NOT NULL DEFAULT 0,
    RightCreateSonstigeKonten BOOLEAN NOT NULL DEFAULT 0,
    RightCreatePool BOOLEAN NOT NULL DEFAULT 0,
    RightPoolsVerknuepfen BOOLEAN NOT NULL DEFAULT 0,
    RightPoolsSchliessen BOOLEAN NOT NULL DEFAULT 0,
    RightPoolsSenden BOOLEAN NOT NULL DEFAULT 0,
    RightPoolsLoeschen BOOLEAN NOT NULL DEFAULT 0,
    RightPoolsBearbeiten BOOLEAN NOT NULL DEFAULT 0,
    RightCreateBearbeiter BOOLEAN NOT NULL DEFAULT 0,
    RightDatenEmpfangen BOOLEAN NOT NULL DEFAULT 0,
    RightAuswertungenSehen BOOLEAN NOT NULL DEFAULT 0,
    RightListenSehen BOOLEAN NOT NULL DEFAULT 0,
    RightKassenSehen BOOLEAN NOT NULL DEFAULT 0,
    RightUStVA BOOLEAN NOT NULL DEFAULT 0,
    RightSearch BOOLEAN NOT NULL DEFAULT 0,
    RightAllSearch BOOLEAN NOT NULL DEFAULT 0,
    RightSearchPayments BOOLEAN NOT NULL DEFAULT 0,
    RightOPKunden BOOLEAN NOT NULL DEFAULT 0,
    RightOPMahn BOOLEAN NOT NULL DEFAULT 0,
    RightOPEinzug BOOLEAN NOT NULL DEFAULT 0,
    RightOPLieferanten BOOLEAN NOT NULL DEFAULT 0,
    RightOPPay BOOLEAN NOT NULL DEFAULT 0,
    RightOPViewPayments BOOLEAN NOT NULL DEFAULT 0,
    RightAllKassen BOOLEAN NOT NULL DEFAULT 0,
    RightAllBanken BOOLEAN NOT NULL DEFAULT 0,
    RightOPViewArchiv BOOLEAN NOT NULL DEFAULT 0,
    LastMenuID BYTE NOT NULL DEFAULT 0,
    LastSubMenuID BYTE NOT NULL DEFAULT 0,
    ShowUnusedKonten BOOLEAN NOT NULL DEFAULT 0,
    Rights TEXT,
    OnlyDBoxErfassung BOOLEAN NOT NULL DEFAULT 0,
    WithDBoxErfassung BOOLEAN NOT NULL DEFAULT 0,
    CanSendDBox BOOLEAN NOT NULL DEFAULT 0,
    CanDistributeDBox BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (Kuerzel)
);

CREATE TABLE BearbeiterOptionen (
    Kuerzel VARCHAR(10) NOT NULL,
    OptionDisableAutoInfoInOPSearch BOOLEAN NOT NULL DEFAULT 0,
    OptionFullscreen BOOLEAN NOT NULL DEFAULT 0,
    OptionTwoScreensMode BOOLEAN NOT NULL DEFAULT 0,
    OptionSkontoTage INTEGER NOT NULL DEFAULT 0,
    OptionSkontoMonate INTEGER NOT NULL DEFAULT 0,
    OptionSkontosatz DECIMAL,
    OptionOpenLastPoolOnStart BOOLEAN NOT NULL DEFAULT 0,
    OptionCheckForUpdatesOnStartup BOOLEAN NOT NULL DEFAULT 0,
    OptionCheckForDataOnStartup BOOLEAN NOT NULL DEFAULT 0,
    OptionBuchenPoolViewColumns TEXT,
    OptionPoolManagementPoolViewColumns TEXT,
    OptionKassePoolViewColumns TEXT,
    OptionBankPoolViewColumns TEXT,
    OptionSearchResultsViewColumns TEXT,
    OptionKontoblattViewColumns TEXT,
    ContextEnterPercentInCent BOOLEAN NOT NULL DEFAULT 0,
    ContextEnterAmountInCent BOOLEAN NOT NULL DEFAULT 0,
    ContextAlwaysInSearchMode BOOLEAN NOT NULL DEFAULT 0,
    ContextPeriodeOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKCheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextRAKPersKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKSachKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKFaelligOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKSkontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextRAKAskForSkonto BOOLEAN NOT NULL DEFAULT 0,
    ContextGAKAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKCheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextGAKPersKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKSachKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKFaelligOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKSkontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextGAKAskForSkonto BOOLEAN NOT NULL DEFAULT 0,
    ContextRVLAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLCheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextRVLPersKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLSachKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLFaelligOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLSkontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextRVLAskForSkonto BOOLEAN NOT NULL DEFAULT 0,
    ContextGVLAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLCheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextGVLPersKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLSachKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLFaelligOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLSkontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextGVLAskForSkonto BOOLEAN NOT NULL DEFAULT 0,
    ContextSonstigeAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextSonstigeDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextSonstigeBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextBankAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextBankDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextBankBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextBankCheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextBankKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextKasseAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextKasseDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextKasseBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextKasseCheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextKasseKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextEAAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextEADateOptions INTEGER NOT NULL DEFAULT 0,
    ContextEABelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextEACheckDuplicates BOOLEAN NOT NULL DEFAULT 0,
    ContextEAKontoOptions INTEGER NOT NULL DEFAULT 0,
    ContextBuchTextName BOOLEAN NOT NULL DEFAULT 0,
    ContextBuchTextImportFile BOOLEAN NOT NULL DEFAULT 0,
    OptionShowTooltips BOOLEAN NOT NULL DEFAULT 0,
    OptionBruttoIsDefaultInSplit BOOLEAN NOT NULL DEFAULT 0,
    ContextVollAmountOptions INTEGER NOT NULL DEFAULT 0,
    ContextVollDateOptions INTEGER NOT NULL DEFAULT 0,
    ContextVollBelegNrOptions INTEGER NOT NULL DEFAULT 0,
    ContextVollKontoSollOptions INTEGER NOT NULL DEFAULT 0,
    ContextVollKontoHabenOptions INTEGER NOT NULL DEFAULT 0,
    ContextVollFaelligOptions INTEGER NOT NULL DEFAULT 0,
    OptionBuchungsSeperatorX INTEGER NOT NULL DEFAULT 0,
    OptionOPSeperatorX INTEGER NOT NULL DEFAULT 0,
    OptionSearchSeperatorX INTEGER NOT NULL DEFAULT 0,
    OptionPoolSeperatorX INTEGER NOT NULL DEFAULT 0,
    OptionAutoAusziffern BOOLEAN NOT NULL DEFAULT 0,
    OptionCurrencyExchangeEnabled BOOLEAN NOT NULL DEFAULT 0,
    ContextBuchTextSplitOptions BOOLEAN NOT NULL DEFAULT 0,
    OptionUseMontlyCurrencyExchange BOOLEAN NOT NULL DEFAULT 0,
    ContextZahlungsDateOptions INTEGER NOT NULL DEFAULT 0,
    OptionDisplayBankInterimSmallPoolForm BOOLEAN NOT NULL DEFAULT 0,
    ContextOPAdjustPayDateAsDate INTEGER NOT NULL DEFAULT 0,
    EnablePreScan BOOLEAN NOT NULL DEFAULT 0,
    JumpToNextEntryOnSaveBank BOOLEAN NOT NULL DEFAULT 0,
    LastDBoxOpend INTEGER,
    OptionOPDebPayedWithInterim BOOLEAN NOT NULL DEFAULT 0,
    OptionBeleganzeigeKontoblattPosition VARCHAR(50),
    SizeX INTEGER NOT NULL DEFAULT 0,
    SizeY INTEGER NOT NULL DEFAULT 0,
    Maximised BOOLEAN NOT NULL DEFAULT 0,
    Minimised BOOLEAN NOT NULL DEFAULT 0,
    LocationX INTEGER NOT NULL DEFAULT 0,
    LocationY INTEGER NOT NULL DEFAULT 0,
    SurveyID INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE FeldUeberspringen (
    Kuerzel VARCHAR(10) NOT NULL,
    RAKBetrag BOOLEAN NOT NULL DEFAULT 0,
    RAKDatum BOOLEAN NOT NULL DEFAULT 0,
    RAKBelegNr BOOLEAN NOT NULL DEFAULT 0,
    RAKKundenNr BOOLEAN NOT NULL DEFAULT 0,
    RAKFaellig BOOLEAN NOT NULL DEFAULT 0,
    RAKFaelligSkonto BOOLEAN NOT NULL DEFAULT 0,
    RAKErloeskonto BOOLEAN NOT NULL DEFAULT 0,
    RAKSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    RAKSteuer BOOLEAN NOT NULL DEFAULT 0,
    RAKBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    RAKErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    GAKBetrag BOOLEAN NOT NULL DEFAULT 0,
    GAKDatum BOOLEAN NOT NULL DEFAULT 0,
    GAKBelegNr BOOLEAN NOT NULL DEFAULT 0,
    GAKKundenNr BOOLEAN NOT NULL DEFAULT 0,
    GAKFaellig BOOLEAN NOT NULL DEFAULT 0,
    GAKFaelligSkonto BOOLEAN NOT NULL DEFAULT 0,
    GAKErloeskonto BOOLEAN NOT NULL DEFAULT 0,
    GAKSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    GAKSteuer BOOLEAN NOT NULL DEFAULT 0,
    GAKBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    GAKErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    RVLBetrag BOOLEAN NOT NULL DEFAULT 0,
    RVLDatum BOOLEAN NOT NULL DEFAULT 0,
    RVLBelegNr BOOLEAN NOT NULL DEFAULT 0,
    RVLLieferntenNr BOOLEAN NOT NULL DEFAULT 0,
    RVLFaellig BOOLEAN NOT NULL DEFAULT 0,
    RVLFaelligSkonto BOOLEAN NOT NULL DEFAULT 0,
    RVLKostenkonto BOOLEAN NOT NULL DEFAULT 0,
    RVLSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    RVLSteuer BOOLEAN NOT NULL DEFAULT 0,
    RVLBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    RVLErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    GVLBetrag BOOLEAN NOT NULL DEFAULT 0,
    GVLDatum BOOLEAN NOT NULL DEFAULT 0,
    GVLBelegNr BOOLEAN NOT NULL DEFAULT 0,
    GVLLieferntenNr BOOLEAN NOT NULL DEFAULT 0,
    GVLFaellig BOOLEAN NOT NULL DEFAULT 0,
    GVLFaelligSkonto BOOLEAN NOT NULL DEFAULT 0,
    GVLKostenkonto BOOLEAN NOT NULL DEFAULT 0,
    GVLSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    GVLSteuer BOOLEAN NOT NULL DEFAULT 0,
    GVLBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    GVLErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    SonstigeBetrag BOOLEAN NOT NULL DEFAULT 0,
    SonstigeDatum BOOLEAN NOT NULL DEFAULT 0,
    SonstigeBelegNr BOOLEAN NOT NULL DEFAULT 0,
    SonstigeBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    SonstigeErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    EADatum BOOLEAN NOT NULL DEFAULT 0,
    EAZugang BOOLEAN NOT NULL DEFAULT 0,
    EAAbgang BOOLEAN NOT NULL DEFAULT 0,
    EAKonto BOOLEAN NOT NULL DEFAULT 0,
    EABelegNr BOOLEAN NOT NULL DEFAULT 0,
    EASteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    EASteuer BOOLEAN NOT NULL DEFAULT 0,
    EABuchungstext BOOLEAN NOT NULL DEFAULT 0,
    EAErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    VollBetrag BOOLEAN NOT NULL DEFAULT 0,
    VollKontoSoll BOOLEAN NOT NULL DEFAULT 0,
    VollKontoHaben BOOLEAN NOT NULL DEFAULT 0,
    VollSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    VollBelegNr BOOLEAN NOT NULL DEFAULT 0,
    VollDatum BOOLEAN NOT NULL DEFAULT 0,
    VollFaellig BOOLEAN NOT NULL DEFAULT 0,
    VollBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    VollErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    KasseDatum BOOLEAN NOT NULL DEFAULT 0,
    KasseZugang BOOLEAN NOT NULL DEFAULT 0,
    KasseAbgang BOOLEAN NOT NULL DEFAULT 0,
    KasseKonto BOOLEAN NOT NULL DEFAULT 0,
    KasseBelegNr BOOLEAN NOT NULL DEFAULT 0,
    KasseSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    KasseSteuer BOOLEAN NOT NULL DEFAULT 0,
    KasseBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    KasseErlaeuterung BOOLEAN NOT NULL DEFAULT 0,
    BankDatum BOOLEAN NOT NULL DEFAULT 0,
    BankZugang BOOLEAN NOT NULL DEFAULT 0,
    BankAbgang BOOLEAN NOT NULL DEFAULT 0,
    BankKonto BOOLEAN NOT NULL DEFAULT 0,
    BankBelegNr BOOLEAN NOT NULL DEFAULT 0,
    BankSteuerProzent BOOLEAN NOT NULL DEFAULT 0,
    BankSteuer BOOLEAN NOT NULL DEFAULT 0,
    BankBuchungstext BOOLEAN NOT NULL DEFAULT 0,
    BankErlaeuterung BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE BearbeiterKasse (
    Kuerzel VARCHAR(10) NOT NULL,
    Kasse INTEGER NOT NULL
);

CREATE TABLE BearbeiterBank (
    Kuerzel VARCHAR(10) NOT NULL,
    Bank INTEGER NOT NULL
);

-- Pools: a batch of bookings of one period (Monat = yyyymm, Nummer within the month).
-- KasseKonto and BankKonto hold the Sachkonto of the pool's cash or bank account.
CREATE TABLE Pool (
    ID INTEGER PRIMARY KEY,
    Name VARCHAR(255),
    AngelegtVon VARCHAR(10),
    AngelegtUm DATETIME,
    BearbeitetVon VARCHAR(10),
    BearbeitetUm DATETIME,
    GeschlossenUm DATETIME,
    GesendetUm DATETIME,
    OnlineUm DATETIME,
    EmpfangenUm DATETIME,
    Monat INTEGER NOT NULL,
    Nummer INTEGER NOT NULL DEFAULT 0,
    KasseKonto INTEGER,
    PoolType BYTE,
    BankKonto INTEGER
);

CREATE TABLE PoolBearbeiter (
    PoolID INTEGER NOT NULL,
    BearbeiterKuerzel VARCHAR(10) NOT NULL
);

-- Bank accounts (Sachkonto) locked by a pool for a month.
CREATE TABLE KontoLocks (
    PoolID INTEGER NOT NULL,
    Monat INTEGER NOT NULL,
    KontoID INTEGER NOT NULL
);

-- Closed periods (yyyymm); no booking may be saved into a closed period.
CREATE TABLE GeschlossenePerioden (
    Periode INTEGER NOT NULL
);

-- Change marks other work places watch (SetLastChangeMade), one row per DbWatchType.
CREATE TABLE LastChange (
    WatchType INTEGER NOT NULL,
    GeaendertUm DATETIME,
    GeaendertVon VARCHAR(10)
);

-- Bookings of the pools. The amounts, accounts and texts are the movement lines (PoolBewegung):
-- two header lines with Pos 0 (debit and credit), further lines for a split. Columns that the
-- searches use without a table name (Datum, BelegNummer, Memo on the booking; Konto, Betrag,
-- Buchungstext, USt on the lines; Volltext on the receipts) stand in one table only.
CREATE TABLE PoolBuchung (
    ID INTEGER PRIMARY KEY,
    PoolID INTEGER NOT NULL,
    Type BYTE NOT NULL DEFAULT 0,
    Status INTEGER,
    AngelegtVon VARCHAR(10),
    AngelegtUm DATETIME,
    BearbeitetVon VARCHAR(10),
    BearbeitetUm DATETIME,
    BelegNummer VARCHAR(50),
    Datum DATETIME,
    Faellig DATETIME,
    FaelligSkonto DATETIME,
    Skontosatz DECIMAL,
    InfoType BYTE NOT NULL DEFAULT 0,
    Memo TEXT,
    MemoType BYTE NOT NULL DEFAULT 0,
    Doku TEXT,
    IstSplit BOOLEAN NOT NULL DEFAULT 0,
    IstEU BOOLEAN NOT NULL DEFAULT 0,
    Waehrung VARCHAR(10),
    WaehrungBetrag MONEY,
    Position INTEGER,
    IstGeneralumkehr BOOLEAN NOT NULL DEFAULT 0,
    IstKasseTagesAbschluss BOOLEAN NOT NULL DEFAULT 0,
    IstKassebuchungFest BOOLEAN NOT NULL DEFAULT 0,
    RefNr VARCHAR(100),
    HauptdokumentAnzahl INTEGER NOT NULL DEFAULT 0,
    OCRStatus INTEGER,
    ManuelleOCRErfassung BOOLEAN NOT NULL DEFAULT 0,
    OCRQRCode TEXT,
    OCRKoordinaten TEXT,
    SortID INTEGER NOT NULL DEFAULT 0,
    -- open-item state of the booking (OP lists, dunning, payments)
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    UnberechtSkonto BOOLEAN,
    Gezahlt BOOLEAN NOT NULL DEFAULT 0,
    Ausgeziffert BOOLEAN NOT NULL DEFAULT 0,
    Zinsen MONEY,
    Gebuehren MONEY,
    OPMemo TEXT
);

-- Movement lines of a booking, in the order of the booking (by ID).
CREATE TABLE PoolBewegung (
    ID INTEGER PRIMARY KEY,
    BuchungsID INTEGER NOT NULL,
    Pos INTEGER NOT NULL DEFAULT 0,
    Konto INTEGER,
    Betrag MONEY,
    IstHabenNichtSoll BOOLEAN NOT NULL DEFAULT 0,
    USt DECIMAL,
    Buchungstext VARCHAR(255),
    KSt BOOLEAN NOT NULL DEFAULT 0,
    OriginalBetrag MONEY,
    OriginalWaehrung VARCHAR(10),
    WaehrungKurs DECIMAL
);

-- Cost-centre shares of a movement line (BewegungNr = index of the line in its booking).
CREATE TABLE PoolKostenstellenBewegung (
    BuchungsID INTEGER NOT NULL,
    BewegungNr INTEGER NOT NULL,
    Betrag MONEY,
    Kostenstelle INTEGER NOT NULL DEFAULT -1,
    Kostentraeger INTEGER NOT NULL DEFAULT -1
);

-- Main receipts of a booking (archive files <PoolArchivPath><PoolID>\<ID>_<Nr>.<ext>) with the
-- text recognised on them.
CREATE TABLE PoolBeleg (
    BuchungsID INTEGER NOT NULL,
    Nr INTEGER NOT NULL,
    Datei VARCHAR(255) NOT NULL,
    Volltext TEXT
);

-- Side receipts (Nebenbelege) of a booking.
CREATE TABLE PoolNebenBeleg (
    BuchungsID INTEGER NOT NULL,
    Nr INTEGER NOT NULL,
    Datei VARCHAR(255) NOT NULL
);

-- Parts of a split open item of a pool booking.
CREATE TABLE PoolOPSplit (
    BuchungsID INTEGER NOT NULL,
    SplitNr INTEGER NOT NULL,
    Faellig DATETIME,
    FaelligSkonto DATETIME,
    Gezahlt BOOLEAN NOT NULL DEFAULT 0,
    Betrag MONEY,
    Ausgeziffert BOOLEAN NOT NULL DEFAULT 0,
    Buchungstext VARCHAR(255),
    BelegNummer VARCHAR(50),
    Datum DATETIME,
    Skontosatz DECIMAL,
    Status INTEGER,
    UnberechtSkonto BOOLEAN,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    RefNr VARCHAR(100),
    Währung VARCHAR(10),
    WährungBetrag MONEY,
    OPMemo TEXT
);

-- Changes of open items of the ledger (OPNR of OPDEB/OPKRED), kept per master-data pool; the
-- row of the highest StammdatenPoolID counts. SplitNr 0 = the whole item.
CREATE TABLE Mahnstufen (
    OPNR VARCHAR(20) NOT NULL,
    SplitNr INTEGER NOT NULL DEFAULT 0,
    StammdatenPoolID INTEGER NOT NULL,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    Status INTEGER,
    BelegNummer VARCHAR(50),
    Datum DATETIME,
    Faellig DATETIME,
    FaelligSkonto DATETIME,
    Skontosatz DECIMAL,
    UnberechtigteSkontierung BOOLEAN,
    Gezahlt BOOLEAN NOT NULL DEFAULT 0,
    Betrag MONEY,
    Ausgeziffert BOOLEAN NOT NULL DEFAULT 0,
    Buchungstext VARCHAR(255),
    RefNr VARCHAR(100),
    Währung VARCHAR(10),
    WährungBetrag MONEY,
    Zinsen MONEY,
    Gebuehren MONEY,
    OPMemo TEXT
);

-- Open items merged into one (OPZusammen: items of the ledger, PoolOPZusammen: items of a pool),
-- the items they replace and the split of the merged amount by VAT rate.
CREATE TABLE OPZusammen (
    ID INTEGER PRIMARY KEY,
    StammdatenPoolID INTEGER,
    Konto INTEGER NOT NULL,
    BetragHaben MONEY,
    BetragSoll MONEY,
    Faellig DATETIME,
    FaelligSkonto DATETIME,
    Buchungstext VARCHAR(255),
    Gezahlt BOOLEAN NOT NULL DEFAULT 0,
    Ausgeziffert BOOLEAN NOT NULL DEFAULT 0,
    BelegNummer VARCHAR(50),
    Datum DATETIME,
    Skontosatz DECIMAL NOT NULL DEFAULT 0,
    Status INTEGER NOT NULL DEFAULT 0,
    UnberechtSkonto BOOLEAN NOT NULL DEFAULT 0,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    MwSt DECIMAL NOT NULL DEFAULT 0,
    RefNr VARCHAR(100),
    Währung VARCHAR(10),
    WährungBetrag MONEY,
    WährungsKurs DECIMAL,
    OPMemo TEXT
);

CREATE TABLE PoolOPZusammen (
    ID INTEGER PRIMARY KEY,
    PoolID INTEGER,
    Konto INTEGER NOT NULL,
    BetragHaben MONEY,
    BetragSoll MONEY,
    Faellig DATETIME,
    FaelligSkonto DATETIME,
    Buchungstext VARCHAR(255),
    Gezahlt BOOLEAN NOT NULL DEFAULT 0,
    Ausgeziffert BOOLEAN NOT NULL DEFAULT 0,
    BelegNummer VARCHAR(50),
    Datum DATETIME,
    Skontosatz DECIMAL NOT NULL DEFAULT 0,
    Status INTEGER NOT NULL DEFAULT 0,
    UnberechtSkonto BOOLEAN NOT NULL DEFAULT 0,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    MwSt DECIMAL NOT NULL DEFAULT 0,
    RefNr VARCHAR(100),
    Währung VARCHAR(10),
    WährungBetrag MONEY,
    WährungsKurs DECIMAL,
    OPMemo TEXT
);

-- The items a merged item replaces (InPool: ID is a pool booking, else an OPNR of the ledger).
CREATE TABLE OPZusammenPosten (
    ZusammenID INTEGER NOT NULL,
    Pool BOOLEAN NOT NULL DEFAULT 0,
    OPNR VARCHAR(20) NOT NULL,
    SplitNr INTEGER NOT NULL DEFAULT 0,
    InPool BOOLEAN NOT NULL DEFAULT 0
);

-- Amount of a merged item per VAT rate (when the merged items had several rates).
CREATE TABLE OPZusammenMwSt (
    ZusammenID INTEGER NOT NULL,
    Pool BOOLEAN NOT NULL DEFAULT 0,
    MwSt DECIMAL NOT NULL,
    Betrag MONEY NOT NULL
);

-- Saved filters of the open-item lists (lists as comma separated numbers).
CREATE TABLE OPFilter (
    ID INTEGER PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    DebitorNotKreditor BOOLEAN NOT NULL DEFAULT 0,
    FromKonto INTEGER,
    ToKonto INTEGER,
    MinAmount MONEY,
    MaxAmount MONEY,
    MinFaelligBrutto DATETIME,
    MaxFaelligBrutto DATETIME,
    MinFaelligSkonto DATETIME,
    MaxFaelligSkonto DATETIME,
    ShowDomicile BOOLEAN NOT NULL DEFAULT 0,
    ShowForeign BOOLEAN NOT NULL DEFAULT 0,
    ShowMahnstufe0 BOOLEAN NOT NULL DEFAULT 0,
    ShowMahnstufe1 BOOLEAN NOT NULL DEFAULT 0,
    ShowMahnstufe2 BOOLEAN NOT NULL DEFAULT 0,
    ShowMahnstufe3 BOOLEAN NOT NULL DEFAULT 0,
    FilterNegativeSums BOOLEAN NOT NULL DEFAULT 0,
    Status TEXT,
    StatusFilterIsInclusive BOOLEAN NOT NULL DEFAULT 0,
    Zahlungsarten TEXT,
    Hausbanken TEXT
);

-- Selections of the open-item screens (payments, dunning, direct debits), written by
-- SaveOPSelection and read by GetOPSelection.
CREATE TABLE OPZahlenSelektion (
    ID VARCHAR(20) NOT NULL,
    InPool BOOLEAN NOT NULL DEFAULT 0,
    Konto INTEGER NOT NULL,
    BelegNummer VARCHAR(50),
    BetragHaben MONEY,
    BetragSoll MONEY,
    Datum DATETIME,
    FaelligSkonto DATETIME,
    FaelligBrutto DATETIME,
    Buchungstext VARCHAR(255),
    Skonto DECIMAL,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    Zinsen MONEY,
    Gebuehren MONEY,
    AusfuehrungsDatum DATETIME,
    MwSt DECIMAL,
    Teilzahlung MONEY,
    Verwendungszweck VARCHAR(255),
    IsMerged BOOLEAN NOT NULL DEFAULT 0,
    GegenKonto INTEGER NOT NULL DEFAULT -1,
    RefNr VARCHAR(100),
    Waehrung VARCHAR(10),
    WaehrungBetrag MONEY
);
CREATE TABLE OPMahnSelektion (
    ID VARCHAR(20) NOT NULL,
    InPool BOOLEAN NOT NULL DEFAULT 0,
    Konto INTEGER NOT NULL,
    BelegNummer VARCHAR(50),
    BetragHaben MONEY,
    BetragSoll MONEY,
    Datum DATETIME,
    FaelligSkonto DATETIME,
    FaelligBrutto DATETIME,
    Buchungstext VARCHAR(255),
    Skonto DECIMAL,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    Zinsen MONEY,
    Gebuehren MONEY,
    AusfuehrungsDatum DATETIME,
    MwSt DECIMAL,
    Teilzahlung MONEY,
    Verwendungszweck VARCHAR(255),
    IsMerged BOOLEAN NOT NULL DEFAULT 0,
    GegenKonto INTEGER NOT NULL DEFAULT -1,
    RefNr VARCHAR(100),
    Waehrung VARCHAR(10),
    WaehrungBetrag MONEY
);

CREATE TABLE OPLastschriftSelektion (
    ID VARCHAR(20) NOT NULL,
    InPool BOOLEAN NOT NULL DEFAULT 0,
    Konto INTEGER NOT NULL,
    BelegNummer VARCHAR(50),
    BetragHaben MONEY,
    BetragSoll MONEY,
    Datum DATETIME,
    FaelligSkonto DATETIME,
    FaelligBrutto DATETIME,
    Buchungstext VARCHAR(255),
    Skonto DECIMAL,
    Mahn1 DATETIME,
    Mahn2 DATETIME,
    Mahn3 DATETIME,
    Zinsen MONEY,
    Gebuehren MONEY,
    AusfuehrungsDatum DATETIME,
    MwSt DECIMAL,
    Teilzahlung MONEY,
    Verwendungszweck VARCHAR(255),
    IsMerged BOOLEAN NOT NULL DEFAULT 0,
    GegenKonto INTEGER NOT NULL DEFAULT -1,
    RefNr VARCHAR(100),
    Waehrung VARCHAR(10),
    WaehrungBetrag MONEY
);

-- Master-data pools: changes of customers, suppliers, mandates and open items are collected in
-- the open master-data pool (GesendetUm NULL) and sent with it.
CREATE TABLE StammdatenPool (
    ID INTEGER PRIMARY KEY,
    GesendetUm DATETIME
);

-- Customers and suppliers created or changed here (the ledger's own are in fibu<year>.db3);
-- a row here wins over the ledger's row of the same account.
CREATE TABLE PoolDebitor (
    ID INTEGER NOT NULL,
    StammdatenPoolID INTEGER NOT NULL DEFAULT 0,
    BearbeitetVon VARCHAR(10),
    BearbeitetUm DATETIME,
    Name1 VARCHAR(100),
    Name2 VARCHAR(100),
    Strasse VARCHAR(100),
    PLZ VARCHAR(10),
    Ort VARCHAR(100),
    Laenderkennung VARCHAR(5),
    BLZ VARCHAR(20),
    Bank VARCHAR(100),
    Konto VARCHAR(30),
    IBAN VARCHAR(34),
    BIC VARCHAR(11),
    Kontoinhaber VARCHAR(100),
    Telefon VARCHAR(50),
    Telefon1 VARCHAR(50),
    Telefon2 VARCHAR(50),
    Telefon3 VARCHAR(50),
    Sachbearb1Name VARCHAR(100),
    Sachbearb2Name VARCHAR(100),
    Sachbearb3Name VARCHAR(100),
    Mobil1 VARCHAR(50),
    Mobil2 VARCHAR(50),
    Fax VARCHAR(50),
    EMail VARCHAR(100),
    Homepage VARCHAR(100),
    MahnAnrede VARCHAR(100),
    MahnName1 VARCHAR(100),
    MahnName2 VARCHAR(100),
    MahnStrasse VARCHAR(100),
    MahnPLZ VARCHAR(10),
    MahnOrt VARCHAR(100),
    MahnLaenderKennung VARCHAR(5),
    Alpha VARCHAR(50),
    Skonto1Tage SMALLINT NOT NULL DEFAULT 0,
    Skonto2Tage SMALLINT NOT NULL DEFAULT 0,
    Skonto3Tage SMALLINT NOT NULL DEFAULT 0,
    Skonto1Prozent DECIMAL,
    Skonto2Prozent DECIMAL,
    Skonto3Prozent DECIMAL,
    ZahlungsfristTage SMALLINT NOT NULL DEFAULT 0,
    Zahlungsart BYTE NOT NULL DEFAULT 0,
    UStID VARCHAR(20),
    ZVBankkonto INTEGER NOT NULL DEFAULT 0,
    MahnTage1 SMALLINT,
    MahnTage2 SMALLINT,
    MahnTage3 SMALLINT,
    `Limit` MONEY,
    Einmal BOOLEAN NOT NULL DEFAULT 0,
    Privat BOOLEAN NOT NULL DEFAULT 0,
    OPGB VARCHAR(10)
);

CREATE TABLE PoolKreditor (
    ID INTEGER NOT NULL,
    StammdatenPoolID INTEGER NOT NULL DEFAULT 0,
    BearbeitetVon VARCHAR(10),
    BearbeitetUm DATETIME,
    Name1 VARCHAR(100),
    Name2 VARCHAR(100),
    Strasse VARCHAR(100),
    PLZ VARCHAR(10),
    Ort VARCHAR(100),
    Laenderkennung VARCHAR(5),
    BLZ VARCHAR(20),
    Bank VARCHAR(100),
    Konto VARCHAR(30),
    IBAN VARCHAR(34),
    BIC VARCHAR(11),
    Kontoinhaber VARCHAR(100),
    Telefon VARCHAR(50),
    Telefon1 VARCHAR(50),
    Telefon2 VARCHAR(50),
    Telefon3 VARCHAR(50),
    Sachbearb1Name VARCHAR(100),
    Sachbearb2Name VARCHAR(100),
    Sachbearb3Name VARCHAR(100),
    Mobil1 VARCHAR(50),
    Mobil2 VARCHAR(50),
    Fax VARCHAR(50),
    EMail VARCHAR(100),
    Homepage VARCHAR(100),
    MahnAnrede VARCHAR(100),
    MahnName1 VARCHAR(100),
    MahnName2 VARCHAR(100),
    MahnStrasse VARCHAR(100),
    MahnPLZ VARCHAR(10),
    MahnOrt VARCHAR(100),
    MahnLaenderKennung VARCHAR(5),
    Alpha VARCHAR(50),
    Skonto1Tage SMALLINT NOT NULL DEFAULT 0,
    Skonto2Tage SMALLINT NOT NULL DEFAULT 0,
    Skonto3Tage SMALLINT NOT NULL DEFAULT 0,
    Skonto1Prozent DECIMAL,
    Skonto2Prozent DECIMAL,
    Skonto3Prozent DECIMAL,
    ZahlungsfristTage SMALLINT NOT NULL DEFAULT 0,
    Zahlungsart BYTE NOT NULL DEFAULT 0,
    UStID VARCHAR(20),
    ZVBankkonto INTEGER NOT NULL DEFAULT 0,
    KundenNummer VARCHAR(50),
    Prioritaet INTEGER
);

-- SEPA direct-debit mandates of customers.
CREATE TABLE DebitorSEPAMandat (
    DebitorKonto INTEGER NOT NULL,
    MandatReferenz VARCHAR(35) NOT NULL,
    ErzeugtAm DATETIME,
    Unterschrieben DATETIME,
    FirmenLS BOOLEAN NOT NULL DEFAULT 0,
    LSTyp INTEGER NOT NULL DEFAULT 10,
    Aktiv BOOLEAN NOT NULL DEFAULT 1,
    LetzteVerwendung DATETIME,
    StammdatenPoolID INTEGER NOT NULL DEFAULT 0
);

-- Account proposals of a customer or supplier (Kontiervorschlag).
CREATE TABLE Kontiervorschlag (
    PersKonto INTEGER NOT NULL,
    Position INTEGER NOT NULL,
    Konto INTEGER NOT NULL,
    Buchungstext VARCHAR(255)
);

-- Cost centres and cost units created here (the ledger's are in KST/KTR of fibu<year>.db3).
CREATE TABLE PoolKostenstellen (
    ID INTEGER NOT NULL,
    Bezeichnung VARCHAR(100)
);

CREATE TABLE PoolKostentraeger (
    ID INTEGER NOT NULL,
    Bezeichnung VARCHAR(100)
);

-- Local state of the cash accounts of the ledger (KASSE in fibu<year>.db3): balance, last
-- running cash-book number and the running number per year.
CREATE TABLE KasseKonto (
    ID INTEGER NOT NULL,
    Sachkonto INTEGER NOT NULL,
    Name VARCHAR(100),
    LastBestand MONEY,
    LastNumber INTEGER NOT NULL DEFAULT 0,
    LastDate DATETIME,
    LastPeriode INTEGER,
    TageskasseAbPeriode INTEGER,
    TageskasseBuchText VARCHAR(255),
    TageskasseGegenkonto INTEGER
);

CREATE TABLE KasseLaufNr (
    KasseID INTEGER NOT NULL,
    Jahr INTEGER NOT NULL,
    LaufNr INTEGER NOT NULL DEFAULT 0
);

-- Last cheque number per house bank (BankID = HAUSBANK.ID of the ledger).
CREATE TABLE Hausbank (
    BankID INTEGER NOT NULL,
    ScheckNummer INTEGER NOT NULL DEFAULT 0
);

-- Dunning texts per country code (LK, '(STANDARD)' for the default) and the print positions.
CREATE TABLE Mahntext (
    LK VARCHAR(20) NOT NULL,
    Mahn1Oben TEXT,
    Mahn2Oben TEXT,
    Mahn3Oben TEXT,
    Mahn1Unten TEXT,
    Mahn2Unten TEXT,
    Mahn3Unten TEXT,
    KontoauszugOben TEXT,
    KontoauszugUnten TEXT,
    Kundennummer VARCHAR(100),
    Mahnbetrag VARCHAR(100),
    Mahngebuehren VARCHAR(100),
    FaelligerBetrag VARCHAR(100),
    ZahlbarBisZum VARCHAR(100),
    ZahlungenBeruecksichtigt VARCHAR(100),
    UnberechtigteSkontierung VARCHAR(100),
    RechnungsNr VARCHAR(100),
    RechnungsDatum VARCHAR(100),
    Faellig VARCHAR(100),
    RechngZahlg VARCHAR(100),
    Tage VARCHAR(100),
    Zinsen VARCHAR(100),
    Saldo VARCHAR(100),
    M VARCHAR(100),
    Seitenkopf TEXT,
    Seitenfuss TEXT
);

CREATE TABLE MahntextPositionen (
    AdresseX INTEGER NOT NULL DEFAULT 0,
    AdresseY INTEGER NOT NULL DEFAULT 0,
    KundennummerX INTEGER NOT NULL DEFAULT 0,
    KundennummerY INTEGER NOT NULL DEFAULT 0,
    DatumX INTEGER NOT NULL DEFAULT 0,
    DatumY INTEGER NOT NULL DEFAULT 0,
    BlockX INTEGER NOT NULL DEFAULT 0,
    BlockY INTEGER NOT NULL DEFAULT 0,
    SeitenkopfX INTEGER NOT NULL DEFAULT 0,
    SeitenkopfY INTEGER NOT NULL DEFAULT 0,
    FusskopfX INTEGER NOT NULL DEFAULT 0,
    FusskopfY INTEGER NOT NULL DEFAULT 0,
    Firmenpapier BOOLEAN
);

-- Booking templates (Type = BuchungsType).
CREATE TABLE Template (
    Name VARCHAR(100) NOT NULL,
    Amount MONEY,
    Konto INTEGER,
    Buchungstext VARCHAR(255),
    Type BYTE NOT NULL DEFAULT 0,
    KontoHaben INTEGER
);

-- VAT returns: release and payment state (Periode yyyymm, ID of UVAD24 in the ledger) and the
-- returns put into the payments (UStVAOP).
CREATE TABLE UStVA (
    Periode VARCHAR(6) NOT NULL,
    ID INTEGER NOT NULL,
    FreigabeDurch VARCHAR(10),
    FreigabeUm DATETIME,
    GezahltUm DATETIME
);

CREATE TABLE UStVAOP (
    Monat INTEGER NOT NULL,
    Jahr INTEGER NOT NULL,
    ID INTEGER NOT NULL,
    Betrag MONEY,
    ZahlBetrag MONEY,
    ZahlDatum DATETIME,
    ScheckDatum DATETIME,
    Berichtigt BOOLEAN NOT NULL DEFAULT 0
);

-- Currencies and their rates.
CREATE TABLE Waehrung (
    ID INTEGER PRIMARY KEY,
    Kürzel VARCHAR(10),
    Beschreibung VARCHAR(255),
    BenutztVonFremd INTEGER NOT NULL DEFAULT 0
);

-- Bank statement lines already imported (MD5 of the line).
CREATE TABLE HBCIBuchungen (
    BuchungMD5 VARCHAR(32) NOT NULL,
    ImportDatum DATETIME,
    BuchDatum DATETIME
);

-- Online interfaces (APIType): settings, accounts mapped to ledger accounts, documents imported.
CREATE TABLE OnlineAPISettings (
    APIType INTEGER NOT NULL,
    APISite VARCHAR(255),
    APISiteDebug VARCHAR(255),
    APIUserName VARCHAR(255),
    APIPassword VARCHAR(255),
    APIToken TEXT,
    APIPool VARCHAR(255),
    APIAuto BOOLEAN NOT NULL DEFAULT 0,
    APILastTransfer DATETIME
);

CREATE TABLE OnlineAPIKontoZuordnung (
    APIKonto INTEGER NOT NULL,
    D24Konto INTEGER NOT NULL,
    APIType INTEGER NOT NULL
);

CREATE TABLE OnlineAPIRechnung (
    RechnungsID VARCHAR(100) NOT NULL,
    APIType INTEGER NOT NULL
);

-- Invoices and customers imported from the SmallInvoice service.
CREATE TABLE SmallInvoiceRechnung (
    ID INTEGER NOT NULL
);

CREATE TABLE SmallInvoiceDebitor (
    SmallInvoiceID INTEGER NOT NULL,
    Debitor INTEGER NOT NULL
);

-- Contact and bank details for the support hotline (one row).
CREATE TABLE HotlineInfo (
    Name1 VARCHAR(100),
    Name2 VARCHAR(100),
    Street VARCHAR(100),
    StreetNumber VARCHAR(20),
    City VARCHAR(100),
    Postcode VARCHAR(10),
    Phone VARCHAR(50),
    Mail VARCHAR(100),
    Bank VARCHAR(100),
    IBAN VARCHAR(34),
    BIC VARCHAR(11),
    AccountOwner VARCHAR(100),
    CustomerNumberHotline VARCHAR(50),
    LSMandatFile VARCHAR(255)
);

-- Words the text recognition looks for, per account (-1, -2: defaults).
CREATE TABLE OCRSettings (
    Konto INTEGER NOT NULL,
    Betrag TEXT,
    Beleg TEXT,
    Datum TEXT,
    Faellig TEXT,
    BelegEx TEXT
);

-- Country names by code.
CREATE TABLE LK (
    Kuerzel VARCHAR(5) NOT NULL,
    Land VARCHAR(100)
);

-- Scratch tables of the cash-book and bank-statement reports.
CREATE TABLE KasseHilfstabelle (
    Pos INTEGER NOT NULL,
    Nummer INTEGER,
    Datum DATETIME,
    Buchungstext VARCHAR(255),
    Betrag MONEY,
    Gegenkonto VARCHAR(20)
);

CREATE TABLE KontoauszugHilfstabelle (
    ID INTEGER PRIMARY KEY,
    Datum DATETIME,
    Empfaenger VARCHAR(255),
    Verwendungszweck TEXT,
    Betrag MONEY
);

-- Mail accounts (table of schema version 155, AdoNetSQLite.AlterCreateTable).
CREATE TABLE EMailAccount (ID INTEGER PRIMARY KEY, AccountName VARCHAR(255), Username VARCHAR(255), Password VARCHAR(255), ServerIMAPAddress VARCHAR(255), ServerPort INTEGER);

-- Scratch table of the payment, cheque and dunning reports (GetOPHelpTableDataSet).
CREATE TABLE OPZahlungHilfstabelle (
    ID INTEGER PRIMARY KEY,
    Konto INTEGER,
    Name1 VARCHAR(100),
    Name2 VARCHAR(100),
    Strasse VARCHAR(100),
    PLZ VARCHAR(10),
    Ort VARCHAR(100),
    LK VARCHAR(5),
    Bank VARCHAR(100),
    BLZ VARCHAR(20),
    KontoNr VARCHAR(30),
    IBAN VARCHAR(34),
    BIC VARCHAR(11),
    MandatReferenz VARCHAR(35),
    BelegNummer VARCHAR(255),
    Datum DATETIME,
    FaelligSkonto DATETIME,
    FaelligBrutto DATETIME,
    Buchungstext VARCHAR(255),
    Verwendungszweck TEXT,
    BetragSoll MONEY,
    BetragHaben MONEY,
    Skonto MONEY,
    Zahlbetrag MONEY,
    Mahnstufe INTEGER,
    Zinsen MONEY,
    Gebuehren MONEY,
    RefNr VARCHAR(100),
    Waehrung VARCHAR(10)
);
