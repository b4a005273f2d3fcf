namespace Lanvitra.Basis.UI.Buchungen
{
    partial class EditKasseBuchungForm
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label labelBeleg;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelBeleg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // blockHeader1
            // 
            this.blockHeader1.Size = new System.Drawing.Size(539, 21);
            // 
            // buttonImport
            // 
            this.buttonImport.FlatAppearance.BorderSize = 0;
            // 
            // buttonScan
            // 
            this.buttonScan.FlatAppearance.BorderSize = 0;
            // 
            // buttonTemplates
            // 
            this.buttonTemplates.FlatAppearance.BorderSize = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.FlatAppearance.BorderSize = 0;
            // 
            // buttonDelete
            // 
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            // 
            // labelBeleg
            // 
            this.labelBeleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBeleg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.labelBeleg.Location = new System.Drawing.Point(235, 121);
            this.labelBeleg.Margin = new System.Windows.Forms.Padding(4, 0, 2, 0);
            this.labelBeleg.Name = "labelBeleg";
            this.labelBeleg.Size = new System.Drawing.Size(293, 19);
            this.labelBeleg.TabIndex = 101;
            this.labelBeleg.Text = "Aktuelle fortlaufende Belegnummer: 1000";
            this.labelBeleg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EditKasseBuchungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 275);
            this.Controls.Add(this.labelBeleg);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "EditKasseBuchungForm";
            this.Text = "EditKasseBuchungForm";
            this.Controls.SetChildIndex(this.blockHeader1, 0);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonTemplates, 0);
            this.Controls.SetChildIndex(this.buttonScan, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.labelEditor, 0);
            this.Controls.SetChildIndex(this.labelBeleg, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
