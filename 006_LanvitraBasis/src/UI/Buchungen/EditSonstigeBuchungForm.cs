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
	/// Entry of other receipts (Sonstige, menu 2/0): receipt number, date, amount, booking text
	/// and an explanation, with the scanned or imported receipt. The accounts are left to the
	/// accountant. The field set follows the user's Sonstige settings (ContextSonstige*,
	/// SkipSonstige*) and the Sonstige templates (amount and text).
	/// </summary>
	public class EditSonstigeBuchungForm : EditBuchungForm
	{
		private System.ComponentModel.IContainer components;
		protected EnterToTabTextBox editBelegNumber;
		protected DateTextBox dateBeleg;
		protected UnitTextBox editBetrag;
		protected SearchTextBox editBuchungstext;
		protected TextBox editMemo;
		protected Label labelBelegNr;
		protected Label labelBelegDat;
		protected Label labelBetrag;
		protected Label labelBuchungstext;
		protected Label labelErlauterung;

		public EditSonstigeBuchungForm()
		{
			using (new WaitCursor())
			{
				InitializeComponent();

				toolTip.SetToolTip(editBetrag, Global.RES("IDS_AMOUNT_TOOLTIP"));
				toolTip.SetToolTip(dateBeleg, Global.RES("IDS_DATE_TOOLTIP"));
				toolTip.SetToolTip(editBelegNumber, Global.RES("IDS_BELEGNUMBER_TOOLTIP"));
				toolTip.SetToolTip(editBuchungstext, Global.RES("IDS_BUCHTEXT_TOOLTIP"));

				Bearbeiter b = AppContext.Context.CurrentBearbeiter;
				editBetrag.EnteringCents = b.ContextEnterAmountInCent;
				editBetrag.WantsDefault = b.ContextSonstigeAmountOptions == 1;
				editBelegNumber.WantsDefault = b.ContextSonstigeBelegNrOptions > 0;
				dateBeleg.WantsDefault = b.ContextSonstigeDateOptions == 1;
				if (AppContext.Context.CurrentPool != null)
				{
					dateBeleg.ReferenceDate = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);
				}
				editBelegNumber.MaxLength = AppContext.Context.AdminOptions.LengthBelegNummer;

				// Skipped fields lose their tab stop so Tab and Enter jump past them.
				editBetrag.TabStop = !b.SkipSonstigeBetrag;
				dateBeleg.TabStop = !b.SkipSonstigeDatum;
				editBelegNumber.TabStop = !b.SkipSonstigeBelegNr;
				editBuchungstext.TabStop = !b.SkipSonstigeBuchungstext;
				editMemo.TabStop = !b.SkipSonstigeErlaeuterung;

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
			return BuchungsType.Sonstige;
		}

		public override void SetStartFocus()
		{
			editBetrag.Focus();
			editBetrag.SelectAll();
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
			if (e.KeyCode == Keys.F2)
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelBetrag = new System.Windows.Forms.Label();
			this.editBetrag = new Lanravan.UI.Controls.UnitTextBox();
			this.labelBelegDat = new System.Windows.Forms.Label();
			this.dateBeleg = new Lanravan.UI.Controls.DateTextBox();
			this.labelBelegNr = new System.Windows.Forms.Label();
			this.editBelegNumber = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelBuchungstext = new System.Windows.Forms.Label();
			this.editBuchungstext = new Lanravan.UI.Controls.SearchTextBox();
			this.labelErlauterung = new System.Windows.Forms.Label();
			this.editMemo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// blockHeader1
			//
			this.blockHeader1.TextRight = "Sonstige Belege";
			//
			// labelBetrag
			//
			this.labelBetrag.AutoSize = true;
			this.labelBetrag.Location = new System.Drawing.Point(4, 34);
			this.labelBetrag.Name = "labelBetrag";
			this.labelBetrag.Size = new System.Drawing.Size(38, 13);
			this.labelBetrag.Text = "&Betrag";
			//
			// editBetrag
			//
			this.editBetrag.AllowNegative = false;
			this.editBetrag.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editBetrag.DecimalSeparator = ",";
			this.editBetrag.EnterIsTab = true;
			this.editBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editBetrag.GroupSeparator = ".";
			this.editBetrag.IsCurrency = true;
			this.editBetrag.Location = new System.Drawing.Point(8, 50);
			this.editBetrag.MaxLength = 20;
			this.editBetrag.Name = "editBetrag";
			this.editBetrag.Round = true;
			this.editBetrag.Size = new System.Drawing.Size(120, 21);
			this.editBetrag.TabIndex = 1;
			this.editBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBetrag.Leave += new System.EventHandler(this.OnLeaveBetrag);
			//
			// labelBelegDat
			//
			this.labelBelegDat.AutoSize = true;
			this.labelBelegDat.Location = new System.Drawing.Point(136, 34);
			this.labelBelegDat.Name = "labelBelegDat";
			this.labelBelegDat.Size = new System.Drawing.Size(66, 13);
			this.labelBelegDat.Text = "Beleg&datum";
			//
			// dateBeleg
			//
			this.dateBeleg.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.dateBeleg.EnterIsTab = true;
			this.dateBeleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.dateBeleg.Location = new System.Drawing.Point(140, 50);
			this.dateBeleg.Name = "dateBeleg";
			this.dateBeleg.Size = new System.Drawing.Size(90, 21);
			this.dateBeleg.TabIndex = 2;
			this.dateBeleg.Leave += new System.EventHandler(this.OnLeaveBelegDate);
			//
			// labelBelegNr
			//
			this.labelBelegNr.AutoSize = true;
			this.labelBelegNr.Location = new System.Drawing.Point(238, 34);
			this.labelBelegNr.Name = "labelBelegNr";
			this.labelBelegNr.Size = new System.Drawing.Size(52, 13);
			this.labelBelegNr.Text = "Beleg-&Nr.";
			//
			// editBelegNumber
			//
			this.editBelegNumber.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editBelegNumber.EnterIsTab = true;
			this.editBelegNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editBelegNumber.Location = new System.Drawing.Point(242, 50);
			this.editBelegNumber.Name = "editBelegNumber";
			this.editBelegNumber.Size = new System.Drawing.Size(120, 21);
			this.editBelegNumber.TabIndex = 3;
			this.editBelegNumber.Leave += new System.EventHandler(this.OnLeaveBelegNummer);
			//
			// labelBuchungstext
			//
			this.labelBuchungstext.AutoSize = true;
			this.labelBuchungstext.Location = new System.Drawing.Point(4, 80);
			this.labelBuchungstext.Name = "labelBuchungstext";
			this.labelBuchungstext.Size = new System.Drawing.Size(72, 13);
			this.labelBuchungstext.Text = "Buchungs&text";
			//
			// editBuchungstext
			//
			this.editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.editBuchungstext.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.editBuchungstext.EnterIsTab = true;
			this.editBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editBuchungstext.Location = new System.Drawing.Point(8, 96);
			this.editBuchungstext.Name = "editBuchungstext";
			this.editBuchungstext.Size = new System.Drawing.Size(522, 21);
			this.editBuchungstext.TabIndex = 4;
			this.editBuchungstext.Leave += new System.EventHandler(this.OnLeaveBuchungstext);
			this.editBuchungstext.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchBuchungstext);
			//
			// labelErlauterung
			//
			this.labelErlauterung.AutoSize = true;
			this.labelErlauterung.Location = new System.Drawing.Point(4, 126);
			this.labelErlauterung.Name = "labelErlauterung";
			this.labelErlauterung.Size = new System.Drawing.Size(64, 13);
			this.labelErlauterung.Text = "&Erläuterung";
			//
			// editMemo
			//
			this.editMemo.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editMemo.Location = new System.Drawing.Point(8, 142);
			this.editMemo.Multiline = true;
			this.editMemo.Name = "editMemo";
			this.editMemo.Size = new System.Drawing.Size(522, 50);
			this.editMemo.TabIndex = 5;
			this.editMemo.Leave += new System.EventHandler(this.OnLeaveMemo);
			//
			// EditSonstigeBuchungForm
			//
			this.Controls.Add(this.labelBetrag);
			this.Controls.Add(this.editBetrag);
			this.Controls.Add(this.labelBelegDat);
			this.Controls.Add(this.dateBeleg);
			this.Controls.Add(this.labelBelegNr);
			this.Controls.Add(this.editBelegNumber);
			this.Controls.Add(this.labelBuchungstext);
			this.Controls.Add(this.editBuchungstext);
			this.Controls.Add(this.labelErlauterung);
			this.Controls.Add(this.editMemo);
			this.Name = "EditSonstigeBuchungForm";
			this.Text = "EditSonstigeBuchungForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
