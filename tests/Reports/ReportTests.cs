using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Buchungen;
using Lanvitra.Tests.Data;
using UglyToad.PdfPig;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Reports
{
    /// <summary>
    /// The reports the screens make (through CrystalReportsDocument, the Crystal stand-in and the
    /// blank layouts under Berichte\) hold the values the screens computed, read back from the PDF.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class ReportTests
    {
        /// <summary>
        /// The program loads its report layouts from Berichte beside it (Application.StartupPath,
        /// under the test host the folder of the host program): the blank placeholders the build
        /// copied next to the tests are put there, as the build puts them next to the exe.
        /// </summary>
        private static void BerichteBereitstellen()
        {
            string strZiel = Path.Combine(Application.StartupPath, "Berichte");
            Directory.CreateDirectory(strZiel);
            foreach (string strFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Berichte"), "*.rpt"))
            {
                string strTarget = Path.Combine(strZiel, Path.GetFileName(strFile));
                if (!File.Exists(strTarget))
                    File.Copy(strFile, strTarget);
            }
        }

        /// <summary>The text of a PDF, each run of blanks and line breaks as one blank.</summary>
        private static string PdfText(string strFile)
        {
            using (PdfDocument hPdf = PdfDocument.Open(strFile))
                return Regex.Replace(string.Join(" ", hPdf.GetPages().Select(p => p.Text)), @"\s+", " ");
        }

        [Fact]
        public void DunningLetterShowsInTheReportPaneAndItsPdfHoldsTheComputedInterest()
        {
            BerichteBereitstellen();
            using (ClientFolder client = new ClientFolder())
            {
                string strPdf = Path.Combine(client.ProgramFolder, "Mahnung.pdf");
                // Fees and interest on (8 % a year for business customers), not booked.
                AppContext.Context.Options.UseMahnFees = true;
                AppContext.Context.Options.BookMahnFees = false;
                AppContext.Context.Options.LastMahnFees1 = 5.00m;
                AppContext.Context.Options.LastMahnInterestG1 = 8.00m;
                AppContext.Context.Options.LastMahnInterestP1 = 8.00m;
                AppContext.Context.Options.LastUsedMahnType = 0;

                // The dunning selection: invoice R-1001 of Kunde Eins (119.00, due 14.04.2024).
                SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP = AppContext.Context.GetOP(true);
                PersonenKonto hKunde = dictOP.Keys.Single(k => k.ID == 10000);
                SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictMahn = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
                dictMahn.Add(hKunde, new SortedDictionary<string, LinkedList<OP>> { { "R-1001", dictOP[hKunde]["R-1001"] } });

                List<string> listWindows = Erfassung.Run(() =>
                {
                    // The report pane of the open-item host shows the receipt until a report comes.
                    Form hWindow = new Form { Width = 800, Height = 600 };
                    CrystalAndBelegForm hPane = new CrystalAndBelegForm { TopLevel = false, Dock = DockStyle.Fill };
                    hWindow.Controls.Add(hPane);
                    hWindow.Show();
                    hPane.Show();
                    Assert.IsType<BelegForm>(hPane.Controls.Cast<Control>().Single());

                    OPMahnDialog hDialog = new OPMahnDialog(dictMahn);
                    hDialog.Show();
                    Erfassung.Field<DateTextBox>(hDialog, "dateMahn").Value = new DateTime(2024, 5, 14);
                    Erfassung.Field<DateTextBox>(hDialog, "dateFrist").Value = new DateTime(2024, 5, 28);
                    Erfassung.Field<DateTextBox>(hDialog, "dateRecognized").Value = new DateTime(2024, 5, 13);
                    Erfassung.Press(hDialog, "buttonStart");
                    Assert.Equal(DialogResult.OK, hDialog.DialogResult);

                    CrystalReportsDocument hReport = AppContext.Context.CurrentReport;
                    Assert.NotNull(hReport);
                    CrystalReportsForm hViewerForm = Assert.IsType<CrystalReportsForm>(hPane.Controls.Cast<Control>().Single());
                    CrystalReportViewer hViewer = hViewerForm.Controls.OfType<CrystalReportViewer>().Single();
                    Assert.Same(hReport, hViewer.ReportSource);

                    hReport.ExportToDisk(ExportFormatType.PortableDocFormat, strPdf);

                    // A report cleared (as the hosts do when their content changes) leaves the viewer empty.
                    AppContext.Context.CurrentReport = null;
                    Assert.Null(hViewer.ReportSource);
                });
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));

                string strText = PdfText(strPdf);
                Assert.Contains("Mahnung", strText);
                Assert.Contains("MahnDatum = date(2024, 05, 14)", strText);
                Assert.Contains("Zahlungsfrist = \"28.05.2024\"", strText);
                Assert.Contains("Mahngebühren1 = 5", strText);
                Assert.Contains("Zusammenfassung = false", strText);
                // One row for the item: 30 days at 8 % on 119.00 are 0.79 interest.
                Assert.Contains("BelegNummer: R-1001", strText);
                Assert.Contains("BetragSoll: 119;", strText);
                Assert.Contains("Zinsen: 0,79", strText);
            }
        }

        /// <summary>
        /// Closing the day of the day cash book 1000 (opening balance 250.00) after an income of
        /// 50.00 and an expense of 20.00, with 30.00 takings typed into the closing dialog: the
        /// daily cash sheet (Tageskasse.rpt) is exported to PDF and attached to the takings entry;
        /// it holds the day, the cash account and the balances the screen worked out.
        /// </summary>
        [Fact]
        public void DailyCashSheetPdfHoldsTheBalancesOfTheDay()
        {
            BerichteBereitstellen();
            using (new ClientFolder())
            {
                KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(1000);
                hKasse.TageskasseAbPeriode = 202403;
                hKasse.TageskasseGegenkonto = 8400;
                AppContext.Context.DBContext.SaveKasseKonto(hKasse);
                Pool hPool = Erfassung.OpenNewPool(202403, "Kasse März", 1000);

                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(3, 0);
                    EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, "editZugang", 50.00m);
                    Erfassung.EnterKonto(hEdit, "editKonto", 8400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Barverkauf");
                    Erfassung.Press(hEdit, "buttonSave");

                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, "editAbgang", 20.00m);
                    Erfassung.EnterKonto(hEdit, "editKonto", 3400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Ware bar");
                    Erfassung.Press(hEdit, "buttonSave");

                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Press(hEdit, "buttonOP");
                }, f =>
                {
                    // The closing dialog: 30.00 takings, then close the day.
                    if (!(f is TageskasseDialog))
                        return false;
                    Erfassung.Enter(f, "editTageseinnahme", 30.00m);
                    Erfassung.Press(f, "buttonOK");
                    return true;
                });

                Buchung hTageseinnahme = AppContext.Context.DBContext.GetBuchungen(hPool.ID).OrderBy(b => b.ID).Last();
                Assert.True(hTageseinnahme.IstKasseTagesAbschluss, string.Join("\n", listWindows));
                Assert.Equal(30.00m, hTageseinnahme.Betrag);
                string strPdf = Assert.Single(hTageseinnahme.BelegFiles);
                string strText = PdfText(strPdf);
                Assert.Contains("Tageskasse", strText);
                Assert.Contains("Tag = \"05.03.2024\"", strText);
                Assert.Contains("Kasse = \"1000\"", strText);
                Assert.Contains("Mandant = \"" + AppContext.Context.Mandant.DisplayName + "\"", strText);
                Assert.Contains("AnfangsBestand = 250.00", strText);
                Assert.Contains("SonstEinnahmen = 50.00", strText);
                Assert.Contains("SonstAusgaben = 20.00", strText);
                Assert.Contains("Einnahmen = 30.00", strText);
                Assert.Contains("EndBestand = 310.00", strText);
            }
        }
    }
}
