using System;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Auswertungen
{
    partial class MonthListForm
    {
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
            this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageListPlusMinus = new System.Windows.Forms.ImageList(this.components);
            this.labelHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // blockHeader
            // 
            this.blockHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.blockHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.blockHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.FontRight = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockHeader.ForeColor = System.Drawing.Color.White;
            this.blockHeader.Location = new System.Drawing.Point(0, 0);
            this.blockHeader.Margin = new System.Windows.Forms.Padding(0);
            this.blockHeader.Name = "blockHeader";
            this.blockHeader.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.blockHeader.Size = new System.Drawing.Size(537, 21);
            this.blockHeader.SurfaceColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.blockHeader.TabIndex = 0;
            this.blockHeader.Text = "Periodenauswahl";
            this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blockHeader.TextCenter = "";
            this.blockHeader.TextRight = "";
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.White;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.ItemHeight = 22;
            this.treeView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.treeView.Location = new System.Drawing.Point(0, 42);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(537, 280);
            this.treeView.TabIndex = 1;
            this.treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnDrawNode);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            // 
            // imageListPlusMinus
            // 
            this.imageListPlusMinus.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListPlusMinus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListPlusMinus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlusMinus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(Lanvitra.Basis.Properties.Resources.imageListPlusMinus));
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHeader.Location = new System.Drawing.Point(0, 21);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(537, 21);
            this.labelHeader.TabIndex = 2;
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MonthListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 322);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.blockHeader);
            this.Name = "MonthListForm";
            this.Text = "MonthListForm";
            this.Shown += new System.EventHandler(this.OnShown);
            this.ResumeLayout(false);
        }

        private Lanravan.UI.Controls.BlockHeader blockHeader;
        private TreeView treeView;
        private ImageList imageListPlusMinus;
        private Label labelHeader;
    }
}
