namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Virtual key codes read by Win32.IsKeyDown.
	/// </summary>
	public enum VirtualKey
	{
		VK_XBUTTON1 = 0x05,
		VK_XBUTTON2 = 0x06
	}
}
