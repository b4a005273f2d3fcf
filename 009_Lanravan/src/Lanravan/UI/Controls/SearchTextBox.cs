using System;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.EventArgs;

namespace Lanravan.UI.Controls
{
	/// <summary>
    /// With this Textbox it is possible to make a search. Look like a normal text box but is not editable.
	/// If the Searchmode is entered call the SearchEvent.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
	public class SearchTextBox:EnterToTabTextBox
	{
		#region Protected

        protected bool m_bSearchMode;
        protected bool m_bSearchModeAllowed;
        protected bool m_bKeyHandeled;
        protected Color m_originalBackColor;
        /// <summary>
        /// The alignment in use before search mode. Leaving search mode restores it.
        /// </summary>
        protected HorizontalAlignment m_MyNormalAlignment;
        #endregion

        /// <summary>
        /// A nesting counter so that a Leave raised while a SearchEvent handler runs does not raise
        /// SearchEvent again.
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
        /// Turn search mode on(true)/off(false)
        /// </summary>
        public bool SearchModeAllowed
        {
            get
            {
                return m_bSearchModeAllowed;
            }
            set
            {
                m_bSearchModeAllowed = value;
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

                    this.BackColor = Color.LightYellow;
                    m_MyNormalAlignment = TextAlign;
                    this.TextAlign = HorizontalAlignment.Left;
                    m_bSearchMode = value;
                }
                else
                {
                    // if searchmode is not already on and leaved search mode event is set
                    if (m_bSearchMode != value && LeavingSearchMode != null)
                        LeavingSearchMode(this, System.EventArgs.Empty);

                    this.TextAlign = m_MyNormalAlignment;
                    m_bSearchMode = value;
                    this.BackColor = m_originalBackColor;
                }
            }
        }
        #endregion
        
        #region Construction and Destructor

        public SearchTextBox()
        {
			Font = new Font("Microsoft Sans Serif", 9.0f,FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            KeyDown += new KeyEventHandler(this.OnKeyDown);
			KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			Leave += new EventHandler(this.OnLeave);
            m_bSearchModeAllowed = true;
            m_bSearchMode = false;
            // Background Color Searchbox
            BackColor = Color.FromArgb(239, 243, 231);
		}

		~SearchTextBox()
		{
			KeyDown -= new KeyEventHandler(this.OnKeyDown);
			KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
			Leave -= new EventHandler(this.OnLeave);
            GC.Collect();
        }
        
        #endregion

        #region Eventhandler

        protected virtual void OnKeyDown(Object sender, KeyEventArgs e)
        {
            // Only keys this control acts on are marked. All other input passes through to the
            // TextBox.
            m_bKeyHandeled = false;
            // F2 leaves search mode before raising SearchEvent with the trimmed text.
            if (e.KeyCode == Keys.F2)
            {
                string txt = Text.Trim();
                SearchMode = false;
                if (SearchEvent != null)
                    SearchEvent(this, new StringEventArg(txt));
                return;
            }
            if (e.KeyCode == Keys.Escape && m_bSearchMode)
            {
                SearchMode = false;
                m_bKeyHandeled = true;
                return;
            }
            // SearchModeAllowed gates only the Space toggle. F2 and Escape work regardless of it.
            if (m_bSearchModeAllowed && e.KeyCode == Keys.Space && this.SelectionLength == Text.Length)
            {
                SearchMode = !SearchMode;
                m_bKeyHandeled = true;
            }
        }

        protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // This suppresses the character of a handled key, so toggling with Space does not
            // insert a space.
            e.Handled = m_bKeyHandeled;
        }

        protected virtual void OnLeave(Object sender, System.EventArgs e)
        {
            // SearchEvent is raised only at nesting depth 0. Outside search mode, leaving does
            // nothing.
            if (m_bSearchMode && raisedSearchEvent == 0)
            {
                string txt = Text.Trim();
                raisedSearchEvent++;
                if (SearchEvent != null)
                    SearchEvent(this, new StringEventArg(txt));
                SearchMode = false;
                raisedSearchEvent--;
            }
		}
        #endregion
	}
}
