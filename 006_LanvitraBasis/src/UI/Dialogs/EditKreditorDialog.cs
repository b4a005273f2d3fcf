using System;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanvitra.Controls;
using Lanravan.UI;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Master data of a supplier account; the mirror of EditDebitorDialog with the supplier's own
	/// fields (our customer number there, payment priority, account holder).
	/// </summary>
	public class EditKreditorDialog : EditPersKontoDialog
	{
		protected Kreditor m_hKreditor;

		private System.ComponentModel.IContainer components;


		public EditKreditorDialog()
			: base()
		{
			// Starts on the first supplier; without one the dialog opens on a new account.
			Konto nextKred = GetNextKreditor(AppContext.Context.GetMinKreditor() - 1);
			if (nextKred != null)
			{
				this.Init(nextKred.ID);
			}
			else
			{
				this.Init(-1);
				this.OnNew(null, null);
			}
		}


		public EditKreditorDialog(int iKonto) : base()
		{
			this.Init(iKonto);
			editName1.Focus();
		}


		public EditKreditorDialog(int iKonto, bool bSaveAndClose) : base()
		{
			this.Init(iKonto);
			editName1.Focus();
			m_bSaveAndClose = bSaveAndClose;
		}


		public void Init(int iKonto)
		{
			InitializeComponent();

			label1.Text = Global.RES("IDS_KREDITOR_NUMBER") + ":";
			this.Text = "Lieferant bearbeiten";

			this.comboZahlungsart.Items.Add("(Differenziert)");
			this.comboZahlungsart.Items.Add("Überweisung");
			this.comboZahlungsart.Items.Add("Scheck");
			this.comboZahlungsart.Items.Add("Lastschrift");
			this.comboZahlungsart.Items.Add("Abbuchung");
			comboZahlungsart.Leave += new EventHandler(this.OnLeaveZahlungsart);

			if (Lanvitra.Basis.Util.UtilCol.Assert(iKonto == -1))
			{
				editMainKonto.Value = iKonto;
			}
			OnLeaveMainKonto(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// The supplier with the next higher (or lower) number, or null.
		/// </summary>
		private static Kreditor GetNextKreditor(int iKonto)
		{
			return AppContext.Context.DBContext.GetKreditoren().Where(k => k.ID > iKonto).OrderBy(k => k.ID).FirstOrDefault();
		}

		private static Kreditor GetPreviousKreditor(int iKonto)
		{
			return AppContext.Context.DBContext.GetKreditoren().Where(k => k.ID < iKonto).OrderByDescending(k => k.ID).FirstOrDefault();
		}

		protected override void OnLeaveMainKonto(object sender, System.EventArgs e)
		{
			if (m_hPersKonto != null || editMainKonto.Value != null)
			{
				// Only a change of account number counts.
				if ((m_hPersKonto == null && editMainKonto.Value != null)
					|| (m_hPersKonto != null && editMainKonto.Value == null)
					|| (m_hPersKonto != null && m_hPersKonto.ID != Convert.ToInt32(editMainKonto.Value)))
				{
					if (m_bDataChanged)
					{
						DialogResult ret = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"), Global.RES("IDS_SAVE"),
							MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (ret == DialogResult.Yes)
						{
							AppContext.Context.DBContext.SaveKreditor(m_hKreditor);
						}
						else if (ret == DialogResult.Cancel)
						{
							editMainKonto.Value = m_hPersKonto.ID;
							return;
						}
						else if (ret == DialogResult.No)
						{
							// Suggestions stored for a supplier that is not kept are dropped.
							if (AppContext.Context.DBContext.GetKreditor(m_hKreditor.ID) == null)
							{
								AppContext.Context.DBContext.SaveKontiervorschlaege(m_hKreditor.ID, new SortableBindingList<Lanvitra.Basis.Objekte.Buchungen.Kontiervorschlag>());
							}
						}
					}

					if (editMainKonto.Value != null)
					{
						if (ExtensionMethods.GetKontoType(editMainKonto.Value) != KontoType.Kreditor)
						{
							MessageBoxEx.Show(this, Global.RES("IDS_NO_KREDITOR_OR_CREATE"),
								Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							editMainKonto.Focus();
							editMainKonto.SelectAll();
							return;
						}
						m_hKreditor = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editMainKonto.Value));
						// An unused number yields a new, unsaved supplier in the current master data
						// pool.
						if (m_hKreditor == null)
						{
							m_hKreditor = new Kreditor();
							m_hKreditor.ID = Convert.ToInt32(editMainKonto.Value);
							m_hKreditor.StammdatenPoolID = AppContext.Context.CurrentStammdatenPoolID;
						}
					}
					else
					{
						m_hKreditor = null;
					}
					m_hPersKonto = m_hKreditor;
					m_bDataChanged = false;
					LoadValues();

					if (m_hPersKonto == null)
					{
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
					else
					{
						ActivateFields(true);
						this.editName1.Focus();
					}
				}
			}
		}


		protected override void LoadValues()
		{
			base.LoadValues();

			if (m_hKreditor == null)
			{
				editKundenNummer.Text = null;
				editPrioritaet.Value = null;
				editKontoinhaber.Text = null;
				comboZahlungsart.SelectedIndex = 0;
			}
			else
			{
				editKundenNummer.Text = m_hKreditor.KundenNummer;
				editPrioritaet.Value = m_hKreditor.Prioritaet;
				editKontoinhaber.Text = m_hKreditor.Kontoinhaber;

				// These indices must stay in step with OnLeaveZahlungsart.
				comboZahlungsart.SelectedIndex = Array.IndexOf(m_arrZahlungsarten, (Lanvitra.Basis.Enums.Zahlungsart)m_hKreditor.Zahlungsart) + 1;
			}
		}

		/// <summary>
		/// Payment methods of the combo entries 1 to 5 (entry 0 is none).
		/// </summary>
		private static readonly Lanvitra.Basis.Enums.Zahlungsart[] m_arrZahlungsarten =
		{
			Lanvitra.Basis.Enums.Zahlungsart.DIFFERENZIERT,
			Lanvitra.Basis.Enums.Zahlungsart.UEBERWEISUNG,
			Lanvitra.Basis.Enums.Zahlungsart.SCHECK,
			Lanvitra.Basis.Enums.Zahlungsart.LASTSCHRIFT,
			Lanvitra.Basis.Enums.Zahlungsart.ABBUCHUNG
		};


		protected override void ActivateFields(bool bActivate)
		{
			base.ActivateFields(bActivate);

			editKundenNummer.Enabled = bActivate;
			editPrioritaet.Enabled = bActivate;
			editKontoinhaber.Enabled = bActivate;
		}


		protected override void Save()
		{
			base.Save();
			TakeOwnValues();
			AppContext.Context.DBContext.SaveKreditor(m_hKreditor);
		}


		protected override void ShowNext()
		{
			Konto nextKred = GetNextKreditor((m_hPersKonto == null) ? AppContext.Context.GetMinKreditor() - 1 : m_hPersKonto.ID);
			if (nextKred == null)
			{
				MessageBoxEx.Show("In Ihrer Buchhaltung sind keine weiteren Lieferantendaten hinterlegt.");
				return;
			}
			editMainKonto.Value = nextKred.ID;
			OnLeaveMainKonto(this, System.EventArgs.Empty);
			this.buttonNext.Focus();
		}


		protected override void ShowPrevious()
		{
			Konto prevKred = GetPreviousKreditor((m_hPersKonto == null) ? AppContext.Context.GetMaxKreditor() + 1 : m_hPersKonto.ID);
			if (prevKred == null)
			{
				MessageBoxEx.Show("In Ihrer Buchhaltung sind keine weiteren Lieferantendaten hinterlegt.");
				return;
			}
			editMainKonto.Value = prevKred.ID;
			OnLeaveMainKonto(this, System.EventArgs.Empty);
			this.buttonPrevious.Focus();
		}


		private void OnSearchMainKonto(object sender, Lanravan.UI.EventArgs.StringEventArg e)
		{
			KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Kreditor);
			if (DialogResult.OK == dlg.ShowDialog() && dlg.SelectedKonto != -1)
			{
				editMainKonto.Value = dlg.SelectedKonto;
			}
		}

		/// <summary>
		/// Takes customer number, priority and account holder into the supplier.
		/// </summary>
		private void TakeOwnValues()
		{
			if (m_hKreditor == null)
				return;
			m_hKreditor.KundenNummer = Take(m_hKreditor.KundenNummer, editKundenNummer.Text);
			int? iPrioritaet = editPrioritaet.Value == null ? (int?)null : Convert.ToInt32(editPrioritaet.Value);
			if (m_hKreditor.Prioritaet != iPrioritaet)
			{
				m_bDataChanged = true;
				m_hKreditor.Prioritaet = iPrioritaet;
			}
			m_hKreditor.Kontoinhaber = Take(m_hKreditor.Kontoinhaber, editKontoinhaber.Text);
		}

		private void OnLeaveOwnField(object sender, System.EventArgs e)
		{
			TakeOwnValues();
		}


		private void OnLeaveZahlungsart(object sender, System.EventArgs e)
		{
			if (m_hPersKonto == null)
				return;
			Lanvitra.Basis.Enums.Zahlungsart zahlungsart = Lanvitra.Basis.Enums.Zahlungsart.ALLE_NULL;
			if (comboZahlungsart.SelectedIndex > 0)
				zahlungsart = m_arrZahlungsarten[comboZahlungsart.SelectedIndex - 1];
			if (m_hPersKonto.Zahlungsart != (byte)zahlungsart)
			{
				m_bDataChanged = true;
				m_hPersKonto.Zahlungsart = (byte)zahlungsart;
			}
		}


		private void OnNew(object sender, System.EventArgs e)
		{
			this.editMainKonto.Value = AppContext.Context.DBContext.GetNextFreeKonto(KontoType.Kreditor);
			OnLeaveMainKonto(this, System.EventArgs.Empty);
			editName1.Focus();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.labelKundenNummer = new System.Windows.Forms.Label();
			this.editKundenNummer = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelPrioritaet = new System.Windows.Forms.Label();
			this.editPrioritaet = new Lanravan.UI.Controls.UnitTextBox();
			this.labelKontoinhaber = new System.Windows.Forms.Label();
			this.editKontoinhaber = new Lanravan.UI.Controls.SearchTextBox();
			this.SuspendLayout();
			// 
			// buttonContact
			// 
			this.buttonContact.FlatAppearance.BorderSize = 0;
			this.buttonContact.Location = new System.Drawing.Point(12, 377);
			this.buttonContact.Size = new System.Drawing.Size(95, 25);
			// 
			// buttonKontiervorschlag
			// 
			this.buttonKontiervorschlag.FlatAppearance.BorderSize = 0;
			this.buttonKontiervorschlag.Location = new System.Drawing.Point(113, 377);
			this.buttonKontiervorschlag.Size = new System.Drawing.Size(95, 25);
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
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 367);
			// 
			// buttonNew
			// 
			this.buttonNew.FlatAppearance.BorderSize = 0;
			this.buttonNew.Click += new System.EventHandler(this.OnNew);
			// 
			// labelKundenNummer
			// 
			this.labelKundenNummer.AutoSize = true;
			this.labelKundenNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelKundenNummer.Location = new System.Drawing.Point(14, 182);
			this.labelKundenNummer.Name = "labelKundenNummer";
			this.labelKundenNummer.Size = new System.Drawing.Size(74, 15);
			this.labelKundenNummer.TabIndex = 91;
			this.labelKundenNummer.Text = "Kunden-Nr.:";
			// 
			// editKundenNummer
			// 
			this.editKundenNummer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editKundenNummer.EnterIsTab = true;
			this.editKundenNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editKundenNummer.Location = new System.Drawing.Point(108, 179);
			this.editKundenNummer.MaxLength = 30;
			this.editKundenNummer.Name = "editKundenNummer";
			this.editKundenNummer.Size = new System.Drawing.Size(105, 21);
			this.editKundenNummer.TabIndex = 20;
			this.editKundenNummer.WantsDefault = false;
			this.editKundenNummer.Leave += new System.EventHandler(this.OnLeaveOwnField);
			// 
			// labelPrioritaet
			// 
			this.labelPrioritaet.AutoSize = true;
			this.labelPrioritaet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelPrioritaet.Location = new System.Drawing.Point(14, 205);
			this.labelPrioritaet.Name = "labelPrioritaet";
			this.labelPrioritaet.Size = new System.Drawing.Size(55, 15);
			this.labelPrioritaet.TabIndex = 92;
			this.labelPrioritaet.Text = "Priorität:";
			// 
			// editPrioritaet
			// 
			this.editPrioritaet.AllowNegative = false;
			this.editPrioritaet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editPrioritaet.DecimalSeparator = ",";
			this.editPrioritaet.DefaultAdd = 0;
			this.editPrioritaet.EnteringCents = false;
			this.editPrioritaet.EnterIsTab = true;
			this.editPrioritaet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editPrioritaet.GroupSeparator = ".";
			this.editPrioritaet.IsCurrency = false;
			this.editPrioritaet.Location = new System.Drawing.Point(108, 202);
			this.editPrioritaet.MaxLength = 3;
			this.editPrioritaet.Name = "editPrioritaet";
			this.editPrioritaet.NummericsOnly = true;
			this.editPrioritaet.Round = false;
			this.editPrioritaet.Size = new System.Drawing.Size(45, 21);
			this.editPrioritaet.TabIndex = 22;
			this.editPrioritaet.WantsDefault = false;
			this.editPrioritaet.Leave += new System.EventHandler(this.OnLeaveOwnField);
			// 
			// labelKontoinhaber
			// 
			this.labelKontoinhaber.AutoSize = true;
			this.labelKontoinhaber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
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
			this.editKontoinhaber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editKontoinhaber.Location = new System.Drawing.Point(263, 330);
			this.editKontoinhaber.Name = "editKontoinhaber";
			this.editKontoinhaber.SearchMode = false;
			this.editKontoinhaber.SearchModeAllowed = true;
			this.editKontoinhaber.Size = new System.Drawing.Size(225, 21);
			this.editKontoinhaber.TabIndex = 36;
			this.editKontoinhaber.WantsDefault = false;
			this.editKontoinhaber.Leave += new System.EventHandler(this.OnLeaveOwnField);
			// 
			// EditKreditorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(537, 410);
			this.Controls.Add(this.labelKundenNummer);
			this.Controls.Add(this.editKundenNummer);
			this.Controls.Add(this.labelPrioritaet);
			this.Controls.Add(this.editPrioritaet);
			this.Controls.Add(this.labelKontoinhaber);
			this.Controls.Add(this.editKontoinhaber);
			this.Name = "EditKreditorDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Label labelKundenNummer;
		private Lanravan.UI.Controls.EnterToTabTextBox editKundenNummer;
		private System.Windows.Forms.Label labelPrioritaet;
		private Lanravan.UI.Controls.UnitTextBox editPrioritaet;
		private System.Windows.Forms.Label labelKontoinhaber;
		private Lanravan.UI.Controls.SearchTextBox editKontoinhaber;
	}
}
