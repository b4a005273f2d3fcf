/*
 * Booking text entry for a ledger account number, with a Position and Soll/Haben flags.
 */
namespace Lanvitra.Basis.Objekte.Konten
{
    public class SachkontoAutotext
    {
        public int Sachkonto;

        public int Position { get; set; }
        public string Buchungstext { get; set; }
        public bool Haben;
        public bool Soll;
    }
}
