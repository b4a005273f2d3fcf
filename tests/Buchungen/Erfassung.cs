using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.UI.Buchungen;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Buchungen
{
    /// <summary>
    /// Drives the booking screen (BuchungsForm, menus 0-5) of an open pool the way a user does:
    /// values go into the edit form's fields and the fields are left (their Leave handlers run),
    /// buttons are pressed. Dialogs and message boxes the screen opens are answered by a timer of
    /// the UI thread: each is described (its texts) and closed, or answered by the test.
    /// </summary>
    internal static class Erfassung
    {
        /// <summary>
        /// Makes a pool of the month (yyyymm), a cash pool of the cash account iKasse if given, in
        /// the client's database and opens it.
        /// </summary>
        public static Pool OpenNewPool(int iMonat, string strName, int? iKasse = null)
        {
            Pool hPool = new Pool { Name = strName, Monat = iMonat, Nummer = 1, AngelegtUm = DateTime.Now, AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel };
            if (iKasse.HasValue)
                hPool.KasseKonto = AppContext.Context.DBContext.GetKasseKonto(iKasse.Value);
            hPool.Bearbeiter.AddLast(AppContext.Context.CurrentBearbeiter.Kuerzel);
            AppContext.Context.DBContext.SavePool(hPool);
            AppContext.Context.CurrentPool = AppContext.Context.Pools.First(p => p.ID == hPool.ID);
            return AppContext.Context.CurrentPool;
        }

        /// <summary>
        /// Runs the body on an STA thread (German culture) and returns the texts of every window
        /// that opened modally; answer may take a window (true) instead of it being closed.
        /// </summary>
        public static List<string> Run(Action body, Func<Form, bool> answer = null)
        {
            List<string> listWindows = new List<string>();
            Exception hFailure = null;
            bool bClosing = false;
            Thread hThread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                System.Windows.Forms.Timer hTimer = new System.Windows.Forms.Timer { Interval = 100 };
                hTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // On closing the screen a question (unsaved changes) is answered No.
                        if (bClosing)
                            Dismiss(f, DialogResult.No);
                        else
                        {
                            listWindows.Add(Describe(f));
                            bool bAnswered = false;
                            try
                            {
                                bAnswered = answer != null && answer(f);
                            }
                            catch (Exception ex)
                            {
                                hFailure = ex;
                            }
                            if (!bAnswered)
                                Dismiss(f, DialogResult.None);
                        }
                    }
                };
                hTimer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    hFailure = ex;
                }
                finally
                {
                    // The screen is closed as the main window closes it: asked first (unsaved
                    // changes are dropped), then disposed.
                    bClosing = true;
                    foreach (BuchungsForm hHost in Application.OpenForms.OfType<BuchungsForm>().ToList())
                        hHost.CanClose();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                    hTimer.Stop();
                    hTimer.Dispose();
                }
            });
            hThread.SetApartmentState(ApartmentState.STA);
            hThread.Start();
            if (!hThread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The booking screen did not return: " + string.Join(" | ", listWindows));
            if (hFailure != null)
                throw new Exception("The booking screen threw (windows: " + string.Join(" | ", listWindows) + ")", hFailure);
            return listWindows;
        }

        /// <summary>
        /// The booking screen in a window of its own, showing the menu and submenu entry (as the
        /// main window's button and the submenu do); its keys come back down as the main window
        /// relays them.
        /// </summary>
        public static BuchungsForm Show(byte cMenu, byte cSubMenu)
        {
            Form hWindow = new Form { Width = 1200, Height = 800 };
            BuchungsForm hHost = new BuchungsForm { TopLevel = false, Dock = DockStyle.Fill, FormBorderStyle = FormBorderStyle.None };
            hHost.KeyDownChild += hHost.OnKeyDownParent;
            hHost.KeyUpChild += hHost.OnKeyUpParent;
            hHost.KeyPressChild += hHost.OnKeyPressParent;
            hWindow.Controls.Add(hHost);
            hWindow.Show();
            hHost.Show();
            hHost.SetContent(cMenu, cSubMenu);
            hHost.SetStartFocus();
            Application.DoEvents();
            return hHost;
        }

        /// <summary>A control of the form (designer field, also of its base classes).</summary>
        public static T Field<T>(object hForm, string strName) where T : class
        {
            for (Type t = hForm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null)
                    return (T)fi.GetValue(hForm);
            }
            throw new MissingFieldException(hForm.GetType().Name, strName);
        }

        private static readonly MethodInfo s_onLeave = typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>Leaves the field: its Leave handlers take the value over into the booking.</summary>
        public static void Leave(Control hControl)
        {
            s_onLeave.Invoke(hControl, new object[] { System.EventArgs.Empty });
            Application.DoEvents();
        }

        public static void Enter(object hForm, string strField, decimal? decValue)
        {
            Lanravan.UI.Controls.UnitTextBox hEdit = Field<Lanravan.UI.Controls.UnitTextBox>(hForm, strField);
            hEdit.Value = decValue;
            Leave(hEdit);
        }

        public static void Enter(object hForm, string strField, DateTime dtValue)
        {
            Lanravan.UI.Controls.DateTextBox hEdit = Field<Lanravan.UI.Controls.DateTextBox>(hForm, strField);
            hEdit.Value = dtValue;
            Leave(hEdit);
        }

        public static void EnterKonto(object hForm, string strField, int? iKonto)
        {
            Lanravan.UI.Controls.SearchKontoTextBox hEdit = Field<Lanravan.UI.Controls.SearchKontoTextBox>(hForm, strField);
            hEdit.Value = iKonto;
            Leave(hEdit);
        }

        public static void EnterText(object hForm, string strField, string strText)
        {
            TextBox hEdit = Field<TextBox>(hForm, strField);
            hEdit.Text = strText;
            Leave(hEdit);
        }

        public static void Press(object hForm, string strButton)
        {
            Field<Button>(hForm, strButton).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Presses the key (xdotool's name) as the user does: the X server hands it to the window
        /// of the screen, where the focused field gets it; then the screen handles it.
        /// </summary>
        public static void Key(Control hControl, string strKey)
        {
            System.Diagnostics.Process.Start("xdotool", "key --window " + hControl.TopLevelControl.Handle + " " + strKey).WaitForExit();
            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        /// <summary>The rows of the pool list beside the entry form (date, number, text, amount).</summary>
        public static List<string> PoolRows(BuchungsForm hHost)
        {
            DataGridView hGrid = Field<DataGridView>(hHost.poolForm, "dataGridBuchungen");
            return hGrid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => Convert.ToString(c.Value))))
                .ToList();
        }

        private static readonly List<Form> s_listAnswered = new List<Form>();

        /// <summary>All texts of the window (for telling windows apart).</summary>
        public static string Texts(Form f)
        {
            return Describe(f);
        }

        /// <summary>Answers a message box with the button of the text (without its '&amp;').</summary>
        public static bool Answer(Form f, string strButton)
        {
            Button hButton = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == strButton);
            if (hButton == null)
                return false;
            hButton.PerformClick();
            return true;
        }

        /// <summary>
        /// Chooses the file (a name in the dialog's folder) in the file dialog: its name into the
        /// name field, then Open.
        /// </summary>
        public static bool ChooseFile(Form f, string strFile)
        {
            // A dialog is answered once; if it stays open it is closed (cancelled).
            if (s_listAnswered.Contains(f))
                return false;
            // The name field is the combo box on the line of the label "File name:".
            Label hLabel = AllControls(f).OfType<Label>().FirstOrDefault(l => l.Text.StartsWith("File name"));
            ComboBox hName = hLabel == null ? null : AllControls(f).OfType<ComboBox>()
                .Where(c => c.Visible).OrderBy(c => Math.Abs(c.Top - hLabel.Top)).FirstOrDefault();
            Button hOpen = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == "Open");
            if (hName == null || hOpen == null)
                return false;
            s_listAnswered.Add(f);
            hName.Text = strFile;
            hOpen.PerformClick();
            return true;
        }

        /// <summary>
        /// Closes the window as its user would: a message box by the button of the result (or its
        /// first button), another window by closing it.
        /// </summary>
        private static void Dismiss(Form f, DialogResult result)
        {
            List<Button> listButtons = AllControls(f).OfType<Button>().Where(b => b.Visible).OrderBy(b => b.TabIndex).ToList();
            Button hButton = listButtons.FirstOrDefault(b => result == DialogResult.No && b.Text.Replace("&", "") == "Nein") ?? listButtons.FirstOrDefault();
            if (f is Lanravan.UI.MessageBoxExForm && hButton != null)
                hButton.PerformClick();
            else
                f.Close();
        }

        private static IEnumerable<Control> AllControls(Control hParent)
        {
            foreach (Control c in hParent.Controls)
            {
                yield return c;
                foreach (Control k in AllControls(c))
                    yield return k;
            }
        }

        private static string Describe(Form f)
        {
            List<string> listTexts = new List<string> { f.GetType().Name, f.Text };
            Stack<Control> stack = new Stack<Control>(f.Controls.Cast<Control>());
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                if (!string.IsNullOrEmpty(c.Text) && !(c is Button))
                    listTexts.Add(c.Text);
                foreach (Control k in c.Controls)
                    stack.Push(k);
            }
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (fi.FieldType == typeof(string) && fi.GetValue(f) != null)
                    listTexts.Add((string)fi.GetValue(f));
            }
            return string.Join("/", listTexts.Where(s => !string.IsNullOrEmpty(s)));
        }
    }
}
