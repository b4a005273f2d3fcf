using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Merges several open items of one account into one new item: the dialog fills the new item
    /// (document number, date, due dates, discount, text) with the total of the items; the caller
    /// stores the merge.
    /// </summary>
    public class OPMergeDialog : Dialog
    {
        private readonly LinkedList<OP> m_listOPs;
        private readonly OP m_hOPMuster;
        private Label labelBetrag;
        private EnterToTabTextBox editBelegNummer;
        private DateTextBox editDatum;
        private DateTextBox editFaellig;
        private DateTextBox editFaelligSkonto;
        private UnitTextBox editSkonto;
        private EnterToTabTextBox editBuchungstext;
        private Button buttonSave;
        private Button buttonCancel;

        public OPMergeDialog(LinkedList<OP> listOPs, OP hOPMuster)
        {
            m_listOPs = listOPs;
            m_hOPMuster = hOPMuster;
            InitializeComponent();

            // The new item starts with the data of the latest item.
            OP hLatest = listOPs.OrderBy(op => op.m_dtDate ?? DateTime.MinValue).Last();
            editBelegNummer.Text = hLatest.m_strBelegNumber;
            editDatum.Value = hLatest.m_dtDate;
            editFaellig.Value = listOPs.Max(op => op.m_dtFaelligBrutto);
            editFaelligSkonto.Value = hLatest.m_dtFaelligSkonto;
            editSkonto.Value = 0;
            editBuchungstext.Text = hLatest.m_strBuchungstext;
            labelBetrag.Text = Math.Abs(Total).ToString("#,##0.00");
        }

        /// <summary>
        /// Credit amounts count positive, debit amounts negative.
        /// </summary>
        private decimal Total
        {
            get { return m_listOPs.Sum(op => op.m_decBetragHaben ?? -op.m_decBetragSoll.GetValueOrDefault()); }
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(editBelegNummer.Text) || editDatum.Value == null)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_INPUT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return;
            }

            OP hFirst = m_listOPs.First.Value;
            decimal decTotal = Total;
            m_hOPMuster.m_strBelegNumber = editBelegNummer.Text.Trim();
            m_hOPMuster.m_dtDate = editDatum.Value;
            m_hOPMuster.m_dtFaelligBrutto = editFaellig.Value;
            m_hOPMuster.m_dtFaelligSkonto = editFaelligSkonto.Value ?? editDatum.Value;
            m_hOPMuster.m_decSkonto = editSkonto.Value ?? 0;
            m_hOPMuster.m_strBuchungstext = editBuchungstext.Text;
            m_hOPMuster.m_decBetragHaben = decTotal > 0 ? decTotal : (decimal?)null;
            m_hOPMuster.m_decBetragSoll = decTotal > 0 ? (decimal?)null : -decTotal;
            m_hOPMuster.m_bIsMerged = true;
            m_hOPMuster.m_bInPool = hFirst.m_bInPool;
            m_hOPMuster.m_iGegenKonto = hFirst.m_iGegenKonto;
            m_hOPMuster.m_dtExecutionDay = DateTime.Today;
            m_hOPMuster.m_strWaehrung = hFirst.m_strWaehrung;
            m_hOPMuster.m_strVerwendungszweck = (m_hOPMuster.m_decBetragHaben.HasValue == (m_hOPMuster.m_hPersKonto is Objekte.Konten.Debitor) ? "GU:" : "RE:") + m_hOPMuster.m_strBelegNumber;
            // One VAT rate for all items is kept; mixed rates are marked with -1.
            m_hOPMuster.m_decMwSt = m_listOPs.Select(op => op.m_decMwSt).Distinct().Count() == 1 ? hFirst.m_decMwSt : decimal.MinusOne;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Offene Posten zusammenfassen";
            labelBetrag = OPDialogLayout.AddRow(this, 0, "Betrag", new Label { Name = "labelBetrag" }, 120);
            editBelegNummer = OPDialogLayout.AddRow(this, 1, "Belegnummer", new EnterToTabTextBox { Name = "editBelegNummer" }, 150);
            editDatum = OPDialogLayout.AddRow(this, 2, "Belegdatum", OPDialogLayout.NewDate(null), 100);
            editFaellig = OPDialogLayout.AddRow(this, 3, "Fällig (netto)", OPDialogLayout.NewDate(null), 100);
            editFaelligSkonto = OPDialogLayout.AddRow(this, 4, "Fällig (Skonto)", OPDialogLayout.NewDate(null), 100);
            editSkonto = OPDialogLayout.AddRow(this, 5, "Skonto %", new UnitTextBox { Unit = "%", EnteringCents = false }, 100);
            editBuchungstext = OPDialogLayout.AddRow(this, 6, "Buchungstext", new EnterToTabTextBox(), 250);
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 7, buttonSave, buttonCancel, 440);
            Name = "OPMergeDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
