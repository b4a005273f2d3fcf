/*
 * Collects the criteria for a creditor payment run: account range, execution and due dates,
 * selection rule, domestic or foreign suppliers, payment type and house bank. "Selektion starten"
 * builds an OPPaySelectionSettings and stores the result of DoOPPaySelection in
 * AppContext.Context.OPPaySelection. The constructor, "Selektion löschen", the report button and
 * the pay event all work from that shared selection. The stored OPPaySelectionSettings decides on
 * construction whether earlier inputs are restored. EnableControls is called after every change to
 * the selection, and it locks the inputs while a non-empty selection exists.
 */
namespace Lanvitra.Basis.UI.OffenePosten;

using System;
using AppContext = Lanvitra.Basis.AppContext;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.UI.Dialogs;

public partial class OPKreditorPayForm : ContentForm
{
    /// <summary>
    /// Raised by the pay button; the open-item section host runs the payment.
    /// </summary>
    public event ExecuteOPEventHandler? OnExecuteOP;

    /// <summary>
    /// Fills both combos, then either restores the stored settings and shows the selection count,
    /// or fills in defaults and leaves the inputs open.
    /// </summary>
    public OPKreditorPayForm()
    {
        InitializeComponent();
        toolTip.SetToolTip(buttonShow, Global.RES("IDS_OP_SHOW_TOOLTIP"));
        toolTip.SetToolTip(buttonDelete, Global.RES("IDS_OP_DELETE_LIST_TOOLTIP"));
        toolTip.SetToolTip(buttonPay, Global.RES("IDS_OP_PAY_TOOLTIP"));

        // The order of these items is the index mapping used here and in OnClickShow; inserting or
        // moving an item shifts every index after it in both places.
        this.comboZahlungsart.Items.Add("(Alle)");
        this.comboZahlungsart.Items.Add("(Differenziert)");
        this.comboZahlungsart.Items.Add("DTA");
        this.comboZahlungsart.Items.Add("Lastschrift");
        this.comboZahlungsart.Items.Add("Scheck");
        this.comboZahlungsart.Items.Add("Überweisung");
        this.comboZahlungsart.Items.Add("Zentralregulierer 1");
        this.comboZahlungsart.Items.Add("Zentralregulierer 2");
        this.comboZahlungsart.Items.Add("Zentralregulierer 3");
        this.comboZahlungsart.Items.Add("Zentralregulierer 4");
        this.comboZahlungsart.Items.Add("(Keine)");

        // Index 0 is the plain string "(Alle)", and every later item is a HausbankKonto shown
        // through its DisplayName property.
        this.comboBank.Items.Add("(Alle)");
        var aBanks = AppContext.Context.GetHausbanken();
        this.comboBank.DisplayMember = "DisplayName";
        foreach (var hKonto in aBanks)
        {
            this.comboBank.Items.Add(hKonto);
        }

        var opSettings = AppContext.Context.OPPaySelectionSettings;

        // Settings exist only after a selection has been run and not deleted, so this branch
        // reopens the form in its locked state.
        if (opSettings is not null)
        {
            editOPFrom.Value = opSettings.m_iFromID;
            editOPTo.Value = opSettings.m_iToID;
            dateExecutionDay.Value = opSettings.m_dtExecutionDay;
            dateFaelligTo.Value = opSettings.m_dtFaelligTo;

            radioUeberfaellig.Checked = opSettings.m_Criteria == PaySelectionCriteria.Ueberfaellig;
            radioFaellig.Checked = opSettings.m_Criteria == PaySelectionCriteria.Faellig;
            radioSkonto.Checked = opSettings.m_Criteria == PaySelectionCriteria.Skonto;
            radioSkontoBrutto.Checked = opSettings.m_Criteria == PaySelectionCriteria.SkontoBruttoFaelligkeit;

            // On a RadioButton, setting Checked to true unchecks its siblings in the same panel,
            // so the both-kinds option, set last, overrides the first two when its flag is true.
            radioDomicile.Checked = opSettings.m_bDomicileNotForeign;
            radioForeign.Checked = !opSettings.m_bDomicileNotForeign;
            radioDomAndFor.Checked = opSettings.m_bDomicileAndForeign;
            // Each enum value goes to the position of its item in the list above, for example
            // SCHECK to index 4, "Scheck"; any other value, including ALLE_NULL, selects "(Alle)".
            if (opSettings.m_Zahlungsart == Zahlungsart.DIFFERENZIERT)
            {
                this.comboZahlungsart.SelectedIndex = 1;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.DTA)
            {
                this.comboZahlungsart.SelectedIndex = 2;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.LASTSCHRIFT)
            {
                this.comboZahlungsart.SelectedIndex = 3;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.SCHECK)
            {
                this.comboZahlungsart.SelectedIndex = 4;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.UEBERWEISUNG)
            {
                this.comboZahlungsart.SelectedIndex = 5;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.ZENTRALREGULIERER1)
            {
                this.comboZahlungsart.SelectedIndex = 6;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.ZENTRALREGULIERER2)
            {
                this.comboZahlungsart.SelectedIndex = 7;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.ZENTRALREGULIERER3)
            {
                this.comboZahlungsart.SelectedIndex = 8;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.ZENTRALREGULIERER4)
            {
                this.comboZahlungsart.SelectedIndex = 9;
            }
            else if (opSettings.m_Zahlungsart == Zahlungsart.KEINE)
            {
                this.comboZahlungsart.SelectedIndex = 10;
            }
            else
            {
                this.comboZahlungsart.SelectedIndex = 0;
            }

            // -1 stands for "(Alle)". Otherwise the combo items are scanned by ID; the "(Alle)"
            // string counts as ID 0 there, and if nothing matches the combo is left with no
            // selection, which OnClickShow also reads as all banks.
            if (opSettings.m_hHausbankID == -1)
            {
                this.comboBank.SelectedIndex = 0;
            }
            else
            {
                foreach (var item in this.comboBank.Items)
                {
                    var ID = 0;
                    if (item is HausbankKonto hausbank)
                    {
                        ID = hausbank.ID;
                    }
                    if (ID == opSettings.m_hHausbankID)
                    {
                        this.comboBank.SelectedItem = item;
                        break;
                    }
                }
            }

            // Passing false makes the selection count label visible; which inputs are enabled
            // depends on the current selection count, not on this argument.
            this.EnableControls(false);
        }
        else
        {
            // Without stored settings the account range spans all creditors and the execution day
            // starts at the current time.
            editOPFrom.Value = AppContext.Context.GetMinKreditor();
            editOPTo.Value = AppContext.Context.GetMaxKreditor();
            dateExecutionDay.Value = DateTime.Now;

            this.comboZahlungsart.SelectedIndex = 0;
            this.comboBank.SelectedIndex = 0;

            this.EnableControls(true);
        }

        // Both account boxes accept at most the length of a personal account number from the chart
        // of accounts.
        editOPTo.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
        editOPFrom.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
    }

