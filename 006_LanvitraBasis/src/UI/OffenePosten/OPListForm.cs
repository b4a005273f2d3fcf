/*
 * Shows the OP data of one OPListLocation as an owner-drawn list box of mixed row objects: a
 * PersonenKonto header, its OP rows grouped by Beleg number, a SummeBeleg per Beleg, a SummeKonto
 * per account, SummeAll totals and, for OP_PAY, a leading Finanzamt/UStVA/SummeUStVA block.
 * InitializeList builds these rows from m_hOPList, and OnMeasureItem and OnDrawItem render them.
 * Most handlers find related rows by walking from an index and testing row types, so the row order
 * built by InitializeList is shared by all of them. Edits patch the sum rows in place and, in the
 * selection views, write the dictionary back to AppContext.Context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;

using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;
using Lanvitra.Controls;

namespace Lanvitra.Basis.UI.OffenePosten
{
	/// <summary>
	/// Liste der offenen Posten.
	/// </summary>
	public class OPListForm : ContentForm
    {
        /// <summary>
        /// Set once by the constructor. It chooses the data source, which context-menu items appear
        /// and whether Delete works. It also decides which AppContext selection DeleteSelected and
        /// RecalcAfterChangeOfOP write back to.
        /// </summary>
        protected OPListLocation m_myLocation;
		/// <summary>
		/// Fill colour of selected rows in OnDrawItem. The constructor sets LightSalmon after the
		/// first list build, and SelectionColor can replace it.
		/// </summary>
		protected System.Drawing.Color m_SelectionColor;
		/// <summary>
		/// True for the Debitor side. It fixes the sign in GetOPBetrag, whether a sum row is drawn
		/// under labelSoll or labelHaben, what the Mahn column shows and which copy targets the
		/// context menu offers.
		/// </summary>
		protected bool m_bShowDebitorNotKreditor;
        /// <summary>
        /// When true, InitializeList puts the Finanzamt block with all UStVA rows before the
        /// accounts. The constructor sets it only for OP_PAY.
        /// </summary>
        protected bool m_bShowFinanzamtOP;
		/// <summary>
		/// When true, a double-click on an OP opens EditOPAmount instead of EditOP, and the context
		/// menu offers the amount editor for a single selected OP.
		/// </summary>
		protected bool m_bAllowAmountEdit;
		/// <summary>
		/// Row index under the last right-click, set in OnMouseDown. The context-menu handlers cast
		/// the row at this index, so it only points at the intended row while the list has not
		/// changed since that click.
		/// </summary>
		protected int m_iContextMenuCallerIndex;
		/// <summary>
		/// The outer key is the account, the inner key the Beleg number, and the value holds the
		/// OPs of that Beleg. InitializeList emits rows in the sorted order of both dictionaries.
		/// The FibuIsCH() selection code compares account IDs up and down the list and relies on
		/// this order ascending by ID.
		/// </summary>
		protected SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPList;
		/// <summary>
		/// TopIndex remembered by ChangeListBoxSelection and restored in OnMouseUp, so a click does
		/// not leave the list scrolled. The value -1 means nothing to restore, and a right-click
		/// sets it back to -1.
		/// </summary>
		protected int m_iScrollPosition;
		/// <summary>
		/// Menu text for the execute item when rows are selected. m_strExecutionTextSingle is used
		/// when nothing is selected.
		/// </summary>
		protected string m_strExecutionTextMarked;
		protected string m_strExecutionTextSingle;
        /// <summary>
        /// Index of the row whose account name OnMouseMove last pushed to the status text, or -1.
        /// It keeps PushStatusText and PopStatusText paired.
        /// </summary>
        protected int iDisplayingStatusInfo;
        /// <summary>
        /// Signed sum of the selected OP and UStVA rows, using the signs of GetOPBetrag. Each
        /// SelectionChange call rebuilds it from scratch.
        /// </summary>
        protected decimal m_decSelectionAmount;
        /// <summary>
        /// True until the first wheel event, which forces the variable-height layout once before
        /// scrolling.
        /// </summary>
        protected bool m_bFirstMouseScrollAttempt;
        /// <summary>
        /// Row of the last search hit. JumpToNextOP continues after it, and JumpToOP returns
        /// without moving when its first hit equals it.
        /// </summary>
        protected int iLastFoundIndex;
        /// <summary>
        /// Last mouse position from OnMouseMove; this class only writes it.
        /// </summary>
        private System.Drawing.Point position;

        /// <summary>
        /// Switching sides rewrites the header and the Mahn caption and rebuilds the list, so
        /// GetOPBetrag signs and sum placement follow. The Soll and Haben column captions keep what
        /// the constructor set.
        /// </summary>
        public bool ShowDebitorNotKreditor
        {
            get => this.m_bShowDebitorNotKreditor;
            set
            {
                this.m_bShowDebitorNotKreditor = value;
                if (value) 
                { 
                    this.blockHeader.Text = Global.RES("IDS_OP_DEBITOR");
                    this.labelMahn.Text = "M";
                }
                else
                {
                    this.blockHeader.Text = Global.RES("IDS_OP_KREDITOR");
                    this.labelMahn.Text = "Z";
                }
                // The rebuild is needed because InitializeList computes every sum row once, with
                // the sign of the current side.
                InitializeList();
            }
        }
        /// <summary>
        /// Changing this rebuilds the list, so the Finanzamt block is added or dropped.
        /// </summary>
        public bool ShowFinanzamtOP
        {
            get => this.m_bShowFinanzamtOP;
            set
            {
                this.m_bShowFinanzamtOP = value;
                InitializeList();
            }
        }
        /// <summary>
        /// Assigning a dictionary rebuilds every row. Changing the dictionary's contents afterwards
        /// does not touch the list box.
        /// </summary>
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>
            OPList
        {
            get => this.m_hOPList;
            set
            {
                this.m_hOPList = value;
                InitializeList();
            }
        }
		/// <summary>
		/// Changing the mode also clears the selection, so no selected index carries over from the
		/// previous mode.
		/// </summary>
		public SelectionMode SelectionMode {set {listBox.SelectionMode = value; listBox.SelectedIndices.Clear();}}
        public System.Drawing.Color SelectionColor {set {this.m_SelectionColor = value; }}
        public string ExecutionDescriptionMarked {set {this.m_strExecutionTextMarked = value; }}
        public string ExecutionDescriptionSingle {set {this.m_strExecutionTextSingle = value; }}

        /// <summary>
        /// Raised by OnMenuItemSinglePay and OnMenuItemMarkAsPayed with an ExecuteOPEventArg that
        /// carries the chosen OPs, grouped by account and Beleg.
        /// </summary>
        public event ExecuteOPEventHandler OnExecuteOP;

        private System.ComponentModel.IContainer components;
		protected Lanravan.UI.Controls.BlockHeader blockHeader;
		/// <summary>
		/// Holds rows of several types. The handlers decide what a row is, and which rows belong to
		/// it, with "is" tests on the row and its neighbours.
		/// </summary>
		protected Lanvitra.Controls.RefreshableListBox listBox;
		protected System.Windows.Forms.Label labelBeleg;
		protected System.Windows.Forms.Label labelSoll;
		protected System.Windows.Forms.Label labelHaben;
		protected System.Windows.Forms.Label labelDate;
		protected System.Windows.Forms.Label labelFaellig;
		protected System.Windows.Forms.Label labelFaelligSkonto;
		protected System.Windows.Forms.Label labelText;
		protected System.Windows.Forms.Label labelPool;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditAmount;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
		private System.Windows.Forms.ToolStripMenuItem menuItemUnselect;
		private System.Windows.Forms.ToolStripMenuItem menuItemSingleExecute;
        protected System.Windows.Forms.Label labelMahn;
		private System.Windows.Forms.ToolStripMenuItem menuItemShowBeleg;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditKonto;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopyToMahn;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopyToLastschrift;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopyToZahlen;
        private System.Windows.Forms.ToolStripMenuItem menuItemSplit;
        private System.Windows.Forms.ToolStripMenuItem menuItemOPMemo;
        private System.Windows.Forms.ToolStripMenuItem menuItemAusziffern;
        private System.Windows.Forms.ToolStripMenuItem menuItemZusammen;
        /// <summary>
        /// Floating label that follows the cursor and shows the selection sum. SelectionChange sets
        /// its text and shows it only when two or more OP or UStVA rows are selected.
        /// </summary>
        private System.Windows.Forms.Label labelMouse;
        private System.Windows.Forms.ToolStripMenuItem menuItemMarkAsPayed;
        private ToolStripMenuItem mahndatumAnzeigenToolStripMenuItem;
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="myLocation"></param>
        public OPListForm(OPListLocation myLocation)
		{
            // Must run first, because every following line uses controls it creates.
            InitializeComponent();

            // Double buffering keeps the owner-drawn rows from flickering while they repaint.
            DoubleBuffered = true;
            // Starts the list box tooltip empty. OnMouseMove only sets a new non-empty tooltip
            // while the current one is empty.
            this.toolTip.SetToolTip(listBox, string.Empty);
            m_bFirstMouseScrollAttempt = true;


            // This first switch sets captions and m_bShowDebitorNotKreditor. OP_DEBITOR, OP_MAHN
            // and OP_LASTSCHRIFT get the Debitor layout with Rechnung under labelSoll. Every other
            // location, including OP_PAY, gets the Kreditor layout with the two amount columns
            // swapped.
            m_myLocation = myLocation;
            switch(myLocation)
            {
                case OPListLocation.OP_DEBITOR:
                case OPListLocation.OP_MAHN:
                case OPListLocation.OP_LASTSCHRIFT:
                    this.blockHeader.Text = Global.RES("IDS_OP_DEBITOR");
                    this.labelHaben.Text = Global.RES("IDS_OP_LIST_ZAHLUNG");
                    this.labelSoll.Text = Global.RES("IDS_OP_LIST_RECHNUNG");
                    this.m_bShowDebitorNotKreditor = true;
                    this.labelMahn.Text = "M";
                    break;
                default:
                    this.blockHeader.Text = Global.RES("IDS_OP_KREDITOR");
                    this.labelSoll.Text = Global.RES("IDS_OP_LIST_ZAHLUNG");
                    this.labelHaben.Text = Global.RES("IDS_OP_LIST_RECHNUNG");
                    this.m_bShowDebitorNotKreditor = false;
                    this.labelMahn.Text = "Z";
                    break;
            }
            this.m_bShowFinanzamtOP = (myLocation == OPListLocation.OP_PAY);

            // The designer leaves the list box with SelectionMode.None. MultiSimple lets each
            // click toggle one row, and ChangeListBoxSelection then extends that row to its group.
            this.SelectionMode = SelectionMode.MultiSimple;
            // This second switch assigns OPList, whose setter runs InitializeList at once.
            // Captions, the side flag and m_bShowFinanzamtOP must therefore already be set, which
            // is why the archive cases reset their own captions and flag before the assignment.
            switch (myLocation)
            {
                case OPListLocation.OP_DEBITOR:
                    this.m_bAllowAmountEdit = false;
                    this.OPList = AppContext.Context.GetOP(true);
                    break;

                case OPListLocation.OP_MAHN:
                    // Selection views get execute texts and take their rows from the selection
                    // held in AppContext.Context.
                    this.m_strExecutionTextSingle = Global.RES("IDS_OP_EXECUTE_SINGLE_MAHN");
                    this.m_strExecutionTextMarked = Global.RES("IDS_OP_EXECUTE_MARKED_MAHN");
                    this.m_bAllowAmountEdit = false;
                    this.OPList = AppContext.Context.OPMahnSelection;

                    break;

                case OPListLocation.OP_LASTSCHRIFT:
                    this.m_strExecutionTextSingle = Global.RES("IDS_OP_EXECUTE_SINGLE_LS");
                    this.m_strExecutionTextMarked = Global.RES("IDS_OP_EXECUTE_MARKED_LS");
                    // Lastschrift and pay selections allow the amount editor; the other views open
                    // the full OP editor.
                    this.m_bAllowAmountEdit = true;
                    this.OPList = AppContext.Context.OPLastschriftSelection;
                    break;

                case OPListLocation.OP_KREDITOR:
                    this.m_bAllowAmountEdit = false;
                    this.OPList = AppContext.Context.GetOP(false);
                    break;

                case OPListLocation.OP_PAY:
                    this.m_strExecutionTextSingle = Global.RES("IDS_OP_EXECUTE_SINGLE_PAY");
                    this.m_strExecutionTextMarked = Global.RES("IDS_OP_EXECUTE_MARKED_PAY");
                    this.m_bAllowAmountEdit = true;
                    this.OPList = AppContext.Context.OPPaySelection;
                    break;

                // Archive lists are read from the database. The Debitor layout is set here for
                // OP_ARCHIVDEB, overriding the Kreditor layout it got from the first switch.
                case OPListLocation.OP_ARCHIVDEB:
                    this.labelHaben.Text = Global.RES("IDS_OP_LIST_ZAHLUNG");
                    this.labelSoll.Text = Global.RES("IDS_OP_LIST_RECHNUNG");
                    this.m_bShowDebitorNotKreditor = true;
                    this.labelMahn.Text = "M";
                    this.m_bAllowAmountEdit = false;
                    this.blockHeader.Text = "Archiv: Offene Posten Kunden";
                    this.OPList = AppContext.Context.DBContext.GetArchivOPDict(true);
                    break;

                case OPListLocation.OP_ARCHIVKRED:
                    this.labelSoll.Text = Global.RES("IDS_OP_LIST_ZAHLUNG");
                    this.labelHaben.Text = Global.RES("IDS_OP_LIST_RECHNUNG");
                    this.m_bShowDebitorNotKreditor = false;
                    this.labelMahn.Text = "Z";
                    this.m_bAllowAmountEdit = false;
                    this.blockHeader.Text = "Archiv: Offene Posten Lieferanten";
                    this.OPList = AppContext.Context.DBContext.GetArchivOPDict(false);
                    break;
            }

            //  Toolipps
            this.toolTip.SetToolTip(this.labelBeleg, Global.RES("IDS_BELEGNUMBER_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelSoll, Global.RES("IDS_OPLIST_SOLL_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelHaben, Global.RES("IDS_OPLIST_HABEN_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelDate, Global.RES("IDS_DATE_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelFaellig, Global.RES("IDS_FAELLIG_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelFaelligSkonto, Global.RES("IDS_SKONTO_PERCENT_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelPool, Global.RES("IDS_OPLIST_POOL_TOOLTIP"));
            this.toolTip.SetToolTip(this.labelMahn, Global.RES("IDS_OPLIST_MAHNSTUFE_TOOLTIP"));

            this.m_SelectionColor = Color.LightSalmon;
            // The value -1 on both fields means no saved scroll position and no pushed status
            // text.
            this.m_iScrollPosition = -1;
            this.iDisplayingStatusInfo = -1;
            // The wheel handler is attached here rather than in InitializeComponent. OnMouseWheel
            // marks each event handled and scrolls by rows itself.
            this.listBox.MouseWheel += OnMouseWheel;
            this.labelMouse.Visible = false;
        }
        #endregion

        #region OnClientSizeChanged
        private void OnClientSizeChanged(object sender, System.EventArgs e)
		{	
            // The list box fills the form below the header labels, and the text column header
            // widens with the form by a fixed offset.
            this.listBox.Size = new Size(this.Width, this.Height - this.listBox.Top);
            this.labelText.Width = this.Width - 407;
		}
		#endregion

        #region OnMouseUp
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			// ChangeListBoxSelection can change TopIndex while it adds or removes selected rows.
			// Restoring the saved value keeps the clicked area in view.
			if (this.m_iScrollPosition != -1)
                this.listBox.TopIndex = this.m_iScrollPosition;
        }
		#endregion

        #region CanClose
        /// <summary>
        /// Schließen erlaubt?
        /// </summary>
        /// <returns></returns>
        public override bool CanClose() { return true;}
        #endregion

        #region InitializeList
        /// <summary>
        /// Rebuilds all rows from m_bShowFinanzamtOP and m_hOPList and computes every sum row in
        /// one pass, inside BeginUpdate/EndUpdate. Without FibuIsCH() each account gives a header,
        /// then per Beleg its OPs and one SummeBeleg, then one SummeKonto, and one SummeAll closes
        /// the list. With FibuIsCH() the rows of an account are split by currency, each with its
        /// own SummeBeleg and SummeKonto rows, and each currency that has OPs gets its own
        /// SummeAll. Finally the header texts are set.
        /// </summary>
        public virtual void InitializeList()
        {
            listBox.BeginUpdate();
            listBox.Items.Clear();
            // Alternates across all OP and UStVA rows and is stored on each item. OnDrawItem reads
            // it only for UStVA rows.
            bool bBackColor = true;

            // Collects the OP count and grand total. In the FibuIsCH() path it becomes the CHF
            // entry.
            SummeAll summeAll = new SummeAll();

            // The Finanzamt block is added only when at least one UStVA exists: a Finanzamt row,
            // the UStVA rows, then a SummeUStVA.
            if (m_bShowFinanzamtOP)
            {
                //  für UStVA
                LinkedList<UStVA> lUSTVAOpList = AppContext.Context.DBContext.GetUStVAOPs();
                if (lUSTVAOpList.Count > 0)
                {
                    listBox.Items.Add(AppContext.Context.DBContext.GetFinanzamt());

                    decimal decUStVASum = 0;
                    foreach (UStVA uStVAOP in lUSTVAOpList)
                    {
                        listBox.Items.Add(uStVAOP);
                        uStVAOP.bBackColor = bBackColor;
	                    bBackColor = !bBackColor;
		                // ZahlBetrag goes through the object overload of Convert.ToDecimal, so a
		                // null amount adds 0.
		                decUStVASum += Convert.ToDecimal(uStVAOP.ZahlBetrag);
                    }
                    SummeUStVA summeUStVA = new SummeUStVA();
                    summeUStVA.m_decSumme = decUStVASum;

                    // summeAll is still 0 here, so assigning equals adding. The UStVA total
                    // becomes the base of the grand total, and the UStVA rows count as OPs.
                    summeAll.m_decSumme = decUStVASum;
                    summeAll.m_iOPCount += lUSTVAOpList.Count;

                    listBox.Items.Add(summeUStVA);
                }
            }

            // With no dictionary only the Finanzamt block stays. Returning here skips the header
            // texts, so they keep their previous values.
            if (m_hOPList == null)
            {
                listBox.EndUpdate();
                return;
            }


            // With FibuIsCH() two passes are made: the first collects the currencies, the second
            // writes the rows per account and currency.
            if (AppContext.Context.FibuIsCH())
            {
                // Maps a currency code to its grand-total row. CHF is always present and shares
                // the summeAll object, so the UStVA figures belong to CHF.
                Dictionary<string, SummeAll> completeHash = new Dictionary<string, SummeAll>();
                summeAll.m_strWährung = "CHF";
                completeHash.Add("CHF", summeAll);

                // Holds the currencies in the order they first appear in the dictionary walk. This
                // order fixes the order of the currency sections inside every account.
                List<string> list = new List<string>();

                foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> outerKVP in m_hOPList)
                {
                    foreach (KeyValuePair<string, LinkedList<OP>> innerKVP in outerKVP.Value)
                    {
                        foreach (OP hOP in innerKVP.Value)
                        {
                            // A blank currency counts as CHF. ChangeListBoxSelection,
                            // RecalcAfterChangeOfOP and RecalcPersKontoAfterChangeOfOPs apply the
                            // same rule, and the groups only line up while they agree.
                            string str = string.IsNullOrWhiteSpace(hOP.m_strWaehrung) ? "CHF" : hOP.m_strWaehrung;
                            if (!list.Contains(str))
                            {
                                list.Add(str);
                                if (str != "CHF")
                                {
                                    SummeAll summeAll2 = new SummeAll();
                                    summeAll2.m_strWährung = str;
                                    completeHash.Add(str, summeAll2);
                                }
                            }
                        }
                    }
                }

                // Each account header is written once, followed by one section per currency that
                // has OPs in this account. Example: an account with CHF and EUR Belege gives the
                // header, CHF OPs and SummeBelege, SummeKonto CHF, then EUR OPs and SummeBelege,
                // SummeKonto EUR. So in this layout an account can have several SummeKonto rows,
                // which is why the FibuIsCH() selection code stops at the next PersonenKonto.
                foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> outerKVP in m_hOPList)
                {
                    listBox.Items.Add(outerKVP.Key);

                    foreach (string s in list)
                    {
                        decimal decKontoSum = 0;
                        bool bHasOPs = false;

                        foreach (KeyValuePair<string, LinkedList<OP>> innerKVP in outerKVP.Value)
                        {
                            bool bBelegHasOPs = false;
                            decimal decBelegSum = 0;
                            foreach (OP hOP in innerKVP.Value)
                            {
                                string str = string.IsNullOrWhiteSpace(hOP.m_strWaehrung) ? "CHF" : hOP.m_strWaehrung;
                                // Each Beleg is scanned once per currency, and only the OPs of the
                                // current currency are emitted in that pass.
                                if (str == s)
                                {
                                    bHasOPs = true;
                                    bBelegHasOPs = true;

                                    listBox.Items.Add(hOP);

                                    hOP.bBackColor = bBackColor;
                                    bBackColor = !bBackColor;

                                    decimal opBetrag = GetOPBetrag(hOP);
                                    decBelegSum += opBetrag;

                                    completeHash[str].m_iOPCount += 1;
                                }
                            }
                            // A SummeBeleg is added only when this Beleg had OPs in this currency.
                            // It carries the currency so the selection code can match it to a
                            // SummeAll.
                            if (bBelegHasOPs)
                            {
                                SummeBeleg summeBeleg = new SummeBeleg();
                                summeBeleg.m_strWährung = s;
                                summeBeleg.m_decSumme = decBelegSum;
                                summeBeleg.m_strBeleg = innerKVP.Key;
                                summeBeleg.m_hKonto = outerKVP.Key;
                                summeBeleg.m_iOPCount = innerKVP.Value.Count;
                                listBox.Items.Add(summeBeleg);

                                decKontoSum += decBelegSum;
                            }
                        }

                        if (bHasOPs)
                        {
                            SummeKonto summeKonto = new SummeKonto();
                            summeKonto.m_strWährung = s;
                            summeKonto.m_decSumme = decKontoSum;
                            summeKonto.m_hKonto = outerKVP.Key;
                            listBox.Items.Add(summeKonto);
                        }

                        // Adds this account's total for currency s even when it is 0, which leaves
                        // the grand total unchanged.
                        completeHash[s].m_decSumme += decKontoSum;
                    }
                }

                // Grand totals are written only when the dictionary has accounts, and then only
                // for currencies with a non-zero count. The CHF count includes the UStVA rows.
                if (m_hOPList.Count > 0)
                {
                    foreach (KeyValuePair<string, SummeAll> kvp in completeHash)
                    {
                        if (kvp.Value.m_iOPCount > 0)
                            listBox.Items.Add(kvp.Value);
                    }
                }
            }
            else
            {
                // Without FibuIsCH() every Beleg gets a SummeBeleg, even with a single OP.
                // OnMeasureItem gives such rows a height of 2, so they show only as a separator
                // line.
                foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> outerKVP in m_hOPList)
                {
                    decimal decKontoSum = 0;

                    listBox.Items.Add(outerKVP.Key);

                    foreach (KeyValuePair<string, LinkedList<OP>> innerKVP in outerKVP.Value)
                    {
                        decimal decBelegSum = 0;

                        foreach (OP hOP in innerKVP.Value)
                        {
                            listBox.Items.Add(hOP);

                            hOP.bBackColor = bBackColor;
                            bBackColor = !bBackColor;

                            decimal opBetrag = GetOPBetrag(hOP);

                            decBelegSum += opBetrag;

                            summeAll.m_iOPCount += 1;
                        }

                        SummeBeleg summeBeleg = new SummeBeleg();
                        summeBeleg.m_decSumme = decBelegSum;
                        summeBeleg.m_strBeleg = innerKVP.Key;
                        summeBeleg.m_hKonto = outerKVP.Key;
                        // This count lets OnDrawItem, OnMeasureItem and OnMouseDown tell single-OP
                        // Belege from grouped ones.
                        summeBeleg.m_iOPCount = innerKVP.Value.Count;
                        listBox.Items.Add(summeBeleg);

                        decKontoSum += decBelegSum;
                    }

                    SummeKonto summeKonto = new SummeKonto();
                    summeKonto.m_decSumme = decKontoSum;
                    summeKonto.m_hKonto = outerKVP.Key;
                    listBox.Items.Add(summeKonto);

                    // Example: two accounts with totals 100 and -30 plus a UStVA total of 20 give
                    // a grand total of 90.
                    summeAll.m_decSumme += decKontoSum;
                }
                // An empty dictionary gets no SummeAll, and SelectionChange then counts the UStVA
                // rows itself.
                if (m_hOPList.Count > 0)
                    listBox.Items.Add(summeAll);
            }

            listBox.EndUpdate();

            // Aktuelles Mahn/ZahlungsDatum hier eintragen ...
            if (m_hOPList.Count > 0)
            {
                // For the three selection views the centre header text shows when the stored
                // selection was created. Other locations keep the current text, and an empty
                // dictionary clears it.
                switch (m_myLocation)
                {
                    case OPListLocation.OP_MAHN:
                        if (AppContext.Context.OPMahnSelectionSettings != null
                        && AppContext.Context.OPMahnSelectionSettings.m_dtSelectionCreation.HasValue)
                            blockHeader.TextCenter
                            = AppContext.Context.OPMahnSelectionSettings.m_dtSelectionCreation.Value.ToString("dd.MM.yyyy - HH:mm");
                        break;

                    case OPListLocation.OP_LASTSCHRIFT:
                        if (AppContext.Context.OPLSSelectionSettings != null
                        && AppContext.Context.OPLSSelectionSettings.m_dtSelectionCreation.HasValue)
                            blockHeader.TextCenter 
                            = AppContext.Context.OPLSSelectionSettings.m_dtSelectionCreation.Value.ToString("dd.MM.yyyy - HH:mm");
                        break;

                    case OPListLocation.OP_PAY:
                        if (AppContext.Context.OPPaySelectionSettings != null
                        && AppContext.Context.OPPaySelectionSettings.m_dtSelectionCreation.HasValue)
                            blockHeader.TextCenter 
                            = AppContext.Context.OPPaySelectionSettings.m_dtSelectionCreation.Value.ToString("dd.MM.yyyy - HH:mm");
                        break;
                }
            }
            else
                blockHeader.TextCenter = "";

            // Resets the right header text to "0 of n". In the FibuIsCH() path summeAll is the CHF
            // entry, so n counts only CHF OPs and UStVA rows; SelectionChange later rewrites the
            // text with the real selection.
            blockHeader.TextRight = String.Format(Global.RES("IDS_SELECTED_OP_COUNT"), 0, summeAll.m_iOPCount);
        }
		#endregion

		#region OnDrawItem
		/// <summary>
		/// Paints one row according to its type. Columns are placed from the location and width of
		/// the header labels, so moving a label moves its column. Amounts and dates are
		/// right-aligned to the right edge of their label, and text starts at labelText. Row
		/// heights come from OnMeasureItem, and an OP's second line is drawn 24 pixels below the
		/// row top.
		/// </summary>
		protected virtual void OnDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
            // The list box asks for index -1 when it has no items.
            if (e.Index == -1)
                return;

            Rectangle rect = e.Bounds;
            // The background and separators span the full width including the horizontal scroll
            // extent, starting at x 0.
            rect.X = 0;
            rect.Width = listBox.Width + listBox.HorizontalExtent;

            e.Graphics.DrawString(".", listBox.Font, Brushes.White, 0, 0);

            // Any exception while drawing a row is caught and ignored. A row with missing data is
            // left partly painted, and painting goes on.
            try
            {
                if(listBox.Items[e.Index] is OP)
                {
                    OP hOP = (OP)listBox.Items[e.Index];

                    // bStorno is true when the status equals none of the listed values or
                    // combinations, and each flag combination must match exactly. Example:
                    // OP_OFFEN gives false, while OP_KZ_SKONTO | OP_KZ_MAHN3 gives true because
                    // that combination is not listed.
                    bool bStorno = (hOP.m_status != OPStatusEnum.OP_OFFEN);
                    bStorno &= (hOP.m_status != OPStatusEnum.OP_KZ_MAHN1);
                    bStorno &= (hOP.m_status != OPStatusEnum.OP_KZ_MAHN2);
                    bStorno &= (hOP.m_status != OPStatusEnum.OP_KZ_MAHN3);
                    bStorno &= (hOP.m_status != OPStatusEnum.OP_EUBUCHUNG);
                    bStorno &= (hOP.m_status != (OPStatusEnum.OP_KZ_SKONTO | OPStatusEnum.OP_KZ_MAHN1));
                    bStorno &= (hOP.m_status != (OPStatusEnum.OP_KZ_SKONTO | OPStatusEnum.OP_KZ_MAHN2));
                    bStorno &= (hOP.m_status != (OPStatusEnum.OP_EUBUCHUNG | OPStatusEnum.OP_STORNO));

                    // The selection colour is used only while selection is possible. With
                    // SelectionMode.None every row keeps its normal fill.
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(this.m_SelectionColor), rect);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);

                    // Beleg numbers longer than 12 characters are cut to 11 characters plus ">",
                    // and OnMouseMove shows the full number as a tooltip using the same limit.
                    // Example: a 15-character number shows as its first 11 characters followed by
                    // ">".
                    string strID = hOP.m_strBelegNumber.Length > 12 ? hOP.m_strBelegNumber.Substring(0, 11) + ">" : hOP.m_strBelegNumber;
                    e.Graphics.DrawString(strID, listBox.Font, Brushes.Black, (float)8, (float)rect.Y + 1);

                    decimal? decSoll = null;
                    decimal? decHaben = null;
                    if (hOP.m_decBetragSoll != null)
                        decSoll = hOP.m_decBetragSoll.Value;
                    if (hOP.m_decBetragHaben != null)
                        decHaben = hOP.m_decBetragHaben.Value;

                    // Right alignment computes x as label left plus label width minus measured
                    // text width. Example: labelSoll at 80 with width 64 and a text 40 pixels wide
                    // is drawn at x 104.
                    if (decSoll != null)
                    {
                        Size sizeBetrag = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00}", decSoll), listBox.Font);
                        e.Graphics.DrawString(String.Format("{0:#,##0.00}", decSoll), listBox.Font, Brushes.Black, (float)labelSoll.Location.X + (float)labelSoll.Width - (float)sizeBetrag.Width, (float)rect.Y + 1);
                    }
                    if (decHaben != null)
                    {
                        Size sizeBetrag = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00}", decHaben), listBox.Font);
                        e.Graphics.DrawString(String.Format("{0:#,##0.00}", decHaben), listBox.Font, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeBetrag.Width, (float)rect.Y + 1);
                    }
                    // Dates use dd.MM.yy and the same right alignment under their column labels.
                    if (hOP.m_dtDate != null)
                    {
                        Size sizeDate = TextRenderer.MeasureText(e.Graphics, hOP.m_dtDate.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hOP.m_dtDate.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, labelDate.Location.X + labelDate.Width - sizeDate.Width, rect.Y + 1);
                    }
                    if (hOP.m_dtFaelligBrutto != null)
                    {
                        Size sizeDate = TextRenderer.MeasureText(e.Graphics, hOP.m_dtFaelligBrutto.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hOP.m_dtFaelligBrutto.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, (float)labelFaellig.Location.X + (float)labelFaellig.Width - (float)sizeDate.Width, (float)rect.Y + 1);
                    }
                    if(hOP.m_dtFaelligSkonto != null) 
                    {
                        Size sizeDate = TextRenderer.MeasureText(e.Graphics, hOP.m_dtFaelligSkonto.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hOP.m_dtFaelligSkonto.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, (float)labelFaelligSkonto.Location.X + (float)labelFaelligSkonto.Width - (float)sizeDate.Width, (float)rect.Y + 1);
                    }
                    if(hOP.m_bInPool)
                        e.Graphics.DrawString("P",listBox.Font,Brushes.Black,(float)labelPool.Location.X,(float)rect.Y + 1);

                    string str;
                    // On the Debitor side the column shows the highest Mahn level whose date is
                    // set, in brackets, with "-" appended when bStorno; level 0 shows nothing.
                    // Example: m_dtMahn2 set, m_dtMahn3 null and status OP_OFFEN show "[2]". On
                    // the Kreditor side only "Z" appears, and only when bStorno is true.
                    if (m_bShowDebitorNotKreditor)
                    {
                        if (hOP.m_dtMahn3 != null)
                            str = "3";
                        else if (hOP.m_dtMahn2 != null)
                            str = "2";
                        else if (hOP.m_dtMahn1 != null)
                            str = "1";
                        else
                            str = "0";
                        if (str.Equals("0"))
                            str = "";
                        else
                            str = $"[{str}{(bStorno ? "-" : "")}]";
                    }
                    else
                        str = $"{(bStorno ? "Z" : "")}";
                    e.Graphics.DrawString($"{str}", listBox.Font, Brushes.Black, (float)labelMahn.Location.X, (float)rect.Y + 1);

                    // The horizontal extent grows to fit the longest Buchungstext drawn so far;
                    // this code never reduces it.
                    Size sizeText = TextRenderer.MeasureText(e.Graphics, hOP.m_strBuchungstext, listBox.Font);
                    e.Graphics.DrawString(hOP.m_strBuchungstext, listBox.Font, Brushes.Black, labelText.Location.X, rect.Y + 1);

                    if (listBox.HorizontalExtent < (labelText.Location.X + sizeText.Width))
                        listBox.HorizontalExtent = labelText.Location.X + sizeText.Width;

                    // The Skonto line shows the negated Skonto amount under the column of the
                    // existing amount. OnMeasureItem makes such rows 44 pixels high so the second
                    // line fits.
                    if (hOP.SkontoBetrag != null)
                    {
                        Size sizeBetrag = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00}", hOP.SkontoBetrag.Value * Decimal.MinusOne), listBox.Font);

                        if (hOP.m_decBetragHaben != null)
                            e.Graphics.DrawString(String.Format("{0:#,##0.00}", hOP.SkontoBetrag.Value * Decimal.MinusOne), listBox.Font, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeBetrag.Width, (float)rect.Y + 24);
                        else
                            e.Graphics.DrawString(String.Format("{0:#,##0.00}", hOP.SkontoBetrag.Value * Decimal.MinusOne), listBox.Font, Brushes.Black, (float)labelSoll.Location.X + (float)labelSoll.Width - (float)sizeBetrag.Width, (float)rect.Y + 24);

                        e.Graphics.DrawString(hOP.m_decSkonto.ToString() + "% Skonto", listBox.Font, Brushes.Black, labelText.Location.X, rect.Y + 24);
                    }

                    // In both branches the part payment is drawn under labelHaben. The branches
                    // differ only in whether the text names ZahlBetragSoll or ZahlBetragHaben.
                    if (hOP.m_decPartPayment != decimal.Zero)
                    {
                        Size sizeBetrag = TextRenderer.MeasureText(e.Graphics, string.Format("{0:#,##0.00}", hOP.m_decPartPayment), listBox.Font);
                        if (this.m_bShowDebitorNotKreditor && hOP.ZahlBetragHaben != null || !this.m_bShowDebitorNotKreditor && hOP.ZahlBetragHaben == null)
                        {
                            e.Graphics.DrawString(string.Format("{0:#,##0.00}", hOP.m_decPartPayment), listBox.Font, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeBetrag.Width, (float)rect.Y + 24);
                            e.Graphics.DrawString($"Teilzahlung {hOP.ZahlBetragSoll:#,##0.00}", listBox.Font, Brushes.Black, labelText.Location.X, rect.Y + 24);
                        }
                        else
                        {
                            e.Graphics.DrawString(string.Format("{0:#,##0.00}", hOP.m_decPartPayment), listBox.Font, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeBetrag.Width, (float)rect.Y + 24);
                            e.Graphics.DrawString($"Teilzahlung {hOP.ZahlBetragHaben:#,##0.00}", listBox.Font, Brushes.Black, labelText.Location.X, rect.Y + 24);
                        }
                    }

                    // A thin grey line closes each OP row.
                    Pen penSeparator = new Pen(Color.LightGray);
                    penSeparator.Width = 1f;
                    e.Graphics.DrawLine(penSeparator, 0, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
                else if(listBox.Items[e.Index] is SummeBeleg)
                {
                    // Only Belege with more than one OP show their sum. Single-OP sums are 2
                    // pixels high and show just the yellow line that closes the Beleg.
                    SummeBeleg hSummeBeleg = (SummeBeleg)listBox.Items[e.Index];

                    if (hSummeBeleg.m_iOPCount > 1)
                    {
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                        else
                            e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);

                        e.Graphics.DrawString(hSummeBeleg.m_strBeleg, listBox.Font, Brushes.Black, (float)8, (float)rect.Y + 2);

                        Size sizeText = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00} {1}", hSummeBeleg.m_decSumme, hSummeBeleg.m_strWährung), listBox.Font);

                        // On the Debitor side a non-negative sum goes under labelSoll and a
                        // negative one under labelHaben; the Kreditor side is the reverse.
                        // Example: on the Debitor side a Beleg sum of -50.00 appears under
                        // labelHaben.
                        if (m_bShowDebitorNotKreditor && hSummeBeleg.m_decSumme >= 0 || !m_bShowDebitorNotKreditor && hSummeBeleg.m_decSumme < 0)
                            e.Graphics.DrawString(String.Format("{0:#,##0.00} {1}", hSummeBeleg.m_decSumme, hSummeBeleg.m_strWährung), listBox.Font, Brushes.Black, (float)labelSoll.Location.X + (float)labelSoll.Width - (float)sizeText.Width, (float)rect.Y + 2);
                        else
                            e.Graphics.DrawString(String.Format("{0:#,##0.00} {1}", hSummeBeleg.m_decSumme, hSummeBeleg.m_strWährung), listBox.Font, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeText.Width, (float)rect.Y + 2);

                        e.Graphics.DrawString(Global.RES("IDS_SUM_BELEG"), listBox.Font, Brushes.Black, (float)labelDate.Location.X, (float)rect.Y + 2);
                    }
                    Pen penSeparator = new Pen(Color.Yellow);
                    penSeparator.Width = 2f;
                    e.Graphics.DrawLine(penSeparator, 0, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
                else if(listBox.Items[e.Index] is PersonenKonto)
                {
                    // The account header shows the ID in bold at the left, and the name with
                    // postal code, town and street starting at the width of labelBeleg.
                    PersonenKonto hPers = (PersonenKonto)listBox.Items[e.Index];

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 255, 236)), rect);

                    Font fontBold = new Font(listBox.Font, FontStyle.Bold);
                    e.Graphics.DrawString(hPers.ID.ToString(), fontBold, Brushes.Black, (float)8, (float)rect.Y + 1);
                    String strAddress = UtilCol.Concat(hPers.DisplayName, ", ", UtilCol.Concat(UtilCol.Concat(hPers.PLZ, " ", hPers.Ort), ", ", hPers.Strasse));
                    e.Graphics.DrawString(strAddress, fontBold, Brushes.Black, (float)labelBeleg.Width, (float)rect.Y + 1);
                }
                else if(listBox.Items[e.Index] is SummeKonto)
                {
                    // The account sum shows a bold amount with its currency, in the column chosen
                    // by the same sign rule. A label with the account name follows from labelDate
                    // onward.
                    SummeKonto hSummeKonto = (SummeKonto)listBox.Items[e.Index];


                
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);

                    Font fontBold = new Font(listBox.Font, FontStyle.Bold);
                    Size sizeText = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00} {1}", hSummeKonto.m_decSumme, hSummeKonto.m_strWährung), fontBold);

                    if (m_bShowDebitorNotKreditor && hSummeKonto.m_decSumme >= 0 || !m_bShowDebitorNotKreditor && hSummeKonto.m_decSumme < 0)
                        e.Graphics.DrawString(String.Format("{0:#,##0.00} {1}", hSummeKonto.m_decSumme, hSummeKonto.m_strWährung), fontBold, Brushes.Black, (float)labelSoll.Location.X + (float)labelSoll.Width - (float)sizeText.Width, (float)rect.Y + 2);
                    else
                        e.Graphics.DrawString(String.Format("{0:#,##0.00} {1}", hSummeKonto.m_decSumme, hSummeKonto.m_strWährung), fontBold, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeText.Width, (float)rect.Y + 2);

                    string strText = UtilCol.Concat(Global.RES("IDS_SUM") + " " + hSummeKonto.m_hKonto.DisplayName, ", ", UtilCol.Concat(hSummeKonto.m_hKonto.PLZ," ",hSummeKonto.m_hKonto.Ort));
                    e.Graphics.DrawString(strText, listBox.Font, Brushes.Black, (float)labelDate.Location.X, (float)rect.Y + 2);

                    Pen penSeparator = new Pen(Color.FromArgb(127, 146, 160));
                    penSeparator.Width = 2f;
                    e.Graphics.DrawLine(penSeparator, 0, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
                else if(listBox.Items[e.Index] is SummeAll)
                {
                    // Grand total row. With FibuIsCH() there is one per currency, each drawn with
                    // its own currency code.
                    SummeAll hSummeAll = (SummeAll)listBox.Items[e.Index];

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 255, 236)), rect);

                    Font fontBold = new Font(listBox.Font, FontStyle.Bold);
                    Size sizeText = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00} {1}", hSummeAll.m_decSumme, hSummeAll.m_strWährung), fontBold);
                    if (m_bShowDebitorNotKreditor && hSummeAll.m_decSumme >= 0 || !m_bShowDebitorNotKreditor && hSummeAll.m_decSumme < 0)
                        e.Graphics.DrawString(String.Format("{0:#,##0.00} {1}", hSummeAll.m_decSumme, hSummeAll.m_strWährung), fontBold, Brushes.Black, (float)labelSoll.Location.X + (float)labelSoll.Width - (float)sizeText.Width, (float)rect.Y + 2);
                    else
                        e.Graphics.DrawString(String.Format("{0:#,##0.00} {1}", hSummeAll.m_decSumme, hSummeAll.m_strWährung), fontBold, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeText.Width, (float)rect.Y + 2);

                    string strText = Global.RES("IDS_SUM_ALL_OP");
                    e.Graphics.DrawString(strText, listBox.Font, Brushes.Black, (float)labelDate.Location.X, (float)rect.Y + 2);

                    Pen penSeparator = new Pen(Color.FromArgb(127, 146, 160));
                    penSeparator.Width = 2f;
                    e.Graphics.DrawLine(penSeparator, 0, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
                else if(listBox.Items[e.Index] is UStVA)
                {
                    UStVA hUStVA = (UStVA)listBox.Items[e.Index];

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                    else
                    {
                        if (hUStVA.bBackColor)
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(241, 245, 250)), rect);
                        else
                            e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                    }

                    // The returned value is split into iPeriode / 100 and iPeriode % 100 with two
                    // digits. Example: 202403 prints "UStVA 2024/03-" followed by the ID.
                    int iPeriode = AppContext.Context.DBContext.GetMonthYearFromPeriode((int)hUStVA.Year, (int)hUStVA.Month);

                    e.Graphics.DrawString($"UStVA {iPeriode/100}/{iPeriode%100:D2}-{hUStVA.ID}", listBox.Font, Brushes.Black, (float)8, (float)rect.Y + 1);

                    // The payment amount goes under labelHaben and the payment date under
                    // labelFaellig.
                    if(hUStVA.Betrag != null)
                    {
                        Size sizeBetrag = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00}", hUStVA.ZahlBetrag), listBox.Font);
                        e.Graphics.DrawString(String.Format("{0:#,##0.00}", Convert.ToDecimal(hUStVA.ZahlBetrag)), listBox.Font, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeBetrag.Width, (float)rect.Y + 1);
                    }
                    if (hUStVA.ZahlDatum != null)
                    {
                        Size sizeDate = TextRenderer.MeasureText(e.Graphics, hUStVA.ZahlDatum.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hUStVA.ZahlDatum.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, (float)labelFaellig.Location.X + (float)labelFaellig.Width - (float)sizeDate.Width, (float)rect.Y + 1);
                    }
                }
                else if(listBox.Items[e.Index] is Finanzamt)
                {
                    // The Finanzamt header shows name, address, zip code and city in bold.
                    Finanzamt hFinanzamt = (Finanzamt)listBox.Items[e.Index];
                
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 255, 236)), rect);

                    Font fontBold = new Font(listBox.Font, FontStyle.Bold);
                    e.Graphics.DrawString($"Finanzamt {hFinanzamt.m_strName} - {hFinanzamt.m_strAddress} - {hFinanzamt.m_strZipCode} {hFinanzamt.m_strCity}", fontBold, Brushes.Black, (float)8, (float)rect.Y + 1);
                }
                else if (listBox.Items[e.Index] is SummeUStVA)
                {
                    // The UStVA total is always drawn under labelHaben, whichever side is shown.
                    SummeUStVA hSummeUStVA = (SummeUStVA)listBox.Items[e.Index];

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
                        e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), rect);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);

                    Font fontBold = new Font(listBox.Font, FontStyle.Bold);
                    Size sizeText = TextRenderer.MeasureText(e.Graphics, String.Format("{0:#,##0.00}", hSummeUStVA.m_decSumme), fontBold);

                    e.Graphics.DrawString(String.Format("{0:#,##0.00}", hSummeUStVA.m_decSumme), fontBold, Brushes.Black, (float)labelHaben.Location.X + (float)labelHaben.Width - (float)sizeText.Width, (float)rect.Y + 2);

                    e.Graphics.DrawString(Global.RES("IDS_SUM_USTVA"), fontBold, Brushes.Black, (float)labelDate.Location.X, (float)rect.Y + 2);

                    Pen penSeparator = new Pen(Color.Black);
                    penSeparator.Width = 2f;
                    e.Graphics.DrawLine(penSeparator, 0, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
            }
            catch (Exception){}
         }
		#endregion

		#region DisplayBeleg
		/// <summary>
		/// Resolves the row at index i to its Buchung. With bSilent false it opens a modal
		/// BelegForm; with bSilent true it only makes that Buchung current. OnMouseDown uses silent
		/// mode on left clicks and OnShowBeleg uses the dialog. Each refusal shows a message only
		/// when not silent.
		/// </summary>
		protected void DisplayBeleg(int i,bool bSilent)
		{
            Buchung hBuchung=null;
			OP hOP = null;
            UStVA hUStVA = null;

            // Clearing first means every early return leaves no current Buchung.
            AppContext.Context.SetCurrentBuchung(null,false);

            if (listBox.Items[i] is OP)
                hOP = (OP)listBox.Items[i];
            if (listBox.Items[i] is UStVA)
                hUStVA = (UStVA)listBox.Items[i];

            //  Rechtemanagement
            if (!AppContext.Context.CurrentBearbeiter.RightOPViewPayments)
            {
                if (hUStVA != null)
                {
                    if (!bSilent)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_OP_VIEW_PAYMENTS"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    return;
                }
                if (hOP != null)
                {
                    LinkedList<int> hKasseKonten = AppContext.Context.DBContext.GetKassekonten();
                    LinkedList<int> hBankKonten = AppContext.Context.DBContext.GetBankkonten();
                    if (hBankKonten.Contains(hOP.m_iGegenKonto) || hKasseKonten.Contains(hOP.m_iGegenKonto))
                    {
                        if (!bSilent)
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_OP_VIEW_PAYMENTS"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        return;
                    }
                }
            }

            // Gemergte 
            if (hOP != null || hUStVA != null)
            {
                if (hOP != null)
                {
                    // Merged OPs have no Beleg to show.
                    if (hOP.m_bIsMerged)
                    {
                        if(!bSilent)
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_BELEG_ON_OP"), Global.RES("IDS_INFORMATION"),MessageBoxIcon.Information);
                        return;
                    }
                    // Pool OPs are looked up by IntID. Other OPs are looked up by period, year and
                    // Beleg number taken from the ID string.
                    if (hOP.m_bInPool)
                    {
                        hBuchung = AppContext.Context.DBContext.GetBuchung(hOP.IntID);
                    }
                    else
                    {
                        // The ID needs at least 9 characters. The first four give the period and
                        // the first two the year, which MakeFullYear expands. The switch turns the
                        // fifth character into one digit, and characters six to nine follow it. A
                        // fifth character not in the switch stays as it is, and Convert.ToInt32
                        // then throws unless it is a digit.
                        String strPeriode = hOP.ID.Substring(0, 4);
                        int iJahr = System.Convert.ToInt32 (hOP.ID.Substring(0, 2));
                        iJahr = UtilCol.MakeFullYear(iJahr);
                        char cFirst = hOP.ID[4];
                        switch (cFirst)
                        {
                            case 'S': case 'T': case 'Z': case 'z': cFirst = '0'; break; 
                            case 'R': case 'U': case 'A': case 'a': cFirst = '1'; break;
                            case 'Q': case 'V': case 'B': case 'b': cFirst = '2'; break;
                            case 'P': case 'W': case 'C': case 'c': cFirst = '3'; break; 
                            case 'O': case 'X': case 'D': case 'd': cFirst = '4'; break; 
                            case 'N': case 'Y': case 'E': case 'e': cFirst = '5'; break; 
                            case 'M': case 'F':  case '(': case 'f': cFirst = '6'; break; 
                            case 'L': case 'G': case ')': case 'g': cFirst = '7'; break; 
                            case 'K': case 'H': case '{': case 'h': cFirst = '8'; break; 
                            case 'I': case 'J': case '}': case 'i': cFirst = '9'; break; 
                        }
                        string strID = Char.ToString(cFirst) + hOP.ID.Substring(5, 4);
                        // The Beleg number therefore has five digits: the mapped digit followed by
                        // four characters of the ID.
                        int iBelegnr = System.Convert.ToInt32(strID);
                        hBuchung = AppContext.Context.DBContext.GetFiBuBuchung(strPeriode, iJahr, iBelegnr);
                    }
                    //  Buchung nicht gefunden
                    if (hBuchung == null)
                    {
                        if (!bSilent)
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_BUCHUNG_FOR_OP"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
                        return;
                    }
                    //  Buchung ohne Beleg
                    if (hBuchung.GetBelegCount() == 0)
                    {
                        if (!bSilent)
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_BELEG_ON_OP"), Global.RES("IDS_INFORMATION"),MessageBoxIcon.Information);
                        return;
                    }

                    // In both modes the Buchung is made current, and before the form opens.
                    if (!bSilent)
                    {
                        // öffne BelegForm für diese Buchung
                        BelegForm hBelegForm = new BelegForm(false, false);
                        AppContext.Context.SetCurrentBuchung(hBuchung, false);
                        hBelegForm.IsInFullscreen = true;
                        hBelegForm.ShowDialog(this);
                    }
                    else
                        AppContext.Context.SetCurrentBuchung(hBuchung, false);
                }
                else
                {
                    // UStVA rows open a form only in non-silent mode, after setting CurrentUStVA,
                    // CurrentAuswertung and page 0.
                    if (!bSilent)
                    {
                        BelegForm hBelegForm = new BelegForm(false, true);
                        AppContext.Context.CurrentUStVA = hUStVA;
                        AppContext.Context.CurrentAuswertung = hUStVA;
                        AppContext.Context.CurrentAuswertungPage = 0;
                        hBelegForm.IsInFullscreen = true;
                        hBelegForm.ShowDialog(this);
                    }
                }
            }
		}
		#endregion

		#region OnMouseDown
		/// <summary>
		/// Handles mouse presses on the list. A press outside any row clears the selection. A left
		/// press lets ChangeListBoxSelection extend the toggled row to its group. A right press
		/// records m_iContextMenuCallerIndex, selects the clicked OP or UStVA group if it was not
		/// selected, sets the visibility and state of the menu items, shows the menu and refreshes
		/// the totals.
		/// </summary>
		protected virtual void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (listBox.Items.Count == 0)
				return;

			// IndexFromPoint can return the last index for a point below the last row, so that
			// case is checked against the row rectangle.
			int iIndex = listBox.IndexFromPoint(e.X, e.Y);

			if(iIndex == listBox.Items.Count-1)
			{
				Rectangle hRectangle = listBox.GetItemRectangle(listBox.Items.Count-1);
				if(e.Y > hRectangle.Bottom)
					iIndex = -1;
			}

            // -1 and 65535 are both treated as no row here.
            if (iIndex == -1 || iIndex == 65535)
            {
                if (listBox.SelectionMode != SelectionMode.None)
                {
                    listBox.SelectedIndex = -1;
                    SelectionChange();
                }
                return;
            }

			// A row that is selected at this point is treated as just selected, and its Buchung
			// becomes current without a dialog. A row that is not selected clears the current
			// Buchung.
			if(listBox.SelectionMode != SelectionMode.None)  
			{   if(e.Button == MouseButtons.Left) 
				{   if (listBox.SelectedIndices.Contains(iIndex))
					{
						DisplayBeleg(iIndex, true);
					}
					else
					{
						AppContext.Context.SetCurrentBuchung(null,false);
					}
					ChangeListBoxSelection(iIndex);
				}
			}

			// Presses other than right stop here after the totals are refreshed.
			if(e.Button != MouseButtons.Right)
			{
				SelectionChange();
				return;
			}

			// Kontextmenü

			OP hOP=null;
			UStVA hUStVA=null;

			if(listBox.Items[iIndex] is OP)
				hOP = (OP) listBox.Items[iIndex];
			if(listBox.Items[iIndex] is UStVA)
				hUStVA = (UStVA)listBox.Items[iIndex];

			// A right press does not restore a scroll position in OnMouseUp.
			m_iScrollPosition = -1;
			m_iContextMenuCallerIndex = iIndex;
			// Right-clicking an unselected row replaces the selection. Rows other than OP and
			// UStVA leave the selection empty.
			if(listBox.SelectedIndices.Contains(iIndex) == false)
			{
				listBox.SelectedIndices.Clear();
                if (hOP != null)
                {
                    listBox.SelectedIndices.Add(iIndex);

                    // Wenn man den Beleg anklickt markiere die OP dazu wenn der Beleg nur einfach für den Kreditor vorkommt
                    if(listBox.Items[iIndex + 1] is  SummeBeleg)
                    {
                        if (((SummeBeleg)listBox.Items[iIndex + 1]).m_iOPCount == 1)
                            listBox.SelectedIndices.Add(iIndex + 1);

                        if (listBox.Items[iIndex - 1] is PersonenKonto && listBox.Items[iIndex + 2] is SummeKonto)
                        {
                            listBox.SelectedIndices.Add(iIndex - 1);
                            listBox.SelectedIndices.Add(iIndex + 2);
                        }


                    }


                }
                else if (hUStVA != null)
                {
                    listBox.SelectedIndices.Add(iIndex);

                    // Wenn man die SummeUStVA nimmt, markiere alle
                    if (listBox.Items[iIndex - 1] is Finanzamt && listBox.Items[iIndex + 1] is SummeUStVA)
                    {
                        listBox.SelectedIndices.Add(iIndex - 1);
                        listBox.SelectedIndices.Add(iIndex + 1);
                    }
                }
			}

            // With nothing selected, the execute item acts on the clicked row alone and is offered
            // only for OP and UStVA rows. Otherwise it acts on the whole selection.
            if (listBox.SelectedIndices.Count == 0)
            {
                menuItemSingleExecute.Available = hOP != null || hUStVA != null;
                menuItemSingleExecute.Text = m_strExecutionTextSingle;
            }
			else
            {
                menuItemSingleExecute.Available = true;
                menuItemSingleExecute.Text = m_strExecutionTextMarked;
            }

			// Counts paid and unpaid OPs in the selection to set the state of the mark-as-paid
			// item.
			int iOP=0;
            int iOPBezahlt = 0;
            int iOPUnbezahlt = 0;

            foreach(int i in listBox.SelectedIndices)
			{
                if (listBox.Items[i] is OP)
                {
                    if (((OP)listBox.Items[i]).m_bIsPayed)
                        iOPBezahlt += 1;
                    else
                        iOPUnbezahlt += 1;

                    iOP += 1;
                }
			}

            // The memo item is hidden and disabled in every location here.
            menuItemOPMemo.Visible = false;
            menuItemOPMemo.Enabled = false;

			menuItemShowBeleg.Enabled	= (hOP != null || hUStVA != null);
			menuItemEdit.Available		= (hOP != null && iOP == 1);
			menuItemEditAmount.Available= (hOP != null && this.m_bAllowAmountEdit && iOP == 1);
			menuItemEditKonto.Available	= (listBox.Items[iIndex] is PersonenKonto);
			menuItemUnselect.Enabled	= (listBox.SelectedIndices.Count > 0);
            menuItemSplit.Available     = (m_myLocation == OPListLocation.OP_DEBITOR || m_myLocation == OPListLocation.OP_KREDITOR);
            menuItemAusziffern.Available= (m_myLocation == OPListLocation.OP_DEBITOR || m_myLocation == OPListLocation.OP_KREDITOR);
            menuItemAusziffern.Enabled  = (listBox.SelectedIndices.Count > 0);
            menuItemZusammen.Available  = (m_myLocation == OPListLocation.OP_DEBITOR || m_myLocation == OPListLocation.OP_KREDITOR);
            menuItemMarkAsPayed.Text    = $"Als bezahl&t markieren (F5)";
            // Mixed paid and unpaid OPs, or no OP at all, make the item indeterminate and
            // disabled. All unpaid leaves it unchecked, and all paid checks it and changes its
            // text. The designer sets CheckOnClick, so a click toggles Checked before
            // OnMenuItemMarkAsPayed reads it; clicking the unchecked item therefore marks as paid.
            if (iOPBezahlt > 0 && iOPUnbezahlt > 0 || iOP == 0)
            {
                menuItemMarkAsPayed.CheckState = CheckState.Indeterminate;
                menuItemMarkAsPayed.Enabled = false;
            }
            else if (iOPBezahlt == 0)
            {
                menuItemMarkAsPayed.CheckState = CheckState.Unchecked;
                menuItemMarkAsPayed.Enabled = true;
            }
            else
            {
                menuItemMarkAsPayed.Text = $"als unbezahl&t markieren (F5)";
                menuItemMarkAsPayed.CheckState = CheckState.Checked;
                menuItemMarkAsPayed.Enabled = true;
            }

            // The Debitor and Kreditor lists offer copying into selections instead of executing or
            // deleting. Split needs exactly one OP, and merge needs more than one.
            if (m_myLocation == OPListLocation.OP_DEBITOR || m_myLocation == OPListLocation.OP_KREDITOR)
			{
				menuItemSingleExecute.Available	= false;
				menuItemDelete.Available		= false;
                menuItemCopyToMahn.Available        = this.m_bShowDebitorNotKreditor;
                menuItemCopyToLastschrift.Available = this.m_bShowDebitorNotKreditor;
                menuItemCopyToZahlen.Available      = !this.m_bShowDebitorNotKreditor;
                menuItemSplit.Enabled               = false;
                menuItemSplit.Enabled               = (iOP == 1);
                menuItemZusammen.Enabled            = (iOP > 1);
			}
			else
			{
				menuItemCopyToMahn.Available		= false;
				menuItemCopyToLastschrift.Available	= false;
				menuItemCopyToZahlen.Available		= false;
				menuItemDelete.Enabled				= (listBox.SelectedIndices.Count > 0);
			}

            contextMenuStrip.Show(listBox,e.X,e.Y);
            SelectionChange();
        }
        #endregion

        #region ChangeListBoxSelection
        /// <summary>
        /// Called after the clicked row's selected state has changed. It selects or deselects the
        /// rows that belong to that row, chosen by the row's type. A SummeBeleg is selected only
        /// with all its OPs, and an account header and SummeKonto only with all its Belege.
        /// Deselecting a part also deselects the last row, normally a SummeAll.
        /// </summary>
        private void ChangeListBoxSelection(int i)
        {
            listBox.SuspendLayout();
            // Adding selected rows can scroll the list; OnMouseUp restores this value.
            m_iScrollPosition = listBox.TopIndex;

            // darunter alle OPs markieren
            if (listBox.Items[i] is PersonenKonto)
            {
                if (AppContext.Context.FibuIsCH())
                {
                    if (listBox.SelectedIndices.Contains(i))
                    {
                        for (int n = i + 1; n < listBox.Items.Count; n++)
                        {
                            if (listBox.Items[n] is PersonenKonto)
                                break;

                            listBox.SelectedIndices.Add(n);
                        }

                    }
                    else
                    {
                        for (int n = i + 1; n < listBox.Items.Count; n++)
                        {
                            if (listBox.Items[n] is PersonenKonto)
                                break;

                            listBox.SelectedIndices.Remove(n);
                        }
                        // Removing the last row from the selection deselects the grand total,
                        // which cannot stay selected once part of the list is not.
                        listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                    }
                }
                else
                {
                    if (listBox.SelectedIndices.Contains(i))
                    {
                        int n;
                        for (n = i + 1; n < listBox.Items.Count; n++)
                        {
                            if (listBox.Items[n] is SummeKonto)
                                break;

                            listBox.SelectedIndices.Add(n);
                        }
                        // The loop stops on the SummeKonto, so that row is added separately here.
                        listBox.SelectedIndices.Add(n);
                    }
                    else
                    {
                        int n;
                        for (n = i + 1; n < listBox.Items.Count; n++)
                        {
                            if (listBox.Items[n] is SummeKonto)
                                break;

                            listBox.SelectedIndices.Remove(n);
                        }
                        listBox.SelectedIndices.Remove(n);
                        listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                    }
                }

            }
            // darüber alle markieren
            else if (listBox.Items[i] is SummeKonto)
            {
                // With FibuIsCH() an account may have one SummeKonto per currency. The code first
                // looks for another SummeKonto with the same account ID, upward and then downward,
                // stopping at a smaller or larger ID. If one exists, selecting upward stops at the
                // header, which stays unselected. Example: with CHF and EUR sums on one account,
                // selecting the CHF sum finds the EUR sum below, so only the CHF rows are selected
                // and not the header.
                if (AppContext.Context.FibuIsCH())
                {
                    if (listBox.SelectedIndices.Contains(i))
                    {
                        var hKonto = (SummeKonto)listBox.Items[i];

                        //  Markiert man die Summe eines Kontos, wird oben und unten nach
                        //  einer weiteren Kontosumme desselben Personenkontos gesucht
                        bool bFoundPers = false;
                        int n;
                        for (n = i - 1; n >= 0; n--)
                        {
                            if (listBox.Items[n] is SummeKonto)
                            {
                                if ((((SummeKonto)listBox.Items[n]).m_hKonto).ID < hKonto.m_hKonto.ID)
                                    break;
                                if ((((SummeKonto)listBox.Items[n]).m_hKonto).ID == hKonto.m_hKonto.ID)
                                {
                                    bFoundPers = true;
                                    break;
                                }
                            }
                        }
                        if (bFoundPers == false)
                        {
                            for (n = i + 1; n < listBox.Items.Count; n++)
                            {
                                if (listBox.Items[n] is SummeKonto)
                                {
                                    if ((((SummeKonto)listBox.Items[n]).m_hKonto).ID > hKonto.m_hKonto.ID)
                                        break;
                                    if ((((SummeKonto)listBox.Items[n]).m_hKonto).ID == hKonto.m_hKonto.ID)
                                    {
                                        bFoundPers = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Selects upward until the previous SummeKonto or SummeUStVA, which
                        // belongs to another group.
                        for (n = i - 1; n >= 0; n--)
                        {
                            if (listBox.Items[n] is SummeKonto)
                                break;
                            if (listBox.Items[n] is  SummeUStVA)
                                break;
                            if (bFoundPers == true && listBox.Items[n] is PersonenKonto)
                                break;

                            listBox.SelectedIndices.Add(n);
                        }

                    }
                    else
                    {
                        int n;
                        // Deselects upward to the end of the previous group, including the header,
                        // and deselects the grand total.
                        for (n = i - 1; n >= 0 && (!(listBox.Items[n] is SummeKonto) && !(listBox.Items[n] is SummeUStVA)); n--)
                        {
                            listBox.SelectedIndices.Remove(n);
                        }
                        listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                    }
                }
                else
                {
                    // Without FibuIsCH() the account block is everything between the previous
                    // SummeKonto or SummeUStVA and this one, header included.
                    if (listBox.SelectedIndices.Contains(i))
                    {
                        int n;
                        for (n = i - 1; n >= 0 && (!(listBox.Items[n] is SummeKonto) && !(listBox.Items[n] is SummeUStVA)); n--)
                        {
                            listBox.SelectedIndices.Add(n);
                        }
                    }
                    else
                    {
                        int n;
                        for (n = i - 1; n >= 0 && (!(listBox.Items[n] is SummeKonto) && !(listBox.Items[n] is SummeUStVA)); n--)
                        {
                            listBox.SelectedIndices.Remove(n);
                        }
                        listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                    }
                }

            }
            // unten alle markieren
            else if (listBox.Items[i] is SummeAll)
            {
                // With FibuIsCH() a grand total selects the OP, SummeBeleg and SummeKonto rows of
                // its currency, but not the headers. Deselecting it clears every row.
                if (AppContext.Context.FibuIsCH())
                {
                    SummeAll hSummeAll = (SummeAll)listBox.Items[i];

                    if (listBox.SelectedIndices.Contains(i))
                    {
                        for (int n = 0; n < listBox.Items.Count; n++)
                        {
                            if (listBox.Items[n] is OP)
                            {
                                OP hOP = (OP)listBox.Items[n];
                                string str = string.IsNullOrWhiteSpace(hOP.m_strWaehrung) ? "CHF" : hOP.m_strWaehrung;
                                if (hSummeAll.m_strWährung == str)
                                    listBox.SelectedIndices.Add(n);
                            }
                            else if (listBox.Items[n] is SummeBeleg)
                            {
                                SummeBeleg hSummeBeleg = (SummeBeleg)listBox.Items[n];
                                if (hSummeAll.m_strWährung == hSummeBeleg.m_strWährung)
                                    listBox.SelectedIndices.Add(n);
                            }
                            else if (listBox.Items[n] is SummeKonto)
                            {
                                SummeKonto hSummeConto = (SummeKonto)listBox.Items[n];
                                if (hSummeAll.m_strWährung == hSummeConto.m_strWährung)
                                    listBox.SelectedIndices.Add(n);
                            }
                        }
                    }
                    else
                    {
                        for (int n = 0; n < listBox.Items.Count; n++)
                        {
                            listBox.SelectedIndices.Remove(n);
                        }
                    }
                }
                else
                {
                    // Without FibuIsCH() the grand total selects or deselects every row.
                    if (listBox.SelectedIndices.Contains(i))
                    {
                        for (int n = 0; n < listBox.Items.Count; n++)
                        {
                            listBox.SelectedIndices.Add(n);
                        }
                    }
                    else
                    {
                        for (int n = 0; n < listBox.Items.Count; n++)
                        {
                            listBox.SelectedIndices.Remove(n);
                        }
                    }
                }
            }
            // darüber und darunter alle markieren
            else if (listBox.Items[i] is SummeBeleg)
            {
                // The OPs of a Beleg are the OP rows directly above its SummeBeleg.
                if (listBox.SelectedIndices.Contains(i))
                {
                    for (int n = i - 1; listBox.Items[n] is OP; n--)
                    {
                        listBox.SelectedIndices.Add(n);
                    }
                }
                else
                {
                    for (int n = i - 1; listBox.Items[n] is OP; n--)
                    {
                        listBox.SelectedIndices.Remove(n);
                    }
                    listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                }

                // Personenkonto und Kontosumme bleiben unmarkiert, wenn im Konto noch ein Beleg nicht markiert ist.

                bool bHasBeleg = false;

                // The upward walk starts two rows above, past the Beleg's own last OP, and stops
                // at the header. The downward walk starts at the sum itself and stops at the
                // SummeKonto, so j ends on the SummeKonto. bHasBeleg becomes true when any
                // SummeBeleg in between is unselected.
                int j = i - 2;

                while (!(listBox.Items[j] is PersonenKonto))
                {
                    if((listBox.Items[j] is  SummeBeleg)   &&  !listBox.SelectedIndices.Contains(j))
                        bHasBeleg = true ;

                    j -- ;
                }

                int iPers = j;

                j = i ;

                while (!(listBox.Items[j] is SummeKonto))
                {
                    if ((listBox.Items[j] is  SummeBeleg)& !listBox.SelectedIndices.Contains(j))
                        bHasBeleg = true ;

                    j++;
                }

                // bHasOnlyOneBelegInKonto becomes true when an unselected SummeBeleg with the same
                // account ID is found outside this section. The search runs up and down until the
                // account IDs change, and a true result keeps the header unselected.
                bool bHasOnlyOneBelegInKonto = false;
                
                // Prüfe, ob im Konto an anderer Stelle (andere Währung) noch ein nicht markierter Beleg vorhanden ist
                if (AppContext.Context.FibuIsCH())
                { 
                    SummeBeleg hSumBeleg = (SummeBeleg)listBox.Items[i];

                    for (int n = i-1;  n >= 0; n--)
                    {
                        if (listBox.Items[n] is SummeBeleg)
                        {
                            if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) < hSumBeleg.m_hKonto.ID)
                                break;
                            if ( (((SummeBeleg)listBox.Items[n]).m_hKonto.ID) == hSumBeleg.m_hKonto.ID && !listBox.SelectedIndices.Contains(n) )
                            {
                                bHasOnlyOneBelegInKonto = true;
                                break;
                            }
                        }
                        
                    }
                    if (bHasOnlyOneBelegInKonto == false)
                    {

                        for (int n = i + 1; n < listBox.Items.Count; n++)
                        {
                            if (listBox.Items[n] is SummeBeleg)
                            {
                                if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) > hSumBeleg.m_hKonto.ID)
                                    break;
                                if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) == hSumBeleg.m_hKonto.ID && !listBox.SelectedIndices.Contains(n))
                                {
                                    bHasOnlyOneBelegInKonto = true;
                                    break;
                                }
                            }

                        }
                    }
                }

                // Any unselected Beleg in the section drops the header and SummeKonto. Otherwise
                // the SummeKonto is selected, and the header too unless another currency section
                // has an unselected Beleg.
                if (bHasBeleg)
                {
                    listBox.SelectedIndices.Remove(iPers);
                    listBox.SelectedIndices.Remove(j);
                }
                else
                {
                    // Personenkonto nur markieren, wenn kein weiterer Beleg des Kontos offen ist
                    if (bHasOnlyOneBelegInKonto == false)
                    {
                        listBox.SelectedIndices.Add(iPers);
                    }
                    listBox.SelectedIndices.Add(j);
                }

            }
            // darüber und darunter alle markieren
            else if (listBox.Items[i] is OP)
            {
                // For an OP, the SummeBeleg is selected only when all sibling OPs are. The upward
                // walk stops at the first unselected one, and the downward walk ends with j on the
                // SummeBeleg.
                bool bHasOP = false;

                // Markierung nach oben
                int j = i - 1;

                while (listBox.Items[j] is OP && !bHasOP)
                {
                    if(!listBox.SelectedIndices.Contains(j))
                        bHasOP = true;

                    j --;
                }

                // Markierung nach unten
                j = i;

                while (listBox.Items[j] is OP)
                {
                    if(!listBox.SelectedIndices.Contains(j))
                        bHasOP = true;
                    
                    j ++;
                }

                if (bHasOP)
                {
                    // One unselected sibling drops the SummeBeleg and the grand total.
                    listBox.SelectedIndices.Remove(j);
                    listBox.SelectedIndices.Remove(listBox.Items.Count-1);
                }
                else
                {
                    listBox.SelectedIndices.Add(j);
                }

                // Personenkonto und Kontosumme nur markieren, wenn alle Belege des Kontos markiert sind.

                bHasOP = false;

                // Eins nach oben gehen 
                j = i - 1;

                // Hoch bis zum Personenkonto
                while (!(listBox.Items[j] is PersonenKonto))
                {
                    // The account check then applies the SummeBeleg rule: the header and
                    // SummeKonto need every SummeBeleg between them to be selected.
                    if (listBox.Items[j] is SummeBeleg && !listBox.SelectedIndices.Contains(j))
                        bHasOP = true;

                    j--;
                }

                int iPers = j;

                j = i ;

                while (!(listBox.Items[j] is SummeKonto))
                {
                    if (listBox.Items[j] is SummeBeleg && !listBox.SelectedIndices.Contains(j))
                        bHasOP = true;

                    j++;
                }

                bool bHasOnlyOneBelegOnKonto = false;

                // Prüfe, ob im Konto an anderer Stelle (andere Währung) noch ein nicht markierter Beleg vorhanden ist
                if (AppContext.Context.FibuIsCH())
                {
                    // With FibuIsCH() the OP's own SummeBeleg is the first one below it. Other
                    // SummeBeleg rows with the same account ID, above or below, decide whether the
                    // header may be selected.
                    SummeBeleg hSumBeleg = null;

                    for (int n = i + 1; n < listBox.Items.Count; n++)
                    {
                        if (listBox.Items[n] is SummeBeleg)
                        {
                            hSumBeleg = (SummeBeleg)listBox.Items[n];
                            break;
                        }
                    }

                    if (hSumBeleg != null)
                    {
                        for (int n = i - 1; n >= 0; n--)
                        {
                            if (listBox.Items[n] is SummeBeleg && (SummeBeleg)listBox.Items[n] != hSumBeleg)
                            {
                                if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) < hSumBeleg.m_hKonto.ID)
                                    break;
                                if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) == hSumBeleg.m_hKonto.ID && !listBox.SelectedIndices.Contains(n))
                                {
                                    bHasOnlyOneBelegOnKonto = true;
                                    break;
                                }
                            }

                        }

                        if (bHasOnlyOneBelegOnKonto == false)
                        {
                            for (int n = i + 1; n < listBox.Items.Count; n++)
                            {
                                if (listBox.Items[n] is SummeBeleg && (SummeBeleg)listBox.Items[n] != hSumBeleg)
                                {
                                    if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) > hSumBeleg.m_hKonto.ID)
                                        break;
                                    if ((((SummeBeleg)listBox.Items[n]).m_hKonto.ID) == hSumBeleg.m_hKonto.ID && !listBox.SelectedIndices.Contains(n))
                                    {
                                        bHasOnlyOneBelegOnKonto = true;
                                        break;
                                    }
                                }

                            }
                        }

                    }
                }

                if (bHasOP)
                {
                    listBox.SelectedIndices.Remove(iPers);
                    listBox.SelectedIndices.Remove(j);
                }
                else
                {
                    // Personenkonto nur markieren, wenn kein weiterer Beleg des Kontos offen ist
                    if (bHasOnlyOneBelegOnKonto == false)
                    {
                        listBox.SelectedIndices.Add(iPers);
                    }

                    listBox.SelectedIndices.Add(j);
                }
            }
            // UStVA markieren
            else if (listBox.Items[i] is UStVA)
            {
                // UStVA rows rely on the Finanzamt block starting at index 0, as InitializeList
                // builds it. The upward check covers rows 1 to i-1, and the downward one ends with
                // j on the SummeUStVA. When all UStVA rows are selected, the Finanzamt row and
                // SummeUStVA are selected; otherwise they and the grand total are deselected.
                bool bHasUSTVA = false;

                // Markierung nach oben
                int j = i - 1;
                while (j > 0 && !bHasUSTVA)
                {
                    if (!listBox.SelectedIndices.Contains(j))
                        bHasUSTVA = true;

                    j--;
                }

                // Markierung nach unten
                j = i;
                while (!(listBox.Items[j] is SummeUStVA))
                {
                    if (!listBox.SelectedIndices.Contains(j))
                        bHasUSTVA = true;

                    j ++;
                }

                if (bHasUSTVA)
                {
                    listBox.SelectedIndices.Remove(0);
                    listBox.SelectedIndices.Remove(j);
                    listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                }
                else
                {
                    listBox.SelectedIndices.Add(0);
                    listBox.SelectedIndices.Add(j);
                }
            }
            //  Finanzamt
            else if(listBox.Items[i] is Finanzamt)
            {
                // A Finanzamt row covers every row down to the first account header, that is its
                // UStVA rows and the SummeUStVA.
                if (listBox.SelectedIndices.Contains(i))
                {
                    for (int n = i + 1; n < listBox.Items.Count; n++)
                    {
                        if (listBox.Items[n] is PersonenKonto)
                            break;

                        listBox.SelectedIndices.Add(n);
                    }

                }
                else
                {
                    for(int n = i + 1; n < listBox.Items.Count; n++)
                    {
                        if (listBox.Items[n] is PersonenKonto)
                            break;

                        listBox.SelectedIndices.Remove(n);
                    }
                    listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                }

            }
            //  SummeUStVA
            else if (listBox.Items[i] is SummeUStVA)
            {
                // A SummeUStVA covers every row above it, which is the whole Finanzamt block.
                if (listBox.SelectedIndices.Contains(i))
                {
                    for (int n = i - 1; n >= 0; n--)
                    {
                        listBox.SelectedIndices.Add(n);
                    }
                }
                else
                {
                    for (int n = i - 1; n >= 0; n--)
                    {
                        listBox.SelectedIndices.Remove(n);
                    }
                    listBox.SelectedIndices.Remove(listBox.Items.Count - 1);
                }
            }

            // When all rows but one are selected, the last row is selected too. Example: 12 rows
            // with 11 selected adds index 11, normally the SummeAll.
            if (listBox.SelectedIndices.Count == listBox.Items.Count-1)
			{
				listBox.SelectedIndices.Add(listBox.Items.Count-1);
			}

            listBox.ResumeLayout();
        } 
		#endregion

		#region SelectionChange
		/// <summary>
		/// Recomputes m_decSelectionAmount and a count from the selected rows, counting only OP and
		/// UStVA rows. The sum and count feed the floating label and the right header text.
		/// </summary>
		protected virtual void SelectionChange()
		{
			m_decSelectionAmount = 0;
			int iCount = 0;
            // On the Debitor side, collects the selected amount per account ID.
            Dictionary<int, decimal> hMandats = new Dictionary<int, decimal>();

			foreach(int i in listBox.SelectedIndices)
			{
                OP hOP=null;
                UStVA hUStVA = null;

				if(listBox.Items[i] is OP)
					hOP = (OP) listBox.Items[i];
				if(listBox.Items[i] is UStVA)
					hUStVA = (UStVA) listBox.Items[i];

				if(hOP != null)
                {
                    // OP amounts carry the sign of GetOPBetrag, while UStVA amounts are added as
                    // they are.
                    decimal decTemp = GetOPBetrag(hOP);
                    m_decSelectionAmount += decTemp;

                    if (m_bShowDebitorNotKreditor)
                    {
                        if (hMandats.ContainsKey(hOP.m_hPersKonto.ID))
                            hMandats[hOP.m_hPersKonto.ID] += decTemp;
                        else
                            hMandats.Add(hOP.m_hPersKonto.ID, decTemp);
                    }
                }
                else if (hUStVA != null)
                    m_decSelectionAmount += hUStVA.ZahlBetrag.Value;
                else
					continue;

				iCount++;
			}

			// For debtors a negative total means the selected payments and credits exceed the
			// invoices. The total keeps the sign of the sum rows: a selected debtor invoice of
			// 100 shows as 100.00.
			if(m_bShowDebitorNotKreditor)
                menuItemCopyToZahlen.Available = (m_decSelectionAmount < 0);

            // The label text is the IDS_SUM resource, a colon and the sum in N2 under the current
            // culture. Example: selected amounts 100 and -30 show 70.00.
            labelMouse.Text = Global.RES("IDS_SUM") + ": " + m_decSelectionAmount.ToString("N2");
			labelMouse.Visible = (iCount > 1);

			// The total is the count of the last SummeAll row, which with FibuIsCH() is the last
			// currency's count. Without a SummeAll but with a Finanzamt block, the UStVA rows
			// after index 0 are counted, and the SummeUStVA ends that walk.
			int iOPCount = 0;
            if (listBox.Items.Count > 0)
            {
                if(listBox.Items[listBox.Items.Count-1] is SummeAll)
                {
                    SummeAll hSummeAll = (SummeAll)listBox.Items[listBox.Items.Count - 1];
                    iOPCount = hSummeAll.m_iOPCount;
                }
                else if(listBox.Items[0] is Finanzamt)
                {
                    int i = 1;
                    while(listBox.Items[i] is UStVA)
                    {
                        i ++;
                        iOPCount ++;
                    }
                }
            }
            blockHeader.TextRight = String.Format(Global.RES("IDS_SELECTED_OP_COUNT"), iCount, iOPCount);
		}
		#endregion

		#region DeleteSelected
		/// <summary>
		/// Removes the selected OPs from the OPList dictionary, dropping a Beleg that becomes empty
		/// and an account left without Belege. Selected UStVA rows are deleted through
		/// AppContext.Context. The list box rows are not removed here. The changed dictionary is
		/// written back to the selection of this location.
		/// </summary>
		protected void DeleteSelected()
		{
			foreach(object hObject in listBox.SelectedItems)
			{
                if(hObject is UStVA)
				{
                    UStVA hUStVA = (UStVA)hObject;
                    AppContext.Context.DeleteUStVAOP(hUStVA);
                }
				else if(hObject is OP)
				{
                    OP hOP = (OP)hObject;
                    bool bFound = false;
					foreach(KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> outerKVP in OPList)
					{   
						foreach(KeyValuePair<string, LinkedList<OP>> innerKVP in outerKVP.Value)
						{
							// LinkedList.Remove takes the first match by Equals and returns
							// whether it found one.
							bFound = innerKVP.Value.Remove(hOP);

							if (bFound)
							{   // Remove leere Belege
								if(innerKVP.Value.Count == 0)
								{
									// A key is removed from a dictionary that is being enumerated,
									// but only breaks follow, so neither loop moves on after the
									// change.
									outerKVP.Value.Remove(innerKVP.Key);

									// Remove leere Kompoente
									if(outerKVP.Value.Count == 0)
										OPList.Remove(outerKVP.Key);
								}
								break;
							}
						}
						if (bFound)
							break;
					}
                }
            }

			// OP_DEBITOR and OP_KREDITOR are not expected here: OnKeyDown skips Delete there, and
			// OnMouseDown hides the delete item.
			switch (m_myLocation)
			{
			    case OPListLocation.OP_DEBITOR:
				    UtilCol.Assert(false, "m_myLocation == OP_DEBITOR");
				    break;
                case OPListLocation.OP_MAHN:
				    AppContext.Context.OPMahnSelection = this.OPList;
				    break;
                case OPListLocation.OP_LASTSCHRIFT:
				    AppContext.Context.OPLastschriftSelection = this.OPList;
				    break;
			    case OPListLocation.OP_KREDITOR:
				    UtilCol.Assert(false, "m_myLocation == OP_KREDITOR");
				    break;
			    case OPListLocation.OP_PAY:
				    AppContext.Context.OPPaySelection = this.OPList;
				    break;
			}   
		}
		#endregion

		#region OnKeyDown
		/// <summary>
		/// Delete works only in the selection views. Escape clears the selection and the current
		/// Buchung or report. F5 toggles the paid state in the Debitor and Kreditor lists.
		/// </summary>
		protected virtual void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete && m_myLocation != OPListLocation.OP_DEBITOR && m_myLocation != OPListLocation.OP_KREDITOR)
				DeleteSelected();
            if (e.KeyCode == Keys.Escape && listBox.SelectionMode != SelectionMode.None)
            {
                if (AppContext.Context.CurrentBuchung != null || AppContext.Context.CurrentReport != null)
                {
                    listBox.SelectedIndex = -1;
                    SelectionChange();
                }
                if (AppContext.Context.CurrentBuchung != null)
                    AppContext.Context.SetCurrentBuchung(null,true);
                if (AppContext.Context.CurrentReport != null)
                    AppContext.Context.CurrentReport = null;
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 runs mark-as-paid as the menu entry would for the selection: a selection
                // with an unpaid OP is marked paid, an all-paid one unmarked.
                if(m_myLocation == OPListLocation.OP_DEBITOR || m_myLocation == OPListLocation.OP_KREDITOR)
                {
                    bool bUnbezahlt = false;
                    foreach (int i in listBox.SelectedIndices)
                        if (listBox.Items[i] is OP && !((OP)listBox.Items[i]).m_bIsPayed)
                            bUnbezahlt = true;
                    // Calling the handler directly skips the CheckOnClick toggle, so Checked is
                    // set here to the wanted final state.
                    menuItemMarkAsPayed.Checked = bUnbezahlt;
                    OnMenuItemMarkAsPayed(this, System.EventArgs.Empty);
                }
            }
        }
        #endregion

        #region OnMenuItemDelete
        protected void OnMenuItemDelete(object sender, System.EventArgs e)
		{
			DeleteSelected();
		}
		#endregion

		#region OnEditOP
		protected void OnEditOPAmount(object sender, System.EventArgs e)
		{
			// The menu item is available only when the clicked row is an OP, so the cast holds
			// while the list is unchanged.
			OP hOP = (OP) listBox.Items[m_iContextMenuCallerIndex];
			EditOPAmount(hOP);
		}

		protected void OnEditOP(object sender, System.EventArgs e)
		{
			OP hOP = (OP) listBox.Items[m_iContextMenuCallerIndex];
			EditOP(hOP);
		}

		protected void OnShowBeleg(object sender, System.EventArgs e)
		{
			DisplayBeleg(m_iContextMenuCallerIndex,false);
		}   
		#endregion
		
		#region OnMouseDoubleClick
		/// <summary>
		/// A double-click on an OP opens the amount dialog when amount edits are allowed, otherwise
		/// the full editor. On an account header it opens the Debitor or Kreditor dialog by the
		/// object's type, then reloads the account object and repaints a row. Other rows are
		/// ignored.
		/// </summary>
		protected virtual void OnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            int iIndex = listBox.IndexFromPoint(e.X, e.Y);

            if (iIndex == -1 || iIndex == 65535)
				return;

			OP			   hOP				= null;
			PersonenKonto  hPersonenKonto	= null;

			if(listBox.Items[iIndex] is OP)
				hOP = (OP) listBox.Items[iIndex];
			if(listBox.Items[iIndex] is PersonenKonto)
				hPersonenKonto = (PersonenKonto) listBox.Items[iIndex];

			if(hOP != null)
			{
				if(this.m_bAllowAmountEdit)
					EditOPAmount(hOP);
				else
					EditOP(hOP);
			}
			else if(hPersonenKonto != null)
			{
                if (hPersonenKonto is Debitor)
                {
                    EditDebitorDialog hDlg = new EditDebitorDialog(hPersonenKonto.ID);
                    hDlg.ShowDialog();
                }
                else
                {
                    EditKreditorDialog hDlg = new EditKreditorDialog(hPersonenKonto.ID);
                    hDlg.ShowDialog();
                }
                hPersonenKonto.ReloadPersKonto();
                listBox.RefreshItemIndex(m_iContextMenuCallerIndex);
            }
		}
        #endregion

        #region OnClickUnselect
        protected void OnClickUnselect(object sender, System.EventArgs e)
		{
            listBox.SelectedIndices.Clear();
			SelectionChange();
		}
        #endregion

        #region EditOP
        /// <summary>
        /// Editing goes through IsEditingOPAllowed and EditOPDialog, which changes hOP itself. The
        /// old Beleg number is saved first to tell whether the OP changed Beleg.
        /// </summary>
        protected void EditOP(OP hOP)
        {
            if (!AppContext.Context.IsEditingOPAllowed(hOP))
                return;

            String strOldNumber = hOP.m_strBelegNumber;

            EditOPDialog hEditDialog = new EditOPDialog(hOP);
            if (hEditDialog.ShowDialog() == DialogResult.OK)
            {
                //  gleicher Beleg (gleiche Belegnummer)
                if (strOldNumber == hOP.m_strBelegNumber)
                {
                    // Same Beleg: the sums are updated in place. RecalcAfterChangeOfOP clears the
                    // selection, so the OP is selected again afterwards.
                    this.RecalcAfterChangeOfOP(hOP);
                    listBox.SelectedIndices.Add(listBox.Items.IndexOf(hOP));
                    listBox.Refresh();
                }
                //  neuer Beleg
                else
                {
                    //  entferne altes OP
                    int iIndex = listBox.Items.IndexOf(hOP);
                    // New Beleg: the row moves to the Beleg with the new number inside the same
                    // account.
                    listBox.Items.RemoveAt(iIndex);
                    //  Remove eventuell leere Belegsumme
                    if ((listBox.Items[iIndex - 1] is SummeBeleg || listBox.Items[iIndex - 1] is PersonenKonto) && listBox.Items[iIndex] is SummeBeleg)
                    {
                        listBox.Items.RemoveAt(iIndex);                                                 //  summe
                    }
                    //  Summe des alten Belegs anpassen
                    else
                    {
                        // Otherwise the Beleg still has OPs. The walk down reaches its SummeBeleg,
                        // whose sum loses this OP's amount.
                        while (listBox.Items[iIndex] is OP)
                            iIndex++;
                        ((SummeBeleg)listBox.Items[iIndex]).m_decSumme -= GetOPBetrag(hOP);
                    }

                    //  Beleg im Konto suchen
                    iIndex--;
                    // Walks up to the account header, then scans the account's SummeBeleg rows
                    // down to its SummeKonto. iTempIndex ends on the last SummeBeleg whose number
                    // sorts before the new number, or on the header.
                    while (!(listBox.Items[iIndex] is PersonenKonto))
                        iIndex--;
                    int iTempIndex = iIndex;
                    bool bFound = false;
                    iIndex++;
                    while (!bFound && !(listBox.Items[iIndex] is SummeKonto))
                    {
                        if (listBox.Items[iIndex] is SummeBeleg)
                        {
                            //  Beleg existiert schon, gehe zum Index des Belegs
                            string str = ((SummeBeleg)listBox.Items[iIndex]).m_strBeleg;
                            if (str == hOP.m_strBelegNumber)
                                bFound = true;
                            //  passende Position für alle neuen Belege die mit a oder b beginnen
                            else if (str.CompareTo(hOP.m_strBelegNumber) < 0)
                                iTempIndex = iIndex;
                        }
                        iIndex ++;
                    }

                    // On a match, iIndex is one past that SummeBeleg, so the OP goes before the
                    // Beleg's last OP and the sum sits at iIndex after the insert.
                    if (bFound)
                    {
                        //  neues Beleg einnhängen
                        listBox.Items.Insert(iIndex - 2, hOP);
                        //  summe neu setzen
                        ((SummeBeleg)listBox.Items[iIndex]).m_decSumme += GetOPBetrag(hOP);
                    }
                    else
                    {
                        //  neue Position einnhängen
                        listBox.Items.Insert(iTempIndex + 1, hOP);

                        //  neue Summe erstellenj
                        var hSummeBeleg = new SummeBeleg()
                        {
                            m_decSumme = 0
                        };
                        hSummeBeleg.m_decSumme += GetOPBetrag(hOP);
                        hSummeBeleg.m_hKonto = hOP.m_hPersKonto;
                        hSummeBeleg.m_strBeleg = hOP.m_strBelegNumber;

                        listBox.Items.Insert(iTempIndex + 2, hSummeBeleg);
                    }

                    listBox.ClearSelected();
                    listBox.SelectedIndices.Add(listBox.Items.IndexOf(hOP));
                    listBox.Refresh();
                }
            }
        }
        #endregion

        #region EditOPAmount
        /// <summary>
        /// Opens the amount dialog for hOP. On OK the sums are updated and the OP is selected
        /// again.
        /// </summary>
        protected void EditOPAmount(OP hOP)
        {
            EditOPAmountDialog hDlg = new EditOPAmountDialog(hOP);

            if (hDlg.ShowDialog() == DialogResult.OK)
            {
                RecalcAfterChangeOfOP(hOP);
                listBox.SelectedIndices.Add(listBox.Items.IndexOf(hOP));
            }
        }
        #endregion

        #region RecalcPersKontoAfterChangeOfOPs
        /// <summary>
        /// Rebuilds the SummeBeleg and SummeKonto sums of one account by walking its rows, then
        /// recomputes the grand totals from the whole list. An account not in the list skips the
        /// first part. The walk relies on every row between the header and the first SummeKonto
        /// being an OP or a SummeBeleg.
        /// </summary>
        protected void RecalcPersKontoAfterChangeOfOPs(PersonenKonto hPers)
        {   
            if (listBox.Items.Count == 0)
                return;

            int i = listBox.Items.IndexOf(hPers);

            decimal decKontoSum = 0;

            if (i != -1)
            {
                //  überspringe summePersKonto
                i++;
                //  in jedem Beleg
                while (!(listBox.Items[i] is SummeKonto))
                {
                    decimal decBelegSum = 0;

                    int iOPCount = 0;
                    //  für alle OPs
                    while (!(listBox.Items[i] is SummeBeleg))
                    {
                        //  ermittele Betrag deser OPs
                        decBelegSum += GetOPBetrag((OP)listBox.Items[i]);

                        i++;
                        iOPCount++;
                    }

                    SummeBeleg hSummeBeleg = (SummeBeleg)listBox.Items[i];
                    hSummeBeleg.m_decSumme = decBelegSum;

                    // Änderung der Anzahl OPs; beim Wechsel von bzw. zu einem OP wird die Summenzeile neu eingefügt, damit ihre Höhe neu berechnet wird
                    if (hSummeBeleg.m_iOPCount != iOPCount)
                    {
                        // Example: a Beleg going from 1 to 2 OPs changes its row height from 2 to
                        // 22 pixels, which only happens when the row is measured again on insert.
                        if (hSummeBeleg.m_iOPCount == 1 || iOPCount == 1)
                        {
                            hSummeBeleg.m_iOPCount = iOPCount;
                            listBox.Items.RemoveAt(i);
                            listBox.Items.Insert(i, hSummeBeleg);
                        }
                        else
                            hSummeBeleg.m_iOPCount = iOPCount;
                    }

                    decKontoSum += decBelegSum;
                    i++;
                }

                ((SummeKonto)listBox.Items[i]).m_decSumme = decKontoSum;
            }

            decKontoSum = 0;

            int iAllOP = 0;
            // Without FibuIsCH() the grand total is the sum of all SummeKonto rows plus the UStVA
            // amounts, and the count covers OP and UStVA rows.
            for (int iIndex = 0; iIndex < listBox.Items.Count; iIndex++)
            {
                if (listBox.Items[iIndex] is OP)
                {
                    iAllOP++;
                }
                else if (listBox.Items[iIndex] is SummeKonto)
                {
                    decKontoSum += ((SummeKonto)listBox.Items[iIndex]).m_decSumme;
                }
                else if (listBox.Items[iIndex] is UStVA)
                {
                    decKontoSum += ((UStVA)listBox.Items[iIndex]).ZahlBetrag.Value;
                    iAllOP++;
                }
            }

            //  Summe All OP
            if (AppContext.Context.FibuIsCH())
            {
                // With the Swiss ledger each grand total sums only the rows of its own currency;
                // UStVA rows count towards CHF.
                foreach (object hItem in listBox.Items)
                {
                    if (!(hItem is SummeAll))
                        continue;
                    SummeAll hSummeAll = (SummeAll)hItem;
                    decimal decWaehrungSum = 0;
                    int iWaehrungOP = 0;
                    foreach (object hRow in listBox.Items)
                    {
                        if (hRow is OP)
                        {
                            string str = string.IsNullOrWhiteSpace(((OP)hRow).m_strWaehrung) ? "CHF" : ((OP)hRow).m_strWaehrung;
                            // Uses the same blank-as-CHF rule as InitializeList, so each OP lands
                            // in the same currency total there and here.
                            if (str == hSummeAll.m_strWährung)
                            {
                                decWaehrungSum += GetOPBetrag((OP)hRow);
                                iWaehrungOP++;
                            }
                        }
                        else if (hRow is UStVA && hSummeAll.m_strWährung == "CHF")
                        {
                            decWaehrungSum += ((UStVA)hRow).ZahlBetrag.Value;
                            iWaehrungOP++;
                        }
                    }
                    hSummeAll.m_decSumme = decWaehrungSum;
                    hSummeAll.m_iOPCount = iWaehrungOP;
                }
            }
            else if (listBox.Items[listBox.Items.Count - 1] is SummeAll)
            {
                ((SummeAll)listBox.Items[listBox.Items.Count - 1]).m_decSumme = decKontoSum;
                ((SummeAll)listBox.Items[listBox.Items.Count - 1]).m_iOPCount = iAllOP;
            }

            listBox.Refresh();
        }
        #endregion
        
		#region GetOPBetrag
		/// <summary>
		/// Returns the signed amount of an OP for the current side. On the Debitor side Soll is
		/// positive and Haben negative; on the Kreditor side Haben is positive and Soll negative.
		/// Example: a Debitor invoice with ZahlBetragSoll 100 gives 100, and a payment with
		/// ZahlBetragHaben 30 gives -30. When ZahlBetragHaben is null, ZahlBetragSoll must have a
		/// value, or .Value throws InvalidOperationException.
		/// </summary>
		protected decimal GetOPBetrag(OP hOP)
		{
            if (m_bShowDebitorNotKreditor) 
            {
			    if(hOP.ZahlBetragHaben != null)
				    return Decimal.Negate(hOP.ZahlBetragHaben.Value);
                return hOP.ZahlBetragSoll.Value;
            }
            else
            {
			    if(hOP.ZahlBetragHaben != null)
				    return hOP.ZahlBetragHaben.Value;
                return Decimal.Negate(hOP.ZahlBetragSoll.Value);
            }
		}
		#endregion

		#region RecalcAfterChangeOfOP
		/// <summary>
		/// Recomputes the Beleg sum of hOP from its sibling OP rows and moves the difference into
		/// the SummeKonto below and the matching SummeAll. Example: a Beleg sum of 150 whose OPs
		/// now add up to 120 gives a difference of 30, so a SummeKonto of 500 becomes 470. The row
		/// is then reinserted to remeasure its height, the selection is cleared, and the selection
		/// dictionary is written back.
		/// </summary>
		protected void RecalcAfterChangeOfOP(OP hOP)
		{
            int iIndex = listBox.Items.IndexOf(hOP);
            decimal currDecSum = 0;

            //  oben alle eigenschaften addieren
            while (listBox.Items[iIndex] is OP)
            {
                // The first walk starts on hOP itself and goes up, and the second starts one row
                // below it, so every OP of the Beleg is added once.
                currDecSum += GetOPBetrag((OP)listBox.Items[iIndex]);
                iIndex--;
            }

            iIndex = listBox.Items.IndexOf(hOP) + 1;

            //  unten bis summenzeile auchj addieren
            while (listBox.Items[iIndex] is OP)
            {
                currDecSum += GetOPBetrag((OP)listBox.Items[iIndex]);
                iIndex++;
            }

            // Difference between the old and the new Beleg sum, subtracted from the account and
            // grand totals.
            decimal decDiffSumme = ((SummeBeleg)listBox.Items[iIndex]).m_decSumme - currDecSum;
            ((SummeBeleg)listBox.Items[iIndex]).m_decSumme = currDecSum;

            //  Summe Konto anpassen
            iIndex++;
            // The first SummeKonto below the Beleg is its account total; in the FibuIsCH() layout
            // it is the one of that currency section.
            while (!(listBox.Items[iIndex] is SummeKonto))
                iIndex++;
            ((SummeKonto)listBox.Items[iIndex]).m_decSumme -= decDiffSumme;

            //  Summe alle anpassen
            int iAllIndex = listBox.Items.Count - 1;
            // In the Swiss layout the grand total of the document's currency is used.
            if (AppContext.Context.FibuIsCH())
                while (!(listBox.Items[iAllIndex] is SummeAll) || ((SummeAll)listBox.Items[iAllIndex]).m_strWährung != (string.IsNullOrWhiteSpace(hOP.m_strWaehrung) ? "CHF" : hOP.m_strWaehrung))
                    iAllIndex--;
            ((SummeAll)listBox.Items[iAllIndex]).m_decSumme -= decDiffSumme;

            //szuchende Pos
            iIndex = listBox.Items.IndexOf(hOP);
            //alt entfernen
            listBox.Items.RemoveAt(iIndex);
            //neu an relevante stelle emfügen   
            listBox.Items.Insert(iIndex, hOP);

            // Because the selection is cleared here, a caller that iterates SelectedIndices must
            // copy them first, as OnMenuItemMarkAsPayed does.
            listBox.ClearSelected();
            listBox.Refresh();


            // The Debitor, Kreditor and archive lists have no AppContext selection to update.
            switch (m_myLocation)
            {
                case OPListLocation.OP_MAHN:
                    AppContext.Context.OPMahnSelection = this.OPList;
                    break;
                case OPListLocation.OP_LASTSCHRIFT:
                    AppContext.Context.OPLastschriftSelection = this.OPList;
                    break;
                case OPListLocation.OP_PAY:
                    AppContext.Context.OPPaySelection = this.OPList;
                    break;
            }
        }
        #endregion

        #region OnMenuItemSinglePay
        /// <summary>
        /// Collects the selected OPs, grouped by account and Beleg, and the selected UStVA rows, or
        /// only the clicked row when nothing is selected, and raises OnExecuteOP with them. The
        /// date is an OP's m_dtExecutionDay, or the current time for a UStVA, and with several rows
        /// the last one wins. Example: an OP followed by a UStVA gives DateTime.Now.
        /// </summary>
        protected void OnMenuItemSinglePay(object sender, System.EventArgs e)
		{
            ExecuteOPEventArg hExecuteOPEventArg;
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hOPDict = null;
            LinkedList<UStVA> hStVAList = null;
            DateTime? dtDate = null;

            if(listBox.SelectedIndices.Count > 0)
			{
				foreach(object hObject in listBox.SelectedItems)
				{
					if(hObject is OP)
					{
                        OP hOP = hObject as OP;

                        if (hOPDict == null)
                            hOPDict = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

                        if (hOPDict.ContainsKey(hOP.m_hPersKonto))
                        {
                            if (hOPDict[hOP.m_hPersKonto].ContainsKey(hOP.m_strBelegNumber))
                            {
                                hOPDict[hOP.m_hPersKonto][hOP.m_strBelegNumber].AddLast(hOP);
                            }
                            else
                            {
                                LinkedList<OP> hOPLinkedList = new LinkedList<OP>();
                                hOPLinkedList.AddLast(hOP);
                                hOPDict[hOP.m_hPersKonto].Add(hOP.m_strBelegNumber, hOPLinkedList);
                            }
                        }
                        else
                        {
                            LinkedList<OP> hOPLinkedList = new LinkedList<OP>();
                            SortedDictionary<string, LinkedList<OP>> hSortedDictionary = new SortedDictionary<string, LinkedList<OP>>();
                            hOPLinkedList.AddLast(hOP);
                            hSortedDictionary.Add(hOP.m_strBelegNumber, hOPLinkedList);
                            hOPDict.Add(hOP.m_hPersKonto, hSortedDictionary);
                        }

                        // m_dtExecutionDay must have a value, or .Value throws.
                        dtDate = hOP.m_dtExecutionDay.Value;
					}
					else if(hObject is UStVA)
                    {
                        if (hStVAList == null)
                            hStVAList = new LinkedList<UStVA>();

                        hStVAList.AddLast((UStVA)hObject);

                        dtDate = DateTime.Now;
                    }
				}
			}
            else
            {
                //  nur der Eintrag unter dem Kontextmenü
                OP hOP = null;
                if (listBox.Items[m_iContextMenuCallerIndex] is OP)
                    hOP = (OP)listBox.Items[m_iContextMenuCallerIndex];

                if (hOP != null)
                {
                    hOPDict = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
                    SortedDictionary<string, LinkedList<OP>> hSortedDictionary = new SortedDictionary<string, LinkedList<OP>>();
                    LinkedList<OP> hOPLinkedList = new LinkedList<OP>();
                    hOPLinkedList.AddLast(hOP);
                    hSortedDictionary.Add(hOP.m_strBelegNumber, hOPLinkedList);
                    hOPDict.Add(hOP.m_hPersKonto, hSortedDictionary);
                    dtDate = hOP.m_dtExecutionDay.Value;
                }
                else
                {
                    UStVA hUStVA = null;
                    if (listBox.Items[m_iContextMenuCallerIndex] is UStVA)
                        hUStVA = (UStVA)listBox.Items[m_iContextMenuCallerIndex];

                    if (hUStVA != null)
                    {
                        hStVAList = new LinkedList<UStVA>();
                        hStVAList.AddLast(hUStVA);
                        dtDate = DateTime.Now;
                    }
                }
            }

            // Both collections stay null when the clicked row is neither an OP nor a UStVA.
            hExecuteOPEventArg = new ExecuteOPEventArg(hOPDict, hStVAList, dtDate);
            OnExecuteOP(this, hExecuteOPEventArg);
		}
        #endregion

        #region OnMeasureItem
        /// <summary>
        /// Sets row heights for OwnerDrawVariable: 44 pixels for an OP with a Skonto or
        /// part-payment line, 2 for a SummeBeleg with fewer than two OPs, 22 for every other row.
        /// The list box measures a row when it is inserted, which is why other methods remove and
        /// reinsert rows whose height must change.
        /// </summary>
        protected void OnMeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            OP hOP = null;
            SummeBeleg hSummeBeleg = null;

            if (listBox.Items[e.Index] is OP)
                hOP = (OP)listBox.Items[e.Index];
            if (listBox.Items[e.Index] is SummeBeleg)
                hSummeBeleg = (SummeBeleg)listBox.Items[e.Index];

            if (hOP != null)
            {
                if (hOP.SkontoBetrag != null || hOP.m_decPartPayment != decimal.Zero)
                {
                    e.ItemHeight = 44;
                    return ;
                }
            }
            else if(hSummeBeleg != null && hSummeBeleg.m_iOPCount < 2)
            {
                    e.ItemHeight = 2;
                    return ;
            }

            e.ItemHeight = 22;
        }
        #endregion

        #region OnMouseMove
        /// <summary>
        /// Updates the floating sum label, shows a tooltip for a long Beleg number or an OP memo,
        /// and puts the account name of the hovered row into the status text.
        /// </summary>
        protected void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            position = new Point(e.X, e.Y);

            // The label sits on the form, so listBox.Top is added to convert the list box y
            // coordinate into form coordinates.
            labelMouse.Left = e.X + 32;
            labelMouse.Top = e.Y + listBox.Top;

            int iPos = listBox.IndexFromPoint(e.X, e.Y);

            if (iPos == -1 || iPos == 65535)
                iPos = -1;

            if (iPos != -1)
            {
                string str = string.Empty;

                if (listBox.Items[iPos] is OP)
                {
                    // Wenn der Mauszeiger im Beleg ist
                    if (e.Location.X >= labelBeleg.Location.X && e.Location.X <= (labelBeleg.Location.X + labelBeleg.Width))
                    {
                        // A tooltip is set only while the current one is empty. Moving from one
                        // tooltip area to another first clears it, and the next move sets the new
                        // text.
                        if (((OP)listBox.Items[iPos]).m_strBelegNumber.Length > 12 && string.IsNullOrEmpty(toolTip.GetToolTip(listBox)))
                            str = "BelegNr.: " + ((OP)listBox.Items[iPos]).m_strBelegNumber;
                        else
                            str = string.Empty;
                    }
                    else if (e.Location.X >= labelText.Location.X && e.Location.X <= (labelText.Location.X + labelText.Width))
                    {
                        if (!string.IsNullOrWhiteSpace(((OP)listBox.Items[iPos]).m_strOPMemo) && string.IsNullOrEmpty(toolTip.GetToolTip(listBox)))
                            str = "Notiz:\n" + ((OP)listBox.Items[iPos]).m_strOPMemo;
                        else
                            str = string.Empty;
                    }
                    else
                        str = string.Empty;

                }
                else
                    str = string.Empty;

                if (this.toolTip.GetToolTip(listBox) != str)
                    this.toolTip.SetToolTip(this.listBox, str);
            }
            // On the same row as before, the status text stays.
            if (iDisplayingStatusInfo == iPos)
                return;

			// The previous text is popped before a new one is pushed, which keeps pushes and pops
			// paired.
			if(iDisplayingStatusInfo != -1)
				PopStatusText();

			iDisplayingStatusInfo = iPos;

			if(iDisplayingStatusInfo != -1)
			{
				// These rows have no account name. Resetting to -1 stops the next move from
				// popping a text that was never pushed.
				if(listBox.Items[iPos] is UStVA || listBox.Items[iPos] is Finanzamt || listBox.Items[iPos] is SummeAll || listBox.Items[iPos] is SummeUStVA)
				{
					iDisplayingStatusInfo = -1;
					return;
				}

                String strText = null;
				if(listBox.Items[iPos] is OP)
				  strText = ((OP) listBox.Items[iDisplayingStatusInfo]).m_hPersKonto.DisplayName;
				else if(listBox.Items[iPos] is SummeBeleg)
				  strText = ((SummeBeleg) listBox.Items[iDisplayingStatusInfo]).m_hKonto.DisplayName;
                else if(listBox.Items[iPos] is PersonenKonto)
                    strText = ((PersonenKonto) listBox.Items[iDisplayingStatusInfo]).DisplayName;
                else if(listBox.Items[iPos] is SummeKonto)
                    strText = ((SummeKonto) listBox.Items[iDisplayingStatusInfo]).m_hKonto.DisplayName;

                PushStatusText(strText);
			}
		}
        #endregion

        #region OnMouseLeave
        /// <summary>
        /// Hides the sum label and pops any pushed status text when the cursor leaves the list.
        /// </summary>
        protected void OnMouseLeave(object sender, System.EventArgs e)
        {
            this.labelMouse.Visible = false;

            if (this.iDisplayingStatusInfo != -1)
                this.PopStatusText();
            this.iDisplayingStatusInfo = -1;
        }
        #endregion

        #region OnMouseEnter
        /// <summary>
        /// The sum label reappears on entry when more than one row is selected.
        /// </summary>
        protected void OnMouseEnter(object sender, System.EventArgs e)
        {
            if (listBox.SelectedIndices.Count > 1)
                this.labelMouse.Visible = true;
        }
        #endregion

        #region OnEditKonto
        /// <summary>
        /// Edits the account under the last right-click in the dialog for its type, then reloads
        /// the account object and repaints its row.
        /// </summary>
        protected void OnEditKonto(object sender, System.EventArgs e)
		{
			if (m_iContextMenuCallerIndex < 0)
				return;
			if ( !(listBox.Items[m_iContextMenuCallerIndex] is PersonenKonto))
				return;

            PersonenKonto hPers = (PersonenKonto)listBox.Items[m_iContextMenuCallerIndex];
            if (hPers is Debitor)
            {
                EditDebitorDialog hDlg = new EditDebitorDialog(hPers.ID);
                hDlg.ShowDialog();
            }
            else
            {
                EditKreditorDialog hDlg = new EditKreditorDialog(hPers.ID);
                hDlg.ShowDialog();
            }
            hPers.ReloadPersKonto();
            listBox.RefreshItemIndex(m_iContextMenuCallerIndex);
        }
        #endregion

        #region CopyToSelection
        /// <summary>
        /// Adds hOP to a selection dictionary unless it is already there. Accounts are matched by
        /// ID and Belege by number, so a different PersonenKonto instance with the same ID joins
        /// the existing entry. An OP equal by Equals is skipped.
        /// </summary>
        protected void AddOPToSelectionDict(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hDictOP, OP hOP)
        {
            if (hDictOP == null)
                hDictOP = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> outerKVP in hDictOP)
            {
                if (outerKVP.Key.ID == hOP.m_hPersKonto.ID)
                {
                    foreach (KeyValuePair<string, LinkedList<OP>> innerKVP in outerKVP.Value)
                    {
                        if (innerKVP.Key == hOP.m_strBelegNumber)
                        {
                            foreach (OP otherOP in innerKVP.Value)
                                if (otherOP.Equals(hOP))
                                    return;

                            innerKVP.Value.AddLast(hOP);
                            return;
                        }
                    }
                    LinkedList<OP> hOPLinkedList = new LinkedList<OP>();
                    hOPLinkedList.AddLast(hOP);
                    outerKVP.Value.Add(hOP.m_strBelegNumber, hOPLinkedList);
                    return;
                }
            }

            LinkedList<OP> hOPLL = new LinkedList<OP>();
            hOPLL.AddLast(hOP);
            SortedDictionary<string, LinkedList<OP>> hSortedDictionary = new SortedDictionary<string, LinkedList<OP>>();
            hSortedDictionary.Add(hOP.m_strBelegNumber, hOPLL);
            hDictOP.Add(hOP.m_hPersKonto, hSortedDictionary);
        }

        /// <summary>
        /// Adds the OPs that belong to the row at iOP. A SummeAll adds every OP, a header the OPs
        /// down to its SummeKonto, and a SummeKonto the OPs up to the previous SummeKonto or
        /// SummeUStVA. A SummeBeleg adds the OP rows directly above it, and an OP adds itself. A
        /// negative index adds nothing.
        /// </summary>
        protected void CopyToSelection(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hDictOP, int iOP)
		{
			if(iOP < 0)
				return;

            if (listBox.Items[iOP] is SummeAll)
            {
                for(int i = 0; i < listBox.Items.Count; i ++)
                    if (listBox.Items[i] is OP)
                        AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);
            }

            if (listBox.Items[iOP] is PersonenKonto)
            {
                for (int i = iOP + 1; i < listBox.Items.Count; i++)
                {
                    if (listBox.Items[i] is SummeKonto)
                        break;
                    if (listBox.Items[i] is OP)
                        AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);
                }
            }
            else if (listBox.Items[iOP] is SummeKonto)
            {
                for (int i = iOP - 1; i >= 0 && (!(listBox.Items[i] is SummeKonto) && !(listBox.Items[i] is SummeUStVA)); i--)
				{
                    if (listBox.Items[i] is OP)
                        AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);
				}
			}
            else if (listBox.Items[iOP] is SummeBeleg)
            {
                for (int i = iOP - 1; (listBox.Items[i] is OP); i--)
					AddOPToSelectionDict(hDictOP, (OP) listBox.Items[i]);
			}
            else if (listBox.Items[iOP] is OP)
                AddOPToSelectionDict(hDictOP, (OP)listBox.Items[iOP]);
        }
        #endregion

        #region OnMenuItemCopyToMahn
        /// <summary>
        /// Copies OPs into the stored Mahn selection. If it already has entries, the user chooses:
        /// DialogResult.No returns without change, Yes clears the selection first, and any other
        /// result appends. Selected OP rows are copied; without a selection, CopyToSelection takes
        /// the rows belonging to the clicked row. The dictionary is then assigned back.
        /// </summary>
        protected void OnMenuItemCopyToMahn(object sender, System.EventArgs e)
		{
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hDictOP = AppContext.Context.OPMahnSelection;

            if (hDictOP.Count > 0)
			{
				DialogResult hDlgResult = MessageBoxEx.Show(this,AppContext.Context.ResManager.GetString("IDS_APPEND_OR_REPLACE_SELECTION_QUESTION"),AppContext.Context.ResManager.GetString("IDS_QUESTION"),AppContext.Context.ResManager.GetString("IDS_APPEND"),AppContext.Context.ResManager.GetString("IDS_REPLACE"),AppContext.Context.ResManager.GetString("IDS_CANCEL"),MessageBoxIcon.Question);
				
				if(hDlgResult == DialogResult.No)
					return;
				else if(hDlgResult == DialogResult.Yes)
					hDictOP.Clear();
			}

			if(listBox.SelectedIndices.Count > 0)
			{
                foreach (int i in listBox.SelectedIndices)
                {
                    if (listBox.Items[i] is OP)
                        AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);
                }
            }
			else 
			{   this.CopyToSelection(hDictOP, m_iContextMenuCallerIndex);
			}

			AppContext.Context.OPMahnSelection = hDictOP;
		}
		#endregion

		#region OnMenuItemCopyToLastschrift
		/// <summary>
		/// Same flow as OnMenuItemCopyToMahn, for the Lastschrift selection.
		/// </summary>
		protected void OnMenuItemCopyToLastschrift(object sender, System.EventArgs e)
		{
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hDictOP = AppContext.Context.OPLastschriftSelection;

            if (hDictOP.Count > 0)
			{
				DialogResult hDlgResult = MessageBoxEx.Show(this,AppContext.Context.ResManager.GetString("IDS_APPEND_OR_REPLACE_SELECTION_QUESTION"),AppContext.Context.ResManager.GetString("IDS_QUESTION"),AppContext.Context.ResManager.GetString("IDS_APPEND"),AppContext.Context.ResManager.GetString("IDS_REPLACE"),AppContext.Context.ResManager.GetString("IDS_CANCEL"),MessageBoxIcon.Question);
				
				if(hDlgResult == DialogResult.No)
					return;
				else if(hDlgResult == DialogResult.Yes)
					hDictOP.Clear();
			}

			if(listBox.SelectedIndices.Count > 0)
			{
                foreach (int i in listBox.SelectedIndices)
                {
                    if (listBox.Items[i] is OP)
                        AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);
                }
            }
			else 
			{   this.CopyToSelection(hDictOP,m_iContextMenuCallerIndex);
			}

			AppContext.Context.OPLastschriftSelection = hDictOP;
		}
		#endregion

		#region OnMenuItemCopyToZahlen
		/// <summary>
		/// Same flow for the pay selection, with one extra check on the Debitor side. Every
		/// selected OP's account must pass the IBAN check; otherwise a warning names the first
		/// failing account and nothing is copied. After copying, the Debitor side clears the
		/// selection.
		/// </summary>
		protected void OnMenuItemCopyToZahlen(object sender, System.EventArgs e)
		{
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hDictOP = AppContext.Context.OPPaySelection;

            if(listBox.SelectedIndices.Count > 0 && m_bShowDebitorNotKreditor)
			{
				foreach(int i in listBox.SelectedIndices)
				{   
                    if (listBox.Items[i] is OP)
                    {
                        OP tempOP = listBox.Items[i] as OP;
                        if (!ALVOTRO.IBAN.IsIBAN(tempOP.m_hPersKonto.IBAN))
                        {
                            MessageBoxEx.Show(this, "Keine Zahlungsiformationen (z.B. IBAN) vorhanden bei Debitor:\n(" + tempOP.m_hPersKonto.ID + ")" + tempOP.m_hPersKonto.DisplayName, "Zahlungsinformationen fehlen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
				}
			}

			if(hDictOP.Count > 0)
			{
				DialogResult hDlgResult = MessageBoxEx.Show(this,AppContext.Context.ResManager.GetString("IDS_APPEND_OR_REPLACE_SELECTION_QUESTION"),AppContext.Context.ResManager.GetString("IDS_QUESTION"),AppContext.Context.ResManager.GetString("IDS_APPEND"),AppContext.Context.ResManager.GetString("IDS_REPLACE"),AppContext.Context.ResManager.GetString("IDS_CANCEL"),MessageBoxIcon.Question);
				
				if(hDlgResult == DialogResult.No)
					return;
				else if(hDlgResult == DialogResult.Yes)
					hDictOP.Clear();
			}

			if(listBox.SelectedIndices.Count > 0)
			{
                foreach (int i in listBox.SelectedIndices)
                {
                    if (listBox.Items[i] is OP)
                        AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);
                }
            }
			else 
				this.CopyToSelection(hDictOP, m_iContextMenuCallerIndex);

			AppContext.Context.OPPaySelection = hDictOP;

			if(m_bShowDebitorNotKreditor)
			{
				listBox.SelectedIndex = -1;
				SelectionChange();
			}
		}
		#endregion

		#region OnSplitOP
		/// <summary>
		/// Replaces the clicked OP with one new OP per split from OPSplitDialog. Most fields are
		/// copied from hOP, while amounts, due dates, text, ID, split number, currency amount and
		/// memo come from the split. Each new OP is inserted at the same index, so they end up in
		/// reverse order of listSplits; example: splits A then B give B above A.
		/// RecalcPersKontoAfterChangeOfOPs then rebuilds the sums and OP counts of the account.
		/// </summary>
		protected void OnSplitOP(System.Object sender, System.EventArgs e)
		{
			if(!(listBox.Items[m_iContextMenuCallerIndex] is OP))
				return;

			OP hOP = (OP) listBox.Items[m_iContextMenuCallerIndex];

			if (!AppContext.Context.IsEditingOPAllowed(hOP))
				return;

			OPSplitDialog hDialog = new OPSplitDialog(hOP);
			if(hDialog.ShowDialog() == DialogResult.OK)
			{
				listBox.Items.RemoveAt(m_iContextMenuCallerIndex);

				foreach(OPSplit hOPSplit in hDialog.listSplits)
				{
                    OP hNewOP = new OP
                    {
                        //clone values
                        m_bInPool = hOP.m_bInPool,
                        m_bIsMerged = hOP.m_bIsMerged,
                        m_bIsPayed = hOP.m_bIsPayed,
                        m_bUnberechtigteSkontierung = hOP.m_bUnberechtigteSkontierung,

                        m_decBetragHaben = hOPSplit.m_decBetragHaben,
                        m_decBetragSoll = hOPSplit.m_decBetragSoll,
                        m_decMwSt = hOP.m_decMwSt,
                        m_decPartPayment = hOP.m_decPartPayment,
                        m_decSkonto = hOP.m_decSkonto,
                        m_dtDate = hOP.m_dtDate,
                        m_dtExecutionDay = hOP.m_dtExecutionDay,
                        m_dtFaelligBrutto = hOPSplit.m_dtFaelligBrutto,
                        m_dtFaelligSkonto = hOPSplit.m_dtFaelligSkonto,
                        m_dtMahn1 = hOP.m_dtMahn1,
                        m_dtMahn2 = hOP.m_dtMahn2,
                        m_dtMahn3 = hOP.m_dtMahn3,
                        m_hPersKonto = hOP.m_hPersKonto,
                        m_iGegenKonto = hOP.m_iGegenKonto,
                        m_iKonto = hOP.m_iKonto,
                        m_iSplitNr = hOPSplit.m_iSplitNr,
                        m_status = hOP.m_status,
                        m_strBelegNumber = hOP.m_strBelegNumber,
                        m_strBuchungstext = hOPSplit.m_strBuchungstext,
                        ID = hOPSplit.m_strID,
                        m_strVerwendungszweck = hOP.m_strVerwendungszweck,
                        m_strWaehrung = hOP.m_strWaehrung,
                        m_decWaehrungBetrag = hOPSplit.m_decBetragWaehrung,
                        m_strOPMemo = hOPSplit.m_strOPMemo
                    };
                    listBox.Items.Insert(m_iContextMenuCallerIndex, hNewOP);
					listBox.SelectedIndices.Add(m_iContextMenuCallerIndex);
				}
				this.RecalcPersKontoAfterChangeOfOPs(hOP.m_hPersKonto);
			}
		}
		#endregion

        #region OnSetOPNotiz
        /// <summary>
        /// Opens the memo dialog for the clicked OP and repaints the row on OK. OnMouseMove shows
        /// the memo as a tooltip over the text column.
        /// </summary>
        protected void OnSetOPNotiz(object sender, System.EventArgs e)
        {
            if (!(listBox.Items[m_iContextMenuCallerIndex] is OP))
                return;

            OP hOP = (OP)listBox.Items[m_iContextMenuCallerIndex];

            OPMemoDialog hDlg = new OPMemoDialog(hOP);
            if (hDlg.ShowDialog() == DialogResult.OK)
                listBox.RefreshItemIndex(m_iContextMenuCallerIndex);
        }
        #endregion

        #region OnMenuItemAusziffern
        /// <summary>
        /// Balances the selected OPs of one account. All OPs must share m_iKonto, pass
        /// IsEditingOPAllowed and, if in a pool, come from one pool. A non-zero balance needs a
        /// booking from OPAdjustDialog. The OPs are then marked in the database, the selected rows
        /// removed and the account's sums rebuilt.
        /// </summary>
        protected void OnMenuItemAusziffern(object sender, System.EventArgs e)
		{
			decimal decTotalBetrag = 0;
			int hPersonenKontoID = -1;
			int hPoolID = -1;
			PersonenKonto hPersKonto = null;
            LinkedList<OP> hOPList = new LinkedList<OP>();

			foreach(int i in listBox.SelectedIndices)
			{
                if (listBox.Items[i] is OP)
                {
                    OP hOP = (OP)listBox.Items[i];

                    if (hPersonenKontoID != -1 && hPersonenKontoID != hOP.m_iKonto)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_CANT_DELETE_OPS_FROM_DIFFERENT_PERSONS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }

                    if (!AppContext.Context.IsEditingOPAllowed(hOP))
                        return;

                    if (hOP.m_bInPool)
                    {
                        int iPID = AppContext.Context.DBContext.GetPoolIDofOP(hOP);
                        if (hPoolID != -1 && iPID != hPoolID)
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_CANT_DELETE_OPS_FROM_DIFFERENT_POOLS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                            return;
                        }
                        hPoolID = iPID;
                    }

                    hPersonenKontoID = hOP.m_iKonto;
                    hPersKonto = hOP.m_hPersKonto;

                    // Haben adds and Soll subtracts. Example: an invoice with m_decBetragHaben 100
                    // and a payment with m_decBetragSoll 100 give 0 and need no booking, while
                    // Haben 100 and Soll 90 give 10 and open the dialog.
                    if (hOP.m_decBetragHaben != null)
                        decTotalBetrag += hOP.m_decBetragHaben.Value;
                    else
                        decTotalBetrag -= hOP.m_decBetragSoll.Value;

                    hOPList.AddLast(hOP);
                }
			}

			Buchung hBuchung = null;

			//  Ausgleichsbuchung
			if(decTotalBetrag != 0)
			{
				Pool hSaveP = AppContext.Context.CurrentPool;
                // Without pool OPs a current pool is required, and it must not have a KasseKonto.
                if (hPoolID == -1)
                {
                    if (AppContext.Context.CurrentPool == null)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_POOL_SELECTED"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }
                    if (AppContext.Context.CurrentPool.KasseKonto != null)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_WRONG_KASSE_POOL_SELECTED"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    // For a pool OP that pool becomes current for the dialog; hSaveP holds the
                    // previous one, which is set back once the dialog closes.
                    foreach (Pool hPool in AppContext.Context.Pools)
                    {
                        if (hPool.ID == hPoolID)
                        {
                            AppContext.Context.CurrentPool = hPool;
                            break;
                        }
                    }
                }

                // The dialog gets the latest m_dtDate of the selected OPs, or null when none has a
                // date.
                DateTime? dtDate = null;

                foreach (OP hOP in hOPList)
                {
                     if (hOP.m_dtDate != null && (dtDate == null || hOP.m_dtDate > dtDate))
                        dtDate = hOP.m_dtDate;
                }

                OPAdjustDialog hOPDialog = new OPAdjustDialog(hOPList, decTotalBetrag, dtDate);

                // Both the cancel and the success path restore the pool saved before the switch.
                if (hOPDialog.ShowDialog() == DialogResult.Cancel)
                {
                    AppContext.Context.CurrentPool = hSaveP;
                    return;
                }

                hBuchung = hOPDialog.CreatedBuchung;
                AppContext.Context.CurrentPool = hSaveP;

                if (hBuchung == null)
                    return;
			}
            AppContext.Context.DBContext.MarkAsAusgeziffert(hOPList, hBuchung, hPoolID);
            // The selected rows are removed from the bottom up, so the rows still to remove keep
            // their indices (Mono's list box drops its selection on a removal).
            int[] aiSelected = new int[listBox.SelectedIndices.Count];
            listBox.SelectedIndices.CopyTo(aiSelected, 0);
            Array.Sort(aiSelected);
            for (int iSel = aiSelected.Length - 1; iSel >= 0; iSel--)
                listBox.Items.RemoveAt(aiSelected[iSel]);
            this.RecalcPersKontoAfterChangeOfOPs(hPersKonto);
        }
        #endregion

        #region OnMenuItemZusammen
        /// <summary>
        /// Merges the selected OPs of one account into one new OP. It rejects OPs of different
        /// accounts, OPs from sent or different pools, a mix of pool and non-pool OPs and, with
        /// FibuIsCH(), different currencies. A zero balance is handed to OnMenuItemAusziffern.
        /// Otherwise OPMergeDialog completes hOPMuster, the merge is saved with a per-rate amount
        /// split, and the old OPs are marked and removed. The new OP is then placed into the list.
        /// </summary>
        protected void OnMenuItemZusammen(object sender, System.EventArgs e)
		{
            decimal decTotalBetrag = 0;
            int iPersonenKontoID = -1;
            int iPoolID = -1;
            PersonenKonto hPersKonto = null; 
            bool bMixed = false;

            LinkedList<OP> hOPList = new LinkedList<OP>();

            string strSelectedWaehrung = null;

            int iStammPool = AppContext.Context.CurrentStammdatenPoolID;

			foreach(int iSel in listBox.SelectedIndices)
			{
                if (listBox.Items[iSel] is OP)
                {
                    OP hOP = (OP)listBox.Items[iSel];

                    //  check alle OPs sind vom selben PersonKonto
                    if (iPersonenKontoID != -1 && iPersonenKontoID != hOP.m_iKonto)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_CANT_MERGE_OPS_FROM_DIFFERENT_PERSONS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }

                    //  check poolzuordnung
                    int iPID = AppContext.Context.DBContext.GetPoolIDofOP(hOP);
                    // A non-pool OP must belong to no pool (ID 0) or to the current Stammdaten
                    // pool.
                    if (!hOP.m_bInPool && iPID != 0 && iPID != iStammPool)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_CANT_MERGE_OPS_FROM_SEND_POOLS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }

                    //  richtiger Poolsender
                    if (hOP.m_bInPool)
                    {
                        foreach (Pool hPool in AppContext.Context.Pools)
                        {
                            if (hPool.ID == iPID)
                            {
                                if (hPool.GesendetUm == null)
                                    break;

                                MessageBoxEx.Show(this, Global.RES("IDS_CANT_MERGE_OPS_FROM_SEND_POOLS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                return;
                            }
                        }

                        if(iPoolID != -1 && iPoolID != iPID)
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_CANT_MERGE_OPS_FROM_DIFFERENT_POOLS"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                            return;
                        }

                        iPoolID = iPID;
                    }
                    else
                    {
                        bMixed = true;
                    }

                    //  check mixed pool and fibu
                    if (bMixed && iPoolID != -1)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_CANT_MERGE_OPS_FROM_POOL_AND_FIBU"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        return;
                    }

                    if (!AppContext.Context.IsEditingOPAllowed(hOP))
                        return;

                    if (AppContext.Context.FibuIsCH())
                    {
                        if(strSelectedWaehrung != null)
                        {
                            if(strSelectedWaehrung != (hOP.m_strWaehrung ?? "CHF"))
                            {
                                MessageBoxEx.Show(this, "Es können nur Offene Posten mit gleicher Währung zusammengefügt werdern", Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        strSelectedWaehrung = hOP.m_strWaehrung ?? "CHF";
                    }

                    iPersonenKontoID = hOP.m_iKonto;
                    hPersKonto = hOP.m_hPersKonto;

                    if (hOP.m_decBetragHaben != null)
                        decTotalBetrag += hOP.m_decBetragHaben.Value;
                    else
                        decTotalBetrag -= hOP.m_decBetragSoll.Value;
                    hOPList.AddLast(hOP);
                }
			}

            //  Ausgleichsbuchung für verschiedene Mwst Sätze
			if(decTotalBetrag == 0)
			{
				OnMenuItemAusziffern(this, System.EventArgs.Empty);
                return;
            }

            //  Muster OP ohne Mwst
            OP hOPMuster = new OP()
            {
                m_iKonto = hPersKonto.ID,
                m_hPersKonto = hPersKonto
            };

			OPMergeDialog hOPMerge = new OPMergeDialog(hOPList, hOPMuster);
			if(hOPMerge.ShowDialog() != DialogResult.OK)
				return;

            // Groups amounts by m_decMwSt using GetOPBetrag. An OP whose m_decMwSt is -1
            // contributes the per-rate amounts from GetOPZusammenSplit. Example: OPs at rates 19
            // and 7 give two entries, which are passed on; if every OP has the same rate the
            // dictionary is replaced by null.
            Dictionary<decimal, decimal> hMwStsatzDict = new Dictionary<decimal, decimal>();

            //  speicher dict für neuen op dem op 
            foreach (OP hOP in hOPList)
            {
                if (hOP.m_decMwSt == new decimal(-1))
                {
                    Dictionary<decimal, decimal> tempDict = AppContext.Context.DBContext.GetOPZusammenSplit(hOP);
                    foreach (var item in tempDict)
                    {
                        if (hMwStsatzDict.ContainsKey(item.Key))
                            hMwStsatzDict[item.Key] += item.Value;
                        else
                            hMwStsatzDict.Add(item.Key, item.Value);
                    }

                }
                else if (hMwStsatzDict.ContainsKey(hOP.m_decMwSt))
                    hMwStsatzDict[hOP.m_decMwSt] += GetOPBetrag(hOP);
                else
                    hMwStsatzDict.Add(hOP.m_decMwSt, GetOPBetrag(hOP));
            }

            if (hMwStsatzDict.Count < 2)
                hMwStsatzDict = null;

            //new op save in DB
            AppContext.Context.DBContext.SaveOPMerge(hOPMuster, hOPList, hMwStsatzDict);

            foreach (OP hOP in hOPList)
            {
                AppContext.Context.DBContext.MarkAsAusgeziffert(hOP);
            }

            // The selected rows are removed from the bottom up, so the rows still to remove keep
            // their indices (Mono's list box drops its selection on a removal).
            int[] aiSelected = new int[listBox.SelectedIndices.Count];
            listBox.SelectedIndices.CopyTo(aiSelected, 0);
            Array.Sort(aiSelected);
            for (int iSel = aiSelected.Length - 1; iSel >= 0; iSel--)
                listBox.Items.RemoveAt(aiSelected[iSel]);

            //knoten position einfügen
            int i = listBox.Items.IndexOf(hPersKonto);

            // -1 means the header was among the removed rows. A new block of header, OP,
            // SummeBeleg and SummeKonto is then inserted and selected, before the first header
            // with a larger ID or else before the trailing SummeAll rows.
            if (i == -1)
            {
                i = 0;
                for (; i < listBox.Items.Count; i++)
                {
                    if (listBox.Items[i] is PersonenKonto && ((PersonenKonto)listBox.Items[i]).ID > hPersKonto.ID)
                        break;
                }

                if (i == listBox.Items.Count)
                {
                    while (i > 0 && listBox.Items[i - 1] is SummeAll)
                        i--;
                }

                listBox.Items.Insert(i, hPersKonto);
                listBox.SelectedIndices.Add(i);

                listBox.Items.Insert(++i, hOPMuster);
                listBox.SelectedIndices.Add(i);

                SummeBeleg hSummeBeleg = new SummeBeleg()
                {
                    m_decSumme = GetOPBetrag(hOPMuster),
                    m_hKonto = hPersKonto,
                    m_iOPCount = 1,
                    m_strBeleg = hOPMuster.m_strBelegNumber
                };

                listBox.Items.Insert(++i, hSummeBeleg);
                listBox.SelectedIndices.Add(i);

                SummeKonto hSummeKonto = new SummeKonto()
                {
                    m_decSumme = GetOPBetrag(hOPMuster),
                    m_hKonto = hPersKonto
                };
                listBox.Items.Insert(++i, hSummeKonto);
                listBox.SelectedIndices.Add(i);
            }
            else
            {
                //search for beleg
                for (; i < listBox.Items.Count; i++)
                {
                    SummeBeleg tmpSummeBeleg = null;

                    if (listBox.Items[i] is SummeBeleg)
                        tmpSummeBeleg = (SummeBeleg)listBox.Items[i];

                    // In an existing account the scan looks for a SummeBeleg with the new Beleg
                    // number. The OP joins that Beleg, and the recalculation at the end corrects
                    // its sum.
                    if (tmpSummeBeleg != null && tmpSummeBeleg.m_strBeleg == hOPMuster.m_strBelegNumber)
                    {   
                        // im bestehenden Beleg auf position des op.datum einfügen
                        while (listBox.Items[--i] is OP)
                        {
                            if (((OP)listBox.Items[i]).m_dtDate.Value.CompareTo(hOPMuster.m_dtDate) < 0)
                                break;
                        }

                        i++;

                        listBox.Items.Insert(i, hOPMuster);
                        listBox.SelectedIndices.Add(i);

                        break;
                    }
                    else if ((tmpSummeBeleg != null && tmpSummeBeleg.m_strBeleg.CompareTo(hOPMuster.m_strBelegNumber) > 0) || listBox.Items[i] is SummeKonto)
                    {
                        // A Beleg sorting after the new number, or the SummeKonto, marks where a
                        // new Beleg with its own SummeBeleg goes.
                        SummeBeleg hSummeBeleg = new SummeBeleg()
                        {
                            m_decSumme = GetOPBetrag(hOPMuster),
                            m_hKonto = hPersKonto,
                            m_iOPCount = 1,
                            m_strBeleg = hOPMuster.m_strBelegNumber
                        };

                        // Before a later Beleg, the insert point moves up to the start of that
                        // Beleg's OP rows.
                        if (!(listBox.Items[i] is SummeKonto))
                        {
                            while (listBox.Items[--i] is OP) ;
                            i++;
                        }

                        listBox.Items.Insert(i, hOPMuster);
                        listBox.SelectedIndices.Add(i);

                        listBox.Items.Insert(++i, hSummeBeleg);
                        listBox.SelectedIndices.Add(i);

                        break;
                    }
                }
            }

            // Rebuilds the sums and OP counts of the account, including the SummeBeleg of a Beleg
            // the OP joined above.
            this.RecalcPersKontoAfterChangeOfOPs(hPersKonto);
        }
        #endregion

        #region OnMouseWheel
        /// <summary>
        /// Scrolls by whole rows itself. Marking the event handled keeps the list box from also
        /// scrolling by its own amount.
        /// </summary>
        protected void OnMouseWheel(System.Object sender, MouseEventArgs e)
		{   
			((HandledMouseEventArgs) e).Handled = true;

			// Moving TopIndex away and back on the first event makes the variable-height layout
			// settle before the first scroll.
			if(m_bFirstMouseScrollAttempt)
			{
				// Ensure the OwnerDrawVariable Listbox layout;
                listBox.BeginUpdate();
                int iTop = listBox.TopIndex;
                listBox.TopIndex = 1;
                listBox.TopIndex = iTop;
                listBox.EndUpdate();

				m_bFirstMouseScrollAttempt = false;
			}

			// -1 is the system setting for page-wise wheel scrolling. The code finds the row near
			// the lower left edge: scrolling down makes it the top row, and scrolling up moves
			// back by the same number of rows, clamped at 0. Example: TopIndex 40 with that row at
			// 55 gives 25 after scrolling up. If no row is found there, the list jumps to the
			// first or last item.
			if(SystemInformation.MouseWheelScrollLines == -1) 
			{
                int i = listBox.IndexFromPoint(new Point(20, listBox.Height - 20));
				if (i == -1)
				{
					if (e.Delta < 0)
						listBox.TopIndex = listBox.Items.Count-1;
					else
						listBox.TopIndex = 0;

					return;
				}

				if(e.Delta < 0)
                    listBox.TopIndex = i;
				else
				{   
					if(listBox.TopIndex - (i - listBox.TopIndex) < 0)
                        listBox.TopIndex = 0;
					else 
                        listBox.TopIndex -= i - listBox.TopIndex;
				}
				return;
			}

			// Rows = delta × lines per notch / delta per notch, negated so that turning the wheel
			// forward moves up. Example: Delta 120 with 3 lines and a MouseWheelScrollDelta of 120
			// gives -3, and Delta -240 gives +6. The result is clamped to 0 and Count-1.
			int iScrollLines = ((e.Delta * System.Windows.Forms.SystemInformation.MouseWheelScrollLines) / System.Windows.Forms.SystemInformation.MouseWheelScrollDelta) * -1;  

			if(listBox.TopIndex + iScrollLines < 0)
                listBox.TopIndex = 0;
			else if(listBox.TopIndex + iScrollLines >= listBox.Items.Count)
                listBox.TopIndex = listBox.Items.Count-1;
			else
                listBox.TopIndex += iScrollLines;
		}
		#endregion

		#region OnMenuItemMarkAsPayed
		/// <summary>
		/// Marks or unmarks the selected OPs as paid, following menuItemMarkAsPayed.Checked. On the
		/// Debitor side with the user option OptionOPDebPayedWithInterim, marking instead raises
		/// OnExecuteOP, for OPs of a single account only.
		/// </summary>
		protected void OnMenuItemMarkAsPayed(object sender, System.EventArgs e)
		{
            LinkedList<int> hList = new LinkedList<int>();

            // Debitoren-OPs werden bei dieser Option nicht direkt markiert, sondern als Zahlung ausgeführt
            if (m_myLocation == OPListLocation.OP_DEBITOR && menuItemMarkAsPayed.Checked == true && AppContext.Context.CurrentBearbeiter.OptionOPDebPayedWithInterim == true)
            {
                if (listBox.SelectedIndices.Count > 0)
                {
                    SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hDictOP = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

                    foreach (int i in listBox.SelectedIndices)
                        if (listBox.Items[i] is OP)
                            AddOPToSelectionDict(hDictOP, (OP)listBox.Items[i]);

                    // all ops must have same personenkonto
                    if (hDictOP.Count > 1)
                    {   
                        MessageBoxEx.Show(this, "Sie haben unterschiedliche Kunden-OPs ausgewählt.\nBitte wählen Sie nur von einem Kunden OPs aus.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    ExecuteOPEventArg hExecuteOPEventArg = new ExecuteOPEventArg(hDictOP, null);
                    OnExecuteOP(this, hExecuteOPEventArg);
                }
            }
            else
            {
                // The indices are copied first because RecalcAfterChangeOfOP clears the selection
                // after the first OP.
                foreach (int idx in listBox.SelectedIndices)
                    hList.AddLast(idx);

                foreach (int idx in hList)
                {
                    if (listBox.Items[idx] is OP)
                    {
                        OP hOP = (OP)listBox.Items[idx];
                        if (menuItemMarkAsPayed.Checked)
                            AppContext.Context.DBContext.MarkAsPayed(hOP);
                        else
                            AppContext.Context.DBContext.UnMarkAsPayed(hOP);

                        this.RecalcAfterChangeOfOP(hOP);
                    }
                }
            }
        }
        #endregion

        #region Search operations

        /// <summary>
        /// Searches from the top for the first account header or OP that matches, and selects it as
        /// a click would. Headers match on an ID prefix, a DisplayName prefix or substring, a Name2
        /// prefix or an Alpha substring. OPs match on a Beleg number prefix or, for a search text
        /// containing a comma, an exact ZahlBetragSoll or ZahlBetragHaben. A blank search clears
        /// the selection and returns true; no match returns false.
        /// </summary>
        public bool JumpToOP(string strSearch)
        {
            // A previous hit the user has since deselected no longer counts.
            if (!listBox.SelectedIndices.Contains(iLastFoundIndex))
                iLastFoundIndex = -1;

            if (string.IsNullOrWhiteSpace(strSearch))
            {
                listBox.ClearSelected();
                return true;
            }

            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (listBox.Items[i] is PersonenKonto)
                {
                    PersonenKonto hPers = (PersonenKonto)listBox.Items[i];
                    if (hPers.ID.ToString().StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) || hPers.DisplayName.StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) || hPers.Name2.StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) || hPers.DisplayName.ToLower().Contains(strSearch.ToLower()) || hPers.Alpha.ToUpper().Contains(strSearch.ToUpper()) || hPers.Alpha.ToUpper().StartsWith(strSearch.ToUpper()))
                    {
                        // Finding the previous hit again returns true without moving, so repeating
                        // the same search keeps the position.
                        if (iLastFoundIndex == i)
                            return true;

                        listBox.ClearSelected();
                        listBox.TopIndex = i;
                        iLastFoundIndex = i;
                        // Selecting the row and calling ChangeListBoxSelection extends it to its
                        // group as a click would, and SelectionChange then updates the totals.
                        listBox.SetSelected(i, true);
                        ChangeListBoxSelection(i);
                        SelectionChange();
                        return true;
                    }
                }
                else if (listBox.Items[i] is OP)
                {
                    OP hOP = (OP)listBox.Items[i];

                    decimal decSearch = 0;
                    // The amount is parsed with the current culture, and only when the text
                    // contains a comma. A failed parse gives -1 and no comma leaves 0, and either
                    // value disables the amount match. Example: "12,50" in a culture with a comma
                    // decimal separator matches an OP with ZahlBetragSoll 12.50.
                    if (strSearch.Contains(",") && !decimal.TryParse(strSearch, out decSearch))
                        decSearch = -1;

                    if (!hOP.m_strBelegNumber.StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) && !(decSearch > 0 && ((hOP.ZahlBetragHaben != null && hOP.ZahlBetragHaben.Value == decSearch) || (hOP.ZahlBetragSoll != null && hOP.ZahlBetragSoll.Value == decSearch))))
                        continue;

                    if (iLastFoundIndex == i)
                        return true;

                    listBox.ClearSelected();
                    listBox.TopIndex = i;
                    iLastFoundIndex = i;
                    listBox.SetSelected(i, true);
                    ChangeListBoxSelection(i);
                    SelectionChange();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Continues the search after iLastFoundIndex. Without a later match it falls back to
        /// JumpToOP, which starts again from the top.
        /// </summary>
        public bool JumpToNextOP(string strSearch)
        {
            if (!string.IsNullOrWhiteSpace(strSearch))
            {
                for (int i = iLastFoundIndex + 1; i < listBox.Items.Count; i++)
                {
                    if (listBox.Items[i] is PersonenKonto)
                    {
                        PersonenKonto hPers = (PersonenKonto)listBox.Items[i];
                        if (hPers.ID.ToString().StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) || hPers.DisplayName.StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) || hPers.Name2.StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) || hPers.DisplayName.ToLower().Contains(strSearch.ToLower()) || hPers.Alpha.ToUpper().Contains(strSearch.ToUpper()) || hPers.Alpha.ToUpper().StartsWith(strSearch.ToUpper()))
                        {
                            if (iLastFoundIndex == i)
                                return true;

                            listBox.ClearSelected();
                            listBox.TopIndex = i;
                            iLastFoundIndex = i;
                            listBox.SetSelected(i, true);
                            ChangeListBoxSelection(i);
                            SelectionChange();
                            return true;
                        }
                    }
                    else if (listBox.Items[i] is OP)
                    {
                        OP hOP = (OP)listBox.Items[i];

                        decimal decSearch = 0;
                        if (strSearch.Contains(",") && !decimal.TryParse(strSearch, out decSearch))
                            decSearch = -1;

                        if (!hOP.m_strBelegNumber.StartsWith(strSearch, StringComparison.CurrentCultureIgnoreCase) && !(decSearch > 0 && ((hOP.ZahlBetragHaben != null && hOP.ZahlBetragHaben.Value == decSearch) || (hOP.ZahlBetragSoll != null && hOP.ZahlBetragSoll.Value == decSearch))))
                            continue;

                        if (iLastFoundIndex == i)
                            return true;

                        listBox.ClearSelected();
                        listBox.TopIndex = i;
                        iLastFoundIndex = i;
                        listBox.SetSelected(i, true);
                        ChangeListBoxSelection(i);
                        SelectionChange();
                        return true;
                    }
                }
            }
            return this.JumpToOP(strSearch);
        }

        #endregion

        #region Mahndatum
        /// <summary>
        /// Opens OPMahndatumDialog for the OP under the last right-click; other rows are ignored.
        /// </summary>
        private void mahndatumAnzeigenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!(listBox.Items[m_iContextMenuCallerIndex] is OP))
                return;
            OP hOP = (OP)listBox.Items[m_iContextMenuCallerIndex];
            ShowOPMahndatumDialog(hOP);
        }

        private void ShowOPMahndatumDialog(OP hOP)
        {
            OPMahndatumDialog hDlg = new OPMahndatumDialog(hOP);
            hDlg.ShowDialog();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the component container, which owns the context menu strip, and then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls. The column header labels sit at fixed x positions that OnDrawItem
        /// aligns to, and the context menu gets its items and handlers. The list box uses
        /// OwnerDrawVariable with a default height of 22 and SelectionMode.None, and all its mouse
        /// and draw events except MouseWheel are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelBeleg = new System.Windows.Forms.Label();
            this.labelSoll = new System.Windows.Forms.Label();
            this.labelHaben = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelFaellig = new System.Windows.Forms.Label();
            this.labelFaelligSkonto = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.labelPool = new System.Windows.Forms.Label();
            this.labelMahn = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemShowBeleg = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEditAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOPMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMarkAsPayed = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAusziffern = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemZusammen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEditKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSingleExecute = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUnselect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyToMahn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyToLastschrift = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyToZahlen = new System.Windows.Forms.ToolStripMenuItem();
            this.labelMouse = new System.Windows.Forms.Label();
            this.listBox = new Lanvitra.Controls.RefreshableListBox();
            this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
            this.mahndatumAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBeleg
            // 
            this.labelBeleg.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelBeleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelBeleg.Location = new System.Drawing.Point(0, 21);
            this.labelBeleg.Name = "labelBeleg";
            this.labelBeleg.Size = new System.Drawing.Size(80, 21);
            this.labelBeleg.TabIndex = 3;
            this.labelBeleg.Text = "  Beleg";
            this.labelBeleg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSoll
            // 
            this.labelSoll.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelSoll.Location = new System.Drawing.Point(80, 21);
            this.labelSoll.Name = "labelSoll";
            this.labelSoll.Size = new System.Drawing.Size(64, 21);
            this.labelSoll.TabIndex = 4;
            this.labelSoll.Text = "Zahlg/GS";
            this.labelSoll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHaben
            // 
            this.labelHaben.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelHaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHaben.Location = new System.Drawing.Point(144, 21);
            this.labelHaben.Name = "labelHaben";
            this.labelHaben.Size = new System.Drawing.Size(67, 21);
            this.labelHaben.TabIndex = 5;
            this.labelHaben.Text = "Rechnung";
            this.labelHaben.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDate
            // 
            this.labelDate.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelDate.Location = new System.Drawing.Point(211, 21);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(60, 21);
            this.labelDate.TabIndex = 6;
            this.labelDate.Text = "BelegDat";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFaellig
            // 
            this.labelFaellig.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelFaellig.Location = new System.Drawing.Point(271, 21);
            this.labelFaellig.Name = "labelFaellig";
            this.labelFaellig.Size = new System.Drawing.Size(60, 21);
            this.labelFaellig.TabIndex = 7;
            this.labelFaellig.Text = "fällig";
            this.labelFaellig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFaelligSkonto
            // 
            this.labelFaelligSkonto.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelFaelligSkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelFaelligSkonto.Location = new System.Drawing.Point(331, 21);
            this.labelFaelligSkonto.Name = "labelFaelligSkonto";
            this.labelFaelligSkonto.Size = new System.Drawing.Size(60, 21);
            this.labelFaelligSkonto.TabIndex = 8;
            this.labelFaelligSkonto.Text = "fällig Sk";
            this.labelFaelligSkonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelText
            // 
            this.labelText.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelText.Location = new System.Drawing.Point(425, 21);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(120, 21);
            this.labelText.TabIndex = 9;
            this.labelText.Text = "Buchungstext";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPool
            // 
            this.labelPool.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelPool.Location = new System.Drawing.Point(391, 21);
            this.labelPool.Name = "labelPool";
            this.labelPool.Size = new System.Drawing.Size(17, 21);
            this.labelPool.TabIndex = 10;
            this.labelPool.Text = "P";
            this.labelPool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMahn
            // 
            this.labelMahn.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            this.labelMahn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelMahn.Location = new System.Drawing.Point(408, 21);
            this.labelMahn.Name = "labelMahn";
            this.labelMahn.Size = new System.Drawing.Size(17, 21);
            this.labelMahn.TabIndex = 11;
            this.labelMahn.Text = "M";
            this.labelMahn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowBeleg,
            this.mahndatumAnzeigenToolStripMenuItem,
            this.menuItemEdit,
            this.menuItemEditAmount,
            this.menuItemOPMemo,
            this.menuItemMarkAsPayed,
            this.menuItemSplit,
            this.menuItemAusziffern,
            this.menuItemZusammen,
            this.menuItemEditKonto,
            this.toolStripSeparator,
            this.menuItemSingleExecute,
            this.menuItemUnselect,
            this.menuItemDelete,
            this.menuItemCopyToMahn,
            this.menuItemCopyToLastschrift,
            this.menuItemCopyToZahlen});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(295, 384);
            // 
            // menuItemShowBeleg
            // 
            this.menuItemShowBeleg.Name = "menuItemShowBeleg";
            this.menuItemShowBeleg.Size = new System.Drawing.Size(294, 22);
            this.menuItemShowBeleg.Text = "&Beleg anzeigen";
            this.menuItemShowBeleg.Click += new System.EventHandler(this.OnShowBeleg);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(294, 22);
            this.menuItemEdit.Text = "&Daten bearbeiten";
            this.menuItemEdit.Click += new System.EventHandler(this.OnEditOP);
            // 
            // menuItemEditAmount
            // 
            this.menuItemEditAmount.Name = "menuItemEditAmount";
            this.menuItemEditAmount.Size = new System.Drawing.Size(294, 22);
            this.menuItemEditAmount.Text = "&OP-Betrag bearbeiten";
            this.menuItemEditAmount.Click += new System.EventHandler(this.OnEditOPAmount);
            // 
            // menuItemOPMemo
            // 
            this.menuItemOPMemo.Name = "menuItemOPMemo";
            this.menuItemOPMemo.Size = new System.Drawing.Size(294, 22);
            this.menuItemOPMemo.Text = "OP Notiz";
            this.menuItemOPMemo.Click += new System.EventHandler(this.OnSetOPNotiz);
            // 
            // menuItemMarkAsPayed
            // 
            this.menuItemMarkAsPayed.CheckOnClick = true;
            this.menuItemMarkAsPayed.Name = "menuItemMarkAsPayed";
            this.menuItemMarkAsPayed.Size = new System.Drawing.Size(294, 22);
            this.menuItemMarkAsPayed.Text = "Als bezahl&t markieren (F5)";
            this.menuItemMarkAsPayed.Click += new System.EventHandler(this.OnMenuItemMarkAsPayed);
            // 
            // menuItemSplit
            // 
            this.menuItemSplit.Name = "menuItemSplit";
            this.menuItemSplit.Size = new System.Drawing.Size(294, 22);
            this.menuItemSplit.Text = "Betrag &splitten";
            this.menuItemSplit.Click += new System.EventHandler(this.OnSplitOP);
            // 
            // menuItemAusziffern
            // 
            this.menuItemAusziffern.Name = "menuItemAusziffern";
            this.menuItemAusziffern.Size = new System.Drawing.Size(294, 22);
            this.menuItemAusziffern.Text = "Markierte Beträge &ausziffern";
            this.menuItemAusziffern.Click += new System.EventHandler(this.OnMenuItemAusziffern);
            // 
            // menuItemZusammen
            // 
            this.menuItemZusammen.Name = "menuItemZusammen";
            this.menuItemZusammen.Size = new System.Drawing.Size(294, 22);
            this.menuItemZusammen.Text = "Markierte Beträge &zusammenfassen";
            this.menuItemZusammen.Click += new System.EventHandler(this.OnMenuItemZusammen);
            // 
            // menuItemEditKonto
            // 
            this.menuItemEditKonto.Name = "menuItemEditKonto";
            this.menuItemEditKonto.Size = new System.Drawing.Size(294, 22);
            this.menuItemEditKonto.Text = "&Konto bearbeiten";
            this.menuItemEditKonto.Click += new System.EventHandler(this.OnEditKonto);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(291, 6);
            // 
            // menuItemSingleExecute
            // 
            this.menuItemSingleExecute.Name = "menuItemSingleExecute";
            this.menuItemSingleExecute.Size = new System.Drawing.Size(294, 22);
            this.menuItemSingleExecute.Text = "Nur diese Rechnung za&hlen";
            this.menuItemSingleExecute.Click += new System.EventHandler(this.OnMenuItemSinglePay);
            // 
            // menuItemUnselect
            // 
            this.menuItemUnselect.Name = "menuItemUnselect";
            this.menuItemUnselect.Size = new System.Drawing.Size(294, 22);
            this.menuItemUnselect.Text = "Markierungen a&ufheben";
            this.menuItemUnselect.Click += new System.EventHandler(this.OnClickUnselect);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(294, 22);
            this.menuItemDelete.Text = "Markierte OPs aus der Selektion &entfernen";
            this.menuItemDelete.Click += new System.EventHandler(this.OnMenuItemDelete);
            // 
            // menuItemCopyToMahn
            // 
            this.menuItemCopyToMahn.Name = "menuItemCopyToMahn";
            this.menuItemCopyToMahn.Size = new System.Drawing.Size(294, 22);
            this.menuItemCopyToMahn.Text = "In Mah&nen-Selektion kopieren";
            this.menuItemCopyToMahn.Click += new System.EventHandler(this.OnMenuItemCopyToMahn);
            // 
            // menuItemCopyToLastschrift
            // 
            this.menuItemCopyToLastschrift.Name = "menuItemCopyToLastschrift";
            this.menuItemCopyToLastschrift.Size = new System.Drawing.Size(294, 22);
            this.menuItemCopyToLastschrift.Text = "In &Lastschrift-Selektion kopieren";
            this.menuItemCopyToLastschrift.Click += new System.EventHandler(this.OnMenuItemCopyToLastschrift);
            // 
            // menuItemCopyToZahlen
            // 
            this.menuItemCopyToZahlen.Name = "menuItemCopyToZahlen";
            this.menuItemCopyToZahlen.Size = new System.Drawing.Size(294, 22);
            this.menuItemCopyToZahlen.Text = "In Zahlen-Selektion &kopieren";
            this.menuItemCopyToZahlen.Click += new System.EventHandler(this.OnMenuItemCopyToZahlen);
            // 
            // labelMouse
            // 
            this.labelMouse.AutoSize = true;
            this.labelMouse.BackColor = System.Drawing.Color.White;
            this.labelMouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelMouse.Location = new System.Drawing.Point(343, 338);
            this.labelMouse.Name = "labelMouse";
            this.labelMouse.Size = new System.Drawing.Size(16, 17);
            this.labelMouse.TabIndex = 12;
            this.labelMouse.Text = "0";
            this.labelMouse.Visible = false;
            // 
            // listBox
            // 
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBox.FormattingEnabled = true;
            this.listBox.HorizontalScrollbar = true;
            this.listBox.IntegralHeight = false;
            this.listBox.ItemHeight = 22;
            this.listBox.Location = new System.Drawing.Point(0, 42);
            this.listBox.Margin = new System.Windows.Forms.Padding(0);
            this.listBox.Name = "listBox";
            this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox.Size = new System.Drawing.Size(540, 302);
            this.listBox.TabIndex = 0;
            this.listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
            this.listBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.OnMeasureItem);
            this.listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.listBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.listBox.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.listBox.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.listBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.listBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // blockHeader
            // 
            this.blockHeader.BackColor = System.Drawing.Color.FromArgb(140, 174, 207);
            this.blockHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.ForeColor = System.Drawing.Color.White;
            this.blockHeader.Location = new System.Drawing.Point(0, 0);
            this.blockHeader.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader.Name = "blockHeader";
            this.blockHeader.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader.Size = new System.Drawing.Size(540, 21);
            this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.blockHeader.TabIndex = 1;
            this.blockHeader.Text = "Daten Pool: Test-Poo";
            this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader.TextCenter = "";
            this.blockHeader.TextRight = "";
            // 
            // mahndatumAnzeigenToolStripMenuItem
            // 
            this.mahndatumAnzeigenToolStripMenuItem.Name = "mahndatumAnzeigenToolStripMenuItem";
            this.mahndatumAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.mahndatumAnzeigenToolStripMenuItem.Text = "Mahndatum anzeigen";
            this.mahndatumAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.mahndatumAnzeigenToolStripMenuItem_Click);
            // 
            // OPListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 353);
            this.Controls.Add(this.labelMouse);
            this.Controls.Add(this.labelMahn);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.labelPool);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelFaelligSkonto);
            this.Controls.Add(this.labelFaellig);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelHaben);
            this.Controls.Add(this.labelSoll);
            this.Controls.Add(this.labelBeleg);
            this.Controls.Add(this.blockHeader);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OPListForm";
            this.Text = "OPListForm";
            this.ClientSizeChanged += new System.EventHandler(this.OnClientSizeChanged);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
