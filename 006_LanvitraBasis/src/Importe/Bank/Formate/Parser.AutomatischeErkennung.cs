/*
 * Works out the layout of a bank CSV export and builds a configured CustomCSVBankParser, which
 * then does the actual reading. ReadFile loads the lines and passes them to CreateParserForInput.
 * That method calls SearchHeaderSeparator to find the separator, text marker and header row, and
 * AnalyseColumns to collect per-column content flags. It then maps columns to amount, date,
 * sender/recipient and up to 15 text slots, using header names first and value patterns second.
 * The generated parser reads the file again, and its bookings and error log become this parser's.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using Lanravan.UI;
using ALVOTRO;
using System.IO;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
	public class AutomatischeErkennung : Parser
	{
		/// <summary>
		/// Evidence about one column, filled by AnalyseColumns. Numeric, amount, date and constant
		/// start true and are cleared by any contrary sample. The identifier flags are overwritten
		/// by share thresholds. The empty-row flag starts false and is set by any blank cell.
		/// </summary>
		private class CSVColumnInfo
		{
			public bool m_bHasEmptyRows = false;
			public bool m_bIsNumeric = true;
			public bool m_bIsIBAN = true;
			public bool m_bIsBLZ = true;
			public bool m_bIsKtoNr = true;
			public bool m_bIsIBANorKtoNr = true;
			public bool m_bIsBetrag = true;
			public bool m_bIsDatum = true;
			public bool m_bIsBIC = true;
			public bool m_bIsBICorBLZ = true;
			public bool m_bIsConstant = true;
		}

		public AutomatischeErkennung() : base()
		{
			Name = "Automatische Erkennung";
		}

		/// <summary>
		/// A read error shows a message and returns false before m_hBank or the booking list are
		/// touched. If detection returns null or throws, ErrorLog holds only the generic import
		/// error text and the result is false.
		/// </summary>
		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			List<string> lList = null;
			try
			{
				// Files that pass the UTF-8 check are read as UTF-8; all others use the ANSI code
				// page.
				TextReader tr = CheckUnicodeUTF8.Check(strFilename) ? new StreamReader(strFilename, System.Text.Encoding.UTF8) : new StreamReader(strFilename, AnsiEncoding);
				lList = new List<string>();
				string strLine = tr.ReadLine();
				while (strLine != null)
				{
					// An odd number of double quotes means a quoted field runs on to the next
					// physical line, so that line is joined to this one before it is stored. The
					// line break itself is not kept. At the end of the file the line is stored as
					// it is.
					int iTexteZuvor = strLine.Split('"').Length - 1;
					if ((iTexteZuvor % 2) != 0 && tr.Peek() >= 0)
					{
						strLine = strLine + tr.ReadLine();
					}
					else
					{
						lList.Add(strLine);
						strLine = tr.ReadLine();
					}
				}
				tr.Close();
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			// The bookings are read by the CSV parser set up for the file and handed on as this
			// parser's.
			m_hBank = hBank;
			m_listBuchungen = new LinkedList<Buchung>();
			ErrorLog = null;
			CustomCSVBankParser cParser;
			try
			{
				// Any exception thrown during detection is handled the same way as a detection
				// that finds nothing.
				cParser = CreateParserForInput(lList.ToArray());
			}
			catch (Exception)
			{
				cParser = null;
			}
			if (cParser == null)
			{
				ErrorLog = Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n-----\r\n";
				MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}
			// The generated parser opens the file again by name, so the in-memory lines serve only
			// for detection.
			bool bOK = cParser.ReadFile(strFilename, hBank);
			m_listBuchungen = cParser.Buchungen;
			ErrorLog = cParser.ErrorLog;
			return bOK;
		}

		/// <summary>
		/// Lines are never handed to this class itself, because CustomCSVBankParser does the
		/// parsing, so this only returns true.
		/// </summary>
		protected override bool ParseLine(string strLine, Buchung hBuchung)
		{
			return true;
		}

		/// <summary>
		/// Tracks by parity whether a quoted field is still open, since every occurrence of cSep
		/// toggles the state. Example: starting outside, the line `"ab;c` has one quote, so the
		/// result is true (open). If the next line is `d";1`, it has one quote while inside, so the
		/// result is false (closed).
		/// </summary>
		private bool HlpInText(string strLine, char cSep, bool bInText)
		{
			int iSeps = 0;
			for (int i = 0, iCount = strLine.Length; i < iCount; i++)
			{
                if (strLine[i] == cSep)
                    iSeps++;
			}
			if (bInText)
				return ((iSeps % 2) == 0);
			else
				return ((iSeps % 2) == 1);
		}

		/// <summary>
		/// Samples the non-blank lines from iHeaderLine up to absolute index 99, so a deeper header
		/// leaves fewer rows to sample. Records split across lines are rejoined and split into
		/// fields, then each column is classified. The return value is always true, and the results
		/// come back through aColInfos, which holds exactly iColumns entries.
		/// </summary>
		private bool AnalyseColumns(string[] aLines, int iHeaderLine, string strSeparator, string strTextmarker, int iColumns, ref CSVColumnInfo[] aColInfos)
		{
			var lAllowedLines = new List<string>();
			for (int iLine = iHeaderLine; iLine < (100 > aLines.Length ? aLines.Length : 100); iLine++)
			{
				if (!string.IsNullOrWhiteSpace(aLines[iLine]))
					lAllowedLines.Add(aLines[iLine]);
			}

			var lColLists = new List<string>[iColumns];
			bool bInText = false;
			string strLine = string.Empty;
			for (int iLine = 0; iLine < lAllowedLines.Count; iLine++)
			{

				string strHlp = lAllowedLines[iLine];
				// Only the first character of the text marker is used for the open-field test.
				if (!string.IsNullOrWhiteSpace(strTextmarker))
				    bInText = HlpInText(strHlp, strTextmarker[0], bInText);

				// While a quoted field is open, physical lines are rejoined with "\n" so that the
				// split sees one record.
				strLine = strLine + (string.IsNullOrWhiteSpace(strLine) ? "" : "\n") + strHlp;
				if (!bInText)
				{
					StringCollection aFields = new StringCollection();
					// If SplitLine fails, the text stays buffered and the next line is appended to
					// it.
					if (SplitLine(strLine, strSeparator, strTextmarker, aFields))
					{
						// Fields beyond the header's field count are dropped, and a short row
						// feeds only its first columns.
						for (int iCol = 0; iCol < (iColumns < aFields.Count ? iColumns : aFields.Count); iCol++)
						{
							if (lColLists[iCol] == null)
							{
								lColLists[iCol] = new List<string>();
							}
							lColLists[iCol].Add(aFields[iCol]);
						}
						strLine = string.Empty;
					}
				}
			}



			string strBetragRegexCH = string.Empty;
			// The amount pattern follows the ledger's locale. The Swiss form is like "-1'234.50",
			// with apostrophe thousands and a dot decimal. Otherwise the form is like "-1.234,56",
			// with dot thousands and at most two decimals after a comma. A plain "1234" passes
			// both.
			if (AppContext.Context.FibuIsCH())
			{
				strBetragRegexCH = @"^-?\d\d*\d*('\d\d\d)*\.?\d\d*$";
			}
			else
			{
				strBetragRegexCH = @"^-?\d\d*\d*(\.\d\d\d)*,?(\d\d?)?$";
			}
			// This pattern is not anchored, so a value passes when it contains a day.month.year
			// sequence, in d.m.yy or dd.mm.yyyy form, anywhere inside it.
			const string strDatumRegex = @"((31)|(30)|([012]\d)|(\d))(\.)(((0\d)|(1[012])|(\d)))(\.)(((\d\d\d\d)|(\d\d)))";
			aColInfos = new CSVColumnInfo[iColumns];
			for (int iInfo = 0; iInfo < aColInfos.Length; iInfo++)
			{
				aColInfos[iInfo] = new CSVColumnInfo();
			}

			for (int iCol = 0; iCol < iColumns; iCol++)
			{
				int iBICs = 0;
				int iBLZs = 0;
				int iIBANs = 0;
				int iKtoNr = 0;
				string strConstant = string.Empty;
				CSVColumnInfo hInfo = aColInfos[iCol];
				// A column that no sampled row reaches has no list and counts as empty.
				int iCount = lColLists[iCol] == null ? 0 : lColLists[iCol].Count;
				for (int idn = 0; idn < iCount; idn++)
				{
					string strVal = lColLists[iCol][idn];
					strVal = strVal.Trim();
					int iLen = strVal.Length;
					bool bIsNumeric = strVal.IsNumeric();
					hInfo.m_bHasEmptyRows |= (iLen == 0);
					hInfo.m_bIsNumeric &= bIsNumeric;
					// Every sampled non-blank value must look like an amount (or date) for the flag
					// to hold; blank cells are noted in m_bHasEmptyRows.
					if (iLen > 0)
					{
						hInfo.m_bIsBetrag &= Regex.IsMatch(strVal, strBetragRegexCH);
						hInfo.m_bIsDatum &= Regex.IsMatch(strVal, strDatumRegex);
					}
					if (IBAN.IsIBAN(strVal))
					{
						iIBANs++;
					}
					// Numeric values of up to 11 characters count as account numbers. Only other
					// values of length 8 or 11 that are all upper case count as BIC candidates. An
					// 8-digit number therefore counts as an account number and a bank code, but
					// never as a BIC.
					if (bIsNumeric && iLen <= 11)
					{
						iKtoNr++;
					}
					else if (iLen == 8 || iLen == 11)
					{
						if (strVal.ToUpper() == strVal)
						{
							iBICs++;
						}
					}
					if (bIsNumeric && iLen == 8)
					{
						iBLZs++;
					}

					// Constant means every trimmed sample equals the first one.
					if (idn > 0)
						hInfo.m_bIsConstant = hInfo.m_bIsConstant && strConstant == strVal;
					else
						strConstant = strVal;

				}
				// Shares use double division. With no samples, 0/0 gives NaN, every comparison is
				// false and all identifier flags end false. Example: 16 IBANs among 20 values give
				// 0.8, which is above 0.75, so the column counts as IBAN.
				hInfo.m_bIsIBAN = (double)iIBANs / iCount > 0.75;
				hInfo.m_bIsBIC = (double)iBICs / iCount > 0.75;
				hInfo.m_bIsBLZ = (double)iBLZs / iCount > 0.9;
				hInfo.m_bIsKtoNr = (double)iKtoNr / iCount > 0.95;
				// The combined flags accept mixed columns. Example: 10 BICs and 9 bank codes among
				// 20 values give 19/20 = 0.95, which is above 0.9, although neither share alone
				// qualifies.
				hInfo.m_bIsBICorBLZ = (hInfo.m_bIsBIC) ? true : ((double)(iBICs + iBLZs) / iCount > 0.9);
				hInfo.m_bIsIBANorKtoNr = (hInfo.m_bIsIBAN) ? true : ((double)(iIBANs + iKtoNr) / iCount > 0.95);
			}
			return true;
		}

		/// <summary>
		/// The separator is chosen by comparing field totals over the last lines (up to 20). The
		/// text marker is detected on those same lines. The header is the line among the first 20
		/// with the most non-blank fields. Its fields are returned in aFields, and iHeaderLine_ is
		/// set to the index of the line after it.
		/// </summary>
		private bool SearchHeaderSeparator(string[] aLines, ref int iHeaderLine_, ref string strSeparator, ref string strTextMarker_, ref StringCollection aFields)
		{
			var lAllowedLines = new List<string>();
			var lAllowedLinesReverse = new List<string>();
			// With fewer than 20 lines, both lists hold every line, one in file order and one
			// reversed.
			for (int iLine = 0; iLine < (20 < aLines.Length ? 20 : aLines.Length); iLine++)
			{
				lAllowedLinesReverse.Add(aLines[aLines.Length - iLine - 1]);
				lAllowedLines.Add(aLines[iLine]);
			}

			// Trennzeichen
			var cSeps = new [] { ';', ',', '\t' };
			var cCounts = new int[3] { 0, 0, 0 };
			string strMaxSep = string.Empty;
			string strTextmarker = string.Empty;
			int iMaxHits = -1;
			int iMaxHeaderHits = -1;
			for (int iTry1 = 0; iTry1 < cSeps.Length; iTry1++)
			{
				string strSep = cSeps[iTry1].ToString();
				for (int idn = 0; idn < lAllowedLinesReverse.Count; idn++)
				{
					string strLine = lAllowedLinesReverse[idn];
					if (!string.IsNullOrWhiteSpace(strLine))
					{
						// "ï»¿" is a UTF-8 byte order mark read under the ANSI code page; it is
						// stripped so the first field does not start with it.
						if (strLine.Left(3) == "ï»¿")
						{
							strLine = strLine.Mid(3);
						}
						// The text marker is fixed by the first line that qualifies and is then
						// kept for all later lines, including those checked for separators tried
						// afterwards.
						if (string.IsNullOrWhiteSpace(strTextmarker))
						{
							int iLeft = strLine.Left(1) == "\"" ? 1 : 0;
							iLeft += strLine.CountString("\"" + strSep) + strLine.CountString("\" " + strSep);
							int iRight = strLine.Right(1) == "\"" ? 1 : 0;
							iRight += strLine.CountString(strSep + "\"") + strLine.CountString(strSep + " \"");
							// Example with ';' on the line `"a";"b";"c"`: the leading quote counts
							// 1 plus 2 for `";`, and the trailing quote counts 1 plus 2 for `;"`.
							// That gives 3 = 3, so the double quote becomes the marker. The single
							// quote is checked only when the double quote does not qualify.
							if (iLeft > 0 && iLeft == iRight)
							{
								strTextmarker = "\"";
							}
							else
							{
								iLeft = strLine.Left(1) == "'" ? 1 : 0;
								iLeft += strLine.CountString("'" + strSep) + strLine.CountString("' " + strSep);
								iRight = strLine.Right(1) == "'" ? 1 : 0;
								iRight += strLine.CountString(strSep + "'") + strLine.CountString(strSep + " '");
								if (iLeft > 0 && iLeft == iRight)
								{
									strTextmarker = "'";
								}
							}
						}

						var aTempFields = new StringCollection();
						if (SplitLine(strLine, strSep, strTextmarker, aTempFields))
						{
							cCounts[iTry1] = cCounts[iTry1] + aTempFields.Count;
						}
					}
				}
			}
			// The comparison is strict, so on a tie the earlier candidate in the order ';', ',',
			// tab wins. Example: 40 fields for ';' and 40 for ',' selects ';'.
			for (int iTry1 = 0; iTry1 < cSeps.Length; iTry1++)
			{
				if (cCounts[iTry1] > iMaxHits)
				{
					iMaxHits = cCounts[iTry1];
					strMaxSep = cSeps[iTry1].ToString();
				}
			}
			if (string.IsNullOrWhiteSpace(strMaxSep))
				return false;

			// Header:
			int iHeader =  0;
			string strHeader = string.Empty;
			for (int idn = 0; idn < lAllowedLines.Count; idn++)
			{
				string strLine = lAllowedLines[idn];
				if (!string.IsNullOrWhiteSpace(strLine))
				{
					var aTempFields = new StringCollection();
					if (SplitLine(strLine, strMaxSep, strTextmarker, aTempFields))
					{
						int iFieldsWithText = 0;
						for (int iStrCount = 0; iStrCount < aTempFields.Count; iStrCount++)
						{
							if (!string.IsNullOrWhiteSpace(aTempFields[iStrCount]))
								iFieldsWithText++;
						}
						// Only a strictly higher count replaces the current choice, so the
						// earliest line with the most filled fields becomes the header.
						if (iFieldsWithText > iHeader)
						{
							iHeader = iFieldsWithText;
							iMaxHeaderHits = idn;
							strHeader = strLine;
						}
					}
				}
			}

			if (SplitLine(strHeader, strMaxSep, strTextmarker, aFields))
			{
				strSeparator = strMaxSep;
				strTextMarker_ = strTextmarker;
				// Adding 1 turns the header's index into the number of lines before the data. This
				// count is the start row for AnalyseColumns and later the skip count for the
				// parser.
				iHeaderLine_ = iMaxHeaderHits + 1;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns null when SearchHeaderSeparator fails, or when the amount or date column is
		/// still undecided after all fallbacks.
		/// </summary>
		private CustomCSVBankParser CreateParserForInput(string[] aLines)
		{
			// Spaltentrennzeichen und Header
			int iHeaderLine = 0;
			var aFields = new StringCollection();
			string strSep = null; string strTextmarker = null;
			if (!SearchHeaderSeparator(aLines, ref iHeaderLine, ref strSep, ref strTextmarker, ref aFields))
				return null;

			CSVColumnInfo[] aColInfos = null;
			AnalyseColumns(aLines, iHeaderLine, strSep, strTextmarker, aFields.Count, ref aColInfos);

			// Daten
			string strDateName = null, strBetragName = null, strAbsenderEmpfaenger = null;
			int iBetragColIndex = -1, iAbsEC = -1, iDateIndex = -1; String strWaehrung = null;

			var aFieldNames = new string[15];
			var aFieldIdx = new int?[15];
			for (int iField = 0; iField < aFields.Count; iField++)
			{
				string strField = aFields[iField];
				strField = strField.ToLower();
				string strFieldDisplay = aFields[iField];
				strFieldDisplay = strFieldDisplay.Replace("\"", "");
				CSVColumnInfo hColInfo = aColInfos[iField];
				// Columns whose values are all equal and look like a bank code, BIC, IBAN or
				// account number are skipped for every role. An example is the same account
				// repeated on each row.
				if (hColInfo.m_bIsConstant && (hColInfo.m_bIsBICorBLZ || hColInfo.m_bIsIBANorKtoNr))
					continue;

				// Each role goes to the first matching column. The German names may appear
				// anywhere in the header text, while the English ones and "buchung" must start it.
				if (string.IsNullOrWhiteSpace(strDateName) && hColInfo.m_bIsDatum
					&& (strField.IndexOf("buchungstag") > -1
						|| strField.IndexOf("buchungsdatum") > -1
						|| strField.IndexOf("buchdatum") > -1
						|| strField.IndexOf("datum") > -1
						|| strField.IndexOf("booking_date") == 0
						|| strField.IndexOf("booked at") == 0
						|| strField.IndexOf("date") == 0
						|| strField.IndexOf("buchung") == 0
						))
				{
					strDateName = strFieldDisplay.Trim();
					iDateIndex = iField;
					continue;
				}

				// The amount column needs an amount-like name plus content flags that are
				// non-constant and not bank identifiers.
				if (string.IsNullOrWhiteSpace(strBetragName) && hColInfo.m_bIsBetrag && !hColInfo.m_bIsConstant && !hColInfo.m_bIsBICorBLZ && !hColInfo.m_bIsIBANorKtoNr
					&& (strField.IndexOf("betrag") > -1
						|| strField.IndexOf("umsatz") > -1
						|| strField.IndexOf("amount") > -1
					   ))
				{
					strBetragName = strFieldDisplay.Trim();
					iBetragColIndex = iField;
					continue;
				}

				// The sender/recipient column must also hold non-numeric values.
				if (string.IsNullOrWhiteSpace(strAbsenderEmpfaenger) && !hColInfo.m_bIsNumeric && !hColInfo.m_bIsBICorBLZ && !hColInfo.m_bIsIBANorKtoNr
					&& (strField.IndexOf("absender") > -1
						|| strField.IndexOf("empfänger") > -1
						|| strField.IndexOf("empfaenger") > -1
					  ))
				{
					strAbsenderEmpfaenger = strFieldDisplay.Trim();
					iAbsEC = iField;
					continue;
				}

				if (strField.IndexOf("text") > -1
					|| strField.IndexOf("verwendungszweck") > -1
					|| strField.IndexOf("vwz") > -1
					|| strField.IndexOf("bezeichnung") > -1
				    )
				{
					// Name-matched text columns fill the 15 slots in header order, and any further
					// ones are dropped.
					for (int idn = 0; idn < 15; idn++)
					{
						if (string.IsNullOrWhiteSpace(aFieldNames[idn]))
						{
							aFieldNames[idn] = strFieldDisplay.Trim();
							aFieldIdx[idn] = iField;
							break;
						}
					}
					continue;
				}

				if (string.IsNullOrWhiteSpace(strWaehrung))
				{
					if (strField.IndexOf("währung") > -1 || strField.IndexOf("währungskennzeichen") > -1)
					{
						strWaehrung = strFieldDisplay.Trim();
					}
				}
			}

			// Falls keine Spaltennamen angegeben RegEx benutzen
			if (string.IsNullOrWhiteSpace(strBetragName) && string.IsNullOrWhiteSpace(strDateName))
			{
				iHeaderLine = -1;
			}

			int iStartLine = 0 > iHeaderLine ? 0 : iHeaderLine;
			if (string.IsNullOrWhiteSpace(strBetragName) || string.IsNullOrWhiteSpace(strDateName))
			{
                // The sample data row is the first line from iStartLine onward (index below 20)
                // that contains a digit and splits. Its fields replace the header fields in
                // aFields for the value fallbacks below.
                for (int iLine = iStartLine; iLine < 20 && iLine < aLines.Length; iLine++)
                {
                    if( new string[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9"}.Any(s => aLines[iLine].Contains(s)))
				    {
					    aFields.Clear();
					    if (SplitLine(aLines[iLine], strSep, strTextmarker, aFields))
						    break;
				    }
                }

                // Nach Spalte ohne Textfilter suchen die so ähnlich aussieht wie ein Betrag
		        if (string.IsNullOrWhiteSpace(strBetragName))
		        {
			        // The first fallback relies only on the aggregated column flags, taking the
			        // first column that fits.
			        for (int idn = 0; idn < aFields.Count && idn < aColInfos.Length; idn++)
			        {
				        CSVColumnInfo hColInfo = aColInfos[idn];
				        if (hColInfo.m_bIsBetrag && !hColInfo.m_bIsConstant && !hColInfo.m_bIsBICorBLZ && !hColInfo.m_bIsIBANorKtoNr)
				        {
					        iBetragColIndex = idn;
					        // The name only has to be non-blank; the index is what the parser uses.
					        strBetragName = "#" + (idn + 1);
					        break;
				        }
			        }
		        }

		        if (string.IsNullOrWhiteSpace(strBetragName))
		        {
			        // Alternativer Betrag Field Suchen:
					var sFilter = new Regex(@"^\d\d*\d*(\.\d\d\d)*,?(\d\d?)?$");
					for (int idn = 0; idn < aFields.Count && idn < aColInfos.Length; idn++)
					{
						CSVColumnInfo hColInfo = aColInfos[idn];
						if (!hColInfo.m_bIsConstant && !hColInfo.m_bIsBICorBLZ && !hColInfo.m_bIsIBANorKtoNr)
						{
							var strVal = aFields[idn];
							if (sFilter.IsMatch(strVal))
							{
								iBetragColIndex = idn;
								strBetragName = "#" + (idn + 1);
								break;
							}
						}
					}
		        }

				if (string.IsNullOrWhiteSpace(strBetragName))
				{
					// Alternativer Betrag Field Suchen:
					var sFilter = new Regex(@"^\d\d*\d*(,\d\d\d)*\.(\d\d?)?$");
					for (int idn = 0; idn < aFields.Count && idn < aColInfos.Length; idn++)
					{
						CSVColumnInfo hColInfo = aColInfos[idn];
						if (!hColInfo.m_bIsConstant && !hColInfo.m_bIsBICorBLZ && !hColInfo.m_bIsIBANorKtoNr)
						{
							var strVal = aFields[idn];
							if (sFilter.IsMatch(strVal))
							{
								iBetragColIndex = idn;
								strBetragName = "#" + (idn + 1);
								break;
							}
						}
					}
				}

				if (string.IsNullOrWhiteSpace(strDateName))
				{
					// Datum
					for (int iCol = 0; iCol < aFields.Count && iCol < aColInfos.Length; iCol++)
					{
						CSVColumnInfo hColInfo = aColInfos[iCol];
						if (hColInfo.m_bIsDatum)
						{
							iDateIndex = iCol;
							strDateName = "#" + (iCol + 1);
							break;
						}
					}
				}

				// BuText
				{
					// This replaces any name-matched text slots with every column except amount
					// and date, in order and up to 15. A sender/recipient column is included too.
					int iAdded = 0;
					for (int iCol = 0; iCol < aFields.Count && iAdded < 15; iCol++)
					{
						if( iCol != iBetragColIndex && iCol != iDateIndex)
						{
							aFieldIdx[iAdded] = iCol;
							aFieldNames[iAdded++] = "#" + (iCol + 1);
						}
					}
				}
			}

			// CSVParser einrichten
			if (string.IsNullOrWhiteSpace(strBetragName) || string.IsNullOrWhiteSpace(strDateName))
				return null;

			var cP = new CustomCSVBankParser
			{
				Seperator = strSep
			};
			if (!string.IsNullOrWhiteSpace(strTextmarker))
				cP.TextMarker = strTextmarker;
            // A negative header line means the header was treated as absent, so no lines are
            // skipped.
            cP.SkipFirstXLines = iHeaderLine < 0 ? 0 : iHeaderLine;
			cP.HasHeader = true;
			cP.Amount = iBetragColIndex;
			cP.Date = iDateIndex;
			// Slots that stayed null become -1.
			cP.Buchungstext1 = aFieldIdx[0].GetValueOrDefault(-1);
			cP.Buchungstext2 = aFieldIdx[1].GetValueOrDefault(-1);
			cP.Buchungstext3 = aFieldIdx[2].GetValueOrDefault(-1);
			cP.Buchungstext4 = aFieldIdx[3].GetValueOrDefault(-1);
			cP.Buchungstext5 = aFieldIdx[4].GetValueOrDefault(-1);
			cP.Buchungstext6 = aFieldIdx[5].GetValueOrDefault(-1);
			cP.Buchungstext7 = aFieldIdx[6].GetValueOrDefault(-1);
			cP.Buchungstext8 = aFieldIdx[7].GetValueOrDefault(-1);
			cP.Buchungstext9 = aFieldIdx[8].GetValueOrDefault(-1);
			cP.Buchungstext10 = aFieldIdx[9].GetValueOrDefault(-1);
			cP.Buchungstext11 = aFieldIdx[10].GetValueOrDefault(-1);
			cP.Buchungstext12 = aFieldIdx[11].GetValueOrDefault(-1);
			cP.Buchungstext13 = aFieldIdx[12].GetValueOrDefault(-1);
			cP.Buchungstext14 = aFieldIdx[13].GetValueOrDefault(-1);
			cP.Buchungstext15 = aFieldIdx[14].GetValueOrDefault(-1);
			// This stays -1 when no sender/recipient column was found.
			cP.SenderRecipient1 = iAbsEC;
			return cP;
		}
	}
}
