/*
 * Extends Auswertung with nullable amounts, several nullable timestamps, a short text and three
 * boolean flags, exposed as plain get/set properties that neither validate nor raise change
 * events. Nullable fields start null and flags start false, so null reads as not set yet.
 * Instances sort by ID alone through CompareTo.
 */
using Lanvitra.Basis;
using Lanvitra.Basis.Objekte;
using System;

namespace Lanvitra.Basis.Objekte
{
    public class UStVA : Auswertung, IComparable
    {
        protected int m_iStatus;
        protected int m_iID;

        protected decimal? m_hDecBetrag = null;
        protected decimal? m_hDecZahlBetrag = null;
        protected String m_strFreigabeKuerzel = null;
        protected DateTime? m_dtFreigabeUm = null;
        protected DateTime? m_dtGezahltUm = null;
        protected DateTime? m_dtZahlDatum = null;
        protected DateTime? m_dtScheckDatum = null;
        protected DateTime? m_dtGesendetUm = null;
        protected bool m_bGesendet = false;
        protected bool m_bBerichtigt = false;
        protected bool m_bInOP = false;

        /// <summary>
        /// Public field, not a property, starting false; nothing in this class reads it.
        /// </summary>
        public bool bBackColor = false;

        public decimal? Betrag
        {
            get { return m_hDecBetrag; }
            set { m_hDecBetrag = value; }
        }

        public decimal? ZahlBetrag
        {
            get { return m_hDecZahlBetrag; }
            set { m_hDecZahlBetrag = value; }
        }      

        public string FreigabeKuerzel
        {
            get { return m_strFreigabeKuerzel; }
            set { m_strFreigabeKuerzel = value; }
        }

        public DateTime? FreigabeUm
        {
            get { return m_dtFreigabeUm; }
            set { m_dtFreigabeUm = value; }
        }

        public DateTime? GezahltUm
        {
            get { return m_dtGezahltUm; }
            set { m_dtGezahltUm = value; }
        }

        public DateTime? ZahlDatum
        {
            get { return m_dtZahlDatum; }
            set { m_dtZahlDatum = value; }
        }

        public DateTime? ScheckDatum
        {
            get { return m_dtScheckDatum; }
            set { m_dtScheckDatum = value; }
        }

        public DateTime? GesendetUm
        {
            get { return m_dtGesendetUm; }
            set { m_dtGesendetUm = value; }
        }

        public bool Gesendet
        {
            get { return m_bGesendet; }
            set { m_bGesendet = value; }
        }

        public bool Berichtigt
        {
            get { return m_bBerichtigt; }
            set { m_bBerichtigt = value; }
        }

        public int ID
        {
            get { return m_iID; }
            set { m_iID = value; }
        }

        public bool InOP
        {
            get { return m_bInOP; }
            set { m_bInOP = value; }
        }

        #region IComparable-Interface

        /// <summary>
        /// Compares by ID only, so two instances with equal IDs sort as equal whatever else they
        /// hold; a null or other-type argument throws ArgumentException because it fails the type
        /// test.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is UStVA)
            {
                UStVA ustva = obj as UStVA;

                return m_iID.CompareTo(ustva.ID);
            }
            else
                throw new ArgumentException("Object is not a UStVA");
        }

        #endregion
    }
}
