/*
 * Hosts the extras area, with a sub-menu in the top row of a table layout and one embedded content
 * form in the row below. Menu clicks first pass rights checks. Five keys open modal dialogs, and
 * any other key goes to SetContent, which tears down the current content form and builds the new
 * one. Status-text and key events from both child forms are subscribed to this form's handlers,
 * and they must be unsubscribed whenever a child is replaced or this form is disposed. Key events
 * from the parent are forwarded to base, sub-menu and content in that order.
 */
namespace Lanvitra.Basis.UI.Extras
{
    using System;
    using AppContext = Lanvitra.Basis.AppContext;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Delegates;
    using EventArgs;
    using UI.Dialogs;
    using Util;
    using Lanravan.UI;

    public class ExtrasForm : ContentForm
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so Dispose, CanClose and the key
        /// handlers use it without a null check.
        /// </summary>
        protected SubMenuForm subMenuForm;
        /// <summary>
        /// Null until the first SetContent call; after that it holds the embedded form currently
        /// shown in row 1 of the table.
        /// </summary>
        protected ContentForm contentForm;
        /// <summary>
        /// Overlay that SetContent shows while content is being swapped and hides again at its end.
        /// </summary>
        protected CurtainForm m_curtainForm;

        private System.ComponentModel.IContainer components = null;
        private global::Lanravan.UI.Controls.FlickerFreeTableLayout tableLayoutPanel;

        #region "Constructors"

        public ExtrasForm()
        {
            // The wait cursor covers the whole build. Layout is suspended on both the form and the
            // table, so adding the sub-menu leads to one layout pass at the ResumeLayout calls
            // below.
            using (new WaitCursor())
            {
                InitializeComponent();
                SuspendLayout();
                tableLayoutPanel.SuspendLayout();
                // TopLevel false lets a Form be placed as a child control inside a table cell.
                subMenuForm = new SubMenuForm()
                                  {Margin = new Padding(0), Name = "submenu", Dock = DockStyle.Fill, TopLevel = false};

                // Routes the child's status and key events to this form's handlers; Dispose
                // removes these same six subscriptions.
                subMenuForm.OnSubMenuButtonClick += this.OnSubMenuButtonClick;
                subMenuForm.OnPushStatusText += this.OnPushStatusText;
                subMenuForm.OnPopStatusText += this.OnPopStatusText;
                subMenuForm.KeyDownChild += this.OnKeyDown;
                subMenuForm.KeyUpChild += this.OnKeyUp;
                subMenuForm.KeyPressChild += this.OnKeyPress;
                // Entries 0 to 6 and 9 are always added, while 7 and 8 depend on the checks below,
                // so the ids can have gaps.
                subMenuForm.AddMenu(0, Global.RES("IDS_MENU_OPTIONS"), Global.RES("IDS_MENU_OPTIONS_TOOLTIP"));
                subMenuForm.AddMenu(1, Global.RES("IDS_MENU_USERS"), Global.RES("IDS_MENU_USERS_TOOLTIP"));
                subMenuForm.AddMenu(2, Global.RES("IDS_MENU_MANAGE_PERSKONTO"),
                                    Global.RES("IDS_MENU_MANAGE_PERSKONTO_TOOLTIP"));
                subMenuForm.AddMenu(3, Global.RES("IDS_MENU_EDIT_KSKT"), Global.RES("IDS_MENU_EDIT_KSKT_TOOLTIP"));
                subMenuForm.AddMenu(4, Global.RES("IDS_MENU_EDIT_TEMPLATES"),
                                    Global.RES("IDS_MENU_EDIT_TEMPLATES_TOOLTIP"));
                subMenuForm.AddMenu(5, Global.RES("IDS_MENU_DTA_ARCHIV"), Global.RES("IDS_MENU_DTA_ARCHIV_TOOLTIP"));
                subMenuForm.AddMenu(6, Global.RES("IDS_MENU_SEPA_ARCHIV"), Global.RES("IDS_MENU_SEPA_ARCHIV_TOOLTIP"));

                // The OCR settings entry appears only when UtilCol.TOCRAvailable() returns true.
                if (UtilCol.TOCRAvailable())
                {
                    subMenuForm.AddMenu(7, Global.RES("IDS_MENU_OCR_SETTINGS"));
                }

                // Administration is listed only for a user whose IsDayPasswort flag is set.
                if (AppContext.Context.CurrentBearbeiter.IsDayPasswort)
                    subMenuForm.AddMenu(8, "Administration");

                subMenuForm.AddMenu(9, "Dokumentationen", "Anzeige/Drucken/Ausfüllen von Dokumenten");

                    
                this.tableLayoutPanel.Controls.Add(subMenuForm, 0, 0);

                tableLayoutPanel.ResumeLayout();
                ResumeLayout();
                // The sub-menu joins m_hChildForms, the same list that SetContent adds each new
                // content form to and removes the old one from.
                m_hChildForms.Add(subMenuForm);
                KeyPreview = false;

                m_curtainForm = new CurtainForm();
            }
        }
        #endregion

