/*
 * Validates an identifier with an ISO 7064 mod 97 check. IsGläuberID strips spaces and checks
 * length, check digits and country code, then puts country and "00" behind the remaining
 * characters and lets Modulo compute the remainder of the numeric form.
 */
using System;

namespace ALVOTRO
{
    public class GläubigerID
    {
        public static bool IsGläuberID(string id)
        {
            string test = id.Replace(" ", "");
            if (test.Length > 35 || test.Length < 7)
            {
                return false;
            }
            string land = test.Substring(0, 2).ToUpper();
            string pruefzahl = test.Substring(2, 2).ToUpper();

            // The three characters after the check digits are skipped and take no part in the
            // check.
            string lizenzzahl = test.Substring(7).ToUpper();
            if (!IBAN.IsNumeric(pruefzahl))
            {
                return false;
            }
            if (!IBAN.ISLaendercode(land))
            {
                return false;
            }
            string a = IBAN.CleanerCharToNum(lizenzzahl + land + "00");
            try
            {
                // Example: a remainder of 70 requires check digits 28.
                if ((98 - Modulo(a, 97)) != int.Parse(pruefzahl))
                {
                    return false;
                }

            }
            catch (FormatException)
            {
                // Reached when int.Parse meets a character that is not a digit.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Long division on a digit string: digits join the carried remainder sRest until the value
        /// reaches iTeiler, so each parsed number stays small. Example "1234" mod 97: 123 leaves
        /// 26, then 264 leaves 70.
        /// </summary>
        static private int Modulo(string sModulus, int iTeiler)
        {
            int iZeiger1;
            int iZeiger2;
            int iTest;
            string sRest = "";
            string sResult = "";
            iZeiger1 = 0;
            iZeiger2 = 0;

            while (iZeiger2 <= sModulus.Length - 1)
            {
                iTest = int.Parse(sRest + sModulus.Substring(iZeiger1, iZeiger2 - iZeiger1 + 1));
                if ((iTest) >= iTeiler)
                {
                    int quotient = iTest / iTeiler;
                    int remainder = iTest - (quotient * iTeiler);

                    sRest = remainder.ToString();
                    sResult += quotient.ToString();

                    iZeiger1 = iZeiger2 + 1;
                    iZeiger2 = iZeiger1;
                }
                else
                {
                    if (sResult != "") sResult += "0";
                    iZeiger2++;
                }
            }
            if (iZeiger1 <= sModulus.Length) sRest += sModulus.Substring(iZeiger1);
            return int.Parse(sRest);
        }

    }
}
