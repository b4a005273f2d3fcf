using Lanvitra.Basis.Enums;
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// Filter settings for a payment run; null dates leave that bound open.
    /// </summary>
    public class OPPaySelectionSettings
    {
        public int m_iFromID;                           // For DebitorNr/KreditorNr
        public int m_iToID;                             // For DebitorNr/KreditorNr

        public DateTime? m_dtExecutionDay;			    // Datum der ausführung [Buchungsdatum/Valuta] (Einzug am)
        public DateTime? m_dtFaelligTo;				    // Für Netto-Fälligkeit bis
        public PaySelectionCriteria m_Criteria;		    // in abhängigkeit von der Kriterium bzw.
        /// <summary>
        /// This flag and the next one are separate booleans, so callers must keep them from both
        /// being set.
        /// </summary>
        public bool m_bDomicileNotForeign;			    // Nur inländische Bank
        public bool m_bDomicileAndForeign;			    // Inländische und ausländische Bank
        public Zahlungsart m_Zahlungsart;			    // Zahlungsart
        public int m_hHausbankID;		                // ID der Hausbank
        public DateTime? m_dtSelectionCreation;		    // Vorschlagslauf vom

        public OPPaySelectionSettings() { }
    }
}
