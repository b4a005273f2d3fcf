using System.Drawing;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Edits the memo (note) of one open item and stores it.
    /// </summary>
    public class OPMemoDialog : Dialog
    {
        private readonly OP m_hOP;
        private TextBox editMemo;
        private Button buttonSave;
        private Button buttonCancel;

        public OPMemoDialog(OP hOP)
        {
            m_hOP = hOP;
            InitializeComponent();
            editMemo.Text = hOP.m_strOPMemo;
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            m_hOP.m_strOPMemo = string.IsNullOrEmpty(editMemo.Text) ? null : editMemo.Text;
            AppContext.Context.DBContext.SaveOPUpdates(m_hOP);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Notiz zum Offenen Posten";
            editMemo = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                AcceptsReturn = true,
                Location = new Point(12, OPDialogLayout.FirstRowTop),
                Size = new Size(416, 4 * OPDialogLayout.RowHeight - 6),
                TabIndex = 0
            };
            Controls.Add(editMemo);
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 4, buttonSave, buttonCancel, 440);
            // The memo takes several lines, so Enter stays in the text.
            AcceptButton = null;
            Name = "OPMemoDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
