/*
 * Captures bank statement pages by scanning or importing files, and stores each page as its own
 * Buchung of type Kontoauszug. The constructor fills the account combo with the house bank
 * accounts and subscribes to the context's current-Buchung event, which Dispose removes again.
 * Scan and Import first check date and number. They then attach each page file to the last open
 * Buchung, label it through SetBuchungsDefaultValues with the page index, save it, and re-read the
 * last open Buchung for the next page. When a saved Buchung is current, Scan opens a
 * page-management dialog instead, and OnCurrentBuchungChanged locks the account, date and number
 * fields.
 */
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;
using System;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Buchungen
{
    public partial class ScanKontoauszugForm : EditBuchungForm
    {
        public ScanKontoauszugForm()
        {
            InitializeComponent();

            // Removed again in Dispose, so the shared context keeps no handler pointing at a
            // disposed form.
            AppContext.Context.OnCurrentBuchungChanged += OnCurrentBuchungChanged;

            blockHeader1.TextRight = "Kontoauszugsblätter";

            // Save does nothing on this form, because each page is saved inside the Scan and
            // Import loops; the save and template controls are hidden to match.
            buttonTemplates.Visible = false;
            buttonSave.Visible = false;
            labelEditor.Visible = false;

            // The combo holds the HausbankKonto objects themselves and shows their DisplayName;
            // OnShown, OnKontoChanged and SetBuchungsDefaultValues cast the items back to
            // HausbankKonto.
            var list = AppContext.Context.GetHausbanken();

            comboKonto.BeginUpdate();
            comboKonto.DisplayMember = "DisplayName";
            foreach (HausbankKonto Konto in list)
            {
                comboKonto.Items.Add(Konto);
            }
            comboKonto.EndUpdate();

            // Defaults the date to today, so the date check in CheckForInputErrors only fails if
            // the user clears the field.
            editDate.Value = DateTime.Now;
        }

        #region Überladene Methoden von Form oder ContainerControl

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes before the base dispose runs, whether or not disposing is true.
            AppContext.Context.OnCurrentBuchungChanged -= OnCurrentBuchungChanged;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Überladene Methoden von Form oder ContainerControl

        #region Abstract Methods

        /// <summary>
        /// Liefert die von dieser Form benutzten Buchungsart.
        /// </summary>
        /// <returns>Die von dieser Form benutzten Buchungsart.</returns>
        protected override BuchungsType GetBuchungsType()
        {
            return BuchungsType.Kontoauszug;
        }

        /// <summary>
        /// Setzt den Fokus auf das erste Steuerelement.
        /// </summary>
        public override void SetStartFocus()
        {
            comboKonto.Focus();
        }

        #endregion Abstract Methods

        #region Required Methods

        /// <summary>
        /// Intentionally empty: these base-class hooks have no meaning for statement pages.
        /// </summary>
        protected override void QuickSchleppen()
        {
        }

        protected override void IncreaseValue(KeyPressEventArgs e)
        {
        }

        protected override bool Save()
        {
            return true;
        }

        public override bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Prüft auf Fehler bei der Eingabe in diesem Formular und zeigt eine Meldung an wenn ein Fehler gefunden wurde.
        /// </summary>
        /// <returns>FALSE wenn ein Fehler bei der Eingabe durch den Benutzer gefunden wurde.</returns>
        protected bool CheckForInputErrors()
        {
            // The date is checked before the number, and the first missing value gets the focus,
            // so only one message is shown per attempt.
            if (!editDate.Value.HasValue)
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_DATE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                editDate.Focus();
                return false;
            }
            if (!editNumber.Value.HasValue)
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_KONTOAUSZUGS_NUMBER"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                editNumber.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Startet den Scann-Prozess.
        /// </summary>
        protected override void Scan()
        {
            // No current Buchung, or one with ID -1 (not yet stored), means new pages are
            // captured; otherwise the existing pages are managed.
            if (AppContext.Context.CurrentBuchung == null || AppContext.Context.CurrentBuchung.ID == -1)
            {
                if (!CheckForInputErrors()) { return; }

                // Clears leftover temporary scans first, so files from an earlier run cannot match
                // the ~scanNN pattern below.
                Util.UtilCol.DeleteTempScans();

                ScanDialog hScanDialog = new ScanDialog(ScanType.SimpleScan);
                if (hScanDialog.ShowDialog() == DialogResult.Cancel) { return; }

                var hPath = Util.UtilCol.GetTempPath();

                // The last open Buchung receives page 0.
                Buchung NewBuchung = AppContext.Context.OpenBuchungen.Last.Value;

                int iSeite = 0;
                while (true)
                {
                    // Pages are looked up by index with two-digit padding, e.g. iSeite 7 gives
                    // "~scan07.*". The loop stops at the first missing index, so with ~scan00,
                    // ~scan01 and ~scan03 only two pages are stored.
                    string[] files = Util.UtilCol.GetFiles(hPath, $"~scan{iSeite:D2}.*");
                    if (files.Length == 0) break;

                    // Only the first file found for an index is used, whatever its extension.
                    string s = files[0];
                    if (!System.IO.File.Exists(s)) break;

                    // If a page cannot be attached, the scan stops at once; pages already saved
                    // stay saved and the temporary scans are removed.
                    if (!NewBuchung.AddNewNebenBelegFile(new string[] { s })) { Util.UtilCol.DeleteTempScans(); return; }

                    // iSeite is zero-based here; the page text adds one.
                    SetBuchungsDefaultValues(NewBuchung, iSeite);

                    AppContext.Context.SaveBuchung(NewBuchung, false);
                    // Re-read after saving, so the next page goes into whatever Buchung is last
                    // open at that point.
                    NewBuchung = AppContext.Context.OpenBuchungen.Last.Value;
                    iSeite++;
                }

                // The last re-read Buchung becomes current, which switches the form into the
                // locked state through OnCurrentBuchungChanged.
                AppContext.Context.CurrentBuchung = NewBuchung;

                Util.UtilCol.DeleteTempScans();
            }
            else
            {
                ManageKontoauszugsBelege hManageKontoauszugsBelege = new ManageKontoauszugsBelege();
                hManageKontoauszugsBelege.ShowDialog();
                // Captures the current Buchung before saving and sets it as current again
                // afterwards, so the form stays on the same Buchung.
                Buchung FileBuchung = AppContext.Context.CurrentBuchung;
                AppContext.Context.SaveCurrentBuchung(false);
                AppContext.Context.CurrentBuchung = FileBuchung;
            }
        }

        /// <summary>
        /// Importiert Dateien für weitere Kontoauszugsblätter zu dieser Buchung.
        /// </summary>
        protected override void Import()
        {
            // Import only acts while no saved Buchung is current; OnCurrentBuchungChanged hides
            // the import button otherwise.
            if (AppContext.Context.CurrentBuchung == null || AppContext.Context.CurrentBuchung.ID == -1)
            {
                if (!CheckForInputErrors()) { return; }

                DialogResult result = DialogResult.Cancel;
                // Reopens the file dialog after the too-many-files error, so the loop only exits
                // once ShowDialog returns a result.
                while (true)
                {
                    try
                    {
                        result = importFileDialog.ShowDialog();
                    }
                    catch (InvalidOperationException)
                    {
                        MessageBoxEx.Show(Global.RES("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                        continue;
                    }
                    break;
                }

                if (result == DialogResult.OK)
                {
                    var NewBuchung = AppContext.Context.OpenBuchungen.Last.Value;

                    // Both progress maxima are the number of selected files, but progress is set
                    // from seite, which counts only imported files; skipped files do not advance
                    // the bar.
                    ProgressDialog ProgressDialog = new ProgressDialog
                    {
                        Task = Global.RES("IDS_IMPORTING_KONTOAUSZUEGE"),
                        TaskProgressMaximum = importFileDialog.FileNames.Length,
                        SubTaskProgressMaximum = importFileDialog.FileNames.Length
                    };

                    ProgressDialog.Show(this);

                    int seite = 0;
                    foreach (string file in importFileDialog.FileNames)
                    {
                        ProgressDialog.SubTask = file;
                        ProgressDialog.TaskProgress = seite;
                        ProgressDialog.SubTaskProgress = seite;
                        // Lets the modeless progress dialog repaint while the loop runs on the UI
                        // thread.
                        System.Windows.Forms.Application.DoEvents();

                        if (System.IO.File.Exists(file))
                        {
                            // Disallowed files are skipped without incrementing seite, so the page
                            // numbers of imported files stay consecutive.
                            if (!AppContext.Context.IsFileImportAllowed(file)) { continue; }

                            // On failure the dialog closes and the method returns; pages saved so
                            // far stay saved, and CurrentBuchung is not updated.
                            if (!NewBuchung.AddNewNebenBelegFile(new string[] { file })) { ProgressDialog.Close(); return; }

                            SetBuchungsDefaultValues(NewBuchung, seite);

                            AppContext.Context.SaveBuchung(NewBuchung, false);
                            NewBuchung = AppContext.Context.OpenBuchungen.Last.Value;

                            seite++;
                        }
                    }
                    ProgressDialog.Close();

                    AppContext.Context.CurrentBuchung = NewBuchung;

                    // Selects the last Beleg: with three Belege, CurrentBeleg becomes 2.
                    AppContext.Context.CurrentBeleg = AppContext.Context.CurrentBuchung.GetBelegCount() - 1;
                }
            }
        }

        /// <summary>
        /// Appends a label to the existing Buchungstext. With Sachkonto 1200, date 5 March, number
        /// 7 and iSeite 0 the text is "1200: 05.03. Nr. 7 S. 1". It needs a selected account and a
        /// date, because both are dereferenced without checks.
        /// </summary>
        protected void SetBuchungsDefaultValues(Buchung hBuchung, int iSeite)
        {
            hBuchung.Type = BuchungsType.Kontoauszug;
            hBuchung.Datum = editDate.Value.Value;
            string text = ((HausbankKonto)comboKonto.SelectedItem).Sachkonto + ": ";
            text += editDate.Value.Value.ToString("dd.MM.");
            if (editNumber.Value.HasValue)
            {
                text += " Nr. " + editNumber.Value.Value.ToString();
            }
            text += " S. " + (iSeite + 1).ToString();
            hBuchung.Buchungstext += text;
            // The changed flag is set only when the edited Buchung is the current one.
            if (hBuchung == AppContext.Context.CurrentBuchung)
            {
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        /// <summary>
        /// Aktiviert oder deaktiviert die Schaltflächen zum Scannen, Importieren und Löschen.
        /// </summary>
        /// <param name="bEnable">TRUE zum Aktivieren, FALSE zum Deaktivieren.</param>
        protected void EnableAll(bool bEnable)
        {
            // Leaves the import button's visibility alone; OnCurrentBuchungChanged controls that
            // separately.
            buttonScan.Enabled = bEnable;
            buttonDelete.Enabled = bEnable;
            buttonImport.Enabled = bEnable;
        }

        #endregion Required Methods

        #region EventHandlers

        /// <summary>
        /// Ereignisauslöser für das „Geöffnet“-Ereignis des Formulars.
        /// </summary>
        /// <param name="sender">Das Ereignis-auslösende Objekt.</param>
        /// <param name="e">Container für Ereignis-Daten</param>
        private void OnShown(object sender, System.EventArgs e)
        {
            // CurrentBankKonto -1 means no account is chosen yet. Selecting index 0 raises
            // SelectedIndexChanged, so OnKontoChanged runs the rights check.
            if (AppContext.Context.CurrentBankKonto == -1)
            {
                // Without any house bank, the scan, import and delete buttons stay disabled for
                // the life of the form.
                if (comboKonto.Items.Count == 0)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_HAUSBANK_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EnableAll(false);
                    return;
                }
                comboKonto.SelectedIndex = 0;
                return;
            }
            else
            {
                int currentSachkonto = AppContext.Context.CurrentBankKonto;
                // If no item matches the stored Sachkonto, nothing is selected and OnKontoChanged
                // is not raised by this loop.
                for (int i = 0; i < comboKonto.Items.Count; i++)
                {
                    HausbankKonto konto = (HausbankKonto)comboKonto.Items[i];
                    if (konto.Sachkonto == currentSachkonto)
                    {
                        comboKonto.SelectedIndex = i;
                        break;
                    }
                }
            }
            // Only reached when an account was already stored; it applies the locked or unlocked
            // field state for the current Buchung.
            OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
        }

        private void OnKontoChanged(object sender, System.EventArgs e)
        {
            // SelectedItem is null when no item is selected, which disables the buttons below.
            HausbankKonto konto = (HausbankKonto)comboKonto.SelectedItem;

            if (konto == null)
            {
                EnableAll(false);
                return;
            }

            // Without the all-banks right, the account's Sachkonto must be in the editor's allowed
            // list. On refusal the shared account is reset to -1, while the combo still shows the
            // refused entry.
            if (!AppContext.Context.CurrentBearbeiter.RightAllBanken &&
                !AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains(konto.Sachkonto))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_THIS_BANK"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AppContext.Context.CurrentBankKonto = -1;
                EnableAll(false);
                comboKonto.Focus();
                return;
            }

            // Stores the account in the shared context, which OnShown reads to preselect it the
            // next time the form is shown.
            AppContext.Context.CurrentBankKonto = konto.Sachkonto;

            EnableAll(true);
        }

        protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
        {
            // Same test as in Scan and Import: an unsaved or absent Buchung allows new pages,
            // while a saved one locks the fields and offers further Belege and deletion.
            if (AppContext.Context.CurrentBuchung == null || AppContext.Context.CurrentBuchung.ID == -1)
            {
                buttonScan.Text = "Scannen";
                buttonImport.Visible = true;
                buttonDelete.Enabled = false;
                comboKonto.Enabled = true;
                editDate.Enabled = true;
                editNumber.Enabled = true;
            }
            else
            {
                buttonScan.Text = "Weitere Belege";
                buttonImport.Visible = false;
                buttonDelete.Enabled = true;
                comboKonto.Enabled = false;
                editDate.Enabled = false;
                editNumber.Enabled = false;
            }
        }

        #endregion EventHandlers

        #region Window Designer Code

        /// <summary>
        /// The one-pixel-high labels label2, label4 and label8 serve as separator lines.
        /// comboKonto's SelectedIndexChanged is wired to OnKontoChanged and the form's Shown event
        /// to OnShown here.
        /// </summary>
        private void InitializeComponent()
        {
            labelInfo = new Label();
            label4 = new Label();
            label5 = new Label();
            label2 = new Label();
            label3 = new Label();
            editDate = new Lanravan.UI.Controls.DateTextBox();
            editNumber = new Lanravan.UI.Controls.UnitTextBox();
            label8 = new Label();
            label1 = new Label();
            comboKonto = new Lanravan.UI.Controls.EnterToTabComboBox();
            SuspendLayout();
            // 
            // blockHeader1
            // 
            blockHeader1.Size = new System.Drawing.Size(540, 21);
            // 
            // buttonImport
            // 
            buttonImport.FlatAppearance.BorderSize = 0;
            // 
            // buttonScan
            // 
            buttonScan.FlatAppearance.BorderSize = 0;
            // 
            // buttonTemplates
            // 
            buttonTemplates.FlatAppearance.BorderSize = 0;
            // 
            // buttonSave
            // 
            buttonSave.FlatAppearance.BorderSize = 0;
            // 
            // buttonDelete
            // 
            buttonDelete.FlatAppearance.BorderSize = 0;
            // 
            // labelInfo
            // 
            labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labelInfo.ForeColor = System.Drawing.Color.FromArgb(140, 174, 207);
            labelInfo.Location = new System.Drawing.Point(5, 136);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new System.Drawing.Size(525, 40);
            labelInfo.TabIndex = 120;
            labelInfo.Text = "Einscannen/Importieren von Kontoauszugsblättern zur späteren Verbuchung der Einzelvorgänge durch Ihren Dienstleister.";
            labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            label4.Location = new System.Drawing.Point(8, 94);
            label4.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(211, 1);
            label4.TabIndex = 119;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(4, 74);
            label5.Margin = new System.Windows.Forms.Padding(0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(221, 20);
            label5.TabIndex = 118;
            label5.Text = "Kontoauszugsnummer";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            label2.Location = new System.Drawing.Point(8, 72);
            label2.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(211, 1);
            label2.TabIndex = 117;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(4, 51);
            label3.Margin = new System.Windows.Forms.Padding(0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(221, 20);
            label3.TabIndex = 116;
            label3.Text = "Datum des Kontoauszuges";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editDate
            // 
            editDate.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editDate.EnterIsTab = true;
            editDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editDate.Format = "d";
            editDate.Location = new System.Drawing.Point(226, 52);
            editDate.Margin = new System.Windows.Forms.Padding(1);
            editDate.Name = "editDate";
            editDate.ReferenceDate = null;
            editDate.Size = new System.Drawing.Size(304, 21);
            editDate.TabIndex = 1;
            editDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editDate.Value = null;
            editDate.WantsDefault = false;
            // 
            // editNumber
            // 
            editNumber.AllowNegative = false;
            editNumber.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editNumber.DefaultAdd = 0;
            editNumber.EnteringCents = false;
            editNumber.EnterIsTab = true;
            editNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editNumber.Location = new System.Drawing.Point(226, 75);
            editNumber.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            editNumber.MaxLength = 28;
            editNumber.Name = "editNumber";
            editNumber.Round = false;
            editNumber.Size = new System.Drawing.Size(304, 21);
            editNumber.TabIndex = 2;
            editNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editNumber.Unit = "";
            editNumber.Value = null;
            editNumber.WantsDefault = false;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            label8.Location = new System.Drawing.Point(8, 48);
            label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(211, 1);
            label8.TabIndex = 125;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(4, 28);
            label1.Margin = new System.Windows.Forms.Padding(0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(221, 20);
            label1.TabIndex = 124;
            label1.Text = "Bankkonto des Kontoauszuges";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboKonto
            // 
            comboKonto.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            comboKonto.BorderColor = System.Drawing.Color.FromArgb(239, 243, 231);
            comboKonto.DropDownStyle = ComboBoxStyle.DropDownList;
            comboKonto.EnterIsTab = true;
            comboKonto.FlatStyle = FlatStyle.Flat;
            comboKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboKonto.FormattingEnabled = true;
            comboKonto.Location = new System.Drawing.Point(226, 27);
            comboKonto.Name = "comboKonto";
            comboKonto.Size = new System.Drawing.Size(304, 23);
            comboKonto.TabIndex = 0;
            comboKonto.SelectedIndexChanged += OnKontoChanged;
            // 
            // ScanKontoauszugForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(540, 269);
            Controls.Add(label8);
            Controls.Add(label1);
            Controls.Add(comboKonto);
            Controls.Add(editNumber);
            Controls.Add(editDate);
            Controls.Add(labelInfo);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(label2);
            Controls.Add(label3);
            Name = "ScanKontoauszugForm";
            Text = "ScanKontoauszugForm";
            Shown += OnShown;
            Controls.SetChildIndex(blockHeader1, 0);
            Controls.SetChildIndex(buttonDelete, 0);
            Controls.SetChildIndex(buttonSave, 0);
            Controls.SetChildIndex(buttonTemplates, 0);
            Controls.SetChildIndex(buttonScan, 0);
            Controls.SetChildIndex(buttonImport, 0);
            Controls.SetChildIndex(labelEditor, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(labelInfo, 0);
            Controls.SetChildIndex(editDate, 0);
            Controls.SetChildIndex(editNumber, 0);
            Controls.SetChildIndex(comboKonto, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label8, 0);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Window Designer Code

        #region Components

        private System.ComponentModel.IContainer components;

        #endregion Components

        #region Controls

        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        /// <summary>
        /// Enthält das Datum des Kontoauszuges.
        /// </summary>
        protected Lanravan.UI.Controls.DateTextBox editDate;
        /// <summary>
        /// Enthält die Nummer.
        /// </summary>
        protected Lanravan.UI.Controls.UnitTextBox editNumber;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.Label label1;
        /// <summary>
        /// Das Konto für die Kontoauszüge.
        /// </summary>
        protected Lanravan.UI.Controls.EnterToTabComboBox comboKonto;
        private Label labelInfo;

        #endregion Controls
    }
}
