using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte;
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
    /// The background text recognition (AppContext.OCRErfassung, made by the program's start when
    /// TOCRDll.dll lies beside the program) on the test client.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class TexterkennungTests
    {
        /// <summary>
        /// A receipt scanned onto a supplier invoice that is saved without amount, date and number
        /// gets them (and the due date) from the recognised text, in the pool list and the pool.
        /// </summary>
        [Fact]
        public void ScannedReceiptFillsTheSupplierInvoice()
        {
            string strEngine = Path.Combine(Application.StartupPath, "TOCRDll.dll");
            using (ClientFolder client = new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Eingangsrechnungen");
                string strFeeder = Path.Combine(client.ProgramFolder, "Einzug");
                Directory.CreateDirectory(strFeeder);
                using (Bitmap hSeite = new Bitmap(1240, 1754))
                using (Graphics g = Graphics.FromImage(hSeite))
                using (Font hFont = new Font(FontFamily.GenericSansSerif, 28))
                {
                    g.Clear(Color.White);
                    string[] arrayZeilen = { "Lieferant Eins GmbH", "", "Rechnung Nr. 4711", "Datum 03.12.2026", "", "Bueromaterial 100,00 EUR",
                        "MwSt 19 % 19,00 EUR", "Gesamtsumme 119,00 EUR", "Zahlbar bis zum 02.01.2027" };
                    for (int i = 0; i < arrayZeilen.Length; i++)
                        g.DrawString(arrayZeilen[i], hFont, Brushes.Black, 120, 200 + i * 70);
                    hSeite.Save(Path.Combine(strFeeder, "rechnung.png"), ImageFormat.Png);
                }
                Scanner.FolderScanner.Folder = strFeeder;
                AppContext.Context.Options.UseWIAScan = false;
                AppContext.Context.Options.ScanResolution = 150;
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TOCRDll.dll"), strEngine, true);
                List<string> listRows = null;
                try
                {
                    Erfassung.Run(() =>
                    {
                        AppContext.OCRErfassung = new OCRErfassung();
                        BuchungsForm hHost = Erfassung.Show(1, 0);
                        EditRVLBuchungForm hEdit = Assert.IsType<EditRVLBuchungForm>(hHost.editBuchungsForm);
                        Erfassung.Press(hEdit, "buttonScan");
                        Erfassung.EnterKonto(hEdit, "editPersKonto", 70000);
                        Erfassung.Press(hEdit, "buttonSave");

                        DateTime dtEnde = DateTime.Now.AddSeconds(60);
                        while (!(listRows = Erfassung.PoolRows(hHost)).Any(r => r.Contains("4711")) && DateTime.Now < dtEnde)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();
                        }
                        AppContext.OCRErfassung = null;
                    }, f => f is ScanDialog && Erfassung.Answer(f, "Start"));
                }
                finally
                {
                    AppContext.OCRErfassung = null;
                    File.Delete(strEngine);
                }

                Buchung hBuchung = Assert.Single(AppContext.Context.DBContext.GetBuchungen(hPool.ID));
                Assert.Equal("4711", hBuchung.BelegNummer);
                Assert.Equal(new DateTime(2026, 12, 3), hBuchung.Datum);
                Assert.Equal(119.00m, hBuchung.Betrag);
                Assert.Equal(new DateTime(2027, 1, 2), hBuchung.Faellig);
                Assert.Equal(70000, hBuchung.HabenKonto);
                Assert.Contains("03.12.2026|4711||119,00", listRows);
            }
        }
    }
}
