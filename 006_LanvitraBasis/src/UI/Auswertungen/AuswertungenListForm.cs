using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Auswertungen
{
    /// <summary>
    /// The evaluation list view: the evaluations (or lists, or cash books) of the period chosen
    /// in the month list. Choosing one makes it the current evaluation, shown from its first
    /// page. The type decides whether the print and save buttons are offered (not for the cash
    /// books, which have their archive list).
    /// </summary>
    public class AuswertungenListForm : ContentForm
    {
        protected AuswertungenType Type;

        private BlockHeader blockHeader;
        private ListBox listBox;
        private Button buttonPrint;
        private Button buttonSave;
        private Panel panelButtons;
        private List<string> m_listPrintFiles;
        private int m_iPrintPage;

        public AuswertungenListForm(AuswertungenType type)
            : base()
        {
            Type = type;
            InitializeComponent();

            bool bButtons = type != AuswertungenType.Kassen && type != AuswertungenType.Kassenbuch;
            panelButtons.Visible = bButtons;
            buttonPrint.Enabled = false;
            buttonSave.Enabled = false;

            AppContext.Context.OnCurrentAuswertungenPeriodeChanged += OnPeriodeChanged;
            ShowPeriode(AppContext.Context.CurrentAuswertungenPeriode);
        }

        protected override void Dispose(bool disposing)
        {
            AppContext.Context.OnCurrentAuswertungenPeriodeChanged -= OnPeriodeChanged;
            base.Dispose(disposing);
        }

        public override bool CanClose()
        {
            return true;
        }

        public override void SetStartFocus()
        {
            listBox.Focus();
        }

        /// <summary>
        /// The evaluations of the period "yyyyMM" (a quarter "yyyyQQ" when the ledger books by
        /// quarter, except for cash books) of this list's type.
        /// </summary>
        public List<Auswertung> GetAuswertungen(string strPeriode)
        {
            List<Auswertung> listResult = new List<Auswertung>();
            if (string.IsNullOrEmpty(strPeriode) || strPeriode.Length != 6)
                return listResult;

            Dictionary<string, List<Auswertung>> dict;
            switch (Type)
            {
                case AuswertungenType.Listen:
                    dict = AppContext.Context.AuswertungenListen;
                    break;
                case AuswertungenType.Kassen:
                case AuswertungenType.Kassenbuch:
                    dict = AppContext.Context.AuswertungenKassen;
                    break;
                default:
                    dict = AppContext.Context.Auswertungen;
                    break;
            }
            if (dict == null)
                return listResult;

            string strYear = strPeriode.Substring(0, 4);
            int iPeriode = Convert.ToInt32(strPeriode.Substring(4, 2));
            List<string> listKeys = new List<string>();
            if (Type != AuswertungenType.Kassen && Type != AuswertungenType.Kassenbuch && AppContext.Context.DBContext.FiBuBuchtQuartal())
            {
                for (int iMonth = (iPeriode - 1) * 3 + 1; iMonth <= iPeriode * 3; iMonth++)
                    listKeys.Add(strYear + iMonth.ToString("D2"));
            }
            else
            {
                listKeys.Add(strPeriode);
            }

            foreach (string strKey in listKeys)
            {
                List<Auswertung> list;
                if (dict.TryGetValue(strKey, out list))
                    listResult.AddRange(list);
            }
            return listResult;
        }

        private void OnPeriodeChanged(object sender, EventArgs<string> e)
        {
            ShowPeriode(e.Value);
        }

        private void ShowPeriode(string strPeriode)
        {
            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (Auswertung hAuswertung in GetAuswertungen(strPeriode))
                listBox.Items.Add(hAuswertung);
            listBox.EndUpdate();
            blockHeader.TextRight = listBox.Items.Count.ToString();
            buttonPrint.Enabled = false;
            buttonSave.Enabled = false;
        }

        private void OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            Auswertung hAuswertung = listBox.SelectedItem as Auswertung;
            buttonPrint.Enabled = hAuswertung != null && hAuswertung.PageCount > 0;
            buttonSave.Enabled = buttonPrint.Enabled;
            if (hAuswertung == null)
                return;
            AppContext.Context.CurrentAuswertung = hAuswertung;
            AppContext.Context.CurrentAuswertungPage = 0;
        }

        private void OnFormat(object sender, ListControlConvertEventArgs e)
        {
            Auswertung hAuswertung = e.ListItem as Auswertung;
            if (hAuswertung == null)
                return;
            string strName = hAuswertung.Name;
            if (hAuswertung is KassenAuswertung)
            {
                string strKasse = AppContext.Context.GetKontoBezeichnung(((KassenAuswertung)hAuswertung).KasseKonto);
                strName = UtilCol.Concat(strName, " - ", ((KassenAuswertung)hAuswertung).KasseKonto.ToString() + " " + strKasse);
            }
            e.Value = strName + " (" + hAuswertung.PageCount.ToString() + (hAuswertung.PageCount == 1 ? " Seite)" : " Seiten)");
        }

        /// <summary>
        /// Copies the pages of the chosen evaluation into a folder the user picks.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            Auswertung hAuswertung = listBox.SelectedItem as Auswertung;
            if (hAuswertung == null)
                return;
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                for (int i = 0; i < hAuswertung.PageCount; i++)
                {
                    string strFile = hAuswertung.GetPageFile(i);
                    string strTemp = UtilCol.DeCryptFileToTempFile(strFile);
                    UtilCol.CopyOverwriteFile(strTemp, Path.Combine(dlg.SelectedPath, UtilCol.GetFileNameWithoutExtenstionAndDAT(strFile) + UtilCol.GetOriginalExtension(strFile)));
                    UtilCol.DeleteFile(strTemp, true);
                }
            }
        }

        /// <summary>
        /// Prints the image pages of the chosen evaluation; other pages (PDF) are handed to the
        /// program that opens them.
        /// </summary>
        private void OnPrint(object sender, System.EventArgs e)
        {
            Auswertung hAuswertung = listBox.SelectedItem as Auswertung;
            if (hAuswertung == null)
                return;

            m_listPrintFiles = new List<string>();
            for (int i = 0; i < hAuswertung.PageCount; i++)
            {
                string strFile = hAuswertung.GetPageFile(i);
                string strExtension = UtilCol.GetOriginalExtension(strFile).ToLowerInvariant();
                if (strExtension == ".pdf")
                    UtilCol.StartProcess(UtilCol.DeCryptFileToTempFile(strFile), ".pdf");
                else
                    m_listPrintFiles.Add(UtilCol.DeCryptFileToTempFile(strFile));
            }
            if (m_listPrintFiles.Count == 0)
                return;

            using (PrintDocument doc = new PrintDocument())
            using (PrintDialog dlg = new PrintDialog { Document = doc, UseEXDialog = true })
            {
                doc.DocumentName = hAuswertung.Name;
                doc.PrintPage += OnPrintPage;
                m_iPrintPage = 0;
                try
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        doc.Print();
                }
                catch (Exception exc)
                {
                    MessageBoxEx.Show(this, exc.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                }
            }
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            using (Image hImage = Image.FromFile(m_listPrintFiles[m_iPrintPage]))
            {
                Rectangle rect = e.MarginBounds;
                float fScale = Math.Min((float)rect.Width / hImage.Width, (float)rect.Height / hImage.Height);
                e.Graphics.DrawImage(hImage, rect.X, rect.Y, hImage.Width * fScale, hImage.Height * fScale);
            }
            m_iPrintPage++;
            e.HasMorePages = m_iPrintPage < m_listPrintFiles.Count;
        }

        private void OnKeyDownList(object sender, KeyEventArgs e)
        {
            OnKeyDown(sender, e);
        }

        private void InitializeComponent()
        {
            blockHeader = new BlockHeader();
            listBox = new ListBox();
            panelButtons = new Panel();
            buttonPrint = new Button();
            buttonSave = new Button();
            SuspendLayout();
            //
            // blockHeader
            //
            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            blockHeader.FontRight = new Font("Microsoft Sans Serif", 9F);
            blockHeader.ForeColor = Color.White;
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(537, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = Type == AuswertungenType.Listen ? "Listen der Periode" : (Type == AuswertungenType.Kassen ? "Kassenbücher der Periode" : "Auswertungen der Periode");
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;
            blockHeader.TextCenter = "";
            blockHeader.TextRight = "";
            blockHeader.Name = "blockHeader";
            //
            // listBox
            //
            listBox.BorderStyle = BorderStyle.None;
            listBox.Dock = DockStyle.Fill;
            listBox.Font = new Font("Microsoft Sans Serif", 9F);
            listBox.FormattingEnabled = true;
            listBox.IntegralHeight = false;
            listBox.ItemHeight = 15;
            listBox.Name = "listBox";
            listBox.TabIndex = 0;
            listBox.Format += OnFormat;
            listBox.SelectedIndexChanged += OnSelectedIndexChanged;
            listBox.KeyDown += OnKeyDownList;
            //
            // buttons
            //
            foreach (Button hButton in new Button[] { buttonPrint, buttonSave })
            {
                hButton.BackColor = Color.FromArgb(127, 146, 160);
                hButton.FlatStyle = FlatStyle.Flat;
                hButton.FlatAppearance.BorderSize = 0;
                hButton.Font = new Font("Microsoft Sans Serif", 9F);
                hButton.ForeColor = Color.White;
                hButton.Size = new Size(100, 25);
                hButton.UseVisualStyleBackColor = false;
            }
            buttonPrint.Location = new Point(0, 5);
            buttonPrint.Name = "buttonPrint";
            buttonPrint.Text = "&Drucken";
            buttonPrint.Click += OnPrint;
            buttonSave.Location = new Point(106, 5);
            buttonSave.Name = "buttonSave";
            buttonSave.Text = "&Speichern";
            buttonSave.Click += OnSave;
            panelButtons.Controls.Add(buttonPrint);
            panelButtons.Controls.Add(buttonSave);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 35;
            panelButtons.Name = "panelButtons";
            //
            // AuswertungenListForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(537, 240);
            Controls.Add(listBox);
            Controls.Add(panelButtons);
            Controls.Add(blockHeader);
            FormBorderStyle = FormBorderStyle.None;
            Name = "AuswertungenListForm";
            Text = "AuswertungenListForm";
            ResumeLayout(false);
        }
    }
}
