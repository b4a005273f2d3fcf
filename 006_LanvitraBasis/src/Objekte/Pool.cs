/*
 * Models a pool as an observable object for data binding: every settable property except PoolType
 * raises PropertyChanged for itself, and setters that feed a derived text also raise the change
 * for that text's name so bound views refresh. Monat packs year and month into one integer, which
 * PoolYear, PoolMonth, NummerString and CompareTo rely on. The booking count is loaded lazily from
 * AppContext.Context.DBContext on first read, or refreshed together with the OCR count by
 * UpdateBuchAnzahlAndOCR. Pools sort by Monat, then by Nummer.
 */
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanvitra.Basis.Objekte
{
    public class Pool : INotifyPropertyChanged, IComparable
    {
        protected int m_iID;
        protected string m_strName;
        protected string m_strAngelegtVon;
        protected string m_strBearbeitetVon;
        protected DateTime? m_dtAngelegtUm;
        protected DateTime? m_dtBearbeitetUm;
        protected DateTime? m_dtGeschlossenUm;
        protected DateTime? m_dtGesendetUm;
        protected DateTime? m_dtOnlineUm;
        protected DateTime? m_dtEmpfangenUm;
        protected int m_iMonat;
        protected int m_iNummer;

        protected KasseKonto m_hKasseKonto;
        protected HausbankKonto m_hBankKonto;

        protected LinkedList<string> m_listBearbeiter;
        protected LinkedList<HausbankKonto> m_listBankLocks;

        /// <summary>
        /// -1 means not yet loaded; BuchungsAnzahl fetches and caches the real value on first read.
        /// </summary>
        protected int m_iBuchungsAnzahl;
        /// <summary>
        /// The OK count stays zero until UpdateBuchAnzahlAndOCR fills it.
        /// </summary>
        protected int m_iBuchAnzahlOCROK, m_iBuchAnzahlOCRFailed;
        
        /// <summary>
        /// PoolType's setter raises no PropertyChanged, so bindings to it will not refresh when it
        /// changes.
        /// </summary>
        protected PoolType m_bPoolType = PoolType.Normal;

        public int ID
        {
            get { return m_iID; }
            set { m_iID = value;
                NotifyPropertyChanged("ID"); }
        }

        public string Name
        {
            get { return m_strName; }
            set
            {
                m_strName = value;
                NotifyPropertyChanged("Name");
            }
        }

        public String AngelegtVon         {
            get { return m_strAngelegtVon; }
            set { m_strAngelegtVon = value;
                NotifyPropertyChanged("AngelegtVon"); }
        }

        public DateTime? AngelegtUm {
            get { return m_dtAngelegtUm; }
            set { m_dtAngelegtUm = value;
                NotifyPropertyChanged("AngelegtUm"); }
        }

        public String BearbeitetVon
        {
            get { return m_strBearbeitetVon; }
            set { m_strBearbeitetVon = value;
                NotifyPropertyChanged("BearbeitetVon"); }
        }

        public DateTime? BearbeitetUm {
            get { return m_dtBearbeitetUm; }
            set { m_dtBearbeitetUm = value;
                NotifyPropertyChanged("BearbeitetUm"); }
        }

        /// <summary>
        /// Each of the four timestamp setters also notifies StatusString, because that text is
        /// derived from these timestamps on every read.
        /// </summary>
        public DateTime? GeschlossenUm {
            get { return m_dtGeschlossenUm; }
            set { m_dtGeschlossenUm = value;
                NotifyPropertyChanged("GeschlossenUm");
                NotifyPropertyChanged("StatusString");
            }
        }

        public DateTime? GesendetUm {
            get { return m_dtGesendetUm; }
            set { m_dtGesendetUm = value;
                NotifyPropertyChanged("GesendetUm");
                NotifyPropertyChanged("StatusString");
            }
        }

        public DateTime? OnlineUm {
            get { return m_dtOnlineUm; }
            set { m_dtOnlineUm = value;
                NotifyPropertyChanged("OnlineUm");
                NotifyPropertyChanged("StatusString");
            }
        }

        public DateTime? EmpfangenUm {
            get { return m_dtEmpfangenUm; }
            set { m_dtEmpfangenUm = value;
                NotifyPropertyChanged("EmpfangenUm");
                NotifyPropertyChanged("StatusString");
            }
        }

        /// <summary>
        /// Monat holds year * 100 + month; PoolYear and PoolMonth split it back apart.
        /// </summary>
        public int Monat {
            get { return m_iMonat; }
            set { m_iMonat = value;
                NotifyPropertyChanged("Monat");
                NotifyPropertyChanged("MonatString");
            }
        }

        public int PoolYear
        {
            // Integer division drops the last two digits, so Monat 1234 gives 12, and PoolMonth
            // gives 34.
            get { return Monat / 100; }
        }

        public int PoolMonth
        {
            get { return Monat % 100; }
        }

        public int Nummer {
            get { return m_iNummer; }
            set { m_iNummer = value;
                NotifyPropertyChanged("Nummer");
                NotifyPropertyChanged("NummerString");
            }
        }

        /// <summary>
        /// Only replacing the whole list raises notifications; adding to or removing from the
        /// existing LinkedList raises none, so BearbeiterString bindings stay stale.
        /// </summary>
        public LinkedList<string> Bearbeiter {
            get { return m_listBearbeiter; }
            set
            {
                m_listBearbeiter = value;
                NotifyPropertyChanged("Bearbeiter");
                NotifyPropertyChanged("BearbeiterString");
            }
        }

        public LinkedList<HausbankKonto> BankLocks {
            get { return m_listBankLocks; }
            set { m_listBankLocks = value;
                NotifyPropertyChanged("BankLocks"); }
        }

        public KasseKonto KasseKonto {
            get { return m_hKasseKonto; }
            set
            {
                m_hKasseKonto = value;
                NotifyPropertyChanged("KasseKonto");
            }
        }

        public HausbankKonto BankKonto
        {
            get { return m_hBankKonto; }
            set {
                m_hBankKonto = value;
                NotifyPropertyChanged("BankKonto");
            }
        }

        public string BearbeiterString
        {
            // Builds ", A, B" by prefixing each name and then strips the leading two characters,
            // giving "A, B"; an empty list yields the IDS_ALL resource text.
            get
            {
                string str = string.Empty;
                foreach (string s in m_listBearbeiter)
                    str += ", " + s;

                if (string.IsNullOrWhiteSpace(str))
                    return Global.RES("IDS_ALL");

                return str.Substring(2);
            }
        }

        public string NummerString
        {
            get
            {
                // Zero-pads Monat to six and Nummer to two digits, so Monat 1234 with Nummer 5
                // gives "001234-05".
                return string.Format("{0:D6}-{1:D2}", Monat, Nummer);
            }
        }

        public int BuchungsAnzahl
        {
            get
            {
                // Only the first read hits the database; later reads return the cached value,
                // unless the database itself returned -1, which triggers another fetch on the next
                // read.
                if (m_iBuchungsAnzahl == -1)
                    m_iBuchungsAnzahl = AppContext.Context.DBContext.GetBuchungsAnzahl(ID);

                return m_iBuchungsAnzahl;
            }
        }

        public int BuchAnzahlOCROK
        {
            get
            {
                return m_iBuchAnzahlOCROK;
            }
        }

        public string StatusString
        {
            // Checks run from the latest stage back: received wins over online, online over sent,
            // sent over closed; otherwise the pool counts as open only when its ID matches
            // AppContext's current pool, else editable.
            get
            {
                if (EmpfangenUm != null)
                    return Global.RES("IDS_RECEIVED");

                if (OnlineUm != null)
                    return Global.RES("IDS_ONLINE");

                if (GesendetUm != null)
                    return Global.RES("IDS_SEND");

                if (GeschlossenUm != null)
                    return Global.RES("IDS_CLOSED");

                if (AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.ID == ID)
                    return Global.RES("IDS_OPEN");

                return Global.RES("IDS_EDITABLE");
            }
        }

        public PoolType PoolType
        {
            get { return m_bPoolType; }
            set { m_bPoolType = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Lists start empty rather than null so BearbeiterString and BankLocks users can iterate
        /// without checks.
        /// </summary>
        public Pool()
        {
            ID = -1;
            m_iBuchungsAnzahl = -1;

            m_bPoolType = PoolType.Normal;

            m_listBearbeiter = new LinkedList<string>();
            m_listBankLocks = new LinkedList<HausbankKonto>();
        }

        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// Orders by Monat first and Nummer second; every Pool case returns, so the exception is
        /// reached only for a null or non-Pool argument, since null is not a Pool.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Pool)
            {
                Pool pool = obj as Pool;

                if (Monat > pool.Monat) return 1;
                else if (Monat == pool.Monat)
                {
                    if (Nummer > pool.Nummer) return 1;
                    else if (Nummer == pool.Nummer) return 0;
                    else return -1;
                }
                else if (Monat < pool.Monat) return -1;
            }

            throw new ArgumentException("object is not a Temperature");
        }

        /// <summary>
        /// One database call returns the total in Item1 and the OCR-OK count in Item2; writing
        /// Item1 into the cache means BuchungsAnzahl will not fetch again, and no PropertyChanged
        /// is raised for either count.
        /// </summary>
        public void UpdateBuchAnzahlAndOCR()
        {
            Tuple<int, int> t = AppContext.Context.DBContext.GetOCRStatusBuchungsAnzahl(ID);
            m_iBuchungsAnzahl = t.Item1;
            m_iBuchAnzahlOCROK = t.Item2;
        }
    }

}
