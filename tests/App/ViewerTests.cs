using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.UI;
using Lanvitra.Tests.Part009;
using Xunit;

namespace Lanvitra.Tests.App
{
	/// <summary>
	/// The receipt viewer and the pool list beside the entry screens.
	/// </summary>
	[Collection("Part009 WinForms")]
	public class ViewerTests
	{
		private static T Find<T>(Control parent, string strName) where T : Control
		{
			return (T)parent.Controls.Find(strName, true).Single();
		}

		[Fact]
		public void ViewerShowsTheReceiptsOfTheCashBookEntryAndLeafsThroughThem()
		{
			string strFolder = Path.Combine(Path.GetTempPath(), "lanvitra-beleg-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strFolder);
			string strWide = Path.Combine(strFolder, "a.png");
			string strHigh = Path.Combine(strFolder, "b.jpg.dat");
			using (Bitmap b = new Bitmap(40, 20)) b.Save(strWide);
			using (Bitmap b = new Bitmap(20, 40)) b.Save(strHigh, System.Drawing.Imaging.ImageFormat.Jpeg);
			AppContext.Context.CurrentKassenbuchBuchung = new KassenbuchBuchung { Belege = new List<string> { strWide, strHigh } };
			try
			{
				Ui.Sta(() =>
				{
					using (BelegForm form = new BelegForm(false, false))
					{
						form.Show();
						Application.DoEvents();
						Assert.Equal("1 / 2", Find<Label>(form, "labelPage").Text);
						Assert.Equal(new Size(40, 20), Find<ZoomPicBox>(form, "zoomPicBox").Picture.Size);

						Find<Button>(form, "buttonNext").PerformClick();

						Assert.Equal("2 / 2", Find<Label>(form, "labelPage").Text);
						Assert.Equal(new Size(20, 40), Find<ZoomPicBox>(form, "zoomPicBox").Picture.Size);
						Assert.False(Find<Button>(form, "buttonNext").Enabled);
						Assert.True(Find<Button>(form, "buttonPrevious").Enabled);
					}
				});
			}
			finally
			{
				AppContext.Context.CurrentKassenbuchBuchung = null;
				Directory.Delete(strFolder, true);
			}
		}

		[Fact]
		public void PoolListShowsTheImportPreviewAndTheChosenRowBecomesTheCurrentBooking()
		{
			Buchung hFirst = new Buchung { Buchungstext = "Miete" };
			Buchung hSecond = new Buchung { Buchungstext = "Strom" };
			try
			{
				Ui.Sta(() =>
				{
					using (SmallPoolForm form = new SmallPoolForm(null, BuchungsType.ImportFakturaPreview, true, false))
					{
						form.Show();
						DataGridView grid = Find<DataGridView>(form, "dataGridBuchungen");
						Assert.Equal(0, grid.Rows.Count);

						AppContext.Context.FakturaImportBuchungen = new LinkedList<Buchung>(new[] { hFirst, hSecond });
						Application.DoEvents();

						Assert.Equal(new[] { "Miete", "Strom" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
						grid.CurrentCell = grid.Rows[1].Cells[0];
						Application.DoEvents();
						Assert.Same(hSecond, AppContext.Context.CurrentBuchung);
					}
				});
			}
			finally
			{
				AppContext.Context.FakturaImportBuchungen = null;
				AppContext.Context.SetCurrentBuchung(null, false);
			}
		}
	}
}
