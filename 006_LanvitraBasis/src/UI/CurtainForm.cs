using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// A plain borderless cover laid over a host while it swaps its content, so the rebuilding
    /// is not seen. Show(owner) covers the owner's client area.
    /// </summary>
    public class CurtainForm : Form
    {
        public CurtainForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.Control;
        }

        public new void Show(IWin32Window owner)
        {
            Control hOwner = owner as Control;
            if (hOwner != null)
                Bounds = hOwner.RectangleToScreen(hOwner.ClientRectangle);
            base.Show(owner);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
