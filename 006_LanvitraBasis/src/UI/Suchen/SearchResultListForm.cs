/*
 * Shows the application's current search results as a read-only grid of bookings bound through a
 * BindingSource. The constructor subscribes to AppContext's search-results event and Dispose
 * unsubscribes. On each change the form rebinds, sorts by date and reports the selected row back
 * to AppContext as the current booking. Column order, width and visibility are read from a
 * tab-separated string on the current Bearbeiter at construction and written back when the form
 * closes. The Buchungstext column takes up whatever width the other visible columns leave free.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.Suchen
{
  public class SearchResultListForm : ContentForm
  {
    /// <summary>
    /// Grid row under the last mouse press, or -1 when HitTest found no row (header or empty area).
    /// </summary>
    protected int rowIndexFromMouseDown;
    /// <summary>
    /// Booking under the last right-click that hit a row; ShowSplitDialog receives it, and a click
    /// that misses every row leaves the old value.
    /// </summary>
    protected Buchung m_hRightClickedBuchung;

    public SearchResultListForm()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because the columns it configures are created there.
      LoadGridColumns();
      
      AppContext.Context.OnSearchResultsChanged += new SearchResultsChangedHandler(OnSearchResultsChanged);
    }

    protected override void Dispose(bool disposing)
    {
      // A fresh delegate removes the handler because delegate equality compares target and method,
      // not instance.
      AppContext.Context.OnSearchResultsChanged -= new SearchResultsChangedHandler(OnSearchResultsChanged);

      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    public override bool CanClose()
    {
      return true;
    }

    private void OnClientSizeChangedGrid(object sender, System.EventArgs e)
    {
      SetColumnWidths();
    }

    /// <summary>
    /// The menu is rebuilt on every right-click so each item's check mark matches the column's
    /// current Visible state; SpacerColumn is left out so it can never be hidden.
    /// </summary>
    private void OnColumnClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        contextMenuColumns.Items.Clear();

        if (menuItemBuchungsOrder != null)
          menuItemBuchungsOrder = null;

        // Items.Clear dropped the previous item, so a new one is created and wired each time.
        menuItemBuchungsOrder = new System.Windows.Forms.ToolStripMenuItem();
        menuItemBuchungsOrder.Name = "menuItemBuchungsOrder";
        menuItemBuchungsOrder.Size = new System.Drawing.Size(258, 22);
        menuItemBuchungsOrder.Text = "Nach &Buchungsreihenfolge sortieren";
        menuItemBuchungsOrder.Click += new System.EventHandler(this.OnOrderByBuchungClicked);

        ToolStripMenuItem menuItem;

        ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new System.Drawing.Size(255, 6);
        contextMenuColumns.Items.AddRange(new ToolStripItem[] {
                    this.menuItemBuchungsOrder,
                    toolStripSeparator1});

        foreach (DataGridViewColumn col in this.dataGridView.Columns)
        {
          if (col != SpacerColumn)
          {
            menuItem = new ToolStripMenuItem();
            menuItem.CheckOnClick = true;
            menuItem.Size = new System.Drawing.Size(179, 22);
            menuItem.Text = col.HeaderText;
            menuItem.Tag = col;
            menuItem.Checked = col.Visible;
            menuItem.ToolTipText = col.ToolTipText;
            menuItem.Click += new System.EventHandler(OnColumnMenuClick);
            contextMenuColumns.Items.Add(menuItem);
          }
        }

        contextMenuColumns.Show(Control.MousePosition);
      }
    }

    private void OnOrderByBuchungClicked(object sender, System.EventArgs e)
    {
      // Sorting is attempted only when the bound list is an IBindingList that reports
      // SupportsSorting.
      if (this.buchungBindingSource.DataSource is System.ComponentModel.IBindingList &&
          ((System.ComponentModel.IBindingList)this.buchungBindingSource.DataSource).SupportsSorting)
      {
        dataGridView.Sort(IDColumn, System.ComponentModel.ListSortDirection.Ascending);
      }
    }

    private void OnColumnMenuClick(object sender, System.EventArgs e)
    {
      ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
      DataGridViewColumn col = (DataGridViewColumn)menuItem.Tag;

      // With CheckOnClick the item has already toggled Checked before Click fires, so Checked is
      // the new visibility.
      col.Visible = menuItem.Checked;

      SetColumnWidths();
    }

    private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      // Buchungstext is skipped because SetColumnWidths itself resizes that column, which would
      // raise this event again.
      if (e.Column != BuchungstextColumn)
        SetColumnWidths();
    }

    private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
      // Clears only the Focus bit, so rows paint normally but without the focus rectangle.
      DataGridViewPaintParts parts = ~(DataGridViewPaintParts.Focus);

      e.PaintParts = (e.PaintParts & parts);
    }

    /// <summary>
    /// Gives Buchungstext the client width left after the scrollbar and all other visible columns.
    /// Example: client 463, scrollbar 17, other columns 341 gives 105. A remainder of 100 or less
    /// leaves the width unchanged.
    /// </summary>
    private void SetColumnWidths()
    {
      bool vScrollBarVisible = false;

      // The vertical scrollbar is found by scanning the grid's child controls, and only its
      // Visible flag is used.
      foreach (Control ctl in dataGridView.Controls)
      {
        if (ctl is VScrollBar)
        {
          vScrollBarVisible = ctl.Visible;
          break;
        }
      }

      int maxWidth = dataGridView.ClientSize.Width - (vScrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0);

      for (int i = 0, max = dataGridView.Columns.Count; i < max; i++)
      {
        if (dataGridView.Columns[i].Visible && dataGridView.Columns[i] != BuchungstextColumn)
          maxWidth -= dataGridView.Columns[i].Width;
      }

      if (BuchungstextColumn.Visible && maxWidth > 100)
        BuchungstextColumn.Width = maxWidth;
    }

    #region AppContext Events

    private void OnSearchResultsChanged(object sender, System.EventArgs e)
    {
      // Detached while rebinding and sorting so those steps do not push intermediate rows to
      // AppContext.
      dataGridView.SelectionChanged -= new EventHandler(OnSelectionChanged);

      buchungBindingSource.DataSource = AppContext.Context.SearchResults;

      if (buchungBindingSource.DataSource is System.ComponentModel.IBindingList &&
          ((System.ComponentModel.IBindingList)buchungBindingSource.DataSource).SupportsSorting)
      {
        dataGridView.Sort(DatumColumn, System.ComponentModel.ListSortDirection.Ascending);
      }

      SetColumnWidths();

      dataGridView.SelectionChanged += new EventHandler(OnSelectionChanged);

      // Pushes the current row to AppContext once after rebinding, and only while the form is
      // visible.
      if (Visible)
        OnSelectionChanged(this, System.EventArgs.Empty);
    }

    private void OnSelectionChanged(object sender, System.EventArgs e)
    {
      // Current is null when the result list is empty.
      if (buchungBindingSource.Current == null)
        return;

      AppContext.Context.SetCurrentBuchung((Buchung)buchungBindingSource.Current, false);
    }

    /// <summary>
    /// Expects repeated triples "DisplayIndex\tName\tWidth\t". For
    /// "0\tDatumColumn\t70\t1\tBetragColumn\t100\t", Split yields 7 items, and i visits 1 and 4
    /// (index at i-1, name at i, width at i+1). Every column is hidden first, so only named columns
    /// appear. Unknown names are ignored, and an empty string leaves all columns hidden.
    /// </summary>
    public void LoadGridColumns()
    {
      string cols = AppContext.Context.CurrentBearbeiter.OptionSearchResultsViewColumns;
      char[] t = { '\t' };
      string[] items = cols.Split(t);

      foreach (DataGridViewColumn col in this.dataGridView.Columns)
        col.Visible = false;


      for (int i = 1; i < items.Length; i = i + 3)
      {
        foreach (DataGridViewColumn dataGridViewColumn in this.dataGridView.Columns)
          if (dataGridViewColumn.Name == items[i])
          {
            try
            {
              // A non-numeric entry or an out-of-range DisplayIndex lands in the catch. The column
              // then gets width 100 and DisplayIndex i/3, so i=4 gives 1.
              dataGridViewColumn.Width = Convert.ToInt32(items[i + 1]);
              dataGridViewColumn.DisplayIndex = Convert.ToInt32(items[i - 1]);
            }
            catch (Exception)
            {
              UtilCol.Assert(true);
              dataGridViewColumn.Width = 100;
              dataGridViewColumn.DisplayIndex = (int)(i / 3);
            }
            dataGridViewColumn.Visible = true;
            break;
          }
      }
    }

    /// <summary>
    /// Writes the string LoadGridColumns reads. Columns are keyed by DisplayIndex, which the grid
    /// keeps unique from 0 to Count-1, so looking up i = 0, 1, ... walks them in display order.
    /// Only visible columns are written, each followed by a tab.
    /// </summary>
    public void SaveGridColumnString()
    {
      string cols = "";

      Dictionary<int, DataGridViewColumn> columns = new Dictionary<int, DataGridViewColumn>();

      foreach (DataGridViewColumn dataGridViewColumn in this.dataGridView.Columns)
      {
        columns.Add(dataGridViewColumn.DisplayIndex, dataGridViewColumn);
      }

      for (int i = 0; i < columns.Count; i++)
      {
        DataGridViewColumn columns2 = columns[i];
        if (columns2.Visible)
        {
          cols += columns2.DisplayIndex.ToString() + '\t' + columns2.Name + '\t' + columns2.Width.ToString() + '\t';
        }
      }

      AppContext.Context.CurrentBearbeiter.OptionSearchResultsViewColumns = cols;
      // The Bearbeiter is persisted only when it reports itself dirty after the assignment.
      if (AppContext.Context.CurrentBearbeiter.IsDirty)
      {
        AppContext.Context.SaveCurrentBearbeiter();
      }
    }

    private void OnClosing(object sender, FormClosingEventArgs e)
    {
      SaveGridColumnString();
    }
    #endregion

    private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      // Draws a white vertical line on the row's left edge and another one pixel inside its right
      // edge.
      e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White),
        e.RowBounds.Left, e.RowBounds.Top, e.RowBounds.Left, e.RowBounds.Bottom);

      if (e.RowBounds.Right > 0)
      {
        e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White),
          e.RowBounds.Right - 1, e.RowBounds.Top, e.RowBounds.Right - 1, e.RowBounds.Bottom);
      }
    }

    private void OnScrollDataGrid(object sender, ScrollEventArgs e)
    {
      // Only horizontal scrolling moves the row edges drawn in OnRowPostPaint, so vertical
      // scrolling needs no extra repaint.
      if (e.ScrollOrientation != ScrollOrientation.HorizontalScroll)
        return;

      // Invalidates a strip so the white edge lines are redrawn. Scrolling right from 0 to 20 with
      // client width 463 and no scrollbar repaints the 1-pixel column at x=442. Scrolling left
      // from 20 to 0 repaints x 20 with width 21.
      if (e.NewValue > e.OldValue)
      {
        bool vScrollBarVisible = false;

        foreach (Control ctl in dataGridView.Controls)
        {
          if (ctl is VScrollBar)
          {
            vScrollBarVisible = ctl.Visible;
            break;
          }
        }

        int maxWidth = dataGridView.ClientSize.Width - (vScrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0);

        dataGridView.Invalidate(new System.Drawing.Rectangle(maxWidth - (e.NewValue - e.OldValue + 1),
            0, 1, dataGridView.Height));
      }
      else
        dataGridView.Invalidate(new System.Drawing.Rectangle(e.OldValue - e.NewValue, 0, e.OldValue - e.NewValue + 1, dataGridView.Height));
    }

    private void menuItemShowSplitt_Click(object sender, System.EventArgs e)
    {
      // Relies on OnMouseDown having set the booking before contextMenuBuchung was shown.
      ShowSplitDialog b = new ShowSplitDialog(m_hRightClickedBuchung);
      b.ShowDialog();
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
      rowIndexFromMouseDown = dataGridView.HitTest(e.X, e.Y).RowIndex;
      // The Count check keeps the indexer within the bound list before casting to Buchung.
      if (rowIndexFromMouseDown != -1 && e.Button == MouseButtons.Right && rowIndexFromMouseDown < buchungBindingSource.Count)
      {
        Buchung h = (Buchung)buchungBindingSource[rowIndexFromMouseDown];
        if (h == null) return;
        m_hRightClickedBuchung = h;
        // Moves the BindingSource position to the right-clicked row, so the context menu acts on
        // the row that is highlighted.
        buchungBindingSource.Position = rowIndexFromMouseDown;
        contextMenuBuchung.Show(dataGridView, e.X, e.Y);
      }
    }

		/// <summary>
		/// Builds a two-row table with a 21-pixel header strip over a grid that fills the rest, and
		/// wires the grid events to the handlers above. AutoGenerateColumns is off, so the grid
		/// shows only the columns added here. The BindingSource starts with typeof(KontoBuchung) as
		/// its schema until OnSearchResultsChanged assigns the real results.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.TableLayoutPanel tableLayoutPane;
			this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.buchungBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.contextMenuColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuBuchung = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemShowSplitt = new System.Windows.Forms.ToolStripMenuItem();
			this.SpacerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BuchungstextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DatumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BelegAnzahlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HabenKontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SollKontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SteuerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WaehrungBetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AngelegtUmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AngelegtVonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BearbeitetUmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BearbeitetVonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BelegNummerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DokuColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EUColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.FaelligColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FaelligSkontoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FirstBuchungstext = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IstGeneralumkehrColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.KStColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.NettoBetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MemoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PoolIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SkontosatzColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SplitColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.SteuerBetragColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WaehrungColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			tableLayoutPane = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPane.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buchungBindingSource)).BeginInit();
			this.contextMenuBuchung.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPane
			// 
			tableLayoutPane.ColumnCount = 1;
			tableLayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPane.Controls.Add(this.blockHeader, 0, 0);
			tableLayoutPane.Controls.Add(this.dataGridView, 0, 1);
			tableLayoutPane.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPane.Location = new System.Drawing.Point(0, 0);
			tableLayoutPane.Name = "tableLayoutPane";
			tableLayoutPane.RowCount = 2;
			tableLayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			tableLayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPane.Size = new System.Drawing.Size(463, 147);
			tableLayoutPane.TabIndex = 1;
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
			this.blockHeader.Size = new System.Drawing.Size(463, 21);
			this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.blockHeader.TabIndex = 0;
			this.blockHeader.Text = "Suchergebnisse";
			this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.blockHeader.TextRight = "";
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToOrderColumns = true;
			this.dataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 3);
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpacerColumn,
            this.BetragColumn,
            this.BuchungstextColumn,
            this.DatumColumn,
            this.BelegAnzahlColumn,
            this.HabenKontoColumn,
            this.SollKontoColumn,
            this.SteuerColumn,
            this.WaehrungBetragColumn,
            this.AngelegtUmColumn,
            this.AngelegtVonColumn,
            this.BearbeitetUmColumn,
            this.BearbeitetVonColumn,
            this.BelegNummerColumn,
            this.DokuColumn,
            this.EUColumn,
            this.FaelligColumn,
            this.FaelligSkontoColumn,
            this.FirstBuchungstext,
            this.IDColumn,
            this.IstGeneralumkehrColumn,
            this.KStColumn,
            this.NettoBetragColumn,
            this.MemoColumn,
            this.PoolIDColumn,
            this.SkontosatzColumn,
            this.SplitColumn,
            this.SteuerBetragColumn,
            this.TypeColumn,
            this.WaehrungColumn});
			this.dataGridView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridView.DataSource = this.buchungBindingSource;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.EnableHeadersVisualStyles = false;
			this.dataGridView.Location = new System.Drawing.Point(0, 21);
			this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
			this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView.Size = new System.Drawing.Size(463, 126);
			this.dataGridView.StandardTab = true;
			this.dataGridView.TabIndex = 1;
			this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollDataGrid);
			this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.dataGridView.ClientSizeChanged += new System.EventHandler(this.OnClientSizeChangedGrid);
			this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnColumnClick);
			this.dataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
			this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
			this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnWidthChanged);
			// 
			// buchungBindingSource
			// 
			this.buchungBindingSource.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.KontoBuchung);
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
			dataGridViewCellStyle6.Format = "g";
			dataGridViewCellStyle6.NullValue = null;
			this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn9.HeaderText = "BearbeitetUm";
			this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			this.dataGridViewTextBoxColumn9.ToolTipText = "Datum der letzten Bearbeitung";
			this.dataGridViewTextBoxColumn9.Visible = false;
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.DataPropertyName = "AngelegtUm";
			dataGridViewCellStyle7.Format = "g";
			dataGridViewCellStyle7.NullValue = null;
			this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle7;
			this.dataGridViewTextBoxColumn8.HeaderText = "Angelegt Um";
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.ToolTipText = "Datum an dem die Buchung angelegt wurde";
			this.dataGridViewTextBoxColumn8.Visible = false;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.DataPropertyName = "FaelligSkonto";
			dataGridViewCellStyle8.Format = "d";
			dataGridViewCellStyle8.NullValue = null;
			this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle8;
			this.dataGridViewTextBoxColumn7.HeaderText = "Faellig (Skonto)";
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn7.ToolTipText = "Datum für Skonto Fälligkeit";
			this.dataGridViewTextBoxColumn7.Visible = false;
			// 
			// dataGridViewTextBoxColumn12
			// 
			this.dataGridViewTextBoxColumn12.DataPropertyName = "LetzteStatusAenderung";
			dataGridViewCellStyle9.Format = "g";
			dataGridViewCellStyle9.NullValue = null;
			this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewTextBoxColumn12.HeaderText = "Letzte Statusänderung";
			this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
			this.dataGridViewTextBoxColumn12.ToolTipText = "Datum der letzten Statusänderung";
			this.dataGridViewTextBoxColumn12.Visible = false;
			// 
			// dataGridViewTextBoxColumn11
			// 
			this.dataGridViewTextBoxColumn11.DataPropertyName = "FiBuBuchungsID";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewTextBoxColumn11.HeaderText = "FiBu-ID";
			this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
			this.dataGridViewTextBoxColumn11.ToolTipText = "Buchungsnummer in der FiBu";
			this.dataGridViewTextBoxColumn11.Visible = false;
			// 
			// dataGridViewTextBoxColumn10
			// 
			this.dataGridViewTextBoxColumn10.DataPropertyName = "WaehrungBetrag";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Format = "N2";
			dataGridViewCellStyle11.NullValue = null;
			this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridViewTextBoxColumn10.HeaderText = "Betrag Währung";
			this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			this.dataGridViewTextBoxColumn10.ToolTipText = "Betrag der Buchung in der Fremdwährung";
			this.dataGridViewTextBoxColumn10.Visible = false;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "SollKonto";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle12;
			this.dataGridViewTextBoxColumn3.FillWeight = 71.87485F;
			this.dataGridViewTextBoxColumn3.HeaderText = "Konto";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ToolTipText = "Konto";
			this.dataGridViewTextBoxColumn3.Width = 50;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Steuer";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle13;
			this.dataGridViewTextBoxColumn2.FillWeight = 49.14531F;
			this.dataGridViewTextBoxColumn2.HeaderText = "St";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ToolTipText = "Steuersatz";
			this.dataGridViewTextBoxColumn2.Width = 35;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Betrag";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle14.Format = "C2";
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridViewTextBoxColumn1.FillWeight = 113.4752F;
			this.dataGridViewTextBoxColumn1.HeaderText = "Betrag";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ToolTipText = "Betrag";
			this.dataGridViewTextBoxColumn1.Width = 80;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.DataPropertyName = "Faellig";
			dataGridViewCellStyle15.Format = "d";
			dataGridViewCellStyle15.NullValue = null;
			this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle15;
			this.dataGridViewTextBoxColumn6.HeaderText = "Faellig";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ToolTipText = "Datum der Fälligkeit";
			this.dataGridViewTextBoxColumn6.Visible = false;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Datum";
			dataGridViewCellStyle16.Format = "d";
			dataGridViewCellStyle16.NullValue = null;
			this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridViewTextBoxColumn5.FillWeight = 112.5669F;
			this.dataGridViewTextBoxColumn5.HeaderText = "Datum";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ToolTipText = "Datum des Beleges";
			this.dataGridViewTextBoxColumn5.Width = 80;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "HabenKonto";
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle17;
			this.dataGridViewTextBoxColumn4.FillWeight = 120.4932F;
			this.dataGridViewTextBoxColumn4.HeaderText = "Gegenkonto";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ToolTipText = "Gegenkonto";
			this.dataGridViewTextBoxColumn4.Width = 85;
			// 
			// contextMenuBuchung
			// 
			this.contextMenuBuchung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowSplitt});
			this.contextMenuBuchung.Name = "contextMenuBuchung";
			this.contextMenuBuchung.Size = new System.Drawing.Size(200, 26);
			// 
			// menuItemShowSplitt
			// 
			this.menuItemShowSplitt.Name = "menuItemShowSplitt";
			this.menuItemShowSplitt.Size = new System.Drawing.Size(199, 22);
			this.menuItemShowSplitt.Text = "&Splittbuchung einsehen";
			this.menuItemShowSplitt.Click += new System.EventHandler(this.menuItemShowSplitt_Click);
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
			// BetragColumn
			// 
			this.BetragColumn.DataPropertyName = "Betrag";
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle18.Format = "N2";
			this.BetragColumn.DefaultCellStyle = dataGridViewCellStyle18;
			this.BetragColumn.HeaderText = "Betrag";
			this.BetragColumn.Name = "BetragColumn";
			this.BetragColumn.ReadOnly = true;
			this.BetragColumn.ToolTipText = "Betrag";
			// 
			// BuchungstextColumn
			// 
			this.BuchungstextColumn.DataPropertyName = "Buchungstext";
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.BuchungstextColumn.DefaultCellStyle = dataGridViewCellStyle19;
			this.BuchungstextColumn.HeaderText = "Buchungstext";
			this.BuchungstextColumn.Name = "BuchungstextColumn";
			this.BuchungstextColumn.ReadOnly = true;
			this.BuchungstextColumn.ToolTipText = "Buchungstext";
			// 
			// DatumColumn
			// 
			this.DatumColumn.DataPropertyName = "Datum";
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle20.Format = "d";
			dataGridViewCellStyle20.NullValue = null;
			this.DatumColumn.DefaultCellStyle = dataGridViewCellStyle20;
			this.DatumColumn.HeaderText = "Datum";
			this.DatumColumn.Name = "DatumColumn";
			this.DatumColumn.ReadOnly = true;
			this.DatumColumn.ToolTipText = "Datum des Beleges";
			this.DatumColumn.Width = 70;
			// 
			// BelegAnzahlColumn
			// 
			this.BelegAnzahlColumn.DataPropertyName = "BelegAnzahlString";
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.BelegAnzahlColumn.DefaultCellStyle = dataGridViewCellStyle21;
			this.BelegAnzahlColumn.HeaderText = "Dok";
			this.BelegAnzahlColumn.Name = "BelegAnzahlColumn";
			this.BelegAnzahlColumn.ReadOnly = true;
			this.BelegAnzahlColumn.Width = 35;
			// 
			// HabenKontoColumn
			// 
			this.HabenKontoColumn.DataPropertyName = "HabenKonto";
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.HabenKontoColumn.DefaultCellStyle = dataGridViewCellStyle22;
			this.HabenKontoColumn.HeaderText = "Ggkonto";
			this.HabenKontoColumn.Name = "HabenKontoColumn";
			this.HabenKontoColumn.ReadOnly = true;
			this.HabenKontoColumn.ToolTipText = "Gegenkonto";
			this.HabenKontoColumn.Width = 60;
			// 
			// SollKontoColumn
			// 
			this.SollKontoColumn.DataPropertyName = "SollKonto";
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.SollKontoColumn.DefaultCellStyle = dataGridViewCellStyle23;
			this.SollKontoColumn.HeaderText = "Konto";
			this.SollKontoColumn.Name = "SollKontoColumn";
			this.SollKontoColumn.ReadOnly = true;
			this.SollKontoColumn.ToolTipText = "Konto";
			this.SollKontoColumn.Width = 50;
			// 
			// SteuerColumn
			// 
			this.SteuerColumn.DataPropertyName = "Steuer";
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle24.Format = "0.##";
			this.SteuerColumn.DefaultCellStyle = dataGridViewCellStyle24;
			this.SteuerColumn.HeaderText = "St";
			this.SteuerColumn.Name = "SteuerColumn";
			this.SteuerColumn.ReadOnly = true;
			this.SteuerColumn.ToolTipText = "Steuersatz";
			this.SteuerColumn.Width = 23;
			// 
			// WaehrungBetragColumn
			// 
			this.WaehrungBetragColumn.DataPropertyName = "WaehrungBetrag";
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle25.Format = "N2";
			dataGridViewCellStyle25.NullValue = null;
			this.WaehrungBetragColumn.DefaultCellStyle = dataGridViewCellStyle25;
			this.WaehrungBetragColumn.HeaderText = "Betrag Währung";
			this.WaehrungBetragColumn.Name = "WaehrungBetragColumn";
			this.WaehrungBetragColumn.ReadOnly = true;
			this.WaehrungBetragColumn.ToolTipText = "Betrag der Buchung in der Fremdwährung";
			this.WaehrungBetragColumn.Visible = false;
			// 
			// AngelegtUmColumn
			// 
			this.AngelegtUmColumn.DataPropertyName = "AngelegtUm";
			dataGridViewCellStyle26.Format = "g";
			dataGridViewCellStyle26.NullValue = null;
			this.AngelegtUmColumn.DefaultCellStyle = dataGridViewCellStyle26;
			this.AngelegtUmColumn.HeaderText = "Angelegt um";
			this.AngelegtUmColumn.Name = "AngelegtUmColumn";
			this.AngelegtUmColumn.ReadOnly = true;
			this.AngelegtUmColumn.ToolTipText = "Datum an dem die Buchung angelegt wurde";
			this.AngelegtUmColumn.Visible = false;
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
			// BearbeitetUmColumn
			// 
			this.BearbeitetUmColumn.DataPropertyName = "BearbeitetUm";
			dataGridViewCellStyle27.Format = "g";
			dataGridViewCellStyle27.NullValue = null;
			this.BearbeitetUmColumn.DefaultCellStyle = dataGridViewCellStyle27;
			this.BearbeitetUmColumn.HeaderText = "Bearbeitet um";
			this.BearbeitetUmColumn.Name = "BearbeitetUmColumn";
			this.BearbeitetUmColumn.ReadOnly = true;
			this.BearbeitetUmColumn.ToolTipText = "Datum der letzten Bearbeitung";
			this.BearbeitetUmColumn.Visible = false;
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
			// BelegNummerColumn
			// 
			this.BelegNummerColumn.DataPropertyName = "BelegNummer";
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.BelegNummerColumn.DefaultCellStyle = dataGridViewCellStyle28;
			this.BelegNummerColumn.HeaderText = "Beleg";
			this.BelegNummerColumn.Name = "BelegNummerColumn";
			this.BelegNummerColumn.ReadOnly = true;
			this.BelegNummerColumn.ToolTipText = "Nummer des Beleges";
			this.BelegNummerColumn.Visible = false;
			// 
			// DokuColumn
			// 
			this.DokuColumn.DataPropertyName = "Doku";
			this.DokuColumn.HeaderText = "Doku";
			this.DokuColumn.Name = "DokuColumn";
			this.DokuColumn.ReadOnly = true;
			this.DokuColumn.ToolTipText = "Dokumentation";
			this.DokuColumn.Visible = false;
			this.DokuColumn.Width = 80;
			// 
			// EUColumn
			// 
			this.EUColumn.DataPropertyName = "IstEU";
			this.EUColumn.HeaderText = "EU";
			this.EUColumn.Name = "EUColumn";
			this.EUColumn.ReadOnly = true;
			this.EUColumn.ToolTipText = "EU-Buchung";
			this.EUColumn.Visible = false;
			// 
			// FaelligColumn
			// 
			this.FaelligColumn.DataPropertyName = "Faellig";
			dataGridViewCellStyle29.Format = "d";
			dataGridViewCellStyle29.NullValue = null;
			this.FaelligColumn.DefaultCellStyle = dataGridViewCellStyle29;
			this.FaelligColumn.HeaderText = "Fällig";
			this.FaelligColumn.Name = "FaelligColumn";
			this.FaelligColumn.ReadOnly = true;
			this.FaelligColumn.ToolTipText = "Datum der Fälligkeit";
			this.FaelligColumn.Visible = false;
			// 
			// FaelligSkontoColumn
			// 
			this.FaelligSkontoColumn.DataPropertyName = "FaelligSkonto";
			dataGridViewCellStyle30.Format = "d";
			dataGridViewCellStyle30.NullValue = null;
			this.FaelligSkontoColumn.DefaultCellStyle = dataGridViewCellStyle30;
			this.FaelligSkontoColumn.HeaderText = "Fällig (Skonto)";
			this.FaelligSkontoColumn.Name = "FaelligSkontoColumn";
			this.FaelligSkontoColumn.ReadOnly = true;
			this.FaelligSkontoColumn.ToolTipText = "Datum für Skonto Fälligkeit";
			this.FaelligSkontoColumn.Visible = false;
			// 
			// FirstBuchungstext
			// 
			this.FirstBuchungstext.DataPropertyName = "FirstBuchungstext";
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.FirstBuchungstext.DefaultCellStyle = dataGridViewCellStyle31;
			this.FirstBuchungstext.HeaderText = "Haupt-Buchungstext";
			this.FirstBuchungstext.Name = "FirstBuchungstext";
			this.FirstBuchungstext.ReadOnly = true;
			this.FirstBuchungstext.Visible = false;
			// 
			// IDColumn
			// 
			this.IDColumn.DataPropertyName = "ID";
			this.IDColumn.HeaderText = "ID";
			this.IDColumn.Name = "IDColumn";
			this.IDColumn.ReadOnly = true;
			this.IDColumn.ToolTipText = "Buchungsnummer im Poo";
			this.IDColumn.Visible = false;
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
			// KStColumn
			// 
			this.KStColumn.DataPropertyName = "KSt";
			this.KStColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.KStColumn.HeaderText = "Kst";
			this.KStColumn.Name = "KStColumn";
			this.KStColumn.ReadOnly = true;
			this.KStColumn.ToolTipText = "Kostenstellen/Kostenträger";
			this.KStColumn.Visible = false;
			this.KStColumn.Width = 25;
			// 
			// NettoBetragColumn
			// 
			this.NettoBetragColumn.DataPropertyName = "NettoBetrag";
			this.NettoBetragColumn.HeaderText = "Nettobetrag";
			this.NettoBetragColumn.Name = "NettoBetragColumn";
			this.NettoBetragColumn.ReadOnly = true;
			this.NettoBetragColumn.Visible = false;
			// 
			// MemoColumn
			// 
			this.MemoColumn.DataPropertyName = "Memo";
			this.MemoColumn.HeaderText = "Notiz";
			this.MemoColumn.Name = "MemoColumn";
			this.MemoColumn.ReadOnly = true;
			this.MemoColumn.ToolTipText = "Notiz";
			this.MemoColumn.Visible = false;
			this.MemoColumn.Width = 80;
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
			// SkontosatzColumn
			// 
			this.SkontosatzColumn.DataPropertyName = "Skontosatz";
			this.SkontosatzColumn.HeaderText = "Skontosatz";
			this.SkontosatzColumn.Name = "SkontosatzColumn";
			this.SkontosatzColumn.ReadOnly = true;
			this.SkontosatzColumn.Visible = false;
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
			// SteuerBetragColumn
			// 
			this.SteuerBetragColumn.DataPropertyName = "SteuerBetrag";
			this.SteuerBetragColumn.HeaderText = "Steuerbetrag";
			this.SteuerBetragColumn.Name = "SteuerBetragColumn";
			this.SteuerBetragColumn.ReadOnly = true;
			this.SteuerBetragColumn.Visible = false;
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
			// SearchResultListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(463, 147);
			this.Controls.Add(tableLayoutPane);
			this.Name = "SearchResultListForm";
			this.Text = "SearchResultListForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			tableLayoutPane.ResumeLayout(false);
			tableLayoutPane.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buchungBindingSource)).EndInit();
			this.contextMenuBuchung.ResumeLayout(false);
			this.ResumeLayout(false);

		}

    /// <summary>
    /// Owns the BindingSource and both context menus and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ToolStripMenuItem menuItemBuchungsOrder;
    private System.Windows.Forms.BindingSource buchungBindingSource;
    private ContextMenuStrip contextMenuColumns;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DataGridView dataGridView;
    private Lanravan.UI.Controls.BlockHeader blockHeader;
    private ContextMenuStrip contextMenuBuchung;
    private ToolStripMenuItem menuItemShowSplitt;
    /// <summary>
    /// Fixed 3-pixel column that the header menu never offers for hiding.
    /// </summary>
    private DataGridViewTextBoxColumn SpacerColumn;
    private DataGridViewTextBoxColumn BetragColumn;
    /// <summary>
    /// Receives the leftover width in SetColumnWidths.
    /// </summary>
    private DataGridViewTextBoxColumn BuchungstextColumn;
    /// <summary>
    /// Sort key applied ascending after every change to the search results.
    /// </summary>
    private DataGridViewTextBoxColumn DatumColumn;
    private DataGridViewTextBoxColumn BelegAnzahlColumn;
    private DataGridViewTextBoxColumn HabenKontoColumn;
    private DataGridViewTextBoxColumn SollKontoColumn;
    private DataGridViewTextBoxColumn SteuerColumn;
    private DataGridViewTextBoxColumn WaehrungBetragColumn;
    private DataGridViewTextBoxColumn AngelegtUmColumn;
    private DataGridViewTextBoxColumn AngelegtVonColumn;
    private DataGridViewTextBoxColumn BearbeitetUmColumn;
    private DataGridViewTextBoxColumn BearbeitetVonColumn;
    private DataGridViewTextBoxColumn BelegNummerColumn;
    private DataGridViewTextBoxColumn DokuColumn;
    private DataGridViewCheckBoxColumn EUColumn;
    private DataGridViewTextBoxColumn FaelligColumn;
    private DataGridViewTextBoxColumn FaelligSkontoColumn;
    private DataGridViewTextBoxColumn FirstBuchungstext;
    /// <summary>
    /// Sort key for the "Buchungsreihenfolge" header menu item.
    /// </summary>
    private DataGridViewTextBoxColumn IDColumn;
    private DataGridViewCheckBoxColumn IstGeneralumkehrColumn;
    private DataGridViewCheckBoxColumn KStColumn;
    private DataGridViewTextBoxColumn NettoBetragColumn;
    private DataGridViewTextBoxColumn MemoColumn;
    private DataGridViewTextBoxColumn PoolIDColumn;
    private DataGridViewTextBoxColumn SkontosatzColumn;
    private DataGridViewCheckBoxColumn SplitColumn;
    private DataGridViewTextBoxColumn SteuerBetragColumn;
    private DataGridViewTextBoxColumn TypeColumn;
    private DataGridViewTextBoxColumn WaehrungColumn;
  }
}
