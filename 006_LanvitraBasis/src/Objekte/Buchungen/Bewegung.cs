using System;
using System.Collections;
using System.ComponentModel;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    /// <summary>
    /// A movement line of a booking: account, side, gross amount, tax rate and text. Position 0
    /// holds the two header lines (debit and credit), higher positions the split lines.
    /// Kostenverteilungen holds the Kostenverteilung entries of the line.
    /// </summary>
    public class Bewegung : INotifyPropertyChanged
    {
        protected Buchung m_hBuchung;
        protected int? m_iKonto;
        protected decimal? m_decBetrag;
        protected bool m_bIstHabenNichtSoll;
        protected int m_iPosition;
        protected decimal? m_decUSt;
        protected string m_strBuchungstext;
        protected bool m_bKSt;
        protected ArrayList m_listKostenverteilungen;
        protected decimal? m_decOriginalBetrag;
        protected string m_strOriginalWaehrung;
        protected decimal? m_decWaehrungKurs;

        public event PropertyChangedEventHandler PropertyChanged;

        public Bewegung(Buchung hBuchung)
        {
            m_hBuchung = hBuchung;
        }

        /// <summary>
        /// The booking the line belongs to.
        /// </summary>
        public Buchung Buchung
        {
            get { return m_hBuchung; }
        }

        public int? Konto
        {
            get { return m_iKonto; }
            set
            {
                if (m_iKonto != value)
                {
                    m_iKonto = value;
                    NotifyPropertyChanged("Konto");
                }
            }
        }

        /// <summary>
        /// Gross amount of the line.
        /// </summary>
        public decimal? Betrag
        {
            get { return m_decBetrag; }
            set
            {
                if (m_decBetrag != value)
                {
                    m_decBetrag = value;
                    NotifyPropertyChanged("Betrag");
                }
            }
        }

        public bool IstHabenNichtSoll
        {
            get { return m_bIstHabenNichtSoll; }
            set
            {
                if (m_bIstHabenNichtSoll != value)
                {
                    m_bIstHabenNichtSoll = value;
                    NotifyPropertyChanged("IstHabenNichtSoll");
                }
            }
        }

        public int Position
        {
            get { return m_iPosition; }
            set
            {
                if (m_iPosition != value)
                {
                    m_iPosition = value;
                    NotifyPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// Tax rate in percent (19 for 19 %), null without tax.
        /// </summary>
        public decimal? USt
        {
            get { return m_decUSt; }
            set
            {
                if (m_decUSt != value)
                {
                    m_decUSt = value;
                    NotifyPropertyChanged("USt");
                }
            }
        }

        public string Buchungstext
        {
            get { return m_strBuchungstext; }
            set
            {
                if (m_strBuchungstext != value)
                {
                    m_strBuchungstext = value;
                    NotifyPropertyChanged("Buchungstext");
                }
            }
        }

        /// <summary>
        /// The line is distributed to cost centres.
        /// </summary>
        public bool KSt
        {
            get { return m_bKSt; }
            set
            {
                if (m_bKSt != value)
                {
                    m_bKSt = value;
                    NotifyPropertyChanged("KSt");
                }
            }
        }

        public ArrayList Kostenverteilungen
        {
            get { return m_listKostenverteilungen; }
            set { m_listKostenverteilungen = value; }
        }

        public decimal? OriginalBetrag
        {
            get { return m_decOriginalBetrag; }
            set { m_decOriginalBetrag = value; }
        }

        public string OriginalWaehrung
        {
            get { return m_strOriginalWaehrung; }
            set { m_strOriginalWaehrung = value; }
        }

        public decimal? WaehrungKurs
        {
            get { return m_decWaehrungKurs; }
            set { m_decWaehrungKurs = value; }
        }

        /// <summary>
        /// Tax contained in the gross amount, rounded to cents; null without amount or rate.
        /// 119.00 at 19 % gives 19.00.
        /// </summary>
        public decimal? SteuerBetrag
        {
            get
            {
                if (!m_decBetrag.HasValue || !m_decUSt.HasValue)
                    return null;
                return Math.Round(m_decBetrag.Value * m_decUSt.Value / (100m + m_decUSt.Value), 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Gross amount less its tax; the amount itself without a rate.
        /// </summary>
        public decimal? NettoBetrag
        {
            get
            {
                if (!m_decBetrag.HasValue)
                    return null;
                return m_decBetrag.Value - SteuerBetrag.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Takes every value of the other line; the owning booking stays.
        /// </summary>
        public void CopyFrom(Bewegung hOther)
        {
            Konto = hOther.Konto;
            Betrag = hOther.Betrag;
            IstHabenNichtSoll = hOther.IstHabenNichtSoll;
            Position = hOther.Position;
            USt = hOther.USt;
            Buchungstext = hOther.Buchungstext;
            KSt = hOther.KSt;
            Kostenverteilungen = hOther.Kostenverteilungen == null ? null : (ArrayList)hOther.Kostenverteilungen.Clone();
            OriginalBetrag = hOther.OriginalBetrag;
            OriginalWaehrung = hOther.OriginalWaehrung;
            WaehrungKurs = hOther.WaehrungKurs;
        }

        protected void NotifyPropertyChanged(string strPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(strPropertyName));
        }
    }
}
