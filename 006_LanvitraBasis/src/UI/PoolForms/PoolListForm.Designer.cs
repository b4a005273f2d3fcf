namespace Lanvitra.Basis.UI.PoolForms
{
    partial class PoolListForm
    {
        private System.ComponentModel.IContainer components;

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
            this.dataGridPools = new System.Windows.Forms.DataGridView();
            this.Spacer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PoolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NummerString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BearbeitetUm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuchungsAnzahl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BearbeiterString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BearbeitetVon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monatDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nummerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.angelegtUmDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.angelegtVonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geschlossenUmDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gesendetUmDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.poolBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poolBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // blockHeader
            // 
            this.blockHeader.BackColor = System.Drawing.Color.FromArgb(140, 174, 207);
            this.blockHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.ForeColor = System.Drawing.Color.White;
            this.blockHeader.Location = new System.Drawing.Point(0, 0);
            this.blockHeader.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader.Name = "blockHeader";
            this.blockHeader.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader.Size = new System.Drawing.Size(537, 21);
            this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.blockHeader.TabIndex = 5;
            this.blockHeader.Text = "Pools verwalten";
            this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader.TextRight = "";
            // 
            // dataGridPools
            // 
            this.dataGridPools.AllowUserToAddRows = false;
            this.dataGridPools.AllowUserToDeleteRows = false;
            this.dataGridPools.AllowUserToOrderColumns = true;
            this.dataGridPools.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(241, 245, 250);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.dataGridPools.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridPools.AutoGenerateColumns = false;
            this.dataGridPools.BackgroundColor = System.Drawing.Color.White;
            this.dataGridPools.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridPools.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridPools.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridPools.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridPools.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPools.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Spacer,
            this.PoolName,
            this.NummerString,
            this.BearbeitetUm,
            this.BuchungsAnzahl,
            this.BearbeiterString,
            this.StatusString,
            this.BearbeitetVon,
            this.monatDataGridViewTextBoxColumn,
            this.nummerDataGridViewTextBoxColumn,
            this.angelegtUmDataGridViewTextBoxColumn,
            this.angelegtVonDataGridViewTextBoxColumn,
            this.geschlossenUmDataGridViewTextBoxColumn,
            this.gesendetUmDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn});
            this.dataGridPools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridPools.DataSource = this.poolBindingSource;
            this.dataGridPools.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridPools.EnableHeadersVisualStyles = false;
            this.dataGridPools.Location = new System.Drawing.Point(0, 21);
            this.dataGridPools.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.dataGridPools.MultiSelect = false;
            this.dataGridPools.Name = "dataGridPools";
            this.dataGridPools.ReadOnly = true;
            this.dataGridPools.RowHeadersVisible = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridPools.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridPools.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridPools.Size = new System.Drawing.Size(537, 202);
            this.dataGridPools.StandardTab = true;
            this.dataGridPools.TabIndex = 0;
            this.dataGridPools.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollDataGrid);
            this.dataGridPools.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridPools_MouseDown);
            this.dataGridPools.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridPools_CellMouseClick);
            this.dataGridPools.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridPools.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridPools.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnWidthChanged);
            // 
            // Spacer
            // 
            this.Spacer.Frozen = true;
            this.Spacer.HeaderText = "";
            this.Spacer.MinimumWidth = 2;
            this.Spacer.Name = "Spacer";
            this.Spacer.ReadOnly = true;
            this.Spacer.Width = 3;
            // 
            // PoolName
            // 
            this.PoolName.DataPropertyName = "Name";
            this.PoolName.HeaderText = "Name";
            this.PoolName.Name = "PoolName";
            this.PoolName.ReadOnly = true;
            this.PoolName.Width = 175;
            // 
            // NummerString
            // 
            this.NummerString.DataPropertyName = "NummerString";
            this.NummerString.HeaderText = "Nummer";
            this.NummerString.Name = "NummerString";
            this.NummerString.ReadOnly = true;
            this.NummerString.Width = 70;
            // 
            // BearbeitetUm
            // 
            this.BearbeitetUm.DataPropertyName = "BearbeitetUm";
            dataGridViewCellStyle4.Format = "d";
            this.BearbeitetUm.DefaultCellStyle = dataGridViewCellStyle4;
            this.BearbeitetUm.HeaderText = "letzte Bearb.";
            this.BearbeitetUm.Name = "BearbeitetUm";
            this.BearbeitetUm.ReadOnly = true;
            this.BearbeitetUm.Width = 80;
            // 
            // BuchungsAnzahl
            // 
            this.BuchungsAnzahl.DataPropertyName = "BuchungsAnzahl";
            this.BuchungsAnzahl.HeaderText = "Inhalt";
            this.BuchungsAnzahl.Name = "BuchungsAnzahl";
            this.BuchungsAnzahl.ReadOnly = true;
            this.BuchungsAnzahl.Width = 50;
            // 
            // BearbeiterString
            // 
            this.BearbeiterString.DataPropertyName = "BearbeiterString";
            this.BearbeiterString.HeaderText = "Bearb.";
            this.BearbeiterString.Name = "BearbeiterString";
            this.BearbeiterString.ReadOnly = true;
            this.BearbeiterString.Width = 50;
            // 
            // StatusString
            // 
            this.StatusString.DataPropertyName = "StatusString";
            this.StatusString.HeaderText = "Status";
            this.StatusString.Name = "StatusString";
            this.StatusString.ReadOnly = true;
            this.StatusString.Width = 90;
            // 
            // BearbeitetVon
            // 
            this.BearbeitetVon.DataPropertyName = "BearbeitetVon";
            this.BearbeitetVon.HeaderText = "Bearbeitet von";
            this.BearbeitetVon.Name = "BearbeitetVon";
            this.BearbeitetVon.ReadOnly = true;
            this.BearbeitetVon.Visible = false;
            // 
            // monatDataGridViewTextBoxColumn
            // 
            this.monatDataGridViewTextBoxColumn.DataPropertyName = "Monat";
            this.monatDataGridViewTextBoxColumn.HeaderText = "Monat";
            this.monatDataGridViewTextBoxColumn.Name = "monatDataGridViewTextBoxColumn";
            this.monatDataGridViewTextBoxColumn.ReadOnly = true;
            this.monatDataGridViewTextBoxColumn.Visible = false;
            // 
            // nummerDataGridViewTextBoxColumn
            // 
            this.nummerDataGridViewTextBoxColumn.DataPropertyName = "Nummer";
            this.nummerDataGridViewTextBoxColumn.HeaderText = "Nummer";
            this.nummerDataGridViewTextBoxColumn.Name = "nummerDataGridViewTextBoxColumn";
            this.nummerDataGridViewTextBoxColumn.ReadOnly = true;
            this.nummerDataGridViewTextBoxColumn.Visible = false;
            // 
            // angelegtUmDataGridViewTextBoxColumn
            // 
            this.angelegtUmDataGridViewTextBoxColumn.DataPropertyName = "AngelegtUm";
            dataGridViewCellStyle5.Format = "d";
            this.angelegtUmDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.angelegtUmDataGridViewTextBoxColumn.HeaderText = "Angelegt um";
            this.angelegtUmDataGridViewTextBoxColumn.Name = "angelegtUmDataGridViewTextBoxColumn";
            this.angelegtUmDataGridViewTextBoxColumn.ReadOnly = true;
            this.angelegtUmDataGridViewTextBoxColumn.Visible = false;
            // 
            // angelegtVonDataGridViewTextBoxColumn
            // 
            this.angelegtVonDataGridViewTextBoxColumn.DataPropertyName = "AngelegtVon";
            this.angelegtVonDataGridViewTextBoxColumn.HeaderText = "Angelegt von";
            this.angelegtVonDataGridViewTextBoxColumn.Name = "angelegtVonDataGridViewTextBoxColumn";
            this.angelegtVonDataGridViewTextBoxColumn.ReadOnly = true;
            this.angelegtVonDataGridViewTextBoxColumn.Visible = false;
            // 
            // geschlossenUmDataGridViewTextBoxColumn
            // 
            this.geschlossenUmDataGridViewTextBoxColumn.DataPropertyName = "GeschlossenUm";
            dataGridViewCellStyle6.Format = "d";
            this.geschlossenUmDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.geschlossenUmDataGridViewTextBoxColumn.HeaderText = "Geschlossen um";
            this.geschlossenUmDataGridViewTextBoxColumn.Name = "geschlossenUmDataGridViewTextBoxColumn";
            this.geschlossenUmDataGridViewTextBoxColumn.ReadOnly = true;
            this.geschlossenUmDataGridViewTextBoxColumn.Visible = false;
            // 
            // gesendetUmDataGridViewTextBoxColumn
            // 
            this.gesendetUmDataGridViewTextBoxColumn.DataPropertyName = "GesendetUm";
            dataGridViewCellStyle7.Format = "d";
            this.gesendetUmDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.gesendetUmDataGridViewTextBoxColumn.HeaderText = "Gesendet um";
            this.gesendetUmDataGridViewTextBoxColumn.Name = "gesendetUmDataGridViewTextBoxColumn";
            this.gesendetUmDataGridViewTextBoxColumn.ReadOnly = true;
            this.gesendetUmDataGridViewTextBoxColumn.Visible = false;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn.Visible = false;
            // 
            // poolBindingSource
            // 
            this.poolBindingSource.DataSource = typeof(Lanvitra.Basis.Objekte.Pool);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // PoolListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(537, 266);
            this.Controls.Add(this.dataGridPools);
            this.Controls.Add(this.blockHeader);
            this.Name = "PoolListForm";
            this.Text = "PoolListForm";
            this.Shown += new System.EventHandler(this.OnShown);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poolBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.DataGridView dataGridPools;
        protected System.Windows.Forms.BindingSource poolBindingSource;
        protected Lanravan.UI.Controls.BlockHeader blockHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spacer;
        private System.Windows.Forms.DataGridViewTextBoxColumn PoolName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NummerString;
        private System.Windows.Forms.DataGridViewTextBoxColumn BearbeitetUm;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuchungsAnzahl;
        private System.Windows.Forms.DataGridViewTextBoxColumn BearbeiterString;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusString;
        private System.Windows.Forms.DataGridViewTextBoxColumn BearbeitetVon;
        private System.Windows.Forms.DataGridViewTextBoxColumn monatDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nummerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn angelegtUmDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn angelegtVonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn geschlossenUmDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gesendetUmDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.PrintDialog printDialog;
    }
}
