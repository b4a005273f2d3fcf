using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Masked text box that turns the Enter key into a Tab key.
	/// </summary>
	[ToolboxBitmap(typeof(MaskedTextBox))]
	public class EnterToTabMaskedTextBox : MaskedTextBox
	{
		private const int WM_PAINT = 0x000F;
		private const int WM_ERASEBKGND = 0x0014;
		private const int WM_NCPAINT = 0x0085;

		protected bool m_bEnterIsTab;
		protected bool m_bWantsDefault;
		protected bool m_bThrowFocusEvent;
		protected string m_strMask;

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

		/// <summary>
		/// Gets or sets the alignment to use when displaying text in the control.
		/// New overload is invoked to avoid soft focus queing
		/// </summary>
		public new HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				// Enter and Leave are suppressed while TextAlign is set, since changing it can
				// recreate the handle and raise focus events.
				m_bThrowFocusEvent = false;
				base.TextAlign = value;
				m_bThrowFocusEvent = true;
			}
		}

		public bool WantsDefault
		{
			get
			{
				return m_bWantsDefault;
			}
			set
			{
				m_bWantsDefault = value;
			}
		}

		public EnterToTabMaskedTextBox()
			: base()
		{
			m_bThrowFocusEvent = true;
			m_bEnterIsTab = true;
			m_bWantsDefault = false;
		}
		
		~EnterToTabMaskedTextBox()
		{
			GC.Collect();
		}

		#region protected methods
		
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((msg.Msg == Win32.WM_KEYDOWN) && (keyData == Keys.Return) && (m_bEnterIsTab))
			{
				SendKeys.Send("\t");
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}

		[SuppressMessage("Microsoft.Performance", "CA1807:AvoidUnnecessaryStringCreation",
			MessageId = "Lanravan.Drawing.MaskedTextBox.WndProc(")]
		protected override void WndProc(ref Message m)
		{
			// The base paints first; afterwards two borders in BackColor are drawn over the frame
			// so it seems borderless.
			base.WndProc(ref m);

			if (m.Msg == WM_NCPAINT || m.Msg == WM_ERASEBKGND || m.Msg == WM_PAINT)
			{
				IntPtr hdc = IntPtr.Zero;
				try
				{
					// Get the Graphics object.
					hdc = Win32.GetWindowDC(m.HWnd);
					if (hdc != IntPtr.Zero)
					{
						Graphics g = Graphics.FromHdc(hdc);
						// Draw the outer border of the control
						ControlPaint.DrawBorder(g, new Rectangle(0, 0, Width, Height), BackColor, ButtonBorderStyle.Solid);
						// Draw the next border inside it
						ControlPaint.DrawBorder(g, new Rectangle(1, 1, Width - 2, Height - 2), BackColor, ButtonBorderStyle.Solid);

						// Dispose the Graphics object.
						g.Dispose();
					}
				}
				catch (Exception)
				{ }
				finally
				{
					if (hdc != IntPtr.Zero)
					{
						Win32.ReleaseDC(m.HWnd, hdc);
					}
					// Set even when drawing failed, so the message always counts as handled.
					m.Result = new IntPtr(1);
				}
			}
		}
		#endregion

		#region protected overloads
		// perform the tasks in the function only when this boolean variable is true else ignore that
		protected override void OnLeave(System.EventArgs e)
		{
			if (m_bThrowFocusEvent)
				base.OnLeave(e);
		}
		protected override void OnEnter(System.EventArgs e)
		{
			if (m_bThrowFocusEvent)
				base.OnEnter(e);
		}
		#endregion
	}
}
