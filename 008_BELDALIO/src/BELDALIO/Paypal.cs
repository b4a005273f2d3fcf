/*
 * Downloads PayPal account movements for a date range and returns them as a tab-separated text
 * table with a German header row. It can use the SOAP service (PaypalDownloadStatements) or the
 * REST reporting API (PaypalDownloadStatementsREST). Both entry points use a two-call handshake. A
 * call with resLength zero downloads the data, keeps the text in a static string and, when there
 * is text, reports its length plus one through resLength. A later call with a positive resLength
 * copies that text into the caller's StringBuilder and clears the cache. Errors inside the
 * download are shown to the user in message boxes or a copyable dialog, not passed back to the
 * caller.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Galvira;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BELDALIO
{
    public static class Paypal
    {
        /// <summary>
        /// Default hosts, used when the host's appSettings have no matching entry.
        /// </summary>
        private const string PayPalApiBaseLive = "https://api-m.paypal.com";
        private const string PayPalApiBaseSandbox = "https://api-m.sandbox.paypal.com";
        /// <summary>
        /// Basisadressen der REST-API: Einstellung "PayPalApiBaseLive" bzw. "PayPalApiBaseSandbox"
        /// (appSettings des Hosts), sonst die PayPal-Hosts.
        /// </summary>
        public static string ApiBaseLive { get; set; } = System.Configuration.ConfigurationManager.AppSettings["PayPalApiBaseLive"] ?? PayPalApiBaseLive;
        /// <summary>
        /// Both properties are settable, and PaypalDownloadStatementsREST reads them on each call,
        /// so a change takes effect on the next download.
        /// </summary>
        public static string ApiBaseSandbox { get; set; } = System.Configuration.ConfigurationManager.AppSettings["PayPalApiBaseSandbox"] ?? PayPalApiBaseSandbox;
        /// <summary>
        /// Length in days of each REST query window. A window starting at midnight ends 31 days
        /// later minus one second, at 23:59:59.
        /// </summary>
        private const int MaxDaysPerRequest = 31;
        /// <summary>
        /// Records requested per REST page, sent as the page_size query parameter.
        /// </summary>
        private const int PageSize = 500;

        /// <summary>
        /// Adds every returned transaction to mapTransactions, keyed by TransactionID, so results
        /// repeated across recursive calls overwrite earlier entries instead of duplicating them.
        /// Returns false only after showing a message for an Ack that is neither Success nor
        /// SuccessWithWarning. A null response adds nothing and returns true. Recursion keeps the
        /// start date and moves the end date back until a response arrives without error 11002.
        /// </summary>
        static bool PaypalRequest(ref Dictionary<string, BELDALIO.ServicePaypal.PaymentTransactionSearchResultType> mapTransactions, DateTime aFromDate, DateTime aToDate, string user, string pass, string sig) // Recursively retrieves all PayPal transactions
        {
            // A new client and credential header are built on every call, including each recursive
            // one. The header is passed by ref to TransactionSearch.
            var client = new BELDALIO.ServicePaypal.PayPalAPIInterfaceClient();
            var credential = new BELDALIO.ServicePaypal.CustomSecurityHeaderType();
            var UsersName = new BELDALIO.ServicePaypal.UserIdPasswordType();
            UsersName.Username = user;
            UsersName.Password = pass;
            UsersName.Signature = sig;
            credential.Credentials = UsersName;

            BELDALIO.ServicePaypal.TransactionSearchReq request = new BELDALIO.ServicePaypal.TransactionSearchReq();
            request.TransactionSearchRequest = new BELDALIO.ServicePaypal.TransactionSearchRequestType();
            request.TransactionSearchRequest.StartDate = aFromDate;
            request.TransactionSearchRequest.EndDate = aToDate;
            // EndDate, TransactionClass and Status are only serialised when their matching
            // Specified flags are true, following the XmlSerializer convention for optional
            // value-type elements. Without the flags these filters would be left out of the
            // request.
            request.TransactionSearchRequest.EndDateSpecified = true;
            request.TransactionSearchRequest.Version = "204.0";
            request.TransactionSearchRequest.TransactionClass = BELDALIO.ServicePaypal.PaymentTransactionClassCodeType.BalanceAffecting;
            request.TransactionSearchRequest.TransactionClassSpecified = true;
            request.TransactionSearchRequest.Status = BELDALIO.ServicePaypal.PaymentTransactionStatusCodeType.Success;
            request.TransactionSearchRequest.StatusSpecified = true;

            BELDALIO.ServicePaypal.TransactionSearchResponseType response = client.TransactionSearch(ref credential, request);

            // The failure branch needs a non-null response, so a null response skips it and falls
            // through to return true.
            if (response != null && response.Ack != ServicePaypal.AckCodeType.Success && response.Ack != ServicePaypal.AckCodeType.SuccessWithWarning)
            {
                // Shows the code of the first reported error, or the Ack value's name when the
                // error list is missing or empty.
                string errText = (response.Errors != null && response.Errors.Length > 0) ? response.Errors[0].ErrorCode : response.Ack.ToString();
                MessageBox.Show(string.Format("Fehler [3] beim Einlesen der Paypal-Daten:\r\n {0}", errText));
                return false;
            }

            if (response != null)
                if (response.Ack == ServicePaypal.AckCodeType.Success || response.Ack == ServicePaypal.AckCodeType.SuccessWithWarning)
                    if (response.PaymentTransactions != null)
                    {
                        // Indexer assignment rather than Add, so a TransactionID seen again
                        // replaces the stored entry instead of throwing.
                        foreach (BELDALIO.ServicePaypal.PaymentTransactionSearchResultType transaction in response.PaymentTransactions)
                            mapTransactions[transaction.TransactionID] = transaction;

                        if (response.Errors != null && response.Errors[0].ErrorCode == "11002") // More Than 100 Payment Transactions Returned, Select a Shorter Date Range
                        {
                            // The timestamp of the last element in the returned array becomes the
                            // new end date. For example, a search over a quarter whose last
                            // returned transaction is from mid-month of the second month is
                            // repeated from the same start up to that timestamp.
                            DateTime newDate = response.PaymentTransactions[(response.PaymentTransactions.Length - 1)].Timestamp; // Set EndDate to the last returned transaction
                            return PaypalRequest(ref mapTransactions, aFromDate, newDate, user, pass, sig);
                        }
                    }


            return true;
        }

        /// <summary>
        /// Cache of the SOAP result between the two calls of the handshake. It is a static field,
        /// so every caller of PaypalDownloadStatements shares it.
        /// </summary>
        static string currentStatementsSOAP = ""; // workaround because MS Access cannot retrieve a StringBuilder with enough Length

        /// <summary>
        /// First call (resLength zero): parses the dates, runs PaypalRequest, fetches details for
        /// the kept transactions and caches the finished table. Second call: hands back the cached
        /// text. An empty strFrom leaves the start at DateTime.MinValue, and an empty strTo means
        /// now. Text that DateTime.Parse cannot read throws, and the outer catch reports it.
        /// </summary>
        public static void PaypalDownloadStatements(string user, string pass, string signature, string strFrom, string strTo, System.Text.StringBuilder result, ref IntPtr resLength)
        {
            // The caller passes back the length it received, so length minus one covers the whole
            // text. For a table of 1,234 characters, the first call reports 1,235 and the second
            // appends Substring(0, 1234).
            if(resLength.ToInt32() > 0 && !string.IsNullOrEmpty(currentStatementsSOAP)) //customized workaround because MS Access cannot retrieve a StringBuilder with enough Length
            {
                result.Append(currentStatementsSOAP.Substring(0, resLength.ToInt32() - 1));
                currentStatementsSOAP = string.Empty;
                return; // customized workaround end
            }

            try
            {
                // ServicePointManager is process-wide, so this also sets TLS 1.2 for the SOAP
                // client's connections made later in this process.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;// this enables Tls 1.2, which is needed
                string strText = "";

                // new DateTime() equals DateTime.MinValue, so without a 'from' value the search
                // starts at the earliest possible date.
                DateTime strFromDate = new DateTime();
                DateTime strToDate = DateTime.Now;
                if (!string.IsNullOrEmpty(strFrom))
                {
                    strFromDate = DateTime.Parse(strFrom);
                }

                if (!String.IsNullOrEmpty(strTo))
                {
                    strToDate = DateTime.Parse(strTo);
                }

                Dictionary<string, BELDALIO.ServicePaypal.PaymentTransactionSearchResultType> mapTransactions = new Dictionary<string, BELDALIO.ServicePaypal.PaymentTransactionSearchResultType>();
                FormPaypalProgress paypalProgress = new FormPaypalProgress();
                paypalProgress.StartPosition = FormStartPosition.CenterScreen;
                paypalProgress.Show();

                // PaypalRequest has already shown its message on failure. The form is closed and
                // the method returns, leaving both the cache and resLength unchanged.
                if (!PaypalRequest(ref mapTransactions, strFromDate, strToDate, user, pass, signature))
                {
                    paypalProgress.Close();
                    return;
                }

                // The bar advances one step per collected transaction, including those the type
                // filter below skips.
                paypalProgress.progressBar.Minimum = 1;
                paypalProgress.progressBar.Maximum = mapTransactions.Count;
                paypalProgress.progressBar.Step = 1;

                foreach (KeyValuePair<string, BELDALIO.ServicePaypal.PaymentTransactionSearchResultType> thispair in mapTransactions)
                {
                    BELDALIO.ServicePaypal.PaymentTransactionSearchResultType thisTransaction = thispair.Value;
                    paypalProgress.progressBar.PerformStep();

                    // Only completed transactions that are not authorisations, transfers, fees,
                    // fee reversals or any kind of currency conversion get a detail request and an
                    // output line.
                    if (thisTransaction.Type != "Authorization" && !thisTransaction.Type.Contains("Currency Conversion") && thisTransaction.Type != "Transfer" && thisTransaction.Status == "Completed" && thisTransaction.Type != "Fee" && thisTransaction.Type != "Fee Reversal")
                    {
                        BELDALIO.ServicePaypal.GetTransactionDetailsReq detailsRequest = new BELDALIO.ServicePaypal.GetTransactionDetailsReq();
                        detailsRequest.GetTransactionDetailsRequest = new BELDALIO.ServicePaypal.GetTransactionDetailsRequestType();
                        detailsRequest.GetTransactionDetailsRequest.TransactionID = thisTransaction.TransactionID;
                        detailsRequest.GetTransactionDetailsRequest.Version = "78";
                        // Each detail request again builds its own client and credentials from the
                        // same user, pass and signature values used for the search.
                        var detailsClient = new BELDALIO.ServicePaypal.PayPalAPIInterfaceClient();

                        var detailsCredential = new BELDALIO.ServicePaypal.CustomSecurityHeaderType();
                        var detailsUsersName = new BELDALIO.ServicePaypal.UserIdPasswordType();
                        detailsUsersName.Username = user;
                        detailsUsersName.Password = pass;
                        detailsUsersName.Signature = signature;
                        detailsCredential.Credentials = detailsUsersName;
                        // This try covers a single transaction. When its detail call or formatting
                        // throws, a message is shown, no line is added, and the loop continues
                        // with the next transaction.
                        try
                        {
                            BELDALIO.ServicePaypal.GetTransactionDetailsResponseType detailsResult = detailsClient.GetTransactionDetails(ref detailsCredential, detailsRequest);

                            // The buyer column prefers the display name and falls back to the
                            // Payer field.
                            string strStatement = !String.IsNullOrEmpty(thisTransaction.PayerDisplayName) ? thisTransaction.PayerDisplayName : thisTransaction.Payer;
                            string strDescription = "";
                            // The description is built from " RN " plus the invoice ID, then the
                            // first item's name, then the receipt reference number, and is trimmed
                            // at the end. For example, invoice A1 with a first item Book gives "RN
                            // A1 Book".
                            if (detailsResult.PaymentTransactionDetails.PaymentItemInfo != null && detailsResult.PaymentTransactionDetails.PaymentItemInfo.InvoiceID != "")
                            {
                                strDescription += " RN " + detailsResult.PaymentTransactionDetails.PaymentItemInfo.InvoiceID;
                            }
                            if (detailsResult.PaymentTransactionDetails.PaymentItemInfo != null && detailsResult.PaymentTransactionDetails.PaymentItemInfo.PaymentItem != null)
                            {
                                strDescription += " " + detailsResult.PaymentTransactionDetails.PaymentItemInfo.PaymentItem[0].Name;
                            }
                            if (detailsResult.PaymentTransactionDetails.PaymentInfo.ReceiptReferenceNumber != null)
                            {
                                strDescription += " " + detailsResult.PaymentTransactionDetails.PaymentInfo.ReceiptReferenceNumber;
                            }
                            strDescription = strDescription.Trim();


                            // Nine tab-separated columns in the same order as the header written
                            // below. The date comes from ToShortDateString in the current culture.
                            string newLine = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\r\n",
                                                            thisTransaction.Timestamp.ToShortDateString(), thisTransaction.GrossAmount.Value, thisTransaction.GrossAmount.currencyID,
                                                            thisTransaction.FeeAmount.Value,
                                                            strStatement, strDescription,
                                                            thisTransaction.TransactionID, thisTransaction.Status, thisTransaction.Type);
                            strText += newLine;

                        }
                        catch (Exception errOne)
                        {
                            MessageBox.Show(string.Format("Fehler [1] beim Einlesen der Paypal-Daten:\r\n {0}", errOne.Message));
                        }

                    }

                }

                // Only non-empty text is cached. When no transaction produced a line, resLength
                // stays as it was and a second call has nothing to copy.
                paypalProgress.Close();
                if (!String.IsNullOrEmpty(strText))
                {
                    currentStatementsSOAP = ("Datum\tBrutto\tWährung\tGebühr\tKäufer\tVerwendungszweck\tTransaktionscode\tStatus\tTyp\r\n" + strText);
                    // resLength is set only when the caller passed zero, that is, only on the
                    // first call of the handshake.
                    if (resLength.ToInt32() == 0)
                        resLength = new IntPtr(currentStatementsSOAP.Length + 1);
                }

            }
            catch (Exception err)
            {
                // Catches failures outside the per-transaction try, such as unreadable dates, a
                // search that throws, or errors from the progress form.
                MessageBox.Show(string.Format("Fehler [2] beim Einlesen der Paypal-Daten:\r\n {0}", err.Message));
            }

        }

        /// <summary>
        /// Liest die PayPal-Bewegungen über die REST-Reporting-API (Transaction Search) ein.
        /// </summary>
        public static void PaypalDownloadStatementsREST(string user, string pass, string signature, string strFrom, string strTo, System.Text.StringBuilder result, ref IntPtr resLength)
        {
            // Same handshake as the SOAP entry point, but it uses its own cache,
            // currentStatementsREST, so the two paths do not hand back each other's results.
            if (resLength.ToInt32() > 0 && !string.IsNullOrEmpty(currentStatementsREST)) //customized workaround because MS Access cannot retrieve a StringBuilder with enough Length
            {
                result.Append(currentStatementsREST.Substring(0, resLength.ToInt32() - 1));
                currentStatementsREST = string.Empty;
                return; // customized workaround end
            }

            // Declared outside the try so that the finally block can close the form on every exit,
            // including the early returns after a failed login.
            FormPaypalProgress paypalProgress = null;
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // For this path, user and pass hold the REST client ID and secret, and signature
                // only selects the environment.
                if (string.IsNullOrWhiteSpace(user) || string.IsNullOrWhiteSpace(pass))
                {
                    ShowCopyableInfo("PayPal-Zugang unvollständig",
                        "Bitte Client-ID und Secret aus dem PayPal Developer Dashboard hinterlegen.");
                    return;
                }

                DateTime strFromDate;
                // A missing or unparseable 'from' falls back to 30 days before today at midnight,
                // and a missing 'to' falls back to today.
                if (!TryParseDate(strFrom, out strFromDate))
                    strFromDate = DateTime.Today.AddDays(-30); // Fallback: letzte 30 Tage
                DateTime strToDate;
                if (!TryParseDate(strTo, out strToDate))
                    strToDate = DateTime.Today;
                // Wenn nur ein Datum ohne Uhrzeit mitgegeben wurde, schließen wir den ganzen Tag ein.
                if (strToDate.TimeOfDay == TimeSpan.Zero)
                    strToDate = strToDate.AddDays(1).AddSeconds(-1);
                // This check runs after a bare 'to' date has been widened to 23:59:59 of that day,
                // so 'from' and 'to' on the same day pass.
                if (strFromDate > strToDate)
                {
                    ShowCopyableInfo("PayPal: ungültiger Zeitraum",
                        "'Von'-Datum (" + strFromDate.ToString("dd.MM.yyyy") + ") liegt nach 'Bis'-Datum (" + strToDate.ToString("dd.MM.yyyy") + ").");
                    return;
                }

                // Konvention im BELDALIO-Aufruf: das signature-Feld dient als Flag für die Umgebung.
                // "sandbox" (case-insensitive) → Sandbox, sonst Live.
                bool Sandbox = !String.IsNullOrWhiteSpace(signature) && signature.Trim().Equals("sandbox", StringComparison.OrdinalIgnoreCase);
                // Any other signature text, including an empty one, selects the live host.
                string apiBase = Sandbox ? ApiBaseSandbox : ApiBaseLive;

                paypalProgress = new FormPaypalProgress();
                paypalProgress.StartPosition = FormStartPosition.CenterScreen;
                paypalProgress.Text = Sandbox ? "PayPal (Sandbox)" : "PayPal (Live)";
                paypalProgress.progressBar.Style = ProgressBarStyle.Marquee;
                paypalProgress.Show();
                // The whole download runs synchronously on the calling thread, so DoEvents lets
                // the progress form paint before the first blocking request.
                Application.DoEvents();

                string accessToken;
                try
                {
                    // Any failure from GetAccessToken, whether network, HTTP status or a missing
                    // token, ends here with a dialog naming the environment. The finally block
                    // then closes the form.
                    accessToken = GetAccessToken(apiBase, user, pass);
                }
                catch (Exception authErr)
                {
                    string envLabel = Sandbox ? "Sandbox" : "Live";
                    ShowCopyableError("PayPal-Login fehlgeschlagen (" + envLabel + "). Bitte Client-ID und Secret prüfen.", authErr);
                    return;
                }

                // accountNumber keeps the first account number reported by any page, and lastPath
                // keeps the most recent request path. Both are only used in the zero-results
                // diagnostic.
                List<string> transactionLines = new List<string>();
                string accountNumber = null;
                string lastPath = null;

                // The using disposes the client after all windows and pages, and with it the
                // handler that CreateApiClient gave it.
                using (HttpClient client = CreateApiClient(apiBase, accessToken))
                {
                    // Reporting-API erlaubt nur 31 Tage zwischen start_date und end_date - also in 31-Tages-Fenstern aufteilen.
                    DateTime cursor = strFromDate;
                    // Windows run from cursor to cursor plus 31 days minus one second, cut off at
                    // strToDate. The next cursor starts one second after the window end, so
                    // windows neither overlap nor leave gaps. A 70-day range starting at midnight
                    // splits into windows of 31, 31 and 8 days.
                    while (cursor <= strToDate)
                    {
                        DateTime windowEnd = cursor.AddDays(MaxDaysPerRequest).AddSeconds(-1);
                        if (windowEnd > strToDate)
                            windowEnd = strToDate;

                        int page = 1;
                        int totalPages = 1;
                        // The do-while fetches page 1 of each window at least once. totalPages is
                        // read again from every response. A missing total_pages counts as 1, and a
                        // reported 0 stops the loop after the first page.
                        do
                        {
                            string pathUsed;
                            JObject page0 = FetchTransactionPage(client, cursor, windowEnd, page, out pathUsed);
                            lastPath = pathUsed;

                            // Value<int> throws on a non-numeric value, and the outer catch then
                            // reports it.
                            totalPages = (page0["total_pages"] != null) ? (page0["total_pages"].Value<int>()) : 1;
                            if (accountNumber == null && page0["account_number"] != null)
                                accountNumber = page0["account_number"].Value<string>();

                            // A missing or non-array transaction_details is skipped, and OfType
                            // drops entries that are not JSON objects.
                            JArray details = page0["transaction_details"] as JArray;
                            if (details != null)
                            {
                                foreach (JObject td in details.OfType<JObject>())
                                {
                                    // Unlike the SOAP path, no type or status filter is applied
                                    // here. Every record the API returns, already filtered by the
                                    // query parameters, is formatted.
                                    string line = FormatTransaction(td);
                                    if (!string.IsNullOrEmpty(line))
                                        transactionLines.Add(line);
                                }
                            }

                            // After the first page the bar switches from marquee to page progress.
                            // It restarts for each 31-day window, because page numbering restarts
                            // there.
                            paypalProgress.progressBar.Style = ProgressBarStyle.Continuous;
                            paypalProgress.progressBar.Minimum = 0;
                            paypalProgress.progressBar.Maximum = Math.Max(1, totalPages);
                            paypalProgress.progressBar.Value = Math.Min(page, paypalProgress.progressBar.Maximum);
                            Application.DoEvents();

                            page++;
                        }
                        while(page <= totalPages);

                        cursor = windowEnd.AddSeconds(1);
                    }
                }

                // The header matches the SOAP path exactly, so callers see identical columns
                // whichever path produced the text.
                if (transactionLines.Count > 0)
                {
                    StringBuilder sbOut = new StringBuilder();
                    sbOut.Append("Datum\tBrutto\tWährung\tGebühr\tKäufer\tVerwendungszweck\tTransaktionscode\tStatus\tTyp\r\n");
                    foreach (string l in transactionLines)
                        sbOut.Append(l);

                    currentStatementsREST = sbOut.ToString();
                    if (resLength.ToInt32() == 0)
                        resLength = new IntPtr(currentStatementsREST.Length + 1);
                }
                else
                {
                    // FormatTransaction always ends its line with a line break, so an empty list
                    // means the API returned no records at all. The diagnostic dialog shows
                    // environment, account, range, filters and the last request path, and the
                    // cache and resLength stay unchanged.
                    string envLabel = Sandbox ? "Sandbox" : "Live";
                    string acctLabel = string.IsNullOrEmpty(accountNumber) ? "(keine vom Server gemeldet)" : accountNumber;
                    string diag = "PayPal-API hat für den gewählten Zeitraum 0 Bewegungen zurückgegeben.\r\n\r\n" +
                                  "Umgebung: " + envLabel + "\r\n" +
                                  "Konto:    " + acctLabel + "\r\n" +
                                  "Zeitraum: " + strFromDate.ToString("dd.MM.yyyy HH:mm") + " – " + strToDate.ToString("dd.MM.yyyy HH:mm") + "\r\n" +
                                  "API-Filter: balance_affecting_records_only=Y, transaction_status=S\r\n" +
                                  (lastPath != null ? ("Letzte URL: " + lastPath + "\r\n") : "") +
                                  "\r\nMögliche Ursachen:\r\n" +
                                  "• Bewegung ist noch nicht im Reporting-Index (Sandbox häufig 1–24h Verzögerung, Live ~3h)\r\n" +
                                  "• App-Credentials gehören zu einem anderen PayPal-Konto als die Bewegung\r\n" +
                                  "• 'Transaction Search' für die App nicht aktiv freigeschaltet (Status in der App-Detailansicht prüfen)\r\n" +
                                  "• Buchung steht nicht auf Status 'abgeschlossen' (Success)";
                    ShowCopyableInfo("PayPal: keine Bewegungen", diag);
                }
            }
            catch (Exception err)
            {
                // Catches what escapes the inner steps: network and HTTP errors from
                // FetchTransactionPage, JSON parse errors and progress-form errors.
                ShowCopyableError("Fehler beim Einlesen der Paypal-Daten", err);
            }
            finally
            {
                // Runs on every exit path, including the early returns inside the try.
                if (paypalProgress != null)
                    paypalProgress.Close();
            }
        }

        // Gemeinsame Helfer
        // --------------------------------------------------------------------

        /// <summary>
        /// Zeigt eine Fehlermeldung samt allen Inner-Exceptions in einem kleinen Form MIT selektierbarem TextBox-Inhalt (Kopieren per Strg+C).
        /// </summary>
        private static void ShowCopyableError(string title, Exception ex)
        {
            // Walks the whole InnerException chain with no depth limit and numbers each inner
            // level. The first block is headed "Exception", then "Inner Exception #1", "#2" and so
            // on, each with type, message and stack trace when present.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title + ":");
            sb.AppendLine();
            Exception cur = ex;
            int depth = 0;
            while (cur != null)
            {
                sb.AppendLine("--- " + (depth == 0 ? "Exception" : ("Inner Exception #" + depth)) + " ---");
                sb.AppendLine("Type    : " + cur.GetType().FullName);
                sb.AppendLine("Message : " + cur.Message);
                if (!string.IsNullOrEmpty(cur.StackTrace))
                {
                    sb.AppendLine("StackTrace:");
                    sb.AppendLine(cur.StackTrace);
                }
                sb.AppendLine();
                cur = cur.InnerException;
                depth++;
            }
            ShowCopyableDialog(title, sb.ToString());
        }

        /// <summary>
        /// Zeigt eine Information in einem kleinen Form MIT selektierbarem TextBox-Inhalt (Kopieren per Strg+C).
        /// </summary>
        private static void ShowCopyableInfo(string title, string text)
        {
            ShowCopyableDialog(title, text);
        }

        /// <summary>
        /// Copies the text to the clipboard before building the dialog. A clipboard failure is
        /// swallowed so that the dialog still appears.
        /// </summary>
        private static void ShowCopyableDialog(string title, string text)
        {
            // Auch direkt in die Zwischenablage
            try { Clipboard.SetText(text); } catch { }

            // The using disposes the form after ShowDialog returns, which happens once the user
            // closes it.
            using (Form f = new Form())
            {
                f.Text = title;
                f.Width = 820;
                f.Height = 520;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.MinimumSize = new System.Drawing.Size(PageSize, 300);
                f.ShowInTaskbar = false;

                Label lblHint = new Label();
                lblHint.Text = "Der Text wurde bereits in die Zwischenablage kopiert. Er ist hier auch markier- und kopierbar (Strg+A, Strg+C).";
                lblHint.Dock = DockStyle.Top;
                lblHint.Height = 36;
                lblHint.Padding = new Padding(8, 8, 8, 0);

                FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
                pnlButtons.Dock = DockStyle.Bottom;
                pnlButtons.FlowDirection = FlowDirection.RightToLeft;
                pnlButtons.Height = 40;
                pnlButtons.Padding = new Padding(8);

                Button btnOk = new Button();
                btnOk.Text = "Schließen";
                // With DialogResult set, clicking this button closes the modal dialog, and
                // AcceptButton below also binds it to Enter.
                btnOk.DialogResult = DialogResult.OK;
                btnOk.Width = 100;

                Button btnCopy = new Button();
                btnCopy.Text = "Erneut kopieren";
                btnCopy.Width = 130;
                // The handler captures the text parameter and copies the same text again, ignoring
                // clipboard errors.
                btnCopy.Click += delegate
                {
                    try { Clipboard.SetText(text); } catch { }
                };

                // The panel flows right to left, so the first-added close button sits at the right
                // edge and the copy button sits to its left.
                pnlButtons.Controls.Add(btnOk);
                pnlButtons.Controls.Add(btnCopy);

                TextBox tb = new TextBox();
                tb.Multiline = true;
                tb.ReadOnly = true;
                tb.ScrollBars = ScrollBars.Both;
                tb.WordWrap = false;
                tb.Dock = DockStyle.Fill;
                tb.Text = text;

                // The Fill textbox is added before the bottom panel and top label so that, under
                // WinForms docking order, it takes only the space those two leave.
                f.Controls.Add(tb);
                f.Controls.Add(pnlButtons);
                f.Controls.Add(lblHint);
                f.AcceptButton = btnOk;

                // Blocks until the user closes the dialog.
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Tries three exact invariant formats, then a general de-DE parse, then a general
        /// invariant parse, and returns false for blank input. Text with day, month, year and hours
        /// and minutes but no seconds misses the exact formats and is read by the de-DE parse. On
        /// failure the result is DateTime.MinValue.
        /// </summary>
        private static bool TryParseDate(string s, out DateTime result)
        {
            result = DateTime.MinValue;
            if (string.IsNullOrWhiteSpace(s))
                return false;
            // Typische Formate aus der Konfiguration: dd.MM.yyyy oder yyyy-MM-dd
            if (DateTime.TryParseExact(s, new[] { "dd.MM.yyyy", "yyyy-MM-dd", "dd.MM.yyyy HH:mm:ss" },
                                       CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return true;
            return DateTime.TryParse(s, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out result)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
        }

        /// <summary>
        /// Builds the handler shared by the token and API clients. If the platform rejects the TLS
        /// setting, the default is kept. Responses are decompressed from gzip or deflate. The
        /// system proxy is used with the current user's default credentials, and any exception
        /// while setting the proxy is ignored, leaving the handler's defaults.
        /// </summary>
        private static HttpClientHandler CreateTlsHandler()
        {
            HttpClientHandler handler = new HttpClientHandler();
            try
            {
                // TLS 1.2 explizit festlegen.
                handler.SslProtocols = SslProtocols.Tls12;
            }
            catch (PlatformNotSupportedException)
            {
                // Keep system default.
            }
            handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            // Honour corporate proxies / firewalls that require an explicit proxy entry.
            try
            {
                handler.UseProxy = true;
                handler.Proxy = WebRequest.GetSystemWebProxy();
                handler.UseDefaultCredentials = true;
            }
            catch
            {
                // Fall back silently - some environments forbid touching the default proxy.
            }
            return handler;
        }

        /// <summary>
        /// Adds a JSON Accept header and a fixed User-Agent. Each new client is passed here once,
        /// right after it is created.
        /// </summary>
        private static void AddCommonHeaders(HttpClient client)
        {
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.UserAgent.ParseAdd("Lanvitra-BELDALIO/1.0");
        }

        /// <summary>
        /// Iteriert durch InnerExceptions und gibt eine kompakte, lesbare Fehlermeldung zurück.
        /// </summary>
        private static string DescribeNetworkError(Exception ex)
        {
            // Unlike ShowCopyableError, this keeps the text compact. It gives the outer message,
            // then at most five inner exceptions, each on its own "->" line as type name and
            // message.
            StringBuilder sb = new StringBuilder();
            sb.Append(ex.Message);
            Exception inner = ex.InnerException;
            int depth = 0;
            while (inner != null && depth < 5)
            {
                sb.Append("\r\n  -> ").Append(inner.GetType().Name).Append(": ").Append(inner.Message);
                inner = inner.InnerException;
                depth++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs the OAuth client-credentials grant, with the Basic header holding the Base64 form
        /// of "clientId:secret". The outer using owns the handler, because the client is created
        /// with disposeHandler false. It returns the access_token value. A network failure, a
        /// non-success status or a missing token each throw, and the caller catches them.
        /// </summary>
        private static string GetAccessToken(string apiBase, string clientId, string secret)
        {
            using (HttpClientHandler handler = CreateTlsHandler())
            using (HttpClient client = new HttpClient(handler, false) { BaseAddress = new Uri(apiBase) })
            {
                client.Timeout = TimeSpan.FromMinutes(1);
                string basic = Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + secret));
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", basic);
                AddCommonHeaders(client);
                StringContent content = new StringContent("grant_type=client_credentials", Encoding.UTF8, "application/x-www-form-urlencoded");

                HttpResponseMessage response;
                string responseBody;
                try
                {
                    // GetAwaiter().GetResult() blocks until the response arrives and rethrows the
                    // original exception rather than an AggregateException. The catch wraps it
                    // with the host name and the inner-exception summary.
                    response = client.PostAsync("/v1/oauth2/token", content).GetAwaiter().GetResult();
                    responseBody = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                }
                catch (Exception netErr)
                {
                    throw new Exception("Netzwerkfehler beim Anfordern des Tokens (" + apiBase + "): " + DescribeNetworkError(netErr), netErr);
                }
                if (!response.IsSuccessStatusCode)
                {
                    // The response body, which is PayPal's error description, goes into the
                    // message so that the login dialog shows it.
                    throw new Exception("HTTP " + (int)response.StatusCode + ": " + responseBody);
                }
                JObject json = JObject.Parse(responseBody);
                string token = (json["access_token"] != null) ? json["access_token"].Value<string>() : null;
                if (string.IsNullOrEmpty(token))
                    throw new Exception("Keine access_token-Antwort von PayPal.");
                return token;
            }
        }

        /// <summary>
        /// Returns a client that uses the bearer token and a two-minute timeout per request. The
        /// caller owns the client and disposes it, and the handler is disposed along with it.
        /// </summary>
        private static HttpClient CreateApiClient(string apiBase, string accessToken)
        {
            HttpClient client = new HttpClient(CreateTlsHandler())
            {
                BaseAddress = new Uri(apiBase),
                Timeout = TimeSpan.FromMinutes(2),
                DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", accessToken) },
            };
            AddCommonHeaders(client);
            return client;
        }

        private static JObject FetchTransactionPage(HttpClient client, DateTime from, DateTime to, int page, out string apiPath)
        {
            // Reporting API akzeptiert ISO-8601 mit Zeitzonen-Offset der lokalen Zeit.
            string startDate = new DateTimeOffset(from, TimeZoneInfo.Local.GetUtcOffset(from)).ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
            string endDate = new DateTimeOffset(to, TimeZoneInfo.Local.GetUtcOffset(to)).ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
            // page_size = 500 Records pro Seite.
            // balance_affecting_records_only=Y → nur Records, die einen Kasseneintrag bzw. -abgang ausgelöst haben
            //   (entspricht dem REST-Pendant zu TransactionClass=BalanceAffecting in SOAP).
            // transaction_status=S → nur "Success"-Records (entspricht TransactionStatus=Success in SOAP).
            string queryParams =
                "?fields=all" +
                "&balance_affecting_records_only=Y" +
                "&transaction_status=S" +
                "&page_size=" + PageSize.ToString() +
                "&page=" + page.ToString() +
                "&start_date=" + Uri.EscapeDataString(startDate) +
                "&end_date=" + Uri.EscapeDataString(endDate);

            // Also returned through apiPath, so that the caller can show the last requested path
            // in its diagnostics.
            apiPath = "/v1/reporting/transactions" + queryParams;
            HttpResponseMessage response;
            string body;
            try
            {
                response = client.GetAsync(apiPath).GetAwaiter().GetResult();
                body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
            catch (Exception netErr)
            {
                throw new Exception("Netzwerkfehler beim Aufruf von /v1/reporting/transactions: " + DescribeNetworkError(netErr), netErr);
            }
            // Includes the response body, so PayPal's error details reach the copyable error
            // dialog.
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Reporting-API HTTP " + (int)response.StatusCode + ": " + body);
            }
            return JObject.Parse(body);
        }

        /// <summary>
        /// Erzeugt eine TAB-separierte Buchungszeile im gleichen Format wie der SOAP-Pfad.
        /// </summary>
        private static string FormatTransaction(JObject td)
        {
            // Missing transaction_info or payer_info objects are replaced with empty objects, so
            // the lookups below return null instead of throwing. The cart may stay null and is
            // checked before use.
            JObject info = td["transaction_info"] as JObject ?? new JObject();
            JObject payer = td["payer_info"] as JObject ?? new JObject();
            JObject cart = td["cart_info"] as JObject;

            // transaction_initiation_date ist ISO-8601 (UTC, mit Z-Suffix); für die Anzeige in lokaler Zeit umrechnen.
            string initiationDateRaw = (info["transaction_initiation_date"] != null) ? info["transaction_initiation_date"].Value<string>() : null;
            // Falls back to the last-updated date when the initiation date is missing.
            if (initiationDateRaw == null)
                initiationDateRaw = (info["transaction_updated_date"] != null) ? info["transaction_updated_date"].Value<string>() : null;
            DateTime initiationDate;
            // AssumeUniversal plus AdjustToUniversal yields a UTC value, which ToLocalTime then
            // converts. A missing or unparseable date leaves the date column empty.
            if (!DateTime.TryParse(initiationDateRaw, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out initiationDate))
                initiationDate = DateTime.MinValue;
            string initiationLocal = (initiationDate == DateTime.MinValue) ? "" : initiationDate.ToLocalTime().ToShortDateString();

            // Amounts are kept as the API's text, with no culture formatting, and a missing value
            // becomes "0". The currency becomes empty when it is missing.
            string grossValue = (info["transaction_amount"] != null && info["transaction_amount"]["value"] != null) ? info["transaction_amount"]["value"].Value<string>() ?? "0" : "0";
            string currency = (info["transaction_amount"] != null && info["transaction_amount"]["currency_code"] != null) ? info["transaction_amount"]["currency_code"].Value<string>() : "";
            string feeValue = (info["fee_amount"] != null && info["fee_amount"]["value"] != null) ? info["fee_amount"]["value"].Value<string>() ?? "0" : "0";

            // The buyer name uses alternate_full_name first, then given name and surname joined
            // and trimmed, then the e-mail address, and an empty string last. A record with only a
            // given name yields that name without a trailing space.
            string payerName = (payer["payer_name"] != null && payer["payer_name"]["alternate_full_name"] != null)
                ? payer["payer_name"]["alternate_full_name"].Value<string>() : null;
            if (string.IsNullOrWhiteSpace(payerName))
                payerName = (((payer["payer_name"] != null && payer["payer_name"]["given_name"] != null) ? payer["payer_name"]["given_name"].Value<string>() : "")
                          + " "
                          + ((payer["payer_name"] != null && payer["payer_name"]["surname"] != null) ? payer["payer_name"]["surname"].Value<string>() : "")).Trim();
            if (string.IsNullOrWhiteSpace(payerName))
                payerName = (payer["email_address"] != null) ? payer["email_address"].Value<string>() : "";

            // Description parts come in a fixed order: "RN " plus the invoice ID, subject, note,
            // custom field, then every item name. Blank parts are left out and the rest are joined
            // by single spaces. An invoice 42 with subject Order gives "RN 42 Order".
            List<string> noteParts = new List<string>();
            string invoiceId = (info["invoice_id"] != null) ? info["invoice_id"].Value<string>() : null;
            if (!string.IsNullOrWhiteSpace(invoiceId))
                noteParts.Add("RN " + invoiceId);
            string subject = (info["transaction_subject"] != null) ? info["transaction_subject"].Value<string>() : null;
            if (!string.IsNullOrWhiteSpace(subject))
                noteParts.Add(subject);
            string note = (info["transaction_note"] != null) ? info["transaction_note"].Value<string>() : null;
            if (!string.IsNullOrWhiteSpace(note))
                noteParts.Add(note);
            string custom = (info["custom_field"] != null) ? info["custom_field"].Value<string>() : null;
            if (!string.IsNullOrWhiteSpace(custom))
                noteParts.Add(custom);
            if (cart != null)
            {
                JArray items = cart["item_details"] as JArray;
                if (items != null)
                {
                    foreach (JObject item in items.OfType<JObject>())
                    {
                        string itemName = (item["item_name"] != null) ? item["item_name"].Value<string>() : null;
                        if (!string.IsNullOrWhiteSpace(itemName))
                            noteParts.Add(itemName);
                    }
                }
            }
            string description = string.Join(" ", noteParts);

            string txId = (info["transaction_id"] != null) ? info["transaction_id"].Value<string>() : "";
            string statusCode = (info["transaction_status"] != null) ? info["transaction_status"].Value<string>() : "";
            // Short status codes become the status words the SOAP path writes, and the
            // four-character event code becomes a type text.
            string statusText = MapStatus(statusCode);

            string eventCode = (info["transaction_event_code"] != null) ? info["transaction_event_code"].Value<string>() : "";
            string typeText = MapEventCode(eventCode);

            // TAB-Trennzeichen schützen: tabs in den Feldern würden das Format zerstören
            payerName = Sanitize(payerName);
            description = Sanitize(description);
            txId = Sanitize(txId);
            statusText = Sanitize(statusText);
            typeText = Sanitize(typeText);

            // Nine columns in the header's order, ending with the same line break as the SOAP
            // lines.
            return initiationLocal + "\t" + grossValue + "\t" + currency + "\t" + feeValue + "\t" +
                   payerName + "\t" + description + "\t" + txId + "\t" + statusText + "\t" + typeText + "\r\n";
        }

        /// <summary>
        /// Cache of the REST result between the two calls of the handshake. It is static and
        /// separate from the SOAP cache.
        /// </summary>
        private static string currentStatementsREST = ""; // workaround because MS Access cannot retrieve a StringBuilder with enough Length

        /// <summary>
        /// Null or empty input becomes "". Tabs, carriage returns and line feeds become spaces, and
        /// the result is trimmed, so "a\tb\r\n" gives "a b".
        /// </summary>
        private static string Sanitize(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            return s.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ').Trim();
        }

        /// <summary>
        /// PayPal liefert kurze Status-Codes (S, P, V, D). Wir mappen auf den bisherigen UI-Wortlaut.
        /// </summary>
        private static string MapStatus(string code)
        {
            // Unknown codes, including an empty string, are returned unchanged.
            switch (code)
            {
                case "S": return "Completed";
                case "P": return "Pending";
                case "V": return "Reversed";
                case "D": return "Denied";
                default: return code;
            }
        }

        /// <summary>
        /// Die 4-stelligen transaction_event_code-Codes werden anhand ihres Präfixes auf den früheren UI-Wortlaut (SOAP-Feld "Type") gemappt.
        /// </summary>
        private static string MapEventCode(string code)
        {
            // Matching uses only the first three characters. The listed prefixes are all distinct,
            // so their order does not change the result. Two prefixes map to "Fee" and two to
            // "Adjustment". A code with an unlisted prefix is returned unchanged.
            if (string.IsNullOrEmpty(code)) return "";
            if (code.StartsWith("T00")) return "Payment";
            if (code.StartsWith("T01")) return "Fee";
            if (code.StartsWith("T02")) return "Currency Conversion";
            if (code.StartsWith("T03")) return "Transfer";
            if (code.StartsWith("T04")) return "Debit Card";
            if (code.StartsWith("T05")) return "PayPal Credit";
            if (code.StartsWith("T07")) return "Chargeback";
            if (code.StartsWith("T09")) return "Misc Payment";
            if (code.StartsWith("T11")) return "Reversal";
            if (code.StartsWith("T12")) return "Refund";
            if (code.StartsWith("T13")) return "Adjustment";
            if (code.StartsWith("T15")) return "Hold/Release";
            if (code.StartsWith("T16")) return "Balance Manager";
            if (code.StartsWith("T17")) return "Cancel";
            if (code.StartsWith("T18")) return "Buyer Initiated";
            if (code.StartsWith("T19")) return "Adjustment";
            if (code.StartsWith("T20")) return "Fee";
            if (code.StartsWith("T21")) return "Reservation";
            if (code.StartsWith("T22")) return "Funding";
            if (code.StartsWith("T30")) return "Authorization";
            return code;
        }
    }
}
