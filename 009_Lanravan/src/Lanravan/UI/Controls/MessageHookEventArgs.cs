namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Event data of MessageHookEventHandler.
	/// </summary>
	public class MessageHookEventArgs : System.EventArgs
	{
	}
}
