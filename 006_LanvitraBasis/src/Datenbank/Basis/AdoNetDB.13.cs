using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The members the screens and the other AdoNetDB pieces call and none of the pieces holds.
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        /// <summary>
        /// The client's id in the ledger (Optionen.MandantID of the pool database); empty when
        /// none is set.
        /// </summary>
        public string GetD24ID()
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                cmd.CommandText = "SELECT MandantID FROM Optionen";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read() && !reader.IsDBNull(0))
                        return reader[0].ToString();
                }
            }
            return string.Empty;
        }

        public override Debitor GetDebitor(int iID)
        {
            // Like GetKreditor: the customers of the last opened ledger year, null when not found.
            List<Debitor> debitors = this.GetDebitors(m_iLastFibuDbYear, true);
            return debitors.Where(d => d.ID == iID).FirstOrDefault();
        }

        public override List<Debitor> GetDebitorList(List<int> listiID)
        {
            List<Debitor> listFoundDebitor = new List<Debitor>();
            if (listiID.Count == 0)
                return listFoundDebitor;
            List<Debitor> debitors = this.GetDebitors(m_iLastFibuDbYear, true);
            return debitors.Where(d => listiID.Contains(d.ID)).ToList();
        }

        protected virtual Dictionary<Int32, SammelKonto> GetSammelkontoKreditor()
        {
            return this.GetSammelkonto(false);
        }

        /// <summary>
        /// The collective accounts of customers (bDebitor) or suppliers, by account number.
        /// </summary>
        protected virtual Dictionary<Int32, SammelKonto> GetSammelkonto(bool bDebitor)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// The suppliers of the ledger year and the pool (cached like GetDebitors).
        /// </summary>
        protected virtual List<Kreditor> GetKreditors(int year, bool update)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Drops open-item changes of pools that no longer exist.
        /// </summary>
        protected virtual void CheckIfOPChangesStillValidAfterPoolChange()
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Sets the user's allowed cash accounts and banks from the ledger's rights.
        /// </summary>
        protected virtual void UpdateKasseBankKontoRights(Bearbeiter hBearbeiter, string strMandantID)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// A ledger booking (H/B month tables) as seen from one account.
        /// </summary>
        protected virtual KontoBuchung GetKontoBuchung(int iBuchNr, int? iKonto, bool bSammelDebitor, bool bSammelKreditor, DbConnection hCon)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// A ledger booking from the current row of a month-table reader.
        /// </summary>
        protected virtual KontoBuchung CreateBuchungFromReader(DbConnection hCon, DbDataReader hReader, string strPeriode, int iYear, bool bHasRefNr)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Reads the movement lines of a ledger booking (receipts from the archive of the year).
        /// </summary>
        protected virtual void CreateBewegungenFromBuchung(DbConnection hCon, KontoBuchung hBuchung, string strPeriode, int iYear)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Reads the movement lines of a ledger booking with the given receipt index.
        /// </summary>
        protected virtual void CreateBewegungenFromBuchung(DbConnection hCon, KontoBuchung hBuchung, string strPeriode, Dictionary<string, List<string>> dictBelege)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Fills the booking with the pool booking of that id (lines, receipts) over the connection.
        /// </summary>
        protected virtual void GetBuchung(Buchung hBuchung, int iID, DbConnection hCon)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SetLastChangeMade(DbWatchType type)
        {
            throw new NotImplementedException("issue 7");
        }

        public override List<BankData> GetBankData(string strFilter)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int GetFirstAvailableFibuPeriodeYear()
        {
            throw new NotImplementedException("issue 7");
        }

        public override decimal? GetTaxPercentage(Sachkonto hKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int GetEAInterimsKonto()
        {
            throw new NotImplementedException("issue 7");
        }

        public override int GetEBWertKonto()
        {
            throw new NotImplementedException("issue 7");
        }

        public override decimal GetFibuStartSaldo(int iKonto, DateTime? dtFrom)
        {
            throw new NotImplementedException("issue 7");
        }

        public override decimal GetPoolStartSaldo(int iKonto, DateTime? dtFrom)
        {
            throw new NotImplementedException("issue 7");
        }

        public override decimal GetFinanzkontoSaldoStart(int iKonto, int iMonth, int iYear)
        {
            throw new NotImplementedException("issue 7");
        }

        public override OnlineAPISettings GetOnlineAPISettings(int iAPIType)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveOnlineAPISettings(OnlineAPISettings settings)
        {
            throw new NotImplementedException("issue 7");
        }

        public override bool IsOnlineAPIRechnungImp(string strID, int iAPIType)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveOnlineAPIRechnung(string strID, int iAPIType)
        {
            throw new NotImplementedException("issue 7");
        }

        public override bool IsSmallInvoiceRechImported(int iID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveSmallInvoiceRechImport(int iID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int? GetD24DebForSmallInvoice(int iSmallInvoiceID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SetD24DebForSmallInvoice(int iSmallInvoiceID, int iDebitor)
        {
            throw new NotImplementedException("issue 7");
        }

        public override HotlineInfo GetHotlineInfo()
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveHotlineInfo(HotlineInfo hInfo)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int GetBuchungsAnzahl(int iPoolID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Tuple<int, int> GetOCRStatusBuchungsAnzahl(int iPoolID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override bool IsFinanzkontoUsedInPool(int iKonto, int iPoolID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void FreeKonto(int iKonto, int iPoolID, int iMonat)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveBuchung(Buchung hBuchung)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void ReloadBuchung(Buchung hBuchung)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void DeleteBuchung(Buchung hBuchung)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Buchung GetBuchung(int iID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Buchung GetFiBuBuchung(string strPeriode, int iYear, int iBuchNr)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Dictionary<int, string> GetBuchungAndImportGUID(int iPoolID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override bool CheckDuplicateBelegNumber(int iBuchungsID, int iKonto, bool bIstHabenNichtSoll, string strBelegNummer)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Sachkonto GetSachkonto(int iKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override SortableBindingList<Sachkonto> GetSachkonten(KontoType type, string strFilter, bool bShowUnused)
        {
            throw new NotImplementedException("issue 7");
        }

        public override SortableBindingList<SachkontoAutotext> GetSachkontoAutotexte(int iKonto, bool bAll)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Konto GetNextUsedKonto(int iKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Konto GetPreviousUsedKonto(int iKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int GetNextFreeKonto(KontoType type)
        {
            throw new NotImplementedException("issue 7");
        }

        public override SortableBindingList<Debitor> GetDebitoren(string strFilter = null)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Konto GetNextDebitor(int iKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Konto GetPreviousDebitor(int iKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override DebitorSEPAMandat GetDebitorSEPAMandat(string strMandatReferenz, int iDebitorKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveDebitor(Debitor hDebitor)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveDebitorSEPAMandat(Debitor hDebitor, bool bNew)
        {
            throw new NotImplementedException("issue 7");
        }

        public override SortableBindingList<Kreditor> GetKreditoren(string strFilter = null)
        {
            throw new NotImplementedException("issue 7");
        }

        public override SortableBindingList<Kontiervorschlag> GetKontiervorschlaege(int iKonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveKontiervorschlaege(int iKonto, SortableBindingList<Kontiervorschlag> listVorschlaege)
        {
            throw new NotImplementedException("issue 7");
        }

        public override List<Kostenstelle> GetKostentraeger(bool bNoGroups)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveKostenstellen(SortableBindingList<Kostenstelle> list)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveKostentraeger(SortableBindingList<Kostenstelle> list)
        {
            throw new NotImplementedException("issue 7");
        }

        public override List<HausbankKonto> GetHausbanken()
        {
            throw new NotImplementedException("issue 7");
        }

        public override LinkedList<int> GetBankkonten()
        {
            throw new NotImplementedException("issue 7");
        }

        public override List<KasseKonto> GetKasseKonten()
        {
            throw new NotImplementedException("issue 7");
        }

        public override LinkedList<int> GetKassekonten()
        {
            throw new NotImplementedException("issue 7");
        }

        public override KasseKonto GetKasseKonto(int iSachkonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveKasseKonto(KasseKonto hKasse)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int UpdateKassenLastNumbersReturn(string strYear, int iKasseID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override KassenbuchBuchung GetKassenbuchBuchung(int iPoolBuchungID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override LinkedList<KassenbuchBuchung> GetKassenbuchBuchungen(int iYear, int iMonth, int iKasse)
        {
            throw new NotImplementedException("issue 7");
        }

        public override LinkedList<KassenbuchBuchung> GetDeletedKassenbuchBuchungen(int iYear, int iMonth)
        {
            throw new NotImplementedException("issue 7");
        }

        public override bool ExistingKassenbuchBuchungenForKasse(int iSachkonto)
        {
            throw new NotImplementedException("issue 7");
        }

        public override SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetArchivOPDict(bool bDebitorNotKreditor)
        {
            throw new NotImplementedException("issue 7");
        }

        public override DataSet GetOPHelpTableDataSet(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, LinkedList<UStVA> listUStVA, bool bDebitorNotKreditor, bool bMahnung, bool bWithFees)
        {
            throw new NotImplementedException("issue 7");
        }

        public override Dictionary<decimal, decimal> GetOPZusammenSplit(OP hOP)
        {
            throw new NotImplementedException("issue 7");
        }

        public override int GetPoolIDofOP(OP hOP)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void MarkAsAusgeziffert(OP hOP)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void MarkAsAusgeziffert(LinkedList<OP> listOPs, Buchung hBuchung, int iPoolID)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void MarkAsPayed(OP hOP)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void UnMarkAsPayed(OP hOP)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveOPMerge(OP hOP, LinkedList<OP> listOPs, Dictionary<decimal, decimal> dictSplit)
        {
            throw new NotImplementedException("issue 7");
        }

        public override List<OPFilter> GetOPFilter(bool bDebitorNotKreditor)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void SaveOPFilter(OPFilter filter)
        {
            throw new NotImplementedException("issue 7");
        }

        public override void DeleteOPFilter(OPFilter filter)
        {
            throw new NotImplementedException("issue 7");
        }

        public override LinkedList<UStVA> GetUStVAOPs()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
