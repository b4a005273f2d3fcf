/*
 * Exposes static entry points for a host program that passes ANSI string pointers and
 * StringBuilder buffers. Through them the host works with FinTS/HBCI bank contacts stored in a
 * folder: it can count and list contacts, open the admin dialog, send SEPA orders, fetch
 * statements and read balances. Init must run first, because the contact operations read the
 * folder path it stores. Each operation reopens the contact folder and picks a contact. It then
 * resolves the account by IBAN, by the IBAN's bank code and account number, or by plain account
 * number. ContactList and DownloadStatements use a two-call handshake: the first call computes and
 * caches a string and reports its length, and the second copies it out and clears the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;

using System.Windows.Forms;
using Galvira.FinTS;
using Galvira.FinTS.Online;
using Galvira.FinTS.Forms;
using Galvira.FinTS.Banks;
using Galvira.Sepa;
using System.Runtime.InteropServices;
using System.Threading;
using Galvira.Swift;
using Newtonsoft.Json;

namespace BELDALIO
{
    public static class LANRAVAN_HBCI
    {
        /// <summary>
        /// Cached JSON result of the last DownloadStatements request. It is kept between the sizing
        /// call and the copy-out call, and cleared once copied.
        /// </summary>
        private static string currentStatements = "";
        /// <summary>
        /// Cached newline-separated contact list, waiting for its copy-out call in ContactList.
        /// </summary>
        private static string currentContacts = "";
        private static string currentProductName = "";
        /// <summary>
        /// Contact folder set by Init. It is left empty when the folder does not exist, so the
        /// later Directory.Exists checks fail and the operations show a message instead of working.
        /// </summary>
        private static String contactFolderPath;
        
        /// <summary>
        /// Reads two ANSI strings from native pointers, registers the product name with the FinTS
        /// dialog and forces TLS 1.2 for outgoing connections. Returns 1 when the contact folder
        /// exists and is stored, and 0 when it is missing or anything throws.
        /// </summary>
        public static Int32 Init(IntPtr cFolderPathPtr, IntPtr productNamePtr)
        {
            try
            {
                String cFolderPath = Marshal.PtrToStringAnsi(cFolderPathPtr);
                String productName = Marshal.PtrToStringAnsi(productNamePtr);
                // Cleared before the check, so a failed Init never leaves an earlier folder in
                // place.
                contactFolderPath = string.Empty;
                currentProductName = productName;
                FinDialog.ProductRegisterNo = currentProductName;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                if (!Directory.Exists(cFolderPath))
                {
                    MessageBox.Show("Kontaktverzeichnis " + cFolderPath + " nicht gefunden!");
                    return 0;
                }
                else
                {
                    contactFolderPath = cFolderPath;
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // Appends each inner exception message on its own line. The loop stops at the
                // first inner exception whose message is empty, even if deeper ones exist.
                Exception innerException = ex.InnerException;
                String s = "Fehler!\r\n" + ex.Message;
                while (innerException != null && !string.IsNullOrEmpty(innerException.Message))
                {
                    s = s + "\r\n" + innerException.Message;
                    innerException = innerException.InnerException;
                }
                MessageBox.Show(s);
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 if any contact in the folder holds the account, using the matching rules of
        /// FindContact, else 0. A missing folder also shows a message and yields 0.
        /// </summary>
        public static Int32 HasContact(String blz, String account)
        {
            FinContact contact = FindContact(contactFolderPath, account, blz);

            return ((contact != null) ? 1 : 0);
        }

        /// <summary>
        /// Counts contacts, not accounts: each contact adds at most one, because every match either
        /// ends that contact's branch or continues to the next contact. Contacts without UPD are
        /// skipped.
        /// </summary>
        public static Int32 FindContactsCount(String blz, String account)
        {
            if (!Directory.Exists(contactFolderPath))
            {
                MessageBox.Show("Kontaktverzeichnis " + contactFolderPath + " nicht gefunden!");
                return 0;
            }

            FinContactFolder folder = new FinContactFolder(contactFolderPath, "");

            int cntContacts = 0;
            
            foreach (FinContact contact in folder)
            {
                if (contact.UPD != null)
                {
                    // A direct match needs the contact's own bank code to equal blz and the
                    // account to exist under that code. Otherwise the looser IBAN and
                    // account-number checks below apply to the same contact.
                    if (contact.BankCode == blz && contact.UPD.FindAccount(blz, account) != null)
                        cntContacts++;
                    else
                    {
                        // The captured value is tested with IsNull. When the account is not taken
                        // as an IBAN, only the plain account-number check at the end runs.
                        SepaIBAN ibanAccount = SepaIBAN.TryCapture(account);

                        if (!ibanAccount.IsNull)
                        {
                            if (contact.UPD.FindAccount(ibanAccount) != null)
                            {
                                cntContacts++;
                                // continue skips the final plain-number check, so a contact that
                                // would match twice is still counted once.
                                continue;
                            }
                            if (contact.UPD.FindAccount(ibanAccount.BankCode, ibanAccount.AcctNo) != null)
                            {
                                cntContacts++;
                                continue;
                            }
                            if (contact.UPD.FindAccount((string)null, ibanAccount.AcctNo) != null)
                            {
                                cntContacts++;
                                continue;
                            }
                        }
                        // Reached when the account is not an IBAN or no IBAN-based lookup matched.
                        // The raw string is looked up as an account number with no bank code.
                        if (contact.UPD.FindAccount((string)null, account) != null)
                            cntContacts++;
                    }
                    
                }
            }
            
            return cntContacts;
        }

        /// <summary>
        /// Two-call protocol. Call with resLength 0 to build the list, cache it and receive its
        /// length plus one. Call again with that value to have the cached text appended to result
        /// and the cache cleared. Example: two contacts rendering as A and B give "A\nB" of length
        /// 3, so resLength becomes 4 and the second call copies Substring(0, 3).
        /// </summary>
        public static void ContactList(StringBuilder result, ref IntPtr resLength)
        {
            if (resLength.ToInt32() > 0 && !string.IsNullOrEmpty(currentContacts))
            {
                // resLength minus one must not exceed the cached length, so the caller has to pass
                // back the reported size or a smaller one.
                result.Append(currentContacts.Substring(0, resLength.ToInt32() - 1));
                currentContacts = string.Empty;
                return;
            }  
            else
            {
                FinContactFolder folder = new FinContactFolder(contactFolderPath, "");

                string lResult = string.Empty;
                char[] delimiterChars = { '\n' };

                foreach (FinContact contact in folder)
                {
                    // Each contact is turned into text by its ToString and followed by a newline.
                    lResult += contact + delimiterChars[0].ToString();
                }

                // Drops the newline after the last contact, so entries are separated but not
                // terminated.
                lResult = lResult.TrimEnd(delimiterChars);

                // With no contacts, nothing is cached and resLength keeps the value the caller
                // passed.
                if (!string.IsNullOrEmpty(lResult))
                {
                    currentContacts = lResult;
                    // A length is reported only on the sizing call. A call with a positive
                    // resLength and an empty cache rebuilds and caches the list without changing
                    // resLength.
                    if (resLength.ToInt32() == 0)
                    {
                        resLength = new IntPtr(lResult.Length + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the modal FinTS admin dialog on the contact folder. Bank data comes from
        /// FinBanks.dat in the given data path when that file exists; otherwise no bank file is
        /// passed.
        /// </summary>
        public static void StartAdmin(IntPtr dataPathPtr)
        {
            String dataPath = Marshal.PtrToStringAnsi(dataPathPtr);
            FinBanksFile banksFile = null;
            string str = Path.Combine(dataPath, "FinBanks.dat");
            if (File.Exists(str))
            {
                banksFile = new FinBanksFile();
                banksFile.Load(str);
            }
            FinAdmin finAdmin = new FinAdmin(new FinContactFolder(contactFolderPath, ""), banksFile);
            FinAdminMainForm finAdminMainForm = new FinAdminMainForm(finAdmin);
            // ShowDialog blocks until the admin window closes.
            finAdminMainForm.ShowDialog();
        }

        /// <summary>
        /// Sends a SEPA order described by the pain XML in xmlSepa. Returns 1 after the order is
        /// handed to FinScriptSendOrder and -1 when no contact is found or an exception occurs.
        /// Returns -2 when the account is unknown, -4 when no order type fits the document, -5 when
        /// the bank does not support that order type, and -6 when it does not support the pain
        /// format.
        /// </summary>
        public static Int32 TransferSEPA(String strContact, String strBankCode, String strAccount, String sPIN, String xmlSepa)
        {
            try
            {
                FinContactFolder folder = new FinContactFolder(contactFolderPath, "");
                FinContact contact = null;
                // A named contact is tried first. An empty or unknown name falls back to searching
                // all contacts by account and bank code.
                if (!string.IsNullOrEmpty(strContact))
                    contact = folder.FindContact(strContact);

                if (contact == null)
                {
                    // try to find contact by account (Fidor)
                    contact = FindContact(contactFolderPath, strAccount, strBankCode);
                }

                if (contact == null)
                {
                    MessageBox.Show("Kein Kontakt für Konto " + strAccount + "\nBank " + strBankCode + "\ngefunden!");
                    return -1;
                }

                FinAcctMvmtsSpecifiedPeriodBuilder builder = new FinAcctMvmtsSpecifiedPeriodBuilder(contact);
                if (contact.UPD == null)
                {
                    MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                    return -2;
                }

                FinAcctInfo acctInfo = null;
                // Account lookup order: the exact IBAN first, then the IBAN's bank code with its
                // account number, then that account number alone, and finally the raw string as an
                // account number.
                SepaIBAN ibanAccount = SepaIBAN.TryCapture(strAccount);
                if (!ibanAccount.IsNull)
                {
                    acctInfo = contact.UPD.FindAccount(ibanAccount);
                    if (acctInfo == null)
                    {
                        acctInfo = contact.UPD.FindAccount(ibanAccount.BankCode, ibanAccount.AcctNo);
                        if (acctInfo == null)
                            acctInfo = contact.UPD.FindAccount((string)null, ibanAccount.AcctNo);
                    }
                }

                if (acctInfo == null)
                    acctInfo = contact.UPD.FindAccount((string)null, strAccount);
                if (acctInfo == null)
                {
                    MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                    return -2;
                }

                // The XML is parsed before the builder is chosen, because the document's HBCI
                // segment type decides which builder Create returns.
                SepaDocument sepaDocument = SepaDocument.NewDocumentXml(XmlReader.Create((TextReader)new StringReader(xmlSepa)));
                // Transaction PIN
                if (contact.SecurityMediaType == FinSecurityMediaType.PinTanMediaIndexed || contact.SecurityMediaType == FinSecurityMediaType.PinTanIndexed)
                    contact.PIN = sPIN;
                // The PIN is stored on the contact only for the two indexed PIN/TAN media types;
                // other types keep the PIN the contact already holds.
                FinSepaOrderBuilder orderBuilder = FinSepaOrderBuilder.Create(contact, sepaDocument.HbciSegmentType);
                if (orderBuilder == null)
                {
                    MessageBox.Show("Keine HBCI-Auftragsart für SEPA-Dokument bekannt!");
                    return -4;
                }
                if (!((FinOrderBuilder)orderBuilder).IsSupported)
                {
                    MessageBox.Show("HBCI-Auftragsart " + sepaDocument.HbciSegmentType + " von Bank nicht unterstützt!");
                    return -5;
                }
                // The bank must also list the document's pain identifier among its SEPA formats,
                // or no order is built.
                if (orderBuilder.FindSepaFormat(sepaDocument.MessageInfo.PainIdentifier) == null)
                {
                    MessageBox.Show("SEPA-Format " + (object)sepaDocument.MessageInfo.PainIdentifier + " von Bank nicht unterstützt!");
                    return -6;
                }
                Galvira.FinTS.FinOrder fo = orderBuilder.Build(acctInfo.Acct, sepaDocument);
                // No owner window is passed. The method returns 1 once Execute returns, without
                // examining the order's outcome.
                FinScriptSendOrder.Execute((IWin32Window)null, contact, fo, (string)null);
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler im TransferSEPA");
                return -1;
            }
        }

        /// <summary>
        /// Fetches booked transactions for an account and period, using the same two-call protocol
        /// as ContactList. The first call with resLength 0 runs the bank request, caches the JSON
        /// and sets resLength to its length plus one; the second call copies it into result. The
        /// JSON is {"mt940": text} when the bank supports the period order, else {"camt":
        /// [documents]}. On a failure or a cancelled prompt, nothing is cached.
        /// </summary>
        public static void DownloadStatements(String strContact, String strAccount, String strPin, String strFrom, String strTo, StringBuilder result, ref IntPtr resLength)
        {
            if (resLength.ToInt32() > 0 && !string.IsNullOrEmpty(currentStatements))
            {
                result.Append(currentStatements.Substring(0, resLength.ToInt32() - 1));
                currentStatements = string.Empty;
                return;
            }
            try
            {
            FinContactFolder folder = new FinContactFolder(contactFolderPath, "");
            // Unlike TransferSEPA, the contact must be named here; there is no fallback search by
            // account.
            FinContact contact = folder.FindContact(strContact);

            if (contact == null)
            {
                MessageBox.Show("Kontakt " + strContact + " nicht gefunden!");
                return;
            }
            else if (contact.UPD == null)
            {
                MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                return;
            }
            FinAcctInfo acctInfo = null;
            SepaIBAN ibanAccount = SepaIBAN.TryCapture(strAccount);
            if (!ibanAccount.IsNull)
            {
                acctInfo = contact.UPD.FindAccount(ibanAccount);
                if (acctInfo == null)
                {
                    acctInfo = contact.UPD.FindAccount(ibanAccount.BankCode, ibanAccount.AcctNo);
                    if (acctInfo == null)
                        acctInfo = contact.UPD.FindAccount((string)null, ibanAccount.AcctNo);
                }
            }

            if (acctInfo == null)
                acctInfo = contact.UPD.FindAccount((string)null, strAccount);
            if (acctInfo == null)
            {
                MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                return;
            }
            // current
            SwiftDate cur = new SwiftDate(System.DateTime.Now);
            // An empty strFrom or strTo leaves a default SwiftDate in place. Non-empty values go
            // through DateTime.Parse with the current culture and land in the catch below when
            // they cannot be parsed.
            SwiftDate fromDate = new SwiftDate();
            SwiftDate toDate = new SwiftDate();
            if (!string.IsNullOrEmpty(strFrom))
                fromDate = new SwiftDate(System.DateTime.Parse(strFrom));
            if (!string.IsNullOrEmpty(strTo))
                toDate = new SwiftDate(System.DateTime.Parse(strTo));
            // An empty PIN is stored on the contact as null.
            if (string.IsNullOrEmpty(strPin))
                contact.PIN = null;
            else
                contact.PIN = strPin;

            string lResult = string.Empty;
            FinAcctMvmtsSpecifiedPeriodBuilder builder = new FinAcctMvmtsSpecifiedPeriodBuilder(contact);
            // MT940 period statements are preferred; the camt builder is used only when the bank
            // does not support them.
            if (((FinOrderBuilder)builder).IsSupported)
            {
                // The earliest date the bank serves is today minus the cutoff in days. With a
                // cutoff of 90 days and a requested start 120 days back, from is later than
                // fromDate, so the user is asked. Cancel returns with nothing cached, and OK keeps
                // the original start.
                var from = cur.AddDays(-builder.AcctMvmtDataCutoff);
                if (!string.IsNullOrEmpty(strFrom))
                    if (from > fromDate)
                        if (MessageBox.Show("Die Bank " + strContact + 
                                                         " erlaubt den Abruf von Auszügen nur " + builder.AcctMvmtDataCutoff + 
                                                         " Tage rückwärts. Bitte korrigieren Sie den Beginn des Abrufzeitraums auf mindestens " + 
                                                         from.ToDateTime().ToString("dd.MM.yy") + 
                                                         ". Andernfalls werden Ihre Angaben unter Umständen nicht korrekt berücksichtigt. Trotzdem fortfahren?",
                                                         "Zeitraum für Abfruf", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;

                // The order uses the requested dates unchanged, even after a cutoff prompt.
                FinAcctMvmtsSpecifiedPeriod fo2 = builder.Build(acctInfo.Acct, false, fromDate, toDate, 0, (string)null);
                FinScriptSendOrder.Execute((IWin32Window)null, contact, (FinOrder)fo2, (string)null);
                // The MT940 buffer is decoded as Windows-1252. A missing buffer or empty text
                // leaves lResult empty, so nothing is cached.
                var mt940 = _GetMT940ResponseData(fo2);
                if (!string.IsNullOrEmpty(mt940))
                    lResult = JsonConvert.SerializeObject(new
                                                                {
                                                                    mt940 = mt940
                                                                });
                
            }
            else
            {
                FinCamtStatementBuilder camtBuilder = new FinCamtStatementBuilder(contact);
                var from = cur.AddDays(-camtBuilder.AcctMvmtDataCutoff);
                if (!string.IsNullOrEmpty(strFrom))
                    if (from > fromDate)
                        if (MessageBox.Show("Die Bank " + strContact +
                                                         " erlaubt den Abruf von Auszügen nur " + camtBuilder.AcctMvmtDataCutoff +
                                                         " Tage rückwärts. Bitte korrigieren Sie den Beginn des Abrufzeitraums auf mindestens " +
                                                         from.ToDateTime().ToString("dd.MM.yy") +
                                                         ". Andernfalls werden Ihre Angaben unter Umständen nicht korrekt berücksichtigt. Trotzdem fortfahren?",
                                                         "Zeitraum für Abfruf", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;

                // If camt is unsupported as well, no order is sent and lResult stays empty.
                if (((FinOrderBuilder)camtBuilder).IsSupported)
                {
                    FinCamtStatement fo1 = camtBuilder.Build(acctInfo.Acct, fromDate, toDate);
                    FinScriptSendOrder.Execute((IWin32Window)null, contact, (FinOrder)fo1, (string)null);

                    // The Windows-1252 concatenation only tests whether any booked data came back.
                    // The JSON itself carries each buffer as a separate UTF-8-decoded string.
                    if (!string.IsNullOrEmpty(_GetCamtResponseData(fo1.BookedTransBuffers)))
                        lResult = JsonConvert.SerializeObject(new
                                                              {
                                                                  camt = ((IEnumerable<FinByteBuffer>)fo1.BookedTransBuffers).Select<FinByteBuffer, string>((Func<FinByteBuffer, string>)(b => System.Text.Encoding.GetEncoding("UTF-8").GetString(b.Bytes, b.Offset, b.Length))).ToList<string>()
                                                              });
                }
            }

            if (!string.IsNullOrEmpty(lResult))
            {
                // The cache is set whenever there is a result, but the length is reported only on
                // the sizing call.
                currentStatements = lResult;
                if (resLength.ToInt32() == 0)
                {
                    resLength = new IntPtr(currentStatements.Length + 1);
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler im DownloadStatements");
            }
                
        }
        
        /// <summary>
        /// Returns the first reported current balance in hundredths of the currency unit: an amount
        /// of 1234.56 becomes 123456, and Convert.ToInt64 rounds any remaining fraction. Returns -1
        /// when the contact is missing, the balance order is unsupported, or the request fails or
        /// yields no balance, and -2 when the account is unknown. strBankCode appears only in a
        /// message.
        /// </summary>
        public static Int64 Balance(String strContact, String strAccount, String strBankCode, String strPin)
        {
            try
            {
                FinContactFolder folder = new FinContactFolder(contactFolderPath, "");
                FinContact contact = folder.FindContact(strContact);

                if (contact == null)
                {
                    MessageBox.Show("Kein Kontakt für Konto " + strAccount + "\nBank " + strBankCode + "\ngefunden!");
                    return -1;
                }
                else if (contact.UPD == null)
                {
                    MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                    return -2;
                }
                FinAcctInfo acctInfo = null;
                SepaIBAN ibanAccount = SepaIBAN.TryCapture(strAccount);
                if (!ibanAccount.IsNull)
                {
                    acctInfo = contact.UPD.FindAccount(ibanAccount);
                    if (acctInfo == null)
                    {
                        acctInfo = contact.UPD.FindAccount(ibanAccount.BankCode, ibanAccount.AcctNo);
                        if (acctInfo == null)
                            acctInfo = contact.UPD.FindAccount((string)null, ibanAccount.AcctNo);
                    }
                }

                if (acctInfo == null)
                    acctInfo = contact.UPD.FindAccount((string)null, strAccount);
                // acctInfo is the matched account of the contact and is used as the order account
                // below.
                if (acctInfo == null)
                {
                    MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                    return -2;
                }
                else
                {
                    string lBankCode = contact.BankCode;
                    FinAcct fAcct = acctInfo.Acct;
                    FinAcctBalBuilder builder = new FinAcctBalBuilder(contact);
                    // An unsupported balance order returns -1 without showing a message.
                    if (!((FinOrderBuilder)builder).IsSupported)
                        return -1;
                    var fAcctBal = builder.Build(fAcct, false);
                    if (string.IsNullOrEmpty(strPin))
                        contact.PIN = null;
                    else
                        contact.PIN = strPin;

                    try
                    {
                        // Runs the order on a worker thread with the credential and TAN procedure
                        // forms, not through FinScriptSendOrder. Errors inside the bank dialog are
                        // shown there; anything escaping to this point returns -1 without a
                        // message.
                        ExecuteOrderWithoutDialog(contact, fAcctBal);
                        // Requires Success plus at least one balance entry; otherwise control
                        // falls through to the final -1.
                        if (fAcctBal.Success && fAcctBal.AcctBals != null && fAcctBal.AcctBals.Length > 0) {
                            return Convert.ToInt64(fAcctBal.AcctBals[0].CurrentBal.Amount * 100);
                        }
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler im Balance");
                return -1;
            }
        }

        /// <summary>
        /// Decodes the single MT940 buffer of the period order as Windows-1252 text, or returns
        /// null when the bank sent none.
        /// </summary>
        private static string _GetMT940ResponseData(FinAcctMvmtsSpecifiedPeriod aAcctMvmts)
        {
            FinByteBuffer mt940 = aAcctMvmts.BookedTransBuffer;
            if (mt940 == null) {
                return (string)null;
            }
            return Encoding.GetEncoding(1252).GetString(mt940.Bytes, mt940.Offset, mt940.Length);
        }

        /// <summary>
        /// Concatenates all camt buffers decoded as Windows-1252. Null input gives null and an
        /// empty sequence gives an empty string; DownloadStatements uses the result only as a
        /// presence test.
        /// </summary>
        private static string _GetCamtResponseData(IEnumerable<FinByteBuffer> vBuffer)
        {
            if (vBuffer == null)
                return null;

            StringBuilder bookedTransCamt = new StringBuilder();
            foreach (FinByteBuffer buffer in vBuffer)
            {
                string camt = Encoding.GetEncoding("Windows-1252").GetString(buffer.Bytes, buffer.Offset, buffer.Length);
                bookedTransCamt.Append(camt);
            }
            return bookedTransCamt.ToString();
        }

        /// <summary>
        /// Returns the first contact, in folder enumeration order, that holds the account, using
        /// the same tests and order as FindContactsCount. Returns null when the folder is missing,
        /// after showing a message, or when nothing matches.
        /// </summary>
        private static FinContact FindContact(String contactFolderPath, String account, String blz)
        {
            if (!Directory.Exists(contactFolderPath))
            {
                MessageBox.Show("Kontaktverzeichnis " + contactFolderPath + " nicht gefunden!");
                return null;
            }
            FinContactFolder folder = new FinContactFolder(contactFolderPath, "");
            foreach (FinContact contact in folder)
            {
                if (contact.UPD != null)
                {
                    // The bank-code match is tried first. If it fails, the IBAN and plain-number
                    // checks run for the same contact before the loop moves to the next one.
                    if (contact.BankCode == blz && contact.UPD.FindAccount(blz, account) != null)
                        return contact;
                    else
                    {
                        SepaIBAN ibanAccount = SepaIBAN.TryCapture(account);
                        if (!ibanAccount.IsNull)
                        {
                            if (contact.UPD.FindAccount(ibanAccount) != null)
                                return contact;
                            else if (contact.UPD.FindAccount(ibanAccount.BankCode, ibanAccount.AcctNo) != null)
                                return contact;
                            else if (contact.UPD.FindAccount((string)null, ibanAccount.AcctNo) != null)
                                return contact;
                        }
                        if (contact.UPD.FindAccount((string)null, account) != null)
                            return contact;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Executes one order outside FinScriptSendOrder. A hidden docket form owns the credential
        /// and TAN procedure forms handed to the credential manager. The bank dialog runs on a
        /// worker thread while this thread keeps pumping window messages. Returns only after the
        /// worker has ended and the banking object and form are disposed.
        /// </summary>
        public static void ExecuteOrderWithoutDialog(FinContact aContact, Galvira.FinTS.FinOrder aOrder)
        {
            FinDocketForm aWin = new FinDocketForm();
            FinCredentialForm credentialForm = new FinCredentialForm(aWin);
            FinTanProcForm tanProcedureForm = new FinTanProcForm(aWin);
            FinCredentialManager aCredentialManager = new FinCredentialManager(new FinBankingPinStore(), credentialForm, tanProcedureForm, tanProcedureForm);
            FinBanking m_aBanking = new FinBanking(aContact, aCredentialManager, null);
            // Captured by the lambda and cleared in its finally block, so the wait loop below ends
            // on success, failure or exception alike.
            bool m_fThreadActive = true;
            Thread aThread = new Thread(() =>
            {
                try
                {
                    // SendOrder runs only if BeginDialog succeeds, while TermDialog in finally
                    // runs in every case.
                    if (m_aBanking.BeginDialog(null).IsSuccess)
                        m_aBanking.SendOrder(aOrder);
                    return;
                }
                catch (Exception ex)
                {
                    // Exceptions are shown from the worker thread and not rethrown, so callers
                    // learn the outcome only from the order object, as Balance does with Success.
                    MessageBox.Show(ex.Message);
                    return;
                }
                finally
                {
                    m_aBanking.TermDialog();
                    m_fThreadActive = false;
                }
            });
            aThread.Start();
            // Application.DoEvents keeps this thread's message loop running so the forms stay
            // responsive, and the 20 ms sleep limits busy waiting.
            while (m_fThreadActive)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Join waits for the worker to exit completely after the flag drops, before the
            // banking object it used is disposed.
            aThread.Join();
            m_aBanking.Dispose();
            m_aBanking = (FinBanking)null;
            aWin.Dispose();
            aWin = (FinDocketForm)null;
        }
    }
}
