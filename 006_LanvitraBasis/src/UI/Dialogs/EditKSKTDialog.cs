/*
 * A WinForms dialog for editing two lists of Kostenstelle records, one filled from
 * GetKostenstellen and one from GetKostentraeger, each on its own tab with a number box, a name
 * box, a grid and add and delete buttons. Each list always ends with a blank placeholder record;
 * selecting it puts the tab in "new entry" mode, and selecting any other row puts it in "edit that
 * row" mode. OnShown must load both lists before the tab controls are enabled and usable. OnSave
 * writes both lists back through DBContext, leaving out each placeholder.
 */
namespace Lanvitra.Basis.UI.Dialogs
{
	using System;
	using AppContext = Lanvitra.Basis.AppContext;
	using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
	using System.Windows.Forms;

	using Lanvitra.Basis.Objekte;
	using Lanvitra.Basis.Objekte.Buchungen;
    using Lanvitra.Basis.Util;

	using Lanravan.UI;
	using Lanravan.UI.Controls;

	public class EditKSKTDialog : Lanravan.Controls.UI.Dialog
	{
        /// <summary>
        /// Bound list for the first tab; it stays null until InitializeKSList runs from OnShown,
        /// and its last element is the placeholder.
        /// </summary>
        protected SortableBindingList<Kostenstelle> m_hSBLKS;
        /// <summary>
        /// Bound list for the second tab, built and kept in the same way as m_hSBLKS.
        /// </summary>
        protected SortableBindingList<Kostenstelle> m_hSBLKT;
        /// <summary>
        /// Chooses the tab that OnShown opens: true opens tabPageKS, false opens tabPageKT.
        /// </summary>
        protected bool m_bKSNotKT;
        /// <summary>
        /// Text that OnShown places in the name box of the chosen tab; the parameterless
        /// constructor leaves it null.
        /// </summary>
        protected string m_strText;
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private Lanravan.UI.Controls.FlatTabControl flatTab;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dataGridKS;
        private System.Windows.Forms.Button buttonKSDelete;
        private System.Windows.Forms.Label label5;
        private Lanravan.UI.Controls.EnterToTabTextBox editKSName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonKSAdd;
        private System.Windows.Forms.TabPage tabPageKS;
        private System.Windows.Forms.TabPage tabPageKT;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridKT;
        private System.Windows.Forms.Button buttonKTAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonKTDelete;
        private Lanravan.UI.Controls.EnterToTabTextBox editKTName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource kostenstelleBindingSource;
        private System.Windows.Forms.BindingSource kostentraegerBindingSource;
        private Lanravan.UI.Controls.UnitTextBox editKSNumber;
        private Lanravan.UI.Controls.UnitTextBox editKTNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
		/// <summary>
		/// Constructor.
		/// </summary>
		public EditKSKTDialog(string strText, bool bKSNotKT)
		{
            // These fields are stored before InitializeComponent and are only read later in
            // OnShown, after both lists are loaded.
            m_bKSNotKT = bKSNotKT;
            m_strText = strText;
            using (new WaitCursor())
            {
                // The designer creates the edit boxes, buttons and grids disabled, and they stay
                // so until InitializeKSList and InitializeKTList enable them.
                this.InitializeComponent();

                toolTip.SetToolTip(this.buttonKSAdd, Lanvitra.Basis.Global.RES("IDS_ADD_TOOLTIP"));
                toolTip.SetToolTip(this.buttonKSDelete, Lanvitra.Basis.Global.RES("IDS_DELETE_TOOLTIP"));
                toolTip.SetToolTip(this.buttonKTAdd, Lanvitra.Basis.Global.RES("IDS_ADD_TOOLTIP"));
                toolTip.SetToolTip(this.buttonKTDelete, Lanvitra.Basis.Global.RES("IDS_DELETE_TOOLTIP"));
                toolTip.SetToolTip(this.buttonSave, Lanvitra.Basis.Global.RES("IDS_SAVE_TOOLTIP"));
                toolTip.SetToolTip(this.buttonCancel, Lanvitra.Basis.Global.RES("IDS_CANCEL_TOOLTIP"));
            }
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        public EditKSKTDialog()
        {
            // Defaults to the first tab, with no preset name text.
            m_bKSNotKT = true;
            using (new WaitCursor())
            {
                this.InitializeComponent();

                toolTip.SetToolTip(this.buttonKSAdd, Lanvitra.Basis.Global.RES("IDS_ADD_TOOLTIP"));
                toolTip.SetToolTip(this.buttonKSDelete, Lanvitra.Basis.Global.RES("IDS_DELETE_TOOLTIP"));
                toolTip.SetToolTip(this.buttonKTAdd, Lanvitra.Basis.Global.RES("IDS_ADD_TOOLTIP"));
                toolTip.SetToolTip(this.buttonKTDelete, Lanvitra.Basis.Global.RES("IDS_DELETE_TOOLTIP"));
                toolTip.SetToolTip(this.buttonSave, Lanvitra.Basis.Global.RES("IDS_SAVE_TOOLTIP"));
                toolTip.SetToolTip(this.buttonCancel, Lanvitra.Basis.Global.RES("IDS_CANCEL_TOOLTIP"));
            }
        }

        /// <summary>
        /// Kostenstellenliste laden.
        /// </summary>
        private void InitializeKSList()
        {
            // Copies the records into a new SortableBindingList, because the dialog appends a
            // placeholder and sorts through the binding source.
            List<Kostenstelle> arl = AppContext.Context.DBContext.GetKostenstellen(false);

            m_hSBLKS = new SortableBindingList<Kostenstelle>();
            foreach (Kostenstelle rl in arl)
            {
                m_hSBLKS.Add(rl);
            }

            // Turns on the controls the designer created disabled; until then the tab cannot be
            // used.
            editKSNumber.Enabled = true;
            editKSName.Enabled = true;
            buttonKSDelete.Enabled = true;
            buttonKSAdd.Enabled = true;
            dataGridKS.Enabled = true;
            // Appends the blank placeholder. Every later check compares Position with Count - 1 to
            // recognise it.
            m_hSBLKS.Add(new Kostenstelle());

            // Set before sorting, because the rest of the dialog expects the placeholder to stay
            // at index Count - 1.
            m_hSBLKS.IgnoreLastEntryOnSort = true;

            this.kostenstelleBindingSource.DataSource = m_hSBLKS;

            // Sorts by the ID column in ascending order, so numbers such as 100, 200 and 300
            // appear in that order.
            this.dataGridKS.Sort(this.iDDataGridViewTextBoxColumn, ListSortDirection.Ascending);
            // Selects the placeholder, so the dialog opens ready for a new entry with empty
            // fields.
            kostenstelleBindingSource.MoveLast();
            editKSNumber.Focus();

        }

        /// <summary>
        /// Kostenträgerliste laden.
        /// </summary>
        private void InitializeKTList()
        {
            // The records come back as Kostenstelle objects and are handled exactly like the first
            // list, with their own placeholder at the end.
            List<Kostenstelle> arl = AppContext.Context.DBContext.GetKostentraeger(false);

            this.m_hSBLKT = new SortableBindingList<Kostenstelle>();
            foreach (Kostenstelle rl in arl)
            {
                m_hSBLKT.Add(rl);
            }

            editKTNumber.Enabled = true;
            editKTName.Enabled = true;
            buttonKTDelete.Enabled = true;
            buttonKTAdd.Enabled = true;
            dataGridKT.Enabled = true;
            m_hSBLKT.Add(new Kostenstelle());

            m_hSBLKT.IgnoreLastEntryOnSort = true;

            this.kostentraegerBindingSource.DataSource = m_hSBLKT;

            this.dataGridKT.Sort(this.iDDataGridViewTextBoxColumn1, ListSortDirection.Ascending);
            kostentraegerBindingSource.MoveLast();
            editKTNumber.Focus();

        }

		//------------------------------------------------------------------------
		private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Strips the focus rectangle from every row this handler paints. The handler is shared
			// by both grids.
			DataGridViewPaintParts dgvpp = DataGridViewPaintParts.Focus;
			e.PaintParts = e.PaintParts & ~dgvpp;

			DataGridView dgv = (DataGridView)sender;
			BindingSource bs = (BindingSource)dgv.DataSource;
            
            // The last item in the binding source is the placeholder. Setting foreground,
            // background and selection colors all to one shade makes its cells look empty even
            // when the row is selected.
            if (e.RowIndex == bs.Count - 1)
            {
				dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(236, 255, 236);
				dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(236, 255, 236);
				dgv.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(236, 255, 236);
				dgv.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.FromArgb(236, 255, 236);
				dgv.Rows[e.RowIndex].DefaultCellStyle.Padding = new Padding(20);
			} else
            {
				// Resets rows that are not last, since a row that was last before an add or delete
				// keeps its blank style otherwise.
				dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
				dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Empty;
				dgv.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Empty;
				dgv.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.Empty;
				dgv.Rows[e.RowIndex].DefaultCellStyle.Padding = new Padding(0);
			}
		}

