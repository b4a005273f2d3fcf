using System;
using System.Collections.Generic;
using System.Data;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Objekte.OPWesen
{
    /// <summary>
    /// What the open-item lists and reports share: the report row of an item, the signed open
    /// amount, the domestic test and the checks of an OPFilter.
    /// </summary>
    public partial class OP
    {
        /// <summary>
        /// Adds the item as a row of the table from CreateOPDataSetTable, in its column order.
        /// </summary>
        internal static void AddOPDataSetRow(DataTable table, OP op)
        {
            decimal decBetrag = op.m_decBetragHaben ?? op.m_decBetragSoll.GetValueOrDefault();
            PersonenKonto hKonto = op.m_hPersKonto ?? new PersonenKonto();
            table.Rows.Add(op.ID, op.m_iKonto, op.m_iGegenKonto, op.m_strBelegNumber,
                op.m_dtDate.HasValue ? op.m_dtDate.Value.ToString("dd.MM.yy") : "",
                op.m_dtFaelligSkonto.HasValue ? op.m_dtFaelligSkonto.Value.ToString("dd.MM.yy") : "",
                op.m_dtFaelligBrutto.HasValue ? op.m_dtFaelligBrutto.Value.ToString("dd.MM.yy") : "",
                op.m_decBetragHaben.HasValue, decBetrag, op.m_strBuchungstext, op.m_strOPMemo ?? "",
                hKonto.Name1, hKonto.Name2, hKonto.Strasse, hKonto.Laenderkennung, hKonto.PLZ, hKonto.Ort,
                hKonto.Zahlungsart, op.m_bInPool ? "P" : "", op.m_dtMahn1, op.m_dtMahn2, op.m_dtMahn3,
                ((int)op.m_status).ToString());
        }

        /// <summary>
        /// The amount still open, signed as the list of its side shows it: for customers an
        /// invoice (Soll) counts positive and a payment (Haben) negative, for suppliers the
        /// reverse.
        /// </summary>
        internal static decimal GetSignedBetrag(OP op, bool bDebitorNotKreditor)
        {
            decimal decBetrag = op.ZahlBetragHaben.HasValue ? op.ZahlBetragHaben.Value : -op.ZahlBetragSoll.GetValueOrDefault();
            return bDebitorNotKreditor ? -decBetrag : decBetrag;
        }

        /// <summary>
        /// A person account is domestic when it has no country code or the code of the ledger's
        /// country.
        /// </summary>
        internal static bool IsInland(PersonenKonto hKonto)
        {
            string strLand = hKonto == null || hKonto.Laenderkennung == null ? "" : hKonto.Laenderkennung.Trim().ToUpperInvariant();
            if (strLand.Length == 0)
                return true;
            if (AppContext.Context.FibuIsCH())
                return strLand == "CH" || strLand == "CHE";
            if (AppContext.Context.FibuIsAT())
                return strLand == "A" || strLand == "AT" || strLand == "AUT";
            return strLand == "D" || strLand == "DE" || strLand == "DEU";
        }

        /// <summary>
        /// The payment type of the account as the filter lists know it: no type or "none" count
        /// as KEINE, any type outside the listed ones as UNKNOWN.
        /// </summary>
        internal static Zahlungsart GetFilterZahlungsart(PersonenKonto hKonto)
        {
            Zahlungsart zahlungsart = (Zahlungsart)(hKonto == null ? (byte)0 : hKonto.Zahlungsart);
            switch (zahlungsart)
            {
                case Zahlungsart.ALLE_NULL:
                case Zahlungsart.KEINE:
                    return Zahlungsart.KEINE;
                case Zahlungsart.DIFFERENZIERT:
                case Zahlungsart.DTA:
                case Zahlungsart.LASTSCHRIFT:
                case Zahlungsart.SCHECK:
                case Zahlungsart.UEBERWEISUNG:
                case Zahlungsart.ZENTRALREGULIERER1:
                case Zahlungsart.ZENTRALREGULIERER2:
                case Zahlungsart.ZENTRALREGULIERER3:
                case Zahlungsart.ZENTRALREGULIERER4:
                    return zahlungsart;
                default:
                    return Zahlungsart.UNKNOWN;
            }
        }

        /// <summary>
        /// Does the account pass the account conditions of the filter (domestic/foreign,
        /// payment type, house bank)?
        /// </summary>
        internal static bool PassesKontoFilter(PersonenKonto hKonto, OPFilter filter)
        {
            bool bInland = IsInland(hKonto);
            if ((bInland && !filter.ShowDomicile) || (!bInland && !filter.ShowForeign))
                return false;
            if (!filter.CheckZahlungsart(GetFilterZahlungsart(hKonto)))
                return false;
            if (filter.Hausbanken != null && Array.IndexOf(filter.Hausbanken, hKonto == null ? 0 : hKonto.ZVBankkonto) < 0)
                return false;
            return true;
        }

        /// <summary>
        /// Does the item pass the item conditions of the filter (amount, due dates, dunning
        /// level, status)?
        /// </summary>
        internal bool PassesFilter(OPFilter filter)
        {
            decimal decBetrag = Math.Abs(m_decBetragHaben ?? m_decBetragSoll.GetValueOrDefault());
            if (filter.MinAmount.HasValue && decBetrag < filter.MinAmount.Value)
                return false;
            if (filter.MaxAmount.HasValue && decBetrag > filter.MaxAmount.Value)
                return false;
            if (!InRange(m_dtFaelligBrutto, filter.MinFaelligBrutto, filter.MaxFaelligBrutto))
                return false;
            if (!InRange(m_dtFaelligSkonto, filter.MinFaelligSkonto, filter.MaxFaelligSkonto))
                return false;

            if (filter.DebitorNotKreditor)
            {
                int iMahnstufe = m_dtMahn3.HasValue ? 3 : m_dtMahn2.HasValue ? 2 : m_dtMahn1.HasValue ? 1 : 0;
                if ((iMahnstufe == 0 && !filter.ShowMahnstufe0) || (iMahnstufe == 1 && !filter.ShowMahnstufe1)
                    || (iMahnstufe == 2 && !filter.ShowMahnstufe2) || (iMahnstufe == 3 && !filter.ShowMahnstufe3))
                    return false;
            }

            // The status list holds the states without a dunning or payment block: inclusive
            // keeps only those, exclusive only the others.
            if (filter.Status != null)
            {
                bool bListed = Array.IndexOf(filter.Status, m_status) >= 0;
                if (bListed != filter.StatusFilterIsInclusive)
                    return false;
            }
            return true;
        }

        private static bool InRange(DateTime? dtValue, DateTime? dtMin, DateTime? dtMax)
        {
            if (!dtMin.HasValue && !dtMax.HasValue)
                return true;
            if (!dtValue.HasValue)
                return false;
            if (dtMin.HasValue && dtValue.Value.Date < dtMin.Value.Date)
                return false;
            if (dtMax.HasValue && dtValue.Value.Date > dtMax.Value.Date)
                return false;
            return true;
        }
    }
}
