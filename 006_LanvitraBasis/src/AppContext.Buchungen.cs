using System;
using System.Collections.Generic;
using System.Linq;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis
{
    /// <summary>
    /// What the booking screens need of the context besides its declared members: the bookings
    /// of the last automatic account fill (for its undo), the balances of a finance account, and
    /// the input check a booking passes before it is stored.
    /// </summary>
    public partial class AppContext
    {
        /// <summary>The bookings filled by the last FillEmptyKontoInEveryBuchung, with true where the credit side was filled.</summary>
        private Dictionary<Buchung, bool> m_dictLastAutoFill;

        /// <summary>
        /// The amount of the booking on the finance account: positive on its debit side
        /// (incoming), negative on its credit side, 0 when the account is not booked.
        /// </summary>
        private static decimal GetFinanzkontoBetrag(Buchung hBuchung, int iKonto)
        {
            decimal decBetrag = hBuchung.Betrag ?? 0m;
            if (hBuchung.SollKonto == iKonto)
                return decBetrag;
            if (hBuchung.HabenKonto == iKonto)
                return -decBetrag;
            return 0m;
        }

        /// <summary>
        /// The stored bookings of the pools of a month (yyyymm), pool by pool in their order.
        /// </summary>
        private IEnumerable<Buchung> GetMonatsBuchungen(int iMonat)
        {
            foreach (Pool hPool in Pools.Where(p => p.Monat == iMonat).OrderBy(p => p.Nummer).ThenBy(p => p.ID))
            {
                foreach (Buchung hBuchung in GetBuchungenWithoutNew(hPool))
                    yield return hBuchung;
            }
        }

        /// <summary>
        /// Refuses a booking dated in a closed period (GeschlossenePerioden): no booking may be
        /// stored there.
        /// </summary>
        public void CheckBuchungPeriode(Buchung hBuchung)
        {
            if (hBuchung.Datum.HasValue && DBContext.IsPeriodeClosed(hBuchung.Datum.Value.Year * 100 + hBuchung.Datum.Value.Month))
                RefuseInput(InputErrorEventArg.Field.BelegDatum, Global.RES("IDS_PERIODE_IS_CLOSED"));
        }

        /// <summary>
        /// Refuses a booking typed in on an entry screen that cannot be posted: no amount, no
        /// date, an invalid Swiss reference number, or an empty account. Receipts stored to be
        /// completed later (other receipts, pre-scans, statement pages, import previews) are not
        /// checked. The field is reported (OnInputError) and the save is ended with
        /// InputException.
        /// </summary>
        public void CheckBuchungInput(Buchung hBuchung)
        {
            switch (hBuchung.Type)
            {
                case BuchungsType.Unknown:
                case BuchungsType.Sonstige:
                case BuchungsType.Vorabscan:
                case BuchungsType.Kontoauszug:
                case BuchungsType.ImportFakturaPreview:
                case BuchungsType.ImportBankPreview:
                case BuchungsType.Hidden:
                    return;
            }

            if (!hBuchung.Betrag.HasValue || hBuchung.Betrag.Value == 0m)
                RefuseInput(InputErrorEventArg.Field.Betrag, Global.RES("IDS_ENTER_BETRAG"));

            if (!hBuchung.Datum.HasValue)
                RefuseInput(InputErrorEventArg.Field.BelegDatum, Global.RES("IDS_ENTER_DATE"));

            if (!string.IsNullOrEmpty(hBuchung.ReferenzNummer) && !Util.UtilCol.CheckForValidRefNr(hBuchung.ReferenzNummer))
                RefuseInput(InputErrorEventArg.Field.ReferenzNummer, Global.RES("IDS_INPUT_ERROR"));

            if (!hBuchung.SollKonto.HasValue || !hBuchung.HabenKonto.HasValue)
                RefuseInput(null, Global.RES("IDS_ACCOUNT_MISSING"));
        }

        private void RefuseInput(InputErrorEventArg.Field? field, string strMessage)
        {
            Lanravan.UI.MessageBoxEx.Show(strMessage, Global.RES("IDS_INPUT_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            if (field.HasValue)
                Util.UtilCol.InvokeEventHandler(OnInputError, this, new InputErrorEventArg(field.Value));
            throw new InputException(strMessage);
        }

        /// <summary>
        /// The bookings of the pool just opened (CurrentPool): its stored bookings and, at the end,
        /// its new (empty) booking, which is current: the entry screens fill it.
        /// </summary>
        private void LoadOpenBuchungen()
        {
            OpenBuchungen = new LinkedList<Buchung>();
            m_hCurrentBuchung = null;
            CurrentBuchungChanged = false;
            if (m_hCurrentPool == null || DBContext == null)
                return;

            LinkedList<Buchung> listBuchungen = DBContext.GetBuchungen(m_hCurrentPool.ID);
            if (listBuchungen != null)
            {
                foreach (Buchung hBuchung in listBuchungen)
                    OpenBuchungen.AddLast(hBuchung);
            }
            m_hCurrentBuchung = AddNewBuchung();
        }

        /// <summary>Appends a new (empty) booking of the open pool to OpenBuchungen.</summary>
        private Buchung AddNewBuchung()
        {
            Buchung hBuchung = new Buchung();
            hBuchung.PoolID = m_hCurrentPool.ID;
            OpenBuchungen.AddLast(hBuchung);
            return hBuchung;
        }

        /// <summary>
        /// After a booking of the open pool is stored: a stored new booking is followed by a fresh
        /// new one, and a booking stored from elsewhere (an import) joins the open bookings before
        /// the new one.
        /// </summary>
        private void AfterSaveBuchung(Buchung hBuchung)
        {
            if (m_hCurrentPool == null || hBuchung.PoolID != m_hCurrentPool.ID || hBuchung.ID == -1)
                return;

            if (OpenBuchungen.Count > 0 && OpenBuchungen.Last.Value == hBuchung)
                AddNewBuchung();
            else if (!OpenBuchungen.Contains(hBuchung))
            {
                if (OpenBuchungen.Count > 0 && OpenBuchungen.Last.Value.ID == -1)
                    OpenBuchungen.AddBefore(OpenBuchungen.Last, hBuchung);
                else
                    OpenBuchungen.AddLast(hBuchung);
            }
        }

        /// <summary>
        /// "No booking" in an open pool is its new booking (the new row of the pool list).
        /// </summary>
        private Buchung NewBuchungIfNull(Buchung hBuchung)
        {
            if (hBuchung != null || m_hCurrentPool == null || OpenBuchungen == null || OpenBuchungen.Count == 0)
                return hBuchung;
            return OpenBuchungen.Last.Value.ID == -1 ? OpenBuchungen.Last.Value : null;
        }
    }
}
