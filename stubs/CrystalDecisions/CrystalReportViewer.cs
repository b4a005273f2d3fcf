// Stand-in for Crystal Reports (CrystalDecisions.Windows.Forms): the report viewer control. It
// shows the report plainly, as the text pages of the stand-in layout (name, formula fields, data
// sources, table rows, sub-reports), with a tool bar to print and to export to PDF.

using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private readonly ToolStrip m_hToolStrip;
		private readonly ToolStripButton m_hPrintButton;
		private readonly ToolStripButton m_hExportButton;
		private readonly TextBox m_hTextBox;
		private object m_oReportSource;

		public CrystalReportViewer()
		{
			m_hTextBox = new TextBox();
			m_hTextBox.Multiline = true;
			m_hTextBox.ReadOnly = true;
			m_hTextBox.WordWrap = false;
			m_hTextBox.ScrollBars = ScrollBars.Both;
			m_hTextBox.BackColor = SystemColors.Window;
			m_hTextBox.Font = new Font(FontFamily.GenericMonospace, 9f, GraphicsUnit.Point);
			m_hTextBox.Dock = DockStyle.Fill;
			// Keys typed in the page view are raised as the viewer's own key events.
			m_hTextBox.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
			m_hTextBox.KeyUp += delegate (object sender, KeyEventArgs e) { OnKeyUp(e); };
			m_hTextBox.KeyPress += delegate (object sender, KeyPressEventArgs e) { OnKeyPress(e); };

			m_hPrintButton = new ToolStripButton("Drucken");
			m_hPrintButton.Click += delegate { RunToolbarAction(PrintReport); };
			m_hExportButton = new ToolStripButton("Exportieren");
			m_hExportButton.Click += delegate { RunToolbarAction(ExportReport); };
			m_hToolStrip = new ToolStrip(m_hPrintButton, m_hExportButton);
			m_hToolStrip.Dock = DockStyle.Top;

			Controls.Add(m_hTextBox);
			Controls.Add(m_hToolStrip);
			UpdateView();
		}

		/// <summary>The report shown (a ReportDocument), or null.</summary>
		public object ReportSource
		{
			get { return m_oReportSource; }
			set
			{
				if (value != null && !(value is ReportDocument))
					throw new ArgumentException("The viewer shows a ReportDocument.", "value");
				m_oReportSource = value;
				UpdateView();
			}
		}

		/// <summary>Whether the tool bar offers printing (on by default).</summary>
		public bool ShowPrintButton
		{
			get { return m_hPrintButton.Available; }
			set { m_hPrintButton.Available = value; }
		}

		/// <summary>Shows the report again with its current values.</summary>
		public void RefreshReport()
		{
			UpdateView();
		}

		/// <summary>Asks for printer, pages and copies and prints the report.</summary>
		public void PrintReport()
		{
			ReportDocument hReport = m_oReportSource as ReportDocument;
			if (hReport == null) return;
			int iPages = hReport.FormatEngine.GetLastPageNumber(new ReportPageRequestContext());
			using (PrintDialog hDialog = new PrintDialog())
			{
				hDialog.AllowSomePages = true;
				hDialog.PrinterSettings.MinimumPage = 1;
				hDialog.PrinterSettings.MaximumPage = iPages;
				hDialog.PrinterSettings.FromPage = 1;
				hDialog.PrinterSettings.ToPage = iPages;
				if (!string.IsNullOrEmpty(hReport.PrintOptions.PrinterName))
					hDialog.PrinterSettings.PrinterName = hReport.PrintOptions.PrinterName;
				if (hDialog.ShowDialog(this) != DialogResult.OK) return;

				hReport.PrintOptions.PrinterName = hDialog.PrinterSettings.PrinterName;
				bool bSome = hDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages;
				hReport.PrintToPrinter(hDialog.PrinterSettings.Copies, hDialog.PrinterSettings.Collate,
					bSome ? hDialog.PrinterSettings.FromPage : 0, bSome ? hDialog.PrinterSettings.ToPage : 0);
			}
		}

		/// <summary>Asks for a file name and exports the report there as PDF.</summary>
		public void ExportReport()
		{
			ReportDocument hReport = m_oReportSource as ReportDocument;
			if (hReport == null) return;
			using (SaveFileDialog hDialog = new SaveFileDialog())
			{
				hDialog.Filter = "PDF (*.pdf)|*.pdf";
				hDialog.DefaultExt = "pdf";
				hDialog.FileName = hReport.Name + ".pdf";
				if (hDialog.ShowDialog(this) != DialogResult.OK) return;
				hReport.ExportToDisk(ExportFormatType.PortableDocFormat, hDialog.FileName);
			}
		}

		private void RunToolbarAction(Action hAction)
		{
			try
			{
				hAction();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void UpdateView()
		{
			ReportDocument hReport = m_oReportSource as ReportDocument;
			bool bShown = hReport != null && hReport.IsLoaded;
			m_hTextBox.Text = bShown ? BerichtLayout.ToText(hReport.Render()) : "";
			m_hPrintButton.Enabled = bShown;
			m_hExportButton.Enabled = bShown;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_hTextBox.Font.Dispose();
			base.Dispose(disposing);
		}
	}
}
