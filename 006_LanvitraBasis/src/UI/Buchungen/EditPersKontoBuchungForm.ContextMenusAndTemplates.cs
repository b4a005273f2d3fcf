/*
 * Handles the booking form's context-menu options, booking templates, document import, memo types
 * and the checks done before closing. Most option handlers write the chosen setting through a
 * SetContext…, SetSkip… or Bearbeiter property, then apply it to the edit controls at once.
 * Applying a template fills the fields, runs each field's Leave handler as if the value had been
 * typed, then replaces the placeholders in the booking text. Many steps reuse GetMyLastBuchung to
 * copy values from the previous booking. The skip flags set here also decide where focus goes
 * after a template is applied.
 */
using System;
using System.Collections.Generic;
using Lanravan.UI;
using Lanravan.UI.Controls;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Buchungen
{
	public abstract partial class EditPersKontoBuchungForm : EditBuchungForm
	{
		#region Context menus handling

		/// <summary>
		/// One handler serves the context menus of both account boxes, so the box that opened the
		/// menu is found through the sender's owning ContextMenuStrip. The setting is written to
		/// the current Bearbeiter and saved in both branches, so it is kept for later sessions.
		/// </summary>
		private void OnAlwaysInSearchModeChanged(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			if (menuItemAlwaysInSearchModeKonto.Checked)
			{
				hBearbeiter.ContextAlwaysInSearchMode = true;
				ToolStripMenuItem hMenuItem = (ToolStripMenuItem)sender;
				ContextMenuStrip hContextMenu = (ContextMenuStrip)hMenuItem.Owner;
				SearchKontoTextBox hSearchTextBox = (SearchKontoTextBox)hContextMenu.SourceControl;
				editPersKonto.AlwaysInSearchMode = true;
				editSachKonto.AlwaysInSearchMode = true;
				// SearchMode is only switched on if the box really took focus, so a box that
				// cannot be focused is left as it is.
				if (hSearchTextBox.Focus())
				{
					hSearchTextBox.SearchMode = hMenuItem.Checked;
				}
			}
			else
			{
				editPersKonto.AlwaysInSearchMode = false;
				editSachKonto.AlwaysInSearchMode = false;
				hBearbeiter.ContextAlwaysInSearchMode = false;
			}
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
		}

		/// <summary>
		/// The menu items map to codes 1 to 7 in the order of this chain, and 0 means no default.
		/// The first checked item whose code differs from the stored code wins. For example, with
		/// code 3 stored and only the 1W item checked, the code becomes 4. If the only checked item
		/// already matches the stored code, every branch is skipped and the code falls back to 0.
		/// </summary>
		private void OnFaelligOptionsChanged(object sender, System.EventArgs e)
		{
			if (menuItemUseDefaultFaellig.Checked == true && GetContextFaelligOptions() != 1)
			{
				// Only code 1 sets WantsDefault, and it copies the due date from the previous
				// booking right away. Calling the Leave handler makes that copied value go through
				// the same handling as a typed date.
				SetContextFaelligOptions(1);
				dateFaellig.WantsDefault = true;
				Buchung hBuchung = GetMyLastBuchung();
				if (hBuchung != null)
				{
					dateFaellig.Value = hBuchung.Faellig;
					OnLeaveFaellig(dateFaellig, System.EventArgs.Empty);
				}
			}
			else if (menuItemUseDefaultFaelligFromKonto.Checked == true && GetContextFaelligOptions() != 2)
			{
				SetContextFaelligOptions(2);
				dateFaellig.WantsDefault = false;
			}
			else if (menuItemUseDefault1TFaellig.Checked == true && GetContextFaelligOptions() != 3)
			{
				SetContextFaelligOptions(3);
				dateFaellig.WantsDefault = false;
			}
			else if (menuItemUseDefault1WFaellig.Checked == true && GetContextFaelligOptions() != 4)
			{
				SetContextFaelligOptions(4);
				dateFaellig.WantsDefault = false;
			}
			else if (menuItemUseDefault2WFaellig.Checked == true && GetContextFaelligOptions() != 5)
			{
				SetContextFaelligOptions(5);
				dateFaellig.WantsDefault = false;
			}
			else if (menuItemUseDefault30TFaellig.Checked == true && GetContextFaelligOptions() != 6)
			{
				SetContextFaelligOptions(6);
				dateFaellig.WantsDefault = false;
			}
			else if (menuItemUseDefault1MFaellig.Checked == true && GetContextFaelligOptions() != 7)
			{
				SetContextFaelligOptions(7);
				dateFaellig.WantsDefault = false;
			}
			else
			{
				SetContextFaelligOptions(0);
				dateFaellig.WantsDefault = false;
			}
			// Runs for every branch, including 0, so the due dates are recalculated from the new
			// code.
			UpdateFaelligkeiten();
		}

		/// <summary>
		/// Works like OnFaelligOptionsChanged, but for the discount due date, the Skonto codes and
		/// dateFaelligSkonto.
		/// </summary>
		private void OnSkontoOptionsChanged(object sender, System.EventArgs e)
		{

			if (menuItemUseDefaultFaelligSkonto.Checked == true && GetContextSkontoOptions() != 1)
			{
				SetContextSkontoOptions(1);
				dateFaelligSkonto.WantsDefault = true;
				Buchung hBuchung = GetMyLastBuchung();
				if (hBuchung != null)
				{
					dateFaelligSkonto.Value = hBuchung.FaelligSkonto;
					OnLeaveFaelligSkonto(dateFaelligSkonto, System.EventArgs.Empty);
				}
			}
			else if (menuItemUseDefaultSkontoFromKonto.Checked == true && GetContextSkontoOptions() != 2)
			{
				SetContextSkontoOptions(2);
				dateFaelligSkonto.WantsDefault = false;
			}
			else if (menuItemUseDefault1TFaelligSkonto.Checked == true && GetContextSkontoOptions() != 3)
			{
				SetContextSkontoOptions(3);
				dateFaelligSkonto.WantsDefault = false;
			}
			else if (menuItemUseDefault1WFaelligSkonto.Checked == true && GetContextSkontoOptions() != 4)
			{
				SetContextSkontoOptions(4);
				dateFaelligSkonto.WantsDefault = false;
			}
			else if (menuItemUseDefault2WFaelligSkonto.Checked == true && GetContextSkontoOptions() != 5)
			{
				SetContextSkontoOptions(5);
				dateFaelligSkonto.WantsDefault = false;
			}
			else if (menuItemUseDefault30TFaelligSkonto.Checked == true && GetContextSkontoOptions() != 6)
			{
				SetContextSkontoOptions(6);
				dateFaelligSkonto.WantsDefault = false;
			}
			else if (menuItemUseDefault1MFaelligSkonto.Checked == true && GetContextSkontoOptions() != 7)
			{
                SetContextSkontoOptions(7);
				dateFaelligSkonto.WantsDefault = false;
			}
			else
			{
                SetContextSkontoOptions(0);
                dateFaelligSkonto.WantsDefault = false;
			}
			UpdateFaelligkeiten();
		}

		/// <summary>
		/// The discount percentage field can only be edited while this option is checked.
		/// </summary>
		private void OnUseSkontosatzChanged(object sender, System.EventArgs e)
		{
			SetContextAskForSkonto(menuItemUseSkontosatzFaelligSkonto.Checked);
			editSkontoPercent.Enabled = menuItemUseSkontosatzFaelligSkonto.Checked;
		}

		/// <summary>
		/// One handler serves the context menus of many fields. A skipped field is taken out of the
		/// tab order, and its flag is stored with the matching SetSkip call. ApplyTemplate reads
		/// these flags when it chooses where to put focus. A control not in this chain only has its
		/// TabStop changed.
		/// </summary>
		private void OnFeldUeberspringenChanged(object sender, System.EventArgs e)
		{
			ToolStripMenuItem hMenuItem = (ToolStripMenuItem)sender;
			ContextMenuStrip hContextMenu = (ContextMenuStrip)hMenuItem.Owner;
			Control hControl = hContextMenu.SourceControl;
			hControl.TabStop = !hMenuItem.Checked;

			if (hControl == editBetrag)
			{
				SetSkipBetrag(hMenuItem.Checked);
			}
			else if (hControl == dateBeleg)
			{
				SetSkipDatum(hMenuItem.Checked);
			}
			else if (hControl == editBelegNumber)
			{
				SetSkipBelegNr(hMenuItem.Checked);
			}
			else if (hControl == editPersKonto)
			{
				SetSkipPersKonto(hMenuItem.Checked);
			}
			else if (hControl == dateFaellig)
			{
				SetSkipFaellig(hMenuItem.Checked);
			}
			else if (hControl == dateFaelligSkonto)
			{
				SetSkipFaelligSkonto(hMenuItem.Checked);
			}
			else if (hControl == editSachKonto)
			{
				SetSkipSachkonto(hMenuItem.Checked);
			}
			else if (hControl == editTaxPercent)
			{
				SetSkipSteuerProzent(hMenuItem.Checked);
			}
			else if (hControl == editTax)
			{
				SetSkipSteuer(hMenuItem.Checked);
			}
			else if (hControl == editBuchungstext)
			{
				SetSkipBuchungstext(hMenuItem.Checked);
			}
			else if (hControl == editMemo)
			{
				SetSkipErlaeuterung(hMenuItem.Checked);
			}
		}

		/// <summary>
		/// Turning the option on or off runs the duplicate check at once on the current values.
		/// </summary>
		private void OnCheckDuplicatesChanged(object sender, System.EventArgs e)
		{
			SetContextCheckDuplicates(menuItemCheckDuplicates.Checked);
			CheckForDuplicates();
		}

		/// <summary>
		/// Stores 1 or 0 for whichever account box opened the menu. Unchecking only stores the
		/// setting, but checking also copies the matching account from the previous booking.
		/// </summary>
		private void OnKontoOptionsChanged(object sender, System.EventArgs e)
		{
			ToolStripMenuItem hMenuItem = (ToolStripMenuItem)sender;
			ContextMenuStrip hContextMenu = (ContextMenuStrip)hMenuItem.Owner;
			SearchKontoTextBox hKontoTextBox = (SearchKontoTextBox)hContextMenu.SourceControl;

			if (hKontoTextBox == editPersKonto)
			{
				SetContextPersKontoOptions(hMenuItem.Checked == true ? 1 : 0);
			}
			else
			{
				SetContextSachKontoOptions(hMenuItem.Checked == true ? 1 : 0);
			}

			if (hMenuItem.Checked == false)
			{
				return;
			}
			Buchung hBuchung = GetMyLastBuchung();
			if (hBuchung != null)
			{
				// Which side of the previous booking is copied depends on the booking's direction.
				// If the personal account is on the Haben side, it takes HabenKonto and the
				// Sachkonto takes SollKonto. Otherwise the two are reversed.
				if (GetPersKontoIstHabenNichtSoll() == true)
				{
					if (hKontoTextBox == editPersKonto)
					{
						editPersKonto.Value = hBuchung.HabenKonto;
					}
					else
					{
						editSachKonto.Value = hBuchung.SollKonto;
					}
				}
				else
				{
					if (hKontoTextBox == editPersKonto)
					{
						editPersKonto.Value = hBuchung.SollKonto;
					}
					else
					{
						editSachKonto.Value = hBuchung.HabenKonto;
					}
				}
			}
			// The Leave handler runs even when there is no previous booking, so the box is
			// processed with its current value.
			if (hKontoTextBox == editPersKonto)
			{
				OnLeavePersKonto(editPersKonto, System.EventArgs.Empty);
			}
			else
			{
				OnLeaveSachkonto(editSachKonto, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Sets the check marks from the current Bearbeiter just before the menu opens, so the menu
		/// always shows the saved settings.
		/// </summary>
		private void OnOpeningMenuBuchText(object sender, CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			menuItemPerskontoName.Checked = hBearbeiter.ContextBuchTextName;
			menuItemFileNameImport.Checked = hBearbeiter.ContextBuchTextImportFile;
		}

		/// <summary>
		/// Saves the setting first. When it is switched on and a personal account is entered, the
		/// account's DisplayName replaces the booking text at once.
		/// </summary>
		private void OnBuchTextPersName(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			hBearbeiter.ContextBuchTextName = menuItemPerskontoName.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
			if (hBearbeiter.ContextBuchTextName == true)
			{
				if (editPersKonto.Value.HasValue)
				{
					Lanvitra.Basis.Objekte.Konten.PersonenKonto hKonto = GetPersonenKonto(Convert.ToInt32(editPersKonto.Value));
					editBuchungstext.Text = hKonto.DisplayName;
					OnLeaveBuchungstext(this, System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Saves the setting first. When it is switched on, the names of the imported files replace
		/// the whole booking text.
		/// </summary>
		private void OnBuchTextImportFile(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			hBearbeiter.ContextBuchTextImportFile = menuItemFileNameImport.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
			if (hBearbeiter.ContextBuchTextImportFile == true)
			{
				editBuchungstext.Text = m_strImportedFileNames;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Returns false only when a duplicate receipt number is found and the user answers No. It
		/// also returns true when the account or the receipt number is empty, because then nothing
		/// is checked. The ID of the current booking is passed as the one to exclude, so a saved
		/// booking is not counted as its own duplicate. If there is no current booking, -1 is
		/// passed.
		/// </summary>
		protected virtual bool CheckForDuplicates()
		{
			if (editPersKonto.Value.HasValue == true && editBelegNumber.Text != null && editBelegNumber.Text.Length > 0)
			{
				int iExcludeID = AppContext.Context.CurrentBuchung != null ? AppContext.Context.CurrentBuchung.ID : -1;

				if (AppContext.Context.DBContext.CheckDuplicateBelegNumber(iExcludeID, editPersKonto.Value.Value, this.GetPersKontoIstHabenNichtSoll(), editBelegNumber.Text) == true)
				{
					if (MessageBoxEx.Show(this, Global.RES("IDS_DUPLICATE_BELEG_NUMBER_FOUND"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Only digits and Backspace (char 8) get through. Digits are accepted only while the text
		/// has fewer than 12 characters, so a 13th digit makes a beep and is dropped, but Backspace
		/// always works.
		/// </summary>
		private void OnKeyPressBelegNumber(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9' && editBelegNumber.Text.Length <12) || e.KeyChar == (char)8)
			{
				e.Handled = false;
				return;
			}
			Console.Beep();
			e.Handled = true;
		}

		#endregion

		#region Public methods

		public override void SetStartFocus()
		{
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		/// <summary>
		/// Moving focus to the save button first makes the field being edited lose focus and run
		/// its Leave handling before the changed flag is read. Yes saves, and the form stays open
		/// if Save returns false or throws InputException. No reloads the booking, which drops the
		/// edits. Cancel keeps the form open.
		/// </summary>
		public override bool CanClose()
		{
			buttonSave.Focus();
			if (AppContext.Context.CurrentBuchungChanged == true)
			{
				DialogResult iResult = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"), Global.RES("IDS_SAVE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (iResult == DialogResult.Yes)
				{
					try
					{
						if (Save() == false)
						{
							return false;
						}
					}
					catch (InputException)
					{
						return false;
					}
				}
				if (iResult == DialogResult.No)
				{
					AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
				}
				if (iResult == DialogResult.Cancel)
				{
					return false;
				}
			}
			else if (AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.ID == -1)
			{
				AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
			}
			return true;
		}

		#endregion
		
		#region Templates

		/// <summary>
		/// If the booking text box is in search mode, the text typed so far is given to the
		/// template dialog and search mode is switched off. The templates are reloaded whether the
		/// dialog was confirmed or not, so the autocomplete list includes templates created in the
		/// dialog.
		/// </summary>
		protected void OnTemplates(object sender, System.EventArgs e)
		{
			Dialogs.TemplateSelectionDialog hDialog;
			if (editBuchungstext.SearchMode  == true)
			{
				hDialog = new Dialogs.TemplateSelectionDialog(this.GetBuchungsType(), editBuchungstext.Text);
				editBuchungstext.SearchMode = false;
			}
			else
			{
				hDialog = new Dialogs.TemplateSelectionDialog(this.GetBuchungsType());
			}
			if (hDialog.ShowDialog() == DialogResult.OK)
			{
				if (hDialog.SelectedTemplate != null)
				{
					this.ApplyTemplate(hDialog.SelectedTemplate);
				}
			}
			this.LoadTemplates();
		}

		/// <summary>
		/// Each template value is applied only when it is set, and each one is followed by the
		/// field's Leave handler so it is processed like typed input. The account fields are filled
		/// before the text placeholders are replaced, so the placeholders use the template's
		/// accounts.
		/// </summary>
		protected void ApplyTemplate(Template hTemplate)
		{
			if (hTemplate.Amount.HasValue == true)
			{
				editBetrag.Value = hTemplate.Amount;
				OnLeaveBetrag(this, System.EventArgs.Empty);
			}
			if (hTemplate.Konto.HasValue == true)
			{
				editPersKonto.Value = hTemplate.Konto;
				OnLeavePersKonto(this, System.EventArgs.Empty);
			}
			if (hTemplate.KontoHaben.HasValue == true)
			{
				editSachKonto.Value = hTemplate.KontoHaben;
				OnLeaveSachkonto(this, System.EventArgs.Empty);
			}

			if (string.IsNullOrEmpty(hTemplate.Buchungstext) == false)
			{
				editBuchungstext.Text = hTemplate.Buchungstext;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
			else
			{
				if (editBuchungstext.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")) == true)
				{
					editBuchungstext.Text = "";
					this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
				}
			}

			// Each placeholder is found without regard to case, and only its first occurrence is
			// replaced. The number added to iPos is the placeholder's length, here 15. For
			// example, "Zahlung %Personenkonto%" with account 10001 becomes "Zahlung 10001", and
			// an empty account box just removes the placeholder.
			int iPos = editBuchungstext.Text.IndexOf("%Personenkonto%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strPCN = editPersKonto.Value.HasValue == false ? "" : editPersKonto.Value.Value.ToString();
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 15);
				editBuchungstext.Text = strLeft + strPCN + strRight;
			}

			// The name is looked up among the debitors first and then among the kreditors. If
			// neither has the account, the placeholder is replaced by an empty string.
			iPos = editBuchungstext.Text.IndexOf("%PersonenkontoName%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strPCNName = "";
				if (editPersKonto.Value.HasValue == true)
				{
					Lanvitra.Basis.Objekte.Konten.PersonenKonto hDebitor = AppContext.Context.DBContext.GetDebitor(editPersKonto.Value.Value);
					if (hDebitor == null)
					{
						hDebitor = AppContext.Context.DBContext.GetKreditor(editPersKonto.Value.Value);
					}
					if (hDebitor != null)
					{
						strPCNName = hDebitor.DisplayShortName;
					}
				}
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 19);
				editBuchungstext.Text = strLeft + strPCNName + strRight;
			}

			iPos = editBuchungstext.Text.IndexOf("%Sachkonto%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strSCN = editSachKonto.Value.HasValue == false ? "" : editSachKonto.Value.Value.ToString();
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 11);
				editBuchungstext.Text = strLeft + strSCN + strRight;
			}

			iPos = editBuchungstext.Text.IndexOf("%SachkontoName%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strSCN = "";
				if (editSachKonto.Value.HasValue == true)
				{
					Lanvitra.Basis.Objekte.Konten.Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(editSachKonto.Value.Value);
					if (hSachkonto != null)
					{
						strSCN = hSachkonto.Name;
					}
				}
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 15);
				editBuchungstext.Text = strLeft + strSCN + strRight;
			}

			iPos = editBuchungstext.Text.IndexOf("%Beleg%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strBelegNr = this.editBelegNumber.Text == null ? "" : this.editBelegNumber.Text;
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 7);
				editBuchungstext.Text = strLeft + strBelegNr + strRight;
			}

			// Dates are written with ToShortDateString, so their format follows the current
			// culture.
			iPos = editBuchungstext.Text.IndexOf("%Datum%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strBelDat = this.dateBeleg.Value.HasValue == false ? "" : this.dateBeleg.Value.Value.ToShortDateString();
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 7);
				editBuchungstext.Text = strLeft + strBelDat + strRight;
			}
			iPos = editBuchungstext.Text.IndexOf("%DatumSkonto%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strSkoDat = this.dateFaelligSkonto.Value.HasValue == false ? "" : this.dateFaelligSkonto.Value.Value.ToShortDateString();
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 13);
				editBuchungstext.Text = strLeft + strSkoDat + strRight;
			}
			iPos = editBuchungstext.Text.IndexOf("%DatumFällig%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string strFaeDat = this.dateFaellig.Value.HasValue == false ? "" : this.dateFaellig.Value.Value.ToShortDateString();
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 13);
				editBuchungstext.Text = strLeft + strFaeDat + strRight;
			}

			iPos = editBuchungstext.Text.IndexOf("%Betrag%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				// Always two decimals, so 12.5 becomes 12.50, written with the current culture's
				// decimal separator.
				string strBetrag = this.editBetrag.Value.HasValue == false ? "" : this.editBetrag.Value.Value.ToString("0.00");
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 8);
				editBuchungstext.Text = strLeft + strBetrag + strRight;
			}

			iPos = editBuchungstext.Text.IndexOf("%Skonto%", StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				// The discount rate keeps its decimals, for example 2.5 stays "2,5" and 3 is "3".
				string strSkoSatz = this.editSkontoPercent.Value.HasValue == false ? "" : this.editSkontoPercent.Value.Value.ToString("0.##");
				string strLeft = editBuchungstext.Text.Substring(0, iPos);
				string strRight = editBuchungstext.Text.Substring(iPos + 8);
				editBuchungstext.Text = strLeft + strSkoSatz + strRight;
			}

			// The finished text is cut to the length set in the admin options, so the placeholder
			// values can make the end of the template text disappear.
			if (editBuchungstext.Text.Length > AppContext.Context.AdminOptions.LengthBuchText)
			{
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, AppContext.Context.AdminOptions.LengthBuchText);
			}

			// Focus goes to the first empty field that is not marked as skipped, in the order
			// amount, date, receipt number, personal account, Sachkonto and booking text. If all
			// of these are filled or skipped, focus goes to the scan button.
			if (editBetrag.Value.HasValue == false && GetSkipBetrag() == false)
			{
				this.editBetrag.Focus();
			}
			else if (dateBeleg.Value.HasValue == false && GetSkipDatum() == false)
			{
				this.dateBeleg.Focus();
			}
			else if (string.IsNullOrEmpty(editBelegNumber.Text) == true && GetSkipBelegNr() == false)
			{
				editBelegNumber.Focus();
			}
			else if (editPersKonto.Value.HasValue == false && GetSkipPersKonto() == false)
			{
				editPersKonto.Focus();
			}
			else if (editSachKonto.Value.HasValue == false && GetSkipSachkonto() == false)
			{
				editSachKonto.Focus();
			}
			else if (string.IsNullOrEmpty(editBuchungstext.Text) == true && GetSkipBuchungstext() == false)
			{
				editBuchungstext.Focus();
			}
			else
			{
				buttonScan.Focus();
			}
		}

		#endregion

		#region OCR Scanning

		/// <summary>
		/// Without the OCR acquisition option the base scan is used. Otherwise the receipt scan
		/// dialog is opened for this booking type.
		/// </summary>
		protected override void Scan()
		{
			if (AppContext.Context.Options.OCRAcquisition == false)
			{
				base.Scan();
			}
			else
			{
				Dialogs.ScanDialog hDialog = new Dialogs.ScanDialog(Enums.ScanType.BelegScan, true, this.GetBuchungsType());
				hDialog.ShowDialog();
			}
		}

		#endregion

		#region Context Menu BuchungsText

		/// <summary>
		/// Autocomplete is switched off while the text box is in search mode, and LoadTemplates'
		/// suggestions are switched back on when search mode ends.
		/// </summary>
		private void OnEnterSearchModeText(object sender, System.EventArgs e)
		{
			this.editBuchungstext.AutoCompleteMode = AutoCompleteMode.None;
		}

		private void OnLeavingSearchModeText(object sender, System.EventArgs e)
		{
			this.editBuchungstext.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		#endregion

		#region Templates handling

		/// <summary>
		/// Only templates of this form's booking type are offered. Each entry ends in " - " plus
		/// the template postfix, which ApplyTemplate uses to recognise a chosen entry that must be
		/// cleared.
		/// </summary>
		protected void LoadTemplates()
		{
			// We need a copy since the user may add templates after the form has been loaded
			this.m_hTemplatesList = AppContext.Context.DBContext.GetTemplates();
			AutoCompleteStringCollection hStrCollection = new AutoCompleteStringCollection();
			foreach (Template hTemplate in this.m_hTemplatesList)
			{
				if (hTemplate.Type == this.GetBuchungsType())
				{
					hStrCollection.Add(hTemplate.DisplayName + " - " + Global.RES("IDS_TEMPLATE_POSTFIX"));
				}
			}
			this.editBuchungstext.AutoCompleteCustomSource = hStrCollection;
		}

		#endregion Templates handling

		#region Clearing

		/// <summary>
		/// Does nothing without a personal account. Gutschrift and Rechnung to a customer open the
		/// debitor dialog, and every other booking type opens the kreditor dialog.
		/// </summary>
		private void OnEditKonto(object sender, System.EventArgs e)
		{
			if (editPersKonto.Value.HasValue == false)
			{
				return;
			}
			if (this.GetBuchungsType() == Enums.BuchungsType.GutschriftAnKunde || this.GetBuchungsType() == Enums.BuchungsType.RechnungAnKunde)
			{
				Dialogs.EditDebitorDialog hDialog = new Dialogs.EditDebitorDialog(this.editPersKonto.Value.Value);
				hDialog.ShowDialog();
			}
			else
			{

                Dialogs.EditKreditorDialog hDialog = new Dialogs.EditKreditorDialog(this.editPersKonto.Value.Value);
                hDialog.ShowDialog();
            }
        }

		#endregion

		#region Memo handling

		/// <summary>
		/// The memo types are 0, 1 and 2. Switching to type 1 or 2 first removes the other type's
		/// prefix text and then adds its own prefix only if it is not already there. For example, a
		/// tax-warning memo followed by "abc" becomes the warning text followed by "abc". Switching
		/// to 0 sets only the type and leaves the memo text unchanged.
		/// </summary>
		private void OnMemoTypeChanged(object sender, System.EventArgs e)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (menuItemNotiz.Checked && hBuchung.MemoType != 0)
			{
				hBuchung.MemoType = 0;
			}
			else
			{
				if (menuItemWarnung.Checked && hBuchung.MemoType != 1)
				{
					hBuchung.MemoType = 1;
					if (editMemo.Text.StartsWith(Global.RES("IDS_MEMO_TAX_WARNING_TEXT")))
					{
						editMemo.Text = editMemo.Text.Remove(0, Global.RES("IDS_MEMO_TAX_WARNING_TEXT").Length);
					}
					if (!editMemo.Text.StartsWith(Global.RES("IDS_MEMO_WARNING_TEXT")))
					{
						editMemo.Text = Global.RES("IDS_MEMO_WARNING_TEXT") + editMemo.Text;
					}
				}
				else if (menuItemSteuerwarnung.Checked && hBuchung.MemoType != 2)
				{
					hBuchung.MemoType = 2;
					if (editMemo.Text.StartsWith(Global.RES("IDS_MEMO_WARNING_TEXT")))
					{
						editMemo.Text = editMemo.Text.Remove(0, Global.RES("IDS_MEMO_WARNING_TEXT").Length);
					}
					if (!editMemo.Text.StartsWith(Global.RES("IDS_MEMO_TAX_WARNING_TEXT")))
					{
						editMemo.Text = Global.RES("IDS_MEMO_TAX_WARNING_TEXT") + editMemo.Text;
					}
				}
			}
		}

		#endregion

		#region Metadokument Import / Copy

		/// <summary>
		/// The batch import item is removed when neither OCR option is on, and added when one is.
		/// If the previous booking has main documents, or an OCR option is on, the import menu is
		/// shown under the button near its right edge. Otherwise a single-file import starts
		/// directly.
		/// </summary>
		protected override void Import()
		{

			if (AppContext.Context.Options.OCRPermanent == false && AppContext.Context.Options.OCRErkennung == false)
			{
				if (contextMenuImport.Items.Contains(menuItemImportStapelBeleg))
				{
					contextMenuImport.Items.Remove(menuItemImportStapelBeleg);
				}
			}
			Buchung hBuchung = GetMyLastBuchung();
			if (hBuchung != null && hBuchung.HauptdokumentAnzahl > 0)
			{
				if (AppContext.Context.Options.OCRPermanent == true || AppContext.Context.Options.OCRErkennung == true)
				{
					contextMenuImport.Items.Add(menuItemImportStapelBeleg);
				}
				contextMenuImport.Show(buttonImport, new Point(buttonImport.Width - 25, buttonImport.Height));
			}
			else
			{
				if (AppContext.Context.Options.OCRPermanent == false && AppContext.Context.Options.OCRErkennung == false)
				{
					OnMenuImport(this, System.EventArgs.Empty);
				}
				else
				{
					contextMenuImport.Items.Add(menuItemImportStapelBeleg);
					contextMenuImport.Show(buttonImport, new Point(buttonImport.Width - 25, buttonImport.Height));
				}
			}
		}

		/// <summary>
		/// After the base import, the imported file names are added to the booking text if that
		/// option is set, with " - " in front when there is already text. The form is then brought
		/// back to the front and the caret is put in the amount field, ready for the next entry.
		/// </summary>
		private void OnMenuImport(object sender, System.EventArgs e)
		{
			base.Import();
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			if (hBearbeiter.ContextBuchTextImportFile == true)
			{
				if (string.IsNullOrEmpty(this.editBuchungstext.Text) == false)
				{
					this.editBuchungstext.Text = this.editBuchungstext.Text + " - ";
				}
				this.editBuchungstext.Text += m_strImportedFileNames;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
			this.Focus();
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		/// <summary>
		/// Same follow-up as OnMenuImport, but after a batch import.
		/// </summary>
		private void OnMenuImportStapel(object sender, System.EventArgs e)
		{
			base.ImportStapel();

			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			if (hBearbeiter.ContextBuchTextImportFile == true)
			{
				if (string.IsNullOrEmpty(this.editBuchungstext.Text) == false)
				{
					this.editBuchungstext.Text = this.editBuchungstext.Text + " - ";
				}
				this.editBuchungstext.Text += m_strImportedFileNames;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
			this.Focus();
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		private void OnMenuCopyPreviousBeleg(object sender, System.EventArgs e)
		{
			base.CopyPreviousBeleg();
			this.Focus();
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Enter on an empty memo jumps to the scan button. With text in the memo, Enter is passed
		/// through to the box.
		/// </summary>
		private void OnKeyDownMemo(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && string.IsNullOrEmpty(editMemo.Text))
			{
				e.Handled = true;
				this.buttonScan.Focus();
			}
		}

		/// <summary>
		/// An empty or null memo gets the split advice as its only text.
		/// </summary>
		private void OnAddSplitAdvice(object sender, System.EventArgs e)
		{
			if (this.editMemo.Text == null || this.editMemo.Text.Length == 0)
			{
				this.editMemo.Text = Global.RES("IDS_SPLITT_ADVICE");
			}
			else
			{
				// Adds the split advice after a blank line.
				this.editMemo.Text += "\r\n\r\n" + Global.RES("IDS_SPLITT_ADVICE");
			}
		}

		#endregion
	}
}
