using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Bank
{
	/// <summary>
	/// Base of the SWIFT MT940 formats: each transaction is a ":61:" line with the ":86:" text
	/// that follows it (continuation lines joined). Both are handed to ParseLine with their tags,
	/// together with the statement file, which may hold ":61R:" receipt records.
	/// </summary>
	public abstract class MT940Parser : Parser
	{
		public MT940Parser() : base()
		{
			SkipFirstXLines = 0;
		}

		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			m_hBank = hBank;
			m_listBuchungen = new System.Collections.Generic.LinkedList<Buchung>();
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

			int i = 0;
			while (i < sRows.Count)
			{
				string strLine = sRows[i++];
				if (!strLine.StartsWith(":61:"))
					continue;

				// The :86: text belongs to the :61: line before it; lines without a tag go on the
				// field before them.
				string strLine86 = "";
				while (i < sRows.Count && !sRows[i].StartsWith(":") && !sRows[i].StartsWith("-"))
					strLine += sRows[i++];
				if (i < sRows.Count && sRows[i].StartsWith(":86:"))
				{
					strLine86 = sRows[i++];
					while (i < sRows.Count && !sRows[i].StartsWith(":") && !sRows[i].StartsWith("-"))
						strLine86 += sRows[i++];
				}

				Buchung hBuchung = new Buchung();
				string strError = null;
				try
				{
					if (!ParseLine(strLine, strLine86, hBuchung, strFilename))
						strError = Global.RES("IDS_BANK_IMPORT_ERROR");
				}
				catch (Exception e)
				{
					strError = Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + e.Message;
				}
				if (strError != null)
				{
					strError += "\r\n" + Global.RES("IDS_IMPORT_CAUSE_ROW") + ": " + strLine;
					ErrorLog += strError + "\r\n-----\r\n";
					MessageBoxEx.Show(strError, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
					return false;
				}
				AddBuchung(hBuchung);
			}
			return true;
		}

		/// <summary>
		/// One transaction from its ":61:" line, its ":86:" text (both with their tags) and the
		/// file holding the ":61R:" receipt records.
		/// </summary>
		public virtual bool ParseLine(string strLine61, string strLine86, Buchung hBuchung, string strBelegFile)
		{
			return ParseLine(strLine61, hBuchung);
		}
	}
}
