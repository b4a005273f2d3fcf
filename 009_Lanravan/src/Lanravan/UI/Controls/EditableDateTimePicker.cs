/*
 * A date picker whose own display is covered by a child TextBox, so a date can be typed in short
 * form while the drop-down calendar stays usable. DateTimePicker.Value cannot be null, so
 * m_bIsNull marks the empty state and ControlValue exposes it as a nullable date. Focus that
 * reaches the picker goes on to the text box. Enter shows the compact form, Leave parses the typed
 * text into ControlValue, and each ControlValue assignment rewrites the text through FormatString.
 * A date picked in the calendar raises ValueChanged, which routes it through ControlValue the same
 * way.
 */
using System;
using System.Linq;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Date picker with an editable text field that accepts dates in a short form.
	/// </summary>
	[ToolboxBitmap(typeof(DateTimePicker))]
	public class EditableDateTimePicker : DateTimePicker
	{
		/// <summary>
		/// Overlay child that receives the typing and shows the date.
		/// </summary>
		protected TextBox textBox;
		/// <summary>
		/// True when ControlValue was given null or a date outside MinDate to MaxDate. Value then
		/// keeps its last date, but the text stays empty.
		/// </summary>
		protected bool m_bIsNull;
		/// <summary>
		/// Carries the decision of OnKeyDown to the OnKeyPress that follows for the same key in the
		/// text box.
		/// </summary>
		protected bool m_bKeyAllowed;
		/// <summary>
		/// True while editing; makes FormatString use the compact ddMMyy or ddMMyyyy form.
		/// </summary>
		protected bool m_bShowUnformated;
		/// <summary>
		/// Days added to today when the text is left empty, so 1 gives tomorrow.
		/// </summary>
		protected int m_iDefaultDaysAdded;

		[Category("Appearance")]
		[Description("Background color of text field")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
				// Applied to the overlay too, because the text box covers the picker's own
				// surface.
				textBox.BackColor = value;
			}
		}

		[Category("Appearance")]
		[Description("Value to be shown")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DateTime? ControlValue
		{
			get
			{
				if (m_bIsNull)
					return null;
				else
					return Value;
			}
			set
			{
				// An out-of-range date is stored as empty rather than assigned, since Value throws
				// for dates outside MinDate and MaxDate.
				if ((value == null) ||
					(((DateTime)value).CompareTo(this.MinDate) < 0) ||
					(((DateTime)value).CompareTo(this.MaxDate) > 0))
					m_bIsNull = true;
				else
				{
					m_bIsNull = false;
					// Setting Value can raise ValueChanged, whose handler assigns ControlValue
					// from Value again.
					Value = (DateTime)value;
				}
				FormatString();
			}
		}

		[Category("Appearance")]
		[Description("Days to be added to today if no value entered")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int DefaultDaysAdded
		{
			get
			{
				return m_iDefaultDaysAdded;
			}
			set
			{
				m_iDefaultDaysAdded = value;
			}
		}

		public EditableDateTimePicker()
		{
			// The picker itself is kept out of the tab order; OnGotFocus forwards any focus it
			// gets to the text box.
			TabStop = false;

			// Runs before textBox exists, so FormatString returns early and only m_bIsNull is set.
			ControlValue = null;
			m_bShowUnformated = false;

			// create textbox and add it to collection
			textBox = new TextBox();
			// The -2 offset makes the text box cover the picker's border; OnSizeChanged sets its
			// size.
			textBox.Location = new Point(-2, -2);
			textBox.Name = "textBox";
			this.Controls.Add(textBox);

			// set appearance
			textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);

			// set custom format (ddMMyy)
			this.CustomFormat = "ddMMyy";
			this.Format = DateTimePickerFormat.Custom;

			// handle events
			this.Leave += new EventHandler(OnLeave);
			this.Enter += new EventHandler(OnEnter);
			this.SizeChanged += new EventHandler(OnSizeChanged);
			textBox.KeyDown += new KeyEventHandler(OnKeyDown);
			textBox.KeyPress += new KeyPressEventHandler(OnKeyPress);
			this.ValueChanged += new EventHandler(OnValueChanged);
			this.GotFocus += new EventHandler(OnGotFocus);
		}

		~EditableDateTimePicker()
		{
			// remove event handlers
			this.Leave -= new EventHandler(OnLeave);
			this.Enter -= new EventHandler(OnEnter);
			this.SizeChanged -= new EventHandler(OnSizeChanged);
			textBox.KeyDown -= new KeyEventHandler(OnKeyDown);
			textBox.KeyPress -= new KeyPressEventHandler(OnKeyPress);
			this.ValueChanged -= new EventHandler(OnValueChanged);
			this.GotFocus -= new EventHandler(OnGotFocus);

			GC.Collect();
		}

		#region protected methods

		protected virtual void OnKeyDown(object sender, KeyEventArgs e)
		{
			// check key pressed
			m_bKeyAllowed = false;
			Keys key = e.KeyCode;

			// Digits, Backspace, '.', Delete, Left, Right and Ctrl+V/C/X are allowed. Modifiers
			// are not checked, so Shift with a digit also passes.
			if (((key >= Keys.D0) && (key <= Keys.D9)) ||
				((key >= Keys.NumPad0) && (key <= Keys.NumPad9)) ||
				(key == Keys.Back) ||
				(key == Keys.OemPeriod) ||
				(key == Keys.Delete) ||
				(key == Keys.Left) ||
				(key == Keys.Right) ||
				((e.Control) && (key == Keys.V)) ||
				((e.Control) && (key == Keys.C)) ||
				((e.Control) && (key == Keys.X)))
			{
				// ok
				m_bKeyAllowed = true;
			}
		}

		protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !m_bKeyAllowed;

			if (!m_bKeyAllowed)
			{
				Console.Beep();
			}
		}

		protected virtual void OnValueChanged(object sender, System.EventArgs e)
		{
			this.ControlValue = Value;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// check enter key
			if ((msg.Msg == Win32.WM_KEYDOWN) && (keyData == Keys.Return))
			{
				// send keystroke
				SendKeys.Send("\t");
				return true;
			}
			// let event pass through
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected virtual void OnEnter(object sender, System.EventArgs e)
		{
			// Set before FormatString so the text switches to the compact form, which FormatString
			// then selects.
			m_bShowUnformated = true;
			textBox.Focus();
			FormatString();
			textBox.SelectAll();
		}

		protected virtual void OnLeave(object sender, System.EventArgs e)
		{
			m_bShowUnformated = false;

			string strEnteredDate = textBox.Text;

			// Empty text is not cleared here but becomes today plus DefaultDaysAdded.
			if (strEnteredDate == "")
			{
				ControlValue = DateTime.Now.AddDays(this.DefaultDaysAdded);
				FormatString();
				return;
			}

			try
			{
				// Dotted input is day.month.year with optional parts, and any missing part comes
				// from today, so "5.3" is 5 March of the current year. A year of "24" is padded to
				// "024" and becomes "2024".
				if (strEnteredDate.Contains("."))
				{
					string strDay;
					string strMonth;
					string strYear;

					string[] splitted = strEnteredDate.Split(new char[] { '.' });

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
						strMonth = DateTime.Now.ToString("MM");

					if ((splitted.Length > 2) && (splitted[2].Length > 0))
					{
						strYear = splitted[2].PadLeft(3, '0');

						if (strYear.Length == 3)
							strYear = "2" + strYear;

						if (strYear.Length > 4)
							throw new FormatException();
					}
					else
						strYear = DateTime.Now.ToString("yyyy");

					ControlValue = DateTime.ParseExact(strDay + strMonth + strYear, "ddMMyyyy", Application.CurrentCulture);
				}
				else
				{
					// Digit-only input is completed to ddMMyyyy by its length, using today's month
					// and year for short entries or inserting the century for five to seven
					// digits; "05034" becomes "05032004", and more than eight digits are cut to
					// eight.
					switch (strEnteredDate.Length)
					{
						case 0:
							throw new FormatException();
						case 1:
							strEnteredDate = "0" + strEnteredDate + DateTime.Now.ToString("MMyyyy");
							break;
						case 2:
							strEnteredDate = strEnteredDate + DateTime.Now.ToString("MMyyyy");
							break;
						case 3:
							strEnteredDate = "0" + strEnteredDate + DateTime.Now.ToString("yyyy");
							break;
						case 4:
							strEnteredDate = strEnteredDate + DateTime.Now.ToString("yyyy");
							break;
						case 5:
							strEnteredDate = strEnteredDate.Insert(strEnteredDate.Length - 1, "200");
							break;
						case 6:
							strEnteredDate = strEnteredDate.Insert(strEnteredDate.Length - 2, "20");
							break;
						case 7:
							strEnteredDate = strEnteredDate.Insert(strEnteredDate.Length - 3, "2");
							break;
						default:
							strEnteredDate = strEnteredDate.Substring(0, 8);
							break;
					}
					ControlValue = DateTime.ParseExact(strEnteredDate, "ddMMyyyy", Application.CurrentCulture);
				}
			}
			catch (FormatException)
			{
				// Text that cannot be parsed empties the field without any message.
				ControlValue = null;
			}

			// Shows the result in the "d" short date form, since m_bShowUnformated was cleared at
			// the start.
			FormatString();
		}

		protected void FormatString()
		{
			// Needed because the constructor assigns ControlValue before it creates textBox.
			if (textBox == null)
				return;

			if (m_bIsNull)
			{
				textBox.Text = "";
				return;
			}

			if (m_bShowUnformated)
			{
				// Two-digit years are used only for 2000 to 2099, matching how OnLeave turns six
				// digits into a year in 20xx.
				textBox.Text = Value.ToString(((Value.Year >= 2000) && (Value.Year <= 2099)) ? "ddMMyy" : "ddMMyyyy", Application.CurrentCulture);
				textBox.SelectAll();
			}
			else
				textBox.Text = Value.ToString("d", Application.CurrentCulture);
		}

		#endregion

		#region private methods

		private void OnSizeChanged(object sender, System.EventArgs e)
		{
			// Leaves the rightmost 16 pixels of the picker uncovered.
			textBox.Size = new Size(this.Width - 16, this.Height);
		}

		private void OnGotFocus(object sender, System.EventArgs e)
		{
			// Passes focus on so that typing always reaches the text box.
			textBox.Focus();
		}

		#endregion
	}
}
