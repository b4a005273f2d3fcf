using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.EventArgs;

namespace Lanvitra.Basis.UI.Suchen
{
    /// <summary>
    /// Host of the search, shown by the evaluations section for its search entries (the
    /// account sheet KontoblattForm; the global search and the full-text search, both with the
    /// search fields above the hit list SearchResultListForm). Right the report and receipt
    /// viewer; the separator between them is kept in Bearbeiter.OptionSearchSeperatorX. Needs the
    /// search right (RightSearch or RightAllSearch).
    /// </summary>
    public class SearchForm : ContentForm
    {
        /// <summary>The submenu entries of the evaluations section that show the search.</summary>
        public const byte SubKontoblatt = 5;
        public const byte SubSuche = 6;
        public const byte SubVolltext = 7;

        /// <summary>The search targets as the global search knows them ("" for all accounts).</summary>
        private static readonly string[] SearchTargets = { "", "Sachkonten", "Kundenkonten", "Lieferantenkonten" };

        public ContentForm contentForm;
        public CrystalAndBelegForm crystalAndBelegForm;
        public Label labelSeperator;
        public bool bMovingSeperator;
        public int iStartX;
        public CurtainForm m_curtainForm;
        private System.ComponentModel.IContainer components;
        public FlickerFreeTableLayout tableLayoutPanel;

        private Panel panelSearch;
        private UnitTextBox editBetrag;
        private DateTextBox editDatum;
        private EnterToTabTextBox editBelegnummer;
        private EnterToTabTextBox editBuchungstext;
        private EnterToTabTextBox editVolltext;
        private Label labelVolltext;
        private ComboBox comboTarget;
        private Button buttonSearch;

