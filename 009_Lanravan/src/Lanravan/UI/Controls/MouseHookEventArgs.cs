/*
 * Turns the arguments of a mouse hook callback into event data. wParam carries the mouse message
 * identifier, and lParam points to a MOUSEHOOKSTRUCT that is copied out with
 * Marshal.PtrToStructure. The message decides the button and whether it hit the non-client area.
 * The struct supplies the screen point, the control under the mouse and the hit-test code.
 */
namespace Lanravan.UI.Controls
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class MouseHookEventArgs : EventArgs
	{
		public MouseButtons m_Button;
		public int m_X;
		public int m_Y;
		public Control m_hControl;
		public Win32.HitTestCode m_HitTestCode;
		private bool m_bIsNonClientArea;

		public bool IsNonClientArea
		{
			get { return m_bIsNonClientArea; }
			set { m_bIsNonClientArea = value; }
		}

		public MouseHookEventArgs(IntPtr wParam, IntPtr lParam)
		{
			Win32.MOUSEHOOKSTRUCT MouseHookStruct = new Win32.MOUSEHOOKSTRUCT();

			MouseHookStruct = (Win32.MOUSEHOOKSTRUCT) Marshal.PtrToStructure(
				lParam, typeof(Win32.MOUSEHOOKSTRUCT));
			m_Button = MouseButtons.None;
			m_bIsNonClientArea = false;
			// Each non-client group sets the flag and then jumps into its client-area case, so
			// both share one button assignment.
			switch ((int) wParam)
			{
				case (int) Win32.Message.WM_NCLBUTTONDOWN:
				case (int) Win32.Message.WM_NCLBUTTONUP:
				case (int) Win32.Message.WM_NCLBUTTONDBLCLK:
					m_bIsNonClientArea = true;
					goto case (int) Win32.Message.WM_LBUTTONDOWN;
				case (int) Win32.Message.WM_LBUTTONDOWN:
				case (int) Win32.Message.WM_LBUTTONUP:
				case (int) Win32.Message.WM_LBUTTONDBLCLK:
					m_Button = MouseButtons.Left;
					break;

				case (int) Win32.Message.WM_NCRBUTTONDOWN:
				case (int) Win32.Message.WM_NCRBUTTONUP:
				case (int) Win32.Message.WM_NCRBUTTONDBLCLK:
					m_bIsNonClientArea = true;
					goto case (int) Win32.Message.WM_RBUTTONDOWN;
				case (int) Win32.Message.WM_RBUTTONDOWN:
				case (int) Win32.Message.WM_RBUTTONUP:
				case (int) Win32.Message.WM_RBUTTONDBLCLK:
					m_Button = MouseButtons.Right;
					break;

				case (int) Win32.Message.WM_NCMBUTTONDOWN:
				case (int) Win32.Message.WM_NCMBUTTONUP:
				case (int) Win32.Message.WM_NCMBUTTONDBLCLK:
					m_bIsNonClientArea = true;
					goto case (int) Win32.Message.WM_MBUTTONDOWN;
				case (int) Win32.Message.WM_MBUTTONDOWN:
				case (int) Win32.Message.WM_MBUTTONUP:
				case (int) Win32.Message.WM_MBUTTONDBLCLK:
					m_Button = MouseButtons.Middle;
					break;

				case (int) Win32.Message.WM_NCXBUTTONDOWN:
				case (int) Win32.Message.WM_NCXBUTTONUP:
				case (int) Win32.Message.WM_NCXBUTTONDBLCLK:
					m_bIsNonClientArea = true;
					goto case (int) Win32.Message.WM_XBUTTONDOWN;
				case (int) Win32.Message.WM_XBUTTONDOWN:
				case (int) Win32.Message.WM_XBUTTONUP:
				case (int) Win32.Message.WM_XBUTTONDBLCLK:
					// The message does not say which extra button it is, so the live key state
					// decides. If both are down, XButton2 wins because it is checked last, and if
					// neither is, Button stays None.
					if (Win32.IsKeyDown(VirtualKey.VK_XBUTTON1))
						m_Button = MouseButtons.XButton1;
					if (Win32.IsKeyDown(VirtualKey.VK_XBUTTON2))
						m_Button = MouseButtons.XButton2;
					break;

				// Moves, wheel messages and anything else leave Button as None and the non-client
				// flag false.
				default:
					break;
			}

			m_X = MouseHookStruct.pt.x;
			m_Y = MouseHookStruct.pt.y;
			// Control.FromChildHandle returns null when the handle belongs to no Windows Forms
			// control in this process, so consumers must expect a null control.
			m_hControl = Control.FromChildHandle(MouseHookStruct.hwnd);
			m_HitTestCode = (Win32.HitTestCode) MouseHookStruct.wHitTestCode;
		}
	}
}
