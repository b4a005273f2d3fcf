/*
 * Orders Kostenstelle objects by ascending ID, with null sorting before any non-null item and two
 * nulls counting as equal.
 */
using System.Collections.Generic;

namespace Lanvitra.Basis.Comparer;

/// <summary>
/// vergleicht zwei buchungen für die Anzeige
/// </summary>
public class KostenstellenComparer : IComparer<Objekte.Buchungen.Kostenstelle>
{
    public virtual int Compare(Lanvitra.Basis.Objekte.Buchungen.Kostenstelle x, Lanvitra.Basis.Objekte.Buchungen.Kostenstelle y)
    {

        //
        //  maximal verschlechterter zustand a > b
        //

        if (x == null)
        {
            if (y == null)
            {
                return 0;
            }
            else
            {
                // A null x against a real item is smaller, so nulls gather at the front.
                return -1;
            }
        }
        else
        {
            if (y == null)
            {
                return 1;
            }
            else
            {
                // Example: IDs 3 and 7 give -1, so 3 comes first; equal IDs give 0.
                if (x.ID > y.ID)
                    return 1;
                if (x.ID < y.ID)
                    return -1;
                else
                    return 0;
            }
        }
    }
}
