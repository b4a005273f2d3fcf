/*
 * Runs the booking workspace: a submenu row across the top, the active edit form above the pool
 * list in the left column, and the receipt form filling the right column across both lower rows.
 * SetContent takes a main-menu and submenu number, checks the current Bearbeiter's rights, and
 * swaps in the matching edit form. It sets the pool's filter and account, and rebuilds the submenu
 * buttons only when the main menu changes. A draggable separator label sets the left column's
 * width and stores it in the Bearbeiter options. Key, focus and location events from the parent
 * are passed on to the child forms, and the children's status texts are passed up to this form.
 * m_oldCurrentPool carries the normal pool across a switch into the prescan pool, so SetContent
 * and OnFormClosing can put it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Buchungen
{
    /// <summary>
    /// The children are created once in the constructor, except the edit form, which SetContent
    /// rebuilds on every switch. Each child is registered in m_hChildForms and wired to the same
    /// status and key handlers, and Dispose unhooks each of them again.
    /// </summary>
    public class BuchungsForm : ContentForm
    {
        public SubMenuForm subMenuForm;
        /// <summary>
        /// Null until the first SetContent and after switching to the drag-and-drop import (menu 5,
        /// sub 4). Every use checks for null.
        /// </summary>
        public ContentForm editBuchungsForm;
        public SmallPoolForm poolForm;
        public BelegForm belegForm;
        public Label labelSeperator;
        /// <summary>
        /// True only between a mouse-down and mouse-up on the separator, so mouse moves without a
        /// pressed button do nothing.
        /// </summary>
        public bool bMovingSeperator;
        /// <summary>
        /// Mouse X inside the separator label at the moment of the press, used as the reference for
        /// the drag distance.
        /// </summary>
        public int iStartX;
        /// <summary>
        /// Shown over the form while SetContent rebuilds the layout and hidden again at its end;
        /// created once and reused.
        /// </summary>
        public CurtainForm m_curtainForm;
        /// <summary>
        /// The pool that was current before menu 4, sub 2 switched the global current pool to the
        /// prescan pool.
        /// </summary>
        public Pool m_oldCurrentPool;
        private System.ComponentModel.IContainer components;
        public Lanravan.UI.Controls.FlickerFreeTableLayout tableLayoutPanel;

        #region Constructor/Destructor
        public BuchungsForm()
            : base()
        {
            using (new WaitCursor())
            {
                this.InitializeComponent();

                // This subscribes to an event on the long-lived global context, which holds a
                // reference to this form until Dispose removes the handler.
                AppContext.Context.OnCurrentFinanzkontoChanged += new Delegates.CurrentFinanzkontoChangedEventHandler(OnCurrentFinanzkontoChanged);

                this.SuspendLayout();
                this.tableLayoutPanel.SuspendLayout();

                // Restores the separator position the user last dragged to (saved in
                // OnMouseUpSeperator) and clamps it. The lower bound is the designer width of 557
                // scaled by the font width over the designer's 6, for example 557 * 7 / 6 ≈ 650 at
                // a font width of 7. The upper bound is Width - 5, the collapsed position. If the
                // form is narrower than the minimum, the minimum wins, because it is tested first.
                float fPoolWidth = AppContext.Context.CurrentBearbeiter.OptionBuchungsSeperatorX;
                if (fPoolWidth < 557 * this.CurrentAutoScaleDimensions.Width / 6)
                {
                    fPoolWidth = 557 * this.CurrentAutoScaleDimensions.Width / 6;
                }
                else if (fPoolWidth > this.Width - 5)
                {
                    fPoolWidth = this.Width - 5;
                }

                this.tableLayoutPanel.ColumnStyles[0].Width = fPoolWidth;
                // The edit row grows with the font height as the pool column with its width
                // (265 designer pixels at a height of 13), so the edit form's button row stays in it.
                this.tableLayoutPanel.RowStyles[1].Height = 265 * this.CurrentAutoScaleDimensions.Height / 13;

                labelSeperator = new Label();
                // The label sits exactly on the boundary between the two columns, starting at y 30
                // and reaching to the bottom of the form; OnSizeChanged keeps its height in step.
                labelSeperator.Location = new Point((int)this.tableLayoutPanel.ColumnStyles[0].Width, 30);
                labelSeperator.Size = new Size(5, this.Height - 30);
                labelSeperator.TabStop = false;
                labelSeperator.Cursor = Cursors.SizeWE;
                labelSeperator.MouseMove += new MouseEventHandler(this.OnMouseMoveSeperator);
                labelSeperator.MouseDown += new MouseEventHandler(this.OnMouseDownSeperator);
                labelSeperator.MouseUp += new MouseEventHandler(this.OnMouseUpSeperator);

                // Removing the table and adding it back after the label gives the label the lower
                // index in Controls, which WinForms paints in front. This keeps the thin label
                // visible and clickable above the docked table.
                this.Controls.Remove(this.tableLayoutPanel);
                this.Controls.Add(this.labelSeperator);
                this.Controls.Add(this.tableLayoutPanel);

                this.belegForm = new BelegForm(true, false);
                // Width - 5 is the position the drag snaps to when the user pushes the separator
                // to the right edge. At that position the receipt column is treated as collapsed
                // and hidden.
                this.belegForm.Visible = !(labelSeperator.Location == new Point(this.Width - 5, 30));
                this.belegForm.Margin = new System.Windows.Forms.Padding(10, 0, 10, 10);
                this.belegForm.Name = "beleg";
                // A size of 0,0 together with Dock Fill lets the table cell alone decide the size.
                this.belegForm.Size = new System.Drawing.Size(0, 0);
                this.belegForm.Dock = System.Windows.Forms.DockStyle.Fill;

                this.belegForm.TabIndex = 3;
                this.belegForm.TopLevel = false;
                this.belegForm.OnPushStatusText += new Delegates.PushStatusTextEventHandler(OnPushStatusText);
                this.belegForm.OnPopStatusText += new Delegates.PopStatusTextEventHandler(OnPopStatusText);
                this.belegForm.KeyDownChild += new KeyEventHandler(OnKeyDown);
                this.belegForm.KeyUpChild += new KeyEventHandler(OnKeyUp);
                this.belegForm.KeyPressChild += new KeyPressEventHandler(OnKeyPress);
                // Registering the child lets the base class's ShowChildForms and child handling
                // include it; SetContent adds and removes the edit form here in the same way.
                this.m_hChildForms.Add(this.belegForm);


                this.subMenuForm = new SubMenuForm();

                this.subMenuForm.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                this.subMenuForm.Name = "submenu";
                this.subMenuForm.Dock = System.Windows.Forms.DockStyle.Fill;
                this.subMenuForm.TabIndex = 0;
                this.subMenuForm.TopLevel = false;
                this.subMenuForm.OnSubMenuButtonClick += new Lanvitra.Basis.UI.SubMenuForm.OnSubMenuButtonClickHandler(this.OnSubMenuButtonClick);
                this.subMenuForm.OnPushStatusText += new Delegates.PushStatusTextEventHandler(OnPushStatusText);
                this.subMenuForm.OnPopStatusText += new Delegates.PopStatusTextEventHandler(OnPopStatusText);
                this.subMenuForm.KeyDownChild += new KeyEventHandler(OnKeyDown);
                this.subMenuForm.KeyUpChild += new KeyEventHandler(OnKeyUp);
                this.subMenuForm.KeyPressChild += new KeyPressEventHandler(OnKeyPress);
                this.m_hChildForms.Add(this.subMenuForm);

                // The pool list starts on the global current pool with no type filter; SetContent
                // replaces the filter, and usually the account, for each view.
                this.poolForm = new SmallPoolForm(AppContext.Context.CurrentPool, BuchungsType.Alle, true, true);

                this.poolForm.Margin = new System.Windows.Forms.Padding(10,10,10,10);
                this.poolForm.Name = "pool";
                this.poolForm.Dock = System.Windows.Forms.DockStyle.Fill;
                this.poolForm.TabIndex = 2;
                this.poolForm.TopLevel = false;
                this.poolForm.OnPushStatusText += new Delegates.PushStatusTextEventHandler(OnPushStatusText);
                this.poolForm.OnPopStatusText += new Delegates.PopStatusTextEventHandler(OnPopStatusText);
                this.poolForm.KeyDownChild += new KeyEventHandler(OnKeyDown);
                this.poolForm.KeyUpChild += new KeyEventHandler(OnKeyUp);
                this.poolForm.KeyPressChild += new KeyPressEventHandler(OnKeyPress);
                // Views that set no account leave this -1 in place; SetContent also writes -1 for
                // the import views of menu 5.
                this.poolForm.Finanzkonto = -1;
                this.m_hChildForms.Add(this.poolForm);

                //
                // tableLayoutPanel
                //
                this.tableLayoutPanel.Controls.Add(subMenuForm, 0, 0);
                // Row 1 of column 0 is left free here because SetContent inserts the edit form
                // there.
                this.tableLayoutPanel.Controls.Add(poolForm, 0, 2);
                this.tableLayoutPanel.Controls.Add(belegForm, 1, 1);

                this.tableLayoutPanel.SetColumnSpan(subMenuForm, 2);
                // The receipt form spans rows 1 and 2, so it stands beside both the edit form and
                // the pool list; the submenu spans both columns in row 0.
                this.tableLayoutPanel.SetRowSpan(belegForm, 2);

                this.tableLayoutPanel.ResumeLayout();
                this.ResumeLayout();

                // Key handling does not rely on the form's own key preview; the children's
                // KeyDownChild, KeyUpChild and KeyPressChild events above feed OnKeyDown, OnKeyUp
                // and OnKeyPress instead.
                this.KeyPreview = false;

                this.m_curtainForm = new CurtainForm();
            }
        }
        #endregion

        #region Methode
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed with new delegate instances; this works because delegate
            // equality compares target and method. Unhooking from AppContext matters most, since
            // the context outlives the form.
            AppContext.Context.OnCurrentFinanzkontoChanged -= new Delegates.CurrentFinanzkontoChangedEventHandler(this.OnCurrentFinanzkontoChanged);
            this.belegForm.OnPushStatusText -= new Delegates.PushStatusTextEventHandler(this.OnPushStatusText);
            this.belegForm.OnPopStatusText -= new Delegates.PopStatusTextEventHandler(this.OnPopStatusText);
            this.belegForm.KeyDownChild -= new KeyEventHandler(this.OnKeyDown);
            this.belegForm.KeyUpChild -= new KeyEventHandler(this.OnKeyUp);
            this.belegForm.KeyPressChild -= new KeyPressEventHandler(this.OnKeyPress);

            this.subMenuForm.OnSubMenuButtonClick -= new Lanvitra.Basis.UI.SubMenuForm.OnSubMenuButtonClickHandler(this.OnSubMenuButtonClick);
            this.subMenuForm.OnPushStatusText -= new Delegates.PushStatusTextEventHandler(this.OnPushStatusText);
            this.subMenuForm.OnPopStatusText -= new Delegates.PopStatusTextEventHandler(this.OnPopStatusText);
            this.subMenuForm.KeyDownChild -= new KeyEventHandler(this.OnKeyDown);
            this.subMenuForm.KeyUpChild -= new KeyEventHandler(this.OnKeyUp);
            this.subMenuForm.KeyPressChild -= new KeyPressEventHandler(this.OnKeyPress);

            this.poolForm.OnPushStatusText -= new Delegates.PushStatusTextEventHandler(this.OnPushStatusText);
            this.poolForm.OnPopStatusText -= new Delegates.PopStatusTextEventHandler(this.OnPopStatusText);
            this.poolForm.KeyDownChild -= new KeyEventHandler(this.OnKeyDown);
            this.poolForm.KeyUpChild -= new KeyEventHandler(this.OnKeyUp);
            this.poolForm.KeyPressChild -= new KeyPressEventHandler(this.OnKeyPress);

            // The edit form is optional here, as in every other member that touches it.
            if (this.editBuchungsForm != null)
            {
                this.editBuchungsForm.OnPushStatusText -= new Delegates.PushStatusTextEventHandler(this.OnPushStatusText);
                this.editBuchungsForm.OnPopStatusText -= new Delegates.PopStatusTextEventHandler(this.OnPopStatusText);
                this.editBuchungsForm.KeyDownChild -= new KeyEventHandler(this.OnKeyDown);
                this.editBuchungsForm.KeyUpChild -= new KeyEventHandler(this.OnKeyUp);
                this.editBuchungsForm.KeyPressChild -= new KeyPressEventHandler(this.OnKeyPress);
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no edit form this does nothing, so focus stays where it was.
        /// </summary>
        public override void SetStartFocus()
        {
            // Focus auf Editform wenn vorhanden
            if (this.editBuchungsForm != null)
            {
                this.editBuchungsForm.Focus();
                this.editBuchungsForm.SetStartFocus();
            }
        }

        public override bool CanClose()
        {
            // Asks the children in the order submenu, edit form, pool, receipt. The first child
            // that refuses stops the chain, so the later ones are not asked. A missing edit form
            // counts as agreeing.
            if (this.subMenuForm.CanClose())
            {
                if ((this.editBuchungsForm == null) || this.editBuchungsForm.CanClose())
                {
                    if (this.poolForm.CanClose())
                    {
                        if (this.belegForm.CanClose())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Switches the workspace to main menu cMenuNr and submenu cSubMenuNr. The steps are:
        /// restore the normal pool if the prescan pool is active, let the old edit form veto, check
        /// rights, then rebuild. Any early return leaves CurrentContentID and CurrentSubContentID
        /// unchanged.
        /// </summary>
        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            // Selecting the view that is already shown is a no-op; in that case the edit form is
            // not recreated and the rights are not checked again.
            if ((this.CurrentContentID == cMenuNr) && (this.CurrentSubContentID == cSubMenuNr))
            {
                return;
            }

            // Leaving any view while the prescan pool is current puts the saved pool back, both
            // globally and in the pool list.
            if (AppContext.Context.CurrentPool == AppContext.Context.CurrentPreScanPool && m_oldCurrentPool != null)
            {
                AppContext.Context.CurrentPool = m_oldCurrentPool;
                poolForm.OpenPool = m_oldCurrentPool;
            }

            // An edit form with unsaved or invalid input can refuse to close, which cancels the
            // whole switch.
            if ((this.editBuchungsForm != null) && !this.editBuchungsForm.CanClose())
            {
                return;
            }

            // Each menu/submenu pair is checked against its own right of the current Bearbeiter.
            // The first failing check shows a message and stops. Menu 2 has no rights check at
            // all.
            if ((cMenuNr == 0) && (cSubMenuNr == 0) && !AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_RAK"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 0) && (cSubMenuNr == 1) && !AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_GAK"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 0) && (cSubMenuNr == 2) && !AppContext.Context.CurrentBearbeiter.RightImportFaktura)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_IMPORT_FAKTURA"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 1) && (cSubMenuNr == 0) && !AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_RVL"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 1) && (cSubMenuNr == 1) && !AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_GVL"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 1) && (cSubMenuNr == 2) && !AppContext.Context.CurrentBearbeiter.RightImportFaktura)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_IMPORT_FAKTURA"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The cash book needs both the right and an open pool that has a cash account; the
            // right is checked first.
            if ((cMenuNr == 3) && !AppContext.Context.CurrentBearbeiter.RightKassenbuch)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_KASSE"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Without an open pool there is no cash account either.
            if ((cMenuNr == 3) && (AppContext.Context.CurrentPool == null || AppContext.Context.CurrentPool.KasseKonto == null))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_KASSE_FOR_NON_KASSEPOOL"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 3) && (cSubMenuNr == 1) && !AppContext.Context.CurrentBearbeiter.RightImportFaktura)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_IMPORT_FAKTURA"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Submenus 0 and 2 of the bank menu share the general bank right; submenus 1 and 3
            // have rights of their own.
            if ((cMenuNr == 4) && ((cSubMenuNr == 0) || (cSubMenuNr == 2)))
            {
                if (!AppContext.Context.CurrentBearbeiter.RightBank)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_BANK"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if ((cMenuNr == 4) && (cSubMenuNr == 1) && !AppContext.Context.CurrentBearbeiter.RightScanKontoauszug)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SCAN_KONTOAUSZUG"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if ((cMenuNr == 4) && (cSubMenuNr == 3) && !AppContext.Context.CurrentBearbeiter.RightImportBank)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_IMPORT_BANK"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The import menu is refused in a pool that has a cash account, the reverse of the
            // cash-book rule above.
            if (cMenuNr == 5 && AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.KasseKonto != null)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ONLY_KASSE_FOR_KASSENPOOL"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (cMenuNr == 5 && !AppContext.Context.CurrentBearbeiter.RightImportFaktura)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_IMPORT_FAKTURA"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            using (new WaitCursor())
            {
                // The curtain needs an owner, so it is only shown once this form is placed inside
                // a parent.
                if (this.TopLevelControl != null)
                {
                    this.m_curtainForm.Show(this);
                }

                // The old edit form leaves the layout, closes, is unhooked and leaves
                // m_hChildForms before its replacement is created. Otherwise two edit forms would
                // compete for cell 0,1 and for the parent's events.
                ContentForm hOldEditForm = this.editBuchungsForm;
                if (hOldEditForm != null)
                {
                    this.tableLayoutPanel.Controls.Remove(hOldEditForm);
                    hOldEditForm.Close();
                    hOldEditForm.OnPushStatusText -= new Delegates.PushStatusTextEventHandler(this.OnPushStatusText);
                    hOldEditForm.OnPopStatusText -= new Delegates.PopStatusTextEventHandler(this.OnPopStatusText);
                    hOldEditForm.KeyDownChild -= new KeyEventHandler(this.OnKeyDown);
                    hOldEditForm.KeyUpChild -= new KeyEventHandler(this.OnKeyUp);
                    hOldEditForm.KeyPressChild -= new KeyPressEventHandler(this.OnKeyPress);

                    this.m_hChildForms.Remove(hOldEditForm);
                }

                // These settings go back to their defaults on every switch, so only the bank view
                // with prescan turns them on. Removing the prescan delegate is harmless when it
                // was never added.
                this.belegForm.Editable = true;
                this.belegForm.ShowPreScanList = false;
                this.belegForm.ShowPreview = false;
                this.poolForm.OnSaveStayAtEntry = false;
                this.poolForm.AllowPreScanReturn = false;
                this.poolForm.AllowMultiSelect = false; 
                this.poolForm.PreScanClickDelegate -= new EventHandler(this.belegForm.ReturnPreScanDoc);


                // Both import lists are cleared whenever the view changes.
                AppContext.Context.FakturaImportBuchungen = null;
                AppContext.Context.BankImportBuchungen = null;

                switch (cMenuNr)
                {
                    case 0:                         // Rechnungen an Kunden
                        switch (cSubMenuNr)
                        {
                            case 0:
                                editBuchungsForm = new EditRAKBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Filter = BuchungsType.RechnungAnKunde;
                                break;
                            case 1:
                                editBuchungsForm = new EditGAKBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Filter = BuchungsType.GutschriftAnKunde;
                                break;
                        }

                        // The submenu buttons are rebuilt only when the main menu changes.
                        // Switching between submenus of the same menu keeps the buttons and only
                        // moves the selection in SelectMenu.
                        if (this.CurrentContentID != cMenuNr)
                        {
                            this.subMenuForm.Clear();

                            this.subMenuForm.AddMenu(0, Global.RES("IDS_MENU_BILL_FOR_CUSTOMER"), Global.RES("IDS_MENU_BILL_FOR_CUSTOMER_TOOLTIP"));
                            this.subMenuForm.AddMenu(1, Global.RES("IDS_MENU_CREDIT_FOR_CUSTOMER"), Global.RES("IDS_MENU_CREDIT_FOR_CUSTOMER_TOOLTIP"));
                        }
                        break;
                    case 1:                         // Rechnungen von Lieferanten
                        switch (cSubMenuNr)
                        {
                            case 0:
                                editBuchungsForm = new EditRVLBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Filter = BuchungsType.RechnungVonLieferant;
                                break;
                            case 1:
                                editBuchungsForm = new EditGVLBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Filter = BuchungsType.GutschriftVonLieferant;
                                break;
                        }

                        if (this.CurrentContentID != cMenuNr)
                        {
                            this.subMenuForm.Clear();

                            this.subMenuForm.AddMenu(0, Global.RES("IDS_MENU_BILL_FROM_DELIVERER"), Global.RES("IDS_MENU_BILL_FROM_DELIVERER_TOOLTIP"));
                            this.subMenuForm.AddMenu(1, Global.RES("IDS_MENU_CREDIT_FROM_DELIVERER"), Global.RES("IDS_MENU_CREDIT_FROM_DELIVERER_TOOLTIP"));
                        }
                        break;
                    case 2:                         // Sonstige
                        switch (cSubMenuNr)
                        {
                            case 0:
                                editBuchungsForm = new EditSonstigeBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = true;
                                poolForm.Filter = BuchungsType.Sonstige;
                                break;
                            case 1:
                                editBuchungsForm = new StapelscanForm();
                                poolForm.ShowNew = false;
                                poolForm.AllowMove = true;
                                poolForm.Filter = BuchungsType.Sonstige;
                                break;
                            case 2:
                                // Which form submenu 2 opens depends on the EA interim account.
                                // With that account, button 2 opens the EA form and button 3 opens
                                // full entry. Without it, full entry is offered as button 2, and
                                // this else branch opens EditVollBuchungForm for it.
                                if (AppContext.Context.DBContext.GetEAInterimsKonto() != -1)
                                {
                                    editBuchungsForm = new EditEABuchungForm();
                                    poolForm.Filter = BuchungsType.EinnahmeAusgabe;
                                }
                                else
                                {
                                    editBuchungsForm = new EditVollBuchungForm();
                                    poolForm.Filter = BuchungsType.Vollerfassung;
                                }
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                break;
                            case 3:
                                editBuchungsForm = new EditVollBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Filter = BuchungsType.Vollerfassung;
                                break;
                        }

                        if (this.CurrentContentID != cMenuNr)
                        {
                            this.subMenuForm.Clear();

                            this.subMenuForm.AddMenu(0, Global.RES("IDS_MENU_OTHERS"), Global.RES("IDS_MENU_OTHERS_TOOLTIP"));
                            this.subMenuForm.AddMenu(1, Global.RES("IDS_MENU_STAPELSCAN"), Global.RES("IDS_MENU_STAPELSCAN_TOOLTIP"));
                            // The same account test as in case 2 decides the numbering of the
                            // buttons, so button numbers and cases stay in step.
                            if (AppContext.Context.DBContext.GetEAInterimsKonto() != -1)
                            {
                                this.subMenuForm.AddMenu(2, Global.RES("IDS_MENU_EA"), Global.RES("IDS_MENU_EA_TOOLTIP"));
                                if (AppContext.Context.DBContext.AllowVollerfassung())
                                {
                                    this.subMenuForm.AddMenu(3, Global.RES("IDS_MENU_VOLLERFASSUNG"), Global.RES("IDS_MENU_VOLLERFASSUNG_TOOLTIP"));
                                }
                            }
                            else
                            {
                                if (AppContext.Context.DBContext.AllowVollerfassung())
                                {
                                    this.subMenuForm.AddMenu(2, Global.RES("IDS_MENU_VOLLERFASSUNG"), Global.RES("IDS_MENU_VOLLERFASSUNG_TOOLTIP"));
                                }
                            }
                        }
                        break;
                    case 3:                         // Kasse
                        switch (cSubMenuNr)
                        {
                            case 0:
                                editBuchungsForm = new EditKasseBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                // The cash views show only bookings of the current cash account;
                                // OnCurrentFinanzkontoChanged follows later changes of that
                                // account.
                                poolForm.Finanzkonto = AppContext.Context.CurrentKasseKonto;
                                poolForm.Filter = BuchungsType.Kassenbuch;
                                break;
                            case 1:
                                editBuchungsForm = new ImportFakturaForm();
                                ((EditBuchungForm)editBuchungsForm).SetHeaderTextRight(Global.RES("IDS_MENU_IMPORT_CASH"));
                                poolForm.ShowNew = false;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = AppContext.Context.CurrentKasseKonto;
                                poolForm.Filter = BuchungsType.ImportFakturaPreview;
                                break;
                        }

                        if (this.CurrentContentID != cMenuNr)
                        {
                            this.subMenuForm.Clear();

                            this.subMenuForm.AddMenu(0, Global.RES("IDS_MENU_CASH"), Global.RES("IDS_MENU_CASH_TOOLTIP"));
                            this.subMenuForm.AddMenu(1, Global.RES("IDS_MENU_IMPORT_CASH"), Global.RES("IDS_MENU_IMPORT_CASH_TOOLTIP"));
                        }
                        break;
                    case 4:                         // Bank
                        switch (cSubMenuNr)
                        {
                            case 0:
                                editBuchungsForm = new EditBankBuchungForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = AppContext.Context.CurrentBankKonto;
                                poolForm.Filter = BuchungsType.Bank;
                                // With prescan enabled, the bank view takes over prescanned
                                // documents. The receipt form lists them, and the pool can hand
                                // one back through belegForm.ReturnPreScanDoc. Whether saving
                                // stays on the entry follows the user's jump-to-next option.
                                if (AppContext.Context.CurrentBearbeiter.EnablePreScan)
                                {
                                    this.poolForm.OnSaveStayAtEntry = !AppContext.Context.CurrentBearbeiter.JumpToNextEntryOnSaveBank;
                                    this.belegForm.ShowPreScanList = true;
                                    this.poolForm.AllowPreScanReturn = true;
                                    this.poolForm.PreScanClickDelegate += new EventHandler(this.belegForm.ReturnPreScanDoc);
                                }
                                break;
                            case 1:
                                editBuchungsForm = new ScanKontoauszugForm();
                                poolForm.ShowNew = true;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = AppContext.Context.CurrentBankKonto;
                                poolForm.Filter = BuchungsType.Kontoauszug;

                                // In the statement-scan view the receipt form is read-only.
                                this.belegForm.Editable = false;
                                break;
                            case 2:
                            case 3:
                                // Submenus 2 and 3 share a case. Only submenu 2 with prescan
                                // enabled opens the prescan view; submenu 3, and submenu 2 without
                                // prescan, open the bank import. Button 2 is offered only when
                                // prescan is enabled.
                                if (AppContext.Context.CurrentBearbeiter.EnablePreScan && cSubMenuNr == 2)
                                {
                                    // Swaps the global current pool to the prescan pool and keeps
                                    // the old one, which the top of SetContent and OnFormClosing
                                    // restore.
                                    m_oldCurrentPool = AppContext.Context.CurrentPool;
                                    AppContext.Context.CurrentPool = AppContext.Context.CurrentPreScanPool;
                                    editBuchungsForm = new EditPreScanBuchungForm();
                                    poolForm.OpenPool = AppContext.Context.CurrentPool;
                                    poolForm.ShowNew = true;
                                    poolForm.AllowMove = true;
                                    poolForm.Filter = BuchungsType.Vorabscan;
                                }
                                else
                                {
                                    editBuchungsForm = new ImportBankForm();
                                    poolForm.ShowNew = false;
                                    poolForm.AllowMove = false;
                                    poolForm.Finanzkonto = AppContext.Context.CurrentBankKonto;
                                    poolForm.Filter = BuchungsType.ImportBankPreview;
                                }
                                break;
                        }

                        if (this.CurrentContentID != cMenuNr)
                        {
                            this.subMenuForm.Clear();

                            this.subMenuForm.AddMenu(0, Global.RES("IDS_MENU_BANK"), Global.RES("IDS_MENU_BANK_TOOLTIP"));
                            this.subMenuForm.AddMenu(1, Global.RES("IDS_MENU_SCAN_KONTOAUSZUG"), Global.RES("IDS_MENU_SCAN_KONTOAUSZUG_TOOLTIP"));
                            if (AppContext.Context.CurrentBearbeiter.EnablePreScan)
                            {
                                this.subMenuForm.AddMenu(2, Global.RES("IDS_MENU_PRESCAN"), Global.RES("IDS_MENU_PRESCAN_TOOLTIP"));
                            }
                            this.subMenuForm.AddMenu(3, Global.RES("IDS_MENU_BANK_IMPORT"), Global.RES("IDS_MENU_BANK_IMPORT_TOOLTIP"));
                        }
                        break;
                    case 5:                         // Faktura- und Dokumentimport
                        // If no pool is open and none can be opened automatically, the submenu
                        // becomes 99. That matches no case, so no import form is built and 99 is
                        // stored as the current submenu. The drag-and-drop import (4) needs no
                        // pool and is exempt.
                        if (cSubMenuNr != 4 && AppContext.Context.CurrentPool == null && !AppContext.Context.OpenPoolIfOnlyOne(cMenuNr))
                        {
                            cSubMenuNr = 99;
                        }
                        switch (cSubMenuNr)
                        {
                            case 0:
                                editBuchungsForm = new ImportFakturaForm();
                                ((EditBuchungForm)editBuchungsForm).SetHeaderTextRight(Global.RES("IDS_MENU_FAKTURA"));
                                poolForm.ShowNew = false;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = -1;
                                poolForm.Filter = BuchungsType.ImportFakturaPreview;
                                break;
                            case 1:
                                editBuchungsForm = new ImportDocumentForm();
                                ((EditBuchungForm)editBuchungsForm).SetHeaderTextRight(Global.RES("IDS_MENU_DOC_IMPORT"));
                                poolForm.ShowNew = false;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = -1;
                                poolForm.Filter = BuchungsType.ImportFakturaPreview;
                                break;
                            case 2:
                                editBuchungsForm = new ImportAutomaticForm();
                                ((EditBuchungForm)editBuchungsForm).SetHeaderTextRight(Global.RES("IDS_MENU_AUTOMATIC_IMPORT"));
                                poolForm.ShowNew = false;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = -1;
                                poolForm.Filter = BuchungsType.ImportFakturaPreview;
                                break;
                            case 3:
                                editBuchungsForm = new ImportMailAppForm();
                                ((EditBuchungForm)editBuchungsForm).SetHeaderTextRight(Global.RES("IDS_MENU_MAIL_APP_IMPORT"));
                                poolForm.ShowNew = false;
                                poolForm.AllowMove = false;
                                poolForm.Finanzkonto = -1;
                                poolForm.Filter = BuchungsType.ImportFakturaPreview;
                                break;
                            case 4:
                                // The drag-and-drop import has no edit form and hides the pool
                                // list; the import itself runs at the end of SetContent.
                                editBuchungsForm = null;
                                this.poolForm.Visible = false;
                                break;
                        }

                        if (this.CurrentContentID != cMenuNr)
                        {
                            this.subMenuForm.Clear();

                            // Buttons 0 to 3 need an open pool, and 1 to 3 also need
                            // ImportModeTEXT. Button 4 depends only on ImportModeTEXT.
                            if (AppContext.Context.CurrentPool != null)
                            {
                                this.subMenuForm.AddMenu(0, Global.RES("IDS_MENU_FAKTURA"), Global.RES("IDS_MENU_FAKTURA_TOOLTIP"));

                                if (AppContext.ImportModeTEXT)
                                {
                                    this.subMenuForm.AddMenu(1, Global.RES("IDS_MENU_DOC_IMPORT"), Global.RES("IDS_MENU_DOC_IMPORT_TOOLTIP"));
                                    this.subMenuForm.AddMenu(2, Global.RES("IDS_MENU_AUTOMATIC_IMPORT"), Global.RES("IDS_MENU_AUTOMATIK_IMPORT_TOOLTIP"));
                                    this.subMenuForm.AddMenu(3, Global.RES("IDS_MENU_MAIL_APP_IMPORT"), Global.RES("IDS_MENU_MAIL_APP_IMPORT_TOOLTIP"));
                                }
                            }
                            if (AppContext.ImportModeTEXT)
                            {
                                this.subMenuForm.AddMenu(4, Global.RES("IDS_MENU_D_AND_D_IMPORT"), Global.RES("IDS_MENU_D_AND_D_IMPORT_TOOLTIP"));
                            }
                        }
                        break;
                }

                this.tableLayoutPanel.SuspendLayout();

                if (this.editBuchungsForm != null)
                {
                    // As with the receipt form, the zero size and Dock Fill leave the size to the
                    // table cell.
                    this.editBuchungsForm.Size = new System.Drawing.Size(0, 0);
                    this.editBuchungsForm.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
                    this.editBuchungsForm.Name = "buchung";
                    this.editBuchungsForm.Dock = System.Windows.Forms.DockStyle.Fill;

                    this.editBuchungsForm.TopLevel = false;
                    this.editBuchungsForm.TabIndex = 1;
                    this.editBuchungsForm.OnPushStatusText += new Delegates.PushStatusTextEventHandler(this.OnPushStatusText);
                    this.editBuchungsForm.OnPopStatusText += new Delegates.PopStatusTextEventHandler(this.OnPopStatusText);
                    this.editBuchungsForm.KeyDownChild += new KeyEventHandler(this.OnKeyDown);
                    this.editBuchungsForm.KeyUpChild += new KeyEventHandler(this.OnKeyUp);
                    this.editBuchungsForm.KeyPressChild += new KeyPressEventHandler(this.OnKeyPress);

                    // Column 0, row 1 is the cell the constructor left free between the submenu
                    // and the pool list.
                    this.tableLayoutPanel.Controls.Add(this.editBuchungsForm, 0, 1);
                }


                // Marks the button for the chosen submenu, whether or not the buttons were just
                // rebuilt.
                this.subMenuForm.SelectMenu(cSubMenuNr);

                this.tableLayoutPanel.ResumeLayout();

                // These are the values the early-return check at the top compares against on the
                // next call.
                this.CurrentContentID = cMenuNr;
                this.CurrentSubContentID = cSubMenuNr;

                // The cash book is never stored as the last menu. For menus 0 and 1 the stored
                // submenu is always 0, so for example leaving on the credit note for customers
                // (0,1) stores 0,0. Every other switch stores the actual pair and saves the
                // Bearbeiter at once.
                if (cMenuNr != 3)
                {
                    AppContext.Context.CurrentBearbeiter.LastMenuID = cMenuNr;

                    if ((cMenuNr == 0) || (cMenuNr == 1))
                    {
                        AppContext.Context.CurrentBearbeiter.LastSubMenuID = 0;
                    }
                    else
                    {
                        AppContext.Context.CurrentBearbeiter.LastSubMenuID = cSubMenuNr;
                    }
                    AppContext.Context.SaveCurrentBearbeiter();
                }

                if (this.editBuchungsForm != null)
                {
                    // The new edit form joins m_hChildForms only after the layout is complete,
                    // right before ShowChildForms shows the children.
                    this.m_hChildForms.Add(this.editBuchungsForm);
                }

                this.ShowChildForms();

                this.m_curtainForm.Hide();

                this.subMenuForm.Focus();

                // The drag-and-drop import starts only after the view is shown and the curtain is
                // gone. The wait cursor is dropped during the call and taken up again afterwards.
                if (cMenuNr == 5 && cSubMenuNr == 4)
                {
                    WaitCursor.ResetWaitCursor();
                    AppContext.Context.ImportDDToolDokumente(false);
                    WaitCursor.ReUseWaitCursor();
                }
            }
        }

        /// <summary>
        /// Passes the key event on after the base class: receipt form, submenu, pool list, then the
        /// edit form if one is present. The same order holds for key up and key press.
        /// </summary>
        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            base.OnKeyDownParent(sender, e);
            this.belegForm.OnKeyDownParent(sender, e);

            this.subMenuForm.OnKeyDownParent(sender, e);

            this.poolForm.OnKeyDownParent(sender, e);
            if (this.editBuchungsForm != null)
            {
                this.editBuchungsForm.OnKeyDownParent(sender, e);
            }
        }

        public override void OnKeyUpParent(object sender, KeyEventArgs e)
        {
            base.OnKeyUpParent(sender, e);
            this.belegForm.OnKeyUpParent(sender, e);
            this.subMenuForm.OnKeyUpParent(sender, e);
            this.poolForm.OnKeyUpParent(sender, e);
            if (this.editBuchungsForm != null)
            {
                this.editBuchungsForm.OnKeyUpParent(sender, e);
            }
        }

        public override void OnKeyPressParent(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPressParent(sender, e);
            this.belegForm.OnKeyPressParent(sender, e);
            this.subMenuForm.OnKeyPressParent(sender, e);
            this.poolForm.OnKeyPressParent(sender, e);
            if (this.editBuchungsForm != null)
            {
                this.editBuchungsForm.OnKeyPressParent(sender, e);
            }
        }

        /// <summary>
        /// Only the receipt form gets location changes; the other children are not told.
        /// </summary>
        public override void OnLocationChangedParent(Object sender, System.EventArgs e)
        {
            base.OnLocationChangedParent(sender, e);
            this.belegForm.OnLocationChangedParent(sender, e);
        }

        /// <summary>
        /// Focus changes of the parent are passed on only to the receipt form, like location
        /// changes.
        /// </summary>
        public override void OnGotFocusParent(Object sender, System.EventArgs e)
        {
            base.OnGotFocusParent(sender, e);
            this.belegForm.OnGotFocusParent(sender, e);
        }

        public override void OnLostFocusParent(Object sender, System.EventArgs e)
        {
            base.OnLostFocusParent(sender, e);
            this.belegForm.OnLostFocusParent(sender, e);
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Status texts pushed by any child end up on this form's status stack, and each pop
        /// removes the latest one.
        /// </summary>
        protected void OnPushStatusText(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e)
        {
            this.PushStatusText(e.Value);
        }

        protected void OnPopStatusText(object sender, System.EventArgs e)
        {
            this.PopStatusText();
        }

        /// <summary>
        /// Switches submenu within the current main menu and then focuses the edit form. The focus
        /// step runs even when SetContent returned early, for example on a rights refusal, and then
        /// it reaches the unchanged edit form.
        /// </summary>
        protected void OnSubMenuButtonClick(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
        {
            this.SetContent(this.CurrentContentID, (byte)e.Value);

            if (this.editBuchungsForm != null)
            {
                // Focus auf Editform wenn vorhanden
                this.editBuchungsForm.SetStartFocus();
            }

            // Buchungen aus Loadingpool werden geupdated
            if (AppContext.Context.OpenBuchungen != null && AppContext.Context.OpenBuchungen.Count > 0)
            {
                // The last entry of the open bookings becomes the current booking.
                AppContext.Context.CurrentBuchung = AppContext.Context.OpenBuchungen.Last.Value;
            }
        }

        /// <summary>
        /// Keeps the pool list on the account chosen globally. The cash view follows the cash
        /// account, while the listed import and bank views follow the bank account. The bank import
        /// preview is recognised by its filter instead of the submenu number, because submenu 2
        /// without prescan also opens it. Other views keep their account.
        /// </summary>
        protected void OnCurrentFinanzkontoChanged(object sender, System.EventArgs e)
        {
            if (this.CurrentContentID == (byte)MainMenuItems.KASSE && this.CurrentSubContentID == 0)
            {
                this.poolForm.Finanzkonto = AppContext.Context.CurrentKasseKonto;
            }
            else if ((this.CurrentContentID == (byte)MainMenuItems.KASSE && this.CurrentSubContentID == 1) ||
                (this.CurrentContentID == (byte)MainMenuItems.BANK && this.CurrentSubContentID == 0) ||
                (this.CurrentContentID == (byte)MainMenuItems.BANK && this.poolForm.Filter == BuchungsType.ImportBankPreview))
            {
                this.poolForm.Finanzkonto = AppContext.Context.CurrentBankKonto;
            }
        }


        /// <summary>
        /// An application exit skips all checks. Otherwise a refusal from any child cancels the
        /// close, and a close that goes ahead first restores the pool that was replaced by the
        /// prescan pool.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }

            if (this.CanClose())
            {
                if (AppContext.Context.CurrentPool == AppContext.Context.CurrentPreScanPool && m_oldCurrentPool != null)
                {
                    AppContext.Context.CurrentPool = m_oldCurrentPool;
                }
                // Each child is closed explicitly, in the same order CanClose asked them.
                this.subMenuForm.Close();
                if (this.editBuchungsForm != null)
                {
                    this.editBuchungsForm.Close();
                }
                this.poolForm.Close();
                this.belegForm.Close();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void OnMouseDownSeperator(object sender, MouseEventArgs e)
        {
            // e.X is relative to the label, so the press point inside the label is the reference
            // for later moves; the darker color marks the drag.
            iStartX = e.X;
            bMovingSeperator = true;
            labelSeperator.BackColor = Color.FromArgb(64, 64, 64);
        }

        private void OnMouseMoveSeperator(object sender, MouseEventArgs e)
        {
            // Because the label moves with the mouse, Location.X + e.X - iStartX is the label's
            // new left edge. Take font width 6 and Width 1000: a target of 500 is raised to 557,
            // 700 is taken as is, and 950 (not below 900) snaps to 995, the collapsed position.
            if (bMovingSeperator)
            {
                if ((labelSeperator.Location.X + e.X - iStartX) < 557 * this.CurrentAutoScaleDimensions.Width / 6)
                {
                    labelSeperator.Location = new Point((int)(557 * this.CurrentAutoScaleDimensions.Width / 6), 30);
                }
                else if ((labelSeperator.Location.X + e.X - iStartX) < this.Width - 100)
                {
                    labelSeperator.Location = new Point(labelSeperator.Location.X + e.X - iStartX, 30);
                }
                else
                {
                    labelSeperator.Location = new Point(this.Width - 5, 30);
                }
            }
        }

        /// <summary>
        /// The column width is only applied on release, so the table is not re-laid out on every
        /// move. Releasing at Width - 5 hides the receipt form. The position is saved as the option
        /// the constructor reads back.
        /// </summary>
        private void OnMouseUpSeperator(object sender, MouseEventArgs e)
        {
            this.bMovingSeperator = false;
            this.belegForm.Visible = !(labelSeperator.Location == new Point(this.Width - 5, 30));
            this.tableLayoutPanel.ColumnStyles[0].Width = labelSeperator.Location.X;
            labelSeperator.BackColor = Color.Transparent;
            AppContext.Context.CurrentBearbeiter.OptionBuchungsSeperatorX = labelSeperator.Location.X;
            AppContext.Context.SaveCurrentBearbeiter();
        }

        /// <summary>
        /// After the first display the keyboard focus starts in the submenu.
        /// </summary>
        private void OnShown(object sender, System.EventArgs e)
        {
            this.subMenuForm.Focus();
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            // SizeChanged is wired in InitializeComponent before the constructor creates the
            // label, so the label can still be null here.
            if (this.labelSeperator != null)
            {
                this.labelSeperator.Size = new Size(5, Height - 30);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new Lanravan.UI.Controls.FlickerFreeTableLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 557F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 265F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(646, 534);
            this.tableLayoutPanel.TabIndex = 0;
            //
            // BuchungsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 534);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "BuchungsForm";
            this.Text = "BuchungsForm";
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.Shown += new EventHandler(this.OnShown);

            this.SizeChanged += new EventHandler(this.OnSizeChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
