/*
 * One split entry with debit and credit amounts, discount and gross due dates, text, document ID,
 * a split counter, and currency amount and rate.
 */
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    public class OPSplit
    {
        public decimal? m_decBetragHaben;
        public decimal? m_decBetragSoll;
        public DateTime? m_dtFaelligSkonto;
        public DateTime? m_dtFaelligBrutto;
        public string m_strBuchungstext;
        public string m_strID;                    // Beleg
        public int m_iSplitNr;                     // Zählernummer
        public decimal? m_decBetragWaehrung;
        public decimal? m_decKursWaehrung;
        public string m_strOPMemo;

        public OPSplit()
        {
        }
    }
}
