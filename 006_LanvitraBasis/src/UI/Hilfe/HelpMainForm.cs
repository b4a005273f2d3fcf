/*
 * Hosts a help area built from a submenu strip in the top row of a two-row table and one swappable
 * content form in the bottom row. Submenu clicks go through OnSubMenuButtonClick into
 * SetContent(byte). Entries 3, 4 and 5 run an action (bug report, remote maintenance tool, hotline
 * dialog) and leave the layout unchanged; entries 0 and 2 replace the content form. Both child
 * forms feed the same status-text and key handlers on this form and are unhooked before being
 * dropped or disposed. Closing needs CanClose agreement from both children.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Lanravan;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.UI.Extras;
using Lanvitra.Basis.Util;
using Lanvitra.Controls;

namespace Lanvitra.Basis.UI.Hilfe
{
    /// <summary>
    /// Zeigt das Hilfe-Hauptformular an
    /// </summary>
    public class HelpMainForm : ContentForm
    {
        #region Objektattribute ----------------------------

        /// <summary>
        /// Created once in the constructor, then used without a null check by Dispose, CanClose,
        /// the key forwarders and OnFormClosing.
        /// </summary>
        SubMenuForm subMenuForm;
        /// <summary>
        /// Stays null until the first SetContent call reaches the form switch; each later content
        /// change replaces it.
        /// </summary>
        ContentForm contentForm;
        #endregion

        #region Konstruktoren ------------------------------

        public HelpMainForm()
        {
            using (new WaitCursor())
            {
                InitializeComponent();

                // Layout is suspended while the submenu is configured and added, so the panel lays
                // out once when it resumes.
                this.SuspendLayout();
                tableLayoutPanel.SuspendLayout();

                subMenuForm = new SubMenuForm();
                subMenuForm.Margin = new System.Windows.Forms.Padding(0);
                subMenuForm.Name = "submenu";
                subMenuForm.Dock = System.Windows.Forms.DockStyle.Fill;
                // With TopLevel off, the Form can sit inside the table layout as an ordinary child
                // control.
                subMenuForm.TopLevel = false;
                subMenuForm.OnSubMenuButtonClick += OnSubMenuButtonClick;
                subMenuForm.OnPushStatusText += OnPushStatusText;
                subMenuForm.OnPopStatusText += OnPopStatusText;
                subMenuForm.KeyDownChild += OnKeyDown;
                subMenuForm.KeyUpChild += OnKeyUp;
                subMenuForm.KeyPressChild += OnKeyPress;
                // These IDs come back as the EventArgs<int> value of OnSubMenuButtonClick and pick
                // a branch in SetContent(byte); no entry uses ID 1.
                subMenuForm.AddMenu(0, Global.RES("IDS_MENU_HELP"), Global.RES("IDS_MENU_HELP_TOOLTIP"));
                subMenuForm.AddMenu(2, Global.RES("IDS_MENU_VERSION_HISTORY"), Global.RES("IDS_MENU_VERSION_HISTORY_TOOLTIP"));
                subMenuForm.AddMenu(3, Global.RES("IDS_MENU_BUG_REPORT"), Global.RES("IDS_MENU_BUG_REPORT_TOOLTIP"));
                subMenuForm.AddMenu(4, Global.RES("IDS_MENU_FERNWARTUNG"), Global.RES("IDS_MENU_FERNWARTUNG_TOOLTIP"));
                subMenuForm.AddMenu(5, Global.RES("IDS_MENU_HOTLINE"), Global.RES("IDS_MENU_HOTLINE_TOOLTIP"));
                // Column 0, row 0 is the row that InitializeComponent fixes at 29 pixels.
                tableLayoutPanel.Controls.Add(subMenuForm, 0, 0);

                tableLayoutPanel.ResumeLayout();
                this.ResumeLayout();

                // Adds the submenu to the inherited child-form list, which SetContent later joins
                // the content form to.
                m_hChildForms.Add(subMenuForm);
                this.KeyPreview = false;
            }
        }
        #endregion Konstruktoren

        #region Dispose ------------------------------------

        /// <summary>
        /// Detaches every handler wired in the constructor and in SetContent before the base class
        /// disposes, so neither child calls back into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            subMenuForm.OnSubMenuButtonClick -= OnSubMenuButtonClick;
            subMenuForm.OnPushStatusText -= OnPushStatusText;
            subMenuForm.OnPopStatusText -= OnPopStatusText;
            subMenuForm.KeyDownChild -= OnKeyDown;
            subMenuForm.KeyUpChild -= OnKeyUp;
            subMenuForm.KeyPressChild -= OnKeyPress;

            if (contentForm != null)
            {
                contentForm.OnPushStatusText -= OnPushStatusText;
                contentForm.OnPopStatusText -= OnPopStatusText;
                contentForm.KeyDownChild -= OnKeyDown;
                contentForm.KeyUpChild -= OnKeyUp;
                contentForm.KeyPressChild -= OnKeyPress;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Methoden -----------------------------------

        public override bool CanClose()
        {
            // The submenu is asked first and the content form only if the submenu agrees; having
            // no content form counts as closable.
            return subMenuForm.CanClose() && (contentForm == null || contentForm.CanClose());
        }

        #region Events ---------------------------------

        /// <summary>
        /// Forwards in a fixed order: base handling, then the submenu, then the content form if one
        /// exists. The two handlers below do the same.
        /// </summary>
        public override void OnKeyDownParent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDownParent(sender, e);
            subMenuForm.OnKeyDownParent(sender, e);

            if (contentForm != null)
                contentForm.OnKeyDownParent(sender, e);
        }

        public override void OnKeyUpParent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUpParent(sender, e);
            subMenuForm.OnKeyUpParent(sender, e);

            if (contentForm != null)
                contentForm.OnKeyUpParent(sender, e);
        }

        public override void OnKeyPressParent(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPressParent(sender, e);
            subMenuForm.OnKeyPressParent(sender, e);

            if (contentForm != null)
                contentForm.OnKeyPressParent(sender, e);
        }
        #endregion Events

        #region StandardMethoden -----------------------

        /// <summary>
        /// Stores the main menu number, then hands the submenu number to the single-argument
        /// overload.
        /// </summary>
        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            CurrentContentID = cMenuNr;
            this.SetContent(cSubMenuNr);
        }

        public void SetContent(byte cMenuNr)
        {
            // Reselecting the shown entry does nothing. Entries 3 to 5 never set
            // CurrentSubContentID, so they can be triggered again and again.
            if (CurrentSubContentID == cMenuNr)
                return;

            // A content form that refuses to close blocks every entry, including the action
            // entries below.
            if (contentForm != null && !contentForm.CanClose())
                return;

            if (cMenuNr == 3)
            {
                // Removes any screenshot.jpg left in the log folder before the bug report is sent.
                UtilCol.DeleteFile(UtilCol.Log.Path + @"\screenshot.jpg", true);
                AppContext.SendBugReport(false);
                return;
            }
            else if (cMenuNr == 4)
            {
                try
                {
                    // Launches the remote maintenance tool stored next to the application, then
                    // polls the same executable for its ID.
                    UtilCol.StartProcess(System.Windows.Forms.Application.StartupPath + "\\Fernwartung_LANRAVAN.exe", false);

                    Process p = new Process();
                    try
                    {
                        int tries = 0;
                        string id = "";
                        // Runs the tool with --get-id up to 10 times, stopping early once the
                        // output is neither empty nor SERVICE_NOT_RUNNING. Example: if the second
                        // run prints an ID, the loop ends with tries == 2 after about two seconds
                        // of sleeping. After ten failed runs, the last output is still sent.
                        while (tries < 10 && (id == "" || id == "SERVICE_NOT_RUNNING"))
                        {
                            ProcessStartInfo info = new ProcessStartInfo();
                            info.FileName = System.Windows.Forms.Application.StartupPath + "\\Fernwartung_LANRAVAN.exe";
                            info.Arguments = "--get-id";
                            info.UseShellExecute = false;
                            info.RedirectStandardOutput = true;
                            p = Process.Start(info);
                            System.IO.StreamReader standardOutput = p.StandardOutput;
                            // Standard output is read to the end before WaitForExit, so a full
                            // output pipe cannot stall the child while this thread waits.
                            id = standardOutput.ReadToEnd();

                            p.WaitForExit();
                            Thread.Sleep(1000);
                            tries++;
                        }

                        // Posts the office ID, the access code and the obtained remote ID to
                        // updateAnydeskID.php; the returned handle is not used afterwards.
                        var paramList = new Dictionary<string, string>();
                        paramList.Add("id", AppContext.Context.Options.OfficeID);
                        paramList.Add("accessCode", AppContext.Context.getAccessCode());
                        paramList.Add("anydeskID", id);
                        string handle = "";
                        UtilCol.GetResponseStringFromURL("updateAnydeskID.php", paramList, ref handle);
                    }
                    finally
                    {
                        // Closes the process object from the last loop run. The loop always runs
                        // at least once because id starts empty.
                        if (p != null)
                            p.Close();
                    }

                }
                catch (System.ComponentModel.Win32Exception winEx)
                {
                    UtilCol.LogException(winEx);
                    MessageBoxEx.Show(this, Global.RES("IDS_ERROR_STARTING_REMOTE_CONTROL") + winEx.ToString(), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                }
                return;
            }
            else if (cMenuNr == 5)
            {
                try
                {
                    HotlineInfo info = AppContext.Context.DBContext.GetHotlineInfo();

                    // If hotline info exists and its customer number is the literal "waiting",
                    // HotlineShowDialog is shown. Otherwise HotlineDialog receives the info, which
                    // may be null.
                    if (info != null && info.CustomerNumberHotline == "waiting")
                    {
                        HotlineShowDialog infoDlg = new HotlineShowDialog(info);
                        infoDlg.ShowDialog(this);
                    }
                    else
                    {
                        HotlineDialog dialog = new HotlineDialog(info);
                        dialog.ShowDialog(this);
                    }
                }
                catch (System.ComponentModel.Win32Exception winEx)
                {
                    UtilCol.LogException(winEx);
                    MessageBoxEx.Show(this, Global.RES("IDS_ERROR_STARTING_REMOTE_CONTROL") + winEx.ToString(), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                }
                return;
            }
            // Only content entries reach this point. The old form is removed from the layout,
            // closed, unhooked and taken off the child list before it is replaced.
            tableLayoutPanel.SuspendLayout();

            if (contentForm != null)
            {
                tableLayoutPanel.Controls.Remove(contentForm);
                contentForm.Close();
                contentForm.OnPushStatusText -= OnPushStatusText;
                contentForm.OnPopStatusText -= OnPopStatusText;
                contentForm.KeyDownChild -= OnKeyDown;
                contentForm.KeyUpChild -= OnKeyUp;
                contentForm.KeyPressChild -= OnKeyPress;
                m_hChildForms.Remove(contentForm);
            }

            // Set before the switch so that a repeated click on the same entry hits the early
            // return above.
            CurrentSubContentID = cMenuNr;

            // Entry 0 opens the web help form and entry 2 opens the version history.
            switch (cMenuNr)
            {
                case 0:
                    contentForm = new HelpForm();
                    break;
                case 2:
                    contentForm = new VersionHistoryForm();
                    break;
            }

            // The zero size is overridden by Dock Fill, so the percent-sized row 1 cell decides
            // the final size.
            contentForm.Size = new System.Drawing.Size(0, 0);
            contentForm.Margin = new System.Windows.Forms.Padding(10, 0, 10, 10);
            contentForm.Name = "buchung";
            contentForm.Dock = System.Windows.Forms.DockStyle.Fill;
            contentForm.TopLevel = false;
            contentForm.OnPushStatusText += OnPushStatusText;
            contentForm.OnPopStatusText += OnPopStatusText;
            contentForm.KeyDownChild += OnKeyDown;
            contentForm.KeyUpChild += OnKeyUp;
            contentForm.KeyPressChild += OnKeyPress;
            tableLayoutPanel.Controls.Add(contentForm, 0, 1);

            tableLayoutPanel.ResumeLayout();

            // Highlights the chosen submenu entry, then shows the child forms once the new form
            // has joined the list.
            subMenuForm.SelectMenu(CurrentSubContentID);
            m_hChildForms.Add(contentForm);
            ShowChildForms();
        }

        protected void OnSubMenuButtonClick(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
        {
            // The int to byte cast is lossless for the IDs registered in the constructor, which
            // range from 0 to 5.
            SetContent((byte)e.Value);
        }

        protected void OnPushStatusText(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e)
        {
            // Relays a child's status text to this form's own status stack; OnPopStatusText
            // removes it again.
            this.PushStatusText(e.Value);
        }

        protected void OnPopStatusText(object sender, System.EventArgs e)
        {
            this.PopStatusText();
        }

        /// <summary>
        /// The children are closed explicitly only when closing is allowed; otherwise the close
        /// request is cancelled and both children stay open.
        /// </summary>
        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.CanClose())
            {
                this.subMenuForm.Close();
                if (this.contentForm != null)
                    this.contentForm.Close();
            }
            else e.Cancel = true;
        }
        #endregion StandardMethoden
        #endregion Methoden

        #region Windows Form Designer Code

        private Lanravan.UI.Controls.FlickerFreeTableLayout tableLayoutPanel;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Row 0 is fixed at 29 pixels for the submenu and row 1 takes the remaining height for the
        /// content form. The FormClosing handler is also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new Lanravan.UI.Controls.FlickerFreeTableLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(743, 439);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // HelpMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 439);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "HelpMainForm";
            this.Text = "HelpMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer Code
    }
}
