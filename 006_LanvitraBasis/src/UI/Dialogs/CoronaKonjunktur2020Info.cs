using System;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Note shown when a German pool of July to December 2020 is saved: in that period the
	/// reduced VAT rates of the 2020 economic stimulus package apply.
	/// </summary>
	public class CoronaKonjunktur2020Info : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Button buttonOK;

		public CoronaKonjunktur2020Info()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelInfo = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelInfo.Location = new System.Drawing.Point(14, 36);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(509, 110);
			this.labelInfo.TabIndex = 1;
			this.labelInfo.Text = "Für Leistungen vom 1. Juli bis zum 31. Dezember 2020 gelten die gesenkten Steuersätze des " +
				"Konjunkturpakets: 16 % statt 19 % und 5 % statt 7 % Umsatzsteuer.\r\n\r\n" +
				"Bitte prüfen Sie bei den Buchungen dieses Pools den Steuersatz. Mit der Steuer-Umschaltung " +
				"in der Erfassung wechseln Sie zwischen altem und gesenktem Satz.";
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(423, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = false;
			// 
			// CoronaKonjunktur2020Info
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 185);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.buttonOK);
			this.Name = "CoronaKonjunktur2020Info";
			this.Text = "Konjunkturpaket 2020";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
