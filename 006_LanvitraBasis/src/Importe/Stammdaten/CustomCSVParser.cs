using System.Windows.Forms;
using System.Xml.Serialization;

namespace Lanvitra.Basis.Importe.Stammdaten
{
	/// <summary>
	/// base Class to Parse from CSV to Konto
	/// </summary> 
	public abstract class CustomCSVParser : Parser
	{
		//Properties
		/// <summary>
		/// filename
		/// </summary>
		[XmlIgnore]
		public string FileName;
		/// <summary>
		/// Seperator
		/// </summary>
		public string Seperator;
		/// <summary>
		/// TextMarker
		/// </summary>
		public string TextMarker;
		/// <summary>
		/// if true skip first line to parse
		/// </summary>
		public bool HasHeader;

		#region constructor
		/// <summary>
		/// ctor
		/// </summary>
		public CustomCSVParser() : base()
		{
			// Defaults for a typical semicolon-separated file with a header line and double quotes
			// as text marker; derived parsers may override them.
			FileExtension = ".csv";
			HasHeader = true;
			Seperator = ";";
			TextMarker = "\"";
			// Set only when a file is chosen; it is excluded from XML serialization, so saved
			// parser settings never keep it.
			FileName = null;
		}
		#endregion
	}
}
