using System;
using System.IO;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// The documents (statement pages) of the current statement booking: lists them, removes the
	/// chosen one, or adds files. The caller saves the booking afterwards.
	/// </summary>
	public class ManageKontoauszugsBelege : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.ListBox listBelege;
		protected System.Windows.Forms.Button buttonAdd;
		protected System.Windows.Forms.Button buttonRemove;
		protected System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.OpenFileDialog importFileDialog;

		public ManageKontoauszugsBelege()
		{
			InitializeComponent();
			FillList();
		}

		private void FillList()
		{
			listBelege.Items.Clear();
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (hBuchung == null)
			{
				return;
			}
			for (int i = 0; i < hBuchung.GetBelegCount(); i++)
			{
				listBelege.Items.Add((i + 1).ToString() + ": " + Path.GetFileName(hBuchung.GetBelegFile(i)));
			}
			buttonRemove.Enabled = listBelege.Items.Count > 0;
			if (listBelege.Items.Count > 0)
			{
				listBelege.SelectedIndex = listBelege.Items.Count - 1;
			}
		}

		private void OnRemove(object sender, System.EventArgs e)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (hBuchung == null || listBelege.SelectedIndex < 0)
			{
				return;
			}
			hBuchung.RemoveBeleg(listBelege.SelectedIndex);
			AppContext.Context.CurrentBuchungChanged = true;
			AppContext.Context.CurrentBeleg = Math.Max(0, hBuchung.GetBelegCount() - 1);
			FillList();
		}

		private void OnAdd(object sender, System.EventArgs e)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (hBuchung == null || importFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			string strNextFreeName = AppContext.Context.GetNextFreeNebendokFileName(hBuchung.PoolID);
			int j = 0;
			foreach (string strFile in importFileDialog.FileNames)
			{
				if (!File.Exists(strFile) || !AppContext.Context.IsFileImportAllowed(strFile))
				{
					continue;
				}
				string strNewFile = strNextFreeName + j + UtilCol.GetOriginalExtension(strFile);
				UtilCol.CopyFile(strFile, strNewFile);
				hBuchung.AddNewNebenBelegLink(strNewFile);
				j++;
			}
			if (j > 0)
			{
				AppContext.Context.CurrentBuchungChanged = true;
				AppContext.Context.CurrentBeleg = hBuchung.GetBelegCount() - 1;
			}
			FillList();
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
			this.listBelege = new System.Windows.Forms.ListBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			//
			// listBelege
			//
			this.listBelege.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.listBelege.IntegralHeight = false;
			this.listBelege.Location = new System.Drawing.Point(12, 32);
			this.listBelege.Name = "listBelege";
			this.listBelege.Size = new System.Drawing.Size(510, 200);
			this.listBelege.TabIndex = 0;
			//
			// buttonAdd
			//
			this.buttonAdd.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonAdd.FlatAppearance.BorderSize = 0;
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.ForeColor = System.Drawing.Color.White;
			this.buttonAdd.Location = new System.Drawing.Point(210, 242);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(100, 25);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "&Hinzufügen…";
			this.buttonAdd.UseVisualStyleBackColor = false;
			this.buttonAdd.Click += new System.EventHandler(this.OnAdd);
			//
			// buttonRemove
			//
			this.buttonRemove.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonRemove.FlatAppearance.BorderSize = 0;
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemove.ForeColor = System.Drawing.Color.White;
			this.buttonRemove.Location = new System.Drawing.Point(316, 242);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(100, 25);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "&Entfernen";
			this.buttonRemove.UseVisualStyleBackColor = false;
			this.buttonRemove.Click += new System.EventHandler(this.OnRemove);
			//
			// buttonClose
			//
			this.buttonClose.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.ForeColor = System.Drawing.Color.White;
			this.buttonClose.Location = new System.Drawing.Point(422, 242);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(100, 25);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "&Schließen";
			this.buttonClose.UseVisualStyleBackColor = false;
			//
			// importFileDialog
			//
			this.importFileDialog.Multiselect = true;
			//
			// ManageKontoauszugsBelege
			//
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(537, 278);
			this.Controls.Add(this.listBelege);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonClose);
			this.Name = "ManageKontoauszugsBelege";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kontoauszugsblätter";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
