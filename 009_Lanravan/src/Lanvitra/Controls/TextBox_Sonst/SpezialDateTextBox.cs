/*
 * A text box that edits a date held as a "dd.MM.yyyy" string. KeyDown decides whether a keystroke
 * is allowed, and KeyPress then suppresses and beeps for the rest. On Enter the value is shown
 * without dots and fully selected. On Leave the typed text is completed with the current month and
 * year where parts are missing, stored in Value, and checked with ParseExact. Each Value
 * assignment rewrites Text through FormatString, and m_bShowFormated decides whether the dots are
 * shown.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using Lanravan.UI.Controls;


namespace Lanvitra.Controls.TextBox_Sonst
{
    /// <summary>
    /// Summary for SpezialDateTextBox
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class SpezialDateTextBox : EnterToTabTextBox
	{
        #region ------- Properties --------------------------------------------
		/// <summary>
		/// Set/get the property Value.
		/// </summary>
        [Browsable(true), Category("Appearance"), Description("The date value to display")]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Visible)]
        #pragma warning disable CS0114 // 'SpezialDateTextBox.Value' hides inherited member 'TextBox.Value'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.
        public string Value
        #pragma warning restore CS0114 // 'SpezialDateTextBox.Value' hides inherited member 'TextBox.Value'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.
        {
			// Setting Value rewrites Text at once in the mode m_bShowFormated currently selects,
			// so a value set before the first Leave shows without dots.
			set
			{				
				m_dateValue = value;
				FormatString();
			}
			get
			{
				return m_dateValue;
			}
		}
        #endregion

        #region ------- Locals ------------------------------------------------
		/// <summary>
		/// Holds either null or a date string that FormatString can cut into 2+2+4 digits after
		/// removing dots.
		/// </summary>
		protected string	m_dateValue;
        /// <summary>
        /// False while the box has focus (plain digits), true after Leave (dotted form).
        /// </summary>
        protected bool      m_bShowFormated;
		/// <summary>
		/// Written by OnKeyDown and read by OnKeyPress for the same keystroke, so the two handlers
		/// must run in that order.
		/// </summary>
		protected bool		m_bKeyAllowed;
		private IContainer	components;
        #endregion
		
        #region ------- (De-)Constructors -------------------------------------
        #region SpezialDateTextBox()
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SpezialDateTextBox()
		{
			InitializeComponent();
			KeyDown		+= new KeyEventHandler(OnKeyDown);
			KeyPress	+= new KeyPressEventHandler(OnKeyPress);
			Leave		+= new EventHandler(OnLeave);
			Enter		+= new EventHandler(OnEnter);
		}
        #endregion

        #region Dispose(bool disposing)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			KeyDown		-= new KeyEventHandler(OnKeyDown);
			KeyPress	-= new KeyPressEventHandler(OnKeyPress);
			Leave		-= new EventHandler(OnLeave);
            Enter		-= new EventHandler(OnEnter);
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        #endregion
		
        #region -------  Methods ----------------------------------------------
        #region OnKeyDown(object sender, KeyEventArgs e)
		/// <summary>
		/// Only digits, Back, Delete, Left, Right and Return are allowed, plus the Ctrl chords V,
		/// C, X and A. The second test rejects any other Shift, Ctrl or Alt combination, so
		/// Shift+D5 is refused even though D5 alone passes.
		/// </summary>
		protected virtual void OnKeyDown(object sender, KeyEventArgs e)
		{
			m_bKeyAllowed	= false;

			Keys	key	= e.KeyCode;
			if ((key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.NumPad0 && key <= Keys.NumPad9) || (key == Keys.Back) || (key == Keys.Delete)
				|| (key == Keys.Left) || (key == Keys.Right) || (e.Control && key == Keys.V) || (e.Control && key == Keys.C) || (e.Control && key == Keys.X)
				|| (e.Control && key == Keys.A) || (key == Keys.Return))
				m_bKeyAllowed = true;

			if ((e.Shift || e.Control || e.Alt) && !(e.Control && key == Keys.V) && !(e.Control && key == Keys.C) && !(e.Control && key == Keys.X)
				&& !(e.Control && key == Keys.A))
				m_bKeyAllowed = false;
		}
        #endregion

        #region OnKeyPress(object sender, KeyPressEventArgs e)
		protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// '.', ':' and '?' do not pass the KeyDown test, so they are let through here; setting
			// the flag also suppresses the beep below.
			if ((e.KeyChar == '.' || e.KeyChar == ':' || e.KeyChar == '?') && !m_bKeyAllowed)
			{
				m_bKeyAllowed = true;
				e.Handled = false;
			}
			else
				e.Handled = !m_bKeyAllowed;

			// Beeps once for every character that is rejected.
			if (!m_bKeyAllowed)
				Console.Beep();
		}
        #endregion

        #region OnEnter(object sender, EventArgs e)
        protected virtual void OnEnter(object sender, EventArgs e)
		{
            // Switching off the dots before reformatting turns "05.03.2024" into "05032024" for
            // editing, and SelectAll lets new typing replace it.
            m_bShowFormated = false;
			FormatString();
			this.SelectAll();
        }
        #endregion

        #region OnLeave(object sender, EventArgs e)
        protected virtual void OnLeave(object sender, EventArgs e)
		{
            m_bShowFormated = true;			
			// Empty input clears the date without showing an error.
			if (Text == "")
			{
				Value = null;
				FormatString();
				return;
			}
			try
			{
				// In the dotted form each part is padded: "5.3" becomes "05.03." plus the current
				// year. A missing month or year takes the current one, and a day or month longer
				// than two digits fails.
				if (Text.Contains("."))
				{
					String	strDay, strMonth, strYear;
					String[]	strSplit	= Text.Split('.');
					strDay = strSplit[0].PadLeft(2, '0');
					if (strDay.Length > 2)
						throw new FormatException();
					if (strSplit.Length > 1 && strSplit[1].Length > 0)
					{
						strMonth = (strSplit[1]).PadLeft(2, '0');
						if (strMonth.Length > 2)
							throw new FormatException();
					}
					else
						strMonth = DateTime.Now.ToString("MM");
					if (strSplit.Length > 2 && strSplit[2].Length > 0)
					{
						// A year of one to three digits is padded to three and prefixed with "2":
						// "5.3.24" gives "024" and then "2024". Five or more digits fail.
						strYear = strSplit[2].PadLeft(3, '0');
						if (strYear.Length == 3)
							strYear = "2" + strYear;	// 2xx ==> 2xxx
						if (strYear.Length > 4)
							throw new FormatException();
					}
					else
						strYear = DateTime.Now.ToString("yyyy");
					Value = strDay + "." + strMonth + "." + strYear;
				}
				else
				{
					// Without dots the length decides which parts are present. One or two digits
					// give the day only, three or four give day and month, and five to seven give
					// a shortened year completed by inserting "200", "20" or "2". For example,
					// "050324" becomes "05032024". Anything longer is cut to eight characters.
					switch (Text.Length)
					{
						case 0:
							throw new FormatException();
						case 1:
							Text = "0" + Text + DateTime.Now.ToString("MMyyyy");
							break;
						case 2:
							Text = Text + DateTime.Now.ToString("MMyyyy");
							break;
						case 3:
							Text = "0" + Text + DateTime.Now.ToString("yyyy");
							break;
						case 4:
							Text = Text + DateTime.Now.ToString("yyyy");
							break;
						case 5:
							Text = Text.Insert(Text.Length - 1, "200");
							break;
						case 6:
							Text = Text.Insert(Text.Length - 2, "20");
							break;
						case 7:
							Text = Text.Insert(Text.Length - 3, "2");
							break;
						default:
							Text = Text.Substring(0, 8);
							break;
					}
					// By now Text holds eight characters, so the fixed 2/2/4 slices cannot run
					// past its end.
					Value = Text.Substring(0, 2) + "." + Text.Substring(2, 2) + "." + Text.Substring(4, 4);
				}
				// The parsed result is discarded; the call only makes impossible dates such as
				// "31.02.2024" raise FormatException.
				DateTime.ParseExact(Value, "dd.MM.yyyy", CultureInfo.InvariantCulture);
			}

			catch (FormatException)
			{
				// An invalid entry clears the value, shows the error message and puts focus back
				// in the box.
				Value = null;
				MessageBox.Show("Der eingegebene Wert konnte nicht in ein Datum umgewandelt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Focus();
			}

            // m_bShowFormated is true here, so the stored value is shown with dots.
            FormatString();
		}
        #endregion

        #region FormatString()
        protected virtual void FormatString()
		{
			Text = FormatString(Value);	
		}
        #endregion

        #region FormatString(string dt)
        /// <summary>
        /// Null or blank gives "". Otherwise the dots are removed and the string must hold at least
        /// eight characters, or Substring throws; "05032024" becomes "05.03.2024" in formatted
        /// mode.
        /// </summary>
        protected virtual string FormatString(string dt)
		{
			if (string.IsNullOrWhiteSpace(dt))
				return "";
			dt = dt.Replace(".", "");
            if (m_bShowFormated)
			    return dt.Substring(0, 2) + "." + dt.Substring(2, 2) + "." + dt.Substring(4, 4);
            else
                return dt.Substring(0, 2) + dt.Substring(2, 2) + dt.Substring(4, 4);
		}

		/// <summary>
		/// Calls Control.OnLeave, which raises the Leave event, so the handler above parses Text
		/// exactly as it would on focus loss.
		/// </summary>
		public void UpdateValue()
		{
            OnLeave(EventArgs.Empty);
			FormatString();
        }
        #endregion

		/// <summary>
		/// Creates the container that Dispose releases.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}
        #endregion
    }
}
