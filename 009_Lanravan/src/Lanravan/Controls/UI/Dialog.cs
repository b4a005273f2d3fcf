using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lanravan.Controls.UI
{
	/// <summary>
	/// Borderless form (FormBorderStyle.None) with its own title label. Dragging the title moves
	/// the form, and Escape or the close label cancels it.
	/// </summary>
	public class Dialog : System.Windows.Forms.Form
    {
        #region Members

        protected bool m_bMoveDialog;
        protected int iMoveX;
        protected int iMoveY;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTitle;
        private System.Windows.Forms.Label labelClose;
        private System.Windows.Forms.ImageList imageListWindowButtons;
        protected System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;

        #endregion Members

        #region Properties

        /// <summary>
        /// Liefert das Label des CloseButtons
        /// </summary>
        public System.Windows.Forms.Label CloseButton
        {
            get { return labelClose; }
        }

        /// <summary>
        /// Ändert und Liefert den Title des Dialogs.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Keeps the drawn title in step with Text, since no system caption is shown.
                this.labelTitle.Text = value;
                base.Text = value;
            }
        }

        /// <summary>
        /// Schliessen des Dialogs zugelassen (oder nicht wie bsp. in Wizards
        /// </summary>
        public bool CloseAllowed
        {
            get { return this.m_bCloseAllowed; }
            set { this.m_bCloseAllowed = value; }
        }
        protected bool m_bCloseAllowed = true;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Dialog()
        {
			InitializeComponent();
		    ShowIcon = true;
		}

        #endregion Constructors

        #region EventHandling

        private void OnMouseLeaveClose(object sender, System.EventArgs e)
        {
            Label close = (Label)sender;
            // ImageIndex 0 is the normal close image and 1 is the hover image. Enter adds one and
            // leave subtracts one, so the two events must stay paired.
            close.ImageIndex--;
        }

        private void OnMouseEnterClose(object sender, System.EventArgs e)
        {
            Label close = (Label)sender;
            close.ImageIndex++;
        }

        private void OnClose(object sender, System.EventArgs e)
        {
            // When CloseAllowed is false, the close label and Escape do nothing.
            if (this.CloseAllowed)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.m_bMoveDialog = true;
            // Grab point inside the title label, used as the drag reference.
            this.iMoveX = e.X;
            this.iMoveY = e.Y;
        }

        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.m_bMoveDialog = false;
        }

        private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.m_bMoveDialog)
            {
                // e.X is relative to the label, which moves with the form, so e.X - iMoveX is the
                // step. For example, a grab at 50 and the mouse at 60 move the form 10 pixels
                // right.
                Location = new Point(Location.X + e.X - this.iMoveX, Location.Y + e.Y - this.iMoveY);
            }
        }

		/// <summary>
		/// Wenn our Escape-Taste soll der Dialog geschlossen werden.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // KeyPreview lets the form see Escape before the focused child control does.
            if (e.KeyCode == Keys.Escape && this.CloseAllowed)
			{
				e.Handled = true;
				DialogResult = DialogResult.Cancel;
				Close();	
			}
		}


        private void OnShown(object sender, System.EventArgs e)
        {
        }

        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        #endregion EventHandling

        private void Dialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        #region Mandatory Windows Code
        
        /// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog));
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanelTitle = new System.Windows.Forms.TableLayoutPanel();
            this.labelClose = new System.Windows.Forms.Label();
            this.imageListWindowButtons = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(9, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(496, 21);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Dialog";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // tableLayoutPanelTitle
            // 
            this.tableLayoutPanelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.tableLayoutPanelTitle.ColumnCount = 2;
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTitle.Controls.Add(this.labelClose, 1, 0);
            this.tableLayoutPanelTitle.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTitle.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanelTitle.Name = "tableLayoutPanelTitle";
            this.tableLayoutPanelTitle.RowCount = 1;
            this.tableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanelTitle.Size = new System.Drawing.Size(535, 21);
            this.tableLayoutPanelTitle.TabIndex = 12;
            // 
            // labelClose
            // 
            this.labelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelClose.ImageIndex = 0;
            this.labelClose.ImageList = this.imageListWindowButtons;
            this.labelClose.Location = new System.Drawing.Point(508, 0);
            this.labelClose.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(19, 21);
            this.labelClose.TabIndex = 11;
            this.labelClose.MouseLeave += new System.EventHandler(this.OnMouseLeaveClose);
            this.labelClose.Click += new System.EventHandler(this.OnClose);
            this.labelClose.MouseEnter += new System.EventHandler(this.OnMouseEnterClose);
            // 
            // imageListWindowButtons
            // 
            this.imageListWindowButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWindowButtons.ImageStream")));
            this.imageListWindowButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWindowButtons.Images.SetKeyName(0, "close2.gif");
            this.imageListWindowButtons.Images.SetKeyName(1, "closeo2.gif");
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.toolTip.ForeColor = System.Drawing.Color.White;
            this.toolTip.InitialDelay = 100;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.ShowAlways = true;
            // 
            // Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.ClientSize = new System.Drawing.Size(537, 385);
            this.Controls.Add(this.tableLayoutPanelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Dialog";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dialog";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Dialog_Paint);
            this.Shown += new System.EventHandler(this.OnShown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.tableLayoutPanelTitle.ResumeLayout(false);
            this.tableLayoutPanelTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
