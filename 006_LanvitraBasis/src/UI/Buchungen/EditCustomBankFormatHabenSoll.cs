using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Importe.Bank;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Asks for the texts of the debit/credit marker column of a user bank format: a row whose
	/// marker is the debit text ("S") is booked as outgoing, one with the credit text ("H") as
	/// incoming.
	/// </summary>
	public class EditCustomBankFormatHabenSoll : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		protected CustomCSVBankParser m_hParser;
		protected Label labelSoll;
		protected Label labelHaben;
		protected TextBox editSollKenn;
		protected TextBox editHabenKenn;
		protected Button buttonOK;
		protected Button buttonCancel;

		public EditCustomBankFormatHabenSoll(CustomCSVBankParser hParser)
		{
			m_hParser = hParser;
			InitializeComponent();
			editSollKenn.Text = string.IsNullOrEmpty(m_hParser.SollKenn) ? "S" : m_hParser.SollKenn;
			editHabenKenn.Text = string.IsNullOrEmpty(m_hParser.HabenKenn) ? "H" : m_hParser.HabenKenn;
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (string.IsNullOrEmpty(editSollKenn.Text) || string.IsNullOrEmpty(editHabenKenn.Text) || editSollKenn.Text == editHabenKenn.Text)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_EDIT_CUSTOM_BANK_SH"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}
			m_hParser.SollKenn = editSollKenn.Text;
			m_hParser.HabenKenn = editHabenKenn.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelSoll = new Label();
			this.labelHaben = new Label();
			this.editSollKenn = new TextBox();
			this.editHabenKenn = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelSoll.Location = new System.Drawing.Point(20, 50);
			this.labelSoll.Size = new System.Drawing.Size(150, 20);
			this.labelSoll.Text = "Kennzeichen Soll (Ausgang):";
			this.editSollKenn.Location = new System.Drawing.Point(180, 47);
			this.editSollKenn.Size = new System.Drawing.Size(100, 20);
			this.editSollKenn.TabIndex = 0;
			this.labelHaben.Location = new System.Drawing.Point(20, 80);
			this.labelHaben.Size = new System.Drawing.Size(150, 20);
			this.labelHaben.Text = "Kennzeichen Haben (Eingang):";
			this.editHabenKenn.Location = new System.Drawing.Point(180, 77);
			this.editHabenKenn.Size = new System.Drawing.Size(100, 20);
			this.editHabenKenn.TabIndex = 1;
			this.buttonOK.Location = new System.Drawing.Point(110, 120);
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			this.buttonCancel.Location = new System.Drawing.Point(200, 120);
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(300, 160);
			this.Controls.Add(this.labelSoll);
			this.Controls.Add(this.editSollKenn);
			this.Controls.Add(this.labelHaben);
			this.Controls.Add(this.editHabenKenn);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "EditCustomBankFormatHabenSoll";
			this.Text = "Soll/Haben-Kennzeichen";
			this.ResumeLayout(false);
		}
	}
}
