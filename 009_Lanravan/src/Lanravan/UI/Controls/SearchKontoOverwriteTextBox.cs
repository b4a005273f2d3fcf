/*
 * Holds a nullable integer account number that is entered either directly or through a search
 * mode. In normal mode only digits and editing keys pass, the text is right-aligned, and on leave
 * the text is parsed. While the box is unfocused, the number is shown followed by `": " +
 * AppendText`. Space on a fully selected or empty box toggles search mode, and
 * `AlwaysInSearchMode` can enter it on focus. In search mode any text can be typed, and F2 or
 * leaving raises `SearchEvent` with it. `WndProc` extends the base's old-value handling. Delete or
 * Backspace on an empty box toggles the inherited delete mark, and after paint and mouse messages
 * the old value is drawn in gray over an empty box, crossed out when marked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.EventArgs;

namespace Lanravan.UI.Controls
{
		/// <summary>
		/// With this Textbox it is possible to specifie a account number.
		/// The specifie account number will be displayed with name (for example 1000 - Bar).
		/// If the Searchmode is entered call the SearchEvent.
		/// </summary>
		[ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
		public class SearchKontoOverwriteTextBox : OverwriteTextBox
	{
        /// <summary>
        /// Windows message numbers that, together with paint and left-button-down, trigger
        /// redrawing the gray old value in `WndProc`.
        /// </summary>
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_CAPTURECHANGED = 0x0215;
        private const int OCM_COMMAND = 0x2111;

        #region Protected

        /// <summary>
        /// Verdict from `OnKeyDown` that `OnKeyPress` uses to keep or drop the typed character.
        /// </summary>
        protected bool m_bKeyAllowed;
        protected bool m_bSearchMode;
        protected bool m_bAlwaysInSearchMode;
        protected bool m_bShowFormated;
        /// <summary>
        /// Null means no account; an unparsable text on leave also ends up here as null.
        /// </summary>
        protected int? m_iValue;
        protected Color m_originalBackColor;
        /// <summary>
        /// Holds the normal-mode `MaxLength` while search mode lifts the limit to 32767.
        /// </summary>
        protected int m_iMaxLength;
        protected string m_strAppendText;
                
        #endregion

        /// <summary>
        /// Delegate for the search event.
        /// </summary>
        public event SearchEventHandler SearchEvent;
        /// <summary>
        /// Delegate for the entering search event. (called when search mode by pressing Space/F2 is entered)
        /// </summary>
        public event EnteringSearchEventHandler EnteringSearchMode;
        /// <summary>
        /// Delegate for the leaving search event. (called when search mode by pressing Space/F2 is left)
        /// </summary>
        public event LeavingSearchEventHandler LeavingSearchMode;
        
        #region Properties

        /// <summary>
        /// Values of account, null if account not filled
        /// </summary>
        public int? Value
        {
            get
            {
                return m_iValue;
            }
            set
            {
                m_iValue = value;
                // Sets `Text` to the bare number, or to null, without `AppendText`; the suffix
                // only appears after `FormatString` runs with formatting on.
                if (value == null)
                {
                    this.Text = null;
                }
                else
                    this.Text = value.ToString();
            }
        }
        
        /// <summary>
        /// Set backcolor
        /// </summary>
        public new Color BackColor 
        {
            set
            {
                base.BackColor = value;
                // Light yellow is the search-mode color, so it is never remembered. Leaving search
                // mode restores the last other color set here.
                if (value != Color.LightYellow)
                    m_originalBackColor = base.BackColor;
            }
        }

        /// <summary>
        /// Get/Set search mode if true it is entered the search mode otherwise leaved the search mode.
        /// </summary>
        public bool SearchMode
        {
            get
            {
                return m_bSearchMode;
            }

            set
            {
                if (value == true)
                {
                    // if searchmode is not already entered and enter search mode event is set
                    if (m_bSearchMode != value && EnteringSearchMode != null)
                        EnteringSearchMode(this, System.EventArgs.Empty);
                    
                    // Entering search mode always clears the account number and the text.
                    Value = null;
                    TextAlign = HorizontalAlignment.Left;
                    BackColor = Color.LightYellow;
                    // Saves the limit only on the first entry, so a repeated `true` does not
                    // overwrite it with 32767.
                    if (!m_bSearchMode)
                        m_iMaxLength = this.MaxLength;
                    MaxLength = 32767;
                    m_bSearchMode = value;
                }
                else
                {
                    // if searchmode is not already on and leaved search mode event is set
                    if (m_bSearchMode != value && LeavingSearchMode != null)
                        LeavingSearchMode(this, System.EventArgs.Empty);
                    
                    // Restores the limit only when search mode was actually on.
                    if (m_bSearchMode)
                        MaxLength = m_iMaxLength;
                    m_bSearchMode = value;
                    BackColor = m_originalBackColor;
                    // Normal mode is always right-aligned; the alignment from before search mode
                    // is not restored.
                    TextAlign = HorizontalAlignment.Right;
                }
            }
        }

        /// <summary>
        /// Always entering search mode when going to the tab (if value is 0 to show the search list)
        /// </summary>
        public bool AlwaysInSearchMode
        {
            get
            {
                return m_bAlwaysInSearchMode;
            }
            set
            {
                m_bAlwaysInSearchMode = value;
            }
        }

        /// <summary>
        /// Text which should be shown with value (behind the value)
        /// </summary>
        public string AppendText
        {
            get
            {
                return m_strAppendText;
            }
            set
            {
                m_strAppendText = value;
                FormatString();
            }
        }

        #endregion
        
        #region Construction and Destructor

        public SearchKontoOverwriteTextBox()
        {
            m_bShowFormated = true;
            KeyDown += new KeyEventHandler(this.OnKeyDown);
			KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			Leave += new EventHandler(this.OnLeave);
            Enter += new EventHandler(OnEnter);
            // The initial saved limit is used only if `MaxLength` is restored before search mode
            // was ever entered, which the guard in `SearchMode` prevents.
            m_iMaxLength = 32767;
            m_bAlwaysInSearchMode = false;
        }
        
        ~SearchKontoOverwriteTextBox()
        {
            KeyDown -= new KeyEventHandler(this.OnKeyDown);
			KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
			Leave -= new EventHandler(this.OnLeave);
            Enter -= new EventHandler(this.OnEnter);
            GC.Collect();
        }
        
        #endregion

        #region Eventhandler

        protected virtual void OnEnter(object sender, System.EventArgs e)
        {
            // While focused, the bare number is shown so it can be edited without the appended
            // text.
            m_bShowFormated = false;
            FormatString();
            // z.b. nach Kredite wird Search Mode aktiviert sobald man ins Feld kommt
            if (m_bAlwaysInSearchMode && m_iValue == null)
                SearchMode = true;
        }

        protected virtual void OnKeyDown(Object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            
            m_bKeyAllowed = false;
       
            // F2 works in both modes. It captures the trimmed text, leaves search mode (which
            // keeps the text), then passes the text to `SearchEvent`.
            if (key == Keys.F2)
            {
                string txt = Text == null ? "" : Text.Trim();
                SearchMode = false;
                if (SearchEvent != null)
                    SearchEvent(this, new StringEventArg(txt));
                return;
            }
            if (e.KeyCode == Keys.Space)
            {
                // Space toggles search mode only on an empty box with no selection or when the
                // whole text is selected. The key stays rejected, so no space is typed.
                if ((Text == null && this.SelectionLength == 0) || (Text != null && this.SelectionLength == Text.Length))
                {
                    SearchMode = !SearchMode;
                    m_bKeyAllowed = false;
                    return;
                }
            }
            
            // In search mode every key is allowed except Escape, which clears the value and
            // returns to normal mode.
            if (m_bSearchMode)
            {
                if (key == Keys.Escape)
                {
                    Value = null;
                    SearchMode = false;
                    return;
                }
                m_bKeyAllowed = true;
                return;
            }
            // Allow digits, navigation keys and clipboard shortcuts
            if ((key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.NumPad0 && key <= Keys.NumPad9) || key == Keys.Back || key == Keys.Delete ||
                key == Keys.Left || key == Keys.Right ||
                (e.Control == true && key == Keys.V) ||
                (e.Control == true && key == Keys.C) ||
                (e.Control == true && key == Keys.X) ||
                (e.Control == true && key == Keys.A))
            {
                m_bKeyAllowed = true;
            }
            
            // Any Shift, Ctrl or Alt combination is rejected, except Ctrl+V, C, X and A.
            if ((e.Shift == true || e.Control == true || e.Alt == true))
            {
                if (!(e.Control == true && key == Keys.V) &&
                    !(e.Control == true && key == Keys.C) &&
                    !(e.Control == true && key == Keys.X) &&
                    !(e.Control == true && key == Keys.A))
                {
                    m_bKeyAllowed = false;
                }
            }
        }

        protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // A rejected character is swallowed and signalled with a beep.
            e.Handled = !m_bKeyAllowed;
            if (!m_bKeyAllowed)
                Console.Beep();
        }

        protected virtual void OnLeave(Object sender, System.EventArgs e)
        {
            m_bShowFormated = true;
            // Leaving in search mode hands the trimmed text to `SearchEvent` and skips parsing, so
            // the value is whatever the handler left. Search mode is then turned off.
            if (m_bSearchMode)
            {
                string txt = Text == null ? "" : Text.Trim();
                if (SearchEvent != null)
                    SearchEvent(this, new StringEventArg(txt));
                SearchMode = false;
                return;
            }
            try
            {
                // Examples: "1000" gives 1000. Empty, non-numeric or out-of-range text throws and
                // gives null.
                if (Text == null)
                    m_iValue = null;
                else
                    m_iValue = Convert.ToInt32(Text);
            }
            catch (Exception)
            {
                m_iValue = null;
            }
            // Focus is gone, so this shows the number with its suffix, e.g. 1000 with `AppendText`
            // "Bar" becomes "1000: Bar".
            FormatString();
        }
        #endregion
        #region Helper methods

        protected void FormatString()
        {
            if (m_iValue == null)
            {
                // Empties the box itself: OverwriteTextBox.Text would take "" as "old value
                // deleted" and null as "not deleted", and either would change the mark.
                ((TextBox)this).Text = "";
            }
            else
            {
                if (m_bShowFormated)
                {
                    Text = m_iValue.ToString();
                    if (m_strAppendText != null && m_strAppendText.Length > 0)
                    {
                        Text += ": " + m_strAppendText;
                    }
                }
                else
                {
                    Text = m_iValue.ToString();
                }
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // Handles Delete and Backspace key-downs before the base class sees them.
            if (m.Msg == Win32.WM_KEYDOWN && (m.WParam.ToInt32() == (int)Keys.Delete || m.WParam.ToInt32() == (int)Keys.Back))
            {
                // The mark is toggled only on an empty box or when the mark is already set.
                // Otherwise the key deletes text as usual.
                if (m_bDeleteOldValue || string.IsNullOrEmpty(Text))
                {
                    if (!this.ReadOnly && m_bAllowDelete)
                    {
                        // The first press on an empty box sets the mark and the next clears it.
                        // The message is consumed, so no text is deleted.
                        m_bDeleteOldValue = !m_bDeleteOldValue;
                        Refresh();
                        // Raises `TextChanged` so listeners notice the mark change even though the
                        // text is unchanged.
                        this.OnTextChanged(System.EventArgs.Empty);
                        return;
                    }
                }
                
            }
            base.WndProc(ref m);

            // The base handles these messages first, and the old value is then drawn on top of its
            // output.
            if (m.Msg == Win32.WM_PAINT || m.Msg == OCM_COMMAND || 
                m.Msg == WM_CAPTURECHANGED || m.Msg == Win32.WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK)
            {
                // The gray old value is shown only while the box is empty and not in search mode.
                if (string.IsNullOrEmpty(Text) && !String.IsNullOrEmpty(m_strOldValue) && m_bSearchMode == false)
                {
                    IntPtr hdc = IntPtr.Zero;
                    try
                    {
                        // Uses the window DC, whose origin is the control's outer corner, which is
                        // why the drawing rectangle is inset by 1 pixel.
                        hdc = Win32.GetWindowDC(m.HWnd);
                        if (hdc != IntPtr.Zero)
                        {
                            Graphics g = Graphics.FromHdc(hdc);
                            StringFormat strFormat = new StringFormat();
                            // Follows `TextAlign` so the old value sits where typed text would
                            // appear.
                            if (this.TextAlign == HorizontalAlignment.Center)
                                strFormat.Alignment = StringAlignment.Center;
                            else if (this.TextAlign == HorizontalAlignment.Left)
                                strFormat.Alignment = StringAlignment.Near;
                            else
                                strFormat.Alignment = StringAlignment.Far;
                            strFormat.LineAlignment = StringAlignment.Center;
                            g.DrawString(m_strOldValue, this.Font, new SolidBrush(Color.Gray), new RectangleF(1, 1, Width - 2, Height - 2), strFormat);
                            if (m_bDeleteOldValue && m_bAllowDelete)
                            {
                                // Measures the old value within the box, and the size is then
                                // clamped to the control's dimensions.
                                SizeF textSize = g.MeasureString(m_strOldValue, this.Font, new SizeF(Width - 2, Height - 2), strFormat);
                                textSize.Width = this.Width < textSize.Width ? this.Width : textSize.Width;
                                textSize.Height = this.Height < textSize.Height ? this.Height : textSize.Height;
                                // The cross is skipped when the text is 6 pixels or less in either
                                // dimension.
                                if (textSize.Width > 6 && textSize.Height > 6)
                                {
                                    Pen p = new Pen(this.ForeColor, 2);
                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                    // Berechnung für die Striche
                                    float x = 0f, xx = 0f;
                                    // Centered example: width 100 and text width 40 give a cross
                                    // from x=30 to x=70.
                                    if (this.TextAlign == HorizontalAlignment.Center)
                                    {
                                        x = (this.Width - textSize.Width)/2f;
                                        xx = (x + textSize.Width);
                                    }
                                    else if (this.TextAlign == HorizontalAlignment.Left)
                                    {
                                        // Left-aligned: the cross starts 4 pixels in and ends at x
                                        // equal to the text width.
                                        x = 4;
                                        xx = textSize.Width;
                                    }
                                    else
                                    {
                                        // Right-aligned: the cross ends 4 pixels before the right
                                        // edge.
                                        x = this.Width - 4 - textSize.Width;
                                        xx = (x + textSize.Width);
                                    }
                                    // The two diagonals run from y=6 to 5 pixels above the bottom
                                    // and form an X over the old value.
                                    g.DrawLine(p, x, 6, xx, this.Height - 5);
                                    g.DrawLine(p, xx, 6, x, this.Height - 5);
                                }
                            }
                            g.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The DC is released even when drawing throws; drawing exceptions are
                        // swallowed.
                        if (hdc != IntPtr.Zero)
                        {
                            Win32.ReleaseDC(m.HWnd, hdc);
                        }
                    }
                }
                // The result is set to 1 for every one of these messages, whether or not anything
                // was drawn.
                m.Result = (IntPtr)1;
            }
        }
    }
}
