using System;

namespace Lanvitra.Basis.Enums
{
    /// <summary>
    /// Enum, welche Art von Auswertung benötigt wird. 
    /// (für Auswertungslisteview ein und ausblenden von Buttons (print & save))
    /// </summary>
    public enum AuswertungenType : byte
    {
        /// <summary>
        /// jetziger ASK-ID = 21
        /// </summary>
        Auswertungen = 0,
        /// <summary>
        /// jetziger ASK-ID = 22
        /// </summary>
        Listen = 1,
        /// <summary>
        /// für die Umsatzsteuerformulare
        /// </summary>
        Umsatzsteuer = 2,
        Kassen = 3,
        /// <summary>
        /// für die Kassenbuchliste verwendet
        /// </summary>
        Kassenbuch = 4
    }

    /// <summary>
    /// Backed by byte. Hidden and Alle sit at 254 and 255, leaving 14 to 253 free for further
    /// types.
    /// </summary>
    public enum BuchungsType : byte
    {
        Unknown = 0,
        RechnungAnKunde = 1,
        GutschriftAnKunde = 2,
        RechnungVonLieferant = 3,
        GutschriftVonLieferant = 4,
        Kassenbuch = 5,
        Bank = 6,
        Sonstige = 7,
        EinnahmeAusgabe = 8,
        ImportFakturaPreview = 9,
        Vollerfassung = 10,
        Kontoauszug = 11,
        ImportBankPreview = 12,
        Vorabscan = 13,
        Hidden = 254,
        Alle = 255
    }

    public enum DbWatchType { Pool }

    /// <summary>
    /// Numbered implicitly from 0. Inserting a member shifts the value of every later member.
    /// </summary>
    public enum FaelligOption : byte
    {
        None,
        Day1,
        Week1,
        Week2,
        Days30,
        Month1,
        FromPers,
        FromBeleg2
    }

    /// <summary>
    /// Numbered implicitly from 0. Inserting a member shifts the value of every later member.
    /// </summary>
    public enum MainMenuItems : byte
    {
        RE_AN_KUNDE,
        RE_VON_LIEFERANT,
        SONSTIGE,
        KASSE,
        BANK,
        IMPORT,
        ANALIZE,
        OP_MANAGEMENT,
        POOL_MANAGEMENT,
        EXTRAS,
        HELP,
        DBOX_ERFASSUNG,
    }

    /// <summary>
    /// Enum, um den Kassentyp zu differenzieren.
    /// </summary>
    public enum KasseType : byte
    {
        /// <summary>
        /// Automatisch = 0 is the default value.
        /// </summary>
        Automatisch,
        Manuell
    }

    /// <summary>
    /// These are combined bit flags and should be tested with &amp; or HasFlag. HasFlag(Unknown) is
    /// always true because Unknown is 0.
    /// </summary>
    [Flags]
    public enum KontoType
    {
        Unknown = 0,
        Debitor = 1,
        Kreditor = 2,
        /// <summary>
        /// Personenkonto = 3, so a Debitor also tests positive against Personenkonto.
        /// </summary>
        Personenkonto = Debitor | Kreditor,      // 1|2
        Kostenkonto = 0x4,
        Erloeskonto = 0x8,
        Finanzkonto = 0x10,
        /// <summary>
        /// Sachkonto = 4 + 8 + 16 = 28.
        /// </summary>
        Sachkonto = Kostenkonto | Erloeskonto | Finanzkonto,    // 4|8|16
        /// <summary>
        /// Alle = 3 | 28 = 31, every flag set.
        /// </summary>
        Alle = Personenkonto | Sachkonto         // 3 | 28
    }

    /// <remarks>
    /// Dieses Enum legt fest, was für Objekte die Mahnung soll
    /// standardmäßig sind die normalen Mahnungen (Email & Brief) eingestellt
    /// es kann auch auf die Sammelmahnung oder Mahnkontoauszug umgestellt werden
    /// </remarks>
    public enum MahnTypeSelectionEnum { Standard, Collective, Statement, Journal }
}
