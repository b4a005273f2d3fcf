using System.ComponentModel;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.UI.Suchen
{
    /// <summary>
    /// Adds up the debit and credit amounts of the listed account-sheet bookings, separately for
    /// ledger bookings and for bookings still in a pool. Bookings against the opening-balance
    /// account (EBKonto) are left out, since the opening balance already holds them. The totals
    /// are left in the static fields.
    /// </summary>
    public class ParallelKontoblattForm
    {
        public static decimal decSaldoSoll;
        public static decimal decSaldoHaben;
        public static decimal decSaldoSollPool;
        public static decimal decSaldoHabenPool;

        public int EBKonto;
        public IBindingList bindingSource;

        public void StartSaldoCalc()
        {
            decimal decSoll = 0;
            decimal decHaben = 0;
            decimal decSollPool = 0;
            decimal decHabenPool = 0;

            if (bindingSource != null)
            {
                foreach (object hItem in bindingSource)
                {
                    KontoBuchung hBuchung = hItem as KontoBuchung;
                    if (hBuchung == null || hBuchung.IsDummy)
                        continue;
                    if (EBKonto > 0 && hBuchung.GegenKonto == EBKonto)
                        continue;

                    if (hBuchung.PoolID == -1)
                    {
                        decSoll += hBuchung.BetragSoll.GetValueOrDefault();
                        decHaben += hBuchung.BetragHaben.GetValueOrDefault();
                    }
                    else
                    {
                        decSollPool += hBuchung.BetragSoll.GetValueOrDefault();
                        decHabenPool += hBuchung.BetragHaben.GetValueOrDefault();
                    }
                }
            }

            decSaldoSoll = decSoll;
            decSaldoHaben = decHaben;
            decSaldoSollPool = decSollPool;
            decSaldoHabenPool = decHabenPool;
        }
    }
}
