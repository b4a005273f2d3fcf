/*
 * Holds X and Y positions for the address, customer number, date, text block, header and footer on
 * the page, plus a Firmenpapier flag.
 */
namespace Lanvitra.Basis.Objekte.Mahnen
{
    public class MahntextPosition
    {
        public int AdresseX;
        public int KundennummerX;
        public int DatumX;
        public int BlockX;
        public int SeitenkopfX;
        public int SeitenfussX;

        public int AdresseY;
        public int KundennummerY;
        public int DatumY;
        public int BlockY;
        public int SeitenkopfY;
        public int SeitenfussY;

        public bool Firmenpapier;
    }
}
