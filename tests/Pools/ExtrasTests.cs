using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Extras;
using Lanvitra.Basis.UI.Hilfe;
using Lanvitra.Basis.Util;
using Lanvitra.Tests.Data;
using Lanvitra.Tests.Part009;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Pools
{
    /// <summary>
    /// Extras (options, users), the bug report of Help → Fehlerbericht and the hotline code of
    /// Help → Hotline.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class ExtrasTests
    {
        [Fact]
        public void OptionAndUserRightAreKeptAfterARestart()
        {
            using (ClientFolder client = new ClientFolder())
            {
                AppContext ctx = AppContext.Context;
                ctx.CurrentBearbeiter.RightCreateBearbeiter = true;
                Assert.False(ctx.Options.WarnMissingKSKT);
                Assert.True(ctx.CurrentBearbeiter.RightPoolsSenden);

                Ui.Sta(() =>
                {
                    ExtrasForm extras = new ExtrasForm();
                    extras.Show();

                    // Extras → Optionen: a client option, saved.
                    extras.SetContent(9, 0);
                    ContentForm options = Dialoge.Feld<ContentForm>(extras, "contentForm");
                    Assert.IsType<OptionsForm>(options);
                    Dialoge.Controls<CheckBox>(options).Single(c => c.Name == "WarnMissingKSKT").Checked = true;
                    using (Dialoge dlg = new Dialoge().Box("&OK"))
                    {
                        Dialoge.Feld<Button>(options, "buttonSave").PerformClick();
                        Assert.True(dlg.Fertig);
                    }

                    // Extras → Bearbeiter: the logged-in user loses the right to send pools.
                    extras.SetContent(9, 1);
                    ContentForm users = Dialoge.Feld<ContentForm>(extras, "contentForm");
                    Assert.IsType<UserManagementForm>(users);
                    Assert.Equal("TEST", ((Bearbeiter)Dialoge.Feld<ListBox>(users, "listUsers").SelectedItem).Kuerzel);
                    CheckedListBox rechte = Dialoge.Feld<CheckedListBox>(users, "listRechte");
                    Assert.True(rechte.GetItemChecked(rechte.Items.IndexOf("Pools senden")));
                    rechte.SetItemChecked(rechte.Items.IndexOf("Pools senden"), false);
                    Dialoge.Feld<Button>(users, "buttonSave").PerformClick();
                    extras.Close();
                });

                // Restart: the client is opened again from its databases as the start does.
                ctx.OpenMandant(new AdoNetSQLite(client.Ledger.Nummer.ToString()), new Bearbeiter { Kuerzel = "TEST" });
                Assert.True(ctx.Options.WarnMissingKSKT);
                Assert.False(ctx.CurrentBearbeiter.RightPoolsSenden);
                Assert.True(ctx.CurrentBearbeiter.RightPoolsSchliessen);
            }
        }

        private static void CodeEingeben(HotlineDialog dialog, string strCode)
        {
            using (Dialoge dlg = new Dialoge().Then<InputMessageBoxExForm>(f =>
            {
                Dialoge.Controls<TextBox>(f).First().Text = strCode;
                Dialoge.Controls<Button>(f).First(b => b.Text == "&OK").PerformClick();
            }))
            {
                Dialoge.Feld<Button>(dialog, "button1").PerformClick();
                Assert.True(dlg.Fertig);
                Assert.Empty(dlg.Unerwartet);
            }
        }

        [Fact]
        public void HotlineCodeIsCheckedBeforeTheServiceGivesTheCustomerNumber()
        {
            using (ClientFolder client = new ClientFolder())
            using (D24Server.D24StandInServer server = PoolTests.Server(client))
            {
                server.AddHotlineCode("1234515", "100777");
                AppContext ctx = AppContext.Context;

                Ui.Sta(() =>
                {
                    HotlineDialog dialog = new HotlineDialog(ctx.DBContext.GetHotlineInfo());
                    dialog.Show();

                    // 0x12D654 = 1234516: the digits 1+2+3+4+5 = 15 do not match "16".
                    CodeEingeben(dialog, "12D654");
                    Assert.True(dialog.Visible);
                    Assert.Null(ctx.DBContext.GetHotlineInfo().CustomerNumberHotline);

                    // 0x12D653 = 1234515: the check holds, the service gives the number.
                    CodeEingeben(dialog, "12D653");
                    Assert.False(dialog.Visible);
                });

                Assert.Equal("100777", ctx.DBContext.GetHotlineInfo().CustomerNumberHotline);
            }
        }

        [Fact]
        public void BugReportFromTheHelpMenuReachesTheService()
        {
            using (ClientFolder client = new ClientFolder())
            using (D24Server.D24StandInServer server = PoolTests.Server(client))
            {
                AppContext ctx = AppContext.Context;

                Ui.Sta(() =>
                {
                    HelpMainForm help = new HelpMainForm();
                    help.Show();
                    // Hilfe → Fehlerbericht: asked first, then sent while the progress dialog shows.
                    using (Dialoge dlg = new Dialoge().Box("&Ja").Box("&OK"))
                    {
                        help.SetContent(10, 3);
                        Assert.True(dlg.Fertig);
                        Assert.Contains(Lanvitra.Basis.Global.RES("IDS_THANKS"), dlg.Texte.Last());
                    }
                    help.Close();
                });

                string strReport = Path.Combine(client.ProgramFolder, "Server", "Fehlerberichte", "1");
                string[] arrayInfo = File.ReadAllLines(Path.Combine(strReport, "info.txt"));
                Assert.Contains("officeid=" + ctx.Options.OfficeID, arrayInfo);
                Assert.Contains("user=TEST", arrayInfo);
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(strReport, "bugreport.zip")))
                    Assert.Contains(zip.Entries, e => e.Name == Path.GetFileName(UtilCol.Log.FileName));
            }
        }

        [Fact]
        public void RemoteMaintenanceWithoutItsProgramTellsTheUser()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Assert.False(File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "Fernwartung_LANRAVAN.exe")));
                Ui.Sta(() =>
                {
                    HelpMainForm help = new HelpMainForm();
                    help.Show();
                    // Hilfe → Fernwartung: the outside program is not there.
                    using (Dialoge dlg = new Dialoge().Box("&OK"))
                    {
                        help.SetContent(10, 4);
                        Assert.True(dlg.Fertig);
                        Assert.StartsWith(Lanvitra.Basis.Global.RES("IDS_ERROR_STARTING_REMOTE_CONTROL"), dlg.Texte.Single());
                    }
                    help.Close();
                });
            }
        }
    }
}
