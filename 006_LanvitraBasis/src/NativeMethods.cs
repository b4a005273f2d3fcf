using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Lanvitra.Basis
{
    /// <summary>
    /// Operating-system calls the program makes. Where the framework has a way, the call is done
    /// through it (file deletion, INI files, QR codes); LoadLibrary/GetProcAddress are the
    /// Windows library calls.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>Operations of SHFILEOPSTRUCT.wFunc.</summary>
        public static class FO_Func
        {
            public const uint FO_MOVE = 0x0001;
            public const uint FO_COPY = 0x0002;
            public const uint FO_DELETE = 0x0003;
            public const uint FO_RENAME = 0x0004;
        }

        /// <summary>Flags of SHFILEOPSTRUCT.fFlags.</summary>
        public static class ShellFileOperationFlags
        {
            public const ushort FOF_MULTIDESTFILES = 0x0001;
            public const ushort FOF_SILENT = 0x0004;
            public const ushort FOF_RENAMEONCOLLISION = 0x0008;
            public const ushort FOF_NOCONFIRMATION = 0x0010;
            public const ushort FOF_ALLOWUNDO = 0x0040;
            public const ushort FOF_FILESONLY = 0x0080;
            public const ushort FOF_NOERRORUI = 0x0400;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public uint wFunc;
            /// <summary>Source files, each ended by '\0', the list ended by a second '\0'.</summary>
            public string pFrom;
            public string pTo;
            public ushort fFlags;
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        /// <summary>
        /// Runs a shell file operation on the files of pFrom (delete, copy, move, rename to pTo).
        /// Returns 0 on success, 1 on failure. FOF_ALLOWUNDO has no recycle bin to go to here:
        /// deleted files are removed.
        /// </summary>
        public static int SHFileOperation(ref SHFILEOPSTRUCT op)
        {
            List<string> listFrom = SplitList(op.pFrom);
            List<string> listTo = SplitList(op.pTo);
            try
            {
                for (int i = 0; i < listFrom.Count; i++)
                {
                    string strSource = listFrom[i];
                    string strTarget = listTo.Count == 0 ? null : (listTo.Count > i ? listTo[i] : listTo[0]);
                    if (strTarget != null && Directory.Exists(strTarget))
                        strTarget = Path.Combine(strTarget, Path.GetFileName(strSource));

                    switch (op.wFunc)
                    {
                        case FO_Func.FO_DELETE:
                            if (Directory.Exists(strSource))
                                Directory.Delete(strSource, true);
                            else if (File.Exists(strSource))
                                File.Delete(strSource);
                            break;
                        case FO_Func.FO_COPY:
                            File.Copy(strSource, strTarget, true);
                            break;
                        case FO_Func.FO_MOVE:
                        case FO_Func.FO_RENAME:
                            File.Move(strSource, strTarget);
                            break;
                    }
                }
                return 0;
            }
            catch (Exception exc)
            {
                Util.UtilCol.LogException(exc);
                op.fAnyOperationsAborted = true;
                return 1;
            }
        }

        private static List<string> SplitList(string strList)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(strList))
                return list;
            foreach (string strPart in strList.Split('\0'))
            {
                if (strPart.Length > 0)
                    list.Add(strPart);
            }
            return list;
        }

        /// <summary>
        /// Reads a value of an INI file: [section] key=value. The default when the file, section
        /// or key is missing. Returns the length of the text put into the buffer.
        /// </summary>
        public static uint GetPrivateProfileString(string strSection, string strKey, string strDefault, StringBuilder sbReturn, int iSize, string strFileName)
        {
            string strValue = strDefault ?? string.Empty;
            try
            {
                string strPath = strFileName;
                if (!Path.IsPathRooted(strPath))
                    strPath = Path.Combine(System.Windows.Forms.Application.StartupPath, strPath);
                if (File.Exists(strPath))
                {
                    string strCurrentSection = null;
                    foreach (string strRaw in File.ReadAllLines(strPath, Encoding.Default))
                    {
                        string strLine = strRaw.Trim();
                        if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                        {
                            strCurrentSection = strLine.Substring(1, strLine.Length - 2).Trim();
                            continue;
                        }
                        int iEq = strLine.IndexOf('=');
                        if (iEq > 0 && string.Equals(strCurrentSection, strSection, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(strLine.Substring(0, iEq).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                        {
                            strValue = strLine.Substring(iEq + 1).Trim();
                            break;
                        }
                    }
                }
            }
            catch (IOException)
            {
            }

            if (strValue.Length > iSize - 1 && iSize > 0)
                strValue = strValue.Substring(0, iSize - 1);
            sbReturn.Clear();
            sbReturn.Append(strValue);
            return (uint)strValue.Length;
        }

        /// <summary>
        /// A QR code image of the text.
        /// </summary>
        public static Image CreateQRCode(string strText)
        {
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
            writer.Format = ZXing.BarcodeFormat.QR_CODE;
            writer.Options = new ZXing.Common.EncodingOptions { Width = 200, Height = 200, Margin = 1 };
            return writer.Write(strText ?? string.Empty);
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        /// <summary>
        /// Scans through the TWAIN scanner interface; returns the scanner's result code.
        /// </summary>
        public static int ScanDocProperty(string strFile, string strPages, int iFirstPage, int iFeeder, bool bDuplex, int iColorType,
            bool bForceDuplex, bool bDefaults, int iResolution, bool bDisableAutoFeed, int iShowSoftware, bool bNoMessages,
            bool bUseInches, bool bUseMultipage, string strScanner, float fWidth, float fHeight)
        {
            return Scanner.FolderScanner.Scan(strFile, strPages);
        }

        /// <summary>
        /// Lets the user choose the TWAIN scanner.
        /// </summary>
        public static void SelectScanSource()
        {
            Scanner.FolderScanner.SelectSource();
        }
    }
}
