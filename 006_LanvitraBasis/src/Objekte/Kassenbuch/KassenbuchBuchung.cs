using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Objekte.Kassenbuch
{
    /// <summary>
    /// An entry of the cash book (table KassenbuchBuchung in Kassenbuch.db3): the running number
    /// of the cash account, date, amount, the balance after it, the pool booking it belongs to,
    /// who created or deleted it, its receipts and its change history.
    /// </summary>
    public class KassenbuchBuchung
    {
        public int ID { get; set; }
        public int PoolBuchungID { get; set; }
        /// <summary>Sachkonto of the cash account.</summary>
        public int Kasse { get; set; }
        public int KassenLfdNr { get; set; }
        public DateTime Datum { get; set; }
        public decimal Betrag { get; set; }
        public decimal Bestand { get; set; }
        public string Buchungstext { get; set; }
        public string AngelegtVon { get; set; }
        public DateTime AngelegtUm { get; set; }
        public string GeloeschtVon { get; set; }
        public DateTime? GeloeschtUm { get; set; }
        public List<string> Belege { get; set; }
        public LinkedList<KassenbuchHistory> History { get; set; }

        public KassenbuchBuchung()
        {
            Belege = new List<string>();
            History = new LinkedList<KassenbuchHistory>();
        }

        public int Year
        {
            get { return Datum.Year; }
        }

        public int Month
        {
            get { return Datum.Month; }
        }

        public bool IstGeloescht
        {
            get { return GeloeschtUm.HasValue; }
        }
    }
}
