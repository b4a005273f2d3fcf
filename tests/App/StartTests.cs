using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.UI;
using Xunit;

namespace Lanvitra.Tests.App
{
	/// <summary>
	/// The program as it starts: the real exe (004) on a client folder, its login window and the
	/// main window with the sections that are in the build.
	/// </summary>
	[Collection("App exe")]
	public class StartTests
	{
		private const string LoginTitle = "LANVITRA - Anmeldung";

		[Fact]
		public void ExeReachesTheLoginWindowWithTheClientAndItsUser()
		{
			using (ProgramFolder program = new ProgramFolder())
			{
				program.Start();

				Assert.True(program.WaitForWindow(LoginTitle, 90), "no login window\n" + program.Log);
				Assert.NotEmpty(program.FindWindows(program.MandantName));
				Assert.NotEmpty(program.FindWindows(program.Kuerzel));
			}
		}

		[Fact]
		public void RightPasswordOpensTheMainWindowAndEachSectionFromItsButton()
		{
			using (ProgramFolder program = new ProgramFolder())
			{
				program.Start();
				Assert.True(program.WaitForWindow(LoginTitle, 90), "no login window\n" + program.Log);

				program.Type(LoginTitle, program.Passwort);
				program.Key("Return");

				Assert.True(program.WaitForWindow("LANVITRA - " + program.MandantName, 60), "no main window\n" + program.Log);
				Assert.Empty(program.FindWindows(LoginTitle));

				// each host once, from the first of its buttons
				foreach (KeyValuePair<MainMenuItems, Type> host in Hosts().GroupBy(h => h.Value).Select(g => g.OrderBy(h => h.Key).First()))
				{
					// a click while the window still rebuilds the previous section may get lost:
					// the button is clicked again (at most three times)
					bool bOpened = false;
					for (int i = 0; i < 3 && !bOpened; i++)
					{
						program.Click(MenuTexts()[host.Key]);
						bOpened = program.WaitForWindow(host.Value.Name, 20);
					}
					Assert.True(bOpened, host.Key + " did not open " + host.Value.Name + "\n" + program.Log);
					// the section finishes building its screens before the next button is clicked
					program.WaitForIdle(60);
				}
				Assert.DoesNotContain("Exception", program.Log);
			}
		}

		[Fact]
		public void WrongPasswordIsRefusedAndTheLoginStays()
		{
			using (ProgramFolder program = new ProgramFolder())
			{
				program.Start();
				Assert.True(program.WaitForWindow(LoginTitle, 90), "no login window\n" + program.Log);

				program.Type(LoginTitle, "falsch");
				program.Key("Return");

				Assert.True(program.WaitForWindow("IDS_WRONG_PASSWORD", 30), "no refusal\n" + program.Log);
				Assert.NotEmpty(program.FindWindows(LoginTitle));
				Assert.Empty(program.FindWindows("LANVITRA - " + program.MandantName));
			}
		}

		[Fact]
		public void RepairFromTheLoginWindowCompactsThePoolDatabaseWhichStillOpens()
		{
			using (ProgramFolder program = new ProgramFolder())
			{
				program.Start();
				Assert.True(program.WaitForWindow(LoginTitle, 90), "no login window\n" + program.Log);
				program.Type(LoginTitle, program.Passwort);

				// right-click: "Datenbank reparieren", the only entry of the menu
				program.Click(LoginTitle, "3");
				program.WaitForIdle(10);
				program.Key("Down");
				program.Key("Return");
				Assert.True(program.WaitForWindow("Abgeschlossen", 30), "no repair\n" + program.Log);
				Assert.True(File.Exists(Path.Combine(program.Folder, program.Ledger.Nummer.ToString("0000"), "poolRep.db3")));
				program.Click("OK");
				program.WaitForIdle(10);

				program.Click("Anmelden");
				Assert.True(program.WaitForWindow("LANVITRA - " + program.MandantName, 60), "no main window\n" + program.Log);
			}
		}

		/// <summary>
		/// The sections of the main window that are in the build (menu entry → host form).
		/// </summary>
		private static Dictionary<MainMenuItems, Type> Hosts()
		{
			return (Dictionary<MainMenuItems, Type>)typeof(MainForm).GetField("s_dictHosts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		}

		private static Dictionary<MainMenuItems, string> MenuTexts()
		{
			return (Dictionary<MainMenuItems, string>)typeof(MainForm).GetField("s_dictMenuTexts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		}
	}
}
