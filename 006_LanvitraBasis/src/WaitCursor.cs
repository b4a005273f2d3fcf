using System;
using System.Windows.Forms;

namespace Lanvitra.Basis
{
    /// <summary>
    /// Shows the wait cursor for the lifetime of the object: "using (new WaitCursor()) { … }".
    /// Nested instances restore the cursor that was shown before them.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor m_hPrevious;
        private bool m_bDisposed;

        public WaitCursor()
        {
            m_hPrevious = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
        }

        /// <summary>
        /// Takes the wait cursor away while the user must act (e.g. drag and drop), until
        /// ReUseWaitCursor.
        /// </summary>
        public static void ResetWaitCursor()
        {
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the wait cursor again after ResetWaitCursor.
        /// </summary>
        public static void ReUseWaitCursor()
        {
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            Application.UseWaitCursor = false;
            Cursor.Current = m_hPrevious ?? Cursors.Default;
        }
    }
}
