/*
 * A Button that draws itself completely. It fills the background chosen by State and adds two
 * small corner marks. The text is centred, and when AlertCount is positive a gradient circle
 * holding the count is drawn just right of the text. Every appearance property setter calls
 * Invalidate so the next OnPaint picks up the change. The constructor wires mouse enter and leave
 * to switch between HIGHLIGHT and NORMAL, and a SELECTED button keeps its state while hovered.
 */
namespace Lanravan.UI.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;

	[ToolboxBitmap(typeof (Button))]
	public class MainMenuButton : Button
	{
		public enum StateEnum
		{
			SELECTED = 0,
			HIGHLIGHT,
			NORMAL

		} ;

		protected Color m_colorTL, m_colorTR;
		protected Color m_colorSelected;
		protected Color m_colorHighlight;
		protected int m_iAlertCount;
		protected int m_iAlertSize;
		protected Color m_colorAlertTop, m_colorAlertBottom;
		protected Color m_colorAlertText;
		protected Font m_fontAlertText;
		/// <summary>
		/// Public backing field for State; writing it directly skips the Invalidate that the
		/// property performs, so the button is not redrawn until something else invalidates it.
		/// </summary>
		public StateEnum currentState;

		[Browsable(true)]
		[Category("Appearance")]
		[Description("State of the button")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public StateEnum State
		{
			get { return currentState; }
			set
			{
				currentState = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Color of the top left corner")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color TopLeftColor
		{
			get { return m_colorTL; }
			set
			{
				m_colorTL = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Color of the top right corner")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color TopRightColor
		{
			get { return m_colorTR; }
			set
			{
				m_colorTR = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Background color when in SELECTED state")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color SelectedColor
		{
			get { return m_colorSelected; }
			set
			{
				m_colorSelected = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Background color when in HIGHLIGHT state")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color HighlightColor
		{
			get { return m_colorHighlight; }
			set
			{
				m_colorHighlight = value;
				Invalidate();
			}
		}

		/// <summary>
		/// OnPaint only draws the circle when this is greater than zero, so zero or a negative
		/// value hides it and leaves the text fully centred.
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Number to show right to the text")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int AlertCount
		{
			get { return m_iAlertCount; }
			set
			{
				m_iAlertCount = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Diameter of the alert circle in pixels; it also sets how far the text is pushed left to
		/// make room for the circle.
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Height/Width of the alert circle")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int AlertSize
		{
			get { return m_iAlertSize; }
			set
			{
				m_iAlertSize = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Background top color of the alert circle")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color AlertColorTop
		{
			get { return m_colorAlertTop; }
			set
			{
				m_colorAlertTop = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Background bottom color of the alert circle")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color AlertColorBottom
		{
			get { return m_colorAlertBottom; }
			set
			{
				m_colorAlertBottom = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Foreground color of the alert circle")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color AlertTextColor
		{
			get { return m_colorAlertText; }
			set
			{
				m_colorAlertText = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("Font of the alert text")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Font AlertTextFont
		{
			get { return m_fontAlertText; }
			set
			{
				m_fontAlertText = value;
				Invalidate();
			}
		}

		/// <summary>
		/// All four custom colours start as white, so the corner marks and the selected and
		/// highlight fills only stand out once they are set or BackColor differs.
		/// </summary>
		public MainMenuButton()
		{
			m_colorTR = Color.White;
			m_colorTL = Color.White;
			m_colorSelected = Color.White;
			m_colorHighlight = Color.White;

			currentState = StateEnum.NORMAL;

			m_iAlertCount = 0;
			m_iAlertSize = 18;
			m_colorAlertTop = Color.FromArgb(220, 000, 000);
			m_colorAlertBottom = Color.FromArgb(140, 015, 000);
			m_colorAlertText = Color.White;
			m_fontAlertText = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);

			Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, (0));

			MouseEnter += new EventHandler(OnMouseEnter);
			MouseLeave += new EventHandler(OnMouseLeave);
		}

		~MainMenuButton()
		{
			MouseEnter -= new EventHandler(OnMouseEnter);
			MouseLeave -= new EventHandler(OnMouseLeave);

			GC.Collect();
		}

		private void InitializeComponent()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Any exception raised while drawing is caught and ignored, so a failed paint leaves
			// only what had been drawn up to that point.
			try
			{
				Graphics g = e.Graphics;

				// The default branch covers NORMAL and any other value cast to StateEnum, and it
				// paints with the ordinary BackColor.
				switch (currentState)
				{
					case StateEnum.SELECTED:
						using (SolidBrush brush = new SolidBrush(SelectedColor))
							g.FillRectangle(brush, 0, 0, Width, Height);
						break;
					case StateEnum.HIGHLIGHT:
						using (SolidBrush brush = new SolidBrush(HighlightColor))
							g.FillRectangle(brush, 0, 0, Width, Height);
						break;
					default:
						using (SolidBrush brush = new SolidBrush(BackColor))
							g.FillRectangle(brush, 0, 0, Width, Height);
						break;
				}

				// Each top corner gets an L of three pixels: two across row 0 and one in row 1 at
				// the outer edge. It is skipped on buttons too small to hold them.
				if (Width > 2 && Height > 1)
				{
					using (SolidBrush brushTL = new SolidBrush(m_colorTL))
					{
						g.FillRectangle(brushTL, 0, 0, 2, 1);
						g.FillRectangle(brushTL, 0, 1, 1, 1);
					}

					using (SolidBrush brushTR = new SolidBrush(m_colorTR))
					{
						g.FillRectangle(brushTR, Width - 2, 0, 2, 1);
						g.FillRectangle(brushTR, Width - 1, 1, 1, 1);
					}
				}

				Size textSize = TextRenderer.MeasureText(g, Text, Font);

				// Centring rounds half up: Width 101 with text 40 wide gives (101 - 40 + 1) / 2 =
				// 31.
				int iLeft = (Width - textSize.Width + 1) / 2;
				int iTop = (Height - textSize.Height + 1) / 2;

				if (m_iAlertCount > 0)
				{
					// Shifts the text left so text and circle together look centred: AlertSize 18
					// moves it by 18 / 2 - 3 = 6 pixels. A size below 6 moves it right instead.
					iLeft -= (m_iAlertSize / 2) - 3;
				}

				// Text wider or taller than the button starts at the edge instead of at a negative
				// offset.
				if (iLeft < 0)
				{
					iLeft = 0;
				}

				if (iTop < 0)
				{
					iTop = 0;
				}

				using (SolidBrush brushText = new SolidBrush(ForeColor))
					g.DrawString(Text, Font,
						brushText, iLeft, iTop);

				if (m_iAlertCount > 0)
				{
					// The circle starts at the measured end of the text and is centred vertically
					// on its own: Height 40 with AlertSize 18 gives a top of (40 - 18 + 1) / 2 =
					// 11.
					iLeft += textSize.Width;
					iTop = (Height - m_iAlertSize + 1) / 2;

					g.SmoothingMode = SmoothingMode.AntiAlias;
					// The gradient runs vertically over exactly the circle's height, from the top
					// colour to the bottom colour.
					using (LinearGradientBrush brushAlert =
						new LinearGradientBrush(new Point(0, iTop),
																		new Point(0, iTop + m_iAlertSize),
																		m_colorAlertTop,
																		m_colorAlertBottom))
						g.FillEllipse(brushAlert, iLeft, iTop, m_iAlertSize, m_iAlertSize);

					using (Pen penAlert = new Pen(m_colorAlertText, 1))
						g.DrawEllipse(penAlert, iLeft, iTop, m_iAlertSize,
							m_iAlertSize);

					SizeF textMeasurement =
						g.MeasureString(m_iAlertCount.ToString(), m_fontAlertText);

					// Centres the count inside the circle: AlertSize 18 with a count measuring 10
					// wide adds (18 - 10 + 1) / 2 = 4.5, truncated to 4.
					iLeft += (int) (((m_iAlertSize - textMeasurement.Width) + 1) / 2.0f);
					iTop += (int) ((m_iAlertSize - textMeasurement.Height) / 2.0f);

					using (SolidBrush brushAlertText = new SolidBrush(m_colorAlertText))
						g.DrawString(m_iAlertCount.ToString(), m_fontAlertText,
							brushAlertText, iLeft, iTop);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Hover only toggles between NORMAL and HIGHLIGHT; a SELECTED button stays as it is.
		/// </summary>
		public void OnMouseEnter(object sender, EventArgs e)
		{
			if (currentState != StateEnum.SELECTED)
			{
				currentState = StateEnum.HIGHLIGHT;
				Invalidate();
			}
		}

		/// <summary>
		/// Leaving always returns a non-selected button to NORMAL rather than to any earlier state.
		/// </summary>
		public void OnMouseLeave(object sender, EventArgs e)
		{
			if (currentState != StateEnum.SELECTED)
			{
				currentState = StateEnum.NORMAL;
				Invalidate();
			}
		}
	}
}
