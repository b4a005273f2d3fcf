// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine): a report document that
// keeps what the project's code hands it (report file name, formula texts, table data, sub-report
// values, object geometry, area formats, data-source connections, printer name) and renders it as
// a plain listing (see BerichtLayout.cs) for PDF export, printing and the viewer. The .rpt layouts
// themselves cannot be had, so the file named in Load only has to exist; its content is not read.
// Layout items (formula fields, tables, sub-reports, objects, areas, connections) therefore come
// into being when the code first names them.

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>A report (or a sub-report of one).</summary>
	public class ReportDocument : IDisposable
	{
		private string m_sFileName = "";
		private string m_sName = "";
		private bool m_bLoaded;
		private readonly ReportDocument m_hParent;

		private DataDefinition m_hDataDefinition = new DataDefinition();
		private Database m_hDatabase = new Database();
		private Subreports m_hSubreports;
		private ReportDefinition m_hReportDefinition = new ReportDefinition();
		private DataSourceConnections m_hConnections = new DataSourceConnections();
		private PrintOptions m_hPrintOptions = new PrintOptions();

		public ReportDocument()
		{
			m_hSubreports = new Subreports(this);
		}

		internal ReportDocument(ReportDocument hParent, string sName) : this()
		{
			m_hParent = hParent;
			m_sName = sName;
		}

		/// <summary>The report file given to Load.</summary>
		public string FileName { get { return m_hParent != null ? m_hParent.FileName : m_sFileName; } }

		/// <summary>The report's name: the file name without folder and extension, or the sub-report's name.</summary>
		public string Name { get { return m_sName; } }

		internal bool IsLoaded { get { return m_hParent != null ? m_hParent.IsLoaded : m_bLoaded; } }

		public DataDefinition DataDefinition { get { return m_hDataDefinition; } }
		public Database Database { get { return m_hDatabase; } }
		public Subreports Subreports { get { return m_hSubreports; } }
		public ReportDefinition ReportDefinition { get { return m_hReportDefinition; } }
		public DataSourceConnections DataSourceConnections { get { return m_hConnections; } }
		public PrintOptions PrintOptions { get { return m_hPrintOptions; } }
		public FormatEngine FormatEngine { get { return new FormatEngine(this); } }

		/// <summary>
		/// Opens a report file. The file must exist; its layout is not read. Whatever an earlier
		/// Load set up is dropped.
		/// </summary>
		public virtual void Load(string filename)
		{
			if (m_hParent != null)
				throw new LoadSaveReportException("A sub-report is loaded with its main report.");
			if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
				throw new LoadSaveReportException("Load report failed: " + filename);

			ResetContent();
			m_sFileName = filename;
			// The path may be written with backslashes (Windows style) on any system.
			string sFile = filename.Substring(filename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			int iDot = sFile.LastIndexOf('.');
			m_sName = iDot > 0 ? sFile.Substring(0, iDot) : sFile;
			m_bLoaded = true;
		}

		/// <summary>Closes the report and drops everything handed to it.</summary>
		public virtual void Close()
		{
			ResetContent();
			m_sFileName = "";
			if (m_hParent == null) m_sName = "";
			m_bLoaded = false;
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>Exports the report as the options say: PDF to a disk file, optionally a page range.</summary>
		public virtual void Export(ExportOptions options)
		{
			if (options == null) throw new ArgumentNullException("options");
			if (options.ExportFormatType != ExportFormatType.PortableDocFormat)
				throw new EngineException("Export format not supported: " + options.ExportFormatType);
			DiskFileDestinationOptions hDest = options.ExportDestinationOptions as DiskFileDestinationOptions;
			if (options.ExportDestinationType != ExportDestinationType.DiskFile || hDest == null || string.IsNullOrEmpty(hDest.DiskFileName))
				throw new EngineException("Export destination missing: a disk file name is needed.");

			List<string[]> hSeiten = Render();
			int iFirst = 1;
			int iLast = hSeiten.Count;
			PdfRtfWordFormatOptions hRange = options.ExportFormatOptions as PdfRtfWordFormatOptions;
			if (hRange != null && hRange.UsePageRange)
			{
				CheckPageRange(hSeiten.Count, hRange.FirstPageNumber, hRange.LastPageNumber);
				iFirst = hRange.FirstPageNumber;
				iLast = Math.Min(hRange.LastPageNumber, hSeiten.Count);
			}
			BerichtLayout.WritePdf(hSeiten, iFirst, iLast, Name, hDest.DiskFileName);
		}

		/// <summary>Exports the whole report to a file.</summary>
		public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			DiskFileDestinationOptions hDest = ExportOptions.CreateDiskFileDestinationOptions();
			hDest.DiskFileName = fileName;
			Export(new ExportOptions
			{
				ExportFormatType = formatType,
				ExportDestinationType = ExportDestinationType.DiskFile,
				ExportDestinationOptions = hDest
			});
		}

		/// <summary>
		/// Prints the report on PrintOptions.PrinterName (the default printer when empty).
		/// startPageN = endPageN = 0 prints all pages.
		/// </summary>
		public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			List<string[]> hSeiten = Render();
			int iFirst = 1;
			int iLast = hSeiten.Count;
			if (startPageN != 0 || endPageN != 0)
			{
				CheckPageRange(hSeiten.Count, startPageN, endPageN);
				iFirst = startPageN;
				iLast = Math.Min(endPageN, hSeiten.Count);
			}
			BerichtLayout.Print(hSeiten, iFirst, iLast, Name, m_hPrintOptions.PrinterName, nCopies, collated);
		}

		/// <summary>The rendered pages, each a list of text lines.</summary>
		internal List<string[]> Render()
		{
			if (!IsLoaded)
				throw new LoadSaveReportException("The report is not loaded.");
			return BerichtLayout.Render(this);
		}

		private static void CheckPageRange(int iCount, int iFirst, int iLast)
		{
			if (iFirst < 1 || iFirst > iCount || iLast < iFirst)
				throw new PrintException("Invalid page range " + iFirst + "-" + iLast + " (the report has " + iCount + " pages).");
		}

		private void ResetContent()
		{
			m_hDataDefinition = new DataDefinition();
			m_hDatabase = new Database();
			m_hSubreports = new Subreports(this);
			m_hReportDefinition = new ReportDefinition();
			m_hConnections = new DataSourceConnections();
			m_hPrintOptions = new PrintOptions();
		}
	}

	/// <summary>The formula fields of a report.</summary>
	public class DataDefinition
	{
		private readonly FormulaFieldDefinitions m_hFormulaFields = new FormulaFieldDefinitions();

		public FormulaFieldDefinitions FormulaFields { get { return m_hFormulaFields; } }
	}

	/// <summary>Formula fields by name (names compare without case), in the order first named.</summary>
	public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
	{
		private readonly List<FormulaFieldDefinition> m_hList = new List<FormulaFieldDefinition>();
		private readonly Dictionary<string, FormulaFieldDefinition> m_hByName =
			new Dictionary<string, FormulaFieldDefinition>(StringComparer.OrdinalIgnoreCase);

		public FormulaFieldDefinition this[string fieldName]
		{
			get
			{
				if (fieldName == null) throw new ArgumentNullException("fieldName");
				FormulaFieldDefinition hField;
				if (!m_hByName.TryGetValue(fieldName, out hField))
				{
					hField = new FormulaFieldDefinition(fieldName);
					m_hByName.Add(fieldName, hField);
					m_hList.Add(hField);
				}
				return hField;
			}
		}

		public int Count { get { return m_hList.Count; } }

		public IEnumerator<FormulaFieldDefinition> GetEnumerator() { return m_hList.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A formula field; Text is the formula source the code sets.</summary>
	public class FormulaFieldDefinition
	{
		internal FormulaFieldDefinition(string sName)
		{
			Name = sName;
			Text = "";
		}

		public string Name { get; private set; }
		public string Text { get; set; }
	}

	/// <summary>The tables of a report.</summary>
	public class Database
	{
		private readonly Tables m_hTables = new Tables();

		public Tables Tables { get { return m_hTables; } }
	}

	/// <summary>Tables by position, in the order the layout would define them.</summary>
	public class Tables : IEnumerable<Table>
	{
		private readonly List<Table> m_hList = new List<Table>();

		public Table this[int index]
		{
			get
			{
				if (index < 0) throw new ArgumentOutOfRangeException("index");
				while (m_hList.Count <= index)
					m_hList.Add(new Table());
				return m_hList[index];
			}
		}

		public int Count { get { return m_hList.Count; } }

		public IEnumerator<Table> GetEnumerator() { return m_hList.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A report table; SetDataSource keeps the data it is handed.</summary>
	public class Table
	{
		public string Name { get { return DataTable != null ? DataTable.TableName : ""; } }

		/// <summary>The data handed to SetDataSource (null until then).</summary>
		public DataTable DataTable { get; private set; }

		public void SetDataSource(object val)
		{
			if (val == null) throw new ArgumentNullException("val");
			DataTable hTable = val as DataTable;
			if (hTable == null)
				throw new EngineException("Unsupported data source: " + val.GetType().FullName + " (the stand-in takes a DataTable).");
			DataTable = hTable;
		}
	}

	/// <summary>Sub-reports by name; each is a report document of its own.</summary>
	public class Subreports : IEnumerable<ReportDocument>
	{
		private readonly ReportDocument m_hParent;
		private readonly List<ReportDocument> m_hList = new List<ReportDocument>();

		internal Subreports(ReportDocument hParent)
		{
			m_hParent = hParent;
		}

		public ReportDocument this[string subreportName]
		{
			get
			{
				if (subreportName == null) throw new ArgumentNullException("subreportName");
				foreach (ReportDocument hSub in m_hList)
					if (string.Equals(hSub.Name, subreportName, StringComparison.OrdinalIgnoreCase)) return hSub;
				ReportDocument hNew = new ReportDocument(m_hParent, subreportName);
				m_hList.Add(hNew);
				return hNew;
			}
		}

		public int Count { get { return m_hList.Count; } }

		public IEnumerator<ReportDocument> GetEnumerator() { return m_hList.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The layout objects and areas of a report.</summary>
	public class ReportDefinition
	{
		private readonly ReportObjects m_hObjects = new ReportObjects();
		private readonly Areas m_hAreas = new Areas();

		public ReportObjects ReportObjects { get { return m_hObjects; } }
		public Areas Areas { get { return m_hAreas; } }
	}

	/// <summary>Layout objects by name.</summary>
	public class ReportObjects
	{
		private readonly Dictionary<string, ReportObject> m_hByName =
			new Dictionary<string, ReportObject>(StringComparer.OrdinalIgnoreCase);

		public ReportObject this[string objectName]
		{
			get
			{
				if (objectName == null) throw new ArgumentNullException("objectName");
				ReportObject hObject;
				if (!m_hByName.TryGetValue(objectName, out hObject))
				{
					hObject = new ReportObject(objectName);
					m_hByName.Add(objectName, hObject);
				}
				return hObject;
			}
		}
	}

	/// <summary>A layout object; position and size in twips.</summary>
	public class ReportObject
	{
		internal ReportObject(string sName)
		{
			Name = sName;
		}

		public string Name { get; private set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
	}

	/// <summary>Layout areas by name.</summary>
	public class Areas
	{
		private readonly Dictionary<string, Area> m_hByName =
			new Dictionary<string, Area>(StringComparer.OrdinalIgnoreCase);

		public Area this[string areaName]
		{
			get
			{
				if (areaName == null) throw new ArgumentNullException("areaName");
				Area hArea;
				if (!m_hByName.TryGetValue(areaName, out hArea))
				{
					hArea = new Area(areaName);
					m_hByName.Add(areaName, hArea);
				}
				return hArea;
			}
		}
	}

	/// <summary>A layout area.</summary>
	public class Area
	{
		private readonly AreaFormat m_hFormat = new AreaFormat();

		internal Area(string sName)
		{
			Name = sName;
		}

		public string Name { get; private set; }
		public AreaFormat AreaFormat { get { return m_hFormat; } }
	}

	/// <summary>Format of a layout area.</summary>
	public class AreaFormat
	{
		public bool EnableSuppress { get; set; }
	}

	/// <summary>The connections of a report that reads its data itself, by position.</summary>
	public class DataSourceConnections : IEnumerable<ConnectionInfo>
	{
		private readonly List<ConnectionInfo> m_hList = new List<ConnectionInfo>();

		public ConnectionInfo this[int index]
		{
			get
			{
				if (index < 0) throw new ArgumentOutOfRangeException("index");
				while (m_hList.Count <= index)
					m_hList.Add(new ConnectionInfo());
				return m_hList[index];
			}
		}

		public int Count { get { return m_hList.Count; } }

		public IEnumerator<ConnectionInfo> GetEnumerator() { return m_hList.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>Print settings of a report.</summary>
	public class PrintOptions
	{
		/// <summary>The printer PrintToPrinter prints on; empty means the default printer.</summary>
		public string PrinterName { get; set; } = "";
	}

	/// <summary>Paging of a report.</summary>
	public class FormatEngine
	{
		private readonly ReportDocument m_hDocument;

		internal FormatEngine(ReportDocument hDocument)
		{
			m_hDocument = hDocument;
		}

		/// <summary>Number of the last page of the rendered report.</summary>
		public int GetLastPageNumber(ReportPageRequestContext reqContext)
		{
			return m_hDocument.Render().Count;
		}
	}

	/// <summary>Error of the report engine.</summary>
	public class EngineException : Exception
	{
		public EngineException(string message) : base(message) { }
	}

	/// <summary>A report file could not be loaded (or the report is not loaded).</summary>
	public class LoadSaveReportException : EngineException
	{
		public LoadSaveReportException(string message) : base(message) { }
	}

	/// <summary>A page range that the report does not have was asked for.</summary>
	public class PrintException : EngineException
	{
		public PrintException(string message) : base(message) { }
	}
}
