/*
 * Ledger account that adds a name, tax and posting flags, and a VAZeile number to Konto, with no
 * logic beyond ToString.
 */
namespace Lanvitra.Basis.Objekte.Konten
{
    public class Sachkonto : Konto
    {
        public string Name { get; set; }

        public bool IstAnlagenkonto;
        public char Steuerendung;
        public bool IstMwStNichtVorsteuer;
        public bool IstBruttoNichtNetto;
        public bool SteuerEditierbar;
        public bool HatKostenstellen;

        public bool IstEUKonto;
        public bool Ist13b;
        public bool IstPara19;

        public int VAZeile;

        /// <summary>
        /// Number and name, as the account lists show it.
        /// </summary>
        public override string ToString()
        {
            // A null Name gives only the ID. For example, ID 4400 yields "4400", because Trim
            // drops the trailing space.
            return (ID.ToString() + " " + (Name ?? string.Empty)).Trim();
        }
    }
}
