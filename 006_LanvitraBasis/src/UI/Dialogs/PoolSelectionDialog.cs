using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Lets the user pick a booking pool; a pool of the given year and month is preselected.
    /// With bOnlyOpenPools only pools not yet sent or received are offered. SelectedPool is the
    /// choice (null on cancel).
    /// </summary>
    public class PoolSelectionDialog : Dialog
    {
        public Pool SelectedPool;

        private Label labelInfo;
        private ListBox listPools;
        private Button buttonSave;
        private Button buttonCancel;

        public PoolSelectionDialog(string strTitle, int iYear, int iMonth, bool bOnlyOpenPools)
        {
            InitializeComponent();
            Text = strTitle;

            foreach (Pool hPool in AppContext.Context.Pools.OrderByDescending(p => p.PoolYear).ThenByDescending(p => p.PoolMonth).ThenBy(p => p.Name))
            {
                // Only ordinary booking pools take bookings over; D-Box baskets and pre-scan pools
                // do not.
                if (hPool.PoolType == PoolType.DBox || hPool.PoolType == PoolType.DBoxEntry || hPool.PoolType == PoolType.Vorabscan)
                    continue;
                if (bOnlyOpenPools && (hPool.GesendetUm != null || hPool.EmpfangenUm != null))
                    continue;
                listPools.Items.Add(hPool);
                if (listPools.SelectedIndex == -1 && hPool.PoolYear == iYear && hPool.PoolMonth == iMonth)
                    listPools.SelectedIndex = listPools.Items.Count - 1;
            }
            if (listPools.SelectedIndex == -1 && listPools.Items.Count > 0)
                listPools.SelectedIndex = 0;
        }

        public void setInfoLabel(string strInfo)
        {
            labelInfo.Text = strInfo;
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            SelectedPool = listPools.SelectedItem as Pool;
            if (SelectedPool == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelInfo = new Label { Name = "labelInfo", Location = new Point(12, OPDialogLayout.FirstRowTop), Size = new Size(416, 36), Font = new Font("Microsoft Sans Serif", 9F) };
            Controls.Add(labelInfo);
            listPools = new ListBox
            {
                Name = "listPools",
                DisplayMember = "Name",
                Location = new Point(12, OPDialogLayout.FirstRowTop + 40),
                Size = new Size(416, 6 * OPDialogLayout.RowHeight),
                TabIndex = 0
            };
            listPools.DoubleClick += OnSave;
            Controls.Add(listPools);
            buttonSave = new Button { Name = "buttonSave" };
            buttonCancel = new Button { Name = "buttonCancel" };
            buttonSave.Click += OnSave;
            OPDialogLayout.AddButtons(this, 8, buttonSave, buttonCancel, 440);
            Name = "PoolSelectionDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
