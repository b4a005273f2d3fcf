using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Master data of a personal account (customer or supplier): address, payment terms, bank
	/// details. EditDebitorDialog and EditKreditorDialog add their own fields and load and save
	/// their own account; this base keeps m_hPersKonto in step with the shared fields.
	/// </summary>
	public abstract class EditPersKontoDialog : Lanravan.Controls.UI.Dialog
	{
		#region Members

		/// <summary>
		/// The account shown; the derived dialog sets it to its own Debitor or Kreditor.
		/// </summary>
		protected PersonenKonto m_hPersKonto;
		protected bool m_bDataChanged;
		/// <summary>
		/// Save closes the dialog with OK (else it stays open for the next account).
		/// </summary>
		protected bool m_bSaveAndClose;
		/// <summary>
		/// IBAN or BIC was edited since the account was loaded (a SEPA mandate may need renewing).
		/// </summary>
		protected bool m_bBICorIBANChanged;

		/// <summary>
		/// Set while LoadValues fills the fields, so their change events count no edit.
		/// </summary>
		private bool m_bLoading;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		protected EditPersKontoDialog()
		{
			InitializeComponent();

			this.comboZahlungsart.Items.Add("");
			this.toolTip.SetToolTip(this.buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
			this.toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
		}

		#endregion

		#region Virtual methods

		/// <summary>
		/// Fills the shared fields from m_hPersKonto, or clears them when no account is loaded.
		/// </summary>
		protected virtual void LoadValues()
		{
			m_bLoading = true;
			try
			{
				PersonenKonto p = m_hPersKonto;
				editName1.Text = p == null ? "" : p.Name1;
				editName2.Text = p == null ? "" : p.Name2;
				editStreet.Text = p == null ? "" : p.Strasse;
				editZipCode.Text = p == null ? "" : p.PLZ;
				editCity.Text = p == null ? "" : p.Ort;
				editCountry.Text = p == null ? "" : p.Laenderkennung;
				editAlpha.Text = p == null ? "" : p.Alpha;
				editUStID.Text = p == null ? "" : p.UStID;
				editBLZ.Text = p == null ? "" : p.BLZ;
				editAccount.Text = p == null ? "" : p.Konto;
				editIBAN.Text = p == null ? "" : p.IBAN;
				editBIC.Text = p == null ? "" : p.BIC;
				editBank.Text = p == null ? "" : p.Bank;
				editZahlungsfrist.Value = (p == null || p.ZahlungsfristTage == 0) ? (decimal?)null : p.ZahlungsfristTage;
				editSkonto.Value = (p == null || p.SkontoTage1 == 0) ? (decimal?)null : p.SkontoTage1;
				editSkontoPercentage.Value = p == null ? null : p.SkontoProzent1;

				LoadHausbanken();
				comboBank.SelectedIndex = 0;
				if (p != null)
				{
					for (int i = 1; i < comboBank.Items.Count; i++)
					{
						if (((HausbankKonto)comboBank.Items[i]).ID == p.ZVBankkonto)
						{
							comboBank.SelectedIndex = i;
							break;
						}
					}
				}
			}
			finally
			{
				m_bLoading = false;
			}
			m_bBICorIBANChanged = false;
		}

		/// <summary>
		/// Enables the shared fields for editing; the account number field stays usable.
		/// </summary>
		protected virtual void ActivateFields(bool bActivate)
		{
			foreach (Control c in new Control[] { editName1, editName2, editStreet, editZipCode, editCity, editCountry,
				editAlpha, editUStID, editBLZ, editAccount, editIBAN, editBIC, editBank, editZahlungsfrist, editSkonto,
				editSkontoPercentage, comboBank, comboZahlungsart, buttonSave, buttonContact, buttonGenerateIban,
				buttonKontiervorschlag, buttonSearchBank })
			{
				c.Enabled = bActivate;
			}
		}

		/// <summary>
		/// Takes the shared fields into m_hPersKonto and notes who changed it when; the derived
		/// dialog then writes its account.
		/// </summary>
		protected virtual void Save()
		{
			if (m_hPersKonto == null)
				return;
			TakeValues();
			m_hPersKonto.BearbeitetVon = AppContext.Context.CurrentBearbeiter.Kuerzel;
			m_hPersKonto.BearbeitetUm = DateTime.Now;
		}

		protected abstract void ShowNext();

		protected abstract void ShowPrevious();

		protected abstract void OnLeaveMainKonto(object sender, System.EventArgs e);

		#endregion

		#region Field handling

		private void LoadHausbanken()
		{
			comboBank.Items.Clear();
			comboBank.Items.Add("");
			List<HausbankKonto> listBanken = AppContext.Context.GetHausbanken();
			if (listBanken != null)
			{
				foreach (HausbankKonto bank in listBanken)
					comboBank.Items.Add(bank);
			}
		}

		/// <summary>
		/// Copies every shared field into the account and marks it changed where a value differs.
		/// </summary>
		private void TakeValues()
		{
			PersonenKonto p = m_hPersKonto;
			p.Name1 = Take(p.Name1, editName1.Text);
			p.Name2 = Take(p.Name2, editName2.Text);
			p.Strasse = Take(p.Strasse, editStreet.Text);
			p.PLZ = Take(p.PLZ, editZipCode.Text);
			p.Ort = Take(p.Ort, editCity.Text);
			p.Laenderkennung = Take(p.Laenderkennung, editCountry.Text.ToUpper());
			p.Alpha = Take(p.Alpha, editAlpha.Text);
			p.UStID = Take(p.UStID, editUStID.Text);
			p.BLZ = Take(p.BLZ, editBLZ.Text);
			p.Konto = Take(p.Konto, editAccount.Text);
			p.Bank = Take(p.Bank, editBank.Text);

			string strIBAN = NormalizeIBAN(editIBAN.Text);
			string strBIC = editBIC.Text.Trim().ToUpper();
			if ((p.IBAN ?? "") != strIBAN || (p.BIC ?? "") != strBIC)
				m_bBICorIBANChanged = true;
			p.IBAN = Take(p.IBAN, strIBAN);
			p.BIC = Take(p.BIC, strBIC);

			int iFrist = Convert.ToInt32(editZahlungsfrist.Value.GetValueOrDefault());
			if (p.ZahlungsfristTage != iFrist)
			{
				p.ZahlungsfristTage = iFrist;
				m_bDataChanged = true;
			}
			int iSkonto = Convert.ToInt32(editSkonto.Value.GetValueOrDefault());
			if (p.SkontoTage1 != iSkonto)
			{
				p.SkontoTage1 = iSkonto;
				m_bDataChanged = true;
			}
			if (p.SkontoProzent1 != editSkontoPercentage.Value)
			{
				p.SkontoProzent1 = editSkontoPercentage.Value;
				m_bDataChanged = true;
			}
			int iZVBank = comboBank.SelectedItem is HausbankKonto ? ((HausbankKonto)comboBank.SelectedItem).ID : 0;
			if (p.ZVBankkonto != iZVBank)
			{
				p.ZVBankkonto = iZVBank;
				m_bDataChanged = true;
			}
		}

		protected string Take(string strOld, string strNew)
		{
			strNew = (strNew ?? "").Trim();
			if ((strOld ?? "") != strNew)
			{
				m_bDataChanged = true;
				return strNew;
			}
			return strOld;
		}

		private void OnLeaveField(object sender, System.EventArgs e)
		{
			if (m_hPersKonto == null || m_bLoading)
				return;
			if (sender == editIBAN && !CheckIBAN())
				return;
			TakeValues();
		}

		private void OnBankChanged(object sender, System.EventArgs e)
		{
			if (m_hPersKonto == null || m_bLoading)
				return;
			TakeValues();
		}

		private static string NormalizeIBAN(string strIBAN)
		{
			return (strIBAN ?? "").Replace(" ", "").Trim().ToUpper();
		}

		/// <summary>
		/// An IBAN that is entered must be valid; an empty field is allowed. A wrong IBAN is
		/// refused with a message and the field keeps the focus.
		/// </summary>
		private bool CheckIBAN()
		{
			string strIBAN = NormalizeIBAN(editIBAN.Text);
			if (strIBAN.Length == 0 || ALVOTRO.IBAN.IsIBAN(strIBAN))
				return true;

			MessageBoxEx.Show(this, "Die IBAN " + strIBAN + " ist ungültig.", Global.RES("IDS_INPUT_ERROR"),
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			editIBAN.Focus();
			editIBAN.SelectAll();
			return false;
		}

		#endregion

		#region Buttons

		private void OnSave(object sender, System.EventArgs e)
		{
			if (m_hPersKonto == null)
				return;
			if (!CheckIBAN())
				return;

			Save();
			m_bDataChanged = false;
			m_bBICorIBANChanged = false;

			if (m_bSaveAndClose)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Closing with unsaved edits asks whether to save them first.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			if (m_hPersKonto != null)
			{
				TakeValues();
				if (m_bDataChanged)
				{
					DialogResult ret = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"), Global.RES("IDS_SAVE"),
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (ret == DialogResult.Cancel)
						return;
					if (ret == DialogResult.Yes)
					{
						if (!CheckIBAN())
							return;
						Save();
						m_bDataChanged = false;
						DialogResult = DialogResult.OK;
						Close();
						return;
					}
				}
			}
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void OnNext(object sender, System.EventArgs e)
		{
			ShowNext();
		}

		private void OnPrevious(object sender, System.EventArgs e)
		{
			ShowPrevious();
		}

		/// <summary>
		/// Looks the bank up by bank code (or name) and takes its code, name and BIC.
		/// </summary>
		private void OnSearchBank(object sender, System.EventArgs e)
		{
			string strText = editBLZ.Text.Trim().Length > 0 ? editBLZ.Text.Trim() : editBank.Text.Trim();
			BankSearchDialog dlg = new BankSearchDialog(strText);
			if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedBank != null)
			{
				BankData bank = dlg.SelectedBank;
				editBLZ.Text = bank.BLZ;
				editBank.Text = bank.Name;
				editBIC.Text = bank.BIC;
				if (m_hPersKonto != null)
					TakeValues();
			}
		}

		/// <summary>
		/// Builds the IBAN from bank code and account number (German, Austrian or Swiss form, by
		/// the account's country, else the bookkeeping's).
		/// </summary>
		private void OnGenerateIban(object sender, System.EventArgs e)
		{
			string strLand = editCountry.Text.Trim().ToUpper();
			if (strLand != "DE" && strLand != "AT" && strLand != "CH")
				strLand = AppContext.Context.FibuIsCH() ? "CH" : (AppContext.Context.FibuIsAT() ? "AT" : "DE");

			string strIBAN = CreateIBAN(strLand, editBLZ.Text, editAccount.Text);
			if (strIBAN == null)
			{
				MessageBoxEx.Show(this, "Bitte geben Sie Bankleitzahl und Kontonummer an.", Global.RES("IDS_INPUT_ERROR"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			editIBAN.Text = strIBAN;
			if (m_hPersKonto != null)
				TakeValues();
		}

		/// <summary>
		/// IBAN of a domestic account: country, check digits (ISO 7064 mod 97-10), bank code and
		/// account number padded to the country's lengths (DE 8+10, AT 5+11, CH 5+12). Null when a
		/// part is missing, not numeric or too long.
		/// </summary>
		public static string CreateIBAN(string strLand, string strBLZ, string strKonto)
		{
			strBLZ = (strBLZ ?? "").Replace(" ", "");
			strKonto = (strKonto ?? "").Replace(" ", "");
			int iBLZ = strLand == "DE" ? 8 : 5;
			int iKonto = strLand == "DE" ? 10 : (strLand == "AT" ? 11 : 12);
			if (strBLZ.Length == 0 || strKonto.Length == 0 || strBLZ.Length > iBLZ || strKonto.Length > iKonto)
				return null;
			foreach (char c in strBLZ + strKonto)
			{
				if (!char.IsDigit(c))
					return null;
			}
			string strBBAN = strBLZ.PadLeft(iBLZ, '0') + strKonto.PadLeft(iKonto, '0');
			string strNumeric = strBBAN + (strLand[0] - 'A' + 10).ToString() + (strLand[1] - 'A' + 10).ToString() + "00";
			int iRest = 0;
			foreach (char c in strNumeric)
				iRest = (iRest * 10 + (c - '0')) % 97;
			int iPruef = 98 - iRest;
			return strLand + iPruef.ToString("00") + strBBAN;
		}

		/// <summary>
		/// Contact data of the account (phones, fax, e-mail, home page, contact persons).
		/// </summary>
		private void OnContact(object sender, System.EventArgs e)
		{
			if (m_hPersKonto == null)
				return;

			string[] captions = { "Telefon:", "Telefon 2:", "Telefon 3:", "Telefon 4:", "Mobil:", "Mobil 2:", "Fax:",
				"E-Mail:", "Homepage:", "Ansprechpartner 1:", "Ansprechpartner 2:", "Ansprechpartner 3:" };
			string[] properties = { "Telefon", "Telefon1", "Telefon2", "Telefon3", "Mobil1", "Mobil2", "Fax",
				"EMail", "Homepage", "SachbearbeiterName1", "SachbearbeiterName2", "SachbearbeiterName3" };

			using (Lanravan.Controls.UI.Dialog dlg = new Lanravan.Controls.UI.Dialog())
			{
				dlg.Text = buttonContact.Text.Replace("&", "") + " " + m_hPersKonto.ID;
				dlg.ClientSize = new Size(400, 50 + captions.Length * 25 + 40);
				EnterToTabTextBox[] edits = new EnterToTabTextBox[captions.Length];
				for (int i = 0; i < captions.Length; i++)
				{
					Label label = new Label { AutoSize = true, Location = new Point(14, 38 + i * 25), Text = captions[i] };
					edits[i] = new EnterToTabTextBox
					{
						BackColor = Color.FromArgb(239, 243, 231),
						EnterIsTab = true,
						Font = new Font("Microsoft Sans Serif", 9F),
						Location = new Point(140, 35 + i * 25),
						Size = new Size(245, 21),
						TabIndex = i,
						Text = (string)typeof(PersonenKonto).GetProperty(properties[i]).GetValue(m_hPersKonto, null)
					};
					dlg.Controls.Add(label);
					dlg.Controls.Add(edits[i]);
				}
				Button ok = CreateButton("&OK", new Point(179, dlg.ClientSize.Height - 35), captions.Length);
				ok.DialogResult = DialogResult.OK;
				Button cancel = CreateButton(buttonCancel.Text, new Point(285, dlg.ClientSize.Height - 35), captions.Length + 1);
				cancel.DialogResult = DialogResult.Cancel;
				dlg.Controls.Add(ok);
				dlg.Controls.Add(cancel);
				dlg.AcceptButton = ok;
				dlg.CancelButton = cancel;

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					for (int i = 0; i < captions.Length; i++)
					{
						System.Reflection.PropertyInfo prop = typeof(PersonenKonto).GetProperty(properties[i]);
						string strOld = (string)prop.GetValue(m_hPersKonto, null);
						prop.SetValue(m_hPersKonto, Take(strOld, edits[i].Text), null);
					}
				}
			}
		}

		/// <summary>
		/// The account's posting suggestions (counter account and booking text), which the booking
		/// forms offer when the account is entered. They are stored at once under the account
		/// number.
		/// </summary>
		private void OnKontiervorschlag(object sender, System.EventArgs e)
		{
			if (m_hPersKonto == null)
				return;

			SortableBindingList<Kontiervorschlag> listVorschlaege = AppContext.Context.DBContext.GetKontiervorschlaege(m_hPersKonto.ID)
				?? new SortableBindingList<Kontiervorschlag>();

			using (Lanravan.Controls.UI.Dialog dlg = new Lanravan.Controls.UI.Dialog())
			{
				dlg.Text = buttonKontiervorschlag.Text.Replace("&", "") + " " + m_hPersKonto.ID;
				dlg.ClientSize = new Size(537, 300);
				DataGridView grid = new DataGridView
				{
					AutoGenerateColumns = false,
					AllowUserToAddRows = true,
					AllowUserToDeleteRows = true,
					BackgroundColor = Color.FromArgb(239, 243, 231),
					Location = new Point(12, 35),
					Size = new Size(513, 220),
					RowHeadersWidth = 25
				};
				grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Konto", HeaderText = "Konto", Width = 80 });
				grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Buchungstext", HeaderText = "Buchungstext", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
				BindingSource source = new BindingSource { DataSource = listVorschlaege };
				grid.DataSource = source;
				grid.DataError += (s, args) => { args.ThrowException = false; };
				Button ok = CreateButton(buttonSave.Text, new Point(319, 265), 1);
				ok.DialogResult = DialogResult.OK;
				Button cancel = CreateButton(buttonCancel.Text, new Point(425, 265), 2);
				cancel.DialogResult = DialogResult.Cancel;
				dlg.Controls.Add(grid);
				dlg.Controls.Add(ok);
				dlg.Controls.Add(cancel);
				dlg.CancelButton = cancel;

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					grid.EndEdit();
					source.EndEdit();
					SortableBindingList<Kontiervorschlag> listSave = new SortableBindingList<Kontiervorschlag>();
					int iPos = 0;
					foreach (Kontiervorschlag v in listVorschlaege)
					{
						if (v.Konto <= 0)
							continue;
						v.PersKonto = m_hPersKonto.ID;
						v.Position = iPos++;
						v.KontoName = AppContext.Context.GetKontoBezeichnung(v.Konto);
						listSave.Add(v);
					}
					AppContext.Context.DBContext.SaveKontiervorschlaege(m_hPersKonto.ID, listSave);
				}
			}
		}

		private static Button CreateButton(string strText, Point location, int iTabIndex)
		{
			Button button = new Button
			{
				BackColor = Color.FromArgb(127, 146, 160),
				FlatStyle = FlatStyle.Flat,
				ForeColor = Color.White,
				Location = location,
				Size = new Size(100, 25),
				TabIndex = iTabIndex,
				Text = strText,
				UseVisualStyleBackColor = false
			};
			button.FlatAppearance.BorderSize = 0;
			return button;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.editMainKonto = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.buttonPrevious = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonNew = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.editAlpha = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editName1 = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.editName2 = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.editStreet = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.editCountry = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.editZipCode = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.editCity = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.editUStID = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.editZahlungsfrist = new Lanravan.UI.Controls.UnitTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.editSkonto = new Lanravan.UI.Controls.UnitTextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.editSkontoPercentage = new Lanravan.UI.Controls.UnitTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.comboZahlungsart = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.comboBank = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.editBLZ = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.editBank = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.buttonSearchBank = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.editAccount = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.editIBAN = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.buttonGenerateIban = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.editBIC = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.buttonContact = new System.Windows.Forms.Button();
			this.buttonKontiervorschlag = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label1.Location = new System.Drawing.Point(14, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 15);
			this.label1.TabIndex = 50;
			this.label1.Text = "Konto:";
			// 
			// editMainKonto
			// 
			this.editMainKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMainKonto.EnterIsTab = true;
			this.editMainKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editMainKonto.Location = new System.Drawing.Point(108, 36);
			this.editMainKonto.MaxLength = 9;
			this.editMainKonto.Name = "editMainKonto";
			this.editMainKonto.Size = new System.Drawing.Size(90, 21);
			this.editMainKonto.TabIndex = 0;
			this.editMainKonto.WantsDefault = false;
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPrevious.ForeColor = System.Drawing.Color.White;
			this.buttonPrevious.Location = new System.Drawing.Point(204, 35);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new System.Drawing.Size(25, 23);
			this.buttonPrevious.TabIndex = 1;
			this.buttonPrevious.TabStop = false;
			this.buttonPrevious.Text = "<";
			this.buttonPrevious.UseVisualStyleBackColor = false;
			this.buttonPrevious.Click += new System.EventHandler(this.OnPrevious);
			// 
			// buttonNext
			// 
			this.buttonNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNext.ForeColor = System.Drawing.Color.White;
			this.buttonNext.Location = new System.Drawing.Point(231, 35);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(25, 23);
			this.buttonNext.TabIndex = 2;
			this.buttonNext.TabStop = false;
			this.buttonNext.Text = ">";
			this.buttonNext.UseVisualStyleBackColor = false;
			this.buttonNext.Click += new System.EventHandler(this.OnNext);
			// 
			// buttonNew
			// 
			this.buttonNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNew.ForeColor = System.Drawing.Color.White;
			this.buttonNew.Location = new System.Drawing.Point(262, 35);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(60, 23);
			this.buttonNew.TabIndex = 3;
			this.buttonNew.TabStop = false;
			this.buttonNew.Text = "Ne&u";
			this.buttonNew.UseVisualStyleBackColor = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label14.Location = new System.Drawing.Point(330, 39);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(68, 15);
			this.label14.TabIndex = 51;
			this.label14.Text = "Suchname:";
			// 
			// editAlpha
			// 
			this.editAlpha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editAlpha.EnterIsTab = true;
			this.editAlpha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editAlpha.Location = new System.Drawing.Point(400, 36);
			this.editAlpha.MaxLength = 30;
			this.editAlpha.Name = "editAlpha";
			this.editAlpha.Size = new System.Drawing.Size(125, 21);
			this.editAlpha.TabIndex = 4;
			this.editAlpha.WantsDefault = false;
			this.editAlpha.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label8.Location = new System.Drawing.Point(12, 62);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(513, 1);
			this.label8.TabIndex = 52;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label2.Location = new System.Drawing.Point(14, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 15);
			this.label2.TabIndex = 53;
			this.label2.Text = "Name 1:";
			// 
			// editName1
			// 
			this.editName1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editName1.EnterIsTab = true;
			this.editName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editName1.Location = new System.Drawing.Point(108, 68);
			this.editName1.MaxLength = 50;
			this.editName1.Name = "editName1";
			this.editName1.Size = new System.Drawing.Size(417, 21);
			this.editName1.TabIndex = 5;
			this.editName1.WantsDefault = false;
			this.editName1.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label3.Location = new System.Drawing.Point(14, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 15);
			this.label3.TabIndex = 54;
			this.label3.Text = "Name 2:";
			// 
			// editName2
			// 
			this.editName2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editName2.EnterIsTab = true;
			this.editName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editName2.Location = new System.Drawing.Point(108, 91);
			this.editName2.MaxLength = 50;
			this.editName2.Name = "editName2";
			this.editName2.Size = new System.Drawing.Size(417, 21);
			this.editName2.TabIndex = 6;
			this.editName2.WantsDefault = false;
			this.editName2.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label4.Location = new System.Drawing.Point(14, 117);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 15);
			this.label4.TabIndex = 55;
			this.label4.Text = "Straße:";
			// 
			// editStreet
			// 
			this.editStreet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editStreet.EnterIsTab = true;
			this.editStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editStreet.Location = new System.Drawing.Point(108, 114);
			this.editStreet.MaxLength = 50;
			this.editStreet.Name = "editStreet";
			this.editStreet.Size = new System.Drawing.Size(417, 21);
			this.editStreet.TabIndex = 7;
			this.editStreet.WantsDefault = false;
			this.editStreet.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label5.Location = new System.Drawing.Point(14, 140);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 15);
			this.label5.TabIndex = 56;
			this.label5.Text = "LK:";
			// 
			// editCountry
			// 
			this.editCountry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.editCountry.EnterIsTab = true;
			this.editCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editCountry.Location = new System.Drawing.Point(108, 137);
			this.editCountry.MaxLength = 3;
			this.editCountry.Name = "editCountry";
			this.editCountry.Size = new System.Drawing.Size(40, 21);
			this.editCountry.TabIndex = 8;
			this.editCountry.WantsDefault = false;
			this.editCountry.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label6.Location = new System.Drawing.Point(155, 140);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 15);
			this.label6.TabIndex = 57;
			this.label6.Text = "PLZ:";
			// 
			// editZipCode
			// 
			this.editZipCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editZipCode.EnterIsTab = true;
			this.editZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editZipCode.Location = new System.Drawing.Point(190, 137);
			this.editZipCode.MaxLength = 10;
			this.editZipCode.Name = "editZipCode";
			this.editZipCode.Size = new System.Drawing.Size(60, 21);
			this.editZipCode.TabIndex = 9;
			this.editZipCode.WantsDefault = false;
			this.editZipCode.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label7.Location = new System.Drawing.Point(257, 140);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(27, 15);
			this.label7.TabIndex = 58;
			this.label7.Text = "Ort:";
			// 
			// editCity
			// 
			this.editCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editCity.EnterIsTab = true;
			this.editCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editCity.Location = new System.Drawing.Point(290, 137);
			this.editCity.MaxLength = 50;
			this.editCity.Name = "editCity";
			this.editCity.Size = new System.Drawing.Size(235, 21);
			this.editCity.TabIndex = 10;
			this.editCity.WantsDefault = false;
			this.editCity.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label26.Location = new System.Drawing.Point(223, 159);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(65, 15);
			this.label26.TabIndex = 59;
			this.label26.Text = "USt-IdNr.:";
			// 
			// editUStID
			// 
			this.editUStID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editUStID.EnterIsTab = true;
			this.editUStID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editUStID.Location = new System.Drawing.Point(309, 156);
			this.editUStID.MaxLength = 20;
			this.editUStID.Name = "editUStID";
			this.editUStID.Size = new System.Drawing.Size(216, 21);
			this.editUStID.TabIndex = 11;
			this.editUStID.WantsDefault = false;
			this.editUStID.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label15.Location = new System.Drawing.Point(223, 182);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 15);
			this.label15.TabIndex = 60;
			this.label15.Text = "Zahlungsziel:";
			// 
			// editZahlungsfrist
			// 
			this.editZahlungsfrist.AllowNegative = false;
			this.editZahlungsfrist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editZahlungsfrist.DecimalSeparator = ",";
			this.editZahlungsfrist.DefaultAdd = 0;
			this.editZahlungsfrist.EnteringCents = false;
			this.editZahlungsfrist.EnterIsTab = true;
			this.editZahlungsfrist.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editZahlungsfrist.GroupSeparator = ".";
			this.editZahlungsfrist.IsCurrency = false;
			this.editZahlungsfrist.Location = new System.Drawing.Point(309, 179);
			this.editZahlungsfrist.MaxLength = 4;
			this.editZahlungsfrist.Name = "editZahlungsfrist";
			this.editZahlungsfrist.NummericsOnly = true;
			this.editZahlungsfrist.Round = false;
			this.editZahlungsfrist.Size = new System.Drawing.Size(45, 21);
			this.editZahlungsfrist.TabIndex = 21;
			this.editZahlungsfrist.WantsDefault = false;
			this.editZahlungsfrist.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label16.Location = new System.Drawing.Point(358, 182);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(35, 15);
			this.label16.TabIndex = 61;
			this.label16.Text = "Tage";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label17.Location = new System.Drawing.Point(223, 205);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(48, 15);
			this.label17.TabIndex = 62;
			this.label17.Text = "Skonto:";
			// 
			// editSkonto
			// 
			this.editSkonto.AllowNegative = false;
			this.editSkonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editSkonto.DecimalSeparator = ",";
			this.editSkonto.DefaultAdd = 0;
			this.editSkonto.EnteringCents = false;
			this.editSkonto.EnterIsTab = true;
			this.editSkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editSkonto.GroupSeparator = ".";
			this.editSkonto.IsCurrency = false;
			this.editSkonto.Location = new System.Drawing.Point(309, 202);
			this.editSkonto.MaxLength = 4;
			this.editSkonto.Name = "editSkonto";
			this.editSkonto.NummericsOnly = true;
			this.editSkonto.Round = false;
			this.editSkonto.Size = new System.Drawing.Size(45, 21);
			this.editSkonto.TabIndex = 23;
			this.editSkonto.WantsDefault = false;
			this.editSkonto.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label18.Location = new System.Drawing.Point(358, 205);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 15);
			this.label18.TabIndex = 63;
			this.label18.Text = "Tage";
			// 
			// editSkontoPercentage
			// 
			this.editSkontoPercentage.AllowNegative = false;
			this.editSkontoPercentage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editSkontoPercentage.DecimalSeparator = ",";
			this.editSkontoPercentage.DefaultAdd = 0;
			this.editSkontoPercentage.EnteringCents = false;
			this.editSkontoPercentage.EnterIsTab = true;
			this.editSkontoPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editSkontoPercentage.GroupSeparator = ".";
			this.editSkontoPercentage.IsCurrency = true;
			this.editSkontoPercentage.Location = new System.Drawing.Point(400, 202);
			this.editSkontoPercentage.MaxLength = 6;
			this.editSkontoPercentage.Name = "editSkontoPercentage";
			this.editSkontoPercentage.Round = true;
			this.editSkontoPercentage.Size = new System.Drawing.Size(50, 21);
			this.editSkontoPercentage.TabIndex = 24;
			this.editSkontoPercentage.WantsDefault = false;
			this.editSkontoPercentage.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label19.Location = new System.Drawing.Point(454, 205);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(17, 15);
			this.label19.TabIndex = 64;
			this.label19.Text = "%";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label21.Location = new System.Drawing.Point(14, 251);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(76, 15);
			this.label21.TabIndex = 65;
			this.label21.Text = "Zahlungsart:";
			// 
			// comboZahlungsart
			// 
			this.comboZahlungsart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.comboZahlungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboZahlungsart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboZahlungsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.comboZahlungsart.Location = new System.Drawing.Point(108, 248);
			this.comboZahlungsart.Name = "comboZahlungsart";
			this.comboZahlungsart.Size = new System.Drawing.Size(105, 23);
			this.comboZahlungsart.TabIndex = 27;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label22.Location = new System.Drawing.Point(223, 251);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(56, 15);
			this.label22.TabIndex = 66;
			this.label22.Text = "ZV-Bank:";
			// 
			// comboBank
			// 
			this.comboBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.comboBank.DisplayMember = "DisplayName";
			this.comboBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.comboBank.Location = new System.Drawing.Point(309, 248);
			this.comboBank.Name = "comboBank";
			this.comboBank.Size = new System.Drawing.Size(216, 23);
			this.comboBank.TabIndex = 28;
			this.comboBank.SelectedIndexChanged += new System.EventHandler(this.OnBankChanged);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label9.Location = new System.Drawing.Point(12, 276);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(513, 1);
			this.label9.TabIndex = 67;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.label12.Location = new System.Drawing.Point(14, 262);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(0, 15);
			this.label12.TabIndex = 68;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label23.Location = new System.Drawing.Point(14, 286);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(32, 15);
			this.label23.TabIndex = 69;
			this.label23.Text = "BLZ:";
			// 
			// editBLZ
			// 
			this.editBLZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBLZ.EnterIsTab = true;
			this.editBLZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editBLZ.Location = new System.Drawing.Point(108, 283);
			this.editBLZ.MaxLength = 8;
			this.editBLZ.Name = "editBLZ";
			this.editBLZ.Size = new System.Drawing.Size(80, 21);
			this.editBLZ.TabIndex = 29;
			this.editBLZ.WantsDefault = false;
			this.editBLZ.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label25.Location = new System.Drawing.Point(195, 286);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(38, 15);
			this.label25.TabIndex = 70;
			this.label25.Text = "Bank:";
			// 
			// editBank
			// 
			this.editBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBank.EnterIsTab = true;
			this.editBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editBank.Location = new System.Drawing.Point(237, 283);
			this.editBank.MaxLength = 50;
			this.editBank.Name = "editBank";
			this.editBank.Size = new System.Drawing.Size(222, 21);
			this.editBank.TabIndex = 30;
			this.editBank.WantsDefault = false;
			this.editBank.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// buttonSearchBank
			// 
			this.buttonSearchBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonSearchBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSearchBank.ForeColor = System.Drawing.Color.White;
			this.buttonSearchBank.Location = new System.Drawing.Point(465, 282);
			this.buttonSearchBank.Name = "buttonSearchBank";
			this.buttonSearchBank.Size = new System.Drawing.Size(60, 23);
			this.buttonSearchBank.TabIndex = 31;
			this.buttonSearchBank.Text = "Su&chen";
			this.buttonSearchBank.UseVisualStyleBackColor = false;
			this.buttonSearchBank.Click += new System.EventHandler(this.OnSearchBank);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label24.Location = new System.Drawing.Point(14, 309);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(63, 15);
			this.label24.TabIndex = 71;
			this.label24.Text = "Konto-Nr.:";
			// 
			// editAccount
			// 
			this.editAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editAccount.EnterIsTab = true;
			this.editAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editAccount.Location = new System.Drawing.Point(108, 306);
			this.editAccount.MaxLength = 12;
			this.editAccount.Name = "editAccount";
			this.editAccount.Size = new System.Drawing.Size(105, 21);
			this.editAccount.TabIndex = 32;
			this.editAccount.WantsDefault = false;
			this.editAccount.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label28.Location = new System.Drawing.Point(223, 309);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(36, 15);
			this.label28.TabIndex = 72;
			this.label28.Text = "IBAN:";
			// 
			// editIBAN
			// 
			this.editIBAN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editIBAN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.editIBAN.EnterIsTab = true;
			this.editIBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editIBAN.Location = new System.Drawing.Point(263, 306);
			this.editIBAN.MaxLength = 42;
			this.editIBAN.Name = "editIBAN";
			this.editIBAN.Size = new System.Drawing.Size(190, 21);
			this.editIBAN.TabIndex = 33;
			this.editIBAN.WantsDefault = false;
			this.editIBAN.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// buttonGenerateIban
			// 
			this.buttonGenerateIban.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonGenerateIban.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonGenerateIban.ForeColor = System.Drawing.Color.White;
			this.buttonGenerateIban.Location = new System.Drawing.Point(459, 305);
			this.buttonGenerateIban.Name = "buttonGenerateIban";
			this.buttonGenerateIban.Size = new System.Drawing.Size(66, 23);
			this.buttonGenerateIban.TabIndex = 34;
			this.buttonGenerateIban.Text = "&IBAN";
			this.buttonGenerateIban.UseVisualStyleBackColor = false;
			this.buttonGenerateIban.Click += new System.EventHandler(this.OnGenerateIban);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label27.Location = new System.Drawing.Point(14, 333);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(29, 15);
			this.label27.TabIndex = 73;
			this.label27.Text = "BIC:";
			// 
			// editBIC
			// 
			this.editBIC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBIC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.editBIC.EnterIsTab = true;
			this.editBIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editBIC.Location = new System.Drawing.Point(108, 330);
			this.editBIC.MaxLength = 11;
			this.editBIC.Name = "editBIC";
			this.editBIC.Size = new System.Drawing.Size(65, 21);
			this.editBIC.TabIndex = 35;
			this.editBIC.WantsDefault = false;
			this.editBIC.Leave += new System.EventHandler(this.OnLeaveField);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label10.Location = new System.Drawing.Point(12, 370);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(513, 1);
			this.label10.TabIndex = 74;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label11.Location = new System.Drawing.Point(8, 62);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(1, 310);
			this.label11.TabIndex = 75;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label13.Location = new System.Drawing.Point(528, 62);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(1, 310);
			this.label13.TabIndex = 76;
			// 
			// buttonContact
			// 
			this.buttonContact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonContact.ForeColor = System.Drawing.Color.White;
			this.buttonContact.Location = new System.Drawing.Point(12, 352);
			this.buttonContact.Name = "buttonContact";
			this.buttonContact.Size = new System.Drawing.Size(100, 25);
			this.buttonContact.TabIndex = 40;
			this.buttonContact.Text = "&Kontaktdaten";
			this.buttonContact.UseVisualStyleBackColor = false;
			this.buttonContact.Click += new System.EventHandler(this.OnContact);
			// 
			// buttonKontiervorschlag
			// 
			this.buttonKontiervorschlag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonKontiervorschlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonKontiervorschlag.ForeColor = System.Drawing.Color.White;
			this.buttonKontiervorschlag.Location = new System.Drawing.Point(118, 352);
			this.buttonKontiervorschlag.Name = "buttonKontiervorschlag";
			this.buttonKontiervorschlag.Size = new System.Drawing.Size(100, 25);
			this.buttonKontiervorschlag.TabIndex = 41;
			this.buttonKontiervorschlag.Text = "Kon&tierung";
			this.buttonKontiervorschlag.UseVisualStyleBackColor = false;
			this.buttonKontiervorschlag.Click += new System.EventHandler(this.OnKontiervorschlag);
			// 
			// buttonSave
			// 
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(318, 352);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 25);
			this.buttonSave.TabIndex = 42;
			this.buttonSave.Text = "&Speichern";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.OnSave);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(424, 352);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 43;
			this.buttonCancel.Text = "S&chließen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// EditPersKontoDialog
			// 
			this.ClientSize = new System.Drawing.Size(537, 385);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.editMainKonto);
			this.Controls.Add(this.buttonPrevious);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.editAlpha);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.editName1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.editName2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.editStreet);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.editCountry);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.editZipCode);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.editCity);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.editUStID);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.editZahlungsfrist);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.editSkonto);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.editSkontoPercentage);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.comboZahlungsart);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.comboBank);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.editBLZ);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.editBank);
			this.Controls.Add(this.buttonSearchBank);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.editAccount);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.editIBAN);
			this.Controls.Add(this.buttonGenerateIban);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.editBIC);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.buttonContact);
			this.Controls.Add(this.buttonKontiervorschlag);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Name = "EditPersKontoDialog";
			this.Text = "Personenkonto bearbeiten";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.Label label7;
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Label label9;
		protected System.Windows.Forms.Label label10;
		protected System.Windows.Forms.Label label11;
		protected System.Windows.Forms.Label label12;
		protected System.Windows.Forms.Label label13;
		protected System.Windows.Forms.Label label14;
		protected System.Windows.Forms.Label label15;
		protected System.Windows.Forms.Label label16;
		protected System.Windows.Forms.Label label17;
		protected System.Windows.Forms.Label label18;
		protected System.Windows.Forms.Label label19;
		protected System.Windows.Forms.Label label21;
		protected System.Windows.Forms.Label label22;
		protected System.Windows.Forms.Label label23;
		protected System.Windows.Forms.Label label24;
		protected System.Windows.Forms.Label label25;
		protected System.Windows.Forms.Label label26;
		protected System.Windows.Forms.Label label27;
		protected System.Windows.Forms.Label label28;
		protected Lanravan.UI.Controls.SearchKontoTextBox editMainKonto;
		protected Lanravan.UI.Controls.EnterToTabTextBox editName1;
		protected Lanravan.UI.Controls.EnterToTabTextBox editName2;
		protected Lanravan.UI.Controls.EnterToTabTextBox editStreet;
		protected Lanravan.UI.Controls.EnterToTabTextBox editZipCode;
		protected Lanravan.UI.Controls.EnterToTabTextBox editCity;
		protected Lanravan.UI.Controls.EnterToTabTextBox editCountry;
		protected Lanravan.UI.Controls.EnterToTabTextBox editAlpha;
		protected Lanravan.UI.Controls.EnterToTabTextBox editUStID;
		protected Lanravan.UI.Controls.EnterToTabTextBox editBLZ;
		protected Lanravan.UI.Controls.EnterToTabTextBox editAccount;
		protected Lanravan.UI.Controls.EnterToTabTextBox editIBAN;
		protected Lanravan.UI.Controls.EnterToTabTextBox editBIC;
		protected Lanravan.UI.Controls.EnterToTabTextBox editBank;
		protected Lanravan.UI.Controls.UnitTextBox editZahlungsfrist;
		protected Lanravan.UI.Controls.UnitTextBox editSkonto;
		protected Lanravan.UI.Controls.UnitTextBox editSkontoPercentage;
		protected System.Windows.Forms.ComboBox comboBank;
		protected System.Windows.Forms.ComboBox comboZahlungsart;
		protected System.Windows.Forms.Button buttonSave;
		protected System.Windows.Forms.Button buttonCancel;
		protected System.Windows.Forms.Button buttonNew;
		protected System.Windows.Forms.Button buttonNext;
		protected System.Windows.Forms.Button buttonPrevious;
		protected System.Windows.Forms.Button buttonContact;
		protected System.Windows.Forms.Button buttonGenerateIban;
		protected System.Windows.Forms.Button buttonKontiervorschlag;
		protected System.Windows.Forms.Button buttonSearchBank;
	}
}
