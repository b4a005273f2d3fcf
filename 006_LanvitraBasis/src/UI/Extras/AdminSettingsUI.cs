/*
 * A modal input dialog: the three-argument constructor fills the title, the info label and the
 * text box. On closing, the trimmed text box content is copied into EingabeText, where the caller
 * reads it after ShowDialog returns.
 */
namespace Lanvitra.Basis.UI.Extras
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using global::Lanravan.Controls.UI;

    /// <summary>
    /// Zeigt einen Dialog mit Infotext und Eingabefeld an
    /// </summary>
    public class AdminSettingsUI : Dialog
    {
        /// <summary>
        /// Stays null until the form closes, and is then filled on every close, whether through the
        /// save button or not. DialogResult is what tells OK from cancel.
        /// </summary>
        public string EingabeText;

        private System.ComponentModel.IContainer components = null;
        private Label labelInfoText;
        private global::Lanravan.UI.Controls.EnterToTabTextBox tbEingabe;
        private Button buttonSave;

        public AdminSettingsUI()
        {
            this.InitializeComponent();
        }

        public AdminSettingsUI(string title, string labelText, string eingabeVorbelegung)
        {
            this.InitializeComponent();
            this.Text = title;
            this.labelInfoText.Text = labelText;
            this.tbEingabe.Text = eingabeVorbelegung;
        }

        private void AdminSettingsUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Trim removes surrounding blanks, so an input of "  abc " is stored as "abc".
            this.EingabeText = tbEingabe.Text.Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelInfoText = new Label();
            this.tbEingabe = new global::Lanravan.UI.Controls.EnterToTabTextBox();
            this.buttonSave = new Button();
            this.SuspendLayout();
            // 
            // labelInfoText
            // 
            this.labelInfoText.AutoSize = true;
            this.labelInfoText.Font = new Font("Microsoft Sans Serif", 9F);
            this.labelInfoText.Location = new Point(12, 37);
            this.labelInfoText.Name = "labelInfoText";
            this.labelInfoText.Size = new Size(105, 15);
            this.labelInfoText.TabIndex = 13;
            this.labelInfoText.Text = "Infotext what to do";
            // 
            // tbEingabe
            // 
            this.tbEingabe.BackColor = Color.FromArgb(239, 243, 231);
            this.tbEingabe.EnterIsTab = false;
            this.tbEingabe.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbEingabe.Location = new Point(12, 190);
            this.tbEingabe.Margin = new Padding(3, 4, 3, 4);
            this.tbEingabe.Name = "tbEingabe";
            this.tbEingabe.Size = new Size(234, 21);
            this.tbEingabe.TabIndex = 15;
            this.tbEingabe.WantsDefault = false;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = Color.FromArgb(127, 146, 160);
            this.buttonSave.DialogResult = DialogResult.OK;
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatStyle = FlatStyle.Flat;
            this.buttonSave.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.Location = new Point(330, 188);
            this.buttonSave.Margin = new Padding(3, 4, 3, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(100, 24);
            this.buttonSave.TabIndex = 29;
            this.buttonSave.Text = "&Übernehmen";
            this.buttonSave.UseVisualStyleBackColor = false;
            // 
            // AdminSettingsUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 221);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tbEingabe);
            this.Controls.Add(this.labelInfoText);
            this.Name = "AdminSettingsUI";
            this.Padding = new Padding(0);
            this.Text = "Information";
            this.FormClosing += new FormClosingEventHandler(this.AdminSettingsUI_FormClosing);
            this.Controls.SetChildIndex(this.labelInfoText, 0);
            this.Controls.SetChildIndex(this.tbEingabe, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
