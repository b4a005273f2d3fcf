/*
 * Connects a host program to FinTS/HBCI online banking and to the PayPal transaction search
 * service through static methods that take plain strings and return integers or text. Init must
 * run first, because it stores the contact folder path that every later lookup, transfer, download
 * and balance call reads. The text-returning methods (PaypalDownloadStatements,
 * DownloadStatements, ContactList) use a two-call protocol: a call with resLength 0 builds the
 * text, keeps it in a static field and sets resLength to its length plus one; a second call with
 * that positive length appends the kept text to result and clears the field. Accounts are matched
 * by bank code and account number, then as an IBAN, then by the IBAN's parts, and finally by the
 * bare account number. Banking orders are sent either through FinScriptSendOrder or through
 * ExecuteOrderWithoutDialog, which runs the banking dialog on a worker thread while the caller
 * keeps pumping window messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Net;

using Galvira;
using Galvira.FinTS.Banks;
using Galvira.FinTS;
using Galvira.FinTS.Forms;
using Galvira.FinTS.Online;

using Galvira.Sepa;

using Galvira.Swift;
using Galvira.Iso20022;
using Galvira.Edifact;
using Galvira.ServicePaypal;

/// <summary>
/// All state lives in static fields, so every caller in the process shares the same buffers and
/// contact folder path.
/// </summary>
public class LANRAVAN_HBCI
{
    /// <summary>
    /// Holds the statement text between the sizing call and the fetch call;
    /// PaypalDownloadStatements and DownloadStatements both use this one field.
    /// </summary>
    private static string currentStatements = "";
    /// <summary>
    /// Holds the contact list text between the two calls of ContactList.
    /// </summary>
    private static string currentContacts = "";
    /// <summary>
    /// Set by Init and handed on to FinDialog.ProductRegisterNo.
    /// </summary>
    private static string currentProductName = "";

    /// <summary>
    /// Stays empty until Init is given a folder that exists; FindContact and FindContactsCount then
    /// report the folder as missing.
    /// </summary>
    private static string contactFolderPath;

    /// <summary>
    /// Adds every returned transaction to mapTransactions, keyed by TransactionID, and calls itself
    /// again with a shorter range when the service reports a truncated result. It returns false
    /// only when the service does not acknowledge success; a null response or an empty list still
    /// returns true.
    /// </summary>
    private static bool PaypalRequest(ref Dictionary<string, PaymentTransactionSearchResultType> mapTransactions, DateTime aFromDate, DateTime aToDate, string user, string pass, string sig)
    {
        // A new client and credentials header are built for each call, so a recursive call carries
        // the same user, password and signature.
        PayPalAPIInterfaceClient pClient = new PayPalAPIInterfaceClient();
        CustomSecurityHeaderType apiCall = new CustomSecurityHeaderType();
        UserIdPasswordType credential = new UserIdPasswordType();
        credential.Username = user;
        credential.Password = pass;
        credential.Signature = sig;
        apiCall.Credentials = credential;

        // The search is limited to balance-affecting transactions with status Success; each
        // Specified flag must be true or the serializer leaves that optional element out of the
        // request.
        TransactionSearchReq transReq = new TransactionSearchReq();
        transReq.TransactionSearchRequest = new TransactionSearchRequestType();
        transReq.TransactionSearchRequest.StartDate = aFromDate;
        transReq.TransactionSearchRequest.EndDate = aToDate;
        transReq.TransactionSearchRequest.EndDateSpecified = true;
        transReq.TransactionSearchRequest.Version = "204.0";
        transReq.TransactionSearchRequest.TransactionClass = PaymentTransactionClassCodeType.BalanceAffecting;
        transReq.TransactionSearchRequest.TransactionClassSpecified = true;
        transReq.TransactionSearchRequest.Status = PaymentTransactionStatusCodeType.Success;
        transReq.TransactionSearchRequest.StatusSpecified = true;

        TransactionSearchResponseType transactionSearchResponse = pClient.TransactionSearch(ref apiCall, transReq);
        if (transactionSearchResponse != null)
        {
            // Both Success and SuccessWithWarning are treated as success; any warning codes are
            // checked further down.
            if (transactionSearchResponse.Ack == AckCodeType.Success || transactionSearchResponse.Ack == AckCodeType.SuccessWithWarning)
            {
                if (transactionSearchResponse.PaymentTransactions != null)
                {
                    foreach (var paypalTrans in transactionSearchResponse.PaymentTransactions)
                    {
                        // Assigning through the indexer instead of calling Add means that a
                        // transaction seen again in an overlapping repeated range replaces the
                        // earlier entry instead of throwing.
                        mapTransactions[paypalTrans.TransactionID] = paypalTrans;
                    }
                    // maximum 100 transactions are allowed in a request. In this case we request again with new end date
                    if (transactionSearchResponse.Errors != null &&
                        transactionSearchResponse.Errors[0].ErrorCode == "11002")
                    {
                        // The new end date is the timestamp of the last element in the returned
                        // array, while the start date stays the same. For example, a search from
                        // the start of January to the end of March that stops at 100 results whose
                        // last entry is dated mid-February is repeated for January through
                        // mid-February, and the result of that call is returned.
                        DateTime lastDate = transactionSearchResponse.PaymentTransactions[transactionSearchResponse.PaymentTransactions.Length - 1].Timestamp;
                        return PaypalRequest(ref mapTransactions, aFromDate, lastDate, user, pass, sig);
                    }
                }
            }
            else
            {
                // Shows the first error code when errors are present, otherwise the Ack value
                // itself.
                MessageBox.Show("Fehler beim Einlesen der Paypal-Daten:\r\n " + ((transactionSearchResponse.Errors != null && transactionSearchResponse.Errors.Length > 0) ? transactionSearchResponse.Errors[0].ErrorCode : transactionSearchResponse.Ack.ToString()));
                return false;
            }
        }
        // Reached on success, on a null response and when no transactions came back.
        return true;
    }
    /// <summary>
    /// Sizing call (resLength 0): searches PayPal, fetches details for each kept transaction and
    /// stores a tab-separated table in currentStatements. Fetch call (resLength greater than 0):
    /// returns that table.
    /// </summary>
    public static void PaypalDownloadStatements(string user, string pass, string signature, string strFrom, string strTo, StringBuilder result, ref IntPtr resLength)
    {
        // A positive resLength with stored text marks the second call; with nothing stored, the
        // method downloads again.
        if (resLength.ToInt32() > 0 && currentStatements != null && currentStatements != String.Empty)
        {
            // resLength is expected to be the length plus one that the first call set, so the
            // minus one copies the whole text; for example, 50 characters give resLength 51 and
            // Substring(0, 50). A larger value makes Substring throw, and this happens outside the
            // try block.
            result.Append(currentStatements.Substring(0, resLength.ToInt32() - 1));
            // Clearing the buffer means the next call with a positive length, but no stored text,
            // starts a new download.
            currentStatements = string.Empty;
            return;
        }

        try
        {
            // TLS 1.2
            System.Net.ServicePointManager.SecurityProtocol = (System.Net.SecurityProtocolType)System.Security.Authentication.SslProtocols.Tls12;
            // Gathers one line per reported transaction; the header is added only at the end.
            String strRes = "";

            // An empty from date leaves the default DateTime (year 1), an empty to date gives now.
            // DateTime.Parse reads the string in the current culture.
            DateTime dFrom = new DateTime();
            DateTime dTo = DateTime.Now;
            if (!String.IsNullOrEmpty(strFrom)) dFrom = DateTime.Parse(strFrom);
            if (!String.IsNullOrEmpty(strTo)) dTo = DateTime.Parse(strTo);

            // Filled by PaypalRequest and its recursive calls; the dictionary key removes
            // transactions that appear more than once.
            Dictionary<string, PaymentTransactionSearchResultType> mapTransactions = new Dictionary<string, PaymentTransactionSearchResultType>();
            // Progressbar Paypal-Daten
            FormPaypalProgress frmPaypalProgress = new FormPaypalProgress();
            frmPaypalProgress.StartPosition = FormStartPosition.CenterScreen;
            frmPaypalProgress.Show();

            // Request transactions from Paypal
            if (!PaypalRequest(ref mapTransactions, dFrom, dTo, user, pass, signature))
            {
                frmPaypalProgress.Close();
                return;
            }

            // One step per collected transaction, including those that the filter below skips.
            frmPaypalProgress.progressBar.Minimum = 1;
            frmPaypalProgress.progressBar.Maximum = mapTransactions.Count;
            frmPaypalProgress.progressBar.Step = 1;

            foreach (KeyValuePair<string, PaymentTransactionSearchResultType> keyvalDict in mapTransactions)
            {
                PaymentTransactionSearchResultType transItem = keyvalDict.Value;

                frmPaypalProgress.progressBar.PerformStep();

                // Authorizations, currency conversions, transfers, fees and any status other than
                // Completed are dropped before the detail request, so only the remaining entries
                // cost a second service call.
                if (transItem.Type == "Authorization" || transItem.Type.Contains("Currency Conversion") ||
                     transItem.Type == "Transfer" || transItem.Type == "Fee" ||
                        transItem.Status != "Completed")
                {
                    continue;
                }

                // Makes one GetTransactionDetails call per kept transaction, with its own client
                // and credentials header built in the same way as in PaypalRequest.
                GetTransactionDetailsReq transDetailReq = new GetTransactionDetailsReq();
                transDetailReq.GetTransactionDetailsRequest = new GetTransactionDetailsRequestType();
                transDetailReq.GetTransactionDetailsRequest.TransactionID = transItem.TransactionID;
                transDetailReq.GetTransactionDetailsRequest.Version = "78";

                PayPalAPIInterfaceClient pClient = new PayPalAPIInterfaceClient();
                CustomSecurityHeaderType apiCall = new CustomSecurityHeaderType();
                UserIdPasswordType credential = new UserIdPasswordType();
                credential.Username = user;
                credential.Password = pass;
                credential.Signature = signature;
                apiCall.Credentials = credential;

                GetTransactionDetailsResponseType transactionDetailResponse = pClient.GetTransactionDetails(ref apiCall, transDetailReq);

                // Uses the display name when one is present and falls back to the payer value.
                String payerName = (!String.IsNullOrEmpty(transItem.PayerDisplayName) ? transItem.PayerDisplayName : transItem.Payer);
                // The purpose text is built from the invoice ID prefixed with "RN", the first
                // payment item's name and the payment info, each preceded by a space; Trim then
                // removes the leading space.
                String reasonCode = "";
                if (transactionDetailResponse.PaymentTransactionDetails.PaymentItemInfo != null &&
                    transactionDetailResponse.PaymentTransactionDetails.PaymentItemInfo.InvoiceID != "")
                {
                    reasonCode += " RN " + transactionDetailResponse.PaymentTransactionDetails.PaymentItemInfo.InvoiceID;
                }
                if (transactionDetailResponse.PaymentTransactionDetails.PaymentItemInfo != null &&
                    transactionDetailResponse.PaymentTransactionDetails.PaymentItemInfo.PaymentItem != null)
                {
                    // Only the first payment item is used, even when there are several.
                    reasonCode += " " + transactionDetailResponse.PaymentTransactionDetails.PaymentItemInfo.PaymentItem[0].Name;
                }
                if (transactionDetailResponse.PaymentTransactionDetails.PaymentInfo.ReceiptReferenceNumber != null)
                {
                    reasonCode += " " + transactionDetailResponse.PaymentTransactionDetails.PaymentInfo?.ToString();
                }
                reasonCode = reasonCode.Trim();

                // Nine tab-separated columns in the same order as the header written below, ended
                // by CRLF; amounts are written as their raw Value strings.
                String strTransaktion = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\r\n",
                                                transItem.Timestamp.ToShortDateString(),
                                                transItem.GrossAmount.Value,
                                                transItem.GrossAmount.currencyID,
                                                transItem.FeeAmount.Value,
                                                payerName,
                                                reasonCode,
                                                transItem.TransactionID,
                                                transItem.Status,
                                                transItem.Type);
                strRes += strTransaktion;
            }

            frmPaypalProgress.Close();

            if (!String.IsNullOrEmpty(strRes))
            {
                // The header is added only when at least one row exists; when there are no rows
                // nothing is stored and resLength stays 0, so the caller sees no data.
                currentStatements = "Datum\tBrutto\tWährung\tGebühr\tKäufer\tVerwendungszweck\tTransaktionscode\tStatus\tTyp\r\n" + strRes;
                // The length is set only on the sizing call; it counts one character more than the
                // text.
                if (resLength.ToInt32() == 0)
                    resLength = new IntPtr(currentStatements.Length + 1);
            }
        }
        catch (Exception Ex)
        {
            // Any failure, including one from the service calls or from date parsing, is shown and
            // leaves currentStatements unchanged.
            MessageBox.Show("Fehler beim Einlesen der Paypal-Daten:\r\n " + Ex.Message);
            return;
        }
    }
    // Contact for given account
    private static FinContact FindContact(string contactFolderPath, string account, string blz)
    {
        // When the folder is missing, a message is shown and null is returned, just as when no
        // contact matches.
        if (!Directory.Exists(contactFolderPath))
        {
            MessageBox.Show("Kontaktverzeichnis " + contactFolderPath + " nicht gefunden!");
            return null;
        }

        // Open DAT File
        FinContactFolder aContactFolder = new FinContactFolder(contactFolderPath, "");

        foreach (FinContact contact in aContactFolder)
        {
            // Find a user account
            if (contact.UPD != null)
            {
                // The contact's own bank code must also equal blz for this first, strictest match.
                if (contact.BankCode == blz && contact.UPD.FindAccount(blz, account) != null)
                    return contact;

                // TryCapture gives an object whose IsNull is true when account is not a valid
                // IBAN, and then the IBAN tests are skipped.
                SepaIBAN iban = SepaIBAN.TryCapture(account);
                if (!iban.IsNull)
                {
                    FinAcctInfo aFinAcctInfo = contact.UPD.FindAccount(iban, null) as FinAcctInfo;
                    if (aFinAcctInfo != null)
                        return contact;
                    // maybe bankcode changed? Let's try again with account no only
                    if (contact.UPD.FindAccount(iban.BankCode, iban.AcctNo) != null)
                        return contact;
                    // BankCode unused?
                    if (contact.UPD.FindAccount(null, iban.AcctNo) != null)
                        return contact;
                }
                // Match Account against Bankaccount definitions in HBCI
                if (contact.UPD.FindAccount(null, account) != null)
                    return contact;
            }
        }

        // No contact in the folder matched any of the tests.
        return null;
    }

    ///  Returns 1 if contact was found for given blz and account
    public static int HasContact(string blz, string account)
    {
        FinContact contact = FindContact(contactFolderPath, account, blz);
        return ((contact == null) ? 0 : 1);
    }
    ///  Returns the number of contacts found for given blz/ sort code and account
    public static int FindContactsCount(string blz, string account)
    {
        if (!Directory.Exists(contactFolderPath))
        {
            MessageBox.Show("Kontaktverzeichnis " + contactFolderPath + " nicht gefunden!");
            return 0;
        }

        // Open DAT File
        FinContactFolder aContactFolder = new FinContactFolder(contactFolderPath, "");
        int iAmount = 0;

        foreach (FinContact contact in aContactFolder)
        {
            // Find a user account
            if (contact.UPD != null)
            {
                if (contact.BankCode == blz && contact.UPD.FindAccount(blz, account) != null)
                    iAmount++;
                else
                {
                    // Match Account against Bankaccount definitions in HBCI with IBAN format
                    SepaIBAN iban = SepaIBAN.TryCapture(account);
                    if (!iban.IsNull)
                    {
                        if (contact.UPD.FindAccount(iban, null) != null)
                        {
                            iAmount++;
                            continue;
                        }
                        // maybe bankcode changed? Let's try again with account no only
                        if (contact.UPD.FindAccount(iban.BankCode, iban.AcctNo) != null)
                        {
                            iAmount++;
                            continue;
                        }
                        // BankCode unused?
                        if (contact.UPD.FindAccount(null, iban.AcctNo) != null)
                        {
                            iAmount++;
                            continue;
                        }
                    }
                    // Match Account against Bankaccount definitions in HBCI
                    if (contact.UPD.FindAccount(null, account) != null)
                        iAmount++;
                }
            }
        }
        return iAmount;
    }

    /// <summary>
    /// Returns 1 when the contact folder exists and 0 otherwise. The path is cleared first, so a
    /// failed Init leaves later calls with no folder and not with a previous one.
    /// </summary>
    public static int Init(string cFolderPath, string productName)
    {
        try
        {
            contactFolderPath = string.Empty;
            currentProductName = productName;
            // The product name is registered and the TLS 1.2 setting is applied before the folder
            // check, so they take effect even when Init returns 0.
            FinDialog.ProductRegisterNo = currentProductName;
            ServicePointManager.Expect100Continue = true;
            // TLS 1.2
            ServicePointManager.SecurityProtocol = (SecurityProtocolType)System.Security.Authentication.SslProtocols.Tls12;

            if (!Directory.Exists(cFolderPath))
            {
                MessageBox.Show("Kontaktverzeichnis " + cFolderPath + " nicht gefunden!");
                return 0;
            }
            contactFolderPath = cFolderPath;
            return 1;
        }
        catch (Exception Ex)
        {
            MessageBox.Show("Fehler!\r\n" + Ex.Message);
            return 0;
        }
    }

    /// <summary>
    /// Uses the same two-call protocol as PaypalDownloadStatements, but with currentContacts, and
    /// returns each contact's ToString text separated by line feeds.
    /// </summary>
    public static void ContactList(StringBuilder result, ref IntPtr resLength)
    {
        if (resLength.ToInt32() > 0 && currentContacts != null && currentContacts != String.Empty)
        {
            result.Append(currentContacts.Substring(0, resLength.ToInt32() - 1));
            currentContacts = string.Empty;
            return;
        }

        FinContactFolder aFinContactFolder = new FinContactFolder(contactFolderPath, "");
        String s = string.Empty;

        // This single line feed is used both as the separator and as the character set given to
        // TrimEnd.
        char[] aByteArr = new char[] { '\x000a' };

        foreach (FinContact aFinContact in aFinContactFolder)
            s += aFinContact.ToString() + aByteArr[0];

        // Removes the line feed after the last contact; for example, "A\nB\nC\n" becomes
        // "A\nB\nC". Line feeds at the end of the last contact's own text are removed as well.
        s = s.TrimEnd(aByteArr);
        // With an empty folder nothing is stored and resLength stays unchanged.
        if (!String.IsNullOrEmpty(s))
        {
            currentContacts = s;
            if (resLength.ToInt32() == 0)
                resLength = new IntPtr((s.Length + 1));
        }
        return;
    }

    /// <summary>
    /// Opens the administration dialog modally for the configured contact folder. When FinBanks.dat
    /// is missing from dataPath, null is passed as the bank list.
    /// </summary>
    public static void StartAdmin(string dataPath)
    {
        FinBanksFile aFinBanksFile = null;
        string filePath = Path.Combine(dataPath, @"FinBanks.dat");
        if (File.Exists(filePath))
        {
            aFinBanksFile = new FinBanksFile();
            aFinBanksFile.Load(filePath);
        }

        FinContactFolder aFinContactFolder = new FinContactFolder(contactFolderPath, "");
        FinAdmin aFinAdmin = new FinAdmin(aFinContactFolder, aFinBanksFile);
        FinAdminMainForm aFinAdminMainForm = new FinAdminMainForm(aFinAdmin);
        aFinAdminMainForm.ShowDialog();
    }
    // SEPA Schnittstelle
    /// <summary>
    /// Export of MT940 statements from FinAcctMvmt
    /// </summary>
    /// <param name="aAcctMvmts"></param>
    /// <returns></returns>
    static string _GetMT940ResponseData(FinAcctMvmtsSpecifiedPeriod aAcctMvmts)
    {
        // Export of BookedTrans with Swift file format MT940
        FinByteBuffer aBookedTransBuffer = aAcctMvmts.BookedTransBuffer;
        // Returns null when the order brought back no booked transactions.
        if (aBookedTransBuffer == null)
            return null;
        // The MT940 bytes are decoded with Windows code page 1252, reading only the Length bytes
        // that start at Offset in the shared buffer.
        return Encoding.GetEncoding(1252).GetString(aBookedTransBuffer.Bytes, aBookedTransBuffer.Offset, aBookedTransBuffer.Length);
    }

    // Transfer
    public static int TransferSEPA(string strContact, string strBankCode, string strAccount, string sPIN, string xmlSepa)
    {
        // Return codes: 1 when the order was handed to FinScriptSendOrder without an exception, -1
        // for no contact or any exception, -2 for a missing account, -4 for an unknown segment
        // type, -5 when the bank does not support the segment, and -6 when the bank does not
        // support the pain format. A contact named in strContact is tried first, then the account
        // lookup.
        try
        {
            FinContactFolder aContactFolder = new FinContactFolder(contactFolderPath, "");
            FinContact aContact = null;

            // Load contact
            if (!String.IsNullOrEmpty(strContact))
                aContact = aContactFolder.FindContact(strContact);

            // Find contact for account and blz
            if (aContact == null)
                aContact = FindContact(contactFolderPath, strAccount, strBankCode);

            if (aContact == null)
            {
                MessageBox.Show("Kein Kontakt für Konto " + strAccount + "\nBank " + strBankCode + "\ngefunden!");
                return -1;
            }

            FinAcctMvmtsSpecifiedPeriodBuilder aFinAcctMvmtsSpecifiedPeriodBuilder = new FinAcctMvmtsSpecifiedPeriodBuilder(aContact);

            // Without UPD there is no account list to search, so the result is reported as a
            // missing account.
            if (aContact.UPD == null)
            {
                MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                return -2;
            }

            // Find account for given IBAN
            FinAcctInfo aFinAcctInfo = null;
            // The same lookup order as FindContact, but inside the chosen contact; the first
            // non-null result wins.
            SepaIBAN iban = SepaIBAN.TryCapture(strAccount);
            if (!iban.IsNull)
            {
                aFinAcctInfo = aContact.UPD.FindAccount(iban, null) as FinAcctInfo;
                // maybe bankcode changed? Let's try again with account no only
                if (aFinAcctInfo == null)
                    aFinAcctInfo = aContact.UPD.FindAccount(iban.BankCode, iban.AcctNo) as FinAcctInfo;
                // BankCode unused?
                if (aFinAcctInfo == null)
                    aFinAcctInfo = aContact.UPD.FindAccount(null, iban.AcctNo) as FinAcctInfo;
            }
            // Find account for given account number
            if (aFinAcctInfo == null)
                aFinAcctInfo = aContact.UPD.FindAccount(null, strAccount) as FinAcctInfo;

            if (aFinAcctInfo == null)
            {
                MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                return -2;
            }

            // Parse XML-SEPA
            SepaDocument aSepaDocument = SepaDocument.NewDocumentXml(XmlReader.Create(new StringReader(xmlSepa)));

            // The PIN is set only for these two PIN/TAN media types; for other media the given PIN
            // is ignored.
            if (aContact.SecurityMediaType == FinSecurityMediaType.PinTanMediaIndexed ||
                aContact.SecurityMediaType == FinSecurityMediaType.PinTanIndexed)
                aContact.PIN = sPIN;

            #region Build Working Order according to Sepa-Document
            // Find Order-Builder
            FinSepaOrderBuilder aFinSepaOrderBuilder = null;

            // The SEPA document decides the HBCI segment type; any type not listed leaves the
            // builder null and leads to return code -4.
            switch (aSepaDocument.HbciSegmentType)
            {
                // Transfer HKCUM instead of HKCUB
                case "HKCUM":
                    aFinSepaOrderBuilder = new FinSepaReclassBuilder(aContact);
                    break;
                case "HKCCS":
                    aFinSepaOrderBuilder = new FinSepaSingRemittBuilder(aContact);
                    break;
                case "HKCSE":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedSingRemittBuilder(aContact);
                    break;
                case "HKCSL":
                    aFinSepaOrderBuilder = new FinSepaCancelPostdatedSingRemittBuilder(aContact);
                    break;
                case "HKCCM":
                    aFinSepaOrderBuilder = new FinSepaMultRemittBuilder(aContact);
                    break;
                case "HKCME":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedMultRemittBuilder(aContact);
                    break;
                // Direct debit
                case "HKDSE":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedSingDirDebBuilder(aContact);
                    break;
                case "HKDSC":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedCor1SingDirDebBuilder(aContact);
                    break;
                case "HKDSL":
                    aFinSepaOrderBuilder = new FinSepaCancelPostdatedSingDirDebBuilder(aContact);
                    break;
                case "HKBSE":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedBusinessSingDirDebBuilder(aContact);
                    break;
                case "HKBSL":
                    aFinSepaOrderBuilder = new FinSepaCancelPostdatedBusinessSingDirDebBuilder(aContact);
                    break;
                case "HKDME":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedMultDirDebBuilder(aContact);
                    break;
                case "HKDMC":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedCor1MultDirDebBuilder(aContact);
                    break;
                case "HKBME":
                    aFinSepaOrderBuilder = new FinSepaSubmitPostdatedBusinessMultDirDebBuilder(aContact);
                    break;
            }
            if (aFinSepaOrderBuilder == null)
            {
                MessageBox.Show("Keine HBCI-Auftragsart für SEPA-Dokument bekannt!");
                return -4;
            }
            // IsSupported and FindSepaFormat are checked against the bank's parameters before
            // building, so an unsupported order fails here with a message and is never sent.
            if (!aFinSepaOrderBuilder.IsSupported)
            {
                MessageBox.Show("HBCI-Auftragsart " + aSepaDocument.HbciSegmentType + " von Bank nicht unterstützt!");
                return -5;
            }
            if (aFinSepaOrderBuilder.FindSepaFormat(aSepaDocument.MessageInfo.PainIdentifier) == null)
            {
                MessageBox.Show("SEPA-Format " + aSepaDocument.MessageInfo.PainIdentifier + " von Bank nicht unterstützt!");
                return -6;
            }
            // The order is built for the resolved account from the parsed document; the bank's
            // answer to the order is not examined afterwards, so return code 1 only means that no
            // exception occurred.
            FinOrder aFinOrder = aFinSepaOrderBuilder.Build(aFinAcctInfo.Acct, aSepaDocument);

            #endregion

            // Execute the Order
            FinScriptSendOrder.Execute(null, aContact, aFinOrder, null);
        }
        catch (Exception Ex)
        {
            MessageBox.Show(Ex.Message, "Fehler im TransferSEPA");
            return -1;
        }

        return 1;
    }

    ///<summary>
    ///	Download MT940.ASC statements from Open Banking for a given contact, account
    ///</summary>
    ///<param name="strAccount"></param>
    public static void DownloadStatements(string strContact, string strAccount, string strPin, string strFrom, string strTo, StringBuilder result, ref IntPtr resLength)
    {
        // Second call with given length (filled with data before) returning the data
        if (resLength.ToInt32() > 0 && currentStatements != null && currentStatements != String.Empty)
        {
            // Fetch call of the two-call protocol; resLength must be the length plus one that the
            // sizing call stored.
            result.Append(currentStatements.Substring(0, resLength.ToInt32() - 1));
            currentStatements = string.Empty;
            return;
        }

        try
        {
        // The contact is looked up only by name here, without the account-based search that
        // TransferSEPA falls back on.
        FinContactFolder aContactFolder = new FinContactFolder(contactFolderPath, "");
        FinContact aContact = aContactFolder.FindContact(strContact);
        if (aContact == null)
        {
            MessageBox.Show("Kontakt " + strContact + " nicht gefunden!");
            return;
        }

        // The builder supplies both the allowed look-back period (AcctMvmtDataCutoff) and the
        // order itself.
        FinAcctMvmtsSpecifiedPeriodBuilder aFinAcctMvmtsSpecifiedPeriodBuilder = new FinAcctMvmtsSpecifiedPeriodBuilder(aContact);

        if (aContact.UPD == null)
        {
            MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
            return;
        }

        // Same IBAN and account-number lookup order as in TransferSEPA.
        FinAcctInfo aFinAcctInfo = null;
        SepaIBAN iban = SepaIBAN.TryCapture(strAccount);
        if (!iban.IsNull)
        {
            aFinAcctInfo = aContact.UPD.FindAccount(iban, null) as FinAcctInfo;
            if (aFinAcctInfo == null)
            {
                // maybe bankcode changed? Let's try again with account no only
                aFinAcctInfo = aContact.UPD.FindAccount(iban.BankCode, iban.AcctNo) as FinAcctInfo;
                // BankCode unused?
                if (aFinAcctInfo == null)
                    aFinAcctInfo = aContact.UPD.FindAccount(null, iban.AcctNo) as FinAcctInfo;
            }
        }
        if (aFinAcctInfo == null)
            aFinAcctInfo = aContact.UPD.FindAccount(null, strAccount) as FinAcctInfo;
        if (aFinAcctInfo == null)
        {
            MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
            return;
        }

        // Create Swift date from Now ()
        SwiftDate sDateTime = new SwiftDate(DateTime.Now);
        // DataTime of Abfrage
        SwiftDate sFrom = new SwiftDate();
        // An empty date string leaves the default SwiftDate, which is passed to Build unchanged.
        SwiftDate sTo = new SwiftDate();
        if (!String.IsNullOrEmpty(strFrom)) sFrom = new SwiftDate(DateTime.Parse(strFrom));
        if (!String.IsNullOrEmpty(strTo)) sTo = new SwiftDate(DateTime.Parse(strTo));

        // AcctMvmtDataCutoff days before request not allowed 
        SwiftDate availableDate = sDateTime.AddDays(-aFinAcctMvmtsSpecifiedPeriodBuilder.AcctMvmtDataCutoff);
        // Asks for confirmation only when a start date was given and lies before today minus the
        // cutoff. For example, with a 90-day cutoff and a start date 120 days back, the dialog
        // appears; Cancel ends the call without data, and OK goes on with the dates as entered.
        if (!String.IsNullOrEmpty(strFrom) && availableDate > sFrom)
        {
            if (MessageBox.Show("Die Bank " + strContact +
                                " erlaubt den Abruf von Auszügen nur " + aFinAcctMvmtsSpecifiedPeriodBuilder.AcctMvmtDataCutoff + " Tage rückwärts. Bitte korrigieren Sie den Beginn des Abrufzeitraums auf mindestens " + availableDate.ToDateTime().ToString("dd.MM.yy") + ". Andernfalls werden Ihre Angaben unter Umständen nicht korrekt berücksichtigt. Trotzdem fortfahren?",
                                    "Zeitraum für Abfruf", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
        }

        // Build the Order
        FinAcctMvmtsSpecifiedPeriod aMvmts = aFinAcctMvmtsSpecifiedPeriodBuilder.Build(aFinAcctInfo.Acct, false,
                                                                                        sFrom, // date start
                                                                                        sTo,   // date end
                                                                                        0,
                                                                                        null);

        // An empty PIN is stored as null rather than as an empty string.
        if (String.IsNullOrEmpty(strPin))
            aContact.PIN = null;
        else
            aContact.PIN = strPin;

        // Request Account Movements
        FinScriptSendOrder.Execute(null, aContact, aMvmts, null);
        // The statements are read from the order's booked-transactions buffer after execution;
        // when there is no buffer, respData is null and nothing is stored.
        string respData = _GetMT940ResponseData(aMvmts);
        if (!String.IsNullOrEmpty(respData))
        {
            currentStatements = respData;
            // As in the other sizing calls, the stored length is the text length plus one.
            if (resLength.ToInt32() == 0)
                resLength = new IntPtr(currentStatements.Length + 1);
        }
        }
        catch (Exception Ex)
        {
            // The error is shown and no text is stored, so the caller's length stays 0.
            MessageBox.Show(Ex.Message, "Fehler im DownloadStatements");
        }
        return;
    }

    ///<summary>
    ///	Download Balance from Open Banking for a given contact, account
    ///</summary>
    public static long Balance(string strContact, string strAccount, string strBankCode, string strPin)
    {
        // Returns the current balance of the first reported balance in hundredths of the currency
        // unit, -2 when the account cannot be found, and -1 when the contact is missing or the
        // order fails or returns no balance. The contact is chosen from strAccount and
        // strBankCode.
        try
        {
            FinContact aContact = FindContact(contactFolderPath, strAccount, strBankCode);
            if (aContact == null)
            {
                MessageBox.Show("Kein Kontakt für Konto " + strAccount + "\nBank " + strBankCode + "\ngefunden!");
                return -1;
            }

            FinAcctMvmtsSpecifiedPeriodBuilder aFinAcctMvmtsSpecifiedPeriodBuilder = new FinAcctMvmtsSpecifiedPeriodBuilder(aContact);

            if (aContact.UPD == null)
            {
                MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                return -2;
            }             

            // First try: the single-argument lookup by the account string alone.
            FinAcctInfo aFinAcctInfo = aContact.UPD.FindAccount(strAccount);

            if (aFinAcctInfo == null)
            {
                // Fallback: scans every account entry and takes one whose BIC equals strBankCode
                // and whose IBAN equals strAccount; when several match, the last one wins.
                for (int i = 0; i < aContact.UPD.Count; ++i)
                {
                    FinAcctInfo aSCFinAcctInfo = aContact.UPD.AcctInfos[i] as FinAcctInfo;
                    if (!String.IsNullOrEmpty(strBankCode) && aSCFinAcctInfo.BIC == strBankCode && aSCFinAcctInfo.IBAN == strAccount)
                        aFinAcctInfo = aSCFinAcctInfo;
                }
                if (aFinAcctInfo == null)
                {
                    MessageBox.Show("Konto " + strAccount + " nicht gefunden!");
                    return -2;
                }
            }


            // The order account is the account resolved above.
            FinAcct aAcct = aFinAcctInfo.Acct;

            // Builds a balance order for the resolved account before the PIN is set.
            FinAcctBal aFinAcctBal = new FinAcctBalBuilder(aContact).Build(aAcct, false);

            if (String.IsNullOrEmpty(strPin))
                aContact.PIN = null;
            else
                aContact.PIN = strPin;

            // Exceptions from sending or reading the balance are swallowed here and end in the -1
            // below, without a message.
            try
            {
                ExecuteOrderWithoutDialog(aContact, aFinAcctBal);

                if (aFinAcctBal.Success && aFinAcctBal.AcctBals != null && aFinAcctBal.AcctBals.Length != 0)
                {
                    // Scales to hundredths; for example, 1234.56 becomes 123456. Convert.ToInt64
                    // rounds rather than truncates.
                    return Convert.ToInt64(aFinAcctBal.AcctBals[0].CurrentBal.Amount * 100);
                }
            }
            catch (Exception)
            {
            }

            return -1;
        }
        catch (Exception Ex)
        {
            MessageBox.Show(Ex.Message, "Fehler im Balance");
            return -1;
        }
    }

    // Order without screen
    public static void ExecuteOrderWithoutDialog(FinContact aContact, FinOrder aOrder)
    {
        // Create a FinCredentialManager
        FinDocketForm aFinDocketForm = new FinDocketForm();
        // The credential and TAN forms share the docket form as their owner, and the credential
        // manager uses them for PIN and TAN input together with a PIN store.
        FinCredentialForm aFinCredentialForm = new FinCredentialForm(aFinDocketForm);
        FinTanProcForm aFinTanForm = new FinTanProcForm(aFinDocketForm);
        FinCredentialManager aCredentialManager = new FinCredentialManager(new FinBankingPinStore(), aFinCredentialForm, aFinTanForm, aFinTanForm);

        // Set to false by the worker when it finishes; the calling thread polls it below.
        bool m_fThreadActive = true;
        FinBanking m_aBanking = new FinBanking(aContact, aCredentialManager, null);

        // Execute 
        System.Threading.Thread aThread = new System.Threading.Thread(delegate ()
        {
            try
            {
                // The order is sent only when the dialog with the bank opens successfully;
                // TermDialog runs in finally even when BeginDialog fails or throws.
                if (m_aBanking.BeginDialog(null).IsSuccess)
                    m_aBanking.SendOrder(aOrder);
            }
            catch (Exception Ex)
            {
                // Errors on the worker are shown there and not passed on, so the caller has to
                // check the order object for success.
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                m_aBanking.TermDialog();
                m_fThreadActive = false;
            }
        });
        aThread.Start();
        // Pumps window messages every 20 ms while the worker runs, so the calling UI thread keeps
        // answering during the bank dialog.
        while (m_fThreadActive)
        {
            Application.DoEvents();

            System.Threading.Thread.Sleep(20);
        }
        // Join waits until the worker has fully exited after setting the flag, before the banking
        // object and forms are disposed.
        aThread.Join();
        m_aBanking.Dispose();
        m_aBanking = null;

        aFinDocketForm.Dispose();
        aFinDocketForm = null;
    }
}
