using System;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;
using Lanravan.UI.Controls;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.Buchungen
{
	public abstract partial class EditPersKontoBuchungForm : EditBuchungForm
	{
		#region EventHandler

		public override void OnKeyDownParent(Object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent(sender, e);

			if (e.Control && e.KeyCode == Keys.F2)
			{
				editBuchungstext.Focus();
			}
			else if (e.KeyCode == Keys.F2 &&
			   ActiveControl != editPersKonto &&
			   ActiveControl != editSachKonto)
			{
				// F2 opens templates except in the account fields, and Ctrl+F2 jumps to the
				// posting text instead.
				buttonTemplates.PerformClick();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.F5)
			{
				buttonSplit.PerformClick();
			}

			// Umschalten vom normalen auf OCR-Erfassung:
			// -------------------------------------------
			// Einschränkung dahingehend, dass wir uns nicht innerhalb eines Textfeldes befinden.
			// Man kann beispielsweise im Buchungstext pp. zum nächsten Buchungstext per Kurzbefehl springen, ohne OCR-Erfassung umzustellen.

			// zusätzlich überprüfen, ob COCR vorhanden ist, sich das Programm im Normalmodus befindet und die OCR-Tastenkombination erfolgte

			if (this.ActiveControl == null || !(this.ActiveControl.Name.Equals(editBuchungstext.Name) || this.ActiveControl.Name.Equals(editMemo.Name) || this.ActiveControl.Name.Equals(editBelegNumber.Name)))
			{
				// The mode toggle is only tried when the text-recognition engine and the
				// scanned-entry context both exist; the options flag read below is the state after
				// SwitchAcquisitionMode has run.
				if (UtilCol.TOCRAvailable() && AppContext.OCRErfassung != null && SwitchAcquisitionMode(e.KeyData))
				{
					if (!AppContext.Context.Options.OCRAcquisition)
						this.editBetrag.Focus(); // vom OCR-Modus zur normalen Erfassung					
					if (AppContext.Context.Options.OCRAcquisition)
						buttonScan.Focus(); // von normalen Erfassung wieder zum OCR-Modus
				}
			}
		}

		protected override void QuickSchleppen()
		{
			// While scanned-text entry is active, copying values from the last posting is skipped
			// entirely.
			if (UtilCol.TOCRAvailable() && AppContext.Context.Options.OCRAcquisition) return;

			// zuletzt erfasste Buchung zum momentanen Personenkonto holen
			Buchung b = GetMyLastBuchung();
			if (b == null)
				return;

			if (this.ActiveControl == editBetrag)
				editBetrag.Value = b.Betrag;

			if (this.ActiveControl == editBelegNumber)
				editBelegNumber.Text = b.BelegNummer;

			if (this.ActiveControl == editSkontoPercent)
				editSkontoPercent.Value = b.Skontosatz;

			if (this.ActiveControl == editTax)
				editTax.Value = b.SteuerBetrag;

			if (this.ActiveControl == editTaxPercent)
				editTaxPercent.Value = b.Steuer;

			if (this.ActiveControl == dateBeleg)
				dateBeleg.Value = b.Datum;

			if (this.ActiveControl == dateFaellig)
				dateFaellig.Value = b.Faellig;

			if (this.ActiveControl == dateFaelligSkonto)
				dateFaelligSkonto.Value = b.FaelligSkonto;

			if (this.ActiveControl == editPersKonto)
			{
				// The personal account sits on the credit side or the debit side depending on the
				// form, so the last posting's credit or debit account is copied to match; the
				// general-ledger account below takes the opposite side.
				if (this.GetPersKontoIstHabenNichtSoll())
					editPersKonto.Value = b.HabenKonto;
				else
					editPersKonto.Value = b.SollKonto;
			}

			if (this.ActiveControl == editSachKonto)
			{
				if (this.GetPersKontoIstHabenNichtSoll())
					editSachKonto.Value = b.SollKonto;
				else
					editSachKonto.Value = b.HabenKonto;
			}

			if (this.ActiveControl == editBuchungstext)
			{
				// Wenn der Buchungstext leer ist, dann den letzten Buchungstext komplett übernehmen
				// Wenn er nicht leer ist, das Zeichen '*' an der aktuellen Cursorposition einfügen
				if (String.IsNullOrEmpty(editBuchungstext.Text))
					editBuchungstext.Text = b.Buchungstext;
				else
				{
					// The caret position is saved first because assigning Text resets
					// SelectionStart; restoring it one past the inserted '*' leaves the cursor
					// after the marker, e.g. caret 4 becomes 5.
					int iSelStart = editBuchungstext.SelectionStart;
					editBuchungstext.Text = editBuchungstext.Text.Insert(editBuchungstext.SelectionStart, "*");
					editBuchungstext.SelectionStart = iSelStart + 1;
				}
			}

			if (this.ActiveControl == this.editMemo)
			{
				// Wenn das Memo leer ist, dann das letzte Memo komplett übernehmen
				// Wenn es nicht leer ist, das Zeichen '*' an der aktuellen Cursorposition einfügen
				if (String.IsNullOrEmpty(this.editMemo.Text))
					this.editMemo.Text = b.Memo;
				else
				{
					// Same caret handling as the posting text: save before Text is replaced,
					// restore one past the '*'.
					int iSelStart = editMemo.SelectionStart;
					editMemo.Text = editMemo.Text.Insert(editMemo.SelectionStart, "*");
					editMemo.SelectionStart = iSelStart + 1;
				}
			}
		}

		/// <summary>
		/// Setzt den Beleg-Nummer-Zähler hoch
		/// </summary>
		protected override void IncreaseValue(KeyPressEventArgs e)
		{
			if (this.ActiveControl == editBelegNumber)
			{
				editBelegNumber.Text = UtilCol.IncreaseString(editBelegNumber.Text);
				// The leave handler is called by hand because focus stays in the field, so any
				// logic tied to leaving the document number still runs on each step.
				OnLeaveBelegNummer(editBelegNumber, System.EventArgs.Empty);
				// Marking the key handled keeps the keystroke from also being typed into the
				// document number.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Meldung des Buchungslogiks triggert das Anzeigen des KsKt-Dialoges
		/// </summary>
		protected void ShowKsKtDialog()
		{
			// Wenn wir die KsKt-Dialoge nicht mehr automatisch einblenden, sollten wir pro Erfassung auch die doppelte Anzeige verhindern.
			if (m_bKsKtDialogAlreadyShown) return;

			Buchung b = AppContext.Context.CurrentBuchung;

			// The cost-centre dialog opens only when the posting has no cost centre yet and both
			// amount and VAT rate are filled in; the flag then stops a second automatic showing
			// during the same entry.
			if (this.buttonKS.Enabled && !b.HasKS())
				if (editBetrag.Value.HasValue)
					if (this.editTaxPercent.Value.HasValue)
					{
						buttonKS.PerformClick();
						m_bKsKtDialogAlreadyShown = true;
					}
		}

		private void OnRefNrEnter(Object sender, System.EventArgs e)
		{
			InputReferenznumberDialog dlg = new InputReferenznumberDialog(AppContext.Context.CurrentBuchung);
			dlg.ShowDialog();
			// The dialog works on the current posting directly, so the form reloads it afterwards
			// to show any reference numbers entered.
			ReloadCurrentBuchung();
		}

		private void OnDoubleClickRefNr(Object sender, System.EventArgs e)
		{
			InputReferenznumberDialog dlg = new InputReferenznumberDialog(AppContext.Context.CurrentBuchung);
			dlg.ShowDialog();
			ReloadCurrentBuchung();
		}

		private void ChangeTaxCoronaPaket(object sender, System.EventArgs e)
		{
			editTaxPercent.Value = ChangeTaxPercentageCoronaPaket(editTaxPercent.Value, editSachKonto.Value, dateBeleg.Value, true);
			// The leave handler is invoked so values that depend on the VAT rate are recalculated
			// after the rate is changed programmatically.
			this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
		}

		#endregion
	}
}
