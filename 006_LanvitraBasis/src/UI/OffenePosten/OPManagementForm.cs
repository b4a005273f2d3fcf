using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.OffenePosten
{
    /// <summary>
    /// Section host of the open items (main menu OP_MANAGEMENT). The submenu entries are the
    /// OPListLocation values: customers and suppliers (with their report and filter panels), the
    /// dunning, direct-debit and payment selections (payments with the supplier payment proposal)
    /// and the archives of customers (5) and suppliers (6). Left the panel above the list, right
    /// the report and receipt viewer; the separator between them is kept in
    /// Bearbeiter.OptionOPSeperatorX. Executing items opens the dunning, direct-debit or payment
    /// dialog.
    /// </summary>
    public class OPManagementForm : ContentForm
    {
        public SubMenuForm subMenuForm;
        public ContentForm panelForm;
        public OPListForm listForm;
        public CrystalAndBelegForm crystalAndBelegForm;
        public Label labelSeperator;
        public bool bMovingSeperator;
        public int iStartX;
        public CurtainForm m_curtainForm;
        private System.ComponentModel.IContainer components;
        public FlickerFreeTableLayout tableLayoutPanel;

        #region Constructor/Destructor
        public OPManagementForm()
            : base()
        {
            using (new WaitCursor())
            {
                InitializeComponent();

                // The selections the lists copy into must exist.
                if (AppContext.Context.OPMahnSelection == null)
                    AppContext.Context.OPMahnSelection = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
                if (AppContext.Context.OPLastschriftSelection == null)
                    AppContext.Context.OPLastschriftSelection = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
                if (AppContext.Context.OPPaySelection == null)
                    AppContext.Context.OPPaySelection = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

                SuspendLayout();
                tableLayoutPanel.SuspendLayout();

                float fListWidth = AppContext.Context.CurrentBearbeiter.OptionOPSeperatorX;
                // As in the booking screen: at least 557 designer pixels scaled by the font width.
                if (fListWidth < 557 * CurrentAutoScaleDimensions.Width / 6)
                    fListWidth = 557 * CurrentAutoScaleDimensions.Width / 6;
                else if (fListWidth > Width - 5)
                    fListWidth = Width - 5;
                tableLayoutPanel.ColumnStyles[0].Width = fListWidth;

                labelSeperator = new Label();
                labelSeperator.Location = new Point((int)tableLayoutPanel.ColumnStyles[0].Width, 30);
                labelSeperator.Size = new Size(5, Height - 30);
                labelSeperator.TabStop = false;
                labelSeperator.Cursor = Cursors.SizeWE;
                labelSeperator.MouseMove += OnMouseMoveSeperator;
                labelSeperator.MouseDown += OnMouseDownSeperator;
                labelSeperator.MouseUp += OnMouseUpSeperator;
                // The separator must come before the panel in Controls, or the docked panel covers
                // it.
                Controls.Remove(tableLayoutPanel);
                Controls.Add(labelSeperator);
                Controls.Add(tableLayoutPanel);

                subMenuForm = new SubMenuForm { Margin = new Padding(0), Name = "submenu", Dock = DockStyle.Fill, TopLevel = false, TabIndex = 0 };
                subMenuForm.OnSubMenuButtonClick += OnSubMenuButtonClick;
                AttachChild(subMenuForm);
                subMenuForm.AddMenu(-1, Global.RES("IDS_MENU_OP_LISTS"));
                subMenuForm.AddMenu((int)OPListLocation.OP_DEBITOR, Global.RES("IDS_MENU_DEBITOR"));
                subMenuForm.AddMenu((int)OPListLocation.OP_KREDITOR, Global.RES("IDS_MENU_KREDITOR"));
                subMenuForm.AddMenu((int)OPListLocation.OP_MAHN, Global.RES("IDS_MENU_OP_MAHN"), Global.RES("IDS_MENU_OP_MAHN_TOOLTIP"));
                subMenuForm.AddMenu((int)OPListLocation.OP_LASTSCHRIFT, Global.RES("IDS_MENU_OP_LASTSCHRIFT"), Global.RES("IDS_MENU_OP_LASTSCHRIFT_TOOLTIP"));
                subMenuForm.AddMenu((int)OPListLocation.OP_PAY, Global.RES("IDS_MENU_OP_PAY"), Global.RES("IDS_MENU_OP_PAY_TOOLTIP"));
                if (AppContext.Context.CurrentBearbeiter.RightOPViewArchiv)
                {
                    subMenuForm.AddMenu(-1, Global.RES("IDS_MENU_OP_ARCHIV"));
                    subMenuForm.AddMenu((int)OPListLocation.OP_ARCHIVDEB, Global.RES("IDS_MENU_DEBITOR"));
                    subMenuForm.AddMenu((int)OPListLocation.OP_ARCHIVKRED, Global.RES("IDS_MENU_KREDITOR"));
                }
                tableLayoutPanel.Controls.Add(subMenuForm, 0, 0);
                tableLayoutPanel.SetColumnSpan(subMenuForm, 2);

                try
                {
                    crystalAndBelegForm = new CrystalAndBelegForm { Margin = new Padding(10, 0, 10, 10), Name = "crystalandbeleg", Dock = DockStyle.Fill, TopLevel = false, TabIndex = 3 };
                    crystalAndBelegForm.Visible = !(labelSeperator.Location == new Point(Width - 5, 30));
                    AttachChild(crystalAndBelegForm);
                    tableLayoutPanel.Controls.Add(crystalAndBelegForm, 1, 1);
                    tableLayoutPanel.SetRowSpan(crystalAndBelegForm, 2);
                }
                catch (IgnoreException)
                {
                    // Without a report viewer the lists work without the right pane.
                    crystalAndBelegForm = null;
                }

                tableLayoutPanel.ResumeLayout();
                ResumeLayout();

                KeyPreview = false;
                m_curtainForm = new CurtainForm();

                AppContext.Context.OnOPSelectionChanged += OnOPSelectionChanged;
                AppContext.Context.GetArchivOPForm = GetArchivOPForm;
                AppContext.Context.GetArchivOPListForm = GetArchivOPListForm;
            }
        }

        protected override void Dispose(bool disposing)
        {
            AppContext.Context.OnOPSelectionChanged -= OnOPSelectionChanged;
            if (AppContext.Context.GetArchivOPForm == (GetArchivOPFormHandler)GetArchivOPForm)
                AppContext.Context.GetArchivOPForm = null;
            if (AppContext.Context.GetArchivOPListForm == (GetArchivOPListFormHandler)GetArchivOPListForm)
                AppContext.Context.GetArchivOPListForm = null;
            RemoveContent();
            subMenuForm.OnSubMenuButtonClick -= OnSubMenuButtonClick;
            DetachChild(subMenuForm);
            if (crystalAndBelegForm != null)
                DetachChild(crystalAndBelegForm);
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Content
        public override bool CanClose()
        {
            return subMenuForm.CanClose()
                && (panelForm == null || panelForm.CanClose())
                && (listForm == null || listForm.CanClose())
                && (crystalAndBelegForm == null || crystalAndBelegForm.CanClose());
        }

        public override void SetStartFocus()
        {
            if (panelForm != null)
                panelForm.SetStartFocus();
            else if (listForm != null)
                listForm.SetStartFocus();
        }

        /// <summary>
        /// Shows submenu entry cSubMenuNr (an OPListLocation). The entry already shown, an entry
        /// without the user's right or a refusing current form leave everything as it is.
        /// </summary>
        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            if (CurrentContentID == cMenuNr && CurrentSubContentID == cSubMenuNr)
                return;
            if ((panelForm != null && !panelForm.CanClose()) || (listForm != null && !listForm.CanClose()))
                return;
            if (!HasRight((OPListLocation)cSubMenuNr))
                return;

            using (new WaitCursor())
            {
                if (TopLevelControl != null)
                    m_curtainForm.Show(this);
                tableLayoutPanel.SuspendLayout();

                RemoveContent();
                AppContext.Context.SetCurrentBuchung(null, false);
                AppContext.Context.CurrentReport = null;

                OPListLocation location = (OPListLocation)cSubMenuNr;
                switch (location)
                {
                    case OPListLocation.OP_DEBITOR:
                        panelForm = new OPDebitorListsForm();
                        break;
                    case OPListLocation.OP_KREDITOR:
                        panelForm = new OPKreditorListsForm();
                        break;
                    case OPListLocation.OP_PAY:
                        OPKreditorPayForm hPayForm = new OPKreditorPayForm();
                        hPayForm.OnExecuteOP += OnExecuteOP;
                        panelForm = hPayForm;
                        break;
                    case OPListLocation.OP_ARCHIVDEB:
                    case OPListLocation.OP_ARCHIVKRED:
                        // The archive panel comes first: the list reaches it through
                        // AppContext.GetArchivOPForm.
                        panelForm = new ArchivOPForm((int)location);
                        break;
                }
                if (panelForm != null)
                {
                    tableLayoutPanel.RowStyles[1].Height = panelForm.Height;
                    AddContent(panelForm, 1);
                }
                else
                {
                    tableLayoutPanel.RowStyles[1].Height = 0;
                }

                if (location == OPListLocation.OP_ARCHIVDEB || location == OPListLocation.OP_ARCHIVKRED)
                    listForm = new ArchivOPListForm(location);
                else
                    listForm = new OPListForm(location);
                listForm.OnExecuteOP += OnExecuteOP;
                // The customer and supplier lists show a filtered selection when one was made.
                if (location == OPListLocation.OP_DEBITOR && AppContext.Context.OPDebitorSelection != null)
                    listForm.OPList = AppContext.Context.OPDebitorSelection;
                else if (location == OPListLocation.OP_KREDITOR && AppContext.Context.OPKreditorSelection != null)
                    listForm.OPList = AppContext.Context.OPKreditorSelection;
                AddContent(listForm, 2);
                AppContext.Context.JumpToOP = listForm.JumpToOP;
                AppContext.Context.JumpToNextOP = listForm.JumpToNextOP;

                subMenuForm.SelectMenu(cSubMenuNr);
                tableLayoutPanel.ResumeLayout();

                CurrentContentID = cMenuNr;
                CurrentSubContentID = cSubMenuNr;

                ShowChildForms();
                m_curtainForm.Hide();
            }
        }

        private bool HasRight(OPListLocation location)
        {
            Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
            bool bRight = true;
            string strMessage = null;
            switch (location)
            {
                case OPListLocation.OP_DEBITOR: bRight = hBearbeiter.RightOPKunden; strMessage = "IDS_NO_RIGHT_TO_OP_KUNDE"; break;
                case OPListLocation.OP_KREDITOR: bRight = hBearbeiter.RightOPLieferanten; strMessage = "IDS_NO_RIGHT_TO_OP_LIEFERANTEN"; break;
                case OPListLocation.OP_MAHN: bRight = hBearbeiter.RightOPMahn; strMessage = "IDS_NO_RIGHT_TO_OP_MAHN"; break;
                case OPListLocation.OP_LASTSCHRIFT: bRight = hBearbeiter.RightOPEinzug; strMessage = "IDS_NO_RIGHT_TO_OP_EINZUG"; break;
                case OPListLocation.OP_PAY: bRight = hBearbeiter.RightOPPay; strMessage = "IDS_NO_RIGHT_TO_OP_PAY"; break;
                case OPListLocation.OP_ARCHIVDEB: bRight = hBearbeiter.RightOPViewArchiv; strMessage = "IDS_NO_RIGHT_TO_OP_ARCHIV_DEB"; break;
                case OPListLocation.OP_ARCHIVKRED: bRight = hBearbeiter.RightOPViewArchiv; strMessage = "IDS_NO_RIGHT_TO_OP_ARCHIV_KRED"; break;
            }
            if (!bRight)
                MessageBoxEx.Show(this, Global.RES(strMessage), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return bRight;
        }

        private void AddContent(ContentForm hForm, int iRow)
        {
            hForm.Size = new Size(0, 0);
            hForm.Margin = new Padding(10, 0, 10, iRow == 2 ? 10 : 0);
            hForm.Dock = DockStyle.Fill;
            hForm.TopLevel = false;
            hForm.TabIndex = iRow;
            AttachChild(hForm);
            tableLayoutPanel.Controls.Add(hForm, 0, iRow);
        }

        /// <summary>
        /// Closes and unhooks the panel and the list of the entry shown.
        /// </summary>
        private void RemoveContent()
        {
            if (listForm != null)
            {
                if (AppContext.Context.JumpToOP == (JumpToOPHandler)listForm.JumpToOP)
                    AppContext.Context.JumpToOP = null;
                if (AppContext.Context.JumpToNextOP == (JumpToNextOPHandler)listForm.JumpToNextOP)
                    AppContext.Context.JumpToNextOP = null;
                listForm.OnExecuteOP -= OnExecuteOP;
            }
            if (panelForm is OPKreditorPayForm)
                ((OPKreditorPayForm)panelForm).OnExecuteOP -= OnExecuteOP;

            foreach (ContentForm hForm in new ContentForm[] { listForm, panelForm })
            {
                if (hForm == null)
                    continue;
                tableLayoutPanel.Controls.Remove(hForm);
                hForm.Close();
                DetachChild(hForm);
            }
            listForm = null;
            panelForm = null;
        }

        private ContentForm GetArchivOPForm()
        {
            return panelForm as ArchivOPForm;
        }

        private ContentForm GetArchivOPListForm()
        {
            return listForm as ArchivOPListForm;
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Runs the items handed over by a list or the payment proposal: the dunning selection with
        /// the dunning dialog, the direct-debit selection with the direct-debit dialog, payments
        /// (and customer payments through the interim account) with the payment dialog. The list
        /// is then drawn again from its data.
        /// </summary>
        protected void OnExecuteOP(object sender, ExecuteOPEventArg e)
        {
            if (listForm == null)
                return;

            Form hDialog;
            switch ((OPListLocation)CurrentSubContentID)
            {
                case OPListLocation.OP_MAHN:
                    if (e.hOPList == null)
                        return;
                    hDialog = new OPMahnDialog(e.hOPList);
                    break;
                case OPListLocation.OP_LASTSCHRIFT:
                    if (e.hOPList == null)
                        return;
                    OPLSSelectionSettings hLSSettings = AppContext.Context.OPLSSelectionSettings;
                    hDialog = new OPLSDialog(e.hOPList, hLSSettings != null ? hLSSettings.m_hHausbankID : -1);
                    break;
                default:
                    if (e.hOPList == null && e.hUStVAList == null)
                        return;
                    OPPaySelectionSettings hPaySettings = AppContext.Context.OPPaySelectionSettings;
                    hDialog = new OPPayDialog(e.hOPList, e.hUStVAList, hPaySettings != null ? hPaySettings.m_hHausbankID : -1);
                    break;
            }

            if (hDialog.ShowDialog(this) == DialogResult.OK)
                listForm.InitializeList();
        }

        /// <summary>
        /// A replaced selection is shown at once by the list of its location.
        /// </summary>
        protected void OnOPSelectionChanged(object sender, EventArgs<int> e)
        {
            if (listForm == null || listForm is ArchivOPListForm || (int)CurrentSubContentID != e.Value)
                return;

            switch ((OPListLocation)e.Value)
            {
                case OPListLocation.OP_DEBITOR:
                    listForm.OPList = AppContext.Context.OPDebitorSelection ?? AppContext.Context.GetOP(true);
                    break;
                case OPListLocation.OP_KREDITOR:
                    listForm.OPList = AppContext.Context.OPKreditorSelection ?? AppContext.Context.GetOP(false);
                    break;
                case OPListLocation.OP_MAHN:
                    listForm.OPList = AppContext.Context.OPMahnSelection;
                    break;
                case OPListLocation.OP_LASTSCHRIFT:
                    listForm.OPList = AppContext.Context.OPLastschriftSelection;
                    break;
                case OPListLocation.OP_PAY:
                    listForm.OPList = AppContext.Context.OPPaySelection;
                    break;
            }
        }

        protected void OnSubMenuButtonClick(object sender, EventArgs<int> e)
        {
            SetContent(CurrentContentID, (byte)e.Value);
            SetStartFocus();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            if (!CanClose())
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
                labelSeperator.Location = new Point((int)(557 * CurrentAutoScaleDimensions.Width / 6), 30);
            else if ((labelSeperator.Location.X + e.X - iStartX) < Width - 100)
                labelSeperator.Location = new Point(labelSeperator.Location.X + e.X - iStartX, 30);
            else
                labelSeperator.Location = new Point(Width - 5, 30);
        }

        /// <summary>
        /// The list width is applied on release and kept for the user; at the far right the
        /// viewer is hidden.
        /// </summary>
        private void OnMouseUpSeperator(object sender, MouseEventArgs e)
        {
            bMovingSeperator = false;
            if (crystalAndBelegForm != null)
                crystalAndBelegForm.Visible = !(labelSeperator.Location == new Point(Width - 5, 30));
            tableLayoutPanel.ColumnStyles[0].Width = labelSeperator.Location.X;
            labelSeperator.BackColor = Color.Transparent;
            AppContext.Context.CurrentBearbeiter.OptionOPSeperatorX = labelSeperator.Location.X;
            AppContext.Context.SaveCurrentBearbeiter();
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            if (labelSeperator != null)
                labelSeperator.Size = new Size(5, Height - 30);
        }
        #endregion

        #region Keyboard Message Handler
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
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            tableLayoutPanel = new FlickerFreeTableLayout();
            SuspendLayout();
            //
            // tableLayoutPanel
            //
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 557F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(1000, 650);
            tableLayoutPanel.TabIndex = 0;
            //
            // OPManagementForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 650);
            Controls.Add(tableLayoutPanel);
            Name = "OPManagementForm";
            Text = "OPManagementForm";
            FormClosing += OnFormClosing;
            SizeChanged += OnSizeChanged;
            ResumeLayout(false);
        }
        #endregion
    }
}
