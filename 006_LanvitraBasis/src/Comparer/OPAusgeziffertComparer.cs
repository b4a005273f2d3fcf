/*
 * Orders OP items by their m_bIsPayed flag alone: unpaid items come before paid ones, and two
 * items with the same flag compare equal.
 */
using System.Collections.Generic;

namespace Lanvitra.Basis.Comparer;

/// <summary>
/// vergleicht zwei buchungen für die Anzeige
/// </summary>
public class OPAusgeziffertComparer : IComparer<Objekte.OPWesen.OP>
{
    /// <summary>
    /// Both arguments must be non-null, since the flags are read without a check.
    /// </summary>
    public int Compare(Lanvitra.Basis.Objekte.OPWesen.OP x, Lanvitra.Basis.Objekte.OPWesen.OP y)
    {
        //
        //  maximal verschlechterter zustand a > b
        //
        
        if (y.m_bIsPayed == true && x.m_bIsPayed == false)
            return -1;

        if (y.m_bIsPayed == false && x.m_bIsPayed == true)
            return 1;

        if (y.m_bIsPayed == true && x.m_bIsPayed == true)
            return 0;

        if (y.m_bIsPayed == false && x.m_bIsPayed == false)
            return 0;

        return 0;
    }
}
