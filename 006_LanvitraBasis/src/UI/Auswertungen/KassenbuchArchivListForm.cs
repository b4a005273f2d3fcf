/*
 * Shows the cash book bookings of one year, month and account as owner-drawn list rows whose
 * columns line up under a row of header labels. UpdateShownPeriode calls InitList, which loads the
 * bookings from the database context and fills the list box. listBox_DrawItem then places each
 * value using the X position and width of the matching label. A double-click opens either the
 * history view on the parent content form or a modal BelegForm, and the booking is held in
 * AppContext.Context.CurrentKassenbuchBuchung only while that dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanravan;
using Lanvitra.Basis.Objekte.Kassenbuch;

namespace Lanvitra.Basis.UI.Auswertungen
{
    public class KassenbuchArchivListForm : UserControl
    {
        /// <summary>
        /// Set by InitList on each load. DrawItem paints rows only when this list is non-null and
        /// non-empty.
        /// </summary>
        private LinkedList<KassenbuchBuchung> listCurrentKassenbuchungen;

        /// <summary>
        /// Used only to open the history view from a double-click on the marker area.
        /// </summary>
        private KassenbuchContentForm parentForHistory;

        public KassenbuchArchivListForm(KassenbuchContentForm contentForm)
        {
            parentForHistory = contentForm;
            InitializeComponent();
            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // NonPublic and Instance binding to reduce flicker while owner-drawn rows repaint.
            listBox.GetType()
                .InvokeMember(
                    "DoubleBuffered",
                    System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic, null, listBox, new object[] { true });
        }

        /// <summary>
        /// Aktualisiert das Formular mit den zuvor gesetzten Werten aus dem Monats/Jahresauswahl ComboBox
        /// </summary>
        public void UpdateShownPeriode(int iYear, int iMonth, int iKonto)
        {
            InitList(iYear, iMonth, iKonto);
        }

        #region Designercode

        protected Lanravan.UI.Controls.BlockHeader blockHeader;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Cleared on every dispose, even when disposing is false, so the shared context does
            // not keep a booking from this list.
            AppContext.Context.CurrentKassenbuchBuchung = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected ListBox listBox;
        private Label labelLaufNr;
        private Label labelDatum;
        private Label labelBetrag;
        private Label labelBestand;
        private Label labelBuchText;
        private Label labelAnVon;
        private Label labelAnUm;

        private void listBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1 when there is no item to draw, and nothing is
            // painted then.
            if (e.Index == -1)
            {
                return;
            }

            // The row rectangle starts at 0 and spans the visible width plus HorizontalExtent, so
            // the background also covers the horizontally scrolled part.
            Rectangle rc = e.Bounds;
            rc.X = 0;
            rc.Width = listBox.Width + listBox.HorizontalExtent;

            if (this.listCurrentKassenbuchungen != null && this.listCurrentKassenbuchungen.Count > 0)
            {
                var kassenbuchung = (KassenbuchBuchung)listBox.Items[e.Index];
                Size stringSizeAngelegtum = TextRenderer.MeasureText(e.Graphics,
                    kassenbuchung.AngelegtUm.ToString("dd.MM.yyyy HH:mm:ss"),
                    listBox.Font);
                Size stringSizeAngelegtvon = TextRenderer.MeasureText(e.Graphics, kassenbuchung.AngelegtVon,
                    listBox.Font);
                Size stringSizeDatum = TextRenderer.MeasureText(e.Graphics, kassenbuchung.Datum.ToString("dd.MM.yy"),
                    listBox.Font);
                Size stringSizeID = TextRenderer.MeasureText(e.Graphics, kassenbuchung.KassenLfdNr.ToString(),
                    listBox.Font);
                //selektiert oder ausgewählt
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // Selection takes precedence over the deleted-row gray, so a selected deleted
                    // booking is painted salmon like any other selected row.
                    e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.LightSalmon), rc);
                }
                else if (kassenbuchung.IstGeloescht)
                {
                    e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.DarkGray), rc);
                }
                else
                {
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), rc);
                }

                if (kassenbuchung.History.Count > 0)
                {
                    // Red 4x4 marker for bookings with history. With labelLaufNr 21 high, it sits
                    // 21/2-2 = 8 px below the row top, inside the 10 px zone that MouseDoubleClick
                    // checks.
                    e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.Red), labelLaufNr.Location.X + 4,
                        rc.Y + (labelLaufNr.Height / 2 - 2), 4, 4);
                }

                // Right-aligned: x = label X + label width - text width, e.g. 0 + 80 - 30 = 50 for
                // a 30 px number. Betrag and Bestand use the same rule, while Datum and the
                // Angelegt columns are centred with (width - text width) / 2.
                e.Graphics.DrawString(kassenbuchung.KassenLfdNr.ToString(), listBox.Font, Brushes.Black,
                    labelLaufNr.Location.X + labelLaufNr.Width - stringSizeID.Width, rc.Y + 1);
                e.Graphics.DrawString(kassenbuchung.Datum.ToString("dd.MM.yy"), listBox.Font, Brushes.Black,
                    labelDatum.Location.X + (labelDatum.Width - stringSizeDatum.Width) / 2, rc.Y + 1);

                // {0:C} formats amounts with the current culture's currency format.
                var stringSizeBetrag = TextRenderer.MeasureText(e.Graphics, string.Format("{0:C}", kassenbuchung.Betrag),
                    listBox.Font);
                e.Graphics.DrawString(string.Format("{0:C}", kassenbuchung.Betrag), listBox.Font, Brushes.Black,
                    labelBetrag.Location.X + labelBetrag.Width - stringSizeBetrag.Width, rc.Y + 1);

                var stringSizeBestand = TextRenderer.MeasureText(e.Graphics,
                    string.Format("{0:C}", kassenbuchung.Bestand),
                    listBox.Font);
                e.Graphics.DrawString(string.Format("{0:C}", kassenbuchung.Bestand), listBox.Font, Brushes.Black,
                    labelBestand.Location.X + labelBestand.Width - stringSizeBestand.Width, rc.Y + 1);

                //Von
                e.Graphics.DrawString(kassenbuchung.AngelegtVon, listBox.Font, Brushes.Black,
                    labelAnVon.Location.X + (labelAnVon.Width - stringSizeAngelegtvon.Width) / 2, rc.Y + 1);
                //Hinzugefügt um
                e.Graphics.DrawString(kassenbuchung.AngelegtUm.ToString("dd.MM.yyyy HH:mm:ss"), listBox.Font,
                    Brushes.Black,
                    labelAnUm.Location.X + (labelAnUm.Width - stringSizeAngelegtum.Width) / 2, rc.Y + 1);

                var stringSizeText = TextRenderer.MeasureText(e.Graphics, kassenbuchung.Buchungstext, listBox.Font);
                e.Graphics.DrawString(kassenbuchung.Buchungstext, listBox.Font, Brushes.Black, labelBuchText.Location.X,
                    rc.Y + 1);

                // The horizontal extent grows to fit the widest Buchungstext drawn so far and
                // never shrinks, not even when InitList loads another period.
                if (listBox.HorizontalExtent < labelBuchText.Location.X + stringSizeText.Width)
                {
                    listBox.HorizontalExtent = labelBuchText.Location.X + stringSizeText.Width;
                }
            }
        }


        #endregion

        private void InitList(int year, int month, int iKonto)
        {
            using (WaitCursor waitcursor = new WaitCursor())
            {
                // Replaces the previous list. Items are cleared before the new bookings are added,
                // so rows are never duplicated.
                listCurrentKassenbuchungen = AppContext.Context.DBContext.GetKassenbuchBuchungen(year, month, iKonto);
                //Zeilen/Einträge löschen
                listBox.Items.Clear();
                listBox.SuspendLayout();
                // BeginUpdate stops repainting while items are added, and EndUpdate repaints once
                // at the end.
                listBox.BeginUpdate();
                foreach (var buchung in listCurrentKassenbuchungen)
                {
                    listBox.Items.Add(buchung);
                }

                listBox.EndUpdate();
                listBox.ResumeLayout();
            }
        }

        private void listBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var index = listBox.IndexFromPoint(e.Location);
            // Requires a selected booking, but the booking acted on is the one under the pointer.
            if (index != ListBox.NoMatches && listBox.SelectedItem is KassenbuchBuchung)
            {
                var kasse = listBox.Items[index] as KassenbuchBuchung;

                // A double-click within 10 px of labelLaufNr's left edge (X 0 to 10 here) on a
                // booking with history opens the history view instead of the BelegForm.
                if (e.Location.X >= labelLaufNr.Location.X)
                {
                    if (e.Location.X <= labelLaufNr.Location.X + 10 && kasse.History.Count > 0)
                    {
                        parentForHistory.ShowKasssenbuchArchivHistoryForm(kasse);
                        return;
                    }
                }

                // Set before the dialog is shown and reset after ShowDialog returns, so the shared
                // booking is set only while the modal dialog is open.
                AppContext.Context.CurrentKassenbuchBuchung = kasse;
                {
                    var form = new BelegForm(false, false);
                    form.IsInFullscreen = true;
                    form.ShowDialog(this);
                    AppContext.Context.CurrentKassenbuchBuchung = null;
                }
            }
        }


        private void KassenbuchArchivListForm_Resize(object sender, System.EventArgs e)
        {
            // The list is docked to the bottom, so its height is what remains below the header and
            // label row, e.g. 353 - 21 - 21 = 311.
            listBox.Height = this.Height - labelBetrag.Height - blockHeader.Height;
            // Stretches the Buchungstext header to the right edge, e.g. 691 - 577 = 114.
            labelBuchText.Width = this.Width - labelBuchText.Location.X;
        }

        private void listBox_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The column labels' positions and widths are also read by listBox_DrawItem and the
        /// double-click check, so moving or resizing a label moves its drawn values and click zones
        /// as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
            this.listBox = new System.Windows.Forms.ListBox();
            this.labelLaufNr = new System.Windows.Forms.Label();
            this.labelDatum = new System.Windows.Forms.Label();
            this.labelBetrag = new System.Windows.Forms.Label();
            this.labelBestand = new System.Windows.Forms.Label();
            this.labelBuchText = new System.Windows.Forms.Label();
            this.labelAnVon = new System.Windows.Forms.Label();
            this.labelAnUm = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // blockHeader
            //
            this.blockHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))),
                ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.blockHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.ForeColor = System.Drawing.Color.White;
            this.blockHeader.Location = new System.Drawing.Point(0, 0);
            this.blockHeader.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader.Name = "blockHeader";
            this.blockHeader.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader.Size = new System.Drawing.Size(691, 21);
            this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))),
                ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.blockHeader.TabIndex = 1;
            this.blockHeader.Text = "Kassenbuchungen";
            this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader.TextCenter = "";
            this.blockHeader.TextRight = "";
            //
            // listBox
            //
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBox.FormattingEnabled = true;
            this.listBox.HorizontalScrollbar = true;
            this.listBox.IntegralHeight = false;
            this.listBox.ItemHeight = 22;
            this.listBox.Location = new System.Drawing.Point(0, 42);
            this.listBox.Margin = new System.Windows.Forms.Padding(0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(691, 311);
            this.listBox.TabIndex = 0;
            this.listBox.DrawItem +=
                new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.listBox.MouseDoubleClick +=
                new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDoubleClick);
            //
            // labelLaufNr
            //
            this.labelLaufNr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelLaufNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelLaufNr.Location = new System.Drawing.Point(0, 21);
            this.labelLaufNr.Name = "labelLaufNr";
            this.labelLaufNr.Size = new System.Drawing.Size(80, 21);
            this.labelLaufNr.TabIndex = 3;
            this.labelLaufNr.Text = "LaufNr";
            this.labelLaufNr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelDatum
            //
            this.labelDatum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelDatum.Location = new System.Drawing.Point(79, 21);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new System.Drawing.Size(80, 21);
            this.labelDatum.TabIndex = 4;
            this.labelDatum.Text = "Datum";
            this.labelDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelBetrag
            //
            this.labelBetrag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelBetrag.Location = new System.Drawing.Point(158, 21);
            this.labelBetrag.Name = "labelBetrag";
            this.labelBetrag.Size = new System.Drawing.Size(80, 21);
            this.labelBetrag.TabIndex = 5;
            this.labelBetrag.Text = "Betrag";
            this.labelBetrag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelBestand
            //
            this.labelBestand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelBestand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelBestand.Location = new System.Drawing.Point(237, 21);
            this.labelBestand.Name = "labelBestand";
            this.labelBestand.Size = new System.Drawing.Size(99, 21);
            this.labelBestand.TabIndex = 6;
            this.labelBestand.Text = "Bestand";
            this.labelBestand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelBuchText
            //
            this.labelBuchText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelBuchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelBuchText.Location = new System.Drawing.Point(577, 21);
            this.labelBuchText.Name = "labelBuchText";
            this.labelBuchText.Size = new System.Drawing.Size(114, 21);
            this.labelBuchText.TabIndex = 7;
            this.labelBuchText.Text = "Buchungstext";
            this.labelBuchText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAnVon
            //
            this.labelAnVon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelAnVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelAnVon.Location = new System.Drawing.Point(335, 21);
            this.labelAnVon.Name = "labelAnVon";
            this.labelAnVon.Size = new System.Drawing.Size(85, 21);
            this.labelAnVon.TabIndex = 8;
            this.labelAnVon.Text = "Angelegt von";
            this.labelAnVon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelAnUm
            //
            this.labelAnUm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelAnUm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelAnUm.Location = new System.Drawing.Point(419, 21);
            this.labelAnUm.Name = "labelAnUm";
            this.labelAnUm.Size = new System.Drawing.Size(159, 21);
            this.labelAnUm.TabIndex = 9;
            this.labelAnUm.Text = "Angelegt um";
            this.labelAnUm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // KassenbuchArchivListForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAnUm);
            this.Controls.Add(this.labelAnVon);
            this.Controls.Add(this.labelBuchText);
            this.Controls.Add(this.labelBestand);
            this.Controls.Add(this.labelBetrag);
            this.Controls.Add(this.labelDatum);
            this.Controls.Add(this.labelLaufNr);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.blockHeader);
            this.Name = "KassenbuchArchivListForm";
            this.Size = new System.Drawing.Size(691, 353);
            this.Resize += new System.EventHandler(this.KassenbuchArchivListForm_Resize);
            this.ResumeLayout(false);
        }
    }
}
