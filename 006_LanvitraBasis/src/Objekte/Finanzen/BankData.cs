using System;

namespace Lanvitra.Basis.Objekte.Finanzen
{
    /// <summary>
    /// One bank of the Bundesbank bank-code file (table BankData), as listed by the bank search.
    /// </summary>
    public class BankData
    {
        public string BLZ { get; set; }
        public string Name { get; set; }
        public string Kurzname { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string BIC { get; set; }

        public BankData()
        {
        }
    }
}
