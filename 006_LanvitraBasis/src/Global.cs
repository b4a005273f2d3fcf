using System;
using System.Resources;

namespace Lanvitra.Basis
{
    /// <summary>
    /// The program's string resources: RES(key) gives the German text of an IDS_ key, or the key
    /// itself when there is no text for it.
    /// </summary>
    public class Global
    {
        protected Global()
        {
        }

        /// <summary>
        /// The resource manager of the program strings: the context's one once it is set, else
        /// the one of this assembly.
        /// </summary>
        private static ResourceManager Manager
        {
            get
            {
                if (AppContext.Context != null && AppContext.Context.ResManager != null)
                    return AppContext.Context.ResManager;
                return Lanvitra.Basis.Resources.Res_DE.ResourceManager;
            }
        }

        public static string RES(string strKey)
        {
            if (string.IsNullOrEmpty(strKey))
                return strKey;

            string strText = null;
            try
            {
                strText = Manager.GetString(strKey, Lanvitra.Basis.Resources.Res_DE.Culture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return strText ?? strKey;
        }

        /// <summary>
        /// The text as a Crystal Reports formula string literal: in double quotes, a quote inside
        /// doubled ("a"b" gives "a""b").
        /// </summary>
        public static string MAKE_CRYSTAL_TEXT(string strText)
        {
            return "\"" + (strText ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}

namespace Basis.Resources
{
    /// <summary>
    /// The name some dialogs use for Lanvitra.Basis.Global (same class, no own strings).
    /// </summary>
    public class Global : Lanvitra.Basis.Global
    {
        protected Global()
        {
        }
    }
}
