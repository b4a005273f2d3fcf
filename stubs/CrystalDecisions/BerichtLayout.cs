// Stand-in for Crystal Reports: the plain layout that takes the place of the unavailable .rpt
// layouts. A report is rendered as monospaced text pages (A4) listing what the code handed it:
// the report's name, its formula fields with their texts, its data sources, its table rows, and
// the same for each sub-report. The pages go to a PDF through iTextSharp.LGPLv2.Core, to a printer
// through System.Drawing.Printing, and to the viewer control as text; all three use the same
// pages, so page numbers agree.

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
	internal static class BerichtLayout
	{
		// A4 in points, monospaced 9 pt text on an 11 pt line grid.
		private const float SeiteBreite = 595f;
		private const float SeiteHoehe = 842f;
		private const float RandLinks = 42f;
		private const float RandOben = 48f;
		private const float Schriftgroesse = 9f;
		private const float Zeilenhoehe = 11f;
		// (595 - 2 * 42) / (0.6 * 9): characters of a Courier line.
		internal const int ZeichenJeZeile = 94;
		// (842 - 2 * 48) / 11 lines, two of them for the page head.
		private const int ZeilenJeSeite = 67;
		private const int KopfZeilen = 2;

		/// <summary>The report as pages of text lines (each page starting with its head).</summary>
		internal static List<string[]> Render(ReportDocument hReport)
		{
			List<string> hZeilen = new List<string>();
			AddContent(hReport, hZeilen, "");

			int iInhalt = ZeilenJeSeite - KopfZeilen;
			int iSeiten = Math.Max(1, (hZeilen.Count + iInhalt - 1) / iInhalt);
			List<string[]> hSeiten = new List<string[]>(iSeiten);
			for (int i = 0; i < iSeiten; i++)
			{
				List<string> hSeite = new List<string>(ZeilenJeSeite);
				string sSeite = "Seite " + (i + 1) + " von " + iSeiten;
				string sName = hReport.Name;
				int iPlatz = ZeichenJeZeile - sSeite.Length - 1;
				if (sName.Length > iPlatz) sName = sName.Substring(0, iPlatz);
				hSeite.Add(sName.PadRight(ZeichenJeZeile - sSeite.Length) + sSeite);
				hSeite.Add("");
				for (int j = i * iInhalt; j < Math.Min(hZeilen.Count, (i + 1) * iInhalt); j++)
					hSeite.Add(hZeilen[j]);
				hSeiten.Add(hSeite.ToArray());
			}
			return hSeiten;
		}

		private static void AddContent(ReportDocument hReport, List<string> hZeilen, string sEinzug)
		{
			if (hReport.DataDefinition.FormulaFields.Count > 0)
			{
				AddLine(hZeilen, sEinzug, "Formelfelder:");
				foreach (FormulaFieldDefinition hField in hReport.DataDefinition.FormulaFields)
					AddLine(hZeilen, sEinzug + "  ", hField.Name + " = " + hField.Text);
			}

			foreach (ConnectionInfo hConnection in hReport.DataSourceConnections)
			{
				string sQuelle = hConnection.ServerName;
				if (hConnection.DatabaseName.Length > 0)
					sQuelle = sQuelle.Length > 0 ? sQuelle + " / " + hConnection.DatabaseName : hConnection.DatabaseName;
				AddLine(hZeilen, sEinzug, "Datenquelle: " + sQuelle);
			}

			int iTabelle = 0;
			foreach (Table hTable in hReport.Database.Tables)
			{
				iTabelle++;
				DataTable hData = hTable.DataTable;
				if (hData == null)
				{
					AddLine(hZeilen, sEinzug, "Tabelle " + iTabelle + ": keine Daten");
					continue;
				}
				AddLine(hZeilen, sEinzug, "Tabelle " + iTabelle + ": " + hData.TableName + " (" + hData.Rows.Count + " Zeilen)");
				int iZeile = 0;
				foreach (DataRow hRow in hData.Rows)
				{
					if (hRow.RowState == DataRowState.Deleted) continue;
					iZeile++;
					StringBuilder sb = new StringBuilder();
					sb.Append('[').Append(iZeile).Append("] ");
					for (int c = 0; c < hData.Columns.Count; c++)
					{
						if (c > 0) sb.Append("; ");
						sb.Append(hData.Columns[c].ColumnName).Append(": ").Append(FormatValue(hRow[c]));
					}
					AddLine(hZeilen, sEinzug + "  ", sb.ToString());
				}
			}

			foreach (ReportDocument hSub in hReport.Subreports)
			{
				hZeilen.Add("");
				AddLine(hZeilen, sEinzug, "Unterbericht " + hSub.Name + ":");
				AddContent(hSub, hZeilen, sEinzug + "  ");
			}
		}

		private static string FormatValue(object oValue)
		{
			if (oValue == null || oValue is DBNull) return "";
			byte[] arrBytes = oValue as byte[];
			if (arrBytes != null) return "(" + arrBytes.Length + " Bytes)";
			return Convert.ToString(oValue, CultureInfo.CurrentCulture);
		}

		/// <summary>Adds a text (which may hold line breaks) wrapped to the page width.</summary>
		private static void AddLine(List<string> hZeilen, string sEinzug, string sText)
		{
			string[] arrTeile = (sText ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (int t = 0; t < arrTeile.Length; t++)
			{
				string sRest = CleanText(arrTeile[t]);
				string sPrefix = t == 0 ? sEinzug : sEinzug + "    ";
				do
				{
					int iBreite = Math.Max(10, ZeichenJeZeile - sPrefix.Length);
					string sTeil = sRest;
					if (sRest.Length > iBreite)
					{
						int iBruch = sRest.LastIndexOf(' ', iBreite);
						if (iBruch < iBreite / 2) iBruch = iBreite;
						sTeil = sRest.Substring(0, iBruch);
						sRest = sRest.Substring(iBruch).TrimStart(' ');
					}
					else
					{
						sRest = "";
					}
					hZeilen.Add(sPrefix + sTeil);
					sPrefix = sEinzug + "    ";
				}
				while (sRest.Length > 0);
			}
		}

		private static string CleanText(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char ch in s)
			{
				if (ch == '\t') sb.Append("    ");
				else if (!char.IsControl(ch)) sb.Append(ch);
			}
			return sb.ToString();
		}

		/// <summary>Writes pages iFirst..iLast (1-based) as a PDF file.</summary>
		internal static void WritePdf(List<string[]> hSeiten, int iFirst, int iLast, string sTitel, string sFileName)
		{
			using (FileStream hStream = new FileStream(sFileName, FileMode.Create, FileAccess.Write))
			{
				Document hDocument = new Document(new iTextSharp.text.Rectangle(SeiteBreite, SeiteHoehe), 0, 0, 0, 0);
				PdfWriter hWriter = PdfWriter.GetInstance(hDocument, hStream);
				hDocument.AddTitle(sTitel);
				hDocument.Open();
				BaseFont hFont = BaseFont.CreateFont(BaseFont.COURIER, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
				PdfContentByte hContent = hWriter.DirectContent;
				for (int i = iFirst; i <= iLast; i++)
				{
					if (i > iFirst) hDocument.NewPage();
					string[] arrZeilen = hSeiten[i - 1];
					hContent.BeginText();
					hContent.SetFontAndSize(hFont, Schriftgroesse);
					for (int z = 0; z < arrZeilen.Length; z++)
					{
						float fY = SeiteHoehe - RandOben - Schriftgroesse - z * Zeilenhoehe;
						hContent.ShowTextAligned(PdfContentByte.ALIGN_LEFT, arrZeilen[z], RandLinks, fY, 0);
					}
					hContent.EndText();
				}
				hDocument.Close();
			}
		}

		/// <summary>
		/// Prints pages iFirst..iLast (1-based) through System.Drawing.Printing. Failures (no such
		/// printer, no printer at all) come as the printing classes raise them.
		/// </summary>
		internal static void Print(List<string[]> hSeiten, int iFirst, int iLast, string sTitel, string sPrinterName, int nCopies, bool bCollate)
		{
			using (PrintDocument hDocument = new PrintDocument())
			using (System.Drawing.Font hFont = new System.Drawing.Font(FontFamily.GenericMonospace, Schriftgroesse, GraphicsUnit.Point))
			{
				hDocument.DocumentName = sTitel;
				if (!string.IsNullOrEmpty(sPrinterName))
					hDocument.PrinterSettings.PrinterName = sPrinterName;
				hDocument.PrinterSettings.Copies = (short)nCopies;
				hDocument.PrinterSettings.Collate = bCollate;

				int iSeite = iFirst;
				hDocument.PrintPage += delegate (object sender, PrintPageEventArgs e)
				{
					e.Graphics.PageUnit = GraphicsUnit.Point;
					string[] arrZeilen = hSeiten[iSeite - 1];
					for (int z = 0; z < arrZeilen.Length; z++)
						e.Graphics.DrawString(arrZeilen[z], hFont, Brushes.Black, RandLinks, RandOben + z * Zeilenhoehe);
					iSeite++;
					e.HasMorePages = iSeite <= iLast;
				};
				hDocument.Print();
			}
		}

		/// <summary>The pages as one text, for the viewer.</summary>
		internal static string ToText(List<string[]> hSeiten)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < hSeiten.Count; i++)
			{
				if (i > 0) sb.Append(new string('-', ZeichenJeZeile)).Append("\r\n");
				foreach (string sZeile in hSeiten[i])
					sb.Append(sZeile).Append("\r\n");
			}
			return sb.ToString();
		}
	}
}
