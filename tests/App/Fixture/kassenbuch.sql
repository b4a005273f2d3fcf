-- Interim cash book database of the start tests.
CREATE TABLE DBVersion (Version INTEGER NOT NULL);
INSERT INTO DBVersion (Version) VALUES (2);
