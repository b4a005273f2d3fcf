/*
 * Lets the user enter an income/expense booking against a financial account they type in, on top
 * of the financial-account booking form. The constructor starts from the interim account held in
 * the database, makes the account field editable, clears and disables the stock field, and finally
 * passes the current booking to OnCurrentBuchungChanged so the fields are filled from it. Each
 * time focus leaves the account field, OnLeaveFinanzkonto checks the number and, if it changed,
 * writes it to the application options and to m_iFinanzkonto, which Save later locks. Save runs
 * its checks in a fixed order and stops at the first one that fails. All context and skip
 * preferences live in EA-specific fields of the current Bearbeiter, and every setter saves that
 * object at once.
 */
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Kassenbuch;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// NEU ab Vers. 5.400.
	/// </summary>
	public class EditEABuchungForm : EditFinanzkontoBuchungForm
	{
		private System.ComponentModel.IContainer components;

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public EditEABuchungForm()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			// Starting account; OnLeaveFinanzkonto may replace it, and Save locks whatever value
			// it holds at that time.
			m_iFinanzkonto = AppContext.Context.DBContext.GetEAInterimsKonto();
			editKonto.Value = null;
			// Unlike the base form, the account can be typed in here, so every time focus leaves
			// the field the Leave handler checks the new value.
			editFinanzkonto.ReadOnly = false;
			editFinanzkonto.Leave += OnLeaveFinanzkonto;

			// Bestandsprüfung klappt hierbei nicht sinnvoll
			editBestand.Enabled = false;
			// The value is cleared as well as disabled, so no stock figure is left showing from an
			// earlier booking.
			editBestand.Value = null;

			// NEU in Vers.1800a
			SetFremdWaehrungButton(AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled);
			// With currency exchange enabled, buttonOP is hidden and taken out of the tab order,
			// so Tab never stops on an invisible button.
			if (AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled)
            {
				buttonOP.Visible = false;
				buttonOP.TabStop = false;
			}

			labelBestand.Visible = false;
			// The label text is fixed here rather than loaded from resources, unlike the tooltip
			// below.
			labelFinanzkonto.Text = "EA-Konto";
			toolTip.SetToolTip(editFinanzkonto, Global.RES("IDS_EA_INTERIMS_KONTO_TOOLTIP"));
			comboKonto.Visible = false;

			// ...via Event handling
			OnCurrentBuchungChanged (this, new BuchungEventArg (AppContext.Context.CurrentBuchung));
		}
		#endregion

		#region Event Handler Methods
		/// <summary>
		/// 	<para>Fired when Control leaves the finanzkonto textbox to speed up data entry.</para>
		/// </summary>
		/// <param name="sender">The object this event is fired upon.</param>
		/// <param name="e">The arguments related to this event.</param>
		public void OnLeaveFinanzkonto(System.Object sender, System.EventArgs e) 
		{
			// The null test runs first, so the cast never sees null; the number must also resolve
			// to an existing Sachkonto, otherwise the warning branch runs.
			if (editFinanzkonto.Value != null && AppContext.Context.DBContext.GetSachkonto((int)editFinanzkonto.Value) != null)
			{
				// Options are only written and saved when the number differs from the stored
				// EAKonto. For example, stored 1200 and typed 1200 writes nothing, while typed
				// 1300 sets both EAKonto and m_iFinanzkonto to 1300 and saves the options.
				if (AppContext.Context.Options.EAKonto != (int)editFinanzkonto.Value)
				{
					AppContext.Context.Options.EAKonto = (int)editFinanzkonto.Value;
					m_iFinanzkonto = (int)editFinanzkonto.Value;
					AppContext.Context.Options.SaveApplicationOptions();
				}
			}
			else
			{
				// After the warning the text is selected and focused again, so the next keystroke
				// replaces the rejected number.
				MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_EAKONTO"), Global.RES("IDS_WARNING"),
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				editFinanzkonto.SelectAll();
				editFinanzkonto.Focus();
			}
		}
		#endregion

		#region Implement Buchung Abstract and Virtual Functions
		/// <summary>
		/// Cost-centre shares are not carried across a currency conversion, so an existing
		/// distribution is cleared and the cost-centre dialog is reopened through a simulated
		/// button click. Bookings without cost centres are left as they are.
		/// </summary>
		public override void ResetKSKSTafterFremdwährung()
        {
			if (AppContext.Context.CurrentBuchung.HasKS())
            {
				// FW kann auf EURO umgerechnet werden, KS pauschal löschen, da keine 1:1 Beziehung
				AppContext.Context.CurrentBuchung.ResetKSKT();
				// ... und neu aufsetzen
				buttonKS.PerformClick();
			}
		}

		protected override BuchungsType GetBuchungsType() => BuchungsType.EinnahmeAusgabe;

		/// <summary>
		/// The getters read the EA-specific preference fields straight from the current Bearbeiter,
		/// so each call returns the latest value.
		/// </summary>
		protected override int GetContextBelegNrOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextEABelegNrOptions;
		}

		protected override int GetContextKontoOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextEAKontoOptions;
		}

		protected override int GetContextAmountOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextEAAmountOptions;
		}

		protected override int GetContextDateOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextEADateOptions;
		}

		protected override bool GetContextCheckDuplicates()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextEACheckDuplicates;
		}

		/// <summary>
		/// Each setter changes one field and then saves the whole Bearbeiter, so every change is
		/// written to the database at once.
		/// </summary>
		protected override void SetContextKontoOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextEAKontoOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextDateOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextEADateOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextAmountOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextEAAmountOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextBelegNrOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextEABelegNrOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextCheckDuplicates(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextEACheckDuplicates = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		/// <summary>
		/// Skip flags are read from the EA-specific fields of the same Bearbeiter object as the
		/// context options.
		/// </summary>
		protected override bool GetSkipZugang()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEAZugang;
		}

		protected override bool GetSkipAbgang()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEAAbgang;
		}

		protected override bool GetSkipDatum()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEADatum;
		}

		protected override bool GetSkipBelegNr()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEABelegNr;
		}

		protected override bool GetSkipKonto()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEAKonto;
		}

		protected override bool GetSkipSteuerProzent()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEASteuerProzent;
		}

		protected override bool GetSkipSteuer()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEASteuer;
		}

		protected override bool GetSkipBuchungstext()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEABuchungstext;
		}

		protected override bool GetSkipErlaeuterung()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipEAErlaeuterung;
		}

		/// <summary>
		/// As with the context setters, each skip setter saves the Bearbeiter right after it
		/// changes the field.
		/// </summary>
		protected override void SetSkipZugang(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEAZugang = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipAbgang(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEAAbgang = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void  SetSkipDatum(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEADatum = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipBelegNr(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEABelegNr = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipKonto(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEAKonto = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipSteuerProzent(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEASteuerProzent = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipSteuer(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEASteuer = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipBuchungstext(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEABuchungstext = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipErlaeuterung(bool value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipEAErlaeuterung = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}
		/// <summary>
		/// Returns false and leaves the form open at the first failed check; only a booking that
		/// passes every check is saved.
		/// </summary>
		protected override bool Save() 
		{
			// The account tooltip is hidden first, so it is not left showing over a warning box.
			toolTipKonto.Hide(this); 
			// Rejects a null account and any value up to and including 1000. For example, 1000
			// fails here and 1001 passes on to the next check.
			if (editFinanzkonto.Value == null || editFinanzkonto.Value <= 1000)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_EAKONTO"), Global.RES("IDS_WARNING"),
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				editFinanzkonto.SelectAll();
				editFinanzkonto.Focus();
				return false;
			}

			// The duplicate check only runs when the user's EA option is on; if it fails, focus
			// goes to the document-number field.
			if (GetContextCheckDuplicates() && !CheckForDuplicates())
			{
				editBelegNumber.SelectAll();
				editBelegNumber.Focus();
				return false;
			}

			// Wenn KST fehlen & Warnung aktiv & Dialog noch nicht gezeigt...
			if (AppContext.Context.Options.WarnMissingKSKT && buttonKS.Enabled && !AppContext.Context.CurrentBuchung.KSKTVerteilungHinterlegt() && 
				MessageBoxEx.Show(this, Global.RES("IDS_NO_KS_KT_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				// Reached only when the warning option is on, buttonKS is enabled, no cost-centre
				// distribution is stored, and the user answers No. The dialog opens, and the save
				// is abandoned until Save is pressed again.
				buttonKS.PerformClick();
				buttonSave.Focus();
				return false;
			}

			// registered to be thrown
			try
			{
				// The steps run in order, and an InputException from any of them skips the rest.
				// The account is then not locked and the dialog flag is not reset.
				SetBuchungsType();
				AppContext.Context.SaveCurrentBuchung();
				AppContext.Context.LockKonto(m_iFinanzkonto);
				// The flag is reset only after a successful save, so the next booking starts
				// without a record that the dialog was shown.
				m_bKsKtDialogAlreadyShown = false;
			}
			catch (InputException)
			{
				//Feldeingabe muss korrigiert werden
				return false;
			}
			return true;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Benutzte Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			// components is only disposed on an explicit Dispose call, not when the finalizer
			// runs; the base class then releases its own resources.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Code generated by the Windows Form Designer
		/// <summary>
		/// Changes the header text and form title from those of the base form; the editable account
		/// field and the hidden controls are set up in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			// 
			// blockHeader1
			// 
			this.blockHeader1.TextRight = "Einnahme/Ausgabe-Überschussrechnung";
			this.components = new System.ComponentModel.Container();
            // 
            // EditEABuchungForm
            // 
            this.Text = "EditEABuchungForm";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		#endregion
	}
}
