/*
 * Draws a solid one-pixel frame in BorderColor around the whole panel window after the base panel
 * handles each non-client paint, erase-background or paint message, so the frame reappears
 * whenever the panel repaints; the constructor removes the standard border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
    [ToolboxBitmap(typeof(Panel))]
	public class BorderColorPanel : System.Windows.Forms.Panel
	{
        private const int WM_NCPAINT = 0x85;
        private const int WM_ERASEBKGND = 0x14;
        private const int WM_PAINT = 0x0F;

        protected Color m_coBorderColor;

        public Color BorderColor
        {
            get
            {
                return m_coBorderColor;
            }
            set
            {
                // The setter doesn't call Invalidate, so a new color shows only at the next
                // repaint.
                m_coBorderColor = value;
            }
        }

        public BorderColorPanel() : base()
		{
			BorderStyle = BorderStyle.None;
		}

        ~BorderColorPanel()
        {
            GC.Collect();
        }

        // Paints a border in a different color
        protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
            if (m.Msg == WM_NCPAINT || m.Msg == WM_ERASEBKGND || m.Msg == WM_PAINT)
            {
                IntPtr a = IntPtr.Zero;
                try
                {
                    // The window DC covers the non-client area and starts at the window's top-left
                    // corner, which matches the rectangle (0, 0, Width, Height).
                    a = Win32.GetWindowDC(m.HWnd);
                    if (a != IntPtr.Zero)
                    {

                        Graphics g = Graphics.FromHdc(a);
                        ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height), m_coBorderColor, ButtonBorderStyle.Solid);
                        g.Dispose();

                    }
                }
                catch (Exception exception)
                {
                }
                finally
                {
                    if (a != IntPtr.Zero)
                        Win32.ReleaseDC(m.HWnd, a);
                    // Result is set to 1 for all three messages, even when no DC was obtained.
                    m.Result = (IntPtr)1;
                }
            }
        }
	}
}
