/*
 * Provides the shared entry form for bookings against one financial account. It mirrors
 * AppContext.Context.CurrentBuchung into fields for incoming and outgoing amount, date, document
 * number, counter account, tax rate, tax amount, booking text and memo. When a field is left, its
 * value is written back into the booking's position-0 movements. Most Leave handlers follow one
 * pattern: pop the status text, stop on a read-only field or a missing booking, compare with the
 * booking, write, call SetBuchungsType and set CurrentBuchungChanged so CanClose sees unsaved
 * edits. ReloadCurrentBuchung runs when the context switches bookings; for unsaved new bookings it
 * carries values over from the previous booking of the same type, following per-editor options
 * that derived forms store through the abstract Get/Set pairs. Save, split, cost centres,
 * open-item matching, templates and document carry-over all route back through the same Leave
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Lanravan.UI;
using Lanravan.UI.EventArgs;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Datenbank;
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Sonstige;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Abstract base of the financial-account booking windows. Derived forms set m_iFinanzkonto,
	/// may override GetBuchungsType, and decide where the carry-over options and skip flags are
	/// stored. Everything else, from field syncing to saving, lives here.
	/// </summary>
	public abstract class EditFinanzkontoBuchungForm : EditBuchungForm
	{

		
		// liste mit den verfuegbaren Templates
		protected LinkedList<Template> m_hTemplatesList = null;


		// die Kontonummer des zu bearbeitenden Finanzkontos
		protected int m_iFinanzkonto;
		// der Kassenbestand beim aktuellen Bearbeiten innerhalb des aktuellen Kassenpools
		// ist immer der Bestand vor der aktuellen Buchung
		// wird nach dem Laden der Buchung gesetzt
		protected decimal m_decBestand;

		// beim ersten verlassen eines Kontofeldes mit einem Konto für das Lohn oder Vorsteuerschlüssel hinterlegt sind
		// muss exakt einmal der Dialog für diese Verteilungen gezeigt werden
		// wird der Dialog gezeigt auch wenn das Konto nicht mehr korrekt gesetzt ist, wird die interne
		// variable auf true gesetzt
		// aus diesem Grund bitte das Flag im Konstruktor auf false initialisieren
		protected bool m_bKsKtDialogAlreadyShown;
		// Soll ein Beleg bzw Nebendokument geschleppt werden?
		protected bool m_bSchleppeNebendokument;

		// Hilfsklasse für das steuerentlastende Paket aufgrund von Corona
		SteuerUmschaltCoronaButton sul;

		/// <summary>
		/// Pflichtvariable für den WinForm - Designer.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// label6 to label9 are one pixel high and coloured, so they only draw horizontal divider
		/// lines between the field rows.
		/// </summary>
		protected System.Windows.Forms.Label label9;
		protected System.Windows.Forms.Label label7;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Label labelKonto;
		protected System.Windows.Forms.TextBox editMemo;
		protected System.Windows.Forms.Label labelErlauterung;
		/// <summary>
		/// Tax amount. The designer makes it read-only, and its Enter handler moves focus to the
		/// booking text, so its value comes from the movement's computed SteuerBetrag rather than
		/// from typing.
		/// </summary>
		protected Lanravan.UI.Controls.UnitTextBox editTax;
		/// <summary>
		/// Read-only display of m_iFinanzkonto. ReloadCurrentBuchung fills it, and ApplyTemplate
		/// reads it for the %Finanzkonto% and %FinanzkontoName% placeholders.
		/// </summary>
		protected SearchKontoTextBox editFinanzkonto;
		/// <summary>
		/// Tax rate in percent, also read-only in the designer. It is filled from the counter
		/// account's default rate in OnLeaveKonto or picked from a list in OnEnterTax.
		/// OnLeaveTaxPercent copies it into the counter movement's USt.
		/// </summary>
		protected Lanravan.UI.Controls.UnitTextBox editTaxPercent;
		/// <summary>
		/// Counter account number. It may be a general-ledger account, a debtor or a creditor;
		/// OnLeaveKonto and ReloadCurrentBuchung tell them apart by database lookup.
		/// </summary>
		protected SearchKontoTextBox editKonto;
		protected SearchTextBox editBuchungstext;
		protected System.Windows.Forms.Label labelBuchungstext;
		protected System.Windows.Forms.Label labelFinanzkonto;
		protected SearchTextBox editBelegNumber;
		protected DateTextBox dateBeleg;
		protected System.Windows.Forms.Label labelBelegDat;
		/// <summary>
		/// Incoming amount. Zugang and Abgang exclude each other: one is disabled as soon as the
		/// other holds a value. The filled field decides on which side the financial account is
		/// posted.
		/// </summary>
		protected UnitTextBox editZugang;
		protected UnitTextBox editAbgang;
		/// <summary>
		/// Read-only balance display: m_decBestand plus Zugang or minus Abgang, recomputed after
		/// each amount change.
		/// </summary>
		protected UnitTextBox editBestand;
		protected System.Windows.Forms.ContextMenuStrip contextMenuErlaeuterung;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSkipErlaeuterung;
		protected System.Windows.Forms.ContextMenuStrip contextMenuTaxPercent;
		protected System.Windows.Forms.ToolStripMenuItem menuItemKommaautomatikTaxPercent;
		protected System.Windows.Forms.ContextMenuStrip contextMenuKonto;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultKonto;
		protected System.Windows.Forms.ToolStripMenuItem menuItemAlwaysInSearchModeKonto;
		protected System.Windows.Forms.ContextMenuStrip contextMenuBeleg;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultBeleg1;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultBeleg2;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultBeleg3;
		protected System.Windows.Forms.ContextMenuStrip contextMenuDatum;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultDatum;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseNowDatum;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		protected System.Windows.Forms.ToolStripMenuItem menuItemPeriodeOnlyDatum;
		protected System.Windows.Forms.ToolStripMenuItem menuItemToPeriodeOnlyDatum;
		/// <summary>
		/// Shared by editZugang and editAbgang. Its handlers therefore read SourceControl to learn
		/// which of the two fields the menu was opened on.
		/// </summary>
		protected System.Windows.Forms.ContextMenuStrip contextMenuBetrag;
		protected System.Windows.Forms.ToolStripMenuItem menuItemKommaautomatikBetrag;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultBetrag;
		protected EnterToTabComboBox comboKonto;
		/// <summary>
		/// Cost-centre button. Its Enabled state also stands for "the counter account carries cost
		/// centres", which ShowKsKtDialog and Save both read.
		/// </summary>
		protected Button buttonKS;
		/// <summary>
		/// Enabled only while one of the two amount fields holds a value.
		/// </summary>
		protected Button buttonSplit;
		protected ContextMenuStrip contextMenuTax;
		protected System.Windows.Forms.ToolStripMenuItem menuItemKommaautomatikTax;
		protected System.Windows.Forms.ContextMenuStrip contextMenuSplit;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSplitthinweis;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		protected System.Windows.Forms.ToolStripMenuItem menuItemCheckDuplicates;
		/// <summary>
		/// Balloon tooltip that shows the counter account's name or address. The constructor
		/// replaces it with the form's general toolTip when the editor has tooltips switched on.
		/// </summary>
		protected System.Windows.Forms.ToolTip toolTipKonto;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorKonto;
		protected System.Windows.Forms.ToolStripMenuItem menuItemEditKonto;
		protected ContextMenuStrip contextMenuImport;
		protected System.Windows.Forms.ToolStripMenuItem menuItemImportBeleg;
		protected System.Windows.Forms.ToolStripMenuItem menuItemImportNebendok;
		protected ToolStripMenuItem menuItemNotiz;
		protected ToolStripMenuItem menuItemWarnung;
		protected ToolStripMenuItem menuItemSteuerwarnung;
		protected ToolStripSeparator toolStripSeparator2;
		protected ToolStripMenuItem menuItemSearchOP;
		protected ToolStripSeparator toolStripSeparator4;
		private ContextMenuStrip contextMenuBuchungstext;
		private ToolStripMenuItem menuItemPerskontoName;
		private ToolStripMenuItem menuItemFileNameImport;
		private ToolStripMenuItem menuItemCopyBeleg;
		protected ToolStripSeparator toolStripSeparator5;
		/// <summary>
		/// Starts open-item matching. EnableAll enables it only when the editor holds the customer
		/// or supplier open-item right.
		/// </summary>
		protected Button buttonOP;
        protected Label labelZugang;
        protected Label labelAbgang;
        protected Label labelBelegNr;
        protected Label labelBestand;
        protected Label labelSteuer;
        protected Label labelSteuerSatz;

		// im context menu bei boolean Einstellungen
		protected ToolStripSeparator toolStripSeparator11;
		/// <summary>
		/// Each "Feld überspringen" item below is handled by OnFeldUeberspringenChanged, which
		/// finds its field through the menu's SourceControl.
		/// </summary>
		protected ToolStripMenuItem menuItemSkipTax;
		protected ToolStripSeparator toolStripSeparator7;
		protected ToolStripMenuItem menuItemSkipTaxPercent;
		protected ToolStripSeparator toolStripSeparator10;
		protected ToolStripMenuItem menuItemSkipKonto;
		protected ToolStripSeparator toolStripSeparator12;
		protected ToolStripMenuItem menuItemSkipBuchungstext;
		protected ToolStripSeparator toolStripSeparator8;
		protected ToolStripMenuItem menuItemSkipBelegNr;
		protected ToolStripSeparator toolStripSeparator9;
		protected ToolStripMenuItem menuItemSkipDatum;
		protected ToolStripSeparator toolStripSeparator6;
		protected ToolStripMenuItem menuItemSkipBetrag;
		private ToolStripMenuItem menuItemAutoFill;
		private ToolStripMenuItem menuItemUndoAutoFill;
		protected ToolStripSeparator toolStripSeparator13;


		#region properties bei enableContextMethode von Context aus Performance gründen

		/// <summary>
		/// Carry-over mode codes, as read in ReloadCurrentBuchung and the menu handlers. BelegNr: 0
		/// off, 1 copy the previous number, 2 copy and increment, 3 copy and decrement. Konto: 1
		/// copy the previous counter account. Amount: 1 copy the previous amount. Date: 1 copy the
		/// previous date, 2 use today.
		/// </summary>
		protected abstract int GetContextBelegNrOptions();
		protected abstract int GetContextKontoOptions();
		protected abstract int GetContextAmountOptions();
		protected abstract int GetContextDateOptions();
		/// <summary>
		/// When true, Save runs CheckForDuplicates first and stops if the user declines to
		/// continue.
		/// </summary>
		protected abstract bool GetContextCheckDuplicates();

		/// <summary>
		/// The setters store the mode chosen in a context menu. The calling handler applies the
		/// matching WantsDefault state to the field itself, right after the call.
		/// </summary>
		protected abstract void SetContextKontoOptions(int value);
		protected abstract void SetContextDateOptions(int value);
		protected abstract void SetContextAmountOptions(int value);
		protected abstract void SetContextBelegNrOptions(int value);
		protected abstract void SetContextCheckDuplicates(bool value);


		// bool properties de enableContext in der Bearbeiter Klasse...
		protected abstract bool GetSkipZugang();
		/// <summary>
		/// Skip flags: true means the field's TabStop is off, so Tab passes over it. The
		/// constructor applies them, and ApplyTemplate does not focus skipped fields.
		/// </summary>
		protected abstract bool GetSkipAbgang();
		protected abstract bool GetSkipDatum();
		protected abstract bool GetSkipBelegNr();
		protected abstract bool GetSkipKonto();
		protected abstract bool GetSkipSteuerProzent();
		protected abstract bool GetSkipSteuer();
		protected abstract bool GetSkipBuchungstext();
		protected abstract bool GetSkipErlaeuterung();


		// setter Methoden
		protected abstract void SetSkipZugang(bool value);
		/// <summary>
		/// Called from OnFeldUeberspringenChanged after it has already switched the control's
		/// TabStop.
		/// </summary>
		protected abstract void SetSkipAbgang(bool value);
		protected abstract void SetSkipDatum(bool value);
		protected abstract void SetSkipBelegNr(bool value);
		protected abstract void SetSkipKonto(bool value);
		protected abstract void SetSkipSteuerProzent(bool value);
		protected abstract void SetSkipSteuer(bool value);
		protected abstract void SetSkipBuchungstext(bool value);
		protected abstract void SetSkipErlaeuterung(bool value);

		#endregion

		/// <summary>
		/// Builds the designer controls. Outside design mode it then wires the form to the shared
		/// AppContext.Context, sizes and defaults every field from the current editor's settings,
		/// and loads the current booking.
		/// </summary>
		public EditFinanzkontoBuchungForm()
		{
			// The using block keeps the wait cursor for the whole setup and restores it on exit,
			// including the early design-mode return.
			using (new WaitCursor())
			{
				// Dieser Aufruf ist für den Designer erforderlich.
				InitializeComponent();


				// Beim Verwenden der EditBuchungForm im Designer wird sonst AppContext.Context.CurrentBuchung aufgerufen, welcher Null wird.
				if (this.IsInDesignMode())
					return;

				// von allen besonderen Konten kann geschleppt werden
				m_bSchleppeNebendokument = true;

				// Caps the booking text at the admin-configured length. ApplyTemplate truncates to
				// the same limit after expanding placeholders.
				editBuchungstext.MaxLength = AppContext.Context.AdminOptions.LengthBuchText;

				// in der Schweiz steht statt Cent der Rappen als Währungsbezeichnung
				if (AppContext.Context.FibuIsCH())
				{
					menuItemKommaautomatikTax.Text = "Eingabe in &Rappen";
					menuItemKommaautomatikTaxPercent.Text =  "Eingabe in &Rappen";
					menuItemKommaautomatikBetrag.Text = "Eingabe in &Rappen";
				}

				// Starts with no financial account shown; ReloadCurrentBuchung writes
				// m_iFinanzkonto here once it is set.
				editFinanzkonto.Value = null;
  
				// tooltips
				toolTip.SetToolTip(editZugang, Global.RES("IDS_ZUGANG_TOOLTIP"));
				toolTip.SetToolTip(editAbgang, Global.RES("IDS_ABGANG_TOOLTIP"));
				toolTip.SetToolTip(dateBeleg, Global.RES("IDS_DATE_TOOLTIP"));
				toolTip.SetToolTip(editBelegNumber, Global.RES("IDS_BELEGNUMBER_TOOLTIP"));
				toolTip.SetToolTip(editKonto, Global.RES("IDS_CONTRA_ACCOUNT_TOOLTIP"));
				toolTip.SetToolTip(editTaxPercent, Global.RES("IDS_TAX_PERCENT_TOOLTIP"));
				toolTip.SetToolTip(editTax, Global.RES("IDS_TAX_TOOLTIP"));
				toolTip.SetToolTip(buttonSplit, Global.RES("IDS_SPLIT_TOOLTIP"));
				toolTip.SetToolTip(buttonOP, Global.RES("IDS_BUTTON_OP_TOOLTIP"));
				toolTip.SetToolTip(buttonKS, Global.RES("IDS_KS_TOOLTIP"));
				toolTip.SetToolTip(editBuchungstext, Global.RES("IDS_BUCHTEXT_TOOLTIP"));

				// Tooltip merken zum Gebrauch beim Gehen in die Texteingabe
				if (AppContext.Context.CurrentBearbeiter.OptionShowTooltips)
					toolTipKonto = toolTip;

  
		
		
				// Lets a failed save put focus on the offending field through OnInputError.
				// Dispose removes this handler again.
				AppContext.Context.OnInputError += new InputErrorEventHandler(OnInputError);
				buttonTemplates.Click += new System.EventHandler(OnTemplates);
				// Loads the templates now, so the booking-text autocomplete list exists before the
				// first keystroke.
				LoadTemplates();

				// set entering context stuff
				Bearbeiter b = AppContext.Context.CurrentBearbeiter;

				// bei enablecontext 'this'-Methode wird von Bearbeiter die Performanceorientierte property getContextMethode aufgerufen
				editZugang.EnteringCents = b.ContextEnterAmountInCent;
				// WantsDefault mirrors the carry-over mode, so the amount fields act as defaulted
				// fields only while amount copying (mode 1) is on.
				editZugang.WantsDefault = GetContextAmountOptions() == 1;
				editAbgang.EnteringCents = b.ContextEnterAmountInCent;
				editAbgang.WantsDefault = GetContextAmountOptions() == 1;

				editBelegNumber.WantsDefault = GetContextBelegNrOptions() > 0;

				// CurrentPool.Monat packs year * 100 + month. Division by 100 gives the year and
				// the remainder gives the month; the first day of that month becomes the date
				// box's reference date.
				dateBeleg.ReferenceDate = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);
				// Mode 1 marks the date as defaulted (copied later in ReloadCurrentBuchung). Mode
				// 2 stamps today immediately. Any other value switches defaulting off.
				if (GetContextDateOptions() == 1)
					dateBeleg.WantsDefault = true;
				else if (GetContextDateOptions() == 2)
				{
					dateBeleg.WantsDefault = false;
					dateBeleg.Value = DateTime.Now;
					// manuell das change event aufrufen, da sonst bei einem fehlerhaften eingabeversuch das datum nicht
					// geaendert wird
					OnLeaveBelegDate(this, System.EventArgs.Empty);
				}
				else
					dateBeleg.WantsDefault = false;

				editKonto.AlwaysInSearchMode = b.ContextAlwaysInSearchMode;
				// Any non-zero Konto mode marks the field as defaulted. Only mode 1 actually
				// copies a value, in ReloadCurrentBuchung.
				editKonto.WantsDefault = GetContextKontoOptions() > 0;

				editTax.EnteringCents = b.ContextEnterAmountInCent;
				editTaxPercent.EnteringCents = b.ContextEnterPercentInCent;

				editMemo.TabStop = !GetSkipErlaeuterung();

				// Clears the change flag so nothing done during setup counts as an unsaved edit
				// when CanClose checks it.
				AppContext.Context.CurrentBuchungChanged = false;


				// The rate-switch button is created only for German books and only for pool months
				// inside a fixed window. Otherwise sul stays null, and every later use tests for
				// null.
				if (AppContext.Context.FibuIsDE())
				{
					// https://www.zoll.de/DE/Fachthemen/Steuern/Umsatzsteuer/Corona-Sondererlasse-Umsatzsteuer-Einzelhandel/corona-sondererlasse-umsatzsteuer-einzelhandel_node.html
					// Senkung der Umsatzsteuersätze vom 1. Juli 2020 bis 31. Dezember 2020, die Umschaltung wird bis einschließlich Januar 2021 angeboten

					if ((AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 && AppContext.Context.CurrentPool.PoolMonth <= 12) ||
						(AppContext.Context.CurrentPool.PoolYear == 2021 && AppContext.Context.CurrentPool.PoolMonth == 1))
					{
						// The button is attached to editTaxPercent and first initialised without
						// account or date. Its Click re-derives the rate through
						// ChangeTaxCoronaPaket.
						sul = new SteuerUmschaltCoronaButton(editTaxPercent, true);
						sul.UseUmschaltButton(null, null);
						sul.Click += ChangeTaxCoronaPaket;
					}

				}

				// prepare events
				AppContext.Context.OnBuchungSaved+=new BuchungSavedEventHandler(OnBuchungSaved);
				AppContext.Context.OnBuchungReloaded+=new BuchungSavedEventHandler(OnBuchungReloaded);
				AppContext.Context.OnCurrentBuchungChanged+=new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
				// A current booking of another, known type is replaced by the last open booking.
				// In every other case the handler is called directly, so the fields load the
				// current booking.
				if (AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.Type != GetBuchungsType() && AppContext.Context.CurrentBuchung.Type != BuchungsType.Unknown)
					AppContext.Context.CurrentBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				else
					OnCurrentBuchungChanged(this, new Lanvitra.Basis.EventArgs.BuchungEventArg(AppContext.Context.CurrentBuchung));

				// The counter field follows the chart of accounts' personal-account length; the
				// financial account field follows the general-ledger length.
				editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
				editFinanzkonto.MaxLength = AppContext.Context.KtoRahmen.m_iSachkontoLength;

				editBelegNumber.MaxLength = AppContext.Context.AdminOptions.LengthBelegNummer;

				// setze die TabStops
				// tab appearance
				editZugang.TabStop = !GetSkipZugang();
				editAbgang.TabStop = !GetSkipAbgang();
				dateBeleg.TabStop = !GetSkipDatum();
				editBelegNumber.TabStop = !GetSkipBelegNr();
				editKonto.TabStop = !GetSkipKonto();
				editTaxPercent.TabStop = !GetSkipSteuerProzent();
				editTax.TabStop = !GetSkipSteuer();
				editBuchungstext.TabStop = !GetSkipBuchungstext();
				editMemo.TabStop = !GetSkipErlaeuterung();
			}
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer components. It then detaches every handler this form attached
			// to the long-lived context and to the current booking, so neither keeps calling into
			// a disposed form.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}

			if (m_hCurrentBuchung != null)
			{
				// im MainMenue wird die aktuelle Buchung irgendwann gesetzt, was den Handler aktiviert
				// das muss spaetestens hier wieder deaktiviert werden
				m_hCurrentBuchung.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnPropertyOfBuchungChanged);
			}

			// Removing with a newly created delegate works because delegates compare equal when
			// target and method match.
			AppContext.Context.OnBuchungSaved-=new BuchungSavedEventHandler(OnBuchungSaved);
			AppContext.Context.OnBuchungReloaded-=new BuchungSavedEventHandler(OnBuchungReloaded);
			AppContext.Context.OnInputError -= new InputErrorEventHandler(OnInputError);
			AppContext.Context.OnCurrentBuchungChanged-=new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			// normal stuff...
			base.Dispose( disposing );
		}



		/// <summary>
		/// Entry always starts at the document date, with its text selected so it can be overtyped.
		/// </summary>
		public override void SetStartFocus()
		{
			dateBeleg.Focus();
			dateBeleg.SelectAll();
		}
		/// <summary>
		/// Default type Kassenbuch. GetMyLastBuchung, templates, auto-fill, split and
		/// ReloadCurrentBuchung all filter bookings by this value.
		/// </summary>
		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.Kassenbuch;
		}

		// Fenster kann geschlossen werden und rueckgabe gibt auskunft ob gespeichert wurde und FALSE gibt zurueck, dass gespeichert wurde
		// Dial soll danach beendet werden.
		public override bool CanClose()
		{
			// Returns true when the window may close. Moving focus to buttonSave first makes the
			// focused field's Leave handler write its pending input, so CurrentBuchungChanged is
			// current before it is checked.
			buttonSave.Focus();
			// an diesem Wert ist zu erkennen, ob sich in Zwischenzeit was geändert hat
			// und somit ein späteres Reloaden der Buchung sinnvoll ist
			if (AppContext.Context.CurrentBuchungChanged)
			{
				// Yes saves and keeps the window open if saving fails. No reloads the booking,
				// which discards the edits. Cancel keeps the window open.
				DialogResult bChanges = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"), Global.RES("IDS_SAVE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (bChanges == DialogResult.Yes)
				{
					try
					{
						if (!Save())
							return false; // bei no datum etc...
					}
					catch (InputException)
					{
						return false; // bei no datum etc...
					}
				}
				if (bChanges == DialogResult.No)
					AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
				if (bChanges == DialogResult.Cancel)
					return false;
			}
			else
			{
				// if a Buchung is open, it is most likely that is still in a weird state due to ScanFinished-Event
				// unless, the Buchung is really ready to go...
				if (AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.ID == -1)
				{
					// An unsaved new booking without edits is reloaded, and its secondary
					// documents are dropped, so carried-over documents do not stay attached.
					AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
					AppContext.Context.CurrentBuchung.RemoveNebenBelege();
				}

			}

			return true;
		}


		
		/// <summary>
		/// Shortcuts: Ctrl+F2 jumps to the booking text; F2 opens templates except inside the
		/// counter field; F3 starts open-item search; F5 opens the split dialog. The Ctrl+F2 test
		/// must come first, because plain F2 has the same KeyCode.
		/// </summary>
		public override void OnKeyDownParent(object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent (sender, e);

			// haben die keyDownEvents vorrang davor, irgendwelche kb-shortcuts vom controller abzufangen?
			if (e.Control && e.KeyCode == Keys.F2)	
			{
				// Buchungstext: scanned Dokument als Default - Buchungstext Methode
				editBuchungstext.Focus();					
				return;
			}
			if (e.KeyCode == Keys.F2 && ActiveControl != editKonto)	
			{
				// Templates
				buttonTemplates.PerformClick();					
				e.Handled = true;
				return;
			}
			else if (e.KeyCode == Keys.F3)			
			{
				// F3 works when the OP button is visible, or when it is hidden and currency
				// exchange is enabled. In the hidden case SearchOP is called directly instead of
				// clicking the invisible button. The button must be enabled in both cases.
				if (buttonOP.Visible || (AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled && !buttonOP.Visible))
				{
					if (buttonOP.Enabled)
					{
						if (AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled && !buttonOP.Visible)
							SearchOP();
						else
							buttonOP.PerformClick();
						e.Handled = true;
						return;
					}
				}
			}
			else if (e.KeyCode == Keys.F5)			
			{
				buttonSplit.PerformClick();
			}
		}


		public void OnSearchOP(object sender, System.EventArgs e)
		{
			SearchOP();
		}

		/// <summary>
		/// Enter in an empty memo is swallowed and moves focus to the scan button. With text
		/// present, Enter reaches the multiline box and inserts a line break.
		/// </summary>
		protected void OnKeyDownMemo(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// nach enter ohne gueltigen input beim memo gehe zum naechsten Textfeld
			if (e.KeyCode == Keys.Return) 
			{
				if (editMemo.Text.Length == 0)
				{		
					e.Handled = true;
					buttonScan.Focus();
				}
			}
		}

		/// <summary>
		/// GetMyLastBuchung holt aus der LinkedList der OpenBuchungen die letzte Buchung des passenden Typs
		/// </summary>
		/// <returns></returns>
		protected override Buchung GetMyLastBuchung()
		{
			// Walks OpenBuchungen backwards from the newest entry. It returns the first booking
			// that has this form's type and an ID other than -1, so the unsaved booking being
			// edited is passed over. For bank forms, the booking's Soll or Haben account must also
			// equal AppContext.Context.CurrentBankKonto. Returns null for a missing or empty list,
			// or when nothing qualifies.
			if ((AppContext.Context.OpenBuchungen == null) || (AppContext.Context.OpenBuchungen.Count == 0))
				return null;
			LinkedListNode<Buchung> hCurrentNode = AppContext.Context.OpenBuchungen.Last;

			while ((hCurrentNode != null) && ((hCurrentNode.Value.Type != this.GetBuchungsType()) || (hCurrentNode.Value.ID == -1)
				|| (this.GetBuchungsType() == BuchungsType.Bank && ((!hCurrentNode.Value.GetKontoHaben().HasValue
				|| hCurrentNode.Value.GetKontoHaben().Value != AppContext.Context.CurrentBankKonto) && (!hCurrentNode.Value.GetKontoSoll().HasValue|| hCurrentNode.Value.GetKontoSoll().Value != AppContext.Context.CurrentBankKonto)))))
				hCurrentNode = hCurrentNode.Previous;
			if (hCurrentNode == null)
				return null;
			else
				return hCurrentNode.Value;
		}



		/// <summary>
		/// Import dient zum Importieren einer Datei in die Buchung.
		/// Es wird ein OpenDialog geöffnet.
		/// </summary>
		protected override void Import()
		{
			// rufe base auf, da der file Import identisch ist
			base.Import();

			// After the shared file import, the imported file names become the booking text, but
			// only when the editor has this option on and the text is still empty.
			// OnLeaveBuchungstext then writes the text into the booking.
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			if( b.ContextBuchTextImportFile && string.IsNullOrEmpty(editBuchungstext.Text))
			{
				// mit dem dateiNamen anspringenlassen
				editBuchungstext.Text = this.m_strImportedFileNames;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}

			this.Focus();
			dateBeleg.Focus();
			dateBeleg.SelectAll();
		}

		/// <summary>
		/// Copies only the value of the focused field from the last saved booking of this type.
		/// Without such a booking nothing happens.
		/// </summary>
		protected override void QuickSchleppen()
		{
			Buchung hBuchung = GetMyLastBuchung();
			if (hBuchung == null)
				return;

			// in welchem Textfeld sich der Focus befindet?
			if (this.ActiveControl == editZugang)
			{
				editZugang.Value = hBuchung.Betrag;
			}
			else if (this.ActiveControl == editAbgang)
			{
				editAbgang.Value = hBuchung.Betrag;
			}
			else if (this.ActiveControl == editBelegNumber)			
				editBelegNumber.Text = hBuchung.BelegNummer;			
			else if (this.ActiveControl == editTax)
				editTax.Value = hBuchung.SteuerBetrag;
			else if (this.ActiveControl == editTaxPercent)
				editTaxPercent.Value = hBuchung.Steuer;
			else if (this.ActiveControl == dateBeleg)
				dateBeleg.Value = hBuchung.Datum;
			else if (this.ActiveControl == editKonto)
			{
				// The previous booking's other side is taken. If its Haben account was this
				// financial account, its Soll account is the counter account; otherwise its Haben
				// account is used.
				if (hBuchung.HabenKonto != null)
					if (hBuchung.HabenKonto == this.m_iFinanzkonto)
					{
						editKonto.Value = hBuchung.SollKonto;
						return;
					}
				editKonto.Value = hBuchung.HabenKonto;
			}
			else if (this.ActiveControl == editBuchungstext)
			{
				// An empty text field takes the previous text. A filled one gets a '*' inserted at
				// the caret, and the caret is moved one position to the right so it sits after the
				// new character.
				if (editBuchungstext.Text == "")
					editBuchungstext.Text = hBuchung.Buchungstext;
				else
				{
					int iSelectionStart = editBuchungstext.SelectionStart;
					editBuchungstext.Text = editBuchungstext.Text.Insert(editBuchungstext.SelectionStart, "*");
					editBuchungstext.SelectionStart = iSelectionStart + 1;
				}
			}
			else if (this.ActiveControl == editMemo)
			{
				if (editMemo.Text == "")
					editMemo.Text = hBuchung.Memo;
				else
				{
					int iSelectionStart = editMemo.SelectionStart;
					editMemo.Text = editMemo.Text.Insert(editMemo.SelectionStart, "*");
					editMemo.SelectionStart = iSelectionStart + 1;
				}
			}			
		}

		// hacky schleppfunktion in textfeldern
		protected override void IncreaseValue(KeyPressEventArgs e)
		{
			// Only the document-number field reacts. Its text is stepped with
			// UtilCol.IncreaseString and committed at once, and the keypress is marked handled so
			// the typed character is not inserted.
			if (this.ActiveControl == editBelegNumber)
			{
				editBelegNumber.Text = UtilCol.IncreaseString(editBelegNumber.Text);
				// aufruf der on_leave methode, die den betrag im dataset speichert...
				OnLeaveBelegNummer(editBelegNumber, System.EventArgs.Empty);
				e.Handled = true;
			}
		}

		#region On Event Methoden


		/// <summary>
		/// Re-targets the form whenever the context's current booking changes. It reads
		/// AppContext.Context.CurrentBuchung instead of the event argument, and returns after
		/// detaching from the old booking when there is no new one.
		/// </summary>
		protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{

			if (this.m_hCurrentBuchung != null)
			{
				// bei der 2 und jeder weiteren buchung
				// vom letzten m_hCurrentBuchung muss der entsprechende EventHandler entfernt werden
				// sonst wuerde er befeuert aber ggf wuerde die Buchung nicht innerhalb eines using Blocks benutzt
				// und somit därfen auch keine Änderungen gemacht werden
				// was dann zu einem Fehler führt!!!
				m_hCurrentBuchung.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnPropertyOfBuchungChanged);
			}
			m_hCurrentBuchung  = AppContext.Context.CurrentBuchung ;

			if( m_hCurrentBuchung == null)
				return;

			// The matching unsubscribe happens on the next booking change or in Dispose.
			m_hCurrentBuchung.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnPropertyOfBuchungChanged);

			// die aktuell zu bearbeitende Buchung wird neu eingelesen und geht in das Pool - Manager Objekt über.
			ReloadCurrentBuchung();

			// das fokussieren erfolgt erst nach dem reloaden, weil bei unterschiedlichen Buchungsarten unterschiedliche Felder verfügbar sind
			this.Focus();
			dateBeleg.Focus();
			dateBeleg.SelectAll();
			// den sul Knopf nachupdaten
			if (sul != null)
				sul.UseUmschaltButton(editKonto.Value, dateBeleg.Value);
		}


		#endregion

		/// <summary>
		/// Returns true only when the booking was written. Checks run in this order: duplicate
		/// document number (if enabled), missing cost centres (if WarnMissingKSKT is set), then the
		/// save itself. Any refusal puts focus where the user must act and returns false.
		/// </summary>
		protected override bool Save()
		{
			// tooltipKonto definiert in SetAutoText, kommt in die Überschrift später
			toolTipKonto.Hide(this);

			if (this.GetContextCheckDuplicates() && !CheckForDuplicates())
			{
				editBelegNumber.SelectAll();
				editBelegNumber.Focus();
				return false;
			}

			// Answering No to the missing-cost-centre warning opens the cost-centre dialog instead
			// of saving. Yes saves without cost centres. Without cost centres on the account
			// (buttonKS disabled) nothing is asked.
			if (AppContext.Context.Options.WarnMissingKSKT)
			{
				// bei fehlender Kst wird auf remind gefragt:
				if (buttonKS.Enabled && !AppContext.Context.CurrentBuchung.KSKTVerteilungHinterlegt() && MessageBoxEx.Show(this, Global.RES("IDS_NO_KS_KT_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					buttonKS.PerformClick();
					buttonSave.Focus();
					return false;
				}
			}

			try
			{
				// Recomputes the type before writing, because field edits may have changed it.
				SetBuchungsType();
				AppContext.Context.SaveCurrentBuchung();
				AppContext.Context.LockKonto(m_iFinanzkonto);
				// da die Buchung nun gespeichert ist, wird auch das KSKT-Flag wieder auf false gesetzt werden.
				m_bKsKtDialogAlreadyShown = false;
			}
			catch (InputException)
			{
				return false; // bei no datum etc...
			}

			return true;
		}
		protected void OnPropertyOfBuchungChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{

			if (!AppContext.Context.m_bIgnorePropertyOfBuchungChanged)
			{
				object hBuchung = sender;
			}

		}
		/// <summary>
		/// Copies m_hCurrentBuchung into the fields, reading only position-0 movements. The
		/// movement on m_iFinanzkonto supplies Zugang (Soll side) or Abgang (Haben side). Any other
		/// movement supplies counter account, rate and tax, or the word Split on split bookings.
		/// Then the balance is computed and, for an unsaved new booking, the carry-over modes are
		/// applied from the previous booking of this type. Virtual so derived forms can read
		/// differently.
		/// </summary>
		protected virtual void ReloadCurrentBuchung()
		{
			// protected virtua weil die eingabe im Einnahme/Ausgabe rechnung deutlich abweicht

			labelWaehrung.Text = "";
			// das initialisieren beim o-ten durchlauf sinnlos
			if (this.m_iFinanzkonto == 0)
				return;

			// in den titel schreiben, letzte aenderung durch
			if (m_hCurrentBuchung.BearbeitetUm == null)
				labelEditor.Text = "";
			else
				labelEditor.Text = string.Format(Global.RES("IDS_EDITOR"), m_hCurrentBuchung.BearbeitetVon, m_hCurrentBuchung.BearbeitetUm.Value.ToString("dd.MM.yy"));

			// Reached only once m_iFinanzkonto is non-zero, because of the early return above.
			editFinanzkonto.Value = m_iFinanzkonto;

			// Kontoart abfragen
			// setze die Eigenschaften für die einzelnen Felder
			editBelegNumber.Text = m_hCurrentBuchung.BelegNummer;
			editBuchungstext.Text = m_hCurrentBuchung.GetBuchungstext();
			dateBeleg.Value = m_hCurrentBuchung.Datum;
			editMemo.Text = m_hCurrentBuchung.Memo;
			// initialisiere die Werte für die Felder
			// verwenden normale prpoerties weil die set/get especially im UnitTextBox für viele Objekte defined wird
			editAbgang.Value = null;
			// All four amount and tax fields are cleared first, so values of the previously shown
			// booking do not survive when no matching movement is found.
			editZugang.Value = null;
			editTaxPercent.Value = null;
			editTax.Value = null;

			// Split and cost-centre buttons start disabled and are re-enabled below only when the
			// movements call for it. On split bookings the counter fields are locked.
			buttonSplit.Enabled = false;
			buttonKS.Enabled = false;
			editKonto.Enabled = !m_hCurrentBuchung.IstSplit;
			editTaxPercent.Enabled = !m_hCurrentBuchung.IstSplit;
			editTax.Enabled = !m_hCurrentBuchung.IstSplit;
			editBuchungstext.Enabled = !m_hCurrentBuchung.IstSplit;
			
			foreach (Bewegung hBewegung in m_hCurrentBuchung.Bewegungen)
			{
				// ist dort etwas hinterlegt?
				if (hBewegung.Position == 0)
				{
					// es gibt auch den Fall, dass es sich um ein Finanzkonto mit keinem Tagessaldo ohne Bewegungen am aktuellen Tag handelt
					if (hBewegung.Konto != null && Convert.ToInt32(hBewegung.Konto) == m_iFinanzkonto)
					{
						// es handelt sich also primär um eine Barbewegung
						if (hBewegung.IstHabenNichtSoll)
							editAbgang.Value = hBewegung.Betrag;
						else
							editZugang.Value = hBewegung.Betrag;
						// Button freigeben wenn irgendein Betrag gesetzt ist
						buttonSplit.Enabled = hBewegung.Betrag != null;
					}
						// handelt es sich um eine Contrabuchung?
					else
					{
						// falls Split
						if (m_hCurrentBuchung.IstSplit)
						{
							// For a split, the three counter fields show the word Split instead of
							// values, and cost centres stay available.
							editKonto.Text = "Split";
							editTaxPercent.Text = "Split";
							editTax.Text = "Split";
							buttonKS.Enabled = true;
						}
						else
						{
							// Konto
							editKonto.Value = hBewegung.Konto;

							// Steuer%
							editTaxPercent.Value = hBewegung.USt;

							// Steuer
							editTax.Value = hBewegung.SteuerBetrag;

							// besonderer Fall: Konto gelöscht:
							if (hBewegung.Konto == null)
							{
								// A counter movement without account leaves rate, tax and cost
								// centres disabled.
								editTaxPercent.Enabled = false;
								editTax.Enabled = false;
								buttonKS.Enabled = false;
							}
							else
							{
								try
								{
									PersonenKonto hdebKonto = null;
									Sachkonto hpachkonto = null;

									// A general-ledger account decides whether rate and tax are
									// editable and whether cost centres exist. If the booking has
									// no cost centres yet, the once-per-booking automatic prompt
									// is re-armed.
									hpachkonto  = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editKonto.Value));
									if (hpachkonto != null)
									{
										toolTipKonto.SetToolTip(editKonto, hpachkonto.Name);

										editTaxPercent.Enabled = hpachkonto.SteuerEditierbar;
										editTax.Enabled = hpachkonto.SteuerEditierbar;
										buttonKS.Enabled = hpachkonto.HatKostenstellen;
										// Sollte doch eine Kontoänderung vorgenommen werden, werden die KSKT Werte ggf auf null gesetzt werden und dann wieder angefragt werden
										if (!m_hCurrentBuchung.HasKS())
											m_bKsKtDialogAlreadyShown = false;
									}
									// Wenn es sich um ein Debitor oder Kreditorkonto handelt den Kontotool hinzufügen
									else
									{
										// Not a general-ledger account: the account type of the
										// number decides whether debtor or creditor is tried. A
										// found personal account has its name and address shown as
										// tooltip, and rate, tax and cost centres are disabled.
										if (ExtensionMethods.GetKontoType(Convert.ToInt32(editKonto.Value)) == KontoType.Debitor)
										{
											hdebKonto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKonto.Value));
										}
										if (hdebKonto == null && ExtensionMethods.GetKontoType(Convert.ToInt32(editKonto.Value)) == KontoType.Kreditor)
										{
											hdebKonto = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKonto.Value));
										}
										if (hdebKonto != null)
										{
											// Tooltip text is Name1, then Name2, street, and
											// postcode with town, each on its own line and only
											// when non-empty. For example, an empty Name2 gives
											// Name1, street, then "PLZ Ort".
											string strKontoInformation = hdebKonto.Name1;
											strKontoInformation   += hdebKonto.Name2.Length > 0 ? "\n" + hdebKonto.Name2 : "";
											strKontoInformation   += hdebKonto.Strasse.Length > 0 ? "\n" + hdebKonto.Strasse : "";
											strKontoInformation   += hdebKonto.Ort.Length > 0 ? "\n" + hdebKonto.PLZ + " " + hdebKonto.Ort : "";
											toolTipKonto.SetToolTip(editKonto, strKontoInformation);

											// SteuerSetz kann gar nicht zugeordnet sein. Hier die Felder direkt deaktivieren.
											buttonKS.Enabled = false;
											editTaxPercent.Enabled = false;
											editTax.Enabled = false;
										}
										else
										{
											toolTipKonto.SetToolTip(editKonto, Global.RES("IDS_CONTRA_ACCOUNT_TOOLTIP"));
											buttonKS.Enabled = false;
										}
									} // if it's a sachkonto
								}
								catch (NullReferenceException)
								{
								}
							} // if kto is OK
						}// if not Split
					}// if Bar or KontoBuchung
				} // if Position = 0
			} // for each bewegung


			// The foreign-currency amount is shown only when the label is visible and the booking
			// has a currency code, formatted with two decimals.
			if (this.labelWaehrung.Visible && !string.IsNullOrEmpty(m_hCurrentBuchung.Waehrung))
				labelWaehrung.Text = m_hCurrentBuchung.Waehrung + " " + m_hCurrentBuchung.WaehrungBetrag.Value.ToString("0.00");


			// das Bestandsfeld dient nur der Info und wird hier aktualisiert
			if (this.editBestand.Enabled)
			{
				// Bestand vor der aktuellen Buchungsposition holen
				if (m_hCurrentBuchung.ID == -1)
					// Frisch zu buchende Buchung
					m_decBestand = AppContext.Context.GetLastBestand(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat);
				else
					m_decBestand = AppContext.Context.GetBestandBeforePosition(this.m_iFinanzkonto, AppContext.Context.CurrentPool.Monat, Convert.ToInt32(m_hCurrentBuchung.ID));
				// m_decBestand comes from GetLastBestand for a new booking (ID -1) or from
				// GetBestandBeforePosition for a saved one, so it excludes this booking's own
				// amount. Example: 500.00 before the booking with Abgang 120.00 shows 380.00;
				// Zugang 120.00 shows 620.00; no amount shows 500.00.
				if (editAbgang.Value != null)
					editBestand.Value = m_decBestand - Convert.ToDecimal(editAbgang.Value);
				else if (editZugang.Value != null)
					editBestand.Value = m_decBestand + Convert.ToDecimal(editZugang.Value);
				else
					editBestand.Value = m_decBestand;
			}

			// Once one amount field holds a value, only that field stays enabled; with neither
			// set, both are enabled.
			editAbgang.Enabled = editZugang.Value == null;
			editZugang.Enabled = editAbgang.Value == null;


			// hole sicherheitshalber die letzte Buchung
			// BISHER muss die vorherige Buchung des gleichen Typs sein...
			Buchung hBuchung = GetMyLastBuchung();

			// Carry-over applies only to a new, unsaved booking that has a saved predecessor of
			// this type. Each step fills a field only while it is still empty, then calls that
			// field's Leave handler so the value reaches the booking.
			if (m_hCurrentBuchung.ID == -1 && hBuchung != null)
			{
				// mit einstellung addiert zum betrag
				if ((this.GetContextAmountOptions() == 1))
				{
					if (editZugang.Value == null && editAbgang.Value == null)
					{
						// Both amount handlers first run with the empty fields, bringing the
						// movements in line with them before a copied amount is written.
						this.OnLeaveAbgang(this, System.EventArgs.Empty);
						this.OnLeaveZugang(this, System.EventArgs.Empty);
						// The copied amount goes to Abgang or Zugang, depending on the side on
						// which the previous booking posted the financial account.
						foreach (Bewegung hBewegung in hBuchung.Bewegungen)
						{
							if (hBewegung.Position == 0)
							{
								if (hBewegung.Konto != null && Convert.ToInt32(hBewegung.Konto) == m_iFinanzkonto)
								{
									if (hBewegung.IstHabenNichtSoll)
									{
										editAbgang.Value = hBewegung.Betrag;
										this.OnLeaveAbgang(this, System.EventArgs.Empty);
									}
									else
									{
										editZugang.Value = hBewegung.Betrag;
										this.OnLeaveZugang(this, System.EventArgs.Empty);
									}
								}
							}
						}
					}
				}
				
				// mit einstellung addieren zur beleg - nr
				if (GetContextBelegNrOptions() > 0)
				{
					if (editBelegNumber.Text == null || editBelegNumber.Text.Length == 0)
					{
						string sNummer = hBuchung.BelegNummer;
						if (!string.IsNullOrEmpty(sNummer))
						{
							// Mode 2 steps the copied number up and mode 3 steps it down via
							// UtilCol; mode 1 copies it unchanged. An empty previous number leaves
							// the field empty.
							if (GetContextBelegNrOptions() == 2)
								sNummer = UtilCol.IncreaseString(sNummer);
							else if (GetContextBelegNrOptions() == 3)
								sNummer = UtilCol.DecreaseString(sNummer);

							editBelegNumber.Text = sNummer;
							this.OnLeaveBelegNummer(this, System.EventArgs.Empty);
						}
					}
				}
				// mit einstellung addieren zum konto
				if ((this.GetContextKontoOptions() == 1))
				{
					if (editKonto.Value == null)
					{
						int? iKonto = null;
						// The first position-0 movement on an account other than the financial
						// account supplies the counter account. If none exists, null is written
						// and OnLeaveKonto still runs.
						foreach (Bewegung hBewegung in hBuchung.Bewegungen)
						{
							if (hBewegung.Position == 0)
							{
								if (hBewegung.Konto != null && Convert.ToInt32(hBewegung.Konto) != m_iFinanzkonto)
								{
									iKonto = hBewegung.Konto.Value;
									break;
								}
							}
						}
						editKonto.Value = iKonto;

						OnLeaveKonto(this, System.EventArgs.Empty);
					}
				}
				// mit einstellung addieren zum datum
				if ((this.GetContextDateOptions() == 1))
				{
					if (dateBeleg.Value == null)
					{
						dateBeleg.Value = hBuchung.Datum;
						this.OnLeaveBelegDate(this, System.EventArgs.Empty);
					}
				}

				// HEUTIGESDATUM
				if ((GetContextDateOptions() == 2))
				{
					if (dateBeleg.Value == null)
					{
						// wenn das datum noch nicht manuell eingegeben wurde und eine neue Buchung erstellt wird, den Tag auf heute setzen
						dateBeleg.Value = DateTime.Now;
						this.OnLeaveBelegDate(this, System.EventArgs.Empty);
					}
				} // if this.GetContextDateOptions() == 2

				
				// Values written here are carry-over, not user edits, so the change flag is
				// cleared again; closing right away asks no save question.
				AppContext.Context.CurrentBuchungChanged = false;
			}
		}


		#region default On Event Methoden
		/// <summary>
		/// Writes editZugang back. On a split booking a changed amount requires deleting the split
		/// first. Then position-0 movements receive the amount, the Soll movement gets the
		/// financial account and the Haben movement the counter account. Rate, split button and
		/// balance are refreshed afterwards. Virtual so derived forms can post differently.
		/// </summary>
		protected virtual void LeaveZugang()
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// handelt es sich um eine Splitbuchung?
			if (hBuchung.IstSplit)
			{
				// Sonderfall: die oben stehende Bewegung löschen!
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					// Only the Soll movement at position 0 is compared with the field; an equal
					// amount leaves the split untouched.
					if (!hBewegung.IstHabenNichtSoll && hBewegung.Position == 0)
					{
						// Hat sich die Buchung nicht geändert, ist nichts zu tun
						if (hBewegung.Betrag == editZugang.Value)
							return;

						// Changing the amount of a split booking requires deleting the split.
						// Cancel keeps the split and puts the old amount back into the field.
						if (MessageBoxEx.Show(this, Global.RES("IDS_HAVE_TO_DELETE_SPLIT"), Global.RES("IDS_WARNING"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
						{
							editZugang.Value = hBewegung.Betrag;
							return;
						}

						// delete the splits
						hBuchung.DeleteSplit();

						// reset the fields
						editKonto.Value = null;
						// After the split is deleted, the counter fields are cleared and unlocked.
						// OnLeaveKonto runs so the cleared account also reaches the movements.
						this.OnLeaveKonto(this, System.EventArgs.Empty);
						editTaxPercent.Value = null;
						editTax.Value = null;
						buttonKS.Enabled = false;
						editKonto.Enabled = true;
						editTaxPercent.Enabled = true;
						editTax.Enabled = true;
						editBuchungstext.Enabled = true;

						break;
					}
				}
			}


			// On a booking that is still split, only Soll movements are updated, so the split's
			// Haben parts keep their amounts.
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				// Hat sich die Buchung geändert?
				if (!hBuchung.IstSplit || !hBewegung.IstHabenNichtSoll)
				{
					if (hBewegung.Position == 0 && (hBewegung.Betrag != editZugang.Value))
					{

						// Example: Zugang 100.00 with counter account 4000 puts 100.00 on both
						// position-0 movements, with the financial account on Soll and 4000 on
						// Haben.
						hBewegung.Betrag = editZugang.Value;
						// es handelt sich um einen Betrag auf der SOLL-Seite, das Kassenkonto ist wichtig
						if (hBewegung.IstHabenNichtSoll)
							hBewegung.Konto = editKonto.Value;
						else
							hBewegung.Konto = m_iFinanzkonto;
						// the type might have changed...
						SetBuchungsType();
					
						// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
						AppContext.Context.CurrentBuchungChanged = true;

						// die Steuer aktualisieren, falls ein Vorsteuerkonto etc hinterlegt ist
						if (editKonto.Value != null)
						{
							// Tax is refreshed from the booking only when a counter account is
							// present.
							editTax.Value = hBuchung.SteuerBetrag;
						}
					}
				}
			}
			// das Steuer% Feld aktualisieren, falls dort ein -!- editierbarer Wert hinterlegt ist
			this.OnLeaveTaxPercent(this, System.EventArgs.Empty);

			// Button Split nur aktivieren bei irgendeinem Betrag
			buttonSplit.Enabled = ((editAbgang.Value != null) || (editZugang.Value != null));

			// vor allem am Anfang der Buchungserstellung wird auch die Bestandsanzeige korrigiert
			// das Bestandsfeld dient nur der Info und wird hier aktualisiert
			if (this.editBestand.Enabled)
			{
				if (editAbgang.Value != null)
					editBestand.Value = m_decBestand - Convert.ToDecimal(editAbgang.Value);
				else if (editZugang.Value != null)
					editBestand.Value = m_decBestand + Convert.ToDecimal(editZugang.Value);
				else
					editBestand.Value = m_decBestand;
			}
		}
		/// <summary>
		/// Puts the financial account on every position-0 Soll movement. Without a current booking
		/// nothing happens.
		/// </summary>
		protected override void SetDragDropKto()
		{
			if (AppContext.Context.CurrentBuchung == null)
				return;

			// kann das Konto der angeklickten Linie aus dem Kontenrahmen geändert werden?
			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			// Steuer und Steuersatz wird in OnLeaveBuchungsKonto aktualisiert...
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				// nur die erste Bewegung! kann die Kontonummer der ersten Bewegung geändert werden?
				if (hBewegung.Position == 0 && !hBewegung.IstHabenNichtSoll)
				{
					hBewegung.Konto = m_iFinanzkonto;
				}
			}
		}
		/// <summary>
		/// Read-only fields are skipped, because they cannot hold new input.
		/// </summary>
		protected void OnLeaveZugang(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (editZugang.ReadOnly)
				return;
		
			// tue das gleiche wie beim Abgangsfeld, nur mit dem Unterschied, daß beim ersten Eintreten
			// die Bewegung mit Haben (Abgang)
			// beim zweiten Eintreten die Bewegung mit Soll (Zugangs-) gehandelt wird.
			// der Gegkonto im ersten und die Kassenkontonummer im zweiten Fall wird ersetzt.

			LeaveZugang();
		}
		/// <summary>
		/// Mirror of LeaveZugang for outgoing amounts: at position 0 the Haben movement gets the
		/// financial account and the Soll movement gets the counter account. The split handling,
		/// rate refresh, split-button and balance updates match LeaveZugang.
		/// </summary>
		protected virtual void LeaveAbgang()
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// handelt es sich um eine Splitbuchung?
			if (hBuchung.IstSplit)
			{
				// Sonderfall: die oben stehende Bewegung löschen!
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					if (hBewegung.IstHabenNichtSoll && hBewegung.Position == 0)
					{
						// Hat sich die Buchung nicht geändert, ist nichts zu tun
						if (hBewegung.Betrag == editAbgang.Value)
							return;

						// Cancel keeps the split and puts the old amount back into the field.
						if (MessageBoxEx.Show(this, Global.RES("IDS_HAVE_TO_DELETE_SPLIT"), Global.RES("IDS_WARNING"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
						{
							editAbgang.Value = hBewegung.Betrag;
							return;
						}

						// delete the splits
						hBuchung.DeleteSplit();

						// reset the fields
						editKonto.Value = null;
						this.OnLeaveKonto(this, System.EventArgs.Empty);
						editTaxPercent.Value = null;
						editTax.Value = null;
						buttonKS.Enabled = false;
						editKonto.Enabled = true;
						editTaxPercent.Enabled = true;
						editTax.Enabled = true;
						editBuchungstext.Enabled = true;
						
						break;
					}
				}
			}

			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				// Hat sich die Buchung geändert?
				if (hBewegung.Position == 0 && (hBewegung.Betrag != editAbgang.Value))
				{
					// Example: Abgang 50.00 with counter account 6000 puts 50.00 on both
					// position-0 movements, with the financial account on Haben and 6000 on Soll.
					hBewegung.Betrag = editAbgang.Value;

					// es handelt sich um einen Betrag auf der SOLL-Seite, das Kassenkonto ist wichtig
					if (!hBewegung.IstHabenNichtSoll)
						hBewegung.Konto = editKonto.Value;
					else
						hBewegung.Konto = m_iFinanzkonto;
					// the type might have changed...
					SetBuchungsType();
				
					// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
					AppContext.Context.CurrentBuchungChanged = true;

					// die Steuer aktualisieren, falls ein Steuerkonto etc hinterlegt ist
					if (editKonto.Value != null)
						editTax.Value = hBuchung.SteuerBetrag;
				}
			}
			// das Steuer% Feld aktualisieren, falls dort ein -!- editierbarer Wert hinterlegt ist
			this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
			// Button Split nur aktivieren bei irgendeinem Betrag
			buttonSplit.Enabled = ((editAbgang.Value != null) || (editZugang.Value != null));

			// vor allem am Anfang der Buchungserstellung wird auch die Bestandsanzeige korrigiert
			// das Bestandsfeld dient nur der Info und wird hier aktualisiert
			if (this.editBestand.Enabled)
			{
				if (editAbgang.Value != null)
					editBestand.Value = m_decBestand - Convert.ToDecimal(editAbgang.Value);
				else if (editZugang.Value != null)
					editBestand.Value = m_decBestand + Convert.ToDecimal(editZugang.Value);
				else
					editBestand.Value = m_decBestand;
			}
		}
		protected void OnLeaveAbgang(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (editAbgang.ReadOnly)
				return;
			LeaveAbgang();
		}

		protected void OnLeaveBelegNummer(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (editBelegNumber.ReadOnly)
				return;
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// A null number in the booking and an empty field count as equal, so tabbing through
			// an empty field does not mark the booking changed.
			if (hBuchung.BelegNummer != editBelegNumber.Text.ToString())
			{
				if (hBuchung.BelegNummer == null && editBelegNumber.Text.ToString() == "")
					return;
				hBuchung.BelegNummer = editBelegNumber.Text.ToString();
				// the type might have changed...
				SetBuchungsType();

				// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
				AppContext.Context.CurrentBuchungChanged = true;
			}
		}

		/// <summary>
		/// Writes the date only when it changes. The period rule may reject it; otherwise date and
		/// due date are set together, and the tax rate is re-derived for the new date. Virtual for
		/// derived forms.
		/// </summary>
		protected virtual void LeaveBelegDate()
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			// wenn das Feld readonly ist kann also auch nichts geändert werden, eigentlich exitiert auch keine buchung dafür
			if (!dateBeleg.Enabled)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// Three cases count as a change: a date added, a date removed, or a different calendar
			// day. The time of day is ignored.
			if ((hBuchung.Datum == null && dateBeleg.Value != null) || (hBuchung.Datum != null && dateBeleg.Value == null) || (hBuchung.Datum != null && dateBeleg.Value != null && hBuchung.Datum.Value.Date.CompareTo(dateBeleg.Value.Value.Date) != 0))
			{
				Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
				// hat der benutzer einen bestimmten zeitraum erlaubt?
				// PERIODE
				if ((dateBeleg.Value != null && hBearbeiter.ContextPeriodeOptions > 0))
				{
					int iPoolYear = AppContext.Context.CurrentPool.Monat / 100;
					int iPoolMonth = AppContext.Context.CurrentPool.Monat % 100;
					int iNewYear = dateBeleg.Value.Value.Year;
					int iNewMonth =dateBeleg.Value.Value.Month;
					// Pool month is decoded as in the constructor. Mode 2 rejects dates after the
					// pool month; mode 1 rejects every date outside it. Example: with a pool in
					// month 6, month 7 of the same year warns under both modes, month 5 only under
					// mode 1.
					if ((hBearbeiter.ContextPeriodeOptions == 2 && (iNewYear > iPoolYear || (iNewYear == iPoolYear && iNewMonth > iPoolMonth))) ||
						(hBearbeiter.ContextPeriodeOptions == 1 && (iNewYear != iPoolYear || iNewMonth != iPoolMonth)))
					{
						if (MessageBoxEx.Show(this, Global.RES("IDS_DATE_NOT_IN_PERIODE"), Global.RES("IDS_INPUT_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No)
						{
							// Answering No leaves the booking's date unchanged and returns focus
							// to the date field; Yes accepts the date anyway.
							dateBeleg.Focus();
							return;
						}
					}
				}

				hBuchung.Datum = dateBeleg.Value;
				hBuchung.Faellig = dateBeleg.Value;
				// the type might have changed...
				SetBuchungsType();

				// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
				AppContext.Context.CurrentBuchungChanged = true;

				// Steuerwert kann anhand der Datumsangabe neu ermittelt werden
				editTaxPercent.Value = ChangeTaxPercentageCoronaPaket(editTaxPercent.Value, editKonto.Value, dateBeleg.Value, false);
				// ChangeTaxPercentageCoronaPaket is called with false here, unlike in the
				// rate-switch button's handler. OnLeaveTaxPercent then pushes the result into the
				// movement.
				this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
				// den sul Knopf nachupdaten
				if (sul != null)
					sul.UseUmschaltButton(editKonto.Value, dateBeleg.Value);
			}
		}
		protected void OnLeaveBelegDate(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (dateBeleg.ReadOnly)
				return;

			LeaveBelegDate();
		}


		/// <summary>
		/// Validates the counter account, shows who or what it is, writes it into the position-0
		/// movements on the side opposite the financial account, then re-derives rate, tax,
		/// editability and cost centres. Lookup order is debtor, creditor, then general ledger. An
		/// unknown number, the financial account itself, or a cash account is refused with a
		/// message, and focus stays in the field.
		/// </summary>
		protected void OnLeaveKonto(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (editKonto.ReadOnly)
				return;

			// in der Statuszeile müssen die default-Anzeigen wieder auftauchen
			this.PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			// bChange records whether the new account allows tax editing, and dTaxPercent holds
			// its default rate. Both are applied only when a movement actually received a new
			// account.
			bool bChange = false;
			decimal? dTaxPercent  = null;
			// setze tatsächlich verfügbare Kostenstellen
			// das muss hier zuerst passieren, weil sonst der OnLeaveTaxPercent Event nochmal ausgelöst
			// wird und die KSKT Daten auf null gesetzt werden!
			buttonKS.Enabled = false;

			// listet auf welches Sachkonto geändert wurde 
			try
			{
				if (editKonto.Value != null)
				{
					PersonenKonto hdebKonto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKonto.Value));
					if (hdebKonto == null)
						hdebKonto  = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKonto.Value));
					if (hdebKonto != null)
					{
						string strKontoInformation = hdebKonto.Name1;
						strKontoInformation   += hdebKonto.Name2.Length > 0 ? "\n" + hdebKonto.Name2 : "";
						strKontoInformation   += hdebKonto.Strasse.Length > 0 ? "\n" + hdebKonto.Strasse : "";
						strKontoInformation   += hdebKonto.Ort.Length > 0 ? "\n" + hdebKonto.PLZ + " " + hdebKonto.Ort : "";
						toolTipKonto.SetToolTip(editKonto, strKontoInformation);
						// Tooltips werden nicht an der Position des Controls, sondern am x/y - Offset vom besitzenden Fenster ausgerichtet!

						// zeile 1: macht den schatteneffekt weg
						// zeile 2: macht den anfangsdelay weg
						// zeile 3: nagelt das tooltip an die Ausgangsposition, sonst springt das tooltip brav mit
						toolTipKonto.Show(string.Empty, editKonto, 0);
						// The offset Width-8 and Height-8 places the balloon near the lower right
						// corner of editKonto, shown for 5000 ms.
						toolTipKonto.Show(strKontoInformation, editKonto, editKonto.Width - 8, editKonto.Height - 8, 5000);
				

						Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
						// With the name option on, a personal account's display name fills an
						// empty booking text.
						if( hBearbeiter.ContextBuchTextName && string.IsNullOrEmpty(editBuchungstext.Text))
						{
							// mit dem Verbuchungskonto anspringenlassen
							editBuchungstext.Text = hdebKonto.DisplayName;
							OnLeaveBuchungstext(this, System.EventArgs.Empty);
						}
					}
					else
					{
						Sachkonto hsachKonto  = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editKonto.Value));
						if (hsachKonto != null)
						{
							// Prüfung auf korrektes Konto
							if (hsachKonto.ID == m_iFinanzkonto)
							{
								// Posting the financial account against itself is refused. The
								// entry stays in the field so it can be corrected.
								MessageBoxEx.Show(this, Global.RES("IDS_NO_SAME_KONTEN_FOR_SOLL_AND_HABEN"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
								this.editKonto.Focus();
								this.editKonto.SelectAll();			
								return;
							}

							// zur Prüfung des Habenkontos: prüfe auf Sonderkonto Kasse: falls ein instantiiertes Sonderkonto im Pool liegt
							// sind die anderen Farbkassen nicht zulässig
							LinkedList<int> iKassenKonten = AppContext.Context.DBContext.GetKassekonten();
							// Cash accounts are refused as counter account. Unlike the
							// self-posting check, this clears the field.
							foreach (int iKasse in iKassenKonten)
							{
								if (iKasse == Convert.ToInt32(editKonto.Value))
								{
									MessageBoxEx.Show(this, Global.RES("IDS_NO_KASSE_OUTSIDE_KASSENPOOL"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
									// das Kostenhaben-Feld löschen
									editKonto.Value = null;
									this.editKonto.Focus();
									this.editKonto.SelectAll();			
									return;
								}
							}

							toolTipKonto.SetToolTip(editKonto, hsachKonto.Name);
							// Tooltips werden nicht an der Position des Controls, sondern am x/y - Offset vom besitzenden Fenster ausgerichtet!

							// zeile 1: macht den schatteneffekt weg
							// zeile 2: macht den anfangsdelay weg
							// zeile 3: nagelt das tooltip an die Ausgangsposition, sonst springt das tooltip brav mit
							toolTipKonto.Show(string.Empty, editKonto, 0);
							toolTipKonto.Show(hsachKonto.Name, editKonto, editKonto.Width - 8, editKonto.Height - 8, 5000);
							// The account's default rate, applied further down once the movements
							// are updated.
							dTaxPercent = AppContext.Context.DBContext.GetTaxPercentage(hsachKonto);

							bChange = hsachKonto.SteuerEditierbar;
							buttonKS.Enabled = hsachKonto.HatKostenstellen;
							// Autotexts are offered only while the booking text is empty. The list
							// depends on the account and on whether the amount is incoming (Zugang
							// set). One entry is taken directly, several open a selection dialog,
							// none leaves the text empty.
							if (editBuchungstext.Text == "")
							{
								// wähle den autotext laut anzahl und vorzeichen
								SortableBindingList<SachkontoAutotext> list = AppContext.Context.DBContext.GetSachkontoAutotexte(Convert.ToInt32(editKonto.Value), editZugang.Value != null);

								if (list.Count == 1)
								{
									// OK nur ein autotext vorhanden
									// kann aber immer noch geändert werden
									editBuchungstext.Text = list[0].Buchungstext;
									this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
								}
								if (list.Count>1)
								{
									SachkontoAutotextDialog sad = new SachkontoAutotextDialog(Convert.ToInt32(editKonto.Value), editZugang.Value != null, list);
									if (sad.ShowDialog() == DialogResult.OK)
									{
										// ausgewählten autotext übernehmen
										// kann aber immer noch geändert werden
										editBuchungstext.Text = sad.SelectedText;
										this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
									}
								}
							}
						}
						else
						{
							// Number found neither as personal nor as general-ledger account.
							MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_KONTO"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
							toolTip.SetToolTip(editKonto, Global.RES("IDS_CONTRA_ACCOUNT_TOOLTIP"));
							editKonto.Focus();
							editKonto.SelectAll();
							return;
						}
					}
				}
				else
					toolTipKonto.SetToolTip(editKonto, Global.RES("IDS_CONTRA_ACCOUNT_TOOLTIP"));
			}
			catch (NullReferenceException)
			{
			}


			// ändere die Sollkonten- bzw Habenkontonummer in der ersten Buchung die unter dem Finanzkonto ist
			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			// Turns true as soon as any position-0 movement receives a different account.
			bool bLK = false;			// wurde die Bewegung geändert?
            // normale Bewegungen...
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				if (hBewegung.Position == 0)
				{
					// With Abgang set, the financial account belongs on the Haben movement and the
					// counter account on Soll. Otherwise, with Zugang or no amount yet, the roles
					// are swapped.
					if (editAbgang.Value != null)
					{
						// ist es eine Haben Buchung und geändert? (nur dann besteht Handlungsbedarf)
						if (hBewegung.IstHabenNichtSoll)
						{
							if ((hBewegung.Konto == null) || (Convert.ToInt32(hBewegung.Konto) != m_iFinanzkonto))
							{
								hBewegung.Konto = m_iFinanzkonto;
								// the type might have changed...
								SetBuchungsType();

								// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
								AppContext.Context.CurrentBuchungChanged = true;
								bLK = true;
							}
						}
						else
						{
							// Changed when exactly one side is null or the numbers differ.
							// Convert.ToInt32 turns null into 0, so null against null counts as
							// equal.
							if ((hBewegung.Konto == null && editKonto.Value != null) || ((hBewegung.Konto != null && editKonto.Value == null) || (Convert.ToInt32(hBewegung.Konto) != Convert.ToInt32(editKonto.Value))))
							{
								hBewegung.Konto = editKonto.Value;
								// the type might have changed...
								SetBuchungsType();

								// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
								AppContext.Context.CurrentBuchungChanged = true;
								bLK = true;
							}
						}
					}
					else
					{
						// ist es ein Soll_Konto?
						// in der ersten Bewegung wird das Kassenkonto gesetzt
						if (!hBewegung.IstHabenNichtSoll)
						{
							if ((hBewegung.Konto == null) || (Convert.ToInt32(hBewegung.Konto) != m_iFinanzkonto))
							{
								hBewegung.Konto = m_iFinanzkonto;
								// the type might have changed...
								SetBuchungsType();

								// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
								AppContext.Context.CurrentBuchungChanged = true;
								bLK = true;
							}
						}
						else
						{
							if ((hBewegung.Konto == null && editKonto.Value != null) || ((hBewegung.Konto != null && editKonto.Value == null) || (Convert.ToInt32(hBewegung.Konto) != Convert.ToInt32(editKonto.Value))))
							{
								hBewegung.Konto = editKonto.Value;
								// the type might have changed...
								SetBuchungsType();

								// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
								AppContext.Context.CurrentBuchungChanged = true;
								bLK = true;
							}
						}

					} // is Abgang
				} // if position == 0 ! 
			}// for each bewegung


			// Only a real account change resets the tax. An existing rate is first cleared and
			// pushed through OnLeaveTaxPercent, then the new account's default rate, adjusted for
			// the date, is applied the same way.
			if (bLK)
			{
				// weil die steuerwerte am konto hängen muessen sie an die bewegung uebertragen werden!
				if (editTaxPercent.Value != null)
				{
					// lösche den Steuerwert der zuvor gehandelt wurde...
					editTaxPercent.Value = null;

					// das Änderdungsereignis auslösen... umrechnen...
					this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
				}
				// falls was gefunden wurde, ändere auch den ausgewählten Steuersatz...
				if (dTaxPercent != null)
				{
					editTaxPercent.Value = ChangeTaxPercentageCoronaPaket(dTaxPercent, editKonto.Value, dateBeleg.Value, false);
					this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
				}
				// den sul Knopf nachupdaten
				if (sul != null)
					sul.UseUmschaltButton(editKonto.Value, dateBeleg.Value);
			
				// das geht nach OnLeaveTaxPercent, weil sonst OnLeaveTaxPercent die KSKT Felder auf null setzt!
				editTaxPercent.Enabled = bChange;
				editTax.Enabled = bChange;
			}


			// If the rate field has focus but is disabled, focus moves on to the booking text. If
			// focus has reached the booking text while the rate is editable, it is pulled back to
			// the rate field.
			if (editTaxPercent == ActiveControl && !editTaxPercent.Enabled)
				ActiveControl = editBuchungstext;
			else if (editBuchungstext == ActiveControl && editTaxPercent.Enabled)
				ActiveControl = editTaxPercent;

			// zeige die KSKT Dialogbox
			ShowKsKtDialog();
		}


		/// <summary>
		/// Opens the cost-centre dialog automatically at most once per booking. The flag is cleared
		/// again by Save, by rate changes that reset cost centres, and by ReloadCurrentBuchung when
		/// no cost centres are stored.
		/// </summary>
		protected void ShowKsKtDialog()
		{
			// Der Dialog wird nur einmal pro Buchung automatisch angezeigt
			if (!m_bKsKtDialogAlreadyShown)
			{
				// Dialog wird einmal direkt angezeigt wenn
				// 1. KS Auswahl verfügbar ist und 
				// 2. die aktuelle Buchung keine KS Feld hinterlegt hat und
				// 3 eine Betragsfeld gefüllt ist und
				// 4 ein Steueranteil definiert ist!
				// direkt aufbauen
				Buchung hBuchung = AppContext.Context.CurrentBuchung;

				if (buttonKS.Enabled && !hBuchung.HasKS())
				{
					if (editAbgang.Value != null || editZugang.Value != null)
					{
						if (editTaxPercent.Value != null)
						{
							// dann dialog aufrufen
							this.buttonKS.PerformClick();
							m_bKsKtDialogAlreadyShown = true;
						}
					}
				}	
   			}
		}
		protected void OnLeaveFinanzkonto(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Copies editTaxPercent into the counter movement at position 0, and clears USt on the
		/// financial-account movement. A real rate change also refreshes editTax from the
		/// movement's computed tax, marks the booking changed, and discards existing cost-centre
		/// assignments, which re-arms the automatic prompt.
		/// </summary>
		protected void OnLeaveTaxPercent(object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				// Nebenbei:
				// wird in der ersten Zeile auf einen Steuersatz Wert gesetzt, wird dieser auf null gehandelt
				// dann handelt es sich um einen feststehenden Steuersatz
				if (hBewegung.Position == 0 && Convert.ToInt32(hBewegung.Konto) == m_iFinanzkonto)
					hBewegung.USt = null;

				// hat die erste Bewegung ein Splitkonto?
				if (hBewegung.Position == 0 &&
					(hBewegung.Konto == null || Convert.ToInt32(hBewegung.Konto) != m_iFinanzkonto) 
					&& hBewegung.USt != editTaxPercent.Value)
				{
					// veränderte Werte sichern
					hBewegung.USt = editTaxPercent.Value;
					editTax.Value = hBewegung.SteuerBetrag;

					// the type might have changed...
					SetBuchungsType();
					// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
					AppContext.Context.CurrentBuchungChanged = true;

					// hier nur wird der Kst't wert zurückgesetzt!!!
					if (hBuchung.HasKS())
					{
						hBuchung.ResetKSKT();
						m_bKsKtDialogAlreadyShown = false;
					}
				}
			}

			// Then offers the cost-centre dialog if its conditions are now met.
			ShowKsKtDialog();
		}

		/// <summary>
		/// Works backwards from the tax amount. CalculateTaxPercentage reconstructs the rate, which
		/// is shown and written to the first position-0 movement whose account is empty or equals
		/// the counter account. The loop stops after that movement, whether or not anything
		/// changed.
		/// </summary>
		protected void OnLeaveTax(object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;



			// den passenden Steuerkonto anzeigen
			editTaxPercent.Value = CalculateTaxPercentage();

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{

				// hat die erste Bewegung ein Splitkonto?
				if (hBewegung.Position == 0 && (hBewegung.Konto == null || Convert.ToInt32(hBewegung.Konto) == Convert.ToInt32(editKonto.Value)))
				{
					if (
						// von "kein Wert ist hinterlegt" auf "ein Wert ist hinterlegt"
						(hBewegung.USt == null && editTaxPercent.Value != null) 
						// von "ein Wert ist hinterlegt" auf "es ist kein Wert hinterlegt"
						|| (hBewegung.USt != null && editTaxPercent.Value == null) 
						// von "Ein Wert ist hinterlegt" auf "einen anderen Wert ist hinterlegt"
						|| (hBewegung.USt != null && editTaxPercent.Value != null && Convert.ToDecimal(hBewegung.USt) != Convert.ToDecimal(editTaxPercent.Value)))
					{
						// veränderte Werte sichern
						hBewegung.USt = editTaxPercent.Value;

						// ... und im Dialog anzeigen!
						editTax.Value = hBewegung.SteuerBetrag;


						// the type might have changed...
						SetBuchungsType();
						// das Changed Flag setzen damit die Pool Managerin mitbekommt, daß hier etwas geändert wurde
						AppContext.Context.CurrentBuchungChanged = true;

						// hier nur wird der Kst't wert zurückgesetzt!!!
						if (hBuchung.HasKS())
						{
							hBuchung.ResetKSKT();
							m_bKsKtDialogAlreadyShown = false;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Stores the booking text in the position-0 movements, unless the text ends with the
		/// template postfix used by LoadTemplates' autocomplete entries. In that case the matching
		/// template is applied instead.
		/// </summary>
		protected void OnLeaveBuchungstext(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (editBuchungstext.ReadOnly)
				return;
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			// prüfung auf template. Falls ein Buchungstext ***** (Vorlage) kommt kann eine Vorlage gesucht werden
			if (editBuchungstext.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
			{
				foreach (Template hTemplate in m_hTemplatesList)
				{
					// Strips the postfix plus the three characters of the " - " separator that
					// LoadTemplates puts before it. For example, "Miete - P" with a one-character
					// postfix P leaves "Miete". The result is compared with Template.Name ignoring
					// case, and only templates of this form's type count.
					string strBuchungstext = editBuchungstext.Text.Substring(0, editBuchungstext.Text.Length -  Global.RES("IDS_TEMPLATE_POSTFIX").Length -3);
					if (string.Compare(hTemplate.Name, strBuchungstext, true) == 0 && hTemplate.Type == this.GetBuchungsType()) 
					{
						ApplyTemplate(hTemplate);
						return;
					}
				}
			}


			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// A null text and an empty field count as equal, so such movements are skipped.
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				if (hBewegung.Position == 0 && hBewegung.Buchungstext != editBuchungstext.Text)
				{
					if (hBewegung.Buchungstext == null && editBuchungstext.Text == "")
						continue;

					hBewegung.Buchungstext = editBuchungstext.Text;
					// the type might have changed...
					SetBuchungsType();
					AppContext.Context.CurrentBuchungChanged = true;
				}
			}
		}

		/// <summary>
		/// The memo is stored on the booking itself, not on its movements. Null and empty are
		/// treated as equal.
		/// </summary>
		protected void OnLeaveMemo(object sender, System.EventArgs e)
		{
			// ist das Feld auf ReadOnly, muss selber abgefangen werden...
			if (editMemo.ReadOnly)
				return;

			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (hBuchung.Memo != editMemo.Text.ToString())
			{
				if (hBuchung.Memo == null && editMemo.Text.ToString() == "")
					return;
				hBuchung.Memo = editMemo.Text.ToString();
				// the type might have changed...
				SetBuchungsType();
				AppContext.Context.CurrentBuchungChanged = true;
			}
		}
		/// <summary>
		/// Handles Enter for both tax fields. With a counter account, it offers the valid rates
		/// from the database; the chosen string loses its last two characters before being parsed
		/// as the rate, and Cancel keeps the current rate. Without a counter account, the rate is
		/// cleared. Focus then moves on to the booking text, so neither tax field is typed into.
		/// </summary>
		protected void OnEnterTax(object sender, System.EventArgs e)
		{
			// gibt es ein kontext help button zu kontext help bubble?
			OnEnter(sender, e);

			// falls das konto auch eine Wahlmöglichkeit der Steuersätze zulässt: Auswahl anzeigen
			if (editKonto.Value != null)
			{
				List<string> sValues = AppContext.Context.DBContext.GetValidTaxValueStrings();
				StringSelectorDialog hValueSelector = new StringSelectorDialog(sValues);
				hValueSelector.Text = Global.RES("IDS_PLEASE_SELECT_TAX");
				if (hValueSelector.ShowDialog() == DialogResult.OK) 
				{
					// assigne den Wert für den Steuersatz
					editTaxPercent.Value = Convert.ToDecimal(sValues[hValueSelector.SelectedIndex].Substring(0, sValues[hValueSelector.SelectedIndex].Length - 2));
					this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
				}
				// Cancelling the choice keeps the rate as it was.
			}
			else
			{
				editTaxPercent.Value = null;
				this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
			}

			// gehe direkt zum Buchungstext
			editBuchungstext.Focus();
		}
		#endregion
	
#region On Enter / Leave
		/// <summary>
		/// Pushes the control's tooltip text onto the status line; a control without tooltip pushes
		/// nothing. The Leave handlers pop it again with PopStatusText.
		/// </summary>
		protected void OnEnter(object sender, System.EventArgs e)
		{
			Control hControl = (Control) sender;
			if (toolTip.GetToolTip(hControl) == "")
				return;
			PushStatusText (toolTip.GetToolTip(hControl));
		}
		protected void OnLeave(object sender, System.EventArgs e)
		{
			PopStatusText();
		}

		/// <summary>
		/// Derives the rate in percent from the entered amount and tax. The result is rounded to
		/// one decimal with midpoints away from zero, and returned as a whole number when that
		/// decimal is zero. Returns null without counter account, without a general-ledger account
		/// for it, or when amount or tax is missing.
		/// </summary>
		protected decimal? CalculateTaxPercentage()
		{
			// kontolooktop und erstelle ein Sachkontoobjekt wenn ein Konto gesetzt ist
            if (editKonto.Value == null)
                return null;

			Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editKonto.Value));
			// if kontonumber is not NULL, than a Sachkonto has to be found.
			if (hSachkonto == null)
				return null;

			// hier muss Betrag Positiv sein, da die Steuer sonst negativ angegeben wird und die Berechnung
			// mit einem negativwert für den Betrag durchgeführt wird, was zum Bilanzmüll führt
			decimal? dBetrag = editZugang.Value ?? editAbgang.Value;

			// Gross accounts include tax in the amount, so rate = (amount / (amount - tax) - 1) *
			// 100. Example: 119.00 with tax 19.00 gives 119 / 100 - 1 = 0.19, so 19.0, returned as
			// 19.
			if( hSachkonto.IstBruttoNichtNetto)
			{
				if (editTax.Value != null && dBetrag != null)
				{
					// das hat auch keine vier stellen nach dem Komma, sondern ist ein Steuerwert: daher Round auf ein Dezimalstelle:
					// hier noch abfrage auf ganze zahlen

					decimal? sbcDbSteuer = Math.Round(((Convert.ToDecimal(dBetrag)/(Convert.ToDecimal(dBetrag) - Convert.ToDecimal(editTax.Value)) - 1) * 100), 1, MidpointRounding.AwayFromZero);
					if (Math.Floor(Convert.ToDecimal(sbcDbSteuer))  == Convert.ToDecimal(sbcDbSteuer))
						return Math.Floor(Convert.ToDecimal(sbcDbSteuer));
					else
						return sbcDbSteuer;
				}
				else
					return null;
			}
			else
			{
				// entsprechende Rekonstuktion bei Nettobuchungen
				if (editTax.Value != null && dBetrag != null && Convert.ToDecimal(dBetrag) != 0)
				{
					// das hat auch keine vier stellen nach dem Komma, sondern ist ein Steuerwert: daher Round auf ein Dezimalstelle:
					// hier noch abfrage auf ganze zahlen

					decimal? sbcDbSteuer = Math.Round((Convert.ToDecimal(editTax.Value)/Convert.ToDecimal(dBetrag) * 100), 1, MidpointRounding.AwayFromZero);
					// Net accounts use rate = tax / amount * 100, guarded against a zero amount.
					// Example: amount 200.00 and tax 15.00 give 7.5, which keeps its decimal
					// because Floor(7.5) is 7.
					if (Math.Floor(Convert.ToDecimal(sbcDbSteuer))  == Convert.ToDecimal(sbcDbSteuer))
						return Math.Floor(Convert.ToDecimal(sbcDbSteuer));
					else
						return sbcDbSteuer;
				}
				else
					return null;
			}
		}
		#endregion

		/// <summary>
		/// Carries the secondary documents of the last saved booking of this type over to the
		/// newest open booking. Documents with index HauptdokumentAnzahl up to BelegAnzahl - 1 are
		/// linked; for example, one main document and three in total copies indexes 1 and 2. The
		/// target's own secondary documents are removed first.
		/// </summary>
		protected void AddNebendokToNewBuchung()
		{
			// schleppe das letzte Buchungen von den einbettbaren Dokumenten
			// entweder nach der Erfassung einer neuen leeren Buchung (beim import neuer Rechnungen)
			// oder beim Erfassen neuer Rechnungen nach dem Reload der Finanzbuchung
			// vorhandene Dokumente kann man nicht überschreiben, sie werden fallengelassen
			if (!m_bSchleppeNebendokument)
				return;

			// Schleppe wenn das Dokument noch nicht existiert:
			// Es wird grundsätzlich das letzte gültige Dokument des Buchungstyps geschleppt, begrenzt durch die tatsächliche Dokumentenanzahl
			Buchung hBuchung = GetMyLastBuchung();

			// muss es vorhanden sein?
			if (hBuchung != null && hBuchung.HauptdokumentAnzahl < hBuchung.BelegAnzahl)
			{
				// The target is the last entry of OpenBuchungen, which need not be the current
				// booking.
				LinkedListNode<Buchung> hCurrentNode =  AppContext.Context.OpenBuchungen.Last;

				// Lösche die bereits vorhandenen Dokumente:
				hCurrentNode.Value.RemoveNebenBelege();
				// und hänge die fehlenden Nebendok an
				for(int i = hBuchung.HauptdokumentAnzahl ; i < hBuchung.BelegAnzahl ; i++)
				{	
					// einbetten des Next dok - es handelt sich um einen neuen Link - Datenbankeintrag wird erst gemacht nach allem anderen, dem File import etc...
					hCurrentNode.Value.AddNewNebenBelegLink(hBuchung.GetBelegFile(i));
				}
				// wenn die Buchung sichtbar ist Bestätigung über alle Nebendokumente gebucht
				if(hCurrentNode.Value == AppContext.Context.CurrentBuchung)
				{
					// If that target is the booking on screen, the displayed document index goes
					// back to the first one.
					AppContext.Context.CurrentBeleg = 0;
				}
			}
		}

		#region Eventhandler on Buchung reloaded or saved (vom context per event übermittelt)
		/// <summary>
		/// Called by the context after a reload and after a save, and from OnShown, so a fresh
		/// booking picks up the documents each time.
		/// </summary>
		protected void OnBuchungReloaded(object sender, BuchungEventArg e)
		{
			AddNebendokToNewBuchung();
		}
		protected void OnBuchungSaved(object sender, BuchungEventArg e)
		{
			AddNebendokToNewBuchung();
		}
		#endregion

		// der InputError wird vom Context versendet, wenn bei der Bearbeitung einer
		// Buchung (db-Save) ein Fehler auftritt. Das Kontextfenster springt zum Datum und 
		// zeigt auf das entsprechende Control
		protected void OnInputError(object sender, InputErrorEventArg e)
		{
			// Maps the field reported by a failed save to a control. For the amount, Zugang gets
			// focus when Abgang is empty, otherwise Abgang does. Other field values leave focus
			// where it is.
			switch (e.field)
			{
				case InputErrorEventArg.Field.Beleg:
					buttonScan.Focus();
					break;
				case InputErrorEventArg.Field.BelegDatum:
					dateBeleg.Focus();
					break;
				case InputErrorEventArg.Field.Betrag:
					if (editAbgang.Value == null)
						editZugang.Focus();
					else
						editAbgang.Focus();
					break;
			}
		}

		/// <summary>
		/// Digit filter: accepts 0 to 9 while fewer than 12 characters are present, and backspace
		/// (char 8) at any length. Any other key is swallowed with a beep, except a space while
		/// search mode is allowed, which is swallowed silently.
		/// </summary>
		protected void OnKeyPressBelegNumber(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9' && editBelegNumber.Text.Length < 12) || e.KeyChar == 8)
			{
				e.Handled = false;
			}
			else
			{
				if (!editBelegNumber.SearchModeAllowed || e.KeyChar != ' ')
					System.Console.Beep();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Search dialog over all account types, seeded with the typed text. Cancelling, or a
		/// result of -1, clears the field.
		/// </summary>
		protected void OnSearchKonto(object sender, StringEventArg e)
		{
			KontoSearchDialog search = new KontoSearchDialog(e.text, KontoType.Alle);
			if (search.ShowDialog()== DialogResult.OK && search.SelectedKonto != -1)
			{
				editKonto.Value = search.SelectedKonto;
			}
			else
				editKonto.Value = null;
		}
		/// <summary>
		/// Same search for the financial account field, limited to financial accounts.
		/// </summary>
		protected void OnSearchFinanzkonto(object sender, StringEventArg e)
		{
			KontoSearchDialog search = new KontoSearchDialog(e.text, KontoType.Finanzkonto);
			if (search.ShowDialog()== DialogResult.OK && search.SelectedKonto != -1)
			{
				editFinanzkonto.Value = search.SelectedKonto;
			}
			else
				editFinanzkonto.Value = null;
		}

		protected void OnSearchBuchungstext(object sender, StringEventArg e)
		{
			// die dialogbox wird immer aufgerufen, weil eventuell erst eine Suche nach Text gestartet wird
			buttonTemplates.PerformClick();
		}
		/// <summary>
		/// Runs on each key release in either amount field. Typing into one field therefore
		/// disables the other at once, based on raw text length rather than the parsed value.
		/// </summary>
		protected void OnBetragKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// abwählen, neben feldes machen das gleiche
			editAbgang.Enabled = editZugang.Text.Length == 0;
			editZugang.Enabled = editAbgang.Text.Length == 0;
		}

		#region context menu events
		/// <summary>
		/// The Opening handlers set each menu's check marks from the stored settings before the
		/// menu shows, since the CheckOnClick items keep their last toggled state otherwise.
		/// </summary>
		protected void OnOpeningMenuTaxPercent(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			menuItemKommaautomatikTaxPercent.Checked = hBearbeiter.ContextEnterPercentInCent;
			menuItemSkipTaxPercent.Checked = GetSkipSteuerProzent();
		}
		protected void OnOpeningMenuTax(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			menuItemKommaautomatikTax.Checked = hBearbeiter.ContextEnterAmountInCent;
			menuItemSkipTax.Checked = GetSkipSteuer();
		}

		/// <summary>
		/// The amount menu is shared, so SourceControl decides whether the skip item shows Zugang's
		/// or Abgang's flag.
		/// </summary>
		protected void OnOpeningMenuBetrag(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			menuItemKommaautomatikBetrag.Checked = hBearbeiter.ContextEnterAmountInCent;

			menuItemUseDefaultBetrag.Checked = (GetContextAmountOptions() == 1);
			ContextMenuStrip cm = (ContextMenuStrip)sender;
			Control ctrl = cm.SourceControl;

			if (ctrl == editZugang)
				menuItemSkipBetrag.Checked = GetSkipZugang();
			else
				menuItemSkipBetrag.Checked = GetSkipAbgang();
		}

		protected void OnOpeningMenuDatum(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;

			menuItemUseDefaultDatum.Checked = (GetContextDateOptions() == 1);
			menuItemUseNowDatum.Checked = (GetContextDateOptions() == 2);

			menuItemPeriodeOnlyDatum.Checked = (hBearbeiter.ContextPeriodeOptions == 1);
			menuItemToPeriodeOnlyDatum.Checked = (hBearbeiter.ContextPeriodeOptions == 2);

			menuItemSkipDatum.Checked = GetSkipDatum();
		}
		protected void OnOpeningMenuBeleg(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Haben und Sollkonto immer; eigentliche property wird im context direkt gespeichert

			int i = GetContextBelegNrOptions();
			menuItemUseDefaultBeleg1.Checked = (i == 1);
			menuItemUseDefaultBeleg2.Checked = (i == 2);
			menuItemUseDefaultBeleg3.Checked = (i == 3);

			menuItemCheckDuplicates.Checked = GetContextCheckDuplicates();
			menuItemSkipBelegNr.Checked = GetSkipBelegNr();
		}
		protected void OnOpeningMenuKonto(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;

			// eigentliche property wird im context direkt gespeichert
			menuItemUseDefaultKonto.Checked = (GetContextKontoOptions() == 1);
			// beim einschalten Funktionalität sofort im Control anbieten
			menuItemAlwaysInSearchModeKonto.Checked = hBearbeiter.ContextAlwaysInSearchMode;

			// wenn das feld nur bearbeitet werden kann bei debitor und kreditor, dann menuitem edit SHOWN			
			if (editKonto.Value != null)
			{
				// The edit entry and its separator appear only for debtor and creditor numbers,
				// the two types OnEditKonto can open.
				KontoType kt = ExtensionMethods.GetKontoType(editKonto.Value.Value);
				if (kt == KontoType.Debitor || kt == KontoType.Kreditor)
				{
					this.menuItemEditKonto.Visible = true;
					this.toolStripSeparatorKonto.Visible = true;
					return;
				}
			}
			this.menuItemEditKonto.Visible = false;
			this.toolStripSeparatorKonto.Visible = false;
			this.menuItemSkipKonto.Checked = this.GetSkipKonto();
		}
		/// <summary>
		/// MemoType 0 is a note, 1 a warning and 2 a tax warning, matching OnMemoTypeChanged.
		/// </summary>
		protected void OnOpeningMenuErlaeuterung(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = false;
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			menuItemNotiz.Checked = hBuchung.MemoType == 0;
			menuItemWarnung.Checked = hBuchung.MemoType == 1;
			menuItemSteuerwarnung.Checked = hBuchung.MemoType == 2;

			menuItemSkipErlaeuterung.Checked = GetSkipErlaeuterung();
		}

		#region Kommaautomatik für Zugang Abgang Steuer und SteuerProzent

		/// <summary>
		/// One setting covers both amount fields and the tax field, whichever menu toggled it, and
		/// is saved with the editor at once.
		/// </summary>
		protected void OnEnterAmountInCentChanged(object sender, System.EventArgs e)
		{
			ToolStripMenuItem hItem = (ToolStripMenuItem) sender;
			editAbgang.EnteringCents = hItem.Checked;
			editZugang.EnteringCents = hItem.Checked;
			editTax.EnteringCents = hItem.Checked;
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			hBearbeiter.ContextEnterAmountInCent = hItem.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
		}
		/// <summary>
		/// Separate setting for the rate field only, also saved at once.
		/// </summary>
		protected void OnEnterPercentInCentChanged(object sender, System.EventArgs e)
		{
			ToolStripMenuItem hItem = (ToolStripMenuItem) sender;
			editTaxPercent.EnteringCents = hItem.Checked;
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			hBearbeiter.ContextEnterPercentInCent = hItem.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
		}
		#endregion

		#region Datumsbehandlung
		/// <summary>
		/// The items toggle themselves before this runs, so the handler picks the first checked
		/// item whose mode is not active yet; otherwise it switches to 0. Example: with mode 1
		/// active, clicking "today" leaves both items checked; the first test fails because 1 is
		/// already set, so mode 2 is chosen. Clicking the active item unchecks it and gives 0.
		/// </summary>
		protected void OnDateOptionsChanged(object sender, System.EventArgs e)
		{
			if (menuItemUseDefaultDatum.Checked && GetContextDateOptions() != 1)
			{
				SetContextDateOptions(1);
				dateBeleg.WantsDefault = true;

				// das direkt uebernehmen...
				Buchung hBuchung = GetMyLastBuchung();
				// Switching to copying applies the previous date at once and commits it through
				// OnLeaveBelegDate.
				if (hBuchung != null)
				{
					dateBeleg.Value = hBuchung.Datum;

					// das change event emulieren
					this.OnLeaveBelegDate(dateBeleg, System.EventArgs.Empty);
				}
			}
			else if (menuItemUseNowDatum.Checked && GetContextDateOptions() != 2)
			{
				SetContextDateOptions(2);
				dateBeleg.WantsDefault = false;

				// das direkt uebernehmen...
				dateBeleg.Value = DateTime.Now;
				// das change event emulieren
				this.OnLeaveBelegDate(dateBeleg, System.EventArgs.Empty);
			}
			else
			{
				SetContextDateOptions(0);
				dateBeleg.WantsDefault = false;
			}
		}
		/// <summary>
		/// Same selection rule for the period restriction (1 current period only, 2 up to the
		/// current period, 0 none), saved with the editor immediately.
		/// </summary>
		protected void OnPeriodeChanged(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			if (menuItemPeriodeOnlyDatum.Checked && hBearbeiter.ContextPeriodeOptions != 1)
				hBearbeiter.ContextPeriodeOptions = 1;
			else if (menuItemToPeriodeOnlyDatum.Checked && hBearbeiter.ContextPeriodeOptions != 2)
				hBearbeiter.ContextPeriodeOptions = 2;
			else
				hBearbeiter.ContextPeriodeOptions = 0;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
		}
		#endregion

		/// <summary>
		/// Switching copying on clears both amount fields and fills one from the previous booking's
		/// first movement on the financial account: Haben goes to Abgang, Soll to Zugang. No Leave
		/// handler is called here.
		/// </summary>
		protected void OnAmountOptionsChanged(object sender, System.EventArgs e)
		{
			// keine Schleppfunktion, kommt noch auf Einstellung an!
			if (menuItemUseDefaultBetrag.Checked && GetContextAmountOptions() != 1)
			{
				SetContextAmountOptions(1);
				this.editAbgang.WantsDefault = true;
				this.editZugang.WantsDefault = true;

				// das direkt uebernehmen...
				Buchung hBuchung = GetMyLastBuchung();
				if (hBuchung != null)
				{
					editAbgang.Value = null;
					editZugang.Value = null;
					foreach (Bewegung hBewegung in hBuchung.Bewegungen)
					{
						if (hBewegung.Konto != null && Convert.ToInt32(hBewegung.Konto) == m_iFinanzkonto)
						{
							if (hBewegung.IstHabenNichtSoll)
							{
								editAbgang.Value = hBewegung.Betrag;
								return;
							}
							else
							{
								editZugang.Value = hBewegung.Betrag;
								return;
							}
						}
					}
				}

			}
			else
			{
				SetContextAmountOptions(0);
				this.editAbgang.WantsDefault = false;
				this.editZugang.WantsDefault = false;
			}
		}
		/// <summary>
		/// Same selection rule for three modes: plain copy, copy incremented, copy decremented.
		/// Each is applied at once and committed through OnLeaveBelegNummer. Mode 1 copies even an
		/// empty previous number; modes 2 and 3 skip empty ones.
		/// </summary>
		protected void OnBelegNrOptionsChanged(object sender, System.EventArgs e)
		{
			// keine Schleppfunktion, kommt noch auf Einstellung an!
			if (menuItemUseDefaultBeleg1.Checked && this.GetContextBelegNrOptions() != 1)
			{
				SetContextBelegNrOptions(1);
				this.editBelegNumber.WantsDefault = true;
				// das direkt uebernehmen...
				Buchung hBuchung = GetMyLastBuchung();

				if (hBuchung != null)
				{
					editBelegNumber.Text = hBuchung.BelegNummer;

					// das change event emulieren
					this.OnLeaveBelegNummer(this, System.EventArgs.Empty);
				}
			}
			else if (menuItemUseDefaultBeleg2.Checked && GetContextBelegNrOptions() != 2)
			{
				SetContextBelegNrOptions(2);
				this.editBelegNumber.WantsDefault = true;

				// das direkt uebernehmen...
				Buchung hBuchung = GetMyLastBuchung();
				if (hBuchung != null)
				{
					string sBelegNummer = hBuchung.BelegNummer;
					if (!string.IsNullOrEmpty(sBelegNummer))
					{
						editBelegNumber.Text = UtilCol.IncreaseString(sBelegNummer);

						// das change event emulieren
						this.OnLeaveBelegNummer(this, System.EventArgs.Empty);
					}
				}
			}
			else if (menuItemUseDefaultBeleg3.Checked && GetContextBelegNrOptions() != 3)
			{
				SetContextBelegNrOptions(3);
				this.editBelegNumber.WantsDefault = true;

				// das direkt uebernehmen...
				Buchung hBuchung = GetMyLastBuchung();
				if (hBuchung != null)
				{
					string sBelegNummer = hBuchung.BelegNummer;
					if (!string.IsNullOrEmpty(sBelegNummer))
					{
						editBelegNumber.Text = UtilCol.DecreaseString(sBelegNummer);

						// das change event emulieren
						this.OnLeaveBelegNummer(this, System.EventArgs.Empty);
					}
				}
			}
			else
			{
				SetContextBelegNrOptions(0);
				this.editBelegNumber.WantsDefault = false;
			}
		}
		/// <summary>
		/// Switching it on also puts the counter field into search mode at once, but only if Focus
		/// succeeded. Either way the setting is saved with the editor.
		/// </summary>
		protected void OnAlwaysInSearchModeChanged(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			// eigentliche property wird im context direkt gespeichert
			if (menuItemAlwaysInSearchModeKonto.Checked)
			{
				hBearbeiter.ContextAlwaysInSearchMode = true;
				this.editKonto.AlwaysInSearchMode = true;
				if(editKonto.Focus())
				{
					editKonto.SearchMode = true;
				}
			}
			else
			{
				this.editKonto.AlwaysInSearchMode = false;
				hBearbeiter.ContextAlwaysInSearchMode = false;
			}
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
		}

		/// <summary>
		/// The clicked item's owner is the context menu, whose SourceControl is the field it was
		/// opened on. That is how one handler serves every field, including both amount boxes that
		/// share one menu. TabStop changes first, then the matching skip flag is stored.
		/// </summary>
		protected void OnFeldUeberspringenChanged(object sender, System.EventArgs e)
		{
			// beim context menu steckt das control was angezeigt wird am Menu als owner
			ToolStripMenuItem hItem = (ToolStripMenuItem)sender;
			ContextMenuStrip hStrip = (ContextMenuStrip)hItem.Owner;
			Control hControl = hStrip.SourceControl;
			// neatloese nummer für das TabStop verhalten:
			hControl.TabStop = !hItem.Checked;
			if (hControl == editZugang)
				SetSkipZugang(hItem.Checked);
			if (hControl == editAbgang)
				SetSkipAbgang(hItem.Checked);
			else if (hControl == dateBeleg)
				SetSkipDatum(hItem.Checked);
			else if (hControl == editBelegNumber)
				SetSkipBelegNr(hItem.Checked);
			else if (hControl == editKonto)
				SetSkipKonto(hItem.Checked);
			else if (hControl == editTaxPercent)
				SetSkipSteuerProzent(hItem.Checked);
			else if (hControl == editTax)
				SetSkipSteuer(hItem.Checked);
			else if (hControl == editBuchungstext)
				SetSkipBuchungstext(hItem.Checked);
			else if (hControl == editMemo)
				SetSkipErlaeuterung(hItem.Checked);
		}

		/// <summary>
		/// The flag is stored, then the check runs at once so a duplicate already on screen is
		/// reported. Its result is not used here.
		/// </summary>
		protected void OnCheckDuplicatesChanged(object sender, System.EventArgs e)
		{
			SetContextCheckDuplicates(menuItemCheckDuplicates.Checked);

			// direkte überprüfung
			this.CheckForDuplicates();
		}
		/// <summary>
		/// Switching copying on fills the counter field from the first movement of the previous
		/// booking whose account is not the financial account. No Leave handler is called.
		/// </summary>
		protected void OnKontoOptionsChanged(object sender, System.EventArgs e)
		{
			ToolStripMenuItem hItem = (ToolStripMenuItem)sender;
			// keine Schleppfunktion, kommt noch auf Einstellung an!
			if (hItem.Checked && GetContextKontoOptions() != 1)
			{
				SetContextKontoOptions(1);
				// das direkt uebernehmen...
				Buchung hBuchung = GetMyLastBuchung();
				if (hBuchung != null)
				{
					foreach (Bewegung hBewegung in hBuchung.Bewegungen)
					{
						if (hBewegung.Konto != null && Convert.ToInt32(hBewegung.Konto) != m_iFinanzkonto)
						{
							editKonto.Value = hBewegung.Konto;
							return;
						}
					}
				}
			}
			else
				SetContextKontoOptions(0);
		}
		#region Konto Macro Kontextmenu events
		protected void OnOpeningMenuBuchText(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;


			menuItemPerskontoName.Checked = hBearbeiter.ContextBuchTextName;
			menuItemFileNameImport.Checked = hBearbeiter.ContextBuchTextImportFile;
			menuItemSkipBuchungstext.Checked = GetSkipBuchungstext();
		}

		/// <summary>
		/// Switching the option on applies it at once: an empty booking text takes the display name
		/// of the debtor or creditor in the counter field, while general-ledger accounts leave it
		/// empty.
		/// </summary>
		protected void OnBuchTextPersName(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			hBearbeiter.ContextBuchTextName = menuItemPerskontoName.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);

			// wenn ein haven konto gesetzt ist dieses rechts eintragen ... aber nur wenn ungesetzt ist
			if( hBearbeiter.ContextBuchTextName)
			{
				if (editKonto.Value != null && string.IsNullOrEmpty(editBuchungstext.Text))
				{
					PersonenKonto hdebKonto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKonto.Value));
					if (hdebKonto == null)
						hdebKonto  = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKonto.Value));
					if (hdebKonto == null)
						return;
					editBuchungstext.Text = hdebKonto.DisplayName;
					this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
				}
			}

		}
		/// <summary>
		/// Switching the option on puts the last imported file names into an empty booking text at
		/// once.
		/// </summary>
		protected void OnBuchTextImportFile(object sender, System.EventArgs e)
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			hBearbeiter.ContextBuchTextImportFile = menuItemFileNameImport.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);

			if (hBearbeiter.ContextBuchTextImportFile && string.IsNullOrEmpty(editBuchungstext.Text))
			{
				// mit dem dateiNamen anspringenlassen
				editBuchungstext.Text = this.m_strImportedFileNames;
				this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
		}

		#endregion

		/// <summary>
		/// Switches the form between editable and read-only. Fields become ReadOnly rather than
		/// disabled, which most Leave handlers test before writing. The tax fields are not touched
		/// here.
		/// </summary>
		protected virtual void EnableAll(bool bEnable)
		{
			editAbgang.ReadOnly = !bEnable;
			editBelegNumber.ReadOnly = !bEnable;
			editBuchungstext.ReadOnly = !bEnable;
			editKonto.ReadOnly = !bEnable;
			editMemo.ReadOnly = !bEnable;
			editZugang.ReadOnly = !bEnable;
			dateBeleg.ReadOnly = !bEnable;
			buttonTemplates.Enabled = bEnable;
			buttonKS.Enabled = bEnable;
			buttonSplit.Enabled = bEnable;
			buttonWaehrung.Enabled = bEnable;
			buttonDelete.Enabled = bEnable;
			buttonImport.Enabled = bEnable;
			buttonSave.Enabled = bEnable;
			buttonScan.Enabled = bEnable;

            // The OP button also needs the right for customer or supplier open items.
            buttonOP.Enabled = (bEnable && (AppContext.Context.CurrentBearbeiter.RightOPKunden || AppContext.Context.CurrentBearbeiter.RightOPLieferanten));
		}
		#endregion

		/// <summary>
		/// Opens the split dialog for the current booking, after checking the split right and that
		/// a date is set.
		/// </summary>
		protected void OnSplit(object sender, System.EventArgs e)
		{
			if (!AppContext.Context.CurrentBearbeiter.RightSplit)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SPLIT"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			if (dateBeleg.Value == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_ENTER_DATE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}


			bool bIN = (editZugang.Value != null);

			LinkedList<Buchung> hAlreadySavedBuchungen = new LinkedList<Buchung>();
			// For bank forms with a selected bank account, the house bank's interim account is
			// used, in addition to the financial account, when collecting related bookings.
			int iFinanzKonto = m_iFinanzkonto;
			// wenn Aktuelle Buchung Bank, dann Bankkonto wichtig... an diesem wird für Bankbuchungen ausgezogen und nicht an Kaisse
			if (GetBuchungsType() == BuchungsType.Bank && AppContext.Context.CurrentBankKonto != -1)
			{
				HausbankKonto hb = AppContext.Context.GetHausbank(m_iFinanzkonto);
				if (hb != null)
					iFinanzKonto = hb.Interimskonto;
			}


			// Collects saved bookings of this type that follow the current one in OpenBuchungen
			// and touch the financial or the interim account on either side. bFlag turns true once
			// the current booking has been passed.
			bool bFlag = false;
			// 1.Welche Buchungen müssen gefunden werden? sind vorhandene Bankbuchungen dabei die am aktuellen Finanzkonto hängen?
			foreach (Buchung hBuchung in AppContext.Context.OpenBuchungen)
			{
				if (hBuchung == AppContext.Context.CurrentBuchung)
					bFlag = true;
				else
				{
					// die Buchung muss auf jeden Fall gespeichert sein da nur diese in der Registry (weiter unten) gehandelt wird...
					if (bFlag)
					{
						// d.h. nichts anderes geben lassen!
						if ((hBuchung.ID != -1) && (hBuchung.Type == GetBuchungsType()) && (((hBuchung.SollKonto != null && Convert.ToInt32(hBuchung.SollKonto) == m_iFinanzkonto) || (hBuchung.HabenKonto != null && Convert.ToInt32(hBuchung.HabenKonto) == m_iFinanzkonto)) // hat einen Buchungszusammenhang mit dem Bankkonto
														|| ((hBuchung.SollKonto != null && Convert.ToInt32(hBuchung.SollKonto) == iFinanzKonto) || (hBuchung.HabenKonto != null && Convert.ToInt32(hBuchung.HabenKonto) == iFinanzKonto)))) // hat einen Buchungszusammenhang mit dem Interimskonto
							hAlreadySavedBuchungen.AddLast(hBuchung);
					}
				}
			}

			// vorhandene Kasse -Verbuchungen werden nicht gehandelt 
			SplitDialog hSplitDialog = new SplitDialog(AppContext.Context.CurrentBuchung, bIN, KontoType.Alle);
			if (hSplitDialog.ShowDialog() == DialogResult.OK)
			{
				// When the dialog created new bookings, the collected ones are saved again, OCR
				// capture resumes, and the context moves to the newest open booking. The change
				// flag is cleared before that switch, so the new booking starts without pending
				// edits.
				if (hSplitDialog.CreatedNewBuchungen == true)
				{
					foreach (Buchung hBuchung in hAlreadySavedBuchungen)
						// accpetSplitBuchungen sichert die schon vorher bekannten Buchungen
						AppContext.Context.ReSaveBuchung(hBuchung);

					AppContext.OCRErfassung.ResumeThread();

					// Änderungsflag NACH der vorherigen refresherei entfernen:
					AppContext.Context.CurrentBuchungChanged = false;
					// weil die reloadbuchung den event auslöst kann auf die letzte buchung gesprungen werden
					AppContext.Context.CurrentBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				}
				else
				{
					// aktualisiere die Texte und trage zu bestimmenden Text ein, dass diese buchungsZeile geteilt ist
					if (AppContext.Context.CurrentBuchung.IstSplit)
					{
						// Split kept without new bookings: the counter fields show Split and get
						// locked, and cost centres become available. If the split was removed
						// instead, the counter fields are cleared and unlocked.
						editKonto.Text = "Split";
						editTaxPercent.Text = "Split";
						editTax.Text = "Split";
						editBuchungstext.Text = AppContext.Context.CurrentBuchung.Buchungstext;
						this.buttonKS.Enabled = true;
					}
					else
					{
						editKonto.Value = null;
						this.OnLeaveKonto(this, System.EventArgs.Empty);
						editTaxPercent.Value = null;
						editTax.Value = null;
						this.buttonKS.Enabled = false;
					}

					editKonto.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
					editTaxPercent.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
					editTax.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
					editBuchungstext.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
					AppContext.Context.CurrentBuchungChanged = true;
				}
			}
		}


		/// <summary>
		/// Cost-centre entry needs the right, a non-zero amount, and a split with nothing left to
		/// distribute. A confirmed dialog marks the booking changed.
		/// </summary>
		protected void OnKS(object sender, System.EventArgs e)
		{
			if (!AppContext.Context.CurrentBearbeiter.RightKSt)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_KST"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// kaufmänisch: Rechnungen die mit Kostenstellen verbucht werden werden als Erträge bzw Aufwände
			// geführt. Aus diesem Grund sollte bei diesen Rechnungen KEIN USt-Anteil angezeigt werden.

			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			// existiert ein Wert in der Buchung?
			if (hBuchung.Betrag == null || Convert.ToDecimal(hBuchung.Betrag) == 0)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_ENTER_BETRAG"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (hBuchung.GetRemainingPartsInSplit() != 0)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_SPLIT_NOT_NUL"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// if Zugang not null it is Income 	 
			bool bIN = (editZugang.Value != null);

			KostenstellenDialog hKSTDialog = new KostenstellenDialog(AppContext.Context.CurrentBuchung, bIN);
			if (hKSTDialog.ShowDialog() == DialogResult.OK)
			{
				AppContext.Context.CurrentBuchungChanged = true;
			}
		}

		/// <summary>
		/// Returns false only when a duplicate was found and the user chose not to continue. The
		/// lookup runs only with a counter account, a document number and an amount. It receives
		/// the current booking's ID (or -1 without one), the counter account, whether the amount is
		/// incoming, and the number.
		/// </summary>
		protected virtual bool CheckForDuplicates()
		{
			if (editKonto.Value != null && editBelegNumber.Text != null && editBelegNumber.Text.Length > 0)
			{
				// zugang gefunden?
				if (editAbgang.Value != null || editZugang.Value != null)
				{
					if (AppContext.Context.DBContext.CheckDuplicateBelegNumber(AppContext.Context.CurrentBuchung != null ? Convert.ToInt32(AppContext.Context.CurrentBuchung.ID) :  -1, Convert.ToInt32(editKonto.Value), editAbgang.Value == null, editBelegNumber.Text))
					{
						if (MessageBoxEx.Show(this, Global.RES("IDS_DUPLICATE_BELEG_NUMBER_FOUND"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
						{
							return false;
						}
					}
				}
			}
			return true;
		}

#region Default Buchungsvorlage verwenden
		/// <summary>
		/// In search mode, the typed text is passed as filter and search mode is ended; otherwise
		/// all templates of this type are listed. The template list and autocomplete are rebuilt
		/// afterwards in both cases.
		/// </summary>
		protected void OnTemplates(object sender, System.EventArgs e)
		{
			TemplateSelectionDialog hDialog;
			if (this.editBuchungstext.SearchMode)
			{
				hDialog = new TemplateSelectionDialog(this.GetBuchungsType(), editBuchungstext.Text);
				editBuchungstext.SearchMode = false;
			}
			else
			{
				hDialog = new TemplateSelectionDialog(this.GetBuchungsType());
			}
			if (hDialog.ShowDialog() == DialogResult.OK && hDialog.SelectedTemplate != null)
			{
				ApplyTemplate(hDialog.SelectedTemplate);
			}

			// update
			LoadTemplates();
		}
		/// <summary>
		/// Fills fields from a template, each through its Leave handler so the booking sees the
		/// change. It then expands placeholders in the booking text, truncates it to the admin
		/// length, and focuses the first empty field that is not skipped.
		/// </summary>
		protected void ApplyTemplate(Template hTemplate)
		{
			// kasse haben, gegenkonto soll setzen
			if (hTemplate.Amount != null)
			{
				// The sign picks the side. A negative amount clears Zugang and sets Abgang to its
				// absolute value, e.g. -25.00 becomes Abgang 25.00; zero or positive goes to
				// Zugang. The other field is cleared and committed first, so only one side carries
				// an amount.
				if (hTemplate.Amount < 0.0M)
				{
					editZugang.Value = null;
					this.OnLeaveZugang(this, System.EventArgs.Empty);
					editAbgang.Value = Decimal.Negate((Decimal) hTemplate.Amount);
					this.OnLeaveAbgang(this, System.EventArgs.Empty);
				}
				else
				{
					editAbgang.Value = null;
					this.OnLeaveAbgang(this, System.EventArgs.Empty);
					editZugang.Value = (Decimal) hTemplate.Amount;
					this.OnLeaveZugang(this,System.EventArgs.Empty);
				}
			}

			if (hTemplate.Konto != null)
			{
				editKonto.Value = hTemplate.Konto;
				this.OnLeaveKonto(this, System.EventArgs.Empty);
			}

			if (hTemplate.Buchungstext != null && hTemplate.Buchungstext.Length > 0)
			{
				editBuchungstext.Text = hTemplate.Buchungstext;
				this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
			// wenn ein ungueltiger Buchungstext anzeigbar ist (nur Referenzname-Vorlage zum Waehlen aber keine echte Vorlage), Buchungstext loeschen
			else if (editBuchungstext.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
			{
				// A leftover autocomplete entry, with text ending in the postfix, is not a real
				// booking text and is removed.
				editBuchungstext.Text = "";
				this.OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}

			// %Variable% Einsetzung
			int iPos = editBuchungstext.Text.IndexOf("%Finanzkonto%", System.StringComparison.CurrentCultureIgnoreCase);
			// Each placeholder is found without regard to case, and only its first occurrence is
			// replaced. %Finanzkonto% cannot match inside %FinanzkontoName%, because the character
			// after the name there is N, not %.
			if (iPos != -1)
			{
				string sFinK = editFinanzkonto.Value == null ? "" : editFinanzkonto.Value.Value.ToString();
				// 13 is the length of %Finanzkonto%, so the text resumes right after it. Example:
				// "Kasse %Finanzkonto%" with account 1000 becomes "Kasse 1000".
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sFinK + editBuchungstext.Text.Substring(iPos + 13);
			}

			iPos = editBuchungstext.Text.IndexOf("%FinanzkontoName%", System.StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string sFinKName = "";
				if (editFinanzkonto.Value != null)
				{
					Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(editFinanzkonto.Value.Value);
					if (hSachkonto != null)
						sFinKName = hSachkonto.Name;
				}
				// 17 is the length of %FinanzkontoName%. The name comes from the general-ledger
				// lookup and stays empty when the account is missing.
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sFinKName + editBuchungstext.Text.Substring(iPos + 17);
			}

			iPos = editBuchungstext.Text.IndexOf("%Gegenkonto%", System.StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string sFinK = editKonto.Value == null ? "" : editKonto.Value.Value.ToString();
				// 12 is the length of %Gegenkonto%; no counter account inserts an empty string.
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sFinK + editBuchungstext.Text.Substring(iPos + 12);
			}

			iPos = editBuchungstext.Text.IndexOf("%GegenkontoName%", System.StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string sFinKName = "";
				if (editKonto.Value != null)
				{
					Sachkonto hSachkonto = AppContext.Context.DBContext.GetSachkonto(editKonto.Value.Value);
					if (hSachkonto != null)
						sFinKName = hSachkonto.Name;
				}
				// 16 is the length of %GegenkontoName%. Only general-ledger names are found, so a
				// debtor or creditor number inserts an empty string.
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sFinKName + editBuchungstext.Text.Substring(iPos + 16);
			}

			iPos = editBuchungstext.Text.IndexOf("%Beleg%", System.StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				// wenn Textfelder null sind:
				string sBeleg =  editBelegNumber.Text == null ? "" : editBelegNumber.Text;
				// 7 is the length of %Beleg%.
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sBeleg + editBuchungstext.Text.Substring(iPos + 7);
			}

			iPos = editBuchungstext.Text.IndexOf("%Datum%", System.StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string sDatum = dateBeleg.Value == null ? "" : dateBeleg.Value.Value.ToShortDateString();
				// 7 is the length of %Datum%; the date uses the current culture's short date
				// format.
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sDatum + editBuchungstext.Text.Substring(iPos + 7);
			}

			iPos = editBuchungstext.Text.IndexOf("%Betrag%", System.StringComparison.CurrentCultureIgnoreCase);
			if (iPos != -1)
			{
				string sBetrag = "";
				if (editZugang.Value != null)
				{
					sBetrag = editZugang.Value.Value.ToString("0.00");
				}
				else if (editAbgang.Value != null)
				{
					sBetrag = "-" + editAbgang.Value.Value.ToString("0.00");
				}
				// 8 is the length of %Betrag%. The amount has two decimals, and Abgang is prefixed
				// with '-', so Abgang 12.5 gives -12.50 (culture decimal separator). Without an
				// amount an empty string is inserted.
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, iPos) + sBetrag + editBuchungstext.Text.Substring(iPos + 8);
			}

			// falls der text zu lang...
			if (editBuchungstext.Text.Length > AppContext.Context.AdminOptions.LengthBuchText)
				editBuchungstext.Text = editBuchungstext.Text.Substring(0, AppContext.Context.AdminOptions.LengthBuchText);

			// Focus
			if (dateBeleg.Value == null && !GetSkipDatum())
			{
				// Focus order is date, amount, document number, counter account, booking text,
				// otherwise the scan button. A field is passed over when it is filled or flagged
				// to skip; the amount is focused only when neither amount field is skipped.
				dateBeleg.Focus();
			}
			else if (editAbgang.Value == null && editZugang.Value == null && !GetSkipZugang() && !GetSkipAbgang())
			{
				editZugang.Focus();
			}
			else if (string.IsNullOrEmpty(editBelegNumber.Text) && !GetSkipBelegNr())
			{
				editBelegNumber.Focus();
			}
			else if (editKonto.Value == null && !GetSkipKonto())
			{
				editKonto.Focus();
			}
			else if (string.IsNullOrEmpty(editBuchungstext.Text) && !GetSkipBuchungstext())
			{
				editBuchungstext.Focus();
			}
			else
				buttonScan.Focus();
		}


		protected void OnEnterSearchModeText(object sender, System.EventArgs e)
		{
			// Autocomplete is off while the booking text is in search mode;
			// OnLeavingSearchModeText restores SuggestAppend.
			editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
		}
		protected void OnLeavingSearchModeText(object sender, System.EventArgs e)
		{
			editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		}


		/// <summary>
		/// Reads all templates into m_hTemplatesList and offers those of this form's type as
		/// "DisplayName - postfix" autocomplete entries, the format OnLeaveBuchungstext recognises.
		/// </summary>
		protected void LoadTemplates()
		{
			m_hTemplatesList = AppContext.Context.DBContext.GetTemplates();

			// baue die Autocompletion auf
			AutoCompleteStringCollection hData = new AutoCompleteStringCollection();

			foreach (Template hTemplate in m_hTemplatesList)
			{				
				if (hTemplate.Type == this.GetBuchungsType())
					hData.Add(hTemplate.DisplayName + " - " + Global.RES("IDS_TEMPLATE_POSTFIX"));
			}
			editBuchungstext.AutoCompleteCustomSource = hData;
		}
#endregion

        /// <summary>
        /// OnEditKonto
        /// </summary>
		protected void OnEditKonto(object sender, System.EventArgs e)
		{
			// Opens the debtor or creditor maintenance dialog for the counter account. Other
			// account types do nothing.
			if (editKonto.Value == null)
				return;

			// kann das Konto bearbeitet werden
			KontoType iKT = ExtensionMethods.GetKontoType(editKonto.Value.Value);

			// debitor?
			if (iKT == KontoType.Debitor)
			{
				EditDebitorDialog dlg = new EditDebitorDialog(editKonto.Value.Value);
				dlg.ShowDialog();
				return;
			}
			else if (iKT == KontoType.Kreditor)
			{
				EditKreditorDialog dlg = new EditKreditorDialog(editKonto.Value.Value);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// The base class copies the files; focus then goes back to the date field.
		/// </summary>
		protected void OnMenuCopyPreviousBeleg(object sender, System.EventArgs e)
		{
			// an dieser stelle muessen die dateien/Belegaufladungen kopiert werden
			base.CopyPreviousBeleg();

			// manuelles selbstfokussieren
			this.Focus();
			dateBeleg.Focus();
			dateBeleg.SelectAll();
		}

		protected void OnOpeningMenuImport(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// hat überhaupt eine vorherige Buchung ein Dokument dabei?
			Buchung hBuchung = GetMyLastBuchung();
			// Copying is offered only when the previous saved booking of this type has at least
			// one main document.
			menuItemCopyBeleg.Enabled = hBuchung != null && hBuchung.HauptdokumentAnzahl > 0;
		}

		/// <summary>
		/// Appends the split advice to the memo, separated from existing text by an empty line.
		/// </summary>
		private void OnAddSplitAdvice(object sender, System.EventArgs e)
		{
			if (editMemo.Text == null || editMemo.Text.Length == 0)
				editMemo.Text = Global.RES("IDS_SPLITT_ADVICE");
			else 
			{
				editMemo.Text += "\r\n\r\n" + Global.RES("IDS_SPLITT_ADVICE");
			}

		}

		/// <summary>
		/// Open-item matching. Focus moves to Save first, so the field being edited commits its
		/// value. On OK with a selected personal account, amount, document number, memo and account
		/// are filled from the selection, the booking is saved by clicking Save, and optionally the
		/// chosen items plus this booking are marked as cleared.
		/// </summary>
		private void SearchOP()
		{
			this.buttonSave.Focus();
			OPMatchingDialog hOPDialog = new OPMatchingDialog(AppContext.Context.CurrentBuchung, editZugang.Value != null);
			if (hOPDialog.ShowDialog(this) == DialogResult.OK)
			{
				if (hOPDialog.m_iSelectedPerskonto != -1)
				{
					// belegnummer kann auch null sein!
					// Betrag kann nur dann schon gesetzt werden, wenn im Finanzkontofenster das
					// entsprechende Betragsfeld noch nicht gefüllt ist...

					if (editZugang.Value == null && editAbgang.Value == null)
					{
						// positiver Wert ist Zugang
						if (hOPDialog.m_decSelectionAmount > 0)
						{
							// The amount is taken only while both amount fields are empty. A
							// positive value goes to Zugang; zero or negative is negated into
							// Abgang, so -80.00 becomes Abgang 80.00.
							editZugang.Value = hOPDialog.m_decSelectionAmount;
							this.OnLeaveZugang(this, System.EventArgs.Empty);
						}
						else
						{
							editAbgang.Value = Decimal.Negate(hOPDialog.m_decSelectionAmount);
							this.OnLeaveAbgang(this, System.EventArgs.Empty);
						}

					}
					
					// wegen dem nachfolgenden Motzen kein check auf duplicate beleg nummer
					if (!string.IsNullOrEmpty(hOPDialog.m_strSelectedBelegnumber))
					{
						// The duplicate check is switched off only around this assignment, then
						// restored to its previous state.
						bool tempDuplicates = this.GetContextCheckDuplicates();
						this.SetContextCheckDuplicates(false);
						editBelegNumber.Text = hOPDialog.m_strSelectedBelegnumber;
						this.OnLeaveBelegNummer(this, System.EventArgs.Empty);
						this.SetContextCheckDuplicates(tempDuplicates);
					}

					if (!string.IsNullOrEmpty(hOPDialog.m_strMemo))
					{
						// dem alten memotext voranstellen
						editMemo.Text = hOPDialog.m_strMemo + editMemo.Text;
						// The dialog's memo is placed before the existing memo text.
						this.OnLeaveMemo(this, System.EventArgs.Empty);
					}

					// debitor/kreditorkonto auswählen
					editKonto.Value = hOPDialog.m_iSelectedPerskonto;
					this.OnLeaveKonto(this, System.EventArgs.Empty);

					// nochmal abspeichern! am Ende!
					Buchung hBuchung = AppContext.Context.CurrentBuchung;
					// The booking reference was taken before this click. Its ID identifies the
					// cleared item added below.
					buttonSave.PerformClick();

					// haken am OP vorhanden? dadurch kann die datenbank verändert werden und
					// das Ausziffern ist gleich mit vorhanden! :)
					if (hOPDialog.m_bAutomaticAusziffern)
					{
						// verhindert DAUHAFTE OP Zuordnungen und fragt hellhörig nach
						foreach (OP hOP in hOPDialog.m_listOPs)
						{
							// Each selected item is checked first. One that may not be edited, or
							// one that lies in another pool, stops the automatic clearing with a
							// message; the booking has already been saved at that point.
							int poolID = -1;
							bool display = false;
							if (AppContext.Context.IsEditingOPAllowed(hOP))
							{
								if(hOP.m_bInPool)
								{
									int op_poolID = AppContext.Context.DBContext.GetPoolIDofOP(hOP);
									// An open item of another pool may not be cleared from here.
									if (op_poolID != AppContext.Context.CurrentPool.ID)
									{
										MessageBoxEx.Show(this, Global.RES("IDS_CANT_DELETE_OPS_FROM_DIFFERENT_POOLS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
										display = true;
									}
									poolID = op_poolID;
								}
							}
							else
							{
								display = true;
							}
							if(display)
							{
								MessageBoxEx.Show(this, Global.RES("IDS_CANT_AUTO_AUSZIFFERN"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
								return;
							}
						}

						// die gerade gespeicherte Buchung wird als OP mit ausgeziffert
						OP hOPS = new OP();
						// An entry for the booking just saved (split number 0, in pool) joins the
						// list. All entries are then marked cleared against the dialog's balancing
						// booking in the current pool.
						hOPS.m_bIsMerged = false;
						hOPS.m_bInPool = true;
						hOPS.m_iSplitNr = 0;
						hOPS.ID = hBuchung.ID.ToString();
						hOPDialog.m_listOPs.AddLast(hOPS);
						AppContext.Context.DBContext.MarkAsAusgeziffert(hOPDialog.m_listOPs, hOPDialog.m_hSaldoBuchung, AppContext.Context.CurrentPool.ID);
					}
				}
			}
		}

		private void OnShown(object sender, System.EventArgs e)
		{
			// The first document carry-over happens once the window is displayed.
			AddNebendokToNewBuchung();
		}
		private void OnClosed(object sender, System.EventArgs e)
		{
			// On close, the newest open booking loses its secondary documents, and the auto-fill
			// undo state is cleared.
			AppContext.Context.OpenBuchungen.Last.Value.RemoveNebenBelege();

			// Da die Fibu-Buchung geschlossen wird und IMMER bei jedem einzelnen AutoFill-Update dieser per Reload neu eingestellt wird
			// ist dieser Befehl für alle EditFinanzkontoBuchungForms (Bank/Kassenbuch) sinnvoll.
			AppContext.Context.ResetUndoLastAutoFill();
		}

		private void OnMenuImportBeleg(object sender, System.EventArgs e)
		{
			base.Import();
		}

		/// <summary>
		/// Imports statement files as secondary documents of the current booking, replacing any
		/// that are already attached.
		/// </summary>
		private void OnMenuImportNebendok(object sender, System.EventArgs e)
		{
			DialogResult dlgRes;
			// The file dialog is shown again for as long as it throws InvalidOperationException,
			// which is reported as too many files selected.
			while (true) 
			{
				try
				{
					dlgRes = importFileDialog.ShowDialog();
					break;
				}
				catch (InvalidOperationException)
				{
					MessageBoxEx.Show(Global.RES("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				}
			}
			if (dlgRes == DialogResult.OK)
			{
				// lösche ggf bereits vorhandene Nebendokumente
				AppContext.Context.CurrentBuchung.RemoveNebenBelege();
				string sNextFreeNebendokName = AppContext.Context.GetNextFreeNebendokFileName(AppContext.Context.CurrentPool.ID);
				// j counts only files actually copied, so names stay consecutive. With base name N
				// and files a, b (refused) and c, the copies are N0 and N1, each with its file's
				// extension.
				int j = 0;
				foreach(string strFileName in importFileDialog.FileNames)
				{
					// Endung bestimmen 
					// Neuen Dateinamen bestimmen den es in diesem Pool nocht nicht gibt
					string strExtension = UtilCol.GetOriginalExtension(strFileName);
					string sNextFileName = sNextFreeNebendokName + j + strExtension;

					if (AppContext.Context.IsFileImportAllowed(strFileName))
					{
						UtilCol.CopyFile(strFileName, sNextFileName);

						AppContext.Context.CurrentBuchung.AddNewNebenBelegLink(sNextFileName);
						AppContext.Context.CurrentBuchungChanged = true;

						j++;
					}
				}

				// The document index moves to the last document, the one added last.
				AppContext.Context.CurrentBeleg = AppContext.Context.CurrentBuchung.GetBelegCount() - 1;

				// und wieder aufs datum springen...
				this.Focus();
				dateBeleg.Focus();
				dateBeleg.SelectAll();
			}
		}

		/// <summary>
		/// Switching to warning or tax warning removes the other type's prefix from the memo and
		/// adds its own if it is not already there. Switching to note only changes MemoType and
		/// leaves the text unchanged.
		/// </summary>
		private void OnMemoTypeChanged(object sender, System.EventArgs e)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (menuItemNotiz.Checked && hBuchung.MemoType != 0)
			{
				hBuchung.MemoType = 0;
			}
			else if (menuItemWarnung.Checked && hBuchung.MemoType != 1)
			{
				hBuchung.MemoType = 1;

				// Entfernt den Erläuterungstext für eine bereits bestehende Steuerwarnung...
				if (editMemo.Text.StartsWith(Global.RES("IDS_MEMO_TAX_WARNING_TEXT")))
					editMemo.Text = editMemo.Text.Remove(0, Global.RES("IDS_MEMO_TAX_WARNING_TEXT").Length);
				// Fügt den Erläuterungstext für die Warnung ein
				if (!editMemo.Text.StartsWith(Global.RES("IDS_MEMO_WARNING_TEXT")))
					editMemo.Text = Global.RES("IDS_MEMO_WARNING_TEXT") + editMemo.Text;
			}
			else if (menuItemSteuerwarnung.Checked && hBuchung.MemoType != 2)
			{
				hBuchung.MemoType = 2;
				// Entfernt den Erläuterungstext für eine bereits bestehende Warnung...
				if (editMemo.Text.StartsWith(Global.RES("IDS_MEMO_WARNING_TEXT")))
					editMemo.Text = editMemo.Text.Remove(0, Global.RES("IDS_MEMO_WARNING_TEXT").Length);
				// Fügt den Erläuterungstext für die Steuerwarnung ein
				if (!editMemo.Text.StartsWith(Global.RES("IDS_MEMO_TAX_WARNING_TEXT")))
					editMemo.Text =	Global.RES("IDS_MEMO_TAX_WARNING_TEXT") + editMemo.Text;
			}
		}

		private void editBelegNumber_SearchEvent(object sender, StringEventArg e)
		{
			// A non-empty search in the document-number field starts open-item search. Moving
			// focus to Save first commits the field, and the Focused test keeps a second search
			// from starting while Save already has focus.
			if (!string.IsNullOrEmpty(e.text) && !buttonSave.Focused)
			{
				buttonSave.Focus();
				OnSearchOP(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Puts the counter account into every booking of this type that has none, for amounts in
		/// the same direction. The current booking is saved first; if that fails, nothing is
		/// filled.
		/// </summary>
		private void menuItemAutoFill_Click(object sender, System.EventArgs e)
		{
			// when text was changed in editKonto, TAB has to be pressed to recognize the Sachkonto...
			if (editKonto.Focused)
			{
				buttonSave.Focus();
				// check again. Might a previous focus leaving action was aborted because of an input exception.
				// then, stop
				if (editKonto.Focused)
					return;
				else
					editKonto.Focus();
			}

			if (editKonto.Value == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_ENTER_KONTO_FOR_AUTO_FIL"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}
			int iKonto = editKonto.Value.Value;
			// True when the current booking is incoming (Zugang set), captured before the save.
			bool bPositiverBetrag = editZugang.Value != null;
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (!Save())
			{
				// save might fail
				MessageBoxEx.Show(this, Global.RES("IDS_AUTO_FILL_CANCELED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}
			// set to original Buchung. it might be changed in some strange way...
			AppContext.Context.CurrentBuchung = hBuchung;
			AppContext.Context.FillEmptyKontoInEveryBuchung(iKonto, bPositiverBetrag, GetBuchungsType());
		}

		private void menuItemUndoAutoFill_Click(object sender, System.EventArgs e)
		{
			// Reverts the last auto-fill through the context.
			AppContext.Context.UndoLastAutoFill();
		}

		/// <summary>
		/// Click handler of the rate-switch button. It re-derives the rate with the switch flag set
		/// to true and writes it through OnLeaveTaxPercent.
		/// </summary>
		void ChangeTaxCoronaPaket(object sender, System.EventArgs e)
		{
			editTaxPercent.Value = ChangeTaxPercentageCoronaPaket(editTaxPercent.Value, editKonto.Value, dateBeleg.Value, true); 
			this.OnLeaveTaxPercent(this, System.EventArgs.Empty);
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.labelKonto = new System.Windows.Forms.Label();
			this.editMemo = new System.Windows.Forms.TextBox();
			this.contextMenuErlaeuterung = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemNotiz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemWarnung = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSteuerwarnung = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSearchOP = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipErlaeuterung = new System.Windows.Forms.ToolStripMenuItem();
			this.labelErlauterung = new System.Windows.Forms.Label();
			this.editTax = new Lanravan.UI.Controls.UnitTextBox();
			this.contextMenuTax = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemKommaautomatikTax = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipTax = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuTaxPercent = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemKommaautomatikTaxPercent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipTaxPercent = new System.Windows.Forms.ToolStripMenuItem();
			this.editFinanzkonto = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.editTaxPercent = new Lanravan.UI.Controls.UnitTextBox();
			this.editKonto = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.contextMenuKonto = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemUseDefaultKonto = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAlwaysInSearchModeKonto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemAutoFill = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUndoAutoFill = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorKonto = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemEditKonto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipKonto = new System.Windows.Forms.ToolStripMenuItem();
			this.editBuchungstext = new Lanravan.UI.Controls.SearchTextBox();
			this.contextMenuBuchungstext = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemPerskontoName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFileNameImport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipBuchungstext = new System.Windows.Forms.ToolStripMenuItem();
			this.labelBuchungstext = new System.Windows.Forms.Label();
			this.labelFinanzkonto = new System.Windows.Forms.Label();
			this.editBelegNumber = new Lanravan.UI.Controls.SearchTextBox();
			this.contextMenuBeleg = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemUseDefaultBeleg1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUseDefaultBeleg2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUseDefaultBeleg3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemCheckDuplicates = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipBelegNr = new System.Windows.Forms.ToolStripMenuItem();
			this.dateBeleg = new Lanravan.UI.Controls.DateTextBox();
			this.contextMenuDatum = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemUseDefaultDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUseNowDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemPeriodeOnlyDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemToPeriodeOnlyDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.labelBelegDat = new System.Windows.Forms.Label();
			this.editZugang = new Lanravan.UI.Controls.UnitTextBox();
			this.contextMenuBetrag = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemKommaautomatikBetrag = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUseDefaultBetrag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipBetrag = new System.Windows.Forms.ToolStripMenuItem();
			this.editAbgang = new Lanravan.UI.Controls.UnitTextBox();
			this.editBestand = new Lanravan.UI.Controls.UnitTextBox();
			this.comboKonto = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.buttonKS = new System.Windows.Forms.Button();
			this.buttonSplit = new System.Windows.Forms.Button();
			this.contextMenuSplit = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemSplitthinweis = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTipKonto = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuImport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemImportBeleg = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCopyBeleg = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemImportNebendok = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonOP = new System.Windows.Forms.Button();
			this.labelZugang = new System.Windows.Forms.Label();
			this.labelAbgang = new System.Windows.Forms.Label();
			this.labelBelegNr = new System.Windows.Forms.Label();
			this.labelBestand = new System.Windows.Forms.Label();
			this.labelSteuer = new System.Windows.Forms.Label();
			this.labelSteuerSatz = new System.Windows.Forms.Label();
			this.contextMenuErlaeuterung.SuspendLayout();
			this.contextMenuTax.SuspendLayout();
			this.contextMenuTaxPercent.SuspendLayout();
			this.contextMenuKonto.SuspendLayout();
			this.contextMenuBuchungstext.SuspendLayout();
			this.contextMenuBeleg.SuspendLayout();
			this.contextMenuDatum.SuspendLayout();
			this.contextMenuBetrag.SuspendLayout();
			this.contextMenuSplit.SuspendLayout();
			this.contextMenuImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonImport
			// 
            this.buttonImport.FlatAppearance.BorderSize = 0;
			// 
			// buttonScan
			// 
            this.buttonScan.FlatAppearance.BorderSize = 0;
			// 
			// buttonTemplates
			// 
            this.buttonTemplates.FlatAppearance.BorderSize = 0;
			// 
			// buttonSave
			// 
            this.buttonSave.FlatAppearance.BorderSize = 0;
			// 
			// buttonDelete
			// 
            this.buttonDelete.FlatAppearance.BorderSize = 0;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label9.Location = new System.Drawing.Point(8, 117);
			this.label9.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(211, 1);
			this.label9.TabIndex = 100;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label7.Location = new System.Drawing.Point(8, 94);
			this.label7.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(211, 1);
			this.label7.TabIndex = 99;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label6.Location = new System.Drawing.Point(8, 71);
			this.label6.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(211, 1);
			this.label6.TabIndex = 98;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label8.Location = new System.Drawing.Point(8, 48);
			this.label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(211, 1);
			this.label8.TabIndex = 97;
			// 
			// labelKonto
			// 
			this.labelKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKonto.Location = new System.Drawing.Point(4, 51);
			this.labelKonto.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
			this.labelKonto.Name = "labelKonto";
			this.labelKonto.Size = new System.Drawing.Size(82, 20);
			this.labelKonto.TabIndex = 96;
			this.labelKonto.Text = "Konto";
			this.labelKonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editMemo
			// 
			this.editMemo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.editMemo.ContextMenuStrip = this.contextMenuErlaeuterung;
			this.editMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editMemo.Location = new System.Drawing.Point(7, 144);
			this.editMemo.Margin = new System.Windows.Forms.Padding(8, 1, 8, 1);
			this.editMemo.Multiline = true;
			this.editMemo.Name = "editMemo";
			this.editMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editMemo.Size = new System.Drawing.Size(523, 51);
			this.editMemo.TabIndex = 10;
			this.editMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownMemo);
			this.editMemo.Leave += new System.EventHandler(this.OnLeaveMemo);
			this.editMemo.Enter += new System.EventHandler(this.OnEnter);
			// 
			// contextMenuErlaeuterung
			// 
			this.contextMenuErlaeuterung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNotiz,
            this.menuItemWarnung,
            this.menuItemSteuerwarnung,
            this.toolStripSeparator2,
            this.menuItemSearchOP,
            this.toolStripSeparator4,
            this.menuItemSkipErlaeuterung});
			this.contextMenuErlaeuterung.Name = "contextMenuErlaeuterung";
			this.contextMenuErlaeuterung.Size = new System.Drawing.Size(234, 126);
			this.contextMenuErlaeuterung.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuErlaeuterung);
			// 
			// menuItemNotiz
			// 
			this.menuItemNotiz.CheckOnClick = true;
			this.menuItemNotiz.Name = "menuItemNotiz";
			this.menuItemNotiz.Size = new System.Drawing.Size(233, 22);
			this.menuItemNotiz.Text = "Erläuterung ist Buchungs&notiz";
			this.menuItemNotiz.Click += new System.EventHandler(this.OnMemoTypeChanged);
			// 
			// menuItemWarnung
			// 
			this.menuItemWarnung.CheckOnClick = true;
			this.menuItemWarnung.Name = "menuItemWarnung";
			this.menuItemWarnung.Size = new System.Drawing.Size(233, 22);
			this.menuItemWarnung.Text = "Erläuterung ist &Warnhinweis";
			this.menuItemWarnung.Click += new System.EventHandler(this.OnMemoTypeChanged);
			// 
			// menuItemSteuerwarnung
			// 
			this.menuItemSteuerwarnung.CheckOnClick = true;
			this.menuItemSteuerwarnung.Name = "menuItemSteuerwarnung";
			this.menuItemSteuerwarnung.Size = new System.Drawing.Size(233, 22);
			this.menuItemSteuerwarnung.Text = "Erläuterung ist &Steuerwarnung";
			this.menuItemSteuerwarnung.Click += new System.EventHandler(this.OnMemoTypeChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(230, 6);
			// 
			// menuItemSearchOP
			// 
			this.menuItemSearchOP.Name = "menuItemSearchOP";
			this.menuItemSearchOP.Size = new System.Drawing.Size(233, 22);
			this.menuItemSearchOP.Text = "Offene Posten suchen...";
			this.menuItemSearchOP.Click += new System.EventHandler(this.OnSearchOP);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(230, 6);
			// 
			// menuItemSkipErlaeuterung
			// 
			this.menuItemSkipErlaeuterung.CheckOnClick = true;
			this.menuItemSkipErlaeuterung.Name = "menuItemSkipErlaeuterung";
			this.menuItemSkipErlaeuterung.Size = new System.Drawing.Size(233, 22);
			this.menuItemSkipErlaeuterung.Text = "&Feld überspringen";
			this.menuItemSkipErlaeuterung.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// labelErlauterung
			// 
			this.labelErlauterung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelErlauterung.Location = new System.Drawing.Point(4, 120);
			this.labelErlauterung.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
			this.labelErlauterung.Name = "labelErlauterung";
			this.labelErlauterung.Size = new System.Drawing.Size(215, 20);
			this.labelErlauterung.TabIndex = 95;
			this.labelErlauterung.Text = "Erläuterung";
			this.labelErlauterung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editTax
			// 
			this.editTax.AllowNegative = false;
			this.editTax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editTax.ContextMenuStrip = this.contextMenuTax;
			this.editTax.DefaultAdd = 0;
			this.editTax.EnteringCents = true;
			this.editTax.EnterIsTab = true;
			this.editTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTax.IsCurrency = true;
			this.editTax.Location = new System.Drawing.Point(430, 73);
			this.editTax.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
			this.editTax.MaxLength = 28;
			this.editTax.Name = "editTax";
			this.editTax.ReadOnly = true;
			this.editTax.Round = true;
			this.editTax.Size = new System.Drawing.Size(100, 21);
			this.editTax.TabIndex = 8;
			this.editTax.Text = "0,00";
			this.editTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editTax.WantsDefault = false;
			this.editTax.Leave += new System.EventHandler(this.OnLeaveTax);
			this.editTax.Enter += new System.EventHandler(this.OnEnterTax);
			// 
			// contextMenuTax
			// 
			this.contextMenuTax.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikTax,
            this.toolStripSeparator11,
            this.menuItemSkipTax});
			this.contextMenuTax.Name = "contextMenuStrip1";
			this.contextMenuTax.Size = new System.Drawing.Size(170, 54);
			this.contextMenuTax.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuTax);
			// 
			// menuItemKommaautomatikTax
			// 
			this.menuItemKommaautomatikTax.CheckOnClick = true;
			this.menuItemKommaautomatikTax.Name = "menuItemKommaautomatikTax";
			this.menuItemKommaautomatikTax.Size = new System.Drawing.Size(169, 22);
			this.menuItemKommaautomatikTax.Text = "Eingabe in &Cent";
			this.menuItemKommaautomatikTax.Click += new System.EventHandler(this.OnEnterAmountInCentChanged);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(166, 6);
			// 
			// menuItemSkipTax
			// 
			this.menuItemSkipTax.CheckOnClick = true;
			this.menuItemSkipTax.Name = "menuItemSkipTax";
			this.menuItemSkipTax.Size = new System.Drawing.Size(169, 22);
			this.menuItemSkipTax.Text = "&Feld überspringen";
			this.menuItemSkipTax.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// contextMenuTaxPercent
			// 
			this.contextMenuTaxPercent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikTaxPercent,
            this.toolStripSeparator7,
            this.menuItemSkipTaxPercent});
			this.contextMenuTaxPercent.Name = "contextMenuStrip1";
			this.contextMenuTaxPercent.Size = new System.Drawing.Size(170, 54);
			this.contextMenuTaxPercent.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuTaxPercent);
			// 
			// menuItemKommaautomatikTaxPercent
			// 
			this.menuItemKommaautomatikTaxPercent.CheckOnClick = true;
			this.menuItemKommaautomatikTaxPercent.Name = "menuItemKommaautomatikTaxPercent";
			this.menuItemKommaautomatikTaxPercent.Size = new System.Drawing.Size(169, 22);
			this.menuItemKommaautomatikTaxPercent.Text = "Eingabe in &Cent";
			this.menuItemKommaautomatikTaxPercent.Click += new System.EventHandler(this.OnEnterPercentInCentChanged);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(166, 6);
			// 
			// menuItemSkipTaxPercent
			// 
			this.menuItemSkipTaxPercent.CheckOnClick = true;
			this.menuItemSkipTaxPercent.Name = "menuItemSkipTaxPercent";
			this.menuItemSkipTaxPercent.Size = new System.Drawing.Size(169, 22);
			this.menuItemSkipTaxPercent.Text = "&Feld überspringen";
			this.menuItemSkipTaxPercent.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// editFinanzkonto
			// 
			this.editFinanzkonto.AlwaysInSearchMode = false;
			this.editFinanzkonto.AppendText = ((string)(null));
			this.editFinanzkonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editFinanzkonto.EnterIsTab = true;
			this.editFinanzkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editFinanzkonto.Location = new System.Drawing.Point(226, 73);
			this.editFinanzkonto.Margin = new System.Windows.Forms.Padding(1);
			this.editFinanzkonto.Name = "editFinanzkonto";
			this.editFinanzkonto.ReadOnly = true;
			this.editFinanzkonto.SearchMode = false;
			this.editFinanzkonto.Size = new System.Drawing.Size(100, 21);
			this.editFinanzkonto.TabIndex = 6;
			this.editFinanzkonto.TabStop = false;
			this.editFinanzkonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editFinanzkonto.Value = null;
			this.editFinanzkonto.WantsDefault = false;
			this.editFinanzkonto.Enter += new System.EventHandler(this.OnEnter);
			this.editFinanzkonto.Leave += new System.EventHandler(this.OnLeaveFinanzkonto);
			this.editFinanzkonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchFinanzkonto);
			// 
			// editTaxPercent
			// 
			this.editTaxPercent.AllowNegative = false;
			this.editTaxPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editTaxPercent.ContextMenuStrip = this.contextMenuTaxPercent;
			this.editTaxPercent.DefaultAdd = 0;
			this.editTaxPercent.EnteringCents = false;
			this.editTaxPercent.EnterIsTab = true;
			this.editTaxPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTaxPercent.IsCurrency = true;
			this.editTaxPercent.Location = new System.Drawing.Point(328, 73);
			this.editTaxPercent.Margin = new System.Windows.Forms.Padding(1);
			this.editTaxPercent.MaxLength = 28;
			this.editTaxPercent.Name = "editTaxPercent";
			this.editTaxPercent.ReadOnly = true;
			this.editTaxPercent.Round = false;
			this.editTaxPercent.Size = new System.Drawing.Size(100, 21);
			this.editTaxPercent.TabIndex = 7;
			this.editTaxPercent.Text = "0,00%";
			this.editTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editTaxPercent.Unit = "%";
			this.editTaxPercent.WantsDefault = false;
			this.editTaxPercent.Leave += new System.EventHandler(this.OnLeaveTaxPercent);
			this.editTaxPercent.Enter += new System.EventHandler(this.OnEnterTax);
			// 
			// editKonto
			// 
			this.editKonto.AlwaysInSearchMode = false;
			this.editKonto.AppendText = ((string)(null));
			this.editKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editKonto.ContextMenuStrip = this.contextMenuKonto;
			this.editKonto.EnterIsTab = true;
			this.editKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editKonto.Location = new System.Drawing.Point(226, 50);
			this.editKonto.Margin = new System.Windows.Forms.Padding(1);
			this.editKonto.Name = "editKonto";
			this.editKonto.SearchMode = false;
			this.editKonto.Size = new System.Drawing.Size(100, 21);
			this.editKonto.TabIndex = 3;
			this.editKonto.Text = "1";
			this.editKonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editKonto.Value = 1;
			this.editKonto.WantsDefault = false;
			this.editKonto.Enter += new System.EventHandler(this.OnEnter);
			this.editKonto.Leave += new System.EventHandler(this.OnLeaveKonto);
			this.editKonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchKonto);
			// 
			// contextMenuKonto
			// 
			this.contextMenuKonto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultKonto,
            this.menuItemAlwaysInSearchModeKonto,
            this.toolStripSeparator13,
            this.menuItemAutoFill,
            this.menuItemUndoAutoFill,
            this.toolStripSeparatorKonto,
            this.menuItemEditKonto,
            this.toolStripSeparator10,
            this.menuItemSkipKonto});
			this.contextMenuKonto.Name = "contextMenuKonto";
			this.contextMenuKonto.Size = new System.Drawing.Size(288, 154);
			this.contextMenuKonto.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuKonto);
			// 
			// menuItemUseDefaultKonto
			// 
			this.menuItemUseDefaultKonto.CheckOnClick = true;
			this.menuItemUseDefaultKonto.Name = "menuItemUseDefaultKonto";
			this.menuItemUseDefaultKonto.Size = new System.Drawing.Size(287, 22);
			this.menuItemUseDefaultKonto.Text = "Konto aus letzter Erfassung &schleppen";
			this.menuItemUseDefaultKonto.Click += new System.EventHandler(this.OnKontoOptionsChanged);
			// 
			// menuItemAlwaysInSearchModeKonto
			// 
			this.menuItemAlwaysInSearchModeKonto.CheckOnClick = true;
			this.menuItemAlwaysInSearchModeKonto.Name = "menuItemAlwaysInSearchModeKonto";
			this.menuItemAlwaysInSearchModeKonto.Size = new System.Drawing.Size(287, 22);
			this.menuItemAlwaysInSearchModeKonto.Text = "Sofort in Such&modus gehen";
			this.menuItemAlwaysInSearchModeKonto.Click += new System.EventHandler(this.OnAlwaysInSearchModeChanged);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(284, 6);
			// 
			// menuItemAutoFill
			// 
			this.menuItemAutoFill.Name = "menuItemAutoFil";
			this.menuItemAutoFill.Size = new System.Drawing.Size(287, 22);
			this.menuItemAutoFill.Text = "Konto für alle Erfassungen übernehmen";
			this.menuItemAutoFill.Click += new System.EventHandler(this.menuItemAutoFill_Click);
			// 
			// menuItemUndoAutoFill
			// 
			this.menuItemUndoAutoFill.Name = "menuItemUndoAutoFil";
			this.menuItemUndoAutoFill.Size = new System.Drawing.Size(287, 22);
			this.menuItemUndoAutoFill.Text = "Letzten Füllvorgang rückgängig machen";
			this.menuItemUndoAutoFill.Click += new System.EventHandler(this.menuItemUndoAutoFill_Click);
			// 
			// toolStripSeparatorKonto
			// 
			this.toolStripSeparatorKonto.Name = "toolStripSeparatorKonto";
			this.toolStripSeparatorKonto.Size = new System.Drawing.Size(284, 6);
			// 
			// menuItemEditKonto
			// 
			this.menuItemEditKonto.Name = "menuItemEditKonto";
			this.menuItemEditKonto.Size = new System.Drawing.Size(287, 22);
			this.menuItemEditKonto.Text = "Konto &bearbeiten";
			this.menuItemEditKonto.Click += new System.EventHandler(this.OnEditKonto);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(284, 6);
			// 
			// menuItemSkipKonto
			// 
			this.menuItemSkipKonto.CheckOnClick = true;
			this.menuItemSkipKonto.Name = "menuItemSkipKonto";
			this.menuItemSkipKonto.Size = new System.Drawing.Size(287, 22);
			this.menuItemSkipKonto.Text = "&Feld überspringen";
			this.menuItemSkipKonto.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// editBuchungstext
			// 
			this.editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.editBuchungstext.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.editBuchungstext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBuchungstext.ContextMenuStrip = this.contextMenuBuchungstext;
			this.editBuchungstext.EnterIsTab = true;
			this.editBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBuchungstext.Location = new System.Drawing.Point(226, 96);
			this.editBuchungstext.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
			this.editBuchungstext.Name = "editBuchungstext";
			this.editBuchungstext.SearchMode = false;
			this.editBuchungstext.SearchModeAllowed = true;
			this.editBuchungstext.Size = new System.Drawing.Size(304, 21);
			this.editBuchungstext.TabIndex = 9;
			this.editBuchungstext.WantsDefault = false;
			this.editBuchungstext.LeavingSearchMode += new Lanravan.UI.Controls.LeavingSearchEventHandler(this.OnLeavingSearchModeText);
			this.editBuchungstext.Enter += new System.EventHandler(this.OnEnter);
			this.editBuchungstext.Leave += new System.EventHandler(this.OnLeaveBuchungstext);
			this.editBuchungstext.EnteringSearchMode += new Lanravan.UI.Controls.EnteringSearchEventHandler(this.OnEnterSearchModeText);
			this.editBuchungstext.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchBuchungstext);
			// 
			// contextMenuBuchungstext
			// 
			this.contextMenuBuchungstext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPerskontoName,
            this.menuItemFileNameImport,
            this.toolStripSeparator12,
            this.menuItemSkipBuchungstext});
			this.contextMenuBuchungstext.Name = "contextMenuBuchungstext";
			this.contextMenuBuchungstext.Size = new System.Drawing.Size(307, 76);
			this.contextMenuBuchungstext.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBuchText);
			// 
			// menuItemPerskontoName
			// 
			this.menuItemPerskontoName.CheckOnClick = true;
			this.menuItemPerskontoName.Name = "menuItemPerskontoName";
			this.menuItemPerskontoName.Size = new System.Drawing.Size(306, 22);
			this.menuItemPerskontoName.Text = "&Name des Kunden/Lieferanten übernehmen";
			this.menuItemPerskontoName.Click += new System.EventHandler(this.OnBuchTextPersName);
			// 
			// menuItemFileNameImport
			// 
			this.menuItemFileNameImport.CheckOnClick = true;
			this.menuItemFileNameImport.Name = "menuItemFileNameImport";
			this.menuItemFileNameImport.Size = new System.Drawing.Size(306, 22);
			this.menuItemFileNameImport.Text = "&Dateiname beim Importieren übernehmen";
			this.menuItemFileNameImport.Click += new System.EventHandler(this.OnBuchTextImportFile);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(303, 6);
			// 
			// menuItemSkipBuchungstext
			// 
			this.menuItemSkipBuchungstext.CheckOnClick = true;
			this.menuItemSkipBuchungstext.Name = "menuItemSkipBuchungstext";
			this.menuItemSkipBuchungstext.Size = new System.Drawing.Size(306, 22);
			this.menuItemSkipBuchungstext.Text = "&Feld überspringen";
			this.menuItemSkipBuchungstext.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// labelBuchungstext
			// 
			this.labelBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBuchungstext.Location = new System.Drawing.Point(4, 97);
			this.labelBuchungstext.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
			this.labelBuchungstext.Name = "labelBuchungstext";
			this.labelBuchungstext.Size = new System.Drawing.Size(215, 20);
			this.labelBuchungstext.TabIndex = 94;
			this.labelBuchungstext.Text = "Buchungstext";
			this.labelBuchungstext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFinanzkonto
			// 
			this.labelFinanzkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFinanzkonto.Location = new System.Drawing.Point(4, 74);
			this.labelFinanzkonto.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
			this.labelFinanzkonto.Name = "labelFinanzkonto";
			this.labelFinanzkonto.Size = new System.Drawing.Size(82, 20);
			this.labelFinanzkonto.TabIndex = 93;
			this.labelFinanzkonto.Text = "Kasse";
			this.labelFinanzkonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBelegNumber
			// 
			this.editBelegNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBelegNumber.ContextMenuStrip = this.contextMenuBeleg;
			this.editBelegNumber.EnterIsTab = true;
			this.editBelegNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBelegNumber.Location = new System.Drawing.Point(328, 50);
			this.editBelegNumber.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
			this.editBelegNumber.Name = "editBelegNumber";
			this.editBelegNumber.SearchMode = false;
			this.editBelegNumber.SearchModeAllowed = true;
			this.editBelegNumber.Size = new System.Drawing.Size(100, 21);
			this.editBelegNumber.TabIndex = 4;
			this.editBelegNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBelegNumber.WantsDefault = false;
			this.editBelegNumber.Enter += new System.EventHandler(this.OnEnter);
			this.editBelegNumber.Leave += new System.EventHandler(this.OnLeaveBelegNummer);
			this.editBelegNumber.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.editBelegNumber_SearchEvent);
			// 
			// contextMenuBeleg
			// 
			this.contextMenuBeleg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultBeleg1,
            this.menuItemUseDefaultBeleg2,
            this.menuItemUseDefaultBeleg3,
            this.toolStripSeparator3,
            this.menuItemCheckDuplicates,
            this.toolStripSeparator8,
            this.menuItemSkipBelegNr});
			this.contextMenuBeleg.Name = "contextMenuBeleg";
			this.contextMenuBeleg.Size = new System.Drawing.Size(355, 126);
			this.contextMenuBeleg.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBeleg);
			// 
			// menuItemUseDefaultBeleg1
			// 
			this.menuItemUseDefaultBeleg1.CheckOnClick = true;
			this.menuItemUseDefaultBeleg1.Name = "menuItemUseDefaultBeleg1";
			this.menuItemUseDefaultBeleg1.Size = new System.Drawing.Size(354, 22);
			this.menuItemUseDefaultBeleg1.Text = "Nummer aus letzter Erfassung &schleppen";
			this.menuItemUseDefaultBeleg1.Click += new System.EventHandler(this.OnBelegNrOptionsChanged);
			// 
			// menuItemUseDefaultBeleg2
			// 
			this.menuItemUseDefaultBeleg2.CheckOnClick = true;
			this.menuItemUseDefaultBeleg2.Name = "menuItemUseDefaultBeleg2";
			this.menuItemUseDefaultBeleg2.Size = new System.Drawing.Size(354, 22);
			this.menuItemUseDefaultBeleg2.Text = "Nummer aus letzter Erfassung &aufsteigend schleppen";
			this.menuItemUseDefaultBeleg2.Click += new System.EventHandler(this.OnBelegNrOptionsChanged);
			// 
			// menuItemUseDefaultBeleg3
			// 
			this.menuItemUseDefaultBeleg3.CheckOnClick = true;
			this.menuItemUseDefaultBeleg3.Name = "menuItemUseDefaultBeleg3";
			this.menuItemUseDefaultBeleg3.Size = new System.Drawing.Size(354, 22);
			this.menuItemUseDefaultBeleg3.Text = "Nummer aus letzter Erfassung a&bsteigend schleppen";
			this.menuItemUseDefaultBeleg3.Click += new System.EventHandler(this.OnBelegNrOptionsChanged);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(351, 6);
			// 
			// menuItemCheckDuplicates
			// 
			this.menuItemCheckDuplicates.CheckOnClick = true;
			this.menuItemCheckDuplicates.Name = "menuItemCheckDuplicates";
			this.menuItemCheckDuplicates.Size = new System.Drawing.Size(354, 22);
			this.menuItemCheckDuplicates.Text = "Auf &Doppelvorgang prüfen";
			this.menuItemCheckDuplicates.Click += new System.EventHandler(this.OnCheckDuplicatesChanged);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(351, 6);
			// 
			// menuItemSkipBelegNr
			// 
			this.menuItemSkipBelegNr.CheckOnClick = true;
			this.menuItemSkipBelegNr.Name = "menuItemSkipBelegNr";
			this.menuItemSkipBelegNr.Size = new System.Drawing.Size(354, 22);
			this.menuItemSkipBelegNr.Text = "&Feld überspringen";
			this.menuItemSkipBelegNr.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// dateBeleg
			// 
			this.dateBeleg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.dateBeleg.ContextMenuStrip = this.contextMenuDatum;
			this.dateBeleg.EnterIsTab = true;
			this.dateBeleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateBeleg.Format = "d";
			this.dateBeleg.Location = new System.Drawing.Point(226, 27);
			this.dateBeleg.Margin = new System.Windows.Forms.Padding(1);
			this.dateBeleg.Name = "dateBeleg";
			this.dateBeleg.ReferenceDate = null;
			this.dateBeleg.Size = new System.Drawing.Size(100, 21);
			this.dateBeleg.TabIndex = 0;
			this.dateBeleg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dateBeleg.Value = null;
			this.dateBeleg.WantsDefault = false;
			this.dateBeleg.Leave += new System.EventHandler(this.OnLeaveBelegDate);
			this.dateBeleg.Enter += new System.EventHandler(this.OnEnter);
			// 
			// contextMenuDatum
			// 
			this.contextMenuDatum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultDatum,
            this.menuItemUseNowDatum,
            this.toolStripSeparator1,
            this.menuItemPeriodeOnlyDatum,
            this.menuItemToPeriodeOnlyDatum,
            this.toolStripSeparator9,
            this.menuItemSkipDatum});
			this.contextMenuDatum.Name = "contextMenuDatum";
			this.contextMenuDatum.Size = new System.Drawing.Size(316, 126);
			this.contextMenuDatum.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuDatum);
			// 
			// menuItemUseDefaultDatum
			// 
			this.menuItemUseDefaultDatum.CheckOnClick = true;
			this.menuItemUseDefaultDatum.Name = "menuItemUseDefaultDatum";
			this.menuItemUseDefaultDatum.Size = new System.Drawing.Size(315, 22);
			this.menuItemUseDefaultDatum.Text = "Datum aus letzter Erfassung &schleppen";
			this.menuItemUseDefaultDatum.Click += new System.EventHandler(this.OnDateOptionsChanged);
			// 
			// menuItemUseNowDatum
			// 
			this.menuItemUseNowDatum.CheckOnClick = true;
			this.menuItemUseNowDatum.Name = "menuItemUseNowDatum";
			this.menuItemUseNowDatum.Size = new System.Drawing.Size(315, 22);
			this.menuItemUseNowDatum.Text = "Automatisch &Systemdatum übernehmen";
			this.menuItemUseNowDatum.Click += new System.EventHandler(this.OnDateOptionsChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(312, 6);
			// 
			// menuItemPeriodeOnlyDatum
			// 
			this.menuItemPeriodeOnlyDatum.CheckOnClick = true;
			this.menuItemPeriodeOnlyDatum.Name = "menuItemPeriodeOnlyDatum";
			this.menuItemPeriodeOnlyDatum.Size = new System.Drawing.Size(315, 22);
			this.menuItemPeriodeOnlyDatum.Text = "Eingabe nur aktuelle &Periode möglich";
			this.menuItemPeriodeOnlyDatum.Click += new System.EventHandler(this.OnPeriodeChanged);
			// 
			// menuItemToPeriodeOnlyDatum
			// 
			this.menuItemToPeriodeOnlyDatum.CheckOnClick = true;
			this.menuItemToPeriodeOnlyDatum.Name = "menuItemToPeriodeOnlyDatum";
			this.menuItemToPeriodeOnlyDatum.Size = new System.Drawing.Size(315, 22);
			this.menuItemToPeriodeOnlyDatum.Text = "Eingabe nur &bis zur aktuellen Periode möglich";
			this.menuItemToPeriodeOnlyDatum.Click += new System.EventHandler(this.OnPeriodeChanged);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(312, 6);
			// 
			// menuItemSkipDatum
			// 
			this.menuItemSkipDatum.CheckOnClick = true;
			this.menuItemSkipDatum.Name = "menuItemSkipDatum";
			this.menuItemSkipDatum.Size = new System.Drawing.Size(315, 22);
			this.menuItemSkipDatum.Text = "&Feld überspringen";
			this.menuItemSkipDatum.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// labelBelegDat
			// 
			this.labelBelegDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBelegDat.Location = new System.Drawing.Point(4, 28);
			this.labelBelegDat.Margin = new System.Windows.Forms.Padding(0);
			this.labelBelegDat.Name = "labelBelegDat";
			this.labelBelegDat.Size = new System.Drawing.Size(82, 20);
			this.labelBelegDat.TabIndex = 92;
			this.labelBelegDat.Text = "BelegDat";
			this.labelBelegDat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editZugang
			// 
			this.editZugang.AllowNegative = false;
			this.editZugang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editZugang.ContextMenuStrip = this.contextMenuBetrag;
			this.editZugang.DefaultAdd = 0;
			this.editZugang.EnteringCents = true;
			this.editZugang.EnterIsTab = true;
			this.editZugang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editZugang.IsCurrency = true;
			this.editZugang.Location = new System.Drawing.Point(328, 27);
			this.editZugang.Margin = new System.Windows.Forms.Padding(1);
			this.editZugang.MaxLength = 28;
			this.editZugang.Name = "editZugang";
			this.editZugang.Round = true;
			this.editZugang.Size = new System.Drawing.Size(100, 21);
			this.editZugang.TabIndex = 1;
			this.editZugang.Text = "0,00";
			this.editZugang.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editZugang.WantsDefault = false;
			this.editZugang.Leave += new System.EventHandler(this.OnLeaveZugang);
			this.editZugang.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnBetragKeyUp);
			this.editZugang.Enter += new System.EventHandler(this.OnEnter);
			// 
			// contextMenuBetrag
			// 
			this.contextMenuBetrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikBetrag,
            this.menuItemUseDefaultBetrag,
            this.toolStripSeparator6,
            this.menuItemSkipBetrag});
			this.contextMenuBetrag.Name = "contextMenuBetrag";
			this.contextMenuBetrag.Size = new System.Drawing.Size(276, 76);
			this.contextMenuBetrag.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBetrag);
			// 
			// menuItemKommaautomatikBetrag
			// 
			this.menuItemKommaautomatikBetrag.CheckOnClick = true;
			this.menuItemKommaautomatikBetrag.Name = "menuItemKommaautomatikBetrag";
			this.menuItemKommaautomatikBetrag.Size = new System.Drawing.Size(275, 22);
			this.menuItemKommaautomatikBetrag.Text = "Eingabe in &Cent";
			this.menuItemKommaautomatikBetrag.Click += new System.EventHandler(this.OnEnterAmountInCentChanged);
			// 
			// menuItemUseDefaultBetrag
			// 
			this.menuItemUseDefaultBetrag.CheckOnClick = true;
			this.menuItemUseDefaultBetrag.Name = "menuItemUseDefaultBetrag";
			this.menuItemUseDefaultBetrag.Size = new System.Drawing.Size(275, 22);
			this.menuItemUseDefaultBetrag.Text = "Betrag aus letzter Erfassung &schleppen";
			this.menuItemUseDefaultBetrag.Click += new System.EventHandler(this.OnAmountOptionsChanged);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(272, 6);
			// 
			// menuItemSkipBetrag
			// 
			this.menuItemSkipBetrag.CheckOnClick = true;
			this.menuItemSkipBetrag.Name = "menuItemSkipBetrag";
			this.menuItemSkipBetrag.Size = new System.Drawing.Size(275, 22);
			this.menuItemSkipBetrag.Text = "&Feld überspringen";
			this.menuItemSkipBetrag.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// editAbgang
			// 
			this.editAbgang.AllowNegative = false;
			this.editAbgang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editAbgang.ContextMenuStrip = this.contextMenuBetrag;
			this.editAbgang.DefaultAdd = 0;
			this.editAbgang.EnteringCents = true;
			this.editAbgang.EnterIsTab = true;
			this.editAbgang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editAbgang.IsCurrency = true;
			this.editAbgang.Location = new System.Drawing.Point(430, 27);
			this.editAbgang.Margin = new System.Windows.Forms.Padding(1);
			this.editAbgang.MaxLength = 28;
			this.editAbgang.Name = "editAbgang";
			this.editAbgang.Round = true;
			this.editAbgang.Size = new System.Drawing.Size(100, 21);
			this.editAbgang.TabIndex = 2;
			this.editAbgang.Text = "0,00";
			this.editAbgang.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editAbgang.WantsDefault = false;
			this.editAbgang.Leave += new System.EventHandler(this.OnLeaveAbgang);
			this.editAbgang.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnBetragKeyUp);
			this.editAbgang.Enter += new System.EventHandler(this.OnEnter);
			// 
			// editBestand
			// 
			this.editBestand.AllowNegative = false;
			this.editBestand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBestand.DefaultAdd = 0;
			this.editBestand.EnteringCents = true;
			this.editBestand.EnterIsTab = true;
			this.editBestand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBestand.Location = new System.Drawing.Point(430, 50);
			this.editBestand.Margin = new System.Windows.Forms.Padding(1);
			this.editBestand.MaxLength = 28;
			this.editBestand.Name = "editBestand";
			this.editBestand.ReadOnly = true;
			this.editBestand.Round = true;
			this.editBestand.Size = new System.Drawing.Size(100, 21);
			this.editBestand.TabIndex = 5;
			this.editBestand.TabStop = false;
			this.editBestand.Text = "0,00";
			this.editBestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBestand.WantsDefault = false;
			// 
			// comboKonto
			// 
			this.comboKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.comboKonto.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.comboKonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKonto.EnterIsTab = true;
			this.comboKonto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboKonto.FormattingEnabled = true;
			this.comboKonto.Location = new System.Drawing.Point(226, 119);
			this.comboKonto.Name = "comboKonto";
			this.comboKonto.Size = new System.Drawing.Size(304, 23);
			this.comboKonto.TabIndex = 11;
			// 
			// buttonKS
			// 
			this.buttonKS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.buttonKS.FlatAppearance.BorderSize = 0;
			this.buttonKS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonKS.Location = new System.Drawing.Point(328, 200);
			this.buttonKS.Name = "buttonKS";
			this.buttonKS.Size = new System.Drawing.Size(100, 25);
			this.buttonKS.TabIndex = 25;
			this.buttonKS.Text = "&Kostenstellen";
			this.buttonKS.UseVisualStyleBackColor = false;
			this.buttonKS.Click += new System.EventHandler(this.OnKS);
			this.buttonKS.Leave += new System.EventHandler(this.OnLeave);
			this.buttonKS.Enter += new System.EventHandler(this.OnEnter);
			// 
			// buttonSplit
			// 
			this.buttonSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.buttonSplit.FlatAppearance.BorderSize = 0;
			this.buttonSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSplit.Location = new System.Drawing.Point(226, 200);
			this.buttonSplit.Name = "buttonSplit";
			this.buttonSplit.Size = new System.Drawing.Size(100, 25);
			this.buttonSplit.TabIndex = 24;
			this.buttonSplit.Text = "Betrag &splitten";
			this.buttonSplit.UseVisualStyleBackColor = false;
			this.buttonSplit.Click += new System.EventHandler(this.OnSplit);
			this.buttonSplit.Leave += new System.EventHandler(this.OnLeave);
			this.buttonSplit.Enter += new System.EventHandler(this.OnEnter);
			// 
			// contextMenuSplit
			// 
			this.contextMenuSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSplitthinweis});
			this.contextMenuSplit.Name = "contextMenuSplit";
			this.contextMenuSplit.Size = new System.Drawing.Size(199, 26);
			// 
			// menuItemSplitthinweis
			// 
			this.menuItemSplitthinweis.Name = "menuItemSplitthinweis";
			this.menuItemSplitthinweis.Size = new System.Drawing.Size(198, 22);
			this.menuItemSplitthinweis.Text = "&Splitt-Hinweis einfügen";
			this.menuItemSplitthinweis.Click += new System.EventHandler(this.OnAddSplitAdvice);
			// 
			// toolTipKonto
			// 
			this.toolTipKonto.AutoPopDelay = 20000;
			this.toolTipKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
			this.toolTipKonto.ForeColor = System.Drawing.Color.White;
			this.toolTipKonto.InitialDelay = 100;
			this.toolTipKonto.IsBalloon = true;
			this.toolTipKonto.ReshowDelay = 0;
			this.toolTipKonto.ShowAlways = true;
			// 
			// contextMenuImport
			// 
			this.contextMenuImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemImportBeleg,
            this.menuItemCopyBeleg,
            this.toolStripSeparator5,
            this.menuItemImportNebendok});
			this.contextMenuImport.Name = "contextMenuImport";
			this.contextMenuImport.Size = new System.Drawing.Size(265, 76);
			this.contextMenuImport.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuImport);
			// 
			// menuItemImportBeleg
			// 
			this.menuItemImportBeleg.Name = "menuItemImportBeleg";
			this.menuItemImportBeleg.Size = new System.Drawing.Size(264, 22);
			this.menuItemImportBeleg.Text = "&Beleg importieren";
			this.menuItemImportBeleg.Click += new System.EventHandler(this.OnMenuImportBeleg);
			// 
			// menuItemCopyBeleg
			// 
			this.menuItemCopyBeleg.Name = "menuItemCopyBeleg";
			this.menuItemCopyBeleg.Size = new System.Drawing.Size(264, 22);
			this.menuItemCopyBeleg.Text = "Beleg der letzten Erfassung &kopieren";
			this.menuItemCopyBeleg.Click += new System.EventHandler(this.OnMenuCopyPreviousBeleg);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(261, 6);
			// 
			// menuItemImportNebendok
			// 
			this.menuItemImportNebendok.Name = "menuItemImportNebendok";
			this.menuItemImportNebendok.Size = new System.Drawing.Size(264, 22);
			this.menuItemImportNebendok.Text = "&Kontoauszug importieren";
			this.menuItemImportNebendok.Click += new System.EventHandler(this.OnMenuImportNebendok);
			// 
			// buttonOP
			// 
			this.buttonOP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.buttonOP.FlatAppearance.BorderSize = 0;
			this.buttonOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.buttonOP.ForeColor = System.Drawing.Color.Black;
			this.buttonOP.Location = new System.Drawing.Point(430, 200);
			this.buttonOP.Name = "buttonOP";
			this.buttonOP.Size = new System.Drawing.Size(100, 25);
			this.buttonOP.TabIndex = 26;
			this.buttonOP.Text = "OP suchen";
			this.buttonOP.UseVisualStyleBackColor = false;
			this.buttonOP.Click += new System.EventHandler(this.OnSearchOP);
			// 
			// labelZugang
			// 
			this.labelZugang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelZugang.Location = new System.Drawing.Point(85, 28);
			this.labelZugang.Margin = new System.Windows.Forms.Padding(0);
			this.labelZugang.Name = "labelZugang";
			this.labelZugang.Size = new System.Drawing.Size(68, 20);
			this.labelZugang.TabIndex = 102;
			this.labelZugang.Text = "Zugang";
			this.labelZugang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAbgang
			// 
			this.labelAbgang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAbgang.Location = new System.Drawing.Point(154, 28);
			this.labelAbgang.Margin = new System.Windows.Forms.Padding(0);
			this.labelAbgang.Name = "labelAbgang";
			this.labelAbgang.Size = new System.Drawing.Size(65, 20);
			this.labelAbgang.TabIndex = 103;
			this.labelAbgang.Text = "Abgang";
			this.labelAbgang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelBelegNr
			// 
			this.labelBelegNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBelegNr.Location = new System.Drawing.Point(85, 51);
			this.labelBelegNr.Margin = new System.Windows.Forms.Padding(0);
			this.labelBelegNr.Name = "labelBelegNr";
			this.labelBelegNr.Size = new System.Drawing.Size(68, 20);
			this.labelBelegNr.TabIndex = 104;
			this.labelBelegNr.Text = "BelegNr";
			this.labelBelegNr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelBestand
			// 
			this.labelBestand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBestand.Location = new System.Drawing.Point(154, 51);
			this.labelBestand.Margin = new System.Windows.Forms.Padding(0);
			this.labelBestand.Name = "labelBestand";
			this.labelBestand.Size = new System.Drawing.Size(65, 20);
			this.labelBestand.TabIndex = 105;
			this.labelBestand.Text = "Bestand";
			this.labelBestand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSteuer
			// 
			this.labelSteuer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSteuer.Location = new System.Drawing.Point(154, 74);
			this.labelSteuer.Margin = new System.Windows.Forms.Padding(0);
			this.labelSteuer.Name = "labelSteuer";
			this.labelSteuer.Size = new System.Drawing.Size(65, 20);
			this.labelSteuer.TabIndex = 107;
			this.labelSteuer.Text = "Steuer";
			this.labelSteuer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSteuerSatz
			// 
			this.labelSteuerSatz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSteuerSatz.Location = new System.Drawing.Point(85, 74);
			this.labelSteuerSatz.Margin = new System.Windows.Forms.Padding(0);
			this.labelSteuerSatz.Name = "labelSteuerSatz";
			this.labelSteuerSatz.Size = new System.Drawing.Size(68, 20);
			this.labelSteuerSatz.TabIndex = 106;
			this.labelSteuerSatz.Text = "Steuer%";
			this.labelSteuerSatz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditFinanzkontoBuchungForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 266);
			this.Controls.Add(this.buttonOP);
			this.Controls.Add(this.buttonKS);
			this.Controls.Add(this.buttonSplit);
			this.Controls.Add(this.comboKonto);
			this.Controls.Add(this.editBestand);
			this.Controls.Add(this.editAbgang);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.labelKonto);
			this.Controls.Add(this.editMemo);
			this.Controls.Add(this.labelErlauterung);
			this.Controls.Add(this.editTax);
			this.Controls.Add(this.editFinanzkonto);
			this.Controls.Add(this.editTaxPercent);
			this.Controls.Add(this.editKonto);
			this.Controls.Add(this.editBuchungstext);
			this.Controls.Add(this.labelBuchungstext);
			this.Controls.Add(this.labelFinanzkonto);
			this.Controls.Add(this.editBelegNumber);
			this.Controls.Add(this.dateBeleg);
			this.Controls.Add(this.labelBelegDat);
			this.Controls.Add(this.editZugang);
			this.Controls.Add(this.labelSteuer);
			this.Controls.Add(this.labelSteuerSatz);
			this.Controls.Add(this.labelBestand);
			this.Controls.Add(this.labelBelegNr);
			this.Controls.Add(this.labelAbgang);
			this.Controls.Add(this.labelZugang);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "EditFinanzkontoBuchungForm";
			this.Text = "EditFinanzkontoBuchungForm";
			this.Closed += new System.EventHandler(this.OnClosed);
			this.Shown += new System.EventHandler(this.OnShown);
			this.Controls.SetChildIndex(this.blockHeader1, 0);
			this.Controls.SetChildIndex(this.buttonDelete, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.buttonTemplates, 0);
			this.Controls.SetChildIndex(this.buttonScan, 0);
			this.Controls.SetChildIndex(this.buttonImport, 0);
			this.Controls.SetChildIndex(this.labelEditor, 0);
			this.Controls.SetChildIndex(this.labelZugang, 0);
			this.Controls.SetChildIndex(this.labelAbgang, 0);
			this.Controls.SetChildIndex(this.labelBelegNr, 0);
			this.Controls.SetChildIndex(this.labelBestand, 0);
			this.Controls.SetChildIndex(this.labelSteuerSatz, 0);
			this.Controls.SetChildIndex(this.labelSteuer, 0);
			this.Controls.SetChildIndex(this.editZugang, 0);
			this.Controls.SetChildIndex(this.labelBelegDat, 0);
			this.Controls.SetChildIndex(this.dateBeleg, 0);
			this.Controls.SetChildIndex(this.editBelegNumber, 0);
			this.Controls.SetChildIndex(this.labelFinanzkonto, 0);
			this.Controls.SetChildIndex(this.labelBuchungstext, 0);
			this.Controls.SetChildIndex(this.editBuchungstext, 0);
			this.Controls.SetChildIndex(this.editKonto, 0);
			this.Controls.SetChildIndex(this.editTaxPercent, 0);
			this.Controls.SetChildIndex(this.editFinanzkonto, 0);
			this.Controls.SetChildIndex(this.editTax, 0);
			this.Controls.SetChildIndex(this.labelErlauterung, 0);
			this.Controls.SetChildIndex(this.editMemo, 0);
			this.Controls.SetChildIndex(this.labelKonto, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.editAbgang, 0);
			this.Controls.SetChildIndex(this.editBestand, 0);
			this.Controls.SetChildIndex(this.comboKonto, 0);
			this.Controls.SetChildIndex(this.buttonSplit, 0);
			this.Controls.SetChildIndex(this.buttonKS, 0);
			this.Controls.SetChildIndex(this.buttonOP, 0);
			this.contextMenuErlaeuterung.ResumeLayout(false);
			this.contextMenuTax.ResumeLayout(false);
			this.contextMenuTaxPercent.ResumeLayout(false);
			this.contextMenuKonto.ResumeLayout(false);
			this.contextMenuBuchungstext.ResumeLayout(false);
			this.contextMenuBeleg.ResumeLayout(false);
			this.contextMenuDatum.ResumeLayout(false);
			this.contextMenuBetrag.ResumeLayout(false);
			this.contextMenuSplit.ResumeLayout(false);
			this.contextMenuImport.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
