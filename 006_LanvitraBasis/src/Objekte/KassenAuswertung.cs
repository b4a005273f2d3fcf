/*
 * Extends Auswertung with one public integer field, KasseKonto, starting at zero.
 */
namespace Lanvitra.Basis.Objekte
{
    public class KassenAuswertung : Auswertung
    {
        public int KasseKonto = 0;
    }
}
