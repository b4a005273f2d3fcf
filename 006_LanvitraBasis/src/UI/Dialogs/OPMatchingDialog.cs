using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Finds the open items (OP) a bank or cash movement pays: customers' items for an incoming
	/// amount, suppliers' items for an outgoing one, filtered by a search text. The chosen items
	/// (of one account) are handed back in the public fields: the account, the amount still open
	/// (positive = incoming), the document number, a memo naming several documents, and whether
	/// the items are to be cleared (ausgeziffert) with the booking.
	/// </summary>
	public class OPMatchingDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private readonly List<OP> m_listAllOPs = new List<OP>();

		public bool m_bAutomaticAusziffern;
		public decimal m_decSelectionAmount;
		public Buchung m_hSaldoBuchung;
		public int? m_iSelectedPerskonto = -1;
		public LinkedList<OP> m_listOPs = new LinkedList<OP>();
		public string m_strMemo;
		public string m_strSelectedBelegnumber;

		protected System.Windows.Forms.Label labelSearch;
		protected Lanravan.UI.Controls.EnterToTabTextBox editSearch;
		protected System.Windows.Forms.DataGridView gridOPs;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnKonto;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnBelegNr;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnDatum;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnFaellig;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnBetrag;
		protected System.Windows.Forms.CheckBox checkAusziffern;
		protected System.Windows.Forms.Label labelSumme;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The open items for the booking: customers' items when bZugang (incoming amount),
		/// suppliers' items otherwise.
		/// </summary>
		public OPMatchingDialog(Buchung hBuchung, bool bZugang)
		{
			m_hSaldoBuchung = hBuchung;
			InitializeComponent();

			using (new WaitCursor())
			{
				foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hKonto in AppContext.Context.GetOP(bZugang))
				{
					foreach (LinkedList<OP> listSplits in hKonto.Value.Values)
					{
						foreach (OP hOP in listSplits)
						{
							if (hOP.m_hPersKonto == null)
							{
								hOP.m_hPersKonto = hKonto.Key;
							}
							m_listAllOPs.Add(hOP);
						}
					}
				}
			}

			if (hBuchung != null && !string.IsNullOrEmpty(hBuchung.BelegNummer))
			{
				editSearch.Text = hBuchung.BelegNummer;
			}
			FillGrid();
		}

		/// <summary>The amount still open of an item; positive for a customer's debit.</summary>
		private static decimal GetOffenerBetrag(OP hOP)
		{
			return (hOP.ZahlBetragSoll ?? 0m) - (hOP.ZahlBetragHaben ?? 0m);
		}

		private void FillGrid()
		{
			string strSearch = editSearch.Text.Trim();
			gridOPs.Rows.Clear();
			foreach (OP hOP in m_listAllOPs)
			{
				string strName = hOP.m_hPersKonto == null ? string.Empty : hOP.m_hPersKonto.DisplayName;
				string strKonto = hOP.m_hPersKonto == null ? hOP.m_iKonto.ToString() : hOP.m_hPersKonto.ID.ToString();
				if (strSearch.Length > 0 && !hOP.ContainsSearchterm(strSearch) &&
					(strName == null || !strName.ToLower().Contains(strSearch.ToLower())) && strKonto != strSearch)
				{
					continue;
				}
				int iRow = gridOPs.Rows.Add(strKonto, strName, hOP.m_strBelegNumber,
					hOP.m_dtDate.HasValue ? hOP.m_dtDate.Value.ToString("dd.MM.yyyy") : string.Empty,
					hOP.m_dtFaelligBrutto.HasValue ? hOP.m_dtFaelligBrutto.Value.ToString("dd.MM.yyyy") : string.Empty,
					GetOffenerBetrag(hOP).ToString("#,##0.00"));
				gridOPs.Rows[iRow].Tag = hOP;
			}
			UpdateSumme();
		}

		private List<OP> GetSelectedOPs()
		{
			List<OP> listSelected = new List<OP>();
			foreach (DataGridViewRow hRow in gridOPs.SelectedRows)
			{
				if (hRow.Tag is OP)
				{
					listSelected.Insert(0, (OP)hRow.Tag);
				}
			}
			return listSelected;
		}

		private void UpdateSumme()
		{
			decimal decSumme = 0m;
			foreach (OP hOP in GetSelectedOPs())
			{
				decSumme += GetOffenerBetrag(hOP);
			}
			labelSumme.Text = "Summe: " + decSumme.ToString("#,##0.00");
		}

		private void OnSearchChanged(object sender, System.EventArgs e)
		{
			FillGrid();
		}

		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			UpdateSumme();
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			List<OP> listSelected = GetSelectedOPs();
			if (listSelected.Count == 0)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_OP_MATCHING_SELECTED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			int iKonto = listSelected[0].m_hPersKonto != null ? listSelected[0].m_hPersKonto.ID : listSelected[0].m_iKonto;
			foreach (OP hOP in listSelected)
			{
				int iOPKonto = hOP.m_hPersKonto != null ? hOP.m_hPersKonto.ID : hOP.m_iKonto;
				if (iOPKonto != iKonto)
				{
					MessageBoxEx.Show(this, Global.RES("IDS_MULTIPLE_PERSONS_IN_OP_SELECTION"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			m_iSelectedPerskonto = iKonto;
			m_decSelectionAmount = 0m;
			m_listOPs = new LinkedList<OP>();
			List<string> listBelege = new List<string>();
			foreach (OP hOP in listSelected)
			{
				m_decSelectionAmount += GetOffenerBetrag(hOP);
				m_listOPs.AddLast(hOP);
				if (!string.IsNullOrEmpty(hOP.m_strBelegNumber) && !listBelege.Contains(hOP.m_strBelegNumber))
				{
					listBelege.Add(hOP.m_strBelegNumber);
				}
			}
			m_strSelectedBelegnumber = listBelege.Count > 0 ? listBelege[0] : null;
			m_strMemo = listBelege.Count > 1 ? "OP: " + string.Join(", ", listBelege.ToArray()) + "\r\n" : null;
			m_bAutomaticAusziffern = checkAusziffern.Checked;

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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static System.Windows.Forms.DataGridViewTextBoxColumn NewColumn(string strName, string strHeader, int iWidth, bool bRight)
		{
			System.Windows.Forms.DataGridViewTextBoxColumn hColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			hColumn.HeaderText = strHeader;
			hColumn.Name = strName;
			hColumn.ReadOnly = true;
			if (iWidth > 0)
			{
				hColumn.Width = iWidth;
			}
			else
			{
				hColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			}
			if (bRight)
			{
				hColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			}
			return hColumn;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelSearch = new System.Windows.Forms.Label();
			this.editSearch = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.gridOPs = new System.Windows.Forms.DataGridView();
			this.columnKonto = NewColumn("columnKonto", "Konto", 60, false);
			this.columnName = NewColumn("columnName", "Name", 0, false);
			this.columnBelegNr = NewColumn("columnBelegNr", "Beleg-Nr.", 80, false);
			this.columnDatum = NewColumn("columnDatum", "Datum", 72, false);
			this.columnFaellig = NewColumn("columnFaellig", "Fällig", 72, false);
			this.columnBetrag = NewColumn("columnBetrag", "offen", 80, true);
			this.checkAusziffern = new System.Windows.Forms.CheckBox();
			this.labelSumme = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridOPs)).BeginInit();
			this.SuspendLayout();
			//
			// labelSearch
			//
			this.labelSearch.AutoSize = true;
			this.labelSearch.Location = new System.Drawing.Point(12, 36);
			this.labelSearch.Name = "labelSearch";
			this.labelSearch.Size = new System.Drawing.Size(40, 13);
			this.labelSearch.TabIndex = 0;
			this.labelSearch.Text = "Suche:";
			//
			// editSearch
			//
			this.editSearch.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editSearch.Location = new System.Drawing.Point(70, 32);
			this.editSearch.Name = "editSearch";
			this.editSearch.Size = new System.Drawing.Size(300, 21);
			this.editSearch.TabIndex = 1;
			this.editSearch.TextChanged += new System.EventHandler(this.OnSearchChanged);
			//
			// gridOPs
			//
			this.gridOPs.AllowUserToAddRows = false;
			this.gridOPs.AllowUserToDeleteRows = false;
			this.gridOPs.BackgroundColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.gridOPs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.columnKonto, this.columnName, this.columnBelegNr, this.columnDatum, this.columnFaellig, this.columnBetrag});
			this.gridOPs.Location = new System.Drawing.Point(12, 60);
			this.gridOPs.Name = "gridOPs";
			this.gridOPs.ReadOnly = true;
			this.gridOPs.RowHeadersVisible = false;
			this.gridOPs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridOPs.Size = new System.Drawing.Size(610, 240);
			this.gridOPs.TabIndex = 2;
			this.gridOPs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
			this.gridOPs.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
			//
			// checkAusziffern
			//
			this.checkAusziffern.AutoSize = true;
			this.checkAusziffern.Location = new System.Drawing.Point(12, 312);
			this.checkAusziffern.Name = "checkAusziffern";
			this.checkAusziffern.Size = new System.Drawing.Size(160, 17);
			this.checkAusziffern.TabIndex = 3;
			this.checkAusziffern.Text = "OP automatisch &ausziffern";
			//
			// labelSumme
			//
			this.labelSumme.Location = new System.Drawing.Point(400, 36);
			this.labelSumme.Name = "labelSumme";
			this.labelSumme.Size = new System.Drawing.Size(222, 16);
			this.labelSumme.TabIndex = 4;
			this.labelSumme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(416, 308);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 5;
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
			this.buttonCancel.Location = new System.Drawing.Point(522, 308);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "A&bbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// OPMatchingDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(637, 344);
			this.Controls.Add(this.labelSearch);
			this.Controls.Add(this.editSearch);
			this.Controls.Add(this.gridOPs);
			this.Controls.Add(this.checkAusziffern);
			this.Controls.Add(this.labelSumme);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "OPMatchingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Offene Posten";
			((System.ComponentModel.ISupportInitialize)(this.gridOPs)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
