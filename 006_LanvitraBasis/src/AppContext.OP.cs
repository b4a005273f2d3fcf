using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis
{
    /// <summary>
    /// The open-item selections with their change event, the global search and the helpers of
    /// the open-item, evaluation and account-sheet jobs.
    /// </summary>
    public partial class AppContext
    {
        /// <summary>
        /// Raised when an open-item selection is replaced; the value is its OPListLocation.
        /// </summary>
        public OPSelectionChangedEventHandler OnOPSelectionChanged;

        private SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPPaySelection;
        private SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPMahnSelection;
        private SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPLastschriftSelection;
        private SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPDebitorSelection;
        private SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> m_hOPKreditorSelection;

        /// <summary>
        /// Marks the number of a receipt attached afterwards to a ledger booking
        /// ("key-N1.pdf" against "key-1.pdf" from the accountant's archive).
        /// </summary>
        private const string FibuBelegNachtragPrefix = "N";

        private void RaiseOPSelectionChanged(OPListLocation location)
        {
            UtilCol.InvokeEventHandler(OnOPSelectionChanged, this, new EventArgs<int>((int)location));
        }

        /// <summary>
        /// The global search over pool and ledger (amount, date, document number, text, full
        /// text; target "Sachkonten", "Kundenkonten", "Lieferantenkonten" or all); the hits become
        /// the search results.
        /// </summary>
        public void SearchBuchungenGlobal(string strBetrag, string strDatum, string strBelegnummer, string strBuchungstext, string strVolltext, string strSearchTarget)
        {
            SearchResults = DBContext.SearchBuchungenGlobal(strBetrag, strDatum, strBelegnummer, strBuchungstext, strVolltext, strSearchTarget);
        }

        #region Open items

        /// <summary>
        /// Is the item due for payment by the criterion at the execution day?
        /// </summary>
        private static bool IsOPFaellig(OP op, PaySelectionCriteria criteria, DateTime dtStichtag, DateTime? dtFaelligTo)
        {
            bool bBrutto = op.m_dtFaelligBrutto.HasValue && (!dtFaelligTo.HasValue || op.m_dtFaelligBrutto.Value.Date <= dtFaelligTo.Value.Date);
            bool bSkonto = op.m_decSkonto > 0 && op.m_dtFaelligSkonto.HasValue && op.m_dtFaelligSkonto.Value.Date >= dtStichtag
                && (!dtFaelligTo.HasValue || op.m_dtFaelligSkonto.Value.Date <= dtFaelligTo.Value.Date);
            switch (criteria)
            {
                case PaySelectionCriteria.Ueberfaellig:
                    return op.m_dtFaelligBrutto.HasValue && op.m_dtFaelligBrutto.Value.Date < dtStichtag;
                case PaySelectionCriteria.Skonto:
                    return bSkonto;
                case PaySelectionCriteria.SkontoBruttoFaelligkeit:
                    return bSkonto || bBrutto;
                default:
                    return bBrutto;
            }
        }

        /// <summary>
        /// The open-item report of one side as table "OPDebitor" (see GetOPDebitorDataSet).
        /// </summary>
        private DataSet GetOPListDataSet(bool bDebitorNotKreditor, int iFromID, int iToID, DateTime? dtFrom, DateTime? dtTo, bool bMitSperre, bool bMitLastschrift, bool bUeberzahlt)
        {
            DataTable table = OP.CreateOPDataSetTable();
            foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> konto in DBContext.GetOPDict(bDebitorNotKreditor, iFromID, iToID))
            {
                if (bMitLastschrift && konto.Key.Zahlungsart == (byte)Zahlungsart.LASTSCHRIFT)
                    continue;

                foreach (KeyValuePair<string, LinkedList<OP>> beleg in konto.Value)
                {
                    List<OP> list = new List<OP>();
                    foreach (OP op in beleg.Value)
                    {
                        if (bMitSperre && (op.m_status & OPStatusEnum.OP_KZ_ZSPERRE) != 0)
                            continue;
                        if (dtFrom.HasValue && (!op.m_dtFaelligBrutto.HasValue || op.m_dtFaelligBrutto.Value.Date < dtFrom.Value.Date))
                            continue;
                        if (dtTo.HasValue && (!op.m_dtFaelligBrutto.HasValue || op.m_dtFaelligBrutto.Value.Date > dtTo.Value.Date))
                            continue;
                        list.Add(op);
                    }
                    if (list.Count == 0)
                        continue;
                    // An overpaid document is one whose items leave less than nothing open.
                    if (!bUeberzahlt && list.Sum(op => OP.GetSignedBetrag(op, bDebitorNotKreditor)) < 0)
                        continue;
                    foreach (OP op in list)
                        OP.AddOPDataSetRow(table, op);
                }
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        #endregion

        #region Evaluations

        /// <summary>
        /// Fills the cash books of the evaluations (AuswertungenKassen, key yyyyMM): one per cash
        /// account the user may see and month of the ledger years (up to the current year) that
        /// has entries in the cash book.
        /// </summary>
        public void ReadKassenAuswertungen()
        {
            Dictionary<string, List<Auswertung>> dict = new Dictionary<string, List<Auswertung>>();
            int iLastYear = Math.Max(DBContext.GetLastAvailableFibuPeriodeYear(), DateTime.Now.Year);
            foreach (KasseKonto hKasse in DBContext.GetKasseKonten())
            {
                if (!CurrentBearbeiter.RightAllKassen && !CurrentBearbeiter.RightAllowedKassen.Contains(hKasse.Sachkonto))
                    continue;
                for (int iYear = DBContext.GetFirstAvailableFibuPeriodeYear(); iYear <= iLastYear; iYear++)
                {
                    for (int iMonth = 1; iMonth <= 12; iMonth++)
                    {
                        if (DBContext.GetKassenbuchBuchungen(iYear, iMonth, hKasse.Sachkonto).Count == 0)
                            continue;
                        string strKey = iYear.ToString() + iMonth.ToString("D2");
                        if (!dict.ContainsKey(strKey))
                            dict.Add(strKey, new List<Auswertung>());
                        dict[strKey].Add(new KassenAuswertung { Name = "Kassenbuch", Type = AuswertungenType.Kassen, Year = iYear, Month = iMonth, KasseKonto = hKasse.Sachkonto });
                    }
                }
            }
            AuswertungenKassen = dict;
        }

        #endregion

        #region VAT returns

        /// <summary>
        /// The received VAT evaluations (type Umsatzsteuer) of the year.
        /// </summary>
        private IEnumerable<Auswertung> GetUStAuswertungen(int iYear)
        {
            foreach (Dictionary<string, List<Auswertung>> dict in new[] { Auswertungen, AuswertungenListen, AuswertungenKassen })
            {
                if (dict == null)
                    continue;
                foreach (KeyValuePair<string, List<Auswertung>> pair in dict.OrderBy(p => p.Key))
                {
                    foreach (Auswertung hAuswertung in pair.Value)
                    {
                        if (hAuswertung.Type == AuswertungenType.Umsatzsteuer && hAuswertung.Year == iYear)
                            yield return hAuswertung;
                    }
                }
            }
        }

        /// <summary>
        /// A summary declaration (Zusammenfassende Meldung) by its name.
        /// </summary>
        private static bool IsZM(Auswertung hAuswertung)
        {
            string strName = hAuswertung.Name ?? "";
            return strName.StartsWith("ZM", StringComparison.OrdinalIgnoreCase)
                || strName.IndexOf("Zusammenfassende", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        #region Receipts of ledger bookings

        /// <summary>
        /// The receipt archive folder of the booking's year.
        /// </summary>
        private string GetFibuBelegFolder(Buchung hBuchung)
        {
            int iYear = hBuchung.Datum.HasValue ? hBuchung.Datum.Value.Year : DateTime.Today.Year;
            return Options.ArchivPath + @"Belege\" + iYear.ToString();
        }

        /// <summary>
        /// The key the archive files of the booking's receipts carry before the page number: the
        /// document number, else the ledger booking number.
        /// </summary>
        private static string GetFibuBelegKey(Buchung hBuchung)
        {
            string strKey = hBuchung.BelegNummer;
            if (string.IsNullOrEmpty(strKey) && hBuchung is KontoBuchung)
                strKey = ((KontoBuchung)hBuchung).BuchNr.ToString();
            foreach (char c in Path.GetInvalidFileNameChars())
                strKey = (strKey ?? "").Replace(c, '_');
            return strKey;
        }

        private static bool IsFibuBelegNachtrag(string strFile)
        {
            string strName = UtilCol.GetFileNameWithoutExtenstionAndDAT(strFile);
            int iDash = strName.LastIndexOf('-');
            return iDash >= 0 && strName.Substring(iDash + 1).StartsWith(FibuBelegNachtragPrefix, StringComparison.Ordinal);
        }

        #endregion
    }
}
