/*
 * Search result account with a name, place, balance and posting flags keyed by period string.
 */
using System.Collections.Generic;

namespace Lanvitra.Basis.Objekte.Konten
{
    public class SearchedKonto : Konto
    {
        public string KontoName { get; set; }
        public string OrtPLZ { get; set; }
        public Dictionary<string, bool> PeriodeBebucht;
        public string DisplayNameOrt
        {
            get
            {
                // A blank or whitespace-only OrtPLZ returns KontoName alone, with no trailing
                // space.
                if (string.IsNullOrWhiteSpace(OrtPLZ))
                {
                    return KontoName;
                }

                return KontoName + " " + OrtPLZ;
            }
        }
        public decimal KontoSaldo { get; set; }
    }
}
