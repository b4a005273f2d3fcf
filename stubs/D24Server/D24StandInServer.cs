// Stand-in for the service server the program reaches through its setting D24Server (default the
// host the code names): an HttpListener on 127.0.0.1 (a free port) answering the scripts the
// program calls.
//   sendPool.php       a pool file sent by the program (multipart form of HttpFormPoster: id,
//                      accessCode, mandant, filename, file "pool"). The accountant's side: the
//                      file is kept in the client's ledger folder (Eingang) and its bookings are
//                      booked into the client's ledger export (fibu<year>.db3: month tables
//                      H/B<yymm>, DOK_FIBU with the pool and booking ids, PERIODE.LASTBUCH).
//                      Answer "OK".
//   getData.php        GET with id, accessCode, mandant: the ledger export of the client as
//                      fibu.dat (zip of its fibu<year>.db3) when something was booked since the
//                      client last fetched it, else an empty answer.
//   getDocuments.php   GET with id, accessCode, mandant, code: the documents sent by mail or app
//                      to the upload address of the activation code (kept in
//                      <root>\Dokumente\<code>\, see AddDocument) as a zip, handed over once;
//                      an empty answer when there are none.
//   hotlineAnmeldung.php  hotline registration (multipart: address, bank account, mandate
//                      file): kept per office (<root>\Hotline\LSMandat.<office> and the values in
//                      Anmeldung.<office>.txt); the answer is the customer number once it has
//                      been given (HotlineNumberDelay after the registration), else "0".
//   hotlineCode.php    form post with code: the customer number issued with that hotline code.
//   kurs.php           form post with waehrung, basis, datum (yyyy-MM-dd), monatskurs (0/1): the
//                      exchange rate (units of waehrung for one basis, invariant digits) from the
//                      rates it is given (AddRate): the last one on or before the day, or with
//                      monatskurs=1 the mean of the month's rates; none known: 404.
//   updateAnydeskID.php   form post with the remote maintenance id: kept per office, "OK".
//   bugreport.php      a bug report (multipart: officeid, mandantid, user, version, file
//                      "bugreport"): kept in <root>\Fehlerberichte\<n>\ (the zip and the values in
//                      info.txt), "OK". It names no access code, so any office may send one.
// Every other request must name an office id and access code the server knows (AddClient). The ledger
// of a client is written by the ledger stand-in (stubs/Ledger) from its description into
// <root>\<client folder>.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace D24Server
{
    public class D24StandInServer : IDisposable
    {
        private class Client
        {
            public string OfficeID;
            public string AccessCode;
            public string Mandant;
            public string Folder;
            public bool NewData;
            public string AnydeskID;
        }

        private class HotlineRegistration
        {
            public DateTime Received;
            public NameValueCollection Values;
            public string CustomerNumber;
        }

        private class Rate
        {
            public string Waehrung;
            public string Basis;
            public DateTime Datum;
            public decimal Kurs;
        }

        private readonly HttpListener m_hListener = new HttpListener();
        private readonly Thread m_hThread;
        private readonly string m_strRoot;
        private readonly object m_hLock = new object();
        private readonly List<Client> m_listClients = new List<Client>();
        private readonly Dictionary<string, string> m_dictHotlineCodes = new Dictionary<string, string>();
        private readonly Dictionary<string, HotlineRegistration> m_dictHotline = new Dictionary<string, HotlineRegistration>();
        private readonly List<Rate> m_listRates = new List<Rate>();
        private int m_iNextCustomerNumber = 100001;
        private int m_iBugReports;

        /// <summary>
        /// Starts serving; strRoot holds a ledger folder per client (named by its 4-digit id).
        /// </summary>
        public D24StandInServer(string strRoot)
        {
            m_strRoot = strRoot;
            HotlineNumberDelay = TimeSpan.FromMinutes(5);

            TcpListener hProbe = new TcpListener(IPAddress.Loopback, 0);
            hProbe.Start();
            int iPort = ((IPEndPoint)hProbe.LocalEndpoint).Port;
            hProbe.Stop();
            BaseAddress = "http://127.0.0.1:" + iPort.ToString(CultureInfo.InvariantCulture);
            m_hListener.Prefixes.Add(BaseAddress + "/");
            m_hListener.Start();
            m_hThread = new Thread(Serve) { IsBackground = true };
            m_hThread.Start();
        }

        /// <summary>The address to give the program as its setting D24Server.</summary>
        public string BaseAddress { get; private set; }

        /// <summary>How long a hotline registration waits for its customer number.</summary>
        public TimeSpan HotlineNumberDelay { get; set; }

        /// <summary>
        /// A client the server serves (office id, access code): its ledger, written from the
        /// ledger description into the server's folder; the program names it by its D24ID.
        /// </summary>
        public void AddClient(string strOfficeID, string strAccessCode, Ledger.LedgerClient hLedger)
        {
            string strFolder = hLedger.WriteExport(m_strRoot);
            int iD24ID = int.Parse(hLedger.Value("Mandant", "D24ID", hLedger.Nummer.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            lock (m_hLock)
                m_listClients.Add(new Client { OfficeID = strOfficeID, AccessCode = strAccessCode, Mandant = iD24ID.ToString("0000"), Folder = strFolder });
        }

        /// <summary>A hotline code issued to an existing hotline customer.</summary>
        public void AddHotlineCode(string strCode, string strCustomerNumber)
        {
            lock (m_hLock)
                m_dictHotlineCodes[strCode] = strCustomerNumber;
        }

        /// <summary>The rate of the day: decKurs units of strWaehrung for one strBasis.</summary>
        public void AddRate(string strWaehrung, string strBasis, DateTime dtDatum, decimal decKurs)
        {
            lock (m_hLock)
                m_listRates.Add(new Rate { Waehrung = strWaehrung, Basis = strBasis, Datum = dtDatum.Date, Kurs = decKurs });
        }

        /// <summary>The remote maintenance id an office reported last (null when none).</summary>
        public string GetAnydeskID(string strOfficeID)
        {
            lock (m_hLock)
                return m_listClients.Where(c => c.OfficeID == strOfficeID).Select(c => c.AnydeskID).FirstOrDefault();
        }

        public void Dispose()
        {
            m_hListener.Close();
        }

        private void Serve()
        {
            while (m_hListener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_hListener.GetContext();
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
                    Reply(ctx, 500, ex.Message);
                }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            string strScript = ctx.Request.Url.AbsolutePath.TrimStart('/');
            NameValueCollection values;
            Dictionary<string, byte[]> dictFiles = new Dictionary<string, byte[]>();
            if (ctx.Request.HttpMethod == "GET")
                values = ctx.Request.QueryString;
            else
                values = ReadForm(ctx.Request, dictFiles);

            if (strScript == "bugreport.php")
            {
                KeepBugReport(ctx, values, dictFiles);
                return;
            }

            Client hClient;
            lock (m_hLock)
                hClient = m_listClients.FirstOrDefault(c => c.OfficeID == values["id"] && c.AccessCode == values["accessCode"]);
            if (hClient == null)
            {
                Reply(ctx, 403, "Zugang verweigert: Office-ID oder Zugangscode unbekannt.");
                return;
            }

            switch (strScript)
            {
                case "getDocuments.php":
                    HandOutDocuments(ctx, values);
                    break;
                case "sendPool.php":
                    ReceivePool(ctx, hClient, values, dictFiles);
                    break;
                case "getData.php":
                    HandOutData(ctx, hClient);
                    break;
                case "kurs.php":
                    AnswerRate(ctx, values);
                    break;
                case "hotlineAnmeldung.php":
                    RegisterHotline(ctx, hClient, values, dictFiles);
                    break;
                case "hotlineCode.php":
                    HotlineCode(ctx, values);
                    break;
                case "updateAnydeskID.php":
                    lock (m_hLock)
                        hClient.AnydeskID = values["anydeskID"];
                    Reply(ctx, 200, "OK");
                    break;
                default:
                    Reply(ctx, 404, "Unbekanntes Skript " + strScript);
                    break;
            }
        }

        private static string ClientFolder(Client hClient)
        {
            return hClient.Folder;
        }

        private void ReceivePool(HttpListenerContext ctx, Client hClient, NameValueCollection values, Dictionary<string, byte[]> dictFiles)
        {
            byte[] arrayPool;
            if (!dictFiles.TryGetValue("pool", out arrayPool) || values["mandant"] != hClient.Mandant)
            {
                Reply(ctx, 400, "Keine Pooldatei für diesen Mandanten erhalten.");
                return;
            }

            string strInbox = Path.Combine(ClientFolder(hClient), "Eingang");
            Directory.CreateDirectory(strInbox);
            string strName = Path.GetFileName(values["filename"] ?? ("pool" + DateTime.Now.Ticks + ".dat"));
            string strFile = Path.Combine(strInbox, strName);
            File.WriteAllBytes(strFile, arrayPool);

            lock (m_hLock)
            {
                LedgerBooking.BookPoolFile(ClientFolder(hClient), strFile);
                hClient.NewData = true;
            }
            Reply(ctx, 200, "OK");
        }

        private void HandOutData(HttpListenerContext ctx, Client hClient)
        {
            byte[] arrayData = new byte[0];
            lock (m_hLock)
            {
                if (hClient.NewData)
                {
                    using (MemoryStream hStream = new MemoryStream())
                    {
                        using (ZipArchive hZip = new ZipArchive(hStream, ZipArchiveMode.Create, true))
                        {
                            foreach (string strFibu in Directory.GetFiles(ClientFolder(hClient), "fibu*.db3"))
                                hZip.CreateEntryFromFile(strFibu, Path.GetFileName(strFibu));
                        }
                        arrayData = hStream.ToArray();
                    }
                    hClient.NewData = false;
                }
            }
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength64 = arrayData.Length;
            ctx.Response.OutputStream.Write(arrayData, 0, arrayData.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// A document sent by mail or by the app to the upload address of the activation code: kept
        /// in the server's folder Dokumente\&lt;code&gt; until the client fetches it.
        /// </summary>
        public void AddDocument(string strCode, string strName, byte[] arrayData)
        {
            string strFolder = Path.Combine(m_strRoot, "Dokumente", strCode);
            lock (m_hLock)
            {
                Directory.CreateDirectory(strFolder);
                File.WriteAllBytes(Path.Combine(strFolder, Path.GetFileName(strName)), arrayData);
            }
        }

        private void HandOutDocuments(HttpListenerContext ctx, NameValueCollection values)
        {
            byte[] arrayData = new byte[0];
            string strFolder = Path.Combine(m_strRoot, "Dokumente", Path.GetFileName(values["code"] ?? string.Empty));
            lock (m_hLock)
            {
                string[] arrayFiles = values["code"] != null && Directory.Exists(strFolder) ? Directory.GetFiles(strFolder) : new string[0];
                if (arrayFiles.Length > 0)
                {
                    using (MemoryStream hStream = new MemoryStream())
                    {
                        using (ZipArchive hZip = new ZipArchive(hStream, ZipArchiveMode.Create, true))
                        {
                            foreach (string strFile in arrayFiles)
                                hZip.CreateEntryFromFile(strFile, Path.GetFileName(strFile));
                        }
                        arrayData = hStream.ToArray();
                    }
                    foreach (string strFile in arrayFiles)
                        File.Delete(strFile);
                }
            }
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength64 = arrayData.Length;
            ctx.Response.OutputStream.Write(arrayData, 0, arrayData.Length);
            ctx.Response.Close();
        }

        private void RegisterHotline(HttpListenerContext ctx, Client hClient, NameValueCollection values, Dictionary<string, byte[]> dictFiles)
        {
            string strAnswer;
            lock (m_hLock)
            {
                HotlineRegistration hReg;
                if (!m_dictHotline.TryGetValue(hClient.OfficeID, out hReg))
                {
                    if (string.IsNullOrEmpty(values["iban"]) || !dictFiles.ContainsKey("mandate"))
                    {
                        Reply(ctx, 200, "Die Anmeldung braucht die Bankverbindung und die unterschriebene Einzugsermächtigung.");
                        return;
                    }
                    string strFolder = Path.Combine(m_strRoot, "Hotline");
                    Directory.CreateDirectory(strFolder);
                    File.WriteAllBytes(Path.Combine(strFolder, "LSMandat." + hClient.OfficeID), dictFiles["mandate"]);
                    File.WriteAllLines(Path.Combine(strFolder, "Anmeldung." + hClient.OfficeID + ".txt"), values.AllKeys.Select(k => k + "=" + values[k]));
                    hReg = new HotlineRegistration { Received = DateTime.Now, Values = new NameValueCollection(values) };
                    m_dictHotline[hClient.OfficeID] = hReg;
                }
                if (hReg.CustomerNumber == null && DateTime.Now - hReg.Received >= HotlineNumberDelay)
                    hReg.CustomerNumber = (m_iNextCustomerNumber++).ToString(CultureInfo.InvariantCulture);
                strAnswer = hReg.CustomerNumber ?? "0";
            }
            Reply(ctx, 200, strAnswer);
        }

        private void KeepBugReport(HttpListenerContext ctx, NameValueCollection values, Dictionary<string, byte[]> dictFiles)
        {
            byte[] arrayZip;
            if (!dictFiles.TryGetValue("bugreport", out arrayZip))
            {
                Reply(ctx, 400, "Kein Fehlerbericht erhalten.");
                return;
            }
            lock (m_hLock)
            {
                string strFolder = Path.Combine(m_strRoot, "Fehlerberichte", (++m_iBugReports).ToString(CultureInfo.InvariantCulture));
                Directory.CreateDirectory(strFolder);
                File.WriteAllBytes(Path.Combine(strFolder, "bugreport.zip"), arrayZip);
                File.WriteAllLines(Path.Combine(strFolder, "info.txt"), values.AllKeys.Select(k => k + "=" + values[k]));
            }
            Reply(ctx, 200, "OK");
        }

        private void HotlineCode(HttpListenerContext ctx, NameValueCollection values)
        {
            string strNumber;
            lock (m_hLock)
                m_dictHotlineCodes.TryGetValue(values["code"] ?? string.Empty, out strNumber);
            Reply(ctx, 200, strNumber ?? "Der Hotline-Code ist nicht bekannt.");
        }

        private void AnswerRate(HttpListenerContext ctx, NameValueCollection values)
        {
            DateTime dtDatum = DateTime.ParseExact(values["datum"] ?? string.Empty, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            List<Rate> listRates;
            lock (m_hLock)
                listRates = m_listRates.Where(r => string.Equals(r.Waehrung, values["waehrung"], StringComparison.OrdinalIgnoreCase)
                    && string.Equals(r.Basis, values["basis"], StringComparison.OrdinalIgnoreCase)).ToList();
            if (values["monatskurs"] == "1")
                listRates = listRates.Where(r => r.Datum.Year == dtDatum.Year && r.Datum.Month == dtDatum.Month).ToList();
            else
                listRates = listRates.Where(r => r.Datum <= dtDatum).OrderByDescending(r => r.Datum).Take(1).ToList();
            if (listRates.Count == 0)
                Reply(ctx, 404, "Kein Kurs für " + values["waehrung"] + " am " + values["datum"] + ".");
            else
                Reply(ctx, 200, Math.Round(listRates.Average(r => r.Kurs), 6).ToString(CultureInfo.InvariantCulture));
        }

        private static void Reply(HttpListenerContext ctx, int iStatus, string strText)
        {
            byte[] arrayBody = Encoding.UTF8.GetBytes(strText);
            ctx.Response.StatusCode = iStatus;
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            ctx.Response.ContentLength64 = arrayBody.Length;
            ctx.Response.OutputStream.Write(arrayBody, 0, arrayBody.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// The values of a form post: url-encoded, or multipart as HttpFormPoster writes it
        /// (parts between "--boundary" lines; file parts go to dictFiles).
        /// </summary>
        private static NameValueCollection ReadForm(HttpListenerRequest request, Dictionary<string, byte[]> dictFiles)
        {
            byte[] arrayBody;
            using (MemoryStream hStream = new MemoryStream())
            {
                request.InputStream.CopyTo(hStream);
                arrayBody = hStream.ToArray();
            }

            string strType = request.ContentType ?? string.Empty;
            int iBoundary = strType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (!strType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) || iBoundary < 0)
                return System.Web.HttpUtility.ParseQueryString(Encoding.UTF8.GetString(arrayBody));

            NameValueCollection values = new NameValueCollection();
            byte[] arrayDelimiter = Encoding.UTF8.GetBytes("--" + strType.Substring(iBoundary + 9).Trim('"', ' '));
            List<int> listStarts = new List<int>();
            for (int i = 0; i <= arrayBody.Length - arrayDelimiter.Length; i++)
            {
                int j = 0;
                while (j < arrayDelimiter.Length && arrayBody[i + j] == arrayDelimiter[j])
                    j++;
                if (j == arrayDelimiter.Length)
                {
                    listStarts.Add(i);
                    i += arrayDelimiter.Length - 1;
                }
            }
            listStarts.Add(arrayBody.Length);

            for (int k = 0; k + 1 < listStarts.Count; k++)
            {
                int iStart = listStarts[k] + arrayDelimiter.Length;
                int iEnd = listStarts[k + 1];
                if (iStart + 2 <= iEnd && arrayBody[iStart] == '\r' && arrayBody[iStart + 1] == '\n')
                    iStart += 2;
                int iHeaderEnd = IndexOf(arrayBody, Encoding.ASCII.GetBytes("\r\n\r\n"), iStart, iEnd);
                if (iHeaderEnd < 0)
                    continue;
                string strHeader = Encoding.UTF8.GetString(arrayBody, iStart, iHeaderEnd - iStart);
                int iContent = iHeaderEnd + 4;
                int iContentEnd = iEnd;
                if (iContentEnd - 2 >= iContent && arrayBody[iContentEnd - 2] == '\r' && arrayBody[iContentEnd - 1] == '\n')
                    iContentEnd -= 2;

                string strName = HeaderValue(strHeader, "name");
                if (strName == null)
                    continue;
                byte[] arrayContent = new byte[iContentEnd - iContent];
                Array.Copy(arrayBody, iContent, arrayContent, 0, arrayContent.Length);
                if (strHeader.IndexOf("filename=", StringComparison.OrdinalIgnoreCase) >= 0)
                    dictFiles[strName] = arrayContent;
                else
                    values[strName] = Encoding.UTF8.GetString(arrayContent);
            }
            return values;
        }

        private static string HeaderValue(string strHeader, string strKey)
        {
            int i = strHeader.IndexOf(" " + strKey + "=\"", StringComparison.OrdinalIgnoreCase);
            if (i < 0)
                return null;
            i += strKey.Length + 3;
            int iEnd = strHeader.IndexOf('"', i);
            return iEnd < 0 ? null : strHeader.Substring(i, iEnd - i);
        }

        private static int IndexOf(byte[] arrayData, byte[] arrayPattern, int iFrom, int iTo)
        {
            for (int i = iFrom; i <= iTo - arrayPattern.Length; i++)
            {
                int j = 0;
                while (j < arrayPattern.Length && arrayData[i + j] == arrayPattern[j])
                    j++;
                if (j == arrayPattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
