/*
 * Drives a booking-entry screen for a document-box pool: it loads the context's current Buchung
 * into input fields, writes every edited field back into that Buchung's Bewegungen, and sets
 * AppContext.Context.CurrentBuchungChanged whenever a value really differs. The layout, the
 * account handling and the booking type depend on the pool type (AR, ER, bank or other):
 * ChangeGUIToPoolType rebuilds the two flow panels on a pool change, and GetBuchungsType turns the
 * pool type and the Rechnung/Gutschrift radio into a BuchungsType. The form subscribes to the
 * context's booking-changed, pool-changed and input-error events in the constructor and
 * unsubscribes in Dispose. Save, CanClose and Delete persist or discard the current entry,
 * templates fill several fields at once, and scan and import turn document files into saved
 * entries. The Get/Set context and skip methods are virtual and return fixed defaults here, so
 * prefills and field skipping stay off unless they are overridden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;
using Bewegung = Lanvitra.Basis.Objekte.Buchungen.Bewegung;
using Buchung = Lanvitra.Basis.Objekte.Buchungen.Buchung;
using EventArgs = System.EventArgs;
using InputErrorEventArg = Lanvitra.Basis.EventArgs.InputErrorEventArg;
using SearchKontoTextBox = Lanravan.UI.Controls.SearchKontoTextBox;
using CurrentBuchungChangedEventHandler = Lanvitra.Basis.Delegates.CurrentBuchungChangedEventHandler;
using CurrentDboxPoolChangedEventHandler = Lanvitra.Basis.Delegates.CurrentDboxPoolChangedEventHandler;
using BuchungEventArg = Lanvitra.Basis.EventArgs.BuchungEventArg;
using PoolEventArg = Lanvitra.Basis.EventArgs.PoolEventArg;
using BasisUtilCol = Lanvitra.Basis.Util.UtilCol;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary></summary>
	public class DBoxBuchungsForm : EditBuchungForm
	{
		/// <summary>
		/// Shell file-operation code for a delete, placed in SHFILEOPSTRUCT.wFunc when the import
		/// routines remove imported files through SHFileOperation.
		/// </summary>
		private const int FO_DELETE = 3;
		/// <summary>
		/// With this flag SHFileOperation moves the files to the Recycle Bin where it can, instead
		/// of removing them permanently.
		/// </summary>
		private const int FOF_ALLOWUNDO = 0x40;
		/// <summary>
		/// Suppresses the shell's confirmation prompt, so deleting a batch of imported files asks
		/// no question per file.
		/// </summary>
		private const int FOF_NOCONFIRMATION = 0x10;

		/// <summary></summary>
		protected LinkedList<Template> m_hTemplatesList;

		/// <summary></summary>
		protected PoolType currentPoolType;

		/// <summary>
		/// Backing field for IsVerteilerMode; ReloadCurrentBuchung and OnCurrentDboxPoolChange read
		/// it so that reloading an entry or changing the pool does not re-enable fields while the
		/// mode is on.
		/// </summary>
		private bool b_isVerteilerMode;

		/// <summary></summary>
		public bool IsVerteilerMode
		{
			get { return b_isVerteilerMode; }
			// Setting true disables every input field, both radios and the scan, import, save and
			// delete buttons; setting false enables all of them at once, whatever the pool type,
			// so a later ChangeGUIToPoolType or ReloadCurrentBuchung is what narrows them again.
			// buttonStapelScan is not touched here.
			set
			{
				b_isVerteilerMode = value;
				editAbgang.Enabled = !value;
				editBetragZugang.Enabled = !value;
				editBelegNumber.Enabled = !value;
				editBelegDatum.Enabled = !value;
				editKonto.Enabled = !value;
				comboKonto.Enabled = !value;
				editBuchungstext.Enabled = !value;
				editMemo.Enabled = !value;
				radioRechnung.Enabled = !value;
				radioGutschrift.Enabled = !value;

				buttonScan.Enabled = !value;
				buttonImport.Enabled = !value;
				buttonSave.Enabled = !value;
				buttonDelete.Enabled = !value;
			}
		}

		/// <summary></summary>
		public DBoxBuchungsForm()
		{
			// Designer setup has to run first, since everything below configures the controls it
			// creates.
			InitializeComponent();

			// In the designer no application context exists, so the method stops before any
			// AppContext access.
			if (this.IsInDesignMode()) return;

			editBuchungstext.MaxLength = AppContext.Context.AdminOptions.LengthBuchText;
			// For Swiss accounting the cent-entry menu item is relabelled to Rappen; its behaviour
			// stays the same.
			if (AppContext.Context.FibuIsCH())
			{
				menuItemKommaautomatikBetrag.Text = "Eingabe in &Rappen";
			}

			// The designer gives the account field the value 0; null marks it as empty, which the
			// prefill, duplicate and search logic test for.
			editKonto.Value = null;

			/* TOOLTIPS */
			toolTip.SetToolTip(editBetragZugang, Global.RES("IDS_ZUGANG_TOOLTIP"));
			toolTip.SetToolTip(editAbgang, Global.RES("IDS_ABGANG_TOOLTIP"));
			toolTip.SetToolTip(editBelegDatum, Global.RES("IDS_DATE_TOOLTIP"));
			toolTip.SetToolTip(editBelegNumber, Global.RES("IDS_BELEGNUMBER_TOOLTIP"));
			toolTip.SetToolTip(editKonto, Global.RES("IDS_CONTRA_ACCOUNT_TOOLTIP"));
			toolTip.SetToolTip(editBuchungstext, Global.RES("IDS_BUCHTEXT_TOOLTIP"));
			// With tooltips enabled, the account tooltip is routed through the general tooltip
			// instead of the balloon-style toolTipKonto from the designer.
			if (AppContext.Context.CurrentBearbeiter.OptionShowTooltips)
			{
				toolTipKonto = toolTip;
			}

			// These handlers stay attached to the shared context until Dispose removes them.
			AppContext.Context.OnInputError += OnInputError;
			buttonTemplates.Click += OnTemplates;
			LoadTemplates();

			//LEFT: Kontext_Kommaautomatik
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			// With amount option 1 the amount fields want a default value; the base
			// GetContextAmountOptions returns 0, so here they do not.
			editBetragZugang.EnteringCents = hEditor.ContextEnterAmountInCent;
			editBetragZugang.WantsDefault = GetContextAmountOptions() == 1;
			editAbgang.EnteringCents = hEditor.ContextEnterAmountInCent;
			editAbgang.WantsDefault = GetContextAmountOptions() == 1;

			//LEFT: Kontext_BelegnummerHochzaehlen
			editBelegNumber.WantsDefault = GetContextBelegNrOptions() > 0;

			//LEFT: Kontext_Periode
			editBelegDatum.ReferenceDate = new DateTime(AppContext.Context.CurrentPool.Monat/100,
			                                            AppContext.Context.CurrentPool.Monat%100, 1);

			//use default for date
			if (GetContextDateOptions() == 1)
			{
				// Date option 1 lets the date field supply its default; option 2 fills in the
				// current date and pushes it into the Buchung through the leave handler; any other
				// value leaves the field empty.
				editBelegDatum.WantsDefault = true;
			}
				//use now for date
			else if (GetContextDateOptions() == 2)
			{
				editBelegDatum.WantsDefault = false;
				editBelegDatum.Value = DateTime.Now;
				OnLeaveBelegDate(this, System.EventArgs.Empty);
			}
			else
			{
				editBelegDatum.WantsDefault = false;
			}

			//LEFT: Konto_Aufmachen
			editKonto.AlwaysInSearchMode = hEditor.ContextAlwaysInSearchMode;
			// The Konto field asks for a default when any Konto prefill option is set.
			editKonto.WantsDefault = GetContextKontoOptions() > 0;

			//LEFT: Kontext_Erlauterung
			editMemo.TabStop = !GetSkipErlaeuterung();


			// The flag is cleared before the current entry is loaded, so loading itself does not
			// count as an unsaved change.
			AppContext.Context.CurrentBuchungChanged = false;
			// The pool type decides layout, booking type and account handling everywhere else in
			// the form, and OnCurrentDboxPoolChange keeps it current.
			currentPoolType = AppContext.Context.CurrentPool.PoolType;
			AppContext.Context.OnCurrentBuchungChanged += OnCurrentBuchungChanged;
			AppContext.Context.OnDboxPoolChanged += OnCurrentDboxPoolChange;

			// If the context's current entry has a known type that differs from the type this form
			// would produce, the last open entry is made current instead; otherwise the current
			// entry is loaded directly by calling the change handler.
			if (AppContext.Context.CurrentBuchung != null &&
			    AppContext.Context.CurrentBuchung.Type != GetBuchungsType() &&
			    AppContext.Context.CurrentBuchung.Type != BuchungsType.Unknown)
			{
				AppContext.Context.CurrentBuchung = AppContext.Context.OpenBuchungen.Last.Value;
			}
			else
			{
				OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
			}

			/* MAX-Length */
			editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
			editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iSachkontoLength;
			// MaxLength values come from the admin options and the account frame;
			// ChangeGUIToPoolType sets the Konto length again per pool type.
			editBelegNumber.MaxLength = AppContext.Context.AdminOptions.LengthBelegNummer;

			//LEFT: Feld_Auslassen
			editBetragZugang.TabStop = !GetSkipZugang();
			// Each skipped field is removed from the tab order; the base skip getters return
			// false, so every field stays reachable here.
			editAbgang.TabStop = !GetSkipAbgang();
			editBelegDatum.TabStop = !GetSkipDatum();
			editBelegNumber.TabStop = !GetSkipBelegNr();
			editKonto.TabStop = !GetSkipKonto();
			editBuchungstext.TabStop = !GetSkipBuchungstext();
			editMemo.TabStop = !GetSkipErlaeuterung();
		}

		/// <summary>Releases the resources used by the Control.</summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Detaches from the shared context so its events no longer call into the disposed
			// form.
			AppContext.Context.OnCurrentBuchungChanged -= OnCurrentBuchungChanged;
			AppContext.Context.OnDboxPoolChanged -= OnCurrentDboxPoolChange;

			// The Buchung last shown still carries this form's PropertyChanged handler, which is
			// removed here.
			if (m_hCurrentBuchung != null)
			{
				m_hCurrentBuchung.PropertyChanged -=
					new PropertyChangedEventHandler(OnPropertyOfBuchungChanged);
			}
			AppContext.Context.OnInputError -= OnInputError;
			AppContext.Context.OnCurrentBuchungChanged -= OnCurrentBuchungChanged;
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>Handles the changes of the Buchung</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnCurrentBuchungChanged(Object sender, BuchungEventArg e)
		{
			// The handler is moved from the previous entry to the new one, so an entry never keeps
			// a handler after it is no longer shown.
			if (m_hCurrentBuchung != null)
			{
				m_hCurrentBuchung.PropertyChanged -= OnPropertyOfBuchungChanged;
			}
			// The entry is read from the context, not from the event argument, so the constructor
			// can call this with any argument.
			m_hCurrentBuchung = AppContext.Context.CurrentBuchung;
			// With no current entry the fields keep whatever they showed before.
			if (m_hCurrentBuchung == null) return;

			m_hCurrentBuchung.PropertyChanged += OnPropertyOfBuchungChanged;

			ReloadCurrentBuchung();

			Focus();

			// Focus goes to the first field of the active layout: the date in the bank layout, the
			// amount in the others.
			if (currentPoolType == PoolType.BankPool)
			{
				editBelegDatum.Focus();
			}
			else
			{
				editBetragZugang.Focus();
			}
		}

		/// <summary></summary>
		protected override void Delete()
		{
			// An ID of -1 marks an entry that has never been saved; only saved entries are offered
			// for deletion.
			if (AppContext.Context.CurrentBuchung.ID != -1)
			{
				if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_BUCHUNG_QUESTION"),
				                      Global.RES("IDS_DELETE_QUESTION_TITLE"),
				                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					AppContext.Context.DeleteBuchung(AppContext.Context.CurrentBuchung);
					// After deleting, subscribers are told to refresh the OCR view of the current
					// pool, identified by its ID.
					BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxPoolOCR, this, AppContext.Context.CurrentPool.ID);
				}
			}
		}

		/// <summary></summary>
		public override bool CanClose()
		{
			// Moving focus to the save button makes the field being edited fire its Leave handler,
			// so its value reaches the Buchung and the changed flag before it is tested.
			buttonSave.Focus();
			if (AppContext.Context.CurrentBuchungChanged)
			{
				DialogResult result = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"),
				                                        Global.RES("IDS_SAVE"),
				                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				// Yes saves; a failed save or an InputException keeps the form open by returning
				// false.
				if (result == DialogResult.Yes)
				{
					try
					{
						if (!Save())
							return false;
					}
					catch (InputException)
					{
						return false;
					}
				}
				// No reloads the entry from storage, discarding the edits, and closing goes ahead.
				if (result == DialogResult.No)
				{
					AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
				}
				if (result == DialogResult.Cancel)
				{
					return false;
				}
			}
			else
			{
				// An unchanged but never-saved entry is reloaded and its Nebenbelege are removed
				// before closing.
				if (AppContext.Context.CurrentBuchung != null &&
				    AppContext.Context.CurrentBuchung.ID == -1)
				{
					AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
					AppContext.Context.CurrentBuchung.RemoveNebenBelege();
				}
			}
			return true;
		}

		/// <summary></summary>
		/// <param name="e"></param>
		protected override void IncreaseValue(KeyPressEventArgs e)
		{
			// Marks every key press as handled, so the base increment behaviour never runs in this
			// form.
			e.Handled = true;
		}

		/// <summary></summary>
		protected override void QuickSchleppen()
		{
			// do nothing
		}

		/// <summary></summary>
		/// <param name="sender">KeyEventArgs::KeyData contains this parameter</param>
		/// <param name="e">KeyEventArs::Parameters contain this paramter</param>
		public override void OnKeyDownParent(Object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent(sender, e);
			// Ctrl+F2 jumps straight to the booking text field.
			if (e.Control && e.KeyCode == Keys.F2)
			{
				editBuchungstext.Focus();
			}

			// When OCR is available and the key switches the acquisition mode, focus goes to the
			// button of the mode now active: single scan when OCR acquisition is off, batch scan
			// when it is on.
			if (BasisUtilCol.TOCRAvailable() && AppContext.OCRErfassung != null && SwitchAcquisitionMode(e.KeyData))
			{
				if (!AppContext.Context.Options.OCRAcquisition)
				{
					buttonScan.Focus();
				}

				if (AppContext.Context.Options.OCRAcquisition)
				{
					buttonStapelScan.Focus();
				}
			}
		}

		/// <summary></summary>
		/// <returns></returns>
		protected override bool Save()
		{
			// Any open account balloon is hidden before messages may appear.
			toolTipKonto.Hide(this);

			// With duplicate checking on (the base default), a duplicate that the user does not
			// accept stops the save and puts the selected document number in focus for correction.
			if (GetContextCheckDuplicates() && !CheckForDuplicates())
			{
				editBelegNumber.SelectAll();
				editBelegNumber.Focus();
				return false;
			}

			// An entry without at least one attached document cannot be saved; the user gets a
			// message and nothing is written.
			if (AppContext.Context.CurrentBuchung.BelegAnzahl <= 0)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_DBOX_NEED_DOC"), Global.RES("IDS_NEED_DOC_TO_SAVE"),
				                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			try
			{
				// The type is synced from the pool and the radio buttons first, because saving and
				// the bank flag below read it.
				SetBuchungsType();

				// A new entry sorts after every open one: with open SortIDs 3 and 7 it gets 8;
				// with no open entries DefaultIfEmpty(0) gives 1.
				if (AppContext.Context.CurrentBuchung.ID == -1)
				{
					AppContext.Context.CurrentBuchung.SortID = Enumerable.Max(AppContext.Context.OpenBuchungen.Select(
						b => b.SortID).DefaultIfEmpty(0)) + 1;
				}

				// The argument is true only for bank entries.
				AppContext.Context.SaveCurrentBuchung(AppContext.Context.CurrentBuchung.Type == BuchungsType.Bank);
				// Subscribers refresh the pool's OCR view and the document-box content after the
				// save.
				BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxPoolOCR, this, AppContext.Context.CurrentPool.ID);
				BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxContent, this, System.EventArgs.Empty);

				// The next entry starts as an invoice again when the radios are shown.
				if (radioRechnung.Visible)
				{
					radioRechnung.Checked = true;
				}
			}
			catch (InputException)
			{
				return false;
			}
			return true;
		}

		/// <summary></summary>
		/// <returns></returns>
		protected override BuchungsType GetBuchungsType()
		{
			// Mapping of pool type and radio state to a type, e.g. an ER pool with Gutschrift
			// checked gives GutschriftVonLieferant; the bank pool always gives Bank, and every
			// other pool, including DBox, gives Sonstige.
			if (currentPoolType == PoolType.ARPool)
			{
				//isKontoBuchung
				if (radioRechnung.Checked)
					return BuchungsType.RechnungAnKunde;
				return BuchungsType.GutschriftAnKunde;
			}
			if (currentPoolType == PoolType.ERPool)
			{
				//isKontoBuchung
				if (radioRechnung.Checked)
					return BuchungsType.RechnungVonLieferant;
				return BuchungsType.GutschriftVonLieferant;
			}
			if (currentPoolType == PoolType.BankPool)
			{
				return BuchungsType.Bank;
			}
			return BuchungsType.Sonstige;
		}

		/// <summary></summary>
		private void ChangeGUIToPoolType()
		{
			// Layout is suspended while labels and fields are removed and re-added; flpLabels and
			// flpEnter are refilled in the same row order so each label sits beside its field.
			SuspendLayout();
			comboKonto.Items.Clear();
			if (currentPoolType == PoolType.ARPool ||
			    currentPoolType == PoolType.ERPool)
			{
				// AR and ER layout: one amount field, an editable personal account and the
				// Rechnung/Gutschrift choice.
				labelAbgang.Visible = false;
				labelBetragZugang.Text = "Betrag";
				labelKonto.Text = "Konto";
				labelKonto.Visible = true;
				labelBelegNr.Visible = true;
				labelTrenner2.Visible = true;

				editAbgang.Visible = false;
				editAbgang.Enabled = false;

				editKonto.Value = null;
				// The account field takes personal account numbers here, so their length limit
				// applies.
				editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
				editKonto.Enabled = true;
				editKonto.Visible = true;
				editPlaceholder.Visible = true;
				comboKonto.Visible = false;

				radioRechnung.Visible = true;
				radioRechnung.Enabled = true;
				// OnRadioChange is called directly because CheckedChanged does not fire when
				// Rechnung was already checked, and the account side of the lines must still match
				// the type.
				radioRechnung.Checked = true;
				radioGutschrift.Visible = true;
				radioGutschrift.Enabled = true;
				OnRadioChange(this, System.EventArgs.Empty);

				flpLabels.Controls.Clear();
				flpLabels.Controls.Add(labelBetragZugang);
				flpLabels.Controls.Add(labelBelegDat);
				flpLabels.Controls.Add(labelBelegNr);
				flpLabels.Controls.Add(labelTrenner1);
				flpLabels.Controls.Add(labelKonto);
				flpLabels.Controls.Add(labelTrenner2);
				flpLabels.Controls.Add(labelBuchungstext);
				flpLabels.Controls.Add(labelTrenner3);
				flpLabels.Controls.Add(labelErlauterung);

				flpEnter.Controls.Clear();
				flpEnter.Controls.Add(editBetragZugang);
				// Tab indices from 1000 upward make tabbing follow the order in which the fields
				// were added to the panel.
				editBetragZugang.TabIndex = 1000;
				flpEnter.Controls.Add(editBelegDatum);
				editBelegDatum.TabIndex = 1001;
				flpEnter.Controls.Add(editBelegNumber);
				editBelegNumber.TabIndex = 1002;
				flpEnter.Controls.Add(editKonto);
				editKonto.TabIndex = 1003;
				flpEnter.Controls.Add(editBuchungstext);
				editBuchungstext.TabIndex = 1004;
				flpEnter.Controls.Add(editMemo);
				editMemo.TabIndex = 1005;
			}
			else if (currentPoolType == PoolType.BankPool)
			{
				// Bank layout: separate Zugang and Abgang fields, and the account is fixed to the
				// pool's bank account.
				labelBetragZugang.Text = "Zugang";
				labelAbgang.Text = "Abgang";
				labelAbgang.Visible = true;
				labelKonto.Text = "Bank";
				labelKonto.Visible = true;
				labelBelegNr.Visible = true;
				labelTrenner2.Visible = true;

				editPlaceholder.Visible = false;
				editAbgang.Visible = true;
				editAbgang.Enabled = true;
				editKonto.Enabled = false;
				editKonto.Visible = false;
				editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iSachkontoLength;
				// The hidden account field carries the bank account's Sachkonto, which
				// ReloadCurrentBuchung, the amount leave handlers and OnLeaveKonto match against
				// and write into the position-0 lines.
				editKonto.Value = AppContext.Context.CurrentPool.BankKonto.Sachkonto;
				comboKonto.Visible = true;
				comboKonto.DisplayMember = "DisplayName";
				// The read-only combo shows that single bank account by its DisplayName.
				comboKonto.Items.Add(AppContext.Context.CurrentPool.BankKonto);
				comboKonto.SelectedIndex = 0;
				comboKonto.Enabled = false;

				radioRechnung.Visible = false;
				radioRechnung.Enabled = false;
				radioGutschrift.Visible = false;
				radioGutschrift.Enabled = false;


				flpLabels.Controls.Clear();
				flpLabels.Controls.Add(labelBelegDat);
				flpLabels.Controls.Add(labelBetragZugang);
				flpLabels.Controls.Add(labelAbgang);
				flpLabels.Controls.Add(labelTrenner1);
				// labelPlaceholder and editPlaceholder2 fill the same row slot in both panels,
				// keeping the document number row aligned with its label.
				flpLabels.Controls.Add(labelPlaceholder);
				flpLabels.Controls.Add(labelBelegNr);
				flpLabels.Controls.Add(labelTrenner2);
				flpLabels.Controls.Add(labelKonto);
				flpLabels.Controls.Add(labelTrenner3);
				flpLabels.Controls.Add(labelBuchungstext);
				flpLabels.Controls.Add(labelTrenner4);
				flpLabels.Controls.Add(labelErlauterung);

				flpEnter.Controls.Clear();
				flpEnter.Controls.Add(editBelegDatum);
				editBelegDatum.TabIndex = 1000;
				flpEnter.Controls.Add(editBetragZugang);
				editBetragZugang.TabIndex = 1001;
				flpEnter.Controls.Add(editAbgang);
				flpEnter.Controls.Add(editPlaceholder2);
				flpEnter.Controls.Add(editBelegNumber);
				editBelegNumber.TabIndex = 1002;
				flpEnter.Controls.Add(comboKonto);
				flpEnter.Controls.Add(editBuchungstext);
				editBuchungstext.TabIndex = 1003;
				flpEnter.Controls.Add(editMemo);
				editMemo.TabIndex = 1004;
			}
			else
			{
				// Layout for all other pools: amount, date, number, text and memo, without any
				// account.
				labelBetragZugang.Text = "Betrag";
				labelAbgang.Visible = false;
				labelAbgang.Text = "BelegNr";
				labelAbgang.Visible = true;
				labelBelegNr.Visible = true;
				labelKonto.Visible = false;
				labelTrenner2.Visible = true;

				editPlaceholder.Visible = false;
				editAbgang.Visible = false;
				editAbgang.Enabled = false;
				editKonto.Enabled = false;
				editKonto.Visible = false;
				editKonto.Value = null;
				comboKonto.Visible = false;

				radioRechnung.Visible = false;
				radioRechnung.Enabled = false;
				radioGutschrift.Visible = false;
				radioGutschrift.Enabled = false;

				flpLabels.Controls.Clear();
				flpLabels.Controls.Add(labelBetragZugang);
				flpLabels.Controls.Add(labelBelegDat);
				flpLabels.Controls.Add(labelBelegNr);
				flpLabels.Controls.Add(labelTrenner1);
				flpLabels.Controls.Add(labelBuchungstext);
				flpLabels.Controls.Add(labelTrenner2);
				flpLabels.Controls.Add(labelErlauterung);

				flpEnter.Controls.Clear();
				flpEnter.Controls.Add(editBetragZugang);
				editBetragZugang.TabIndex = 1000;
				flpEnter.Controls.Add(editBelegDatum);
				editBelegDatum.TabIndex = 1001;
				flpEnter.Controls.Add(editBelegNumber);
				editBelegNumber.TabIndex = 1002;
				flpEnter.Controls.Add(editBuchungstext);
				editBuchungstext.TabIndex = 1003;
				flpEnter.Controls.Add(editMemo);
				editMemo.TabIndex = 1004;
			}
			// Setting the radios above can mark the entry as changed; a layout switch is not a
			// user edit, so the flag is cleared.
			AppContext.Context.CurrentBuchungChanged = false;
			ResumeLayout();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnPropertyOfBuchungChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		/// <summary></summary>
		protected override void SetBuchungsType()
		{
			// The type is written only when it differs from the one the current state yields, and
			// nothing happens when there is no current entry.
			if (AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.Type != GetBuchungsType())
			{
				AppContext.Context.CurrentBuchung.Type = GetBuchungsType();
			}
		}

		/// <summary></summary>
		protected virtual void ReloadCurrentBuchung()
		{
			labelWaehrung.Text = "";

			// Without an edit time the editor label stays blank; otherwise it shows the editor and
			// the date in dd.MM.yy form.
			if (m_hCurrentBuchung.BearbeitetUm == null)
			{
				labelEditor.Text = "";
			}
			else
			{
				labelEditor.Text = string.Format(Global.RES("IDS_EDITOR"),
				                                 m_hCurrentBuchung.BearbeitetVon,
				                                 m_hCurrentBuchung.BearbeitetUm.Value.ToString("dd.MM.yy"));
			}

			// A new entry starts as an invoice and receives the matching type before the fields
			// are filled.
			if (m_hCurrentBuchung.ID == -1)
			{
				if (m_hCurrentBuchung.ID == -1)
				{
					radioRechnung.Checked = true;
				}
				SetBuchungsType();
			}

			editBelegNumber.Text = m_hCurrentBuchung.BelegNummer;
			editBuchungstext.Text = m_hCurrentBuchung.GetBuchungstext();
			editBelegDatum.Value = m_hCurrentBuchung.Datum;
			editMemo.Text = m_hCurrentBuchung.Memo;

			// Both amounts are cleared first so that a value from the previously shown entry
			// cannot remain when the new one has none.
			editAbgang.Value = null;
			editBetragZugang.Value = null;


			//Zugang-/Abgang
			editKonto.Enabled = !m_hCurrentBuchung.IstSplit && !IsVerteilerMode;
			// Split entries and distributor mode keep the account and the booking text read-only.
			editBuchungstext.Enabled = !m_hCurrentBuchung.IstSplit && !IsVerteilerMode;

			if (currentPoolType == PoolType.BankPool)
			{
				// In a bank pool the amount comes from the position-0 line booked on the bank
				// account: a Haben line fills Abgang, any other fills Zugang.
				foreach (Bewegung hBewegung in m_hCurrentBuchung.Bewegungen)
				{
					if (hBewegung.Position == 0 &&
					    hBewegung.Konto != null &&
					    Convert.ToInt32(hBewegung.Konto) == editKonto.Value)
					{
						if (hBewegung.IstHabenNichtSoll)
						{
							editAbgang.Value = hBewegung.Betrag;
						}
						else
						{
							editBetragZugang.Value = hBewegung.Betrag;
						}
					}
				}
				// Once one side holds a value the other is locked, e.g. a Zugang of 100 disables
				// Abgang.
				editAbgang.Enabled = editBetragZugang.Value == null && !IsVerteilerMode;
				editBetragZugang.Enabled = editAbgang.Value == null && !IsVerteilerMode;
				// OnLeaveKonto aligns the accounts of the position-0 lines with the amount side;
				// the flag is reset afterwards because this is loading, not editing.
				OnLeaveKonto(this, System.EventArgs.Empty);
				AppContext.Context.CurrentBuchungChanged = false;
			}
			else if (currentPoolType == PoolType.ARPool ||
			         currentPoolType == PoolType.ERPool)
			{
				// In AR/ER pools account and amount come from the position-0 line on the
				// personal-account side, which GetPersKontoIstHabenNichtSoll derives from the
				// entry's type.
				foreach (Bewegung hBewegung in m_hCurrentBuchung.Bewegungen)
				{
					if (hBewegung.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll() &&
					    hBewegung.Position == 0)
					{
						editKonto.Value = hBewegung.Konto;
						editBetragZugang.Value = hBewegung.Betrag;

						if (hBewegung.Konto != null)
						{
							PersonenKonto hKonto = GetPersonenKonto(Convert.ToInt32(hBewegung.Konto));

							if (hKonto != null)
							{
								string hString = hKonto.Name1;
								// Empty Name2, street or town parts are left out; postcode and
								// town share one line.
								hString += hKonto.Name2.Length > 0 ? ("\n" + hKonto.Name2) : "";
								hString += hKonto.Strasse.Length > 0 ? ("\n" + hKonto.Strasse) : "";
								hString += hKonto.Ort.Length > 0 ? ("\n" + hKonto.PLZ + " " + hKonto.Ort) : "";
								toolTipKonto.SetToolTip(editKonto, hString);
							}
						}
					}
				}
			}
			else
			{
				editKonto.Value = null;
				// In other pools only a positive total is shown; zero or negative leaves the
				// amount empty.
				if (m_hCurrentBuchung.GetBetrag() > 0)
				{
					editBetragZugang.Value = m_hCurrentBuchung.GetBetrag();
				}
				else
				{
					editBetragZugang.Value = null;
				}
			}

			// The foreign-currency label shows the currency code and its amount with two decimals.
			if (labelWaehrung.Visible && !String.IsNullOrEmpty(m_hCurrentBuchung.Waehrung))
			{
				labelWaehrung.Text = m_hCurrentBuchung.Waehrung + " " + m_hCurrentBuchung.WaehrungBetrag.
				                                                                          Value.ToString("0.00");
			}

			// The radios reflect the stored type: either Gutschrift type checks Gutschrift,
			// anything else checks Rechnung.
			if (radioGutschrift.Visible)
			{
				if (m_hCurrentBuchung.Type == BuchungsType.GutschriftAnKunde ||
				    m_hCurrentBuchung.Type == BuchungsType.GutschriftVonLieferant)
				{
					radioGutschrift.Checked = true;
				}
				else
				{
					radioRechnung.Checked = true;
				}
			}

			// A new entry is prefilled from the last entry of the same user according to the
			// context options; the base option getters all return 0, so none of these prefills run
			// in this class.
			Buchung hLastBuchung = GetMyLastBuchung();
			if (m_hCurrentBuchung.ID == -1 && hLastBuchung != null)
			{
				//LEFT: Kontext_Betrag
				if (GetContextAmountOptions() == 1)
				{
					// The empty amounts are first written through the leave handlers, then the
					// amount of the last entry's position-0 line booked on the current account is
					// copied to the Zugang or Abgang side.
					if (editBetragZugang.Value == null && editAbgang.Value == null)
					{
						OnLeaveAbgang(this, System.EventArgs.Empty);
						OnLeaveBetragZugang(this, System.EventArgs.Empty);

						foreach (Bewegung hBewegung in hLastBuchung.Bewegungen)
						{
							if (hBewegung.Position == 0 &&
							    hBewegung.Konto != null &&
							    Convert.ToInt32(hBewegung.Konto) == editKonto.Value)
							{
								if (hBewegung.IstHabenNichtSoll)
								{
									editAbgang.Value = hBewegung.Betrag;
									OnLeaveAbgang(this, System.EventArgs.Empty);
								}
								else
								{
									editBetragZugang.Value = hBewegung.Betrag;
									OnLeaveBetragZugang(this, System.EventArgs.Empty);
								}
							}
						}
					}
				}

				//LEFT: Kontext_BelegnummerHochzaehlen
				if (GetContextBelegNrOptions() > 0)
				{
					// The document number is only prefilled when empty: option 1 copies the last
					// number, 2 passes it through IncreaseString and 3 through DecreaseString.
					if (editBelegNumber.Text == null || editBelegNumber.Text.Length == 0)
					{
						String hNextBelegNr = hLastBuchung.BelegNummer;
						if (!String.IsNullOrEmpty(hNextBelegNr))
						{
							if (GetContextBelegNrOptions() == 2)
							{
								hNextBelegNr = BasisUtilCol.IncreaseString(hNextBelegNr);
							}
							else if (GetContextBelegNrOptions() == 3)
							{
								hNextBelegNr = BasisUtilCol.DecreaseString(hNextBelegNr);
							}

							editBelegNumber.Text = hNextBelegNr;
							OnLeaveBelegNummer(this, System.EventArgs.Empty);
						}
					}
				}

				//LEFT: Kontext_Konto
				if (GetContextKontoOptions() == 1)
				{
					// With the account empty, the first position-0 line of the last entry that has
					// an account supplies it; if none has one, the field stays null.
					if (editKonto.Value == null)
					{
						Int32? hKonto = null;
						foreach (Bewegung hBewegung in hLastBuchung.Bewegungen)
						{
							if (hBewegung.Position == 0)
							{
								if (hBewegung.Konto != null && Convert.ToInt32(hBewegung.Konto) != editKonto.Value)
								{
									hKonto = hBewegung.Konto.Value;
									break;
								}
							}
						}
						editKonto.Value = hKonto;
						OnLeaveKonto(this, System.EventArgs.Empty);
					}
				}

				//LEFT: Kontext_Datum
				if (GetContextDateOptions() == 1)
				{
					// Date option 1 copies the last entry's date, option 2 uses the current date;
					// both only fill an empty field.
					if (editBelegDatum.Value == null)
					{
						editBelegDatum.Value = hLastBuchung.Datum;
						OnLeaveBelegDate(this, System.EventArgs.Empty);
					}
				}

				if (GetContextDateOptions() == 2)
				{
					if (editBelegDatum.Value == null)
					{
						editBelegDatum.Value = DateTime.Now;
						OnLeaveBelegDate(this, System.EventArgs.Empty);
					}
				}

				// Prefilled values are not user edits, so the changed flag is cleared.
				AppContext.Context.CurrentBuchungChanged = false;
			}

			if (m_hCurrentBuchung.ID != -1)
			{
				AppContext.Context.CurrentBuchungChanged = false;
			}
		}

		/// <summary></summary>
		/// <returns></returns>
		protected virtual bool CheckForDuplicates()
		{
			// The check only runs when an account, a document number and at least one amount are
			// present; otherwise it passes.
			if (editKonto.Value != null && editBelegNumber.Text != null && editBelegNumber.Text.Length > 0)
			{
				if (editAbgang.Value != null || editBetragZugang.Value != null)
				{
					// The current ID (or -1 without an entry), the account, whether the amount
					// sits on the Zugang side, and the number are passed to the database; false
					// results only when a duplicate exists and the user answers No.
					if (AppContext.Context.DBContext.CheckDuplicateBelegNumber(AppContext.Context.CurrentBuchung != null
						                                                 ? AppContext.Context.CurrentBuchung.ID
						                                                 : -1, (int) editKonto.Value, editAbgang.Value == null,
					                                                 editBelegNumber.Text) &&
					    MessageBoxEx.Show(this, Global.RES("IDS_DUPLICATE_BELEG_NUMBER_FOUND"),
					                      Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
					    DialogResult.No)
					{
						return false;
					}
				}
			}

			return true;
		}


		/// <summary></summary>
		protected void LoadTemplates()
		{
			// Templates are read again from the database; only those of the type the form
			// currently yields enter the autocomplete list.
			m_hTemplatesList = AppContext.Context.DBContext.GetTemplates();

			AutoCompleteStringCollection hAutoCompleteCollection = new AutoCompleteStringCollection();

			foreach (Template hTemplate in m_hTemplatesList)
			{
				if (hTemplate.Type == GetBuchungsType())
				{
					// Each entry is the display name, " - " and the template postfix;
					// OnLeaveBuchungstext recognises chosen entries by that postfix.
					hAutoCompleteCollection.Add(hTemplate.DisplayName + " - " + Global.RES("IDS_TEMPLATE_POSTFIX"));
				}
			}

			editBuchungstext.AutoCompleteCustomSource = hAutoCompleteCollection;
		}

		/// <summary></summary>
		/// <param name="hTemplate"></param>
		protected void ApplyTemplate(Template hTemplate)
		{
			// A negative template amount goes to Abgang as a positive value, e.g. -50 clears
			// Zugang and sets Abgang to 50; each value goes through its leave handler so the
			// Buchung is updated at once.
			if (hTemplate.Amount != null)
			{
				// VORZEICHEN: Negative Vorlagenbeträge werden immer als Abgang im Konto erfasst
				if (hTemplate.Amount < 0)
				{
					editBetragZugang.Value = null;
					OnLeaveBetragZugang(this, System.EventArgs.Empty);
					editAbgang.Value = -hTemplate.Amount;
					OnLeaveAbgang(this, System.EventArgs.Empty);

				}
				else
				{
					editAbgang.Value = null;
					OnLeaveAbgang(this, System.EventArgs.Empty);
					editBetragZugang.Value = hTemplate.Amount;
					OnLeaveBetragZugang(this, System.EventArgs.Empty);
				}
			}

			// A template account replaces the current one and is validated and written by
			// OnLeaveKonto.
			if (hTemplate.Konto != null)
			{
				editKonto.Value = hTemplate.Konto;
				OnLeaveKonto(this, System.EventArgs.Empty);
			}
		    
			// A template text replaces the field; without one, a leftover autocomplete entry
			// ending in the postfix is cleared so it is not stored as booking text.
			if (hTemplate.Buchungstext != null && hTemplate.Buchungstext.Length > 0)
			{
				editBuchungstext.Text = hTemplate.Buchungstext;
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}
			else if (editBuchungstext.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
			{
				editBuchungstext.Text = "";
				OnLeaveBuchungstext(this, System.EventArgs.Empty);
			}

			// Text longer than the admin limit is cut, e.g. 40 characters with a limit of 30 keep
			// the first 30.
			if (editBuchungstext.Text.Length > AppContext.Context.AdminOptions.LengthBuchText)
			{
				editBuchungstext.Text = editBuchungstext.Text.Substring(0,
				                                                        AppContext.Context.AdminOptions.LengthBuchText);
			}

			// Focus moves to the first empty, non-skipped field in the order date, amount, number,
			// account, text; when all are filled it goes to the scan button.
			if (editBelegDatum.Value == null && !GetSkipDatum())
			{
				editBelegDatum.Focus();
			}
			else if (editAbgang.Value == null && editBetragZugang.Value == null && !GetSkipZugang() && !GetSkipAbgang())
			{
				editBetragZugang.Focus();
			}
			else if (String.IsNullOrEmpty(editBelegNumber.Text) && !GetSkipBelegNr())
			{
				editBelegNumber.Focus();
			}
			else if (editKonto.Value == null && !GetSkipKonto())
			{
				editKonto.Focus();
			}
			else if (String.IsNullOrEmpty(editBuchungstext.Text) && !GetSkipBuchungstext())
			{
				editBuchungstext.Focus();
			}
			else
			{
				buttonScan.Focus();
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnTemplates(Object sender, System.EventArgs e)
		{
			TemplateSelectionDialog form;
			// In search mode the typed text is handed to the dialog as a filter, and search mode
			// ends.
			if (editBuchungstext.SearchMode)
			{
				form = new TemplateSelectionDialog(GetBuchungsType(), editBuchungstext.Text);
				editBuchungstext.SearchMode = false;
			}
			else
			{
				form = new TemplateSelectionDialog(GetBuchungsType());
			}

			if (form.ShowDialog() == DialogResult.OK)
			{
				if (form.SelectedTemplate != null)
				{
					ApplyTemplate(form.SelectedTemplate);
				}
			}

			// The list is read again after the dialog closes, whatever its result.
			LoadTemplates();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnInputError(Object sender, InputErrorEventArg e)
		{
			// Only the document, date and amount errors move focus; other fields are ignored.
			switch (e.field)
			{
				case InputErrorEventArg.Field.Beleg:
					buttonScan.Focus();
					break;
				case InputErrorEventArg.Field.BelegDatum:
					editBelegDatum.Focus();
					break;
				case InputErrorEventArg.Field.Betrag:
					// An amount error lands on Abgang when it holds a value, otherwise on Zugang.
					if (editAbgang.Value == null)
					{
						editBetragZugang.Focus();
					}
					else
					{
						editAbgang.Focus();
					}
					break;
			}

			return;
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnEnterSearchModeText(Object sender, System.EventArgs e)
		{
			// Autocomplete is switched off while the text field is in search mode and restored
			// when it leaves.
			editBuchungstext.AutoCompleteMode = AutoCompleteMode.None;
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeavingSearchModeText(Object sender, System.EventArgs e)
		{
			editBuchungstext.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnEditKonto(Object sender, System.EventArgs e)
		{
			if (editKonto.Value == null) return;

			// The account number's type decides which editor opens; accounts that are neither
			// debitor nor kreditor open nothing.
			KontoType kontoType = ((int) editKonto.Value).GetKontoType();

			if (kontoType == KontoType.Debitor)
			{
				EditDebitorDialog dlg = new EditDebitorDialog((int) editKonto.Value);
				dlg.ShowDialog();
			}
			else if (kontoType == KontoType.Kreditor)
			{
				EditKreditorDialog dlg = new EditKreditorDialog((int) editKonto.Value);
				dlg.ShowDialog();
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMemoTypeChanged(Object sender, System.EventArgs e)
		{
			// The checked item decides the memo type (0 note, 1 warning, 2 tax warning); only a
			// real change of type acts.
			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			if (menuItemNotiz.Checked && hBuchung.MemoType != 0)
			{
				hBuchung.MemoType = 0;
			}
			else if (menuItemWarnung.Checked && hBuchung.MemoType != 1)
			{
				hBuchung.MemoType = 1;

				// Switching between the warning types swaps the memo prefix: the other prefix is
				// stripped and this one is added once, e.g. memo X becomes warning prefix + X, and
				// later tax prefix + X.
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

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnKeyDownMemo(Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return in an empty memo jumps to the scan button; in a non-empty memo it stays a
				// line break.
				if (editMemo.Text.Length == 0)
				{
					e.Handled = true;
					buttonScan.Focus();
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnEnter(Object sender, System.EventArgs e)
		{
			Control hControl = (Control) sender;

			// The focused field's tooltip becomes the status text; the leave handlers pop it
			// again.
			if (toolTip.GetToolTip(hControl) != "")
			{
				PushStatusText(toolTip.GetToolTip(hControl));
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnSearchKonto(Object sender, StringEventArg e)
		{
			// Account search exists only for AR and ER pools, against debitors for AR and
			// kreditors for ER.
			if (currentPoolType == PoolType.ARPool ||
			    currentPoolType == PoolType.ERPool)
			{
				KontoType hKontoType =
					(currentPoolType == PoolType.ARPool) ? KontoType.Debitor : KontoType.Kreditor;

				KontoSearchDialog form = new KontoSearchDialog(e.text, hKontoType);
				if (form.ShowDialog() == DialogResult.OK && form.SelectedKonto != -1)
				{
					// A confirmed selection other than -1 becomes the account; cancelling or no
					// selection empties the field.
					editKonto.Value = (int) form.SelectedKonto;
				}
				else
				{
					editKonto.Value = null;
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnSearchBuchungstext(Object sender, StringEventArg e)
		{
			buttonTemplates.PerformClick();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnBetragKeyUp(Object sender, KeyEventArgs e)
		{
			// Typing into one amount field locks the other, so an entry holds either Zugang or
			// Abgang.
			editAbgang.Enabled = editBetragZugang.Text.Length == 0;
			editBetragZugang.Enabled = editAbgang.Text.Length == 0;
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnCurrentDboxPoolChange(object sender, PoolEventArg e)
		{
			// Without a current pool the form treats itself as a plain DBox pool.
			if (AppContext.Context.CurrentPool != null)
			{
				currentPoolType = AppContext.Context.CurrentPool.PoolType;
			}
			else
			{
				currentPoolType = PoolType.DBox;
			}

			// Without a pool or in distributor mode every input and the scan, import, save and
			// delete buttons are disabled; otherwise all are enabled.
			if (AppContext.Context.CurrentPool == null || IsVerteilerMode)
			{
				editAbgang.Enabled = false;
				editBetragZugang.Enabled = false;
				editBelegNumber.Enabled = false;
				editBelegDatum.Enabled = false;
				editKonto.Enabled = false;
				comboKonto.Enabled = false;
				editBuchungstext.Enabled = false;
				editMemo.Enabled = false;
				radioRechnung.Enabled = false;
				radioGutschrift.Enabled = false;
				buttonScan.Enabled = false;
				buttonImport.Enabled = false;
				buttonSave.Enabled = false;
				buttonDelete.Enabled = false;
			}
			else
			{
				editAbgang.Enabled = true;
				editBetragZugang.Enabled = true;
				editBelegNumber.Enabled = true;
				editBelegDatum.Enabled = true;
				editKonto.Enabled = true;
				comboKonto.Enabled = true;
				editBuchungstext.Enabled = true;
				editMemo.Enabled = true;
				radioRechnung.Enabled = true;
				radioGutschrift.Enabled = true;
				buttonScan.Enabled = true;
				buttonImport.Enabled = true;
				buttonSave.Enabled = true;
				buttonDelete.Enabled = true;
			}

			// The layout is rebuilt only when there is a pool to lay out for.
			if (AppContext.Context.CurrentPool != null)
			{
				ChangeGUIToPoolType();
			}

		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnOpeningMenuBetrag(Object sender, CancelEventArgs e)
		{
			//LEFT: Feld_Auslassen
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;

			menuItemKommaautomatikBetrag.Checked = hEditor.ContextEnterAmountInCent;

			// Both amount fields share this menu, so SourceControl decides whether it shows the
			// Zugang or the Abgang skip flag.
			ContextMenuStrip hMenu = (ContextMenuStrip) sender;
			Control hControl = hMenu.SourceControl;
			if (hControl == editBetragZugang)
			{
				menuItemSkipBetrag.Checked = GetSkipZugang();
			}
			else
			{
				menuItemSkipBetrag.Checked = GetSkipAbgang();
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnOpeningMenuDatum(Object sender, CancelEventArgs e)
		{
			//Context
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			// The two date items reflect the date option, 1 or 2.
			menuItemUseDefaultDatum.Checked = (GetContextDateOptions() == 1);
			menuItemUseNowDatum.Checked = (GetContextDateOptions() == 2);

			//LEFT: Feld_Auslassen
			menuItemSkipDatum.Checked = GetSkipDatum();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnOpeningMenuBeleg(Object sender, CancelEventArgs e)
		{
			//LEFT: Context
			int hLeft = GetContextBelegNrOptions();
			menuItemCheckDuplicates.Checked = GetContextCheckDuplicates();

			//LEFT: Feld_Auslassen
			menuItemSkipBelegNr.Checked = GetSkipBelegNr();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnOpeningMenuKonto(Object sender, CancelEventArgs e)
		{
			// In layouts without a visible account field the menu opens without being updated.
			if (!editKonto.Visible) return;

			//Kontext
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			menuItemAlwaysInSearchModeKonto.Checked = hEditor.ContextAlwaysInSearchMode;

			// Editing is offered only for debitor and kreditor accounts.
			if (editKonto.Value != null)
			{
				KontoType hKontoType = ((int) editKonto.Value).GetKontoType();
				if (hKontoType == KontoType.Debitor ||
				    hKontoType == KontoType.Kreditor)
				{
					menuItemEditKonto.Visible = true;
					toolStripSeparatorKonto.Visible = true;
				}
				else
				{
					menuItemEditKonto.Visible = false;
					toolStripSeparatorKonto.Visible = false;
				}
			}
			else
			{
				menuItemEditKonto.Visible = false;
				toolStripSeparatorKonto.Visible = false;
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnOpeningMenuErlaeuterung(Object sender, CancelEventArgs e)
		{
			e.Cancel = false;
			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			// The three memo items mirror the entry's MemoType, one checked at most.
			menuItemNotiz.Checked = (hBuchung.MemoType == 0);
			menuItemWarnung.Checked = (hBuchung.MemoType == 1);
			menuItemSteuerwarnung.Checked = (hBuchung.MemoType == 2);

			//LEFT: Feld_Auslassen
			menuItemSkipErlaeuterung.Checked = GetSkipErlaeuterung();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnEnterAmountInCentChanged(Object sender, System.EventArgs e)
		{
			// Cent entry applies to both amount fields and is saved to the current Bearbeiter at
			// once.
			ToolStripMenuItem hItem = (ToolStripMenuItem) sender;
			editAbgang.EnteringCents = hItem.Checked;
			editBetragZugang.EnteringCents = hItem.Checked;

			//Bearbeiter speichern
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			hEditor.ContextEnterAmountInCent = hItem.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hEditor);
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnDateOptionsChanged(Object sender, System.EventArgs e)
		{
			// Selecting default-date stores option 1 and copies the last own date; selecting now
			// stores 2 and enters the current date; otherwise 0 is stored.
			if (menuItemUseDefaultDatum.Checked && GetContextDateOptions() != 1)
			{
				SetContextDateOptions(1);
				editBelegDatum.WantsDefault = true;
				Buchung hLastBuchung = GetMyLastBuchung();
				if (hLastBuchung != null)
				{
					editBelegDatum.Value = hLastBuchung.Datum;
					OnLeaveBelegDate(editBelegDatum, System.EventArgs.Empty);
				}
			}
			else if (menuItemUseNowDatum.Checked && GetContextDateOptions() != 2)
			{
				SetContextDateOptions(2);
				editBelegDatum.WantsDefault = false;
				editBelegDatum.Value = DateTime.Now;
				OnLeaveBelegDate(editBelegDatum, System.EventArgs.Empty);
			}
			else
			{
				SetContextDateOptions(0);
				editBelegDatum.WantsDefault = false;
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnAlwaysInSearchModeChanged(Object sender, System.EventArgs e)
		{
			//Bearbeiter speichern
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;

			if (menuItemAlwaysInSearchModeKonto.Checked)
			{
				hEditor.ContextAlwaysInSearchMode = true;
				editKonto.AlwaysInSearchMode = true;

				// Search mode is switched on only if the account field actually received focus.
				if (editKonto.Focus())
				{
					editKonto.SearchMode = true;
				}
			}
			else
			{
				editKonto.AlwaysInSearchMode = false;
				hEditor.ContextAlwaysInSearchMode = false;
			}

			AppContext.Context.DBContext.SaveBearbeiter(hEditor);
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnFeldUeberspringenChanged(Object sender, System.EventArgs e)
		{
			// Every skip item shares this handler; the field comes from the menu's SourceControl,
			// loses or regains its tab stop at once, and the matching setter stores the choice.
			ToolStripMenuItem hItem = (ToolStripMenuItem) sender;
			ContextMenuStrip hMenu = (ContextMenuStrip) ((ToolStripDropDown) hItem.Owner);
			Control hOwner = hMenu.SourceControl;

			hOwner.TabStop = !hItem.Checked;

			if (hOwner == editBetragZugang)
			{
				SetSkipZugang(hItem.Checked);
			}

			if (hOwner == editAbgang)
			{
				SetSkipAbgang(hItem.Checked);
			}
			else if (hOwner == editBelegDatum)
			{
				SetSkipDatum(hItem.Checked);
			}
			else if (hOwner == editBelegNumber)
			{
				SetSkipBelegNr(hItem.Checked);
			}
			else if (hOwner == editKonto)
			{
				SetSkipKonto(hItem.Checked);
			}
			else if (hOwner == editBuchungstext)
			{
				SetSkipBuchungstext(hItem.Checked);
			}
			else if (hOwner == editMemo)
			{
				SetSkipErlaeuterung(hItem.Checked);
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnCheckDuplicatesChanged(Object sender, System.EventArgs e)
		{
			// The new setting is stored and a check is run immediately on the current values.
			SetContextCheckDuplicates(menuItemCheckDuplicates.Checked);
			CheckForDuplicates();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnOpeningMenuBuchText(Object sender, CancelEventArgs e)
		{
			//Bearbeiter-Kontext
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			// The two items mirror the Bearbeiter's booking-text options.
			menuItemPerskontoName.Checked = hEditor.ContextBuchTextName;
			menuItemFileNameImport.Checked = hEditor.ContextBuchTextImportFile;

			//LEFT: Feld_Auslassen
			menuItemSkipBuchungstext.Checked = GetSkipBuchungstext();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnBuchTextPersName(Object sender, System.EventArgs e)
		{
			//LEFT: Kontext_BuchText (Hole Namen aus Personenkonto)
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			hEditor.ContextBuchTextName = menuItemPerskontoName.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hEditor);

			// With the option on, an empty text is filled with the account holder's DisplayName,
			// looked up as debitor first, then as kreditor; an unknown account leaves it empty.
			if (hEditor.ContextBuchTextName)
			{
				if (editKonto.Value != null && String.IsNullOrEmpty(editBuchungstext.Text))
				{
					PersonenKonto hKonto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKonto.Value));
					if (hKonto == null)
					{
						hKonto = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKonto.Value));
					}

					if (hKonto == null)
					{
						return;
					}

					editBuchungstext.Text = hKonto.DisplayName;
					OnLeaveBuchungstext(this, System.EventArgs.Empty);
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnBuchTextImportFile(Object sender, System.EventArgs e)
		{
			//LEFT: Kontext_BuchText (Importierte Dateinamen)
			Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
			hEditor.ContextBuchTextImportFile = menuItemFileNameImport.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(hEditor);

			if (hEditor.ContextBuchTextImportFile)
			{
				if (String.IsNullOrEmpty(editBuchungstext.Text))
				{
					// With the option on, an empty text receives the names of the files imported
					// last.
					editBuchungstext.Text = m_strImportedFileNames;
					OnLeaveBuchungstext(this, System.EventArgs.Empty);
				}
			}
		}

		/// <summary></summary>
		protected virtual void LeaveBetragZugang()
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			// In a bank pool only position-0 lines are written: all of them for a normal entry,
			// only Soll lines for a split. A Haben line loses its account, a Soll line gets the
			// bank account.
			if (currentPoolType == PoolType.BankPool)
			{
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					if ((!hBuchung.IstSplit || !hBewegung.IstHabenNichtSoll))
					{
						// A line counts as changed unless both values are null or both hold the
						// same decimal, e.g. 12.50 against 12.50 writes nothing, while 12.50
						// against an empty field writes null.
						if (hBewegung.Position == 0 &&
						    !(hBewegung.Betrag == null && editBetragZugang.Value == null) &&
						    !(hBewegung.Betrag != null && editBetragZugang.Value != null &&
						      Convert.ToDecimal(hBewegung.Betrag) == Convert.ToDecimal(editBetragZugang.Value)))
						{
							hBewegung.Betrag = editBetragZugang.Value;
							if (hBewegung.IstHabenNichtSoll)
							{
								hBewegung.Konto = null;
							}
							else
							{
								hBewegung.Konto = editKonto.Value;
							}
							AppContext.Context.CurrentBuchungChanged = true;
						}
					}
				}
			}
			else
			{
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					// Outside bank pools every line gets the amount, whatever its position.
					if (!(hBewegung.Betrag == null && editBetragZugang.Value == null) &&
					    !(hBewegung.Betrag != null && editBetragZugang.Value != null &&
					      Convert.ToDecimal(hBewegung.Betrag) == Convert.ToDecimal(editBetragZugang.Value)))
					{
						hBewegung.Betrag = editBetragZugang.Value;
						AppContext.Context.CurrentBuchungChanged = true;
					}
				}
			}
		}

		/// <summary></summary>
		protected override void SetDragDropKto()
		{
			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				// Position-0 Soll lines take the account from the account field.
				if (hBewegung.Position == 0 && !hBewegung.IstHabenNichtSoll)
				{
					hBewegung.Konto = editKonto.Value;
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveBetragZugang(Object sender, System.EventArgs e)
		{
			LeaveBetragZugang();
		}

		/// <summary></summary>
		protected virtual void LeaveAbgang()
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				// Mirror of the Zugang case for all pool types: Abgang belongs on the Haben side,
				// so a position-0 Haben line gets the account and a Soll line loses it.
				if (hBewegung.Position == 0 &&
				    !(hBewegung.Betrag == null && editAbgang.Value == null) &&
				    !(hBewegung.Betrag != null && editAbgang.Value != null &&
				      Convert.ToDecimal(hBewegung.Betrag) == Convert.ToDecimal(editAbgang.Value)))
				{
					hBewegung.Betrag = editAbgang.Value;
					if (!hBewegung.IstHabenNichtSoll)
					{
						hBewegung.Konto = null;
					}
					else
					{
						hBewegung.Konto = editKonto.Value;
					}
					AppContext.Context.CurrentBuchungChanged = true;
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveAbgang(Object sender, System.EventArgs e)
		{
			LeaveAbgang();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveBelegNummer(Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// Null and empty text count as equal, so an entry with no number and an empty field
			// stays unchanged.
			if (hBuchung.BelegNummer != editBelegNumber.Text.ToString())
			{
				if (hBuchung.BelegNummer != null || editBelegNumber.Text.ToString() != "")
				{
					hBuchung.BelegNummer = editBelegNumber.Text.ToString();
					AppContext.Context.CurrentBuchungChanged = true;
				}
			}
		}

		/// <summary></summary>
		protected virtual void LeaveBelegDate()
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			// A disabled date field is never written back.
			if (!editBelegDatum.Enabled) return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// The date counts as changed when exactly one side is null or both differ.
			if (hBuchung.Datum == null && editBelegDatum.Value != null ||
			    hBuchung.Datum != null && editBelegDatum.Value == null ||
			    (hBuchung.Datum != null && editBelegDatum.Value != null &&
			     hBuchung.Datum.Value.CompareTo(editBelegDatum.Value) != 0))
			{
				//LEFT: Kontext_Periode
				Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
				// Monat holds year times 100 plus month. Option 2 warns only for dates after the
				// period's month, option 1 for any other month: a date one month after the period
				// warns under both, one month before only under 1.
				if (editBelegDatum.Value != null && hEditor.ContextPeriodeOptions > 0)
				{
					int hPeriodYear = AppContext.Context.CurrentPool.Monat/100;
					int hPeriodMonth = AppContext.Context.CurrentPool.Monat%100;
					int hDateYear = editBelegDatum.Value.Value.Year;
					int hDateMonth = editBelegDatum.Value.Value.Month;

					if ((hEditor.ContextPeriodeOptions == 2 && (hDateYear > hPeriodYear || (hDateYear == hPeriodYear && hDateMonth > hPeriodMonth)))
					    || (hEditor.ContextPeriodeOptions == 1 && (hDateYear != hPeriodYear || hDateMonth != hPeriodMonth)))
					{
						// Answering No refocuses the field and keeps the entry's old date.
						if (MessageBoxEx.Show(this, Global.RES("IDS_DATE_NOT_IN_PERIODE"), Global.RES("IDS_INPUT_WARNING"),
						                      MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
						{
							editBelegDatum.Focus();
							return;
						}
					}
				}

				hBuchung.Datum = editBelegDatum.Value;
				// The due date is set to the document date as well.
				hBuchung.Faellig = editBelegDatum.Value;
				AppContext.Context.CurrentBuchungChanged = true;
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveBelegDate(Object sender, System.EventArgs e)
		{
			LeaveBelegDate();
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveKonto(Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			//isBankBuchung
			if (currentPoolType == PoolType.BankPool)
			{
				//Konto bei Split auswählen...
				Buchung hBuchung = AppContext.Context.CurrentBuchung;

				// Bank pool: with Abgang set, Haben lines get the bank account and Soll lines lose
				// theirs; with no Abgang it is the other way round. Only position-0 lines are
				// touched.
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					if (hBewegung.Position == 0)
					{
						if (editAbgang.Value != null)
						{
							if (hBewegung.IstHabenNichtSoll)
							{
								if (hBewegung.Konto == null ||
								    Convert.ToInt32(hBewegung.Konto) != editKonto.Value)
								{
									hBewegung.Konto = editKonto.Value;
									AppContext.Context.CurrentBuchungChanged = true;
								}
							}
							else
							{
								hBewegung.Konto = null;
								AppContext.Context.CurrentBuchungChanged = true;
							}
						}
						else
						{
							if (!hBewegung.IstHabenNichtSoll)
							{
								if (hBewegung.Konto == null ||
								    Convert.ToInt32(hBewegung.Konto) != editKonto.Value)
								{
									hBewegung.Konto = editKonto.Value;
									AppContext.Context.CurrentBuchungChanged = true;
								}
							}
							else
							{
								hBewegung.Konto = null;
								AppContext.Context.CurrentBuchungChanged = true;
							}
						}
					}
				}
			}
			else
			{
				if (editKonto.Value != null)
				{
					// The account must exist as a personal account of the pool's kind; otherwise
					// an error is shown and the field is emptied.
					PersonenKonto hKonto = GetPersonenKonto(Convert.ToInt32(editKonto.Value));

					if (hKonto == null)
					{
						MessageBoxEx.Show(this, GetErrorStringNoPersKonto(), Global.RES("IDS_INPUT_ERROR"),
						                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						editKonto.Focus();
						editKonto.Value = null;
						return;
					}

					try
					{
						string hString = hKonto.Name1;
						hString += hKonto.Name2.Length > 0 ? ("\n" + hKonto.Name2) : "";
						hString += hKonto.Strasse.Length > 0 ? ("\n" + hKonto.Strasse) : "";
						hString += hKonto.Ort.Length > 0 ? ("\n" + hKonto.PLZ + " " + hKonto.Ort) : "";
						toolTipKonto.SetToolTip(editKonto, hString);
						// The balloon is reset with empty text, then shown with the address near
						// the field's lower-right corner for 5000 ms.
						toolTipKonto.Show(string.Empty, editKonto, 0);
						toolTipKonto.Show(hString, editKonto, editKonto.Width - 8, editKonto.Height - 8, 5000);
						Bearbeiter hEditor = AppContext.Context.CurrentBearbeiter;
						// With the name option on, the booking text follows the chosen account.
						if (hEditor.ContextBuchTextName)
						{
							editBuchungstext.Text = hKonto.DisplayName;
							OnLeaveBuchungstext(this, System.EventArgs.Empty);
						}
					}
					catch (System.NullReferenceException)
					{
					}
				}

				//Konto bei Split auswählen...
				Buchung hBuchung = AppContext.Context.CurrentBuchung;
				// The position-0 line on the personal-account side takes the account, the
				// opposite-side line is cleared.
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					if (hBewegung.Position == 0)
					{
						if (hBewegung.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll())
						{
							if ((hBewegung.Konto == null && editKonto.Value != null) ||
							    (hBewegung.Konto != null && editKonto.Value == null) ||
							    (hBewegung.Konto != null && editKonto.Value != null) &&
							    Convert.ToInt32(hBewegung.Konto) != Convert.ToInt32(editKonto.Value))
							{
								hBewegung.Konto = editKonto.Value;
								AppContext.Context.CurrentBuchungChanged = true;
							}
						}
						else
						{
							hBewegung.Konto = null;
							AppContext.Context.CurrentBuchungChanged = true;
						}
					}
				}
			}
		}

		/// <summary></summary>
		/// <param name="iKonto"></param>
		/// <returns></returns>
		private PersonenKonto GetPersonenKonto(int iKonto)
		{
			// ER pools look up kreditors, AR pools debitors; other pools yield null.
			if (currentPoolType == PoolType.ERPool)
			{
				return AppContext.Context.DBContext.GetKreditor(iKonto);
			}
			if (currentPoolType == PoolType.ARPool)
			{
				return AppContext.Context.DBContext.GetDebitor(iKonto);
			}
			return null;
		}

		/// <summary></summary>
		/// <returns></returns>
		private String GetErrorStringNoPersKonto()
		{
			if (currentPoolType == PoolType.ERPool)
			{
				return Global.RES("IDS_NO_KREDITOR");
			}
			if (currentPoolType == PoolType.ARPool)
			{
				return Global.RES("IDS_NO_DEBITOR");
			}
			return "";
		}

		/// <summary></summary>
		/// <returns></returns>
		private bool GetPersKontoIstHabenNichtSoll()
		{
			// GutschriftAnKunde and RechnungVonLieferant put the personal account on the Haben
			// side, all other types on Soll. It reads the stored type, so SetBuchungsType must run
			// before it for the radio to count.
			bool bPerhabenNichtSoll = false;
			switch (AppContext.Context.CurrentBuchung.Type)
			{
				case BuchungsType.GutschriftAnKunde:
					bPerhabenNichtSoll = true;
					break;
				case BuchungsType.RechnungVonLieferant:
					bPerhabenNichtSoll = true;
					break;
				default:
					bPerhabenNichtSoll = false;
					break;
			}
			return bPerhabenNichtSoll;
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveBuchungstext(Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			// An accepted autocomplete entry is recognised by its postfix and applied as a
			// template instead of being stored as text.
			if (editBuchungstext.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
			{
				foreach (Template hTemplate in m_hTemplatesList)
				{
					// The postfix and the three-character " - " separator are stripped, so "Miete
					// - " plus postfix leaves "Miete", compared case-insensitively with each
					// template name of the current type.
					string hText = editBuchungstext.Text.Substring(0,
					                                               editBuchungstext.Text.Length -
					                                               Global.RES("IDS_TEMPLATE_POSTFIX").Length - 3);
					if (String.Compare(hTemplate.Name, hText, true) == 0 && hTemplate.Type == GetBuchungsType())
					{
						ApplyTemplate(hTemplate);
						return;
					}
				}
			}

			Buchung hBuchung = AppContext.Context.CurrentBuchung;

			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				if (hBewegung.Position == 0)
				{
					// The text goes to every position-0 line; null and empty count as equal.
					if (hBewegung.Buchungstext != editBuchungstext.Text)
					{
						if (hBewegung.Buchungstext != null || editBuchungstext.Text != "")
						{
							hBewegung.Buchungstext = editBuchungstext.Text;
							AppContext.Context.CurrentBuchungChanged = true;
						}
					}
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnLeaveMemo(Object sender, System.EventArgs e)
		{
			PopStatusText();

			if (AppContext.Context.CurrentBuchung == null)
				return;

			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			// Null and empty memo count as equal, so no change is flagged for an empty field.
			if (hBuchung.Memo != editMemo.Text.ToString())
			{
				if (hBuchung.Memo != null || editMemo.Text.ToString() != "")
				{
					hBuchung.Memo = editMemo.Text.ToString();
					AppContext.Context.CurrentBuchungChanged = true;
				}
			}
		}

		/// <summary>0=Kein Haken, 1= Letzten Inhalt übernehmen, 2= Belegnummer hochzählen, 3= Belegnummer runterzählen;</summary>
		protected virtual int GetContextBelegNrOptions()
		{
			return 0;
		}

		/// <summary></summary>
		protected virtual int GetContextKontoOptions()
		{
			// Account prefill option; ReloadCurrentBuchung copies the last own entry's account
			// only for 1, and the constructor wants a default for any value above 0.
			return 0;
		}

		/// <summary></summary>
		protected virtual int GetContextAmountOptions()
		{
			// Amount prefill option; 1 makes the amount fields want defaults and copies the last
			// own amount.
			return 0;
		}

		/// <summary>0=Kein Haken, 1= Letzten Inhalt übernehmen, 2= Heute nehmen;</summary>
		protected virtual int GetContextDateOptions()
		{
			return 0;
		}

		/// <summary></summary>
		protected virtual bool GetContextCheckDuplicates()
		{
			// Duplicate checking is on by default, so Save checks unless overridden.
			return true;
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetContextKontoOptions(int value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetContextDateOptions(int value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetContextAmountOptions(int value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetContextBelegNrOptions(int value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetContextCheckDuplicates(bool value)
		{
		}

		/// <summary></summary>
		protected virtual bool GetSkipZugang()
		{
			// The skip getters return false, keeping every field in the tab order; their setters
			// below store nothing.
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipAbgang()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipDatum()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipBelegNr()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipKonto()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipSteuerProzent()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipSteuer()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipBuchungstext()
		{
			return false;
		}

		/// <summary></summary>
		protected virtual bool GetSkipErlaeuterung()
		{
			return false;
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipZugang(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipAbgang(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipDatum(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipBelegNr(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipKonto(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipSteuerProzent(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipSteuer(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipBuchungstext(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="value"></param>
		protected virtual void SetSkipErlaeuterung(bool value)
		{
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRadioChange(Object sender, System.EventArgs e)
		{
			// Nothing happens without an account; otherwise the type is synced and the account
			// moves to the side the new type requires. Being wired to Rechnung's CheckedChanged,
			// it runs on both checking and unchecking, so choosing Gutschrift also triggers it.
			if (editKonto.Value != null)
			{
				SetBuchungsType();

				Buchung hBuchung = AppContext.Context.CurrentBuchung;
				foreach (Bewegung hBewegung in hBuchung.Bewegungen)
				{
					if (hBewegung.Position == 0)
					{
						if (hBewegung.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll())
						{
							if ((hBewegung.Konto == null && editKonto.Value != null) ||
							    (hBewegung.Konto != null && editKonto.Value == null) ||
							    (hBewegung.Konto != null && editKonto.Value != null) &&
							    Convert.ToInt32(hBewegung.Konto) != Convert.ToInt32(editKonto.Value))
							{
								hBewegung.Konto = editKonto.Value;
								AppContext.Context.CurrentBuchungChanged = true;
							}
						}
						else
						{
							hBewegung.Konto = null;
							AppContext.Context.CurrentBuchungChanged = true;
						}
					}
				}
			}
		}

		/// <summary></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonStapelScan_Click(Object sender, System.EventArgs e)
		{
			// The batch button switches to OCR acquisition and reports it in the status text
			// before the DBox scan dialog opens.
			if (!AppContext.Context.Options.OCRAcquisition)
			{
				AppContext.Context.Options.OCRAcquisition = true;
				AppContext.Context.UpdateOCRStatusText(AppContext.OCRErfassung.IsRunning(), "Stapelscan");
			}

			ScanDialog form = new ScanDialog(ScanType.BelegScan, true, GetBuchungsType());
			form.IsDBoxMode = true;
            form.ShowDialog();
            // After the dialog, subscribers refresh the pool's OCR view and the box content.
            BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxPoolOCR, this, AppContext.Context.CurrentPool.ID);
		    BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxContent, this, System.EventArgs.Empty);
		}

		/// <summary></summary>
		protected override void Scan()
		{
			// Single scan turns OCR acquisition off and reports it.
			if (AppContext.Context.Options.OCRAcquisition)
			{
				AppContext.Context.Options.OCRAcquisition = false;
				AppContext.Context.UpdateOCRStatusText(AppContext.OCRErfassung.IsRunning(), "Einzelscan");
			}

			if (AppContext.Context.Options.OCRAcquisition)
			{
				ScanDialog form = new ScanDialog(ScanType.BelegScan, true, GetBuchungsType());
				form.IsDBoxMode = true;
                form.ShowDialog();
                BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxPoolOCR, this, AppContext.Context.CurrentPool.ID);
			    BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxContent, this, System.EventArgs.Empty);                
            }
			else
			{
				ScanDialog form = new ScanDialog(ScanType.BelegScan);
				// A confirmed single scan moves focus to save and, outside bank pools, saves the
				// entry.
				if (form.ShowDialog() == DialogResult.OK)
				{
					buttonSave.Focus();
					if (currentPoolType != PoolType.BankPool)
					{
						buttonSave.PerformClick();
					}
				}
			}
		}

		/// <summary></summary>
		protected override void Import()
		{
			// With OCR acquisition on and a non-bank pool, files are imported as a batch of new
			// entries; otherwise they attach to the current entry.
			if (AppContext.Context.Options.OCRAcquisition && currentPoolType != PoolType.BankPool)
			{
				ImportStapel();
				BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxPoolOCR, this, AppContext.Context.CurrentPool.ID);
			    BasisUtilCol.InvokeEventHandler(AppContext.Context.UpdateDboxContent, this, System.EventArgs.Empty);
            }
			else
			{
				DialogResult hResult;
				// The file dialog reopens after the too-many-files error until it returns
				// normally.
				while (true)
				{
					try
					{
						hResult = importFileDialog.ShowDialog();
						break;
					}
					catch (InvalidOperationException)
					{
						MessageBoxEx.Show(Global.RES("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES"),
						                  Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
					}
				}

				if (hResult == DialogResult.OK)
				{
					m_strImportedFileNames = "";

					// Setting 1 always deletes the imported files, 2 asks first and lets Cancel
					// abort the import.
					bool bDeleteImportFiles = (AppContext.Context.Options.ImportBelegSettings == 1);

					if (AppContext.Context.Options.ImportBelegSettings == 2)
					{
						DialogResult hDeleteResult = MessageBoxEx.Show(
							Global.RES("IDS_DELETE_IMPORT_FILE_QUESTION"), Global.RES("IDS_QUESTION"),
							MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (hDeleteResult == DialogResult.Cancel)
						{
							return;
						}
						if (hDeleteResult == DialogResult.Yes)
						{
							bDeleteImportFiles = true;
						}
					}

					ImportBelegFiles(importFileDialog.FileNames, bDeleteImportFiles);

					// Outside bank pools the entry is saved right after importing.
					if (currentPoolType != PoolType.BankPool)
					{
						buttonSave.PerformClick();
					}
				}
			}
		}

		/// <summary></summary>
		protected override void ImportStapel()
		{
			// The delete question is asked before the file dialog, so Cancel ends the batch before
			// any file is chosen.
			bool bDeleteImportFiles = (AppContext.Context.Options.ImportBelegSettings == 1);

			if (AppContext.Context.Options.ImportBelegSettings == 2)
			{
				DialogResult hDeleteResult = MessageBoxEx.Show(
					Global.RES("IDS_DELETE_IMPORT_FILE_QUESTION"), Global.RES("IDS_QUESTION"),
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (hDeleteResult == DialogResult.Cancel)
				{
					return;
				}
				if (hDeleteResult == DialogResult.Yes)
				{
					bDeleteImportFiles = true;
				}
			}

			DialogResult hResult;
			while (true)
			{
				try
				{
					hResult = importFileDialog.ShowDialog();
					break;
				}
				catch (InvalidOperationException)
				{
					MessageBoxEx.Show(Global.RES("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES"),
					                  Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				}
			}

			if (hResult == DialogResult.OK)
			{
				// The first set goes into the last open entry.
				Buchung hBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				string[] hFiles = importFileDialog.FileNames;

				ProgressDialog hProgDlg = new ProgressDialog();
				hProgDlg.Task = Global.RES("IDS_IMPORTING_BELEGE");
				// Progress counts two phases per file, or three with deletion: 4 files with
				// deletion give a maximum of 12.
				hProgDlg.TaskProgressMaximum = hFiles.Length * (bDeleteImportFiles ? 3 : 2);
				hProgDlg.SubTaskProgressMaximum = hFiles.Length;
				hProgDlg.Show(this);

				int i = 0;
				Dictionary<string, LinkedList<string>> hFileSets = new Dictionary<string, LinkedList<string>>();
				foreach (string hFile in hFiles)
				{
					hProgDlg.SubTask = hFile;
					hProgDlg.TaskProgress = i;
					hProgDlg.SubTaskProgress = i++;
					Application.DoEvents();

					if (File.Exists(hFile) && AppContext.Context.IsFileImportAllowed(hFile))
					{
						string hFileWithoutExtAndDat = BasisUtilCol.GetFileNameWithoutExtenstionAndDAT(hFile);

						//check for sets
						int hSetIndex;
						// A file belongs to a set when its base name ends in "-" plus two digits:
						// "Beleg-02" joins set "&Beleg" with index 2. Set keys carry a leading
						// "&"; single files are keyed by their path.
						if (hFileWithoutExtAndDat.Length > 3 &&
						    hFileWithoutExtAndDat.Substring(hFileWithoutExtAndDat.Length - 3, 1) == "-" &&
						    int.TryParse(hFileWithoutExtAndDat.Substring(hFileWithoutExtAndDat.Length - 2), out hSetIndex))
						{
							string hSetName = "&" + hFileWithoutExtAndDat.Substring(0, hFileWithoutExtAndDat.Length - 3);

							if (hFileSets.ContainsKey(hSetName))
							{
								// Each set list stays ordered by index: a file goes before the
								// first entry with a higher index, else at the end, so -03, -01,
								// -02 end up as -01, -02, -03.
								LinkedListNode<string> hCurr = hFileSets[hSetName].First;
								bool bInserted = false;
								while (hCurr != null)
								{
									string hCurrFile = hCurr.Value;
									string hCurrFileWithoutExtAndDat =
										BasisUtilCol.GetFileNameWithoutExtenstionAndDAT(hCurrFile);
									if (Convert.ToInt32(hCurrFileWithoutExtAndDat.Substring(hCurrFileWithoutExtAndDat.Length - 2)) >
									    hSetIndex)
									{
										hFileSets[hSetName].AddBefore(hCurr, hFile);
										bInserted = true;
										break;
									}
									hCurr = hCurr.Next;
								}

								if (!bInserted)
								{
									hFileSets[hSetName].AddLast(hFile);
								}
							}
							else
							{
								LinkedList<string> hList = new LinkedList<string>();
								hList.AddLast(hFile);
								hFileSets.Add(hSetName, hList);
							}
						}
						else
						{
							LinkedList<string> hList = new LinkedList<string>();
							hList.AddLast(hFile);
							hFileSets.Add(hFile, hList);
						}
					}
				}

				hProgDlg.Task = Global.RES("IDS_CREATE_ERFASSUNGEN");
				i = 0;
				// Each set becomes one entry: all its files are attached, and a failed attach
				// closes the progress and stops the whole import.
				foreach (KeyValuePair<string, LinkedList<string>> hSet in hFileSets)
				{
					foreach (string hFile in hSet.Value)
					{
						hProgDlg.SubTask = hFile;
						hProgDlg.TaskProgress = hFiles.Length + i;
						hProgDlg.SubTaskProgress = i++;
						Application.DoEvents();

						if (!hBuchung.AddNewBelegFile(hFile))
						{
							hProgDlg.Close();
							return;
						}

						// The entry carries the name of the first file of its set.
						if (hFile == hSet.Value.First.Value)
						{
							hBuchung.Buchungstext = BasisUtilCol.GetFileNameWithoutExtenstionAndDAT(hFile);
						}
					}

					// The set's entry takes the type the form currently yields.
					hBuchung.Type = GetBuchungsType();

					if (hBuchung == AppContext.Context.CurrentBuchung)
					{
						AppContext.Context.CurrentBuchungChanged = true;
					}

					// New entries sort after every open one, as in Save.
					if (hBuchung.ID == -1)
					{
						hBuchung.SortID = AppContext.Context.OpenBuchungen.Select(b => b.SortID).DefaultIfEmpty(0).Max() + 1;
					}

					// After saving, the next set goes into whatever entry is then last in
					// OpenBuchungen.
					AppContext.Context.SaveBuchung(hBuchung, false);
					hBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				}


				if (bDeleteImportFiles)
				{
					hProgDlg.Task = Global.RES("IDS_DELETING_FILES");
					i = 0;
					try
					{
						// Deletion goes through SHFileOperation; pFrom needs the double null
						// terminator that ends the shell's file list.
						NativeMethods.SHFILEOPSTRUCT hFileOp = new NativeMethods.SHFILEOPSTRUCT();
						hFileOp.wFunc = FO_DELETE;
						hFileOp.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;

						foreach (string hFile in hFiles)
						{
							hProgDlg.SubTask = hFile;
							// The deletion phase continues the progress after the first two
							// phases, at twice the file count.
							hProgDlg.TaskProgress = hFiles.Length * 2 + i;
							hProgDlg.SubTaskProgress = i++;
							Application.DoEvents();

							// Only files that were grouped, that is existing and allowed for
							// import, are deleted.
							if (!hFileSets.Values.Any(s => s.Contains(hFile)))
							{
								continue;
							}

							hFileOp.pFrom = hFile + "\0\0";
							NativeMethods.SHFileOperation(ref hFileOp);
						}
					}
					catch (Exception e)
					{
						MessageBoxEx.Show(Global.RES("IDS_DELETION_OF_FILE_FAILED") + e.Message, Global.RES("IDS_ERROR"),
						                  MessageBoxIcon.Error);
					}
				}

				hProgDlg.Close();
			}
		}

		private void DBoxBuchungsForm_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary></summary>
		public void ImportGivenFiles(List<string> filesToImport )
		{
			// Files passed in here are always deleted after import, without asking.
			bool bDeleteImportFiles = true;

			// An empty list does nothing, not even the progress dialog.
			if(filesToImport.Count>0)
			{
				Buchung hBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				List<string> hFiles = filesToImport;

				ProgressDialog hProgDlg = new ProgressDialog();
				hProgDlg.Task = Global.RES("IDS_IMPORTING_BELEGE");
				hProgDlg.TaskProgressMaximum = hFiles.Count * (bDeleteImportFiles ? 3 : 2);
				hProgDlg.SubTaskProgressMaximum = hFiles.Count;
				hProgDlg.Show(this);

				int i = 0;
				Dictionary<string, LinkedList<string>> hFileSets = new Dictionary<string, LinkedList<string>>();
				foreach (string hFile in hFiles)
				{
					hProgDlg.SubTask = hFile;
					hProgDlg.TaskProgress = i;
					hProgDlg.SubTaskProgress = i++;
					Application.DoEvents();

					if (File.Exists(hFile) && AppContext.Context.IsFileImportAllowed(hFile))
					{
						string hFileWithoutExtAndDat = BasisUtilCol.GetFileNameWithoutExtenstionAndDAT(hFile);

						//check for sets
						int hSetIndex;
						if (hFileWithoutExtAndDat.Length > 3 &&
						    hFileWithoutExtAndDat.Substring(hFileWithoutExtAndDat.Length - 3, 1) == "-" &&
						    int.TryParse(hFileWithoutExtAndDat.Substring(hFileWithoutExtAndDat.Length - 2), out hSetIndex))
						{
							string hSetName = "&" + hFileWithoutExtAndDat.Substring(0, hFileWithoutExtAndDat.Length - 3);

							if (hFileSets.ContainsKey(hSetName))
							{
								LinkedListNode<string> hCurr = hFileSets[hSetName].First;
								bool bInserted = false;
								while (hCurr != null)
								{
									string hCurrFile = hCurr.Value;
									string hCurrFileWithoutExtAndDat =
										BasisUtilCol.GetFileNameWithoutExtenstionAndDAT(hCurrFile);
									if (Convert.ToInt32(hCurrFileWithoutExtAndDat.Substring(hCurrFileWithoutExtAndDat.Length - 2)) >
									    hSetIndex)
									{
										hFileSets[hSetName].AddBefore(hCurr, hFile);
										bInserted = true;
										break;
									}
									hCurr = hCurr.Next;
								}

								if (!bInserted)
								{
									hFileSets[hSetName].AddLast(hFile);
								}
							}
							else
							{
								LinkedList<string> hList = new LinkedList<string>();
								hList.AddLast(hFile);
								hFileSets.Add(hSetName, hList);
							}
						}
						else
						{
							LinkedList<string> hList = new LinkedList<string>();
							hList.AddLast(hFile);
							hFileSets.Add(hFile, hList);
						}
					}
				}

				hProgDlg.Task = Global.RES("IDS_CREATE_ERFASSUNGEN");
				i = 0;
				foreach (KeyValuePair<string, LinkedList<string>> hSet in hFileSets)
				{
					foreach (string hFile in hSet.Value)
					{
						hProgDlg.SubTask = hFile;
                        hProgDlg.TaskProgress = hFiles.Count + i;
						hProgDlg.SubTaskProgress = i++;
						Application.DoEvents();

						if (!hBuchung.AddNewBelegFile(hFile))
						{
							hProgDlg.Close();
							return;
						}

						// The text is overwritten for every file, so each entry ends up named
						// after the last file of its set.
						hBuchung.Buchungstext = BasisUtilCol.GetFileNameWithoutExtenstionAndDAT(hFile);
					}

					hBuchung.Type = GetBuchungsType();

					if (hBuchung == AppContext.Context.CurrentBuchung)
					{
						AppContext.Context.CurrentBuchungChanged = true;
					}

					// Each set is saved and the next one goes into the then-last open entry, as in
					// ImportStapel.
					AppContext.Context.SaveBuchung(hBuchung, false);
					hBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				}

				if (bDeleteImportFiles)
				{
					hProgDlg.Task = Global.RES("IDS_DELETING_FILES");
					i = 0;
					try
					{
						NativeMethods.SHFILEOPSTRUCT hFileOp = new NativeMethods.SHFILEOPSTRUCT();
						hFileOp.wFunc = FO_DELETE;
						hFileOp.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;

						foreach (string hFile in hFiles)
						{
							hProgDlg.SubTask = hFile;
							hProgDlg.TaskProgress = hFiles.Count * 2 + i;
							hProgDlg.SubTaskProgress = i++;
							Application.DoEvents();

							hFileOp.pFrom = hFile + "\0\0";
							NativeMethods.SHFileOperation(ref hFileOp);
						}
					}
					catch (Exception)
					{
					}
				}

				hProgDlg.Close();
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		protected Lanravan.UI.Controls.UnitTextBox editAbgang;
		protected System.Windows.Forms.Label labelTrenner3;
		protected System.Windows.Forms.Label labelTrenner2;
		protected System.Windows.Forms.Label labelTrenner1;
		protected System.Windows.Forms.Label labelKonto;
		protected System.Windows.Forms.TextBox editMemo;
		protected System.Windows.Forms.Label labelErlauterung;
		protected Lanravan.UI.Controls.SearchKontoTextBox editKonto;
		protected Lanravan.UI.Controls.SearchTextBox editBuchungstext;
		protected System.Windows.Forms.Label labelBuchungstext;
		protected Lanravan.UI.Controls.SearchTextBox editBelegNumber;
		protected Lanravan.UI.Controls.DateTextBox editBelegDatum;
		protected System.Windows.Forms.Label labelBelegDat;
		protected Lanravan.UI.Controls.UnitTextBox editBetragZugang;
		protected System.Windows.Forms.Label labelBelegNr;
		protected System.Windows.Forms.Label labelAbgang;
		protected System.Windows.Forms.Label labelBetragZugang;
		protected System.Windows.Forms.ContextMenuStrip contextMenuBeleg;
		protected System.Windows.Forms.ToolStripMenuItem menuItemCheckDuplicates;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSkipBelegNr;
		private System.Windows.Forms.ContextMenuStrip contextMenuBuchungstext;
		private System.Windows.Forms.ToolStripMenuItem menuItemPerskontoName;
		private System.Windows.Forms.ToolStripMenuItem menuItemFileNameImport;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSkipBuchungstext;
		protected System.Windows.Forms.ContextMenuStrip contextMenuKonto;
		protected System.Windows.Forms.ToolStripMenuItem menuItemAlwaysInSearchModeKonto;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorKonto;
		protected System.Windows.Forms.ToolStripMenuItem menuItemEditKonto;
		protected System.Windows.Forms.ContextMenuStrip contextMenuErlaeuterung;
		protected System.Windows.Forms.ToolStripMenuItem menuItemNotiz;
		protected System.Windows.Forms.ToolStripMenuItem menuItemWarnung;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSteuerwarnung;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSkipErlaeuterung;
		protected System.Windows.Forms.ContextMenuStrip contextMenuDatum;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseDefaultDatum;
		protected System.Windows.Forms.ToolStripMenuItem menuItemUseNowDatum;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSkipDatum;
		protected System.Windows.Forms.ContextMenuStrip contextMenuBetrag;
		protected System.Windows.Forms.ToolStripMenuItem menuItemKommaautomatikBetrag;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		protected System.Windows.Forms.ToolStripMenuItem menuItemSkipBetrag;
		/// <summary>
		/// Balloon tooltip showing the personal account's name and address; the constructor may
		/// replace it with the general tooltip.
		/// </summary>
		protected System.Windows.Forms.ToolTip toolTipKonto;
		protected System.Windows.Forms.Label labelTrenner4;
		private System.Windows.Forms.RadioButton radioRechnung;
		private System.Windows.Forms.RadioButton radioGutschrift;
		/// <summary>
		/// Read-only bank account display used only in the bank layout.
		/// </summary>
		protected Lanravan.UI.Controls.EnterToTabComboBox comboKonto;
		/// <summary>
		/// The two flow panels hold labels and fields in matching rows; ChangeGUIToPoolType clears
		/// and refills both.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel flpLabels;
		private System.Windows.Forms.FlowLayoutPanel flpEnter;
		/// <summary>
		/// Empty labels used only to keep rows aligned in certain layouts.
		/// </summary>
		private System.Windows.Forms.Label editPlaceholder;
		protected System.Windows.Forms.Button buttonStapelScan;
		private System.Windows.Forms.Label editPlaceholder2;
		protected System.Windows.Forms.Label labelPlaceholder;

		/// <summary>
		/// Creates the controls and wires the focus, key and leave handlers that move every field
		/// into the Buchung; the panel order set here is the starting layout until
		/// ChangeGUIToPoolType rebuilds it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.editAbgang = new Lanravan.UI.Controls.UnitTextBox();
			this.labelTrenner3 = new System.Windows.Forms.Label();
			this.labelTrenner2 = new System.Windows.Forms.Label();
			this.labelTrenner1 = new System.Windows.Forms.Label();
			this.labelKonto = new System.Windows.Forms.Label();
			this.editMemo = new System.Windows.Forms.TextBox();
			this.labelErlauterung = new System.Windows.Forms.Label();
			this.editKonto = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.contextMenuKonto = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemAlwaysInSearchModeKonto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorKonto = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemEditKonto = new System.Windows.Forms.ToolStripMenuItem();
			this.editBuchungstext = new Lanravan.UI.Controls.SearchTextBox();
			this.labelBuchungstext = new System.Windows.Forms.Label();
			this.editBelegNumber = new Lanravan.UI.Controls.SearchTextBox();
			this.editBelegDatum = new Lanravan.UI.Controls.DateTextBox();
			this.labelBelegDat = new System.Windows.Forms.Label();
			this.editBetragZugang = new Lanravan.UI.Controls.UnitTextBox();
			this.labelBelegNr = new System.Windows.Forms.Label();
			this.labelAbgang = new System.Windows.Forms.Label();
			this.labelBetragZugang = new System.Windows.Forms.Label();
			this.contextMenuBeleg = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemCheckDuplicates = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipBelegNr = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuBuchungstext = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemPerskontoName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFileNameImport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipBuchungstext = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuErlaeuterung = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemNotiz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemWarnung = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSteuerwarnung = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipErlaeuterung = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDatum = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemUseNowDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUseDefaultDatum = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuBetrag = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemKommaautomatikBetrag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSkipBetrag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTipKonto = new System.Windows.Forms.ToolTip(this.components);
			this.labelTrenner4 = new System.Windows.Forms.Label();
			this.radioRechnung = new System.Windows.Forms.RadioButton();
			this.radioGutschrift = new System.Windows.Forms.RadioButton();
			this.comboKonto = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.flpLabels = new System.Windows.Forms.FlowLayoutPanel();
			this.labelPlaceholder = new System.Windows.Forms.Label();
			this.flpEnter = new System.Windows.Forms.FlowLayoutPanel();
			this.editPlaceholder = new System.Windows.Forms.Label();
			this.editPlaceholder2 = new System.Windows.Forms.Label();
			this.buttonStapelScan = new System.Windows.Forms.Button();
			this.contextMenuKonto.SuspendLayout();
			this.contextMenuBeleg.SuspendLayout();
			this.contextMenuBuchungstext.SuspendLayout();
			this.contextMenuErlaeuterung.SuspendLayout();
			this.contextMenuDatum.SuspendLayout();
			this.contextMenuBetrag.SuspendLayout();
			this.flpLabels.SuspendLayout();
			this.flpEnter.SuspendLayout();
			this.SuspendLayout();
			// 
			// blockHeader1
			// 
			this.blockHeader1.TextCenter = "DBox Erfassung";
			this.blockHeader1.TextRight = "";
			// 
			// buttonImport
			// 
			this.buttonImport.FlatAppearance.BorderSize = 0;
			// 
			// buttonScan
			// 
			this.buttonScan.FlatAppearance.BorderSize = 0;
			this.buttonScan.Text = "Einzel &Scan";
			// 
			// buttonTemplates
			// 
			this.buttonTemplates.Enabled = false;
			this.buttonTemplates.FlatAppearance.BorderSize = 0;
			this.buttonTemplates.TabStop = false;
			this.buttonTemplates.Visible = false;
			// 
			// buttonSave
			// 
			this.buttonSave.FlatAppearance.BorderSize = 0;
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			// 
			// labelEditor
			// 
			this.labelEditor.Location = new System.Drawing.Point(219, 200);
			this.labelEditor.Visible = false;
			// 
			// labelWaehrung
			// 
			this.labelWaehrung.Location = new System.Drawing.Point(219, 217);
			this.labelWaehrung.Size = new System.Drawing.Size(132, 15);
			this.labelWaehrung.Text = "USD 1258,89 537; 266";
			// 
			// buttonWaehrung
			// 
			this.buttonWaehrung.FlatAppearance.BorderSize = 0;
			this.buttonWaehrung.Location = new System.Drawing.Point(430, 195);
			// 
			// editAbgang
			// 
			this.editAbgang.AllowNegative = false;
			this.editAbgang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editAbgang.DecimalSeparator = ",";
			this.editAbgang.DefaultAdd = 0;
			this.editAbgang.EnteringCents = true;
			this.editAbgang.EnterIsTab = true;
			this.editAbgang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editAbgang.GroupSeparator = ".";
			this.editAbgang.IsCurrency = true;
			this.editAbgang.Location = new System.Drawing.Point(205, 1);
			this.editAbgang.Margin = new System.Windows.Forms.Padding(1);
			this.editAbgang.MaxLength = 28;
			this.editAbgang.Name = "editAbgang";
			this.editAbgang.Round = true;
			this.editAbgang.Size = new System.Drawing.Size(100, 21);
			this.editAbgang.TabIndex = 140;
			this.editAbgang.Text = "0,00";
			this.editAbgang.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editAbgang.WantsDefault = false;
			this.editAbgang.Enter += new System.EventHandler(this.OnEnter);
			this.editAbgang.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnBetragKeyUp);
			this.editAbgang.Leave += new System.EventHandler(this.OnLeaveAbgang);
			// 
			// labelTrenner3
			// 
			this.labelTrenner3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.labelTrenner3.Location = new System.Drawing.Point(1, 70);
			this.labelTrenner3.Margin = new System.Windows.Forms.Padding(1);
			this.labelTrenner3.Name = "labelTrenner3";
			this.labelTrenner3.Size = new System.Drawing.Size(211, 1);
			this.labelTrenner3.TabIndex = 158;
			// 
			// labelTrenner2
			// 
			this.labelTrenner2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.labelTrenner2.Location = new System.Drawing.Point(1, 46);
			this.labelTrenner2.Margin = new System.Windows.Forms.Padding(1);
			this.labelTrenner2.Name = "labelTrenner2";
			this.labelTrenner2.Size = new System.Drawing.Size(211, 1);
			this.labelTrenner2.TabIndex = 156;
			// 
			// labelTrenner1
			// 
			this.labelTrenner1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.labelTrenner1.Location = new System.Drawing.Point(1, 22);
			this.labelTrenner1.Margin = new System.Windows.Forms.Padding(1);
			this.labelTrenner1.Name = "labelTrenner1";
			this.labelTrenner1.Size = new System.Drawing.Size(211, 1);
			this.labelTrenner1.TabIndex = 155;
			// 
			// labelKonto
			// 
			this.labelKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKonto.Location = new System.Drawing.Point(0, 24);
			this.labelKonto.Margin = new System.Windows.Forms.Padding(0);
			this.labelKonto.Name = "labelKonto";
			this.labelKonto.Size = new System.Drawing.Size(149, 21);
			this.labelKonto.TabIndex = 154;
			this.labelKonto.Text = "Konto";
			this.labelKonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editMemo
			// 
			this.editMemo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.editMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editMemo.Location = new System.Drawing.Point(1, 95);
			this.editMemo.Margin = new System.Windows.Forms.Padding(1);
			this.editMemo.Multiline = true;
			this.editMemo.Name = "editMemo";
			this.editMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.editMemo.Size = new System.Drawing.Size(304, 51);
			this.editMemo.TabIndex = 148;
			this.editMemo.Enter += new System.EventHandler(this.OnEnter);
			this.editMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownMemo);
			this.editMemo.Leave += new System.EventHandler(this.OnLeaveMemo);
			// 
			// labelErlauterung
			// 
			this.labelErlauterung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelErlauterung.Location = new System.Drawing.Point(0, 72);
			this.labelErlauterung.Margin = new System.Windows.Forms.Padding(0);
			this.labelErlauterung.Name = "labelErlauterung";
			this.labelErlauterung.Size = new System.Drawing.Size(215, 21);
			this.labelErlauterung.TabIndex = 153;
			this.labelErlauterung.Text = "Erläuterung";
			// 
			// editKonto
			// 
			this.editKonto.AlwaysInSearchMode = false;
			this.editKonto.AppendText = null;
			this.editKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editKonto.ContextMenuStrip = this.contextMenuKonto;
			this.editKonto.EnterIsTab = true;
			this.editKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editKonto.Location = new System.Drawing.Point(1, 24);
			this.editKonto.Margin = new System.Windows.Forms.Padding(1);
			this.editKonto.Name = "editKonto";
			this.editKonto.SearchMode = false;
			this.editKonto.Size = new System.Drawing.Size(100, 21);
			this.editKonto.TabIndex = 141;
			this.editKonto.Text = "0";
			this.editKonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editKonto.Value = 0;
			this.editKonto.WantsDefault = false;
			this.editKonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchKonto);
			this.editKonto.Enter += new System.EventHandler(this.OnEnter);
			this.editKonto.Leave += new System.EventHandler(this.OnLeaveKonto);
			// 
			// contextMenuKonto
			// 
			this.contextMenuKonto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemAlwaysInSearchModeKonto,
			this.toolStripSeparatorKonto,
			this.menuItemEditKonto});
			this.contextMenuKonto.Name = "contextMenuKonto";
			this.contextMenuKonto.Size = new System.Drawing.Size(222, 54);
			this.contextMenuKonto.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuKonto);
			// 
			// menuItemAlwaysInSearchModeKonto
			// 
			this.menuItemAlwaysInSearchModeKonto.CheckOnClick = true;
			this.menuItemAlwaysInSearchModeKonto.Name = "menuItemAlwaysInSearchModeKonto";
			this.menuItemAlwaysInSearchModeKonto.Size = new System.Drawing.Size(221, 22);
			this.menuItemAlwaysInSearchModeKonto.Text = "Sofort in Such&modus gehen";
			this.menuItemAlwaysInSearchModeKonto.Click += new System.EventHandler(this.OnAlwaysInSearchModeChanged);
			// 
			// toolStripSeparatorKonto
			// 
			this.toolStripSeparatorKonto.Name = "toolStripSeparatorKonto";
			this.toolStripSeparatorKonto.Size = new System.Drawing.Size(218, 6);
			// 
			// menuItemEditKonto
			// 
			this.menuItemEditKonto.Name = "menuItemEditKonto";
			this.menuItemEditKonto.Size = new System.Drawing.Size(221, 22);
			this.menuItemEditKonto.Text = "Konto &bearbeiten";
			this.menuItemEditKonto.Click += new System.EventHandler(this.OnEditKonto);
			// 
			// editBuchungstext
			// 
			this.editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.editBuchungstext.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.editBuchungstext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBuchungstext.EnterIsTab = true;
			this.editBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBuchungstext.Location = new System.Drawing.Point(1, 72);
			this.editBuchungstext.Margin = new System.Windows.Forms.Padding(1);
			this.editBuchungstext.Name = "editBuchungstext";
			this.editBuchungstext.SearchMode = false;
			this.editBuchungstext.SearchModeAllowed = true;
			this.editBuchungstext.Size = new System.Drawing.Size(304, 21);
			this.editBuchungstext.TabIndex = 147;
			this.editBuchungstext.WantsDefault = false;
			this.editBuchungstext.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchBuchungstext);
			this.editBuchungstext.EnteringSearchMode += new Lanravan.UI.Controls.EnteringSearchEventHandler(this.OnEnterSearchModeText);
			this.editBuchungstext.LeavingSearchMode += new Lanravan.UI.Controls.LeavingSearchEventHandler(this.OnLeavingSearchModeText);
			this.editBuchungstext.Enter += new System.EventHandler(this.OnEnter);
			this.editBuchungstext.Leave += new System.EventHandler(this.OnLeaveBuchungstext);
			// 
			// labelBuchungstext
			// 
			this.labelBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBuchungstext.Location = new System.Drawing.Point(0, 48);
			this.labelBuchungstext.Margin = new System.Windows.Forms.Padding(0);
			this.labelBuchungstext.Name = "labelBuchungstext";
			this.labelBuchungstext.Size = new System.Drawing.Size(215, 21);
			this.labelBuchungstext.TabIndex = 152;
			this.labelBuchungstext.Text = "Buchungstext";
			this.labelBuchungstext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBelegNumber
			// 
			this.editBelegNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBelegNumber.EnterIsTab = true;
			this.editBelegNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBelegNumber.Location = new System.Drawing.Point(103, 49);
			this.editBelegNumber.Margin = new System.Windows.Forms.Padding(1);
			this.editBelegNumber.Name = "editBelegNumber";
			this.editBelegNumber.SearchMode = false;
			this.editBelegNumber.SearchModeAllowed = false;
			this.editBelegNumber.Size = new System.Drawing.Size(100, 21);
			this.editBelegNumber.TabIndex = 142;
			this.editBelegNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBelegNumber.WantsDefault = false;
			this.editBelegNumber.Enter += new System.EventHandler(this.OnEnter);
			this.editBelegNumber.Leave += new System.EventHandler(this.OnLeaveBelegNummer);
			// 
			// editBelegDatum
			// 
			this.editBelegDatum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBelegDatum.EnterIsTab = true;
			this.editBelegDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBelegDatum.Format = "d";
			this.editBelegDatum.Location = new System.Drawing.Point(1, 1);
			this.editBelegDatum.Margin = new System.Windows.Forms.Padding(1);
			this.editBelegDatum.Name = "editBelegDatum";
			this.editBelegDatum.ReferenceDate = null;
			this.editBelegDatum.Size = new System.Drawing.Size(100, 21);
			this.editBelegDatum.TabIndex = 138;
			this.editBelegDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBelegDatum.Value = null;
			this.editBelegDatum.WantsDefault = false;
			this.editBelegDatum.Enter += new System.EventHandler(this.OnEnter);
			this.editBelegDatum.Leave += new System.EventHandler(this.OnLeaveBelegDate);
			// 
			// labelBelegDat
			// 
			this.labelBelegDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBelegDat.Location = new System.Drawing.Point(0, 0);
			this.labelBelegDat.Margin = new System.Windows.Forms.Padding(0);
			this.labelBelegDat.Name = "labelBelegDat";
			this.labelBelegDat.Size = new System.Drawing.Size(79, 21);
			this.labelBelegDat.TabIndex = 150;
			this.labelBelegDat.Text = "BelegDat";
			this.labelBelegDat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBetragZugang
			// 
			this.editBetragZugang.AllowNegative = false;
			this.editBetragZugang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBetragZugang.DecimalSeparator = ",";
			this.editBetragZugang.DefaultAdd = 0;
			this.editBetragZugang.EnteringCents = true;
			this.editBetragZugang.EnterIsTab = true;
			this.editBetragZugang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBetragZugang.GroupSeparator = ".";
			this.editBetragZugang.IsCurrency = true;
			this.editBetragZugang.Location = new System.Drawing.Point(103, 1);
			this.editBetragZugang.Margin = new System.Windows.Forms.Padding(1);
			this.editBetragZugang.MaxLength = 28;
			this.editBetragZugang.Name = "editBetragZugang";
			this.editBetragZugang.Round = true;
			this.editBetragZugang.Size = new System.Drawing.Size(100, 21);
			this.editBetragZugang.TabIndex = 139;
			this.editBetragZugang.Text = "0,00";
			this.editBetragZugang.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBetragZugang.WantsDefault = false;
			this.editBetragZugang.Enter += new System.EventHandler(this.OnEnter);
			this.editBetragZugang.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnBetragKeyUp);
			this.editBetragZugang.Leave += new System.EventHandler(this.OnLeaveBetragZugang);
			// 
			// labelBelegNr
			// 
			this.labelBelegNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBelegNr.Location = new System.Drawing.Point(149, 24);
			this.labelBelegNr.Margin = new System.Windows.Forms.Padding(0);
			this.labelBelegNr.Name = "labelBelegNr";
			this.labelBelegNr.Size = new System.Drawing.Size(62, 21);
			this.labelBelegNr.TabIndex = 161;
			this.labelBelegNr.Text = "BelegNr";
			this.labelBelegNr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAbgang
			// 
			this.labelAbgang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAbgang.Location = new System.Drawing.Point(133, 0);
			this.labelAbgang.Margin = new System.Windows.Forms.Padding(0);
			this.labelAbgang.Name = "labelAbgang";
			this.labelAbgang.Size = new System.Drawing.Size(78, 21);
			this.labelAbgang.TabIndex = 160;
			this.labelAbgang.Text = "Abgang";
			this.labelAbgang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelBetragZugang
			// 
			this.labelBetragZugang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBetragZugang.Location = new System.Drawing.Point(79, 0);
			this.labelBetragZugang.Margin = new System.Windows.Forms.Padding(0);
			this.labelBetragZugang.Name = "labelBetragZugang";
			this.labelBetragZugang.Size = new System.Drawing.Size(54, 21);
			this.labelBetragZugang.TabIndex = 159;
			this.labelBetragZugang.Text = "Zugang";
			this.labelBetragZugang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contextMenuBeleg
			// 
			this.contextMenuBeleg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemCheckDuplicates,
			this.toolStripSeparator8,
			this.menuItemSkipBelegNr});
			this.contextMenuBeleg.Name = "contextMenuBeleg";
			this.contextMenuBeleg.Size = new System.Drawing.Size(217, 54);
			this.contextMenuBeleg.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBeleg);
			// 
			// menuItemCheckDuplicates
			// 
			this.menuItemCheckDuplicates.CheckOnClick = true;
			this.menuItemCheckDuplicates.Name = "menuItemCheckDuplicates";
			this.menuItemCheckDuplicates.Size = new System.Drawing.Size(216, 22);
			this.menuItemCheckDuplicates.Text = "Auf &Doppelvorgang prüfen";
			this.menuItemCheckDuplicates.Click += new System.EventHandler(this.OnCheckDuplicatesChanged);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(213, 6);
			// 
			// menuItemSkipBelegNr
			// 
			this.menuItemSkipBelegNr.CheckOnClick = true;
			this.menuItemSkipBelegNr.Name = "menuItemSkipBelegNr";
			this.menuItemSkipBelegNr.Size = new System.Drawing.Size(216, 22);
			this.menuItemSkipBelegNr.Text = "&Feld überspringen";
			this.menuItemSkipBelegNr.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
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
			// contextMenuErlaeuterung
			// 
			this.contextMenuErlaeuterung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemNotiz,
			this.menuItemWarnung,
			this.menuItemSteuerwarnung,
			this.toolStripSeparator4,
			this.menuItemSkipErlaeuterung});
			this.contextMenuErlaeuterung.Name = "contextMenuErlaeuterung";
			this.contextMenuErlaeuterung.Size = new System.Drawing.Size(234, 98);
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
			// contextMenuDatum
			// 
			this.contextMenuDatum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemUseNowDatum,
			this.toolStripSeparator9,
			this.menuItemSkipDatum});
			this.contextMenuDatum.Name = "contextMenuDatum";
			this.contextMenuDatum.Size = new System.Drawing.Size(290, 54);
			this.contextMenuDatum.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuDatum);
			// 
			// menuItemUseNowDatum
			// 
			this.menuItemUseNowDatum.CheckOnClick = true;
			this.menuItemUseNowDatum.Name = "menuItemUseNowDatum";
			this.menuItemUseNowDatum.Size = new System.Drawing.Size(289, 22);
			this.menuItemUseNowDatum.Text = "Automatisch &Systemdatum übernehmen";
			this.menuItemUseNowDatum.Click += new System.EventHandler(this.OnDateOptionsChanged);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(286, 6);
			// 
			// menuItemSkipDatum
			// 
			this.menuItemSkipDatum.CheckOnClick = true;
			this.menuItemSkipDatum.Name = "menuItemSkipDatum";
			this.menuItemSkipDatum.Size = new System.Drawing.Size(289, 22);
			this.menuItemSkipDatum.Text = "&Feld überspringen";
			this.menuItemSkipDatum.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
			// 
			// menuItemUseDefaultDatum
			// 
			this.menuItemUseDefaultDatum.Name = "menuItemUseDefaultDatum";
			this.menuItemUseDefaultDatum.Size = new System.Drawing.Size(32, 19);
			// 
			// contextMenuBetrag
			// 
			this.contextMenuBetrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemKommaautomatikBetrag,
			this.toolStripSeparator6,
			this.menuItemSkipBetrag});
			this.contextMenuBetrag.Name = "contextMenuBetrag";
			this.contextMenuBetrag.Size = new System.Drawing.Size(170, 54);
			this.contextMenuBetrag.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBetrag);
			// 
			// menuItemKommaautomatikBetrag
			// 
			this.menuItemKommaautomatikBetrag.CheckOnClick = true;
			this.menuItemKommaautomatikBetrag.Name = "menuItemKommaautomatikBetrag";
			this.menuItemKommaautomatikBetrag.Size = new System.Drawing.Size(169, 22);
			this.menuItemKommaautomatikBetrag.Text = "Eingabe in &Cent";
			this.menuItemKommaautomatikBetrag.Click += new System.EventHandler(this.OnEnterAmountInCentChanged);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(166, 6);
			// 
			// menuItemSkipBetrag
			// 
			this.menuItemSkipBetrag.CheckOnClick = true;
			this.menuItemSkipBetrag.Name = "menuItemSkipBetrag";
			this.menuItemSkipBetrag.Size = new System.Drawing.Size(169, 22);
			this.menuItemSkipBetrag.Text = "&Feld überspringen";
			this.menuItemSkipBetrag.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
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
			// labelTrenner4
			// 
			this.labelTrenner4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.labelTrenner4.Location = new System.Drawing.Point(1, 94);
			this.labelTrenner4.Margin = new System.Windows.Forms.Padding(1);
			this.labelTrenner4.Name = "labelTrenner4";
			this.labelTrenner4.Size = new System.Drawing.Size(211, 1);
			this.labelTrenner4.TabIndex = 162;
			// 
			// radioRechnung
			// 
			this.radioRechnung.AutoSize = true;
			this.radioRechnung.Location = new System.Drawing.Point(7, 182);
			this.radioRechnung.Name = "radioRechnung";
			this.radioRechnung.Size = new System.Drawing.Size(75, 17);
			this.radioRechnung.TabIndex = 163;
			this.radioRechnung.TabStop = true;
			this.radioRechnung.Text = "Rechnung";
			this.radioRechnung.UseVisualStyleBackColor = true;
			this.radioRechnung.CheckedChanged += new System.EventHandler(this.OnRadioChange);
			// 
			// radioGutschrift
			// 
			this.radioGutschrift.AutoSize = true;
			this.radioGutschrift.Location = new System.Drawing.Point(134, 182);
			this.radioGutschrift.Name = "radioGutschrift";
			this.radioGutschrift.Size = new System.Drawing.Size(70, 17);
			this.radioGutschrift.TabIndex = 164;
			this.radioGutschrift.TabStop = true;
			this.radioGutschrift.Text = "Gutschrift";
			this.radioGutschrift.UseVisualStyleBackColor = true;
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
			this.comboKonto.Location = new System.Drawing.Point(103, 24);
			this.comboKonto.Margin = new System.Windows.Forms.Padding(1);
			this.comboKonto.Name = "comboKonto";
			this.comboKonto.Size = new System.Drawing.Size(202, 23);
			this.comboKonto.TabIndex = 165;
			// 
			// flpLabels
			// 
			this.flpLabels.Controls.Add(this.labelBelegDat);
			this.flpLabels.Controls.Add(this.labelBetragZugang);
			this.flpLabels.Controls.Add(this.labelAbgang);
			this.flpLabels.Controls.Add(this.labelTrenner1);
			this.flpLabels.Controls.Add(this.labelKonto);
			this.flpLabels.Controls.Add(this.labelBelegNr);
			this.flpLabels.Controls.Add(this.labelTrenner2);
			this.flpLabels.Controls.Add(this.labelBuchungstext);
			this.flpLabels.Controls.Add(this.labelTrenner3);
			this.flpLabels.Controls.Add(this.labelErlauterung);
			this.flpLabels.Controls.Add(this.labelTrenner4);
			this.flpLabels.Controls.Add(this.labelPlaceholder);
			this.flpLabels.Location = new System.Drawing.Point(3, 27);
			this.flpLabels.Margin = new System.Windows.Forms.Padding(0);
			this.flpLabels.Name = "flpLabels";
			this.flpLabels.Size = new System.Drawing.Size(215, 152);
			this.flpLabels.TabIndex = 166;
			// 
			// labelPlaceholder
			// 
			this.labelPlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPlaceholder.Location = new System.Drawing.Point(0, 96);
			this.labelPlaceholder.Margin = new System.Windows.Forms.Padding(0);
			this.labelPlaceholder.Name = "labelPlaceholder";
			this.labelPlaceholder.Size = new System.Drawing.Size(79, 21);
			this.labelPlaceholder.TabIndex = 163;
			this.labelPlaceholder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flpEnter
			// 
			this.flpEnter.Controls.Add(this.editBelegDatum);
			this.flpEnter.Controls.Add(this.editBetragZugang);
			this.flpEnter.Controls.Add(this.editAbgang);
			this.flpEnter.Controls.Add(this.editKonto);
			this.flpEnter.Controls.Add(this.comboKonto);
			this.flpEnter.Controls.Add(this.editPlaceholder);
			this.flpEnter.Controls.Add(this.editBelegNumber);
			this.flpEnter.Controls.Add(this.editPlaceholder2);
			this.flpEnter.Controls.Add(this.editBuchungstext);
			this.flpEnter.Controls.Add(this.editMemo);
			this.flpEnter.Location = new System.Drawing.Point(221, 27);
			this.flpEnter.Margin = new System.Windows.Forms.Padding(0);
			this.flpEnter.Name = "flpEnter";
			this.flpEnter.Size = new System.Drawing.Size(314, 152);
			this.flpEnter.TabIndex = 167;
			// 
			// editPlaceholder
			// 
			this.editPlaceholder.Location = new System.Drawing.Point(1, 49);
			this.editPlaceholder.Margin = new System.Windows.Forms.Padding(1);
			this.editPlaceholder.Name = "editPlaceholder";
			this.editPlaceholder.Size = new System.Drawing.Size(100, 21);
			this.editPlaceholder.TabIndex = 166;
			// 
			// editPlaceholder2
			// 
			this.editPlaceholder2.Location = new System.Drawing.Point(205, 49);
			this.editPlaceholder2.Margin = new System.Windows.Forms.Padding(1);
			this.editPlaceholder2.Name = "editPlaceholder2";
			this.editPlaceholder2.Size = new System.Drawing.Size(100, 21);
			this.editPlaceholder2.TabIndex = 167;
			// 
			// buttonStapelScan
			// 
			this.buttonStapelScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonStapelScan.FlatAppearance.BorderSize = 0;
			this.buttonStapelScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStapelScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonStapelScan.ForeColor = System.Drawing.Color.White;
			this.buttonStapelScan.Location = new System.Drawing.Point(8, 203);
			this.buttonStapelScan.Name = "buttonStapelScan";
			this.buttonStapelScan.Size = new System.Drawing.Size(100, 25);
			this.buttonStapelScan.TabIndex = 168;
			this.buttonStapelScan.Text = "Sta&pel Scan";
			this.buttonStapelScan.UseVisualStyleBackColor = false;
			this.buttonStapelScan.Click += new System.EventHandler(this.buttonStapelScan_Click);
			// 
			// DBoxBuchungsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 266);
			this.Controls.Add(this.buttonStapelScan);
			this.Controls.Add(this.flpEnter);
			this.Controls.Add(this.flpLabels);
			this.Controls.Add(this.radioGutschrift);
			this.Controls.Add(this.radioRechnung);
			this.Name = "DBoxBuchungsForm";
			this.Text = "DBoxBuchungsForm";
			this.Load += new System.EventHandler(this.DBoxBuchungsForm_Load);
			this.Controls.SetChildIndex(this.buttonDelete, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.buttonTemplates, 0);
			this.Controls.SetChildIndex(this.buttonScan, 0);
			this.Controls.SetChildIndex(this.buttonImport, 0);
			this.Controls.SetChildIndex(this.labelEditor, 0);
			this.Controls.SetChildIndex(this.labelWaehrung, 0);
			this.Controls.SetChildIndex(this.buttonWaehrung, 0);
			this.Controls.SetChildIndex(this.blockHeader1, 0);
			this.Controls.SetChildIndex(this.radioRechnung, 0);
			this.Controls.SetChildIndex(this.radioGutschrift, 0);
			this.Controls.SetChildIndex(this.flpLabels, 0);
			this.Controls.SetChildIndex(this.flpEnter, 0);
			this.Controls.SetChildIndex(this.buttonStapelScan, 0);
			this.contextMenuKonto.ResumeLayout(false);
			this.contextMenuBeleg.ResumeLayout(false);
			this.contextMenuBuchungstext.ResumeLayout(false);
			this.contextMenuErlaeuterung.ResumeLayout(false);
			this.contextMenuDatum.ResumeLayout(false);
			this.contextMenuBetrag.ResumeLayout(false);
			this.flpLabels.ResumeLayout(false);
			this.flpEnter.ResumeLayout(false);
			this.flpEnter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
