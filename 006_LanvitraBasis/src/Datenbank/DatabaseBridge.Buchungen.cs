using System;
using Lanvitra.Basis.Objekte.Kassenbuch;

namespace Lanvitra.Basis
{
    /// <summary>
    /// What the booking screens write besides the bookings: the account locks of a pool and the
    /// entries of the cash book.
    /// </summary>
    public abstract partial class DatabaseBridge
    {
        /// <summary>Records that the pool uses the finance account in its month (KontoLocks).</summary>
        public abstract void InsertKontoLock(int iPoolID, int iMonat, int iKonto);

        /// <summary>Writes a cash-book entry: a new one (ID 0) gets its ID, an existing one is updated.</summary>
        public abstract void WriteKassenbuchBuchung(KassenbuchBuchung hEntry);

        /// <summary>Marks the cash-book entry of a pool booking as deleted (it stays in the cash book).</summary>
        public abstract void MarkKassenbuchBuchungGeloescht(int iPoolBuchungID, DateTime dtGeloeschtUm, string strGeloeschtVon);
    }
}
