using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI
{
	/// <summary>
	/// The list of the bookings of a pool beside the entry screens (OpenPool, filtered by booking
	/// type and, for bank and cash, by the financial account). Choosing a row makes the booking
	/// the current one (AppContext.SetCurrentBuchung); with ShowNew the first row stands for a new
	/// booking. Selected bookings can be dragged away (AllowMove, e.g. onto a D-Box basket).
	/// </summary>
	public class SmallPoolForm : ContentForm
	{
		private readonly bool m_bEditMode;
		private Pool m_hPool;
		private BuchungsType m_filter;
		private int m_iFinanzkonto = -1;
		private bool m_bShowNew;
		private bool m_bInDboxMode;
		private bool m_bUpdating;
		private Point m_pointDragStart = Point.Empty;

		/// <summary>
		/// Called with the booking the user gives back to the pre-scan pool (AllowPreScanReturn).
		/// </summary>
		public EventHandler PreScanClickDelegate;

		private System.ComponentModel.IContainer components = null;
		private BlockHeader blockHeader;
		private DataGridView dataGridBuchungen;
		private DataGridViewTextBoxColumn columnDatum;
		private DataGridViewTextBoxColumn columnBelegNummer;
		private DataGridViewTextBoxColumn columnBuchungstext;
		private DataGridViewTextBoxColumn columnBetrag;
		private DataGridViewTextBoxColumn columnBelege;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem menuItemPreScanReturn;

		public SmallPoolForm()
			: this(null, BuchungsType.Alle, false, false)
		{
		}

		/// <summary>
		/// hPool: the pool shown; filter: the booking type shown (Alle for every type); bEditMode:
		/// the list of an entry screen, where choosing another booking first saves the changes of
		/// the current one; bShowNew: the first row stands for a new booking.
		/// </summary>
		public SmallPoolForm(Pool hPool, BuchungsType filter, bool bEditMode, bool bShowNew)
		{
			m_bEditMode = bEditMode;
			m_hPool = hPool;
			m_filter = filter;
			m_bShowNew = bShowNew;
			InitializeComponent();
			KeyPreview = true;
			KeyDown += new KeyEventHandler(OnKeyDown);
			KeyUp += new KeyEventHandler(OnKeyUp);
			KeyPress += new KeyPressEventHandler(OnKeyPress);

			AppContext.Context.OnCurrentBuchungChanged += OnCurrentBuchungChanged;
			AppContext.Context.OnBuchungSaved += OnBuchungSaved;
			AppContext.Context.OnBuchungReloaded += OnBuchungSaved;
			AppContext.Context.OnBuchungDeleted += OnBuchungSaved;
			AppContext.Context.DragAndDropVorabFinished += OnDragAndDropVorabFinished;
			AppContext.Context.UpdateDboxContent += OnDboxContentChanged;
			AppContext.Context.OnImportBuchungenChanged += OnImportBuchungenChanged;

			FillList();
		}

		#region Properties

		/// <summary>The pool whose bookings are listed.</summary>
		public Pool OpenPool
		{
			get { return m_hPool; }
			set
			{
				m_hPool = value;
				FillList();
			}
		}

		/// <summary>The booking type listed (Alle: every type).</summary>
		public BuchungsType Filter
		{
			get { return m_filter; }
			set
			{
				m_filter = value;
				FillList();
			}
		}

		/// <summary>
		/// Bank or cash account whose bookings are listed; -1 (or 0) lists the bookings of every
		/// account.
		/// </summary>
		public int Finanzkonto
		{
			get { return m_iFinanzkonto; }
			set
			{
				m_iFinanzkonto = value;
				FillList();
			}
		}

		/// <summary>The first row stands for a new booking.</summary>
		public bool ShowNew
		{
			get { return m_bShowNew; }
			set
			{
				m_bShowNew = value;
				FillList();
			}
		}

		/// <summary>Selected bookings can be dragged out of the list (onto a D-Box basket).</summary>
		public bool AllowMove { get; set; }

		/// <summary>Several bookings can be selected.</summary>
		public bool AllowMultiSelect
		{
			get { return dataGridBuchungen.MultiSelect; }
			set { dataGridBuchungen.MultiSelect = value; }
		}

		/// <summary>
		/// When the list is filled and no booking of it is the current one, its first booking
		/// becomes the current one.
		/// </summary>
		public bool AutoSelectBuchung { get; set; }

		/// <summary>
		/// The list shows D-Box documents: date, text and document count, no amounts.
		/// </summary>
		public bool InDboxMode
		{
			get { return m_bInDboxMode; }
			set
			{
				m_bInDboxMode = value;
				columnBetrag.Visible = !value;
				columnBelegNummer.Visible = !value;
			}
		}

		/// <summary>The list is the distribution list of the D-Box (documents are dragged to baskets).</summary>
		public bool InDBoxVerteiler { get; set; }

		/// <summary>
		/// After a booking is saved it stays chosen; otherwise the list goes on to the new booking
		/// row (when there is one).
		/// </summary>
		public bool OnSaveStayAtEntry { get; set; }

		/// <summary>The context menu offers to give a booking's documents back to the pre-scan pool.</summary>
		public bool AllowPreScanReturn { get; set; }

		#endregion

		#region Filling

		/// <summary>
		/// The bookings shown: the import previews, or the pool's stored bookings of the type (bank and
		/// cash bookings of the list's account).
		/// </summary>
		private IEnumerable<Buchung> GetBuchungen()
		{
			if (m_filter == BuchungsType.ImportFakturaPreview)
				return AppContext.Context.FakturaImportBuchungen ?? new LinkedList<Buchung>();
			if (m_filter == BuchungsType.ImportBankPreview)
				return AppContext.Context.BankImportBuchungen ?? new LinkedList<Buchung>();
			if (m_hPool == null || AppContext.Context.DBContext == null)
				return new List<Buchung>();

			IEnumerable<Buchung> listBuchungen = AppContext.Context.GetBuchungen(m_hPool)
				.Where(b => b.Type != BuchungsType.Hidden && b.ID != -1);
			if (m_filter != BuchungsType.Alle)
				listBuchungen = listBuchungen.Where(b => b.Type == m_filter);
			if (m_iFinanzkonto > 0 && (m_filter == BuchungsType.Bank || m_filter == BuchungsType.Kassenbuch))
				listBuchungen = listBuchungen.Where(b => b.SollKonto == m_iFinanzkonto || b.HabenKonto == m_iFinanzkonto);
			return listBuchungen.OrderBy(b => b.SortID).ThenBy(b => b.ID).ToList();
		}

		/// <summary>
		/// Fills the rows anew and chooses the row of the current booking.
		/// </summary>
		private void FillList()
		{
			if (dataGridBuchungen == null || IsDisposed)
				return;

			m_bUpdating = true;
			try
			{
				dataGridBuchungen.Rows.Clear();
				if (m_bShowNew && (m_hPool != null || m_filter == BuchungsType.ImportFakturaPreview || m_filter == BuchungsType.ImportBankPreview))
				{
					int iRow = dataGridBuchungen.Rows.Add(string.Empty, string.Empty, Global.RES("IDS_NEW_ITEM"), string.Empty, string.Empty);
					dataGridBuchungen.Rows[iRow].Tag = null;
				}
				foreach (Buchung hBuchung in GetBuchungen())
				{
					if (hBuchung.ID == -1 && m_bShowNew)
						continue;
					int iRow = dataGridBuchungen.Rows.Add();
					DataGridViewRow row = dataGridBuchungen.Rows[iRow];
					row.Tag = hBuchung;
					SetRowValues(row, hBuchung);
				}
				blockHeader.Text = Global.RES("IDS_SMALL_POOL_TITLE") + (m_hPool == null ? string.Empty : " " + m_hPool.Name);
				SelectRow(AppContext.Context.CurrentBuchung);
			}
			finally
			{
				m_bUpdating = false;
			}

			if (AutoSelectBuchung && !ContainsBuchung(AppContext.Context.CurrentBuchung))
			{
				Buchung hFirst = dataGridBuchungen.Rows.Cast<DataGridViewRow>().Select(r => r.Tag as Buchung).FirstOrDefault(b => b != null);
				if (hFirst != null)
					AppContext.Context.SetCurrentBuchung(hFirst, m_bEditMode);
			}
		}

		private static void SetRowValues(DataGridViewRow row, Buchung hBuchung)
		{
			row.Cells[0].Value = hBuchung.Datum.HasValue ? hBuchung.Datum.Value.ToString("dd.MM.yyyy") : string.Empty;
			row.Cells[1].Value = hBuchung.BelegNummer;
			row.Cells[2].Value = hBuchung.Buchungstext;
			row.Cells[3].Value = hBuchung.Betrag.HasValue ? hBuchung.Betrag.Value.ToString("N2") : string.Empty;
			row.Cells[4].Value = hBuchung.BelegAnzahlString;
		}

		/// <summary>
		/// A new booking (not yet stored) is shown by the new booking row.
		/// </summary>
		private bool IsNewRowBuchung(Buchung hBuchung)
		{
			return hBuchung == null || (hBuchung.ID == -1 && m_bShowNew);
		}

		private bool ContainsBuchung(Buchung hBuchung)
		{
			if (hBuchung == null)
				return false;
			if (IsNewRowBuchung(hBuchung))
				return true;
			return dataGridBuchungen.Rows.Cast<DataGridViewRow>().Any(r => r.Tag == hBuchung || (r.Tag is Buchung && hBuchung.ID != -1 && ((Buchung)r.Tag).ID == hBuchung.ID));
		}

		/// <summary>
		/// Chooses the row of the booking (the new row for none) without changing the current
		/// booking.
		/// </summary>
		private void SelectRow(Buchung hBuchung)
		{
			bool bOld = m_bUpdating;
			m_bUpdating = true;
			try
			{
				dataGridBuchungen.ClearSelection();
				foreach (DataGridViewRow row in dataGridBuchungen.Rows)
				{
					Buchung hRow = row.Tag as Buchung;
					bool bMatch = IsNewRowBuchung(hBuchung)
						? hRow == null
						: hRow != null && (hRow == hBuchung || (hBuchung.ID != -1 && hRow.ID == hBuchung.ID));
					if (bMatch)
					{
						row.Selected = true;
						dataGridBuchungen.CurrentCell = row.Cells[dataGridBuchungen.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
						break;
					}
				}
			}
			finally
			{
				m_bUpdating = bOld;
			}
		}

		/// <summary>
		/// The chosen bookings (without the new row).
		/// </summary>
		private List<Buchung> SelectedBuchungen
		{
			get
			{
				return dataGridBuchungen.SelectedRows.Cast<DataGridViewRow>()
					.OrderBy(r => r.Index)
					.Select(r => r.Tag as Buchung)
					.Where(b => b != null)
					.ToList();
			}
		}

		#endregion

		#region Events

		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			if (m_bUpdating || dataGridBuchungen.CurrentRow == null || dataGridBuchungen.SelectedRows.Count > 1)
				return;

			Buchung hBuchung = dataGridBuchungen.CurrentRow.Tag as Buchung;
			if (hBuchung == AppContext.Context.CurrentBuchung)
				return;
			AppContext.Context.SetCurrentBuchung(hBuchung, m_bEditMode);
		}

		private void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged), sender, e);
				return;
			}
			if (e.hBuchung != null && !ContainsBuchung(e.hBuchung) && e.hBuchung.PoolID == (m_hPool == null ? -2 : m_hPool.ID))
				FillList();
			else
				SelectRow(e.hBuchung);
		}

		private void OnBuchungSaved(object sender, BuchungEventArg e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Delegates.BuchungSavedEventHandler(OnBuchungSaved), sender, e);
				return;
			}
			FillList();
			if (!OnSaveStayAtEntry && m_bShowNew && m_bEditMode && e.hBuchung != null && e.hBuchung == AppContext.Context.CurrentBuchung)
				AppContext.Context.SetCurrentBuchung(null, false);
		}

		private void OnDragAndDropVorabFinished(object sender, DragEventArgs e)
		{
			OnDboxContentChanged(sender, e);
		}

		private void OnDboxContentChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(OnDboxContentChanged), sender, e);
				return;
			}
			FillList();
		}

		private void OnImportBuchungenChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(OnImportBuchungenChanged), sender, e);
				return;
			}
			if (m_filter == BuchungsType.ImportFakturaPreview || m_filter == BuchungsType.ImportBankPreview)
				FillList();
		}

		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			m_pointDragStart = (e.Button == MouseButtons.Left) ? e.Location : Point.Empty;
		}

		/// <summary>
		/// Dragging the chosen bookings out of the list (the drop target takes List&lt;Buchung&gt;).
		/// </summary>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (!(AllowMove || InDBoxVerteiler) || e.Button != MouseButtons.Left || m_pointDragStart == Point.Empty)
				return;
			Size dragSize = SystemInformation.DragSize;
			if (Math.Abs(e.X - m_pointDragStart.X) < dragSize.Width && Math.Abs(e.Y - m_pointDragStart.Y) < dragSize.Height)
				return;

			List<Buchung> listBuchungen = SelectedBuchungen;
			m_pointDragStart = Point.Empty;
			if (listBuchungen.Count == 0)
				return;
			DataObject data = new DataObject();
			data.SetData(typeof(List<Buchung>), listBuchungen);
			if (dataGridBuchungen.DoDragDrop(data, DragDropEffects.Move) == DragDropEffects.Move)
				FillList();
		}

		private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			menuItemPreScanReturn.Visible = AllowPreScanReturn;
			menuItemPreScanReturn.Enabled = AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.GetBelegCount() > 0;
			e.Cancel = !AllowPreScanReturn;
		}

		private void OnPreScanReturn(object sender, System.EventArgs e)
		{
			if (PreScanClickDelegate != null)
				PreScanClickDelegate(this, System.EventArgs.Empty);
			FillList();
		}

		#endregion

		public override bool CanClose()
		{
			return true;
		}

		public override void SetStartFocus()
		{
			dataGridBuchungen.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnCurrentBuchungChanged -= OnCurrentBuchungChanged;
			AppContext.Context.OnBuchungSaved -= OnBuchungSaved;
			AppContext.Context.OnBuchungReloaded -= OnBuchungSaved;
			AppContext.Context.OnBuchungDeleted -= OnBuchungSaved;
			AppContext.Context.DragAndDropVorabFinished -= OnDragAndDropVorabFinished;
			AppContext.Context.UpdateDboxContent -= OnDboxContentChanged;
			AppContext.Context.OnImportBuchungenChanged -= OnImportBuchungenChanged;
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
			this.dataGridBuchungen = new System.Windows.Forms.DataGridView();
			this.columnDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnBelegNummer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnBuchungstext = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnBetrag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnBelege = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemPreScanReturn = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataGridBuchungen)).BeginInit();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// blockHeader
			// 
			this.blockHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.blockHeader.Name = "blockHeader";
			this.blockHeader.Size = new System.Drawing.Size(500, 22);
			this.blockHeader.TabIndex = 0;
			// 
			// dataGridBuchungen
			// 
			this.dataGridBuchungen.AllowUserToAddRows = false;
			this.dataGridBuchungen.AllowUserToDeleteRows = false;
			this.dataGridBuchungen.AllowUserToResizeRows = false;
			this.dataGridBuchungen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridBuchungen.BackgroundColor = System.Drawing.Color.White;
			this.dataGridBuchungen.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridBuchungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridBuchungen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnDatum,
			this.columnBelegNummer,
			this.columnBuchungstext,
			this.columnBetrag,
			this.columnBelege});
			this.dataGridBuchungen.ContextMenuStrip = this.contextMenu;
			this.dataGridBuchungen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridBuchungen.MultiSelect = false;
			this.dataGridBuchungen.Name = "dataGridBuchungen";
			this.dataGridBuchungen.ReadOnly = true;
			this.dataGridBuchungen.RowHeadersVisible = false;
			this.dataGridBuchungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridBuchungen.Size = new System.Drawing.Size(500, 278);
			this.dataGridBuchungen.TabIndex = 1;
			this.dataGridBuchungen.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
			this.dataGridBuchungen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.dataGridBuchungen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			// 
			// columnDatum
			// 
			this.columnDatum.FillWeight = 18F;
			this.columnDatum.HeaderText = "Datum";
			this.columnDatum.Name = "columnDatum";
			// 
			// columnBelegNummer
			// 
			this.columnBelegNummer.FillWeight = 18F;
			this.columnBelegNummer.HeaderText = "Beleg-Nr.";
			this.columnBelegNummer.Name = "columnBelegNummer";
			// 
			// columnBuchungstext
			// 
			this.columnBuchungstext.FillWeight = 40F;
			this.columnBuchungstext.HeaderText = "Buchungstext";
			this.columnBuchungstext.Name = "columnBuchungstext";
			// 
			// columnBetrag
			// 
			this.columnBetrag.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.columnBetrag.FillWeight = 16F;
			this.columnBetrag.HeaderText = "Betrag";
			this.columnBetrag.Name = "columnBetrag";
			// 
			// columnBelege
			// 
			this.columnBelege.FillWeight = 8F;
			this.columnBelege.HeaderText = "Belege";
			this.columnBelege.Name = "columnBelege";
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemPreScanReturn});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
			// 
			// menuItemPreScanReturn
			// 
			this.menuItemPreScanReturn.Name = "menuItemPreScanReturn";
			this.menuItemPreScanReturn.Text = "Dokumente zurück in den Vorabscan";
			this.menuItemPreScanReturn.Click += new System.EventHandler(this.OnPreScanReturn);
			// 
			// SmallPoolForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 300);
			this.Controls.Add(this.dataGridBuchungen);
			this.Controls.Add(this.blockHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SmallPoolForm";
			this.Text = "SmallPoolForm";
			((System.ComponentModel.ISupportInitialize)(this.dataGridBuchungen)).EndInit();
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
