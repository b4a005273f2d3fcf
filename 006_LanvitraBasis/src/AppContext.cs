using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis
{
    /// <summary>
    /// The running program's state (AppContext.Context): the client and its databases, the user,
    /// options, the open pool and booking, selections of the open-item screens, and the events the
    /// screens use to tell each other of changes. The event fields are raised through
    /// UtilCol.InvokeEventHandler.
    /// </summary>
    public partial class AppContext
    {
        private static AppContext s_hContext;

        #region Static members

        /// <summary>
        /// The program's one context.
        /// </summary>
        public static AppContext Context
        {
            get
            {
                if (s_hContext == null)
                    s_hContext = new AppContext();
                return s_hContext;
            }
        }

        /// <summary>Background text recognition; null while no OCR engine is installed.</summary>
        public static OCR.OCRErfassung OCRErfassung;

        /// <summary>The thread of the automatic import, when it runs.</summary>
        public static Thread AutomaticImportService;

        /// <summary>The account sheet also lists the bookings of open pools.</summary>
        public static bool KontoblattWithPool;

        /// <summary>Imports read the receipt text only (no images).</summary>
        public static bool ImportModeTEXT;

        /// <summary>The start panel with tips is shown.</summary>
        public static bool UseKnowSometing = true;

        /// <summary>
        /// Saves a picture of the screen as screenshot.jpg in the log folder (for a bug report).
        /// </summary>
        public static void CreateScreenshot()
        {
            try
            {
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                using (Bitmap hBitmap = new Bitmap(bounds.Width, bounds.Height))
                {
                    using (Graphics g = Graphics.FromImage(hBitmap))
                        g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                    hBitmap.Save(Path.Combine(UtilCol.Log.Path, "screenshot.jpg"), ImageFormat.Jpeg);
                }
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
            }
        }

        #endregion

        #region Events (delegate fields, raised with UtilCol.InvokeEventHandler)

        public CurrentBuchungChangedEventHandler OnCurrentBuchungChanged;
        public BuchungSavedEventHandler OnBuchungSaved;
        public BuchungSavedEventHandler OnBuchungReloaded;
        public BuchungDeletedEventHandler OnBuchungDeleted;
        public InputErrorEventHandler OnInputError;
        public CurrentFinanzkontoChangedEventHandler OnCurrentFinanzkontoChanged;
        public CurrentDboxPoolChangedEventHandler OnDboxPoolChanged;
        public UpdateDboxPoolOCREventHandler UpdateDboxPoolOCR;
        public EventHandler UpdateDboxContent;
        public FinishDragAndDropVorabscan DragAndDropVorabFinished;
        public CurrentReportChangedEventHandler OnCurrentReportChanged;
        public CurrentBelegChangedEventHandler OnBelegChanged;
        public CurrentAuswertungChangedEventHandler OnCurrentAuswertungChanged;
        public CurrentAuswertungPageChangedEventHandler OnAuswertungPageChanged;
        public CurrentAuswertungenPeriodeChanged OnCurrentAuswertungenPeriodeChanged;
        public UStVAStatusChangedEventHandler OnUStVAStatusChanged;
        public SearchResultsChangedHandler OnSearchResultsChanged;
        public EventHandler ReloadPools;
        public TaskChanged OnTaskChanged;
        public TaskProgressChanged OnTaskProgressChanged;
        public TaskProgressMaximumChanged OnTaskProgressMaximumChanged;
        public SubTaskChanged OnSubTaskChanged;
        public SubTaskProgressChanged OnSubTaskProgressChanged;
        public SubTaskProgressMaximumChanged OnSubTaskProgressMaximumChanged;

        /// <summary>The live archive forms and open-item jumps, registered at start.</summary>
        public GetArchivOPFormHandler GetArchivOPForm;
        public GetArchivOPListFormHandler GetArchivOPListForm;
        public JumpToOPHandler JumpToOP;
        public JumpToNextOPHandler JumpToNextOP;

        /// <summary>The automatic import (thread start, ImportFilesFromDirectory).</summary>
        public ParameterizedThreadStart ImportFilesFromDirectoryDelegate;

        #endregion

        #region State

        private Buchung m_hCurrentBuchung;
        private Pool m_hCurrentPool;
        private CrystalReportsDocument m_hCurrentReport;
        private int m_iCurrentBeleg;
        private Auswertung m_hCurrentAuswertung;
        private int m_iCurrentAuswertungPage;
        private string m_strCurrentAuswertungenPeriode;
        private UStVA m_hCurrentUStVA;
        private SortableBindingList<KontoBuchung> m_listSearchResults;
        private int m_iCurrentBankKonto;
        private string m_strOCRStatusText;
        private bool m_bOCRRunning;

        protected AppContext()
        {
            OpenBuchungen = new LinkedList<Buchung>();
            BearbeiterList = new LinkedList<Bearbeiter>();
            Auswertungen = new Dictionary<string, List<Auswertung>>();
            AuswertungenListen = new Dictionary<string, List<Auswertung>>();
            AuswertungenKassen = new Dictionary<string, List<Auswertung>>();
            m_iCurrentBankKonto = -1;
            ImportFilesFromDirectoryDelegate = ImportFilesFromDirectory;
        }

        /// <summary>The client's databases.</summary>
        public DatabaseBridge DBContext { get; set; }
        public Mandant Mandant { get; set; }
        public Bearbeiter CurrentBearbeiter { get; set; }
        public LinkedList<Bearbeiter> BearbeiterList { get; set; }
        public Options Options { get; set; }
        public AdministratorOptions AdminOptions { get; set; }
        public Kontenrahmen KtoRahmen { get; set; }
        /// <summary>The user's registry key of the program.</summary>
        public RegistryKey RegKeyUser { get; set; }
        /// <summary>The program's string resources.</summary>
        public ResourceManager ResManager { get; set; }
        /// <summary>The main window.</summary>
        public MainForm MainForm { get; set; }
        public int CurrentStammdatenPoolID { get; set; }

        /// <summary>The folder of the client's databases.</summary>
        public string MandantPath
        {
            get { return DBContext == null ? null : DBContext.MandantPath; }
        }

        /// <summary>
        /// All pools of the client, read from the database at each use; the open pool (and the
        /// pre-scan pool) stand in it as the objects the screens hold, so they compare equal.
        /// </summary>
        public IEnumerable<Pool> Pools
        {
            get { return ReadPools(); }
        }

        /// <summary>The D-Box baskets and the D-Box inbox.</summary>
        public IEnumerable<Pool> DBoxPools
        {
            get { return ReadPools().Where(p => p.PoolType == PoolType.DBox || p.PoolType == PoolType.DBoxEntry || p.PoolType == PoolType.ARPool || p.PoolType == PoolType.ERPool || p.PoolType == PoolType.BankPool).ToList(); }
        }
        /// <summary>The pool the pre-scanned receipts go to.</summary>
        public Pool CurrentPreScanPool { get; set; }

        public Pool CurrentPool
        {
            get { return m_hCurrentPool; }
            set { m_hCurrentPool = value; LoadOpenBuchungen(); UtilCol.InvokeEventHandler(OnDboxPoolChanged, this, new PoolEventArg(value)); }
        }

        /// <summary>The bookings of the open pool.</summary>
        public LinkedList<Buchung> OpenBuchungen { get; set; }

        public Buchung CurrentBuchung
        {
            get { return m_hCurrentBuchung; }
            set { SetCurrentBuchung(value, false); }
        }

        /// <summary>The current booking has unsaved changes.</summary>
        public bool CurrentBuchungChanged { get; set; }

        /// <summary>While set, property changes of the booking do not mark it changed.</summary>
        public bool m_bIgnorePropertyOfBuchungChanged;

        /// <summary>The shown receipt page of the current booking.</summary>
        public int CurrentBeleg
        {
            get { return m_iCurrentBeleg; }
            set
            {
                m_iCurrentBeleg = value;
                UtilCol.InvokeEventHandler(OnBelegChanged, this, System.EventArgs.Empty);
            }
        }

        /// <summary>The bank account (Sachkonto) of the open bank pool, -1 for none.</summary>
        public int CurrentBankKonto
        {
            get { return m_iCurrentBankKonto; }
            set
            {
                m_iCurrentBankKonto = value;
                UtilCol.InvokeEventHandler(OnCurrentFinanzkontoChanged, this, System.EventArgs.Empty);
            }
        }

        /// <summary>The cash account (Sachkonto) of the open pool, -1 for none.</summary>
        public int CurrentKasseKonto
        {
            get { return (CurrentPool != null && CurrentPool.KasseKonto != null) ? CurrentPool.KasseKonto.Sachkonto : -1; }
        }

        public KassenbuchBuchung CurrentKassenbuchBuchung { get; set; }

        /// <summary>The shown report; setting it shows it.</summary>
        public CrystalReportsDocument CurrentReport
        {
            get { return m_hCurrentReport; }
            set
            {
                m_hCurrentReport = value;
                UtilCol.InvokeEventHandler(OnCurrentReportChanged, this, System.EventArgs.Empty);
            }
        }

        public Auswertung CurrentAuswertung
        {
            get { return m_hCurrentAuswertung; }
            set
            {
                m_hCurrentAuswertung = value;
                UtilCol.InvokeEventHandler(OnCurrentAuswertungChanged, this, new AuswertungEventArg(value));
            }
        }

        public int CurrentAuswertungPage
        {
            get { return m_iCurrentAuswertungPage; }
            set
            {
                m_iCurrentAuswertungPage = value;
                UtilCol.InvokeEventHandler(OnAuswertungPageChanged, this, System.EventArgs.Empty);
            }
        }

        public string CurrentAuswertungenPeriode
        {
            get { return m_strCurrentAuswertungenPeriode; }
            set
            {
                m_strCurrentAuswertungenPeriode = value;
                UtilCol.InvokeEventHandler(OnCurrentAuswertungenPeriodeChanged, this, new EventArgs<string>(value));
            }
        }

        public UStVA CurrentUStVA
        {
            get { return m_hCurrentUStVA; }
            set
            {
                m_hCurrentUStVA = value;
                UtilCol.InvokeEventHandler(OnUStVAStatusChanged, this, new UStVAEventArg(value));
            }
        }

        /// <summary>Evaluations per period (key yyyyMM).</summary>
        public Dictionary<string, List<Auswertung>> Auswertungen { get; set; }
        public Dictionary<string, List<Auswertung>> AuswertungenListen { get; set; }
        public Dictionary<string, List<Auswertung>> AuswertungenKassen { get; set; }

        /// <summary>The result of the last search.</summary>
        public SortableBindingList<KontoBuchung> SearchResults
        {
            get { return m_listSearchResults; }
            set
            {
                m_listSearchResults = value;
                UtilCol.InvokeEventHandler(OnSearchResultsChanged, this, System.EventArgs.Empty);
            }
        }

        /// <summary>The bookings of an invoice/document import before they are taken (preview).</summary>
        public LinkedList<Buchung> FakturaImportBuchungen
        {
            get { return m_listFakturaImportBuchungen; }
            set
            {
                m_listFakturaImportBuchungen = value;
                UtilCol.InvokeEventHandler(OnImportBuchungenChanged, this, System.EventArgs.Empty);
            }
        }
        public LinkedList<Buchung> FakturaImportNonKassenbuchugen { get; set; }
        /// <summary>The bookings of a bank import before they are taken (preview).</summary>
        public LinkedList<Buchung> BankImportBuchungen
        {
            get { return m_listBankImportBuchungen; }
            set
            {
                m_listBankImportBuchungen = value;
                UtilCol.InvokeEventHandler(OnImportBuchungenChanged, this, System.EventArgs.Empty);
            }
        }

        /// <summary>The import previews changed (the pool list shows them).</summary>
        public EventHandler OnImportBuchungenChanged;
        private LinkedList<Buchung> m_listFakturaImportBuchungen;
        private LinkedList<Buchung> m_listBankImportBuchungen;

        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPPaySelection { get { return m_hOPPaySelection; } set { m_hOPPaySelection = value; RaiseOPSelectionChanged(OPListLocation.OP_PAY); } }
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPMahnSelection { get { return m_hOPMahnSelection; } set { m_hOPMahnSelection = value; RaiseOPSelectionChanged(OPListLocation.OP_MAHN); } }
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPLastschriftSelection { get { return m_hOPLastschriftSelection; } set { m_hOPLastschriftSelection = value; RaiseOPSelectionChanged(OPListLocation.OP_LASTSCHRIFT); } }
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPDebitorSelection { get { return m_hOPDebitorSelection; } set { m_hOPDebitorSelection = value; RaiseOPSelectionChanged(OPListLocation.OP_DEBITOR); } }
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPKreditorSelection { get { return m_hOPKreditorSelection; } set { m_hOPKreditorSelection = value; RaiseOPSelectionChanged(OPListLocation.OP_KREDITOR); } }
        public OPPaySelectionSettings OPPaySelectionSettings { get; set; }
        public OPMahnSelectionSettings OPMahnSelectionSettings { get; set; }
        public OPLSSelectionSettings OPLSSelectionSettings { get; set; }
        public DateTime? LastOPPayDate { get; set; }

        /// <summary>The OCR thread is running (last reported).</summary>
        public bool OCRRunning
        {
            get { return m_bOCRRunning; }
        }

        /// <summary>The OCR status text (last reported).</summary>
        public string OCRStatusText
        {
            get { return m_strOCRStatusText; }
        }

        #endregion

        #region Start

        /// <summary>
        /// Forgets the state of the open client (pool, booking, selections) before another
        /// client or user is opened.
        /// </summary>
        public void ResetProgramState()
        {
            SetCurrentBuchung(null, false);
            CurrentPool = null;
            CurrentPreScanPool = null;
            CurrentKassenbuchBuchung = null;
            CurrentReport = null;
            OpenBuchungen = new LinkedList<Buchung>();
            OPPaySelection = null;
            OPMahnSelection = null;
            OPLastschriftSelection = null;
            OPDebitorSelection = null;
            OPKreditorSelection = null;
            OPPaySelectionSettings = null;
            OPMahnSelectionSettings = null;
            OPLSSelectionSettings = null;
            FakturaImportBuchungen = null;
            FakturaImportNonKassenbuchugen = null;
            BankImportBuchungen = null;
            SearchResults = null;
        }

        /// <summary>
        /// The program version as "yyyy.nn" (from the assembly version).
        /// </summary>
        public string GetCurrentVersion()
        {
            Version version = typeof(AppContext).Assembly.GetName().Version;
            return version.Major.ToString() + "." + version.Minor.ToString("00");
        }

        /// <summary>
        /// The client's code at the service: with the office id it identifies the client in the
        /// service's requests (pool exchange, hotline, remote maintenance).
        /// </summary>
        public string getAccessCode()
        {
            return Options.MandantCode;
        }

        /// <summary>
        /// Asks the service for new data of the accountant (a ledger export) and takes it in
        /// (ReceivePoolData); tells the user when there is none or the service cannot be reached.
        /// </summary>
        public void CheckForDataOnline()
        {
            string strFile = null;
            System.IO.FileStream hFile = null;
            bool bOK;
            using (new WaitCursor())
                bOK = UtilCol.GetResponseFileFromFreeURL(GetServiceURL("getData.php") + "?" + GetServiceQuery(), ref strFile, ref hFile);
            if (!bOK)
            {
                Lanravan.UI.MessageBoxEx.Show("Der Server ist nicht erreichbar. Bitte prüfen Sie Ihre Internetverbindung.", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            long lLength = hFile.Length;
            hFile.Close();
            if (lLength == 0)
            {
                UtilCol.DeleteFile(strFile, true);
                Lanravan.UI.MessageBoxEx.Show("Es liegen keine neuen Daten Ihrer Buchführung vor.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ReceivePoolData(true, true, strFile);
            UtilCol.DeleteFile(strFile, true);
        }

        #endregion

        #region Ledger country and accounts

        public bool FibuIsCH()
        {
            return DBContext != null && DBContext.FibuIsSwitzerland();
        }

        public bool FibuIsAT()
        {
            return DBContext != null && DBContext.FibuIsAustria();
        }

        public bool FibuIsDE()
        {
            return !FibuIsCH() && !FibuIsAT();
        }

        /// <summary>
        /// Personal account ranges of the chart of accounts with personal accounts of length L:
        /// customers 10^(L-1) to 7·10^(L-1)-1, suppliers 7·10^(L-1) to 10^L-1.
        /// </summary>
        public int GetMinDebitor()
        {
            return PersonenkontoBase();
        }

        public int GetMaxDebitor()
        {
            return 7 * PersonenkontoBase() - 1;
        }

        public int GetMinKreditor()
        {
            return 7 * PersonenkontoBase();
        }

        public int GetMaxKreditor()
        {
            return 10 * PersonenkontoBase() - 1;
        }

        private int PersonenkontoBase()
        {
            int iLength = (KtoRahmen != null && KtoRahmen.m_iPersonenkontoLength > 0) ? KtoRahmen.m_iPersonenkontoLength : 5;
            int iBase = 1;
            for (int i = 1; i < iLength; i++)
                iBase *= 10;
            return iBase;
        }

        /// <summary>
        /// Name of an account: personal accounts from the customer/supplier master data, other
        /// accounts from the chart of accounts; empty when unknown.
        /// </summary>
        public string GetKontoBezeichnung(int iKonto)
        {
            if (iKonto >= GetMinDebitor() && iKonto <= GetMaxDebitor())
            {
                Debitor hDebitor = DBContext.GetDebitor(iKonto);
                return hDebitor == null ? string.Empty : hDebitor.DisplayName;
            }
            if (iKonto >= GetMinKreditor() && iKonto <= GetMaxKreditor())
            {
                Kreditor hKreditor = DBContext.GetKreditor(iKonto);
                return hKreditor == null ? string.Empty : hKreditor.DisplayName;
            }
            Sachkonto hSachkonto = DBContext.GetSachkonto(iKonto);
            return hSachkonto == null ? string.Empty : hSachkonto.Name;
        }

        public List<HausbankKonto> GetHausbanken()
        {
            return DBContext.GetHausbanken();
        }

        /// <summary>
        /// The house bank whose ledger account is the given one; null when there is none.
        /// </summary>
        public HausbankKonto GetHausbank(int iSachkonto)
        {
            return GetHausbanken().FirstOrDefault(h => h.Sachkonto == iSachkonto);
        }

        /// <summary>
        /// The fiscal year of a period (yyyymm) as yyyymm of its year; callers divide by 100.
        /// The ledger's fiscal year is the calendar year.
        /// </summary>
        public int GetAbwYearForPeriode(string strPeriode)
        {
            return Convert.ToInt32(strPeriode);
        }

        public void SaveDebitor(Debitor hDebitor)
        {
            DBContext.SaveDebitor(hDebitor);
        }

        public void SaveDebitorSEPAMandat(Debitor hDebitor, bool bNew)
        {
            DBContext.SaveDebitorSEPAMandat(hDebitor, bNew);
        }

        public void SaveCurrentBearbeiter()
        {
            if (CurrentBearbeiter != null)
                DBContext.SaveBearbeiter(CurrentBearbeiter);
        }

        public void SaveAdminOptions()
        {
            DBContext.SaveAdminOptions(AdminOptions);
        }

        /// <summary>
        /// Fetches the exchange rate of the currency against the base currency for the day (or
        /// the month's rate) from the service server (Options.D24Server, script kurs.php) into
        /// m_decKurs and m_dtDatum. Without an answer the currency keeps the rate it has.
        /// </summary>
        public void GetKursFromServer(Waehrung hWaehrung, DateTime dtDatum, bool bMonatsKurs, string strBasisWaehrung)
        {
            if (hWaehrung == null)
                return;
            if (string.Equals(hWaehrung.m_strKürzel, strBasisWaehrung, StringComparison.OrdinalIgnoreCase))
            {
                hWaehrung.m_decKurs = 1m;
                hWaehrung.m_dtDatum = dtDatum;
                return;
            }

            Dictionary<string, string> dictParams = new Dictionary<string, string>();
            dictParams.Add("id", Options.OfficeID);
            dictParams.Add("accessCode", getAccessCode());
            dictParams.Add("waehrung", hWaehrung.m_strKürzel);
            dictParams.Add("basis", strBasisWaehrung);
            dictParams.Add("datum", dtDatum.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
            dictParams.Add("monatskurs", bMonatsKurs ? "1" : "0");
            string strResponse = null;
            UtilCol.GetResponseStringFromURL("kurs.php", dictParams, ref strResponse);

            decimal decKurs;
            if (strResponse != null && decimal.TryParse(strResponse.Trim(), System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture, out decKurs) && decKurs > 0)
            {
                hWaehrung.m_decKurs = decKurs;
                hWaehrung.m_dtDatum = dtDatum;
            }
        }

        /// <summary>
        /// Sends a mail through the service server (Options.D24Server, script mail.php); true when
        /// the server confirms it with OK.
        /// </summary>
        public bool SendD24ServerMail(string strSubject, string strFrom, string strBody, string strTo)
        {
            if (string.IsNullOrWhiteSpace(strTo))
                return false;

            Dictionary<string, string> dictParams = new Dictionary<string, string>();
            dictParams.Add("id", Options.OfficeID);
            dictParams.Add("accessCode", getAccessCode());
            dictParams.Add("subject", strSubject ?? string.Empty);
            dictParams.Add("from", strFrom ?? string.Empty);
            dictParams.Add("body", strBody ?? string.Empty);
            dictParams.Add("to", strTo);
            string strResponse = null;
            UtilCol.GetResponseStringFromURL("mail.php", dictParams, ref strResponse);
            return strResponse != null && strResponse.Trim().StartsWith("OK", StringComparison.OrdinalIgnoreCase);
        }

        public string GetScheckAbsender()
        {
            return DBContext.GetScheckAbsender();
        }

        #endregion

        #region Bookings

        /// <summary>
        /// Makes the booking the current one; with bSave an unsaved current booking is saved
        /// first. Tells the screens.
        /// </summary>
        public void SetCurrentBuchung(Buchung hBuchung, bool bSave)
        {
            if (bSave && CurrentBuchungChanged && m_hCurrentBuchung != null)
                SaveCurrentBuchung();

            m_hCurrentBuchung = NewBuchungIfNull(hBuchung);
            CurrentBuchungChanged = false;
            UtilCol.InvokeEventHandler(OnCurrentBuchungChanged, this, new BuchungEventArg(m_hCurrentBuchung));
        }

        public void SaveCurrentBuchung()
        {
            SaveCurrentBuchung(true);
        }

        public void SaveCurrentBuchung(bool bNotify)
        {
            if (m_hCurrentBuchung != null)
            {
                if (bNotify)
                    CheckBuchungInput(m_hCurrentBuchung);
                SaveBuchung(m_hCurrentBuchung, bNotify);
            }
        }

        public void SaveBuchung(Buchung hBuchung)
        {
            SaveBuchung(hBuchung, true);
        }

        /// <summary>
        /// Stores the booking with the current user as its editor (and author when new); with
        /// bNotify the screens are told (OnBuchungSaved).
        /// </summary>
        public void SaveBuchung(Buchung hBuchung, bool bNotify)
        {
            if (hBuchung == null)
                return;

            if (hBuchung.ID == -1)
            {
                hBuchung.AngelegtVon = CurrentBearbeiter.Kuerzel;
                hBuchung.AngelegtUm = DateTime.Now;
            }
            hBuchung.BearbeitetVon = CurrentBearbeiter.Kuerzel;
            hBuchung.BearbeitetUm = DateTime.Now;
            DBContext.SaveBuchung(hBuchung);
            AfterSaveBuchung(hBuchung);
            if (hBuchung == m_hCurrentBuchung)
                CurrentBuchungChanged = false;
            if (bNotify)
                UtilCol.InvokeEventHandler(OnBuchungSaved, this, new BuchungEventArg(hBuchung));
        }

        /// <summary>
        /// Stores the booking again without telling the screens.
        /// </summary>
        public void ReSaveBuchung(Buchung hBuchung)
        {
            SaveBuchung(hBuchung, false);
        }

        public void SaveBuchungen(List<Buchung> listBuchungen, bool bNotify, bool bWithBelege, bool bCheckKasse)
        {
            // bWithBelege: receipts still lying in the temp folder (a new import) are moved into
            // the pool archive with the bookings; without it only the booking data is written
            // (bookings moved between pools keep their archived receipts). bCheckKasse: cash
            // entries go into the cash book with running numbers.
            int iLaufendeNr = 0;
            if (bCheckKasse && CurrentPool != null && CurrentPool.KasseKonto != null)
            {
                iLaufendeNr = CurrentPool.KasseKonto.LastNumber;
            }

            RaiseOnSubTaskProgressMaximumChanged(listBuchungen.Count);
            int i = 0;
            foreach (Buchung hBuchung in listBuchungen)
            {
                if (bCheckKasse && hBuchung.Type == BuchungsType.Kassenbuch && FibuIsDE())
                    SaveKassenbuchBuchung(hBuchung, hBuchung.ID == -1, ++iLaufendeNr, false);
                else
                    SaveBuchung(hBuchung, false);

                if (bWithBelege && hBuchung.BelegFiles.Any(f => f.StartsWith(UtilCol.GetTempPath(), StringComparison.OrdinalIgnoreCase)))
                {
                    hBuchung.SaveBelegFiles();
                    DBContext.SaveBuchung(hBuchung);
                }

                RaiseOnSubTaskProgressChanged(++i);
            }

            if (bNotify && listBuchungen.Count > 0)
                UtilCol.InvokeEventHandler(OnBuchungSaved, this, new BuchungEventArg(listBuchungen[listBuchungen.Count - 1]));
        }

        /// <summary>
        /// Reads the booking from the database again (a new one, not stored, is emptied) and tells
        /// the screens (OnBuchungReloaded).
        /// </summary>
        public void ReloadBuchung(Buchung hBuchung)
        {
            if (hBuchung == null)
                return;
            if (hBuchung.ID == -1)
                hBuchung.Reset();
            else
                DBContext.ReloadBuchung(hBuchung);
            if (hBuchung == m_hCurrentBuchung)
                CurrentBuchungChanged = false;
            UtilCol.InvokeEventHandler(OnBuchungReloaded, this, new BuchungEventArg(hBuchung));
        }

        public void DeleteBuchung(Buchung hBuchung)
        {
            if (hBuchung == null)
                return;
            DBContext.DeleteBuchung(hBuchung);
            OpenBuchungen.Remove(hBuchung);
            if (hBuchung == m_hCurrentBuchung)
                SetCurrentBuchung(null, false);
            UtilCol.InvokeEventHandler(OnBuchungDeleted, this, new BuchungEventArg(hBuchung));
        }

        /// <summary>
        /// The bookings of the pool: the stored ones (those of the open pool as its open bookings)
        /// and the not yet stored ones of the open pool.
        /// </summary>
        public LinkedList<Buchung> GetBuchungen(Pool hPool)
        {
            LinkedList<Buchung> list = new LinkedList<Buchung>(GetBuchungenWithoutNew(hPool).Select(b => OpenBuchungen.FirstOrDefault(o => o.ID == b.ID) ?? b));
            foreach (Buchung hBuchung in OpenBuchungen)
            {
                if (hBuchung.ID == -1 && hBuchung.PoolID == hPool.ID)
                    list.AddLast(hBuchung);
            }
            return list;
        }

        /// <summary>
        /// The stored bookings of the pool.
        /// </summary>
        public LinkedList<Buchung> GetBuchungenWithoutNew(Pool hPool)
        {
            return DBContext.GetBuchungen(hPool.ID);
        }

        /// <summary>
        /// Moves the bookings into the pool: the stored bookings are saved with the new pool,
        /// which moves their receipts to the pool's archive folder.
        /// </summary>
        public void MoveBuchungenToNewPool(List<Buchung> listBuchungen, Pool hPool)
        {
            foreach (Buchung hBuchung in listBuchungen)
            {
                hBuchung.PoolID = hPool.ID;
                if (hBuchung.ID != -1)
                    DBContext.SaveBuchung(hBuchung);
            }
        }

        public void MoveBuchungToNewPool(Buchung hBuchung, Pool hPool)
        {
            MoveBuchungenToNewPool(new List<Buchung> { hBuchung }, hPool);
        }

        public void FillEmptyKontoInEveryBuchung(int iKonto, bool bPositiverBetrag, BuchungsType type)
        {
            // Every stored booking of the type in the open pool whose contra side is empty gets the
            // account: for incoming amounts (bPositiverBetrag) the finance account is the debit
            // side and the credit side is filled, for outgoing ones the other way round. The
            // bookings filled are kept for UndoLastAutoFill.
            m_dictLastAutoFill = new Dictionary<Buchung, bool>();
            foreach (Buchung hBuchung in OpenBuchungen)
            {
                if (hBuchung.ID == -1 || hBuchung.Type != type || !hBuchung.Betrag.HasValue || hBuchung.Betrag.Value == 0m)
                    continue;
                if (type == BuchungsType.Bank && hBuchung.SollKonto != CurrentBankKonto && hBuchung.HabenKonto != CurrentBankKonto)
                    continue;

                if (bPositiverBetrag && hBuchung.SollKonto.HasValue && !hBuchung.HabenKonto.HasValue)
                    hBuchung.HabenKonto = iKonto;
                else if (!bPositiverBetrag && hBuchung.HabenKonto.HasValue && !hBuchung.SollKonto.HasValue)
                    hBuchung.SollKonto = iKonto;
                else
                    continue;

                ReSaveBuchung(hBuchung);
                m_dictLastAutoFill[hBuchung] = bPositiverBetrag;
            }

            if (m_hCurrentBuchung != null)
                ReloadBuchung(m_hCurrentBuchung);
        }

        public void UndoLastAutoFill()
        {
            if (m_dictLastAutoFill == null)
                return;

            // The side filled is emptied again: the credit side of an incoming, the debit side of
            // an outgoing amount.
            foreach (KeyValuePair<Buchung, bool> hFill in m_dictLastAutoFill)
            {
                if (!OpenBuchungen.Contains(hFill.Key))
                    continue;
                if (hFill.Value)
                    hFill.Key.HabenKonto = null;
                else
                    hFill.Key.SollKonto = null;
                ReSaveBuchung(hFill.Key);
            }
            ResetUndoLastAutoFill();

            if (m_hCurrentBuchung != null)
                ReloadBuchung(m_hCurrentBuchung);
        }

        public void ResetUndoLastAutoFill()
        {
            m_dictLastAutoFill = null;
        }

        public void BuchungUpdateRequestHandler(object sender, BuchungEventArg e)
        {
            // A booking changed outside the edit forms (e.g. its recognised text): a stored one is
            // written again, and the screens showing it are told.
            if (e == null || e.hBuchung == null)
                return;
            if (e.hBuchung.ID != -1)
                ReSaveBuchung(e.hBuchung);
            if (e.hBuchung == m_hCurrentBuchung)
                UtilCol.InvokeEventHandler(OnCurrentBuchungChanged, this, new BuchungEventArg(e.hBuchung));
        }

        public string GetNextFreeNebendokFileName(int iPoolID)
        {
            // Side documents lie in the pool's archive folder as N<n>_<page><ext>; the first n not
            // used by any file there is taken (the callers add the page and the extension).
            string strFolder = Options.PoolArchivPath + iPoolID.ToString() + "\\";
            UtilCol.CreateDirectory(strFolder);
            int n = 0;
            while (UtilCol.GetFiles(strFolder, "N" + n.ToString() + "_*").Length > 0)
                n++;
            return strFolder + "N" + n.ToString() + "_";
        }

        /// <summary>
        /// Attaches a receipt file afterwards to a ledger booking: the file goes into the receipt
        /// archive of the booking's year under the booking's receipt key, as a later page marked
        /// as attached afterwards, and is shown with the booking at once.
        /// </summary>
        public void AddBelegToFibuBuchung(Buchung hBuchung, string strFile, string strExtension)
        {
            string strFolder = GetFibuBelegFolder(hBuchung);
            UtilCol.CreateDirectory(strFolder);
            string strKey = GetFibuBelegKey(hBuchung);
            int iNr = 1;
            string strTarget;
            do
            {
                strTarget = strFolder + @"\" + strKey + "-" + FibuBelegNachtragPrefix + iNr.ToString() + strExtension;
                iNr++;
            }
            while (File.Exists(strTarget));

            UtilCol.CopyFile(strFile, strTarget);
            List<string> listFiles = hBuchung.BelegFiles == null ? new List<string>() : new List<string>(hBuchung.BelegFiles);
            listFiles.Add(strTarget);
            hBuchung.BelegFiles = listFiles;
        }

        /// <summary>
        /// True when receipts were attached afterwards to the ledger booking.
        /// </summary>
        public bool FibuBuchungHasAttachedBelege(Buchung hBuchung)
        {
            if (hBuchung == null || hBuchung.BelegFiles == null)
                return false;
            return hBuchung.BelegFiles.Any(IsFibuBelegNachtrag);
        }

        /// <summary>
        /// Removes the receipts attached afterwards from the ledger booking and from the archive;
        /// the receipts that came with the booking stay.
        /// </summary>
        public void RemoveBelegeFromFibuBuchung(Buchung hBuchung)
        {
            if (hBuchung == null || hBuchung.BelegFiles == null)
                return;
            List<string> listKeep = new List<string>();
            foreach (string strFile in hBuchung.BelegFiles)
            {
                if (IsFibuBelegNachtrag(strFile))
                    UtilCol.DeleteFile(strFile, true);
                else
                    listKeep.Add(strFile);
            }
            hBuchung.BelegFiles = listKeep;
        }

        public void SearchBuchungen(int? iKonto, DateTime? dateFrom, DateTime? dateTo, decimal? decAmountFrom, decimal? decAmountTo,
            string strNummer, string strBuchText, string strFullText, bool bDebitorOnly, bool bKreditorOnly, bool bWithBelegeOnly,
            bool bHidePayments, bool bSelectTop100Only)
        {
            SearchResults = DBContext.SearchBuchungen(iKonto, dateFrom, dateTo, decAmountFrom, decAmountTo, strNummer, strBuchText,
                strFullText, bDebitorOnly, bKreditorOnly, bWithBelegeOnly, bHidePayments, bSelectTop100Only);
        }

        /// <summary>
        /// A file may be taken in as a receipt when it exists and is no encrypted copy out of the
        /// program's archive (those are refused with a message).
        /// </summary>
        public bool IsFileImportAllowed(string strFile)
        {
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                return false;
            if (UtilCol.IsFileCrypted(strFile))
            {
                Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_IMPORT_CRYPT_FILE_DENIED") + "\r\n" + strFile, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The folder the drag-and-drop tool hands its documents over in: the setting DDToolFolder
        /// (appSettings), default "DragAndDrop" in the user's documents.
        /// </summary>
        public static string DDToolFolder = System.Configuration.ConfigurationManager.AppSettings["DDToolFolder"]
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DragAndDrop");

        /// <summary>The script of the service that hands out the documents sent by mail or app.</summary>
        public const string OnlineDocumentsScript = "getDocuments.php";

        /// <summary>
        /// The documents the drag-and-drop tool handed over (the files in DDToolFolder) become
        /// bookings in the pool of the online documents; unless bSilent the user is asked first.
        /// </summary>
        public void ImportDDToolDokumente(bool bSilent)
        {
            string[] arrayFiles = Directory.Exists(DDToolFolder) ? Directory.GetFiles(DDToolFolder) : new string[0];
            if (arrayFiles.Length == 0)
            {
                if (!bSilent)
                    Lanravan.UI.MessageBoxEx.Show("Das Drag & Drop Tool hat keine Dokumente übergeben.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!bSilent && Lanravan.UI.MessageBoxEx.Show(arrayFiles.Length.ToString() + " Dokumente des Drag & Drop Tools in den Pool \"" + AdminOptions.PoolNameForOnlineDocs + "\" importieren?",
                "Drag-and-Drop-Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            ImportDokumente(arrayFiles, AdminOptions.PoolNameForOnlineDocs);
            UtilCol.InvokeEventHandler(ReloadPools, this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Fetches the documents sent by mail or app for the client's activation code from the
        /// service (OnlineDocumentsScript: a zip of them, empty when there are none) into the pool
        /// of the online documents (AdminOptions.PoolNameForOnlineDocs).
        /// </summary>
        public void ReceiveOnlineDocuments()
        {
            string strFile = null;
            FileStream hFile = null;
            string strFolder = UtilCol.TempPathMandU + "~onlinedocs" + Guid.NewGuid().ToString("N");
            int iCount = 0;
            using (new WaitCursor())
            {
                if (!UtilCol.GetResponseFileFromFreeURL(GetServiceURL(OnlineDocumentsScript) + "?" + GetServiceQuery() + "&code=" + UI.Buchungen.ImportMailAppForm.GetAktivierungsCode(), ref strFile, ref hFile))
                {
                    Lanravan.UI.MessageBoxEx.Show("Der Server ist nicht erreichbar. Bitte prüfen Sie Ihre Internetverbindung.", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                long lLength = hFile.Length;
                hFile.Close();
                if (lLength > 0)
                {
                    System.IO.Compression.ZipFile.ExtractToDirectory(strFile, strFolder);
                    iCount = ImportDokumente(Directory.GetFiles(strFolder), AdminOptions.PoolNameForOnlineDocs);
                    UtilCol.DeleteDirectory(strFolder, true);
                }
                UtilCol.DeleteFile(strFile, true);
            }
            UtilCol.InvokeEventHandler(ReloadPools, this, System.EventArgs.Empty);
            Lanravan.UI.MessageBoxEx.Show(iCount == 0 ? "Es liegen keine neuen Online-Dokumente vor." : iCount.ToString() + " Online-Dokumente wurden in den Pool \"" + AdminOptions.PoolNameForOnlineDocs + "\" übernommen.",
                Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The automatic import of ImportAutomaticForm (thread start; the parameter is not used):
        /// the files of the watched folder, or the documents of the online service GetMyInvoices,
        /// become bookings in the pool AutomaticImportPoolName; once, then every 2, 4 or 6 hours as
        /// AutomaticImportOption says.
        /// </summary>
        private void ImportFilesFromDirectory(object none)
        {
            while (true)
            {
                try
                {
                    if (Options.LocalNotOnlineAutomaticImport)
                        ImportDokumente(Directory.GetFiles(Options.AutomaticImportPath), Options.AutomaticImportPoolName);
                    else
                    {
                        Importe.Faktura.Formate.InternalFormat.GetMyInvoiceAPI hApi = new Importe.Faktura.Formate.InternalFormat.GetMyInvoiceAPI();
                        Pool hPool = GetImportPool(Options.AutomaticImportPoolName);
                        List<Buchung> listBuchungen = hApi.GetBuchungen(hPool);
                        foreach (Buchung hBuchung in listBuchungen)
                        {
                            hBuchung.PoolID = hPool.ID;
                            hBuchung.Type = hBuchung.m_TempType ?? BuchungsType.Sonstige;
                        }
                        SaveBuchungen(listBuchungen, false, true, false);
                        hApi.SaveImportedBuch();
                    }
                }
                catch (Exception exc)
                {
                    UtilCol.LogException(exc);
                }
                if (Options.AutomaticImportOption <= 0)
                    return;
                Thread.Sleep(TimeSpan.FromHours(2 * Options.AutomaticImportOption));
            }
        }

        /// <summary>
        /// The files become other bookings to be completed, each with its file as receipt, as the
        /// document import takes them, in the open pool of the name (made in the current month when
        /// there is none); the files taken are deleted. The number of bookings.
        /// </summary>
        private int ImportDokumente(IEnumerable<string> listFiles, string strPoolName)
        {
            List<string> listTaken = new List<string>();
            List<Buchung> listBuchungen = new List<Buchung>();
            foreach (string strFile in listFiles.Where(IsFileImportAllowed))
            {
                Buchung hBuchung = new Buchung();
                hBuchung.Type = BuchungsType.Sonstige;
                if (!hBuchung.AddNewBelegFile(strFile))
                    continue;
                listTaken.Add(strFile);
                listBuchungen.Add(hBuchung);
            }
            if (listBuchungen.Count == 0)
                return 0;

            Pool hPool = GetImportPool(strPoolName);
            listBuchungen.ForEach(b => b.PoolID = hPool.ID);
            SaveBuchungen(listBuchungen, false, true, false);
            listTaken.ForEach(f => UtilCol.DeleteFile(f, true));
            return listBuchungen.Count;
        }

        /// <summary>
        /// The open pool of the name; made in the current month when there is none.
        /// </summary>
        private Pool GetImportPool(string strName)
        {
            Pool hPool = Pools.FirstOrDefault(p => p.Name == strName && p.PoolType == PoolType.Normal && p.GesendetUm == null && p.GeschlossenUm == null);
            if (hPool != null)
                return hPool;
            int iMonat = DateTime.Now.Year * 100 + DateTime.Now.Month;
            hPool = new Pool { Name = strName, Monat = iMonat, Nummer = Pools.Where(p => p.Monat == iMonat).Select(p => p.Nummer).DefaultIfEmpty(0).Max() + 1,
                AngelegtUm = DateTime.Now, AngelegtVon = CurrentBearbeiter.Kuerzel, BearbeitetUm = DateTime.Now, BearbeitetVon = CurrentBearbeiter.Kuerzel };
            DBContext.SavePool(hPool);
            DBContext.SetLastChangeMade(DbWatchType.Pool);
            return hPool;
        }

        public void UpdateOCRStatusText(bool bRunning, string strText)
        {
            m_bOCRRunning = bRunning;
            m_strOCRStatusText = strText;
            if (MainForm != null)
                MainForm.ShowOCRStatus();
        }

        #endregion

        #region Cash book, bank

        public decimal GetLastBestand(int iKasse, int iMonat)
        {
            // The account's balance at the start of the month (ledger) plus the stored bookings of
            // the month's pools on it (no stored booking has the ID -1 of a new one).
            return GetBestandBeforePosition(iKasse, iMonat, -1);
        }

        public decimal GetBestandBeforePosition(int iKasse, int iMonat, int iBuchungsID)
        {
            // As GetLastBestand, up to (not including) the given booking.
            decimal decBestand = DBContext.GetFinanzkontoSaldoStart(iKasse, iMonat % 100, iMonat / 100);
            foreach (Buchung hBuchung in GetMonatsBuchungen(iMonat))
            {
                if (hBuchung.ID == iBuchungsID)
                    break;
                decBestand += GetFinanzkontoBetrag(hBuchung, iKasse);
            }
            return decBestand;
        }

        public decimal GetKassenbuchBuchungBestand(Buchung hBuchung)
        {
            // The balance after the entry as the cash book holds it; an entry not in the cash book
            // yet is counted from the pool's opening balance.
            KassenbuchBuchung hEntry = hBuchung.ID == -1 ? null : DBContext.GetKassenbuchBuchung(hBuchung.ID);
            if (hEntry != null)
                return hEntry.Bestand;

            KasseKonto hKasse = CurrentPool.KasseKonto;
            decimal decBestand = hKasse.LastBestand ?? 0m;
            foreach (Buchung hOther in OpenBuchungen)
            {
                if (hOther.Type == BuchungsType.Kassenbuch && hOther.ID != -1)
                    decBestand += GetFinanzkontoBetrag(hOther, hKasse.Sachkonto);
                if (hOther == hBuchung)
                    break;
            }
            return decBestand;
        }

        public bool SaveKassenbuchBuchung(Buchung hBuchung, bool bNew, int iLaufendeNr, bool bDelete)
        {
            // The pool booking is saved first (an input error throws InputException); then its
            // cash-book entry is written with the running number, the cash book keeping the
            // balances, and only then are the screens told (they show the stored balance).
            KasseKonto hKasse = CurrentPool == null ? null : CurrentPool.KasseKonto;
            if (hKasse == null)
                return false;

            if (bDelete)
            {
                if (hBuchung.ID != -1)
                {
                    KassenbuchBuchung hGeloescht = DBContext.GetKassenbuchBuchung(hBuchung.ID);
                    if (hGeloescht != null)
                        DBContext.DeleteKassenbuchBuchung(hGeloescht, CurrentBearbeiter.Kuerzel, DateTime.Now);
                    DeleteBuchung(hBuchung);
                }
                return true;
            }

            CheckBuchungInput(hBuchung);
            KassenbuchBuchung hEntry = bNew ? null : DBContext.GetKassenbuchBuchung(hBuchung.ID);
            // A changed date or amount of a stored entry goes into its history (old and new
            // values, the reason the user is asked for, who and when); cancelled, nothing is saved.
            KassenbuchHistory hHistory = null;
            decimal decBetrag = GetFinanzkontoBetrag(hBuchung, hKasse.Sachkonto);
            DateTime dtDatum = hBuchung.Datum ?? DateTime.Now.Date;
            if (hEntry != null && (hEntry.Datum.Date != dtDatum.Date || hEntry.Betrag != decBetrag))
            {
                string strGrund = "";
                if (Lanravan.UI.InputMessageBoxEx.Show(null, ref strGrund, "Grund der Änderung:", "Änderungsgrund", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return false;
                hHistory = new KassenbuchHistory { KassenbuchungID = hEntry.ID, OldDatum = hEntry.Datum, NewDatum = dtDatum, OldBetrag = hEntry.Betrag, NewBetrag = decBetrag, Grund = strGrund, GeaendertVon = CurrentBearbeiter.Kuerzel, GeaendertUm = DateTime.Now };
            }
            SaveBuchung(hBuchung, false);

            if (hEntry == null)
            {
                hEntry = new KassenbuchBuchung();
                hEntry.AngelegtVon = CurrentBearbeiter.Kuerzel;
                hEntry.AngelegtUm = DateTime.Now;
            }
            hEntry.PoolBuchungID = hBuchung.ID;
            hEntry.Kasse = hKasse.Sachkonto;
            hEntry.KassenLfdNr = iLaufendeNr;
            hEntry.Datum = dtDatum;
            hEntry.Betrag = decBetrag;
            hEntry.Buchungstext = hBuchung.Buchungstext;
            hEntry.Belege = new List<string>(hBuchung.BelegFiles);
            DBContext.SaveKassenbuchBuchung(hEntry);
            if (hHistory != null)
                DBContext.InsertKassenbuchHistory(hHistory);
            UtilCol.InvokeEventHandler(OnBuchungSaved, this, new BuchungEventArg(hBuchung));
            return true;
        }

        public void DeleteKassenbuchBuchung(LinkedList<Buchung> listBuchungen, DateTime dtGeloeschtUm, string strGeloeschtVon, bool bMitPool, Pool hPool)
        {
            // The cash-book entries stay in the cash book marked as deleted; the pool bookings are
            // removed unless the whole pool is deleted with them (bMitPool).
            foreach (Buchung hBuchung in new List<Buchung>(listBuchungen))
            {
                if (hBuchung.ID == -1 || hBuchung.Type != BuchungsType.Kassenbuch)
                    continue;
                KassenbuchBuchung hEntry = DBContext.GetKassenbuchBuchung(hBuchung.ID);
                if (hEntry != null)
                    DBContext.DeleteKassenbuchBuchung(hEntry, strGeloeschtVon, dtGeloeschtUm);
                if (!bMitPool)
                    DeleteBuchung(hBuchung);
            }
            if (!bMitPool && m_hCurrentBuchung == null && OpenBuchungen.Count > 0)
                SetCurrentBuchung(OpenBuchungen.Last.Value, false);
        }

        public void GenerateKontoauszug(HausbankKonto hBank, LinkedList<Buchung> listBuchungen)
        {
            // The statement page of the bank bookings (report Kontoauszug.rpt over the statement
            // lines) becomes the side document of each of them.
            if (listBuchungen.Count == 0)
                return;

            DataSet hDataSet = DBContext.GetKontoauszugPoolDataSet(hBank, listBuchungen);
            string strFile = GetNextFreeNebendokFileName(CurrentPool.ID) + "0.pdf";

            CrystalReportsDocument hDoc = new CrystalReportsDocument();
            hDoc.Load(Path.Combine(Application.StartupPath, "Berichte", "Kontoauszug.rpt"));
            hDoc.Database.Tables[0].SetDataSource(hDataSet.Tables[0]);
            hDoc.DataDefinition.FormulaFields["Bank"].Text = Global.MAKE_CRYSTAL_TEXT(hBank.DisplayName);
            hDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, strFile);

            foreach (Buchung hBuchung in listBuchungen)
            {
                hBuchung.RemoveNebenBelege();
                hBuchung.AddNewNebenBelegLink(strFile);
                ReSaveBuchung(hBuchung);
            }
            if (m_hCurrentBuchung != null && listBuchungen.Contains(m_hCurrentBuchung))
                ReloadBuchung(m_hCurrentBuchung);
        }

        public void LockKonto(int iKonto)
        {
            // The pool uses the finance account in its month; other pools of the month see it as
            // locked (IsFinanzkontoLocked).
            if (CurrentPool == null || iKonto <= 0)
                return;
            DBContext.InsertKontoLock(CurrentPool.ID, CurrentPool.Monat, iKonto);
            HausbankKonto hBank = GetHausbank(iKonto);
            if (hBank != null && !CurrentPool.BankLocks.Any(h => h.Sachkonto == iKonto))
                CurrentPool.BankLocks.AddLast(hBank);
        }

        public bool IsFinanzkontoLocked(int iKonto, out string strUser, out string strPool)
        {
            // Locked when another pool of the same month, not sent yet, holds the account.
            strUser = null;
            strPool = null;
            if (CurrentPool == null)
                return false;
            foreach (Pool hPool in DBContext.GetPools())
            {
                if (hPool.ID == CurrentPool.ID || hPool.Monat != CurrentPool.Monat || hPool.GesendetUm.HasValue)
                    continue;
                if (hPool.BankLocks.Any(h => h.Sachkonto == iKonto))
                {
                    strUser = hPool.BearbeitetVon ?? hPool.AngelegtVon;
                    strPool = hPool.Name;
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Pools

        /// <summary>
        /// Deletes the pool with its bookings and its receipt folder; false (and the error
        /// shown) when the database refuses.
        /// </summary>
        public bool DeletePool(Pool hPool)
        {
            try
            {
                DBContext.DeletePool(hPool);
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc, true);
                return false;
            }
            UtilCol.DeleteDirectory(Options.PoolArchivPath + hPool.ID.ToString(), true);
            if (CurrentPool != null && CurrentPool.ID == hPool.ID)
                CurrentPool = null;
            DBContext.SetLastChangeMade(DbWatchType.Pool);
            return true;
        }

        /// <summary>
        /// The pool is open at another workstation: its lock file "pool&lt;ID&gt;.lck" in the
        /// client folder names another machine.
        /// </summary>
        public bool IsPoolLocked(int iPoolID)
        {
            string strOwner = UtilCol.GetLockingMachine(PoolLockName(iPoolID), false);
            return strOwner != null && !string.Equals(strOwner, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        public bool OpenPoolIfOnlyOne(byte cMenuNr)
        {
            // Opens the pool when exactly one open pool (not closed, not sent, no D-Box basket or
            // pre-scan pool) of the user fits the menu: a cash pool for the cash menu, another pool
            // otherwise.
            List<Pool> listPools = new List<Pool>();
            foreach (Pool hPool in Pools)
            {
                if (hPool.GeschlossenUm.HasValue || hPool.GesendetUm.HasValue || hPool.PoolType != PoolType.Normal)
                    continue;
                if ((cMenuNr == (byte)MainMenuItems.KASSE) != (hPool.KasseKonto != null))
                    continue;
                if (!hPool.Bearbeiter.Contains(CurrentBearbeiter.Kuerzel) && !CurrentBearbeiter.RightPoolsBearbeiten)
                    continue;
                listPools.Add(hPool);
            }
            if (listPools.Count != 1)
                return false;
            CurrentPool = listPools[0];
            return CurrentPool == listPools[0];
        }

        public bool SendPool(Pool hPool, string strFile)
        {
            return SendPool(new Pool[] { hPool }, strFile, false);
        }

        /// <summary>
        /// Sends the pools to the accountant: each as a pool file (its bookings and receipts)
        /// into the folder strFile, or with strFile null online to the service. A sent pool is
        /// marked sent (online: also online) and saved. False when one could not be sent.
        /// </summary>
        public bool SendPool(Pool[] arrayPools, string strFile, bool bSilent)
        {
            int iSent = 0;
            string strError = null;
            using (new WaitCursor())
            {
                foreach (Pool hPool in arrayPools)
                {
                    string strPoolFile = null;
                    try
                    {
                        strPoolFile = CreatePoolFile(hPool);
                        if (strFile != null)
                            UtilCol.CopyOverwriteFile(strPoolFile, System.IO.Path.Combine(strFile, GetPoolFileName(hPool)));
                        else
                            UploadPoolFile(strPoolFile, GetPoolFileName(hPool));
                    }
                    catch (Exception exc)
                    {
                        UtilCol.LogException(exc);
                        strError = exc.Message;
                        break;
                    }
                    finally
                    {
                        if (strPoolFile != null)
                            UtilCol.DeleteFile(strPoolFile, true);
                    }

                    hPool.GesendetUm = DateTime.Now;
                    hPool.OnlineUm = strFile == null ? (DateTime?)DateTime.Now : null;
                    hPool.EmpfangenUm = null;
                    hPool.BearbeitetUm = DateTime.Now;
                    hPool.BearbeitetVon = CurrentBearbeiter.Kuerzel;
                    DBContext.SavePool(hPool);
                    iSent++;
                }
                if (iSent > 0)
                {
                    DBContext.SetLastChangeMade(DbWatchType.Pool);
                    UtilCol.InvokeEventHandler(ReloadPools, this, System.EventArgs.Empty);
                }
            }

            if (strError != null)
            {
                Lanravan.UI.MessageBoxEx.Show("Der Pool konnte nicht gesendet werden.\n" + strError, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!bSilent)
                Lanravan.UI.MessageBoxEx.Show(iSent == 1 ? "Der Pool wurde gesendet." : iSent.ToString() + " Pools wurden gesendet.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Sends a pool that was sent before once more (online when strFile is null); it counts
        /// as not received again.
        /// </summary>
        public void ReSendPool(Pool hPool, string strFile)
        {
            SendPool(new Pool[] { hPool }, strFile, false);
        }

        /// <summary>
        /// Takes in data of the accountant: strFile (fibu.dat, from disk or downloaded when
        /// bOnline) holds the ledger exports fibu&lt;year&gt;; they replace those of the client
        /// folder, and every sent pool whose bookings the ledger holds is marked received.
        /// </summary>
        public void ReceivePoolData(bool bOnline, bool bShowMessage, string strFile)
        {
            int iReceived;
            try
            {
                using (new WaitCursor())
                    iReceived = TakeInLedgerData(strFile);
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                Lanravan.UI.MessageBoxEx.Show("Die Daten konnten nicht übernommen werden.\n" + exc.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UtilCol.InvokeEventHandler(ReloadPools, this, System.EventArgs.Empty);
            if (bShowMessage)
                Lanravan.UI.MessageBoxEx.Show("Die Daten Ihrer Buchführung wurden übernommen (" + iReceived.ToString() + " Pools empfangen).", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Registers the client for the hotline at the hotline service (address, bank account,
        /// the signed direct-debit mandate). The customer number once the service has given one,
        /// 0 while the registration waits for it, negative when it failed.
        /// </summary>
        public int? HotlineAnmeldung(HotlineInfo hInfo, bool bShowMessage)
        {
            string strResponse = null;
            try
            {
                using (new WaitCursor())
                using (Web.HttpFormPoster hPoster = new Web.HttpFormPoster(GetServiceURL("hotlineAnmeldung.php")))
                {
                    AddServiceValues(hPoster);
                    hPoster.AddValue("name1", hInfo.Name1 ?? string.Empty);
                    hPoster.AddValue("name2", hInfo.Name2 ?? string.Empty);
                    hPoster.AddValue("street", hInfo.Street ?? string.Empty);
                    hPoster.AddValue("streetNumber", hInfo.StreetNumber ?? string.Empty);
                    hPoster.AddValue("postcode", hInfo.Postcode ?? string.Empty);
                    hPoster.AddValue("city", hInfo.City ?? string.Empty);
                    hPoster.AddValue("phone", hInfo.Phone ?? string.Empty);
                    hPoster.AddValue("mail", hInfo.Mail ?? string.Empty);
                    hPoster.AddValue("bank", hInfo.Bank ?? string.Empty);
                    hPoster.AddValue("iban", hInfo.IBAN ?? string.Empty);
                    hPoster.AddValue("bic", hInfo.BIC ?? string.Empty);
                    hPoster.AddValue("accountOwner", hInfo.AccountOwner ?? string.Empty);
                    if (!string.IsNullOrEmpty(hInfo.LSMandatFile) && System.IO.File.Exists(hInfo.LSMandatFile))
                        hPoster.AddBinary(System.IO.File.ReadAllBytes(hInfo.LSMandatFile), "mandate");
                    strResponse = ReadResponse(hPoster);
                }
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                return -1;
            }

            int iNumber;
            if (int.TryParse(strResponse.Trim(), out iNumber) && iNumber >= 0)
                return iNumber;
            if (bShowMessage)
                Lanravan.UI.MessageBoxEx.Show(strResponse, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return -1;
        }

        /// <summary>
        /// Registers an existing hotline customer by his hotline code at the hotline service and
        /// gives the customer number it returns; empty (and the reason shown) when the service
        /// does not accept the code.
        /// </summary>
        public object HotlineCodeAnmeldung(string strCode)
        {
            Dictionary<string, string> dictParams = GetServiceParams();
            dictParams.Add("code", strCode);
            string strResponse = string.Empty;
            using (new WaitCursor())
                UtilCol.GetResponseStringFromURL("hotlineCode.php", dictParams, ref strResponse);

            strResponse = (strResponse ?? string.Empty).Trim();
            int iNumber;
            if (int.TryParse(strResponse, out iNumber) && iNumber > 0)
                return strResponse;

            Lanravan.UI.MessageBoxEx.Show(strResponse.Length > 0 ? strResponse : "Der Server ist nicht erreichbar. Bitte prüfen Sie Ihre Internetverbindung.", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return string.Empty;
        }

        #endregion

        #region Open items, VAT returns

        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetOP(bool bDebitorNotKreditor)
        {
            return bDebitorNotKreditor
                ? DBContext.GetOPDict(true, GetMinDebitor(), GetMaxDebitor())
                : DBContext.GetOPDict(false, GetMinKreditor(), GetMaxKreditor());
        }

        /// <summary>
        /// An item of a pool may be changed only while its pool is not sent and the user may work
        /// in that pool; ledger items are changed through the master-data pool.
        /// </summary>
        public bool IsEditingOPAllowed(OP hOP)
        {
            if (hOP == null || !hOP.m_bInPool)
                return true;

            int iPoolID = DBContext.GetPoolIDofOP(hOP);
            Pool hPool = Pools.FirstOrDefault(p => p.ID == iPoolID);
            if (hPool == null)
                return true;
            if (hPool.GesendetUm != null)
            {
                Lanravan.UI.MessageBoxEx.Show(MainForm, Global.RES("IDS_CANT_EDIT_OP_OF_SEND_POOL"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }
            if (hPool.Bearbeiter != null && hPool.Bearbeiter.Count > 0 && CurrentBearbeiter != null
                && !hPool.Bearbeiter.Contains(CurrentBearbeiter.Kuerzel))
            {
                Lanravan.UI.MessageBoxEx.Show(MainForm, Global.RES("IDS_CANT_EDIT_OP_OF_RESTRICTED_POOL"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The supplier payment proposal: the documents of the supplier range that are due by the
        /// criterion (due until the due-to date, overdue at the execution day, discount still to
        /// be taken, or either of the last two), of suppliers of the chosen residence, payment type
        /// and house bank, without paid items and items with a payment block. Suppliers with
        /// nothing to pay are left out. The settings are kept as the proposal's settings.
        /// </summary>
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> DoOPPaySelection(OPPaySelectionSettings settings)
        {
            DateTime dtStichtag = (settings.m_dtExecutionDay ?? DateTime.Today).Date;
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictResult =
                new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> konto in DBContext.GetOPDict(false, settings.m_iFromID, settings.m_iToID))
            {
                if (!settings.m_bDomicileAndForeign && OP.IsInland(konto.Key) != settings.m_bDomicileNotForeign)
                    continue;
                if (settings.m_Zahlungsart != Zahlungsart.ALLE_NULL && konto.Key.Zahlungsart != (byte)settings.m_Zahlungsart)
                    continue;
                if (settings.m_hHausbankID != -1 && konto.Key.ZVBankkonto != settings.m_hHausbankID)
                    continue;

                SortedDictionary<string, LinkedList<OP>> dictBelege = new SortedDictionary<string, LinkedList<OP>>();
                decimal decKontoSumme = 0;
                foreach (KeyValuePair<string, LinkedList<OP>> beleg in konto.Value)
                {
                    LinkedList<OP> list = new LinkedList<OP>();
                    bool bFaellig = false;
                    foreach (OP op in beleg.Value)
                    {
                        if (op.m_bIsPayed || (op.m_status & OPStatusEnum.OP_KZ_ZSPERRE) != 0)
                            continue;
                        op.m_dtExecutionDay = dtStichtag;
                        list.AddLast(op);
                        bFaellig |= IsOPFaellig(op, settings.m_Criteria, dtStichtag, settings.m_dtFaelligTo);
                    }
                    if (!bFaellig)
                        continue;

                    decimal decBelegSumme = list.Sum(op => OP.GetSignedBetrag(op, false));
                    if (decBelegSumme <= 0)
                        continue;
                    dictBelege.Add(beleg.Key, list);
                    decKontoSumme += decBelegSumme;
                }

                if (dictBelege.Count > 0 && decKontoSumme > 0)
                    dictResult.Add(konto.Key, dictBelege);
            }

            settings.m_dtSelectionCreation = DateTime.Now;
            OPPaySelectionSettings = settings;
            return dictResult;
        }

        public int GetOPPaySelectionCount()
        {
            int iCount = 0;
            if (OPPaySelection != null)
            {
                foreach (SortedDictionary<string, LinkedList<OP>> dictBelege in OPPaySelection.Values)
                    foreach (LinkedList<OP> list in dictBelege.Values)
                        iCount += list.Count;
            }
            return iCount;
        }

        /// <summary>
        /// The customer open-item report (table "OPDebitor") of the account range (-1: no bound)
        /// and the gross due dates from/to; bMitSperre hides items with a dunning block,
        /// bMitLastschrift hides customers paying by direct debit, bUeberzahlt also lists
        /// documents paid more than their amount.
        /// </summary>
        public DataSet GetOPDebitorDataSet(int iFromID, int iToID, DateTime? dtFrom, DateTime? dtTo, bool bMitSperre, bool bMitLastschrift, bool bUeberzahlt)
        {
            return GetOPListDataSet(true, iFromID, iToID, dtFrom, dtTo, bMitSperre, bMitLastschrift, bUeberzahlt);
        }

        /// <summary>
        /// The supplier open-item report, as GetOPDebitorDataSet (the block is the payment block).
        /// </summary>
        public DataSet GetOPKreditorDataSet(int iFromID, int iToID, DateTime? dtFrom, DateTime? dtTo, bool bMitSperre, bool bMitLastschrift, bool bUeberzahlt)
        {
            return GetOPListDataSet(false, iFromID, iToID, dtFrom, dtTo, bMitSperre, bMitLastschrift, bUeberzahlt);
        }

        /// <summary>
        /// Keeps a written payment file in the client's DTA archive (DTAUS1_yyyyMMdd_hhmm plus the
        /// extension), where the DTA archive dialog lists it.
        /// </summary>
        public void CopyDTAToArchiv(string strFile, string strExtension)
        {
            string strFolder = MandantPath + @"\DTA-Archiv";
            UtilCol.CreateDirectory(strFolder);
            string strName = "DTAUS1_" + DateTime.Now.ToString("yyyyMMdd_hhmm");
            string strTarget = strFolder + @"\" + strName + strExtension;
            for (int i = 2; File.Exists(strTarget); i++)
                strTarget = strFolder + @"\" + strName + "_" + i.ToString() + strExtension;

            string strTemp = UtilCol.EnCryptFileToTempFile(strFile);
            UtilCol.MoveFile(strTemp, strTarget);
        }

        public void DeleteUStVAOP(UStVA hUStVA)
        {
            DBContext.DeleteUStVAOP(hUStVA);
        }

        public IEnumerable<int> GetAvailableUStVAYears()
        {
            return DBContext.GetAvailableFibuYears();
        }

        public List<UStVA> GetUStVAForYear(int iYear)
        {
            return DBContext.GetUStVAforYear(iYear);
        }

        /// <summary>
        /// The summary declarations (ZM) of the year among the received VAT evaluations.
        /// </summary>
        public List<Auswertung> GetZMForYear(int iYear)
        {
            return GetUStAuswertungen(iYear).Where(IsZM).OrderBy(a => a.Month).ToList();
        }

        /// <summary>
        /// Gives the VAT return its document pages: those of the received VAT evaluation of its
        /// period (the n-th one for the n-th return of the period).
        /// </summary>
        public void GetUstVADocument(UStVA hUStVA)
        {
            if (hUStVA == null || hUStVA.PageCount > 0)
                return;

            List<Auswertung> list = GetUStAuswertungen(hUStVA.Year)
                .Where(a => !IsZM(a) && !(a is UStVA) && a.Month == hUStVA.Month).ToList();
            if (list.Count == 0)
                return;
            Auswertung hDoc = list[Math.Min(Math.Max(hUStVA.ID, 1), list.Count) - 1];
            for (int i = 0; i < hDoc.PageCount; i++)
                hUStVA.AddPageFile(hDoc.GetPageFile(i));
        }

        #endregion

        #region Task progress

        public void RaiseOnTaskChanged(string strTask)
        {
            UtilCol.InvokeEventHandler(OnTaskChanged, this, new EventArgs<string>(strTask));
        }

        public void RaiseOnTaskProgressChanged(int iProgress)
        {
            UtilCol.InvokeEventHandler(OnTaskProgressChanged, this, new EventArgs<int>(iProgress));
        }

        public void RaiseOnTaskProgressMaximumChanged(int iMaximum)
        {
            UtilCol.InvokeEventHandler(OnTaskProgressMaximumChanged, this, new EventArgs<int>(iMaximum));
        }

        public void RaiseOnSubTaskChanged(string strTask)
        {
            UtilCol.InvokeEventHandler(OnSubTaskChanged, this, new EventArgs<string>(strTask));
        }

        public void RaiseOnSubTaskProgressChanged(int iProgress)
        {
            UtilCol.InvokeEventHandler(OnSubTaskProgressChanged, this, new EventArgs<int>(iProgress));
        }

        public void RaiseOnSubTaskProgressMaximumChanged(int iMaximum)
        {
            UtilCol.InvokeEventHandler(OnSubTaskProgressMaximumChanged, this, new EventArgs<int>(iMaximum));
        }

        #endregion
    }
}