		//------------------------------------------------------------------------
		private void OnKSSelectionChanged(object sender, EventArgs e)
		{
			// The placeholder cannot be deleted, so the delete button is off while it is selected.
			buttonKSDelete.Enabled = (kostenstelleBindingSource.Position != kostenstelleBindingSource.Count - 1);

            if (kostenstelleBindingSource.Position != kostenstelleBindingSource.Count - 1)
            {
                Kostenstelle k = (Kostenstelle)kostenstelleBindingSource.Current;
                editKSNumber.Value = k.ID;
                // Text is set after Value and shows six digits, so an ID of 42 appears as
                // "000042".
                editKSNumber.Text = k.ID.ToString("d6");
                editKSName.Text = k.Name;
            } else
            {
                // With the placeholder selected, both boxes are cleared for a new entry.
                editKSNumber.Value = null;
                editKSName.Text = "";
            }
		}

        //------------------------------------------------------------------------
        private void OnKTSelectionChanged(object sender, EventArgs e)
        {
            // Same rule as on the first tab: the placeholder row cannot be deleted, and selecting
            // it clears the boxes.
            buttonKTDelete.Enabled = (kostentraegerBindingSource.Position != kostentraegerBindingSource.Count - 1);


            if (kostentraegerBindingSource.Position != kostentraegerBindingSource.Count - 1)
            {
                Kostenstelle k = (Kostenstelle)kostentraegerBindingSource.Current;
                editKTNumber.Value = k.ID;
                editKTNumber.Text = k.ID.ToString("d6");
                editKTName.Text = k.Name;
            } else
            {
                editKTNumber.Value = null;
                editKTName.Text = "";
            }
        }

