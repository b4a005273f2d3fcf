using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;

namespace Lanravan.UI
{
	/// <summary>
	/// Summary description for MessageBox.
	/// </summary>
	public class MessageBoxExForm : System.Windows.Forms.Form
	{
        #region Constantes
        /// <summary>
        /// Margins between the client edge and the content. The title panel sits at y=1 and is 21
        /// px high, so a top padding of 33 leaves 11 px below the title bar.
        /// </summary>
        private const int LEFT_PADDING = 12;
		private const int RIGHT_PADDING = 12;
		private const int TOP_PADDING = 33;
		private const int BOTTOM_PADDING = 12;

		private const int BUTTON_LEFT_PADDING = 4;
		private const int BUTTON_RIGHT_PADDING = 4;

		private const int BUTTON_TOP_PADDING = 4;
		private const int BUTTON_BOTTOM_PADDING = 4;

		private const int MIN_BUTTON_HEIGHT = 23;
		private const int MIN_BUTTON_WIDTH = 74;

		private const int ITEM_PADDING = 10;

		private const int ICON_MESSAGE_PADDING = 15;
		private const int BUTTON_PADDING = 5;
        #endregion

        #region Mebmer Variablen
        /// <summary>
        /// Upper bounds for the outer window size: 60 % and 90 % of the working area.
        /// </summary>
        int m_iMaxWidth;
		int m_iMaxHeight;

		/// <summary>
		/// Room left for content once the form has its maximum size. Set in OnLoad and read by the
		/// message and button measuring.
		/// </summary>
		int m_iMaxLayoutWidth;
		int m_iMaxLayoutHeight;

		/// <summary>
		/// Drag state: the mouse position at press time, relative to the control that got the
		/// press.
		/// </summary>
		bool m_bMoveDialog;
		int m_iMoveX;
		int m_iMoveY;

		System.Windows.Forms.MessageBoxIcon m_icon = MessageBoxIcon.None;
		System.Windows.Forms.MessageBoxButtons m_buttons;
		System.Windows.Forms.MessageBoxDefaultButton m_buttonsDefault;

        // neue Buttons
        string m_strButtonText1 = null;
        string m_strButtonText2 = null;
        string m_strButtonText3 = null;

        //Focus-Setzung
        Button hButtonFocus = null;
        // Autoclose Timer 01.04.05
        System.Windows.Forms.Timer m_CloseTimer = null;
        /// <summary>
        /// Countdown in seconds, one step per 1000 ms timer tick. The constructors set -1, and any
        /// value of 0 or less means no countdown.
        /// </summary>
        int m_iCloseTimerDuration;
        /// <summary>
        /// Single gate read by every button handler, Esc, Alt+F4 and FormClosing.
        /// </summary>
        bool canCloseMessageBox;

        protected System.Windows.Forms.Panel panelIcon;
		protected System.Windows.Forms.RichTextBox rtbMessage;
		protected System.Windows.Forms.ImageList imageListWindowButtons;
		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelTitle;
		protected System.Windows.Forms.Label labelClose;
		protected System.Windows.Forms.Label labelTitle;
		private System.ComponentModel.IContainer components;
		#endregion

        #region Properties
        /// <summary>
        /// These setters only store values or set text. The layout is built from them in OnLoad, so
        /// set them before showing the form.
        /// </summary>
        public string Message
		{
			set{rtbMessage.Text = value;}
		}

		public string Caption
		{
			set{labelTitle.Text = value;}
		}

		/// <summary>
		/// This becomes the form font, which MeasureString uses to size both the message and the
		/// buttons.
		/// </summary>
		public Font CustomFont
		{
			set{base.Font = value;}
		}

		public System.Windows.Forms.MessageBoxButtons Buttons
		{
			set{m_buttons = value;}
		}

		public System.Windows.Forms.MessageBoxDefaultButton DefaultButton
		{
			set{m_buttonsDefault = value;}
		}

        /// <summary>
        /// Use this property to dedine your own button text
        /// </summary>
		public string ButtonText1
		{
			// A non-empty ButtonText1 replaces the standard button set entirely. ButtonText2 and
			// ButtonText3 are ignored unless ButtonText1 is set.
			set { m_strButtonText1 = value; }
		}

        /// <summary>
        /// Use this property to dedine your own button text
        /// </summary>
        public string ButtonText2
		{
			set { m_strButtonText2 = value; }
		}

        /// <summary>
        /// Use this property to dedine your own button text
        /// </summary>
        public string ButtonText3
		{
			set { m_strButtonText3 = value; }
		}

		public System.Windows.Forms.MessageBoxIcon Icon
		{
			set{m_icon = value;}
		}

        /// <summary>
        /// Use this property to set the overall duration ot the messageboc
        /// </summary>
        public int CloseTimerDuration
        {
            // A value above zero starts the countdown on load and keeps all buttons disabled while
            // it runs.
            set { m_iCloseTimerDuration = value; }
        }
        #endregion

