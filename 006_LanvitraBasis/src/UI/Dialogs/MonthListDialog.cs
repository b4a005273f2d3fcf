/*
 * Lets the user pick a booking period from a tree with one node per year and twelve month nodes
 * under each. When the form is shown, the years run from the first period year reported by the
 * database through next year, and the current month is preselected. Each month node is named
 * "yyyyMM", and each year node is named with its four-digit year. Double-click, the apply button,
 * Enter or F9 store the selected node's name in SelectedPeriode and close with OK. Cancel clears
 * it. All rows are owner-drawn with alternating shading.
 */
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs {
  public class MonthListDialog : Dialog {
    public string SelectedPeriode;
    private System.ComponentModel.IContainer components;
    private TreeView treeView;
    private Label labelHeader;
    private Button buttonCancel;
    private Button buttonSave;
    private BorderColorPanel borderColorPanel1;
    private ImageList imageListPlusMinus;

    public MonthListDialog() {
      InitializeComponent();
      toolTip.SetToolTip(buttonSave, Global.RES("IDS_APPLY_TOOLTIP"));
      toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
    }

    /// <summary>
    /// Draws each visible node completely because DrawMode is OwnerDrawAll. It paints the
    /// background, a plus/minus glyph on nodes with children, the text, dotted connector lines for
    /// month rows and white edge lines.
    /// </summary>
    private void OnDrawNode(object sender, DrawTreeNodeEventArgs e) {
      Brush brush;
      Rectangle bounds;

      if (e.Node == null || !e.Node.IsVisible) {
        return;
      }

      if (e.Node.IsSelected) {
        brush = new SolidBrush(Color.FromArgb(127, 146, 160));
      } else {
        brush = new SolidBrush(e.Node.BackColor);
      }

      // The fill starts at x 0 and spans the whole tree width rather than just the node bounds, so
      // the selection colour and the shading cover the entire row.
      Rectangle rectangle = new Rectangle {
        X = 0,
        Y = e.Bounds.Y,
        Width = this.treeView.Width,
        Height = e.Bounds.Height
      };
      bounds = rectangle;

      e.Graphics.FillRectangle(brush, bounds);

      // Only year nodes have children. Image 0 (minus) is drawn when the node is expanded and
      // image 1 (plus) when it is collapsed, 13 px left of the text and vertically centred. For a
      // 22 px row at Y 44, the glyph's top is 44 + 11 - 4 = 51.
      if (e.Node.FirstNode != null) {
        if (e.Node.IsExpanded) {
          e.Graphics.DrawImage(
            imageListPlusMinus.Images[0],
            new PointF(e.Node.Bounds.X - 13, e.Node.Bounds.Y + (e.Node.Bounds.Height / 2) - 4));
        } else {
          e.Graphics.DrawImage(
            imageListPlusMinus.Images[1],
            new PointF(e.Node.Bounds.X - 13, e.Node.Bounds.Y + (e.Node.Bounds.Height / 2) - 4));
        }
      }

      Brush sfc;
      if (e.Node.IsSelected) {
        sfc = new SolidBrush(Color.White);
      } else {
        sfc = new SolidBrush(Color.Black);
      }

      e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

      // The text is centred vertically with integer division: a 22 px row and 15 px text give an
      // offset of 3.
      var sz = TextRenderer.MeasureText(e.Graphics, e.Node.Text, treeView.Font);

      // Year names are four characters and month names six, so name length chooses the layout:
      // years are drawn at their own bounds, months at the fixed x 65.
      if (e.Node.Name.Length == 4) {
        e.Graphics.DrawString(
          e.Node.Text,
          treeView.Font,
          sfc,
          e.Node.Bounds.X,
          e.Node.Bounds.Y + ((e.Node.Bounds.Height - sz.Height) / 2),
          StringFormat.GenericTypographic);
      } else {
        e.Graphics.DrawString(
          e.Node.Text,
          treeView.Font,
          sfc,
          65,
          e.Node.Bounds.Y + ((e.Node.Bounds.Height - sz.Height) / 2),
          StringFormat.GenericTypographic);
        // The vertical dotted line at Indent - 5 runs the full row while a later sibling follows.
        // At the last month it stops halfway, which forms a corner. The horizontal branch ends at
        // x 60, just before the month text at 65.
        if (treeView.ShowLines) {
          var penLine = new System.Drawing.Pen(treeView.LineColor, 1);
          penLine.DashStyle = DashStyle.Dot;
          if (e.Node.NextNode != null) {
            e.Graphics.DrawLine(
              penLine, treeView.Indent - 5,
              e.Node.Bounds.Y,
              treeView.Indent - 5,
              e.Node.Bounds.Bottom);
          } else {
            e.Graphics.DrawLine(
              penLine,
              treeView.Indent - 5,
              e.Node.Bounds.Y,
              treeView.Indent - 5,
              e.Node.Bounds.Y + (e.Node.Bounds.Height / 2));
          }
          e.Graphics.DrawLine(
            penLine,
            treeView.Indent - 4,
            e.Node.Bounds.Y + (e.Node.Bounds.Height / 2),
            60,
            e.Node.Bounds.Y + (e.Node.Bounds.Height / 2));
        }
      }


      e.Graphics.DrawLine(new Pen(Color.White), new Point(e.Bounds.Left, e.Bounds.Top), new Point(e.Bounds.Left, e.Bounds.Bottom));
      e.Graphics.DrawLine(new Pen(Color.White), new Point(e.Bounds.Right - 1, e.Bounds.Top), new Point(e.Bounds.Right - 1, e.Bounds.Bottom));
    }

    /// <summary>
    /// A click below the last node finds no node and leaves the selection unchanged.
    /// </summary>
    private void OnMouseClick(object sender, MouseEventArgs e) {
      TreeNode node = treeView.GetNodeAt(e.Location);
      if (node == null) {
        return;
      }

      treeView.SelectedNode = node;
    }

    /// <summary>
    /// Accepts at once. On a year row, SelectedPeriode gets the four-digit year.
    /// </summary>
    private void OnMouseDoubleClick(object sender, MouseEventArgs e) {
      TreeNode node = treeView.GetNodeAt(e.Location);
      if (node == null) {
        return;
      }

      SelectedPeriode = node.Name;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void OnShown(object sender, System.EventArgs e) {
      TreeNode node;
      TreeNode yearNode = null;
      TreeNode monthNode = null;
      bool suffix = true;

      // The range includes next year, so a first year Y produces nodes for Y through the current
      // year + 1.
      var firstYear = AppContext.Context.DBContext.GetFirstAvailableFibuPeriodeYear();

      for (int year = firstYear; year <= DateTime.Now.Year + 1; year++) {
        string yearName = year.ToString();
        var nodes = new TreeNode[] {
          new TreeNode(Global.RES("IDS_JANUARY")),
          new TreeNode(Global.RES("IDS_FEBRUARY")),
          new TreeNode(Global.RES("IDS_MARCH")),
          new TreeNode(Global.RES("IDS_APRIL")),
          new TreeNode(Global.RES("IDS_MAY")),
          new TreeNode(Global.RES("IDS_JUNE")),
          new TreeNode(Global.RES("IDS_JULY")),
          new TreeNode(Global.RES("IDS_AUGUST")),
          new TreeNode(Global.RES("IDS_SEPTEMBER")),
          new TreeNode(Global.RES("IDS_OCTOBER")),
          new TreeNode(Global.RES("IDS_NOVEMBER")),
          new TreeNode(Global.RES("IDS_DECEMBER"))
        };
        node = new TreeNode(yearName, nodes);
        for (int n = 0; n < nodes.Length; n++) {
          // D4 and D2 pad the parts, so March of year Y is named Y followed by "03".
          nodes[n].Name = string.Format("{0:D4}{1:D2}", year, n + 1);
          // In a year where suffix is true, the year row and the odd indices (February, April, ...
          // December) are shaded. The next year flips both. When expanded, the rows therefore
          // alternate without a break across year boundaries.
          if ((n % 2) == (suffix ? 1 : 0)) {
            nodes[n].BackColor = Color.FromArgb(241, 245, 250);
          }
        }
        node.Name = yearName;
        if (suffix) {
          node.BackColor = Color.FromArgb(241, 245, 250);
        }
        treeView.Nodes.Add(node);
        // The current year is in range only if firstYear is not later than it.
        if (year == DateTime.Now.Year && monthNode == null) {
          yearNode = node;
          monthNode = nodes[DateTime.Now.Month - 1];
        }
        suffix = !suffix;
      }
      // A first year later than the current one leaves the current month unlisted; the first
      // listed year and month are selected then.
      if (yearNode == null) {
        yearNode = treeView.Nodes[0];
        monthNode = yearNode.Nodes[0];
      }
      // EnsureVisible scrolls the preselected month into view. Focus sends keystrokes to the tree,
      // where OnKeyUp listens.
      yearNode.Expand();
      treeView.SelectedNode = monthNode;
      treeView.SelectedNode.EnsureVisible();
      treeView.Focus();
    }

    private void OnSave(object sender, System.EventArgs e) {
      SelectedPeriode = treeView.SelectedNode.Name;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void OnCancel(object sender, System.EventArgs e) {
      SelectedPeriode = null;
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// F9 and Enter go through the apply button's click, so they take the same path as OnSave.
    /// </summary>
    private void OnKeyUp(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.F9 || e.KeyCode == Keys.Enter) {
        buttonSave.PerformClick();
        e.Handled = true;
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Designer layout. Image indexes 0 (minus) and 1 (plus) are the ones OnDrawNode uses. The tree
    /// is docked below the header label, and Shown is wired to OnShown to fill the tree.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthListDialog));
      this.treeView = new System.Windows.Forms.TreeView();
      this.labelHeader = new System.Windows.Forms.Label();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonSave = new System.Windows.Forms.Button();
      this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
      this.imageListPlusMinus = new System.Windows.Forms.ImageList(this.components);
      this.borderColorPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeView
      // 
      this.treeView.BackColor = System.Drawing.Color.White;
      this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.treeView.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
      this.treeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.treeView.FullRowSelect = true;
      this.treeView.HideSelection = false;
      this.treeView.ItemHeight = 22;
      this.treeView.LineColor = System.Drawing.Color.FromArgb(140, 174, 207);
      this.treeView.Location = new System.Drawing.Point(3, 27);
      this.treeView.Name = "treeView";
      this.treeView.Size = new System.Drawing.Size(507, 284);
      this.treeView.TabIndex = 13;
      this.treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnDrawNode);
      this.treeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
      this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
      this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
      // 
      // labelHeader
      // 
      this.labelHeader.BackColor = System.Drawing.Color.FromArgb(189, 207, 222);
      this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.labelHeader.Location = new System.Drawing.Point(3, 3);
      this.labelHeader.Name = "labelHeader";
      this.labelHeader.Size = new System.Drawing.Size(507, 21);
      this.labelHeader.TabIndex = 14;
      this.labelHeader.Text = "       Jahr       Monat";
      this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // buttonCancel
      // 
      this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatAppearance.BorderSize = 0;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.ForeColor = System.Drawing.Color.White;
      this.buttonCancel.Location = new System.Drawing.Point(426, 351);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 25);
      this.buttonCancel.TabIndex = 16;
      this.buttonCancel.Text = "&Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = false;
      this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
      // 
      // buttonSave
      // 
      this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
      this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonSave.FlatAppearance.BorderSize = 0;
      this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSave.ForeColor = System.Drawing.Color.White;
      this.buttonSave.Location = new System.Drawing.Point(320, 351);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(100, 25);
      this.buttonSave.TabIndex = 15;
      this.buttonSave.Text = "&Übernehmen";
      this.buttonSave.UseVisualStyleBackColor = false;
      this.buttonSave.Click += new System.EventHandler(this.OnSave);
      // 
      // borderColorPanel1
      // 
      this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.borderColorPanel1.Controls.Add(this.treeView);
      this.borderColorPanel1.Controls.Add(this.labelHeader);
      this.borderColorPanel1.Location = new System.Drawing.Point(11, 29);
      this.borderColorPanel1.Name = "borderColorPanel1";
      this.borderColorPanel1.Padding = new System.Windows.Forms.Padding(3);
      this.borderColorPanel1.Size = new System.Drawing.Size(515, 316);
      this.borderColorPanel1.TabIndex = 17;
      // 
      // imageListPlusMinus
      // 
      this.imageListPlusMinus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlusMinus.ImageStream")));
      this.imageListPlusMinus.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListPlusMinus.Images.SetKeyName(0, "minus.bmp");
      this.imageListPlusMinus.Images.SetKeyName(1, "plus.bmp");
      // 
      // MonthListDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(537, 385);
      this.Controls.Add(this.borderColorPanel1);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonSave);
      this.Name = "MonthListDialog";
      this.Padding = new System.Windows.Forms.Padding(0);
      this.Text = "Periodenauswahl";
      this.Shown += new System.EventHandler(this.OnShown);
      this.Controls.SetChildIndex(this.buttonSave, 0);
      this.Controls.SetChildIndex(this.buttonCancel, 0);
      this.Controls.SetChildIndex(this.borderColorPanel1, 0);
      this.borderColorPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

  }
}
