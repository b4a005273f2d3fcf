using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Comparer;

/// <summary>
/// vergleicht zwei buchungen für die Sortierung im Kassenbuch
/// wird verwendet wenn der der Kassensaldo im Kasenbuch korrekt angezeigt werden soll
/// der indexwert ist entscheiden für die Sortierung im Kassenbuch
/// und der Kassensaldo wird immer für den index 0 angezeigt
/// überschreibt die list.Sort
/// </summary>
/// <typeparam name="T"></typeparam>
public class KassenBuchSortComparer<T> : Comparer<T>
{
    /// <summary>
    /// die Konto-Nr. des Kassenkonten welches verwendet werden soll
    /// Verwendung in dieser Methode zur Selektion auf welchem Konto der Kassenstand
    /// Bewegungsrichtung = Haben ist
    /// für eine Buchung die am ersten index = 0 stehen muss wird der betrag auf dem Kassenkonto = Haben 
    /// auf Soll geändert
    /// gilt für alle Kassenkonten
    /// </summary>
    private readonly int KassenKonto;

    /// <summary>
    /// The cash account number that HabenKonto is compared against in Compare.
    /// </summary>
    public KassenBuchSortComparer(int kasseKonto)
    {
        KassenKonto = kasseKonto;
    }

    public override int Compare(T x, T y)
    {
        try
        {
            // Bookings sort by Datum, oldest first. If an item is not a Buchung, or Datum or
            // Betrag is empty, the exception is caught and the pair counts as equal.
            int bret = (x as Lanvitra.Basis.Objekte.Buchungen.Buchung).Datum.Value.CompareTo((y as Lanvitra.Basis.Objekte.Buchungen.Buchung).Datum.Value);

            if (bret == 0)
            {
                //
                // wenn datum in der Buchung identisch dann den Betrag wie er auf der Kasse im Haben oder Soll geführt wird vergleichen
                // die Buchungen müssen immer einen Betrag für die Minusbuchung erhalten
                // normalerweise kommt der Betrag immer positiv aus der SQL DB ==> vereinfachte Vergleichbarkeit der Beträge
                // siehe beispiel:
                //
                // ID 9 von der Kassennummer 1000
                // haben-> soll
                //
                // 09.08.2011         -222,19          
                //                                     
                // 09.08.2011         -567,23          
                // Effekt: der Kassensaldo springt zwischendurch ins Plus
                //
                // man muss folgenden wert Vergleichen:
                //
                // 222,19 > 567,23 ==> Haben-> Soll ==> damit die zwischenzeitlichen Fehlbestände korrekt im Kassenbuch auf Kontostand 0 gerollt werden
                // differenzieren welche Art von Bewegung
                // und den Recherchierten Betrag dafür korrekt auf Soll oder Haben darstellen
                //
                //
                decimal lhsBetrag = (decimal)((x as Lanvitra.Basis.Objekte.Buchungen.Buchung).HabenKonto== this.KassenKonto ? Decimal.Negate((x as Lanvitra.Basis.Objekte.Buchungen.Buchung).Betrag.Value) : (x as Lanvitra.Basis.Objekte.Buchungen.Buchung).Betrag.Value);
                // An amount on the credit side of the cash account is negated, and all others stay
                // positive. Example on one date: an inflow of 100 gives +100 and an outflow of
                // 222,19 gives -222,19.
                decimal rhsBetrag = (decimal)((y as Lanvitra.Basis.Objekte.Buchungen.Buchung).HabenKonto == this.KassenKonto ? Decimal.Negate((y as Lanvitra.Basis.Objekte.Buchungen.Buchung).Betrag.Value) : (y as Lanvitra.Basis.Objekte.Buchungen.Buchung).Betrag.Value);

                // The higher value sorts first. So inflows come before outflows, and among
                // outflows -222,19 comes before -567,23, so the balance is lowered in smaller
                // steps first.
                if (lhsBetrag > rhsBetrag)
                    return -1;
                else
                    if (lhsBetrag == rhsBetrag)
                        return 0;
                    else
                        return 1;
            }
            return bret;
        }
        catch(Exception)
        {
            return 0;
        }

    }
}
