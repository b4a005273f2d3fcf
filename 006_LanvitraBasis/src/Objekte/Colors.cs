/*
 * Exposes one fixed opaque color, built anew on every read from three RGB components.
 */
using System.Drawing;

namespace Lanvitra.Basis.Objekte
{
    public class Colors
    {
        public static Color ListSelectionColor { get { return Color.FromArgb(239, 243, 231); } }
    }
}
