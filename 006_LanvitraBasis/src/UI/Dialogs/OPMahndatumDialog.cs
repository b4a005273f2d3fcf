using System;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Shows the dunning dates of one open item (levels 1 to 3) with its dunning interest and
    /// fees.
    /// </summary>
    public class OPMahndatumDialog : Dialog
    {
        private Label labelMahn1;
        private Label labelMahn2;
        private Label labelMahn3;
        private Label labelZinsen;
        private Label labelGebuehren;
        private Button buttonOK;
        private Button buttonClose;

        public OPMahndatumDialog(OP hOP)
        {
            InitializeComponent();
            Text = "Mahndaten zu Beleg " + hOP.m_strBelegNumber;
            labelMahn1.Text = FormatDate(hOP.m_dtMahn1);
            labelMahn2.Text = FormatDate(hOP.m_dtMahn2);
            labelMahn3.Text = FormatDate(hOP.m_dtMahn3);
            labelZinsen.Text = hOP.m_decInterest.GetValueOrDefault().ToString("#,##0.00");
            labelGebuehren.Text = hOP.DecFees.ToString("#,##0.00");
        }

        private static string FormatDate(DateTime? dtValue)
        {
            return dtValue.HasValue ? dtValue.Value.ToString("dd.MM.yyyy") : "---";
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelMahn1 = OPDialogLayout.AddRow(this, 0, "1. Mahnung", new Label { Name = "labelMahn1" }, 120);
            labelMahn2 = OPDialogLayout.AddRow(this, 1, "2. Mahnung", new Label { Name = "labelMahn2" }, 120);
            labelMahn3 = OPDialogLayout.AddRow(this, 2, "3. Mahnung", new Label { Name = "labelMahn3" }, 120);
            labelZinsen = OPDialogLayout.AddRow(this, 3, "Mahnzinsen", new Label { Name = "labelZinsen" }, 120);
            labelGebuehren = OPDialogLayout.AddRow(this, 4, "Mahngebühren", new Label { Name = "labelGebuehren" }, 120);
            buttonOK = new Button { Name = "buttonOK", DialogResult = DialogResult.OK };
            buttonClose = new Button { Name = "buttonClose" };
            OPDialogLayout.AddButtons(this, 5, buttonOK, buttonClose, 340);
            buttonOK.Text = "&OK";
            buttonClose.Text = "&Schließen";
            Name = "OPMahndatumDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
