using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Faktura
{
	/// <summary>
	/// Base of the CSV invoice formats (separator, text marker, header line). Bookings whose
	/// accounts miss the cash account of the pool go to NoKassenBuchungen; lines that cannot be
	/// read are noted in the error log and passed over.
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

		/// <summary>
		/// Number of the booking read last (1-based, for the error log).
		/// </summary>
		protected int m_iBuchNr;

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

		public override bool ReadFile(string strFilename)
		{
			m_listBuchungen = new LinkedList<Buchung>();
			m_listNoKassenBuchungen = new LinkedList<Buchung>();
			m_listUnknownKonten = new LinkedList<int>();
			m_iBuchNr = 0;
			ErrorLog = null;

			StringCollection sRows;
			try
			{
				sRows = ReadLines(strFilename);
				FilesUsed.Add(strFilename);
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			if (HasHeader && SkipFirstXLines > 0 && SkipFirstXLines <= sRows.Count)
				ReadHeader(sRows[SkipFirstXLines - 1], Seperator);

			for (int i = SkipFirstXLines; i < sRows.Count - SkipLastXLines; i++)
			{
				Buchung hBuchung = new Buchung();
				string strError = null;
				try
				{
					if (!ParseLine(sRows[i], hBuchung))
						strError = Global.RES("IDS_SPLIT_LINE_ERROR");
				}
				catch (Exception e)
				{
					strError = e.Message;
				}
				if (strError != null)
				{
					ErrorLog += strError + "\r\n" + Global.RES("IDS_IMPORT_CAUSE_ROW") + " " + (i + 1).ToString() + ": " + sRows[i] + "\r\n-----\r\n";
					continue;
				}

				if (hBuchung.Betrag.HasValue && hBuchung.Betrag.Value != 0)
				{
					hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
					hBuchung.Type = BuchungsType.ImportFakturaPreview;
					if (hBuchung.m_bIsNoKassenImport)
						m_listNoKassenBuchungen.AddLast(hBuchung);
					else
						m_listBuchungen.AddLast(hBuchung);
				}
			}
			return true;
		}

		protected abstract bool ParseLine(string strLine, Buchung hBuchung);
	}
}
