/*
 * Shows the change history of a cash-book booking in an owner-drawn details list.
 * SetCurrentKassenbuchBuchung fills the list with one booking row, a caption row and one row per
 * history entry. The context-menu handler refills it with every changed booking of the same period
 * plus that period's deleted bookings. Rows are told apart by the type in their Tag: booking rows
 * are painted through their columns, history rows at fixed pixel offsets that the double-click
 * handler maps back to receipt markers. The booking for the receipt dialog travels through
 * AppContext.Context.CurrentKassenbuchBuchung, which is cleared after the dialog and on dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Lanvitra.Basis.Objekte.Kassenbuch;

namespace Lanvitra.Basis.UI.Auswertungen
{
    public partial class KassenbuchArchivHistoryForm : UserControl
    {
        private KassenbuchContentForm parentForArchivList;
        /// <summary>
        /// Booking last passed to SetCurrentKassenbuchBuchung; the "show all" handler reads its
        /// Year, Month and Kasse, so that method must have run before the menu item is clicked.
        /// </summary>
        private KassenbuchBuchung hCurrentKassenbuchBuchung;

        public KassenbuchArchivHistoryForm(KassenbuchContentForm contentForm)
        {
            parentForArchivList = contentForm;

            InitializeComponent();

            // DoubleBuffered is a protected Control property, so it is set through reflection to
            // cut flicker when the owner-drawn rows repaint.
            listView1.GetType().InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, listView1, new object[] { true });
        }

        protected override void Dispose(bool disposing)
        {
            // Clears the shared current booking before disposal so the context does not keep
            // pointing at a booking from this view once it is gone.
            AppContext.Context.CurrentKassenbuchBuchung = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region public functions

        /// <summary>
        /// Replaces the whole list with the given booking and its history; the booking is
        /// remembered for the "show all" reload.
        /// </summary>
        public void SetCurrentKassenbuchBuchung(KassenbuchBuchung hKassenbuchBuchung)
        {
            hCurrentKassenbuchBuchung = hKassenbuchBuchung;
            listView1.Items.Clear();
            {
                // A new ListViewItem already holds one sub-item for its own text, which stays
                // empty and falls into the zero-width chFree column, so the added sub-items start
                // at column 1 (LaufNr).
                ListViewItem item = new ListViewItem() { Tag = hKassenbuchBuchung };
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.KassenLfdNr.ToString() });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.Datum.ToString("dd.MM.yyyy") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.Betrag.ToString("C") });
                // Column 4 is chFree2, a spacer column with an empty header.
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = "" });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.AngelegtVon });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.AngelegtUm.ToString("dd.MM.yyyy HH:mm:ss") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.GeloeschtVon });
                // GeloeschtUm is nullable; for a booking that was never deleted the
                // null-conditional yields null and the cell stays blank.
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.GeloeschtUm?.ToString("dd.MM.yyyy HH:mm:ss") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hKassenbuchBuchung.Buchungstext });
                listView1.Items.Add(item);

                // The caption row and the history rows carry no sub-items; DrawItem paints them
                // completely, keyed on the Tag type.
                if (hKassenbuchBuchung.History.Count > 0)
                {
                    // The marker instance only signals "draw the history caption here"; it carries
                    // no data.
                    ListViewItem gItem = new ListViewItem() { Tag = new GroupObjectDummy() };
                    listView1.Items.Add(gItem);

                    foreach (KassenbuchHistory hHistory in hKassenbuchBuchung.History)
                    {
                        ListViewItem historyItem = new ListViewItem() { Tag = hHistory };
                        listView1.Items.Add(historyItem);
                    }
                }
            }
        }

        #endregion

        #region private functions
        private void KassenbuchArchivHistoryForm_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty marker type used as a row Tag so DrawItem can recognise the caption row above
        /// history entries.
        /// </summary>
        internal class GroupObjectDummy
        {
            public GroupObjectDummy()
            {
            }
        }

        #region ListView Functions

        /// <summary>
        /// Cancelling and restoring the old width keeps every column at its designer width, so the
        /// user cannot resize columns.
        /// </summary>
        private void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.NewWidth = listView1.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }

        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Rectangle rectangle = e.Bounds;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            // Forces the painted header band to 21 pixels regardless of the bounds the list view
            // supplies.
            rectangle.Height = 21;

            // Column 1 (LaufNr) is right-aligned, column 9 (Buchungstext) left-aligned, every
            // other column centred.
            if (e.ColumnIndex == 1)
            {
                format.Alignment = StringAlignment.Far;
            }
            else if (e.ColumnIndex == 9)
            {
                format.Alignment = StringAlignment.Near;
            }
            else
            {
                format.Alignment = StringAlignment.Center;
            }

            // The list view owns the event's Graphics (Mono paints the header and all rows
            // with one), so the handlers draw on it without disposing it.
            Graphics g = e.Graphics;
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(189, 207, 222)), rectangle);
                // Narrowing by 2 pixels keeps right-aligned header text off the cell's right edge.
                rectangle.Width = rectangle.Width - 2;
                g.DrawString(e.Header.Text, e.Font, new SolidBrush(Color.Black), rectangle, format);
            }
        }

        private void listView1_Resize(object sender, System.EventArgs e)
        {
        }

        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // The event can arrive without a valid row; there is then no item to inspect.
            if (e.ItemIndex == -1)
            {
                return;
            }

            Rectangle rectangle = e.Bounds;
            // distance is the running x position for rows drawn at fixed offsets, starting at the
            // row's left edge.
            int distance = e.Bounds.X;

            // The default background is painted first so every branch below draws on top of it.
            e.DrawBackground();

            if (e.Item.Tag is GroupObjectDummy)
            {
                Graphics g = e.Graphics;
                {
                    g.FillRectangle(new SolidBrush(Color.LightGray), rectangle);
                    // Caption labels sit at 0, 90, 180, 270, 360, 450, 540, 630 and 770 pixels
                    // from the row's left edge; the last step is 140 to make room for the
                    // timestamp.
                    g.DrawString("altes Datum", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("neues Datum", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("alter Betrag", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("neuer Betrag", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("alter Beleg", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("neuer Beleg", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("Geändert von", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 90;
                    g.DrawString("Geändert um", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y); distance += 140;
                    g.DrawString("Änderungsgrund", listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);
                }
            }
            else if (e.Item.Tag is KassenbuchHistory)
            {
                Graphics graph = e.Graphics;
                {
                    // History rows are painted 20 pixels high.
                    rectangle.Height = 20;
                    KassenbuchHistory gHistory = e.Item.Tag as KassenbuchHistory;

                    SizeF s1 = graph.MeasureString(gHistory.OldDatum?.ToString("dd.MM.yyyy"), listView1.Font);
                    // Null-conditional formatting: when a date or amount was not part of the
                    // change, no value is shown.
                    graph.DrawString(gHistory.OldDatum?.ToString("dd.MM.yyyy"), listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);

                    SizeF s2 = graph.MeasureString(gHistory.NewDatum?.ToString("dd.MM.yyyy"), listView1.Font);
                    distance += 90;
                    graph.DrawString(gHistory.NewDatum?.ToString("dd.MM.yyyy"), listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);

                    SizeF s3 = graph.MeasureString(gHistory.OldBetrag?.ToString("C"), listView1.Font);
                    distance += 90;
                    graph.DrawString(gHistory.OldBetrag?.ToString("C"), listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);

                    SizeF s4 = graph.MeasureString(gHistory.OldBetrag?.ToString("C"), listView1.Font);
                    distance += 90;
                    graph.DrawString(gHistory.NewBetrag?.ToString("C"), listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);

                    // Offsets from the row's left edge: old date 0, new date 90, old amount 180,
                    // new amount 270, then 270 + 125 = 395 for the old-receipt marker and 395 + 80
                    // = 475 for the new-receipt marker.
                    distance += 125;
                    if (gHistory.OldBelege.Count > 0)
                        graph.FillRectangle(new SolidBrush(Color.Green), distance, rectangle.Y + 5, 10, 10);

                    distance += 80;
                    if (gHistory.NewBelege.Count > 0)
                        graph.FillRectangle(new SolidBrush(Color.Green), distance, rectangle.Y + 5, 10, 10);


                    SizeF s5 = graph.MeasureString(gHistory.GeaendertVon, listView1.Font);
                    // 475 + 65 = 540 for the changer, 540 + 90 = 630 for the change time and 630 +
                    // 140 = 770 for the reason, matching the caption labels.
                    distance += 65;
                    graph.DrawString(gHistory.GeaendertVon, listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);

                    SizeF s6 = graph.MeasureString(gHistory.GeaendertUm.ToString("dd.MM.yyyy HH:mm:ss"), listView1.Font);
                    distance += 90;
                    graph.DrawString(gHistory.GeaendertUm.ToString("dd.MM.yyyy HH:mm:ss"), listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);

                    distance += 140;
                    graph.DrawString(gHistory.Grund, listView1.Font, new SolidBrush(Color.Black), distance, rectangle.Y);
                }
            }
            else if (e.Item.Tag is KassenbuchBuchung)
            {
                Graphics g = e.Graphics;
                {
                    // Booking rows get a light fill here; their text is drawn per column in
                    // DrawSubItem.
                    g.FillRectangle(new SolidBrush(Color.FromArgb(241, 245, 250)), rectangle);
                }
            }
        }

        private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Only booking rows draw sub-item text; caption and history rows are painted whole in
            // DrawItem and would otherwise be overwritten by empty cells.
            if (e.Item.Tag is KassenbuchBuchung)
            {
                e.DrawText();
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Double-clicking a row opens the receipt viewer modally, either for the booking itself or
        /// for one side of a history entry.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = listView1.GetItemAt(e.Location.X, e.Location.Y);
            if (item.Tag is KassenbuchBuchung)
            {
                KassenbuchBuchung hBuchung = item.Tag as KassenbuchBuchung;

                // Without receipts there is nothing to show, so the double-click is ignored.
                if (hBuchung.Belege.Count > 0)
                {
                    // The booking is handed over through the shared context for the length of the
                    // modal dialog and cleared as soon as ShowDialog returns.
                    AppContext.Context.CurrentKassenbuchBuchung = hBuchung;
                    BelegForm form = new BelegForm(false, false) { IsInFullscreen = true };
                    form.ShowDialog(this);
                    AppContext.Context.CurrentKassenbuchBuchung = null;
                }
            }
            else if (item.Tag is KassenbuchHistory)
            {
                KassenbuchHistory hHistory = item.Tag as KassenbuchHistory;

                // Click x is checked against the marker positions drawn in DrawItem: 395 up to 475
                // is the old-receipt marker, 475 up to 540 the new one. Example: a click at x =
                // 400 on an entry with old receipts opens the old receipts.
                if (hHistory.OldBelege.Count > 0 && e.Location.X >= 395 && e.Location.X < 475)
                {
                    // A temporary booking wraps only the receipt list of that version so the same
                    // dialog can display it.
                    AppContext.Context.CurrentKassenbuchBuchung = new KassenbuchBuchung() { Belege = hHistory.OldBelege };
                    BelegForm form = new BelegForm(false, false) { IsInFullscreen = true };
                    form.ShowDialog(this);
                    AppContext.Context.CurrentKassenbuchBuchung = null;
                }
                else if (hHistory.NewBelege.Count > 0 && e.Location.X >= 475 && e.Location.X < 540)
                {
                    AppContext.Context.CurrentKassenbuchBuchung = new KassenbuchBuchung() { Belege = hHistory.NewBelege };
                    BelegForm form = new BelegForm(false, false) { IsInFullscreen = true };
                    form.ShowDialog(this);
                    AppContext.Context.CurrentKassenbuchBuchung = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for the remembered booking's year and month: changed bookings of the
        /// same Kasse, then all deleted bookings of that period.
        /// </summary>
        private void toolStripMenuItemShowAll_Click(object sender, System.EventArgs e)
        {
            listView1.Items.Clear();
            foreach (KassenbuchBuchung hBuchung in AppContext.Context.DBContext.GetKassenbuchBuchungen(hCurrentKassenbuchBuchung.Year, hCurrentKassenbuchBuchung.Month, hCurrentKassenbuchBuchung.Kasse))
            {
                // Bookings without history are skipped, so only changed bookings appear in the
                // first part of the list.
                if (hBuchung.History.Count > 0)
                {
                    ListViewItem item = new ListViewItem() { Tag = hBuchung };
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.KassenLfdNr.ToString() });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.Datum.ToString("dd.MM.yyyy") });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.Betrag.ToString("C") });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.AngelegtVon });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.AngelegtUm.ToString("dd.MM.yyyy HH:mm:ss") });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.GeloeschtVon });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.GeloeschtUm?.ToString("dd.MM.yyyy HH:mm:ss") });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.Buchungstext });
                    listView1.Items.Add(item);

                    if (hBuchung.History.Count > 0)
                    {
                        ListViewItem gItem = new ListViewItem() { Tag = new GroupObjectDummy() };
                        listView1.Items.Add(gItem);

                        foreach (KassenbuchHistory hHistory in hBuchung.History)
                        {
                            ListViewItem historyItem = new ListViewItem() { Tag = hHistory };
                            listView1.Items.Add(historyItem);
                        }
                    }
                }
            }
            // Deleted bookings are listed whether or not they have history, and this query is not
            // narrowed by Kasse.
            foreach (KassenbuchBuchung hBuchung in AppContext.Context.DBContext.GetDeletedKassenbuchBuchungen(hCurrentKassenbuchBuchung.Year, hCurrentKassenbuchBuchung.Month))
            {
                ListViewItem item = new ListViewItem() { Tag = hBuchung };
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.KassenLfdNr.ToString() });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.Datum.ToString("dd.MM.yyyy") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.Betrag.ToString("C") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = "" });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.AngelegtVon });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.AngelegtUm.ToString("dd.MM.yyyy HH:mm:ss") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.GeloeschtVon });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.GeloeschtUm?.ToString("dd.MM.yyyy HH:mm:ss") });
                item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = hBuchung.Buchungstext });
                listView1.Items.Add(item);

                if (hBuchung.History.Count > 0)
                {
                    ListViewItem gItem = new ListViewItem() { Tag = new GroupObjectDummy() };
                    listView1.Items.Add(gItem);

                    // History of deleted bookings is listed with the highest ID first; the other
                    // lists keep the collection's own order.
                    foreach (KassenbuchHistory hHistory in hBuchung.History.OrderByDescending(h => h.ID))
                    {
                        ListViewItem historyItem = new ListViewItem() { Tag = hHistory };
                        listView1.Items.Add(historyItem);
                    }
                }
            }
        }
    }
}
