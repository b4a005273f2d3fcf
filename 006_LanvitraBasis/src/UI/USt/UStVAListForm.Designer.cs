namespace Lanvitra.Basis.UI.USt
{
	partial class UStVAListForm : ContentForm
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnUStVAStatusChanged -= new Delegates.UStVAStatusChangedEventHandler(OnUStVAStatusChanged);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UStVAListForm));
			this.blockHeader = new Lanravan.UI.Controls.BlockHeader();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageListPlusMinus = new System.Windows.Forms.ImageList(this.components);
			this.labelPeriode = new System.Windows.Forms.Label();
			this.labelYear = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.labelAmount = new System.Windows.Forms.Label();
			this.labelPayAmount = new System.Windows.Forms.Label();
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
			this.blockHeader.Text = "Voranmeldungsauswah";
			this.blockHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.blockHeader.TextCenter = "";
			this.blockHeader.TextRight = "";
			// 
			// treeView
			// 
			this.treeView.BackColor = System.Drawing.Color.White;
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.treeView.FullRowSelect = true;
			this.treeView.HideSelection = false;
			this.treeView.ItemHeight = 22;
			this.treeView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
			this.treeView.Location = new System.Drawing.Point(0, 41);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(537, 257);
			this.treeView.TabIndex = 1;
			this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
			this.treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.OnDrawNode);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
			this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
			this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			// 
			// imageListPlusMinus
			// 
			this.imageListPlusMinus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlusMinus.ImageStream")));
			this.imageListPlusMinus.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPlusMinus.Images.SetKeyName(0, "minus.bmp");
			this.imageListPlusMinus.Images.SetKeyName(1, "plus.bmp");
			// 
			// labelPeriode
			// 
			this.labelPeriode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
			this.labelPeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelPeriode.Location = new System.Drawing.Point(63, 21);
			this.labelPeriode.Name = "labelPeriode";
			this.labelPeriode.Size = new System.Drawing.Size(77, 21);
			this.labelPeriode.TabIndex = 12;
			this.labelPeriode.Text = "Monat";
			this.labelPeriode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelYear
			// 
			this.labelYear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
			this.labelYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelYear.Location = new System.Drawing.Point(0, 21);
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new System.Drawing.Size(63, 21);
			this.labelYear.TabIndex = 11;
			this.labelYear.Text = "       Jahr";
			this.labelYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelStatus
			// 
			this.labelStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
			this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelStatus.Location = new System.Drawing.Point(140, 21);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(120, 21);
			this.labelStatus.TabIndex = 13;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAmount
			// 
			this.labelAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
			this.labelAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelAmount.Location = new System.Drawing.Point(260, 21);
			this.labelAmount.Name = "labelAmount";
			this.labelAmount.Size = new System.Drawing.Size(120, 21);
			this.labelAmount.TabIndex = 14;
			this.labelAmount.Text = "Betrag";
			this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPayAmount
			// 
			this.labelPayAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
			this.labelPayAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelPayAmount.Location = new System.Drawing.Point(380, 21);
			this.labelPayAmount.Name = "labelPayAmount";
			this.labelPayAmount.Size = new System.Drawing.Size(164, 21);
			this.labelPayAmount.TabIndex = 15;
			this.labelPayAmount.Text = "Zahlbetrag";
			this.labelPayAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UStVAListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 309);
			this.Controls.Add(this.labelPayAmount);
			this.Controls.Add(this.labelAmount);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.labelPeriode);
			this.Controls.Add(this.labelYear);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.blockHeader);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "UStVAListForm";
			this.Text = "MonthListForm";
			this.Shown += new System.EventHandler(this.OnShown);
			this.ClientSizeChanged += new System.EventHandler(this.OnClientSizeChanged);
			this.ResumeLayout(false);

		}

		#endregion

		private Lanravan.UI.Controls.BlockHeader blockHeader;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ImageList imageListPlusMinus;
		private System.Windows.Forms.Label labelPeriode;
		private System.Windows.Forms.Label labelYear;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Label labelAmount;
		private System.Windows.Forms.Label labelPayAmount;
		internal bool isQuartal;
	}
}
