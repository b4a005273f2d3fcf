/*
 * Shows a previous date grayed inside an empty date box and lets DEL or Backspace mark it as
 * deleted, drawing a cross over it. A deletion is carried as a DateTime with zero ticks, new
 * DateTime(1, 1, 1). The Value setter derives the flag from it, the getter returns it for an
 * empty, deleted box, OnLeave stores it, and FormatString renders it as empty text. WndProc
 * handles the keys before the base and paints the overlay after base painting.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanravan.UI.Controls
{
	public class OverwriteDateTextBox : DateTextBox
	{
		protected DateTime? m_dtOldValue;
		protected bool m_bDeleteOldValue;
		/// <summary>
		/// Gates DEL/Backspace marking, and turning it off also clears an existing mark.
		/// </summary>
		protected bool m_bAllowDelete;
		#region properties
    [
			Browsable(true),
			Category("Appearance"),
			Description("grayed value to overwrite"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public DateTime? OldValue { get { return m_dtOldValue;} set { m_dtOldValue = value; Invalidate();} }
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
		public new DateTime? Value
		{
			get 
			{ 
				// An entered date is returned as is. An empty box returns the zero-tick date if
				// deletion is marked, else null, which means unchanged.
				DateTime? d = base.Value;
				if(!d.HasValue)
				{
					if(m_bDeleteOldValue || DesignMode)
						return new DateTime(1, 1, 1);
					else
						return new DateTime?();
				}
				else
					return base.Value;
			}
			set 
			{
				// Only a zero-tick date marks deletion, and null or any real date clears the mark.
				m_bDeleteOldValue = (value.HasValue && value.Value.Ticks == 0);
				base.Value = value;
			}
		}
    
		#endregion

		public OverwriteDateTextBox()
		{
			m_dtOldValue = null;
			m_bDeleteOldValue = false;
			m_bAllowDelete = true;
			// Red is used for typed text and for the cross pen.
			ForeColor = Color.Red;
		}
		~OverwriteDateTextBox()
		{
			GC.Collect();
		}

		protected override void OnLeave (object sender, System.EventArgs e)
		{
			// Leaving an empty, deleted box stores the zero-tick date through Value, which keeps
			// the mark, instead of the base leave handling.
			if(m_bDeleteOldValue && String.IsNullOrEmpty(Text))
				Value = new DateTime(1, 1, 1);
			else
				base.OnLeave(sender, e);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == Win32.WM_KEYDOWN && (m.WParam.ToInt32() == Win32.VK_DELETE || m.WParam.ToInt32() == Win32.VK_BACK))
			{
				// Keys only toggle when the box is empty or already marked, so ordinary text
				// editing is untouched. ReadOnly or AllowDelete false lets the key pass to the
				// base.
				if(m_bDeleteOldValue || String.IsNullOrEmpty(Text))
				{
					if(!ReadOnly && m_bAllowDelete)
					{
						if(m_bDeleteOldValue)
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
				// The old date is drawn only when nothing is typed and an old date exists.
				if(String.IsNullOrEmpty(Text) && m_dtOldValue != null)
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
							string sFormattedValue = FormatString(m_dtOldValue);
							gr.DrawString(sFormattedValue, Font, new SolidBrush(Color.Gray), 
								new RectangleF(1, 1, Width - 2, Height - 2), sf);

							SizeF sz = gr.MeasureString(sFormattedValue, Font, 
								new SizeF(Width - 2, Height - 2), sf);
							if(m_bDeleteOldValue)
							{
								sz.Width = (Width < sz.Width ? Width : sz.Width);
								sz.Height = (Height < sz.Height ? Height : sz.Height);
								if((sz.Width > 6) && (sz.Height > 6))
								{
									Pen p = new Pen(this.ForeColor, 2);
									gr.SmoothingMode = SmoothingMode.AntiAlias;

									float fLeft = 0, fRight = 0;
									// The cross follows TextAlign. With Width 100 and text 40
									// wide, Center gives 30 to 70, Left gives 4 to 40, and Right
									// gives 56 to 96.
									if(TextAlign == HorizontalAlignment.Center)
									{
										fLeft = (Width - sz.Width) / 2;
										fRight = fLeft + sz.Width;
									}
									else if(TextAlign == HorizontalAlignment.Left )
									{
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
		protected override string FormatString(DateTime? dt)
		{
			// Zero ticks means deleted, so the marker date never shows as text.
			if(dt != null && dt.Value.Ticks == 0)
				return "";

			return base.FormatString(dt);
		}
	}
}
