/*
 * Paints a header strip: the left Text, an optional right-aligned TextRight and an optional
 * centred TextCenter, all drawn into an off-screen bitmap that is then copied to the screen in one
 * step. Each public setter calls Invalidate, so a changed value shows on the next OnPaint. When
 * the left and right texts don't fit side by side, the 20 pixel columns just left of the right
 * text are faded toward BackColor before the right-hand area is cleared. Three pixels in each
 * upper corner are then set to SurfaceColor, so the corners look rounded against that surface.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Lanravan.UI.Controls
{
    /// The BlockHeader is a block header with optional right (+) and middle (++) aligned text, with colored upper corners
    /// that will make it look like a nice tab or something
    [ToolboxBitmap(typeof(Label))]
    public class BlockHeader : Label
    {


        private Color m_coColorSurface;
        private string m_strTextRight, m_strTextCenter;
        private Font m_foFontRight, m_foFontCenter;


        [Category("Appearance"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Background color for the upper right and left corner")]
        public Color SurfaceColor
        {
            get
            {
                return m_coColorSurface;
            }
            set
            {
                m_coColorSurface = value;
                Invalidate();
            }
        }

        [Category("Appearance"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Second Text that will be displayed right aligned")]
        public string TextRight
        {
            get
            {
                return m_strTextRight;
            }
            set
            {
                m_strTextRight = value;
                Invalidate();
            }
        }

        [Category("Appearance"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Font for the right aligned text")]
        public Font FontRight
        {
            get
            {
                return m_foFontRight;
            }
            set
            {
                m_foFontRight = value;
                Invalidate();
            }
        }

        [Category("Appearance"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Third Text that will be displayed center aligned")]
        public string TextCenter
        {
            get
            {
                return m_strTextCenter;
            }
            set
            {
                m_strTextCenter = value;
                Invalidate();
            }
        }


        public BlockHeader()
            : base()
        {
            m_coColorSurface = Color.White;

            m_strTextRight = "";
            m_strTextCenter = "";

            // Both extra fonts take the Font reference held at this moment, so assigning a new
            // Font later leaves them unchanged; the centre font has no setter and keeps this
            // value.
            m_foFontRight = this.Font;
            m_foFontCenter = this.Font;
        }

        ~BlockHeader()
        {
            GC.Collect();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The whole frame is composed on this client-sized bitmap, which also lets the fade
            // step read and write single pixels; the bitmap is disposed at the end of each paint.
            Bitmap pitdFrame = new Bitmap(ClientSize.Width, ClientSize.Height, g);
            Graphics newG = Graphics.FromImage(pitdFrame);
            newG.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

            // Measure first text (standard font) => left aligned
            SizeF oSFText1 = TextRenderer.MeasureText(newG, Text + " ", Font);
            SizeF oSFText2 = TextRenderer.MeasureText(newG, m_strTextRight, m_foFontRight);
            SizeF oSFText3 = TextRenderer.MeasureText(newG, m_strTextCenter, m_foFontCenter);

            // The text is centred in the area between top and bottom padding, then raised 2 px:
            // height 30, no padding and text height 15 give (30 - 15) / 2 - 2 = 5.
            newG.DrawString(Text, Font, new SolidBrush(ForeColor), new Point(Padding.Left, ((ClientRectangle.Height - Padding.Top - Padding.Bottom) - (int)(oSFText1.Height)) / 2 + Padding.Top - 2));

            // Second Text has standard font => first right aligned (plus a little special "blurry" formatting in case it won't fit)
            int iSecRight = ClientRectangle.Right - (int)(oSFText2.Width) - Padding.Right;

            // The left width was measured with a trailing space, so the texts must leave a
            // one-space gap; width 200, left 120, right 90 and no padding give -10, which triggers
            // the fade.
            if ((ClientRectangle.Width - oSFText1.Width - oSFText2.Width - Padding.Left - Padding.Right) < 0)
            {
                // Requiring more than 20 keeps the leftmost faded column, iSecRight - 20, at x 1
                // or more, inside the bitmap.
                if (iSecRight > 20)
                {
                    // blur the border
                    for (int i = 0; i < 20; i++)
                    {
                        for (int j = 0; j < ClientRectangle.Height; j++)
                        {
                            Color oColor = pitdFrame.GetPixel(i + iSecRight - 20, j);

                            // Column i mixes (100 - 5i)% of the drawn pixel with 5i% of BackColor
                            // in integer percent: at i = 10, a red of 200 over a background red of
                            // 0 gives 200*50/100 + 0 = 100.
                            int iR = (oColor.R * (100 - i * 5) / 100) + (BackColor.R * (i * 5) / 100);
                            int iG = (oColor.G * (100 - i * 5) / 100) + (BackColor.G * (i * 5) / 100);
                            int iB = (oColor.B * (100 - i * 5) / 100) + (BackColor.B * (i * 5) / 100);

                            pitdFrame.SetPixel(i + iSecRight - 20, j, Color.FromArgb(iR, iG, iB));
                        }
                    }
                }
            }

            // To make it sure no first text is behind the second..
            Rectangle oRect = new Rectangle();
            // Clearing starts 5 px left of the right text and runs to the right edge, so the last
            // 5 faded columns and any left text beneath them are wiped even when TextRight is
            // empty.
            oRect.X = iSecRight - 5;
            oRect.Width = ClientRectangle.Width - iSecRight + 5; ;
            oRect.Y = 0;
            oRect.Height = ClientRectangle.Height;
            newG.FillRectangle(new SolidBrush(BackColor), oRect);

            if (m_strTextRight != null && m_strTextRight.Length > 0)
            {
                newG.DrawString(m_strTextRight, m_foFontRight, new SolidBrush(ForeColor), new Point(iSecRight, ((ClientRectangle.Height - Padding.Top - Padding.Bottom) - (int)(oSFText2.Height)) / 2 + Padding.Top - 2));
            }

            // Center text
            int iThirdLeft = (Convert.ToInt32(ClientRectangle.Right / 2) - Convert.ToInt32(oSFText3.Width / 2));
            if (m_strTextCenter != null && m_strTextCenter.Length > 0)
            {
                newG.DrawString(m_strTextCenter, m_foFontCenter, new SolidBrush(ForeColor), new Point(iThirdLeft, ((ClientRectangle.Height - Padding.Top - Padding.Bottom) - (int)(oSFText3.Height)) / 2 + Padding.Top - 2));
            }

            // Some curved corners
            if (pitdFrame.Width > 2 && pitdFrame.Height > 1)
            {
                pitdFrame.SetPixel(0, 0, m_coColorSurface);
                pitdFrame.SetPixel(0, 1, m_coColorSurface);
                pitdFrame.SetPixel(1, 0, m_coColorSurface);

                pitdFrame.SetPixel(pitdFrame.Width - 1, 0, m_coColorSurface);
                pitdFrame.SetPixel(pitdFrame.Width - 2, 0, m_coColorSurface);
                pitdFrame.SetPixel(pitdFrame.Width - 1, 1, m_coColorSurface);
            }

            // Draw whole thing to the Surface
            g.DrawImage(pitdFrame, 0, 0);
            newG.Dispose();
            pitdFrame.Dispose();
        }
    }
}
