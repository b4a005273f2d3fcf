using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Objekte.Kassenbuch
{
    /// <summary>
    /// One change of a cash-book entry (table KassenbuchHistory in Kassenbuch.db3): old and new
    /// date, amount and receipts, who changed it, when and why.
    /// </summary>
    public class KassenbuchHistory
    {
        public int ID { get; set; }
        public int KassenbuchungID { get; set; }
        public DateTime? OldDatum { get; set; }
        public DateTime? NewDatum { get; set; }
        public decimal? OldBetrag { get; set; }
        public decimal? NewBetrag { get; set; }
        public List<string> OldBelege { get; set; }
        public List<string> NewBelege { get; set; }
        public string Grund { get; set; }
        public string GeaendertVon { get; set; }
        public DateTime GeaendertUm { get; set; }

        public KassenbuchHistory()
        {
            OldBelege = new List<string>();
            NewBelege = new List<string>();
        }
    }
}
