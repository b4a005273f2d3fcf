using System.Collections.Generic;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis
{
    /// <summary>
    /// Storing the changes the open-item dialogs make to an item.
    /// </summary>
    public abstract partial class DatabaseBridge
    {
        /// <summary>
        /// Stores the changed data of one item (document number, dates, discount, text, status,
        /// dunning dates, memo): a ledger item in the master-data pool's changes, a pool item with
        /// its pool booking, a merged item in its own row.
        /// </summary>
        public abstract void SaveOPUpdates(OP hOP);

        /// <summary>
        /// Replaces the item by its parts: each part is stored as a split of the item with its
        /// own split number, amount, due dates, text and memo (the parts of a merged item become
        /// merged items).
        /// </summary>
        public abstract void SaveOPSplits(OP hOP, List<OPSplit> listSplits);
    }
}
