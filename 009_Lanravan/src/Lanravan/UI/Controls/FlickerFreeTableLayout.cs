/*
 * A TableLayoutPanel that can stop itself from painting while a layout batch is in progress:
 * SuspendLayout sets a flag, WndProc then swallows erase, non-client paint and paint messages, and
 * each ResumeLayout overload clears the flag and forces a full repaint with Refresh.
 */
namespace Lanravan.UI.Controls
{
	using System;

	using System.Windows.Forms;

	public class FlickerFreeTableLayout : TableLayoutPanel
	{
		protected bool m_bDoNotPaint;

		public FlickerFreeTableLayout()
		{
			m_bDoNotPaint = false;
		}

		~FlickerFreeTableLayout()
		{
			GC.Collect();
		}

		/// <summary>
		/// These methods hide the base ones rather than override them, so a call made through a
		/// TableLayoutPanel or Control reference runs the base version and leaves the flag
		/// unchanged.
		/// </summary>
		public new void SuspendLayout()
		{
			base.SuspendLayout();
			m_bDoNotPaint = true;
		}

		public new void ResumeLayout()
		{
			base.ResumeLayout();

			m_bDoNotPaint = false;
			Refresh();
		}

		public new void ResumeLayout(bool performLayout)
		{
			base.ResumeLayout(performLayout);

			m_bDoNotPaint = false;
			Refresh();
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_ERASEBKGND = 0x0014;
			const int WM_NCPAINT = 0x0085;
			const int WM_PAINT = 0x000f;
			if (m.Msg == WM_NCPAINT || m.Msg == WM_ERASEBKGND || m.Msg == WM_PAINT)
			{
				if (m_bDoNotPaint)
				{
					// A swallowed WM_PAINT still goes through BeginPaint and EndPaint so that
					// Windows treats the update region as validated; otherwise it would keep
					// posting WM_PAINT.
					if (m.Msg == WM_PAINT)
					{
						int hDC = Handle.ToInt32();
						Win32.PAINTSTRUCT ps = new Win32.PAINTSTRUCT();
						Win32.BeginPaint(hDC, ref ps);
						Win32.EndPaint(hDC, ref ps);
					}

					m.Result = new IntPtr(1);
					return;
				}
				m.Result = new IntPtr(1);
				base.WndProc(ref m);
			}
			else
			{
				base.WndProc(ref m);
			}
		}
	}
}
