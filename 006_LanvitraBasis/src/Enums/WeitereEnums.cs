using System;

namespace Lanvitra.Basis.Enums
{
    /// <summary>
    /// Status of an open item (OP) or booking. The ledger keeps it as hexadecimal text in STATUS,
    /// the pool database as an int; the flags combine (e.g. OP_KZ_SKONTO | OP_KZ_MAHN1).
    /// None and OP_OFFEN are both the plain open state without any mark.
    /// </summary>
    [Flags]
    public enum OPStatusEnum : int
    {
        None = 0,
        OP_OFFEN = 0,
        OP_KZ_MAHN1 = 0x01,
        OP_KZ_MAHN2 = 0x02,
        OP_KZ_MAHN3 = 0x04,
        OP_KZ_SKONTO = 0x08,
        OP_KZ_ZAHLUNG = 0x10,
        OP_KZ_ZSPERRE = 0x20,
        OP_KZ_VERRECHNET = 0x40,
        OP_EUBUCHUNG = 0x80,
        OP_STORNO = 0x100,
        OP_SOLLSTELLUNG = 0x200
    }

    /// <summary>
    /// Which open-item list a form shows. 5 and 6 are the archive views (ArchivOPForm uses the
    /// plain numbers 5 = customers, 6 = suppliers).
    /// </summary>
    public enum OPListLocation
    {
        OP_DEBITOR = 0,
        OP_KREDITOR = 1,
        OP_MAHN = 2,
        OP_LASTSCHRIFT = 3,
        OP_PAY = 4,
        OP_ARCHIVDEB = 5,
        OP_ARCHIVKRED = 6
    }

    /// <summary>
    /// Kind of pool; stored as a byte in Pool.PoolType, NULL and 0 mean Normal.
    /// </summary>
    public enum PoolType : byte
    {
        Normal = 0,
        ARPool = 1,
        ERPool = 2,
        BankPool = 3,
        DBox = 4,
        DBoxEntry = 5,
        Vorabscan = 6
    }

    /// <summary>
    /// What a scan is taken for.
    /// </summary>
    public enum ScanType
    {
        None = 0,
        SimpleScan,
        BelegScan,
        BankScan,
        KasseScan
    }

    /// <summary>
    /// Payment type of a personal account, stored as a byte. ALLE_NULL is "nothing chosen";
    /// UNKNOWN stands for any value outside the listed ones (OP filter).
    /// </summary>
    public enum Zahlungsart : byte
    {
        ALLE_NULL = 0,
        KEINE = 1,
        DIFFERENZIERT = 2,
        UEBERWEISUNG = 4,
        SCHECK = 8,
        LASTSCHRIFT = 16,
        DTA = 32,
        ABBUCHUNG = 64,
        ZENTRALREGULIERER1 = 128,
        ZENTRALREGULIERER2 = 129,
        ZENTRALREGULIERER3 = 130,
        ZENTRALREGULIERER4 = 131,
        UNKNOWN = 255
    }

    /// <summary>
    /// Column types a schema reorganisation can add or change (mapped to the database dialect by
    /// AdoNetFileDB.GetDBTypeForReorgType).
    /// </summary>
    public enum ReorgDBTypes
    {
        Text,
        Memo,
        Integer,
        Byte,
        Boolean,
        Currency,
        DateTime
    }

    /// <summary>
    /// Views the main window can be switched to directly.
    /// </summary>
    public enum ContentViewEnum
    {
        Pool
    }

    /// <summary>
    /// Sub contents of the D-Box host; the value is the submenu id.
    /// </summary>
    public enum DBoxSubContent : byte
    {
        EntreeDocuments = 0,
        ImportEMailFiles = 1
    }

    /// <summary>
    /// Which due date a payment proposal selects by.
    /// </summary>
    public enum PaySelectionCriteria
    {
        Faellig,
        Ueberfaellig,
        Skonto,
        SkontoBruttoFaelligkeit
    }

    /// <summary>
    /// Online interface of an OnlineAPISettings row (column APIType).
    /// </summary>
    public enum APIType
    {
        PayPalREST = 1,
        GetMyInvoiceDE = 2
    }

    /// <summary>
    /// Kind of payment file written for open items.
    /// </summary>
    public enum PayType
    {
        SEPA_KRED,
        SEPA_LS,
        DTA_INLAND_KRED,
        DTA_AUSLAND_KRED,
        ONLINE_INLAND_KRED,
        ONLINE_AUSLAND_KRED
    }

    /// <summary>
    /// SEPA format version of the client (Options.SEPAVersion holds the int).
    /// </summary>
    public enum SEPAVersion
    {
        v23,
        v31
    }

    /// <summary>
    /// Direct-debit kind kept on a mandate after its bank data changed.
    /// </summary>
    public enum SEPALSTyp
    {
        L = 22 // DebitorSEPAMandat.LSTypes.SMNDA: same mandate, new bank account
    }
}

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// Submenu ids of the extras host; each value is the id of its submenu entry.
    /// </summary>
    public enum ExtrasKeys
    {
        Optionen = 0,
        Bearbeiter = 1,
        KontoVerwaltung = 2,
        KSKTVerwaltung = 3,
        TemplatesVerwaltung = 4,
        DTAArchiv = 5,
        SEPAArchiv = 6,
        OCRSettings = 7,
        AdminForm = 8,
        Dokumentationen = 9
    }
}
