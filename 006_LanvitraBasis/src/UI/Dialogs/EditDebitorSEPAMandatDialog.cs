/*
 * Edits the single SEPA direct-debit mandate of one debitor: its reference, the date it was signed
 * and the debit type, with a choice to save it, deactivate it or print a form for it with Crystal
 * Reports. The debitor constructor picks either the debitor's existing mandate or a new one with
 * defaults, and OnLoad copies that object into the controls. The Leave handlers then check the
 * reference and switch the print button on or off, and OnSave writes the controls back and
 * persists the debitor and the mandate. Once a signature date is set, the reference, the date and
 * some debit types are locked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Dialogs
{
    public class EditDebitorSEPAMandatDialog : Lanravan.Controls.UI.Dialog
    {
        /// <summary>
        /// The mandate being edited; for an existing mandate it is the same object as
        /// m_hDebitor.SEPAMandat, so changes made here go straight to the debitor's mandate.
        /// </summary>
        private DebitorSEPAMandat m_hDebitorSEPAM;
        /// <summary>
        /// Lets the user pick a printer in OnEinzugDrucken; if it is cancelled, nothing is printed.
        /// </summary>
        private System.Windows.Forms.PrintDialog printDialog;
        private Button buttonDelete;



        private System.ComponentModel.IContainer components = null;
        private Button buttonSave;
        private Button buttonCancel;
        private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;
        private Lanravan.UI.Controls.EnterToTabTextBox editMandatID;
        private Label label5;
        private Lanravan.UI.Controls.DateTextBox editRQDate;
        private Label label1;
        private Button buttonVorschlag;
        private Lanravan.UI.Controls.BorderColorPanel borderColorPanel3;
        private Label label7;
        private Lanravan.UI.Controls.BorderColorPanel borderColorPanel4;
        private Button buttonDrucken;
        private Label label2;
        private CheckBox checkFirmenLS;
        private RadioButton radioLetztmalig;
        private RadioButton radioWieder;
        private RadioButton radioEinmal;

        /// <summary>
        /// Owning debitor; it is only set by the debitor constructor, and every handler
        /// dereferences it.
        /// </summary>
        private Debitor m_hDebitor;
        /// <summary>
        /// True when the debitor already had a mandate, or once a conversion letter has been
        /// printed and the mandate saved; OnLeaveMandatID uses it to skip the duplicate check for
        /// the mandate's own reference.
        /// </summary>
        private bool m_bOldOne;

        /// <summary>
        /// Only builds the controls; m_hDebitor and m_hDebitorSEPAM are left unset.
        /// </summary>
        public EditDebitorSEPAMandatDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// hDebitor must not be null. The company-debit checkbox is hidden and disabled, so OnSave
        /// always stores it unchecked.
        /// </summary>
        public EditDebitorSEPAMandatDialog(
          Debitor hDebitor)
        {
            this.InitializeComponent();
            this.m_hDebitor = hDebitor;
            this.checkFirmenLS.Visible = false;
            this.checkFirmenLS.Enabled = false;
            if (hDebitor.SEPAMandat != null)
            {
                this.m_hDebitorSEPAM = hDebitor.SEPAMandat;
                this.m_bOldOne = true;
            }
            else
            {
                this.m_bOldOne = false;
                this.m_hDebitorSEPAM = new DebitorSEPAMandat()
                {
                    Aktiv = true
                };
                // A new mandate defaults to recurring when the debitor pays by LASTSCHRIFT or DTA,
                // and to one-off for any other payment type.
                if (this.m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.LASTSCHRIFT || this.m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.DTA)
                    this.m_hDebitorSEPAM.LSTyp = (int)DebitorSEPAMandat.LSTypes.WIEDERHOL;
                else
                    this.m_hDebitorSEPAM.LSTyp = (int)DebitorSEPAMandat.LSTypes.EINMAL;
                this.m_hDebitorSEPAM.FirmenLS = false;
                // Links the new mandate to the debitor's account; OnLeaveMandatID compares this
                // against mandates found under other debitors.
                this.m_hDebitorSEPAM.DebitorKonto = hDebitor.ID;
            }
            // "letztmalig" can only be chosen for an existing mandate that is already recurring or
            // final, and then "einmalig" is locked; in every other case it is the reverse.
            this.radioLetztmalig.Enabled = false;
            this.radioEinmal.Enabled = true;
            if (this.m_bOldOne)
            {
                if (this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.WIEDERHOL || this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.LETZTE)
                {
                    this.radioLetztmalig.Enabled = true;
                    this.radioEinmal.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Also runs as the save button's Click handler, and that button's DialogResult of OK
        /// closes the dialog afterwards; OnEinzugDrucken calls it without closing.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            // Only a new mandate gets its reference and creation time copied here and is then
            // attached to the debitor; an existing one already has its reference written by
            // OnLeaveMandatID.
            if (this.m_hDebitor.SEPAMandat == null)
            {
                this.m_hDebitorSEPAM.MandatReferenz = this.editMandatID.Text;
                this.m_hDebitorSEPAM.ErzeugtAm = new DateTime?(DateTime.Now);
                this.m_hDebitor.SEPAMandat = this.m_hDebitorSEPAM;
            }
            // For recurring, a mandate that has never been used (no LetzteVerwendung) becomes
            // ERSTE, and one already used stays WIEDERHOL. "letztmalig", checked afterwards,
            // overrides the type with LETZTE.
            if (this.radioEinmal.Checked)
                this.m_hDebitor.SEPAMandat.LSTyp = (int)DebitorSEPAMandat.LSTypes.EINMAL;
            else if (this.radioWieder.Checked && !this.m_hDebitor.SEPAMandat.LetzteVerwendung.HasValue)
                this.m_hDebitor.SEPAMandat.LSTyp = (int)DebitorSEPAMandat.LSTypes.ERSTE;
            else if (this.radioWieder.Checked)
                this.m_hDebitor.SEPAMandat.LSTyp = (int)DebitorSEPAMandat.LSTypes.WIEDERHOL;
            if (this.radioLetztmalig.Checked)
                this.m_hDebitor.SEPAMandat.LSTyp = (int)DebitorSEPAMandat.LSTypes.LETZTE;
            this.m_hDebitor.SEPAMandat.FirmenLS = this.checkFirmenLS.Checked;
            this.m_hDebitor.SEPAMandat.Unterschrieben = this.editRQDate.Value;
            // The debitor is saved before its mandate.
            AppContext.Context.SaveDebitor(this.m_hDebitor);
            AppContext.Context.SaveDebitorSEPAMandat(this.m_hDebitor, false);
        }

        /// <summary>
        /// Once a date is entered, printing is blocked. When the date is cleared, printing comes
        /// back only if there is a reference; with both empty the button keeps its state.
        /// </summary>
        private void OnLeaveRQDate(object sender, System.EventArgs e)
        {
            if (this.editRQDate.Value.HasValue)
                this.buttonDrucken.Enabled = false;
            else if (!this.editRQDate.Value.HasValue && !string.IsNullOrEmpty(this.editMandatID.Text))
                this.buttonDrucken.Enabled = true;
        }

        private void OnClickDelete(object sender, System.EventArgs e)
        {
            // The confirmation is only shown when the debitor has a mandate, and declining it
            // changes nothing.
            if (this.m_hDebitor.SEPAMandat != null && Lanravan.UI.MessageBoxEx.Show(this, "Wenn Sie das SEPA-Mandat löschen, müssen Sie ein neues erzeugen.\nSie benötigen ebenfalls eine neue Einzugsermächtigung falls Sie diese für das Mandat\nschon erhalten haben.", Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // The mandate is deactivated and saved while the debitor still refers to it. Only
                // then is the reference cleared, and the dialog closes with Cancel.
                this.m_hDebitor.SEPAMandat.Aktiv = false;
                AppContext.Context.SaveDebitorSEPAMandat(this.m_hDebitor, false);
                this.m_hDebitor.SEPAMandat = null;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Returns true only if every character is a Latin letter, a digit or one of the listed
        /// punctuation marks. Spaces and umlauts fail, and an empty string passes.
        /// </summary>
        private bool CheckAllStringAllowedChars(string strToCheck)
        {
            string str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789:?,-(+.)/";
            for (int index = 0; index < strToCheck.Length; ++index)
            {
                if (str.IndexOf(strToCheck[index]) < 0)
                    return false;
            }
            return true;
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            // The debit type maps to exactly one radio button, so OnSave always finds one of them
            // checked.
            this.editRQDate.Value = this.m_hDebitorSEPAM.Unterschrieben;
            this.editMandatID.Text = this.m_hDebitorSEPAM.MandatReferenz;
            // Type 22 (same mandate after a bank change) is recurring, as the mandate form below
            // prints it.
            if (this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.EINMAL)
                this.radioEinmal.Checked = true;
            else if (this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.LETZTE)
                this.radioLetztmalig.Checked = true;
            else
                this.radioWieder.Checked = true;
            this.checkFirmenLS.Checked = this.m_hDebitorSEPAM.FirmenLS;
            // A signed mandate cannot be reprinted, and its date and reference are locked. An
            // unsigned one can be printed only when it has a reference.
            if (this.editRQDate.Value.HasValue)
            {
                this.buttonDrucken.Enabled = false;
                this.editRQDate.Enabled = false;
                this.editMandatID.Enabled = false;
            }
            else if (!this.editRQDate.Value.HasValue && !string.IsNullOrEmpty(this.editMandatID.Text))
                this.buttonDrucken.Enabled = true;
            else if (!this.editRQDate.Value.HasValue && string.IsNullOrEmpty(this.editMandatID.Text))
                this.buttonDrucken.Enabled = false;
            // After signing, a one-off mandate cannot be changed to recurring or final, and a
            // recurring or final one cannot be changed to one-off.
            if (this.m_hDebitorSEPAM.Unterschrieben.HasValue)
            {
                if (this.radioEinmal.Checked)
                {
                    this.radioLetztmalig.Enabled = false;
                    this.radioWieder.Enabled = false;
                }
                else
                    this.radioEinmal.Enabled = false;
            }
            // When the reference is empty, a suggestion is generated straight away, so a new
            // mandate opens with a reference already filled in.
            this.buttonVorschlag.Enabled = string.IsNullOrEmpty(this.editMandatID.Text);
            if (!this.buttonVorschlag.Enabled)
                return;
            this.OnVorschlagClick(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// The suggestion is the debitor ID, then "A" if the accounting is Austrian or "D"
        /// otherwise, then 13 digits of day, month, year, seconds and milliseconds. Debitor 10042
        /// in German accounting gives "10042D" plus those 13 digits, 19 characters in all. That is
        /// within the field's 35-character limit.
        /// </summary>
        private void OnVorschlagClick(object sender, System.EventArgs e)
        {
            string str = this.m_hDebitor.ID.ToString() + (AppContext.Context.FibuIsAT() ? "A" : "D") + DateTime.Now.ToString("ddMMyyyyssfff");
            this.editMandatID.Text = str;
            // Runs the suggestion through the same uniqueness and character checks as typed input
            // and stores it in the mandate.
            this.OnLeaveMandatID(this, System.EventArgs.Empty);
        }

        private void OnEinzugDrucken(object sender, System.EventArgs e)
        {
            // Saves first so the printed reference and debit type match what is stored; this save
            // stays even if printing is then cancelled.
            this.OnSave(null, System.EventArgs.Empty);
            CrystalReportsDocument reportsDocument = new CrystalReportsDocument();
            // A recurring mandate for LASTSCHRIFT or ABBUCHUNG prints the conversion letter, which
            // needs name, street, bank, IBAN, postcode and city. Any other case prints the mandate
            // form itself.
            if (this.radioWieder.Checked && (this.m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.LASTSCHRIFT || this.m_hDebitor.Zahlungsart == (byte)Lanvitra.Basis.Enums.Zahlungsart.ABBUCHUNG))
            {
                if (string.IsNullOrEmpty(this.m_hDebitor.DisplayName) || string.IsNullOrEmpty(this.m_hDebitor.Strasse) || (string.IsNullOrEmpty(this.m_hDebitor.Bank) || string.IsNullOrEmpty(this.m_hDebitor.IBAN)) || (string.IsNullOrEmpty(this.m_hDebitor.PLZ) || string.IsNullOrEmpty(this.m_hDebitor.Ort)))
                {
                    Lanravan.UI.MessageBoxEx.Show("Im Debitor fehlen noch Angaben um das Umstellungsschreiben zu drucken.", Global.RES("IDS_WARNING"), MessageBoxIcon.Exclamation);
                    return;
                }
                // A one-row table whose name must match the lookup used when the report's data
                // source is set below. Name2 is always empty and the conversion date is today.
                DataTable table = new DataTable("SEPAMandatDebitor");
                table.Columns.Add("SEPAGlaeubigerID", typeof(string));
                table.Columns.Add("Name1", typeof(string));
                table.Columns.Add("Name2", typeof(string));
                table.Columns.Add("Strasse", typeof(string));
                table.Columns.Add("PLZ", typeof(string));
                table.Columns.Add("Ort", typeof(string));
                table.Columns.Add("IBAN", typeof(string));
                table.Columns.Add("BIC", typeof(string));
                table.Columns.Add("Bank", typeof(string));
                table.Columns.Add("DateUmstellung", typeof(string));
                table.Columns.Add("MandatRef", typeof(string));
                table.Rows.Add(AppContext.Context.Options.SEPAGlaeubigerID, this.m_hDebitor.DisplayName, "", this.m_hDebitor.Strasse, this.m_hDebitor.PLZ, this.m_hDebitor.Ort, this.m_hDebitor.IBAN, this.m_hDebitor.BIC, this.m_hDebitor.Bank, DateTime.Now.ToString("dd.MM.yyyy"), this.m_hDebitorSEPAM.MandatReferenz);
                DataSet ds = new DataSet();
                ds.Tables.Add(table);
                using (new WaitCursor())
                {
                    reportsDocument.Load(Application.StartupPath + "\\Berichte\\LS-MandatInfo.rpt");
                    reportsDocument.Database.Tables[0].SetDataSource((object)ds.Tables["SEPAMandatDebitor"]);
                }
            }
            else
            {
                using (new WaitCursor())
                {
                    reportsDocument.Load(Application.StartupPath + "\\Berichte\\LS-Mandat.rpt");
                    Mandant mandant = AppContext.Context.DBContext.GetMandant();
                    // Company name and address come from the Mandant, and the creditor ID comes
                    // from the options; every value goes through Global.MAKE_CRYSTAL_TEXT before
                    // it is set as formula text.
                    reportsDocument.DataDefinition.FormulaFields["Firma"].Text = Global.MAKE_CRYSTAL_TEXT(mandant.DisplayName);
                    reportsDocument.DataDefinition.FormulaFields["FirmaAnschrift"].Text = Global.MAKE_CRYSTAL_TEXT(mandant.DisplayName);
                    reportsDocument.DataDefinition.FormulaFields["FirmaStrasse"].Text = Global.MAKE_CRYSTAL_TEXT(mandant.Strasse);
                    reportsDocument.DataDefinition.FormulaFields["FirmaPlzOrt"].Text = Global.MAKE_CRYSTAL_TEXT(mandant.PLZ + " " + mandant.Ort);
                    reportsDocument.DataDefinition.FormulaFields["SEPACI"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.Options.SEPAGlaeubigerID);
                    reportsDocument.DataDefinition.FormulaFields["MandatRef"].Text = Global.MAKE_CRYSTAL_TEXT(this.m_hDebitorSEPAM.MandatReferenz);
                    reportsDocument.DataDefinition.FormulaFields["IBAN"].Text = Global.MAKE_CRYSTAL_TEXT(this.m_hDebitor.IBAN);
                    reportsDocument.DataDefinition.FormulaFields["NameBIC"].Text = Global.MAKE_CRYSTAL_TEXT(this.m_hDebitor.Bank + ", " + this.m_hDebitor.BIC);
                    reportsDocument.DataDefinition.FormulaFields["PlzUndOrt"].Text = Global.MAKE_CRYSTAL_TEXT(this.m_hDebitor.PLZ + " " + this.m_hDebitor.Ort);
                    reportsDocument.DataDefinition.FormulaFields["Strasse"].Text = Global.MAKE_CRYSTAL_TEXT(this.m_hDebitor.Strasse);
                    reportsDocument.DataDefinition.FormulaFields["VornameName"].Text = Global.MAKE_CRYSTAL_TEXT(this.m_hDebitor.DisplayName);
                    // The "Zahlungsart" formula is set only for EINMAL or for ERSTE, WIEDERHOL and
                    // SMNDA. For LETZTE it keeps whatever text the report holds.
                    if (this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.EINMAL)
                        reportsDocument.DataDefinition.FormulaFields["Zahlungsart"].Text = Global.MAKE_CRYSTAL_TEXT("Einmalig");
                    if (this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.ERSTE || this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.WIEDERHOL || this.m_hDebitorSEPAM.LSTyp == (int)DebitorSEPAMandat.LSTypes.SMNDA)
                        reportsDocument.DataDefinition.FormulaFields["Zahlungsart"].Text = Global.MAKE_CRYSTAL_TEXT("Wiederkehrend");
                }
            }
            if (this.printDialog.ShowDialog(this) != DialogResult.OK)
                return;
            reportsDocument.PrintOptions.PrinterName = this.printDialog.PrinterSettings.PrinterName;
            reportsDocument.PrintToPrinter(1, false, 0, 0);
            // Returns unless the conversion letter was printed (recurring, with LASTSCHRIFT or
            // ABBUCHUNG) and no signature date is set yet. The && conditions bind before the ||.
            if (!this.radioWieder.Checked || this.m_hDebitor.Zahlungsart != (byte)Lanvitra.Basis.Enums.Zahlungsart.LASTSCHRIFT && this.m_hDebitor.Zahlungsart != (byte)Lanvitra.Basis.Enums.Zahlungsart.ABBUCHUNG || this.editRQDate.Value.HasValue)
                return;
            // After the conversion letter, today counts as the signature date; the mandate is
            // saved again and then treated as existing.
            this.editRQDate.Value = new DateTime?(DateTime.Now);
            this.OnLeaveRQDate(null, System.EventArgs.Empty);
            this.OnSave(null, System.EventArgs.Empty);
            this.m_bOldOne = true;
            if (this.editRQDate.Value.HasValue)
            {
                this.editRQDate.Enabled = false;
                this.editMandatID.Enabled = false;
            }
            // Applies the same post-signature lock on debit types as OnLoad.
            if (this.m_hDebitor.SEPAMandat.Unterschrieben.HasValue)
            {
                if (this.radioEinmal.Checked)
                {
                    this.radioLetztmalig.Enabled = false;
                    this.radioWieder.Enabled = false;
                }
                else
                    this.radioEinmal.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the reference field loses focus and after each suggestion. Each failed check
        /// clears the text, so later checks see an empty string, which passes all three.
        /// </summary>
        private void OnLeaveMandatID(object sender, System.EventArgs e)
        {
            // Rejects a reference that this debitor already uses. For an existing mandate this
            // applies only when the text differs from the stored reference, so keeping its own
            // reference is allowed.
            if (!this.m_bOldOne && AppContext.Context.DBContext.GetDebitorSEPAMandat(this.editMandatID.Text, this.m_hDebitor.ID) != null || this.m_bOldOne && this.editMandatID.Text != this.m_hDebitorSEPAM.MandatReferenz && AppContext.Context.DBContext.GetDebitorSEPAMandat(this.editMandatID.Text, this.m_hDebitor.ID) != null)
            {
                Lanravan.UI.MessageBoxEx.Show("Diese MandatsReferenz wurde bereits verwendet.", Global.RES("IDS_WARNING"), MessageBoxIcon.Exclamation);
                this.editMandatID.Text = "";
                this.editMandatID.Focus();
            }
            // A lookup with -1 searches all debitors; a match that belongs to another debitor
            // account is rejected.
            DebitorSEPAMandat debitorSepaMandat = AppContext.Context.DBContext.GetDebitorSEPAMandat(this.editMandatID.Text, -1);
            if (debitorSepaMandat != null && debitorSepaMandat.DebitorKonto != this.m_hDebitorSEPAM.DebitorKonto)
            {
                Lanravan.UI.MessageBoxEx.Show("Diese MandatsReferenz wurde bereits verwendet.", Global.RES("IDS_WARNING"), MessageBoxIcon.Exclamation);
                this.editMandatID.Text = "";
                this.editMandatID.Focus();
            }
            if (!this.CheckAllStringAllowedChars(this.editMandatID.Text))
            {
                Lanravan.UI.MessageBoxEx.Show("Diese MandatsReferenz enthält nicht erlaubte Zeichen.\r\nEs sind keine Umlaut und Leerzeichen erlaubt aber folgende Sonderzeichen : ? - ( + . ) /", Global.RES("IDS_WARNING"), MessageBoxIcon.Exclamation);
                this.editMandatID.Text = "";
                this.editMandatID.Focus();
            }
            // An empty reference blocks printing. A non-empty one allows it only while no
            // signature date is set.
            if (string.IsNullOrEmpty(this.editMandatID.Text))
                this.buttonDrucken.Enabled = false;
            else if (!this.editRQDate.Value.HasValue && !string.IsNullOrEmpty(this.editMandatID.Text))
                this.buttonDrucken.Enabled = true;
            // Stores the checked reference, including an empty one, in the mandate object, which
            // for existing mandates is the debitor's own.
            if (this.editMandatID.Text != this.m_hDebitorSEPAM.MandatReferenz)
                this.m_hDebitorSEPAM.MandatReferenz = this.editMandatID.Text;
            // Suggestions are offered only while the field is empty.
            this.buttonVorschlag.Enabled = string.IsNullOrEmpty(this.editMandatID.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires Save to OnSave, Vorschlag to OnVorschlagClick, Drucken to
        /// OnEinzugDrucken, the delete button to OnClickDelete, the Leave events of the reference
        /// and date fields to their handlers, and Load to OnLoad. Save and Cancel close the dialog
        /// through their DialogResult, and the reference field is limited to 35 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
            this.buttonVorschlag = new System.Windows.Forms.Button();
            this.editMandatID = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.editRQDate = new Lanravan.UI.Controls.DateTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.borderColorPanel3 = new Lanravan.UI.Controls.BorderColorPanel();
            this.checkFirmenLS = new System.Windows.Forms.CheckBox();
            this.radioLetztmalig = new System.Windows.Forms.RadioButton();
            this.radioWieder = new System.Windows.Forms.RadioButton();
            this.radioEinmal = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.borderColorPanel4 = new Lanravan.UI.Controls.BorderColorPanel();
            this.buttonDrucken = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.borderColorPanel1.SuspendLayout();
            this.borderColorPanel3.SuspendLayout();
            this.borderColorPanel4.SuspendLayout();
            this.SuspendLayout();
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(318, 350);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 25);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "&Speichern";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.OnSave);
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(424, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.borderColorPanel1.Controls.Add(this.buttonVorschlag);
            this.borderColorPanel1.Controls.Add(this.editMandatID);
            this.borderColorPanel1.Controls.Add(this.label5);
            this.borderColorPanel1.Controls.Add(this.editRQDate);
            this.borderColorPanel1.Controls.Add(this.label1);
            this.borderColorPanel1.Location = new System.Drawing.Point(13, 29);
            this.borderColorPanel1.Name = "borderColorPanel1";
            this.borderColorPanel1.Size = new System.Drawing.Size(511, 100);
            this.borderColorPanel1.TabIndex = 15;
            this.buttonVorschlag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonVorschlag.FlatAppearance.BorderSize = 0;
            this.buttonVorschlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonVorschlag.ForeColor = System.Drawing.Color.White;
            this.buttonVorschlag.Location = new System.Drawing.Point(405, 49);
            this.buttonVorschlag.Name = "buttonVorschlag";
            this.buttonVorschlag.Size = new System.Drawing.Size(100, 25);
            this.buttonVorschlag.TabIndex = 14;
            this.buttonVorschlag.Text = "&Vorschlag";
            this.buttonVorschlag.UseVisualStyleBackColor = false;
            this.buttonVorschlag.Click += new System.EventHandler(this.OnVorschlagClick);
            this.editMandatID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editMandatID.EnterIsTab = true;
            this.editMandatID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editMandatID.Location = new System.Drawing.Point(173, 50);
            this.editMandatID.MaxLength = 35;
            this.editMandatID.Name = "editMandatID";
            this.editMandatID.Size = new System.Drawing.Size(150, 21);
            this.editMandatID.TabIndex = 3;
            this.editMandatID.WantsDefault = false;
            this.editMandatID.Leave += new System.EventHandler(this.OnLeaveMandatID);
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.Location = new System.Drawing.Point(3, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(164, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "eindeutige Mandatsreferenz:";
            this.editRQDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editRQDate.EnterIsTab = true;
            this.editRQDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editRQDate.Format = "d";
            this.editRQDate.Location = new System.Drawing.Point(173, 14);
            this.editRQDate.MaxLength = 30;
            this.editRQDate.Name = "editRQDate";
            this.editRQDate.ReferenceDate = null;
            this.editRQDate.Size = new System.Drawing.Size(150, 21);
            this.editRQDate.TabIndex = 0;
            this.editRQDate.Value = null;
            this.editRQDate.WantsDefault = false;
            this.editRQDate.Leave += new System.EventHandler(this.OnLeaveRQDate);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "Datum, zu dem das Mandat unterschrieben wurde";
            this.borderColorPanel3.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.borderColorPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.borderColorPanel3.Controls.Add(this.checkFirmenLS);
            this.borderColorPanel3.Controls.Add(this.radioLetztmalig);
            this.borderColorPanel3.Controls.Add(this.radioWieder);
            this.borderColorPanel3.Controls.Add(this.radioEinmal);
            this.borderColorPanel3.Controls.Add(this.label7);
            this.borderColorPanel3.Location = new System.Drawing.Point(13, 128);
            this.borderColorPanel3.Name = "borderColorPanel3";
            this.borderColorPanel3.Size = new System.Drawing.Size(511, 77);
            this.borderColorPanel3.TabIndex = 17;
            this.checkFirmenLS.AutoSize = true;
            this.checkFirmenLS.Location = new System.Drawing.Point(370, 39);
            this.checkFirmenLS.Name = "checkFirmenLS";
            this.checkFirmenLS.Size = new System.Drawing.Size(95, 17);
            this.checkFirmenLS.TabIndex = 4;
            this.checkFirmenLS.Text = "Firemlastschirft";
            this.checkFirmenLS.UseVisualStyleBackColor = true;
            this.radioLetztmalig.Location = new System.Drawing.Point(225, 39);
            this.radioLetztmalig.Name = "radioLetztmalig";
            this.radioLetztmalig.Size = new System.Drawing.Size(100, 17);
            this.radioLetztmalig.TabIndex = 3;
            this.radioLetztmalig.TabStop = true;
            this.radioLetztmalig.Text = "letztmalig";
            this.radioLetztmalig.UseVisualStyleBackColor = true;
            this.radioWieder.Location = new System.Drawing.Point(112, 39);
            this.radioWieder.Name = "radioWieder";
            this.radioWieder.Size = new System.Drawing.Size(100, 17);
            this.radioWieder.TabIndex = 2;
            this.radioWieder.TabStop = true;
            this.radioWieder.Text = "wiederkehrend";
            this.radioWieder.UseVisualStyleBackColor = true;
            this.radioEinmal.Location = new System.Drawing.Point(6, 39);
            this.radioEinmal.Name = "radioEinma";
            this.radioEinmal.Size = new System.Drawing.Size(100, 17);
            this.radioEinmal.TabIndex = 1;
            this.radioEinmal.TabStop = true;
            this.radioEinmal.Text = "einmalig";
            this.radioEinmal.UseVisualStyleBackColor = true;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(123, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Art der Lastschrift:";
            this.borderColorPanel4.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.borderColorPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.borderColorPanel4.Controls.Add(this.buttonDrucken);
            this.borderColorPanel4.Controls.Add(this.label2);
            this.borderColorPanel4.Location = new System.Drawing.Point(13, 204);
            this.borderColorPanel4.Name = "borderColorPanel4";
            this.borderColorPanel4.Size = new System.Drawing.Size(511, 40);
            this.borderColorPanel4.TabIndex = 18;
            this.buttonDrucken.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonDrucken.FlatAppearance.BorderSize = 0;
            this.buttonDrucken.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDrucken.ForeColor = System.Drawing.Color.White;
            this.buttonDrucken.Location = new System.Drawing.Point(405, 7);
            this.buttonDrucken.Name = "buttonDrucken";
            this.buttonDrucken.Size = new System.Drawing.Size(100, 25);
            this.buttonDrucken.TabIndex = 15;
            this.buttonDrucken.Text = "&Drucken";
            this.buttonDrucken.UseVisualStyleBackColor = false;
            this.buttonDrucken.Click += new System.EventHandler(this.OnEinzugDrucken);
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(3, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Einzugsermächtigung:";
            this.printDialog.UseEXDialog = true;
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.ForeColor = System.Drawing.Color.White;
            this.buttonDelete.Location = new System.Drawing.Point(13, 350);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 25);
            this.buttonDelete.TabIndex = 19;
            this.buttonDelete.Text = "&Lösche Mandat";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.OnClickDelete);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 385);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.borderColorPanel4);
            this.Controls.Add(this.borderColorPanel3);
            this.Controls.Add(this.borderColorPanel1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "EditDebitorSEPAMandatDialog";
            this.Text = "SEPA Mandat";
            this.Load += new System.EventHandler(this.OnLoad);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.borderColorPanel1, 0);
            this.Controls.SetChildIndex(this.borderColorPanel3, 0);
            this.Controls.SetChildIndex(this.borderColorPanel4, 0);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.borderColorPanel1.ResumeLayout(false);
            this.borderColorPanel1.PerformLayout();
            this.borderColorPanel3.ResumeLayout(false);
            this.borderColorPanel3.PerformLayout();
            this.borderColorPanel4.ResumeLayout(false);
            this.borderColorPanel4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
