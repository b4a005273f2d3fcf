/*
 * Shows a split booking read-only. The constructor adds one row of labels for each Bewegung to a
 * scrolling panel, placing every value under the matching header label that the designer code
 * created. Haben and Soll lines differ only in which headers lend their X position and width. Rows
 * lie 30 pixels apart below the header, each with a black rule above it, and after all rows two
 * vertical rules are drawn at the right edges of the two account headers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lanravan.UI.Controls;

using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	///     Summary description for ShowSplitDialog.
	/// </summary>
	public class ShowSplitDialog : Lanravan.Controls.UI.Dialog
	{
		/// <summary>
		/// Holds the booking shown; the rows are built from the constructor parameter itself.
		/// </summary>
		protected Buchung m_hBuchung;

		private BorderColorPanel panel;
		protected System.Collections.Generic.List<Label> labels;
		private Label labelAmountHaben;
		private Label labelAmountSoll;
		private Label labelBuchtext;
		private Label labelKontoHaben;
		private Label labelKontoSoll;
		private Label labelUStHaben;
		private Label labelUStSoll;
		private Button buttonCancel;

		/// <summary>
		///     Required designer variable.
		/// </summary>
		private IContainer components;

		public ShowSplitDialog(Buchung hBuchung)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_hBuchung = hBuchung;

			// Row index starts at 1 so row 0 is left for the headers: row 1 sits at y 32, row 2 at
			// 62.
			int iCoordY = 1;
			int iPadY = 30;

			foreach (Bewegung oBew in hBuchung.Bewegungen)
			{
				// A 1-pixel black label across the full panel width serves as the rule above each
				// row.
				Label labelLine = new Label { Location = new Point(0, iCoordY * iPadY + 3), AutoSize = false, Width = panel.Width, Height = 1, BackColor = Color.Black };
				panel.Controls.Add(labelLine);

				Label labelBuchungstext = new Label
				{
					AutoSize = true,
					TextAlign = ContentAlignment.MiddleLeft,

					Text = oBew.Buchungstext,
					Location = new Point(labelBuchtext.Location.X, (iCoordY * iPadY) + 2),
				};
				panel.Controls.Add(labelBuchungstext);
				// The width measured while AutoSize is on is kept after AutoSize is switched off,
				// so only the height changes to the row height.
				int width = labelBuchungstext.Width;
				labelBuchungstext.AutoSize = false;
				labelBuchungstext.Height = iPadY;
				labelBuchungstext.Width = width;

				// IstHabenNichtSoll picks the column set; amount, USt and account all take X and
				// width from that side's header label.
				if (oBew.IstHabenNichtSoll)
				{
					Label labelAmount = new Label
					{
						AutoSize = false,
						Height = iPadY,
						TextAlign = ContentAlignment.MiddleLeft,
						Width = labelAmountHaben.Width,

						Text = string.Format("{0:0.00}", oBew.Betrag),
						Location = new Point(labelAmountHaben.Location.X, (iCoordY * iPadY) + 2),
					};
					panel.Controls.Add(labelAmount);

					if (oBew.USt.HasValue)
					{
						// A missing or zero rate leaves the USt cell empty; e.g. 19 shows as 19%
						// and 7.5 as 7.5%.
						if (oBew.USt.Value > 0)
						{
							Label labelUSt = new Label
							{
								AutoSize = false,
								Height = iPadY,
								TextAlign = ContentAlignment.MiddleLeft,
								Width = labelUStHaben.Width,

								Text = string.Format("{0:0.##}%", oBew.USt),
								Location = new Point(labelUStHaben.Location.X, (iCoordY * iPadY) + 2),
							};
							panel.Controls.Add(labelUSt);
						}
					}

					Label labelKonto = new Label
					{
						AutoSize = false,
						Height = iPadY,
						TextAlign = ContentAlignment.MiddleLeft,
						Width = labelKontoHaben.Width,

						Text = string.Format("{0, " + AppContext.Context.KtoRahmen.m_iPersonenkontoLength + "}", oBew.Konto),
						Location = new Point(labelKontoHaben.Location.X, (iCoordY * iPadY) + 2),
					};
					panel.Controls.Add(labelKonto);
				}
				else
				{
					Label labelAmount = new Label
					{
						AutoSize = false,
						Height = iPadY,
						TextAlign = ContentAlignment.MiddleLeft,
						Width = labelAmountSoll.Width,

						Text = string.Format("{0:0.00}", oBew.Betrag),
						Location = new Point(labelAmountSoll.Location.X, (iCoordY * iPadY) + 2),
					};
					panel.Controls.Add(labelAmount);

					if (oBew.USt.HasValue)
					{
						if (oBew.USt.Value > 0)
						{
							Label labelUSt = new Label
							{
								AutoSize = false,
								Height = iPadY,
								TextAlign = ContentAlignment.MiddleLeft,
								Width = labelUStSoll.Width,

								Text = string.Format("{0:0.##}%", oBew.USt),
								Location = new Point(labelUStSoll.Location.X, (iCoordY * iPadY) + 2),
							};
							panel.Controls.Add(labelUSt);
						}
					}

					Label labelKonto = new Label
					{
						AutoSize = false,
						Height = iPadY,
						TextAlign = ContentAlignment.MiddleLeft,
						Width = labelKontoSoll.Width,

						Text = string.Format("{0, " + AppContext.Context.KtoRahmen.m_iPersonenkontoLength + "}", oBew.Konto),
						Location = new Point(labelKontoSoll.Location.X, (iCoordY * iPadY) + 2),
					};
					panel.Controls.Add(labelKonto);
				}

				iCoordY = iCoordY + 1;
			}

			// Added after the loop so the height comes from the panel's display rectangle once all
			// rows are in it; the line marks the right edge of the Konto Haben column.
			Label labelLine1 = new Label { Location = new Point(labelKontoHaben.Right, 0), AutoSize = false, Width = 1, Height = panel.DisplayRectangle.Height - 5, BackColor = Color.Black };
			panel.Controls.Add(labelLine1);

			// Same vertical rule at the right edge of the Konto Soll column.
			Label labelLine2 = new Label { Location = new Point(labelKontoSoll.Right, 0), AutoSize = false, Width = 1, Height = panel.DisplayRectangle.Height - 5, BackColor = Color.Black };
			panel.Controls.Add(labelLine2);
		}

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panel = new Lanravan.UI.Controls.BorderColorPanel();
			this.labelBuchtext = new System.Windows.Forms.Label();
			this.labelKontoHaben = new System.Windows.Forms.Label();
			this.labelUStHaben = new System.Windows.Forms.Label();
			this.labelAmountHaben = new System.Windows.Forms.Label();
			this.labelKontoSoll = new System.Windows.Forms.Label();
			this.labelUStSoll = new System.Windows.Forms.Label();
			this.labelAmountSoll = new System.Windows.Forms.Label();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(429, 352);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 14;
			this.buttonCancel.Text = "&Schließen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// panel
			// 
			this.panel.AutoScroll = true;
			this.panel.BorderColor = System.Drawing.Color.Empty;
			this.panel.Controls.Add(this.labelBuchtext);
			this.panel.Controls.Add(this.labelKontoHaben);
			this.panel.Controls.Add(this.labelUStHaben);
			this.panel.Controls.Add(this.labelAmountHaben);
			this.panel.Controls.Add(this.labelKontoSoll);
			this.panel.Controls.Add(this.labelUStSoll);
			this.panel.Controls.Add(this.labelAmountSoll);
			this.panel.Location = new System.Drawing.Point(12, 27);
			this.panel.Name = "pane";
			this.panel.Size = new System.Drawing.Size(513, 319);
			this.panel.TabIndex = 21;
			// 
			// labelBuchtext
			// 
			this.labelBuchtext.AutoSize = true;
			this.labelBuchtext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBuchtext.Location = new System.Drawing.Point(377, 9);
			this.labelBuchtext.Name = "labelBuchtext";
			this.labelBuchtext.Size = new System.Drawing.Size(84, 13);
			this.labelBuchtext.TabIndex = 27;
			this.labelBuchtext.Text = "Buchungstext";
			// 
			// labelKontoHaben
			// 
			this.labelKontoHaben.AutoSize = true;
			this.labelKontoHaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKontoHaben.Location = new System.Drawing.Point(290, 9);
			this.labelKontoHaben.Name = "labelKontoHaben";
			this.labelKontoHaben.Size = new System.Drawing.Size(81, 13);
			this.labelKontoHaben.TabIndex = 26;
			this.labelKontoHaben.Text = "Konto Haben";
			// 
			// labelUStHaben
			// 
			this.labelUStHaben.AutoSize = true;
			this.labelUStHaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUStHaben.Location = new System.Drawing.Point(261, 9);
			this.labelUStHaben.Name = "labelUStHaben";
			this.labelUStHaben.Size = new System.Drawing.Size(28, 13);
			this.labelUStHaben.TabIndex = 25;
			this.labelUStHaben.Text = "USt";
			// 
			// labelAmountHaben
			// 
			this.labelAmountHaben.AutoSize = true;
			this.labelAmountHaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAmountHaben.Location = new System.Drawing.Point(175, 9);
			this.labelAmountHaben.Name = "labelAmountHaben";
			this.labelAmountHaben.Size = new System.Drawing.Size(85, 13);
			this.labelAmountHaben.TabIndex = 24;
			this.labelAmountHaben.Text = "Betrag Haben";
			// 
			// labelKontoSoll
			// 
			this.labelKontoSoll.AutoSize = true;
			this.labelKontoSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKontoSoll.Location = new System.Drawing.Point(102, 9);
			this.labelKontoSoll.Name = "labelKontoSol";
			this.labelKontoSoll.Size = new System.Drawing.Size(65, 13);
			this.labelKontoSoll.TabIndex = 23;
			this.labelKontoSoll.Text = "Konto Sol";
			// 
			// labelUStSoll
			// 
			this.labelUStSoll.AutoSize = true;
			this.labelUStSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUStSoll.Location = new System.Drawing.Point(73, 9);
			this.labelUStSoll.Name = "labelUStSol";
			this.labelUStSoll.Size = new System.Drawing.Size(28, 13);
			this.labelUStSoll.TabIndex = 22;
			this.labelUStSoll.Text = "USt";
			// 
			// labelAmountSoll
			// 
			this.labelAmountSoll.AutoSize = true;
			this.labelAmountSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAmountSoll.Location = new System.Drawing.Point(3, 9);
			this.labelAmountSoll.Name = "labelAmountSol";
			this.labelAmountSoll.Size = new System.Drawing.Size(69, 13);
			this.labelAmountSoll.TabIndex = 21;
			this.labelAmountSoll.Text = "Betrag Sol";
			// 
			// ShowSplitDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 385);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.buttonCancel);
			this.Name = "ShowSplitDialog";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.Text = "Splittbuchung einsehen";
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.panel, 0);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