        /// <summary>
        /// Event subscriptions to both children are removed before disposing, even when disposing
        /// is false. contentForm can still be null here if no content was ever set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            subMenuForm.OnSubMenuButtonClick -= this.OnSubMenuButtonClick;
            subMenuForm.OnPushStatusText -= this.OnPushStatusText;
            subMenuForm.OnPopStatusText -= this.OnPopStatusText;
            subMenuForm.KeyDownChild -= this.OnKeyDown;
            subMenuForm.KeyUpChild -= this.OnKeyUp;
            subMenuForm.KeyPressChild -= this.OnKeyPress;

            if (contentForm != null)
            {
                contentForm.OnPushStatusText -= this.OnPushStatusText;
                contentForm.OnPopStatusText -= this.OnPopStatusText;
                contentForm.KeyDownChild -= this.OnKeyDown;
                contentForm.KeyUpChild -= this.OnKeyUp;
                contentForm.KeyPressChild -= this.OnKeyPress;
            }
     
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region Public / Internal Methods

        /// <summary>
        /// Closing is allowed only if the sub-menu agrees and, when content exists, the content
        /// form agrees too; with no content form, the sub-menu alone decides.
        /// </summary>
        public override bool CanClose()
        {
            return (subMenuForm.CanClose() && (contentForm == null || contentForm.CanClose()));
        }

        #endregion

        #region Event Handlers

        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // On an Application.Exit call, the check and the explicit child closes are skipped.
            // For any other reason, CanClose is asked and the close is cancelled if either child
            // refuses.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                if (CanClose())
                {
                    subMenuForm.Close();
                    if (contentForm != null) contentForm.Close();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        protected void OnPushStatusText(object sender, EventArgs<string> e)
        {
            // Relays the text pushed by a child to this form's own PushStatusText.
            PushStatusText(e.Value);
        }
        protected void OnPopStatusText(object sender, System.EventArgs e)
        {
            PopStatusText();
        }

        protected void OnSubMenuButtonClick(object sender, EventArgs<int> e)
        {
            // Each guarded key shows a rights error and returns before anything opens. For
            // example, KontoVerwaltung is refused only if the user has neither RightCreateKunden
            // nor RightCreateLieferanten; either right suffices.
            if (e.Value == (int)ExtrasKeys.KontoVerwaltung && !(AppContext.Context.CurrentBearbeiter.RightCreateKunden || AppContext.Context.CurrentBearbeiter.RightCreateLieferanten))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_DEBITOR_OR_KREDITOR"), Global.RES("IDS_RIGHTS_ERROR"),
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (e.Value == (int)ExtrasKeys.KSKTVerwaltung && !(AppContext.Context.CurrentBearbeiter.RightCreateKSt))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_KST"), Global.RES("IDS_RIGHTS_ERROR"),
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

           if (e.Value == (int)ExtrasKeys.TemplatesVerwaltung && !(AppContext.Context.CurrentBearbeiter.RightCreateBuchungstexte))
           {
               MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_TEMPLATES"), Global.RES("IDS_RIGHTS_ERROR"),
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
           }

           // The DTA and SEPA archives are both gated by RightCreateBearbeiter.
           if (e.Value == (int)ExtrasKeys.DTAArchiv && !(AppContext.Context.CurrentBearbeiter.RightCreateBearbeiter))
           {
               MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_DTA_ARCHIV"), Global.RES("IDS_RIGHTS_ERROR"),
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
           }

           if (e.Value == (int)ExtrasKeys.SEPAArchiv && !(AppContext.Context.CurrentBearbeiter.RightCreateBearbeiter))
           {
               MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SEPA_ARCHIV"), Global.RES("IDS_RIGHTS_ERROR"),
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
           }

            // These five keys open modal dialogs and leave the embedded content unchanged; every
            // other value is narrowed to byte and handed to SetContent.
            if (e.Value == (int)ExtrasKeys.KontoVerwaltung)
            {
                ManagePersKontoDialog dlg = new ManagePersKontoDialog();
                dlg.ShowDialog();
            }
            else if (e.Value == (int)ExtrasKeys.KSKTVerwaltung)
            {
                EditKSKTDialog dlg = new EditKSKTDialog();
                dlg.ShowDialog();
            }
            else if (e.Value == (int)ExtrasKeys.TemplatesVerwaltung)
            {
                EditTemplatesDialog dlg = new EditTemplatesDialog();
                dlg.ShowDialog();
            }
            else if (e.Value == (int)ExtrasKeys.DTAArchiv)
            {
                  // PayArchivDialog is shared, with false passed for the DTA archive and true for
                  // SEPA.
                  PayArchivDialog pay =new PayArchivDialog(false);
                  pay.ShowDialog();
            }
            else if (e.Value == (int)ExtrasKeys.SEPAArchiv)
            {
                PayArchivDialog pay = new PayArchivDialog(true);
                pay.ShowDialog();
            }
            else SetContent((byte)e.Value);
          
        }

        #endregion


        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            // Stores the main menu id in CurrentContentID, then lets the sub-menu id decide which
            // form is shown.
            CurrentContentID = cMenuNr;
            this.SetContent(cSubMenuNr);
        }

