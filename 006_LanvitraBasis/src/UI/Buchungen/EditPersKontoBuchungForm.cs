/*
 * Base dialog for entering a booking against a personal account (customer or supplier, chosen by
 * the subclass through GetPersKontoType) with an offsetting Sachkonto, tax, due dates and text.
 * Subclasses supply the side, the account lookup and all per-user option and skip flags through
 * the abstract getters and setters. The constructor builds the controls and adapts them to the
 * country; the Load handler applies the options, subscribes to context events and loads the
 * current booking; Dispose removes those subscriptions again. Each OnLeave handler compares its
 * field with AppContext.Context.CurrentBuchung, writes only real changes, then calls
 * SetBuchungsType and sets CurrentBuchungChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Sonstige;
using Lanvitra.Controls;
using Lanvitra.Basis.EventArgs;
using System.Linq.Expressions;
using System.IO.Ports;

namespace Lanvitra.Basis.UI.Buchungen
{
	public abstract partial class EditPersKontoBuchungForm : EditBuchungForm
    {

        protected LinkedList<Template> m_hTemplatesList;
		protected bool m_bKsKtDialogAlreadyShown;
		/// <summary>
		/// Tax-rate switch button bound to editTaxPercent; it exists only for DE bookkeeping in the
		/// pool periods tested in the constructor and stays null otherwise, so every use must check
		/// for null.
		/// </summary>
		private SteuerUmschaltCoronaButton sul;

		private System.ComponentModel.IContainer components;
		protected EnterToTabTextBox editBelegNumber;
		protected DateTextBox dateBeleg;
		protected Label labelBetrag;
		protected UnitTextBox editBetrag;
		protected TextBox editMemo;
		protected Button buttonKS;
		protected Button buttonSplit;
		protected UnitTextBox editSkontoPercent;
		protected Label labelErlauterung;
		protected UnitTextBox editTax;
		protected SearchKontoTextBox editSachKonto;
		protected UnitTextBox editTaxPercent;
		protected DateTextBox dateFaelligSkonto;
		protected SearchKontoTextBox editPersKonto;
		protected DateTextBox dateFaellig;
		protected SearchTextBox editBuchungstext;
		protected Label labelBuchungstext;
		protected Label labelSachkonto;
		protected Label labelPersKonto;
		protected Label label8;
		protected Label label6;
		protected Label label7;
		protected Label label9;
		protected ContextMenuStrip contextMenuBeleg;
		protected ToolStripMenuItem menuItemUseDefaultBeleg1;
		protected ToolStripMenuItem menuItemUseDefaultBeleg2;
		protected ToolStripMenuItem menuItemUseDefaultBeleg3;
		protected ContextMenuStrip contextMenuKonto;
		protected ToolStripMenuItem menuItemUseDefaultKonto;
		protected ToolStripMenuItem menuItemAlwaysInSearchModeKonto;
		protected ContextMenuStrip contextMenuFaellig;
		protected ToolStripMenuItem menuItemUseDefaultFaellig;
		protected ToolStripMenuItem menuItemUseDefault1TFaellig;
		protected ToolStripMenuItem menuItemUseDefault1WFaellig;
		protected ToolStripMenuItem menuItemUseDefault2WFaellig;
		protected ToolStripMenuItem menuItemUseDefault30TFaellig;
		protected ToolStripMenuItem menuItemUseDefault1MFaellig;
		protected ToolStripMenuItem menuItemUseDefaultFaelligFromKonto;
		protected ContextMenuStrip contextMenuBetrag;
		protected ToolStripMenuItem menuItemKommaautomatikBetrag;
		protected ToolStripMenuItem menuItemUseDefaultBetrag;
		protected ContextMenuStrip contextMenuFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefaultFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefault1TFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefault1WFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefault2WFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefault30TFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefault1MFaelligSkonto;
		protected ToolStripMenuItem menuItemUseDefaultSkontoFromKonto;
		protected ToolStripSeparator toolStripSeparator2;
		protected ToolStripMenuItem menuItemUseSkontosatzFaelligSkonto;
		protected ContextMenuStrip contextMenuDatum;
		protected ToolStripMenuItem menuItemUseDefaultDatum;
		protected ToolStripMenuItem menuItemUseNowDatum;
		protected ToolStripSeparator toolStripSeparator1;
		protected ToolStripMenuItem menuItemPeriodeOnlyDatum;
		protected ToolStripMenuItem menuItemToPeriodeOnlyDatum;
		protected ContextMenuStrip contextMenuTaxPercent;
		protected ToolStripMenuItem menuItemKommaautomatikTaxPercent;
		protected ContextMenuStrip contextMenuErlaeuterung;
		private ToolStripMenuItem menuItemSkipErlaeuterung;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem menuItemCheckDuplicates;
		protected ContextMenuStrip contextMenuTax;
		protected ToolStripMenuItem menuItemKommaautomatikTax;
		private ContextMenuStrip contextMenuSplit;
		private ToolStripMenuItem menuItemSplitthinweis;
		private ToolTip toolTipKonto;
		private ToolStripSeparator toolStripSeparatorKonto;
		private ToolStripMenuItem menuItemEditKonto;
		private ToolStripMenuItem menuItemNotiz;
		private ToolStripMenuItem menuItemWarnung;
		private ToolStripMenuItem menuItemSteuerwarnung;
		private ToolStripSeparator toolStripSeparator4;
		private ContextMenuStrip contextMenuBuchungstext;
		private ToolStripMenuItem menuItemPerskontoName;
		private ToolStripMenuItem menuItemFileNameImport;
		protected ContextMenuStrip contextMenuImport;
		protected ToolStripMenuItem menuItemImportBeleg;
		protected ToolStripMenuItem menuItemImportStapelBeleg;
		private ToolStripMenuItem menuItemCopyBeleg;
		protected Label labelBelegNr;
		protected Label labelBelegDat;
		protected Label labelFaelligSkto;
		protected Label labelFaellig;
		protected Label labelSteuer;
		protected Label labelSteuersatz;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem menuItemSkipBelegNr;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem menuItemSkipDatum;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem menuItemSkipFaelligSkonto;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem menuItemSkipKonto;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem menuItemSkipTaxPercent;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem menuItemSkipBetrag;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem menuItemSkipTax;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem menuItemSkipFaellig;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem menuItemSkipBuchungstext;
		private EnterToTabTextBox editRefNr;
		private Label labelRefNr;

		/// <summary>
		/// Subclass hooks: which side (Haben or Soll) the personal account posts on, how an account
		/// number is resolved, and which account types the two search fields accept.
		/// </summary>
		protected abstract bool GetPersKontoIstHabenNichtSoll();
		protected abstract PersonenKonto GetPersonenKonto(int iKonto);

		protected abstract string GetErrorStringNoPersKonto();

		protected abstract KontoType GetSachkontoType();
		protected abstract KontoType GetPersKontoType();

		protected abstract bool AllowAllSachkonten();

		/// <summary>
		/// Per-user context options stored as integer modes; in this file date mode 1 drags the
		/// default, 2 uses today, and Fälligkeit or Skonto mode 1 drags the default while every
		/// other value disables it.
		/// </summary>
		protected abstract int GetContextBelegNrOptions();
		protected abstract int GetContextAmountOptions();
		protected abstract int GetContextPersKontoOptions();
		protected abstract int GetContextSachKontoOptions();
		protected abstract int GetContextDateOptions();
		protected abstract int GetContextFaelligOptions();
        protected abstract int GetContextSkontoOptions();
		protected abstract bool GetContextAskForSkonto();
        protected abstract bool GetContextCheckDuplicates();

		protected abstract void SetContextDateOptions(int value);
		protected abstract void SetContextAmountOptions(int value);
		protected abstract void SetContextBelegNrOptions(int value);
		protected abstract void SetContextFaelligOptions(int value);
        protected abstract void SetContextSkontoOptions(int value);
		protected abstract void SetContextAskForSkonto(bool value);
        protected abstract void SetContextCheckDuplicates(bool value);
		protected abstract void SetContextPersKontoOptions(int value);
		protected abstract void SetContextSachKontoOptions(int value);


		/// <summary>
		/// Skip flags decide which fields Tab passes over; Load turns each into the negated TabStop
		/// of its control.
		/// </summary>
		protected abstract bool GetSkipBetrag();
		protected abstract bool GetSkipDatum();
		protected abstract bool GetSkipBelegNr();
		protected abstract bool GetSkipPersKonto();
		protected abstract bool GetSkipFaellig();
        protected abstract bool GetSkipFaelligSkonto();
		protected abstract bool GetSkipSachkonto();
		protected abstract bool GetSkipSteuerProzent();
		protected abstract bool GetSkipSteuer();
		protected abstract bool GetSkipBuchungstext();
		protected abstract bool GetSkipErlaeuterung();

		protected abstract void SetSkipBetrag(bool value);
		protected abstract void SetSkipDatum(bool value);
		protected abstract void SetSkipBelegNr(bool value);
		protected abstract void SetSkipPersKonto(bool value);
		protected abstract void SetSkipFaellig(bool value);
        protected abstract void SetSkipFaelligSkonto(bool value);
		protected abstract void SetSkipSachkonto(bool value);
		protected abstract void SetSkipSteuerProzent(bool value);
		protected abstract void SetSkipSteuer(bool value);
		protected abstract void SetSkipBuchungstext(bool value);
		protected abstract void SetSkipErlaeuterung(bool value);

		
		public EditPersKontoBuchungForm()
			: base()
		{
			// The wait cursor covers the whole control setup, including designer initialisation
			// and the optional tax switch button.
			using (new WaitCursor())
			{
				InitializeComponent();

				// Booking text length is limited by the admin options rather than by a designer
				// value.
				editBuchungstext.MaxLength = AppContext.Context.AdminOptions.LengthBuchText;

				labelWaehrung.Visible = true;
				SetFremdWaehrungButton(AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled);

				// In Swiss bookkeeping the cent-entry menu items are relabelled for Rappen; the
				// behaviour behind them stays the same.
				if (AppContext.Context.FibuIsCH())
				{
					menuItemKommaautomatikTaxPercent.Text = "Eingabe in &Rappen";
					menuItemKommaautomatikBetrag.Text = "Eingabe in &Rappen";
					menuItemKommaautomatikTax.Text = "Eingabe in &Rappen";
				}

				// The condition reduces to: the reference number field stays visible only for
				// RechnungAnKunde or RechnungVonLieferant bookings in Swiss bookkeeping; every
				// other case hides and disables it.
				if ((this.GetBuchungsType() != BuchungsType.RechnungAnKunde && this.GetBuchungsType() != BuchungsType.RechnungVonLieferant) || 
					(this.GetBuchungsType() == BuchungsType.RechnungAnKunde || this.GetBuchungsType() == BuchungsType.RechnungVonLieferant) &&
					!AppContext.Context.FibuIsCH())
				{
					labelRefNr.Visible = false;
					labelRefNr.Enabled = false;

					editRefNr.Visible = false;
					editRefNr.Enabled = false;
				}

				// Besondere Bedingung: Jahreswechsel -> NJ -> Umschalter nur für VJ
                if (AppContext.Context.FibuIsDE())
                {
                    if (AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 && AppContext.Context.CurrentPool.PoolMonth <= 12 ||
                        AppContext.Context.CurrentPool.PoolYear == 2021 && AppContext.Context.CurrentPool.PoolMonth == 1)
                    {
                        // The button is wired to the tax percent box, primed once with no account
                        // and no date, and later refreshed from OnLeaveBelegDate whenever the
                        // document date changes.
                        sul = new SteuerUmschaltCoronaButton(editTaxPercent, true);
                        sul.UseUmschaltButton(null, null);
                        sul.Click += new EventHandler(ChangeTaxCoronaPaket);
                    }
                }
            }
		}


		protected override void Dispose(bool disposing)
		{
			// Context events hold a reference to this form through the handlers, so they are
			// detached here before the components are disposed.
			if (m_hCurrentBuchung != null)
			{
				m_hCurrentBuchung.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnPropertyOfBuchungChanged);
			}

			AppContext.Context.OnInputError -= new InputErrorEventHandler(OnInputError);
			AppContext.Context.OnCurrentBuchungChanged -= new Lanvitra.Basis.Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}


		public override void ResetKSKSTafterFremdwährung()
		{
			// After a currency change an existing cost-centre assignment is cleared and the KS
			// button's Click is raised, so its handler runs again for the reset booking.
			if (AppContext.Context.CurrentBuchung.HasKS())
			{
				// KS ruecksetzen
				AppContext.Context.CurrentBuchung.ResetKSKT();
				this.buttonKS.PerformClick();
			}
		}



		public void EditPersKontoBuchungForm_Load(System.Object sender, System.EventArgs e)
		{
			// The designer also raises Load; without this guard it would reach AppContext and the
			// abstract option getters.
			if (DesignMode)
			{
				return;
			}

			labelEditor.Text = "";

			labelWaehrung.Text = "";

			toolTip.SetToolTip(editBetrag, Global.RES("IDS_AMOUNT_TOOLTIP"));
			toolTip.SetToolTip(dateBeleg, Global.RES("IDS_DATE_TOOLTIP"));
			toolTip.SetToolTip(editBelegNumber, Global.RES("IDS_BELEGNUMBER_TOOLTIP"));
			toolTip.SetToolTip(dateFaellig, Global.RES("IDS_FAELLIG_TOOLTIP"));
			toolTip.SetToolTip(editSkontoPercent, Global.RES("IDS_SKONTO_PERCENT_TOOLTIP"));
			toolTip.SetToolTip(dateFaelligSkonto, Global.RES("IDS_SKONTO_FAELLIG_TOOLTIP"));
			toolTip.SetToolTip(editTaxPercent, Global.RES("IDS_TAX_PERCENT_TOOLTIP"));
			toolTip.SetToolTip(editTax, Global.RES("IDS_TAX_TOOLTIP"));
			toolTip.SetToolTip(buttonSplit, Global.RES("IDS_SPLIT_TOOLTIP"));
			toolTip.SetToolTip(buttonKS, Global.RES("IDS_KS_TOOLTIP"));
			toolTip.SetToolTip(editBuchungstext, Global.RES("IDS_BUCHTEXT_TOOLTIP"));

			if (GetPersKontoType() == KontoType.Debitor)
			{
				menuItemUseDefaultKonto.Text = "Aus letzter Erfassung &schleppen";
				menuItemPerskontoName.Text = "&Name des Kunden übernehmen";
			}
			else
			{
				menuItemUseDefaultKonto.Text = "Aus letzter Erfassung &schleppen";
				menuItemPerskontoName.Text = "&Name des Lieferanten übernehmen";
			}

			// Account tooltips are shown only when the user enabled tooltips; otherwise
			// toolTipKonto keeps its designer instance.
			if (AppContext.Context.CurrentBearbeiter.OptionShowTooltips)
			{
				toolTipKonto = toolTip;
			}

			AppContext.Context.OnInputError				+= new InputErrorEventHandler(OnInputError);

			buttonTemplates.Click += new EventHandler(OnTemplates);

			LoadTemplates();

			Bearbeiter b = AppContext.Context.CurrentBearbeiter;

			// Cent entry and the default-dragging flags come from the current user and the
			// subclass options before any value is loaded into the fields.
			editBetrag.EnteringCents = b.ContextEnterAmountInCent;
			editBetrag.WantsDefault = GetContextAmountOptions() == 1;
			editBelegNumber.WantsDefault = GetContextBelegNrOptions() > 0;

			// ReferenceDate für WErteingabe für Perioden hast Du.MM sonst verwendet er Datum.Now
			dateBeleg.ReferenceDate = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);
			dateFaellig.ReferenceDate = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);
			dateFaelligSkonto.ReferenceDate = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);


			int iContextDateOptions = GetContextDateOptions();
            
			// Mode 2 puts today into the date and runs the leave handler immediately, so the
			// period check and due-date update happen as if the user had typed it.
			if (iContextDateOptions == 1)
			{
                dateBeleg.WantsDefault = true;
			}
			else if (iContextDateOptions == 2)
			{
                dateBeleg.WantsDefault = false;
				dateBeleg.Value = DateTime.Now;
                OnLeaveBelegDate(this, System.EventArgs.Empty);
			}
			else
			{
                dateBeleg.WantsDefault = false;
			}

			editPersKonto.AlwaysInSearchMode = b.ContextAlwaysInSearchMode;
			editSachKonto.AlwaysInSearchMode = b.ContextAlwaysInSearchMode;
			editPersKonto.WantsDefault = GetContextPersKontoOptions() > 0;
			editSachKonto.WantsDefault = GetContextSachKontoOptions() > 0;

			int iFaelligOptions = GetContextFaelligOptions();
			switch (iFaelligOptions)
			{
				case 0:
					dateFaellig.WantsDefault = false;
					break;
				case 1:
					dateFaellig.WantsDefault = true;
					break;
				default:
					dateFaellig.WantsDefault = false;
					break;
			}

			// Skonto percent can only be entered when the subclass option asks for Skonto.
			editSkontoPercent.Enabled = GetContextAskForSkonto();

			int iSkontoOptions = GetContextSkontoOptions();
			switch (iSkontoOptions)
			{
				case 0:
					dateFaelligSkonto.WantsDefault = false;
					break;
				case 1:
					dateFaelligSkonto.WantsDefault = true;
					break;
				default:
					dateFaelligSkonto.WantsDefault = false;
					break;
			}

			// Due dates are recalculated once after their default flags are set, before the
			// booking is loaded.
			UpdateFaelligkeiten();

			editTax.EnteringCents = b.ContextEnterAmountInCent;
			editTaxPercent.EnteringCents = b.ContextEnterPercentInCent;

			editSkontoPercent.Enabled = GetContextAskForSkonto();

			// The changed flag is cleared and the handler subscribed before the booking is shown,
			// so loading its values into the fields does not count as a user edit.
			AppContext.Context.CurrentBuchungChanged = false;
			AppContext.Context.OnCurrentBuchungChanged += new Lanvitra.Basis.Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			// A current booking of another, known type does not belong to this form, so the last
			// open booking becomes current instead; otherwise the handler is called directly to
			// fill the fields.
			if (AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.Type != GetBuchungsType() && AppContext.Context.CurrentBuchung.Type != BuchungsType.Unknown)
			{
				AppContext.Context.CurrentBuchung = AppContext.Context.OpenBuchungen.Last.Value;
			}
			else
			{
				OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
			}
			// Field lengths follow the account framework and admin options and are applied after
			// the booking has been loaded.
			editSachKonto.MaxLength = AppContext.Context.KtoRahmen.m_iSachkontoLength;
			editPersKonto.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
			editBelegNumber.MaxLength = AppContext.Context.AdminOptions.LengthBelegNummer;

			// A true skip flag takes the field out of the Tab order; it can still be reached with
			// the mouse.
			editBetrag.TabStop			= !GetSkipBetrag();

			dateBeleg.TabStop			= !GetSkipDatum();

			editBelegNumber.TabStop		= !GetSkipBelegNr();

			editPersKonto.TabStop		= !GetSkipPersKonto();

			dateFaellig.TabStop			= !GetSkipFaellig();

			dateFaelligSkonto.TabStop	= !GetSkipFaelligSkonto();

			editSachKonto.TabStop		= !GetSkipSachkonto();

			editTaxPercent.TabStop		= !GetSkipSteuerProzent();

			editTax.TabStop				= !GetSkipSteuer();

			editBuchungstext.TabStop	= !GetSkipBuchungstext();

			editMemo.TabStop			= !GetSkipErlaeuterung();
		}


		/// <summary>
		/// Writes the entered total into the personal-account movement and keeps split bookings,
		/// tax amount and split button consistent with it.
		/// </summary>
		private void OnLeaveBetrag(System.Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
			{
				return;
			}

			Buchung buchung	= AppContext.Context.CurrentBuchung;

			// For a split booking only the personal-side movement at Position 0 holds the total;
			// an unchanged amount leaves the split untouched.
			if (buchung.IstSplit)
			{
				foreach (Bewegung terminBewegung in buchung.Bewegungen)
				{
					if (terminBewegung.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll() &&
						terminBewegung.Position == 0)
					{
						// Amounts count as changed when exactly one of them is null or both differ
						// as decimals; 10 and 10.00 compare equal, so no warning appears.
						if (!(terminBewegung.Betrag == null && editBetrag.Value != null ||
							terminBewegung.Betrag != null && editBetrag.Value == null ||
							terminBewegung.Betrag != null && editBetrag.Value != null && Convert.ToDecimal(terminBewegung.Betrag) != Convert.ToDecimal(editBetrag.Value)))
						{
							return;
						}

						// Changing the total of a split booking requires discarding the split;
						// after deletion the account, tax and text fields are cleared and unlocked
						// again because the split had taken them over. On Cancel the split stays
						// and the old amount is put back into the field.
						if (MessageBoxEx.Show(this, Global.RES("IDS_HAVE_TO_DELETE_SPLIT"), Global.RES("IDS_WARNING"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
						{
							editBetrag.Value = terminBewegung.Betrag;
							return;
						}
						else
						{
							buchung.DeleteSplit();

							editSachKonto.Value = null;
							// The leave handler is called directly so the booking sees the cleared
							// Sachkonto just as if the user had emptied the field.
							OnLeaveSachkonto(this, System.EventArgs.Empty);

							editTaxPercent.Value = null;
							editTax.Value = null;

							buttonKS.Enabled = false;

							editSachKonto.Enabled = true;
							editTaxPercent.Enabled = true;
							editTax.Enabled = true;
							editBuchungstext.Enabled = true;
						}
						// Only one personal-side movement is processed; the loop ends after the
						// first match.
						break;
					}
				}
			}

			// For a non-split booking every Position 0 movement gets the new amount whatever its
			// side; for a split only the personal side does. The same null-or-decimal change test
			// prevents spurious change flags.
			foreach (Bewegung terminBewegung in buchung.Bewegungen)
			{
				if ((!buchung.IstSplit || terminBewegung.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll()) && terminBewegung.Position == 0 &&
						(terminBewegung.Betrag == null && editBetrag.Value != null ||
						terminBewegung.Betrag != null && editBetrag.Value == null ||
						terminBewegung.Betrag != null && editBetrag.Value != null && Convert.ToDecimal(terminBewegung.Betrag) != Convert.ToDecimal(editBetrag.Value)))
				{
					terminBewegung.Betrag = editBetrag.Value;

					SetBuchungsType();

					AppContext.Context.CurrentBuchungChanged = true;

					// Without a split and with a Sachkonto set, the tax field is refilled from the
					// booking's recalculated tax amount.
					if (!buchung.IstSplit && editSachKonto.Value != null)
					{
						editTax.Value = buchung.SteuerBetrag;
					}
				}
			}

            // Prozent neu rechnen
            OnLeaveTaxPercent(this, System.EventArgs.Empty);

			// Splitting needs a total, so the split button is enabled only while an amount is
			// entered.
			buttonSplit.Enabled = editBetrag.Value != null;
		}


		/// <summary>
		/// Stores the document number when it differs from the booking's.
		/// </summary>
		private void OnLeaveBelegNummer(System.Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
			{
				return;
			}

			Buchung buchung	= AppContext.Context.CurrentBuchung;

			if(buchung.BelegNummer != editBelegNumber.Text.ToString())
				if(!(buchung.BelegNummer == null && editBelegNumber.Text.ToString() == ""))
				{
					buchung.BelegNummer = editBelegNumber.Text.ToString();

					SetBuchungsType();
                    
					AppContext.Context.CurrentBuchungChanged = true;
				}
		}


		/// <summary>
		/// Stores the document date after an optional period check, then updates due dates, tax
		/// rate and the tax switch button.
		/// </summary>
		private void OnLeaveBelegDate(System.Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
			{
				return;
			}

			Buchung buchung	= AppContext.Context.CurrentBuchung;

			// Only the date part is compared; a change of time of day alone is ignored, and null
			// against a value counts as a change.
			if (buchung.Datum == null && dateBeleg.Value != null ||
				buchung.Datum != null && dateBeleg.Value == null ||
				buchung.Datum != null && dateBeleg.Value != null && ((DateTime)buchung.Datum).Date.CompareTo(((DateTime)dateBeleg.Value).Date) != 0)
			{
				// Periodenkontrolle

				Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;

				// Period option 2 rejects dates after the pool month, option 1 any month other
				// than the pool month; 0 skips the check. Example: pool month 5 and a document in
				// month 6 of the same year warns under both, a document in month 4 only under
				// option 1.
				if (dateBeleg.Value != null && bearbeiter.ContextPeriodeOptions > 0)
				{
					int iPoolYear = AppContext.Context.CurrentPool.Monat / 100;
					int iPoolMonat = AppContext.Context.CurrentPool.Monat % 100;

					int iBelegYear = ((DateTime)dateBeleg.Value).Year;
					int iBelegMonth = ((DateTime)dateBeleg.Value).Month;

					if ((bearbeiter.ContextPeriodeOptions == 2 && (iBelegYear > iPoolYear || iBelegYear == iPoolYear && iBelegMonth > iPoolMonat)) ||
						(bearbeiter.ContextPeriodeOptions == 1 && (iBelegYear != iPoolYear || iBelegMonth != iPoolMonat)))
					{
						// Answering No keeps the booking's old date and returns focus to the date
						// field; the entered value stays there for correction.
						if (MessageBoxEx.Show(this, Global.RES("IDS_DATE_NOT_IN_PERIODE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						{
							dateBeleg.Focus();
							return;
						}
					}
				}
	
				// Due dates depend on the document date, so they are recalculated only after it
				// has been stored.
				buchung.Datum = dateBeleg.Value;

				SetBuchungsType();

				AppContext.Context.CurrentBuchungChanged = true;

				UpdateFaelligkeiten();

				// Steuersatz anpassen 
				editTaxPercent.Value = ChangeTaxPercentageCoronaPaket(editTaxPercent.Value, editSachKonto.Value, dateBeleg.Value, false); 
				// The rate is first adjusted for the new date and Sachkonto, then the tax amount
				// is recomputed from it through the tax percent leave handler.
				OnLeaveTaxPercent(this, System.EventArgs.Empty); 
				if(sul != null) 
				{ 
					sul.UseUmschaltButton(editSachKonto.Value, dateBeleg.Value); 
				} 
			}
		}
    }
}
