using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Splits one open item into parts, each with its own amount, due dates, text and memo. The
    /// parts must add up to the item's amount; they are stored as splits of the item and handed
    /// out in listSplits.
    /// </summary>
    public class OPSplitDialog : Dialog
    {
        public List<OPSplit> listSplits = new List<OPSplit>();

        private readonly OP m_hOP;
        private Label labelInfo;
        private DataGridView gridSplits;
        private Button buttonSave;
        private Button buttonCancel;

        public OPSplitDialog(OP hOP)
        {
            m_hOP = hOP;
            InitializeComponent();

            labelInfo.Text = "Beleg " + hOP.m_strBelegNumber + ", Betrag " + Betrag.ToString("#,##0.00");
            gridSplits.Rows.Add(Betrag.ToString("0.00"), FormatDate(hOP.m_dtFaelligBrutto), FormatDate(hOP.m_dtFaelligSkonto), hOP.m_strBuchungstext, hOP.m_strOPMemo);
            gridSplits.Rows.Add("", FormatDate(hOP.m_dtFaelligBrutto), FormatDate(hOP.m_dtFaelligSkonto), hOP.m_strBuchungstext, "");
        }

        private decimal Betrag
        {
            get { return m_hOP.m_decBetragHaben ?? m_hOP.m_decBetragSoll.GetValueOrDefault(); }
        }

        private static string FormatDate(DateTime? dtValue)
        {
            return dtValue.HasValue ? dtValue.Value.ToString("dd.MM.yyyy") : "";
        }

        private static DateTime? ParseDate(object hValue)
        {
            DateTime dt;
            string str = Convert.ToString(hValue);
            if (DateTime.TryParseExact(str, new string[] { "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy" }, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out dt))
                return dt;
            return null;
        }

        /// <summary>
        /// Reads the parts (rows without an amount are left out); at least two parts of more than
        /// zero that add up to the item's amount are needed.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            List<OPSplit> list = new List<OPSplit>();
            decimal decSumme = 0;
            foreach (DataGridViewRow row in gridSplits.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string strBetrag = Convert.ToString(row.Cells[0].Value);
                if (string.IsNullOrWhiteSpace(strBetrag))
                    continue;
                decimal decBetrag;
                if (!decimal.TryParse(strBetrag, NumberStyles.Number, CultureInfo.CurrentCulture, out decBetrag) || decBetrag <= 0)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_OP_SMALLER_NULL_ERROR"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                    return;
                }
                decSumme += decBetrag;
                OPSplit hSplit = new OPSplit
                {
                    m_strID = m_hOP.ID,
                    m_decBetragHaben = m_hOP.m_decBetragHaben.HasValue ? decBetrag : (decimal?)null,
                    m_decBetragSoll = m_hOP.m_decBetragHaben.HasValue ? (decimal?)null : decBetrag,
                    m_dtFaelligBrutto = ParseDate(row.Cells[1].Value),
                    m_dtFaelligSkonto = ParseDate(row.Cells[2].Value),
                    m_strBuchungstext = Convert.ToString(row.Cells[3].Value),
                    m_strOPMemo = string.IsNullOrEmpty(Convert.ToString(row.Cells[4].Value)) ? null : Convert.ToString(row.Cells[4].Value)
                };
                // A foreign-currency item splits its booking amount in the same proportion.
                if (m_hOP.m_decWaehrungBetrag.HasValue && Betrag != 0)
                    hSplit.m_decBetragWaehrung = Math.Round(m_hOP.m_decWaehrungBetrag.Value * decBetrag / Betrag, 2, MidpointRounding.AwayFromZero);
                list.Add(hSplit);
            }

            if (list.Count < 2 || decSumme != Betrag)
            {
                MessageBoxEx.Show(this, string.Format("Die Teilbeträge ({0:#,##0.00}) müssen zusammen den Betrag des Offenen Postens ({1:#,##0.00}) ergeben.", decSumme, Betrag),
                    Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                return;
            }

            AppContext.Context.DBContext.SaveOPSplits(m_hOP, list);
            listSplits = list;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Offenen Posten aufteilen";
            labelInfo = new Label { Name = "labelInfo", Location = new Point(12, OPDialogLayout.FirstRowTop), Size = new Size(556, 18), Font = new Font("Microsoft Sans Serif", 9F) };
            Controls.Add(labelInfo);
            gridSplits = new DataGridView
            {
                Name = "gridSplits",
                Location = new Point(12, OPDialogLayout.FirstRowTop + OPDialogLayout.RowHeight),
                Size = new Size(556, 5 * OPDialogLayout.RowHeight),
                AllowUserToAddRows = true,
                AllowUserToDeleteRows = true,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                TabIndex = 0
            };
            gridSplits.Columns.Add("Betrag", "Betrag");
            gridSplits.Columns.Add("Faellig", "Fällig");
            gridSplits.Columns.Add("FaelligSkonto", "Fällig Skonto");
            gridSplits.Columns.Add("Buchungstext", "Buchungstext");
            gridSplits.Columns.Add("Notiz", "Notiz");
            gridSplits.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Controls.Add(gridSplits);
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 6, buttonSave, buttonCancel, 580);
            // Enter edits the grid, so it does not accept the dialog.
            AcceptButton = null;
            Name = "OPSplitDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
