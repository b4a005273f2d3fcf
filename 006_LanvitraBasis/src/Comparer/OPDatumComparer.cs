/*
 * Orders OP items newest date first, because y's date is compared against x's. Items with the same
 * date are ordered by Belegnummer, with shorter numbers first and equal lengths in descending
 * string order.
 */
using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Comparer
{
    /// <summary>
    /// vergleicht zwei buchungen für die Anzeige
    /// </summary>
    public class OPDatumComparer : IComparer<Objekte.OPWesen.OP>
    {
        /// <summary>
        /// Both dates must have a value and both Belegnummern must be set, as Value and Length are
        /// read without a check.
        /// </summary>
        public int Compare(Lanvitra.Basis.Objekte.OPWesen.OP x, Lanvitra.Basis.Objekte.OPWesen.OP y)
        {
            //
            //  maximal verschlechterter zustand a > b
            //
            int iret = DateTime.Compare(y.m_dtDate.Value, x.m_dtDate.Value);

            if (iret == 0)
            {
                // Example: on the same date, "12" comes before "123", and "45" comes before "12".
                if (y.m_strBelegNumber.Length > x.m_strBelegNumber.Length)
                {
                    return -1;
                }
                else
                {
                    if (y.m_strBelegNumber.Length < x.m_strBelegNumber.Length)
                    {
                        return 1;
                    }
                    else
                    {
                        if (y.m_strBelegNumber.Length == x.m_strBelegNumber.Length)
                        {
                            return string.Compare(y.m_strBelegNumber, x.m_strBelegNumber);
                        }
                    }
                }
            }
            return iret;
        }
    }
}
