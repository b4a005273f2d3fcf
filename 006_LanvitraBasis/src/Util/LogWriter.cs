using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Lanvitra.Basis.Util
{
    /// <summary>
    /// The program's log: lines with a time stamp appended to Lanvitra.log in the folder Path
    /// (the program folder). Writing never throws to the caller.
    /// </summary>
    public class LogWriter
    {
        private readonly object m_hLock = new object();
        private readonly string m_strPath;

        public LogWriter(string strPath)
        {
            m_strPath = strPath;
        }

        /// <summary>
        /// Folder of the log file (also where the bug-report screenshot goes).
        /// </summary>
        public string Path
        {
            get { return m_strPath; }
        }

        public string FileName
        {
            get { return System.IO.Path.Combine(m_strPath, "Lanvitra.log"); }
        }

        public void WriteMessage(string strMessage)
        {
            try
            {
                lock (m_hLock)
                {
                    File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + strMessage + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // a log that cannot be written must not stop the program
            }
        }
    }
}
