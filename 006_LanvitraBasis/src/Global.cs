using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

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
        /// The file with the program's strings next to the program (Erfassung.Start checks it).
        /// </summary>
        public const string StringsFile = "strings.dll";

        private static ResourceManager s_hStrings;

        /// <summary>
        /// The resource manager of the program strings in strings.dll (next to the program, else
        /// next to this assembly); null when the file is missing.
        /// </summary>
        public static ResourceManager LoadStrings()
        {
            if (s_hStrings == null)
            {
                foreach (string strFolder in new[] { Application.StartupPath, Path.GetDirectoryName(typeof(Global).Assembly.Location) })
                {
                    string strFile = Path.Combine(strFolder ?? string.Empty, StringsFile);
                    if (File.Exists(strFile))
                    {
                        s_hStrings = new ResourceManager("Lanvitra.Basis.Resources.Res_DE", Assembly.LoadFrom(strFile));
                        break;
                    }
                }
            }
            return s_hStrings;
        }

        /// <summary>
        /// The resource manager of the program strings: the context's one once it is set, else
        /// the one of strings.dll.
        /// </summary>
        private static ResourceManager Manager
        {
            get
            {
                if (AppContext.Context != null && AppContext.Context.ResManager != null)
                    return AppContext.Context.ResManager;
                return LoadStrings();
            }
        }

        public static string RES(string strKey)
        {
            if (string.IsNullOrEmpty(strKey))
                return strKey;

            string strText = null;
            ResourceManager hManager = Manager;
            try
            {
                if (hManager != null)
                    strText = hManager.GetString(strKey, Lanvitra.Basis.Resources.Res_DE.Culture);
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
