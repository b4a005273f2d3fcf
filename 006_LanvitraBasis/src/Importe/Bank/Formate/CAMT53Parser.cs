/*
 * Reads a CAMT.053 bank statement into a list of preview bookings for a given house bank account.
 * The input is either a single XML file or a zip archive, which is first unpacked into the temp
 * folder. ReadFile picks the default, Austrian or Swiss schema by country and has the message
 * creator deserialize each file. It then passes every entry to the matching Read…Buchungen method,
 * which fills in date, signed amount, the bank's ledger account, short text and memo. Entries with
 * no amount or a zero amount are dropped, and the bookings of all files are then sorted by date.
 * The mapping methods use the bank account that ReadFile stores in m_hBank, so ReadFile must run
 * before them.
 */
using System;
using System.Text;
using Lanvitra.Basis;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using System.Windows.Forms;
using System.Collections.Generic;
using Lanvitra.Basis.Enums;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
	/// <summary>
	/// The class declares no fields; the bank account, result list and memo prefixes it uses are
	/// declared in its base class.
	/// </summary>
	public class CAMT53Parser : CustomCSVBankParser
	{
		#region constructor
		/// <summary>
		/// Konstruktor 
		/// </summary> 
		public CAMT53Parser()
		{
			// The display name depends on the installation's country: Swiss installations get the
			// ISO-20022 label instead.
			Name = "CAMT 53 V8 (ab 01.2024)";
			if (AppContext.Context.FibuIsCH())
			{
				Name = "CAMT 53 V8 (ISO-20022)";
			}
			// Any extension is accepted, because both plain statement files and zip archives are
			// read.
			FileExtension = ".*";
			IsFixFormat = true;
		}
		#endregion konstruktor

		#region public methods
		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			if (!AppContext.Context.FibuIsAT())
			{
				// Passing -1 lets the overload derive the country code from the application
				// context.
				return ReadFile(strFilename, hBank, -1);
			}

			// For Austria the Austrian schema (1) is tried first. Any false result, whether from
			// an unreadable document or a failed mapping, triggers a second pass with the default
			// schema (0).
			bool b = ReadFile(strFilename, hBank, 1);

			if (!b)
			{
				b = ReadFile(strFilename, hBank, 0);
			}

			return b;
		}

		/// <param name="land">Landesabhängig - Austria:1 - Switzerland:2</param>
		public bool ReadFile(string strFilename, HausbankKonto hBank, int land)
		{
			// The mapping methods read the ledger account from this field, so it must be set
			// before any entry is mapped.
			m_hBank = hBank;
			List<string> lstFiles = new List<string>();
			string strDir = UtilCol.GetTempPath();

			#region init
			if (m_listBuchungen != null)
			{
				m_listBuchungen = null;
			}
			// The list is recreated on every call, so a failed Austrian pass leaves no bookings
			// behind for the retry.
			m_listBuchungen = new LinkedList<Buchung>();

			// Country codes: 0 or any unknown value uses the default schema, 1 Austrian, 2 Swiss.
			// Switzerland is checked last, so it wins if both context checks return true.
			if (land == -1)
			{
				land = 0;
				if (AppContext.Context.FibuIsAT())
				{
					land = 1;
				}
				if (AppContext.Context.FibuIsCH())
				{
					land = 2;
				}
			}
			#endregion

			#region create file list to work with
			// Only the exact endings ".zip" or ".ZIP" select archive mode; every other name is
			// parsed directly as one statement file.
			if (strFilename.EndsWith(".zip") || strFilename.EndsWith(".ZIP"))
			{
				ICSharpCode.SharpZipLib.Zip.ZipFile zFile = null;
				try
				{
					System.IO.FileStream fs = System.IO.File.OpenRead(strFilename);
					zFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(fs);
					foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zFile)
					{
						if (entry.IsFile)
						{
							string fileName = entry.Name;
							// The entry name is resolved against the temp folder, and entries that
							// land outside it are skipped. For example, "../x.xml" resolves to the
							// folder's parent and is not extracted.
							if (!IsInsideFolder(strDir, strDir + fileName))
							{
								continue;
							}
							byte[] buffer = new byte[4096];
							System.IO.Stream zipStream = zFile.GetInputStream(entry);
							// A file of the same name left in the temp folder is deleted first, so
							// the extracted copy replaces it.
							if (System.IO.File.Exists(strDir + fileName))
							{
								UtilCol.DeleteFile(strDir + fileName);
							}

							using (System.IO.FileStream streamWriter = System.IO.File.Create(strDir + fileName))
							{
								ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zipStream, streamWriter, buffer);
								lstFiles.Add(strDir + fileName);
							}
						}
					}
				}
				catch (System.Exception)
				{
					// Any failure while unpacking returns false without a message; files already
					// extracted stay in the temp folder.
					return false;
				}
				finally
				{
					if (zFile != null)
					{
						// Setting IsStreamOwner before Close makes the archive also close the
						// FileStream opened above.
						zFile.IsStreamOwner = true;
						zFile.Close();
					}
				}
			}
			else
			{
				lstFiles.Add(strFilename);
			}
			#endregion file list

			Buchung buchung = new Buchung();
			try
			{
				List<Buchung> buchungen = new List<Buchung>();

				foreach (string fileName in lstFiles)
				{
					switch (land)
					{
						default:
							#region land 0
							// hole dir gleich das explizierte Document-Objekt
							CAMT53.Document doc = ALVOTRO.ALVOTROCreator.GetCAMTMessage(ALVOTRO.ALVOTROCreator.CAMTVersion.CAMT53, fileName) as CAMT53.Document;
							// A null result means the file could not be read with this schema. The
							// whole import then stops, and files later in the list are not read.
							if (doc == null)
							{
								MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
								return false;
							}

							// iteriere über das BankToCustomerStatement
							foreach (CAMT53.AccountStatement9 accountStatement in doc.BkToCstmrStmt.Stmt)
							{
								// iteriere über das Entry... die ReportEntry10 kapseln die einzelnen Buchungen
								foreach (CAMT53.ReportEntry10 ntry in accountStatement.Ntry)
								{
									// hier werden die Werte gemapped
									buchung = new Buchung();
									// A mapped entry is kept only if its amount is set and
									// non-zero; kept bookings get the current pool and the preview
									// type. A false from the mapper aborts the import.
									if (ReadDEBuchungen(ntry, buchung))
									{
										if (buchung.Betrag.HasValue)
										{
											if (buchung.Betrag.Value != 0)
											{
												buchung.PoolID = AppContext.Context.CurrentPool.ID;
												buchung.Type = BuchungsType.ImportBankPreview;
												m_listBuchungen.AddLast(buchung);
											}
										}
									}
									else
									{
										MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
										return false;
									}
								}
							}
							#endregion land 0
							break;

						case 1:
							#region land 1
							CAMT53_AT.Document docAT = ALVOTRO.ALVOTROCreator.GetCAMTMessage(ALVOTRO.ALVOTROCreator.CAMTVersion.CAMT53_AT, fileName) as CAMT53_AT.Document;
							// The Austrian branch returns false on an unreadable document without a
							// message, so that the caller can retry with the default schema.
							if (docAT == null)
							{
								return false;
							}

							// The statement container is cast to the V02 type to reach its
							// statements; statements without entries are skipped.
							foreach (CAMT53_AT.AccountStatement2 stmt in ((CAMT53_AT.BankToCustomerStatementV02)docAT.BkToCstmrStmt).Stmt)
							{
								if (stmt.Ntry != null)
								{
									foreach (CAMT53_AT.ReportEntry2 ntry in stmt.Ntry)
									{
										// hier werden die Werte gemapped
										buchung = new Buchung();
										if (ReadATBuchungen(ntry, buchung))
										{
											if (buchung.Betrag.HasValue)
											{
												if (buchung.Betrag.Value != 0)
												{
													buchung.PoolID = AppContext.Context.CurrentPool.ID;
													buchung.Type = BuchungsType.ImportBankPreview;
													m_listBuchungen.AddLast(buchung);
												}
											}
										}
										else
										{
											MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
											return false;
										}
									}
								}
							}
							#endregion land 1
							break;

						case 2:
							#region land 2
							CAMT53_CHV2.Document docCH = ALVOTRO.ALVOTROCreator.GetCAMTMessage(ALVOTRO.ALVOTROCreator.CAMTVersion.CAMT53_CH_v2, fileName) as CAMT53_CHV2.Document;
							if (docCH == null)
							{
								MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
								return false;
							}
							// Every statement of a Swiss file is read, and one booking is made per
							// transaction detail, so a batched entry yields several bookings. An entry
							// without details (e.g. a fee) is booked once with its own amount.
							foreach (var stmtCH in docCH.BkToCstmrStmt.Stmt)
							foreach (CAMT53_CHV2.ReportEntry4 entry in stmtCH.Ntry ?? new CAMT53_CHV2.ReportEntry4[0])
							{
								// The substitute detail has no TxDtls, so the inner loop
								// substitutes as well.
								foreach (CAMT53_CHV2.EntryDetails3 entryDet in entry.NtryDtls ?? new[] { new CAMT53_CHV2.EntryDetails3() })
								{
									// A substitute transaction carries the entry's total Amt,
									// which ReadCHBuchungen then uses as the booking amount.
									foreach (CAMT53_CHV2.EntryTransaction4 entrytrans in entryDet.TxDtls ?? new[] { new CAMT53_CHV2.EntryTransaction4 { Amt = entry.Amt } })
									{
										buchung = new Buchung();
										if (ReadCHBuchungen(entry, entryDet, entrytrans, buchung))
										{
											if (buchung.Betrag.HasValue)
											{
												if (buchung.Betrag.Value != 0)
												{
													buchung.PoolID = AppContext.Context.CurrentPool.ID;
													buchung.Type = BuchungsType.ImportBankPreview;
													m_listBuchungen.AddLast(buchung);
												}
											}
										}
										else
										{
											MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
											return false;
										}
									}
								}
							}
							#endregion
							break;
					}
				}

				// The bookings of all files are sorted by date (entries of one day keep their order).
				buchungen = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(m_listBuchungen, bu => bu.Datum));
				// The result is kept as a linked list in the sorted order.
				m_listBuchungen = new LinkedList<Buchung>(buchungen);
			}
			catch (Exception ex)
			{
				// Exceptions from reading or mapping any file end up here, and the message
				// includes the exception text. Bookings already added stay in m_listBuchungen, but
				// false is returned.
				MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private static bool IsInsideFolder(string folder, string path)
		{
			// Both paths are made absolute before comparing; an empty folder stands for the
			// current directory.
			string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
			{
				// The trailing separator stops a sibling folder with the same prefix from passing.
				// For example, base "C:\Temp\" rejects "C:\Temp2\a.xml".
				basePath += System.IO.Path.DirectorySeparatorChar;
			}
			string fullPath = System.IO.Path.GetFullPath(path);
			// The prefix comparison ignores case.
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}
		
		#region landspezifisch
		/// <summary>
		/// Einlesen der jeweiligen Werte aus der Buchungszeile in einen LANRAVAN-Buchung
		/// </summary>
		virtual public bool ReadCHBuchungen(CAMT53_CHV2.ReportEntry4 zahler, CAMT53_CHV2.EntryDetails3 details, CAMT53_CHV2.EntryTransaction4 transaction, Buchung hBuchung)
		{
			// The booking date comes from the entry. The amount comes from the transaction,
			// falling back to its instructed amount when Amt is missing.
			DateTime dt = Convert.ToDateTime(zahler.BookgDt.Item);
			decimal d = (transaction.Amt != null) ? Convert.ToDecimal(transaction.Amt.Value) : Convert.ToDecimal(transaction.AmtDtls.InstdAmt.Amt.Value);

			// The amount is negated if the batch or the entry is marked DBIT. For example, 120.00
			// with entry CRDT and batch DBIT becomes -120.00.
			if (details.Btch != null && details.Btch.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT)
			{
				d = decimal.Negate(d);
			}
			else if (zahler.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT)
			{
				d = decimal.Negate(d);
			}

			StringBuilder sbBLAGText = new StringBuilder();
			string strHelpBLTxt = string.Empty;
			// The short text is NtryRef, else the transaction's EndToEndId, else empty; it is also
			// the first memo line.
			if (!string.IsNullOrEmpty(zahler.NtryRef))
			{
				strHelpBLTxt = zahler.NtryRef;
			}
			else if (transaction.Refs != null && !string.IsNullOrEmpty(transaction.Refs.EndToEndId))
			{
				strHelpBLTxt = transaction.Refs.EndToEndId;
			}
			sbBLAGText.AppendLine(strHelpBLTxt);

			if (transaction.Refs != null)
			{
				// Missing references are written as empty lines, so whenever Refs exists the memo
				// has both lines.
				sbBLAGText.AppendLine(transaction.Refs.TxId ?? "");
				sbBLAGText.AppendLine(transaction.Refs.MndtId ?? "");
			}

			if (transaction.RmtInf != null && transaction.RmtInf.Ustrd != null)
			{
				foreach (string s in transaction.RmtInf.Ustrd)
				{
					sbBLAGText.AppendLine(s);
				}
			}

			// senderRecipient
			string strSenderRecipient = string.Empty;
			CAMT53_CHV2.TransactionParties3 rltdPties = transaction.RltdPties;
			if (rltdPties != null)
			{
				// The same debit test as for the sign decides the counterparty. On a debit it is
				// the creditor (name, account Id.Item, BIC), otherwise the debtor. Each part gets
				// a leading space that is trimmed later.
				if ((details.Btch != null && details.Btch.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT)
					|| zahler.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT)
				{
					if (transaction.RltdPties.Cdtr != null)
					{
						strSenderRecipient += " " + transaction.RltdPties.Cdtr.Nm;
					}
					if (transaction.RltdPties.CdtrAcct != null && transaction.RltdPties.CdtrAcct.Id != null) //das ist ein IBAN
					{
						strSenderRecipient += " " + transaction.RltdPties.CdtrAcct.Id.Item;
					}
					if (transaction.RltdAgts != null && transaction.RltdAgts.CdtrAgt != null && transaction.RltdAgts.CdtrAgt.FinInstnId != null)
					{
						strSenderRecipient += " " + transaction.RltdAgts.CdtrAgt.FinInstnId.BICFI;
					}
				}
				else
				{
					if (transaction.RltdPties.Dbtr != null)
					{
						strSenderRecipient += " " + transaction.RltdPties.Dbtr.Nm;
					}
					if (transaction.RltdPties.DbtrAcct != null && transaction.RltdPties.DbtrAcct.Id != null) //das ist ein IBAN
					{
						strSenderRecipient += " " + transaction.RltdPties.DbtrAcct.Id.Item;
					}
					if (transaction.RltdAgts != null && transaction.RltdAgts.DbtrAgt != null && transaction.RltdAgts.DbtrAgt.FinInstnId != null)
					{
						strSenderRecipient += " " + transaction.RltdAgts.DbtrAgt.FinInstnId.BICFI;
					}
				}
			}

			if (transaction.RmtInf != null && transaction.RmtInf.Strd != null)
			{
				foreach (CAMT53_CHV2.StructuredRemittanceInformation9 str in transaction.RmtInf.Strd)
				{
					// Each non-empty creditor reference is added as a "RefNr:" line; with several
					// references, ReferenzNummer keeps the last one.
					if (str.CdtrRefInf != null && !string.IsNullOrEmpty(str.CdtrRefInf.Ref))
					{
						hBuchung.ReferenzNummer = str.CdtrRefInf.Ref;
						sbBLAGText.AppendLine("RefNr: " + hBuchung.ReferenzNummer);
					}
				}
			}


			if (!string.IsNullOrEmpty(strSenderRecipient))
			{
				strSenderRecipient = strSenderRecipient.Trim();
			}
			// Memo layout: sender prefix plus the party line, a CRLF, then the purpose prefix
			// followed by the collected reference and remittance lines.
			string strBLAG = m_strMemoSenderRecipientPrefix + strSenderRecipient + "\r\n" + m_strMemoVerwendungszwPrefix + sbBLAGText.ToString();

			// The booking goes to the house bank's ledger account. The method always returns true;
			// exceptions propagate to the catch in ReadFile.
			hBuchung.SetValues(dt, d, m_hBank.Sachkonto, null, strHelpBLTxt, strBLAG);
			return true;
		}

		/// <summary>
		/// Einlesen der jeweiligen Werte aus der Buchungszeile in einen Buchung
		/// </summary>
		virtual public bool ReadATBuchungen(CAMT53_AT.ReportEntry2 entry, Buchung hBuchung)
		{
			// Date and amount come from the entry itself; a DBIT entry becomes a negative amount.
			DateTime dt = Convert.ToDateTime(entry.BookgDt.Item);
			decimal d = Convert.ToDecimal(entry.Amt.Value);
			if (entry.CdtDbtInd == CAMT53_AT.CreditDebitCode.DBIT)
			{
				d = decimal.Negate(d);
			}

			StringBuilder sbBLAGText = new StringBuilder();
			string strHelpBLTxt = string.Empty;
			string strSenderRecipient = string.Empty;
			if (entry.NtryDtls != null)
			{
				// Only the first detail and its first transaction are read. A detail with TxDtls
				// null yields a null transaction, and then only the reference line is written.
				CAMT53_AT.EntryDetails1 entryDet = entry.NtryDtls[0];
				CAMT53_AT.EntryTransaction2 entrytrans = entryDet.TxDtls?[0];
				// The short text is the EndToEndId; without one it falls back to the servicer
				// reference of the entry.
				if (entrytrans == null || entrytrans.Refs == null || string.IsNullOrEmpty(entrytrans.Refs.EndToEndId))
				{
					strHelpBLTxt = entry.AcctSvcrRef;
				}
				else
				{
					strHelpBLTxt = entrytrans.Refs.EndToEndId;
				}
				sbBLAGText.AppendLine(strHelpBLTxt);

				if (entrytrans != null)
				{
					// BLAG-Text zusammenbauen 
					if (entrytrans.Refs != null)
					{
						// Unlike the Swiss reader, blank TxId and MndtId values are left out
						// instead of written as empty lines.
						if (!string.IsNullOrWhiteSpace(entrytrans.Refs.TxId))
						{
							sbBLAGText.AppendLine(entrytrans.Refs.TxId);
						}
						if (!string.IsNullOrWhiteSpace(entrytrans.Refs.MndtId))
						{
							sbBLAGText.AppendLine(entrytrans.Refs.MndtId);
						}
					}
					if (entrytrans.RmtInf != null)
					{
						if (entrytrans.RmtInf.Ustrd != null)
						{
							foreach (string s in entrytrans.RmtInf.Ustrd)
							{
								sbBLAGText.AppendLine(s);
							}
						}
						if (entrytrans.RmtInf.Strd != null)
						{
							foreach (CAMT53_AT.StructuredRemittanceInformation7 str in entrytrans.RmtInf.Strd)
							{
								// Creditor references are added as plain memo lines, and
								// ReferenzNummer is not set here.
								if (str.CdtrRefInf != null)
								{
									sbBLAGText.AppendLine(str.CdtrRefInf.Ref);
								}
							}
						}
					}
					// senderRecipient
					if (entry.CdtDbtInd == CAMT53_AT.CreditDebitCode.DBIT)
					{
						// On a debit the counterparty is the creditor. Its name is also appended
						// to the short text after the sender prefix: "E2E-1" becomes "E2E-1 " +
						// prefix + name.
						if (entrytrans.RltdPties != null)
						{
							if (entrytrans.RltdPties.Cdtr != null)
							{
								strSenderRecipient += " " + entrytrans.RltdPties.Cdtr.Nm;
								strHelpBLTxt += " " + m_strMemoSenderRecipientPrefix + entrytrans.RltdPties.Cdtr.Nm;
							}
							if (entrytrans.RltdPties.CdtrAcct != null)
							{
								strSenderRecipient += " " + entrytrans.RltdPties.CdtrAcct.Id.Item;
							}
							if (entrytrans.RltdAgts != null && entrytrans.RltdAgts.CdtrAgt != null && entrytrans.RltdAgts.CdtrAgt.FinInstnId != null)
							{
								strSenderRecipient += " " + entrytrans.RltdAgts.CdtrAgt.FinInstnId.BIC;
							}
						}
					}
					else
					{
						// On a credit the debtor is used the same way.
						if (entrytrans.RltdPties != null)
						{
							if (entrytrans.RltdPties.Dbtr != null)
							{
								strSenderRecipient += " " + entrytrans.RltdPties.Dbtr.Nm;
								strHelpBLTxt += " " + m_strMemoSenderRecipientPrefix + entrytrans.RltdPties.Dbtr.Nm;
							}
							if (entrytrans.RltdPties.DbtrAcct != null)
							{
								strSenderRecipient += " " + entrytrans.RltdPties.DbtrAcct.Id.Item;
							}
							if (entrytrans.RltdAgts != null && entrytrans.RltdAgts.DbtrAgt != null && entrytrans.RltdAgts.DbtrAgt.FinInstnId != null)
							{
								strSenderRecipient += " " + entrytrans.RltdAgts.DbtrAgt.FinInstnId.BIC;
							}
						}
					}
				}
			}

			// Without NtryDtls the short text stays empty, and the memo holds only the two
			// prefixes.
			if (!string.IsNullOrEmpty(strSenderRecipient))
			{
				strSenderRecipient = strSenderRecipient.Trim();
			}
			string strBLAG = m_strMemoSenderRecipientPrefix + strSenderRecipient + "\r\n" + m_strMemoVerwendungszwPrefix + sbBLAGText.ToString();

			// Always returns true; null parts of the entry raise exceptions that ReadFile reports.
			hBuchung.SetValues(dt, d, m_hBank.Sachkonto, null, strHelpBLTxt, strBLAG);
			return true;
		}

		/// <summary>
		/// Einlesen der jeweiligen Werte aus der Buchungszeile in einen LANRAVAN-Buchung
		/// </summary>
		virtual public bool ReadDEBuchungen(CAMT53.ReportEntry10 entry, Buchung hBuchung)
		{
			// This schema keeps the booking date in Dt, unlike the Item used by the other two
			// readers.
			DateTime dt = Convert.ToDateTime(entry.BookgDt.Dt);
			decimal d = Convert.ToDecimal(entry.Amt.Value);
			if (entry.CdtDbtInd == CAMT53.CreditDebitCode.DBIT)
			{
				d = decimal.Negate(d);
			}

			StringBuilder sbBLAGText = new StringBuilder();
			string strHelpBLTxt = string.Empty;
			string strSenderRecipient = string.Empty;
			// The details are read into lists that start empty, so an entry without details or
			// without a transaction (e.g. a fee) keeps only its amount and date.
			if (entry.NtryDtls.Count > 0 && entry.NtryDtls[0].TxDtls.Count > 0)
			{
				CAMT53.EntryDetails9 entryDet = entry.NtryDtls[0];
				// The German reader also takes only the first detail and transaction; without Refs
				// the short text is the servicer reference of the entry.
				CAMT53.EntryTransaction10 entrytrans = entryDet.TxDtls[0];
				// Without Refs the short text is the servicer reference or empty, and it is the
				// only reference line in the memo.
				if (entrytrans.Refs == null)
				{
					strHelpBLTxt = entry.AcctSvcrRef ?? string.Empty;
					sbBLAGText.AppendLine(strHelpBLTxt);
				}
				else
				{
					// da darüber ist bei der Hypo Tirol die Referenznummer enthalten, die überschrieben wird. daher so: 
					if (string.IsNullOrEmpty(entrytrans.Refs.EndToEndId))
					{
						strHelpBLTxt = entry.AcctSvcrRef;
					}
					else
					{
						strHelpBLTxt = entrytrans.Refs.EndToEndId;
					}
					sbBLAGText.AppendLine(strHelpBLTxt);
					// AppendLine with a null string adds just a line break, so the TxId and MndtId
					// lines are present even when empty.
					sbBLAGText.AppendLine(entrytrans.Refs.TxId);
					sbBLAGText.AppendLine(entrytrans.Refs.MndtId);
				}
				// Only unstructured remittance lines are read here; structured creditor references
				// are not used.
				if (entrytrans.RmtInf != null)
				{
					if (entrytrans.RmtInf.Ustrd != null)
					{
						foreach (string s in entrytrans.RmtInf.Ustrd)
						{
							sbBLAGText.AppendLine(s);
						}
					}
				}
				// senderRecipient
				if (entry.CdtDbtInd == CAMT53.CreditDebitCode.DBIT)
				{
					// Party data is reached through Pty.Nm, the account through Iban and the bank
					// through Bicfi. As in the Austrian reader, the party name is also appended to
					// the short text.
					if (entrytrans.RltdPties != null)
					{
						if (entrytrans.RltdPties.Cdtr != null)
						{
							strSenderRecipient += " " + entrytrans.RltdPties.Cdtr.Pty.Nm;
							strHelpBLTxt += " " + m_strMemoSenderRecipientPrefix + entrytrans.RltdPties.Cdtr.Pty.Nm;
						}
						if (entrytrans.RltdPties.CdtrAcct != null)
						{
							strSenderRecipient += " " + entrytrans.RltdPties.CdtrAcct.Id.Iban;
						}
						if (entrytrans.RltdAgts != null && entrytrans.RltdAgts.CdtrAgt != null && entrytrans.RltdAgts.CdtrAgt.FinInstnId != null)
						{
							strSenderRecipient += " " + entrytrans.RltdAgts.CdtrAgt.FinInstnId.Bicfi;
						}
					}
				}
				else
				{
					if (entrytrans.RltdPties != null)
					{
						if (entrytrans.RltdPties.Dbtr != null)
						{
							strSenderRecipient += " " + entrytrans.RltdPties.Dbtr.Pty.Nm;
							strHelpBLTxt += " " + m_strMemoSenderRecipientPrefix + entrytrans.RltdPties.Dbtr.Pty.Nm;
						}
						if (entrytrans.RltdPties.DbtrAcct != null)
						{
							strSenderRecipient += " " + entrytrans.RltdPties.DbtrAcct.Id.Iban;
						}
						if (entrytrans.RltdAgts != null && entrytrans.RltdAgts.DbtrAgt != null && entrytrans.RltdAgts.DbtrAgt.FinInstnId != null)
						{
							strSenderRecipient += " " + entrytrans.RltdAgts.DbtrAgt.FinInstnId.Bicfi;
						}
					}
				}
			}

			if (!string.IsNullOrEmpty(strSenderRecipient))
			{
				strSenderRecipient = strSenderRecipient.Trim();
			}
			// Memo layout matches the other readers: parties line, CRLF, then purpose prefix and
			// collected lines.
			string strBLAG = m_strMemoSenderRecipientPrefix + strSenderRecipient + "\r\n" + m_strMemoVerwendungszwPrefix + sbBLAGText.ToString();

			hBuchung.SetValues(dt, d, m_hBank.Sachkonto, null, strHelpBLTxt, strBLAG);
			return true;
		}
		#endregion


		#endregion public methods
	}
}
