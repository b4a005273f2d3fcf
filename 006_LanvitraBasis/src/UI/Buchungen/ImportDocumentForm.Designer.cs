namespace Lanvitra.Basis.UI.Buchungen
{
  partial class ImportDocumentForm
  {
    protected System.Windows.Forms.Button buttonBrowse;
    protected Lanravan.UI.Controls.EnterToTabTextBox editFile;
    protected System.Windows.Forms.Label labelFile;
    protected System.Windows.Forms.Label label8;
    protected System.Windows.Forms.Button buttonStart;
    protected System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    private System.Windows.Forms.Panel panel1;
    protected System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton radioSonst;
    private System.Windows.Forms.RadioButton radioAR;
    private System.Windows.Forms.RadioButton radioER;

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.buttonBrowse = new System.Windows.Forms.Button();
      this.editFile = new Lanravan.UI.Controls.EnterToTabTextBox();
      this.labelFile = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.buttonStart = new System.Windows.Forms.Button();
      this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.radioSonst = new System.Windows.Forms.RadioButton();
      this.radioAR = new System.Windows.Forms.RadioButton();
      this.radioER = new System.Windows.Forms.RadioButton();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // blockHeader1
      // 
      this.blockHeader1.Size = new System.Drawing.Size(536, 21);
      this.blockHeader1.Text = "";
      this.blockHeader1.TextRight = "";
      // 
      // buttonImport
      // 
      this.buttonImport.Enabled = false;
      this.buttonImport.FlatAppearance.BorderSize = 0;
      this.buttonImport.Visible = false;
      // 
      // buttonScan
      // 
      this.buttonScan.Enabled = false;
      this.buttonScan.FlatAppearance.BorderSize = 0;
      this.buttonScan.Visible = false;
      // 
      // buttonTemplates
      // 
      this.buttonTemplates.Enabled = false;
      this.buttonTemplates.FlatAppearance.BorderSize = 0;
      this.buttonTemplates.Visible = false;
      // 
      // buttonSave
      // 
      this.buttonSave.Enabled = false;
      this.buttonSave.FlatAppearance.BorderSize = 0;
      this.buttonSave.Visible = false;
      // 
      // buttonDelete
      // 
      this.buttonDelete.Enabled = false;
      this.buttonDelete.FlatAppearance.BorderSize = 0;
      // 
      // labelEditor
      // 
      this.labelEditor.Enabled = false;
      this.labelEditor.Visible = false;
      // 
      // labelWaehrung
      // 
      this.labelWaehrung.Enabled = false;
      // 
      // buttonWaehrung
      // 
      this.buttonWaehrung.FlatAppearance.BorderSize = 0;
      // 
      // buttonBrowse
      // 
      this.buttonBrowse.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
      this.buttonBrowse.FlatAppearance.BorderSize = 0;
      this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonBrowse.ForeColor = System.Drawing.Color.Black;
      this.buttonBrowse.Location = new System.Drawing.Point(505, 26);
      this.buttonBrowse.Name = "buttonBrowse";
      this.buttonBrowse.Size = new System.Drawing.Size(25, 21);
      this.buttonBrowse.TabIndex = 139;
      this.buttonBrowse.Text = "...";
      this.buttonBrowse.UseVisualStyleBackColor = false;
      this.buttonBrowse.Click += new System.EventHandler(this.OnBrowse);
      // 
      // editFile
      // 
      this.editFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.editFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
      this.editFile.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
      this.editFile.EnterIsTab = true;
      this.editFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editFile.Location = new System.Drawing.Point(226, 26);
      this.editFile.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
      this.editFile.MaxLength = 322354;
      this.editFile.Name = "editFile";
      this.editFile.Size = new System.Drawing.Size(278, 21);
      this.editFile.TabIndex = 138;
      this.editFile.WantsDefault = false;
      // 
      // labelFile
      // 
      this.labelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelFile.Location = new System.Drawing.Point(4, 28);
      this.labelFile.Margin = new System.Windows.Forms.Padding(0);
      this.labelFile.Name = "labelFile";
      this.labelFile.Size = new System.Drawing.Size(221, 20);
      this.labelFile.TabIndex = 142;
      this.labelFile.Text = "Dateiordner";
      this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label8
      // 
      this.label8.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
      this.label8.Location = new System.Drawing.Point(8, 48);
      this.label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(211, 1);
      this.label8.TabIndex = 143;
      // 
      // buttonStart
      // 
      this.buttonStart.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
      this.buttonStart.Enabled = false;
      this.buttonStart.FlatAppearance.BorderSize = 0;
      this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonStart.ForeColor = System.Drawing.Color.White;
      this.buttonStart.Location = new System.Drawing.Point(328, 234);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(100, 25);
      this.buttonStart.TabIndex = 145;
      this.buttonStart.Text = "&Importieren";
      this.buttonStart.UseVisualStyleBackColor = false;
      this.buttonStart.Click += new System.EventHandler(this.OnStart);
      // 
      // folderBrowserDialog
      // 
      this.folderBrowserDialog.Description = "Wählen Sie den Ordner in dem sich die zu importierenden Daten befinden";
      this.folderBrowserDialog.ShowNewFolderButton = false;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.radioSonst);
      this.panel1.Controls.Add(this.radioAR);
      this.panel1.Controls.Add(this.radioER);
      this.panel1.Location = new System.Drawing.Point(8, 103);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(522, 98);
      this.panel1.TabIndex = 146;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(1, 0);
      this.label1.Margin = new System.Windows.Forms.Padding(0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(221, 20);
      this.label1.TabIndex = 147;
      this.label1.Text = "Dokumente importieren als:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // radioSonst
      // 
      this.radioSonst.AutoSize = true;
      this.radioSonst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
      this.radioSonst.Location = new System.Drawing.Point(326, 23);
      this.radioSonst.Name = "radioSonst";
      this.radioSonst.Size = new System.Drawing.Size(156, 20);
      this.radioSonst.TabIndex = 2;
      this.radioSonst.TabStop = true;
      this.radioSonst.Text = "sonstige Rechnungen";
      this.radioSonst.UseVisualStyleBackColor = true;
      // 
      // radioAR
      // 
      this.radioAR.AutoSize = true;
      this.radioAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
      this.radioAR.Location = new System.Drawing.Point(163, 23);
      this.radioAR.Name = "radioAR";
      this.radioAR.Size = new System.Drawing.Size(157, 20);
      this.radioAR.TabIndex = 1;
      this.radioAR.TabStop = true;
      this.radioAR.Text = "Ausgangsrechnungen";
      this.radioAR.UseVisualStyleBackColor = true;
      // 
      // radioER
      // 
      this.radioER.AutoSize = true;
      this.radioER.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
      this.radioER.Location = new System.Drawing.Point(4, 23);
      this.radioER.Name = "radioER";
      this.radioER.Size = new System.Drawing.Size(153, 20);
      this.radioER.TabIndex = 0;
      this.radioER.TabStop = true;
      this.radioER.Text = "Eingangsrechnungen";
      this.radioER.UseVisualStyleBackColor = true;
      // 
      // ImportDocumentForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(536, 278);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.buttonStart);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.buttonBrowse);
      this.Controls.Add(this.editFile);
      this.Controls.Add(this.labelFile);
      this.Name = "ImportDocumentForm";
      this.Text = "ImportInvoiceForm";
      this.Controls.SetChildIndex(this.buttonScan, 0);
      this.Controls.SetChildIndex(this.buttonSave, 0);
      this.Controls.SetChildIndex(this.buttonImport, 0);
      this.Controls.SetChildIndex(this.buttonTemplates, 0);
      this.Controls.SetChildIndex(this.buttonDelete, 0);
      this.Controls.SetChildIndex(this.labelFile, 0);
      this.Controls.SetChildIndex(this.editFile, 0);
      this.Controls.SetChildIndex(this.buttonBrowse, 0);
      this.Controls.SetChildIndex(this.label8, 0);
      this.Controls.SetChildIndex(this.buttonStart, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.labelEditor, 0);
      this.Controls.SetChildIndex(this.labelWaehrung, 0);
      this.Controls.SetChildIndex(this.buttonWaehrung, 0);
      this.Controls.SetChildIndex(this.blockHeader1, 0);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
