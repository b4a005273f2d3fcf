
namespace Lanvitra.Basis
{
    /// <summary>
    /// What the booking screens write besides the bookings: the account locks of a pool.
    /// </summary>
    public abstract partial class DatabaseBridge
    {
        /// <summary>Records that the pool uses the finance account in its month (KontoLocks).</summary>
        public abstract void InsertKontoLock(int iPoolID, int iMonat, int iKonto);
    }
}
