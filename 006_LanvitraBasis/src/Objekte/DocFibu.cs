/*
 * Plain holder of public fields with no behaviour or defaults; year and month are strings, the
 * numbers integers.
 */
using System;

namespace Lanvitra.Basis.Objekte
{
    public class DocFibu
    {
        public string strYear;
        public string strMonth;
        public Int32 iBuchNummer;
        public bool bHauptdokument;
        public string strStatus;
        public Int32 iPoolBuchNummer;
        public int iPoolID;
    }

}
