using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanvitra.Basis;
using Lanvitra.Basis.Datenbank;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;
using Lanvitra.Tests.Data;
using Xunit;

namespace Lanvitra.Tests.Imports
{
    /// <summary>
    /// The context an import runs in: the test client of the shared fixture (tests/Data: chart
    /// with 4-digit ledger and 5-digit person accounts, the accounts 1000 cash, 1200 bank, 3400,
    /// 8400, the customer 10001 with 14 days, the supplier 70000) with an open pool of March 2024
    /// (a cash pool on request) and the bank 1200; the thread's culture is German like the
    /// program's. Dispose closes the client and deletes its folder.
    /// </summary>
    internal sealed class ImportKontext : IDisposable
    {
        internal const int BankKonto = 1200;

        private readonly ClientFolder m_aClient;
        private readonly CultureInfo m_aKultur = Thread.CurrentThread.CurrentCulture;

        internal Pool Pool { get; private set; }

        internal ClientFolder Client { get { return m_aClient; } }

        internal static DatabaseBridge DB { get { return Lanvitra.Basis.AppContext.Context.DBContext; } }

        /// <param name="sLand">"A" or "CH": the ledger of the client is Austrian or Swiss.</param>
        internal ImportKontext(bool fKasse = false, string sLand = null)
        {
            m_aClient = sLand == null ? new ClientFolder()
                : new ClientFolder(File.ReadAllText(ClientFolder.DescriptionFile).Replace("install.system.version = 2024.01", "install.system.version = 2024.01 " + sLand));
            Lanvitra.Basis.AppContext ctx = Lanvitra.Basis.AppContext.Context;
            Pool = new Pool
            {
                Name = fKasse ? "Kasse" : "Import",
                Monat = 202403,
                Nummer = 1,
                AngelegtUm = DateTime.Now,
                AngelegtVon = ctx.CurrentBearbeiter.Kuerzel,
                KasseKonto = fKasse ? ctx.DBContext.GetKasseKonten().First(k => k.Sachkonto == 1000) : null
            };
            ctx.DBContext.SavePool(Pool);
            ctx.CurrentPool = Pool;
            ctx.CurrentBankKonto = BankKonto;
            ctx.FakturaImportBuchungen = null;
            ctx.FakturaImportNonKassenbuchugen = null;
            ctx.BankImportBuchungen = null;
            // The program runs in German; the imports must not depend on it, but this is where
            // parsing in the thread's culture went wrong.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_aKultur;
            m_aClient.Dispose();
        }

        internal static string Daten(params string[] vsTeile)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Imports", "Daten", Path.Combine(vsTeile));
        }

        /// <summary>The stored bookings of the pool.</summary>
        internal List<Buchung> Gespeichert()
        {
            return DB.GetBuchungen(Pool.ID).Where(b => b.ID != -1).OrderBy(b => b.ID).ToList();
        }

        internal static HausbankKonto Bank()
        {
            return Lanvitra.Basis.AppContext.Context.GetHausbank(BankKonto);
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
            return Part008.Dialoge.Ausfuehren(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                aAktion();
            }, fAntwort);
        }

        /// <summary>
        /// The program's start with the arguments (here without a client, so it ends telling so,
        /// before any client is opened): it takes its switches from them.
        /// </summary>
        internal static void Starten(params string[] vsArgs)
        {
            Ausfuehren(() => Lanvitra.Basis.AppContext.Context.StartFibu24Programm(vsArgs));
        }

        /// <summary>Presses the button of the window with the text (e.g. "OK").</summary>
        internal static bool Druecken(Form f, string sText)
        {
            return Part008.Dialoge.Druecken(f, sText);
        }

        /// <summary>A fresh copy of a sample folder in a temporary folder.</summary>
        internal static string Kopieren(string sOrdner)
        {
            return Part008.Dialoge.Kopieren(Daten(sOrdner), "Imports-");
        }
    }
}
