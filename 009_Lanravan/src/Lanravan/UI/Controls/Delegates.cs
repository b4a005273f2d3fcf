using System;

namespace Lanravan.UI.Controls
{
	public delegate void DrawSpezialHeaderDelegate(System.Drawing.Graphics g);

	public delegate void EnteringSearchEventHandler(object sender, System.EventArgs e);

	public delegate void HookEventHandler(object sender, WindowsHookEventArgs e);

	/// <summary>
	/// Win32 hook procedure signature. CoreHookProc returns CallNextHookEx's result as the hook
	/// result.
	/// </summary>
	public delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);

	public delegate void LeavingSearchEventHandler(object sender, System.EventArgs e);

	public delegate void MessageHookEventHandler(object sender, MessageHookEventArgs e);

	public delegate void MouseHookEventHandler(object sender, MouseHookEventArgs e);

	public delegate void SearchEventHandler(object sender, Lanravan.UI.EventArgs.StringEventArg e);
}
