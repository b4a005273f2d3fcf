/*
 * Builds supplier open-item reports from the OPListe.rpt layout and hands them to the shared
 * application context, which shows whatever is set as its current report. The Show button reads
 * either the account range or the due-date range, depending on which radio button is checked, plus
 * the exclusion checkboxes. The Advanced button builds the same report from an OPFilter chosen in
 * a dialog. The Filter button builds no report and publishes a filtered item list as the context's
 * selection instead. Each dialog path keeps its own last filter, so reopening a dialog starts from
 * the user's previous choice.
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

namespace Lanvitra.Basis.UI.OffenePosten
{
    public class OPKreditorListsForm : ContentForm
    {
        /// <summary>
        /// Last filter confirmed through the Filter button, passed back into OPFilterDialog on the
        /// next open; null until the first confirmation.
        /// </summary>
        protected OPFilter m_CurrentListFilter;

        /// <summary>
        /// Last filter confirmed through the Advanced button, kept separately from the list filter
        /// so the two dialogs do not overwrite each other.
        /// </summary>
        protected OPFilter m_CurrentPrintFilter;

        private IContainer components = null;

        private Button buttonShow;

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

        private Button buttonFilter;

        private Button buttonAdvanced;

        private Label label1;

        private CheckBox checkBoxOverpayment;

        public OPKreditorListsForm()
        {
            this.InitializeComponent();
            // Set after InitializeComponent so the configured person-account length overrides any
            // designer value for both range boxes.
            this.editOPTo.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
            this.editOPFrom.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
            this.toolTip.SetToolTip(this.textBoxJump, Global.RES("IDS_OP_KRED_JUMP_TOOLTIP"));
        }

        public override bool CanClose()
        {
            // Closing is never refused.
            return true;
        }

        private void OPKreditorListsForm_KeyDownChild(object sender, KeyEventArgs e)
        {
            // Escape clears one level per press: an open booking is cleared first, and only when
            // none is open is the current report dropped.
            if (e.KeyCode == Keys.Escape)
            {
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
            // Clicking a row's label or input selects that row's radio button, so OnClickShow uses
            // the range the user last touched.
            this.radioOP.Checked = true;
        }

        private void OnClickFaellig(object sender, System.EventArgs e)
        {
            this.radioFaellig.Checked = true;
        }

        private void OnClickShow(object sender, System.EventArgs e)
        {
            // The using block restores the cursor on every exit, including the early return after
            // the account check.
            using (new WaitCursor())
            {
                CrystalReportsDocument crystalReportsDocument = new CrystalReportsDocument();
                if (this.radioOP.Checked)
                {
                    crystalReportsDocument.Load(Application.StartupPath + "\\Berichte\\OPListe.rpt");
                    // -1 marks an unset bound and is passed on unchanged; for example From 70001
                    // with To empty yields (70001, -1).
                    int opKreditorFrom = -1;
                    int opKreditorTo = -1;
                    if (this.editOPFrom.Value.HasValue)
                    {
                        opKreditorFrom = Convert.ToInt32(this.editOPFrom.Value);
                    }
                    if (this.editOPTo.Value.HasValue)
                    {
                        opKreditorTo = Convert.ToInt32(this.editOPTo.Value);
                    }
                    // Stops if either given bound is not a Kreditor account; -1 bounds are
                    // skipped, and the previous current report stays in place.
                    if ((opKreditorFrom != -1 && opKreditorFrom.GetKontoType() != KontoType.Kreditor) || (opKreditorTo != -1 && opKreditorTo.GetKontoType() != KontoType.Kreditor))
                    {
                        MessageBoxEx.Show(Global.RES("IDS_NO_KREDITOR_ENTERED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }
                    DataSet oPKreditorDataSet;
                    // Dates are null here because this branch filters only by account.
                    oPKreditorDataSet = AppContext.Context.GetOPKreditorDataSet(opKreditorFrom, opKreditorTo, null, null, this.checkBoxSperre.Checked, this.checkBoxLS.Checked, this.checkBoxOverpayment.Checked);
                    // The data is bound from the table named "OPDebitor" as the report's first
                    // table; the Advanced path reads the same table name.
                    crystalReportsDocument.Database.Tables[0].SetDataSource(oPKreditorDataSet.Tables["OPDebitor"]);
                    crystalReportsDocument.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
                    crystalReportsDocument.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text = "FALSE";
                    // Formula fields take Crystal formula text, so flags are written as literal
                    // TRUE/FALSE and names go through MAKE_CRYSTAL_TEXT.
                    crystalReportsDocument.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = this.checkShowBelegSums.Checked ? "TRUE" : "FALSE";
                    // WerteIn is only written when FibuIsCH is true; otherwise the report keeps
                    // whatever the layout defines.
                    if (AppContext.Context.FibuIsCH())
                    {
                        crystalReportsDocument.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                    }
                }
                else if (this.radioFaellig.Checked)
                {
                    crystalReportsDocument.Load(Application.StartupPath + "\\Berichte\\OPListe.rpt");
                    DateTime? opKreditorFaelligFrom = null;
                    DateTime? opKreditorFaelligTo = null;
                    if (this.dateFaelligFrom.Value.HasValue)
                    {
                        opKreditorFaelligFrom = this.dateFaelligFrom.Value;
                    }
                    if (this.dateFaelligTo.Value.HasValue)
                    {
                        opKreditorFaelligTo = this.dateFaelligTo.Value;
                    }
                    // Both account bounds are -1 in this branch; a date left empty stays null and
                    // is passed on as such.
                    DataSet oPKreditorDataSet = AppContext.Context.GetOPKreditorDataSet(-1, -1, opKreditorFaelligFrom, opKreditorFaelligTo, this.checkBoxSperre.Checked, this.checkBoxLS.Checked, this.checkBoxOverpayment.Checked);
                    crystalReportsDocument.Database.Tables[0].SetDataSource(oPKreditorDataSet.Tables["OPDebitor"]);
                    crystalReportsDocument.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
                    crystalReportsDocument.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text = "FALSE";
                    crystalReportsDocument.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = this.checkShowBelegSums.Checked ? "TRUE" : "FALSE";
                    if (AppContext.Context.FibuIsCH())
                    {
                        crystalReportsDocument.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                    }
                }
                // Assigning the document to the context is what displays it.
                AppContext.Context.CurrentReport = crystalReportsDocument;
            }
        }

        private void OnSearch(object sender, StringEventArg e)
        {
            // The search is limited to Kreditor accounts and seeded with the typed text.
            KontoSearchDialog kontoSearchDialog = new KontoSearchDialog(e.text, KontoType.Kreditor);
            // The sender is the box that raised the search, so one handler serves both range
            // boxes; a cancel or a -1 result clears that box.
            if (kontoSearchDialog.ShowDialog() == DialogResult.OK && kontoSearchDialog.SelectedKonto != -1)
            {
                ((SearchKontoTextBox)sender).Value = kontoSearchDialog.SelectedKonto;
            }
            else
            {
                ((SearchKontoTextBox)sender).Value = null;
            }
        }

        private void OnJumpChanged(object sender, System.EventArgs e)
        {
            // Every edit jumps to the first match. A hit restores the box's initial background
            // color (the same RGB set in InitializeComponent), and a miss turns it Salmon.
            bool bFound = AppContext.Context.JumpToOP(this.textBoxJump.Text);
            this.textBoxJump.BackColor = (bFound ? Color.FromArgb(239, 243, 231) : Color.Salmon);
        }

        private void buttonAdvanced_Click(object sender, System.EventArgs e)
        {
            OPFilterDialog oPFilterDialog = new OPFilterDialog(false, this.m_CurrentPrintFilter);
            // A cancel leaves both the stored print filter and the current report unchanged.
            if (oPFilterDialog.ShowDialog(this) == DialogResult.OK)
            {
                using (new WaitCursor())
                {
                    // The filter is stored before the report is built, so it persists even if
                    // loading fails.
                    this.m_CurrentPrintFilter = oPFilterDialog.Filter;
                    CrystalReportsDocument crystalReportsDocument = new CrystalReportsDocument();
                    crystalReportsDocument.Load(Application.StartupPath + "\\Berichte\\OPListe.rpt");
                    // Rows come only from the filter; the range fields and the Sperre, LS and
                    // Overpayment checkboxes are ignored, and only checkShowBelegSums is read.
                    DataSet oPDataSet = OP.GetOPDataSet(this.m_CurrentPrintFilter);
                    crystalReportsDocument.Database.Tables[0].SetDataSource(oPDataSet.Tables["OPDebitor"]);
                    crystalReportsDocument.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = this.checkShowBelegSums.Checked ? "TRUE" : "FALSE";
                    crystalReportsDocument.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
                    crystalReportsDocument.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text = "FALSE";
                    if (AppContext.Context.FibuIsCH())
                    {
                        crystalReportsDocument.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                    }
                    AppContext.Context.CurrentReport = crystalReportsDocument;
                }
            }
        }

        private void buttonFilter_Click(object sender, System.EventArgs e)
        {
            OPFilterDialog oPFilterDialog = new OPFilterDialog(false, this.m_CurrentListFilter);
            if (oPFilterDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.m_CurrentListFilter = oPFilterDialog.Filter;
                // No report is built here; the filtered list replaces the context's supplier
                // selection.
                AppContext.Context.OPKreditorSelection = (OP.GetFilteredOPList(this.m_CurrentListFilter));
            }
        }

        private void OnJumpKeyEnter(object sender, KeyPressEventArgs e)
        {
            // Enter calls JumpToNextOP with the same text to advance past the current match,
            // whereas typing calls JumpToOP.
            if (e.KeyChar == '\r')
            {
                bool bFound = AppContext.Context.JumpToNextOP(this.textBoxJump.Text);
                this.textBoxJump.BackColor = (bFound ? Color.FromArgb(239, 243, 231) : Color.Salmon);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are released by the base
            // form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring; radioOP starts checked, so Show defaults to the
        /// account-range list.
        /// </summary>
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
            this.buttonFilter = new System.Windows.Forms.Button();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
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
            this.blockHeader1.Text = "Lieferantenlisten anzeigen und ausdrucken";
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
            this.label2.Text = "von Lieferant, bis Lieferant";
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
            this.editOPFrom.Value = ((int?)(null));
            this.editOPFrom.WantsDefault = false;
            this.editOPFrom.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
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
            this.editOPTo.Value = ((int?)(null));
            this.editOPTo.WantsDefault = false;
            this.editOPTo.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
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
            this.labelJump.TabIndex = 102;
            this.labelJump.Text = "Zu Lieferant/Beleg/Betrag springen:";
            this.labelJump.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxSperre
            // 
            this.checkBoxSperre.AutoSize = true;
            this.checkBoxSperre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBoxSperre.Location = new System.Drawing.Point(7, 77);
            this.checkBoxSperre.Name = "checkBoxSperre";
            this.checkBoxSperre.Size = new System.Drawing.Size(287, 19);
            this.checkBoxSperre.TabIndex = 6;
            this.checkBoxSperre.Text = "Offene Posten mit Zahlungssperren ausblenden";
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
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label1.Location = new System.Drawing.Point(4, 225);
            this.label1.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(526, 1);
            this.label1.TabIndex = 109;
            // 
            // checkBoxOverpayment
            // 
            this.checkBoxOverpayment.AutoSize = true;
            this.checkBoxOverpayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBoxOverpayment.Location = new System.Drawing.Point(7, 119);
            this.checkBoxOverpayment.Name = "checkBoxOverpayment";
            this.checkBoxOverpayment.Size = new System.Drawing.Size(251, 19);
            this.checkBoxOverpayment.TabIndex = 110;
            this.checkBoxOverpayment.Text = "Offene Posten mit Überzahlung anzeigen";
            this.checkBoxOverpayment.UseVisualStyleBackColor = true;
            // 
            // OPKreditorListsForm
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
            this.Name = "OPKreditorListsForm";
            this.Text = "OPKreditorListsForm";
            this.KeyDownChild += new System.Windows.Forms.KeyEventHandler(this.OPKreditorListsForm_KeyDownChild);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
