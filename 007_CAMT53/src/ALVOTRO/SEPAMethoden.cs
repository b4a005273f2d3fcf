using System;
using System.Text;

namespace ALVOTRO
{
    /// <summary>
    /// Text helpers for SEPA data.
    /// </summary>
    public static class SEPAMethoden
    {
        /// <summary>
        /// Removes every character that is not a letter A-Z/a-z or a digit, so "DEUT DE FF-XXX"
        /// becomes "DEUTDEFFXXX".
        /// </summary>
        public static string RemoveSonderzeichen(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9'))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts a text to the SEPA character set (a-z A-Z 0-9 / - ? : ( ) . , ' + and blank):
        /// umlauts and ß are written out, &amp; becomes "+", any other character a blank; the result
        /// is trimmed and cut to maxLaenge characters.
        /// </summary>
        internal static string ToSEPAZeichensatz(string text, int maxLaenge)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                switch (c)
                {
                    case 'ä': sb.Append("ae"); break;
                    case 'ö': sb.Append("oe"); break;
                    case 'ü': sb.Append("ue"); break;
                    case 'Ä': sb.Append("Ae"); break;
                    case 'Ö': sb.Append("Oe"); break;
                    case 'Ü': sb.Append("Ue"); break;
                    case 'ß': sb.Append("ss"); break;
                    case '&': sb.Append('+'); break;
                    default:
                        if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || "/-?:().,'+ ".IndexOf(c) >= 0)
                        {
                            sb.Append(c);
                        }
                        else
                        {
                            sb.Append(' ');
                        }
                        break;
                }
            }
            string result = sb.ToString().Trim();
            return result.Length > maxLaenge ? result.Substring(0, maxLaenge).TrimEnd() : result;
        }
    }
}
