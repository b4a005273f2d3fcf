/*
 * Plain holder of seven public string fields, all null until a caller sets them.
 */
using Lanvitra.Basis;

namespace Lanvitra.Basis.Objekte
{
    public class Office
    {
        public string Name1;
        public string Name2;
        public string Strasse;
        public string PLZ;
        public string Ort;
        public string Vorwahl;
        public string Telefon;
    }
}
