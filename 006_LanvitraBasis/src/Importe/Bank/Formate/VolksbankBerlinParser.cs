/*
 * Imports Volksbank Berlin CSV exports. ReadFile skips the preamble lines, reads the next line as
 * the header, and joins physical lines into records until each reaches the header's column count.
 * It drops the last SkipLastXLines records and passes each remaining one to ParseLine with a fresh
 * Buchung. Non-zero bookings are kept as previews for the current pool. VolksbankHildesheimer
 * reuses this logic with other skip counts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
	public class VolksbankBerlinParser : CustomCSVParser
	{
		#region Constructors

		public VolksbankBerlinParser()
		{
			Name = "Volksbank Berlin";
			FileExtension = ".csv";
			// Twelve preamble lines are skipped, so the thirteenth line is read as the header.
			SkipFirstXLines = 12;
			SkipLastXLines = 2;
			IsFixFormat = true; ;
		}

		#endregion Constructors

		#region Methods

		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			// Variablendefinition
			string strLine;
			Int32 iLine = 0;

			// Zuweisungen
			m_hBank = hBank;

			// Alte Saetze entfernen
			if (m_listBuchungen != null)
				m_listBuchungen = null;

			// Neue Liste erzeugen
			m_listBuchungen = new LinkedList<Buchung>();

			// Datei oeffnen
			StreamReader reader;
			try
			{
				reader = new StreamReader(strFilename, AnsiEncoding);
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			List<string> importedLine = new List<string>();			
			bool isHeaderLine = true;
			// Peek returns a negative value at the end of the stream, which ends the read loop.
			while (reader.Peek() >= 0)
			{
				strLine = reader.ReadLine();
				iLine++;
				// Reinspringen wenn die Anzahl der Header ueberschritten wurde
				if (iLine > SkipFirstXLines)
				{
					if (isHeaderLine)
					{
						ReadHeader(strLine, Seperator);
						isHeaderLine = false;
					}
					else
					{
						StringCollection col = new StringCollection();
						SplitLine(strLine, this.Seperator, this.TextMarker, col);
						// A purpose text with line breaks splits one record over several physical
						// lines; following lines are appended until the column count reaches the
						// header's, or the file ends (a short last record stays short).
						while (col.Count < m_mapColumns.Count)
						{
							string strNext = reader.ReadLine();
							if (strNext == null)
								break;
							col.Clear();
							strLine += strNext;
							SplitLine(strLine, this.Seperator, this.TextMarker, col);							
						}
						// A joined record with more fields than the header cannot be mapped, so
						// the whole import is aborted.
						if (col.Count > m_mapColumns.Count)
						{
							MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
							reader.Close();
							return false;
						}
						importedLine.Add(strLine);
					}
				}
			}


			Buchung hBuchung = null;

			// SkipLastXLines applies to joined records, not physical lines: with 50 records and 2
			// to skip, 48 are parsed.
			for (int lineIndex = 0; lineIndex < importedLine.Count - this.SkipLastXLines; lineIndex ++)
			{
				if (hBuchung == null)
				{
					hBuchung = new Buchung();
					// Before ParseLine runs, the first movement is set as the credit side on the
					// bank's ledger account and the last as the debit side.
					hBuchung.Bewegungen.First.Value.IstHabenNichtSoll = true;
					hBuchung.Bewegungen.Last.Value.IstHabenNichtSoll = false;
					hBuchung.Bewegungen.First.Value.Konto = hBank.Sachkonto;
				}

				try
				{
					// ParseLine returns true even for short rows; such a row is still not listed
					// if it leaves no non-zero amount.
					if (!ParseLine(importedLine[lineIndex], hBuchung))
					{
						MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
						reader.Close();
						return false;
					}
				}
				catch (Exception e)
				{
					MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\n" + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
					reader.Close();
					return false;
				}

				// Buchung anhaengen falls valide
				if (hBuchung != null)
				{
					if (hBuchung.Betrag.HasValue)
						if (hBuchung.Betrag.Value != 0) // nur Buchungen mit Betrag uebermitteln)
						{
							hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
							hBuchung.Type = Enums.BuchungsType.ImportBankPreview;
							m_listBuchungen.AddLast(hBuchung);
						}
				}
				// Reset so the next record gets its own booking object.
				hBuchung = null;
			}

			reader.Close();

			return true;
		}

		protected override bool ParseLine(string strLine, Buchung hBuchung)
		{
			StringCollection split = new StringCollection();

			// Zeile aufsplitten
			if (!SplitLine(strLine, ";", "\"", split))
			{
				MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}
			// Rows with fewer than 10 fields hold no booking and are skipped as success.
			if (split.Count < 10)
			{
				return true;
			}

			// Verwendungszweck
			string strZweck = ExtractSEPAVerZweck(GetColumnValue("Vorgang/Verwendungszweck", split));

			// Datum
			DateTime Datum = GetDatum(GetColumnValue("Valuta", split));

			// Betrag
			string str1Betrag = GetColumnValue("Umsatz", split);
			decimal Betrag = decimal.Parse(str1Betrag, new System.Globalization.CultureInfo("de-DE", false));

			// Haben/Soll
			string strHabenSoll = GetString(split, GetColumnIndex(" ", split.Count-1)); 
			if (strHabenSoll.Equals("S"))
				Betrag = decimal.Negate(Betrag);

			// The memo adds a space after the purpose prefix.
			hBuchung.SetValues(Datum, Betrag, m_hBank.Sachkonto, null, GetColumnValue("Vorgang/Verwendungszweck", split),
				m_strMemoSenderRecipientPrefix + GetColumnValue("Empfänger/Zahlungspflichtiger", split) + "\r\n" +
				this.m_strMemoVerwendungszwPrefix + " " + strZweck);

			return true;
		}

		#endregion Methods
	}
}
