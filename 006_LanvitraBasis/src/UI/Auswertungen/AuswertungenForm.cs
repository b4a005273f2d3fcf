using System;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.UI.Suchen;
using Lanvitra.Basis.UI.USt;

namespace Lanvitra.Basis.UI.Auswertungen
{
    /// <summary>
    /// Section host of the evaluations (main menu ANALIZE). The first submenu entries are the
    /// AuswertungenType values: evaluations, lists, VAT returns and cash books. Left the period
    /// tree (MonthListForm, for VAT returns the UStVAListForm) with the evaluations of the
    /// period below it; right the report and receipt viewer, for the cash books the cash-book
    /// pane with its archive list and change history. The further entries, account sheet,
    /// search and full-text search, show the search host (SearchForm).
    /// </summary>
    public class AuswertungenForm : ContentForm
    {
        public SubMenuForm subMenuForm;
        public ContentForm periodeForm;
        public AuswertungenListForm listForm;
        public ContentForm viewerForm;
        public SearchForm searchForm;
        public CurtainForm m_curtainForm;
        private System.ComponentModel.IContainer components;
        public FlickerFreeTableLayout tableLayoutPanel;

        public AuswertungenForm()
            : base()
        {
            using (new WaitCursor())
            {
                InitializeComponent();
                SuspendLayout();
                tableLayoutPanel.SuspendLayout();
                tableLayoutPanel.ColumnStyles[0].Width = 557 * CurrentAutoScaleDimensions.Width / 6;

                subMenuForm = new SubMenuForm { Margin = new Padding(0), Name = "submenu", Dock = DockStyle.Fill, TopLevel = false, TabIndex = 0 };
                subMenuForm.OnSubMenuButtonClick += OnSubMenuButtonClick;
                AttachChild(subMenuForm);
                subMenuForm.AddMenu((int)AuswertungenType.Auswertungen, Global.RES("IDS_MENU_ANALYSE"), Global.RES("IDS_MENU_ANALYSE_TOOLTIP"));
                subMenuForm.AddMenu((int)AuswertungenType.Listen, Global.RES("IDS_MENU_LISTS"), Global.RES("IDS_MENU_LISTS_TOOLTIP"));
                subMenuForm.AddMenu((int)AuswertungenType.Umsatzsteuer, Global.RES("IDS_MENU_UST"), Global.RES("IDS_MENU_UST_TOOLTIP"));
                subMenuForm.AddMenu((int)AuswertungenType.Kassen, Global.RES("IDS_MENU_KASSEN"), Global.RES("IDS_MENU_KASSEN_TOOLTIP"));
                subMenuForm.AddMenu(SearchForm.SubKontoblatt, Global.RES("IDS_MENU_KONTOBLATT"), Global.RES("IDS_MENU_KONTOBLATT_TOOLTIP"));
                subMenuForm.AddMenu(SearchForm.SubSuche, Global.RES("IDS_MENU_SEARCH"), Global.RES("IDS_MENU_SEARCH_TOOLTIP"));
                if (AppContext.Context.DBContext.SearchFullTextAvailable())
                    subMenuForm.AddMenu(SearchForm.SubVolltext, Global.RES("IDS_MENU_SEARCH_FULL_TEXT"), Global.RES("IDS_MENU_SEARCH_FULL_TEXT_TOOLTIP"));
                tableLayoutPanel.Controls.Add(subMenuForm, 0, 0);
                tableLayoutPanel.SetColumnSpan(subMenuForm, 2);

                tableLayoutPanel.ResumeLayout();
                ResumeLayout();
                KeyPreview = false;
                m_curtainForm = new CurtainForm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            RemoveContent();
            subMenuForm.OnSubMenuButtonClick -= OnSubMenuButtonClick;
            DetachChild(subMenuForm);
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public override void SetStartFocus()
        {
            if (searchForm != null)
                searchForm.SetStartFocus();
            else if (periodeForm != null)
                periodeForm.SetStartFocus();
        }

        /// <summary>
        /// Shows submenu entry cSubMenuNr (an AuswertungenType) if the user has its right.
        /// </summary>
        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            if (CurrentContentID == cMenuNr && CurrentSubContentID == cSubMenuNr)
                return;
            if (!CanClose())
                return;

            if (cSubMenuNr >= SearchForm.SubKontoblatt)
            {
                ShowSearch(cMenuNr, cSubMenuNr);
                return;
            }

            AuswertungenType type = (AuswertungenType)cSubMenuNr;
            if (!HasRight(type))
                return;

            using (new WaitCursor())
            {
                if (TopLevelControl != null)
                    m_curtainForm.Show(this);
                tableLayoutPanel.SuspendLayout();

                RemoveContent();
                AppContext.Context.CurrentAuswertung = null;
                AppContext.Context.CurrentUStVA = null;
                AppContext.Context.CurrentReport = null;

                if (type == AuswertungenType.Kassen)
                    AppContext.Context.ReadKassenAuswertungen();
                if (type == AuswertungenType.Umsatzsteuer)
                {
                    periodeForm = new UStVAListForm();
                    AddContent(periodeForm, 0, 1);
                    tableLayoutPanel.SetRowSpan(periodeForm, 2);
                }
                else
                {
                    periodeForm = new MonthListForm(type);
                    AddContent(periodeForm, 0, 1);
                    listForm = new AuswertungenListForm(type);
                    AddContent(listForm, 0, 2);
                }

                try
                {
                    if (type == AuswertungenType.Kassen)
                        viewerForm = new KassenbuchContentForm(new BelegForm(false, false) { TopLevel = false });
                    else
                        viewerForm = new CrystalAndBelegForm();
                    AddContent(viewerForm, 1, 1);
                    tableLayoutPanel.SetRowSpan(viewerForm, 2);
                }
                catch (IgnoreException)
                {
                    viewerForm = null;
                }

                subMenuForm.SelectMenu(cSubMenuNr);
                tableLayoutPanel.ResumeLayout();
                CurrentContentID = cMenuNr;
                CurrentSubContentID = cSubMenuNr;
                ShowChildForms();
                m_curtainForm.Hide();
            }
        }

        /// <summary>
        /// Shows the search host in place of the evaluation forms and lets it show the entry.
        /// </summary>
        private void ShowSearch(byte cMenuNr, byte cSubMenuNr)
        {
            if (!AppContext.Context.CurrentBearbeiter.RightSearch && !AppContext.Context.CurrentBearbeiter.RightAllSearch)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SEARCH"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            tableLayoutPanel.SuspendLayout();
            if (searchForm == null)
            {
                RemoveContent();
                AppContext.Context.CurrentAuswertung = null;
                AppContext.Context.CurrentReport = null;
                // The search host fills the area below the submenu; it keeps its own size (a host
                // of zero size is not shown under Mono).
                searchForm = new SearchForm { Margin = new Padding(0), Dock = DockStyle.Fill, TopLevel = false, TabIndex = 1 };
                AttachChild(searchForm);
                tableLayoutPanel.Controls.Add(searchForm, 0, 1);
                tableLayoutPanel.SetColumnSpan(searchForm, 2);
                tableLayoutPanel.SetRowSpan(searchForm, 2);
            }
            tableLayoutPanel.ResumeLayout();
            // The search host is shown before it shows its own forms.
            ShowChildForms();
            searchForm.SetContent(cMenuNr, cSubMenuNr);
            subMenuForm.SelectMenu(cSubMenuNr);
            CurrentContentID = cMenuNr;
            CurrentSubContentID = cSubMenuNr;
        }

        private bool HasRight(AuswertungenType type)
        {
            Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
            bool bRight;
            string strMessage;
            switch (type)
            {
                case AuswertungenType.Listen: bRight = hBearbeiter.RightListenSehen; strMessage = "IDS_NO_RIGHT_TO_LISTEN_SEHEN"; break;
                case AuswertungenType.Umsatzsteuer: bRight = hBearbeiter.RightUStVA; strMessage = "IDS_NO_RIGHT_TO_USTVA"; break;
                case AuswertungenType.Kassen: bRight = hBearbeiter.RightKassenSehen; strMessage = "IDS_NO_RIGHT_TO_KASSEN_SEHEN"; break;
                default: bRight = hBearbeiter.RightAuswertungenSehen; strMessage = "IDS_NO_RIGHT_TO_AUSWERTUNGEN"; break;
            }
            if (!bRight)
                MessageBoxEx.Show(this, Global.RES(strMessage), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return bRight;
        }

        private void AddContent(ContentForm hForm, int iColumn, int iRow)
        {
            hForm.Size = new Size(0, 0);
            hForm.Margin = new Padding(10, 0, 10, 10);
            hForm.Dock = DockStyle.Fill;
            hForm.TopLevel = false;
            hForm.TabIndex = iRow + iColumn * 2;
            AttachChild(hForm);
            tableLayoutPanel.Controls.Add(hForm, iColumn, iRow);
        }

        private void RemoveContent()
        {
            foreach (ContentForm hForm in new ContentForm[] { periodeForm, listForm, viewerForm, searchForm })
            {
                if (hForm == null)
                    continue;
                tableLayoutPanel.Controls.Remove(hForm);
                hForm.Close();
                DetachChild(hForm);
                hForm.Dispose();
            }
            periodeForm = null;
            listForm = null;
            viewerForm = null;
            searchForm = null;
        }

        protected void OnSubMenuButtonClick(object sender, EventArgs<int> e)
        {
            SetContent(CurrentContentID, (byte)e.Value);
            SetStartFocus();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall && !CanClose())
                e.Cancel = true;
        }

        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            base.OnKeyDownParent(sender, e);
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

        private void InitializeComponent()
        {
            tableLayoutPanel = new FlickerFreeTableLayout();
            SuspendLayout();
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 557F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel.Size = new Size(1000, 650);
            tableLayoutPanel.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 650);
            Controls.Add(tableLayoutPanel);
            Name = "AuswertungenForm";
            Text = "AuswertungenForm";
            FormClosing += OnFormClosing;
            ResumeLayout(false);
        }
    }
}
