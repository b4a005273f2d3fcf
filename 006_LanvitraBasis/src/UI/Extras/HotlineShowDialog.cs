using System;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Shown by Hilfe → Hotline while the registration waits for its customer number
    /// (CustomerNumberHotline "waiting"): asks the hotline service for the number; once it has
    /// been given it is stored and shown, else the registration data and the waiting state.
    /// </summary>
    public class HotlineShowDialog : Lanravan.Controls.UI.Dialog
    {
        private Label labelStatus;
        private Label labelDaten;
        private Button buttonClose;

        public HotlineShowDialog(HotlineInfo hInfo)
        {
            InitializeComponent();
            Text = "Hotline";

            labelDaten.Text = string.Join(Environment.NewLine, new string[]
            {
                (hInfo.Name1 + " " + hInfo.Name2).Trim(),
                (hInfo.Street + " " + hInfo.StreetNumber).Trim(),
                (hInfo.Postcode + " " + hInfo.City).Trim(),
                hInfo.Phone,
                hInfo.Mail
            });

            int? iKundenNummer = AppContext.Context.HotlineAnmeldung(hInfo, false);
            if (iKundenNummer.HasValue && iKundenNummer.Value > 0)
            {
                hInfo.CustomerNumberHotline = iKundenNummer.Value.ToString();
                AppContext.Context.DBContext.SaveHotlineInfo(hInfo);
                labelStatus.Text = "Ihre Hotline-Kundennummer: " + hInfo.CustomerNumberHotline;
            }
            else
            {
                labelStatus.Text = "Ihre Anmeldung zur Hotline wird bearbeitet.\nDie Kundennummer wird hier angezeigt, sobald sie vergeben ist.";
            }
        }

        private void InitializeComponent()
        {
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelStatus = new Label();
            labelDaten = new Label();
            buttonClose = new Button();
            SuspendLayout();

            labelStatus.Font = new Font(font, FontStyle.Bold);
            labelStatus.Location = new Point(12, 36);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(400, 40);

            labelDaten.Font = font;
            labelDaten.Location = new Point(12, 84);
            labelDaten.Name = "labelDaten";
            labelDaten.Size = new Size(400, 90);

            buttonClose.BackColor = Color.FromArgb(127, 146, 160);
            buttonClose.DialogResult = DialogResult.OK;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatStyle = FlatStyle.Flat;
            buttonClose.Font = font;
            buttonClose.ForeColor = Color.White;
            buttonClose.Location = new Point(312, 182);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(100, 24);
            buttonClose.Text = "&Schließen";
            buttonClose.UseVisualStyleBackColor = false;

            AcceptButton = buttonClose;
            CancelButton = buttonClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 218);
            Controls.Add(labelStatus);
            Controls.Add(labelDaten);
            Controls.Add(buttonClose);
            Name = "HotlineShowDialog";
            ResumeLayout(false);
        }
    }
}
