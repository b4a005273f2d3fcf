using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Check box that draws a dotted line from its text to the right edge.
	/// </summary>
	[ToolboxBitmap(typeof(CheckBox))]
	public class DottedCheckBox : CheckBox
    {
		#region constructor

		public DottedCheckBox()
		{
		}


		~DottedCheckBox()
		{
			GC.Collect();
		}

		#endregion

		#region protected methods

		/// <summary>
		/// The leader line is drawn after the base painting so it lies on top of the rendered check
		/// box.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);

			try
			{
				// Create a pen.
				Pen blackPen = new Pen(ForeColor);

				blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

				// paint text optimized for the text type
				Graphics g = pevent.Graphics;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

				// get the size (height) of the text
				Size TextSize =TextRenderer.MeasureText(g, Text, Font);

				// Vertical position near the text baseline; the fixed offsets of 5 and 25 pixels
				// are tuned to the standard check box layout.
				int iHeight = TextSize.Height + (Height - Padding.Top - Padding.Bottom - TextSize.Height + 1) / 2 - 5;

				// draw the dotted line
				g.DrawLine(blackPen, TextSize.Width + Padding.Left, iHeight, Width - Padding.Right - 25, iHeight);
			}
			catch (Exception) {}
		}
		#endregion
	}
}
