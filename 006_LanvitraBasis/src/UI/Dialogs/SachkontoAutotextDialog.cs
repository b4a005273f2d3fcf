using System;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Lets the user pick one of the automatic booking texts stored for a Sachkonto (for the
	/// credit or the debit side) when there is more than one.
	/// </summary>
	public class SachkontoAutotextDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private string m_strSelectedText;

		protected System.Windows.Forms.Label labelKonto;
		protected System.Windows.Forms.ListBox listTexte;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public SachkontoAutotextDialog(int iSachkonto, bool bHaben, SortableBindingList<SachkontoAutotext> listAutotexte)
		{
			InitializeComponent();

			labelKonto.Text = iSachkonto.ToString() + (bHaben ? " (Haben)" : " (Soll)");
			foreach (SachkontoAutotext hText in listAutotexte)
			{
				listTexte.Items.Add(hText.Buchungstext ?? string.Empty);
			}
			if (listTexte.Items.Count > 0)
			{
				listTexte.SelectedIndex = 0;
			}
		}

		/// <summary>The chosen booking text.</summary>
		public string SelectedText
		{
			get { return m_strSelectedText; }
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (listTexte.SelectedIndex < 0)
			{
				return;
			}
			m_strSelectedText = (string)listTexte.SelectedItem;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnKeyDownList(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				OnOK(sender, e);
			}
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
			this.labelKonto = new System.Windows.Forms.Label();
			this.listTexte = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labelKonto
			//
			this.labelKonto.AutoSize = true;
			this.labelKonto.Location = new System.Drawing.Point(12, 32);
			this.labelKonto.Name = "labelKonto";
			this.labelKonto.Size = new System.Drawing.Size(40, 13);
			this.labelKonto.TabIndex = 0;
			//
			// listTexte
			//
			this.listTexte.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.listTexte.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.listTexte.IntegralHeight = false;
			this.listTexte.Location = new System.Drawing.Point(12, 52);
			this.listTexte.Name = "listTexte";
			this.listTexte.Size = new System.Drawing.Size(400, 180);
			this.listTexte.TabIndex = 1;
			this.listTexte.DoubleClick += new System.EventHandler(this.OnOK);
			this.listTexte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownList);
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(206, 242);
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
			this.buttonCancel.Location = new System.Drawing.Point(312, 242);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// SachkontoAutotextDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(424, 278);
			this.Controls.Add(this.labelKonto);
			this.Controls.Add(this.listTexte);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "SachkontoAutotextDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Buchungstext auswählen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
