/*
 * Drives the archive view of open items (OP) for either customers or suppliers: picking an
 * account, jumping through and filtering the list, choosing a grouping, and printing a report. The
 * form holds no list of its own. Every action is forwarded to the ArchivOPListForm returned by
 * AppContext.Context.GetArchivOPListForm(), through SetOPList, JumpToEntry, JumpToNextEntry,
 * FilterOPList, SetSorting and InitializeList. For each of the two jump boxes, two flags track
 * whether its filter is active and whether its text changed since the filter was last applied;
 * Enter, the filter buttons and Escape read and reset them. OnShowClicked builds a report table
 * from the archive dictionary and publishes it as AppContext.Context.CurrentReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.OffenePosten
{
    /// <summary>
    /// A form whose behaviour is set once by the location code passed to the constructor. It talks
    /// to the shared application context both ways: it calls the list form and raises report and
    /// booking changes, and it listens for the same changes to move focus back.
    /// </summary>
    public class ArchivOPForm : ContentForm
    {
        /// <summary>
        /// True while the document filter is applied, which is when buttonFilterOP shows "Zurück".
        /// Another filter action then includes textBoxJumpOP's text.
        /// </summary>
        private bool bFilterOP;
        /// <summary>
        /// True while the account filter is applied, which is when buttonFilterKto shows "Zurück".
        /// Another filter action then includes textBoxJumpKto's text.
        /// </summary>
        private bool bFilterKto;
        private PersonenKonto _currentKonto;
        /// <summary>
        /// Location code: 5 switches labels, the account search and the report to customers. Any
        /// other value, including 6, searches creditor accounts and marks the report as not debtor.
        /// </summary>
        private int _iLocation;
        /// <summary>
        /// Set when textBoxJumpOP holds text that has not yet been applied as a filter. While set,
        /// Enter in that box filters; once cleared, Enter steps to the next match instead.
        /// </summary>
        private bool bFilterTextOPChanged = false;
        /// <summary>
        /// Same as bFilterTextOPChanged, but for textBoxJumpKto and the account filter.
        /// </summary>
        private bool bFilterTextKtoChanged = false;
        private IContainer components;
        private Button buttonShow;
        private BlockHeader blockHeader1;
        private Label labelJumpKto;
        private CheckBox checkBoxReNrDatumGroup;
        private BorderlessTextBox textBoxJumpKto;
        private CheckBox checkBoxDatumReNrGroup;
        private Button buttonFilterKto;
        private Button buttonAdvanced;
        private Label label1;
        private EnterToTabTextBox textBoxNameAnschrift;
        private SearchKontoTextBox textBoxKundenNr;
        private Label label2;
        private Label label3;
        private Label labelJumpOP;
        private BorderlessTextBox textBoxJumpOP;
        private Button buttonFilterOP;
        private CheckBox checkBoxAuszifferungGroup;

        /// <summary>
        /// Only displays the account. Setting it fills the number box's Text and Value and the
        /// read-only name box, and null clears all three. The property does not ask the list form
        /// to reload.
        /// </summary>
        public PersonenKonto CurrentKonto
        {
            get { return _currentKonto; }
            set
            {
                _currentKonto = value;
                if (value != null)
                {
                    textBoxKundenNr.Text = _currentKonto.ID.ToString();
                    textBoxKundenNr.Value = _currentKonto.ID;
                    textBoxNameAnschrift.Text = _currentKonto.DisplayName;
                }
                else
                {
                    textBoxKundenNr.Text = "";
                    textBoxKundenNr.Value = null;
                    textBoxNameAnschrift.Text = "";
                }
            }
        }

        // Kredit 6
        public ArchivOPForm(int iLocation)
        {
            InitializeComponent();

            // Both flag pairs start cleared, so the first Enter in a jump box steps through
            // matches rather than filtering.
            bFilterOP = false;
            bFilterKto = false;
            this._iLocation = iLocation;

            bFilterTextOPChanged = false;
            bFilterTextKtoChanged = false;

            //Debitor 5
            if (iLocation == 5)
            {
                label2.Text = "Kunden-Nummer";
                blockHeader1.Text = "OP Archiv Kunden anzeigen und ausdrucken";
                labelJumpKto.Text = "Suche KundNr / Kunde";
            }
            else if (iLocation == 6)
            {
                label2.Text = "Lieferanten-Nummer";
                blockHeader1.Text = "OP Archiv Lieferanten anzeigen und ausdrucken";
                labelJumpKto.Text = "Suche LiefNr / Lieferant";
            }

            // These subscriptions to the shared context outlive the form unless Dispose removes
            // them.
            AppContext.Context.OnCurrentReportChanged +=
                new CurrentReportChangedEventHandler(OnCurrentReportChanged);
            AppContext.Context.OnCurrentBuchungChanged +=
                new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method, so these lines detach the handlers added in the constructor.
            AppContext.Context.OnCurrentReportChanged -=
                new CurrentReportChangedEventHandler(OnCurrentReportChanged);
            AppContext.Context.OnCurrentBuchungChanged -=
                new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CanClose()
        {
            return true;
        }

        private void OnCurrentReportChanged(object sender, System.EventArgs e)
        {
            // Runs when any part of the application changes the current report. Focus returns here
            // only when the report is closed, that is, set to null.
            if (AppContext.Context.CurrentReport == null)
            {
                textBoxJumpOP.Focus();
            }
        }

        private void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
        {
            if (AppContext.Context.CurrentBuchung == null)
            {
                textBoxJumpOP.Focus();
            }
        }

        /// <summary>
        /// While the number box is in search mode, Enter must not also reach
        /// OnSearchPersKontoKeyDown, so that handler is detached and Enter moves focus instead.
        /// </summary>
        private void OnEnterSearchMode(object sender, System.EventArgs e)
        {
            //remove the keydown for search person consto -> ctr search mode
            textBoxKundenNr.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.OnSearchPersKontoKeyDown);
            textBoxKundenNr.EnterIsTab = true;
        }

        private void OnLeaveSearchMode(object sender, System.EventArgs e)
        {
            textBoxKundenNr.EnterIsTab = false;
            //set the keydown for search person consto
            textBoxKundenNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchPersKontoKeyDown);
        }

        private void OPArchivForm_Shown(object sender, System.EventArgs e)
        {
            textBoxKundenNr.Focus();
        }

        /// <summary>
        /// Shared by both jump boxes and told apart by control name. Each keystroke moves the list
        /// to the first match right away (true for the account box, false for the document box).
        /// Emptying a box also marks its filter as off and restores the button caption, without
        /// reloading the list.
        /// </summary>
        private void OnJumpChanged(object sender, System.EventArgs e)
        {
            BorderlessTextBox bt = (BorderlessTextBox)sender;
            if (bt.Name.Equals(textBoxJumpKto.Name))
            {
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).JumpToEntry(textBoxJumpKto.Text, true);
                if (bt.Text.Trim().Length > 0)
                {
                    bFilterTextKtoChanged = true;
                }
                else
                {
                    bFilterTextKtoChanged = false;
                    bFilterKto = false;
                    buttonFilterKto.Text = "Filtern";
                }
            }
            if (bt.Name.Equals(textBoxJumpOP.Name))
            {
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).JumpToEntry(textBoxJumpOP.Text, false);
                if (bt.Text.Trim().Length > 0)
                {
                    bFilterTextOPChanged = true;
                }
                else
                {
                    bFilterTextOPChanged = false;
                    bFilterOP = false;
                    buttonFilterOP.Text = "Filtern";
                }
            }
        }

        private void OnJumpKeyEnter(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return produced by Enter.
            if (e.KeyChar == 13)
            {
                BorderlessTextBox bt = (BorderlessTextBox)sender;
                string strKto = "";
                string strOP = "";
                if (bt.Name.Equals(textBoxJumpKto.Name))
                {
                    // If the text is unchanged since the last filter, Enter cycles to the next
                    // match. For example, type "Meier" and press Enter, and FilterOPList("Meier",
                    // "") runs, or includes the document text if that filter is active. The flag
                    // then clears, so a second Enter calls JumpToNextEntry("Meier", true).
                    if (!bFilterTextKtoChanged)
                    {
                        ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm())
                            .JumpToNextEntry(textBoxJumpKto.Text, true);
                    }
                    else
                    {
                        buttonFilterKto.Text = "Zurück";

                        bFilterKto = true;
                        strKto = textBoxJumpKto.Text;
                        if (bFilterOP)
                        {
                            strOP = textBoxJumpOP.Text;
                        }
                        ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).FilterOPList(strKto, strOP);
                        // Clearing the flag here is what turns the following Enter presses into
                        // next-match jumps.
                        bFilterTextKtoChanged = false;
                    }
                }
                if (bt.Name.Equals(textBoxJumpOP.Name))
                {
                    if (!bFilterTextOPChanged)
                    {
                        ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm())
                            .JumpToNextEntry(textBoxJumpOP.Text, false);
                    }
                    else
                    {
                        buttonFilterOP.Text = "Zurück";

                        bFilterOP = true;
                        strOP = textBoxJumpOP.Text;
                        if (bFilterKto)
                        {
                            strKto = textBoxJumpKto.Text;
                        }
                        ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).FilterOPList(strKto, strOP);
                        bFilterTextOPChanged = false;
                    }
                }
            }
        }

        private void OnJumpKeyDown(object sender, KeyEventArgs e)
        {
            // The document box sits above the account box. Up from the account box and Down from
            // the document box move between them, and the other two directions are ignored.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                BorderlessTextBox bt = (BorderlessTextBox)sender;
                if (bt.Name.Equals(textBoxJumpKto.Name) && e.KeyCode == Keys.Up)
                {
                    textBoxJumpOP.Focus();
                }
                if (bt.Name.Equals(textBoxJumpOP.Name) && e.KeyCode == Keys.Down)
                {
                    textBoxJumpKto.Focus();
                }
            }
        }

        private void OnSearchPersKonto(object sender, Lanravan.UI.EventArgs.StringEventArg e)
        {
            // Customers are searched among the debtor accounts, suppliers among the creditor accounts.
            KontoSearchDialog Dlg = new KontoSearchDialog(e.text, (_iLocation == 5 ? KontoType.Debitor : KontoType.Kreditor));

        // Any other result, and a selection of -1, leaves no account chosen. Then no list is
        // loaded and focus stays on the number box.
        if (Dlg.ShowDialog() == DialogResult.OK && Dlg.SelectedKonto != -1)
                textBoxKundenNr.Value = Dlg.SelectedKonto;
            else
                textBoxKundenNr.Value = null;

            if (textBoxKundenNr.Value != null)
            {
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetOPList((int)textBoxKundenNr.Value, true);
            }
            // Focus depends on CurrentKonto as it stands after SetOPList, not on the dialog result
            // alone.
            if (CurrentKonto == null)
                textBoxKundenNr.Focus();

            else
            {
                textBoxJumpOP.Focus();
            }
        }

        private void OnSearchPersKontoKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Typed text takes precedence over Value. int.TryParse leaves iShowKto at 0 when
                // the text is not a whole number, so "12a" loads account 0.
                if (!string.IsNullOrEmpty(textBoxKundenNr.Text))
                {
                    int iShowKto = 0;
                    int.TryParse(textBoxKundenNr.Text, out iShowKto);
                    ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetOPList(iShowKto, true);
                }
                else if (textBoxKundenNr.Value != null)
                {
                    ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetOPList((int)textBoxKundenNr.Value, true);
                }
                if (CurrentKonto == null)
                    textBoxKundenNr.Focus();

                else
                {
                    textBoxJumpOP.Focus();
                }
            }
        }

        private void OnOPeditClick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Setting a non-empty box to "" raises TextChanged, so OnJumpChanged also runs, clears the
        /// matching text-changed flag and calls JumpToEntry with the empty text.
        /// </summary>
        public void ResetFilter()
        {
            buttonFilterKto.Text = "Filtern";
            buttonFilterOP.Text = "Filtern";
            textBoxJumpKto.Text = ("");
            textBoxJumpOP.Text = ("");
            bFilterKto = false;
            bFilterOP = false;
        }

        /// <summary>
        /// Toggles the filter of the clicked button, so the same button both applies and lifts a
        /// filter. The other box's text is passed only while its own filter is active.
        /// </summary>
        private void OnFilterClick(object sender, System.EventArgs e)
        {
            string strKto = "";
            string strOP = "";
            Button b = (Button)sender;
            if (b.Name.Equals(buttonFilterKto.Name))
            {
                if (!bFilterKto)
                {
                    buttonFilterKto.Text = "Zurück";

                    bFilterKto = true;
                    strKto = textBoxJumpKto.Text;
                }
                else
                {
                    buttonFilterKto.Text = "Filtern";
                    bFilterKto = false;
                }
                if (bFilterOP)
                {
                    strOP = textBoxJumpOP.Text;
                }
            }
            if (b.Name.Equals(buttonFilterOP.Name))
            {
                if (!bFilterOP)
                {
                    buttonFilterOP.Text = "Zurück";

                    bFilterOP = true;
                    strOP = textBoxJumpOP.Text;
                }
                else
                {
                    buttonFilterOP.Text = "Filtern";
                    bFilterOP = false;
                }
                if (bFilterKto)
                {
                    strKto = textBoxJumpKto.Text;
                }
            }
            // With no chosen account and both terms empty, for example after lifting the only
            // active filter, the list is reloaded in full instead of filtered.
            if (CurrentKonto != null || !string.IsNullOrEmpty(strKto) || !string.IsNullOrEmpty(strOP))
            {
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).FilterOPList(strKto, strOP);
            }
            else
            {
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).InitializeList();
            }
        }

        private void OPArchivForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any key reaching this handler first closes an open booking, or else an open report.
            // Only Escape, with neither open, goes further.
            if (AppContext.Context.CurrentBuchung != null)
            {
                AppContext.Context.SetCurrentBuchung(null, true);
            }
            else if (AppContext.Context.CurrentReport != null)
            {
                AppContext.Context.CurrentReport = null;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // When UnSelectItemInListBox returns false, Escape resets everything: the full
                // list, no account and both filters cleared.
                if (!((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).UnSelectItemInListBox())
                {
                    ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).InitializeList();

                    CurrentKonto = null;
                    ResetFilter();
                }
            }
        }

        /// <summary>
        /// The box that raised the event decides when it is checked; when it is unchecked, a
        /// grouping box still checked decides. Codes as SortOPs takes them: 1 invoice number,
        /// 2 date, 3 settled state, -1 no grouping.
        /// </summary>
        private void OnCheckChanged(object sender, System.EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Checking a box lets it decide even when others stay checked. On unchecking, the
            // first box still checked wins in the order ReNr/Datum, Datum/ReNr, Auszifferung. For
            // example, unchecking ReNr/Datum while Auszifferung stays checked gives SetSorting(3).
            if (!cb.Checked)
                cb = checkBoxReNrDatumGroup.Checked ? checkBoxReNrDatumGroup : checkBoxDatumReNrGroup.Checked ? checkBoxDatumReNrGroup : checkBoxAuszifferungGroup.Checked ? checkBoxAuszifferungGroup : null;
            if (cb == checkBoxReNrDatumGroup)
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetSorting(1);
            else if (cb == checkBoxDatumReNrGroup)
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetSorting(2);
            else if (cb == checkBoxAuszifferungGroup)
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetSorting(3);
            else
                ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SetSorting(-1);
        }

        private void OnShowClicked(object sender, System.EventArgs e)
        {
            CrystalReportsDocument document = new CrystalReportsDocument();
            // The report file is looked up in the Berichte folder beside the executable.
            document.Load(Application.StartupPath + "\\Berichte\\OPListe.rpt");

            // The argument selects the debtor archive for customers (location 5) and the creditor
            // archive otherwise.
            var dictArchivOP = AppContext.Context.DBContext.GetArchivOPDict(_iLocation == 5);
            // The document term narrows the report only while its filter is active. The account
            // jump text is not used here; only CurrentKonto restricts accounts.
            string strOPSearch = (bFilterOP) ? textBoxJumpOP.Text : "";
            int filterKonto = (CurrentKonto != null) ? CurrentKonto.ID : -1;

            var table = OP.CreateOPDataSetTable();
            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> sd in dictArchivOP)
            {
                bool bAllOP = false;
                if (string.IsNullOrEmpty(strOPSearch))
                    bAllOP = true;
                // A chosen account restricts the report, with or without a document search term.
                if (filterKonto <= 0 || sd.Key.ID == filterKonto)
                {
                    List<OP> listSortOPs = new List<OP>();
                    // Sorted output is requested only when a grouping box is checked and the form
                    // sits inside a parent that itself has a parent. An empty result from SortOPs
                    // falls back to the loop below.
                    if(checkBoxReNrDatumGroup.Checked || checkBoxDatumReNrGroup.Checked || checkBoxAuszifferungGroup.Checked)
                    {
                        if (this.Parent != null && this.Parent.Parent != null)
                        {
                            listSortOPs = ((ArchivOPListForm)AppContext.Context.GetArchivOPListForm()).SortOPs(sd.Value);
                        }
                    }
                    if (listSortOPs.Count > 0)
                    {
                        foreach (OP op in listSortOPs)
                        {
                            if (bAllOP || op.ContainsSearchterm(strOPSearch))
                            {
                                // The amount column takes the credit amount when present,
                                // otherwise the debit amount. The boolean column beside it records
                                // which side was used. An item with neither amount set makes
                                // .Value throw.
                                decimal bet = (op.m_decBetragHaben != null) ? (decimal)op.m_decBetragHaben : op.m_decBetragSoll.Value;
                                // Rows.Add fills columns by position, so this argument order must
                                // match the columns created by OP.CreateOPDataSetTable. Missing
                                // dates become empty strings, and pooled items are marked "P".
                                table.Rows.Add(op.ID, op.m_iKonto, op.m_iGegenKonto, op.m_strBelegNumber,
                                    (op.m_dtDate != null) ? ((DateTime)op.m_dtDate).ToString("dd.MM.yy") : "",
                                    (op.m_dtFaelligSkonto != null) ? ((DateTime)op.m_dtFaelligSkonto).ToString("dd.MM.yy") : "",
                                    (op.m_dtFaelligBrutto != null) ? ((DateTime)op.m_dtFaelligBrutto).ToString("dd.MM.yy") : "",
                                    (op.m_decBetragHaben != null), bet, op.m_strBuchungstext, "",
                                    op.m_hPersKonto.Name1, op.m_hPersKonto.Name2, op.m_hPersKonto.Strasse,
                                    op.m_hPersKonto.Laenderkennung, op.m_hPersKonto.PLZ, op.m_hPersKonto.Ort,
                                    op.m_hPersKonto.Zahlungsart, op.m_bInPool ? "P" : "", op.m_dtMahn1,
                                    op.m_dtMahn2, op.m_dtMahn3, ((int)op.m_status).ToString());
                            }
                        }
                    }
                    if (listSortOPs.Count <= 0)
                    {
                        // Fallback order: the dictionary keys in the SortedDictionary's order,
                        // then each linked list in its stored order.
                        foreach (KeyValuePair<string, LinkedList<OP>> list in sd.Value)
                        {
                            foreach (OP op in list.Value)
                            {
                                if (bAllOP || op.ContainsSearchterm(strOPSearch))
                                {
                                    decimal bet = (op.m_decBetragHaben != null) ? (decimal)op.m_decBetragHaben : op.m_decBetragSoll.Value;
                                    table.Rows.Add(op.ID, op.m_iKonto, op.m_iGegenKonto, op.m_strBelegNumber,
                                        (op.m_dtDate != null) ? ((DateTime)op.m_dtDate).ToString("dd.MM.yy") : "",
                                        (op.m_dtFaelligSkonto != null) ? ((DateTime)op.m_dtFaelligSkonto).ToString("dd.MM.yy") : "",
                                        (op.m_dtFaelligBrutto != null) ? ((DateTime)op.m_dtFaelligBrutto).ToString("dd.MM.yy") : "",
                                        (op.m_decBetragHaben != null), bet, op.m_strBuchungstext, "",
                                        op.m_hPersKonto.Name1, op.m_hPersKonto.Name2, op.m_hPersKonto.Strasse,
                                        op.m_hPersKonto.Laenderkennung, op.m_hPersKonto.PLZ, op.m_hPersKonto.Ort,
                                        op.m_hPersKonto.Zahlungsart, op.m_bInPool ? "P" : "", op.m_dtMahn1,
                                        op.m_dtMahn2, op.m_dtMahn3, ((int)op.m_status).ToString());
                                }
                            }
                        }
                    }

                }

            }
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);

            // The table is looked up by the name "OPDebitor" for customers and suppliers alike.
            // The indexer returns null if CreateOPDataSetTable names it otherwise.
            document.Database.Tables[0].SetDataSource(dataSet.Tables["OPDebitor"]);
            document.DataDefinition.FormulaFields["BelegeSummenAnzeigen"].Text = "FALSE";
            document.DataDefinition.FormulaFields["Mandant"].Text
                            = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
            document.DataDefinition.FormulaFields["OPArchiv"].Text = "TRUE";
            // Tells the report template whether the data is customers or suppliers. OPArchiv and
            // BelegeSummenAnzeigen above fix its archive layout, with document totals hidden.
            document.DataDefinition.FormulaFields["DebitorNichtKreditor"].Text =
                (_iLocation == 5) ? "TRUE" : "FALSE";

            // The currency note is set only for the CH variant of the accounting; otherwise the
            // template's own WerteIn text stays.
            if (AppContext.Context.FibuIsCH())
            {
                document.DataDefinition.FormulaFields["WerteIn"].Text =
                    Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
            }
            // Publishing the document is all that is done to show it. Clearing it later raises
            // OnCurrentReportChanged, which returns focus to the document box.
            AppContext.Context.CurrentReport = document;

            this.Focus();
        }
        /// <summary>
        /// Creates and wires the controls: both jump boxes share the TextChanged, KeyDown and
        /// KeyPress handlers, and both filter buttons share OnFilterClick. ReNr/Datum starts
        /// checked, but its CheckedChanged handler is attached afterwards, so SetSorting is not
        /// called during construction. buttonAdvanced is created hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            buttonShow = new Button();
            blockHeader1 = new BlockHeader();
            labelJumpKto = new Label();
            checkBoxReNrDatumGroup = new CheckBox();
            textBoxJumpKto = new BorderlessTextBox();
            checkBoxDatumReNrGroup = new CheckBox();
            buttonFilterKto = new Button();
            buttonAdvanced = new Button();
            label1 = new Label();
            textBoxNameAnschrift = new EnterToTabTextBox();
            textBoxKundenNr = new SearchKontoTextBox();
            label2 = new Label();
            label3 = new Label();
            labelJumpOP = new Label();
            textBoxJumpOP = new BorderlessTextBox();
            buttonFilterOP = new Button();
            checkBoxAuszifferungGroup = new CheckBox();
            SuspendLayout();
            // 
            // buttonShow
            // 
            buttonShow.BackColor = Color.FromArgb(127, 146, 160);
            buttonShow.FlatAppearance.BorderSize = 0;
            buttonShow.FlatStyle = FlatStyle.Flat;
            buttonShow.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonShow.ForeColor = Color.White;
            buttonShow.Location = new Point(430, 116);
            buttonShow.Name = "buttonShow";
            buttonShow.Size = new Size(100, 25);
            buttonShow.TabIndex = 120;
            buttonShow.Text = "&Anzeigen";
            buttonShow.UseVisualStyleBackColor = false;
            buttonShow.Click += new EventHandler(OnShowClicked);
            // 
            // blockHeader1
            // 
            blockHeader1.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader1.Dock = DockStyle.Top;
            blockHeader1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            blockHeader1.FontRight = new Font("Microsoft Sans Serif", 9F);
            blockHeader1.ForeColor = Color.White;
            blockHeader1.Location = new Point(0, 0);
            blockHeader1.Margin = new Padding(0);
            blockHeader1.Name = "blockHeader1";
            blockHeader1.Padding = new Padding(5, 0, 5, 0);
            blockHeader1.Size = new Size(537, 21);
            blockHeader1.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader1.TabIndex = 26;
            blockHeader1.Text = "Lieferantenlisten anzeigen und ausdrucken";
            blockHeader1.TextAlign = ContentAlignment.MiddleLeft;
            blockHeader1.TextCenter = "";
            blockHeader1.TextRight = "";
            // 
            // labelJumpKto
            // 
            labelJumpKto.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelJumpKto.Location = new Point(4, 237);
            labelJumpKto.Margin = new Padding(0);
            labelJumpKto.Name = "labelJumpKto";
            labelJumpKto.Size = new Size(175, 21);
            labelJumpKto.TabIndex = 102;
            labelJumpKto.Text = "Suche LiefNr / Lieferant";
            labelJumpKto.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBoxReNrDatumGroup
            // 
            checkBoxReNrDatumGroup.AutoSize = true;
            checkBoxReNrDatumGroup.Checked = true;
            checkBoxReNrDatumGroup.CheckState = CheckState.Checked;
            checkBoxReNrDatumGroup.Font = new Font("Microsoft Sans Serif", 9F);
            checkBoxReNrDatumGroup.Location = new Point(7, 77);
            checkBoxReNrDatumGroup.Name = "checkBoxReNrDatumGroup";
            checkBoxReNrDatumGroup.Size = new Size(194, 19);
            checkBoxReNrDatumGroup.TabIndex = 117;
            checkBoxReNrDatumGroup.Text = "nach ReNr / Datum gruppieren";
            checkBoxReNrDatumGroup.UseVisualStyleBackColor = true;
            checkBoxReNrDatumGroup.CheckedChanged += new EventHandler(OnCheckChanged);
            // 
            // textBoxJumpKto
            // 
            textBoxJumpKto.BackColor = Color.FromArgb(239, 243, 231);
            textBoxJumpKto.Location = new Point(182, 237);
            textBoxJumpKto.Name = "textBoxJumpKto";
            textBoxJumpKto.Size = new Size(245, 20);
            textBoxJumpKto.TabIndex = 115;
            textBoxJumpKto.TextChanged += new EventHandler(OnJumpChanged);
            textBoxJumpKto.KeyDown += new KeyEventHandler(OnJumpKeyDown);
            textBoxJumpKto.KeyPress += new KeyPressEventHandler(OnJumpKeyEnter);
            // 
            // checkBoxDatumReNrGroup
            // 
            checkBoxDatumReNrGroup.AutoSize = true;
            checkBoxDatumReNrGroup.Font = new Font("Microsoft Sans Serif", 9F);
            checkBoxDatumReNrGroup.Location = new Point(7, 98);
            checkBoxDatumReNrGroup.Name = "checkBoxDatumReNrGroup";
            checkBoxDatumReNrGroup.Size = new Size(194, 19);
            checkBoxDatumReNrGroup.TabIndex = 118;
            checkBoxDatumReNrGroup.Text = "nach Datum / ReNr gruppieren";
            checkBoxDatumReNrGroup.UseVisualStyleBackColor = true;
            checkBoxDatumReNrGroup.CheckedChanged += new EventHandler(OnCheckChanged);
            // 
            // buttonFilterKto
            // 
            buttonFilterKto.BackColor = Color.FromArgb(127, 146, 160);
            buttonFilterKto.FlatAppearance.BorderSize = 0;
            buttonFilterKto.FlatStyle = FlatStyle.Flat;
            buttonFilterKto.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonFilterKto.ForeColor = Color.White;
            buttonFilterKto.Location = new Point(430, 233);
            buttonFilterKto.Name = "buttonFilterKto";
            buttonFilterKto.Size = new Size(100, 25);
            buttonFilterKto.TabIndex = 116;
            buttonFilterKto.Text = "&Filtern";
            buttonFilterKto.UseVisualStyleBackColor = false;
            buttonFilterKto.Click += new EventHandler(OnFilterClick);
            // 
            // buttonAdvanced
            // 
            buttonAdvanced.BackColor = Color.FromArgb(127, 146, 160);
            buttonAdvanced.Enabled = false;
            buttonAdvanced.FlatAppearance.BorderSize = 0;
            buttonAdvanced.FlatStyle = FlatStyle.Flat;
            buttonAdvanced.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonAdvanced.ForeColor = Color.White;
            buttonAdvanced.Location = new Point(430, 82);
            buttonAdvanced.Name = "buttonAdvanced";
            buttonAdvanced.Size = new Size(100, 25);
            buttonAdvanced.TabIndex = 9;
            buttonAdvanced.Text = "&Erweitert";
            buttonAdvanced.UseVisualStyleBackColor = false;
            buttonAdvanced.Visible = false;
            // 
            // label1
            // 
            label1.BackColor = Color.FromArgb(127, 146, 160);
            label1.Location = new Point(4, 195);
            label1.Margin = new Padding(9, 0, 9, 0);
            label1.Name = "label1";
            label1.Size = new Size(526, 1);
            label1.TabIndex = 109;
            // 
            // textBoxNameAnschrift
            // 
            textBoxNameAnschrift.BackColor = Color.FromArgb(239, 243, 231);
            textBoxNameAnschrift.EnterIsTab = false;
            textBoxNameAnschrift.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxNameAnschrift.Location = new Point(182, 50);
            textBoxNameAnschrift.Name = "textBoxNameAnschrift";
            textBoxNameAnschrift.ReadOnly = true;
            textBoxNameAnschrift.Size = new Size(348, 21);
            textBoxNameAnschrift.TabIndex = 112;
            textBoxNameAnschrift.TabStop = false;
            textBoxNameAnschrift.WantsDefault = false;
            // 
            // textBoxKundenNr
            // 
            textBoxKundenNr.AlwaysInSearchMode = false;
            textBoxKundenNr.AppendText = null;
            textBoxKundenNr.BackColor = Color.FromArgb(239, 243, 231);
            textBoxKundenNr.EnterIsTab = false;
            textBoxKundenNr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxKundenNr.Location = new Point(3, 50);
            textBoxKundenNr.Name = "textBoxKundenNr";
            textBoxKundenNr.SearchMode = false;
            textBoxKundenNr.Size = new Size(173, 21);
            textBoxKundenNr.TabIndex = 111;
            textBoxKundenNr.TextAlign = HorizontalAlignment.Right;
            textBoxKundenNr.Value = null;
            textBoxKundenNr.WantsDefault = false;
            textBoxKundenNr.KeyDown += new KeyEventHandler(OnSearchPersKontoKeyDown);
            textBoxKundenNr.LeavingSearchMode += new LeavingSearchEventHandler(OnLeaveSearchMode);
            textBoxKundenNr.EnteringSearchMode += new EnteringSearchEventHandler(OnEnterSearchMode);
            textBoxKundenNr.SearchEvent += new SearchEventHandler(OnSearchPersKonto);
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(0, 26);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(176, 21);
            label2.TabIndex = 112;
            label2.Text = "Kunden-Nummer";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(179, 26);
            label3.Margin = new Padding(0);
            label3.Name = "label3";
            label3.Size = new Size(176, 21);
            label3.TabIndex = 113;
            label3.Text = "Name Anschrift";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelJumpOP
            // 
            labelJumpOP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelJumpOP.Location = new Point(4, 207);
            labelJumpOP.Margin = new Padding(0);
            labelJumpOP.Name = "labelJumpOP";
            labelJumpOP.Size = new Size(175, 21);
            labelJumpOP.TabIndex = 118;
            labelJumpOP.Text = "Suche BelegNr / Betrag";
            labelJumpOP.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxJumpOP
            // 
            textBoxJumpOP.BackColor = Color.FromArgb(239, 243, 231);
            textBoxJumpOP.Location = new Point(182, 207);
            textBoxJumpOP.Name = "textBoxJumpOP";
            textBoxJumpOP.Size = new Size(245, 20);
            textBoxJumpOP.TabIndex = 113;
            textBoxJumpOP.TextChanged += new EventHandler(OnJumpChanged);
            textBoxJumpOP.KeyDown += new KeyEventHandler(OnJumpKeyDown);
            textBoxJumpOP.KeyPress += new KeyPressEventHandler(OnJumpKeyEnter);
            // 
            // buttonFilterOP
            // 
            buttonFilterOP.BackColor = Color.FromArgb(127, 146, 160);
            buttonFilterOP.FlatAppearance.BorderSize = 0;
            buttonFilterOP.FlatStyle = FlatStyle.Flat;
            buttonFilterOP.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonFilterOP.ForeColor = Color.White;
            buttonFilterOP.Location = new Point(430, 203);
            buttonFilterOP.Name = "buttonFilterOP";
            buttonFilterOP.Size = new Size(100, 25);
            buttonFilterOP.TabIndex = 114;
            buttonFilterOP.Text = "&Filtern";
            buttonFilterOP.UseVisualStyleBackColor = false;
            buttonFilterOP.Click += new EventHandler(OnFilterClick);
            // 
            // checkBoxAuszifferungGroup
            // 
            checkBoxAuszifferungGroup.AutoSize = true;
            checkBoxAuszifferungGroup.Font = new Font("Microsoft Sans Serif", 9F);
            checkBoxAuszifferungGroup.Location = new Point(7, 120);
            checkBoxAuszifferungGroup.Name = "checkBoxAuszifferungGroup";
            checkBoxAuszifferungGroup.Size = new Size(186, 19);
            checkBoxAuszifferungGroup.TabIndex = 119;
            checkBoxAuszifferungGroup.Text = "nach Auszifferung gruppieren";
            checkBoxAuszifferungGroup.UseVisualStyleBackColor = true;
            checkBoxAuszifferungGroup.CheckedChanged += new EventHandler(OnCheckChanged);
            // 
            // ArchivOPForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(537, 266);
            Controls.Add(buttonFilterOP);
            Controls.Add(textBoxJumpOP);
            Controls.Add(labelJumpOP);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textBoxKundenNr);
            Controls.Add(textBoxNameAnschrift);
            Controls.Add(buttonFilterKto);
            Controls.Add(buttonAdvanced);
            Controls.Add(label1);
            Controls.Add(checkBoxDatumReNrGroup);
            Controls.Add(textBoxJumpKto);
            Controls.Add(checkBoxReNrDatumGroup);
            Controls.Add(labelJumpKto);
            Controls.Add(checkBoxAuszifferungGroup);
            Controls.Add(blockHeader1);
            Controls.Add(buttonShow);
            Name = "OPArchivForm";
            Text = "OPArchivForm";
            Shown += new EventHandler(OPArchivForm_Shown);
            KeyDown += new KeyEventHandler(OPArchivForm_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
