/*
 * A fixed window without a control box, titled as a fetch of PayPal transactions, that holds one
 * public progress bar so callers can set its value directly. Dispose also releases the components
 * container when one is set.
 */
namespace Galvira
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormPaypalProgress : Form
    {
        private IContainer components = null;
        public ProgressBar progressBar;

        public FormPaypalProgress()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            base.SuspendLayout();
            this.progressBar.Location = new Point(0x20, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(0xd9, 0x17);
            this.progressBar.TabIndex = 0;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            base.ClientSize = new Size(0x119, 0x30);
            base.ControlBox = false;
            base.Controls.Add(this.progressBar);
            base.Name = "FormPaypalProgress";
            this.Text = "Abruf von Paypal-Umsätzen";
            base.ResumeLayout(false);
        }

    }

}
