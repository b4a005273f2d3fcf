using System;
using System.Collections.Generic;
using System.Text;

namespace Lanvitra.Basis.Objekte
{
    /// <summary>
    /// A user (clerk) of the client with rights, the banks and cash accounts he may book, his
    /// window and entry options and the fields the cursor skips. Stored in the pool tables
    /// Bearbeiter, BearbeiterOptionen, FeldUeberspringen, BearbeiterKasse and BearbeiterBank.
    /// </summary>
    public class Bearbeiter
    {
        /// <summary>
        /// The right flags in the order of the rights string (one '1' or '0' per right), the
        /// order in which the Bearbeiter table lists them.
        /// </summary>
        private static readonly string[] RightNames = new string[]
        {
            "RightRechnungAnKunde",
            "RightGutschriftAnKunde",
            "RightRechnungVonLieferant",
            "RightGutschriftVonLieferant",
            "RightSonstigeBuchungen",
            "RightKassenbuch",
            "RightBank",
            "RightScanKontoauszug",
            "RightImportBank",
            "RightImportFaktura",
            "RightSplit",
            "RightKSt",
            "RightCreateKSt",
            "RightCreateBuchungstexte",
            "RightCreateKunden",
            "RightCreateLieferanten",
            "RightCreateKassen",
            "RightCreateSonstigeKonten",
            "RightCreatePool",
            "RightPoolsVerknuepfen",
            "RightPoolsSchliessen",
            "RightPoolsSenden",
            "RightPoolsLoeschen",
            "RightPoolsBearbeiten",
            "RightCreateBearbeiter",
            "RightDatenEmpfangen",
            "RightAuswertungenSehen",
            "RightListenSehen",
            "RightKassenSehen",
            "RightUStVA",
            "RightSearch",
            "RightAllSearch",
            "RightSearchPayments",
            "RightOPKunden",
            "RightOPMahn",
            "RightOPEinzug",
            "RightOPLieferanten",
            "RightOPPay",
            "RightOPViewPayments",
            "RightAllKassen",
            "RightAllBanken",
            "RightOPViewArchiv"
        };

        private string m_strOptionSearchResultsViewColumns;
        private string m_strOptionKontoblattViewColumns;

        public Bearbeiter()
        {
            RightAllowedKassen = new LinkedList<int>();
            RightAllowedBanken = new LinkedList<int>();
            LastDBoxOpend = -1;
            // The grids' columns as the designer shows them, in the format the forms save
            // (display index, name, width): the account sheet and the search list show no
            // column that is not named here.
            OptionKontoblattViewColumns = "0\tBelegNummerColumn\t120\t1\tBuchungstextColumn\t292\t2\tBelegAnzahlColumn\t35\t14\tSpacerColumn\t3\t15\tDatumColumn\t70\t16\tGegenkontoColumn\t60\t17\tBetragSoll\t100\t18\tBetragHaben\t100\t19\tKStColumn\t50\t20\tFaelligColumn\t70\t21\tFaelligSkontoColumn\t70\t22\tHatNotiz\t40\t23\tInPool\t20\t";
            OptionSearchResultsViewColumns = "0\tSpacerColumn\t3\t1\tBetragColumn\t100\t2\tBuchungstextColumn\t100\t3\tDatumColumn\t70\t4\tBelegAnzahlColumn\t35\t5\tHabenKontoColumn\t60\t6\tSollKontoColumn\t50\t7\tSteuerColumn\t23\t";
        }

