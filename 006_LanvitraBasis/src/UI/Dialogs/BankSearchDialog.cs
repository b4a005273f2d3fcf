/*
 * Shows a searchable list of banks and returns the one the user picks. Each change of the filter
 * text queries the database context with that text, rebinds the grid through the binding source
 * and refits the Name column to the width that is left. Enter, F9, a double click or the accept
 * button close the dialog with OK, and SelectedBank then reads the binding source's current row.
 * The constructor's filter text already loads the list, so ShowDialog can return OK without
 * opening a window when exactly one bank matches.
 */
using Lanravan.Controls.UI;
using Lanvitra.Basis.Objekte.Finanzen;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class BankSearchDialog : Dialog
	{
		private IContainer components;
		private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;
		private Lanravan.UI.Controls.EnterToTabTextBox textFilter;
		private DataGridView dataGrid;
		private Button buttonCancel;
		private Button buttonSave;
		private BindingSource bindingSource;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn bLZDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pLZDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn ortDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn bICDataGridViewTextBoxColumn;

		/// <summary>
		/// Casts the binding source's current item; with an empty list Current is null, so this
		/// returns null.
		/// </summary>
		public BankData SelectedBank
		{
			get
			{
				return (BankData)this.bindingSource.Current;
			}
		}

		public BankSearchDialog(string strText)
		{
			this.InitializeComponent();
			// Assigning a non-empty text raises TextChanged, which runs UpdateList before the
			// dialog is shown.
			if (strText != "")
			{
				this.textFilter.Text = strText;
			}
			this.textFilter.Focus();
		}

		private void dataGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Strips only the Focus flag from the paint parts, so rows draw without a focus
			// rectangle.
			DataGridViewPaintParts r = ~DataGridViewPaintParts.Focus;
			e.PaintParts = (e.PaintParts & r);
		}

		private void UpdateList()
		{
			using (new WaitCursor())
			{
				var hCommissionen = AppContext.Context.DBContext.GetBankData(this.textFilter.Text);
				this.bindingSource.DataSource = hCommissionen;
				this.SetColumnWidths(this.dataGrid);
			}
		}

		private void textFilter_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateList();
		}

		private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void dataGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		/// <summary>
		/// Hides the base ShowDialog: a single matching bank is taken as chosen without showing the
		/// window, and SelectedBank returns it.
		/// </summary>
		public DialogResult ShowDialog()
		{
			if (bindingSource.Count == 1)
			{
				return DialogResult.OK;
			}
			return base.ShowDialog();
		}

		private void SetColumnWidths(DataGridView hDGView)
		{
			bool bScrollBarVisible = false;
			foreach (Control control in hDGView.Controls)
			{
				if (control is VScrollBar)
				{
					bScrollBarVisible = control.Visible;
					break;
				}
			}
			// Name gets whatever width the other visible columns leave. Example: client width 504,
			// no scroll bar and four columns of 100 each leave 104, which is above 100, so Name
			// becomes 104; at 100 or less Name keeps its width.
			int iNameWidth = hDGView.ClientSize.Width - (bScrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0);
			int count = hDGView.Columns.Count;
			for (int i = 0; i < count; i++)
			{
				if (hDGView.Columns[i].Visible && !(hDGView.Columns[i].HeaderText == "Name"))
				{
					iNameWidth -= hDGView.Columns[i].Width;
				}
			}
			for (int j = 0; j < count; j++)
			{
				if (hDGView.Columns[j].Visible && hDGView.Columns[j].HeaderText == "Name" && iNameWidth > 100)
				{
					hDGView.Columns[j].Width = iNameWidth;
				}
			}
		}

		private void dataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Skipping Name stops the handler from reacting to the width that SetColumnWidths
			// itself assigns to Name.
			if (e.Column.HeaderText != "Name")
			{
				this.SetColumnWidths((DataGridView)sender);
			}
		}

		private void BankSearchDialog_Shown(object sender, System.EventArgs e)
		{
			this.UpdateList();
			// Column 0 is Name, so the list opens sorted by bank name when the bound list allows
			// sorting.
			if (((BindingSource)this.dataGrid.DataSource).SupportsSorting)
			{
				this.dataGrid.Sort(this.dataGrid.Columns[0], ListSortDirection.Ascending);
			}
			this.textFilter.Focus();
		}

		private void BankSearchDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				this.buttonSave.PerformClick();
				e.Handled = true;
			}
		}

		private void textFilter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up)
			{
				// Moves the grid's current row directly, and the user keeps typing in the
				// filter.
				KontoSearchDialog.MoveCurrentRow(this.dataGrid, -1);
				return;
			}
			if (e.KeyCode == Keys.Down)
			{
				KontoSearchDialog.MoveCurrentRow(this.dataGrid, 1);
				return;
			}
			if (e.KeyCode == Keys.Return && this.buttonSave.Enabled)
			{
				this.buttonSave.PerformClick();
				return;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
			this.dataGrid = new DataGridView();
			this.bindingSource = new BindingSource(this.components);
			this.textFilter = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.buttonCancel = new Button();
			this.buttonSave = new Button();
			this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.bLZDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.pLZDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.ortDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.bICDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.borderColorPanel1.SuspendLayout();
			((ISupportInitialize)this.dataGrid).BeginInit();
			((ISupportInitialize)this.bindingSource).BeginInit();
			base.SuspendLayout();
			this.borderColorPanel1.BorderColor = SystemColors.ControlDark;
			this.borderColorPanel1.BorderStyle = BorderStyle.FixedSingle;
			this.borderColorPanel1.Controls.Add(this.dataGrid);
			this.borderColorPanel1.Controls.Add(this.textFilter);
			this.borderColorPanel1.Location = new System.Drawing.Point(15, 31);
			this.borderColorPanel1.Margin = new Padding(3, 4, 3, 4);
			this.borderColorPanel1.Name = "borderColorPanel1";
			this.borderColorPanel1.Size = new System.Drawing.Size(512, 308);
			this.borderColorPanel1.TabIndex = 32;
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.AllowUserToOrderColumns = true;
			this.dataGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 245, 250);
			this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dataGrid.AutoGenerateColumns = false;
			this.dataGrid.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid.BorderStyle = BorderStyle.None;
			this.dataGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.dataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.Padding = new Padding(0, 1, 0, 3);
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid.Columns.AddRange(new DataGridViewTextBoxColumn[]
			{
				this.nameDataGridViewTextBoxColumn,
				this.bLZDataGridViewTextBoxColumn,
				this.pLZDataGridViewTextBoxColumn,
				this.ortDataGridViewTextBoxColumn,
				this.bICDataGridViewTextBoxColumn
			});
			this.dataGrid.Cursor = Cursors.Hand;
			this.dataGrid.DataSource = this.bindingSource;
			this.dataGrid.EnableHeadersVisualStyles = false;
			this.dataGrid.Location = new System.Drawing.Point(3, 29);
			this.dataGrid.Margin = new Padding(0);
			this.dataGrid.MultiSelect = false;
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
			this.dataGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGrid.ShowEditingIcon = false;
			this.dataGrid.Size = new System.Drawing.Size(504, 275);
			this.dataGrid.StandardTab = true;
			this.dataGrid.TabIndex = 0;
			this.dataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
			this.dataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGrid_ColumnWidthChanged);
			this.dataGrid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dataGrid_RowPrePaint);
			this.dataGrid.KeyDown += new KeyEventHandler(this.dataGrid_KeyDown);
			this.bindingSource.DataSource = typeof(BankData);
			this.textFilter.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.textFilter.EnterIsTab = false;
			this.textFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textFilter.Location = new System.Drawing.Point(3, 4);
			this.textFilter.Margin = new Padding(3, 4, 3, 4);
			this.textFilter.Name = "textFilter";
			this.textFilter.Size = new System.Drawing.Size(504, 21);
			this.textFilter.TabIndex = 0;
			this.textFilter.WantsDefault = false;
			this.textFilter.TextChanged += new EventHandler(this.textFilter_TextChanged);
			this.textFilter.KeyDown += new KeyEventHandler(this.textFilter_KeyDown);
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(425, 348);
			this.buttonCancel.Margin = new Padding(3, 4, 3, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 29;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonSave.DialogResult = DialogResult.OK;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = FlatStyle.Flat;
			this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(321, 348);
			this.buttonSave.Margin = new Padding(3, 4, 3, 4);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 24);
			this.buttonSave.TabIndex = 28;
			this.buttonSave.Text = "&Übernehmen";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.bLZDataGridViewTextBoxColumn.DataPropertyName = "BLZ";
			this.bLZDataGridViewTextBoxColumn.HeaderText = "BLZ";
			this.bLZDataGridViewTextBoxColumn.Name = "bLZDataGridViewTextBoxColumn";
			this.bLZDataGridViewTextBoxColumn.ReadOnly = true;
			this.pLZDataGridViewTextBoxColumn.DataPropertyName = "PLZ";
			this.pLZDataGridViewTextBoxColumn.HeaderText = "PLZ";
			this.pLZDataGridViewTextBoxColumn.Name = "pLZDataGridViewTextBoxColumn";
			this.pLZDataGridViewTextBoxColumn.ReadOnly = true;
			this.ortDataGridViewTextBoxColumn.DataPropertyName = "Ort";
			this.ortDataGridViewTextBoxColumn.HeaderText = "Ort";
			this.ortDataGridViewTextBoxColumn.Name = "ortDataGridViewTextBoxColumn";
			this.ortDataGridViewTextBoxColumn.ReadOnly = true;
			this.bICDataGridViewTextBoxColumn.DataPropertyName = "BIC";
			this.bICDataGridViewTextBoxColumn.HeaderText = "BIC";
			this.bICDataGridViewTextBoxColumn.Name = "bICDataGridViewTextBoxColumn";
			this.bICDataGridViewTextBoxColumn.ReadOnly = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(537, 385);
			base.Controls.Add(this.borderColorPanel1);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonSave);
			base.Name = "BankSearchDialog";
			base.Padding = new Padding(0);
			base.Text = "Bank suchen";
			base.Shown += new EventHandler(this.BankSearchDialog_Shown);
			base.KeyDown += new KeyEventHandler(this.BankSearchDialog_KeyDown);
			base.Controls.SetChildIndex(this.buttonSave, 0);
			base.Controls.SetChildIndex(this.buttonCancel, 0);
			base.Controls.SetChildIndex(this.borderColorPanel1, 0);
			this.borderColorPanel1.ResumeLayout(false);
			this.borderColorPanel1.PerformLayout();
			((ISupportInitialize)this.dataGrid).EndInit();
			((ISupportInitialize)this.bindingSource).EndInit();
			base.ResumeLayout(false);
		}
	}
}
