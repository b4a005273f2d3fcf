/*
 * Shows the account sheet for one account. The user picks an account, a date range (current fiscal
 * year, current month or custom) and an optional amount range, and OnShow asks the shared
 * AppContext to search the bookings. The context's OnSearchResultsChanged event then drives
 * OnSearchResultsChanged, which binds the results to the grid, sorts them, fills the marker
 * columns, and writes opening, turnover and closing balances with and without open pool entries.
 * From the grid the user can open receipts, notes, cost centres, split bookings or the contra
 * account, and can attach or undo receipts through the right-click menu. Printing runs through a
 * DataGridViewPrinter whose page header is drawn from the on-screen total labels. Column layout is
 * loaded from and saved to the current user's options, and handlers share the current account
 * number and name and the last right-clicked booking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Suchen {
    /// <summary>
    /// Derives from ContentForm and overrides CanClose, SetStartFocus and OnKeyDownParent for the
    /// host; all other handlers are wired to control events in InitializeComponent.
    /// </summary>
    public class KontoblattForm : ContentForm {
        /// <summary>
        /// Account number of the sheet on display. It stays -1 until OnShow has run once, and is
        /// then read by sorting, balance queries, the print header and the previous/next buttons.
        /// </summary>
        private int m_iCurrentKonto = -1;
        /// <summary>
        /// Display name of that account, taken from the Sachkonto or the Debitor/Kreditor; when no
        /// account is found for the number it keeps its previous value.
        /// </summary>
        private string m_strCurrentKontoName;
        /// <summary>
        /// Booking under the last right-click, set in OnCellClicked and used by every context-menu
        /// action (show receipt, rescan, import, undo, split); it is null until the first
        /// right-click.
        /// </summary>
        private Buchung m_hRightClickedOnBuchung;
        public KontoblattForm() {
            //
            // Erforderlich für die Windows Form-Designerunterstützung.
            //
            InitializeComponent();
            // The last date field does not tab onward on Enter, so the KeyDown/KeyUp pair below
            // can send focus to the show button instead.
            editDateTo.EnterIsTab = false;

            // Column visibility, order and width come from the user options before anything reads
            // column widths.
            LoadGridColumns();

            // Whether the amount filters treat typed digits as cents follows the current user's
            // setting, overriding the designer value of true.
            editAmountFrom.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            editAmountTo.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            toolTip.SetToolTip(buttonShow, "Zeigt das Kontoblatt mit den gemachten Einstellungen an [F8]");
            toolTip.SetToolTip(buttonPeriode, "Auswahl zur Datumsbeschränkung über eine Periodenwahl [F2]");

            // Search results arrive only through this context event; Dispose removes the same
            // handler again.
            AppContext.Context.OnSearchResultsChanged += new SearchResultsChangedHandler(OnSearchResultsChanged);

            // Nothing can be printed until a sheet has been shown; OnShow enables the button.
            buttonPrint.Enabled = false;
            printDocument.DefaultPageSettings.Landscape = true;
            // Margins are in hundredths of an inch, so 50 gives half an inch on each side;
            // OnPrintPage and PrintSpezialHeader derive the printable area from these settings.
            printDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);

            // Sind die Rechte zur Anzeige der Liste gesetzt?
            bool bRechnung = AppContext.Context.CurrentBearbeiter.RightRechnungAnKunde ||
                AppContext.Context.CurrentBearbeiter.RightRechnungVonLieferant ||
                AppContext.Context.CurrentBearbeiter.RightGutschriftAnKunde ||
                AppContext.Context.CurrentBearbeiter.RightGutschriftVonLieferant;
            bool bKasse = AppContext.Context.CurrentBearbeiter.RightKassenbuch;
            bool bBank = AppContext.Context.CurrentBearbeiter.RightBank;

            // Rows of tableLayoutPanel are 0 header, 1 filter bar, 2 previous/next bar, 3 rights
            // notice, 4 grid, 5 totals; a row is hidden by giving it an absolute height of 0.
            tableLayoutPanel.SuspendLayout();
            // Blättern-Leiste erst nach der ersten Anzeige einblenden
            tableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0F);
            // Each combination of the three right groups (invoices and credit notes, cash book,
            // bank) selects its own notice text; full rights or RightAllSearch collapse the notice
            // row and hide the label.
            if ((bRechnung && bKasse && bBank) || AppContext.Context.CurrentBearbeiter.RightAllSearch) {
                // Hier ist alles da -> Hinweis ausblenden
                tableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0F);
                labelRights.Visible = false;
            } else if (bRechnung && !bKasse && !bBank) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_100");
            } else if (bRechnung && bKasse && !bBank) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_110");
            } else if (bRechnung && !bKasse && bBank) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_101");
            } else if (!bRechnung && bKasse && bBank) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_011");
            } else if (!bRechnung && bKasse && !bBank) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_010");
            } else if (!bRechnung && !bKasse && bBank) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_001");
            } else if (!bRechnung && !bKasse && !bBank) {
                // Without any of the three rights no account can be entered at all, so OnShow
                // never gets past its first check.
                editKonto.Enabled = false;
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_111");
            } else if (!AppContext.Context.CurrentBearbeiter.RightSearchPayments) {
                labelRights.Text = Global.RES("IDS_SEARCH_RIGHTS_PAYMENTS");
            }
            tableLayoutPanel.ResumeLayout(false);

            // Input length is limited to the personal-account number length defined in the chart
            // of accounts.
            editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
        }

        #region Cleanup
        protected override void Dispose(bool disposing) {
            // Unsubscribing matters because the context outlives this form; otherwise the event
            // would keep the form reachable and keep calling into it after disposal.
            AppContext.Context.OnSearchResultsChanged -= new SearchResultsChangedHandler(OnSearchResultsChanged);
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Wird hier nicht verwendet

        public override bool CanClose() {
            // The sheet holds no unsaved edits, so the host may always close it.
            return true;
        }

        public override void SetStartFocus() {
            editKonto.Focus();
        }
        #endregion

        #region Parent Funktionen

        public override void OnKeyDownParent(object sender, KeyEventArgs e) {
            // F8 focuses the show button before clicking it so the field being edited loses focus
            // first; F2 is marked handled so the key is not processed further after the period
            // dialog.
            base.OnKeyDownParent(sender, e);
            if (e.KeyCode == Keys.F8) {
                buttonShow.Focus();
                buttonShow.PerformClick();
            }
            if (e.KeyCode == Keys.F2) {
                e.Handled = true;
                buttonPeriode.PerformClick();
            }
        }
        #endregion

        /// <summary>
        /// Cleared by a Return KeyDown in editDateTo or editAmountTo so that the matching KeyUp
        /// moves focus to the show button; a Return released there before any such KeyDown does
        /// nothing. Nothing in this class sets it back to true.
        /// </summary>
        bool bIgnoreEnter = true;
        public void editDateTo_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                bIgnoreEnter = false;
            }
        }

        /// <summary>
        /// Acts on KeyUp, after the Return has been processed by the field, and moves focus to
        /// buttonShow instead of tabbing onward.
        /// </summary>
        public void editDateTo_KeyUp(object sender, KeyEventArgs e) {
            if (!bIgnoreEnter) {
                if (e.KeyCode == Keys.Return) {
                    buttonShow.Focus();
                }
            }
        }

        /// <summary>
        /// Same Return handling for the upper amount limit, whose EnterIsTab is false in the
        /// designer.
        /// </summary>
        public void editAmountTo_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                bIgnoreEnter = false;
            }
        }

        public void editAmountTo_KeyUp(object sender, KeyEventArgs e) {
            if (!bIgnoreEnter) {
                if (e.KeyCode == Keys.Return) {
                    buttonShow.Focus();
                }
            }
        }

        /// <summary>
        /// Handling the event stops the grid's own error dialog; row, column and message are only
        /// logged, and any failure while logging is swallowed so the grid keeps working.
        /// </summary>
        public void DataGridViewDataError(object sender, DataGridViewDataErrorEventArgs dgvdeea) {
            try {
                UtilCol.Log.WriteMessage("Row: " + dgvdeea.RowIndex.ToString() + " Column: " + dgvdeea.ColumnIndex.ToString() + " Message: " + dgvdeea.Exception.Message);
            } catch(Exception) {
              
            }
        }
        #region Persönliche Streuung in den Funktionen

        private void OnSizeChanged(object sender, System.EventArgs e) {
            // Resizing the form hands the text column whatever width is left over, see
            // SetColumnWidths.
            SetColumnWidths();
        }

        private void OnDateChanged(object sender, System.EventArgs e) {
            // Any edit of either date field switches the range choice to custom, so typed dates
            // are not replaced by the year or month rule in OnShow.
            radioCustom.Checked = true;
        }

        private void OnSearch(object sender, StringEventArg e) {
            // The typed text seeds an account search over all account types; cancelling or closing
            // without a selection clears the field.
            KontoSearchDialog search = new KontoSearchDialog(e.text, KontoType.Alle);
            if (search.ShowDialog() == DialogResult.OK) {
                if (search.SelectedKonto != -1) {
                    ((SearchKontoTextBox)sender).Value = search.SelectedKonto;
                } else {
                    ((SearchKontoTextBox)sender).Value = null;
                }
            } else {
                ((SearchKontoTextBox)sender).Value = null;
            }
        }

        /// <summary>
        /// Makes BuchungstextColumn take the horizontal space the other visible columns leave.
        /// Example: client width 1085, a visible 17-pixel scrollbar and 700 pixels of other columns
        /// give 1085 - 17 - 700 = 368 for the text column.
        /// </summary>
        private void SetColumnWidths() {
            // Prüfen ob Scroll-Bar Visible ist
            bool bScrollVisible = false;
            // The grid's vertical scrollbar is one of its child controls; only when it is visible
            // is its width subtracted.
            foreach (Control control in dataGridView.Controls) {
                if (control is VScrollBar)
                {
                    bScrollVisible = control.Visible;
                    break;
                }
            }
            // Scrollleiste hinzu zählen
            int visibleWidth = dataGridView.ClientSize.Width - (bScrollVisible ? SystemInformation.VerticalScrollBarWidth : 0);
            for (int i = 0; i < dataGridView.Columns.Count; ++i) {
                if (dataGridView.Columns[i].Visible) {
                    if (dataGridView.Columns[i] != BuchungstextColumn) {
                        visibleWidth -= dataGridView.Columns[i].Width;
                    }
                }
            }
            if (BuchungstextColumn.Visible) {
                // Only a remainder above 100 pixels is applied; otherwise the text column keeps
                // its current width.
                if (visibleWidth > 100) {
                    BuchungstextColumn.Width = visibleWidth;
                }
            }
        }

        /// <summary>
        /// Resolves the date range, checks it, looks up the account name and starts the search;
        /// grid and totals are filled later by OnSearchResultsChanged when the context reports new
        /// results. Without an account nothing happens.
        /// </summary>
        private void OnShow(object sender, System.EventArgs e) {
            if (editKonto.Value == null) {
                return;
            }
            // Custom range as typed; either date may be null at this point.
            DateTime? from = editDateFrom.Value;
            DateTime? to = editDateTo.Value;
            // Current year: from the month of period 1 to the month of period 12 of the current
            // fiscal year, as yyyyMM values, e.g. 202407 to 202506 give 1 July 2024 to 30 June
            // 2025. A value that is not six characters falls back to 1 January or 31 December of
            // the calendar year.
            if (radioYear.Checked) {
                string monthYear = AppContext.Context.DBContext.GetMonthYearFromPeriode(DateTime.Now.Year, 1).ToString();
                int monthStart = 1;
                if (!string.IsNullOrEmpty(monthYear) && monthYear.Length == 6) {
                    int yearTemp = int.Parse(monthYear.Substring(0, 4));
                    monthStart = int.Parse(monthYear.Substring(4, 2));
                    from = new DateTime(yearTemp, monthStart, 1);
                }
                else {
                    from = new DateTime(DateTime.Now.Year, 1, 1);
                }
                string monthYearTo = AppContext.Context.DBContext.GetMonthYearFromPeriode(DateTime.Now.Year, 12).ToString();
                if (!string.IsNullOrEmpty(monthYearTo) && monthYearTo.Length == 6) {
                    int yearToTemp = int.Parse(monthYearTo.Substring(0, 4));
                    int monthEnd = int.Parse(monthYearTo.Substring(4, 2));
                    to = new DateTime(yearToTemp, monthEnd, DateTime.DaysInMonth(yearToTemp, monthEnd));
                }
                else {
                    to = new DateTime(DateTime.Now.Year, 12, 31);
                }
            }
            // Current month: on 15 February 2024 this gives 1 to 29 February 2024, since
            // DaysInMonth accounts for leap years.
            if (radioMonth.Checked) {
                DateTime date = DateTime.Now;
                from = new DateTime(date.Year, date.Month, 1);
                to = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
            }
            // Only the start date is required; an open end date is passed on as null and shown
            // with the from-only footer text.
            if (from == null) {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_START_DATE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Warning);
                editDateFrom.Focus();
                return;
            }

            using (new WaitCursor()) {
                // The number is stored before the search because OnSearchResultsChanged, the print
                // header and the browse buttons all read m_iCurrentKonto.
                m_iCurrentKonto = (int)editKonto.Value;
                // General ledger accounts are tried first; only when none exists is the number
                // classified as debtor or creditor and looked up there.
                Konto konto = AppContext.Context.DBContext.GetSachkonto(m_iCurrentKonto);
                if (konto != null) {
                    m_strCurrentKontoName = ((Sachkonto)konto).Name;
                }
                else {
                    if (ExtensionMethods.GetKontoType(m_iCurrentKonto) == KontoType.Debitor) {
                        konto = AppContext.Context.DBContext.GetDebitor(m_iCurrentKonto);
                    }
                    else {
                        konto = AppContext.Context.DBContext.GetKreditor(m_iCurrentKonto);
                    }
                    if (konto != null) {
                        m_strCurrentKontoName = ((PersonenKonto)konto).DisplayName;
                    }
                }

                blockHeader.Text = Global.RES("IDS_KONTOBLATT") + ": " + m_strCurrentKontoName;


                // Prüfen ob Anzeige von PoolBuchungen zu erlauben ist
                bool right = AppContext.Context.CurrentBearbeiter.RightSearchPayments;
                if(AppContext.Context.CurrentBearbeiter.RightAllSearch) {
                    // ist hier zwingend Relevant
                    right = true;
                }
                // Account, date range and amount range come from the filter fields; the other
                // positions are fixed values, with the rights flag passed inverted.
                AppContext.Context.SearchBuchungen(editKonto.Value, from, to, editAmountFrom.Value, editAmountTo.Value, null, null, null, false, false, false, !right, false);

                buttonPrint.Enabled = true;

                // gehe zum vorherigen
                buttonPrevious.Enabled = true;
                // Each browse button is labelled with number and name of the neighbouring used
                // account; with no neighbour it reads --- and is disabled.
                Konto prevKonto = AppContext.Context.DBContext.GetPreviousUsedKonto(m_iCurrentKonto);
                if (prevKonto is Sachkonto) {
                    buttonPrevious.Text = prevKonto.ID + " " + ((Sachkonto)prevKonto).Name;
                }
                else if (prevKonto is PersonenKonto) {
                    buttonPrevious.Text = prevKonto.ID + " " + ((PersonenKonto)prevKonto).DisplayName;
                }
                else {
                    buttonPrevious.Text = "---";
                    buttonPrevious.Enabled = false;
                }

                // Gehe zum Nächsten
                buttonNext.Enabled = true;
                Konto nextKonto = AppContext.Context.DBContext.GetNextUsedKonto(m_iCurrentKonto);
                if (nextKonto is Sachkonto) {
                    buttonNext.Text = nextKonto.ID + " " + ((Sachkonto)nextKonto).Name;
                }
                else if (nextKonto is PersonenKonto) {
                    buttonNext.Text = nextKonto.ID + " " + ((PersonenKonto)nextKonto).DisplayName;
                }
                else {
                    buttonNext.Text = "---";
                    buttonNext.Enabled = false;
                }

                // Reveals the browse bar that the constructor collapsed to zero height.
                tableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 30F);
            }
        }
        #endregion

        #region Liste

        /// <summary>
        /// A right-click on a header builds the column chooser; any other button re-applies the
        /// marker cells for every row.
        /// </summary>
        private void OnColumnClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // Clearing first keeps entries from earlier right-clicks from piling up;
                // menuItemBuchungsOrder is created anew each time and is followed by a separator.
                contextMenuColumns.Items.Clear();

                // Buchungs-Reihenfolge
                menuItemBuchungsOrder = new System.Windows.Forms.ToolStripMenuItem();
                menuItemBuchungsOrder.Name = "menuItemBuchungsOrder";
                menuItemBuchungsOrder.Size = new System.Drawing.Size(258, 22);
                menuItemBuchungsOrder.Text = "Nach &Buchungsreihenfolge sortieren";
                menuItemBuchungsOrder.Click += new EventHandler(OnOrderByBuchungClicked);

                ToolStripSeparator separator = new ToolStripSeparator();
                separator.Name = "toolStripSeparator1";
                separator.Size = new System.Drawing.Size(255, 6);

                contextMenuColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                     menuItemBuchungsOrder, separator});

                // One checkable entry per column except the spacer, with the column itself in Tag
                // so OnColumnMenuClick can reach it.
                foreach (DataGridViewColumn column in dataGridView.Columns) {
                    if (column != SpacerColumn) {
                        ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem() {
                            CheckOnClick = true,
                            Size = new System.Drawing.Size(179, 22),
                            Text = column.HeaderText,
                            Tag = column,
                            Checked = column.Visible,
                            ToolTipText = column.ToolTipText
                        };
                        item.Click += new EventHandler(OnColumnMenuClick);
                        contextMenuColumns.Items.Add(item);
                    }
                }
                contextMenuColumns.Show(Control.MousePosition);
            }
            else {
                // InPool, HatNotiz, DokuColumn and KStColumn are not bound to data, so their
                // values are set per row by SetCustomFields and are set again here after a header
                // click, which may sort the grid.
                for (int i = 0; i < buchungBindingSource.Count; ++i) {
                    SetCustomFields(i);
                }
            }
        }

        private void OnOrderByBuchungClicked(object sender, System.EventArgs e) {
            // Sorting by booking ID needs a bound list that supports sorting; the markers are
            // re-applied in any case.
            if ((buchungBindingSource.DataSource as IBindingList) != null) {
                if ((buchungBindingSource.DataSource as IBindingList).SupportsSorting) {
                    dataGridView.Sort(IDColumn, ListSortDirection.Ascending);
                }
            }
            for (int i = 0; i < buchungBindingSource.Count; ++i) {
                SetCustomFields(i);
            }
        }

        private void OnColumnMenuClick(object sender, System.EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // CheckOnClick has already flipped Checked, so the column follows it and the text
            // column is resized to absorb the change.
            DataGridViewColumn column = (DataGridViewColumn)item.Tag;
            column.Visible = item.Checked;
            SetColumnWidths();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            // SetColumnWidths itself changes the text column's width, which raises this event
            // again; skipping that column prevents an endless loop.
            if (e.Column != BuchungstextColumn) {
                SetColumnWidths();
            }
        }

        /// <summary>
        /// Cell borders are left out of the row paint; OnRowPostPaint draws white lines at the
        /// row's outer edges afterwards.
        /// </summary>
        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            // Hier werden die Spaltengrenzen wieder entfernt
            // wegen der Auswahl 
            DataGridViewPaintParts parts = DataGridViewPaintParts.All;
            parts &= ~DataGridViewPaintParts.Border;
            e.PaintParts &= parts;
        }

        /// <summary>
        /// Runs whenever the context publishes new search results: binds and sorts them, computes
        /// the four turnover sums, sets markers and widths, and writes the balance labels and
        /// footer.
        /// </summary>
        private void OnSearchResultsChanged(object sender, System.EventArgs e) {
            using (new WaitCursor()) {
                buchungBindingSource.DataSource = AppContext.Context.SearchResults;
                if (buchungBindingSource.DataSource as IBindingList != null) {
                    if ((buchungBindingSource.DataSource as IBindingList).SupportsSorting) {
                        // Cash-book accounts are listed in booking ID order, all others by date,
                        // both ascending.
                        if (AppContext.Context.DBContext.GetKasseKonto(m_iCurrentKonto) != null) {
                            dataGridView.Sort(IDColumn, ListSortDirection.Ascending);
                        }
                        else {
                            dataGridView.Sort(DatumColumn, ListSortDirection.Ascending);
                        }
                    }
                }

                decimal saldoSoll = 0;
                decimal saldoHaben = 0;
                decimal saldoSollPool = 0;
                decimal saldoHabenPool = 0;

                // The turnover sums come from ParallelKontoblattForm: it gets the EB account and
                // the result list, StartSaldoCalc runs, and the sums are then read from its static
                // fields.
                int EBKonto = AppContext.Context.DBContext.GetEBWertKonto();
                ParallelKontoblattForm objPKBForm = new ParallelKontoblattForm();
                objPKBForm.EBKonto = EBKonto;
                objPKBForm.bindingSource = AppContext.Context.SearchResults;
                objPKBForm.StartSaldoCalc();

                saldoSoll = ParallelKontoblattForm.decSaldoSoll;
                saldoHaben = ParallelKontoblattForm.decSaldoHaben;
                saldoSollPool = ParallelKontoblattForm.decSaldoSollPool;
                saldoHabenPool = ParallelKontoblattForm.decSaldoHabenPool;

                // Markers must be set after binding and sorting, since they are stored per row
                // position.
                for (int i = 0; i < buchungBindingSource.Count; ++i) {
                    SetCustomFields(i);
                }
                SetColumnWidths();

                // The date range is resolved again by the same rules as in OnShow, because the
                // opening balances depend on the start date.
                DateTime? from = editDateFrom.Value;
                DateTime? to = editDateTo.Value;
                if (radioYear.Checked) {
                    string monthYear = AppContext.Context.DBContext.GetMonthYearFromPeriode(DateTime.Now.Year, 1).ToString();
                    int monthStart = 1;
                    if (!string.IsNullOrEmpty(monthYear) && monthYear.Length == 6) {
                        int yearTemp = int.Parse(monthYear.Substring(0, 4));
                        monthStart = int.Parse(monthYear.Substring(4, 2));
                        from = new DateTime(yearTemp, monthStart, 1);
                    }
                    else {
                        from = new DateTime(DateTime.Now.Year, 1, 1);
                    }
                    string monthYearTo = AppContext.Context.DBContext.GetMonthYearFromPeriode(DateTime.Now.Year, 12).ToString();
                    if (!string.IsNullOrEmpty(monthYearTo) && monthYearTo.Length == 6) {
                        int yearToTemp = int.Parse(monthYearTo.Substring(0, 4));
                        int monthEnd = int.Parse(monthYearTo.Substring(4, 2));
                        to = new DateTime(yearToTemp, monthEnd, DateTime.DaysInMonth(yearToTemp, monthEnd));
                    }
                    else {
                        to = new DateTime(DateTime.Now.Year, 12, 31);
                    }
                }
                if (radioMonth.Checked) {
                    DateTime date = DateTime.Now;
                    from = new DateTime(date.Year, date.Month, 1);
                    to = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
                }
                // Opening balance from the ledger and, separately, from pool entries, both as of
                // the start date.
                decimal startSaldo = AppContext.Context.DBContext.GetFibuStartSaldo(m_iCurrentKonto, from);
                decimal startSaldoPool = AppContext.Context.DBContext.GetPoolStartSaldo(m_iCurrentKonto, from);
                // Each pool label shows ledger plus pool. Example: start 1000, debit 300, credit
                // 200 give a closing balance of 1100; with pool start 50, pool debit 20 and pool
                // credit 10 the pool labels read 1050, 320 and 210, and the pool closing balance
                // 1100 + 50 + 20 - 10 = 1160.
                labelStartSaldo.Text = startSaldo.ToString("N2");
                labelStartSaldoPool.Text = (startSaldo + startSaldoPool).ToString("N2");
                labelSoll.Text = saldoSoll.ToString("N2");
                labelHaben.Text = saldoHaben.ToString("N2");
                labelSollPool.Text = (saldoSoll + saldoSollPool).ToString("N2");
                labelHabenPool.Text = (saldoHaben + saldoHabenPool).ToString("N2");
                labelEndSaldo.Text = (startSaldo + saldoSoll - saldoHaben).ToString("N2");
                labelEndSaldoPool.Text = (startSaldo + saldoSoll - saldoHaben + startSaldoPool + saldoSollPool - saldoHabenPool).ToString("N2");
                // The footer states the row count and the range; without an end date only the
                // start date is filled in.
                if(to == null) {
                    labelBottomDate.Text =
                        string.Format(Global.RES("IDS_KONTOBLATT_BOTTOM_FROM_DATE"),
                                      buchungBindingSource.Count,
                                      from);
                }
                else {
                    labelBottomDate.Text =
                        string.Format(Global.RES("IDS_KONTOBLATT_BOTTOM_DATE"),
                                      buchungBindingSource.Count,
                                      from,
                                      to);
                }
            }
        }

        /// <summary>
        /// Draws the outer row edges in white after the row paint; the right line sits one pixel
        /// inside RowBounds.Right and is skipped when Right is not positive.
        /// </summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // Hier werden die Spaltengrenzen wieder gezeichnet
            // wegen der Auswahl
            e.Graphics.DrawLine(new Pen(Color.White),
                                e.RowBounds.Left, e.RowBounds.Top, e.RowBounds.Left, e.RowBounds.Bottom);
            if (e.RowBounds.Right > 0) {
                e.Graphics.DrawLine(new Pen(Color.White),
                                    e.RowBounds.Right - 1, e.RowBounds.Top, e.RowBounds.Right - 1, e.RowBounds.Bottom);
            }
        }


        /// <summary>
        /// Sets the one-letter markers of the unbound columns for one row: P when the booking
        /// belongs to a pool (PoolID above -1), N with a note, D with documentation, K with cost
        /// centres. Rows whose booking has ID -1 get none.
        /// </summary>
        private void SetCustomFields(int iRowIndex) {
            Buchung current = (Buchung)buchungBindingSource[iRowIndex];
            if (current.ID == -1) {
                return;
            }
            DataGridViewRow row = dataGridView.Rows[iRowIndex];
            if (current.PoolID > -1) {
                row.Cells["InPool"].Value = "P";
            }
            if (!string.IsNullOrEmpty(current.Memo)) {
                row.Cells["HatNotiz"].Value = "N";
            }
            if (!string.IsNullOrEmpty(current.Doku)) {
                row.Cells["DokuColumn"].Value = "D";
            }
            if (current.HasKS()) {
                row.Cells["KStColumn"].Value = "K";
            }
        }
        #endregion

        /// <summary>
        /// Leaving a filled account field towards one of the range buttons jumps straight to the
        /// show button; leaving an empty one towards the show button goes to the current-year
        /// choice instead. A NullReferenceException during this is ignored.
        /// </summary>
        private void OnLeaveKonto(object sender, System.EventArgs e) {
            try {
                if (editKonto.Value != null) {
                    if ((this.radioYear == this.ActiveControl) ||
                        (this.radioMonth == this.ActiveControl) ||
                        (this.radioCustom == this.ActiveControl)) {
                        this.ActiveControl = buttonShow;
                    }
                }
                else if (this.buttonShow == this.ActiveControl) {
                    this.ActiveControl = radioYear;
                }
            } catch (NullReferenceException) {
            }
        }

        private void OnSelectionChanged(object sender, System.EventArgs e) {
            // The selected booking becomes the context's current booking; the second argument is
            // passed as false.
            Buchung current = (Buchung)buchungBindingSource.Current;
            AppContext.Context.SetCurrentBuchung(current, false);
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Header cells and rows beyond the bound list are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= buchungBindingSource.Count) {
                return;
            }

            // A cost-centre marker opens the cost centre dialog read-only; this check runs before
            // the KontoBuchung type test below.
            if (e.ColumnIndex == dataGridView.Columns["KStColumn"].Index &&
                dataGridView.Rows[e.RowIndex].Cells["KStColumn"].Value != null) {
                KostenstellenDialog hDlg = new KostenstellenDialog((KontoBuchung)buchungBindingSource[e.RowIndex]);
                hDlg.SetAllReadOnly();
                hDlg.ShowDialog();
                return;
            }
            // Note, documentation, contra-account jump, receipt view and split view all work on a
            // KontoBuchung.
            if (!(buchungBindingSource[e.RowIndex] is KontoBuchung)) {
                return;
            }

            KontoBuchung current = (KontoBuchung)buchungBindingSource[e.RowIndex];
            if (e.ColumnIndex == dataGridView.Columns["HatNotiz"].Index && !string.IsNullOrEmpty(current.Memo)) {
                MessageBoxEx.Show(this, current.Memo, Global.RES("IDS_NOTE"), MessageBoxIcon.Asterisk);
                return;
            }
            if (e.ColumnIndex == dataGridView.Columns["DokuColumn"].Index && !string.IsNullOrEmpty(current.Doku)) {
                MessageBoxEx.Show(this, current.Doku, Global.RES("IDS_DOCUMENTATION"), MessageBoxIcon.Asterisk);
                return;
            }

            // On the contra-account column the user may switch the sheet to that account; the
            // field is set and the show button clicked, so the same range and amount filters
            // apply. A null contra account falls through to the receipt handling below.
            if (e.ColumnIndex == dataGridView.Columns["GegenkontoColumn"].Index) {
                if (current.GegenKonto != null) {
                    string designation = AppContext.Context.GetKontoBezeichnung((int)current.GegenKonto); 
                    if (designation != null) {
                        DialogResult hDialogResult = MessageBoxEx.Show(this,
                            string.Format(Global.RES("IDS_OPEN_KONTO_QUESTION"), current.GegenKonto, designation),
                            Global.RES("IDS_OPEN_GGKONTO_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (hDialogResult == DialogResult.Yes) {
                            // eröffne Kontoblatt für Gegenkonto
                            editKonto.Value = current.GegenKonto;
                            buttonShow.PerformClick();
                        }
                    }
                    return;
                }
            }

            // Other cells open the receipts if there are any, otherwise the split view of the
            // booking.
            if (current.BelegAnzahl > 0) {
                ShowBeleg(current);
            }
            else {
                ShowSplitDialog dlg = new ShowSplitDialog(current);
                dlg.ShowDialog();
            }
        }

        #region Privates

        /// <summary>
        /// A four-character period selects a whole year, a longer one year and month: 2023 gives 1
        /// January to 31 December 2023, 202403 gives 1 to 31 March 2024.
        /// </summary>
        private void OnPeriode(object sender, System.EventArgs e) {
            MonthListDialog listDlg = new MonthListDialog();
            if (listDlg.ShowDialog() == DialogResult.OK) {
                if (listDlg.SelectedPeriode.Length == 4) {
                    editDateFrom.Value = new DateTime(Convert.ToInt32(listDlg.SelectedPeriode), 1, 1);
                    editDateTo.Value = new DateTime(Convert.ToInt32(listDlg.SelectedPeriode), 12, 31);
                }
                else {
                    int year = Convert.ToInt32(listDlg.SelectedPeriode.Substring(0, 4));
                    int month = Convert.ToInt32(listDlg.SelectedPeriode.Substring(4));
                    editDateFrom.Value = new DateTime(year, month, 1);
                    editDateTo.Value = new DateTime(year, month, DateTime.DaysInMonth(year, month));
                }
                // Setting the dates already checks radioCustom through OnDateChanged; focus then
                // goes to the show button if an account is present, else to the account field.
                radioCustom.Checked = true;
                if (editKonto.Value != null) {
                    buttonShow.Focus();
                }
                else {
                    editKonto.Focus();
                }
            }
        }

        private void OnClickPrint(object sender, System.EventArgs e) {
            // If the dialog itself throws, the error is logged and reported and the code goes on
            // to print with the current settings; only a result other than OK stops printing.
            printDialog.Document = printDocument;
            try {
                if (printDialog.ShowDialog() != DialogResult.OK) {
                    return;
                }
            } catch (Exception ex) {
                UtilCol.LogException(ex);
                MessageBoxEx.Show(this, Global.RES("IDS_PRINT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
            }
            try {
                // Print raises BeginPrint, PrintPage for each page and EndPrint; a Win32Exception
                // from the printer is logged and reported.
                printDocument.Print();
            }
            catch (Win32Exception ex) {
                UtilCol.LogException(ex);
                MessageBoxEx.Show(this, Global.RES("IDS_PRINT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Page counter of the current print run; reset in OnBeginPrint.
        /// </summary>
        int m_iPageNumber;
        /// <summary>
        /// Created anew in OnBeginPrint for each run, preview runs included, so its paging state
        /// starts fresh every time.
        /// </summary>
        DataGridViewPrinter m_hDataGridViewPrinter;

        private void OnBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            m_iPageNumber = 0;
            int index = -1;
            // The text column is the one stretched to fill the page width, but only while visible;
            // otherwise index stays -1.
            for (int i = 0; i < dataGridView.Columns.Count; ++i) {
                if (dataGridView.Columns[i] == BuchungstextColumn) {
                    if (dataGridView.Columns[i].Visible == false) {
                        break;
                    }
                    index = i;
                    break;
                }
            }
            m_hDataGridViewPrinter = new DataGridViewPrinter(dataGridView, printDocument);
            // The special header is four 20-unit rows (80) plus a fifth row for the rights notice
            // when that is shown, hence 100.
            if (labelRights.Visible) {
                m_hDataGridViewPrinter.TobMarginFirstPage = 100;
            }
            else {
                m_hDataGridViewPrinter.TobMarginFirstPage = 80;
            }
            m_hDataGridViewPrinter.BottomMargin = 45;
            m_hDataGridViewPrinter.StretchToFitColumn = index;
            m_hDataGridViewPrinter.StretchToFitColumnMinWidth = 150f;
            m_hDataGridViewPrinter.PageNumberPrefix = Global.RES("IDS_PAGE") + " ";
            m_hDataGridViewPrinter.DrawPageNumber = true;
            // The header drawer is attached for each run and detached in OnEndPrint, so handlers
            // do not accumulate across runs.
            m_hDataGridViewPrinter.DrawSpezialHeader += new DrawSpezialHeaderDelegate(PrintSpezialHeader);
            m_hDataGridViewPrinter.DrawSpezialHeaderOnEveryPage = true;
        }

        private void OnEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            m_hDataGridViewPrinter.DrawSpezialHeader -= new DrawSpezialHeaderDelegate(PrintSpezialHeader);
            m_hDataGridViewPrinter.DrawSpezialHeaderOnEveryPage = false;
        }

        /// <summary>
        /// Computes the printable rectangle to place the page number 12 units above its bottom
        /// edge, then lets the grid printer draw the page; HasMorePages follows its result.
        /// </summary>
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            m_iPageNumber++;

            Font NormalFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Font BoldFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Font ItalicFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            Rectangle rectAll;
            // PaperSize is given for portrait, so in landscape width and height swap, as do the
            // margins. Example: A4 at 827 by 1169 hundredths of an inch with 50 margins gives a
            // landscape area of 1069 by 727.
            if (printDocument.DefaultPageSettings.Landscape == false) {
                rectAll = new Rectangle(printDocument.DefaultPageSettings.Margins.Left
                                      , printDocument.DefaultPageSettings.Margins.Top
                                      , printDocument.DefaultPageSettings.PaperSize.Width
                                      - printDocument.DefaultPageSettings.Margins.Left
                                      - printDocument.DefaultPageSettings.Margins.Right
                                      , printDocument.DefaultPageSettings.PaperSize.Height
                                      - printDocument.DefaultPageSettings.Margins.Top
                                      - printDocument.DefaultPageSettings.Margins.Bottom);
            }
            else {
                rectAll = new Rectangle(printDocument.DefaultPageSettings.Margins.Top
                                      , printDocument.DefaultPageSettings.Margins.Left
                                      , printDocument.DefaultPageSettings.PaperSize.Height
                                      - printDocument.DefaultPageSettings.Margins.Top
                                      - printDocument.DefaultPageSettings.Margins.Bottom
                                      , printDocument.DefaultPageSettings.PaperSize.Width
                                      - printDocument.DefaultPageSettings.Margins.Left
                                      - printDocument.DefaultPageSettings.Margins.Right);
            }
            m_hDataGridViewPrinter.PageNumberLocation = new PointF(rectAll.Left, rectAll.Bottom - 12);
            m_hDataGridViewPrinter.PageNumberFont = BoldFont;
            e.HasMorePages = m_hDataGridViewPrinter.DrawDataGridView(e.Graphics);
        }

        /// <summary>
        /// Draws the boxed header on every page: on the left client, account heading and the two
        /// row captions; on the right the filter line and the opening, debit/credit and closing
        /// values for ledger (regular) and ledger plus pool (italic). Values are copied from the
        /// on-screen labels, so the print matches the last display.
        /// </summary>
        private void PrintSpezialHeader(Graphics graph) {
            Font NormalFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Font BoldFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Font ItalicFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            Rectangle rectAll;
            if (printDocument.DefaultPageSettings.Landscape == false) {
                rectAll = new Rectangle(printDocument.DefaultPageSettings.Margins.Left
                                      , printDocument.DefaultPageSettings.Margins.Top
                                      , printDocument.DefaultPageSettings.PaperSize.Width
                                      - printDocument.DefaultPageSettings.Margins.Left
                                      - printDocument.DefaultPageSettings.Margins.Right
                                      , printDocument.DefaultPageSettings.PaperSize.Height
                                      - printDocument.DefaultPageSettings.Margins.Top
                                      - printDocument.DefaultPageSettings.Margins.Bottom);
            }
            else {
                rectAll = new Rectangle(printDocument.DefaultPageSettings.Margins.Top
                                      , printDocument.DefaultPageSettings.Margins.Left
                                      , printDocument.DefaultPageSettings.PaperSize.Height
                                      - printDocument.DefaultPageSettings.Margins.Top
                                      - printDocument.DefaultPageSettings.Margins.Bottom
                                      , printDocument.DefaultPageSettings.PaperSize.Width
                                      - printDocument.DefaultPageSettings.Margins.Left
                                      - printDocument.DefaultPageSettings.Margins.Right);
            }
            Brush Brush = new SolidBrush(Color.Black);
            StringFormat LeftCenter = new StringFormat() {
                LineAlignment = StringAlignment.Center
            };
            StringFormat CenterCenter = new StringFormat() {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            StringFormat RightCenter = new StringFormat() {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center
            };

            // Same range rule as in OnShow, used here for the filter text.
            DateTime? from = editDateFrom.Value;
            DateTime? to = editDateTo.Value;
            if (radioYear.Checked) {
                string monthYear = AppContext.Context.DBContext.GetMonthYearFromPeriode(DateTime.Now.Year, 1).ToString();
                int monthStart = 1;
                if (!string.IsNullOrEmpty(monthYear) && monthYear.Length == 6) {
                    int yearTemp = int.Parse(monthYear.Substring(0, 4));
                    monthStart = int.Parse(monthYear.Substring(4, 2));
                    from = new DateTime(yearTemp, monthStart, 1);
                }
                else {
                    from = new DateTime(DateTime.Now.Year, 1, 1);
                }
                string monthYearTo = AppContext.Context.DBContext.GetMonthYearFromPeriode(DateTime.Now.Year, 12).ToString();
                if (!string.IsNullOrEmpty(monthYearTo) && monthYearTo.Length == 6) {
                    int yearToTemp = int.Parse(monthYearTo.Substring(0, 4));
                    int monthEnd = int.Parse(monthYearTo.Substring(4, 2));
                    to = new DateTime(yearToTemp, monthEnd, DateTime.DaysInMonth(yearToTemp, monthEnd));
                }
                else {
                    to = new DateTime(DateTime.Now.Year, 12, 31);
                }
            }
            if (radioMonth.Checked) {
                DateTime date = DateTime.Now;
                from = new DateTime(date.Year, date.Month, 1);
                to = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
            }
            // Falls der Name mehrzeilig ist, wird nur die erste Zeile ausgegeben
            string strName = m_strCurrentKontoName;
            if (!string.IsNullOrEmpty(strName) && strName.IndexOf('\n') != -1) {
                strName = strName.Substring(0, strName.IndexOf('\n'));
            }
            string heading = Global.RES("IDS_KONTO") + ": " + m_iCurrentKonto.ToString() + " (" + strName + ")";
            // Widths are measured from a sample amount and the captions: opening and closing
            // columns take the wider of one amount and their caption, the debit/credit column the
            // wider of two amounts plus 2 and its caption, each plus 1.
            SizeF size = graph.MeasureString("100.000.000,00", NormalFont);
            SizeF fSize = graph.MeasureString(Global.RES("IDS_START_SALDO"), BoldFont);
            int fLeft = (int)Math.Max(size.Width, fSize.Width) + 1;
            fSize = graph.MeasureString(Global.RES("IDS_SOLL_HABEN"), BoldFont);
            int fSHWidth = (int)Math.Max(size.Width * 2 + 2, fSize.Width) + 1;
            fSize = graph.MeasureString(Global.RES("Endbestand"), BoldFont);
            int fRight = (int)Math.Max(size.Width, fSize.Width) + 1;

            string strSearchFilter = string.Format(Global.RES("IDS_KONTOBLATT_DATE_FILTER"), from, to);
            if (editAmountFrom.Value != null && editAmountTo.Value != null) {
                strSearchFilter += " " + string.Format(Global.RES("IDS_KONTOBLATT_AMOUNT_FROM_TO_FILTER"), editAmountFrom.Value, editAmountTo.Value);
            }
            else if(editAmountFrom.Value != null) {
                strSearchFilter += " " + string.Format(Global.RES("IDS_KONTOBLATT_AMOUNT_FROM_FILTER"), editAmountFrom.Value);
            }
            else if (editAmountTo.Value != null) {
                strSearchFilter += " " + string.Format(Global.RES("IDS_KONTOBLATT_AMOUNT_TO_FILTER"), editAmountTo.Value);
            }
            fSize = graph.MeasureString(strSearchFilter, NormalFont);
            // A filter line wider than the three value columns spreads the excess: widths 90, 182
            // and 90 (362) with a 400-wide filter give iDiff = (403 - 362) / 3 = 13, so 103 and
            // 195, and the closing column takes the rest, 400 - 298 = 102.
            if (fSize.Width > (fLeft + fSHWidth + fRight)) {
                int iDiff = (int)(fSize.Width + 3 - (fLeft + fSHWidth + fRight)) / 3;
                fLeft += iDiff;
                fSHWidth += iDiff;
                fRight = (int)fSize.Width - (fLeft + fSHWidth);
            }

            // The left caption column gets whatever width remains on the page.
            int middle = rectAll.Width - (fLeft + fSHWidth + fRight);

            Pen pen = new Pen(Color.Black, 1);
            // Rows are 20 units high at offsets 0, 20, 40 and 60 from the top of the printable
            // area.
            Rectangle rect1L = new Rectangle(rectAll.Left, rectAll.Top, middle, 20);
            graph.DrawRectangle(pen, rect1L);
            graph.DrawString("Mandant: ", BoldFont, Brush, rect1L, LeftCenter);
            fSize = graph.MeasureString("Mandant: ", BoldFont);
            rect1L.X += (int)fSize.Width + 1;
            graph.DrawString(AppContext.Context.Mandant.DisplayName, NormalFont, Brush, rect1L, LeftCenter);

            Rectangle rect2L = new Rectangle(rectAll.Left, rectAll.Top + 20, middle, 20);
            graph.DrawRectangle(pen, rect2L);
            graph.DrawString(heading, BoldFont, Brush, rect2L, LeftCenter);

            Rectangle rect3L = new Rectangle(rectAll.Left, rectAll.Top + 40, middle, 20);
            graph.DrawRectangle(pen, rect3L);
            graph.DrawString(Global.RES("IDS_BOOKING_DATA"), BoldFont, Brush, rect3L, LeftCenter);

            Rectangle rect4L = new Rectangle(rectAll.Left, rectAll.Top + 60, middle, 20);
            graph.DrawRectangle(pen, rect4L);
            graph.DrawString(Global.RES("IDS_BOOKING_AND_POOL_DATA"), ItalicFont, Brush, rect4L, LeftCenter);

            // The filter line spans all three value columns in the first row.
            Rectangle rect1R = new Rectangle(rectAll.Left + middle, rectAll.Top, fLeft + fSHWidth + fRight, 20);
            graph.DrawRectangle(pen, rect1R);
            graph.DrawString(strSearchFilter, NormalFont, Brush, rect1R, LeftCenter);

            Rectangle rect2R = new Rectangle(rectAll.Left + middle, rectAll.Top + 20, fLeft, 20);
            graph.DrawRectangle(pen, rect2R);
            graph.DrawString(Global.RES("IDS_START_SALDO"), BoldFont, Brush, rect2R, CenterCenter);

            Rectangle rect3R = new Rectangle(rectAll.Left + middle, rectAll.Top + 40, fLeft, 20);
            graph.DrawRectangle(pen, rect3R);
            graph.DrawString(labelStartSaldo.Text, NormalFont, Brush, rect3R, RightCenter);

            Rectangle rect4R = new Rectangle(rectAll.Left + middle, rectAll.Top + 60, fLeft, 20);
            graph.DrawRectangle(pen, rect4R);
            graph.DrawString(labelStartSaldoPool.Text, ItalicFont, Brush, rect4R, RightCenter);

            Rectangle rect5R = new Rectangle(rectAll.Left + middle + fLeft, rectAll.Top + 20, fSHWidth, 20);
            graph.DrawRectangle(pen, rect5R);
            graph.DrawString(Global.RES("IDS_SOLL_HABEN"), BoldFont, Brush, rect5R, CenterCenter);

            // Debit and credit share the middle column in halves using integer division, so an odd
            // width leaves one unit unused.
            Rectangle rect6R = new Rectangle(rectAll.Left + middle + fLeft, rectAll.Top + 40, fSHWidth / 2, 20);
            graph.DrawRectangle(pen, rect6R);
            graph.DrawString(labelSoll.Text, NormalFont, Brush, rect6R, RightCenter);

            Rectangle rect7R = new Rectangle(rectAll.Left + middle + fLeft, rectAll.Top + 60, fSHWidth / 2, 20);
            graph.DrawRectangle(pen, rect7R);
            graph.DrawString(labelSollPool.Text, ItalicFont, Brush, rect7R, RightCenter);

            Rectangle rect8R = new Rectangle(rectAll.Left + middle + fLeft + fSHWidth / 2, rectAll.Top + 40, fSHWidth / 2, 20);
            graph.DrawRectangle(pen, rect8R);
            graph.DrawString(labelHaben.Text, NormalFont, Brush, rect8R, RightCenter);

            Rectangle rect9R = new Rectangle(rectAll.Left + middle + fLeft + fSHWidth / 2, rectAll.Top + 60, fSHWidth / 2, 20);
            graph.DrawRectangle(pen, rect9R);
            graph.DrawString(labelHabenPool.Text, ItalicFont, Brush, rect9R, RightCenter);

            // The closing column is aligned to the right edge of the printable area.
            Rectangle rect10R = new Rectangle(rectAll.Right - fRight, rectAll.Top + 20, fRight, 20);
            graph.DrawRectangle(pen, rect10R);
            graph.DrawString(Global.RES("IDS_END_SALDO"), BoldFont, Brush, rect10R, CenterCenter);

            Rectangle rect11R = new Rectangle(rectAll.Right - fRight, rectAll.Top + 40, fRight, 20);
            graph.DrawRectangle(pen, rect11R);
            graph.DrawString(labelEndSaldo.Text, NormalFont, Brush, rect11R, RightCenter);

            Rectangle rect12R = new Rectangle(rectAll.Right - fRight, rectAll.Top + 60, fRight, 20);
            graph.DrawRectangle(pen, rect12R);
            graph.DrawString(labelEndSaldoPool.Text, ItalicFont, Brush, rect12R, RightCenter);

            // Rechte-Hinweis drucken
            if (labelRights.Visible) {
                // The rights notice is printed in red in a fifth row below the value rows, which
                // is why OnBeginPrint reserves 100 instead of 80.
                Rectangle rectRights = new Rectangle(rectAll.Left, rectAll.Top + 80, rectAll.Width, 20);
                graph.DrawRectangle(pen, rectRights);

                System.Drawing.Brush brushRights = new SolidBrush(Color.Red);
                graph.DrawString(labelRights.Text, BoldFont, brushRights, rectRights, LeftCenter);
            }
        }

        private void OnClickPrintPreview(object sender, System.EventArgs e) {
            // Preview uses the same printDocument, so the same BeginPrint, PrintPage and EndPrint
            // handlers run.
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.ShowDialog(this);
        }

        private void OnClickPageSettings(object sender, System.EventArgs e) {
            // The margins are saved and converted from display units (hundredths of an inch) to
            // tenths of a millimetre before the dialog opens, so 50 becomes 127; Cancel puts the
            // saved margins back.
            pageSetupDialog.Document = printDocument;

            System.Drawing.Printing.Margins hSave = pageSetupDialog.Document.DefaultPageSettings.Margins;
            pageSetupDialog.Document.DefaultPageSettings.Margins = System.Drawing.Printing.PrinterUnitConvert.Convert(pageSetupDialog.Document.DefaultPageSettings.Margins,
                System.Drawing.Printing.PrinterUnit.Display, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter);

            if (pageSetupDialog.ShowDialog(this) == DialogResult.Cancel) {
                pageSetupDialog.Document.DefaultPageSettings.Margins = hSave;
            }
        }

        private void OnClickButtonPrint(object sender, System.EventArgs e) {
            // The print menu (print, preview, page setup) only opens when at least one printer is
            // installed; it appears 25 pixels right of and below the button's corner.
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0) {
                contextPrint.Show(buttonPrint, 25, 25);
            }
            else {
                MessageBoxEx.Show(Global.RES("IDS_NO_DEFAULT_PRINTER"),
                                Global.RES("IDS_NO_DEFAULT_PRINTER_HEAD"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Invalidiert den kommenden Bereich wenn gescrollt wird
        /// wegen der Auswahl
        /// </summary>
        /// <param name="sender">Nicht verwendet</param>
        /// <param name="e">Beinhaltet APIs</param>
        private void OnScrollDataGrid(object sender, ScrollEventArgs e) {
            // Only horizontal scrolling matters: the strip where a row edge line from
            // OnRowPostPaint comes into view is invalidated. Scrolling right from 100 to 130
            // invalidates a 1-pixel strip at visibleWidth - 31; scrolling left from 130 to 100
            // invalidates 31 pixels starting at x 30.
            if (e.ScrollOrientation != ScrollOrientation.HorizontalScroll) {
                return;
            }
            if (e.NewValue > e.OldValue) {
                bool bScrollVisible = false;
                foreach (Control control in dataGridView.Controls) {
                    if (control is VScrollBar) {
                        bScrollVisible = control.Visible;
                        break;
                    }
                }
                int visibleWidth = dataGridView.ClientSize.Width - (bScrollVisible ? SystemInformation.VerticalScrollBarWidth : 0);
                dataGridView.Invalidate(new Rectangle(visibleWidth - (e.NewValue - e.OldValue + 1), 0, 1, dataGridView.Height));
            }
            else {
                dataGridView.Invalidate(new Rectangle(e.OldValue - e.NewValue, 0, e.OldValue - e.NewValue + 1, dataGridView.Height));
            }
        }

        #endregion

        #region Spalten-Anzeige speichern

        /// <summary>
        /// Reads the option as tab-separated triples of display index, column name and width, each
        /// followed by a tab. Example: 0, DatumColumn, 70, 1, BuchungstextColumn, 292 splits into
        /// seven parts with an empty last one, and the loop visits the names at 1 and 4.
        /// </summary>
        private void LoadGridColumns() {
            string columns = AppContext.Context.CurrentBearbeiter.OptionKontoblattViewColumns;
            char[] delimiterChars = { '\x09' };

            string[] words = columns.Split(delimiterChars);

            // Every column starts hidden, so only named columns appear; an empty option string
            // leaves no visible column.
            foreach (DataGridViewColumn column in dataGridView.Columns) {
                column.Visible = false;
            }

            for (int i = 1; i < words.Length; i = i + 3) {
                foreach (DataGridViewColumn column in dataGridView.Columns) {
                    if (column.Name == words[i]) {
                        try {
                            // Width and position come from the parts around the name; if either
                            // fails to parse, width 100 and a position from the triple number are
                            // used.
                            column.Width = Convert.ToInt32(words[i + 1]);
                            column.DisplayIndex = Convert.ToInt32(words[i - 1]);
                        }
                        catch (Exception) {
                            UtilCol.Assert(true);
                            column.Width = 100;
                            column.DisplayIndex = i / 3;
                        }
                        column.Visible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the visible columns in display order as the same triples LoadGridColumns reads,
        /// and saves the user only if setting the option marked it dirty.
        /// </summary>
        private void SaveGridColumnString() {
            string columns = "";
            // DisplayIndex values of a grid run from 0 without gaps, so the dictionary can be
            // walked by index in display order.
            Dictionary<int, DataGridViewColumn> dictionary = new Dictionary<int, DataGridViewColumn>();
            foreach (DataGridViewColumn column in dataGridView.Columns) {
                dictionary.Add(column.DisplayIndex, column);
            }
            for (int i = 0; i < dictionary.Count; ++i) {
                DataGridViewColumn column = dictionary[i];
                if (column.Visible) {
                    columns += column.DisplayIndex.ToString() + "\t" + column.Name + "\t" + column.Width.ToString() + "\t";
                }
            }
            AppContext.Context.CurrentBearbeiter.OptionKontoblattViewColumns = columns;
            if (AppContext.Context.CurrentBearbeiter.IsDirty) {
                AppContext.Context.SaveCurrentBearbeiter();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            // The column layout is saved on every close.
            SaveGridColumnString();
        }
        #endregion

        #region Beleg-Scanning

        /// <summary>
        /// Handelt es sich um einen Buchung in EINEM Pool und ist dieser noch nicht gesendet? Oder ist es eine Buchung im freien Pool?
        /// </summary>
        /// <returns>true wenn das nachträgliche Scannen gestattet wird, ansonsten false</returns>
        private bool IsBelegAttachingPossible(Buchung hBuchung) {
            // Receipts can only be attached to bookings outside a pool: a pooled booking always
            // gets false with a message that depends on whether its pool has been sent. A booking
            // outside a pool needs a pool for its date's year whose status is not Gesendet.
            if (hBuchung == null) {
                return false;
            }

            if (hBuchung.PoolID != -1) {
                // Buchung ist einem Pool zugeordnet
                Pool hPool = null;
                // Linear search of the context's pools by ID; an unknown pool ID gets the general
                // in-pool message.
                foreach (Pool pool in AppContext.Context.Pools) {
                    if (hBuchung.PoolID == pool.ID) {
                        hPool = pool;
                        break;
                    }
                }
                if (hPool != null) {
                    if (hPool.GesendetUm != null) {
                        MessageBoxEx.Show(Global.RES("IDS_NACHSCANNEN_IN_SEND_POOL"),
                            Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
                        return false;
                    }
                }
                MessageBoxEx.Show(Global.RES("IDS_NACHSCANNEN_IN_POOL"),
                                Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
                return false;
            }

            // Ist die Buchung überhaupt einem (offenen) Pool zugeordnet?
            foreach (Pool pool in AppContext.Context.Pools) {
                if (hBuchung.Datum.Value.Year == pool.PoolYear && pool.StatusString != "Gesendet") {
                    return true;
                }
            }
            MessageBoxEx.Show(String.Format(Global.RES("IDS_NACHSCANNEN_WITHOUT_CREATED_POOL_FOR_YEAR"), hBuchung.Datum.Value.Year.ToString(),
                System.Windows.Forms.MessageBoxIcon.Information));
            return false;
        }

        /// <summary>
        /// Bearbeitet den Menupunkt 'Splittbuchung zeigen' 
        /// </summary>
        /// <param name="sender">der Absender muss ein MenuItem sein, welches im Tag die Referenz auf die Buchung speichert</param>
        /// <param name="e">Die Argumente des Events </param>
        private void menuItemShowSplitt_Click(object sender, System.EventArgs e) {
            // Uses the booking stored by the last right-click.
            ShowSplitDialog dlg = new ShowSplitDialog(m_hRightClickedOnBuchung);
            dlg.ShowDialog();
        }

        private void OnImportBeleg(object sender, System.EventArgs e) {
            // The pool checks run first; a refusal has already shown its message.
            if (!IsBelegAttachingPossible(m_hRightClickedOnBuchung)) {
                return;
            }
            // The loop only repeats when the file dialog fails to open; every other path leaves
            // after one pass.
            while (true) {
                DialogResult result;
                try {
                    result = importFileDialog.ShowDialog();
                } catch (System.InvalidOperationException) {
                    // The dialog initialization has failed
                    MessageBoxEx.Show(Global.RES("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES"), Global.RES("IDS_ERROR"),
                        MessageBoxIcon.Error);
                    // and restart it
                    continue;
                } 
                if (result == DialogResult.OK) {
                    // ImportBelegSettings 1 always deletes the source files, 2 asks once for all
                    // files (Cancel aborts the import), any other value keeps them.
                    bool fDelImportFile = AppContext.Context.Options.ImportBelegSettings == 1;
                    if (AppContext.Context.Options.ImportBelegSettings == 2) {
                        DialogResult hDialogResult = MessageBoxEx.Show(Global.RES("IDS_DELETE_IMPORT_FILE_QUESTION"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (hDialogResult == DialogResult.Cancel) {
                            return;
                        }
                        if (hDialogResult == DialogResult.Yes) {
                            fDelImportFile = true;
                        }
                    }

                    foreach (string impFile in importFileDialog.FileNames) {
                        try {
                            // Each file passes through UtilCol.EnCryptFileToTempFile and is
                            // attached with its extension; a failure reports the error and skips
                            // to the next file without deleting its source.
                            string tempFile = UtilCol.EnCryptFileToTempFile(impFile);
                            string ext = UtilCol.GetExtensionWithDAT(impFile);
                            AppContext.Context.AddBelegToFibuBuchung(m_hRightClickedOnBuchung, tempFile, ext);
                            if (tempFile != impFile) {
                                // tempFile ist bei komprimierten Daten angelegt
                                UtilCol.DeleteFile(tempFile);
                            }
                        } catch (System.Exception ex) {
                            MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                            continue;
                        }

                        if (fDelImportFile) {
                            try {
                                // Deletion goes through the shell so FOF_ALLOWUNDO moves the file
                                // to the Recycle Bin without confirmation; pFrom must end in a
                                // double null character.
                                NativeMethods.SHFILEOPSTRUCT shellOpStruct = new NativeMethods.SHFILEOPSTRUCT();
                                shellOpStruct.wFunc = NativeMethods.FO_Func.FO_DELETE;
                                shellOpStruct.fFlags = NativeMethods.ShellFileOperationFlags.FOF_ALLOWUNDO | NativeMethods.ShellFileOperationFlags.FOF_NOCONFIRMATION;
                                shellOpStruct.pFrom = impFile + "\0\0";
                                NativeMethods.SHFileOperation(ref shellOpStruct);
                            } catch (System.Exception ex) {
                                MessageBoxEx.Show(Global.RES("IDS_DELETION_OF_FILE_FAILED") + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                            }
                        }
                    }
                    // The right-click in OnCellClicked selected this row, so SelectedRows[0] is
                    // the row to repaint.
                    dataGridView.InvalidateRow(dataGridView.SelectedRows[0].Index);
                }
                break;
            }
        }

        private void OnNachscannen(object sender, System.EventArgs e) {
            if (!IsBelegAttachingPossible(m_hRightClickedOnBuchung)) {
                return;
            }

            // After a confirmed scan every file matching ~scan*.* in the temp folder is attached
            // and then deleted; a file that fails to attach is reported and left in place.
            ScanDialog dlg = new ScanDialog(ScanType.SimpleScan);
            if (dlg.ShowDialog() == DialogResult.OK) {
                string[] scanfiles = UtilCol.GetFiles(UtilCol.GetTempPath(), "~scan*.*");
                foreach (string scanfile in scanfiles) {
                    try {
                        string tempFile = UtilCol.EnCryptFileToTempFile(scanfile);
                        string ext = UtilCol.GetExtensionWithDAT(scanfile);
                        AppContext.Context.AddBelegToFibuBuchung(m_hRightClickedOnBuchung, tempFile, ext);
                        if (tempFile != scanfile) {
                            // tempFile ist bei komprimierten Daten angelegt
                            UtilCol.DeleteFile(tempFile);
                        }
                    } catch (System.Exception ex) {
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                        continue;
                    }

                    // Die Scan-Datei immer löschen
                    UtilCol.DeleteFile(scanfile);
                }
                dataGridView.InvalidateRow(dataGridView.SelectedRows[0].Index);
            }
        }

        private void OnShowBeleg(object sender, System.EventArgs e) {
            if (m_hRightClickedOnBuchung == null) {
                return;
            }
            ShowBeleg(m_hRightClickedOnBuchung);
        }

        private void OnCellClicked(object sender, DataGridViewCellMouseEventArgs e) {
            // A right-click selects the row under the mouse, remembers its booking for the menu
            // actions, enables showing receipts only when it has some and undo only when the
            // context reports attached receipts.
            if (e.Button == MouseButtons.Right) {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= buchungBindingSource.Count) {
                    return;
                }
                dataGridView.Rows[e.RowIndex].Selected = true;
                m_hRightClickedOnBuchung = (Buchung)buchungBindingSource[e.RowIndex];
                menuItemShowBeleg.Enabled = (m_hRightClickedOnBuchung.BelegAnzahl > 0);
                menuItemUndo.Enabled = AppContext.Context.FibuBuchungHasAttachedBelege(m_hRightClickedOnBuchung);
                contextBuchung.Show(Control.MousePosition);
            }
        }


        /// <summary>
        /// Receipts open full screen for the given booking, which is made the context's current
        /// booking first since BelegForm gets no booking argument.
        /// </summary>
        private void ShowBeleg(Buchung hBuchung) {
            if (hBuchung != null) {
                if (hBuchung.BelegAnzahl > 0) {
                    BelegForm hDlg = new BelegForm(false, false);
                    AppContext.Context.SetCurrentBuchung(hBuchung, false);
                    hDlg.IsInFullscreen = true;
                    hDlg.ShowDialog(this);
                }
            }
        }


        /// <summary>
        /// Macht das nachträgliche Hinzufügen von Belege im Kassabucheintrag rückgängig
        /// </summary>
        private void OnUndoAddBelege(object sender, System.EventArgs e) {
            // Removes receipts attached to the right-clicked booking, repaints its row and resets
            // the context's current receipt to 0.
            AppContext.Context.RemoveBelegeFromFibuBuchung(m_hRightClickedOnBuchung);
            dataGridView.InvalidateRow(dataGridView.SelectedRows[0].Index);
            AppContext.Context.CurrentBeleg = 0;
        }
        #endregion

        #region Vorheriges und nächstes Konto



        /// <summary>
        /// Switches to the previous used account: focus passes into and out of the account field as
        /// if the user had typed the number, then OnShow runs with the current filters. Nothing
        /// happens without a previous account.
        /// </summary>
        private void buttonPrevious_Click(object sender, System.EventArgs e) {
            // gehe zum vorherigen
            Konto previous = AppContext.Context.DBContext.GetPreviousUsedKonto(m_iCurrentKonto);
            if (previous != null) {
                editKonto.Focus();
                editKonto.Value = previous.ID;
                buttonPrevious.Focus();
                buttonShow.PerformClick();
            }
        }

        /// <summary>
        /// Same as buttonPrevious_Click, for the next used account.
        /// </summary>
        private void buttonNext_Click(object sender, System.EventArgs e) {
            // Gehe zum Nächsten
            Konto next = AppContext.Context.DBContext.GetNextUsedKonto(m_iCurrentKonto);
            if (next != null) {
                editKonto.Focus();
                editKonto.Value = next.ID;
                buttonNext.Focus();
                buttonShow.PerformClick();
            }
        }

        #endregion

        #region Designer-Reste

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The grid is bound to buchungBindingSource and shows its columns in the order added here;
        /// InPool, HatNotiz, DokuColumn and KStColumn have no data property and are filled by
        /// SetCustomFields. All event wiring to the handlers above is done here.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontoblattForm));
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.BelegNummerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuchungstextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BelegAnzahlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AngelegtVonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BearbeitetVonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EUColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IstGeneralumkehrColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FirstBuchungstextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PoolIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SplitColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaehrungColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpacerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DatumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GegenkontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BetragSoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BetragHaben = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KStColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaelligColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaelligSkontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HatNotiz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InPool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaehrungBetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AngelegtUmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BearbeitetUmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DokuColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HabenKontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SollKontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NettoBetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SkontosatzColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SteuerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SteuerBetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buchungBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.editKonto = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.buttonShow = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioYear = new System.Windows.Forms.RadioButton();
            this.radioMonth = new System.Windows.Forms.RadioButton();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.editDateFrom = new Lanravan.UI.Controls.DateTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.editDateTo = new Lanravan.UI.Controls.DateTextBox();
            this.buttonPeriode = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.editAmountFrom = new Lanravan.UI.Controls.UnitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editAmountTo = new Lanravan.UI.Controls.UnitTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStartSaldoPool = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.labelSollPool = new System.Windows.Forms.Label();
            this.labelEndSaldoPool = new System.Windows.Forms.Label();
            this.labelHabenPool = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelBottomDate = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelStartSaldo = new System.Windows.Forms.Label();
            this.labelSoll = new System.Windows.Forms.Label();
            this.labelHaben = new System.Windows.Forms.Label();
            this.labelEndSaldo = new System.Windows.Forms.Label();
            this.labelRights = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.contextBuchung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemShowBeleg = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNachscannen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSplitt = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemShowSplitt = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.contextPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPageSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buchungBindingSource)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.contextBuchung.SuspendLayout();
            this.contextPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.blockHeader, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dataGridView, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.labelRights, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1085, 586);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // blockHeader
            // 
            this.blockHeader.AutoSize = true;
            this.blockHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.blockHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blockHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.ForeColor = System.Drawing.Color.White;
            this.blockHeader.Location = new System.Drawing.Point(0, 0);
            this.blockHeader.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader.Name = "blockHeader";
            this.blockHeader.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader.Size = new System.Drawing.Size(1085, 21);
            this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.blockHeader.TabIndex = 0;
            this.blockHeader.Text = "Kontoblatt";
            this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader.TextRight = "";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BelegNummerColumn,
            this.BuchungstextColumn,
            this.BelegAnzahlColumn,
            this.AngelegtVonColumn,
            this.BearbeitetVonColumn,
            this.EUColumn,
            this.IstGeneralumkehrColumn,
            this.FirstBuchungstextColumn,
            this.IDColumn,
            this.MemoColumn,
            this.PoolIDColumn,
            this.SplitColumn,
            this.TypeColumn,
            this.WaehrungColumn,
            this.SpacerColumn,
            this.DatumColumn,
            this.GegenkontoColumn,
            this.BetragSoll,
            this.BetragHaben,
            this.KStColumn,
            this.FaelligColumn,
            this.FaelligSkontoColumn,
            this.HatNotiz,
            this.InPool,
            this.WaehrungBetragColumn,
            this.AngelegtUmColumn,
            this.BearbeitetUmColumn,
            this.DokuColumn,
            this.HabenKontoColumn,
            this.SollKontoColumn,
            this.NettoBetragColumn,
            this.SkontosatzColumn,
            this.SteuerColumn,
            this.SteuerBetragColumn});
            this.dataGridView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridView.DataSource = this.buchungBindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Location = new System.Drawing.Point(0, 108);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(1085, 408);
            this.dataGridView.StandardTab = true;
            this.dataGridView.TabIndex = 1;
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollDataGrid);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellClicked);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnColumnClick);
            this.dataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnWidthChanged);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridViewDataError);
            // 
            // BelegNummerColumn
            // 
            this.BelegNummerColumn.DataPropertyName = "BelegNummer";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BelegNummerColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.BelegNummerColumn.HeaderText = "Belegnummer";
            this.BelegNummerColumn.Name = "BelegNummerColumn";
            this.BelegNummerColumn.ReadOnly = true;
            this.BelegNummerColumn.ToolTipText = "Nummer des Beleges";
            this.BelegNummerColumn.Width = 120;
            // 
            // BuchungstextColumn
            // 
            this.BuchungstextColumn.DataPropertyName = "Buchungstext";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.BuchungstextColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.BuchungstextColumn.HeaderText = "Buchungstext";
            this.BuchungstextColumn.Name = "BuchungstextColumn";
            this.BuchungstextColumn.ReadOnly = true;
            this.BuchungstextColumn.ToolTipText = "Buchungstext";
            this.BuchungstextColumn.Width = 292;
            // 
            // BelegAnzahlColumn
            // 
            this.BelegAnzahlColumn.DataPropertyName = "BelegAnzahlString";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BelegAnzahlColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.BelegAnzahlColumn.HeaderText = "Dok";
            this.BelegAnzahlColumn.Name = "BelegAnzahlColumn";
            this.BelegAnzahlColumn.ReadOnly = true;
            this.BelegAnzahlColumn.Width = 35;
            // 
            // AngelegtVonColumn
            // 
            this.AngelegtVonColumn.DataPropertyName = "AngelegtVon";
            this.AngelegtVonColumn.HeaderText = "Angelegt von";
            this.AngelegtVonColumn.Name = "AngelegtVonColumn";
            this.AngelegtVonColumn.ReadOnly = true;
            this.AngelegtVonColumn.ToolTipText = "Benutzer der diese Buchung angelegt hat";
            this.AngelegtVonColumn.Visible = false;
            // 
            // BearbeitetVonColumn
            // 
            this.BearbeitetVonColumn.DataPropertyName = "BearbeitetVon";
            this.BearbeitetVonColumn.HeaderText = "Bearbeitet von";
            this.BearbeitetVonColumn.Name = "BearbeitetVonColumn";
            this.BearbeitetVonColumn.ReadOnly = true;
            this.BearbeitetVonColumn.ToolTipText = "Letzter Bearbeiter";
            this.BearbeitetVonColumn.Visible = false;
            // 
            // EUColumn
            // 
            this.EUColumn.DataPropertyName = "IstEU";
            this.EUColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EUColumn.HeaderText = "EU";
            this.EUColumn.Name = "EUColumn";
            this.EUColumn.ReadOnly = true;
            this.EUColumn.ToolTipText = "EU-Buchung";
            this.EUColumn.Visible = false;
            // 
            // IstGeneralumkehrColumn
            // 
            this.IstGeneralumkehrColumn.DataPropertyName = "IstGeneralumkehr";
            this.IstGeneralumkehrColumn.HeaderText = "Generalumkehr";
            this.IstGeneralumkehrColumn.Name = "IstGeneralumkehrColumn";
            this.IstGeneralumkehrColumn.ReadOnly = true;
            this.IstGeneralumkehrColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IstGeneralumkehrColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IstGeneralumkehrColumn.ToolTipText = "Buchung ist Generalumkehr (Soll/Haben vertauscht)";
            this.IstGeneralumkehrColumn.Visible = false;
            // 
            // FirstBuchungstextColumn
            // 
            this.FirstBuchungstextColumn.DataPropertyName = "FirstBuchungstext";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FirstBuchungstextColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.FirstBuchungstextColumn.HeaderText = "Haupt-Buchungstext";
            this.FirstBuchungstextColumn.Name = "FirstBuchungstextColumn";
            this.FirstBuchungstextColumn.ReadOnly = true;
            this.FirstBuchungstextColumn.ToolTipText = "Buchungstext der ersten Buchungszeile";
            this.FirstBuchungstextColumn.Visible = false;
            // 
            // IDColumn
            // 
            this.IDColumn.DataPropertyName = "ID";
            this.IDColumn.HeaderText = "ID";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.ReadOnly = true;
            this.IDColumn.ToolTipText = "Buchungsnummer im Pool";
            this.IDColumn.Visible = false;
            // 
            // MemoColumn
            // 
            this.MemoColumn.DataPropertyName = "Memo";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MemoColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.MemoColumn.HeaderText = "Notiz";
            this.MemoColumn.Name = "MemoColumn";
            this.MemoColumn.ReadOnly = true;
            this.MemoColumn.ToolTipText = "Notiz";
            this.MemoColumn.Visible = false;
            // 
            // PoolIDColumn
            // 
            this.PoolIDColumn.DataPropertyName = "PoolID";
            this.PoolIDColumn.HeaderText = "Poolnummer";
            this.PoolIDColumn.Name = "PoolIDColumn";
            this.PoolIDColumn.ReadOnly = true;
            this.PoolIDColumn.ToolTipText = "Nummer des zugehörigen Pools";
            this.PoolIDColumn.Visible = false;
            // 
            // SplitColumn
            // 
            this.SplitColumn.DataPropertyName = "IstSplit";
            this.SplitColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SplitColumn.HeaderText = "Split";
            this.SplitColumn.Name = "SplitColumn";
            this.SplitColumn.ReadOnly = true;
            this.SplitColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SplitColumn.ToolTipText = "Splitbuchung";
            this.SplitColumn.Visible = false;
            this.SplitColumn.Width = 25;
            // 
            // TypeColumn
            // 
            this.TypeColumn.DataPropertyName = "Type";
            this.TypeColumn.HeaderText = "Typ";
            this.TypeColumn.Name = "TypeColumn";
            this.TypeColumn.ReadOnly = true;
            this.TypeColumn.ToolTipText = "Buchungstyp";
            this.TypeColumn.Visible = false;
            // 
            // WaehrungColumn
            // 
            this.WaehrungColumn.DataPropertyName = "Waehrung";
            this.WaehrungColumn.HeaderText = "Währung";
            this.WaehrungColumn.Name = "WaehrungColumn";
            this.WaehrungColumn.ReadOnly = true;
            this.WaehrungColumn.ToolTipText = "Einheit der Fremdwährung";
            this.WaehrungColumn.Visible = false;
            // 
            // SpacerColumn
            // 
            this.SpacerColumn.HeaderText = "";
            this.SpacerColumn.MinimumWidth = 2;
            this.SpacerColumn.Name = "SpacerColumn";
            this.SpacerColumn.ReadOnly = true;
            this.SpacerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SpacerColumn.Width = 3;
            // 
            // DatumColumn
            // 
            this.DatumColumn.DataPropertyName = "Datum";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = null;
            this.DatumColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.DatumColumn.HeaderText = "Datum";
            this.DatumColumn.Name = "DatumColumn";
            this.DatumColumn.ReadOnly = true;
            this.DatumColumn.ToolTipText = "Datum des Beleges";
            this.DatumColumn.Width = 70;
            // 
            // GegenkontoColumn
            // 
            this.GegenkontoColumn.DataPropertyName = "GegenKonto";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GegenkontoColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.GegenkontoColumn.HeaderText = "Ggkonto";
            this.GegenkontoColumn.Name = "GegenkontoColumn";
            this.GegenkontoColumn.ReadOnly = true;
            this.GegenkontoColumn.ToolTipText = "Gegenkonto";
            this.GegenkontoColumn.Width = 60;
            // 
            // BetragSoll
            // 
            this.BetragSoll.DataPropertyName = "BetragSoll";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.BetragSoll.DefaultCellStyle = dataGridViewCellStyle11;
            this.BetragSoll.HeaderText = "Betrag Soll";
            this.BetragSoll.Name = "BetragSoll";
            this.BetragSoll.ReadOnly = true;
            this.BetragSoll.ToolTipText = "Betrag im Soll";
            // 
            // BetragHaben
            // 
            this.BetragHaben.DataPropertyName = "BetragHaben";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.BetragHaben.DefaultCellStyle = dataGridViewCellStyle12;
            this.BetragHaben.HeaderText = "Betrag Haben";
            this.BetragHaben.Name = "BetragHaben";
            this.BetragHaben.ReadOnly = true;
            this.BetragHaben.ToolTipText = "Betrag im Haben";
            // 
            // KStColumn
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.KStColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.KStColumn.HeaderText = "KS/KT";
            this.KStColumn.Name = "KStColumn";
            this.KStColumn.ReadOnly = true;
            this.KStColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.KStColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.KStColumn.ToolTipText = "Kostenstellen/Kostenträger";
            this.KStColumn.Width = 50;
            // 
            // FaelligColumn
            // 
            this.FaelligColumn.DataPropertyName = "Faellig";
            dataGridViewCellStyle14.Format = "d";
            dataGridViewCellStyle14.NullValue = null;
            this.FaelligColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.FaelligColumn.HeaderText = "Fällig";
            this.FaelligColumn.Name = "FaelligColumn";
            this.FaelligColumn.ReadOnly = true;
            this.FaelligColumn.ToolTipText = "Datum der Fälligkeit";
            this.FaelligColumn.Width = 70;
            // 
            // FaelligSkontoColumn
            // 
            this.FaelligSkontoColumn.DataPropertyName = "FaelligSkonto";
            dataGridViewCellStyle15.Format = "d";
            dataGridViewCellStyle15.NullValue = null;
            this.FaelligSkontoColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.FaelligSkontoColumn.HeaderText = "Fällig Skto";
            this.FaelligSkontoColumn.Name = "FaelligSkontoColumn";
            this.FaelligSkontoColumn.ReadOnly = true;
            this.FaelligSkontoColumn.ToolTipText = "Datum für Skonto Fälligkeit";
            this.FaelligSkontoColumn.Width = 70;
            // 
            // HatNotiz
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HatNotiz.DefaultCellStyle = dataGridViewCellStyle16;
            this.HatNotiz.HeaderText = "Notiz";
            this.HatNotiz.Name = "HatNotiz";
            this.HatNotiz.ReadOnly = true;
            this.HatNotiz.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HatNotiz.Width = 40;
            // 
            // InPool
            // 
            this.InPool.HeaderText = "P";
            this.InPool.Name = "InPool";
            this.InPool.ReadOnly = true;
            this.InPool.Width = 20;
            // 
            // WaehrungBetragColumn
            // 
            this.WaehrungBetragColumn.DataPropertyName = "WaehrungBetrag";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = null;
            this.WaehrungBetragColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.WaehrungBetragColumn.HeaderText = "Betrag Währung";
            this.WaehrungBetragColumn.Name = "WaehrungBetragColumn";
            this.WaehrungBetragColumn.ReadOnly = true;
            this.WaehrungBetragColumn.ToolTipText = "Betrag der Buchung in der Fremdwährung";
            this.WaehrungBetragColumn.Visible = false;
            // 
            // AngelegtUmColumn
            // 
            this.AngelegtUmColumn.DataPropertyName = "AngelegtUm";
            dataGridViewCellStyle18.Format = "g";
            dataGridViewCellStyle18.NullValue = null;
            this.AngelegtUmColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.AngelegtUmColumn.HeaderText = "Angelegt um";
            this.AngelegtUmColumn.Name = "AngelegtUmColumn";
            this.AngelegtUmColumn.ReadOnly = true;
            this.AngelegtUmColumn.ToolTipText = "Datum an dem die Buchung angelegt wurde";
            this.AngelegtUmColumn.Visible = false;
            // 
            // BearbeitetUmColumn
            // 
            this.BearbeitetUmColumn.DataPropertyName = "BearbeitetUm";
            dataGridViewCellStyle19.Format = "g";
            dataGridViewCellStyle19.NullValue = null;
            this.BearbeitetUmColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.BearbeitetUmColumn.HeaderText = "Bearbeitet um";
            this.BearbeitetUmColumn.Name = "BearbeitetUmColumn";
            this.BearbeitetUmColumn.ReadOnly = true;
            this.BearbeitetUmColumn.ToolTipText = "Datum der letzten Bearbeitung";
            this.BearbeitetUmColumn.Visible = false;
            // 
            // DokuColumn
            // 
            this.DokuColumn.HeaderText = "Doku";
            this.DokuColumn.Name = "DokuColumn";
            this.DokuColumn.ReadOnly = true;
            this.DokuColumn.ToolTipText = "Dokumentation";
            this.DokuColumn.Visible = false;
            this.DokuColumn.Width = 40;
            // 
            // HabenKontoColumn
            // 
            this.HabenKontoColumn.DataPropertyName = "HabenKonto";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.HabenKontoColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.HabenKontoColumn.HeaderText = "Konto Haben";
            this.HabenKontoColumn.Name = "HabenKontoColumn";
            this.HabenKontoColumn.ReadOnly = true;
            this.HabenKontoColumn.ToolTipText = "Konto im Haben";
            this.HabenKontoColumn.Visible = false;
            // 
            // SollKontoColumn
            // 
            this.SollKontoColumn.DataPropertyName = "SollKonto";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.SollKontoColumn.DefaultCellStyle = dataGridViewCellStyle21;
            this.SollKontoColumn.HeaderText = "Konto Soll";
            this.SollKontoColumn.Name = "SollKontoColumn";
            this.SollKontoColumn.ReadOnly = true;
            this.SollKontoColumn.ToolTipText = "Konto im Soll";
            this.SollKontoColumn.Visible = false;
            // 
            // NettoBetragColumn
            // 
            this.NettoBetragColumn.DataPropertyName = "NettoBetrag";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.NettoBetragColumn.DefaultCellStyle = dataGridViewCellStyle22;
            this.NettoBetragColumn.HeaderText = "Nettobetrag";
            this.NettoBetragColumn.Name = "NettoBetragColumn";
            this.NettoBetragColumn.ReadOnly = true;
            this.NettoBetragColumn.Visible = false;
            // 
            // SkontosatzColumn
            // 
            this.SkontosatzColumn.DataPropertyName = "Skontosatz";
            this.SkontosatzColumn.HeaderText = "Skontosatz";
            this.SkontosatzColumn.Name = "SkontosatzColumn";
            this.SkontosatzColumn.ReadOnly = true;
            this.SkontosatzColumn.Visible = false;
            // 
            // SteuerColumn
            // 
            this.SteuerColumn.DataPropertyName = "Steuer";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.SteuerColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.SteuerColumn.HeaderText = "St";
            this.SteuerColumn.Name = "SteuerColumn";
            this.SteuerColumn.ReadOnly = true;
            this.SteuerColumn.ToolTipText = "Steuersatz";
            this.SteuerColumn.Visible = false;
            this.SteuerColumn.Width = 23;
            // 
            // SteuerBetragColumn
            // 
            this.SteuerBetragColumn.DataPropertyName = "SteuerBetrag";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SteuerBetragColumn.DefaultCellStyle = dataGridViewCellStyle24;
            this.SteuerBetragColumn.HeaderText = "Steuerbetrag";
            this.SteuerBetragColumn.Name = "SteuerBetragColumn";
            this.SteuerBetragColumn.ReadOnly = true;
            this.SteuerBetragColumn.Visible = false;
            // 
            // buchungBindingSource
            // 
            this.buchungBindingSource.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.KontoBuchung);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.editKonto);
            this.flowLayoutPanel1.Controls.Add(this.buttonShow);
            this.flowLayoutPanel1.Controls.Add(this.buttonPrint);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.radioYear);
            this.flowLayoutPanel1.Controls.Add(this.radioMonth);
            this.flowLayoutPanel1.Controls.Add(this.radioCustom);
            this.flowLayoutPanel1.Controls.Add(this.editDateFrom);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.editDateTo);
            this.flowLayoutPanel1.Controls.Add(this.buttonPeriode);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.Controls.Add(this.editAmountFrom);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.editAmountTo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 21);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1085, 40);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Konto:";
            // 
            // editKonto
            // 
            this.editKonto.AlwaysInSearchMode = false;
            this.editKonto.AppendText = null;
            this.editKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editKonto.EnterIsTab = true;
            this.editKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKonto.Location = new System.Drawing.Point(53, 9);
            this.editKonto.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.editKonto.Name = "editKonto";
            this.editKonto.SearchMode = false;
            this.editKonto.Size = new System.Drawing.Size(52, 21);
            this.editKonto.TabIndex = 0;
            this.editKonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKonto.Value = null;
            this.editKonto.WantsDefault = false;
            this.editKonto.Leave += new System.EventHandler(this.OnLeaveKonto);
            this.editKonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            // 
            // buttonShow
            // 
            this.buttonShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonShow.FlatAppearance.BorderSize = 0;
            this.buttonShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShow.ForeColor = System.Drawing.Color.White;
            this.buttonShow.Location = new System.Drawing.Point(111, 7);
            this.buttonShow.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(70, 25);
            this.buttonShow.TabIndex = 1;
            this.buttonShow.Text = "&Anzeigen";
            this.buttonShow.UseVisualStyleBackColor = false;
            this.buttonShow.Click += new System.EventHandler(this.OnShow);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrint.ForeColor = System.Drawing.Color.White;
            this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
            this.buttonPrint.Location = new System.Drawing.Point(187, 7);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(30, 25);
            this.buttonPrint.TabIndex = 2;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.OnClickButtonPrint);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(223, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 40);
            this.label6.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(230, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Datum:";
            // 
            // radioYear
            // 
            this.radioYear.AutoSize = true;
            this.radioYear.Checked = true;
            this.radioYear.Location = new System.Drawing.Point(283, 5);
            this.radioYear.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.radioYear.Name = "radioYear";
            this.radioYear.Size = new System.Drawing.Size(67, 30);
            this.radioYear.TabIndex = 4;
            this.radioYear.TabStop = true;
            this.radioYear.Text = "aktuelles\r\nJahr";
            this.radioYear.UseVisualStyleBackColor = true;
            // 
            // radioMonth
            // 
            this.radioMonth.AutoSize = true;
            this.radioMonth.Location = new System.Drawing.Point(356, 5);
            this.radioMonth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.radioMonth.Name = "radioMonth";
            this.radioMonth.Size = new System.Drawing.Size(65, 30);
            this.radioMonth.TabIndex = 5;
            this.radioMonth.Text = "aktueller\r\nMonat";
            this.radioMonth.UseVisualStyleBackColor = true;
            // 
            // radioCustom
            // 
            this.radioCustom.AutoSize = true;
            this.radioCustom.Location = new System.Drawing.Point(427, 11);
            this.radioCustom.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(43, 17);
            this.radioCustom.TabIndex = 6;
            this.radioCustom.Text = "von";
            this.radioCustom.UseVisualStyleBackColor = true;
            // 
            // editDateFrom
            // 
            this.editDateFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editDateFrom.EnterIsTab = true;
            this.editDateFrom.Format = "d";
            this.editDateFrom.Location = new System.Drawing.Point(476, 9);
            this.editDateFrom.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.editDateFrom.Name = "editDateFrom";
            this.editDateFrom.ReferenceDate = null;
            this.editDateFrom.Size = new System.Drawing.Size(70, 20);
            this.editDateFrom.TabIndex = 7;
            this.editDateFrom.Value = null;
            this.editDateFrom.WantsDefault = false;
            this.editDateFrom.TextChanged += new System.EventHandler(this.OnDateChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(552, 13);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "bis";
            // 
            // editDateTo
            // 
            this.editDateTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editDateTo.EnterIsTab = true;
            this.editDateTo.Format = "d";
            this.editDateTo.Location = new System.Drawing.Point(578, 9);
            this.editDateTo.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.editDateTo.Name = "editDateTo";
            this.editDateTo.ReferenceDate = null;
            this.editDateTo.Size = new System.Drawing.Size(70, 20);
            this.editDateTo.TabIndex = 8;
            this.editDateTo.Value = null;
            this.editDateTo.WantsDefault = false;
            this.editDateTo.TextChanged += new System.EventHandler(this.OnDateChanged);
            this.editDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editDateTo_KeyDown);
            this.editDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editDateTo_KeyUp);
            // 
            // buttonPeriode
            // 
            this.buttonPeriode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonPeriode.FlatAppearance.BorderSize = 0;
            this.buttonPeriode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPeriode.ForeColor = System.Drawing.Color.White;
            this.buttonPeriode.Location = new System.Drawing.Point(654, 7);
            this.buttonPeriode.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.buttonPeriode.Name = "buttonPeriode";
            this.buttonPeriode.Size = new System.Drawing.Size(70, 25);
            this.buttonPeriode.TabIndex = 9;
            this.buttonPeriode.Text = "&Periode";
            this.buttonPeriode.UseVisualStyleBackColor = false;
            this.buttonPeriode.Click += new System.EventHandler(this.OnPeriode);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(737, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(10, 13, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Betrag:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(788, 13);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 13, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "von";
            // 
            // editAmountFrom
            // 
            this.editAmountFrom.AllowNegative = false;
            this.editAmountFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountFrom.IsCurrency = true;
            this.editAmountFrom.DefaultAdd = ((long)(0));
            this.editAmountFrom.EnteringCents = true;
            this.editAmountFrom.EnterIsTab = true;
            this.editAmountFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountFrom.Location = new System.Drawing.Point(819, 9);
            this.editAmountFrom.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.editAmountFrom.MaxLength = 28;
            this.editAmountFrom.Name = "editAmountFrom";
            this.editAmountFrom.Round = true;
            this.editAmountFrom.Size = new System.Drawing.Size(70, 21);
            this.editAmountFrom.TabIndex = 10;
            this.editAmountFrom.WantsDefault = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(895, 13);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "bis";
            // 
            // editAmountTo
            // 
            this.editAmountTo.AllowNegative = false;
            this.editAmountTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountTo.IsCurrency = true;
            this.editAmountTo.DefaultAdd = ((long)(0));
            this.editAmountTo.EnteringCents = true;
            this.editAmountTo.EnterIsTab = false;
            this.editAmountTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountTo.Location = new System.Drawing.Point(921, 9);
            this.editAmountTo.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.editAmountTo.MaxLength = 28;
            this.editAmountTo.Name = "editAmountTo";
            this.editAmountTo.Round = true;
            this.editAmountTo.Size = new System.Drawing.Size(70, 21);
            this.editAmountTo.TabIndex = 12;
            this.editAmountTo.WantsDefault = false;
            this.editAmountTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editAmountTo_KeyDown);
            this.editAmountTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editAmountTo_KeyUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelBottomDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label18, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelStartSaldo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStartSaldoPool, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSoll, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHaben, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSollPool, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelHabenPool, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelEndSaldo, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelEndSaldoPool, 4, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 516);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1085, 60);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // labelStartSaldoPool
            // 
            this.labelStartSaldoPool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelStartSaldoPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartSaldoPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelStartSaldoPool.ForeColor = System.Drawing.Color.Gray;
            this.labelStartSaldoPool.Location = new System.Drawing.Point(686, 41);
            this.labelStartSaldoPool.Margin = new System.Windows.Forms.Padding(1);
            this.labelStartSaldoPool.Name = "labelStartSaldoPool";
            this.labelStartSaldoPool.Size = new System.Drawing.Size(98, 18);
            this.labelStartSaldoPool.TabIndex = 14;
            this.labelStartSaldoPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label18.ForeColor = System.Drawing.Color.Gray;
            this.label18.Location = new System.Drawing.Point(1, 41);
            this.label18.Margin = new System.Windows.Forms.Padding(1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(683, 18);
            this.label18.TabIndex = 13;
            this.label18.Text = "inklusive Erfassungen aus offenen Pools:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSollPool
            // 
            this.labelSollPool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelSollPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSollPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelSollPool.ForeColor = System.Drawing.Color.Gray;
            this.labelSollPool.Location = new System.Drawing.Point(786, 41);
            this.labelSollPool.Margin = new System.Windows.Forms.Padding(1);
            this.labelSollPool.Name = "labelSollPool";
            this.labelSollPool.Size = new System.Drawing.Size(98, 18);
            this.labelSollPool.TabIndex = 12;
            this.labelSollPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEndSaldoPool
            // 
            this.labelEndSaldoPool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelEndSaldoPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndSaldoPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelEndSaldoPool.ForeColor = System.Drawing.Color.Gray;
            this.labelEndSaldoPool.Location = new System.Drawing.Point(986, 41);
            this.labelEndSaldoPool.Margin = new System.Windows.Forms.Padding(1);
            this.labelEndSaldoPool.Name = "labelEndSaldoPool";
            this.labelEndSaldoPool.Size = new System.Drawing.Size(98, 18);
            this.labelEndSaldoPool.TabIndex = 11;
            this.labelEndSaldoPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHabenPool
            // 
            this.labelHabenPool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelHabenPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHabenPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHabenPool.ForeColor = System.Drawing.Color.Gray;
            this.labelHabenPool.Location = new System.Drawing.Point(886, 41);
            this.labelHabenPool.Margin = new System.Windows.Forms.Padding(1);
            this.labelHabenPool.Name = "labelHabenPool";
            this.labelHabenPool.Size = new System.Drawing.Size(98, 18);
            this.labelHabenPool.TabIndex = 10;
            this.labelHabenPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(1, 21);
            this.label16.Margin = new System.Windows.Forms.Padding(1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(683, 18);
            this.label16.TabIndex = 9;
            this.label16.Text = "Stand der Buchführung:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label8.Location = new System.Drawing.Point(686, 1);
            this.label8.Margin = new System.Windows.Forms.Padding(1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 18);
            this.label8.TabIndex = 1;
            this.label8.Text = "Anfangsbestand";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBottomDate
            // 
            this.labelBottomDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelBottomDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBottomDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelBottomDate.ForeColor = System.Drawing.Color.Black;
            this.labelBottomDate.Location = new System.Drawing.Point(1, 1);
            this.labelBottomDate.Margin = new System.Windows.Forms.Padding(1);
            this.labelBottomDate.Name = "labelBottomDate";
            this.labelBottomDate.Size = new System.Drawing.Size(683, 18);
            this.labelBottomDate.TabIndex = 2;
            this.labelBottomDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label10.Location = new System.Drawing.Point(986, 1);
            this.label10.Margin = new System.Windows.Forms.Padding(1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 18);
            this.label10.TabIndex = 3;
            this.label10.Text = "Endbestand";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tableLayoutPanel1.SetColumnSpan(this.label9, 2);
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label9.Location = new System.Drawing.Point(786, 1);
            this.label9.Margin = new System.Windows.Forms.Padding(1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(198, 18);
            this.label9.TabIndex = 2;
            this.label9.Text = "Umsätze Soll / Haben";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStartSaldo
            // 
            this.labelStartSaldo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelStartSaldo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelStartSaldo.Location = new System.Drawing.Point(686, 21);
            this.labelStartSaldo.Margin = new System.Windows.Forms.Padding(1);
            this.labelStartSaldo.Name = "labelStartSaldo";
            this.labelStartSaldo.Size = new System.Drawing.Size(98, 18);
            this.labelStartSaldo.TabIndex = 4;
            this.labelStartSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSoll
            // 
            this.labelSoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelSoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelSoll.Location = new System.Drawing.Point(786, 21);
            this.labelSoll.Margin = new System.Windows.Forms.Padding(1);
            this.labelSoll.Name = "labelSoll";
            this.labelSoll.Size = new System.Drawing.Size(98, 18);
            this.labelSoll.TabIndex = 5;
            this.labelSoll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHaben
            // 
            this.labelHaben.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelHaben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHaben.Location = new System.Drawing.Point(886, 21);
            this.labelHaben.Margin = new System.Windows.Forms.Padding(1);
            this.labelHaben.Name = "labelHaben";
            this.labelHaben.Size = new System.Drawing.Size(98, 18);
            this.labelHaben.TabIndex = 6;
            this.labelHaben.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEndSaldo
            // 
            this.labelEndSaldo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.labelEndSaldo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelEndSaldo.Location = new System.Drawing.Point(986, 21);
            this.labelEndSaldo.Margin = new System.Windows.Forms.Padding(1);
            this.labelEndSaldo.Name = "labelEndSaldo";
            this.labelEndSaldo.Size = new System.Drawing.Size(98, 18);
            this.labelEndSaldo.TabIndex = 7;
            this.labelEndSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRights
            // 
            this.labelRights.BackColor = System.Drawing.Color.White;
            this.labelRights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRights.ForeColor = System.Drawing.Color.Red;
            this.labelRights.Location = new System.Drawing.Point(0, 91);
            this.labelRights.Margin = new System.Windows.Forms.Padding(0);
            this.labelRights.Name = "labelRights";
            this.labelRights.Size = new System.Drawing.Size(1085, 17);
            this.labelRights.TabIndex = 4;
            this.labelRights.Text = "ukzguz";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel2.Controls.Add(this.label11);
            this.flowLayoutPanel2.Controls.Add(this.buttonPrevious);
            this.flowLayoutPanel2.Controls.Add(this.buttonNext);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 61);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1085, 30);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 9);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Blättern:";
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.AutoSize = true;
            this.buttonPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonPrevious.FlatAppearance.BorderSize = 0;
            this.buttonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrevious.ForeColor = System.Drawing.Color.White;
            this.buttonPrevious.Location = new System.Drawing.Point(64, 3);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(153, 25);
            this.buttonPrevious.TabIndex = 0;
            this.buttonPrevious.Text = "10000 Debitor";
            this.buttonPrevious.UseVisualStyleBackColor = false;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.AutoSize = true;
            this.buttonNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(223, 3);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(153, 25);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "10000 Debitor";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // contextBuchung
            // 
            this.contextBuchung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowBeleg,
            this.menuItemNachscannen,
            this.menuItemImport,
            this.menuItemUndo,
            this.toolStripSeparatorSplitt,
            this.menuItemShowSplitt});
            this.contextBuchung.Name = "contextBuchung";
            this.contextBuchung.Size = new System.Drawing.Size(307, 120);
            // 
            // menuItemShowBeleg
            // 
            this.menuItemShowBeleg.Name = "menuItemShowBeleg";
            this.menuItemShowBeleg.Size = new System.Drawing.Size(306, 22);
            this.menuItemShowBeleg.Text = "Beleg &anzeigen";
            this.menuItemShowBeleg.Click += new System.EventHandler(this.OnShowBeleg);
            // 
            // menuItemNachscannen
            // 
            this.menuItemNachscannen.Name = "menuItemNachscannen";
            this.menuItemNachscannen.Size = new System.Drawing.Size(306, 22);
            this.menuItemNachscannen.Text = "Beleg nach&scannen (anhängen)";
            this.menuItemNachscannen.Click += new System.EventHandler(this.OnNachscannen);
            // 
            // menuItemImport
            // 
            this.menuItemImport.Name = "menuItemImport";
            this.menuItemImport.Size = new System.Drawing.Size(306, 22);
            this.menuItemImport.Text = "Beleg &importieren (anhängen)";
            this.menuItemImport.Click += new System.EventHandler(this.OnImportBeleg);
            // 
            // menuItemUndo
            // 
            this.menuItemUndo.Name = "menuItemUndo";
            this.menuItemUndo.Size = new System.Drawing.Size(306, 22);
            this.menuItemUndo.Text = "Anhängen von Belegen &rückgängig machen";
            this.menuItemUndo.Click += new System.EventHandler(this.OnUndoAddBelege);
            // 
            // toolStripSeparatorSplitt
            // 
            this.toolStripSeparatorSplitt.Name = "toolStripSeparatorSplitt";
            this.toolStripSeparatorSplitt.Size = new System.Drawing.Size(303, 6);
            // 
            // menuItemShowSplitt
            // 
            this.menuItemShowSplitt.Name = "menuItemShowSplitt";
            this.menuItemShowSplitt.Size = new System.Drawing.Size(306, 22);
            this.menuItemShowSplitt.Text = "&Splittbuchung einsehen";
            this.menuItemShowSplitt.Click += new System.EventHandler(this.menuItemShowSplitt_Click);
            // 
            // contextMenuColumns
            // 
            this.contextMenuColumns.Name = "contextMenuStrip1";
            this.contextMenuColumns.ShowCheckMargin = true;
            this.contextMenuColumns.ShowImageMargin = false;
            this.contextMenuColumns.Size = new System.Drawing.Size(61, 4);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "BearbeitetUm";
            dataGridViewCellStyle25.Format = "g";
            dataGridViewCellStyle25.NullValue = null;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewTextBoxColumn9.HeaderText = "BearbeitetUm";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ToolTipText = "Datum der letzten Bearbeitung";
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Betrag";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "C2";
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn1.FillWeight = 113.4752F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Betrag";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ToolTipText = "Betrag";
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Steuer";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn2.FillWeight = 49.14531F;
            this.dataGridViewTextBoxColumn2.HeaderText = "St";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ToolTipText = "Steuersatz";
            this.dataGridViewTextBoxColumn2.Width = 35;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Faellig";
            dataGridViewCellStyle28.Format = "d";
            dataGridViewCellStyle28.NullValue = null;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn6.HeaderText = "Faellig";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ToolTipText = "Datum der Fälligkeit";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "HabenKonto";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn4.FillWeight = 120.4932F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Gegenkonto";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ToolTipText = "Gegenkonto";
            this.dataGridViewTextBoxColumn4.Width = 85;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Datum";
            dataGridViewCellStyle30.Format = "d";
            dataGridViewCellStyle30.NullValue = null;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn5.FillWeight = 112.5669F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Datum";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ToolTipText = "Datum des Beleges";
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "SollKonto";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewTextBoxColumn3.FillWeight = 71.87485F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Konto";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ToolTipText = "Konto";
            this.dataGridViewTextBoxColumn3.Width = 50;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "FaelligSkonto";
            dataGridViewCellStyle32.Format = "d";
            dataGridViewCellStyle32.NullValue = null;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewTextBoxColumn7.HeaderText = "Faellig (Skonto)";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ToolTipText = "Datum für Skonto Fälligkeit";
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "AngelegtUm";
            dataGridViewCellStyle33.Format = "g";
            dataGridViewCellStyle33.NullValue = null;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewTextBoxColumn8.HeaderText = "Angelegt Um";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ToolTipText = "Datum an dem die Buchung angelegt wurde";
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "LetzteStatusAenderung";
            dataGridViewCellStyle34.Format = "g";
            dataGridViewCellStyle34.NullValue = null;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn12.HeaderText = "Letzte Statusänderung";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ToolTipText = "Datum der letzten Statusänderung";
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "WaehrungBetrag";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N2";
            dataGridViewCellStyle35.NullValue = null;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn10.HeaderText = "Betrag Währung";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ToolTipText = "Betrag der Buchung in der Fremdwährung";
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "FiBuBuchungsID";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn11.HeaderText = "FiBu-ID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ToolTipText = "Buchungsnummer in der FiBu";
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Kontoblatt";
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeginPrint);
            this.printDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.OnEndPrint);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // contextPrint
            // 
            this.contextPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPrint,
            this.menuItemPrintPreview,
            this.menuItemPageSettings});
            this.contextPrint.Name = "contextPrint";
            this.contextPrint.Size = new System.Drawing.Size(156, 70);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Size = new System.Drawing.Size(155, 22);
            this.menuItemPrint.Text = "&Drucken";
            this.menuItemPrint.Click += new System.EventHandler(this.OnClickPrint);
            // 
            // menuItemPrintPreview
            // 
            this.menuItemPrintPreview.Name = "menuItemPrintPreview";
            this.menuItemPrintPreview.Size = new System.Drawing.Size(155, 22);
            this.menuItemPrintPreview.Text = "Druck&vorschau";
            this.menuItemPrintPreview.Click += new System.EventHandler(this.OnClickPrintPreview);
            // 
            // menuItemPageSettings
            // 
            this.menuItemPageSettings.Name = "menuItemPageSettings";
            this.menuItemPageSettings.Size = new System.Drawing.Size(155, 22);
            this.menuItemPageSettings.Text = "&Seite einrichten";
            this.menuItemPageSettings.Click += new System.EventHandler(this.OnClickPageSettings);
            // 
            // importFileDialog
            // 
            this.importFileDialog.AddExtension = false;
            this.importFileDialog.Filter = "Alle Dateien (*.*)|*.*";
            this.importFileDialog.Multiselect = true;
            this.importFileDialog.SupportMultiDottedExtensions = true;
            this.importFileDialog.Title = "Beleg importieren";
            this.importFileDialog.RestoreDirectory = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "Datum";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.Format = "d";
            dataGridViewCellStyle37.NullValue = null;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn13.HeaderText = "Datum";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ToolTipText = "Datum des Beleges";
            this.dataGridViewTextBoxColumn13.Width = 70;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "GegenKonto";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewTextBoxColumn14.HeaderText = "Ggkonto";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ToolTipText = "Gegenkonto";
            this.dataGridViewTextBoxColumn14.Width = 60;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "BetragSoll";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle39.Format = "N2";
            dataGridViewCellStyle39.NullValue = null;
            this.dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewTextBoxColumn15.HeaderText = "Betrag Soll";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ToolTipText = "Betrag im Soll";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "BetragHaben";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle40.Format = "N2";
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle40;
            this.dataGridViewTextBoxColumn16.HeaderText = "Betrag Haben";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ToolTipText = "Betrag im Haben";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "Faellig";
            dataGridViewCellStyle41.Format = "d";
            dataGridViewCellStyle41.NullValue = null;
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle41;
            this.dataGridViewTextBoxColumn17.HeaderText = "Fällig";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ToolTipText = "Datum der Fälligkeit";
            this.dataGridViewTextBoxColumn17.Width = 70;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "FaelligSkonto";
            dataGridViewCellStyle42.Format = "d";
            dataGridViewCellStyle42.NullValue = null;
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle42;
            this.dataGridViewTextBoxColumn18.HeaderText = "Fällig Skto";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ToolTipText = "Datum für Skonto Fälligkeit";
            this.dataGridViewTextBoxColumn18.Width = 70;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "WaehrungBetrag";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle43.Format = "N2";
            dataGridViewCellStyle43.NullValue = null;
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewTextBoxColumn19.HeaderText = "Betrag Währung";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ToolTipText = "Betrag der Buchung in der Fremdwährung";
            this.dataGridViewTextBoxColumn19.Visible = false;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "AngelegtUm";
            dataGridViewCellStyle44.Format = "g";
            dataGridViewCellStyle44.NullValue = null;
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle44;
            this.dataGridViewTextBoxColumn20.HeaderText = "Angelegt um";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ToolTipText = "Datum an dem die Buchung angelegt wurde";
            this.dataGridViewTextBoxColumn20.Visible = false;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "BearbeitetUm";
            dataGridViewCellStyle45.Format = "g";
            dataGridViewCellStyle45.NullValue = null;
            this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle45;
            this.dataGridViewTextBoxColumn21.HeaderText = "Bearbeitet um";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ToolTipText = "Datum der letzten Bearbeitung";
            this.dataGridViewTextBoxColumn21.Visible = false;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "HabenKonto";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle46;
            this.dataGridViewTextBoxColumn22.HeaderText = "Konto Haben";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ToolTipText = "Konto im Haben";
            this.dataGridViewTextBoxColumn22.Visible = false;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "SollKonto";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle47;
            this.dataGridViewTextBoxColumn23.HeaderText = "Konto Soll";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ToolTipText = "Konto im Soll";
            this.dataGridViewTextBoxColumn23.Visible = false;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "NettoBetrag";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridViewTextBoxColumn24.HeaderText = "Nettobetrag";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.Visible = false;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "Skontosatz";
            this.dataGridViewTextBoxColumn25.HeaderText = "Skontosatz";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.Visible = false;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "Steuer";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewTextBoxColumn26.HeaderText = "St";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ToolTipText = "Steuersatz";
            this.dataGridViewTextBoxColumn26.Visible = false;
            this.dataGridViewTextBoxColumn26.Width = 23;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.DataPropertyName = "SteuerBetrag";
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn27.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewTextBoxColumn27.HeaderText = "Steuerbetrag";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.Visible = false;
            // 
            // KontoblattForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 586);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "KontoblattForm";
            this.Text = "KontoblattForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buchungBindingSource)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.contextBuchung.ResumeLayout(false);
            this.contextPrint.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private Lanravan.UI.Controls.SearchKontoTextBox editKonto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioYear;
        private System.Windows.Forms.RadioButton radioMonth;
        private System.Windows.Forms.RadioButton radioCustom;
        private Lanravan.UI.Controls.DateTextBox editDateFrom;
        private Lanravan.UI.Controls.DateTextBox editDateTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private Lanravan.UI.Controls.UnitTextBox editAmountFrom;
        private System.Windows.Forms.Label label4;
        private Lanravan.UI.Controls.UnitTextBox editAmountTo;
        private System.Windows.Forms.Label label6;
        private ContextMenuStrip contextMenuColumns;
        /// <summary>
        /// Created at run time in OnColumnClick, not in InitializeComponent.
        /// </summary>
        private ToolStripMenuItem menuItemBuchungsOrder;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label8;
        private Label labelBottomDate;
        /// <summary>
        /// Typed to KontoBuchung at design time; OnSearchResultsChanged replaces the data source
        /// with the context's search results.
        /// </summary>
        private System.Windows.Forms.BindingSource buchungBindingSource;
        private Label label10;
        private Label label9;
        private Label labelStartSaldo;
        private Label labelSoll;
        private Label labelHaben;
        private Label labelEndSaldo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Label label16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private Button buttonShow;
        private Button buttonPeriode;
        private Label labelStartSaldoPool;
        private Label label18;
        private Label labelSollPool;
        private Label labelEndSaldoPool;
        private Label labelHabenPool;

        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog;
        private System.Windows.Forms.ContextMenuStrip contextPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuItemPageSettings;
        /// <summary>
        /// Red rights notice in row 3; its visibility also decides the print header height.
        /// </summary>
        private System.Windows.Forms.Label labelRights;
        /// <summary>
        /// Outer layout whose row heights the constructor and OnShow change.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ContextMenuStrip contextBuchung;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowBeleg;
        private System.Windows.Forms.ToolStripMenuItem menuItemNachscannen;
        private System.Windows.Forms.ToolStripMenuItem menuItemImport;
        private System.Windows.Forms.OpenFileDialog importFileDialog;
        private System.Windows.Forms.ToolStripMenuItem menuItemUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSplitt;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowSplitt;
        private Label label7;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label11;
        private Button buttonPrevious;
        private Button buttonNext;
        /// <summary>
        /// Narrow column left out of the column chooser.
        /// </summary>
        private DataGridViewTextBoxColumn SpacerColumn;
        private DataGridViewTextBoxColumn DatumColumn;
        private DataGridViewTextBoxColumn GegenkontoColumn;
        private DataGridViewTextBoxColumn BelegNummerColumn;
        private DataGridViewTextBoxColumn BetragSoll;
        private DataGridViewTextBoxColumn BetragHaben;
        private DataGridViewTextBoxColumn KStColumn;
        /// <summary>
        /// Takes the remaining width in SetColumnWidths and is the stretched column when printing.
        /// </summary>
        private DataGridViewTextBoxColumn BuchungstextColumn;
        private DataGridViewTextBoxColumn FaelligColumn;
        private DataGridViewTextBoxColumn FaelligSkontoColumn;
        private DataGridViewTextBoxColumn HatNotiz;
        private DataGridViewTextBoxColumn BelegAnzahlColumn;
        private DataGridViewTextBoxColumn InPool;
        private DataGridViewTextBoxColumn WaehrungBetragColumn;
        private DataGridViewTextBoxColumn AngelegtUmColumn;
        private DataGridViewTextBoxColumn AngelegtVonColumn;
        private DataGridViewTextBoxColumn BearbeitetUmColumn;
        private DataGridViewTextBoxColumn BearbeitetVonColumn;
        private DataGridViewTextBoxColumn DokuColumn;
        private DataGridViewCheckBoxColumn EUColumn;
        private DataGridViewCheckBoxColumn IstGeneralumkehrColumn;
        private DataGridViewTextBoxColumn FirstBuchungstextColumn;
        /// <summary>
        /// Sort key for booking order and for cash-book accounts.
        /// </summary>
        private DataGridViewTextBoxColumn IDColumn;
        private DataGridViewTextBoxColumn HabenKontoColumn;
        private DataGridViewTextBoxColumn SollKontoColumn;
        private DataGridViewTextBoxColumn NettoBetragColumn;
        private DataGridViewTextBoxColumn MemoColumn;
        private DataGridViewTextBoxColumn PoolIDColumn;
        private DataGridViewTextBoxColumn SkontosatzColumn;
        private DataGridViewCheckBoxColumn SplitColumn;
        private DataGridViewTextBoxColumn SteuerColumn;
        private DataGridViewTextBoxColumn SteuerBetragColumn;
        private DataGridViewTextBoxColumn TypeColumn;
        private DataGridViewTextBoxColumn WaehrungColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;

        #endregion
    }
}
