/*
 * Collects company contact details for hotline registration, checks the required fields, stores
 * the record through the database context and then passes it to a second dialog. The constructor
 * fills the text boxes from a passed record and hooks each required box to one shared Validating
 * handler. ValidateAll repeats that check over the panel before saving. The info field holds the
 * passed object itself, so saving changes the caller's record in place. A separate code-entry path
 * checks the digit sum of a hex code and registers a hotline customer number without using the
 * address form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Extras
{
	public class HotlineDialog : Lanravan.Controls.UI.Dialog
	{
		private ErrorProvider m_ErrorProvider;
		/// <summary>
		/// Record being edited. It is null when the dialog was opened without one, and the first
		/// successful save then creates it.
		/// </summary>
		private HotlineInfo info;
		private System.ComponentModel.IContainer components = null;

		public HotlineDialog(HotlineInfo _info)
		{
			InitializeComponent();
			m_ErrorProvider = new ErrorProvider(this);
			m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

			//-----------------------------------------------------------
			this.editName1.CausesValidation = true;
			this.editName1.Validating += new CancelEventHandler(this.TextBox_Validating);

			// Name2 is optional. Because CausesValidation is false, it gets no handler and
			// ValidateAll skips it.
			this.editName2.CausesValidation = false;

			this.editStreet.CausesValidation = true;
			this.editStreet.Validating += new CancelEventHandler(this.TextBox_Validating);

			this.editStreetNum.CausesValidation = true;
			this.editStreetNum.Validating += new CancelEventHandler(this.TextBox_Validating);

			this.editPostCode.CausesValidation = true;
			this.editPostCode.Validating += new CancelEventHandler(this.TextBox_Validating);

			this.editCity.CausesValidation = true;
			this.editCity.Validating += new CancelEventHandler(this.TextBox_Validating);

			this.editPhone.CausesValidation = true;
			this.editPhone.Validating += new CancelEventHandler(this.TextBox_Validating);

			this.editMail.CausesValidation = true;
			this.editMail.Validating += new CancelEventHandler(this.TextBox_Validating);

			// With a null record the boxes stay empty and info stays null until a save.
			if (_info != null)
			{
				info = _info;

				editName1.Text = _info.Name1;
				editName2.Text = _info.Name2;
				editStreet.Text = _info.Street;
				editStreetNum.Text = _info.StreetNumber;
				editCity.Text = _info.City;
				editPostCode.Text = _info.Postcode;
				editPhone.Text = _info.Phone;
				editMail.Text = _info.Mail;
			}

		}

		private void TextBox_Validating(object sender, CancelEventArgs e)
		{
			EnterToTabTextBox textBox = sender as EnterToTabTextBox;
			// Returns early during disposal, so no error icon is set while the form is being torn
			// down.
			if (Disposing)
				return;
			bool valid = textBox.Text.Length > 0;
			if (!valid) // error occured
			{
				// The message uses the label named "label" plus the box's name, e.g. editCity
				// gives labeleditCity with "Ort". First() throws if no such label exists, so every
				// new box needs a matching label.
				m_ErrorProvider.SetError(textBox, "Pflichtfeld " + Controls.Find("label" + textBox.Name, true).First().Text);
			}
			else
			{
				m_ErrorProvider.SetError(textBox, "");
			}
		}

		private bool ValidateAll()
		{
			bool result = true;
			// Scans only the direct children of borderColorPanel1. It checks every box instead of
			// stopping at the first empty one, so all missing fields are marked at once.
			foreach (Control item in borderColorPanel1.Controls)
			{
				if (item is EnterToTabTextBox && item.Enabled && item.CausesValidation)
				{
					bool valid = item.Text.Length > 0;
					if (!valid) // error occured
					{
						m_ErrorProvider.SetError(item, "Pflichtfeld " + Controls.Find("label" + item.Name, true).First().Text);
						result = false;
					}
					else
					{
						m_ErrorProvider.SetError(item, "");
					}
				}
			}
			return result;
		}

		private void buttonNextSave_Click(object sender, System.EventArgs e)
		{
			if (ValidateAll())
			{
				if (info == null)
				{
					info = new HotlineInfo()
					{
						Name1 = this.editName1.Text,
						Name2 = this.editName2.Text,
						Street = this.editStreet.Text,
						StreetNumber = this.editStreetNum.Text,
						City = this.editCity.Text,
						Postcode = this.editPostCode.Text,
						Phone = this.editPhone.Text,
						Mail = this.editMail.Text
					};
				}
				else
				{
					info.Name1 = this.editName1.Text;
					info.Name2 = this.editName2.Text;
					info.Street = this.editStreet.Text;
					info.StreetNumber = this.editStreetNum.Text;
					info.City = this.editCity.Text;
					info.Postcode = this.editPostCode.Text;
					info.Phone = this.editPhone.Text;
					info.Mail = this.editMail.Text;
				}
				// Saved before the second dialog opens, so the entered data stay stored even if
				// that dialog is cancelled.
				AppContext.Context.DBContext.SaveHotlineInfo(info);
				Hotline2Dialog dlg = new Hotline2Dialog(info);
				// The second dialog's outcome becomes this dialog's result: OK stays OK, and
				// anything else becomes Cancel.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					this.DialogResult = DialogResult.Cancel;
				}
				this.Close();
			}
		}

		private void buttonReadAGB_Click(object sender, System.EventArgs e)
		{
			Util.UtilCol.StartProcess(Application.StartupPath + "\\Hotline\\HotlineAGB.pdf", ".pdf");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			string intext = string.Empty;
			if (InputMessageBoxEx.Show(this, ref intext, "Bitte geben Sie hier den Hotline-Code ein!", "Hotline-Codeeingabe", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				int anz;
				// The code is read as hex. An eight-digit code with the top bit set, such as
				// FFFFFFFF, parses as -1; the next check rejects it, so the '-' sign never reaches
				// the digit parse below.
				if (!Int32.TryParse(intext, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out anz))
					return;
				string count = anz.ToString();
				// The decimal form must have at least seven digits, so Substring(5, 2) stays in
				// range.
				if (count.Length < 7 || anz < 0)
					return;
				int summe = 0;
				// Sums every digit except the last two and compares the sum with the two digits at
				// index 5 and 6. For example, hex 12D653 is 1234515, and 1+2+3+4+5 = 15 matches
				// "15".
				for (int i = 0; i < count.Length - 2; i++)
				{
					summe = summe + Int32.Parse(count[i].ToString());
				}
				if (summe == Int32.Parse(count.Substring(5, 2)))
				{
					// This local hides the info field. The stored record is loaded fresh, or
					// created when none exists, and only its hotline customer number changes.
					HotlineInfo info = AppContext.Context.DBContext.GetHotlineInfo();
					if (info == null) { info = new HotlineInfo(); }
					info.CustomerNumberHotline = AppContext.Context.HotlineCodeAnmeldung(anz.ToString()).ToString();
					AppContext.Context.DBContext.SaveHotlineInfo(info);
					this.Close();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotlineDialog));
			this.buttonReadAGB = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonNextSave = new System.Windows.Forms.Button();
			this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
			this.labeleditCity = new System.Windows.Forms.Label();
			this.labeleditStreetNum = new System.Windows.Forms.Label();
			this.editPostCode = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editStreetNum = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labeleditMail = new System.Windows.Forms.Label();
			this.editMail = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labeleditPhone = new System.Windows.Forms.Label();
			this.editPhone = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labeleditPostCode = new System.Windows.Forms.Label();
			this.editCity = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labeleditStreet = new System.Windows.Forms.Label();
			this.editStreet = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labeleditName2 = new System.Windows.Forms.Label();
			this.editName2 = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labeleditName1 = new System.Windows.Forms.Label();
			this.editName1 = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.borderColorPanel2 = new Lanravan.UI.Controls.BorderColorPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.labelDokInfo = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.borderColorPanel1.SuspendLayout();
			this.borderColorPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonReadAGB
			// 
			this.buttonReadAGB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonReadAGB.FlatAppearance.BorderSize = 0;
			this.buttonReadAGB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReadAGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonReadAGB.ForeColor = System.Drawing.Color.White;
			this.buttonReadAGB.Location = new System.Drawing.Point(216, 349);
			this.buttonReadAGB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonReadAGB.Name = "buttonReadAGB";
			this.buttonReadAGB.Size = new System.Drawing.Size(100, 24);
			this.buttonReadAGB.TabIndex = 11;
			this.buttonReadAGB.Text = "A&GB lesen";
			this.buttonReadAGB.UseVisualStyleBackColor = false;
			this.buttonReadAGB.Click += new System.EventHandler(this.buttonReadAGB_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(424, 349);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// buttonNextSave
			// 
			this.buttonNextSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonNextSave.FlatAppearance.BorderSize = 0;
			this.buttonNextSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNextSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonNextSave.ForeColor = System.Drawing.Color.White;
			this.buttonNextSave.Location = new System.Drawing.Point(320, 349);
			this.buttonNextSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonNextSave.Name = "buttonNextSave";
			this.buttonNextSave.Size = new System.Drawing.Size(100, 24);
			this.buttonNextSave.TabIndex = 9;
			this.buttonNextSave.Text = "&Weiter";
			this.buttonNextSave.UseVisualStyleBackColor = false;
			this.buttonNextSave.Click += new System.EventHandler(this.buttonNextSave_Click);
			// 
			// borderColorPanel1
			// 
			this.borderColorPanel1.BorderColor = System.Drawing.Color.Empty;
			this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.borderColorPanel1.Controls.Add(this.labeleditCity);
			this.borderColorPanel1.Controls.Add(this.labeleditStreetNum);
			this.borderColorPanel1.Controls.Add(this.editPostCode);
			this.borderColorPanel1.Controls.Add(this.editStreetNum);
			this.borderColorPanel1.Controls.Add(this.labeleditMail);
			this.borderColorPanel1.Controls.Add(this.editMail);
			this.borderColorPanel1.Controls.Add(this.labeleditPhone);
			this.borderColorPanel1.Controls.Add(this.editPhone);
			this.borderColorPanel1.Controls.Add(this.labeleditPostCode);
			this.borderColorPanel1.Controls.Add(this.editCity);
			this.borderColorPanel1.Controls.Add(this.labeleditStreet);
			this.borderColorPanel1.Controls.Add(this.editStreet);
			this.borderColorPanel1.Controls.Add(this.labeleditName2);
			this.borderColorPanel1.Controls.Add(this.editName2);
			this.borderColorPanel1.Controls.Add(this.labeleditName1);
			this.borderColorPanel1.Controls.Add(this.editName1);
			this.borderColorPanel1.Controls.Add(this.label2);
			this.borderColorPanel1.Controls.Add(this.borderColorPanel2);
			this.borderColorPanel1.Location = new System.Drawing.Point(14, 33);
			this.borderColorPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.borderColorPanel1.Name = "borderColorPanel1";
			this.borderColorPanel1.Size = new System.Drawing.Size(512, 308);
			this.borderColorPanel1.TabIndex = 16;
			// 
			// labeleditCity
			// 
			this.labeleditCity.AutoSize = true;
			this.labeleditCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditCity.Location = new System.Drawing.Point(56, 212);
			this.labeleditCity.Name = "labeleditCity";
			this.labeleditCity.Size = new System.Drawing.Size(23, 15);
			this.labeleditCity.TabIndex = 17;
			this.labeleditCity.Text = "Ort";
			// 
			// labeleditStreetNum
			// 
			this.labeleditStreetNum.AutoSize = true;
			this.labeleditStreetNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditStreetNum.Location = new System.Drawing.Point(56, 186);
			this.labeleditStreetNum.Name = "labeleditStreetNum";
			this.labeleditStreetNum.Size = new System.Drawing.Size(50, 15);
			this.labeleditStreetNum.TabIndex = 16;
			this.labeleditStreetNum.Text = "Hausnr.";
			// 
			// editPostCode
			// 
			this.editPostCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editPostCode.EnterIsTab = false;
			this.editPostCode.Location = new System.Drawing.Point(135, 211);
			this.editPostCode.Name = "editPostCode";
			this.editPostCode.Size = new System.Drawing.Size(84, 20);
			this.editPostCode.TabIndex = 5;
			this.editPostCode.WantsDefault = false;
			// 
			// editStreetNum
			// 
			this.editStreetNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editStreetNum.EnterIsTab = false;
			this.editStreetNum.Location = new System.Drawing.Point(407, 185);
			this.editStreetNum.Name = "editStreetNum";
			this.editStreetNum.Size = new System.Drawing.Size(67, 20);
			this.editStreetNum.TabIndex = 4;
			this.editStreetNum.WantsDefault = false;
			// 
			// labeleditMail
			// 
			this.labeleditMail.AutoSize = true;
			this.labeleditMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditMail.Location = new System.Drawing.Point(7, 264);
			this.labeleditMail.Name = "labeleditMail";
			this.labeleditMail.Size = new System.Drawing.Size(43, 15);
			this.labeleditMail.TabIndex = 13;
			this.labeleditMail.Text = "E-Mail";
			// 
			// editMail
			// 
			this.editMail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMail.EnterIsTab = false;
			this.editMail.Location = new System.Drawing.Point(135, 263);
			this.editMail.Name = "editMail";
			this.editMail.Size = new System.Drawing.Size(339, 20);
			this.editMail.TabIndex = 8;
			this.editMail.WantsDefault = false;
			// 
			// labeleditPhone
			// 
			this.labeleditPhone.AutoSize = true;
			this.labeleditPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditPhone.Location = new System.Drawing.Point(7, 238);
			this.labeleditPhone.Name = "labeleditPhone";
			this.labeleditPhone.Size = new System.Drawing.Size(48, 15);
			this.labeleditPhone.TabIndex = 11;
			this.labeleditPhone.Text = "Telefon";
			// 
			// editPhone
			// 
			this.editPhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editPhone.EnterIsTab = false;
			this.editPhone.Location = new System.Drawing.Point(135, 237);
			this.editPhone.Name = "editPhone";
			this.editPhone.Size = new System.Drawing.Size(339, 20);
			this.editPhone.TabIndex = 7;
			this.editPhone.WantsDefault = false;
			// 
			// labeleditPostCode
			// 
			this.labeleditPostCode.AutoSize = true;
			this.labeleditPostCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditPostCode.Location = new System.Drawing.Point(7, 212);
			this.labeleditPostCode.Name = "labeleditPostCode";
			this.labeleditPostCode.Size = new System.Drawing.Size(29, 15);
			this.labeleditPostCode.TabIndex = 9;
			this.labeleditPostCode.Text = "PLZ";
			// 
			// editCity
			// 
			this.editCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editCity.EnterIsTab = false;
			this.editCity.Location = new System.Drawing.Point(247, 211);
			this.editCity.Name = "editCity";
			this.editCity.Size = new System.Drawing.Size(227, 20);
			this.editCity.TabIndex = 6;
			this.editCity.WantsDefault = false;
			// 
			// labeleditStreet
			// 
			this.labeleditStreet.AutoSize = true;
			this.labeleditStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditStreet.Location = new System.Drawing.Point(7, 186);
			this.labeleditStreet.Name = "labeleditStreet";
			this.labeleditStreet.Size = new System.Drawing.Size(43, 15);
			this.labeleditStreet.TabIndex = 7;
			this.labeleditStreet.Text = "Straße";
			// 
			// editStreet
			// 
			this.editStreet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editStreet.EnterIsTab = false;
			this.editStreet.Location = new System.Drawing.Point(135, 185);
			this.editStreet.Name = "editStreet";
			this.editStreet.Size = new System.Drawing.Size(243, 20);
			this.editStreet.TabIndex = 3;
			this.editStreet.WantsDefault = false;
			// 
			// labeleditName2
			// 
			this.labeleditName2.AutoSize = true;
			this.labeleditName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditName2.Location = new System.Drawing.Point(7, 160);
			this.labeleditName2.Name = "labeleditName2";
			this.labeleditName2.Size = new System.Drawing.Size(79, 15);
			this.labeleditName2.TabIndex = 5;
			this.labeleditName2.Text = "Firma Zeile 2";
			// 
			// editName2
			// 
			this.editName2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editName2.EnterIsTab = false;
			this.editName2.Location = new System.Drawing.Point(135, 159);
			this.editName2.Name = "editName2";
			this.editName2.Size = new System.Drawing.Size(339, 20);
			this.editName2.TabIndex = 2;
			this.editName2.WantsDefault = false;
			// 
			// labeleditName1
			// 
			this.labeleditName1.AutoSize = true;
			this.labeleditName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labeleditName1.Location = new System.Drawing.Point(7, 134);
			this.labeleditName1.Name = "labeleditName1";
			this.labeleditName1.Size = new System.Drawing.Size(79, 15);
			this.labeleditName1.TabIndex = 3;
			this.labeleditName1.Text = "Firma Zeile 1";
			// 
			// editName1
			// 
			this.editName1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editName1.EnterIsTab = false;
			this.editName1.Location = new System.Drawing.Point(135, 133);
			this.editName1.Name = "editName1";
			this.editName1.Size = new System.Drawing.Size(339, 20);
			this.editName1.TabIndex = 1;
			this.editName1.WantsDefault = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label2.Location = new System.Drawing.Point(7, 110);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(291, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Angaben zum Unternehmen, das LANVITRA einsetzt:";
			// 
			// borderColorPanel2
			// 
			this.borderColorPanel2.BackColor = System.Drawing.Color.White;
			this.borderColorPanel2.BorderColor = System.Drawing.Color.Empty;
			this.borderColorPanel2.Controls.Add(this.label1);
			this.borderColorPanel2.Controls.Add(this.labelDokInfo);
			this.borderColorPanel2.Location = new System.Drawing.Point(10, 9);
			this.borderColorPanel2.Name = "borderColorPanel2";
			this.borderColorPanel2.Size = new System.Drawing.Size(492, 98);
			this.borderColorPanel2.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label1.Location = new System.Drawing.Point(3, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(461, 60);
			this.label1.TabIndex = 2;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// labelDokInfo
			// 
			this.labelDokInfo.AutoSize = true;
			this.labelDokInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDokInfo.ForeColor = System.Drawing.Color.Red;
			this.labelDokInfo.Location = new System.Drawing.Point(3, 4);
			this.labelDokInfo.Name = "labelDokInfo";
			this.labelDokInfo.Size = new System.Drawing.Size(304, 18);
			this.labelDokInfo.TabIndex = 1;
			this.labelDokInfo.Text = "Anmeldung zur Supportnutzung für LANVITRA";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.ForeColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(13, 349);
			this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 24);
			this.button1.TabIndex = 17;
			this.button1.Text = "Code-Eingabe";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// HotlineDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 384);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.borderColorPanel1);
			this.Controls.Add(this.buttonReadAGB);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonNextSave);
			this.Name = "HotlineDialog";
			this.Text = "Anmeldung für Hotline telefonisch oder per Fernwartung";
			this.Controls.SetChildIndex(this.buttonNextSave, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.buttonReadAGB, 0);
			this.Controls.SetChildIndex(this.borderColorPanel1, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.borderColorPanel1.ResumeLayout(false);
			this.borderColorPanel1.PerformLayout();
			this.borderColorPanel2.ResumeLayout(false);
			this.borderColorPanel2.PerformLayout();
			this.ResumeLayout(false);

		}

		private Button buttonReadAGB;
		private Button buttonCancel;
		private Button buttonNextSave;
		/// <summary>
		/// The container whose direct children ValidateAll checks.
		/// </summary>
		private BorderColorPanel borderColorPanel1;
		private BorderColorPanel borderColorPanel2;
		private Label labelDokInfo;
		private Label label1;
		private EnterToTabTextBox editPostCode;
		private EnterToTabTextBox editStreetNum;
		private Label labeleditMail;
		private EnterToTabTextBox editMail;
		private Label labeleditPhone;
		private EnterToTabTextBox editPhone;
		private Label labeleditPostCode;
		private EnterToTabTextBox editCity;
		private Label labeleditStreet;
		private EnterToTabTextBox editStreet;
		private Label labeleditName2;
		private EnterToTabTextBox editName2;
		private Label labeleditName1;
		private EnterToTabTextBox editName1;
		private Label label2;
		private Label labeleditCity;
		private Label labeleditStreetNum;
		private Button button1;
	}
}
