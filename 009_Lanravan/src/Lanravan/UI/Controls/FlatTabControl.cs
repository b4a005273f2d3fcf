using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lanravan.UI.Controls
{
	/// <summary>
	/// Tab control drawn flat: the tab strip on myBackColor, the selected tab in its page's colour,
	/// the other tabs in InactiveColor (MouseOverColor under the mouse while HotTrack is on), each
	/// tab outlined in TabBorderColor and the page area in BorderColor.
	/// </summary>
	[ToolboxBitmap(typeof(TabControl))]
	public class FlatTabControl : TabControl
	{
		protected Color m_colorBorder;
		protected Color m_colorInactive;
		protected Color m_colorMouseOver;
		protected Color m_colorBack;
		protected Color m_colorTabBorder;
		protected int m_iHotTab;

		[Category("Appearance")]
		public Color BorderColor
		{
			get { return m_colorBorder; }
			set { m_colorBorder = value; Invalidate(); }
		}

		[Category("Appearance")]
		public Color InactiveColor
		{
			get { return m_colorInactive; }
			set { m_colorInactive = value; Invalidate(); }
		}

		[Category("Appearance")]
		public Color MouseOverColor
		{
			get { return m_colorMouseOver; }
			set { m_colorMouseOver = value; Invalidate(); }
		}

		[Category("Appearance")]
		public Color myBackColor
		{
			get { return m_colorBack; }
			set { m_colorBack = value; Invalidate(); }
		}

		[Category("Appearance")]
		public Color TabBorderColor
		{
			get { return m_colorTabBorder; }
			set { m_colorTabBorder = value; Invalidate(); }
		}

		public FlatTabControl()
		{
			m_colorBorder = SystemColors.ControlDark;
			m_colorInactive = SystemColors.Control;
			m_colorMouseOver = SystemColors.ControlLight;
			m_colorBack = SystemColors.Control;
			m_colorTabBorder = SystemColors.ControlDark;
			m_iHotTab = -1;

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(m_colorBack);

			if (TabCount > 0)
			{
				Rectangle rcPage = DisplayRectangle;
				rcPage.Inflate(1, 1);
				using (SolidBrush brush = new SolidBrush(SelectedTab != null ? SelectedTab.BackColor : m_colorBack))
					e.Graphics.FillRectangle(brush, rcPage);
				ControlPaint.DrawBorder(e.Graphics, rcPage, m_colorBorder, ButtonBorderStyle.Solid);
			}

			for (int i = 0; i < TabCount; i++)
				DrawTab(e.Graphics, i);
		}

		protected virtual void DrawTab(Graphics g, int iIndex)
		{
			Rectangle rcTab = GetTabRect(iIndex);
			Color colorTab;
			if (iIndex == SelectedIndex)
				colorTab = TabPages[iIndex].BackColor;
			else if (HotTrack && iIndex == m_iHotTab)
				colorTab = m_colorMouseOver;
			else
				colorTab = m_colorInactive;

			using (SolidBrush brush = new SolidBrush(colorTab))
				g.FillRectangle(brush, rcTab);
			ControlPaint.DrawBorder(g, rcTab, m_colorTabBorder, ButtonBorderStyle.Solid);
			TextRenderer.DrawText(g, TabPages[iIndex].Text, Font, rcTab, TabPages[iIndex].ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			int iHotTab = -1;
			for (int i = 0; i < TabCount; i++)
			{
				if (GetTabRect(i).Contains(e.Location))
					iHotTab = i;
			}
			if (iHotTab != m_iHotTab)
			{
				m_iHotTab = iHotTab;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);

			if (m_iHotTab != -1)
			{
				m_iHotTab = -1;
				Invalidate();
			}
		}
	}
}
