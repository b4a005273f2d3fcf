/*
 * Gives a Buchung a per-account view. When ReferenceKonto is set, BetragSoll and BetragHaben sum
 * the Bewegungen posted to that account on the Soll or Haben side, GegenKonto takes the first
 * position-0 movement on another account, and GetBuchungstext returns the reference account's
 * text. Without ReferenceKonto, the amounts fall back to the inherited Betrag, the text to the
 * base method, and GegenKonto is null. In a pool (PoolID != -1) the amounts are converted to net,
 * and accounts flagged as EU count as zero-rate; IsEU checks this with one database lookup per
 * matching movement.
 */
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using System;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    public class KontoBuchung : Buchung
    {
        public int BuchNr;
        public string volltext{ get; set; }
        private bool m_bIsDummy;
        public bool IsDummy { get { return m_bIsDummy; } }
        /** Referenzkonto für Gegenkonto und ..**/
        public int? ReferenceKonto;

        /// Soll/Haben spezifisch für die Konkrete Buchungsklasse
        /// 
        public decimal? BetragSoll
        {
            // The local Betrag shadows the inherited one only inside this block; the else branch
            // returns Buchung's Betrag. Null is returned when no movement matched, so "nothing
            // posted" stays distinct from 0.
            get
            {
                if (ReferenceKonto != null)
                {
                    decimal? Betrag = 0;
                    bool bFound = false;
                    foreach (Bewegung bewegung in Bewegungen)
                    {
                        if ((bewegung.Konto != null) && (bewegung.Konto == ReferenceKonto) && (!bewegung.IstHabenNichtSoll) && (bewegung.Betrag != null))
                        {
                            decimal? toAdd = bewegung.Betrag;
                            decimal? ust = bewegung.USt;
                            if ((ust != null) && (IsEU(bewegung.Konto)))
                                ust = 0;
                            // Converts gross to net, rounded to 2 places away from zero. For
                            // example, 119.00 with USt 19 becomes 119 / 1.19 = 100.00. With an EU
                            // account USt is 0, so the amount is unchanged.
                            if ((PoolID != -1) && (ust != null))
                                toAdd = decimal.Round(toAdd.Value / (decimal.One + ust.Value / 100m), 2, MidpointRounding.AwayFromZero);
                            // IstGeneralumkehr flips the sign of each contribution.
                            if (IstGeneralumkehr)
                                Betrag = Betrag - toAdd;
                            else
                                Betrag = Betrag + toAdd;
                            bFound = true;
                        }
                    }
                    if (bFound)
                        return Betrag;
                    return null;
                }
                else return Betrag;
            }
        }
        /// 
        /// Soll/Haben spezifisch für die Konkrete Buchungsklasse
        public decimal? BetragHaben
        {
            // Same computation as BetragSoll, but over movements where IstHabenNichtSoll is true.
            get
            {
                if (ReferenceKonto != null)
                {
                    decimal? Betrag = 0;
                    bool bFound = false;
                    foreach (Bewegung bewegung in Bewegungen)
                    {
                        if ((bewegung.Konto != null) && (bewegung.Konto == ReferenceKonto) && (bewegung.IstHabenNichtSoll) && (bewegung.Betrag != null))
                        {
                            decimal? toAdd = bewegung.Betrag;
                            decimal? ust = bewegung.USt;
                            if ((ust != null) && (IsEU(bewegung.Konto)))
                                ust = 0;
                            if ((PoolID != -1) && (ust != null))
                                toAdd = decimal.Round(toAdd.Value / (decimal.One + ust.Value / 100m), 2, MidpointRounding.AwayFromZero);
                            if (IstGeneralumkehr)
                                Betrag = Betrag - toAdd;
                            else
                                Betrag = Betrag + toAdd;
                            bFound = true;

                        }
                    }
                    if (bFound)
                        return Betrag;
                    return null;
                }
                else return Betrag;
            }
        }


        /// <summary>
        /// Only movements at Position 0 are considered, and the first one not on ReferenceKonto
        /// wins. A position-0 movement with a null Konto therefore returns null at once, ending the
        /// search.
        /// </summary>
        public int? GegenKonto
        {
            get
            {
                if (ReferenceKonto != null)
                {
                    foreach (Bewegung bewegung in Bewegungen)
                    {
                        if (bewegung.Position == 0)
                            if ((bewegung.Konto != null) && (bewegung.Konto == ReferenceKonto))
                                continue;
                            else
                                return bewegung.Konto;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// False when Konto is null or the account is not found.
        /// </summary>
        public bool IsEU(int? Konto)
        {
            if (Konto != null)
            {
                Sachkonto konto = AppContext.Context.DBContext.GetSachkonto(Konto.Value);
                if (konto != null)
                    return konto.IstEUKonto;
            }
            return false;
        }

        public KontoBuchung() : base() { }
        /// <summary>
        /// The only place m_bIsDummy is set.
        /// </summary>
        public KontoBuchung(bool dummy) { m_bIsDummy = dummy; }

        /// <summary>
        /// With ReferenceKonto set, returns the first non-empty Buchungstext among movements on
        /// that account, or "" when there is none, and never falls back to the base text.
        /// </summary>
        public override string GetBuchungstext()
        {
            if (ReferenceKonto != null)
            {
                UtilCol.Assert(Bewegungen != null);
                foreach (Bewegung bew in Bewegungen)
                    if ((bew.Konto != null) && (ReferenceKonto != null) && (bew.Konto == ReferenceKonto) && 
                        (bew.Buchungstext != null) && bew.Buchungstext.Length > 0)
                        return bew.Buchungstext;
                return "";
            }

            return base.GetBuchungstext();
        }
    }
}
