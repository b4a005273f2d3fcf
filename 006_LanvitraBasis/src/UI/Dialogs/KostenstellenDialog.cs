using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Distributes the movements of one side of a booking over cost centres and cost units
	/// (Kostenstelle / Kostenträger): one row per share, each row naming the account of the
	/// movement it belongs to. The shares of a movement must add up to its amount. On OK the
	/// shares are written to the movements (Kostenverteilungen, KSt).
	/// </summary>
	public class KostenstellenDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private readonly Buchung m_hBuchung;
		private readonly List<Bewegung> m_listBewegungen = new List<Bewegung>();
		private List<KSItem> m_listKostenstellen;
		private List<KSItem> m_listKostentraeger;

		protected System.Windows.Forms.Label labelInfo;
		protected System.Windows.Forms.DataGridView gridVerteilung;
		protected System.Windows.Forms.DataGridViewComboBoxColumn columnKonto;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnBetrag;
		protected System.Windows.Forms.DataGridViewComboBoxColumn columnKostenstelle;
		protected System.Windows.Forms.DataGridViewComboBoxColumn columnKostentraeger;
		protected System.Windows.Forms.Button buttonSave;
		protected System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The movements of the booking on the credit side (bHabenNichtSoll) or the debit side.
		/// </summary>
		public KostenstellenDialog(Buchung hBuchung, bool bHabenNichtSoll)
		{
			m_hBuchung = hBuchung;
			InitializeComponent();

			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				if (hBewegung.IstHabenNichtSoll == bHabenNichtSoll && hBewegung.Konto.HasValue)
				{
					m_listBewegungen.Add(hBewegung);
				}
			}
			FillGrid();
		}

		/// <summary>
		/// The cost-centre shares of a booking of the account sheet (every movement that has any).
		/// </summary>
		public KostenstellenDialog(KontoBuchung hBuchung)
		{
			m_hBuchung = hBuchung;
			InitializeComponent();

			foreach (Bewegung hBewegung in hBuchung.Bewegungen)
			{
				if (hBewegung.Konto.HasValue && hBewegung.KSt)
				{
					m_listBewegungen.Add(hBewegung);
				}
			}
			FillGrid();
		}

		/// <summary>Shows the shares without letting them be changed.</summary>
		public void SetAllReadOnly()
		{
			gridVerteilung.ReadOnly = true;
			gridVerteilung.AllowUserToAddRows = false;
			gridVerteilung.AllowUserToDeleteRows = false;
			buttonSave.Visible = false;
		}

		private void FillGrid()
		{
			// The combo cells hold the texts of their items: Mono takes the chosen item's text as
			// the cell's value (ToLong finds the number of the text again).
			columnKonto.Items.Clear();
			foreach (Bewegung hBewegung in m_listBewegungen)
			{
				columnKonto.Items.Add(hBewegung.Konto.Value.ToString());
			}

			m_listKostenstellen = GetItems(AppContext.Context.DBContext.GetKostenstellen(true));
			columnKostenstelle.Items.AddRange(m_listKostenstellen.ConvertAll(k => k.Text).ToArray());
			m_listKostentraeger = GetItems(AppContext.Context.DBContext.GetKostentraeger(true));
			columnKostentraeger.Items.AddRange(m_listKostentraeger.ConvertAll(k => k.Text).ToArray());

			foreach (Bewegung hBewegung in m_listBewegungen)
			{
				if (hBewegung.Kostenverteilungen != null && hBewegung.Kostenverteilungen.Count > 0)
				{
					foreach (Kostenverteilung hVerteilung in hBewegung.Kostenverteilungen)
					{
						gridVerteilung.Rows.Add(hBewegung.Konto.Value.ToString(), hVerteilung.Betrag, ToText(m_listKostenstellen, hVerteilung.Kostenstelle), ToText(m_listKostentraeger, hVerteilung.Kostentraeger));
					}
				}
				else
				{
					gridVerteilung.Rows.Add(hBewegung.Konto.Value.ToString(), hBewegung.Betrag, ToText(m_listKostenstellen, -1), ToText(m_listKostentraeger, -1));
				}
			}

			labelInfo.Text = m_hBuchung.Betrag.HasValue ? "Betrag: " + m_hBuchung.Betrag.Value.ToString("#,##0.00") : string.Empty;
		}

		private static List<KSItem> GetItems(List<Kostenstelle> listKostenstellen)
		{
			List<KSItem> listItems = new List<KSItem>();
			listItems.Add(new KSItem(-1, "(keine)"));
			if (listKostenstellen != null)
			{
				foreach (Kostenstelle hKostenstelle in listKostenstellen)
				{
					listItems.Add(new KSItem(hKostenstelle.ID, hKostenstelle.DisplayName));
				}
			}
			return listItems;
		}

		private void OnSave(object sender, System.EventArgs e)
		{
			gridVerteilung.EndEdit();

			Dictionary<Bewegung, ArrayList> dictVerteilungen = new Dictionary<Bewegung, ArrayList>();
			foreach (Bewegung hBewegung in m_listBewegungen)
			{
				dictVerteilungen[hBewegung] = new ArrayList();
			}

			foreach (DataGridViewRow hRow in gridVerteilung.Rows)
			{
				if (hRow.IsNewRow)
				{
					continue;
				}
				Bewegung hBewegung = FindBewegung(hRow.Cells[columnKonto.Index].Value);
				decimal decBetrag;
				if (hBewegung == null || hRow.Cells[columnBetrag.Index].Value == null ||
					!decimal.TryParse(Convert.ToString(hRow.Cells[columnBetrag.Index].Value), out decBetrag))
				{
					MessageBoxEx.Show(this, Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					gridVerteilung.CurrentCell = hRow.Cells[columnBetrag.Index];
					return;
				}

				Kostenverteilung hVerteilung = new Kostenverteilung();
				hVerteilung.Betrag = decBetrag;
				hVerteilung.Kostenstelle = ToLong(m_listKostenstellen, hRow.Cells[columnKostenstelle.Index].Value);
				hVerteilung.Kostentraeger = ToLong(m_listKostentraeger, hRow.Cells[columnKostentraeger.Index].Value);
				dictVerteilungen[hBewegung].Add(hVerteilung);
			}

			// The shares of a movement must add up to its amount.
			foreach (Bewegung hBewegung in m_listBewegungen)
			{
				ArrayList listVerteilungen = dictVerteilungen[hBewegung];
				if (listVerteilungen.Count == 0)
				{
					continue;
				}
				decimal decSumme = 0m;
				foreach (Kostenverteilung hVerteilung in listVerteilungen)
				{
					decSumme += hVerteilung.Betrag ?? 0m;
				}
				if (decSumme != (hBewegung.Betrag ?? 0m))
				{
					MessageBoxEx.Show(this, Global.RES("IDS_SPLIT_NOT_NULL"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			foreach (Bewegung hBewegung in m_listBewegungen)
			{
				ArrayList listVerteilungen = dictVerteilungen[hBewegung];
				bool bHatKS = false;
				foreach (Kostenverteilung hVerteilung in listVerteilungen)
				{
					if (hVerteilung.Kostenstelle != -1 || hVerteilung.Kostentraeger != -1)
					{
						bHatKS = true;
					}
				}
				hBewegung.Kostenverteilungen = bHatKS ? listVerteilungen : null;
				hBewegung.KSt = bHatKS;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private Bewegung FindBewegung(object hKonto)
		{
			if (hKonto == null)
			{
				return null;
			}
			int iKonto = Convert.ToInt32(hKonto);
			foreach (Bewegung hBewegung in m_listBewegungen)
			{
				if (hBewegung.Konto == iKonto)
				{
					return hBewegung;
				}
			}
			return null;
		}

		private static string ToText(List<KSItem> listItems, long lValue)
		{
			KSItem hItem = listItems.Find(k => k.Value == lValue);
			return hItem == null ? null : hItem.Text;
		}

		private static long ToLong(List<KSItem> listItems, object hValue)
		{
			KSItem hItem = listItems.Find(k => k.Text == Convert.ToString(hValue));
			return hItem == null ? -1 : hItem.Value;
		}

		private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}

		private class KSItem
		{
			public KSItem(long lValue, string strText)
			{
				Value = lValue;
				Text = strText;
			}

			public long Value { get; private set; }
			public string Text { get; private set; }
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
			this.labelInfo = new System.Windows.Forms.Label();
			this.gridVerteilung = new System.Windows.Forms.DataGridView();
			this.columnKonto = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnBetrag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnKostenstelle = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnKostentraeger = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridVerteilung)).BeginInit();
			this.SuspendLayout();
			//
			// labelInfo
			//
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(12, 32);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(40, 13);
			this.labelInfo.TabIndex = 0;
			//
			// columnKonto
			//
			this.columnKonto.HeaderText = "Konto";
			this.columnKonto.Name = "columnKonto";
			this.columnKonto.Width = 80;
			//
			// columnBetrag
			//
			this.columnBetrag.DefaultCellStyle.Format = "N2";
			this.columnBetrag.HeaderText = "Betrag";
			this.columnBetrag.Name = "columnBetrag";
			this.columnBetrag.ValueType = typeof(decimal);
			this.columnBetrag.Width = 90;
			//
			// columnKostenstelle
			//
			this.columnKostenstelle.HeaderText = "Kostenstelle";
			this.columnKostenstelle.Name = "columnKostenstelle";
			this.columnKostenstelle.Width = 160;
			//
			// columnKostentraeger
			//
			this.columnKostentraeger.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnKostentraeger.HeaderText = "Kostenträger";
			this.columnKostentraeger.Name = "columnKostentraeger";
			//
			// gridVerteilung
			//
			this.gridVerteilung.BackgroundColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.gridVerteilung.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.columnKonto, this.columnBetrag, this.columnKostenstelle, this.columnKostentraeger});
			this.gridVerteilung.Location = new System.Drawing.Point(12, 52);
			this.gridVerteilung.Name = "gridVerteilung";
			this.gridVerteilung.RowHeadersWidth = 24;
			this.gridVerteilung.Size = new System.Drawing.Size(510, 200);
			this.gridVerteilung.TabIndex = 1;
			this.gridVerteilung.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
			//
			// buttonSave
			//
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(316, 262);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 25);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "&Übernehmen";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.OnSave);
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
			// KostenstellenDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(537, 298);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.gridVerteilung);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Name = "KostenstellenDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kostenstellen / Kostenträger";
			((System.ComponentModel.ISupportInitialize)(this.gridVerteilung)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
