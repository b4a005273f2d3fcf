/*
 * Builds debtor open-item reports from this form's inputs and lets the user filter and search the
 * open-item list held by AppContext.Context. The Show button loads OPListe.rpt and fills it from
 * GetOPDebitorDataSet, using either the account range or the due-date range (whichever radio
 * button is checked) plus the three hide/show checkboxes. It then hands the finished document to
 * CurrentReport. The Advanced and Filter buttons open OPFilterDialog: the first builds the same
 * report from the chosen filter, the second replaces OPDebitorSelection. The jump box searches
 * within the list as the user types.
 */
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.UI;

namespace Lanvitra.Basis.UI.OffenePosten
{
    public class OPDebitorListsForm : ContentForm
    {
        Button buttonShow;
        private BlockHeader blockHeader1;
        private Label label8;
        private Label label2;
        private SearchKontoTextBox editOPFrom;
        private SearchKontoTextBox editOPTo;
        private Label label3;
        private Label label5;
        private DateTextBox dateFaelligFrom;
        private DateTextBox dateFaelligTo;
        private RadioButton radioOP;
        private RadioButton radioFaellig;
        private CheckBox checkShowBelegSums;
        private Label labelJump;
        private CheckBox checkBoxSperre;
        private BorderlessTextBox textBoxJump;
        private CheckBox checkBoxLS;
        private Label label1;
        private Button buttonAdvanced;
        private Button buttonFilter;
        private CheckBox checkBoxOverpayment;
        /// <summary>
        /// The report filter and the list filter are kept apart so that each button reopens its
        /// dialog with its own last choice. Both start null, so the first dialog opens with no
        /// preset filter.
        /// </summary>
        private OPFilter m_CurrentListFilter = null;
        private OPFilter m_CurrentPrintFilter = null;

        IContainer components;

