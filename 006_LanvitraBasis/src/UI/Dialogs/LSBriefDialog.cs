/*
 * Builds and prints a letter to a person whose direct debit was returned unpaid, from a two-tab
 * form filled in from a person account. OnLoad copies the person's address, the returned amount
 * and house bank choices into the controls. The three Leave handlers keep the two amount boxes
 * consistent so that returned amount = original amount + bank fees. OnPrint checks the inputs,
 * assembles address, sender, RTF subject and RTF body strings, puts them into formula fields of a
 * Crystal Reports letter template, prints to the chosen printer and closes with DialogResult.OK.
 */
using Lanravan;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Modal form; the constructor only stores its arguments, and the controls are filled in
    /// OnLoad, so the person account must not be null by the time the form loads.
    /// </summary>
    public class LSBriefDialog : Lanravan.Controls.UI.Dialog
    {
        /// <summary>
        /// Returned debit amount from the caller; it seeds both amount boxes and is also the amount
        /// formatted into the bold subject line, even after the boxes are edited.
        /// </summary>
        protected decimal m_decAmount;

        /// <summary>
        /// Printed in the body as the day the bank returned the debit, formatted dd.MM.yyyy.
        /// </summary>
        protected DateTime m_dtBookDate;

        /// <summary>
        /// Supplies the recipient address, the ID shown in the subject and the BLZ and account
        /// number quoted in the body.
        /// </summary>
        protected PersonenKonto m_hPers;

        /// <summary>
        /// Ledger account number; OnLoad compares it with each house bank's Sachkonto to preselect
        /// the payment account.
        /// </summary>
        protected int m_iBankkonto;

        private IContainer components;

        private FlatTabControl flatTab;

        private TabPage tab1;

        private Panel panel2;

        private RadioButton radioWrongAccount;

        private Label label1;

        private EnterToTabTextBox editName1;

        private RadioButton radioNoCover;

        private RadioButton radioObjection;

        private TabPage tab2;

        private Panel panel1;

        private Label label3;

        private EnterToTabTextBox editText;

        private Button buttonSave;

        private Button buttonCancel;

        private Label label5;

        private EnterToTabTextBox editStreet;

        private Label label4;

        private EnterToTabTextBox editName2;

        private Label label2;

        private Label label10;

        private Label label9;

        private EnterToTabTextBox editCity;

        private Label label8;

        private Label label7;

        private Label label14;

        private Label label13;

        private EnterToTabTextBox editSubject;

        private Label label12;

        private Label label11;

        private Label label17;

        private Label label16;

        private Label label15;

        private EnterToTabMaskedTextBox editZipCode;

        protected EnterToTabTextBox editCountry;

        protected Label label6;

        protected UnitTextBox editOwnFees;

        protected UnitTextBox editInvoiceAmount;

        protected UnitTextBox editFees;

        protected UnitTextBox editLSAmount;

        protected DateTextBox editDate;

        protected DateTextBox editLimit;

        private CheckBox checkAddressor;

        private PrintDialog printDialog;

        private ContextMenuStrip contextFrist;

        private ToolStripMenuItem tageToolStripMenuItem;

        private ToolStripMenuItem tageToolStripMenuItem1;

        private ToolStripMenuItem tageToolStripMenuItem2;

        /// <summary>
        /// Holds HausbankKonto objects; OnPrint needs one selected to print anything.
        /// </summary>
        private EnterToTabComboBox comboKonto;

        public LSBriefDialog(PersonenKonto hPers, decimal decAmount, DateTime dtBookDate, int iBankkonto)
        {
            InitializeComponent();
            m_hPers = hPers;
            m_decAmount = decAmount;
            m_iBankkonto = iBankkonto;
            m_dtBookDate = dtBookDate;
        }

        /// <summary>
        /// The designer sets EnteringCents to true on all four amount boxes, but here the current
        /// user's setting replaces it. The default payment deadline is today plus 10 days, counted
        /// from now and not from editDate.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            editName1.Text = m_hPers.Name1;
            editName2.Text = m_hPers.Name2;
            editStreet.Text = m_hPers.Strasse;
            editCountry.Text = m_hPers.Laenderkennung;
            editZipCode.Text = m_hPers.PLZ;
            editCity.Text = m_hPers.Ort;
            editLSAmount.Value = m_decAmount;
            editInvoiceAmount.Value = m_decAmount;
            editDate.Value = DateTime.Now;
            editLimit.Value = DateTime.Now.AddDays(10.0);
            editSubject.Text = Global.RES("IDS_ACCOUNT_NO") + m_hPers.ID;
            editLSAmount.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            editInvoiceAmount.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            editFees.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            editOwnFees.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            List<HausbankKonto> hausbanken = AppContext.Context.DBContext.GetHausbanken();
            comboKonto.DisplayMember = "DisplayName";
            foreach (HausbankKonto hausbankKonto in hausbanken)
            {
                comboKonto.Items.Add(hausbankKonto);
            }
            // Selects the first house bank whose Sachkonto equals m_iBankkonto; if none matches,
            // nothing is selected and OnPrint later returns without printing.
            foreach (object item in comboKonto.Items)
            {
                if (((HausbankKonto)item).Sachkonto == m_iBankkonto)
                {
                    comboKonto.SelectedItem = item;
                    break;
                }
            }
            // Default closing text: greeting resource, three line breaks for a signature, then the
            // client's name and town.
            editText.Text = Global.RES("IDS_MFG") + "\r\n\r\n\r\n" + AppContext.Context.Mandant.DisplayName + "\r\n" + AppContext.Context.Mandant.Ort;
        }

        /// <summary>
        /// Fees changed: the original debit amount is recalculated as returned amount minus fees,
        /// with an empty box counted as 0, e.g. 105.00 − 5.00 = 100.00.
        /// </summary>
        private void OnLeaveFees(object sender, System.EventArgs e)
        {
            editInvoiceAmount.Value = editLSAmount.Value.GetValueOrDefault() - editFees.Value.GetValueOrDefault();
        }

        /// <summary>
        /// Original amount changed: the returned amount is recalculated instead, e.g. 100.00 + 5.00
        /// = 105.00, so only one side moves on each edit.
        /// </summary>
        private void OnLeaveInvoiceAmount(object sender, System.EventArgs e)
        {
            editLSAmount.Value = editInvoiceAmount.Value.GetValueOrDefault() + editFees.Value.GetValueOrDefault();
        }

        /// <summary>
        /// Same formula as OnLeaveFees, so editing either the returned amount or the fees keeps the
        /// original amount derived.
        /// </summary>
        private void OnLeaveLSAmount(object sender, System.EventArgs e)
        {
            editInvoiceAmount.Value = editLSAmount.Value.GetValueOrDefault() - editFees.Value.GetValueOrDefault();
        }

        /// <summary>
        /// The three context-menu handlers on the deadline box set it to the letter date plus 8, 10
        /// or 14 days and do nothing while the letter date is empty.
        /// </summary>
        private void On8Days(object sender, System.EventArgs e)
        {
            if (editDate.Value.HasValue)
            {
                editLimit.Value = editDate.Value.Value.AddDays(8.0);
            }
        }

        private void On10Days(object sender, System.EventArgs e)
        {
            if (editDate.Value.HasValue)
            {
                editLimit.Value = editDate.Value.Value.AddDays(10.0);
            }
        }

        private void On14Days(object sender, System.EventArgs e)
        {
            if (editDate.Value.HasValue)
            {
                editLimit.Value = editDate.Value.Value.AddDays(14.0);
            }
        }

        /// <summary>
        /// Validation stops at the first empty required field, shows a message and moves focus
        /// there; the dialog stays open.
        /// </summary>
        private void OnPrint(object sender, System.EventArgs e)
        {
            if (!editDate.Value.HasValue)
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_DATE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                editDate.Focus();
                return;
            }
            if (!editLimit.Value.HasValue)
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_DATE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                editLimit.Focus();
                return;
            }
            if (!editInvoiceAmount.Value.HasValue)
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_AMOUNT"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                editInvoiceAmount.Focus();
                return;
            }
            // Joins the non-empty parts into lines, e.g. Name1 "A", empty Name2, street "S",
            // country "D", PLZ "12345", city "X" gives "A\r\nS\r\nD - 12345 X".
            string address = "";
            if (!string.IsNullOrEmpty(editName1.Text))
            {
                address = editName1.Text;
                if (!string.IsNullOrEmpty(editName2.Text))
                {
                    address += "\r\n";
                }
            }
            if (!string.IsNullOrEmpty(editName2.Text))
            {
                address += editName2.Text;
            }
            if (!string.IsNullOrEmpty(address))
            {
                address += "\r\n";
            }
            if (!string.IsNullOrEmpty(editStreet.Text))
            {
                address += editStreet.Text;
            }
            if (!string.IsNullOrEmpty(address))
            {
                address += "\r\n";
            }
            if (!string.IsNullOrEmpty(editCountry.Text))
            {
                address = address + editCountry.Text + " - ";
            }
            if (!string.IsNullOrEmpty(editZipCode.Text))
            {
                address = address + editZipCode.Text + " ";
            }
            address += editCity.Text;
            // Only when every address part is empty does the string stay empty and the user is
            // asked for an address.
            if (string.IsNullOrEmpty(address))
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_ADRESS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
                return;
            }
            // The sender block stays empty unless the checkbox is set; it is built from the client
            // record in the same way as the recipient address.
            string addressor = "";
            if (checkAddressor.Checked)
            {
                Mandant mandant = AppContext.Context.Mandant;
                if (!string.IsNullOrEmpty(mandant.Name1))
                {
                    addressor = mandant.Name1;
                    if (!string.IsNullOrEmpty(mandant.Name2))
                    {
                        addressor += "\r\n";
                    }
                }
                if (!string.IsNullOrEmpty(mandant.Name2))
                {
                    addressor += mandant.Name2;
                }
                if (!string.IsNullOrEmpty(addressor))
                {
                    addressor += "\r\n";
                }
                if (!string.IsNullOrEmpty(mandant.Strasse))
                {
                    addressor += mandant.Strasse;
                }
                if (!string.IsNullOrEmpty(addressor))
                {
                    addressor += "\r\n";
                }
                if (!string.IsNullOrEmpty(mandant.LK))
                {
                    addressor = addressor + mandant.LK + " - ";
                }
                if (!string.IsNullOrEmpty(mandant.PLZ))
                {
                    addressor = addressor + mandant.PLZ + " ";
                }
                addressor += mandant.Ort;
            }
            // Subject is an RTF document with an Arial font table at size 20 half-points (10 pt),
            // holding the bold formatted amount, then the reason text of the checked radio button,
            // then the optional extra subject line.
            string subject = "{\\rtf1 {\\fonttbl{\\f0\\fmodern\\fprq12\\fcharset0 Arial;}}\\fs20{\\b " + string.Format(Global.RES("IDS_LS_SUBJECT"), m_decAmount) + "}{\\par}";
            if (radioNoCover.Checked)
            {
                subject += Global.RES("IDS_NO_COVER");
            }
            else if (radioObjection.Checked)
            {
                subject += Global.RES("IDS_OBJECTION");
            }
            else if (radioWrongAccount.Checked)
            {
                subject += Global.RES("IDS_WRONG_ACCOUNT");
            }
            if (!string.IsNullOrEmpty(editSubject.Text))
            {
                subject = subject + "{\\par}" + editSubject.Text;
            }
            // Closes the outer RTF group opened by "{\rtf1".
            subject += "}";
            // Total owed is the returned amount plus own fees, e.g. 105.00 + 3.00 = 108.00; the
            // bank fees are already part of the returned amount.
            decimal? totalAmount = editLSAmount.Value;
            if (editOwnFees.Value.HasValue)
            {
                totalAmount = totalAmount.GetValueOrDefault() + editOwnFees.Value.Value;
            }
            // Without a selected house bank the method returns silently, before any printing and
            // without closing the dialog.
            if (!(comboKonto.SelectedItem is HausbankKonto))
            {
                return;
            }
            HausbankKonto hausbankKonto = (HausbankKonto)comboKonto.SelectedItem;
            // The body sets a right-aligned tab stop at 10000 twips, so the amounts after each
            // {\tab} line up on the right edge.
            string body = "{\\rtf1 {\\fonttbl{\\f0\\fmodern\\fprq12\\fcharset0 Arial;}}\\fs20\\tqr\\tx10000 Sehr geehrte Damen und Herren,{\\par\\par}wir haben vereinbarungsgemäß auf Ihrem Konto:{\\line}BLZ " + m_hPers.BLZ + " KTO " + m_hPers.Konto + "{\\line}den Betrag von " + editInvoiceAmount.Value.Value.ToString("0.00") + " zur Abbuchung eingereicht.{\\line}Ihre Bank dat die Lastschrift am " + m_dtBookDate.ToString("dd.MM.yyyy") + " unbezahlt zurückgegeben.{\\par\\par}Bitte überweisen Sie bis spätestens " + editLimit.Value.Value.ToString("dd.MM.yyyy") + " bei und eingehend:{\\par\\par}Wert der eingereichten Lastschrift{\\tab}" + editInvoiceAmount.Value.Value.ToString("0.00") + "{\\line}";
            // Fee lines are only listed when the value is present and non-zero.
            if (editFees.Value.HasValue && editFees.Value.Value != 0m)
            {
                body = body + "Rücklastschriftgebühren eigene/fremde Bank{\\tab}" + editFees.Value.Value.ToString("0.00") + "{\\line}";
            }
            if (editOwnFees.Value.HasValue && editOwnFees.Value.Value != 0m)
            {
                body = body + "Eigene Kosten{\\tab}" + editOwnFees.Value.Value.ToString("0.00") + "{\\line}";
            }
            // The user's closing text has its CRLF line breaks turned into RTF {\line} tags so
            // they survive in the RTF.
            body += "{\\b Gesamtbetrag Rücklastschrift{\\tab}" + totalAmount.Value.ToString("0.00") + "{\\line}}{\\par\\par}Bitte zahlen Sie den Gesamtbetrag von " + totalAmount.Value.ToString("0.00") + " auf folgende Bankverbindung:{\\line}" + hausbankKonto.Bankname + "{\\line}Kontonummer: " + hausbankKonto.Kontonummer + "{\\line}BLZ: " + hausbankKonto.BLZ + "{\\par\\par\\par\\par}" + editText.Text.Replace("\r\n", "{\\line}");
            CrystalReportsDocument crystalReportsDocument = new CrystalReportsDocument();
            // Loading the template and filling its formula fields happens under a wait cursor,
            // before the print dialog is shown.
            using (new WaitCursor())
            {
                crystalReportsDocument.Load(Application.StartupPath + "\\Berichte\\Brief.rpt");
                // The letter date is passed as a Crystal formula expression date(year, month, day)
                // built from the zero-padded parts of editDate.
                crystalReportsDocument.DataDefinition.FormulaFields["Datum"].Text = "date(" + editDate.Value.Value.ToString("yyyy") + ", " + editDate.Value.Value.ToString("MM") + ", " + editDate.Value.Value.ToString("dd") + ")";
                crystalReportsDocument.DataDefinition.FormulaFields["Adresse"].Text = Global.MAKE_CRYSTAL_TEXT(address);
                crystalReportsDocument.DataDefinition.FormulaFields["Absender"].Text = Global.MAKE_CRYSTAL_TEXT(addressor);
                crystalReportsDocument.DataDefinition.FormulaFields["Betreff"].Text = Global.MAKE_CRYSTAL_TEXT(subject);
                crystalReportsDocument.DataDefinition.FormulaFields["Text"].Text = Global.MAKE_CRYSTAL_TEXT(body);
            }
            // Cancelling the print dialog skips printing, but the code below still closes the form
            // with DialogResult.OK.
            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                crystalReportsDocument.PrintOptions.PrinterName = printDialog.PrinterSettings.PrinterName;
                try
                {
                    // "Drucke" is set to true only while printing and back to false afterwards. On
                    // a COMException the document is sent to the printer once more without
                    // touching that field again.
                    crystalReportsDocument.DataDefinition.FormulaFields["Drucke"].Text = "true";
                    crystalReportsDocument.PrintToPrinter(1, false, 0, 0);
                    crystalReportsDocument.DataDefinition.FormulaFields["Drucke"].Text = "false";
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    crystalReportsDocument.PrintToPrinter(1, false, 0, 0);
                }
            }
            base.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Disposes the designer component container, which owns the context menu, then lets the
        /// base dialog release its own resources.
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
        /// Designer layout: wires the Leave handlers to the three linked amount boxes, the deadline
        /// context menu to editLimit, the print button to OnPrint and Load to OnLoad. The cancel
        /// button closes through its DialogResult, "mangels Deckung" is checked by default, and the
        /// PLZ mask allows five digits, with Text returning only those digits.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            flatTab = new Lanravan.UI.Controls.FlatTabControl();
            tab1 = new System.Windows.Forms.TabPage();
            panel2 = new System.Windows.Forms.Panel();
            comboKonto = new Lanravan.UI.Controls.EnterToTabComboBox();
            editDate = new Lanravan.UI.Controls.DateTextBox();
            editLimit = new Lanravan.UI.Controls.DateTextBox();
            contextFrist = new System.Windows.Forms.ContextMenuStrip(components);
            tageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            tageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            editOwnFees = new Lanravan.UI.Controls.UnitTextBox();
            editInvoiceAmount = new Lanravan.UI.Controls.UnitTextBox();
            editFees = new Lanravan.UI.Controls.UnitTextBox();
            editLSAmount = new Lanravan.UI.Controls.UnitTextBox();
            editCountry = new Lanravan.UI.Controls.EnterToTabTextBox();
            label6 = new System.Windows.Forms.Label();
            editZipCode = new Lanravan.UI.Controls.EnterToTabMaskedTextBox();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            editSubject = new Lanravan.UI.Controls.EnterToTabTextBox();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            editCity = new Lanravan.UI.Controls.EnterToTabTextBox();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            editStreet = new Lanravan.UI.Controls.EnterToTabTextBox();
            label4 = new System.Windows.Forms.Label();
            editName2 = new Lanravan.UI.Controls.EnterToTabTextBox();
            label2 = new System.Windows.Forms.Label();
            radioWrongAccount = new System.Windows.Forms.RadioButton();
            label1 = new System.Windows.Forms.Label();
            editName1 = new Lanravan.UI.Controls.EnterToTabTextBox();
            radioNoCover = new System.Windows.Forms.RadioButton();
            radioObjection = new System.Windows.Forms.RadioButton();
            tab2 = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            checkAddressor = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            editText = new Lanravan.UI.Controls.EnterToTabTextBox();
            buttonSave = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            printDialog = new System.Windows.Forms.PrintDialog();
            flatTab.SuspendLayout();
            tab1.SuspendLayout();
            panel2.SuspendLayout();
            contextFrist.SuspendLayout();
            tab2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            flatTab.BorderColor = System.Drawing.SystemColors.ControlDark;
            flatTab.Controls.Add(this.tab1);
            flatTab.Controls.Add(this.tab2);
            flatTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            flatTab.HotTrack = true;
            flatTab.InactiveColor = System.Drawing.Color.FromArgb(189, 207, 222);
            flatTab.Location = new System.Drawing.Point(11, 29);
            flatTab.MouseOverColor = System.Drawing.Color.FromArgb(230, 237, 242);
            flatTab.myBackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            flatTab.Name = "flatTab";
            flatTab.SelectedIndex = 0;
            flatTab.Size = new System.Drawing.Size(515, 316);
            flatTab.TabBorderColor = System.Drawing.Color.FromArgb(189, 207, 222);
            flatTab.TabIndex = 13;
            tab1.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            tab1.Controls.Add(this.panel2);
            tab1.Location = new System.Drawing.Point(1, 24);
            tab1.Name = "tab1";
            tab1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            tab1.Size = new System.Drawing.Size(511, 289);
            tab1.TabIndex = 0;
            tab1.Text = "Benachrichtigung";
            tab1.UseVisualStyleBackColor = true;
            panel2.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            panel2.Controls.Add(this.comboKonto);
            panel2.Controls.Add(this.editDate);
            panel2.Controls.Add(this.editLimit);
            panel2.Controls.Add(this.editOwnFees);
            panel2.Controls.Add(this.editInvoiceAmount);
            panel2.Controls.Add(this.editFees);
            panel2.Controls.Add(this.editLSAmount);
            panel2.Controls.Add(this.editCountry);
            panel2.Controls.Add(this.label6);
            panel2.Controls.Add(this.editZipCode);
            panel2.Controls.Add(this.label17);
            panel2.Controls.Add(this.label16);
            panel2.Controls.Add(this.label15);
            panel2.Controls.Add(this.label14);
            panel2.Controls.Add(this.label13);
            panel2.Controls.Add(this.editSubject);
            panel2.Controls.Add(this.label12);
            panel2.Controls.Add(this.label11);
            panel2.Controls.Add(this.label10);
            panel2.Controls.Add(this.label9);
            panel2.Controls.Add(this.editCity);
            panel2.Controls.Add(this.label8);
            panel2.Controls.Add(this.label7);
            panel2.Controls.Add(this.label5);
            panel2.Controls.Add(this.editStreet);
            panel2.Controls.Add(this.label4);
            panel2.Controls.Add(this.editName2);
            panel2.Controls.Add(this.label2);
            panel2.Controls.Add(this.radioWrongAccount);
            panel2.Controls.Add(this.label1);
            panel2.Controls.Add(this.editName1);
            panel2.Controls.Add(this.radioNoCover);
            panel2.Controls.Add(this.radioObjection);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 3);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(511, 286);
            panel2.TabIndex = 10;
            comboKonto.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            comboKonto.BorderColor = System.Drawing.Color.FromArgb(239, 243, 231);
            comboKonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboKonto.EnterIsTab = true;
            comboKonto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            comboKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboKonto.FormattingEnabled = true;
            comboKonto.Location = new System.Drawing.Point(129, 176);
            comboKonto.Name = "comboKonto";
            comboKonto.Size = new System.Drawing.Size(372, 23);
            comboKonto.TabIndex = 12;
            editDate.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editDate.EnterIsTab = true;
            editDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editDate.Format = "d";
            editDate.Location = new System.Drawing.Point(391, 256);
            editDate.Margin = new System.Windows.Forms.Padding(1);
            editDate.Name = "editDate";
            editDate.ReferenceDate = null;
            editDate.Size = new System.Drawing.Size(110, 21);
            editDate.TabIndex = 16;
            editDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editDate.Value = null;
            editDate.WantsDefault = false;
            editLimit.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editLimit.ContextMenuStrip = contextFrist;
            editLimit.EnterIsTab = true;
            editLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editLimit.Format = "d";
            editLimit.Location = new System.Drawing.Point(259, 256);
            editLimit.Margin = new System.Windows.Forms.Padding(1);
            editLimit.Name = "editLimit";
            editLimit.ReferenceDate = null;
            editLimit.Size = new System.Drawing.Size(110, 21);
            editLimit.TabIndex = 15;
            editLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editLimit.Value = null;
            editLimit.WantsDefault = false;
            contextFrist.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                tageToolStripMenuItem,
                tageToolStripMenuItem1,
                tageToolStripMenuItem2
            });
            contextFrist.Name = "contextMenuStrip1";
            contextFrist.Size = new System.Drawing.Size(185, 70);
            tageToolStripMenuItem.Name = "tageToolStripMenuItem";
            tageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            tageToolStripMenuItem.Text = "Brief-Datum + &8 Tage";
            tageToolStripMenuItem.Click += new System.EventHandler(On8Days);
            tageToolStripMenuItem1.Name = "tageToolStripMenuItem1";
            tageToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            tageToolStripMenuItem1.Text = "Brief-Datum + &10 Tage";
            tageToolStripMenuItem1.Click += new System.EventHandler(On10Days);
            tageToolStripMenuItem2.Name = "tageToolStripMenuItem2";
            tageToolStripMenuItem2.Size = new System.Drawing.Size(184, 22);
            tageToolStripMenuItem2.Text = "Brief-Datum + 1&4 Tage";
            tageToolStripMenuItem2.Click += new System.EventHandler(On14Days);
            editOwnFees.AllowNegative = false;
            editOwnFees.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editOwnFees.IsCurrency = true;
            editOwnFees.DefaultAdd = 0;
            editOwnFees.EnteringCents = true;
            editOwnFees.EnterIsTab = true;
            editOwnFees.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editOwnFees.Location = new System.Drawing.Point(129, 256);
            editOwnFees.Margin = new System.Windows.Forms.Padding(1);
            editOwnFees.MaxLength = 28;
            editOwnFees.Name = "editOwnFees";
            editOwnFees.Round = true;
            editOwnFees.Size = new System.Drawing.Size(110, 21);
            editOwnFees.TabIndex = 14;
            editOwnFees.Text = "0,00";
            editOwnFees.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editOwnFees.Unit = "";
            editOwnFees.Value = 0m;
            editOwnFees.WantsDefault = false;
            editInvoiceAmount.AllowNegative = false;
            editInvoiceAmount.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editInvoiceAmount.IsCurrency = true;
            editInvoiceAmount.DefaultAdd = 0;
            editInvoiceAmount.EnteringCents = true;
            editInvoiceAmount.EnterIsTab = true;
            editInvoiceAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editInvoiceAmount.Location = new System.Drawing.Point(8, 256);
            editInvoiceAmount.Margin = new System.Windows.Forms.Padding(1);
            editInvoiceAmount.MaxLength = 28;
            editInvoiceAmount.Name = "editInvoiceAmount";
            editInvoiceAmount.Round = true;
            editInvoiceAmount.Size = new System.Drawing.Size(110, 21);
            editInvoiceAmount.TabIndex = 11;
            editInvoiceAmount.Text = "0,00";
            editInvoiceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editInvoiceAmount.Unit = "";
            editInvoiceAmount.Value = 0m;
            editInvoiceAmount.WantsDefault = false;
            editInvoiceAmount.Leave += new System.EventHandler(OnLeaveInvoiceAmount);
            editFees.AllowNegative = false;
            editFees.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editFees.IsCurrency = true;
            editFees.DefaultAdd = 0;
            editFees.EnteringCents = true;
            editFees.EnterIsTab = true;
            editFees.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editFees.Location = new System.Drawing.Point(8, 217);
            editFees.Margin = new System.Windows.Forms.Padding(1);
            editFees.MaxLength = 28;
            editFees.Name = "editFees";
            editFees.Round = true;
            editFees.Size = new System.Drawing.Size(110, 21);
            editFees.TabIndex = 10;
            editFees.Text = "0,00";
            editFees.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editFees.Unit = "";
            editFees.Value = 0m;
            editFees.WantsDefault = false;
            editFees.Leave += new System.EventHandler(OnLeaveFees);
            editLSAmount.AllowNegative = false;
            editLSAmount.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editLSAmount.IsCurrency = true;
            editLSAmount.DefaultAdd = 0;
            editLSAmount.EnteringCents = true;
            editLSAmount.EnterIsTab = true;
            editLSAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editLSAmount.Location = new System.Drawing.Point(8, 178);
            editLSAmount.Margin = new System.Windows.Forms.Padding(1);
            editLSAmount.MaxLength = 28;
            editLSAmount.Name = "editLSAmount";
            editLSAmount.Round = true;
            editLSAmount.Size = new System.Drawing.Size(110, 21);
            editLSAmount.TabIndex = 9;
            editLSAmount.Text = "0,00";
            editLSAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            editLSAmount.Unit = "";
            editLSAmount.Value = 0m;
            editLSAmount.WantsDefault = false;
            editLSAmount.Leave += new System.EventHandler(OnLeaveLSAmount);
            editCountry.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editCountry.EnterIsTab = true;
            editCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editCountry.Location = new System.Drawing.Point(49, 128);
            editCountry.MaxLength = 3;
            editCountry.Name = "editCountry";
            editCountry.Size = new System.Drawing.Size(36, 21);
            editCountry.TabIndex = 6;
            editCountry.WantsDefault = false;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label6.Location = new System.Drawing.Point(5, 131);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(38, 15);
            label6.TabIndex = 49;
            label6.Text = "Land:";
            editZipCode.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editZipCode.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            editZipCode.EnterIsTab = true;
            editZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editZipCode.HidePromptOnLeave = true;
            editZipCode.Location = new System.Drawing.Point(129, 128);
            editZipCode.Mask = "00000";
            editZipCode.Name = "editZipCode";
            editZipCode.Size = new System.Drawing.Size(43, 21);
            editZipCode.TabIndex = 7;
            editZipCode.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            editZipCode.WantsDefault = false;
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(388, 238);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(76, 15);
            label17.TabIndex = 45;
            label17.Text = "Brief-Datum:";
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(256, 238);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(98, 15);
            label16.TabIndex = 43;
            label16.Text = "Frist für Zahlung:";
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(126, 238);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(106, 15);
            label15.TabIndex = 41;
            label15.Text = "eigene Gebühren:";
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(5, 238);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(123, 15);
            label14.TabIndex = 39;
            label14.Text = "urspr. Einzugsbetrag:";
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(5, 199);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(91, 15);
            label13.TabIndex = 37;
            label13.Text = "Bankgebühren:";
            editSubject.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editSubject.EnterIsTab = true;
            editSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editSubject.Location = new System.Drawing.Point(129, 217);
            editSubject.MaxLength = 255;
            editSubject.Name = "editSubject";
            editSubject.Size = new System.Drawing.Size(372, 21);
            editSubject.TabIndex = 13;
            editSubject.WantsDefault = false;
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(126, 199);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(206, 15);
            label12.TabIndex = 35;
            label12.Text = "Zusätzliche Angaben in Betreff-Zeile:";
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(126, 160);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(229, 15);
            label11.TabIndex = 33;
            label11.Text = "Offenen Betrag zu zahlen auf Bankkonto:";
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(5, 160);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(96, 15);
            label10.TabIndex = 31;
            label10.Text = "Rück-LS Betrag:";
            label9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            label9.Location = new System.Drawing.Point(8, 157);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(493, 1);
            label9.TabIndex = 30;
            editCity.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editCity.EnterIsTab = true;
            editCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editCity.Location = new System.Drawing.Point(223, 128);
            editCity.MaxLength = 255;
            editCity.Name = "editCity";
            editCity.Size = new System.Drawing.Size(278, 21);
            editCity.TabIndex = 8;
            editCity.WantsDefault = false;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(191, 131);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(26, 15);
            label8.TabIndex = 28;
            label8.Text = "Ort:";
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(91, 131);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(32, 15);
            label7.TabIndex = 26;
            label7.Text = "PLZ:";
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(5, 104);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(101, 15);
            label5.TabIndex = 23;
            label5.Text = "Strasse/Postfach:";
            editStreet.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editStreet.EnterIsTab = true;
            editStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editStreet.Location = new System.Drawing.Point(129, 101);
            editStreet.MaxLength = 255;
            editStreet.Name = "editStreet";
            editStreet.Size = new System.Drawing.Size(372, 21);
            editStreet.TabIndex = 5;
            editStreet.WantsDefault = false;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(5, 78);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(84, 15);
            label4.TabIndex = 21;
            label4.Text = "Name Zeile 2:";
            editName2.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editName2.EnterIsTab = true;
            editName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editName2.Location = new System.Drawing.Point(129, 75);
            editName2.MaxLength = 255;
            editName2.Name = "editName2";
            editName2.Size = new System.Drawing.Size(372, 21);
            editName2.TabIndex = 4;
            editName2.WantsDefault = false;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 52);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(84, 15);
            label2.TabIndex = 19;
            label2.Text = "Name Zeile 1:";
            radioWrongAccount.AutoSize = true;
            radioWrongAccount.Location = new System.Drawing.Point(239, 23);
            radioWrongAccount.Name = "radioWrongAccount";
            radioWrongAccount.Size = new System.Drawing.Size(224, 19);
            radioWrongAccount.TabIndex = 2;
            radioWrongAccount.Text = "unbekannte/falsche Bankverbindung";
            radioWrongAccount.UseVisualStyleBackColor = true;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(5, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(166, 15);
            label1.TabIndex = 17;
            label1.Text = "Rücklastschrift erfolgt wegen:";
            editName1.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editName1.EnterIsTab = true;
            editName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editName1.Location = new System.Drawing.Point(129, 49);
            editName1.MaxLength = 255;
            editName1.Name = "editName1";
            editName1.Size = new System.Drawing.Size(372, 21);
            editName1.TabIndex = 3;
            editName1.WantsDefault = false;
            radioNoCover.AutoSize = true;
            radioNoCover.Checked = true;
            radioNoCover.Location = new System.Drawing.Point(108, 23);
            radioNoCover.Name = "radioNoCover";
            radioNoCover.Size = new System.Drawing.Size(125, 19);
            radioNoCover.TabIndex = 1;
            radioNoCover.TabStop = true;
            radioNoCover.Text = "mangels Deckung";
            radioNoCover.UseVisualStyleBackColor = true;
            radioObjection.AutoSize = true;
            radioObjection.Location = new System.Drawing.Point(8, 23);
            radioObjection.Name = "radioObjection";
            radioObjection.Size = new System.Drawing.Size(94, 19);
            radioObjection.TabIndex = 0;
            radioObjection.Text = "Widerspruch";
            radioObjection.UseVisualStyleBackColor = true;
            tab2.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            tab2.Controls.Add(this.panel1);
            tab2.Location = new System.Drawing.Point(1, 24);
            tab2.Name = "tab2";
            tab2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            tab2.Size = new System.Drawing.Size(511, 289);
            tab2.TabIndex = 1;
            tab2.Text = "Einstellungen";
            tab2.UseVisualStyleBackColor = true;
            panel1.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
            panel1.Controls.Add(this.checkAddressor);
            panel1.Controls.Add(this.label3);
            panel1.Controls.Add(this.editText);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(511, 286);
            panel1.TabIndex = 15;
            checkAddressor.AutoSize = true;
            checkAddressor.Location = new System.Drawing.Point(8, 258);
            checkAddressor.Name = "checkAddressor";
            checkAddressor.Size = new System.Drawing.Size(221, 19);
            checkAddressor.TabIndex = 1;
            checkAddressor.Text = "mit Ausdruck der Absenderangaben";
            checkAddressor.UseVisualStyleBackColor = true;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(5, 5);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(161, 15);
            label3.TabIndex = 30;
            label3.Text = "Schlusstext und Grußformel:";
            editText.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            editText.EnterIsTab = false;
            editText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editText.Location = new System.Drawing.Point(8, 23);
            editText.MaxLength = 255;
            editText.Multiline = true;
            editText.Name = "editText";
            editText.Size = new System.Drawing.Size(491, 229);
            editText.TabIndex = 0;
            editText.WantsDefault = false;
            buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonSave.FlatAppearance.BorderSize = 0;
            buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonSave.ForeColor = System.Drawing.Color.White;
            buttonSave.Location = new System.Drawing.Point(317, 351);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(100, 25);
            buttonSave.TabIndex = 1;
            buttonSave.Text = "&Drucken";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += new System.EventHandler(OnPrint);
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.ForeColor = System.Drawing.Color.White;
            buttonCancel.Location = new System.Drawing.Point(423, 351);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(100, 25);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "&Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(537, 385);
            base.Controls.Add(flatTab);
            base.Controls.Add(buttonSave);
            base.Controls.Add(buttonCancel);
            base.Name = "LSBriefDialog";
            base.Padding = new System.Windows.Forms.Padding(0);
            Text = "Benachrichtigung wegen Rücklastschrift";
            Load += new System.EventHandler(OnLoad);
            base.Controls.SetChildIndex(buttonCancel, 0);
            base.Controls.SetChildIndex(buttonSave, 0);
            base.Controls.SetChildIndex(flatTab, 0);
            flatTab.ResumeLayout(false);
            tab1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            contextFrist.ResumeLayout(false);
            tab2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
