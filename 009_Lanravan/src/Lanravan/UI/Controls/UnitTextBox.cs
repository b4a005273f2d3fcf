using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lanvitra.Controls.TextBox_Sonst;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Amount box with a decimal Value. The typed text is read when the box is left, in cents mode
	/// by SpezialUnitTextBox's rule (the last two digits of a number without decimal separator are
	/// the cents), and is then shown formatted with the box's separators and unit.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class UnitTextBox : EnterToTabTextBox
	{
		#region ------- Locals ------------------------------------------------
		protected decimal?	m_decValue;
		protected string	m_strUnit;
		protected string	m_strDecimalSeparator;
		protected string	m_strGroupSeparator;
		protected bool		m_bKeyAllowed;
		protected bool		m_bEnteringCents;
		protected bool		m_bAllowNegative;
		protected bool		m_bRound;
		protected bool		m_bIsCurrency;
		protected bool		m_bNummericsOnly;
		protected long		m_lAddToDefault;
		#endregion

		#region ------- Properties --------------------------------------------
		/// <summary>
		/// The amount; null when the box is empty or its text is no number. Setting it rewrites Text.
		/// </summary>
		[Browsable(false), ReadOnly(true), Category("Appearance"), Description("The value to display")]
		public decimal? Value
		{
			get
			{
				return m_decValue;
			}
			set
			{
				m_decValue = value;
				FormatString();
			}
		}

		[Browsable(true), Category("Appearance"), Description("The values are entered in cents")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool EnteringCents
		{
			get { return m_bEnteringCents; }
			set { m_bEnteringCents = value; }
		}

		/// <summary>
		/// Rounds the value to two decimal places when it is read from the text.
		/// </summary>
		public bool Round
		{
			get { return m_bRound; }
			set { m_bRound = value; }
		}

		public bool AllowNegative
		{
			get { return m_bAllowNegative; }
			set { m_bAllowNegative = value; }
		}

		public long DefaultAdd
		{
			get { return m_lAddToDefault; }
			set { m_lAddToDefault = value; }
		}

		/// <summary>
		/// Shows the value as money: grouped, with at least two decimal places.
		/// </summary>
		public bool IsCurrency
		{
			get { return m_bIsCurrency; }
			set { m_bIsCurrency = value; }
		}

		/// <summary>
		/// Only digits can be typed: no decimal separator and no sign.
		/// </summary>
		public bool NummericsOnly
		{
			get { return m_bNummericsOnly; }
			set { m_bNummericsOnly = value; }
		}

		[Browsable(true), DefaultValue("")]
		public string DecimalSeparator
		{
			get { return m_strDecimalSeparator; }
			set { m_strDecimalSeparator = value; }
		}

		public string GroupSeparator
		{
			get { return m_strGroupSeparator; }
			set { m_strGroupSeparator = value; }
		}

		[Browsable(true), DefaultValue("")]
		public string Unit
		{
			get { return m_strUnit; }
			set { m_strUnit = value ?? ""; }
		}
		#endregion

		#region ------- (De-)Constructors -------------------------------------
		public UnitTextBox()
		{
			m_strUnit				= "";
			m_decValue				= null;
			m_bEnteringCents		= true;
			m_strDecimalSeparator	= Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
			m_strGroupSeparator		= Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
			this.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.MaxLength = 28;
			KeyDown		+= new KeyEventHandler(OnKeyDown);
			KeyPress	+= new KeyPressEventHandler(OnKeyPress);
			Leave		+= new EventHandler(OnLeave);
			Enter		+= new EventHandler(OnEnter);
		}
		#endregion

		#region ------- Methods -----------------------------------------------
		protected virtual void OnKeyDown(object sender, KeyEventArgs e)
		{
			m_bKeyAllowed = SpezialUnitTextBox.IsAmountKey(e);
		}

		protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// Beside the keys allowed on KeyDown: the decimal separator, and '-' as first character
			// where negative amounts are allowed; neither in a whole-number box.
			if (!m_bNummericsOnly)
			{
				if (m_strDecimalSeparator.Length > 0 && e.KeyChar == m_strDecimalSeparator[0])
					m_bKeyAllowed = true;
				else if (m_bAllowNegative && e.KeyChar == '-' && SelectionStart == 0)
					m_bKeyAllowed = true;
			}

			e.Handled = !m_bKeyAllowed;
			if (!m_bKeyAllowed)
				Console.Beep();
		}

		/// <summary>
		/// While focused the value is shown for editing: without grouping and unit, and in cents
		/// mode without the separator, for example 12,50 as "1250".
		/// </summary>
		protected virtual void OnEnter(object sender, System.EventArgs e)
		{
			if (m_decValue == null)
			{
				Text = "";
				return;
			}

			string strText = ((decimal)m_decValue).ToString(m_bEnteringCents ? "0.00##########" : "0.##########", GetNumberFormat());
			if (m_bEnteringCents && strText.Length - strText.IndexOf(m_strDecimalSeparator) - m_strDecimalSeparator.Length == 2)
				strText = strText.Replace(m_strDecimalSeparator, "");
			Text = strText;
		}

		protected virtual void OnLeave(object sender, System.EventArgs e)
		{
			if (Text.Trim().Length == 0)
			{
				Value = null;
				return;
			}

			try
			{
				string strText = Text.Trim();
				if (m_strUnit.Length > 0 && strText.EndsWith(m_strUnit))
					strText = strText.Substring(0, strText.Length - m_strUnit.Length).Trim();
				if (m_strGroupSeparator.Length > 0)
					strText = strText.Replace(m_strGroupSeparator, "");

				decimal decValue = Decimal.Parse(SpezialUnitTextBox.ToValueText(strText, m_strDecimalSeparator, m_bEnteringCents),
					NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, GetNumberFormat());
				if (m_bRound)
					decValue = Math.Round(decValue, 2, MidpointRounding.AwayFromZero);

				Value = decValue;
			}
			catch (FormatException)
			{
				Value = null;
			}
			catch (OverflowException)
			{
				Value = null;
			}
		}

		protected virtual void FormatString()
		{
			Text = FormatString(m_decValue);
		}

		/// <summary>
		/// Empty for null; as money "1.234,50" (two places, more when not rounded), else as typed,
		/// for example "19,5"; the unit follows after a space.
		/// </summary>
		protected virtual string FormatString(decimal? decValue)
		{
			if (decValue == null)
				return "";

			string strFormat;
			if (m_bIsCurrency)
				strFormat = m_bRound ? "#,##0.00" : "#,##0.00##########";
			else
				strFormat = "0.##########";

			string strReturn = ((decimal)decValue).ToString(strFormat, GetNumberFormat());
			if (m_strUnit.Length > 0)
				strReturn += " " + m_strUnit;
			return strReturn;
		}

		protected NumberFormatInfo GetNumberFormat()
		{
			NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			nfi.NumberDecimalSeparator = m_strDecimalSeparator;
			nfi.NumberGroupSeparator = m_strGroupSeparator;
			return nfi;
		}
		#endregion
	}
}
