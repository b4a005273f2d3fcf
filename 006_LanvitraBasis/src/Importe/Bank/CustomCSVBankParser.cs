/*
 * Turns one delimited bank-statement line into a booking, using a configurable map of zero-based
 * column indexes in which -1 marks an unused column. ParseLine splits the line and checks that the
 * amount and date columns exist. It then joins the text and sender/recipient columns and parses
 * the date and the amount. Next it fixes the amount's sign and the counter account by comparing
 * the account columns with the bank's own account (Sachkonto), and writes the result into the
 * booking. Split, date and amount failures show a message box and return false, while a line too
 * short for the mapped amount or date columns throws.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Bank
{
	public class CustomCSVBankParser : CustomCSVParser
	{
		/// <summary>
		/// Column of a single signed amount, read only when BetragHabenSoll is false.
		/// </summary>
		public int Amount
		{
			get;
			set;
		}

		/// <summary>
		/// Credit column, read only when BetragHabenSoll is true; a non-zero value here wins over
		/// the debit column.
		/// </summary>
		public int AmountHaben
		{
			get;
			set;
		}

		/// <summary>
		/// Debit column, read only when BetragHabenSoll is true; its value is always booked as
		/// negative.
		/// </summary>
		public int AmountSoll
		{
			get;
			set;
		}

		/// <summary>
		/// Chooses between one signed amount column (false) and separate debit and credit columns
		/// (true).
		/// </summary>
		public bool BetragHabenSoll
		{
			get;
			set;
		}

		public int Date
		{
			get;
			set;
		}

		public int Belegnummer
		{
			get;
			set;
		}

		/// <summary>
		/// Buchungstext1 to Buchungstext15 are joined in this order, separated by blanks, into the
		/// booking text.
		/// </summary>
		public int Buchungstext1
		{
			get;
			set;
		}

		public int Buchungstext2
		{
			get;
			set;
		}

		public int Buchungstext3
		{
			get;
			set;
		}

		public int Buchungstext4
		{
			get;
			set;
		}

		public int Buchungstext5
		{
			get;
			set;
		}

		public int Buchungstext6
		{
			get;
			set;
		}
		
		public int Buchungstext7
		{
			get;
			set;
		}
		
		public int Buchungstext8
		{
			get;
			set;
		}
		
		public int Buchungstext9
		{
			get;
			set;
		}

		public int Buchungstext10
		{
			get;
			set;
		}

		public int Buchungstext11
		{
			get;
			set;
		}

		public int Buchungstext12
		{
			get;
			set;
		}

		public int Buchungstext13
		{
			get;
			set;
		}

		public int Buchungstext14
		{
			get;
			set;
		}

		public int Buchungstext15
		{
			get;
			set;
		}

		/// <summary>
		/// The three sender/recipient columns are joined into a memo block that goes in front of
		/// the booking text.
		/// </summary>
		public int SenderRecipient1
		{
			get;
			set;
		}

		public int SenderRecipient2
		{
			get;
			set;
		}

		public int SenderRecipient3
		{
			get;
			set;
		}

		/// <summary>
		/// Account columns; each is compared with the bank's Sachkonto to find the sign and the
		/// counter account.
		/// </summary>
		public int KontoHaben
		{
			get;
			set;
		}

		public int KontoSoll
		{
			get;
			set;
		}

		/// <summary>
		/// Marker column; a value equal to SollKenn negates the amount, and any other value,
		/// HabenKenn included, keeps it.
		/// </summary>
		public int HabenSollKenn
		{
			get;
			set;
		}

		public string SollKenn
		{
			get;
			set;
		}

		public string HabenKenn
		{
			get;
			set;
		}

		/// <summary>
		/// When true, the account columns no longer change the sign, but they still choose the
		/// counter account.
		/// </summary>
		public bool KontoNoHSDecide
		{
			get;
			set;
		}

		/// <summary>
		/// Every column starts unmapped (-1), and both modes start off, so a caller must set at
		/// least the amount columns.
		/// </summary>
		public CustomCSVBankParser()
		{
			Amount = -1;
			AmountHaben = -1;
			AmountSoll = -1;
			BetragHabenSoll = false;
			Date = -1;
			Belegnummer = -1;
			Buchungstext1 = -1;
			Buchungstext2 = -1;
			Buchungstext3 = -1;
			Buchungstext4 = -1;
			Buchungstext5 = -1;
			Buchungstext6 = -1;
			Buchungstext7 = -1;
			Buchungstext8 = -1;
			Buchungstext9 = -1;
			Buchungstext10 = -1;
			Buchungstext11 = -1;
			Buchungstext12 = -1;
			Buchungstext13 = -1;
			Buchungstext14 = -1;
			Buchungstext15 = -1;
			SenderRecipient1 = -1;
			SenderRecipient2 = -1;
			SenderRecipient3 = -1;
			KontoSoll = -1;
			KontoHaben = -1;
			HabenSollKenn = -1;
			KontoNoHSDecide = false;
		}

		protected override bool ParseLine(string strLine, Buchung hBuchung)
		{
			var splitArray = new StringCollection();
			// SplitLine fills splitArray, using Seperator between fields and TextMarker around
			// quoted text.
			if (!SplitLine(strLine, Seperator, TextMarker, splitArray))
			{
				MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
				return false;
			}
			if ((!BetragHabenSoll && splitArray.Count <= Amount)
			    || (BetragHabenSoll && splitArray.Count <= AmountHaben)
			    || (BetragHabenSoll && splitArray.Count <= AmountSoll)
			    || splitArray.Count <= Date)
				throw new Exception(Global.RES("IDS_CUSTOM_SPLIT_ERROR"));

			// Combining Strings
			var buchungsText = "";
			var memoSenderRecipient = "";

			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext1);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext2);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext3);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext4);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext5);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext6);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext7);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext8);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext9);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext10);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext11);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext12);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext13);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext14);
			buchungsText = ConcatString(buchungsText, splitArray, Buchungstext15);
			memoSenderRecipient = ConcatString(memoSenderRecipient, splitArray, SenderRecipient1);
			memoSenderRecipient = ConcatString(memoSenderRecipient, splitArray, SenderRecipient2);
			memoSenderRecipient = ConcatString(memoSenderRecipient, splitArray, SenderRecipient3);
			// ConcatString puts a blank before every part, the first one too.
			buchungsText = buchungsText.Trim();
			memoSenderRecipient = memoSenderRecipient.Trim();
			if (!string.IsNullOrEmpty(memoSenderRecipient))
			{
				// The prefix and the line break are added only when there is sender/recipient
				// text.
				memoSenderRecipient = m_strMemoSenderRecipientPrefix + memoSenderRecipient + "\r\n";
			}

			// Date
			DateTime? date = null;
			try
			{
				if (Date != -1)
				{
					date = GetDate(splitArray, Date);
				}
			}
			catch (Exception)
			{
				// Date + 1 shows the column to the user as one-based.
				MessageBoxEx.Show(string.Format(Global.RES("IDS_DATE_PARSE_ERROR"), Date + 1, splitArray[Date], DateFormat) + "\n\n" + Global.RES("IDS_IMPORT_CAUSE_ROW") + ": " + strLine, Global.RES("IDS_INFORMATION"), MessageBoxIcon.Warning);
				return false;
			}

			// Amount
			var kontoSoll = GetInt(splitArray, KontoSoll);
			var kontoHaben = GetInt(splitArray, KontoHaben);
			decimal? d = null;
			try
			{
				if (!BetragHabenSoll)
				{
					// Zu Unterscheidung von Soll und Haben, ist in der Main ein Kennzeichen-Feld, welches überprüft wird und ggf. den Betrag negiert
					d = GetBetrag(splitArray[Amount]);
					// The marker column is used when one is set (column 0 too).
					if (HabenSollKenn >= 0 && HabenSollKenn < splitArray.Count && !string.IsNullOrEmpty(SollKenn) && !string.IsNullOrEmpty(HabenKenn))
					{
						// Wird nur verwendet, falls HabenSollKenn gesetzt und SollKenn und HabenKenn nicht null sind.
						if (splitArray[HabenSollKenn] == SollKenn)
						{
							// For example, with SollKenn "S", a row marked "S" with 20,00 becomes
							// -20,00.
							d = -d;
						}
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(splitArray[AmountSoll]))
					{
						var strSoll = splitArray[AmountSoll];
						// The debit amount is forced negative: "12,50" becomes "-12,50", and
						// "-12,50" stays as it is.
						var invertStrSoll = strSoll[0] == '-' ? strSoll : "-" + splitArray[AmountSoll];
						var da = GetBetrag(invertStrSoll);
						if (da != 0)
							d = da;
					}

					// If both debit and credit parse to zero, d stays null.
					if (!string.IsNullOrEmpty(splitArray[AmountHaben]))
					{
						var strHaben = splitArray[AmountHaben];
						var db = GetBetrag(strHaben);
						if (db != 0)
							d = db;
					}
				}
			}
			catch (Exception)
			{
				// Reports the column that was parsed: the single amount, or the debit or credit
				// column.
				int iColumn = !BetragHabenSoll ? Amount : (d == null && !string.IsNullOrEmpty(splitArray[AmountSoll]) ? AmountSoll : AmountHaben);
				MessageBoxEx.Show(string.Format(Global.RES("IDS_AMOUNT_PARSE_ERROR"), iColumn + 1, splitArray[iColumn]) + "\n\n" + Global.RES("IDS_IMPORT_CAUSE_ROW") + ": " + strLine, Global.RES("IDS_INFORMATION"), MessageBoxIcon.Warning);
				return false;
			}

			// Only positive amounts are flipped, by grouping (kontoHaben > 0 and equal to
			// Sachkonto) or (kontoSoll > 0 and not Sachkonto); for example, Sachkonto 1200,
			// kontoSoll 4400 and 50,00 give -50,00.
			if (!KontoNoHSDecide && d > 0 && (kontoHaben > 0 || kontoSoll > 0))
			{
				if (kontoHaben > 0 && (kontoHaben == m_hBank.Sachkonto) || kontoSoll > 0 && kontoSoll != m_hBank.Sachkonto)
				{
					d = -d;
				}
			}

			// KontoNo
			int kontoNo = 0;
			if (kontoHaben > 0 || kontoSoll > 0)
			{
				// The counter account is the side that is not the bank's: kontoSoll 1200 equal to
				// Sachkonto and kontoHaben 8400 give 8400.
				kontoNo = kontoSoll == m_hBank.Sachkonto ? kontoHaben : kontoSoll;
			}

			// LastBelegName is cleared first and then read from the BelegName column for this
			// line.
			LastBelegName = null;
			LastBelegName = GetString(splitArray, BelegName);
			// The memo is the sender/recipient block, then the purpose prefix, then the booking
			// text.
			hBuchung.SetValues(date, d, m_hBank.Sachkonto, kontoNo, buchungsText, memoSenderRecipient + m_strMemoVerwendungszwPrefix + buchungsText);
			var strBelegnummer = GetString(splitArray, Belegnummer);
			if (!string.IsNullOrWhiteSpace(strBelegnummer))
			{
				// Document numbers longer than the admin's LengthBelegNummer are cut; with a limit
				// of 10, "2024000123" plus "45" keeps its first 10 characters.
				if (strBelegnummer.Length > AppContext.Context.AdminOptions.LengthBelegNummer)
					hBuchung.BelegNummer = strBelegnummer.Substring(0, AppContext.Context.AdminOptions.LengthBelegNummer);
				else
					hBuchung.BelegNummer = strBelegnummer;
			}
			// A blank document number leaves BelegNummer untouched, and the line still counts as
			// parsed.
			return true;
		}
	}
}
