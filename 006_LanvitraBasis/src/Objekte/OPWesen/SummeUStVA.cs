/*
 * Holds a single decimal total with no other data or logic.
 */
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    public class SummeUStVA
    {
        public decimal m_decSumme;
    }
}
