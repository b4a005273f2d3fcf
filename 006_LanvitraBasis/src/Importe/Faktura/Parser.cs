/*
 * Defines the shared base for invoice import parsers, which read files, map header columns to
 * indexes and gather the resulting bookings. ReadHeader must run before GetColumnValue or
 * GetColumnIndex can find a column by name. Debtors, creditors, cash accounts and the full-entry
 * permission are each loaded from the database on first access and then reused.
 * ChangeSteuerCoronaPaket maps the tax rates 19 and 7 to 16 and 5 for bookings in the second half
 * of 2020, but only for qualifying general ledger accounts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Importe.Base;

namespace Lanvitra.Basis.Importe.Faktura
{
    public abstract class Parser : ParserBase
    {

        #region Attibutes

        /// <summary>
        /// Created empty by the constructor, so it is never null after construction; XmlIgnore
        /// keeps it out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public List<string> FilesUsed;


        [XmlIgnore]
        public FaelligOption FaelligBruttoOption;


        [XmlIgnore]
        public FaelligOption FaelligSkontoOption;


        /// <summary>
        /// Also created empty by the constructor.
        /// </summary>
        [XmlIgnore]
        protected List<string> FilesForBelegeImport;


        /// <summary>
        /// These cache fields stay null until the matching property first reads them, so null means
        /// not loaded yet.
        /// </summary>
        protected SortableBindingList<Debitor> m_DebitorCacheImport;
        protected SortableBindingList<Kreditor> m_KreditorCacheImport;
        private List<KasseKonto> m_KassenCacheImport;

        /// <summary>
        /// Nullable, so that a stored false can be told apart from not queried yet.
        /// </summary>
        private bool? m_VollerfassungAllowed = null;


        /// <summary>
        /// Stays null until a derived parser or caller assigns it through Buchungen.
        /// </summary>
        protected LinkedList<Buchung> m_listBuchungen = null;


        protected LinkedList<Buchung> m_listNoKassenBuchungen = null;


        protected LinkedList<int> m_listUnknownKonten = null;


        /// <summary>
        /// Maps each header column name to its zero-based position. ReadHeader replaces it; it is
        /// null before the first header is read.
        /// </summary>
        protected Dictionary<string, int> m_mapColumns = null;


        #endregion Attibutes



        #region Properties

        [XmlIgnore]
        protected SortableBindingList<Debitor> DebitorCacheImport
        {
            get
            {
                // The first access queries the database and later accesses return the same list;
                // resetting the field to null forces a reload.
                if (m_DebitorCacheImport == null)
                    m_DebitorCacheImport = AppContext.Context.DBContext.GetDebitoren(null);
                return m_DebitorCacheImport;
            }
        }

        [XmlIgnore]
        protected SortableBindingList<Kreditor> KreditorCacheImport
        {
            get
            {
                if (m_KreditorCacheImport == null)
                    m_KreditorCacheImport = AppContext.Context.DBContext.GetKreditoren();
                return m_KreditorCacheImport;
            }
        }

        [XmlIgnore]
        protected List<KasseKonto> KassenCacheImport
        {
            get
            {
                if (m_KassenCacheImport == null)
                    m_KassenCacheImport = AppContext.Context.DBContext.GetKasseKonten();

                return m_KassenCacheImport;
            }
        }

        [XmlIgnore]
        protected bool VollerfassungAllowed
        {
            get
            {
                // Testing HasValue rather than the value means the database is queried once, even
                // when the answer is false.
                if (!m_VollerfassungAllowed.HasValue)
                    m_VollerfassungAllowed = AppContext.Context.DBContext.AllowVollerfassung();
                return m_VollerfassungAllowed.GetValueOrDefault();
            }
        }


        [XmlIgnore]
        public LinkedList<Buchung> Buchungen
        {
            get { return m_listBuchungen; }
            set
            {
                m_listBuchungen = value;
            }
        }


        [XmlIgnore]
        public LinkedList<Buchung> NoKassenBuchungen
        {
            get { return m_listNoKassenBuchungen; }
            set { m_listNoKassenBuchungen = value; }
        }


        [XmlIgnore]
        public LinkedList<int> UnknownKonten
        {
            get { return m_listUnknownKonten; }
            set { m_listUnknownKonten = value; }
        }

        #endregion Properties

        public Parser() : base()
        {
            this.FilesUsed = new List<string>();
            this.FilesForBelegeImport = new List<string>();
        }


        public abstract bool ReadFile(string strFilename);

        /// <summary>
        /// Each call discards the previous column map. If the line cannot be split, an error box is
        /// shown and false is returned, leaving the map empty.
        /// </summary>
        public virtual bool ReadHeader(string strLine, string strSep)
        {
            m_mapColumns = new Dictionary<string, int>();
            StringCollection aFields = new StringCollection();

            if (!SplitLine(strLine, strSep, "", aFields)) {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }
            for (int i = 0; i < aFields.Count; i++) {
                // With duplicate names the first position wins: for "Datum;Betrag;Datum" the map
                // holds Datum=0 and Betrag=1.
                if (!m_mapColumns.ContainsKey(aFields[i])) {
                    m_mapColumns.Add(aFields[i], i);
                }
            }
            return true;
        }


        /// <summary>
        /// Returns "" both for an unknown column and for a row with too few fields. For example, a
        /// column at index 3 in a row of three fields gives "".
        /// </summary>
        public virtual string GetColumnValue(string strColumn, StringCollection aFields)
        {
            int iColIndex = GetColumnIndex(strColumn);
            if (iColIndex != -1 && iColIndex <= (aFields.Count - 1))
                return aFields[iColIndex];
            else
                return "";
        }


        public int GetColumnIndex(string strColumn) { return GetColumnIndex(strColumn, -1); }

        /// <summary>
        /// Returns iDefault when no header has been read yet or the name is not in the map; the
        /// lookup is an exact, case-sensitive key match.
        /// </summary>
        public int GetColumnIndex(string strColumn, int iDefault)
        {
            if (m_mapColumns != null) {
                if (m_mapColumns.ContainsKey(strColumn))
                    return m_mapColumns[strColumn];
            }
            return iDefault;
        }

        /// <summary>
        /// KONJUNKTURPAKET Ändert den Steuersatz wenn notwendig
        /// </summary>
        /// <returns>Korrigierten Steuersatz</returns>
        public decimal? ChangeSteuerCoronaPaket(DateTime? buchDatum, decimal? steuerSatz, Sachkonto iSachkto)
        {

            // Konstanten für Reduzierung
            int NORMAL_REDUCE = 19;
            // Full rate 19 becomes 16, and the reduced rate 7 becomes 5.
            int NORMAL_INCREASE = 16;

            int REDUCE7 = 7;
            int INCREASE5 = 5;


            // Starts from the caller's rate, so every early return and every unmatched case yields
            // the input unchanged, null included.
            decimal? retVal = steuerSatz;

            // Outside the German ledger, and outside the second half of 2020, the caller's rate is
            // returned as is.
            if (AppContext.Context.FibuIsDE()) {
                // Nur ändern wenn Konto und Steuersatz vorhanden sind
                if (steuerSatz == null || iSachkto == null)
                    return retVal;
                // Nur ändern wenn Buchungsdatum vorhanden ist
                if (buchDatum == null)
                    return retVal;

                // Nur Ändern im richtigen Wirtschaftsjahr
                if ((AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 && AppContext.Context.CurrentPool.PoolMonth <= 12))
                {
                    // Nur ändern zwischen 1.7.2020 - 31.12.2020
                    if (buchDatum >= new DateTime(2020, 7, 1) && buchDatum <= new DateTime(2020, 12, 31))
                    {
                        // nur ändern bei Konten ohne editierbare Steuer, ohne 13b und ohne EU-Bezug
                        if (!iSachkto.SteuerEditierbar && !iSachkto.IstMwStNichtVorsteuer && !iSachkto.Ist13b && !iSachkto.IstEUKonto)
                        {
                            // nur ändern wenn Kontogrößer 0
                            if (iSachkto.ID > 0 && iSachkto.ID < Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength))
                            {
                                // Nur ändern wenn die Anzahl der Stellen des Kontos dem Kontorahmen entspricht
                                if (iSachkto.ID.ToString().Length == AppContext.Context.KtoRahmen.m_iSachkontoLength)
                                {
                                    // The earlier checks ensure the ID has exactly
                                    // m_iSachkontoLength digits, so this yields its leading digit,
                                    // the account class. For example, with length 4 and ID 3400,
                                    // 3400 / 1000 = 3.4 truncates to 3.
                                    var key = (int)(iSachkto.ID / Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength - 1));

                                    // Nur bei Konten außerhalb des Erlösbereichs ändern
                                    if (key != AppContext.Context.KtoRahmen.m_iErloesKlasse) {
                                        // nur bei Konten außerhalb des Warenbereichs ändern oder wenn Waren ISt und auf Waren geändert werden soll
                                        if (key != AppContext.Context.KtoRahmen.m_iWarenKlasse ||
                                           (key == AppContext.Context.KtoRahmen.m_iWarenKlasse && AppContext.Context.KtoRahmen.KonjunkturPaketUmstellungWaren)) {
                                            // Only the exact rates 19 and 7 are mapped; any other
                                            // rate is passed through unchanged.
                                            if (steuerSatz == NORMAL_REDUCE) {
                                                // Applies only when the rate equals exactly 19; a
                                                // value such as 19.5 does not match.
                                                retVal = NORMAL_INCREASE;
                                            } else if (steuerSatz == REDUCE7) {
                                                // Applies only when the rate equals exactly 7.
                                                retVal = INCREASE5;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // Returns either the mapped rate or the original one.
            return retVal;
        }
    }
}
