/*
 * Lets the user spread one side's amount of a booking over several accounts in a grid, where each
 * row is a set of controls held in parallel lists by row index and each control's Tag carries that
 * index. The constructor turns the booking's movements into rows. The leave handlers on each field
 * recompute tax and rate, then call AddRemainingAmount, which adds, fills or removes the trailing
 * row so the rows keep summing to the amount being split. A Brutto/Netto switch converts row
 * amounts between gross and net, and every total and remainder follows that mode. On save, OnOK
 * rebuilds the booking's movements from the rows, with the last row taking the exact rest. When
 * two or more rows name a personal account, OnOK can instead replace the booking by one separate
 * booking per row.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Sonstige;
using Lanvitra.Basis.Util;
using Lanravan;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;

#endregion

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Modal dialog whose DialogResult OK means the booking was changed: its movements were
    /// rebuilt, its split was removed, or it was replaced by separate bookings (see
    /// CreatedNewBuchungen). All edits live in the row controls until OnOK or OnDelete, so
    /// cancelling leaves m_hBuchung as it was.
    /// </summary>
    public class SplitDialog : Dialog
    {
        /// <summary>
        /// The booking being split; its movements and date are read here, and OnOK rewrites its
        /// movement list.
        /// </summary>
        private Buchung m_hBuchung;
        /// <summary>
        /// The side whose amount is distributed over the rows: movements on this side become rows,
        /// and the position-0 movement on the other side holds the total.
        /// </summary>
        private bool m_bSplitOnHabenNichtSoll;
        /// <summary>
        /// Allowed account-type flags; OnLeaveKonto rejects an entered account whose type has bits
        /// outside this mask, and the account search is limited to it.
        /// </summary>
        private KontoType m_KontoType;
        /// <summary>
        /// Per-user input options handed to every new row's boxes; the tax box reuses the amount
        /// option.
        /// </summary>
        private bool m_bAmountEnteringCents;
        private bool m_bTaxPercentEnteringCents;
        private bool m_bTaxEnteringCents;
        /// <summary>
        /// Guard so that OnCheckedChanged ignores the check changes it makes itself.
        /// </summary>
        private bool m_bIgnoreCheckChange;
        /// <summary>
        /// The row lists below are parallel: index i in each holds a control of data row i, which
        /// sits in table row i+1 under the header, and each of these controls has i as its Tag.
        /// </summary>
        private List<CheckBox> hCheckSelectList;
        private List<UnitTextBox> hEditAmountList;
        private List<SearchKontoTextBox> hEditKontoList;
        private List<UnitTextBox> hEditTaxPercentList;
        private List<UnitTextBox> hEditTaxList;
        private List<SearchTextBox> hEditBuchungstextList;
        /// <summary>
        /// Holds a button per row only when AddNewRow creates them and stays empty otherwise, which
        /// is why callers test Count &gt; row before indexing it.
        /// </summary>
        private List<SteuerUmschaltCoronaButton> hSulButtonList;
        private IContainer components;
        private Button buttonCancel;
        private Button buttonSave;
        private TableLayoutPanel table;
        private Label labelTotalAmount;
        private Button buttonDelete;
        private BorderColorPanel panel;
        private Label labelTax;
        private Label labelTaxPercent;
        private Label labelAmount;
        private RadioButton radioNetto;
        private RadioButton radioBrutto;
        private Button buttonCombine;
        private ContextMenuStrip contextMenuBuchtext;
        private ToolStripMenuItem menuItemBuchtextSchleppen;
        /// <summary>
        /// Set by OnOK when the booking was deleted and replaced by separate bookings, so the
        /// caller can tell this apart from an edited split.
        /// </summary>
        public bool CreatedNewBuchungen;
        private Label label1;
        private Label label3;
        private Label label6;

        /// <summary>
        /// Requires hBuchung.Betrag to be set, and needs at least one movement that yields a row,
        /// because row 0 is selected at the end. Rows are addressed by movement Position, so the
        /// movements that yield rows must come in order with positions 0, 1, 2, ... matching the
        /// rows that AddNewRow appends.
        /// </summary>
        public SplitDialog(Buchung hBuchung, bool bSplitOnHabenNichtSoll, KontoType kontoType)
        {
            UtilCol.Assert(hBuchung.Betrag != null);

            CreatedNewBuchungen = false;

            InitializeComponent();

            menuItemBuchtextSchleppen.Checked = AppContext.Context.CurrentBearbeiter.ContextBuchTextSplitOptions;

            toolTip.SetToolTip(buttonDelete, Global.RES("IDS_DELETE_KS_KT_TOOLTIP"));
            toolTip.SetToolTip(buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
            toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
            toolTip.SetToolTip(buttonCombine,
                "Markieren Sie über die linken Häkchen die Zeilen die Sie nicht mehr benötigen und klicken Sie auf diesen Schalter.\n\r" +
                "Alle selektierten Zeilen werden dann zu einer einzelnen Zusammengefasst bzw. gelöscht falls Ihre Summe 0 ergibt.");
            // Gives the header row the same fixed height as the data rows that AddNewRow appends,
            // replacing the designer's tall row.
            table.RowStyles[0] = new RowStyle(SizeType.Absolute, 27.0f);

            m_hBuchung = hBuchung;
            m_bSplitOnHabenNichtSoll = bSplitOnHabenNichtSoll;
            m_KontoType = kontoType;

            m_bAmountEnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            m_bTaxPercentEnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;
            m_bTaxEnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;

            // This is set before the lists exist, so the CheckedChanged handler
            // OnBruttoNettoChanged stops at its null check and the amounts are loaded as gross
            // values.
            radioBrutto.Checked = true;

            hCheckSelectList = new List<CheckBox>();
            hEditAmountList = new List<UnitTextBox>();
            hEditKontoList = new List<SearchKontoTextBox>();
            hEditTaxPercentList = new List<UnitTextBox>();
            hEditTaxList = new List<UnitTextBox>();
            hEditBuchungstextList = new List<SearchTextBox>();
            hSulButtonList = new List<SteuerUmschaltCoronaButton>();

            foreach (Bewegung hMovement in hBuchung.Bewegungen)
            {
                // A row is created for every movement on the split side and for every other-side
                // movement except the one at position 0, which is the amount being split.
                if (hMovement.IstHabenNichtSoll == m_bSplitOnHabenNichtSoll || hMovement.Position != 0)
                {
                    AddNewRow();

                    // Other-side movements are shown negated, e.g. an opposite movement of 20.00
                    // becomes -20.00, so the row amounts still add up to the split total.
                    if (hMovement.IstHabenNichtSoll == m_bSplitOnHabenNichtSoll)
                    {
                        hEditAmountList[hMovement.Position].Value = hMovement.Betrag;
                    }
                    else
                    {
                        hEditAmountList[hMovement.Position].Value = Decimal.Negate(hMovement.Betrag.Value);
                    }

                    hEditKontoList[hMovement.Position].Value = hMovement.Konto;

                    hEditTaxPercentList[hMovement.Position].Value = hMovement.USt;
                    // Tax is derived from the stored rate and the amount with the gross formula,
                    // since Brutto is active at this point.
                    hEditTaxList[hMovement.Position].Value = CalculateTax(hMovement.Position);

                    hEditBuchungstextList[hMovement.Position].Text = hMovement.Buchungstext;
                    // The tax fields become editable only for a general-ledger account that allows
                    // tax editing; personal or unknown accounts leave them disabled.
                    if (hMovement.Konto != null)
                    {
                        var t = AppContext.Context.DBContext.GetSachkonto(hMovement.Konto.Value);
                        hEditTaxPercentList[hMovement.Position].Enabled = t != null && t.SteuerEditierbar;
                        hEditTaxList[hMovement.Position].Enabled = t != null && t.SteuerEditierbar;
                    }
                    else
                    {
                        hEditTaxPercentList[hMovement.Position].Enabled = false;
                        hEditTaxList[hMovement.Position].Enabled = false;
                    }
                }
                else
                {
                    // The position-0 movement of the other side is the total being split; only its
                    // amount is shown.
                    labelTotalAmount.Text = $"{hMovement.Betrag:0.00}";
                }

                // Only rows that got a switch button are updated, using the movement's account and
                // the booking date.
                if (hSulButtonList.Count > hMovement.Position)
                {
                    hSulButtonList[hMovement.Position].UseUmschaltButton(hMovement.Konto, m_hBuchung.Datum);
                }
            }

            // Switching to Netto after loading runs OnBruttoNettoChanged, which subtracts each
            // row's tax, so the stored gross amounts appear as net values.
            if (AppContext.Context.CurrentBearbeiter.OptionBruttoIsDefaultInSplit == false)
            {
                radioNetto.Checked = true;
            }

            m_bIgnoreCheckChange = false;
            hEditAmountList[0].SelectAll();
        }

        /// <summary>
        /// Adds one empty data row at the bottom of the table and registers its controls in the
        /// parallel lists. The Tags and TabIndexes are taken from the list counts before the Add
        /// calls, so they equal the new row's index. The tab order steps by 5 per row, one for each
        /// of the row's five fields.
        /// </summary>
        private void AddNewRow()
        {
            CheckBox checkSelect = new CheckBox();
            var editAmount = new UnitTextBox();
            var editKonto = new SearchKontoTextBox();
            UnitTextBox editTaxPercent = new UnitTextBox();
            UnitTextBox editTax = new UnitTextBox();
            var editBuchungstext = new SearchTextBox();

            // 
            // checkSelect
            // 
            checkSelect.AutoSize = true;
            checkSelect.Location = new System.Drawing.Point(3, 3);
            checkSelect.Name = "checkSelect";
            checkSelect.Size = new System.Drawing.Size(14, 17);
            checkSelect.Dock = DockStyle.Fill;
            checkSelect.TabIndex = 0;
            checkSelect.TabStop = false;
            checkSelect.Text = "";
            // The row index; every handler reads it back to find the other controls of the same
            // row.
            checkSelect.Tag = hCheckSelectList.Count;
            checkSelect.UseVisualStyleBackColor = true;
            checkSelect.CheckedChanged += OnCheckedChanged;

            // 
            // editAmount
            // 
            editAmount.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (239)))), ((int) (((byte) (243)))),
                ((int) (((byte) (231)))));
            editAmount.IsCurrency = true;
            editAmount.Dock = DockStyle.Fill;
            editAmount.EnteringCents = m_bAmountEnteringCents;
            editAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            editAmount.Location = new System.Drawing.Point(3, 30);
            editAmount.Name = "editAmount";
            editAmount.Size = new System.Drawing.Size(122, 21);
            editAmount.Tag = hCheckSelectList.Count;
            // E.g. for the third row (two rows before it) the tab order is amount 11, account 12,
            // rate 13, tax 14 and text 15.
            editAmount.TabIndex = hEditTaxList.Count * 5 + 1;
            editAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editAmount.Unit = "";
            editAmount.Round = true;
            editAmount.AllowNegative = true;
            editAmount.Value = null;
            editAmount.Leave += OnLeaveAmount;

            // 
            // editKonto
            // 
            editKonto.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (239)))), ((int) (((byte) (243)))),
                ((int) (((byte) (231)))));
            editKonto.Dock = DockStyle.Fill;
            editKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            editKonto.Location = new System.Drawing.Point(131, 30);
            editKonto.Name = "editKonto";
            editKonto.SearchMode = false;
            editKonto.Size = new System.Drawing.Size(122, 21);
            editKonto.TabIndex = 1 + (hEditTaxList.Count * 5 + 1);
            editKonto.Tag = hCheckSelectList.Count;
            editKonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editKonto.Value = null;
            editKonto.Leave += OnLeaveKonto;
            editKonto.SearchEvent += OnSearchKonto;
            editKonto.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;

            // 
            // editTaxPercent
            // 
            editTaxPercent.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (239)))), ((int) (((byte) (243)))),
                ((int) (((byte) (231)))));
            editTaxPercent.IsCurrency = true;
            editTaxPercent.Dock = DockStyle.Fill;
            // Rate and tax start disabled and read-only; OnLeaveKonto enables them for accounts
            // that allow tax editing, and their values are chosen through OnEnterTax.
            editTaxPercent.Enabled = false;
            editTaxPercent.EnteringCents = m_bTaxPercentEnteringCents;
            editTaxPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            editTaxPercent.Location = new System.Drawing.Point(259, 30);
            editTaxPercent.Name = "editTaxPercent";
            editTaxPercent.Size = new System.Drawing.Size(122, 21);
            editTaxPercent.TabIndex = 2 + (hEditTaxList.Count * 5 + 1);
            editTaxPercent.Tag = hCheckSelectList.Count;
            editTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editTaxPercent.Unit = "%";
            editTaxPercent.Value = null;
            editTaxPercent.ReadOnly = true;
            editTaxPercent.Round = false;
            editTaxPercent.Leave += OnLeaveTaxPercent;
            editTaxPercent.Enter += OnEnterTax;

            // 
            // editTax
            // 
            editTax.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (239)))), ((int) (((byte) (243)))),
                ((int) (((byte) (231)))));
            editTax.IsCurrency = true;
            editTax.Dock = DockStyle.Fill;
            editTax.Enabled = false;
            editTax.EnteringCents = m_bTaxEnteringCents;
            editTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            editTax.Location = new System.Drawing.Point(387, 30);
            editTax.Name = "editTax";
            editTax.Size = new System.Drawing.Size(123, 21);
            editTax.TabIndex = 3 + (hEditTaxList.Count * 5 + 1);
            editTax.Tag = hCheckSelectList.Count;
            editTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editTax.Unit = "";
            editTax.Round = true;
            editTax.Value = null;
            editTax.ReadOnly = true;
            editTax.Leave += OnLeaveTax;
            editTax.Enter += OnEnterTax;

            // 
            // editBuchungstext
            // 
            editBuchungstext.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (239)))),
                ((int) (((byte) (243)))), ((int) (((byte) (231)))));
            editBuchungstext.Dock = DockStyle.Fill;
            editBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            editBuchungstext.Location = new System.Drawing.Point(131, 30);
            editBuchungstext.Name = "editBuchungstext";
            editBuchungstext.Size = new System.Drawing.Size(122, 21);
            editBuchungstext.TabIndex = 4 + (hEditTaxList.Count * 5 + 1);
            editBuchungstext.Tag = hCheckSelectList.Count;
            editBuchungstext.MaxLength = AppContext.Context.AdminOptions.LengthBuchText;
            editBuchungstext.Leave += OnLeaveBuchungstext;
            editBuchungstext.ContextMenuStrip = contextMenuBuchtext;
            // With the option on, a new row copies the text of the row above. Before the row is
            // added, RowCount is the header plus n rows, so RowCount - 2 is the last existing row,
            // e.g. 3 - 2 = 1 with two rows.
            if (table.RowCount > 1 && AppContext.Context.CurrentBearbeiter.ContextBuchTextSplitOptions)
            {
                editBuchungstext.Text = hEditBuchungstextList[table.RowCount - 2].Text;
            }
            else
            {
                editBuchungstext.Text = "";
            }

            editBuchungstext.SearchEvent += OnSearchBuchungstext;

            hCheckSelectList.Add(checkSelect);
            hEditAmountList.Add(editAmount);
            hEditKontoList.Add(editKonto);
            hEditTaxPercentList.Add(editTaxPercent);
            hEditTaxList.Add(editTax);
            hEditBuchungstextList.Add(editBuchungstext);

            // 
            // table
            // 
            table.SuspendLayout();
            // After the increment, RowCount - 1 is the new table row, one past the header plus the
            // earlier rows, so data row i lands in table row i+1.
            table.RowCount += 1;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 27.0f));
            table.Controls.Add(checkSelect, 0, table.RowCount - 1);
            table.Controls.Add(editAmount, 1, table.RowCount - 1);
            table.Controls.Add(editKonto, 2, table.RowCount - 1);
            table.Controls.Add(editTaxPercent, 4, table.RowCount - 1);
            table.Controls.Add(editTax, 5, table.RowCount - 1);
            table.Controls.Add(editBuchungstext, 6, table.RowCount - 1);
            // Column 3, between account and rate, stays empty unless this block adds the switch
            // button.
            if (AppContext.Context.FibuIsDE())
            {
                SteuerUmschaltCoronaButton sButton = null;
                // The test depends only on the current pool period. As long as that does not
                // change while the dialog is open, either every row gets a button or none does,
                // which keeps sButton.Tag equal to the row index.
                if ((AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 &&
                     AppContext.Context.CurrentPool.PoolMonth <= 12) ||
                    (AppContext.Context.CurrentPool.PoolYear == 2021 && AppContext.Context.CurrentPool.PoolMonth == 1))
                {
                    sButton = new SteuerUmschaltCoronaButton(editTaxPercent, false);
                    sButton.Tag = hSulButtonList.Count;
                    sButton.UseUmschaltButton(null, null);
                    sButton.Click += ChangeTaxCoronaPaket;
                    hSulButtonList.Add(sButton);
                    table.Controls.Add(sButton, 3, table.RowCount - 1);
                }
            }

            // Gives 28 pixels to the header and to each row, e.g. 3 rows give (3 + 1) * 28 = 112.
            table.Height = (hEditAmountList.Count + 1) * 28;
            table.ResumeLayout(false);
            table.PerformLayout();

            foreach (CheckBox c in hCheckSelectList)
            {
                c.Checked = false;
            }

            table.Refresh();
        }

        /// <summary>
        /// Returns the gross total that the rows add up to, for comparison with GetSplitBetrag. In
        /// Brutto mode this is the plain sum of the amounts. In Netto mode tax is added per rate:
        /// net amounts with the same nonzero rate are summed first and taxed once, rounded away
        /// from zero to cents, and rows on Ist13b or EU accounts add no tax. E.g. nets of 100 and
        /// 50 at 19 give 150 + 28.50 = 178.50.
        /// </summary>
        private decimal GetCurrentTotalAmount()
        {
            decimal result;

            result = 0;
            foreach (UnitTextBox hUnitTextBox in hEditAmountList)
            {
                if (hUnitTextBox.Value != null)
                {
                    result += hUnitTextBox.Value.Value;
                }
            }

            if (!radioBrutto.Checked)
            {
                // Maps each rate to its running net sum. Grouping changes the rounding: two rows
                // of 0.03 at 19 would each round to 0.01 tax (0.02 in all), while the group of
                // 0.06 gives 0.0114, which rounds to 0.01.
                var taxpRecord = new Dictionary<decimal, decimal>();
                for (int i = 0; i < hEditTaxList.Count; i++)
                {
                    if (hEditAmountList[i].Value != null)
                    {
                        Sachkonto s = null;
                        if (hEditKontoList[i].Value != null)
                        {
                            s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[i].Value.Value);
                        }

                        // A row without an account, or whose account is not a general-ledger
                        // account, still counts its tax when it has a rate.
                        if (s == null || (s.Ist13b == false && s.IstEUKonto == false))
                        {
                            if (hEditTaxPercentList[i].Value != null)
                            {
                                if (hEditTaxPercentList[i].Value.Value != 0)
                                {
                                    if (taxpRecord.ContainsKey(hEditTaxPercentList[i].Value.Value))
                                    {
                                        taxpRecord[hEditTaxPercentList[i].Value.Value] +=
                                            hEditAmountList[i].Value.Value;
                                    }
                                    else
                                    {
                                        taxpRecord.Add(hEditTaxPercentList[i].Value.Value, hEditAmountList[i].Value.Value);
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (KeyValuePair<decimal, decimal> kvp in taxpRecord)
                {
                    result += Decimal.Round(kvp.Value / 100.0M * kvp.Key, 2, MidpointRounding.AwayFromZero);
                }
            }

            return result;
        }

        /// <summary>
        /// Handles leaving a row's amount. If this was the last row and the rows do not yet reach
        /// the split total, an empty row is appended first so the rest has somewhere to go.
        /// AddRemainingAmount then gets true whenever the row left is not the last one, which after
        /// an append is always the case. E.g. with a split of 100, entering 60 in the only row
        /// appends row 1, and the rest of 40 lands in it.
        /// </summary>
        private void OnLeaveAmount(
            object sender,
            System.EventArgs e)
        {
            int rowid = (int) ((UnitTextBox) sender).Tag;
            if (rowid == hEditAmountList.Count - 1 && GetCurrentTotalAmount() != GetSplitBetrag())
            {
                AddNewRow();
            }

            hEditTaxList[rowid].Value = CalculateTax(rowid);
            AddRemainingAmount(rowid != hEditAmountList.Count - 1);
        }

        /// <summary>
        /// Checks the account entered in a row and sets up the row for it. A rejected or unknown
        /// account shows a warning and returns with focus back in the box, leaving the rest of the
        /// row and the remainder unchanged. A general-ledger account sets rate, tax and switch
        /// button, and may fill the text from its autotexts. A Debitor or Kreditor disables tax and
        /// puts its display name into the text. An empty box clears rate and tax. Every accepted
        /// case ends by rebalancing the remainder.
        /// </summary>
        private void OnLeaveKonto(
            object sender,
            System.EventArgs e)
        {
            var box = (SearchKontoTextBox) sender;
            int rowid = (int) ((SearchKontoTextBox) sender).Tag;

            if (box.Value != null)
            {
                KontoType kontoType = box.Value.GetKontoType();

                // The AND keeps only the allowed bits; if any bit is lost, the type is not
                // permitted, e.g. a Kreditor entered where only Sachkonto and Debitor are allowed.
                KontoType kontoTypeBemerk = kontoType & m_KontoType;
                if (kontoTypeBemerk != kontoType)
                {
                    MessageBoxEx.Show(this,
                        Global.RES("IDS_NO_CORRECT_KONTO"),
                        Global.RES("IDS_INPUT_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    box.Focus();
                    box.SelectAll();
                    return;
                }

                Sachkonto k = null;
                PersonenKonto p = null;

                // A type made only of Sachkonto bits is looked up as a general-ledger account.
                // Other types are looked up only when they are exactly Debitor or Kreditor;
                // otherwise both results stay null and the not-found warning appears.
                if ((kontoType & KontoType.Sachkonto) == kontoType)
                {
                    k = AppContext.Context.DBContext.GetSachkonto(box.Value.Value);
                }
                else if (kontoType == KontoType.Debitor)
                {
                    p = AppContext.Context.DBContext.GetDebitor(box.Value.Value);
                }
                else if (kontoType == KontoType.Kreditor)
                {
                    p = AppContext.Context.DBContext.GetKreditor(box.Value.Value);
                }

                if (k == null && p == null)
                {
                    MessageBoxEx.Show(this,
                        Global.RES("IDS_KONTO_NOT_FOUND"),
                        Global.RES("IDS_INPUT_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    box.Focus();
                    box.SelectAll();
                    return;
                }

                if (k != null)
                {
                    // Accounts with fixed tax get their default rate; editable ones keep whatever
                    // rate the row already has.
                    if (k.SteuerEditierbar == false)
                    {
                        hEditTaxPercentList[rowid].Value = AppContext.Context.DBContext.GetTaxPercentage(k);
                        hEditTaxList[rowid].Value = CalculateTax(rowid);
                    }

                    hEditTaxPercentList[rowid].Enabled = k.SteuerEditierbar;
                    hEditTaxList[rowid].Enabled = k.SteuerEditierbar;

                    // With a switch button, the rate is mapped for the booking date without
                    // switching back. OnLeaveTaxPercent is then called with this box as sender,
                    // which works because its Tag is the same row index.
                    if (hSulButtonList.Count > rowid)
                    {
                        hSulButtonList[rowid].UseUmschaltButton(k.ID, m_hBuchung.Datum);
                        hEditTaxPercentList[rowid].Value =
                            ChangeTaxPercentageCoronaPaket(hEditTaxPercentList[rowid].Value, hEditKontoList[rowid].Value,
                                m_hBuchung.Datum, false);
                        OnLeaveTaxPercent(sender, System.EventArgs.Empty);
                    }

                    // Autotext is offered only for an empty text: a single stored text is filled
                    // in directly, several open a chooser, and none leaves the text empty.
                    if (hEditBuchungstextList[rowid].Text == "")
                    {
                        SortableBindingList<SachkontoAutotext> shortList =
                            AppContext.Context.DBContext.GetSachkontoAutotexte(Convert.ToInt32(box.Value),
                                m_bSplitOnHabenNichtSoll);
                        if (shortList.Count == 1)
                        {
                            hEditBuchungstextList[rowid].Text = shortList[0].Buchungstext;
                        }

                        if (shortList.Count > 1)
                        {
                            var dlg = new SachkontoAutotextDialog(Convert.ToInt32(box.Value), m_bSplitOnHabenNichtSoll,
                                shortList);
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                hEditBuchungstextList[rowid].Text = dlg.SelectedText;
                            }
                        }
                    }
                }
                else
                {
                    // personenkonto
                    hEditTaxPercentList[rowid].Enabled = false;
                    hEditTaxList[rowid].Enabled = false;
                    hEditBuchungstextList[rowid].Text = p.DisplayName;
                    if (hSulButtonList.Count > rowid)
                    {
                        hSulButtonList[rowid].UseUmschaltButton(null, null);
                    }
                }
            }
            else
            {
                hEditTaxPercentList[rowid].Value = null;
                hEditTaxPercentList[rowid].Enabled = false;
                hEditTaxList[rowid].Value = null;
                hEditTaxList[rowid].Enabled = false;
                if (hSulButtonList.Count > rowid)
                {
                    hSulButtonList[rowid].UseUmschaltButton(null, null);
                }
            }

            // Focus follows the fields that the account left enabled: it moves out of a disabled
            // rate field to the text, or from the text back to an enabled rate.
            if (hEditTaxPercentList[rowid] == ActiveControl && !hEditTaxPercentList[rowid].Enabled)
            {
                ActiveControl = hEditBuchungstextList[rowid];
            }
            else if (hEditBuchungstextList[rowid] == ActiveControl && hEditTaxPercentList[rowid].Enabled)
            {
                ActiveControl = hEditTaxPercentList[rowid];
            }

            AddRemainingAmount(rowid != hEditAmountList.Count - 1);
        }

        /// <summary>
        /// The amount to distribute is the first other-side movement at position 0; a null amount
        /// or no such movement gives 0. It is read from the booking on every call, so edits in the
        /// rows never change it.
        /// </summary>
        private decimal GetSplitBetrag()
        {
            foreach (Bewegung hMovement in m_hBuchung.Bewegungen)
            {
                if (hMovement.IstHabenNichtSoll != m_bSplitOnHabenNichtSoll && hMovement.Position == 0)
                {
                    return hMovement.Betrag ?? 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Keeps the rows summing to GetSplitBetrag by changing only the last row. If the last row
        /// has an amount, the missing difference is added to it, or put into a new row when
        /// bAddRestToLastRow is false; an empty last row simply receives the difference. If the
        /// result would be exactly 0, the last row is removed instead. E.g. with a split of 100 and
        /// rows of 60 and 30, leaving row 0 makes the last row 30 + 10 = 40.
        /// </summary>
        private void AddRemainingAmount(bool bAddRestToLastRow)
        {
            int lastRow = hEditAmountList.Count - 1;

            decimal currentAmount = GetCurrentTotalAmount();
            decimal amount;
            // In Netto mode the total includes tax, so the gross difference is turned into the
            // net amount of the row that takes it (GetRestAmount).
            if (currentAmount != GetSplitBetrag())
            {
                // In Netto mode the last row's own rate turns the gross difference into its net
                // amount.
                if (hEditAmountList[lastRow].Value != null)
                {
                    amount = hEditAmountList[lastRow].Value.Value +
                             GetRestAmount(lastRow, GetSplitBetrag() - currentAmount);
                }
                else
                {
                    amount = GetRestAmount(lastRow, GetSplitBetrag() - currentAmount);
                }

                // E.g. a last row of 10 while the total is 110 gives 10 + (-10) = 0, so that row
                // is dropped.
                if (amount != 0)
                {
                    if (hEditAmountList[lastRow].Value != null)
                    {
                        if (bAddRestToLastRow)
                        {
                            hEditAmountList[lastRow].Value = amount;
                        }
                        else
                        {
                            AddNewRow();
                            // The new row has no rate yet, so it takes the whole difference
                            // unconverted.
                            hEditAmountList[lastRow + 1].Value = GetRestAmount(lastRow + 1, GetSplitBetrag() - currentAmount);
                        }
                    }
                    else
                    {
                        hEditAmountList[lastRow].Value = amount;
                    }
                }
                else
                {
                    RemoveLastRow();
                }
            }
        }

        /// <summary>
        /// The amount for row iRow that covers the gross difference decDiff: in Brutto mode the
        /// difference itself, in Netto mode its net part at the row's tax rate (none on §13b/EU
        /// accounts), rounded to cents.
        /// </summary>
        private decimal GetRestAmount(int iRow, decimal decDiff)
        {
            if (radioBrutto.Checked || hEditTaxPercentList[iRow].Value.GetValueOrDefault() == 0)
            {
                return decDiff;
            }

            if (hEditKontoList[iRow].Value != null)
            {
                Sachkonto s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[iRow].Value.Value);
                if (s != null && (s.Ist13b || s.IstEUKonto))
                {
                    return decDiff;
                }
            }

            // E.g. a difference of 119.00 at 19 gives 119 / 1.19 = 100.00 net.
            return Decimal.Round(decDiff / (1 + hEditTaxPercentList[iRow].Value.Value / 100.0m), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Runs the account search with the text typed so far, limited to the allowed types;
        /// cancelling clears the box instead of keeping the typed text.
        /// </summary>
        private void OnSearchKonto(object sender, StringEventArg e)
        {
            var senderEditControl = (SearchKontoTextBox) sender;

            var kontoDialog = new KontoSearchDialog(e.text, m_KontoType);
            if (kontoDialog.ShowDialog() == DialogResult.OK)
            {
                senderEditControl.Value = kontoDialog.SelectedKonto;
            }
            else
            {
                senderEditControl.Value = null;
            }
        }

        /// <summary>
        /// Picks a booking-text template matching the typed text; cancelling empties the field.
        /// </summary>
        private void OnSearchBuchungstext(object sender, StringEventArg e)
        {
            var senderEditControl = (SearchTextBox) sender;

            var templateDialog = new TemplateSelectionDialog(BuchungsType.Unknown, e.text);
            if (templateDialog.ShowDialog() == DialogResult.OK)
            {
                senderEditControl.Text = templateDialog.SelectedTemplate.Buchungstext;
            }
            else
            {
                senderEditControl.Text = null;
            }
        }

        /// <summary>
        /// Wired only to radioBrutto, whose CheckedChanged fires both when it is checked and when
        /// checking Netto unchecks it, so one handler sees every switch. Each row with an amount, a
        /// tax and an account that is neither Ist13b nor EU is converted: to gross by adding its
        /// tax field, to net by subtracting it. E.g. 119.00 with tax 19.00 becomes 100.00. The tax
        /// fields stay as they are, and rows without an account are left alone. The remainder is
        /// then rebalanced into the last row.
        /// </summary>
        private void OnBruttoNettoChanged(object sender, System.EventArgs e)
        {
            // The constructor sets radioBrutto.Checked before it creates the lists, which raises
            // this event while they are still null.
            if (hEditAmountList == null)
            {
                return;
            }

            for (int i = 0; i < hEditAmountList.Count; i++)
            {
                if (hEditAmountList[i].Value != null)
                {
                    if (hEditTaxList[i].Value != null)
                    {
                        if (hEditKontoList[i].Value != null)
                        {
                            Sachkonto s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[i].Value.Value);
                            if (s == null || (s.Ist13b == false && s.IstEUKonto == false))
                            {
                                if (radioBrutto.Checked)
                                {
                                    hEditAmountList[i].Value += hEditTaxList[i].Value.Value;
                                }
                                else
                                {
                                    hEditAmountList[i].Value -= hEditTaxList[i].Value.Value;
                                }
                            }
                        }
                    }
                }
            }

            AddRemainingAmount(true);
        }

        /// <summary>
        /// Derives the rate from the row's amount and tax, rounded away from zero to one decimal; a
        /// whole result is returned without fraction digits. The gross formula applies only in
        /// Brutto mode for a general-ledger account that is neither Ist13b nor EU; otherwise the
        /// tax is taken as a share of the amount. Returns null when the account, amount or tax is
        /// missing.
        /// </summary>
        private decimal? CalculateTaxPercentage(int iRow)
        {
            if (hEditKontoList[iRow].Value == null)
            {
                return null;
            }

            decimal? amount = hEditAmountList[iRow].Value;
            decimal? tax = hEditTaxList[iRow].Value;
            Sachkonto s = null;
            if (hEditKontoList[iRow].Value != null)
            {
                s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[iRow].Value.Value);
            }

            if (radioBrutto.Checked && s != null && s.Ist13b == false && s.IstEUKonto == false)
            {
                if (tax != null && amount != null)
                {
                    // Gross case: amount divided by net, minus 1. E.g. 119 and 19 give 119 / 100 =
                    // 1.19, minus 1, times 100 = 19.0, returned as 19.
                    decimal result =
                        Decimal.Round(
                            (((amount.GetValueOrDefault()) / (amount.GetValueOrDefault() - tax.GetValueOrDefault()) - 1.0m) *
                             100),
                            1, MidpointRounding.AwayFromZero);
                    if (Decimal.Floor(result) == result)
                    {
                        return Decimal.Floor(result);
                    }
                    else
                    {
                        return result;
                    }
                }
                else
                {
                    return (decimal?) null;
                }
            }
            else
            {
                if (tax != null && amount != null)
                {
                    // Net case: tax divided by amount. E.g. 100 and 7 give 7.0, returned as 7; 100
                    // and 7.25 give 7.25, rounded to 7.3.
                    decimal result =
                        Decimal.Round((tax.GetValueOrDefault() / amount.GetValueOrDefault() * 100.0m), 1,
                            MidpointRounding.AwayFromZero);
                    if (Decimal.Floor(result) == result)
                    {
                        return Decimal.Floor(result);
                    }
                    else
                    {
                        return result;
                    }
                }
                else
                {
                    return (decimal?) null;
                }
            }
        }

        /// <summary>
        /// The inverse of CalculateTaxPercentage: it computes the tax from amount and rate, rounded
        /// away from zero to cents, and chooses between the gross and net formula in the same way.
        /// Returns null when the account, amount or rate is missing, so a row with an empty account
        /// carries no tax.
        /// </summary>
        private decimal? CalculateTax(int iRow)
        {
            if (hEditKontoList[iRow].Value == null)
            {
                return null;
            }

            decimal? amount = hEditAmountList[iRow].Value;
            decimal? amountPercentage = hEditTaxPercentList[iRow].Value;
            Sachkonto s = null;
            if (hEditKontoList[iRow].Value != null)
            {
                s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[iRow].Value.Value);
            }

            if (radioBrutto.Checked && s != null && s.Ist13b == false && s.IstEUKonto == false)
            {
                if (amountPercentage != null && amount != null)
                {
                    // Gross case: the amount minus its net part, e.g. 119 at 19 gives 119 - 119 /
                    // 1.19 = 19.00.
                    return Decimal.Round(
                        ((amount.GetValueOrDefault()) - amount.GetValueOrDefault() /
                            (1 + (amountPercentage.GetValueOrDefault() / 100.0m))),
                        2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    return (decimal?) null;
                }
            }
            else
            {
                if (amountPercentage != null && amount != null)
                {
                    // Net case: amount times rate, e.g. 100 at 7 gives 7.00. This formula also
                    // serves Brutto mode for Ist13b, EU or non-general-ledger accounts.
                    return Decimal.Round((amount.GetValueOrDefault() / 100.0m) * amountPercentage.GetValueOrDefault(),
                        2,
                        MidpointRounding.AwayFromZero);
                }
                else
                {
                    return (decimal?) null;
                }
            }
        }

        /// <summary>
        /// Recomputes the row's tax from its rate and rebalances the remainder. OnLeaveKonto,
        /// OnEnterTax and ChangeTaxCoronaPaket also call it directly with their own senders, so it
        /// relies only on the sender's Tag holding the row index.
        /// </summary>
        private void OnLeaveTaxPercent(
            object sender,
            System.EventArgs e)
        {
            int rowid = (int) ((Control) sender).Tag;

            hEditTaxList[rowid].Value = CalculateTax(rowid);
            AddRemainingAmount(rowid != hEditAmountList.Count - 1);
        }

        /// <summary>
        /// Keeps rate and tax consistent after the tax field is left. If the tax still equals what
        /// the rate gives, only the remainder is rebalanced. Otherwise the rate is derived back
        /// from the tax, and an emptied tax clears the rate. E.g. a Netto amount of 100 with the
        /// tax changed to 7 gives a rate of 7.
        /// </summary>
        private void OnLeaveTax(
            object sender,
            System.EventArgs e)
        {
            int rowid = (int) ((UnitTextBox) sender).Tag;

            if (hEditTaxList[rowid].Value != null)
            {
                if (hEditTaxPercentList[rowid].Value != null)
                {
                    if (hEditTaxList[rowid].Value == CalculateTax(rowid))
                    {
                        AddRemainingAmount(rowid != hEditAmountList.Count - 1);
                        return;
                    }
                }
            }

            hEditTaxPercentList[rowid].Value = CalculateTaxPercentage(rowid);
            AddRemainingAmount(rowid != hEditAmountList.Count - 1);
        }

        /// <summary>
        /// Turns row iRow into a standalone booking. hBuchung is filled from the original and given
        /// the row's amount and text; its first split-side movement gets the row's account and
        /// rate, and the booking is saved at once. In Netto mode a positive tax is added for a
        /// regular general-ledger account, so the booking holds the gross amount.
        /// </summary>
        private void CopyBuchungWithNewBewegungen(Buchung hBuchung, int iRow)
        {
            hBuchung.CopyFrom(m_hBuchung);

            decimal betrag = hEditAmountList[iRow].Value.GetValueOrDefault();
            Sachkonto s = null;
            if (hEditKontoList[iRow].Value != null)
            {
                s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[iRow].Value.Value);
            }

            if (radioNetto.Checked)
            {
                if (hEditTaxList[iRow].Value != null)
                {
                    if (hEditTaxList[iRow].Value.Value > 0)
                    {
                        if (s != null && s.Ist13b == false && s.IstEUKonto == false)
                        {
                            betrag += hEditTaxList[iRow].Value.Value;
                        }
                    }
                }
            }

            // Amounts are stored as positive values: a negative row, e.g. -20.00, becomes 20.00
            // and every movement switches side, which books the same effect in the opposite
            // direction.
            bool bNegate = betrag < 0;
            if (bNegate)
            {
                hBuchung.Betrag = Decimal.Negate(betrag);
            }
            else
            {
                hBuchung.Betrag = betrag;
            }

            hBuchung.Buchungstext = hEditBuchungstextList[iRow].Text;

            // This runs before the side switch below, so the movement is found on the split side
            // as copied, and only the first match gets the row's account and rate.
            foreach (Bewegung hMovement in hBuchung.Bewegungen)
            {
                if (hMovement.IstHabenNichtSoll == m_bSplitOnHabenNichtSoll)
                {
                    hMovement.Konto = hEditKontoList[iRow].Value;
                    hMovement.USt = hEditTaxPercentList[iRow].Value;
                    break;
                }
            }

            if (bNegate)
            {
                foreach (Bewegung hMovement in hBuchung.Bewegungen)
                {
                    hMovement.IstHabenNichtSoll = !hMovement.IstHabenNichtSoll;
                }
            }

            AppContext.Context.SaveBuchung(hBuchung, false);
        }

        /// <summary>
        /// Applies the rows to the booking. An excess over the split total is refused with a
        /// warning, while a shortfall passes this check. If two or more rows name a personal
        /// account, the user may replace the booking by one booking per row. Otherwise the rows are
        /// reordered, turned into movements and written back to m_hBuchung, with the last row
        /// taking the exact rest.
        /// </summary>
        private void OnOK(
            object sender,
            System.EventArgs e)
        {
            decimal amount = GetCurrentTotalAmount();
            amount -= GetSplitBetrag();
            
            // E.g. with a split of 100, rows summing to 100.50 give 0.50 and stop here, while
            // 99.50 gives -0.50 and continues.
            if (amount > 0)
            {
                MessageBoxEx.Show(this,
                    string.Format(Global.RES("IDS_TOO_MUCH_IN_SPLIT"), amount),
                    Global.RES("IDS_INPUT_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // bIstHaben marks that a row with a personal account was already seen; the second such
            // row raises the question below.
            bool bIstHaben = false;
            for (int i = 0; i < hEditKontoList.Count; i++)
            {
                if (hEditKontoList[i].Value != null &&
                    ((hEditKontoList[i].Value.GetKontoType()) & KontoType.Personenkonto) != 0)
                {
                    if (bIstHaben)
                    {
                        if (MessageBoxEx.Show(
                            this,
                            Global.RES("IDS_MULTIPLE_PERSKONTO_ON_SPLIT"),
                            Global.RES("IDS_INFORMATION"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return;
                        }

                        // The OCR capture thread is paused, one new booking is saved per row, and
                        // then the original booking is deleted after its split was removed.
                        m_hBuchung.DeleteSplit();

                        AppContext.OCRErfassung.PauseThread();


                        for (int j = 0; j < hEditKontoList.Count; j++)
                        {
                            Buchung hBook = new Buchung();
                            CopyBuchungWithNewBewegungen(hBook, j);
                        }

                        AppContext.Context.DeleteBuchung(m_hBuchung);
                        CreatedNewBuchungen = true;
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }

                    bIstHaben = true;
                }
            }

            // Section tackles the complexity of "Splittung" the Entry and having all records
            // "positive". We are changing the layout in the Screen.
            // Swapping data across so that the spaces are in order.
            // Conversion of negative to opposing value.

            for (int i = 1; i < hEditKontoList.Count; i++)
            {
                // Any row after the first that names a personal account is swapped into row 0 with
                // all its fields. At this point at most one row has such an account, because two
                // or more returned above.
                if (hEditKontoList[i].Value != null &&
                    ((hEditKontoList[i].Value.GetKontoType()) & KontoType.Personenkonto) != 0)
                {
                    decimal? tempAmount = hEditAmountList[0].Value;
                    int? tempKonto = hEditKontoList[0].Value;
                    decimal? tempTax = hEditTaxList[0].Value;
                    decimal? tempTaxPerc = hEditTaxPercentList[0].Value;
                    string tempBuchtext = hEditBuchungstextList[0].Text;

                    hEditAmountList[0].Value = hEditAmountList[i].Value;
                    hEditKontoList[0].Value = hEditKontoList[i].Value;
                    hEditTaxList[0].Value = hEditTaxList[i].Value;
                    hEditTaxPercentList[0].Value = hEditTaxPercentList[i].Value;
                    hEditBuchungstextList[0].Text = hEditBuchungstextList[i].Text;

                    hEditAmountList[i].Value = tempAmount;
                    hEditKontoList[i].Value = tempKonto;
                    hEditTaxList[i].Value = tempTax;
                    hEditTaxPercentList[i].Value = tempTaxPerc;
                    hEditBuchungstextList[i].Text = tempBuchtext;
                }
            }

            // If row 0 is negative, it is swapped with the row holding the largest amount, so the
            // first movement written is positive where possible. When no row has a larger amount,
            // iBestPositive stays 0 and the swap changes nothing.
            if (hEditAmountList[0].Value != null)
            {
                if (hEditAmountList[0].Value.Value < 0)
                {
                    int iBestPositive = 0;
                    decimal amHighestValue = hEditAmountList[0].Value.Value;
                    for (int i = 1; i < hEditAmountList.Count; i++)
                    {
                        if (hEditAmountList[i].Value != null)
                        {
                            if (hEditAmountList[i].Value.Value > amHighestValue)
                            {
                                iBestPositive = i;
                                amHighestValue = hEditAmountList[i].Value.Value;
                            }
                        }
                    }

                    decimal? tempAmount = hEditAmountList[0].Value;
                    int? tempKonto = hEditKontoList[0].Value;
                    decimal? tempTax = hEditTaxList[0].Value;
                    decimal? tempTaxPerc = hEditTaxPercentList[0].Value;
                    string tempBuchtext = hEditBuchungstextList[0].Text;

                    hEditAmountList[0].Value = hEditAmountList[iBestPositive].Value;
                    hEditKontoList[0].Value = hEditKontoList[iBestPositive].Value;
                    hEditTaxList[0].Value = hEditTaxList[iBestPositive].Value;
                    hEditTaxPercentList[0].Value = hEditTaxPercentList[iBestPositive].Value;
                    hEditBuchungstextList[0].Text = hEditBuchungstextList[iBestPositive].Text;

                    hEditAmountList[iBestPositive].Value = tempAmount;
                    hEditKontoList[iBestPositive].Value = tempKonto;
                    hEditTaxList[iBestPositive].Value = tempTax;
                    hEditTaxPercentList[iBestPositive].Value = tempTaxPerc;
                    hEditBuchungstextList[iBestPositive].Text = tempBuchtext;
                }
            }

            // The new movement list starts with the first other-side movement, which carries the
            // total. Any further other-side movements are dropped here and rebuilt from the rows.
            LinkedList<Bewegung> alBewegungen = new LinkedList<Bewegung>();

            foreach (Bewegung hBewegung in m_hBuchung.Bewegungen)
            {
                if (hBewegung.IstHabenNichtSoll != m_bSplitOnHabenNichtSoll)
                {
                    alBewegungen.AddLast(hBewegung);
                    break;
                }
            }

            int position = 0;
            decimal iTotalAmount = 0;
            // Every row but the last becomes a movement unless it is empty or zero, and positions
            // run from 0 without gaps because skipped rows use none. Negative rows go to the other
            // side with the positive value. In Netto mode the tax is added for regular
            // general-ledger accounts, so the movements hold gross amounts.
            for (int i = 0; i < hEditAmountList.Count - 1; i++)
            {
                if (hEditAmountList[i].Value != null)
                {
                    if (hEditAmountList[i].Value.Value != 0)
                    {
                        Bewegung hBewegung = new Bewegung(m_hBuchung);
                        hBewegung.Buchungstext = hEditBuchungstextList[i].Text;
                        Sachkonto s = null;
                        if (hEditKontoList[i].Value != null)
                        {
                            s = AppContext.Context.DBContext.GetSachkonto(hEditKontoList[i].Value.Value);
                        }

                        if (hEditAmountList[i].Value.Value < 0)
                        {
                            if (radioBrutto.Checked || hEditTaxList[i].Value == null || hEditTaxList[i].Value.Value == 0
                                || (s != null && (s.Ist13b || s.IstEUKonto)))
                            {
                                hBewegung.Betrag = Decimal.Negate(hEditAmountList[i].Value.Value);
                            }
                            else
                            {
                                hBewegung.Betrag = Decimal.Negate(hEditAmountList[i].Value.Value +
                                                                  hEditTaxList[i].Value.Value);
                            }

                            hBewegung.IstHabenNichtSoll = !m_bSplitOnHabenNichtSoll;
                            // iTotalAmount tracks the signed, cent-rounded sum already booked;
                            // Decimal.Round with two arguments rounds half to even.
                            iTotalAmount -= Decimal.Round(hBewegung.Betrag.Value, 2);
                        }
                        else
                        {
                            if (radioBrutto.Checked || hEditTaxList[i].Value == null || hEditTaxList[i].Value.Value == 0
                                || (s != null && (s.Ist13b || s.IstEUKonto)))
                            {
                                hBewegung.Betrag = hEditAmountList[i].Value.Value;
                            }
                            else
                            {
                                hBewegung.Betrag = hEditAmountList[i].Value.Value + hEditTaxList[i].Value.Value;
                            }

                            hBewegung.IstHabenNichtSoll = m_bSplitOnHabenNichtSoll;
                            iTotalAmount += Decimal.Round(hBewegung.Betrag.Value, 2);
                        }

                        hBewegung.Konto = hEditKontoList[i].Value;
                        hBewegung.KSt = false;
                        hBewegung.Position = position++;
                        hBewegung.USt = hEditTaxPercentList[i].Value;

                        alBewegungen.AddLast(hBewegung);
                    }
                }
            }

            int lastRow = hEditAmountList.Count - 1;
            // The last row's movement gets exactly what is left, not its entered value, and only
            // if that row has a nonzero value. E.g. a split of 100 with earlier rows of 60.00 and
            // -5.00 gives 100 - 55 = 45. A negative rest goes to the other side as a positive
            // amount.
            iTotalAmount = GetSplitBetrag() - iTotalAmount;

            if (hEditAmountList[lastRow].Value != null)
            {
                if (hEditAmountList[lastRow].Value.Value != 0)
                {
                    Bewegung hBewegung = new Bewegung(m_hBuchung);
                    hBewegung.Buchungstext = hEditBuchungstextList[lastRow].Text;

                    if (iTotalAmount < 0)
                    {
                        hBewegung.Betrag = Decimal.Negate(iTotalAmount);
                        hBewegung.IstHabenNichtSoll = !m_bSplitOnHabenNichtSoll;
                    }
                    else
                    {
                        hBewegung.Betrag = iTotalAmount;
                        hBewegung.IstHabenNichtSoll = m_bSplitOnHabenNichtSoll;
                    }

                    hBewegung.Konto = hEditKontoList[lastRow].Value;
                    hBewegung.KSt = false;
                    hBewegung.Position = position;
                    hBewegung.USt = hEditTaxPercentList[lastRow].Value;

                    alBewegungen.AddLast(hBewegung);
                }
            }

            m_hBuchung.Bewegungen = alBewegungen;
            // The booking counts as split only with more than two movements, that is the total
            // plus at least two rows; a single row gives a plain two-movement booking.
            m_hBuchung.IstSplit = alBewegungen.Count > 2;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// After confirmation, removes the split through DeleteSplit and closes with OK so the
        /// caller picks up the change; the rows are discarded.
        /// </summary>
        private void OnDelete(
            object sender,
            System.EventArgs e)
        {
            if (MessageBoxEx.Show(
                this,
                Global.RES("IDS_DELETE_SPLIT_QUESTION"),
                Global.RES("IDS_DELETE_QUESTION_TITLE"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_hBuchung.DeleteSplit();

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// F9 saves and F6 removes the split, both through the buttons' click handlers, so they
        /// behave like mouse clicks.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                buttonSave.PerformClick();
                e.Handled = true;
            }
            else
            {
                if (e.KeyCode == Keys.F6)
                {
                    buttonDelete.PerformClick();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Merges the checked rows into the first of them. OnCheckedChanged keeps the checked rows
        /// a run that reaches the last row, so removing every row after the first checked one
        /// removes exactly the others. A zero sum removes that row as well; otherwise it keeps the
        /// summed amount with account, rate and tax cleared.
        /// </summary>
        private void OnCombine(object sender, System.EventArgs e)
        {
            int iFirstRow = Int32.MaxValue;
            decimal amAmount;
            decimal amTax;

            amAmount = 0;
            amTax = 0;

            // The Tags give each row's index; missing amounts or taxes count as 0.
            foreach (CheckBox check in hCheckSelectList)
            {
                if (check.Checked)
                {
                    if ((int) check.Tag < iFirstRow)
                    {
                        iFirstRow = (int) check.Tag;
                    }

                    if (hEditAmountList[(int) check.Tag].Value.HasValue)
                    {
                        amAmount = amAmount + hEditAmountList[(int) check.Tag].Value.Value;
                    }

                    if (hEditTaxList[(int) check.Tag].Value.HasValue)
                    {
                        amTax = amTax + hEditTaxList[(int) check.Tag].Value.Value;
                    }
                }
            }

            if (iFirstRow == Int32.MaxValue)
            {
                return;
            }

            // Delete row in order to free up space for combined value.
            while (hCheckSelectList.Count > iFirstRow + 1)
            {
                RemoveLastRow();
            }

            // A zero sum, e.g. 40 and -40, also removes the first checked row, which by now is the
            // last row.
            if (amAmount == 0)
            {
                RemoveLastRow();
                return;
            }

            // In Netto mode the summed taxes go into the amount, because a row without a rate adds
            // no tax in GetCurrentTotalAmount and the total would otherwise drop. E.g. nets of 100
            // (tax 19) and 50 (tax 9.50) become one row of 178.50.
            hEditAmountList[iFirstRow].Value = amAmount +
                                               (radioNetto.Checked
                                                   ? amTax
                                                   : 0);
            hEditKontoList[iFirstRow].Value = null;
            hEditTaxList[iFirstRow].Value = null;
            hEditTaxPercentList[iFirstRow].Value = null;
            hCheckSelectList[iFirstRow].Checked = false;
        }

        /// <summary>
        /// Releases the designer container, which owns the context menu, before the base dialog
        /// disposes itself.
        /// </summary>
        protected override void Dispose(
            bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes the last data row, undoing AddNewRow: its controls leave the table and its
        /// entries leave every parallel list, and the table loses one row style, one row count and
        /// 28 pixels of height. The switch button is removed only when that row has one. Any
        /// exception is logged with the index and row count instead of being thrown, and the table
        /// is refreshed either way.
        /// </summary>
        private void RemoveLastRow()
        {
            int index = hEditAmountList.Count - 1;

            try
            {
                table.Controls.Remove(hCheckSelectList[index]);
                table.Controls.Remove(hEditAmountList[index]);
                hEditKontoList[index].Leave -= OnLeaveKonto;
                table.Controls.Remove(hEditKontoList[index]);
                if (hSulButtonList.Count > index)
                {
                    hSulButtonList[index].Click -= ChangeTaxCoronaPaket;
                    table.Controls.Remove(hSulButtonList[index]);
                    hSulButtonList.RemoveAt(index);
                }

                table.Controls.Remove(hEditTaxPercentList[index]);
                table.Controls.Remove(hEditTaxList[index]);
                table.Controls.Remove(hEditBuchungstextList[index]);

                hCheckSelectList.RemoveAt(index);
                hEditAmountList.RemoveAt(index);
                hEditKontoList.RemoveAt(index);
                hEditTaxPercentList.RemoveAt(index);
                hEditTaxList.RemoveAt(index);
                hEditBuchungstextList.RemoveAt(index);

                table.SuspendLayout();
                table.RowStyles.RemoveAt(index);
                table.RowCount--;
                table.Height -= 28;
                table.ResumeLayout(false);
                table.PerformLayout();
            }
            catch (Exception e)
            {
                UtilCol.Log.WriteMessage("SplitDialog: " + e.Message + " Liste Eintrag entfernt " + index + " von " +
                                         table.RowCount);
            }

            table.Refresh();
        }

        /// <summary>
        /// A click on any selection box checks that row and every row below it and unchecks the
        /// rows above, whatever the new state of the clicked box. E.g. with five rows, clicking
        /// index 2 checks rows 2, 3 and 4 and clears rows 0 and 1.
        /// </summary>
        private void OnCheckedChanged(object sender, System.EventArgs e)
        {
            if (m_bIgnoreCheckChange)
            {
                return;
            }

            m_bIgnoreCheckChange = true;

            int rowid = (int) ((CheckBox) sender).Tag;
            for (int iRow = 0; iRow < rowid; iRow++)
            {
                hCheckSelectList[iRow].Checked = false;
            }

            for (int iRow = rowid; iRow < hCheckSelectList.Count; iRow++)
            {
                hCheckSelectList[iRow].Checked = true;
            }

            m_bIgnoreCheckChange = false;
        }

        /// <summary>
        /// Entering a rate or tax box opens a chooser of the valid tax values instead of free
        /// input, as both boxes are read-only. Cancelling clears the rate. The tax is then
        /// recomputed through OnLeaveTaxPercent, and focus moves on: from the rate box to the text,
        /// and from the tax box to the account.
        /// </summary>
        private void OnEnterTax(object sender, System.EventArgs e)
        {
            var rowid = (int) ((UnitTextBox) sender).Tag;
            if (UtilCol.Assert(rowid >= 0 && rowid < hEditTaxPercentList.Count))
            {
                return;
            }

            List<string> shortList = AppContext.Context.DBContext.GetValidTaxValueStrings();
            var dlg = new StringSelectorDialog(shortList) {Text = Global.RES("IDS_PLEASE_SELECT_TAX")};
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The selected entry without its last two characters is parsed as the rate, using
                // the current culture.
                hEditTaxPercentList[rowid].Value =
                    Convert.ToDecimal(shortList[dlg.SelectedIndex].Substring(0,
                        shortList[dlg.SelectedIndex].Length - 2));
            }
            else
            {
                hEditTaxPercentList[rowid].Value = null;
            }

            OnLeaveTaxPercent(sender, System.EventArgs.Empty);

            if ((((UnitTextBox) sender).Name == "editTaxPercent"))
            {
                hEditBuchungstextList[rowid].Focus();
            }
            else
            {
                hEditKontoList[rowid].Focus();
            }
        }

        /// <summary>
        /// With the carry-over option on, a text left in one row is copied into the next row when
        /// that row's text is empty; the last row has no next row and copies nothing.
        /// </summary>
        private void OnLeaveBuchungstext(object sender, System.EventArgs e)
        {
            int iRowid = (int) ((SearchTextBox) sender).Tag;
            if ((hEditBuchungstextList.Count - 1 > iRowid) &&
                string.IsNullOrEmpty(hEditBuchungstextList[iRowid + 1].Text) &&
                AppContext.Context.CurrentBearbeiter.ContextBuchTextSplitOptions)
            {
                hEditBuchungstextList[iRowid + 1].Text = hEditBuchungstextList[iRowid].Text;
            }
        }

        /// <summary>
        /// The menu item toggles itself on click. Its new state is stored in the current user's
        /// record and saved, and AddNewRow and OnLeaveBuchungstext read it from there each time.
        /// </summary>
        private void OnBuchtextSchleppenChanged(object sender, System.EventArgs e)
        {
            var menuItem = (ToolStripMenuItem) sender;
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            hBear.ContextBuchTextSplitOptions = menuItem.Checked;
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        // Method to manage the tax percent field in the event the
        // corona package 2020 is active
        private void ChangeTaxCoronaPaket(object sender, System.EventArgs e)
        {
            // The button's Tag is its row index. A click maps the rate with changeBack set, so a
            // reduced rate switches back to the normal one.
            var rowid = (int) ((Control) sender).Tag;

            hEditTaxPercentList[rowid].Value = ChangeTaxPercentageCoronaPaket(hEditTaxPercentList[rowid].Value,
                hEditKontoList[rowid].Value,
                m_hBuchung.Datum, true);
            OnLeaveTaxPercent(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// Maps a row's rate for the switch button. Outside DE accounting, or with no rate, no
        /// account or an unknown general-ledger account, oldTax comes back unchanged. Otherwise the
        /// account's default rate is the fallback. When the pool period, booking date and account
        /// all qualify, 19 maps to 16 and 7 to 5, while 16 and 5 go back to 19 and 7 only with
        /// changeBack and otherwise stay. Any other oldTax yields the default rate.
        /// </summary>
        protected decimal? ChangeTaxPercentageCoronaPaket(decimal? oldTax, int? iSachkto, DateTime? buchDatum,
            bool changeBack)
        {
            const int normalMwSt = 19;
            const int normalMwStTounge = 16;
            const int normalMwStFood = 7;
            const int normalMwStFoodTounge = 5;

            decimal? currentMwSt = oldTax;

            if (AppContext.Context.FibuIsDE())
            {
                if (oldTax == null || iSachkto == null)
                {
                    return currentMwSt;
                }

                Sachkonto sSach = AppContext.Context.DBContext.GetSachkonto(iSachkto.Value);
                if (sSach == null)
                {
                    return currentMwSt;
                }

                // From here on, the result is the account's default rate unless a mapping below
                // replaces it, so a null booking date returns the default rather than oldTax.
                currentMwSt = AppContext.Context.DBContext.GetTaxPercentage(sSach);

                if (buchDatum == null)
                {
                    return currentMwSt;
                }

                if ((AppContext.Context.CurrentPool.PoolYear == 2020 &&
                     AppContext.Context.CurrentPool.PoolMonth >= 7 &&
                     AppContext.Context.CurrentPool.PoolMonth <= 12) ||
                    (AppContext.Context.CurrentPool.PoolYear == 2021 && AppContext.Context.CurrentPool.PoolMonth == 1))
                {
                    // A qualifying account has fixed tax, is not flagged IstMwStNichtVorsteuer,
                    // Ist13b or EU, and has a positive ID below 10 to the power of the
                    // general-ledger number length.
                    if ((buchDatum.Value >= new DateTime(2020, 7, 1)) &&
                        (buchDatum.Value <= new DateTime(2020, 12, 31)) &&
                        sSach.SteuerEditierbar == false && sSach.IstMwStNichtVorsteuer == false &&
                        sSach.Ist13b == false &&
                        sSach.IstEUKonto == false && sSach.ID > 0 &&
                        sSach.ID < Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength))
                    {
                        // The leading digit of a full-length number is taken as its class, e.g.
                        // length 4 and ID 8400 give 8400 / 1000 = 8.4, truncated to 8. Accounts of
                        // class m_iErloesKlasse never qualify, and those of m_iWarenKlasse qualify
                        // only when KonjunkturPaketUmstellungWaren is set.
                        if (sSach.ID.ToString().Length == AppContext.Context.KtoRahmen.m_iSachkontoLength)
                        {
                            int iWarengruppenKey = (int) (sSach.ID / Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength - 1));
                            if (iWarengruppenKey != AppContext.Context.KtoRahmen.m_iErloesKlasse)
                            {
                                if (iWarengruppenKey != AppContext.Context.KtoRahmen.m_iWarenKlasse ||
                                    (iWarengruppenKey == AppContext.Context.KtoRahmen.m_iWarenKlasse &&
                                     AppContext.Context.KtoRahmen.KonjunkturPaketUmstellungWaren))
                                {
                                    if (oldTax == normalMwSt)
                                    {
                                        currentMwSt = normalMwStTounge;
                                    }
                                    else if (oldTax == normalMwStTounge)
                                    {
                                        if (changeBack)
                                        {
                                            currentMwSt = normalMwSt;
                                        }
                                        else
                                        {
                                            currentMwSt = normalMwStTounge;
                                        }
                                    }
                                    else if (oldTax == normalMwStFood)
                                    {
                                        currentMwSt = normalMwStFoodTounge;
                                    }
                                    else if (oldTax == normalMwStFoodTounge)
                                    {
                                        if (changeBack)
                                        {
                                            currentMwSt = normalMwStFood;
                                        }
                                        else
                                        {
                                            currentMwSt = normalMwStFoodTounge;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return currentMwSt;
        }

        /// <summary>
        /// Builds the fixed layout: a seven-column table inside a scrolling panel, whose row 0
        /// holds the headers, with column 0 for selection boxes and column 3 left for switch
        /// buttons, plus the buttons and the Brutto/Netto radios. The data rows are added later by
        /// AddNewRow. radioBrutto's CheckedChanged handler is wired here, before the constructor
        /// first checks it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            label1 = new Label();
            label3 = new Label();
            label6 = new Label();
            labelTax = new Label();
            labelTaxPercent = new Label();
            labelAmount = new Label();
            buttonCancel = new Button();
            buttonSave = new Button();
            table = new TableLayoutPanel();
            labelTotalAmount = new Label();
            buttonDelete = new Button();
            panel = new BorderColorPanel();
            radioNetto = new RadioButton();
            radioBrutto = new RadioButton();
            buttonCombine = new Button();
            contextMenuBuchtext = new ContextMenuStrip(this.components);
            menuItemBuchtextSchleppen = new ToolStripMenuItem();
            table.SuspendLayout();
            panel.SuspendLayout();
            contextMenuBuchtext.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            label1.Location = new System.Drawing.Point(10, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(88, 15);
            label1.TabIndex = 16;
            label1.Text = "Gesamtbetrag:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            label3.Location = new System.Drawing.Point(112, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(55, 292);
            label3.TabIndex = 18;
            label3.Text = "Konto:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Dock = DockStyle.Fill;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            label6.Location = new System.Drawing.Point(332, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(156, 292);
            label6.TabIndex = 20;
            label6.Text = "Buchungstext:";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTax
            // 
            labelTax.AutoSize = true;
            labelTax.Dock = DockStyle.Fill;
            labelTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            labelTax.Location = new System.Drawing.Point(252, 0);
            labelTax.Name = "labelTax";
            labelTax.Size = new System.Drawing.Size(74, 292);
            labelTax.TabIndex = 20;
            labelTax.Text = "Steuer:";
            labelTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTaxPercent
            // 
            labelTaxPercent.AutoSize = true;
            labelTaxPercent.Dock = DockStyle.Fill;
            labelTaxPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            labelTaxPercent.Location = new System.Drawing.Point(205, 0);
            labelTaxPercent.Name = "labelTaxPercent";
            labelTaxPercent.Size = new System.Drawing.Size(41, 292);
            labelTaxPercent.TabIndex = 19;
            labelTaxPercent.Text = "St.%:";
            labelTaxPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAmount
            // 
            labelAmount.AutoSize = true;
            labelAmount.Dock = DockStyle.Fill;
            labelAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            labelAmount.Location = new System.Drawing.Point(23, 0);
            labelAmount.Name = "labelAmount";
            labelAmount.Size = new System.Drawing.Size(83, 292);
            labelAmount.TabIndex = 17;
            labelAmount.Text = "Teilbetrag:";
            labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (146)))),
                ((int) (((byte) (160)))));
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.ForeColor = System.Drawing.Color.White;
            buttonCancel.Location = new System.Drawing.Point(424, 350);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(100, 25);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "&Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonSave
            // 
            buttonSave.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (146)))),
                ((int) (((byte) (160)))));
            buttonSave.FlatAppearance.BorderSize = 0;
            buttonSave.FlatStyle = FlatStyle.Flat;
            buttonSave.ForeColor = System.Drawing.Color.White;
            buttonSave.Location = new System.Drawing.Point(318, 350);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(100, 25);
            buttonSave.TabIndex = 1;
            buttonSave.Text = "&Übernehmen";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += OnOK;
            // 
            // table
            // 
            table.ColumnCount = 7;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34f));
            table.Controls.Add(labelTax, 5, 0);
            table.Controls.Add(labelTaxPercent, 4, 0);
            table.Controls.Add(label3, 2, 0);
            table.Controls.Add(labelAmount, 1, 0);
            table.Controls.Add(label6, 6, 0);
            table.Dock = DockStyle.Top;
            table.Location = new System.Drawing.Point(1, 1);
            table.Name = "table";
            table.RowCount = 1;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 292f));
            table.Size = new System.Drawing.Size(491, 292);
            table.TabIndex = 0;
            // 
            // labelTotalAmount
            // 
            labelTotalAmount.AutoSize = true;
            labelTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            labelTotalAmount.Location = new System.Drawing.Point(104, 29);
            labelTotalAmount.Name = "labelTotalAmount";
            labelTotalAmount.Size = new System.Drawing.Size(45, 15);
            labelTotalAmount.TabIndex = 17;
            labelTotalAmount.Text = "100,00";
            // 
            // buttonDelete
            // 
            buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (146)))),
                ((int) (((byte) (160)))));
            buttonDelete.FlatAppearance.BorderSize = 0;
            buttonDelete.FlatStyle = FlatStyle.Flat;
            buttonDelete.ForeColor = System.Drawing.Color.White;
            buttonDelete.Location = new System.Drawing.Point(12, 350);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(125, 25);
            buttonDelete.TabIndex = 18;
            buttonDelete.Text = "&Splittung aufheben";
            buttonDelete.UseVisualStyleBackColor = false;
            buttonDelete.Click += OnDelete;
            // 
            // panel
            // 
            panel.AutoScroll = true;
            panel.BorderColor = System.Drawing.SystemColors.ControlDark;
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Controls.Add(table);
            panel.Location = new System.Drawing.Point(12, 52);
            panel.Name = "panel";
            panel.Padding = new System.Windows.Forms.Padding(1);
            panel.Size = new System.Drawing.Size(512, 292);
            panel.TabIndex = 0;
            // 
            // radioNetto
            // 
            radioNetto.AutoSize = true;
            radioNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            radioNetto.Location = new System.Drawing.Point(470, 27);
            radioNetto.Name = "radioNetto";
            radioNetto.Size = new System.Drawing.Size(54, 19);
            radioNetto.TabIndex = 20;
            radioNetto.Text = "Netto";
            radioNetto.UseVisualStyleBackColor = true;
            // 
            // radioBrutto
            // 
            radioBrutto.AutoSize = true;
            radioBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            radioBrutto.Location = new System.Drawing.Point(413, 27);
            radioBrutto.Name = "radioBrutto";
            radioBrutto.Size = new System.Drawing.Size(57, 19);
            radioBrutto.TabIndex = 21;
            radioBrutto.Text = "Brutto";
            radioBrutto.UseVisualStyleBackColor = true;
            radioBrutto.CheckedChanged += OnBruttoNettoChanged;
            // 
            // buttonCombine
            // 
            buttonCombine.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (146)))),
                ((int) (((byte) (160)))));
            buttonCombine.FlatAppearance.BorderSize = 0;
            buttonCombine.FlatStyle = FlatStyle.Flat;
            buttonCombine.ForeColor = System.Drawing.Color.White;
            buttonCombine.Location = new System.Drawing.Point(157, 350);
            buttonCombine.Name = "buttonCombine";
            buttonCombine.Size = new System.Drawing.Size(144, 25);
            buttonCombine.TabIndex = 22;
            buttonCombine.Text = "Markierte zusammenfassen";
            buttonCombine.UseVisualStyleBackColor = false;
            buttonCombine.Click += OnCombine;
            // 
            // contextMenuBuchtext
            // 
            contextMenuBuchtext.Items.AddRange(new ToolStripItem[]
            {
                menuItemBuchtextSchleppen
            });
            contextMenuBuchtext.Name = "contextMenuBetrag";
            contextMenuBuchtext.Size = new System.Drawing.Size(206, 26);
            // 
            // menuItemBuchtextSchleppen
            // 
            menuItemBuchtextSchleppen.CheckOnClick = true;
            menuItemBuchtextSchleppen.Name = "menuItemBuchtextSchleppen";
            menuItemBuchtextSchleppen.Size = new System.Drawing.Size(205, 22);
            menuItemBuchtextSchleppen.Text = "Buchungstext Schleppen";
            menuItemBuchtextSchleppen.Click += OnBuchtextSchleppenChanged;
            // 
            // SplitDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(537, 385);
            Controls.Add(buttonCombine);
            Controls.Add(radioBrutto);
            Controls.Add(radioNetto);
            Controls.Add(panel);
            Controls.Add(buttonDelete);
            Controls.Add(labelTotalAmount);
            Controls.Add(buttonCancel);
            Controls.Add(label1);
            Controls.Add(buttonSave);
            Name = "SplitDialog";
            Text = "Betrag splitten";
            KeyDown += OnKeyDown;
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.labelTotalAmount, 0);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.radioNetto, 0);
            this.Controls.SetChildIndex(this.radioBrutto, 0);
            this.Controls.SetChildIndex(this.buttonCombine, 0);
            table.ResumeLayout(false);
            table.PerformLayout();
            panel.ResumeLayout(false);
            contextMenuBuchtext.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
