using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.OCR
{
    /// <summary>
    /// The background text recognition of receipts (AppContext.OCRErfassung; null while no OCR
    /// engine is installed, see UtilCol.TOCRAvailable).
    /// </summary>
    public class OCRErfassung
    {
        private volatile bool m_bRunning;
        private volatile bool m_bPaused;

        public OCRErfassung()
        {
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

        /// <summary>
        /// Recognises the text of one page of the booking's main receipt.
        /// </summary>
        public string InstantOCRRead(Buchung hBuchung, int iSeite)
        {
            string strFile = hBuchung.GetBelegFile(iSeite);
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                return null;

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

            string strVolltext = sbText.ToString().Trim();
            if (hBuchung.DictBelegAndVolltext == null)
                hBuchung.DictBelegAndVolltext = new Dictionary<string, string>();
            hBuchung.DictBelegAndVolltext[strFile] = strVolltext;
            return strVolltext;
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
                hBuchung.Betrag = Math.Abs(decSumme);
                if (iSaetzeMitBetrag == 1 && decSteuer.HasValue && decSteuer.Value != 0m)
                    hBuchung.Steuer = decSteuer;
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
