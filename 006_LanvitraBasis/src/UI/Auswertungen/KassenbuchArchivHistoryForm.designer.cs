namespace Lanvitra.Basis.UI.Auswertungen
{
    partial class KassenbuchArchivHistoryForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "test",
            "test",
            "test",
            "test"}, -1);
            this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
            this.listView1 = new System.Windows.Forms.ListView();
            this.chFree = new System.Windows.Forms.ColumnHeader();
            this.chLaufNr = new System.Windows.Forms.ColumnHeader();
            this.chDatum = new System.Windows.Forms.ColumnHeader();
            this.chBetrag = new System.Windows.Forms.ColumnHeader();
            this.chFree2 = new System.Windows.Forms.ColumnHeader();
            this.chAngelegtVon = new System.Windows.Forms.ColumnHeader();
            this.chAngelegtUm = new System.Windows.Forms.ColumnHeader();
            this.chGelöschtVon = new System.Windows.Forms.ColumnHeader();
            this.chGelöschtUm = new System.Windows.Forms.ColumnHeader();
            this.chBuchungstext = new System.Windows.Forms.ColumnHeader();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // blockHeader
            // 
            this.blockHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.blockHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.blockHeader.ForeColor = System.Drawing.Color.White;
            this.blockHeader.Location = new System.Drawing.Point(0, 0);
            this.blockHeader.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader.Name = "blockHeader";
            this.blockHeader.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader.Size = new System.Drawing.Size(1119, 21);
            this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.blockHeader.TabIndex = 17;
            this.blockHeader.Text = "Kassenbuchungen Änderungen";
            this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader.TextCenter = "";
            this.blockHeader.TextRight = "";
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFree,
            this.chLaufNr,
            this.chDatum,
            this.chBetrag,
            this.chFree2,
            this.chAngelegtVon,
            this.chAngelegtUm,
            this.chGelöschtVon,
            this.chGelöschtUm,
            this.chBuchungstext});
            this.listView1.ContextMenuStrip = this.contextMenu;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView1.LabelWrap = false;
            this.listView1.Location = new System.Drawing.Point(0, 21);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new System.Drawing.Size(1119, 364);
            this.listView1.TabIndex = 18;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView1_ColumnWidthChanging);
            this.listView1.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
            // 
            // chFree
            // 
            this.chFree.DisplayIndex = 6;
            this.chFree.Text = "";
            this.chFree.Width = 0;
            // 
            // chLaufNr
            // 
            this.chLaufNr.DisplayIndex = 0;
            this.chLaufNr.Text = "LaufNr";
            this.chLaufNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chLaufNr.Width = 80;
            // 
            // chDatum
            // 
            this.chDatum.DisplayIndex = 1;
            this.chDatum.Text = "Datum";
            this.chDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chDatum.Width = 90;
            // 
            // chBetrag
            // 
            this.chBetrag.DisplayIndex = 2;
            this.chBetrag.Text = "Betrag";
            this.chBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chBetrag.Width = 80;
            // 
            // chFree2
            // 
            this.chFree2.DisplayIndex = 3;
            this.chFree2.Text = "";
            this.chFree2.Width = 99;
            // 
            // chAngelegtVon
            // 
            this.chAngelegtVon.DisplayIndex = 4;
            this.chAngelegtVon.Text = "Angelegt von";
            this.chAngelegtVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chAngelegtVon.Width = 85;
            // 
            // chAngelegtUm
            // 
            this.chAngelegtUm.DisplayIndex = 5;
            this.chAngelegtUm.Text = "Angelegt um";
            this.chAngelegtUm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chAngelegtUm.Width = 159;
            // 
            // chGelöschtVon
            // 
            this.chGelöschtVon.Text = "Gelöscht von";
            this.chGelöschtVon.Width = 85;
            // 
            // chGelöschtUm
            // 
            this.chGelöschtUm.Text = "Gelöscht um";
            this.chGelöschtUm.Width = 159;
            // 
            // chBuchungstext
            // 
            this.chBuchungstext.Text = "Buchungstext";
            this.chBuchungstext.Width = 450;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowAll});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(192, 26);
            this.contextMenu.Text = "Einstellungen";
            // 
            // toolStripMenuItemShowAll
            // 
            this.toolStripMenuItemShowAll.Name = "toolStripMenuItemShowAll";
            this.toolStripMenuItemShowAll.Size = new System.Drawing.Size(191, 22);
            this.toolStripMenuItemShowAll.Text = "zeige alle Änderungen";
            this.toolStripMenuItemShowAll.Click += new System.EventHandler(this.toolStripMenuItemShowAll_Click);
            // 
            // KassenbuchArchivHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.blockHeader);
            this.Name = "KassenbuchArchivHistoryForm";
            this.Size = new System.Drawing.Size(1119, 385);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected Lanravan.UI.Controls.BlockHeader blockHeader;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader chDatum;
        private System.Windows.Forms.ColumnHeader chBetrag;
        private System.Windows.Forms.ColumnHeader chFree2;
        private System.Windows.Forms.ColumnHeader chAngelegtVon;
        private System.Windows.Forms.ColumnHeader chAngelegtUm;
        private System.Windows.Forms.ColumnHeader chFree;
        private System.Windows.Forms.ColumnHeader chBuchungstext;
        private System.Windows.Forms.ColumnHeader chLaufNr;
        private System.Windows.Forms.ColumnHeader chGelöschtVon;
        private System.Windows.Forms.ColumnHeader chGelöschtUm;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowAll;
    }
}
