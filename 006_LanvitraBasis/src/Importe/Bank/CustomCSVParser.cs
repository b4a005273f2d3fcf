using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Bank
{
	/// <summary>
	/// Base of the CSV bank formats (separator, text marker, header line). SkipFirstXLines counts
	/// the header line too, so the header is the line at SkipFirstXLines - 1.
	/// </summary>
	public abstract class CustomCSVParser : Parser
	{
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
		/// the last skipped line holds the column names
		/// </summary>
		public bool HasHeader;
		/// <summary>
		/// Column with the name of the receipt file, -1 for none.
		/// </summary>
		public int BelegName;
		/// <summary>
		/// Receipt file name of the line read last.
		/// </summary>
		[XmlIgnore]
		public string LastBelegName;

		#region constructor
		public CustomCSVParser() : base()
		{
			FileExtension = ".csv";
			HasHeader = true;
			Seperator = ";";
			TextMarker = "\"";
			BelegName = -1;
			FileName = null;
		}
		#endregion

		/// <summary>
		/// Reads the file; a record whose text marker is still open at the end of a line goes on
		/// in the next line.
		/// </summary>
		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			m_hBank = hBank;
			m_listBuchungen = new System.Collections.Generic.LinkedList<Objekte.Buchungen.Buchung>();
			ErrorLog = null;

			StringCollection sRows;
			try
			{
				sRows = ReadLines(strFilename);
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			if (HasHeader && SkipFirstXLines > 0 && SkipFirstXLines <= sRows.Count)
			{
				string strHeader = sRows[SkipFirstXLines - 1];
				// A UTF-8 byte order mark read as ANSI would stick to the first column name.
				if (strHeader.Length > 0 && strHeader[0] == '\uFEFF')
					strHeader = strHeader.Substring(1);
				ReadHeader(strHeader, Seperator);
			}

			StringCollection sRecords = new StringCollection();
			System.Collections.Generic.List<int> aZeilenNr = new System.Collections.Generic.List<int>();
			string strRecord = null;
			for (int i = SkipFirstXLines; i < sRows.Count - SkipLastXLines; i++)
			{
				if (strRecord == null)
					aZeilenNr.Add(i + 1);
				strRecord = strRecord == null ? sRows[i] : strRecord + "\n" + sRows[i];
				if (string.IsNullOrEmpty(TextMarker) || CountOf(strRecord, TextMarker) % 2 == 0)
				{
					sRecords.Add(strRecord);
					strRecord = null;
				}
			}
			if (strRecord != null)
				sRecords.Add(strRecord);

			return ParseLines(sRecords, 0, sRecords.Count, aZeilenNr);
		}

		/// <summary>
		/// An amount as the format writes it (separators, cents, trailing S/H).
		/// </summary>
		protected decimal? GetBetrag(string strBetrag)
		{
			StringCollection aFields = new StringCollection();
			aFields.Add(strBetrag.Trim());
			return GetAmount(aFields, 0);
		}

		private static int CountOf(string strText, string strMarker)
		{
			int iCount = 0;
			int iIndex = -1;
			while ((iIndex = strText.IndexOf(strMarker, iIndex + 1, StringComparison.Ordinal)) != -1)
				iCount++;
			return iCount;
		}
	}
}
