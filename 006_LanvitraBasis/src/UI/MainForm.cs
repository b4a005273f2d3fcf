using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI
{
	/// <summary>
	/// The main window (AppContext.Context.MainForm): one main menu button per MainMenuItems
	/// entry, the content area with the section host of the chosen entry (or the start panel
	/// "Sie wissen schon …" while none is shown) and the status line. Keys a host passes up
	/// (KeyDownChild …) are passed down again to the whole host (OnKeyDownParent …), so every
	/// child sees them; status texts of the host are pushed on and popped off the status line.
	/// </summary>
	public class MainForm : ContentForm
	{
		/// <summary>
		/// The section host of each main menu entry. BuchungsForm serves the entries 0 to 5 and is
		/// kept while the user moves between them. A host joins the window with its line here.
		/// </summary>
		private static readonly Dictionary<MainMenuItems, Type> s_dictHosts = new Dictionary<MainMenuItems, Type>
		{
			{ MainMenuItems.RE_AN_KUNDE, typeof(Lanvitra.Basis.UI.Buchungen.BuchungsForm) },
			{ MainMenuItems.RE_VON_LIEFERANT, typeof(Lanvitra.Basis.UI.Buchungen.BuchungsForm) },
			{ MainMenuItems.SONSTIGE, typeof(Lanvitra.Basis.UI.Buchungen.BuchungsForm) },
			{ MainMenuItems.KASSE, typeof(Lanvitra.Basis.UI.Buchungen.BuchungsForm) },
			{ MainMenuItems.BANK, typeof(Lanvitra.Basis.UI.Buchungen.BuchungsForm) },
			{ MainMenuItems.IMPORT, typeof(Lanvitra.Basis.UI.Buchungen.BuchungsForm) },
			{ MainMenuItems.ANALIZE, typeof(Lanvitra.Basis.UI.Auswertungen.AuswertungenForm) },
			{ MainMenuItems.OP_MANAGEMENT, typeof(Lanvitra.Basis.UI.OffenePosten.OPManagementForm) },
			{ MainMenuItems.POOL_MANAGEMENT, typeof(Lanvitra.Basis.UI.PoolForms.PoolManagementForm) },
			{ MainMenuItems.EXTRAS, typeof(Lanvitra.Basis.UI.Extras.ExtrasForm) },
			{ MainMenuItems.HELP, typeof(Lanvitra.Basis.UI.Hilfe.HelpMainForm) },
			{ MainMenuItems.DBOX_ERFASSUNG, typeof(Lanvitra.Basis.UI.D_Box.DBoxManagementForm) },
		};

		/// <summary>
		/// The texts of the main menu buttons.
		/// </summary>
		private static readonly Dictionary<MainMenuItems, string> s_dictMenuTexts = new Dictionary<MainMenuItems, string>
		{
			{ MainMenuItems.RE_AN_KUNDE, "Kunden" },
			{ MainMenuItems.RE_VON_LIEFERANT, "Lieferanten" },
			{ MainMenuItems.SONSTIGE, "Sonstige" },
			{ MainMenuItems.KASSE, Global.RES("IDS_MENU_CASH") },
			{ MainMenuItems.BANK, Global.RES("IDS_MENU_BANK") },
			{ MainMenuItems.IMPORT, Global.RES("IDS_IMPORT") },
			{ MainMenuItems.ANALIZE, "Auswertungen" },
			{ MainMenuItems.OP_MANAGEMENT, "Offene Posten" },
			{ MainMenuItems.POOL_MANAGEMENT, "Pools" },
			{ MainMenuItems.EXTRAS, "Extras" },
			{ MainMenuItems.HELP, "Hilfe" },
			{ MainMenuItems.DBOX_ERFASSUNG, "D-Box" },
		};

		private ContentForm m_hHost;
		private KnowSomethingAboutD24 m_hStartPanel;
		private CurtainForm m_curtainForm;
		private readonly Stack<string> m_stackStatus = new Stack<string>();
		private readonly Dictionary<MainMenuItems, MainMenuButton> m_dictButtons = new Dictionary<MainMenuItems, MainMenuButton>();

		private System.ComponentModel.IContainer components = null;
		private FlowLayoutPanel panelMenu;
		private Panel panelContent;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel labelStatus;
		private ToolStripStatusLabel labelOCR;
		private ToolStripStatusLabel labelUser;

		public MainForm()
		{
			InitializeComponent();
			FormBorderStyle = FormBorderStyle.Sizable;
			KeyPreview = false;
			m_curtainForm = new CurtainForm();

			foreach (MainMenuItems item in Enum.GetValues(typeof(MainMenuItems)))
			{
				MainMenuButton hButton = new MainMenuButton();
				hButton.Text = s_dictMenuTexts[item];
				hButton.Tag = item;
				hButton.Size = new Size(Math.Max(64, TextRenderer.MeasureText(hButton.Text, hButton.Font).Width + 16), 30);
				hButton.Margin = new Padding(0, 3, 2, 0);
				hButton.FlatStyle = FlatStyle.Flat;
				hButton.FlatAppearance.BorderSize = 0;
				hButton.BackColor = Color.FromArgb(82, 99, 115);
				hButton.ForeColor = Color.White;
				hButton.SelectedColor = Color.FromArgb(127, 146, 160);
				hButton.HighlightColor = Color.FromArgb(104, 121, 137);
				hButton.TopLeftColor = panelMenu.BackColor;
				hButton.TopRightColor = panelMenu.BackColor;
				hButton.Enabled = s_dictHosts.ContainsKey(item);
				hButton.Click += OnMenuButtonClick;
				m_dictButtons[item] = hButton;
				panelMenu.Controls.Add(hButton);
			}

			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			Mandant hMandant = AppContext.Context.Mandant;
			Text = "LANVITRA" + (hMandant == null ? string.Empty : " - " + hMandant.DisplayName);
			labelUser.Text = hBearbeiter == null ? string.Empty : hBearbeiter.Kuerzel;
			Icon = Properties.Resources.Icon;
			ShowStatusText();
			ShowOCRStatus();
			RestoreWindow();

			if (AppContext.UseKnowSometing)
				ShowStartPanel();
		}

		#region Content

		/// <summary>
		/// The main menu entry shown (NoContent before any).
		/// </summary>
		public override byte CurrentContentID
		{
			get { return m_hHost == null ? NoContent : m_hHost.CurrentContentID; }
			set { base.CurrentContentID = value; }
		}

		/// <summary>
		/// The submenu entry shown (NoContent before any).
		/// </summary>
		public override byte CurrentSubContentID
		{
			get { return m_hHost == null ? NoContent : m_hHost.CurrentSubContentID; }
			set { base.CurrentSubContentID = value; }
		}

		/// <summary>
		/// Shows the menu entry the user worked in last, when a pool is open at the start (the
		/// entry screens work on the open pool, as when a pool is opened in the pool list); a cash
		/// pool opens the cash book there too, as the cash menu is never stored as the last one.
		/// </summary>
		public void RestoreLastMenu()
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			if (hBearbeiter == null || AppContext.Context.CurrentPool == null)
				return;
			if (AppContext.Context.CurrentPool.KasseKonto != null && hBearbeiter.RightKassenbuch)
				SetContent((byte)MainMenuItems.KASSE, 0);
			else if (Enum.IsDefined(typeof(MainMenuItems), hBearbeiter.LastMenuID))
				SetContent(hBearbeiter.LastMenuID, hBearbeiter.LastSubMenuID);
		}

		/// <summary>
		/// Shows a main menu entry and one of its submenu entries. The shown host is asked first
		/// whether it may close; a host is kept when the entry belongs to it too.
		/// </summary>
		public override void SetContent(byte cMenuNr, byte cSubMenuNr)
		{
			Type hHostType;
			if (!s_dictHosts.TryGetValue((MainMenuItems)cMenuNr, out hHostType))
				return;
			if (m_hHost != null && m_hHost.CurrentContentID == cMenuNr && m_hHost.CurrentSubContentID == cSubMenuNr)
				return;

			if (!HasPool(cMenuNr))
				return;

			using (new WaitCursor())
			{
				if (m_hHost != null && m_hHost.GetType() != hHostType)
				{
					if (!m_hHost.CanClose())
						return;
					if (Visible)
						m_curtainForm.Show(this);
					RemoveHost();
					// Leaving the D-Box gives back the pool open before it, maybe none: then as above.
					if (!HasPool(cMenuNr))
						return;
				}

				if (m_hHost == null)
				{
					ContentForm hHost;
					try
					{
						hHost = (ContentForm)Activator.CreateInstance(hHostType);
					}
					catch (System.Reflection.TargetInvocationException exc) when (exc.InnerException is IgnoreException)
					{
						// The host has told the user why it cannot be shown.
						m_curtainForm.Hide();
						return;
					}
					HideStartPanel();
					AddHost(hHost);
				}

				m_hHost.SetContent(cMenuNr, cSubMenuNr);
				SelectMenuButton();
				m_hHost.SetStartFocus();
				m_curtainForm.Hide();
			}
		}

		private void AddHost(ContentForm hHost)
		{
			m_hHost = hHost;
			hHost.TopLevel = false;
			hHost.FormBorderStyle = FormBorderStyle.None;
			hHost.Dock = DockStyle.Fill;
			hHost.OnPushStatusText += OnChildPushStatusText;
			hHost.OnPopStatusText += OnChildPopStatusText;
			hHost.KeyDownChild += OnKeyDownChild;
			hHost.KeyUpChild += OnKeyUpChild;
			hHost.KeyPressChild += OnKeyPressChild;
			panelContent.Controls.Add(hHost);
			m_hChildForms.Add(hHost);
			hHost.Show();
		}

		private void RemoveHost()
		{
			ContentForm hHost = m_hHost;
			m_hHost = null;
			panelContent.Controls.Remove(hHost);
			hHost.OnPushStatusText -= OnChildPushStatusText;
			hHost.OnPopStatusText -= OnChildPopStatusText;
			hHost.KeyDownChild -= OnKeyDownChild;
			hHost.KeyUpChild -= OnKeyUpChild;
			hHost.KeyPressChild -= OnKeyPressChild;
			m_hChildForms.Remove(hHost);
			hHost.Close();
			hHost.Dispose();
			m_stackStatus.Clear();
			ShowStatusText();
		}

		/// <summary>
		/// The entry sections work on the open pool: without one, the only pool that fits the
		/// section is opened, else the user is told (the import section sees to it itself).
		/// </summary>
		private bool HasPool(byte cMenuNr)
		{
			if (cMenuNr > (byte)MainMenuItems.BANK || AppContext.Context.CurrentPool != null || AppContext.Context.OpenPoolIfOnlyOne(cMenuNr))
				return true;
			SelectMenuButton();
			m_curtainForm.Hide();
			Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_NO_POOL"), Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		private void SelectMenuButton()
		{
			foreach (KeyValuePair<MainMenuItems, MainMenuButton> item in m_dictButtons)
			{
				item.Value.State = (m_hHost != null && (byte)item.Key == m_hHost.CurrentContentID)
					? MainMenuButton.StateEnum.SELECTED
					: MainMenuButton.StateEnum.NORMAL;
			}
		}

		private void OnMenuButtonClick(object sender, System.EventArgs e)
		{
			SetContent((byte)(MainMenuItems)((Control)sender).Tag, 0);
		}

		#endregion

		#region Start panel

		private void ShowStartPanel()
		{
			try
			{
				m_hStartPanel = new KnowSomethingAboutD24();
			}
			catch (Exception exc)
			{
				UtilCol.LogException(exc);
				return;
			}
			panelContent.Controls.Add(m_hStartPanel);
			m_hStartPanel.SetControlPositions(panelContent);
		}

		private void HideStartPanel()
		{
			if (m_hStartPanel == null)
				return;
			m_hStartPanel.Vanish();
			panelContent.Controls.Remove(m_hStartPanel);
			m_hStartPanel.Dispose();
			m_hStartPanel = null;
		}

		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);
			if (m_hStartPanel != null)
				m_hStartPanel.SetControlPositions(panelContent);
		}

		private void OnContentResize(object sender, System.EventArgs e)
		{
			if (m_hStartPanel != null)
				m_hStartPanel.SetControlPositions(panelContent);
		}

		#endregion

		#region Status line

		private void OnChildPushStatusText(object sender, EventArgs<string> e)
		{
			m_stackStatus.Push(e.Value);
			ShowStatusText();
		}

		private void OnChildPopStatusText(object sender, System.EventArgs e)
		{
			if (m_stackStatus.Count > 0)
				m_stackStatus.Pop();
			ShowStatusText();
		}

		private void ShowStatusText()
		{
			labelStatus.Text = m_stackStatus.Count > 0 ? m_stackStatus.Peek() : Global.RES("IDS_READY");
		}

		/// <summary>
		/// Shows the state of the text recognition (AppContext.Context.OCRStatusText).
		/// </summary>
		public void ShowOCRStatus()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(ShowOCRStatus));
				return;
			}
			labelOCR.Text = AppContext.Context.OCRRunning
				? Global.RES("IDS_OCR_AKTIV") + (string.IsNullOrEmpty(AppContext.Context.OCRStatusText) ? string.Empty : " (" + AppContext.Context.OCRStatusText + ")")
				: string.Empty;
		}

		#endregion

		#region Keys

		private void OnKeyDownChild(object sender, KeyEventArgs e)
		{
			if (m_hHost != null)
				m_hHost.OnKeyDownParent(sender, e);
		}

		private void OnKeyUpChild(object sender, KeyEventArgs e)
		{
			if (m_hHost != null)
				m_hHost.OnKeyUpParent(sender, e);
		}

		private void OnKeyPressChild(object sender, KeyPressEventArgs e)
		{
			if (m_hHost != null)
				m_hHost.OnKeyPressParent(sender, e);
		}

		#endregion

		#region Window size

		/// <summary>
		/// Size, place and state of the window as the user left it (Bearbeiter); full screen when
		/// the user wants it.
		/// </summary>
		private void RestoreWindow()
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			StartPosition = FormStartPosition.Manual;
			Size = new Size(1024, 800);
			Location = Point.Empty;
			if (hBearbeiter == null)
				return;

			if (hBearbeiter.SizeX > 0 && hBearbeiter.SizeY > 0)
				Size = new Size(hBearbeiter.SizeX, hBearbeiter.SizeY);
			Rectangle rect = new Rectangle(new Point(hBearbeiter.LocationX, hBearbeiter.LocationY), Size);
			if (Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(rect)))
				Location = rect.Location;

			if (hBearbeiter.OptionFullscreen)
			{
				FormBorderStyle = FormBorderStyle.None;
				WindowState = FormWindowState.Maximized;
			}
			else if (hBearbeiter.Maximised)
			{
				WindowState = FormWindowState.Maximized;
			}
		}

		private void SaveWindow()
		{
			Bearbeiter hBearbeiter = AppContext.Context.CurrentBearbeiter;
			if (hBearbeiter == null)
				return;

			Rectangle rect = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			hBearbeiter.SizeX = rect.Width;
			hBearbeiter.SizeY = rect.Height;
			hBearbeiter.LocationX = rect.X;
			hBearbeiter.LocationY = rect.Y;
			hBearbeiter.Maximised = WindowState == FormWindowState.Maximized;
			hBearbeiter.Minimised = WindowState == FormWindowState.Minimized;
			try
			{
				AppContext.Context.SaveCurrentBearbeiter();
			}
			catch (Exception exc)
			{
				UtilCol.LogException(exc);
			}
		}

		#endregion

		/// <summary>
		/// The shown host must agree before the program ends (except on Application.Exit).
		/// </summary>
		public override bool CanClose()
		{
			return m_hHost == null || m_hHost.CanClose();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason != CloseReason.ApplicationExitCall && !CanClose())
			{
				e.Cancel = true;
				return;
			}
			SaveWindow();
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_hHost != null)
					RemoveHost();
				if (components != null)
					components.Dispose();
				m_curtainForm.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelMenu = new System.Windows.Forms.FlowLayoutPanel();
			this.panelContent = new System.Windows.Forms.Panel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.labelOCR = new System.Windows.Forms.ToolStripStatusLabel();
			this.labelUser = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMenu
			// 
			this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(75)))), ((int)(((byte)(90)))));
			this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMenu.Location = new System.Drawing.Point(0, 0);
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.panelMenu.Size = new System.Drawing.Size(1008, 36);
			this.panelMenu.TabIndex = 0;
			this.panelMenu.WrapContents = false;
			// 
			// panelContent
			// 
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 36);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(1008, 703);
			this.panelContent.TabIndex = 1;
			this.panelContent.Resize += new System.EventHandler(this.OnContentResize);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.labelStatus,
			this.labelOCR,
			this.labelUser});
			this.statusStrip.Location = new System.Drawing.Point(0, 739);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1008, 22);
			this.statusStrip.TabIndex = 2;
			// 
			// labelStatus
			// 
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Spring = true;
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelOCR
			// 
			this.labelOCR.Name = "labelOCR";
			// 
			// labelUser
			// 
			this.labelUser.Name = "labelUser";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 761);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panelMenu);
			this.Controls.Add(this.statusStrip);
			this.Name = "MainForm";
			this.Text = "LANVITRA";
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
