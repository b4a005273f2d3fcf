/*
 * A small popup menu strip with two top-level items, Aktionen and Optionen, shown for a form that
 * implements ID24Panelable. CreateShowD24Panel rebuilds both drop-downs from
 * form.CreatePanelMenu() only when the form differs by reference from currentForm, placing each
 * entry by its isAction flag. It then positions the panel at the mouse or centred on the main
 * form's screen, shows it, and opens a drop-down through InitAction; MenuDeactivate hides it
 * again. D24PanelEntry items draw an image with their hotkey digit and a triangle that tracks
 * Checked, route clicks through one replaceable handler, and react to digit keys matching their
 * index. GlobalMouseHandler, once registered as a message filter, opens the panel on a
 * right-button press and consumes that press only when the panel was shown.
 */
using System;
using System.Collections.Generic;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.Util;
using Lanvitra.Controls;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Lanvitra.Basis.MultiPanel
{
    public class D24Panel : UserControl
    {
        /// <summary>
        /// Chooses the placement in CreateShowD24Panel. It is never reset, so it keeps its last
        /// assigned value across calls.
        /// </summary>
        private bool raisedByMouse;
        public bool RaisedByMouse { set { raisedByMouse = value; } }

        public DateTime CreationTime;
        /// <summary>
        /// The form whose entries are currently loaded. It is compared by reference to skip
        /// rebuilding the menu.
        /// </summary>
        public ID24Panelable currentForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem actionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionMenuItem;

        public D24Panel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Creates the D24Panel instance and shows it. 
        /// </summary>
        /// <param name="form">D24Panel is for that form</param>
        /// <param name="preselectIndex">choose the index of the MenuItem to execute first (clicking Ctrl + index fires the event of this MenuItem without opening the Menu). If there is no entry with the given index this call is like CreateShow(ID24Panelable form) </param> 
        public bool CreateShowD24Panel(ID24Panelable form, int preselectIndex)
        {
            // Showing the panel first also opens Aktionen through InitAction. The loop then opens
            // the sub-drop-down of the action whose index matches. The return value comes from the
            // plain overload whether or not a match is found.
            bool retVal = CreateShowD24Panel(form); //Open the menu
            if (actionMenuItem.HasDropDownItems == true)
            {
                foreach (object DropDownItem in actionMenuItem.DropDownItems)
                {
                    // Only Aktionen entries are searched, so an Optionen entry is never
                    // preselected.
                    if ((DropDownItem as ActionD24PanelEntry).index == preselectIndex)
                    {
                        (DropDownItem as ActionD24PanelEntry).ShowDropDown();
                        break;
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// Creates the D24Panel instance and shows it. 
        /// </summary>
        /// <param name="form">D24Panel is for that form</param>
        public bool CreateShowD24Panel(ID24Panelable form)
        {
            //if possible, focus a control in content form, so that it can be traced during the "new items" operation later.
            if (form != null)
            {
                ContentForm contentForm = form as ContentForm;
                if (contentForm != null)
                {
                    // SelectNextControl with wrapping moves focus forward. Focus is then put back
                    // on the saved control when there was one; otherwise the newly selected
                    // control stays active.
                    Control activeControl = contentForm.ActiveControl;
                    contentForm.SelectNextControl(contentForm.ActiveControl, true, true, true, true);
                    if (activeControl != null)
                        contentForm.ActiveControl = activeControl;
                }
            }
            //if the form is different from the form we had last, recreate the menu items
            if (currentForm != form)
            {
                actionMenuItem.DropDownItems.Clear();
                optionMenuItem.DropDownItems.Clear();
                // Entries are routed by isAction, so ActionD24PanelEntry items land under Aktionen
                // and OptionD24PanelEntry items under Optionen.
                foreach (D24PanelEntry item in form.CreatePanelMenu())
                {
                    if (item.isAction == true)
                        actionMenuItem.DropDownItems.Add(item);
                    else
                        optionMenuItem.DropDownItems.Add(item);
                }
                currentForm = form;
            }


            // Recomputed on every call, including calls where the menu was not rebuilt.
            actionMenuItem.Enabled = actionMenuItem.DropDownItems.Count > 0;
            optionMenuItem.Enabled = optionMenuItem.DropDownItems.Count > 0;

            // In this case the panel is not positioned or shown, and no deactivate handler is
            // attached.
            if ((actionMenuItem.Enabled == false) && (optionMenuItem.Enabled == false))
                return false; //Means without option and no action, we do not open the menu
            if (raisedByMouse == true)
            { //if raised by mouse, we have to find its position
                // MousePosition is in screen coordinates and is assigned directly as Location.
                Point mousePosition = MousePosition;
                Location = mousePosition;
            }
            else
            { //if raised by hotkey, we will place it in the middle of the main form
                // Uses the full bounds of the screen that holds the main form, not the form's own
                // rectangle. For example, a 1920x1080 screen at (0,0) and this 188x24 panel give
                // the point (866, 528). PointToClient converts that screen point before it is
                // assigned.
                Rectangle mainblockposition = Screen.FromHandle(AppContext.Context.MainForm.Handle).Bounds;
                Point mainMiddlePosition = new Point(mainblockposition.Left + (mainblockposition.Width - Width) / 2,
                                                     mainblockposition.Top + (mainblockposition.Height - Height) / 2);
                Point localMainMiddlePosition = PointToClient(mainMiddlePosition);
                Location = localMainMiddlePosition;
            }
            // Hides the panel whenever the menu strip deactivates, which ends the popup once the
            // menu is dismissed.
            menuStrip.MenuDeactivate += new EventHandler(menuStrip_MenuDeactivate);

            // Makes this UserControl a top-level window so it can float at the computed position
            // instead of inside a parent.
            SetTopLevel(true);

            Show();
            BringToFront();

            // Opening a drop-down at once puts the user straight into the menu without a further
            // click.
            InitAction();
            return true;
        }

        void menuStrip_MenuDeactivate(object sender, System.EventArgs e)
        {
            Hide();
        }

        //opens the Action menu. if there is no action the Option menu is opened. The event cannot be blocked.
        public void InitAction()
        {
            // Aktionen takes precedence. When called from CreateShowD24Panel, at least one of the
            // two menus has items.
            if (actionMenuItem.DropDownItems.Count > 0)
            {
                actionMenuItem.ShowDropDown();
                return;
            }
            optionMenuItem.ShowDropDown();
        }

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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.actionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.AutoSize = false;
            this.menuStrip.GripMargin = new System.Windows.Forms.Padding(3);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionMenuItem,
            this.optionMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Margin = new System.Windows.Forms.Padding(3);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip.Size = new System.Drawing.Size(188, 25);
            this.menuStrip.TabIndex = 55;
            this.menuStrip.Text = "menuStrip";
            // 
            // actionMenuItem
            // 
            this.actionMenuItem.AutoSize = false;
            this.actionMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(170)))));
            this.actionMenuItem.Checked = true;
            this.actionMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.actionMenuItem.Enabled = false;
            this.actionMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.actionMenuItem.Name = "actionMenuItem";
            this.actionMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.actionMenuItem.Size = new System.Drawing.Size(94, 24);
            this.actionMenuItem.Text = "Aktionen";
            // 
            // optionMenuItem
            // 
            this.optionMenuItem.AutoSize = false;
            this.optionMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(170)))));
            this.optionMenuItem.Name = "optionMenuItem";
            this.optionMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.optionMenuItem.Size = new System.Drawing.Size(94, 24);
            this.optionMenuItem.Text = "Optionen";
            // 
            // D24Panel
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CausesValidation = false;
            this.Controls.Add(this.menuStrip);
            this.Name = "D24Panel";
            this.Size = new System.Drawing.Size(188, 24);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    public class D24PanelEntry : System.Windows.Forms.ToolStripMenuItem
    {

        /// <summary>
        /// Keeps at most one CollectiveClickHandler subscription: an existing one is removed before
        /// it is added again, and Click forwards to currentHandler. For example, setting A and then
        /// B leaves one subscription, and clicks call B. Setting null unsubscribes and disables the
        /// entry.
        /// </summary>
        public System.EventHandler HandlerSet
        {
            set
            {
                if (value != null)
                {
                    if (currentHandler != null)
                    {
                        this.Click -= new System.EventHandler(CollectiveClickHandler);
                    }
                    this.Click += new System.EventHandler(CollectiveClickHandler);
                    Enabled = true;
                }
                else
                {
                    if (currentHandler != null)
                    {
                        this.Click -= new System.EventHandler(CollectiveClickHandler);
                    }
                    Enabled = false;
                }
                currentHandler = value;
            }
        }

        /// <summary>
        /// At -1 no digit is drawn. ProcessCmdKey also ignores 0 and any lower value.
        /// </summary>
        public int index = -1;
        public bool isAction;
        /// <summary>
        /// A value of -1 opts the entry out of UnCheckGroup.
        /// </summary>
        private int Group;
        private const int widthImage = 25;
        private const int heightImage = 15;
        private EventHandler currentHandler;


        public D24PanelEntry(string name, int Index, System.EventHandler handler, bool isAction, int inGroup) : base(name)
        {
            index = Index;
            Group = inGroup;
            // Redraws the triangle into the existing image whenever Checked changes.
            CheckedChanged += new EventHandler(D24PanelEntry_CheckedChanged);
            // Despite their names, both back colours are greys, 224 and 172 per channel. The
            // hotkey colour is an amber used for the digit.
            Color defaultBackColorGreen = Color.FromArgb((int)((byte)(224)), (int)((byte)(224)), (int)((byte)(224)));
            Color defaultBackColorBlue = Color.FromArgb((int)((byte)(172)), (int)((byte)(172)), (int)((byte)(172)));
            Color HotkeyColor = Color.FromArgb((int)((byte)(255)), (int)((byte)(204)), (int)((byte)(0)));
            BackColor = defaultBackColorGreen;

            this.isAction = isAction;
            // A 25x15 image: a mid-grey fill, the bold index digit at (3,-1), and the triangle
            // near the right edge.
            Bitmap navImage = new Bitmap(widthImage, heightImage);
            using (Graphics g = Graphics.FromImage(navImage))
            {
                g.FillRectangle(new SolidBrush(defaultBackColorBlue), 0, 0, widthImage, heightImage);
                Font font = new Font("Microsoft Sans Serif", (float)9);
                using (SolidBrush brush = new SolidBrush(HotkeyColor))
                {
                    // Index 0 is still drawn, although ProcessCmdKey never triggers it by key.
                    if (index >= 0)
                        g.DrawString(index.ToString(), new Font(font, FontStyle.Bold), brush, new Point(3, -1));
                }
                font.Dispose();

                // Checked is false at this point, so the triangle starts out white.
                DrawTriangle(g, Checked == true ? Color.Blue : Color.White);
            }

            Image = navImage;
            ImageScaling = ToolStripItemImageScaling.None;
            Margin = new Padding(0, 0, 0, 1);
            this.Name = name;
            // Set last, so a null handler leaves the finished entry disabled.
            HandlerSet = handler;
        }

        public void CollectiveClickHandler(object sender, System.EventArgs e)
        {
            if (currentHandler != null)
            {
                currentHandler(sender, e);
            }
        }

        /// <summary>
        /// Re-enables an entry that a null handler disabled, so a parent entry without its own
        /// action can still open its sub-items.
        /// </summary>
        public void AddSubItem(D24PanelEntry subEntry)
        {
            DropDownItems.Add(subEntry);
            if (Enabled == false)
            {
                Enabled = true;
            }
        }

        //appends a second icon to the right of the current one
        public void AddSecondBitmapIcon(Bitmap second)
        {
            // The result is 40x15. The old image is scaled into the left 25x15 area and the second
            // bitmap into a 15x15 square starting at x=25.
            Bitmap product = new Bitmap(widthImage + 15, heightImage);
            using (Graphics g = Graphics.FromImage(product))
            {
                g.DrawImage(Image, new Rectangle(0, 0, widthImage, heightImage), new Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.GraphicsUnit.Pixel);
                g.DrawImage(second, new Rectangle(widthImage, 0, heightImage, heightImage), new Rectangle(0, 0, second.Width, second.Height), System.Drawing.GraphicsUnit.Pixel);
            }
            Image = product;
        }

        //redraws the color of the triangle when the neighbours are checked changed
        private void D24PanelEntry_CheckedChanged(object sender, System.EventArgs e)
        {
            // Draws in place on the current bitmap. This also works after AddSecondBitmapIcon,
            // because the triangle stays within the first 25 pixels.
            Bitmap IconBitmap = Image as Bitmap;
            if (IconBitmap != null)
            {
                using (Graphics g = Graphics.FromImage(IconBitmap))
                {
                    DrawTriangle(g, Checked == true ? Color.Blue : Color.White);
                }
            }
        }

        protected void DrawTriangle(Graphics g, Color colorTriangle)
        {
            using (Pen SelectedPen = new Pen(colorTriangle))
            {
                // Four vertical lines at x=17 to 20, shrinking from rows 4–11 down to 7–8, form a
                // right-pointing triangle.
                int offset = 8;
                //Points of the triangle
                g.DrawLine(SelectedPen, new Point(widthImage - offset, 4), new Point(widthImage - offset, 11));
                g.DrawLine(SelectedPen, new Point(widthImage - offset + 1, 5), new Point(widthImage - offset + 1, 10));
                g.DrawLine(SelectedPen, new Point(widthImage - offset + 2, 6), new Point(widthImage - offset + 2, 9));
                g.DrawLine(SelectedPen, new Point(widthImage - offset + 3, 7), new Point(widthImage - offset + 3, 8));
            }
        }

        //Parses the keys ( hotkey -  escape )
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (m.Msg == 0x100 || m.Msg == 0x104) // WM_KEYDOWN || WM_SYSKEYDOWN
            {
                // WParam carries the virtual-key code of the pressed key.
                int keyCode = m.WParam.ToInt32();

                //Escape was pressed: close everything.
                if (keyCode == 27)
                {
                    // Escape is sent again and the method returns false, so the key is not treated
                    // as handled here.
                    SendKeys.Send("{ESCAPE}");
                    return false;
                }

                //we didn't have any hotkey
                if (index <= 0)
                    return false;


                // Virtual-key codes 48–57 are the top-row digits and 96–105 the numpad digits.
                // Index 3 therefore matches 51 or 99, and only indexes 1–9 line up with a single
                // digit key.
                if ((keyCode - 48 == index) || (keyCode - 96 == index))
                {
                    // An entry with sub-items opens its drop-down; any other entry fires Click,
                    // which reaches currentHandler.
                    if (this.DropDownItems.Count > 0)
                    {
                        Select();
                        ShowDropDown();
                    }
                    else PerformClick();
                    // Returning true marks the key as handled so it goes no further.
                    return true;
                }
                return false;
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        /// <summary>
        /// Clears Checked on every item in the parent strip that shares this Group, this entry
        /// included. Each change triggers CheckedChanged, which redraws that item's triangle.
        /// Parent must be set.
        /// </summary>
        public void UnCheckGroup()
        {
            if (this.Group == -1)
                return;
            ToolStrip parent = this.Parent;
            foreach (Object obj in parent.Items)
            {
                D24PanelEntry D24Entry = obj as D24PanelEntry;
                if ((D24Entry.Group == this.Group) && (D24Entry.Checked))
                    D24Entry.Checked = false;
            }
        }
    }

    public class ActionD24PanelEntry : D24PanelEntry
    {
        public ActionD24PanelEntry(string name, int Index, System.EventHandler handler, int inGroup) : base(name, Index, handler, true, inGroup)
        {
        }
    }

    public class OptionD24PanelEntry : D24PanelEntry
    {
        public OptionD24PanelEntry(string name, int Index, System.EventHandler handler, int inGroup) : base(name, Index, handler, false, inGroup)
        {
        }
    }
    /// <summary>
    /// Does nothing until form is assigned and the filter is added with
    /// Application.AddMessageFilter.
    /// </summary>
    public class GlobalMouseHandler : IMessageFilter
    {
        public ID24Panelable form;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_KEYDOWN = 0x100;

        #region IMessageFilter Members

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_RBUTTONDOWN && form != null && form.acceptsGlobalMouseHandler)
            {
                // Returning true drops the click before it reaches any control. Returning false
                // lets it through when the panel stays hidden.
                if ((form.ShowD24Panel(true) == true)) //only "eat" the right-mouse click if the panel is allowed to be shown.
                    return true;
            }
            return false;
        }

        #endregion
    }
}
