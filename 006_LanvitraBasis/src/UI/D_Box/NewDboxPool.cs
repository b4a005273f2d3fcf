using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.UI.D_Box
{
    /// <summary>
    /// Creates a D-Box basket, renames one or changes its kind (general, outgoing invoices,
    /// incoming invoices, bank with its house bank). The name has two lines, stored as
    /// "line 1|line 2" as the basket list draws it. On OK the basket is saved and is DboxPool.
    /// </summary>
    public class NewDboxPool : Lanravan.Controls.UI.Dialog
    {
        private readonly bool m_bRename;
        private Pool m_hPool;

        private Label labelName1;
        private TextBox editName1;
        private Label labelName2;
        private TextBox editName2;
        private Label labelType;
        private ComboBox comboType;
        private Label labelBank;
        private ComboBox comboBank;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// hPool null creates a new basket; with bRename only the name of hPool can be changed.
        /// </summary>
        public NewDboxPool(Pool hPool, bool bRename)
        {
            m_hPool = hPool;
            m_bRename = bRename;

            InitializeComponent();

            comboType.Items.AddRange(new object[] { "Allgemein", "Ausgangsrechnungen", "Eingangsrechnungen", "Bank" });
            comboType.SelectedIndex = 0;

            if (hPool == null)
            {
                Text = "Neuen Korb anlegen";
            }
            else
            {
                Text = bRename ? "Korb umbenennen" : "Korb bearbeiten";
                string[] names = (hPool.Name ?? string.Empty).Split('|');
                editName1.Text = names[0];
                editName2.Text = names.Length > 1 ? names[1] : string.Empty;
                comboType.SelectedIndex = TypeIndex(hPool.PoolType);
            }

            comboType.Enabled = !bRename;
            UpdateBankList();
        }

        /// <summary>The basket created or changed (after OK).</summary>
        public Pool DboxPool
        {
            get { return m_hPool; }
        }

        private static int TypeIndex(PoolType type)
        {
            switch (type)
            {
                case PoolType.ARPool: return 1;
                case PoolType.ERPool: return 2;
                case PoolType.BankPool: return 3;
                default: return 0;
            }
        }

        private static PoolType IndexType(int iIndex)
        {
            switch (iIndex)
            {
                case 1: return PoolType.ARPool;
                case 2: return PoolType.ERPool;
                case 3: return PoolType.BankPool;
                default: return PoolType.DBox;
            }
        }

        private void UpdateBankList()
        {
            bool bBank = comboType.SelectedIndex == 3;
            labelBank.Visible = bBank;
            comboBank.Visible = bBank;
            comboBank.Enabled = bBank && !m_bRename;
            if (!bBank || comboBank.Items.Count > 0)
                return;

            foreach (HausbankKonto hBank in AppContext.Context.GetHausbanken())
            {
                comboBank.Items.Add(hBank);
                if (m_hPool != null && m_hPool.BankKonto != null && m_hPool.BankKonto.ID == hBank.ID)
                    comboBank.SelectedItem = hBank;
            }
            if (comboBank.SelectedIndex == -1 && comboBank.Items.Count > 0)
                comboBank.SelectedIndex = 0;
        }

        private void OnTypeChanged(object sender, System.EventArgs e)
        {
            UpdateBankList();
        }

        private void OnOK(object sender, System.EventArgs e)
        {
            if (editName1.Text.Trim().Length == 0)
            {
                MessageBoxEx.Show(this, "Bitte geben Sie einen Namen für den Korb ein.", "Korb", MessageBoxButtons.OK, MessageBoxIcon.Information);
                editName1.Focus();
                return;
            }

            PoolType type = IndexType(comboType.SelectedIndex);
            HausbankKonto hBank = type == PoolType.BankPool ? comboBank.SelectedItem as HausbankKonto : null;
            if (type == PoolType.BankPool && hBank == null)
            {
                MessageBoxEx.Show(this, "Bitte wählen Sie das Bankkonto des Korbs.", "Korb", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strName = editName1.Text.Trim().Replace("|", " ");
            if (editName2.Text.Trim().Length > 0)
                strName += "|" + editName2.Text.Trim().Replace("|", " ");

            if (m_hPool == null)
            {
                int iMonat = DateTime.Now.Year * 100 + DateTime.Now.Month;
                int iNummer = 1;
                foreach (Pool p in AppContext.Context.DBContext.GetPools())
                {
                    if (p.Monat == iMonat && p.Nummer >= iNummer)
                        iNummer = p.Nummer + 1;
                }
                m_hPool = new Pool
                {
                    AngelegtUm = DateTime.Now,
                    AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel,
                    Monat = iMonat,
                    Nummer = iNummer
                };
            }

            m_hPool.Name = strName;
            if (!m_bRename)
            {
                m_hPool.PoolType = type;
                m_hPool.BankKonto = hBank;
            }
            m_hPool.BearbeitetUm = DateTime.Now;
            m_hPool.BearbeitetVon = AppContext.Context.CurrentBearbeiter.Kuerzel;

            AppContext.Context.DBContext.SavePool(m_hPool);
            AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            labelName1 = new Label();
            editName1 = new TextBox();
            labelName2 = new Label();
            editName2 = new TextBox();
            labelType = new Label();
            comboType = new ComboBox();
            labelBank = new Label();
            comboBank = new ComboBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelName1.Font = font;
            labelName1.Location = new Point(12, 40);
            labelName1.Size = new Size(110, 21);
            labelName1.Text = "Name:";
            editName1.Font = font;
            editName1.Location = new Point(130, 40);
            editName1.Size = new Size(220, 21);
            editName1.Name = "editName1";
            editName1.TabIndex = 0;

            labelName2.Font = font;
            labelName2.Location = new Point(12, 68);
            labelName2.Size = new Size(110, 21);
            labelName2.Text = "Zweite Zeile:";
            editName2.Font = font;
            editName2.Location = new Point(130, 68);
            editName2.Size = new Size(220, 21);
            editName2.Name = "editName2";
            editName2.TabIndex = 1;

            labelType.Font = font;
            labelType.Location = new Point(12, 96);
            labelType.Size = new Size(110, 21);
            labelType.Text = "Belegart:";
            comboType.Font = font;
            comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboType.Location = new Point(130, 96);
            comboType.Size = new Size(220, 21);
            comboType.Name = "comboType";
            comboType.TabIndex = 2;
            comboType.SelectedIndexChanged += new EventHandler(OnTypeChanged);

            labelBank.Font = font;
            labelBank.Location = new Point(12, 124);
            labelBank.Size = new Size(110, 21);
            labelBank.Text = "Bankkonto:";
            comboBank.Font = font;
            comboBank.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBank.Location = new Point(130, 124);
            comboBank.Size = new Size(220, 21);
            comboBank.Name = "comboBank";
            comboBank.TabIndex = 3;

            buttonOK.BackColor = Color.FromArgb(127, 146, 160);
            buttonOK.FlatAppearance.BorderSize = 0;
            buttonOK.FlatStyle = FlatStyle.Flat;
            buttonOK.Font = font;
            buttonOK.ForeColor = Color.White;
            buttonOK.Location = new Point(144, 160);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(100, 24);
            buttonOK.TabIndex = 4;
            buttonOK.Text = "&Speichern";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += new EventHandler(OnOK);

            buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Font = font;
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Location = new Point(250, 160);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 24);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(364, 196);
            Controls.Add(labelName1);
            Controls.Add(editName1);
            Controls.Add(labelName2);
            Controls.Add(editName2);
            Controls.Add(labelType);
            Controls.Add(comboType);
            Controls.Add(labelBank);
            Controls.Add(comboBank);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Name = "NewDboxPool";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