		//------------------------------------------------------------------------
		private void OnKSDelete(object sender, System.EventArgs e)
		{
			// Removes the selected record from the bound list only; nothing reaches the database
			// until OnSave.
			kostenstelleBindingSource.RemoveCurrent();
			// Removing rows can change whether the scrollbar shows, so the name column is resized.
			SetColumnWidths();
		}

		//------------------------------------------------------------------------
		private void OnKSAdd(object sender, System.EventArgs e)
		{
			// Both a name and a number are required. A null Value means the number box holds no
			// parsed number.
			if (editKSName.Text.Length == 0 || !editKSNumber.Value.HasValue)
			{
                MessageBoxEx.Show(this, Lanvitra.Basis.Global.RES("IDS_ENTER_NUMBER_AND_NAME"), Lanvitra.Basis.Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

            /// Datensatz mit 4 oder mehr 0en am Ende ist (deprecated) KS-Hauptgruppen-Datensatz
			if (Decimal.ToInt64(editKSNumber.Value.Value) % 10000 == 0)
            {
                // Any number ending in four zeros triggers this warning. For example, 120000 %
                // 10000 == 0 asks, while 120500 does not; 0 asks as well. Answering No cancels the
                // add.
                if (MessageBoxEx.Show(this, Lanvitra.Basis.Global.RES("IDS_CREATING_KSKT_GROUP_WARNING"), Lanvitra.Basis.Global.RES("IDS_WARNING"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
            }

			// Rejects the number if any other record with a non-null Name already has it. The
			// current record is skipped, so saving an edited row under its own ID passes.
			foreach (Kostenstelle k in m_hSBLKS)
			{
				if (kostenstelleBindingSource.Current as Kostenstelle != k && k.Name != null && k.ID == Convert.ToInt64(editKSNumber.Value))
				{
                    MessageBoxEx.Show(this, Lanvitra.Basis.Global.RES("IDS_NO_UNIQUE_KS_NUMBER"), Lanvitra.Basis.Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}

			// Overwrites the selected record in place. If an existing row is selected, this edits
			// it; if the placeholder is selected, the placeholder becomes the new record.
			Kostenstelle kst = (Kostenstelle)kostenstelleBindingSource.Current;
			kst.ID = Convert.ToInt64(editKSNumber.Value);
			kst.Name = editKSName.Text;
			// Makes the grid redraw the changed row.
			kostenstelleBindingSource.ResetCurrentItem();
			// Adds a fresh placeholder only when the old one was just filled in. Example: [100,
			// 200, blank] at position 2 with 300 entered becomes [100, 200, 300, blank].
			if (kostenstelleBindingSource.Position == kostenstelleBindingSource.Count - 1)
			{
				m_hSBLKS.Add(new Kostenstelle());
			}
			// Moves back to the placeholder, which clears the boxes for the next entry.
			kostenstelleBindingSource.MoveLast();
			editKSNumber.Focus();

			SetColumnWidths();

		}

		//------------------------------------------------------------------------
		private void OnKTDelete(object sender, System.EventArgs e)
		{
			// Same as OnKSDelete, but for the second tab's list.
			kostentraegerBindingSource.RemoveCurrent();
			SetColumnWidths();
		}

		//------------------------------------------------------------------------
		private void OnKTAdd(object sender, System.EventArgs e)
		{
			// The same checks and steps as OnKSAdd, applied to the second tab's boxes and list.
			if (editKTName.Text.Length == 0 || !editKTNumber.Value.HasValue)
			{
                MessageBoxEx.Show(this, Lanvitra.Basis.Global.RES("IDS_ENTER_NUMBER_AND_NAME"), Lanvitra.Basis.Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

            /// Wir prüfen auf die KSKT-Hauptgruppen. Sollte dieser Fall auftreten
            /// handelt es dierch um einen (deprecated) KSKTHauptgruppen-Datensatz
			if (Decimal.ToInt64(editKTNumber.Value.Value) % 10000 == 0)
			{
				// Uses the same 10000 rule as the first tab.
				if (MessageBoxEx.Show(this, Lanvitra.Basis.Global.RES("IDS_CREATING_KSKT_GROUP_WARNING"), Lanvitra.Basis.Global.RES("IDS_WARNING"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					return;
				}
			}

            // Checks that the number is unique within the second list only; the two lists are
            // checked separately.
            foreach (Kostenstelle k in m_hSBLKT)
				{
					if (kostentraegerBindingSource.Current as Kostenstelle != k && k.Name != null && k.ID == Convert.ToInt64(editKTNumber.Value))
					{
                        MessageBoxEx.Show(this, Lanvitra.Basis.Global.RES("IDS_NO_UNIQUE_KT_NUMBER"), Lanvitra.Basis.Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}

			Kostenstelle kst = (Kostenstelle)kostentraegerBindingSource.Current;
			kst.ID = Convert.ToInt64(editKTNumber.Value);
			kst.Name = editKTName.Text;
			kostentraegerBindingSource.ResetCurrentItem();
			if (kostentraegerBindingSource.Position == kostentraegerBindingSource.Count - 1)
			{
				m_hSBLKT.Add(new Kostenstelle());
			}
			kostentraegerBindingSource.MoveLast();
			editKTNumber.Focus();

			SetColumnWidths();

		}

		//------------------------------------------------------------------------
		private void OnShown(object sender, System.EventArgs e)
		{
            // Both lists are loaded whatever the starting tab, so OnSave writes both.
            InitializeKSList();
            InitializeKTList();
			// Runs while the tab selected in the designer is active, so it sizes that tab's grid.
			SetColumnWidths();
            if (m_bKSNotKT)
            {
    			flatTab.SelectedTab = tabPageKS;
    			// The preset text lands in the name box, and focus goes to the number box.
    			editKSName.Text = m_strText;
                editKSNumber.Focus();
            } else
            {
    			flatTab.SelectedTab = tabPageKT;
    			editKTName.Text = m_strText;
    			editKTNumber.Focus();
            }
        }

		//------------------------------------------------------------------------
		private void SetColumnWidths()
		{
            // Only the grid on the visible tab is measured, so each add or delete resizes the
            // columns of that tab.
            if (this.flatTab.SelectedTab == this.tabPageKS)
            {
                bool bVerticalScrollBar = false;
                // The grid has no direct scrollbar property here, so its child controls are
                // searched for a visible VScrollBar.
                foreach (Control c in dataGridKS.Controls)
                {
                    if (c is VScrollBar)
                    {
                        bVerticalScrollBar = c.Visible;
                        break;
                    }
                }
                Size sz = this.dataGridKS.ClientSize;
                int nWidth = sz.Width - (bVerticalScrollBar ? SystemInformation.VerticalScrollBarWidth : 0);
                // The name column fills the space left after the 106-pixel ID column. With a
                // client width of 394 and no scrollbar, it gets 288; if a visible scrollbar is 17
                // wide, it gets 271.
                nameDataGridViewTextBoxColumn.Width = nWidth - 106;
            } else
            {
                bool bVerticalScrollBar = false;
                foreach (Control c in dataGridKT.Controls)
                {
                    if (c is VScrollBar)
                    {
                        bVerticalScrollBar = c.Visible;
                        break;
                    }
                }
                Size sz = this.dataGridKT.ClientSize;
                int nWidth = sz.Width - (bVerticalScrollBar ? SystemInformation.VerticalScrollBarWidth : 0);
                nameDataGridViewTextBoxColumn1.Width = nWidth - 106;
            }
        }

		//----------------------------------------------------------------------
		private void OnSave(object sender, System.EventArgs e)
		{
			// The list is null if OnShown never loaded it, and it is then not saved.
			if (m_hSBLKS != null)
			{
                // The last entry is always the blank placeholder added when the list was loaded or
                // after an add, so it is left out of the saved list; the bound list keeps it.
                AppContext.Context.DBContext.SaveKostenstellen(WithoutPlaceholder(this.m_hSBLKS));
            }
			// The second list goes to its own save method.
			if (m_hSBLKT != null)
			{
                AppContext.Context.DBContext.SaveKostentraeger(WithoutPlaceholder(this.m_hSBLKT));
            }
		}

		/// <summary>
		/// Returns a new list holding every entry except the last.
		/// </summary>
		private static SortableBindingList<Kostenstelle> WithoutPlaceholder(SortableBindingList<Kostenstelle> list)
		{
			SortableBindingList<Kostenstelle> listSave = new SortableBindingList<Kostenstelle>();
			// For a list of 4 items, entries 0 to 2 are copied; a list of 1 or 0 items gives an
			// empty list.
			for (int i = 0; i < list.Count - 1; i++)
			{
				listSave.Add(list[i]);
			}
			return listSave;
		}

		//------------------------------------------------------------------------
		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F8 adds and F6 deletes on the visible tab, and F9 saves. PerformClick does nothing
			// while a button is disabled, so F6 on the placeholder has no effect.
			if (e.KeyCode == Keys.F8)
			{
				if (flatTab.SelectedTab == this.tabPageKT)
				{
					buttonKTAdd.PerformClick();
				}
				else
				{
					buttonKSAdd.PerformClick();
				}
				// Marking the key as handled stops the key from being processed further.
				e.Handled = true;
			}
			if (e.KeyCode == Keys.F6)
			{
				if (flatTab.SelectedTab == this.tabPageKT)
				{
					buttonKTDelete.PerformClick();
				}
				else
				{
					buttonKSDelete.PerformClick();
				}
				e.Handled = true;
			}
			if (e.KeyCode == Keys.F9)
			{
				// This goes through buttonSave, whose DialogResult is OK, so the dialog closes
				// after saving.
				buttonSave.PerformClick();
				e.Handled = true;
			}
        }

		//------------------------------------------------------------------------
		private void OnLeaveKTNumber(object sender, System.EventArgs e) 
		{
			// Pads the typed number to six digits on leaving the box, so 7 becomes "000007". An
			// empty box is left untouched.
			if (this.editKTNumber.Value.HasValue) this.editKTNumber.Text = Convert.ToInt32(this.editKTNumber.Value).ToString("d6");
		}

		//------------------------------------------------------------------------
		private void OnLeaveKSNumber(object sender, System.EventArgs e) 
		{
			// Applies the same six-digit formatting to the first tab's number box.
			if (this.editKSNumber.Value.HasValue) this.editKSNumber.Text = Convert.ToInt32(this.editKSNumber.Value).ToString("d6");
		}

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">Gibt true zurück, wenn verwaltete Ressourcen
        /// gelöscht werden müssen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's container, which holds the two binding sources, and then
            // lets the base dialog clean up.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.flatTab = new Lanravan.UI.Controls.FlatTabControl();
            this.tabPageKS = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.editKSNumber = new Lanravan.UI.Controls.UnitTextBox();
            this.dataGridKS = new System.Windows.Forms.DataGridView();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kostenstelleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buttonKSAdd = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonKSDelete = new System.Windows.Forms.Button();
            this.editKSName = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageKT = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.editKTNumber = new Lanravan.UI.Controls.UnitTextBox();
            this.dataGridKT = new System.Windows.Forms.DataGridView();
            this.iDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kostentraegerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buttonKTAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonKTDelete = new System.Windows.Forms.Button();
            this.editKTName = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flatTab.SuspendLayout();
            this.tabPageKS.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kostenstelleBindingSource)).BeginInit();
            this.tabPageKT.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kostentraegerBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(425, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(319, 350);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 25);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "&Speichern";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.OnSave);
            // 
            // flatTab
            // 
            this.flatTab.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.flatTab.Controls.Add(this.tabPageKS);
            this.flatTab.Controls.Add(this.tabPageKT);
            this.flatTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatTab.HotTrack = true;
            this.flatTab.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.flatTab.Location = new System.Drawing.Point(13, 28);
            this.flatTab.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
            this.flatTab.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.flatTab.Name = "flatTab";
            this.flatTab.SelectedIndex = 0;
            this.flatTab.Size = new System.Drawing.Size(515, 316);
            this.flatTab.TabBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.flatTab.TabIndex = 16;
            // 
            // tabPageKS
            // 
            this.tabPageKS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageKS.Controls.Add(this.panel2);
            this.tabPageKS.Location = new System.Drawing.Point(1, 24);
            this.tabPageKS.Name = "tabPageKS";
            this.tabPageKS.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageKS.Size = new System.Drawing.Size(511, 289);
            this.tabPageKS.TabIndex = 0;
            this.tabPageKS.Text = "Kostenstellen";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel2.Controls.Add(this.editKSNumber);
            this.panel2.Controls.Add(this.dataGridKS);
            this.panel2.Controls.Add(this.buttonKSAdd);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.buttonKSDelete);
            this.panel2.Controls.Add(this.editKSName);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(511, 286);
            this.panel2.TabIndex = 10;
            // 
            // editKSNumber
            // 
            this.editKSNumber.AllowNegative = false;
            this.editKSNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editKSNumber.DefaultAdd = 0;
            this.editKSNumber.EnteringCents = false;
            this.editKSNumber.EnterIsTab = true;
            this.editKSNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKSNumber.Location = new System.Drawing.Point(8, 24);
            this.editKSNumber.MaxLength = 6;
            this.editKSNumber.Name = "editKSNumber";
            this.editKSNumber.Round = false;
            this.editKSNumber.Size = new System.Drawing.Size(100, 21);
            this.editKSNumber.TabIndex = 0;
            this.editKSNumber.Unit = "";
            this.editKSNumber.Value = null;
            this.editKSNumber.WantsDefault = false;
            this.editKSNumber.Leave += new System.EventHandler(this.OnLeaveKSNumber);
            // 
            // dataGridKS
            // 
            this.dataGridKS.AllowUserToAddRows = false;
            this.dataGridKS.AllowUserToDeleteRows = false;
            this.dataGridKS.AllowUserToResizeColumns = false;
            this.dataGridKS.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridKS.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridKS.AutoGenerateColumns = false;
            this.dataGridKS.BackgroundColor = System.Drawing.Color.White;
            this.dataGridKS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridKS.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridKS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridKS.ColumnHeadersVisible = false;
            this.dataGridKS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.dataGridKS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridKS.DataSource = this.kostenstelleBindingSource;
            this.dataGridKS.Enabled = false;
            this.dataGridKS.Location = new System.Drawing.Point(8, 52);
            this.dataGridKS.MultiSelect = false;
            this.dataGridKS.Name = "dataGridKS";
            this.dataGridKS.ReadOnly = true;
            this.dataGridKS.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridKS.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridKS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridKS.Size = new System.Drawing.Size(394, 224);
            this.dataGridKS.StandardTab = true;
            this.dataGridKS.TabIndex = 3;
            this.dataGridKS.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridKS.SelectionChanged += new System.EventHandler(this.OnKSSelectionChanged);
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            dataGridViewCellStyle3.Format = "d6";
            this.iDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.iDDataGridViewTextBoxColumn.HeaderText = "Nummer";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn.Width = 106;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 288;
            // 
            // kostenstelleBindingSource
            // 
            this.kostenstelleBindingSource.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Kostenstelle);
            // 
            // buttonKSAdd
            // 
            this.buttonKSAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonKSAdd.Enabled = false;
            this.buttonKSAdd.FlatAppearance.BorderSize = 0;
            this.buttonKSAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKSAdd.ForeColor = System.Drawing.Color.White;
            this.buttonKSAdd.Location = new System.Drawing.Point(408, 24);
            this.buttonKSAdd.Name = "buttonKSAdd";
            this.buttonKSAdd.Size = new System.Drawing.Size(90, 21);
            this.buttonKSAdd.TabIndex = 2;
            this.buttonKSAdd.Text = "&Übernehmen";
            this.buttonKSAdd.UseVisualStyleBackColor = false;
            this.buttonKSAdd.Click += new System.EventHandler(this.OnKSAdd);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(111, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 15);
            this.label7.TabIndex = 9;
            this.label7.Text = "Bezeichnung:";
            // 
            // buttonKSDelete
            // 
            this.buttonKSDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonKSDelete.Enabled = false;
            this.buttonKSDelete.FlatAppearance.BorderSize = 0;
            this.buttonKSDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKSDelete.ForeColor = System.Drawing.Color.White;
            this.buttonKSDelete.Location = new System.Drawing.Point(408, 52);
            this.buttonKSDelete.Name = "buttonKSDelete";
            this.buttonKSDelete.Size = new System.Drawing.Size(90, 21);
            this.buttonKSDelete.TabIndex = 4;
            this.buttonKSDelete.Text = "&Löschen";
            this.buttonKSDelete.UseVisualStyleBackColor = false;
            this.buttonKSDelete.Click += new System.EventHandler(this.OnKSDelete);
            // 
            // editKSName
            // 
            this.editKSName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editKSName.Enabled = false;
            this.editKSName.EnterIsTab = true;
            this.editKSName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editKSName.Location = new System.Drawing.Point(114, 24);
            this.editKSName.Name = "editKSName";
            this.editKSName.Size = new System.Drawing.Size(288, 21);
            this.editKSName.TabIndex = 1;
            this.editKSName.WantsDefault = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Nummer:";
            // 
            // tabPageKT
            // 
            this.tabPageKT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageKT.Controls.Add(this.panel1);
            this.tabPageKT.Location = new System.Drawing.Point(1, 24);
            this.tabPageKT.Name = "tabPageKT";
            this.tabPageKT.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageKT.Size = new System.Drawing.Size(511, 289);
            this.tabPageKT.TabIndex = 1;
            this.tabPageKT.Text = "Kostenträger";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel1.Controls.Add(this.editKTNumber);
            this.panel1.Controls.Add(this.dataGridKT);
            this.panel1.Controls.Add(this.buttonKTAdd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.buttonKTDelete);
            this.panel1.Controls.Add(this.editKTName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(511, 286);
            this.panel1.TabIndex = 11;
            // 
            // editKTNumber
            // 
            this.editKTNumber.AllowNegative = false;
            this.editKTNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editKTNumber.DefaultAdd = 0;
            this.editKTNumber.EnteringCents = false;
            this.editKTNumber.EnterIsTab = true;
            this.editKTNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKTNumber.Location = new System.Drawing.Point(8, 24);
            this.editKTNumber.MaxLength = 6;
            this.editKTNumber.Name = "editKTNumber";
            this.editKTNumber.Round = false;
            this.editKTNumber.Size = new System.Drawing.Size(100, 21);
            this.editKTNumber.TabIndex = 0;
            this.editKTNumber.Unit = "";
            this.editKTNumber.Value = null;
            this.editKTNumber.WantsDefault = false;
            this.editKTNumber.Leave += new System.EventHandler(this.OnLeaveKTNumber);
            // 
            // dataGridKT
            // 
            this.dataGridKT.AllowUserToAddRows = false;
            this.dataGridKT.AllowUserToDeleteRows = false;
            this.dataGridKT.AllowUserToResizeColumns = false;
            this.dataGridKT.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridKT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridKT.AutoGenerateColumns = false;
            this.dataGridKT.BackgroundColor = System.Drawing.Color.White;
            this.dataGridKT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridKT.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridKT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridKT.ColumnHeadersVisible = false;
            this.dataGridKT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn1,
            this.nameDataGridViewTextBoxColumn1});
            this.dataGridKT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridKT.DataSource = this.kostentraegerBindingSource;
            this.dataGridKT.Enabled = false;
            this.dataGridKT.Location = new System.Drawing.Point(8, 52);
            this.dataGridKT.MultiSelect = false;
            this.dataGridKT.Name = "dataGridKT";
            this.dataGridKT.ReadOnly = true;
            this.dataGridKT.RowHeadersVisible = false;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridKT.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridKT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridKT.Size = new System.Drawing.Size(394, 224);
            this.dataGridKT.StandardTab = true;
            this.dataGridKT.TabIndex = 3;
            this.dataGridKT.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridKT.SelectionChanged += new System.EventHandler(this.OnKTSelectionChanged);
            // 
            // iDDataGridViewTextBoxColumn1
            // 
            this.iDDataGridViewTextBoxColumn1.DataPropertyName = "ID";
            dataGridViewCellStyle6.Format = "d6";
            this.iDDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.iDDataGridViewTextBoxColumn1.HeaderText = "Nummer";
            this.iDDataGridViewTextBoxColumn1.Name = "iDDataGridViewTextBoxColumn1";
            this.iDDataGridViewTextBoxColumn1.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn1.Width = 106;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn1.Width = 288;
            // 
            // kostentraegerBindingSource
            // 
            this.kostentraegerBindingSource.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Kostenstelle);
            // 
            // buttonKTAdd
            // 
            this.buttonKTAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonKTAdd.Enabled = false;
            this.buttonKTAdd.FlatAppearance.BorderSize = 0;
            this.buttonKTAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKTAdd.ForeColor = System.Drawing.Color.White;
            this.buttonKTAdd.Location = new System.Drawing.Point(408, 24);
            this.buttonKTAdd.Name = "buttonKTAdd";
            this.buttonKTAdd.Size = new System.Drawing.Size(90, 21);
            this.buttonKTAdd.TabIndex = 2;
            this.buttonKTAdd.Text = "&Übernehmen";
            this.buttonKTAdd.UseVisualStyleBackColor = false;
            this.buttonKTAdd.Click += new System.EventHandler(this.OnKTAdd);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(111, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Bezeichnung:";
            // 
            // buttonKTDelete
            // 
            this.buttonKTDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonKTDelete.Enabled = false;
            this.buttonKTDelete.FlatAppearance.BorderSize = 0;
            this.buttonKTDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKTDelete.ForeColor = System.Drawing.Color.White;
            this.buttonKTDelete.Location = new System.Drawing.Point(408, 52);
            this.buttonKTDelete.Name = "buttonKTDelete";
            this.buttonKTDelete.Size = new System.Drawing.Size(90, 21);
            this.buttonKTDelete.TabIndex = 4;
            this.buttonKTDelete.Text = "&Löschen";
            this.buttonKTDelete.UseVisualStyleBackColor = false;
            this.buttonKTDelete.Click += new System.EventHandler(this.OnKTDelete);
            // 
            // editKTName
            // 
            this.editKTName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editKTName.Enabled = false;
            this.editKTName.EnterIsTab = true;
            this.editKTName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editKTName.Location = new System.Drawing.Point(114, 24);
            this.editKTName.Name = "editKTName";
            this.editKTName.Size = new System.Drawing.Size(288, 21);
            this.editKTName.TabIndex = 1;
            this.editKTName.WantsDefault = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "Nummer:";
            // 
            // EditKSKTDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 385);
            this.Controls.Add(this.flatTab);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "EditKSKTDialog";
            this.Text = "Kostenstellen/-träger bearbeiten";
            this.Shown += new System.EventHandler(this.OnShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.flatTab, 0);
            this.flatTab.ResumeLayout(false);
            this.tabPageKS.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kostenstelleBindingSource)).EndInit();
            this.tabPageKT.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kostentraegerBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
