using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.Base;
using Lanvitra.Basis.Importe.Bank;
using Lanvitra.Basis.Importe.Bank.Formate;
using Lanvitra.Basis.Importe.DATEV;
using Lanvitra.Basis.Importe.Faktura;
using Parser = Lanvitra.Basis.Importe.Bank.Parser;
using Lanvitra.Basis.Importe.Stammdaten.Format;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Tests.Data;
using Xunit;

namespace Lanvitra.Tests.Imports
{
    /// <summary>Bank → Import and Kasse/Faktura → Import: the formats they offer, the preview and the save into the pool.</summary>
    [Collection(ClientFolder.Collection)]
    public class ImportFormTests
    {
        /// <summary>A user format saved where the format dialog saves it, for the time of the test.</summary>
        private static string FormatAblegen(string sOrdner, string sBeispiel)
        {
            Directory.CreateDirectory(sOrdner);
            string sDatei = Path.Combine(sOrdner, "0.xml");
            File.Copy(sBeispiel, sDatei, true);
            return sDatei;
        }

        [Fact]
        public void Bankimport_bietet_die_automatische_Erkennung_jedes_Bankformat_und_die_eigenen_Formate()
        {
            using (new ImportKontext())
            {
            string sFormat = FormatAblegen(ImportBankForm.FormatFolder, ImportKontext.Daten("Bank", "eigenes.xml"));
            try
            {
                List<Parser> v = null;
                ImportKontext.Ausfuehren(() => v = ImportBankForm.GetFormate());

                Assert.IsType<AutomatischeErkennung>(v[0]);
                Type[] vsKlassen = typeof(Parser).Assembly.GetTypes()
                    .Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(Parser)) && t != typeof(CustomCSVBankParser)).ToArray();
                foreach (Type t in vsKlassen)
                    Assert.Single(v, p => p.GetType() == t);
                CustomCSVBankParser aEigen = Assert.IsType<CustomCSVBankParser>(v.Last());
                Assert.Equal("Hausbank eigen (.csv)", aEigen.DisplayName);
                Assert.Equal(sFormat, aEigen.FileName);
                Assert.Equal(vsKlassen.Length + 1, v.Count);
            }
            finally
            {
                Directory.Delete(ImportBankForm.FormatFolder, true);
            }
            }
        }

        [Fact]
        public void Bankimport_zeigt_die_Vorschau_und_speichert_sie_als_Bankbuchungen_des_Pools()
        {
            using (ImportKontext k = new ImportKontext())
            {
                int nVorschau = 0;
                List<string> vsZeilen = null;
                // Bank → Import of the booking screen (4/3): format and file chosen, Vorschau, Start answered Ja
                List<string> vsFenster = Lanvitra.Tests.Buchungen.Erfassung.Run(() =>
                {
                    BuchungsForm aHost = Lanvitra.Tests.Buchungen.Erfassung.Show(4, 3);
                    ImportBankForm f = Assert.IsType<ImportBankForm>(aHost.editBuchungsForm);
                    System.Windows.Forms.ComboBox aFormat = Lanvitra.Tests.Buchungen.Erfassung.Field<System.Windows.Forms.ComboBox>(f, "comboFormat");
                    aFormat.SelectedItem = aFormat.Items.Cast<Parser>().Single(p => p is StarMoney11Parser);
                    Lanvitra.Tests.Buchungen.Erfassung.Field<System.Windows.Forms.TextBox>(f, "editFile").Text = ImportKontext.Daten("Bank", "starmoney11.csv");
                    Lanvitra.Tests.Buchungen.Erfassung.Press(f, "buttonPreview");
                    nVorschau = Lanvitra.Basis.AppContext.Context.BankImportBuchungen.Count;
                    vsZeilen = Lanvitra.Tests.Buchungen.Erfassung.PoolRows(aHost);
                    Lanvitra.Tests.Buchungen.Erfassung.Press(f, "buttonStart");
                }, w => Lanvitra.Tests.Buchungen.Erfassung.Answer(w, "Ja"));

                Assert.Equal(2, nVorschau);
                // the preview stands in the pool list beside the form
                Assert.Equal(2, vsZeilen.Count);
                // the only window is the question before saving (no error, no "nothing found")
                Assert.NotEmpty(vsFenster);
                Assert.All(vsFenster, w => Assert.Contains(string.Format(Lanvitra.Basis.Global.RES("IDS_IMPORT_X_BUCHUNGEN_QUESTION"), 2), w));
                List<Buchung> vGespeichert = k.Gespeichert();
                Assert.Equal(2, vGespeichert.Count);
                Assert.All(vGespeichert, b => Assert.Equal(BuchungsType.Bank, b.Type));
                Assert.Equal(new DateTime(2024, 3, 6), vGespeichert[1].Datum);
                Assert.Equal(-850.00m, ImportKontext.BankBetrag(vGespeichert[1]));
                Assert.Null(Lanvitra.Basis.AppContext.Context.BankImportBuchungen);
            }
        }

        [Fact]
        public void Fakturaimport_bietet_DATEV_Stammdaten_und_eigene_Formate()
        {
            using (new ImportKontext())
            {
            FormatAblegen(ImportFakturaForm.FormatFolder, ImportKontext.Daten("Faktura", "rechnungen.xml"));
            try
            {
                List<ParserBase> v = null;
                ImportKontext.Ausfuehren(() => v = ImportFakturaForm.GetFormate());
                foreach (Type t in new[] { typeof(DATEVASCIIParser), typeof(DATEVDAMOParser), typeof(DATEVOnlineParser), typeof(DATEVBelegeImportParser), typeof(LanravanFibuTxtStamm) })
                    Assert.Single(v, p => p.GetType() == t);
                Assert.Equal("Faktura eigen (.csv)", Assert.IsType<CustomCSVFakturaParser>(v.Last()).DisplayName);
            }
            finally
            {
                Directory.Delete(ImportFakturaForm.FormatFolder, true);
            }
            }
        }

        [Fact]
        public void Fakturaimport_speichert_Rechnungen_nach_Art_und_legt_unbekannte_Kunden_an()
        {
            using (ImportKontext k = new ImportKontext())
            {
            FormatAblegen(ImportFakturaForm.FormatFolder, ImportKontext.Daten("Faktura", "rechnungen.xml"));
            try
            {
                int nVorschau = 0;
                List<string> vsZeilen = null;
                // Import → Faktura of the booking screen (5/0) with the user format, Vorschau, Start answered Ja
                List<string> vsFenster = Lanvitra.Tests.Buchungen.Erfassung.Run(() =>
                {
                    BuchungsForm aHost = Lanvitra.Tests.Buchungen.Erfassung.Show(5, 0);
                    ImportFakturaForm f = Assert.IsType<ImportFakturaForm>(aHost.editBuchungsForm);
                    System.Windows.Forms.ComboBox aFormat = Lanvitra.Tests.Buchungen.Erfassung.Field<System.Windows.Forms.ComboBox>(f, "comboFormat");
                    aFormat.SelectedItem = aFormat.Items.OfType<CustomCSVFakturaParser>().Single();
                    Lanvitra.Tests.Buchungen.Erfassung.Field<System.Windows.Forms.TextBox>(f, "editFile").Text = ImportKontext.Daten("Faktura", "rechnungen.csv");
                    Lanvitra.Tests.Buchungen.Erfassung.Press(f, "buttonPreview");
                    nVorschau = Lanvitra.Basis.AppContext.Context.FakturaImportBuchungen.Count;
                    vsZeilen = Lanvitra.Tests.Buchungen.Erfassung.PoolRows(aHost);
                    Lanvitra.Tests.Buchungen.Erfassung.Press(f, "buttonStart");
                }, w => Lanvitra.Tests.Buchungen.Erfassung.Answer(w, Lanvitra.Tests.Buchungen.Erfassung.Texts(w).Contains(Lanvitra.Basis.Global.RES("IDS_FAKTURA_IMPORT_DONE_INFO")) ? "Nein" : "Ja"));

                Assert.Equal(3, nVorschau);
                // the preview stands in the pool list beside the form
                Assert.Equal(3, vsZeilen.Count);
                Assert.Equal(new[] { BuchungsType.RechnungAnKunde, BuchungsType.RechnungVonLieferant, BuchungsType.RechnungAnKunde }, k.Gespeichert().Select(b => b.Type).ToArray());
                Assert.NotNull(ImportKontext.DB.GetDebitor(10002));
                Assert.Null(Lanvitra.Basis.AppContext.Context.FakturaImportBuchungen);
            }
            finally
            {
                Directory.Delete(ImportFakturaForm.FormatFolder, true);
            }
            }
        }

        [Fact]
        public void Stammdatenimport_speichert_Debitoren_und_Kreditoren()
        {
            using (new ImportKontext())
            {
                int nDatev = 0, nTxt = 0;
                Dictionary<BuchungsType, int> mapDatev = null;
                ImportKontext.Ausfuehren(() =>
                {
                    using (ImportFakturaForm f = new ImportFakturaForm())
                    {
                        // DATEV person accounts (category 16)
                        nDatev = f.Vorschau(new DATEVASCIIParser(true), ImportKontext.Daten("Faktura", "EXTF_Debitoren.csv"));
                        mapDatev = f.Speichern();
                        Assert.Equal("Müller GmbH", ImportKontext.DB.GetDebitor(10001).Name1);
                        // the master data export DEBITOR.TXT
                        nTxt = f.Vorschau(new LanravanFibuTxtStamm(), ImportKontext.Daten("Stamm", "DEBITOR.TXT"));
                        f.Speichern();
                    }
                });

                Assert.Equal(2, nDatev);
                Assert.Equal(1, nTxt);
                Assert.Equal(2, mapDatev[BuchungsType.Unknown]);
                Debitor d = ImportKontext.DB.GetDebitor(10001);
                Assert.Equal("Köln", d.Ort);
                Assert.Equal("DE02370501980001234567", d.IBAN);
                Assert.Equal("Lieferant Max", ImportKontext.DB.GetKreditor(70001).Name1);
            }
        }
    }
}
