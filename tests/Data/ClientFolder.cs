using System;
using System.IO;
using System.Linq;
using Lanvitra.Basis;
using AppContext = Lanvitra.Basis.AppContext;
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Optionen;
using Microsoft.Win32;
using Xunit;

namespace Lanvitra.Tests.Data
{
    /// <summary>
    /// Tests that use AppContext.Context (one per process) run one after the other.
    /// </summary>
    [CollectionDefinition(ClientFolder.Collection, DisableParallelization = true)]
    public class ClientFolderCollection
    {
    }

    /// <summary>
    /// A temp program folder with the template databases (from the build output) and a client
    /// folder written by the ledger stand-in (stubs/Ledger) from a description (default
    /// Data/Mandant.txt), opened the way the program's start opens a client: AdoNetSQLite on the
    /// folder as AppContext.Context.DBContext, options, administrator options, chart of
    /// accounts, the client, the users of the ledger (UpdateUsers) with the first as current user
    /// and the open master-data pool. Dispose forgets all of it and deletes the folder.
    /// </summary>
    public sealed class ClientFolder : IDisposable
    {
        public const string Collection = "AppContext";

        private readonly string m_strRegistryKey;

        public string ProgramFolder { get; private set; }
        public string MandantFolder { get; private set; }
        public Ledger.LedgerClient Ledger { get; private set; }
        public AdoNetSQLite DB { get; private set; }

        public static string DescriptionFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Mandant.txt"); }
        }

        /// <summary>
        /// Makes the folders; with bOpen the client is opened into AppContext.Context.
        /// </summary>
        public ClientFolder(string strDescription = null, bool bOpen = true)
        {
            ProgramFolder = Path.Combine(Path.GetTempPath(), "lanvitra-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ProgramFolder);
            foreach (string strTemplate in new string[] { "emptyoptions.db3", "empty.db3", "emptykassenbuch.db3" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strTemplate), Path.Combine(ProgramFolder, strTemplate));

            Ledger = global::Ledger.LedgerClient.Parse(strDescription ?? File.ReadAllText(DescriptionFile));
            MandantFolder = Ledger.WriteExport(ProgramFolder);
            AdoNetFileDB.ProgramPath = ProgramFolder;

            m_strRegistryKey = @"Software\Lanvitra.Tests\" + Path.GetFileName(ProgramFolder);
            if (bOpen)
                Open();
        }

        /// <summary>
        /// Opens the client into AppContext.Context as the start does.
        /// </summary>
        public void Open()
        {
            AppContext ctx = AppContext.Context;
            ctx.ResetProgramState();
            ctx.RegKeyUser = Registry.CurrentUser.CreateSubKey(m_strRegistryKey);

            DB = new AdoNetSQLite(Ledger.Nummer.ToString());
            ctx.DBContext = DB;
            ctx.AdminOptions = DB.GetAdminOptions();
            ctx.KtoRahmen = DB.GetKontenrahmen();
            ctx.Options = new Options(DB.GetApplicationOptions());
            ctx.Mandant = DB.GetMandant();

            DB.UpdateUsers(ctx.Options.MandantID);
            ctx.BearbeiterList = DB.GetBearbeiter();
            ctx.CurrentBearbeiter = ctx.BearbeiterList.FirstOrDefault();

            int iStammdatenPool = DB.GetCurrentStammdatenPoolID();
            ctx.CurrentStammdatenPoolID = iStammdatenPool == -1 ? DB.CreateStammdatenPool() : iStammdatenPool;
        }

        public void Dispose()
        {
            AppContext ctx = AppContext.Context;
            ctx.ResetProgramState();
            ctx.DBContext = null;
            ctx.Options = null;
            ctx.AdminOptions = null;
            ctx.KtoRahmen = null;
            ctx.Mandant = null;
            ctx.CurrentBearbeiter = null;
            ctx.CurrentStammdatenPoolID = 0;
            if (ctx.RegKeyUser != null)
            {
                ctx.RegKeyUser.Close();
                ctx.RegKeyUser = null;
            }
            try
            {
                Registry.CurrentUser.DeleteSubKeyTree(m_strRegistryKey, false);
            }
            catch (Exception)
            {
            }
            AdoNetFileDB.ProgramPath = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try
            {
                Directory.Delete(ProgramFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
