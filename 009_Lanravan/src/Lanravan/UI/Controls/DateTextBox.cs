/*
 * Turns a short typed date into a nullable DateTime when focus leaves the box, and shows it in a
 * display format the rest of the time. KeyDown decides whether a key is allowed and stores that
 * decision in a field, which KeyPress then reads to accept or reject the character. Enter switches
 * the text to a compact editable form, and Leave parses the text into Value. Every Value
 * assignment rewrites Text through FormatString, so the mode flag has to be set before Value or
 * FormatString is touched. ReferenceDate, when set, replaces today as the source of a missing
 * month and year and as the base for +n and -n offsets.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Text box for entering a date in a short form that is shown formatted when the control is left.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class DateTextBox : EnterToTabTextBox
	{
		/// <summary>
		/// Backing field of Value; null means no date and is shown as empty text.
		/// </summary>
		protected DateTime? m_dateValue;
		/// <summary>
		/// While null, parsing falls back to the current date for missing parts and offsets.
		/// </summary>
		protected DateTime? m_ReferenceDate;

		/// <summary>
		/// True while the control is not being edited; FormatString uses it to choose between
		/// m_strFormat and the compact editable form.
		/// </summary>
		protected bool m_bShowFormated;
		/// <summary>
		/// Set by OnKeyDown and read by the OnKeyPress that follows for the same key, because
		/// KeyDown is raised before KeyPress.
		/// </summary>
		protected bool m_bKeyAllowed;

		/// <summary>
		/// Display format used when not editing; the default "d" gives the current culture's short
		/// date pattern.
		/// </summary>
		protected string m_strFormat;

		[Category("Appearance")]
		[Description("The date value to display")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DateTime? Value
		{
			get
			{
				return m_dateValue;
			}
			set
			{
				m_dateValue = value;
				// Keeps Text in step with the new value in whichever mode m_bShowFormated selects.
				FormatString();
			}
		}

		[Description("Date that is used if nothing entered or to that days are added")]
		[Browsable(false)]
		public DateTime? ReferenceDate
		{
			get
			{
				return m_ReferenceDate;
			}
			set
			{
				m_ReferenceDate = value;
			}
		}

		public string Format
		{
			get
			{
				return m_strFormat;
			}
			set
			{
				m_strFormat = value;
			}
		}

		public DateTextBox()
		{
			// set default values
			m_dateValue = null;
			m_bShowFormated = true;
			m_strFormat = "d";

			// set event handlers
			this.KeyDown += new KeyEventHandler(this.OnKeyDown);
			this.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			// Leave and Enter are raised through the OnLeave and OnEnter overrides of
			// EnterToTabTextBox, which drop them while its TextAlign setter runs.
			this.Leave += new EventHandler(this.OnLeave);
			this.Enter += new EventHandler(this.OnEnter);
		}

		~DateTextBox()
		{
			// remove event handlers
			this.KeyDown -= new KeyEventHandler(this.OnKeyDown);
			this.KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
			this.Leave -= new EventHandler(this.OnLeave);
			this.Enter -= new EventHandler(this.OnEnter);

			GC.Collect();
		}

		#region protected methods

		protected virtual void OnKeyDown(object sender, KeyEventArgs e)
		{
			// check key pressed
			m_bKeyAllowed = false;
			// Allowed here are digits from either row, Backspace, Delete, Left, Right and Ctrl
			// with V, C, X or A; OnKeyPress may still let some other characters through.
			Keys key = e.KeyCode;

			if (((key >= Keys.D0) && (key <= Keys.D9)) ||
				((key >= Keys.NumPad0) && (key <= Keys.NumPad9)) ||
				(key == Keys.Back) ||
				(key == Keys.Delete) ||
				(key == Keys.Left) ||
				(key == Keys.Right) ||
				((e.Control) && (key == Keys.V)) ||
				((e.Control) && (key == Keys.C)) ||
				((e.Control) && (key == Keys.X)) ||
				((e.Control) && (key == Keys.A)))
			{
				// ok
				m_bKeyAllowed = true;
			}

			// Shift, Alt or Ctrl combinations are rejected again unless they are Ctrl+V/C/X/A, so
			// Shift+5 is blocked even though 5 passed the first test.
			if ((e.Shift) || (e.Control) || (e.Alt))
			{
				if (((!e.Control) || (key != Keys.V)) &&
					((!e.Control) || (key != Keys.C)) &&
					((!e.Control) || (key != Keys.X)) &&
    				((!e.Control) || (key != Keys.A)))
					m_bKeyAllowed = false;
			}
		}

		protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// '.' and ':' are accepted only while the text does not start with a sign. '+' and '-'
			// are accepted only on empty or fully selected text, so a sign can only be the first
			// character, as in "+3". Any other character follows the KeyDown decision.
			if (((e.KeyChar == '.') &&
				(!this.Text.StartsWith("+")) &&
				(!this.Text.StartsWith("-"))) ||
				((e.KeyChar == ':') &&
				(!this.Text.StartsWith("+")) &&
				(!this.Text.StartsWith("-"))) ||
				((e.KeyChar == '+') &&
				((this.Text.Length == 0) || (SelectionLength == this.Text.Length))) ||
				((e.KeyChar == '-') &&
				((this.Text.Length == 0) || (SelectionLength == this.Text.Length))))
			{
				m_bKeyAllowed = true;
				e.Handled = false;
			}
			else
				e.Handled = !m_bKeyAllowed;

			if (!m_bKeyAllowed)
			{
				Console.Beep();
			}
		}

		/// <summary>
		/// While focused the date is shown as ddMMyy (ddMMyyyy for years outside 2000 to 2099) so it can be edited in the short form, for
		/// example 050324.
		/// </summary>
		protected virtual void OnEnter(object sender, System.EventArgs e)
		{
			// Must come before FormatString so the text switches to the compact form before
			// SelectAll selects it for overwriting.
			m_bShowFormated = false;
			FormatString();
			SelectAll();
		}

		protected virtual void OnLeave(object sender, System.EventArgs e)
		{
			m_bShowFormated = true;

			// Empty input clears the date instead of being parsed.
			if (this.Text == "")
			{
				Value = null;
				FormatString();
				return;
			}

			try
			{
				// Dotted input is day.month.year with optional trailing parts; "5.3" gives day
				// "05", month "03" and the reference year or the current year.
				if (this.Text.Contains("."))
				{
					string strDay;
					string strMonth;
					string strYear;

					string[] splitted = this.Text.Split(new char[] { '.' });

					strDay = splitted[0].PadLeft(2, '0');

					if (strDay.Length > 2)
						throw new FormatException();

					if ((splitted.Length > 1) && (splitted[1].Length > 0))
					{
						strMonth = splitted[1].PadLeft(2, '0');

						if (strMonth.Length > 2)
							throw new FormatException();
					}
					else
						if (m_ReferenceDate != null)
							strMonth = ((DateTime)m_ReferenceDate).ToString("MM");
						else
							strMonth = DateTime.Now.ToString("MM");

					if ((splitted.Length > 2) && (splitted[2].Length > 0))
					{
						// A year of one to three digits is padded to three and given a leading 2,
						// so "24" becomes "2024" and "7" becomes "2007"; four digits are kept, and
						// five or more throw.
						strYear = splitted[2].PadLeft(3, '0');

						if (strYear.Length == 3)
							strYear = "2" + strYear;

						if (strYear.Length > 4)
							throw new FormatException();
					}
					else
						if (m_ReferenceDate != null)
							strYear = ((DateTime)m_ReferenceDate).ToString("yyyy");
						else
							strYear = DateTime.Now.ToString("yyyy");

					Value = DateTime.ParseExact(strDay + strMonth + strYear, "ddMMyyyy", Application.CurrentCulture);
				}
				else if (this.Text.StartsWith("+"))
				{
					int iDaysToAdd;
					try
					{
						// A bare "+" leaves an empty substring, which Convert.ToInt32 rejects with
						// FormatException, so it counts as 0 days. A number too large throws
						// OverflowException, which the outer catch handles.
						iDaysToAdd = Convert.ToInt32(this.Text.Substring(1));
					}
					catch (FormatException)
					{
						iDaysToAdd = 0;
					}

					if (m_ReferenceDate != null)
						Value = ((DateTime)m_ReferenceDate).AddDays(iDaysToAdd);
					else
						Value = DateTime.Now.AddDays(iDaysToAdd);
				}
				else if (this.Text.StartsWith("-"))
				{
					int iDaysToAdd;
					try
					{
						iDaysToAdd = Convert.ToInt32(this.Text.Substring(1));
					}
					catch (FormatException)
					{
						iDaysToAdd = 0;
					}

					if (m_ReferenceDate != null)
						Value = ((DateTime)m_ReferenceDate).AddDays(iDaysToAdd * -1);
					else
						Value = DateTime.Now.AddDays(iDaysToAdd * -1);
				}
				else
				{
					// Digit-only input is completed to ddMMyyyy by its length. "5" and "05" take
					// month and year from the base date, and "503" and "0503" take only the year.
					// Five to seven digits get the century inserted before the last year digits,
					// so "050324" becomes "05032024" and "05034" becomes "05032004". Longer input
					// is cut to eight characters.
					switch (this.Text.Length)
					{
						case 0:
							throw new FormatException();
						case 1:
							if (m_ReferenceDate != null)
								this.Text = "0" + this.Text + ((DateTime)m_ReferenceDate).ToString("MMyyyy");
							else
								this.Text = "0" + this.Text + DateTime.Now.ToString("MMyyyy");
							break;
						case 2:
							if (m_ReferenceDate != null)
								this.Text = this.Text + ((DateTime)m_ReferenceDate).ToString("MMyyyy");
							else
								this.Text = this.Text + DateTime.Now.ToString("MMyyyy");
							break;
						case 3:
							if (m_ReferenceDate != null)
								this.Text = "0" + this.Text + ((DateTime)m_ReferenceDate).ToString("yyyy");
							else
								this.Text = "0" + this.Text + DateTime.Now.ToString("yyyy");
							break;
						case 4:
							if (m_ReferenceDate != null)
								this.Text = this.Text + ((DateTime)m_ReferenceDate).ToString("yyyy");
							else
								this.Text = this.Text + DateTime.Now.ToString("yyyy");
							break;
						case 5:
							this.Text = this.Text.Insert(this.Text.Length - 1, "200");
							break;
						case 6:
							this.Text = this.Text.Insert(this.Text.Length - 2, "20");
							break;
						case 7:
							this.Text = this.Text.Insert(this.Text.Length - 3, "2");
							break;
						default:
							this.Text = this.Text.Substring(0, 8);
							break;
					}
					Value = DateTime.ParseExact(this.Text, "ddMMyyyy", Application.CurrentCulture);
				}
			}
			catch (Exception ex)
			{
				// Only parse and range errors count as bad input; any other exception is passed on
				// to the caller.
				if (!(ex is FormatException) && !(ex is OverflowException) && !(ex is ArgumentOutOfRangeException))
					throw;
				// Clearing Value blanks the text through FormatString, the message box reports the
				// failure, and Focus returns the user to the control.
				Value = null;
				MessageBox.Show("Der eingegebene Wert konnte nicht in ein Datum umgewandelt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Focus();
			}

			// Shows the parsed value in the display format, since m_bShowFormated was set at the
			// start.
			FormatString();
		}

		protected virtual void FormatString()
		{
			this.Text = FormatString(Value);
		}

		protected virtual string FormatString(DateTime? dt)
		{
			if (dt == null)
    			return "";

			// The two-digit-year form is used only for 2000 to 2099, because OnLeave reads a
			// six-digit entry as a year in 20xx; other years keep four digits so that leaving the
			// text unchanged gives back the same date.
			if (m_bShowFormated)
            	return ((DateTime)dt).ToString(m_strFormat, Application.CurrentCulture);
            else if ((((DateTime)dt).Year >= 2000) && (((DateTime)dt).Year <= 2099))
            	return ((DateTime)dt).ToString("ddMMyy", Application.CurrentCulture);
            else
            	return ((DateTime)dt).ToString("ddMMyyyy", Application.CurrentCulture);
		}

		#endregion
	}
}
