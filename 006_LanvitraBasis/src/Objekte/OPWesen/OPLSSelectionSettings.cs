using Lanvitra.Basis.Enums;
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// Filter settings for a direct-debit run, read by the code that builds the proposal.
    /// </summary>
    public class OPLSSelectionSettings
    {
        /// <summary>
        /// Lower and upper bound of the account number range to select.
        /// </summary>
        public int m_iFromID;                            // For DebitorNr/KreditorNr
        public int m_iToID;                              // For DebitorNr/KreditorNr

        public DateTime? m_dtExecutionDay;               // Datum der Ausführung [Buchungsdatum/Valuta] (Einzug am)
        public DateTime? m_dtFaelligTo;                  // Für Netto-Fälligkeit bis
        /// <summary>
        /// The criterion decides which of the date fields apply.
        /// </summary>
        public PaySelectionCriteria m_Criteria;          // In Abhängigkeit von der Kriterium ...
        public Zahlungsart m_Zahlungsart;                // Zahlungsart
        public int m_hHausbankID;		                 // ID der Hausbank
        public DateTime? m_dtSelectionCreation;	         // Vorschlagslauf vom

        public OPLSSelectionSettings() { }
    }
}
