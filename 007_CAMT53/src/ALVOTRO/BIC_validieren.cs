/*
 * Treats a BIC as valid when it is not blank and, after SEPAMethoden.RemoveSonderzeichen, has 8 or
 * 11 characters; nothing else is checked.
 */
using System;

namespace ALVOTRO
{
    class BIC_validieren
    {
        public static bool ISBIC(string BIC, string name = "")
        {
            if (String.IsNullOrWhiteSpace(BIC))
            {
                return false;
            }
            string test = SEPAMethoden.RemoveSonderzeichen(BIC);
            if (test.Length != 8 && test.Length != 11)
            {
                return false;
            }

            return true;
        }

    }
}