        public string Kuerzel { get; set; }
        public string Passwort { get; set; }
        public string Name { get; set; }
        public bool RightRechnungAnKunde { get; set; }
        public bool RightGutschriftAnKunde { get; set; }
        public bool RightRechnungVonLieferant { get; set; }
        public bool RightGutschriftVonLieferant { get; set; }
        public bool RightSonstigeBuchungen { get; set; }
        public bool RightKassenbuch { get; set; }
        public bool RightBank { get; set; }
        public bool RightScanKontoauszug { get; set; }
        public bool RightImportBank { get; set; }
        public bool RightImportFaktura { get; set; }
        public bool RightSplit { get; set; }
        public bool RightKSt { get; set; }
        public bool RightCreateKSt { get; set; }
        public bool RightCreateBuchungstexte { get; set; }
        public bool RightCreateKunden { get; set; }
        public bool RightCreateLieferanten { get; set; }
        public bool RightCreateKassen { get; set; }
        public bool RightCreateSonstigeKonten { get; set; }
        public bool RightCreatePool { get; set; }
        public bool RightPoolsVerknuepfen { get; set; }
        public bool RightPoolsSchliessen { get; set; }
        public bool RightPoolsSenden { get; set; }
        public bool RightPoolsLoeschen { get; set; }
        public bool RightPoolsBearbeiten { get; set; }
        public bool RightCreateBearbeiter { get; set; }
        public bool RightDatenEmpfangen { get; set; }
        public bool RightAuswertungenSehen { get; set; }
        public bool RightListenSehen { get; set; }
        public bool RightKassenSehen { get; set; }
        public bool RightUStVA { get; set; }
        public bool RightSearch { get; set; }
        public bool RightAllSearch { get; set; }
        public bool RightSearchPayments { get; set; }
        public bool RightOPKunden { get; set; }
        public bool RightOPMahn { get; set; }
        public bool RightOPEinzug { get; set; }
        public bool RightOPLieferanten { get; set; }
        public bool RightOPPay { get; set; }
        public bool RightOPViewPayments { get; set; }
        public bool RightAllKassen { get; set; }
        public bool RightAllBanken { get; set; }
        public bool RightOPViewArchiv { get; set; }
        public byte LastMenuID { get; set; }
        public byte LastSubMenuID { get; set; }
        public bool ShowUnusedKonten { get; set; }
        public bool OnlyDBoxErfassung { get; set; }
        public bool WithDBoxErfassung { get; set; }
        public bool CanSendDBox { get; set; }
        public bool CanDistributeDBox { get; set; }
        public bool OptionDisableAutoInfoInOPSearch { get; set; }
        public bool OptionFullscreen { get; set; }
        public bool OptionTwoScreensMode { get; set; }
        public int OptionSkontoTage { get; set; }
        public int OptionSkontoMonate { get; set; }
        public decimal? OptionSkontosatz { get; set; }
        public bool OptionOpenLastPoolOnStart { get; set; }
        public bool OptionCheckForUpdatesOnStartup { get; set; }
        public bool OptionCheckForDataOnStartup { get; set; }
        public string OptionBuchenPoolViewColumns { get; set; }
        public string OptionPoolManagementPoolViewColumns { get; set; }
        public string OptionKassePoolViewColumns { get; set; }
        public string OptionBankPoolViewColumns { get; set; }
        // A changed column layout marks the user dirty: the search list and the account sheet
        // save him only then.
        public string OptionSearchResultsViewColumns
        {
            get { return m_strOptionSearchResultsViewColumns; }
            set { IsDirty |= value != m_strOptionSearchResultsViewColumns; m_strOptionSearchResultsViewColumns = value; }
        }
        public string OptionKontoblattViewColumns
        {
            get { return m_strOptionKontoblattViewColumns; }
            set { IsDirty |= value != m_strOptionKontoblattViewColumns; m_strOptionKontoblattViewColumns = value; }
        }
        public bool ContextEnterPercentInCent { get; set; }
        public bool ContextEnterAmountInCent { get; set; }
        public bool ContextAlwaysInSearchMode { get; set; }
        public int ContextPeriodeOptions { get; set; }
        public int ContextRAKAmountOptions { get; set; }
        public int ContextRAKDateOptions { get; set; }
        public int ContextRAKBelegNrOptions { get; set; }
        public bool ContextRAKCheckDuplicates { get; set; }
        public int ContextRAKPersKontoOptions { get; set; }
        public int ContextRAKSachKontoOptions { get; set; }
        public int ContextRAKFaelligOptions { get; set; }
        public int ContextRAKSkontoOptions { get; set; }
        public bool ContextRAKAskForSkonto { get; set; }
        public int ContextGAKAmountOptions { get; set; }
        public int ContextGAKDateOptions { get; set; }
        public int ContextGAKBelegNrOptions { get; set; }
        public bool ContextGAKCheckDuplicates { get; set; }
        public int ContextGAKPersKontoOptions { get; set; }
        public int ContextGAKSachKontoOptions { get; set; }
        public int ContextGAKFaelligOptions { get; set; }
        public int ContextGAKSkontoOptions { get; set; }
        public bool ContextGAKAskForSkonto { get; set; }
        public int ContextRVLAmountOptions { get; set; }
        public int ContextRVLDateOptions { get; set; }
        public int ContextRVLBelegNrOptions { get; set; }
        public bool ContextRVLCheckDuplicates { get; set; }
        public int ContextRVLPersKontoOptions { get; set; }
        public int ContextRVLSachKontoOptions { get; set; }
        public int ContextRVLFaelligOptions { get; set; }
        public int ContextRVLSkontoOptions { get; set; }
        public bool ContextRVLAskForSkonto { get; set; }
        public int ContextGVLAmountOptions { get; set; }
        public int ContextGVLDateOptions { get; set; }
        public int ContextGVLBelegNrOptions { get; set; }
        public bool ContextGVLCheckDuplicates { get; set; }
        public int ContextGVLPersKontoOptions { get; set; }
        public int ContextGVLSachKontoOptions { get; set; }
        public int ContextGVLFaelligOptions { get; set; }
        public int ContextGVLSkontoOptions { get; set; }
        public bool ContextGVLAskForSkonto { get; set; }
        public int ContextSonstigeAmountOptions { get; set; }
        public int ContextSonstigeDateOptions { get; set; }
        public int ContextSonstigeBelegNrOptions { get; set; }
        public int ContextBankAmountOptions { get; set; }
        public int ContextBankDateOptions { get; set; }
        public int ContextBankBelegNrOptions { get; set; }
        public bool ContextBankCheckDuplicates { get; set; }
        public int ContextBankKontoOptions { get; set; }
        public int ContextKasseAmountOptions { get; set; }
        public int ContextKasseDateOptions { get; set; }
        public int ContextKasseBelegNrOptions { get; set; }
        public bool ContextKasseCheckDuplicates { get; set; }
        public int ContextKasseKontoOptions { get; set; }
        public int ContextEAAmountOptions { get; set; }
        public int ContextEADateOptions { get; set; }
        public int ContextEABelegNrOptions { get; set; }
        public bool ContextEACheckDuplicates { get; set; }
        public int ContextEAKontoOptions { get; set; }
        public bool ContextBuchTextName { get; set; }
        public bool ContextBuchTextImportFile { get; set; }
        public bool OptionShowTooltips { get; set; }
        public bool OptionBruttoIsDefaultInSplit { get; set; }
        public int ContextVollAmountOptions { get; set; }
        public int ContextVollDateOptions { get; set; }
        public int ContextVollBelegNrOptions { get; set; }
        public int ContextVollKontoSollOptions { get; set; }
        public int ContextVollKontoHabenOptions { get; set; }
        public int ContextVollFaelligOptions { get; set; }
        public int OptionBuchungsSeperatorX { get; set; }
        public int OptionOPSeperatorX { get; set; }
        public int OptionSearchSeperatorX { get; set; }
        public int OptionPoolSeperatorX { get; set; }
        public bool OptionAutoAusziffern { get; set; }
        public bool OptionCurrencyExchangeEnabled { get; set; }
        public bool ContextBuchTextSplitOptions { get; set; }
        public bool OptionUseMontlyCurrencyExchange { get; set; }
        public int ContextZahlungsDateOptions { get; set; }
        public bool OptionDisplayBankInterimSmallPoolForm { get; set; }
        public int ContextOPAdjustPayDateAsDate { get; set; }
        public bool EnablePreScan { get; set; }
        public bool JumpToNextEntryOnSaveBank { get; set; }
        public int LastDBoxOpend { get; set; }
        public bool OptionOPDebPayedWithInterim { get; set; }
        public string OptionBeleganzeigeKontoblattPosition { get; set; }
        public int SizeX { get; set; }
        public int SizeY { get; set; }
        public bool Maximised { get; set; }
        public bool Minimised { get; set; }
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int SurveyID { get; set; }
        public bool SkipRAKBetrag { get; set; }
        public bool SkipRAKDatum { get; set; }
        public bool SkipRAKBelegNr { get; set; }
        public bool SkipRAKKundenNr { get; set; }
        public bool SkipRAKFaellig { get; set; }
        public bool SkipRAKFaelligSkonto { get; set; }
        public bool SkipRAKErloeskonto { get; set; }
        public bool SkipRAKSteuerProzent { get; set; }
        public bool SkipRAKSteuer { get; set; }
        public bool SkipRAKBuchungstext { get; set; }
        public bool SkipRAKErlaeuterung { get; set; }
        public bool SkipGAKBetrag { get; set; }
        public bool SkipGAKDatum { get; set; }
        public bool SkipGAKBelegNr { get; set; }
        public bool SkipGAKKundenNr { get; set; }
        public bool SkipGAKFaellig { get; set; }
        public bool SkipGAKFaelligSkonto { get; set; }
        public bool SkipGAKErloeskonto { get; set; }
        public bool SkipGAKSteuerProzent { get; set; }
        public bool SkipGAKSteuer { get; set; }
        public bool SkipGAKBuchungstext { get; set; }
        public bool SkipGAKErlaeuterung { get; set; }
        public bool SkipRVLBetrag { get; set; }
        public bool SkipRVLDatum { get; set; }
        public bool SkipRVLBelegNr { get; set; }
        public bool SkipRVLLieferntenNr { get; set; }
        public bool SkipRVLFaellig { get; set; }
        public bool SkipRVLFaelligSkonto { get; set; }
        public bool SkipRVLKostenkonto { get; set; }
        public bool SkipRVLSteuerProzent { get; set; }
        public bool SkipRVLSteuer { get; set; }
        public bool SkipRVLBuchungstext { get; set; }
        public bool SkipRVLErlaeuterung { get; set; }
        public bool SkipGVLBetrag { get; set; }
        public bool SkipGVLDatum { get; set; }
        public bool SkipGVLBelegNr { get; set; }
        public bool SkipGVLLieferntenNr { get; set; }
        public bool SkipGVLFaellig { get; set; }
        public bool SkipGVLFaelligSkonto { get; set; }
        public bool SkipGVLKostenkonto { get; set; }
        public bool SkipGVLSteuerProzent { get; set; }
        public bool SkipGVLSteuer { get; set; }
        public bool SkipGVLBuchungstext { get; set; }
        public bool SkipGVLErlaeuterung { get; set; }
        public bool SkipSonstigeBetrag { get; set; }
        public bool SkipSonstigeDatum { get; set; }
        public bool SkipSonstigeBelegNr { get; set; }
        public bool SkipSonstigeBuchungstext { get; set; }
        public bool SkipSonstigeErlaeuterung { get; set; }
        public bool SkipEADatum { get; set; }
        public bool SkipEAZugang { get; set; }
        public bool SkipEAAbgang { get; set; }
        public bool SkipEAKonto { get; set; }
        public bool SkipEABelegNr { get; set; }
        public bool SkipEASteuerProzent { get; set; }
        public bool SkipEASteuer { get; set; }
        public bool SkipEABuchungstext { get; set; }
        public bool SkipEAErlaeuterung { get; set; }
        public bool SkipVollBetrag { get; set; }
        public bool SkipVollKontoSoll { get; set; }
        public bool SkipVollKontoHaben { get; set; }
        public bool SkipVollSteuerProzent { get; set; }
        public bool SkipVollBelegNr { get; set; }
        public bool SkipVollDatum { get; set; }
        public bool SkipVollFaellig { get; set; }
        public bool SkipVollBuchungstext { get; set; }
        public bool SkipVollErlaeuterung { get; set; }
        public bool SkipKasseDatum { get; set; }
        public bool SkipKasseZugang { get; set; }
        public bool SkipKasseAbgang { get; set; }
        public bool SkipKasseKonto { get; set; }
        public bool SkipKasseBelegNr { get; set; }
        public bool SkipKasseSteuerProzent { get; set; }
        public bool SkipKasseSteuer { get; set; }
        public bool SkipKasseBuchungstext { get; set; }
        public bool SkipKasseErlaeuterung { get; set; }
        public bool SkipBankDatum { get; set; }
        public bool SkipBankZugang { get; set; }
        public bool SkipBankAbgang { get; set; }
        public bool SkipBankKonto { get; set; }
        public bool SkipBankBelegNr { get; set; }
        public bool SkipBankSteuerProzent { get; set; }
        public bool SkipBankSteuer { get; set; }
        public bool SkipBankBuchungstext { get; set; }
        public bool SkipBankErlaeuterung { get; set; }
        public LinkedList<int> RightAllowedKassen { get; set; }
        public LinkedList<int> RightAllowedBanken { get; set; }
        public bool IsDirty { get; set; }