        public SearchForm()
            : base()
        {
            using (new WaitCursor())
            {
                InitializeComponent();
                SuspendLayout();
                tableLayoutPanel.SuspendLayout();

                float fListWidth = AppContext.Context.CurrentBearbeiter.OptionSearchSeperatorX;
                if (fListWidth < 557 * CurrentAutoScaleDimensions.Width / 6)
                    fListWidth = 557 * CurrentAutoScaleDimensions.Width / 6;
                else if (fListWidth > Width - 5)
                    fListWidth = Width - 5;
                tableLayoutPanel.ColumnStyles[0].Width = fListWidth;

                labelSeperator = new Label();
                labelSeperator.Location = new Point((int)tableLayoutPanel.ColumnStyles[0].Width, 0);
                labelSeperator.Size = new Size(5, Height);
                labelSeperator.TabStop = false;
                labelSeperator.Cursor = Cursors.SizeWE;
                labelSeperator.MouseMove += OnMouseMoveSeperator;
                labelSeperator.MouseDown += OnMouseDownSeperator;
                labelSeperator.MouseUp += OnMouseUpSeperator;
                Controls.Remove(tableLayoutPanel);
                Controls.Add(labelSeperator);
                Controls.Add(tableLayoutPanel);

                tableLayoutPanel.Controls.Add(panelSearch, 0, 0);

                try
                {
                    crystalAndBelegForm = new CrystalAndBelegForm { Margin = new Padding(10, 0, 10, 10), Name = "crystalandbeleg", Dock = DockStyle.Fill, TopLevel = false, TabIndex = 3 };
                    crystalAndBelegForm.Visible = !(labelSeperator.Location == new Point(Width - 5, 0));
                    AttachChild(crystalAndBelegForm);
                    tableLayoutPanel.Controls.Add(crystalAndBelegForm, 1, 0);
                    tableLayoutPanel.SetRowSpan(crystalAndBelegForm, 2);
                }
                catch (IgnoreException)
                {
                    crystalAndBelegForm = null;
                }

                tableLayoutPanel.ResumeLayout();
                ResumeLayout();
                KeyPreview = false;
                m_curtainForm = new CurtainForm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            RemoveContent();
            if (crystalAndBelegForm != null)
                DetachChild(crystalAndBelegForm);
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public override void SetStartFocus()
        {
            if (CurrentSubContentID == SubKontoblatt && contentForm != null)
                contentForm.SetStartFocus();
            else if (panelSearch.Visible)
                editBetrag.Focus();
        }

        /// <summary>
        /// Shows the account sheet, the search or the full-text search (SubKontoblatt, SubSuche,
        /// SubVolltext).
        /// </summary>
        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            if (CurrentContentID == cMenuNr && CurrentSubContentID == cSubMenuNr)
                return;
            if (contentForm != null && !contentForm.CanClose())
                return;
            if (!AppContext.Context.CurrentBearbeiter.RightSearch && !AppContext.Context.CurrentBearbeiter.RightAllSearch)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SEARCH"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            using (new WaitCursor())
            {
                if (TopLevelControl != null)
                    m_curtainForm.Show(this);
                tableLayoutPanel.SuspendLayout();

                // The account sheet and the hit list both show the search results; the other's
                // results are not carried over.
                byte cOldSub = CurrentSubContentID;
                bool bWasList = cOldSub == SubSuche || cOldSub == SubVolltext;
                bool bIsList = cSubMenuNr == SubSuche || cSubMenuNr == SubVolltext;
                if (!(bWasList && bIsList))
                {
                    RemoveContent();
                    AppContext.Context.SearchResults = null;
                    if (cSubMenuNr == SubKontoblatt)
                        contentForm = new KontoblattForm();
                    else
                        contentForm = new SearchResultListForm();
                    contentForm.Size = new Size(0, 0);
                    contentForm.Margin = new Padding(10, 0, 10, 10);
                    contentForm.Dock = DockStyle.Fill;
                    contentForm.TopLevel = false;
                    contentForm.TabIndex = 2;
                    AttachChild(contentForm);
                    tableLayoutPanel.Controls.Add(contentForm, 0, 1);
                }

                panelSearch.Visible = bIsList;
                tableLayoutPanel.RowStyles[0].Height = bIsList ? panelSearch.Height : 0;
                labelVolltext.Visible = cSubMenuNr == SubVolltext;
                editVolltext.Visible = cSubMenuNr == SubVolltext;
                if (cSubMenuNr != SubVolltext)
                    editVolltext.Text = "";

                tableLayoutPanel.ResumeLayout();
                CurrentContentID = cMenuNr;
                CurrentSubContentID = cSubMenuNr;
                ShowChildForms();
                m_curtainForm.Hide();
            }
        }

        /// <summary>
        /// Runs the global search with the entered fields; the hits appear in the list.
        /// </summary>
        public void Search()
        {
            string strBetrag = editBetrag.Value.HasValue ? editBetrag.Value.Value.ToString("0.00", CultureInfo.InvariantCulture) : null;
            string strDatum = editDatum.Value.HasValue ? editDatum.Value.Value.ToString("ddMMyy") : null;
            string strTarget = SearchTargets[Math.Max(0, comboTarget.SelectedIndex)];
            using (new WaitCursor())
            {
                AppContext.Context.SearchBuchungenGlobal(strBetrag, strDatum, NullIfEmpty(editBelegnummer.Text), NullIfEmpty(editBuchungstext.Text),
                    editVolltext.Visible ? NullIfEmpty(editVolltext.Text) : null, strTarget);
            }
        }

        private static string NullIfEmpty(string str)
        {
            return string.IsNullOrWhiteSpace(str) ? null : str.Trim();
        }

        private void RemoveContent()
        {
            if (contentForm == null)
                return;
            tableLayoutPanel.Controls.Remove(contentForm);
            contentForm.Close();
            DetachChild(contentForm);
            contentForm.Dispose();
            contentForm = null;
        }

        #region Event handler
        private void OnClickSearch(object sender, System.EventArgs e)
        {
            Search();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall && !CanClose())
                e.Cancel = true;
        }

        private void OnMouseDownSeperator(object sender, MouseEventArgs e)
        {
            iStartX = e.X;
            bMovingSeperator = true;
            labelSeperator.BackColor = Color.FromArgb(64, 64, 64);
        }

        private void OnMouseMoveSeperator(object sender, MouseEventArgs e)
        {
            if (!bMovingSeperator)
                return;
            if ((labelSeperator.Location.X + e.X - iStartX) < 557 * CurrentAutoScaleDimensions.Width / 6)
                labelSeperator.Location = new Point((int)(557 * CurrentAutoScaleDimensions.Width / 6), 0);
            else if ((labelSeperator.Location.X + e.X - iStartX) < Width - 100)
                labelSeperator.Location = new Point(labelSeperator.Location.X + e.X - iStartX, 0);
            else
                labelSeperator.Location = new Point(Width - 5, 0);
        }

        private void OnMouseUpSeperator(object sender, MouseEventArgs e)
        {
            bMovingSeperator = false;
            if (crystalAndBelegForm != null)
                crystalAndBelegForm.Visible = !(labelSeperator.Location == new Point(Width - 5, 0));
            tableLayoutPanel.ColumnStyles[0].Width = labelSeperator.Location.X;
            labelSeperator.BackColor = Color.Transparent;
            AppContext.Context.CurrentBearbeiter.OptionSearchSeperatorX = labelSeperator.Location.X;
            AppContext.Context.SaveCurrentBearbeiter();
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            if (labelSeperator != null)
                labelSeperator.Size = new Size(5, Height);
        }
        #endregion

