using System;

namespace Lanvitra.Basis.Objekte
{
    /// <summary>
    /// Client (Mandant) master record: address from the ledger's MANDANT table, branch name from
    /// FIL_D24, OfficeID and D24ID from the pool options (filled by DBContext.GetMandant).
    /// </summary>
    public class Mandant
    {
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string LK { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string USTID { get; set; }
        public string Kurzname { get; set; }
        public string AlphaSortierung { get; set; }
        public string D24FilialName { get; set; }
        public int D24ID { get; set; }
        public int FiBuID { get; set; }
        public int OfficeID { get; set; }

        public Mandant()
        {
        }

        /// <summary>
        /// Name shown for the client: Name1 and Name2 joined by a blank; the short name when both
        /// are empty.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string strName = ((Name1 ?? string.Empty) + " " + (Name2 ?? string.Empty)).Trim();
                if (string.IsNullOrEmpty(strName))
                    strName = Kurzname ?? string.Empty;
                return strName;
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
