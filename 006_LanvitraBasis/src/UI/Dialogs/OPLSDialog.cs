/*
 * Collects the settings for a direct debit run over open items already grouped per personal
 * account, and writes a SEPA debit file. The constructor takes the grouped selection and a
 * suggested bank ID. OnShown fills the bank combo box, and each selection change goes through
 * OnBankChanged into m_hHausbankkonto. OnStart checks that every account has the bank data the
 * chosen method needs, then passes the selection and that bank to Payment.WriteSEPA.
 * OnCheckedChanged and the date context menu decide whether the execution date defaults to today
 * or stays empty. That choice is a per-user option stored by SetContextDateOptions and read by
 * GetContextDateOptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.Controls.UI;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Zahlung;
namespace Lanvitra.Basis.UI.Dialogs
{
    public class OPLSDialog : Lanravan.Controls.UI.Dialog
    {
        #region Public Props

        /// <summary>
        /// Starts as LSPRINT and is changed only by OnStart, which sets SEPALS when the SEPA radio
        /// button is checked.
        /// </summary>
        private LSTypeLocal hType = LSTypeLocal.LSPRINT;
        public LSTypeLocal LSType
        {
            get { return hType; }
            set { hType = value; }
        }
        /// <summary>
        /// Null until the combo box raises SelectedIndexChanged, because OnBankChanged is the only
        /// place that assigns it.
        /// </summary>
        private HausbankKonto m_hHausbankkonto;

        public HausbankKonto Hausbank
        {
            get { return m_hHausbankkonto; }
        }
        public enum LSTypeLocal
        {
            LSPRINT,
            DTA_INLAND,
            ONLINE_INLAND,
            SEPALS
        }
        #endregion

        #region Private Vars
        /// <summary>
        /// Outer key is the debited account and the inner lists hold its open items; the dictionary
        /// is handed unchanged to Payment.WriteSEPA.
        /// </summary>
        protected SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPPaySelectionDict;
        protected int m_SuggestedBankID;
        /// <summary>
        /// Set once the SEPA date default has been applied, so later calls to OnCheckedChanged
        /// while SEPA stays selected do not overwrite a date the user typed; cleared whenever the
        /// non-SEPA branch runs.
        /// </summary>
        protected bool m_bAlreadySet;
        protected DateTime m_dtLastDateSet;

        #endregion

        #region Constructor
        public OPLSDialog(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> OPSelectionDict, int iSuggestedBankID)
        {
            this.m_hOPPaySelectionDict = OPSelectionDict;
            this.m_SuggestedBankID = iSuggestedBankID;

            // Must run before the tooltip and visibility lines below, which use the controls it
            // creates.
            InitializeComponent();

            this.toolTip.SetToolTip(this.buttonStart, Global.RES("IDS_EXECUTE_TOOLTIP"));
            this.toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
            this.toolTip.SetToolTip(this.dateExecute, Global.RES("IDS_EXECUTE_DATE_TOOLTIP"));

            dateExecute.Value = DateTime.Now;
            checkSEPAExpressLS.Visible = false;
            checkBoxHBCI.Visible = false;
            radioButtonDTAInland.Visible = false;
            radioButtonDTAInland.Enabled = false;
            radioButtonOnlineInland.Visible = false;
            radioButtonOnlineInland.Enabled = false;
            // The designer leaves DTA checked, so checking the SEPA button in the same panel
            // raises CheckedChanged and runs OnCheckedChanged once already.
            radioButtonSEPABasis.Checked = true;

            // Recomputes visibility; if the radio change has already applied the date default,
            // m_bAlreadySet makes this call return before touching the date again.
            OnCheckedChanged(null, null);
        }
        #endregion

        #region Event Handler

        public void OnShown(object sender, System.EventArgs e)
        {
            // Stays disabled unless the loop below adds at least one bank.
            buttonStart.Enabled = false;

            // Banken aus der DB holen
            List<HausbankKonto> hBanken = AppContext.Context.GetHausbanken();

            this.comboBank.DisplayMember = "DisplayName";

            // Banken in der Combobox anzeigen
            foreach (HausbankKonto bank in hBanken)
            {
                comboBank.Items.Add(bank);
                buttonStart.Enabled = true;
            }

            // vorgeschlagene Bank aus den Optionen vorauswählen
            if (this.m_SuggestedBankID != -1)
            {
                foreach (HausbankKonto hh in comboBank.Items)
                {
                    if (hh.ID == this.m_SuggestedBankID)
                    {
                        comboBank.SelectedItem = hh;
                        break;
                    }
                }
            }

            // Falls back to the first bank when no suggestion matched. Either selection raises
            // SelectedIndexChanged, which fills m_hHausbankkonto.
            if (comboBank.SelectedIndex == -1)
            {
                if (comboBank.Items.Count > 0)
                    comboBank.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stores the chosen method as 1 for online, 2 for SEPA and 0 otherwise, then validates
        /// account data. For SEPA it writes the file, and in every case that passes validation it
        /// closes the dialog.
        /// </summary>
        private void OnStart(object sender, System.EventArgs e)
        {
            AppContext.Context.CurrentReport = null;

            if (comboBank.SelectedItem == null)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_HAUSBANK_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // letzte Einstellung merken..
            AppContext.Context.Options.LastUsedLSType = radioButtonOnlineInland.Checked ? 1 : (radioButtonSEPABasis.Checked ? 2 : 0);
            AppContext.Context.Options.SaveRegistryOptions();

            // An empty date field falls back to the current time for the value remembered in
            // LastOPPayDate.
            DateTime datDueDate = dateExecute.Value.GetValueOrDefault((DateTime.Now));

            AppContext.Context.LastOPPayDate = datDueDate;

            saveFileDialog.InitialDirectory = "";


            // Collects the IDs of accounts lacking bank data, each followed by ", ".
            string strMissingKonto = "";


            using (new WaitCursor())
            {
                foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> z in m_hOPPaySelectionDict)
                {
                    if (radioButtonDTAInland.Checked || radioButtonOnlineInland.Checked)
                    {
                        // DTA and online debits need both an account number and a bank code; a
                        // null or empty value in either marks the account as missing.
                        if (z.Key.Konto == null || z.Key.Konto.Length == 0 || z.Key.BLZ == null || z.Key.BLZ.Length == 0)
                            strMissingKonto = strMissingKonto + z.Key.ID + ", ";
                    }
                    else if (radioButtonSEPABasis.Checked)
                    {
                        // SEPA needs only a non-empty IBAN.
                        if (z.Key.IBAN == null || z.Key.IBAN.Length == 0)
                            strMissingKonto = strMissingKonto + z.Key.ID + ", ";
                    }
                }
            }

            if (strMissingKonto.Length > 0)
            {
                // Removes the trailing separator. For example, accounts 10 and 12 give "10, 12, ",
                // which becomes "10, 12".
                strMissingKonto = strMissingKonto.Substring(0, strMissingKonto.Length - 2);
                MessageBoxEx.Show(this, Global.RES("IDS_NO_CUSTOMER_BANK_DATA_FOUND") + strMissingKonto, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (radioButtonSEPABasis.Checked)
            {
                LSType = LSTypeLocal.SEPALS;
                // The bool returned by WriteSEPA decides the message shown and whether the dialog
                // result is OK or Cancel.
                if (Payment.WriteSEPA(dateExecute.Value, m_hHausbankkonto, m_hOPPaySelectionDict, null, PayType.SEPA_LS, checkSEPAExpressLS.Checked, checkBoxHBCI.Checked))
                {
                    MessageBoxEx.Show(this, "Die SEPA-Datei wurde erfolgreich gespeichert.", Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBoxEx.Show(this, "Beim Erstellen der SEPA-Datei ist ein Fehler aufgetreten.", Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            // Also reached when no SEPA file was written, so the dialog closes with whatever
            // DialogResult is already set.
            this.Close();
        }

        private void OnBankChanged(object sender, System.EventArgs e)
        {
            HausbankKonto bank = (HausbankKonto)comboBank.SelectedItem;

            // Any selection, including the one made in OnShown, re-enables Start.
            buttonStart.Enabled = true;

            // setze die ausgewählte Bank
            m_hHausbankkonto = bank;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // F9 behaves like clicking Start.
            if (e.KeyCode == Keys.F9)
            {
                buttonStart.PerformClick();
                e.Handled = true;
            }
        }
        /// <summary>
        /// The express checkbox is shown only for the two listed SEPA versions, and the HBCI
        /// checkbox only outside CH. The date field and its label are hidden only while HBCI is
        /// both visible and checked. In the SEPA branch outside CH, stored option 2 sets today's
        /// date and any other value leaves the date empty.
        /// </summary>
        private void OnCheckedChanged(object sender, System.EventArgs e)
        {
            if (Payment.GetSEPAVersion(AppContext.Context.Options.SEPAVersion) == ALVOTRO.ALVOTROCreator.SEPAVersion.SepaV30 ||
                Payment.GetSEPAVersion(AppContext.Context.Options.SEPAVersion) == ALVOTRO.ALVOTROCreator.SEPAVersion.pain008v23g0219)
                checkSEPAExpressLS.Visible = radioButtonSEPABasis.Checked;
            if (!AppContext.Context.FibuIsCH())
                checkBoxHBCI.Visible = radioButtonSEPABasis.Checked;
            dateExecute.Visible = (checkBoxHBCI.Checked == false && checkBoxHBCI.Visible) || !checkBoxHBCI.Visible;
            label3.Visible = (checkBoxHBCI.Checked == false && checkBoxHBCI.Visible) || !checkBoxHBCI.Visible;

            if (radioButtonSEPABasis.Checked == true && !AppContext.Context.FibuIsCH())
            {
                if (m_bAlreadySet)
                    return;

                if (GetContextDateOptions() == 2)
                {
                    dateExecute.WantsDefault = false;
                    dateExecute.Value = DateTime.Now;
                }
                else
                {
                    dateExecute.WantsDefault = false;
                    dateExecute.Value = null;
                }
                m_bAlreadySet = true;
            }
            else
            {
                dateExecute.WantsDefault = false;
                dateExecute.Value = DateTime.Now;
                m_bAlreadySet = false;
            }
        }
        private void OnDateOptionsChanged(object sender, System.EventArgs e)
        {
            // Option 2 means the field is filled with today's date. When the menu item is checked
            // and the stored option is not 2, it is switched to 2. Otherwise, if the stored option
            // is not 1, it is switched to 1 and the date is cleared.
            if (menuItemUseNowDatum.Checked && GetContextDateOptions() != 2)
            {
                SetContextDateOptions(2);
                dateExecute.WantsDefault = false;
                dateExecute.Value = DateTime.Now;
            }
            else if (GetContextDateOptions() != 1)
            {
                SetContextDateOptions(1);
                dateExecute.WantsDefault = false;
                dateExecute.Value = null;
            }
        }
        /// <summary>
        /// The user setting is an integer whose first digit is the date option and whose second
        /// digit is kept as is. For example, a stored 15 with value 2 becomes "2" + "5" = 25, and a
        /// single digit 7 is first padded to "71". If an exception occurs before parsing, 21 is
        /// saved.
        /// </summary>
        private void SetContextDateOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            int iNewValue = 21;
            try
            {
                string strValue = bearbeiter.ContextZahlungsDateOptions.ToString();
                if (strValue.Length == 1)
                    strValue += "1";
                strValue = value.ToString() + strValue.Substring(1, 1);
                int.TryParse(strValue, out iNewValue);
            }
            catch (Exception) { }
            bearbeiter.ContextZahlungsDateOptions = iNewValue;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        private int GetContextDateOptions()
        {
            // Returns the first digit of the stored setting, and 1 if an exception occurs. For
            // example, 15 gives 1, while 0 or a negative value is read as "2", padded to "21", and
            // gives 2.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            int iValue = 1;
            try
            {
                string strValue = "1";
                if (bearbeiter.ContextZahlungsDateOptions <= 0)
                    strValue = "2";
                else
                    strValue = bearbeiter.ContextZahlungsDateOptions.ToString();
                if (strValue.Length == 1)
                    strValue += "1";
                int.TryParse(strValue.Substring(0, 1), out iValue);
            }
            catch (Exception) { }
            return iValue;
        }
        private void OnOpeningMenuDatum(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only for SEPA outside CH, and its check mark mirrors whether the
            // stored option is 2; otherwise opening is cancelled.
            if (this.radioButtonSEPABasis.Checked == true && !AppContext.Context.FibuIsCH())
                menuItemUseNowDatum.Checked = (GetContextDateOptions() == 2);
            else
                e.Cancel = true;
        }
        #endregion

        private void checkBoxHBCI_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same visibility rule as in OnCheckedChanged, applied without changing the date value
            // or the other checkboxes.
            dateExecute.Visible = (checkBoxHBCI.Checked == false && checkBoxHBCI.Visible) || !checkBoxHBCI.Visible;
            label3.Visible = (checkBoxHBCI.Checked == false && checkBoxHBCI.Visible) || !checkBoxHBCI.Visible;
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private BorderColorPanel borderColorPanel1;
        private Label labelInfo;
        private Button buttonCancel;
        private Button buttonStart;
        private RadioButton radioButtonDTAInland;
        private PrintDialog printDialog;
        private RadioButton radioButtonOnlineInland;
        private EnterToTabComboBox comboBank;
        private Label label2;
        private SaveFileDialog saveFileDialog;
        private Label label3;
        private DateTextBox dateExecute;
        private RadioButton radioButtonSEPABasis;
        private CheckBox checkSEPAExpressLS;
        protected ContextMenuStrip contextMenuDatum;
        protected ToolStripMenuItem menuItemUseNowDatum;
        private CheckBox checkBoxHBCI;

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the date context menu before the base dialog cleans
            // up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.borderColorPanel1 = new BorderColorPanel();
            this.checkBoxHBCI = new CheckBox();
            this.checkSEPAExpressLS = new CheckBox();
            this.radioButtonSEPABasis = new RadioButton();
            this.label3 = new Label();
            this.dateExecute = new DateTextBox();
            this.contextMenuDatum = new ContextMenuStrip(this.components);
            this.menuItemUseNowDatum = new ToolStripMenuItem();
            this.comboBank = new EnterToTabComboBox();
            this.label2 = new Label();
            this.radioButtonOnlineInland = new RadioButton();
            this.radioButtonDTAInland = new RadioButton();
            this.labelInfo = new Label();
            this.buttonCancel = new Button();
            this.buttonStart = new Button();
            this.printDialog = new PrintDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.borderColorPanel1.SuspendLayout();
            this.contextMenuDatum.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderColorPanel1
            // 
            this.borderColorPanel1.BorderColor = SystemColors.ControlDark;
            this.borderColorPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.borderColorPanel1.Controls.Add(this.checkBoxHBCI);
            this.borderColorPanel1.Controls.Add(this.checkSEPAExpressLS);
            this.borderColorPanel1.Controls.Add(this.radioButtonSEPABasis);
            this.borderColorPanel1.Controls.Add(this.label3);
            this.borderColorPanel1.Controls.Add(this.dateExecute);
            this.borderColorPanel1.Controls.Add(this.comboBank);
            this.borderColorPanel1.Controls.Add(this.label2);
            this.borderColorPanel1.Controls.Add(this.radioButtonOnlineInland);
            this.borderColorPanel1.Controls.Add(this.radioButtonDTAInland);
            this.borderColorPanel1.Controls.Add(this.labelInfo);
            this.borderColorPanel1.Location = new Point(13, 32);
            this.borderColorPanel1.Name = "borderColorPanel1";
            this.borderColorPanel1.Size = new Size(513, 309);
            this.borderColorPanel1.TabIndex = 0;
            // 
            // checkBoxHBCI
            // 
            this.checkBoxHBCI.AutoSize = true;
            this.checkBoxHBCI.Font = new Font("Microsoft Sans Serif", 9F);
            this.checkBoxHBCI.Location = new Point(114, 192);
            this.checkBoxHBCI.Name = "checkBoxHBCI";
            this.checkBoxHBCI.Size = new Size(170, 19);
            this.checkBoxHBCI.TabIndex = 50;
            this.checkBoxHBCI.Text = "mit HBCI direkt übertragen";
            this.checkBoxHBCI.UseVisualStyleBackColor = true;
            this.checkBoxHBCI.CheckedChanged += new EventHandler(this.checkBoxHBCI_CheckedChanged);
            // 
            // checkSEPAExpressLS
            // 
            this.checkSEPAExpressLS.AutoSize = true;
            this.checkSEPAExpressLS.Font = new Font("Microsoft Sans Serif", 9F);
            this.checkSEPAExpressLS.Location = new Point(317, 167);
            this.checkSEPAExpressLS.Name = "checkSEPAExpressLS";
            this.checkSEPAExpressLS.Size = new Size(121, 19);
            this.checkSEPAExpressLS.TabIndex = 49;
            this.checkSEPAExpressLS.Text = "Expresslastschrift";
            this.checkSEPAExpressLS.UseVisualStyleBackColor = true;
            this.checkSEPAExpressLS.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // radioButtonSEPABasis
            // 
            this.radioButtonSEPABasis.AutoSize = true;
            this.radioButtonSEPABasis.Font = new Font("Microsoft Sans Serif", 9F);
            this.radioButtonSEPABasis.Location = new Point(114, 167);
            this.radioButtonSEPABasis.Name = "radioButtonSEPABasis";
            this.radioButtonSEPABasis.Size = new Size(140, 19);
            this.radioButtonSEPABasis.TabIndex = 34;
            this.radioButtonSEPABasis.Text = "SEPA Basislastschrift";
            this.radioButtonSEPABasis.UseVisualStyleBackColor = true;
            this.radioButtonSEPABasis.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new Point(262, 80);
            this.label3.Name = "label3";
            this.label3.Size = new Size(102, 15);
            this.label3.TabIndex = 33;
            this.label3.Text = "Einzugstag Bank:";
            // 
            // dateExecute
            // 
            this.dateExecute.BackColor = Color.FromArgb(239, 243, 231);
            this.dateExecute.ContextMenuStrip = this.contextMenuDatum;
            this.dateExecute.EnterIsTab = true;
            this.dateExecute.Font = new Font("Microsoft Sans Serif", 9F);
            this.dateExecute.Format = "d";
            this.dateExecute.Location = new Point(381, 77);
            this.dateExecute.Name = "dateExecute";
            this.dateExecute.ReferenceDate = null;
            this.dateExecute.Size = new Size(100, 21);
            this.dateExecute.TabIndex = 1;
            this.dateExecute.Value = null;
            this.dateExecute.WantsDefault = false;
            // 
            // contextMenuDatum
            // 
            this.contextMenuDatum.Items.AddRange(new ToolStripItem[] {
            this.menuItemUseNowDatum});
            this.contextMenuDatum.Name = "contextMenuDatum";
            this.contextMenuDatum.Size = new Size(290, 26);
            this.contextMenuDatum.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuDatum);
            // 
            // menuItemUseNowDatum
            // 
            this.menuItemUseNowDatum.CheckOnClick = true;
            this.menuItemUseNowDatum.Name = "menuItemUseNowDatum";
            this.menuItemUseNowDatum.Size = new Size(289, 22);
            this.menuItemUseNowDatum.Text = "Automatisch &Systemdatum übernehmen";
            this.menuItemUseNowDatum.Click += new EventHandler(this.OnDateOptionsChanged);
            // 
            // comboBank
            // 
            this.comboBank.BackColor = Color.FromArgb(239, 243, 231);
            this.comboBank.BorderColor = Color.FromArgb(239, 243, 231);
            this.comboBank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBank.EnterIsTab = true;
            this.comboBank.FlatStyle = FlatStyle.Flat;
            this.comboBank.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBank.FormattingEnabled = true;
            this.comboBank.Location = new Point(114, 109);
            this.comboBank.Name = "comboBank";
            this.comboBank.Size = new Size(367, 23);
            this.comboBank.TabIndex = 2;
            this.comboBank.SelectedIndexChanged += new EventHandler(this.OnBankChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new Point(70, 112);
            this.label2.Name = "label2";
            this.label2.Size = new Size(38, 15);
            this.label2.TabIndex = 17;
            this.label2.Text = "Bank:";
            // 
            // radioButtonOnlineInland
            // 
            this.radioButtonOnlineInland.AutoSize = true;
            this.radioButtonOnlineInland.Font = new Font("Microsoft Sans Serif", 9F);
            this.radioButtonOnlineInland.Location = new Point(114, 242);
            this.radioButtonOnlineInland.Name = "radioButtonOnlineInland";
            this.radioButtonOnlineInland.Size = new Size(168, 19);
            this.radioButtonOnlineInland.TabIndex = 7;
            this.radioButtonOnlineInland.Text = "Online-Banking Lastschrift";
            this.radioButtonOnlineInland.UseVisualStyleBackColor = true;
            // 
            // radioButtonDTAInland
            // 
            this.radioButtonDTAInland.AutoSize = true;
            this.radioButtonDTAInland.Checked = true;
            this.radioButtonDTAInland.Font = new Font("Microsoft Sans Serif", 9F);
            this.radioButtonDTAInland.Location = new Point(114, 217);
            this.radioButtonDTAInland.Name = "radioButtonDTAInland";
            this.radioButtonDTAInland.Size = new Size(106, 19);
            this.radioButtonDTAInland.TabIndex = 5;
            this.radioButtonDTAInland.TabStop = true;
            this.radioButtonDTAInland.Text = "DTA Lastschrift";
            this.radioButtonDTAInland.UseVisualStyleBackColor = true;
            // 
            // labelInfo
            // 
            this.labelInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelInfo.Location = new Point(4, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(502, 23);
            this.labelInfo.TabIndex = 8;
            this.labelInfo.Text = "Bitte wählen Sie nun Ihre gewünschte Einzugsart aus:";
            this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.Location = new Point(426, 349);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonStart
            // 
            this.buttonStart.BackColor = Color.FromArgb(127, 146, 160);
            this.buttonStart.FlatAppearance.BorderSize = 0;
            this.buttonStart.FlatStyle = FlatStyle.Flat;
            this.buttonStart.ForeColor = Color.White;
            this.buttonStart.Location = new Point(320, 349);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new Size(100, 25);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "&Start";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new EventHandler(this.OnStart);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.AddExtension = false;
            this.saveFileDialog.FileName = "DTAUS1";
            this.saveFileDialog.Filter = "Alle Dateien (*.*)|*.*";
            // 
            // OPLSDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(537, 385);
            this.Controls.Add(this.borderColorPanel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStart);
            this.Name = "OPLSDialog";
            this.Text = "Offene Posten bezahlen";
            this.Shown += new EventHandler(this.OnShown);
            this.KeyDown += new KeyEventHandler(this.OnKeyDown);
            this.Controls.SetChildIndex(this.buttonStart, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.borderColorPanel1, 0);
            this.borderColorPanel1.ResumeLayout(false);
            this.borderColorPanel1.PerformLayout();
            this.contextMenuDatum.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
