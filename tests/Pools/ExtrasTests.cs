using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Lanravan.UI;
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Dialogs;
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
                    Assert.Null(ctx.DBContext.GetHotlineInfo());

                    // 0x12D653 = 1234515: the check holds, the service gives the number.
                    CodeEingeben(dialog, "12D653");
                    Assert.False(dialog.Visible);
                });

                Assert.Equal("100777", ctx.DBContext.GetHotlineInfo().CustomerNumberHotline);
            }
        }

        [Fact]
        public void HotlineAddressChangedInTheFormIsSavedOverTheEarlierOne()
        {
            using (ClientFolder client = new ClientFolder())
            {
                AppContext ctx = AppContext.Context;
                ctx.DBContext.SaveHotlineInfo(new HotlineInfo { Name1 = "Nordlicht", Street = "Hafenweg", StreetNumber = "3", Postcode = "24103", City = "Kiel", Phone = "0431 1234", Mail = "info@nordlicht.example" });

                Ui.Sta(() =>
                {
                    HotlineDialog dialog = new HotlineDialog(ctx.DBContext.GetHotlineInfo());
                    dialog.Show();
                    Dialoge.Feld<TextBox>(dialog, "editCity").Text = "Lübeck";
                    // the bank step that follows is left without sending
                    using (Dialoge dlg = new Dialoge().Then<Hotline2Dialog>(f => f.Close()))
                    {
                        Dialoge.Feld<Button>(dialog, "buttonNextSave").PerformClick();
                        Assert.True(dlg.Fertig);
                    }
                });

                Assert.Equal("Lübeck", ctx.DBContext.GetHotlineInfo().City);
            }
        }

        /// <summary>
        /// Hotline\ as the build puts it next to the program, here next to the test host
        /// (Application.StartupPath): the mandate form and the terms.
        /// </summary>
        private static string HotlineOrdner()
        {
            string strHotline = Path.Combine(Application.StartupPath, "Hotline");
            Directory.CreateDirectory(strHotline);
            foreach (string strFile in Directory.GetFiles(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Hotline")))
                File.Copy(strFile, Path.Combine(strHotline, Path.GetFileName(strFile)), true);
            return strHotline;
        }

        [Fact]
        public void HotlineMandateFormIsFilledWithTheAddressAndTheAccount()
        {
            string strFilled = Path.Combine(HotlineOrdner(), "SEPALSMHotline.filled.pdf");
            using (ClientFolder client = new ClientFolder())
            {
                HotlineInfo info = new HotlineInfo { Name1 = "Nordlicht", Name2 = "Handel KG", Street = "Hafenweg", StreetNumber = "3", Postcode = "24103", City = "Kiel" };
                Ui.Sta(() =>
                {
                    Hotline2Dialog dialog = new Hotline2Dialog(info);
                    dialog.Show();
                    Dialoge.Feld<TextBox>(dialog, "editBank").Text = "Kieler Volksbank";
                    Dialoge.Feld<TextBox>(dialog, "editBankOwner").Text = "Nordlicht Handel KG";
                    Dialoge.Feld<TextBox>(dialog, "editIBAN").Text = "DE02120300000000202051";
                    Dialoge.Feld<CheckBox>(dialog, "cbAGBs").Checked = true;
                    // asked to print the filled form and scan it signed (what comes after is not answered)
                    using (new Dialoge().Box("&OK").Then<ScanDialog>(d => d.Close()))
                        Dialoge.Feld<Button>(dialog, "buttonSendHotline").PerformClick();
                });
            }

            PdfReader reader = new PdfReader(strFilled);
            Assert.Equal(Enumerable.Range(1, 14).Select(i => "Text" + i).OrderBy(s => s), reader.AcroFields.Fields.Keys.OrderBy(s => s));
            Assert.Equal(new[] { "Nordlicht Handel KG", "Hafenweg 3", "24103 Kiel", "Kieler Volksbank", "DE02", "1203", "0000", "0000", "2020", "51" },
                new[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12 }.Select(i => reader.AcroFields.GetField("Text" + i)));
            reader.Close();
            File.Delete(strFilled);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void HotlineRegistrationFromTheHelpMenuSendsTheTypedAddress(bool bFirstTime)
        {
            using (ClientFolder client = new ClientFolder())
            using (D24Server.D24StandInServer server = PoolTests.Server(client))
            {
                // a mandate scanned at an earlier registration (the registration is sent again),
                // or a first time with the signed mandate in the scanner's feeder
                string strScan = Path.Combine(HotlineOrdner(), "LSMandatScan." + AppContext.Context.Mandant.D24ID + ".jpg");
                Scanner.FolderScanner.Folder = Directory.CreateDirectory(Path.Combine(client.ProgramFolder, "Einzug")).FullName;
                AppContext.Context.Options.ScanResolution = 150;
                using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(20, 30))
                    page.Save(bFirstTime ? Path.Combine(Scanner.FolderScanner.Folder, "mandat.jpg") : strScan);
                try
                {
                    Ui.Sta(() =>
                    {
                        HelpMainForm help = new HelpMainForm();
                        help.Show();
                        // Posted, so the dialogs they open come after the timer's tick.
                        Dialoge dlg = new Dialoge().Then<HotlineDialog>(f => f.BeginInvoke((System.Action)(() =>
                        {
                            foreach (string strBox in new[] { "editName1", "editStreet", "editStreetNum", "editPostCode", "editCity", "editPhone", "editMail" })
                                Dialoge.Feld<TextBox>(f, strBox).Text = strBox.Substring(4);
                            Dialoge.Feld<Button>(f, "buttonNextSave").PerformClick();
                        }))).Then<Hotline2Dialog>(f => f.BeginInvoke((System.Action)(() =>
                        {
                            Dialoge.Feld<TextBox>(f, "editBank").Text = "Kieler Volksbank";
                            Dialoge.Feld<TextBox>(f, "editBankOwner").Text = "Name1";
                            Dialoge.Feld<TextBox>(f, "editIBAN").Text = "DE02120300000000202051";
                            Dialoge.Feld<CheckBox>(f, "cbAGBs").Checked = true;
                            Dialoge.Feld<Button>(f, "buttonSendHotline").PerformClick();
                            f.Close();
                        })));
                        // first time: print the mandate, scan it (the page of the feeder), done
                        if (bFirstTime)
                            dlg.Box("&OK").Then<ScanDialog>(d => Dialoge.Feld<Button>(d, "buttonSave").PerformClick()).Box("&OK");
                        else
                            dlg.Box("&Ja");
                        using (dlg)
                        {
                            // Hilfe → Hotline
                            help.SetContent(10, 5);
                            Assert.True(dlg.Fertig);
                        }
                        help.Close();
                    });
                }
                finally
                {
                    File.Delete(strScan);
                }

                string[] arrayValues = File.ReadAllLines(Path.Combine(client.ProgramFolder, "Server", "Hotline", "Anmeldung." + AppContext.Context.Options.OfficeID + ".txt"));
                Assert.Contains("name1=Name1", arrayValues);
                Assert.Contains("city=City", arrayValues);
                Assert.Contains("mail=Mail", arrayValues);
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
