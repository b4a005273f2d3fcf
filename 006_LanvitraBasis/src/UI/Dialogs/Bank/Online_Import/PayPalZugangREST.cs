using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs.Bank.Online_Import
{
	/// <summary>
	/// The access data of the PayPal REST import: client id, secret and the environment ("live",
	/// or "sandbox" for PayPal's test system).
	/// </summary>
	public class PayPalZugangREST : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		protected Label labelBenutzer;
		protected Label labelPasswort;
		protected Label labelSignatur;
		protected TextBox editBenutzer;
		protected TextBox editPasswort;
		protected TextBox editSignatur;
		protected Button buttonOK;
		protected Button buttonCancel;

		public string APIBenutzer
		{
			get { return editBenutzer.Text.Trim(); }
			set { editBenutzer.Text = value ?? ""; }
		}

		public string APIPasswort
		{
			get { return editPasswort.Text.Trim(); }
			set { editPasswort.Text = value ?? ""; }
		}

		public string APISignatur
		{
			get { return editSignatur.Text.Trim(); }
			set { editSignatur.Text = value ?? ""; }
		}

		public PayPalZugangREST()
		{
			InitializeComponent();
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(APIBenutzer) || string.IsNullOrWhiteSpace(APIPasswort) || string.IsNullOrWhiteSpace(APISignatur))
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_INPUT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return;
			}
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
			this.labelBenutzer = new Label();
			this.labelPasswort = new Label();
			this.labelSignatur = new Label();
			this.editBenutzer = new TextBox();
			this.editPasswort = new TextBox();
			this.editSignatur = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelBenutzer.Location = new System.Drawing.Point(20, 50);
			this.labelBenutzer.Size = new System.Drawing.Size(120, 20);
			this.labelBenutzer.Text = "Client-ID:";
			this.editBenutzer.Location = new System.Drawing.Point(150, 47);
			this.editBenutzer.Size = new System.Drawing.Size(260, 20);
			this.editBenutzer.TabIndex = 0;
			this.labelPasswort.Location = new System.Drawing.Point(20, 80);
			this.labelPasswort.Size = new System.Drawing.Size(120, 20);
			this.labelPasswort.Text = "Secret:";
			this.editPasswort.Location = new System.Drawing.Point(150, 77);
			this.editPasswort.Size = new System.Drawing.Size(260, 20);
			this.editPasswort.TabIndex = 1;
			this.editPasswort.UseSystemPasswordChar = true;
			this.labelSignatur.Location = new System.Drawing.Point(20, 110);
			this.labelSignatur.Size = new System.Drawing.Size(120, 20);
			this.labelSignatur.Text = "Umgebung (live/sandbox):";
			this.editSignatur.Location = new System.Drawing.Point(150, 107);
			this.editSignatur.Size = new System.Drawing.Size(260, 20);
			this.editSignatur.TabIndex = 2;
			this.buttonOK.Location = new System.Drawing.Point(230, 145);
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			this.buttonCancel.Location = new System.Drawing.Point(320, 145);
			this.buttonCancel.Size = new System.Drawing.Size(90, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(430, 185);
			this.Controls.Add(this.labelBenutzer);
			this.Controls.Add(this.editBenutzer);
			this.Controls.Add(this.labelPasswort);
			this.Controls.Add(this.editPasswort);
			this.Controls.Add(this.labelSignatur);
			this.Controls.Add(this.editSignatur);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "PayPalZugangREST";
			this.Text = "PayPal-Zugang";
			this.ResumeLayout(false);
		}
	}
}
