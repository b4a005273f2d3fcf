/*
 * Lists the pools that are closed but not yet sent and lets the user send them, toggle their
 * closed state, show their content or print them. The constructor builds the controls and fills
 * poolBindingSource from AppContext.Context.Pools. The single-pool actions work on
 * poolBindingSource.Current, which right-clicking a row moves to that row. OnSend and OnSendAll
 * check the user's rights, close and save any still-open pool, ask for a folder when the disk
 * checkbox is ticked, then call AppContext.Context.SendPool and recompute the button states.
 * OnClose can reopen a listed pool, so both send paths must handle open pools.
 */
namespace Lanvitra.Basis.UI.PoolForms
{
    using Lanravan.UI;
    using Lanvitra.Basis;
    using Lanvitra.Basis.Enums;
    using Lanvitra.Basis.EventArgs;
    using Lanvitra.Basis.Objekte;
    using Lanvitra.Basis.Util;
    using System;
    using AppContext = Lanvitra.Basis.AppContext;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The class is not partial, so dataGridPools, poolBindingSource, blockHeader,
    /// RowContextMenuStripNeeded, PoolChanged and PrintPool, which are not declared here, are
    /// inherited from PoolListForm.
    /// </summary>
    public class PoolSendListForm : PoolListForm
    {
        public PoolSendListForm()
        {
            using (new WaitCursor())
            {
                // This must run before InitializeList, which writes to buttonSend, buttonSendAll
                // and labelNothing, all of them created here.
                this.InitializeComponent();

                // Wird benötigt um die ContextMenuStrips um die richtigen
                // Menüeinträge zu ergänzen.
                this.dataGridPools.SelectionChanged +=
                    new EventHandler(this.OnSelectionChanged);
                this.RowContextMenuStripNeeded +=
                    new DataGridViewRowContextMenuStripNeededEventHandler(
                    this.OnRowContextMenuStripNeeded);

                this.blockHeader.Text = Global.RES("IDS_MENU_POOL_SEND");

                this.InitializeList();
            }
        }

        /// <summary>
        /// The context menu was created with components as its container, so disposing components
        /// also disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the SelectionChanged handler is unsubscribed here. RowContextMenuStripNeeded
            // is this form's own event.
            this.dataGridPools.SelectionChanged -=
                new EventHandler(this.OnSelectionChanged);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps the empty-list label as wide as the form; the designer only sets its starting
        /// width of 544.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            labelNothing.Width = this.Width;
        }

        private void InitializeList()
        {
            // Only pools that are closed and not yet sent are listed. For example, a pool that is
            // closed and sent, or one that is still open, is left out.
            foreach (Basis.Objekte.Pool pool in AppContext.Context.Pools)
            {
                if (!pool.GesendetUm.HasValue &&
                    pool.GeschlossenUm.HasValue)
                {
                     this.poolBindingSource.Add(pool);
                }
            }

            // Selects the last pool, so with 3 pools Position becomes 2.
            if (this.poolBindingSource.Count > 0)
            {
                 this.poolBindingSource.Position = this.poolBindingSource.Count - 1;
            }
            else
            {
                // With an empty list neither button has anything to send, and the label below
                // tells the user so.
                this.buttonSend.Enabled = false;
                this.buttonSendAll.Enabled = false;
            }

            this.labelNothing.Visible = this.poolBindingSource.Count == 0;
        }

        /// <summary>
        /// Send needs a current pool that is not yet sent. Send all needs at least one unsent pool
        /// anywhere in the list, so it can stay enabled while the current pool is already sent.
        /// </summary>
        private void UpdateEnableStateOfButtons()
        {
            Basis.Objekte.Pool pool =
                (Basis.Objekte.Pool)this.poolBindingSource.Current;

            this.buttonSend.Enabled =
                (pool != null) &&
                (!pool.GesendetUm.HasValue);

            bool senden = false;
            foreach (Basis.Objekte.Pool poolInList in this.poolBindingSource)
            {
                if (!poolInList.GesendetUm.HasValue)
                {
                    senden = true;
                    break;
                }
            }
            this.buttonSendAll.Enabled = senden;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            this.UpdateEnableStateOfButtons();
        }

