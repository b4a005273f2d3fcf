-- Schema of the yearly ledger export fibu<YYYY>.db3 in a client folder. The accountant's ledger
-- program writes it (here: the stand-in stubs/Ledger); this program reads it and writes back only
-- the client's mail address (INI, FIL_D24). Reconstructed from the queries of src/Datenbank.
-- Value conventions of the ledger: amounts and percentages as integers in hundredths
-- (1234 = 12.34), flags as 'T'/'F', side as 'S'/'H', dates as text: ddMMyy (RDATUM, PERIODE.VON,
-- PERIODE.BIS, month-table dates, MAHNDAT), yyMMdd (FDATUM_SK, FDATUM_BR), ddMMyyyy (UVAD24),
-- yyyyMMdd (DATUM of customers/suppliers); periods as yymm ('2403'), PERIODE of UVAD24 as yyyymm.
-- The month tables H<yymm> (booking headers) and B<yymm> (booking lines) exist once per period:
-- the block after the line "-- month tables" is run once per period with {yymm} replaced.

-- The client (one row) and the ledger's settings (INI keys such as install.system.version,
-- mandant.mandant.ustid, mandant.mandant.kt, mandant.kontenrahmen.*).
CREATE TABLE MANDANT (
    ID INTEGER,
    NAME1 VARCHAR(100),
    NAME2 VARCHAR(100),
    STRASSE VARCHAR(100),
    LK VARCHAR(5),
    PLZ VARCHAR(10),
    ORT VARCHAR(100),
    TELEFON VARCHAR(50),
    FAX VARCHAR(50),
    LISTNAME VARCHAR(100),
    SORTALPHA VARCHAR(50),
    BUCHART VARCHAR(1),
    FINANZAMT VARCHAR(100),
    STEUERNR VARCHAR(50)
);

CREATE TABLE INI (
    INIKEY VARCHAR(100) NOT NULL,
    INIVAL TEXT
);

-- Periods of the year: PERIODE yymm, first and last day (ddMMyy), last booking number.
CREATE TABLE PERIODE (
    PERIODE VARCHAR(4),
    VON VARCHAR(6),
    BIS VARCHAR(6),
    LASTBUCH INTEGER
);

-- The capture clients (D24ID) of this ledger client, their reports and their users
-- (PASS as the ledger keeps it, RIGHTS the rights string, DEL = 'T' for deleted users).
CREATE TABLE FIL_D24 (
    D24ID INTEGER NOT NULL,
    NAME VARCHAR(100),
    MAIL VARCHAR(100),
    VOLLERF VARCHAR(1)
);

CREATE TABLE FILA_D24 (
    D24ID INTEGER NOT NULL,
    AUSWID INTEGER NOT NULL,
    NAME VARCHAR(100)
);

CREATE TABLE FILEAD24 (
    D24ID INTEGER NOT NULL,
    NAME VARCHAR(100)
);

CREATE TABLE D24USER (
    D24ID INTEGER NOT NULL,
    KRZ VARCHAR(10) NOT NULL,
    NAME VARCHAR(100),
    PASS VARCHAR(64),
    RIGHTS TEXT,
    DEL VARCHAR(1),
    KASSEN TEXT,
    BANKEN TEXT
);

-- General ledger accounts. STEUER is the tax key (STEUER.SCHLUESSEL), flags 'T'/'F':
-- ANLAGE fixed asset, MWST output tax (not input tax), BRUTTO gross entry, STEUEREDIT tax rate
-- editable, KOSTSTELLE with cost centres, EU, P13B, P19, BEBUCHT booked this year.
CREATE TABLE SACHKONTO (
    KONTO INTEGER NOT NULL,
    NAME VARCHAR(100),
    ANLAGE VARCHAR(1),
    STEUER VARCHAR(1),
    MWST VARCHAR(1),
    BRUTTO VARCHAR(1),
    STEUEREDIT VARCHAR(1),
    KOSTSTELLE VARCHAR(1),
    EU VARCHAR(1),
    P13B VARCHAR(1),
    P19 VARCHAR(1),
    VAZEILE INTEGER,
    BEBUCHT VARCHAR(1)
);

