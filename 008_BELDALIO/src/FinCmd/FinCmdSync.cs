using System.Collections.Specialized;
using Galvira.FinTS;
using Galvira.FinTS.Online;

namespace FinCmd
{
    /// <summary>
    /// Implements the SYNC command, which serves as a "keep alive" for HBCI dialogs.
    /// </summary>
    public class FinCmdSync : FinCmdBase
    {
        #region FinCmdBase Members

        /// <summary>
        /// There are no arguments of its own. The shared account arguments are still checked by the
        /// base Parse.
        /// </summary>
        protected override bool OnParse(string sAction, StringDictionary vsArgsDict)
        {
            // Fixed number of arguments - nothing to do
            return true;
        }

        protected override FinOrder OnCreateOrder(FinBanking aBanking, FinAcct aAcct)
        {
            // Sync DLL doesn't have an order - only a dialog running
            return null;
        }

        /// <summary>
        /// The override skips producing an account and sending an order. The dialog that is kept
        /// open is the whole effect, and 0 is always returned.
        /// </summary>
        public override int Execute(FinBanking aBanking)
        {
            // Do nothing and return OK
            return 0;
        }

        #endregion
    }
}
