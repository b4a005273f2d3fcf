/*
 * Runs a caller's method on a background thread while one shared modal form shows progress bars,
 * an optional cancel button and an action for after success. StartProgressThreadDialog builds the
 * bars and calls ShowDialog, and the Shown handler starts the thread. The thread ends the dialog
 * either by assigning the return value or, on an exception, through ExceptionThrown. The worker
 * reports through the static Raise methods, whose handlers marshal onto the UI thread, and a
 * one-second timer turns reported percentages into remaining-time text. Status and ReturnValue are
 * read afterwards, and one kind of failure triggers a database repair instead of a rethrow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Lanvitra.Basis.Util;
using Lanravan.UI;
using Lanravan.UI.Controls;
using System.Runtime.CompilerServices;

namespace Lanvitra.Basis.UI
{
    public class ProgressThreadDialog : Form
    {
        /// <summary>
        /// When true, StartProgressThreadDialog offers only the first three after-completion
        /// choices, so the power options at indexes 3 to 5 cannot be picked.
        /// </summary>
        public static bool NoShutdown = false;

        /// <summary>
        /// The single form reused for every run, created by the Instance getter.
        /// </summary>
        private static ProgressThreadDialog m_Instance;
        /// <summary>
        /// Raised by the mStatus setter after a value is stored. The Shown handler writes m_Status
        /// directly, so the switch to Running raises nothing.
        /// </summary>
        public static event EventHandler StatusChanged;

        private ProgressDialogStart m_StartMethod;
        private object[] m_ParamList;
        private object m_ReturnValue;
        /// <summary>
        /// Backing field for mStatus. The constructor starts it as Done, so Status reads Done
        /// before any run.
        /// </summary>
        private ProgressThreadStatus m_Status;

        //remaining-time field calculation
        private int[] m_UpdateCounter;
        /// <summary>
        /// Per-bar state for the remaining-time estimate, sized to the bar count. It holds the
        /// update count since the last 0% report (-1 until one arrives), the largest single percent
        /// jump, the tick stamp of the 0% report, and the seconds from that stamp to the latest
        /// report.
        /// </summary>
        private int[] m_HighestUpdateJump;
        private long[] m_FirstUpdateTimer;
        private long[] m_RunningTime;
        /// <summary>
        /// An estimate appears only after more than 4 updates, while every jump so far stayed below
        /// 10 percent, and when the projected total exceeds 60 seconds.
        /// </summary>
        private const int START_REMAINING_CALCULATION_AFTER_X_UPDATES = 4;
        private const int STOP_REMAINING_CALCULATION_FOR_UPDATE_JUMPS = 10;
        private const int SHOW_REMAINING_TIME_IF_CALCULATION_GREATER_X_SECONDS = 60;

        /// <summary>
        /// Created lazily. The three private events are wired to this instance's handlers once
        /// here, which gives the static Raise methods a handler to call.
        /// </summary>
        public static ProgressThreadDialog Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new ProgressThreadDialog();

                    m_Instance.OnUpdateProgress += Instance.UpdateProgressHandler;
                    m_Instance.OnShowShutdownOptions += Instance.ShowShutdownOptionsHandler;
                    m_Instance.OnShowCancel += Instance.ShowCancelHandler;
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// Is -1 until the first run, so the first call builds bars. Meanwhile, the tick loop runs
        /// zero times while the arrays are still null.
        /// </summary>
        private int m_BarCount = -1;
        private Label[] m_Labels;
        private Label[] m_RemainingTimeLabels;
        private ProgressBar[] m_ProgressBars;
        /// <summary>
        /// Set by ExceptionThrown when the worker fails, cleared in the Shown handler and read
        /// after ShowDialog returns.
        /// </summary>
        private Exception m_ExceptionThrown = null;

        public enum ProgressThreadStatus { Running, Done, Cancel, Error }

        public delegate object ProgressDialogStart(object[] paramList);

        /// <summary>
        /// Reads and writes from other threads go through a blocking Invoke, so the worker and the
        /// UI thread share one value.
        /// </summary>
        private ProgressThreadStatus mStatus
        {
            get
            {
                if (InvokeRequired)
                {
                    return (ProgressThreadStatus)this.Invoke(new Func<ProgressThreadStatus>(() => mStatus));
                }

                return m_Status;
            }
            set
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Func<ProgressThreadStatus>(() => mStatus = value));
                }
                else
                {
                    m_Status = value;
                }


                StatusChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Assigning this ends a run. The assignment is marshalled to the UI thread, where Running
        /// becomes Done (a Cancel status is kept), the estimate timer stops, and Close lets
        /// ShowDialog return.
        /// </summary>
        private object mReturnValue
        {
            get
            {
                if (InvokeRequired)
                {
                    return this.Invoke(new Func<object>(() => mReturnValue));
                }

                return m_ReturnValue;
            }
            set
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Func<object>(() => mReturnValue = value));
                    return;
                }

                m_ReturnValue = value;

                if (mStatus == ProgressThreadStatus.Running)
                    mStatus = ProgressThreadStatus.Done;

                timerRemaining.Enabled = false;

                this.Close();
            }
        }

        /// <summary>
        /// Static views of the shared form, read by callers after StartProgressThreadDialog has
        /// returned.
        /// </summary>
        public static ProgressThreadStatus Status { get { return Instance.mStatus; } }

        public static object ReturnValue { get { return Instance.mReturnValue; } }

        public ProgressThreadDialog()
        {
            InitializeComponent();
            m_Status = ProgressThreadStatus.Done;
        }

        /// <summary>
        /// Starts the new threat with delegate
        /// </summary>
        /// <param name="progressBarCount">The number of progress bars to show</param>
        /// <param name="startMethod">The method to call in the thread, syntax: myFunction(object[]): object</param>
        public static void StartProgressThreadDialog(Int32 progressBarCount, bool cancelable, bool showShutdownOptions, ProgressDialogStart startMethod)
        {
            // Runs the start method with an empty parameter array.
            StartProgressThreadDialog(progressBarCount, cancelable, showShutdownOptions, startMethod, new object[0]);
        }

        /// <summary>
        /// Makes a backup copy of pool.db3 as pool.rep, compacts it with SQLite's VACUUM INTO into
        /// poolRep.db3, then copies the result back over pool.db3. Every failure path shows a
        /// message and resets the wait cursor before returning.
        /// </summary>
        public static void repairDatabase()
        {

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            // Datenbank-Verzeichnis
            string poolpath;
            try
            {
                // The database folder is the startup directory plus D24ID padded to four digits;
                // for example, 7 gives "0007". Copying to pool.rep keeps an untouched backup
                // before anything is replaced.
                poolpath = Application.StartupPath + "\\" + AppContext.Context.Mandant.D24ID.ToString("0000");

                // DB sichern
                File.Copy(poolpath + "\\pool.db3", poolpath + "\\pool.rep", true);

                // evtl. vorhandene schlampige Reparaturversuche löschen
                File.Delete(poolpath + "\\poolRep.db3");
            }
            catch (Exception e1)
            {
                MessageBox.Show("Es konnte nicht auf Ihre Pool-Datenbank zugegriffen werden!" + 
                    "\r\nBitte Beenden Sie Lanvitra. Sollte das Problem weiterhin bestehen, starten Sie den Rechner bitte neu." +
                    "\r\nSollte Lanvitra in einem Netzwerk installiert sein, vergewissern Sie sich ebenfalls, dass das Programm auch nicht auf einem anderen Rechner gestartet ist." +
                    "\r\n\r\nFehler: " + e1.Message
                    , "Zugriffsfehler", MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                Application.UseWaitCursor = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
            
            // versuchen zu reparieren (SQLite schreibt die Datenbank verdichtet in die Kopie)
            try
            {
                // FailIfMissing makes Open throw for a missing pool.db3 instead of creating an
                // empty one, which sends control to the outer catch. VACUUM INTO writes a
                // compacted copy to the full path given as the parameter and leaves the source
                // unchanged.
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + poolpath + "\\pool.db3;FailIfMissing=True"))
                using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand("VACUUM INTO @Dest", con))
                {
                    con.Open();
                    cmd.Parameters.AddWithValue("@Dest", Path.GetFullPath(poolpath + "\\poolRep.db3"));
                    cmd.ExecuteNonQuery();
                }

                // nachsehen, ob was passiert ist
                if (!File.Exists(poolpath + "\\poolRep.db3"))
                {
                    // Reached when the compaction left no poolRep.db3. The delete above makes sure a
                    // file from an earlier attempt cannot count as success.
                    MessageBox.Show("Die Reparatur der Datenbank war leider nicht erfolgreich. Bitte senden Sie einen Fehlerbericht mit diesem Programm an die LANRAVAN.", "Nicht erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.UseWaitCursor = false;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return;
                }
                else
                {
                    try
                    {
                        // reparierte DB übernehmen
                        poolpath = Application.StartupPath + "\\" + AppContext.Context.Mandant.D24ID.ToString("0000");
                        // Overwrites the original only after the compacted copy exists. The
                        // pool.rep backup stays in the folder.
                        File.Copy(poolpath + "\\poolRep.db3", poolpath + "\\pool.db3", true);
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show("Konnte die defekte Datenbank nicht mit der reparierten überschreiben." +
                        "\r\nBitte Beenden Sie Lanvitra. Sollte das Problem weiterhin bestehen, starten Sie den Rechner bitte neu." +
                        "\r\nSollte Lanvitra in einem Netzwerk installiert sein, vergewissern Sie sich ebenfalls, dass das Programm auch nicht auf einem anderen Rechner gestartet ist." +
                        "\r\n\r\nFehler: " + ex2.Message
                        , "Zugriffsfehler", MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                        Application.UseWaitCursor = false;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    Application.UseWaitCursor = false;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show("Die Datenbank-Reparatur wurde nun durchgeführt. Bitte versuchen Sie es jetzt, LANVITRA wieder zu nutzen. Sollte das Problem weiterhin bestehen, senden Sie bitte ein Fehlerbericht mit diesem Programm an die LANRAVAN.", "Abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the SQLite open or the VACUUM and shows their message.
                MessageBox.Show("Konnte das Reparaturprogramm nicht ausführen. Bitte senden Sie einen Fehlerbericht an die LANRAVAN.\r\n\r\nFehler: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Configures the shared form, then blocks in ShowDialog until the worker ends the run.
        /// Afterwards it rethrows a worker exception, runs the repair, or performs the chosen
        /// after-completion action.
        /// </summary>
        public static void StartProgressThreadDialog(Int32 progressBarCount, bool cancelable, bool showShutdownOptions, ProgressDialogStart startMethod, object[] paramList)
        {
            if (startMethod == null)
                throw new NullReferenceException("A start method must be provided");

            // Whenever UtilCol.Assert returns true for this check, the bar count is forced to 1.
            if (UtilCol.Assert(progressBarCount > 0))
                progressBarCount = 1;

            // Prevents a nested start while the shared form is already showing.
            if (Instance.Visible)
                throw new Exception("Doppelter ProgessThreadDialog gestartet!");

            Instance.m_StartMethod = startMethod;
            Instance.m_ParamList = paramList;

            // The items are rebuilt on each call, so NoShutdown takes effect each time. With it
            // set, only indexes 0 to 2 exist.
            Instance.comboBoxFinalize.Items.Clear();
            Instance.comboBoxFinalize.Items.AddRange(new object[] { "Fortfahren", "Programm beenden", "Abmelden" });
            if (!NoShutdown)
                Instance.comboBoxFinalize.Items.AddRange(new object[] { "Rechner in Ruhezustand", "Rechner in Stand-By", "Rechner herunter fahren" });

            // Ändert sich die Anzahl der Labels/Balken, muss das Fenster neu aufgebaut werden
            if (progressBarCount != Instance.m_BarCount)
            {
                // Alte Balken und Beschriftungen löschen
                for (Int32 i = 0; i < Instance.m_BarCount; i++)
                {
                    // Uses the old m_BarCount, which is -1 on the first run, so nothing is removed
                    // then.
                    Instance.Controls.Remove(Instance.m_Labels[i]);
                    Instance.Controls.Remove(Instance.m_RemainingTimeLabels[i]);
                    Instance.Controls.Remove(Instance.m_ProgressBars[i]);
                }
                // Dynamisches Array erzeugen
                Instance.m_Labels = new Label[progressBarCount];
                Instance.m_ProgressBars = new ProgressBar[progressBarCount];

                // The estimate arrays are reallocated only when the count changes. Otherwise their
                // old contents are reused and partly reset below.
                Instance.m_UpdateCounter = new int[progressBarCount];
                Instance.m_HighestUpdateJump = new int[progressBarCount];
                Instance.m_FirstUpdateTimer = new long[progressBarCount];
                Instance.m_RunningTime = new long[progressBarCount];

                Instance.m_RemainingTimeLabels = new Label[progressBarCount];
                
                // Neuer Balken und Label pro Funktion
                for (Int32 i = 0; i < progressBarCount; i++)
                {
                    // Row i places its label at y 30 + 50i and its bar at y 50 + 50i; for example,
                    // the second bar (i = 1) sits at y 100. The remaining-time label sits
                    // right-aligned beside the text label.
                    Label lb = new Label()
                    {
                        Location = new Point(13, 30 + (i * 50)),
                        Size = new Size(424, 17)
                    };
                    Instance.m_Labels[i] = lb;
                    Instance.Controls.Add(lb);

                    ProgressBar pb = new ProgressBar()
                    {
                        Location = new Point(10, 50 + (i * 50)),
                        Size = new Size(527, 23)
                    };
                    Instance.m_ProgressBars[i] = pb;
                    Instance.Controls.Add(pb);

                    lb = new Label()
                    {
                        Location = new Point(437, 30 + (i * 50)),
                        TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                        Size = new Size(100, 17)
                    };

                    Instance.m_RemainingTimeLabels[i] = lb;
                    Instance.Controls.Add(lb);
                }
                Instance.m_BarCount = progressBarCount;
            }

            // Beschriftung und Balken initialisieren
            for (Int32 i = 0; i < Instance.m_BarCount; i++)
            {
                Instance.m_Labels[i].Text = "";
                Instance.m_RemainingTimeLabels[i].Text = "";
                Instance.m_ProgressBars[i].Value = 0;
                // -1 means no 0% report yet. m_FirstUpdateTimer and m_HighestUpdateJump keep their
                // old values until such a report resets them.
                Instance.m_UpdateCounter[i] = -1;
                Instance.m_RunningTime[i] = 0;

            }

            // Oberflächenelemente initialisieren
            Instance.Height = 30 + (Instance.m_BarCount * 50) + STOP_REMAINING_CALCULATION_FOR_UPDATE_JUMPS + (cancelable ? 35 : 0);
            // The height just set adds 50 px per bar to 30 and 10 px, plus 35 px for a cancel row;
            // for example, 2 bars with cancel give 30 + 100 + 10 + 35 = 175. The button, label and
            // combo below are placed relative to it.
            Instance.buttonCancel.Enabled = true;
            Instance.buttonCancel.Text = Global.RES("IDS_CANCEL_BUTTON_TEXT");
            Instance.buttonCancel.Top = Instance.Height - 35;
            Instance.buttonCancel.Visible = cancelable;
            Instance.labelFinalize.Top = Instance.Height - 29;
            Instance.comboBoxFinalize.Top = Instance.Height - 32;
            // Index 0 means no action after completion, so each run starts with no action picked.
            Instance.comboBoxFinalize.SelectedIndex = 0;
            Instance.labelFinalize.Visible = showShutdownOptions;
            Instance.comboBoxFinalize.Visible = showShutdownOptions;

            // Dialog starten
            Instance.ShowDialog();

            // Fehler weiterwerfen
            if (Instance.m_ExceptionThrown != null)
            {
                // ShowDialog above returns once the form has been closed. A failure whose message
                // contains this text runs the database repair instead of reaching the caller, and
                // any other failure is rethrown here on the calling thread.
                if (Instance.m_ExceptionThrown.Message.Contains("Anzahl der Dateisperrungen überschritten"))
                {
                    repairDatabase();
                }
                else
                {
                    throw Instance.m_ExceptionThrown;
                }
            }
            
            // Herunterfahrmethode ausführen
            if (Status == ProgressThreadStatus.Done)
            {
                try
                {
                    // Runs only after a run that reached Done. Index 1 exits the process, 2 logs
                    // off, 3 hibernates, 4 suspends, 5 shuts down, and 0 does nothing. A Cancel or
                    // Error status skips all of them.
                    switch (Instance.comboBoxFinalize.SelectedIndex)
                    {
                        case 1:
                            Environment.Exit(0);
                            break;
                        case 2:
                            Process.Start("shutdown", "/l /t 0");
                            break;
                        case 3:
                            Application.SetSuspendState(PowerState.Hibernate, true, false);
                            break;
                        case 4:
                            Application.SetSuspendState(PowerState.Suspend, true, false);
                            break;
                        case 5:
                            Process.Start("shutdown", "/s /t 0");
                            break;
                    }
                }
                catch (Exception)
                {
                    // Failures of the power calls or of starting shutdown end here and are shown,
                    // not thrown.
                    MessageBoxEx.Show(Global.RES("IDS_SHUTDOWN_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                }
            }
        }

        // F e h l e r im Thread
        private void ExceptionThrown(object sender, Exception e)
        {
            // Runs on the UI thread through Invoke from the worker. The status becomes Error
            // before the exception is stored, and closing the form lets ShowDialog return so
            // StartProgressThreadDialog handles the exception.
            mStatus = ProgressThreadStatus.Error;
            m_ExceptionThrown = e;

            timerRemaining.Enabled = false;

            Instance.Close();
        }

        // t h r e a d Funktionsaufruf
        private void ThreadDelegate()
        {
            try
            {
                // The worker has two exits. A normal return assigns mReturnValue, which closes the
                // form, and an exception is logged and handed to the UI thread.
                mReturnValue = m_StartMethod(m_ParamList);
            }
            catch (Exception ex)
            {
                UtilCol.LogException(ex);
                // Invoke blocks the worker until ExceptionThrown has run on the UI thread.
                Instance.Invoke(new ExceptionDelegate(ExceptionThrown), new object[] { this, ex });
            }
        }

        // Instanz
        private void ProgressThreadDialog_Shown(object sender, System.EventArgs e)
        {
            // 1.Status
            m_Status = ProgressThreadStatus.Running;
            // 2.Exception
            m_ExceptionThrown = null;

            // Thread starten, der die Startmethode ausführt
            ThreadStart pts = new System.Threading.ThreadStart(this.ThreadDelegate);
            // Status is set to Running and the stored exception is cleared before the thread
            // starts, so neither is read stale. One new thread is started each time the form is
            // shown.
            Thread th = new System.Threading.Thread(pts);
            th.Start();
        }


        private delegate void ExceptionDelegate(object sender, Exception e);

        // Cancel Button
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Only records the request. The form stays open until the start method returns, so the
            // worker has to read Status to stop early.
            this.mStatus = ProgressThreadStatus.Cancel;

            this.buttonCancel.Enabled = false;
            this.buttonCancel.Text = Global.RES("IDS_CANCEL_IN_PROGRESS");
        }

        // Q: P r o g r e s s U p d a t e
        public delegate void UpdateProgress(object sender, UpdateProgressEventArgs e);
        /// <summary>
        /// Wired in the Instance getter. The Raise methods call it directly.
        /// </summary>
        private event UpdateProgress OnUpdateProgress;
        // r e p o r t e r -Funktion
        public static void RaiseUpdateProgress(int barId, long value, long max)
        {
            RaiseUpdateProgress(barId, null, value, max);
        }
        // r e p o r t e r -Funktion
        public static void RaiseUpdateProgress(int barId, int percent)
        {
            RaiseUpdateProgress(barId, null, percent);
        }
        // r e p o r t e r -Funktion
        public static void RaiseUpdateProgress(int barId, string text, long value, long max)
        {
            // Each clamp applies whenever UtilCol.Assert returns true for its check. The percent
            // is truncated, so 3 of 8 gives 37, and a max of 0 or less counts as 100.
            if (UtilCol.Assert(value >= 0)) value = 0;
            if (UtilCol.Assert(value <= max)) value = max;
            int percent = (max <= 0) ? 100 : (int)((((double)value) / ((double)max)) * 100);

            RaiseUpdateProgress(barId, text, percent);
        }
        // r e p o r t e r -Funktion
        public static void RaiseUpdateProgress(int barId, string text, int percent)
        {
            // Runs on the reporting thread. The handler moves itself onto the UI thread.
            Instance.OnUpdateProgress(Instance, new UpdateProgressEventArgs(barId, text, percent));
        }
        // H a n d l e r
        private void UpdateProgressHandler(object sender, UpdateProgressEventArgs e)
        {
            // mStatus marshals on its own, so this check can come before the Invoke below. The
            // report is dropped whenever UtilCol.Assert returns true for the not-Done check.
            if (UtilCol.Assert(!(mStatus == ProgressThreadStatus.Done))) return;

            // Eine Barid muss in den Gültigkeitsbereich gezwängt werden
            int barId = e.BarId;
            if (UtilCol.Assert(barId >= 0)) barId = 0;
            // Out-of-range ids are pulled to the nearest bar; for example, id 3 with two bars
            // becomes 1.
            if (UtilCol.Assert(barId < m_BarCount)) barId = m_BarCount - 1;

            // Ein Invoke nötig?
            if (this.InvokeRequired)
            {
                // Invoke waits, so the reporting thread blocks until the UI has applied the
                // update.
                this.Invoke(new ProgressSetDelegate(UpdateProgressHandler), new object[] { this, e });
                return;
            }

            // System.Windows-Controls manipulieren
            if (e.Text != null)
                m_Labels[barId].Text = e.Text;

            // The jump is measured against the bar's previous value before it is overwritten. For
            // example, 20 then 35 gives 15, which stops estimates for this bar until the next 0%
            // report.
            int deltaPercent = e.Percent - m_ProgressBars[barId].Value;

            // ProgressBar.Value accepts only the bar's 0 to 100 range, so percents given to the
            // int overload must stay inside it.
            m_ProgressBars[barId].Value = e.Percent;


            // A 0% report starts a new timing round for the bar by resetting the counter, the
            // start stamp and the highest jump.
            if (e.Percent == 0)
            {
                m_UpdateCounter[barId] = 0;
                m_FirstUpdateTimer[barId] = DateTime.Now.Ticks;
                m_HighestUpdateJump[barId] = 0;
            }
            else if (e.Percent == 100)
            {
                // Clears the estimate at completion. The tick handler stops writing once the bar
                // reaches 99.
                m_RemainingTimeLabels[barId].Text = "";
            }

            if (deltaPercent > m_HighestUpdateJump[barId]) m_HighestUpdateJump[barId] = deltaPercent;

            m_UpdateCounter[barId]++;

            // Whole seconds from the 0% report to this report, at 10,000,000 ticks per second.
            m_RunningTime[barId] = (DateTime.Now.Ticks - m_FirstUpdateTimer[barId])/10000000;

            // Any report re-enables the estimate timer, which mReturnValue and ExceptionThrown
            // switch off.
            timerRemaining.Enabled = true;

        }
        private delegate void ProgressSetDelegate(object sender, UpdateProgressEventArgs e);
        /// <summary>
        /// Carried from the Raise methods to UpdateProgressHandler. A null Text leaves the bar's
        /// label unchanged.
        /// </summary>
        public sealed class UpdateProgressEventArgs : System.EventArgs
        {
            public int BarId;
            public string Text;
            public int Percent;

            public UpdateProgressEventArgs(int barId, string text, int percent)
            {
                this.Text = text;
                this.Percent = percent;
                this.BarId = barId;
            }
        }

        // Q: S h o w S h u t d o w n O p t i o n s
        public delegate void ShowShutdownOptions(object sender, ShowShutdownOptionsEventArgs e);
        private event ShowShutdownOptions OnShowShutdownOptions;
        // r e p o r t e r -Funktion
        public static void RaiseShowShutdownOptions()
        {
            RaiseShowShutdownOptions(true);
        }
        // r e p o r t e r -Funktion
        public static void RaiseShowShutdownOptions(bool show)
        {
            // Lets the worker show or hide the after-completion choice during a run.
            Instance.OnShowShutdownOptions(Instance, new ShowShutdownOptionsEventArgs(show));
        }
        // H a n d l e r
        private void ShowShutdownOptionsHandler(object sender, ShowShutdownOptionsEventArgs e)
        {
            if (UtilCol.Assert(mStatus == ProgressThreadStatus.Running)) return;

            // Ein Invoke nötig?
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowShutdownOptionsDelegate(ShowShutdownOptionsHandler), new object[] { this, e });
                return;
            }

            // System.Windows-Controls manipulieren
            Instance.comboBoxFinalize.SelectedIndex = 0;
            // SelectedIndex was reset to 0 just above, so each toggle also clears any action
            // already picked.
            Instance.labelFinalize.Visible = e.Show;
            Instance.comboBoxFinalize.Visible = e.Show;
        }
        private delegate void ShowShutdownOptionsDelegate(object sender, ShowShutdownOptionsEventArgs e);
        public sealed class ShowShutdownOptionsEventArgs : System.EventArgs
        {
            public bool Show;

            public ShowShutdownOptionsEventArgs(bool show)
            {
                this.Show = show;
            }
        }

        // Q: S h o w C a n c e l
        public delegate void ShowCancel(object sender, ShowCancelEventArgs e);
        private event ShowCancel OnShowCancel;
        // r e p o r t e r -Funktion
        public static void RaiseShowCancel()
        {
            RaiseShowCancel(true);
        }
        // r e p o r t e r -Funktion
        public static void RaiseShowCancel(bool show)
        {
            // Lets the worker show or hide the cancel button during a run. A Cancel status already
            // set is kept.
            Instance.OnShowCancel(Instance, new ShowCancelEventArgs(show));
        }
        // H a n d l e r
        private void ShowCancelHandler(object sender, ShowCancelEventArgs e)
        {
            if (UtilCol.Assert(mStatus == ProgressThreadStatus.Running)) return;

            // Ein Invoke nötig?
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowCancelDelegate(ShowCancelHandler), new object[] { this, e });
                return;
            }

            // System.Windows-Controls manipulieren
            Instance.buttonCancel.Visible = e.Show;
        }
        private delegate void ShowCancelDelegate(object sender, ShowCancelEventArgs e);
        public sealed class ShowCancelEventArgs : System.EventArgs
        {
            public bool Show;
            public ShowCancelEventArgs(bool show)
            {
                this.Show = show;
            }
        }

        private void ProgressThreadDialog_Paint(object sender, PaintEventArgs e)
        {

        }

        private void timerRemaining_Tick(object sender, System.EventArgs e)
        {

            // Runs every second while enabled. For qualifying bars, the total time is projected
            // from the last report: 30 s at 25% gives 120 s, and 5 s since that report leaves 120
            // - 30 - 5 = 85 s, shown as 1:25. Text is written only for a non-negative rest and a
            // projected total above 60 s; otherwise the old text stays.
            DateTime now = DateTime.Now;

            for (Int32 i = 0; i < m_BarCount; i++)
            {
                if (m_UpdateCounter[i] > START_REMAINING_CALCULATION_AFTER_X_UPDATES 
                    && m_HighestUpdateJump[i] < STOP_REMAINING_CALCULATION_FOR_UPDATE_JUMPS
                    && m_ProgressBars[i].Value < 99)
                {
                    long ImBisherigenTurnSeitLetztemUpdateInSec = (now.Ticks - m_FirstUpdateTimer[i]) / 10000000 - m_RunningTime[i]; 
                    // The value is never 0 here, because a 0% report sets the counter to 1 and
                    // passing the count check needs later non-zero reports.
                    long ProgressbarHundertProzentInSekunden = (m_RunningTime[i] * 100) / m_ProgressBars[i].Value;
                    long WirklErwarteteRestzeitInSek = ProgressbarHundertProzentInSekunden - m_RunningTime[i] - ImBisherigenTurnSeitLetztemUpdateInSec;
                    if (WirklErwarteteRestzeitInSek >= 0 && ProgressbarHundertProzentInSekunden > SHOW_REMAINING_TIME_IF_CALCULATION_GREATER_X_SECONDS)
                    {
                        m_RemainingTimeLabels[i].Text = string.Format("verbl. Zeit: {0}:{1:D2}", (int)(WirklErwarteteRestzeitInSek / 60), WirklErwarteteRestzeitInSek % 60);
                    }

                }
                
            }
        }

        #region Auto-generated designer code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container, which owns timerRemaining.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ComboBox comboBoxFinalize;
        private System.Windows.Forms.Label labelFinalize;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Timer timerRemaining;

        /// <summary>
        /// Designer layout for a borderless 549 by 180 form. The bars are added per run, the combo
        /// items are replaced on each start, and timerRemaining is created enabled with a
        /// one-second interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.comboBoxFinalize = new System.Windows.Forms.ComboBox();
            this.labelFinalize = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.timerRemaining = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(1, 1);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(547, 23);
            this.labelTitle.TabIndex = 30;
            this.labelTitle.Text = "Fortschrittsanzeige";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.comboBoxFinalize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFinalize.FormattingEnabled = true;
            this.comboBoxFinalize.Items.AddRange(new object[] { "Fortfahren", "Programm beenden", "Abmelden", "Rechner in Ruhezustand", "Rechner in Stand-By", "Rechner herunter fahren" });
            this.comboBoxFinalize.Location = new System.Drawing.Point(169, 153);
            this.comboBoxFinalize.Name = "comboBoxFinalize";
            this.comboBoxFinalize.Size = new System.Drawing.Size(179, 21);
            this.comboBoxFinalize.TabIndex = 33;

            this.labelFinalize.AutoSize = true;
            this.labelFinalize.Location = new System.Drawing.Point(10, 156);
            this.labelFinalize.Name = "labelFinalize";
            this.labelFinalize.Size = new System.Drawing.Size(153, 13);
            this.labelFinalize.TabIndex = 32;
            this.labelFinalize.Text = "Nach erfolgreichem Abschluss:";

            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(437, 150);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 31;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

            this.timerRemaining.Enabled = true;
            this.timerRemaining.Interval = 1000;
            this.timerRemaining.Tick += new System.EventHandler(this.timerRemaining_Tick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.ClientSize = new System.Drawing.Size(549, 180);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.comboBoxFinalize);
            this.Controls.Add(this.labelFinalize);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressThreadDialog";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.ProgressThreadDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
