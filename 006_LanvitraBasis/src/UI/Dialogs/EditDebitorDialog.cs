/*
 * Edits debtor accounts in a form derived from a personal-account dialog. Each constructor calls
 * Init, which builds the controls and then runs OnLeaveMainKonto to load the account whose number
 * is in the main field. After each load, m_hDebitor and the inherited m_hPersKonto refer to the
 * same object. Leave and CheckedChanged handlers write control values into that object and set
 * m_bDataChanged, which later triggers a save prompt when the user switches accounts. Save deals
 * with an existing SEPA mandate after an IBAN/BIC change before it persists the debtor. The SEPA
 * button is enabled only for payment-method indices 2 and 3, and is hidden and disabled for Swiss
 * ledgers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanvitra.Controls;
using Lanravan.UI;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class EditDebitorDialog : EditPersKontoDialog
	{
		/// <summary>
		/// The debtor being edited, or null when the account field is empty; OnLeaveMainKonto
		/// replaces it and copies it into m_hPersKonto.
		/// </summary>
		protected Debitor m_hDebitor;

		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Opens at the first debtor after GetMinDebitor() - 1, which is the lowest existing one;
		/// if there is none, OnNew starts a new account with the next free number.
		/// </summary>
		public EditDebitorDialog()
			: base()
		{
			Konto nextDeb = AppContext.Context.DBContext.GetNextDebitor(AppContext.Context.GetMinDebitor() - 1);
			if (nextDeb != null)
			{
				this.Init(nextDeb.ID);
			}
			else
			{
				this.Init(-1);
				this.OnNew(null, null);
			}
		}


		public EditDebitorDialog(int iKonto) : base()
		{
			this.Init(iKonto);
			editName1.Focus();
		}


		/// <summary>
		/// m_bSaveAndClose is set only after Init, so the initial load runs before the flag exists.
		/// </summary>
		public EditDebitorDialog(int iKonto, bool bSaveAndClose) : base()
		{
			this.Init(iKonto);
			editName1.Focus();
			m_bSaveAndClose = bSaveAndClose;
		}


		/// <summary>
		/// Must run exactly once per instance and before any control is touched, because it calls
		/// InitializeComponent.
		/// </summary>
		public void Init(int iKonto)
		{
			InitializeComponent();
			
			label1.Text = Global.RES("IDS_DEBITOR_NUMBER") + ":";
			this.Text = Global.RES("IDS_EDIT_DEBITOR");

			// LoadValues and OnLeaveZahlungsart address the combo by index (1 DIFFERENZIERT, 2
			// ABBUCHUNG, 3 LASTSCHRIFT, 0 anything else), so these entries must keep this order.
			this.comboZahlungsart.Items.Add( "(Differenziert)" );
			this.comboZahlungsart.Items.Add( "Abbuchungsvor." );
			this.comboZahlungsart.Items.Add( "Lastschrift" );
			comboZahlungsart.Leave += new EventHandler(this.OnLeaveZahlungsart);

			// Overrides the designer setting of the limit field with the current user's cent-entry
			// preference.
			editLimit.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;

			this.toolTip.SetToolTip(this.editMahn1, Global.RES("IDS_MAHNFRIST_1_TOOLTIP"));
			this.toolTip.SetToolTip(this.editMahn2, Global.RES("IDS_MAHNFRIST_2_TOOLTIP"));
			this.toolTip.SetToolTip(this.editMahn3, Global.RES("IDS_MAHNFRIST_3_TOOLTIP"));
			this.toolTip.SetToolTip(this.checkEinmalDebitor, Global.RES("IDS_EINMAL_KREDITOR_TOOLTIP"));
			
			if (Lanvitra.Basis.Util.UtilCol.Assert(iKonto == -1))
			{
				editMainKonto.Value = iKonto;
			}
			// Runs the same load-and-activate path used when the user leaves the account field.
			OnLeaveMainKonto(this, System.EventArgs.Empty);

			// For Swiss ledgers the button is hidden as well as disabled; ActivateFields keeps it
			// disabled afterwards.
			if (AppContext.Context.FibuIsCH())
			{
				this.buttonSEPAMandat.Enabled = false;
				this.buttonSEPAMandat.Visible = false;
			}
			else
			{
				SetSEPAMandatButton();
			}
		}

		/// <summary>
		/// Acts only when the selected account really changes: none to a number, a number to none,
		/// or one ID to another. For example, editing 10005 and typing 10007 matches the third
		/// test; two empty states do nothing.
		/// </summary>
		protected override void OnLeaveMainKonto(object sender, System.EventArgs e)
		{
			if (m_hPersKonto != null || editMainKonto.Value != null)
			{
				if ((m_hPersKonto == null && editMainKonto.Value != null)
					|| (m_hPersKonto != null && editMainKonto.Value == null)
					|| (m_hPersKonto != null && m_hPersKonto.ID != Convert.ToInt32(editMainKonto.Value)))
				{
					// With unsaved edits, Yes stores the current debtor before switching, and
					// Cancel puts the old number back and keeps the current record.
					if (m_bDataChanged)
					{
						DialogResult ret = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"), Global.RES("IDS_SAVE"),
							MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (ret == DialogResult.Yes)
						{
							AppContext.Context.SaveDebitor(m_hDebitor);
						}
						else if (ret == DialogResult.Cancel)
						{
							editMainKonto.Value = m_hPersKonto.ID;
							return;
						}
						else if (ret == DialogResult.No)
						{
							// Save debtor that no kontierung proposals from the previous debtor are used
							if (AppContext.Context.DBContext.GetDebitor(m_hDebitor.ID) == null)
							{
								AppContext.Context.DBContext.SaveKontiervorschlaege(m_hDebitor.ID, new SortableBindingList<Lanvitra.Basis.Objekte.Buchungen.Kontiervorschlag>());
							}
						}
					}
					
					if (editMainKonto.Value != null)
					{
						// A number outside the debtor range is rejected, and focus returns to the
						// field without loading anything.
						if (ExtensionMethods.GetKontoType(editMainKonto.Value) != KontoType.Debitor)
						{
							MessageBoxEx.Show(this, Global.RES("IDS_NO_DEBITOR_OR_CREATE"),
								Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							editMainKonto.Focus();
							editMainKonto.SelectAll();
							return;
						}
						// An unknown debtor number yields a new in-memory Debitor in the current
						// master-data pool; it is written only by a later save.
						m_hDebitor = AppContext.Context.DBContext.GetDebitor( Convert.ToInt32(editMainKonto.Value) );
						if (m_hDebitor == null)
						{
							m_hDebitor = new Debitor();
							m_hDebitor.ID = Convert.ToInt32(editMainKonto.Value);
							m_hDebitor.StammdatenPoolID = AppContext.Context.CurrentStammdatenPoolID;
						}
					}
					else
					{
						m_hDebitor = null;
					}
                    // Keeps the base reference on the same object, so base.LoadValues and
                    // base.Save work on this debtor.
                    m_hPersKonto = m_hDebitor;
					m_bDataChanged = false;
					LoadValues();

                    if (m_hPersKonto == null)
                    {
						// Tab through without editing account
						buttonCancel.Focus();
						ActivateFields(false);
					}
                    else if (m_hPersKonto.StammdatenPoolID != -1 && m_hPersKonto.StammdatenPoolID != AppContext.Context.CurrentStammdatenPoolID)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_EDIT_FOR_SEND_KONTO"), Global.RES("IDS_INFORMATION"),
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        editMainKonto.Focus();
                        editMainKonto.SelectAll();
                        ActivateFields(false);
                    }
                    else {
					    ActivateFields(true);
					    this.editName1.Focus();   		
					}
				}
                
            }
		}
		

		/// <summary>
		/// For a null debtor this clears every debtor-specific field and selects combo index 0.
		/// </summary>
		protected override void LoadValues()
		{
            base.LoadValues();

			if (m_hDebitor == null)
			{
				editMahn1.Value = null;
				editMahn2.Value = null;
				editMahn3.Value = null;
				editLimit.Value = null;
				comboZahlungsart.SelectedIndex = 0;
				checkEinmalDebitor.Checked = false;
				cbPrivat.Checked = false;
				editKontoinhaber.Text = null;
			}
			else
			{
				editMahn1.Value = m_hDebitor.MahnTage1;
				editMahn2.Value = m_hDebitor.MahnTage2;
				editMahn3.Value = m_hDebitor.MahnTage3;
				editLimit.Value = m_hDebitor.Limit;
				editKontoinhaber.Text = m_hDebitor.Kontoinhaber;

				// Example: a stored LASTSCHRIFT selects index 3; any value not listed here selects
				// index 0.
				if (m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.DIFFERENZIERT)	
					comboZahlungsart.SelectedIndex = 1;
				else if (m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.ABBUCHUNG)	
					comboZahlungsart.SelectedIndex = 2;
				else if (m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.LASTSCHRIFT)	
					comboZahlungsart.SelectedIndex = 3;
				else
					comboZahlungsart.SelectedIndex = 0;
				checkEinmalDebitor.Checked = m_hDebitor.EinmalDebitor;

				cbPrivat.Checked = m_hDebitor.Privat;
			}
			// Called after the combo is set, so the button reflects the loaded payment method.
			SetSEPAMandatButton();
		}


		/// <summary>
		/// On Swiss ledgers the SEPA button stays disabled whatever bActivate is.
		/// </summary>
		protected override void ActivateFields(bool bActivate)
		{
			base.ActivateFields(bActivate);

			editMahn1.Enabled = bActivate;
			editMahn2.Enabled = bActivate;
			editMahn3.Enabled = bActivate;
			editLimit.Enabled = bActivate;
			checkEinmalDebitor.Enabled = bActivate;

			if (AppContext.Context.FibuIsCH())
			{
				this.buttonSEPAMandat.Enabled = false;
			}
		}

		
		/// <summary>
		/// If a mandate exists and IBAN/BIC changed, SEPA v23/v31 asks whether to keep it: Yes
		/// marks it type L, and No deactivates and detaches it. Other versions require a new
		/// mandate, and No returns before SaveDebitor, so the debtor is not written here.
		/// </summary>
		protected override void Save()
		{
			base.Save();
			
			if (m_hDebitor.SEPAMandat != null && m_bBICorIBANChanged)
			{
				if (AppContext.Context.Options.SEPAVersion == (int)SEPAVersion.v23 || AppContext.Context.Options.SEPAVersion == (int)SEPAVersion.v31)
				{
					if (DialogResult.Yes == MessageBoxEx.Show("Sie haben die IBAN/BIC geändert. Wollen Sie das aktuelle Mandat weiter verwenden?", Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						m_hDebitor.SEPAMandat.LSTyp = (int)SEPALSTyp.L;
						AppContext.Context.SaveDebitorSEPAMandat(m_hDebitor, false);
					}
					else
					{
						m_hDebitor.SEPAMandat.Aktiv = false;
						AppContext.Context.SaveDebitorSEPAMandat(m_hDebitor, false);
						// The mandate is stored as inactive before the reference is dropped, so
						// the saved record shows the deactivation.
						m_hDebitor.SEPAMandat = null;
					}
				}
				else
				{
					if (DialogResult.Yes == MessageBoxEx.Show("Sie haben IBAN/BIC geändert und deshalb wird ein neues Mandat benötigt.\nWollen Sie fortfahren?", Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
					{
						m_hDebitor.SEPAMandat.Aktiv = false;
						AppContext.Context.SaveDebitorSEPAMandat(m_hDebitor, false);
						m_hDebitor.SEPAMandat = null;
					}
					else
						return;
				}
			}
			
			AppContext.Context.SaveDebitor(m_hDebitor);
        }


		protected override void ShowNext()
		{
			Konto nextDeb = null;
			// With no current account, the search starts below the minimum so the lowest debtor is
			// found. Loading then goes through OnLeaveMainKonto, so the unsaved-changes prompt
			// still applies.
			nextDeb = AppContext.Context.DBContext.GetNextDebitor((m_hPersKonto == null) ? AppContext.Context.GetMinDebitor() - 1 : m_hPersKonto.ID);
			if (nextDeb == null)
			{
                MessageBoxEx.Show("In Ihrer Buchaltung sind bisher noch keine Kundendaten hinterlegt.");
				return;
			}
			editMainKonto.Value = nextDeb.ID;
			OnLeaveMainKonto(this, System.EventArgs.Empty);
			this.buttonNext.Focus();
		}


		protected override void ShowPrevious()
		{
			Konto prevDeb = null;

			// Mirrors ShowNext: starting above the maximum debtor number finds the highest one.
			prevDeb = AppContext.Context.DBContext.GetPreviousDebitor((m_hPersKonto == null) ? AppContext.Context.GetMaxDebitor() + 1 : m_hPersKonto.ID);
			if (prevDeb == null)
			{
                MessageBoxEx.Show("In Ihrer Buchaltung sind bisher noch keine Kundendaten hinterlegt.");
				return;
			}
			editMainKonto.Value = prevDeb.ID;
			OnLeaveMainKonto(this, System.EventArgs.Empty);
			this.buttonPrevious.Focus();
		}


		private void OnSearchMainKonto(object sender, Lanravan.UI.EventArgs.StringEventArg e)
		{
			KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Debitor);
			// A cancelled search or a result of -1 clears the account field.
			if (DialogResult.OK == dlg.ShowDialog() && dlg.SelectedKonto != -1)
			{
				editMainKonto.Value = dlg.SelectedKonto;
			}
			else
			{
				editMainKonto.Value = null;
			}
		}

		private void OnLeaveMahn1(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 turns an empty value into 0, so clearing the field stores 0 days.
			// The flag is set only when the value differs.
			if(m_hDebitor.MahnTage1 != Convert.ToInt32(editMahn1.Value))
			{
				m_bDataChanged = true;
				m_hDebitor.MahnTage1 = Convert.ToInt32(editMahn1.Value);
			}
		}


		private void OnLeaveMahn2(object sender, System.EventArgs e)
		{
			if (m_hDebitor.MahnTage2 != Convert.ToInt32(editMahn2.Value))
			{
				m_bDataChanged = true;
				m_hDebitor.MahnTage2 = Convert.ToInt32(editMahn2.Value);
			}
		}


		private void OnLeaveMahn3(object sender, System.EventArgs e)
		{
			if (m_hDebitor.MahnTage3 != Convert.ToInt32(editMahn3.Value))
			{
				m_bDataChanged = true;
				m_hDebitor.MahnTage3 = Convert.ToInt32(editMahn3.Value);
			}
		}


		private void OnLeaveLimit(object sender, System.EventArgs e)
		{
			// GetValueOrDefault treats null and 0 as equal, so changing a null limit to 0 does not
			// mark the record as changed.
			if (m_hDebitor.Limit.GetValueOrDefault() != editLimit.Value.GetValueOrDefault())
			{
				m_bDataChanged = true;
				m_hDebitor.Limit = editLimit.Value;
			}
		}


		private void OnCheckEinmalChanged(object sender, System.EventArgs e)
		{
			// The Focused check makes only user clicks count; the programmatic Checked assignments
			// in LoadValues do not set the change flag.
			if (this.checkEinmalDebitor.Focused && m_hDebitor != null)
			{
				m_bDataChanged = true;
				m_hDebitor.EinmalDebitor = checkEinmalDebitor.Checked;
			}
		}

		private void OnCheckPrivatChanged(object sender, System.EventArgs e)
		{
			if (this.cbPrivat.Focused && m_hDebitor != null)
			{
				m_bDataChanged = true;
				m_hDebitor.Privat = cbPrivat.Checked;
			}
		}


		private void OnLeaveZahlungsart(object sender, System.EventArgs e)
		{
			// Index 0 or no selection maps to ALLE_NULL. The value is written through
			// m_hPersKonto, which is the same object as m_hDebitor.
			Lanvitra.Basis.Enums.Zahlungsart zahlungsart = Lanvitra.Basis.Enums.Zahlungsart.ALLE_NULL;
			if (this.comboZahlungsart.SelectedIndex == 1)			zahlungsart = Lanvitra.Basis.Enums.Zahlungsart.DIFFERENZIERT;
			else if (this.comboZahlungsart.SelectedIndex == 2)		zahlungsart = Lanvitra.Basis.Enums.Zahlungsart.ABBUCHUNG;
			else if (this.comboZahlungsart.SelectedIndex == 3)		zahlungsart = Lanvitra.Basis.Enums.Zahlungsart.LASTSCHRIFT;
			if (m_hPersKonto.Zahlungsart != (byte)zahlungsart)
			{
				m_bDataChanged = true;
				m_hPersKonto.Zahlungsart = (byte)zahlungsart;
			}
			SetSEPAMandatButton();
		}


		/// <summary>
		/// Only refreshes the button; the payment method itself is stored on Leave.
		/// </summary>
		private void OnZahlungsartChanged(object sender, System.EventArgs e)
		{
			SetSEPAMandatButton();
		}


		private void OnNew(object sender, System.EventArgs e)
		{
			// Fetches the next free debtor number, and OnLeaveMainKonto then creates the new
			// in-memory Debitor for it.
			this.editMainKonto.Value = AppContext.Context.DBContext.GetNextFreeKonto(KontoType.Debitor);
			OnLeaveMainKonto(this, System.EventArgs.Empty);
			editName1.Focus();
		}


		private void OnSEPAMandatClick(object sender, System.EventArgs e)
		{
			if (m_hDebitor == null) return;

			// A mandate cannot be edited until the creditor identifier is set in the options.
			if (string.IsNullOrEmpty(AppContext.Context.Options.SEPAGlaeubigerID))
			{
				MessageBoxEx.Show("Bitte hinterlegen Sie Ihre Gläubiger-Identifikationsnummer.", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			// Evaluated before the dialog opens: a debtor with unsaved edits and no mandate yet is
			// saved once the user confirms the mandate dialog with OK.
			bool neuesMandatSpeichern = (m_bDataChanged || m_bBICorIBANChanged) && m_hDebitor.SEPAMandat == null;

			EditDebitorSEPAMandatDialog dlg = new EditDebitorSEPAMandatDialog(m_hDebitor);
			if (DialogResult.OK == dlg.ShowDialog())
			{
				if (neuesMandatSpeichern)
				{
					AppContext.Context.SaveDebitor(m_hDebitor);
					m_bDataChanged = false;
				}
			}
		}

		
		private void SetSEPAMandatButton()
		{
			// Indices 2 and 3 are ABBUCHUNG and LASTSCHRIFT, the direct-debit methods that need a
			// mandate.
			if (this.comboZahlungsart.SelectedIndex == 2
				|| this.comboZahlungsart.SelectedIndex == 3)
			{
				this.buttonSEPAMandat.Enabled = true;
			}
			else
			{
				this.buttonSEPAMandat.Enabled = false;
			}
		}


		private void OnLeaveKontoinhaber(object sender, System.EventArgs e)
		{
			if (m_hDebitor.Kontoinhaber != editKontoinhaber.Text)
			{
				m_bDataChanged = true;
				m_hDebitor.Kontoinhaber = editKontoinhaber.Text;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}


		/// <summary>
		/// Creates the debtor-specific controls, moves the inherited buttons, and wires the Leave
		/// and CheckedChanged handlers that update m_hDebitor. The Leave handler of
		/// comboZahlungsart is attached in Init, not here.
		/// </summary>
		private void InitializeComponent()
		{
			this.label32 = new System.Windows.Forms.Label();
			this.editMahn1 = new Lanravan.UI.Controls.UnitTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.editMahn2 = new Lanravan.UI.Controls.UnitTextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.editMahn3 = new Lanravan.UI.Controls.UnitTextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.editLimit = new Lanravan.UI.Controls.UnitTextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.checkEinmalDebitor = new System.Windows.Forms.CheckBox();
			this.buttonSEPAMandat = new System.Windows.Forms.Button();
			this.cbPrivat = new System.Windows.Forms.CheckBox();
			this.labelKontoinhaber = new System.Windows.Forms.Label();
			this.editKontoinhaber = new Lanravan.UI.Controls.SearchTextBox();
			this.SuspendLayout();
			// 
			// buttonContact
			// 
			this.buttonContact.FlatAppearance.BorderSize = 0;
			this.buttonContact.Location = new System.Drawing.Point(12, 377);
			this.buttonContact.Size = new System.Drawing.Size(95, 25);
			this.buttonContact.Text = "&Kontaktdaten";
			// 
			// buttonSave
			// 
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.Location = new System.Drawing.Point(318, 377);
			// 
			// buttonCancel
			// 
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.Location = new System.Drawing.Point(424, 377);
			// 
			// editMainKonto
			// 
			this.editMainKonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchMainKonto);
			this.editMainKonto.Leave += new System.EventHandler(this.OnLeaveMainKonto);
			// 
			// comboZahlungsart
			// 
			this.comboZahlungsart.SelectedIndexChanged += new System.EventHandler(this.OnZahlungsartChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 354);
			// 
			// label11
			// 
			this.label11.Size = new System.Drawing.Size(1, 300);
			// 
			// label13
			// 
			this.label13.Size = new System.Drawing.Size(1, 300);
			// 
			// buttonKontiervorschlag
			// 
			this.buttonKontiervorschlag.FlatAppearance.BorderSize = 0;
			this.buttonKontiervorschlag.Location = new System.Drawing.Point(113, 377);
			this.buttonKontiervorschlag.Size = new System.Drawing.Size(95, 25);
			// 
			// buttonNew
			// 
			this.buttonNew.FlatAppearance.BorderSize = 0;
			this.buttonNew.Click += new System.EventHandler(this.OnNew);
			// 
			// buttonSearchBank
			// 
			this.buttonSearchBank.FlatAppearance.BorderSize = 0;
			// 
			// buttonGenerateIban
			// 
			this.buttonGenerateIban.FlatAppearance.BorderSize = 0;
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.FlatAppearance.BorderSize = 0;
			// 
			// buttonNext
			// 
			this.buttonNext.FlatAppearance.BorderSize = 0;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label32.Location = new System.Drawing.Point(14, 182);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(71, 15);
			this.label32.TabIndex = 91;
			this.label32.Text = "Mahnfrist 1:";
			// 
			// editMahn1
			// 
			this.editMahn1.AllowNegative = false;
			this.editMahn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMahn1.DecimalSeparator = ",";
			this.editMahn1.DefaultAdd = 0;
			this.editMahn1.EnteringCents = false;
			this.editMahn1.EnterIsTab = true;
			this.editMahn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editMahn1.GroupSeparator = ".";
			this.editMahn1.IsCurrency = false;
			this.editMahn1.Location = new System.Drawing.Point(108, 179);
			this.editMahn1.MaxLength = 28;
			this.editMahn1.Name = "editMahn1";
			this.editMahn1.NummericsOnly = true;
			this.editMahn1.Round = false;
			this.editMahn1.Size = new System.Drawing.Size(65, 21);
			this.editMahn1.TabIndex = 20;
			this.editMahn1.WantsDefault = false;
			this.editMahn1.Leave += new System.EventHandler(this.OnLeaveMahn1);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label20.Location = new System.Drawing.Point(176, 182);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(35, 15);
			this.label20.TabIndex = 93;
			this.label20.Text = "Tage";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label33.Location = new System.Drawing.Point(176, 205);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(35, 15);
			this.label33.TabIndex = 96;
			this.label33.Text = "Tage";
			// 
			// editMahn2
			// 
			this.editMahn2.AllowNegative = false;
			this.editMahn2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMahn2.DecimalSeparator = ",";
			this.editMahn2.DefaultAdd = 0;
			this.editMahn2.EnteringCents = false;
			this.editMahn2.EnterIsTab = true;
			this.editMahn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editMahn2.GroupSeparator = ".";
			this.editMahn2.IsCurrency = false;
			this.editMahn2.Location = new System.Drawing.Point(108, 202);
			this.editMahn2.MaxLength = 28;
			this.editMahn2.Name = "editMahn2";
			this.editMahn2.NummericsOnly = true;
			this.editMahn2.Round = false;
			this.editMahn2.Size = new System.Drawing.Size(65, 21);
			this.editMahn2.TabIndex = 22;
			this.editMahn2.WantsDefault = false;
			this.editMahn2.Leave += new System.EventHandler(this.OnLeaveMahn2);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label34.Location = new System.Drawing.Point(14, 205);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(71, 15);
			this.label34.TabIndex = 94;
			this.label34.Text = "Mahnfrist 2:";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label29.Location = new System.Drawing.Point(176, 228);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(35, 15);
			this.label29.TabIndex = 99;
			this.label29.Text = "Tage";
			// 
			// editMahn3
			// 
			this.editMahn3.AllowNegative = false;
			this.editMahn3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMahn3.DecimalSeparator = ",";
			this.editMahn3.DefaultAdd = 0;
			this.editMahn3.EnteringCents = false;
			this.editMahn3.EnterIsTab = true;
			this.editMahn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editMahn3.GroupSeparator = ".";
			this.editMahn3.IsCurrency = false;
			this.editMahn3.Location = new System.Drawing.Point(108, 225);
			this.editMahn3.MaxLength = 28;
			this.editMahn3.Name = "editMahn3";
			this.editMahn3.NummericsOnly = true;
			this.editMahn3.Round = false;
			this.editMahn3.Size = new System.Drawing.Size(65, 21);
			this.editMahn3.TabIndex = 25;
			this.editMahn3.WantsDefault = false;
			this.editMahn3.Leave += new System.EventHandler(this.OnLeaveMahn3);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label30.Location = new System.Drawing.Point(14, 228);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(71, 15);
			this.label30.TabIndex = 97;
			this.label30.Text = "Mahnfrist 3:";
			// 
			// editLimit
			// 
			this.editLimit.AllowNegative = false;
			this.editLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editLimit.DecimalSeparator = ",";
			this.editLimit.DefaultAdd = 0;
			this.editLimit.EnteringCents = true;
			this.editLimit.EnterIsTab = true;
			this.editLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editLimit.GroupSeparator = ".";
			this.editLimit.IsCurrency = true;
			this.editLimit.Location = new System.Drawing.Point(309, 225);
			this.editLimit.MaxLength = 28;
			this.editLimit.Name = "editLimit";
			this.editLimit.Round = true;
			this.editLimit.Size = new System.Drawing.Size(120, 21);
			this.editLimit.TabIndex = 26;
			this.editLimit.WantsDefault = false;
			this.editLimit.Leave += new System.EventHandler(this.OnLeaveLimit);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(223, 230);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(31, 13);
			this.label31.TabIndex = 100;
			this.label31.Text = "Limit:";
			// 
			// checkEinmalDebitor
			// 
			this.checkEinmalDebitor.AutoSize = true;
			this.checkEinmalDebitor.Location = new System.Drawing.Point(17, 358);
			this.checkEinmalDebitor.Name = "checkEinmalDebitor";
			this.checkEinmalDebitor.Size = new System.Drawing.Size(91, 17);
			this.checkEinmalDebitor.TabIndex = 39;
			this.checkEinmalDebitor.Text = "Einmal-Kunde";
			this.checkEinmalDebitor.UseVisualStyleBackColor = true;
			this.checkEinmalDebitor.CheckedChanged += new System.EventHandler(this.OnCheckEinmalChanged);
			// 
			// buttonSEPAMandat
			// 
			this.buttonSEPAMandat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonSEPAMandat.FlatAppearance.BorderSize = 0;
			this.buttonSEPAMandat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSEPAMandat.ForeColor = System.Drawing.Color.White;
			this.buttonSEPAMandat.Location = new System.Drawing.Point(214, 377);
			this.buttonSEPAMandat.Name = "buttonSEPAMandat";
			this.buttonSEPAMandat.Size = new System.Drawing.Size(95, 25);
			this.buttonSEPAMandat.TabIndex = 103;
			this.buttonSEPAMandat.Text = "SEPA-&Mandat";
			this.buttonSEPAMandat.UseVisualStyleBackColor = false;
			this.buttonSEPAMandat.Click += new System.EventHandler(this.OnSEPAMandatClick);
			// 
			// cbPrivat
			// 
			this.cbPrivat.AutoSize = true;
			this.cbPrivat.Location = new System.Drawing.Point(108, 358);
			this.cbPrivat.Name = "cbPrivat";
			this.cbPrivat.Size = new System.Drawing.Size(53, 17);
			this.cbPrivat.TabIndex = 104;
			this.cbPrivat.Text = "Privat";
			this.cbPrivat.UseVisualStyleBackColor = true;
			this.cbPrivat.CheckedChanged += new System.EventHandler(this.OnCheckPrivatChanged);
			// 
			// labelKontoinhaber
			// 
			this.labelKontoinhaber.AutoSize = true;
			this.labelKontoinhaber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKontoinhaber.Location = new System.Drawing.Point(177, 333);
			this.labelKontoinhaber.Name = "labelKontoinhaber";
			this.labelKontoinhaber.Size = new System.Drawing.Size(84, 15);
			this.labelKontoinhaber.TabIndex = 106;
			this.labelKontoinhaber.Text = "Kontoinhaber:";
			// 
			// editKontoinhaber
			// 
			this.editKontoinhaber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editKontoinhaber.EnterIsTab = true;
			this.editKontoinhaber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editKontoinhaber.Location = new System.Drawing.Point(263, 330);
			this.editKontoinhaber.Name = "editKontoinhaber";
			this.editKontoinhaber.SearchMode = false;
			this.editKontoinhaber.SearchModeAllowed = true;
			this.editKontoinhaber.Size = new System.Drawing.Size(225, 21);
			this.editKontoinhaber.TabIndex = 105;
			this.editKontoinhaber.WantsDefault = false;
			this.editKontoinhaber.Leave += new System.EventHandler(this.OnLeaveKontoinhaber);
			// 
			// EditDebitorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(537, 410);
			this.Controls.Add(this.labelKontoinhaber);
			this.Controls.Add(this.editKontoinhaber);
			this.Controls.Add(this.cbPrivat);
			this.Controls.Add(this.buttonSEPAMandat);
			this.Controls.Add(this.checkEinmalDebitor);
			this.Controls.Add(this.editLimit);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.editMahn3);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.editMahn2);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.editMahn1);
			this.Controls.Add(this.label32);
			this.Name = "EditDebitorDialog";
			this.Controls.SetChildIndex(this.label32, 0);
			this.Controls.SetChildIndex(this.editMahn1, 0);
			this.Controls.SetChildIndex(this.label20, 0);
			this.Controls.SetChildIndex(this.label34, 0);
			this.Controls.SetChildIndex(this.editMahn2, 0);
			this.Controls.SetChildIndex(this.label33, 0);
			this.Controls.SetChildIndex(this.label30, 0);
			this.Controls.SetChildIndex(this.editMahn3, 0);
			this.Controls.SetChildIndex(this.label29, 0);
			this.Controls.SetChildIndex(this.label31, 0);
			this.Controls.SetChildIndex(this.editLimit, 0);
			this.Controls.SetChildIndex(this.checkEinmalDebitor, 0);
			this.Controls.SetChildIndex(this.buttonSEPAMandat, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.editMainKonto, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.buttonContact, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.editName1, 0);
			this.Controls.SetChildIndex(this.editName2, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.editStreet, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.editCountry, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.editCity, 0);
			this.Controls.SetChildIndex(this.label26, 0);
			this.Controls.SetChildIndex(this.editUStID, 0);
			this.Controls.SetChildIndex(this.label16, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.label17, 0);
			this.Controls.SetChildIndex(this.label19, 0);
			this.Controls.SetChildIndex(this.label18, 0);
			this.Controls.SetChildIndex(this.editZahlungsfrist, 0);
			this.Controls.SetChildIndex(this.editSkonto, 0);
			this.Controls.SetChildIndex(this.editSkontoPercentage, 0);
			this.Controls.SetChildIndex(this.label21, 0);
			this.Controls.SetChildIndex(this.comboZahlungsart, 0);
			this.Controls.SetChildIndex(this.label22, 0);
			this.Controls.SetChildIndex(this.label23, 0);
			this.Controls.SetChildIndex(this.comboBank, 0);
			this.Controls.SetChildIndex(this.label24, 0);
			this.Controls.SetChildIndex(this.label25, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.buttonKontiervorschlag, 0);
			this.Controls.SetChildIndex(this.editBLZ, 0);
			this.Controls.SetChildIndex(this.editZipCode, 0);
			this.Controls.SetChildIndex(this.buttonNew, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.editAlpha, 0);
			this.Controls.SetChildIndex(this.editAccount, 0);
			this.Controls.SetChildIndex(this.label27, 0);
			this.Controls.SetChildIndex(this.editBIC, 0);
			this.Controls.SetChildIndex(this.label28, 0);
			this.Controls.SetChildIndex(this.editIBAN, 0);
			this.Controls.SetChildIndex(this.buttonSearchBank, 0);
			this.Controls.SetChildIndex(this.buttonGenerateIban, 0);
			this.Controls.SetChildIndex(this.editBank, 0);
			this.Controls.SetChildIndex(this.buttonPrevious, 0);
			this.Controls.SetChildIndex(this.buttonNext, 0);
			this.Controls.SetChildIndex(this.cbPrivat, 0);
			this.Controls.SetChildIndex(this.editKontoinhaber, 0);
			this.Controls.SetChildIndex(this.labelKontoinhaber, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Created in InitializeComponent; the protected ones can be reached by subclasses.
		/// </summary>
		protected System.Windows.Forms.Label label32;
		protected Lanravan.UI.Controls.UnitTextBox editMahn1;
		protected System.Windows.Forms.Label label20;
		protected System.Windows.Forms.Label label33;
		protected Lanravan.UI.Controls.UnitTextBox editMahn2;
		protected System.Windows.Forms.Label label34;
		protected System.Windows.Forms.Label label29;
		protected Lanravan.UI.Controls.UnitTextBox editMahn3;
		protected System.Windows.Forms.Label label30;
		protected Lanravan.UI.Controls.UnitTextBox editLimit;
		protected System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox checkEinmalDebitor;
		protected System.Windows.Forms.Button buttonSEPAMandat;
		private System.Windows.Forms.CheckBox cbPrivat;
		private System.Windows.Forms.Label labelKontoinhaber;
		private Lanravan.UI.Controls.SearchTextBox editKontoinhaber;
	}
}
