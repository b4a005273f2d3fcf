using System;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Extras → Optionen: the client's options (AppContext.Options, stored in the pool database
    /// and, for this computer, in the registry) and the logged-in user's own settings (stored with
    /// the user). "Speichern" writes both.
    /// </summary>
    public class OptionsForm : ContentForm
    {
        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private EinstellungenListe liste;
        private Button buttonSave;

        public OptionsForm()
        {
            InitializeComponent();

            Func<object> options = () => AppContext.Context.Options;
            Func<object> user = () => AppContext.Context.CurrentBearbeiter;

            liste.AddGruppe("Mandant");
            liste.Add("E-Mail-Adresse des Mandanten", options, "MandantMail");
            liste.Add("Alle Konten als Erlöskonto zulassen", options, "AllowAllAsErloeskonto");
            liste.Add("Alle Konten als Kostenkonto zulassen", options, "AllowAllAsKostenkonto");
            liste.Add("Zahlungssperre automatisch setzen", options, "AutoPaymentBlock");
            liste.Add("Warnung bei fehlender Kostenstelle/-träger", options, "WarnMissingKSKT");
            liste.Add("Mehrere Bankpools je Monat zulassen", options, "AllowMultiBankPoolInMonth");
            liste.Add("Bewertungspunkte offener Posten", options, "OPRatingPoints");

            liste.AddGruppe("SEPA");
            liste.Add("Gläubiger-ID", options, "SEPAGlaeubigerID");
            liste.Add("SEPA-Version", options, "SEPAVersion");
            liste.Add("Keine Sammelbuchung (NoBtchBook)", options, "SEPAUseNoBtchBook");
            liste.Add("Verwendungszweck-Zeile", options, "SEPAVerwendungszweckZeile");

            liste.AddGruppe("Dieser Arbeitsplatz");
            liste.Add("Pool-Info anzeigen", options, "ShowPoolInfo");
            liste.Add("Programm mehrfach starten erlauben", options, "AllowMultipleStart");
            liste.Add("PDF mit dem Adobe Reader anzeigen", options, "UseAdobeReaderForPDF");
            liste.Add("WIA zum Scannen verwenden", options, "UseWIAScan");
            liste.Add("Proxy-Server", options, "ProxyHost");
            liste.Add("Proxy-Port", options, "ProxyPort");
            liste.Add("Proxy-Benutzer", options, "ProxyUser");
            liste.Add("Proxy-Kennwort", options, "ProxyPassword");
            liste.Add("Druckrand links", options, "PrintMarginLeft");
            liste.Add("Druckrand rechts", options, "PrintMarginRight");
            liste.Add("Druckrand oben", options, "PrintMarginTop");
            liste.Add("Druckrand unten", options, "PrintMarginBottom");

            liste.AddGruppe("Benutzer " + AppContext.Context.CurrentBearbeiter.Kuerzel);
            liste.Add("Tooltips anzeigen", user, "OptionShowTooltips");
            liste.Add("Letzten Pool beim Start öffnen", user, "OptionOpenLastPoolOnStart");
            liste.Add("Beim Start nach Updates suchen", user, "OptionCheckForUpdatesOnStartup");
            liste.Add("Beim Start nach neuen Daten suchen", user, "OptionCheckForDataOnStartup");
            liste.Add("Vollbild", user, "OptionFullscreen");
            liste.Add("Zwei-Bildschirm-Modus", user, "OptionTwoScreensMode");
            liste.Add("Beträge in Cent eingeben", user, "ContextEnterAmountInCent");
            liste.Add("Prozente in Cent eingeben", user, "ContextEnterPercentInCent");
            liste.Add("Im Split ist Brutto vorbelegt", user, "OptionBruttoIsDefaultInSplit");
            liste.Add("Automatisch ausziffern", user, "OptionAutoAusziffern");
            liste.Add("Fremdwährungen umrechnen", user, "OptionCurrencyExchangeEnabled");
            liste.Add("Monatskurse verwenden", user, "OptionUseMontlyCurrencyExchange");
            liste.Add("Skonto-Tage", user, "OptionSkontoTage");
            liste.Add("Skonto-Monate", user, "OptionSkontoMonate");
            liste.Add("Skontosatz", user, "OptionSkontosatz");
            liste.Add("Nicht benutzte Konten zeigen", user, "ShowUnusedKonten");
            liste.Add("Vorab-Scan", user, "EnablePreScan");
            liste.Add("Bank: nach dem Speichern zum nächsten Eintrag", user, "JumpToNextEntryOnSaveBank");
            liste.Add("Bank-Interimskonto in der Poolliste zeigen", user, "OptionDisplayBankInterimSmallPoolForm");
            liste.Add("Keine automatische Info in der OP-Suche", user, "OptionDisableAutoInfoInOPSearch");
        }

        public override bool CanClose()
        {
            return true;
        }

        private void OnSave(object sender, System.EventArgs e)
        {
            if (!liste.Apply(this))
                return;

            using (new WaitCursor())
            {
                AppContext.Context.Options.Save();
                AppContext.Context.SaveCurrentBearbeiter();
            }
            MessageBoxEx.Show(this, "Die Einstellungen wurden gespeichert.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            blockHeader = new Lanravan.UI.Controls.BlockHeader();
            liste = new EinstellungenListe();
            buttonSave = new Button();
            Panel panelButtons = new Panel();
            SuspendLayout();

            blockHeader.BackColor = Color.FromArgb(140, 174, 207);
            blockHeader.Dock = DockStyle.Top;
            blockHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blockHeader.ForeColor = Color.White;
            blockHeader.Name = "blockHeader";
            blockHeader.Padding = new Padding(5, 0, 5, 0);
            blockHeader.Size = new Size(600, 21);
            blockHeader.SurfaceColor = Color.FromArgb(127, 146, 160);
            blockHeader.Text = "Optionen";
            blockHeader.TextAlign = ContentAlignment.MiddleLeft;

            liste.Dock = DockStyle.Fill;
            liste.Name = "liste";

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            buttonSave.BackColor = Color.FromArgb(127, 146, 160);
            buttonSave.FlatAppearance.BorderSize = 0;
            buttonSave.FlatStyle = FlatStyle.Flat;
            buttonSave.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(8, 6);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(100, 25);
            buttonSave.Text = "&Speichern";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += new EventHandler(OnSave);
            panelButtons.Controls.Add(buttonSave);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 439);
            Controls.Add(liste);
            Controls.Add(panelButtons);
            Controls.Add(blockHeader);
            Name = "OptionsForm";
            Text = "OptionsForm";
            ResumeLayout(false);
        }
    }
}
