/*
 * Shows a previous decimal grayed inside an empty unit box and lets DEL or Backspace mark it as
 * deleted with a cross. A deletion is carried as a sentinel decimal, new Decimal(-1, -1, -1, true,
 * 0). Value maps it to and from the deleted flag, OnLeave stores it for an empty, deleted box, and
 * the getter hides it as a real value. WndProc toggles the flag before the base sees the key and
 * draws the formatted old value after base painting.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanravan.UI.Controls
{
	[ToolboxBitmap(typeof(TextBox))]
	public class OverwriteUnitTextBox : UnitTextBox
	{
		protected decimal? m_decOldValue;
		protected bool m_bDeleteOldValue;
		/// <summary>
		/// Gates DEL/Backspace marking, and turning it off also clears an existing mark.
		/// </summary>
		protected bool m_bAllowDelete;
		#region properties
    [
			Browsable(false),
			ReadOnly(true)
		]
		public decimal? OldValue { get { return m_decOldValue;} set { m_decOldValue = value; Invalidate();} }
    [
		Browsable(true),
		Category("Appearance"),
		Description("If true, the user can hit DEL to mark the \"old value\" as deleted."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public bool AllowDelete 
		{
			get 
			{ 
				return m_bAllowDelete; 
			} 
			set 
			{ 
				m_bAllowDelete = value;
				if(!value && m_bDeleteOldValue)
				{
					m_bDeleteOldValue = false;
					Invalidate();
				}
			} 
		}
		[
			Browsable(false),
			ReadOnly(true)
		]
		public new decimal? Value
    {
      get 
			{ 
				// A stored non-sentinel value is returned. Otherwise the sentinel is returned when
				// deletion is marked or in the designer, and null, meaning unchanged, when it is
				// not.
				if(m_decValue != null && m_decValue != new Decimal(-1, -1, -1, true, 0))
					return base.Value;
				else if(m_bDeleteOldValue || DesignMode)
					return new Decimal(-1, -1, -1, true, 0);
				else
					return null;
			}
			set 
			{
				// Only the sentinel marks deletion. Null or any real number clears the mark.
				m_bDeleteOldValue = (value != null && value == new Decimal(-1, -1, -1, true, 0));
				base.Value = value;
			}
    }
    
		#endregion

		public OverwriteUnitTextBox()
		{
			m_decOldValue = null;
			m_bDeleteOldValue = false;
			m_bAllowDelete = true;
			ForeColor = Color.Red;
		}
		~OverwriteUnitTextBox()
		{
			GC.Collect();
		}

		protected override void OnLeave (object sender, System.EventArgs e)
		{
			// Leaving an empty, deleted box stores the sentinel through Value, which keeps the
			// mark set.
			if(m_bDeleteOldValue && String.IsNullOrEmpty(Text))
				Value = new Decimal(-1, -1, -1, true, 0);
			else
				base.OnLeave(sender, e);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == Win32.WM_KEYDOWN && (m.WParam.ToInt32() == Win32.VK_DELETE || m.WParam.ToInt32() == Win32.VK_BACK))
			{
				if(m_bDeleteOldValue || String.IsNullOrEmpty(Text))
				{
					if(!ReadOnly && m_bAllowDelete)
					{
						// Without an old value there is nothing to cross out, so the key only
						// clears the mark and never sets it.
						if(m_bDeleteOldValue || m_decOldValue == null)
							m_bDeleteOldValue = false;
						else
							m_bDeleteOldValue = true;
						Refresh();
						OnTextChanged(System.EventArgs.Empty);
						return;
					}
				}
			}

			base.WndProc (ref m);


			// Wenn das leere Control gezeichnet wird,
			// den alten Wert grau darüber zeichnen
			if(m.Msg == Win32.WM_PAINT || m.Msg == 8465 || 
				m.Msg == 533 || m.Msg == Win32.WM_LBUTTONDOWN ||
				m.Msg == 515)
			{
				// The overlay needs an empty box and a non-null old value, and the value is
				// formatted by the base's FormatString.
				if(String.IsNullOrEmpty(Text) && m_decOldValue != null)
				{
					IntPtr hdc = IntPtr.Zero;
					try
					{
						hdc = Win32.GetWindowDC(m.HWnd);
						if(hdc != IntPtr.Zero)
						{
							Graphics gr = Graphics.FromHdc(hdc);
							StringFormat sf = new StringFormat();
							if(TextAlign == HorizontalAlignment.Center)
								sf.Alignment = StringAlignment.Center;
							else if(TextAlign == HorizontalAlignment.Left)
								sf.Alignment = StringAlignment.Near;
							else
								sf.Alignment = StringAlignment.Far;
							sf.LineAlignment = StringAlignment.Center;
							gr.DrawString(FormatString(m_decOldValue), Font, new SolidBrush(Color.Gray), 
								new RectangleF(1, 1, Width - 2, Height - 2), sf);

							if(m_bDeleteOldValue)
							{
								SizeF sz = gr.MeasureString(FormatString(m_decOldValue), Font, 
									new SizeF(Width - 2, Height - 2), sf);
								sz.Width = (Width < sz.Width ? Width : sz.Width);
								sz.Height = (Height < sz.Height ? Height : sz.Height);
								if((sz.Width > 6) && (sz.Height > 6))
								{
									Pen p = new Pen(this.ForeColor, 2);
									gr.SmoothingMode = SmoothingMode.AntiAlias;

									float fLeft = 0, fRight = 0;
									if(TextAlign == HorizontalAlignment.Center)
									{
										fLeft = (Width - sz.Width) / 2;
										fRight = fLeft + sz.Width;
									}
									else if(TextAlign == HorizontalAlignment.Left )
									{
										// Left alignment runs the cross from x=4 to the measured
										// width. Text 40 wide gives 4 to 40.
										fLeft = 4;
										fRight = sz.Width;
									}
									else
									{
										fLeft = Width - 4 - sz.Width;
										fRight = fLeft + sz.Width;
									}
									gr.DrawLine(p, fLeft, 6, fRight, Height - 5);
									gr.DrawLine(p, fRight, 6, fLeft, Height - 5);
								}
							}
							gr.Dispose();
						}
					}
					catch(Exception){}
					finally
					{
						if(hdc != IntPtr.Zero)
							Win32.ReleaseDC(m.HWnd, hdc);
					}
				}
				// The result is set for every listed message, even when nothing was drawn.
				m.Result = new IntPtr(1);
			}			
		}
	}
}
