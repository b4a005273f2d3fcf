using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI
{
	/// <summary>
	/// Report viewer: shows AppContext.Context.CurrentReport in a Crystal report viewer and follows
	/// every change of it. The report is printed through the form's own print button (the viewer's
	/// is hidden), so OnAfterPrint is raised once the report has gone to the printer. The viewer's
	/// keys go up through KeyDownChild, KeyUpChild and KeyPressChild. Without the Crystal runtime
	/// the construction fails (CrystalAndBelegForm catches it).
	/// </summary>
	public class CrystalReportsForm : ContentForm
	{
		public event EventHandler OnAfterPrint;

		private System.ComponentModel.IContainer components = null;
		private ToolStrip toolStrip;
		private ToolStripButton buttonPrint;
		private CrystalReportViewer crystalReportViewer;

		public CrystalReportsForm()
		{
			InitializeComponent();

			crystalReportViewer.ShowPrintButton = false;
			crystalReportViewer.KeyDown += OnKeyDown;
			crystalReportViewer.KeyUp += OnKeyUp;
			crystalReportViewer.KeyPress += OnKeyPress;

			AppContext.Context.OnCurrentReportChanged += OnCurrentReportChanged;
			ShowCurrentReport();
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnCurrentReportChanged -= OnCurrentReportChanged;
			if (disposing)
			{
				crystalReportViewer.KeyDown -= OnKeyDown;
				crystalReportViewer.KeyUp -= OnKeyUp;
				crystalReportViewer.KeyPress -= OnKeyPress;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ShowCurrentReport()
		{
			crystalReportViewer.ReportSource = AppContext.Context.CurrentReport;
			buttonPrint.Enabled = AppContext.Context.CurrentReport != null;
		}

		protected void OnCurrentReportChanged(object sender, System.EventArgs e)
		{
			ShowCurrentReport();
		}

		/// <summary>
		/// Asks for printer, pages and copies, prints the current report and then raises
		/// OnAfterPrint. A cancelled dialog prints nothing; a failed print is reported and raises
		/// nothing.
		/// </summary>
		private void OnPrint(object sender, System.EventArgs e)
		{
			CrystalReportsDocument hReport = AppContext.Context.CurrentReport;
			if (hReport == null)
				return;

			try
			{
				using (PrintDialog hDialog = new PrintDialog())
				{
					int iPages = hReport.FormatEngine.GetLastPageNumber(new ReportPageRequestContext());
					hDialog.AllowSomePages = true;
					hDialog.UseEXDialog = true;
					hDialog.PrinterSettings.MinimumPage = 1;
					hDialog.PrinterSettings.MaximumPage = iPages;
					hDialog.PrinterSettings.FromPage = 1;
					hDialog.PrinterSettings.ToPage = iPages;
					if (!string.IsNullOrEmpty(hReport.PrintOptions.PrinterName))
						hDialog.PrinterSettings.PrinterName = hReport.PrintOptions.PrinterName;
					if (hDialog.ShowDialog(this) != DialogResult.OK)
						return;

					using (new WaitCursor())
					{
						hReport.PrintOptions.PrinterName = hDialog.PrinterSettings.PrinterName;
						bool bSome = hDialog.PrinterSettings.PrintRange == PrintRange.SomePages;
						hReport.PrintToPrinter(hDialog.PrinterSettings.Copies, hDialog.PrinterSettings.Collate,
							bSome ? hDialog.PrinterSettings.FromPage : 0, bSome ? hDialog.PrinterSettings.ToPage : 0);
					}
				}
			}
			catch (Exception exc)
			{
				UtilCol.LogException(exc);
				MessageBoxEx.Show(FindForm(), Global.RES("IDS_CRYSTAL_FAILED_PRINT"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			OnAfterPrint?.Invoke(this, System.EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.buttonPrint = new System.Windows.Forms.ToolStripButton();
			this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.buttonPrint });
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.TabIndex = 0;
			// 
			// buttonPrint
			// 
			this.buttonPrint.Image = Properties.Resources.buttonPrint_Image;
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Text = "Drucken";
			this.buttonPrint.ToolTipText = "Bericht drucken";
			this.buttonPrint.Click += new System.EventHandler(this.OnPrint);
			// 
			// crystalReportViewer
			// 
			this.crystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer.Name = "crystalReportViewer";
			this.crystalReportViewer.TabIndex = 1;
			// 
			// CrystalReportsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.crystalReportViewer);
			this.Controls.Add(this.toolStrip);
			this.Name = "CrystalReportsForm";
			this.Text = "CrystalReportsForm";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
