using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// Base of every form shown inside the main window or a section host. Keys come down from
    /// the parent (OnKeyDownParent …) and go up through KeyDownChild …; status texts go up
    /// through OnPushStatusText / OnPopStatusText. A host keeps its children in m_hChildForms and
    /// the shown menu in CurrentContentID / CurrentSubContentID, which start at NoContent so the
    /// first SetContent is never taken as "already shown".
    /// </summary>
    public class ContentForm : Form
    {
        /// <summary>
        /// Value of CurrentContentID / CurrentSubContentID before anything is shown (no menu).
        /// </summary>
        public const byte NoContent = byte.MaxValue;

        protected ToolTip toolTip;

        /// <summary>The child forms of a host, shown by ShowChildForms.</summary>
        protected List<ContentForm> m_hChildForms = new List<ContentForm>();

        public event KeyEventHandler KeyDownChild;
        public event KeyEventHandler KeyUpChild;
        public event KeyPressEventHandler KeyPressChild;
        public event PushStatusTextEventHandler OnPushStatusText;
        public event PopStatusTextEventHandler OnPopStatusText;

        public ContentForm()
        {
            // Content forms sit inside a host (TopLevel false) without a frame of their own.
            FormBorderStyle = FormBorderStyle.None;
            CurrentContentID = NoContent;
            CurrentSubContentID = NoContent;
            toolTip = new ToolTip();
        }

        /// <summary>The main menu entry shown (hosts).</summary>
        public virtual byte CurrentContentID { get; set; }

        /// <summary>The submenu entry shown (hosts).</summary>
        public virtual byte CurrentSubContentID { get; set; }

        /// <summary>
        /// May the form be closed or replaced now? False keeps it (e.g. unsaved input).
        /// </summary>
        public virtual bool CanClose()
        {
            foreach (ContentForm hChild in m_hChildForms)
            {
                if (!hChild.CanClose())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Shows a menu entry and one of its submenu entries (hosts override it).
        /// </summary>
        public virtual void SetContent(byte cMenuNr, byte cSubMenuNr)
        {
            CurrentContentID = cMenuNr;
            CurrentSubContentID = cSubMenuNr;
        }

        /// <summary>
        /// Shows a view by name: Pool is the pool management (main menu POOL_MANAGEMENT).
        /// </summary>
        public void SetContent(ContentViewEnum view)
        {
            if (view == ContentViewEnum.Pool)
                SetContent((byte)MainMenuItems.POOL_MANAGEMENT, 0);
        }

        /// <summary>
        /// Puts the focus on the first input of the form after it is shown.
        /// </summary>
        public virtual void SetStartFocus()
        {
        }

        public virtual void OnKeyDownParent(object sender, KeyEventArgs e)
        {
        }

        public virtual void OnKeyUpParent(object sender, KeyEventArgs e)
        {
        }

        public virtual void OnKeyPressParent(object sender, KeyPressEventArgs e)
        {
        }

        public virtual void OnLocationChangedParent(object sender, System.EventArgs e)
        {
        }

        public virtual void OnGotFocusParent(object sender, System.EventArgs e)
        {
        }

        public virtual void OnLostFocusParent(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shows every registered child form.
        /// </summary>
        protected void ShowChildForms()
        {
            foreach (ContentForm hChild in m_hChildForms)
            {
                if (!hChild.IsDisposed)
                    hChild.Show();
            }
        }

        /// <summary>
        /// Registers a child form of a host: its status texts and keys go up through this form,
        /// and ShowChildForms shows it.
        /// </summary>
        protected void AttachChild(ContentForm hForm)
        {
            hForm.OnPushStatusText += OnPushStatusTextChild;
            hForm.OnPopStatusText += OnPopStatusTextChild;
            hForm.KeyDownChild += OnKeyDown;
            hForm.KeyUpChild += OnKeyUp;
            hForm.KeyPressChild += OnKeyPress;
            m_hChildForms.Add(hForm);
        }

        /// <summary>
        /// Unhooks a child form registered by AttachChild.
        /// </summary>
        protected void DetachChild(ContentForm hForm)
        {
            hForm.OnPushStatusText -= OnPushStatusTextChild;
            hForm.OnPopStatusText -= OnPopStatusTextChild;
            hForm.KeyDownChild -= OnKeyDown;
            hForm.KeyUpChild -= OnKeyUp;
            hForm.KeyPressChild -= OnKeyPress;
            m_hChildForms.Remove(hForm);
        }

        protected void OnPushStatusTextChild(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e)
        {
            PushStatusText(e.Value);
        }

        protected void OnPopStatusTextChild(object sender, System.EventArgs e)
        {
            PopStatusText();
        }

        public void PushStatusText(string strText)
        {
            PushStatusTextEventHandler handler = OnPushStatusText;
            if (handler != null)
                handler(this, new Lanvitra.Basis.EventArgs.EventArgs<string>(strText));
        }

        public void PopStatusText()
        {
            PopStatusTextEventHandler handler = OnPopStatusText;
            if (handler != null)
                handler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Passes a key of a child (or of this form) up to the parent.
        /// </summary>
        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            KeyEventHandler handler = KeyDownChild;
            if (handler != null)
                handler(sender, e);
        }

        protected void OnKeyUp(object sender, KeyEventArgs e)
        {
            KeyEventHandler handler = KeyUpChild;
            if (handler != null)
                handler(sender, e);
        }

        protected void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEventHandler handler = KeyPressChild;
            if (handler != null)
                handler(sender, e);
        }
    }
}
