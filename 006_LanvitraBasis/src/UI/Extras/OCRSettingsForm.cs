using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Extras → OCR-Einstellungen (offered only where the OCR engine is installed): whether
    /// scans are read by OCR, and the keywords the recognition looks for per account (-1 and -2
    /// are the defaults for outgoing and incoming invoices).
    /// </summary>
    public class OCRSettingsForm : ContentForm
    {
        private static readonly string[] s_arraySpalten = { "BETRAG", "BELEG", "DATUM", "FAELLIG", "BELEGEX" };

        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private CheckBox checkOCRErkennung;
        private CheckBox checkOCRPermanent;
        private DataGridView gridSettings;
        private Button buttonSave;

        public OCRSettingsForm()
        {
            InitializeComponent();

            checkOCRErkennung.Checked = AppContext.Context.Options.OCRErkennung;
            checkOCRPermanent.Checked = AppContext.Context.Options.OCRPermanent;

            foreach (KeyValuePair<int, Dictionary<string, string>> kv in AppContext.Context.DBContext.GetOCRSettings())
            {
                object[] row = new object[s_arraySpalten.Length + 1];
                row[0] = kv.Key.ToString();
                for (int i = 0; i < s_arraySpalten.Length; i++)
                    row[i + 1] = kv.Value.ContainsKey(s_arraySpalten[i]) ? kv.Value[s_arraySpalten[i]] : string.Empty;
                gridSettings.Rows.Add(row);
            }
        }

        public override bool CanClose()
        {
            return true;
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            gridSettings.EndEdit();
            Dictionary<int, Dictionary<string, string>> dictSettings = new Dictionary<int, Dictionary<string, string>>();
            foreach (DataGridViewRow row in gridSettings.Rows)
            {
                if (row.IsNewRow)
                    continue;
                int iKonto;
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out iKonto) || dictSettings.ContainsKey(iKonto))
                {
                    MessageBoxEx.Show(this, "Jedes Konto braucht eine eigene, gültige Kontonummer.", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Dictionary<string, string> dictInner = new Dictionary<string, string>();
                for (int i = 0; i < s_arraySpalten.Length; i++)
                    dictInner[s_arraySpalten[i]] = Convert.ToString(row.Cells[i + 1].Value) ?? string.Empty;
                dictSettings[iKonto] = dictInner;
            }

            AppContext.Context.Options.OCRErkennung = checkOCRErkennung.Checked;
            AppContext.Context.Options.OCRPermanent = checkOCRPermanent.Checked;
            using (new WaitCursor())
            {
                AppContext.Context.DBContext.SaveOCRSettings(dictSettings);
                AppContext.Context.Options.Save();
            }
        }

        private void InitializeComponent()
        {
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            blockHeader = new Lanravan.UI.Controls.BlockHeader();
            checkOCRErkennung = new CheckBox();
            checkOCRPermanent = new CheckBox();
            gridSettings = new DataGridView();
            buttonSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(gridSettings)).BeginInit();
            SuspendLayout();

            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blockHeader.ForeColor = Color.White;
            blockHeader.Name = "blockHeader";
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(700, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = "OCR-Einstellungen";
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;

            checkOCRErkennung.AutoSize = true;
            checkOCRErkennung.Font = font;
            checkOCRErkennung.Location = new Point(8, 30);
            checkOCRErkennung.Name = "checkOCRErkennung";
            checkOCRErkennung.Text = "Belege beim Scannen erkennen (OCR)";
            checkOCRPermanent.AutoSize = true;
            checkOCRPermanent.Font = font;
            checkOCRPermanent.Location = new Point(8, 54);
            checkOCRPermanent.Name = "checkOCRPermanent";
            checkOCRPermanent.Text = "Belege ständig im Hintergrund erkennen";

            gridSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridSettings.BackgroundColor = Color.White;
            gridSettings.Font = font;
            gridSettings.Location = new Point(8, 82);
            gridSettings.Name = "gridSettings";
            gridSettings.Size = new Size(684, 310);
            gridSettings.Columns.Add("Konto", "Konto");
            gridSettings.Columns.Add("Betrag", "Betrag");
            gridSettings.Columns.Add("Beleg", "Belegnummer");
            gridSettings.Columns.Add("Datum", "Datum");
            gridSettings.Columns.Add("Faellig", "Fällig");
            gridSettings.Columns.Add("BelegEx", "Belegnummer (Ausschluss)");

            buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSave.BackColor = Color.FromArgb(127, 146, 160);
            buttonSave.FlatStyle = FlatStyle.Flat;
            buttonSave.Font = font;
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(8, 402);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(100, 25);
            buttonSave.Text = "&Speichern";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += new EventHandler(OnSave);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 439);
            Controls.Add(checkOCRErkennung);
            Controls.Add(checkOCRPermanent);
            Controls.Add(gridSettings);
            Controls.Add(buttonSave);
            Controls.Add(blockHeader);
            Name = "OCRSettingsForm";
            Text = "OCRSettingsForm";
            ((System.ComponentModel.ISupportInitialize)(gridSettings)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
