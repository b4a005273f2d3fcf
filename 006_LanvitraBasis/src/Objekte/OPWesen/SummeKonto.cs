/*
 * Total amount for one personal account in one currency.
 */
using Lanvitra.Basis.Objekte.Konten;
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    public class SummeKonto
    {
        public String m_strWährung;
        public decimal m_decSumme;
        public PersonenKonto m_hKonto;
    }
}