-- Tax keys and their rates (hundredths).
CREATE TABLE STEUER (
    SCHLUESSEL VARCHAR(1) NOT NULL,
    PROZENT INTEGER NOT NULL
);

-- Collective accounts of customers (ART 'D') and suppliers ('K') over an account range.
CREATE TABLE SAMMELKTO (
    KONTO INTEGER NOT NULL,
    VON INTEGER NOT NULL,
    BIS INTEGER NOT NULL,
    ART VARCHAR(1) NOT NULL
);

-- Booking texts offered for a general ledger account (SH 'S', 'H' or empty for both sides).
CREATE TABLE SKAUTOTX (
    KONTO INTEGER NOT NULL,
    POS INTEGER NOT NULL,
    TEXT VARCHAR(255),
    SH VARCHAR(1)
);

-- Addresses, contacts and bank data by account (customers, suppliers; -6666 = tax office).
CREATE TABLE ADRESSEN (
    ID INTEGER NOT NULL,
    STRASSE VARCHAR(100),
    PLZ VARCHAR(10),
    ORT VARCHAR(100),
    LK VARCHAR(5)
);

CREATE TABLE KONTAKTE (
    ID INTEGER NOT NULL,
    NAME1 VARCHAR(100),
    NAME2 VARCHAR(100),
    NAME3 VARCHAR(100),
    TELEFON VARCHAR(50),
    TELEFON1 VARCHAR(50),
    TELEFON2 VARCHAR(50),
    TELEFON3 VARCHAR(50),
    MOBIL1 VARCHAR(50),
    MOBIL2 VARCHAR(50),
    FAX VARCHAR(50),
    EMAIL VARCHAR(100),
    HOMEPAGE VARCHAR(100)
);

CREATE TABLE BANK (
    ID INTEGER NOT NULL,
    BANKNAME VARCHAR(100),
    KONTONR VARCHAR(30),
    BLZ INTEGER,
    IBAN VARCHAR(34),
    BIC VARCHAR(11),
    INHABER VARCHAR(100)
);

-- Customers and suppliers (KONTO = account number): payment terms (ZIELSKONTO days,
-- SKONTO/SKONTO2/SKONTO3 percent in hundredths, ZIELBRUTTO days), ART = payment kind
-- (Zahlungsart), ZVBANK = house bank for payments, MAHN1-3 dunning days, LIMIT credit limit in
-- hundredths, EINMAL 'T' one-time account, MAHNART 1 = private person.
CREATE TABLE Debitor (
    KONTO INTEGER NOT NULL,
    BEARBEITER VARCHAR(10),
    DATUM VARCHAR(8),
    NAME1 VARCHAR(100),
    NAME2 VARCHAR(100),
    MANREDE VARCHAR(100),
    MNAME1 VARCHAR(100),
    MNAME2 VARCHAR(100),
    MSTRASSE VARCHAR(100),
    MPLZ VARCHAR(10),
    MORT VARCHAR(100),
    MLK VARCHAR(5),
    ALPHA VARCHAR(50),
    ZIELSKONTO INTEGER NOT NULL DEFAULT 0,
    SKONTO INTEGER NOT NULL DEFAULT 0,
    SKONTO2 INTEGER NOT NULL DEFAULT 0,
    SKONTO3 INTEGER NOT NULL DEFAULT 0,
    ZIELBRUTTO INTEGER NOT NULL DEFAULT 0,
    ART INTEGER NOT NULL DEFAULT 0,
    UST VARCHAR(20),
    ZVBANK VARCHAR(10),
    MAHN1 INTEGER NOT NULL DEFAULT 0,
    MAHN2 INTEGER NOT NULL DEFAULT 0,
    MAHN3 INTEGER NOT NULL DEFAULT 0,
    `LIMIT` REAL NOT NULL DEFAULT 0,
    EINMAL VARCHAR(1),
    OP_GROUPBY VARCHAR(10),
    MAHNART INTEGER
);

