using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Buchungen
{
    /// <summary>
    /// Base of every booking edit form that BuchungsForm (and the D-Box) shows above the pool list:
    /// the header, the row of buttons (scan, import, templates, delete, save, currency), the line
    /// with the last editor, and the behaviour they share. The forms subscribe to the context's
    /// events themselves; the buttons call the virtual methods (Save, Delete, Scan, Import …) that
    /// each form overrides.
    /// </summary>
    public abstract class EditBuchungForm : ContentForm
    {
        private System.ComponentModel.IContainer components;

        protected BlockHeader blockHeader1;
        protected Button buttonSave;
        protected Button buttonDelete;
        protected Button buttonScan;
        protected Button buttonImport;
        protected Button buttonTemplates;
        protected Button buttonWaehrung;
        protected Label labelEditor;
        protected Label labelWaehrung;
        protected OpenFileDialog importFileDialog;

        /// <summary>The booking the form shows (the context's current booking).</summary>
        protected Buchung m_hCurrentBuchung;

        /// <summary>The names (without folder and extension) of the files of the last import, joined by ", ".</summary>
        protected string m_strImportedFileNames;

        public EditBuchungForm()
            : base()
        {
            InitializeComponent();
            KeyPreview = true;
            KeyDown += new KeyEventHandler(OnKeyDown);
            KeyUp += new KeyEventHandler(OnKeyUp);
            KeyPress += new KeyPressEventHandler(OnKeyPress);

            toolTip.SetToolTip(buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
            toolTip.SetToolTip(buttonDelete, Global.RES("IDS_DELETE_TOOLTIP"));
            toolTip.SetToolTip(buttonScan, Global.RES("IDS_SCAN_TOOLTIP"));
            toolTip.SetToolTip(buttonImport, Global.RES("IDS_IMPORT_TOOLTIP"));
            toolTip.SetToolTip(buttonTemplates, Global.RES("IDS_TEMPLATES_TOOLTIP"));

            labelWaehrung.Visible = false;
            buttonWaehrung.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Virtual members of the edit forms

        /// <summary>The type of the bookings the form enters.</summary>
        protected abstract BuchungsType GetBuchungsType();

        /// <summary>
        /// Gives the current booking the form's type (called before saving and when a field that
        /// may change the type is left).
        /// </summary>
        protected virtual void SetBuchungsType()
        {
            Buchung hBuchung = AppContext.Context.CurrentBuchung;
            if (hBuchung != null && hBuchung.Type != GetBuchungsType())
            {
                hBuchung.Type = GetBuchungsType();
            }
        }

        /// <summary>
        /// Saves the current booking; false keeps it open (the input was refused).
        /// </summary>
        protected virtual bool Save()
        {
            try
            {
                SetBuchungsType();
                AppContext.Context.SaveCurrentBuchung();
            }
            catch (InputException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks to save unsaved changes of the current booking; No reloads the stored booking,
        /// Cancel (or a refused save) keeps the form.
        /// </summary>
        public override bool CanClose()
        {
            // Moving the focus writes a pending field into the booking before the flag is read.
            buttonSave.Focus();
            if (AppContext.Context.CurrentBuchungChanged)
            {
                DialogResult dr = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_CHANGES"), Global.RES("IDS_SAVE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes && !Save())
                {
                    return false;
                }
                if (dr == DialogResult.No)
                {
                    AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
                }
                if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes the current booking after asking; a booking not saved yet is only emptied.
        /// </summary>
        protected virtual void Delete()
        {
            Buchung hBuchung = AppContext.Context.CurrentBuchung;
            if (hBuchung == null)
            {
                return;
            }

            string strMessage = hBuchung.ID == -1 ? Global.RES("IDS_RESET_BUCHUNG_QUESTION") : Global.RES("IDS_DELETE_BUCHUNG_QUESTION");
            if (MessageBoxEx.Show(this, strMessage, Global.RES("IDS_DELETE_QUESTION_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (hBuchung.ID == -1)
            {
                hBuchung.Reset();
                AppContext.Context.SetCurrentBuchung(hBuchung, false);
            }
            else
            {
                // An import preview (not stored) is only taken out of its list.
                if (AppContext.Context.FakturaImportBuchungen != null && AppContext.Context.FakturaImportBuchungen.Contains(hBuchung))
                {
                    AppContext.Context.FakturaImportBuchungen.Remove(hBuchung);
                    AppContext.Context.SetCurrentBuchung(AppContext.Context.FakturaImportBuchungen.Count > 0 ? AppContext.Context.FakturaImportBuchungen.Last.Value : null, false);
                    return;
                }

                AppContext.Context.DeleteBuchung(hBuchung);
                if (AppContext.Context.CurrentBuchung == null && AppContext.Context.OpenBuchungen != null && AppContext.Context.OpenBuchungen.Count > 0)
                {
                    AppContext.Context.SetCurrentBuchung(AppContext.Context.OpenBuchungen.Last.Value, false);
                }
            }
        }

        /// <summary>
        /// Scans the receipt of the current booking (ScanDialog).
        /// </summary>
        protected virtual void Scan()
        {
            ScanDialog hDialog = new ScanDialog(ScanType.BelegScan);
            hDialog.ShowDialog();
        }

        /// <summary>
        /// Attaches files chosen in the file dialog to the current booking as its receipts.
        /// </summary>
        protected virtual void Import()
        {
            if (AppContext.Context.CurrentBuchung == null)
            {
                return;
            }

            importFileDialog.Multiselect = true;
            if (ShowImportFileDialog() != DialogResult.OK)
            {
                return;
            }

            ImportBelegFiles(importFileDialog.FileNames, false);
        }

        /// <summary>
        /// Imports a batch of files: every file becomes a booking of its own in the current pool; the files may be deleted afterwards
        /// (Options.ImportBelegSettings 1 = always, 2 = ask).
        /// </summary>
        protected virtual void ImportStapel()
        {
            if (AppContext.Context.CurrentPool == null)
            {
                return;
            }

            importFileDialog.Multiselect = true;
            if (ShowImportFileDialog() != DialogResult.OK)
            {
                return;
            }

            bool bDeleteImportFiles = (AppContext.Context.Options.ImportBelegSettings == 1);
            if (AppContext.Context.Options.ImportBelegSettings == 2)
            {
                DialogResult hDeleteResult = MessageBoxEx.Show(this, Global.RES("IDS_DELETE_IMPORT_FILE_QUESTION"), Global.RES("IDS_QUESTION"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (hDeleteResult == DialogResult.Cancel)
                {
                    return;
                }
                bDeleteImportFiles = (hDeleteResult == DialogResult.Yes);
            }

            List<string> listImported = new List<string>();
            foreach (string strFile in importFileDialog.FileNames)
            {
                if (!File.Exists(strFile) || !AppContext.Context.IsFileImportAllowed(strFile))
                {
                    continue;
                }

                Buchung hBuchung = AppContext.Context.OpenBuchungen.Last.Value;
                if (!hBuchung.AddNewBelegFile(strFile))
                {
                    break;
                }
                hBuchung.Type = GetBuchungsType();
                if (string.IsNullOrEmpty(hBuchung.Buchungstext))
                {
                    hBuchung.Buchungstext = UtilCol.GetFileNameWithoutExtenstionAndDAT(strFile);
                }
                try
                {
                    AppContext.Context.SaveBuchung(hBuchung, true);
                }
                catch (InputException)
                {
                    break;
                }
                listImported.Add(strFile);
            }

            m_strImportedFileNames = JoinFileNames(listImported);

            if (bDeleteImportFiles)
            {
                foreach (string strFile in listImported)
                {
                    UtilCol.DeleteFile(strFile, true);
                }
            }

            if (AppContext.Context.OpenBuchungen.Count > 0)
            {
                AppContext.Context.SetCurrentBuchung(AppContext.Context.OpenBuchungen.Last.Value, false);
            }
        }

        /// <summary>
        /// Copies the receipts of the last saved booking of this form to the current booking.
        /// </summary>
        protected virtual void CopyPreviousBeleg()
        {
            Buchung hLast = GetMyLastBuchung();
            Buchung hCurrent = AppContext.Context.CurrentBuchung;
            if (hLast == null || hCurrent == null || hLast == hCurrent || hLast.HauptdokumentAnzahl == 0)
            {
                return;
            }

            for (int i = 0; i < hLast.HauptdokumentAnzahl; i++)
            {
                hCurrent.AddNewBelegFile(hLast.GetBelegFile(i));
            }
            AppContext.Context.CurrentBuchungChanged = true;
            AppContext.Context.CurrentBeleg = 0;
        }

        /// <summary>
        /// Takes over the value of the same field from the last booking ('*' in a field).
        /// </summary>
        protected virtual void QuickSchleppen()
        {
        }

        /// <summary>
        /// Counts the value of the focused field up ('+' in a field).
        /// </summary>
        protected virtual void IncreaseValue(KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Fills the account of a booking made by drag and drop.
        /// </summary>
        protected virtual void SetDragDropKto()
        {
        }

        /// <summary>
        /// The last saved booking of this form's type among the open bookings; null when there is none.
        /// </summary>
        protected virtual Buchung GetMyLastBuchung()
        {
            if (AppContext.Context.OpenBuchungen == null || AppContext.Context.OpenBuchungen.Count == 0)
            {
                return null;
            }

            LinkedListNode<Buchung> hNode = AppContext.Context.OpenBuchungen.Last;
            while (hNode != null && (hNode.Value.Type != GetBuchungsType() || hNode.Value.ID == -1))
            {
                hNode = hNode.Previous;
            }
            return hNode == null ? null : hNode.Value;
        }

        /// <summary>
        /// Called after a foreign-currency amount was converted: cost-centre splits of the old
        /// amount are no longer right.
        /// </summary>
        public virtual void ResetKSKSTafterFremdwährung()
        {
        }

        protected virtual void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
        {
            m_hCurrentBuchung = AppContext.Context.CurrentBuchung;
        }

        #endregion

        #region Helpers of the edit forms

        /// <summary>
        /// Text shown on the right of the header (the screen's name).
        /// </summary>
        public void SetHeaderTextRight(string strText)
        {
            blockHeader1.TextRight = strText;
        }

        /// <summary>
        /// Switches between single and batch text recognition (OCR) when keyData is the switch key
        /// (F11); true when it switched.
        /// </summary>
        protected bool SwitchAcquisitionMode(Keys keyData)
        {
            if (keyData != Keys.F11)
            {
                return false;
            }

            AppContext.Context.Options.OCRAcquisition = !AppContext.Context.Options.OCRAcquisition;
            AppContext.Context.UpdateOCRStatusText(true, (!AppContext.Context.Options.OCRAcquisition) ? "Einzelscan" : "Stapelscan");
            return true;
        }

        /// <summary>
        /// Shows the currency button (foreign-currency amounts) when the user's option allows it.
        /// </summary>
        protected void SetFremdWaehrungButton(bool enabled)
        {
            buttonWaehrung.Visible = enabled;
            buttonWaehrung.Enabled = enabled;
        }

        /// <summary>
        /// Applies the temporary 2020 VAT rates to a rate. It only acts for German bookkeeping,
        /// pools from 7/2020 to 1/2021, and booking dates from 1.7. to 31.12.2020. The account
        /// must be a fixed-tax, non-input-tax, non-§13b/EU Sachkonto whose number has the full
        /// Sachkonto length and is not in the revenue class (the goods class only when the switch
        /// for goods is on). The rate is then the account's own rate; an old rate of 19 or 7
        /// becomes 16 or 5, an old 16 or 5 goes back to 19 or 7 only when changeBack is true.
        /// </summary>
        protected decimal? ChangeTaxPercentageCoronaPaket(decimal? oldTax, int? iSachkto, DateTime? buchDatum, bool changeBack)
        {
            const int normalMwSt = 19;
            const int normalMwStTounge = 16;
            const int normalMwStFood = 7;
            const int normalMwStFoodTounge = 5;

            decimal? currentMwSt = oldTax;

            if (!AppContext.Context.FibuIsDE() || oldTax == null || iSachkto == null)
            {
                return currentMwSt;
            }

            Sachkonto sSach = AppContext.Context.DBContext.GetSachkonto(iSachkto.Value);
            if (sSach == null)
            {
                return currentMwSt;
            }

            currentMwSt = AppContext.Context.DBContext.GetTaxPercentage(sSach);

            if (buchDatum == null)
            {
                return currentMwSt;
            }

            Pool hPool = AppContext.Context.CurrentPool;
            bool bPoolInTime = hPool != null && ((hPool.PoolYear == 2020 && hPool.PoolMonth >= 7 && hPool.PoolMonth <= 12) ||
                (hPool.PoolYear == 2021 && hPool.PoolMonth == 1));
            if (!bPoolInTime || buchDatum.Value < new DateTime(2020, 7, 1) || buchDatum.Value > new DateTime(2020, 12, 31))
            {
                return currentMwSt;
            }

            int iLength = AppContext.Context.KtoRahmen.m_iSachkontoLength;
            if (sSach.SteuerEditierbar || sSach.IstMwStNichtVorsteuer || sSach.Ist13b || sSach.IstEUKonto ||
                sSach.ID <= 0 || sSach.ID >= Math.Pow(10, iLength) || sSach.ID.ToString().Length != iLength)
            {
                return currentMwSt;
            }

            // The leading digit of the account number is the class (8400 with length 4 gives 8).
            int iWarengruppenKey = (int)(sSach.ID / Math.Pow(10, iLength - 1));
            if (iWarengruppenKey == AppContext.Context.KtoRahmen.m_iErloesKlasse ||
                (iWarengruppenKey == AppContext.Context.KtoRahmen.m_iWarenKlasse && !AppContext.Context.KtoRahmen.KonjunkturPaketUmstellungWaren))
            {
                return currentMwSt;
            }

            if (oldTax == normalMwSt)
            {
                currentMwSt = normalMwStTounge;
            }
            else if (oldTax == normalMwStTounge)
            {
                currentMwSt = changeBack ? normalMwSt : normalMwStTounge;
            }
            else if (oldTax == normalMwStFood)
            {
                currentMwSt = normalMwStFoodTounge;
            }
            else if (oldTax == normalMwStFoodTounge)
            {
                currentMwSt = changeBack ? normalMwStFood : normalMwStFoodTounge;
            }

            return currentMwSt;
        }

        /// <summary>
        /// Attaches the files to the current booking as receipts (main documents), keeps their
        /// names in m_strImportedFileNames, and deletes the source files when asked to.
        /// </summary>
        protected void ImportBelegFiles(string[] files, bool deleteAfterImport)
        {
            Buchung hBuchung = AppContext.Context.CurrentBuchung;
            if (hBuchung == null || files == null)
            {
                return;
            }

            List<string> listImported = new List<string>();
            using (new WaitCursor())
            {
                foreach (string strFile in files)
                {
                    if (!File.Exists(strFile) || !AppContext.Context.IsFileImportAllowed(strFile))
                    {
                        continue;
                    }
                    if (hBuchung.AddNewBelegFile(strFile))
                    {
                        listImported.Add(strFile);
                    }
                }
            }

            m_strImportedFileNames = JoinFileNames(listImported);

            if (listImported.Count > 0)
            {
                AppContext.Context.CurrentBuchungChanged = true;
                AppContext.Context.CurrentBeleg = 0;
            }

            if (deleteAfterImport)
            {
                foreach (string strFile in listImported)
                {
                    UtilCol.DeleteFile(strFile, true);
                }
            }
        }

        private DialogResult ShowImportFileDialog()
        {
            while (true)
            {
                try
                {
                    return importFileDialog.ShowDialog();
                }
                catch (InvalidOperationException)
                {
                    // Too many files chosen: the dialog is shown again.
                    MessageBoxEx.Show(Global.RES("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                }
            }
        }

        private static string JoinFileNames(List<string> listFiles)
        {
            List<string> listNames = new List<string>();
            foreach (string strFile in listFiles)
            {
                listNames.Add(UtilCol.GetFileNameWithoutExtenstionAndDAT(strFile));
            }
            return string.Join(", ", listNames.ToArray());
        }

        #endregion

        #region Keys from the parent

        /// <summary>
        /// F9 saves.
        /// </summary>
        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            base.OnKeyDownParent(sender, e);
            if (e.KeyCode == Keys.F9 && buttonSave.Enabled && buttonSave.Visible)
            {
                buttonSave.Focus();
                buttonSave.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// '*' takes over the field's value from the last booking, '+' counts it up.
        /// </summary>
        public override void OnKeyPressParent(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPressParent(sender, e);
            if (e.KeyChar == '*')
            {
                e.Handled = true;
                QuickSchleppen();
            }
            else if (e.KeyChar == '+')
            {
                IncreaseValue(e);
            }
        }

        #endregion

        #region Button handlers

        private void OnSaveClick(object sender, System.EventArgs e)
        {
            Save();
        }

        private void OnDeleteClick(object sender, System.EventArgs e)
        {
            Delete();
        }

        private void OnScanClick(object sender, System.EventArgs e)
        {
            Scan();
        }

        private void OnImportClick(object sender, System.EventArgs e)
        {
            Import();
        }

        /// <summary>
        /// Converts the foreign-currency amount of the current booking (CurrencyExchangeDialog).
        /// </summary>
        private void OnWaehrungClick(object sender, System.EventArgs e)
        {
            if (AppContext.Context.CurrentBuchung == null)
            {
                return;
            }
            CurrencyExchangeDialog hDialog = new CurrencyExchangeDialog(AppContext.Context.CurrentBuchung);
            if (hDialog.ShowDialog(this) == DialogResult.OK)
            {
                AppContext.Context.CurrentBuchungChanged = true;
                ResetKSKSTafterFremdwährung();
                OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.blockHeader1 = new Lanravan.UI.Controls.BlockHeader();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonScan = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonTemplates = new System.Windows.Forms.Button();
            this.buttonWaehrung = new System.Windows.Forms.Button();
            this.labelEditor = new System.Windows.Forms.Label();
            this.labelWaehrung = new System.Windows.Forms.Label();
            this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            //
            // blockHeader1
            //
            this.blockHeader1.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.blockHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.blockHeader1.ForeColor = System.Drawing.Color.White;
            this.blockHeader1.Location = new System.Drawing.Point(0, 0);
            this.blockHeader1.Name = "blockHeader1";
            this.blockHeader1.Size = new System.Drawing.Size(537, 21);
            this.blockHeader1.SurfaceColor = System.Drawing.SystemColors.Control;
            this.blockHeader1.TabIndex = 100;
            this.blockHeader1.Text = "";
            //
            // buttonScan
            //
            this.buttonScan.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScan.ForeColor = System.Drawing.Color.White;
            this.buttonScan.Location = new System.Drawing.Point(8, 234);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(100, 25);
            this.buttonScan.TabIndex = 90;
            this.buttonScan.Text = "S&cannen";
            this.buttonScan.UseVisualStyleBackColor = false;
            this.buttonScan.Click += new System.EventHandler(this.OnScanClick);
            //
            // buttonImport
            //
            this.buttonImport.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.ForeColor = System.Drawing.Color.White;
            this.buttonImport.Location = new System.Drawing.Point(114, 234);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(100, 25);
            this.buttonImport.TabIndex = 91;
            this.buttonImport.Text = "&Importieren";
            this.buttonImport.UseVisualStyleBackColor = false;
            this.buttonImport.Click += new System.EventHandler(this.OnImportClick);
            //
            // buttonTemplates
            //
            this.buttonTemplates.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTemplates.ForeColor = System.Drawing.Color.White;
            this.buttonTemplates.Location = new System.Drawing.Point(220, 234);
            this.buttonTemplates.Name = "buttonTemplates";
            this.buttonTemplates.Size = new System.Drawing.Size(100, 25);
            this.buttonTemplates.TabIndex = 92;
            this.buttonTemplates.Text = "&Vorlagen";
            this.buttonTemplates.UseVisualStyleBackColor = false;
            //
            // buttonDelete
            //
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.ForeColor = System.Drawing.Color.White;
            this.buttonDelete.Location = new System.Drawing.Point(326, 234);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 25);
            this.buttonDelete.TabIndex = 93;
            this.buttonDelete.Text = "&Löschen";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.OnDeleteClick);
            //
            // buttonSave
            //
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(432, 234);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 25);
            this.buttonSave.TabIndex = 94;
            this.buttonSave.Text = "&Speichern";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.OnSaveClick);
            //
            // buttonWaehrung
            //
            this.buttonWaehrung.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonWaehrung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWaehrung.ForeColor = System.Drawing.Color.White;
            this.buttonWaehrung.Location = new System.Drawing.Point(430, 195);
            this.buttonWaehrung.Name = "buttonWaehrung";
            this.buttonWaehrung.Size = new System.Drawing.Size(100, 25);
            this.buttonWaehrung.TabIndex = 95;
            this.buttonWaehrung.Text = "&Währung";
            this.buttonWaehrung.UseVisualStyleBackColor = false;
            this.buttonWaehrung.Click += new System.EventHandler(this.OnWaehrungClick);
            //
            // labelEditor
            //
            // Sized to its text: empty, it covers none of the derived forms' buttons on its line.
            this.labelEditor.AutoSize = true;
            this.labelEditor.Location = new System.Drawing.Point(4, 205);
            this.labelEditor.Name = "labelEditor";
            this.labelEditor.Size = new System.Drawing.Size(200, 15);
            this.labelEditor.TabIndex = 101;
            //
            // labelWaehrung
            //
            this.labelWaehrung.Location = new System.Drawing.Point(219, 217);
            this.labelWaehrung.Name = "labelWaehrung";
            this.labelWaehrung.Size = new System.Drawing.Size(132, 15);
            this.labelWaehrung.TabIndex = 102;
            //
            // importFileDialog
            //
            this.importFileDialog.Multiselect = true;
            this.importFileDialog.Filter = "Belege (*.pdf;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.bmp;*.gif)|*.pdf;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.bmp;*.gif|Alle Dateien (*.*)|*.*";
            //
            // EditBuchungForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The base scales nothing itself, so no control is scaled more than once (Mono scales
            // every control again at each designer level that sets Font scaling).
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(537, 266);
            this.Controls.Add(this.blockHeader1);
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonTemplates);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonWaehrung);
            this.Controls.Add(this.labelEditor);
            this.Controls.Add(this.labelWaehrung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditBuchungForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
