using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Lanvitra.Tests.Part008
{
    /// <summary>Test helpers: runs code of 008 (or an import) on an STA thread, noting and closing every modal window it opens.</summary>
    internal static class Dialoge
    {
        internal static List<string> Ausfuehren(Action aAktion)
        {
            return Ausfuehren(aAktion, null);
        }

        /// <summary>As above; a window fAntwort takes (true) is answered by it instead of closed.</summary>
        internal static List<string> Ausfuehren(Action aAktion, Func<Form, bool> fAntwort)
        {
            List<string> vsFenster = new List<string>();
            HashSet<Form> vGesehen = new HashSet<Form>();
            Exception aFehler = null;
            Thread aThread = new Thread(() =>
            {
                System.Windows.Forms.Timer aTimer = new System.Windows.Forms.Timer { Interval = 100 };
                aTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
                    {
                        // a window still open at the next tick (a slow machine) is written down once
                        if (vGesehen.Add(f))
                            vsFenster.Add(Beschreibung(f));
                        if (fAntwort == null || !fAntwort(f))
                            f.Close();
                    }
                };
                aTimer.Start();
                try
                {
                    aAktion();
                }
                catch (Exception ex)
                {
                    aFehler = ex;
                }
                finally
                {
                    aTimer.Stop();
                    aTimer.Dispose();
                }
            });
            aThread.SetApartmentState(ApartmentState.STA);
            aThread.Start();
            if (!aThread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The code did not return.");
            if (aFehler != null)
                throw new Exception("The code threw.", aFehler);
            return vsFenster;
        }

        /// <summary>Presses the button of the window with the text (e.g. "OK").</summary>
        internal static bool Druecken(Form f, string sText)
        {
            Button b = AlleControls(f).OfType<Button>().FirstOrDefault(x => x.Text == sText);
            if (b == null)
                return false;
            b.PerformClick();
            return true;
        }

        /// <summary>Title and texts of a window (Mono's message box keeps its text in a field).</summary>
        private static string Beschreibung(Form f)
        {
            List<string> vs = new List<string> { f.Text };
            foreach (Control c in AlleControls(f))
                vs.Add(c.Text);
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(string))
                    vs.Add((string)fi.GetValue(f));
            return string.Join("\n", vs.Where(s => !string.IsNullOrEmpty(s)));
        }

        private static IEnumerable<Control> AlleControls(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in AlleControls(k))
                    yield return kk;
            }
        }

        /// <summary>A fresh copy of the test bank and contacts (Part008/Daten) in a temporary folder.</summary>
        internal static string DatenKopieren()
        {
            return Kopieren(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part008", "Daten"), "Part008-");
        }

        /// <summary>A fresh copy of a folder in a temporary folder named with the prefix.</summary>
        internal static string Kopieren(string sQuelle, string sPraefix)
        {
            string sZiel = Path.Combine(Path.GetTempPath(), sPraefix + Guid.NewGuid().ToString("N"));
            foreach (string sDatei in Directory.GetFiles(sQuelle, "*", SearchOption.AllDirectories))
            {
                string sNeu = Path.Combine(sZiel, sDatei.Substring(sQuelle.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(sNeu));
                File.Copy(sDatei, sNeu);
            }
            return sZiel;
        }
    }
}
