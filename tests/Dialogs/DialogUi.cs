using System;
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
			Ui.Sta(() =>
			{
				using (ClientFolder client = new ClientFolder())
					body(client);
			});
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
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.InvokeRequired && match(f));
				if (form == null)
					return;
				timer.Stop();
				timer.Dispose();
				Application.DoEvents();
				answer(form);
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
			When(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f =>
			{
				FileDialog dialog = Get<FileDialog>(f, "owner");
				Get<ComboBox>(dialog, "fileNameComboBox").Text = strFile;
				Get<Button>(dialog, "openSaveButton").PerformClick();
			});
		}

		/// <summary>
		/// Report layouts live in Berichte beside the program; the Crystal stand-in only needs the
		/// file to exist.
		/// </summary>
		public static void EnsureReport(string strName)
		{
			string strFolder = Path.Combine(Application.StartupPath, "Berichte");
			Directory.CreateDirectory(strFolder);
			string strFile = Path.Combine(strFolder, strName);
			if (!File.Exists(strFile))
				File.WriteAllText(strFile, "");
		}
	}
}
