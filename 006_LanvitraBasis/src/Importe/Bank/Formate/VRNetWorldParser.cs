/*
 * Reads a VR-NetWorld CSV export. ReadFile loads every line, passes the first to ReadHeader and
 * hands each later non-empty line to ParseLine, which fills a fresh Buchung. Bookings with a
 * non-zero amount are added to m_listBuchungen as import previews for the current pool. A running
 * sum hb is kept, and when an end balance is known but es is unset, es is derived as end balance
 * minus hb.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;

using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
	public class VRNetWorldParser : Parser
	{
		#region Constructors

		public VRNetWorldParser()
		{
			Name = "VRNetWorld";
			FileExtension = ".csv";
			Info = Global.RES("IDS_VRNETWORLD_INFO");
			// ReadFile reads the header only at index 0, so the header must be the file's first
			// line.
			SkipFirstXLines = 0;
		}

		#endregion Constructors

		#region Methods

		protected override bool ParseLine(string strLine, Buchung hBuchung)
		{
			StringCollection split = new StringCollection();

			// Zeile aufsplitten
			if (!SplitLine(strLine, ";", "\"", split))
			{
				MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			// A row with fewer than 4 fields (a sum or note line) holds no booking and is passed
			// over.
			if (split.Count < 4)
			{
				return true;
			}

			for (int i = 0; i < split.Count; i++)
			{
				split[i] = split[i].Trim();
			}

			// Zahler/Empfänger
			string strRecipientInfo = string.Empty;
			// Two header spellings of the payer/payee column are accepted; the longer one takes
			// precedence.
			if (GetColumnIndex("Zahlungspflichtiger/-empfänger") != -1)
			{
				strRecipientInfo = split[GetColumnIndex("Zahlungspflichtiger/-empfänger")];
			}
			else
			{
				strRecipientInfo = split[GetColumnIndex("Zahler/Empfänger")];
			}

			// The amount keeps its sign from the file, parsed with de-DE rules; there is no
			// separate debit marker.
			hBuchung.SetValues(GetDatum(split[GetColumnIndex("Valuta", 0)]),
				decimal.Parse(split[GetColumnIndex("Betrag")], new System.Globalization.CultureInfo("de-DE", false)),
				m_hBank.Sachkonto, null, split[GetColumnIndex("Verwendungszweck")],
				m_strMemoSenderRecipientPrefix + strRecipientInfo + "\r\n" +
				this.m_strMemoVerwendungszwPrefix + split[GetColumnIndex("Verwendungszweck")]);

			return true;
		}

		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			// Both balance fields are reset so values from an earlier file do not carry into this
			// import.
			es = null;
			m_hEndSaldo = null;

			// Zuweisungen
			m_hBank = hBank;

			// Alte Saetze entfernen
			if (m_listBuchungen != null)
				m_listBuchungen = null;

			// Neue Liste erzeugen
			m_listBuchungen = new LinkedList<Buchung>();

			StringCollection hItems = null;

			try
			{
				// The whole file is read into memory first; a read error shows a message and
				// aborts before any parsing.
				TextReader tr = new StreamReader(strFilename, AnsiEncoding);
				hItems = new StringCollection();

				String s;
				s = tr.ReadLine();
				while (s != null)
				{
					hItems.Add(s);
					s = tr.ReadLine();
				}

				tr.Close();
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			Buchung Buchung = null;
			decimal hb = 0;
			// Zeilen abarbeiten
			for (int i = SkipFirstXLines; i < hItems.Count - SkipLastXLines; i++)
			{
				String item = hItems[i];

				if (i == 0)
				{
					ReadHeader(item, ";");
					continue;
				}

				if (!String.IsNullOrEmpty(item))
				{
					Buchung = new Buchung();

					try
					{
						// A failed line, or any exception, ends the import with false; bookings
						// added before it stay in the list.
						if (!ParseLine(item, Buchung))
						{
							MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
							return false;
						}
						// Zero amounts are not listed but still count toward hb, which adds when
						// SollKonto is set and subtracts otherwise.
						if (Buchung.Betrag.HasValue)
						{
							if (Buchung.Betrag.Value != 0)// nur Buchungen mit Betrag uebermitteln
							{
								Buchung.PoolID = AppContext.Context.CurrentPool.ID;
								Buchung.Type = Enums.BuchungsType.ImportBankPreview;
								m_listBuchungen.AddLast(Buchung);
							}
							if (Buchung.SollKonto.HasValue)
								hb += Buchung.Betrag.Value;
							else
								hb -= Buchung.Betrag.Value;
						}

					}
					catch (Exception e)
					{
						MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
						return false;
					}
				}
			}
			// Example: end balance 1000 and hb 250 give es = 750.
			if (m_hEndSaldo != null && es == null)
				es = m_hEndSaldo - hb;

			return true;
		}

		#endregion Methods
	}
}
