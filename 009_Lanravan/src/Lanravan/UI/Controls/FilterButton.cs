/*
 * Turns a checkbox into a 21×21 flat filter button that opens a small modal entry form holding a
 * text box and an X button. Every toggle the user makes, on or off, opens the form. Return or
 * Escape in the text box hides the form, stores the text as the filter and raises
 * SearchEventHandler with it, unchecking the button when the text is blank. X hides the form,
 * empties the filter, unchecks the button and raises the event with an empty string. bIgnoreChange
 * is set around each uncheck made from code, so the CheckedChanged handler doesn't reopen the
 * form.
 */
using Lanravan.UI.EventArgs;
using Lanvitra.Controls.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
    [ToolboxBitmap(typeof(Button))]
    public class FilterButton : System.Windows.Forms.CheckBox
    {
        EnterToTabTextBox enterFilterString = new EnterToTabTextBox();
        Form formEnterFilterString = new Form();
        Button btnClear = new System.Windows.Forms.Button();

        /// <summary>
        /// Holds the last accepted filter text, which is copied back into the text box each time
        /// the form opens.
        /// </summary>
        string FilterString;
        bool bIgnoreChange = false;

        public event SearchEventHandler SearchEventHandler;

        public FilterButton()
        {
            InitializeComponent();

            formEnterFilterString.Size = new Size(150, 26);
            formEnterFilterString.MinimumSize = new Size(150, 26);
            formEnterFilterString.MaximumSize = new Size(150, 26);
            formEnterFilterString.ShowIcon = false;
            formEnterFilterString.ShowInTaskbar = false;
            formEnterFilterString.ControlBox = false;
            formEnterFilterString.MinimizeBox = false;
            formEnterFilterString.MaximizeBox = false;
            formEnterFilterString.FormBorderStyle = FormBorderStyle.FixedSingle;
            formEnterFilterString.StartPosition = FormStartPosition.Manual;
            formEnterFilterString.Shown += FormEnterFilterString_Shown;

            enterFilterString.Dock = DockStyle.Fill;
            enterFilterString.Margin = new Padding(0, 0, 0, 0);
            enterFilterString.KeyUp += EnterFilterString_KeyUp; 

            btnClear.BackColor = Color.FromArgb(127, 146, 160);
            btnClear.Size = new Size(23, 26);
            btnClear.Text = "X"; 
            btnClear.TextAlign = ContentAlignment.TopCenter;
            btnClear.Padding = new Padding(0, 0, 0, 0);
            btnClear.Dock = DockStyle.Right;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.TabStop = false;
            btnClear.Click += BtnClear_Click;
            btnClear.Margin = new Padding(0, 0, 0, 0); 
            
            // The text box is added before the button, so the right-docked button is laid out
            // first and the Fill text box takes the remaining width.
            formEnterFilterString.Controls.Add(enterFilterString);
            formEnterFilterString.Controls.Add(btnClear);
        }

        private void FormEnterFilterString_Shown(object sender, System.EventArgs e)
        {
            enterFilterString.Focus();
        }

        private void BtnClear_Click(object sender, System.EventArgs e)
        {
            // Hiding the form ends the modal ShowDialog call made in FilterButton_CheckedChanged.
            formEnterFilterString.Hide(); 
            enterFilterString.Text = string.Empty;

            FilterString = string.Empty;
            bIgnoreChange = true;
            Checked = false;
            bIgnoreChange = false;

            // The event's sender is the X button here and the text box in the key handler, not
            // this FilterButton.
            SearchEventHandler?.Invoke(sender, new StringEventArg(FilterString));
        }

        private void EnterFilterString_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape is handled like Return, so it also keeps the typed text as the filter.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                formEnterFilterString.Hide();
                FilterString = enterFilterString.Text;

                // Kein Text eingegeben => Button auf nicht checked zurück setzen
                if (string.IsNullOrWhiteSpace(FilterString))
                {
                    bIgnoreChange = true;
                    Checked = false;
                    bIgnoreChange = false;
                }                

                SearchEventHandler?.Invoke(sender, new StringEventArg(FilterString));
            }
        }

        private void FilterButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bIgnoreChange)
            {
                enterFilterString.Text = FilterString;
                Point ptLoc = this.PointToScreen(Point.Empty);
                // The form's left edge sits 150 px left of the button, so the 150 px wide form
                // ends at the button's left edge, one pixel below it: a button at (400, 100) with
                // height 21 puts the form at (250, 122).
                formEnterFilterString.Location = new Point(ptLoc.X - 150, ptLoc.Y + this.Height + 1);
                formEnterFilterString.ShowDialog(this);                
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();

                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FilterButton
            // 
            this.Name = "FilterButton";
            this.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.Size = new System.Drawing.Size(21, 21);
            this.MaximumSize = new System.Drawing.Size(21, 21);
            this.BackgroundImage = Resources.FilterIcon;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.CheckedChanged += new System.EventHandler(this.FilterButton_CheckedChanged);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
