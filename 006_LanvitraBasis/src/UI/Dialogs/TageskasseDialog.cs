using System;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Closing of a cash day (Tageskasse): shows the opening balance and the income and expenses
	/// booked that day, and asks for the day's takings (decEinnahme) that are booked as one
	/// income entry with the close. 0 closes the day without a takings entry.
	/// </summary>
	public class TageskasseDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private readonly decimal m_decBestand;
		private readonly decimal m_decBuchEinnahmen;
		private readonly decimal m_decBuchAusgaben;

		/// <summary>The day's takings entered (0 when none).</summary>
		public decimal decEinnahme;

		protected System.Windows.Forms.Label labelDatum;
		protected System.Windows.Forms.Label labelBestandText;
		protected System.Windows.Forms.Label labelBestand;
		protected System.Windows.Forms.Label labelEinnahmenText;
		protected System.Windows.Forms.Label labelEinnahmen;
		protected System.Windows.Forms.Label labelAusgabenText;
		protected System.Windows.Forms.Label labelAusgaben;
		protected System.Windows.Forms.Label labelTageseinnahmeText;
		protected Lanravan.UI.Controls.UnitTextBox editTageseinnahme;
		protected System.Windows.Forms.Label labelEndBestandText;
		protected System.Windows.Forms.Label labelEndBestand;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public TageskasseDialog(DateTime dtTag, decimal decBestand, decimal decEinnahmen, decimal decAusgaben)
		{
			m_decBestand = decBestand;
			m_decBuchEinnahmen = decEinnahmen;
			m_decBuchAusgaben = decAusgaben;

			InitializeComponent();

			labelDatum.Text = "Tagesabschluss " + dtTag.ToString("dd.MM.yyyy");
			labelBestand.Text = decBestand.ToString("#,##0.00");
			labelEinnahmen.Text = decEinnahmen.ToString("#,##0.00");
			labelAusgaben.Text = decAusgaben.ToString("#,##0.00");
			UpdateEndBestand();
		}

		private void UpdateEndBestand()
		{
			decimal decTageseinnahme = editTageseinnahme.Value ?? decimal.Zero;
			labelEndBestand.Text = (m_decBestand + m_decBuchEinnahmen - m_decBuchAusgaben + decTageseinnahme).ToString("#,##0.00");
		}

		private void OnLeaveTageseinnahme(object sender, System.EventArgs e)
		{
			UpdateEndBestand();
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			decEinnahme = editTageseinnahme.Value ?? decimal.Zero;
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

		private static System.Windows.Forms.Label NewLabel(string strName, int x, int y, int width, string strText, bool bRight)
		{
			System.Windows.Forms.Label hLabel = new System.Windows.Forms.Label();
			hLabel.Location = new System.Drawing.Point(x, y);
			hLabel.Name = strName;
			hLabel.Size = new System.Drawing.Size(width, 16);
			hLabel.Text = strText;
			if (bRight)
			{
				hLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			}
			return hLabel;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelDatum = NewLabel("labelDatum", 12, 32, 300, "", false);
			this.labelBestandText = NewLabel("labelBestandText", 12, 60, 180, "Anfangsbestand:", false);
			this.labelBestand = NewLabel("labelBestand", 200, 60, 120, "", true);
			this.labelEinnahmenText = NewLabel("labelEinnahmenText", 12, 82, 180, "gebuchte Einnahmen:", false);
			this.labelEinnahmen = NewLabel("labelEinnahmen", 200, 82, 120, "", true);
			this.labelAusgabenText = NewLabel("labelAusgabenText", 12, 104, 180, "gebuchte Ausgaben:", false);
			this.labelAusgaben = NewLabel("labelAusgaben", 200, 104, 120, "", true);
			this.labelTageseinnahmeText = NewLabel("labelTageseinnahmeText", 12, 132, 180, "Tageseinnahmen:", false);
			this.editTageseinnahme = new Lanravan.UI.Controls.UnitTextBox();
			this.labelEndBestandText = NewLabel("labelEndBestandText", 12, 162, 180, "Endbestand:", false);
			this.labelEndBestand = NewLabel("labelEndBestand", 200, 162, 120, "", true);
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// editTageseinnahme
			//
			this.editTageseinnahme.AllowNegative = false;
			this.editTageseinnahme.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editTageseinnahme.DecimalSeparator = ",";
			this.editTageseinnahme.EnterIsTab = true;
			this.editTageseinnahme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editTageseinnahme.GroupSeparator = ".";
			this.editTageseinnahme.IsCurrency = true;
			this.editTageseinnahme.Location = new System.Drawing.Point(200, 129);
			this.editTageseinnahme.Name = "editTageseinnahme";
			this.editTageseinnahme.Round = true;
			this.editTageseinnahme.Size = new System.Drawing.Size(120, 21);
			this.editTageseinnahme.TabIndex = 0;
			this.editTageseinnahme.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editTageseinnahme.Leave += new System.EventHandler(this.OnLeaveTageseinnahme);
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(114, 196);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&Abschließen";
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
			this.buttonCancel.Location = new System.Drawing.Point(220, 196);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "A&bbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// TageskasseDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(334, 232);
			this.Controls.Add(this.labelDatum);
			this.Controls.Add(this.labelBestandText);
			this.Controls.Add(this.labelBestand);
			this.Controls.Add(this.labelEinnahmenText);
			this.Controls.Add(this.labelEinnahmen);
			this.Controls.Add(this.labelAusgabenText);
			this.Controls.Add(this.labelAusgaben);
			this.Controls.Add(this.labelTageseinnahmeText);
			this.Controls.Add(this.editTageseinnahme);
			this.Controls.Add(this.labelEndBestandText);
			this.Controls.Add(this.labelEndBestand);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "TageskasseDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tageskasse";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
