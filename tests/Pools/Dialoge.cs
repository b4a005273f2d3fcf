using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Tests.Pools
{
    /// <summary>
    /// Answers the modal dialogs a job opens, one after the other in the expected order (through
    /// a timer of the UI thread), and keeps the texts of the message boxes it answered.
    /// </summary>
    internal sealed class Dialoge : IDisposable
    {
        private readonly Queue<KeyValuePair<Type, Action<Form>>> m_queue = new Queue<KeyValuePair<Type, Action<Form>>>();
        private readonly HashSet<Form> m_setDone = new HashSet<Form>();
        private readonly Timer m_timer = new Timer { Interval = 100 };

        public Dialoge()
        {
            Texte = new List<string>();
            m_timer.Tick += OnTick;
            m_timer.Start();
        }

        /// <summary>The texts of the answered message boxes, in order.</summary>
        public List<string> Texte { get; private set; }

        /// <summary>Message boxes that came when none was expected (closed, so no job hangs).</summary>
        public List<string> Unerwartet { get; } = new List<string>();

        /// <summary>Every expected dialog has been answered.</summary>
        public bool Fertig
        {
            get { return m_queue.Count == 0; }
        }

        public Dialoge Then<T>(Action<T> answer) where T : Form
        {
            m_queue.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
            return this;
        }

        /// <summary>A message box answered with the button of that text ("&amp;Ja", "&amp;OK" …).</summary>
        public Dialoge Box(string strButton)
        {
            return Then<MessageBoxExForm>(f =>
            {
                Texte.Add(string.Join(" ", Controls<TextBoxBase>(f).Select(t => t.Text)));
                Controls<Button>(f).First(b => b.Text == strButton).PerformClick();
            });
        }

        /// <summary>A folder or file dialog (Mono's dialog form) confirmed with the given button.</summary>
        public Dialoge CommonDialog(string strButton)
        {
            m_queue.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(Form), f => Controls<Button>(f).First(b => b.Text == strButton).PerformClick()));
            return this;
        }

        private void OnTick(object sender, EventArgs e)
        {
            if (m_queue.Count == 0)
            {
                MessageBoxExForm box = Application.OpenForms.OfType<MessageBoxExForm>().LastOrDefault(f => f.Visible && !f.InvokeRequired && !m_setDone.Contains(f));
                if (box != null)
                {
                    m_setDone.Add(box);
                    Unerwartet.Add(string.Join(" ", Controls<TextBoxBase>(box).Select(t => t.Text)));
                    box.DialogResult = DialogResult.Cancel;
                }
                return;
            }
            KeyValuePair<Type, Action<Form>> step = m_queue.Peek();
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.InvokeRequired && !m_setDone.Contains(f)
                && (step.Key == typeof(Form) ? f.GetType().FullName.StartsWith("System.Windows.Forms.") : f.GetType() == step.Key));
            if (form == null)
                return;
            m_queue.Dequeue();
            m_setDone.Add(form);
            Application.DoEvents();
            step.Value(form);
        }

        public static IEnumerable<T> Controls<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in Controls<T>(c))
                    yield return inner;
            }
        }

        /// <summary>A private or protected field of a form (its controls).</summary>
        public static T Feld<T>(object obj, string strName)
        {
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo fi = type.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, strName);
        }

        /// <summary>
        /// Sets the file-system user of the calling thread (Linux setfsuid) and returns the one it
        /// had: a test run as root takes an ordinary user's (65534), so that a folder without
        /// rights is denied to it as to the program's users, and 0 gives root's back. Run as
        /// another user nothing changes.
        /// </summary>
        [DllImport("libc", EntryPoint = "setfsuid")]
        public static extern int Dateisystembenutzer(int iUid);

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }
    }
}
