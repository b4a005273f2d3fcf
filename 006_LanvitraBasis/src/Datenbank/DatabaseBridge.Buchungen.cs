using System.Collections.Generic;

namespace Lanvitra.Basis
{
    /// <summary>
    /// What the booking screens write besides the bookings: the account locks of a pool; and the
    /// bookings the text recognition waits for.
    /// </summary>
    public abstract partial class DatabaseBridge
    {
        /// <summary>Records that the pool uses the finance account in its month (KontoLocks).</summary>
        public abstract void InsertKontoLock(int iPoolID, int iMonat, int iKonto);

        /// <summary>The bookings of unsent pools whose receipts wait for the text recognition (OCRStatus 0).</summary>
        public abstract List<int> GetOCRWartendeBuchungen();
    }
}
