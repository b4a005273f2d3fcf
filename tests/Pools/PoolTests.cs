using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis;
using AppContext = Lanvitra.Basis.AppContext;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.UI.PoolForms;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Tests.Buchungen;
using Lanvitra.Tests.Data;
using Lanvitra.Tests.Dialogs;
using Lanvitra.Tests.Part009;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Lanvitra.Tests.Pools
{
    /// <summary>
    /// Pools through their screens on a client folder: created, closed and sent to a folder or to
    /// the service stand-in, and the accountant's ledger export received from it.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class PoolTests
    {
        /// <summary>A stored pool of March 2024 with one booking on 4930/1200.</summary>
        internal static Pool PoolMitBuchung(bool bGeschlossen)
        {
            AppContext ctx = AppContext.Context;
            Pool hPool = new Pool { Name = "März", Monat = 202403, Nummer = 1, AngelegtUm = DateTime.Now, AngelegtVon = ctx.CurrentBearbeiter.Kuerzel };
            if (bGeschlossen)
                hPool.GeschlossenUm = DateTime.Now;
            ctx.DBContext.SavePool(hPool);

            Buchung hBuchung = new Buchung { PoolID = hPool.ID, Type = BuchungsType.Sonstige, Datum = new DateTime(2024, 3, 18), BelegNummer = "Q-17" };
            LinkedList<Bewegung> lines = new LinkedList<Bewegung>();
            lines.AddLast(new Bewegung(hBuchung) { Position = 0, IstHabenNichtSoll = false, Konto = 4930, Betrag = 23.80m, USt = 19m, Buchungstext = "Papier" });
            lines.AddLast(new Bewegung(hBuchung) { Position = 0, IstHabenNichtSoll = true, Konto = 1200, Betrag = 23.80m, Buchungstext = "Papier" });
            hBuchung.Bewegungen = lines;
            ctx.SaveBuchung(hBuchung, false);
            return hPool;
        }

        private static Pool Gespeichert(Pool hPool)
        {
            return AppContext.Context.DBContext.GetPool(hPool.ID);
        }

        [Fact]
        public void PoolIsCreatedClosedAndSentToAFolder()
        {
            using (ClientFolder client = new ClientFolder())
            {
                string strZiel = Path.Combine(client.ProgramFolder, "Datentraeger");
                Directory.CreateDirectory(strZiel);
                Bearbeiter hUser = AppContext.Context.CurrentBearbeiter;
                hUser.RightCreatePool = true;
                hUser.RightPoolsSchliessen = true;
                hUser.RightPoolsSenden = true;

                Ui.Sta(() =>
                {
                    // Pool verwalten: "Anlegen" (EditPoolDialog), then "Versandfertig markieren".
                    PoolManagementListForm list = new PoolManagementListForm();
                    list.Show();
                    using (Dialoge dlg = new Dialoge()
                        .Then<EditPoolDialog>(d => { Dialoge.Feld<TextBox>(d, "editName").Text = "Belege März"; Dialoge.Feld<Button>(d, "buttonSave").PerformClick(); })
                        .Box("&Ja"))
                    {
                        Dialoge.Feld<Button>(list, "buttonCreate").PerformClick();
                        Pool hNeu = (Pool)Dialoge.Feld<BindingSource>(list, "poolBindingSource").Current;
                        Assert.Equal("Belege März", hNeu.Name);
                        Assert.True(hNeu.ID > 0);

                        // The user selects the new pool in the list.
                        DataGridView grid = Dialoge.Feld<DataGridView>(list, "dataGridPools");
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[1];
                        Dialoge.Feld<Button>(list, "buttonClose").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.NotNull(Gespeichert(hNeu).GeschlossenUm);
                    }
                    list.Close();

                    // Pools senden, to a data medium: the closed pool goes as its pool file.
                    PoolSendListForm send = new PoolSendListForm();
                    send.Show();
                    Pool hPool = (Pool)Dialoge.Feld<BindingSource>(send, "poolBindingSource").Current;
                    Assert.Equal("Belege März", hPool.Name);
                    Dialoge.Feld<CheckBox>(send, "checkBoxDisk").Checked = true;
                    Dialoge.Feld<FolderBrowserDialog>(send, "folderBrowserDialog").SelectedPath = strZiel;
                    using (Dialoge dlg = new Dialoge().Box("&OK").CommonDialog("OK").Box("&OK"))
                    {
                        Dialoge.Feld<Button>(send, "buttonSend").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.Equal("Der Pool wurde gesendet.", dlg.Texte.Last());
                    }
                    send.Close();

                    Pool hGesendet = Gespeichert(hPool);
                    Assert.NotNull(hGesendet.GesendetUm);
                    Assert.Null(hGesendet.OnlineUm);
                    string strFile = Path.Combine(strZiel, "pool0042_" + hPool.NummerString + ".dat");
                    using (ZipArchive zip = ZipFile.OpenRead(strFile))
                    using (StreamReader reader = new StreamReader(zip.GetEntry("pool.json").Open()))
                        Assert.Equal(hPool.ID, (int)JObject.Parse(reader.ReadToEnd())["Pool"]["ID"]);
                });
            }
        }

        /// <summary>
        /// The boxes of "Anlegen" for a cash pool: the period is chosen, the cash box ticked and
        /// the dialog saved (posted, so the boxes it opens come after the timer's tick), and the
        /// period far from today is confirmed. onDialog is handed the dialog first.
        /// </summary>
        private static Dialoge NewCashPool(string strPeriode, Action<EditPoolDialog> onDialog)
        {
            return new Dialoge()
                .Then<EditPoolDialog>(d =>
                {
                    onDialog?.Invoke(d);
                    d.BeginInvoke((Action)(() =>
                    {
                        ComboBox periode = Dialoge.Feld<ComboBox>(d, "comboPeriode");
                        periode.Text = strPeriode;
                        DialogUi.Leave(periode);
                        Dialoge.Feld<CheckBox>(d, "checkKasse").Checked = true;
                        Dialoge.Feld<Button>(d, "buttonSave").PerformClick();
                    }));
                })
                .Box("&Ja");
        }

        /// <summary>Pool verwalten, shown, with a right-click on the first pool's row.</summary>
        private static PoolManagementListForm PoolListRightClickedOnFirstRow()
        {
            PoolManagementListForm list = new PoolManagementListForm();
            list.Show();
            Application.DoEvents();
            DataGridView grid = Dialoge.Feld<DataGridView>(list, "dataGridPools");
            Rectangle rect = grid.GetCellDisplayRectangle(grid.Columns["PoolName"].Index, 0, false);
            Ui.RightClick(grid, rect.X + 5, rect.Y + 5);
            return list;
        }

        /// <summary>Clicks the box's button once its countdown has run out, then runs after.</summary>
        private static void ClickWhenEnabled(Form f, string strText, Action after)
        {
            Timer hWait = new Timer { Interval = 250 };
            hWait.Tick += (s, e) =>
            {
                Button hButton = Dialoge.Controls<Button>(f).FirstOrDefault(b => b.Enabled && b.Text.Replace("&", "") == strText);
                if (hButton == null)
                    return;
                hWait.Stop();
                hButton.PerformClick();
                after?.Invoke();
            };
            hWait.Start();
        }

        [Fact]
        public void CashPoolOfTheClientsYearIsCreatedAndOpensTheCashBook()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Bearbeiter hUser = AppContext.Context.CurrentBearbeiter;
                hUser.RightCreatePool = true;
                hUser.RightKassenbuch = true;
                // The client's cash account has passed the one-time GoBD check of balance and number.
                AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Add(AppContext.Context.DBContext.GetKasseKonten().Single().ID, true);

                Ui.Sta(() =>
                {
                    MainForm hMain = new MainForm();
                    AppContext.Context.MainForm = hMain;
                    // Pool verwalten: "Anlegen" a pool of March 2024 (the client's year) with the
                    // cash box; the period far from today is confirmed.
                    PoolManagementListForm list = new PoolManagementListForm();
                    list.Show();
                    using (Dialoge dlg = NewCashPool("2024-03", null))
                    {
                        Dialoge.Feld<Button>(list, "buttonCreate").PerformClick();
                        Pool hNeu = (Pool)Dialoge.Feld<BindingSource>(list, "poolBindingSource").Current;
                        Assert.True(dlg.Fertig);
                        Assert.Empty(dlg.Unerwartet);
                        Assert.Equal(202403, hNeu.Monat);
                        Assert.Equal(1000, hNeu.KasseKonto.Sachkonto);

                        // The user selects the new pool and opens it ("Bearbeiten"): a cash pool
                        // goes to the cash book.
                        DataGridView grid = Dialoge.Feld<DataGridView>(list, "dataGridPools");
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[1];
                        Dialoge.Feld<Button>(list, "buttonOpen").PerformClick();
                        Assert.Empty(dlg.Unerwartet);
                        Assert.Same(hNeu, AppContext.Context.CurrentPool);
                        Assert.Equal((byte)MainMenuItems.KASSE, hMain.CurrentContentID);
                    }
                    list.Close();
                    AppContext.Context.MainForm = null;
                });
            }
        }

        [Fact]
        public void RightClickOnACashPoolRowShowsItsPropertiesAndSavesThem()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Add(hPool.KasseKonto.ID, true);
                Ui.Sta(() =>
                {
                    // Pool verwalten: a right-click on the pool's row, then "Eigenschaften" with
                    // the pool's name, renamed and saved.
                    PoolManagementListForm list = PoolListRightClickedOnFirstRow();
                    Assert.True(Dialoge.Feld<ContextMenuStrip>(list, "contextMenu").Visible);
                    using (Dialoge dlg = new Dialoge().Then<EditPoolDialog>(d =>
                    {
                        TextBox name = Dialoge.Feld<TextBox>(d, "editName");
                        Assert.Equal("Kasse März", name.Text);
                        name.Text = "Kasse März 2";
                        Dialoge.Feld<Button>(d, "buttonSave").PerformClick();
                    }))
                    {
                        Dialoge.Feld<ToolStripMenuItem>(list, "menuItemEdit").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.Empty(dlg.Unerwartet);
                    }
                });
                Assert.Equal("Kasse März 2", AppContext.Context.DBContext.GetPools().Single(p => p.ID == hPool.ID).Name);
            }
        }

        [Fact]
        public void PoolListCountsTheCashEntriesSavedInTheOpenPool()
        {
            using (new ClientFolder())
            {
                // The pool list has shown the cash pool empty before it was opened.
                Pool hPool = Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                Assert.Equal(0, hPool.BuchungsAnzahl);
                Erfassung.Run(() =>
                {
                    EditKasseBuchungForm hEdit = (EditKasseBuchungForm)Erfassung.Show(3, 0).editBuchungsForm;
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, "editZugang", 50.00m);
                    Erfassung.EnterKonto(hEdit, "editKonto", 8400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Barverkauf");
                    Erfassung.Press(hEdit, "buttonSave");
                });
                Ui.Sta(() =>
                {
                    PoolManagementListForm list = new PoolManagementListForm();
                    list.Show();
                    DataGridView grid = Dialoge.Feld<DataGridView>(list, "dataGridPools");
                    Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Single(r => ((Pool)r.DataBoundItem).ID == hPool.ID).Cells["BuchungsAnzahl"].Value);
                });
            }
        }

        [Fact]
        public void StartInTheLastCashPoolOpensTheCashBook()
        {
            using (new ClientFolder())
            {
                // The user worked in Import last and then in the cash pool, which the start opens.
                Bearbeiter hUser = AppContext.Context.CurrentBearbeiter;
                hUser.RightKassenbuch = true;
                hUser.LastMenuID = (byte)MainMenuItems.IMPORT;
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                Ui.Sta(() =>
                {
                    MainForm hMain = new MainForm();
                    AppContext.Context.MainForm = hMain;
                    using (Dialoge dlg = new Dialoge())
                    {
                        hMain.RestoreLastMenu();
                        Assert.Empty(dlg.Unerwartet);
                    }
                    Assert.Equal((byte)MainMenuItems.KASSE, hMain.CurrentContentID);
                    AppContext.Context.MainForm = null;
                });
            }
        }

        /// <summary>
        /// A new cash pool of January (the client's year) asks the user to check the cash
        /// account's balance: it is the ledger's opening balance (250.00 in Data/Mandant.txt).
        /// </summary>
        [Fact]
        public void NewCashPoolShowsTheLedgersBalance()
        {
            using (ClientFolder client = new ClientFolder())
            {
                AppContext.Context.CurrentBearbeiter.RightCreatePool = true;
                string strBox = null;
                Ui.Sta(() =>
                {
                    PoolManagementListForm list = new PoolManagementListForm();
                    list.Show();
                    EditPoolDialog hDialog = null;
                    using (Dialoge dlg = NewCashPool("2024-01", d => hDialog = d)
                        .Then<Lanravan.UI.MessageBoxExForm>(f =>
                        {
                            // The check of balance and number is cancelled once its countdown has
                            // run out, and the dialog closed.
                            strBox = string.Join(" ", Dialoge.Controls<TextBoxBase>(f).Select(t => t.Text));
                            ClickWhenEnabled(f, "Abbrechen", () => hDialog.BeginInvoke((Action)hDialog.Close));
                        }))
                    {
                        Dialoge.Feld<Button>(list, "buttonCreate").PerformClick();
                        Assert.True(dlg.Fertig);
                    }
                    list.Close();
                });
                Assert.Contains("Bestand von 250,00 €", strBox);
            }
        }

        /// <summary>The service stand-in serving the client; the program's setting points at it.</summary>
        internal static D24Server.D24StandInServer Server(ClientFolder client)
        {
            string strRoot = Path.Combine(client.ProgramFolder, "Server");
            Directory.CreateDirectory(strRoot);
            D24Server.D24StandInServer server = new D24Server.D24StandInServer(strRoot);
            AppContext ctx = AppContext.Context;
            server.AddClient(ctx.Options.OfficeID, ctx.getAccessCode(), client.Ledger);
            ctx.RegKeyUser.SetValue("D24Server", server.BaseAddress);
            ctx.Options = new Lanvitra.Basis.Optionen.Options(ctx.DBContext.GetApplicationOptions());
            return server;
        }

        private static int DokFibuRows(string strFibu, int iPoolID)
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + strFibu))
            {
                con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM DOK_FIBU WHERE POOLID = @id", con))
                {
                    cmd.Parameters.AddWithValue("@id", (double)iPoolID);
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        [Fact]
        public void PoolIsSentOnlineAndTheLedgerExportReceived()
        {
            using (ClientFolder client = new ClientFolder())
            using (D24Server.D24StandInServer server = Server(client))
            {
                AppContext.Context.CurrentBearbeiter.RightPoolsSenden = true;
                AppContext.Context.CurrentBearbeiter.RightDatenEmpfangen = true;
                Pool hPool = PoolMitBuchung(true);
                string strServerFibu = Path.Combine(client.ProgramFolder, "Server", "0042", "fibu2024.db3");
                string strClientFibu = Path.Combine(client.MandantFolder, "fibu2024.db3");

                Ui.Sta(() =>
                {
                    // Pools senden, online: the service books the pool into the client's ledger.
                    PoolSendListForm send = new PoolSendListForm();
                    send.Show();
                    Assert.False(Dialoge.Feld<CheckBox>(send, "checkBoxDisk").Checked);
                    using (Dialoge dlg = new Dialoge().Box("&OK"))
                    {
                        Dialoge.Feld<Button>(send, "buttonSend").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.True("Der Pool wurde gesendet." == dlg.Texte.Single(), dlg.Texte.Single());
                    }
                    send.Close();
                    Assert.True(Gespeichert(hPool).OnlineUm != null, "gesendet=" + Gespeichert(hPool).GesendetUm + " online=" + Gespeichert(hPool).OnlineUm + " all=" + string.Join(";", AppContext.Context.DBContext.GetPools().Select(p => p.ID + "/" + p.Name + "/" + p.GesendetUm + "/" + p.OnlineUm)) + " me=" + hPool.ID);
                    Assert.Equal(1, DokFibuRows(strServerFibu, hPool.ID));
                    Assert.Equal(0, DokFibuRows(strClientFibu, hPool.ID));

                    // Daten empfangen, "Online prüfen": the ledger export comes back and the pool
                    // counts as received.
                    PoolReceiveListForm receive = new PoolReceiveListForm();
                    receive.Show();
                    using (Dialoge dlg = new Dialoge().Box("&OK"))
                    {
                        Dialoge.Feld<Button>(receive, "buttonCheck").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.Contains("1 Pools empfangen", dlg.Texte.Single());
                    }
                    Assert.Equal(1, DokFibuRows(strClientFibu, hPool.ID));
                    Assert.NotNull(Gespeichert(hPool).EmpfangenUm);

                    // Nothing new at the service: the user is told so and nothing changes.
                    using (Dialoge dlg = new Dialoge().Box("&OK"))
                    {
                        Dialoge.Feld<Button>(receive, "buttonCheck").PerformClick();
                        Assert.Contains("keine neuen Daten", dlg.Texte.Single());
                    }
                    receive.Close();
                });
            }
        }

        [Fact]
        public void PoolPostHasOneBoundaryBetweenPartsAndAClosingOne()
        {
            using (ClientFolder client = new ClientFolder())
            using (System.Net.HttpListener hListener = new System.Net.HttpListener())
            {
                System.Net.Sockets.TcpListener hProbe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                hProbe.Start();
                string strURL = "http://127.0.0.1:" + ((System.Net.IPEndPoint)hProbe.LocalEndpoint).Port + "/";
                hProbe.Stop();
                hListener.Prefixes.Add(strURL);
                hListener.Start();
                string strBody = null;
                System.Threading.Tasks.Task hServer = System.Threading.Tasks.Task.Run(() =>
                {
                    System.Net.HttpListenerContext ctx = hListener.GetContext();
                    using (StreamReader hReader = new StreamReader(ctx.Request.InputStream))
                        strBody = hReader.ReadToEnd();
                    ctx.Response.Close();
                });

                using (Lanvitra.Basis.Web.HttpFormPoster hPoster = new Lanvitra.Basis.Web.HttpFormPoster(strURL + "sendPool.php", "B"))
                {
                    hPoster.AddValue("filename", "pool.dat");
                    hPoster.AddBinary(new byte[] { (byte)'P' }, "pool");
                    hPoster.GetResponse().Close();
                }
                hServer.Wait();
                Assert.Equal("--B\r\nContent-Disposition: form-data; name=\"filename\"\r\n\r\npool.dat\r\n"
                    + "--B\r\nContent-Disposition: file; name=\"pool\"; filename=\"temp\"\r\nContent-Type: application/octet-stream\r\n\r\nP\r\n"
                    + "--B--\r\n", strBody);
            }
        }

        /// <summary>
        /// Eigenschaften of a cash pool: the cash account shown stays locked with its box, and
        /// the pool keeps its name.
        /// </summary>
        [Fact]
        public void PropertiesOfACashPoolKeepTheCashAccountLocked()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                bool bComboEnabled = true, bCheckEnabled = true, bChecked = false;
                string strName = null;
                Ui.Sta(() =>
                {
                    PoolManagementListForm list = PoolListRightClickedOnFirstRow();
                    using (Dialoge dlg = new Dialoge().Then<EditPoolDialog>(d =>
                    {
                        bComboEnabled = Dialoge.Feld<ComboBox>(d, "comboKasse").Enabled;
                        bCheckEnabled = Dialoge.Feld<CheckBox>(d, "checkKasse").Enabled;
                        bChecked = Dialoge.Feld<CheckBox>(d, "checkKasse").Checked;
                        strName = Dialoge.Feld<TextBox>(d, "editName").Text;
                        Dialoge.Feld<Button>(d, "buttonCancel").PerformClick();
                    }))
                    {
                        Dialoge.Feld<ToolStripMenuItem>(list, "menuItemEdit").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.Empty(dlg.Unerwartet);
                    }
                });
                Assert.Equal(new object[] { false, false, true, "Kasse März" }, new object[] { bComboEnabled, bCheckEnabled, bChecked, strName });
            }
        }

        /// <summary>
        /// A new cash pool whose balance and running number the user confirms first (OK) and then
        /// answers "Nein" when asked whether they are really correct: no pool is made and nothing
        /// counts as checked.
        /// </summary>
        [Fact]
        public void CashPoolIsNotCreatedWhenTheBalanceIsNotConfirmed()
        {
            using (new ClientFolder())
            {
                AppContext.Context.CurrentBearbeiter.RightCreatePool = true;
                List<string> listUnerwartet = null;
                Ui.Sta(() =>
                {
                    PoolManagementListForm list = new PoolManagementListForm();
                    list.Show();
                    EditPoolDialog hDialog = null;
                    using (Dialoge dlg = NewCashPool("2024-03", d => hDialog = d)
                        .Then<Lanravan.UI.MessageBoxExForm>(f =>
                        {
                            // The check of balance and number is confirmed once its countdown has
                            // run out.
                            ClickWhenEnabled(f, "OK", null);
                        })
                        .Then<Lanravan.UI.MessageBoxExForm>(f =>
                        {
                            Dialoge.Controls<Button>(f).First(b => b.Text == "&Nein").PerformClick();
                            hDialog.BeginInvoke((Action)hDialog.Close);
                        }))
                    {
                        Dialoge.Feld<Button>(list, "buttonCreate").PerformClick();
                        Assert.True(dlg.Fertig);
                        listUnerwartet = dlg.Unerwartet;
                    }
                    list.Close();
                });
                Assert.DoesNotContain(AppContext.Context.DBContext.GetPools(), p => p.Monat == 202403);
                Assert.False(AppContext.Context.AdminOptions.KasseKontoValidatedByUser.ContainsKey(AppContext.Context.DBContext.GetKasseKonto(1000).ID));
                Assert.Empty(listUnerwartet);
            }
        }

        /// <summary>
        /// "Kassenbestand und laufende Nr. ändern" of a cash pool with the running number box
        /// emptied and saved: the balance and a running number of 0 are stored.
        /// </summary>
        [Fact]
        public void EmptiedRunningNumberOfTheCashIsSavedAsZero()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Add(hPool.KasseKonto.ID, true);
                Exception hFehler = null;
                Ui.Sta(() =>
                {
                    PoolManagementListForm list = PoolListRightClickedOnFirstRow();
                    using (Dialoge dlg = new Dialoge().Then<ChangeKasseLaufBestandDialog>(d =>
                    {
                        Dialoge.Feld<TextBox>(d, "editLaufendNr").Text = "";
                        try
                        {
                            Dialoge.Feld<Button>(d, "buttonSave").PerformClick();
                        }
                        catch (Exception ex)
                        {
                            hFehler = ex;
                            d.Close();
                        }
                    }))
                    {
                        Dialoge.Feld<ToolStripMenuItem>(list, "menuItemChangeKasseLastNumber").PerformClick();
                        Assert.True(dlg.Fertig);
                        Assert.Empty(dlg.Unerwartet);
                    }
                });
                Assert.Null(hFehler);
                Lanvitra.Basis.Objekte.Konten.KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(1000);
                Assert.Equal(new object[] { 250.00m, 0, 0 }, new object[] { hKasse.LastBestand, hKasse.LastNumber, hKasse.KassenbuchLaufNrYears[2024] });
            }
        }

        /// <summary>
        /// "Belegarchiv importieren" (Daten empfangen) from a folder holding a folder the user may
        /// not read (access denied) and, listed after it, a receipt archive of the client
        /// (client number\24\ARCHIV): the archive is found and its receipt copied into the
        /// client's archive of 2024.
        /// </summary>
        [Fact]
        public void ArchiveImportSearchesOnAfterAFolderWithoutAccess()
        {
            using (ClientFolder client = new ClientFolder())
            {
                string strRoot = Path.Combine(client.ProgramFolder, "Sicherung");
                string strGesperrt = Path.Combine(strRoot, "Gesperrt");
                Directory.CreateDirectory(strGesperrt);
                System.Diagnostics.Process.Start("chmod", "000 " + strGesperrt).WaitForExit();
                // The archive folder is named so that the folder list comes to it after the
                // folder without access.
                string strFolder = null;
                for (int i = 0; strFolder == null; i++)
                {
                    string strName = Path.Combine(strRoot, "Stick" + i);
                    Directory.CreateDirectory(strName);
                    List<string> listOrder = Directory.GetDirectories(strRoot).ToList();
                    if (listOrder.IndexOf(strName) > listOrder.IndexOf(strGesperrt))
                        strFolder = strName;
                    else
                        Directory.Delete(strName);
                }
                string strArchiv = Path.Combine(strFolder, string.Format("{0:D4}", AppContext.Context.Mandant.FiBuID), "24", "ARCHIV");
                Directory.CreateDirectory(strArchiv);
                File.WriteAllText(Path.Combine(strArchiv, "2024-0001.pdf"), "Beleg");
                // The program's user may write into the client's archive.
                string strZiel = AppContext.Context.Options.ArchivPath + @"Belege\2024";
                Lanvitra.Basis.Util.UtilCol.CreateDirectory(strZiel);
                System.Diagnostics.Process.Start("chmod", "-R 777 " + client.ProgramFolder).WaitForExit();
                System.Diagnostics.Process.Start("chmod", "000 " + strGesperrt).WaitForExit();

                List<string> listTexte = null;
                Ui.Sta(() =>
                {
                    PoolReceiveListForm receive = new PoolReceiveListForm();
                    receive.Show();
                    Dialoge.Feld<FolderBrowserDialog>(receive, "folderBrowser").SelectedPath = strRoot;
                    try
                    {
                        using (Dialoge dlg = new Dialoge()
                            .Box("&OK")
                            .Then<Form>(f =>
                            {
                                // The search runs as an ordinary user, not as root.
                                Dialoge.Dateisystembenutzer(65534);
                                Dialoge.Controls<Button>(f).First(b => b.Text == "OK").PerformClick();
                            })
                            .Box("&OK"))
                        {
                            Dialoge.Feld<Button>(receive, "buttonImport").PerformClick();
                            Assert.True(dlg.Fertig);
                            listTexte = dlg.Texte;
                        }
                    }
                    finally
                    {
                        Dialoge.Dateisystembenutzer(0);
                    }
                    receive.Close();
                });
                Assert.True(File.Exists(Path.Combine(strZiel.Replace('\\', '/'), "2024-0001.pdf")), string.Join(" | ", listTexte));
            }
        }
    }
}
