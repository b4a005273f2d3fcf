-- The start tests' client in its pool database (made from the program's template empty.db3):
-- client id 1 of office 42, one user "SYS" whose password is "geheim" (stored as its MD5, as
-- the program stores passwords).
INSERT INTO Optionen (ArchivPath, PoolArchivPath, OfficeID, MandantID, MandantCode) VALUES ('Archiv\', 'PoolArchiv\', '42', '1', '12345');
INSERT INTO Bearbeiter (Kuerzel, Passwort, Name) VALUES ('SYS', 'e8636ea013e682faf61f56ce1cb1ab5c', 'Systemverwalter');
INSERT INTO BearbeiterOptionen (Kuerzel) VALUES ('SYS');
INSERT INTO FeldUeberspringen (Kuerzel) VALUES ('SYS');
