/*
 * Shows a previous string grayed inside an empty text box and lets DEL or Backspace mark it as
 * deleted with a cross in ForeColor. The Text property makes the flag visible to callers: an empty
 * box reads as "" when deletion is marked and as null when unchanged, and assigning "" marks
 * deletion. WndProc toggles the flag before the base handles the key, and draws the overlay after
 * base painting.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanravan.UI.Controls
{
	[ToolboxBitmap(typeof(TextBox))]
	public class OverwriteTextBox : EnterToTabTextBox
	{
		protected string m_strOldValue;
		protected bool m_bDeleteOldValue;
		/// <summary>
		/// Gates DEL/Backspace marking, and turning it off also clears an existing mark.
		/// </summary>
		protected bool m_bAllowDelete;
		#region properties
    [
			Browsable(false),
			ReadOnly(true),
		]
		public string OldValue { get { return m_strOldValue;} set { m_strOldValue = value; Invalidate();} }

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
		#pragma warning disable 108
		public string Text 
		{
			get 
			{
				// Unlike the combo box, an empty box never returns the old value. It is "" when
				// deleted or in the designer, else null.
				if(String.IsNullOrEmpty(base.Text))
				{
					if(m_bDeleteOldValue || DesignMode)
						return "";
					else
						return null;

				}
				else
					return base.Text;
			}
			set
			{
				// Any "" marks deletion, whether or not an old value exists, and null or non-empty
				// text clears it.
				m_bDeleteOldValue = (value != null && value.Length == 0);
				base.Text = value;
			}
		}
		#pragma warning restore 108
		#endregion
		public OverwriteTextBox()
		{
			m_strOldValue = "";
			m_bDeleteOldValue = false;
			m_bAllowDelete = true;
			ForeColor = Color.Red;
		}
		~OverwriteTextBox()
		{
			GC.Collect();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == Win32.WM_KEYDOWN && (m.WParam.ToInt32() == Win32.VK_DELETE || m.WParam.ToInt32() == Win32.VK_BACK))
			{
				// Toggling happens only when the box is empty or already marked, not ReadOnly, and
				// AllowDelete is on. Otherwise the key edits text normally.
				if(m_bDeleteOldValue || String.IsNullOrEmpty(Text))
				{
					if(!ReadOnly && m_bAllowDelete)
					{
						m_bDeleteOldValue = !m_bDeleteOldValue;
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
				// An empty or null old value draws nothing, though m.Result is still set.
				if(String.IsNullOrEmpty(Text) && !String.IsNullOrEmpty(m_strOldValue))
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
							gr.DrawString(m_strOldValue, Font, new SolidBrush(Color.Gray), 
								new RectangleF(1, 1, Width - 2, Height - 2), sf);

							if(m_bDeleteOldValue)
							{
								SizeF sz = gr.MeasureString(m_strOldValue, Font, 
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
				m.Result = new IntPtr(1);
			}			
		}
	}
}
