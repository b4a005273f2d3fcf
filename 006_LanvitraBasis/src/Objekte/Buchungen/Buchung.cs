/*
 * Models one posting whose amounts, accounts, tax rates and texts are held only in a linked list
 * of Bewegung moves, with each Soll/Haben pair at Position 0 ahead of any split lines. The Betrag,
 * Steuer, SollKonto, HabenKonto and Buchungstext properties read from and write to that list. The
 * Soll/Haben setters check the new account against the booking type and the account tables in
 * AppContext.Context.DBContext before writing it. Changes on moves are forwarded through
 * OnBewegungPropertyChanged, so bound views see them as booking properties. The document list
 * keeps main documents first and secondary documents after them: AddNewBelegFile stages temp
 * copies, and SaveBelegFiles, which needs an assigned ID, moves, encrypts and renames them into
 * the pool archive. Reading Bewegungen on a stored booking rebuilds and saves a damaged move pair.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanravan.UI;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    /// <summary>
    /// Eine Buchung besteht aus Buchungstypen und Bewegungen.
    /// </summary>
    [Serializable()]
    public class Buchung : INotifyPropertyChanged
    {
        #region Felder

            protected int     m_iTempIDPreview  = 0; //Temporäre ID bei der Vorschau einer Buchung. Im Normalfall -1, wenn es keine bestehende Buchung bearbeitet wird
                                                      //In der Musterbuchungsdefintion ist es die temporäre ID, um die ID der nach dem Speichern fix vergeben wird, das erste Mal im SEPA, danach in der Musterbuchungsdefinition, zu gewähren

            protected int     m_iSortID = 0;
            protected BuchungsType m_type;
            public BuchungsType? m_TempType;
            /// <summary>
            /// m_bKSt ist true wenn die Buchung Kostenstelle/Kostenträger-Buchungen hat, sonst false.
            /// Da es so viele Kostenstellen geben kann wird auf eine Liste verzichtet und direkt das Objekt hinterlegt.
            /// </summary>
            protected bool    m_bKSt            = false;

            /// <summary>
            /// Ausschließlich in m_listBewegungen dürfen die Buchungsdaten (Beträge, Konten, etc.) liegen. Jede Änderung hier muss im Dialog entsprechend geprüft werden!
            /// </summary>
            protected LinkedList<Bewegung> m_listBewegungen = null;
            /// <summary>
            /// Ordered list of document paths: the first m_iHauptdokumentAnzahl entries are main
            /// documents and the rest are secondary ones. AddNewBelegFile, RemoveBeleg,
            /// RemoveNebenBelege, GetNebenBelege and SaveBelegFiles all depend on this split by
            /// index.
            /// </summary>
            protected List<string>        m_arrayBelegFiles = null;
            /// <summary>
            /// Held apart from m_arrayBelegFiles and only read or replaced through
            /// PoolNebenBelegFiles, so it is not counted in BelegAnzahl.
            /// </summary>
            protected List<string>        m_arrayPoolNebenBelegFiles = null;

            protected int               m_iID = -1;                   // fortlaufende ID
            protected int               m_iPoolID = -1;               // ID des Pools
            protected OPStatusEnum      m_iStatus;
            protected string            m_strAngelegtVon;             // Name des Benutzers
            protected DateTime?         m_dtAngelegtUm;               // Zeitpunkt
            protected string            m_strBearbeitetVon;           // Name des Benutzers
            protected DateTime?         m_dtBearbeitetUm;             // Zeitpunkt
            protected int               m_iHauptdokumentAnzahl = 0;   // Anzahl der zur Hauptbuchung gehörenden Dokumente (Belegdateien), die anderen gehören zur Nebenbuchung
            protected string            m_strBelegNummer;             // Fremdbelegnummer oder fortlaufende ID zur Stapelverarbeitung
            protected DateTime?         m_dtDatum;                    // Buchungsdatum
            protected DateTime?         m_dtFaellig;                  // Fälligkeitsdatum
            protected DateTime?         m_dtFaelligSkonto;            // Fälligkeitsdatum skonto
            protected decimal?          m_decSkontosatz;              // %-Betrag für Skonto
            protected byte              m_cInfoType;                  // Enum für Dokumenttyp
            protected string            m_strMemo;                    // Memo der Dokumente/Mitarbeiter
            protected string            m_strDoku;                    // Dokumenttitel
            protected bool              m_bIstSplit = false;            // wenn true ist die Buchung in Teilbuchungen zerlegt
            protected bool              m_bIstEU = false;               // Wird in Buchungen wie bei UVA benutzt (nur in DataVac benutzt)
            protected string            m_strWaehrung;                // Fremdwährungsbezeichnung
            protected decimal?          m_decWaehrungBetrag;          // Fremdwährungsbetrag
            protected int?              m_iPosition              = null; // Zeilennummer
            protected bool              m_bIstGeneralumkehr     = false; // für die Bestimmung von Storno-Buchungen im Kassenbuch  , also Generalumkehr-Buchungen
            protected bool              m_bIstKasseTagesAbschluss = false; // Buchung von Fibu zu Kassenbuch für Kassensturz bei der Kasse
            /// <summary>
            /// 0 = Buchungsmemos   1 = Mitarbeitermemos für Buchung   2 = Dokumentenmemos   3 = Dokumentenmemos/Title
            /// </summary>
            protected byte              m_cMemoType = 0;                    // Status Memo
            protected string            m_strReferenzNummer;                // ReferenzNummer für Pools bei der Nachbearbeitung
            protected bool              m_bManuelleErfassung;                // gibt an, ob die OCR Daten manuell erfasst wurden
            protected int?              m_iOCRStatus = null;                    // OCR Status

            private bool m_bIstKassebuchungFest = false; // Buchung muss am Ende eines Tages in Fibu und Kassenbuch sein, deswegen ist die Eigenschaft bei Buchungen aus Fibu sowohl bei Buchungen mit Kassekonto im Soll oder Haben drin
            private string m_strThumbnailFile;

            public bool m_bIsNoKassenImport = false;

            // Buchung hatte eigentlich mal die OCR Daten, jetzt wird die Multi-Buchung zum Container
            public Dictionary<string, string> DictBelegAndVolltext = null;
            public string OCRQRCodeHelper = string.Empty;
            public string OCRKoordianten = string.Empty;
            public decimal? BestandZwischenspeicherung;
            #endregion

        #region Properties

        /// <summary>
        /// Gibt an, ob die entsprechende Buchung durch einen Benutzer manuell erfasst wurde, oder man die Daten von
        /// Mindee übernommen hat.
        /// </summary>
        public bool ManuelleOCRErfassung //OCR Manuelle Erfassung
        {
            // Raises no PropertyChanged. The OCRStatus setter also writes this flag on every
            // assignment.
            set
            {
                if (this.m_bManuelleErfassung != value)
                {
                    this.m_bManuelleErfassung = value;
                }
            }
            get { return this.m_bManuelleErfassung; }
        }


        public int ID
        {
            // Notifies only on a real change. Equals, the thumbnail path, the archive file names
            // and the temp names all use this ID, and -1 stands for a booking with no ID yet.
            set
            {
                if (m_iID != value)
                {
                    m_iID = value;
                    NotifyPropertyChanged("ID");
                }
            }
            get { return m_iID; }
        }

        public int TempIDPreview { get { return m_iTempIDPreview; } set { m_iTempIDPreview = value; } }

        /// <summary>
        /// Bewegungen holen oder setzen. Die internen Updates werden bewusst nicht innerhalb der get-Methode ausgeführt, weil dort wie sonst auch sicherlich einige Variablen lokal gecacht werden.
        /// Falls im Dateneditor der get Bewegungen abgefragt werden und die get-Methode selbst intern upzudaten beginnt dann hätte man einen endlosen Updatezyklus, da im Dateneditor wieder auf Änderungen
        /// beim Abfragen der Bewegungen reagiert wird.
        /// </summary>
        public LinkedList<Bewegung> Bewegungen
        {
            // Drops this booking's handler from the old moves, copies the given moves into the
            // existing internal list, then subscribes to each new move. The value must be a
            // different list from the internal one, because the internal list is cleared before
            // value is enumerated. Every property derived from the moves is notified afterwards,
            // so bindings refresh in one pass.
            set
            {
                if (m_listBewegungen == null)
                {
                    m_listBewegungen = new LinkedList<Bewegung>();
                }

                foreach (Bewegung be in m_listBewegungen)
                {
                    be.PropertyChanged -= new PropertyChangedEventHandler(this.OnBewegungPropertyChanged);
                }

                m_listBewegungen.Clear();
                foreach (Bewegung be in value)
                {
                    m_listBewegungen.AddLast(be);
                }

                // Handler für Bewegungen registrieren
                foreach (Bewegung be in m_listBewegungen)
                {
                    be.PropertyChanged += new PropertyChangedEventHandler(this.OnBewegungPropertyChanged);
                }

                NotifyPropertyChanged("Bewegungen");
                NotifyPropertyChanged("KSt");
                NotifyPropertyChanged("Buchungstext");
                NotifyPropertyChanged("Konto");
                NotifyPropertyChanged("SollKonto");
                NotifyPropertyChanged("HabenKonto");
                NotifyPropertyChanged("Steuer");
                NotifyPropertyChanged("Betrag");
                NotifyPropertyChanged("OriginalBetrag");
                NotifyPropertyChanged("WaehrungKurs");
                NotifyPropertyChanged("OriginalWaehrung");
            }
            get
            {
                // A stored booking must have exactly two Position-0 moves (one Soll, one Haben).
                // Unsaved bookings (ID -1) skip the check, which lets the constructor and Reset
                // build the list freely.
                if (m_listBewegungen != null)
                {
                    // Prüfung auf inkorrekte Bewegungen bei Einzelbelegen
                    int iCntVaterBuchungen = m_listBewegungen.Count(be => be.Position == 0);
                    // Any other count starts a repair: a new pair is built in listMoves, put in
                    // place, and the booking is saved. Once the pair is in place the count is 2,
                    // so the nested reads through Buchungstext and SaveBuchung do not repair
                    // again.
                    if (iCntVaterBuchungen != 2 && this.ID != -1)
                    {
                        // Inkorrekte Bewegungen sind vorhanden
                        LinkedList<Bewegung> listMoves = new LinkedList<Bewegung>();
                        string strBuchungstext = string.Empty;
                        if (iCntVaterBuchungen == 0)
                        {
                            // Bewegungen vollständig nicht vorhanden - Neuaufbau
                            decimal decKSBetrag = new decimal(0);
                            int? iSollKonto = null;
                            int? iHabenKonto = null;
                            // With no Position-0 move left, the amount and cash account are taken
                            // from the matching cash-book entry. This happens only when the
                            // current pool has a cash account and FibuIsDE holds; otherwise the
                            // rebuilt pair has amount 0 and no accounts.
                            if (AppContext.Context.CurrentPool.KasseKonto != null && AppContext.Context.FibuIsDE())
                            {
                                KassenbuchBuchung kbb = AppContext.Context.DBContext.GetKassenbuchBuchung(this.ID);
                                if (kbb != null)
                                {
                                    decKSBetrag = kbb.Betrag;
                                    // The sign picks the side. A cash-book amount of -50 becomes
                                    // 50 and the cash account goes into iSollKonto; +50 puts it
                                    // into iHabenKonto.
                                    if (decKSBetrag < new decimal(0))
                                    {
                                        decKSBetrag *= -1;
                                        iSollKonto = kbb.Kasse;
                                    }
                                    else
                                    {
                                        iHabenKonto = kbb.Kasse;
                                    }
                                    strBuchungstext = kbb.Buchungstext;
                                }
                            }

                            // The first rebuilt move is on the Haben side and receives iSollKonto;
                            // the second is on the Soll side and receives iHabenKonto. Both carry
                            // the same positive amount.
                            Bewegung be = new Bewegung(this);
                            be.Position = 0;
                            be.IstHabenNichtSoll = true;
                            be.Betrag = decKSBetrag;
                            be.Konto = iSollKonto;
                            listMoves.AddLast(be);

                            be = new Bewegung(this);
                            be.Position = 0;
                            be.IstHabenNichtSoll = false;
                            be.Betrag = decKSBetrag;
                            be.Konto = iHabenKonto;
                            listMoves.AddLast(be);
                        }
                        else
                        {
                            // Teilbewegung ist noch vorhanden - aufbau der Gegenseiten - ebentuell bei Splits nicht korrekt zu behandeln
                            foreach (Bewegung beWnt in m_listBewegungen)
                            {
                                // Keeps the first surviving Position-0 move and adds a mirror move
                                // on the other side with the same amount and text. Any further
                                // Position-0 moves and all split lines are dropped.
                                if (beWnt.Position == 0)
                                {
                                    listMoves.AddLast(beWnt);
                                    Bewegung be = new Bewegung(this);
                                    be.Position = 0;
                                    be.IstHabenNichtSoll = !beWnt.IstHabenNichtSoll;
                                    be.Betrag = beWnt.Betrag;
                                    be.Buchungstext = beWnt.Buchungstext;
                                    listMoves.AddLast(be);
                                    break;
                                }
                            }
                            // The repaired text is "Repariert " followed by the first non-empty
                            // move text, or by nothing when no move has text.
                            strBuchungstext = "Repariert " + (m_listBewegungen.Select(b => b.Buchungstext).FirstOrDefault(t => t != null && t.Length > 0) ?? "");
                        }

                        Bewegungen = listMoves;
                        IstSplit = false;
                        Buchungstext = strBuchungstext;
                        // Persists the repaired state at once, so a plain read of Bewegungen can
                        // write to the database.
                        AppContext.Context.SaveBuchung(this);
                    }

                }
                return m_listBewegungen;
            }
        }

        /// <summary>
        /// Dateinamen holen oder setzen.
        /// </summary>
        public List<string> BelegFiles
        {
            // Replaces the list reference without touching HauptdokumentAnzahl, so the caller must
            // supply a list whose leading entries match the current main-document count.
            set
            {
                m_arrayBelegFiles = value;
                this.NotifyPropertyChanged("BelegFiles");
                this.NotifyPropertyChanged("BelegAnzahl");
                this.NotifyPropertyChanged("BelegAnzahlString");
            }
            get { return m_arrayBelegFiles; }
        }

        /// <summary>
        /// Dateinamen der Nebendokumente holen oder setzen.
        /// </summary>
        public List<string> PoolNebenBelegFiles
        {
            set
            {
                m_arrayPoolNebenBelegFiles = value;
            }
            get { return m_arrayPoolNebenBelegFiles; }
        }

        /// <summary>
        /// Anzahl der zur Hauptbuchung gehörenden Dokumente (Belegdateien) holen oder setzen.
        /// </summary>
        public int HauptdokumentAnzahl
        {
            set
            {
                m_iHauptdokumentAnzahl = value;
            }
            get { return m_iHauptdokumentAnzahl; }
        }

        /// <summary>
        /// Hauptbeleg liegt als PDF vor - true, wenn mindestens eins der Dokumente PDF ist, ansonsten false
        /// </summary>
        public bool HauptdokumentPDF
        {
            // Checks only the main documents, which sit at the front of the list. The suffix test
            // is case-sensitive, so "X.PDF" does not count.
            get
            {
                for (int i = 0; i < this.HauptdokumentAnzahl; i++) // geht in Ordnung, es sind die Hauptdokumente gemeint => Hauptdokumente sind die am Anfang
                {
                    if (this.GetBelegFile(i).EndsWith(".pdf") || this.GetBelegFile(i).EndsWith(".pdf.dat"))
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        public int PoolID
        {
            set
            {
                if (m_iPoolID != value)
                {
                    m_iPoolID = value;
                    NotifyPropertyChanged("PoolID");
                }
            }
            get { return m_iPoolID; }
        }

        public string AngelegtVon
        {
            set
            {
                if (m_strAngelegtVon != value)
                {
                    m_strAngelegtVon = value;
                    NotifyPropertyChanged("AngelegtVon");
                }
            }
            get { return m_strAngelegtVon; }
        }

        public DateTime? AngelegtUm
        {
            set
            {
                if (m_dtAngelegtUm != value)
                {
                    m_dtAngelegtUm = value;
                    NotifyPropertyChanged("AngelegtUm");
                }
            }
            get { return m_dtAngelegtUm; }
        }

        public string BearbeitetVon
        {
            set
            {
                if (m_strBearbeitetVon != value)
                {
                    m_strBearbeitetVon = value;
                    NotifyPropertyChanged("BearbeitetVon");
                }
            }
            get { return m_strBearbeitetVon; }
        }

        public DateTime? BearbeitetUm
        {
            set
            {
                if (m_dtBearbeitetUm != value)
                {
                    m_dtBearbeitetUm = value;
                    NotifyPropertyChanged("BearbeitetUm");
                }
            }
            get { return m_dtBearbeitetUm; }
        }

        /// <summary>
        /// BelegNummer prüft nach Änderungen die Länge.
        /// </summary>
        public string BelegNummer
        {
            // Cuts values longer than AdminOptions.LengthBelegNummer before comparing. With a
            // limit of 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ". Null passes through
            // unchanged.
            set
            {
                // Das geht nur so und ist nicht im Fibu.Core wegen AppContext.Context.AdminOptions.LengthBelegNummer!!!
                if (value != null)
                {
                    if (value.Length > AppContext.Context.AdminOptions.LengthBelegNummer)
                    {
                        value = value.Substring(0, AppContext.Context.AdminOptions.LengthBelegNummer);
                    }
                }
                if (m_strBelegNummer != value)
                {
                    m_strBelegNummer = value;
                    NotifyPropertyChanged("BelegNummer");
                }
            }
            get
            {
                return m_strBelegNummer;
            }
        }

        public DateTime? Datum
        {
            set
            {
                if (m_dtDatum != value)
                {
                    if (value.HasValue)
                        m_dtDatum = value.Value;
                    else
                        m_dtDatum = null;

                    NotifyPropertyChanged("Datum");
                }
            }
            get { return m_dtDatum; }
        }

        public DateTime? Faellig
        {
            set
            {
                if (m_dtFaellig != value)
                {
                    if (value.HasValue)
                        m_dtFaellig = value.Value;
                    else
                        m_dtFaellig = null;

                    NotifyPropertyChanged("Faellig");
                }
            }
            get { return m_dtFaellig; }
        }

        public DateTime? FaelligSkonto
        {
            set
            {
                if (m_dtFaelligSkonto != value)
                {
                    if (value.HasValue)
                        m_dtFaelligSkonto = value.Value;
                    else
                        m_dtFaelligSkonto = null;

                    NotifyPropertyChanged("FaelligSkonto");
                }
            }
            get { return m_dtFaelligSkonto; }
        }


        public decimal? Skontosatz
        {
            set
            {
                if (m_decSkontosatz != value)
                {
                    m_decSkontosatz = value;
                    NotifyPropertyChanged("Skontosatz");
                }
            }
            get { return m_decSkontosatz; }
        }

        public byte InfoType
        {
            set
            {
                if (m_cInfoType != value)
                {
                    m_cInfoType = value;
                    NotifyPropertyChanged("InfoType");
                }
            }
            get { return m_cInfoType; }
        }

        public string Memo
        {
            set
            {
                if (m_strMemo != value)
                {
                    m_strMemo = value;
                    NotifyPropertyChanged("Memo");
                }
            }
            get { return m_strMemo; }
        }

        public byte MemoType
        {
            set
            {
                if (m_cMemoType != value)
                {
                    m_cMemoType = value;
                    NotifyPropertyChanged("MemoType");
                }
            }
            get { return m_cMemoType; }
        }

        public string Doku
        {
            set
            {
                if (m_strDoku != value)
                {
                    m_strDoku = value;
                    NotifyPropertyChanged("Doku");
                }
            }
            get { return m_strDoku; }
        }

        public bool IstSplit
        {
            set
            {
                if (m_bIstSplit != value)
                {
                    m_bIstSplit = value;
                    NotifyPropertyChanged("IstSplit");
                }
            }
            get { return m_bIstSplit; }
        }

        public bool IstGeneralumkehr
        {
            set
            {
                if (m_bIstGeneralumkehr != value)
                {
                    m_bIstGeneralumkehr = value;
                    NotifyPropertyChanged("IstGeneralumkehr");
                }
            }
            get { return m_bIstGeneralumkehr; }
        }

        public bool IstKasseTagesAbschluss
        {
            set
            {
                if (m_bIstKasseTagesAbschluss != value)
                {
                    m_bIstKasseTagesAbschluss = value;
                    NotifyPropertyChanged("IstKasseTagesAbschluss");
                }
            }
            get { return m_bIstKasseTagesAbschluss; }
        }

        public bool IstEU
        {
            set
            {
                if (m_bIstEU != value)
                {
                    m_bIstEU = value;
                    NotifyPropertyChanged("IstEU");
                }
            }
            get { return m_bIstEU; }
        }

        public string Waehrung
        {
            set
            {
                if (m_strWaehrung != value)
                {
                    m_strWaehrung = value;
                    NotifyPropertyChanged("Waehrung");
                }
            }
            get { return m_strWaehrung; }
        }

        public decimal? WaehrungBetrag
        {
            set
            {
                if (m_decWaehrungBetrag != value)
                {
                    m_decWaehrungBetrag = value;
                    NotifyPropertyChanged("WaehrungBetrag");
                }
            }
            get { return m_decWaehrungBetrag; }
        }

        /// <summary>
        /// Betrag holen/festlegen. Bei Teilbuchungen werden Betragszeilen mit Position 0 genommen.
        /// </summary>
        public decimal? Betrag
        {
            // Both directions go through the Position-0 moves; see GetBetrag and SetBetrag for how
            // split lines are handled.
            get { return GetBetrag(); }
            set { SetBetrag(value); }
        }

        /// <summary>
        /// Steuer holen/festlegen. Bei Teilbuchungen werden Betragszeilen mit Position 0 genommen.
        /// </summary>
        public decimal? Steuer
        {
            get { return GetSteuer(); }
            set { SetSteuer(value); }
        }

        public int? HabenKonto
        {
            get { return GetKontoHaben(); }
            set { SetKontoHaben(value); }
        }

        public int? SollKonto
        {
            get { return GetKontoSoll(); }
            set { SetKontoSoll(value); }
        }

        /// <summary>
        /// Buchungstext holen/festlegen.
        /// </summary>
        public string Buchungstext
        {
            get { return GetBuchungstext(); }
            set { SetBuchungstext(value); }
        }

        /// <summary>
        /// Nettobetrag holen.
        /// </summary>
        public decimal? NettoBetrag
        {
            // Only the leading Position-0 moves are looked at, so split lines never count here.
            get { return GetNettoBetrag(0); }
        }

        /// <summary>
        /// Steuerbetrag holen.
        /// </summary>
        public decimal? SteuerBetrag
        {
            get { return GetSteuerBetrag(0); }
        }

        public BuchungsType Type
        {
            set
            {
                if (m_type != value)
                {
                    m_type = value;
                    NotifyPropertyChanged("Type");
                }
            }
            get { return m_type; }
        }

        /// <summary>
        /// True wenn für die Buchung Kostenstellen/Kostenträger vorhanden sind.
        /// </summary>
        public bool KSt
        {
            // Reading this property goes through the Bewegungen getter, so it can trigger the
            // repair on a stored booking.
            get
            {
                foreach (Bewegung be in this.Bewegungen)
                {
                    if (be.KSt == true)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike most setters in this class, Status raises no PropertyChanged.
        /// </summary>
        public OPStatusEnum Status
        {
            get
            {
                return m_iStatus;
            }
            set { m_iStatus = value; }
        }

        public int BelegAnzahl
        {
            get { return this.GetBelegCount(); }
        }

        public string BelegAnzahlString
        {
            // Shows the total when every document is a main one; otherwise shows "main/secondary".
            // For example, 2 main and 3 total give "2/1".
            get
            {
                if (this.HauptdokumentAnzahl == this.BelegAnzahl)
                {
                    return this.BelegAnzahl.ToString();
                }
                else
                {
                    return this.HauptdokumentAnzahl.ToString() + "/" + (this.BelegAnzahl - this.HauptdokumentAnzahl).ToString();
                }
            }
        }

        /// <summary>
        /// Position holen/festlegen.
        /// </summary>
        public int? Position
        {
            // Also notifies Bestand, so views can recompute that value whenever the line position
            // changes.
            set
            {
                if (m_iPosition != value)
                {
                    m_iPosition = value;
                    NotifyPropertyChanged("Position");
                    NotifyPropertyChanged("Bestand");
                }
            }
            get { return m_iPosition; }
        }

        /// <summary>
        /// Scans every move, split lines included, and returns the first non-empty text; "" when
        /// there is none. Same result as GetBuchungstext, but it cannot be overridden.
        /// </summary>
        public string FirstBuchungstext
        {
            get
            {
                UtilCol.Assert(Bewegungen != null);

                foreach (Bewegung hBew in Bewegungen)
                    if (hBew.Buchungstext != null && hBew.Buchungstext.Length > 0)
                        return hBew.Buchungstext;

                return "";
            }
        }

        public string ReferenzNummer
        {
            // Compares trimmed values, so a value that differs only in surrounding spaces keeps
            // the old string. Null and non-null always count as different. No notification is
            // raised.
            set
            {
                if (((m_strReferenzNummer == null && value != null) || (m_strReferenzNummer != null && value == null) || (m_strReferenzNummer != null && value != null && value.Trim().Equals(m_strReferenzNummer.Trim()) == false)))
                {
                    m_strReferenzNummer = value;
                }
            }
            get
            {
                return m_strReferenzNummer;
            }
        }

        public int? OCRStatus
        {
            // Assigning 12 sets ManuelleOCRErfassung to true; any other value, null included, sets
            // it to false. AddNewBelegFile assigns 0 for every new main document.
            set
            {
                if (value == 12)
                {
                    this.ManuelleOCRErfassung = true;
                }
                else
                {
                    this.ManuelleOCRErfassung = false;
                }
                this.m_iOCRStatus = value;
                this.NotifyPropertyChanged("OCRStatus");
            }
            // An unset status is reported as -1, never as null.
            get
            {
                if (!this.m_iOCRStatus.HasValue)
                {
                    return -1;
                }
                else
                {
                    return this.m_iOCRStatus;
                }
            }
        }

        public bool IstKassebuchungFest
        {
            set
            {
                if (m_bIstKassebuchungFest != value)
                {
                    m_bIstKassebuchungFest = value;
                    NotifyPropertyChanged("IstKassebuchungFest");
                }
            }
            get { return m_bIstKassebuchungFest; }
        }
        #endregion
        public int SortID
        {
            set
            {
                if (m_iSortID != value)
                {
                    m_iSortID = value;
                    NotifyPropertyChanged("SortID");
                }
            }
            get { return m_iSortID; }
        }

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// The ID and pool are set to -1 before Reset, so the Bewegungen getter that Reset reads
        /// skips its repair check, and Reset then installs a fresh Haben/Soll pair.
        /// </summary>
        public Buchung()
        {
            m_iID = -1;                                             // ID (DBid ist frei wählbar) -1 für No DBid assigned
            m_iPoolID = -1;
            m_bIstSplit = false;
            Reset();
        }

        /// <summary>
        /// Notifizierung bezüglich der Änderung einer Eigenschaft.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // A handler exception is caught and logged so setters never fail because of a
            // subscriber. Handlers later in the invocation list are not called once one of them
            // throws.
            try
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
            }

            catch (Exception exc)
            {
                UtilCol.Log.WriteMessage("Failed to NotifyPropertyChanged: " + exc.Message);
            }
        }

        /// <summary>
        /// Thumbnail holen.
        /// </summary>
        public string ThumbnailFile
        {
            // The path is rebuilt on every read from the pool archive path, PoolID and ID. A
            // missing thumbnail is created from the first document, and "" is returned when that
            // still yields no file.
            get
            {
                this.m_strThumbnailFile = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + "\\Thumbnail\\" + ID.ToString() + "_thumb.jpg";

                if (File.Exists(this.m_strThumbnailFile) == false)
                {
                    this.CreateThumbnailForBuchung();
                }
                if (File.Exists(this.m_strThumbnailFile) == false)
                {
                    return "";
                }
                return this.m_strThumbnailFile;

            }
        }

        /// <summary>
        /// Buchung zurücksetzen.
        /// </summary>
        public void Reset()
        {
            // Clears the header data but leaves ID, PoolID, Status, Position, SortID, the audit
            // fields and the OCR status as they are.
            m_bKSt = false;

            m_strBelegNummer = null;
            m_dtDatum = null;
            m_dtFaellig = null;
            m_dtFaelligSkonto = null;
            m_decSkontosatz = null;
            m_cInfoType = 0;
            m_strMemo = null;
            m_cMemoType = 0;
            m_strDoku = null;
            m_bIstSplit = false;
            m_bIstEU = false;
            m_strWaehrung = null;
            m_decWaehrungBetrag = null;
            m_type = BuchungsType.Unknown;
            m_bIstGeneralumkehr = false;
            m_bIstKasseTagesAbschluss = false;
            m_strReferenzNummer = null;
            m_bIstKassebuchungFest = false;
            m_strThumbnailFile = null;

            // Clearing before replacing also empties any list instance that callers got earlier
            // from BelegFiles.
            if (m_arrayBelegFiles != null)
            {
                m_arrayBelegFiles.Clear();
            }
            m_arrayBelegFiles = new List<string>(1);

            m_iHauptdokumentAnzahl = 0;

            if (this.DictBelegAndVolltext != null)
            {
                this.DictBelegAndVolltext.Clear();
            }
            this.DictBelegAndVolltext = new Dictionary<string, string>();
            this.OCRQRCodeHelper = string.Empty;

            // Reads the Bewegungen getter, so on a stored booking the repair check runs before the
            // moves are discarded.
            if (Bewegungen != null)
            {
                Bewegungen.Clear();
            }
            // Installs one Haben move followed by one Soll move. The setter then re-subscribes the
            // move handler and notifies every derived property.
            LinkedList<Bewegung> listMoves = new LinkedList<Bewegung>();
            Bewegung be = new Bewegung(this);
            be.IstHabenNichtSoll = true;
            listMoves.AddLast(be);
            be = new Bewegung(this);
            be.IstHabenNichtSoll = false;
            listMoves.AddLast(be);
            Bewegungen = listMoves;
        }

        /// <summary>
        /// Alle Daten aus hBuchung in die momentanen Daten transferieren, inkl. der Belege.
        /// </summary>
        public void CopyFrom(Buchung hBuchung)
        {
            this.CopyFrom(hBuchung, true);
        }

        /// <summary>
        /// Takes over the header fields and copies of the moves, but keeps this booking's own ID,
        /// Status, Position, SortID and audit data. bWithBelege decides whether documents come
        /// along.
        /// </summary>
        public void CopyFrom(Buchung hBuchung, bool bWithBelege)
        {
            m_iPoolID = hBuchung.PoolID;
            m_bKSt = hBuchung.KSt;

            m_strBelegNummer = hBuchung.BelegNummer;
            m_dtDatum = hBuchung.Datum;
            m_dtFaellig = hBuchung.Faellig;
            m_dtFaelligSkonto = hBuchung.FaelligSkonto;
            m_decSkontosatz = hBuchung.Skontosatz;
            m_cInfoType = hBuchung.InfoType;
            m_strMemo = hBuchung.Memo;
            m_cMemoType = hBuchung.MemoType;
            m_strDoku = hBuchung.Doku;
            m_bIstSplit = hBuchung.IstSplit;
            m_bIstEU = hBuchung.IstEU;
            m_strWaehrung = hBuchung.Waehrung;
            m_decWaehrungBetrag = hBuchung.WaehrungBetrag;
            m_type = hBuchung.Type;
            m_bIstGeneralumkehr = hBuchung.IstGeneralumkehr;
            m_bIstKasseTagesAbschluss = hBuchung.IstKasseTagesAbschluss;
            m_strReferenzNummer = hBuchung.ReferenzNummer;
            m_bIstKassebuchungFest = hBuchung.IstKassebuchungFest;

            if (bWithBelege == true)
            {
                // The source paths are copied into a local list first, so the loop below does not
                // enumerate a list that is cleared or refilled in the same pass.
                List<string> oldList = new List<string>(2);
                foreach (string strFileName in hBuchung.BelegFiles)
                {
                    oldList.Add(strFileName);
                }
                m_arrayBelegFiles.Clear();
                m_iHauptdokumentAnzahl = 0;
                int i = 0;
                // Main documents are copied again through AddNewBelegFile, which makes new temp
                // copies, raises HauptdokumentAnzahl and resets OCRStatus to 0. Secondary ones are
                // only linked. Files that no longer exist are skipped silently.
                foreach (string strFileName in oldList)
                {
                    if (i < hBuchung.HauptdokumentAnzahl)
                    {
                        this.AddNewBelegFile(strFileName);
                    }
                    else
                    {
                        this.AddNewNebenBelegLink(strFileName);
                    }
                    i++;
                }
            }

            // Each move is rebuilt with this booking as owner, so the copies report their changes
            // here and not to the source booking.
            LinkedList<Bewegung> listMoves = new LinkedList<Bewegung>();
            foreach (Bewegung beWnt in hBuchung.Bewegungen)
            {
                Bewegung be = new Bewegung(this);
                be.CopyFrom(beWnt);
                listMoves.AddLast(be);
            }

            this.Bewegungen.Clear();
            Bewegungen = listMoves;
        }

        /// <summary>
        /// Holt den Betrag, falls keiner vorhanden ist null, wird evtl in der Kontenkl. mit 0 ersetzt.
        /// </summary>
        /// <returns></returns>
        public decimal? GetBetrag()
        {
            // Takes the largest non-null amount among the leading Position-0 moves and stops at
            // the first move with another position. It starts from 0, so a booking without amounts
            // returns 0. Example: Soll 100 and Haben 100 give 100.
            if (UtilCol.Assert(this.Bewegungen != null))
            {
                return new decimal(0);
            }
            LinkedListNode<Bewegung> llbwg = this.Bewegungen.First;
            decimal? decBetrag = new decimal(0);
            while (llbwg != null)
            {
                if (llbwg.Value.Position != 0)
                {
                    break;
                }
                if (llbwg.Value.Betrag != null && llbwg.Value.Betrag > decBetrag)
                {
                    decBetrag = llbwg.Value.Betrag;
                }
                llbwg = llbwg.Next;
            }
            return decBetrag;
        }

        /// <summary>
        /// Alle Bewegungen in dieser Buchung auf den angegebenen Wert setzen.
        /// </summary>
        public void SetBetrag(decimal? decAmount)
        {
            // Amounts must be positive or null. An unchanged value returns early; otherwise every
            // Position-0 move gets the amount and every split line is removed, so the booking is
            // no longer a split.
            UtilCol.Assert(decAmount == null || decAmount > 0);
            decimal? decOld = GetBetrag();
            if (decOld == null && decAmount == null)
            {
                return;
            }
            if (decOld != null && decAmount != null && decOld.Value.CompareTo(decAmount.Value) == 0)
            {
                return;
            }
            // The next node is saved before Remove, because a removed node no longer links to the
            // rest of the list.
            LinkedListNode<Bewegung> lnbwg = this.Bewegungen.First;
            while (lnbwg != null)
            {
                if (lnbwg.Value.Position == 0)
                {
                    lnbwg.Value.Betrag = decAmount;
                    lnbwg = lnbwg.Next;
                }
                else
                {
                    LinkedListNode<Bewegung> temp = lnbwg.Next;
                    Bewegungen.Remove(lnbwg);
                    lnbwg = temp;
                }
            }
            IstSplit = false;
        }

        /// <summary>
        /// Steuer aus den Bewegungen holen. Wenn es mehrere Steuerbewegungen gibt, wird die erste genommen,
        /// wurde durch das Einlesen der Daten bereits korrigiert.
        /// </summary>
        /// <returns></returns>
        public decimal? GetSteuer()
        {
            UtilCol.Assert(Bewegungen != null);
            LinkedListNode<Bewegung> itte;
            decimal? decTax;
            for (itte = Bewegungen.First; itte != null; itte = itte.Next)
            {
                if (itte.Value.Position != 0)
                    break;
                if (itte.Value.USt != null && itte.Value.USt > 0)
                {
                    return itte.Value.USt;
                }
            }
            decTax = null;
            return decTax;
        }

        /// <summary>
        /// Stuersatz für die Buchung setzen. Wenn es mehrere Steuerbewegungen gibt, wird auch nur die Steuer
        /// der ersten Bewegung genommen.
        /// </summary>
        public void SetSteuer(decimal? decTax)
        {
            // Leaves everything unchanged when the rate is equal, when no Position-0 account
            // accepts tax, or when more than one does. An account accepts tax if its tax field is
            // editable or its stored tax percentage is above 0.
            decimal? decOld = GetSteuer();

            if (decOld == null && decTax == null)
            {
                return;
            }
            if (decOld != null && decTax != null && decOld.Value.CompareTo(decTax.Value) == 0)
            {
                return;
            }

            bool bSoll = true; // Boolscher Wert ob steuerbehaftete Buchung im Soll oder im Haben der Buchung steht
            bool bFound = false;
            bool bAlreadySet = false;
            // Steuer im Sollkonto der Buchung wird gesetzt, falls Steuer überhaupt im Sollkonto zulässig ist

            foreach (Bewegung beWnt in this.Bewegungen)
            {
                // bSoll takes the IstHabenNichtSoll flag of the accepting move. For example, if
                // only the Soll move's account accepts tax, bSoll becomes false and the rate goes
                // to the Soll-side moves.
                if (beWnt.Position == 0)
                {
                    if (beWnt.Konto != null)
                    {
                        Boolean bErlaubt = false;
                        Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(beWnt.Konto.Value);
                        if (hSachkonto != null)
                        {
                            if (hSachkonto.SteuerEditierbar == true)
                            {
                                bErlaubt = true;
                            }
                            else
                            {
                                decimal? taxPerc = AppContext.Context.DBContext.GetTaxPercentage(hSachkonto);
                                bErlaubt = ((taxPerc.HasValue && taxPerc.Value > 0) ? true : false);
                            }

                            // A second accepting account marks the tax as ambiguous, and the
                            // method then returns without writing a rate.
                            if (bFound == true && bErlaubt == true)
                            {
                                //Doppelte Steuer!!!  Eine der beiden muss weg!
                                bAlreadySet = true;
                            }
                            if (bErlaubt == true)
                            {
                                bFound = true;

                                bSoll = beWnt.IstHabenNichtSoll;
                            }
                        }
                    }
                }
            }
            if (bAlreadySet == true)
            {
                return;
            }
            if (bFound == false)
            {
                return;
            }

            // Like SetBetrag, this removes every split line, so setting a tax rate also collapses
            // a split.
            LinkedListNode<Bewegung> lnbwg = this.Bewegungen.First;

            while (lnbwg != null)
            {
                if (lnbwg.Value.Position == 0)
                {
                    if (lnbwg.Value.IstHabenNichtSoll == bSoll)
                    {
                        lnbwg.Value.USt = decTax;
                    }

                    lnbwg = lnbwg.Next;
                }
                else
                {
                    LinkedListNode<Bewegung> temp = lnbwg.Next;
                    Bewegungen.Remove(lnbwg);
                    lnbwg = temp;
                }
            }
            NotifyPropertyChanged("Steuer");
            NotifyPropertyChanged("SteuerBetrag");
            IstSplit = false;
        }

        /// <summary>
        /// Betrag holen von der Bewegung-Zeile.
        /// </summary>
        public decimal? GetNettoBetrag(int iPos)
        {
            // Looks only at the leading run of moves whose Position equals iPos and stops at the
            // first move with another position. Keeps the smallest non-null net amount; the first
            // value is taken even when it is null. Example: 119 and 100 give 100.
            UtilCol.Assert(Bewegungen != null);

            LinkedListNode<Bewegung> llbwg = Bewegungen.First;
            decimal? decNettoBetrag = null;
            while (llbwg != null)
            {
                if (llbwg.Value.Position != iPos)
                {
                    break;
                }
                if (decNettoBetrag == null || (llbwg.Value.NettoBetrag != null && llbwg.Value.NettoBetrag < decNettoBetrag))
                {
                    decNettoBetrag = llbwg.Value.NettoBetrag;
                }
                llbwg = llbwg.Next;
            }
            return decNettoBetrag;
        }

        /// <summary>
        /// Steuerbetrag holen von der Bewegung-Zeile.
        /// </summary>
        public decimal? GetSteuerBetrag(int iPos)
        {

            UtilCol.Assert(Bewegungen != null);

            LinkedListNode<Bewegung> llbwg;
            decimal? decTaxBetrag;
            // Returns the tax amount of the first move in the leading iPos run whose rate is above
            // 0, and null when no such move exists.
            for (llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
            {
                if (llbwg.Value.Position != iPos)
                    break;
                if (llbwg.Value.USt != null && llbwg.Value.USt > 0)
                {
                    return llbwg.Value.SteuerBetrag;
                }
            }
            decTaxBetrag = null;
            return decTaxBetrag;
        }

        /// <summary>
        /// Sachkontonummer für das Haben-Konto holen.
        /// </summary>
        /// <returns></returns>
        public int? GetKontoHaben()
        {
            // Returns the account of the first Position-0 move on the Haben side, or null when
            // there is none.
            UtilCol.Assert(Bewegungen != null);

            LinkedListNode<Bewegung> llbwg;
            for (llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
            {
                if (llbwg.Value.Position != 0)
                    break;
                if (llbwg.Value.IstHabenNichtSoll == true)
                {
                    return llbwg.Value.Konto;
                }
            }
            return null;
        }

        public void SetKontoHaben(int? iKonto)
        {
            // Any exception, for example from a list with fewer than two moves, leaves the booking
            // unchanged without any message.
            try
            {
                int? iOldKonto = GetKontoHaben();
                if (iOldKonto == null && iKonto == null)
                {
                    return;
                }
                if (iOldKonto != null && iKonto != null && iOldKonto.Value.CompareTo(iKonto.Value) == 0)
                {
                    return;
                }

                // A number that is not a known Sachkonto, Kreditor or Debitor is ignored silently,
                // so the caller keeps seeing the old account.
                if ((iKonto != null) && (AppContext.Context.DBContext.GetSachkonto(iKonto.Value) == null) && (AppContext.Context.DBContext.GetKreditor(iKonto.Value) == null) && (AppContext.Context.DBContext.GetDebitor(iKonto.Value) == null))
                {
                    return;
                }



                int? iSKonto;
                // Only the first two moves are inspected, and iSKonto ends up holding the current
                // Haben-side account, whichever of the two carries that flag.
                if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                {
                    iSKonto = Bewegungen.First.Value.Konto;
                }
                else
                {
                    iSKonto = Bewegungen.First.Next.Value.Konto;
                }

                // For cash-book and bank bookings, the Haben account is locked while it is a cash
                // or bank account.
                switch (this.Type)
                {
                    case BuchungsType.Kassenbuch:
                        if (iSKonto != null && AppContext.Context.DBContext.GetKassekonten().Contains(iSKonto.Value))
                        {
                            return;
                        }
                        break;
                    case BuchungsType.Bank:
                        if (iSKonto != null && AppContext.Context.DBContext.GetBankkonten().Contains(iSKonto.Value))
                        {
                            return;
                        }
                        break;
                }

                if (iKonto != null)
                {
                    // Each invoice or credit-note type accepts only one account type on the Haben
                    // side; anything else is refused silently. Other booking types accept any
                    // known account.
                    switch (this.Type)
                    {
                        case BuchungsType.RechnungAnKunde:
                            // Buchung im Haben muss ein Erlöskonto sein
                            if (iKonto.GetKontoType() != KontoType.Erloeskonto)
                            {
                                return;
                            }
                            break;

                        case BuchungsType.GutschriftAnKunde:
                            // Buchung im Haben muss ein Debitor sein
                            if (iKonto.GetKontoType() != KontoType.Debitor)
                            {
                                return;
                            }
                            break;

                        case BuchungsType.RechnungVonLieferant:
                            // Buchung im Haben muss ein Kreditor sein
                            if (iKonto.GetKontoType() != KontoType.Kreditor)
                            {
                                return;
                            }
                            break;

                        case BuchungsType.GutschriftVonLieferant:
                            // Buchung im Haben muss ein Kostenkonto sein
                            if (iKonto.GetKontoType() != KontoType.Kostenkonto)
                            {
                                return;
                            }
                            break;
                    }

                    // For a Sachkonto the Haben move among the first two gets the account's tax
                    // percentage, adjusted by ChangeTaxPercentageCoronaPaket. A Kreditor or
                    // Debitor clears the rate.
                    Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(iKonto.Value);
                    if (hSachkonto != null)
                    {
                        // Für Steuerrelevante Konten eine Steuererzeugung
                        decimal? taxPerc = AppContext.Context.DBContext.GetTaxPercentage(hSachkonto);
                        taxPerc = this.ChangeTaxPercentageCoronaPaket(taxPerc, iKonto);
                        if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                        {
                            Bewegungen.First.Value.USt = taxPerc;
                        }
                        else
                        {
                            Bewegungen.First.Next.Value.USt = taxPerc;
                        }
                    }
                    else
                    {
                        if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                        {
                            Bewegungen.First.Value.USt = null;
                        }
                        else
                        {
                            Bewegungen.First.Next.Value.USt = null;
                        }
                    }

                    // Auch im Dataedit beim Bestand selber ..
                    NotifyPropertyChanged("Steuer");
                    NotifyPropertyChanged("SteuerBetrag");
                }
                else
                {
                    // Clearing the account also clears the tax rate on the Haben move.
                    if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                    {
                        Bewegungen.First.Value.USt = null;
                    }
                    else
                    {
                        Bewegungen.First.Next.Value.USt = null;
                    }

                    // Auch im Dataedit beim Bestand selber ..
                    NotifyPropertyChanged("Steuer");
                    NotifyPropertyChanged("SteuerBetrag");
                }

                LinkedListNode<Bewegung> llbwg;
                // The account is written last, after all checks, and onto every Haben-side move in
                // the leading Position-0 run.
                for (llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
                {
                    if (llbwg.Value.Position != 0)
                        break;
                    if (llbwg.Value.IstHabenNichtSoll == true)
                    {
                        llbwg.Value.Konto = iKonto;
                    }
                }
            }

            catch (Exception)
            {
                // hier nichts tun, da die entsprechenden Meldungen bereits in der StammdatenBaum ausgegeben wurden.
            }
        }

        /// <summary>
        /// Sachkontonummer für das Soll-Konto holen.
        /// </summary>
        /// <returns></returns>
        public int? GetKontoSoll()
        {
            // Returns the account of the first Position-0 move on the Soll side, or null when
            // there is none.
            UtilCol.Assert(Bewegungen != null);

            LinkedListNode<Bewegung> llbwg;
            for (llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
            {
                if (llbwg.Value.Position != 0)
                    break;
                if (llbwg.Value.IstHabenNichtSoll == false)
                {
                    return llbwg.Value.Konto;
                }
            }
            return null;
        }

        public void SetKontoSoll(int? iKonto)
        {
            // Works like SetKontoHaben with the sides swapped: the same silent refusals and the
            // same swallowed exceptions.
            try
            {
                int? iOldKonto = GetKontoSoll();
                if (iOldKonto == null && iKonto == null)
                {
                    return;
                }
                if (iOldKonto != null && iKonto != null && iOldKonto.Value.CompareTo(iKonto.Value) == 0)
                {
                    return;
                }

                if ((iKonto != null) && (AppContext.Context.DBContext.GetSachkonto(iKonto.Value) == null) && (AppContext.Context.DBContext.GetKreditor(iKonto.Value) == null) && (AppContext.Context.DBContext.GetDebitor(iKonto.Value) == null))
                {
                    return;
                }


                int? iHKonto;
                int? iSKonto;
                // iSKonto is always the current Soll-side account of the first two moves, and it
                // is the value tested by the cash and bank lock below.
                if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                {
                    iHKonto = Bewegungen.First.Value.Konto;
                    iSKonto = Bewegungen.First.Next.Value.Konto;
                }
                else
                {
                    iSKonto = Bewegungen.First.Value.Konto;
                    iHKonto = Bewegungen.First.Next.Value.Konto;
                }

                switch (this.Type)
                {
                    case BuchungsType.Kassenbuch:
                        if (iSKonto != null && AppContext.Context.DBContext.GetKassekonten().Contains(iSKonto.Value))
                        {
                            return;
                        }
                        break;
                    case BuchungsType.Bank:
                        if (iSKonto != null && AppContext.Context.DBContext.GetBankkonten().Contains(iSKonto.Value))
                        {
                            return;
                        }
                        break;
                }

                if (iKonto != null)
                {

                    // The type rules mirror those for the Haben side. For example, a customer
                    // invoice needs a Debitor in Soll and a revenue account in Haben.
                    switch (this.Type)
                    {
                        case BuchungsType.RechnungAnKunde:
                            // Buchung im Soll muss ein Debitor sein
                            if (iKonto.GetKontoType() != KontoType.Debitor)
                            {
                                return;
                            }
                            break;

                        case BuchungsType.GutschriftAnKunde:
                            // Buchung im Soll muss ein Erlöskonto sein
                            if (iKonto.GetKontoType() != KontoType.Erloeskonto)
                            {
                                return;
                            }
                            break;

                        case BuchungsType.RechnungVonLieferant:
                            // Buchung im Soll muss ein Kostenkonto sein
                            if (iKonto.GetKontoType() != KontoType.Kostenkonto)
                            {
                                return;
                            }
                            break;

                        case BuchungsType.GutschriftVonLieferant:
                            // Buchung im Soll muss ein Kreditor sein
                            if (iKonto.GetKontoType() != KontoType.Kreditor)
                            {
                                return;
                            }
                            break;
                    }

                    // The tax rate goes to the Soll move among the first two: the second move when
                    // the first is on the Haben side, otherwise the first.
                    Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(iKonto.Value);
                    if (hSachkonto != null)
                    {
                        // Für Steuerrelevante Konten eine Steuererzeugung
                        decimal? taxPerc = AppContext.Context.DBContext.GetTaxPercentage(hSachkonto);
                        taxPerc = this.ChangeTaxPercentageCoronaPaket(taxPerc, iKonto);
                        if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                        {
                            Bewegungen.First.Next.Value.USt = taxPerc;
                        }
                        else
                        {
                            Bewegungen.First.Value.USt = taxPerc;
                        }
                    }
                    else
                    {
                        if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                        {
                            Bewegungen.First.Next.Value.USt = null;
                        }
                        else
                        {
                            Bewegungen.First.Value.USt = null;
                        }
                    }

                    // Auch im Dataedit beim Bestand selber ..
                    NotifyPropertyChanged("Steuer");
                    NotifyPropertyChanged("SteuerBetrag");
                }
                else
                {
                    if (Bewegungen.First.Value.IstHabenNichtSoll == true)
                    {
                        Bewegungen.First.Next.Value.USt = null;
                    }
                    else
                    {
                        Bewegungen.First.Value.USt = null;
                    }

                    // Auch im Dataedit beim Bestand selber ..
                    NotifyPropertyChanged("Steuer");
                    NotifyPropertyChanged("SteuerBetrag");
                }

                LinkedListNode<Bewegung> llbwg;
                for (llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
                {
                    if (llbwg.Value.Position != 0)
                        break;
                    if (llbwg.Value.IstHabenNichtSoll == false)
                    {
                        llbwg.Value.Konto = iKonto;
                    }
                }
            }

            catch (Exception)
            {
                // hier nichts tun, da die entsprechenden Meldungen bereits in der StammdatenBaum ausgegeben wurden.
            }
        }

        #region MwStAenderungUmUstKoronaPaket
        private decimal? ChangeTaxPercentageCoronaPaket(decimal? oldTax, int? iSachkto)
        {
            // Changes tax rates only when FibuIsDE holds. In that case the account's stored
            // percentage replaces oldTax as the starting value, and it is then remapped inside the
            // hard-coded pool-month and booking-date window.
            int oneHudRedPerc = 19;
            int oneHudRedChange = 16;

            int sevenPerc = 7;
            int fiverPerc = 5;

            decimal? newTax = oldTax;

            if (AppContext.Context.FibuIsDE())// nur in Deutschland zu bestimmten Jahren
            {
                // Without a rate, an account number, a known Sachkonto or a Datum, the method
                // returns before any remapping. Once a Sachkonto is found, the result is its
                // stored percentage.
                if ((!oldTax.HasValue) || (!iSachkto.HasValue)) { return newTax; }
                Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(iSachkto.Value);
                if (hSachkonto == null) { return newTax; }
                newTax = AppContext.Context.DBContext.GetTaxPercentage(hSachkonto);
                if (!Datum.HasValue) { return newTax; }

                // The pool must lie in the hard-coded months, and Datum must fall inside the
                // hard-coded half-year. Only accounts with a fixed rate that are not VAT, 13b or
                // EU accounts are affected.
                if ((AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 && AppContext.Context.CurrentPool.PoolMonth <= 12)
                    || (AppContext.Context.CurrentPool.PoolYear == 2021 && AppContext.Context.CurrentPool.PoolMonth == 1))
                {
                    if (Datum >= new DateTime(2020, 7, 1)) // innerhalb der 2. Jahreshälfte 2020
                    {
                        if (Datum <= new DateTime(2020, 12, 31))
                        {
                            if (hSachkonto.SteuerEditierbar == false && hSachkonto.IstMwStNichtVorsteuer == false && hSachkonto.Ist13b == false && hSachkonto.IstEUKonto == false)
                            {
                                // Prüfung auf die Kontonummer ist notwendig
                                if (hSachkonto.ID > 0 && hSachkonto.ID < Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength))
                                {
                                    if (hSachkonto.ID.ToString().Length == AppContext.Context.KtoRahmen.m_iSachkontoLength)
                                    {
                                        // The first digit is the account class. With an account
                                        // length of 4, account 8400 passes 0 < 8400 < 10^4, has 4
                                        // digits, and 8400 / 1000 = 8.4 is cut to 8. Revenue
                                        // classes are excluded, and goods classes are excluded
                                        // unless KonjunkturPaketUmstellungWaren is set.
                                        int iFirstNumber = (int)(hSachkonto.ID / Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength - 1));
                                        if (iFirstNumber != AppContext.Context.KtoRahmen.m_iErloesKlasse)
                                        {
                                            if (iFirstNumber != AppContext.Context.KtoRahmen.m_iWarenKlasse || (iFirstNumber == AppContext.Context.KtoRahmen.m_iWarenKlasse && AppContext.Context.KtoRahmen.KonjunkturPaketUmstellungWaren))
                                            {
                                                // 19 or 16 becomes 16, and 7 or 5 becomes 5. Any
                                                // other rate stays at the account's stored
                                                // percentage.
                                                if (oldTax == oneHudRedPerc || oldTax == oneHudRedChange)
                                                {
                                                    newTax = oneHudRedChange;
                                                }
                                                else
                                                {
                                                    if (oldTax == sevenPerc || oldTax == fiverPerc)
                                                    {
                                                        newTax = fiverPerc;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }

            return newTax;
        }
        #endregion

        /// <summary>
        /// Alle Kostenstell/Kostenträger-Bewegungen wieder löschen. Im Falle einer Änderung wird KSt intern automatisch auf false gesetzt.
        /// </summary>
        public void ResetKSKT()
        {
            // Only moves that have KSt set and at least one distribution are reset.
            // Kostenverteilungen is read without a null check whenever KSt is true.
            UtilCol.Assert(Bewegungen != null);

            for (LinkedListNode<Bewegung> llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
            {
                if (llbwg.Value.KSt == true && llbwg.Value.Kostenverteilungen.Count > 0)
                {
                    llbwg.Value.KSt = false;
                    llbwg.Value.Kostenverteilungen = null;
                }
            }
        }

        public bool HasKS()
        {
            // Uses the same test as ResetKSKT, so it returns true exactly when ResetKSKT would
            // change something.
            UtilCol.Assert(Bewegungen != null);

            for (LinkedListNode<Bewegung> llbwg = Bewegungen.First; llbwg != null; llbwg = llbwg.Next)
            {
                if (llbwg.Value.KSt == true && llbwg.Value.Kostenverteilungen.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public bool KSKTVerteilungHinterlegt()
        {
            // More than one distribution counts as stored. A single one counts only if its
            // Kostenstelle or Kostentraeger is not -1, so one entry with both at -1 counts as
            // none.
            foreach (Bewegung be in this.Bewegungen)
            {
                if (be.Kostenverteilungen != null && be.Kostenverteilungen.Count > 1)
                {
                    return true;
                }
                else if (be.Kostenverteilungen != null && be.Kostenverteilungen.Count == 1)
                {
                    Kostenverteilung kv = be.Kostenverteilungen[0] as Kostenverteilung;
                    if (kv.Kostenstelle != - 1 || kv.Kostentraeger != - 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Holt den Dateinamen (mit Pfad) eines Belegdokuments.
        /// </summary>
        public string GetBelegFile(int iBelegNr)
        {
            // An index outside the list falls back to the first document, or to "" when there are
            // none, rather than throwing.
            UtilCol.Assert(iBelegNr < GetBelegCount());

            if (this.GetBelegCount() <= iBelegNr)
            {
                if (this.GetBelegCount() > 0)
                {
                    return m_arrayBelegFiles[0];
                }
                else
                {
                    return "";
                }
            }
            return m_arrayBelegFiles[iBelegNr];
        }

        /// <summary>
        /// Fügt einen oder mehrere Belege auf einmal hinzu.
        /// </summary>
        public bool AddNewNebenBelegFile(string[] arrayFileNames)
        {
            // Copies each existing file into the pool archive as a secondary document. Paths that
            // do not exist are skipped. Returns false for empty input or for a failed copy, and
            // true otherwise, even when no path existed.
            if (arrayFileNames == null || arrayFileNames.Length == 0)
            {
                return false;
            }

            int i = 0;
            foreach (string strFileName in arrayFileNames)
            {
                if (File.Exists(strFileName) == true)
                {
                    if ((File.GetAttributes(strFileName) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    {
                        File.SetAttributes(strFileName, FileAttributes.Normal);
                    }

                    // The old secondary documents are dropped only once the first existing file is
                    // found, so a call where no file exists keeps them.
                    if (i == 0)
                    {
                        this.RemoveNebenBelege();
                    }
                    UtilCol.CreateDirectory(AppContext.Context.Options.PoolArchivPath + PoolID.ToString());
                    string strExtension = UtilCol.GetExtensionWithDAT(strFileName);
                    // i counts only the files copied so far, so the suffixes stay gapless. A
                    // failed copy returns at once, and the files already copied stay linked.
                    string strNewFile = AppContext.Context.GetNextFreeNebendokFileName(this.PoolID) + i.ToString() + strExtension;
                    try
                    {
                        UtilCol.CopyOverwriteFile(strFileName, strNewFile);
                        if ((File.GetAttributes(strNewFile) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                        {
                            File.SetAttributes(strNewFile, FileAttributes.Normal);
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBoxEx.Show(Global.RES("IDS_FILE_COPY_ERROR") + exc.Message,
                            Global.RES("IDS_IO_ERROR_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return false;
                    }
                    this.AddNewNebenBelegLink(strNewFile);
                    i++;
                }
            }

            this.NotifyPropertyChanged("BelegFiles");
            this.NotifyPropertyChanged("BelegAnzahl");
            this.NotifyPropertyChanged("BelegAnzahlString");

            return true;
        }

        /// <summary>
        /// Fügt einen Beleg hinzu, ohne ihn zu kopieren
        /// </summary>
        public void AddNewNebenBelegLink(string strFileName)
        {
            // Appends the path as it is, after the main documents, without copying. A path that
            // does not exist is ignored. The read-only attribute is cleared on the source file
            // itself.
            if (File.Exists(strFileName) == false)
            {
                return;
            }

            if ((File.GetAttributes(strFileName) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                File.SetAttributes(strFileName, FileAttributes.Normal);
            }

            this.m_arrayBelegFiles.Add(strFileName);

            this.NotifyPropertyChanged("BelegFiles");
            this.NotifyPropertyChanged("BelegAnzahl");
            this.NotifyPropertyChanged("BelegAnzahlString");
        }

        /// <summary>
        /// Fügt einen Beleg hinzu.
        /// </summary>
        public bool AddNewBelegFile(string strFileName)
        {
            // Stages the file as a temp copy named "~{ID}-{n}{ext}", with n the first free number;
            // SaveBelegFiles later moves these into the archive and deletes leftovers by that
            // pattern. Returns false when the source is missing, the copy fails or the PDF check
            // fails.
            if (File.Exists(strFileName) == false)
            {
                return false;
            }

            string strExtension = UtilCol.GetExtensionWithDAT(strFileName);
            string strFile = Path.GetFileName(strFileName);

            int iNumber = 0;
            string strNewFile = UtilCol.GetTempPath() + "~" + ID.ToString() + "-" + iNumber + strExtension;

            while (File.Exists(strNewFile) == true)
            {
                strNewFile = UtilCol.GetTempPath() + "~" + ID.ToString() + "-" + (++iNumber) + strExtension;
            }

            try
            {
                UtilCol.CopyOverwriteFile(strFileName, strNewFile);

                // Unencrypted PDFs go through the password removal and damage check. A failure
                // shows a message, deletes the temp copy and rejects the document.
                if (strExtension.ToLower() == ".pdf" || strExtension.ToLower() == ".pdf.dat")
                {
                    //Falls die Datei nicht verschlüsselt ist
                    if (UtilCol.IsFileCrypted(strNewFile) == false)
                    {
                        if (VALVAREX.VALVAREXClass.RemovePDFPasswordAndCheckCorruption(strNewFile, UtilCol.GetTempPath()) == false)
                        {
                            MessageBoxEx.Show(Global.RES("IDS_PDF_COPY_ERROR") + "\n\r" + strFile, Global.RES("IDS_IO_ERROR_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            UtilCol.DeleteFile(strNewFile, true);
                            return false;
                        }
                    }
                }

                if ((File.GetAttributes(strNewFile) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    File.SetAttributes(strNewFile, FileAttributes.Normal);
                }
            }
            catch (Exception exc)
            {
                MessageBoxEx.Show(Global.RES("IDS_FILE_COPY_ERROR") + exc.Message,
                Global.RES("IDS_IO_ERROR_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            // Inserting at HauptdokumentAnzahl keeps main documents ahead of secondary ones. With
            // 2 main documents in [A, B, N1], the new file lands at index 2, giving [A, B, New,
            // N1] and 3 main documents.
            if (HauptdokumentAnzahl < m_arrayBelegFiles.Count)
            {
                m_arrayBelegFiles.Insert(HauptdokumentAnzahl, strNewFile);
            }
            else
            {
                m_arrayBelegFiles.Add(strNewFile);
            }

            // Setzen des OCR Status auf noch nicht ausgelesen! bei jedem neuen oder hinzugefügten Beleg
            this.OCRStatus = 0;

            HauptdokumentAnzahl++;

            NotifyPropertyChanged("BelegFiles");
            NotifyPropertyChanged("BelegAnzahl");
            NotifyPropertyChanged("BelegAnzahlString");

            return true;
        }

        /// <summary>
        /// Löscht das entsprechende Beleg-Dokument.
        /// Für die ganzen Belegnavigationen verwenden wir im Archiv derzeit ein Pfad-Id-) System um die Dateien zu verwalten.
        /// d.h.: Im Iindex-Verzeichnis liegen die Bestände und die Verweise z.B.: 11) aus der Bestände 11/124_0.jpg
        /// </summary>
        public void RemoveBeleg(int iBelegNr)
        {
            // Only removes the path from the list; the archive file is deleted later by
            // SaveBelegFiles, which removes files of this ID that are no longer referenced. An
            // out-of-range index does nothing.
            if (iBelegNr < m_arrayBelegFiles.Count)
            {
                m_arrayBelegFiles.RemoveAt(iBelegNr);

                if (iBelegNr < HauptdokumentAnzahl)
                {
                    HauptdokumentAnzahl--;
                }

                // Falls der erste Beleg entfernt wurde, wird zusätzlich noch das Thumbnail gelöscht
                if (iBelegNr == 0)
                {
                    // Removing index 0 deletes the thumbnail, so ThumbnailFile builds a new one
                    // from the document that is now first.
                    string strThumbnail = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\Thumbnail\" + this.ID.ToString() + "_thumb.jpg";
                    if (File.Exists(strThumbnail))
                    {
                        UtilCol.DeleteFile(strThumbnail, true);
                    }
                }

                this.NotifyPropertyChanged("BelegFiles");
                this.NotifyPropertyChanged("BelegAnzahl");
                this.NotifyPropertyChanged("BelegAnzahlString");
            }
        }

        /// <summary>
        /// Löscht alle Neben-Belegdokumente.
        /// </summary>
        public void RemoveNebenBelege()
        {
            // Removes from the end down to the main-document boundary so the indices still to be
            // visited stay valid. No PropertyChanged is raised.
            for (int i = this.m_arrayBelegFiles.Count - 1; i >= this.HauptdokumentAnzahl; i--)
            {
                m_arrayBelegFiles.RemoveAt(i);
            }
        }

        /// <summary>
        /// Alle Neben-Belegdokumente holen.
        /// </summary>
        public List<string> GetNebenBelege()
        {
            // Returns a new list, so changing the result does not affect the booking.
            List<string> arrayBelegFiles = new List<string>();
            for (int i = this.HauptdokumentAnzahl; i < m_arrayBelegFiles.Count; i++)
            {
                arrayBelegFiles.Add(m_arrayBelegFiles[i]);
            }
            return arrayBelegFiles;
        }

        /// <summary>
        /// Holt die Anzahl alle BelegDokumente, auch die der nebenbelege.
        /// </summary>
        public int GetBelegCount()
        {
            if (m_arrayBelegFiles == null)
            {
                return 0;
            }
            return m_arrayBelegFiles.Count;
        }

        /// <summary>
        /// Erstellt das Thumbnail für das Anzeigen von Vorschaugrafiken im Buchungdialog.
        /// </summary>
        public void CreateThumbnailForBuchung()
        {
            // Uses BelegFiles[0], which is a secondary document when there are no main ones. Only
            // the copy into the pool's Thumbnail folder is guarded; errors there are ignored, and
            // CreateThumbnail itself sits outside the try.
            string firstBeleg = "";

            if (this.BelegAnzahl > 0)
            {
                firstBeleg = this.BelegFiles[0];
            }

            if (string.IsNullOrWhiteSpace(firstBeleg) == false)
            {
                //WICHTIG - das PreviewThumbnail wird beim Erzeugen und auf Kasse beim Anzeigen im Dialog erwartet!!
                UtilCol.CreateDirectory(AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\Thumbnail\");

                string newFileName = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\Thumbnail\" + ID.ToString() + "_thumb.jpg";
                string thumbNail = UtilCol.CreateThumbnail(firstBeleg);
                try
                {
                    UtilCol.CopyOverwriteFile(thumbNail, newFileName);
                    if ((File.GetAttributes(newFileName) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    {
                        File.SetAttributes(newFileName, FileAttributes.Normal);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Buchungstext holen.
        /// </summary>
        public virtual string GetBuchungstext()
        {
            // Virtual, so subclasses can change the text source; FirstBuchungstext keeps the scan
            // over all moves.
            UtilCol.Assert(Bewegungen != null);

            foreach (Bewegung hBew in Bewegungen)
                if (hBew.Buchungstext != null && hBew.Buchungstext.Length > 0)
                    return hBew.Buchungstext;

            return "";
        }

        /// <summary>
        /// Buchungstext setzen.
        /// </summary>
        public void SetBuchungstext(string strText)
        {
            // Writes only the Position-0 moves, so split lines keep their own texts. Unlike
            // SetValues, no length limit is applied.
            foreach (Bewegung hBew in Bewegungen)
                if (hBew.Position == 0)
                    hBew.Buchungstext = strText;
        }

        /// <summary>
        /// Gibt die bisher noch nicht verteilten Teile in einem Split aus.
        /// </summary>
        public decimal GetRemainingPartsInSplit()
        {
            // Adds Soll amounts and subtracts Haben amounts; a balanced split gives 0. Example:
            // Soll 100 against Haben 60 and 30 gives 10. Moves without an amount are skipped.
            decimal decSum;
            decSum = 0;
            foreach (Bewegung bwg in Bewegungen)
            {
                if (bwg.Betrag != null)
                {
                    if (bwg.IstHabenNichtSoll == true)
                    {
                        decSum -= bwg.Betrag.Value;
                    }
                    else
                    {
                        decSum += bwg.Betrag.Value;
                    }
                }
            }
            return decSum;
        }


        /// <summary>
        /// Speichert alle temporären Belegdateien ins entsprechende Verzeichnis des Pools.
        /// </summary>
        public bool SaveBelegFiles()
        {
            // Needs an assigned ID. The first phase moves main documents to "~{ID}_{i}" names in
            // the pool folder and deletes unreferenced "{ID}_" files. The second encrypts the temp
            // files into their final names. The third clears the staging copies from the temp
            // path.
            UtilCol.Assert(ID != -1);
            while (true)
            {
                ArrayList arrayExistierendeFiles = new ArrayList();
                try
                {
                    UtilCol.CreateDirectory(AppContext.Context.Options.PoolArchivPath + PoolID.ToString());

                    // A document whose path already equals its final name is left in place. Any
                    // other is parked under a "~" name, so the cleanup below cannot delete it and
                    // a renumbered file cannot overwrite one still needed. After removing document
                    // 0, the old "{ID}_1" is parked as "~{ID}_0" and the stale "{ID}_0" is
                    // deleted.
                    for (int i = 0; i < HauptdokumentAnzahl; i++)
                    {
                        string strExtension = UtilCol.GetExtensionWithDAT(m_arrayBelegFiles[i]);
                        string strArchiv = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\" + ID.ToString() + "_" + i + strExtension;
                        string strTemp = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\~" + ID.ToString() + "_" + i + strExtension;

                        // The comparison is case-sensitive, so a path that differs only in letter
                        // case is moved again.
                        if (string.Compare(strArchiv, m_arrayBelegFiles[i], false) != 0)
                        {
                            UtilCol.MoveOverwriteFile(m_arrayBelegFiles[i], strTemp);
                        }
                        else
                        {
                            arrayExistierendeFiles.Add(strArchiv);
                        }
                    }

                    // Alle nicht mehr benuetzten Dateien entfernen
                    foreach (string strFile in UtilCol.GetFiles(AppContext.Context.Options.PoolArchivPath + PoolID.ToString()))
                    {
                        // Only files named "{ID}_..." are candidates; full paths are compared with
                        // directory separators made uniform. "~" temp names never match the
                        // prefix.
                        if (UtilCol.GetFileName(strFile).StartsWith(ID.ToString() + "_"))
                        {
                            if (!arrayExistierendeFiles.Cast<string>().Any(s => string.Equals(Path.GetFullPath(s.Replace('\\', Path.DirectorySeparatorChar)), Path.GetFullPath(strFile))))
                            {
                                UtilCol.DeleteFile(strFile, true);
                            }
                        }
                    }
                }
                catch (IOException exc)
                {
                    UtilCol.LogException(exc);
                    // Retry restarts the whole first phase, and the list of existing files is
                    // rebuilt from scratch; Cancel returns false.
                    System.Windows.Forms.DialogResult dlg = MessageBoxEx.Show(String.Format(Global.RES("IDS_IO_EXCEPTION"),
                                                         System.Windows.Forms.Application.StartupPath, exc.Message),
                                                         Global.RES("IDS_IO_ERROR_TITLE"), System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (dlg == System.Windows.Forms.DialogResult.Retry)
                    {
                        continue;
                    }
                    return false;
                }
                catch (UnauthorizedAccessException exc)
                {
                    UtilCol.LogException(exc);
                    System.Windows.Forms.DialogResult dlg = MessageBoxEx.Show(String.Format(Global.RES("IDS_IO_EXCEPTION"),
                                                         System.Windows.Forms.Application.StartupPath, exc.Message),
                                                         Global.RES("IDS_IO_ERROR_TITLE"), System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (dlg == System.Windows.Forms.DialogResult.Retry)
                    {
                        continue;
                    }
                    return false;
                }
                break;
            }

            try
            {
                // Alle temporäre Dateien verschlüsseln / in endgültigen Namen umtauschen
                for (int i = 0; i < HauptdokumentAnzahl; i++)
                {
                    // Only indices with a parked temp file are processed, so documents that
                    // already had their final name keep their path.
                    string strExtension = UtilCol.GetExtensionWithDAT(m_arrayBelegFiles[i]);
                    string strArchiv = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\" + ID.ToString() + "_" + i + strExtension;
                    string strTemp = AppContext.Context.Options.PoolArchivPath + PoolID.ToString() + @"\~" + ID.ToString() + "_" + i + strExtension;
                    if (File.Exists(strTemp))
                    {
                        string strTempEncrypt = string.Empty;
                        while ( true )
                        {
                            try
                            {
                                // The encrypted copy overwrites the archive name. IO, access and
                                // out-of-memory errors ask Retry or Cancel for this file alone.
                                strTempEncrypt = UtilCol.EnCryptFileToTempFile(strTemp);
                                UtilCol.CopyOverwriteFile(strTempEncrypt, strArchiv);
                                break;
                            }
                            catch ( IOException exc )
                            {
                                UtilCol.LogException( exc );
                                System.Windows.Forms.DialogResult dlg = MessageBoxEx.Show( String.Format( Global.RES( "IDS_IO_EXCEPTION" ),
                                                                     System.Windows.Forms.Application.StartupPath, exc.Message ),
                                                                     Global.RES( "IDS_IO_ERROR_TITLE" ), System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning );
                                if ( dlg == System.Windows.Forms.DialogResult.Retry )
                                {
                                    continue;
                                }
                                return false;
                            }
                            catch ( UnauthorizedAccessException exc )
                            {
                                UtilCol.LogException( exc );
                                System.Windows.Forms.DialogResult dlg = MessageBoxEx.Show( String.Format( Global.RES( "IDS_IO_EXCEPTION" ),
                                                                     System.Windows.Forms.Application.StartupPath, exc.Message ),
                                                                     Global.RES( "IDS_IO_ERROR_TITLE" ), System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning );
                                if ( dlg == System.Windows.Forms.DialogResult.Retry )
                                {
                                    continue;
                                }
                                return false;
                            }
                            catch ( OutOfMemoryException exc )
                            {
                                UtilCol.LogException( exc );
                                System.Windows.Forms.DialogResult dlg = MessageBoxEx.Show( String.Format( Global.RES( "IDS_IO_EXCEPTION" ),
                                                                     System.Windows.Forms.Application.StartupPath, exc.Message ),
                                                                     Global.RES( "IDS_IO_ERROR_TITLE" ), System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning );
                                if ( dlg == System.Windows.Forms.DialogResult.Retry )
                                {
                                    continue;
                                }
                                return false;
                            }
                        }

                        UtilCol.DeleteFile(strTempEncrypt, true);
                        UtilCol.DeleteFile(strTemp, true);

                        // The list entry points to the archive path only after the encrypted copy
                        // is in place, so a cancelled run leaves later entries at their old paths.
                        m_arrayBelegFiles[i] = strArchiv;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            // Removes the "~{ID}-n" staging copies made by AddNewBelegFile; failures here are
            // ignored and do not change the result.
            try
            {
                // Alle nicht mehr benötigten Dateien entfernen
                foreach (string strFile in UtilCol.GetFiles(UtilCol.GetTempPath(), "~" + ID.ToString() + "-*"))
                {
                    UtilCol.DeleteFile(strFile, true);
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Trennt einen Split auf von ein zwei Bewegungen.
        /// </summary>
        public void DeleteSplit()
        {
            // Both main moves take the largest Position-0 amount before every move after the first
            // two is removed. This assumes the main pair sits at the head of the list.
            this.Bewegungen.First.Value.Betrag = this.GetBetrag();
            this.Bewegungen.First.Next.Value.Betrag = this.GetBetrag();
            while (this.Bewegungen.Count > 2)
            {
                this.Bewegungen.RemoveLast();
            }
            this.IstSplit = false;
        }

        public void SwitchBelege(int iBelegNr1, int iBelegNr2)
        {
            // Swaps paths only: HauptdokumentAnzahl is unchanged and nothing is notified, so
            // swapping across the boundary moves a file between the main and secondary groups.
            string temp = m_arrayBelegFiles[iBelegNr1];
            m_arrayBelegFiles[iBelegNr1] = m_arrayBelegFiles[iBelegNr2];
            m_arrayBelegFiles[iBelegNr2] = temp;
        }

        /// <summary>
        /// Setzt die wichtigsten Eigenschaften auf einmal.
        /// </summary>
        public void SetValues(DateTime? dtDate, decimal? decAmount, int? iKontoSoll, int? iKontoHaben, string strBuchungstext, string strMemo)
        {
            // Account numbers of 0 or below are treated as null. The accounts are written directly
            // onto the first and last move, so the type checks and tax assignment of SollKonto and
            // HabenKonto do not run here.
            int? iSollKtNn = null;
            int? iHabenKtNn = null;
            if (iKontoSoll != null && iKontoSoll > 0)
            {
                iSollKtNn = iKontoSoll;
            }
            if (iKontoHaben != null && iKontoHaben > 0)
            {
                iHabenKtNn = iKontoHaben;
            }

            Datum = dtDate;
            Faellig = dtDate;
            Memo = strMemo;
            // Cut to AdminOptions.LengthBuchText; strBuchungstext must not be null, since its
            // Length is read.
            if (strBuchungstext.Length > AppContext.Context.AdminOptions.LengthBuchText)
            {
                strBuchungstext = strBuchungstext.Substring(0, AppContext.Context.AdminOptions.LengthBuchText);
            }
            Bewegungen.First.Value.Buchungstext = strBuchungstext;
            Bewegungen.Last.Value.Buchungstext = strBuchungstext;
            Bewegungen.First.Value.Konto = iSollKtNn;
            Bewegungen.Last.Value.Konto = iHabenKtNn;
            // The first move starts on the Soll side and the last on the Haben side; moves in
            // between are not touched.
            Bewegungen.First.Value.IstHabenNichtSoll = false;
            Bewegungen.Last.Value.IstHabenNichtSoll = true;
            if (decAmount != null)
            {
                if (decAmount >= 0)
                {
                    Bewegungen.First.Value.Betrag = decAmount;
                    Bewegungen.Last.Value.Betrag = decAmount;
                }
                else
                {
                    // A negative amount flips the sides and stores the absolute value. With -80
                    // the first move, which carries the account passed as Soll, becomes Haben 80,
                    // and the last becomes Soll 80.
                    Bewegungen.First.Value.IstHabenNichtSoll = true;
                    Bewegungen.Last.Value.IstHabenNichtSoll = false;
                    Bewegungen.First.Value.Betrag = decimal.Negate((decimal)decAmount);
                    Bewegungen.Last.Value.Betrag = decimal.Negate((decimal)decAmount);
                }
            }
            else
            {
                Bewegungen.First.Value.Betrag = null;
                Bewegungen.Last.Value.Betrag = null;
            }
        }

        /// <summary>
        /// Equals-Funktion voll implementiert.
        /// </summary>
        public override bool Equals(Object hObject)
        {
            // Two bookings are equal when ID and PoolID match, so two unsaved bookings with ID -1
            // and PoolID -1 compare equal.
            if (hObject is Buchung)
            {
                Buchung hBuchung = hObject as Buchung;
                if (hBuchung != null)
                {
                    return (ID == hBuchung.ID && PoolID == hBuchung.PoolID) ? true : false;
                }
            }
            return false;
        }

        /// <summary>
        /// GetHashCode-Funktion der Basisklasse.
        /// </summary>
        public override int GetHashCode()
        {
            // Returns the object's default, reference-based hash.
            return base.GetHashCode();
        }

        #region MwStAenderungUmUstKoronaPaket

        public decimal? GetPossibleCoronaSteuerSatz(decimal? steuerSatz, Sachkonto iSachkto)
        {
            // A variant for callers holding a Sachkonto. It returns the account's stored
            // percentage when FibuIsDE holds, and remaps 19 to 16 and 7 to 5 only for pools in the
            // hard-coded months. No booking-date check is made, and 16 or 5 are not remapped.
            int oneHudRedPerc = 19;
            int oneHudRedChange = 16;

            int sevenPerc = 7;
            int fiverPerc = 5;

            decimal? newTax = steuerSatz;
            if (AppContext.Context.FibuIsDE())// nur in Deutschland zu bestimmten Jahren
            {
                if ((!steuerSatz.HasValue) || (iSachkto == null)) { return newTax; }
                newTax = AppContext.Context.DBContext.GetTaxPercentage(iSachkto);


                // The account checks match ChangeTaxPercentageCoronaPaket: a fixed rate, no VAT,
                // 13b or EU flag, full account length, and a class rule for revenue and goods
                // accounts.
                if ((AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 && AppContext.Context.CurrentPool.PoolMonth <= 12))
                {
                    if (iSachkto.SteuerEditierbar == false && iSachkto.IstMwStNichtVorsteuer == false && iSachkto.Ist13b == false && iSachkto.IstEUKonto == false)
                    {
                        if (iSachkto.ID > 0 && iSachkto.ID < Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength))
                        {
                            // Prüfung auf die Kontonummer ist notwendig
                            if (iSachkto.ID.ToString().Length == AppContext.Context.KtoRahmen.m_iSachkontoLength)
                            {
                                int iFirstNumber = (int)(iSachkto.ID / Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength - 1));
                                if (iFirstNumber != AppContext.Context.KtoRahmen.m_iErloesKlasse)
                                {
                                    if (iFirstNumber != AppContext.Context.KtoRahmen.m_iWarenKlasse || (iFirstNumber == AppContext.Context.KtoRahmen.m_iWarenKlasse && AppContext.Context.KtoRahmen.KonjunkturPaketUmstellungWaren))
                                    {
                                        if (steuerSatz == oneHudRedPerc)
                                        {
                                            newTax = oneHudRedChange;
                                        }
                                        else if (steuerSatz == sevenPerc)
                                        {
                                            newTax = fiverPerc;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return newTax;

        }

        #endregion

        #region EventHandling

        /// <summary>
        /// Event-Handler für die Bewegungen. Bei Änderung wird Property-Changed ausgelöst.
        /// </summary>
        private void OnBewegungPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Maps move property names, compared case-insensitively, to the booking properties
            // derived from them. For example, a USt change raises Steuer and Betrag. Any other
            // move property is ignored.
            if (string.Compare(e.PropertyName, "Konto", true) == 0)
            {
                NotifyPropertyChanged("Konto");
                NotifyPropertyChanged("SollKonto");
                NotifyPropertyChanged("HabenKonto");
            }
            else if (string.Compare(e.PropertyName, "IstHabenNichtSoll", true) == 0)
            {
                NotifyPropertyChanged("SollKonto");
                NotifyPropertyChanged("HabenKonto");
            }
            else if (string.Compare(e.PropertyName, "USt", true) == 0)
            {
                NotifyPropertyChanged("Steuer");
                NotifyPropertyChanged("Betrag");
            }
            else if (string.Compare(e.PropertyName, "Betrag", true) == 0)
            {
                NotifyPropertyChanged("Betrag");
            }
            else if (string.Compare(e.PropertyName, "KSt", true) == 0)
            {
                NotifyPropertyChanged("KSt");
            }
            else if (string.Compare(e.PropertyName, "Buchungstext", true) == 0)
            {
                NotifyPropertyChanged("Buchungstext");
            }
        }
        #endregion
    }
}
