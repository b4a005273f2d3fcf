using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Auswertungen;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Basis.UI.Dialogs;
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
                Assert.Equal("TEST|TEST", hBuchung.AngelegtVon + "|" + hBuchung.BearbeitetVon);
                Assert.Contains(listRows, r => r.Contains("R-1010") && r.Contains("238,00"));
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// F9 typed in a field of the invoice form saves the booking: the key goes up from the
        /// edit form through BuchungsForm and comes back down as the main window relays it.
        /// </summary>
        [Fact]
        public void F9InAFieldOfTheEditFormSavesTheBooking()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Ausgangsrechnungen");
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Enter(hEdit, "editBetrag", 119.00m);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 12));
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 10000);
                    Erfassung.EnterKonto(hEdit, "editSachKonto", 8400);
                    Erfassung.Field<System.Windows.Forms.TextBox>(hEdit, "editBuchungstext").Focus();
                    Erfassung.Key(hHost, "F9");
                });

                Assert.Equal(119.00m, Stored(hPool).Betrag);
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));
            }
        }

        [Fact]
        public void SupplierCreditIsPostedWithTheSupplierOnTheDebitSide()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Eingangsrechnungen");
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(1, 1);
                    EditGVLBuchungForm hEdit = Assert.IsType<EditGVLBuchungForm>(hHost.editBuchungsForm);

                    EnterSupplierInvoice(hEdit, 59.50m, "GS-5");
                    Erfassung.Enter(hEdit, "editTaxPercent", 19m);
                    Erfassung.Press(hEdit, "buttonSave");
                });

                Buchung hBuchung = Stored(hPool);
                Assert.Equal(BuchungsType.GutschriftVonLieferant, hBuchung.Type);
                Assert.Equal(59.50m, hBuchung.Betrag);
                Assert.Equal(70000, hBuchung.SollKonto);
                Assert.Equal(3400, hBuchung.HabenKonto);
                Assert.Equal("GS-5", hBuchung.BelegNummer);
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// A supplier invoice saved, then the cash screen (its list shows the entries of the cash
        /// account 1000): back in Lieferanten the list shows the invoice again.
        /// </summary>
        [Fact]
        public void SupplierInvoiceIsListedAgainAfterTheCashScreen()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                List<string> listRows = null;
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(1, 0);
                    EditRVLBuchungForm hEdit = Assert.IsType<EditRVLBuchungForm>(hHost.editBuchungsForm);
                    EnterSupplierInvoice(hEdit, 119.00m, "ER-7");
                    Erfassung.Press(hEdit, "buttonSave");

                    hHost.SetContent(3, 0);
                    hHost.SetContent(1, 0);
                    listRows = Erfassung.PoolRows(hHost);
                });

                Assert.Contains(listRows, r => r.Contains("ER-7") && r.Contains("119,00"));
            }
        }

        /// <summary>
        /// A supplier invoice in US dollars: "Währung umrechnen" lists the currencies, takes the
        /// service's rate of the last day before the invoice date and books the amount in euro.
        /// </summary>
        [Fact]
        public void ForeignCurrencyInvoiceIsConvertedWithTheServiceRate()
        {
            using (ClientFolder client = new ClientFolder())
            using (D24Server.D24StandInServer server = Pools.PoolTests.Server(client))
            {
                server.AddRate("USD", "EUR", new DateTime(2024, 3, 15), 1.25m);
                AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled = true;
                Pool hPool = Erfassung.OpenNewPool(202403, "Eingangsrechnungen");
                string strKurs = null;
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(1, 0);
                    EditRVLBuchungForm hEdit = Assert.IsType<EditRVLBuchungForm>(hHost.editBuchungsForm);
                    EnterSupplierInvoice(hEdit, 100.00m, "US-7");
                    Erfassung.Press(hEdit, "buttonWaehrung");
                    Erfassung.Press(hEdit, "buttonSave");
                }, f =>
                {
                    if (!(f is CurrencyExchangeDialog))
                        return false;
                    System.Windows.Forms.ComboBox hCombo = Erfassung.Field<System.Windows.Forms.ComboBox>(f, "comboVonFremdKurs");
                    hCombo.SelectedItem = hCombo.Items.Cast<Waehrung>().Single(w => w.m_strKürzel == "USD");
                    strKurs = Erfassung.Field<System.Windows.Forms.TextBox>(f, "editKurs").Text;
                    Erfassung.Press(f, "buttonOK");
                    return true;
                });

                Buchung hBuchung = Stored(hPool);
                Assert.Equal("1,25", strKurs);
                Assert.Equal(80.00m, hBuchung.Betrag);
                Assert.Equal("USD", hBuchung.Waehrung);
                Assert.Equal(100.00m, hBuchung.WaehrungBetrag);
            }
        }

        /// <summary>
        /// A cost centre chosen in the booking's cost-centre dialog (picked in its combo cell) is
        /// kept and stored with the booking.
        /// </summary>
        [Fact]
        public void CostCentreChosenInTheDialogIsStored()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Eingangsrechnungen");
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(1, 0);
                    EditRVLBuchungForm hEdit = Assert.IsType<EditRVLBuchungForm>(hHost.editBuchungsForm);
                    Erfassung.Enter(hEdit, "editBetrag", 59.50m);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 12));
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 70000);
                    Erfassung.EnterKonto(hEdit, "editSachKonto", 4930);
                    Erfassung.Press(hEdit, "buttonKS");
                    Erfassung.Press(hEdit, "buttonSave");
                }, f =>
                {
                    if (!(f is KostenstellenDialog))
                        return false;
                    System.Windows.Forms.DataGridView hGrid = Erfassung.Field<System.Windows.Forms.DataGridView>(f, "gridVerteilung");
                    hGrid.CurrentCell = hGrid.Rows[0].Cells[2];
                    hGrid.BeginEdit(false);
                    System.Windows.Forms.ComboBox hCombo = (System.Windows.Forms.ComboBox)hGrid.EditingControl;
                    hCombo.SelectedIndex = hCombo.FindStringExact("000100 - Verwaltung");
                    Erfassung.Press(f, "buttonSave");
                    return true;
                });

                Bewegung hKS = Assert.Single(Stored(hPool).Bewegungen, b => b.Kostenverteilungen != null);
                Assert.Equal(4930, hKS.Konto);
                Assert.Equal(100, ((Kostenverteilung)Assert.Single(hKS.Kostenverteilungen)).Kostenstelle);
            }
        }

        /// <summary>
        /// A new booking typed in and discarded on leaving the screen (the question to save it
        /// answered No) is not shown again by the next screen.
        /// </summary>
        [Fact]
        public void DiscardedNewBookingLeavesTheNextScreenEmpty()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Rechnungen");
                string strNext = null;
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);
                    Erfassung.Enter(hEdit, "editBetrag", 119.00m);
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 10000);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Verworfen");

                    hHost.SetContent(1, 0);
                    object hNext = Assert.IsType<EditRVLBuchungForm>(hHost.editBuchungsForm);
                    strNext = Erfassung.Field<Lanravan.UI.Controls.UnitTextBox>(hNext, "editBetrag").Value + "|" + Erfassung.Field<System.Windows.Forms.TextBox>(hNext, "editBuchungstext").Text;
                }, f => Erfassung.Answer(f, "Nein"));

                Assert.Equal("|", strNext);
                Assert.Single(listWindows);
            }
        }

        /// <summary>
        /// A saved booking chosen again in the pool list and deleted (question answered Yes) is
        /// gone from the pool and from the list.
        /// </summary>
        [Fact]
        public void DeletedBookingLeavesThePoolList()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Ausgangsrechnungen");
                List<string> listRows = null;
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);
                    Erfassung.Enter(hEdit, "editBetrag", 119.00m);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 12));
                    Erfassung.EnterText(hEdit, "editBelegNumber", "R-1011");
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 10000);
                    Erfassung.EnterKonto(hEdit, "editSachKonto", 8400);
                    Erfassung.Press(hEdit, "buttonSave");

                    System.Windows.Forms.DataGridView hGrid = Erfassung.Field<System.Windows.Forms.DataGridView>(hHost.poolForm, "dataGridBuchungen");
                    hGrid.CurrentCell = hGrid.Rows[1].Cells[0];
                    Assert.Equal("R-1011", AppContext.Context.CurrentBuchung.BelegNummer);
                    Erfassung.Press(hEdit, "buttonDelete");
                    listRows = Erfassung.PoolRows(hHost);
                }, f => Erfassung.Answer(f, "Ja"));

                Assert.Empty(AppContext.Context.DBContext.GetBuchungen(hPool.ID));
                Assert.DoesNotContain(listRows, r => r.Contains("R-1011"));
                Assert.Single(listWindows);
            }
        }

        /// <summary>
        /// A booking typed in without its revenue account is not stored: the user is told the
        /// account is missing and the booking stays open in the form.
        /// </summary>
        [Fact]
        public void BookingWithAnEmptyAccountIsRefused()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Ausgangsrechnungen");
                Buchung hOffen = null;
                decimal? decOffen = null;
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Enter(hEdit, "editBetrag", 119.00m);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 12));
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 10000);
                    Erfassung.Press(hEdit, "buttonSave");
                    hOffen = AppContext.Context.CurrentBuchung;
                    decOffen = hOffen.Betrag;
                });

                Assert.Empty(AppContext.Context.DBContext.GetBuchungen(hPool.ID));
                Assert.Contains(listWindows, w => w.Contains(Lanvitra.Basis.Global.RES("IDS_ACCOUNT_MISSING")));
                Assert.Equal(-1, hOffen.ID);
                Assert.Equal(119.00m, decOffen);
            }
        }

        /// <summary>
        /// A booking dated in a period the ledger has closed is not stored, whatever is typed in.
        /// </summary>
        [Fact]
        public void BookingInAClosedPeriodIsRefused()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Ausgangsrechnungen");
                AppContext.Context.DBContext.ClosePeriode(202403, true);
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Enter(hEdit, "editBetrag", 119.00m);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 12));
                    Erfassung.EnterKonto(hEdit, "editPersKonto", 10000);
                    Erfassung.EnterKonto(hEdit, "editSachKonto", 8400);
                    Erfassung.Press(hEdit, "buttonSave");
                });

                Assert.Empty(AppContext.Context.DBContext.GetBuchungen(hPool.ID));
                Assert.Contains(listWindows, w => w.Contains(Lanvitra.Basis.Global.RES("IDS_PERIODE_IS_CLOSED")));
            }
        }

        /// <summary>
        /// A bank receipt of 119.00 is matched with the customer's open invoice R-1001 (OP search
        /// among the customers' items): document number and customer account are taken from the
        /// item and the booking is saved.
        /// </summary>
        [Fact]
        public void BankBookingAgainstAnOpenItemTakesOverTheItem()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Bank März");
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(4, 0);
                    EditBankBuchungForm hEdit = Assert.IsType<EditBankBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Field<System.Windows.Forms.ComboBox>(hEdit, "comboKonto").SelectedIndex = 0;
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 22));
                    Erfassung.Enter(hEdit, "editZugang", 119.00m);
                    Erfassung.Press(hEdit, "buttonOP");
                }, f =>
                {
                    OPMatchingDialog hDialog = f as OPMatchingDialog;
                    if (hDialog == null)
                        return false;
                    System.Windows.Forms.DataGridView hGrid = Erfassung.Field<System.Windows.Forms.DataGridView>(hDialog, "gridOPs");
                    System.Windows.Forms.DataGridViewRow hRow = hGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => Convert.ToString(r.Cells["columnBelegNr"].Value) == "R-1001");
                    hGrid.ClearSelection();
                    hRow.Selected = true;
                    Erfassung.Press(hDialog, "buttonOK");
                    return true;
                });

                Buchung hBuchung = Stored(hPool);
                Assert.Equal(BuchungsType.Bank, hBuchung.Type);
                Assert.Equal(119.00m, hBuchung.Betrag);
                Assert.Equal(1200, hBuchung.SollKonto);
                Assert.Equal(10000, hBuchung.HabenKonto);
                Assert.Equal("R-1001", hBuchung.BelegNummer);
                Assert.Equal(new DateTime(2024, 3, 22), hBuchung.Datum);
                Assert.True(listWindows.Count == 1 && listWindows[0].StartsWith("OPMatchingDialog"), string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// The cash book of the cash account 1000 (opening balance 250.00): an income of 50.00 and
        /// an expense of 20.00 are entered; the cash book keeps the balance after each entry and
        /// the screen shows the running balance for the next one.
        /// </summary>
        [Fact]
        public void CashEntriesKeepTheRunningBalance()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                decimal? decBestandNachher = null;
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(3, 0);
                    EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(hHost.editBuchungsForm);

                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, "editZugang", 50.00m);
                    Erfassung.EnterKonto(hEdit, "editKonto", 8400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Barverkauf");
                    Erfassung.Press(hEdit, "buttonSave");

                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, "editAbgang", 20.00m);
                    Erfassung.EnterKonto(hEdit, "editKonto", 3400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Ware bar");
                    Erfassung.Press(hEdit, "buttonSave");

                    decBestandNachher = Erfassung.Field<Lanravan.UI.Controls.UnitTextBox>(hEdit, "editBestand").Value;
                });

                List<Buchung> listBuchungen = AppContext.Context.DBContext.GetBuchungen(hPool.ID).OrderBy(b => b.ID).ToList();
                Assert.Equal(2, listBuchungen.Count);
                Assert.Equal(BuchungsType.Kassenbuch, listBuchungen[0].Type);
                Assert.Equal(1000, listBuchungen[0].SollKonto);
                Assert.Equal(1000, listBuchungen[1].HabenKonto);
                Assert.Equal(300.00m, AppContext.Context.DBContext.GetKassenbuchBuchung(listBuchungen[0].ID).Bestand);
                Assert.Equal(280.00m, AppContext.Context.DBContext.GetKassenbuchBuchung(listBuchungen[1].ID).Bestand);
                Assert.Equal(280.00m, decBestandNachher);
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// A saved cash entry chosen again and changed from 50.00 to 60.00: the user is asked for
        /// the reason, the cash book keeps the old and new amount with reason and user in the
        /// entry's history, and the change history of the evaluations' cash books draws it.
        /// </summary>
        [Fact]
        public void ChangedCashEntryIsKeptInTheCashBookHistory()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                List<string> listFehler = new List<string>();
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(3, 0);
                    EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(hHost.editBuchungsForm);
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, "editZugang", 50.00m);
                    Erfassung.EnterKonto(hEdit, "editKonto", 8400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Barverkauf");
                    Erfassung.Press(hEdit, "buttonSave");

                    DataGridView hGrid = Erfassung.Field<DataGridView>(hHost.poolForm, "dataGridBuchungen");
                    hGrid.CurrentCell = hGrid.Rows[1].Cells[0];
                    Erfassung.Enter(hEdit, "editZugang", 60.00m);
                    Erfassung.Press(hEdit, "buttonSave");

                    KassenbuchArchivHistoryForm hView = new KassenbuchArchivHistoryForm(null) { Dock = DockStyle.Fill };
                    Form hWindow = new Form { Width = 1000, Height = 300 };
                    hWindow.Controls.Add(hView);
                    hWindow.Show();
                    hView.SetCurrentKassenbuchBuchung(AppContext.Context.DBContext.GetKassenbuchBuchungen(2024, 3, 1000).Single());
                    ThreadExceptionEventHandler hFehler = (s, e) => listFehler.Add(e.Exception.Message);
                    Application.ThreadException += hFehler;
                    Application.DoEvents();
                    Application.ThreadException -= hFehler;
                }, f =>
                {
                    if (!(f is Lanravan.UI.InputMessageBoxExForm))
                        return false;
                    f.Controls.Find("textBox", true)[0].Text = "Tippfehler";
                    return Erfassung.Answer(f, "OK");
                });

                Lanvitra.Basis.Objekte.Kassenbuch.KassenbuchBuchung hEntry = Assert.Single(AppContext.Context.DBContext.GetKassenbuchBuchungen(2024, 3, 1000));
                Assert.Equal(60.00m, hEntry.Betrag);
                Lanvitra.Basis.Objekte.Kassenbuch.KassenbuchHistory hHistory = Assert.Single(hEntry.History);
                Assert.Equal(new object[] { 50.00m, 60.00m, new DateTime(2024, 3, 5), "Tippfehler", "TEST" },
                    new object[] { hHistory.OldBetrag, hHistory.NewBetrag, hHistory.NewDatum, hHistory.Grund, hHistory.GeaendertVon });
                Assert.Empty(listFehler);
                Assert.True(listWindows.Count == 1 && listWindows[0].StartsWith("InputMessageBoxExForm"), string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// Two cash entries saved (running numbers 18 and 19 after the stand-in's 17); the first
        /// chosen again shows its number, changed and saved it keeps it, and the next new entry
        /// takes 20.
        /// </summary>
        [Fact]
        public void ChangedCashEntryKeepsItsRunningNumber()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                string strLabel = null;
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(3, 0);
                    EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(hHost.editBuchungsForm);
                    Action<decimal> save = decBetrag =>
                    {
                        Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                        Erfassung.Enter(hEdit, "editZugang", decBetrag);
                        Erfassung.EnterKonto(hEdit, "editKonto", 8400);
                        Erfassung.EnterText(hEdit, "editBuchungstext", "Barverkauf");
                        Erfassung.Press(hEdit, "buttonSave");
                    };
                    save(50.00m);
                    save(30.00m);

                    DataGridView hGrid = Erfassung.Field<DataGridView>(hHost.poolForm, "dataGridBuchungen");
                    hGrid.CurrentCell = hGrid.Rows[1].Cells[0];
                    strLabel = Erfassung.Field<Label>(hEdit, "labelBeleg").Text;
                    Erfassung.Enter(hEdit, "editZugang", 60.00m);
                    Erfassung.Press(hEdit, "buttonSave");
                    save(20.00m);
                }, f => f is Lanravan.UI.InputMessageBoxExForm && Erfassung.Answer(f, "OK"));

                List<Lanvitra.Basis.Objekte.Kassenbuch.KassenbuchBuchung> listEntries = AppContext.Context.DBContext.GetKassenbuchBuchungen(2024, 3, 1000).OrderBy(b => b.ID).ToList();
                Assert.Equal(new[] { 60.00m, 30.00m, 20.00m }, listEntries.Select(b => b.Betrag));
                Assert.Equal(new[] { 18, 19, 20 }, listEntries.Select(b => b.KassenLfdNr));
                Assert.EndsWith("18", strLabel);
            }
        }

        /// <summary>
        /// The cash pool read again (as on opening it anew) after an income of 50.00 (balance
        /// 300.00): an expense of 20.00 saved shows 280.00 for the next entry, and the first entry
        /// changed to 60.00 shows 290.00, the balances the cash book stores.
        /// </summary>
        [Fact]
        public void NewCashEntryShowsTheStoredBalanceAfterThePoolIsReadAgain()
        {
            using (new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                Action<EditKasseBuchungForm, string, decimal> save = (hEdit, strBetrag, decBetrag) =>
                {
                    Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 5));
                    Erfassung.Enter(hEdit, strBetrag, decBetrag);
                    Erfassung.EnterKonto(hEdit, "editKonto", 8400);
                    Erfassung.EnterText(hEdit, "editBuchungstext", "Kasse");
                    Erfassung.Press(hEdit, "buttonSave");
                };
                Erfassung.Run(() => save(Assert.IsType<EditKasseBuchungForm>(Erfassung.Show(3, 0).editBuchungsForm), "editZugang", 50.00m));
                AppContext.Context.CurrentPool = null;
                AppContext.Context.CurrentPool = AppContext.Context.Pools.First(p => p.ID == hPool.ID);

                decimal?[] arrayBestand = new decimal?[2];
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(3, 0);
                    EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(hHost.editBuchungsForm);
                    save(hEdit, "editAbgang", 20.00m);
                    arrayBestand[0] = Erfassung.Field<Lanravan.UI.Controls.UnitTextBox>(hEdit, "editBestand").Value;
                    DataGridView hGrid = Erfassung.Field<DataGridView>(hHost.poolForm, "dataGridBuchungen");
                    hGrid.CurrentCell = hGrid.Rows[1].Cells[0];
                    Erfassung.Enter(hEdit, "editZugang", 60.00m);
                    Erfassung.Press(hEdit, "buttonSave");
                    arrayBestand[1] = Erfassung.Field<Lanravan.UI.Controls.UnitTextBox>(hEdit, "editBestand").Value;
                }, f => f is Lanravan.UI.InputMessageBoxExForm && Erfassung.Answer(f, "OK"));

                Assert.Equal(new[] { 310.00m, 290.00m }, AppContext.Context.DBContext.GetKassenbuchBuchungen(2024, 3, 1000).Select(b => b.Bestand));
                Assert.Equal(new decimal?[] { 280.00m, 290.00m }, arrayBestand);
            }
        }

        /// <summary>
        /// Document import (BuchungsForm 5/1): a PDF chosen in the file dialog becomes a preview
        /// booking and, on start, a stored receipt booking of the pool with the PDF archived as
        /// its document.
        /// </summary>
        [Fact]
        public void DocumentImportAttachesThePdf()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Pool hPool = Erfassung.OpenNewPool(202403, "Belege März");
                string strPdf = System.IO.Path.Combine(client.ProgramFolder, "Rechnung-4711.pdf");
                using (System.IO.FileStream hStream = new System.IO.FileStream(strPdf, System.IO.FileMode.Create))
                {
                    iTextSharp.text.Document hDocument = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                    iTextSharp.text.pdf.PdfWriter.GetInstance(hDocument, hStream);
                    hDocument.Open();
                    hDocument.Add(new iTextSharp.text.Paragraph("Rechnung 4711"));
                    hDocument.Close();
                }
                byte[] arrayPdf = System.IO.File.ReadAllBytes(strPdf);

                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(5, 1);
                    ImportDocumentForm hEdit = Assert.IsType<ImportDocumentForm>(hHost.editBuchungsForm);
                    Erfassung.Field<System.Windows.Forms.TextBox>(hEdit, "editFile").Text = client.ProgramFolder;
                    Erfassung.Press(hEdit, "buttonBrowse");
                    Assert.Single(AppContext.Context.FakturaImportBuchungen);
                    Erfassung.Press(hEdit, "buttonStart");
                }, f =>
                {
                    if (Erfassung.ChooseFile(f, System.IO.Path.GetFileName(strPdf)))
                        return true;
                    // Import the previewed document, keep the file.
                    return Erfassung.Answer(f, f.Controls.Count > 0 && Erfassung.Texts(f).Contains(Lanvitra.Basis.Global.RES("IDS_FAKTURA_IMPORT_DONE_INFO")) ? "Nein" : "Ja");
                });

                Buchung hBuchung = Stored(hPool);
                Assert.Equal(BuchungsType.Sonstige, hBuchung.Type);
                Assert.Equal(1, hBuchung.HauptdokumentAnzahl);
                string strArchiv = hBuchung.GetBelegFile(0);
                Assert.StartsWith(AppContext.Context.Options.PoolArchivPath, strArchiv);
                Assert.Equal(arrayPdf, System.IO.File.ReadAllBytes(strArchiv));
                Assert.True(System.IO.File.Exists(strPdf));
                Assert.True(listWindows.Count == 3, string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// The button row of the edit screens (Scannen … Speichern) lies inside the screen's edit
        /// row at the font the forms are scaled to (invoice, bank, statement scan).
        /// </summary>
        [Fact]
        public void ButtonRowOfTheEditScreensLiesInTheEditRow()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Alles");
                List<string> listOutside = new List<string>();
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    foreach (byte[] entry in new[] { new byte[] { 0, 0 }, new byte[] { 4, 0 }, new byte[] { 4, 1 } })
                    {
                        hHost.SetContent(entry[0], entry[1]);
                        System.Windows.Forms.Application.DoEvents();
                        foreach (string strButton in new[] { "buttonScan", "buttonSave" })
                        {
                            if (!hHost.editBuchungsForm.ClientRectangle.Contains(Erfassung.Field<System.Windows.Forms.Button>(hHost.editBuchungsForm, strButton).Bounds))
                                listOutside.Add(entry[0] + "/" + entry[1] + " " + strButton);
                        }
                    }
                });

                Assert.Empty(listOutside);
            }
        }

        /// <summary>
        /// Every submenu entry of the booking menus 0-5 opens its screen in BuchungsForm (the
        /// client allows full entry and has no EA account, so 2/2 is full entry).
        /// </summary>
        [Fact]
        public void EachSubmenuEntryOpensItsScreen()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Alles");
                Dictionary<string, string> dictScreens = new Dictionary<string, string>();
                List<string> listWindows = Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    foreach (byte[] entry in new[] { new byte[] { 0, 0 }, new byte[] { 0, 1 }, new byte[] { 1, 0 }, new byte[] { 1, 1 },
                        new byte[] { 2, 0 }, new byte[] { 2, 1 }, new byte[] { 2, 2 }, new byte[] { 4, 0 }, new byte[] { 4, 1 }, new byte[] { 4, 3 },
                        new byte[] { 5, 0 }, new byte[] { 5, 1 }, new byte[] { 5, 2 }, new byte[] { 5, 3 } })
                    {
                        hHost.SetContent(entry[0], entry[1]);
                        System.Windows.Forms.Application.DoEvents();
                        dictScreens[entry[0] + "/" + entry[1]] = hHost.editBuchungsForm.GetType().Name;
                    }
                });

                Assert.Equal("EditRAKBuchungForm", dictScreens["0/0"]);
                Assert.Equal("EditGAKBuchungForm", dictScreens["0/1"]);
                Assert.Equal("EditRVLBuchungForm", dictScreens["1/0"]);
                Assert.Equal("EditGVLBuchungForm", dictScreens["1/1"]);
                Assert.Equal("EditSonstigeBuchungForm", dictScreens["2/0"]);
                Assert.Equal("StapelscanForm", dictScreens["2/1"]);
                Assert.Equal("EditVollBuchungForm", dictScreens["2/2"]);
                Assert.Equal("EditBankBuchungForm", dictScreens["4/0"]);
                Assert.Equal("ScanKontoauszugForm", dictScreens["4/1"]);
                Assert.Equal("ImportBankForm", dictScreens["4/3"]);
                Assert.Equal("ImportFakturaForm", dictScreens["5/0"]);
                Assert.Equal("ImportDocumentForm", dictScreens["5/1"]);
                Assert.Equal("ImportAutomaticForm", dictScreens["5/2"]);
                Assert.Equal("ImportMailAppForm", dictScreens["5/3"]);
                Assert.True(listWindows.Count == 0, string.Join("\n", listWindows));
            }
        }

        /// <summary>
        /// The memo menu of the invoice form: choosing the type the memo already has keeps it,
        /// choosing "Steuerwarnung" then makes it a tax warning with its prefix.
        /// </summary>
        [Fact]
        public void ChoosingTheMemoTypeItAlreadyHasKeepsTheMemo()
        {
            using (new ClientFolder())
            {
                Erfassung.OpenNewPool(202403, "Ausgangsrechnungen");
                Erfassung.Run(() =>
                {
                    BuchungsForm hHost = Erfassung.Show(0, 0);
                    EditRAKBuchungForm hEdit = Assert.IsType<EditRAKBuchungForm>(hHost.editBuchungsForm);
                    TextBox hMemo = Erfassung.Field<TextBox>(hEdit, "editMemo");
                    ContextMenuStrip hMenu = Erfassung.Field<ContextMenuStrip>(hEdit, "contextMenuErlaeuterung");
                    hMemo.Text = "Lieferung offen";

                    hMenu.Show(hMemo, 0, 0);
                    Erfassung.Field<ToolStripMenuItem>(hEdit, "menuItemNotiz").PerformClick();
                    hMenu.Close();
                    Assert.Equal(0, AppContext.Context.CurrentBuchung.MemoType);
                    Assert.Equal("Lieferung offen", hMemo.Text);

                    hMenu.Show(hMemo, 0, 0);
                    Erfassung.Field<ToolStripMenuItem>(hEdit, "menuItemSteuerwarnung").PerformClick();
                    hMenu.Close();
                    Assert.Equal(2, AppContext.Context.CurrentBuchung.MemoType);
                    Assert.Equal(Lanvitra.Basis.Global.RES("IDS_MEMO_TAX_WARNING_TEXT") + "Lieferung offen", hMemo.Text);
                });
            }
        }

        /// <summary>A supplier's invoice or credit of 18.03.2024 from 70000 on 3400 typed into its form.</summary>
        private static void EnterSupplierInvoice(object hEdit, decimal decBetrag, string strBelegNummer)
        {
            Erfassung.Enter(hEdit, "editBetrag", decBetrag);
            Erfassung.Enter(hEdit, "dateBeleg", new DateTime(2024, 3, 18));
            Erfassung.EnterText(hEdit, "editBelegNumber", strBelegNummer);
            Erfassung.EnterKonto(hEdit, "editPersKonto", 70000);
            Erfassung.EnterKonto(hEdit, "editSachKonto", 3400);
        }

        /// <summary>
        /// The cash screen of a day cash book (1000 from March 2024) opened by a user without the
        /// open-items rights: the button closes the day and is usable on the new entry.
        /// </summary>
        [Fact]
        public void DayCashBookEnablesTheCloseDayButtonOnOpening()
        {
            using (new ClientFolder())
            {
                Lanvitra.Basis.Objekte.Konten.KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(1000);
                hKasse.TageskasseAbPeriode = 202403;
                hKasse.TageskasseGegenkonto = 8400;
                AppContext.Context.DBContext.SaveKasseKonto(hKasse);
                AppContext.Context.CurrentBearbeiter.RightOPKunden = false;
                AppContext.Context.CurrentBearbeiter.RightOPLieferanten = false;
                Erfassung.OpenNewPool(202403, "Kasse März", 1000);
                string strText = null;
                bool bEnabled = false;
                Erfassung.Run(() =>
                {
                    EditKasseBuchungForm hEdit = Assert.IsType<EditKasseBuchungForm>(Erfassung.Show(3, 0).editBuchungsForm);
                    Button hButton = Erfassung.Field<Button>(hEdit, "buttonOP");
                    strText = hButton.Text;
                    bEnabled = hButton.Enabled;
                });
                Assert.Equal(Lanvitra.Basis.Global.RES("IDS_FINALIZE_DAY"), strText);
                Assert.True(bEnabled);
            }
        }
    }
}
