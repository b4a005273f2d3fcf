using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Combo box with a flat border that turns the Enter key into a Tab key and widens its drop-down list to fit the items.
	/// </summary>
	[ToolboxBitmap(typeof(ComboBox))]
	public class EnterToTabComboBox : ComboBox
	{
		private const int WM_PAINT = 0x000F;
		private const int WM_ERASEBKGND = 0x0014;
		private const int WM_NCPAINT = 0x0085;
		private const int WM_PRINTCLIENT = 0x0318;

		protected bool m_bEnterIsTab;
		protected Color m_BorderColor;

		/// <summary>
		/// Get or Set selected index.
		/// </summary>
		public override int SelectedIndex
		{
			get
			{
				// Reports -1 while the list is empty so callers never see a stale index.
				if (Items.Count == 0)
    				return -1;
				
				return base.SelectedIndex;
			}
			set
			{
				base.SelectedIndex = value;
			}
		}

		[Category("Appearance")]
		[Description("Convert the Enter-key to a Tab-Key")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool EnterIsTab
		{
			get
			{
				return m_bEnterIsTab;
			}
			set
			{
				m_bEnterIsTab = value;
			}
		}

		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
			}
		}

		public EnterToTabComboBox()
		{
			m_bEnterIsTab = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			m_BorderColor = SystemColors.ControlDark;
			this.DropDown += new EventHandler(OnDropDown);
		}

		~EnterToTabComboBox()
		{
			this.DropDown -= new EventHandler(OnDropDown);

			GC.Collect();
		}

		#region protected methods

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter becomes Tab only while EnterIsTab is set, otherwise the
			// base handling runs.
			if ((msg.Msg == Win32.WM_KEYDOWN) && (keyData == Keys.Return) && (m_bEnterIsTab))
			{
				SendKeys.Send("\t");
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Makes the control paint its client area into its own DC, used while the non-client area
		/// is redrawn.
		/// </summary>
		protected void SendPrintClientMsg()
		{
			// Get the drawing surface and its DC
			Graphics g = this.CreateGraphics();
			IntPtr hdc = g.GetHdc();

			// Send message to print the client area
			//	Wparam is the DC handle
			Win32.SendMessageA(this.Handle, WM_PRINTCLIENT, hdc, IntPtr.Zero);

			// Release the DC to avoid resource leaks
			g.ReleaseHdc(hdc);

			g.Dispose();
		}
		
		protected void PaintFlatControlBorder(Graphics g)
		{
			ControlPaint.DrawBorder(g, new Rectangle(0, 0, Width, Height), this.BorderColor, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// Focus changes and resizing invalidate the control so the flat border is painted again.
		/// </summary>
		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			this.Invalidate();
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			this.Invalidate();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			this.Invalidate();
		}
		
		#endregion

		#region private methods

		/// <summary>
		/// Widens the list to the widest item text, never narrower than the control; scroll bar
		/// width is added only when the items exceed MaxDropDownItems.
		/// </summary>
		private void OnDropDown(object sender, System.EventArgs e)
    	{
    	    int maxwidth = this.Width;
			Font dropfont = this.Font; 

    	    int vscrollwidth = (this.Items.Count > this.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0; 
    	    int holdwidth; 

    	    Graphics g = this.CreateGraphics();

    	    foreach (object obj in this.Items)
    	    { 
    	        string getstr = "";
    	        if (String.IsNullOrEmpty(this.DisplayMember))
    	        {
    	            getstr = obj.ToString();
    	        }
    	        else
    	        {
    	            // The DisplayMember text is read by reflection; if the property is missing or
    	            // its value is null, the item's ToString is used.
    	            try
    	            {
    	                Type ObjType = obj.GetType();
    	                System.Reflection.PropertyInfo pInfo = ObjType.GetProperty(this.DisplayMember);
    	                getstr = pInfo.GetValue(obj, null).ToString();
    	            }
    	            catch (Exception)
    	            {
    	                getstr = obj.ToString(); 
    	            }
    	        }

    	        holdwidth = (int)g.MeasureString(getstr, dropfont).Width + vscrollwidth; 
    	
    	        if (maxwidth < holdwidth) 
    	        { 
    	            maxwidth = holdwidth; 
    	        } 
    	    }

    	    this.DropDownWidth = maxwidth;

    	    g.Dispose();
    	}
		#endregion

		#region Overrides
		[SuppressMessage("Microsoft.Performance", "CA1807:AvoidUnnecessaryStringCreation", 
			MessageId = "Lanravan.Drawing.EnterToTabComboBox.WndProc(")]
		protected override void WndProc(ref Message m)
		{
			// Holds the window DC handle (initialized to zero, in case of failure)
			IntPtr hdc = IntPtr.Zero;
			// Holds the graphics object
			Graphics g = null;

			switch (m.Msg)
			{
				// The border is drawn after the base painting, on the window DC, so it covers the
				// standard 3D border.
				case WM_PAINT:
					{
						// let the control paint itself first
						base.WndProc(ref m);

						// We fetch the Window DC to paint the border over the control
						hdc = Win32.GetWindowDC(this.Handle);
						g = Graphics.FromHdc(hdc);

						// set border
						PaintFlatControlBorder(g);

						// Release the Window DC
						Win32.ReleaseDC(m.HWnd, hdc);
						g.Dispose();
						break;
					}
				// Non-client painting is done entirely here and Result is set to 1, so the default
				// border is never drawn.
				case WM_NCPAINT:
					{
						// We fetch the Window DC to directly paint the whole background of the control
						hdc = Win32.GetWindowDC(this.Handle);
						g = Graphics.FromHdc(hdc);

						// erase the background and let the client area be printed
						Win32.SendMessageA(this.Handle, WM_ERASEBKGND, hdc, IntPtr.Zero);
						SendPrintClientMsg();

						// set border
						PaintFlatControlBorder(g);

						// Set the Result =1 means to skip rest of the processing
						m.Result = (IntPtr)1;

						// Release the Window DC
						Win32.ReleaseDC(m.HWnd, hdc);
						g.Dispose();
						break;
					}
				default:
					{
						base.WndProc(ref m);
						break;
					}
			}
		}
		#endregion
	}
}
