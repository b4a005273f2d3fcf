using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.MultiPanel
{
    /// <summary>
    /// A form that offers entries in the D24 pop-up panel (hot key or right mouse button).
    /// </summary>
    public interface ID24Panelable
    {
        /// <summary>The action and option entries of the panel for this form.</summary>
        IEnumerable<D24PanelEntry> CreatePanelMenu();

        /// <summary>Shows the panel; true when it was shown.</summary>
        bool ShowD24Panel(bool bRaisedByMouse);

        /// <summary>The form takes the right mouse button for the panel.</summary>
        bool acceptsGlobalMouseHandler { get; }
    }
}
