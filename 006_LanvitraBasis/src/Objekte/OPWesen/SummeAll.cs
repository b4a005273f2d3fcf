/*
 * Total amount and entry count for one currency string.
 */
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    public class SummeAll
    {
        public string m_strWährung;
        public decimal m_decSumme;
        public int m_iOPCount;
    }
}
