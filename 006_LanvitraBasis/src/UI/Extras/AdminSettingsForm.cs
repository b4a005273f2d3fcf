using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Extras → Administration (offered only after a login with the day password): the
    /// administrator options of the client and the maintenance tasks of the database — change the
    /// office id, set the SYS password, reopen pools or periods, delete the received pools,
    /// reorganise the database. Values are typed into AdminSettingsUI.
    /// </summary>
    public class AdminSettingsForm : ContentForm
    {
        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private EinstellungenListe liste;
        private FlowLayoutPanel panelButtons;

        public AdminSettingsForm()
        {
            InitializeComponent();

            Func<object> admin = () => AppContext.Context.AdminOptions;
            liste.AddGruppe("Administrator-Optionen");
            liste.Add("Stammdatenimport: Name 1 und Name 2 tauschen", admin, "StammdatenImportChangeName1Name2");
            liste.Add("Stammdatenimport: Name 1 und Name 2 in Name 1", admin, "StammdatenImportName1Name2ToName1");
            liste.Add("DATEV-Import: Personenkonto vorne weg", admin, "PersKontoDATEVImportVorneWeg");
            liste.Add("OCR-Suche mit Kundennummer", admin, "OCRSucheMitDebitorKundenNr");
            liste.Add("Länge Buchungstext", admin, "LengthBuchText");
            liste.Add("Länge Name Personenkonto", admin, "LengthPersKontoName");
            liste.Add("Länge Belegnummer", admin, "LengthBelegNummer");
            liste.Add("Cloud-Update (CH)", admin, "CloudUpdateCH");
            liste.Add("Mahnen: OP-Gebühren", admin, "MahnOPGP");
            liste.Add("DATEV-Steuerlogik ignorieren", admin, "IgnoreDATEVTaxLogik");
            liste.Add("Anonyme Datensammlung erlauben", admin, "AllowAnonymDataCollection");
            liste.Add("Pool für Online-Dokumente", admin, "PoolNameForOnlineDocs");
            liste.Add("Filialname bei der Anmeldung", admin, "UseFilialName");

            AddButton("&Speichern", OnSave);
            AddButton("Office-ID ändern", OnChangeOfficeID);
            AddButton("SYS-Kennwort setzen", OnSetSysPassword);
            AddButton("Pools öffnen", OnOpenPools);
            AddButton("Perioden öffnen", OnOpenPerioden);
            AddButton("Empfangene Pools löschen", OnDeleteReceivedPools);
            AddButton("Datenbank reorganisieren", OnReorganize);
        }

        public override bool CanClose()
        {
            return true;
        }

        private void AddButton(string strText, EventHandler handler)
        {
            Button b = new Button
            {
                BackColor = Color.FromArgb(127, 146, 160),
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                ForeColor = Color.White,
                AutoSize = true,
                MinimumSize = new Size(100, 25),
                Text = strText,
                UseVisualStyleBackColor = false
            };
            b.Click += handler;
            panelButtons.Controls.Add(b);
        }

        /// <summary>The text typed into AdminSettingsUI, null when cancelled or empty.</summary>
        private string Eingabe(string strTitle, string strText, string strVorbelegung)
        {
            using (AdminSettingsUI dlg = new AdminSettingsUI(strTitle, strText, strVorbelegung))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dlg.EingabeText))
                    return null;
                return dlg.EingabeText;
            }
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            if (!liste.Apply(this))
                return;
            AppContext.Context.SaveAdminOptions();
            MessageBoxEx.Show(this, "Die Administrator-Optionen wurden gespeichert.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnChangeOfficeID(object sender, System.EventArgs e)
        {
            string strID = Eingabe("Office-ID ändern", "Neue Office-ID des Mandanten:", AppContext.Context.Options.OfficeID);
            if (strID == null)
                return;
            AppContext.Context.DBContext.ChangeCustomerID(strID);
            AppContext.Context.Options.OfficeID = strID;
        }

        private void OnSetSysPassword(object sender, System.EventArgs e)
        {
            string strPW = Eingabe("SYS-Kennwort setzen", "Neues Kennwort des Bearbeiters SYS:", string.Empty);
            if (strPW == null)
                return;
            AppContext.Context.DBContext.SetSysPassword(strPW);
        }

        private void OnOpenPools(object sender, System.EventArgs e)
        {
            string strPools = Eingabe("Pools öffnen", "Pools (Monat-Jahr / Nummer wie \"201805/01\", mehrere durch ; getrennt):", string.Empty);
            if (strPools == null)
                return;
            AppContext.Context.DBContext.OpenPools(strPools.Split(';').Select(s => s.Trim()).ToArray());
            AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
            Util.UtilCol.InvokeEventHandler(AppContext.Context.ReloadPools, this, System.EventArgs.Empty);
        }

        private void OnOpenPerioden(object sender, System.EventArgs e)
        {
            string strPerioden = Eingabe("Perioden öffnen", "Perioden (Jahr und Monat wie \"201805\", mehrere durch ; getrennt):", string.Empty);
            if (strPerioden == null)
                return;
            AppContext.Context.DBContext.OpenPerioden(strPerioden.Split(';').Select(s => s.Trim()).ToArray());
        }

        private void OnDeleteReceivedPools(object sender, System.EventArgs e)
        {
            if (MessageBoxEx.Show(this, "Sollen alle empfangenen Pools mit ihren Belegen gelöscht werden?", Global.RES("IDS_DELETE_QUESTION_TITLE"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            using (new WaitCursor())
                AppContext.Context.DBContext.DeleteAllReceivedPools();
            AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
            Util.UtilCol.InvokeEventHandler(AppContext.Context.ReloadPools, this, System.EventArgs.Empty);
        }

        private void OnReorganize(object sender, System.EventArgs e)
        {
            bool bOK;
            using (new WaitCursor())
                bOK = AppContext.Context.DBContext.ReorganizeDB();
            MessageBoxEx.Show(this, bOK ? "Die Datenbank wurde reorganisiert." : "Die Datenbank konnte nicht reorganisiert werden.",
                Global.RES(bOK ? "IDS_INFORMATION" : "IDS_ERROR"), MessageBoxButtons.OK, bOK ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void InitializeComponent()
        {
            blockHeader = new Lanravan.UI.Controls.BlockHeader();
            liste = new EinstellungenListe();
            panelButtons = new FlowLayoutPanel();
            SuspendLayout();

            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blockHeader.ForeColor = Color.White;
            blockHeader.Name = "blockHeader";
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(700, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = "Administration";
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;

            liste.Dock = DockStyle.Fill;
            liste.Name = "liste";

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 70;
            panelButtons.Padding = new Padding(4);
            panelButtons.Name = "panelButtons";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 439);
            Controls.Add(liste);
            Controls.Add(panelButtons);
            Controls.Add(blockHeader);
            Name = "AdminSettingsForm";
            Text = "AdminSettingsForm";
            ResumeLayout(false);
        }
    }
}
