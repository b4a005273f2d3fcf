/*
 * Pairs an account number Konto with a range from KontoVon to KontoBis.
 */
namespace Lanvitra.Basis.Objekte.Konten
{
    public class SammelKonto
    {
        public int Konto;
        public int KontoVon;
        public int KontoBis;
    }
}
