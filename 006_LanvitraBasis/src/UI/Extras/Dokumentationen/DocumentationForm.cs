using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Util;
using VALVAREX;

namespace Lanvitra.Basis.UI.Extras.Dokumentationen
{
    /// <summary>
    /// Extras → Dokumentationen: the documents (PDF) in the folder "Dokumentationen" beside the
    /// program — show one, print it, or open it in the PDF program to fill it in.
    /// </summary>
    public class DocumentationForm : ContentForm
    {
        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private ListBox listDokumente;
        private Panel panelViewer;
        private Button buttonPrint;
        private Button buttonFill;
        private VALVAREXClass m_hPdf;

        public DocumentationForm()
        {
            InitializeComponent();

            string strFolder = Ordner;
            if (Directory.Exists(strFolder))
            {
                foreach (string strFile in Directory.GetFiles(strFolder, "*.pdf"))
                    listDokumente.Items.Add(Path.GetFileName(strFile));
            }
            buttonPrint.Enabled = false;
            buttonFill.Enabled = false;
        }

        /// <summary>The folder of the documents.</summary>
        private static string Ordner
        {
            get { return Path.Combine(Application.StartupPath, "Dokumentationen"); }
        }

        private string SelectedFile
        {
            get { return listDokumente.SelectedItem == null ? null : Path.Combine(Ordner, (string)listDokumente.SelectedItem); }
        }

        public override bool CanClose()
        {
            return true;
        }

        private void OnSelect(object sender, System.EventArgs e)
        {
            string strFile = SelectedFile;
            buttonPrint.Enabled = strFile != null;
            buttonFill.Enabled = strFile != null;
            if (strFile == null)
                return;

            try
            {
                using (new WaitCursor())
                {
                    if (m_hPdf == null)
                    {
                        m_hPdf = new VALVAREXClass();
                        m_hPdf.CreatePDFControl(false);
                        Control hViewer = m_hPdf.GetPDFControl();
                        hViewer.Dock = DockStyle.Fill;
                        panelViewer.Controls.Add(hViewer);
                    }
                    m_hPdf.LoadPDFDocument(strFile);
                }
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                MessageBoxEx.Show(this, exc.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnPrint(object sender, System.EventArgs e)
        {
            if (m_hPdf == null)
                return;
            try
            {
                m_hPdf.PrintPDFDocument();
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                MessageBoxEx.Show(this, exc.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnFill(object sender, System.EventArgs e)
        {
            string strFile = SelectedFile;
            if (strFile == null)
                return;
            try
            {
                UtilCol.StartProcess(strFile, ".pdf");
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                MessageBoxEx.Show(this, exc.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_hPdf != null)
            {
                m_hPdf.Destroy();
                m_hPdf = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            blockHeader = new Lanravan.UI.Controls.BlockHeader();
            listDokumente = new ListBox();
            panelViewer = new Panel();
            buttonPrint = new Button();
            buttonFill = new Button();
            Panel panelLeft = new Panel();
            SuspendLayout();

            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blockHeader.ForeColor = Color.White;
            blockHeader.Name = "blockHeader";
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(700, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = "Dokumentationen";
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;

            panelLeft.Dock = DockStyle.Left;
            panelLeft.Width = 230;
            listDokumente.Font = font;
            listDokumente.Location = new Point(4, 4);
            listDokumente.Name = "listDokumente";
            listDokumente.Size = new Size(220, 340);
            listDokumente.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            listDokumente.SelectedIndexChanged += new EventHandler(OnSelect);

            foreach (Button b in new[] { buttonPrint, buttonFill })
            {
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                b.BackColor = Color.FromArgb(127, 146, 160);
                b.FlatStyle = FlatStyle.Flat;
                b.Font = font;
                b.ForeColor = Color.White;
                b.Size = new Size(106, 25);
                b.UseVisualStyleBackColor = false;
            }
            buttonPrint.Location = new Point(4, 352);
            buttonPrint.Name = "buttonPrint";
            buttonPrint.Text = "&Drucken";
            buttonPrint.Click += new EventHandler(OnPrint);
            buttonFill.Location = new Point(118, 352);
            buttonFill.Name = "buttonFill";
            buttonFill.Text = "&Ausfüllen";
            buttonFill.Click += new EventHandler(OnFill);
            panelLeft.Controls.Add(listDokumente);
            panelLeft.Controls.Add(buttonPrint);
            panelLeft.Controls.Add(buttonFill);

            panelViewer.Dock = DockStyle.Fill;
            panelViewer.BackColor = SystemColors.ControlDark;
            panelViewer.Name = "panelViewer";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 400);
            Controls.Add(panelViewer);
            Controls.Add(panelLeft);
            Controls.Add(blockHeader);
            Name = "DocumentationForm";
            Text = "DocumentationForm";
            ResumeLayout(false);
        }
    }
}
