-- Schema of the cash book (template emptykassenbuch.db3, copied to
-- <client>/Kassenbuch/Kassenbuch.db3): the entries with their running number per cash account
-- (KassenLfdNr) and the balance after them (Bestand), their receipts, their changes, and the
-- schema version (2). Value conventions as in pool.sql.
CREATE TABLE KassenbuchBuchung (
    ID INTEGER PRIMARY KEY,
    PoolBuchungID INTEGER NOT NULL,
    Kasse INTEGER NOT NULL,
    KassenLfdNr INTEGER NOT NULL,
    Datum DATETIME NOT NULL,
    Betrag MONEY NOT NULL,
    Bestand MONEY NOT NULL,
    Buchungstext VARCHAR(255),
    AngelegtVon VARCHAR(10),
    AngelegtUm DATETIME NOT NULL,
    GeloeschtVon VARCHAR(10),
    GeloeschtUm DATETIME
);

CREATE TABLE KassenbuchBeleg (
    KassenbuchungID INTEGER NOT NULL,
    Nr INTEGER NOT NULL,
    Datei VARCHAR(255) NOT NULL
);

CREATE TABLE KassenbuchHistory (
    ID INTEGER PRIMARY KEY,
    KassenbuchungID INTEGER NOT NULL,
    OldDatum DATETIME,
    NewDatum DATETIME,
    OldBetrag MONEY,
    NewBetrag MONEY,
    Grund TEXT NOT NULL DEFAULT '',
    GeaendertVon VARCHAR(10) NOT NULL DEFAULT '',
    GeaendertUm DATETIME NOT NULL
);

CREATE TABLE DBVersion (
    Version INTEGER NOT NULL
);
INSERT INTO DBVersion (Version) VALUES (2);
