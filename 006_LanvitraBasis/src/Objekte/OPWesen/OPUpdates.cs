using Lanvitra.Basis.Enums;
using System;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// Changes to apply to one open item; a null field is meant to leave the stored value as it is.
    /// </summary>
    public class OPUpdates
    {
        public DateTime? m_dtMahn1;                     // Mahndatum der Stufe 1
        public DateTime? m_dtMahn2;                     // Mahndatum der Stufe 2
        public DateTime? m_dtMahn3;                     // Mahndatum der Stufe 3

        /// <summary>
        /// Not nullable, so a status is always written along with the other changes.
        /// </summary>
        public OPStatusEnum m_status;                   // Status des OPs (Ausbuch., Erl., Verz., neu)

        public string m_strBelegNumber;                 // Belegnummer des OPs
        public DateTime? m_dtDate;                      // Datum für das OP
        public DateTime? m_dtFaellig;                   // Fälligkeitsdatum für das OP
        public DateTime? m_dtFaelligSkonto;             // Skonto-Fälligkeitsdatum für das OP
        public decimal?  m_decInterest;                 // Verzugszinsen
        public decimal?  m_decFees;                     // Mahngebühren
        public decimal?  m_decSkontosatz;               // Skontosatz hinterlegen
        /// <summary>
        /// Plain booleans have no unset state, so these flags are always sent with their current
        /// value.
        /// </summary>
        public bool      m_bUnberechtigteSkontierung;   // Unberechtigte Skontierung
        public bool      m_bGezahlt;                    // OP wird als bezahlt markiert
        public int       m_iSplitNr;                    // Splitnummer des OPs
        public bool      m_bAusgeziffert;               // OP ist ausgeziffert
        /// <summary>
        /// Only this and the following fields are written to the main posting.
        /// </summary>
        public decimal?  m_decBetrag;                   // Alle anderen Felder gehen ins HB rein
        public string    m_strBuchungstext;
        public string    m_strRefNr;
        public string    m_strWährung;
        public decimal?  m_decWährungBetrag;
        public string    m_strOPMemo;

        public OPUpdates()
        {
        }
    }
}
