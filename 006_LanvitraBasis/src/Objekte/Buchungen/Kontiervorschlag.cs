/*
 * Plain data holder for a Kontiervorschlag: position, Konto, PersKonto, KontoName, Buchungstext
 * and a ReadOnly flag.
 */
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    public class Kontiervorschlag
    {
        public bool ReadOnly;
        public int Position { get; set; }
        public int Konto { get; set; }
        public int PersKonto { get; set; }
        public string KontoName { get; set; }
        public string Buchungstext { get; set; }
    }
}
