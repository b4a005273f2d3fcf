/*
 * Record of public fields with a display text and a use counter that Verwendet bumps and persists.
 */
using System;

namespace Lanvitra.Basis.Objekte
{
    public class Waehrung
    {
        public int m_iID;
        public decimal? m_decKurs;
        public decimal? m_decEigenKurs;
        public string m_strKürzel;
        public string m_strBeschreibung;
        public DateTime m_dtDatum;
        public int m_iBenutztVonFremd;

        /// <summary>
        /// Yields m_strKürzel alone when the description is null or empty, else "X - Y" for
        /// m_strKürzel "X" and description "Y".
        /// </summary>
        public string Waehrungsbeschreibung => m_strKürzel + (string.IsNullOrEmpty(m_strBeschreibung) ? "" : " - " + m_strBeschreibung);

        public void SetValue(string kürzel, string beschreibung, int benutztVonFremd)
        {
            m_strKürzel = kürzel;
            m_strBeschreibung = beschreibung;
            m_iBenutztVonFremd = benutztVonFremd;
        }

        /// <summary>
        /// Increments the counter and writes the whole object back through
        /// DBContext.SetCurrencyRate, so each call costs one database write.
        /// </summary>
        public void Verwendet()
        {            
            m_iBenutztVonFremd++;
            AppContext.Context.DBContext.SetCurrencyRate(this);
        }
    }
}
