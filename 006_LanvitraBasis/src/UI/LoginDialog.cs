using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI
{
	/// <summary>
	/// The login window ("Anmeldefenster"): the client (one of the client databases of the
	/// program folder), the user's short name and password. The users of the chosen client are
	/// brought up to date from its ledger first; the password is checked against the stored MD5
	/// of the user (Bearbeiter.Passwort). Right-click offers "Datenbank reparieren" for
	/// the chosen client.
	/// </summary>
	public class LoginDialog : Dialog
	{
		/// <summary>
		/// A client database in the list, shown by its name (and branch when the client wants
		/// it in the login).
		/// </summary>
		private class MandantEntry
		{
			public DatabaseBridge Database;
			private string m_strText;

			public MandantEntry(DatabaseBridge hDatabase)
			{
				Database = hDatabase;
				m_strText = hDatabase.Name;
				if (hDatabase.UseFilialNameInLogin() && !string.IsNullOrEmpty(hDatabase.FilialName))
					m_strText += " - " + hDatabase.FilialName;
			}

			public override string ToString()
			{
				return m_strText;
			}
		}

		private LinkedList<Bearbeiter> m_listBearbeiter = new LinkedList<Bearbeiter>();

		private System.ComponentModel.IContainer components = null;
		private Label labelMandant;
		private ComboBox comboMandant;
		private Label labelKuerzel;
		private ComboBox comboKuerzel;
		private Label labelPasswort;
		private TextBox editPasswort;
		private Button buttonOK;
		private Button buttonCancel;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem menuItemRepair;

		public LoginDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The login for the client databases; the client and user of the last login are chosen.
		/// </summary>
		public LoginDialog(IEnumerable<DatabaseBridge> listDatabases)
		{
			InitializeComponent();

			toolTip.SetToolTip(comboKuerzel, Global.RES("IDS_KUERZEL_LOGIN_TOOLTIP"));
			toolTip.SetToolTip(editPasswort, Global.RES("IDS_PASSWORD_LOGIN_TOOLTIP"));

			string strLastMandant = AppContext.Context.Options == null ? null : AppContext.Context.Options.LastUsedMandantDB;
			foreach (DatabaseBridge hDatabase in listDatabases)
			{
				int iIndex = comboMandant.Items.Add(new MandantEntry(hDatabase));
				if (hDatabase.MandantPath == strLastMandant)
					comboMandant.SelectedIndex = iIndex;
			}
			if (comboMandant.SelectedIndex < 0 && comboMandant.Items.Count > 0)
				comboMandant.SelectedIndex = 0;
		}

		/// <summary>The chosen client's database (after OK).</summary>
		public DatabaseBridge SelectedDatabase { get; private set; }

		/// <summary>The logged-in user (after OK).</summary>
		public Bearbeiter SelectedBearbeiter { get; private set; }

		private DatabaseBridge CurrentDatabase
		{
			get
			{
				MandantEntry hEntry = comboMandant.SelectedItem as MandantEntry;
				return hEntry == null ? null : hEntry.Database;
			}
		}

		/// <summary>
		/// Another client: its users are offered, the user of the last login first.
		/// </summary>
		private void OnMandantChanged(object sender, System.EventArgs e)
		{
			comboKuerzel.Items.Clear();
			m_listBearbeiter = new LinkedList<Bearbeiter>();
			if (CurrentDatabase == null)
				return;

			using (new WaitCursor())
			{
				// The users come from the ledger (its user table) into the client's database.
				CurrentDatabase.UpdateUsers(CurrentDatabase.GetApplicationOptions().MandantID);
				m_listBearbeiter = CurrentDatabase.GetBearbeiter();
			}

			string strLastUser = AppContext.Context.Options == null ? null : AppContext.Context.Options.LastLogedInUser;
			foreach (Bearbeiter hBearbeiter in m_listBearbeiter)
				comboKuerzel.Items.Add(hBearbeiter.Kuerzel);
			int iIndex = comboKuerzel.Items.IndexOf(strLastUser);
			if (iIndex >= 0)
				comboKuerzel.SelectedIndex = iIndex;
			else if (comboKuerzel.Items.Count > 0)
				comboKuerzel.SelectedIndex = 0;
		}

		private void OnShown(object sender, System.EventArgs e)
		{
			editPasswort.Focus();
		}

		/// <summary>
		/// The user must exist in the client and the password's MD5 must be the stored one;
		/// otherwise the login stays open.
		/// </summary>
		private void OnOK(object sender, System.EventArgs e)
		{
			if (CurrentDatabase == null)
				return;

			string strKuerzel = comboKuerzel.Text.Trim();
			Bearbeiter hBearbeiter = m_listBearbeiter.FirstOrDefault(b => string.Equals(b.Kuerzel, strKuerzel, StringComparison.OrdinalIgnoreCase));
			if (hBearbeiter == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_WRONG_USERNAME"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboKuerzel.Focus();
				return;
			}

			if (UtilCol.GetMD5(editPasswort.Text) != hBearbeiter.Passwort)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_WRONG_PASSWORD"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				editPasswort.Text = string.Empty;
				editPasswort.Focus();
				return;
			}

			SelectedDatabase = CurrentDatabase;
			SelectedBearbeiter = hBearbeiter;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// "Datenbank reparieren": repairs the pool database of the chosen client.
		/// </summary>
		private void OnRepairDatabase(object sender, System.EventArgs e)
		{
			if (CurrentDatabase == null)
				return;

			AppContext.Context.Mandant = CurrentDatabase.GetMandant();
			ProgressThreadDialog.repairDatabase();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelMandant = new System.Windows.Forms.Label();
			this.comboMandant = new System.Windows.Forms.ComboBox();
			this.labelKuerzel = new System.Windows.Forms.Label();
			this.comboKuerzel = new System.Windows.Forms.ComboBox();
			this.labelPasswort = new System.Windows.Forms.Label();
			this.editPasswort = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemRepair = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMandant
			// 
			this.labelMandant.AutoSize = true;
			this.labelMandant.Location = new System.Drawing.Point(12, 45);
			this.labelMandant.Name = "labelMandant";
			this.labelMandant.Size = new System.Drawing.Size(52, 13);
			this.labelMandant.TabIndex = 0;
			this.labelMandant.Text = "Mandant:";
			// 
			// comboMandant
			// 
			this.comboMandant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMandant.Location = new System.Drawing.Point(100, 42);
			this.comboMandant.Name = "comboMandant";
			this.comboMandant.Size = new System.Drawing.Size(260, 21);
			this.comboMandant.TabIndex = 1;
			this.comboMandant.SelectedIndexChanged += new System.EventHandler(this.OnMandantChanged);
			// 
			// labelKuerzel
			// 
			this.labelKuerzel.AutoSize = true;
			this.labelKuerzel.Location = new System.Drawing.Point(12, 75);
			this.labelKuerzel.Name = "labelKuerzel";
			this.labelKuerzel.Size = new System.Drawing.Size(41, 13);
			this.labelKuerzel.TabIndex = 2;
			this.labelKuerzel.Text = "Kürzel:";
			// 
			// comboKuerzel
			// 
			this.comboKuerzel.Location = new System.Drawing.Point(100, 72);
			this.comboKuerzel.Name = "comboKuerzel";
			this.comboKuerzel.Size = new System.Drawing.Size(120, 21);
			this.comboKuerzel.TabIndex = 3;
			// 
			// labelPasswort
			// 
			this.labelPasswort.AutoSize = true;
			this.labelPasswort.Location = new System.Drawing.Point(12, 105);
			this.labelPasswort.Name = "labelPasswort";
			this.labelPasswort.Size = new System.Drawing.Size(53, 13);
			this.labelPasswort.TabIndex = 4;
			this.labelPasswort.Text = "Passwort:";
			// 
			// editPasswort
			// 
			this.editPasswort.Location = new System.Drawing.Point(100, 102);
			this.editPasswort.Name = "editPasswort";
			this.editPasswort.Size = new System.Drawing.Size(120, 20);
			this.editPasswort.TabIndex = 5;
			this.editPasswort.UseSystemPasswordChar = true;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(154, 140);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "Anmelden";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(260, 140);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemRepair});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(180, 26);
			// 
			// menuItemRepair
			// 
			this.menuItemRepair.Name = "menuItemRepair";
			this.menuItemRepair.Size = new System.Drawing.Size(179, 22);
			this.menuItemRepair.Text = "Datenbank reparieren";
			this.menuItemRepair.Click += new System.EventHandler(this.OnRepairDatabase);
			// 
			// LoginDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(372, 177);
			this.ContextMenuStrip = this.contextMenu;
			this.Controls.Add(this.labelMandant);
			this.Controls.Add(this.comboMandant);
			this.Controls.Add(this.labelKuerzel);
			this.Controls.Add(this.comboKuerzel);
			this.Controls.Add(this.labelPasswort);
			this.Controls.Add(this.editPasswort);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "LoginDialog";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LANVITRA - Anmeldung";
			this.Shown += new System.EventHandler(this.OnShown);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
