using System;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Edits the data of one open item (document number, date, due dates, discount rate, text,
    /// reference, dunning or payment block, unjustified discount) and stores the change.
    /// </summary>
    public class EditOPDialog : Dialog
    {
        private readonly OP m_hOP;
        private EnterToTabTextBox editBelegNummer;
        private DateTextBox editDatum;
        private DateTextBox editFaellig;
        private DateTextBox editFaelligSkonto;
        private UnitTextBox editSkonto;
        private EnterToTabTextBox editBuchungstext;
        private EnterToTabTextBox editRefNr;
        private CheckBox checkSperre;
        private CheckBox checkUnberechtigteSkontierung;
        private Button buttonSave;
        private Button buttonCancel;

        public EditOPDialog(OP hOP)
        {
            m_hOP = hOP;
            InitializeComponent();

            editBelegNummer.Text = hOP.m_strBelegNumber;
            editDatum.Value = hOP.m_dtDate;
            editFaellig.Value = hOP.m_dtFaelligBrutto;
            editFaelligSkonto.Value = hOP.m_dtFaelligSkonto;
            editSkonto.Value = hOP.m_decSkonto;
            editBuchungstext.Text = hOP.m_strBuchungstext;
            editRefNr.Text = hOP.m_strRefNr;
            checkSperre.Checked = (hOP.m_status & OPStatusEnum.OP_KZ_ZSPERRE) != 0;
            checkUnberechtigteSkontierung.Checked = hOP.m_bUnberechtigteSkontierung;
        }

        /// <summary>
        /// Takes the input into the item and stores it; an empty document number or date is
        /// refused.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(editBelegNummer.Text) || editDatum.Value == null)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_INPUT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return;
            }

            m_hOP.m_strBelegNumber = editBelegNummer.Text.Trim();
            m_hOP.m_dtDate = editDatum.Value;
            m_hOP.m_dtFaelligBrutto = editFaellig.Value;
            m_hOP.m_dtFaelligSkonto = editFaelligSkonto.Value;
            m_hOP.m_decSkonto = editSkonto.Value ?? 0;
            m_hOP.m_strBuchungstext = editBuchungstext.Text;
            m_hOP.m_strRefNr = string.IsNullOrEmpty(editRefNr.Text) ? null : editRefNr.Text;
            if (checkSperre.Checked)
                m_hOP.m_status |= OPStatusEnum.OP_KZ_ZSPERRE;
            else
                m_hOP.m_status &= ~OPStatusEnum.OP_KZ_ZSPERRE;
            m_hOP.m_bUnberechtigteSkontierung = checkUnberechtigteSkontierung.Checked;

            AppContext.Context.DBContext.SaveOPUpdates(m_hOP);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Offenen Posten bearbeiten";
            editBelegNummer = OPDialogLayout.AddRow(this, 0, "Belegnummer", new EnterToTabTextBox(), 150);
            editDatum = OPDialogLayout.AddRow(this, 1, "Belegdatum", OPDialogLayout.NewDate(null), 100);
            editFaellig = OPDialogLayout.AddRow(this, 2, "Fällig (netto)", OPDialogLayout.NewDate(null), 100);
            editFaelligSkonto = OPDialogLayout.AddRow(this, 3, "Fällig (Skonto)", OPDialogLayout.NewDate(null), 100);
            editSkonto = OPDialogLayout.AddRow(this, 4, "Skonto %", new UnitTextBox { Unit = "%", EnteringCents = false }, 100);
            editBuchungstext = OPDialogLayout.AddRow(this, 5, "Buchungstext", new EnterToTabTextBox(), 250);
            editRefNr = OPDialogLayout.AddRow(this, 6, "Referenz-Nr.", new EnterToTabTextBox(), 250);
            bool bDebitor = m_hOP.m_hPersKonto is Debitor;
            checkSperre = OPDialogLayout.AddRow(this, 7, bDebitor ? "Mahnsperre" : "Zahlungssperre", new CheckBox(), 20);
            checkUnberechtigteSkontierung = OPDialogLayout.AddRow(this, 8, "Unberecht. Skonto", new CheckBox(), 20);
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 9, buttonSave, buttonCancel, 440);
            Name = "EditOPDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
