using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Tests.Data;

namespace Lanvitra.Tests.OPArea
{
    /// <summary>
    /// What the open-item, evaluation and search tests share: the client of the ledger stand-in
    /// (customers 10000/10001, suppliers 70000/70001, open items of customers and suppliers) and
    /// running screen code on an STA thread, where every modal window it opens is written down
    /// and closed (or answered).
    /// </summary>
    internal static class OPKontext
    {
        /// <summary>
        /// The client description for the ledger stand-in; the bookings are in the given year.
        /// </summary>
        internal static string Mandant(int iJahr)
        {
            string strYY = iJahr.ToString();
            string strText = File.ReadAllText(ClientFolder.DescriptionFile).Replace("\r\n", "\n");
            strText = strText.Substring(0, strText.IndexOf("[Buchungen]"))
                .Replace("Jahr = 2024", "Jahr = " + strYY)
                .Replace("[Kreditoren]\n", "[Kreditoren]\n70001; Lieferant Zwei; ; Bahnhofstr. 2; 24103; Kiel; D; DE89370400440532013000; COBADEFFXXX; Handelsbank; 4; 30; ;\n");
            return strText
                + "[Buchungen]\n"
                + "15.03." + strYY + "; R-1001; 10000; 8400; 119.00; 19; Rechnung 1001; 14.04." + strYY + "; 2; 25.03." + strYY + "\n"
                + "05.04." + strYY + "; R-1003; 10000; 8400; 238.00; 19; Rechnung 1003; 30.04." + strYY + "\n"
                + "10.04." + strYY + "; R-1001; 1200; 10000; 119.00; 0; Zahlung 1001\n"
                + "05.04." + strYY + "; R-1002; 10001; 8400; 59.50; 19; Rechnung 1002; 05.05." + strYY + "\n"
                + "20.03." + strYY + "; ER-77; 3400; 70000; 238.00; 19; Wareneinkauf; 19.04." + strYY + "\n"
                + "25.03." + strYY + "; ER-78; 3400; 70000; 100.00; 19; Wareneinkauf; 31.12." + strYY + "\n"
                + "01.04." + strYY + "; ER-90; 4930; 70001; 50.00; 19; Bueromaterial; 10.04." + strYY + "\n";
        }

        /// <summary>
        /// A client folder of the ledger year (with further sections of the description), opened
        /// into the program context; the user may see and search everything.
        /// </summary>
        internal static ClientFolder Client(int iJahr = 2024, string strWeitere = "")
        {
            ClientFolder client = new ClientFolder(Mandant(iJahr) + strWeitere);
            Lanvitra.Basis.Objekte.Bearbeiter hBearbeiter = Lanvitra.Basis.AppContext.Context.CurrentBearbeiter;
            hBearbeiter.RightRechnungAnKunde = hBearbeiter.RightGutschriftAnKunde = true;
            hBearbeiter.RightRechnungVonLieferant = hBearbeiter.RightGutschriftVonLieferant = true;
            hBearbeiter.RightKassenbuch = hBearbeiter.RightBank = true;
            hBearbeiter.RightSearch = hBearbeiter.RightAllSearch = hBearbeiter.RightSearchPayments = true;
            hBearbeiter.RightOPKunden = hBearbeiter.RightOPLieferanten = hBearbeiter.RightOPPay = true;
            hBearbeiter.RightOPViewPayments = true;
            hBearbeiter.RightAuswertungenSehen = hBearbeiter.RightUStVA = true;
            return client;
        }

        /// <summary>
        /// Runs screen code on an STA thread with the program's German culture; modal windows it
        /// opens are written down ("type title: texts") and closed, or answered by fAntwort when it
        /// takes them.
        /// </summary>
        internal static List<string> Run(Action aAktion, Func<Form, bool> fAntwort = null)
        {
            List<string> listFenster = new List<string>();
            Exception hFehler = null;
            Thread hThread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                System.Windows.Forms.Timer hTimer = new System.Windows.Forms.Timer { Interval = 100 };
                hTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
                    {
                        listFenster.Add(f.GetType().Name + " " + f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t))));
                        if (fAntwort == null || !fAntwort(f))
                            f.Close();
                    }
                };
                hTimer.Start();
                try
                {
                    aAktion();
                }
                catch (Exception ex)
                {
                    hFehler = ex;
                }
                finally
                {
                    hTimer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                }
            });
            hThread.SetApartmentState(ApartmentState.STA);
            hThread.Start();
            if (!hThread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("screen code did not finish");
            if (hFehler != null)
                throw new Exception("screen code failed; windows: " + string.Join(" | ", listFenster), hFehler);
            return listFenster;
        }

        /// <summary>
        /// The control of the form with the name.
        /// </summary>
        internal static T Find<T>(Control hForm, string strName) where T : Control
        {
            return (T)hForm.Controls.Find(strName, true).Single();
        }

        /// <summary>
        /// A private or protected field of the form (designer fields that have no name).
        /// </summary>
        internal static T Field<T>(object hForm, string strName)
        {
            Type type = hForm.GetType();
            while (type != null)
            {
                System.Reflection.FieldInfo field = type.GetField(strName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(hForm);
                type = type.BaseType;
            }
            throw new MissingFieldException(strName);
        }

        /// <summary>
        /// Shows the form as a window so its buttons can be clicked, and lets it draw.
        /// </summary>
        internal static void Show(Form hForm)
        {
            hForm.Size = new System.Drawing.Size(1000, 700);
            hForm.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The program looks for its report layouts in Berichte beside the program; the stand-in
        /// of the report engine only needs the file to be there.
        /// </summary>
        internal static void Bericht(string strName)
        {
            string strFolder = Path.Combine(Application.StartupPath, "Berichte");
            Directory.CreateDirectory(strFolder);
            string strFile = Path.Combine(strFolder, strName);
            if (!File.Exists(strFile))
                File.WriteAllBytes(strFile, new byte[0]);
        }
    }
}
