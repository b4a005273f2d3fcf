/*
 * Holds two integer counters plus a year flag that starts false.
 */
namespace Lanvitra.Basis.Objekte
{
    public class MonthValues
    {
        public bool bIsYear = false;
        public int iBuchungen, iAuswertungen;
    }
}