CREATE TABLE Kreditor (
    KONTO INTEGER NOT NULL,
    BEARBEITER VARCHAR(10),
    DATUM VARCHAR(8),
    NAME1 VARCHAR(100),
    NAME2 VARCHAR(100),
    MANREDE VARCHAR(100),
    MNAME1 VARCHAR(100),
    MNAME2 VARCHAR(100),
    MSTRASSE VARCHAR(100),
    MPLZ VARCHAR(10),
    MORT VARCHAR(100),
    MLK VARCHAR(5),
    ALPHA VARCHAR(50),
    ZIELSKONTO INTEGER NOT NULL DEFAULT 0,
    SKONTO INTEGER NOT NULL DEFAULT 0,
    SKONTO2 INTEGER NOT NULL DEFAULT 0,
    SKONTO3 INTEGER NOT NULL DEFAULT 0,
    ZIELBRUTTO INTEGER NOT NULL DEFAULT 0,
    ART INTEGER NOT NULL DEFAULT 0,
    UST VARCHAR(20),
    ZVBANK VARCHAR(10),
    KUNDENNR VARCHAR(50),
    PRIORITAET INTEGER,
    EINMAL VARCHAR(1)
);

-- Cost centres and cost units.
CREATE TABLE KST (
    NUMMER INTEGER NOT NULL,
    NAME VARCHAR(100)
);

CREATE TABLE KTR (
    NUMMER INTEGER NOT NULL,
    NAME VARCHAR(100)
);

-- Cash accounts (KONTO = general ledger account) with the balance (hundredths) and the last
-- running cash-book number the ledger knows, and the daily-cash settings (TAGESKASSEAB yyyymm).
CREATE TABLE KASSE (
    ID INTEGER NOT NULL,
    KONTO INTEGER NOT NULL,
    NAME VARCHAR(100),
    BESTAND INTEGER NOT NULL DEFAULT 0,
    LFDNR INTEGER NOT NULL DEFAULT 0,
    TAGESKASSEAB INTEGER,
    TAGESTEXT VARCHAR(255),
    TAGESGEGENKTO INTEGER
);

-- House banks (KONTO = general ledger account of the bank, INTERIM = interim account).
CREATE TABLE HAUSBANK (
    ID INTEGER NOT NULL,
    KONTO INTEGER NOT NULL,
    INTERIM INTEGER,
    BANKNAME VARCHAR(100),
    BLZ VARCHAR(20),
    KONTONR VARCHAR(30),
    IBAN VARCHAR(34),
    BIC VARCHAR(11)
);

-- Open items of customers and suppliers: OPNR, account, contra account, receipt number, amount
-- (hundredths) on side SH, receipt date RDATUM (ddMMyy), due dates FDATUM_SK/FDATUM_BR (yyMMdd),
-- SKONTO and MWST percent (hundredths, MWST -1 = several rates), STATUS (hex of OPStatusEnum),
-- TEXT2 '1' = unjustified discount, TEXT4 '1' = paid, MAHNDAT1-3 (ddMMyy, '999999' = due date),
-- ZINSEN/GEBUEHREN hundredths; suppliers in foreign currency WAEHRUNG/W_BETRAG.
CREATE TABLE OPDEB (
    OPNR VARCHAR(20) NOT NULL,
    KONTO INTEGER NOT NULL,
    GGKONTO INTEGER NOT NULL DEFAULT 0,
    BELEG VARCHAR(50),
    BETRAG INTEGER NOT NULL,
    SH VARCHAR(1) NOT NULL,
    RDATUM VARCHAR(6),
    FDATUM_SK VARCHAR(6),
    FDATUM_BR VARCHAR(6),
    BUCHTEXT VARCHAR(255),
    SKONTO INTEGER,
    MWST INTEGER NOT NULL DEFAULT 0,
    STATUS VARCHAR(8),
    TEXT2 VARCHAR(10),
    TEXT4 VARCHAR(10),
    MEM TEXT,
    MAHNDAT1 VARCHAR(6),
    MAHNDAT2 VARCHAR(6),
    MAHNDAT3 VARCHAR(6),
    ZINSEN INTEGER,
    GEBUEHREN INTEGER,
    REFNR VARCHAR(100)
);

