using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALVAREX.GUI
{
    /// <summary>
    /// Asks for the password of a protected PDF file. OK hands the entry on through Passwort.
    /// </summary>
    public class PasswordAbfrage : Form
    {
        private Label labelPasswort;
        private TextBox textPasswort;
        private Button buttonOK;
        private Button buttonAbbrechen;

        public PasswordAbfrage()
        {
            InitializeComponent();
        }

        /// <summary>The password as entered.</summary>
        public string Passwort
        {
            get { return textPasswort.Text; }
        }

        private void InitializeComponent()
        {
            this.labelPasswort = new Label();
            this.textPasswort = new TextBox();
            this.buttonOK = new Button();
            this.buttonAbbrechen = new Button();
            this.SuspendLayout();
            //
            // labelPasswort
            //
            this.labelPasswort.AutoSize = true;
            this.labelPasswort.Location = new Point(12, 15);
            this.labelPasswort.Name = "labelPasswort";
            this.labelPasswort.Text = "Die PDF-Datei ist geschützt. Bitte Passwort eingeben:";
            //
            // textPasswort
            //
            this.textPasswort.Location = new Point(15, 40);
            this.textPasswort.Name = "textPasswort";
            this.textPasswort.Size = new Size(300, 20);
            this.textPasswort.TabIndex = 0;
            this.textPasswort.UseSystemPasswordChar = true;
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(159, 75);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            //
            // buttonAbbrechen
            //
            this.buttonAbbrechen.DialogResult = DialogResult.Cancel;
            this.buttonAbbrechen.Location = new Point(240, 75);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new Size(75, 23);
            this.buttonAbbrechen.TabIndex = 2;
            this.buttonAbbrechen.Text = "Abbrechen";
            //
            // PasswordAbfrage
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new Size(330, 110);
            this.Controls.Add(this.labelPasswort);
            this.Controls.Add(this.textPasswort);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAbbrechen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordAbfrage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Passwort";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
