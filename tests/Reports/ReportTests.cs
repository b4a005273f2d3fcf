using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Dialogs;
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
        /// <summary>Runs the body on an STA thread (German culture); forms left open are disposed.</summary>
        private static void RunSta(Action body)
        {
            Exception hFailure = null;
            Thread hThread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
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
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                }
            });
            hThread.SetApartmentState(ApartmentState.STA);
            hThread.Start();
            if (!hThread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The screen did not return.");
            if (hFailure != null)
                throw new Exception("The screen threw", hFailure);
        }

        private static T Field<T>(object hForm, string strName) where T : class
        {
            return (T)hForm.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hForm);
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

                RunSta(() =>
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
                    Field<DateTextBox>(hDialog, "dateMahn").Value = new DateTime(2024, 5, 14);
                    Field<DateTextBox>(hDialog, "dateFrist").Value = new DateTime(2024, 5, 28);
                    Field<DateTextBox>(hDialog, "dateRecognized").Value = new DateTime(2024, 5, 13);
                    Field<Button>(hDialog, "buttonStart").PerformClick();
                    Application.DoEvents();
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
    }
}
