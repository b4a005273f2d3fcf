// Stand-in for the SmallInvoice API host: an HttpListener on 127.0.0.1 (a free port) that answers
// the calls SmallInvoiceCH makes, from the data it is given: GET /invoice/list/token/{token} (the
// invoices), GET /client/list/token/{token} (the clients), GET /invoice/pdf/id/{id}/token/{token}
// (the PDF of an invoice). A wrong token gets the service's error envelope with code 99400, an
// unknown invoice 99404. SmallInvoiceCH is pointed at it through its base-address setting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SmallInvoiceServer
{
    public class SmallInvoiceStandInServer : IDisposable
    {
        private readonly HttpListener m_aListener = new HttpListener();
        private readonly Thread m_aThread;
        private readonly string m_sToken;
        private readonly List<JObject> m_vInvoices;
        private readonly List<JObject> m_vClients;
        private readonly Dictionary<int, byte[]> m_mapPdf;

        /// <summary>Starts serving; invoices and clients are items of the list answers, the PDFs by invoice id.</summary>
        public SmallInvoiceStandInServer(string sToken, IEnumerable<JObject> vInvoices, IEnumerable<JObject> vClients, IDictionary<int, byte[]> mapPdf)
        {
            m_sToken = sToken;
            m_vInvoices = vInvoices.ToList();
            m_vClients = vClients.ToList();
            m_mapPdf = new Dictionary<int, byte[]>(mapPdf);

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

        /// <summary>The address to give SmallInvoiceCH as its API base.</summary>
        public string BaseAddress { get; private set; }

        /// <summary>The paths requested so far (token shown as it came).</summary>
        public List<string> Requests { get; } = new List<string>();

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
                    ReplyError(ctx, 99500, ex.Message);
                }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            string sPath = ctx.Request.Url.AbsolutePath;
            lock (Requests)
                Requests.Add(sPath);
            Match m;
            if ((m = Regex.Match(sPath, "^/invoice/list/token/([^/]*)$")).Success)
            {
                if (CheckToken(ctx, m.Groups[1].Value))
                    ReplyList(ctx, m_vInvoices);
            }
            else if ((m = Regex.Match(sPath, "^/client/list/token/([^/]*)$")).Success)
            {
                if (CheckToken(ctx, m.Groups[1].Value))
                    ReplyList(ctx, m_vClients);
            }
            else if ((m = Regex.Match(sPath, "^/invoice/pdf/id/(\\d+)/token/([^/]*)$")).Success)
            {
                if (!CheckToken(ctx, m.Groups[2].Value))
                    return;
                byte[] vb;
                if (!m_mapPdf.TryGetValue(int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), out vb))
                {
                    ReplyError(ctx, 99404, "invoice not found");
                    return;
                }
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "application/pdf";
                ctx.Response.ContentLength64 = vb.Length;
                ctx.Response.OutputStream.Write(vb, 0, vb.Length);
                ctx.Response.OutputStream.Close();
            }
            else
            {
                ReplyError(ctx, 99404, "unknown request");
            }
        }

        private bool CheckToken(HttpListenerContext ctx, string sToken)
        {
            if (Uri.UnescapeDataString(sToken) == m_sToken)
                return true;
            ReplyError(ctx, 99400, "invalid token");
            return false;
        }

        private static void ReplyList(HttpListenerContext ctx, List<JObject> vItems)
        {
            Reply(ctx, new JObject
            {
                ["error"] = false,
                ["errorcode"] = 0,
                ["errormessage"] = "",
                ["page"] = 1,
                ["pages"] = 1,
                ["count"] = vItems.Count,
                ["items"] = new JArray(vItems)
            });
        }

        private static void ReplyError(HttpListenerContext ctx, int nCode, string sMessage)
        {
            Reply(ctx, new JObject { ["error"] = true, ["errorcode"] = nCode, ["errormessage"] = sMessage });
        }

        private static void Reply(HttpListenerContext ctx, JObject aBody)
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
