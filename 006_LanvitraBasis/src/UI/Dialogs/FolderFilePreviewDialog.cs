using System;
using System.IO;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Choice of the folder the automatic import reads: the folder (typed or picked) and, as a
	/// preview, the files that lie in it now.
	/// </summary>
	public class FolderFilePreviewDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.Label labelFolder;
		protected Lanravan.UI.Controls.EnterToTabTextBox editFolder;
		protected System.Windows.Forms.Button buttonBrowse;
		protected System.Windows.Forms.ListBox listFiles;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public FolderFilePreviewDialog(string strPath)
		{
			InitializeComponent();
			editFolder.Text = strPath ?? string.Empty;
			FillFiles();
		}

		/// <summary>The chosen folder.</summary>
		public string SelectedPath
		{
			get { return editFolder.Text.Trim(); }
		}

		private void FillFiles()
		{
			listFiles.BeginUpdate();
			listFiles.Items.Clear();
			string strFolder = SelectedPath;
			if (strFolder.Length > 0 && Directory.Exists(strFolder))
			{
				foreach (string strFile in Directory.GetFiles(strFolder))
				{
					listFiles.Items.Add(Path.GetFileName(strFile));
				}
			}
			listFiles.EndUpdate();
		}

		private void OnFolderChanged(object sender, System.EventArgs e)
		{
			FillFiles();
		}

		private void OnBrowse(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog hDialog = new FolderBrowserDialog())
			{
				if (Directory.Exists(SelectedPath))
				{
					hDialog.SelectedPath = SelectedPath;
				}
				if (hDialog.ShowDialog(this) == DialogResult.OK)
				{
					editFolder.Text = hDialog.SelectedPath;
				}
			}
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (!Directory.Exists(SelectedPath))
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_FOLDER_NOT_FOUND"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				editFolder.Focus();
				return;
			}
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
			this.labelFolder = new System.Windows.Forms.Label();
			this.editFolder = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.listFiles = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labelFolder
			//
			this.labelFolder.AutoSize = true;
			this.labelFolder.Location = new System.Drawing.Point(12, 36);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(60, 13);
			this.labelFolder.TabIndex = 0;
			this.labelFolder.Text = "Verzeichnis:";
			//
			// editFolder
			//
			this.editFolder.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editFolder.Location = new System.Drawing.Point(82, 32);
			this.editFolder.Name = "editFolder";
			this.editFolder.Size = new System.Drawing.Size(334, 21);
			this.editFolder.TabIndex = 1;
			this.editFolder.TextChanged += new System.EventHandler(this.OnFolderChanged);
			//
			// buttonBrowse
			//
			this.buttonBrowse.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonBrowse.FlatAppearance.BorderSize = 0;
			this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBrowse.ForeColor = System.Drawing.Color.White;
			this.buttonBrowse.Location = new System.Drawing.Point(422, 30);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(100, 25);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "&Durchsuchen…";
			this.buttonBrowse.UseVisualStyleBackColor = false;
			this.buttonBrowse.Click += new System.EventHandler(this.OnBrowse);
			//
			// listFiles
			//
			this.listFiles.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.listFiles.IntegralHeight = false;
			this.listFiles.Location = new System.Drawing.Point(12, 62);
			this.listFiles.Name = "listFiles";
			this.listFiles.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.listFiles.Size = new System.Drawing.Size(510, 200);
			this.listFiles.TabIndex = 3;
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(316, 272);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 4;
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
			this.buttonCancel.Location = new System.Drawing.Point(422, 272);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// FolderFilePreviewDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(537, 308);
			this.Controls.Add(this.labelFolder);
			this.Controls.Add(this.editFolder);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.listFiles);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "FolderFilePreviewDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Importverzeichnis";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
