using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Objekte.Konten
{
    /// <summary>
    /// A cash account (Kasse) of the client: its ledger account, last balance, last running
    /// cash-book number (also per year), the pool that locks it and the daily-cash settings.
    /// </summary>
    public class KasseKonto
    {
        public int ID { get; set; }
        public int Sachkonto { get; set; }
        public string Name { get; set; }
        public decimal? LastBestand { get; set; }
        public int LastNumber { get; set; }
        public DateTime? LastDate { get; set; }
        /// <summary>Last period (yyyymm) booked in this cash account.</summary>
        public int? LastPeriode { get; set; }
        public int? KassenPoolID { get; set; }
        public string KassenPoolName { get; set; }
        public int? KassenPoolNumber { get; set; }
        /// <summary>Last running cash-book number per (fiscal) year.</summary>
        public Dictionary<int, int> KassenbuchLaufNrYears { get; set; }
        /// <summary>First period (yyyymm) from which the cash account is kept as a daily cash.</summary>
        public int? TageskasseAbPeriode { get; set; }
        public string TageskasseBuchText { get; set; }
        public int? TageskasseGegenkonto { get; set; }

        public KasseKonto()
        {
            KassenbuchLaufNrYears = new Dictionary<int, int>();
        }

        public string DisplayName
        {
            get { return (Sachkonto.ToString() + " " + (Name ?? string.Empty)).Trim(); }
        }

        /// <summary>
        /// True when a running number is kept for the fiscal year of the period (yyyymm).
        /// </summary>
        public bool ContainsKassenBuchLaufNrYear(string strPeriode)
        {
            int iYear = AppContext.Context.GetAbwYearForPeriode(strPeriode) / 100;
            return KassenbuchLaufNrYears.ContainsKey(iYear);
        }

        /// <summary>
        /// True when the cash account is a daily cash in the given period (yyyymm).
        /// </summary>
        public bool IsTageskasse(int iMonat)
        {
            return TageskasseAbPeriode.HasValue && iMonat >= TageskasseAbPeriode.Value;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
