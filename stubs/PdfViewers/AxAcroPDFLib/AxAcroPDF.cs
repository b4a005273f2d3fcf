// Stand-in for AxAcroPDFLib.AxAcroPDF, the Adobe Reader ActiveX viewer (not to be had here, and Mono
// cannot host ActiveX): a plain control with the members VALVAREX calls. It shows the file through the
// PdfiumViewer stand-in's viewer; the ActiveX state (OcxState) is only kept.
using System.ComponentModel;
using System.Windows.Forms;
using PdfiumViewer;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : PdfViewer, ISupportInitialize
    {
        private string m_src;

        public AxHost.State OcxState { get; set; }

        /// <summary>The file shown; null clears the viewer.</summary>
        public string src
        {
            get { return m_src; }
            set
            {
                var old = Document;
                Document = string.IsNullOrEmpty(value) ? null : PdfiumViewer.PdfDocument.Load(value);
                m_src = value;
                if (old != null)
                    old.Dispose();
            }
        }

        public bool LoadFile(string fileName)
        {
            try
            {
                src = fileName;
                return true;
            }
            catch (PdfException)
            {
                return false;
            }
        }

        public void printWithDialog()
        {
            PrintDocument();
        }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }
}
