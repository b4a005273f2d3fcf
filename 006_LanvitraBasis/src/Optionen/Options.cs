using System;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Optionen
{
    /// <summary>
    /// Programmspezifische Optionen.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Temporäre Options
        /// </summary>
        public class TempOptions
        {
            /// <summary>
            /// This value is initialised to the current time, not null, each time a TempOptions is
            /// created. It is never persisted.
            /// </summary>
            public DateTime? OPPayCHLSDialogLastDate;
            public int OPPayCHLSDialogLastBank;
            public TempOptions()
            {
                OPPayCHLSDialogLastDate = DateTime.Now;
                // -1 means no bank has been chosen yet in this session.
                OPPayCHLSDialogLastBank = -1;
            }
        }

        /// <summary>
        /// This object is created lazily and lives only as long as this Options instance. Nothing
        /// in Save writes it.
        /// </summary>
        private TempOptions m_TemporaerOptions;

        /// <summary>
        /// Temporäre Optionen.
        /// </summary>
        public TempOptions TemporaerOptions
        {
            get
            {
                // The object is created on first access. This is not synchronised, so two threads
                // calling it for the first time at once could each create their own instance.
                if (m_TemporaerOptions == null)

                    m_TemporaerOptions = new TempOptions();

                return m_TemporaerOptions;
            }
        }

        /// <summary>
        /// Mandantenpfad.
        /// </summary>
        protected string m_strDBPath;
        /// <summary>
        /// D24 Server
        /// </summary>
        protected string m_strD24Server;
        /// <summary>
        /// Archivpfad.
        /// </summary>
        protected string m_strArchivPath;
        /// <summary>
        /// Pool-Archivpfad.
        /// </summary>
        protected string m_strPoolArchivPath;
        /// <summary>
        /// Scanner-Name.
        /// </summary>
        protected string m_strScannerName;
        /// <summary>
        /// Mandanten-ID (Büro).
        /// </summary>
        protected string m_strOfficeID;
        /// <summary>
        /// Eindeutige Mandanten-ID.
        /// </summary>
        protected string m_strMandantID;
        /// <summary>
        /// Mandanten-Stammnummer (ohne Crossing-Patterns).
        /// </summary>
        protected string m_strMandantCode;
        /// <summary>
        /// Mandanten-EMail.
        /// </summary>
        protected string m_strMandantMail;
        /// <summary>
        /// Kunden-Mail.
        /// </summary>
        protected string m_strCustomerMail;
        /// <summary>
        /// Letzter angemeldeter Benutzer.
        /// </summary>
        protected string m_strLastLogedInUser;
        /// <summary>
        /// Zuletzt verwendete Mandanten-DB.
        /// </summary>
        protected string m_strLastUsedMandantDB;
        /// <summary>
        /// Proxy-Host.
        /// </summary>
        protected string m_strProxyHost;
        /// <summary>
        /// Proxy-Benutzer.
        /// </summary>
        protected string m_strProxyUser;
        /// <summary>
        /// Proxy-Passwort.
        /// </summary>
        protected string m_strProxyPassword;
        /// <summary>
        /// Proxy-Port.
        /// </summary>
        protected int m_iProxyPort;
        /// <summary>
        /// SEPA-GlaeubigerID.
        /// </summary>
        protected string m_strSEPAGlaeubigerID;
        /// <summary>
        /// SEPA-Version.
        /// </summary>
        protected int m_iSEPAVersion;
        /// <summary>
        /// SEPAUseNoBtchBook-Einstellung.
        /// </summary>
        protected bool m_bSEPAUseNoBtchBook;
        /// <summary>
        /// Verwendungszweckzeile der SEPA-Daten.
        /// </summary>
        protected string m_strSEPAVerwendungszweckZeile;

        /// <summary>
        /// Der Mandantenpfad (kann absolut oder relativ angegeben werden!
        /// </summary>
        public string MandantPath
        {
            get
            {
                return m_strDBPath;
            }
            set
            {
                m_strDBPath = value;
            }
        }

        /// <summary>
        /// This property is read-only. The value is fixed by the constructor from the registry,
        /// with a fallback host.
        /// </summary>
        public string D24Server
        {
            get {
                return m_strD24Server;
            }
        }

        /// <summary>
        /// Gibt den vollständigen Archivpfad zurück (absolut und endet mit \).
        /// </summary>
        public string ArchivPath
        {
            get
            {
                // An empty stored path falls back to the "Archiv" folder below the Mandant path.
                // Otherwise the stored relative path is appended after a backslash. For a Mandant
                // path of "C:\Data\M1" and a stored path of "Archiv\", the result is the full path
                // of "C:\Data\M1\Archiv\".
                if (string.IsNullOrEmpty(m_strArchivPath))
                    return UtilCol.MakeFullPath(m_strDBPath + @"\Archiv\");
                else
                    return UtilCol.MakeFullPath(m_strDBPath + @"\" + m_strArchivPath);
            }
        }
        /// <summary>
        /// Gibt den Archivpfad zurück oder setzt ihn. Dieser ist relativ zum Mandantenpfad! Als Trennzeichen muss '\' verwendet werden, am Ende wird es erzwungen!
        /// </summary>
        public string StoredArchivPath
        {
            get
            {
                return m_strArchivPath;
            }
            set
            {
                m_strArchivPath = value;
            }
        }

        /// <summary>
        /// Gibt den vollständigen Pool-Archivpfad zurück (absolut und endet mit \).
        /// </summary>
        public string PoolArchivPath
        {
            get
            {
                // This follows the same rule as ArchivPath, with "PoolArchiv" as the fallback
                // folder.
                if (string.IsNullOrEmpty(m_strPoolArchivPath))
                    return UtilCol.MakeFullPath(m_strDBPath + @"\PoolArchiv\");
                else
                    return UtilCol.MakeFullPath(m_strDBPath + @"\" + m_strPoolArchivPath);
            }
        }

        /// <summary>
        /// Gibt den Kassenbuch Ordner für das Poolarchiv zurück.
        /// </summary>
        public string KassenbuchArchivPath
        {
            get
            {
                // This path does not depend on the stored archive paths and is built without a
                // trailing backslash.
                return UtilCol.MakeFullPath(m_strDBPath + @"\Kassenbuch\Archiv");
            }
        }

        /// <summary>
        /// Gibt den Pool-Archivpfad zurück oder setzt ihn. Dieser ist relativ zum Mandantenpfad! Als Trennzeichen muss '\' verwendet werden, am Ende wird es erzwungen!
        /// </summary>
        public string StoredPoolArchivPath
        {
            get
            {
                return m_strPoolArchivPath;
            }
            set
            {
                m_strPoolArchivPath = value;
            }
        }
        /// <summary>
        /// Gibt die Büro-ID des Mandanten zurück oder setzt sie (string).
        /// </summary>
        public string OfficeID
        {
            get
            {
                return m_strOfficeID;
            }
            set
            {
                m_strOfficeID = value;
            }
        }
        /// <summary>
        /// Gibt die Mandanten-ID zurück, oder setzt sie (string).
        /// </summary>
        public string MandantID
        {
            get
            {
                return m_strMandantID;
            }
            set
            {
                m_strMandantID = value;
            }
        }
        /// <summary>
        /// Gibt die Mandanten-ID (string) als int zurück.
        /// </summary>
        public int MandantIntID
        {
            get
            {
                // Convert.ToInt32 returns 0 for a null ID and throws a FormatException for text
                // that is not numeric.
                return Convert.ToInt32(m_strMandantID);
            }
        }
        /// <summary>
        /// Gibt den Mandanten-Code mit aufgefüllten 0en zurück oder setzt ihn (string).
        /// </summary>
        public string MandantCode
        {
            get
            {
                // A short code is padded to five digits, so "42" becomes "00042". Longer codes
                // come back unchanged, and a null code throws a NullReferenceException.
                return m_strMandantCode.PadLeft(5, '0');
            }
            set
            {
                m_strMandantCode = value;
            }
        }
        /// <summary>
        /// Gibt die Mandanten E-Mail zurück, oder setzt sie (string).
        /// </summary>
        public string MandantMail
        {
            get
            {
                return m_strMandantMail;
            }
            set
            {
                m_strMandantMail = value;
            }
        }
        /// <summary>
        /// Gibt die Kunden E-Mail zurück, oder setzt sie (string).
        /// </summary>
        public string CustomerMail
        {
            get
            {
                return m_strCustomerMail;
            }
            set
            {
                m_strCustomerMail = value;
            }
        }
        /// <summary>
        /// Gibt den letzten angemeldeten Benutzer zurück, oder setzt diesen.
        /// </summary>
        public string LastLogedInUser
        {
            get
            {
                return m_strLastLogedInUser;
            }
            set
            {
                m_strLastLogedInUser = value;
            }
        }
        /// <summary>
        /// Gibt den Dateinamen der zuletzt geöffneten Mandanten-DB zurück, oder setzt diese.
        /// </summary>
        public string LastUsedMandantDB
        {
            get
            {
                return m_strLastUsedMandantDB;
            }
            set
            {
                m_strLastUsedMandantDB = value;
            }
        }

        /// <summary>
        /// Scanner-Name.
        /// </summary>
        /// <value>Scannername</value>
        public string ScannerName
        {
            get
            {
                return m_strScannerName;
            }
            set
            {
                m_strScannerName = value;
            }
        }

        /// <summary>
        /// Gibt den HOST des verwendeten Proxy-Servers zurück, oder setzt es auf einen neuen Wert.
        /// </summary>
        public string ProxyHost
        {
            get
            {
                return m_strProxyHost;
            }
            set
            {
                m_strProxyHost = value;
            }
        }

        /// <summary>
        /// Gibt den User des verwendeten Proxy-Servers zurück, oder setzt es auf einen neuen Wert.
        /// </summary>
        public string ProxyUser
        {
            get
            {
                return m_strProxyUser;
            }
            set
            {
                m_strProxyUser = value;
            }
        }

        /// <summary>
        /// Gibt das Passwort zum verwendeten Proxy-Server zurück, oder setzt es auf einen neuen Wert.
        /// </summary>
        public string ProxyPassword
        {
            get
            {
                return m_strProxyPassword;
            }
            set
            {
                m_strProxyPassword = value;
            }
        }

        /// <summary>
        /// Gibt den Port des verwendeten Proxy-Servers zurück, oder setzt es auf einen neuen Wert.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return m_iProxyPort;
            }
            set
            {
                m_iProxyPort = value;
            }
        }

        /// <summary>
        /// Gibt die SEPA-GlaeubigerID zurück oder setzt diese.
        /// </summary>
        public string SEPAGlaeubigerID
        {
            get
            {
                return m_strSEPAGlaeubigerID;
            }
            set
            {
                m_strSEPAGlaeubigerID = value;
            }
        }

        /// <summary>
        /// Gibt die SEPA-Version zurück oder setzt diese.
        /// </summary>
        public int SEPAVersion
        {
            get
            {
                return m_iSEPAVersion;
            }
            set
            {
                m_iSEPAVersion = value;
            }
        }

        /// <summary>
        /// Gibt die SEPAUseNoBtchBook-Einstellung zurück oder setzt diese.
        /// </summary>
        public bool SEPAUseNoBtchBook
        {
            get
            {
                return m_bSEPAUseNoBtchBook;
            }
            set
            {
                m_bSEPAUseNoBtchBook = value;
            }
        }

        /// <summary>
        /// Gibt Verwendungszweckzeile der SEPA-Daten zurück oder setzt diese.
        /// </summary>
        public string SEPAVerwendungszweckZeile
        {
            get
            {
                // An empty line is replaced by the default template and kept in the field, so
                // later saves store the template. The tokens starting with $ are placeholders that
                // the SEPA export fills in.
                if (string.IsNullOrEmpty(m_strSEPAVerwendungszweckZeile))
                    m_strSEPAVerwendungszweckZeile = "Empfänger: $Lieferanten_ID Betrag: $Summe_Posten Belege: $Posten_BelegNr";

                return m_strSEPAVerwendungszweckZeile;
            }
            set
            {
                m_strSEPAVerwendungszweckZeile = value;
            }
        }

        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected int m_iScanResolution;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected int m_iScanColorDepth;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected int m_iScanWidth;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected int m_iScanHeight;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanDuplex;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanFeeder;

        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanSoftware;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanDefaults;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanForceDuplex;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanDisableAutoFeed;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanUseInches;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanUseMultipage;
        /// <summary>
        /// Scanneroptionen
        /// </summary>
        protected bool m_bScanNoMessages;
        /// <summary>
        /// Alle Konten als Erlöskonto zulassen.
        /// </summary>
        protected bool m_bAllowAllAsErloeskonto;
        /// <summary>
        /// Alle Konten als Kostenkonto zulassen.
        /// </summary>
        protected bool m_bAllowAllAsKostenkonto;
        /// <summary>
        /// Automatische Buchungssetzung
        /// </summary>
        protected bool m_bAutoPaymentBlock;
        /// <summary>
        /// Hinweis auf fehlenden Kommittenten bzw. Verteiler
        /// </summary>
        protected bool m_bWarnMissingKSKT;
        /// <summary>
        /// Import DATEV-Datei.
        /// </summary>
        protected string m_strDATEVImportPath;
        /// <summary>
        /// Import CSV-Datei.
        /// </summary>
        protected string m_strCSVImportPath;
        /// <summary>
        /// Import Verzeichnisse.
        /// </summary>
        protected string m_strDirectoryImportPath;
        /// <summary>
        /// Letzter benutzter Faktura-Importparser.
        /// </summary>
        protected string m_strLastFakturaImportParser;
        /// <summary>
        /// Import Dateinamen und Einstellungen für den Stammdatenimport.
        /// </summary>
        protected string m_strStammdatenImportPath;

        /// <summary>
        /// Import der Fällig-Zeiten in Faktura.
        /// </summary>
        protected int m_iFakturaFaelligOption;
        /// <summary>
        /// Import der Skonto-Zeiten in Faktura.
        /// </summary>
        protected int m_iFakturaSkontoOption;
        /// <summary>
        /// Import der der Einstellungen für mit Belegen importierten PDFs
        /// </summary>
        protected int m_iImportBelegSettings;

        protected int m_iPrintMarginLeft;
        protected int m_iPrintMarginRight;
        protected int m_iPrintMarginTop;
        protected int m_iPrintMarginBottom;

        /// <summary>
        /// Mahnungseinstellungen
        /// </summary>
        protected bool m_bUseMahnFees;
        protected bool m_bBookMahnFees;
        protected decimal m_decLastMahnFees1;
        protected decimal m_decLastMahnFees2;
        protected decimal m_decLastMahnFees3;
        protected decimal m_decLastMahnInterestG1;
        protected decimal m_decLastMahnInterestG2;
        protected decimal m_decLastMahnInterestG3;
        protected decimal m_decLastMahnInterestP1;
        protected decimal m_decLastMahnInterestP2;
        protected decimal m_decLastMahnInterestP3;
        protected bool m_bLastMahnPrintPaper;

        /// <summary>
        /// Letzter verwendete Mahnung in Vorgang
        /// </summary>
        protected int m_iLastUsedMahnType;
        /// <summary>
        /// Letzter verwendete Zahlung in Vorgang
        /// </summary>
        protected int m_iLastUsedPaymentType;
        /// <summary>
        /// Letzter verwendeter Lastschriftmodus in Vorgang
        /// </summary>
        protected int m_iLastUsedLSType;
        /// <summary>
        /// Zeige eine zusätzliche Spalte im Stapelscan-Pool mit Poolinformationen (Name des Bearbeiters)
        /// </summary>
        protected bool m_bShowPoolInfo;

        /// <summary>
        /// tOCR-Status
        /// </summary>
        protected bool m_bTOCRInUse;
        /// <summary>
        /// Dauerhafte OCR.
        /// </summary>
        protected bool m_bOCRPermanent;
        /// <summary>
        /// OCR-Erkennung.
        /// </summary>
        protected bool m_bOCRErkennung;
        /// <summary>
        /// tOCR-Status
        /// </summary>
        protected bool m_bOCRAcquisition;

        /// <summary>
        /// Verwende WIA als Scaninterface
        /// </summary>
        protected bool m_bUseWIAScan;

        /// <summary>
        /// Ermöglicht das Mulitiple Start der Lanvitra Anwendungen
        /// </summary>
        protected bool m_bAllowMultipleStart;

        /// <summary>
        /// Verwendet Adobe Reader für PDF-Dokumente
        /// </summary>
        protected bool m_bUseAdobeReaderForPDF;

        /// <summary>
        /// Verwendet kleinesrechnung.de-API
        /// </summary>
        protected bool m_bUseSmallInvoiceService;

        /// <summary>
        /// Mandanten API Token für kleinerechnung.de
        /// </summary>
        protected string m_strSmallInvoiceAPIToken;

        protected int m_iSmallinvoiceLastPool;

        protected int m_iEAKonto;

        /// <summary>
        /// Sonstige Optionen
        /// </summary>
        protected int m_iOPRatingPoints;

        /// <summary>
        /// Erlaube mehrfachen Bankpool im Monat
        /// </summary>
        protected bool m_bAllowMultiBankPoolInMonth;


        /// <summary>
        /// Drag & Drop Tool mit D24 starten
        /// </summary>
        protected bool m_bStartDDTWithD24;
        /// <summary>
        /// Drag & Drop Tool mit Windows starten
        /// </summary>
        protected bool m_bStartDDTWithWindows;

        protected bool m_bLocalNotOnlineAutomaticImport;

        /// <summary>
        /// Automatischer Import aus einem Überwachten Ordner
        /// </summary>
        protected bool m_bRunAutomaticImport;
        /// <summary>
        /// Ordner des automatischen Imports
        /// </summary>
        protected string m_strAutomaticImportPath;
        /// <summary>
        /// Poolname des automatischen Imports
        /// </summary>
        protected string m_strAutomaticImportPoolName;
        /// <summary>
        /// Option des automatischen Imports siehe AutomaticImportOption in ImportForm
        /// </summary>
        protected int m_iAutomaticImportOption;
        /// <summary>
        /// Format des automatischen Imports für JSON-Dateien aus lanvitra Mobile.
        /// Ist hier die Einstellung nicht leer wird die Formatkonfiguration für JSON-Dateien verwendet.
        /// </summary>
        protected string m_strAutomaticImportFormat;

        /// <summary>
        /// Gibt die Einstellung <see cref="m_bLocalNotOnlineAutomaticImport"/> zurück oder setzt sie.
        /// </summary>
        public bool LocalNotOnlineAutomaticImport
        {
            // The backing field is stored in the registry under the name "LocalNotOnline", not
            // under the property name.
            set
            {
                m_bLocalNotOnlineAutomaticImport = value;
            }
            get {
                return m_bLocalNotOnlineAutomaticImport;
            }
        }

        /// <summary>
        /// Gibt die Einstellung <see cref="m_bRunAutomaticImport"/> zurück oder setzt sie.
        /// </summary>
        public bool RunAutomaticImport
        {
            set
            {
                m_bRunAutomaticImport = value;
            }
            get {
                return m_bRunAutomaticImport;
            }
        }

        /// <summary>
        /// Gibt die Einstellung <see cref="m_strAutomaticImportPath"/> zurück oder setzt sie.
        /// </summary>
        public string AutomaticImportPath
        {
            set
            {
                m_strAutomaticImportPath = value;
            }
            get {
                return m_strAutomaticImportPath;
            }
        }
        /// <summary>
        /// Gibt die Einstellung <see cref="m_strAutomaticImportPoolName"/> zurück oder setzt sie.
        /// </summary>
        public string AutomaticImportPoolName
        {
            set
            {
                m_strAutomaticImportPoolName = value;
            }
            get {
                return m_strAutomaticImportPoolName;
            }
        }
        /// <summary>
        /// Gibt die Einstellung <see cref="m_strAutomaticImportFormat"/> zurück oder setzt sie.
        /// </summary>
        public string AutomaticImportFormat
        {
            set
            {
                m_strAutomaticImportFormat = value;
            }
            get {
                return m_strAutomaticImportFormat;
            }
        }

        /// <summary>
        /// Gibt die Einstellung <see cref="m_iAutomaticImportOption"/> zurück.
        /// </summary>
        public int AutomaticImportOption
        {
            set
            {
                m_iAutomaticImportOption = value;
            }
            get
            {
                return m_iAutomaticImportOption;
            }
        }

        /// <summary>
        /// Scan-Auflösung.
        /// </summary>
        public int ScanResolution
        {
            get
            {
                return m_iScanResolution;
            }
            set
            {
                m_iScanResolution = value;
            }
        }

        /// <summary>
        /// Scan-Farbtiefe.
        /// </summary>
        public int ScanColorDepth
        {
            get
            {
                return m_iScanColorDepth;
            }
            set
            {
                m_iScanColorDepth = value;
            }
        }

        /// <summary>
        /// Scan-Breite.
        /// </summary>
        public int ScanWidth
        {
            get
            {
                return m_iScanWidth;
            }
            set
            {
                m_iScanWidth = value;
            }
        }

        /// <summary>
        /// Scan-Höhe.
        /// </summary>
        public int ScanHeight
        {
            get
            {
                return m_iScanHeight;
            }
            set
            {
                m_iScanHeight = value;
            }
        }

        /// <summary>
        /// Duplex-Scan.
        /// </summary>
        public bool ScanDuplex
        {
            get
            {
                return m_bScanDuplex;
            }
            set
            {
                m_bScanDuplex = value;
            }
        }

        /// <summary>
        /// Scan mit Einzug.
        /// </summary>
        public bool ScanFeeder
        {
            get
            {
                return m_bScanFeeder;
            }
            set
            {
                m_bScanFeeder = value;
            }
        }

        /// <summary>
        /// Scan über die Scanner-Software.
        /// </summary>
        public bool ScanSoftware
        {
            get
            {
                return m_bScanSoftware;
            }
            set
            {
                m_bScanSoftware = value;
            }
        }

        /// <summary>
        /// Scanner-Standardeinstellungen verwenden.
        /// </summary>
        public bool ScanDefaults
        {
            get
            {
                return m_bScanDefaults;
            }
            set
            {
                m_bScanDefaults = value;
            }
        }

        /// <summary>
        /// Duplex erzwingen.
        /// </summary>
        public bool ScanForceDuplex
        {
            get
            {
                return m_bScanForceDuplex;
            }
            set
            {
                m_bScanForceDuplex = value;
            }
        }

        /// <summary>
        /// Automatischen Einzug deaktivieren.
        /// </summary>
        public bool ScanDisableAutoFeed
        {
            get
            {
                return m_bScanDisableAutoFeed;
            }
            set
            {
                m_bScanDisableAutoFeed = value;
            }
        }

        /// <summary>
        /// Zoll als Maßeinheit verwenden.
        /// </summary>
        public bool ScanUseInches
        {
            get
            {
                return m_bScanUseInches;
            }
            set
            {
                m_bScanUseInches = value;
            }
        }

        /// <summary>
        /// Scanner-Meldungen unterdrücken.
        /// </summary>
        public bool ScanNoMessages
        {
            get
            {
                return m_bScanNoMessages;
            }
            set
            {
                m_bScanNoMessages = value;
            }
        }

        /// <summary>
        /// Mehrseitigen Scan verwenden.
        /// </summary>
        public bool ScanUseMultipage
        {
            get
            {
                return m_bScanUseMultipage;
            }
            set
            {
                m_bScanUseMultipage = value;
            }
        }

        /// <summary>
        /// Alle Konten als Erlöskonto zulassen.
        /// </summary>
        public bool AllowAllAsErloeskonto
        {
            get
            {
                return m_bAllowAllAsErloeskonto;
            }
            set
            {
                m_bAllowAllAsErloeskonto = value;
            }
        }

        /// <summary>
        /// Alle Konten als Kostenkonto zulassen.
        /// </summary>
        public bool AllowAllAsKostenkonto
        {
            get
            {
                return m_bAllowAllAsKostenkonto;
            }
            set
            {
                m_bAllowAllAsKostenkonto = value;
            }
        }

        /// <summary>
        /// Automatische Buchungssetzung.
        /// </summary>
        public bool AutoPaymentBlock
        {
            get
            {
                return m_bAutoPaymentBlock;
            }
            set
            {
                m_bAutoPaymentBlock = value;
            }
        }

        /// <summary>
        /// Hinweis auf fehlenden Kommittenten bzw. Verteiler.
        /// </summary>
        public bool WarnMissingKSKT
        {
            get
            {
                return m_bWarnMissingKSKT;
            }
            set
            {
                m_bWarnMissingKSKT = value;
            }
        }

        /// <summary>
        /// Import DATEV-Datei.
        /// </summary>
        public string DATEVImportPath
        {
            get
            {
                return m_strDATEVImportPath;
            }
            set
            {
                m_strDATEVImportPath = value;
            }
        }

        /// <summary>
        /// Import CSV-Datei.
        /// </summary>
        public string CSVImportPath
        {
            get
            {
                return m_strCSVImportPath;
            }
            set
            {
                m_strCSVImportPath = value;
            }
        }

        /// <summary>
        /// Import Verzeichnisse.
        /// </summary>
        public string DirectoryImportPath
        {
            get
            {
                return m_strDirectoryImportPath;
            }
            set
            {
                m_strDirectoryImportPath = value;
            }
        }

        /// <summary>
        /// Letzter benutzter Faktura-Importparser.
        /// </summary>
        public string LastFakturaImportParser
        {
            get
            {
                return m_strLastFakturaImportParser;
            }
            set
            {
                m_strLastFakturaImportParser = value;
            }
        }

        /// <summary>
        /// Import Dateinamen und Einstellungen für den Stammdatenimport.
        /// </summary>
        public string StammdatenImportPath
        {
            get
            {
                return m_strStammdatenImportPath;
            }
            set
            {
                m_strStammdatenImportPath = value;
            }
        }

        /// <summary>
        /// Import der Fällig-Zeiten in Faktura.
        /// </summary>
        public int FakturaFaelligOption
        {
            get
            {
                return m_iFakturaFaelligOption;
            }
            set
            {
                m_iFakturaFaelligOption = value;
            }
        }

        /// <summary>
        /// Import der Skonto-Zeiten in Faktura.
        /// </summary>
        public int FakturaSkontoOption
        {
            get
            {
                return m_iFakturaSkontoOption;
            }
            set
            {
                m_iFakturaSkontoOption = value;
            }
        }

        /// <summary>
        /// Mahngebühren verwenden.
        /// </summary>
        public bool UseMahnFees
        {
            get
            {
                return m_bUseMahnFees;
            }
            set
            {
                m_bUseMahnFees = value;
            }
        }

        /// <summary>
        /// Mahngebühren buchen.
        /// </summary>
        public bool BookMahnFees
        {
            get
            {
                return m_bBookMahnFees;
            }
            set
            {
                m_bBookMahnFees = value;
            }
        }

        public decimal LastMahnFees1
        {
            get
            {
                return m_decLastMahnFees1;
            }
            set
            {
                m_decLastMahnFees1 = value;
            }
        }

        public decimal LastMahnFees2
        {
            get
            {
                return m_decLastMahnFees2;
            }
            set
            {
                m_decLastMahnFees2 = value;
            }
        }

        public decimal LastMahnFees3
        {
            get
            {
                return m_decLastMahnFees3;
            }
            set
            {
                m_decLastMahnFees3 = value;
            }
        }

        public decimal LastMahnInterestG1
        {
            get
            {
                return m_decLastMahnInterestG1;
            }
            set
            {
                m_decLastMahnInterestG1 = value;
            }
        }

        public decimal LastMahnInterestG2
        {
            get
            {
                return m_decLastMahnInterestG2;
            }
            set
            {
                m_decLastMahnInterestG2 = value;
            }
        }

        public decimal LastMahnInterestG3
        {
            get
            {
                return m_decLastMahnInterestG3;
            }
            set
            {
                m_decLastMahnInterestG3 = value;
            }
        }

        public decimal LastMahnInterestP1
        {
            get
            {
                return m_decLastMahnInterestP1;
            }
            set
            {
                m_decLastMahnInterestP1 = value;
            }
        }

        public decimal LastMahnInterestP2
        {
            get
            {
                return m_decLastMahnInterestP2;
            }
            set
            {
                m_decLastMahnInterestP2 = value;
            }
        }

        public decimal LastMahnInterestP3
        {
            get
            {
                return m_decLastMahnInterestP3;
            }
            set
            {
                m_decLastMahnInterestP3 = value;
            }
        }

        public bool LastMahnPrintPaper
        {
            get
            {
                return m_bLastMahnPrintPaper;
            }
            set
            {
                m_bLastMahnPrintPaper = value;
            }
        }

        /// <summary>
        /// Letzter verwendete Mahnung in Vorgang
        /// </summary>
        public int LastUsedMahnType
        {
            get
            {
                return m_iLastUsedMahnType;
            }
            set
            {
                m_iLastUsedMahnType = value;
            }
        }

        /// <summary>
        /// Letzter verwendete Zahlung in Vorgang
        /// </summary>
        public int LastUsedPaymentType
        {
            get
            {
                return m_iLastUsedPaymentType;
            }
            set
            {
                m_iLastUsedPaymentType = value;
            }
        }

        /// <summary>
        /// Letzter verwendeter Lastschriftmodus in Vorgang
        /// </summary>
        public int LastUsedLSType
        {
            get
            {
                return m_iLastUsedLSType;
            }
            set
            {
                m_iLastUsedLSType = value;
            }
        }

        /// <summary>
        /// Einstellungen für mit Belegen importierte PDFs.
        /// </summary>
        public int ImportBelegSettings
        {
            get
            {
                return m_iImportBelegSettings;
            }
            set
            {
                m_iImportBelegSettings = value;
            }
        }

        public int PrintMarginLeft
        {
            get
            {
                return m_iPrintMarginLeft;
            }
            set
            {
                m_iPrintMarginLeft = value;
            }
        }

        public int PrintMarginRight
        {
            get
            {
                return m_iPrintMarginRight;
            }
            set
            {
                m_iPrintMarginRight = value;
            }
        }

        public int PrintMarginTop
        {
            get
            {
                return m_iPrintMarginTop;
            }
            set
            {
                m_iPrintMarginTop = value;
            }
        }

        public int PrintMarginBottom
        {
            get
            {
                return m_iPrintMarginBottom;
            }
            set
            {
                m_iPrintMarginBottom = value;
            }
        }

        /// <summary>
        /// Zeige eine zusätzliche Spalte im Stapelscan-Pool mit Poolinformationen.
        /// </summary>
        public bool ShowPoolInfo
        {
            get
            {
                return m_bShowPoolInfo;
            }
            set
            {
                m_bShowPoolInfo = value;
            }
        }

        /// <summary>
        /// Dauerhafte OCR.
        /// </summary>
        public bool OCRPermanent
        {
            get
            {
                return m_bOCRPermanent;
            }
            set
            {
                m_bOCRPermanent = value;
            }
        }

        /// <summary>
        /// OCR-Erkennung.
        /// </summary>
        public bool OCRErkennung
        {
            get
            {
                return m_bOCRErkennung;
            }
            set
            {
                m_bOCRErkennung = value;
            }
        }

        /// <summary>
        /// OCR im Stapelscan.
        /// </summary>
        public bool OCRAcquisition
        {
            get
            {
                return m_bOCRAcquisition;
            }
            set
            {
                m_bOCRAcquisition = value;
            }
        }

        /// <summary>
        /// Verwende WIA als Scaninterface
        /// </summary>
        public bool UseWIAScan
        {
            get
            {
                return m_bUseWIAScan;
            }
            set
            {
                m_bUseWIAScan = value;
            }
        }

        /// <summary>
        /// Ermöglicht den mehrfachen Start der Anwendung.
        /// </summary>
        public bool AllowMultipleStart
        {
            get
            {
                return m_bAllowMultipleStart;
            }
            set
            {
                m_bAllowMultipleStart = value;
            }
        }

        /// <summary>
        /// Verwendet Adobe Reader für PDF-Dokumente
        /// </summary>
        public bool UseAdobeReaderForPDF
        {
            get
            {
                return m_bUseAdobeReaderForPDF;
            }
            set
            {
                m_bUseAdobeReaderForPDF = value;
            }
        }

        /// <summary>
        /// Verwendet kleinesrechnung.de-API
        /// </summary>
        public bool UseSmallInvoiceService
        {
            get
            {
                return m_bUseSmallInvoiceService;
            }
            set
            {
                m_bUseSmallInvoiceService = value;
            }
        }

        /// <summary>
        /// Mandanten API Token für kleinerechnung.de ("0" gilt als nicht gesetzt).
        /// </summary>
        public string SmallInvoiceAPIToken
        {
            get
            {
                // The string "0" counts as not set, so callers get null in that case. Other
                // values, including an empty string, are returned as they are.
                if (m_strSmallInvoiceAPIToken == "0")
                    return null;

                return m_strSmallInvoiceAPIToken;
            }
            set
            {
                m_strSmallInvoiceAPIToken = value;
            }
        }

        public int SmallinvoiceLastPool
        {
            get
            {
                return m_iSmallinvoiceLastPool;
            }
            set
            {
                m_iSmallinvoiceLastPool = value;
            }
        }

        public int EAKonto
        {
            get
            {
                return m_iEAKonto;
            }
            set
            {
                m_iEAKonto = value;
            }
        }

        public int OPRatingPoints
        {
            get
            {
                return m_iOPRatingPoints;
            }
            set
            {
                m_iOPRatingPoints = value;
            }
        }

        /// <summary>
        /// Erlaube mehrfachen Bankpool im Monat
        /// </summary>
        public bool AllowMultiBankPoolInMonth
        {
            get
            {
                return m_bAllowMultiBankPoolInMonth;
            }
            set
            {
                m_bAllowMultiBankPoolInMonth = value;
            }
        }

        /// <summary>
        /// Drag & Drop Tool mit D24 starten
        /// </summary>
        public bool StartDDTWithD24
        {
            get
            {
                return m_bStartDDTWithD24;
            }
            set
            {
                m_bStartDDTWithD24 = value;
            }
        }

        /// <summary>
        /// Drag & Drop Tool mit Windows starten
        /// </summary>
        public bool StartDDTWithWindows
        {
            get
            {
                return m_bStartDDTWithWindows;
            }
            set
            {
                m_bStartDDTWithWindows = value;
            }
        }

        /// <summary>
        /// Options.
        /// </summary>
        /// <param name="hAO">AppOptions.</param>
        public Options(ApplicationOptions hAO)
        {
            // With a null hAO, all client-level fields keep their type defaults. String fields
            // such as the Mandant path and Mandant code stay null, and any getter that builds on
            // them works with those nulls.
            if (hAO != null)
            {
                m_strDBPath = hAO.MandantPath;
                m_strOfficeID = hAO.OfficeID;
                m_strMandantID = hAO.MandantID;
                m_strMandantCode = hAO.MandantCode;
                m_strMandantMail = hAO.MandantMail;
                m_strCustomerMail = hAO.CustomerMail;
                m_bAllowAllAsErloeskonto = hAO.AllowAllAsErloeskonto;
                m_bAllowAllAsKostenkonto = hAO.AllowAllAsKostenkonto;
                m_bAutoPaymentBlock = hAO.AutoPaymentBlock;
                m_bWarnMissingKSKT = hAO.WarnMissingKSKT;
                // A token stored as "0" is kept as it is here. The SmallInvoiceAPIToken getter
                // reports it as null.
                m_strSmallInvoiceAPIToken = hAO.SmallInvoiceAPIToken;
                m_iSmallinvoiceLastPool = hAO.SmallinvoiceLastPool;
                m_bUseSmallInvoiceService = hAO.UseSmallInvoiceService;
                m_iEAKonto = hAO.EAKonto;
                m_iOPRatingPoints = hAO.OPRatingPoints;
                m_bAllowMultiBankPoolInMonth = hAO.AllowMultiBankPoolInMonth;

                // The SEPA values are copied unchanged. An empty purpose line is replaced by its
                // template only when the property is read.
                m_iSEPAVersion = hAO.SEPAVersion;
                m_strSEPAGlaeubigerID = hAO.SEPAGlaeubigerID;
                m_bSEPAUseNoBtchBook = hAO.SEPAUseNoBtchBook;
                m_strSEPAVerwendungszweckZeile = hAO.SEPAVerwendungszweckZeile;
            }

            // A zero or negative value from the client options, or no options at all, falls back
            // to 3 rating points. Callers can rely on this value being at least 1.
            if (m_iOPRatingPoints <= 0)
                m_iOPRatingPoints = 3;

            // Both archive paths are always set to these fixed relative folders, whatever the
            // client options hold. ArchivPath and PoolArchivPath therefore resolve to the Mandant
            // path plus "\Archiv\" or "\PoolArchiv\". The trailing backslash keeps the result a
            // directory path.
            StoredArchivPath = @"Archiv\";
            StoredPoolArchivPath = @"PoolArchiv\";

            // Everything from here on comes from the per-user registry key and is read even when
            // hAO is null. AppContext.Context and its RegKeyUser must already exist when this
            // constructor runs.
            m_strLastLogedInUser = (string)AppContext.Context.RegKeyUser.GetValue("LastLogedInUser", "SYS");
            m_strLastUsedMandantDB = (string)AppContext.Context.RegKeyUser.GetValue("LastUsedMandantDB", "");

            // The server name is set twice. The registry default only covers a missing value, and
            // the second check also replaces a stored empty string with the same host.
            m_strD24Server = (string)AppContext.Context.RegKeyUser.GetValue("D24Server", "d24server.example");
            if (string.IsNullOrEmpty(m_strD24Server))
                m_strD24Server = "d24server.example";

            // The scanner name is always reset to empty, even though SaveRegistryOptions writes
            // "ScannerName" to the registry. It is never read back from there.
            m_strScannerName = "";
            // Registry values may come back as DWORD or as string. Convert.ToInt32 and
            // Convert.ToBoolean accept both forms, for example "True", "False", or a boxed int. A
            // string that cannot be parsed throws and aborts construction.
            m_iScanResolution = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("ScanResolution", 100));
            // A colour depth of 2 means grayscale. The default size 2100 x 2970 matches the A4
            // ratio of 210 x 297 mm, scaled by 10.
            m_iScanColorDepth = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("ScanColorDepth", 2 /*Graustufen*/));
            m_iScanWidth = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("ScanWidth", 2100));
            m_iScanHeight = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("ScanHeight", 2970));
            m_bScanDuplex = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanDuplex", false));
            m_bScanFeeder = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanFeeder", true));
            m_bScanSoftware = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanSoftware", false));
            m_bScanDefaults = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanDefaults", false));
            m_bScanForceDuplex = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanForceDuplex", false));
            m_bScanDisableAutoFeed = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanDisableAutoFeed", false));
            m_bScanUseInches = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanUseInches", false));
            m_bScanNoMessages = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanNoMessages", false));
            m_bScanUseMultipage = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ScanUseMultipage", false));

            m_strProxyHost = (string)AppContext.Context.RegKeyUser.GetValue("ProxyHost", "");
            m_strProxyUser = (string)AppContext.Context.RegKeyUser.GetValue("ProxyUser", "");
            m_strProxyPassword = (string)AppContext.Context.RegKeyUser.GetValue("ProxyPassword", "");
            // A port of 0 is the default here and stands for a port that has not been set.
            m_iProxyPort = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("ProxyPort", (int)0));

            m_strDATEVImportPath = (string)AppContext.Context.RegKeyUser.GetValue("DATEVImportPath", "");
            m_strCSVImportPath = (string)AppContext.Context.RegKeyUser.GetValue("CSVImportPath", "");
            m_strDirectoryImportPath = (string)AppContext.Context.RegKeyUser.GetValue("DirectoryImportPath", "");
            m_strLastFakturaImportParser = (string)AppContext.Context.RegKeyUser.GetValue("LastFakturaImportParser", "");
            m_strStammdatenImportPath = (string)AppContext.Context.RegKeyUser.GetValue("StammdatenImportPath", "");

            m_iFakturaFaelligOption = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("FakturaFaelligOption", (int)0));
            m_iFakturaSkontoOption = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("FakturaSkontoOption", (int)0));

            m_bUseMahnFees = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("UseMahnFees", true));
            m_bBookMahnFees = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("BookMahnFees", false));
            // Each of these values falls back to -1 when its registry value is missing.
            // Convert.ToDecimal also parses a stored string with the current culture, so a value
            // saved under one decimal separator can read back differently under another.
            m_decLastMahnFees1 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnFees1", -1));
            m_decLastMahnFees2 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnFees2", -1));
            m_decLastMahnFees3 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnFees3", -1));
            m_decLastMahnInterestG1 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnInterestG1", -1));
            m_decLastMahnInterestG2 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnInterestG2", -1));
            m_decLastMahnInterestG3 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnInterestG3", -1));
            m_decLastMahnInterestP1 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnInterestP1", -1));
            m_decLastMahnInterestP2 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnInterestP2", -1));
            m_decLastMahnInterestP3 = Convert.ToDecimal(AppContext.Context.RegKeyUser.GetValue("MahnInterestP3", -1));

            // The -1 in this check is the same marker the registry reads above use as
            // their default for a missing fee or interest value. The two database lookups fill
            // the three fee levels and the six interest values in a fixed order: G1 to G3 come
            // from indices 0 to 2, and P1 to P3 from indices 3 to 5.
            if (hAO != null && m_decLastMahnFees1 == -1)
            {
                var MG = AppContext.Context.DBContext.GetMahngebuehren();

                m_decLastMahnFees1 = MG[0];
                m_decLastMahnFees2 = MG[1];
                m_decLastMahnFees3 = MG[2];

                var MZ = AppContext.Context.DBContext.GetMahnzinsen();

                m_decLastMahnInterestG1 = MZ[0];
                m_decLastMahnInterestG2 = MZ[1];
                m_decLastMahnInterestG3 = MZ[2];
                m_decLastMahnInterestP1 = MZ[3];
                m_decLastMahnInterestP2 = MZ[4];
                m_decLastMahnInterestP3 = MZ[5];
            }

            m_iImportBelegSettings = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("ImportBelegSettings", (int)0));

            m_bLastMahnPrintPaper = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("LastMahnPrintPaper", false));

            m_iLastUsedMahnType = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("LastUsedMahnType", (int)0));
            m_iLastUsedPaymentType = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("LastUsedPaymentType", (int)0));
            m_iLastUsedLSType = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("LastUsedLSType", (int)0));

            // The default margins are 39 left and right and 59 top and bottom. The unit is
            // whatever the print code expects, because these values are passed through unchanged.
            m_iPrintMarginLeft = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("PrintMarginLeft", (int)39));
            m_iPrintMarginRight = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("PrintMarginRight", (int)39));
            m_iPrintMarginTop = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("PrintMarginTop", (int)59));
            m_iPrintMarginBottom = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("PrintMarginBottom", (int)59));

            m_bShowPoolInfo = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("ShowPoolInfo", false));

            m_bOCRPermanent = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("OCRPermanent", true));
            m_bOCRErkennung = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("OCRErkennung", true));
            m_bUseWIAScan = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("UseWIAScan", false));
            m_bAllowMultipleStart = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("AllowMultipleStart", false));

            m_bUseAdobeReaderForPDF = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("UseAdobeReaderForPDF", false)); 
            

            // Convert.ToString is used here instead of a cast, so a value stored with a non-string
            // registry type still reads as text instead of throwing an InvalidCastException.
            m_strAutomaticImportPath = Convert.ToString(AppContext.Context.RegKeyUser.GetValue("AutomaticImportPath", "")); ;
            // When no pool name is stored, automatic imports go to a pool named "Automatischer
            // Import".
            m_strAutomaticImportPoolName = Convert.ToString(AppContext.Context.RegKeyUser.GetValue("AutomaticImportPoolName", "Automatischer Import")); 
            m_iAutomaticImportOption = Convert.ToInt32(AppContext.Context.RegKeyUser.GetValue("AutomaticImportOption", 0));
            m_bRunAutomaticImport = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("RunAutomaticImport", false)); 
             // The registry name "LocalNotOnline" differs from the property name, and
             // SaveRegistryOptions writes back under the same short name. Any rename has to change
             // both places together.
             m_bLocalNotOnlineAutomaticImport = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("LocalNotOnline", true));
            m_strAutomaticImportFormat = Convert.ToString(AppContext.Context.RegKeyUser.GetValue("AutomaticImportFormat", ""));

            // The short registry names "StartDDTWD24" and "StartDDTWWindows" are also shared with
            // SaveRegistryOptions.
            m_bStartDDTWithD24 = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("StartDDTWD24", false));
            m_bStartDDTWithWindows = Convert.ToBoolean(AppContext.Context.RegKeyUser.GetValue("StartDDTWWindows", false));
            
            // Acquisition OCR is never loaded or saved, so it starts as false in every session
            // until code sets it at runtime.
            m_bOCRAcquisition = false;
        }

        /// <summary>
        /// Speichert die Optionen in der Registry.
        /// </summary>
        public void Save()
        {
            // The database part is written first and the registry part second. If the database
            // save throws, the registry keeps its old values and the OCR status text is not
            // refreshed.
            SaveApplicationOptions();
            SaveRegistryOptions();

            // The status bar shows OCR as active only when the OCR component is available and at
            // least one of the two OCR options is on. In every other case the text is cleared
            // through the call at the end.
            if (UtilCol.TOCRAvailable()){

                if (m_bOCRErkennung || m_bOCRPermanent) {
                    // This reads through AppContext.Context.Options rather than this instance. The
                    // label ("Einzelscan" or "Stapelscan") follows the globally registered options
                    // object.
                    AppContext.Context.UpdateOCRStatusText(true, (!AppContext.Context.Options.OCRAcquisition) ? "Einzelscan" : "Stapelscan");
                    // The early return keeps the clearing call below from overwriting the status
                    // that was just set.
                    return;
                }
            }

            AppContext.Context.UpdateOCRStatusText(false, null);
        }

        /// <summary>
        /// Speichert die Einstellungen in der Registry.
        /// </summary>
        public void SaveRegistryOptions()
        {
            // Only values that also come from the registry are written here. Client-wide values
            // such as the Mandant IDs, SEPA data and account settings are stored by
            // SaveApplicationOptions instead.
            AppContext.Context.RegKeyUser.SetValue("LastLogedInUser", m_strLastLogedInUser);
            AppContext.Context.RegKeyUser.SetValue("LastUsedMandantDB", m_strLastUsedMandantDB);
            AppContext.Context.RegKeyUser.SetValue("ScannerName", m_strScannerName);
            AppContext.Context.RegKeyUser.SetValue("ScanResolution", m_iScanResolution);
            AppContext.Context.RegKeyUser.SetValue("ScanColorDepth", m_iScanColorDepth);
            AppContext.Context.RegKeyUser.SetValue("ScanWidth", m_iScanWidth);
            AppContext.Context.RegKeyUser.SetValue("ScanHeight", m_iScanHeight);
            AppContext.Context.RegKeyUser.SetValue("ScanDuplex", m_bScanDuplex);
            AppContext.Context.RegKeyUser.SetValue("ScanFeeder", m_bScanFeeder);
            AppContext.Context.RegKeyUser.SetValue("ScanSoftware", m_bScanSoftware);
            AppContext.Context.RegKeyUser.SetValue("ScanDefaults", m_bScanDefaults);
            AppContext.Context.RegKeyUser.SetValue("ScanForceDuplex", m_bScanForceDuplex);
            AppContext.Context.RegKeyUser.SetValue("ScanDisableAutoFeed", m_bScanDisableAutoFeed);
            AppContext.Context.RegKeyUser.SetValue("ScanUseInches", m_bScanUseInches);
            AppContext.Context.RegKeyUser.SetValue("ScanNoMessages", m_bScanNoMessages);
            AppContext.Context.RegKeyUser.SetValue("ScanUseMultipage", m_bScanUseMultipage);
            AppContext.Context.RegKeyUser.SetValue("ProxyHost", m_strProxyHost);
            AppContext.Context.RegKeyUser.SetValue("ProxyUser", m_strProxyUser);
            AppContext.Context.RegKeyUser.SetValue("ProxyPassword", m_strProxyPassword);
            AppContext.Context.RegKeyUser.SetValue("ProxyPort", m_iProxyPort);
            AppContext.Context.RegKeyUser.SetValue("DATEVImportPath", m_strDATEVImportPath);
            AppContext.Context.RegKeyUser.SetValue("CSVImportPath", m_strCSVImportPath);
            AppContext.Context.RegKeyUser.SetValue("DirectoryImportPath", m_strDirectoryImportPath);
            AppContext.Context.RegKeyUser.SetValue("LastFakturaImportParser", m_strLastFakturaImportParser);
            AppContext.Context.RegKeyUser.SetValue("StammdatenImportPath", m_strStammdatenImportPath);
            AppContext.Context.RegKeyUser.SetValue("FakturaFaelligOption", m_iFakturaFaelligOption);
            AppContext.Context.RegKeyUser.SetValue("FakturaSkontoOption", m_iFakturaSkontoOption);

            AppContext.Context.RegKeyUser.SetValue("UseMahnFees", m_bUseMahnFees);
            AppContext.Context.RegKeyUser.SetValue("BookMahnFees", m_bBookMahnFees);
            // RegistryKey.SetValue writes a decimal as its string form. The constructor reads it
            // back with Convert.ToDecimal, so these keys and the reading keys above must stay
            // identical.
            AppContext.Context.RegKeyUser.SetValue("MahnFees1", m_decLastMahnFees1);
            AppContext.Context.RegKeyUser.SetValue("MahnFees2", m_decLastMahnFees2);
            AppContext.Context.RegKeyUser.SetValue("MahnFees3", m_decLastMahnFees3);
            AppContext.Context.RegKeyUser.SetValue("MahnInterestG1", m_decLastMahnInterestG1);
            AppContext.Context.RegKeyUser.SetValue("MahnInterestG2", m_decLastMahnInterestG2);
            AppContext.Context.RegKeyUser.SetValue("MahnInterestG3", m_decLastMahnInterestG3);
            AppContext.Context.RegKeyUser.SetValue("MahnInterestP1", m_decLastMahnInterestP1);
            AppContext.Context.RegKeyUser.SetValue("MahnInterestP2", m_decLastMahnInterestP2);
            AppContext.Context.RegKeyUser.SetValue("MahnInterestP3", m_decLastMahnInterestP3);

            AppContext.Context.RegKeyUser.SetValue("ImportBelegSettings", m_iImportBelegSettings);

            AppContext.Context.RegKeyUser.SetValue("LastMahnPrintPaper", m_bLastMahnPrintPaper);

            AppContext.Context.RegKeyUser.SetValue("LastUsedMahnType", m_iLastUsedMahnType);
            AppContext.Context.RegKeyUser.SetValue("LastUsedPaymentType", m_iLastUsedPaymentType);
            AppContext.Context.RegKeyUser.SetValue("LastUsedLSType", m_iLastUsedLSType);

            AppContext.Context.RegKeyUser.SetValue("PrintMarginLeft", m_iPrintMarginLeft);
            AppContext.Context.RegKeyUser.SetValue("PrintMarginRight", m_iPrintMarginRight);
            AppContext.Context.RegKeyUser.SetValue("PrintMarginTop", m_iPrintMarginTop);
            AppContext.Context.RegKeyUser.SetValue("PrintMarginBottom", m_iPrintMarginBottom);

            // OCRAcquisition has no entry here, which matches the constructor resetting it to
            // false.
            AppContext.Context.RegKeyUser.SetValue("OCRPermanent", m_bOCRPermanent);
            AppContext.Context.RegKeyUser.SetValue("OCRErkennung", m_bOCRErkennung);

            AppContext.Context.RegKeyUser.SetValue("ShowPoolInfo", m_bShowPoolInfo);

            AppContext.Context.RegKeyUser.SetValue("UseWIAScan", m_bUseWIAScan);

            AppContext.Context.RegKeyUser.SetValue("AllowMultipleStart", m_bAllowMultipleStart);

            AppContext.Context.RegKeyUser.SetValue("UseAdobeReaderForPDF", m_bUseAdobeReaderForPDF);

            AppContext.Context.RegKeyUser.SetValue("StartDDTWD24", m_bStartDDTWithD24);
            AppContext.Context.RegKeyUser.SetValue("StartDDTWWindows", m_bStartDDTWithWindows);
            AppContext.Context.RegKeyUser.SetValue("AutomaticImportPath", m_strAutomaticImportPath);
            AppContext.Context.RegKeyUser.SetValue("AutomaticImportPoolName", m_strAutomaticImportPoolName);
            AppContext.Context.RegKeyUser.SetValue("AutomaticImportOption", m_iAutomaticImportOption);
            AppContext.Context.RegKeyUser.SetValue("RunAutomaticImport", m_bRunAutomaticImport);
            AppContext.Context.RegKeyUser.SetValue("LocalNotOnline", m_bLocalNotOnlineAutomaticImport);
            AppContext.Context.RegKeyUser.SetValue("AutomaticImportFormat", m_strAutomaticImportFormat);
        }

        /// <summary>
        /// Speichert die Optionen in der Datenbank.
        /// </summary>
        public void SaveApplicationOptions()
        {
            // The whole object is handed to the database context, which decides which properties
            // it stores as client options.
            AppContext.Context.DBContext.SaveApplicationOptions(this);
        }
    }
}
