using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Lanvitra.Tests.App
{
	/// <summary>
	/// The program's exe runs one at a time in these tests (one X display, one login).
	/// </summary>
	[Xunit.CollectionDefinition("App exe", DisableParallelization = true)]
	public class AppExeCollection
	{
	}

	/// <summary>
	/// A program folder of its own for one run of the real exe: the built program with its
	/// template databases (004_LanravanErfassung/bin/Debug, linked), the client folder the ledger
	/// stand-in (stubs/Ledger) writes for the shared test client (Data/Mandant.txt) with one open
	/// pool, and a home folder of its own for the user registry. The exe is started with
	/// mono on the test's X display (the tests run under xvfb-run) and driven with xdotool.
	/// </summary>
	internal sealed class ProgramFolder : IDisposable
	{
		private readonly string m_strRoot;
		private Process m_hProcess;

		public ProgramFolder()
		{
			m_strRoot = Path.Combine(Path.GetTempPath(), "lanvitra-app-" + Guid.NewGuid().ToString("N"));
			Folder = Path.Combine(m_strRoot, "program");
			Directory.CreateDirectory(Folder);
			Directory.CreateDirectory(Path.Combine(m_strRoot, "home"));

			string strBuild = ExeFolder();
			foreach (string strEntry in Directory.GetFileSystemEntries(strBuild))
				Run("ln", "-s", strEntry, Path.Combine(Folder, Path.GetFileName(strEntry)));

			// The client folder, written by the ledger stand-in from the shared test client.
			Ledger = global::Ledger.LedgerClient.Parse(File.ReadAllText(Lanvitra.Tests.Data.ClientFolder.DescriptionFile));
			string strClient = Ledger.WriteExport(Folder);
			// one open pool of March of the ledger year, which the entry sections open
			RunSql(Path.Combine(strClient, "pool.db3"), "INSERT INTO Pool (Name, AngelegtVon, AngelegtUm, Monat, Nummer, PoolType) VALUES ('Maerz', '"
				+ Kuerzel + "', '" + Ledger.Jahr + "-03-01T08:00:00', " + (Ledger.Jahr * 100 + 3) + ", 1, 0);");
		}

		/// <summary>
		/// Runs the SQL text on the database file (Debian's sqlite3).
		/// </summary>
		private void RunSql(string strDatabase, string strSql)
		{
			string strScript = Path.Combine(m_strRoot, "script.sql");
			File.WriteAllText(strScript, strSql);
			Run("sqlite3", "-bail", strDatabase, ".read '" + strScript + "'");
		}

		/// <summary>The test client of the ledger stand-in (Data/Mandant.txt).</summary>
		public global::Ledger.LedgerClient Ledger { get; }

		/// <summary>The first user of the test client: short name and password.</summary>
		public string Kuerzel
		{
			get { return User[0]; }
		}

		public string Passwort
		{
			get { return User[2]; }
		}

		private string[] User
		{
			get { return Ledger.Rows("Benutzer").First(); }
		}

		/// <summary>The client's name as the program shows it (Name1 Name2).</summary>
		public string MandantName
		{
			get { return (Ledger.Value("Mandant", "Name1") + " " + Ledger.Value("Mandant", "Name2")).Trim(); }
		}

		/// <summary>The program folder (the exe's StartupPath).</summary>
		public string Folder { get; }

		/// <summary>
		/// The built program next to the tests: 004_LanravanErfassung/bin/Debug of this checkout.
		/// </summary>
		public static string ExeFolder()
		{
			string strTests = Path.GetDirectoryName(typeof(ProgramFolder).Assembly.Location);
			return Path.GetFullPath(Path.Combine(strTests, "..", "..", "..", "004_LanravanErfassung", "bin", "Debug"));
		}

		/// <summary>
		/// Starts the exe (mono, MONO_IOMAP=all) in the program folder, in the German locale its
		/// users run it in (amounts typed as 150,00).
		/// </summary>
		public void Start()
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, "LanravanErfassung.exe") + "\"")
			{
				WorkingDirectory = Folder,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			info.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
			info.EnvironmentVariables["HOME"] = Path.Combine(m_strRoot, "home");
			m_hProcess = Process.Start(info);
			m_hProcess.OutputDataReceived += (s, e) => { };
			m_hProcess.ErrorDataReceived += (s, e) => { };
			m_hProcess.BeginOutputReadLine();
			m_hProcess.BeginErrorReadLine();
		}

		public bool HasExited
		{
			get { return m_hProcess == null || m_hProcess.HasExited; }
		}

		/// <summary>
		/// The X windows whose name (a form's or control's text) is exactly the text; the
		/// program's windows only.
		/// </summary>
		public List<string> FindWindows(string strName)
		{
			StringBuilder sbPattern = new StringBuilder("^");
			foreach (char ch in strName)
			{
				if (".^$*+?()[]{}|\\".IndexOf(ch) >= 0)
					sbPattern.Append('\\');
				sbPattern.Append(ch);
			}
			string strOutput = Xdotool(false, "search", "--onlyvisible", "--name", sbPattern.Append('$').ToString());
			return strOutput.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
		}

		/// <summary>
		/// Waits until a window with the name shows (true) or the time is over (false).
		/// </summary>
		public bool WaitForWindow(string strName, int iSeconds)
		{
			DateTime dtEnd = DateTime.Now.AddSeconds(iSeconds);
			while (DateTime.Now < dtEnd)
			{
				if (FindWindows(strName).Count > 0)
					return true;
				if (HasExited)
					return false;
				Thread.Sleep(250);
			}
			return false;
		}

		/// <summary>
		/// Waits until the program has done its work (its processor time, /proc/PID/stat, grows by
		/// less than 50 ms in each of two half seconds after another) or the time is over.
		/// </summary>
		public void WaitForIdle(int iSeconds)
		{
			DateTime dtEnd = DateTime.Now.AddSeconds(iSeconds);
			long lLast = CpuTicks();
			int iQuiet = 0;
			while (iQuiet < 2 && DateTime.Now < dtEnd && !HasExited)
			{
				Thread.Sleep(500);
				long lNow = CpuTicks();
				iQuiet = lNow - lLast < 5 ? iQuiet + 1 : 0;
				lLast = lNow;
			}
		}

		/// <summary>User and system time of the program in clock ticks (1/100 s).</summary>
		private long CpuTicks()
		{
			try
			{
				string strStat = File.ReadAllText("/proc/" + m_hProcess.Id + "/stat");
				string[] fields = strStat.Substring(strStat.LastIndexOf(')') + 2).Split(' ');
				return long.Parse(fields[11]) + long.Parse(fields[12]);
			}
			catch (IOException)
			{
				return 0;
			}
		}

		/// <summary>
		/// Gives the window the keyboard focus and types the text (XTEST keys).
		/// </summary>
		public void Type(string strWindowName, string strText)
		{
			string strWindow = FindWindows(strWindowName).First();
			Xdotool(true, "windowfocus", "--sync", strWindow);
			Xdotool(true, "type", "--delay", "30", strText);
		}

		public void Key(string strKey)
		{
			Xdotool(true, "key", strKey);
		}

		/// <summary>
		/// Clicks into the window with the name (a button by its text); button "3" right-clicks.
		/// </summary>
		public void Click(string strWindowName, string strButton = "1")
		{
			string strWindow = FindWindows(strWindowName).First();
			Xdotool(true, "mousemove", "--window", strWindow, "5", "5", "click", strButton);
		}

		/// <summary>
		/// The program's log (Lanvitra.log in the program folder), for failure messages.
		/// </summary>
		public string Log
		{
			get
			{
				string strLog = Path.Combine(Folder, "Lanvitra.log");
				return File.Exists(strLog) ? File.ReadAllText(strLog) : string.Empty;
			}
		}

		public void Dispose()
		{
			try
			{
				if (m_hProcess != null && !m_hProcess.HasExited)
				{
					m_hProcess.Kill();
					m_hProcess.WaitForExit(10000);
				}
			}
			catch (InvalidOperationException)
			{
			}
			try
			{
				Directory.Delete(m_strRoot, true);
			}
			catch (IOException)
			{
			}
		}

		private static string Xdotool(bool bCheck, params string[] args)
		{
			return Run(bCheck, "xdotool", args);
		}

		private static string Run(string strFile, params string[] args)
		{
			return Run(true, strFile, args);
		}

		private static string Run(bool bCheck, string strFile, params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo(strFile, string.Join(" ", args.Select(Quote)))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			using (Process hProcess = Process.Start(info))
			{
				string strOutput = hProcess.StandardOutput.ReadToEnd();
				string strError = hProcess.StandardError.ReadToEnd();
				hProcess.WaitForExit();
				if (bCheck && hProcess.ExitCode != 0)
					throw new InvalidOperationException(strFile + " " + string.Join(" ", args) + ": " + strError);
				return strOutput;
			}
		}

		private static string Quote(string strArg)
		{
			StringBuilder sb = new StringBuilder("\"");
			foreach (char ch in strArg)
			{
				if (ch == '"' || ch == '\\')
					sb.Append('\\');
				sb.Append(ch);
			}
			return sb.Append('"').ToString();
		}
	}
}
