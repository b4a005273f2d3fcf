using System;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Lets the user pick one of the account assignments (contra account and booking text) stored
	/// for a customer or supplier when there is more than one.
	/// </summary>
	public class KontiervorschlagDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private Kontiervorschlag m_hSelectedVorschlag;

		protected System.Windows.Forms.Label labelPersKonto;
		protected System.Windows.Forms.DataGridView gridVorschlaege;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnKonto;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnKontoName;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnBuchungstext;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public KontiervorschlagDialog(int iPersKonto, SortableBindingList<Kontiervorschlag> listVorschlaege)
		{
			InitializeComponent();

			labelPersKonto.Text = iPersKonto.ToString() + " " + AppContext.Context.GetKontoBezeichnung(iPersKonto);
			gridVorschlaege.AutoGenerateColumns = false;
			gridVorschlaege.DataSource = listVorschlaege;
		}

		/// <summary>The chosen assignment.</summary>
		public Kontiervorschlag SelectedVorschlag
		{
			get { return m_hSelectedVorschlag; }
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (gridVorschlaege.CurrentRow == null)
			{
				return;
			}
			m_hSelectedVorschlag = gridVorschlaege.CurrentRow.DataBoundItem as Kontiervorschlag;
			if (m_hSelectedVorschlag == null)
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				OnOK(sender, e);
			}
		}

		private void OnKeyDownGrid(object sender, KeyEventArgs e)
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
			this.labelPersKonto = new System.Windows.Forms.Label();
			this.gridVorschlaege = new System.Windows.Forms.DataGridView();
			this.columnKonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnKontoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnBuchungstext = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridVorschlaege)).BeginInit();
			this.SuspendLayout();
			//
			// labelPersKonto
			//
			this.labelPersKonto.AutoSize = true;
			this.labelPersKonto.Location = new System.Drawing.Point(12, 32);
			this.labelPersKonto.Name = "labelPersKonto";
			this.labelPersKonto.Size = new System.Drawing.Size(40, 13);
			this.labelPersKonto.TabIndex = 0;
			//
			// columnKonto
			//
			this.columnKonto.DataPropertyName = "Konto";
			this.columnKonto.HeaderText = "Konto";
			this.columnKonto.Name = "columnKonto";
			this.columnKonto.ReadOnly = true;
			this.columnKonto.Width = 70;
			//
			// columnKontoName
			//
			this.columnKontoName.DataPropertyName = "KontoName";
			this.columnKontoName.HeaderText = "Bezeichnung";
			this.columnKontoName.Name = "columnKontoName";
			this.columnKontoName.ReadOnly = true;
			this.columnKontoName.Width = 180;
			//
			// columnBuchungstext
			//
			this.columnBuchungstext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnBuchungstext.DataPropertyName = "Buchungstext";
			this.columnBuchungstext.HeaderText = "Buchungstext";
			this.columnBuchungstext.Name = "columnBuchungstext";
			this.columnBuchungstext.ReadOnly = true;
			//
			// gridVorschlaege
			//
			this.gridVorschlaege.AllowUserToAddRows = false;
			this.gridVorschlaege.AllowUserToDeleteRows = false;
			this.gridVorschlaege.BackgroundColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.gridVorschlaege.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.columnKonto, this.columnKontoName, this.columnBuchungstext});
			this.gridVorschlaege.Location = new System.Drawing.Point(12, 52);
			this.gridVorschlaege.MultiSelect = false;
			this.gridVorschlaege.Name = "gridVorschlaege";
			this.gridVorschlaege.ReadOnly = true;
			this.gridVorschlaege.RowHeadersVisible = false;
			this.gridVorschlaege.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridVorschlaege.Size = new System.Drawing.Size(510, 200);
			this.gridVorschlaege.TabIndex = 1;
			this.gridVorschlaege.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
			this.gridVorschlaege.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownGrid);
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(316, 262);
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
			this.buttonCancel.Location = new System.Drawing.Point(422, 262);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// KontiervorschlagDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(537, 298);
			this.Controls.Add(this.labelPersKonto);
			this.Controls.Add(this.gridVorschlaege);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "KontiervorschlagDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kontiervorschläge";
			((System.ComponentModel.ISupportInitialize)(this.gridVorschlaege)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
