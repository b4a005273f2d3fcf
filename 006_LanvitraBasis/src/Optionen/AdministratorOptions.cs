/*
 * Three plain option holders with no methods and no shared state. AdministratorOptions fills in
 * its defaults in its constructor. ApplicationOptions and OnlineAPISettings leave every member at
 * its type default.
 */
using System;
using System.Collections.Generic;

namespace Lanvitra.Basis.Optionen
{
    public class AdministratorOptions
    {
        public bool StammdatenImportChangeName1Name2 { get; set; }
        public bool StammdatenImportName1Name2ToName1 { get; set; }
        public bool PersKontoDATEVImportVorneWeg { get; set; }
        public bool OCRSucheMitDebitorKundenNr { get; set; }
        /// <summary>
        /// The constructor creates this as an empty map, so it is only null on an instance if a
        /// caller assigns null.
        /// </summary>
        public Dictionary<int, bool> KasseKontoValidatedByUser { get; set; }
        /// <summary>
        /// The defaults are 30, 30 and 12. Nothing here checks the range, so zero or negative
        /// values are kept as given.
        /// </summary>
        public int LengthBuchText { get; set; }
        public int LengthPersKontoName { get; set; }
        public int LengthBelegNummer { get; set; }
        public bool CloudUpdateCH { get; set; }
        public bool MahnOPGP { get; set; }
        public bool IgnoreDATEVTaxLogik { get; set; }
        public bool AllowAnonymDataCollection { get; set; }
        public string PoolNameForOnlineDocs { get; set; }
        public bool UseFilialName { get; set; }

        /// <summary>
        /// Members not set here, such as the import flags, CloudUpdateCH and MahnOPGP, stay false.
        /// The false assignments only restate that default.
        /// </summary>
        public AdministratorOptions()
        {
            AllowAnonymDataCollection = true;
            PoolNameForOnlineDocs = "Online Dokumente";
            IgnoreDATEVTaxLogik = false;
            LengthBuchText = 30;
            LengthPersKontoName = 30;
            LengthBelegNummer = 12;
            KasseKontoValidatedByUser = new Dictionary<int, bool>();
            UseFilialName = false;
        }
    }

    public class ApplicationOptions
    {
        public string MandantPath;
        public string ArchivPath;
        public string PoolArchivPath;

        public string OfficeID;
        public string MandantID;
        public string MandantCode;
        public string MandantMail;
        public string CustomerMail;

        public bool AllowAllAsErloeskonto;
        public bool AllowAllAsKostenkonto;
        public bool AutoPaymentBlock;

        public bool WarnMissingKSKT;
        public string SEPAGlaeubigerID;
        public int SEPAVersion;
        public bool SEPAUseNoBtchBook;

        public string SEPAVerwendungszweckZeile;

        public bool UseSmallInvoiceService;
        public string SmallInvoiceAPIToken;
        public int SmallinvoiceLastPool;

        public int EAKonto;
        public int OPRatingPoints;
        public bool AllowMultiBankPoolInMonth;

        /// <summary>
        /// The constructor is empty, so strings and paths stay null and the numbers stay 0 until a
        /// caller fills them.
        /// </summary>
        public ApplicationOptions()
        {
        }
    }

    public class OnlineAPISettings
    {
        /// <summary>
        /// These two are public fields, unlike the properties below, and stay null until assigned.
        /// </summary>
        public string APISite;
        public string APISiteDebug;

        public string APIUserName { get; set; }
        public string APIPassword { get; set; }
        public string APIToken { get; set; }
        public string APIPool { get; set; }
        public bool APIAuto { get; set; }
        public int APIType { get; set; }
        /// <summary>
        /// When never assigned, this is DateTime.MinValue.
        /// </summary>
        public DateTime APILastTransfer { get; set; }
    }

}
