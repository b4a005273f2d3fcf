/*
 * Hosts the D-Box workspace: on construction it makes the first D-Box entry pool the application's
 * current pool, creating and saving one if none exists, and it puts the previous pool back when
 * the form closes. A sub-menu, an edit form, a small pool view and a document view sit in a table
 * layout, and a list is docked to the right. Each child's status-text and key events are wired to
 * this form and unwired again in Dispose. A draggable label sets the left column's width, and that
 * width is saved in the current user's options. Sub-menu clicks go through SetContent, which
 * either runs a mail-import dialog or switches the children into distribution mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Basis.UI.Dialogs.D_Box.EMail;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Properties;

namespace Lanvitra.Basis.UI.D_Box
{
    public class DBoxManagementForm : ContentForm
    {


        /// <summary>
        /// Declared as ContentForm but always created as a DBoxBuchungsForm, and SetContent and
        /// OnCurrentDboxPoolChange cast it back to that type.
        /// </summary>
        protected ContentForm editBuchungsForm = null;
        protected DBoxListForm dboxList = null;
        protected SubMenuForm subMenuForm = null;
        protected SmallPoolForm dBoxPoolForm = null;
        protected BelegForm belegForm = null;

        protected Pool m_hDBoxPool = null;
        /// <summary>
        /// Pool that was current before this form switched pools; OnFormClosing restores it unless
        /// the pool current at close time is a Vorabscan or Normal pool.
        /// </summary>
        private Pool oldPool = null;

        /// <summary>
        /// Drag state for the column separator: iStartX is the mouse X inside the label at the
        /// moment it was pressed, and it stays -1 until the first press.
        /// </summary>
        protected Label labelSeperator = null;
        protected bool bMovingSeperator = false;
        protected int iStartX = -1;

        /// <summary>
        /// Shown over this form while SetContent rearranges the children, then hidden again.
        /// </summary>
        protected CurtainForm m_curtainForm = null;

        private System.ComponentModel.IContainer components = null;
        private Lanravan.UI.Controls.FlickerFreeTableLayout tableLayoutPanel;


        public DBoxManagementForm()
        {
            using (new WaitCursor())
            {
                InitializeComponent();
                oldPool = AppContext.Context.CurrentPool;

                // Reuses an existing entry pool if AppContext already knows one, so a new pool is
                // only created when none is found.
                var pool = AppContext.Context.DBoxPools.Where(p => p.PoolType == PoolType.DBoxEntry).FirstOrDefault();
                if (pool == null)
                {
                    // The new pool number is one more than the highest Nummer among this month's
                    // pools, or 1 if there are none: for existing numbers 1 and 3 the loop yields
                    // 4 in either order (1→2→4 or 1→4).
                    int number = 1;
                    foreach (var p in AppContext.Context.DBContext.GetPools())
                    {
                        // Year*100+month builds the same yyyyMM value that the Monat field below
                        // parses from the formatted date.
                        if (p.Monat == DateTime.Now.Year * 100 + DateTime.Now.Month && p.Nummer >= number)
                            number = p.Nummer + 1;
                    }
                    pool = new Pool
                    {
                        PoolType = PoolType.DBoxEntry,
                        AngelegtUm = DateTime.Now,
                        AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel,
                        Monat = int.Parse(DateTime.Now.ToString("yyyyMM")),
                        Name = "POSTEINGANG",
                        Nummer = number
                    };
                    // Saved right away, before it becomes the current pool and is handed to
                    // dBoxPoolForm.
                    AppContext.Context.DBContext.SavePool(pool);
                }
                AppContext.Context.CurrentPool = pool;

                SuspendLayout();
                tableLayoutPanel.SuspendLayout();

                // Clamps the saved separator position: the minimum is the designer width of 557
                // scaled by the current font width against the design width of 6 (a font width of
                // 7 gives about 650), and the maximum is Width-5, the collapsed position at the
                // right edge.
                float newSeperatorX = AppContext.Context.CurrentBearbeiter.OptionPoolSeperatorX;
                if (newSeperatorX < 557f * this.CurrentAutoScaleDimensions.Width / 6f)
                    newSeperatorX = 557f * this.CurrentAutoScaleDimensions.Width / 6f;
                else if (newSeperatorX > this.Width - 5)
                    newSeperatorX = this.Width - 5;

                tableLayoutPanel.ColumnStyles[0].Width = newSeperatorX;

                labelSeperator = new Label();
                // Y of 30 places the separator just below the 29-pixel menu row, so the sub-menu
                // stays clickable across the full width.
                labelSeperator.Location = new Point((int)tableLayoutPanel.ColumnStyles[0].Width, 30);
                labelSeperator.Size = new Size(5, this.Height - 30);
                labelSeperator.TabStop = false;
                labelSeperator.Cursor = Cursors.SizeWE;
                labelSeperator.MouseMove += OnMouseMoveSeperator;
                labelSeperator.MouseDown += OnMouseDownSeperator;
                labelSeperator.MouseUp += OnMouseUpSeperator;

                // Removing and re-adding the table puts the label earlier in the Controls
                // collection, which places it in front of the fill-docked table in z-order so it
                // can receive mouse events.
                this.Controls.Remove(tableLayoutPanel);
                this.Controls.Add(labelSeperator);
                this.Controls.Add(tableLayoutPanel);

                #region Create and add controls
                // The document view starts hidden when the separator was clamped to the collapsed
                // position (Width-5, 30), matching what OnMouseUpSeperator does after a drag.
                belegForm = new BelegForm(true, false)
                {
                    Visible = !(labelSeperator.Location == new Point(this.Width - 5, 30)),
                    Margin = new Padding(10, 0, 0, 10),
                    Name = "beleg",
                    Dock = DockStyle.Fill,
                    TopLevel = false,
                    TabIndex = 3
                };
                belegForm.OnPushStatusText += OnPushStatusText;
                belegForm.OnPopStatusText += OnPopStatusText;
                belegForm.KeyDownChild += OnKeyDown;
                belegForm.KeyUpChild += OnKeyUp;
                belegForm.KeyPressChild += OnKeyPress;
                m_hChildForms.Add(belegForm);

                subMenuForm = new SubMenuForm
                {
                    Margin = new Padding(0),
                    Name = "submenu",
                    Dock = DockStyle.Fill,
                    TopLevel = false,
                    TabIndex = 1
                };
                subMenuForm.OnSubMenuButtonClick += OnSubMenuButtonClick;
                subMenuForm.OnPushStatusText += OnPushStatusText;
                subMenuForm.OnPopStatusText += OnPopStatusText;
                subMenuForm.KeyDownChild += OnKeyDown;
                subMenuForm.KeyUpChild += OnKeyUp;
                subMenuForm.KeyPressChild += OnKeyPress;
                m_hChildForms.Add(subMenuForm);

                dboxList = new DBoxListForm
                {
                    Padding = new Padding(0, 29, 10, 10),
                    Name = "dboxlist",
                    Dock = DockStyle.Right,
                    TopLevel = false,
                    TabIndex = 3,
                    Width = 220
                };
                dboxList.OnPushStatusText += OnPushStatusText;
                dboxList.OnPopStatusText += OnPopStatusText;
                dboxList.KeyDownChild += OnKeyDown;
                dboxList.KeyUpChild += OnKeyUp;
                dboxList.KeyPressChild += OnKeyPress;
                m_hChildForms.Add(dboxList);

                // Size 0,0 is overridden by Dock Fill once the control is placed in its table
                // cell.
                editBuchungsForm = new DBoxBuchungsForm()
                {
                    Size = new Size(0, 0),
                    Margin = new Padding(10, 0, 10, 0),
                    Name = "EditBuchungsForm",
                    Dock = DockStyle.Fill,
                    TopLevel = false,
                    TabIndex = 1
                };
                editBuchungsForm.OnPushStatusText += OnPushStatusText;
                editBuchungsForm.OnPopStatusText += OnPopStatusText;
                editBuchungsForm.KeyDownChild += OnKeyDown;
                editBuchungsForm.KeyUpChild += OnKeyUp;
                editBuchungsForm.KeyPressChild += OnKeyPress;
                m_hChildForms.Add(editBuchungsForm);

                // Starts with moving and auto-selection off; SetContent turns on AllowMove,
                // AutoSelectBuchung and multi-select when a sub-content is shown.
                dBoxPoolForm = new SmallPoolForm(null, BuchungsType.Alle, true, false)
                {
                    Margin = new Padding(10),
                    Name = "dboxpool",
                    Dock = DockStyle.Fill,
                    TopLevel = false,
                    TabIndex = 2,
                    AllowMove = false
                };
                dBoxPoolForm.AutoSelectBuchung = false;
                dBoxPoolForm.InDboxMode = true;
                dBoxPoolForm.OpenPool = AppContext.Context.CurrentPool;
                dBoxPoolForm.OnPushStatusText += OnPushStatusText;
                dBoxPoolForm.OnPopStatusText += OnPopStatusText;
                dBoxPoolForm.KeyDownChild += OnKeyDown;
                dBoxPoolForm.KeyUpChild += OnKeyUp;
                dBoxPoolForm.KeyPressChild += OnKeyPress;
                m_hChildForms.Add(dBoxPoolForm);
                #endregion

                // Grid: the sub-menu in row 0 spanning both columns, the edit form above the pool
                // view in column 0, and the document view in column 1 spanning rows 1 and 2.
                tableLayoutPanel.Controls.Add(this.editBuchungsForm, 0, 1);
                tableLayoutPanel.Controls.Add(this.dBoxPoolForm, 0, 2);
                tableLayoutPanel.Controls.Add(this.subMenuForm, 0, 0);
                tableLayoutPanel.Controls.Add(this.belegForm, 1, 1);
                // Added to the form rather than the table; being after the table in the
                // collection, it is docked first and takes its right strip before the table fills
                // the rest.
                this.Controls.Add(dboxList);

                tableLayoutPanel.SetColumnSpan(this.subMenuForm, 2);
                tableLayoutPanel.SetRowSpan(this.belegForm, 2);
                subMenuForm.AddMenu(0, Global.RES("IDS_MENU_DBOX_POSTENTRY"), Global.RES("IDS_MENU_DBOX_POSTENTRY_TOOLTIP"));

                tableLayoutPanel.ResumeLayout();
                ResumeLayout();

                tableLayoutPanel.ColumnStyles[2].Width = 200f;

                // With KeyPreview off, keys reach the focused child first, and the children pass
                // them on through the KeyDownChild/KeyUpChild/KeyPressChild events wired above.
                this.KeyPreview = false;

                m_curtainForm = new CurtainForm();

                // AppContext keeps a reference to this handler, so Dispose removes it; an equal
                // delegate on the same method and target is enough to unsubscribe.
                AppContext.Context.OnDboxPoolChanged += new CurrentDboxPoolChangedEventHandler(OnCurrentDboxPoolChange);

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Runs first so that a pool change raised during or after disposal no longer reaches
            // this form's children.
            AppContext.Context.OnDboxPoolChanged -= new CurrentDboxPoolChangedEventHandler(OnCurrentDboxPoolChange);

            //Belegform
            belegForm.OnPushStatusText -= OnPushStatusText;
            belegForm.OnPopStatusText -= OnPopStatusText;
            belegForm.KeyDownChild -= OnKeyDown;
            belegForm.KeyUpChild -= OnKeyUp;
            belegForm.KeyPressChild -= OnKeyPress;

            //submenu
            subMenuForm.OnSubMenuButtonClick -= OnSubMenuButtonClick;
            subMenuForm.OnPushStatusText -= OnPushStatusText;
            subMenuForm.OnPopStatusText -= OnPopStatusText;
            subMenuForm.KeyDownChild -= OnKeyDown;
            subMenuForm.KeyUpChild -= OnKeyUp;
            subMenuForm.KeyPressChild -= OnKeyPress;

            //Pool
            dBoxPoolForm.OnPushStatusText -= OnPushStatusText;
            dBoxPoolForm.OnPopStatusText -= OnPopStatusText;
            dBoxPoolForm.KeyDownChild -= OnKeyDown;
            dBoxPoolForm.KeyUpChild -= OnKeyUp;
            dBoxPoolForm.KeyPressChild -= OnKeyPress;

            //DBox
            dboxList.OnPushStatusText -= OnPushStatusText;
            dboxList.OnPopStatusText -= OnPopStatusText;
            dboxList.KeyDownChild -= OnKeyDown;
            dboxList.KeyUpChild -= OnKeyUp;
            dboxList.KeyPressChild -= OnKeyPress;


            //Buchung
            editBuchungsForm.OnPushStatusText -= OnPushStatusText;
            editBuchungsForm.OnPopStatusText -= OnPopStatusText;
            editBuchungsForm.KeyDownChild -= OnKeyDown;
            editBuchungsForm.KeyUpChild -= OnKeyUp;
            editBuchungsForm.KeyPressChild -= OnKeyPress;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CanClose()
        {
            // The && chain stops at the first child that refuses to close; dboxList is not asked.
            return subMenuForm.CanClose() &&
                editBuchungsForm.CanClose() &&
                dBoxPoolForm.CanClose() &&
                belegForm.CanClose();
        }

        public override void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            CurrentContentID = cMenuNr;
            SetContent(cSubMenuNr);
        }

        public void SetContent(byte cMenuNr)
        {
            // Selecting the already active sub-content does nothing, so repeated menu clicks do
            // not rebuild the layout.
            if (this.CurrentSubContentID == cMenuNr)
                return;

            // Mail import is a one-off action: it does not change CurrentSubContentID and returns
            // before any layout work, so it can be started again at once.
            if (cMenuNr == Convert.ToByte(DBoxSubContent.ImportEMailFiles))
            {
                DBoxSelectMailImport dlg = new DBoxSelectMailImport();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Imports only when the dialog was confirmed and returned at least one file.
                    if (dlg.ToSaveFiles.Count > 0)
                    {
                        using (new WaitCursor())
                        {
                            ((DBoxBuchungsForm)editBuchungsForm).ImportGivenFiles(dlg.ToSaveFiles);
                        }
                    }
                }

                return;
            }

            using (new WaitCursor())
            {
                // The curtain is shown only once the form is inside a top-level window, since it
                // is shown with this form as its owner.
                if (this.TopLevelControl != null)
                    m_curtainForm.Show(this);
                tableLayoutPanel.SuspendLayout();

                // Set before SelectMenu below, so the menu highlights the new entry.
                this.CurrentSubContentID = cMenuNr;

                //Alle Forms an ihre neue Position setzen
                belegForm.ShowCurrentDboxContent(true);
                // Puts the pool view into distribution mode: several entries can be selected and
                // moved, and an entry is auto-selected.
                dBoxPoolForm.AllowMultiSelect = true;
                dBoxPoolForm.AllowMove = true;
                dBoxPoolForm.AutoSelectBuchung = true;
                dBoxPoolForm.InDBoxVerteiler = true;
                (editBuchungsForm as DBoxBuchungsForm).IsVerteilerMode = false;

                tableLayoutPanel.ResumeLayout();

                subMenuForm.SelectMenu(this.CurrentSubContentID);
                // Focus ends on the sub-menu, because it is focused again after the children are
                // shown.
                editBuchungsForm.Focus();

                ShowChildForms();
                m_curtainForm.Hide();


                //bug8062 Change focus to save buttons menu as well
                subMenuForm.Focus();

                // For entrance documents, the first distribution entry is selected only after the
                // children are visible.
                if (cMenuNr == Convert.ToByte(DBoxSubContent.EntreeDocuments))
                    belegForm.SelectFirstVerteilEntry();

            }
        }

        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            // Parent key events go to the base first, then the document view, sub-menu, pool view
            // and edit form; dboxList gets none.
            base.OnKeyDownParent(sender, e);
            belegForm.OnKeyDownParent(sender, e);
            subMenuForm.OnKeyDownParent(sender, e);
            dBoxPoolForm.OnKeyDownParent(sender, e);
            if (editBuchungsForm != null)
                editBuchungsForm.OnKeyDownParent(sender, e);
        }

        public override void OnKeyUpParent(object sender, KeyEventArgs e)
        {
            base.OnKeyUpParent(sender, e);
            belegForm.OnKeyUpParent(sender, e);
            subMenuForm.OnKeyUpParent(sender, e);
            dBoxPoolForm.OnKeyUpParent(sender, e);
            if (editBuchungsForm != null)
                editBuchungsForm.OnKeyUpParent(sender, e);
        }

        public override void OnKeyPressParent(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPressParent(sender, e);
            belegForm.OnKeyPressParent(sender, e);
            subMenuForm.OnKeyPressParent(sender, e);
            dBoxPoolForm.OnKeyPressParent(sender, e);
            if (editBuchungsForm != null)
                editBuchungsForm.OnKeyPressParent(sender, e);
        }

        protected void OnPushStatusText(object sender, EventArgs<string> e)
        {
            // Child status texts are pushed onto this form's own status stack, so each child's pop
            // removes the last pushed text.
            PushStatusText(e.Value);
        }

        protected void OnPopStatusText(object sender, System.EventArgs e)
        {
            PopStatusText();
        }

        protected void OnSubMenuButtonClick(object sender, EventArgs<int> e)
        {
            SetContent((byte)e.Value);
        }
        #region Seperator

        /// <summary>
        /// Seperator zwischen linken und rechten Fenster ziehen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDownSeperator(object sender, MouseEventArgs e)
        {
            // e.X is relative to the label, because the handler is attached to the label and not
            // to the form.
            iStartX = e.X;
            bMovingSeperator = true;
            labelSeperator.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
        }

        private void OnMouseMoveSeperator(object sender, MouseEventArgs e)
        {
            if (bMovingSeperator)
            {
                // The new X is the label's X plus how far the mouse moved from the grab point: a
                // label grabbed at 2 with the mouse now at 12 moves 10 pixels right. Positions
                // under the scaled minimum stick to the minimum, and positions from Width-100
                // onward snap to Width-5, the collapsed position (1302 for a width of 1307).
                if (labelSeperator.Location.X + e.X - iStartX < 557f * this.CurrentAutoScaleDimensions.Width / 6f)
                    labelSeperator.Location = new Point((int)(557f * this.CurrentAutoScaleDimensions.Width / 6f), 30);
                else if (labelSeperator.Location.X + e.X - iStartX < this.Width - 100)
                    labelSeperator.Location = new Point(labelSeperator.Location.X + e.X - iStartX, 30);
                else
                    labelSeperator.Location = new Point(this.Width - 5, 30);
            }
        }

        private void OnMouseUpSeperator(object sender, MouseEventArgs e)
        {
            bMovingSeperator = false;
            // The collapsed position hides the document view; any other position shows it again.
            this.belegForm.Visible = !(labelSeperator.Location == new Point(this.Width - 5, 30));
            tableLayoutPanel.ColumnStyles[0].Width = labelSeperator.Location.X;
            labelSeperator.BackColor = System.Drawing.Color.Transparent;
            // Saved to the user's options so the constructor restores the same width the next time
            // the form opens.
            AppContext.Context.CurrentBearbeiter.OptionPoolSeperatorX = labelSeperator.Location.X;
            AppContext.Context.SaveCurrentBearbeiter();
        }
        #endregion

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            // Only the height follows a resize; the separator's X stays where it was.
            if (labelSeperator != null)
                labelSeperator.Size = new System.Drawing.Size(5, this.Height - 30);
        }

        private void OnEnter(object sender, System.EventArgs e)
        {
            subMenuForm.Focus();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // On application exit no CanClose check is made, no child is closed and the pool is
            // not restored.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;

            if (this.CanClose())
            {
                if (subMenuForm != null)
                    subMenuForm.Close();

                if (editBuchungsForm != null)
                    this.editBuchungsForm.Close();

                if (this.dBoxPoolForm != null)
                    this.dBoxPoolForm.Close();

                if (this.belegForm != null)
                    this.belegForm.Close();

                // Simplifies to: restore oldPool unless the current pool is a Vorabscan or Normal
                // pool, so a normal pool chosen meanwhile stays current.
                if (AppContext.Context.CurrentPool == null ||
                    (AppContext.Context.CurrentPool != null &&
                      AppContext.Context.CurrentPool.PoolType != PoolType.Vorabscan &&
                      AppContext.Context.CurrentPool.PoolType != PoolType.Normal))
                    AppContext.Context.CurrentPool = oldPool;
            }
            else
            {
                // Any child refusing in CanClose keeps this form open.
                e.Cancel = true;
            }
        }

        protected void OnCurrentDboxPoolChange(object sender, PoolEventArg e)
        {
            // Changes to Vorabscan or Normal pools are ignored; only D-Box pools, or no pool at
            // all, are passed on to the pool view.
            if (AppContext.Context.CurrentPool != null)
            {
                if (AppContext.Context.CurrentPool.PoolType == PoolType.Vorabscan ||
                        AppContext.Context.CurrentPool.PoolType == PoolType.Normal)
                    return;
            }

            // ShowNew is cleared before a null pool is set and set after a real pool is assigned,
            // so the view never offers a new entry without a pool.
            if (AppContext.Context.CurrentPool == null)
                dBoxPoolForm.ShowNew = false;
            dBoxPoolForm.OpenPool = AppContext.Context.CurrentPool;
            if (AppContext.Context.CurrentPool != null)
                dBoxPoolForm.ShowNew = true;

            // In distribution mode the document view reselects its first distribution entry for
            // the new pool.
            if ((editBuchungsForm as DBoxBuchungsForm).IsVerteilerMode)
                belegForm.SelectFirstVerteilEntry();
        }

        /// <summary>
        /// The 557 column width and the 6-wide AutoScaleDimensions are the base values the
        /// constructor and the separator drag scale from; the 29-pixel first row holds the
        /// sub-menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new Lanravan.UI.Controls.FlickerFreeTableLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 557F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 265F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(1307, 534);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // DBoxManagementForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1307, 534);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DBoxManagementForm";
            this.Text = "DBoxManagementform";
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.Enter += new System.EventHandler(this.OnEnter);
            this.ResumeLayout(false);
        }
    }
}
