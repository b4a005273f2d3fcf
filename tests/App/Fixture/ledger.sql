-- The start tests' ledger export (fibu2024.db3, schema 006_LanvitraBasis/Schema/fibu.sql): the
-- client "Muster GmbH", its branch, the ledger version and the chart of accounts (SKR03 classes).
INSERT INTO MANDANT (ID, NAME1, NAME2, STRASSE, LK, PLZ, ORT, LISTNAME) VALUES (1, 'Muster GmbH', '', 'Hauptstr. 1', 'D', '10115', 'Berlin', 'Muster GmbH');
INSERT INTO FIL_D24 (D24ID, NAME) VALUES (1, 'Zentrale');
INSERT INTO INI (INIKEY, INIVAL) VALUES ('install.system.version', '2024.01 DE');
INSERT INTO INI (INIKEY, INIVAL) VALUES ('mandant.kontenrahmen.sachkontolaenge', '4');
INSERT INTO INI (INIKEY, INIVAL) VALUES ('mandant.kontenrahmen.personenkontolaenge', '5');
INSERT INTO INI (INIKEY, INIVAL) VALUES ('mandant.kontenrahmen.erloesklasse', '8');
INSERT INTO INI (INIKEY, INIVAL) VALUES ('mandant.kontenrahmen.warenklasse', '3');
INSERT INTO INI (INIKEY, INIVAL) VALUES ('mandant.kontenrahmen.kostenklasse1', '4');
