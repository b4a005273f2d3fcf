using System;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Lets the user pick a pool (used by the D-Box basket list to hand a basket's receipts to a
    /// pool). Lists the ordinary pools not yet sent; with bNurOffene only the open ones. The pool
    /// of the given year and month is preselected.
    /// </summary>
    public class PoolSelectionDialog : Lanravan.Controls.UI.Dialog
    {
        private Label labelInfo;
        private ListBox listPools;
        private Button buttonOK;
        private Button buttonCancel;

        public PoolSelectionDialog(string strTitle, int iYear, int iMonth, bool bNurOffene)
        {
            InitializeComponent();
            Text = strTitle;

            foreach (Pool hPool in AppContext.Context.Pools)
            {
                if (hPool.GesendetUm != null || hPool.PoolType != PoolType.Normal)
                    continue;
                if (bNurOffene && hPool.GeschlossenUm != null)
                    continue;
                listPools.Items.Add(hPool);
                if (listPools.SelectedIndex == -1 && hPool.Monat == iYear * 100 + iMonth)
                    listPools.SelectedItem = hPool;
            }
            buttonOK.Enabled = listPools.Items.Count > 0;
        }

        /// <summary>The chosen pool, null when none was chosen.</summary>
        public Pool SelectedPool
        {
            get { return listPools.SelectedItem as Pool; }
        }

        public void setInfoLabel(string strText)
        {
            labelInfo.Text = strText;
        }

        private void OnFormat(object sender, ListControlConvertEventArgs e)
        {
            Pool hPool = e.ListItem as Pool;
            if (hPool != null)
                e.Value = hPool.NummerString + "  " + hPool.Name;
        }

        private void InitializeComponent()
        {
            labelInfo = new Label();
            listPools = new ListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelInfo.Font = font;
            labelInfo.Location = new Point(12, 36);
            labelInfo.Size = new Size(340, 34);

            listPools.Font = font;
            listPools.FormattingEnabled = true;
            listPools.Format += new ListControlConvertEventHandler(OnFormat);
            listPools.Location = new Point(12, 74);
            listPools.Name = "listPools";
            listPools.Size = new Size(340, 160);
            listPools.TabIndex = 0;
            listPools.DoubleClick += (s, e) => { if (SelectedPool != null) { DialogResult = DialogResult.OK; Close(); } };

            buttonOK.BackColor = Color.FromArgb(127, 146, 160);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.FlatAppearance.BorderSize = 0;
            buttonOK.FlatStyle = FlatStyle.Flat;
            buttonOK.Font = font;
            buttonOK.ForeColor = Color.White;
            buttonOK.Location = new Point(146, 244);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(100, 24);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "&Übernehmen";
            buttonOK.UseVisualStyleBackColor = false;

            buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Font = font;
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Location = new Point(252, 244);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 24);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(364, 280);
            Controls.Add(labelInfo);
            Controls.Add(listPools);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Name = "PoolSelectionDialog";
            ResumeLayout(false);
        }
    }
}
