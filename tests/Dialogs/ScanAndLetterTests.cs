using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Mahnen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Tests.Data;
using Xunit;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra.Tests.Dialogs
{
	/// <summary>
	/// Scanning into the current booking (ScanDialog on the scanner stand-in) and the print
	/// positions of the dunning letter (EditMahntextPositionDialog), on the test client.
	/// </summary>
	[Collection(ClientFolder.Collection)]
	public class ScanAndLetterTests
	{
		[Fact]
		public void ScanAttachesThePagesOfTheFeederToTheBooking()
		{
			DialogUi.Run(client =>
			{
				string strFeeder = Path.Combine(client.ProgramFolder, "Einzug");
				Directory.CreateDirectory(strFeeder);
				foreach (string strName in new[] { "seite1.png", "seite2.png" })
				{
					using (Bitmap page = new Bitmap(20, 30))
						page.Save(Path.Combine(strFeeder, strName), ImageFormat.Png);
				}
				Scanner.FolderScanner.Folder = strFeeder;

				Pool hPool = new Pool { Name = "Scan", Monat = 202403, Nummer = 1, AngelegtUm = DateTime.Now, AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel };
				AppContext.Context.DBContext.SavePool(hPool);
				AppContext.Context.CurrentPool = hPool;
				// The booking screen makes the new booking of the pool the current one.
				AppContext.Context.CurrentBuchung = AppContext.Context.OpenBuchungen.Last.Value;
				AppContext.Context.Options.UseWIAScan = false;
				AppContext.Context.Options.ScanResolution = 150;

				ScanDialog dlg = new ScanDialog(ScanType.BelegScan);
				dlg.Show();
				Application.DoEvents();
				DialogUi.Click(dlg, "buttonSave");

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Equal(2, AppContext.Context.CurrentBuchung.GetBelegCount());
				Assert.Empty(Directory.GetFiles(strFeeder));
				Assert.Equal(2, Directory.GetFiles(Path.Combine(strFeeder, "Gescannt")).Length);
			});
		}

		[Fact]
		public void DunningPrintPositionsStayWhenOpenedAndSaved()
		{
			DialogUi.Run(client =>
			{
				AppContext.Context.DBContext.SaveMahntextPosition(new MahntextPosition { AdresseX = 1352, AdresseY = 1460, KundennummerX = 1352, KundennummerY = 4381,
					DatumX = 9817, DatumY = 4381, BlockX = 1352, BlockY = 5517, SeitenkopfX = 270, SeitenkopfY = 379, SeitenfussX = 270, SeitenfussY = 27 });

				for (int i = 0; i < 2; i++)
				{
					EditMahntextPositionDialog dlg = new EditMahntextPositionDialog();
					dlg.Show();
					Application.DoEvents();
					DialogUi.Click(dlg, "buttonSave");
					dlg.Close();
				}

				MahntextPosition hPosition = AppContext.Context.DBContext.GetMahntextPosition();
				Assert.Equal(new[] { 1352, 1460, 1352, 4381, 9817, 4381, 1352, 5517, 270, 379, 270, 27 },
					new[] { hPosition.AdresseX, hPosition.AdresseY, hPosition.KundennummerX, hPosition.KundennummerY, hPosition.DatumX, hPosition.DatumY,
						hPosition.BlockX, hPosition.BlockY, hPosition.SeitenkopfX, hPosition.SeitenkopfY, hPosition.SeitenfussX, hPosition.SeitenfussY });
			});
		}
	}
}
