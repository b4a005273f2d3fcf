/*
 * Hosts two embedded viewers, a report viewer and a document viewer, and shows one of them at a
 * time, filling the form. Shared context events drive the swap: a report change shows the report
 * viewer, and a document change or evaluation page change shows the document viewer. Key events
 * from both viewers are routed to this form's own key handlers. A print from the report viewer is
 * passed on through OnAfterPrint. If the report viewer cannot be created, the constructor logs the
 * error, tells the user and throws, so no form is built.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.EventArgs;

namespace Lanvitra.Basis.UI
{
	public class CrystalAndBelegForm : ContentForm
	{
		/// <summary>
		/// Raised with this form as sender each time the embedded report viewer reports a print.
		/// </summary>
		public EventHandler OnAfterPrint;

		private System.ComponentModel.IContainer components = null;

		private CrystalReportsForm m_hCrystalForm = null;
		private BelegForm m_hBelegForm = null;

		#region Construction / Destruction
		/// <summary>
		/// Konstruktor ohne Parameter
		/// </summary>
		public CrystalAndBelegForm()
		{
			InitializeComponent(); try
			{
				m_hCrystalForm = new CrystalReportsForm();
				m_hCrystalForm.Dock = DockStyle.Fill;
				// innere Events des CrystalReportsForm, um Keyevents des zugehörigen Viewers abzufangen
				m_hCrystalForm.TopLevel = false;
				m_hCrystalForm.OnAfterPrint += OnReportPrinted;
				m_hCrystalForm.KeyDownChild += OnKeyDown;
				m_hCrystalForm.KeyUpChild += OnKeyUp;
				m_hCrystalForm.KeyPressChild += OnKeyPress;
			}
			catch (Exception e)
			{
				UtilCol.LogException(e);
				MessageBoxEx.Show(Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
				// Throwing here stops construction before the document viewer is built and before
				// any context handlers are attached.
				throw new IgnoreException();
			}

			// The document viewer starts as the only child control; the report viewer is added
			// only after a report change.
			m_hBelegForm = new BelegForm(false, false);
			m_hBelegForm.Dock = DockStyle.Fill;
			m_hBelegForm.KeyDownChild += OnKeyDown;
			m_hBelegForm.KeyUpChild += OnKeyUp;
			m_hBelegForm.KeyPressChild += OnKeyPress;
			m_hBelegForm.TopLevel = false;

			// Document changes and evaluation page changes share one handler, because both bring
			// the document viewer back.
			AppContext.Context.OnCurrentReportChanged += OnCurrentReportChanged;
			AppContext.Context.OnBelegChanged += OnBelegChanged;
			AppContext.Context.OnAuswertungPageChanged += OnBelegChanged;
			
			this.Controls.Add(m_hBelegForm);
			m_hBelegForm.Show();
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			// The handlers are removed whether or not disposing is set, so the shared context no
			// longer calls into this form once it is disposed.
			if (m_hCrystalForm!=null)
			{
				m_hCrystalForm.OnAfterPrint -= OnReportPrinted;
				m_hCrystalForm.KeyDownChild -= OnKeyDown;
				m_hCrystalForm.KeyUpChild -= OnKeyUp;
				m_hCrystalForm.KeyPressChild -= OnKeyPress;
			}
			if (m_hBelegForm!=null)
			{
				m_hBelegForm.KeyDownChild -= OnKeyDown;
				m_hBelegForm.KeyUpChild -= OnKeyUp;
				m_hBelegForm.KeyPressChild -= OnKeyPress;
			}
			AppContext.Context.OnCurrentReportChanged -= OnCurrentReportChanged;
			AppContext.Context.OnBelegChanged -= OnBelegChanged;
			AppContext.Context.OnAuswertungPageChanged -= OnBelegChanged;
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// The viewer not shown is no child control: it is disposed here, so its own
				// handlers on the shared context go with it.
				if (m_hCrystalForm != null)
					m_hCrystalForm.Dispose();
				m_hBelegForm.Dispose();
			}
			base.Dispose( disposing );
		}

		public override bool CanClose()
		{
			// Both viewers must allow closing; a report viewer that was never created does not
			// block closing.
			return ((m_hCrystalForm==null || m_hCrystalForm.CanClose()) && m_hBelegForm.CanClose());
		}

		protected void OnReportPrinted(object sender, System.EventArgs e)
		{
			OnAfterPrint?.Invoke(this, System.EventArgs.Empty);
		}

		protected void OnCurrentReportChanged(object sender, System.EventArgs e)
		{
			// If the report viewer is already a child, nothing happens, so repeated report changes
			// do not add it twice. Otherwise the document viewer is removed, so only one viewer
			// fills the form.
			if (m_hCrystalForm==null || this.Controls.Contains(m_hCrystalForm)) return;
			this.Controls.Remove(m_hBelegForm);
			m_hBelegForm.Hide();
			this.Controls.Add(m_hCrystalForm);
			m_hCrystalForm.Show();
		}

		protected void OnBelegChanged(object sender, System.EventArgs e)
		{
			// The context may raise this event off the UI thread, so the call is re-run through
			// Invoke before the Controls collection is touched.
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(OnBelegChanged), new object[] { sender, e });
				return;
			}
			if (m_hCrystalForm==null || this.Controls.Contains(m_hBelegForm)) return;
			this.Controls.Remove(m_hCrystalForm);
			m_hCrystalForm.Hide();
			this.Controls.Add(m_hBelegForm);
			m_hBelegForm.Show();
		}

		private void CrystalAndBelegForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (AppContext.Context.CurrentBuchung != null)
				{
					// The booking is cleared first and the report second, so a single Escape
					// leaves neither one current.
					AppContext.Context.SetCurrentBuchung(null, true);
				}
				if (AppContext.Context.CurrentReport != null)
				{
					AppContext.Context.CurrentReport = null;
				}
			}
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// The only wiring set up here is the KeyDown handler that reacts to Escape.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CrystalAndBelegForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Name = "CrystalAndBelegForm";
			this.Text = "CrystalAndBelegForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CrystalAndBelegForm_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
