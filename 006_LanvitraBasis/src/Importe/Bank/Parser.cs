using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.Base;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Bank
{
	/// <summary>
	/// Base of the bank statement parsers: reads a bank export into preview bookings
	/// (ImportBankPreview) on the ledger account of the house bank. Each derived format parses
	/// one line in ParseLine; formats with another layout override ReadFile.
	/// </summary>
	public abstract class Parser : ParserBase
	{
		#region Attributes

		protected HausbankKonto m_hBank;
		protected LinkedList<Buchung> m_listBuchungen = null;
		protected Dictionary<string, int> m_mapColumns = null;
		protected string m_strMemoSenderRecipientPrefix;
		protected string m_strMemoVerwendungszwPrefix;
		/// <summary>
		/// Closing balance of the statement, where the format carries one.
		/// </summary>
		protected decimal? m_hEndSaldo;
		/// <summary>
		/// Opening balance of the statement, where the format carries one or it follows from the
		/// closing balance.
		/// </summary>
		[XmlIgnore]
		public decimal? es;

		#endregion Attributes

		#region Properties

		/// <summary>
		/// The format downloads its data itself; the file name is not used.
		/// </summary>
		[XmlIgnore]
		public bool IsOnline { get; set; }

		[XmlIgnore]
		public LinkedList<Buchung> Buchungen
		{
			get { return m_listBuchungen; }
			set { m_listBuchungen = value; }
		}

		#endregion Properties

		public Parser() : base()
		{
			m_strMemoSenderRecipientPrefix = Global.RES("IDS_BANK_IMPORT_MEMO_SENDER_RECIPIENT_PREFIX");
			m_strMemoVerwendungszwPrefix = Global.RES("IDS_BANK_IMPORT_MEMO_VERWENDUNGSZW_PREFIX");
			IsOnline = false;
		}

		#region public methods

		/// <summary>
		/// Reads the file line by line (ANSI), skips SkipFirstXLines and SkipLastXLines, reads the
		/// column names from the last skipped line and keeps every booking with an amount.
		/// </summary>
		public virtual bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			m_hBank = hBank;
			m_listBuchungen = new LinkedList<Buchung>();
			ErrorLog = null;

			StringCollection sRows = null;
			try
			{
				sRows = ReadLines(strFilename);
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			if (SkipFirstXLines > 0 && SkipFirstXLines <= sRows.Count)
			{
				ReadHeader(sRows[SkipFirstXLines - 1], ";");
			}

			return ParseLines(sRows, SkipFirstXLines, sRows.Count - SkipLastXLines);
		}

		public virtual string GetColumnValue(string strColumn, StringCollection aFields)
		{
			int iColIndex = GetColumnIndex(strColumn);
			if (iColIndex != -1 && iColIndex <= (aFields.Count - 1))
				return aFields[iColIndex];
			else
				return "";
		}

		public int GetColumnIndex(string strColumn) { return GetColumnIndex(strColumn, -1); }

		public int GetColumnIndex(string strColumn, int iDefault)
		{
			if (m_mapColumns != null)
			{
				if (m_mapColumns.ContainsKey(strColumn))
					return m_mapColumns[strColumn];
			}
			return iDefault;
		}

		#endregion public methods

		#region protected methods

		protected abstract bool ParseLine(string strLine, Buchung hBuchung);

		protected virtual bool ReadHeader(string strLine, string strSep)
		{
			m_mapColumns = new Dictionary<string, int>();
			StringCollection aFields = new StringCollection();
			if (!SplitLine(strLine, strSep, "", aFields))
			{
				MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}
			for (int i = 0; i < aFields.Count; i++)
			{
				if (!m_mapColumns.ContainsKey(aFields[i]))
				{
					m_mapColumns.Add(aFields[i], i);
				}
			}
			return true;
		}

		/// <summary>
		/// Parses the rows [iFrom, iTo) into preview bookings; blank rows are passed over. A row
		/// that fails stops the import: the message names the row and goes to the error log too.
		/// </summary>
		protected bool ParseLines(StringCollection sRows, int iFrom, int iTo)
		{
			return ParseLines(sRows, iFrom, iTo, null);
		}

		/// <summary>
		/// As above; aZeilenNr gives the line number in the file of each row (rows joined from
		/// several lines).
		/// </summary>
		protected bool ParseLines(StringCollection sRows, int iFrom, int iTo, IList<int> aZeilenNr)
		{
			for (int i = iFrom; i < iTo; i++)
			{
				string strLine = sRows[i];
				if (string.IsNullOrWhiteSpace(strLine))
					continue;

				Buchung hBuchung = new Buchung();
				string strError = null;
				try
				{
					if (!ParseLine(strLine, hBuchung))
					{
						strError = Global.RES("IDS_BANK_IMPORT_ERROR");
					}
				}
				catch (Exception e)
				{
					strError = Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + e.Message;
				}

				if (strError != null)
				{
					strError += "\r\n" + Global.RES("IDS_IMPORT_CAUSE_ROW") + " " + (aZeilenNr != null ? aZeilenNr[i] : i + 1).ToString() + ": " + strLine;
					ErrorLog += strError + "\r\n-----\r\n";
					MessageBoxEx.Show(strError, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
					return false;
				}

				AddBuchung(hBuchung);
			}
			return true;
		}

		/// <summary>
		/// Keeps a booking with a non-zero amount as preview of the current pool.
		/// </summary>
		protected bool AddBuchung(Buchung hBuchung)
		{
			if (hBuchung.Betrag.HasValue && hBuchung.Betrag.Value != 0)
			{
				hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
				hBuchung.Type = BuchungsType.ImportBankPreview;
				m_listBuchungen.AddLast(hBuchung);
				return true;
			}
			return false;
		}

		/// <summary>
		/// A German date: "05.03.2024", "5.3.24", "05032024".
		/// </summary>
		protected DateTime GetDatum(string strDatum)
		{
			return GetDatum(strDatum, "dmy");
		}

		/// <summary>
		/// A date whose parts stand in the given order ("dmy", "mdy", "ymd"), separated by '.', '/',
		/// '-' or written together ("240305" for ymd). Two-digit years are taken as in the German
		/// calendar (up to 29 → 20xx). A time after the date is ignored.
		/// </summary>
		protected DateTime GetDatum(string strDatum, string strOrder)
		{
			if (strDatum == null)
				throw new FormatException(string.Format(Global.RES("IDS_DATE_PARSE_ERROR"), 0, "", strOrder));

			string strDate = strDatum.Trim().Split(' ', 'T')[0];
			string[] aParts = strDate.Split(new[] { '.', '/', '-' }, StringSplitOptions.RemoveEmptyEntries);
			if (aParts.Length == 1 && (strDate.Length == 6 || strDate.Length == 8) && Regex.IsMatch(strDate, @"^\d+$"))
			{
				int iYear = strDate.Length - 4;
				switch (strOrder)
				{
					case "ymd":
						aParts = new[] { strDate.Substring(0, iYear), strDate.Substring(iYear, 2), strDate.Substring(iYear + 2, 2) };
						break;
					default:
						aParts = new[] { strDate.Substring(0, 2), strDate.Substring(2, 2), strDate.Substring(4) };
						break;
				}
			}
			if (aParts.Length != 3)
				throw new FormatException(string.Format(Global.RES("IDS_DATE_PARSE_ERROR"), 0, strDatum, strOrder));

			int iDay, iMonth, iYearValue;
			string strYear;
			switch (strOrder)
			{
				case "ymd":
					strYear = aParts[0]; iMonth = int.Parse(aParts[1]); iDay = int.Parse(aParts[2]);
					break;
				case "mdy":
					iMonth = int.Parse(aParts[0]); iDay = int.Parse(aParts[1]); strYear = aParts[2];
					break;
				default:
					iDay = int.Parse(aParts[0]); iMonth = int.Parse(aParts[1]); strYear = aParts[2];
					break;
			}
			iYearValue = int.Parse(strYear);
			if (strYear.Length <= 2)
				iYearValue = new CultureInfo("de-DE", false).Calendar.ToFourDigitYear(iYearValue);
			return new DateTime(iYearValue, iMonth, iDay);
		}

		/// <summary>
		/// The non-blank fields iFrom..iTo (inclusive), trimmed and joined with blanks.
		/// </summary>
		protected string ConcatStrings(StringCollection aFields, int iFrom, int iTo)
		{
			string strResult = "";
			if (iFrom < 0)
				return strResult;
			for (int i = iFrom; i <= iTo && i < aFields.Count; i++)
			{
				string str = aFields[i].Trim();
				if (str.Length == 0)
					continue;
				strResult = strResult.Length == 0 ? str : strResult + " " + str;
			}
			return strResult;
		}

		/// <summary>
		/// The purpose part ("SVWZ+") of a SEPA text up to the next SEPA keyword ("ABWA+" …); a text
		/// without it is returned as it is.
		/// </summary>
		protected string ExtractSEPAVerZweck(string strText)
		{
			if (string.IsNullOrEmpty(strText))
				return strText ?? "";
			int iStart = strText.IndexOf("SVWZ+", StringComparison.Ordinal);
			if (iStart < 0)
				return strText.Trim();
			string strRest = strText.Substring(iStart + 5);
			Match m = Regex.Match(strRest, @"\b(EREF|KREF|MREF|CRED|DEBT|COAM|OAMT|ABWA|ABWE|IBAN|BIC)\+");
			if (m.Success)
				strRest = strRest.Substring(0, m.Index);
			return strRest.Trim();
		}

		#endregion protected methods
	}
}
