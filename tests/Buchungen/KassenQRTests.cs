using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.OCR;
using Xunit;

namespace Lanvitra.Tests.Buchungen
{
    /// <summary>
    /// The cash-register code printed on a receipt (RKSV) fills the cash entry: receipt number,
    /// date and gross amount (EditKasseBuchungForm → AppContext.OCRErfassung.ExtractKassenQR).
    /// </summary>
    public class KassenQRTests
    {
        private static Buchung BuchungMitQR(string strQR)
        {
            if (Lanvitra.Basis.AppContext.Context.AdminOptions == null)
                Lanvitra.Basis.AppContext.Context.AdminOptions = new Lanvitra.Basis.Optionen.AdministratorOptions();

            string strFile = Path.Combine(Path.GetTempPath(), "kassenqr" + Guid.NewGuid().ToString("N") + ".png");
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

            Buchung hBuchung = new Buchung();
            Assert.True(hBuchung.AddNewBelegFile(strFile));
            File.Delete(strFile);
            return hBuchung;
        }

        [Fact]
        public void ReceiptCodeFillsNumberDateAndAmount()
        {
            Buchung hBuchung = BuchungMitQR("_R1-AT1_KASSE-1_4711_2024-03-05T10:15:00_0,00_0,00_0,00_12,50_0,00_ZW5jcnlwdGVk_1234_SGFzaA==_U2lnbmF0dXI=");

            new OCRErfassung().ExtractKassenQR(hBuchung, new DateTime(2024, 3, 1));

            Assert.Equal("4711", hBuchung.BelegNummer);
            Assert.Equal(new DateTime(2024, 3, 5), hBuchung.Datum);
            Assert.Equal(12.50m, hBuchung.Betrag);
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
