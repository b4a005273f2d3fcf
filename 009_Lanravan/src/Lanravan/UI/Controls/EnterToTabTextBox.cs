using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Text box that turns the Enter key into a Tab key.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class EnterToTabTextBox : BorderlessTextBox
	{
		protected bool m_bWantsDefault;
		protected bool m_bEnterIsTab;
		protected bool m_bThrowFocusEvent;

		[Category("Appearance")]
		[Description("Convert the Enter-key to a Tab-Key")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool EnterIsTab
		{
			get
			{
				return m_bEnterIsTab;
			}
			set
			{
				m_bEnterIsTab = value;
			}
		}

		/// <summary>
		/// Gets or sets the alignment to use when displaying text in the control.
		/// New overload is invoked to avoid soft focus queing
		/// </summary>
		public new HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				// Enter and Leave are suppressed while TextAlign is set, so derived handlers such
				// as DateTextBox do not run on a handle change.
				m_bThrowFocusEvent = false;
				base.TextAlign = value;
				m_bThrowFocusEvent = true;
			}
		}

		public bool WantsDefault
		{
			get
			{
				return m_bWantsDefault;
			}
			set
			{
				m_bWantsDefault = value;
			}
		}

		public EnterToTabTextBox()
			: base()
		{
			m_bThrowFocusEvent = true;
			m_bEnterIsTab = true;
			m_bWantsDefault = false;
		}
		
		~EnterToTabTextBox()
		{
			GC.Collect();
		}

		#region protected methods
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter is sent as Tab only while EnterIsTab is set.
			if ((msg.Msg == Win32.WM_KEYDOWN) && (keyData == Keys.Return) && (m_bEnterIsTab))
			{
				SendKeys.Send("\t");
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		#region protected overload methods
		
		// perform the tasks in the function only when this boolean variable is true else ignore that
		protected override void OnLeave(System.EventArgs e)
		{
			if (m_bThrowFocusEvent)
				base.OnLeave(e);
		}
		
		protected override void OnEnter(System.EventArgs e)
		{
			if (m_bThrowFocusEvent)
				base.OnEnter(e);
		}
		#endregion
	}
}
