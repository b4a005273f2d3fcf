using System;
using System.IO;
using System.Linq;
using Lanravan.Erfassung.FastAPI;
using Xunit;

namespace Lanvitra.Tests.Part009
{
	public class FastFileFunctionsTests : IDisposable
	{
		private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "Part009_" + Guid.NewGuid().ToString("N"));

		public FastFileFunctionsTests()
		{
			Directory.CreateDirectory(Path.Combine(m_strFolder, "Belege"));
			File.WriteAllText(Path.Combine(m_strFolder, "Scan1.TIF"), "");
			File.WriteAllText(Path.Combine(m_strFolder, "Liste.txt"), "");
			File.WriteAllText(Path.Combine(m_strFolder, ".versteckt.tif"), "");
		}

		public void Dispose()
		{
			Directory.Delete(m_strFolder, true);
		}

		private static string[] Names(System.Collections.Generic.List<string> paths)
		{
			return paths.Select(p => p.Substring(p.LastIndexOfAny(new[] { '\\', '/' }) + 1)).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void FilesAndFoldersAreListedWithTheirFilters()
		{
			FastFileFunctions files = FastFileFunctions.Instance;

			Assert.Equal(new[] { ".versteckt.tif", "Scan1.TIF" }, Names(files.FindFiles(m_strFolder, "*.tif")));
			Assert.Equal(new[] { "Liste.txt", "Scan1.TIF" }, Names(files.GetFiles(m_strFolder)));
			Assert.Equal(new[] { "Belege" }, Names(files.GetDirectories(m_strFolder)));
		}

		[Fact]
		public void AMissingOrEmptyFolderGivesNoEntries()
		{
			FastFileFunctions files = FastFileFunctions.Instance;
			files.GetFiles(m_strFolder);

			Assert.Empty(files.GetFiles(Path.Combine(m_strFolder, "fehlt")));
			Assert.Empty(files.GetFiles(Path.Combine(m_strFolder, "Belege")));
			Assert.Empty(files.GetDirectories(Path.Combine(m_strFolder, "Belege")));
			Assert.Empty(files.FindFiles(m_strFolder, "*.pdf"));
		}
	}
}
