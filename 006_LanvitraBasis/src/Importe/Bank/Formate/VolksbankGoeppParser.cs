/*
 * Imports Volksbank Göppingen CSV exports. Unlike the Berlin parser, it buffers all raw lines
 * first and cuts the last SkipLastXLines raw lines before the header is even read. It then skips
 * the preamble, reads the header, and joins physical lines into records up to the header's column
 * count. Each record is parsed with a fresh Buchung whose sign comes from a "Soll/Haben" column.
 * The memo also includes the payee's account and bank code columns.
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
	public class VolksbankGoeppParser : CustomCSVParser
	{
		#region Constructors

		public VolksbankGoeppParser()
		{
			Name = "Volksbank Göppingen";
			FileExtension = ".csv";
			// Fifteen lines precede the header; the 5 trailing lines are dropped as raw lines, not
			// as records.
			SkipFirstXLines = 15;
			SkipLastXLines = 5;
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
            List<string> readImportedLines = new List<string>();
            // The whole file is buffered so record joining can move the shared index curLine
            // forward.
            while (!reader.EndOfStream)
            {
                readImportedLines.Add(reader.ReadLine());
            }
            int curLine = 0;
			// With 40 raw lines and SkipLastXLines of 5, only indexes 0 to 34 start a record or
			// the header.
			while (curLine < readImportedLines.Count - SkipLastXLines)
			{
                var line = readImportedLines[curLine++];
				strLine = line;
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
						// Joining consumes the following raw lines so they are not read again as
						// records; it stops at the end of the list.
						while (col.Count < m_mapColumns.Count && curLine < readImportedLines.Count)
						{
							col.Clear();
							strLine += readImportedLines[curLine++];
							SplitLine(strLine, this.Seperator, this.TextMarker, col);							
						}
						// More fields than header columns stops the import, since the fields could
						// not be mapped.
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

			// No further records are dropped here, because the footer was already removed from the
			// raw lines.
			for (int lineIndex = 0; lineIndex < importedLine.Count; lineIndex ++)
			{
				if (hBuchung == null)
				{
					// Before ParseLine runs, the first movement is the credit side on the bank's
					// ledger account and the last is the debit side.
					hBuchung = new Buchung();
					hBuchung.Bewegungen.First.Value.IstHabenNichtSoll = true;
					hBuchung.Bewegungen.Last.Value.IstHabenNichtSoll = false;
					hBuchung.Bewegungen.First.Value.Konto = hBank.Sachkonto;
				}


				try
				{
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
				// Reset so each record gets a new booking object.
				hBuchung = null;
			}

			// The reader was already fully consumed before parsing; closing here only releases the
			// file.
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

			// Wenn leer, dann nichts einlesen
			if (split.Count < 11)
			{
				return true;
			}

			// Verwendungszweck
			string strZweck = GetColumnValue("Vorgang/Verwendungszweck", split);

			// Datum
			DateTime Datum = GetDatum(GetColumnValue("Valuta", split));

			// Betrag
			string str1Betrag = GetColumnValue("Umsatz", split);
			decimal Betrag = decimal.Parse(str1Betrag, new System.Globalization.CultureInfo("de-DE", false));

			// Haben/Soll
			string strHabenSoll = GetColumnValue("Soll/Haben", split); 
			// Only the exact value "S" negates the amount; any other value keeps the parsed sign.
			if (strHabenSoll.Equals("S"))
				Betrag = decimal.Negate(Betrag);

			// The memo holds the payee name, payee account and payee bank code on separate lines,
			// then the prefixed purpose without an extra space.
			hBuchung.SetValues(Datum, Betrag, m_hBank.Sachkonto, null, GetColumnValue("Vorgang/Verwendungszweck", split),
				m_strMemoSenderRecipientPrefix + GetColumnValue("Zahlungsempfänger", split) + "\r\n" +
				GetColumnValue("ZahlungsempfängerKto", split) + "\r\n" + 
				GetColumnValue("ZahlungsempfängerBLZ", split) + "\r\n" + 
				this.m_strMemoVerwendungszwPrefix + strZweck);

			return true;
		}

		#endregion Methods
	}
}
