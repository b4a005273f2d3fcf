using System;

namespace Lanvitra.Basis.Objekte.Konten
{
    /// <summary>
    /// SEPA direct-debit mandate of a debtor account.
    /// </summary>
    public class DebitorSEPAMandat
    {
        /// <summary>
        /// Allowed Debitor SEPA-Mandat LS types
        /// </summary>
        public enum LSTypes
        {
            /// <summary>
            /// Einmal-Lastschrift
            /// </summary>
            EINMAL = 10,

            /// <summary>
            /// Erstmalige Lastschrift
            /// </summary>
            ERSTE = 20,

            /// <summary>
            /// Erstmalige Lastschrift in Single-Mandate Mode
            /// </summary>
            SMNDA = 22,

            /// <summary>
            /// Wiederholte Lastschrift
            /// </summary>
            WIEDERHOL = 25,

            /// <summary>
            /// Letztmalige Lastschrift
            /// </summary>
            LETZTE = 30
        }

        public int DebitorKonto;
        public string MandatReferenz;
        public DateTime? ErzeugtAm;
        public DateTime? Unterschrieben;
        public bool FirmenLS;
        /// <summary>
        /// Holds one of the LSTypes values as a plain int.
        /// </summary>
        public int LSTyp;
        public bool Aktiv;
        public DateTime? LetzteVerwendung;
    }
}
