using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Web;

namespace Lanvitra.Basis
{
    /// <summary>
    /// The start of the program (login, client, main window), the pool list of the open client
    /// and the bug report.
    /// </summary>
    public partial class AppContext
    {
        /// <summary>
        /// The user's registry key of the program (below HKEY_CURRENT_USER).
        /// </summary>
        public const string RegistryPathUser = @"Software\LANRAVAN\LANVITRA";

        /// <summary>
        /// The script of the service server (Options.D24Server) that takes bug reports.
        /// </summary>
        public const string BugReportScript = "bugreport.php";

        /// <summary>
        /// The program after the checks of Erfassung.Start: the login window (client, user,
        /// password), then the client is opened and the main window runs until it is closed.
        /// The arguments ImportModeTEXT and KontoblattWithPool set those switches.
        /// </summary>
        public void StartFibu24Programm(string[] args)
        {
            ImportModeTEXT = args.Contains("ImportModeTEXT");
            KontoblattWithPool = args.Contains("KontoblattWithPool");
            ResManager = Global.LoadStrings();
            RegKeyUser = Registry.CurrentUser.CreateSubKey(RegistryPathUser);
            // The registry part of the options: the client and the user of the last login.
            Options = new Options(null);

            LinkedList<DatabaseBridge> listDatabases = AdoNetSQLiteDatabases();
            if (listDatabases.Count == 0)
            {
                MessageBoxEx.Show(Global.RES("IDS_NO_D24_DATA_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DatabaseBridge hDatabase;
            Bearbeiter hBearbeiter;
            using (LoginDialog hLogin = new LoginDialog(listDatabases))
            {
                if (hLogin.ShowDialog() != DialogResult.OK)
                    return;
                hDatabase = hLogin.SelectedDatabase;
                hBearbeiter = hLogin.SelectedBearbeiter;
            }

            if (!OpenMandant(hDatabase, hBearbeiter))
                return;
            if (CurrentBearbeiter.OptionCheckForDataOnStartup)
                CheckForDataOnline();

            if (UtilCol.TOCRAvailable()) OCRErfassung = new OCR.OCRErfassung();
            MainForm = new MainForm();
            MainForm.RestoreLastMenu();
            // The automatic import saved as running runs again from the start.
            if (Options.RunAutomaticImport)
            {
                AutomaticImportService = new System.Threading.Thread(ImportFilesFromDirectoryDelegate) { IsBackground = true, Priority = System.Threading.ThreadPriority.BelowNormal };
                AutomaticImportService.Start(true);
            }
            Application.Run(MainForm);
        }

        /// <summary>
        /// The client databases in the client folders of the program folder.
        /// </summary>
        private static LinkedList<DatabaseBridge> AdoNetSQLiteDatabases()
        {
            using (new WaitCursor())
                return Datenbank.Basis.AdoNetSQLite.GetBuchhaltungsDBsImpl();
        }

        /// <summary>
        /// Makes the client of the database and the logged-in user the context: database schema
        /// brought up to date, client, options, chart of accounts, users, the last pool.
        /// </summary>
        public bool OpenMandant(DatabaseBridge hDatabase, Bearbeiter hBearbeiter)
        {
            using (new WaitCursor())
            {
                ResetProgramState();
                DBContext = hDatabase;

                if ((!hDatabase.IsDBVersionUpToDate() && !hDatabase.ReorganizeDB())
                    || (!hDatabase.IsKDBVersionUpToDate() && !hDatabase.ReorganizeKassenDB()))
                {
                    MessageBoxEx.Show(Global.RES("IDS_REORGAIZATION_IO_ERROR"), Global.RES("IDS_DB_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Mandant = hDatabase.GetMandant();
                Options = new Options(hDatabase.GetApplicationOptions());
                AdminOptions = hDatabase.GetAdminOptions();
                KtoRahmen = hDatabase.GetKontenrahmen();
                BearbeiterList = hDatabase.GetBearbeiter();
                CurrentBearbeiter = BearbeiterList.FirstOrDefault(b => b.Kuerzel == hBearbeiter.Kuerzel) ?? hBearbeiter;
                int iStammdatenPoolID = hDatabase.GetCurrentStammdatenPoolID();
                CurrentStammdatenPoolID = iStammdatenPoolID == -1 ? hDatabase.CreateStammdatenPool() : iStammdatenPoolID;

                Options.LastLogedInUser = CurrentBearbeiter.Kuerzel;
                Options.LastUsedMandantDB = hDatabase.MandantPath;
                Options.SaveRegistryOptions();

                if (CurrentBearbeiter.OptionOpenLastPoolOnStart)
                    CurrentPool = GetLastPool(CurrentBearbeiter);
            }
            return true;
        }

        /// <summary>
        /// The open pool the user worked on last; null when there is none.
        /// </summary>
        private Pool GetLastPool(Bearbeiter hBearbeiter)
        {
            return Pools
                .Where(p => p.GesendetUm == null && p.GeschlossenUm == null && p.BearbeitetVon == hBearbeiter.Kuerzel
                    && (p.PoolType == PoolType.Normal || p.PoolType == PoolType.ARPool || p.PoolType == PoolType.ERPool || p.PoolType == PoolType.BankPool))
                .OrderByDescending(p => p.BearbeitetUm)
                .FirstOrDefault();
        }

        /// <summary>
        /// The pools of the client from the database; the open pool and the pre-scan pool keep
        /// their objects, the open pool with its booking count read anew like the others'.
        /// </summary>
        private LinkedList<Pool> ReadPools()
        {
            LinkedList<Pool> listPools = new LinkedList<Pool>();
            if (DBContext == null)
                return listPools;

            foreach (Pool hPool in DBContext.GetPools())
            {
                if (CurrentPool != null && CurrentPool.ID == hPool.ID)
                {
                    CurrentPool.UpdateBuchAnzahlAndOCR();
                    listPools.AddLast(CurrentPool);
                }
                else if (CurrentPreScanPool != null && CurrentPreScanPool.ID == hPool.ID)
                    listPools.AddLast(CurrentPreScanPool);
                else
                    listPools.AddLast(hPool);
            }
            return listPools;
        }

        /// <summary>
        /// The ledger export has at least the version the GoBD cash book needs (2018.01).
        /// </summary>
        public bool IsFibuNeededVersion()
        {
            string strVersion = DBContext == null ? null : DBContext.GetFibuVersion();
            decimal decVersion;
            if (string.IsNullOrEmpty(strVersion) || !decimal.TryParse(strVersion, NumberStyles.Number, CultureInfo.InvariantCulture, out decVersion))
                return false;
            return decVersion >= 2018.01m;
        }

        /// <summary>
        /// Sends the log and the screenshot to the service as a bug report, after asking the user;
        /// bShowErrorText: after an error (the question names the error), else from the help menu.
        /// </summary>
        public static void SendBugReport(bool bShowErrorText)
        {
            if (Context.Options == null)
                return;

            string strQuestion = Global.RES(bShowErrorText ? "IDS_BUG_REPORT_INFO" : "IDS_STARTING_BUG_REPORT");
            if (MessageBoxEx.Show(strQuestion, Global.RES("IDS_BUGREPORT_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            ProgressThreadDialog.StartProgressThreadDialog(1, false, false, SendBugReportDelegate);
            if (ProgressThreadDialog.Status == ProgressThreadDialog.ProgressThreadStatus.Done && (bool)ProgressThreadDialog.ReturnValue)
                MessageBoxEx.Show(Global.RES("IDS_THANKS"), Global.RES("IDS_BUGREPORT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBoxEx.Show(Global.RES("IDS_SERVER_ERROR"), Global.RES("IDS_BUGREPORT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Packs the log folder's log and screenshot into a zip file and posts it with the client
        /// and the user to the service server.
        /// </summary>
        private static object SendBugReportDelegate(object[] none)
        {
            ProgressThreadDialog.RaiseUpdateProgress(0, Global.RES("IDS_CREATING_BUGREPORT_TASK"), 0);
            string strZip = UtilCol.GetTempPath() + "~bugreport" + Guid.NewGuid().ToString("N") + ".zip";
            try
            {
                using (ZipArchive hZip = ZipFile.Open(strZip, ZipArchiveMode.Create))
                {
                    foreach (string strFile in new[] { UtilCol.Log.FileName, Path.Combine(UtilCol.Log.Path, "screenshot.jpg") })
                    {
                        if (File.Exists(strFile))
                            hZip.CreateEntryFromFile(strFile, Path.GetFileName(strFile));
                    }
                }

                ProgressThreadDialog.RaiseUpdateProgress(0, Global.RES("IDS_UPLOAD_BUGREPORT_TASK"), 50);
                using (HttpFormPoster hPoster = new HttpFormPoster(Context.GetServiceURL(BugReportScript)))
                {
                    hPoster.AddValue("officeid", Context.Options.OfficeID ?? string.Empty);
                    hPoster.AddValue("mandantid", Context.Mandant == null ? string.Empty : Context.Mandant.D24ID.ToString());
                    hPoster.AddValue("user", Context.CurrentBearbeiter == null ? string.Empty : Context.CurrentBearbeiter.Kuerzel);
                    hPoster.AddValue("version", Context.GetCurrentVersion());
                    hPoster.AddBinary(File.ReadAllBytes(strZip), "bugreport");
                    using (HttpWebResponse hResponse = hPoster.GetResponse())
                    {
                        if (hResponse.StatusCode != HttpStatusCode.OK)
                            return false;
                    }
                }
                ProgressThreadDialog.RaiseUpdateProgress(0, 100);
                return true;
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                return false;
            }
            finally
            {
                UtilCol.DeleteFile(strZip, true);
            }
        }
    }
}
