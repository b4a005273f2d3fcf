using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanvitra.Basis;
using Lanvitra.Basis.Datenbank;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;
using Moq;
using Xunit;

namespace Lanvitra.Tests.Imports
{
    /// <summary>The import tests change the one program context, so they run alone, one after the other.</summary>
    [CollectionDefinition("Imports", DisableParallelization = true)]
    public class ImportsCollection
    {
    }

    /// <summary>
    /// The context an import runs in: an open pool of March 2024 (pool 7), a chart with 4-digit
    /// ledger and 5-digit person accounts (customers 10000-69999, suppliers 70000-99999) and the
    /// database the parsers ask, a stand-in with the accounts 1000 (cash), 3400, 8400 (19 %), the
    /// customer 10001 and the supplier 70001. Until the shared database fixture is on main.
    /// </summary>
    internal static class ImportKontext
    {
        internal const int BankKonto = 1200;

        internal static string Daten(params string[] vsTeile)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Imports", "Daten", Path.Combine(vsTeile));
        }

        internal static Mock<DatabaseBridge> Einrichten(bool fKasse = false)
        {
            Mock<DatabaseBridge> aDb = new Mock<DatabaseBridge>();
            aDb.Setup(d => d.GetKasseKonten()).Returns(() => new List<KasseKonto> { new KasseKonto { ID = 1, Sachkonto = 1000 } });
            aDb.Setup(d => d.GetDebitoren(It.IsAny<string>())).Returns(() => new SortableBindingList<Debitor> { new Debitor { ID = 10001, Name1 = "Müller GmbH", ZahlungsfristTage = 14 } });
            aDb.Setup(d => d.GetKreditoren(It.IsAny<string>())).Returns(() => new SortableBindingList<Kreditor> { new Kreditor { ID = 70001, Name1 = "Lieferant" } });
            aDb.Setup(d => d.GetSachkonto(It.IsAny<int>())).Returns((int n) => (n == 1000 || n == 3400 || n == 8400) ? new Sachkonto { ID = n, Name = "Konto " + n } : null);
            aDb.Setup(d => d.GetTaxPercentage(It.IsAny<Sachkonto>())).Returns((Sachkonto s) => s.ID == 1000 ? 0m : 19m);
            aDb.Setup(d => d.GetDebitorList(It.IsAny<List<int>>())).Returns(new List<Debitor>());
            aDb.Setup(d => d.GetBuchungen(It.IsAny<int>())).Returns(() => new LinkedList<Buchung>());

            Lanvitra.Basis.AppContext ctx = Lanvitra.Basis.AppContext.Context;
            ctx.DBContext = aDb.Object;
            ctx.AdminOptions = new AdministratorOptions();
            if (ctx.RegKeyUser == null)
                ctx.RegKeyUser = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Lanvitra.Tests\Imports");
            ctx.Options = new Options(null);
            ctx.Mandant = new Mandant();
            ctx.KtoRahmen = new Kontenrahmen
            {
                m_iSachkontoLength = 4,
                m_iPersonenkontoLength = 5,
                m_iErloesKlasse = 8,
                m_iWarenKlasse = 3,
                m_iKostenKlasse1 = 4,
                m_iKostenKlasse2 = 2
            };
            ctx.CurrentPool = new Pool { ID = 7, Monat = 202403, KasseKonto = fKasse ? new KasseKonto { ID = 1, Sachkonto = 1000 } : null };
            ctx.OpenBuchungen = new LinkedList<Buchung>();
            ctx.FakturaImportBuchungen = null;
            ctx.FakturaImportNonKassenbuchugen = null;
            ctx.BankImportBuchungen = null;
            // The program runs in German; the imports must not depend on it, but this is where
            // parsing in the thread's culture went wrong.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            return aDb;
        }

        internal static HausbankKonto Bank()
        {
            return new HausbankKonto { Sachkonto = BankKonto, Bankname = "Hausbank" };
        }

        /// <summary>The amount of a bank booking seen from the bank: incoming positive, outgoing negative.</summary>
        internal static decimal BankBetrag(Buchung b)
        {
            Bewegung aBank = b.Bewegungen.First(x => x.Konto == BankKonto);
            return aBank.IstHabenNichtSoll ? -b.Betrag.Value : b.Betrag.Value;
        }

        /// <summary>
        /// Runs program code on an STA thread (as the screens do), writing down and closing every
        /// modal window it opens; the thread's culture is German like the program's.
        /// </summary>
        internal static List<string> Ausfuehren(Action aAktion)
        {
            return Ausfuehren(aAktion, null);
        }

        /// <summary>As above; a window fAntwort takes (true) is answered by it instead of closed.</summary>
        internal static List<string> Ausfuehren(Action aAktion, Func<Form, bool> fAntwort)
        {
            List<string> vsFenster = new List<string>();
            Exception aFehler = null;
            Thread aThread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                System.Windows.Forms.Timer aTimer = new System.Windows.Forms.Timer { Interval = 100 };
                aTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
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
                throw new TimeoutException("The import did not return.");
            if (aFehler != null)
                throw new Exception("The import threw.", aFehler);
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

        /// <summary>A fresh copy of a sample folder in a temporary folder.</summary>
        internal static string Kopieren(string sOrdner)
        {
            string sQuelle = Daten(sOrdner);
            string sZiel = Path.Combine(Path.GetTempPath(), "Imports-" + Guid.NewGuid().ToString("N"));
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
