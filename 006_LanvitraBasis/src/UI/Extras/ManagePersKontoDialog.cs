using System;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Extras → Konten verwalten: the customers and suppliers of the client, filtered by a search
    /// text; an account is opened in its edit dialog (EditDebitorDialog / EditKreditorDialog),
    /// "Neu" opens the edit dialog to create one. Each list needs the right to create its
    /// accounts.
    /// </summary>
    public class ManagePersKontoDialog : Lanravan.Controls.UI.Dialog
    {
        private RadioButton radioKunden;
        private RadioButton radioLieferanten;
        private TextBox editFilter;
        private DataGridView gridKonten;
        private Button buttonNew;
        private Button buttonEdit;
        private Button buttonClose;

        public ManagePersKontoDialog()
        {
            InitializeComponent();
            Text = Global.RES("IDS_MENU_MANAGE_PERSKONTO");

            radioKunden.Enabled = AppContext.Context.CurrentBearbeiter.RightCreateKunden;
            radioLieferanten.Enabled = AppContext.Context.CurrentBearbeiter.RightCreateLieferanten;
            if (radioKunden.Enabled)
                radioKunden.Checked = true;
            else
                radioLieferanten.Checked = true;
            FillList();
        }

        private bool Kunden
        {
            get { return radioKunden.Checked; }
        }

        private void FillList()
        {
            using (new WaitCursor())
            {
                string strFilter = editFilter.Text.Trim().Length == 0 ? null : editFilter.Text.Trim();
                gridKonten.Rows.Clear();
                System.Collections.IEnumerable konten = Kunden
                    ? (System.Collections.IEnumerable)AppContext.Context.DBContext.GetDebitoren(strFilter)
                    : AppContext.Context.DBContext.GetKreditoren(strFilter);
                foreach (PersonenKonto hKonto in konten)
                {
                    int iRow = gridKonten.Rows.Add(hKonto.ID, (hKonto.Name1 + " " + hKonto.Name2).Trim(), (hKonto.PLZ + " " + hKonto.Ort).Trim());
                    gridKonten.Rows[iRow].Tag = hKonto;
                }
            }
        }

        private void OnKindChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                FillList();
        }

        private void OnFilter(object sender, System.EventArgs e)
        {
            FillList();
        }

        private void Edit(int iKonto)
        {
            Form dlg;
            if (Kunden)
                dlg = iKonto < 0 ? new EditDebitorDialog() : new EditDebitorDialog(iKonto);
            else
                dlg = iKonto < 0 ? new EditKreditorDialog() : new EditKreditorDialog(iKonto);
            using (dlg)
                dlg.ShowDialog(this);
            FillList();
        }

        private void OnNew(object sender, System.EventArgs e)
        {
            Edit(-1);
        }

        private void OnEdit(object sender, System.EventArgs e)
        {
            if (gridKonten.CurrentRow != null && gridKonten.CurrentRow.Tag is PersonenKonto)
                Edit(((PersonenKonto)gridKonten.CurrentRow.Tag).ID);
        }

        private void InitializeComponent()
        {
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radioKunden = new RadioButton();
            radioLieferanten = new RadioButton();
            editFilter = new TextBox();
            gridKonten = new DataGridView();
            buttonNew = new Button();
            buttonEdit = new Button();
            buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(gridKonten)).BeginInit();
            SuspendLayout();

            radioKunden.AutoSize = true;
            radioKunden.Font = font;
            radioKunden.Location = new Point(12, 36);
            radioKunden.Name = "radioKunden";
            radioKunden.Text = "&Kunden";
            radioKunden.CheckedChanged += new EventHandler(OnKindChanged);
            radioLieferanten.AutoSize = true;
            radioLieferanten.Font = font;
            radioLieferanten.Location = new Point(110, 36);
            radioLieferanten.Name = "radioLieferanten";
            radioLieferanten.Text = "&Lieferanten";
            radioLieferanten.CheckedChanged += new EventHandler(OnKindChanged);

            Label labelFilter = new Label { Font = font, Location = new Point(240, 38), Size = new Size(50, 20), Text = "Suche:" };
            editFilter.Font = font;
            editFilter.Location = new Point(292, 35);
            editFilter.Name = "editFilter";
            editFilter.Size = new Size(240, 21);
            editFilter.TextChanged += new EventHandler(OnFilter);

            gridKonten.AllowUserToAddRows = false;
            gridKonten.AllowUserToDeleteRows = false;
            gridKonten.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridKonten.BackgroundColor = Color.White;
            gridKonten.Font = font;
            gridKonten.Location = new Point(12, 64);
            gridKonten.MultiSelect = false;
            gridKonten.Name = "gridKonten";
            gridKonten.ReadOnly = true;
            gridKonten.RowHeadersVisible = false;
            gridKonten.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridKonten.Size = new Size(520, 300);
            gridKonten.Columns.Add("Konto", "Konto");
            gridKonten.Columns.Add("Name", "Name");
            gridKonten.Columns.Add("Ort", "Ort");
            gridKonten.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnEdit(s, e); };

            foreach (Button b in new[] { buttonNew, buttonEdit, buttonClose })
            {
                b.BackColor = Color.FromArgb(127, 146, 160);
                b.FlatAppearance.BorderSize = 0;
                b.FlatStyle = FlatStyle.Flat;
                b.Font = font;
                b.ForeColor = Color.White;
                b.Size = new Size(100, 24);
                b.UseVisualStyleBackColor = false;
            }
            buttonNew.Location = new Point(12, 374);
            buttonNew.Name = "buttonNew";
            buttonNew.Text = "&Neu";
            buttonNew.Click += new EventHandler(OnNew);
            buttonEdit.Location = new Point(118, 374);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Text = "&Bearbeiten";
            buttonEdit.Click += new EventHandler(OnEdit);
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(432, 374);
            buttonClose.Name = "buttonClose";
            buttonClose.Text = "&Schließen";

            CancelButton = buttonClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 410);
            Controls.Add(radioKunden);
            Controls.Add(radioLieferanten);
            Controls.Add(labelFilter);
            Controls.Add(editFilter);
            Controls.Add(gridKonten);
            Controls.Add(buttonNew);
            Controls.Add(buttonEdit);
            Controls.Add(buttonClose);
            Name = "ManagePersKontoDialog";
            ((System.ComponentModel.ISupportInitialize)(gridKonten)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
