-- Tables of the template empty.db3 itself (with pool.sql): the bank codes of the Bundesbank file
-- (UpdateBankData, GetBankData) and the schema version (pool: 155).
CREATE TABLE BankDaten (
    BLZ INTEGER,
    Merkmal INTEGER,
    Name VARCHAR(58),
    PLZ INTEGER,
    Ort VARCHAR(35),
    Kurzname VARCHAR(27),
    PAN INTEGER,
    BIC VARCHAR(11),
    Pruefziffer VARCHAR(2),
    DatensatzNummer INTEGER,
    Aenderungskennzeichen VARCHAR(1),
    BLZLoeschung INTEGER,
    NachfolgeBLZ INTEGER
);

CREATE TABLE DBVersion (
    Version INTEGER NOT NULL
);
INSERT INTO DBVersion (Version) VALUES (155);