CREATE TABLE OPKRED (
    OPNR VARCHAR(20) NOT NULL,
    KONTO INTEGER NOT NULL,
    GGKONTO INTEGER NOT NULL DEFAULT 0,
    BELEG VARCHAR(50),
    BETRAG INTEGER NOT NULL,
    SH VARCHAR(1) NOT NULL,
    RDATUM VARCHAR(6),
    FDATUM_SK VARCHAR(6),
    FDATUM_BR VARCHAR(6),
    BUCHTEXT VARCHAR(255),
    SKONTO INTEGER,
    MWST INTEGER NOT NULL DEFAULT 0,
    STATUS VARCHAR(8),
    TEXT2 VARCHAR(10),
    TEXT4 VARCHAR(10),
    MEM TEXT,
    WAEHRUNG VARCHAR(10),
    W_BETRAG INTEGER,
    REFNR VARCHAR(100)
);

-- Settled (archived) open items, same columns as OPDEB/OPKRED.
CREATE TABLE OPDEBARCH AS SELECT * FROM OPDEB WHERE 0;
CREATE TABLE OPKREDARCH AS SELECT * FROM OPKRED WHERE 0;

-- Text recognised on the archived receipts of a booking (PER = period number 1-12).
CREATE TABLE ARCHOCR (
    BUCHNR INTEGER NOT NULL,
    PER INTEGER,
    TXT TEXT
);

-- Receipts of ledger bookings that came from a pool (PERIODE yymm, HD 1 = main document).
CREATE TABLE DOK_FIBU (
    PERIODE VARCHAR(4),
    BUCHNR INTEGER,
    HD INTEGER,
    STATUS VARCHAR(10),
    POOLBUCHNR REAL,
    POOLID REAL
);

-- VAT returns (PERIODE yyyymm, dates ddMMyyyy, BETRAG hundredths, SENTTOFA/BERICHT 'T').
CREATE TABLE UVAD24 (
    ID INTEGER NOT NULL,
    PERIODE VARCHAR(6) NOT NULL,
    SENTTOFA VARCHAR(1),
    SENTDAT VARCHAR(8),
    BERICHT VARCHAR(1),
    BETRAG INTEGER,
    ZAHLDAT VARCHAR(8),
    SCHKDAT VARCHAR(8)
);

-- Booking templates for the capture clients (STATUS N new, C changed, D deleted).
CREATE TABLE PVORLCGN (
    ID INTEGER NOT NULL,
    TYPE INTEGER NOT NULL,
    NAME VARCHAR(100),
    D24ID INTEGER
);

CREATE TABLE POOLVORL (
    ID INTEGER NOT NULL,
    D24ID INTEGER,
    STATUS VARCHAR(1),
    BETRAG REAL,
    KONTO INTEGER,
    BUCHTEXT VARCHAR(255),
    KONTOHABEN INTEGER
);

-- month tables
-- Booking headers of period {yymm}: BEARBEITER, BEDATUM (entered, ddMMyy), BELEG, DATUM
-- (ddMMyy), FAELLIG (ddMMyy), MEM memo, DOKU document title, EG 'T' = EU, INFO, REFNR.
CREATE TABLE H{yymm} (
    BUCHNR INTEGER NOT NULL,
    BEARBEITER VARCHAR(10),
    BEDATUM VARCHAR(6),
    BELEG VARCHAR(50),
    DATUM VARCHAR(6),
    FAELLIG VARCHAR(6),
    MEM TEXT,
    DOKU TEXT,
    EG VARCHAR(1),
    INFO VARCHAR(50),
    REFNR VARCHAR(100)
);

-- Booking lines of period {yymm}: account, amount (hundredths) on side SH, text, VAT percent
-- (hundredths), the line's position within the booking.
CREATE TABLE B{yymm} (
    BUCHNR INTEGER NOT NULL,
    POS INTEGER NOT NULL DEFAULT 0,
    KONTO INTEGER NOT NULL,
    BETRAG INTEGER NOT NULL,
    SH VARCHAR(1) NOT NULL,
    BUCHTEXT VARCHAR(255),
    MWST INTEGER
);
