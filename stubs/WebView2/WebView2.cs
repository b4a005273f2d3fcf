// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2.WinForms.WebView2), which
// hosts the Edge runtime and exists on Windows only. It renders no page: it shows the address it
// was given (Source) in a read-only text line, so the help screen runs and tells the user where
// its page is.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox m_hAddress;
        private Uri m_hSource;

        public WebView2()
        {
            m_hAddress = new TextBox
            {
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                Dock = DockStyle.Top,
                BackColor = SystemColors.Window
            };
            Controls.Add(m_hAddress);
            BackColor = SystemColors.Window;
        }

        /// <summary>Files dropped from outside may open in the view (kept, nothing is dropped here).</summary>
        public bool AllowExternalDrop { get; set; }

        /// <summary>The page shown; its address appears in the view.</summary>
        public Uri Source
        {
            get { return m_hSource; }
            set
            {
                m_hSource = value;
                m_hAddress.Text = value == null ? string.Empty : value.AbsoluteUri;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
