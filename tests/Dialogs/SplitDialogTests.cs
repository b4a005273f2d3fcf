using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Dialogs
{
	/// <summary>
	/// SplitDialog on a supplier invoice of 238.00 (credit 70000, the debit side split), and the
	/// templates made in EditTemplatesDialog, on the test client.
	/// </summary>
	[Collection(ClientFolder.Collection)]
	public class SplitDialogTests
	{
		private static Buchung NewInvoice()
		{
			Pool hPool = new Pool { Name = "März", Monat = 202403, Nummer = 1, AngelegtUm = DateTime.Now, AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel };
			AppContext.Context.DBContext.SavePool(hPool);
			AppContext.Context.CurrentPool = hPool;

			Buchung hBuchung = new Buchung { PoolID = hPool.ID, Type = BuchungsType.RechnungVonLieferant, Datum = new DateTime(2024, 3, 20), BelegNummer = "ER-90" };
			LinkedList<Bewegung> lines = new LinkedList<Bewegung>();
			lines.AddLast(new Bewegung(hBuchung) { Position = 0, IstHabenNichtSoll = true, Konto = 70000, Betrag = 238.00m });
			lines.AddLast(new Bewegung(hBuchung) { Position = 0, IstHabenNichtSoll = false, Betrag = 238.00m });
			hBuchung.Bewegungen = lines;
			return hBuchung;
		}

		private sealed class Rows
		{
			private readonly SplitDialog m_dlg;

			public Rows(SplitDialog dlg)
			{
				m_dlg = dlg;
			}

			public UnitTextBox Amount(int i) { return DialogUi.Get<List<UnitTextBox>>(m_dlg, "hEditAmountList")[i]; }
			public SearchKontoTextBox Konto(int i) { return DialogUi.Get<List<SearchKontoTextBox>>(m_dlg, "hEditKontoList")[i]; }
			public UnitTextBox Rate(int i) { return DialogUi.Get<List<UnitTextBox>>(m_dlg, "hEditTaxPercentList")[i]; }
			public SearchTextBox Text(int i) { return DialogUi.Get<List<SearchTextBox>>(m_dlg, "hEditBuchungstextList")[i]; }
			public int Count { get { return DialogUi.Get<List<UnitTextBox>>(m_dlg, "hEditAmountList").Count; } }

			/// <summary>
			/// Types account (and a rate where the account leaves it open) and amount into a row
			/// as the user does, field by field.
			/// </summary>
			public void Enter(int i, int iKonto, decimal? decRate, decimal? decAmount)
			{
				Konto(i).Value = iKonto;
				DialogUi.Leave(Konto(i));
				if (decRate.HasValue)
				{
					Rate(i).Value = decRate;
					DialogUi.Leave(Rate(i));
				}
				if (decAmount.HasValue)
				{
					Amount(i).Value = decAmount;
					DialogUi.Leave(Amount(i));
				}
			}
		}

		private static string[] Lines(Buchung hBuchung)
		{
			return hBuchung.Bewegungen.Select(b => b.Position + (b.IstHabenNichtSoll ? "H" : "S") + b.Konto + ":" + b.Betrag.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
				+ (b.USt.HasValue ? "/" + b.USt.Value.ToString("0") : "")).ToArray();
		}

		[Fact]
		public void BookingIsSplitIntoThreeLinesWithTax()
		{
			DialogUi.Run(client =>
			{
				Buchung hBuchung = NewInvoice();
				SplitDialog dlg = new SplitDialog(hBuchung, false, KontoType.Sachkonto);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<RadioButton>(dlg, "radioBrutto").Checked = true;
				Rows rows = new Rows(dlg);

				rows.Enter(0, 3400, 19m, 119.00m);
				Assert.Equal(2, rows.Count);
				Assert.Equal(119.00m, rows.Amount(1).Value);
				rows.Enter(1, 4930, 19m, 59.50m);
				Assert.Equal(59.50m, rows.Amount(2).Value);
				rows.Enter(2, 8300, null, null);
				Assert.Equal(7m, rows.Rate(2).Value);
				DialogUi.Click(dlg, "buttonSave");
				Assert.Equal(DialogResult.OK, dlg.DialogResult);

				AppContext.Context.SaveBuchung(hBuchung);
				Buchung hLoaded = AppContext.Context.DBContext.GetBuchung(hBuchung.ID);
				Assert.True(hLoaded.IstSplit);
				Assert.Equal(new[] { "0H70000:238.00", "0S3400:119.00/19", "1S4930:59.50/19", "2S8300:59.50/7" }, Lines(hLoaded));
			});
		}

		[Fact]
		public void NetRemainderIsTheNetAmountOfTheLastLine()
		{
			DialogUi.Run(client =>
			{
				Buchung hBuchung = NewInvoice();
				SplitDialog dlg = new SplitDialog(hBuchung, false, KontoType.Sachkonto);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<RadioButton>(dlg, "radioNetto").Checked = true;
				Rows rows = new Rows(dlg);

				rows.Amount(0).Value = 100.00m;
				DialogUi.Leave(rows.Amount(0));
				rows.Enter(0, 3400, 19m, null);
				// The second line gets its account and rate; the rest of the gross total is then
				// put into it as a net amount: 238.00 - 119.00 = 119.00 gross, 100.00 net.
				rows.Konto(1).Value = 3400;
				rows.Rate(1).Value = 19m;
				DialogUi.Leave(rows.Amount(0));
				Assert.Equal(2, rows.Count);
				Assert.Equal(100.00m, rows.Amount(1).Value);

				DialogUi.Click(dlg, "buttonSave");
				Assert.Equal(new[] { "0H70000:238.00", "0S3400:119.00/19", "1S3400:119.00/19" }, Lines(hBuchung));
			});
		}

		[Fact]
		public void SplitAboveTheTotalIsRefused()
		{
			DialogUi.Run(client =>
			{
				Buchung hBuchung = NewInvoice();
				SplitDialog dlg = new SplitDialog(hBuchung, false, KontoType.Sachkonto);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<RadioButton>(dlg, "radioBrutto").Checked = true;
				Rows rows = new Rows(dlg);
				rows.Enter(0, 3400, 19m, null);
				rows.Amount(0).Value = 300.00m;

				string strMessage = null;
				DialogUi.AnswerMessage("&OK", s => strMessage = s);
				DialogUi.Click(dlg, "buttonSave");

				Assert.NotNull(strMessage);
				Assert.Equal(DialogResult.None, dlg.DialogResult);
				Assert.True(dlg.Visible);
				Assert.Equal(new[] { "0H70000:238.00", "0S:238.00" }, Lines(hBuchung));
				dlg.Close();
			});
		}

		[Fact]
		public void TemplateMadeInExtrasIsAppliedToASplitLine()
		{
			DialogUi.Run(client =>
			{
				AppContext.Context.MainForm = new MainForm();
				EditTemplatesDialog templates = new EditTemplatesDialog();
				templates.Show();
				Application.DoEvents();
				DialogUi.Get<TabControl>(templates, "flatTab").SelectedTab = DialogUi.Get<TabPage>(templates, "tabPageSonstige");
				DialogUi.Get<Control>(templates, "editNameSonstige").Text = "Porto";
				DialogUi.Get<Control>(templates, "editTextSonstige").Text = "Porto Briefmarken";
				DialogUi.Click(templates, "buttonAdd");
				templates.Close();
				Assert.Contains(AppContext.Context.DBContext.GetTemplates(), t => t.Name == "Porto" && t.Buchungstext == "Porto Briefmarken");

				Buchung hBuchung = NewInvoice();
				SplitDialog dlg = new SplitDialog(hBuchung, false, KontoType.Sachkonto);
				dlg.Show();
				Application.DoEvents();
				Rows rows = new Rows(dlg);
				DialogUi.When(f => f is TemplateSelectionDialog, f => DialogUi.Click(f, "buttonOK"));
				DialogUi.Call(dlg, "OnSearchBuchungstext", rows.Text(0), new StringEventArg("porto"));
				Assert.Equal("Porto Briefmarken", rows.Text(0).Text);
				dlg.Close();
				AppContext.Context.MainForm = null;
			});
		}

		[Fact]
		public void CashTemplateLosesItsOutflowAmountWhenTheBoxIsEmptied()
		{
			DialogUi.Run(client =>
			{
				AppContext.Context.MainForm = new MainForm();
				EditTemplatesDialog templates = new EditTemplatesDialog();
				templates.Show();
				Application.DoEvents();
				DialogUi.Get<TabControl>(templates, "flatTab").SelectedTab = DialogUi.Get<TabPage>(templates, "tabPageKasse");
				DialogUi.Get<Control>(templates, "editNameKasse").Text = "Porto";
				DialogUi.Get<Control>(templates, "editTextKasse").Text = "Porto Briefmarken";
				DialogUi.Get<RadioButton>(templates, "radioAbgangKasse").Checked = true;
				DialogUi.Get<UnitTextBox>(templates, "editAmountKasse").Value = 12.50m;
				DialogUi.Click(templates, "buttonAdd");
				Assert.Contains(AppContext.Context.DBContext.GetTemplates(), t => t.Name == "Porto" && t.Amount == -12.50m);

				// The template chosen again, its amount emptied and applied.
				DialogUi.Get<BindingSource>(templates, "templateBindingSourceKasse").Position = 0;
				Application.DoEvents();
				Assert.True(DialogUi.Get<RadioButton>(templates, "radioAbgangKasse").Checked);
				DialogUi.Get<UnitTextBox>(templates, "editAmountKasse").Value = null;
				DialogUi.Click(templates, "buttonAdd");
				templates.Close();
				Assert.Contains(AppContext.Context.DBContext.GetTemplates(), t => t.Name == "Porto" && t.Amount == null);
				AppContext.Context.MainForm = null;
			});
		}
	}
}
