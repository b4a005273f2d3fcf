using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Books the difference that is left when open items are settled against each other: an
    /// adjustment booking between the person account and a chosen counter account (e.g.
    /// discount or loss of receivables) in the current pool. The date is the latest item date
    /// (payment date) or today, as the user last chose.
    /// </summary>
    public class OPAdjustDialog : Dialog
    {
        public Buchung CreatedBuchung;

        private readonly LinkedList<OP> m_listOPs;
        private readonly decimal m_decTotalBetrag;
        private readonly DateTime? m_dtPayDate;
        private Label labelBetrag;
        private SearchKontoTextBox editGegenKonto;
        private DateTextBox editDatum;
        private CheckBox checkPayDate;
        private EnterToTabTextBox editBuchungstext;
        private Button buttonSave;
        private Button buttonCancel;

        public OPAdjustDialog(LinkedList<OP> listOPs, decimal decTotalBetrag, DateTime? dtDate)
        {
            m_listOPs = listOPs;
            m_decTotalBetrag = decTotalBetrag;
            m_dtPayDate = dtDate;
            InitializeComponent();

            labelBetrag.Text = Math.Abs(decTotalBetrag).ToString("#,##0.00");
            checkPayDate.Checked = AppContext.Context.CurrentBearbeiter.ContextOPAdjustPayDateAsDate != 0 && dtDate.HasValue;
            checkPayDate.Enabled = dtDate.HasValue;
            editDatum.Value = checkPayDate.Checked ? dtDate : DateTime.Today;
            editBuchungstext.Text = "Ausgleich " + string.Join(", ", listOPs.Select(op => op.m_strBelegNumber).Distinct());
            checkPayDate.CheckedChanged += OnPayDateChanged;
        }

        private void OnPayDateChanged(object sender, System.EventArgs e)
        {
            editDatum.Value = checkPayDate.Checked ? m_dtPayDate : DateTime.Today;
            AppContext.Context.CurrentBearbeiter.ContextOPAdjustPayDateAsDate = checkPayDate.Checked ? 1 : 0;
            AppContext.Context.SaveCurrentBearbeiter();
        }

        /// <summary>
        /// A credit surplus on the person account is booked to its debit side against the counter
        /// account, a debit surplus the other way round.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            if (editGegenKonto.Value == null || editDatum.Value == null || AppContext.Context.CurrentPool == null)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_INPUT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return;
            }

            int iPersKonto = m_listOPs.First.Value.m_iKonto;
            int iGegenKonto = editGegenKonto.Value.Value;
            Buchung hBuchung = new Buchung
            {
                Type = BuchungsType.Sonstige,
                PoolID = AppContext.Context.CurrentPool.ID,
                BelegNummer = m_listOPs.First.Value.m_strBelegNumber
            };
            if (m_decTotalBetrag > 0)
                hBuchung.SetValues(editDatum.Value, m_decTotalBetrag, iPersKonto, iGegenKonto, editBuchungstext.Text, null);
            else
                hBuchung.SetValues(editDatum.Value, -m_decTotalBetrag, iGegenKonto, iPersKonto, editBuchungstext.Text, null);

            AppContext.Context.SaveBuchung(hBuchung);
            CreatedBuchung = hBuchung;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnSearchKonto(object sender, Lanravan.UI.EventArgs.StringEventArg e)
        {
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Sachkonto);
            if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedKonto != -1)
                editGegenKonto.Value = dlg.SelectedKonto;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Ausgleichsbuchung";
            labelBetrag = OPDialogLayout.AddRow(this, 0, "Differenz", new Label { Name = "labelBetrag" }, 120);
            editGegenKonto = OPDialogLayout.AddRow(this, 1, "Gegenkonto", new SearchKontoTextBox { Name = "editGegenKonto" }, 100);
            editGegenKonto.SearchEvent += OnSearchKonto;
            editDatum = OPDialogLayout.AddRow(this, 2, "Datum", OPDialogLayout.NewDate(null), 100);
            checkPayDate = OPDialogLayout.AddRow(this, 3, "Zahlungsdatum", new CheckBox { Name = "checkPayDate" }, 20);
            editBuchungstext = OPDialogLayout.AddRow(this, 4, "Buchungstext", new EnterToTabTextBox(), 250);
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 5, buttonSave, buttonCancel, 440);
            Name = "OPAdjustDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
