// Stand-in for the PayPal REST API hosts: an HttpListener on 127.0.0.1 (a free port) that answers
// the OAuth2 client-credentials token request and the transaction reporting request
// (/v1/reporting/transactions) from the transactions it is given (items of PayPal's
// "transaction_details" form). The REST download is pointed at it through its base-address setting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PayPalServer
{
    public class PayPalStandInServer : IDisposable
    {
        private const int MaxDays = 31;
        private readonly HttpListener m_aListener = new HttpListener();
        private readonly Thread m_aThread;
        private readonly string m_sClientId;
        private readonly string m_sSecret;
        private readonly string m_sAccountNumber;
        private readonly List<JObject> m_vTransactions;
        private readonly HashSet<string> m_vTokens = new HashSet<string>();

        /// <summary>Starts serving; the transactions are items of "transaction_details".</summary>
        public PayPalStandInServer(string sClientId, string sSecret, IEnumerable<JObject> vTransactions, string sAccountNumber)
        {
            m_sClientId = sClientId;
            m_sSecret = sSecret;
            m_sAccountNumber = sAccountNumber;
            m_vTransactions = vTransactions.ToList();

            TcpListener aProbe = new TcpListener(IPAddress.Loopback, 0);
            aProbe.Start();
            int nPort = ((IPEndPoint)aProbe.LocalEndpoint).Port;
            aProbe.Stop();
            BaseAddress = "http://127.0.0.1:" + nPort.ToString(CultureInfo.InvariantCulture);
            m_aListener.Prefixes.Add(BaseAddress + "/");
            m_aListener.Start();
            m_aThread = new Thread(Serve) { IsBackground = true };
            m_aThread.Start();
        }

        /// <summary>The address to give the REST download as its PayPal API base.</summary>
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
                    Reply(ctx, 500, new JObject { ["name"] = "INTERNAL_SERVER_ERROR", ["message"] = ex.Message });
                }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            string sPath = ctx.Request.Url.AbsolutePath;
            if (ctx.Request.HttpMethod == "POST" && sPath == "/v1/oauth2/token")
                AnswerToken(ctx);
            else if (ctx.Request.HttpMethod == "GET" && sPath == "/v1/reporting/transactions")
                AnswerTransactions(ctx);
            else
                Reply(ctx, 404, new JObject { ["name"] = "NOT_FOUND", ["message"] = "The specified resource does not exist." });
        }

        private void AnswerToken(HttpListenerContext ctx)
        {
            string sBody;
            using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                sBody = r.ReadToEnd();
            if (!sBody.Split('&').Contains("grant_type=client_credentials"))
            {
                Reply(ctx, 400, new JObject { ["error"] = "unsupported_grant_type", ["error_description"] = "Grant Type is NULL" });
                return;
            }
            string sAuth = ctx.Request.Headers["Authorization"] ?? "";
            string sExpected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_sClientId + ":" + m_sSecret));
            if (sAuth != sExpected)
            {
                Reply(ctx, 401, new JObject { ["error"] = "invalid_client", ["error_description"] = "Client Authentication failed" });
                return;
            }
            string sToken = Guid.NewGuid().ToString("N");
            lock (m_vTokens)
                m_vTokens.Add(sToken);
            Reply(ctx, 200, new JObject
            {
                ["scope"] = "https://uri.paypal.com/services/reporting/search/read",
                ["access_token"] = sToken,
                ["token_type"] = "Bearer",
                ["expires_in"] = 32400
            });
        }

        private void AnswerTransactions(HttpListenerContext ctx)
        {
            string sAuth = ctx.Request.Headers["Authorization"] ?? "";
            bool fKnown;
            lock (m_vTokens)
                fKnown = sAuth.StartsWith("Bearer ") && m_vTokens.Contains(sAuth.Substring(7));
            if (!fKnown)
            {
                Reply(ctx, 401, new JObject { ["error"] = "invalid_token", ["error_description"] = "Token signature verification failed" });
                return;
            }
            var q = ctx.Request.QueryString;
            DateTimeOffset tStart, tEnd;
            if (!TryParseDate(q["start_date"], out tStart) || !TryParseDate(q["end_date"], out tEnd) || tEnd < tStart)
            {
                ReplyInvalid(ctx, "start_date", "start_date and end_date are required, end_date not before start_date.");
                return;
            }
            if ((tEnd - tStart).TotalDays > MaxDays)
            {
                ReplyInvalid(ctx, "end_date", "Date range is greater than 31 days");
                return;
            }
            int nPageSize = ParseInt(q["page_size"], 100);
            int nPage = ParseInt(q["page"], 1);
            if (nPageSize < 1 || nPageSize > 500 || nPage < 1)
            {
                ReplyInvalid(ctx, "page_size", "page_size must be 1 to 500, page at least 1.");
                return;
            }
            string sStatus = q["transaction_status"];

            List<JObject> vHits = new List<JObject>();
            foreach (JObject td in m_vTransactions)
            {
                JObject info = td["transaction_info"] as JObject;
                DateTimeOffset tDate;
                if (info == null || !TryParseDate((string)info["transaction_initiation_date"], out tDate))
                    continue;
                if (tDate < tStart || tDate > tEnd)
                    continue;
                if (!string.IsNullOrEmpty(sStatus) && (string)info["transaction_status"] != sStatus)
                    continue;
                vHits.Add(td);
            }
            vHits = vHits.OrderBy(td => { DateTimeOffset t; TryParseDate((string)td["transaction_info"]["transaction_initiation_date"], out t); return t; }).ToList();

            int nPages = Math.Max(1, (vHits.Count + nPageSize - 1) / nPageSize);
            JObject aAnswer = new JObject
            {
                ["transaction_details"] = new JArray(vHits.Skip((nPage - 1) * nPageSize).Take(nPageSize)),
                ["account_number"] = m_sAccountNumber,
                ["start_date"] = q["start_date"],
                ["end_date"] = q["end_date"],
                ["last_refreshed_datetime"] = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture),
                ["page"] = nPage,
                ["total_items"] = vHits.Count,
                ["total_pages"] = nPages
            };
            Reply(ctx, 200, aAnswer);
        }

        private static void ReplyInvalid(HttpListenerContext ctx, string sField, string sIssue)
        {
            Reply(ctx, 400, new JObject
            {
                ["name"] = "INVALID_REQUEST",
                ["message"] = "Request is not well-formed, syntactically incorrect, or violates schema.",
                ["details"] = new JArray(new JObject { ["field"] = sField, ["issue"] = sIssue })
            });
        }

        private static void Reply(HttpListenerContext ctx, int nStatus, JObject aBody)
        {
            byte[] vb = Encoding.UTF8.GetBytes(aBody.ToString(Formatting.None));
            ctx.Response.StatusCode = nStatus;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = vb.Length;
            ctx.Response.OutputStream.Write(vb, 0, vb.Length);
            ctx.Response.OutputStream.Close();
        }

        private static int ParseInt(string s, int nDefault)
        {
            int n;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : nDefault;
        }

        /// <summary>ISO 8601 with "Z", "+01:00" or PayPal's "+0100".</summary>
        private static bool TryParseDate(string s, out DateTimeOffset t)
        {
            t = DateTimeOffset.MinValue;
            if (string.IsNullOrEmpty(s))
                return false;
            s = Regex.Replace(s, @"([+-]\d\d)(\d\d)$", "$1:$2");
            return DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out t);
        }
    }
}
