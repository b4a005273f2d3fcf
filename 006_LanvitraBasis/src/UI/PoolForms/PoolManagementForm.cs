/*
 * Hosts pool management in a two-column table: a sub menu across the top, a swappable list form
 * and a small pool form on the left, and a BelegForm on the right, divided by a hand-made
 * draggable separator. Choosing sub menu entry 0, 1 or 2 calls SetContent, which replaces the list
 * form once the old one agrees to close and the user's rights allow it. The list form reports
 * selections through PoolChanged, which sets CurrentPool and passes the pool on to the small pool
 * form. Child key and status-text events are routed to this form's handlers, parent key events are
 * passed down to every child, and the separator position is saved per user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lanvitra.Basis.Delegates;

using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.UI.Buchungen;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.PoolForms
{
	public class PoolManagementForm : ContentForm
	{
		#region Member Variablen
		
		/// <summary>
		/// Its entries 0 to 2 choose the list form, and its clicks arrive in OnSubMenuButtonClick.
		/// </summary>
		protected SubMenuForm subMenuForm;
		/// <summary>
		/// Sits in cell (0,1) and is replaced on every sub menu change; it is null until the first
		/// SetContent, so every use checks it first.
		/// </summary>
		protected PoolListForm contentForm;
		/// <summary>
		/// Shows the pool held in CurrentPool; it is created once, with no pool.
		/// </summary>
		protected SmallPoolForm poolForm;
		/// <summary>
		/// Covers the right column over rows 1 and 2, and is hidden while the separator sits at the
		/// far right edge.
		/// </summary>
		protected BelegForm belegForm;

		protected Pool m_hPool;
		protected Label labelSeperator;
		/// <summary>
		/// True only between mouse down and mouse up on the separator; iStartX keeps the pointer X
		/// inside the label at mouse down.
		/// </summary>
		protected bool bMovingSeperator;
		protected int iStartX;
		/// <summary>
		/// Created once and reused; it is shown over the form while SetContent swaps list forms.
		/// </summary>
		protected CurtainForm m_curtainForm;

		private System.ComponentModel.IContainer components;
		
		#endregion

		#region Properties

		/// <summary>
		/// Assigning the instance already held is ignored, so poolForm.OpenPool is only reset when
		/// the pool really changes.
		/// </summary>
		public Pool	CurrentPool
		{
			get	
			{	
				return m_hPool;
			}
			set	
			{
				if(m_hPool == value)
					return;

				m_hPool = value;
				poolForm.OpenPool = m_hPool;
			}
		}


		#endregion
		
		#region Konstruktor / Destruktor
		
		public PoolManagementForm()
		{		
			using(new WaitCursor())
			{
					
				InitializeComponent();

				// Der Splitter wird nicht im Teileditor verwaltet, daher müssen wir mit TableLayoutStyles
				// eine Verschiebung von Hand realisieren!
				SuspendLayout();
				tableLayoutPanel.SuspendLayout();

				// The minimum scales the 557-pixel designer width by the font width, so at the
				// designer width of 6 it is 557, and at a width of 7 it is about 649.8.
				float fMinX = 557f * this.CurrentAutoScaleDimensions.Width / 6;
				float fMaxX = this.Width - 5;
				// The saved position is clamped, so with a width of 663 a saved 400 becomes 557,
				// and a saved 2000 becomes 658.
				float fx = AppContext.Context.CurrentBearbeiter.OptionPoolSeperatorX;				
				if(fx < fMinX)	
					fx = fMinX;					
				else if(fx > fMaxX) 
					fx = fMaxX;					
				tableLayoutPanel.ColumnStyles[0].Width = fx;
				// The list row grows with the font height as column 0 with its width (265 designer
				// pixels at a height of 13), so the list's buttons stay in it.
				tableLayoutPanel.RowStyles[1].Height = 265 * this.CurrentAutoScaleDimensions.Height / 13;

				// Seperator
				labelSeperator				= new Label();
				// The separator starts exactly at the column boundary and at y 30, just under the
				// menu row's designer height of 29.
				labelSeperator.Location		= new System.Drawing.Point((int)tableLayoutPanel.ColumnStyles[0].Width, 30);
				labelSeperator.Size			= new System.Drawing.Size(5, this.Height - 30);
				labelSeperator.TabStop		= false; 
				labelSeperator.Cursor		= Cursors.SizeWE;
				labelSeperator.MouseMove	+= new MouseEventHandler(OnMouseMoveSeperator);
				labelSeperator.MouseDown	+= new MouseEventHandler(OnMouseDownSeperator);
				labelSeperator.MouseUp		+= new MouseEventHandler(OnMouseUpSeperator);
				// Removing and re-adding the table puts the label earlier in the Controls
				// collection, which places it in front of the table in z-order so it can receive
				// the mouse.
				this.Controls.Remove(tableLayoutPanel);
				this.Controls.Add(labelSeperator);
				this.Controls.Add(tableLayoutPanel);


				belegForm					= new BelegForm(true, false);
				// This is the same rule as in OnMouseUpSeperator: a separator pushed fully to the
				// right hides the BelegForm.
				belegForm.Visible			= !(labelSeperator.Location == new System.Drawing.Point(this.Width - 5, 30));
				belegForm.Margin			= new System.Windows.Forms.Padding(10, 0, 10,10);
				belegForm.Name				= "beleg";
				belegForm.Dock				= System.Windows.Forms.DockStyle.Fill;
				belegForm.Size				= new System.Drawing.Size(0, 0);
				belegForm.TopLevel			= false;
				belegForm.TabIndex			= 3;
				belegForm.OnPushStatusText	+=new PushStatusTextEventHandler(OnPushStatusText);
				belegForm.OnPopStatusText	+=new PopStatusTextEventHandler(OnPopStatusText);
				belegForm.KeyDownChild		+=new KeyEventHandler(OnKeyDown);
				belegForm.KeyUpChild		+=new KeyEventHandler(OnKeyUp);
				belegForm.KeyPressChild		+=new KeyPressEventHandler(OnKeyPress);
				// The three fixed children are registered in m_hChildForms here, while the list
				// form is added and removed there by SetContent.
				m_hChildForms.Add(belegForm);

				subMenuForm = new SubMenuForm();
				subMenuForm.Margin = new System.Windows.Forms.Padding(0);
				subMenuForm.Name = "submenu";
				subMenuForm.Dock = System.Windows.Forms.DockStyle.Fill;
				subMenuForm.TopLevel = false;
				subMenuForm.TabIndex = 1;
				subMenuForm.OnSubMenuButtonClick += new global::Lanvitra.Basis.UI.SubMenuForm.OnSubMenuButtonClickHandler(this.OnSubMenuButtonClick);
				subMenuForm.OnPushStatusText	+=new PushStatusTextEventHandler(OnPushStatusText);
				subMenuForm.OnPopStatusText		+=new PopStatusTextEventHandler(OnPopStatusText);
				subMenuForm.KeyDownChild		+=new KeyEventHandler(OnKeyDown);
				subMenuForm.KeyUpChild			+=new KeyEventHandler(OnKeyUp);
				subMenuForm.KeyPressChild		+=new KeyPressEventHandler(OnKeyPress);
				m_hChildForms.Add(subMenuForm);
				
				poolForm = new SmallPoolForm(null, BuchungsType.Alle, false, false);
				poolForm.Margin					= new System.Windows.Forms.Padding(10);
				poolForm.Name					= "pool";
				poolForm.Dock					= System.Windows.Forms.DockStyle.Fill;
				poolForm.TopLevel				= false;
				poolForm.TabIndex				= 2;
				poolForm.OnPushStatusText		+= new PushStatusTextEventHandler(OnPushStatusText);
				poolForm.OnPopStatusText		+= new PopStatusTextEventHandler(OnPopStatusText);
				poolForm.KeyDownChild			+= new KeyEventHandler(OnKeyDown);
				poolForm.KeyUpChild				+= new KeyEventHandler(OnKeyUp);
				poolForm.KeyPressChild			+= new KeyPressEventHandler(OnKeyPress);
				m_hChildForms.Add(poolForm);
				
				// Row 0 spans both columns, the pool form takes cell (0,2), and the BelegForm
				// spans rows 1 and 2 of column 1, which leaves cell (0,1) for the list form.
				tableLayoutPanel.Controls.Add(subMenuForm, 0, 0); tableLayoutPanel.SetColumnSpan(subMenuForm, 2);
				tableLayoutPanel.Controls.Add(poolForm, 0, 2);
				tableLayoutPanel.Controls.Add(belegForm, 1, 1); tableLayoutPanel.SetRowSpan(belegForm, 2);

				// These menu numbers are the values that SetContent switches on.
				subMenuForm.AddMenu(0, Global.RES("IDS_MENU_POOL_SELECT"), Global.RES("IDS_MENU_POOL_SELECT_TOOLTIP"));
				subMenuForm.AddMenu(1, Global.RES("IDS_MENU_POOL_SEND"), Global.RES("IDS_MENU_POOL_SEND_TOOLTIP"));
				subMenuForm.AddMenu(2, Global.RES("IDS_MENU_POOL_GET"), Global.RES("IDS_MENU_POOL_GET_TOOLTIP"));		

				tableLayoutPanel.ResumeLayout();
				ResumeLayout();

				// KeyPreview muss abgeschaltet werden, damit das Tastatur-Handling für die Pool-Detail-Karteikarte
				// funktioniert (Function-Key-Aktionen auslösen)
				KeyPreview = false;	

				m_curtainForm = new CurtainForm();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// zuerst den Handler entfernen
			belegForm.OnPushStatusText	-=new PushStatusTextEventHandler(OnPushStatusText);
			belegForm.OnPopStatusText	-=new PopStatusTextEventHandler(OnPopStatusText);
			belegForm.KeyDownChild		-=new KeyEventHandler(OnKeyDown);
			belegForm.KeyUpChild		-=new KeyEventHandler(OnKeyUp);
			belegForm.KeyPressChild		-=new KeyPressEventHandler(OnKeyPress);

			subMenuForm.OnSubMenuButtonClick -= new global::Lanvitra.Basis.UI.SubMenuForm.OnSubMenuButtonClickHandler(this.OnSubMenuButtonClick);
			subMenuForm.OnPushStatusText	-=new PushStatusTextEventHandler(OnPushStatusText);
			subMenuForm.OnPopStatusText		-=new PopStatusTextEventHandler(OnPopStatusText);
			subMenuForm.KeyDownChild		-=new KeyEventHandler(OnKeyDown);
			subMenuForm.KeyUpChild			-=new KeyEventHandler(OnKeyUp);
			subMenuForm.KeyPressChild		-=new KeyPressEventHandler(OnKeyPress);

			poolForm.OnPushStatusText		-= new PushStatusTextEventHandler(OnPushStatusText);
			poolForm.OnPopStatusText		-= new PopStatusTextEventHandler(OnPopStatusText);
			poolForm.KeyDownChild			-= new KeyEventHandler(OnKeyDown);
			poolForm.KeyUpChild				-= new KeyEventHandler(OnKeyUp);
			poolForm.KeyPressChild			-= new KeyPressEventHandler(OnKeyPress);

			// The list form can still be null if SetContent never ran.
			if(contentForm != null)
			{
				contentForm.OnPushStatusText	-= new PushStatusTextEventHandler(OnPushStatusText);
				contentForm.OnPopStatusText		-= new PopStatusTextEventHandler(OnPopStatusText);
				contentForm.KeyDownChild		-= new KeyEventHandler(OnKeyDown);
				contentForm.KeyUpChild			-= new KeyEventHandler(OnKeyUp);
				contentForm.KeyPressChild		-= new KeyPressEventHandler(OnKeyPress);
			}				
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// The children are asked in a fixed order, and the first refusal ends the check, so later
		/// children are not asked.
		/// </summary>
		public override bool CanClose()
		{
			if(subMenuForm != null)
				if(subMenuForm.CanClose() == false)
					return false;

			if(contentForm != null)
				if(contentForm.CanClose() == false)
					return false;

			if(poolForm != null)
				if(poolForm.CanClose() == false)
					return false;

			if(belegForm != null)
				if(belegForm.CanClose() == false)
					return false;

			return true;
		}

		/// <summary>
		/// The main menu number is stored as CurrentContentID, and the sub menu number goes on to
		/// the overload that swaps the list form.
		/// </summary>
		public override void SetContent(byte cMenuNr, byte cSubMenuNr)
		{
			this.CurrentContentID = cMenuNr;
			SetContent(cSubMenuNr);
		}

		public void SetContent(byte cMenuNr)
		{
			// Choosing the entry that is already shown does nothing, and a list form that refuses
			// to close keeps its place.
			if(CurrentSubContentID == cMenuNr)
				return;

			if(contentForm != null)
			{
				if(contentForm.CanClose() == false)
					return;
			}
				
			// The rights checks run before anything is torn down, so a refusal leaves the current
			// list form and menu selection untouched.
			if(cMenuNr == 1 && !AppContext.Context.CurrentBearbeiter.RightPoolsSenden)
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SEND_POOLS"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxIcon.Error);
				return;
			}

			if(cMenuNr == 2 && !AppContext.Context.CurrentBearbeiter.RightDatenEmpfangen)
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_RECEIVE_DATA"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxIcon.Error);
				return;
			}
			

			using(new WaitCursor())
			{
				// The curtain is only shown while the form is hosted in a top-level control.
				if(TopLevelControl != null)
					m_curtainForm.Show(this);

				tableLayoutPanel.SuspendLayout();
				if(contentForm != null)
				{
					// The old form leaves the table and the child list, and its handlers are
					// removed, so it no longer reaches this form.
					tableLayoutPanel.Controls.Remove(contentForm);

					contentForm.Close();
					contentForm.OnPushStatusText	-= new PushStatusTextEventHandler(OnPushStatusText);
					contentForm.OnPopStatusText		-= new PopStatusTextEventHandler(OnPopStatusText);
					contentForm.PoolChanged			-= new CurrentPoolChangedEventHandler(OnPoolChanged);
					contentForm.KeyDownChild		-= new KeyEventHandler(OnKeyDown);
					contentForm.KeyUpChild			-= new KeyEventHandler(OnKeyUp);
					contentForm.KeyPressChild		-= new KeyPressEventHandler(OnKeyPress);

					m_hChildForms.Remove(contentForm);
				}

				// This is set before the new form is built, so SelectMenu below highlights the
				// entry just chosen.
				this.CurrentSubContentID = cMenuNr;

				switch(cMenuNr)
				{
				case 0:
					contentForm = new PoolManagementListForm();
					break;
				case 1:
					contentForm = new PoolSendListForm();
					break;
				case 2:
					contentForm = new PoolReceiveListForm();
					break;
				}
				contentForm.Size = new System.Drawing.Size(0, 0);
				contentForm.Margin				= new System.Windows.Forms.Padding(10, 0, 10, 0);
				contentForm.Name				= "PoolManagement";
				contentForm.Dock				= System.Windows.Forms.DockStyle.Fill;
				contentForm.TopLevel			= false;
				contentForm.TabIndex			= 0;
				contentForm.OnPushStatusText	+= new PushStatusTextEventHandler(OnPushStatusText);
				contentForm.OnPopStatusText		+= new PopStatusTextEventHandler(OnPopStatusText);
				contentForm.PoolChanged			+= new CurrentPoolChangedEventHandler(OnPoolChanged);
				contentForm.KeyDownChild		+= new KeyEventHandler(OnKeyDown);
				contentForm.KeyUpChild			+= new KeyEventHandler(OnKeyUp);
				contentForm.KeyPressChild		+= new KeyPressEventHandler(OnKeyPress);
				
				// This is the cell that was left free in the constructor.
				tableLayoutPanel.Controls.Add(contentForm, 0, 1);

				tableLayoutPanel.ResumeLayout();

				subMenuForm.SelectMenu(this.CurrentSubContentID);

				contentForm.Focus();

				// The new form joins the child list before ShowChildForms is called.
				m_hChildForms.Add(contentForm);
				ShowChildForms();

				m_curtainForm.Hide();
			}
		}
		
		/// <summary>
		/// The base class and every child see each key event; the list form is skipped while it is
		/// still null.
		/// </summary>
		public override void OnKeyDownParent(object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent(sender, e);
			belegForm.OnKeyDownParent(sender, e);
			subMenuForm.OnKeyDownParent(sender, e);
			poolForm.OnKeyDownParent(sender, e);
			if(contentForm != null)
				contentForm.OnKeyDownParent(sender, e);
		}

		public override void OnKeyUpParent(object sender, KeyEventArgs e)
		{
			base.OnKeyUpParent(sender, e);
			belegForm.OnKeyUpParent(sender, e);
			subMenuForm.OnKeyUpParent(sender, e);
			poolForm.OnKeyUpParent(sender, e);
			if(contentForm != null)
				contentForm.OnKeyUpParent(sender, e);
		}
		
		public override void OnKeyPressParent(object sender, KeyPressEventArgs e)
		{
			base.OnKeyPressParent(sender, e);
			belegForm.OnKeyPressParent(sender, e);
			subMenuForm.OnKeyPressParent(sender, e);
			poolForm.OnKeyPressParent(sender, e);
			if(contentForm != null)
				contentForm.OnKeyPressParent(sender, e);
		}
		

		/// <summary>
		/// Status texts from any child are pushed onto this form's status stack.
		/// </summary>
		protected void OnPushStatusText(object sender,  Lanvitra.Basis.EventArgs.EventArgs<string> e)
		{
			PushStatusText(e.Value);
		}

		protected void OnPopStatusText(object sender,  System.EventArgs e)
		{
			PopStatusText();
		}
		
		protected void OnSubMenuButtonClick(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
		{
			// The clicked menu index is narrowed to a byte, and the overload that does not change
			// CurrentContentID is called.
			this.SetContent((byte)e.Value);
		}
		
		/// <summary>
		/// Benutzer will eine andere Objekt-Card auswählen
		/// </summary>
		protected void OnPoolChanged(object sender, PoolEventArg e)
		{				
			// Selecting the pool already shown causes no reset of the current Buchung.
			if(this.CurrentPool == e.hPool) 
				return;

			// !!! Muss an dieser Stelle geschehen, sonst wird beim Aktivieren ein Fehler erzeugt 
			AppContext.Context.SetCurrentBuchung(null, false);

			this.CurrentPool = e.hPool;
		}

		private void OnMouseDownSeperator(object sender, MouseEventArgs e)
		{
			// Darkening the separator marks the drag while it is in progress; the column itself is
			// only resized on mouse up.
			iStartX = e.X;
			bMovingSeperator = true;
			labelSeperator.BackColor = System.Drawing.Color.FromArgb(64,64,64);
		}

		private void OnMouseMoveSeperator(object sender, MouseEventArgs e)
		{
			if(bMovingSeperator)
			{
				// The new X is the label X plus the pointer movement; with the label at 600,
				// pressed at 2 and moved to 12, it becomes 610. Values under the minimum snap to
				// it, and values from Width - 100 upward jump to Width - 5, which collapses the
				// right column.
				float fMinX = 557f * this.CurrentAutoScaleDimensions.Width / 6;
				if(labelSeperator.Location.X + e.X - iStartX < fMinX)  
					labelSeperator.Location = new System.Drawing.Point((int)fMinX,30);
				
				else if(labelSeperator.Location.X + e.X - iStartX < this.Width - 100)
					labelSeperator.Location = new System.Drawing.Point(labelSeperator.Location.X + e.X - iStartX,30);
				
				else 
					labelSeperator.Location = new System.Drawing.Point(this.Width - 5,30);
			}

		}

		private void OnMouseUpSeperator(object sender, MouseEventArgs e)
		{
			// Only when the drag ends is the column resized, the BelegForm shown or hidden, and
			// the position saved for the current user.
			bMovingSeperator = false;
			belegForm.Visible = !(labelSeperator.Location == new System.Drawing.Point(this.Width - 5,30));
			tableLayoutPanel.ColumnStyles[0].Width = labelSeperator.Location.X;
			labelSeperator.BackColor = System.Drawing.Color.Transparent;
			AppContext.Context.CurrentBearbeiter.OptionPoolSeperatorX = labelSeperator.Location.X;
			AppContext.Context.SaveCurrentBearbeiter();
		}

		private void OnSizeChanged(object sender, System.EventArgs e)
		{
			// This keeps the separator as tall as the form minus its 30-pixel top offset; the null
			// check covers resizes that happen before the constructor creates the label.
			if(labelSeperator != null)
				labelSeperator.Size = new System.Drawing.Size(5, this.Height - 30);
		}

		private void OnEnter(object sender, System.EventArgs e)
		{
			// Focus on entering always goes to the sub menu.
			subMenuForm.Focus();
		}
		
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// On an application exit call the close goes ahead without asking the children.
			if(e.CloseReason == CloseReason.ApplicationExitCall)
				return;

			if(CanClose())
			{
				if(subMenuForm != null)
					subMenuForm.Close();
				if(contentForm != null)
					contentForm.Close();
				if(poolForm != null)
					poolForm.Close();
				if(belegForm != null)
					belegForm.Close();		
			}
			else
				e.Cancel = true;
		}

		/// <summary>
		/// Its first column width and second row height are rescaled by hand in the constructor.
		/// </summary>
		private Lanravan.UI.Controls.FlickerFreeTableLayout tableLayoutPanel;


		/// <summary>
		/// The 557 and 265 designer sizes set here are the base values the constructor rescales by
		/// the font dimensions of 6 by 13.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel = new Lanravan.UI.Controls.FlickerFreeTableLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 557F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 265F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(663, 439);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// PoolManagementForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(663, 439);
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "PoolManagementForm";
			this.Text = "PoolManagementForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
			this.Enter += new System.EventHandler(this.OnEnter);
			this.ResumeLayout(false);

		}
	}
}
