using System.Collections.Generic;

namespace Lanvitra.Basis.Importe.Stammdaten
{
    /// <summary>
    /// The countries of the SEPA area: their ISO codes, and the older vehicle codes the master
    /// data exports still carry (D, A, CH, …).
    /// </summary>
    public static class SepaLaenderliste
    {
        private static readonly string[] s_aISO =
        {
            "AD", "AT", "BE", "BG", "CH", "CY", "CZ", "DE", "DK", "EE", "ES", "FI", "FR", "GB", "GR", "HR", "HU", "IE",
            "IS", "IT", "LI", "LT", "LU", "LV", "MC", "MT", "NL", "NO", "PL", "PT", "RO", "SE", "SI", "SK", "SM", "VA"
        };

        private static readonly Dictionary<string, string> s_mapKfz = new Dictionary<string, string>
        {
            { "D", "DE" }, { "A", "AT" }, { "B", "BE" }, { "F", "FR" }, { "I", "IT" }, { "L", "LU" }, { "E", "ES" },
            { "P", "PT" }, { "IRL", "IE" }, { "FL", "LI" }, { "S", "SE" }, { "N", "NO" }, { "FIN", "FI" }, { "SF", "FI" },
            { "H", "HU" }, { "SLO", "SI" }, { "EST", "EE" }, { "M", "MT" }, { "RSM", "SM" }, { "V", "VA" }, { "AND", "AD" },
            { "UK", "GB" }
        };

        /// <summary>
        /// The ISO code of a SEPA country (ISO or vehicle code, any case, blanks ignored); null when
        /// the text names none.
        /// </summary>
        public static string NormalizeCountryCode(string strCode)
        {
            if (string.IsNullOrWhiteSpace(strCode))
                return null;
            string str = strCode.Trim().ToUpperInvariant();
            if (System.Array.IndexOf(s_aISO, str) >= 0)
                return str;
            string strISO;
            return s_mapKfz.TryGetValue(str, out strISO) ? strISO : null;
        }
    }
}
