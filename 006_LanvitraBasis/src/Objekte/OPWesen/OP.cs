using System;
using System.Collections.Generic;
using System.Data;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// An open item (offener Posten) of a personal account, from the ledger (OPDEB/OPKRED) or
    /// from a pool booking (m_bInPool). ID is the item number (OPNR) or the pool booking id.
    /// </summary>
    public partial class OP
    {
        public string ID;
        public PersonenKonto m_hPersKonto;
        public int m_iKonto;
        public int m_iGegenKonto;
        public int m_iSplitNr;
        public string m_strBelegNumber;
        public string m_strBuchungstext;
        public string m_strRefNr;
        public string m_strOPMemo;
        public string m_strVerwendungszweck;
        public string m_strWaehrung;
        public decimal? m_decWaehrungBetrag;
        public decimal? m_decBetragHaben;
        public decimal? m_decBetragSoll;
        public decimal m_decPartPayment;
        public decimal? m_decInterest;
        public decimal m_decTempInterest;
        public decimal m_decTempZinsBuchBetrag;
        public decimal m_decMwSt;
        /// <summary>Discount rate in percent.</summary>
        public decimal m_decSkonto;
        public decimal DecFees;
        public DateTime? m_dtDate;
        public DateTime? m_dtFaelligBrutto;
        public DateTime? m_dtFaelligSkonto;
        public DateTime? m_dtMahn1;
        public DateTime? m_dtMahn2;
        public DateTime? m_dtMahn3;
        public DateTime? m_dtExecutionDay;
        public OPStatusEnum m_status;
        public bool m_bInPool;
        public bool m_bIsPayed;
        public bool m_bIsMerged;
        public bool m_bUnberechtigteSkontierung;
        public bool bBackColor;

        public OP()
        {
        }

        /// <summary>
        /// The item number as a number (the pool booking id for items in a pool).
        /// </summary>
        public int IntID
        {
            get { return Convert.ToInt32(ID); }
        }

        /// <summary>
        /// Discount still to be taken: the rate applied to the item amount while the discount date
        /// (against the execution day, else today) has not passed; null otherwise.
        /// </summary>
        public decimal? SkontoBetrag
        {
            get
            {
                decimal? decBetrag = m_decBetragHaben ?? m_decBetragSoll;
                if (!decBetrag.HasValue || m_decSkonto <= 0 || !m_dtFaelligSkonto.HasValue)
                    return null;
                DateTime dtStichtag = (m_dtExecutionDay ?? DateTime.Today).Date;
                if (m_dtFaelligSkonto.Value.Date < dtStichtag)
                    return null;
                return Math.Round(decBetrag.Value * m_decSkonto / 100m, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Credit amount still to be paid (less part payment and discount); null for a debit item.
        /// </summary>
        public decimal? ZahlBetragHaben
        {
            get
            {
                if (!m_decBetragHaben.HasValue)
                    return null;
                return m_decBetragHaben.Value - m_decPartPayment - SkontoBetrag.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Debit amount still to be paid (less part payment and discount); null for a credit item.
        /// </summary>
        public decimal? ZahlBetragSoll
        {
            get
            {
                if (!m_decBetragSoll.HasValue)
                    return null;
                return m_decBetragSoll.Value - m_decPartPayment - SkontoBetrag.GetValueOrDefault();
            }
        }

        /// <summary>
        /// True when the term (case-insensitive) occurs in the document number, text, reference,
        /// memo or the amount.
        /// </summary>
        public bool ContainsSearchterm(string strTerm)
        {
            if (string.IsNullOrEmpty(strTerm))
                return true;

            string strLower = strTerm.ToLower();
            foreach (string strValue in new string[] { ID, m_strBelegNumber, m_strBuchungstext, m_strRefNr, m_strOPMemo })
            {
                if (!string.IsNullOrEmpty(strValue) && strValue.ToLower().Contains(strLower))
                    return true;
            }

            decimal? decBetrag = m_decBetragHaben ?? m_decBetragSoll;
            if (decBetrag.HasValue && decBetrag.Value.ToString("0.00").Contains(strTerm))
                return true;

            return false;
        }

        public bool Equals(OP hOther)
        {
            if (ReferenceEquals(hOther, null))
                return false;
            return ID == hOther.ID && m_iKonto == hOther.m_iKonto && m_iSplitNr == hOther.m_iSplitNr;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as OP);
        }

        public override int GetHashCode()
        {
            return (ID ?? string.Empty).GetHashCode() ^ m_iKonto ^ (m_iSplitNr << 16);
        }

        /// <summary>
        /// The table "OPDebitor" of the open-item report (both sides), columns in the order the
        /// lists fill them.
        /// </summary>
        public static DataTable CreateOPDataSetTable()
        {
            DataTable table = new DataTable("OPDebitor");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Konto", typeof(int));
            table.Columns.Add("GegenKonto", typeof(int));
            table.Columns.Add("BelegNummer", typeof(string));
            table.Columns.Add("Datum", typeof(string));
            table.Columns.Add("FaelligSkonto", typeof(string));
            table.Columns.Add("FaelligBrutto", typeof(string));
            table.Columns.Add("IstHaben", typeof(bool));
            table.Columns.Add("Betrag", typeof(decimal));
            table.Columns.Add("Buchungstext", typeof(string));
            table.Columns.Add("Info", typeof(string));
            table.Columns.Add("Name1", typeof(string));
            table.Columns.Add("Name2", typeof(string));
            table.Columns.Add("Strasse", typeof(string));
            table.Columns.Add("Laenderkennung", typeof(string));
            table.Columns.Add("PLZ", typeof(string));
            table.Columns.Add("Ort", typeof(string));
            table.Columns.Add("Zahlungsart", typeof(byte));
            table.Columns.Add("InPool", typeof(string));
            table.Columns.Add("Mahn1", typeof(DateTime));
            table.Columns.Add("Mahn2", typeof(DateTime));
            table.Columns.Add("Mahn3", typeof(DateTime));
            table.Columns.Add("Status", typeof(string));
            return table;
        }

        /// <summary>
        /// The table "OPPayList" of the supplier payment proposal, columns in the order the form
        /// fills them.
        /// </summary>
        public static DataTable CreateOPPayDataSetTable()
        {
            DataTable table = new DataTable("OPPayList");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Konto", typeof(int));
            table.Columns.Add("GegenKonto", typeof(int));
            table.Columns.Add("BelegNummer", typeof(string));
            table.Columns.Add("Datum", typeof(string));
            table.Columns.Add("FaelligSkonto", typeof(string));
            table.Columns.Add("FaelligBrutto", typeof(string));
            table.Columns.Add("IstHaben", typeof(bool));
            table.Columns.Add("Betrag", typeof(decimal));
            table.Columns.Add("Skonto", typeof(decimal));
            table.Columns.Add("ZahlBetrag", typeof(decimal));
            table.Columns.Add("Buchungstext", typeof(string));
            table.Columns.Add("Name1", typeof(string));
            table.Columns.Add("Name2", typeof(string));
            table.Columns.Add("Laenderkennung", typeof(string));
            table.Columns.Add("Ort", typeof(string));
            table.Columns.Add("InPool", typeof(string));
            table.Columns.Add("Waehrung", typeof(string));
            table.Columns.Add("WaehrungBetrag", typeof(decimal));
            return table;
        }

        /// <summary>
        /// The open items of the filter as report data set.
        /// </summary>
        public static DataSet GetOPDataSet(OPFilter filter)
        {
            DataTable table = CreateOPDataSetTable();
            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> konto in GetFilteredOPList(filter))
                foreach (KeyValuePair<string, LinkedList<OP>> beleg in konto.Value)
                    foreach (OP op in beleg.Value)
                        AddOPDataSetRow(table, op);

            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// The open items of the side of the filter that pass it, per account and document.
        /// </summary>
        public static SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetFilteredOPList(OPFilter filter)
        {
            // No bound (null or -1) is the whole range of the side.
            int iFrom = filter.FromKonto.HasValue ? filter.FromKonto.Value : -1;
            int iTo = filter.ToKonto.HasValue ? filter.ToKonto.Value : -1;

            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictAll =
                AppContext.Context.DBContext.GetOPDict(filter.DebitorNotKreditor, iFrom, iTo);
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictResult =
                new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();

            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> konto in dictAll)
            {
                if (!PassesKontoFilter(konto.Key, filter))
                    continue;

                SortedDictionary<string, LinkedList<OP>> dictBelege = new SortedDictionary<string, LinkedList<OP>>();
                decimal decKontoSumme = 0;
                foreach (KeyValuePair<string, LinkedList<OP>> beleg in konto.Value)
                {
                    LinkedList<OP> list = new LinkedList<OP>();
                    foreach (OP op in beleg.Value)
                    {
                        if (!op.PassesFilter(filter))
                            continue;
                        list.AddLast(op);
                        decKontoSumme += GetSignedBetrag(op, filter.DebitorNotKreditor);
                    }
                    if (list.Count > 0)
                        dictBelege.Add(beleg.Key, list);
                }

                if (dictBelege.Count == 0 || (filter.FilterNegativeSums && decKontoSumme <= 0))
                    continue;
                dictResult.Add(konto.Key, dictBelege);
            }
            return dictResult;
        }
    }
}
