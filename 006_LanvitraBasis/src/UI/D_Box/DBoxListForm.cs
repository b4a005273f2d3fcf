/*
 * Shows the user's baskets (the pools in AppContext.Context.DBoxPools) as a one-column image grid,
 * and ends it with a "+" row for creating a new basket. The constructor builds the rows. Shown
 * selects a row and only then wires SelectionChanged, and that handler keeps
 * AppContext.Context.CurrentPool and the image of the selected row in step with the grid.
 * RowPostPaint draws each basket's name and document count over its image. Dropping a
 * List<Buchung> onto a basket retypes the bookings for that basket's PoolType and moves them
 * there. The context menu sends, renames, edits, deletes or empties the selected basket, and
 * several of these rebuild the list afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Delegates;
using System.Drawing;
using System.Threading;
using Lanvitra.Basis.Properties;

namespace Lanvitra.Basis.UI.D_Box
{
    /// <summary>
    /// A row whose Tag is a Pool is a basket. The single row without a Pool Tag is the "+" row, and
    /// every handler tells the two apart with "Tag is Pool".
    /// </summary>
    public class DBoxListForm : ContentForm
    {
        /// <summary>
        /// Index of the row that currently shows the selected image, or -1 if none. The selection
        /// handler indexes Rows with it, so it must be reset to -1 before rows are removed or
        /// rebuilt, or it can point at a different row or past the end.
        /// </summary>
        private int lastSelectedRow = -1;

        /// <summary>
        /// Container for designer components such as the context menu. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the rows but does not wire SelectionChanged. Selection handling starts in
        /// DBoxListForm_Shown, once rows have their final height and the initial row is chosen.
        /// </summary>
        public DBoxListForm()
        {
            InitializeComponent();

            // DataGridView.DoubleBuffered is protected, so it is set through reflection with
            // NonPublic binding. This reduces flicker when image cells and the painted text are
            // redrawn often.
            Type dgvType = dataGridView1.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty(
        "DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dataGridView1, true, null);
            // Passes ignoreSelection as true because no SelectionChanged handler is attached yet,
            // so there is nothing to detach or reattach.
            UpdateDboxList(true, true);
            dataGridView1.AllowDrop = true;
            // AppContext.Context outlives this form, so this subscription is removed again in
            // Dispose.
            AppContext.Context.UpdateDboxPoolOCR += UpdateDboxPoolOCR;
        }

        /// <summary>
        /// Unsubscribes before disposing so that later UpdateDboxPoolOCR events from the context no
        /// longer reach this form's grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            AppContext.Context.UpdateDboxPoolOCR -= UpdateDboxPoolOCR;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Refreshes the counts of one basket and repaints only its row. An ID that matches no row,
        /// such as -1, changes nothing. The loop stops at the first match.
        /// </summary>
        private void UpdateDboxPoolOCR(object sender, int poolID)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Tag is Pool && ((Pool)row.Tag).ID == poolID)
                {
                    ((Pool)row.Tag).UpdateBuchAnzahlAndOCR();
                    // The counts are drawn in RowPostPaint, not stored in the cell, so
                    // invalidating the row is what makes the new numbers appear.
                    dataGridView1.InvalidateRow(row.Index);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs once on first display. It fixes row heights, selects the basket opened last (or the
        /// first row), runs the selection handler by hand and only then subscribes it.
        /// </summary>
        private void DBoxListForm_Shown(object sender, System.EventArgs e)
        {
            // RowPostPaint computes text positions as RowIndex times row height, so every row must
            // share this 150-pixel height. Rows added later take it from RowTemplate.
            dataGridView1.RowTemplate.Height = 150;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Height = dataGridView1.RowTemplate.Height;
            }
            // Zero or less means no basket is stored for the current user. If the stored ID
            // matches no row, no row is selected here.
            if (AppContext.Context.CurrentBearbeiter.LastDBoxOpend > 0)
            {
                foreach (DataGridViewRow dgRow in dataGridView1.Rows)
                {
                    if ((dgRow.Tag as Pool)?.ID == AppContext.Context.CurrentBearbeiter.LastDBoxOpend)
                    {
                        dgRow.Selected = true;
                        break;
                    }
                }
            }
            else
            {
                // Row 0 always exists, because UpdateDboxList always appends the "+" row even when
                // there are no pools.
                dataGridView1.Rows[0].Selected = true;
            }

            // Called directly so the initial selection gets its selected image and sets
            // CurrentPool. At this point lastSelectedRow is still -1, so no previous image is
            // reset.
            dataGridView1_SelectionChanged(this, System.EventArgs.Empty);
            // Attached after the manual call, so the initial selection is handled exactly once.
            dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
        }

        /// <summary>
        /// The form holds no unsaved edits, so closing is never refused.
        /// </summary>
        public override bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Reapplies the 150-pixel height to all rows on each resize, which keeps the fixed-height
        /// arithmetic in RowPostPaint valid.
        /// </summary>
        private void DBoxListForm_Resize(object sender, System.EventArgs e)
        {
            dataGridView1.RowTemplate.Height = 150;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Height = dataGridView1.RowTemplate.Height;
            }
        }

        #region private methods
        /// <summary>
        /// Rebuilds all rows from AppContext.Context.DBoxPools, with one image row per pool tagged
        /// with that pool, then adds the untagged "+" row last. When updateBuchAnzahl is true, each
        /// pool's counts are recalculated first. Unless ignoreSelection is set, SelectionChanged is
        /// detached during the rebuild so that clearing and adding rows does not run the handler
        /// with a stale lastSelectedRow.
        /// </summary>
        private void UpdateDboxList(bool updateBuchAnzahl, bool ignoreSelection = false)
        {
            dataGridView1.SuspendLayout();
            if (!ignoreSelection)
            {
                dataGridView1.SelectionChanged -= new System.EventHandler(this.dataGridView1_SelectionChanged);
            }
            // Removes every row, including the "+" row. Callers that pass ignoreSelection as false
            // reset lastSelectedRow to -1 beforehand.
            dataGridView1.Rows.Clear();
            foreach (Pool buc in AppContext.Context.DBoxPools)
            {
                if (updateBuchAnzahl)
                {
                    buc.UpdateBuchAnzahlAndOCR();
                }
                // 196x136 is the basket image size. The selection handler uses the same size to
                // restore an unselected basket.
                Image img = new Bitmap(Properties.Resources.DBoxEmpty_Image, new Size(196, 136));
                dataGridView1.Rows.Add(img);
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Tag = buc;
            }
            // The "+" row uses a smaller 137x95 image, and the selection handler picks its sizes
            // by whether the Tag is a Pool.
            Image imgNew = new Bitmap(Properties.Resources.DBoxEmpty_Image, new Size(137, 95));
            dataGridView1.Rows.Add(imgNew);
            // A top-right alignment with 7 pixels of top padding sets the small "+" image apart
            // from the centred basket images.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Style = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.TopRight,
                Padding = new Padding(0, 7, 0, 0)
            };
            if (!ignoreSelection)
            {
                dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            }
            dataGridView1.ResumeLayout();
        }
        #endregion
        #region dataGridView Events

        /// <summary>
        /// Draws over each row after the grid paints its image. Basket rows get the document count
        /// at the right edge and up to two lines of name text. The "+" row gets a large "+".
        /// Positions come from RowIndex times row height minus the scroll offset, not from
        /// e.RowBounds.Y, which is why all rows share one height.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (dataGridView1.Rows[e.RowIndex].Tag is Pool)
            {
                Pool buc = dataGridView1.Rows[e.RowIndex].Tag as Pool;
                Rectangle rowbounds = e.RowBounds;
                Font fntR = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Example: with rows of 150 pixels, row 2 and a scroll offset of 100, the count is
                // drawn at 2*150+37-100 = 237.
                float y = e.RowIndex * rowbounds.Height + 37 - dataGridView1.VerticalScrollingOffset;
                string s = buc.BuchungsAnzahl.ToString();
                SizeF sizeInt = e.Graphics.MeasureString(s, fntR);
                // The count starts 35 pixels in from the right edge of the row.
                PointF loc = new PointF(rowbounds.Width - 35, y);
                // The count is green when the number of OCR-ready bookings equals the total and
                // red otherwise.
                Color col = buc.BuchAnzahlOCROK == buc.BuchungsAnzahl ? Color.FromArgb(255, 0, 132, 0) : Color.Red;
                // An empty basket overrides the colour check. With zero bookings, the OCR count
                // cannot differ in a way that matters.
                if (buc.BuchungsAnzahl == 0) col = Color.Black;
                e.Graphics.DrawString(s, fntR, new SolidBrush(col), loc);

                fntR = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                // The pool name holds up to two display lines separated by '|'. The first part is
                // always drawn, and only the first two parts are used.
                string[] names = buc.Name.Split('|');
                SizeF size = e.Graphics.MeasureString(names[0], fntR);
                // Centres the first line on a point 52+41 = 93 pixels into the row. For a text
                // height of 20, it starts at 52+41-10 = 83 before the scroll offset.
                y = e.RowIndex * rowbounds.Height + 52 + (41 - size.Height / 2) - dataGridView1.VerticalScrollingOffset;
                loc = new PointF(rowbounds.Width / 2 - size.Width / 2, y);
                e.Graphics.DrawString(names[0], fntR, new SolidBrush(Color.White), loc);
                // The second line is drawn only if it exists and is not blank, so a name without
                // '|' shows one line.
                if (names.Length > 1 && !string.IsNullOrWhiteSpace(names[1]))
                {
                    SizeF size2 = e.Graphics.MeasureString(names[1], fntR);
                    // Places the second line below the first by its own height plus 5 pixels. This
                    // uses size2 for both offsets, which assumes the two lines have equal height
                    // in this font.
                    y = e.RowIndex * rowbounds.Height + 52 + (41 - size2.Height / 2) - dataGridView1.VerticalScrollingOffset + size2.Height + 5;
                    loc = new PointF(rowbounds.Width / 2 - size2.Width / 2, y);
                    e.Graphics.DrawString(names[1], fntR, new SolidBrush(Color.White), loc);
                }
            }
            else
            {
                // No Pool in the Tag marks the "+" row.
                Font fntR = new Font("Microsoft Sans Serif", 20, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                SizeF size = e.Graphics.MeasureString("+", fntR);
                Rectangle rowbounds = e.RowBounds;
                // Centres the "+" vertically on a point 37+29 = 66 pixels into the row.
                float y = e.RowIndex * rowbounds.Height + 37 + (29 - size.Height / 2) - dataGridView1.VerticalScrollingOffset;
                // Centres the "+" horizontally in the area right of the first 59 pixels.
                // (rowbounds.Width - 59) / 2 is integer division, so for width 250 this gives
                // 59+95 = 154 minus half the glyph width.
                float x = 59 + (rowbounds.Width - 59) / 2 - size.Width / 2;
                PointF loc = new PointF(x, y);
                e.Graphics.DrawString("+", fntR, new SolidBrush(Color.White), loc);
            }
        }

        /// <summary>
        /// A double-click on the "+" row opens the new-basket dialog. Double-clicks on basket rows
        /// do nothing.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Null is passed to NewDboxPool as the pool because a new basket is being created.
            if (!(dataGridView1.Rows[e.RowIndex].Tag is Pool))
            {
                NewDboxPool frmNewPool = new NewDboxPool(null, false);
                if (frmNewPool.ShowDialog() == DialogResult.OK)
                {
                    frmNewPool.DboxPool.UpdateBuchAnzahlAndOCR();
                    dataGridView1.ClearSelection();
                    lastSelectedRow = -1;
                    // Detached so that removing and re-adding rows below does not run the
                    // selection handler part-way through.
                    dataGridView1.SelectionChanged -= this.dataGridView1_SelectionChanged;
                    DataGridViewRow newRow = dataGridView1.Rows[dataGridView1.Rows.Count - 1];
                    // The "+" row is removed and then re-added, so the new basket lands directly
                    // above it and "+" stays the last row.
                    dataGridView1.Rows.Remove(newRow);
                    Image img = new Bitmap(Properties.Resources.DBoxEmpty_Image, new Size(196, 136));
                    dataGridView1.Rows.Add(img);
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Tag = frmNewPool.DboxPool;
                    // The same row object goes back in, keeping its small image and top-right
                    // style.
                    dataGridView1.Rows.Add(newRow);
                    dataGridView1.ClearSelection();
                    // The "+" row gets its normal image back when the new basket is selected, and
                    // the new basket becomes the current pool as a basket chosen in the list does.
                    lastSelectedRow = newRow.Index;
                    dataGridView1.SelectionChanged += this.dataGridView1_SelectionChanged;
                    // newRow.Index - 1 is the basket just added. Selecting it runs the reattached
                    // handler.
                    dataGridView1.Rows[newRow.Index - 1].Selected = true;
                    // Processes pending paint messages so the new row and its images show before
                    // the handler returns.
                    Application.DoEvents();
                }
            }
        }


        /// <summary>
        /// Deletes the selected basket after a confirmation that defaults to No. A second
        /// confirmation appears only when the basket still holds documents. Deletion goes through
        /// AppContext.Context.DeletePool, after which CurrentPool is cleared and the row is
        /// removed.
        /// </summary>
        private void korbLöschenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow currentRow = dataGridView1.SelectedRows[0];
                if (currentRow.Tag is Pool)
                {
                    string[] names = ((Pool)currentRow.Tag).Name.Split('|');
                    if (DialogResult.Yes ==
                        MessageBoxEx.Show(this,
                                        $"Soll der Korb \"{names.First()}\" gelöscht werden?",
                                        "Korb löschen?",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2))
                    {
                        // Short-circuits on zero documents, so an empty basket needs only the
                        // first confirmation.
                        if (((Pool)currentRow.Tag).BuchungsAnzahl == 0 || MessageBoxEx.Show(this,
                                        "Der Korb enthält " + ((Pool)currentRow.Tag).BuchungsAnzahl.ToString() + " Dokumente, die ebenfalls gelöscht werden.\nLöschen fortsetzen?",
                                        "Korb wirklich löschen?",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // CurrentPool is cleared because it may be the basket being deleted.
                            AppContext.Context.DeletePool((Pool)currentRow.Tag);
                            AppContext.Context.CurrentPool = null;
                            dataGridView1.Rows.Remove(currentRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the basket dialog in rename mode (second argument true). On OK it copies only the
        /// Name back into the row's pool and repaints the row. MultiSelect is off, so at most one
        /// row can be selected.
        /// </summary>
        private void korbUmbennenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                DataGridViewRow currentRow = dataGridView1.SelectedRows[0];
                if (currentRow.Tag is Pool)
                {
                    NewDboxPool frmNewPool = new NewDboxPool(currentRow.Tag as Pool, true);
                    if (frmNewPool.ShowDialog() == DialogResult.OK)
                    {
                        // The counts are refreshed here, but the row is then only invalidated, so
                        // RowPostPaint redraws the new name.
                        frmNewPool.DboxPool.UpdateBuchAnzahlAndOCR();
                        (dataGridView1.SelectedRows[0].Tag as Pool).Name = frmNewPool.DboxPool.Name;
                        dataGridView1.InvalidateRow(dataGridView1.SelectedRows[0].Index);
                    }
                }
            }
        }

        /// <summary>
        /// A right-click selects the row under the cursor before the context menu opens, so the
        /// menu acts on that row. A right-click on empty space keeps the previous selection.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = dataGridView1.HitTest(e.X, e.Y);
                // HitTest returns -1 when the point is not over a row.
                if (hitTest.RowIndex >= 0)
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[hitTest.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Shapes the context menu for the selected row. It is cancelled on the "+" row. Pools of
        /// type DBoxEntry show only the send and empty items. All other pools show rename, edit and
        /// delete, and hide the empty item.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridView1.SelectedRows[0];
                if (row.Tag is Pool)
                {
                    // Sending needs at least one booking, so the send item is disabled for an
                    // empty basket.
                    belegeÜberführenInPoolToolStripMenuItem.Enabled = ((Pool)row.Tag).BuchungsAnzahl > 0;
                    // Empty is offered for a DBoxEntry pool only while it holds documents.
                    if (((Pool)row.Tag).PoolType == PoolType.DBoxEntry)
                    {
                        toolStripSeparator1.Visible = false;
                        korbUmbennenToolStripMenuItem.Visible = false;
                        verteilerLöschenToolStripMenuItem.Visible = false;
                        korbBearbeitenToolStripMenuItem.Visible = false;
                        posteingangLeerenToolStripMenuItem.Visible = ((Pool)row.Tag).BuchungsAnzahl > 0;
                    }
                    else
                    {
                        toolStripSeparator1.Visible = true;
                        korbUmbennenToolStripMenuItem.Visible = true;
                        verteilerLöschenToolStripMenuItem.Visible = true;
                        korbBearbeitenToolStripMenuItem.Visible = true;
                        posteingangLeerenToolStripMenuItem.Visible = false;
                    }
                }
                else
                {
                    // The "+" row has no pool to act on, so no menu opens for it.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Swaps images so only the selected row shows the selected artwork, and sets
        /// AppContext.Context.CurrentPool from the row's Tag (null for the "+" row). For a basket,
        /// it also stores its ID as the current user's last opened basket.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
        {
            dataGridView1.SuspendLayout();
            // Restores the previously selected row to its normal image. Its size depends on
            // whether the row is a basket or the "+" row.
            if (lastSelectedRow >= 0)
            {
                if (dataGridView1.Rows[lastSelectedRow].Tag is Pool)
                {
                    ((DataGridViewImageCell)dataGridView1.Rows[lastSelectedRow].Cells[0]).Value = new Bitmap(Properties.Resources.DBoxEmpty_Image, new Size(196, 136));
                }
                else
                {
                    ((DataGridViewImageCell)dataGridView1.Rows[lastSelectedRow].Cells[0]).Value = new Bitmap(Properties.Resources.DBoxEmpty_Image, new Size(137, 95));
                }
            }

            // With MultiSelect off, this is the only-one-row case. When the selection is empty,
            // only lastSelectedRow is cleared.
            if (dataGridView1.SelectedRows.Count == 1)
            {
                // Casting a null Tag gives null, so selecting the "+" row sets CurrentPool to
                // null.
                AppContext.Context.CurrentPool = (Pool)dataGridView1.SelectedRows[0].Tag;
                // A null CurrentPool means the "+" row, which takes the small selected image.
                // Baskets take the large one.
                if (AppContext.Context.CurrentPool == null)
                {
                    ((DataGridViewImageCell)dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[0]).Value = new Bitmap(Properties.Resources.DBoxSelected_Image, new Size(137, 95));
                }
                else
                {
                    ((DataGridViewImageCell)dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[0]).Value = new Bitmap(Properties.Resources.DBoxSelected_Image, new Size(196, 136));
                }
                // Stored so the next selection change can restore this row's image.
                lastSelectedRow = dataGridView1.SelectedRows[0].Index;
                if (AppContext.Context.CurrentPool != null)
                {
                    // The user is saved only when the stored basket actually changes, which avoids
                    // a save on every reselection of the same basket.
                    if (AppContext.Context.CurrentBearbeiter.LastDBoxOpend != AppContext.Context.CurrentPool.ID)
                    {
                        AppContext.Context.CurrentBearbeiter.LastDBoxOpend = AppContext.Context.CurrentPool.ID;
                        AppContext.Context.SaveCurrentBearbeiter();
                    }
                }
            }
            else
            {
                lastSelectedRow = -1;
            }
            dataGridView1.ResumeLayout();
        }
        #endregion
        #region Drag & drop Events
        /// <summary>
        /// Handles a drop of bookings onto a basket. It checks permission, finds the target row,
        /// shows an open-basket image and retypes each booking for the target's PoolType. It gives
        /// each booking the next SortID, moves it, refreshes the counts and then restores the
        /// closed image.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // The drop is refused only when the user has neither the distribute permission nor the
            // capture permission.
            if (!AppContext.Context.CurrentBearbeiter.CanDistributeDBox && !AppContext.Context.CurrentBearbeiter.WithDBoxErfassung)
            {
                MessageBoxEx.Show(this,
                                  "Sie sind nicht berechtigt Dokumenten zu verteilen!",
                                  "Verteilen nicht erlaubt!",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);
                e.Effect = DragDropEffects.None;

                return;
            }
            // DragEventArgs coordinates are in screen space, so they are converted to grid client
            // coordinates before the hit test.
            Point clientPoint = dataGridView1.PointToClient(new Point(e.X, e.Y));
            var hitTest = dataGridView1.HitTest(clientPoint.X, clientPoint.Y);

            int toRowIndex = hitTest.RowIndex;
            // A drop outside any row is ignored without a message.
            if (toRowIndex == -1)
            {
                return;
            }
            DataGridViewRow toRow = dataGridView1.Rows[toRowIndex];
            // dataGridView1_DragEnter always sets Move, so in practice this branch depends on the
            // target being a basket. A drop on the "+" row shows the message in the else branch.
            if (toRow.Tag is Pool && e.Effect == DragDropEffects.Move)
            {
                // Shows the open-basket image while the bookings are processed.
                dataGridView1.SuspendLayout();
                ((DataGridViewImageCell)dataGridView1.Rows[toRowIndex].Cells[0]).Value =
                    new Bitmap(Properties.Resources.DBoxEmptyOpen_Image, new Size(196, 136));
                dataGridView1.ResumeLayout();
                // Refresh paints at once. Without it, the open image would not appear before this
                // synchronous handler finishes.
                dataGridView1.Refresh();
                // Only a List<Buchung> payload is accepted. Any other payload yields null and the
                // handler returns.
                List<Buchung> buchungen = (List<Buchung>)e.Data.GetData(typeof(List<Buchung>));
                if (buchungen == null)
                {
                    return;
                }

                var updateOCRLast = -1;
                Pool toDBoxPool = (Pool)toRow.Tag;
                // Bookings are processed one by one. If the check below returns, bookings earlier
                // in the list have already been moved.
                foreach (Buchung buchung in buchungen)
                {
                    // A booking that is already in the target basket stops the whole drop with a
                    // message.
                    if (toDBoxPool.ID == buchung.PoolID)
                    {
                        MessageBoxEx.Show(this,
                                          "Bitte anderen Korb verwenden oder neuen Korb beschriften!",
                                          "Kann hier nicht verteilen!",
                                          MessageBoxButtons.OK);
                        return;
                    }
                    // Remembers the source pool of the last booking. Only that source and the
                    // target get their counts refreshed afterwards.
                    updateOCRLast = buchung.PoolID;
                    // AR and ER pools set only the booking type and leave the accounts as they
                    // are. Bank and all other pools also adjust the position-0 accounts below.
                    if (toDBoxPool.PoolType == PoolType.ARPool)
                    {
                        buchung.Type = BuchungsType.RechnungAnKunde;
                    }
                    else if (toDBoxPool.PoolType == PoolType.ERPool)
                    {
                        buchung.Type = BuchungsType.RechnungVonLieferant;
                    }
                    else
                    {
                        if (toDBoxPool.PoolType == PoolType.BankPool)
                        {
                            buchung.Type = BuchungsType.Bank;
                            // For a bank basket, the position-0 movement on the non-Haben side
                            // gets the bank's Sachkonto, and the Haben side is cleared.
                            foreach (Lanvitra.Basis.Objekte.Buchungen.Bewegung bewegung in buchung.Bewegungen)
                            {
                                // Only position 0 is touched. Other positions keep their accounts.
                                if (bewegung.Position == 0)
                                {
                                    // The account is written only when it is missing or differs
                                    // from the bank's Sachkonto.
                                    if (!bewegung.IstHabenNichtSoll)
                                    {
                                        if (bewegung.Konto == null || Convert.ToInt32(bewegung.Konto) != toDBoxPool.BankKonto.Sachkonto)
                                        {
                                            bewegung.Konto = toDBoxPool.BankKonto.Sachkonto;
                                        }
                                    }
                                    else
                                    {
                                        bewegung.Konto = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            buchung.Type = BuchungsType.Sonstige;
                            foreach (Lanvitra.Basis.Objekte.Buchungen.Bewegung bewegung in buchung.Bewegungen)
                            {
                                if (bewegung.Position == 0)
                                {
                                    bewegung.Konto = null;
                                }
                            }
                        }
                    }
                    // Appends the booking after the target's current last SortID. Existing IDs 3
                    // and 7 give 8, and an empty basket gives 0+1 = 1 through DefaultIfEmpty.
                    buchung.SortID = AppContext.Context.GetBuchungen(toDBoxPool).Select(b => b.SortID).DefaultIfEmpty(0).Max() + 1;
                    // The SortID and type are set before the move, so they travel with the booking
                    // into the target pool.
                    AppContext.Context.MoveBuchungToNewPool(buchung, toDBoxPool);
                }
                // Raised once, after all bookings are moved and before counts and images are
                // refreshed.
                UtilCol.InvokeEventHandler(AppContext.Context.DragAndDropVorabFinished, new object[] { this, e });
                // The counts are refreshed only when the user has the basket feature enabled.
                // updateOCRLast is -1 for an empty list, which matches no row.
                if (AppContext.Context.CurrentBearbeiter.HasDBoxEnabled)
                {
                    UpdateDboxPoolOCR(this, updateOCRLast);
                    UpdateDboxPoolOCR(this, toDBoxPool.ID);
                }
                // Keeps the open image visible for half a second. This blocks the UI thread while
                // it waits.
                Thread.Sleep(500);
                dataGridView1.SuspendLayout();
                ((DataGridViewImageCell)dataGridView1.Rows[toRowIndex].Cells[0]).Value =
                    new Bitmap(Properties.Resources.DBoxEmpty_Image, new Size(196, 136));
                dataGridView1.ResumeLayout();
                dataGridView1.Refresh();
            }
            else
            {
                MessageBoxEx.Show(this,
                                  "Bitte angelegten Korb verwenden oder neuen Korb beschriften!",
                                  "Kann hier nicht verteilen!",
                                  MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Every drag over the grid is offered Move. OnDragDrop relies on this when it checks
        /// e.Effect.
        /// </summary>
        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        #endregion

        /// <summary>
        /// Opens the basket dialog in edit mode (second argument false) and puts the returned pool
        /// into the row. If the PoolType changed, every saved booking in the basket is retyped and
        /// saved in one batch. CurrentPool is then cleared.
        /// </summary>
        private void korbBearbeitenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow currentRow = dataGridView1.SelectedRows[0];
                if (currentRow.Tag is Pool)
                {
                    // The type is captured before the dialog so a type change can be detected
                    // afterwards.
                    PoolType polType = ((Pool)currentRow.Tag).PoolType;
                    NewDboxPool frmNewPool = new NewDboxPool(currentRow.Tag as Pool, false);
                    if (frmNewPool.ShowDialog() == DialogResult.OK)
                    {
                        frmNewPool.DboxPool.UpdateBuchAnzahlAndOCR();
                        dataGridView1.SelectedRows[0].Tag = frmNewPool.DboxPool;
                        dataGridView1.ClearSelection();
                        // If the type is unchanged, no booking is touched.
                        if (polType != frmNewPool.DboxPool.PoolType)
                        {
                            List<Buchung> saveBuchungList = new List<Buchung>();
                            LinkedList<Buchung> booksInPool = AppContext.Context.GetBuchungenWithoutNew(frmNewPool.DboxPool);
                            foreach (Buchung book in booksInPool)
                            {
                                // An ID of -1 marks a booking that is not saved yet. Such bookings
                                // are skipped here, in sending and in moving.
                                if (book.ID != -1)
                                {
                                    // The type mapping matches OnDragDrop. Here AR and ER also
                                    // clear the position-0 account, which OnDragDrop leaves as it
                                    // is.
                                    if (frmNewPool.DboxPool.PoolType == PoolType.ARPool)
                                    {
                                        book.Type = BuchungsType.RechnungAnKunde;
                                        foreach (Bewegung bew in book.Bewegungen)
                                        {
                                            if (bew.Position == 0)
                                            {
                                                bew.Konto = null;
                                            }
                                        }
                                    }
                                    else if (frmNewPool.DboxPool.PoolType == PoolType.ERPool)
                                    {
                                        book.Type = BuchungsType.RechnungVonLieferant;
                                        foreach (Bewegung bew in book.Bewegungen)
                                        {
                                            if (bew.Position == 0)
                                            {
                                                bew.Konto = null;
                                            }
                                        }
                                    }
                                    else if (frmNewPool.DboxPool.PoolType == PoolType.BankPool)
                                    {
                                        book.Type = BuchungsType.Bank;
                                        foreach (Bewegung bew in book.Bewegungen)
                                        {
                                            if (bew.Position == 0)
                                            {
                                                if (!bew.IstHabenNichtSoll)
                                                {
                                                    if (bew.Konto == null || Convert.ToInt32(bew.Konto) != frmNewPool.DboxPool.BankKonto.Sachkonto)
                                                    {
                                                        bew.Konto = frmNewPool.DboxPool.BankKonto.Sachkonto;
                                                    }
                                                }
                                                else
                                                {
                                                    bew.Konto = null;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        book.Type = BuchungsType.Sonstige;
                                        foreach (Bewegung bew in book.Bewegungen)
                                        {
                                            if (bew.Position == 0)
                                            {
                                                bew.Konto = null;
                                            }
                                        }
                                    }
                                    // The OCR status is reset to 0 for each retyped booking.
                                    book.OCRStatus = 0;
                                    saveBuchungList.Add(book);
                                }
                            }
                            // Saves all retyped bookings in one call.
                            AppContext.Context.SaveBuchungen(saveBuchungList, false, false, false);
                        }
                        // CurrentPool is cleared because the selection was cleared above.
                        AppContext.Context.CurrentPool = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the first context-menu item is clicked. It creates a new Pool named after the
        /// basket's first display line and numbers it within the current month. The basket's saved
        /// bookings move into it, and then it is sent. On success, the basket's archive folder is
        /// deleted and the list is rebuilt. On failure, the bookings are moved to
        /// AppContext.Context.CurrentPool and the new pool is deleted.
        /// </summary>
        private void poolSendenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow currentRow = dataGridView1.SelectedRows[0];
                if (currentRow.Tag is Pool)
                {
                    Pool dBoxPool = (Pool)currentRow.Tag;

                    string[] names = dBoxPool.Name.Split('|');
                    // Monat is year*100+month, so month 7 of a year is stored as that year times
                    // 100 plus 7.
                    Pool newPool = new Pool()
                    {
                        Name = names[0],
                        AngelegtUm = DateTime.Now,
                        AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel,
                        Monat = DateTime.Now.Year * 100 + DateTime.Now.Month

                    };
                    Pool newPool_ = newPool;
                    newPool_.BearbeitetUm = DateTime.Now;
                    newPool_.BearbeitetVon = AppContext.Context.CurrentBearbeiter.Kuerzel;
                    newPool_.Bearbeiter.Clear();
                    // Every known user's Kuerzel is added to the new pool.
                    foreach (Bearbeiter bearbeiter in AppContext.Context.BearbeiterList)
                    {
                        newPool_.Bearbeiter.AddLast(bearbeiter.Kuerzel);
                    }
                    // Example: if this month's pools have Nummer 1 and 4, the new pool gets 5.
                    // With none, it gets 1.
                    if (newPool_.ID == -1)
                    {
                        int iNextNumber = 1;
                        foreach (Pool pool in AppContext.Context.Pools)
                        {
                            if (pool.Monat == DateTime.Now.Year * 100 + DateTime.Now.Month && pool.Nummer >= iNextNumber)
                            {
                                iNextNumber = pool.Nummer + 1;
                            }
                        }
                        newPool_.Nummer = iNextNumber;
                    }
                    // The pool is marked closed at creation, before it is saved and sent.
                    newPool_.GeschlossenUm = DateTime.Now;
                    // Saved before the bookings move so the new pool exists as their target.
                    // SetLastChangeMade records a pool change.
                    AppContext.Context.DBContext.SavePool(newPool_);
                    AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
                    // The context menu enables this action only when the basket has bookings, so
                    // bucList.First has a value.
                    LinkedList<Buchung> bucList = AppContext.Context.GetBuchungenWithoutNew(dBoxPool);
                    int updateOCRLast = -1;
                    List<Buchung> payIDs = new List<Buchung>();
                    updateOCRLast = bucList.First.Value.PoolID;
                    foreach (Buchung book in bucList)
                    {
                        if (book.ID != -1)
                        {
                            payIDs.Add(book);
                        }
                    }
                    // Only bookings with an ID other than -1 are moved. Unsaved ones stay in the
                    // basket.
                    AppContext.Context.MoveBuchungenToNewPool(payIDs, newPool_);
                    // Everything after this depends on whether SendPool reports success.
                    if (AppContext.Context.SendPool(newPool_, null))
                    {
                        dataGridView1.ClearSelection();
                        lastSelectedRow = -1;
                        // The selection and lastSelectedRow are cleared first because
                        // UpdateDboxList below rebuilds every row.
                        UtilCol.DeleteDirectory(AppContext.Context.Options.PoolArchivPath + dBoxPool.ID.ToString(), true);
                        // Notifies listeners with the current pool after the send.
                        UtilCol.InvokeEventHandler(AppContext.Context.OnDboxPoolChanged, new object[] { this, new PoolEventArg(AppContext.Context.CurrentPool) });
                        UpdateDboxList(true, false);
                    }
                    else
                    {
                        // Undoes the move and removes the pool created above, then records the
                        // pool change again.
                        AppContext.Context.MoveBuchungenToNewPool(payIDs, AppContext.Context.CurrentPool);
                        AppContext.Context.DeletePool(newPool_);
                        AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a pool, then reassigns the basket's saved bookings to it by setting
        /// PoolID and saving. For a basket other than DBoxEntry, it then asks whether to delete the
        /// basket. If not, it clears the archive folder and rebuilds the list.
        /// </summary>
        private void belegeÜberführenInPoolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow currentRow = dataGridView1.SelectedRows[0];
                if (currentRow.Tag is Pool)
                {
                    Pool dBoxPool = (Pool)currentRow.Tag;

                    string[] names = dBoxPool.Name.Split('|');

                    PoolSelectionDialog poolSelectDialog = new PoolSelectionDialog("Belege aus Korb " + names.First(), DateTime.Now.Year, DateTime.Now.Month, true);
                    poolSelectDialog.setInfoLabel(Global.RES("IDS_DBOX_TO_POOL"));

                    // Only an OK result with a pool actually selected continues.
                    if (poolSelectDialog.ShowDialog() == DialogResult.OK && poolSelectDialog.SelectedPool != null)
                    {
                        string message = string.Format("Sollen die Blege aus Körbchen {0} in Pool {1} überführt werden?", names.First(), poolSelectDialog.SelectedPool.Name);
                        DialogResult result = MessageBoxEx.Show(this, message, "Belege überführen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            Pool selectedPool = poolSelectDialog.SelectedPool;
                            LinkedList<Buchung> bucList = AppContext.Context.GetBuchungenWithoutNew(dBoxPool);
                            List<Buchung> buchungen = new List<Buchung>();
                            foreach (Buchung book in bucList)
                            {
                                if (book.ID != -1)
                                {
                                    // The bookings are moved by setting PoolID and saving, not
                                    // through the context's move methods.
                                    book.PoolID = selectedPool.ID;
                                    buchungen.Add(book);
                                }
                            }
                            // Saved before the grid is touched. lastSelectedRow is cleared because
                            // rows may be removed or rebuilt next.
                            AppContext.Context.SaveBuchungen(buchungen, false, false, false);
                            dataGridView1.ClearSelection();
                            lastSelectedRow = -1;

                            // A DBoxEntry pool is never offered for deletion, and for it the list
                            // is not rebuilt.
                            if (dBoxPool.PoolType != PoolType.DBoxEntry)
                            {
                                DialogResult korb = MessageBoxEx.Show(this,
                                                                $"Soll der Korb \"{names.First()}\" gelöscht werden?",
                                                                "Korb löschen?",
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question);

                                if (DialogResult.Yes == korb)
                                {
                                    AppContext.Context.DeletePool(dBoxPool);
                                    AppContext.Context.CurrentPool = null;
                                    dataGridView1.Rows.Remove(currentRow);
                                }
                                else
                                {
                                    // If the basket is kept, its archive folder is still deleted
                                    // and the counts are reloaded through the rebuild.
                                    UtilCol.DeleteDirectory(AppContext.Context.Options.PoolArchivPath + dBoxPool.ID.ToString(), true);
                                    UpdateDboxList(true, false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every saved booking in the selected basket after two confirmations that default
        /// to No, then rebuilds the list. The context menu shows this item only for a DBoxEntry
        /// pool with documents.
        /// </summary>
        private void posteingangLeerenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var currentRow = dataGridView1.SelectedRows[0];
            if (currentRow.Tag is Pool dbPool)
            {
                // The second prompt repeats the document count before anything is deleted.
                if (MessageBoxEx.Show(this, "Inhalt von Posteingang leeren?", "Posteingang leeren?",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (MessageBoxEx.Show(this, "Achtung, der Korb Posteingang enthält " + dbPool.BuchungsAnzahl.ToString() +
                                               " Dokumente.\nLöschen fortsetzen?",
                                              "Posteingang wirklich leeren?",
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The bookings are copied first so that the deletion loop does not iterate
                        // the sequence that the deletions change.
                        var buchungList = new List<Buchung>();
                        foreach (var buchung in AppContext.Context.GetBuchungenWithoutNew(dbPool))
                        {
                            buchungList.Add(buchung);
                        }
                        foreach (Buchung buchung in buchungList)
                        {
                            AppContext.Context.DeleteBuchung(buchung);
                        }
                        // Rebuilding reloads the now-zero counts.
                        UpdateDboxList(true, false);
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.DboxImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.belegeÜberführenInPoolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.korbUmbennenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.korbBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verteilerLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posteingangLeerenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DboxImage});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 4;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(250, 425);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.dataGridView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // DboxImage
            // 
            this.DboxImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DboxImage.DataPropertyName = "DboxImage";
            this.DboxImage.HeaderText = "Column1";
            this.DboxImage.Name = "DboxImage";
            this.DboxImage.ReadOnly = true;
            this.DboxImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.belegeÜberführenInPoolToolStripMenuItem,
            this.toolStripSeparator1,
            this.korbUmbennenToolStripMenuItem,
            this.korbBearbeitenToolStripMenuItem,
            this.verteilerLöschenToolStripMenuItem,
            this.posteingangLeerenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(228, 120);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // belegeÜberführenInPoolToolStripMenuItem
            // 
            this.belegeÜberführenInPoolToolStripMenuItem.Name = "belegeÜberführenInPoolToolStripMenuItem";
            this.belegeÜberführenInPoolToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.belegeÜberführenInPoolToolStripMenuItem.Text = "Korb an Buchhaltung senden";
            this.belegeÜberführenInPoolToolStripMenuItem.Click += new System.EventHandler(this.poolSendenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // korbUmbennenToolStripMenuItem
            // 
            this.korbUmbennenToolStripMenuItem.Name = "korbUmbennenToolStripMenuItem";
            this.korbUmbennenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.korbUmbennenToolStripMenuItem.Text = "Korb umbenennen";
            this.korbUmbennenToolStripMenuItem.Click += new System.EventHandler(this.korbUmbennenToolStripMenuItem_Click);
            // 
            // korbBearbeitenToolStripMenuItem
            // 
            this.korbBearbeitenToolStripMenuItem.Name = "korbBearbeitenToolStripMenuItem";
            this.korbBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.korbBearbeitenToolStripMenuItem.Text = "Korb bearbeiten";
            this.korbBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.korbBearbeitenToolStripMenuItem_Click);
            // 
            // verteilerLöschenToolStripMenuItem
            // 
            this.verteilerLöschenToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.verteilerLöschenToolStripMenuItem.Name = "verteilerLöschenToolStripMenuItem";
            this.verteilerLöschenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.verteilerLöschenToolStripMenuItem.Text = "Korb löschen";
            this.verteilerLöschenToolStripMenuItem.Click += new System.EventHandler(this.korbLöschenToolStripMenuItem_Click);
            // 
            // posteingangLeerenToolStripMenuItem
            // 
            this.posteingangLeerenToolStripMenuItem.Name = "posteingangLeerenToolStripMenuItem";
            this.posteingangLeerenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.posteingangLeerenToolStripMenuItem.Text = "Posteingang leeren";
            this.posteingangLeerenToolStripMenuItem.Click += new System.EventHandler(this.posteingangLeerenToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toolStrip, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 450);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // toolStrip
            // 
            this.toolStrip.AllowMerge = false;
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(116)))), ((int)(((byte)(138)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Location = new System.Drawing.Point(0, 425);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(250, 25);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip";
            // 
            // DBoxListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DBoxListForm";
            this.Text = "DBoxListForm";
            this.Shown += new System.EventHandler(this.DBoxListForm_Shown);
            this.Resize += new System.EventHandler(this.DBoxListForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The single-column grid holding one row per basket plus the "+" row.
        /// </summary>
        private DataGridView dataGridView1;
        private DataGridViewImageColumn DboxImage;

        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// The "Korb löschen" item. Its Click is wired to korbLöschenToolStripMenuItem_Click.
        /// </summary>
        private ToolStripMenuItem verteilerLöschenToolStripMenuItem;
        private ToolStripMenuItem korbUmbennenToolStripMenuItem;
        private ToolStripMenuItem korbBearbeitenToolStripMenuItem;
        /// <summary>
        /// The first menu item. Its Click is wired to poolSendenToolStripMenuItem_Click, and
        /// contextMenuStrip1_Opening enables it only for baskets with bookings.
        /// </summary>
        private ToolStripMenuItem belegeÜberführenInPoolToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStrip toolStrip;
        /// <summary>
        /// Shown by contextMenuStrip1_Opening only for a DBoxEntry pool that has documents.
        /// </summary>
        private ToolStripMenuItem posteingangLeerenToolStripMenuItem;
    }
}
