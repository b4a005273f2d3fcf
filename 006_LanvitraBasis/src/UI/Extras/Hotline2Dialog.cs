/*
 * A Windows Forms dialog that collects bank details (bank, account owner, IBAN and, in Swiss mode,
 * BIC) plus acceptance of the terms, and writes them into a caller-supplied HotlineInfo. Per-field
 * Validating handlers only mark missing input, while ValidateAll gates the send button and also
 * checks the IBAN format. On send, the dialog looks for an existing mandate scan. If none exists,
 * it fills a PDF form, opens it, and lets the user scan or import the signed copy. It then saves
 * the info locally, registers with the hotline, and saves again with a pending customer number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte;
using ALVOTRO;
using System.Diagnostics;
using System.Windows.Forms.VisualStyles;
using VALVAREX;

namespace Lanvitra.Basis.UI.Extras
{
    public class Hotline2Dialog : Lanravan.Controls.UI.Dialog
    {
        /// <summary>
        /// Shared by all validation paths; each control keeps at most one message, and an empty
        /// string clears it.
        /// </summary>
        private ErrorProvider m_ErrorProvider;
        /// <summary>
        /// The caller's object, filled into the text boxes on construction and overwritten from
        /// them only after ValidateAll passes.
        /// </summary>
        private Lanvitra.Basis.Objekte.HotlineInfo infoObject = null;
        private System.ComponentModel.IContainer components;
        private Button buttonReadAGB;
        private Button buttonCancel;
        private Button buttonSendHotline;
        private BorderColorPanel borderColorPanel1;
        private Label labeleditBankOwner;
        private EnterToTabTextBox editBankOwner;
        private Label labeleditIBAN;
        private EnterToTabTextBox editIBAN;
        private Label labeleditBank;
        private EnterToTabTextBox editBank;
        private Label label2;
        private BorderColorPanel borderColorPanel2;
        private Label label3;
        private Label label1;
        private Label labelDokInfo;
        private Label label4;
        private CheckBox cbAGBs;
        private Label labeleditBIC;
        private EnterToTabTextBox editBIC;

        /// <summary>
        /// Expects a non-null info, because its properties are read right after the controls are
        /// built.
        /// </summary>
        public Hotline2Dialog(Lanvitra.Basis.Objekte.HotlineInfo info)
        {
            infoObject = info;
            InitializeComponent();

            m_ErrorProvider = new ErrorProvider(this);
            m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            editBank.CausesValidation = true;			            	
            editBank.Validating += new CancelEventHandler(this.TextBox_Validating);
            editBankOwner.CausesValidation = true;			            	
            editBankOwner.Validating += new CancelEventHandler(this.TextBox_Validating);
            editIBAN.CausesValidation = true;			            	
            editIBAN.Validating += new CancelEventHandler(this.TextBox_Validating);
            // Outside Swiss mode the BIC box is hidden, disabled and excluded from validation, so
            // ValidateAll's Enabled/CausesValidation filter skips it.
            if (AppContext.Context.FibuIsCH())
            {
                editBIC.CausesValidation = true;
                editBIC.Validating += new CancelEventHandler(this.TextBox_Validating);
            }
            else
            {
                editBIC.CausesValidation = false;
                editBIC.Visible = false;
                editBIC.Enabled = false;
                labeleditBIC.Visible = false;
            }
            cbAGBs.CausesValidation = true;
            cbAGBs.Validating += new CancelEventHandler(this.cbAGBs_Validating);

            editBank.Text = infoObject.Bank;
            editIBAN.Text = infoObject.IBAN;
            editBIC.Text = infoObject.BIC;
            editBankOwner.Text = infoObject.AccountOwner;
        }

        /// <summary>
        /// Leaves e.Cancel untouched, so focus can still leave the checkbox; this only shows or
        /// clears the error icon.
        /// </summary>
        private void cbAGBs_Validating(object sender, CancelEventArgs e)
        {
            if (this.Disposing) return;

            bool valid = cbAGBs.Checked;

            if (!valid)
            {
                m_ErrorProvider.SetError(cbAGBs, "Bitte AGBs akzeptieren");
            }
            else
            {
                m_ErrorProvider.SetError(cbAGBs, "");
            }
        }

        /// <summary>
        /// Error text is built by finding a control named "label" plus the box's name, e.g.
        /// editIBAN gives labeleditIBAN, whose text is "IBAN"; First throws if no such label
        /// exists.
        /// </summary>
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            EnterToTabTextBox textbox = (sender as EnterToTabTextBox);

            if (this.Disposing) return;

            bool valid = textbox.Text.Length > 0;

            if (!valid)
            {
                m_ErrorProvider.SetError(textbox, "Pflichtfeld " + this.Controls.Find("label" + textbox.Name, true).First().Text);
            }
            else
            {
                m_ErrorProvider.SetError(textbox, "");
            }
        }

        /// <summary>
        /// Walks only the direct children of borderColorPanel1, so a field moved elsewhere would no
        /// longer be checked. Every failing field is marked rather than stopping at the first one.
        /// </summary>
        private bool ValidateAll()
        {
            bool valid = true;
            foreach (Control control in borderColorPanel1.Controls)
            {
                if (control is EnterToTabTextBox && control.Enabled && control.CausesValidation)
                {
                    EnterToTabTextBox textbox = control as EnterToTabTextBox;

                    bool inputOk = textbox.Text.Length > 0;

                    // The IBAN format check comes before the empty check, so the IBAN box gets the
                    // IBAN message whenever IsIBAN rejects its text.
                    if (textbox.Name == "editIBAN" && !IBAN.IsIBAN(textbox.Text))
                    {
                        inputOk = false;
                        m_ErrorProvider.SetError(textbox, "Ungültige IBAN eingegeben");
                        valid = false;
                    }
                    else if (!inputOk)
                    {
                        m_ErrorProvider.SetError(textbox, "Pflichtfeld " + this.Controls.Find("label" + textbox.Name, true).First().Text);
                        valid = false;
                    }
                    else
                    {
                        m_ErrorProvider.SetError(textbox, "");
                    }
                }
                if (control is CheckBox && control.Name == cbAGBs.Name)
                {
                    bool checkbox = cbAGBs.Checked;

                    if (!checkbox)
                    {
                        m_ErrorProvider.SetError(cbAGBs, "Bitte AGBs akzeptieren");
                        valid = false;
                    }
                    else
                    {
                        m_ErrorProvider.SetError(cbAGBs, "");
                    }
                }
            }
            return valid;
        }

        private void buttonNextSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is written back to infoObject unless every check passes.
            if (ValidateAll())
            {
                infoObject.Bank = editBank.Text;
                infoObject.IBAN = editIBAN.Text;
                infoObject.BIC = editBIC.Text;
                infoObject.AccountOwner = editBankOwner.Text;

                // If several files match the pattern LSMandatScan.<D24ID>.*, the last one returned
                // wins. A match here, or a path already set on the info object, skips the scan
                // step.
                foreach (string scanfile in System.IO.Directory.GetFiles(Application.StartupPath + "\\Hotline\\", "LSMandatScan." + AppContext.Context.Mandant.D24ID.ToString() + ".*"))
                {
                    infoObject.LSMandatFile = scanfile;
                }

                if(string.IsNullOrEmpty(infoObject.LSMandatFile))
                {
                    MessageBoxEx.Show(this, "Bitte drucken Sie die SEPA Einzugsermächtigung aus und scannen Sie dieses unterschrieben wieder ein.\nDen Ausdruck können Sie zu Ihren Unterlagen hinzufügen!",
                        "SEPA Einzugsermächtigung", MessageBoxButtons.OK);
                    try
                    {
                        // Entries take the form "m=TextN|value" and are joined with no separator,
                        // so the whole PDF fill spec is one string.
                        string fillPDF = "m=Text1|" + infoObject.Name1 + " " + infoObject.Name2;
                        fillPDF += "m=Text2|" + infoObject.Street + " " + infoObject.StreetNumber;
                        fillPDF += "m=Text3|" + infoObject.Postcode + " " + infoObject.City;
                        // A BIC is split at eight characters. An 11-character BIC gives eight
                        // characters to Text5 and three to Text6. An 8-character BIC fills Text5
                        // and leaves Text6 empty, and a shorter BIC leaves both empty.
                        fillPDF += "m=Text4|" + infoObject.Bank +
                                    "m=Text5|" + (infoObject.BIC.Length >= 8 ? infoObject.BIC.Substring(0, 8) : "") + 
                                    "m=Text6|" + (infoObject.BIC.Length > 8 ? infoObject.BIC.Substring(8) : "");
                        // Separators are removed before chunking, so the IBAN fields get plain
                        // groups of four.
                        string iban = infoObject.IBAN.Replace(" ", "").Replace(".", "").Replace("-", "").Replace("/", "");
                        int iFiller = 7;
                        // A 22-character IBAN yields chunks of 4,4,4,4,4 and 2 in Text7 through
                        // Text12. The last chunk is shorter whenever the length is not a multiple
                        // of four.
                        for (int i = 0; i < iban.Length;)
                        {
                            int sublen = Math.Min(4, iban.Length - i);
                            fillPDF += "m=Text" + iFiller + "|" + iban.Substring(i, sublen);
                            i += sublen;
                            iFiller++;
                        }

                        VALVAREXClass.FillPDFwithValues(Application.StartupPath + "\\Hotline\\SEPALSMHotline.pdf", "", fillPDF, "");
                        // Opens the filled copy that FillPDFwithValues is expected to write next
                        // to the template. The same path is deleted after a successful
                        // registration.
                        UtilCol.StartProcess(Application.StartupPath + "\\Hotline\\SEPALSMHotline.filled.pdf", ".pdf");
                        ScanDialog scan = new ScanDialog(ScanType.SimpleScan);
                        if (scan.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {                            
                            // Each temp scan file is copied to LSMandatScan.<D24ID> with its own
                            // extension; with several files, the path of the last one copied is
                            // kept.
                            foreach (string temppath in UtilCol.GetFiles(UtilCol.GetTempPath(),"~scan*.*"))
                            {
                                UtilCol.CopyFile(temppath, Application.StartupPath + "\\Hotline\\LSMandatScan." + AppContext.Context.Mandant.D24ID.ToString() + Path.GetExtension(temppath));
                                infoObject.LSMandatFile = Application.StartupPath + "\\Hotline\\LSMandatScan." + AppContext.Context.Mandant.D24ID.ToString() + Path.GetExtension(temppath);
                            }
                        }
                        else if (DialogResult.Yes == MessageBoxEx.Show(this, "Wollen Sie die Einzugsermächtigung als Datei Importieren?", "SEPA Einzugsermächtigung importieren?", MessageBoxButtons.YesNo))
                        {
                            OpenFileDialog openFileDialog = new OpenFileDialog();
                            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                UtilCol.CopyFile(openFileDialog.FileName, Application.StartupPath + "\\Hotline\\LSMandatScan." + AppContext.Context.Mandant.D24ID.ToString() + Path.GetExtension(openFileDialog.FileName));
                                infoObject.LSMandatFile = Application.StartupPath + "\\Hotline\\LSMandatScan." + AppContext.Context.Mandant.D24ID.ToString() + Path.GetExtension(openFileDialog.FileName);
                            }
                        }

                        // Reached also when the user cancels both the scan and the import. If no
                        // path was recorded, File.Exists returns false and the catch below reports
                        // the error.
                        if (!System.IO.File.Exists(infoObject.LSMandatFile))
                            throw new FileNotFoundException();
                    }
                    catch (Exception)
                    {
                        MessageBoxEx.Show(this, "Es ist ein Fehler beim Scannen oder Speichern der LS Einzugsermächtigung aufgetretten.\nBitte versuchen Sie es erneut.",
                                                "Fehler bei LS Einzugsermächtigung", MessageBoxButtons.OK);
                        // Returning here leaves the dialog open with the bank fields already
                        // written into infoObject.
                        return;
                    }

                    // and save locally
                    AppContext.Context.DBContext.SaveHotlineInfo(infoObject);

                    // Send file to hotline database
                    if (AppContext.Context.HotlineAnmeldung(infoObject, true) < 0)
                    {
                        MessageBoxEx.Show(this, "Die Anmeldung ist fehlgeschlagen. Bitte prüfen Sie Ihre Internetverbindung und versuchen Sie es erneut.",
                                                "Anmeldung fehlgeschlagen!", MessageBoxButtons.OK);
                        return;
                    }

                    // Marks the customer number as pending and saves it, after the registration
                    // succeeded.
                    infoObject.CustomerNumberHotline = "waiting";
                    AppContext.Context.DBContext.SaveHotlineInfo(infoObject);
                    MessageBoxEx.Show(this, "Die Anmeldung zur Hotline war erfolgreich.\nSie erhalten in ca. 5 Minuten eine Kundennummer,\nWelche automatisch im Hotline-Fenster angezeigt wird.",
                                                "Anmeldung erfolgreich!", MessageBoxButtons.OK);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    // Close runs before the cleanup below; any failure while deleting the filled
                    // PDF is swallowed.
                    Close();
                    try
                    {
                        if (System.IO.File.Exists(Application.StartupPath + "\\Hotline\\SEPALSMHotline.filled.pdf"))
                            // delete file in PDF folder that we need for filling it
                            UtilCol.DeleteFile(Application.StartupPath + "\\Hotline\\SEPALSMHotline.filled.pdf");
                    }
                    catch
                    { 
                        
                    }
                }
                else
                {
                    // With a mandate file already present, registration is repeated without
                    // rescanning. This path does not save locally and does not set the pending
                    // customer number.
                    if (MessageBoxEx.Show(this, "Wollen Sie die Anmeldung nochmal durchführen?", "Anmeldung erneut durchführen?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (AppContext.Context.HotlineAnmeldung(infoObject, true) < 0)
                        {
                            MessageBoxEx.Show(this, "Die Anmeldung ist fehlgeschlagen. Bitte prüfen Sie Ihre Internetverbindung und versuchen Sie es erneut.",
                                                    "Anmeldung fehlgeschlagen!", MessageBoxButtons.OK);
                            return;
                        }
                        MessageBoxEx.Show(this, "Die Anmeldung zur Hotline war erfolgreich.\nSie erhalten in ca. 5 Minuten eine Kundennummer,\nWelche automatisch im Hotline-Fenster angezeigt wird.",
                                                    "Anmeldung erfolgreich!", MessageBoxButtons.OK);
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                }
            }
        }

        private void buttonReadAGB_Click(object sender, System.EventArgs e)
        {
            // Opens the terms PDF from the Hotline folder under the start path via the shared
            // process helper.
            UtilCol.StartProcess(Application.StartupPath + "\\Hotline\\HotlineAGB.pdf", ".pdf");
        }

        #region "Form Generated Code"

        /// <summary>
        /// Disposes designer components when disposing, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Control names are load-bearing. The error messages look up "label" plus each text box's
        /// name, and ValidateAll identifies the IBAN box by the name "editIBAN" and the checkbox by
        /// name. Renaming a control here changes or breaks that behavior. The cancel button closes
        /// through its DialogResult without running any of the checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hotline2Dialog));
            buttonReadAGB = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonSendHotline = new System.Windows.Forms.Button();
            borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
            labeleditBIC = new System.Windows.Forms.Label();
            editBIC = new Lanravan.UI.Controls.EnterToTabTextBox();
            cbAGBs = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            labeleditBankOwner = new System.Windows.Forms.Label();
            editBankOwner = new Lanravan.UI.Controls.EnterToTabTextBox();
            labeleditIBAN = new System.Windows.Forms.Label();
            editIBAN = new Lanravan.UI.Controls.EnterToTabTextBox();
            labeleditBank = new System.Windows.Forms.Label();
            editBank = new Lanravan.UI.Controls.EnterToTabTextBox();
            label2 = new System.Windows.Forms.Label();
            borderColorPanel2 = new Lanravan.UI.Controls.BorderColorPanel();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            labelDokInfo = new System.Windows.Forms.Label();
            borderColorPanel1.SuspendLayout();
            borderColorPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonReadAGB
            // 
            buttonReadAGB.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonReadAGB.FlatAppearance.BorderSize = 0;
            buttonReadAGB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonReadAGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonReadAGB.ForeColor = System.Drawing.Color.White;
            buttonReadAGB.Location = new System.Drawing.Point(214, 349);
            buttonReadAGB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            buttonReadAGB.Name = "buttonReadAGB";
            buttonReadAGB.Size = new System.Drawing.Size(100, 24);
            buttonReadAGB.TabIndex = 8;
            buttonReadAGB.Text = "A&GB lesen";
            buttonReadAGB.UseVisualStyleBackColor = false;
            buttonReadAGB.Click += new System.EventHandler(this.buttonReadAGB_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonCancel.ForeColor = System.Drawing.Color.White;
            buttonCancel.Location = new System.Drawing.Point(424, 349);
            buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(100, 24);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "&Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonSendHotline
            // 
            buttonSendHotline.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonSendHotline.FlatAppearance.BorderSize = 0;
            buttonSendHotline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonSendHotline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonSendHotline.ForeColor = System.Drawing.Color.White;
            buttonSendHotline.Location = new System.Drawing.Point(320, 349);
            buttonSendHotline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            buttonSendHotline.Name = "buttonSendHotline";
            buttonSendHotline.Size = new System.Drawing.Size(100, 24);
            buttonSendHotline.TabIndex = 6;
            buttonSendHotline.Text = "Ab&senden";
            buttonSendHotline.UseVisualStyleBackColor = false;
            buttonSendHotline.Click += new System.EventHandler(this.buttonNextSave_Click);
            // 
            // borderColorPanel1
            // 
            borderColorPanel1.BorderColor = System.Drawing.Color.Empty;
            borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            borderColorPanel1.Controls.Add(labeleditBIC);
            borderColorPanel1.Controls.Add(editBIC);
            borderColorPanel1.Controls.Add(cbAGBs);
            borderColorPanel1.Controls.Add(label4);
            borderColorPanel1.Controls.Add(labeleditBankOwner);
            borderColorPanel1.Controls.Add(editBankOwner);
            borderColorPanel1.Controls.Add(labeleditIBAN);
            borderColorPanel1.Controls.Add(editIBAN);
            borderColorPanel1.Controls.Add(labeleditBank);
            borderColorPanel1.Controls.Add(editBank);
            borderColorPanel1.Controls.Add(label2);
            borderColorPanel1.Controls.Add(borderColorPanel2);
            borderColorPanel1.Location = new System.Drawing.Point(14, 33);
            borderColorPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            borderColorPanel1.Name = "borderColorPanel1";
            borderColorPanel1.Size = new System.Drawing.Size(512, 308);
            borderColorPanel1.TabIndex = 16;
            // 
            // labeleditBIC
            // 
            labeleditBIC.AutoSize = true;
            labeleditBIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labeleditBIC.Location = new System.Drawing.Point(7, 212);
            labeleditBIC.Name = "labeleditBIC";
            labeleditBIC.Size = new System.Drawing.Size(26, 15);
            labeleditBIC.TabIndex = 11;
            labeleditBIC.Text = "BIC";
            // 
            // editBIC
            // 
            editBIC.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editBIC.EnterIsTab = false;
            editBIC.Location = new System.Drawing.Point(135, 211);
            editBIC.Name = "editBIC";
            editBIC.Size = new System.Drawing.Size(339, 20);
            editBIC.TabIndex = 4;
            editBIC.WantsDefault = false;
            // 
            // cbAGBs
            // 
            cbAGBs.AutoSize = true;
            cbAGBs.Location = new System.Drawing.Point(10, 288);
            cbAGBs.Name = "cbAGBs";
            cbAGBs.Size = new System.Drawing.Size(372, 17);
            cbAGBs.TabIndex = 5;
            cbAGBs.Text = "Die Allgemeinen Geschäftsbedinungen habe ich zur Kenntnis genommen.";
            cbAGBs.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label4.Location = new System.Drawing.Point(7, 239);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(474, 30);
            label4.TabIndex = 8;
            label4.Text = "Bitte beachten Sie die Angaben zur Rechnungstellung und Lastschriftverfahren in den \r\nAllgemeinen Geschäftsbedingungen (AGB)";
            // 
            // labeleditBankOwner
            // 
            labeleditBankOwner.AutoSize = true;
            labeleditBankOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labeleditBankOwner.Location = new System.Drawing.Point(7, 160);
            labeleditBankOwner.Name = "labeleditBankOwner";
            labeleditBankOwner.Size = new System.Drawing.Size(81, 15);
            labeleditBankOwner.TabIndex = 7;
            labeleditBankOwner.Text = "Kontoinhaber";
            // 
            // editBankOwner
            // 
            editBankOwner.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editBankOwner.EnterIsTab = false;
            editBankOwner.Location = new System.Drawing.Point(135, 159);
            editBankOwner.Name = "editBankOwner";
            editBankOwner.Size = new System.Drawing.Size(339, 20);
            editBankOwner.TabIndex = 2;
            editBankOwner.WantsDefault = false;
            // 
            // labeleditIBAN
            // 
            labeleditIBAN.AutoSize = true;
            labeleditIBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labeleditIBAN.Location = new System.Drawing.Point(7, 186);
            labeleditIBAN.Name = "labeleditIBAN";
            labeleditIBAN.Size = new System.Drawing.Size(34, 15);
            labeleditIBAN.TabIndex = 5;
            labeleditIBAN.Text = "IBAN";
            // 
            // editIBAN
            // 
            editIBAN.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editIBAN.EnterIsTab = false;
            editIBAN.Location = new System.Drawing.Point(135, 185);
            editIBAN.Name = "editIBAN";
            editIBAN.Size = new System.Drawing.Size(339, 20);
            editIBAN.TabIndex = 3;
            editIBAN.WantsDefault = false;
            // 
            // labeleditBank
            // 
            labeleditBank.AutoSize = true;
            labeleditBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labeleditBank.Location = new System.Drawing.Point(7, 134);
            labeleditBank.Name = "labeleditBank";
            labeleditBank.Size = new System.Drawing.Size(35, 15);
            labeleditBank.TabIndex = 3;
            labeleditBank.Text = "Bank";
            // 
            // editBank
            // 
            editBank.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editBank.EnterIsTab = false;
            editBank.Location = new System.Drawing.Point(135, 133);
            editBank.Name = "editBank";
            editBank.Size = new System.Drawing.Size(339, 20);
            editBank.TabIndex = 1;
            editBank.WantsDefault = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label2.Location = new System.Drawing.Point(7, 110);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(291, 15);
            label2.TabIndex = 2;
            label2.Text = "Angaben zum Unternehmen, das LANVITRA einsetzt:";
            // 
            // borderColorPanel2
            // 
            borderColorPanel2.BackColor = System.Drawing.Color.White;
            borderColorPanel2.BorderColor = System.Drawing.Color.Empty;
            borderColorPanel2.Controls.Add(label3);
            borderColorPanel2.Controls.Add(label1);
            borderColorPanel2.Controls.Add(labelDokInfo);
            borderColorPanel2.Location = new System.Drawing.Point(10, 9);
            borderColorPanel2.Name = "borderColorPanel2";
            borderColorPanel2.Size = new System.Drawing.Size(492, 98);
            borderColorPanel2.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label3.Location = new System.Drawing.Point(3, 26);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(462, 45);
            label3.TabIndex = 3;
            label3.Text = resources.GetString("label3.Text");
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label1.Location = new System.Drawing.Point(3, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(0, 15);
            label1.TabIndex = 2;
            // 
            // labelDokInfo
            // 
            labelDokInfo.AutoSize = true;
            labelDokInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDokInfo.ForeColor = System.Drawing.Color.Red;
            labelDokInfo.Location = new System.Drawing.Point(3, 4);
            labelDokInfo.Name = "labelDokInfo";
            labelDokInfo.Size = new System.Drawing.Size(252, 18);
            labelDokInfo.TabIndex = 1;
            labelDokInfo.Text = "Bankangaben für Lastschriftverfahren";
            // 
            // Hotline2Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 384);
            this.Controls.Add(borderColorPanel1);
            this.Controls.Add(buttonReadAGB);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonSendHotline);
            this.Name = "Hotline2Dialog";
            this.Text = "Anmeldung für Hotline telefonisch oder per Fernwartung";
            this.Controls.SetChildIndex(this.buttonSendHotline, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonReadAGB, 0);
            this.Controls.SetChildIndex(this.borderColorPanel1, 0);
            borderColorPanel1.ResumeLayout(false);
            borderColorPanel1.PerformLayout();
            borderColorPanel2.ResumeLayout(false);
            borderColorPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
