using System;
using System.Runtime.InteropServices;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Kapselt alle Eventargs für Hooks in die zu überwachende Anwendung ein.
	/// </summary>
	public class WindowsHookEventArgs : System.EventArgs
	{
		/// <summary>
		/// Hook Code
		/// </summary>
		public int HookCode;
		/// <summary>
		/// Hook wParam
		/// </summary>
		public IntPtr wParam;
		/// <summary>
		/// Hook lParam
		/// </summary>
		public IntPtr lParam;

	}

	/// <summary>
	/// Alle möglichen Hooks in die zu überwachende Anwendung
	/// </summary>
	public class WindowsHook
	{
		/// <summary>
		/// Hook Event wird aufgelaufen
		/// </summary>
		public event HookEventHandler HookInvoked;
		/// <summary>
		/// Zurückrufen des zu hookendeen Hook-Events
		/// </summary>
		protected HookProc m_callBackFunction;
		/// <summary>
		/// Typ des Hook
		/// </summary>
		protected Win32.HookType m_hookType;

		/// <summary>
		/// Hook ist abonniert
		/// </summary>
		public IntPtr m_hhook;

		/// <summary>
		/// Hooked Event auslösen
		/// </summary>
		/// <param name="e"></param>
		protected void OnHookInvoked(WindowsHookEventArgs e)
		{
			HookInvoked(this, e);
		}

		/// <summary>
		/// Hook für übergebenen Event erstellen
		/// </summary>
		/// <param name="hook"></param>
		public WindowsHook(Win32.HookType hook)
		{
			this.m_hhook = IntPtr.Zero;
			this.m_hookType = hook;
			this.m_callBackFunction = new HookProc(this.CoreHookProc);
			this.m_hhook = Win32.SetWindowsHookEx(this.m_hookType, this.m_callBackFunction, IntPtr.Zero, Win32.GetCurrentThreadId());
		}

		/// <summary>
		/// Hook für übergebenen Event erstellen
		/// </summary>
		/// <param name="hook"></param>
		/// <param name="func"></param>
		public WindowsHook(Win32.HookType hook, HookProc func)
		{
			this.m_hhook = IntPtr.Zero;
            this.m_hookType = hook;
            this.m_callBackFunction = func;
            this.m_hhook = Win32.SetWindowsHookEx(this.m_hookType, func, Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]), 0);
		}

		/// <summary>
		/// Destruktor.
		/// </summary>
		~WindowsHook()
		{
			Win32.UnhookWindowsHookEx(this.m_hhook);
			this.m_hhook = IntPtr.Zero;
		}

        /// <summary>
        /// Aufgelaufenen Event behandeln und an Anwender weitergeben
        /// </summary>
        /// <param name="nCode">Hook code</param>
        /// <param name="wParam">Hook wParam</param>
        /// <param name="lParam">Hook lParam</param>
        /// <returns>HRESULT</returns>
        protected int CoreHookProc(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (nCode < 0 || nCode == Win32.HC_NOREMOVE)
			{
				return Win32.CallNextHookEx(this.m_hhook, nCode, wParam, lParam);
			}

			WindowsHookEventArgs e = new WindowsHookEventArgs();
			e.HookCode = nCode;
			e.wParam = wParam;
			e.lParam = lParam;
			this.OnHookInvoked(e);

			return Win32.CallNextHookEx(this.m_hhook, nCode, wParam, lParam);
		}
	}
}
