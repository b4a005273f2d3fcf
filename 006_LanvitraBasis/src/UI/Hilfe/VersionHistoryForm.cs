using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Hilfe
{
    /// <summary>
    /// Hilfe → Versionshistorie: the program version and the version and date of each part of the
    /// program in its folder.
    /// </summary>
    public class VersionHistoryForm : ContentForm
    {
        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private TextBox textHistory;

        public VersionHistoryForm()
        {
            InitializeComponent();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Programmversion " + AppContext.Context.GetCurrentVersion());
            sb.AppendLine();

            string strFolder = Path.GetDirectoryName(typeof(VersionHistoryForm).Assembly.Location);
            foreach (string strFile in Directory.GetFiles(strFolder, "*.dll").Concat(Directory.GetFiles(strFolder, "*.exe")).OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase))
            {
                string strVersion;
                try
                {
                    strVersion = AssemblyName.GetAssemblyName(strFile).Version.ToString();
                }
                catch (Exception)
                {
                    strVersion = FileVersionInfo.GetVersionInfo(strFile).FileVersion;
                }
                sb.AppendLine(string.Format("{0,-45} {1,-16} {2:dd.MM.yyyy}", Path.GetFileName(strFile), strVersion, File.GetLastWriteTime(strFile)));
            }
            textHistory.Text = sb.ToString();
        }

        public override bool CanClose()
        {
            return true;
        }

        private void InitializeComponent()
        {
            blockHeader = new Lanravan.UI.Controls.BlockHeader();
            textHistory = new TextBox();
            SuspendLayout();

            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blockHeader.ForeColor = Color.White;
            blockHeader.Name = "blockHeader";
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(700, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = "Versionshistorie";
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;

            textHistory.BackColor = Color.White;
            textHistory.Dock = DockStyle.Fill;
            textHistory.Font = new Font(FontFamily.GenericMonospace, 9F);
            textHistory.Multiline = true;
            textHistory.Name = "textHistory";
            textHistory.ReadOnly = true;
            textHistory.ScrollBars = ScrollBars.Both;
            textHistory.WordWrap = false;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 439);
            Controls.Add(textHistory);
            Controls.Add(blockHeader);
            Name = "VersionHistoryForm";
            Text = "VersionHistoryForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
