/*
 * Imports clients and invoices from the SmallInvoice web service into the program. StartImport
 * drives a run: GetClientList fetches the clients, ParseAPItoDebitor turns unlinked ones into
 * debtors, which are saved and linked, then GetBuchungList fetches the invoices, ParseAPItoBuchung
 * turns the ones not yet imported into postings and GetPDF fetches each invoice's PDF. Every
 * request takes its token from GetAPIToken, which reads the stored one or prompts for it, and an
 * answer with error code 99400 leads to a forced new prompt and a retry. m_hListDebitoren,
 * m_listBuchungen and m_listImportedIDs carry the results between the steps, so the debtor step
 * must run before the postings look up linked accounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanravan.UI;
using Newtonsoft.Json;

namespace Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat
{
    /// <summary>
    /// The only state kept between calls is the token and the three result lists; StartImport
    /// recreates the posting and debtor lists, and ParseAPItoBuchung clears the id list.
    /// </summary>
    public class SmallInvoiceCH
    {
        #region Variables
        #region Private
        /// <summary>
        /// Holds the last token read from the options or typed into the prompt; the prompt fills it
        /// through ref, and GetAPIToken returns it.
        /// </summary>
        private string SmallInvoiceAPIToken;

        /// <summary>
        /// Base address of the service; the setting SmallInvoiceApiBase (appSettings) can point it
        /// elsewhere.
        /// </summary>
        public static string APISite { get; set; } = System.Configuration.ConfigurationManager.AppSettings["SmallInvoiceApiBase"] ?? @"https://api.smallinvoice.com";
        #endregion
        #region Public
        /// <summary>
        /// Postings built by ParseAPItoBuchung, in the order the service listed the invoices;
        /// StartImport replaces it with an empty list at the start of each run and saves every
        /// entry.
        /// </summary>
        public LinkedList<Buchung> m_listBuchungen;
        /// <summary>
        /// Debtors for clients that have no linked account yet, built by ParseAPItoDebitor; their
        /// ID stays 0 until StartImport assigns the next free debtor account.
        /// </summary>
        public List<Debitor> m_hListDebitoren;
        /// <summary>
        /// Ids of the invoices ParseAPItoBuchung turned into postings.
        /// </summary>
        public List<int> m_listImportedIDs = new List<int>();
        #endregion
        #endregion
        #region Functions
        #region Public

        #region List receive
        /// <summary>
        /// Fetches the invoice list, prompting for a new token and retrying while the service
        /// answers error code 99400. A request that fails, any other service error or a cancelled
        /// token prompt shows a message and returns null.
        /// </summary>
        public RootObject GetBuchungList()
        {
            // A null roi, or one with its error flag set, makes the loop run again; a roi without
            // the error flag ends it.
            RootObject roi = null;
            string strResponse = string.Empty;
            try
            {
                do
                {
                    // Read on every pass, so a token entered after the service rejected the old
                    // one is used for the retry.
                    string strToken = GetAPIToken(false);
                    if (strToken == null)
                        return null;
                    // A false return means no response was obtained; the message then ends the
                    // fetch without a retry.
                    if (!UtilCol.GetResponseFromFreeURL(APISite + "/invoice/list/token/" + strToken, ref strResponse))
                    {
                        MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_RECH"), Global.RES("IDS_ERROR_SMALLINVOICE_RECH_HEAD"), MessageBoxIcon.Error);
                        return null;
                    }
                    else
                    {
                        // JsonConvert maps the answer onto RootObject by field name, and the error
                        // flag decides whether the items can be used.
                        roi = (RootObject)JsonConvert.DeserializeObject(strResponse, typeof(RootObject));
                        if (roi.error == true)
                        {
                            // 99400 is the code handled with the false-token message: the user is
                            // told, a new token is forced, and roi is reset to null so the loop
                            // fetches again.
                            if (roi.errorcode == 99400)
                            {
                                MessageBoxEx.Show(Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN"), Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD"), MessageBoxIcon.Exclamation);
                                if (GetAPIToken(true) == null)
                                    return null;
                                roi = null;
                            }
                            else
                            {
                                // Any other error code ends the fetch and shows the service's own
                                // errormessage after the generic text.
                                MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_RECH") + ":\n\r" + roi.errormessage, Global.RES("IDS_ERROR_SMALLINVOICE_RECH_HEAD"), MessageBoxIcon.Error);
                                return null;
                            }
                        }
                    }
                }
                while (roi == null || roi.error == true);
            }
            catch (Exception)
            {
            }
            return roi;
        }
        /// <summary>
        /// Fetches the client list the same way GetBuchungList fetches invoices: token from
        /// GetAPIToken, retry with a forced new token on error 99400, and null after a failed
        /// request, any other service error or a cancelled prompt, using the customer messages.
        /// </summary>
        public RootObjectDeb GetClientList()
        {
            RootObjectDeb roi = null;
            string strResponse = string.Empty;
            string strReply;
            try
            {
                do
                {
                    string strToken = GetAPIToken(false);
                    if (strToken == null)
                        return null;
                    strReply = APISite + "/client/list/token/" + strToken;
                    if (!UtilCol.GetResponseFromFreeURL(strReply, ref strResponse))
                    {
                        MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_CUST"), Global.RES("IDS_ERROR_SMALLINVOICE_CUST_HEAD"), MessageBoxIcon.Error);
                        return null;
                    }
                    else
                    {
                        roi = (RootObjectDeb)JsonConvert.DeserializeObject(strResponse, typeof(RootObjectDeb));
                        if (roi.error == true)
                        {
                            if (roi.errorcode == 99400)
                            {
                                MessageBoxEx.Show(Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN"), Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD"), MessageBoxIcon.Exclamation);
                                if (GetAPIToken(true) == null)
                                    return null;
                                roi = null;
                            }
                            else
                            {
                                MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_CUST") + ":\n\r" + roi.errormessage, Global.RES("IDS_ERROR_SMALLINVOICE_CUST_HEAD"), MessageBoxIcon.Error);
                                return null;
                            }                            
                        }
                    }
                }
                while (roi == null || roi.error == true);
            }
            catch (Exception)
            {
            }
            return roi;
        }
        #endregion
        #region Receive PDF
        /// <summary>
        /// Downloads the invoice PDF into the temp folder as "&lt;id&gt;.pdf", for example
        /// 4711.pdf, and returns that path. A JSON body instead of the PDF is the service's error
        /// answer: a rejected token is asked for again, anything else, a failed download or an
        /// exception returns null.
        /// </summary>
        public string GetPDF(int number)
        {
            RootObject roi = null;
            string strPath = UtilCol.GetTempPath() + number.ToString() + ".pdf";
            try
            {
                do
                {
                    string strToken = GetAPIToken(false);
                    if (strToken == null)
                        return null;
                    // strFile is handed over by ref, and this possibly changed value, not strPath,
                    // is what gets returned.
                    string strFile = strPath;
                    FileStream hfsFile = null;
                    // On success hfsFile is an open stream on the written file; the code below
                    // reads it to tell a PDF from a JSON error body.
                    if (!UtilCol.GetResponseFileFromFreeURL(APISite + @"/invoice/pdf/id/" + number.ToString() + "/token/" + strToken, ref strFile, ref hfsFile))
                    {
                        MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_DOC"), Global.RES("IDS_ERROR_SMALLINVOICE_DOC_HEAD"), MessageBoxIcon.Error);
                        return null;
                    }
                    string strResponse = null;
                    // The using closes the stream before the path is returned, so the caller
                    // receives a file that is no longer held open here.
                    using (hfsFile)
                    {
                        // A body whose first byte is '{' is taken as JSON; anything else is taken
                        // as the PDF, and its path is returned.
                        if (hfsFile.ReadByte() == '{')
                        {
                            // Rewinds past the byte that ReadByte consumed, so the JSON text is
                            // read in full.
                            hfsFile.Position = 0;
                            strResponse = new StreamReader(hfsFile, Encoding.UTF8).ReadToEnd();
                        }
                    }
                    if (strResponse == null)
                        return strFile;

                    roi = (RootObject)JsonConvert.DeserializeObject(strResponse, typeof(RootObject));
                    // A null result from the deserializer, or any error code other than 99400,
                    // falls through to the error message below.
                    if (roi != null && roi.error == true && roi.errorcode == 99400)
                    {
                        MessageBoxEx.Show(Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN"), Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD"), MessageBoxIcon.Exclamation);
                        if (GetAPIToken(true) == null)
                            return null;
                        roi = null;
                        // continue re-tests roi == null, which is true, so the download is tried
                        // again with the new token.
                        continue;
                    }
                    MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_DOC") + ":\n\r" + (roi != null ? roi.errormessage : ""), Global.RES("IDS_ERROR_SMALLINVOICE_DOC_HEAD"), MessageBoxIcon.Error);
                    return null;
                }
                while (roi == null);
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
        #endregion
        
        /// <summary>
        /// Runs the whole import into hPoolToSave and returns true when every step finishes; a null
        /// list or any exception returns false. Debtors are saved before the invoice list is
        /// fetched, so a later false return leaves them saved and linked.
        /// </summary>
        public bool StartImport(Pool hPoolToSave)
        {
            try
            {
                m_listBuchungen = null;
                m_listBuchungen = new LinkedList<Buchung>();
                m_hListDebitoren = null;
                m_hListDebitoren = new List<Debitor>();
                // Clients come first because ParseAPItoBuchung finds each invoice's debtor through
                // GetD24DebForSmallInvoice, which only knows debtors linked here.
                RootObjectDeb objectDeb = GetClientList();
                if (objectDeb == null)
                    return false;
                ParseAPItoDebitor(objectDeb);
                foreach (Debitor deb in m_hListDebitoren)
                {
                    // Each debtor is given the next free debtor account number just before it is
                    // saved, and right after saving the link from its client id to that number is
                    // stored.
                    deb.ID = AppContext.Context.DBContext.GetNextFreeKonto(KontoType.Debitor);                    
                    AppContext.Context.SaveDebitor(deb);
                    AppContext.Context.DBContext.SetD24DebForSmallInvoice(deb.TempSmallInvoiceID, deb.ID);
                }
                
                RootObject objectBuch = GetBuchungList();
                if (objectBuch == null)
                    return false;
                ParseAPItoBuchung(objectBuch, hPoolToSave);
                // Saved as an import: without telling the screens, so the postings (to be
                // completed in the pool) are not checked as typed-in ones.
                foreach (Buchung recBuch in m_listBuchungen)
                {
                    AppContext.Context.SaveBuchung(recBuch, false);
                }

                // The invoices turned into postings are marked as imported, only after all
                // postings have been saved.
                foreach (int iID in m_listImportedIDs)
                {
                    AppContext.Context.DBContext.SaveSmallInvoiceRechImport(iID);
                }
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a debtor only for clients with no linked account yet; GetD24DebForSmallInvoice
        /// returns -1 when none is linked. A null items list holds no client.
        /// </summary>
        public void ParseAPItoDebitor(RootObjectDeb objectDeb)
        {
            foreach (Client item in objectDeb.items ?? new List<Client>())
            {
                if (AppContext.Context.DBContext.GetD24DebForSmallInvoice(item.id) == -1)
                {
                    Debitor deb = new Debitor();
                    deb.ID = 0;
                    // Splits a name that is longer than LengthPersKontoName: with a limit of 30
                    // and a 45-character name, Name1 gets characters 0 to 29 and Name2 the
                    // remaining 15; with a 20-character name Name1 gets all of it and Name2 stays
                    // unset.
                    deb.Name1 = item.name.Substring(0,item.name.Length > AppContext.Context.AdminOptions.LengthPersKontoName ? AppContext.Context.AdminOptions.LengthPersKontoName : item.name.Length);
                    if(item.name.Length > AppContext.Context.AdminOptions.LengthPersKontoName )
                    {
                        deb.Name2 = item.name.Substring(AppContext.Context.AdminOptions.LengthPersKontoName);
                    }
                    // Street and number are joined with one space, for example "Hauptstrasse" and
                    // "5" give "Hauptstrasse 5".
                    deb.Strasse = item.street + " " + item.streetno;
                    deb.PLZ = item.code;
                    deb.Ort = item.city;
                    deb.Laenderkennung = item.country;
                    // Kept so that StartImport can link this client id to the account number once
                    // that number is assigned.
                    deb.TempSmallInvoiceID = item.id;
                    m_hListDebitoren.Add(deb);
                }
            }
        }

        /// <summary>
        /// Builds a RechnungAnKunde posting in hPoolToSave for each listed invoice not yet marked
        /// as imported. The posting takes the invoice total as its amount and the linked debtor
        /// when there is one. Each used invoice id goes into m_listImportedIDs, which is cleared
        /// first so that StartImport marks only this run's invoices.
        /// </summary>
        public void ParseAPItoBuchung(RootObject objectBuch, Pool hPoolToSave)
        {
            m_listImportedIDs.Clear();
            foreach(Item item in objectBuch.items ?? new List<Item>())
            {
                // Invoices reported by IsSmallInvoiceRechImported are skipped, so a new run adds
                // no second posting for an invoice that an earlier StartImport marked.
                if(!AppContext.Context.DBContext.IsSmallInvoiceRechImported(item.id))
                {
                    Buchung temp = new Buchung();
                    temp.Reset();
                    temp.PoolID = hPoolToSave.ID;
                    temp.Type = BuchungsType.RechnungAnKunde;
                    decimal? val;
                    DateTime? datum;
                    DateTime? faellig = null;
                    // totalamount arrives as a double from JSON and is converted to decimal for
                    // the posting amount.
                    val = Convert.ToDecimal(item.totalamount);
                    // The service writes ISO dates ("2024-03-01"); an invoice whose date cannot be
                    // read is left out (and not marked as imported).
                    DateTime dtParsed;
                    if (!DateTime.TryParse(item.date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtParsed))
                    {
                        UtilCol.Log.WriteMessage("SmallInvoice: Rechnung " + item.number.ToString() + " ohne lesbares Datum: " + item.date);
                        continue;
                    }
                    datum = dtParsed;
                    // The due date is optional: a blank or unreadable value leaves faellig null.
                    if(!string.IsNullOrWhiteSpace(item.due) && DateTime.TryParse(item.due, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtParsed))
                    {
                        faellig = dtParsed;
                    }
                    StringBuilder text = new StringBuilder();
                    StringBuilder value_date = new StringBuilder();
                    // The booking text is the client name plus the invoice number, for example
                    // "<client> RE: 1023". value_date starts with that same line and then gets one
                    // line per position.
                    text.Append(item.client_name);
                    text.Append(" RE: " + item.number.ToString());

                    value_date.AppendLine(text.ToString());

                    foreach (Position pos in item.positions ?? new List<Position>())
                    {
                        // Each position line is its number and its name, for example number 2 and
                        // name "Beratung" give "2 Beratung". A null number gives just the name,
                        // and a position with neither adds no line.
                        string strValue = ((pos.number != null ? pos.number.ToString() + " " : "") + (!string.IsNullOrWhiteSpace(pos.name) ? pos.name : "")).Trim();
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            value_date.AppendLine(strValue);
                        }
                    }
                    temp.ReferenzNummer = item.esr_referencenumber;
                    
                    temp.BelegNummer = item.number.ToString();
                    // -1 means the client has no linked debtor, so the posting gets null instead
                    // of an account.
                    int? d24debID = AppContext.Context.DBContext.GetD24DebForSmallInvoice(item.client_id);
                    if (d24debID == -1)
                        d24debID = null;
                    temp.SetValues(datum, val, d24debID, null, text.ToString(), value_date.ToString());
                    temp.Faellig = faellig;
                    // Downloads the PDF for every new invoice; a failed download leaves the posting
                    // without receipt.
                    string strPDF = GetPDF(item.id);
                    if (strPDF != null)
                        temp.AddNewBelegFile(strPDF);
                    // Only invoices that reach this point are listed and later marked as imported,
                    // so one skipped for an unreadable date is tried again on the next run.
                    m_listBuchungen.AddLast(temp);
                    m_listImportedIDs.Add(item.id);
                }
            }
        }

        #endregion

        #region Private
        /// <summary>
        /// Returns the stored token, or prompts until a non-blank one is entered. With forceNewOne
        /// the stored token is ignored. Cancelling the prompt returns null. An entered token is
        /// saved to the application options.
        /// </summary>
        string GetAPIToken(bool forceNewOne)
        {
            // With forceNewOne set, every pass clears the token, so only a non-blank entry typed
            // into the prompt ends the loop.
            do
            {
                if (!forceNewOne)
                    SmallInvoiceAPIToken = AppContext.Context.Options.SmallInvoiceAPIToken;
                else
                    SmallInvoiceAPIToken = string.Empty;

                if (string.IsNullOrWhiteSpace(SmallInvoiceAPIToken))
                {
                    if (System.Windows.Forms.DialogResult.OK == InputMessageBoxEx.Show(ref SmallInvoiceAPIToken, Global.RES("IDS_SMALLINVOICE_API_TOKEN"), "Smallinvoice API Token", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                    {
                        AppContext.Context.Options.SmallInvoiceAPIToken = SmallInvoiceAPIToken;
                        // Saved at once, so later runs use the entered token without prompting.
                        AppContext.Context.Options.SaveApplicationOptions();
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            while (string.IsNullOrWhiteSpace(SmallInvoiceAPIToken)); 
            return SmallInvoiceAPIToken;
        }
        #endregion
        #endregion
    }
}
