namespace Lanvitra.Basis.Resources {
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.Resources;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Res_DE {
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler in der Zeile {cell.Row} der Excel-Datei.&apos;.
        /// </summary>
        internal static string IDS_FAKTURA_IMPORT_ERROR {
            get {
                return ResourceManager.GetString("IDS_FAKTURA_IMPORT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler in Zeile {cell.Row}: Betrag darf nicht leer sein..
        /// </summary>
        internal static string IDS_FAKTURA_IMPORT_ERROR_AMOUNT_NULL {
            get {
                return ResourceManager.GetString("IDS_FAKTURA_IMPORT_ERROR_AMOUNT_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler in Zeile {cell.Row}: Unter-, Mehrwert und Ust unterschiedlich, zur Zeit nicht unterstützt!.
        /// </summary>
        internal static string IDS_FAKTURA_IMPORT_ERROR_TAX_MISMATCH {
            get {
                return ResourceManager.GetString("IDS_FAKTURA_IMPORT_ERROR_TAX_MISMATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Februar.
        /// </summary>
        internal static string IDS_FEBRUARY {
            get {
                return ResourceManager.GetString("IDS_FEBRUARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem bei der Erstellung eines neuen Belegdatums bei (Beleg:{1}) Datum:{0} Normal:{2} Sonderdaten:{3}!.
        /// </summary>
        internal static string IDS_FIBU_DATE_ERROR {
            get {
                return ResourceManager.GetString("IDS_FIBU_DATE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USTVA-Datenbank wurde nicht gefunden!{0}Es wird ein neues leeres Formular angezeigt.
        /// </summary>
        internal static string IDS_FIBU_DB_FOR_USTVA_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_FIBU_DB_FOR_USTVA_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format des FiBu-Imports nicht gültig!.
        /// </summary>
        internal static string IDS_FIBU_IMPORT_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("IDS_FIBU_IMPORT_FORMAT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OPOS-Konto doppelt.
        /// </summary>
        internal static string IDS_FIBU_OP_DOUBLE {
            get {
                return ResourceManager.GetString("IDS_FIBU_OP_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll und Haben gleichzeitig gefüllt.
        /// </summary>
        internal static string IDS_FIBU_OP_ERROR {
            get {
                return ResourceManager.GetString("IDS_FIBU_OP_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Periodenformat ist nicht korrekt!{0} Das gesuchte Format ist: &quot;{1}&quot;{0} Das eingegeben Format ist: &quot;{2}&quot;.
        /// </summary>
        internal static string IDS_FIBU_PERIODE_FALSE_FORMAT {
            get {
                return ResourceManager.GetString("IDS_FIBU_PERIODE_FALSE_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datei.
        /// </summary>
        internal static string IDS_FILE {
            get {
                return ResourceManager.GetString("IDS_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Datei {0} kann nicht vom Programm geöffnet werden.{1} Bitte überprüfen Sie, ob Sie lese- und schreibberechtigt sind.{2} Entweder wegen eines Netzwerkproblem, USB-Stick vom PC ab- und wieder neu angesteckt wurde..
        /// </summary>
        internal static string IDS_FILE_ACCESS_ERROR_RETRY {
            get {
                return ResourceManager.GetString("IDS_FILE_ACCESS_ERROR_RETRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datei {0} existiert bereits.
        /// </summary>
        internal static string IDS_FILE_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("IDS_FILE_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Datei wird gerade verwendet, Sie sind bereits in der Datei angemeldet.
        /// </summary>
        internal static string IDS_FILE_ALREADY_OPENED {
            get {
                return ResourceManager.GetString("IDS_FILE_ALREADY_OPENED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Kopieren ist ein Fehler aufgetreten!{0}Kopieren Sie die datas.fdb (normalerweise im Arementadata Verzeichnis)manuell in das von Ihnen angegeben Verzeichnis.
        /// </summary>
        internal static string IDS_FILE_COPY_ERROR {
            get {
                return ResourceManager.GetString("IDS_FILE_COPY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datei {0} wurde erfolgreich angelegt.
        /// </summary>
        internal static string IDS_FILE_CREATION_SUCCESS {
            get {
                return ResourceManager.GetString("IDS_FILE_CREATION_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datei {0} wurde nicht gefunden.
        /// </summary>
        internal static string IDS_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Datei {0} kann nicht vom Programm geöffnet werden.{1} Bitte überprüfen Sie, ob Sie lese- und schreibberechtigt sind.{2}Entweder wegen eines Netzwerkproblem oder USB-Stick vom PC abgezogen/und wieder neu angesteckt wurde..
        /// </summary>
        internal static string IDS_FILE_READ_ERROR {
            get {
                return ResourceManager.GetString("IDS_FILE_READ_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Datei wird gerade von einem anderen Benutzer oder einem anderen Programm verwendet.{0} Überprüfung bitte über den Windows Explorer vornehmen.{0} Falls der Fehler weiter besteht, starten Sie bitte Windows neu..
        /// </summary>
        internal static string IDS_FILE_USED_BY_OTHER_PROCESS {
            get {
                return ResourceManager.GetString("IDS_FILE_USED_BY_OTHER_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datenfilter in CSV-Datei speichern.
        /// </summary>
        internal static string IDS_FILTER_SAVE_TITLE {
            get {
                return ResourceManager.GetString("IDS_FILTER_SAVE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tagesabschluss&amp;Kassenbucheintrag {0}.
        /// </summary>
        internal static string IDS_FINALIZE_DAY {
            get {
                return ResourceManager.GetString("IDS_FINALIZE_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to am {0}.
        /// </summary>
        internal static string IDS_FINALIZE_DAY_DAY {
            get {
                return ResourceManager.GetString("IDS_FINALIZE_DAY_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kasse: {0}{1} ({2}).
        /// </summary>
        internal static string IDS_FINALIZE_KASSE {
            get {
                return ResourceManager.GetString("IDS_FINALIZE_KASSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordner.
        /// </summary>
        internal static string IDS_FOLDER {
            get {
                return ResourceManager.GetString("IDS_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordner {0} wurde nicht gefunden.
        /// </summary>
        internal static string IDS_FOLDER_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_FOLDER_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein oder mehrere Programm/e sind noch geöffnet (das Programm AREMENTA starten, schließen, warten ob Android-Gerät verbindet, Programm neu starten)!.
        /// </summary>
        internal static string IDS_FORCED_SHUTDOWN_DIALOG_TEXT {
            get {
                return ResourceManager.GetString("IDS_FORCED_SHUTDOWN_DIALOG_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ACHTUNG: Das Programm AREMENTA wurde nicht korrekt beendet!{0} Bitte melden Sie dass AREMENTA gleich wieder neu startet. Dies dient zur Fehlersuche im System.
        /// </summary>
        internal static string IDS_FORCED_SHUTDOWN_INFO {
            get {
                return ResourceManager.GetString("IDS_FORCED_SHUTDOWN_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es liegt immer noch irgendwo eine ungespeicherte Änderung vor, sie möchten das Programm trotzdem schließen?.
        /// </summary>
        internal static string IDS_FORCED_SHUTDOWN_REPEATED {
            get {
                return ResourceManager.GetString("IDS_FORCED_SHUTDOWN_REPEATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Fremdwährung ({0}) kann an diesem Datum ({1}) leider noch nicht ermittelt werden. Bitte versuchen Sie es später noch einmal..
        /// </summary>
        internal static string IDS_FOREIGNCURR_NOT_AVAIL {
            get {
                return ResourceManager.GetString("IDS_FOREIGNCURR_NOT_AVAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wechselkurs für {0} am {1} noch nicht bekannt.
        /// </summary>
        internal static string IDS_FOREIGNCURR_NOT_AVAIL_HEAD {
            get {
                return ResourceManager.GetString("IDS_FOREIGNCURR_NOT_AVAIL_HEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to , fortlaufende Belegnummer: {0}.
        /// </summary>
        internal static string IDS_FORTLAUFENDE_BELEGNUMMER {
            get {
                return ResourceManager.GetString("IDS_FORTLAUFENDE_BELEGNUMMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vollbild.
        /// </summary>
        internal static string IDS_FULLSCREEN {
            get {
                return ResourceManager.GetString("IDS_FULLSCREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eigenes Programmfenster im Vollbildmodus darstellen.
        /// </summary>
        internal static string IDS_FULLSCREEN_HELP {
            get {
                return ResourceManager.GetString("IDS_FULLSCREEN_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zugeordnete Splitbuchung ebenfalls löschen?.
        /// </summary>
        internal static string IDS_HAVE_TO_DELETE_SPLIT {
            get {
                return ResourceManager.GetString("IDS_HAVE_TO_DELETE_SPLIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die HBCI Schnittstelle der Bank benötigt das NET Framework Version 4.7.1. Überprüfen Sie im Windows die Update-Funkion ob Sie auf dem neusten Stand sind..
        /// </summary>
        internal static string IDS_HBCI_NEED_NET472 {
            get {
                return ResourceManager.GetString("IDS_HBCI_NEED_NET472", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die eingestellte DPI-Skalierung Ihres Bildschirms wird nicht unterstützt. Bitte stellen Sie die DPI-Skalierung auf 100% ein..
        /// </summary>
        internal static string IDS_HIGH_DPI_WARNING {
            get {
                return ResourceManager.GetString("IDS_HIGH_DPI_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTP-Fehler.
        /// </summary>
        internal static string IDS_HTTP_ERROR {
            get {
                return ResourceManager.GetString("IDS_HTTP_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IBAN ist ungültig.
        /// </summary>
        internal static string IDS_IBAN_INVALID {
            get {
                return ResourceManager.GetString("IDS_IBAN_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IBAN und BIC besitzen ein ungültiges Format.
        /// </summary>
        internal static string IDS_IBAN_SWIFT_MISSING {
            get {
                return ResourceManager.GetString("IDS_IBAN_SWIFT_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        internal static string IDS_IMPORT {
            get {
                return ResourceManager.GetString("IDS_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die fehlerhafte Zeile für Tag {0} ist:
        ///{1}.
        /// </summary>
        internal static string IDS_IMPORT_CAUSE_ROW {
            get {
                return ResourceManager.GetString("IDS_IMPORT_CAUSE_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Ordner &apos; Arementa_Appdaten\Crypt &amp; Arementa_Appdaten\Crypt\Payback&apos; darf in Ihrem Arbeitsverzeichnis nicht existieren wenn der Import von Kassendaten oder Geldautomatenauszügen im Binärformat erfolgreich ausgeführt werden soll..
        /// </summary>
        internal static string IDS_IMPORT_CRYPT_FILE_DENIED {
            get {
                return ResourceManager.GetString("IDS_IMPORT_CRYPT_FILE_DENIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importierung fehlgeschlagen,
        ///wobei HRESULT nicht belegt wurde.
        ///
        ///Problemursache: 
        ///       Exception in Import; (HBCI-Datei). 
        ///       Error im xHBCI der Bank für diesen Import.
        ///       Ihr Import ist falsch formatiert.
        ///Problemlösung:
        ///      - versuchen Sie ggf. einen MT940-Import der PC-Bank .
        ///      - die Transaktionsdatei wieder bei der Bank finden und nach dem  [Name der Bank_Transactions_001.dat] suchen.
        ///      - diese Datei bei sich im Arbeitsverzeichnis abspeichern.
        ///      - richten Sie dann einen HBCI ein, suchen Sie die Datei unter den velorenen gegangenen Dateien und importieren Sie diese mit einem HBCI-Import..
        /// </summary>
        internal static string IDS_IMPORT_ERROR {
            get {
                return ResourceManager.GetString("IDS_IMPORT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eingaben des {0}&apos;s sollen in die Datenbank importiert werden.
        /// </summary>
        internal static string IDS_IMPORT_ONLINE_DATA {
            get {
                return ResourceManager.GetString("IDS_IMPORT_ONLINE_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Kassenbuchungen belasten Konto [{0}]. Diese Buchungen importieren ?.
        /// </summary>
        internal static string IDS_IMPORT_X_BUCHUNGEN_QUESTION {
            get {
                return ResourceManager.GetString("IDS_IMPORT_X_BUCHUNGEN_QUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontoauszüge von der Bank laden....
        /// </summary>
        internal static string IDS_IMPORTING_BANK_TASK {
            get {
                return ResourceManager.GetString("IDS_IMPORTING_BANK_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belege ins Archiv importieren...
        /// </summary>
        internal static string IDS_IMPORTING_BELEG_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_IMPORTING_BELEG_ARCHIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belege werden importiert....
        /// </summary>
        internal static string IDS_IMPORTING_BELEGE {
            get {
                return ResourceManager.GetString("IDS_IMPORTING_BELEGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fakturainformationen werden ins Programm übernommen...
        /// </summary>
        internal static string IDS_IMPORTING_FAKTURA_TASK {
            get {
                return ResourceManager.GetString("IDS_IMPORTING_FAKTURA_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontoauszüge vom Firmenkonto werden ins Programm importiert....
        /// </summary>
        internal static string IDS_IMPORTING_KONTOAUSZUEGE {
            get {
                return ResourceManager.GetString("IDS_IMPORTING_KONTOAUSZUEGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wir erhöhen die Zahlungseingänge um .
        /// </summary>
        internal static string IDS_IN_OP {
            get {
                return ResourceManager.GetString("IDS_IN_OP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datevexport ist bereits in Bearbeitung!.
        /// </summary>
        internal static string IDS_INCLUDE_FIBU_ALREADY_IN_PROGRESS {
            get {
                return ResourceManager.GetString("IDS_INCLUDE_FIBU_ALREADY_IN_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Im Haushaltbuch ist eine neue Fiskaljahr vorhanden. Im Haushalt stehen Periode {0} bis {1} zur Verfügung. Bitte melden Sie sich am gewünschten Fiskaljahr noch einmal an, wenn sie dieses benutzen möchten. Die offenstehenden Änderungen bleiben bis zur manuellen Speicherung erhalten.
        ///Diese Meldung erscheint nur einmalig..
        /// </summary>
        internal static string IDS_INFORM_OF_NEW_FIBU_YEAR {
            get {
                return ResourceManager.GetString("IDS_INFORM_OF_NEW_FIBU_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Im Haushaltbuch sind neue Fiskaljahre vorhanden. Im Haushalt stehen Periode {0} bis {1} zur Verfügung. Bitte melden Sie sich am gewünschten Fiskaljahr noch einmal an, wenn sie dieses benutzen möchten. Die offenstehenden Änderungen bleiben bis zur manuellen Speicherung erhalten.
        ///Diese Meldung erscheint nur einmalig..
        /// </summary>
        internal static string IDS_INFORM_OF_NEW_FIBU_YEARS {
            get {
                return ResourceManager.GetString("IDS_INFORM_OF_NEW_FIBU_YEARS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Informationen.
        /// </summary>
        internal static string IDS_INFORMATION {
            get {
                return ResourceManager.GetString("IDS_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Informationen hole vom Arementaserver...
        /// </summary>
        internal static string IDS_INFORMING_OFFICE_TASK {
            get {
                return ResourceManager.GetString("IDS_INFORMING_OFFICE_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabelle settings fehlt.
        /// </summary>
        internal static string IDS_INI_TABLE_MISSING {
            get {
                return ResourceManager.GetString("IDS_INI_TABLE_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Änderungen für Kunden und Lieferanten in der Datenbank ({0}) wurden erfolgreich importiert..
        /// </summary>
        internal static string IDS_INITIAL_DOWNLOAD_SUCCESSFUL {
            get {
                return ResourceManager.GetString("IDS_INITIAL_DOWNLOAD_SUCCESSFUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neue Kunden oder Lieferanten-Daten wurden erfolgreich in die Datenbank ({0}) importiert..
        /// </summary>
        internal static string IDS_INITIAL_DOWNLOAD_SUCCESSFUL_NEW_USERS {
            get {
                return ResourceManager.GetString("IDS_INITIAL_DOWNLOAD_SUCCESSFUL_NEW_USERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eingabe fehlerhaft.
        /// </summary>
        internal static string IDS_INPUT_ERROR {
            get {
                return ResourceManager.GetString("IDS_INPUT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Pfad zum Archivverzeichnis ist nicht korrekt, überprüfen Sie die Einstellung unter Einstellungen-&gt;Programm-&gt;Allgemeine Pfade.
        /// </summary>
        internal static string IDS_INVALID_ARCHIV_PATH {
            get {
                return ResourceManager.GetString("IDS_INVALID_ARCHIV_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Pfad zum Poolarchivverzeichnis ist nicht korrekt, überprüfen Sie die Einstellung unter Einstellungen-&gt;Programm-&gt;Allgemeine Pfade.
        /// </summary>
        internal static string IDS_INVALID_POOL_ARCHIV_PATH {
            get {
                return ResourceManager.GetString("IDS_INVALID_POOL_ARCHIV_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger öffentlicher Schlüssel; Datei darf nicht importiert werden..
        /// </summary>
        internal static string IDS_INVALID_PUBLIC_KEY {
            get {
                return ResourceManager.GetString("IDS_INVALID_PUBLIC_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ohne Auswahl aktualisieren Sie bitte zuerst.
        /// </summary>
        internal static string IDS_INVALID_SELECTION {
            get {
                return ResourceManager.GetString("IDS_INVALID_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO-Fehler beim Export in die Datei {0} ist aufgetreten, starten Sie den Export erneut oder setzen Sie das Programm zurück. Letzte vollständige AP: {1}.
        /// </summary>
        internal static string IDS_IO_ERROR {
            get {
                return ResourceManager.GetString("IDS_IO_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO-Fehler.
        /// </summary>
        internal static string IDS_IO_ERROR_TITLE {
            get {
                return ResourceManager.GetString("IDS_IO_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO-Fehler, Ausnahme: {0}, in Datei: {1}.
        /// </summary>
        internal static string IDS_IO_EXCEPTION {
            get {
                return ResourceManager.GetString("IDS_IO_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GenUmkehrH fehlt für Konto:{0}.
        /// </summary>
        internal static string IDS_IS_GENERALUMKEHR_MEMO {
            get {
                return ResourceManager.GetString("IDS_IS_GENERALUMKEHR_MEMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Januar.
        /// </summary>
        internal static string IDS_JANUARY {
            get {
                return ResourceManager.GetString("IDS_JANUARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Juli.
        /// </summary>
        internal static string IDS_JULY {
            get {
                return ResourceManager.GetString("IDS_JULY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Juni.
        /// </summary>
        internal static string IDS_JUNE {
            get {
                return ResourceManager.GetString("IDS_JUNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wegen Kassenautomatikabschluss hat das Geld 0 Tage gelegen (letzte Aktivität: {0}).
        /// </summary>
        internal static string IDS_KASSE_AUTOAB_TO {
            get {
                return ResourceManager.GetString("IDS_KASSE_AUTOAB_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kassenautomatikabschluss.
        /// </summary>
        internal static string IDS_KASSE_AUTOABSCHL {
            get {
                return ResourceManager.GetString("IDS_KASSE_AUTOABSCHL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeigt den aktuellen Bestand vor dem Tagesabschluss an. Entspricht dem Mittelwert aus Soll- und Haben-Seite..
        /// </summary>
        internal static string IDS_KASSE_BESTAND_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KASSE_BESTAND_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ihre Breakpoint-Erfassung ist fehlerhaft aber nicht so gravierend das Sie Ihren letzten Eintrag/Editierung rückgängig machen müssen. Bitte versuchen Sie erneut einen Tagesabschluss im Kassenbucheintrag auszuführen, wenn die Erfassung fehlerhaft war und Sie mit der Fehlerbehebung Erfolg hatten melden Sie diesen Arbeitsschritt bitte an den Service unter Beschreibung: Fehlerhafte Breakpoint-Erfassung, Arbeitsschritte, die zum Fehler führten..
        /// </summary>
        internal static string IDS_KASSE_CHRONOLOGY_ERROR {
            get {
                return ResourceManager.GetString("IDS_KASSE_CHRONOLOGY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verplichtungs-Pool.
        /// </summary>
        internal static string IDS_KASSE_COMMITMENT {
            get {
                return ResourceManager.GetString("IDS_KASSE_COMMITMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zählprotokoll.
        /// </summary>
        internal static string IDS_KASSE_COUNTING_REPORT {
            get {
                return ResourceManager.GetString("IDS_KASSE_COUNTING_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kassenbuch-Pool kann nicht in der Zukunft angelegt werden (Datum: {0}).
        /// </summary>
        internal static string IDS_KASSE_DATE_IN_FUTURE {
            get {
                return ResourceManager.GetString("IDS_KASSE_DATE_IN_FUTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist ein festgeschriebener Tag. Es können noch Eintragungen auf der Soll- und Haben-Seite im Kassenbuch vorgenommen werden, solange nichts in der Fibu importiert wurde. Stellen Sie den Wert über die Einstellungen im Kassenbuch wieder auf .
        /// </summary>
        internal static string IDS_KASSE_DAY_FINALIZED_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KASSE_DAY_FINALIZED_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeigt den Gesamtbestand des Finanzkontos bis zu diesem Tagesabschluss. Wird nur wenn das Finanzkonto als Valutakonto geführt wird aktualisiert. Über die Buttons unten (Finalisieren) erscheint das Datum des letzten Tagesabschlusses bis zu dem das Finanzkonto aktualisiert wurde..
        /// </summary>
        internal static string IDS_KASSE_FINALIZED_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KASSE_FINALIZED_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeigt den Gesamtbestand des Finanzkontos bis zu diesem Tagesabschluss an. Wird nur wenn das Finanzkonto als Valutakonto geführt wird aktualisiert..
        /// </summary>
        internal static string IDS_KASSE_FINANZ_KONTO_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KASSE_FINANZ_KONTO_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ab dem 01.01.2015 müssen Kassenbuch-Poole &lt;u&gt;vor einer Änderung&lt;/u&gt; abgeschlossen werden. Damit ist es nicht mehr möglich zu einem späteren Zeitpunkt Änderungen von Buchungen vorzunehmen.....
        /// </summary>
        internal static string IDS_KASSE_GOBD_START {
            get {
                return ResourceManager.GetString("IDS_KASSE_GOBD_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Tankdatei für dieses Fahrzeug wurde geöffnet.
        /// </summary>
        internal static string IDS_KASSE_HAS_BEEN_OPENED {
            get {
                return ResourceManager.GetString("IDS_KASSE_HAS_BEEN_OPENED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prüfung ergab: {0}.
        /// </summary>
        internal static string IDS_KASSE_IMPORT_CHECK_ERROR {
            get {
                return ResourceManager.GetString("IDS_KASSE_IMPORT_CHECK_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In der AREMENTA_Kassenauszug-Colibri-Datei wurden Kassenbücher mit unterschiedlichen Perioden gefunden.
        /// </summary>
        internal static string IDS_KASSE_IMPORT_DIFFERENT_PERIODE_FOUND {
            get {
                return ResourceManager.GetString("IDS_KASSE_IMPORT_DIFFERENT_PERIODE_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In der AREMENTA_Kassenauszug-Colibri-Datei wurden negative Ist-Werte gefunden.
        /// </summary>
        internal static string IDS_KASSE_IMPORT_NEG_VALUE_FOUND {
            get {
                return ResourceManager.GetString("IDS_KASSE_IMPORT_NEG_VALUE_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sollseite des Finanzkontos.
        /// </summary>
        internal static string IDS_KASSE_KONTO {
            get {
                return ResourceManager.GetString("IDS_KASSE_KONTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mit diesem Programm können Sie dieses Kassenbuch nicht ändern!{0}Dieses Kassenbuch ist im Kassenpool (Programm: MRKASSE.EXE) bereits fertig bearbeitet worden.{0}Es wurde ein lesbares Datum zwischen {1} bis {2} gefunden.{0}Das letzte eingetragene Datum in Ihrem letzten Poolbuch ist: {3}.
        /// </summary>
        internal static string IDS_KASSE_LOCKED_BY_POOL {
            get {
                return ResourceManager.GetString("IDS_KASSE_LOCKED_BY_POOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sperre!{0}{0}Aus Gründen der Ordnungsmässigkeit nach GoBD ist es aus System&lt;/touch&gt;technischen Gründen nicht angezeigt das hier ein Poolbuch angelegt wird das einen Zeitraum von
        ///{0}mehr als 3 Tage Abstand zum letzten Tagesabschluss haben muss. Erst wenn Sie in diesem Dialog diesen Zeitraum nicht mehr überschreiten schließen sie sich selbst!.
        /// </summary>
        internal static string IDS_KASSE_POOL_GOBD_BLOCKED {
            get {
                return ResourceManager.GetString("IDS_KASSE_POOL_GOBD_BLOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pools für diese Kasse nicht möglich!.
        /// </summary>
        internal static string IDS_KASSE_POOL_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("IDS_KASSE_POOL_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sperre! (von der Software).
        ///
        ///Aus Gründen der Ordnungsmässigkeit nach GoBD ist es hier nicht angezeigt ein Poolbuch anzulegt das weniger wie 3 Tage Abstand zum letzten Tagesabschluss hat.
        ///
        ///Bitte gedulden Sie sich oder tätigen Sie auf diesem Dialog heute noch keine Kassenbucheinträge!.
        /// </summary>
        internal static string IDS_KASSE_POOL_PERIODE_TOO_SMALL {
            get {
                return ResourceManager.GetString("IDS_KASSE_POOL_PERIODE_TOO_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mit den Colibri-Buchungen (mit dem 2. Fehlersymbol) ist etwas nicht in Ordnung. Für 2 Buchungen liegt das Datum oder das Kassenbuchkürzel außerhalb des Natural-Monats. Bitte passen Sie die Datumsfelder an..
        /// </summary>
        internal static string IDS_KASSE_SOME_BUCH_ERROR {
            get {
                return ResourceManager.GetString("IDS_KASSE_SOME_BUCH_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Kasse: {1} ist noch nicht vollständig. Soll-Haben-Periode {2} ist fehlerhaft, ändern Sie bitte Soll-Haben-Periode oder Kassenbuchart in diesem Pool {0}.
        /// </summary>
        internal static string IDS_KASSE_TYPE_OF_OPEN_POOL_CHANGED_ERROR {
            get {
                return ResourceManager.GetString("IDS_KASSE_TYPE_OF_OPEN_POOL_CHANGED_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Änderung ist bezogen auf dieses Kassenbuch und Pool. Bitte speichern.
        /// </summary>
        internal static string IDS_KASSE_USE_SAVEBUTTON {
            get {
                return ResourceManager.GetString("IDS_KASSE_USE_SAVEBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kassenbücher sind angelegt worden! Um die Belege aus diesen Büchern zu importieren müssen die Finanzkonten bekannt sein.
        ///
        ///Bucht Prog:&lt;/menu&gt;2 Poolbücher anzeigen.
        /// </summary>
        internal static string IDS_KASSEN_HAVE_BEEN_OPENED {
            get {
                return ResourceManager.GetString("IDS_KASSEN_HAVE_BEEN_OPENED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finanzkonto-Buchungsseite.
        /// </summary>
        internal static string IDS_KASSENBUCHPAGE {
            get {
                return ResourceManager.GetString("IDS_KASSENBUCHPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kassenbücher.
        /// </summary>
        internal static string IDS_KASSENBUECHER {
            get {
                return ResourceManager.GetString("IDS_KASSENBUECHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kassenbuch-Pool.
        /// </summary>
        internal static string IDS_KASSEPOOL_NAME {
            get {
                return ResourceManager.GetString("IDS_KASSEPOOL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konjunkturpaket 2020 berücksichtigen.
        /// </summary>
        internal static string IDS_KONJUNKTURPAKET_2020_INFO {
            get {
                return ResourceManager.GetString("IDS_KONJUNKTURPAKET_2020_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontostammdaten vom Mitarbeiter in Datenbank hinzufügen.
        /// </summary>
        internal static string IDS_KONTO {
            get {
                return ResourceManager.GetString("IDS_KONTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konto wurde nicht gefunden.
        /// </summary>
        internal static string IDS_KONTO_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_KONTO_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Parsen des Kontoauszuges.
        /// </summary>
        internal static string IDS_KONTO_PARSE_ERROR {
            get {
                return ResourceManager.GetString("IDS_KONTO_PARSE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buchungsdatum.
        /// </summary>
        internal static string IDS_KONTOAUSZUG_BUCHTEXT_DATUM {
            get {
                return ResourceManager.GetString("IDS_KONTOAUSZUG_BUCHTEXT_DATUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buchungsseite.
        /// </summary>
        internal static string IDS_KONTOAUSZUG_BUCHTEXT_NUMBER {
            get {
                return ResourceManager.GetString("IDS_KONTOAUSZUG_BUCHTEXT_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontoblatt zum Konto: {0} {1} Kontostand vom (Zeitraum-Datum) : {2}.
        /// </summary>
        internal static string IDS_KONTOBLATT {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beträge größer  €.
        /// </summary>
        internal static string IDS_KONTOBLATT_AMOUNT_FROM_FILTER {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT_AMOUNT_FROM_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beträge von ${0}€ bis {1}€.
        /// </summary>
        internal static string IDS_KONTOBLATT_AMOUNT_FROM_TO_FILTER {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT_AMOUNT_FROM_TO_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beträge kleiner  €.
        /// </summary>
        internal static string IDS_KONTOBLATT_AMOUNT_TO_FILTER {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT_AMOUNT_TO_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontostand bis zum : {0}.
        /// </summary>
        internal static string IDS_KONTOBLATT_BOTTOM_DATE {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT_BOTTOM_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontostand bis zum : {0} ({1} bis {0}).
        /// </summary>
        internal static string IDS_KONTOBLATT_BOTTOM_FROM_DATE {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT_BOTTOM_FROM_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum ({0}).
        /// </summary>
        internal static string IDS_KONTOBLATT_DATE_FILTER {
            get {
                return ResourceManager.GetString("IDS_KONTOBLATT_DATE_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kostenkonten.
        /// </summary>
        internal static string IDS_KOSTENKONTO_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KOSTENKONTO_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreditor.
        /// </summary>
        internal static string IDS_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_KREDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreditornummer.
        /// </summary>
        internal static string IDS_KREDITOR_NUMBER {
            get {
                return ResourceManager.GetString("IDS_KREDITOR_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (entspricht Akkreditorkontrollkonto).
        /// </summary>
        internal static string IDS_KREDITOR_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KREDITOR_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kostenstellen.
        /// </summary>
        internal static string IDS_KS_BUTTON {
            get {
                return ResourceManager.GetString("IDS_KS_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kostenstelle {0} wurde nicht gefunden.
        /// </summary>
        internal static string IDS_KS_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_KS_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kostenstellen.
        /// </summary>
        internal static string IDS_KS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KS_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kostenstellen-Kostenträger Mappings.
        /// </summary>
        internal static string IDS_KSKT_BUTTON {
            get {
                return ResourceManager.GetString("IDS_KSKT_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kostenträger-Kostenstellen Mapping {0} wurde nicht gefunden, es muss mindestens einer vorhanden sein..
        /// </summary>
        internal static string IDS_KT_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_KT_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achtung: Kürzel {0} existiert bereits, wenn Sie {1} ändern möchten, wird das alte Kürzel {0} entsprechend ersetzt..
        /// </summary>
        internal static string IDS_KUERZEL_EXITS_REPLACE {
            get {
                return ResourceManager.GetString("IDS_KUERZEL_EXITS_REPLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie brauchen das Kürzel für die Anmeldung, wenn Sie in der freien Version arbeitet (die haben Sie bekommen). Bei Autoimport bekommt Ihr Belegeordner den angemeldeten Benutzer direkt zugeordnet. Das Kürzel ist 3-6 Zahlen lang. Z.B.: &quot;AAA&quot;, &quot;BBB&quot;, &quot;GGG&quot; wären die kürzesten Namen. Bu-Sh-Zeichen sind nicht zugelässig..
        /// </summary>
        internal static string IDS_KUERZEL_LOGIN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_KUERZEL_LOGIN_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Kürzel {0} ist nicht eindeutig..
        /// </summary>
        internal static string IDS_KUERZEL_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("IDS_KUERZEL_NOT_UNIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letze Periode.
        /// </summary>
        internal static string IDS_LAST_PERIODE {
            get {
                return ResourceManager.GetString("IDS_LAST_PERIODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einstellung für Poolbuch - Aktionsfenster nach dem letzten Pool beenden, auf &quot;Ja&quot; ändern. Sie müssen das Kassenbuchprogramm danach neu starten!.
        /// </summary>
        internal static string IDS_LAST_POOL_QUESTION_ACCOUNTANCY {
            get {
                return ResourceManager.GetString("IDS_LAST_POOL_QUESTION_ACCOUNTANCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lastschrift.
        /// </summary>
        internal static string IDS_LASTSCHRIFT_PREFIX {
            get {
                return ResourceManager.GetString("IDS_LASTSCHRIFT_PREFIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drucken des Briefes in Belege.
        /// </summary>
        internal static string IDS_LASTSCHRIFT_PRINT_OK {
            get {
                return ResourceManager.GetString("IDS_LASTSCHRIFT_PRINT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lizenzschlüssel überschreibt einen eventuell bereits eingetragenen Schlüssel.
        ///Wenn noch keine Lizenz für Einzelplatz bzw. im Netzwerk vorhanden ist, greift nach 90 Tage das LIVE-Update nicht mehr auf das Programm zu!.
        /// </summary>
        internal static string IDS_LICENSE_CODE_ALREADY_IN_USE {
            get {
                return ResourceManager.GetString("IDS_LICENSE_CODE_ALREADY_IN_USE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listen.
        /// </summary>
        internal static string IDS_LISTS {
            get {
                return ResourceManager.GetString("IDS_LISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechnung.
        /// </summary>
        internal static string IDS_LS_SUBJECT {
            get {
                return ResourceManager.GetString("IDS_LS_SUBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to aktuelles Datum ist kleiner als der im Beleg eingetragenen Fälligkeitsdatum..
        /// </summary>
        internal static string IDS_MAHN_DATE_SMALLER_FAELLIG_DATE {
            get {
                return ResourceManager.GetString("IDS_MAHN_DATE_SMALLER_FAELLIG_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drucken des Briefes in Belege mit einem drei spaltigem Brief.
        /// </summary>
        internal static string IDS_MAHN_PRINT_OK {
            get {
                return ResourceManager.GetString("IDS_MAHN_PRINT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mahnbetrag für Mahnung {0}:.
        /// </summary>
        internal static string IDS_MAHNFEES_BELEGE_BOOKINGTEXT {
            get {
                return ResourceManager.GetString("IDS_MAHNFEES_BELEGE_BOOKINGTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mahngebühren für {0}. Mahnung.
        /// </summary>
        internal static string IDS_MAHNFEES_BOOKINGTEXT {
            get {
                return ResourceManager.GetString("IDS_MAHNFEES_BOOKINGTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsfrist des Mahnungsbetrag(nach wie viel Tagen/wann): 1. Einstellung.
        /// </summary>
        internal static string IDS_MAHNFRIST_1_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MAHNFRIST_1_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsfrist des Mahnungsbetrag (nach wie viel Tagen/wann): 2. Einstellung.
        /// </summary>
        internal static string IDS_MAHNFRIST_2_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MAHNFRIST_2_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsfrist des Mahnungsbetrag (nach wie viel Tagen/wann): 3. Einstellung.
        /// </summary>
        internal static string IDS_MAHNFRIST_3_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MAHNFRIST_3_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mahnzinsen für {0}. Mahnung.
        /// </summary>
        internal static string IDS_MAHNINTEREST_BOOKINGTEXT {
            get {
                return ResourceManager.GetString("IDS_MAHNINTEREST_BOOKINGTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mahntext {0} existiert bereits.
        /// </summary>
        internal static string IDS_MAHNTEXT_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("IDS_MAHNTEXT_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandant.
        /// </summary>
        internal static string IDS_MANDANT {
            get {
                return ResourceManager.GetString("IDS_MANDANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Mandant &apos;{0}&apos; hat eine Mail-Server-Änderung im Mailserver-Eintrag vorgenommen.{2} Die Emails wurden derart eingetragen &apos;{1}&apos;. Der Mandant/Benutzer wird als &quot;(derzeit nicht der erlaubte)&quot; in den Mailserver-Datenbankeintrag unter  Benutzer/Mandanten eingetragen.{2}Wenn der Mandant an diesem Mailserver die Mails freischalten darf, ändern Sie diese in der Mailserver&apos;s-Datenbank ab ansonsten nehmen Sie bitte Verbindung mit Arementa auf, damit das Programm automatisch den gewünschten Mandanten freischaltet.{2}{2}Der Mandant wird dann freigeschalten wenn in der DB des Mailservers im Eintrag &apos;{3}&apos; der Wert auf &apos;1&apos; gesetzt wird..
        /// </summary>
        internal static string IDS_MANDANT_MAIL_CHANGED {
            get {
                return ResourceManager.GetString("IDS_MANDANT_MAIL_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to März.
        /// </summary>
        internal static string IDS_MARCH {
            get {
                return ResourceManager.GetString("IDS_MARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlung als bezahlt markieren...
        /// </summary>
        internal static string IDS_MARK_PAYMENT_AS_PAYED {
            get {
                return ResourceManager.GetString("IDS_MARK_PAYMENT_AS_PAYED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mai.
        /// </summary>
        internal static string IDS_MAY {
            get {
                return ResourceManager.GetString("IDS_MAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte prüfen Sie bei der Einmalsteuer (UmRich lt. dem FinA) die Einstellung(en). Die Steuereinstellung kann(en) dann individuell angepasst werden. Speichern Sie zum Schlusss die Eingabe (Speichern Button oben links rot). Wenn Sie die Einstellung nicht ändern möchten, ignorieren Sie bitte diesen Hinweis..
        /// </summary>
        internal static string IDS_MEMO_TAX_WARNING_TEXT {
            get {
                return ResourceManager.GetString("IDS_MEMO_TAX_WARNING_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Konten stammen aus dem Konjunkturpaket. Die Konten werden erst geladen und die Steuerwerte auf UmRich gesetzt, wenn der Benutzer Sicherungen durchführt, dann werden die aktuell gültigen Steuersätze geladen..
        /// </summary>
        internal static string IDS_MEMO_WARNING_TEXT {
            get {
                return ResourceManager.GetString("IDS_MEMO_WARNING_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auswertung.
        /// </summary>
        internal static string IDS_MENU_ANALYSE {
            get {
                return ResourceManager.GetString("IDS_MENU_ANALYSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Falls Sie dies benötigen, können Sie hier für Zeiträume und Kostenstellen Analysedaten mit dem Auflösungsfenster erstellen und anzeigen. .
        /// </summary>
        internal static string IDS_MENU_ANALYSE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_ANALYSE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AREMENTA Automatikimport.
        /// </summary>
        internal static string IDS_MENU_AUTOMATIC_IMPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_AUTOMATIC_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belege importieren, die von Kunden oder Mitarbeitern per AREMENTA-Server an Ihr Belegarchiv gesendet werden. Anschließend wird Lastschrifteinzug und Pain.008-Datei übertragungsbereit gestellt.
        /// 
        ///Wenn Sie AREMENTA automatisch benutzen wollen, brauchen Sie diesen Button nicht manuell zu drücken..
        /// </summary>
        internal static string IDS_MENU_AUTOMATIK_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_AUTOMATIK_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bank.
        /// </summary>
        internal static string IDS_MENU_BANK {
            get {
                return ResourceManager.GetString("IDS_MENU_BANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banktransaktionen an die Bank senden und Umsätze von der Bank holen.
        /// </summary>
        internal static string IDS_MENU_BANK_IMPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_BANK_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized tooltip of the bank import menu entry.
        /// </summary>
        internal static string IDS_MENU_BANK_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_BANK_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überträgt die von Ihnen aktivierten Mail-Versendungen zuvor von AREMENTA-Servern aus und anschließend die an die Bank gedachten Transaktionen.
        ///Wenn Sie ein HBCI-Banking eingerichtet haben, dann brauchen Sie diesen Button nur bei so genannten &apos;verlorenen gegangenen Mails&apos; benutzen.
        ///Es macht ebenfalls Sinn 1 mal nach einer Kundenzahlung den Kontoauszug zu ziehen..
        /// </summary>
        internal static string IDS_MENU_BANK_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_BANK_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brief/Rechnung an Kunden.
        /// </summary>
        internal static string IDS_MENU_BILL_FOR_CUSTOMER {
            get {
                return ResourceManager.GetString("IDS_MENU_BILL_FOR_CUSTOMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hier können Sie Briefe als Ausgangsbriefe an Ihre Kunden schreiben..
        /// </summary>
        internal static string IDS_MENU_BILL_FOR_CUSTOMER_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_BILL_FOR_CUSTOMER_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechnung von Lieferanten.
        /// </summary>
        internal static string IDS_MENU_BILL_FROM_DELIVERER {
            get {
                return ResourceManager.GetString("IDS_MENU_BILL_FROM_DELIVERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mit der Zuordnung von eingehenden Rechnungen an die gekauften Gegenstände Sie entsprechend die Vorsteuer aufteilen und Ihre Lieferanten halten.
        ///Natürlich können Sie auch ein Lieferantenkonto stattdessen dritt belasten..
        /// </summary>
        internal static string IDS_MENU_BILL_FROM_DELIVERER_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_BILL_FROM_DELIVERER_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Programmier-Fehler melden?.
        /// </summary>
        internal static string IDS_MENU_BUG_REPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_BUG_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Besteht der Verdacht, dass ein Programmierer-Fehler aufgetreten ist, können Sie unter Menü &apos;Hilfe&apos; einen Bug melden. ACHTUNG: Hier an dieser Stelle können Sie kein Nachrichtenkopf eingeben, weil eine Message nicht in die ziselierten Datenbankfelder passt..
        /// </summary>
        internal static string IDS_MENU_BUG_REPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_BUG_REPORT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kasse.
        /// </summary>
        internal static string IDS_MENU_CASH {
            get {
                return ResourceManager.GetString("IDS_MENU_CASH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie können im Kassenbuch direkt Buchungen vornehmen und ab dem 2.1.2015 einen Poolabschluss tätigen. Danach sind die erstellten Zwischenbücher bis auf Stapelverarbeitung kaum zu ändern.
        /// </summary>
        internal static string IDS_MENU_CASH_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_CASH_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gutschrift an Kunde.
        /// </summary>
        internal static string IDS_MENU_CREDIT_FOR_CUSTOMER {
            get {
                return ResourceManager.GetString("IDS_MENU_CREDIT_FOR_CUSTOMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hier können Sie beliebige Gutschriften von Kunden erstellen..
        /// </summary>
        internal static string IDS_MENU_CREDIT_FOR_CUSTOMER_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_CREDIT_FOR_CUSTOMER_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gutschrift von Kreditoren.
        /// </summary>
        internal static string IDS_MENU_CREDIT_FROM_DELIVERER {
            get {
                return ResourceManager.GetString("IDS_MENU_CREDIT_FROM_DELIVERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hier können Sie eingehende Gutschriften von Kreditoren anlegen, Sie sind eine Belastung des Kreditorenkontos!.
        /// </summary>
        internal static string IDS_MENU_CREDIT_FROM_DELIVERER_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_CREDIT_FROM_DELIVERER_TOOLTIP", resourceCulture);
            }
        }
    }
}
