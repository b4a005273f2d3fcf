/*
 * Reads ISO 20022 camt.053 bank statements, either plain or packed in a ZIP archive, into a list
 * of preview bookings. The public ReadFile picks a country variant (German, Austrian or Swiss
 * schema) from the accounting context. It unpacks ZIP entries to the temp folder and has
 * ALVOTROCreator deserialize each file. It then hands every entry to the matching Read…Buchungen
 * method, which fills one Buchung through SetValues. The results collect in m_listBuchungen, which
 * each call replaces, and m_hBank is stored before any reader runs because the readers post
 * against its Sachkonto.
 */
using CAMT53_AT;
using CAMT53_CHV2;
using CAMT53_V2;
using ALVOTRO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using System.Text;
using System.Linq;
using System.IO;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
	/// <summary>
	/// One class covers all country variants; each reader method is virtual, so a derived parser
	/// can change how a single entry becomes a Buchung.
	/// </summary>
	public class CAMT53V2Parser : CustomCSVBankParser
	{
		public CAMT53V2Parser()
			: base()
		{
			this.Name = "CAMT 53 V2";
			// Only the display name differs for Swiss accounting contexts.
			if (AppContext.Context.FibuIsCH())
			{
				this.Name = "CAMT 53 V2 (ISO-20022)";
			}
			// Any file extension is accepted, because the file may be a ZIP archive or a single
			// statement.
			this.FileExtension = ".*";
			this.IsFixFormat = true;
		}
		public override bool ReadFile(string strFilename, HausbankKonto hBank)
		{
			// For Austrian accounting the Austrian schema is tried first. If that read fails for
			// any reason, the same file is read again with the German schema.
			if (AppContext.Context.FibuIsAT())
			{
				bool b = ReadFile(strFilename, hBank, 1);
				if (!b)
				{
					b = ReadFile(strFilename, hBank, 0);
				}
				return b;
			}
			else
			{
				// Passing -1 makes the worker derive the variant from the context, which here
				// means Swiss (2) or German (0).
				return ReadFile(strFilename, hBank, -1);
			}
		}
		/// <summary>
		/// land selects the schema: 0 German, 1 Austrian, 2 Swiss, -1 derived from the context. On
		/// any failure it returns false, usually after an error box, and m_listBuchungen keeps
		/// whatever was added before the failure. On success the list holds the non-zero bookings
		/// of all files, sorted by date.
		/// </summary>
		public bool ReadFile(string strFilename, HausbankKonto hBank, int land)
		{
			m_hBank = hBank;
			List<string> strlistFiles = new List<string>();
			string strPfad = UtilCol.GetTempPath();
			if (m_listBuchungen != null)
			{
				m_listBuchungen = null;
			}
			// Every call starts from a fresh list, so bookings from an earlier import are
			// discarded.
			m_listBuchungen = new LinkedList<Buchung>();
			if (land == -1)
			{
				land = 0; // Default: Deutschland
				if (AppContext.Context.FibuIsAT())
				{
					land = 1;
				}
				if (AppContext.Context.FibuIsCH())
				{
					land = 2;
				}
			}
			// Only the extensions .zip and .ZIP are treated as archives. A mixed-case name such as
			// .Zip is read as a plain statement.
			if (strFilename.EndsWith(".zip") || strFilename.EndsWith(".ZIP"))
			{
				ZipFile zipFile = null;
				try
				{
					FileStream fileStream = File.OpenRead(strFilename);
					zipFile = new ZipFile(fileStream);
					int iEntry = 0;
					foreach (ZipEntry entry in zipFile)
					{
						if (entry.IsFile)
						{
							// Directory parts of the entry name are dropped; the running number
							// keeps entries of the same name in different folders apart.
							string strEntryFilename = (iEntry++).ToString() + "_" + Path.GetFileName(entry.Name);
							// This is the copy buffer for StreamUtils.Copy; its size only affects
							// chunking, not the extracted content.
							byte[] arrData = new byte[4096];
							Stream zipStream = zipFile.GetInputStream(entry);
							// A leftover file of the same name from an earlier import is removed
							// before File.Create writes the entry.
							if (File.Exists(strPfad + strEntryFilename))
							{
								UtilCol.DeleteFile(strPfad + strEntryFilename);
							}
							using (FileStream streamWriter = File.Create(strPfad + strEntryFilename))
							{
								StreamUtils.Copy(zipStream, streamWriter, arrData);
								strlistFiles.Add(strPfad + strEntryFilename);
							}
						}
					}
				}
				catch (Exception)
				{
					// An archive that cannot be opened or read ends the import without a message,
					// leaving the booking list empty.
					return false;
				}
				finally
				{
					if (zipFile != null)
					{
						// Because the ZipFile is made the owner of the stream, Close also closes
						// the FileStream opened above.
						zipFile.IsStreamOwner = true;
						zipFile.Close();
					}
				}
			}
			else // Datei direkt anhängen
			{
				strlistFiles.Add(strFilename);
			}
			Buchung hBuchung = new Buchung();
			try
			{
				List<Buchung> myList = new List<Buchung>();
				foreach (string strFile in strlistFiles)
				{
					switch (land)
					{
						case 0: // Deutschland

							// A null result, whether from the reader or from the as cast to the
							// German Document type, aborts the whole import, including any
							// remaining ZIP entries.
							CAMT53_V2.Document camt = ALVOTRO.ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.camt_053_001_02, strFile) as CAMT53_V2.Document;
							if (camt == null)
							{
								Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
								return false;
							}
							foreach (CAMT53_V2.AccountStatement2 kontoauszug in camt.BkToCstmrStmt.Stmt)
							{
								foreach (CAMT53_V2.ReportEntry2 entry in kontoauszug.Ntry)
								{
									hBuchung = new Buchung();
									if (ReadDEBuchungen(entry, hBuchung))
									{
										// Entries without an amount, or with an amount of zero,
										// are skipped silently. Only the bookings that are kept
										// get the current pool and the preview type.
										if (hBuchung.Betrag.HasValue)
											if (hBuchung.Betrag.Value != 0)
											{
												hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
												hBuchung.Type = BuchungsType.ImportBankPreview;
												m_listBuchungen.AddLast(hBuchung);
											}
									}
									else
									{
										Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
										return false;
									}
								}
							}
							break;

						case 1: // Österreich
							CAMT53_AT.Document camt_at = ALVOTRO.ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.camt_053_001_02_Austria, strFile) as CAMT53_AT.Document;
							if (camt_at == null)
							{
								// Unlike the other variants, this branch returns false without an
								// error box, so the Austrian-then-German retry in the public
								// ReadFile stays silent when the file is German.
								return false;
							}
							foreach (CAMT53_AT.AccountStatement2 kontoauszug in ((CAMT53_AT.BankToCustomerStatementV02)camt_at.BkToCstmrStmt).Stmt)
							{
								// Statements without entries are allowed in this branch and simply
								// add nothing.
								if (kontoauszug.Ntry != null)
								{
									foreach (CAMT53_AT.ReportEntry2 entry in kontoauszug.Ntry)
									{
										hBuchung = new Buchung();
										if (ReadATBuchungen(entry, hBuchung))
										{
											if (hBuchung.Betrag.HasValue)
												if (hBuchung.Betrag.Value != 0)
												{
													hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
													hBuchung.Type = BuchungsType.ImportBankPreview;
													m_listBuchungen.AddLast(hBuchung);
												}
										}
										else
										{
											Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
											return false;
										}
									}
								}
							}
							break;

						case 2: // Schweiz
							CAMT53_CHV2.Document camt_ch = ALVOTRO.ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.camt_053_001_02_Switzerland, strFile) as CAMT53_CHV2.Document;
							if (camt_ch == null)
							{
								Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
								return false;
							}

							// Every statement of a Swiss file is read. Each transaction detail
							// becomes its own booking, so one batched entry yields several
							// bookings. An entry without details (e.g. a fee) is booked once with
							// its own amount.
							foreach (var stmtCH in camt_ch.BkToCstmrStmt.Stmt)
							foreach (CAMT53_CHV2.ReportEntry4 zahlungen in stmtCH.Ntry ?? new CAMT53_CHV2.ReportEntry4[0])
							{
								// A missing NtryDtls is replaced by one empty detail block, so an
								// entry without details still passes once through the inner loop.
								foreach (CAMT53_CHV2.EntryDetails3 zahlungsdetails in zahlungen.NtryDtls ?? new[] { new CAMT53_CHV2.EntryDetails3() })
								{
									// A missing TxDtls becomes one placeholder transaction
									// carrying the entry's Amt. For example, an entry of 300.00
									// with three transactions of 100.00 gives three bookings of
									// 100.00, while a fee entry without details gives one booking
									// of its own amount.
									foreach (CAMT53_CHV2.EntryTransaction4 zahler in zahlungsdetails.TxDtls ?? new[] { new CAMT53_CHV2.EntryTransaction4 { Amt = zahlungen.Amt } })
									{
										hBuchung = new Buchung();
										if (ReadCHBuchungen(zahlungen, zahlungsdetails, zahler, hBuchung))
										{
											if (hBuchung.Betrag.HasValue)
												if (hBuchung.Betrag.Value != 0)
												{
													hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
													hBuchung.Type = BuchungsType.ImportBankPreview;
													m_listBuchungen.AddLast(hBuchung);
												}
										}
										else
										{
											Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
											return false;
										}
									}
								}
							}
							break;
					}
				}
				// The bookings of all files are sorted by date (entries of one day keep their order).
				myList = m_listBuchungen.OrderBy(bu => { return bu.Datum; }).ToList();
				m_listBuchungen = new LinkedList<Buchung>(myList);
			}
			catch (Exception ex)
			{
				// Any exception from parsing or from reading an entry, such as a missing BookgDt
				// or amount, is shown with its message and ends the import with false.
				Lanravan.UI.MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds one booking from a Swiss entry, one of its detail blocks and one transaction. It
		/// never returns false itself; failures surface as exceptions, which ReadFile catches.
		/// </summary>
		public virtual bool ReadCHBuchungen(CAMT53_CHV2.ReportEntry4 zahler, CAMT53_CHV2.EntryDetails3 details, CAMT53_CHV2.EntryTransaction4 transaction, Buchung hBuchung)
		{
			DateTime date = System.Convert.ToDateTime(zahler.BookgDt.Item);
			// The transaction amount is used if present; otherwise the instructed amount is used.
			// For the placeholder transaction built in ReadFile, this is the entry amount.
			decimal value = (transaction.Amt != null ? System.Convert.ToDecimal(transaction.Amt.Value) : System.Convert.ToDecimal(transaction.AmtDtls.InstdAmt.Amt.Value));
			// A debit on either the batch or the entry makes the amount negative, so a debit entry
			// of 100.00 becomes -100.00.
			if ((details.Btch != null && details.Btch.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT) || zahler.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT)
			{
				value = decimal.Negate(value);
			}
			StringBuilder strBuMemo = new StringBuilder();
			var strPayer = string.Empty;
			string sRef = string.Empty;
			// The reference is the entry's NtryRef, else the transaction's EndToEndId, else empty.
			// It also becomes the first memo line.
			if (!string.IsNullOrEmpty(zahler.NtryRef))
			{
				sRef = zahler.NtryRef;
			}
			else if (transaction.Refs != null && !string.IsNullOrEmpty(transaction.Refs.EndToEndId))
			{
				sRef = transaction.Refs.EndToEndId;
			}
			strBuMemo.AppendLine(sRef);
			if (transaction.Refs != null)
			{
				// A null TxId or MndtId still adds an empty line, so whenever Refs exists the memo
				// keeps one line per reference field.
				strBuMemo.AppendLine(transaction.Refs.TxId ?? "");
				strBuMemo.AppendLine(transaction.Refs.MndtId ?? "");
			}
			if (transaction.RmtInf != null && transaction.RmtInf.Ustrd != null)
			{
				foreach (string Ustrd in transaction.RmtInf.Ustrd)
				{
					strBuMemo.AppendLine(Ustrd);
				}
			}

			strPayer = String.Empty;
			if (transaction.RltdPties != null)
			{
				// On a debit the counterparty is the creditor, on a credit the debtor. Name,
				// account identifier Item and BIC are joined with leading spaces, which are
				// trimmed below.
				if ((details.Btch != null && details.Btch.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT) || zahler.CdtDbtInd == CAMT53_CHV2.CreditDebitCode.DBIT)
				{
					if (transaction.RltdPties.Cdtr != null)
					{
						strPayer += " " + transaction.RltdPties.Cdtr.Nm;
					}
					if (transaction.RltdPties.CdtrAcct != null && transaction.RltdPties.CdtrAcct.Id != null)
					{
						strPayer += " " + (transaction.RltdPties.CdtrAcct.Id.Item)?.ToString();
					}
					if (transaction.RltdAgts != null && transaction.RltdAgts.CdtrAgt != null && transaction.RltdAgts.CdtrAgt.FinInstnId != null)
					{
						strPayer += " " + transaction.RltdAgts.CdtrAgt.FinInstnId.BICFI;
					}
				}
				else
				{
					if (transaction.RltdPties.Dbtr != null)
					{
						strPayer += " " + transaction.RltdPties.Dbtr.Nm;
					}
					if (transaction.RltdPties.DbtrAcct != null && transaction.RltdPties.DbtrAcct.Id != null)
					{
						strPayer += " " + (transaction.RltdPties.DbtrAcct.Id.Item)?.ToString();
					}
					if (transaction.RltdAgts != null && transaction.RltdAgts.DbtrAgt != null && transaction.RltdAgts.DbtrAgt.FinInstnId != null)
					{
						strPayer += " " + transaction.RltdAgts.DbtrAgt.FinInstnId.BICFI;
					}
				}
			}
			if (transaction.RmtInf != null && transaction.RmtInf.Strd != null)
			{
				foreach (CAMT53_CHV2.StructuredRemittanceInformation9 Strd in transaction.RmtInf.Strd)
				{
					// Each structured creditor reference overwrites ReferenzNummer, so when there
					// are several the last one is kept. Every one of them still appears in the
					// memo as a RefNr line.
					if (Strd.CdtrRefInf != null && !string.IsNullOrEmpty(Strd.CdtrRefInf.Ref))
					{
						hBuchung.ReferenzNummer = Strd.CdtrRefInf.Ref;
						strBuMemo.AppendLine("RefNr: " + hBuchung.ReferenzNummer);
					}
				}
			}
			if (!string.IsNullOrEmpty(strPayer))
			{
				strPayer = strPayer.Trim();
			}
			// Memo layout: the sender/recipient prefix and the counterparty, a line break, then
			// the purpose prefix followed by the collected memo lines.
			hBuchung.SetValues(date, value, m_hBank.Sachkonto, null, sRef, m_strMemoSenderRecipientPrefix + strPayer + "\r\n" + m_strMemoVerwendungszwPrefix + strBuMemo.ToString());
			return true;
		}
		/// <summary>
		/// Builds one booking from an Austrian entry. It looks only at the first detail block and
		/// its first transaction, so further transactions of a batched entry do not reach the memo.
		/// </summary>
		public virtual bool ReadATBuchungen(CAMT53_AT.ReportEntry2 entry, Buchung hBuchung)
		{
			DateTime date = System.Convert.ToDateTime(entry.BookgDt.Item);
			decimal value = System.Convert.ToDecimal(entry.Amt.Value);
			if (entry.CdtDbtInd == CAMT53_AT.CreditDebitCode.DBIT)
			{
				value = decimal.Negate(value);
			}
			StringBuilder strBuMemo = new StringBuilder();
			string strPayer;
			string sRef = string.Empty;
			strPayer = string.Empty;
			if (entry.NtryDtls != null)
			{
				CAMT53_AT.EntryDetails1 details = entry.NtryDtls[0];
				// The ?. yields null when the detail block has no TxDtls, and the entry's
				// AcctSvcrRef then becomes the reference.
				CAMT53_AT.EntryTransaction2 transaction = details.TxDtls?[0];
				if (transaction == null || transaction.Refs == null || string.IsNullOrEmpty(transaction.Refs.EndToEndId))
				{
					sRef = entry.AcctSvcrRef;
				}
				else
				{
					sRef = transaction.Refs.EndToEndId;
				}
				strBuMemo.AppendLine(sRef);
				if (transaction != null)
				{
					if (transaction.Refs != null)
					{
						// Blank TxId and MndtId values are skipped here; the Swiss and German
						// readers write a line for them regardless.
						if (!string.IsNullOrWhiteSpace(transaction.Refs.TxId))
						{
							strBuMemo.AppendLine(transaction.Refs.TxId);
						}
						if (!string.IsNullOrWhiteSpace(transaction.Refs.MndtId))
						{
							strBuMemo.AppendLine(transaction.Refs.MndtId);
						}
					}
					if (transaction.RmtInf != null)
					{
						if (transaction.RmtInf.Ustrd != null)
						{
							foreach (string Ustrd in transaction.RmtInf.Ustrd)
							{
								strBuMemo.AppendLine(Ustrd);
							}
						}
						if (transaction.RmtInf.Strd != null)
						{
							foreach (CAMT53_AT.StructuredRemittanceInformation7 Strd in transaction.RmtInf.Strd)
							{
								if (Strd.CdtrRefInf != null)
								{
									// Structured creditor references go into the memo only, so
									// ReferenzNummer stays unset in this variant.
									strBuMemo.AppendLine(Strd.CdtrRefInf.Ref);
								}
							}
						}
					}
					if (entry.CdtDbtInd == CAMT53_AT.CreditDebitCode.DBIT)
					{
						if (transaction.RltdPties != null)
						{
							if (transaction.RltdPties.Cdtr != null)
							{
								strPayer += " " + transaction.RltdPties.Cdtr.Nm;
								// The counterparty name is also appended to the reference. For
								// example, reference E2E1 with creditor name N becomes "E2E1 "
								// plus the sender/recipient prefix plus N.
								sRef += " " + m_strMemoSenderRecipientPrefix + transaction.RltdPties.Cdtr.Nm;
							}
							if (transaction.RltdPties.CdtrAcct != null)
							{
								strPayer += " " + (transaction.RltdPties.CdtrAcct.Id.Item)?.ToString();
							}
							if (transaction.RltdAgts != null && transaction.RltdAgts.CdtrAgt != null && transaction.RltdAgts.CdtrAgt.FinInstnId != null)
							{
								strPayer += " " + transaction.RltdAgts.CdtrAgt.FinInstnId.BIC;
							}
						}
					}
					else
					{
						if (transaction.RltdPties != null)
						{
							if (transaction.RltdPties.Dbtr != null)
							{
								strPayer += " " + transaction.RltdPties.Dbtr.Nm;
								sRef += " " + m_strMemoSenderRecipientPrefix + transaction.RltdPties.Dbtr.Nm;
							}
							if (transaction.RltdPties.DbtrAcct != null)
							{
								strPayer += " " + (transaction.RltdPties.DbtrAcct.Id.Item)?.ToString();
							}
							if (transaction.RltdAgts != null && transaction.RltdAgts.DbtrAgt != null && transaction.RltdAgts.DbtrAgt.FinInstnId != null)
							{
								strPayer += " " + transaction.RltdAgts.DbtrAgt.FinInstnId.BIC;
							}
						}
					}
				}
			}
			// An entry without NtryDtls reaches this point with an empty reference, counterparty
			// and memo, so only date and amount carry information.
			if (!string.IsNullOrEmpty(strPayer))
			{
				strPayer = strPayer.Trim();
			}
			hBuchung.SetValues(date, value, m_hBank.Sachkonto, null, sRef, m_strMemoSenderRecipientPrefix + strPayer + "\r\n" + m_strMemoVerwendungszwPrefix + strBuMemo.ToString());
			return true;
		}
		/// <summary>
		/// Same as the Austrian reader; missing Refs or RltdPties leave their parts out.
		/// </summary>
		public virtual bool ReadDEBuchungen(CAMT53_V2.ReportEntry2 entry, Buchung hBuchung)
		{
			DateTime date = System.Convert.ToDateTime(entry.BookgDt.Item);
			decimal value = System.Convert.ToDecimal(entry.Amt.Value);
			if (entry.CdtDbtInd == CAMT53_V2.CreditDebitCode.DBIT)
			{
				value = decimal.Negate(value);
			}
			StringBuilder strBuMemo = new StringBuilder();
			string strPayer;
			string sRef = string.Empty;
			strPayer = string.Empty;
			if (entry.NtryDtls != null)
			{
				// Only the first detail block and its first transaction are read. A detail block
				// without TxDtls leaves reference, memo and counterparty empty.
				CAMT53_V2.EntryDetails1 details = entry.NtryDtls[0];
				if (details.TxDtls != null)
				{
					CAMT53_V2.EntryTransaction2 transaction = details.TxDtls[0];
					if (transaction.Refs == null || string.IsNullOrEmpty(transaction.Refs.EndToEndId))
					{
						sRef = entry.AcctSvcrRef;
					}
					else
					{
						sRef = transaction.Refs.EndToEndId;
					}
					strBuMemo.AppendLine(sRef);
					if (transaction.Refs != null)
					{
						// StringBuilder.AppendLine with a null string writes only the line break,
						// so a missing TxId or MndtId produces an empty memo line.
						strBuMemo.AppendLine(transaction.Refs.TxId);
						strBuMemo.AppendLine(transaction.Refs.MndtId);
					}
					if (transaction.RmtInf != null && transaction.RmtInf.Ustrd != null)
					{
						foreach (string Ustrd in transaction.RmtInf.Ustrd)
						{
							strBuMemo.AppendLine(Ustrd);
						}
					}
					// Without related parties the counterparty stays empty and the reference is
					// left unchanged.
					if (transaction.RltdPties == null)
					{
					}
					else if (entry.CdtDbtInd == CAMT53_V2.CreditDebitCode.DBIT)
					{
						if (transaction.RltdPties.Cdtr != null)
						{
							strPayer += " " + transaction.RltdPties.Cdtr.Nm;
							sRef += " " + m_strMemoSenderRecipientPrefix + transaction.RltdPties.Cdtr.Nm;
						}
						if (transaction.RltdPties.CdtrAcct != null)
						{
							strPayer += " " + (transaction.RltdPties.CdtrAcct.Id.Item)?.ToString();
						}
						if (transaction.RltdAgts != null && transaction.RltdAgts.CdtrAgt != null && transaction.RltdAgts.CdtrAgt.FinInstnId != null)
						{
							strPayer += " " + transaction.RltdAgts.CdtrAgt.FinInstnId.BIC;
						}
					}
					else
					{
						if (transaction.RltdPties.Dbtr != null)
						{
							strPayer += " " + transaction.RltdPties.Dbtr.Nm;
							sRef += " " + m_strMemoSenderRecipientPrefix + transaction.RltdPties.Dbtr.Nm;
						}
						if (transaction.RltdPties.DbtrAcct != null)
						{
							strPayer += " " + (transaction.RltdPties.DbtrAcct.Id.Item)?.ToString();
						}
						if (transaction.RltdAgts != null && transaction.RltdAgts.DbtrAgt != null && transaction.RltdAgts.DbtrAgt.FinInstnId != null)
						{
							strPayer += " " + transaction.RltdAgts.DbtrAgt.FinInstnId.BIC;
						}
					}
				}
			}
			else if (entry.AddtlNtryInf != null && entry.AddtlNtryInf.Length > 0)
			{
				// An entry without details uses its additional entry text as both the reference
				// and the only memo line. If neither is present, all three stay empty.
				sRef = entry.AddtlNtryInf;
				strBuMemo.AppendLine(sRef);
			}
			if (!string.IsNullOrEmpty(strPayer))
			{
				strPayer = strPayer.Trim();
			}
			hBuchung.SetValues(date, value, m_hBank.Sachkonto, null, sRef, m_strMemoSenderRecipientPrefix + strPayer + "\r\n" + m_strMemoVerwendungszwPrefix + strBuMemo.ToString());
			return true;
		}
	}
}
