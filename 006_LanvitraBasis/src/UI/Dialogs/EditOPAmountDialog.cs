using System;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Sets, for an item of a payment or direct-debit selection, the discount rate and the amount
    /// to be paid now; what stays unpaid is kept as the item's part payment. Only the selection is
    /// changed, nothing is stored.
    /// </summary>
    public class EditOPAmountDialog : Dialog
    {
        private readonly OP m_hOP;
        private Label labelBetrag;
        private UnitTextBox editSkonto;
        private UnitTextBox editZahlBetrag;
        private Button buttonSave;
        private Button buttonCancel;

        public EditOPAmountDialog(OP hOP)
        {
            m_hOP = hOP;
            InitializeComponent();

            labelBetrag.Text = Betrag.ToString("#,##0.00");
            editSkonto.Value = hOP.m_decSkonto;
            editZahlBetrag.Value = hOP.ZahlBetragHaben ?? hOP.ZahlBetragSoll;
        }

        private decimal Betrag
        {
            get { return m_hOP.m_decBetragHaben ?? m_hOP.m_decBetragSoll.GetValueOrDefault(); }
        }

        /// <summary>
        /// The amount to pay must be above zero and at most the amount less the discount.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            decimal decSkontoSatz = editSkonto.Value ?? 0;
            decimal decSaveSkonto = m_hOP.m_decSkonto;
            m_hOP.m_decSkonto = decSkontoSatz;
            decimal decSkonto = m_hOP.SkontoBetrag.GetValueOrDefault();
            decimal decZahlBetrag = editZahlBetrag.Value ?? 0;

            if (decZahlBetrag <= 0 || decZahlBetrag > Betrag - decSkonto)
            {
                m_hOP.m_decSkonto = decSaveSkonto;
                MessageBoxEx.Show(this, Global.RES("IDS_OP_SMALLER_NULL_ERROR"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                return;
            }

            m_hOP.m_decPartPayment = Betrag - decSkonto - decZahlBetrag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Zahlbetrag bearbeiten";
            labelBetrag = OPDialogLayout.AddRow(this, 0, "Betrag", new Label { Name = "labelBetrag" }, 120);
            editSkonto = OPDialogLayout.AddRow(this, 1, "Skonto %", new UnitTextBox { Unit = "%", EnteringCents = false, Name = "editSkonto" }, 100);
            editZahlBetrag = OPDialogLayout.AddRow(this, 2, "Zahlbetrag", OPDialogLayout.NewAmount(null), 120);
            editZahlBetrag.Name = "editZahlBetrag";
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 3, buttonSave, buttonCancel, 340);
            Name = "EditOPAmountDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
