using System.Collections.Generic;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis
{
    public abstract partial class DatabaseBridge
    {
        /// <summary>
        /// Stores the OCR keywords per account (the rows GetOCRSettings reads), replacing the
        /// stored ones.
        /// </summary>
        public abstract void SaveOCRSettings(Dictionary<int, Dictionary<string, string>> dictSettings);

        /// <summary>The mail accounts of the D-Box mail import.</summary>
        public abstract List<EMailAccount> GetEMailAccounts();

        /// <summary>Stores the mail account (a new one gets its ID).</summary>
        public abstract void SaveEMailAccount(EMailAccount hAccount);
    }
}