    public override bool CanClose()
    {
        return true;
    }

    /// <summary>
    /// Checks the input, turns the controls into a settings object, runs the selection and locks
    /// the form.
    /// </summary>
    private void OnClickShow(object? sender, System.EventArgs e)
    {
        using (new WaitCursor())
        {
            // Only the overdue rule needs an execution date; the other rules can run with no date.
            if (radioUeberfaellig.Checked)
            {
                if (dateExecutionDay.Value is null)
                {
                    _ = MessageBoxEx.Show(this, Global.RES("IDS_ENTER_UEBERFAELLIG_DATE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            var opSettings = new OPPaySelectionSettings();

            if (radioUeberfaellig.Checked)
            {
                opSettings.m_Criteria = PaySelectionCriteria.Ueberfaellig;
            }
            else if (radioFaellig.Checked)
            {
                opSettings.m_Criteria = PaySelectionCriteria.Faellig;
            }
            else if (radioSkonto.Checked)
            {
                opSettings.m_Criteria = PaySelectionCriteria.Skonto;
            }
            else if (radioSkontoBrutto.Checked)
            {
                opSettings.m_Criteria = PaySelectionCriteria.SkontoBruttoFaelligkeit;
            }

            // The creditor range starts at the full min..max span, and each end is replaced only
            // if its box holds a value, so an empty box leaves that side open.
            opSettings.m_iFromID = AppContext.Context.GetMinKreditor();
            opSettings.m_iToID = AppContext.Context.GetMaxKreditor();

            if (editOPFrom.Value.HasValue)
            {
                opSettings.m_iFromID = editOPFrom.Value.Value;
            }
            if (editOPTo.Value.HasValue)
            {
                opSettings.m_iToID = editOPTo.Value.Value;
            }

            opSettings.m_dtExecutionDay = dateExecutionDay.Value;
            opSettings.m_dtFaelligTo = dateFaelligTo.Value;
            opSettings.m_bDomicileNotForeign = radioDomicile.Checked;
            opSettings.m_bDomicileAndForeign = radioDomAndFor.Checked;

            // Reverses the constructor's mapping: index 2 gives DTA, and index 0 or -1 (nothing
            // selected) keeps ALLE_NULL.
            var zahlungsart = Zahlungsart.ALLE_NULL;
            if (this.comboZahlungsart.SelectedIndex == 1)
            {
                zahlungsart = Zahlungsart.DIFFERENZIERT;
            }
            else if (this.comboZahlungsart.SelectedIndex == 2)
            {
                zahlungsart = Zahlungsart.DTA;
            }
            else if (this.comboZahlungsart.SelectedIndex == 3)
            {
                zahlungsart = Zahlungsart.LASTSCHRIFT;
            }
            else if (this.comboZahlungsart.SelectedIndex == 4)
            {
                zahlungsart = Zahlungsart.SCHECK;
            }
            else if (this.comboZahlungsart.SelectedIndex == 5)
            {
                zahlungsart = Zahlungsart.UEBERWEISUNG;
            }
            else if (this.comboZahlungsart.SelectedIndex == 6)
            {
                zahlungsart = Zahlungsart.ZENTRALREGULIERER1;
            }
            else if (this.comboZahlungsart.SelectedIndex == 7)
            {
                zahlungsart = Zahlungsart.ZENTRALREGULIERER2;
            }
            else if (this.comboZahlungsart.SelectedIndex == 8)
            {
                zahlungsart = Zahlungsart.ZENTRALREGULIERER3;
            }
            else if (this.comboZahlungsart.SelectedIndex == 9)
            {
                zahlungsart = Zahlungsart.ZENTRALREGULIERER4;
            }
            else if (this.comboZahlungsart.SelectedIndex == 10)
            {
                zahlungsart = Zahlungsart.KEINE;
            }
            opSettings.m_Zahlungsart = zahlungsart;

            // Index 0 ("(Alle)") and -1 (no selection) both give -1, so the cast below only ever
            // meets a HausbankKonto item.
            if (this.comboBank.SelectedIndex <= 0)
            {
                opSettings.m_hHausbankID = -1;
            }
            else
            {
                opSettings.m_hHausbankID = ((HausbankKonto)this.comboBank.SelectedItem).ID;
            }

            AppContext.Context.OPPaySelection = AppContext.Context.DoOPPaySelection(opSettings);
            this.EnableControls(false);
        }
    }

    /// <summary>
    /// Asks for confirmation only when the selection holds entries; a null or empty selection is
    /// cleared at once.
    /// </summary>
    private void OnDelete(object? sender, System.EventArgs e)
    {
        if (AppContext.Context.OPPaySelection is not null && AppContext.Context.OPPaySelection.Count > 0)
        {
            if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_OP_SELECTION_QUESTION"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        // Clearing the settings as well means the next form created takes the default branch of
        // the constructor.
        AppContext.Context.OPPaySelection = null;
        AppContext.Context.OPPaySelectionSettings = null;
        this.EnableControls(true);
    }

    /// <summary>
    /// The argument only controls the count label; every input is enabled exactly when the shared
    /// selection count is zero.
    /// </summary>
    private void EnableControls(bool bEnable)
    {
        var opCount = AppContext.Context.GetOPPaySelectionCount();

        editOPFrom.Enabled = opCount == 0;
        editOPTo.Enabled = opCount == 0;
        this.comboZahlungsart.Enabled = opCount == 0;
        this.comboBank.Enabled = opCount == 0;
        radioUeberfaellig.Enabled = opCount == 0;
        radioFaellig.Enabled = opCount == 0;
        radioSkonto.Enabled = opCount == 0;
        radioSkontoBrutto.Enabled = opCount == 0;
        radioDomicile.Enabled = opCount == 0;
        radioForeign.Enabled = opCount == 0;
        radioDomAndFor.Enabled = opCount == 0;
        dateExecutionDay.Enabled = opCount == 0;
        // The due-date end stays disabled under the overdue rule, the same rule OnCheckedChanged
        // applies.
        dateFaelligTo.Enabled = opCount == 0 && !radioUeberfaellig.Checked;

        // The show and delete buttons share one position, and toggling Visible means only the one
        // that applies is displayed.
        buttonShow.Enabled = opCount == 0;
        buttonShow.Visible = buttonShow.Enabled;
        buttonDelete.Enabled = !buttonShow.Enabled;
        buttonDelete.Visible = buttonDelete.Enabled;
        // Paying is also possible with no selection, as long as the database returns at least one
        // UStVA open item.
        buttonPay.Enabled = opCount > 0 || AppContext.Context.DBContext.GetUStVAOPs().Count > 0;
        labelCount.Visible = bEnable == false;
        if (bEnable == false)
        {
            // The count is green when the selection found items and red when it found none.
            labelCount.Text = string.Format(Global.RES("IDS_SELECTION_COUNT"), opCount);
            if (opCount > 0)
            {
                labelCount.ForeColor = Color.Green;
            }
            else
            {
                labelCount.ForeColor = Color.Red;
            }
        }
    }

    /// <summary>
    /// Builds the payment-proposal report from the selection and hands it to the context as the
    /// current report.
    /// </summary>
    private void OnShow(object? sender, System.EventArgs e)
    {
        using (new WaitCursor())
        {
            CrystalReportsDocument doc = new();

            // Without a selection, one is run first from the current inputs; if that check fails
            // (overdue rule with no date), the selection stays null and nothing is shown.
            if (AppContext.Context.OPPaySelection is null || AppContext.Context.OPPaySelection.Count <= 0)
            {
                this.OnClickShow(null, System.EventArgs.Empty);
            }

            if (AppContext.Context.OPPaySelection is null)
            {
                return;
            }

            // The values below must follow the column order of the table created here, and the
            // table name must be "OPPayList" for the data source below.
            var opTable = Objekte.OPWesen.OP.CreateOPPayDataSetTable();

            // The selection is nested: personal account, then a credit key, then the list of open
            // items.
            foreach (var personenKonto in AppContext.Context.OPPaySelection)
            {
                foreach (var kreditMerkmal in personenKonto.Value)
                {
                    foreach (var op in kreditMerkmal.Value)
                    {
                        // Credit amounts stay positive and debit amounts are negated; a debit of
                        // 100 becomes -100. One of the two must hold a value.
                        decimal fBetrag = op.m_decBetragHaben ?? decimal.Negate(op.m_decBetragSoll!.Value);

                        _ = opTable.Rows.Add(
                                op.ID,
                                op.m_iKonto,
                                op.m_iGegenKonto,
                                op.m_strBelegNumber,
                                op.m_dtDate == null ? "" : op.m_dtDate.Value.ToString("dd.MM.yy"),
                                op.m_dtFaelligSkonto == null ? "" : op.m_dtFaelligSkonto.Value.ToString("dd.MM.yy"),
                                op.m_dtFaelligBrutto == null ? "" : op.m_dtFaelligBrutto.Value.ToString("dd.MM.yy"),
                                op.m_decBetragHaben.HasValue,
                                fBetrag,
                                op.SkontoBetrag,
                                op.ZahlBetragHaben ?? decimal.Negate(op.ZahlBetragSoll!.Value),
                                op.m_strBuchungstext,
                                op.m_hPersKonto.Name1,
                                op.m_hPersKonto.Name2,
                                op.m_hPersKonto.Laenderkennung,
                                op.m_hPersKonto.Ort,
                                op.m_bInPool ? "P" : "",
                                op.m_strWaehrung,
                                op.m_decWaehrungBetrag
                                );
                    }
                }
            }

            DataSet dataSet = new();
            dataSet.Tables.Add(opTable);

            // The report file is loaded from the Berichte folder beside the executable.
            doc.Load(Application.StartupPath + @"\Berichte\Zahlungsvorschlag_Lieferant.rpt");
            doc.Database.Tables[0].SetDataSource(dataSet.Tables["OPPayList"]);
            doc.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Mandant.DisplayName);
            var strDate = (string?)null;
            if (dateExecutionDay.Value is not null)
            {
                strDate = dateExecutionDay.Value.Value.ToString("dd.MM.yyyy");
            }
            // After this fallback to today the string is never empty, so the Datum formula field
            // is always set.
            if (string.IsNullOrEmpty(strDate))
            {
                strDate = DateTime.Now.ToString("dd.MM.yyyy");
            }
            if (!string.IsNullOrEmpty(strDate))
            {
                doc.DataDefinition.FormulaFields["Datum"].Text = Global.MAKE_CRYSTAL_TEXT(strDate.Trim());
            }
            // Swiss ledgers get CHF captions; otherwise the report keeps its own captions.
            if (AppContext.Context.FibuIsCH())
            {
                doc.DataDefinition.FormulaFields["WerteIn"].Text = Global.MAKE_CRYSTAL_TEXT("Werte in CHF");
                doc.DataDefinition.FormulaFields["Hauswährung"].Text = Global.MAKE_CRYSTAL_TEXT("CHF");
            }

            AppContext.Context.CurrentReport = doc;
        }
    }

    /// <summary>
    /// Passes the selection, the UStVA open items, the execution day and the domestic flag to the
    /// handler; nothing happens if none is attached.
    /// </summary>
    private void OnClickPay(object? sender, System.EventArgs e)
    {
        this.OnExecuteOP?.Invoke(this, new Lanvitra.Basis.EventArgs.ExecuteOPEventArg(AppContext.Context.OPPaySelection!, AppContext.Context.DBContext.GetUStVAOPs(), dateExecutionDay.Value, radioDomicile.Checked));
    }

    /// <summary>
    /// Wired only to the overdue option, but it fires on both check and uncheck, so switching to
    /// any other rule in its panel also re-enables the due-date end.
    /// </summary>
    private void OnCheckedChanged(object? sender, System.EventArgs e)
    {
        labelFaellig.Enabled = !radioUeberfaellig.Checked;
        dateFaelligTo.Enabled = !radioUeberfaellig.Checked;
    }

    /// <summary>
    /// PerformClick does nothing for a button that is disabled or hidden, so these keys follow the
    /// state set by EnableControls.
    /// </summary>
    public override void OnKeyDownParent(object? sender, KeyEventArgs e)
    {
        base.OnKeyDownParent(sender, e);

        if (e.KeyCode == Keys.F8)
        {
            buttonPay.PerformClick();
        }
        if (e.KeyCode == Keys.F2)
        {
            buttonShow.PerformClick();
        }
        if (e.KeyCode == Keys.F6)
        {
            buttonDelete.PerformClick();
        }
    }

    /// <summary>
    /// Shared by both account boxes; the sender is the box to fill. Cancelling, or a result of -1,
    /// empties it, and OnClickShow then falls back to the min or max creditor.
    /// </summary>
    private void OnSearch(object? sender, StringEventArg e)
    {
        var dlg = new KontoSearchDialog(e.text, KontoType.Kreditor);
        if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedKonto != -1)
        {
            ((SearchKontoTextBox)sender!).Value = dlg.SelectedKonto;
        }
        else
        {
            ((SearchKontoTextBox)sender!).Value = null;
        }
    }

    /// <summary>
    /// Both date boxes share one context menu, so SourceControl tells which box it was opened on.
    /// </summary>
    private void OnMenuItemSystemdateClick(object? sender, System.EventArgs e)
    {
        var item = (ToolStripMenuItem)sender!;
        var strip = (ContextMenuStrip)item.Owner!;
        var control = (DateTextBox)strip.SourceControl!;

        control.Value = DateTime.Now.Date;
    }

    private void OnMenuItemCurrentMonthClick(object? sender, System.EventArgs e)
    {
        var item = (ToolStripMenuItem)sender!;
        var strip = (ContextMenuStrip)item.Owner!;
        var control = (DateTextBox)strip.SourceControl!;
        DateTime date;

        // The end box gets the last day of the current month, taken from DaysInMonth (the 30th in
        // a 30-day month), and any other box gets the 1st.
        if (control == dateFaelligTo)
        {
            date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
        }
        else
        {
            date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        }

        control.Value = date;
    }

    private void OnMenuItemInfinityClick(object? sender, System.EventArgs e)
    {
        var item = (ToolStripMenuItem)sender!;
        var strip = (ContextMenuStrip)item.Owner!;
        var control = (DateTextBox)strip.SourceControl!;

        // Null leaves the date open, which the menu text describes as covering all open items.
        control.Value = null;
    }

    private void OPKreditorPayForm_KeyDown(object? sender, KeyEventArgs e)
    {
        // Escape closes one level per press: an open booking first, and the current report only
        // when no booking is open.
        if (e.KeyCode == Keys.Escape)
        {
            if (AppContext.Context.CurrentBuchung is not null)
            {
                AppContext.Context.SetCurrentBuchung(null, true);
            }
            else if (AppContext.Context.CurrentReport is not null)
            {
                AppContext.Context.CurrentReport = null;
            }
        }
    }
}