        #region Konstruktoren
        public MessageBoxExForm() : base()
		{
            m_strButtonText1 = null;
            m_strButtonText2 = null;
            m_strButtonText3 = null;
            m_iCloseTimerDuration = -1;

            hButtonFocus = null;

            InitializeComponent();

			// Example: a 1920x1040 working area gives a maximum window of 1152x936.
			m_iMaxWidth = (int)(0.6 * System.Windows.Forms.SystemInformation.WorkingArea.Width);
			m_iMaxHeight = (int)(0.9 * System.Windows.Forms.SystemInformation.WorkingArea.Height);

            //Keine Owenrform; dient als Backup für eventuell nicht explizit gesetzte Owner form
			this.Owner = null;
			m_buttonsDefault = MessageBoxDefaultButton.Button1;
		}

		public MessageBoxExForm(System.Windows.Forms.Form hOwner) : base()
		{
            m_strButtonText1 = null;
            m_strButtonText2 = null;
            m_strButtonText3 = null;
            m_iCloseTimerDuration = -1;

            hButtonFocus = null;

            InitializeComponent();

			m_iMaxWidth = (int)(0.6 * System.Windows.Forms.SystemInformation.WorkingArea.Width);
			m_iMaxHeight = (int)(0.9 * System.Windows.Forms.SystemInformation.WorkingArea.Height);

			this.Owner = hOwner;
			m_buttonsDefault = MessageBoxDefaultButton.Button1;

            //If the owner is TopMost, then it will make this window always on top.
            if(null != hOwner)
			{
                // Copying the owner's TopMost keeps the dialog from opening behind a topmost
                // owner.
                TopMost = hOwner.TopMost;
			}
		}

