using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace Lanravan.Erfassung.FastAPI
{
    #region SafeFindHandle

    /// <summary>
    /// Find handle of FindFirstFile: holds the entries FindNextFile has not handed out yet. A
    /// search that found nothing keeps the handle value zero and counts as invalid.
    /// </summary>
    sealed class SafeFindHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        internal IEnumerator<FileSystemInfo> Entries;

        #region Constructors

        /// <summary>
        /// base(true) means this wrapper owns the handle and releases it once.
        /// </summary>
        internal SafeFindHandle() : base(true) { }

        #endregion Constructors

        internal void SetFound()
        {
            SetHandle(new IntPtr(1));
        }

        #region Overrides

        protected override bool ReleaseHandle()
        {
            Entries.Dispose();
            return true;
        }

        #endregion Overrides
    }

    #endregion SafeFindHandle

    /// <summary>
    /// Single shared instance. All methods reuse m_hndFindFile and m_fileData, so concurrent calls
    /// would overwrite each other's handle and current entry.
    /// </summary>
    public class FastFileFunctions
    {
        private static FastFileFunctions m_Instance;

        #region Enums

        private enum FINDEX_INFO_LEVELS
        {
            FindExInfoStandard  = 0,
            FindExInfoBasic     = 1,
        }

        enum FINDEX_SEARCH_OPS
        {
            FindExSearchNameMatch               = 0,
            FindExSearchLimitToDirectories      = 1,
            FindExSearchLimitToDevices          = 2,
        }

        const int FIND_FIRST_EX_LARGE_FETCH = 2; // http://msdn.microsoft.com/en-us/library/windows/desktop/aa364226%28v=vs.85%29.aspx

        #endregion Enums

        #region P/Invoke Pinvoke declarations

        /// <summary>
        /// Lists the folder of fileName through System.IO and fills data with the first entry whose
        /// name matches the wildcard after the last separator, ignoring case like Windows does.
        /// </summary>
        static SafeFindHandle FindFirstFile(string fileName, [In, Out] WIN32_FIND_DATA data)
        {
            SafeFindHandle hndFindFile = new SafeFindHandle();
            int iSplit = fileName.LastIndexOfAny(new char[] { '\\', '/' });
            string folder = iSplit < 0 ? "." : fileName.Substring(0, iSplit + 1).Replace('\\', Path.DirectorySeparatorChar);
            string filter = fileName.Substring(iSplit + 1);
            if (filter == "*.*")
                filter = "*";
            Regex pattern = new Regex("^" + Regex.Escape(filter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);

            try
            {
                hndFindFile.Entries = new DirectoryInfo(folder).EnumerateFileSystemInfos().Where(entry => pattern.IsMatch(entry.Name)).GetEnumerator();
            }
            catch (IOException)
            {
                return hndFindFile;
            }
            catch (UnauthorizedAccessException)
            {
                return hndFindFile;
            }

            if (FindNextFile(hndFindFile, data))
                hndFindFile.SetFound();
            return hndFindFile;
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern SafeFindHandle FindFirstFileEx(string fileName, FINDEX_INFO_LEVELS fInfoLevelId, out WIN32_FIND_DATA lpFindFileData, FINDEX_SEARCH_OPS fSearchOp, IntPtr lpSearchFilter, int dwAdditionalFlags);

        /// <summary>
        /// Refills the same WIN32_FIND_DATA instance on every call and returns false when no
        /// entries are left.
        /// </summary>
        static bool FindNextFile(SafeFindHandle hndFindFile, [In, Out] WIN32_FIND_DATA lpFindFileData)
        {
            try
            {
                if (!hndFindFile.Entries.MoveNext())
                    return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            lpFindFileData.dwFileAttributes = hndFindFile.Entries.Current.Attributes;
            lpFindFileData.cFileName = hndFindFile.Entries.Current.Name;
            return true;
        }

        #region File System Redirector
        /// <summary>
        /// Disabling WOW64 redirection makes a 32-bit process see the real system folders. The
        /// value from Disable must be passed unchanged to Revert on the same thread.
        /// </summary>
        public static bool Wow64DisableWow64FsRedirection(ref IntPtr ptr)
        {
            // Only a 32-bit process on 64-bit Windows has a redirected file system; here there is
            // none to disable, which the call reports as false.
            return false;
        }

        public static bool Wow64RevertWow64FsRedirection(IntPtr ptr)
        {
            return false;
        }
        #endregion File System Redirector

        #endregion P/Invoke declarations

        private SafeFindHandle m_hndFindFile;
        private WIN32_FIND_DATA m_fileData = new WIN32_FIND_DATA();

        #region Properties
        /// <summary>
        /// Singleton Access Property
        /// </summary>
        public static FastFileFunctions Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new FastFileFunctions();
                }

                return m_Instance;
            }
        }


        #endregion Properties

        #region Methods

        /// <summary>
        /// Findet Dateien die dem Muster entsprechen
        /// </summary>
        /// <param name="path">Pfad</param>
        /// <param name="filter">evtl Muster</param>
        /// <returns></returns>
        public List<string> FindFiles(string path, string filter)
        {
            List<string> result = new List<string>();

            // Regex built from the wildcard. For example, "*.tif" becomes "^.*\.tif$".
            string pattern = "^" + Regex.Escape(filter).
             Replace(@"\*", ".*").
             Replace(@"\?", ".") + "$";

            try
            {
                // The wildcard in the path lets Windows do the matching itself.
                string fullPath = Path.Combine(path, filter);

                m_hndFindFile = FindFirstFile(fullPath, m_fileData);

                // An invalid handle means nothing matched, and an empty list is returned.
                if (!m_hndFindFile.IsInvalid)
                {
                    do
                    {
                        if ((m_fileData.dwFileAttributes & FileAttributes.Directory) != FileAttributes.Directory)
                        {
                            // Ensures exactly one backslash between folder and name.
                            result.Add(path + (path.EndsWith("\\") ? "" : "\\") + m_fileData.cFileName);
                        }

                    } while (FindNextFile(m_hndFindFile, m_fileData));
                }

            }
            catch
            {
                // do nothing
            }

            try
            {
                m_hndFindFile.Close();
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Holt Datein aus Ornder, keine Dateien von Systemordnern und 64-Bit Ordnern
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<string> GetFiles(string path)
        {
            IntPtr iptrWow64Value = IntPtr.Zero;
            List<string> result = new List<string>();

            // Whitespace-only paths are rejected too, with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException("path", "The provided path is NULL or empty.");
            }

            // The trailing backslash makes path + "*" list the folder's contents rather than match
            // the folder itself.
            if (path.Last<char>() != '\\')
            {
                path += "\\";
            }

            // Before Call To FindFirstFile ()
            Wow64DisableWow64FsRedirection(ref iptrWow64Value);
            try
            {
                // Runs with redirection disabled, so a 32-bit process lists the real folder
                // contents.
                m_hndFindFile = FindFirstFile(path + "*", m_fileData);

                // do-while handles the entry returned by FindFirstFile before FindNextFile is
                // called; a folder that is missing or empty gives an invalid handle and no entry.
                if (!m_hndFindFile.IsInvalid)
                do
                {
                    // Directories and hidden files are left out.
                    if ((m_fileData.dwFileAttributes & FileAttributes.Directory) != FileAttributes.Directory
                        && (m_fileData.dwFileAttributes & FileAttributes.Hidden) == 0
                        )
                    {
                        result.Add(Path.Combine(path, m_fileData.cFileName));
                    }

                } while (FindNextFile(m_hndFindFile, m_fileData));
            }
            catch (Exception)
            {
            }

            // After Call To FindFirst File ()
            Wow64RevertWow64FsRedirection(iptrWow64Value);

            try
            {
                // Closing releases the find handle now instead of holding it in the singleton
                // until the next call.
                m_hndFindFile.Close();
            }
            catch { }

            return result;
        }

        public List<string> GetDirectories(string path)
        {
            IntPtr iptrWow64Value = IntPtr.Zero;
            List<string> result = new List<string>();

            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException("path", "The provided path is NULL or empty.");
            }

            if (path.Last<char>() != '\\')
            {
                path += "\\";
            }

            long num = 0;
            long dir = 0;

            // Before Call To FindFirstFile ()
            Wow64DisableWow64FsRedirection(ref iptrWow64Value);

            try
            {
                m_hndFindFile = FindFirstFile(path + "*", m_fileData);
                if (!m_hndFindFile.IsInvalid)
                do
                {
                    // Only visible real directories are kept. Junctions and symbolic links
                    // (reparse points) and the "." and ".." entries are skipped.
                    if ((
                        m_fileData.dwFileAttributes & FileAttributes.Directory) != 0
                        && (m_fileData.dwFileAttributes & FileAttributes.ReparsePoint) == 0
                        && (m_fileData.dwFileAttributes & FileAttributes.Hidden) == 0
                        && m_fileData.cFileName != "." && m_fileData.cFileName != ".."
                        )
                    {
                        result.Add(Path.Combine(path, m_fileData.cFileName));
                        dir++;
                    }
                    else if ((m_fileData.dwFileAttributes & FileAttributes.Archive) != 0)
                    {
                        num++;
                    }

                } while (FindNextFile(m_hndFindFile, m_fileData));
            }
            catch (Exception)
            {
            }

            // After Call To FindFirst File ()
            Wow64RevertWow64FsRedirection(iptrWow64Value);

            try
            {
                m_hndFindFile.Close();
            }
            catch { }

            return result;
        }
        #endregion Methods
    }
}
