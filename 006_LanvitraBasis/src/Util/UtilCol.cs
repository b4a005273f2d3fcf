using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Util
{
    /// <summary>
    /// Helpers used all over the program: logging, assertions, event raising, file and temp-path
    /// handling, receipt file names, counters in document numbers and small HTTP calls.
    /// </summary>
    public static class UtilCol
    {
        private static LogWriter m_hLog;

        #region Logging

        /// <summary>
        /// The program's log in the program folder.
        /// </summary>
        public static LogWriter Log
        {
            get
            {
                if (m_hLog == null)
                    m_hLog = new LogWriter(Application.StartupPath);
                return m_hLog;
            }
        }

        public static void LogException(Exception exc)
        {
            LogException(exc, false);
        }

        /// <summary>
        /// Writes the exception with its stack trace to the log; with bShowDialog the user is
        /// told as well.
        /// </summary>
        public static void LogException(Exception exc, bool bShowDialog)
        {
            if (exc == null)
                return;

            Log.WriteMessage(exc.ToString());

            if (bShowDialog)
            {
                try
                {
                    MessageBox.Show(exc.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Checks a condition. Returns true when the assertion FAILS (the condition is false), so
        /// callers write "if (UtilCol.Assert(x != null)) return;". A failure is logged.
        /// </summary>
        public static bool Assert(bool bCondition)
        {
            return Assert(bCondition, null);
        }

        public static bool Assert(bool bCondition, string strMessage)
        {
            if (bCondition)
                return false;

            Log.WriteMessage("Assertion failed" + (string.IsNullOrEmpty(strMessage) ? "" : ": " + strMessage) + Environment.NewLine + new StackTrace(1, true));
            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raises an event with sender and arguments; see InvokeEventHandler(Delegate, object[]).
        /// </summary>
        public static void InvokeEventHandler(Delegate hHandler, object sender, object e)
        {
            InvokeEventHandler(hHandler, new object[] { sender, e });
        }

        /// <summary>
        /// Calls every handler of the delegate. A handler whose target is a control is called on
        /// that control's thread. Nothing happens for a null delegate.
        /// </summary>
        public static void InvokeEventHandler(Delegate hHandler, object[] args)
        {
            if (hHandler == null)
                return;

            foreach (Delegate hSingle in hHandler.GetInvocationList())
            {
                ISynchronizeInvoke hTarget = hSingle.Target as ISynchronizeInvoke;
                Control hControl = hSingle.Target as Control;
                if (hControl != null && hControl.IsDisposed)
                    continue;

                if (hTarget != null && hTarget.InvokeRequired)
                    hTarget.Invoke(hSingle, args);
                else
                    hSingle.DynamicInvoke(args);
            }
        }

        #endregion

        #region Paths and files

        /// <summary>
        /// The program's own temp folder (created on demand), ending with a separator. It may be
        /// emptied as a whole, so it is never the system temp folder itself.
        /// </summary>
        public static string GetTempPath()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "Lanvitra") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(strPath))
                Directory.CreateDirectory(strPath);
            return strPath;
        }

        /// <summary>
        /// Temp folder of the current client and user, ending with a separator.
        /// </summary>
        public static string TempPathMandU
        {
            get
            {
                string strMandant = (AppContext.Context != null && AppContext.Context.Mandant != null) ? AppContext.Context.Mandant.D24ID.ToString("0000") : "0000";
                string strUser = (AppContext.Context != null && AppContext.Context.CurrentBearbeiter != null) ? AppContext.Context.CurrentBearbeiter.Kuerzel : "";
                string strPath = GetTempPath() + strMandant + "_" + strUser + Path.DirectorySeparatorChar;
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                return strPath;
            }
        }

        /// <summary>
        /// The absolute form of a path; a trailing separator stays.
        /// </summary>
        public static string MakeFullPath(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
                return strPath;
            return Path.GetFullPath(strPath);
        }

        public static void CreateDirectory(string strPath)
        {
            if (!string.IsNullOrEmpty(strPath) && !Directory.Exists(strPath))
                Directory.CreateDirectory(strPath);
        }

        public static void DeleteDirectory(string strPath)
        {
            DeleteDirectory(strPath, false);
        }

        public static void DeleteDirectory(string strPath, bool bRecursive)
        {
            try
            {
                if (Directory.Exists(strPath))
                    Directory.Delete(strPath, bRecursive);
            }
            catch (Exception exc)
            {
                LogException(exc);
            }
        }

        /// <summary>
        /// The files of a folder that match the pattern; an empty list for a missing folder.
        /// </summary>
        public static string[] GetFiles(string strPath, string strPattern)
        {
            if (string.IsNullOrEmpty(strPath) || !Directory.Exists(strPath))
                return new string[0];
            return Directory.GetFiles(strPath, strPattern);
        }

        public static string[] GetFiles(string strPath)
        {
            return GetFiles(strPath, "*.*");
        }

        /// <summary>
        /// The entries of the list whose file name matches the wildcard pattern (* and ?).
        /// </summary>
        public static string[] GetFilesForPattern(string[] arrayFiles, string strPattern)
        {
            if (arrayFiles == null)
                return new string[0];
            Regex regex = new Regex("^" + Regex.Escape(strPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            return arrayFiles.Where(f => regex.IsMatch(Path.GetFileName(f))).ToArray();
        }

        public static string GetFileName(string strPath)
        {
            return Path.GetFileName(strPath);
        }

        public static void DeleteFile(string strFile)
        {
            DeleteFile(strFile, false);
        }

        /// <summary>
        /// Deletes a file (also a read-only one). With bSilent a failure is only logged;
        /// otherwise it is thrown.
        /// </summary>
        public static void DeleteFile(string strFile, bool bSilent)
        {
            try
            {
                if (File.Exists(strFile))
                {
                    File.SetAttributes(strFile, FileAttributes.Normal);
                    File.Delete(strFile);
                }
            }
            catch (Exception exc)
            {
                LogException(exc);
                if (!bSilent)
                    throw;
            }
        }

        /// <summary>
        /// Copies a file; an existing target is kept (IOException).
        /// </summary>
        public static void CopyFile(string strSource, string strTarget)
        {
            File.Copy(strSource, strTarget, false);
        }

        public static void CopyOverwriteFile(string strSource, string strTarget)
        {
            if (File.Exists(strTarget))
                File.SetAttributes(strTarget, FileAttributes.Normal);
            File.Copy(strSource, strTarget, true);
        }

        public static void MoveFile(string strSource, string strTarget)
        {
            File.Move(strSource, strTarget);
        }

        public static void MoveOverwriteFile(string strSource, string strTarget)
        {
            if (File.Exists(strTarget))
                DeleteFile(strTarget);
            File.Move(strSource, strTarget);
        }

        public static void CreateFile(ref FileStream hFile, string strPath)
        {
            hFile = new FileStream(strPath, FileMode.Create, FileAccess.ReadWrite);
        }

        /// <summary>
        /// The file's content in a memory stream, so the file is not kept open (for images).
        /// </summary>
        public static Stream FileToStream(string strFile)
        {
            return new MemoryStream(File.ReadAllBytes(strFile));
        }

        /// <summary>
        /// Deletes the scanned pages (~scan*) in the temp folder.
        /// </summary>
        public static void DeleteTempScans()
        {
            foreach (string strFile in GetFiles(GetTempPath(), "~scan*.*"))
                DeleteFile(strFile, true);
        }

        /// <summary>
        /// Root of the first removable drive, or an empty string.
        /// </summary>
        public static string GetFloppyDrive()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Removable)
                    return drive.RootDirectory.FullName;
            }
            return string.Empty;
        }

        #endregion

        #region Receipt files

        /// <summary>
        /// Extension including a stored-receipt suffix ".dat": "a.pdf.dat" gives ".pdf.dat",
        /// "a.pdf" gives ".pdf".
        /// </summary>
        public static string GetExtensionWithDAT(string strFile)
        {
            string strExtension = Path.GetExtension(strFile);
            if (string.Equals(strExtension, ".dat", StringComparison.OrdinalIgnoreCase))
                return Path.GetExtension(Path.GetFileNameWithoutExtension(strFile)) + strExtension;
            return strExtension;
        }

        /// <summary>
        /// Extension without a ".dat" suffix: "a.pdf.dat" gives ".pdf".
        /// </summary>
        public static string GetOriginalExtension(string strFile)
        {
            string strExtension = Path.GetExtension(strFile);
            if (string.Equals(strExtension, ".dat", StringComparison.OrdinalIgnoreCase))
                return Path.GetExtension(Path.GetFileNameWithoutExtension(strFile));
            return strExtension;
        }

        /// <summary>
        /// File name without folder, extension and ".dat": "C:\x\a.pdf.dat" gives "a".
        /// </summary>
        public static string GetFileNameWithoutExtenstionAndDAT(string strFile)
        {
            string strName = Path.GetFileName(strFile);
            string strExtension = GetExtensionWithDAT(strName);
            return strName.Substring(0, strName.Length - strExtension.Length);
        }

        /// <summary>
        /// Receipts are stored plain: without a key (DatabaseBridge.NoCrypt) no file is
        /// encrypted, so no stored file counts as encrypted.
        /// </summary>
        public static bool IsFileCrypted(string strFile)
        {
            return false;
        }

        /// <summary>
        /// The copy of a receipt as it goes into the archive, in the temp folder. Stored plain
        /// (DatabaseBridge.NoCrypt): the copy is unchanged.
        /// </summary>
        public static string EnCryptFileToTempFile(string strFile)
        {
            string strTemp = GetTempPath() + "~crypt" + Guid.NewGuid().ToString("N") + GetExtensionWithDAT(strFile);
            CopyOverwriteFile(strFile, strTemp);
            return strTemp;
        }

        public static string DeCryptFileToTempFile(string strFile)
        {
            return DeCryptFileToTempFile(strFile, GetOriginalExtension(strFile));
        }

        /// <summary>
        /// A readable copy of a stored receipt in the temp folder with the given extension.
        /// Stored plain (DatabaseBridge.NoCrypt): the copy is unchanged.
        /// </summary>
        public static string DeCryptFileToTempFile(string strFile, string strExtension)
        {
            string strTemp = GetTempPath() + "~decrypt" + Guid.NewGuid().ToString("N") + strExtension;
            CopyOverwriteFile(strFile, strTemp);
            return strTemp;
        }

        /// <summary>
        /// A JPEG preview (first page of an image receipt) in the temp folder; for other files
        /// a blank preview.
        /// </summary>
        public static string CreateThumbnail(string strFile)
        {
            string strThumb = GetTempPath() + "~thumb" + Guid.NewGuid().ToString("N") + ".jpg";
            Image hPreview = null;
            try
            {
                using (Stream stream = FileToStream(strFile))
                using (Image hImage = Image.FromStream(stream))
                {
                    int iHeight = 200;
                    int iWidth = Math.Max(1, hImage.Width * iHeight / Math.Max(1, hImage.Height));
                    hPreview = new Bitmap(hImage, iWidth, iHeight);
                }
            }
            catch (Exception)
            {
                // not an image (e.g. a PDF): blank placeholder
                Bitmap hBlank = new Bitmap(141, 200);
                using (Graphics g = Graphics.FromImage(hBlank))
                    g.Clear(Color.White);
                hPreview = hBlank;
            }
            using (hPreview)
                hPreview.Save(strThumb, System.Drawing.Imaging.ImageFormat.Jpeg);
            return strThumb;
        }

        #endregion

        #region Strings, numbers, dates

        /// <summary>
        /// Joins two parts with the separator; an empty part drops the separator.
        /// </summary>
        public static string Concat(string strFirst, string strSeparator, string strSecond)
        {
            if (string.IsNullOrEmpty(strFirst))
                return strSecond ?? string.Empty;
            if (string.IsNullOrEmpty(strSecond))
                return strFirst;
            return strFirst + strSeparator + strSecond;
        }

        /// <summary>
        /// Joins the first part with (separator, part) pairs; empty parts drop their separator.
        /// </summary>
        public static string Concat(string strFirst, string[] arrayRest)
        {
            string strResult = strFirst ?? string.Empty;
            for (int i = 0; i + 1 < arrayRest.Length; i += 2)
                strResult = Concat(strResult, arrayRest[i], arrayRest[i + 1]);
            return strResult;
        }

        /// <summary>
        /// Counts the number at the end of the text up by one, keeping leading zeros:
        /// "RE-0099" gives "RE-0100"; a text without trailing digits gets "1" appended.
        /// </summary>
        public static string IncreaseString(string strValue)
        {
            return ChangeTrailingNumber(strValue, 1);
        }

        /// <summary>
        /// Counts the number at the end of the text down by one (not below 0), keeping its width:
        /// "RE-0100" gives "RE-0099".
        /// </summary>
        public static string DecreaseString(string strValue)
        {
            return ChangeTrailingNumber(strValue, -1);
        }

        private static string ChangeTrailingNumber(string strValue, int iStep)
        {
            if (strValue == null)
                strValue = string.Empty;
            Match match = Regex.Match(strValue, @"(\d+)$");
            if (!match.Success)
                return iStep > 0 ? strValue + "1" : strValue;

            string strDigits = match.Groups[1].Value;
            decimal decNumber = decimal.Parse(strDigits) + iStep;
            if (decNumber < 0)
                decNumber = 0;
            string strNew = decNumber.ToString().PadLeft(strDigits.Length, '0');
            return strValue.Substring(0, match.Index) + strNew;
        }

        /// <summary>
        /// Four-digit year from a two-digit one: 30 to 99 are 19xx, 0 to 29 are 20xx; a year of
        /// 100 or more stays.
        /// </summary>
        public static int MakeFullYear(int iYear)
        {
            if (iYear >= 100)
                return iYear;
            return iYear >= 30 ? 1900 + iYear : 2000 + iYear;
        }

        /// <summary>
        /// True when both are the same calendar day.
        /// </summary>
        public static bool DateTimeIsEqual(DateTime dt1, DateTime dt2)
        {
            return dt1.Date == dt2.Date;
        }

        /// <summary>
        /// Hex MD5 of the text (UTF-8), as user passwords are stored.
        /// </summary>
        public static string GetMD5(string strValue)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(strValue ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Checks a Swiss payment reference (ESR/QR reference, 27 digits, blanks allowed): the
        /// last digit must be the modulo-10 recursive check digit of the others.
        /// </summary>
        public static bool CheckForValidRefNr(string strRefNr)
        {
            if (string.IsNullOrWhiteSpace(strRefNr))
                return false;
            string strDigits = strRefNr.Replace(" ", "");
            if (strDigits.Length != 27 || !strDigits.All(char.IsDigit))
                return false;

            int[] table = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };
            int iCarry = 0;
            for (int i = 0; i < strDigits.Length - 1; i++)
                iCarry = table[(iCarry + (strDigits[i] - '0')) % 10];
            int iCheck = (10 - iCarry) % 10;
            return iCheck == strDigits[strDigits.Length - 1] - '0';
        }

        /// <summary>
        /// Tooltip text of a personal account: number, name, street and town, phone and e-mail.
        /// </summary>
        public static string Tooltip(PersonenKonto hKonto)
        {
            if (hKonto == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(hKonto.ID.ToString() + " " + hKonto.DisplayName);
            if (!string.IsNullOrEmpty(hKonto.Strasse))
                sb.AppendLine(hKonto.Strasse);
            string strOrt = Concat(Concat(hKonto.Laenderkennung, "-", hKonto.PLZ), " ", hKonto.Ort);
            if (!string.IsNullOrEmpty(strOrt))
                sb.AppendLine(strOrt);
            if (!string.IsNullOrEmpty(hKonto.Telefon))
                sb.AppendLine(hKonto.Telefon);
            if (!string.IsNullOrEmpty(hKonto.EMail))
                sb.AppendLine(hKonto.EMail);
            return sb.ToString().TrimEnd();
        }

        #endregion

        #region Database password, locks

        /// <summary>
        /// The database password. None is set: the databases are plain SQLite
        /// (DatabaseBridge.NoCrypt), so this is empty.
        /// </summary>
        public static string DBKennwort
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The machine that holds the named lock (file "&lt;name&gt;.lck" holding the machine
        /// name) in the program folder (bProgramFolder) or the client folder; null when nobody
        /// holds it.
        /// </summary>
        public static string GetLockingMachine(string strLockName, bool bProgramFolder)
        {
            string strFolder = bProgramFolder ? Application.StartupPath : (AppContext.Context != null ? AppContext.Context.MandantPath : null);
            if (string.IsNullOrEmpty(strFolder))
                return null;

            string strFile = Path.Combine(strFolder, strLockName + ".lck");
            try
            {
                if (!File.Exists(strFile))
                    return null;
                string strOwner = File.ReadAllText(strFile).Trim();
                return string.IsNullOrEmpty(strOwner) ? null : strOwner;
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// Compacts an Access database with the Jet tool JETCOMP.exe next to the program
        /// (Windows only); false when it cannot be run or fails.
        /// </summary>
        public static bool CompaqAccessDB(string strMdbFile, string strTempExtension)
        {
            string strTool = Path.Combine(Application.StartupPath, "JETCOMP.exe");
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || !File.Exists(strTool) || !File.Exists(strMdbFile))
                return false;

            string strTemp = strMdbFile + strTempExtension;
            try
            {
                DeleteFile(strTemp, true);
                ProcessStartInfo info = new ProcessStartInfo(strTool, "-src:\"" + strMdbFile + "\" -dest:\"" + strTemp + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0 || !File.Exists(strTemp))
                        return false;
                }
                CopyOverwriteFile(strMdbFile, strMdbFile + ".backRepair");
                MoveOverwriteFile(strTemp, strMdbFile);
                return true;
            }
            catch (Exception exc)
            {
                LogException(exc);
                return false;
            }
        }

        #endregion

        #region Processes, OCR, scanning

        /// <summary>
        /// Opens the file with its program (shell). A file without the given extension is opened
        /// through a copy that has it. Under Mono on Unix the runtime cannot shell-open a document
        /// (it tries to run it), so the file or address goes to xdg-open.
        /// </summary>
        public static void StartProcess(string strFile, string strExtension)
        {
            string strOpen = strFile;
            if (!string.IsNullOrEmpty(strExtension) && !strFile.EndsWith(strExtension, StringComparison.OrdinalIgnoreCase))
            {
                strOpen = GetTempPath() + Path.GetFileNameWithoutExtension(strFile) + strExtension;
                CopyOverwriteFile(strFile, strOpen);
            }
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + strOpen.Replace('\\', '/') + "\"");
            else
                Process.Start(new ProcessStartInfo(strOpen) { UseShellExecute = true });
        }

        /// <summary>
        /// Starts a program; with bWait the call returns when it has ended.
        /// </summary>
        public static void StartProcess(string strFile, bool bWait)
        {
            using (Process process = Process.Start(new ProcessStartInfo(strFile) { UseShellExecute = true }))
            {
                if (bWait && process != null)
                    process.WaitForExit();
            }
        }

        /// <summary>
        /// The OCR engine (Transym TOCR) is installed: its library lies next to the program.
        /// </summary>
        public static bool TOCRAvailable()
        {
            return File.Exists(Path.Combine(Application.StartupPath, "TOCRDll.dll"))
                || File.Exists(Path.Combine(Environment.SystemDirectory, "TOCRDll.dll"));
        }

        /// <summary>
        /// Scans through Windows Image Acquisition; returns the scanner's result code.
        /// </summary>
        public static int ScanDocWIA(string strFile, string strPages, int iFirstPage, int iFeeder, bool bDuplex, int iColorType,
            bool bForceDuplex, bool bDefaults, int iResolution, bool bDisableAutoFeed, int iShowSoftware, bool bNoMessages,
            bool bUseInches, string strScanner, float fWidth, float fHeight)
        {
            return Scanner.FolderScanner.Scan(strFile, strPages);
        }

        /// <summary>
        /// Lets the user choose the WIA scanner.
        /// </summary>
        public static void ScanSourceWIA()
        {
            Scanner.FolderScanner.SelectSource();
        }

        #endregion

        #region HTTP

        /// <summary>
        /// GET of a full URL; true and the response text on success.
        /// </summary>
        public static bool GetResponseFromFreeURL(string strURL, ref string strResponse)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    strResponse = client.DownloadString(strURL);
                }
                return true;
            }
            catch (Exception exc)
            {
                LogException(exc);
                return false;
            }
        }

        /// <summary>
        /// GET of a full URL into a file in the temp folder; true, the file name and the open
        /// stream (positioned at the start) on success.
        /// </summary>
        public static bool GetResponseFileFromFreeURL(string strURL, ref string strFile, ref FileStream hFile)
        {
            try
            {
                if (string.IsNullOrEmpty(strFile))
                    strFile = GetTempPath() + "~download" + Guid.NewGuid().ToString("N");
                using (WebClient client = new WebClient())
                    client.DownloadFile(strURL, strFile);
                hFile = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                return true;
            }
            catch (Exception exc)
            {
                LogException(exc);
                return false;
            }
        }

        /// <summary>
        /// POST of a JSON body; true and the response text on success.
        /// </summary>
        public static bool GetResponseFromURLandJSON(string strURL, string strJson, out string strResult)
        {
            strResult = null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    strResult = client.UploadString(strURL, "POST", strJson ?? string.Empty);
                }
                return true;
            }
            catch (Exception exc)
            {
                LogException(exc);
                return false;
            }
        }

        /// <summary>
        /// POST of form values to a script of the service server (Options.D24Server); the
        /// response text goes to strResponse.
        /// </summary>
        public static void GetResponseStringFromURL(string strScript, Dictionary<string, string> dictParams, ref string strResponse)
        {
            string strURL = AppContext.Context.GetServiceURL(strScript);

            System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
            if (dictParams != null)
            {
                foreach (KeyValuePair<string, string> item in dictParams)
                    values.Add(item.Key, item.Value);
            }

            try
            {
                using (WebClient client = new WebClient())
                    strResponse = Encoding.UTF8.GetString(client.UploadValues(strURL, "POST", values));
            }
            catch (Exception exc)
            {
                LogException(exc);
            }
        }

        #endregion
    }
}
