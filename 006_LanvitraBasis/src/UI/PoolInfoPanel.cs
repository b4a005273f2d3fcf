/*
 * Shows a small hidden-by-default panel with the month and year being entered. When its timer
 * option is on, it shows the panel for five seconds after each change and then hides it again.
 * SetInfoText writes the text and drives a lazily created timer, and timer_Tick hides the panel. A
 * static flag is shared by every instance: the tick sets it and SetInfoText clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Lanvitra.Basis.UI
{
    public class PoolInfoPanel : Lanravan.UI.Controls.BorderColorPanel
    {
        /// <summary>
        /// Steuert ob einmalig eine Verzögerung beim Anzeigen des Controls ausgeführt wird, bevor ein veränderter Pool angezeigt wird
        /// </summary>
        static bool doneTimer = false;


        public PoolInfoPanel()
        {
            InitializeComponent();
            withTimer = true;
        }

        public PoolInfoPanel(Point location)
        {
            this.Location = location;
            InitializeComponent();
            withTimer = true;
        }

        /// <summary>
        /// Erzeuge das Control, steuere ob ein Timer aktiv ist oder nicht
        /// </summary>
        /// <param name="location">Position des Controls im Fenster</param>
        /// <param name="withTimer">Timer ein oder ausschalten</param>
        public PoolInfoPanel(Point location, bool withTimer)
        {
            this.Location = location;
            InitializeComponent();
            this.withTimer = withTimer;
        }

        /// <summary>
        /// Set by the constructors. When false, SetInfoText only updates the text, and visibility
        /// is left to Vanish and Display.
        /// </summary>
        private bool withTimer;

        #region public methods

        /// <summary>
        /// Setzt den anzuzeigenden Bearbeitungspunkt und zeigt diesen bei entsprechenden Einstellungen für 5 sek.
        /// </summary>
        public void SetInfoText(int iYear, int iMonth)
        {
            // GetMonthName accepts months 1 to 13 and throws for others. For example, (2013, 10)
            // yields "Oktober 2013".
            CultureInfo de = CultureInfo.CreateSpecificCulture("de-DE");
            string sInfoText2 = de.DateTimeFormat.GetMonthName(iMonth).ToString() + " " + iYear.ToString();
            this.infoText2.Text = sInfoText2;

            if (withTimer)
            {
                // Created on first use only, so the Tick handler is attached once per panel.
                if (timer == null)
                {
                    timer = new Timer();
                    timer.Interval = 5000;
                    timer.Tick += new EventHandler(timer_Tick);
                }

                //Timer neustarten
                if (this.Visible)
                {
                    // A call while the five seconds are still running hides the panel and stops
                    // the timer, so the block below shows it again and restarts the full interval.
                    // If doneTimer is already true, a visible panel stays up with no restart.
                    if (!doneTimer)
                    {
                        Vanish();
                        timer.Stop();
                    }
                }

                if (this.Visible == false)
                {
                    Display();
                    doneTimer = false;
                    timer.Start();
                }
            }
        }

        /// <summary>
        /// Holt das Control aus der Sicht
        /// </summary>
        public void Vanish()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Zeigt das Control
        /// </summary>
        public void Display()
        {
            this.Visible = true;
        }
        #endregion public methods

        #region event handlers

        /// <summary>
        /// bestimmt wann das Panel nach SetInfoText wieder invisible wird
        /// </summary>
        /// <param name="sender">System</param>
        /// <param name="e">System</param>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Hides only this panel, but the doneTimer value set next is seen by every
            // PoolInfoPanel.
            this.Visible = false;
            doneTimer = true;
            timer.Stop();
        }

        #endregion

        #region Auto-generated designer code
        System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label infoText;
        private System.Windows.Forms.Label infoText2;
        private System.Windows.Forms.Timer timer;


        /// <summary>
        /// Builds two stacked 148 by 27 labels inside a 158 by 64 panel: a fixed heading at y 5 and
        /// the month text at y 32. The panel starts hidden and cannot take focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoText = new System.Windows.Forms.Label();
            this.infoText2 = new System.Windows.Forms.Label();

            this.infoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.infoText.ForeColor = System.Drawing.Color.White;
            this.infoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.infoText.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.infoText.AutoSize = false;
            this.infoText.Location = new System.Drawing.Point(5, 5);
            this.infoText.Size = new System.Drawing.Size(148, 27);
            this.infoText.Text = "Sie erfassen jetzt:";

            this.infoText2.ForeColor = System.Drawing.Color.Red;
            this.infoText2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.infoText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.infoText2.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            this.infoText2.AutoSize = false;
            this.infoText2.Location = new System.Drawing.Point(5, 32);
            this.infoText2.Size = new System.Drawing.Size(148, 27);
            this.infoText2.Text = "Oktober 2013";
            SetStyle(ControlStyles.Selectable, false);

            this.BackColor = Color.FromArgb(127, 146, 160);
            this.BorderColor = Color.White;
            this.Name = "PoolInfoPanel";
            this.Size = new System.Drawing.Size(158, 64);
            this.Visible = false;
            this.TabIndex = 14;
            this.Controls.Add(this.infoText);
            this.Controls.Add(this.infoText2);
        }
        #endregion



    }
    
}
