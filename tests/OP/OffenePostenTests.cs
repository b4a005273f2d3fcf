using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.UI.OffenePosten;
using Lanvitra.Tests.Buchungen;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.OPArea
{
    /// <summary>
    /// The open-item screens on the ledger export of the stand-in: the customers' list, settling,
    /// the supplier payment proposal and the customers' report.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class OffenePostenTests
    {
        private static ListBox List(OPListForm hForm)
        {
            return OPKontext.Field<ListBox>(hForm, "listBox");
        }

        [Fact]
        public void CustomerListShowsTheLedgersOpenItemsWithDueDatesAndSums()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    OPListForm hForm = new OPListForm(OPListLocation.OP_DEBITOR);
                    OPKontext.Show(hForm);
                    object[] items = List(hForm).Items.Cast<object>().ToArray();

                    // Account 10000: invoice R-1001 with its payment, invoice R-1003; account 10001: R-1002.
                    Assert.Equal(new[] { 10000, 10001 }, items.OfType<PersonenKonto>().Select(k => k.ID));
                    OP[] ops = items.OfType<OP>().ToArray();
                    Assert.Equal(4, ops.Length);
                    OP hR1003 = ops.Single(o => o.m_strBelegNumber == "R-1003");
                    Assert.Equal(238.00m, hR1003.m_decBetragSoll);
                    Assert.Equal(new DateTime(2024, 4, 30), hR1003.m_dtFaelligBrutto);
                    Assert.Equal(119.00m, ops.Single(o => o.m_strBelegNumber == "R-1001" && o.m_decBetragHaben.HasValue).m_decBetragHaben);

                    Assert.Equal(0m, items.OfType<SummeBeleg>().Single(s => s.m_strBeleg == "R-1001").m_decSumme);
                    Assert.Equal(238.00m, items.OfType<SummeKonto>().Single(s => s.m_hKonto.ID == 10000).m_decSumme);
                    SummeAll hAll = (SummeAll)items.Last();
                    Assert.Equal(297.50m, hAll.m_decSumme);
                    Assert.Equal(4, hAll.m_iOPCount);
                });
            }
        }

        [Fact]
        public void SettlingInvoiceAndPaymentTakesThemOutOfTheOpenItems()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    OPListForm hForm = new OPListForm(OPListLocation.OP_DEBITOR);
                    OPKontext.Show(hForm);
                    ListBox hList = List(hForm);
                    for (int i = 0; i < hList.Items.Count; i++)
                    {
                        if (hList.Items[i] is OP && ((OP)hList.Items[i]).m_strBelegNumber == "R-1001")
                            hList.SetSelected(i, true);
                    }

                    OPKontext.Field<ToolStripMenuItem>(hForm, "menuItemAusziffern").PerformClick();

                    Assert.DoesNotContain(hList.Items.OfType<OP>(), o => o.m_strBelegNumber == "R-1001");
                    Assert.Contains(hList.Items.OfType<OP>(), o => o.m_strBelegNumber == "R-1003");
                });

                // Stored: the ledger's items come back without the settled document.
                SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dict = AppContext.Context.GetOP(true);
                Assert.False(dict.Single(k => k.Key.ID == 10000).Value.ContainsKey("R-1001"));
                Assert.True(dict.Single(k => k.Key.ID == 10000).Value.ContainsKey("R-1003"));
            }
        }

        [Fact]
        public void SettlingWithABalancingBookingKeepsBothOutOfTheOpenItemsWhenReadAgain()
        {
            using (OPKontext.Client())
            {
                Erfassung.OpenNewPool(202404, "April");
                OPKontext.Run(() =>
                {
                    OPListForm hForm = new OPListForm(OPListLocation.OP_DEBITOR);
                    OPKontext.Show(hForm);
                    ListBox hList = List(hForm);
                    hList.SetSelected(hList.Items.IndexOf(hList.Items.OfType<OP>().Single(o => o.m_strBelegNumber == "R-1003")), true);
                    OPKontext.Field<ToolStripMenuItem>(hForm, "menuItemAusziffern").PerformClick();

                    // Read again (as after a restart): neither the invoice nor its balancing booking is open.
                    OPListForm hAgain = new OPListForm(OPListLocation.OP_DEBITOR);
                    OPKontext.Show(hAgain);
                    Assert.DoesNotContain(List(hAgain).Items.OfType<OP>(), o => o.m_strBelegNumber == "R-1003");
                }, f =>
                {
                    if (!(f is OPAdjustDialog))
                        return false;
                    OPKontext.Find<SearchKontoTextBox>(f, "editGegenKonto").Value = 1200;
                    OPKontext.Find<Button>(f, "buttonSave").PerformClick();
                    return true;
                });
            }
        }

        [Fact]
        public void F5MarksEachSelectedUnpaidItemPaid()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    OPListForm hForm = new OPListForm(OPListLocation.OP_DEBITOR);
                    OPKontext.Show(hForm);
                    ListBox hList = List(hForm);
                    // One invoice, then another, each selected alone and marked with F5.
                    foreach (string strBeleg in new[] { "R-1003", "R-1002" })
                    {
                        OP hOP = hList.Items.OfType<OP>().Single(o => o.m_strBelegNumber == strBeleg);
                        hList.ClearSelected();
                        hList.SetSelected(hList.Items.IndexOf(hOP), true);
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hList, new object[] { new KeyEventArgs(Keys.F5) });
                        Assert.True(hOP.m_bIsPayed, strBeleg);
                    }
                });
            }
        }

        [Fact]
        public void ErrorBoxOfTheBalancingDialogIsDisposedOnceClosed()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    OPAdjustDialog hDlg = new OPAdjustDialog(new LinkedList<OP>(new[] { new OP { m_strBelegNumber = "R-1003" } }), -238.00m, null);
                    OPKontext.Show(hDlg);
                    // Without a counter account the dialog shows its error box (closed by the timer).
                    OPKontext.Find<Button>(hDlg, "buttonSave").PerformClick();
                    Assert.Empty(hDlg.OwnedForms);
                });
            }
        }

        [Fact]
        public void PaymentProposalSelectsTheSupplierItemsDueByTheDate()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    OPKreditorPayForm hForm = new OPKreditorPayForm();
                    OPKontext.Show(hForm);
                    OPKontext.Field<RadioButton>(hForm, "radioFaellig").Checked = true;
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hForm, "dateExecutionDay").Value = new DateTime(2024, 4, 2);
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hForm, "dateFaelligTo").Value = new DateTime(2024, 4, 30);

                    OPKontext.Field<Button>(hForm, "buttonShow").PerformClick();

                    List<string> listBelege = AppContext.Context.OPPaySelection.SelectMany(k => k.Value.Keys).ToList();
                    Assert.Equal(new[] { "ER-77", "ER-90" }, listBelege.OrderBy(s => s));
                    Assert.Equal(new DateTime(2024, 4, 2), AppContext.Context.OPPaySelectionSettings.m_dtExecutionDay);
                    Assert.True(OPKontext.Field<Button>(hForm, "buttonPay").Enabled);
                });
            }
        }

        [Fact]
        public void CustomerReportOfTheOpenItemsIsExported()
        {
            using (ClientFolder client = OPKontext.Client())
            {
                string strPdf = Path.Combine(client.ProgramFolder, "OPListe.pdf");
                OPKontext.Run(() =>
                {
                    OPKontext.Bericht("OPListe.rpt");
                    OPDebitorListsForm hForm = new OPDebitorListsForm();
                    OPKontext.Show(hForm);
                    OPKontext.Field<RadioButton>(hForm, "radioOP").Checked = true;

                    OPKontext.Field<Button>(hForm, "buttonShow").PerformClick();

                    CrystalReportsDocument hDoc = AppContext.Context.CurrentReport;
                    Assert.NotNull(hDoc);
                    hDoc.ExportToDisk(ExportFormatType.PortableDocFormat, strPdf);
                });

                string strText;
                using (UglyToad.PdfPig.PdfDocument hPdf = UglyToad.PdfPig.PdfDocument.Open(strPdf))
                    strText = string.Join("\n", hPdf.GetPages().Select(p => p.Text));
                Assert.Contains("OPListe", strText);
                Assert.Contains("R-1003", strText);
                Assert.Contains("Kunde Zwei", strText);
                Assert.Contains("Testmandant", strText);
                // Supplier items are not in the customers' report.
                Assert.DoesNotContain("ER-77", strText);
            }
        }
    }
}
