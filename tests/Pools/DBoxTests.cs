using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Basis.UI.D_Box;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Buchungen;
using Lanvitra.Tests.Data;
using Lanvitra.Tests.Part009;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Pools
{
    /// <summary>
    /// The D-Box basket list: a basket is created, a document of the inbox is dragged onto it and
    /// the basket's kind is changed.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class DBoxTests
    {
        [Fact]
        public void BasketIsCreatedFilledByDragAndChanged()
        {
            using (ClientFolder client = new ClientFolder())
            {
                AppContext ctx = AppContext.Context;
                ctx.CurrentBearbeiter.CanDistributeDBox = true;

                Pool hInbox = new Pool { Name = "POSTEINGANG", PoolType = PoolType.DBoxEntry, Monat = 202403, Nummer = 1, AngelegtUm = DateTime.Now, AngelegtVon = ctx.CurrentBearbeiter.Kuerzel };
                ctx.DBContext.SavePool(hInbox);
                string strScan = Path.Combine(client.ProgramFolder, "rechnung.png");
                File.WriteAllBytes(strScan, new byte[] { 1, 2, 3, 4 });
                Buchung hDoc = new Buchung { PoolID = hInbox.ID, Type = BuchungsType.Sonstige, Datum = new DateTime(2024, 3, 4), BelegNummer = "D-1" };
                Assert.True(hDoc.AddNewBelegFile(strScan));
                ctx.SaveBuchung(hDoc, false);

                Ui.Sta(() =>
                {
                    Form host = new Form { ClientSize = new Size(260, 700) };
                    DBoxListForm list = new DBoxListForm { TopLevel = false, Dock = DockStyle.Fill };
                    host.Controls.Add(list);
                    host.Show();
                    list.Show();
                    Application.DoEvents();
                    DataGridView grid = Dialoge.Feld<DataGridView>(list, "dataGridView1");
                    Assert.Equal(2, grid.Rows.Count);

                    // A double click on the "+" row creates a basket for incoming invoices.
                    using (Dialoge dlg = new Dialoge().Then<NewDboxPool>(d =>
                    {
                        Dialoge.Feld<TextBox>(d, "editName1").Text = "Eingangsrechnungen";
                        Dialoge.Feld<ComboBox>(d, "comboType").SelectedIndex = 2;
                        Dialoge.Feld<Button>(d, "buttonOK").PerformClick();
                    }))
                    {
                        typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.Rows.Count - 1) });
                        Assert.True(dlg.Fertig);
                    }
                    Assert.Equal(3, grid.Rows.Count);
                    Pool hKorb = (Pool)grid.Rows[1].Tag;
                    Assert.Equal(PoolType.ERPool, hKorb.PoolType);
                    Assert.Contains(ctx.DBoxPools, p => p.ID == hKorb.ID);

                    // The document is dropped onto the basket: it moves there with its receipt.
                    Buchung hGezogen = ctx.DBContext.GetBuchung(hDoc.ID);
                    Rectangle rect = grid.GetRowDisplayRectangle(1, false);
                    Point pt = grid.PointToScreen(new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2));
                    DragEventArgs e = new DragEventArgs(new DataObject(new List<Buchung> { hGezogen }), 0, pt.X, pt.Y, DragDropEffects.Move, DragDropEffects.Move);
                    using (Dialoge dlg = new Dialoge())
                    {
                        typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
                        Assert.Empty(dlg.Unerwartet);
                    }

                    // "Korb bearbeiten": the basket becomes one for outgoing invoices; its
                    // documents follow and keep their receipts.
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    using (Dialoge dlg = new Dialoge().Then<NewDboxPool>(d =>
                    {
                        Dialoge.Feld<ComboBox>(d, "comboType").SelectedIndex = 1;
                        Dialoge.Feld<Button>(d, "buttonOK").PerformClick();
                    }))
                    {
                        Dialoge.Feld<ToolStripMenuItem>(list, "korbBearbeitenToolStripMenuItem").PerformClick();
                        Assert.True(dlg.Fertig);
                    }
                    host.Close();
                });

                Buchung hMoved = ctx.DBContext.GetBuchung(hDoc.ID);
                Pool hBasket = ctx.DBoxPools.Single(p => p.PoolType == PoolType.ARPool);
                Assert.Equal(hBasket.ID, hMoved.PoolID);
                Assert.Equal(BuchungsType.RechnungAnKunde, hMoved.Type);
                Assert.StartsWith(ctx.Options.PoolArchivPath + hBasket.ID, hMoved.BelegFiles[0]);
                Assert.True(File.Exists(hMoved.BelegFiles[0]));
            }
        }

        [Fact]
        public void BatchScanAfterANewBasketGoesIntoTheBasketAndStaysOnLeaving()
        {
            using (ClientFolder client = new ClientFolder())
            {
                string strFeeder = Path.Combine(client.ProgramFolder, "Einzug");
                Directory.CreateDirectory(strFeeder);
                using (Bitmap page = new Bitmap(20, 30))
                    page.Save(Path.Combine(strFeeder, "seite1.png"), ImageFormat.Png);
                Scanner.FolderScanner.Folder = strFeeder;
                AppContext ctx = AppContext.Context;
                ctx.Options.UseWIAScan = false;
                ctx.Options.ScanResolution = 150;
                ctx.Options.OCRAcquisition = true;

                Ui.Sta(() =>
                {
                    DBoxManagementForm dbox = ShowDBox();
                    DataGridView grid = Dialoge.Feld<DataGridView>(Dialoge.Feld<DBoxListForm>(dbox, "dboxList"), "dataGridView1");

                    // The "+" row is clicked and double-clicked: a basket is made; then "Stapel
                    // Scan" with one page a document.
                    grid.Rows[grid.Rows.Count - 1].Selected = true;
                    using (Dialoge dlg = new Dialoge()
                        .Then<NewDboxPool>(d => { Dialoge.Feld<TextBox>(d, "editName1").Text = "Belege"; Dialoge.Feld<Button>(d, "buttonOK").PerformClick(); })
                        .Then<ScanDialog>(d => { Dialoge.Feld<TextBox>(d, "editPages").Text = "1"; Dialoge.Feld<Button>(d, "buttonSave").PerformClick(); }))
                    {
                        typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.Rows.Count - 1) });
                        Dialoge.Feld<Button>(Dialoge.Feld<DBoxBuchungsForm>(dbox, "editBuchungsForm"), "buttonStapelScan").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.Empty(dlg.Unerwartet);
                    }
                    Pool hKorb = (Pool)grid.Rows[grid.Rows.Count - 2].Tag;
                    Assert.Equal("Belege", hKorb.Name);
                    Assert.Equal(1, ctx.DBContext.GetBuchungsAnzahl(hKorb.ID));

                    // The D-Box is left as the main window leaves a section: no error, the
                    // earlier pool (none) is current again and the document stays in the basket.
                    List<string> listFehler = new List<string>();
                    System.Threading.ThreadExceptionEventHandler hFehler = (s, e) => listFehler.Add(e.Exception.ToString());
                    Application.ThreadException += hFehler;
                    dbox.Parent.Controls.Remove(dbox);
                    dbox.Close();
                    Application.ThreadException -= hFehler;
                    Assert.Empty(listFehler);
                    Assert.Null(ctx.CurrentPool);
                    Assert.Equal(1, ctx.DBContext.GetBuchungsAnzahl(hKorb.ID));
                });
            }
        }

        [Fact]
        public void ChosenBasketIsShownInTheListAndOpensTheInputs()
        {
            using (new ClientFolder())
            {
                AppContext ctx = AppContext.Context;
                foreach (PoolType type in new[] { PoolType.DBox, PoolType.ERPool })
                    ctx.DBContext.SavePool(new Pool { Name = type.ToString(), PoolType = type, Monat = 202403, Nummer = 1, AngelegtUm = DateTime.Now, AngelegtVon = ctx.CurrentBearbeiter.Kuerzel });
                Ui.Sta(() =>
                {
                    // The basket for incoming invoices is chosen in the basket list: the list on
                    // the left shows it, the inputs take its kind (with the account).
                    DBoxManagementForm dbox = ShowDBox();
                    DataGridView grid = Dialoge.Feld<DataGridView>(Dialoge.Feld<DBoxListForm>(dbox, "dboxList"), "dataGridView1");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (r.Tag as Pool)?.PoolType == PoolType.ERPool);
                    grid.ClearSelection();
                    row.Selected = true;
                    Assert.Same(row.Tag, Dialoge.Feld<SmallPoolForm>(dbox, "dBoxPoolForm").OpenPool);
                    Assert.True(Dialoge.Feld<Control>(Dialoge.Feld<DBoxBuchungsForm>(dbox, "editBuchungsForm"), "editKonto").Enabled);
                });
            }
        }

        [Fact]
        public void LeavingTheDBoxForCustomersWithoutAnOpenPoolOpensTheOnlyPool()
        {
            using (new ClientFolder())
            {
                AppContext ctx = AppContext.Context;
                Pool hPool = Erfassung.OpenNewPool(202403, "März");
                ctx.CurrentPool = null;
                Ui.Sta(() =>
                {
                    // No pool is open: D-Box (its inbox is made), then Kunden from the menu opens
                    // the client's only pool, not the inbox, as Kunden does straight from the start.
                    MainForm hMain = new MainForm();
                    ctx.MainForm = hMain;
                    using (Dialoge dlg = new Dialoge())
                    {
                        hMain.SetContent((byte)MainMenuItems.DBOX_ERFASSUNG, 0);
                        hMain.SetContent((byte)MainMenuItems.RE_AN_KUNDE, 0);
                        Application.DoEvents();
                        Assert.Empty(dlg.Unerwartet);
                    }
                    Assert.Equal(hPool.ID, ctx.CurrentPool.ID);
                    Assert.Equal((byte)MainMenuItems.RE_AN_KUNDE, hMain.CurrentContentID);
                    ctx.MainForm = null;
                });
            }
        }

        /// <summary>The D-Box section as the main window shows it.</summary>
        private static DBoxManagementForm ShowDBox()
        {
            Form host = new Form { ClientSize = new Size(1400, 800) };
            DBoxManagementForm dbox = new DBoxManagementForm { TopLevel = false, Dock = DockStyle.Fill };
            host.Controls.Add(dbox);
            host.Show();
            dbox.Show();
            dbox.SetContent((byte)MainMenuItems.DBOX_ERFASSUNG, 0);
            Application.DoEvents();
            return dbox;
        }
    }
}
