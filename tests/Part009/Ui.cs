using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Lanvitra.Tests.Part009
{
	/// <summary>
	/// Windows Forms under Mono keeps one focus and one list of open forms for all threads, so
	/// the UI tests run one at a time and apart from every other test.
	/// </summary>
	[Xunit.CollectionDefinition("Part009 WinForms", DisableParallelization = true)]
	public class WinFormsCollection
	{
	}

	/// <summary>
	/// Runs a test body on its own STA thread and drives controls with the window messages a
	/// keyboard or mouse would bring (SendKeys needs an active window, which Xvfb without a window
	/// manager never has).
	/// </summary>
	internal static class Ui
	{
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_KEYUP = 0x0101;
		private const int WM_CHAR = 0x0102;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;

		private static readonly MethodInfo s_wndProc = typeof(Control).GetMethod("WndProc",
			BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Message).MakeByRefType() }, null);

		public static void Sta(Action body)
		{
			ExceptionDispatchInfo failure = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					// The program's own culture: German dates and amounts (Mono's
					// Application.CurrentCulture reads the UI culture).
					Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
					body();
				}
				catch (Exception ex)
				{
					failure = ExceptionDispatchInfo.Capture(ex);
				}
				finally
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
						form.Dispose();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			if (!thread.Join(TimeSpan.FromSeconds(60)))
				throw new TimeoutException("UI test did not finish");
			failure?.Throw();
		}

		/// <summary>
		/// A shown form holding the controls, the first one focused.
		/// </summary>
		public static Form Show(params Control[] controls)
		{
			Form form = new Form();
			int y = 5;
			foreach (Control control in controls)
			{
				control.Top = y;
				y += control.Height + 5;
				form.Controls.Add(control);
			}
			form.Show();
			Application.DoEvents();
			controls[0].Select();
			Application.DoEvents();
			return form;
		}

		private static void Send(Control control, int msg, int wParam, int lParam)
		{
			Message m = Message.Create(control.Handle, msg, new IntPtr(wParam), new IntPtr(lParam));
			// The message loop offers key messages to PreProcessMessage (ProcessCmdKey and dialog
			// keys) before the window gets them.
			if ((msg == WM_KEYDOWN || msg == WM_CHAR) && control.PreProcessMessage(ref m))
				return;
			s_wndProc.Invoke(control, new object[] { m });
		}

		public static void Key(Control control, Keys key)
		{
			Send(control, WM_KEYDOWN, (int)key, 1);
			Send(control, WM_KEYUP, (int)key, unchecked((int)0xC0000001));
			Application.DoEvents();
		}

		public static void Type(Control control, string text)
		{
			foreach (char ch in text)
			{
				int vk;
				if (ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == ' ')
					vk = ch;
				else if (ch >= 'a' && ch <= 'z')
					vk = Char.ToUpperInvariant(ch);
				else if (ch == '.')
					vk = (int)Keys.OemPeriod;
				else if (ch == ',')
					vk = (int)Keys.Oemcomma;
				else if (ch == '-')
					vk = (int)Keys.OemMinus;
				else if (ch == '+')
					vk = (int)Keys.Oemplus;
				else
					throw new ArgumentException("no key for " + ch);

				Send(control, WM_KEYDOWN, vk, 1);
				Send(control, WM_CHAR, ch, 1);
				Send(control, WM_KEYUP, vk, unchecked((int)0xC0000001));
				Application.DoEvents();
			}
		}

		public static void MouseMove(Control control, int x, int y)
		{
			Send(control, (int)Lanravan.UI.Controls.Win32.Message.WM_MOUSEMOVE, 0, (y << 16) | x);
			Application.DoEvents();
		}

		public static void Click(Control control)
		{
			Send(control, WM_LBUTTONDOWN, 1, (5 << 16) | 5);
			Send(control, WM_LBUTTONUP, 0, (5 << 16) | 5);
			Application.DoEvents();
		}

		public static void RightClick(Control control, int x, int y)
		{
			Send(control, (int)Lanravan.UI.Controls.Win32.Message.WM_RBUTTONDOWN, 2, (y << 16) | x);
			Send(control, (int)Lanravan.UI.Controls.Win32.Message.WM_RBUTTONUP, 0, (y << 16) | x);
			Application.DoEvents();
		}

		/// <summary>
		/// Runs answer on the first open form of type T once it is shown (while a modal call
		/// waits), through a timer of the UI thread.
		/// </summary>
		public static void WhenShown<T>(Action<T> answer) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.GetType() == typeof(T) && f.Visible && !f.InvokeRequired);
				if (form == null)
					return;
				timer.Stop();
				timer.Dispose();
				Application.DoEvents();
				answer(form);
			};
			timer.Start();
		}

		public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			return parent.Controls.OfType<T>().First(match);
		}
	}
}
