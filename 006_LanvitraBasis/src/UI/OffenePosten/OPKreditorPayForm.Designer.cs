namespace Lanvitra.Basis.UI.OffenePosten;

partial class OPKreditorPayForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.dateFaelligTo = new Lanravan.UI.Controls.DateTextBox();
            this.contextMenuStripDate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSystemdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCurrentMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInfinity = new System.Windows.Forms.ToolStripMenuItem();
            this.dateExecutionDay = new Lanravan.UI.Controls.DateTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.editOPTo = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.editOPFrom = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.blockHeader1 = new Lanravan.UI.Controls.BlockHeader();
            this.buttonShow = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonPay = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioSkonto = new System.Windows.Forms.RadioButton();
            this.radioFaellig = new System.Windows.Forms.RadioButton();
            this.radioUeberfaellig = new System.Windows.Forms.RadioButton();
            this.radioSkontoBrutto = new System.Windows.Forms.RadioButton();
            this.radioDomicile = new System.Windows.Forms.RadioButton();
            this.radioForeign = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioDomAndFor = new System.Windows.Forms.RadioButton();
            this.labelFaellig = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBank = new Lanravan.UI.Controls.EnterToTabComboBox();
            this.comboZahlungsart = new Lanravan.UI.Controls.EnterToTabComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.contextMenuStripDate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateFaelligTo
            // 
            this.dateFaelligTo.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.dateFaelligTo.ContextMenuStrip = this.contextMenuStripDate;
            this.dateFaelligTo.EnterIsTab = true;
            this.dateFaelligTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateFaelligTo.Format = "d";
            this.dateFaelligTo.Location = new System.Drawing.Point(430, 50);
            this.dateFaelligTo.Name = "dateFaelligTo";
            this.dateFaelligTo.ReferenceDate = null;
            this.dateFaelligTo.Size = new System.Drawing.Size(100, 21);
            this.dateFaelligTo.TabIndex = 3;
            this.dateFaelligTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateFaelligTo.Value = null;
            this.dateFaelligTo.WantsDefault = false;
            // 
            // contextMenuStripDate
            // 
            this.contextMenuStripDate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSystemdate,
            this.MenuItemCurrentMonth,
            this.MenuItemInfinity});
            this.contextMenuStripDate.Name = "contextMenuStripDate";
            this.contextMenuStripDate.Size = new System.Drawing.Size(177, 70);
            // 
            // MenuItemSystemdate
            // 
            this.MenuItemSystemdate.Name = "MenuItemSystemdate";
            this.MenuItemSystemdate.Size = new System.Drawing.Size(176, 22);
            this.MenuItemSystemdate.Text = "Systemdatum";
            this.MenuItemSystemdate.Click += new System.EventHandler(this.OnMenuItemSystemdateClick);
            // 
            // MenuItemCurrentMonth
            // 
            this.MenuItemCurrentMonth.Name = "MenuItemCurrentMonth";
            this.MenuItemCurrentMonth.Size = new System.Drawing.Size(176, 22);
            this.MenuItemCurrentMonth.Text = "Aktueller Monat";
            this.MenuItemCurrentMonth.Click += new System.EventHandler(this.OnMenuItemCurrentMonthClick);
            // 
            // MenuItemInfinity
            // 
            this.MenuItemInfinity.Name = "MenuItemInfinity";
            this.MenuItemInfinity.Size = new System.Drawing.Size(176, 22);
            this.MenuItemInfinity.Text = "Unendlich (alle OP)";
            this.MenuItemInfinity.Click += new System.EventHandler(this.OnMenuItemInfinityClick);
            // 
            // dateExecutionDay
            // 
            this.dateExecutionDay.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.dateExecutionDay.ContextMenuStrip = this.contextMenuStripDate;
            this.dateExecutionDay.EnterIsTab = true;
            this.dateExecutionDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateExecutionDay.Format = "d";
            this.dateExecutionDay.Location = new System.Drawing.Point(328, 50);
            this.dateExecutionDay.Name = "dateExecutionDay";
            this.dateExecutionDay.ReferenceDate = null;
            this.dateExecutionDay.Size = new System.Drawing.Size(100, 21);
            this.dateExecutionDay.TabIndex = 2;
            this.dateExecutionDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateExecutionDay.Value = null;
            this.dateExecutionDay.WantsDefault = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 53);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(228, 21);
            this.label5.TabIndex = 119;
            this.label5.Text = "Fälligkeitsdatum";
            // 
            // editOPTo
            // 
            this.editOPTo.AlwaysInSearchMode = false;
            this.editOPTo.AppendText = null;
            this.editOPTo.EnterIsTab = true;
            this.editOPTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editOPTo.Location = new System.Drawing.Point(430, 27);
            this.editOPTo.Name = "editOPTo";
            this.editOPTo.SearchMode = false;
            this.editOPTo.Size = new System.Drawing.Size(100, 21);
            this.editOPTo.TabIndex = 1;
            this.editOPTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editOPTo.Value = null;
            this.editOPTo.WantsDefault = false;
            this.editOPTo.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            // 
            // editOPFrom
            // 
            this.editOPFrom.AlwaysInSearchMode = false;
            this.editOPFrom.AppendText = null;
            this.editOPFrom.EnterIsTab = true;
            this.editOPFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editOPFrom.Location = new System.Drawing.Point(328, 27);
            this.editOPFrom.Name = "editOPFrom";
            this.editOPFrom.SearchMode = false;
            this.editOPFrom.Size = new System.Drawing.Size(100, 21);
            this.editOPFrom.TabIndex = 0;
            this.editOPFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editOPFrom.Value = null;
            this.editOPFrom.WantsDefault = false;
            this.editOPFrom.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.label8.Location = new System.Drawing.Point(9, 48);
            this.label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(312, 1);
            this.label8.TabIndex = 116;
            // 
            // blockHeader1
            // 
            this.blockHeader1.BackColor = System.Drawing.Color.FromArgb(140, 174, 207);
            this.blockHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader1.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.blockHeader1.ForeColor = System.Drawing.Color.White;
            this.blockHeader1.Location = new System.Drawing.Point(0, 0);
            this.blockHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader1.Name = "blockHeader1";
            this.blockHeader1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader1.Size = new System.Drawing.Size(537, 21);
            this.blockHeader1.SurfaceColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.blockHeader1.TabIndex = 115;
            this.blockHeader1.Text = "Automatische Vorselektion";
            this.blockHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader1.TextCenter = "";
            this.blockHeader1.TextRight = "";
            // 
            // buttonShow
            // 
            this.buttonShow.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonShow.FlatAppearance.BorderSize = 0;
            this.buttonShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShow.ForeColor = System.Drawing.Color.White;
            this.buttonShow.Location = new System.Drawing.Point(224, 234);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(150, 25);
            this.buttonShow.TabIndex = 6;
            this.buttonShow.Text = "Selektion &starten";
            this.buttonShow.UseVisualStyleBackColor = false;
            this.buttonShow.Click += new System.EventHandler(this.OnClickShow);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete.ForeColor = System.Drawing.Color.White;
            this.buttonDelete.Location = new System.Drawing.Point(224, 234);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(150, 25);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "Selektion &löschen";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.OnDelete);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 30);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 21);
            this.label2.TabIndex = 117;
            this.label2.Text = "Lieferantennummer";
            // 
            // buttonPay
            // 
            this.buttonPay.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonPay.FlatAppearance.BorderSize = 0;
            this.buttonPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPay.ForeColor = System.Drawing.Color.White;
            this.buttonPay.Location = new System.Drawing.Point(12, 234);
            this.buttonPay.Name = "buttonPay";
            this.buttonPay.Size = new System.Drawing.Size(163, 25);
            this.buttonPay.TabIndex = 8;
            this.buttonPay.Text = "&Zahlungen ausführen";
            this.buttonPay.UseVisualStyleBackColor = false;
            this.buttonPay.Click += new System.EventHandler(this.OnClickPay);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(162, 30);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 21);
            this.label1.TabIndex = 121;
            this.label1.Text = "von, bis";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.label3.Location = new System.Drawing.Point(9, 71);
            this.label3.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(312, 1);
            this.label3.TabIndex = 118;
            // 
            // radioSkonto
            // 
            this.radioSkonto.AutoSize = true;
            this.radioSkonto.Location = new System.Drawing.Point(3, 34);
            this.radioSkonto.Name = "radioSkonto";
            this.radioSkonto.Size = new System.Drawing.Size(267, 17);
            this.radioSkonto.TabIndex = 2;
            this.radioSkonto.Text = "Rechnungen deren Skontofrist im Zeitraum ausläuft";
            this.radioSkonto.UseVisualStyleBackColor = true;
            // 
            // radioFaellig
            // 
            this.radioFaellig.AutoSize = true;
            this.radioFaellig.Checked = true;
            this.radioFaellig.Location = new System.Drawing.Point(3, 17);
            this.radioFaellig.Name = "radioFaellig";
            this.radioFaellig.Size = new System.Drawing.Size(277, 17);
            this.radioFaellig.TabIndex = 1;
            this.radioFaellig.TabStop = true;
            this.radioFaellig.Text = "Rechnungen deren Zahlungsfrist im Zeitraum ausläuft";
            this.radioFaellig.UseVisualStyleBackColor = true;
            // 
            // radioUeberfaellig
            // 
            this.radioUeberfaellig.AutoSize = true;
            this.radioUeberfaellig.Location = new System.Drawing.Point(3, 0);
            this.radioUeberfaellig.Name = "radioUeberfaellig";
            this.radioUeberfaellig.Size = new System.Drawing.Size(293, 17);
            this.radioUeberfaellig.TabIndex = 0;
            this.radioUeberfaellig.Text = "Rechnungen die am angegebenem Datum überfällig sind";
            this.radioUeberfaellig.UseVisualStyleBackColor = true;
            this.radioUeberfaellig.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // radioSkontoBrutto
            // 
            this.radioSkontoBrutto.AutoSize = true;
            this.radioSkontoBrutto.Location = new System.Drawing.Point(3, 51);
            this.radioSkontoBrutto.Name = "radioSkontoBrutto";
            this.radioSkontoBrutto.Size = new System.Drawing.Size(267, 17);
            this.radioSkontoBrutto.TabIndex = 2;
            this.radioSkontoBrutto.Text = "Rechnungen deren Skonto- u. Bruttofrist im Zeitraum ausläuft";
            this.radioSkontoBrutto.UseVisualStyleBackColor = true;
            // 
            // radioDomicile
            // 
            this.radioDomicile.AutoSize = true;
            this.radioDomicile.Checked = true;
            this.radioDomicile.Location = new System.Drawing.Point(3, 0);
            this.radioDomicile.Name = "radioDomicile";
            this.radioDomicile.Size = new System.Drawing.Size(154, 17);
            this.radioDomicile.TabIndex = 0;
            this.radioDomicile.TabStop = true;
            this.radioDomicile.Text = "Nur inländische Lieferanten";
            this.radioDomicile.UseVisualStyleBackColor = true;
            // 
            // radioForeign
            // 
            this.radioForeign.AutoSize = true;
            this.radioForeign.Location = new System.Drawing.Point(3, 17);
            this.radioForeign.Name = "radioForeign";
            this.radioForeign.Size = new System.Drawing.Size(163, 17);
            this.radioForeign.TabIndex = 1;
            this.radioForeign.Text = "Nur ausländische Lieferanten";
            this.radioForeign.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioUeberfaellig);
            this.panel1.Controls.Add(this.radioSkonto);
            this.panel1.Controls.Add(this.radioFaellig);
            this.panel1.Controls.Add(this.radioSkontoBrutto);
            this.panel1.Location = new System.Drawing.Point(9, 142);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 69);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioDomAndFor);
            this.panel2.Controls.Add(this.radioDomicile);
            this.panel2.Controls.Add(this.radioForeign);
            this.panel2.Location = new System.Drawing.Point(328, 142);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(202, 69);
            this.panel2.TabIndex = 5;
            // 
            // radioDomAndFor
            // 
            this.radioDomAndFor.AutoSize = true;
            this.radioDomAndFor.Location = new System.Drawing.Point(3, 34);
            this.radioDomAndFor.Name = "radioDomAndFor";
            this.radioDomAndFor.Size = new System.Drawing.Size(178, 17);
            this.radioDomAndFor.TabIndex = 2;
            this.radioDomAndFor.Text = "aus- und inländische Lieferanten";
            this.radioDomAndFor.UseVisualStyleBackColor = true;
            // 
            // labelFaellig
            // 
            this.labelFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFaellig.Location = new System.Drawing.Point(162, 53);
            this.labelFaellig.Margin = new System.Windows.Forms.Padding(0);
            this.labelFaellig.Name = "labelFaellig";
            this.labelFaellig.Size = new System.Drawing.Size(159, 21);
            this.labelFaellig.TabIndex = 122;
            this.labelFaellig.Text = "von, bis";
            this.labelFaellig.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCount
            // 
            this.labelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCount.Location = new System.Drawing.Point(12, 212);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(518, 19);
            this.labelCount.TabIndex = 132;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.label4.Location = new System.Drawing.Point(9, 96);
            this.label4.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(312, 1);
            this.label4.TabIndex = 133;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 78);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(315, 21);
            this.label6.TabIndex = 134;
            this.label6.Text = "Hinterlegte Zahlungsart";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.label7.Location = new System.Drawing.Point(9, 121);
            this.label7.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(312, 1);
            this.label7.TabIndex = 135;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(6, 103);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(315, 21);
            this.label9.TabIndex = 136;
            this.label9.Text = "Hinterlegte Hausbank";
            // 
            // comboBank
            // 
            this.comboBank.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.comboBank.BorderColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.comboBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBank.EnterIsTab = true;
            this.comboBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBank.FormattingEnabled = true;
            this.comboBank.Location = new System.Drawing.Point(328, 98);
            this.comboBank.Name = "comboBank";
            this.comboBank.Size = new System.Drawing.Size(202, 23);
            this.comboBank.TabIndex = 138;
            // 
            // comboZahlungsart
            // 
            this.comboZahlungsart.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.comboZahlungsart.BorderColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.comboZahlungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboZahlungsart.EnterIsTab = true;
            this.comboZahlungsart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboZahlungsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboZahlungsart.FormattingEnabled = true;
            this.comboZahlungsart.Location = new System.Drawing.Point(328, 73);
            this.comboZahlungsart.Name = "comboZahlungsart";
            this.comboZahlungsart.Size = new System.Drawing.Size(202, 23);
            this.comboZahlungsart.TabIndex = 137;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.Location = new System.Drawing.Point(380, 234);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(150, 25);
            this.btnShow.TabIndex = 139;
            this.btnShow.Text = "&Anzeigen";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.OnShow);
            // 
            // OPKreditorPayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(537, 266);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.comboBank);
            this.Controls.Add(this.comboZahlungsart);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonPay);
            this.Controls.Add(this.dateFaelligTo);
            this.Controls.Add(this.dateExecutionDay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.editOPTo);
            this.Controls.Add(this.editOPFrom);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.blockHeader1);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelFaellig);
            this.Name = "OPKreditorPayForm";
            this.Text = "OPKreditorPayForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OPKreditorPayForm_KeyDown);
            this.contextMenuStripDate.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    #endregion

    private Lanravan.UI.Controls.DateTextBox dateFaelligTo;
    private Lanravan.UI.Controls.DateTextBox dateExecutionDay;
    private System.Windows.Forms.Label label5;
    private Lanravan.UI.Controls.SearchKontoTextBox editOPTo;
    private Lanravan.UI.Controls.SearchKontoTextBox editOPFrom;
    private System.Windows.Forms.Label label8;
    private Lanravan.UI.Controls.BlockHeader blockHeader1;
    private System.Windows.Forms.Button buttonShow;
    private System.Windows.Forms.Button buttonDelete;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonPay;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.RadioButton radioSkonto;
    private System.Windows.Forms.RadioButton radioFaellig;
    private System.Windows.Forms.RadioButton radioSkontoBrutto;
    private System.Windows.Forms.RadioButton radioUeberfaellig;
    private System.Windows.Forms.RadioButton radioDomicile;
    private System.Windows.Forms.RadioButton radioForeign;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label labelFaellig;
    private System.Windows.Forms.Label labelCount;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    protected Lanravan.UI.Controls.EnterToTabComboBox comboBank;
    protected Lanravan.UI.Controls.EnterToTabComboBox comboZahlungsart;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripDate;
    private System.Windows.Forms.ToolStripMenuItem MenuItemSystemdate;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCurrentMonth;
    private System.Windows.Forms.ToolStripMenuItem MenuItemInfinity;
    private System.Windows.Forms.RadioButton radioDomAndFor;
    private System.Windows.Forms.Button btnShow;
}