        public OPDebitorListsForm()
            : base()
        {
            InitializeComponent();
            // Caps typed account numbers at the configured personal-account length for both range
            // fields.
            editOPTo.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
            editOPFrom.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
            toolTip.SetToolTip(textBoxJump, Global.RES("IDS_OP_DEB_JUMP_TOOLTIP"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonShow = new System.Windows.Forms.Button();
            this.blockHeader1 = new Lanravan.UI.Controls.BlockHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.editOPFrom = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.editOPTo = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dateFaelligFrom = new Lanravan.UI.Controls.DateTextBox();
            this.dateFaelligTo = new Lanravan.UI.Controls.DateTextBox();
            this.radioOP = new System.Windows.Forms.RadioButton();
            this.radioFaellig = new System.Windows.Forms.RadioButton();
            this.checkShowBelegSums = new System.Windows.Forms.CheckBox();
            this.labelJump = new System.Windows.Forms.Label();
            this.checkBoxSperre = new System.Windows.Forms.CheckBox();
            this.textBoxJump = new Lanravan.UI.Controls.BorderlessTextBox();
            this.checkBoxLS = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.checkBoxOverpayment = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonShow
            // 
            this.buttonShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonShow.FlatAppearance.BorderSize = 0;
            this.buttonShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShow.ForeColor = System.Drawing.Color.White;
            this.buttonShow.Location = new System.Drawing.Point(430, 116);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(100, 25);
            this.buttonShow.TabIndex = 10;
            this.buttonShow.Text = "&Anzeigen";
            this.buttonShow.UseVisualStyleBackColor = false;
            this.buttonShow.Click += new System.EventHandler(this.OnClickShow);
            // 
            // blockHeader1
            // 
            this.blockHeader1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.blockHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader1.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.blockHeader1.ForeColor = System.Drawing.Color.White;
            this.blockHeader1.Location = new System.Drawing.Point(0, 0);
            this.blockHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader1.Name = "blockHeader1";
            this.blockHeader1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader1.Size = new System.Drawing.Size(537, 21);
            this.blockHeader1.SurfaceColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.blockHeader1.TabIndex = 26;
            this.blockHeader1.Text = "Kundenlisten anzeigen und ausdrucken";
            this.blockHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader1.TextCenter = "";
            this.blockHeader1.TextRight = "";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label8.Location = new System.Drawing.Point(9, 48);
            this.label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(312, 1);
            this.label8.TabIndex = 92;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(170, 28);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 21);
            this.label2.TabIndex = 93;
            this.label2.Text = "von Kunde, bis Kunde";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Click += new System.EventHandler(this.OnOPeditClick);
            // 
            // editOPFrom
            // 
            this.editOPFrom.AlwaysInSearchMode = false;
            this.editOPFrom.AppendText = null;
            this.editOPFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editOPFrom.EnterIsTab = true;
            this.editOPFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editOPFrom.Location = new System.Drawing.Point(328, 27);
            this.editOPFrom.Name = "editOPFrom";
            this.editOPFrom.SearchMode = false;
            this.editOPFrom.Size = new System.Drawing.Size(100, 21);
            this.editOPFrom.TabIndex = 1;
            this.editOPFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editOPFrom.Value = null;
            this.editOPFrom.WantsDefault = false;
            this.editOPFrom.SearchEvent += this.OnSearch;
            this.editOPFrom.Click += new System.EventHandler(this.OnOPeditClick);
            // 
            // editOPTo
            // 
            this.editOPTo.AlwaysInSearchMode = false;
            this.editOPTo.AppendText = null;
            this.editOPTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editOPTo.EnterIsTab = true;
            this.editOPTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editOPTo.Location = new System.Drawing.Point(430, 27);
            this.editOPTo.Name = "editOPTo";
            this.editOPTo.SearchMode = false;
            this.editOPTo.Size = new System.Drawing.Size(100, 21);
            this.editOPTo.TabIndex = 2;
            this.editOPTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editOPTo.Value = null;
            this.editOPTo.WantsDefault = false;
            this.editOPTo.SearchEvent += this.OnSearch;
            this.editOPTo.Click += new System.EventHandler(this.OnOPeditClick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label3.Location = new System.Drawing.Point(9, 71);
            this.label3.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(312, 1);
            this.label3.TabIndex = 97;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(170, 51);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 21);
            this.label5.TabIndex = 98;
            this.label5.Text = "fällig von, fällig bis";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Click += new System.EventHandler(this.OnClickFaellig);
            // 
            // dateFaelligFrom
            // 
            this.dateFaelligFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.dateFaelligFrom.EnterIsTab = true;
            this.dateFaelligFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateFaelligFrom.Format = "d";
            this.dateFaelligFrom.Location = new System.Drawing.Point(328, 50);
            this.dateFaelligFrom.Name = "dateFaelligFrom";
            this.dateFaelligFrom.ReferenceDate = null;
            this.dateFaelligFrom.Size = new System.Drawing.Size(100, 21);
            this.dateFaelligFrom.TabIndex = 4;
            this.dateFaelligFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateFaelligFrom.Value = null;
            this.dateFaelligFrom.WantsDefault = false;
            this.dateFaelligFrom.Click += new System.EventHandler(this.OnClickFaellig);
            // 
            // dateFaelligTo
            // 
            this.dateFaelligTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.dateFaelligTo.EnterIsTab = true;
            this.dateFaelligTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateFaelligTo.Format = "d";
            this.dateFaelligTo.Location = new System.Drawing.Point(430, 50);
            this.dateFaelligTo.Name = "dateFaelligTo";
            this.dateFaelligTo.ReferenceDate = null;
            this.dateFaelligTo.Size = new System.Drawing.Size(100, 21);
            this.dateFaelligTo.TabIndex = 5;
            this.dateFaelligTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateFaelligTo.Value = null;
            this.dateFaelligTo.WantsDefault = false;
            this.dateFaelligTo.Click += new System.EventHandler(this.OnClickFaellig);
            // 
            // radioOP
            // 
            this.radioOP.Checked = true;
            this.radioOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioOP.Location = new System.Drawing.Point(7, 28);
            this.radioOP.Name = "radioOP";
            this.radioOP.Size = new System.Drawing.Size(180, 24);
            this.radioOP.TabIndex = 0;
            this.radioOP.TabStop = true;
            this.radioOP.Text = "Offene-Posten-Liste";
            this.radioOP.UseVisualStyleBackColor = true;
            // 
            // radioFaellig
            // 
            this.radioFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioFaellig.Location = new System.Drawing.Point(7, 51);
            this.radioFaellig.Name = "radioFaellig";
            this.radioFaellig.Size = new System.Drawing.Size(180, 20);
            this.radioFaellig.TabIndex = 3;
            this.radioFaellig.Text = "Fälligkeitsliste";
            this.radioFaellig.UseVisualStyleBackColor = true;
            // 
            // checkShowBelegSums
            // 
            this.checkShowBelegSums.AutoSize = true;
            this.checkShowBelegSums.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkShowBelegSums.Location = new System.Drawing.Point(7, 140);
            this.checkShowBelegSums.Name = "checkShowBelegSums";
            this.checkShowBelegSums.Size = new System.Drawing.Size(358, 19);
            this.checkShowBelegSums.TabIndex = 8;
            this.checkShowBelegSums.Text = "Einzelne Belegsummen anzeigen (ausführlicherer Ausdruck)";
            this.checkShowBelegSums.UseVisualStyleBackColor = true;
            // 
            // labelJump
            // 
            this.labelJump.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJump.Location = new System.Drawing.Point(4, 237);
            this.labelJump.Margin = new System.Windows.Forms.Padding(0);
            this.labelJump.Name = "labelJump";
            this.labelJump.Size = new System.Drawing.Size(175, 21);
            this.labelJump.TabIndex = 100;
            this.labelJump.Text = "Zu Kunde/Beleg/Betrag springen:";
            this.labelJump.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxSperre
            // 
            this.checkBoxSperre.AutoSize = true;
            this.checkBoxSperre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBoxSperre.Location = new System.Drawing.Point(7, 77);
            this.checkBoxSperre.Name = "checkBoxSperre";
            this.checkBoxSperre.Size = new System.Drawing.Size(268, 19);
            this.checkBoxSperre.TabIndex = 6;
            this.checkBoxSperre.Text = "Offene Posten mit Mahnsperren ausblenden";
            this.checkBoxSperre.UseVisualStyleBackColor = true;
            // 
            // textBoxJump
            // 
            this.textBoxJump.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.textBoxJump.Location = new System.Drawing.Point(182, 237);
            this.textBoxJump.Name = "textBoxJump";
            this.textBoxJump.Size = new System.Drawing.Size(245, 20);
            this.textBoxJump.TabIndex = 11;
            this.textBoxJump.TextChanged += new System.EventHandler(this.OnJumpChanged);
            this.textBoxJump.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnJumpKeyEnter);
            // 
            // checkBoxLS
            // 
            this.checkBoxLS.AutoSize = true;
            this.checkBoxLS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBoxLS.Location = new System.Drawing.Point(7, 98);
            this.checkBoxLS.Name = "checkBoxLS";
            this.checkBoxLS.Size = new System.Drawing.Size(324, 19);
            this.checkBoxLS.TabIndex = 7;
            this.checkBoxLS.Text = "Offene Posten mit Lastschrift-Hinterlegung ausblenden";
            this.checkBoxLS.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label1.Location = new System.Drawing.Point(4, 225);
            this.label1.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(526, 1);
            this.label1.TabIndex = 105;
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonAdvanced.FlatAppearance.BorderSize = 0;
            this.buttonAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdvanced.ForeColor = System.Drawing.Color.White;
            this.buttonAdvanced.Location = new System.Drawing.Point(430, 82);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(100, 25);
            this.buttonAdvanced.TabIndex = 9;
            this.buttonAdvanced.Text = "&Erweitert";
            this.buttonAdvanced.UseVisualStyleBackColor = false;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // buttonFilter
            // 
            this.buttonFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonFilter.FlatAppearance.BorderSize = 0;
            this.buttonFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFilter.ForeColor = System.Drawing.Color.White;
            this.buttonFilter.Location = new System.Drawing.Point(430, 234);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(100, 25);
            this.buttonFilter.TabIndex = 12;
            this.buttonFilter.Text = "&Filtern";
            this.buttonFilter.UseVisualStyleBackColor = false;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // checkBoxOverpayment
            // 
            this.checkBoxOverpayment.AutoSize = true;
            this.checkBoxOverpayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBoxOverpayment.Location = new System.Drawing.Point(7, 119);
            this.checkBoxOverpayment.Name = "checkBoxOverpayment";
            this.checkBoxOverpayment.Size = new System.Drawing.Size(251, 19);
            this.checkBoxOverpayment.TabIndex = 106;
            this.checkBoxOverpayment.Text = "Offene Posten mit Überzahlung anzeigen";
            this.checkBoxOverpayment.UseVisualStyleBackColor = true;
            // 
            // OPDebitorListsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(537, 266);
            this.Controls.Add(this.checkShowBelegSums);
            this.Controls.Add(this.checkBoxOverpayment);
            this.Controls.Add(this.buttonFilter);
            this.Controls.Add(this.buttonAdvanced);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxLS);
            this.Controls.Add(this.textBoxJump);
            this.Controls.Add(this.checkBoxSperre);
            this.Controls.Add(this.labelJump);
            this.Controls.Add(this.dateFaelligTo);
            this.Controls.Add(this.dateFaelligFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.editOPTo);
            this.Controls.Add(this.editOPFrom);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.blockHeader1);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radioFaellig);
            this.Controls.Add(this.radioOP);
            this.Name = "OPDebitorListsForm";
            this.Text = "OPDebitorListsForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OPDebitorListsForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Returns true unconditionally, so this form never blocks closing.
        /// </summary>
        public override bool CanClose()
        {
            return true;
        }

        void OnClickShow(object sender, System.EventArgs e)
        {
            // The wait cursor stays up through loading the report, querying data and assigning
            // CurrentReport.
            using (new WaitCursor())
            {
                CrystalReportsDocument doc = new CrystalReportsDocument();

                if (radioOP.Checked)
                {
                    doc.Load(Application.StartupPath + @"\Berichte\OPListe.rpt");



                    // -1 marks an open bound and is passed as-is to GetOPDebitorDataSet. For
                    // example, only "von" filled with 10000 gives the range 10000 to -1.
                    int iFromKonto = -1;
                    int iToKonto = -1;

                    if (this.editOPFrom.Value.HasValue)
                    {
                        iFromKonto = Convert.ToInt32(this.editOPFrom.Value);
                    }
                    if (this.editOPTo.Value.HasValue)
                    {
                        iToKonto = Convert.ToInt32(this.editOPTo.Value);
                    }
                    // Each given bound must be a debtor account. Otherwise an error is shown and
                    // the method returns before CurrentReport is touched, so the previous report
                    // stays visible.
                    if ((iFromKonto != -1 && iFromKonto.GetKontoType() != KontoType.Debitor)
                        || (iToKonto != -1 && iToKonto.GetKontoType() != KontoType.Debitor))
                    {
                        Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_NO_DEBITOR_ENTERED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        return;
                    }

                    // Account mode passes null dates, so no due-date limit applies.
                    DataSet ds = AppContext.Context.GetOPDebitorDataSet(iFromKonto, iToKonto, null, null, checkBoxSperre.Checked, checkBoxLS.Checked, checkBoxOverpayment.Checked);
                    doc.Database.Tables[0].SetDataSource(ds.Tables["OPDebitor"]);
                    // Crystal formula fields take formula text, so booleans are written as the
                    // literals TRUE and FALSE.
                    doc.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = checkShowBelegSums.Checked ? "TRUE" : "FALSE";
                    doc.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
                    doc.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text = "TRUE";
                    if (AppContext.Context.FibuIsCH())
                    {
                        // WerteIn is only set for Swiss books; otherwise it keeps whatever the
                        // report file defines.
                        doc.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                    }
                }
                else if (radioFaellig.Checked)
                {
                    doc.Load(Application.StartupPath + @"\Berichte\OPListe.rpt");



                    DateTime? FromDate = null;
                    DateTime? ToDate = null;

                    // An empty date field leaves that end of the due-date range null, meaning
                    // unbounded.
                    if (this.dateFaelligFrom.Value != null)
                    {
                        FromDate = this.dateFaelligFrom.Value;
                    }
                    if (this.dateFaelligTo.Value != null)
                    {
                        ToDate = this.dateFaelligTo.Value;
                    }

                    // Due-date mode passes -1 for both accounts, so no account range applies.
                    DataSet ds = AppContext.Context.GetOPDebitorDataSet(-1, -1, FromDate, ToDate, checkBoxSperre.Checked, checkBoxLS.Checked, checkBoxOverpayment.Checked);
                    doc.Database.Tables[0].SetDataSource(ds.Tables["OPDebitor"]);
                    doc.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = checkShowBelegSums.Checked ? "TRUE" : "FALSE";
                    doc.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
                    doc.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text = "TRUE";
                    if (AppContext.Context.FibuIsCH())
                    {
                        doc.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                    }
                }

                // Replaces whatever report was shown before; Escape in this form can clear it
                // again.
                AppContext.Context.CurrentReport = doc;
            }
        }

        void OnSearch(object sender, StringEventArg e)
        {
            // The search dialog is restricted to debtor accounts and starts from the text the
            // field raised.
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Debitor);
            // A cancelled dialog or a selection of -1 clears the field rather than keeping its
            // previous account.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedKonto != -1)
            {
                ((SearchKontoTextBox)sender).Value = dlg.SelectedKonto;
            }
            else
            {
                ((SearchKontoTextBox)sender).Value = null;
            }
        }

        void OnJumpChanged(object sender, System.EventArgs e)
        {
            // Every text change re-runs the search from the current text. The box turns salmon
            // when JumpToOP reports no match and returns to the input background colour from the
            // designer when it does.
            bool valid = AppContext.Context.JumpToOP(textBoxJump.Text);
            textBoxJump.BackColor = valid ? Color.FromArgb(239, 243, 231) : Color.Salmon;
        }

        private void buttonAdvanced_Click(object sender, System.EventArgs e)
        {
            // On Cancel nothing changes: the stored filter, the report and the cursor all stay as
            // they were.
            OPFilterDialog dlg = new OPFilterDialog(true, m_CurrentPrintFilter);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                using (new WaitCursor())
                {
                    m_CurrentPrintFilter = dlg.Filter;
                    CrystalReportsDocument doc = new CrystalReportsDocument();
                    doc.Load(Application.StartupPath + @"\Berichte\OPListe.rpt");
                    // Data comes only from the dialog's filter; the account, date and hide/show
                    // fields of this form are ignored. Only the Belegsummen checkbox is still
                    // read.
                    DataSet ds = OP.GetOPDataSet(m_CurrentPrintFilter);
                    doc.Database.Tables[0].SetDataSource(ds.Tables["OPDebitor"]);
                    doc.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = checkShowBelegSums.Checked ? "TRUE" : "FALSE";
                    doc.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
                    doc.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text = "TRUE";
                    if (AppContext.Context.FibuIsCH())
                    {
                        doc.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                    }
                    AppContext.Context.CurrentReport = doc;
                }
            }
        }

        private void buttonFilter_Click(object sender, System.EventArgs e)
        {
            OPFilterDialog dlg = new OPFilterDialog(true, m_CurrentListFilter);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The filter is stored only on OK, so the next Filter dialog starts from the last
                // accepted one.
                m_CurrentListFilter = dlg.Filter;
                AppContext.Context.OPDebitorSelection = OP.GetFilteredOPList(m_CurrentListFilter);
            }
        }

        private void OnJumpKeyEnter(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return in KeyPress. It calls JumpToNextOP with the
            // unchanged text to step to the next match instead of starting over.
            if (e.KeyChar == '\r')
            {
                bool valid = AppContext.Context.JumpToNextOP(textBoxJump.Text);
                textBoxJump.BackColor = valid ? Color.FromArgb(239, 243, 231) : Color.Salmon;
            }
        }

        private void OPDebitorListsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape backs out one level at a time. An open Buchung is cleared first, and the
                // report is dropped only when no Buchung is current.
                if (AppContext.Context.CurrentBuchung != null)
                {
                    AppContext.Context.SetCurrentBuchung(null, true);
                }
                else if (AppContext.Context.CurrentReport != null)
                {
                    AppContext.Context.CurrentReport = null;
                }
            }
        }

        private void OnOPeditClick(object sender, System.EventArgs e)
        {
            // Clicking the account label or either account field switches to the open-item list,
            // so the Show button uses the range the user is editing.
            radioOP.Checked = true;
        }

        private void OnClickFaellig(object sender, System.EventArgs e)
        {
            // The due-date counterpart of the account click handler, so the due-date range is the
            // one used on Show.
            radioFaellig.Checked = true;
        }
    }
}
