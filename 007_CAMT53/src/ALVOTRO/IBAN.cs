using System;
using System.Collections.Generic;
using System.Text;

namespace ALVOTRO
{
    /// <summary>
    /// Checks of an IBAN (ISO 13616): country code, length of the country, check digits by mod 97.
    /// </summary>
    public static class IBAN
    {
        /// <summary>
        /// Länder, die IBANs vergeben, mit der Länge ihrer IBAN.
        /// </summary>
        private static readonly Dictionary<string, int> m_dictLaenderLaenge = new Dictionary<string, int>
        {
            { "AD", 24 }, { "AE", 23 }, { "AL", 28 }, { "AT", 20 }, { "AZ", 28 }, { "BA", 20 }, { "BE", 16 },
            { "BG", 22 }, { "BH", 22 }, { "BR", 29 }, { "BY", 28 }, { "CH", 21 }, { "CR", 22 }, { "CY", 28 },
            { "CZ", 24 }, { "DE", 22 }, { "DK", 18 }, { "DO", 28 }, { "EE", 20 }, { "EG", 29 }, { "ES", 24 },
            { "FI", 18 }, { "FO", 18 }, { "FR", 27 }, { "GB", 22 }, { "GE", 22 }, { "GI", 23 }, { "GL", 18 },
            { "GR", 27 }, { "GT", 28 }, { "HR", 21 }, { "HU", 28 }, { "IE", 22 }, { "IL", 23 }, { "IQ", 23 },
            { "IS", 26 }, { "IT", 27 }, { "JO", 30 }, { "KW", 30 }, { "KZ", 20 }, { "LB", 28 }, { "LC", 32 },
            { "LI", 21 }, { "LT", 20 }, { "LU", 20 }, { "LV", 21 }, { "MC", 27 }, { "MD", 24 }, { "ME", 22 },
            { "MK", 19 }, { "MR", 27 }, { "MT", 31 }, { "MU", 30 }, { "NL", 18 }, { "NO", 15 }, { "PK", 24 },
            { "PL", 28 }, { "PS", 29 }, { "PT", 25 }, { "QA", 29 }, { "RO", 24 }, { "RS", 22 }, { "SA", 24 },
            { "SC", 31 }, { "SE", 24 }, { "SI", 19 }, { "SK", 24 }, { "SM", 27 }, { "ST", 25 }, { "SV", 28 },
            { "TL", 23 }, { "TN", 24 }, { "TR", 26 }, { "UA", 29 }, { "VA", 22 }, { "VG", 24 }, { "XK", 20 },
        };

        /// <summary>
        /// True when the text is a valid IBAN. Blanks are ignored and letters may be lower case,
        /// so "de89 3704 0044 0532 0130 00" passes.
        /// </summary>
        public static bool IsIBAN(string iban)
        {
            if (string.IsNullOrWhiteSpace(iban))
            {
                return false;
            }
            string test = iban.Replace(" ", "").ToUpperInvariant();
            if (test.Length < 5)
            {
                return false;
            }
            string land = test.Substring(0, 2);
            if (!ISLaendercode(land) || !IsNumeric(test.Substring(2, 2)))
            {
                return false;
            }
            if (test.Length != m_dictLaenderLaenge[land])
            {
                return false;
            }
            foreach (char c in test)
            {
                if (!((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')))
                {
                    return false;
                }
            }
            // Die ersten vier Stellen wandern ans Ende; der Rest der Division durch 97 muss 1 sein.
            return Modulo97(CleanerCharToNum(test.Substring(4) + test.Substring(0, 4))) == 1;
        }

        /// <summary>
        /// True when the text is not empty and holds digits only.
        /// </summary>
        public static bool IsNumeric(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the two letters are the code of a country that issues IBANs.
        /// </summary>
        public static bool ISLaendercode(string land)
        {
            return land != null && land.Length == 2 && m_dictLaenderLaenge.ContainsKey(land.ToUpperInvariant());
        }

        /// <summary>
        /// Replaces each letter by its number for the mod-97 check (A = 10 … Z = 35), keeps digits
        /// and drops every other character: "DE00" becomes "131400".
        /// </summary>
        public static string CleanerCharToNum(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.ToUpperInvariant())
            {
                if (c >= '0' && c <= '9')
                {
                    sb.Append(c);
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    sb.Append((c - 'A' + 10).ToString());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rest einer beliebig langen Ziffernfolge bei Division durch 97.
        /// </summary>
        private static int Modulo97(string ziffern)
        {
            int rest = 0;
            foreach (char c in ziffern)
            {
                rest = (rest * 10 + (c - '0')) % 97;
            }
            return rest;
        }
    }
}
