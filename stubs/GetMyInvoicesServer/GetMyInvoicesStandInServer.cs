// Stand-in for the GetMyInvoices API host: an HttpListener on 127.0.0.1 (a free port) that answers
// the JSON POSTs GetMyInvoiceAPI makes, from the data it is given: /apiStatus, /listDocuments
// (documents of the requested types dated from date_start, 500 a page), /listCompanies (a top-level
// array) and /getDocument (meta data and the file as Base64). A wrong api_token gets the error list
// with code 403. GetMyInvoiceAPI is pointed at it through its base-address setting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GetMyInvoicesServer
{
    public class GetMyInvoicesStandInServer : IDisposable
    {
        private const int PageSize = 500;
        private readonly HttpListener m_aListener = new HttpListener();
        private readonly Thread m_aThread;
        private readonly string m_sToken;
        private readonly List<JObject> m_vDocuments;
        private readonly List<JObject> m_vCompanies;

        /// <summary>
        /// Starts serving. A document has prim_uid, document_type, filename, document_date
        /// (yyyy-MM-dd), gross_amount, company_uid, document_number, note and file_content (Base64);
        /// a company has prim_uid and note.
        /// </summary>
        public GetMyInvoicesStandInServer(string sToken, IEnumerable<JObject> vDocuments, IEnumerable<JObject> vCompanies)
        {
            m_sToken = sToken;
            m_vDocuments = vDocuments.ToList();
            m_vCompanies = vCompanies.ToList();

            TcpListener aProbe = new TcpListener(IPAddress.Loopback, 0);
            aProbe.Start();
            int nPort = ((IPEndPoint)aProbe.LocalEndpoint).Port;
            aProbe.Stop();
            BaseAddress = "http://127.0.0.1:" + nPort.ToString(CultureInfo.InvariantCulture) + "/accounts/v2";
            m_aListener.Prefixes.Add("http://127.0.0.1:" + nPort.ToString(CultureInfo.InvariantCulture) + "/");
            m_aListener.Start();
            m_aThread = new Thread(Serve) { IsBackground = true };
            m_aThread.Start();
        }

        /// <summary>The address to give GetMyInvoiceAPI as its API base.</summary>
        public string BaseAddress { get; private set; }

        public void Dispose()
        {
            m_aListener.Close();
        }

        private void Serve()
        {
            while (m_aListener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_aListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(ctx);
                }
                catch (Exception ex)
                {
                    ReplyError(ctx, 500, ex.Message);
                }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            JObject aRequest;
            using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                aRequest = JObject.Parse(r.ReadToEnd());
            if (ctx.Request.HttpMethod != "POST")
            {
                ReplyError(ctx, 405, "POST only");
                return;
            }
            if ((string)aRequest["api_token"] != m_sToken)
            {
                ReplyError(ctx, 403, "Invalid API key");
                return;
            }
            switch (ctx.Request.Url.AbsolutePath)
            {
                case "/accounts/v2/apiStatus":
                    Reply(ctx, new JObject { ["success"] = true });
                    break;
                case "/accounts/v2/listDocuments":
                    AnswerList(ctx, aRequest);
                    break;
                case "/accounts/v2/listCompanies":
                    Reply(ctx, new JArray(m_vCompanies));
                    break;
                case "/accounts/v2/getDocument":
                    AnswerDocument(ctx, aRequest);
                    break;
                default:
                    ReplyError(ctx, 404, "unknown function");
                    break;
            }
        }

        private void AnswerList(HttpListenerContext ctx, JObject aRequest)
        {
            HashSet<string> vTypes = new HashSet<string>((aRequest["document_types"] as JArray ?? new JArray()).Select(t => (string)t));
            DateTime tStart = DateTime.MinValue;
            string sStart = (string)aRequest["date_start"];
            if (!string.IsNullOrEmpty(sStart))
                tStart = DateTime.ParseExact(sStart.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            int nPage = aRequest["page_number"] != null ? (int)aRequest["page_number"] : 1;

            List<JObject> vHits = m_vDocuments
                .Where(d => vTypes.Count == 0 || vTypes.Contains((string)d["document_type"]))
                .Where(d => DateTime.ParseExact((string)d["document_date"], "yyyy-MM-dd", CultureInfo.InvariantCulture) >= tStart)
                .ToList();
            int nSkip = (nPage - 1) * PageSize;
            List<JObject> vPage = vHits.Skip(nSkip).Take(PageSize).ToList();
            Reply(ctx, new JObject
            {
                ["records"] = new JArray(vPage.Select(d => new JObject
                {
                    ["prim_uid"] = d["prim_uid"],
                    ["document_type"] = d["document_type"],
                    ["filename"] = d["filename"]
                })),
                ["start"] = nSkip,
                ["offset"] = nSkip + vPage.Count,
                ["total_count"] = vHits.Count
            });
        }

        private void AnswerDocument(HttpListenerContext ctx, JObject aRequest)
        {
            int nUid = (int)aRequest["document_uid"];
            JObject d = m_vDocuments.FirstOrDefault(x => (int)x["prim_uid"] == nUid);
            if (d == null)
            {
                ReplyError(ctx, 404, "document not found");
                return;
            }
            JObject aAnswer = new JObject
            {
                ["meta_data"] = new JObject
                {
                    ["document_date"] = d["document_date"],
                    ["gross_amount"] = d["gross_amount"],
                    ["company_uid"] = d["company_uid"],
                    ["document_type"] = d["document_type"],
                    ["document_number"] = d["document_number"],
                    ["note"] = d["note"] ?? ""
                }
            };
            if (aRequest["file_content"] != null && (bool)aRequest["file_content"])
                aAnswer["file_content"] = d["file_content"];
            Reply(ctx, aAnswer);
        }

        private static void ReplyError(HttpListenerContext ctx, int nCode, string sDetail)
        {
            Reply(ctx, new JObject { ["errors"] = new JArray(new JObject { ["code"] = nCode, ["detail"] = sDetail }) });
        }

        private static void Reply(HttpListenerContext ctx, JToken aBody)
        {
            byte[] vb = Encoding.UTF8.GetBytes(aBody.ToString(Formatting.None));
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = vb.Length;
            ctx.Response.OutputStream.Write(vb, 0, vb.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
