/*
 * Plain pair of a Kuerzel string and a Buchungstext string, without behaviour.
 */
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    public class KuerzelAutotext
    {
        public string Kuerzel;
        public string Buchungstext;
    }
}
