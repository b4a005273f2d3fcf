/*
 * Shows a previous ("old") value in a combo box in a muted color and any newly chosen value in a
 * highlight color, and lets DEL or Backspace mark the old value as deleted, drawn with a cross
 * over it. The deleted flag, the old text and index, and the two colors are shared by the combo's
 * own WndProc, which paints DropDownList-style boxes, and by the nested ComboTextBox, which
 * subclasses the child window found with class name EDIT for the other styles. Both paint only
 * after the base window procedure has handled the message. The Text property turns this state into
 * a tri-state result: "" for deleted, null for unchanged, otherwise the entered text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanravan.UI.Controls
{
	public class OverwriteComboBox : EnterToTabComboBox
	{
		protected string m_strOldValue;
		/// <summary>
		/// Stays -1 until OldValueIndex or SetDropDownListValues finds a matching item.
		/// </summary>
		protected int m_iOldValueIndex;
		/// <summary>
		/// True while the old value is marked deleted. It is toggled by DEL/Backspace and derived
		/// in the Text setter, and while it is set Text returns "" and the old value is drawn
		/// crossed out.
		/// </summary>
		protected bool m_bDeleteOldValue;
		protected Color m_colorOldValue;
		protected Color m_colorOverwritten;
		#region properties
		[
			Browsable(true),
			Category("Appearance"),
			Description("color if value overwritten"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public System.Drawing.Color OverwrittenColor { get { return m_colorOverwritten;} set { m_colorOverwritten = value; Invalidate();} }
    [
			Browsable(true),
			Category("Appearance"),
			Description("color if value is old value"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public System.Drawing.Color OldValueColor { get { return m_colorOldValue;} set { m_colorOldValue = value; Invalidate();} }

		[
			Browsable(true),
			Category("Appearance"),
			Description("grayed value to overwrite"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public string OldValue { get { return m_strOldValue;} set { m_strOldValue = value; Invalidate();} }

		[
			Browsable(true),
			Category("Appearance"),
			Description("grayed value to overwrite"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public int OldValueIndex 
		{ 
			get 
			{ 
				return m_iOldValueIndex;
			} 
			set 
			{
				// Out-of-range indexes, -1 included, are ignored, so the previous index and text
				// stay. With 3 items, setting 3 changes nothing.
				if(value >= 0 && value < Items.Count)
				{
					m_iOldValueIndex = value;
					m_strOldValue = Items[value].ToString();
					Invalidate();
				}
			}
		}

		private ComboTextBox m_ctb;
		public string InternText { get {return base.Text;} }
		/// <summary>
		/// OldValue "Red" with "Red" in the box gives null, meaning unchanged. "Blue" gives "Blue",
		/// an empty box gives null, and a marked deletion gives "".
		/// </summary>
		public new string Text 
		{
			get 
			{
				if(m_bDeleteOldValue || DesignMode)
					return "";
				else if(String.IsNullOrEmpty(base.Text) || base.Text == OldValue)
					return null;
				else
					return base.Text;
			}
			set
			{
				// Deletion is only marked by "" while a non-empty old value exists. Null, any
				// other text, or "" with no old value clears the mark.
				m_bDeleteOldValue = (value != null && value.Length == 0 && m_strOldValue != null && m_strOldValue.Length > 0);
				base.Text = value;
			}
		}
		#endregion

		public OverwriteComboBox()
		{
			m_strOldValue = "";
			m_bDeleteOldValue = false;
			m_colorOverwritten = System.Drawing.Color.Red;
			m_colorOldValue = System.Drawing.Color.Gray;
			m_iOldValueIndex = -1;

			//nächstes TextBox-Control finden
			StringBuilder strBdr = new StringBuilder("EDIT");
			StringBuilder strBdrEmpty = new StringBuilder("");
			IntPtr iChild = Win32.FindWindowEx(this.Handle, IntPtr.Zero, strBdr, strBdrEmpty);
			m_ctb = new ComboTextBox(this);
			m_ctb.AssignHandle(iChild);
		}
		~OverwriteComboBox()
		{
			GC.Collect();
		}

		/// <summary>
		/// Enhanced version of "Text" property that sets values for old values
		/// NOTE: unless the style is DropDown, strNewValue will only be set if it is found in the dropdown list
		/// </summary>
		public void SetDropDownListValues(string strOldValue, string strNewValue)
		{
			SetDropDownListValues(strOldValue, strNewValue, false);
		}
		/// <summary>
		/// Scans all items once. With bNoExactMatch an item matches if it starts with the given
		/// string, otherwise it must be equal, and later matches overwrite earlier ones. Items
		/// "Berlin" and "Bern" with prefix "Ber" give index 1.
		/// </summary>
		public void SetDropDownListValues(string strOldValue, string strNewValue, bool bNoExactMatch)
		{
			m_strOldValue = strOldValue;
			int iOldValueIndex = -1, iNewValueIndex = -1, i = 0; 

			// The string loop variable casts each item, so every item must be a string.
			foreach(string s in Items)
			{
				if(strOldValue != null)
				{
					if(bNoExactMatch && s.StartsWith(strOldValue) || !bNoExactMatch && s == strOldValue)
						iOldValueIndex = i;
				}
				if(strNewValue != null)
				{
					if(bNoExactMatch && s.StartsWith(strNewValue) || !bNoExactMatch && s == strNewValue)
						iNewValueIndex = i;
				}
				i++;
			}

			// A found old value is stored with the item's exact text, and when no new value
			// matched, the old item is selected.
			if(iOldValueIndex != -1)
			{
				m_iOldValueIndex = iOldValueIndex;
				m_strOldValue = Items[iOldValueIndex].ToString();

				if(iNewValueIndex == -1)
					iNewValueIndex = iOldValueIndex;

				this.SelectedIndex = iNewValueIndex;
			}
			else if(iNewValueIndex != -1)
			{
				this.SelectedIndex = iNewValueIndex;
			}
			else if(DropDownStyle != ComboBoxStyle.DropDown)
			{
					// This assigns through the hiding Text property, so null also clears the
					// deletion mark.
					Text = null;
				}
			else
			{
				// DropDown style accepts free text. An empty strNewValue here marks the old value
				// deleted when one exists.
				Text = strNewValue;
			}
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize (e);

			Refresh();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Only DropDownList style is painted here. The other styles get their overlay from
			// ComboTextBox on the edit child.
			if(DropDownStyle != ComboBoxStyle.DropDownList)
			{
				base.WndProc (ref m);
				return;
			}

			// process DEL/BACKSPACE-Keys
			if(m.Msg == Win32.WM_KEYDOWN && (m.WParam.ToInt32() == Win32.VK_DELETE || m.WParam.ToInt32() == Win32.VK_BACK))
			{
				// The key is swallowed so the base combo never sees it. TextChanged is raised by
				// hand because base.Text does not change.
				m_bDeleteOldValue = !m_bDeleteOldValue;
				Refresh();
				OnTextChanged(System.EventArgs.Empty);
				return;
			}

			base.WndProc (ref m);

			// Any other message returns without the overlay or the m.Result change.
			if(m.Msg != Win32.WM_PAINT && m.Msg != 8465 && 
				m.Msg != 533 && m.Msg != Win32.WM_LBUTTONDOWN &&
				m.Msg != 515) return;

			IntPtr hdc = IntPtr.Zero;
			try
			{
				hdc = Win32.GetWindowDC(m.HWnd);
				if(hdc != IntPtr.Zero)
				{
					Graphics gr = Graphics.FromHdc(hdc);
					Rectangle r = new Rectangle();

					//Used to return a Rect structure with the upper left corner set to (0,0) and the lower right corner at the width and height of the window.
					Win32.GetClientRect(m.HWnd, ref r);
					// With a 120x21 client area, Inflate gives 118x19, and with a 17-pixel scroll
					// bar width the text area is 101 wide, which keeps the drop-down button
					// uncovered.
					r.Inflate(-1, -1);
					r.Width -= Win32.GetSystemMetrics(Win32.SM_CXVSCROLL);
			
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
                
					// While focused, the base control's own drawing of the selection stays and
					// only the cross is added.
					if(this.Focused == false)
					{
						gr.FillRectangle(new SolidBrush(this.BackColor), r);
						if(m_bDeleteOldValue || Text == null)
							gr.DrawString(m_strOldValue, this.Font, new SolidBrush(this.m_colorOldValue), r, sf);
						else
							gr.DrawString(Text, this.Font, new SolidBrush(this.m_colorOverwritten), r, sf);
					}

					if(m_bDeleteOldValue)
					{
						// The cross spans the measured old text, clamped to the rectangle, and is
						// skipped at 6 pixels or less. Text measured at 40x15 in a 101x19 area
						// gives lines (4,4)-(40,15) and (40,4)-(4,15).
						SizeF sz = gr.MeasureString(m_strOldValue, this.Font, new SizeF(r.Width, r.Height), sf);
						sz.Width = (r.Width < sz.Width ? r.Width : sz.Width);
						sz.Height = (r.Height < sz.Height ? r.Height : sz.Height);
						if((sz.Width > 6) && (sz.Height > 6))
						{
							Pen p = new Pen(this.m_colorOverwritten, 2);
							gr.SmoothingMode = SmoothingMode.AntiAlias;
							gr.DrawLine(p, 4, 4, sz.Width, r.Height - 4);
							gr.DrawLine(p, sz.Width, 4, 4, r.Height - 4);
						}
					}

					gr.Dispose();
				}
			}
			catch(Exception){}
			finally
			{
				// The DC from GetWindowDC must be released even when drawing throws.
				if(hdc != IntPtr.Zero)
					Win32.ReleaseDC(m.HWnd, hdc);
			}
			
			m.Result = new IntPtr(1);
		}
    
		/// <summary>
		/// Subclasses the edit child through NativeWindow. As a nested class it reads and writes
		/// the owning combo's protected fields directly.
		/// </summary>
		private class ComboTextBox : NativeWindow
		{
			private OverwriteComboBox myCB = null;
			public ComboTextBox(OverwriteComboBox cb)
			{
				myCB = cb;
			}

			protected override void WndProc(ref System.Windows.Forms.Message m)
			{
				// process DEL/BACKSPACE-Keys
				if(m.Msg == Win32.WM_KEYDOWN && (m.WParam.ToInt32() == Win32.VK_DELETE || m.WParam.ToInt32() == Win32.VK_BACK))
				{
					// DEL/Backspace edit normally until the text is empty. With "ab", Backspace
					// removes the "b" and then the "a", the next press marks deletion and another
					// press unmarks it.
					if(myCB.m_bDeleteOldValue || String.IsNullOrEmpty(myCB.InternText))
					{
						myCB.m_bDeleteOldValue = !myCB.m_bDeleteOldValue;
						myCB.Refresh();
						myCB.OnTextChanged(System.EventArgs.Empty);
						return;
					}
				}

				base.WndProc (ref m);

			if(m.Msg != Win32.WM_PAINT && m.Msg != 8465 && 
				m.Msg != 533 && m.Msg != Win32.WM_LBUTTONDOWN &&
				m.Msg != 515) return;

				IntPtr hdc = IntPtr.Zero;
				try
				{
					hdc = Win32.GetWindowDC(m.HWnd);
					if(hdc != IntPtr.Zero)
					{
						Rectangle r = new Rectangle();
						Win32.GetClientRect(m.HWnd, ref r);

						Graphics gr = Graphics.FromHdc(hdc);
						// The whole client area is cleared to the combo's back color so the edit's
						// own text is covered before the overlay is drawn.
						gr.FillRectangle(new SolidBrush(myCB.BackColor), r);
						r.Offset(-1, -1);
        
						StringFormat sf = new StringFormat();
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Center;

						// Selecting the old item itself also counts as unchanged and is drawn in
						// the old-value color.
						if(myCB.m_bDeleteOldValue || myCB.Text == null || (myCB.SelectedIndex != -1 && myCB.SelectedIndex == myCB.OldValueIndex))
							gr.DrawString(myCB.m_strOldValue, myCB.Font, 
								new SolidBrush(myCB.m_colorOldValue), r, sf);
						else
							gr.DrawString(myCB.Text, myCB.Font, 
								new SolidBrush(myCB.m_colorOverwritten), r, sf);

						if(myCB.m_bDeleteOldValue)
						{
							SizeF sz = gr.MeasureString(myCB.m_strOldValue, myCB.Font, 
								new SizeF(r.Width, r.Height), sf);
							sz.Width = (r.Width < sz.Width ? r.Width : sz.Width);
							sz.Height = (r.Height < sz.Height ? r.Height : sz.Height);
							if((sz.Width > 6) && (sz.Height > 6))
							{
								Pen p = new Pen(myCB.m_colorOverwritten, 2);
								gr.SmoothingMode = SmoothingMode.AntiAlias;
								gr.DrawLine(p, 4, 4, sz.Width, r.Height - 4);
								gr.DrawLine(p, sz.Width, 4, 4, r.Height - 4);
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
			
				m.Result = new IntPtr(1);
			}
		}
  
	}
}