        #region Keyboard Message Handler
        /// <summary>
        /// F8 runs the search while the search fields are shown.
        /// </summary>
        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            base.OnKeyDownParent(sender, e);
            if (e.KeyCode == Keys.F8 && panelSearch.Visible)
                buttonSearch.PerformClick();
            foreach (ContentForm hForm in m_hChildForms.ToArray())
                hForm.OnKeyDownParent(sender, e);
        }

        public override void OnKeyUpParent(object sender, KeyEventArgs e)
        {
            base.OnKeyUpParent(sender, e);
            foreach (ContentForm hForm in m_hChildForms.ToArray())
                hForm.OnKeyUpParent(sender, e);
        }

        public override void OnKeyPressParent(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPressParent(sender, e);
            foreach (ContentForm hForm in m_hChildForms.ToArray())
                hForm.OnKeyPressParent(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code
        private Label NewLabel(string strText, int x, int y)
        {
            Label hLabel = new Label { Text = strText, Location = new Point(x, y + 3), AutoSize = true, Font = new Font("Microsoft Sans Serif", 9F) };
            panelSearch.Controls.Add(hLabel);
            return hLabel;
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new FlickerFreeTableLayout();
            panelSearch = new Panel();
            editBetrag = new UnitTextBox { IsCurrency = true, Name = "editBetrag" };
            editDatum = new DateTextBox { Name = "editDatum" };
            editBelegnummer = new EnterToTabTextBox { Name = "editBelegnummer" };
            editBuchungstext = new EnterToTabTextBox { Name = "editBuchungstext" };
            editVolltext = new EnterToTabTextBox { Name = "editVolltext" };
            comboTarget = new ComboBox { Name = "comboTarget", DropDownStyle = ComboBoxStyle.DropDownList };
            buttonSearch = new Button { Name = "buttonSearch" };
            SuspendLayout();
            //
            // panelSearch
            //
            panelSearch.Dock = DockStyle.Fill;
            panelSearch.Margin = new Padding(10, 5, 10, 0);
            panelSearch.Name = "panelSearch";
            panelSearch.Size = new Size(537, 90);
            panelSearch.Visible = false;
            NewLabel("Betrag", 0, 0);
            editBetrag.Location = new Point(90, 0);
            editBetrag.Size = new Size(100, 20);
            NewLabel("Datum", 210, 0);
            editDatum.Location = new Point(290, 0);
            editDatum.Size = new Size(100, 20);
            NewLabel("Belegnummer", 0, 26);
            editBelegnummer.Location = new Point(90, 26);
            editBelegnummer.Size = new Size(100, 20);
            NewLabel("Buchungstext", 210, 26);
            editBuchungstext.Location = new Point(290, 26);
            editBuchungstext.Size = new Size(200, 20);
            labelVolltext = NewLabel("Volltext", 0, 52);
            editVolltext.Location = new Point(90, 52);
            editVolltext.Size = new Size(100, 20);
            NewLabel("Konten", 210, 52);
            comboTarget.Location = new Point(290, 52);
            comboTarget.Size = new Size(130, 20);
            comboTarget.Items.AddRange(new object[] { "Alle Konten", "Sachkonten", "Kundenkonten", "Lieferantenkonten" });
            comboTarget.SelectedIndex = 0;
            buttonSearch.BackColor = Color.FromArgb(127, 146, 160);
            buttonSearch.FlatStyle = FlatStyle.Flat;
            buttonSearch.FlatAppearance.BorderSize = 0;
            buttonSearch.ForeColor = Color.White;
            buttonSearch.Font = new Font("Microsoft Sans Serif", 9F);
            buttonSearch.Location = new Point(430, 51);
            buttonSearch.Size = new Size(100, 25);
            buttonSearch.Text = "&Suchen";
            buttonSearch.Click += OnClickSearch;
            panelSearch.Controls.AddRange(new Control[] { editBetrag, editDatum, editBelegnummer, editBuchungstext, editVolltext, comboTarget, buttonSearch });
            toolTip.SetToolTip(buttonSearch, "Sucht die Buchungen mit den gemachten Angaben [F8]");
            //
            // tableLayoutPanel
            //
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 557F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(1000, 650);
            tableLayoutPanel.TabIndex = 0;
            //
            // SearchForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 650);
            Controls.Add(tableLayoutPanel);
            Name = "SearchForm";
            Text = "SearchForm";
            FormClosing += OnFormClosing;
            SizeChanged += OnSizeChanged;
            ResumeLayout(false);
        }
        #endregion
    }
}