		public MessageBoxExForm(System.Windows.Forms.Form hOwner, MessageBoxDefaultButton Default) : base()
		{
            m_strButtonText1 = null;
            m_strButtonText2 = null;
            m_strButtonText3 = null;

			// This overload takes the default button as given instead of Button1.
			m_buttonsDefault = Default;
            m_iCloseTimerDuration = -1;

            hButtonFocus = null;

            InitializeComponent();

			m_iMaxWidth = (int)(0.6 * System.Windows.Forms.SystemInformation.WorkingArea.Width);
			m_iMaxHeight = (int)(0.9 * System.Windows.Forms.SystemInformation.WorkingArea.Height);

			this.Owner = hOwner;

			//If the owner is TopMost, then it will make this window always on top.
			if(null != hOwner)
			{
				TopMost = hOwner.TopMost;
			}
 		}
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxExForm));
            this.panelIcon = new System.Windows.Forms.Panel();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.imageListWindowButtons = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanelTitle = new System.Windows.Forms.TableLayoutPanel();
            this.labelClose = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.m_CloseTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIcon
            // 
            this.panelIcon.BackColor = System.Drawing.Color.Transparent;
            this.panelIcon.Location = new System.Drawing.Point(23, 33);
            this.panelIcon.Name = "panelIcon";
            this.panelIcon.Size = new System.Drawing.Size(49, 44);
            this.panelIcon.TabIndex = 0;
            this.panelIcon.Visible = false;
            // 
            // rtbMessage
            // 
            this.rtbMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMessage.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtbMessage.Location = new System.Drawing.Point(165, 69);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.ReadOnly = true;
            this.rtbMessage.Size = new System.Drawing.Size(100, 96);
            this.rtbMessage.TabIndex = 100;
            this.rtbMessage.TabStop = false;
            this.rtbMessage.Text = "";
            this.rtbMessage.Visible = false;
            this.rtbMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbMessage_LinkClicked);
            // 
            // imageListWindowButtons
            // 
            this.imageListWindowButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWindowButtons.ImageStream")));
            this.imageListWindowButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWindowButtons.Images.SetKeyName(0, "close2.gif");
            this.imageListWindowButtons.Images.SetKeyName(1, "closeo2.gif");
            // 
            // tableLayoutPanelTitle
            // 
            this.tableLayoutPanelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.tableLayoutPanelTitle.ColumnCount = 2;
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelTitle.Controls.Add(this.labelClose, 1, 0);
            this.tableLayoutPanelTitle.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanelTitle.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanelTitle.Name = "tableLayoutPanelTitle";
            this.tableLayoutPanelTitle.RowCount = 1;
            this.tableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanelTitle.Size = new System.Drawing.Size(489, 21);
            this.tableLayoutPanelTitle.TabIndex = 13;
            // 
            // labelClose
            // 
            this.labelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelClose.ImageIndex = 0;
            this.labelClose.ImageList = this.imageListWindowButtons;
            this.labelClose.Location = new System.Drawing.Point(462, 0);
            this.labelClose.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(19, 21);
            this.labelClose.TabIndex = 11;
            this.labelClose.MouseLeave += new System.EventHandler(this.OnMouseLeaveClose);
            this.labelClose.Click += new System.EventHandler(this.OnCancel);
            this.labelClose.MouseEnter += new System.EventHandler(this.OnMouseEnterClose);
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
            this.labelTitle.Size = new System.Drawing.Size(450, 21);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Dialog";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // m_CloseTimer
            // 
            this.m_CloseTimer.Interval = 1000;
            this.m_CloseTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
            // 
            // MessageBoxExForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.ClientSize = new System.Drawing.Size(489, 266);
            this.Controls.Add(this.tableLayoutPanelTitle);
            this.Controls.Add(this.rtbMessage);
            this.Controls.Add(this.panelIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxExForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Shown += new System.EventHandler(this.OnShown);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.tableLayoutPanelTitle.ResumeLayout(false);
            this.tableLayoutPanelTitle.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        #region Methoden

        // Gets called from OnLoad to play an alert sound
        protected virtual void PlayAlert()
        {
             // MessageBoxIcon values equal the Win32 MB_ICON flags, so the enum is passed as its
             // integer. Without an icon, 0 is passed.
             if(m_icon != MessageBoxIcon.None)
             {
                 Lanravan.UI.Controls.Win32.MessageBeep((int)m_icon);
            }
             else
            {
                Lanravan.UI.Controls.Win32.MessageBeep(0);
            }

        }

		// Gets called from OnLoad to center the form on the screen
		protected virtual void CenterForm()
		{
			int iScreenWidth, iScreenHeight;
			int iDialogLeft, iDialogTop;

			iScreenWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
			iScreenHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;

			// Centred in the working area, never on the owner. Example: a 1920x1040 area at the
			// origin and a 600x200 form give the location (660, 420).
			iDialogLeft = System.Windows.Forms.SystemInformation.WorkingArea.Left + (iScreenWidth - this.Width) / 2;
			iDialogTop = System.Windows.Forms.SystemInformation.WorkingArea.Top + (iScreenHeight - this.Height) / 2;

			this.Location = new System.Drawing.Point(iDialogLeft, iDialogTop);
		}

		// Gets called from OnLoad to create a button with the correct size at the correct position with the correct caption
		protected virtual Button CreateButton(string strCaption, System.Drawing.Size buttonSize, System.Drawing.Point location, int iTabIndex)
		{
            Button buttonCreated = new ButtonFocusRectangle();
			buttonCreated.Size = buttonSize;
			buttonCreated.Text = strCaption;
            // Tag keeps the original caption, including its & mnemonic, so UpdateButtonText can
            // restore it after the countdown has replaced Text.
            buttonCreated.Tag = strCaption;
			buttonCreated.TextAlign = ContentAlignment.MiddleCenter;
			buttonCreated.Location = location;
			buttonCreated.BackColor = Color.FromArgb(127, 146, 160);
			buttonCreated.FlatAppearance.BorderSize = 0;
			buttonCreated.FlatStyle = FlatStyle.Flat;
			buttonCreated.ForeColor = Color.White;
			buttonCreated.UseVisualStyleBackColor = true;
			buttonCreated.TabIndex = iTabIndex;
			this.Controls.Add(buttonCreated);

			return buttonCreated;
		}

		// Here we create and position all the controls
		protected virtual void LayoutControls()
		{
			System.Drawing.Point ptLocation;
			System.Drawing.Size buttonSize;

			panelIcon.Location = new System.Drawing.Point(LEFT_PADDING, TOP_PADDING);
			// Without an icon the panel width is 0, so the message starts at the left padding with
			// no icon gap.
			rtbMessage.Location = new System.Drawing.Point((LEFT_PADDING + panelIcon.Width) + ((panelIcon.Width == 0) ? 0 : ICON_MESSAGE_PADDING), TOP_PADDING);

			buttonSize = this.GetButtonSize();

			int widthOfButtons = GetWidthOfAllButtons();
			// Centers the whole button row. Example: a 489 px client and three 74 px buttons (232
			// px) give a left edge of 128.
			int firstButtonLeft = ((this.ClientSize.Width - widthOfButtons) / 2);
			// Buttons are anchored to the bottom edge, so SetOptimumSize must have fixed the
			// client height before this runs.
			ptLocation = new System.Drawing.Point(firstButtonLeft, this.ClientSize.Height - BOTTOM_PADDING - buttonSize.Height);

			Button defaultButton = null;
            Button buttonRight = null;
            Button buttonLeft = null;

            // ggf Button Texte definiert?
            if (!string.IsNullOrEmpty(m_strButtonText1))
            {
                // Custom buttons return OK, Yes and No in that order. Without ButtonText2, a third
                // text moves into the second slot.
                defaultButton = CreateButton(m_strButtonText1, buttonSize, ptLocation, 0);
                defaultButton.Click += new EventHandler(this.OnOK);

                if (!string.IsNullOrEmpty(m_strButtonText2))
                {
                    // Each further button moves right by one button width plus BUTTON_PADDING.
                    // This must match GetWidthOfAllButtons, or the row is no longer centered.
                    ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                    buttonLeft = CreateButton(m_strButtonText2, buttonSize, ptLocation, 1);
                    buttonLeft.Click += new EventHandler(this.OnYes);
                }

                if (!string.IsNullOrEmpty(m_strButtonText3))
                {
                    ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                    buttonRight = CreateButton(m_strButtonText3, buttonSize, ptLocation, 2);
                    buttonRight.Click += new EventHandler(this.OnNo);
                }
            }
            else
            {
                // Buttons anhand der übergebenen Vorgabe anlegen
                switch (m_buttons)
                {
                    // In every set, the tab indices 0..2 follow the left-to-right order.
                    case MessageBoxButtons.AbortRetryIgnore:
                        defaultButton = CreateButton("A&bbrechen", buttonSize, ptLocation, 0);
                        defaultButton.Click += new EventHandler(this.OnAbort);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonLeft = CreateButton("Wieder&holen", buttonSize, ptLocation, 1);
                        buttonLeft.Click += new EventHandler(this.OnRetry);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonRight = CreateButton("&Ignorieren", buttonSize, ptLocation, 2);
                        buttonRight.Click += new EventHandler(this.OnIgnore);
                        break;

                    case MessageBoxButtons.YesNoCancel:
                        defaultButton = CreateButton("&Ja", buttonSize, ptLocation, 0);
                        defaultButton.Click += new EventHandler(this.OnYes);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonLeft = CreateButton("&Nein", buttonSize, ptLocation, 1);
                        buttonLeft.Click += new EventHandler(this.OnNo);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonRight = CreateButton("A&bbrechen", buttonSize, ptLocation, 2);
                        buttonRight.Click += new EventHandler(this.OnCancel);

                        break;

                    case MessageBoxButtons.OK:
                        defaultButton = CreateButton("&OK", buttonSize, ptLocation, 0);
                        defaultButton.Click += new EventHandler(this.OnOK);
                        break;

                    case MessageBoxButtons.OKCancel:
                        defaultButton = CreateButton("&OK", buttonSize, ptLocation, 0);
                        defaultButton.Click += new EventHandler(this.OnOK);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonLeft = CreateButton("A&bbrechen", buttonSize, ptLocation, 1);
                        buttonLeft.Click += new EventHandler(this.OnCancel);

                        break;

                    case MessageBoxButtons.RetryCancel:
                        defaultButton = CreateButton("Wieder&holen", buttonSize, ptLocation, 0);
                        defaultButton.Click += new EventHandler(this.OnRetry);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonLeft = CreateButton("A&bbrechen", buttonSize, ptLocation, 1);
                        buttonLeft.Click += new EventHandler(this.OnCancel);

                        break;

                    case MessageBoxButtons.YesNo:
                        defaultButton = CreateButton("&Ja", buttonSize, ptLocation, 0);
                        defaultButton.Click += new EventHandler(this.OnYes);

                        ptLocation.X += buttonSize.Width + BUTTON_PADDING;
                        buttonLeft = CreateButton("&Nein", buttonSize, ptLocation, 1);
                        buttonLeft.Click += new EventHandler(this.OnNo);

                        break;

                    default:
                        break;
                }
            }

            // Fokus auf Defaultbutton setzen
			switch (m_buttonsDefault)
			{
				// Button2 or Button3 maps to a null reference when that button was not created.
				// OnShown then falls back to the first button.
				case MessageBoxDefaultButton.Button1:
                    hButtonFocus = defaultButton;
					break;
				case MessageBoxDefaultButton.Button2:
                    hButtonFocus = buttonLeft;
					break;
				case MessageBoxDefaultButton.Button3:
					hButtonFocus = buttonRight;
					break;

				default:
					break;
			}
		}

		// Gets called from LayoutControls() to determine what would be the optimum button size
		protected virtual System.Drawing.Size GetButtonSize()
		{

			// Take the longest string	
			string strLongestButtonText = GetLongestButtonText();

			System.Drawing.Size buttonSize;
            // The longest caption is measured at the full layout width, so it wraps only if it is
            // wider than that.
            buttonSize = MeasureString(strLongestButtonText, m_iMaxLayoutWidth);

			// now add the padding
			buttonSize.Width += BUTTON_LEFT_PADDING + BUTTON_RIGHT_PADDING;
			buttonSize.Height += BUTTON_TOP_PADDING + BUTTON_BOTTOM_PADDING;

			// Make sure a minimum button size is enforced
			if (buttonSize.Width < MIN_BUTTON_WIDTH)
			{
				// Example: "Abbrechen" measuring about 60 px becomes 68 px with padding and is
				// then raised to 74.
				buttonSize.Width = MIN_BUTTON_WIDTH;
			}

			if (buttonSize.Height < MIN_BUTTON_HEIGHT)
			{
				buttonSize.Height = MIN_BUTTON_HEIGHT;
			}

			return buttonSize;
		}

		protected virtual string GetLongestButtonText()
		{

			// preset with the maximum lenght of the button set
			string strLongestButtonText = "Abbrechen";

			// Custom texts replace the preset only when they have more characters. Rendered width
			// is not compared.
			if (m_strButtonText1 != null)
			{
				if (m_strButtonText1.Length > strLongestButtonText.Length)
				{
					strLongestButtonText = m_strButtonText1;
				}
			}

			if (m_strButtonText2 != null)
			{
				if (m_strButtonText2.Length > strLongestButtonText.Length)
				{
					strLongestButtonText = m_strButtonText2;
				}
			}

			if (m_strButtonText3 != null)
			{
				if (m_strButtonText3.Length > strLongestButtonText.Length)
				{
					strLongestButtonText = m_strButtonText3;
				}
			}

			return strLongestButtonText;
		}

		// Gets called from SetOptimumSize in order to determine width of all buttons together including spacing
		protected virtual int GetWidthOfAllButtons()
		{
			// Every button shares this one size, so the row width is just a count times the width
			// plus the gaps.
			System.Drawing.Size buttonSize = this.GetButtonSize();

			int totalWidth;

            // The count must match what LayoutControls creates for the same texts, including text
            // 3 moving into the second slot.
            if (!string.IsNullOrEmpty(m_strButtonText1))
            {
                if (!string.IsNullOrEmpty(m_strButtonText2))
                {
                    if (!string.IsNullOrEmpty(m_strButtonText3))
                    {
                        // Example: 74 px buttons give 3*74 + 2*5 = 232.
                        totalWidth = 3 * buttonSize.Width + BUTTON_PADDING * 2;
                    }
                    else
                    {
                        totalWidth = 2 * buttonSize.Width + BUTTON_PADDING;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(m_strButtonText3))
                    {
                        totalWidth = 2 * buttonSize.Width + BUTTON_PADDING;
                    }
                    else
                    {
                        totalWidth = buttonSize.Width;
                    }
                }
            }
            else
            {
                //Automatische ERstellung der Buttons...
                switch (m_buttons)
                {
                    case MessageBoxButtons.OK:                      //1
                        totalWidth = buttonSize.Width;
                        break;

                    case MessageBoxButtons.AbortRetryIgnore:        //3
                    case MessageBoxButtons.YesNoCancel:             //3
                        totalWidth = 3 * buttonSize.Width + BUTTON_PADDING * 2;
                        break;

                    default:                                        //2
                        totalWidth = 2 * buttonSize.Width + BUTTON_PADDING;
                        break;
                }
            }

			return totalWidth;
		}

		// Changes the Size of the whole MessagBoxEx to the optimum size
		protected virtual void SetOptimumSize()
		{
			// Calculate the difference in size between window and client area. Then compensation will be made
			int diffWidthWindowClient = this.Width - this.ClientSize.Width;
			// Adding these differences turns the client sizes computed below into outer window
			// sizes.
			int diffHeightWindowClient = this.Height - this.ClientSize.Height;
			
			// Measure all elements and set the windows size to display it all
			int iNeededWidth = rtbMessage.Width + ICON_MESSAGE_PADDING + panelIcon.Width;
			int iNeededWidthButtones = GetWidthOfAllButtons();
			int iWidthOfCaption = GetCaptionWidth();    // caption
			int iNeededWidthClientArea;
			
			// The client needs whichever is wider, the message with its icon or the button row.
			iNeededWidthClientArea = System.Math.Max(iNeededWidth, iNeededWidthButtones);
			iNeededWidth = LEFT_PADDING + iNeededWidthClientArea + RIGHT_PADDING + diffWidthWindowClient;
			// The caption width acts only as a lower bound. GetCaptionWidth already caps it at the
			// maximum width.
			if(iNeededWidth < iWidthOfCaption)
			{
                iNeededWidth = iWidthOfCaption;
			}
			
			// Stacked top to bottom: padding, the taller of message and icon, a gap, the buttons,
			// then padding.
			int iNeededHeight = TOP_PADDING + (int)System.Math.Max(rtbMessage.Height,panelIcon.Height) + ITEM_PADDING + GetButtonSize().Height + BOTTOM_PADDING + diffHeightWindowClient;
			// Example: 1000 px needed against a 936 px maximum shrinks the message box by 64 px.
			// Its content then scrolls.
			if(iNeededHeight > this.m_iMaxHeight)
			{
				// If this window is getting too high then subtract the difference from the text box's height.
				// The difference will encite the scroll bars to be shown in the message box.
				rtbMessage.Height -= iNeededHeight - m_iMaxHeight;
			}
			
			// Both dimensions are clamped to the limits computed in the constructor.
			int iActualHeight = System.Math.Min(iNeededHeight, m_iMaxHeight);
			int iActualWidth = System.Math.Min(iNeededWidth, m_iMaxWidth);

			this.Size = new System.Drawing.Size(iActualWidth, iActualHeight);
		}

		// Gets called from various methods with the string to be measured and the max with available
		// -> returns the measured size
		protected virtual System.Drawing.Size MeasureString(string str, int iMaxWidth)
		{
			// The height limit is unbounded and WordBreak wraps at iMaxWidth, so only the width is
			// constrained.
			Graphics graphics = this.CreateGraphics();
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

			SizeF sizeMeasured = TextRenderer.MeasureText(graphics, str, this.Font, new Size(iMaxWidth, int.MaxValue), TextFormatFlags.WordBreak);
			graphics.Dispose();

			return new Size((int)System.Math.Ceiling(sizeMeasured.Width), (int)System.Math.Ceiling(sizeMeasured.Height));
		}

		protected virtual int GetCaptionWidth()
		{
			Graphics graphics = this.CreateGraphics();
			SizeF sizeMeasured = graphics.MeasureString(labelTitle.Text, labelTitle.Font, m_iMaxWidth);
			// The 50 px are added on top of the measured text as visual margin.
			int iWidth = (int)System.Math.Ceiling(sizeMeasured.Width) + 50;       //50 ist eine gute optische Abweichung
			graphics.Dispose();

			return System.Math.Min(iWidth, m_iMaxWidth);
		}

		protected virtual void SetMessageSizeAndVisibility()
		{
			// A message of only whitespace counts as empty. Its size 0x0 then drops out of the
			// width and height sums.
			if (rtbMessage.Text == null || rtbMessage.Text.Trim().Length == 0)
			{
				// Dont' even bother if we really have no message
				rtbMessage.Size = Size.Empty;
				rtbMessage.Visible = false;
			}
			else
			{
				int iMaxWidth = m_iMaxLayoutWidth;
				if (panelIcon.Size.Width != 0)
				{
					iMaxWidth -= (panelIcon.Size.Width + ICON_MESSAGE_PADDING);
				}
				// Measure with a scroll bar's width removed and then add it back, so the text
				// wraps the same whether or not the vertical bar appears.
				iMaxWidth -= System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;	//add place for vertical scrollbar

				Size size = MeasureString(rtbMessage.Text,iMaxWidth);
				size.Width += System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;	//add place for vertical scrollbar
				// The message is at least as tall as the icon, plus room for a horizontal scroll
				// bar.
				size.Height = System.Math.Max(panelIcon.Height, size.Height) + System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
				
				rtbMessage.Size = size;
				rtbMessage.Visible = true;
			}
		}

		protected virtual void SetIconSizeAndVisibility()
		{
			if (this.m_icon == MessageBoxIcon.None)
			{
				panelIcon.Visible = false;
				panelIcon.Size = Size.Empty;
			}
			else
			{
				// 32x32 matches the rectangle OnPaint draws the system icon into.
				panelIcon.Size = new Size(32, 32);
				panelIcon.Visible = true;
			}
		}

		// This method controls if the close button will be enabled or not. Set it to true if closing is
		// fine, or set it to false to prevent closing
		protected virtual void DisableCloseIfMultipleButtonsAndNoCancelButton()
		{
			// With Yes/No buttons don't allow closing because it is not clear what the
			// proper return value should be
            labelClose.Visible = (m_buttons != MessageBoxButtons.YesNo);
		}

		
		// Reaction on Yes Button
		protected void OnYes(object sender, System.EventArgs e)
		{
			// Every result handler stays inert while the countdown blocks closing. The click is
			// then simply ignored.
			if (!this.CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		// Reaction on No Button
		protected void OnNo(object sender, System.EventArgs e)
		{
			if (!this.CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.No;
			this.Close();
		}

		// Reaction on Cancel Button
		protected void OnCancel(object sender, System.EventArgs e)
		{
			if (!this.CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		// Reaction on Retry Button
		protected void OnRetry(object sender, System.EventArgs e)
		{
			if (!CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.Retry;
			this.Close();
		}

		// Reaction on OK Button
		protected void OnOK(object sender, System.EventArgs e)
		{
			if (!this.CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		// Reaction on Ignore Button
		protected void OnIgnore(object sender, System.EventArgs e)
		{
			if (!CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.Ignore;
			this.Close();
		}

		// Reaction on Abort Button
		protected void OnAbort(object sender, System.EventArgs e)
		{
			if (!CanClose())
			{
				return;
			}

			this.DialogResult = DialogResult.Abort;
			this.Close();
		}

		// Move the title bar because it belongs to the dialog window
		protected void OnSizeChanged(object sender, System.EventArgs e)
		{
            //Resize the top table panel together with the form
            tableLayoutPanelTitle.Width = this.Width - 2;
        }

		protected void OnFormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Highlights close botton when the mouse leaves
		/// </summary>
		protected void OnMouseLeaveClose(object sender, System.EventArgs e)
		{
			// ImageIndex 0 is the normal close image and 1 the hover image. Enter and leave must
			// stay paired, or the index drifts out of range.
			Label lblHover = (Label)sender;
			lblHover.ImageIndex--;
		}
		/// <summary>
		/// highlights close button when the mouse hovers above the image
		/// </summary>
		protected void OnMouseEnterClose(object sender, System.EventArgs e)
			{
				Label lblHover = (Label)sender;
				lblHover.ImageIndex++;
			}

		/// <summary>
		/// Is used to move the entire form by the caption label that is the title bar
		/// will grab the onMouseDown event to record its position and then set moveDialog to true
		/// </summary>
		protected void OnMouseDown(object sender, MouseEventArgs e)
			{
				// Stores the press point in control coordinates. OnMouseMove shifts the form by
				// the offset from it.
				m_bMoveDialog = true;
				m_iMoveX = e.X;
				m_iMoveY = e.Y;
			}

		/// <summary>
		/// ends moving the window when the mouse button is released
		/// </summary>
		protected void OnMouseUp(object sender, MouseEventArgs e)
			{
				m_bMoveDialog = false;
			}

		/// <summary>
		/// when the mouse passes over the window, it will test to see if the mouse is down (moveDialog = true)
		/// if the mouse doesnt match the initial mouse down coordinates then we move the window
		/// using the location property of the form
		/// </summary>
		protected void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (m_bMoveDialog)
			{
				// The form moves by the pointer's displacement, so the grabbed point stays under
				// the cursor.
				this.Location = new System.Drawing.Point(this.Location.X + e.X - m_iMoveX, this.Location.Y + e.Y - m_iMoveY);
			}
		}

        /// <summary>
        /// handle the shown event to set default focus on the window
        /// </summary>
        protected void OnShown(object sender, System.EventArgs e)
        {
            // The focus is set in Shown, not in Load, because the controls must be visible to
            // accept focus.
            if (hButtonFocus != null)
            {
                hButtonFocus.Focus();
            }
            else
            {
                //Setzen auf ersten Button
                foreach (Control oCurControl in this.Controls)
                {
                    // Fallback: the first Button in z-order, which is the first one CreateButton
                    // added.
                    if (oCurControl is Button)
                    {
                        oCurControl.Focus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// handle the LinkClicked event on our Richtextbox
        /// if possible open default browser, else print the url and disable the clicking option again
        /// </summary>
        protected void rtbMessage_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			try
			{
				// Hands the link text to the shell, which opens it with the registered handler.
				Process.Start(e.LinkText);
			}
			catch (Exception)
			{
				// Remove detection because made false positive
				rtbMessage.DetectUrls = false;
				// This German message tells the user the browser could not be started and asks
				// them to copy the link manually.
				string strMessage = "Es war dem Programm nicht möglich Ihren Internet-Browser zu starten!\nBitte kopieren Sie sich folgenden Link (Strg-C) und fügen ihn manuell in die Adressleiste ihres Browsers ein (Strg-V):\n";
				rtbMessage.Text = strMessage + e.LinkText;
				// Selects only the link part, so Ctrl+C copies just the URL.
				rtbMessage.Select(strMessage.Length,rtbMessage.Text.Length-strMessage.Length);
				rtbMessage.DetectUrls = false;
			}
		}

		// Form is about to load
		protected override void OnLoad(System.EventArgs e)
		{
			// Starting at the maximum size makes ClientSize yield the largest usable layout area.
			this.Size = new System.Drawing.Size(m_iMaxWidth, m_iMaxHeight);
			
			// Example: a 1152 px window leaves 1128 px after the side paddings, assuming the
			// window and client widths are equal.
			m_iMaxLayoutWidth = this.ClientSize.Width - LEFT_PADDING - RIGHT_PADDING;
			m_iMaxLayoutHeight = this.ClientSize.Height - TOP_PADDING - BOTTOM_PADDING;

			// Enter all parameters in menu items; Create controls
			DisableCloseIfMultipleButtonsAndNoCancelButton();

			// The order matters. The icon size feeds the message width, both feed SetOptimumSize,
			// and the buttons are placed against the final client size.
			SetIconSizeAndVisibility();
			SetMessageSizeAndVisibility();
			SetOptimumSize();
			LayoutControls();
			

			// Adapt window size to content; Center form on screen
			CenterForm();

            // Closing is blocked while a countdown runs.
            canCloseMessageBox = (m_iCloseTimerDuration <= 0);

            // This runs only for a positive duration. With -1 or 0 the timer never starts.
            if (m_iCloseTimerDuration > 0)
            {
                m_CloseTimer.Start();
            }

            // With a countdown, this disables the buttons and shows the seconds. Without one, it
            // shows the original captions.
            UpdateButtonText();

            // Play Alert sound depending on Icon
            PlayAlert();

			// Now call base
			base.OnLoad(e);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			// Hand and Stop share Error's value, Warning shares Exclamation's, and Information
			// shares Asterisk's, so these four cases cover all icons.
			switch (m_icon)
			{
				case MessageBoxIcon.Error:
					e.Graphics.DrawIcon(System.Drawing.SystemIcons.Error, new Rectangle(this.panelIcon.Location, new Size(32,32)));
					break;
				case MessageBoxIcon.Exclamation:
					e.Graphics.DrawIcon(System.Drawing.SystemIcons.Exclamation, new Rectangle(this.panelIcon.Location, new Size(32,32)));
					break;
				case MessageBoxIcon.Question:
					e.Graphics.DrawIcon(System.Drawing.SystemIcons.Question, new Rectangle(this.panelIcon.Location, new Size(32,32)));
					break;
				case MessageBoxIcon.Asterisk:
					e.Graphics.DrawIcon(System.Drawing.SystemIcons.Asterisk, new Rectangle(this.panelIcon.Location, new Size(32,32)));
					break;
				default:
					break;
			}

		}

        /// <summary>
        /// Aktualisiert die Texte der Buttons: Countdown während der Timerlaufzeit, sonst die ursprüngliche Beschriftung
        /// </summary>
        private void UpdateButtonText()
        {
            // Only controls made by CreateButton are buttons here. Tag must hold the caption
            // string.
            foreach (Control oCurControl in this.Controls)
            {
                if (oCurControl is Button)
                {
                    // At zero or below, the captions come back from Tag and the buttons are
                    // enabled again.
                    if (m_iCloseTimerDuration <= 0)
                    {
                        // Abbruch oder Timerzeit vorbei
                        (oCurControl as Button).Text = (oCurControl as Button).Tag.ToString();
                        if (!((oCurControl as Button).Enabled))
                        {
                            (oCurControl as Button).Enabled = true;
                        }
                    }

                    if (m_iCloseTimerDuration > 0)
                    {
                        (oCurControl as Button).Text = m_iCloseTimerDuration.ToString();
                        if ((oCurControl as Button).Enabled)
                        {
                            (oCurControl as Button).Enabled = false;
                        }
                    }
                }
            }

        }        

        #region AutoClose Handling 
        
        /// <summary>
        /// Manage the timer cycle by counting down the defined 
        /// </summary>
        private void CloseTimer_Tick(object sender, System.EventArgs e)
        {
            // Example with a duration of 3: "3" shows at load, then "2" and "1" after ticks. On
            // the third tick the captions return and closing is allowed again.
            if (m_iCloseTimerDuration > 1)
            {
                canCloseMessageBox = false;
                m_iCloseTimerDuration--;

                UpdateButtonText();
            }
            else
            {
                // Closing is allowed again and the timer stops, so later ticks cannot reset the
                // flag.
                m_iCloseTimerDuration = 0;
                canCloseMessageBox = true;                
                m_CloseTimer.Stop();

                UpdateButtonText();

            }
        }

        /// <summary>
        /// Check the close button -> ist the timer expired?
        /// </summary>
        private bool CanClose()
        {
            return canCloseMessageBox;
        }
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // This also blocks closing through the system menu and Alt+F4 while the countdown
            // blocks closing.
            e.Cancel = !(CanClose());            
        }

        #endregion //AutoClose Handling

        //Add Keybaord shortcuts for CLose (Esc) & Alt-F4 (!)
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
                                
            // While closing is blocked, false is returned without calling base.
            if (keyData == (Keys.Alt | Keys.F4))
            {
                if (!CanClose())
                {
                    return false;
                }

                //Bei YesNoButtons Alt-F4 unterdrücken
                if (this.m_buttons == MessageBoxButtons.YesNo)
                {                
                    // With YesNo, Alt+F4 is swallowed, because closing gives neither a Yes nor a
                    // No answer.
                    return true;
                }
            }

            //Close MessageBoxEx on ESC
            if (keyData == Keys.Escape)
            {
                // Beim Standard YesNo wird ESC nicht zum Abbruch gemappt
                if (this.m_buttons != MessageBoxButtons.YesNo)
                {
                    // Esc maps to Cancel for every set except YesNo, even when no Cancel button
                    // exists.
                    if (!CanClose())
                    {
                        return false;
                    }
                    // Passing the form as sender reuses the same Cancel path as the button.
                    this.OnCancel(this, System.EventArgs.Empty);

                    return true;
                }
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }

}
