/*
 * Plain record: an optional Betrag plus Kostenstelle and Kostentraeger ids.
 */
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    public class Kostenverteilung
    {
        public decimal? Betrag;
        public long Kostenstelle;
        public long Kostentraeger;
    }
}
