/*
 * Starts the desktop program and handles its process-wide failures. Erfassung is a lazily created
 * single instance whose Start sets the allowed TLS protocols, applies Windows Forms visual
 * settings, and checks that strings.dll exists and that the program folder is writable. Only then
 * does it pass the arguments on to AppContext.Context.StartFibu24Programm. Program's constructor
 * runs that start and disposes itself if Start throws. Program's static handlers for UI-thread
 * exceptions, unhandled exceptions and power-mode changes log through UtilCol, try to compact the
 * client's Pool.mdb for a few known database messages, and end the process with Environment.Exit
 * where the program cannot go on.
 */
using Lanravan.UI;
using Lanravan.Erfassung;
using Lanvitra.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanravan.Erfassung
{
    public sealed class Erfassung : ApplicationContext
    {
        /// <summary>
        /// Set on the first read of Instance and returned unchanged after that.
        /// </summary>
        private static Erfassung _instance;

        private Erfassung(Erfassung source)
        {
        }

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private Erfassung()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the finally block makes base.Dispose(true) run even if Cleanup
            // throws.
            if (disposing)
            {
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void Cleanup()
        {
        }

        public void Start(string[] args)
        {
            // The registry check decides whether Tls11 and Tls12 are allowed in addition to Tls;
            // if it fails, only Tls is enabled.
            if (this.CheckDotNET45Installed())
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            else
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string stringsFile = @"\strings.dll";
            // Without strings.dll the user is sent to the update and the process ends before any
            // other startup work.
            if (!File.Exists(Application.StartupPath + stringsFile))
            {
                string updateUrl = @"https://download.example/ProgramUpdate.exe";
                MessageBoxEx.Show("Die Datei strings.dll wurde nicht im Programmverzeichnis gefunden.\n" + ("Bitte spielen Sie das aktuelle Update erneut ein : \n" + updateUrl), "ERROR", MessageBoxIcon.Hand);
                Environment.Exit(0);
            }
            try
            {
                string file = @"\test.dat";
                // The file is removed first because FileMode.CreateNew throws if it already
                // exists, which would make a leftover file look like a failed write test.
                DeleteFile(Application.StartupPath + file);
                // Creating the file exclusively and closing it at once proves write access; an
                // UnauthorizedAccessException ends the program below, while other IO errors are
                // not caught here and reach the caller.
                File.Open(Application.StartupPath + file, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None).Close();
                DeleteFile(Application.StartupPath + file);
            }
            catch (UnauthorizedAccessException)
            {
                string caption = "ERROR";
                string hint = "Bitte wenden Sie sich an Ihren Systemadministrator und bitten ihn, \n";
                string rights = "Ihnen die erforderlichen Rechte zuzuteilen.";
                MessageBoxEx.Show("Sie haben auf den Programmordner keine Schreibrechte.\n" + (("Das Programm kann daher von Ihnen nicht ausgeführt werden.\n" + hint) + rights), caption, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }
            // Reached only after both startup checks have passed.
            AppContext.Context.StartFibu24Programm(args);
        }

        public static Erfassung Instance
        {
            get
            {
                // The object is created on the first access and then reused, so every caller gets
                // the same one.
                if (_instance == null)
                {
                    _instance = new Erfassung();
                }
                return _instance;
            }
        }

        public void DeleteFile(string file)
        {
            if (File.Exists(file))
            {
                try
                {
                    // The ReadOnly flag is cleared first because File.Delete refuses read-only
                    // files; setting Normal also removes any other attributes.
                    if ((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0)
                    {
                        File.SetAttributes(file, FileAttributes.Normal);
                    }
                }
                catch (Exception)
                {
                }
                // Failures are swallowed, so a missing, locked or protected file leaves this
                // method silently.
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CheckDotNET45Installed()
        {
            try
            {
                string key = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
                // Reads the 32-bit view of HKLM. A missing subkey makes OpenSubKey return null and
                // the call throw, which gives false. A missing Release value converts to 0, which
                // is below the threshold.
                if (Convert.ToInt32(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(key).GetValue("Release")) >= 0x5c615)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
namespace Lanravan.Erfassung
{
        public sealed class Program : ApplicationContext
        {
            [SecurityCritical]
            public Program(string[] args)
            {
                // Stays false if Start throws, so the finally block disposes the base context
                // before the exception goes on to the caller.
                bool started = false;
                try
                {
                    Erfassung.Instance.Start(args);
                    started = true;
                }
                finally
                {
                    if (!started)
                    {
                        base.Dispose(true);
                    }
                }
            }

            private void Cleanup()
            {
            }

            public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
            {
                try
                {
                    // Access violations, ArgumentExceptions with this exact message and
                    // Win32Exceptions with native code 0 are only logged with the flag false, and
                    // the program keeps running.
                    if (e.Exception is AccessViolationException)
                    {
                        UtilCol.LogException(e.Exception, false);
                        return;
                    }
                    if ((e.Exception is ArgumentException) && e.Exception.Message.Equals("Ungültiger Parameter."))
                    {
                        UtilCol.LogException(e.Exception, false);
                        return;
                    }
                    if ((e.Exception is Win32Exception) && ((e.Exception as Win32Exception).NativeErrorCode == 0))
                    {
                        UtilCol.LogException(e.Exception, false);
                        return;
                    }
                    // Every other exception is logged with the flag true and a screenshot is taken
                    // before the user sees anything.
                    UtilCol.LogException(e.Exception, true);
                    AppContext.CreateScreenshot();
                    try
                    {
                        // Only these three exact database messages lead to an attempt to repair
                        // the client's Pool.mdb.
                        if (e.Exception.Message.Equals("Kein zulässiges Lesezeichen.") || (e.Exception.Message.Equals("Datensatz ist gelöscht.") || e.Exception.Message.Contains("Anzahl der Dateisperrungen überschritten")))
                        {
                            MessageBoxEx.Show(Global.RES("IDS_UNEXPECTED_ERROR") + "LANVITRA versucht nun automatisch die Daten zu reparieren!", Global.RES("IDS_ERROR"));
                            string clientCode;
                            string mdbFile;
                            bool repaired;
                            using (WaitCursor cursor = new WaitCursor())
                            {
                                Mandant mandant = AppContext.Context.Mandant;
                                // Pads both IDs with zeros, so OfficeID 42 and D24ID 7 give
                                // "000420007"; this code is added to the failure message.
                                clientCode = string.Format("{0:D5}{1:D4}", mandant.OfficeID, mandant.D24ID);
                                mdbFile = AppContext.Context.MandantPath + @"\Pool.mdb";
                                // Compacts the database using the ".tmp" suffix; the stored pool
                                // failure is cleared only when this reports success.
                                repaired = UtilCol.CompaqAccessDB(mdbFile, ".tmp");
                                if (repaired)
                                {
                                    AppContext.Context.DBContext.ClearPoolDBFailure(mdbFile);
                                }
                            }
                            if (repaired)
                            {
                                MessageBoxEx.Show("Die Reparatur war erfolgreich. Bitte starten Sie LANVITRA erneut.", "Reparatur erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // A ".backRepair" copy left next to the database is removed after
                                // a successful repair.
                                if (File.Exists(mdbFile + ".backRepair"))
                                {
                                    UtilCol.DeleteFile(mdbFile + ".backRepair", true);
                                }
                            }
                            else
                            {
                                MessageBoxEx.Show("Die Reparatur war nicht erfolgreich.\nFalls Sie LANVITRA im Netzwerk verewnden, bitten Sie die anderen Nutzer LANVITRA zu beenden.\n" + ("Danach müssen Sie im Anmeldefenster mit der rechten Maustaste die Funktion \"Datenbank reparieren\" ausführen." + clientCode));
                                SendBugReport(true);
                            }
                            // Ends the process whatever the repair result, so the general message
                            // below is never shown for these three messages.
                            Environment.Exit(0);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Shown for every exception that was not handled silently above and did not
                    // end in the repair path.
                    MessageBoxEx.Show(Global.RES("IDS_UNEXPECTED_ERROR") + e.Exception.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                    SendBugReport(true);
                }
                catch (Exception handlerException)
                {
                    try
                    {
                        // If the handler itself fails, the raw exception text is shown in a plain
                        // MessageBox and the finally block ends the process.
                        MessageBox.Show(handlerException.ToString(), "unerwarteter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        Environment.Exit(0);
                    }
                }
            }

            public static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
            {
                // Only logs; unlike the thread-exception handler, nothing is shown to the user
                // here.
                UtilCol.LogException((Exception) e.ExceptionObject, true);
            }

            public static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
            {
                // A resume forces a restart only when the program runs from a network drive; local
                // installs keep running.
                if ((e.Mode == PowerModes.Resume) && (new DriveInfo(Path.GetPathRoot(Application.StartupPath)).DriveType == DriveType.Network))
                {
                    MessageBox.Show("Nach dem Aufwachen aus dem Ruhezustand muss das Programm neu gestartet werden.", "Neustart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Environment.Exit(0);
                }
            }

            [HandleProcessCorruptedStateExceptions]
            protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Same pattern as Erfassung.Dispose: base.Dispose(true) runs even if Cleanup
                // throws.
                if (disposing)
                {
                    try
                    {
                        this.Cleanup();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }

            public static void SendBugReport([MarshalAs(UnmanagedType.U1)] bool showErrorText)
            {
                // Passes the call on to AppContext.SendBugReport; the repair path and the general
                // error path both call it with true.
                AppContext.SendBugReport(showErrorText);
            }
    }
}