        /// <summary>
        /// Replaces the embedded content form. Returns unchanged when the id is already shown or
        /// the current content refuses to close. The old form is removed from the table, closed and
        /// unsubscribed before the new one is created, so its events no longer reach this form.
        /// </summary>
        public void SetContent(byte cMenuNr)
        {
            if (CurrentSubContentID == cMenuNr)
                return;

            if (contentForm != null && !contentForm.CanClose())
                return;

            // The curtain is shown only when the form sits inside a top-level control; Hide is
            // called at the end either way.
            if (TopLevelControl != null )
                m_curtainForm.Show(this);
            
            tableLayoutPanel.SuspendLayout();
            
            // 1. Form schließen falls geöffnet
            if (contentForm != null)
            {
                // UI-Panel entfernen
                this.tableLayoutPanel.Controls.Remove(contentForm);

                contentForm.Close();

                contentForm.OnPushStatusText -= this.OnPushStatusText;
                contentForm.OnPopStatusText -= this.OnPopStatusText;
                contentForm.KeyDownChild -= this.OnKeyDown;
                contentForm.KeyUpChild -= this.OnKeyUp;
                contentForm.KeyPressChild -= this.OnKeyPress;

                // ContentForm entfernen
                m_hChildForms.Remove(contentForm);
            }

            // 2. Form erzeugen und anzeigen
            CurrentSubContentID = cMenuNr;
            // The id is stored before the form is built, so a repeated call with the same id
            // returns at the top. Five keys create a form here; the keys that open dialogs never
            // reach this switch from OnSubMenuButtonClick.
            switch (cMenuNr)
            {
                case (byte)ExtrasKeys.Optionen:
                    contentForm = new OptionsForm();
                    break;
                case (byte)ExtrasKeys.Bearbeiter:
                    contentForm = new UserManagementForm();
                    break;
                case (byte)ExtrasKeys.OCRSettings:
                    contentForm = new OCRSettingsForm();
                    break;
                case (byte)ExtrasKeys.AdminForm:
                    contentForm = new AdminSettingsForm();
                    break;
                case (byte)ExtrasKeys.Dokumentationen:
                    contentForm = new Lanvitra.Basis.UI.Extras.Dokumentationen.DocumentationForm();
                    break;

            }
            // A zero size together with Dock Fill and TopLevel false lets the table cell, not the
            // form's own designer size, decide its bounds.
            contentForm.Size = new Size(0, 0);
            contentForm.Margin = new Padding(10, 0, 10, 0);
            contentForm.Name = "buchung";
            contentForm.Dock = DockStyle.Fill;
            contentForm.TopLevel = false;
            // These five subscriptions mirror the removals made above and in Dispose.
            contentForm.OnPushStatusText += this.OnPushStatusText;
            contentForm.OnPopStatusText += this.OnPopStatusText;
            contentForm.KeyDownChild += this.OnKeyDown;
            contentForm.KeyUpChild += this.OnKeyUp;
            contentForm.KeyPressChild += this.OnKeyPress;

            // UI-Panel hinzufügen
            this.tableLayoutPanel.Controls.Add(contentForm, 0, 1);
            
            tableLayoutPanel.ResumeLayout();
            // 3. Submenü auswählen
            subMenuForm.SelectMenu(CurrentSubContentID);
            // The new form is added to m_hChildForms before ShowChildForms runs and after the
            // sub-menu selection is updated.
            m_hChildForms.Add(contentForm);

            // 4. Kindformen anzeigen
            ShowChildForms();
            m_curtainForm.Hide();
        }

        #region Keyboard Message Handler

        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            // Key-down goes to base handling first, then to the sub-menu, then to the content form
            // if one is shown; the key-up and key-press handlers below keep the same order.
            base.OnKeyDownParent(sender, e);
            subMenuForm.OnKeyDownParent(sender, e);
            if (contentForm != null) contentForm.OnKeyDownParent(sender, e);
        }

        public override void OnKeyUpParent(object sender, KeyEventArgs e)
        {
            base.OnKeyUpParent(sender, e);
            subMenuForm.OnKeyUpParent(sender, e);
            if (contentForm != null) contentForm.OnKeyUpParent(sender, e);
        }

        public override void OnKeyPressParent(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPressParent(sender, e);
            subMenuForm.OnKeyPressParent(sender, e);
            if (contentForm != null) contentForm.OnKeyPressParent(sender, e);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Row 0 has a fixed height of 29 for the sub-menu and row 1 takes the rest for content,
        /// matching the row indexes 0 and 1 used in the constructor and in SetContent. FormClosing
        /// is wired to OnFormClosing here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new global::Lanravan.UI.Controls.FlickerFreeTableLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(743, 439);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // ExtrasForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(743, 439);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ExtrasForm";
            this.Text = "ExtrasForm";
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
