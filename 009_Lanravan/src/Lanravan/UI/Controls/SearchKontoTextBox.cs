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
	public class SearchKontoTextBox:EnterToTabTextBox
	{
		#region Protected
        protected bool m_bKeyAllowed;
        protected bool m_bSearchMode;
        protected bool m_bAlwaysInSearchMode;
        protected bool m_bShowFormated;
        protected int? m_iValue;
        protected Color m_originalBackColor;
        protected int m_iMaxLength;
        protected string m_strAppendText;
        #endregion

        /// <summary>
        /// A nesting counter. It stops a Leave raised while a SearchEvent handler runs from raising
        /// SearchEvent a second time.
        /// </summary>
        private int raisedSearchEvent;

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
                if (value == null)
                {
                    // Null clears to an empty string, so Text.Trim and Convert elsewhere see "".
                    this.Text = "";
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
                    
                    Value = null;
                    TextAlign = HorizontalAlignment.Left;
                    BackColor = Color.LightYellow;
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
                    
                    if (m_bSearchMode)
                        MaxLength = m_iMaxLength;
                    m_bSearchMode = value;
                    BackColor = m_originalBackColor;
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

        public SearchKontoTextBox()
        {
			Font = new Font("Microsoft Sans Serif", 9.0f,FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_bShowFormated = true;
            KeyDown += new KeyEventHandler(this.OnKeyDown);
			KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			Leave += new EventHandler(this.OnLeave);
            Enter += new EventHandler(OnEnter);
            m_iMaxLength = 32767;
            m_bAlwaysInSearchMode = false;
            // Background Color Searchbox
            BackColor = Color.FromArgb(239, 243, 231);
		}

		~SearchKontoTextBox()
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
       
            if (key == Keys.F2)
            {
                // The trimmed text is captured before SearchMode is turned off.
                string txt = Text.Trim();
                SearchMode = false;
                if (SearchEvent != null)
                    SearchEvent(this, new StringEventArg(txt));
                return;
            }
            // Space toggles search mode only when the whole text is selected, including the empty
            // case 0 == 0.
            if (e.KeyCode == Keys.Space && this.SelectionLength == Text.Length)
            {
                SearchMode = !SearchMode;
                m_bKeyAllowed = false;
                return;
            }
            
            // In search mode every key is allowed. Escape clears the value and leaves search mode.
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
            e.Handled = !m_bKeyAllowed;
            if (!m_bKeyAllowed)
                Console.Beep();
        }

        protected virtual void OnLeave(Object sender, System.EventArgs e)
        {
            m_bShowFormated = true;
            // A SearchEvent is raised only at nesting depth 0. The counter is decremented after
            // SearchMode is reset.
            if (m_bSearchMode && raisedSearchEvent == 0)
            {
                string txt = Text.Trim();
                raisedSearchEvent++;
                if (SearchEvent != null)
                    SearchEvent(this, new StringEventArg(txt));
                SearchMode = false;
                raisedSearchEvent--;
                return;
            }
            try
            {
                // Non-numeric, empty or out-of-range text gives a null value.
                m_iValue = Convert.ToInt32(Text);
            }
            catch (Exception)
            {
                m_iValue = null;
            }
            FormatString();
		}
        #endregion
        #region Helper methods

        /// <summary>
        /// Example: 1000 with AppendText "Bar" shows "1000: Bar" when not focused, and "1000" while
        /// focused.
        /// </summary>
        protected void FormatString()
        {
            if (m_iValue == null)
            {
                Text = "";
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
	}
}
