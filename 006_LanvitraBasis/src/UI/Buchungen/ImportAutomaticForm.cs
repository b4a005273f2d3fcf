/*
 * Presents the automatic-import settings as a form derived from EditBuchungForm. The constructor
 * loads the stored options into its controls, the save button validates them and writes them back,
 * and the delete button clears them. Saving also persists the options with SaveRegistryOptions and
 * starts a background thread on AppContext.Context.ImportFilesFromDirectoryDelegate; deleting
 * aborts that thread if RunAutomaticImport was set. The RunAutomaticImport flag decides which of
 * the two settings buttons is enabled and whether the local/online choice can be changed.
 * CheckChanged switches between the directory field with its browse button and the online-service
 * dropdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.UI.Dialogs;
using Lanravan.UI;

namespace Lanvitra.Basis.UI.Buchungen
{
    /// <summary>
    /// The inherited booking buttons are disabled and hidden in InitializeComponent, so only
    /// buttonSaveSettings and buttonDeleteSettings act on this form.
    /// </summary>
    public class ImportAutomaticForm : EditBuchungForm
    {
        #region Members

        /// <summary>
        /// Holds designer components and is disposed in Dispose only when disposing is true and it
        /// is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected Label label1;
        protected Label labelDir;
        protected Label label3;
        protected Label label4;
        protected Button buttonBrowse;
        protected Lanravan.UI.Controls.EnterToTabTextBox editFile;
        private Lanravan.UI.Controls.EnterToTabComboBox comboAbrufZeit;
        private Lanravan.UI.Controls.EnterToTabTextBox editPoolName;
        protected FolderBrowserDialog folderBrowserDialog;
        protected Button buttonDeleteSettings;
        protected Button buttonSaveSettings;
        protected Label labelFile;
        private RadioButton radioLocal;
        private RadioButton radioOnline;
        protected Label label9;
        private Lanravan.UI.Controls.EnterToTabComboBox comboOnlineFormat;

        #endregion Members

        #region Constructor

        public ImportAutomaticForm()
        {
            InitializeComponent();
            
            blockHeader1.TextRight = "automatischer Import";
            // The handler below is empty, but the subscription still ties the form to AppContext
            // until Dispose removes it.
            AppContext.Context.OnCurrentBuchungChanged += new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);

            // Einstellungen lesen
            comboAbrufZeit.SelectedIndex = AppContext.Context.Options.AutomaticImportOption;
            // The pool name and path are shown as stored, even when empty after a delete.
            editPoolName.Text = AppContext.Context.Options.AutomaticImportPoolName;
            editFile.Text = AppContext.Context.Options.AutomaticImportPath;
            // Wir haben hier nur einen online Dienst. Über das Auswahl-Dropdown wird daher immer der erste
            // Eintrag angezeigt bzw. die Eingabe gesetzt.
            comboOnlineFormat.Items.Add("GetMyInvoices");
            // A stored value of "GetMyInvoices" selects the only item; the save handler refuses
            // online mode while nothing is selected.
            comboOnlineFormat.SelectedItem = AppContext.Context.Options.AutomaticImportFormat;

            // Exactly one of the two settings buttons is enabled: delete while the import runs,
            // save while it does not.
            buttonDeleteSettings.Enabled = AppContext.Context.Options.RunAutomaticImport;
            buttonSaveSettings.Enabled = !AppContext.Context.Options.RunAutomaticImport;
            radioLocal.Checked = AppContext.Context.Options.LocalNotOnlineAutomaticImport;
            // Called by hand because setting radioLocal.Checked fires CheckedChanged only on a
            // change. The designer default is true, so a stored true would otherwise leave the
            // controls unconfigured.
            CheckChanged(this, System.EventArgs.Empty);
            
            // Falls der automatische Import bereits in der Registry eingeschaltet ist, dann Optionen sperren
            radioLocal.Enabled = !AppContext.Context.Options.RunAutomaticImport;
            // While the import is switched on, the mode cannot be changed; only delete unlocks it.
            radioOnline.Enabled = !AppContext.Context.Options.RunAutomaticImport;
        }

        #endregion Constructor

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Removing a new delegate instance works because delegates compare by target and
            // method; without it AppContext would keep calling into the disposed form.
            AppContext.Context.OnCurrentBuchungChanged -= new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Functions

        public override void SetStartFocus()
        {
            buttonBrowse.Focus();
        }

        protected override BuchungsType GetBuchungsType()
        {
            return BuchungsType.ImportFakturaPreview;
        }

        /// <summary>
        /// Left empty, so booking changes raised by AppContext have no effect on this form.
        /// </summary>
        protected override void OnCurrentBuchungChanged(object sender, Lanvitra.Basis.EventArgs.BuchungEventArg e)
        {
        }

        /// <summary>
        /// CanClose and Save always succeed; settings are stored only through
        /// buttonSaveSettings_Click.
        /// </summary>
        public override bool CanClose()
        {
            return true;
        }

        protected override bool Save()
        {
            return true;
        }

        protected override void QuickSchleppen()
        {
        }

        protected override void IncreaseValue(KeyPressEventArgs e)
        {
        }
        
        protected void Reset()
        {
            AppContext.Context.FakturaImportBuchungen = null;
        }

        #endregion Functions

        #region UIControl EventHandler
        protected void OnBrowse(object sender, System.EventArgs e)
        {
            // The dialog opens at the current text, and the field changes only when it returns OK.
            FolderFilePreviewDialog dialog = new FolderFilePreviewDialog(editFile.Text);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                editFile.Text = dialog.SelectedPath;
                
            }
        }
        /// <summary>
        /// Checks run in order (mode-specific input, then pool name), and each failure focuses the
        /// offending control and returns before anything is stored.
        /// </summary>
        private void buttonSaveSettings_Click(object sender, System.EventArgs e)
        {
            if(radioLocal.Checked)
            {
                // Local mode needs a non-blank path that exists as a directory at the moment of
                // saving.
                if (string.IsNullOrWhiteSpace(editFile.Text) || !System.IO.Directory.Exists(editFile.Text))
                {
                    MessageBoxEx.Show(this, "Bitte wählen Sie ein gültiges Verzeichnis für den Import aus.", "Kein gültiges Verzeichnis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    buttonBrowse.Focus();
                    return;
                }
            }
            else
            {
                // Wenn der Online-Dienst im Dropdown nicht ausgewählt ist, nachher die Eingabe nicht speichern
                if (comboOnlineFormat.SelectedIndex < 0)
                {
                    MessageBoxEx.Show(this, "Bitte wählen Sie einen gültigen Online-Dienst für den Import aus.", "Kein gültiger Online-Dienst", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboOnlineFormat.Focus();
                    return;
                }
            }
            // A pool name is required in both modes.
            if (string.IsNullOrWhiteSpace(editPoolName.Text))
            {
                MessageBoxEx.Show(this, "Bitte geben Sie einen Poolnamen ein!", "Kein Poolname", MessageBoxButtons.OK, MessageBoxIcon.Information);
                editPoolName.Focus();
                return;
            }

            // The index is stored as a number and assigned back to SelectedIndex in the
            // constructor, so 0 to 3 map to the four fetch intervals.
            AppContext.Context.Options.AutomaticImportOption = comboAbrufZeit.SelectedIndex;
            AppContext.Context.Options.AutomaticImportPoolName = editPoolName.Text;
            AppContext.Context.Options.AutomaticImportPath = editFile.Text;
            AppContext.Context.Options.RunAutomaticImport = true;
            AppContext.Context.Options.LocalNotOnlineAutomaticImport = radioLocal.Checked;
            // The format is stored in both modes, as an empty string when no service is selected.
            AppContext.Context.Options.AutomaticImportFormat = comboOnlineFormat.SelectedItem != null ? comboOnlineFormat.SelectedItem.ToString() : string.Empty;

            // Options are persisted before the thread starts, so the stored state already says the
            // import is running.
            AppContext.Context.Options.SaveRegistryOptions();

            buttonDeleteSettings.Enabled = true;
            buttonSaveSettings.Enabled = false;
            
            // Im Betrieb soll der Import automatisch starten
            radioLocal.Enabled = !AppContext.Context.Options.RunAutomaticImport;
            radioOnline.Enabled = !AppContext.Context.Options.RunAutomaticImport;

            // As a background thread it does not keep the process alive on exit, and BelowNormal
            // priority lets the UI take precedence. Start(false) passes a boxed false as the
            // thread parameter.
            AppContext.AutomaticImportService = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(AppContext.Context.ImportFilesFromDirectoryDelegate))
            {
                IsBackground = true,
                Priority = System.Threading.ThreadPriority.BelowNormal
            }; AppContext.AutomaticImportService.Start(false);
        }

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            // Index 0 is the first fetch interval, "bei Programmstart".
            comboAbrufZeit.SelectedIndex = 0;
            AppContext.Context.Options.AutomaticImportOption = comboAbrufZeit.SelectedIndex;
            editPoolName.Text = string.Empty;
            AppContext.Context.Options.AutomaticImportPoolName = editPoolName.Text;
            editFile.Text = string.Empty;
            AppContext.Context.Options.AutomaticImportPath = editFile.Text;
            AppContext.Context.Options.AutomaticImportFormat = string.Empty;
            comboOnlineFormat.SelectedIndex = -1;

            // Abort is attempted only when the stored flag says the import is running.
            if (AppContext.Context.Options.RunAutomaticImport)
                AppContext.AutomaticImportService.Abort();
            
            // The cleared options are saved together with the flag, so the next constructor shows
            // the reset state.
            AppContext.Context.Options.RunAutomaticImport = false;
            AppContext.Context.Options.SaveRegistryOptions();

            buttonDeleteSettings.Enabled = false;
            buttonSaveSettings.Enabled = true;
            
            // Abruf ist beendet, der Import darf wieder eingestellt werden.
            radioLocal.Enabled = !AppContext.Context.Options.RunAutomaticImport;
            radioOnline.Enabled = !AppContext.Context.Options.RunAutomaticImport;
        }

        /// <summary>
        /// Both radio buttons are wired to this handler, so switching the mode runs it twice with
        /// the same outcome.
        /// </summary>
        private void CheckChanged(object sender, System.EventArgs e)
        {
            if (radioLocal.Checked)
            {
                labelDir.Text = "Verzeichnis";
            }
            else
                labelDir.Text = "Online-Dienst";

            // The directory field and the service dropdown sit at almost the same position, so
            // only one of them is visible and enabled at a time.
            editFile.Visible = radioLocal.Checked;
            editFile.Enabled = radioLocal.Checked;

            buttonBrowse.Visible = radioLocal.Checked;
            buttonBrowse.Enabled = radioLocal.Checked;

            comboOnlineFormat.Visible = !radioLocal.Checked;
            comboOnlineFormat.Enabled = !radioLocal.Checked;
        }

        #endregion UIControl EventHandler

        #region Windows Form-Designer generierter Quelltext
        /// <summary>
        /// The radio buttons and label9 are created hidden, and no code here shows them, so the
        /// mode comes from the stored LocalNotOnlineAutomaticImport option.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.labelDir = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.editFile = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.comboAbrufZeit = new Lanravan.UI.Controls.EnterToTabComboBox();
            this.editPoolName = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonDeleteSettings = new System.Windows.Forms.Button();
            this.buttonSaveSettings = new System.Windows.Forms.Button();
            this.labelFile = new System.Windows.Forms.Label();
            this.radioLocal = new System.Windows.Forms.RadioButton();
            this.radioOnline = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.comboOnlineFormat = new Lanravan.UI.Controls.EnterToTabComboBox();
            this.SuspendLayout();
            // 
            // blockHeader1
            // 
            base.blockHeader1.Size = new System.Drawing.Size(536, 21);
            base.blockHeader1.Text = "";
            base.blockHeader1.TextRight = "";
            // 
            // buttonImport
            // 
            base.buttonImport.Enabled = false;
            base.buttonImport.FlatAppearance.BorderSize = 0;
            this.buttonImport.Location = new System.Drawing.Point(35, 235);
            base.buttonImport.Visible = false;
            // 
            // buttonScan
            // 
            base.buttonScan.Enabled = false;
            base.buttonScan.FlatAppearance.BorderSize = 0;
            this.buttonScan.Location = new System.Drawing.Point(54, 234);
            base.buttonScan.Visible = false;
            // 
            // buttonTemplates
            // 
            base.buttonTemplates.Enabled = false;
            base.buttonTemplates.FlatAppearance.BorderSize = 0;
            this.buttonTemplates.Location = new System.Drawing.Point(7, 235);
            base.buttonTemplates.Visible = false;
            // 
            // buttonSave
            // 
            base.buttonSave.Enabled = false;
            base.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.Location = new System.Drawing.Point(12, 234);
            base.buttonSave.Visible = false;
            // 
            // buttonDelete
            // 
            base.buttonDelete.Enabled = false;
            base.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.Location = new System.Drawing.Point(35, 235);
            base.buttonDelete.Visible = false;
            // 
            // labelEditor
            // 
            base.labelEditor.Enabled = false;
            base.labelEditor.Visible = false;
            // 
            // labelWaehrung
            // 
            base.labelWaehrung.Enabled = false;
            // 
            // buttonWaehrung
            // 
            base.buttonWaehrung.FlatAppearance.BorderSize = 0;
            this.buttonWaehrung.Location = new System.Drawing.Point(12, 234);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 82);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(523, 44);
            this.label1.TabIndex = 144;
            this.label1.Text = "Die Funktion überträgt Rechnungsdokumente aus externen Scans oder E-Mail-\r\nImport" +
    "en automatisch in LANVITRA.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDir
            // 
            this.labelDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDir.Location = new System.Drawing.Point(4, 131);
            this.labelDir.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelDir.Name = "labelDir";
            this.labelDir.Size = new System.Drawing.Size(221, 20);
            this.labelDir.TabIndex = 145;
            this.labelDir.Text = "Verzeichnis";
            this.labelDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 154);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 20);
            this.label3.TabIndex = 146;
            this.label3.Text = "Abrufzeitraum";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 177);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 20);
            this.label4.TabIndex = 147;
            this.label4.Text = "Poolname";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.buttonBrowse.FlatAppearance.BorderSize = 0;
            this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowse.ForeColor = System.Drawing.Color.Black;
            this.buttonBrowse.Location = new System.Drawing.Point(505, 130);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(25, 21);
            this.buttonBrowse.TabIndex = 149;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = false;
            this.buttonBrowse.Click += new System.EventHandler(this.OnBrowse);
            // 
            // editFile
            // 
            this.editFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.editFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.editFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editFile.EnterIsTab = true;
            this.editFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editFile.Location = new System.Drawing.Point(226, 130);
            this.editFile.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.editFile.MaxLength = 322354;
            this.editFile.Name = "editFile";
            this.editFile.Size = new System.Drawing.Size(278, 21);
            this.editFile.TabIndex = 148;
            this.editFile.WantsDefault = false;
            // 
            // comboAbrufZeit
            // 
            this.comboAbrufZeit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.comboAbrufZeit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.comboAbrufZeit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAbrufZeit.EnterIsTab = true;
            this.comboAbrufZeit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboAbrufZeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAbrufZeit.FormattingEnabled = true;
            this.comboAbrufZeit.Items.AddRange(new object[] {
            "bei Programmstart",
            "bei Programmstart, alle 2 Std.",
            "bei Programmstart, alle 4 Std.",
            "bei Programmstart, alle 6 Std."});
            this.comboAbrufZeit.Location = new System.Drawing.Point(226, 153);
            this.comboAbrufZeit.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.comboAbrufZeit.Name = "comboAbrufZeit";
            this.comboAbrufZeit.Size = new System.Drawing.Size(304, 23);
            this.comboAbrufZeit.TabIndex = 150;
            // 
            // editPoolName
            // 
            this.editPoolName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editPoolName.EnterIsTab = true;
            this.editPoolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            this.editPoolName.Location = new System.Drawing.Point(226, 178);
            this.editPoolName.Name = "editPoolName";
            this.editPoolName.Size = new System.Drawing.Size(304, 21);
            this.editPoolName.TabIndex = 151;
            this.editPoolName.WantsDefault = false;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Wählen Sie den Ordner in dem sich die zu importierenden Daten befinden";
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // buttonDeleteSettings
            // 
            this.buttonDeleteSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonDeleteSettings.FlatAppearance.BorderSize = 0;
            this.buttonDeleteSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteSettings.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteSettings.Location = new System.Drawing.Point(328, 234);
            this.buttonDeleteSettings.Name = "buttonDeleteSettings";
            this.buttonDeleteSettings.Size = new System.Drawing.Size(100, 25);
            this.buttonDeleteSettings.TabIndex = 152;
            this.buttonDeleteSettings.Text = "&Löschen";
            this.toolTip.SetToolTip(this.buttonDeleteSettings, "Hier stoppen Sie den automatischen Import und löschen die Einstellungen.");
            this.buttonDeleteSettings.UseVisualStyleBackColor = false;
            this.buttonDeleteSettings.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSaveSettings
            // 
            this.buttonSaveSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonSaveSettings.FlatAppearance.BorderSize = 0;
            this.buttonSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveSettings.ForeColor = System.Drawing.Color.White;
            this.buttonSaveSettings.Location = new System.Drawing.Point(430, 234);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(100, 25);
            this.buttonSaveSettings.TabIndex = 153;
            this.buttonSaveSettings.Text = "&Speichern";
            this.toolTip.SetToolTip(this.buttonSaveSettings, "Speichern der Einstellungen und starten des automatischen Imports.");
            this.buttonSaveSettings.UseVisualStyleBackColor = false;
            this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
            // 
            // labelFile
            // 
            this.labelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFile.Location = new System.Drawing.Point(4, 61);
            this.labelFile.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(523, 20);
            this.labelFile.TabIndex = 143;
            this.labelFile.Text = "Importiert wird der Inhalt des angegebenen Verzeichnisses.";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioLocal
            // 
            this.radioLocal.AutoSize = true;
            this.radioLocal.Checked = true;
            this.radioLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioLocal.Location = new System.Drawing.Point(7, 32);
            this.radioLocal.Name = "radioLocal";
            this.radioLocal.Size = new System.Drawing.Size(142, 20);
            this.radioLocal.TabIndex = 154;
            this.radioLocal.TabStop = true;
            this.radioLocal.Text = "Daten lokal abrufen";
            this.radioLocal.UseVisualStyleBackColor = true;
            this.radioLocal.Visible = false;
            this.radioLocal.CheckedChanged += new System.EventHandler(this.CheckChanged);
            // 
            // radioOnline
            // 
            this.radioOnline.AutoSize = true;
            this.radioOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioOnline.Location = new System.Drawing.Point(155, 32);
            this.radioOnline.Name = "radioOnline";
            this.radioOnline.Size = new System.Drawing.Size(149, 20);
            this.radioOnline.TabIndex = 155;
            this.radioOnline.Text = "Daten online abrufen";
            this.radioOnline.UseVisualStyleBackColor = true;
            this.radioOnline.Visible = false;
            this.radioOnline.CheckedChanged += new System.EventHandler(this.CheckChanged);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label9.Location = new System.Drawing.Point(4, 60);
            this.label9.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(528, 1);
            this.label9.TabIndex = 156;
            this.label9.Visible = false;
            // 
            // comboOnlineFormat
            // 
            this.comboOnlineFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.comboOnlineFormat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.comboOnlineFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOnlineFormat.EnterIsTab = true;
            this.comboOnlineFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboOnlineFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboOnlineFormat.FormattingEnabled = true;
            this.comboOnlineFormat.Location = new System.Drawing.Point(226, 127);
            this.comboOnlineFormat.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.comboOnlineFormat.Name = "comboOnlineFormat";
            this.comboOnlineFormat.Size = new System.Drawing.Size(304, 23);
            this.comboOnlineFormat.TabIndex = 157;
            this.comboOnlineFormat.Visible = false;
            // 
            // ImportAutomaticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 271);
            this.Controls.Add(this.comboOnlineFormat);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.radioOnline);
            this.Controls.Add(this.radioLocal);
            this.Controls.Add(this.buttonDeleteSettings);
            this.Controls.Add(this.buttonSaveSettings);
            this.Controls.Add(this.editPoolName);
            this.Controls.Add(this.comboAbrufZeit);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.editFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelDir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelFile);
            this.Name = "ImportAutomaticForm";
            this.Text = "ImportAutomaticForm";
            this.Controls.SetChildIndex(this.labelFile, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.labelDir, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.editFile, 0);
            this.Controls.SetChildIndex(this.buttonBrowse, 0);
            this.Controls.SetChildIndex(this.comboAbrufZeit, 0);
            this.Controls.SetChildIndex(this.editPoolName, 0);
            this.Controls.SetChildIndex(this.buttonSaveSettings, 0);
            this.Controls.SetChildIndex(this.buttonDeleteSettings, 0);
            this.Controls.SetChildIndex(this.buttonTemplates, 0);
            this.Controls.SetChildIndex(this.buttonScan, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.labelEditor, 0);
            this.Controls.SetChildIndex(this.labelWaehrung, 0);
            this.Controls.SetChildIndex(this.buttonWaehrung, 0);
            this.Controls.SetChildIndex(this.blockHeader1, 0);
            this.Controls.SetChildIndex(this.radioLocal, 0);
            this.Controls.SetChildIndex(this.radioOnline, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.comboOnlineFormat, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form-Designer generierter Quelltext
    }
}
