using System.IO;
using System.Runtime.InteropServices;

namespace Lanravan.Erfassung.FastAPI
{
	/// <summary>
	/// One entry found by FindFirstFile/FindNextFile: its attributes and name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public class WIN32_FIND_DATA
	{
		public FileAttributes dwFileAttributes;
		public string cFileName;
	}
}
