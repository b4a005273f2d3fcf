/*
 * Lets the user ask by mail for the open-items archive to be turned on for the current client. On
 * Load, the recipient field takes the configured customer mail when one is set, and the body is
 * filled with the client's name, address, town with today's date, the current editor and the
 * internal client id. On Send, the subject, the body as possibly edited and the recipient go to
 * the application context's mail call. A message box then reports the boolean outcome and the
 * dialog closes.
 */
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs {
  public class MailActivateOPArchivDialog : Dialog {
    private System.ComponentModel.IContainer components;
    private Label label2;
    protected Button buttonSend;
    protected Button buttonCancel;
    private BorderColorPanel borderColorPanel1;
    protected Label label1;
    protected Lanravan.UI.Controls.SearchTextBox editMailTo;
    protected Label label3;
    private RichTextBox richTextBoxMailContent;

    public MailActivateOPArchivDialog() {
      InitializeComponent();
    }

    private void OnSendClick(object sender, System.EventArgs e) {
      var m = AppContext.Context.Mandant;
      // The subject carries the client's display name with its id in parentheses, and the second
      // argument is passed empty. The body and recipient are read from the controls at click time,
      // so edits made after Load are what gets sent.
      var response = AppContext.Context.SendD24ServerMail("Aktivierung Offene Posten Archiv für Mandant " + m.DisplayName + " (" + m.FiBuID + ")", "", richTextBoxMailContent.Text, editMailTo.Text);
      if (response == true) {
        MessageBoxEx.Show(this, "E-Mail erfolgreich versandt.", Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
      } else {
        MessageBoxEx.Show(this, "Fehler beim versenden der E-Mail.\r\nVersuchen Sie es später noch einmal.", Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
      }

      // OK only when the mail went out, so callers can tell success from failure.
      DialogResult = response ? DialogResult.OK : DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Runs on Load before the user can type, and the body it builds overwrites whatever the text
    /// box held.
    /// </summary>
    private void MailActivateOPArchivDialog_Load(object sender, System.EventArgs e) {
      var defaultMailContent = new StringBuilder();

      // The configured customer mail replaces the designer default recipient when it is set.
      if (!string.IsNullOrEmpty(AppContext.Context.Options.CustomerMail))
        editMailTo.Text = AppContext.Context.Options.CustomerMail;

      var m = AppContext.Context.Mandant;

      defaultMailContent.AppendLine("Mandant:");
      defaultMailContent.AppendLine(m.DisplayName);
      // The address line is postal code and town, then a comma and the street, e.g. "12345 Town,
      // Main Street 1".
      defaultMailContent.AppendLine(m.PLZ + " " + m.Ort + ", " + m.Strasse);
      defaultMailContent.AppendLine("");
      defaultMailContent.AppendLine("Ich/Wir wollen die Funktion Offene Posten Archiv benutzen und bitten darum, zukünftig");
      defaultMailContent.AppendLine("bei der Datenrücksendung die entsprechenden Dateien mitzuliefern.");
      defaultMailContent.AppendLine("");
      // This signature line gives the client's town and the local date in the form dd.MM.yyyy.
      defaultMailContent.AppendLine(m.Ort + ", den " + DateTime.Now.ToString("dd.MM.yyyy"));
      defaultMailContent.AppendLine(AppContext.Context.CurrentBearbeiter.Kuerzel + " " + AppContext.Context.CurrentBearbeiter.Name);
      defaultMailContent.AppendLine("");
      defaultMailContent.AppendLine("[interne MandantenNr " + m.FiBuID + "]");

      richTextBoxMailContent.Text = defaultMailContent.ToString();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Send is wired to OnSendClick, while Cancel has no handler: its DialogResult
    /// of Cancel closes a modal dialog by itself.
    /// </summary>
    private void InitializeComponent() {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(MailActivateOPArchivDialog));
      this.label2 = new System.Windows.Forms.Label();
      this.buttonSend = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
      this.richTextBoxMailContent = new System.Windows.Forms.RichTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.editMailTo = new Lanravan.UI.Controls.SearchTextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.borderColorPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label2.Location = new System.Drawing.Point(7, 28);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(524, 80);
      this.label2.TabIndex = 127;
      this.label2.Text = resources.GetString("label2.Text");
      // 
      // buttonSend
      // 
      this.buttonSend.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
      this.buttonSend.FlatAppearance.BorderSize = 0;
      this.buttonSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.buttonSend.ForeColor = System.Drawing.Color.White;
      this.buttonSend.Location = new System.Drawing.Point(327, 352);
      this.buttonSend.Name = "buttonSend";
      this.buttonSend.Size = new System.Drawing.Size(100, 25);
      this.buttonSend.TabIndex = 128;
      this.buttonSend.Text = "&Senden";
      this.buttonSend.UseVisualStyleBackColor = false;
      this.buttonSend.Click += new System.EventHandler(this.OnSendClick);
      // 
      // buttonCancel
      // 
      this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatAppearance.BorderSize = 0;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.buttonCancel.ForeColor = System.Drawing.Color.White;
      this.buttonCancel.Location = new System.Drawing.Point(429, 352);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 25);
      this.buttonCancel.TabIndex = 129;
      this.buttonCancel.Text = "&Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // borderColorPanel1
      // 
      this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.borderColorPanel1.Controls.Add(this.richTextBoxMailContent);
      this.borderColorPanel1.Controls.Add(this.label1);
      this.borderColorPanel1.Controls.Add(this.editMailTo);
      this.borderColorPanel1.Controls.Add(this.label3);
      this.borderColorPanel1.Location = new System.Drawing.Point(10, 111);
      this.borderColorPanel1.Name = "borderColorPanel1";
      this.borderColorPanel1.Size = new System.Drawing.Size(519, 235);
      this.borderColorPanel1.TabIndex = 130;
      // 
      // richTextBoxMailContent
      // 
      this.richTextBoxMailContent.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
      this.richTextBoxMailContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.richTextBoxMailContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.richTextBoxMailContent.Location = new System.Drawing.Point(3, 54);
      this.richTextBoxMailContent.Name = "richTextBoxMailContent";
      this.richTextBoxMailContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
      this.richTextBoxMailContent.Size = new System.Drawing.Size(511, 176);
      this.richTextBoxMailContent.TabIndex = 126;
      this.richTextBoxMailContent.Text = "";
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label1.Location = new System.Drawing.Point(0, 30);
      this.label1.Margin = new System.Windows.Forms.Padding(0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(103, 21);
      this.label1.TabIndex = 125;
      this.label1.Text = "Mail-Inhalt";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // editMailTo
      // 
      this.editMailTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.editMailTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.editMailTo.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
      this.editMailTo.EnterIsTab = true;
      this.editMailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.editMailTo.Location = new System.Drawing.Point(104, 4);
      this.editMailTo.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
      this.editMailTo.Name = "editMailTo";
      this.editMailTo.SearchMode = false;
      this.editMailTo.SearchModeAllowed = true;
      this.editMailTo.Size = new System.Drawing.Size(409, 21);
      this.editMailTo.TabIndex = 123;
      this.editMailTo.Text = "hotline@vendor.example";
      this.editMailTo.WantsDefault = false;
      // 
      // label3
      // 
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label3.Location = new System.Drawing.Point(0, 4);
      this.label3.Margin = new System.Windows.Forms.Padding(0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(103, 21);
      this.label3.TabIndex = 124;
      this.label3.Text = "Mail an";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // MailActivateOPArchivDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(537, 385);
      this.Controls.Add(this.borderColorPanel1);
      this.Controls.Add(this.buttonSend);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.label2);
      this.Name = "MailActivateOPArchivDialog";
      this.Padding = new System.Windows.Forms.Padding(0);
      this.Text = "Nutzung Offene Posten Archiv";
      this.Load += new System.EventHandler(this.MailActivateOPArchivDialog_Load);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.buttonCancel, 0);
      this.Controls.SetChildIndex(this.buttonSend, 0);
      this.Controls.SetChildIndex(this.borderColorPanel1, 0);
      this.borderColorPanel1.ResumeLayout(false);
      this.borderColorPanel1.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
