using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;
using Newtonsoft.Json.Linq;

namespace Lanvitra.Basis
{
    /// <summary>
    /// The exchange with the accountant: pool files sent to a folder or to the service, and the
    /// ledger exports received from it.
    ///
    /// A pool file ("pool&lt;client&gt;_&lt;yyyyMM-NN&gt;.dat") is a zip archive holding pool.json
    /// (client, pool and its bookings with their lines) and the receipt files under "Belege/".
    /// The data of the accountant (fibu.dat) is a zip archive of the ledger exports
    /// fibu&lt;year&gt; of the client.
    ///
    /// The service lives at Options.D24Server; every request names the office id, the access
    /// code and the client: sendPool.php takes a pool file (answer "OK"), getData.php hands out
    /// fibu.dat (an empty answer when there is nothing new), hotlineAnmeldung.php and
    /// hotlineCode.php answer with the hotline customer number.
    /// </summary>
    public partial class AppContext
    {
        /// <summary>The name of the lock (file "&lt;name&gt;.lck" in the client folder) held
        /// while the pool is open at a workstation.</summary>
        public static string PoolLockName(int iPoolID)
        {
            return "pool" + iPoolID.ToString();
        }

        /// <summary>The address of a script of the service (Options.D24Server).</summary>
        internal string GetServiceURL(string strScript)
        {
            string strServer = Options.D24Server;
            if (!strServer.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                strServer = "https://" + strServer;
            return strServer.TrimEnd('/') + "/" + strScript;
        }

        private Dictionary<string, string> GetServiceParams()
        {
            return new Dictionary<string, string>
            {
                { "id", Options.OfficeID ?? string.Empty },
                { "accessCode", getAccessCode() },
                { "mandant", Mandant.D24ID.ToString("0000") }
            };
        }

        private string GetServiceQuery()
        {
            return string.Join("&", GetServiceParams().Select(kv => kv.Key + "=" + Uri.EscapeDataString(kv.Value)));
        }

        private void AddServiceValues(Web.HttpFormPoster hPoster)
        {
            foreach (KeyValuePair<string, string> kv in GetServiceParams())
                hPoster.AddValue(kv.Key, kv.Value);
        }

        /// <summary>The text the service answered.</summary>
        private static string ReadResponse(Web.HttpFormPoster hPoster)
        {
            using (HttpWebResponse hResponse = hPoster.GetResponse())
            using (StreamReader hReader = new StreamReader(hResponse.GetResponseStream(), Encoding.UTF8))
                return hReader.ReadToEnd();
        }

        private string GetPoolFileName(Pool hPool)
        {
            return "pool" + Mandant.D24ID.ToString("0000") + "_" + hPool.NummerString + ".dat";
        }

        /// <summary>
        /// Writes the pool file of the pool into the temp folder and gives its path.
        /// </summary>
        private string CreatePoolFile(Pool hPool)
        {
            JArray arrayBuchungen = new JArray();
            List<KeyValuePair<string, string>> listBelege = new List<KeyValuePair<string, string>>();
            foreach (Buchung hBuchung in GetBuchungenWithoutNew(hPool))
            {
                JArray arrayBewegungen = new JArray();
                foreach (Bewegung hBewegung in hBuchung.Bewegungen)
                {
                    arrayBewegungen.Add(new JObject
                    {
                        ["Position"] = hBewegung.Position,
                        ["Konto"] = hBewegung.Konto,
                        ["Betrag"] = hBewegung.Betrag,
                        ["IstHabenNichtSoll"] = hBewegung.IstHabenNichtSoll,
                        ["USt"] = hBewegung.USt,
                        ["Buchungstext"] = hBewegung.Buchungstext
                    });
                }

                JArray arrayBelegNamen = new JArray();
                if (hBuchung.BelegFiles != null)
                {
                    foreach (string strBeleg in hBuchung.BelegFiles)
                    {
                        if (!File.Exists(strBeleg))
                            continue;
                        string strName = "Belege/" + Path.GetFileName(strBeleg);
                        listBelege.Add(new KeyValuePair<string, string>(strName, strBeleg));
                        arrayBelegNamen.Add(strName);
                    }
                }

                arrayBuchungen.Add(new JObject
                {
                    ["ID"] = hBuchung.ID,
                    ["Type"] = hBuchung.Type.ToString(),
                    ["Datum"] = hBuchung.Datum,
                    ["Faellig"] = hBuchung.Faellig,
                    ["BelegNummer"] = hBuchung.BelegNummer,
                    ["Buchungstext"] = hBuchung.Buchungstext,
                    ["Betrag"] = hBuchung.Betrag,
                    ["Waehrung"] = hBuchung.Waehrung,
                    ["Memo"] = hBuchung.Memo,
                    ["Bewegungen"] = arrayBewegungen,
                    ["Belege"] = arrayBelegNamen
                });
            }

            JObject hJson = new JObject
            {
                ["Mandant"] = Mandant.D24ID,
                ["OfficeID"] = Options.OfficeID,
                ["Pool"] = new JObject
                {
                    ["ID"] = hPool.ID,
                    ["Name"] = hPool.Name,
                    ["Monat"] = hPool.Monat,
                    ["Nummer"] = hPool.Nummer,
                    ["PoolType"] = hPool.PoolType.ToString(),
                    ["KasseKonto"] = hPool.KasseKonto == null ? null : (int?)hPool.KasseKonto.Sachkonto,
                    ["BankKonto"] = hPool.BankKonto == null ? null : (int?)hPool.BankKonto.Sachkonto,
                    ["GeschlossenUm"] = hPool.GeschlossenUm
                },
                ["Buchungen"] = arrayBuchungen
            };

            string strFile = UtilCol.GetTempPath() + "~pool" + Guid.NewGuid().ToString("N") + ".dat";
            using (ZipArchive hZip = ZipFile.Open(strFile, ZipArchiveMode.Create))
            {
                ZipArchiveEntry hEntry = hZip.CreateEntry("pool.json");
                using (StreamWriter hWriter = new StreamWriter(hEntry.Open(), new UTF8Encoding(false)))
                    hWriter.Write(hJson.ToString());
                foreach (KeyValuePair<string, string> kv in listBelege)
                    hZip.CreateEntryFromFile(kv.Value, kv.Key);
            }
            return strFile;
        }

        /// <summary>
        /// Sends the pool file to the service; throws when it does not take it.
        /// </summary>
        private void UploadPoolFile(string strPoolFile, string strName)
        {
            string strResponse;
            using (Web.HttpFormPoster hPoster = new Web.HttpFormPoster(GetServiceURL("sendPool.php")))
            {
                AddServiceValues(hPoster);
                hPoster.AddValue("filename", strName);
                hPoster.AddBinary(File.ReadAllBytes(strPoolFile), "pool");
                strResponse = ReadResponse(hPoster);
            }
            if (strResponse.Trim() != "OK")
                throw new IOException(strResponse.Trim());
        }

        /// <summary>
        /// Puts the ledger exports of the data file into the client folder and marks the sent
        /// pools the ledger holds received; gives their number.
        /// </summary>
        private int TakeInLedgerData(string strFile)
        {
            int iFiles = 0;
            using (ZipArchive hZip = ZipFile.OpenRead(strFile))
            {
                foreach (ZipArchiveEntry hEntry in hZip.Entries)
                {
                    string strName = Path.GetFileName(hEntry.FullName);
                    if (!strName.StartsWith("fibu", StringComparison.OrdinalIgnoreCase) || strName.Equals("fibu.dat", StringComparison.OrdinalIgnoreCase))
                        continue;
                    hEntry.ExtractToFile(Path.Combine(MandantPath, strName), true);
                    iFiles++;
                }
            }
            if (iFiles == 0)
                throw new InvalidDataException("Die Datei enthält keine Daten der Buchführung.");

            DBContext.ReOpenFiBuDB();

            HashSet<int> setPoolIDs = new HashSet<int>();
            foreach (int iYear in DBContext.GetAvailableFibuYears())
                foreach (DocFibu hDoc in DBContext.GetDocFibu(iYear))
                    setPoolIDs.Add(hDoc.iPoolID);

            int iReceived = 0;
            DateTime dtNow = DateTime.Now;
            foreach (Pool hPool in DBContext.GetPools())
            {
                if (hPool.GesendetUm == null || hPool.EmpfangenUm != null || !setPoolIDs.Contains(hPool.ID))
                    continue;
                hPool.EmpfangenUm = dtNow;
                DBContext.SavePool(hPool);
                foreach (Pool hListed in Pools.Where(p => p.ID == hPool.ID))
                    hListed.EmpfangenUm = dtNow;
                iReceived++;
            }
            if (iReceived > 0)
                DBContext.SetLastChangeMade(DbWatchType.Pool);
            return iReceived;
        }
    }
}
