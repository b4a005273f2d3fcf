/*
 * Lets the user pick a payment method and a house bank for a selection of open items grouped by
 * personal account, then produces the payment output. The constructor stores the selection,
 * restores the last used payment type from the options and enables the domestic and foreign
 * buttons from the pay-selection settings. OnShown then fills the bank list and adjusts the
 * controls depending on FibuIsCH(). A per-user date option, stored as a two-digit number on the
 * current Bearbeiter, decides whether the execution date starts as today or empty. OnStart
 * validates bank data, clears temp PDFs, then either exports a Crystal report page by page or
 * writes a payment file through Payment, setting DialogResult before closing.
 */
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Zahlung;
using VALVAREX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class OPPayDialog : Dialog
	{
		/// <summary>
		/// Set by OnStart to the branch it takes, for callers to read after the dialog closes. If
		/// OnStart never sets it, it keeps the enum default SCHECK.
		/// </summary>
		public OPPayDialog.PaymentTypeLocal PaymentType
		{
			get
			{
				return this.hType;
			}
			set
			{
				this.hType = value;
			}
		}

		/// <summary>
		/// The bank last chosen in the combo box, recorded by OnBankChanged. It is null until a
		/// selection event has fired.
		/// </summary>
		public HausbankKonto Hausbank
		{
			get
			{
				return this.m_hHausbankkonto;
			}
		}

		public OPPayDialog(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPSelectionDict, LinkedList<UStVA> UStVAList, int iSuggestedBankID)
		{
			this.m_hOPPaySelectionDict = OPSelectionDict;
			this.m_hUStVAList = UStVAList;
			this.m_SuggestedBankID = iSuggestedBankID;
			// Every control is created and every handler is wired here, so this must run before
			// any control is touched below.
			this.InitializeComponent();
			if (AppContext.Context.FibuIsCH())
			{
				this.radioButtonDTAInland.Text = "Bankzahlung DTA";
				this.radioButtonSEPA.Text = "SEPA-Bankzahlung (ISO-20022)";
			}
			this.toolTip.SetToolTip(this.buttonStart, Global.RES("IDS_EXECUTE_TOOLTIP"));
			this.toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
			this.toolTip.SetToolTip(this.dateExecute, Global.RES("IDS_EXECUTE_DATE_TOOLTIP"));
			// Nothing is checked yet at this point, so these start hidden. Setting
			// radioButtonScheck.Checked below raises OnCheckedChanged, which updates them again.
			this.labelCheckNumber.Visible = this.radioButtonScheck.Checked;
			this.editCheckNumber.Visible = this.radioButtonScheck.Checked;
			OPPaySelectionSettings opPaySelectionSettings = AppContext.Context.OPPaySelectionSettings;
			this.dateExecute.Value = new DateTime?(DateTime.Now);
			this.radioButtonScheck.Checked = (AppContext.Context.Options.LastUsedPaymentType == 1);
			// When FibuIsCH() is false, OnShown hides DTA Inland and Online Inland, so a stored 2
			// or 4 is turned into 6 (SEPA). The change is only in memory until OnStart calls
			// SaveRegistryOptions.
			if (!AppContext.Context.FibuIsCH())
			{
				if (AppContext.Context.Options.LastUsedPaymentType == 2 || AppContext.Context.Options.LastUsedPaymentType == 4)
				{
					AppContext.Context.Options.LastUsedPaymentType = 6;
				}
			}
			// Each button is checked only when the stored code matches, using the same 1 to 7
			// mapping that OnStart writes. If the stored value matches none, no button is checked.
			this.radioButtonDTAInland.Checked = (AppContext.Context.Options.LastUsedPaymentType == 2);
			this.radioButtonOnlineInland.Checked = (AppContext.Context.Options.LastUsedPaymentType == 4);
			this.radioButtonDTAAusland.Checked = (AppContext.Context.Options.LastUsedPaymentType == 3);
			this.radioButtonOnlineAusland.Checked = (AppContext.Context.Options.LastUsedPaymentType == 5);
			this.radioButtonSEPA.Checked = (AppContext.Context.Options.LastUsedPaymentType == 6);
			this.radioSEPAÜberweisungDruck.Checked = (AppContext.Context.Options.LastUsedPaymentType == 7);
			// Called directly so the HBCI visibility and the date default fit the restored choice
			// even when no CheckedChanged event fired.
			this.OnCheckedChangedSEPA(null, null);
			// With a non-empty selection and not both regions, m_bDomicileNotForeign picks the
			// enabled pair: true enables the Inland buttons, false the Ausland buttons. OnShown
			// runs later and can override these states.
			if (opPaySelectionSettings != null && OPSelectionDict != null && OPSelectionDict.Count > 0 && !opPaySelectionSettings.m_bDomicileAndForeign)
			{
				this.radioButtonDTAAusland.Enabled = !opPaySelectionSettings.m_bDomicileNotForeign;
				this.radioButtonDTAInland.Enabled = opPaySelectionSettings.m_bDomicileNotForeign;
				this.radioButtonOnlineAusland.Enabled = !opPaySelectionSettings.m_bDomicileNotForeign;
				this.radioButtonOnlineInland.Enabled = opPaySelectionSettings.m_bDomicileNotForeign;
				return;
			}
			// With no selection, or a null or empty dictionary, only the Inland pair stays
			// enabled.
			if (opPaySelectionSettings != null && !opPaySelectionSettings.m_bDomicileAndForeign)
			{
				this.radioButtonDTAAusland.Enabled = false;
				this.radioButtonDTAInland.Enabled = true;
				this.radioButtonOnlineAusland.Enabled = false;
				this.radioButtonOnlineInland.Enabled = true;
				return;
			}
			// When both domestic and foreign are set, all four buttons are disabled. If the
			// settings are null, none of the three branches changes anything.
			if (opPaySelectionSettings != null && opPaySelectionSettings.m_bDomicileAndForeign)
			{
				this.radioButtonDTAAusland.Enabled = false;
				this.radioButtonDTAInland.Enabled = false;
				this.radioButtonOnlineAusland.Enabled = false;
				this.radioButtonOnlineInland.Enabled = false;
			}
		}

		public void OnShown(object sender, System.EventArgs e)
		{
			// Start is enabled again only if at least one house bank is added, so with no banks
			// the dialog cannot start a payment.
			this.buttonStart.Enabled = false;
			List<HausbankKonto> list = AppContext.Context.GetHausbanken();
			this.comboBank.DisplayMember = "DisplayName";
			foreach (HausbankKonto hausbankKonto in list)
			{
				this.comboBank.Items.Add(hausbankKonto);
				this.buttonStart.Enabled = true;
			}
			// -1 means no suggestion. A suggested ID that is not in the list also falls through to
			// the first-item default below.
			if (this.m_SuggestedBankID != -1)
			{
				foreach (HausbankKonto hausbankKonto in this.comboBank.Items)
				{
					if (hausbankKonto.ID == this.m_SuggestedBankID)
					{
						// Setting SelectedItem raises SelectedIndexChanged, which runs
						// OnBankChanged and loads that bank's last check number.
						this.comboBank.SelectedItem = hausbankKonto;
						break;
					}
				}
			}
			if (this.comboBank.SelectedIndex == -1 && this.comboBank.Items.Count > 0)
			{
				this.comboBank.SelectedIndex = 0;
			}
			// This runs after the constructor, so it overrides the enabled states set there from
			// the pay-selection settings.
			if (AppContext.Context.FibuIsCH())
			{
				this.radioButtonDTAInland.Enabled = true;
				this.radioButtonSEPA.Enabled = true;
				this.checkBoxHBCI.Visible = false;
				this.checkBoxHBCI.Enabled = false;
				this.radioButtonScheck.Enabled = false;
				this.radioButtonDTAAusland.Enabled = false;
				this.radioButtonOnlineAusland.Enabled = false;
				this.radioSEPAÜberweisungDruck.Enabled = false;
			}
			if (!AppContext.Context.FibuIsCH())
			{
				this.radioButtonDTAInland.Enabled = false;
				this.radioButtonDTAInland.Visible = false;
				this.radioButtonOnlineInland.Enabled = false;
				this.radioButtonOnlineInland.Visible = false;
			}
		}

		private void OnDateOptionsChanged(object sender, System.EventArgs e)
		{
			// CheckOnClick has already flipped the item, so Checked is the new wish. Checked
			// stores option 2 and fills in today's date; otherwise option 1 is stored and the date
			// cleared. Both are saved at once by SetContextDateOptions.
			if (this.menuItemUseNowDatum.Checked && this.GetContextDateOptions() != 2)
			{
				this.SetContextDateOptions(2);
				this.dateExecute.WantsDefault = false;
				this.dateExecute.Value = new DateTime?(DateTime.Now);
				return;
			}
			if (this.GetContextDateOptions() != 1)
			{
				this.SetContextDateOptions(1);
				this.dateExecute.WantsDefault = false;
				this.dateExecute.Value = null;
			}
		}

		/// <summary>
		/// Keeps the tens digit of the stored number and replaces the units digit with value. For
		/// example, 21 with value 2 gives "2" + "2" = 22, and a stored 5 becomes "25" and then 22.
		/// If anything throws, the initial 21 is saved instead.
		/// </summary>
		private void SetContextDateOptions(int value)
		{
			Bearbeiter currentBearbeiter = AppContext.Context.CurrentBearbeiter;
			int iDateOptions = 21;
			try
			{
				string strDateOptions = currentBearbeiter.ContextZahlungsDateOptions.ToString();
				if (strDateOptions.Length == 1)
				{
					// A one-digit value gets a leading 2 so that both the first and second
					// character exist for Substring.
					strDateOptions = "2" + strDateOptions;
				}
				strDateOptions = strDateOptions.Substring(0, 1) + value.ToString();
				// On a failed parse TryParse sets iDateOptions to 0, and that value is then saved.
				int.TryParse(strDateOptions, out iDateOptions);
			}
			catch (Exception)
			{
			}
			currentBearbeiter.ContextZahlungsDateOptions = iDateOptions;
			// The option is persisted to the database on every change, not only when the dialog
			// ends.
			AppContext.Context.DBContext.SaveBearbeiter(currentBearbeiter);
		}

		/// <summary>
		/// Returns the units digit of the stored number: 22 gives 2, and a single-digit 7 is read
		/// as "27" and gives 7. It falls back to 1 if reading throws.
		/// </summary>
		private int GetContextDateOptions()
		{
			Bearbeiter currentBearbeiter = AppContext.Context.CurrentBearbeiter;
			int result = 1;
			try
			{
				string strDateOptions = currentBearbeiter.ContextZahlungsDateOptions.ToString();
				if (strDateOptions.Length == 1)
				{
					strDateOptions = "2" + strDateOptions;
				}
				int.TryParse(strDateOptions.Substring(1, 1), out result);
			}
			catch (Exception)
			{
			}
			return result;
		}

		private void OnOpeningMenuDatum(object sender, CancelEventArgs e)
		{
			// The date context menu opens only for the two SEPA types when FibuIsCH() is false. In
			// every other case it is cancelled, and its check mark is synced with the stored
			// option just before showing.
			if (this.radioButtonSEPA.Checked || this.radioSEPAÜberweisungDruck.Checked)
			{
				if (!AppContext.Context.FibuIsCH())
				{
					this.menuItemUseNowDatum.Checked = (this.GetContextDateOptions() == 2);
					return;
				}
			}
			e.Cancel = true;
		}

		/// <summary>
		/// Wired to both SEPA buttons and also called from the constructor. CheckedChanged fires
		/// for a button losing its check as well as for one gaining it.
		/// </summary>
		private void OnCheckedChangedSEPA(object sender, System.EventArgs e)
		{
			if (!AppContext.Context.FibuIsCH())
			{
				// The HBCI box is shown only with SEPA file output. When FibuIsCH() is true,
				// OnShown hides it instead.
				this.checkBoxHBCI.Visible = this.radioButtonSEPA.Checked;
			}
			// This amounts to hiding the date unless HBCI is visible and unchecked... more
			// precisely, the date and its label are hidden exactly when HBCI is both visible and
			// checked.
			this.dateExecute.Visible = ((!this.checkBoxHBCI.Checked && this.checkBoxHBCI.Visible) || !this.checkBoxHBCI.Visible);
			this.labelExecutionDate.Visible = ((!this.checkBoxHBCI.Checked && this.checkBoxHBCI.Visible) || !this.checkBoxHBCI.Visible);
			if (this.radioButtonSEPA.Checked || this.radioSEPAÜberweisungDruck.Checked)
			{
				if (!AppContext.Context.FibuIsCH())
				{
					// After the date was once set for a SEPA choice, further events keep the
					// user's date. The flag is cleared only by the non-SEPA path at the end.
					if (this.m_bAlreadySet)
					{
						return;
					}
					if (this.GetContextDateOptions() == 2)
					{
						this.dateExecute.WantsDefault = false;
						this.dateExecute.Value = new DateTime?(DateTime.Now);
					}
					else
					{
						this.dateExecute.WantsDefault = false;
						this.dateExecute.Value = null;
					}
					this.m_bAlreadySet = true;
					return;
				}
			}
			// Any other type, or FibuIsCH() being true, resets the date to today. Clearing the
			// flag makes the next SEPA choice apply the stored option again.
			this.dateExecute.WantsDefault = false;
			this.dateExecute.Value = new DateTime?(DateTime.Now);
			this.m_bAlreadySet = false;
		}

		/// <summary>
		/// Exports the report into numbered PDFs in the temp folder, one page each: file k
		/// (counting from 0) holds page k+1. The loop has no exit condition and ends only when the export
		/// throws a PrintException, so iPageCount ends up as the count of files written. Afterwards each
		/// file is renamed using the page map.
		/// </summary>
		private void ExportSingleFiles(CrystalReportsDocument hReportDocument)
		{
			int iPageCount = 0;
			try
			{
				for (;;)
				{
					DiskFileDestinationOptions diskFileDestinationOptions = ExportOptions.CreateDiskFileDestinationOptions();
					PdfRtfWordFormatOptions pdfRtfWordFormatOptions = ExportOptions.CreatePdfRtfWordFormatOptions();
					pdfRtfWordFormatOptions.FirstPageNumber = iPageCount + 1;
					pdfRtfWordFormatOptions.LastPageNumber = iPageCount + 1;
					pdfRtfWordFormatOptions.UsePageRange = true;
					// Temp files are named ~op0.pdf, ~op1.pdf and so on, one per page.
					diskFileDestinationOptions.DiskFileName = UtilCol.GetTempPath() + "~op" + iPageCount.ToString() + ".pdf";
					ExportOptions exportOptions = new ExportOptions
					{
						ExportFormatType = ExportFormatType.PortableDocFormat,
						ExportFormatOptions = pdfRtfWordFormatOptions,
						ExportDestinationType = ExportDestinationType.DiskFile,
						ExportDestinationOptions = diskFileDestinationOptions
					};
					hReportDocument.Export(exportOptions);
					iPageCount++;
				}
			}
			catch (PrintException)
			{
			}
			StringBuilder stringBuilder = new StringBuilder(100);
			// The page map is looked up in the application folder first, then relative to the
			// working directory.
			string strPageMapFile = Application.StartupPath + "\\pagemap.ini";
			if (!File.Exists(strPageMapFile))
			{
				strPageMapFile = "pagemap.ini";
			}
			for (int i = 1; i < iPageCount + 1; i++)
			{
				// The section is "PageMap_<process id>_<machine name>" and the key is the 1-based
				// page number. A missing key returns the default "0", so such a page is renamed as
				// ~op_0_<n>.pdf.
				NativeMethods.GetPrivateProfileString(string.Concat(new string[]
				{
					"PageMap_",
					global::System.Diagnostics.Process.GetCurrentProcess().Id.ToString(),
					"_",
					Environment.MachineName
				}), i.ToString(), "0", stringBuilder, int.MaxValue, strPageMapFile);
				if (stringBuilder.Length != 0)
				{
					string strPageName = stringBuilder.ToString();
					try
					{
						// Keeps the text before the first dot, so "Muster.pdf" becomes "Muster".
						// Without a dot IndexOf gives -1, Substring throws, and the name is kept
						// whole.
						strPageName = strPageName.Substring(0, strPageName.IndexOf('.'));
					}
					catch (Exception)
					{
					}
					// Picks the lowest unused suffix so pages mapped to the same name do not
					// overwrite each other: two pages named A become ~op_A_0.pdf and ~op_A_1.pdf.
					int iSuffix = 0;
					while (File.Exists(UtilCol.GetTempPath() + "~op_" + strPageName + "_" + iSuffix.ToString() + ".pdf"))
					{
						iSuffix++;
					}
					// Page i was exported to file i-1, because file numbering starts at 0.
					UtilCol.MoveFile(UtilCol.GetTempPath() + "~op" + (i - 1).ToString() + ".pdf", UtilCol.GetTempPath() + "~op_" + strPageName + "_" + iSuffix.ToString() + ".pdf");
				}
			}
		}

		private void OnBankChanged(object sender, System.EventArgs e)
		{
			// The combo holds only HausbankKonto items added in OnShown, so the cast matches what
			// was added.
			HausbankKonto hausbankKonto = (HausbankKonto)this.comboBank.SelectedItem;
			this.buttonStart.Enabled = true;
			// Shows the bank's last check number. The check branch of OnStart adds the printed
			// page count to it and stores the result back.
			this.editCheckNumber.Value = new decimal?(new decimal(hausbankKonto.LastCheckNumber));
			this.m_hHausbankkonto = hausbankKonto;
		}

		private void OnCheckedChanged(object sender, System.EventArgs e)
		{
			this.labelCheckNumber.Visible = this.radioButtonScheck.Checked;
			this.editCheckNumber.Visible = this.radioButtonScheck.Checked;
			if (this.radioButtonSEPA.Checked && !AppContext.Context.FibuIsCH())
			{
				if (this.GetContextDateOptions() == 2)
				{
					this.dateExecute.WantsDefault = false;
					this.dateExecute.Value = new DateTime?(DateTime.Now);
					return;
				}
				this.dateExecute.WantsDefault = false;
				this.dateExecute.Value = null;
			}
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// F9 triggers the same path as clicking Start.
			if (e.KeyCode == Keys.F9)
			{
				this.buttonStart.PerformClick();
				e.Handled = true;
			}
		}

		private void OnStart(object sender, System.EventArgs e)
		{
			// Cleared first so a report from an earlier run is not left behind when this run
			// produces none.
			AppContext.Context.CurrentReport = null;
			if (this.comboBank.SelectedItem == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_HAUSBANK_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			DateTime dtPayDate;
			// An empty date field means the payment is dated today.
			if (this.dateExecute.Value == null)
			{
				dtPayDate = DateTime.Now;
			}
			else
			{
				dtPayDate = this.dateExecute.Value.Value;
			}
			AppContext.Context.LastOPPayDate = new DateTime?(dtPayDate);
			this.saveFileDialog.InitialDirectory = "";
			using (new WaitCursor())
			{
				// Same code mapping the constructor reads back: 1 check, 2 DTA Inland, 3 DTA
				// Ausland, 4 Online Inland, 5 Online Ausland, 6 SEPA, 7 SEPA print.
				if (this.radioButtonScheck.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 1;
				}
				else if (this.radioButtonDTAInland.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 2;
				}
				else if (this.radioButtonDTAAusland.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 3;
				}
				else if (this.radioButtonOnlineInland.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 4;
				}
				else if (this.radioButtonOnlineAusland.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 5;
				}
				else if (this.radioButtonSEPA.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 6;
				}
				else if (this.radioSEPAÜberweisungDruck.Checked)
				{
					AppContext.Context.Options.LastUsedPaymentType = 7;
				}
				// Saved before validation, so the choice persists even if the checks below abort.
				AppContext.Context.Options.SaveRegistryOptions();
				if (this.m_hOPPaySelectionDict != null)
				{
					string strMissingBankIDs = "";
					// Check payments skip the bank-data check. For the other types, every account
					// whose data is incomplete is collected by ID.
					if (!this.radioButtonScheck.Checked)
					{
						foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> keyValuePair in this.m_hOPPaySelectionDict)
						{
							// Reloaded so bank details edited since the selection was built are
							// the ones checked.
							keyValuePair.Key.ReloadPersKonto();
							PersonenKonto key = keyValuePair.Key;
							if (!this.radioButtonSEPA.Checked)
							{
								if (!AppContext.Context.FibuIsCH())
								{
									// Non-SEPA types when FibuIsCH() is false need both Konto and
									// BLZ.
									if (key.Konto == null || key.Konto.Length == 0 || key.BLZ == null || key.BLZ.Length == 0)
									{
										strMissingBankIDs = strMissingBankIDs + key.ID.ToString() + ", ";
									}
								}
								else
								{
									// Scans the account's open items until one has a valid
									// reference number, leaving both loops at the first hit.
									bool bHasRefNr = false;
									using (SortedDictionary<string, LinkedList<OP>>.Enumerator enumerator2 = keyValuePair.Value.GetEnumerator())
									{
										while (enumerator2.MoveNext())
										{
											KeyValuePair<string, LinkedList<OP>> keyValuePair2 = enumerator2.Current;
											foreach (OP op in keyValuePair2.Value)
											{
												if (UtilCol.CheckForValidRefNr(op.m_strRefNr))
												{
													bHasRefNr = true;
													break;
												}
											}
											if (bHasRefNr)
											{
												break;
											}
										}
									}
									// An account for which EmpfaengerIstBeiPost is true, with a
									// valid reference number, needs a Konto. Otherwise an account
									// with no IBAN but a BLZ also needs a Konto.
									if (CDTAch.EmpfaengerIstBeiPost(key) && bHasRefNr && (key.Konto == null || key.Konto.Length == 0))
									{
										strMissingBankIDs = strMissingBankIDs + key.ID.ToString() + ", ";
									}
									else if (string.IsNullOrEmpty(key.IBAN) && !string.IsNullOrEmpty(key.BLZ) && (key.Konto == null || key.Konto.Length == 0))
									{
										strMissingBankIDs = strMissingBankIDs + key.ID.ToString() + ", ";
									}
								}
							}
							else if (!AppContext.Context.FibuIsCH() && (key.IBAN == null || key.IBAN.Length == 0))
							{
								// SEPA requires an IBAN when FibuIsCH() is false; with FibuIsCH()
								// true, SEPA accounts are not checked.
								strMissingBankIDs = strMissingBankIDs + key.ID.ToString() + ", ";
							}
						}
						if (strMissingBankIDs.Length > 0)
						{
							// Drops the trailing ", ", so "12, 40, " becomes "12, 40".
							strMissingBankIDs = strMissingBankIDs.Substring(0, strMissingBankIDs.Length - 2);
							MessageBoxEx.Show(this, Global.RES("IDS_NO_BANK_DATA_FOUND") + strMissingBankIDs, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							// Returning here skips Close, so the dialog stays open for the user to
							// fix the data.
							return;
						}
					}
				}
				try
				{
					// Empties the temp folder of PDFs so the per-page export and renaming start
					// from a clean state. Delete errors are ignored.
					foreach (string strFile in UtilCol.GetFiles(UtilCol.GetTempPath(), "*.pdf"))
					{
						UtilCol.DeleteFile(strFile);
					}
				}
				catch (Exception)
				{
				}
				// This branch does not return. The chain below follows, but since no other button
				// is checked, only Close runs after it.
				if (this.radioSEPAÜberweisungDruck.Checked)
				{
					this.PaymentType = OPPayDialog.PaymentTypeLocal.SEPAUEBERWEISUNG;
					CrystalReportsDocument crystalReportsDocument = new CrystalReportsDocument();
					crystalReportsDocument.Load(Application.StartupPath + "\\Berichte\\UeberweisungSEPA.rpt");
					DataSet opHelpTableDataSet = AppContext.Context.DBContext.GetOPHelpTableDataSet(this.m_hOPPaySelectionDict, this.m_hUStVAList, false, false, true);
					// The report's first table is bound to the OPZahlungHilfstabelle table of the
					// generated data set.
					crystalReportsDocument.Database.Tables[0].SetDataSource(opHelpTableDataSet.Tables["OPZahlungHilfstabelle"]);
					HausbankKonto hausbankKonto = (HausbankKonto)this.comboBank.SelectedItem;
					Mandant mandant = AppContext.Context.DBContext.GetMandant();
					crystalReportsDocument.DataDefinition.FormulaFields["AuftrBank"].Text = Global.MAKE_CRYSTAL_TEXT(hausbankKonto.Bankname);
					crystalReportsDocument.DataDefinition.FormulaFields["AuftrBIC"].Text = Global.MAKE_CRYSTAL_TEXT(hausbankKonto.BIC);
					crystalReportsDocument.DataDefinition.FormulaFields["Datum"].Text = Global.MAKE_CRYSTAL_TEXT(dtPayDate.ToString("d"));
					crystalReportsDocument.DataDefinition.FormulaFields["KontoInhaber"].Text = Global.MAKE_CRYSTAL_TEXT(mandant.DisplayName);
					crystalReportsDocument.DataDefinition.FormulaFields["IBANInhaber"].Text = Global.MAKE_CRYSTAL_TEXT(hausbankKonto.IBAN);
					// The pages are exported before the report is published through CurrentReport
					// for the caller.
					this.ExportSingleFiles(crystalReportsDocument);
					AppContext.Context.CurrentReport = crystalReportsDocument;
					base.DialogResult = DialogResult.OK;
				}
				// Lets pending UI messages run before the next branch starts.
				Application.DoEvents();
				if (this.radioButtonScheck.Checked)
				{
					this.PaymentType = OPPayDialog.PaymentTypeLocal.SCHECK;
					CrystalReportsDocument crystalReportsDocument = new CrystalReportsDocument();
					crystalReportsDocument.Load(Application.StartupPath + "\\Berichte\\ScheckIBAN.rpt");
					DataSet opHelpTableDataSet = AppContext.Context.DBContext.GetOPHelpTableDataSet(this.m_hOPPaySelectionDict, this.m_hUStVAList, false, true, true);
					crystalReportsDocument.Database.Tables[0].SetDataSource(opHelpTableDataSet.Tables["OPZahlungHilfstabelle"]);
					HausbankKonto hausbankKonto = (HausbankKonto)this.comboBank.SelectedItem;
					Mandant mandant = AppContext.Context.DBContext.GetMandant();
					crystalReportsDocument.DataDefinition.FormulaFields["MandantOrt"].Text = Global.MAKE_CRYSTAL_TEXT(mandant.Ort);
					crystalReportsDocument.DataDefinition.FormulaFields["AuftrBank"].Text = Global.MAKE_CRYSTAL_TEXT(hausbankKonto.Bankname);
					// BLZ is padded to 8 digits, so "1234567" becomes "01234567" and a null
					// becomes "00000000".
					crystalReportsDocument.DataDefinition.FormulaFields["AuftrBLZ"].Text = Global.MAKE_CRYSTAL_TEXT((hausbankKonto.BLZ ?? "").PadLeft(8, '0'));
					crystalReportsDocument.DataDefinition.FormulaFields["Datum"].Text = Global.MAKE_CRYSTAL_TEXT(dtPayDate.ToString("d"));
					crystalReportsDocument.DataDefinition.FormulaFields["KontoInhaber"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.GetScheckAbsender());
					crystalReportsDocument.DataDefinition.FormulaFields["KontoInhaberKonto"].Text = Global.MAKE_CRYSTAL_TEXT(hausbankKonto.IBAN);
					// An empty check-number field starts numbering at "0".
					if (this.editCheckNumber.Value == null)
					{
						crystalReportsDocument.DataDefinition.FormulaFields["ScheckNrStart"].Text = "0";
					}
					else
					{
						crystalReportsDocument.DataDefinition.FormulaFields["ScheckNrStart"].Text = this.editCheckNumber.Value.Value.ToString();
					}
					this.ExportSingleFiles(crystalReportsDocument);
					AppContext.Context.CurrentReport = crystalReportsDocument;
					ReportPageRequestContext reportPageRequestContext = new ReportPageRequestContext();
					// The new last number is the start plus the page count. For example, start 100
					// and 3 pages give 103, which is saved and loaded again by OnBankChanged next
					// time. A null field converts to 0.
					int lastPageNumber = crystalReportsDocument.FormatEngine.GetLastPageNumber(reportPageRequestContext);
					hausbankKonto.LastCheckNumber = Convert.ToInt32(this.editCheckNumber.Value) + lastPageNumber;
					AppContext.Context.DBContext.SaveLastCheckNr(hausbankKonto.ID, hausbankKonto.LastCheckNumber);
					base.DialogResult = DialogResult.OK;
				}
				else if (this.radioButtonDTAInland.Checked)
				{
					this.PaymentType = OPPayDialog.PaymentTypeLocal.DTA_INLAND;
					// FibuIsCH() being true changes only the default file name here; the initial
					// folder comes from GetFloppyDrive.
					this.saveFileDialog.FileName = "DTAUS1";
					if (AppContext.Context.FibuIsCH())
					{
						this.saveFileDialog.FileName = "LANRAVAN.DTA";
					}
					this.saveFileDialog.InitialDirectory = UtilCol.GetFloppyDrive();
					this.saveFileDialog.Title = Global.RES("IDS_DTA_LOCATION");
					// Cancelling the save dialog returns without Close, leaving the dialog open.
					if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					Application.DoEvents();
					if (AppContext.Context.FibuIsCH())
					{
						// On success the file is copied to the archive with ".zg" and the result
						// is OK; a failed write sets Cancel.
						if (Payment.WriteDTA_Switzerland(this.saveFileDialog.FileName, false, dtPayDate, this.dateExecute.Value, true, false, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, this.m_hUStVAList, PayType.DTA_INLAND_KRED))
						{
							AppContext.Context.CopyDTAToArchiv(this.saveFileDialog.FileName, ".zg");
							MessageBoxEx.Show(this, Global.RES("IDS_DTA_SUCCESSFUL"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
							base.DialogResult = DialogResult.OK;
						}
						else
						{
							base.DialogResult = DialogResult.Cancel;
						}
					}
				}
				else if (this.radioButtonDTAAusland.Checked)
				{
					this.PaymentType = OPPayDialog.PaymentTypeLocal.DTA_AUSLAND;
					// Foreign transfers refuse selections that contain UStVA entries and return
					// with the dialog still open.
					if (this.m_hUStVAList != null && this.m_hUStVAList.Count > 0)
					{
						MessageBoxEx.Show(this, Global.RES("IDS_NO_USTVA_FOR_DTA_FOREIGN"), Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					else
					{
						this.saveFileDialog.FileName = "DTAZV1";
						this.saveFileDialog.InitialDirectory = UtilCol.GetFloppyDrive();
						this.saveFileDialog.Title = Global.RES("IDS_DTA_LOCATION");
						if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel)
						{
							return;
						}
						Application.DoEvents();
						// When FibuIsAT() is true, an Edifact file is written with the pay date
						// passed twice. Otherwise WriteDTAAusland gets the raw field value, which
						// may be null.
						if (AppContext.Context.FibuIsAT())
						{
							if (Payment.WriteEdifactAusland(this.saveFileDialog.FileName, true, dtPayDate, dtPayDate, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, PayType.DTA_AUSLAND_KRED))
							{
								AppContext.Context.CopyDTAToArchiv(this.saveFileDialog.FileName, ".zg");
								MessageBoxEx.Show(this, Global.RES("IDS_DTA_SUCCESSFUL_PRINT"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
								base.DialogResult = DialogResult.OK;
							}
							else
							{
								base.DialogResult = DialogResult.Cancel;
							}
						}
						else if (Payment.WriteDTAAusland(this.saveFileDialog.FileName, true, dtPayDate, this.dateExecute.Value, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, PayType.DTA_AUSLAND_KRED))
						{
							AppContext.Context.CopyDTAToArchiv(this.saveFileDialog.FileName, ".zg");
							MessageBoxEx.Show(this, Global.RES("IDS_DTA_SUCCESSFUL_PRINT"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
							base.DialogResult = DialogResult.OK;
						}
						else
						{
							base.DialogResult = DialogResult.Cancel;
						}
					}
				}
				else if (this.radioButtonOnlineInland.Checked)
				{
					// Unlike DTA Inland, no initial folder or title is set. InitialDirectory was
					// reset to empty at the start of OnStart.
					this.PaymentType = OPPayDialog.PaymentTypeLocal.ONLINE_INLAND;
					this.saveFileDialog.FileName = "DTAUS1";
					if (AppContext.Context.FibuIsCH())
					{
						this.saveFileDialog.FileName = "LANRAVAN.DTA";
					}
					if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					Application.DoEvents();
					if (AppContext.Context.FibuIsCH())
					{
						if (Payment.WriteDTA_Switzerland(this.saveFileDialog.FileName, false, dtPayDate, this.dateExecute.Value, true, false, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, this.m_hUStVAList, PayType.ONLINE_INLAND_KRED))
						{
							AppContext.Context.CopyDTAToArchiv(this.saveFileDialog.FileName, ".zg");
							MessageBoxEx.Show(this, Global.RES("IDS_DTA_SUCCESSFUL"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
							base.DialogResult = DialogResult.OK;
						}
						else
						{
							base.DialogResult = DialogResult.Cancel;
						}
					}
				}
				else if (this.radioButtonOnlineAusland.Checked)
				{
					// Mirrors the DTA Ausland branch, but passes false as the second argument and
					// uses the ONLINE_AUSLAND_KRED pay type.
					this.PaymentType = OPPayDialog.PaymentTypeLocal.ONLINE_AUSLAND;
					if (this.m_hUStVAList != null && this.m_hUStVAList.Count > 0)
					{
						MessageBoxEx.Show(this, Global.RES("IDS_NO_USTVA_FOR_DTA_FOREIGN"), Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					else
					{
						this.saveFileDialog.FileName = "DTAZV1";
						this.saveFileDialog.Title = Global.RES("IDS_DTA_LOCATION");
						if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel)
						{
							return;
						}
						Application.DoEvents();
						if (AppContext.Context.FibuIsAT())
						{
							if (Payment.WriteEdifactAusland(this.saveFileDialog.FileName, false, dtPayDate, dtPayDate, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, PayType.ONLINE_AUSLAND_KRED))
							{
								AppContext.Context.CopyDTAToArchiv(this.saveFileDialog.FileName, ".zg");
								MessageBoxEx.Show(this, Global.RES("IDS_DTA_SUCCESSFUL"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
								base.DialogResult = DialogResult.OK;
							}
							else
							{
								base.DialogResult = DialogResult.Cancel;
							}
						}
						else if (Payment.WriteDTAAusland(this.saveFileDialog.FileName, false, dtPayDate, this.dateExecute.Value, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, PayType.ONLINE_AUSLAND_KRED))
						{
							AppContext.Context.CopyDTAToArchiv(this.saveFileDialog.FileName, ".zg");
							MessageBoxEx.Show(this, Global.RES("IDS_DTA_SUCCESSFUL"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
							base.DialogResult = DialogResult.OK;
						}
						else
						{
							base.DialogResult = DialogResult.Cancel;
						}
					}
				}
				else if (this.radioButtonSEPA.Checked)
				{
					this.PaymentType = OPPayDialog.PaymentTypeLocal.SEPA;
					// No save dialog is shown here. WriteSEPA gets the raw date (possibly null)
					// plus the instant and HBCI flags.
					if (Payment.WriteSEPA(this.dateExecute.Value, (HausbankKonto)this.comboBank.SelectedItem, this.m_hOPPaySelectionDict, this.m_hUStVAList, PayType.SEPA_KRED, this.checkBoxInstant.Checked, this.checkBoxHBCI.Checked))
					{
						MessageBoxEx.Show(this, "Die SEPA-Datei wurde erfolgreich gespeichert.", Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
						base.DialogResult = DialogResult.OK;
					}
					else
					{
						MessageBoxEx.Show(this, "Beim Erstellen der SEPA-Datei ist ein Fehler aufgetreten.", Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
						base.DialogResult = DialogResult.Cancel;
					}
				}
			}
			// Reached after every branch that did not return early.
			base.Close();
		}

		private void checkBoxHBCI_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same visibility rule as in OnCheckedChangedSEPA: the date is hidden exactly while
			// HBCI is visible and checked.
			this.dateExecute.Visible = ((!this.checkBoxHBCI.Checked && this.checkBoxHBCI.Visible) || !this.checkBoxHBCI.Visible);
			this.labelExecutionDate.Visible = ((!this.checkBoxHBCI.Checked && this.checkBoxHBCI.Visible) || !this.checkBoxHBCI.Visible);
		}

		private void checkBoxInstant_CheckedChanged(object sender, System.EventArgs e)
		{
			// Acts only when the box becomes checked. With Checked true, each expression reduces
			// to !Visible, so the date hides while the instant box is visible. Unchecking changes
			// nothing here.
			if (this.checkBoxInstant.Checked)
			{
				this.dateExecute.Visible = ((!this.checkBoxInstant.Checked && this.checkBoxInstant.Visible) || !this.checkBoxInstant.Visible);
				this.labelExecutionDate.Visible = ((!this.checkBoxInstant.Checked && this.checkBoxInstant.Visible) || !this.checkBoxInstant.Visible);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.borderColorPanel1 = new BorderColorPanel();
			this.checkBoxHBCI = new CheckBox();
			this.radioSEPAÜberweisungDruck = new RadioButton();
			this.radioButtonSEPA = new RadioButton();
			this.editCheckNumber = new UnitTextBox();
			this.labelCheckNumber = new Label();
			this.labelExecutionDate = new Label();
			this.dateExecute = new DateTextBox();
			this.contextMenuDatum = new ContextMenuStrip(this.components);
			this.menuItemUseNowDatum = new ToolStripMenuItem();
			this.comboBank = new EnterToTabComboBox();
			this.label2 = new Label();
			this.radioButtonOnlineAusland = new RadioButton();
			this.radioButtonOnlineInland = new RadioButton();
			this.radioButtonDTAAusland = new RadioButton();
			this.radioButtonDTAInland = new RadioButton();
			this.radioButtonScheck = new RadioButton();
			this.labelInfo = new Label();
			this.buttonCancel = new Button();
			this.buttonStart = new Button();
			this.printDialog = new PrintDialog();
			this.saveFileDialog = new SaveFileDialog();
			this.checkBoxInstant = new CheckBox();
			this.borderColorPanel1.SuspendLayout();
			this.contextMenuDatum.SuspendLayout();
			base.SuspendLayout();
			this.borderColorPanel1.BorderColor = SystemColors.ControlDark;
			this.borderColorPanel1.BorderStyle = BorderStyle.FixedSingle;
			this.borderColorPanel1.Controls.Add(this.checkBoxInstant);
			this.borderColorPanel1.Controls.Add(this.checkBoxHBCI);
			this.borderColorPanel1.Controls.Add(this.radioSEPAÜberweisungDruck);
			this.borderColorPanel1.Controls.Add(this.radioButtonSEPA);
			this.borderColorPanel1.Controls.Add(this.editCheckNumber);
			this.borderColorPanel1.Controls.Add(this.labelCheckNumber);
			this.borderColorPanel1.Controls.Add(this.labelExecutionDate);
			this.borderColorPanel1.Controls.Add(this.dateExecute);
			this.borderColorPanel1.Controls.Add(this.comboBank);
			this.borderColorPanel1.Controls.Add(this.label2);
			this.borderColorPanel1.Controls.Add(this.radioButtonOnlineAusland);
			this.borderColorPanel1.Controls.Add(this.radioButtonOnlineInland);
			this.borderColorPanel1.Controls.Add(this.radioButtonDTAAusland);
			this.borderColorPanel1.Controls.Add(this.radioButtonDTAInland);
			this.borderColorPanel1.Controls.Add(this.radioButtonScheck);
			this.borderColorPanel1.Controls.Add(this.labelInfo);
			this.borderColorPanel1.Location = new Point(13, 32);
			this.borderColorPanel1.Name = "borderColorPanel1";
			this.borderColorPanel1.Size = new Size(513, 309);
			this.borderColorPanel1.TabIndex = 0;
			this.checkBoxHBCI.AutoSize = true;
			this.checkBoxHBCI.Font = new Font("Microsoft Sans Serif", 9f);
			this.checkBoxHBCI.Location = new Point(319, 219);
			this.checkBoxHBCI.Name = "checkBoxHBCI";
			this.checkBoxHBCI.Size = new Size(170, 19);
			this.checkBoxHBCI.TabIndex = 51;
			this.checkBoxHBCI.Text = "mit HBCI direkt übertragen";
			this.checkBoxHBCI.UseVisualStyleBackColor = true;
			this.checkBoxHBCI.CheckedChanged += new EventHandler(this.checkBoxHBCI_CheckedChanged);
			this.radioSEPAÜberweisungDruck.AutoSize = true;
			this.radioSEPAÜberweisungDruck.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioSEPAÜberweisungDruck.Location = new Point(114, 142);
			this.radioSEPAÜberweisungDruck.Name = "radioSEPAÜberweisungDruck";
			this.radioSEPAÜberweisungDruck.Size = new Size(175, 19);
			this.radioSEPAÜberweisungDruck.TabIndex = 36;
			this.radioSEPAÜberweisungDruck.TabStop = true;
			this.radioSEPAÜberweisungDruck.Text = "SEPA Überweisung (Druck)";
			this.radioSEPAÜberweisungDruck.UseVisualStyleBackColor = true;
			this.radioSEPAÜberweisungDruck.CheckedChanged += new EventHandler(this.OnCheckedChangedSEPA);
			this.radioButtonSEPA.AutoSize = true;
			this.radioButtonSEPA.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioButtonSEPA.Location = new Point(114, 218);
			this.radioButtonSEPA.Name = "radioButtonSEPA";
			this.radioButtonSEPA.Size = new Size(132, 19);
			this.radioButtonSEPA.TabIndex = 35;
			this.radioButtonSEPA.TabStop = true;
			this.radioButtonSEPA.Text = "SEPA Überweisung";
			this.radioButtonSEPA.UseVisualStyleBackColor = true;
			this.radioButtonSEPA.CheckedChanged += new EventHandler(this.OnCheckedChangedSEPA);
			this.editCheckNumber.AllowNegative = false;
			this.editCheckNumber.BackColor = Color.FromArgb(239, 243, 231);
			this.editCheckNumber.DecimalSeparator = ",";
			this.editCheckNumber.DefaultAdd = 0;
			this.editCheckNumber.EnteringCents = false;
			this.editCheckNumber.EnterIsTab = true;
			this.editCheckNumber.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.editCheckNumber.GroupSeparator = ".";
			this.editCheckNumber.IsCurrency = false;
			this.editCheckNumber.Location = new Point(381, 166);
			this.editCheckNumber.MaxLength = 28;
			this.editCheckNumber.Name = "editCheckNumber";
			this.editCheckNumber.NummericsOnly = true;
			this.editCheckNumber.Round = false;
			this.editCheckNumber.Size = new Size(100, 21);
			this.editCheckNumber.TabIndex = 9;
			this.editCheckNumber.TextAlign = HorizontalAlignment.Center;
			this.editCheckNumber.WantsDefault = false;
			this.labelCheckNumber.AutoSize = true;
			this.labelCheckNumber.Location = new Point(283, 171);
			this.labelCheckNumber.Name = "labelCheckNumber";
			this.labelCheckNumber.Size = new Size(92, 13);
			this.labelCheckNumber.TabIndex = 34;
			this.labelCheckNumber.Text = "letzte Scheck-Nr.:";
			this.labelExecutionDate.AutoSize = true;
			this.labelExecutionDate.Font = new Font("Microsoft Sans Serif", 9f);
			this.labelExecutionDate.Location = new Point(70, 80);
			this.labelExecutionDate.Name = "labelExecutionDate";
			this.labelExecutionDate.Size = new Size(137, 15);
			this.labelExecutionDate.TabIndex = 33;
			this.labelExecutionDate.Text = "Überweisungstag Bank:";
			this.dateExecute.BackColor = Color.FromArgb(239, 243, 231);
			this.dateExecute.ContextMenuStrip = this.contextMenuDatum;
			this.dateExecute.EnterIsTab = true;
			this.dateExecute.Font = new Font("Microsoft Sans Serif", 9f);
			this.dateExecute.Format = "d";
			this.dateExecute.Location = new Point(226, 77);
			this.dateExecute.Name = "dateExecute";
			this.dateExecute.ReferenceDate = null;
			this.dateExecute.Size = new Size(100, 21);
			this.dateExecute.TabIndex = 1;
			this.dateExecute.Value = null;
			this.dateExecute.WantsDefault = false;
			this.contextMenuDatum.Items.AddRange(new ToolStripItem[]
			{
				this.menuItemUseNowDatum
			});
			this.contextMenuDatum.Name = "contextMenuDatum";
			this.contextMenuDatum.Size = new Size(290, 26);
			this.contextMenuDatum.Opening += new CancelEventHandler(this.OnOpeningMenuDatum);
			this.menuItemUseNowDatum.CheckOnClick = true;
			this.menuItemUseNowDatum.Name = "menuItemUseNowDatum";
			this.menuItemUseNowDatum.Size = new Size(289, 22);
			this.menuItemUseNowDatum.Text = "Automatisch &Systemdatum übernehmen";
			this.menuItemUseNowDatum.Click += new EventHandler(this.OnDateOptionsChanged);
			this.comboBank.BackColor = Color.FromArgb(239, 243, 231);
			this.comboBank.BorderColor = Color.FromArgb(239, 243, 231);
			this.comboBank.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBank.EnterIsTab = true;
			this.comboBank.FlatStyle = FlatStyle.Flat;
			this.comboBank.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboBank.FormattingEnabled = true;
			this.comboBank.Location = new Point(114, 109);
			this.comboBank.Name = "comboBank";
			this.comboBank.Size = new Size(367, 23);
			this.comboBank.TabIndex = 2;
			this.comboBank.SelectedIndexChanged += new EventHandler(this.OnBankChanged);
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 9f);
			this.label2.Location = new Point(70, 112);
			this.label2.Name = "label2";
			this.label2.Size = new Size(38, 15);
			this.label2.TabIndex = 17;
			this.label2.Text = "Bank:";
			this.radioButtonOnlineAusland.AutoSize = true;
			this.radioButtonOnlineAusland.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioButtonOnlineAusland.Location = new Point(114, 269);
			this.radioButtonOnlineAusland.Name = "radioButtonOnlineAusland";
			this.radioButtonOnlineAusland.Size = new Size(157, 19);
			this.radioButtonOnlineAusland.TabIndex = 8;
			this.radioButtonOnlineAusland.TabStop = true;
			this.radioButtonOnlineAusland.Text = "Online-Banking Ausland";
			this.radioButtonOnlineAusland.UseVisualStyleBackColor = true;
			this.radioButtonOnlineAusland.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			this.radioButtonOnlineInland.AutoSize = true;
			this.radioButtonOnlineInland.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioButtonOnlineInland.Location = new Point(319, 269);
			this.radioButtonOnlineInland.Name = "radioButtonOnlineInland";
			this.radioButtonOnlineInland.Size = new Size(147, 19);
			this.radioButtonOnlineInland.TabIndex = 7;
			this.radioButtonOnlineInland.TabStop = true;
			this.radioButtonOnlineInland.Text = "Online-Banking Inland";
			this.radioButtonOnlineInland.UseVisualStyleBackColor = true;
			this.radioButtonOnlineInland.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			this.radioButtonDTAAusland.AutoSize = true;
			this.radioButtonDTAAusland.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioButtonDTAAusland.Location = new Point(114, 244);
			this.radioButtonDTAAusland.Name = "radioButtonDTAAusland";
			this.radioButtonDTAAusland.Size = new Size(172, 19);
			this.radioButtonDTAAusland.TabIndex = 6;
			this.radioButtonDTAAusland.TabStop = true;
			this.radioButtonDTAAusland.Text = "DTA Auslandsüberweisung";
			this.radioButtonDTAAusland.UseVisualStyleBackColor = false;
			this.radioButtonDTAAusland.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			this.radioButtonDTAInland.AutoSize = true;
			this.radioButtonDTAInland.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioButtonDTAInland.Location = new Point(319, 244);
			this.radioButtonDTAInland.Name = "radioButtonDTAInland";
			this.radioButtonDTAInland.Size = new Size(162, 19);
			this.radioButtonDTAInland.TabIndex = 5;
			this.radioButtonDTAInland.TabStop = true;
			this.radioButtonDTAInland.Text = "DTA Inlandsüberweisung";
			this.radioButtonDTAInland.UseVisualStyleBackColor = true;
			this.radioButtonDTAInland.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			this.radioButtonScheck.AutoSize = true;
			this.radioButtonScheck.Font = new Font("Microsoft Sans Serif", 9f);
			this.radioButtonScheck.Location = new Point(114, 167);
			this.radioButtonScheck.Name = "radioButtonScheck";
			this.radioButtonScheck.Size = new Size(170, 19);
			this.radioButtonScheck.TabIndex = 4;
			this.radioButtonScheck.TabStop = true;
			this.radioButtonScheck.Text = "Zahlung als Scheck (IBAN)";
			this.radioButtonScheck.UseVisualStyleBackColor = true;
			this.radioButtonScheck.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			this.labelInfo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.labelInfo.Location = new Point(4, 20);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new Size(502, 23);
			this.labelInfo.TabIndex = 8;
			this.labelInfo.Text = "Bitte wählen Sie nun Ihre gewünschte Zahlungsart aus:";
			this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
			this.buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.ForeColor = Color.White;
			this.buttonCancel.Location = new Point(426, 349);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(100, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonStart.BackColor = Color.FromArgb(127, 146, 160);
			this.buttonStart.FlatAppearance.BorderSize = 0;
			this.buttonStart.FlatStyle = FlatStyle.Flat;
			this.buttonStart.ForeColor = Color.White;
			this.buttonStart.Location = new Point(320, 349);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new Size(100, 25);
			this.buttonStart.TabIndex = 1;
			this.buttonStart.Text = "&Start";
			this.buttonStart.UseVisualStyleBackColor = false;
			this.buttonStart.Click += new EventHandler(this.OnStart);
			this.saveFileDialog.AddExtension = false;
			this.saveFileDialog.FileName = "DTAUS1";
			this.saveFileDialog.Filter = "Alle Dateien (*.*)|*.*";
			this.checkBoxInstant.AutoSize = true;
			this.checkBoxInstant.Font = new Font("Microsoft Sans Serif", 9f);
			this.checkBoxInstant.Location = new Point(359, 79);
			this.checkBoxInstant.Name = "checkBoxInstant";
			this.checkBoxInstant.Size = new Size(129, 19);
			this.checkBoxInstant.TabIndex = 52;
			this.checkBoxInstant.Text = "Sofortüberweisung";
			this.checkBoxInstant.UseVisualStyleBackColor = true;
			this.checkBoxInstant.CheckedChanged += new EventHandler(this.checkBoxInstant_CheckedChanged);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(537, 385);
			base.Controls.Add(this.borderColorPanel1);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonStart);
			base.Name = "OPPayDialog";
			this.Text = "Offene Posten bezahlen";
			base.Shown += new EventHandler(this.OnShown);
			base.KeyDown += new KeyEventHandler(this.OnKeyDown);
			base.Controls.SetChildIndex(this.buttonStart, 0);
			base.Controls.SetChildIndex(this.buttonCancel, 0);
			base.Controls.SetChildIndex(this.borderColorPanel1, 0);
			this.borderColorPanel1.ResumeLayout(false);
			this.borderColorPanel1.PerformLayout();
			this.contextMenuDatum.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Maps each personal account to keyed lists of open items. It may be null, in which case
		/// the bank-data check in OnStart is skipped.
		/// </summary>
		protected SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPPaySelectionDict;

		/// <summary>
		/// Passed through to the data-set and file writers. A non-empty list blocks both foreign
		/// transfer types.
		/// </summary>
		protected LinkedList<UStVA> m_hUStVAList;

		protected OPPayDialog.PaymentTypeLocal hType;

		protected HausbankKonto m_hHausbankkonto;

		/// <summary>
		/// A bank ID to preselect in OnShown; -1 means none.
		/// </summary>
		protected int m_SuggestedBankID;

		/// <summary>
		/// Set once a SEPA choice has applied the stored date option, so repeated events do not
		/// overwrite the user's date.
		/// </summary>
		protected bool m_bAlreadySet;

		private IContainer components;

		private BorderColorPanel borderColorPanel1;

		private Label labelInfo;

		private Button buttonCancel;

		private Button buttonStart;

		private RadioButton radioButtonDTAInland;

		private RadioButton radioButtonScheck;

		private PrintDialog printDialog;

		private RadioButton radioButtonOnlineAusland;

		private RadioButton radioButtonOnlineInland;

		private RadioButton radioButtonDTAAusland;

		private EnterToTabComboBox comboBank;

		private Label label2;

		private SaveFileDialog saveFileDialog;

		private Label labelExecutionDate;

		private DateTextBox dateExecute;

		private Label labelCheckNumber;

		private UnitTextBox editCheckNumber;

		private RadioButton radioButtonSEPA;

		private RadioButton radioSEPAÜberweisungDruck;

		protected ContextMenuStrip contextMenuDatum;

		protected ToolStripMenuItem menuItemUseNowDatum;

		private CheckBox checkBoxHBCI;

		private CheckBox checkBoxInstant;

		/// <summary>
		/// The values OnStart assigns to PaymentType, one per branch.
		/// </summary>
		public enum PaymentTypeLocal
		{
			SCHECK,
			UEBERWEISUNG,
			DTA_INLAND,
			DTA_AUSLAND,
			ONLINE_INLAND,
			ONLINE_AUSLAND,
			SEPA,
			SEPAUEBERWEISUNG
		}
	}
}
