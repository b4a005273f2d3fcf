using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.OCR
{
    /// <summary>
    /// The background text recognition of receipts (AppContext.OCRErfassung; null while no OCR
    /// engine is installed, see UtilCol.TOCRAvailable). While one of the options OCRErkennung or
    /// OCRPermanent is on, its thread reads the main receipts of the bookings waiting with
    /// OCRStatus 0 and fills their empty fields from the words of GetOCRSettings.
    /// </summary>
    public class OCRErfassung
    {
        /// <summary>OCRStatus of a booking whose receipts gave no field (or could not be read).</summary>
        public const int StatusNichtErkannt = -2;

        private const string DatumMuster = @"\d{1,2}\.\d{1,2}\.\d{2,4}";

        /// <summary>
        /// Per field type: its column of the OCR settings (the words after which the value stands)
        /// and the form of the value.
        /// </summary>
        private static readonly Dictionary<OCRVorlageFeldTyp, string[]> s_dictFelder = new Dictionary<OCRVorlageFeldTyp, string[]>
        {
            { OCRVorlageFeldTyp.Belegnummer, new[] { "BELEG", @"[\w/-]*\d[\w/-]*" } },
            { OCRVorlageFeldTyp.Datum, new[] { "DATUM", DatumMuster } },
            { OCRVorlageFeldTyp.Betrag, new[] { "BETRAG", @"\d{1,3}(?:\.\d{3})+,\d{2}|\d+,\d{2}" } },
            { OCRVorlageFeldTyp.Faellig, new[] { "FAELLIG", DatumMuster } },
        };

        private volatile bool m_bRunning;
        private volatile bool m_bPaused;
        private Control m_hSync;
        private int m_iLastWartend = -1;

        /// <summary>
        /// Starts the recognition thread; the bookings are read and saved on the thread that makes
        /// the object (the UI thread of the program's start).
        /// </summary>
        public OCRErfassung()
        {
            // A control of this thread: Mono's WindowsFormsSynchronizationContext sends to the
            // first UI thread of the process, whatever thread makes the object.
            m_hSync = new Control();
            m_hSync.CreateControl();
            m_bRunning = true;
            Thread hThread = new Thread(Run);
            hThread.IsBackground = true;
            hThread.Start();
        }

        public bool IsRunning()
        {
            return m_bRunning && !m_bPaused;
        }

        public void PauseThread()
        {
            m_bPaused = true;
        }

        public void ResumeThread()
        {
            m_bPaused = false;
        }

        private void Run()
        {
            while (true)
            {
                Thread.Sleep(1000);
                // The thread ends once it is no longer the program's recognition.
                if (AppContext.OCRErfassung != this)
                {
                    m_bRunning = false;
                    return;
                }
                try
                {
                    int iID = -1;
                    List<string> listBelege = null;
                    m_hSync.Invoke(new MethodInvoker(() => iID = NextBuchung(out listBelege)));
                    if (iID == -1)
                        continue;

                    // The engine reads outside the UI thread; a receipt it cannot read gives no text.
                    Dictionary<string, string> dictTexte = new Dictionary<string, string>();
                    foreach (string strBeleg in listBelege)
                    {
                        try
                        {
                            dictTexte[strBeleg] = ReadText(strBeleg);
                        }
                        catch (Exception exc)
                        {
                            UtilCol.LogException(exc);
                        }
                    }
                    m_hSync.Invoke(new MethodInvoker(() => TakeFields(iID, dictTexte)));
                }
                catch (Exception exc)
                {
                    UtilCol.LogException(exc);
                }
            }
        }

        /// <summary>
        /// The next booking waiting for recognition (-1 for none) and its main receipts; tells the
        /// status line how many wait. The booking being edited with unsaved changes waits.
        /// </summary>
        private int NextBuchung(out List<string> listBelege)
        {
            listBelege = null;
            AppContext ctx = AppContext.Context;
            if (ctx.DBContext == null || ctx.Options == null || !(ctx.Options.OCRErkennung || ctx.Options.OCRPermanent))
                return -1;

            List<int> listWartend = ctx.DBContext.GetOCRWartendeBuchungen();
            if (listWartend.Count != m_iLastWartend)
            {
                m_iLastWartend = listWartend.Count;
                string strModus = ctx.Options.OCRAcquisition ? "Stapelscan" : "Einzelscan";
                ctx.UpdateOCRStatusText(IsRunning(), m_iLastWartend == 0 ? strModus : strModus + ", " + m_iLastWartend + " Beleg(e) in Erkennung");
            }
            if (m_bPaused)
                return -1;

            foreach (int iID in listWartend)
            {
                if (ctx.CurrentBuchung != null && ctx.CurrentBuchung.ID == iID && ctx.CurrentBuchungChanged)
                    continue;
                Buchung hBuchung = ctx.DBContext.GetBuchung(iID);
                listBelege = hBuchung.BelegFiles.Take(hBuchung.HauptdokumentAnzahl).ToList();
                return iID;
            }
            return -1;
        }

        /// <summary>
        /// Fills the empty fields of the booking from the recognised texts of its receipts (kept
        /// as their full text), sets its OCRStatus (the number of fields found, or
        /// StatusNichtErkannt) and saves it. Paused, or edited or changed meanwhile, it waits.
        /// </summary>
        private void TakeFields(int iID, Dictionary<string, string> dictTexte)
        {
            AppContext ctx = AppContext.Context;
            Buchung hBuchung = (ctx.CurrentBuchung != null && ctx.CurrentBuchung.ID == iID) ? ctx.CurrentBuchung
                : (ctx.OpenBuchungen.LastOrDefault(b => b.ID == iID) ?? ctx.DBContext.GetBuchung(iID));
            if (m_bPaused || hBuchung == null || hBuchung.OCRStatus != 0 || (hBuchung == ctx.CurrentBuchung && ctx.CurrentBuchungChanged))
                return;

            if (hBuchung.DictBelegAndVolltext == null)
                hBuchung.DictBelegAndVolltext = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kv in dictTexte)
                hBuchung.DictBelegAndVolltext[kv.Key] = kv.Value;

            Dictionary<string, string> dictWoerter = GetWoerter(hBuchung);
            string[] arrayZeilen = string.Join("\n", dictTexte.Values).Split('\n');
            int iGefunden = 0;
            foreach (KeyValuePair<OCRVorlageFeldTyp, string[]> kv in s_dictFelder)
            {
                string strWert = FindValue(arrayZeilen, dictWoerter[kv.Value[0]], kv.Value[1]);
                if (strWert != null && SetField(hBuchung, kv.Key, strWert))
                    iGefunden++;
            }
            hBuchung.OCRStatus = iGefunden > 0 ? iGefunden : StatusNichtErkannt;
            ctx.SaveBuchung(hBuchung, true);
            UtilCol.InvokeEventHandler(ctx.UpdateDboxPoolOCR, this, hBuchung.PoolID);
        }

        /// <summary>
        /// The words of the OCR settings for the booking: those of its account, else the default of
        /// outgoing (-1) or incoming (-2) invoices.
        /// </summary>
        private static Dictionary<string, string> GetWoerter(Buchung hBuchung)
        {
            Dictionary<int, Dictionary<string, string>> dictSettings = AppContext.Context.DBContext.GetOCRSettings();
            foreach (int? iKonto in new[] { hBuchung.SollKonto, hBuchung.HabenKonto })
            {
                if (iKonto.HasValue && dictSettings.ContainsKey(iKonto.Value))
                    return dictSettings[iKonto.Value];
            }
            bool bAusgang = hBuchung.Type == BuchungsType.RechnungAnKunde || hBuchung.Type == BuchungsType.GutschriftAnKunde;
            return dictSettings[bAusgang ? -1 : -2];
        }

        /// <summary>
        /// The first value of the form that stands after one of the words (whole words, in their
        /// order) on its line or on the next line; null when none is found.
        /// </summary>
        private static string FindValue(string[] arrayZeilen, string strWoerter, string strMuster)
        {
            foreach (string strWort in strWoerter.Split(',').Select(w => w.Trim()).Where(w => w.Length > 0))
            {
                Regex hWort = new Regex(@"(?<!\w)" + Regex.Escape(strWort) + @"(?!\w)", RegexOptions.IgnoreCase);
                for (int i = 0; i < arrayZeilen.Length; i++)
                {
                    Match hTreffer = hWort.Match(arrayZeilen[i]);
                    if (!hTreffer.Success)
                        continue;
                    Match hWert = Regex.Match(arrayZeilen[i].Substring(hTreffer.Index + hTreffer.Length), strMuster);
                    if (!hWert.Success && i + 1 < arrayZeilen.Length)
                        hWert = Regex.Match(arrayZeilen[i + 1], strMuster);
                    if (hWert.Success)
                        return hWert.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the value into the field of the booking when that is still empty; true when the
        /// value is one of the field (a number, date or amount).
        /// </summary>
        private static bool SetField(Buchung hBuchung, OCRVorlageFeldTyp typ, string strWert)
        {
            CultureInfo hCulture = CultureInfo.GetCultureInfo("de-DE");
            DateTime dtWert;
            decimal decWert;
            switch (typ)
            {
                case OCRVorlageFeldTyp.Belegnummer:
                    if (string.IsNullOrEmpty(hBuchung.BelegNummer))
                        hBuchung.BelegNummer = strWert;
                    return true;
                case OCRVorlageFeldTyp.Betrag:
                    if (!decimal.TryParse(strWert, NumberStyles.Number, hCulture, out decWert) || decWert <= 0m)
                        return false;
                    if (!(hBuchung.Betrag > 0m))
                        hBuchung.Betrag = decWert;
                    return true;
                default:
                    if (!DateTime.TryParseExact(strWert, new[] { "d.M.yyyy", "d.M.yy" }, hCulture, DateTimeStyles.None, out dtWert))
                        return false;
                    if (typ == OCRVorlageFeldTyp.Datum && !hBuchung.Datum.HasValue)
                        hBuchung.Datum = dtWert;
                    if (typ == OCRVorlageFeldTyp.Faellig && !hBuchung.Faellig.HasValue)
                        hBuchung.Faellig = dtWert;
                    return true;
            }
        }

        /// <summary>
        /// Recognises the text of one page of the booking's main receipt.
        /// </summary>
        public string InstantOCRRead(Buchung hBuchung, int iSeite)
        {
            string strFile = hBuchung.GetBelegFile(iSeite);
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                return null;

            string strVolltext = ReadText(strFile);
            if (hBuchung.DictBelegAndVolltext == null)
                hBuchung.DictBelegAndVolltext = new Dictionary<string, string>();
            hBuchung.DictBelegAndVolltext[strFile] = strVolltext;
            return strVolltext;
        }

        /// <summary>
        /// The recognised text of all pages of the receipt file.
        /// </summary>
        private static string ReadText(string strFile)
        {
            StringBuilder sbText = new StringBuilder();
            foreach (string strImage in GetPageImages(strFile))
            {
                try
                {
                    sbText.Append(TOCR.TOCREngine.Recognise(strImage, "deu"));
                }
                finally
                {
                    UtilCol.DeleteFile(strImage, true);
                }
            }
            return sbText.ToString().Trim();
        }

        /// <summary>
        /// Reads the cash-register QR code of the booking's receipt into the booking.
        /// </summary>
        public void ExtractKassenQR(Buchung hBuchung, DateTime dtCheckingDatum)
        {
            if (hBuchung == null || hBuchung.HauptdokumentAnzahl == 0)
                return;

            string strQR = null;
            foreach (string strImage in GetPageImages(hBuchung.GetBelegFile(0)))
            {
                try
                {
                    if (strQR == null)
                        strQR = DecodeQR(strImage);
                }
                finally
                {
                    UtilCol.DeleteFile(strImage, true);
                }
            }

            // The machine-readable code of a cash register receipt (Austrian RKSV):
            // _R1-AT1_<register>_<receipt no>_<yyyy-MM-ddTHH:mm:ss>_<normal>_<reduced 1>_<reduced 2>_<zero>_<special>_...
            // with the gross amounts per VAT rate (20, 10, 13, 0, 19 %) written with a decimal comma.
            if (string.IsNullOrEmpty(strQR) || !strQR.StartsWith("_R1-"))
                return;
            string[] arrayParts = strQR.Split('_');
            if (arrayParts.Length < 10)
                return;

            DateTime dtBeleg;
            if (!DateTime.TryParseExact(arrayParts[4], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtBeleg))
                return;

            decimal[] arraySaetze = { 20m, 10m, 13m, 0m, 19m };
            CultureInfo hCulture = CultureInfo.GetCultureInfo("de-DE");
            decimal decSumme = 0m;
            decimal? decSteuer = null;
            int iSaetzeMitBetrag = 0;
            for (int i = 0; i < 5; i++)
            {
                decimal decBetrag;
                if (!decimal.TryParse(arrayParts[5 + i], NumberStyles.Number, hCulture, out decBetrag))
                    return;
                if (decBetrag != 0m)
                {
                    decSumme += decBetrag;
                    decSteuer = arraySaetze[i];
                    iSaetzeMitBetrag++;
                }
            }

            hBuchung.OCRQRCodeHelper = strQR;
            hBuchung.BelegNummer = arrayParts[3];
            // A receipt dated before the last entry of the cash book keeps the booking's date.
            if (dtBeleg.Date >= dtCheckingDatum.Date)
                hBuchung.Datum = dtBeleg.Date;
            if (decSumme != 0m)
            {
                // As the cash form reads an entry: the amount on the cash account's line (the
                // credit line of an expense, the debit line of a refund, unless a line has the cash
                // account already), the tax rate on the contra line.
                hBuchung.Betrag = Math.Abs(decSumme);
                int iKasse = AppContext.Context.CurrentKasseKonto;
                bool bKasse = hBuchung.Bewegungen.Any(b => b.Position == 0 && b.Konto == iKasse);
                foreach (Bewegung hBewegung in hBuchung.Bewegungen.Where(b => b.Position == 0))
                {
                    if (hBewegung.Konto == iKasse || (!bKasse && hBewegung.IstHabenNichtSoll == decSumme > 0m))
                        hBewegung.Konto = iKasse;
                    else if (iSaetzeMitBetrag == 1 && decSteuer.HasValue && decSteuer.Value != 0m)
                        hBewegung.USt = decSteuer;
                }
            }
            AppContext.Context.CurrentBuchungChanged = true;
        }

        /// <summary>
        /// The text of the QR code in the image (003's ZXing interface), null when none is found.
        /// </summary>
        private static string DecodeQR(string strImage)
        {
            StringBuilder sbResult = new StringBuilder();
            IntPtr iLength = IntPtr.Zero;
            global::Interface.DecodeQRCode(strImage, sbResult, ref iLength);
            if (iLength.ToInt32() == 0)
                return null;
            global::Interface.DecodeQRCode(strImage, sbResult, ref iLength);
            return sbResult.ToString();
        }

        /// <summary>
        /// The pages of a receipt as image files in the temp folder (decrypted; a PDF rendered at
        /// 300 dpi page by page). The caller deletes them.
        /// </summary>
        private static List<string> GetPageImages(string strFile)
        {
            List<string> listImages = new List<string>();
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                return listImages;

            string strExtension = UtilCol.GetOriginalExtension(strFile).ToLower();
            string strSource = UtilCol.IsFileCrypted(strFile) ? UtilCol.DeCryptFileToTempFile(strFile, strExtension) : strFile;
            string strTempBase = Path.Combine(UtilCol.GetTempPath(), "~ocr" + Guid.NewGuid().ToString("N"));

            if (strExtension == ".pdf")
            {
                using (PdfiumViewer.PdfDocument hDocument = PdfiumViewer.PdfDocument.Load(strSource))
                {
                    for (int i = 0; i < hDocument.PageCount; i++)
                    {
                        string strImage = strTempBase + "_" + i + ".png";
                        using (Bitmap hPage = hDocument.Render(i, 300.0 / 72.0, 0))
                            hPage.Save(strImage, ImageFormat.Png);
                        listImages.Add(strImage);
                    }
                }
            }
            else
            {
                string strImage = strTempBase + strExtension;
                File.Copy(strSource, strImage, true);
                listImages.Add(strImage);
            }

            if (strSource != strFile)
                UtilCol.DeleteFile(strSource, true);
            return listImages;
        }
    }
}
