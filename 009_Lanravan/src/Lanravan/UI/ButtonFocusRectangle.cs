using System.Windows.Forms;

namespace Lanravan.UI
{
	/// <summary>
	/// Button that always shows its focus rectangle, so the focused button of a message box is
	/// visible before any key is pressed.
	/// </summary>
	public class ButtonFocusRectangle : Button
	{
		protected override bool ShowFocusCues
		{
			get { return true; }
		}
	}
}
