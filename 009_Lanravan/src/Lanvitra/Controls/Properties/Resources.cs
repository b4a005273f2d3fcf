using System.Drawing;

namespace Lanvitra.Controls.Properties
{
	/// <summary>
	/// Images of the controls. The filter icon's image file is missing, so FilterIcon is a blank
	/// placeholder of the button's icon size.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap FilterIcon
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
