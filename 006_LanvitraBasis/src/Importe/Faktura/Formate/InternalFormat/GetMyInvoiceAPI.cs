/*
 * Imports invoice documents from an online document service as bookings. GetBuchungen checks the
 * service status, then pages through the document list from the first day of the pool's month. On
 * each page it maps the service's company IDs to local customer or supplier accounts, using
 * account numbers written in the company notes. It then hands each document not yet imported to
 * GetBuchungFromAPI, which fetches the document's details and file and builds the booking. IDs of
 * the returned bookings are gathered in ImportedBuchungenIDs and recorded as imported only when
 * SaveImportedBuch is called later. HandelErrors turns empty or error responses into message
 * boxes.
 */
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat
{
    /// <summary>
    /// GetBuchungen fills m_setting and ImportedBuchungenIDs, and SaveImportedBuch later reads
    /// them, so a caller must call GetBuchungen first and SaveImportedBuch second.
    /// </summary>
    public class GetMyInvoiceAPI : APIOnlineParser
    {
      
        /// <summary>
        /// Base address of the service; the setting GetMyInvoicesApiBase (appSettings) can point
        /// it elsewhere.
        /// </summary>
        public static string ApiBase { get; set; } = System.Configuration.ConfigurationManager.AppSettings["GetMyInvoicesApiBase"] ?? "https://api.getmyinvoices.com/accounts/v2";

        public GetMyInvoiceAPI() 
        {
            // Sets the settings up for the GetMyInvoiceDE type.
            this.InitSettings(APIType.GetMyInvoiceDE); 
        }

 
      

        /// <summary>
        /// The documents from the start of the month of the pool (default the open pool) on.
        /// </summary>
        public List<Buchung> GetBuchungen(Objekte.Pool hPool = null)
        {
           
           

            // Both account lists are loaded once per call and searched again for every company on
            // every page.
            SortableBindingList<Debitor> alleDebitoren = AppContext.Context.DBContext.GetDebitoren();
            SortableBindingList<Kreditor> alleKreditoren = AppContext.Context.DBContext.GetKreditoren();

            var auth = new { api_token = GetSetAPIToken(false) };


            // The list starts empty on each call, so SaveImportedBuch marks only documents
            // returned by the latest run.
            ImportedBuchungenIDs = new List<string>();

            var apiStatus = GetJSONfromOnlineAPI("/apiStatus", Newtonsoft.Json.JsonConvert.SerializeObject(auth));
          
           

            // A missing response or any "success" value other than true returns an empty list and
            // skips saving the settings at the end.
            if (apiStatus == null || apiStatus["success"] != true)
            {
              
                return new List<Buchung>();
            }

             
            // Monat holds year * 100 + month, so integer division gives the year and the remainder
            // gives the month.
            var monat = (hPool ?? AppContext.Context.CurrentPool).Monat;
            int year  = monat / 100;
            int month = monat % 100;                    

           
            // The start filter is one second after midnight on the first day of that month.
            string date_start = new DateTime(year, month, 1).ToString("yyyy-MM-dd 00:00:01");

            var documentTypes = new[] { "INCOMING_INVOICE", "SALES_INVOICE", "CREDIT_NOTE" };
            int page_number = 1;
            List<Buchung> neueBuchungen = new List<Buchung>();

            bool moreRows;
            do
            {
                // Cleared on every pass, so the loop ends unless the paging check below sets it
                // again.
                moreRows = false;

                var options = new
                {
                    account_uid = 0,
                    confirmation_status = 1,
                    document_types = documentTypes.ToArray(),
                    date_start = date_start,
                    page_number = page_number,
                    api_token = GetSetAPIToken(false)
                };

               
                
                var jsonResponse = GetJSONfromOnlineAPI("/listDocuments", Newtonsoft.Json.JsonConvert.SerializeObject(options));
                // The company list is requested again on every page, and the account map below is
                // rebuilt from it each time.
                var jsonKonten = GetJSONfromOnlineAPI("/listCompanies", Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    account_number = 0,
                    mode = 0,
                    api_token = GetSetAPIToken(false)
                }));
               

                // Keys are the service's company prim_uid; values are local account IDs.
                Dictionary<int, int> KontoMergeGetMy = new Dictionary<int, int>();
                // A missing document list ends the paging; the bookings of earlier pages stay.
                if (jsonResponse == null) break;

                if (jsonKonten != null)
                {
                    foreach (dynamic konto in (System.Collections.IEnumerable)jsonKonten)
                    {                                             
                        // Companies with an empty or blank note get no entry, so their documents
                        // end up with no account.
                        var merge = (string)konto["note"];
                        if (!String.IsNullOrWhiteSpace(merge))
                        {
                            bool setMerge = false;
                            foreach (Debitor k in alleDebitoren)
                            {
                                
                                // The note must name the account ID as a whole number ("110001"
                                // does not name 10001). Customer accounts are tried before
                                // supplier accounts, and the first hit wins.
                                if (NotizNenntKonto(merge, k.ID))
                                {
                                    KontoMergeGetMy.Add(Convert.ToInt32(konto["prim_uid"]), k.ID);
                                    setMerge = true;
                                    break;
                                }
                            }
                            if(!setMerge)
                            {
                                foreach (Kreditor k in alleKreditoren)
                                {
                                    if (NotizNenntKonto(merge, k.ID))
                                    {
                                        KontoMergeGetMy.Add(Convert.ToInt32(konto["prim_uid"]), k.ID);
                                        setMerge = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

               

                // Documents on the current page, in the order the service sends them.
                foreach (dynamic item in (System.Collections.IEnumerable)jsonResponse["records"])
                {
             
                    //bereits importierte überspringen
                    if (AppContext.Context.DBContext.IsOnlineAPIRechnungImp(item["prim_uid"].ToString(), m_setting.APIType))
                    {
                        continue;
                    }

                    // The company map goes along so the booking can get its customer or supplier
                    // account.
                    Buchung buchenNeu = GetBuchungFromAPI(item, KontoMergeGetMy);

                    // A document that cannot be turned into a booking is skipped (and not marked
                    // as imported, so the next run tries it again).
                    if (buchenNeu == null)
                    {
                        continue;
                    }

                    // Credit notes get no m_TempType here; GetBuchungFromAPI makes their amount
                    // negative instead.
                    if (item["document_type"] == "INCOMING_INVOICE")
                    {
                        buchenNeu.m_TempType = BuchungsType.RechnungVonLieferant;
                    }
                    if (item["document_type"] == "SALES_INVOICE")
                    {
                        buchenNeu.m_TempType = BuchungsType.RechnungAnKunde;
                    }                      

                    neueBuchungen.Add(buchenNeu);

                    // Only documents that became bookings are recorded, so skipped or failed ones
                    // are tried again on the next run.
                    ImportedBuchungenIDs.Add(item["prim_uid"].ToString());
                }

                //API Limit
                if (jsonResponse["start"] < jsonResponse["offset"] && jsonResponse["total_count"] > 500)
                {
                   
                    // The next page is requested only when start is below offset and total_count
                    // is over 500; otherwise the loop ends after this page.
                    page_number += 1;
                    moreRows = true;

                   
                }

            } while (moreRows);

            
            // This is reached only after the status check passed.
            AppContext.Context.DBContext.SaveOnlineAPISettings(m_setting);

            return neueBuchungen;
        }




        /// <summary>
        /// Creates default settings only when none exist. APISite is set to ApiBase every time, so
        /// the appSettings value also replaces a site stored in older settings.
        /// </summary>
        protected override void GetDefaultAPISetting(APIType type)
        {
            if (m_setting == null)
            {
                m_setting = new OnlineAPISettings()
                {
                    APIType = (int)type,
                    APIPool = "Online Datenpool"
                };
            }

            m_setting.APISite = ApiBase;
          
        }



        /// <summary>
        /// Passing true makes GetSetAPIToken ask for a new token.
        /// </summary>
        public override void ZugangsdatenNeuEingeben()
        {
            GetSetAPIToken(true);
        }
      
       


        /// <summary>
        /// Returns false and shows a message for a null response. Otherwise it looks for a
        /// top-level "errors" property and checks only its first entry. It returns true when there
        /// is no such property or the first code is 200.
        /// </summary>
        protected override bool HandelErrors(dynamic jsonResponse)
        {
            if (jsonResponse == null)
            {
                Lanravan.UI.MessageBoxEx.Show(AppContext.Context.MainForm, 
                    "Der Dienstserver hat keine Daten zurückgeliefert.\n\rBitte prüfen Sie die Internetverbindung und versuchen Sie es erneut.",
                    "Keine Daten erhalten",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }


            foreach (dynamic error in (System.Collections.IEnumerable)jsonResponse)
            {
                if ((string)error.Name == "errors")
                {
                    //API Key nicht ok
                    dynamic errorCode = jsonResponse.errors[0].code;
                    // Codes 403 and 407 count as an invalid key. The user is asked for a new
                    // token, but the current request is still reported as failed.
                    if (errorCode == 403 || errorCode == 407)
                    {
                        Lanravan.UI.MessageBoxEx.Show(AppContext.Context.MainForm, "Der API Key ist nicht gültig. Bitte geben Sie einen neuen ein!", "API Key Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        GetSetAPIToken(true);
                        return false;
                    }


                    // Any other code except 200 shows the service's detail text.
                    if (jsonResponse.errors[0].code != 200)
                    {
                        Lanravan.UI.MessageBoxEx.Show(AppContext.Context.MainForm, "Der Dienstserver hat einen Fehler zurückgemeldet: \n\r"
                            + jsonResponse.errors[0].detail, "API Fehlermeldung",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;


        }


        /// <summary>
        /// Builds one booking from a document entry. It fetches the entry's meta data and file
        /// content, then fills in date, amount, account and number, and attaches the file. Any
        /// exception in these steps returns null, and the caller then skips the document.
        /// </summary>
        public override Buchung GetBuchungFromAPI(dynamic buchFromAPI, Dictionary<int, int> KontoMerge)
        {
            Buchung buchung = null;
            try
            {
                // 1) Details holen
                int docId = (int)buchFromAPI["prim_uid"];

                buchung = new Buchung();
                buchung.Reset();

                var auth = new
                {
                    document_uid = docId,
                    company = true,
                    file_content = true,
                    meta_fields = true,
                    api_token = GetSetAPIToken(false)
                };
                // One extra request per document; a null response skips the document.
                var detailResp = GetJSONfromOnlineAPI("/getDocument", Newtonsoft.Json.JsonConvert.SerializeObject(auth));
                if (detailResp == null)
                    return null;

                // 2) Stammdaten extrahieren
                var meta = detailResp["meta_data"];
                // The date must be exactly yyyy-MM-dd; any other format throws and leads to null.
                DateTime buchDatum = DateTime.ParseExact(
                    meta["document_date"].ToString(),
                    "yyyy-MM-dd",
                    System.Windows.Forms.Application.CurrentCulture);
                decimal brutto = (decimal)meta["gross_amount"];

                // Kontoermittlung:
                int kontoId = Convert.ToInt32(meta["company_uid"]);
                int? debUid = null, kredUid = null;
                // A company ID of zero or below, or one missing from the map, leaves both account
                // IDs null.
                if (kontoId > 0)
                {

                    // The document type is read from the detail meta data, not from the list
                    // entry.
                    if ((string)meta["document_type"] == "SALES_INVOICE" && KontoMerge.ContainsKey(kontoId))
                    {
                        debUid = KontoMerge[kontoId];
                    }
                    else if ((string)meta["document_type"] == "INCOMING_INVOICE" && KontoMerge.ContainsKey(kontoId))
                    {

                        kredUid = KontoMerge[kontoId];
                    }
                    else if ((string)meta["document_type"] == "CREDIT_NOTE" && KontoMerge.ContainsKey(kontoId))
                    {
                       int UIDkonto = KontoMerge[kontoId];
                        // For a credit note, the kind of the mapped account decides whether it is
                        // set as customer or supplier.
                        if (UIDkonto.GetKontoType() == KontoType.Debitor)
                        {
                            debUid = UIDkonto;
                        }
                        if (UIDkonto.GetKontoType() == KontoType.Kreditor)
                        {
                            kredUid = UIDkonto;
                          
                        }
                        // Forces the amount negative: 250 becomes -250 and -250 stays -250. This
                        // applies only to credit notes whose company is in the map; others keep
                        // the sign they were sent with.
                        brutto = (brutto < 0) ? brutto : brutto * -1;
                    }
                }
               
                // 3) Buchung anlegen
                buchung.SetValues(
                    buchDatum,
                    brutto,
                    debUid,
                    kredUid,
                    meta["document_number"].ToString(),
                    meta["note"].ToString());
                // The document number is passed to SetValues and also stored directly as
                // BelegNummer.
                buchung.BelegNummer = (string)meta["document_number"];


                // 4) Beleg‑Datei holen und anhängen
                string fileName = System.IO.Path.GetFileName((string)buchFromAPI["filename"]);
                // GetFileName removes any directory part of the list entry's filename before it is
                // joined to the temp path.
                string tempPath = UtilCol.TempPathMandU + fileName;
                // The file comes as base64 text; text that is not valid base64 throws and leads to
                // null.
                var bytes = Convert.FromBase64String(detailResp["file_content"].Value.ToString());

                System.IO.File.WriteAllBytes(tempPath, bytes);
                buchung.AddNewBelegFile(tempPath);
                // The temp copy is deleted after it has been attached.
                UtilCol.DeleteFile(tempPath);

                // 5) Buchung zurückgeben
                return buchung;
            }
            catch (Exception)
            {
                // Im Fehlerfall nichts Neues anlegen
                return null;
            }
        }

      

        /// <summary>
        /// The company note names the account number as a whole word.
        /// </summary>
        private static bool NotizNenntKonto(string strNotiz, int iKonto)
        {
            // The lookarounds forbid a digit on either side. With ID 10001, the note "Kto 10001"
            // matches, while "110001" and "100012" do not.
            return System.Text.RegularExpressions.Regex.IsMatch(strNotiz, @"(?<!\d)" + iKonto.ToString() + @"(?!\d)");
        }

        public override PersonenKonto GetPersKontoFromAPI(dynamic persFromAPI)
        {
            // Builds a new, empty account.
            PersonenKonto konto = new PersonenKonto();           
            return konto;
        }
        public override void SaveImportedBuch()
        {
            // Every ID collected by the last GetBuchungen run is stored under this settings' API
            // type, and IsOnlineAPIRechnungImp then reports those documents as imported on later
            // runs.
            foreach(string id in ImportedBuchungenIDs)
            {
                AppContext.Context.DBContext.SaveOnlineAPIRechnung(id, m_setting.APIType);
            }
        }
    }
}
