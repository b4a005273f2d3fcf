using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// The window functions the controls call. user32 and kernel32 do not exist under Mono, so each
	/// member does its job through Windows Forms: a device context is a Graphics of the control,
	/// a message is handed to the control's WndProc, a hook is a message filter of the application.
	/// </summary>
	public static class Win32
	{
		#region Constants

		public const int WM_PAINT = 0x000F;
		public const int WM_KEYDOWN = 0x0100;
		public const int WM_LBUTTONDOWN = 0x0201;

		public const int VK_BACK = 0x08;
		public const int VK_DELETE = 0x2E;

		public const int HC_ACTION = 0;
		public const int HC_NOREMOVE = 3;

		public const int SM_CXVSCROLL = 2;

		#endregion

		#region Types

		public enum HookType
		{
			WH_JOURNALRECORD = 0,
			WH_JOURNALPLAYBACK = 1,
			WH_KEYBOARD = 2,
			WH_GETMESSAGE = 3,
			WH_CALLWNDPROC = 4,
			WH_CBT = 5,
			WH_SYSMSGFILTER = 6,
			WH_MOUSE = 7,
			WH_HARDWARE = 8,
			WH_DEBUG = 9,
			WH_SHELL = 10,
			WH_FOREGROUNDIDLE = 11,
			WH_CALLWNDPROCRET = 12,
			WH_KEYBOARD_LL = 13,
			WH_MOUSE_LL = 14
		}

		public enum HitTestCode
		{
			HTERROR = -2,
			HTTRANSPARENT = -1,
			HTNOWHERE = 0,
			HTCLIENT = 1,
			HTCAPTION = 2,
			HTSYSMENU = 3,
			HTGROWBOX = 4,
			HTMENU = 5,
			HTHSCROLL = 6,
			HTVSCROLL = 7,
			HTMINBUTTON = 8,
			HTMAXBUTTON = 9,
			HTLEFT = 10,
			HTRIGHT = 11,
			HTTOP = 12,
			HTTOPLEFT = 13,
			HTTOPRIGHT = 14,
			HTBOTTOM = 15,
			HTBOTTOMLEFT = 16,
			HTBOTTOMRIGHT = 17,
			HTBORDER = 18,
			HTCLOSE = 20,
			HTHELP = 21
		}

		/// <summary>
		/// Mouse messages, client area (0x200…) and non-client area (0xA0…).
		/// </summary>
		public enum Message
		{
			WM_NCMOUSEMOVE = 0x00A0,
			WM_NCLBUTTONDOWN = 0x00A1,
			WM_NCLBUTTONUP = 0x00A2,
			WM_NCLBUTTONDBLCLK = 0x00A3,
			WM_NCRBUTTONDOWN = 0x00A4,
			WM_NCRBUTTONUP = 0x00A5,
			WM_NCRBUTTONDBLCLK = 0x00A6,
			WM_NCMBUTTONDOWN = 0x00A7,
			WM_NCMBUTTONUP = 0x00A8,
			WM_NCMBUTTONDBLCLK = 0x00A9,
			WM_NCXBUTTONDOWN = 0x00AB,
			WM_NCXBUTTONUP = 0x00AC,
			WM_NCXBUTTONDBLCLK = 0x00AD,
			WM_MOUSEMOVE = 0x0200,
			WM_LBUTTONDOWN = 0x0201,
			WM_LBUTTONUP = 0x0202,
			WM_LBUTTONDBLCLK = 0x0203,
			WM_RBUTTONDOWN = 0x0204,
			WM_RBUTTONUP = 0x0205,
			WM_RBUTTONDBLCLK = 0x0206,
			WM_MBUTTONDOWN = 0x0207,
			WM_MBUTTONUP = 0x0208,
			WM_MBUTTONDBLCLK = 0x0209,
			WM_MOUSEWHEEL = 0x020A,
			WM_XBUTTONDOWN = 0x020B,
			WM_XBUTTONUP = 0x020C,
			WM_XBUTTONDBLCLK = 0x020D
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int x;
			public int y;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct MOUSEHOOKSTRUCT
		{
			public POINT pt;
			public IntPtr hwnd;
			public int wHitTestCode;
			public IntPtr dwExtraInfo;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct PAINTSTRUCT
		{
			public IntPtr hdc;
			public bool fErase;
			public Rectangle rcPaint;
		}

		#endregion

		#region Device contexts

		/// <summary>
		/// Graphics behind each handed-out device context, until ReleaseDC.
		/// </summary>
		private static readonly Dictionary<IntPtr, Graphics> s_dcGraphics = new Dictionary<IntPtr, Graphics>();

		/// <summary>
		/// A device context of the window: the HDC of a Graphics of its control, so Graphics.FromHdc
		/// draws on the control. Zero when the handle belongs to no control.
		/// </summary>
		public static IntPtr GetWindowDC(IntPtr hwnd)
		{
			Control control = Control.FromChildHandle(hwnd);
			if (control == null || !control.IsHandleCreated)
				return IntPtr.Zero;

			Graphics g = control.CreateGraphics();
			IntPtr hdc = g.GetHdc();
			s_dcGraphics[hdc] = g;
			return hdc;
		}

		public static int ReleaseDC(IntPtr hwnd, IntPtr hdc)
		{
			Graphics g;
			if (!s_dcGraphics.TryGetValue(hdc, out g))
				return 0;

			s_dcGraphics.Remove(hdc);
			g.ReleaseHdc(hdc);
			g.Dispose();
			return 1;
		}

		public static IntPtr BeginPaint(int hwnd, ref PAINTSTRUCT ps)
		{
			Control control = Control.FromChildHandle(new IntPtr(hwnd));
			ps.hdc = GetWindowDC(new IntPtr(hwnd));
			ps.fErase = false;
			ps.rcPaint = control == null ? Rectangle.Empty : control.ClientRectangle;
			return ps.hdc;
		}

		public static bool EndPaint(int hwnd, ref PAINTSTRUCT ps)
		{
			if (ps.hdc != IntPtr.Zero)
				ReleaseDC(new IntPtr(hwnd), ps.hdc);
			ps.hdc = IntPtr.Zero;
			return true;
		}

		public static bool GetClientRect(IntPtr hwnd, ref Rectangle rect)
		{
			Control control = Control.FromChildHandle(hwnd);
			if (control == null)
				return false;

			rect = control.ClientRectangle;
			return true;
		}

		#endregion

		#region Windows and messages

		private static readonly MethodInfo s_wndProc = typeof(Control).GetMethod("WndProc",
			BindingFlags.Instance | BindingFlags.NonPublic, null,
			new Type[] { typeof(System.Windows.Forms.Message).MakeByRefType() }, null);

		/// <summary>
		/// Hands the message straight to the window procedure of the control and returns its result.
		/// </summary>
		public static IntPtr SendMessageA(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return IntPtr.Zero;

			object[] args = { System.Windows.Forms.Message.Create(hWnd, msg, wParam, lParam) };
			s_wndProc.Invoke(control, args);
			return ((System.Windows.Forms.Message)args[0]).Result;
		}

		/// <summary>
		/// The next child window of hwndParent after hwndChildAfter whose class (EDIT for text
		/// boxes, or the control's type name) and text match; null or empty text matches any text.
		/// </summary>
		public static IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, StringBuilder lpszClass, StringBuilder lpszWindow)
		{
			Control parent = Control.FromHandle(hwndParent);
			if (parent == null)
				return IntPtr.Zero;

			string strClass = lpszClass == null ? null : lpszClass.ToString();
			string strWindow = lpszWindow == null ? null : lpszWindow.ToString();
			bool bAfter = hwndChildAfter == IntPtr.Zero;

			foreach (Control child in parent.Controls)
			{
				if (!bAfter)
				{
					bAfter = child.IsHandleCreated && child.Handle == hwndChildAfter;
					continue;
				}

				bool bClass = String.IsNullOrEmpty(strClass)
					|| String.Equals(strClass, child.GetType().Name, StringComparison.OrdinalIgnoreCase)
					|| (String.Equals(strClass, "EDIT", StringComparison.OrdinalIgnoreCase) && child is TextBoxBase);
				bool bWindow = String.IsNullOrEmpty(strWindow) || strWindow == child.Text;

				if (bClass && bWindow)
					return child.Handle;
			}
			return IntPtr.Zero;
		}

		public static int GetSystemMetrics(int nIndex)
		{
			switch (nIndex)
			{
				case SM_CXVSCROLL:
					return SystemInformation.VerticalScrollBarWidth;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Sounds the framework's beep for every MessageBoxIcon value (MB_ICON…). Mono's
		/// SystemSounds keep a pool thread spinning for good where no audio device is open.
		/// </summary>
		public static bool MessageBeep(int uType)
		{
			Console.Beep();
			return true;
		}

		/// <summary>
		/// Whether the mouse button is held down now.
		/// </summary>
		public static bool IsKeyDown(VirtualKey key)
		{
			switch (key)
			{
				case VirtualKey.VK_XBUTTON1:
					return (Control.MouseButtons & MouseButtons.XButton1) != 0;
				case VirtualKey.VK_XBUTTON2:
					return (Control.MouseButtons & MouseButtons.XButton2) != 0;
				default:
					return false;
			}
		}

		#endregion

		#region Hooks

		/// <summary>
		/// One installed hook; the hooks of a type form a chain, newest first.
		/// </summary>
		private class Hook
		{
			public IntPtr Handle;
			public HookType Type;
			public HookProc Proc;
		}

		private static readonly List<Hook> s_hooks = new List<Hook>();
		private static int s_iLastHookHandle;
		private static HookMessageFilter s_filter;

		/// <summary>
		/// Feeds the messages of the application's message loop to the hook chains before they are
		/// dispatched: mouse messages to WH_MOUSE with a MOUSEHOOKSTRUCT, key messages to WH_KEYBOARD.
		/// A hook that returns non-zero keeps the message from its window.
		/// </summary>
		private class HookMessageFilter : IMessageFilter
		{
			public bool PreFilterMessage(ref System.Windows.Forms.Message m)
			{
				if ((m.Msg >= (int)Message.WM_MOUSEMOVE && m.Msg <= (int)Message.WM_XBUTTONDBLCLK) ||
					(m.Msg >= (int)Message.WM_NCMOUSEMOVE && m.Msg <= (int)Message.WM_NCXBUTTONDBLCLK))
				{
					Hook first = FirstHook(HookType.WH_MOUSE);
					if (first == null)
						return false;

					MOUSEHOOKSTRUCT mhs = new MOUSEHOOKSTRUCT();
					mhs.pt.x = Control.MousePosition.X;
					mhs.pt.y = Control.MousePosition.Y;
					mhs.hwnd = m.HWnd;
					// Non-client messages carry their hit-test code in wParam.
					mhs.wHitTestCode = m.Msg < (int)Message.WM_MOUSEMOVE ? m.WParam.ToInt32() : (int)HitTestCode.HTCLIENT;

					IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MOUSEHOOKSTRUCT)));
					try
					{
						Marshal.StructureToPtr(mhs, lParam, false);
						return first.Proc(HC_ACTION, new IntPtr(m.Msg), lParam) != 0;
					}
					finally
					{
						Marshal.FreeHGlobal(lParam);
					}
				}

				if (m.Msg >= WM_KEYDOWN && m.Msg <= 0x0105)
				{
					Hook first = FirstHook(HookType.WH_KEYBOARD);
					if (first == null)
						return false;

					// wParam is the virtual key, lParam the keystroke flags of the message.
					return first.Proc(HC_ACTION, m.WParam, m.LParam) != 0;
				}

				return false;
			}
		}

		private static Hook FirstHook(HookType type)
		{
			lock (s_hooks)
			{
				return s_hooks.Find(h => h.Type == type);
			}
		}

		/// <summary>
		/// Installs a mouse or keyboard hook for the application's own threads; other hook types
		/// cannot be had here and give zero, like a failed install.
		/// </summary>
		public static IntPtr SetWindowsHookEx(HookType code, HookProc func, IntPtr hInstance, int threadID)
		{
			if ((code != HookType.WH_MOUSE && code != HookType.WH_KEYBOARD) || func == null)
				return IntPtr.Zero;

			Hook hook = new Hook();
			hook.Type = code;
			hook.Proc = func;

			lock (s_hooks)
			{
				hook.Handle = new IntPtr(++s_iLastHookHandle);
				s_hooks.Insert(0, hook);

				if (s_filter == null)
				{
					s_filter = new HookMessageFilter();
					Application.AddMessageFilter(s_filter);
				}
			}
			return hook.Handle;
		}

		public static bool UnhookWindowsHookEx(IntPtr hhook)
		{
			lock (s_hooks)
			{
				return s_hooks.RemoveAll(h => h.Handle == hhook) > 0;
			}
		}

		/// <summary>
		/// Calls the next hook of the same chain; zero when hhook is the last one.
		/// </summary>
		public static int CallNextHookEx(IntPtr hhook, int code, IntPtr wParam, IntPtr lParam)
		{
			Hook next = null;
			lock (s_hooks)
			{
				int i = s_hooks.FindIndex(h => h.Handle == hhook);
				for (int j = i + 1; i >= 0 && j < s_hooks.Count && next == null; j++)
				{
					if (s_hooks[j].Type == s_hooks[i].Type)
						next = s_hooks[j];
				}
			}
			return next == null ? 0 : next.Proc(code, wParam, lParam);
		}

		public static int GetCurrentThreadId()
		{
			return System.Threading.Thread.CurrentThread.ManagedThreadId;
		}

		#endregion
	}
}
