/*
 * A text box for an amount kept as a string in Value. OnKeyDown classifies each keystroke through
 * IsAmountKey, and OnKeyPress suppresses what is not allowed, except '?', the culture's currency
 * decimal separator and, with AllowNegative, '-'. On Enter the value is shown for editing, without
 * its separator in cents mode. On Leave and in UpdateValue, ToValueText turns Text back into
 * Value, whose setter rewrites Text. m_bFormating marks the Text writes the control makes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Lanravan.UI.Controls;


namespace Lanvitra.Controls.TextBox_Sonst
{
    [ToolboxBitmap(typeof(TextBox))]
    public class SpezialUnitTextBox : EnterToTabTextBox
	{
        #region ------- Properties --------------------------------------------
		/// <summary>
		/// Set/get the property Value.
		/// </summary>
        [Browsable(false), ReadOnly(true), Category("Appearance"), Description("The value to display")]
        #pragma warning disable CS0114 // 'SpezialUnitTextBox.Value' hides inherited member 'TextBox.Value'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.
        public string Value
        #pragma warning restore CS0114 // 'SpezialUnitTextBox.Value' hides inherited member 'TextBox.Value'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.
        {
			// Assigning Value replaces the visible Text with the formatted value.
			set
			{				
				m_decValue = value;
				FormatString();
			}
			get
			{
				return m_decValue;
			}
		}

		/// <summary>
		/// When true, the constructor default, digits typed without a separator are read as cents
		/// by ToValueText.
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The values are entered in cents")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool EnteringCents
		{
			set
			{
				m_bEnteringCents = value;
			}
			get
			{
				return m_bEnteringCents;
			}
		}

        [Browsable(true), DefaultValue("")]
        public string DecimalSeparator
		{
			get
			{
                // Read from the current culture on every call, so the separator follows culture
                // changes without being cached.
                return Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            }
		}

		public string GroupSeparator
		{
			get
			{
                return Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
            }
		}
		
		[Browsable(true), DefaultValue("")]
		public string Unit 
		{
			get
			{
				return m_strUnit;
			}
			set
			{
				m_strUnit = value;
			}
		}

		public bool AllowNegative
		{
			get { return m_bAllowNegative;}
			set	{ m_bAllowNegative = value;}
			
		}
		public int DefaultAdd
		{
			get { return m_iAddToDefault;}
			set	{ m_iAddToDefault = value;}			
		}
		#endregion

		#region ------- Locals ------------------------------------------------
		protected string	m_strUnit;
		protected string	m_decValue;
		protected bool		m_bKeyAllowed;
		protected bool		m_bEnteringCents;
		protected bool		m_bAllowNegative;
		protected int		m_iAddToDefault;
		/// <summary>
		/// True only while the control writes Text itself, so OnTextChanged can tell those writes
		/// apart from typing.
		/// </summary>
		private bool		m_bFormating;
		private IContainer	components;
		#endregion

		#region ------- (De-)Constructors -------------------------------------
		#region SpezialUnitTextBox()
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SpezialUnitTextBox()
		{
			InitializeComponent();
			// Defaults: no value, cents entry on, negatives refused, nothing added.
			m_strUnit			= "";
			m_decValue			= null;
			m_bEnteringCents	= true;
			m_iAddToDefault     = 0;
			m_bFormating		= false;
			m_bAllowNegative    = false;
			this.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point,  (byte)0);
			// Limits typed input to 28 characters.
			this.MaxLength = 28;
			KeyDown		+= new KeyEventHandler(OnKeyDown);
			KeyPress	+= new KeyPressEventHandler(OnKeyPress);
			Leave		+= new EventHandler(OnLeave);
			Enter		+= new EventHandler(OnEnter);
            TextChanged += new EventHandler(OnTextChanged);
		}
        #endregion

        #region ~SpezialUnitTextBox()
        /// <summary>
        /// Destruktor
        /// </summary>
        ~SpezialUnitTextBox()
		{
			KeyDown		-= new KeyEventHandler(OnKeyDown);
			KeyPress	-= new KeyPressEventHandler(OnKeyPress);
			Leave		-= new EventHandler(OnLeave);
            Enter		-= new EventHandler(OnEnter);
            TextChanged -= new EventHandler(OnTextChanged);
            System.GC.Collect();
        }
        #endregion
        #endregion

        #region ------- Methods -----------------------------------------------
        #region OnKeyDown(object sender, KeyEventArgs e)
        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
		{
			// Remembered for the KeyPress event that follows this KeyDown.
			m_bKeyAllowed	= IsAmountKey(e);
		}

		/// <summary>
		/// Digits, Back, Delete, Left, Right, Return and Ctrl+V/C/X/A may be typed into an amount.
		/// </summary>
		internal static bool IsAmountKey(KeyEventArgs e)
		{
			// Plain digits, Back, Delete, Left, Right and Return pass, and of the modified keys
			// only Ctrl+V, C, X and A do. Shift+D5 is therefore refused, and the separator and
			// minus keys are not in this list at all.
			bool	bKeyAllowed	= false;

			Keys	key	= e.KeyCode;
			if ((key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.NumPad0 && key <= Keys.NumPad9) || (key == Keys.Back) || (key == Keys.Delete)
				|| (key == Keys.Left) || (key == Keys.Right) || (e.Control && key == Keys.V) || (e.Control && key == Keys.C) || (e.Control && key == Keys.X)
				|| (e.Control && key == Keys.A) || (key == Keys.Return))
				bKeyAllowed = true;

			if ((e.Shift || e.Control || e.Alt) && !(e.Control && key == Keys.V) && !(e.Control && key == Keys.C) && !(e.Control && key == Keys.X)
				&& !(e.Control && key == Keys.A))
				bKeyAllowed = false;

			return bKeyAllowed;
		}
        #endregion


        #region OnKeyPress(object sender, KeyPressEventArgs e)
        protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// '?' is always let through.
			if (e.KeyChar == '?')
				m_bKeyAllowed = true;
			
			// Only the first character of the separator is compared. Typing it leaves Handled at
			// its default false, so it is accepted even though KeyDown refused it.
			if( DecimalSeparator.Length == 0 || e.KeyChar != DecimalSeparator[0])
				e.Handled = !m_bKeyAllowed;

			// With AllowNegative a '-' is accepted at any position, and the return skips the beep.
			if (m_bAllowNegative && e.KeyChar == '-')
			{
				e.Handled = false;
                return;
			}
				
			
			// The separator is excluded from the beep because it was accepted above.
			if (!m_bKeyAllowed)
				if( DecimalSeparator.Length == 0 || e.KeyChar != DecimalSeparator[0])
                    Console.Beep();
        }
        #endregion

        #region OnEnter(object sender, EventArgs e)
        protected virtual void OnEnter(object sender, EventArgs e)
		{
			// Guards the Text write below so it counts as formatting, not typing.
			m_bFormating = true;
			if (m_decValue == null)
				Text = "";
			else
			{
				// In cents mode the separator is removed for editing when exactly two digits follow
				// it: with a comma separator, "12,50" shows as "1250".
				if (m_bEnteringCents && m_decValue.Length - m_decValue.IndexOf(DecimalSeparator) - DecimalSeparator.Length == 2)
					Text = m_decValue.Replace(DecimalSeparator, "");
				else
					Text = m_decValue;
			}
			// Cleared again so later typing is seen as user input.
			m_bFormating = false;
		}
        #endregion

        #region OnTextChanged(object sender, EventArgs e)
        protected virtual void OnTextChanged(object sender, EventArgs e)
		{
			if(m_bFormating)
				return;
		}
        #endregion

        #region OnLeave(object sender, EventArgs e)
        protected virtual void OnLeave(object sender, EventArgs e)
        {
            // Empty text means no value.
            if (Text != "")
            {
                try
                {
                    // Any exception in the conversion leaves Value null instead of reaching the
                    // caller.
                    Value = ToValueText(Text, DecimalSeparator, m_bEnteringCents);
                }
                catch (Exception)
                {
                    Value = null;
                }
            }
            else
                Value = null;

            FormatString();
        }
        #endregion

        #region UpdateValue()
        /// <summary>
        /// Runs the same conversion as OnLeave without a focus change, so Value matches the current
        /// Text.
        /// </summary>
        public void UpdateValue()
        {
            if (Text != "")
            {
                try
                {
                    Value = ToValueText(Text, DecimalSeparator, m_bEnteringCents);
                }

                catch (Exception)
                {
                    Value = null;
                }
            }
            else
                Value = null;

            FormatString();
        }
        #endregion

        #region ToValueText(string strText, string strDecimalSeparator, bool bEnteringCents)
        /// <summary>
        /// The typed text as value text. In cents mode a text without decimal separator is read as
        /// cents, its last two digits becoming the fraction: "1250" gives "12,50", "5" gives "0,05"
        /// and "-1250" gives "-12,50". Text with a separator, or typed outside cents mode, stays.
        /// </summary>
        internal static string ToValueText(string strText, string strDecimalSeparator, bool bEnteringCents)
        {
            // Text that already contains the separator, or any text outside cents mode, is
            // returned unchecked: "12,5" stays "12,5".
            if (!bEnteringCents || strText.Contains(strDecimalSeparator))
                return strText;

            // The sign is split off before padding, so "-7" pads to "007" and yields "-0,07".
            string strSign = strText.StartsWith("-") ? "-" : "";
            // Padding to three digits keeps at least one integer digit before the separator.
            string strDigits = strText.Substring(strSign.Length).PadLeft(3, '0');
            return strSign + strDigits.Substring(0, strDigits.Length - 2) + strDecimalSeparator + strDigits.Substring(strDigits.Length - 2, 2);
        }
        #endregion

        #region FormatString()
        protected virtual void FormatString()
        {
            // Marks this write as the control's own so OnTextChanged ignores it.
            m_bFormating = true;
            Text = FormatString(m_decValue);
            m_bFormating = false;
        }
        #endregion

        #region FormatString(string decValue)
        protected virtual string FormatString(string decValue)
		{
			// Null or blank shows as ""; any other value is shown exactly as stored, separator
			// included.
			string strReturn = decValue;
			if (string.IsNullOrWhiteSpace(decValue))
				strReturn = "";
			return strReturn;
		}
		#endregion

		#endregion

		#region Dispose(bool disposing)
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the container only on explicit disposal, not from the finalizer path.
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

		/// <summary>
		/// Creates the container that Dispose releases.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
