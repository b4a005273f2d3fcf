using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Tests.Buchungen;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Imports
{
    /// <summary>Import → 5/1-5/4 of the booking screen: documents become bookings with their receipt.</summary>
    [Collection(ClientFolder.Collection)]
    public class DokumentImportTests
    {
        /// <summary>A new folder with the documents a.pdf and b.pdf.</summary>
        private static string Dokumente()
        {
            string sOrdner = Path.Combine(Path.GetTempPath(), "Dokumente-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sOrdner);
            foreach (string sName in new[] { "a.pdf", "b.pdf" })
                File.Copy(ImportKontext.Daten("beleg.pdf"), Path.Combine(sOrdner, sName));
            return sOrdner;
        }

        /// <summary>The two stored bookings of the pool of the name, each with its archived receipt.</summary>
        private static void ZweiBelege(string sPool)
        {
            Pool aPool = ImportKontext.DB.GetPools().Single(p => p.Name == sPool);
            List<Buchung> v = ImportKontext.DB.GetBuchungen(aPool.ID).Where(b => b.ID != -1).ToList();
            Assert.Equal(2, v.Count);
            Assert.All(v, b => Assert.Equal(BuchungsType.Sonstige, b.Type));
            Assert.All(v, b => Assert.True(File.Exists(b.BelegFiles.Single().Replace('\\', '/'))));
        }

        [Fact]
        public void Dokumentimport_wird_mit_ImportModeTEXT_angeboten_und_speichert_die_gewaehlten_Dateien()
        {
            ImportKontext.Starten("ImportModeTEXT");
            try
            {
                using (ImportKontext k = new ImportKontext())
                {
                    string sOrdner = Dokumente();
                    List<int> vAngebot = null;
                    Erfassung.Run(() =>
                    {
                        BuchungsForm aHost = Erfassung.Show(5, 1);
                        vAngebot = aHost.subMenuForm.Controls.Cast<Control>().Select(c => (int)c.Tag).ToList();
                        Erfassung.Field<TextBox>(aHost.editBuchungsForm, "editFile").Text = sOrdner;
                        Erfassung.Press(aHost.editBuchungsForm, "buttonBrowse");
                        Erfassung.Press(aHost.editBuchungsForm, "buttonStart");
                    }, w => Erfassung.ChooseFile(w, "\"a.pdf\" \"b.pdf\"") || Erfassung.Answer(w, "Ja"));

                    Assert.Equal(new[] { 0, 1, 2, 3, 4 }, vAngebot);
                    ZweiBelege("Import");
                }
            }
            finally
            {
                AppContext.ImportModeTEXT = false;
            }
        }

        [Fact]
        public void Automatischer_Import_holt_den_Ordner_in_den_Pool_der_Einstellung()
        {
            using (new ImportKontext())
            {
                string sOrdner = Dokumente();
                Erfassung.Run(() =>
                {
                    BuchungsForm aHost = Erfassung.Show(5, 2);
                    Erfassung.Field<TextBox>(aHost.editBuchungsForm, "editFile").Text = sOrdner;
                    Erfassung.Field<TextBox>(aHost.editBuchungsForm, "editPoolName").Text = "Automatik";
                    Erfassung.Press(aHost.editBuchungsForm, "buttonSaveSettings");
                    Assert.True(AppContext.AutomaticImportService.Join(TimeSpan.FromMinutes(1)));
                });

                ZweiBelege("Automatik");
                Assert.Empty(Directory.GetFiles(sOrdner));
            }
        }

        [Fact]
        public void Mail_und_App_Import_holt_die_Dokumente_des_Aktivierungscodes_vom_Dienst()
        {
            using (ImportKontext k = new ImportKontext())
            using (D24Server.D24StandInServer aServer = Pools.PoolTests.Server(k.Client))
            {
                foreach (string sName in new[] { "a.pdf", "b.pdf" })
                    aServer.AddDocument(ImportMailAppForm.GetAktivierungsCode(), sName, File.ReadAllBytes(ImportKontext.Daten("beleg.pdf")));
                List<string> vsFenster = Erfassung.Run(() => Erfassung.Press(Erfassung.Show(5, 3).editBuchungsForm, "buttonGetOnlineDocs"));

                Assert.Contains("2 Online-Dokumente", vsFenster.Single());
                ZweiBelege(AppContext.Context.AdminOptions.PoolNameForOnlineDocs);
            }
        }

        [Fact]
        public void Drag_und_Drop_Import_fragt_und_holt_die_uebergebenen_Dokumente()
        {
            string sAlt = AppContext.DDToolFolder;
            AppContext.DDToolFolder = Dokumente();
            try
            {
                using (new ImportKontext())
                {
                    List<string> vsFenster = Erfassung.Run(() => Erfassung.Show(5, 4), w => Erfassung.Answer(w, "Ja"));

                    Assert.Contains("2 Dokumente des Drag & Drop Tools", vsFenster.Single());
                    ZweiBelege(AppContext.Context.AdminOptions.PoolNameForOnlineDocs);
                    Assert.Empty(Directory.GetFiles(AppContext.DDToolFolder));
                }
            }
            finally
            {
                AppContext.DDToolFolder = sAlt;
            }
        }

        /// <summary>
        /// Drag &amp; Drop chosen in the import menu with no pool open: an empty folder shows only
        /// its message, the documents then handed over are imported after the question alone.
        /// </summary>
        [Fact]
        public void Drag_und_Drop_ohne_offenen_Pool_zeigt_nur_seine_Meldungen()
        {
            string sAlt = AppContext.DDToolFolder;
            string sDokumente = Dokumente();
            AppContext.DDToolFolder = Path.Combine(sDokumente, "leer");
            AppContext.ImportModeTEXT = true;
            try
            {
                using (new ClientFolder())
                {
                    Directory.CreateDirectory(AppContext.DDToolFolder);
                    Func<List<string>> fDragDrop = () => Erfassung.Run(() =>
                    {
                        BuchungsForm aHost = Erfassung.Show(5, 0);
                        Part009.Ui.Click(aHost.subMenuForm.Controls.Cast<Control>().Single(c => (int)c.Tag == 4));
                    }, w => Erfassung.Answer(w, "Ja"));

                    Assert.Contains("keine Dokumente", fDragDrop().Single());
                    foreach (string sDatei in Directory.GetFiles(sDokumente))
                        File.Move(sDatei, Path.Combine(AppContext.DDToolFolder, Path.GetFileName(sDatei)));
                    Assert.Contains("2 Dokumente des Drag & Drop Tools", fDragDrop().Single());
                    ZweiBelege(AppContext.Context.AdminOptions.PoolNameForOnlineDocs);
                }
            }
            finally
            {
                AppContext.DDToolFolder = sAlt;
                AppContext.ImportModeTEXT = false;
            }
        }
    }
}
