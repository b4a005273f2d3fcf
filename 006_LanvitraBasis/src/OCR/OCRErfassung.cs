using System;
using Lanvitra.Basis.Objekte.Buchungen;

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
            throw new NotImplementedException("issue 10");
        }

        /// <summary>
        /// Reads the cash-register QR code of the booking's receipt into the booking.
        /// </summary>
        public void ExtractKassenQR(Buchung hBuchung, DateTime dtCheckingDatum)
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
