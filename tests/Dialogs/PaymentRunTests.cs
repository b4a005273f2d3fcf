using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Dialogs
{
	/// <summary>
	/// The runs the open-items screen starts on its selection: payments (OPPayDialog, pain.001 as
	/// a file or over HBCI), direct debits (OPLSDialog, pain.008) and dunning (OPMahnDialog), on
	/// the test client (invoice ER-77 of supplier 70000 over 238.00, invoice R-1001 of customer
	/// 10000 over 119.00, house bank 1).
	/// </summary>
	[Collection(ClientFolder.Collection)]
	public class PaymentRunTests
	{
		private const string GlaeubigerID = "DE98ZZZ09999999999";

		private static SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> Selection(bool bDebitor, int iKonto)
		{
			SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictAll = AppContext.Context.GetOP(bDebitor);
			SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dict = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>(dictAll.Comparer);
			foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> kvp in dictAll.Where(k => k.Key.ID == iKonto))
				dict.Add(kvp.Key, kvp.Value);
			return dict;
		}

		private static XNamespace Ns(XDocument doc)
		{
			return doc.Root.Name.Namespace;
		}

		[Fact]
		public void PaymentRunWritesPain001WithTheSelectedItems()
		{
			DialogUi.Run(client =>
			{
				string strFile = Path.Combine(client.ProgramFolder, "zahlung.xml");
				OPPayDialog dlg = new OPPayDialog(Selection(false, 70000), null, 1);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<RadioButton>(dlg, "radioButtonSEPA").Checked = true;
				string strMessage = null;
				DialogUi.AnswerFileDialog(strFile);
				DialogUi.AnswerMessage("&OK", s => strMessage = s);
				DialogUi.Click(dlg, "buttonStart");

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Contains("erfolgreich", strMessage);
				XDocument doc = XDocument.Load(strFile);
				XNamespace ns = Ns(doc);
				Assert.Equal("urn:iso:std:iso:20022:tech:xsd:pain.001.001.03", ns.NamespaceName);
				Assert.Equal("DE02120300000000202051", doc.Descendants(ns + "DbtrAcct").Single().Descendants(ns + "IBAN").Single().Value);
				XElement tx = doc.Descendants(ns + "CdtTrfTxInf").Single();
				Assert.Equal("238.00", tx.Descendants(ns + "InstdAmt").Single().Value);
				Assert.Equal("Lieferant Eins", tx.Element(ns + "Cdtr").Element(ns + "Nm").Value);
				Assert.Equal("DE89370400440532013000", tx.Descendants(ns + "IBAN").Single().Value);
				Assert.Contains("ER-77", tx.Descendants(ns + "Ustrd").Single().Value);

				// The file is kept in the client's SEPA archive.
				PayArchivDialog archiv = new PayArchivDialog(true);
				Assert.Equal(1, DialogUi.Get<ListBox>(archiv, "listBox").Items.Count);
			});
		}

		[Fact]
		public void PaymentRunOverHbciReachesTheBank()
		{
			DialogUi.Run(client =>
			{
				string strHBCI = Path.Combine(client.MandantFolder, "HBCI");
				string strBank = Path.Combine(client.MandantFolder, "Bank");
				Directory.CreateDirectory(strHBCI);
				Directory.CreateDirectory(Path.Combine(strBank, "DE02120300000000202051"));
				File.WriteAllText(Path.Combine(strBank, "Bank.txt"), "Auftragsarten=HKCCS,HKCCM,HKDSE,HKDME\nSepaFormate=pain.001.001.03,pain.008.001.02\n");
				File.WriteAllText(Path.Combine(strHBCI, "Hausbank.contact"), "Name=Hausbank\nBankCode=12030000\nBankAddress=../Bank\nUserID=TESTMANDANT\n" +
					"SecurityMediaType=PinTanIndexed\nKonto=202051;12030000;DE02120300000000202051;BYLADEM1001;EUR\n" +
					"Auftragsarten=HKCCS,HKCCM,HKDSE,HKDME\nSepaFormate=pain.001.001.03,pain.008.001.02\n");

				OPPayDialog dlg = new OPPayDialog(Selection(false, 70000), null, 1);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<RadioButton>(dlg, "radioButtonSEPA").Checked = true;
				DialogUi.Get<CheckBox>(dlg, "checkBoxHBCI").Checked = true;
				DialogUi.AnswerMessage("&OK");
				DialogUi.Click(dlg, "buttonStart");

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				string strOrder = File.ReadAllText(Directory.GetFiles(Path.Combine(strBank, "Eingang")).Single());
				Assert.Contains("pain.001.001.03", strOrder);
				Assert.Contains("DE89370400440532013000", strOrder);
				Assert.Contains("238.00", strOrder);
			});
		}

		[Fact]
		public void ForeignTransferOfAnAustrianClientWithoutExecutionDateIsDatedToday()
		{
			DialogUi.Run(client =>
			{
				using (ClientFolder at = new ClientFolder(File.ReadAllText(ClientFolder.DescriptionFile).Replace("install.system.version = 2024.01", "install.system.version = 2024.01 A")))
				{
					Kreditor hKreditor = AppContext.Context.DBContext.GetKreditor(70000);
					hKreditor.Konto = "532013000";
					hKreditor.BLZ = "37040044";
					AppContext.Context.DBContext.SaveKreditor(hKreditor);

					string strFile = Path.Combine(at.ProgramFolder, "DTAZV1");
					OPPayDialog dlg = new OPPayDialog(Selection(false, 70000), null, 1);
					dlg.Show();
					Application.DoEvents();
					DialogUi.Get<RadioButton>(dlg, "radioButtonDTAAusland").Checked = true;
					// The user empties the execution date: it means today.
					DialogUi.Get<DateTextBox>(dlg, "dateExecute").Value = null;
					DialogUi.AnswerFileDialog(strFile);
					DialogUi.AnswerMessage("&OK");
					DialogUi.Click(dlg, "buttonStart");

					Assert.Equal(DialogResult.OK, dlg.DialogResult);
					Assert.Contains("DTM+203:" + DateTime.Now.ToString("yyyyMMdd") + ":102", File.ReadAllText(strFile));
				}
			});
		}

		[Fact]
		public void DirectDebitRunWritesPain008UnderTheMandate()
		{
			DialogUi.Run(client =>
			{
				AppContext.Context.Options.SEPAGlaeubigerID = GlaeubigerID;
				Debitor hDebitor = AppContext.Context.DBContext.GetDebitor(10000);
				hDebitor.SEPAMandat = new DebitorSEPAMandat { DebitorKonto = 10000, MandatReferenz = "M-10000-1", ErzeugtAm = new DateTime(2024, 3, 1), Unterschrieben = new DateTime(2024, 3, 2), LSTyp = (int)DebitorSEPAMandat.LSTypes.ERSTE, Aktiv = true };
				AppContext.Context.SaveDebitorSEPAMandat(hDebitor, false);

				string strFile = Path.Combine(client.ProgramFolder, "lastschrift.xml");
				OPLSDialog dlg = new OPLSDialog(Selection(true, 10000), 1);
				dlg.Show();
				Application.DoEvents();
				DialogUi.AnswerFileDialog(strFile);
				DialogUi.AnswerMessage("&OK");
				DialogUi.Click(dlg, "buttonStart");

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				XDocument doc = XDocument.Load(strFile);
				XNamespace ns = Ns(doc);
				Assert.Equal("urn:iso:std:iso:20022:tech:xsd:pain.008.001.02", ns.NamespaceName);
				Assert.Equal("FRST", doc.Descendants(ns + "SeqTp").Single().Value);
				Assert.Equal(GlaeubigerID, doc.Descendants(ns + "CdtrSchmeId").Descendants(ns + "Id").Last().Value);
				XElement tx = doc.Descendants(ns + "DrctDbtTxInf").Single();
				Assert.Equal("119.00", tx.Element(ns + "InstdAmt").Value);
				Assert.Equal("M-10000-1", tx.Descendants(ns + "MndtId").Single().Value);
				Assert.Equal("2024-03-02", tx.Descendants(ns + "DtOfSgntr").Single().Value);
				Assert.Equal("DE02120300000000202051", tx.Element(ns + "DbtrAcct").Descendants(ns + "IBAN").Single().Value);

				// After the first debit the mandate is recurring.
				DebitorSEPAMandat hMandat = AppContext.Context.DBContext.GetDebitorSEPAMandat(null, 10000);
				Assert.Equal((int)DebitorSEPAMandat.LSTypes.WIEDERHOL, hMandat.LSTyp);
				Assert.NotNull(hMandat.LetzteVerwendung);
			});
		}

		[Fact]
		public void DirectDebitWithoutMandateIsRefused()
		{
			DialogUi.Run(client =>
			{
				AppContext.Context.Options.SEPAGlaeubigerID = GlaeubigerID;
				OPLSDialog dlg = new OPLSDialog(Selection(true, 10000), 1);
				dlg.Show();
				Application.DoEvents();
				List<string> listMessages = new List<string>();
				DialogUi.AnswerMessage("&OK", s =>
				{
					listMessages.Add(s);
					DialogUi.AnswerMessage("&OK", s2 => listMessages.Add(s2));
				});
				DialogUi.Click(dlg, "buttonStart");

				Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
				Assert.Contains(listMessages, s => s.Contains("SEPA-Mandat"));
				Assert.False(Directory.Exists(Path.Combine(client.MandantFolder, "SEPA-Archiv")) &&
					Directory.GetFiles(Path.Combine(client.MandantFolder, "SEPA-Archiv")).Length > 0);
			});
		}

		[Fact]
		public void DunningRunChargesTheInterestOfTheNextLevel()
		{
			DialogUi.Run(client =>
			{
				DialogUi.EnsureReport("Mahnung.rpt");
				SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dict = Selection(true, 10000);
				OP hOP = dict.Values.Single()["R-1001"].Single();
				// The first reminder went out on 14.05.2024 (due since 14.04.2024), so this run is
				// the second one.
				hOP.m_dtMahn1 = new DateTime(2024, 5, 14);

				OPMahnDialog dlg = new OPMahnDialog(dict);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Get<CheckBox>(dlg, "checkFees").Checked = true;
				DialogUi.Get<CheckBox>(dlg, "checkBookFees").Checked = false;
				DialogUi.Get<DateTextBox>(dlg, "dateMahn").Value = new DateTime(2024, 6, 13);
				DialogUi.Get<UnitTextBox>(dlg, "editMahnZinsG1").Value = 4m;
				DialogUi.Get<UnitTextBox>(dlg, "editMahnZinsG2").Value = 10m;
				DialogUi.Get<UnitTextBox>(dlg, "editMahnZinsG3").Value = 12m;
				DialogUi.Click(dlg, "buttonStart");

				// 119.00 over 60 days at 10 % (second level) less the 30 days at 4 % charged with
				// the first reminder.
				Assert.Equal(1.59m, hOP.m_decTempInterest);
				Assert.NotNull(AppContext.Context.CurrentReport);
			});
		}
	}
}
