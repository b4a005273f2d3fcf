using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Xunit;

namespace Lanvitra.Tests.Part009
{
	[Collection("Part009 WinForms")]
	public class PaintTests
	{
		private const int WM_MOUSEMOVE = 0x0200;

		private static Color ScreenPixel(Control control, int x, int y)
		{
			control.Refresh();
			Application.DoEvents();
			using (Bitmap bmp = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.CopyFromScreen(control.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
				return bmp.GetPixel(0, 0);
			}
		}

		[Fact]
		public void FlatTabsAreDrawnInTheirColoursAndTheTabUnderTheMouseLightsUp()
		{
			Ui.Sta(() =>
			{
				FlatTabControl tabs = new FlatTabControl
				{
					Size = new Size(300, 150),
					HotTrack = true,
					myBackColor = Color.Blue,
					InactiveColor = Color.Green,
					MouseOverColor = Color.Orange,
					TabBorderColor = Color.Black,
					BorderColor = Color.Red
				};
				tabs.TabPages.Add(new TabPage("Kostenstellen") { BackColor = Color.Yellow });
				tabs.TabPages.Add(new TabPage("Kostenträger") { BackColor = Color.Yellow });
				Ui.Show(tabs);

				Rectangle first = tabs.GetTabRect(0);
				Rectangle second = tabs.GetTabRect(1);
				using (Bitmap bmp = new Bitmap(tabs.Width, tabs.Height))
				{
					tabs.DrawToBitmap(bmp, new Rectangle(Point.Empty, tabs.Size));
					Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(first.X + 3, first.Y + 3).ToArgb());
					Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(second.X + 3, second.Y + 3).ToArgb());
					Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(tabs.Width - 5, first.Y + 3).ToArgb());
				}

				Ui.MouseMove(tabs, second.X + 5, second.Y + 5);
				using (Bitmap bmp = new Bitmap(tabs.Width, tabs.Height))
				{
					tabs.DrawToBitmap(bmp, new Rectangle(Point.Empty, tabs.Size));
					Assert.Equal(Color.Orange.ToArgb(), bmp.GetPixel(second.X + 3, second.Y + 3).ToArgb());
				}
			});
		}

		[Fact]
		public void PanelAndComboBorderArePaintedInTheirBorderColour()
		{
			Ui.Sta(() =>
			{
				BorderColorPanel panel = new BorderColorPanel { BorderColor = Color.Red, BackColor = Color.White, Size = new Size(100, 40) };
				EnterToTabComboBox combo = new EnterToTabComboBox { BorderColor = Color.Red, Width = 120 };
				combo.Items.Add("Bank");
				Ui.Show(panel, combo);

				Assert.Equal(Color.Red.ToArgb(), ScreenPixel(panel, 0, 20).ToArgb());
				Assert.Equal(Color.White.ToArgb(), ScreenPixel(panel, 20, 20).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), ScreenPixel(combo, 0, combo.Height / 2).ToArgb());
			});
		}

		[Fact]
		public void BlockHeaderShowsItsRightTextAndCornersInTheSurfaceColour()
		{
			Ui.Sta(() =>
			{
				BlockHeader header = new BlockHeader
				{
					Text = "Konto",
					TextRight = "Saldo 1.250,00",
					SurfaceColor = Color.Red,
					BackColor = Color.White,
					ForeColor = Color.Black,
					AutoSize = false,
					Size = new Size(300, 20)
				};
				Ui.Show(header);

				using (Bitmap bmp = new Bitmap(header.Width, header.Height))
				{
					header.DrawToBitmap(bmp, new Rectangle(Point.Empty, header.Size));
					Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
					Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(header.Width - 1, 0).ToArgb());

					bool bRightTextDrawn = false;
					for (int x = header.Width - 60; x < header.Width - 2; x++)
						for (int y = 2; y < header.Height - 2; y++)
							bRightTextDrawn |= bmp.GetPixel(x, y).R < 128;
					Assert.True(bRightTextDrawn);
				}
			});
		}

		[Fact]
		public void FlickerFreeTableLayoutPaintsOnlyAfterResume()
		{
			Ui.Sta(() =>
			{
				FlickerFreeTableLayout table = new FlickerFreeTableLayout { Size = new Size(100, 50) };
				int iPaints = 0;
				table.Paint += (s, e) => iPaints++;
				Ui.Show(table);

				table.SuspendLayout();
				iPaints = 0;
				table.Invalidate();
				table.Update();
				Application.DoEvents();
				Assert.Equal(0, iPaints);

				table.ResumeLayout();
				Application.DoEvents();
				Assert.True(iPaints > 0);
			});
		}
	}
}
