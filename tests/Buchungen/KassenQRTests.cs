using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.OCR;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Buchungen
{
    /// <summary>
    /// The cash-register code printed on a receipt (RKSV) fills the cash entry: receipt number,
    /// date, gross amount and tax rate (EditKasseBuchungForm → AppContext.OCRErfassung.ExtractKassenQR).
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class KassenQRTests
    {
        private static Buchung BuchungMitQR(string strQR)
        {
            if (Lanvitra.Basis.AppContext.Context.AdminOptions == null)
                Lanvitra.Basis.AppContext.Context.AdminOptions = new Lanvitra.Basis.Optionen.AdministratorOptions();

            string strFile = Path.Combine(Path.GetTempPath(), "kassenqr" + Guid.NewGuid().ToString("N") + ".png");
            SaveBeleg(strQR, strFile);
            Buchung hBuchung = new Buchung();
            Assert.True(hBuchung.AddNewBelegFile(strFile));
            File.Delete(strFile);
            return hBuchung;
        }

        private static void SaveBeleg(string strQR, string strFile)
        {
            using (Bitmap hCode = global::Interface.CreateQRCode(strQR))
            using (Bitmap hBeleg = new Bitmap(hCode.Width + 80, hCode.Height + 80))
            {
                using (Graphics g = Graphics.FromImage(hBeleg))
                {
                    g.Clear(Color.White);
                    g.DrawImage(hCode, 40, 40, hCode.Width, hCode.Height);
                }
                hBeleg.Save(strFile, ImageFormat.Png);
            }
        }

        /// <summary>
        /// A receipt scanned in the cash screen of an Austrian client (ledger version ending in
        /// "A") shows its number, its amount as an outgoing payment and its tax rate.
        /// </summary>
        [Fact]
        public void ScannedReceiptShowsNumberAmountAndTaxInTheCashScreen()
        {
            string strMandant = File.ReadAllText(ClientFolder.DescriptionFile).Replace("install.system.version = 2024.01", "install.system.version = 2024.01A");
            using (ClientFolder client = new ClientFolder(strMandant))
            {
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                string strFeeder = Path.Combine(client.ProgramFolder, "Einzug");
                Directory.CreateDirectory(strFeeder);
                SaveBeleg("_R1-AT1_KASSE-1_4711_2024-03-05T10:15:00_12,50_0,00_0,00_0,00_0,00_ZW5jcnlwdGVk_1234_SGFzaA==_U2lnbmF0dXI=", Path.Combine(strFeeder, "beleg.png"));
                Scanner.FolderScanner.Folder = strFeeder;
                AppContext.Context.Options.UseWIAScan = false;
                AppContext.Context.Options.ScanResolution = 150;
                string strNummer = null;
                decimal? decAbgang = null, decSteuer = null;
                try
                {
                    Erfassung.Run(() =>
                    {
                        AppContext.OCRErfassung = new OCRErfassung();
                        BuchungsForm hHost = Erfassung.Show(3, 0);
                        EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(hHost.editBuchungsForm);
                        Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 1));
                        Erfassung.Press(hEdit, "buttonScan");
                        strNummer = Erfassung.Field<TextBox>(hEdit, "editBelegNumber").Text;
                        decAbgang = Erfassung.Field<UnitTextBox>(hEdit, "editAbgang").Value;
                        decSteuer = Erfassung.Field<UnitTextBox>(hEdit, "editTaxPercent").Value;
                        AppContext.OCRErfassung = null;
                    }, f => f is ScanDialog && Erfassung.Answer(f, "Start"));
                }
                finally
                {
                    AppContext.OCRErfassung = null;
                }

                Assert.Equal("4711", strNummer);
                Assert.Equal(12.50m, decAbgang);
                Assert.Equal(20m, decSteuer);
            }
        }

        [Fact]
        public void ReceiptBeforeLastEntryKeepsTheDate()
        {
            Buchung hBuchung = BuchungMitQR("_R1-AT1_KASSE-1_4712_2024-02-20T09:00:00_0,00_0,00_0,00_7,20_0,00_ZW5jcnlwdGVk_1234_SGFzaA==_U2lnbmF0dXI=");
            hBuchung.Datum = new DateTime(2024, 3, 6);

            new OCRErfassung().ExtractKassenQR(hBuchung, new DateTime(2024, 3, 5));

            Assert.Equal(new DateTime(2024, 3, 6), hBuchung.Datum);
            Assert.Equal(7.20m, hBuchung.Betrag);
        }
    }
}
