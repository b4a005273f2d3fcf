// Stand-in for the document scanner (a device: the native TWAIN scan library and Windows Image
// Acquisition, neither to be had on Linux). The feeder is a folder of page images (or PDFs): a
// scan takes the pages from it in name order, writes them as <target>00.<ext>, <target>01.<ext>
// … and moves them into the folder's "Gescannt" subfolder, as paper leaves a feeder. Bitmaps are
// written as JPEG, as the scan library hands them on. The folder is the appSettings value
// "ScannerFolder" (default: the folder "Scanner" in the user's documents); SelectSource lets the
// user pick it.

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Scanner
{
	public static class FolderScanner
	{
		private static readonly string[] Extensions = { ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".bmp", ".gif", ".pdf" };

		private static string s_strFolder;

		/// <summary>
		/// The feeder folder.
		/// </summary>
		public static string Folder
		{
			get
			{
				if (string.IsNullOrEmpty(s_strFolder))
				{
					s_strFolder = ConfigurationManager.AppSettings["ScannerFolder"];
					if (string.IsNullOrEmpty(s_strFolder))
						s_strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Scanner");
				}
				return s_strFolder;
			}
			set { s_strFolder = value; }
		}

		/// <summary>
		/// Scans the pages of the spec ("2", "1+, 1": each entry a page count, "+" for both sides;
		/// empty: every page in the feeder) into strTarget + "NN" + extension. Returns 1 when at
		/// least one page was scanned, 0 when the feeder is empty, -1 when the folder is missing.
		/// </summary>
		public static int Scan(string strTarget, string strPages)
		{
			if (!Directory.Exists(Folder))
				return -1;

			List<string> listPages = Directory.GetFiles(Folder)
				.Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
				.OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase)
				.ToList();
			int iCount = GetPageCount(strPages);
			if (iCount > 0 && iCount < listPages.Count)
				listPages = listPages.GetRange(0, iCount);
			if (listPages.Count == 0)
				return 0;

			string strDone = Path.Combine(Folder, "Gescannt");
			Directory.CreateDirectory(strDone);
			for (int i = 0; i < listPages.Count; i++)
			{
				string strPage = listPages[i];
				string strExtension = Path.GetExtension(strPage).ToLowerInvariant();
				string strFile = strTarget + i.ToString("00");
				if (strExtension == ".bmp")
				{
					using (Image image = Image.FromFile(strPage))
						image.Save(strFile + ".jpg", ImageFormat.Jpeg);
				}
				else
				{
					File.Copy(strPage, strFile + strExtension, true);
				}
				string strMoved = Path.Combine(strDone, Path.GetFileName(strPage));
				if (File.Exists(strMoved))
					File.Delete(strMoved);
				File.Move(strPage, strMoved);
			}
			return 1;
		}

		/// <summary>
		/// Lets the user pick the feeder folder.
		/// </summary>
		public static void SelectSource()
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.Description = "Ordner mit den Seiten für den Scanner";
				dlg.SelectedPath = Folder;
				if (dlg.ShowDialog() == DialogResult.OK)
					Folder = dlg.SelectedPath;
			}
		}

		private static int GetPageCount(string strPages)
		{
			int iCount = 0;
			foreach (string strEntry in (strPages ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int iPages;
				bool bBoth = strEntry.Contains("+");
				if (int.TryParse(strEntry.Replace("+", "").Trim(), out iPages))
					iCount += bBoth ? 2 * iPages : iPages;
			}
			return iCount;
		}
	}
}
