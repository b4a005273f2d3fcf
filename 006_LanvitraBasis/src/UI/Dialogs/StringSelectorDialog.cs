using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Lets the user pick one of a list of texts (a tax rate, an archive folder …). The caller
	/// sets the title through Text and reads SelectedIndex after OK.
	/// </summary>
	public class StringSelectorDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.ListBox listStrings;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public StringSelectorDialog(List<string> listStrings)
		{
			InitializeComponent();

			foreach (string strValue in listStrings)
			{
				this.listStrings.Items.Add(strValue);
			}
			if (this.listStrings.Items.Count > 0)
			{
				this.listStrings.SelectedIndex = 0;
			}
		}

		/// <summary>The index of the chosen text in the list given; -1 when none is chosen.</summary>
		public int SelectedIndex
		{
			get { return listStrings.SelectedIndex; }
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (listStrings.SelectedIndex < 0)
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnDoubleClickList(object sender, System.EventArgs e)
		{
			OnOK(sender, e);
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
			this.listStrings = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// listStrings
			//
			this.listStrings.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.listStrings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.listStrings.IntegralHeight = false;
			this.listStrings.Location = new System.Drawing.Point(12, 32);
			this.listStrings.Name = "listStrings";
			this.listStrings.Size = new System.Drawing.Size(300, 180);
			this.listStrings.TabIndex = 0;
			this.listStrings.DoubleClick += new System.EventHandler(this.OnDoubleClickList);
			this.listStrings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownList);
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(106, 222);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 1;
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
			this.buttonCancel.Location = new System.Drawing.Point(212, 222);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// StringSelectorDialog
			//
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(324, 258);
			this.Controls.Add(this.listStrings);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "StringSelectorDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Auswahl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
