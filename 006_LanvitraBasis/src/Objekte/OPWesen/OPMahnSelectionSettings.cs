using Lanvitra.Basis.Enums;
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// Filter settings for a dunning run; null date and amount bounds leave that side of the range
    /// open.
    /// </summary>
    public class OPMahnSelectionSettings
    {
        public int m_iFromID;                            // For DebitorNr/KreditorNr
        public int m_iToID;                              // For DebitorNr/KreditorNr
        public DateTime? m_dtFaelligFrom;                // Für Netto-Fälligkeit von
        public DateTime? m_dtFaelligTo;                  // Für Netto-Fälligkeit bis
        /// <summary>
        /// Compared against the item amount; leave null to skip the lower bound.
        /// </summary>
        public decimal? m_decAmountFrom;				 // OP-Betrag von
        public decimal? m_decAmountTo;			         // OP-Betrag bis
        public bool m_bDomicileNotForeign;		         // Nur inländische Bank
        /// <summary>
        /// Each level flag adds items of that dunning level to the selection, so several levels can
        /// be chosen together.
        /// </summary>
        public bool m_bMahnstufe0;			             // die Mahnstufe_0 ist gewählt
        public bool m_bMahnstufe1;			             // die Mahnstufe_1 ist gewählt
        public bool m_bMahnstufe2;			             // die Mahnstufe_2 ist gewählt
        public bool m_bMahnstufe3;			             // die Mahnstufe_3 ist gewählt
        public Zahlungsart m_Zahlungsart;	             // Zahlungsart
        public int m_hHausbankID;                        // ID der Hausbank
        public DateTime? m_dtSelectionCreation;	         // Vorschlagslauf vom

        public OPMahnSelectionSettings() { }
    }
}
