using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Tests.Data;
using Lanvitra.Tests.Part009;

namespace Lanvitra.Tests.Dialogs
{
	/// <summary>
	/// Drives the dialogs of UI/Dialogs on a client folder: runs a body on an STA thread with the
	/// test client opened, reaches the dialogs' controls and handlers and answers the modal windows
	/// they open (message boxes, file dialogs, other dialogs).
	/// </summary>
	internal static class DialogUi
	{
		/// <summary>
		/// Runs the body on an STA thread with the test client (tests/Data/Mandant.txt) opened into
		/// AppContext.Context.
		/// </summary>
		public static void Run(Action<ClientFolder> body)
		{
			s_listFailures.Clear();
			ExceptionDispatchInfo failure = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
					// Notes the open windows shortly before the time runs out (the timer runs in the
					// modal loop that hangs).
					System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 50000 };
					watch.Tick += (s, e) => s_strOpenForms = string.Join("; ", Application.OpenForms.Cast<Form>()
						.Select(f => f.GetType().FullName + " \"" + f.Text + "\" " + string.Join("|", AllControls(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)))));
					watch.Start();
					using (ClientFolder client = new ClientFolder())
						body(client);
					watch.Stop();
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
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			s_strOpenForms = null;
			if (!thread.Join(TimeSpan.FromSeconds(60)))
				throw new TimeoutException("Dialog test did not finish; open: " + s_strOpenForms);
			if (s_listFailures.Count > 0)
				throw new AggregateException("A dialog answer failed.", s_listFailures);
			failure?.Throw();
		}

		private static readonly List<Exception> s_listFailures = new List<Exception>();
		private static string s_strOpenForms;

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in AllControls(c))
					yield return child;
			}
		}

		public static T Get<T>(object owner, string strName)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, strName);
		}

		public static object Call(object owner, string strName, params object[] args)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo method = t.GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (method != null)
					return method.Invoke(owner, args);
			}
			throw new MissingMethodException(owner.GetType().Name, strName);
		}

		/// <summary>
		/// The control's Leave event, as when the focus moves on.
		/// </summary>
		public static void Leave(Control control)
		{
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		public static void Click(Form form, string strButton)
		{
			Get<Button>(form, strButton).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Runs answer on the first visible open form that matches, once, while a modal call waits.
		/// </summary>
		public static void When(Func<Form, bool> match, Action<Form> answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.InvokeRequired && match(f));
				if (form == null)
					return;
				timer.Stop();
				timer.Dispose();
				Application.DoEvents();
				try
				{
					answer(form);
				}
				catch (Exception ex)
				{
					// A failed answer closes the window, so the waiting call returns; the test fails
					// with it when it ends.
					s_listFailures.Add(ex);
					form.Close();
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the next message box with its button of the given text; returns the box's text
		/// through the callback.
		/// </summary>
		public static void AnswerMessage(string strButton, Action<string> message = null)
		{
			When(f => f is MessageBoxExForm, f =>
			{
				if (message != null)
					message(Get<RichTextBox>(f, "rtbMessage").Text);
				Ui.Find<Button>(f, b => b.Text == strButton).PerformClick();
			});
		}

		/// <summary>
		/// Answers the next save or open file dialog with the file name (Mono's file dialog
		/// window).
		/// </summary>
		public static void AnswerFileDialog(string strFile)
		{
			// Mono's file window opens in its last folder and makes thumbnails of the images there
			// on a thread that waits for the window, which can deadlock the save; it is pointed at
			// an empty folder first.
			string strEmpty = Path.Combine(Path.GetDirectoryName(strFile), "Dateiauswahl");
			Directory.CreateDirectory(strEmpty);
			typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke(null, new object[] { "FileDialog", "LastFolder", strEmpty });
			// The file name is given again until the window has taken it and closed.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			Form hAnswered = null;
			timer.Tick += (s, e) =>
			{
				if (hAnswered != null && !hAnswered.Visible)
				{
					timer.Stop();
					timer.Dispose();
					return;
				}
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.InvokeRequired
					&& f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
				if (form == null)
					return;
				hAnswered = form;
				FileDialog dialog = Get<FileDialog>(form, "owner");
				Get<ComboBox>(dialog, "fileNameComboBox").Text = strFile;
				Get<Button>(dialog, "openSaveButton").PerformClick();
			};
			timer.Start();
		}

		/// <summary>
		/// The program loads its report layouts from Berichte beside it (Application.StartupPath,
		/// here the test host's folder): the shipped placeholder of the layout is put there.
		/// </summary>
		public static void EnsureReport(string strName)
		{
			string strFolder = Path.Combine(Application.StartupPath, "Berichte");
			Directory.CreateDirectory(strFolder);
			string strFile = Path.Combine(strFolder, strName);
			if (!File.Exists(strFile))
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Berichte", strName), strFile);
		}
	}
}
