/*
 * Shows a one-line strip of bold labels that works as a submenu and reports the chosen menu
 * number. AddMenu places labels left to right and tracks the next free x position. Items with a
 * menu number are clickable, while items tagged -1 are white captions. SelectMenu moves the white
 * highlight from the old selection to the new one. Mouse clicks and Alt+digit shortcuts both raise
 * OnSubMenuButtonClick, and Clear empties the strip so it can be rebuilt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI
{
	public class SubMenuForm : ContentForm
	{

		// === private Datenstruktur

		private int m_iCurrentSelection;


		#region public

		#region == Zentrale Methoden ==

		private int m_iSelection;
		private int m_iRightMostPosition;


		public SubMenuForm()
		{
			using (new WaitCursor())
			{
				// -2 is used because it matches no label tag, not even the caption tag -1, so the
				// first SelectMenu recolours nothing old.
				m_iCurrentSelection = -2;
				// 15 px is the left margin, and AddMenu also reads it as "strip is empty".
				m_iRightMostPosition = 15;
				m_iSelection = 0;

				InitializeComponent();
			}
		}

		#endregion

		#region == Member des Interface ==

		public override bool CanClose()
		{
			return true;
		}

		#endregion

		#region == Member ==

		public void Clear()
		{
			m_iRightMostPosition = 15;
			// The labels are copied out first so they can still be disposed after Controls.Clear
			// removes them.
			Control[] removed = new Control[Controls.Count];
			Controls.CopyTo(removed, 0);
			Controls.Clear();
			foreach (Control c in removed)
			{
				// Each label from AddMenu owns its own font.
				Font f = c.Font;
				toolTip.SetToolTip(c, null);
				c.Dispose();
				f.Dispose();
			}
		}

		public void AddMenu(int iMenuNr, string strText)
		{
			AddMenu(iMenuNr, strText, null);
		}

		public void AddMenu(int iMenuNr, string strText, string strTooltip)
		{
			SuspendLayout();
			Label l = new Label();
			l.AutoSize = true;
			l.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			l.Margin = new Padding(0);
			l.TabIndex = Controls.Count;
			l.Text = strText;
			// A tooltip is set only when text is given, the current user's option allows it, and
			// the label is not a caption.
			if ((strTooltip != null) && AppContext.Context.CurrentBearbeiter.OptionShowTooltips && (iMenuNr != -1))
			{
				// Numbers 0–8 show Alt-1 to Alt-9 and 9 shows Alt-0, matching OnKeyDownParent; for
				// example, iMenuNr 2 gives "[Alt-3]".
				if (iMenuNr < 9)
				{
					toolTip.SetToolTip(l, strTooltip + " [Alt-" + (iMenuNr + 1) + "]");
				}
				else if (iMenuNr == 9)
				{
					toolTip.SetToolTip(l, strTooltip + " [Alt-0]");
				}
				else
				{
					toolTip.SetToolTip(l, strTooltip);
				}
			}

			if (iMenuNr != -1)
			{
				l.Location = new Point(m_iRightMostPosition, 6);
				l.ForeColor = Color.FromArgb(189, 207, 222);
				l.TabStop = true;
				l.Tag = iMenuNr;
				l.MouseLeave += OnMouseLeave;
				l.MouseEnter += OnMouseEnter;
				l.MouseClick += OnMouseClick;
				l.Cursor = Cursors.Hand;
				Controls.Add(l);

				// Layout runs before Size is read, so the auto-sized width is used and the next
				// item starts 14 px after this one.
				ResumeLayout(false);
				PerformLayout();

				m_iRightMostPosition += l.Size.Width + 14;
			}
			else
			{
				// A caption gets a 14 px gap only when it is not first and adds no trailing gap.
				// For example, on an empty strip a 60 px caption leaves the next item at x=75.
				if (m_iRightMostPosition != 15)
				{
					m_iRightMostPosition += 14;
				}
				l.Location = new Point(m_iRightMostPosition, 6);
				l.ForeColor = Color.White;
				l.TabStop = false;
				l.Tag = -1;
				l.MouseClick += OnMouseClick;
				Controls.Add(l);

				ResumeLayout(false);
				PerformLayout();

				m_iRightMostPosition += l.Size.Width;
			}
		}

		public void SelectMenu(int iMenuNr)
		{
			// The first pass restores the old selection to the normal colour, and the second pass
			// whites out the new one.
			System.Collections.IEnumerator ie = Controls.GetEnumerator();
			ie.Reset();
			while (ie.MoveNext())
			{
				Control c = (Control) ie.Current;
				if ((int)c.Tag == m_iCurrentSelection)
				{
					c.ForeColor = Color.FromArgb(189, 207, 222);
					break;
				}
			}
			ie.Reset();
			while (ie.MoveNext())
			{
				Control c = (Control) ie.Current;
				if ((int)c.Tag == iMenuNr)
				{
					c.ForeColor = Color.White;
					break;
				}
			}
			m_iSelection = iMenuNr;
			m_iCurrentSelection = iMenuNr;
		}
        #endregion

        #endregion

        #region private

        #region == Events ==

		/// <summary>
		/// Hover brightens any label that is not the current selection and pushes its tooltip text,
		/// which may be empty, as status text.
		/// </summary>
		private void OnMouseEnter(object sender, System.EventArgs e)
		{
			Label l = (Label)sender;
			if ((int)l.Tag != m_iCurrentSelection)
			{
				l.ForeColor = Color.FromArgb(230, 237, 242);
			}
			PushStatusText(toolTip.GetToolTip(l));
		}

		private void OnMouseLeave(object sender, System.EventArgs e)
		{
			Label l = (Label)sender;

			if ((int)l.Tag == -1)
				return;

			if ((int)l.Tag != m_iCurrentSelection)
			{
				l.ForeColor = Color.FromArgb(189, 207, 222);
			}
			// This pop pairs with the push in OnMouseEnter.
			PopStatusText();
		}

		private void OnMouseClick(object sender, MouseEventArgs e)
		{
			Label l = (Label) sender;
			int iMenuNr = (int) l.Tag;
            // A click on a caption is passed on to the next non-caption label in tab order; if
            // there is none, no event is raised.
            if (iMenuNr == -1)
			{
				Control c = GetNextControl(l, true);
				while ((c != null) && (c is Label) && ((int)(((Label)c).Tag) == -1))
				{
					c = GetNextControl(c, true);
				}
				if ((c == null) || !(c is Label))
					return;

				iMenuNr = (int)(((Label)c).Tag);
			}
			EventArgs<int> ea = new EventArgs<int>(iMenuNr);
			UtilCol.InvokeEventHandler(OnSubMenuButtonClick, new object[] {this, ea});
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{

		}

		public override void OnKeyDownParent(object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent(sender, e);

			// Alt-1 to Alt-9 map to tags 0 to 8 and Alt-0 maps to tag 9. For example, Alt-3 gives
			// 0+3-1 = 2.
			if (e.Alt && (e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9))
			{
				int iTag = 0;
				switch (e.KeyCode)
				{
					case Keys.D0:
					case Keys.NumPad0:
						iTag = iTag + 9 - 0;
						break;
					case Keys.D1:
					case Keys.NumPad1:
						iTag = iTag + 1 - 1;
						break;
					case Keys.D2:
					case Keys.NumPad2:
						iTag = iTag + 2 - 1;
						break;
					case Keys.D3:
					case Keys.NumPad3:
						iTag = iTag + 3 - 1;
						break;
					case Keys.D4:
					case Keys.NumPad4:
						iTag = iTag + 4 - 1;
						break;
					case Keys.D5:
					case Keys.NumPad5:
						iTag = iTag + 5 - 1;
						break;
					case Keys.D6:
					case Keys.NumPad6:
						iTag = iTag + 6 - 1;
						break;
					case Keys.D7:
					case Keys.NumPad7:
						iTag = iTag + 7 - 1;
						break;
					case Keys.D8:
					case Keys.NumPad8:
						iTag = iTag + 8 - 1;
						break;
					case Keys.D9:
					case Keys.NumPad9:
						iTag = iTag + 9 - 1;
						break;
				}
				int iNr =-1;
				// A click is simulated on the first control with that tag, so shortcuts follow the
				// same event path as the mouse.
				for (int i = 0; i < Controls.Count; i++)
				{
					if ((int)Controls[i].Tag == iTag)
					{
						iNr = i;
						break;
					}
				}
				if (iNr != -1)
				{
					OnMouseClick(Controls[iNr], new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
				}
			}
		}

		#endregion

		#region == Windows Form Designer Felder ==

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// SubMenuForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 27);
			this.KeyPreview = true;
			this.Name = "SubMenuForm";
			this.Text = "SubMenuForm";
			this.KeyDown += OnKeyDown;
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region OnSubMenuButtonClick-EventHandler

		/// <summary>
		/// The argument carries the chosen menu number, whether it came from a click or a shortcut.
		/// </summary>
		public event OnSubMenuButtonClickHandler OnSubMenuButtonClick;
		public delegate void OnSubMenuButtonClickHandler(object sender, EventArgs<int> e);

		#endregion
	}
}
