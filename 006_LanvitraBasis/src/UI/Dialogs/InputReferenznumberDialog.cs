using System;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Entry of the Swiss payment reference (ESR/QR reference) of an invoice. A reference is taken
	/// only with a valid check digit; an empty field removes it.
	/// </summary>
	public class InputReferenznumberDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private readonly Buchung m_hBuchung;

		protected System.Windows.Forms.Label labelRefNr;
		protected Lanravan.UI.Controls.EnterToTabTextBox editRefNr;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public InputReferenznumberDialog(Buchung hBuchung)
		{
			m_hBuchung = hBuchung;
			InitializeComponent();
			editRefNr.Text = hBuchung == null ? string.Empty : (hBuchung.ReferenzNummer ?? string.Empty);
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (m_hBuchung == null)
			{
				Close();
				return;
			}

			string strRefNr = editRefNr.Text.Trim();
			if (strRefNr.Length > 0 && !UtilCol.CheckForValidRefNr(strRefNr))
			{
				MessageBoxEx.Show(this, "Die Referenznummer ist ungültig (Prüfziffer).", Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				editRefNr.Focus();
				editRefNr.SelectAll();
				return;
			}

			m_hBuchung.ReferenzNummer = strRefNr.Length > 0 ? strRefNr : null;
			AppContext.Context.CurrentBuchungChanged = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelRefNr = new System.Windows.Forms.Label();
			this.editRefNr = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labelRefNr
			//
			this.labelRefNr.AutoSize = true;
			this.labelRefNr.Location = new System.Drawing.Point(12, 36);
			this.labelRefNr.Name = "labelRefNr";
			this.labelRefNr.Size = new System.Drawing.Size(90, 13);
			this.labelRefNr.TabIndex = 0;
			this.labelRefNr.Text = "Referenznummer:";
			//
			// editRefNr
			//
			this.editRefNr.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editRefNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editRefNr.Location = new System.Drawing.Point(112, 32);
			this.editRefNr.MaxLength = 40;
			this.editRefNr.Name = "editRefNr";
			this.editRefNr.Size = new System.Drawing.Size(300, 21);
			this.editRefNr.TabIndex = 1;
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(206, 66);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "&Übernehmen";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			//
			// buttonCancel
			//
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(312, 66);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// InputReferenznumberDialog
			//
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(424, 102);
			this.Controls.Add(this.labelRefNr);
			this.Controls.Add(this.editRefNr);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "InputReferenznumberDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Referenznummer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
