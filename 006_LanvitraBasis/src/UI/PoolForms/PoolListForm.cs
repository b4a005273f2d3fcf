/*
 * Lists pools in a read-only grid bound to poolBindingSource, colours each row by the pool's state
 * and stretches the name column to fill the free width. Size, first-show and column-width events
 * all call SetColumnWidths; the row paint handlers set the text colour and draw white edge lines,
 * and the scroll handler repaints strips after horizontal scrolling. A right-click first moves the
 * binding position to the clicked row in MouseDown, then CellMouseClick asks subscribers for a
 * menu and shows it. Derived forms use PrintPool and DeleteCurrentPool, which check the current
 * user's rights before acting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.PoolForms
{
    public partial class PoolListForm : ContentForm
    {
        #region DELEGATE EVENTS

        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign or invoke it
        /// directly; nothing in this class invokes it.
        /// </summary>
        public CurrentPoolChangedEventHandler PoolChanged;

        /// <summary>
        /// Asks the list for the menu of a row. Mono's DataGridView never raises its own
        /// RowContextMenuStripNeeded, so a right-click on a row raises this one and shows the menu.
        /// </summary>
        protected event DataGridViewRowContextMenuStripNeededEventHandler RowContextMenuStripNeeded;

        #endregion

        protected bool m_bAPoolForTheUserExists;

        /// <summary>
        /// InitializeComponent creates the grid and its columns and wires every handler below, so
        /// nothing else here works before it has run.
        /// </summary>
        public PoolListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always allows closing.
        /// </summary>
        public override bool CanClose()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Runs on every Dispose call, including when disposing is false, before the components
            // container is released.
            this.PopStatusText();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives PoolName whatever width the other visible columns leave. Example: client width 537
        /// and no vertical scrollbar; Spacer 3 + Nummer 70 + letzte Bearb. 80 + Inhalt 50 + Bearb.
        /// 50 + Status 90 = 343, so PoolName becomes 194. If the scrollbar is visible its system
        /// width is subtracted as well.
        /// </summary>
        protected void SetColumnWidths()
        {
            bool bVScrollVisible = false;
            int spaceleft;

            //vertikale scrollbar gefunden?
            foreach (Control control in this.dataGridPools.Controls)
            {
                // The grid's vertical scrollbar is looked up among its child controls; if none is
                // found it counts as hidden.
                if (control is VScrollBar)
                {
                    bVScrollVisible = control.Visible;
                    break;
                }
            }

            // Hidden columns are skipped in the subtraction below. The loop stops one short of the
            // last column, the hidden ID column, so the sum covers every visible column only while
            // that last column stays hidden.
            spaceleft = this.dataGridPools.ClientSize.Width - (bVScrollVisible ? SystemInformation.VerticalScrollBarWidth : 0);
            //summanbdie breite aller spalten ausser "PoolName" abziehen 
            for (int x = 0; x < this.dataGridPools.Columns.Count - 1; x++)
            {
                if (this.dataGridPools.Columns[x].Visible && this.dataGridPools.Columns[x].Name != "PoolName")
                    spaceleft -= this.dataGridPools.Columns[x].Width;
            }

            // At 80 pixels or less PoolName keeps its current width and the grid scrolls
            // horizontally instead.
            if (this.dataGridPools.Columns["PoolName"] != null && spaceleft > 80)
                this.dataGridPools.Columns["PoolName"].Width = spaceleft;
        }

        protected void PrintPool(Pool hPool)
        {
            // A user without RightPoolsBearbeiten may only print pools that have no Bearbeiter
            // entries or that list the user's Kuerzel.
            if (!AppContext.Context.CurrentBearbeiter.RightPoolsBearbeiten
                && hPool.Bearbeiter.Count != 0
                && !hPool.Bearbeiter.Contains(AppContext.Context.CurrentBearbeiter.Kuerzel))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SEE_POOL_CONTENT"),
                            Global.RES("IDS_RIGHTS_ERROR"), MessageBoxIcon.Error);

                return;
            }

            //öffne Druckauwahldialog
            if (this.printDialog.ShowDialog() != DialogResult.OK)
                return;

            //Waitcursor
            using (new WaitCursor())
            {
                //Druckprozess
                CrystalReportsDocument rpt = new CrystalReportsDocument();
                // The report file is loaded from the Berichte folder below the program's start
                // directory.
                rpt.Load(Application.StartupPath + @"\" + "Berichte" + @"\" + "Pool.rpt");

                //Pool
                rpt.DataSourceConnections[0].SetConnection("", AppContext.Context.MandantPath + "\\pool.mdb", false);
                // The report's first data source is pointed at the client's pool.mdb so it reads
                // the same data the list shows.
                rpt.DataSourceConnections[0].SetLogon("", UtilCol.DBKennwort.ToString());

                // The selected pool's ID is handed to the report through its PoolID formula field.
                rpt.DataDefinition.FormulaFields["PoolID"].Text = hPool.ID.ToString();

                rpt.PrintOptions.PrinterName = this.printDialog.PrinterSettings.PrinterName;
                // Copies is a short in PrinterSettings, hence the cast.
                rpt.PrintToPrinter((int)this.printDialog.PrinterSettings.Copies, this.printDialog.PrinterSettings.Collate, 0, 0);
            }
        }

        /// <summary>
        /// Checks run in this order: delete right, ownership, cash-account bookings, then
        /// confirmation; any failed check or a No answer returns without changing anything.
        /// </summary>
        protected void DeleteCurrentPool()
        {
            //darf bearbeiter benutzen?
            if (!AppContext.Context.CurrentBearbeiter.RightPoolsLoeschen)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_DELETE_POOL"),
                    Global.RES("IDS_RIGHTS_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // A current pool is required here; the next check dereferences it.
            Pool hPool = (Pool)this.poolBindingSource.Current;

            //pool kann nur von hinterlegtem Bearbeiter gelöscht werden
            if (!AppContext.Context.CurrentBearbeiter.RightPoolsBearbeiten
                && hPool.Bearbeiter.Count != 0
                && !hPool.Bearbeiter.Contains(AppContext.Context.CurrentBearbeiter.Kuerzel))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_CANT_DELETE_FOREIGN_POOL"),
                            Global.RES("IDS_RIGHTS_ERROR"));

                return;
            }

            //darf der Kassenbuchpool gelöscht werden (es gibt noch buchungen im kassenkonto und es wurden buchungen in das Kassenkonto übernommen)?
            if (hPool.KasseKonto == null)
            {
                // For a pool without its own cash account, deletion is refused as soon as one of
                // its bookings uses a cash account's Sachkonto on either side. The cash accounts
                // are loaded once, before the loop.
                List<KasseKonto> kasseKontenList = AppContext.Context.DBContext.GetKasseKonten();
                foreach (Buchung hBuchCheck in AppContext.Context.DBContext.GetBuchungen(hPool.ID))
                {
                    if ((hBuchCheck.HabenKonto != null && kasseKontenList.Any(kk => kk.Sachkonto == hBuchCheck.HabenKonto))
                        || (hBuchCheck.SollKonto != null && kasseKontenList.Any(kk => kk.Sachkonto == hBuchCheck.SollKonto)))
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_CANT_DELETE_KASSEN_POOL"),
                                    Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);

                        return;
                    }
                }
            }

            // A cash-account pool with bookings in a German Fibu, whose account the user has
            // validated, gets its bookings removed through DeleteKassenbuchBuchung; every other
            // pool only gets the plain confirmation.
            if (hPool.KasseKonto != null && hPool.BuchungsAnzahl > 0)
            {
                if (AppContext.Context.FibuIsDE() &&
                    AppContext.Context.AdminOptions.KasseKontoValidatedByUser.ContainsKey(hPool.KasseKonto.ID))
                {
                    // An already sent pool can only be handled with the day password, and the pool
                    // itself is passed to DeleteKassenbuchBuchung; an unsent pool passes null.
                    if (hPool.GesendetUm.HasValue)
                    {
                        if (!AppContext.Context.CurrentBearbeiter.IsDayPasswort)
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_CANT_DELETE_KASSEN_POOL"),
                                        Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
                            return;
                        }

                        if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_KASSENPOOL_QESTION"),
                                    Global.RES("IDS_DELETE_QUESTION_TITLE"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;

                        //buchung entfernen 
                        AppContext.Context.DeleteKassenbuchBuchung(AppContext.Context.GetBuchungen(hPool), DateTime.Now, AppContext.Context.CurrentBearbeiter.Kuerzel, true, hPool);
                    }
                    else
                    {
                        if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_KASSENPOOL_QESTION"),
                                    Global.RES("IDS_DELETE_QUESTION_TITLE"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;

                        //buchung entfernen 
                        AppContext.Context.DeleteKassenbuchBuchung(AppContext.Context.GetBuchungen(hPool), DateTime.Now, AppContext.Context.CurrentBearbeiter.Kuerzel, true, null);
                    }
                }
                else if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_POOL_QUESTION"),
                            Global.RES("IDS_DELETE_QUESTION_TITLE"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            else if (MessageBoxEx.Show(this,
                        Global.RES("IDS_DELETE_POOL_QUESTION"),
                        Global.RES("IDS_DELETE_QUESTION_TITLE"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //löschen
            if (AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.ID == hPool.ID)
            {
                // The current pool is cleared by ID before deletion so the context never points at
                // a removed pool.
                AppContext.Context.CurrentPool = null;
            }
            if (AppContext.Context.DeletePool(hPool))
            {
                // When the last row is deleted the position moves up first. Example: Count 5,
                // Position 4 becomes 3, then Remove drops index 4 and the selection stays on the
                // new last row.
                if (this.poolBindingSource.Position == this.poolBindingSource.Count - 1)
                {
                    this.poolBindingSource.Position = this.poolBindingSource.Count - 2;
                }

                this.poolBindingSource.Remove(hPool);
                // Removing a row can hide the vertical scrollbar, which changes the width
                // available to PoolName.
                this.SetColumnWidths();

                //nach dem löschen die alte Sichtbarkeit wieder herstellen 
                if (this.dataGridPools.CurrentRow != null)
                    this.dataGridPools.FirstDisplayedScrollingRowIndex = this.dataGridPools.CurrentRow.Index;

                AppContext.Context.ResetProgramState();
            }
            //wenn pool nicht gelöscht wurde einfach weitermachen
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            this.SetColumnWidths();
        }

        private void OnShown(object sender, System.EventArgs e)
        {
            this.SetColumnWidths();

            if (this.dataGridPools.CurrentRow != null)
                this.dataGridPools.FirstDisplayedScrollingRowIndex = this.dataGridPools.CurrentRow.Index;

            this.dataGridPools.Focus();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // PoolName is excluded because SetColumnWidths resizes it, which would raise this
            // event again.
            if (e.Column != this.dataGridPools.Columns["PoolName"])
                this.SetColumnWidths();
        }

        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The grid row index is used directly as an index into the binding list.
            Pool hPool = (Pool)this.poolBindingSource[e.RowIndex];

            // Colour priority from first match: received light grey, online red, sent grey, closed
            // royal blue, current pool green, otherwise black. The current pool is compared by
            // reference here, not by ID.
            if (hPool.EmpfangenUm != null)
            {
                this.dataGridPools.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightGray;
            }
            else
            {
                if (hPool.OnlineUm != null)
                {
                    this.dataGridPools.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                }
                else
                {
                    if (hPool.GesendetUm != null)
                    {
                        this.dataGridPools.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Gray;
                    }
                    else
                    {
                        if (hPool.GeschlossenUm != null)
                        {
                            this.dataGridPools.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.RoyalBlue;
                        }
                        else
                        {
                            if (hPool == AppContext.Context.CurrentPool)
                            {
                                this.dataGridPools.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Green;
                            }
                            else
                            {
                                this.dataGridPools.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }

            // Bitflags berechnen
            DataGridViewPaintParts removeStuff = 0;
            // The focus rectangle is dropped from the parts painted for each row.
            removeStuff |= DataGridViewPaintParts.Focus;

            e.PaintParts = e.PaintParts & ~removeStuff;
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // A white line is drawn over the left edge of each row, and over the right edge when
            // that edge lies right of zero.
            e.Graphics.DrawLine(new Pen(Color.White), e.RowBounds.Left, e.RowBounds.Top, e.RowBounds.Left, e.RowBounds.Bottom);

            if (e.RowBounds.Right > 0)
                e.Graphics.DrawLine(new Pen(Color.White), e.RowBounds.Right - 1, e.RowBounds.Top, e.RowBounds.Right - 1, e.RowBounds.Bottom);
        }

        private void OnScrollDataGrid(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolling is handled.
            if (e.ScrollOrientation != ScrollOrientation.HorizontalScroll)
                return;

            if (e.NewValue > e.OldValue)
            {
                bool bVScrollVisible = false;
                int spaceleft;

                //vertikale scrollbar gefunden?
                foreach (Control control in this.dataGridPools.Controls)
                {
                    if (control is VScrollBar)
                    {
                        bVScrollVisible = control.Visible;
                        break;
                    }
                }

                spaceleft = this.dataGridPools.ClientSize.Width - (bVScrollVisible ? SystemInformation.VerticalScrollBarWidth : 0);

                // Scrolling right invalidates a 1-pixel strip near the right edge. Example: free
                // width 520, scrolling from 10 to 30 gives delta 20, so x = 520 - 21 = 499.
                this.dataGridPools.Invalidate(new Rectangle(spaceleft - ((e.NewValue - e.OldValue) + 1), 0, 1, this.dataGridPools.Height));
            }
            else
            {
                // Scrolling left invalidates a strip from the left. Example: from 30 to 10 gives x
                // = 20 and width 21, across the full grid height.
                this.dataGridPools.Invalidate(new Rectangle(e.OldValue - e.NewValue, 0, (e.OldValue - e.NewValue) + 1, this.dataGridPools.Height));
            }
        }

        private void dataGridPools_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = this.dataGridPools.HitTest(e.X, e.Y);

                //wenn wir rechtsklicken auf eine zeile die noch nicht ausgewält war erst auswählen
                if ((info.Type == DataGridViewHitTestType.Cell) && !this.dataGridPools.Rows[info.RowIndex].Selected)
                {
                    this.poolBindingSource.Position = info.RowIndex;
                }
            }
        }

        private void dataGridPools_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.Button != MouseButtons.Right || e.RowIndex < 0)
                return;

            DataGridViewRowContextMenuStripNeededEventArgs args = new DataGridViewRowContextMenuStripNeededEventArgs(e.RowIndex);
            RowContextMenuStripNeeded?.Invoke(this, args);
            // A subscriber sets ContextMenuStrip on the args; if none does, no menu appears. The
            // menu opens at the cursor's screen position.
            args.ContextMenuStrip?.Show(Cursor.Position);
        }
    }
}
