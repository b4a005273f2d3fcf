using System.Collections.Generic;

namespace Lanvitra.Basis
{
    public abstract partial class DatabaseBridge
    {
        /// <summary>
        /// Stores the OCR keywords per account (the rows GetOCRSettings reads), replacing the
        /// stored ones.
        /// </summary>
        public abstract void SaveOCRSettings(Dictionary<int, Dictionary<string, string>> dictSettings);
    }
}
