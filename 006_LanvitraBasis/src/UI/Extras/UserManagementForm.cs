using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Extras → Bearbeiter: the users of the client with name, password and rights. A user with
    /// the right to manage users (RightCreateBearbeiter) creates, changes and deletes users; any
    /// other user may change only his own name and password.
    /// </summary>
    public class UserManagementForm : ContentForm
    {
        /// <summary>The rights and D-Box permissions of a user, with their captions.</summary>
        private static readonly string[,] s_arrayRechte =
        {
            { "RightRechnungAnKunde", "Rechnungen an Kunden" },
            { "RightGutschriftAnKunde", "Gutschriften an Kunden" },
            { "RightRechnungVonLieferant", "Rechnungen von Lieferanten" },
            { "RightGutschriftVonLieferant", "Gutschriften von Lieferanten" },
            { "RightSonstigeBuchungen", "Sonstige Buchungen" },
            { "RightKassenbuch", "Kassenbuch" },
            { "RightBank", "Bank" },
            { "RightScanKontoauszug", "Kontoauszug scannen" },
            { "RightImportBank", "Bankimport" },
            { "RightImportFaktura", "Fakturaimport" },
            { "RightSplit", "Splitbuchungen" },
            { "RightKSt", "Kostenstellen buchen" },
            { "RightCreateKSt", "Kostenstellen anlegen" },
            { "RightCreateBuchungstexte", "Buchungstexte anlegen" },
            { "RightCreateKunden", "Kunden anlegen" },
            { "RightCreateLieferanten", "Lieferanten anlegen" },
            { "RightCreateKassen", "Kassen anlegen" },
            { "RightCreateSonstigeKonten", "Sonstige Konten anlegen" },
            { "RightCreatePool", "Pools anlegen" },
            { "RightPoolsVerknuepfen", "Pools verknüpfen" },
            { "RightPoolsSchliessen", "Pools schließen" },
            { "RightPoolsSenden", "Pools senden" },
            { "RightPoolsLoeschen", "Pools löschen" },
            { "RightPoolsBearbeiten", "Alle Pools bearbeiten" },
            { "RightCreateBearbeiter", "Bearbeiter verwalten" },
            { "RightDatenEmpfangen", "Daten empfangen" },
            { "RightAuswertungenSehen", "Auswertungen sehen" },
            { "RightListenSehen", "Listen sehen" },
            { "RightKassenSehen", "Kassen sehen" },
            { "RightUStVA", "Umsatzsteuer-Voranmeldung" },
            { "RightSearch", "Suchen" },
            { "RightAllSearch", "Alles suchen" },
            { "RightSearchPayments", "Zahlungen suchen" },
            { "RightOPKunden", "Offene Posten Kunden" },
            { "RightOPMahn", "Mahnen" },
            { "RightOPEinzug", "Lastschrifteinzug" },
            { "RightOPLieferanten", "Offene Posten Lieferanten" },
            { "RightOPPay", "Zahlen" },
            { "RightOPViewPayments", "Zahlungen sehen" },
            { "RightOPViewArchiv", "OP-Archiv sehen" },
            { "RightAllKassen", "Alle Kassen" },
            { "RightAllBanken", "Alle Banken" },
            { "WithDBoxErfassung", "D-Box-Erfassung" },
            { "OnlyDBoxErfassung", "Nur D-Box-Erfassung" },
            { "CanSendDBox", "D-Box senden" },
            { "CanDistributeDBox", "D-Box verteilen" }
        };

        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private ListBox listUsers;
        private TextBox editKuerzel;
        private TextBox editName;
        private TextBox editPasswort;
        private CheckedListBox listRechte;
        private Button buttonNew;
        private Button buttonDelete;
        private Button buttonSave;

        private Bearbeiter m_hBearbeiter;

        public UserManagementForm()
        {
            InitializeComponent();

            for (int i = 0; i < s_arrayRechte.GetLength(0); i++)
                listRechte.Items.Add(s_arrayRechte[i, 1]);

            bool bAdmin = AppContext.Context.CurrentBearbeiter.RightCreateBearbeiter;
            buttonNew.Enabled = bAdmin;
            buttonDelete.Enabled = bAdmin;
            listRechte.Enabled = bAdmin;

            FillList(AppContext.Context.CurrentBearbeiter.Kuerzel);
        }

        private static bool MayManage
        {
            get { return AppContext.Context.CurrentBearbeiter.RightCreateBearbeiter; }
        }

        private void FillList(string strSelect)
        {
            listUsers.Items.Clear();
            foreach (Bearbeiter hBearbeiter in AppContext.Context.DBContext.GetBearbeiter())
            {
                // Without the right to manage users only the own entry is listed.
                if (!MayManage && hBearbeiter.Kuerzel != AppContext.Context.CurrentBearbeiter.Kuerzel)
                    continue;
                listUsers.Items.Add(hBearbeiter);
                if (hBearbeiter.Kuerzel == strSelect)
                    listUsers.SelectedItem = hBearbeiter;
            }
            if (listUsers.SelectedIndex == -1 && listUsers.Items.Count > 0)
                listUsers.SelectedIndex = 0;
        }

        private void ShowBearbeiter(Bearbeiter hBearbeiter)
        {
            m_hBearbeiter = hBearbeiter;
            editKuerzel.Text = hBearbeiter == null ? string.Empty : hBearbeiter.Kuerzel;
            editKuerzel.ReadOnly = hBearbeiter != null;
            editName.Text = hBearbeiter == null ? string.Empty : hBearbeiter.Name;
            editPasswort.Text = string.Empty;
            for (int i = 0; i < s_arrayRechte.GetLength(0); i++)
            {
                bool bRight = hBearbeiter != null && (bool)typeof(Bearbeiter).GetProperty(s_arrayRechte[i, 0]).GetValue(hBearbeiter, null);
                listRechte.SetItemChecked(i, bRight);
            }
        }

        private void OnSelectUser(object sender, System.EventArgs e)
        {
            ShowBearbeiter(listUsers.SelectedItem as Bearbeiter);
        }

        private void OnNew(object sender, System.EventArgs e)
        {
            listUsers.ClearSelected();
            ShowBearbeiter(null);
            editKuerzel.Focus();
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            Bearbeiter hBearbeiter = m_hBearbeiter;
            if (hBearbeiter == null)
            {
                string strKuerzel = editKuerzel.Text.Trim();
                if (strKuerzel.Length == 0)
                {
                    MessageBoxEx.Show(this, "Bitte geben Sie das Kürzel des Bearbeiters ein.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (AppContext.Context.DBContext.GetBearbeiter().Any(b => string.Equals(b.Kuerzel, strKuerzel, StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBoxEx.Show(this, "Ein Bearbeiter mit diesem Kürzel existiert bereits.", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (editPasswort.Text.Length == 0)
                {
                    MessageBoxEx.Show(this, "Bitte vergeben Sie ein Kennwort.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                hBearbeiter = new Bearbeiter { Kuerzel = strKuerzel };
            }

            hBearbeiter.Name = editName.Text.Trim();
            if (editPasswort.Text.Length > 0)
                hBearbeiter.Passwort = Util.UtilCol.GetMD5(editPasswort.Text);
            if (MayManage)
            {
                for (int i = 0; i < s_arrayRechte.GetLength(0); i++)
                    typeof(Bearbeiter).GetProperty(s_arrayRechte[i, 0]).SetValue(hBearbeiter, listRechte.GetItemChecked(i), null);
            }

            // The logged-in user is the object of the context, so his changes apply at once.
            if (hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel && hBearbeiter != AppContext.Context.CurrentBearbeiter)
            {
                Bearbeiter hCurrent = AppContext.Context.CurrentBearbeiter;
                hCurrent.Name = hBearbeiter.Name;
                hCurrent.Passwort = hBearbeiter.Passwort;
                for (int i = 0; i < s_arrayRechte.GetLength(0); i++)
                {
                    PropertyInfo pi = typeof(Bearbeiter).GetProperty(s_arrayRechte[i, 0]);
                    pi.SetValue(hCurrent, pi.GetValue(hBearbeiter, null), null);
                }
                hBearbeiter = hCurrent;
            }

            AppContext.Context.DBContext.SaveBearbeiter(hBearbeiter);
            AppContext.Context.BearbeiterList = AppContext.Context.DBContext.GetBearbeiter();
            FillList(hBearbeiter.Kuerzel);
        }

        private void OnDelete(object sender, System.EventArgs e)
        {
            Bearbeiter hBearbeiter = listUsers.SelectedItem as Bearbeiter;
            if (hBearbeiter == null)
                return;
            if (hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel)
            {
                MessageBoxEx.Show(this, "Der angemeldete Bearbeiter kann nicht gelöscht werden.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBoxEx.Show(this, "Soll der Bearbeiter \"" + hBearbeiter.Kuerzel + "\" gelöscht werden?", Global.RES("IDS_DELETE_QUESTION_TITLE"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            AppContext.Context.DBContext.DeleteBearbeiter(hBearbeiter);
            AppContext.Context.BearbeiterList = AppContext.Context.DBContext.GetBearbeiter();
            FillList(AppContext.Context.CurrentBearbeiter.Kuerzel);
        }

        public override bool CanClose()
        {
            return true;
        }

        private static Button NewButton(string strText, int x, int y)
        {
            return new Button
            {
                BackColor = Color.FromArgb(127, 146, 160),
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                ForeColor = Color.White,
                Location = new Point(x, y),
                Size = new Size(100, 25),
                Text = strText,
                UseVisualStyleBackColor = false
            };
        }

        private void InitializeComponent()
        {
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            blockHeader = new Lanravan.UI.Controls.BlockHeader();
            listUsers = new ListBox();
            editKuerzel = new TextBox();
            editName = new TextBox();
            editPasswort = new TextBox();
            listRechte = new CheckedListBox();
            SuspendLayout();

            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blockHeader.ForeColor = Color.White;
            blockHeader.Name = "blockHeader";
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(700, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = "Bearbeiter";
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;

            listUsers.Font = font;
            listUsers.Location = new Point(8, 30);
            listUsers.Name = "listUsers";
            listUsers.Size = new Size(180, 330);
            listUsers.SelectedIndexChanged += new EventHandler(OnSelectUser);

            Label labelKuerzel = new Label { Font = font, Location = new Point(200, 33), Size = new Size(80, 20), Text = "Kürzel:" };
            editKuerzel.Font = font;
            editKuerzel.Location = new Point(290, 30);
            editKuerzel.Name = "editKuerzel";
            editKuerzel.Size = new Size(120, 21);
            Label labelName = new Label { Font = font, Location = new Point(200, 61), Size = new Size(80, 20), Text = "Name:" };
            editName.Font = font;
            editName.Location = new Point(290, 58);
            editName.Name = "editName";
            editName.Size = new Size(250, 21);
            Label labelPasswort = new Label { Font = font, Location = new Point(200, 89), Size = new Size(80, 20), Text = "Kennwort:" };
            editPasswort.Font = font;
            editPasswort.Location = new Point(290, 86);
            editPasswort.Name = "editPasswort";
            editPasswort.Size = new Size(250, 21);
            editPasswort.UseSystemPasswordChar = true;

            listRechte.CheckOnClick = true;
            listRechte.Font = font;
            listRechte.Location = new Point(200, 116);
            listRechte.Name = "listRechte";
            listRechte.Size = new Size(340, 244);

            buttonNew = NewButton("&Neu", 8, 370);
            buttonNew.Name = "buttonNew";
            buttonNew.Click += new EventHandler(OnNew);
            buttonDelete = NewButton("&Löschen", 114, 370);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Click += new EventHandler(OnDelete);
            buttonSave = NewButton("&Speichern", 440, 370);
            buttonSave.Name = "buttonSave";
            buttonSave.Click += new EventHandler(OnSave);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 439);
            Controls.Add(listUsers);
            Controls.Add(labelKuerzel);
            Controls.Add(editKuerzel);
            Controls.Add(labelName);
            Controls.Add(editName);
            Controls.Add(labelPasswort);
            Controls.Add(editPasswort);
            Controls.Add(listRechte);
            Controls.Add(buttonNew);
            Controls.Add(buttonDelete);
            Controls.Add(buttonSave);
            Controls.Add(blockHeader);
            Name = "UserManagementForm";
            Text = "UserManagementForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
