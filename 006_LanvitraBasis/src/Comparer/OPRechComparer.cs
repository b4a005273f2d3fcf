/*
 * Orders OP items by Belegnummer, with shorter numbers first and equal lengths in descending
 * string order, and equal numbers by date, newest first. A null Belegnummer or an empty date makes
 * the comparison throw.
 */
using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Comparer;

/// <summary>
/// vergleicht zwei buchungen für die Anzeige
/// </summary>
public class OPRechComparer : IComparer<Objekte.OPWesen.OP>
{
    public int Compare(Lanvitra.Basis.Objekte.OPWesen.OP x, Lanvitra.Basis.Objekte.OPWesen.OP y)
    {
        //
        //  maximal verschlechterter zustand a > b
        //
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
                    // Example: "0099" and "0100" have the same length, so "0100" sorts first.
                    int iret = string.Compare(y.m_strBelegNumber, x.m_strBelegNumber);

                    if (iret != 0)
                        return iret;
                    else
                        return DateTime.Compare(y.m_dtDate.Value, x.m_dtDate.Value);
                }
            }
        }
        return 0;
    }
}
