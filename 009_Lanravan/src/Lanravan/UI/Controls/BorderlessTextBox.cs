/*
 * Makes a text box look borderless: after the base control handles each non-client paint,
 * erase-background or paint message, it draws two nested one-pixel frames in BackColor through the
 * window DC, one at the window edge and one a pixel inside, covering the two outermost pixel
 * rings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
    [ToolboxBitmap(typeof(TextBox))]
	public class BorderlessTextBox : System.Windows.Forms.TextBox
	{
        private const int WM_NCPAINT = 0x85;
        private const int WM_ERASEBKGND = 0x14;
        private const int WM_PAINT = 0x0F;

		public BorderlessTextBox() : base()
		{
        }

        ~BorderlessTextBox()
        {
            GC.Collect();
        }


        // Paints the continuing borders in the background color
        protected override void WndProc(ref Message m)
		{
			// The base handler runs first, so the covering frames are drawn over whatever it
			// painted.
			base.WndProc(ref m);
            if (m.Msg == WM_NCPAINT || m.Msg == WM_ERASEBKGND || m.Msg == WM_PAINT)
            {
                try
                {
                    Graphics g;
                    IntPtr a = IntPtr.Zero;

                    try
                    {
                        a = Win32.GetWindowDC(m.HWnd);

                        if (a != IntPtr.Zero)
                        {

                            g = Graphics.FromHdc(a);

                            // This is the outer frame at the window edge; the DC's origin is the
                            // window's top-left corner, non-client area included.
                            ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height), this.BackColor, ButtonBorderStyle.Solid);
                            // second border to hide borderlines, somehow the first border is ignored by winforms
                            ControlPaint.DrawBorder(g, new Rectangle(1, 1, this.Width - 2, this.Height - 2), this.BackColor, ButtonBorderStyle.Solid);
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

                        // Result is set to 1 for each of the three messages, even when no DC was
                        // obtained.
                        m.Result = (IntPtr)1;

                    }
                }
                catch (Exception)
                {
                }
            }
        }
	}
}
