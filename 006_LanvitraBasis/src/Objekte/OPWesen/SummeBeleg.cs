/*
 * Total amount and entry count per document and currency, with its personal account.
 */
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    public class SummeBeleg
    {
        public String m_strBeleg;
        public String m_strWährung;
        public decimal m_decSumme;
        public PersonenKonto m_hKonto;
        public int m_iOPCount;
    }
}
