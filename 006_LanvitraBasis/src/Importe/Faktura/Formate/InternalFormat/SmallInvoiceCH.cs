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
    /// Reads invoices and clients from the invoicing service, creates missing debtors and builds
    /// receivable postings for invoices not yet imported.
    /// </summary>
    public class SmallInvoiceCH
    {
        #region Variables
        #region Private
        /// <summary>
        /// Holds the token used in the last request; emptied and asked for again when the service
        /// rejects it.
        /// </summary>
        private string SmallInvoiceAPIToken;

        private static string APISite = @"https://api.smallinvoice.com";
        #endregion
        #region Public
        public LinkedList<Buchung> m_listBuchungen;
        public List<Debitor> m_hListDebitoren;
        #endregion
        #endregion
        #region Functions
        #region Public

        #region List receive
        /// <summary>
        /// Fetches the invoice list, prompting for a new token and retrying while the service
        /// answers error code 99400. Any other service error shows a message and returns null.
        /// Exceptions are swallowed and whatever was parsed so far is returned.
        /// </summary>
        public RootObject GetBuchungList()
        {
            RootObject roi = null;
            string strResponse = string.Empty;
            try
            {
                // If the request itself fails, roi stays null and the loop repeats the same
                // request without delay.
                do
                {
                    if (UtilCol.GetResponseFromFreeURL(APISite + "/invoice/list/token/" + GetAPIToken(false), ref strResponse))
                    {
                        roi = (RootObject)JsonConvert.DeserializeObject(strResponse, typeof(RootObject));
                        if (roi.error == true)
                        {
                            // 99400 is handled as a rejected token; the loop asks for a new one
                            // and tries again.
                            if (roi.errorcode == 99400)
                            {
                                MessageBoxEx.Show(Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN"), Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD"), MessageBoxIcon.Exclamation);
                                GetAPIToken(true);
                                roi = null;
                            }
                            else
                            {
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
        /// Same retry and error rules as GetBuchungList, for the client list.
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
                    strReply = APISite + "/client/list/token/" + GetAPIToken(false);
                    if (UtilCol.GetResponseFromFreeURL(strReply, ref strResponse))
                    {
                        roi = (RootObjectDeb)JsonConvert.DeserializeObject(strResponse, typeof(RootObjectDeb));
                        if (roi.error == true)
                        {
                            if (roi.errorcode == 99400)
                            {
                                MessageBoxEx.Show(Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN"), Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD"), MessageBoxIcon.Exclamation);
                                GetAPIToken(true);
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
        /// 4711.pdf, and returns that path. Returns null on a service error or an exception.
        /// </summary>
        public string GetPDF(int number)
        {
            RootObject roi = null;
            string strResponse = string.Empty;
            string strPath = UtilCol.GetTempPath() + number.ToString() + ".pdf";
            FileStream hfsFile = null;
            // The file is created before the first request so the download can stream into it; a
            // retry after a rejected token reuses the same stream.
            UtilCol.CreateFile(ref hfsFile, strPath);
            try
            {
                do
                {
                    if (UtilCol.GetResponseFileFromFreeURL(APISite + @"/invoice/pdf/id/" + number.ToString() + "/token/" + GetAPIToken(false), ref strResponse, ref hfsFile))
                    {
                        // A non-empty text response means the service sent a JSON error instead of
                        // the PDF body.
                        if (!string.IsNullOrWhiteSpace(strResponse))
                        {
                            roi = (RootObject)JsonConvert.DeserializeObject(strResponse, typeof(RootObject));
                            if (roi.error == true)
                            {
                                if (roi.errorcode == 99400)
                                {
                                    MessageBoxEx.Show(Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN"), Global.RES("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD"), MessageBoxIcon.Exclamation);
                                    GetAPIToken(true);
                                    roi = null;
                                    continue;
                                }
                                else
                                {
                                    MessageBoxEx.Show(Global.RES("IDS_ERROR_SMALLINVOICE_DOC") + ":\n\r" + roi.errormessage, Global.RES("IDS_ERROR_SMALLINVOICE_DOC_HEAD"), MessageBoxIcon.Error);
                                    return null;
                                }
                            }
                        }
                        // Success ends the loop only after the file has been closed, so the path
                        // points at a complete file.
                        if(hfsFile != null)
                        {
                            hfsFile.Close();
                            break;
                        }                        
                    }
                }
                while (roi == null || roi.error == true);
            }
            catch (Exception)
            {
                return null;
            }
            return strPath;
        }
        #endregion
        
        /// <summary>
        /// Runs the whole import. Debtors are created first so that invoices parsed afterwards can
        /// find their debtor account. Returns false on any exception, and work saved before that
        /// point stays saved.
        /// </summary>
        public bool StartImport(Pool hPoolToSave)
        {
            try
            {
                // Both lists are rebuilt on every run so that results from a previous import are
                // not saved twice.
                m_listBuchungen = null;
                m_listBuchungen = new LinkedList<Buchung>();
                m_hListDebitoren = null;
                m_hListDebitoren = new List<Debitor>();
                RootObjectDeb objectDeb = GetClientList();
                ParseAPItoDebitor(objectDeb);
                foreach (Debitor deb in m_hListDebitoren)
                {
                    // Each debtor gets the next free debtor account before saving, and the client
                    // id is then linked to that account.
                    deb.ID = AppContext.Context.DBContext.GetNextFreeKonto(KontoType.Debitor);                    
                    AppContext.Context.SaveDebitor(deb);
                    AppContext.Context.DBContext.SetD24DebForSmallInvoice(deb.TempSmallInvoiceID, deb.ID);
                }
                
                RootObject objectBuch = GetBuchungList();
                ParseAPItoBuchung(objectBuch, hPoolToSave);
                foreach (Buchung recBuch in m_listBuchungen)
                {
                    AppContext.Context.SaveBuchung(recBuch);
                }

                // Every listed invoice id is marked as imported, including ones skipped as already
                // imported, and only after all postings have been saved.
                foreach (Item item in objectBuch.items)
                {
                    AppContext.Context.DBContext.SaveSmallInvoiceRechImport(item.id);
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
        /// returns -1 when none is linked. A null items list throws.
        /// </summary>
        public void ParseAPItoDebitor(RootObjectDeb objectDeb)
        {
            foreach (Client item in objectDeb.items)
            {
                if (AppContext.Context.DBContext.GetD24DebForSmallInvoice(item.id) == -1)
                {
                    Debitor deb = new Debitor();
                    deb.ID = 0;
                    // Splits the name at LengthPersKontoName. With a limit of 30, a 45-character
                    // name puts characters 0 to 29 in Name1 and the remaining 15 in Name2.
                    deb.Name1 = item.name.Substring(0,item.name.Length > AppContext.Context.AdminOptions.LengthPersKontoName ? AppContext.Context.AdminOptions.LengthPersKontoName : item.name.Length);
                    if(item.name.Length > AppContext.Context.AdminOptions.LengthPersKontoName )
                    {
                        deb.Name2 = item.name.Substring(AppContext.Context.AdminOptions.LengthPersKontoName);
                    }
                    deb.Strasse = item.street + " " + item.streetno;
                    // The postal code comes in as an int, so leading zeros are lost.
                    deb.PLZ = item.code.ToString();
                    deb.Ort = item.city;
                    deb.Laenderkennung = item.country;
                    deb.TempSmallInvoiceID = item.id;
                    m_hListDebitoren.Add(deb);
                }
            }
        }

        /// <summary>
        /// Turns each invoice not yet imported into a customer-invoice posting in the given pool,
        /// with its PDF attached.
        /// </summary>
        public void ParseAPItoBuchung(RootObject objectBuch, Pool hPoolToSave)
        {
            foreach(Item item in objectBuch.items)
            {
                if(!AppContext.Context.DBContext.IsSmallInvoiceRechImported(item.id))
                {
                    Buchung temp = new Buchung();
                    temp.Reset();
                    temp.PoolID = hPoolToSave.ID;
                    temp.Type = BuchungsType.RechnungAnKunde;
                    decimal? val;
                    DateTime? datum;
                    DateTime? faellig = null;
                    val = Convert.ToDecimal(item.totalamount);
                    // DateTime.Parse uses the current culture; a date that cannot be parsed throws
                    // and aborts the whole import.
                    datum = DateTime.Parse(item.date);                    
                    if(!string.IsNullOrWhiteSpace(item.due))
                    {
                        faellig = DateTime.Parse(item.due);
                    }
                    StringBuilder text = new StringBuilder();
                    // First line is the posting text, for example "Muster AG RE: 1024", followed
                    // by one line per position with its number and name. Positions where both are
                    // empty are left out.
                    StringBuilder value_date = new StringBuilder();
                    text.Append(item.client_name);
                    text.Append(" RE: " + item.number.ToString());

                    value_date.AppendLine(text.ToString());

                    foreach (Position pos in item.positions)
                    {
                        string strValue = ((pos.number != null ? pos.number.ToString() + " " : "") + (!string.IsNullOrWhiteSpace(pos.name) ? pos.name : "")).Trim();
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            value_date.AppendLine(strValue);
                        }
                    }
                    temp.ReferenzNummer = item.esr_referencenumber;
                    
                    temp.BelegNummer = item.number.ToString();
                    // -1 means no linked debtor, so the posting gets no debtor account.
                    int? d24debID = AppContext.Context.DBContext.GetD24DebForSmallInvoice(item.client_id);
                    if (d24debID == -1)
                        d24debID = null;
                    temp.SetValues(datum, val, d24debID, null, text.ToString(), value_date.ToString());
                    temp.Faellig = faellig;
                    // Downloads the PDF for every new invoice; a null path is passed on when the
                    // download fails.
                    temp.AddNewBelegFile(GetPDF(item.id));
                    m_listBuchungen.AddLast(temp);
                }
            }
        }

        #endregion

        #region Private
        /// <summary>
        /// Returns the stored token, or prompts until a non-blank one is entered. With forceNewOne
        /// the stored token is ignored. Cancelling the prompt brings it up again, so the only way
        /// out is to enter a token. An entered token is saved to the application options.
        /// </summary>
        string GetAPIToken(bool forceNewOne)
        {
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
                        AppContext.Context.Options.SaveApplicationOptions();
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
