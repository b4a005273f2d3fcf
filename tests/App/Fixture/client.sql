-- The start tests' client in its pool database (made from the program's template empty.db3):
-- client id 1 of office 42, one user "SYS" with every right whose password is "geheim" (stored
-- as its MD5, as the program stores passwords).
INSERT INTO Optionen (ArchivPath, PoolArchivPath, OfficeID, MandantID, MandantCode) VALUES ('Archiv\', 'PoolArchiv\', '42', '1', '12345');
INSERT INTO Bearbeiter (Kuerzel, Passwort, Name) VALUES ('SYS', 'e8636ea013e682faf61f56ce1cb1ab5c', 'Systemverwalter');
-- every right
UPDATE Bearbeiter SET RightRechnungAnKunde = 1, RightGutschriftAnKunde = 1, RightRechnungVonLieferant = 1, RightGutschriftVonLieferant = 1, RightSonstigeBuchungen = 1, RightKassenbuch = 1, RightBank = 1, RightScanKontoauszug = 1, RightImportBank = 1, RightImportFaktura = 1, RightSplit = 1, RightKSt = 1, RightCreateKSt = 1, RightCreateBuchungstexte = 1, RightCreateKunden = 1, RightCreateLieferanten = 1, RightCreateKassen = 1, RightCreateSonstigeKonten = 1, RightCreatePool = 1, RightPoolsVerknuepfen = 1, RightPoolsSchliessen = 1, RightPoolsSenden = 1, RightPoolsLoeschen = 1, RightPoolsBearbeiten = 1, RightCreateBearbeiter = 1, RightDatenEmpfangen = 1, RightAuswertungenSehen = 1, RightListenSehen = 1, RightKassenSehen = 1, RightUStVA = 1, RightSearch = 1, RightAllSearch = 1, RightSearchPayments = 1, RightOPKunden = 1, RightOPMahn = 1, RightOPEinzug = 1, RightOPLieferanten = 1, RightOPPay = 1, RightOPViewPayments = 1, RightAllKassen = 1, RightAllBanken = 1, RightOPViewArchiv = 1, Rights = 1 WHERE Kuerzel = 'SYS';
INSERT INTO BearbeiterOptionen (Kuerzel) VALUES ('SYS');
INSERT INTO FeldUeberspringen (Kuerzel) VALUES ('SYS');
