using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Stammdaten
{
    /// <summary>
    /// contains the functionality to correct the names of imported persons in the stammdaten import
    /// </summary>
    public static class StammdatenImportNameOptions
    {
        /// <summary>
        /// corrent the saved name1 and name2 for personen if the AppContext.Context.AdminOptions send information to do it 
        /// </summary>
        /// <param name="hPersKonto"></param>
        public static void Apply(PersonenKonto hPersKonto)
        {
            if (hPersKonto == null)
            {
                return;
            }

            // Swap runs before merging, so with both options on the result is "Name2 Name1".
            if (AppContext.Context.AdminOptions.StammdatenImportChangeName1Name2)
            {
                string strHelp = hPersKonto.Name1;
                hPersKonto.Name1 = hPersKonto.Name2;
                hPersKonto.Name2 = strHelp;
            }

            if (AppContext.Context.AdminOptions.StammdatenImportName1Name2ToName1)
            {
                const string strSep = " ";
                string strHelp = (hPersKonto.Name1 + strSep + hPersKonto.Name2).Trim();
                hPersKonto.Name1 = strHelp;
                hPersKonto.Name2 = string.Empty;
            }
        }
    }
}
