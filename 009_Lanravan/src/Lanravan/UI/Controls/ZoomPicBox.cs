using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Bildanzeige mit Zoom- und Scrollfunktion
	/// </summary>
	[ToolboxBitmap(typeof(PictureBox))]
	public class ZoomPicBox : ScrollableControl
	{
		/// <summary>
		/// Angezeigtes Bild
		/// </summary>
		protected Image m_pImage;
		/// <summary>
		/// Bild an Fenstergröße anpassen
		/// </summary>
		protected bool m_bZoomToFit;
		/// <summary>
		/// Aktueller Zoomfaktor
		/// </summary>
		protected double m_dZoom;
		/// <summary>
		/// Interpolation beim Zoomen
		/// </summary>
		protected InterpolationMode m_interpolationMode;
		/// <summary>
		/// Bild ist ein Logo
		/// </summary>
		protected bool m_bIsLogo;

		/// <summary>
		/// Bild ist ein Logo
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Picture is Logo")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool IsLogo
		{
			// Only stored here; read by ZoomToFit and OnPaint, which call Invalidate themselves.
			get { return this.m_bIsLogo; }
			set { this.m_bIsLogo = value; }
		}

		/// <summary>
		/// Anzuzeigendes Bild. Mehrseitige Bilder werden nebeneinander dargestellt.
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Picture to be displayed")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Image Picture
		{
			get { return this.m_pImage; }
			set
			{
				// Defaults to one page. If GetFrameCount throws ExternalException (no page
				// dimension), the image is shown as a single page.
				int pageCount = 1;
				try
				{
					if (value != null)
					{
						pageCount = value.GetFrameCount(FrameDimension.Page);
					}
				}
				catch (ExternalException)
				{
				}

				if (pageCount < 2)
				{
					this.m_pImage = value;
				}
				else
				{
					// Each page adds its width plus a 5-pixel gap. For example, pages 100 and 80
					// wide give 190, and the bitmap is 185 wide because the last gap is dropped.
					int totalWidth = 0;
					int maxHeight = 0;

					for (int page = 0; page < pageCount; page++)
					{
						// SelectActiveFrame changes what Width and Height return, so it must come
						// before they are read.
						value.SelectActiveFrame(FrameDimension.Page, page);
						totalWidth += value.Width + 5;
						if (value.Height > maxHeight)
						{
							maxHeight = value.Height;
						}
					}

					Image combined = new Bitmap(totalWidth - 5, maxHeight);
					Graphics g = Graphics.FromImage(combined);
					g.PageUnit = GraphicsUnit.Pixel;
					int offsetX = 0;
					Pen separator = new Pen(Color.Black, 1f);
					separator.DashStyle = DashStyle.Dash;

					for (int page = 0; page < pageCount; page++)
					{
						value.SelectActiveFrame(FrameDimension.Page, page);
						g.InterpolationMode = InterpolationMode.NearestNeighbor;
						g.DrawImageUnscaled(value, offsetX, 0);
						// The dashed separator sits in the middle of the 5-pixel gap after each
						// page.
						g.DrawLine(separator, offsetX + value.Width + 2, 0, offsetX + value.Width + 2, maxHeight);
						offsetX += value.Width + 5;
					}

					this.m_pImage = combined;
					g.Dispose();
				}

				// Re-fit or rescale so the scroll range matches the new image size.
				if (this.m_bZoomToFit)
				{
					this.ZoomToFit();
				}
				else
				{
					this.UpdateScaleFactor();
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Zoomfaktor
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Zoom value")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public double Zoom
		{
			get { return this.m_dZoom; }
			set
			{
				// Setting Zoom always leaves fit mode and turns scrolling back on.
				AutoScroll = true;
				this.m_bZoomToFit = false;
				double ratio = 0d;

				if (value <= 0d)
				{
					value = 0.1;
				}

				// Ratio of new zoom to old. For example, 1.0 to 2.0 gives 2.
				ratio = value / this.m_dZoom;
				this.m_dZoom = value;

				// AutoScrollPosition reads back negative but is set with positive values, hence
				// the * -1. When shrinking, the position is set before the scroll range shrinks.
				// When enlarging, the range grows first so the larger position isn't clamped.
				if (ratio < 1d)
				{
					AutoScrollPosition = new Point(
						(int)(AutoScrollPosition.X * ratio * -1d - this.Width / 2d * ratio),
						(int)(AutoScrollPosition.Y * ratio * -1d - this.Height / 2d * ratio));
					this.UpdateScaleFactor();
				}
				else
				{
					this.UpdateScaleFactor();
					AutoScrollPosition = new Point(
						(int)(AutoScrollPosition.X * ratio * -1d + this.Width / 2d),
						(int)(AutoScrollPosition.Y * ratio * -1d + this.Height / 2d));
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Interpolation beim Zoomen
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Interpolation mode to use while zooming")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public InterpolationMode InterpolMode
		{
			get { return this.m_interpolationMode; }
			set { this.m_interpolationMode = value; }
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ZoomPicBox()
		{
			// Double-buffered user painting with a full redraw on resize.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			AutoScroll = true;
			this.m_bZoomToFit = false;
			this.m_dZoom = 1d;
			this.m_interpolationMode = InterpolationMode.Bicubic;
			this.Resize += new EventHandler(this.OnResize);
		}

		/// <summary>
		/// Destruktor.
		/// </summary>
		~ZoomPicBox()
		{
			this.Resize -= new EventHandler(this.OnResize);
			GC.Collect();
		}

		/// <summary>
		/// Bild an die Größe des Controls anpassen
		/// </summary>
		public void ZoomToFit()
		{
			// Fit mode hides scrollbars and stays on until Zoom is set.
			AutoScroll = false;
			this.m_bZoomToFit = true;

			if (this.m_pImage == null)
			{
				return;
			}

			// For example, a 400x300 control and an 800x400 image give zoomX 0.5 and zoomY 0.75.
			// The smaller value, 0.5, makes the whole image fit.
			double zoomX = (double)this.Width / (double)this.m_pImage.Width;
			double zoomY = (double)this.Height / (double)this.m_pImage.Height;

			// A logo that already fits keeps its current zoom instead of being enlarged.
			if (!IsLogo || (IsLogo && (this.m_pImage.Width > this.Width || this.m_pImage.Height > this.Height)))
			{
				this.m_dZoom = zoomX < zoomY ? zoomX : zoomY;
			}

			this.UpdateScaleFactor();
			this.Invalidate();
		}

		/// <summary>
		/// Ansicht auf den übergebenen Punkt zentrieren
		/// </summary>
		/// <param name="p">Punkt im Bild</param>
		/// <param name="dZoom">Zoomfaktor</param>
		public void CenterTo(Point p, double dZoom)
		{
			if (this.m_pImage == null)
			{
				return;
			}

			// Subtract half the control size so point p ends up in the middle of the view.
			p.X = (int)(p.X * dZoom) - this.Width / 2;
			p.Y = (int)(p.Y * dZoom) - this.Height / 2;
			int scrollX = p.X;
			int scrollY = p.Y;
			AutoScrollPosition = new Point(scrollX, scrollY);
		}

		protected void OnResize(object sender, System.EventArgs e)
		{
			if (this.m_bZoomToFit)
			{
				this.ZoomToFit();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.m_pImage == null)
			{
				// With no image, draw the background and a dashed frame with 10-pixel rounded
				// corners.
				base.OnPaintBackground(e);

				Rectangle bounds = this.ClientRectangle;
				// Shrink by one so the right and bottom edges of the frame stay inside the client
				// area.
				bounds.Width -= 1;
				bounds.Height -= 1;

				Rectangle corner = this.ClientRectangle;
				corner.Width = 10;
				corner.Height = 10;

				GraphicsPath frame = new GraphicsPath();
				frame.AddArc(corner, 180f, 90f);
				corner.X = bounds.Right - 10;
				frame.AddArc(corner, 270f, 90f);
				corner.Y = bounds.Bottom - 10;
				frame.AddArc(corner, 0f, 90f);
				corner.X = bounds.Left;
				frame.AddArc(corner, 90f, 90f);
				frame.CloseFigure();

				Pen framePen = new Pen(Color.FromArgb(189, 207, 222));
				framePen.DashStyle = DashStyle.Dash;
				e.Graphics.DrawPath(framePen, frame);
				return;
			}

			base.OnPaint(e);
			e.Graphics.PageUnit = GraphicsUnit.Pixel;
			e.Graphics.InterpolationMode = this.m_interpolationMode;

			int posX = AutoScrollPosition.X;
			int posY = AutoScrollPosition.Y;

			// If the scaled image is narrower than the control, centre it instead of using the
			// scroll position. For example, width 400 and image 200 at zoom 1 give posX 100.
			if (this.Width > this.m_pImage.Width * (float)this.m_dZoom)
			{
				posX = (int)(this.Width / 2 - this.m_pImage.Width * this.m_dZoom / 2d);
			}
			if (this.Height > this.m_pImage.Height * (float)this.m_dZoom)
			{
				posY = (int)(this.Height / 2 - this.m_pImage.Height * this.m_dZoom / 2d);
			}

			try
			{
				if (IsLogo)
				{
					double logoZoom = this.m_dZoom;
					// A logo smaller than the control is drawn at natural size, anchored to the
					// bottom-right corner.
					if (this.m_pImage.Width < this.Width && this.m_pImage.Height < this.Height)
					{
						logoZoom = 1d;
					}
					e.Graphics.DrawImage(this.m_pImage,
						(int)(this.Width - this.m_pImage.Width * logoZoom),
						(int)(this.Height - this.m_pImage.Height * logoZoom),
						(int)(this.m_pImage.Width * logoZoom),
						(int)(this.m_pImage.Height * logoZoom));
				}
				else
				{
					e.Graphics.DrawImage(this.m_pImage, posX, posY, (int)(this.m_pImage.Width * this.m_dZoom), (int)(this.m_pImage.Height * this.m_dZoom));
				}
			}
			catch (OutOfMemoryException)
			{
				// Dropping the image makes later paints show the empty frame.
				this.m_pImage = null;
				MessageBox.Show("Nicht genügend Arbeitsspeicher zum Anzeigen des Bildes!", "Not enuogh memory", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (OverflowException)
			{
				// A scaled size too large for int halves the zoom, then repaints at once.
				Zoom /= 2d;
				this.Update();
			}
		}

		/// <summary>
		/// Scrollbereich an Bildgröße und Zoom anpassen
		/// </summary>
		protected void UpdateScaleFactor()
		{
			if (this.m_pImage == null)
			{
				AutoScrollMargin = this.Size;
				return;
			}

			// Adding 0.5 rounds to the nearest pixel. For example, 101 * 1.5 = 151.5 becomes 152.
			AutoScrollMinSize = new Size((int)(this.m_pImage.Width * this.m_dZoom + 0.5), (int)(this.m_pImage.Height * this.m_dZoom + 0.5));
		}
	}
}
