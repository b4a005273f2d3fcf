using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using Lanravan;
using Lanravan.UI;
using System.Collections.Specialized;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class GenoBankParser : Parser
    {
        public GenoBankParser()
        {
            Name = "GenoBank";
            FileExtension = ".csv";
        }

        /// <summary>
        /// Returns true after reading to the end of the file and false after an open or parse
        /// error. Only set, non-zero amounts are added to m_listBuchungen.
        /// </summary>
        public override bool ReadFile( string strFilename, HausbankKonto hBank )
		{
			string				strLine;
			int					i = 0;
			bool				bInMemo = false;
			string				strMemo = "";

			m_hBank			= hBank;

			if ( m_listBuchungen != null ) {
				m_listBuchungen = null;
			}
			// A new list on each call, so the bookings of a former import are not kept.
			m_listBuchungen = new LinkedList<Buchung>();

			StreamReader		file;
			try {
				file			= new StreamReader( strFilename, AnsiEncoding );
			} catch ( System.Exception ex ) {
				MessageBoxEx.Show( Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error );
				return false;
			}

			while ( file.Peek() >= 0 ) {
				// ignore information part
				strLine			= file.ReadLine();
				i++;
				if ( i >= 12 ) {
					if ( i == 12 || ( m_mapColumns.Count == 1 && i == 13 ) ) {
						// reading headers
						ReadHeader( strLine, ";" );
					} else if ( strLine.Length != 0 ) {
						// GenoBank file has Memo inside the export lines 
						int		j = 0;
						// Quote parity as in the other formats: an odd count opens or closes a
						// field that runs over several lines, and joined lines are separated by
						// "\n".
						int		idx = -1;
						while ( ( idx = strLine.IndexOf("\"", idx + 1) ) != -1 ) {
							j++;
						}

						if ( bInMemo ) {
							bInMemo = ( j % 2 == 0 );
						} else {
							bInMemo = ( j % 2 == 1 );
						}

						// in memo -> take whole line
						strMemo			+= ( strMemo.Length == 0 ? "" : "\n" ) + strLine;
						if ( !bInMemo ) {
							Buchung	buchungszeile = new Buchung();
							try {
								if ( ParseLine( strMemo, buchungszeile ) ) {
									if ( buchungszeile.Betrag.HasValue ) {
										if ( buchungszeile.Betrag.Value != 0 ) {
											buchungszeile.PoolID = AppContext.Context.CurrentPool.ID;
											buchungszeile.Type = BuchungsType.ImportBankPreview;
											m_listBuchungen.AddLast( buchungszeile );
										}
									}
								} else {
									MessageBoxEx.Show( Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error );
									file.Close();
									return false;
								}
							} catch ( Exception ex ) {
								// The exception text follows the resource message on a new line.
								MessageBoxEx.Show( Global.RES("IDS_BANK_IMPORT_ERROR") + "\n" + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error );
								file.Close();
								return false;
							}

							strMemo		= "";
						}
					}
				}
			}

			file.Close();
			return true;
		}

		protected override bool ParseLine( string strLine, Buchung hBuchung )
		{
			StringCollection strValues = new StringCollection();
			if ( !SplitLine( strLine, ";", "\"", strValues ) ) {
				MessageBoxEx.Show( Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error );
				return false;
			}

			// A row with an empty Valuta holds no booking. Returning true lets the read go on.
			if ( GetColumnValue("Valuta", strValues) == "" ) {
				return true;
			}

			int			idxUmsatz = GetColumnIndex("Umsatz");
			// Without an Umsatz column in the header, no row gets an amount, so no booking is
			// kept.
			if ( idxUmsatz == -1 ) {
				return true;
			}
			// Parsed in German format.
			decimal		decAmount = decimal.Parse( GetColumnValue("Umsatz", strValues), new CultureInfo( "de-DE", false ) ); 

			// The debit/credit mark is taken from the column right after Umsatz; "S" makes the
			// amount negative. Example: 50,00 with "S" gives -50.00.
			if ( idxUmsatz + 1 < strValues.Count && strValues[idxUmsatz + 1] == "S" ) {
				decAmount		= decimal.Negate( decAmount );
			}

			// The date comes from Buchungstag, not from Valuta.
			DateTime		dtDate = GetDatum(GetColumnValue("Buchungstag", strValues));

			// The purpose becomes the booking text. The memo joins the prefixed payer or payee and
			// the prefixed purpose with "\r\n".
			hBuchung.SetValues( dtDate, decAmount, m_hBank.Sachkonto, null,
				GetColumnValue("Vorgang/Verwendungszweck", strValues),
				m_strMemoSenderRecipientPrefix + GetColumnValue("Empfänger/Zahlungspflichtiger", strValues) + "\r\n" +
				m_strMemoVerwendungszwPrefix + GetColumnValue("Vorgang/Verwendungszweck", strValues) );
			return true;
		}
    }
}
