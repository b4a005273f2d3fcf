using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Data;
using Lanvitra.Tests.Part009;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Dialogs
{
	/// <summary>
	/// Customer accounts: EditDebitorDialog on its base EditPersKontoDialog, the account search and
	/// the SEPA mandate, on the test client.
	/// </summary>
	[Collection(ClientFolder.Collection)]
	public class AccountDialogTests
	{
		[Fact]
		public void NewDebtorIsSavedAndFoundByTheAccountSearch()
		{
			DialogUi.Run(client =>
			{
				EditDebitorDialog dlg = new EditDebitorDialog();
				dlg.Show();
				Application.DoEvents();
				DialogUi.Click(dlg, "buttonNew");
				int iKonto = DialogUi.Get<SearchKontoTextBox>(dlg, "editMainKonto").Value.Value;
				DialogUi.Get<EnterToTabTextBox>(dlg, "editName1").Text = "Neukunde Ostsee";
				DialogUi.Get<EnterToTabTextBox>(dlg, "editCity").Text = "Kiel";
				DialogUi.Get<EnterToTabTextBox>(dlg, "editIBAN").Text = "DE89 3704 0044 0532 0130 00";
				DialogUi.Click(dlg, "buttonSave");
				dlg.Close();

				Debitor hSaved = AppContext.Context.DBContext.GetDebitor(iKonto);
				Assert.Equal("Neukunde Ostsee", hSaved.Name1);
				Assert.Equal("DE89370400440532013000", hSaved.IBAN);

				// One hit: the search answers at once with it.
				KontoSearchDialog search = new KontoSearchDialog("Ostsee", KontoType.Debitor);
				Assert.Equal(DialogResult.OK, search.ShowDialog());
				Assert.Equal(iKonto, search.SelectedKonto);

				// Several hits: the arrow key in the filter moves the list's current row.
				search = new KontoSearchDialog("kunde", KontoType.Debitor);
				int iSecond = -1;
				DialogUi.When(f => f == search, f =>
				{
					DataGridView grid = DialogUi.Get<DataGridView>(search, "dataGridDebitor");
					iSecond = ((Debitor)grid.Rows[1].DataBoundItem).ID;
					EnterToTabTextBox filter = DialogUi.Get<EnterToTabTextBox>(search, "textFilter");
					Ui.Key(filter, Keys.Down);
					Assert.Equal(1, grid.CurrentCell.RowIndex);
					DialogUi.Click(search, "buttonSave");
				});
				Assert.Equal(DialogResult.OK, search.ShowDialog());
				Assert.Equal(iSecond, search.SelectedKonto);
			});
		}

		[Fact]
		public void InvalidIbanIsRefused()
		{
			DialogUi.Run(client =>
			{
				EditDebitorDialog dlg = new EditDebitorDialog(10000);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<EnterToTabTextBox>(dlg, "editIBAN").Text = "DE02120300000000202052";
				string strMessage = null;
				DialogUi.AnswerMessage("&OK", s => strMessage = s);
				DialogUi.Click(dlg, "buttonSave");

				Assert.Contains("ungültig", strMessage);
				Assert.Equal("DE02120300000000202051", AppContext.Context.DBContext.GetDebitor(10000).IBAN);
				dlg.Close();
			});
		}

		[Fact]
		public void BankIsFoundByCodeAndByBic()
		{
			DialogUi.Run(client =>
			{
				EditDebitorDialog dlg = new EditDebitorDialog(10000);
				dlg.Show();
				Application.DoEvents();
				EnterToTabTextBox blz = DialogUi.Get<EnterToTabTextBox>(dlg, "editBLZ");
				EnterToTabTextBox bank = DialogUi.Get<EnterToTabTextBox>(dlg, "editBank");
				EnterToTabTextBox bic = DialogUi.Get<EnterToTabTextBox>(dlg, "editBIC");

				// One hit each: the bank search answers at once with it.
				blz.Text = "50010517";
				DialogUi.Click(dlg, "buttonSearchBank");
				Assert.Equal("ING-DiBa", bank.Text);
				Assert.Equal("INGDDEFFXXX", bic.Text);

				blz.Text = "";
				bank.Text = "SSKMDEMMXXX";
				DialogUi.Click(dlg, "buttonSearchBank");
				Assert.Equal("70150000", blz.Text);
				Assert.Equal("Stadtsparkasse München", bank.Text);
				dlg.Close();
			});
		}

		[Fact]
		public void SepaMandateIsSavedFromTheDebtor()
		{
			DialogUi.Run(client =>
			{
				AppContext.Context.Options.SEPAGlaeubigerID = "DE98ZZZ09999999999";
				EditDebitorDialog dlg = new EditDebitorDialog(10000);
				dlg.Show();
				Application.DoEvents();
				ComboBox combo = DialogUi.Get<ComboBox>(dlg, "comboZahlungsart");
				combo.SelectedIndex = 3;
				DialogUi.Leave(combo);
				Button buttonMandat = DialogUi.Get<Button>(dlg, "buttonSEPAMandat");
				Assert.True(buttonMandat.Enabled);

				string strReferenz = null;
				DialogUi.When(f => f is EditDebitorSEPAMandatDialog, f =>
				{
					strReferenz = DialogUi.Get<EnterToTabTextBox>(f, "editMandatID").Text;
					Assert.True(DialogUi.Get<RadioButton>(f, "radioWieder").Checked);
					DialogUi.Click(f, "buttonSave");
				});
				buttonMandat.PerformClick();
				dlg.Close();

				Assert.StartsWith("10000D", strReferenz);
				DebitorSEPAMandat hMandat = AppContext.Context.DBContext.GetDebitorSEPAMandat(null, 10000);
				Assert.Equal(strReferenz, hMandat.MandatReferenz);
				Assert.True(hMandat.Aktiv);
				Assert.Equal((int)DebitorSEPAMandat.LSTypes.ERSTE, hMandat.LSTyp);
				Assert.Equal((byte)Zahlungsart.LASTSCHRIFT, AppContext.Context.DBContext.GetDebitor(10000).Zahlungsart);
			});
		}
	}
}
