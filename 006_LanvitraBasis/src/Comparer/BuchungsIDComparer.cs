/*
 * Sorts bookings with PoolID -1 ahead of all others and orders the rest by ascending ID; any
 * exception while comparing makes the pair compare equal.
 */
using System;
using System.Collections.Generic;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Comparer;

/// <summary>
/// vergleicht zwei buchungen für die Anzeige
/// </summary>
public class BuchungsIDComparer<T> : IComparer<T>
{
    public virtual int Compare(T x, T y )
    {
        //
        //  maximal verschlechterter zustand a > b
        //
        try
        {
            if (((x as Buchung).PoolID != -1) && ((y as Buchung).PoolID == -1))
            {
                return 1;
            }
            if (((x as Buchung).PoolID == -1) && ((y as Buchung).PoolID != -1))
            {
                return -1;
            }
            // Example: IDs 5 and 9 with the same PoolID state give a negative result, so 5 comes
            // first.
            return (x as Buchung).ID.CompareTo((y as Buchung).ID);
        }
        catch(Exception)
        {
            // A null or non-Buchung argument throws on member access and ends up here.
            return 0;
        }
    }
}
