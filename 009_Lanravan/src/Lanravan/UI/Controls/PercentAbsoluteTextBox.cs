/*
 * Edits a value as either a percentage of a base amount (`Basis`) or as an absolute amount, and
 * derives the other value from it. Each keystroke is filtered in two steps: `OnKeyDown` decides
 * whether the key is allowed, and `OnKeyPress` then rejects the character. On entering the box,
 * `OnEnter` shows the editable raw value. On leaving, `OnLeave` parses the text, and a trailing
 * `%` picks percent mode. `FormatString` then recomputes the derived value and shows both values
 * with an arrow pointing from the input to the result.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace Lanravan.UI.Controls
{
    [ToolboxBitmap(typeof(TextBox))]
    public class PercentAbsoluteTextBox : TextBox
    {
        /// <summary>
        /// Set by `OnKeyDown` on every key and read by `OnKeyPress` for the same keystroke, so it
        /// only holds for the current key.
        /// </summary>
        private bool m_bKeyAllowed;
        /// <summary>
        /// True means the amount is the input and the percent is derived from it; false means the
        /// reverse. It also decides which raw value `OnEnter` shows.
        /// </summary>
        private bool m_bCalculatePercentFromAmount;
        /// <summary>
        /// Read once from the current culture's currency settings at construction; both key
        /// filtering and the leave-time parsing depend on it.
        /// </summary>
        private string m_strDecimalSep;
        private decimal m_decPercent;
        private decimal m_decAmount;
        private decimal m_decBasis;
        
        #region Properties

        [Browsable(true),Category("Appearance"),Description("The basis (brutto) the percent is calculatet of"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public decimal Basis
        {
            get
            {
                return m_decBasis;
            }
            set
            {
                m_decBasis = value;
                // Keeps whichever value is the input and recomputes the derived one against the
                // new basis.
                FormatString();
            }
        }

        [Browsable(true), Category("Appearance"), Description("The percent"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public decimal Percent
        {
            get
            {
                return m_decPercent;
            }
            set
            {
                m_decPercent = value;
                // Setting the percent makes it the input, so the amount is recomputed from it.
                m_bCalculatePercentFromAmount = false;
                FormatString();
            }
        }

        [Browsable(true), Category("Appearance"), Description("The amount (netto)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public decimal Amount
        {
            get
            {
                return m_decAmount;
            }
            set
            {
                m_decAmount = value;
                // Setting the amount makes it the input, so the percent is recomputed from it.
                m_bCalculatePercentFromAmount = true;
                FormatString();
            }
        }

        [Browsable(true), Category("Appearance"), Description("Do the calculation using the percent to calculate the amount or use the amount to calculate the percent"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool CalculatePercentFromAmount
        {
            get
            {
                return m_bCalculatePercentFromAmount;
            }
            set
            {
                m_bCalculatePercentFromAmount = value;
                FormatString();
            }
        }

        #endregion

        #region Constructor and Destructor

        public PercentAbsoluteTextBox()
        {
            m_strDecimalSep = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            // The defaults are consistent: an amount of 50 against a basis of 100 gives 50%.
            m_bCalculatePercentFromAmount = true;
            m_decPercent = 50;
            m_decAmount = 50;
            m_decBasis = 100;
            Font = new Font("Microsoft Sans Serif", 9.0f,FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            KeyDown += new KeyEventHandler(OnKeyDown);
            KeyPress += new KeyPressEventHandler(OnKeyPress);
            Leave += new EventHandler(OnLeave);
            Enter += new EventHandler(OnEnter);
        }

        ~PercentAbsoluteTextBox()
        {
            KeyDown -= new KeyEventHandler(OnKeyDown);
            KeyPress -= new KeyPressEventHandler(OnKeyPress);
            Leave -= new EventHandler(OnLeave);
            Enter -= new EventHandler(OnEnter);
            GC.Collect();
        }

        #endregion

        #region Eventhandlers

        protected virtual void OnKeyDown(Object sender, KeyEventArgs e)
        {
            // Starts from "rejected"; only the whitelist below can allow the key.
            m_bKeyAllowed = false;
            Keys key = e.KeyCode;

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
            
            // Any modifier rejects the key, which also blocks Shift+digit, except for the four
            // Ctrl clipboard and select-all shortcuts.
            if((e.Shift == true ||e.Control == true || e.Alt == true))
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
            // A `%` and the first character of the decimal separator never get marked handled
            // here. Every other character is kept or dropped according to the key-down verdict.
            if(e.KeyChar != '%')
            {
                if(m_strDecimalSep.Length == 0 || e.KeyChar != m_strDecimalSep[0])
                    e.Handled = !m_bKeyAllowed;
            }
            if(!m_bKeyAllowed)
                Console.Beep();
            // A minus sign is accepted only at caret position 0.
            if(e.KeyChar == '-')
            {
                Console.Beep();
                e.Handled = SelectionStart != 0;
            }
        }

        protected virtual void OnEnter(Object sender, System.EventArgs e)
        {
            // In amount mode the amount is shown in hundredths without a separator, e.g. 12.34
            // becomes "1234". In percent mode it shows e.g. "15%".
            if(m_bCalculatePercentFromAmount)
                this.Text = string.Format("{0:0.}",m_decAmount*100);
            else
                Text = m_decPercent.ToString() + "%";
        }

        protected virtual void OnLeave(Object sender, System.EventArgs e)
        {
            Text = Text.Trim();
            // A trailing `%` switches to percent mode; anything else is taken as an amount.
            m_bCalculatePercentFromAmount = !Text.EndsWith("%");
            if (m_bCalculatePercentFromAmount)
            {
                decimal decValue;
                if(decimal.TryParse(Text, out decValue))
                {
                    // Text with a separator is taken literally; text without one is read as
                    // hundredths, so "1234" gives 12.34, matching what `OnEnter` showed.
                    if(Text.Contains(m_strDecimalSep))
                        m_decAmount = decValue;
                    else
                        m_decAmount = decValue / 100;
                }
            }
            else
            {
                decimal decValue;
                // Parses the text without the trailing `%`, so "15 %" gives 15.
                if(decimal.TryParse(Text.Substring(0,Text.Length-1).Trim(), out decValue))
                    m_decPercent = decValue;
            }
            // If parsing failed, the previous stored value is kept and shown again.
            FormatString();
        }

        #endregion
        #region Helper methods

        protected void FormatString()
        {
            if (m_bCalculatePercentFromAmount)
            {
                // A zero basis yields 0% instead of dividing. Example: amount 25 against basis 200
                // gives 12.5%, shown as "12.5% <= " plus the currency-formatted amount.
                m_decPercent = m_decBasis == 0 ? 0 : ((m_decAmount / m_decBasis) * 100);
                Text = string.Format("{0:0.##}% <= {1:C}",m_decPercent,m_decAmount);
            }
            else
            {
                // Example: basis 200 at 15% gives an amount of 30.
                m_decAmount = ((m_decBasis * m_decPercent) / 100);
                Text = string.Format("{0:0.##}% => {1:C}",m_decPercent,m_decAmount);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Turns Return into a Tab so focus moves on, and returns true so the base class does
            // not also process the key.
            if (msg.Msg == Win32.WM_KEYDOWN && keyData == Keys.Return)
            {
                SendKeys.Send("\t");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }
}
