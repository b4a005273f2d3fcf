using System;
using System.Collections.Generic;
using System.Linq;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Buchungen
{
    /// <summary>
    /// The booking screens through BuchungsForm on a client folder of the ledger stand-in
    /// (Data/Mandant.txt: customer 10000, supplier 70000, revenue 8400 and goods 3400 at 19 %,
    /// cash 1000 with 250.00, bank 1200, the open invoice R-1001 of customer 10000 over 119.00).
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class BuchungsFormTests
    {
        private static Buchung Stored(Pool hPool)
        {
            return Assert.Single(AppContext.Context.DBContext.GetBuchungen(hPool.ID));
        }

        [Fact]
        public void CustomerInvoiceWithTaxAndDueDateIsSavedToThePoolAndListed()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Ausgangsrechnungen");
                List<string> listRows = null;
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Enter(hEdit, "editBetrag", 238.00m);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 12));
                    Erfassung.EnterText(hEdit, "editBelegNumber", "R-1010");
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 10000);
                    Erfassung.EnterKonto(hEdit, "editSachKonto", 8400);
                    Erfassung.Enter(hEdit, "editTaxPercent", 19m);
                    Erfassung.Enter(hEdit, "dateFaellig", new DateTime(2024, 4, 11));
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Beratung März");
                    Erfassung.Press(hEdit, "buttonSave");

                    listRows = Erfassung.PoolRows(hHost);
                });

                Buchung hBuchung = Stored(hPool);
                Assert.Equal(BuchungsType.RechnungAnKunde, hBuchung.Type);
                Assert.Equal(238.00m, hBuchung.Betrag);
                Assert.Equal(10000, hBuchung.SollKonto);
                Assert.Equal(8400, hBuchung.HabenKonto);
                Assert.Equal(19m, hBuchung.Steuer);
                Assert.Equal(new DateTime(2024, 3, 12), hBuchung.Datum);
                Assert.Equal(new DateTime(2024, 4, 11), hBuchung.Faellig);
                Assert.Equal("R-1010", hBuchung.BelegNummer);
                Assert.Contains(listRows, r => r.Contains("R-1010") && r.Contains("238,00"));
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));
            }
        }
    }
}
