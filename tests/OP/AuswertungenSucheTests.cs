using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Auswertungen;
using Lanvitra.Basis.UI.Suchen;
using Lanvitra.Basis.UI.USt;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.OPArea
{
    /// <summary>
    /// The evaluation and search screens on the ledger export of the stand-in: the account
    /// sheet, the month list with the evaluations of a period and a VAT return (the global search
    /// is tested through its host, HostTests).
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class AuswertungenSucheTests
    {
        [Fact]
        public void AccountSheetShowsOpeningBalanceAndTheBookingsOfThePeriod()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    KontoblattForm hForm = new KontoblattForm();
                    OPKontext.Show(hForm);
                    OPKontext.Field<Lanravan.UI.Controls.SearchKontoTextBox>(hForm, "editKonto").Value = 10000;
                    OPKontext.Field<RadioButton>(hForm, "radioCustom").Checked = true;
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hForm, "editDateFrom").Value = new DateTime(2024, 4, 1);
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hForm, "editDateTo").Value = new DateTime(2024, 12, 31);

                    OPKontext.Field<Button>(hForm, "buttonShow").PerformClick();

                    // Opening balance: the invoice of March; in April the invoice R-1003 and the payment of R-1001.
                    Assert.Equal("119,00", OPKontext.Field<Label>(hForm, "labelStartSaldo").Text);
                    Assert.Equal("238,00", OPKontext.Field<Label>(hForm, "labelSoll").Text);
                    Assert.Equal("119,00", OPKontext.Field<Label>(hForm, "labelHaben").Text);
                    Assert.Equal("238,00", OPKontext.Field<Label>(hForm, "labelEndSaldo").Text);
                    BindingSource hRows = OPKontext.Field<BindingSource>(hForm, "buchungBindingSource");
                    Assert.Equal(new[] { "R-1001", "R-1003" }, hRows.Cast<Buchung>().Select(b => b.BelegNummer).OrderBy(s => s));
                });
            }
        }

        /// <summary>
        /// A user taken over from the ledger sees the columns of the account sheet and of the
        /// search list (both show only the columns his options name).
        /// </summary>
        [Fact]
        public void AccountSheetAndSearchListShowTheirColumnsToAUserFromTheLedger()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    Assert.Equal(new[] { "Belegnummer", "Buchungstext", "Dok", "", "Datum", "Ggkonto", "Betrag Soll", "Betrag Haben", "KS/KT", "Fällig", "Fällig Skto", "Notiz", "P" }, Spalten(new KontoblattForm()));
                    Assert.Equal(new[] { "", "Betrag", "Buchungstext", "Datum", "Dok", "Ggkonto", "Konto", "St" }, Spalten(new SearchResultListForm()));
                });
            }
        }

        private static List<string> Spalten(Form hForm)
        {
            // Disposed, the forms no longer listen to the search results.
            using (hForm)
                return OPKontext.Field<DataGridView>(hForm, "dataGridView").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToList();
        }

        [Fact]
        public void MonthListCountsTheEvaluationsAndListsThoseOfThePeriodChosen()
        {
            using (OPKontext.Client())
            {
                Auswertung hBWA = Evaluation("BWA", AuswertungenType.Auswertungen, 2024, 3);
                Auswertung hSuSa = Evaluation("Summen und Salden", AuswertungenType.Auswertungen, 2024, 3);
                AppContext.Context.Auswertungen.Clear();
                AppContext.Context.Auswertungen["202403"] = new List<Auswertung> { hBWA, hSuSa };

                OPKontext.Run(() =>
                {
                    MonthListForm hMonths = new MonthListForm(AuswertungenType.Auswertungen);
                    AuswertungenListForm hList = new AuswertungenListForm(AuswertungenType.Auswertungen);
                    OPKontext.Show(hMonths);
                    OPKontext.Show(hList);

                    // The month with evaluations is chosen: its period goes to the list below.
                    TreeView hTree = OPKontext.Field<TreeView>(hMonths, "treeView");
                    Assert.Equal("03", hTree.SelectedNode.Name);
                    Assert.Equal(2, ((MonthValues)hTree.SelectedNode.Tag).iAuswertungen);
                    Assert.Equal(2, ((MonthValues)hTree.SelectedNode.Parent.Tag).iAuswertungen);
                    Assert.Equal("202403", AppContext.Context.CurrentAuswertungenPeriode);

                    ListBox hBox = OPKontext.Field<ListBox>(hList, "listBox");
                    Assert.Equal(new[] { hBWA, hSuSa }, hBox.Items.Cast<Auswertung>());
                    hBox.SelectedIndex = 1;
                    Assert.Same(hSuSa, AppContext.Context.CurrentAuswertung);
                    Assert.Equal(0, AppContext.Context.CurrentAuswertungPage);
                });
            }
        }

        [Fact]
        public void VatReturnOfAPeriodIsShownWithItsAmountAndDocument()
        {
            using (OPKontext.Client(2024, "[UStVA]\n202403; 1; 10.04.2024; 47.50; F\n"))
            {
                Auswertung hDokument = Evaluation("Umsatzsteuervoranmeldung", AuswertungenType.Umsatzsteuer, 2024, 3);
                AppContext.Context.Auswertungen.Clear();
                AppContext.Context.Auswertungen["202403"] = new List<Auswertung> { hDokument };

                OPKontext.Run(() =>
                {
                    UStVAListForm hForm = new UStVAListForm();
                    OPKontext.Show(hForm);
                    TreeView hTree = OPKontext.Field<TreeView>(hForm, "treeView");
                    TreeNode hYear = hTree.Nodes["2024"];
                    hYear.Expand();
                    TreeNode hMarch = hYear.Nodes.Cast<TreeNode>().Single(n => n.Tag is UStVA);

                    hTree.SelectedNode = hMarch;
                    // the tree draws itself once and comes to rest (no endless repaint)
                    Application.DoEvents();

                    UStVA hUStVA = AppContext.Context.CurrentUStVA;
                    Assert.Equal(3, hUStVA.Month);
                    Assert.Equal(47.50m, hUStVA.Betrag);
                    Assert.Equal(new DateTime(2024, 4, 10), hUStVA.GesendetUm);
                    Assert.Equal(1, hUStVA.PageCount);
                    Assert.Equal(hDokument.GetPageFile(0), hUStVA.GetPageFile(0));
                });
            }
        }

        [Fact]
        public void OnlyTheVatReturnPutIntoThePaymentsIsOpen()
        {
            using (OPKontext.Client(2024, "[UStVA]\n202403; 1; 10.04.2024; 47.50; F\n202403; 2; 20.04.2024; 52.50; T\n"))
            {
                foreach (UStVA hUStVA in AppContext.Context.DBContext.GetUStVAforYear(2024))
                    AppContext.Context.DBContext.SaveUStVA(hUStVA);
                AppContext.Context.DBContext.AddUStVAOP(AppContext.Context.DBContext.GetUStVAforYear(2024).Single(u => u.ID == 2));

                List<UStVA> list = AppContext.Context.DBContext.GetUStVAforYear(2024);
                Assert.False(list.Single(u => u.ID == 1).InOP);
                Assert.True(list.Single(u => u.ID == 2).InOP);
            }
        }

        private static Auswertung Evaluation(string strName, AuswertungenType type, int iYear, int iMonth)
        {
            string strFile = Path.Combine(Path.GetTempPath(), "auswertung-" + Guid.NewGuid().ToString("N") + ".png");
            using (System.Drawing.Bitmap hPage = new System.Drawing.Bitmap(20, 30))
                hPage.Save(strFile, System.Drawing.Imaging.ImageFormat.Png);
            Auswertung hAuswertung = new Auswertung { Name = strName, Type = type, Year = iYear, Month = iMonth };
            hAuswertung.AddPageFile(strFile);
            return hAuswertung;
        }
    }
}
