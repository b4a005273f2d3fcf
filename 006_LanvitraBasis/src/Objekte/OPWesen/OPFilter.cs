using System;
using System.Linq;
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// A saved filter of an open-item list: account range, amount and due-date ranges, dunning
    /// levels, status, payment types and house banks. A null array means no restriction.
    /// </summary>
    public class OPFilter
    {
        public int? ID { get; set; }
        public string Name { get; set; }
        public bool DebitorNotKreditor { get; set; }
        public int? FromKonto { get; set; }
        public int? ToKonto { get; set; }
        public decimal? MinAmount { get; set; }
        public decimal? MaxAmount { get; set; }
        public DateTime? MinFaelligBrutto { get; set; }
        public DateTime? MaxFaelligBrutto { get; set; }
        public DateTime? MinFaelligSkonto { get; set; }
        public DateTime? MaxFaelligSkonto { get; set; }
        public bool ShowDomicile { get; set; }
        public bool ShowForeign { get; set; }
        public bool ShowMahnstufe0 { get; set; }
        public bool ShowMahnstufe1 { get; set; }
        public bool ShowMahnstufe2 { get; set; }
        public bool ShowMahnstufe3 { get; set; }
        public bool FilterNegativeSums { get; set; }
        public OPStatusEnum[] Status { get; set; }
        public bool StatusFilterIsInclusive { get; set; }
        public Zahlungsart[] Zahlungsarten { get; set; }
        public int[] Hausbanken { get; set; }

        public OPFilter()
        {
            ShowDomicile = true;
            ShowForeign = true;
            ShowMahnstufe0 = true;
            ShowMahnstufe1 = true;
            ShowMahnstufe2 = true;
            ShowMahnstufe3 = true;
        }

        /// <summary>
        /// True when the payment type passes the filter (no payment-type list passes all).
        /// </summary>
        public bool CheckZahlungsart(Zahlungsart zahlungsart)
        {
            return Zahlungsarten == null || Zahlungsarten.Contains(zahlungsart);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
