/*
 * Swaps what fills a single table cell: the given BelegForm by default, a cash-book archive list
 * when the current evaluation is a KassenAuswertung, or a booking history form on request.
 * Visibility drives the wiring: while shown, the pane listens to the AppContext current-evaluation
 * event and puts the BelegForm back; when hidden, it stops listening. The list and history forms
 * are created on first use, kept for reuse and disposed with this form.
 */
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.EventArgs;
using System;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Auswertungen {
	public class KassenbuchContentForm : ContentForm {
		private KassenbuchArchivListForm listFormKassenbuch = null;
		private KassenbuchArchivHistoryForm listHistoryKassenbuchForm = null;
		private BelegForm belegForm=null;
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		public KassenbuchContentForm(BelegForm belegForm) {
			this.belegForm = belegForm;
			InitializeComponent();
			this.belegForm.Dock = DockStyle.Fill;
			this.VisibleChanged += new EventHandler(KassenbuchContentForm_VisibleChanged);
			// Calling the handler directly sets up the table, margin and subscription for the
			// current Visible value without waiting for a change.
			KassenbuchContentForm_VisibleChanged(this, System.EventArgs.Empty);
		}
		
		/// <summary>
		/// Unsubscribing stops the app-wide context from calling into this form after it is gone. A
		/// new delegate removes the old one because delegates compare equal by target and method.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (listFormKassenbuch != null)
				listFormKassenbuch.Dispose();
			if (listHistoryKassenbuchForm != null)
				listHistoryKassenbuchForm.Dispose();
			VisibleChanged -= new EventHandler(KassenbuchContentForm_VisibleChanged);
			AppContext.Context.OnCurrentAuswertungChanged -= new CurrentAuswertungChangedEventHandler(OnCurrentAuswertungChanged);
			if (disposing&&(components!=null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Any other evaluation restores the BelegForm. It is re-added only if it is missing, so
		/// repeated non-cash selections do not clear and rebuild the table.
		/// </summary>
		private void OnCurrentAuswertungChanged(object sender, AuswertungEventArg e) {
            if (e.hAuswertung is Objekte.KassenAuswertung) {
				ShowKassenbuchArchivList(e.hAuswertung as Objekte.KassenAuswertung);
				belegForm.Visible = false;
			}
			else {
                SuspendLayout();
				if (!tableLayoutPanel1.Controls.Contains(belegForm)) {
					tableLayoutPanel1.Controls.Clear();
					tableLayoutPanel1.Controls.Add(belegForm, 0, 0);
					belegForm.Dock = DockStyle.Fill;
					belegForm.Visible = true;
				}
				ResumeLayout();
			}
		}

		public override bool CanClose() {
			return true;
		}
		public void ShowKassenbuchArchivList(Objekte.KassenAuswertung hAuswertung) {
			SuspendLayout();
			// Example: selecting a March evaluation adds the list spanning both columns. Selecting
			// April next only updates the shown period, because the list is already in the table.
			if ((listFormKassenbuch == null) || !tableLayoutPanel1.Controls.Contains(listFormKassenbuch)) {
				tableLayoutPanel1.Controls.Clear();
				if (listFormKassenbuch == null) {
					listFormKassenbuch = new KassenbuchArchivListForm(this);
				}
				listFormKassenbuch.UpdateShownPeriode(hAuswertung.Year, hAuswertung.Month, hAuswertung.KasseKonto);
				tableLayoutPanel1.Controls.Add(listFormKassenbuch, 0, 0);
				tableLayoutPanel1.SetColumnSpan(listFormKassenbuch, 2);
				listFormKassenbuch.Dock = DockStyle.Fill;
			}
			else {
				if (listFormKassenbuch!=null)
					listFormKassenbuch.UpdateShownPeriode(hAuswertung.Year, hAuswertung.Month, hAuswertung.KasseKonto);
			}
			ResumeLayout();
		}
		public void ShowKasssenbuchArchivHistoryForm(Objekte.Kassenbuch.KassenbuchBuchung hKassenbuchBuchung) {
			SuspendLayout();
			// The history form is put in place only when it is not showing; the booking is passed
			// on either way.
			if ((listHistoryKassenbuchForm == null) || !tableLayoutPanel1.Controls.Contains(listHistoryKassenbuchForm)) {
				tableLayoutPanel1.Controls.Clear();
				if (listHistoryKassenbuchForm == null) {
					listHistoryKassenbuchForm = new KassenbuchArchivHistoryForm(this);
				}
				listHistoryKassenbuchForm.SetCurrentKassenbuchBuchung(hKassenbuchBuchung);
				tableLayoutPanel1.Controls.Add(listHistoryKassenbuchForm);
				tableLayoutPanel1.SetColumnSpan(listHistoryKassenbuchForm, 2);
				listHistoryKassenbuchForm.Dock = DockStyle.Fill;
			}
			else {
				listHistoryKassenbuchForm.SetCurrentKassenbuchBuchung(hKassenbuchBuchung);
			}
			ResumeLayout();
		}

		/// <summary>
		/// The table is cleared on every change, and nothing is re-added while the form is hidden.
		/// </summary>
		private void KassenbuchContentForm_VisibleChanged(object sender, System.EventArgs e) {
			tableLayoutPanel1.Controls.Clear();
			if ((sender as Control).Visible) {
				// Removing before adding keeps at most one registration, even if the form becomes
				// visible several times.
				AppContext.Context.OnCurrentAuswertungChanged -= new CurrentAuswertungChangedEventHandler(OnCurrentAuswertungChanged);
				belegForm.Margin = new Padding(0, 0, 0, 0);
				tableLayoutPanel1.Controls.Add(belegForm, 0, 0);
				tableLayoutPanel1.SetColumnSpan(belegForm, 2);
				AppContext.Context.OnCurrentAuswertungChanged += new CurrentAuswertungChangedEventHandler(OnCurrentAuswertungChanged);
			}
			else {
				belegForm.Margin = new Padding(10, 0, 10, 10);
				AppContext.Context.OnCurrentAuswertungChanged -= new CurrentAuswertungChangedEventHandler(OnCurrentAuswertungChanged);
			}
			belegForm.Visible = (sender as Control).Visible;
		}
		private void InitializeComponent() {
            tableLayoutPanel1 = new TableLayoutPanel();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(297, 261);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // KassenbuchContentForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(297, 261);
            Controls.Add(tableLayoutPanel1);
            Name = "KassenbuchContentForm";
            Text = "KassenbuchContentForm";
            ResumeLayout(false);
        }
    }
}