        /// <summary>
        /// Handles both buttonSend and the context menu's send item, always for
        /// poolBindingSource.Current. The send right is checked before anything is closed, so a
        /// user without it changes nothing.
        /// </summary>
        private void OnSend(object sender, EventArgs e)
        {
            string filePath = null;

            if (!AppContext.Context.CurrentBearbeiter.RightPoolsSenden)
            {
                MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_NO_RIGHT_TO_SEND_POOL"),
                    Global.RES("IDS_RIGHTS_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            Basis.Objekte.Pool pool =
                (Basis.Objekte.Pool)this.poolBindingSource.Current;

            // A listed pool can be open here because OnClose can reopen it without removing it
            // from the list.
            if (!pool.GeschlossenUm.HasValue)
            {
                if (MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_CLOSE_OPEN_POOL_TO_SEND"),
                    Global.RES("IDS_QUESTION"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // The close right is checked only after the user agrees to close, and before the
                // pool is touched.
                if (!AppContext.Context.CurrentBearbeiter.RightPoolsSchliessen)
                {
                    MessageBoxEx.Show(
                        this,
                        Global.RES("IDS_NO_RIGHT_TO_CLOSE_POOL"),
                        Global.RES("IDS_RIGHTS_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                // A pool locked by another user is neither closed nor sent.
                if (AppContext.Context.IsPoolLocked(pool.ID))
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_CANT_CLOSE_POOL_OPENED_BY_OTHER_USER"),
                        Global.RES("IDS_INFORMATION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                // The pool about to be closed must not remain the current working pool.
                if (pool == AppContext.Context.CurrentPool)
                {
                    AppContext.Context.CurrentPool = null;
                }
                // Like the close in OnSendAll and OnClose, the close is saved before the pool is
                // sent, so it stays closed even when sending fails.
                pool.GeschlossenUm = DateTime.Now;
                pool.BearbeitetUm = DateTime.Now;
                AppContext.Context.DBContext.SavePool(pool);
                AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
            }

            // With the disk option, cancelling either the notice or the folder dialog returns
            // before sending, but a pool closed above stays closed.
            if (this.checkBoxDisk.Checked)
            {
                if (MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_SEND_POOL_USING_DISK"),
                    Global.RES("IDS_INFORMATION"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    return;
                }

                if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                filePath = this.folderBrowserDialog.SelectedPath;
            }

            // filePath stays null unless the disk option is ticked and a folder was chosen.
            AppContext.Context.SendPool(
                pool,
                filePath);

            // Recomputed so the buttons reflect the pools' state after the send.
            UpdateEnableStateOfButtons();
        }

        private void OnSendAll(object sender, EventArgs e)
        {
            string filePath = null;

            if (!AppContext.Context.CurrentBearbeiter.RightPoolsSenden)
            {
                MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_NO_RIGHT_TO_SEND_POOL"),
                    Global.RES("IDS_RIGHTS_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Collects every unsent pool in the list. poolsInList records whether any of them is
            // still open. For example, with A closed, B open and C sent, pools becomes [A, B] and
            // poolsInList is true.
            bool poolsInList = false;
            List<Pool> pools = new List<Pool>(this.poolBindingSource.Count);
            for (int i = 0; i < this.poolBindingSource.Count; ++i)
            {
                Pool pool = (Pool)this.poolBindingSource[i];

                if (!pool.GesendetUm.HasValue)
                {
                    pools.Add(pool);
                    if (!pool.GeschlossenUm.HasValue)
                    {
                        poolsInList = true;
                    }
                }
            }

            // Sorts by Pool's own default ordering before the pools are closed and sent.
            pools.Sort();

            // One question covers all open pools; answering No sends none of them.
            if (poolsInList)
            {
                if (MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_CLOSE_OPEN_POOLS_TO_SEND"),
                    Global.RES("IDS_QUESTION"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // CurrentPool is cleared when it matches any collected pool, including pools that
                // are already closed.
                for (int i = 0; i < pools.Count; ++i)
                {
                    if (pools[i] == AppContext.Context.CurrentPool)
                    {
                        AppContext.Context.CurrentPool = null;
                    }

                    if (!pools[i].GeschlossenUm.HasValue)
                    {
                        // The right is the same for every pool, so this fails at the first open
                        // pool, before any pool is closed. The lock check below can fail later, in
                        // which case pools closed earlier in this loop stay closed and saved and
                        // nothing is sent.
                        if (!AppContext.Context.CurrentBearbeiter.RightPoolsSchliessen)
                        {
                            MessageBoxEx.Show(
                                this,
                                Global.RES("IDS_NO_RIGHT_TO_CLOSE_POOL"),
                                Global.RES("IDS_RIGHTS_ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }

                        if (AppContext.Context.IsPoolLocked(pools[i].ID))
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_CANT_CLOSE_POOL_OPENED_BY_OTHER_USER"),
                                Global.RES("IDS_INFORMATION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return;
                        }

                        pools[i].GeschlossenUm = DateTime.Now;
                        pools[i].BearbeitetUm = DateTime.Now;
                        AppContext.Context.DBContext.SavePool(pools[i]);
                        AppContext.Context.DBContext.SetLastChangeMade(
                            DbWatchType.Pool);
                    }
                }
            }

            if (this.checkBoxDisk.Checked)
            {
                if (MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_SEND_POOL_USING_DISK"),
                    Global.RES("IDS_INFORMATION"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    return;
                }

                if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                filePath = this.folderBrowserDialog.SelectedPath;
            }

            // All collected pools go to SendPool in a single call, in the sorted order.
            AppContext.Context.SendPool(
                pools.ToArray(),
                filePath,
                false);

            UpdateEnableStateOfButtons();
        }

        /// <summary>
        /// Toggles the closed state of the current pool: an open pool is closed and a closed one is
        /// reopened. Either way BearbeitetUm is updated and the pool is saved.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            if (!AppContext.Context.CurrentBearbeiter.RightPoolsSchliessen)
            {
                MessageBoxEx.Show(
                    this,
                    Global.RES("IDS_NO_RIGHT_TO_CLOSE_POOL"),
                    Global.RES("IDS_RIGHTS_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            Basis.Objekte.Pool pool =
                (Basis.Objekte.Pool)this.poolBindingSource.Current;

            // The lock is checked only when closing; reopening a closed pool skips it.
            if (!pool.GeschlossenUm.HasValue &&
                AppContext.Context.IsPoolLocked(pool.ID))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_CANT_CLOSE_POOL_OPENED_BY_OTHER_USER"),
                    Global.RES("IDS_INFORMATION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // Unlike OnSend, this compares the current pool by ID rather than by reference.
            if ((AppContext.Context.CurrentPool != null) &&
                (AppContext.Context.CurrentPool.ID == pool.ID))
            {
                AppContext.Context.CurrentPool = null;
            }

            if (!pool.GeschlossenUm.HasValue)
            {
                pool.GeschlossenUm = DateTime.Now;
                pool.BearbeitetUm = DateTime.Now;
            }
            else
            {
                // The reopened pool stays in the list, and the send paths then offer to close it
                // again.
                pool.GeschlossenUm = null;
                pool.BearbeitetUm = DateTime.Now;
            }
            AppContext.Context.DBContext.SavePool(pool);
            AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
        }

        /// <summary>
        /// Moving Position to the clicked row makes Current that row's pool, which OnClose, OnSend,
        /// OnClickShowContent and OnClickPrint then act on.
        /// </summary>
        private void OnRowContextMenuStripNeeded(object sender,
            DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            this.poolBindingSource.Position = e.RowIndex;
            Basis.Objekte.Pool pool =
                (Basis.Objekte.Pool)this.poolBindingSource.Current;

            // A sent pool can be neither toggled nor sent again; showing content and printing stay
            // available.
            this.menuItemClose.Enabled = !pool.GesendetUm.HasValue;
            this.menuItemSend.Enabled = !pool.GesendetUm.HasValue;
            // The item's text names the state the click will switch to, so a closed pool offers to
            // set it open.
            if (pool.GeschlossenUm.HasValue)
            {
                this.menuItemClose.Text = Global.RES("IDS_SET_STATUS_OPEN");
            }
            else
            {
                this.menuItemClose.Text = Global.RES("IDS_SET_STATUS_CLOSED");
            }
            e.ContextMenuStrip = this.contextMenu;
        }

        private void OnShown(object sender, EventArgs e)
        {
            // With an empty list, PoolChanged is raised carrying a null pool.
            if (this.poolBindingSource.Count == 0)
            {
                UtilCol.InvokeEventHandler(this.PoolChanged, new object[]
                {
                    this,
                    new PoolEventArg(null)
                });
            }
            this.UpdateEnableStateOfButtons();
        }

        /// <summary>
        /// Raises PoolChanged with the current pool so subscribers can show its content.
        /// </summary>
        private void OnClickShowContent(object sender, EventArgs e)
        {
            Basis.Objekte.Pool pool =
                (Basis.Objekte.Pool)this.poolBindingSource.Current;

            UtilCol.InvokeEventHandler(this.PoolChanged, new object[]{
                    this,
                    new PoolEventArg(pool)}
            );
        }

        private void OnClickPrint(object sender, EventArgs e)
        {
            // Both caught exceptions show the same error message resource; any other exception
            // from PrintPool is not caught here.
            try
            {
                this.PrintPool((Pool)poolBindingSource.Current);
            }
            catch (FileNotFoundException)
            {
                MessageBoxEx.Show(
                    Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"),
                    Global.RES("IDS_ERROR"),
                    MessageBoxIcon.Error);
            }
            catch (TypeInitializationException)
            {
                MessageBoxEx.Show(
                    Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"),
                    Global.RES("IDS_ERROR"),
                    MessageBoxIcon.Error);
            }
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Besides layout, this wires the handlers: buttonSend and the menu's send item both go to
        /// OnSend, buttonSendAll to OnSendAll, the remaining menu items to OnClose,
        /// OnClickShowContent and OnClickPrint, and the form's Shown and SizeChanged events to
        /// OnShown and OnSizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowContent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSend = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonSendAll = new System.Windows.Forms.Button();
            this.labelNothing = new System.Windows.Forms.Label();
            this.checkBoxDisk = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.BackColor = Color.FromArgb(127, 146, 160);
            this.buttonSend.FlatAppearance.BorderSize = 0;
            this.buttonSend.FlatStyle = FlatStyle.Flat;
            this.buttonSend.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSend.ForeColor = Color.White;
            this.buttonSend.Location = new Point(429, 232);
            this.buttonSend.Margin = new System.Windows.Forms.Padding(1, 1, 8, 8);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new Size(100, 25);
            this.buttonSend.TabIndex = 10;
            this.buttonSend.Text = "&Senden";
            this.buttonSend.UseVisualStyleBackColor = false;
            this.buttonSend.Click += new EventHandler(this.OnSend);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemClose,
            this.menuItemShowContent,
            this.menuItemPrint,
            this.menuItemSend});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new Size(193, 92);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Name = "menuItemClose";
            this.menuItemClose.Size = new Size(192, 22);
            this.menuItemClose.Text = "Status \"&übertragbar\"";
            this.menuItemClose.Click += new EventHandler(this.OnClose);
            // 
            // menuItemShowContent
            // 
            this.menuItemShowContent.Name = "menuItemShowContent";
            this.menuItemShowContent.Size = new Size(192, 22);
            this.menuItemShowContent.Text = "Pool&inhalt anzeigen";
            this.menuItemShowContent.Click += new EventHandler(this.OnClickShowContent);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Size = new Size(192, 22);
            this.menuItemPrint.Text = "Poolinhalt aus&drucken";
            this.menuItemPrint.Click += new EventHandler(this.OnClickPrint);
            // 
            // menuItemSend
            // 
            this.menuItemSend.Name = "menuItemSend";
            this.menuItemSend.Size = new Size(192, 22);
            this.menuItemSend.Text = "Pool &senden";
            this.menuItemSend.Click += new EventHandler(this.OnSend);
            // 
            // buttonSendAll
            // 
            this.buttonSendAll.BackColor = Color.FromArgb(127, 146, 160);
            this.buttonSendAll.FlatAppearance.BorderSize = 0;
            this.buttonSendAll.FlatStyle = FlatStyle.Flat;
            this.buttonSendAll.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendAll.ForeColor = Color.White;
            this.buttonSendAll.Location = new Point(320, 232);
            this.buttonSendAll.Margin = new System.Windows.Forms.Padding(1, 1, 8, 8);
            this.buttonSendAll.Name = "buttonSendAll";
            this.buttonSendAll.Size = new Size(100, 25);
            this.buttonSendAll.TabIndex = 11;
            this.buttonSendAll.Text = "&Alle Senden";
            this.buttonSendAll.UseVisualStyleBackColor = false;
            this.buttonSendAll.Click += new EventHandler(this.OnSendAll);
            // 
            // labelNothing
            // 
            this.labelNothing.BackColor = Color.FromArgb(239, 243, 231);
            this.labelNothing.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNothing.ForeColor = Color.Red;
            this.labelNothing.Location = new Point(-1, 41);
            this.labelNothing.Name = "labelNothing";
            this.labelNothing.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.labelNothing.Size = new Size(544, 21);
            this.labelNothing.TabIndex = 16;
            this.labelNothing.Text = "Es sind keine Pools zum Versand freigegeben.";
            this.labelNothing.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBoxDisk
            // 
            this.checkBoxDisk.AutoSize = true;
            this.checkBoxDisk.Location = new Point(12, 238);
            this.checkBoxDisk.Name = "checkBoxDisk";
            this.checkBoxDisk.Size = new Size(270, 17);
            this.checkBoxDisk.TabIndex = 17;
            this.checkBoxDisk.Text = "Pools nicht Online, sondern per Datenträger senden";
            this.checkBoxDisk.UseVisualStyleBackColor = true;
            // 
            // PoolSendListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(537, 266);
            this.Controls.Add(this.checkBoxDisk);
            this.Controls.Add(this.labelNothing);
            this.Controls.Add(this.buttonSendAll);
            this.Controls.Add(this.buttonSend);
            this.Location = new Point(0, 202);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PoolSendListForm";
            this.Text = "PoolSendListForm";
            this.Shown += new EventHandler(this.OnShown);
            this.SizeChanged += new EventHandler(this.OnSizeChanged);
            this.Controls.SetChildIndex(this.buttonSend, 0);
            this.Controls.SetChildIndex(this.buttonSendAll, 0);
            this.Controls.SetChildIndex(this.labelNothing, 0);
            this.Controls.SetChildIndex(this.checkBoxDisk, 0);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private Button buttonSend;
        /// <summary>
        /// The context menu and its close and send items are protected, unlike the other controls,
        /// and OnRowContextMenuStripNeeded changes their Enabled and Text each time before handing
        /// the menu out.
        /// </summary>
        protected ContextMenuStrip contextMenu;
        protected ToolStripMenuItem menuItemClose;
        protected ToolStripMenuItem menuItemSend;
        private ToolStripMenuItem menuItemShowContent;
        private Button buttonSendAll;
        private Label labelNothing;
        private CheckBox checkBoxDisk;
        /// <summary>
        /// Shown only when checkBoxDisk is ticked; its selected path becomes the filePath passed to
        /// SendPool.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        private ToolStripMenuItem menuItemPrint;

        #endregion
    }
}