        /// <summary>
        /// True only when the user logged in with a day password; no code path sets it yet.
        /// </summary>
        public bool IsDayPasswort { get; set; }

        /// <summary>
        /// The user works with the D-Box at all (with it or only with it).
        /// </summary>
        public bool HasDBoxEnabled
        {
            get { return WithDBoxErfassung || OnlyDBoxErfassung; }
        }

        /// <summary>
        /// The rights as a string of '1' (granted) and '0' (refused), one character per right.
        /// </summary>
        public string GetRightsString()
        {
            StringBuilder sb = new StringBuilder(RightNames.Length);
            foreach (string strName in RightNames)
            {
                bool bValue = (bool)typeof(Bearbeiter).GetProperty(strName).GetValue(this, null);
                sb.Append(bValue ? '1' : '0');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sets the rights from a string as GetRightsString writes it. Null grants every right; a
        /// right beyond the end of a shorter string is granted too.
        /// </summary>
        public void SetRightsString(string strRights)
        {
            for (int i = 0; i < RightNames.Length; i++)
            {
                bool bValue = strRights == null || i >= strRights.Length || strRights[i] != '0';
                typeof(Bearbeiter).GetProperty(RightNames[i]).SetValue(this, bValue, null);
            }
            IsDirty = true;
        }

        public override string ToString()
        {
            return Kuerzel;
        }
    }
}
