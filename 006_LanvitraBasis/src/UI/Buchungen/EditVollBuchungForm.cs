using System;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Full entry (Vollerfassung, menu 2/2 or 2/3 when the ledger allows it): any debit and credit
	/// account, amount, tax rate, dates, receipt number, booking text and explanation. The field
	/// set follows the user's Voll settings (ContextVoll*, SkipVoll*) and the Voll templates
	/// (amount, text, debit and credit account).
	/// </summary>
	public class EditVollBuchungForm : EditBuchungForm
	{
		private System.ComponentModel.IContainer components;
		protected UnitTextBox editBetrag;
		protected DateTextBox dateBeleg;
		protected EnterToTabTextBox editBelegNumber;
		protected SearchKontoTextBox editKontoSoll;
		protected SearchKontoTextBox editKontoHaben;
		protected UnitTextBox editTaxPercent;
		protected DateTextBox dateFaellig;
		protected SearchTextBox editBuchungstext;
		protected TextBox editMemo;
		protected Label labelBetrag;
		protected Label labelBelegDat;
		protected Label labelBelegNr;
		protected Label labelKontoSoll;
		protected Label labelKontoHaben;
		protected Label labelTaxPercent;
		protected Label labelFaellig;
		protected Label labelBuchungstext;
		protected Label labelErlauterung;

		public EditVollBuchungForm()
		{
			using (new WaitCursor())
			{
				InitializeComponent();

				toolTip.SetToolTip(editBetrag, Global.RES("IDS_AMOUNT_TOOLTIP"));
				toolTip.SetToolTip(dateBeleg, Global.RES("IDS_DATE_TOOLTIP"));
				toolTip.SetToolTip(editBelegNumber, Global.RES("IDS_BELEGNUMBER_TOOLTIP"));
				toolTip.SetToolTip(editTaxPercent, Global.RES("IDS_TAX_PERCENT_TOOLTIP"));
				toolTip.SetToolTip(dateFaellig, Global.RES("IDS_FAELLIG_TOOLTIP"));
				toolTip.SetToolTip(editBuchungstext, Global.RES("IDS_BUCHTEXT_TOOLTIP"));

				Bearbeiter b = AppContext.Context.CurrentBearbeiter;
				editBetrag.EnteringCents = b.ContextEnterAmountInCent;
				editTaxPercent.EnteringCents = b.ContextEnterPercentInCent;
				editBetrag.WantsDefault = b.ContextVollAmountOptions == 1;
				dateBeleg.WantsDefault = b.ContextVollDateOptions == 1;
				editBelegNumber.WantsDefault = b.ContextVollBelegNrOptions > 0;
				editKontoSoll.WantsDefault = b.ContextVollKontoSollOptions > 0;
				editKontoHaben.WantsDefault = b.ContextVollKontoHabenOptions > 0;
				dateFaellig.WantsDefault = b.ContextVollFaelligOptions == 1;
				editKontoSoll.AlwaysInSearchMode = b.ContextAlwaysInSearchMode;
				editKontoHaben.AlwaysInSearchMode = b.ContextAlwaysInSearchMode;
				if (AppContext.Context.CurrentPool != null)
				{
					DateTime dtReference = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);
					dateBeleg.ReferenceDate = dtReference;
					dateFaellig.ReferenceDate = dtReference;
				}
				editBelegNumber.MaxLength = AppContext.Context.AdminOptions.LengthBelegNummer;

				// Skipped fields lose their tab stop so Tab and Enter jump past them.
				editBetrag.TabStop = !b.SkipVollBetrag;
				editKontoSoll.TabStop = !b.SkipVollKontoSoll;
				editKontoHaben.TabStop = !b.SkipVollKontoHaben;
				editTaxPercent.TabStop = !b.SkipVollSteuerProzent;
				editBelegNumber.TabStop = !b.SkipVollBelegNr;
				dateBeleg.TabStop = !b.SkipVollDatum;
				dateFaellig.TabStop = !b.SkipVollFaellig;
				editBuchungstext.TabStop = !b.SkipVollBuchungstext;

				buttonTemplates.Click += new System.EventHandler(OnTemplates);
				LoadTemplates();

				AppContext.Context.OnInputError += new InputErrorEventHandler(OnInputError);
				AppContext.Context.OnCurrentBuchungChanged += new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
				AppContext.Context.CurrentBuchungChanged = false;
				OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
			}
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnInputError -= new InputErrorEventHandler(OnInputError);
			AppContext.Context.OnCurrentBuchungChanged -= new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Overrides

		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.Vollerfassung;
		}

		public override void SetStartFocus()
		{
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		protected override bool Save()
		{
			if (editKontoSoll.Value.HasValue && editKontoSoll.Value == editKontoHaben.Value)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_SAME_KONTEN_FOR_SOLL_AND_HABEN"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				editKontoHaben.Focus();
				return false;
			}
			return base.Save();
		}

		protected override void Import()
		{
			base.Import();
			if (AppContext.Context.CurrentBearbeiter.ContextBuchTextImportFile && string.IsNullOrEmpty(editBuchungstext.Text))
			{
				editBuchungstext.Text = m_strImportedFileNames;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
			this.Focus();
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		protected override void QuickSchleppen()
		{
			Buchung b = GetMyLastBuchung();
			if (b == null)
			{
				return;
			}
			if (ActiveControl == editBetrag)
			{
				editBetrag.Value = b.Betrag;
			}
			else if (ActiveControl == dateBeleg)
			{
				dateBeleg.Value = b.Datum;
			}
			else if (ActiveControl == editBelegNumber)
			{
				editBelegNumber.Text = b.BelegNummer;
			}
			else if (ActiveControl == editKontoSoll)
			{
				editKontoSoll.Value = b.SollKonto;
			}
			else if (ActiveControl == editKontoHaben)
			{
				editKontoHaben.Value = b.HabenKonto;
			}
			else if (ActiveControl == editTaxPercent)
			{
				editTaxPercent.Value = b.Steuer;
			}
			else if (ActiveControl == dateFaellig)
			{
				dateFaellig.Value = b.Faellig;
			}
			else if (ActiveControl == editBuchungstext)
			{
				editBuchungstext.Text = b.Buchungstext;
			}
			else if (ActiveControl == editMemo)
			{
				editMemo.Text = b.Memo;
			}
		}

		protected override void IncreaseValue(KeyPressEventArgs e)
		{
			if (ActiveControl == editBelegNumber)
			{
				editBelegNumber.Text = UtilCol.IncreaseString(editBelegNumber.Text);
				OnLeaveBelegNummer(editBelegNumber, System.EventArgs.Empty);
				e.Handled = true;
			}
		}

		public override void OnKeyDownParent(object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent(sender, e);
			if (e.KeyCode == Keys.F2 && ActiveControl != editKontoSoll && ActiveControl != editKontoHaben)
			{
				buttonTemplates.PerformClick();
				e.Handled = true;
			}
		}

		protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
			m_hCurrentBuchung = AppContext.Context.CurrentBuchung;
			if (m_hCurrentBuchung == null)
			{
				return;
			}

			AppContext.Context.m_bIgnorePropertyOfBuchungChanged = true;
			if (!m_hCurrentBuchung.BearbeitetUm.HasValue)
			{
				labelEditor.Text = "";
			}
			else
			{
				labelEditor.Text = String.Format(Global.RES("IDS_EDITOR"), m_hCurrentBuchung.BearbeitetVon, m_hCurrentBuchung.BearbeitetUm.Value.ToString("dd.MM.yy"));
			}
			editBetrag.Value = m_hCurrentBuchung.Betrag.HasValue && m_hCurrentBuchung.Betrag.Value != 0m ? m_hCurrentBuchung.Betrag : null;
			dateBeleg.Value = m_hCurrentBuchung.Datum;
			editBelegNumber.Text = m_hCurrentBuchung.BelegNummer;
			editKontoSoll.Value = m_hCurrentBuchung.SollKonto;
			editKontoHaben.Value = m_hCurrentBuchung.HabenKonto;
			editTaxPercent.Value = m_hCurrentBuchung.Steuer;
			dateFaellig.Value = m_hCurrentBuchung.Faellig;
			editBuchungstext.Text = m_hCurrentBuchung.Buchungstext;
			editMemo.Text = m_hCurrentBuchung.Memo;
			AppContext.Context.m_bIgnorePropertyOfBuchungChanged = false;

			this.Focus();
			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		#endregion

		#region Field handlers

		private void OnInputError(object sender, InputErrorEventArg e)
		{
			switch (e.field)
			{
				case InputErrorEventArg.Field.Betrag:
					editBetrag.Focus();
					break;
				case InputErrorEventArg.Field.BelegDatum:
					dateBeleg.Focus();
					break;
			}
		}

		private void OnLeaveBetrag(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null)
			{
				return;
			}
			decimal? decOld = b.Betrag.HasValue && b.Betrag.Value != 0m ? b.Betrag : null;
			if (decOld != editBetrag.Value)
			{
				b.Betrag = editBetrag.Value;
				SetBuchungsType();
				AppContext.Context.CurrentBuchungChanged = true;
			}
		}

		private void OnLeaveBelegDate(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || b.Datum == dateBeleg.Value)
			{
				return;
			}
			b.Datum = dateBeleg.Value;
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnLeaveBelegNummer(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || (b.BelegNummer ?? string.Empty) == editBelegNumber.Text)
			{
				return;
			}
			b.BelegNummer = editBelegNumber.Text;
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		/// <summary>
		/// An account number must name a Sachkonto, customer or supplier; an unknown one is
		/// refused and the field cleared.
		/// </summary>
		private bool CheckKonto(SearchKontoTextBox hEdit)
		{
			int iKonto = hEdit.Value.Value;
			if (AppContext.Context.DBContext.GetSachkonto(iKonto) == null && AppContext.Context.DBContext.GetDebitor(iKonto) == null &&
				AppContext.Context.DBContext.GetKreditor(iKonto) == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_KONTO_NOT_FOUND"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				hEdit.Value = null;
				hEdit.Focus();
				return false;
			}
			return true;
		}

		private void OnLeaveKontoSoll(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || b.SollKonto == editKontoSoll.Value)
			{
				return;
			}
			if (editKontoSoll.Value.HasValue && !CheckKonto(editKontoSoll))
			{
				return;
			}
			b.SollKonto = editKontoSoll.Value;
			toolTip.SetToolTip(editKontoSoll, editKontoSoll.Value.HasValue ? AppContext.Context.GetKontoBezeichnung(editKontoSoll.Value.Value) : null);
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnLeaveKontoHaben(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || b.HabenKonto == editKontoHaben.Value)
			{
				return;
			}
			if (editKontoHaben.Value.HasValue && !CheckKonto(editKontoHaben))
			{
				return;
			}
			b.HabenKonto = editKontoHaben.Value;
			toolTip.SetToolTip(editKontoHaben, editKontoHaben.Value.HasValue ? AppContext.Context.GetKontoBezeichnung(editKontoHaben.Value.Value) : null);
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnLeaveTaxPercent(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || b.Steuer == editTaxPercent.Value)
			{
				return;
			}
			b.Steuer = editTaxPercent.Value;
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnLeaveFaellig(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || b.Faellig == dateFaellig.Value)
			{
				return;
			}
			b.Faellig = dateFaellig.Value;
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnLeaveBuchungstext(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || (b.Buchungstext ?? string.Empty) == editBuchungstext.Text)
			{
				return;
			}
			b.Buchungstext = editBuchungstext.Text;
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnLeaveMemo(object sender, System.EventArgs e)
		{
			Buchung b = AppContext.Context.CurrentBuchung;
			if (b == null || (b.Memo ?? string.Empty) == editMemo.Text)
			{
				return;
			}
			b.Memo = editMemo.Text;
			SetBuchungsType();
			AppContext.Context.CurrentBuchungChanged = true;
		}

		private void OnSearchKontoSoll(object sender, StringEventArg e)
		{
			KontoSearchDialog hSearch = new KontoSearchDialog(e.text, KontoType.Alle);
			if (hSearch.ShowDialog() == DialogResult.OK && hSearch.SelectedKonto != -1)
			{
				editKontoSoll.Value = hSearch.SelectedKonto;
			}
		}

		private void OnSearchKontoHaben(object sender, StringEventArg e)
		{
			KontoSearchDialog hSearch = new KontoSearchDialog(e.text, KontoType.Alle);
			if (hSearch.ShowDialog() == DialogResult.OK && hSearch.SelectedKonto != -1)
			{
				editKontoHaben.Value = hSearch.SelectedKonto;
			}
		}

		#endregion

		#region Templates

		protected void LoadTemplates()
		{
			AutoCompleteStringCollection hStrCollection = new AutoCompleteStringCollection();
			foreach (Template hTemplate in AppContext.Context.DBContext.GetTemplates())
			{
				if (hTemplate.Type == GetBuchungsType())
				{
					hStrCollection.Add(hTemplate.DisplayName + " - " + Global.RES("IDS_TEMPLATE_POSTFIX"));
				}
			}
			editBuchungstext.AutoCompleteCustomSource = hStrCollection;
		}

		protected void OnTemplates(object sender, System.EventArgs e)
		{
			TemplateSelectionDialog hDialog;
			if (editBuchungstext.SearchMode)
			{
				hDialog = new TemplateSelectionDialog(GetBuchungsType(), editBuchungstext.Text);
				editBuchungstext.SearchMode = false;
			}
			else
			{
				hDialog = new TemplateSelectionDialog(GetBuchungsType());
			}
			if (hDialog.ShowDialog() == DialogResult.OK && hDialog.SelectedTemplate != null)
			{
				ApplyTemplate(hDialog.SelectedTemplate);
			}
			LoadTemplates();
		}

		protected void ApplyTemplate(Template hTemplate)
		{
			if (hTemplate.Amount != null)
			{
				editBetrag.Value = hTemplate.Amount;
				OnLeaveBetrag(this, System.EventArgs.Empty);
			}
			if (hTemplate.Konto != null)
			{
				editKontoSoll.Value = hTemplate.Konto;
				OnLeaveKontoSoll(this, System.EventArgs.Empty);
			}
			if (hTemplate.KontoHaben != null)
			{
				editKontoHaben.Value = hTemplate.KontoHaben;
				OnLeaveKontoHaben(this, System.EventArgs.Empty);
			}
			if (!string.IsNullOrEmpty(hTemplate.Buchungstext))
			{
				editBuchungstext.Text = hTemplate.Buchungstext;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
		}

		private void OnSearchBuchungstext(object sender, StringEventArg e)
		{
			TemplateSelectionDialog hDialog = new TemplateSelectionDialog(GetBuchungsType(), e.text);
			if (hDialog.ShowDialog() == DialogResult.OK && hDialog.SelectedTemplate != null)
			{
				ApplyTemplate(hDialog.SelectedTemplate);
			}
		}

		#endregion

		#region Windows Form Designer generated code

		private static Label NewLabel(string strName, string strText, int x, int y)
		{
			Label hLabel = new Label();
			hLabel.AutoSize = true;
			hLabel.Location = new System.Drawing.Point(x, y);
			hLabel.Name = strName;
			hLabel.Text = strText;
			return hLabel;
		}

		private static void InitEdit(TextBox hEdit, string strName, int x, int y, int width, int tabIndex)
		{
			hEdit.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			hEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			hEdit.Location = new System.Drawing.Point(x, y);
			hEdit.Name = strName;
			hEdit.Size = new System.Drawing.Size(width, 21);
			hEdit.TabIndex = tabIndex;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelBetrag = NewLabel("labelBetrag", "&Betrag", 4, 28);
			this.editBetrag = new Lanravan.UI.Controls.UnitTextBox();
			this.labelBelegDat = NewLabel("labelBelegDat", "Beleg&datum", 136, 28);
			this.dateBeleg = new Lanravan.UI.Controls.DateTextBox();
			this.labelBelegNr = NewLabel("labelBelegNr", "Beleg-&Nr.", 238, 28);
			this.editBelegNumber = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelFaellig = NewLabel("labelFaellig", "&Fällig", 370, 28);
			this.dateFaellig = new Lanravan.UI.Controls.DateTextBox();
			this.labelKontoSoll = NewLabel("labelKontoSoll", "&Soll-Konto", 4, 72);
			this.editKontoSoll = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.labelKontoHaben = NewLabel("labelKontoHaben", "&Haben-Konto", 136, 72);
			this.editKontoHaben = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.labelTaxPercent = NewLabel("labelTaxPercent", "St&euer %", 268, 72);
			this.editTaxPercent = new Lanravan.UI.Controls.UnitTextBox();
			this.labelBuchungstext = NewLabel("labelBuchungstext", "Buchungs&text", 4, 116);
			this.editBuchungstext = new Lanravan.UI.Controls.SearchTextBox();
			this.labelErlauterung = NewLabel("labelErlauterung", "E&rläuterung", 4, 156);
			this.editMemo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// blockHeader1
			//
			this.blockHeader1.TextRight = "Vollerfassung";
			//
			// editBetrag
			//
			InitEdit(this.editBetrag, "editBetrag", 8, 44, 120, 1);
			this.editBetrag.AllowNegative = false;
			this.editBetrag.DecimalSeparator = ",";
			this.editBetrag.EnterIsTab = true;
			this.editBetrag.GroupSeparator = ".";
			this.editBetrag.IsCurrency = true;
			this.editBetrag.MaxLength = 20;
			this.editBetrag.Round = true;
			this.editBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBetrag.Leave += new System.EventHandler(this.OnLeaveBetrag);
			//
			// dateBeleg
			//
			InitEdit(this.dateBeleg, "dateBeleg", 140, 44, 90, 2);
			this.dateBeleg.EnterIsTab = true;
			this.dateBeleg.Leave += new System.EventHandler(this.OnLeaveBelegDate);
			//
			// editBelegNumber
			//
			InitEdit(this.editBelegNumber, "editBelegNumber", 242, 44, 120, 3);
			this.editBelegNumber.EnterIsTab = true;
			this.editBelegNumber.Leave += new System.EventHandler(this.OnLeaveBelegNummer);
			//
			// dateFaellig
			//
			InitEdit(this.dateFaellig, "dateFaellig", 374, 44, 90, 4);
			this.dateFaellig.EnterIsTab = true;
			this.dateFaellig.Leave += new System.EventHandler(this.OnLeaveFaellig);
			//
			// editKontoSoll
			//
			InitEdit(this.editKontoSoll, "editKontoSoll", 8, 88, 120, 5);
			this.editKontoSoll.EnterIsTab = true;
			this.editKontoSoll.Leave += new System.EventHandler(this.OnLeaveKontoSoll);
			this.editKontoSoll.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchKontoSoll);
			//
			// editKontoHaben
			//
			InitEdit(this.editKontoHaben, "editKontoHaben", 140, 88, 120, 6);
			this.editKontoHaben.EnterIsTab = true;
			this.editKontoHaben.Leave += new System.EventHandler(this.OnLeaveKontoHaben);
			this.editKontoHaben.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchKontoHaben);
			//
			// editTaxPercent
			//
			InitEdit(this.editTaxPercent, "editTaxPercent", 272, 88, 60, 7);
			this.editTaxPercent.AllowNegative = false;
			this.editTaxPercent.DecimalSeparator = ",";
			this.editTaxPercent.EnterIsTab = true;
			this.editTaxPercent.MaxLength = 6;
			this.editTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editTaxPercent.Leave += new System.EventHandler(this.OnLeaveTaxPercent);
			//
			// editBuchungstext
			//
			InitEdit(this.editBuchungstext, "editBuchungstext", 8, 132, 522, 8);
			this.editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.editBuchungstext.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.editBuchungstext.EnterIsTab = true;
			this.editBuchungstext.Leave += new System.EventHandler(this.OnLeaveBuchungstext);
			this.editBuchungstext.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchBuchungstext);
			//
			// editMemo
			//
			InitEdit(this.editMemo, "editMemo", 8, 172, 200, 9);
			this.editMemo.Multiline = true;
			this.editMemo.Size = new System.Drawing.Size(200, 50);
			this.editMemo.Leave += new System.EventHandler(this.OnLeaveMemo);
			//
			// EditVollBuchungForm
			//
			this.Controls.Add(this.labelBetrag);
			this.Controls.Add(this.editBetrag);
			this.Controls.Add(this.labelBelegDat);
			this.Controls.Add(this.dateBeleg);
			this.Controls.Add(this.labelBelegNr);
			this.Controls.Add(this.editBelegNumber);
			this.Controls.Add(this.labelFaellig);
			this.Controls.Add(this.dateFaellig);
			this.Controls.Add(this.labelKontoSoll);
			this.Controls.Add(this.editKontoSoll);
			this.Controls.Add(this.labelKontoHaben);
			this.Controls.Add(this.editKontoHaben);
			this.Controls.Add(this.labelTaxPercent);
			this.Controls.Add(this.editTaxPercent);
			this.Controls.Add(this.labelBuchungstext);
			this.Controls.Add(this.editBuchungstext);
			this.Controls.Add(this.labelErlauterung);
			this.Controls.Add(this.editMemo);
			this.Name = "EditVollBuchungForm";
			this.Text = "EditVollBuchungForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
