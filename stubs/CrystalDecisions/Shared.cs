// Stand-in for Crystal Reports (CrystalDecisions.Shared): the export options, the connection
// info and the page request context the project's code hands to the report engine stand-in.
// Only PDF export to a disk file exists, because that is all the code asks for.

namespace CrystalDecisions.Shared
{
	/// <summary>Format of an export.</summary>
	public enum ExportFormatType
	{
		NoFormat = 0,
		PortableDocFormat
	}

	/// <summary>Target of an export.</summary>
	public enum ExportDestinationType
	{
		NoDestination = 0,
		DiskFile
	}

	/// <summary>Where and how a report is exported.</summary>
	public class ExportOptions
	{
		public ExportFormatType ExportFormatType { get; set; }
		public ExportDestinationType ExportDestinationType { get; set; }
		public object ExportDestinationOptions { get; set; }
		public object ExportFormatOptions { get; set; }

		public static DiskFileDestinationOptions CreateDiskFileDestinationOptions()
		{
			return new DiskFileDestinationOptions();
		}

		public static PdfRtfWordFormatOptions CreatePdfRtfWordFormatOptions()
		{
			return new PdfRtfWordFormatOptions();
		}
	}

	/// <summary>The file an export goes to.</summary>
	public class DiskFileDestinationOptions
	{
		public string DiskFileName { get; set; }
	}

	/// <summary>Page range of a PDF export (1-based, inclusive); used only when UsePageRange is set.</summary>
	public class PdfRtfWordFormatOptions
	{
		public int FirstPageNumber { get; set; }
		public int LastPageNumber { get; set; }
		public bool UsePageRange { get; set; }
	}

	/// <summary>
	/// Connection of a report that reads its data itself (server/file and logon). The stand-in
	/// keeps what it is given; the rendered report names the data source.
	/// </summary>
	public class ConnectionInfo
	{
		public string ServerName { get; private set; } = "";
		public string DatabaseName { get; private set; } = "";
		public bool IntegratedSecurity { get; private set; }
		public string UserID { get; private set; } = "";
		public string Password { get; private set; } = "";

		public void SetConnection(string server, string database, bool useIntegratedSecurity)
		{
			ServerName = server ?? "";
			DatabaseName = database ?? "";
			IntegratedSecurity = useIntegratedSecurity;
		}

		public void SetLogon(string user, string password)
		{
			UserID = user ?? "";
			Password = password ?? "";
		}
	}

	/// <summary>Context of a page request to the format engine.</summary>
	public class ReportPageRequestContext
	{
	}
}
