/*
 * Holds account classes and the number lengths for ledger and personal accounts as public fields
 * with no logic.
 */
namespace Lanvitra.Basis.Objekte.Konten
{
    public class Kontenrahmen
    {
        public int m_iErloesKlasse;
        public int m_iKostenKlasse1;
        public int m_iKostenKlasse2;
        public int m_iKostenKlasse3;
        public int m_iKostenKlasse4;
        public int m_iKostenKlasse5;
        public int m_iWarenKlasse;
        public int m_iSachkontoLength;
        public int m_iPersonenkontoLength;
        public bool KonjunkturPaketUmstellungWaren;        
    }
}
