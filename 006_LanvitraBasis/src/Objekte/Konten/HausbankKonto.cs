using System;

namespace Lanvitra.Basis.Objekte.Konten
{
    /// <summary>
    /// A house bank of the client: its ledger account (Sachkonto), the interim account used for
    /// payments, bank data and the last cheque number and HBCI import.
    /// </summary>
    public class HausbankKonto
    {
        public int ID { get; set; }
        public int Sachkonto { get; set; }
        public int Interimskonto { get; set; }
        public string Bankname { get; set; }
        public string BLZ { get; set; }
        public string Kontonummer { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public int LastCheckNumber { get; set; }
        public DateTime? LastHBCIImport { get; set; }

        public HausbankKonto()
        {
        }

        /// <summary>
        /// Sachkonto and bank name, as the bank lists show it.
        /// </summary>
        public string DisplayName
        {
            get { return (Sachkonto.ToString() + " " + (Bankname ?? string.Empty)).Trim(); }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
