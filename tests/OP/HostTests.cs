using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Auswertungen;
using Lanvitra.Basis.UI.OffenePosten;
using Lanvitra.Basis.UI.Suchen;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.OPArea
{
    /// <summary>
    /// The section hosts as the main window shows them: the open items (OP_MANAGEMENT) and the
    /// evaluations with the search (ANALIZE).
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class HostTests
    {
        private static Form Host(ContentForm hHost)
        {
            Form hWindow = new Form { Size = new System.Drawing.Size(1200, 800) };
            hHost.TopLevel = false;
            hHost.Dock = DockStyle.Fill;
            hWindow.Controls.Add(hHost);
            hHost.Show();
            hWindow.Show();
            Application.DoEvents();
            return hWindow;
        }

        [Fact]
        public void MainWindowShowsTheOpenItemsAndTheEvaluationsFromTheirMenuEntries()
        {
            using (OPKontext.Client())
            {
                OPKontext.Run(() =>
                {
                    MainForm hMain = new MainForm();
                    hMain.Show();
                    Application.DoEvents();

                    hMain.SetContent((byte)MainMenuItems.OP_MANAGEMENT, 0);
                    Assert.IsType<OPManagementForm>(OPKontext.Field<ContentForm>(hMain, "m_hHost"));
                    Assert.Equal((byte)OPListLocation.OP_DEBITOR, hMain.CurrentSubContentID);

                    hMain.SetContent((byte)MainMenuItems.ANALIZE, 0);
                    Assert.IsType<AuswertungenForm>(OPKontext.Field<ContentForm>(hMain, "m_hHost"));
                    Assert.Equal((byte)MainMenuItems.ANALIZE, hMain.CurrentContentID);
                });
            }
        }

        [Fact]
        public void OpenItemHostJumpsInTheCustomerListAndPaysTheProposalWithThePaymentDialog()
        {
            using (OPKontext.Client())
            {
                List<string> listFenster = OPKontext.Run(() =>
                {
                    OPManagementForm hHost = new OPManagementForm();
                    Host(hHost);
                    hHost.SetContent((byte)MainMenuItems.OP_MANAGEMENT, (byte)OPListLocation.OP_DEBITOR);
                    Assert.IsType<OPDebitorListsForm>(hHost.panelForm);

                    // The jump field of the customers' panel finds the document in the list below.
                    Assert.True(AppContext.Context.JumpToOP("R-1003"));
                    ListBox hList = OPKontext.Field<ListBox>(hHost.listForm, "listBox");
                    Assert.Equal("R-1003", ((OP)hList.SelectedItem).m_strBelegNumber);

                    hHost.SetContent((byte)MainMenuItems.OP_MANAGEMENT, (byte)OPListLocation.OP_PAY);
                    OPKreditorPayForm hPay = (OPKreditorPayForm)hHost.panelForm;
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hPay, "dateExecutionDay").Value = new DateTime(2024, 4, 2);
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hPay, "dateFaelligTo").Value = new DateTime(2024, 4, 30);
                    OPKontext.Field<Button>(hPay, "buttonShow").PerformClick();

                    // The new proposal shows in the payment list at once.
                    hList = OPKontext.Field<ListBox>(hHost.listForm, "listBox");
                    Assert.Equal(new[] { "ER-77", "ER-90" }, hList.Items.OfType<OP>().Select(o => o.m_strBelegNumber).OrderBy(s => s));

                    OPKontext.Field<Button>(hPay, "buttonPay").PerformClick();
                });
                Assert.Contains(listFenster, f => f.StartsWith("OPPayDialog "));
            }
        }

        [Fact]
        public void ArchiveEntryHandsOutItsPanelAndListToEachOther()
        {
            using (OPKontext.Client())
            {
                AppContext.Context.CurrentBearbeiter.RightOPViewArchiv = true;
                OPKontext.Run(() =>
                {
                    OPManagementForm hHost = new OPManagementForm();
                    Host(hHost);
                    hHost.SetContent((byte)MainMenuItems.OP_MANAGEMENT, (byte)OPListLocation.OP_ARCHIVDEB);

                    Assert.Same(hHost.panelForm, AppContext.Context.GetArchivOPForm());
                    Assert.Same(hHost.listForm, AppContext.Context.GetArchivOPListForm());
                    Assert.IsType<ArchivOPListForm>(hHost.listForm);
                });
            }
        }

        [Fact]
        public void CashBookSectionListsTheMonthsWithCashEntriesAndShowsTheEntriesOfTheOneChosen()
        {
            using (OPKontext.Client())
            {
                AppContext.Context.CurrentBearbeiter.RightKassenSehen = AppContext.Context.CurrentBearbeiter.RightAllKassen = true;
                AppContext.Context.DBContext.SaveKassenbuchBuchung(new KassenbuchBuchung { Kasse = 1000, PoolBuchungID = 11, Datum = new DateTime(2024, 3, 4), Betrag = -20.00m, Buchungstext = "Porto", AngelegtVon = "TEST" });
                OPKontext.Run(() =>
                {
                    AuswertungenForm hHost = new AuswertungenForm();
                    Host(hHost);
                    hHost.SetContent((byte)MainMenuItems.ANALIZE, (byte)AuswertungenType.Kassen);

                    // March 2024 has the cash book of the cash account 1000 and is chosen.
                    TreeView hTree = OPKontext.Field<TreeView>(hHost.periodeForm, "treeView");
                    Assert.Equal("202403", AppContext.Context.CurrentAuswertungenPeriode);
                    Assert.Equal(1, ((MonthValues)hTree.SelectedNode.Tag).iAuswertungen);
                    ListBox hBox = OPKontext.Field<ListBox>(hHost.listForm, "listBox");
                    KassenAuswertung hKassenbuch = Assert.IsType<KassenAuswertung>(Assert.Single(hBox.Items.Cast<object>()));
                    Assert.Equal(1000, hKassenbuch.KasseKonto);

                    hBox.SelectedIndex = 0;
                    Application.DoEvents();
                    KassenbuchArchivListForm hArchiv = OPKontext.Field<KassenbuchArchivListForm>(hHost.viewerForm, "listFormKassenbuch");
                    Assert.Equal(new[] { "Porto" }, OPKontext.Field<ListBox>(hArchiv, "listBox").Items.Cast<KassenbuchBuchung>().Select(k => k.Buchungstext));
                });
            }
        }

        [Fact]
        public void EvaluationHostShowsTheSearchAndItsFieldsFindABookingByAmount()
        {
            using (OPKontext.Client(DateTime.Today.Year))
            {
                OPKontext.Run(() =>
                {
                    AuswertungenForm hHost = new AuswertungenForm();
                    Host(hHost);
                    hHost.SetContent((byte)MainMenuItems.ANALIZE, (byte)AuswertungenType.Auswertungen);
                    Assert.IsType<MonthListForm>(hHost.periodeForm);
                    AppContext.Context.CurrentBearbeiter.RightKassenSehen = true;
                    hHost.SetContent((byte)MainMenuItems.ANALIZE, (byte)AuswertungenType.Kassen);
                    Assert.IsType<KassenbuchContentForm>(hHost.viewerForm);

                    hHost.SetContent((byte)MainMenuItems.ANALIZE, SearchForm.SubSuche);
                    SearchForm hSearch = hHost.searchForm;
                    Assert.IsType<SearchResultListForm>(hSearch.contentForm);
                    OPKontext.Field<Lanravan.UI.Controls.UnitTextBox>(hSearch, "editBetrag").Value = 238.00m;
                    OPKontext.Field<Button>(hSearch, "buttonSearch").PerformClick();

                    BindingSource hRows = OPKontext.Field<BindingSource>(hSearch.contentForm, "buchungBindingSource");
                    List<Buchung> listHits = hRows.Cast<Buchung>().ToList();
                    Assert.Contains(listHits, b => b.BelegNummer == "R-1003");
                    Assert.Contains(listHits, b => b.BelegNummer == "ER-77");
                    Assert.DoesNotContain(listHits, b => b.BelegNummer == "R-1002");

                    hHost.SetContent((byte)MainMenuItems.ANALIZE, SearchForm.SubKontoblatt);
                    Assert.IsType<KontoblattForm>(hHost.searchForm.contentForm);
                });
            }
        }

        /// <summary>
        /// A hit of the global search (by text) shows its own date, amount, accounts and document
        /// number in the list's cells.
        /// </summary>
        [Fact]
        public void SearchHitShowsItsValuesInTheListCells()
        {
            using (OPKontext.Client(DateTime.Today.Year))
            {
                OPKontext.Run(() =>
                {
                    AuswertungenForm hHost = new AuswertungenForm();
                    Host(hHost);
                    hHost.SetContent((byte)MainMenuItems.ANALIZE, SearchForm.SubSuche);
                    SearchForm hSearch = hHost.searchForm;
                    OPKontext.Field<TextBox>(hSearch, "editBuchungstext").Text = "Rechnung 1003";
                    OPKontext.Field<Button>(hSearch, "buttonSearch").PerformClick();

                    DataGridViewRow hRow = Assert.Single(OPKontext.Field<DataGridView>(hSearch.contentForm, "dataGridView").Rows.Cast<DataGridViewRow>());
                    Assert.Equal(new[] { "05.04." + DateTime.Today.Year, "238,00", "8400", "10000", "R-1003" },
                        new[] { "DatumColumn", "BetragColumn", "HabenKontoColumn", "SollKontoColumn", "BelegNummerColumn" }.Select(c => Convert.ToString(hRow.Cells[c].FormattedValue)));
                });
            }
        }

        /// <summary>
        /// A column narrowed in the account sheet and in the search list is kept when each is left
        /// and is there again after a restart (the client opened anew, the user read back).
        /// </summary>
        [Fact]
        public void ColumnWidthsOfTheAccountSheetAndTheSearchListAreKeptAcrossARestart()
        {
            using (ClientFolder hClient = OPKontext.Client())
            {
                Assert.NotEqual(new[] { 65, 55 }, ColumnWidths(65, 55));
                hClient.Open();
                Assert.Equal(new[] { 65, 55 }, ColumnWidths());
            }
        }

        /// <summary>
        /// The widths of the document number column of the account sheet and of the amount column
        /// of the search list, each shown in turn in the evaluation host (and left again), before
        /// they are set to the widths given.
        /// </summary>
        private static int[] ColumnWidths(params int[] aiNew)
        {
            byte[] acSub = { SearchForm.SubKontoblatt, SearchForm.SubSuche };
            string[] asColumn = { "BelegNummerColumn", "BetragColumn" };
            int[] aiWidths = new int[2];
            OPKontext.Run(() =>
            {
                AuswertungenForm hHost = new AuswertungenForm();
                Host(hHost);
                for (int i = 0; i < 2; i++)
                {
                    hHost.SetContent((byte)MainMenuItems.ANALIZE, acSub[i]);
                    DataGridViewColumn hColumn = OPKontext.Field<DataGridView>(hHost.searchForm.contentForm, "dataGridView").Columns[asColumn[i]];
                    aiWidths[i] = hColumn.Width;
                    if (aiNew.Length > 0)
                        hColumn.Width = aiNew[i];
                }
                hHost.SetContent((byte)MainMenuItems.ANALIZE, SearchForm.SubKontoblatt);
            });
            return aiWidths;
        }

        [Fact]
        public void SearchListsTheBookingsOfThePoolsWithTheStartArgumentKontoblattWithPool()
        {
            Lanvitra.Tests.Imports.ImportKontext.Starten("KontoblattWithPool");
            try
            {
                using (OPKontext.Client())
                {
                    Lanvitra.Tests.Pools.PoolTests.PoolMitBuchung(false);
                    List<Buchung> listHits = null;
                    OPKontext.Run(() =>
                    {
                        AuswertungenForm hHost = new AuswertungenForm();
                        Host(hHost);
                        hHost.SetContent((byte)MainMenuItems.ANALIZE, SearchForm.SubSuche);
                        OPKontext.Field<TextBox>(hHost.searchForm, "editBelegnummer").Text = "Q-17";
                        OPKontext.Field<Button>(hHost.searchForm, "buttonSearch").PerformClick();
                        listHits = OPKontext.Field<BindingSource>(hHost.searchForm.contentForm, "buchungBindingSource").Cast<Buchung>().ToList();
                    });
                    Assert.Equal(23.80m, Assert.Single(listHits).Betrag);
                }
            }
            finally
            {
                AppContext.KontoblattWithPool = false;
            }
        }
    }
}
