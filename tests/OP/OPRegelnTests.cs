using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.OPArea
{
    /// <summary>
    /// The rules the open-item and account-sheet jobs rest on: changes and splits of an item are
    /// stored and read back, the list filter, receipts attached to a ledger booking, the DTA
    /// archive.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class OPRegelnTests
    {
        private static OP Item(bool bDebitor, string strBeleg)
        {
            return AppContext.Context.GetOP(bDebitor).SelectMany(k => k.Value.Values).SelectMany(l => l).Single(o => o.m_strBelegNumber == strBeleg);
        }

        [Fact]
        public void ChangedItemIsStoredAndReadBackFromTheLedger()
        {
            using (OPKontext.Client())
            {
                OP hOP = Item(true, "R-1003");
                OPKontext.Run(() =>
                {
                    EditOPDialog hDlg = new EditOPDialog(hOP);
                    OPKontext.Show(hDlg);
                    OPKontext.Field<Lanravan.UI.Controls.DateTextBox>(hDlg, "editFaellig").Value = new DateTime(2024, 5, 31);
                    OPKontext.Field<CheckBox>(hDlg, "checkSperre").Checked = true;
                    OPKontext.Field<Lanravan.UI.Controls.EnterToTabTextBox>(hDlg, "editBuchungstext").Text = "Rechnung 1003 (Raten)";
                    OPKontext.Field<Button>(hDlg, "buttonSave").PerformClick();
                    Assert.Equal(DialogResult.OK, hDlg.DialogResult);
                });

                OP hRead = Item(true, "R-1003");
                Assert.Equal(new DateTime(2024, 5, 31), hRead.m_dtFaelligBrutto);
                Assert.Equal("Rechnung 1003 (Raten)", hRead.m_strBuchungstext);
                Assert.True((hRead.m_status & OPStatusEnum.OP_KZ_ZSPERRE) != 0);
                Assert.Equal(238.00m, hRead.m_decBetragSoll);
            }
        }

        [Fact]
        public void DiscountTypedIntoThePayAmountDialogIsAPercentage()
        {
            using (OPKontext.Client())
            {
                OP hOP = Item(true, "R-1003");
                OPKontext.Run(() =>
                {
                    EditOPAmountDialog hDlg = new EditOPAmountDialog(hOP);
                    OPKontext.Show(hDlg);
                    UnitTextBox hSkonto = OPKontext.Field<UnitTextBox>(hDlg, "editSkonto");
                    hSkonto.Text = string.Empty;
                    hSkonto.Focus();
                    Lanvitra.Tests.Part009.Ui.Type(hSkonto, "3");
                    Lanvitra.Tests.Dialogs.DialogUi.Leave(hSkonto);
                    OPKontext.Field<UnitTextBox>(hDlg, "editZahlBetrag").Value = 100.00m;
                    OPKontext.Field<Button>(hDlg, "buttonSave").PerformClick();
                    Assert.Equal(DialogResult.OK, hDlg.DialogResult);
                });
                Assert.Equal(3m, hOP.m_decSkonto);
            }
        }

        [Fact]
        public void SplitItemComesBackAsItsPartsAndPartsNotAddingUpAreRefused()
        {
            using (OPKontext.Client())
            {
                OP hOP = Item(true, "R-1003");
                List<string> listFenster = OPKontext.Run(() =>
                {
                    OPSplitDialog hDlg = new OPSplitDialog(hOP);
                    OPKontext.Show(hDlg);
                    DataGridView hGrid = OPKontext.Field<DataGridView>(hDlg, "gridSplits");
                    hGrid.Rows[0].Cells[0].Value = "200,00";
                    hGrid.Rows[1].Cells[0].Value = "30,00";
                    OPKontext.Field<Button>(hDlg, "buttonSave").PerformClick();
                    Assert.NotEqual(DialogResult.OK, hDlg.DialogResult);

                    hGrid.Rows[1].Cells[0].Value = "38,00";
                    hGrid.Rows[1].Cells[1].Value = "31.05.2024";
                    OPKontext.Field<Button>(hDlg, "buttonSave").PerformClick();
                    Assert.Equal(DialogResult.OK, hDlg.DialogResult);
                    Assert.Equal(new[] { 1, 2 }, hDlg.listSplits.Select(p => p.m_iSplitNr));
                });
                Assert.Single(listFenster);

                OP[] aParts = AppContext.Context.GetOP(true).SelectMany(k => k.Value.Values).SelectMany(l => l).Where(o => o.m_strBelegNumber == "R-1003").OrderBy(o => o.m_iSplitNr).ToArray();
                Assert.Equal(new decimal?[] { 200.00m, 38.00m }, aParts.Select(o => o.m_decBetragSoll));
                Assert.Equal(new DateTime(2024, 5, 31), aParts[1].m_dtFaelligBrutto);
                Assert.All(aParts, o => Assert.Equal(hOP.ID, o.ID));
            }
        }

        [Fact]
        public void ListFilterKeepsItemsInTheAmountRangeAndDropsAccountsWithoutDebt()
        {
            using (OPKontext.Client())
            {
                OPFilter filter = new OPFilter { DebitorNotKreditor = true, MinAmount = 100m, FilterNegativeSums = true };
                SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dict = OP.GetFilteredOPList(filter);

                // 10000: R-1001 (119 invoice and payment) and R-1003 (238); 10001 only has 59.50.
                Assert.Equal(new[] { 10000 }, dict.Keys.Select(k => k.ID));
                Assert.Equal(new[] { "R-1001", "R-1003" }, dict.Values.Single().Keys);

                filter.MinAmount = 200m;
                Assert.Equal(new[] { "R-1003" }, OP.GetFilteredOPList(filter).Values.Single().Keys);

                filter.ShowDomicile = false;
                Assert.Empty(OP.GetFilteredOPList(filter));
            }
        }

        [Fact]
        public void ReceiptAttachedToALedgerBookingCanBeTakenBackAgain()
        {
            using (ClientFolder client = OPKontext.Client())
            {
                AppContext.Context.SearchBuchungen(10000, new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), null, null, null, null, null, false, false, false, false, false);
                KontoBuchung hBuchung = AppContext.Context.SearchResults.Single(b => b.BelegNummer == "R-1003");
                int iBelege = hBuchung.BelegAnzahl;
                string strScan = Path.Combine(client.ProgramFolder, "scan.pdf");
                File.WriteAllBytes(strScan, new byte[] { 37, 80, 68, 70 });

                AppContext.Context.AddBelegToFibuBuchung(hBuchung, strScan, ".pdf");

                Assert.Equal(iBelege + 1, hBuchung.BelegAnzahl);
                Assert.True(AppContext.Context.FibuBuchungHasAttachedBelege(hBuchung));
                string strStored = hBuchung.BelegFiles.Last();
                Assert.True(File.Exists(strStored));

                AppContext.Context.RemoveBelegeFromFibuBuchung(hBuchung);

                Assert.Equal(iBelege, hBuchung.BelegAnzahl);
                Assert.False(AppContext.Context.FibuBuchungHasAttachedBelege(hBuchung));
                Assert.False(File.Exists(strStored));
            }
        }

        [Fact]
        public void PaymentFileCopiedToTheDtaArchiveIsListedByTheArchiveDialog()
        {
            using (ClientFolder client = OPKontext.Client())
            {
                string strFile = Path.Combine(client.ProgramFolder, "DTAUS0.TXT");
                File.WriteAllText(strFile, "Zahlungsdatei");

                AppContext.Context.CopyDTAToArchiv(strFile, ".zg");

                OPKontext.Run(() =>
                {
                    PayArchivDialog hDlg = new PayArchivDialog(false);
                    ListBox hList = OPKontext.Field<ListBox>(hDlg, "listBox");
                    Assert.Equal(1, hList.Items.Count);
                });
            }
        }
    }
}
