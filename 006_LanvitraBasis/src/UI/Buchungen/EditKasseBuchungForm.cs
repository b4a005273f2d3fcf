/*
 * Drives the cash book entry form: it checks and saves single cash entries, keeps the cash balance
 * shown in editBestand, and runs the day close for day cash accounts. Every step works on
 * AppContext.Context, reading CurrentBuchung, the ordered OpenBuchungen list and the chosen cash
 * account held in m_iFinanzkonto. OnCurrentFinanzkontoChanged must run first, because it sets
 * m_iFinanzkonto and m_bIsTagesKasse, and the date, amount, delete and reload paths branch on
 * both. When FibuIsDE() is true, saving, deleting, numbering and balances go through the
 * Kassenbuch calls of the context. Otherwise most steps fall back to the base form or to plain
 * SaveBuchung. Per-user input and skip switches are read from and written back to the current
 * Bearbeiter.
 */
using Lanravan.UI;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.UI.Dialogs;
using Lanravan.UI.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Lanvitra.Basis.Objekte.Buchungen;
using System.ComponentModel;
using Lanvitra.Basis.Objekte.Konten;
using System.Globalization;


namespace Lanvitra.Basis.UI.Buchungen
{
    public partial class EditKasseBuchungForm : EditFinanzkontoBuchungForm
    {
        #region attributes
        /// <summary>
        /// True when the current cash account is a day cash book for the pool month. Set only in
        /// OnCurrentFinanzkontoChanged and read by the date, amount, save, delete and reload paths.
        /// </summary>
        bool m_bIsTagesKasse = false;
        #endregion

        #region construction 
        public EditKasseBuchungForm()
        {
            // Must come before the lines below, since they use controls created here.
            InitializeComponent();
            // Turns off m_bSchleppeNebendokument for this form.
            m_bSchleppeNebendokument = false;
            editFinanzkonto.Value = null;

            // The tooltips replace the texts of the base form for the account and balance fields.
            toolTip.SetToolTip(editFinanzkonto, Global.RES("IDS_KASSE_FINANZ_KONTO_TOOLTIP"));
            toolTip.SetToolTip(editBestand, Global.RES("IDS_KASSE_BESTAND_TOOLTIP"));

            // A fixed label text, not read from the resources like the other texts.
            labelBelegNr.Text = "OP-Beleg";
            menuItemImportNebendok.Text = Global.RES("IDS_KASSENBUCHPAGE");

            // Balance and account setup wait for Shown, because they can show message boxes and
            // need the form visible.
            Shown += OnShown;

            // The account is taken from the context, so the combo stays hidden; OnShown still uses
            // its items when no cash account is set.
            comboKonto.Visible = false;

            // Loads the current entry into the fields at once, so the form is filled before it is
            // shown.
            OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
        }
        #endregion

        #region overrides
        protected override BuchungsType GetBuchungsType()
        {
            // Tells the base form that entries made here are cash book entries.
            return BuchungsType.Kassenbuch;
        }

        protected override bool Save()
        {
            // Hides any account hint left open so it does not stay over the dialogs that may
            // follow.
            toolTipKonto.Hide(this);
            // The duplicate check runs only when the user switched it on for cash entries; a hit
            // puts the cursor on the receipt number and cancels the save.
            if ((GetContextCheckDuplicates() == true) && (CheckForDuplicates() == false))
            {
                // Ja, es existiert mindestens eine doppelte Rechnungsnummer.
                editBelegNumber.SelectAll();
                editBelegNumber.Focus();
                return false;
            }
            

            // An entry already fixed can still be saved, but only after the user confirms the
            // warning; No cancels.
            if (AppContext.Context.CurrentBuchung.IstKassebuchungFest == true)
            {
                if(MessageBoxEx.Show(this, Global.RES("IDS_NO_CHANGE_IN_OLD_KASSE"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }


            // Asks only when the option is on, cost distribution is possible (buttonKS enabled)
            // and none is stored yet.
            if ((AppContext.Context.Options.WarnMissingKSKT == true) && 
                (buttonKS.Enabled == true) && 
                (AppContext.Context.CurrentBuchung.KSKTVerteilungHinterlegt() == false))
            {
                // Der Kostestellen-Button ist aktiviert und es ist keine Kostenstellen-Verteilung hinterlegt.
                if (MessageBoxEx.Show(this, Global.RES("IDS_NO_KS_KT_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Nein, die Verteilungserfassung von KS/KT übernehmen.
                    buttonKS.PerformClick();
                    // Focus returns to Save so the user can save again after entering the
                    // distribution.
                    buttonSave.Focus();
                    
                    // The save is cancelled here; the user has to save again after the
                    // distribution.
                    return false;
                }
            }

            // ID -1 marks an entry not yet stored; the value is taken before saving, since saving
            // may change it.
            bool isNew = (AppContext.Context.CurrentBuchung.ID == -1);
            try
            {
                // The entry type is set before any save call so the entry is stored as a cash book
                // entry.
                SetBuchungsType();
                if (AppContext.Context.FibuIsDE() == true)
                {
                    // The running number is computed before saving, while the entry's place in the
                    // pool list is still the one shown in labelBeleg.
                    int LaufendeNr = CalcLaufendeNr();

                    // Only a day close in a day cash book fixes entries; the current entry is
                    // fixed first.
                    if(AppContext.Context.CurrentBuchung.IstKasseTagesAbschluss && this.m_bIsTagesKasse)
                    {
                        AppContext.Context.CurrentBuchung.IstKassebuchungFest = true;
                        // The entry before the current one is the point from which earlier entries
                        // get fixed.
                        Lanvitra.Basis.Objekte.Buchungen.Buchung hPreviousBuch = GetPreviousBuchung();

                        // Collects the earlier entries that get fixed with the day close.
                        List<Lanvitra.Basis.Objekte.Buchungen.Buchung> buchungen = new List<Lanvitra.Basis.Objekte.Buchungen.Buchung>();
                            // Walks back from the end of the open entries. When there is no
                            // previous entry, every node is skipped and nothing is collected.
                            for (LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> node = AppContext.Context.OpenBuchungen.Last; node != null; node = node.Previous)
                            {

                                // Nodes after the previous entry (higher ID) are passed over until
                                // the walk reaches it.
                                if (hPreviousBuch == null || node.Value.ID > hPreviousBuch.ID)
                                    continue;
                                // Stops at the start of the list or at the first entry already
                                // fixed, so entries fixed before are not saved again.
                                if (node.Previous == null || node.Previous.Value.IstKassebuchungFest)
                                    break;
                                 // Adds the node before the one being visited, not the visited
                                 // node.
                                 buchungen.Add(node.Previous.Value);
                                
                            }

                            // Each collected entry is marked fixed and saved on its own.
                            foreach (var buch in buchungen)
                            {
                                buch.IstKassebuchungFest = true;
                                AppContext.Context.SaveBuchung(buch);
                            }
                        
                    }

                    // The running number goes along with the entry; a false result cancels and
                    // leaves the form open.
                    if (AppContext.Context.SaveKassenbuchBuchung(AppContext.Context.CurrentBuchung, isNew, LaufendeNr, false) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without the DE ledger the entry is saved plainly, with no running number and
                    // no fixing.
                    AppContext.Context.SaveBuchung(AppContext.Context.CurrentBuchung);
                }

                // Locks the cash account after a successful save.
                AppContext.Context.LockKonto(m_iFinanzkonto);

                // Clears m_bKsKtDialogAlreadyShown, so the cost distribution handling starts fresh
                // for the next entry.
                m_bKsKtDialogAlreadyShown = false;
            }
            catch (InputException)
            {
                if(isNew && AppContext.Context.FibuIsDE())
                {
                    AppContext.Context.CurrentBuchung.IstKassebuchungFest = false;
                }

                // Input errors end the save with false.
                return false;
            }
            
            // Reached only when every check and save call above went through.
            return true;
        }

        protected override void LeaveBelegDate()
        {
            // Without a current entry there is nothing to compare or check.
            if (AppContext.Context.CurrentBuchung == null)
                return;

            // An unchanged day (time ignored) needs no checks.
            if (dateBeleg.Value.HasValue && AppContext.Context.CurrentBuchung.Datum.HasValue &&
                dateBeleg.Value.Value.Date == AppContext.Context.CurrentBuchung.Datum.Value.Date)
            {
                // nichts geändert
                return;
            }

            if (dateBeleg.Value.HasValue)
            {
                // Cash dates later than today are refused; the field keeps the date and gets the
                // focus.
                if (dateBeleg.Value.Value.Date > DateTime.Now.Date)
                {
                    // This call passes no owner window, unlike most of the other message boxes
                    // here.
                    MessageBoxEx.Show(Global.RES("IDS_KASSE_DATE_IN_FUTURE"), Global.RES("IDS_DATE_IN_FUTURE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dateBeleg.Focus();
                    return;
                }
            }

            // Read now for the case of no previous entry, where the date after the account's
            // LastDate is the lowest allowed day.
            KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(AppContext.Context.CurrentKasseKonto);

            // A stored cash entry may not change its date; the message depends on day cash or not,
            // then the old date is written back.
            if (AppContext.Context.CurrentBuchung.ID != -1)
            {
                // Soll das Datum einer bereits bestehende Kassenbuchung geändert werden?
                if (this.m_bIsTagesKasse)
                {
                    // Day cash variant of the message.
                    MessageBoxEx.Show(Global.RES("IDS_NO_DATE_CHANGE_IN_OLD_TAGESKASSE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                }
                else
                {
                    // Plain cash book variant of the message.
                    MessageBoxEx.Show(Global.RES("IDS_NO_DATE_CHANGE_IN_OLD_KASSE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                }


                // zurücksetzen
                dateBeleg.Value = AppContext.Context.CurrentBuchung.Datum;
                // Returns so the restored date is not checked again.
                return;
            }

            // ansonsten: Überprüfen, ob in der reinen Kasse ein Tagesabschluß gemacht wurde.
            Lanvitra.Basis.Objekte.Buchungen.Buchung hPreviousBuch = GetPreviousBuchung();
            // The next entry's date is the upper limit.
            Lanvitra.Basis.Objekte.Buchungen.Buchung hNextBuch = GetNextBuchung();

            // Upper limit; null means no entry follows.
            DateTime? buchWertNext = null;
            // Lower limit; null means no lower limit.
            DateTime? buchWert = null;

            // The next entry is expected to have a date; its Datum is read without a check.
            if (hNextBuch != null)
            {
                // Example: next entry on the 15th, so a new entry may be dated the 15th at the
                // latest.
                buchWertNext = hNextBuch.Datum.Value;
            }

            // With no previous entry, the lower limit only comes from the account's LastDate, if
            // it has one.
            if (hPreviousBuch == null)
            {
                if (hKasse != null && hKasse.LastDate.HasValue)
                {
                    // keine vorhergehende Kassenbuchung, Um Mitternacht davor
                    buchWert = hKasse.LastDate.Value.AddDays(1);
                }
            }
            else // prüfung auf bereits bestehenden currentchange, für neu aufgerufene Buchung, vorherige Buchungen werden erkannt
            if (hPreviousBuch.IstKasseTagesAbschluss)
            {
                // Tagesendsaldo, am selben Tag min., maximal heutiges Datum
                buchWert = hPreviousBuch.Datum.Value.AddDays(1);
                // A day close made today leaves no day that is allowed, since the day after is in
                // the future; the date is cleared.
                if(hPreviousBuch.Datum.Value.Date == DateTime.Now.Date)
                {
                    // Clearing the date keeps the entry from being booked on the closed day.
                    dateBeleg.Value = null;
                    // Focus stays on the date for a new entry.
                    dateBeleg.Focus();
                    // No further checks while the date is empty.
                    return;
                }
                else
                if (buchWert.Value.Date <= DateTime.Now.Date)
                {
                    // das Eingabedatum kleiner als das Datum Tagesabschluß + 1, zurücksetzen
                    if (dateBeleg.Value.HasValue && dateBeleg.Value.Value.Date < buchWert.Value.Date)
                    {
                        // Moved silently, with no message.
                        dateBeleg.Value = buchWert;
                    }
                }

            }
            else
            {                
                // vorhergehende Kassenbuchung, am selben Tag min.
                buchWert = hPreviousBuch.Datum.Value;
            }
            

            // Kassenbelegenddatum der Vorbuchung hat bereits ein Tagesabschluss, der 
            // Zugeordnet wird und kann auf das nächste Datum geschoben werden
            if (AppContext.Context.FibuIsDE() == true && hPreviousBuch != null && hPreviousBuch.IstKassebuchungFest == false)
            {
                // buchWert is always set here, since a previous entry exists and both of its
                // branches above set it.
                if (dateBeleg.Value.HasValue && dateBeleg.Value.Value.Date > buchWert.Value.Date)
                {
                    // Yes fixes the earlier entries; No keeps the date in the field but returns
                    // with the focus on it, so no further checks run.
                    if (MessageBoxEx.Show(Global.RES("IDS_MESSAGEBOX_KASSEAUTOABSCHLUSS"), Global.RES("IDS_KASSE_AUTOABSCHL"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Same collection as in Save: walk back from the end, skip nodes after the
                        // previous entry, stop at the list start or at an entry already fixed.
                        List<Lanvitra.Basis.Objekte.Buchungen.Buchung> buchungen = new List<Lanvitra.Basis.Objekte.Buchungen.Buchung>();
                        // Visits nodes from the end of the open entries back towards the start.
                        for (LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> node = AppContext.Context.OpenBuchungen.Last; node != null; node = node.Previous)
                        {

                            // Nodes after the previous entry (higher ID) are passed over.
                            if (node.Value.ID > hPreviousBuch.ID)
                                continue;
                            // Entries already fixed end the walk, so no entry is saved twice.
                            if (node.Previous == null || node.Previous.Value.IstKassebuchungFest)
                                break;
                            // Adds the node before the one being visited.
                            buchungen.Add(node.Previous.Value);
                        }

                        // Every collected entry is fixed and saved right away, before the new
                        // entry itself is saved.
                        foreach (var buch in buchungen)
                        {
                            // Marks the collected entry as fixed.
                            buch.IstKassebuchungFest = true;
                            // Saves the fixed entry on its own, outside the current entry's save.
                            AppContext.Context.SaveBuchung(buch);
                        }
                    }
                    else
                    {
                        // The user refused the close; the date is left for them to change.
                        dateBeleg.Focus();
                        // Skips the chronology, period and base checks below.
                        return;
                    }
                }
            }

            // The entry must lie between the previous and the next entry. Example: previous on the
            // 5th, next on the 8th, so the 4th and the 9th are refused and the date is cleared.
            if (dateBeleg.Value.HasValue &&     
                ((buchWert.HasValue && dateBeleg.Value.Value.Date < buchWert.Value.Date) ||    // Kleiner, als das Datum der letzten Buchung (neue Buchung erzeugen)
                (buchWertNext.HasValue && dateBeleg.Value.Value.Date > buchWertNext.Value.Date)))   // Größer, als das Datum der nächsten Buchung (vorangehende Buchung)
            {
                // Shown with the form as owner, then the date is cleared.
                MessageBoxEx.Show(this, Global.RES("IDS_KASSE_CHRONOLOGY_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                
                // The wrong date is not kept.
                dateBeleg.Value = null;
                // The user has to enter a date again.
                dateBeleg.Focus();
                // The period check and base handling are skipped.
                return;
            }


            #region Periodische Prüfung

            // The date must lie in the pool month; an empty date skips the check.
            if (dateBeleg.Value.HasValue)
            {
                // Monat divided by 100 is compared with the year of the date. Example: 202403
                // gives 2024.
                int iMonat = AppContext.Context.CurrentPool.Monat / 100;
                // The remainder of Monat by 100 is compared with the month. Example: 202403 gives
                // 3.
                int iJahr = AppContext.Context.CurrentPool.Monat % 100;

                // Either part differing refuses the date.
                if (dateBeleg.Value.Value.Year != iMonat || dateBeleg.Value.Value.Month != iJahr)
                {
                    // The message shows both numbers in the order of the format string.
                    MessageBoxEx.Show(this, string.Format(Global.RES("IDS_NOT_IN_KASSE_PERIOD"), iMonat, iJahr), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Warning);
                    // The date outside the period is cleared.
                    dateBeleg.Value = null;
                    // Focus returns to the date field.
                    dateBeleg.Focus();
                    // Base handling is skipped for a refused date.
                    return;
                }
            }
            #endregion
            // Only a date that passed all checks above reaches the base handling.
            base.LeaveBelegDate();

            // A new entry with only a date and no amount is not counted as changed.
            if (!editZugang.Value.HasValue && !editAbgang.Value.HasValue)
            {
                // nur aktuelle Buchung
                if (AppContext.Context.CurrentBuchung.ID == -1)
                {
                    // Resets CurrentBuchungChanged, so a new entry holding only a date is not
                    // treated as changed.
                    AppContext.Context.CurrentBuchungChanged = false;
                }
            }
            
        }

        /// <summary>
        /// Builds the list of entries to delete, from the last open entry back to the current one.
        /// </summary>
        protected override void Delete()
        {
            // Die Kasseobjekte ermitteln
            LinkedList<Lanvitra.Basis.Objekte.Buchungen.Buchung> HBuchList = new LinkedList<Lanvitra.Basis.Objekte.Buchungen.Buchung>();

            // A fixed entry or one on a day already closed is deleted with every later cash entry
            // of this account, with no question.
            if (AppContext.Context.CurrentBuchung.IstKassebuchungFest || CurrentDayIsAlreadyFinalized())
            {
                // alle Kassenbuchungen der aktuellen Kasse löschen
                for (LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> node = AppContext.Context.OpenBuchungen.Last; node != null; node = node.Previous)
                {
                    // Only cash book entries are collected.
                    if (node.Value.Type == Lanvitra.Basis.Enums.BuchungsType.Kassenbuch)
                    {
                        // An entry belongs to this cash account when its debit or credit account
                        // is m_iFinanzkonto.
                        if ((node.Value.SollKonto != null &&
                            node.Value.SollKonto.Value == m_iFinanzkonto) ||
                            (node.Value.HabenKonto != null &&
                            node.Value.HabenKonto.Value == m_iFinanzkonto))
                        {
                            // Collected newest first; the current entry comes last if it matches.
                            HBuchList.AddLast(node.Value);
                        }
                    }

                    // The walk stops at the current entry, so entries before it stay.
                    if (node.Value.ID == AppContext.Context.CurrentBuchung.ID)
                    {
                        // nur bis zur aktuellen Buchung löschen
                        break;
                    }
                }

                // Without the DE ledger this branch deletes nothing.
                if (AppContext.Context.FibuIsDE() == true)
                {
                    // Deletes the whole list and passes the current time and the user's Kuerzel.
                    AppContext.Context.DeleteKassenbuchBuchung(HBuchList, DateTime.Now, AppContext.Context.CurrentBearbeiter.Kuerzel, false, null);
                }
            }
            else
            if (AppContext.Context.FibuIsDE() == true)
            {
                // The question text depends on whether the entry is new or stored.
                string strMessage;

                // A new entry is only reset, so the question says reset.
                if (AppContext.Context.CurrentBuchung.ID == -1)
                {
                    // Question for resetting a new entry.
                    strMessage = Global.RES("IDS_RESET_BUCHUNG_QUESTION");
                }
                else
                {
                    // Question for deleting a stored entry.
                    strMessage = Global.RES("IDS_DELETE_BUCHUNG_QUESTION");
                }

                // alle nachfolgenden Kassenbuchungen der aktuellen Kasse löschen
                for (LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> node = AppContext.Context.OpenBuchungen.Last; node != null; node = node.Previous)
                {
                    // Only cash book entries count.
                    if (node.Value.Type == Lanvitra.Basis.Enums.BuchungsType.Kassenbuch)
                    {
                        // Debit or credit account must match m_iFinanzkonto.
                        if ((node.Value.SollKonto != null &&
                            node.Value.SollKonto.Value == m_iFinanzkonto) ||
                            (node.Value.HabenKonto != null &&
                            node.Value.HabenKonto.Value == m_iFinanzkonto))
                        {
                            // Added newest first.
                            HBuchList.AddLast(node.Value);
                        }
                    }

                    // Stops at the current entry, so earlier entries stay.
                    if (node.Value.ID == AppContext.Context.CurrentBuchung.ID)
                    {
                        // nur bis zur aktuellen Buchung löschen
                        break;
                    }
                }

              
                // More than one entry means later entries go too, so a stronger warning replaces
                // the plain question.
                if (HBuchList.Count > 1)
                {
                    // No keeps every entry.
                    if (MessageBoxEx.Show(Global.RES("IDS_DELETE_KASSE_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // Leaves without deleting anything.
                        return;
                    }
                }
                else
                // Löschung mit Rückfrage, zurücksetzen einzelner Felder bei angezeigter Buchung kann so nicht erfolgen.
                if (MessageBoxEx.Show(this, strMessage, Global.RES("IDS_DELETE_QUESTION_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // No keeps the entry.
                    return;
                }

                // Deletes every collected entry at once.
                AppContext.Context.DeleteKassenbuchBuchung(HBuchList, DateTime.Now, AppContext.Context.CurrentBearbeiter.Kuerzel, false, null);
            }
            else
            {
                // Without the DE ledger the base form deletes the entry.
                base.Delete();
            }

        }

        /// <summary>
        /// Checks an income amount when leaving the field and undoes changes that would make a
        /// later balance negative.
        /// </summary>
        protected override void LeaveZugang()
        {
            // Without a current entry there is nothing to compare.
            if (AppContext.Context.CurrentBuchung == null)
                return;

            // An unchanged amount needs no checks.
            if (editZugang.Value.HasValue &&
                AppContext.Context.CurrentBuchung.Betrag.HasValue &&
                editZugang.Value.Value == AppContext.Context.CurrentBuchung.Betrag.Value)
            {
                // nichts geändert
                return;
            }

            // Amounts on a closed day of a day cash book may not change; the stored amount is
            // written back.
            if (this.CurrentDayIsAlreadyFinalized())
            {
                // Error message for the closed day.
                MessageBoxEx.Show(Global.RES("IDS_NO_AMOUNT_CHANGE_IN_OLD_TAGESKASSE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                // Restores the stored amount.
                this.editZugang.Value = AppContext.Context.CurrentBuchung.Betrag;
                // The base handling is skipped, so the entry keeps its amount.
                return;
            }

            // Keeps the old amount so it can be written back if a later balance goes negative.
            decimal? dBetrag = null;

            // A new entry may have no amount yet; then null is restored.
            if (AppContext.Context.CurrentBuchung.Betrag.HasValue)
                dBetrag = AppContext.Context.CurrentBuchung.Betrag.Value;

            // The base handling takes the new amount before the stored balances are read.
            base.LeaveZugang();

            #region Test auf negativen Bestand bei alten Buchungen
            // Checks the buffered balances in list order, starting at the first open entry.
            LinkedList<Lanvitra.Basis.Objekte.Buchungen.Buchung> buchungList = AppContext.Context.OpenBuchungen;
            // Starts at the oldest open entry.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> hBuchNode = buchungList.First;
            // Turns true at the current entry; only from there on are balances checked.
            bool changing = false;
            // Runs until the end of the list or the first new entry.
            while (hBuchNode != null)
            {
                // ID -1 marks a new entry; the walk ends there.
                if (hBuchNode.Value.ID == -1)
                {
                    // neue Buchung erreicht => Ende
                    break;
                }
                else
                if (hBuchNode.Value.ID == AppContext.Context.CurrentBuchung.ID)
                {
                    // aktuelle Buchung erreicht => weitere prüfen
                    changing = true;
                }

                // Example: balances 100, 40 and -10 from the current entry on; the third stops the
                // walk and its date is shown.
                if (changing == true &&
                    hBuchNode.Value.BestandZwischenspeicherung < decimal.Zero)
                {
                    // nachfolgende Buchung hat negativen Bestand
                    MessageBoxEx.Show(this, string.Format(Global.RES("IDS_NEGATIVE_BESTAND_AT_ERROR"), hBuchNode.Value.Datum.Value.ToString("dd.MM.yyyy")), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    // Restores the old amount.
                    editZugang.Value = dBetrag;
                    // Focus returns to the income field.
                    editZugang.Focus();
                    // Runs the base handling again with the restored amount.
                    base.LeaveZugang();
                    // One message is enough; the walk ends.
                    break;
                }

                // Moves to the next entry.
                hBuchNode = hBuchNode.Next;
            }
            #endregion
        }

        /// <summary>
        /// Expense version of LeaveZugang; it also refuses a negative balance shown on the form
        /// itself.
        /// </summary>
        protected override void LeaveAbgang()
        {
            // Without a current entry there is nothing to compare.
            if (AppContext.Context.CurrentBuchung == null)
                return;

            // An unchanged amount needs no checks.
            if (editAbgang.Value.HasValue &&
                AppContext.Context.CurrentBuchung.Betrag.HasValue &&
                editAbgang.Value.Value == AppContext.Context.CurrentBuchung.Betrag.Value)
            {
                // nichts geändert
                return;
            }

            // Closed days of a day cash book keep their amounts.
            if (this.CurrentDayIsAlreadyFinalized())
            {
                // Error message for the closed day.
                MessageBoxEx.Show(Global.RES("IDS_NO_AMOUNT_CHANGE_IN_OLD_TAGESKASSE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                // Restores the stored amount.
                this.editAbgang.Value = AppContext.Context.CurrentBuchung.Betrag;
                // The base handling is skipped.
                return;
            }

            // Old amount kept for restoring.
            decimal? dBetrag = null;

            // A new entry may have no amount, so null is restored then.
            if (AppContext.Context.CurrentBuchung.Betrag.HasValue)
                dBetrag = AppContext.Context.CurrentBuchung.Betrag.Value;

            // The base handling takes the new expense before the balances are checked.
            base.LeaveAbgang();

            // The form's own balance is checked first. A negative result restores the old expense
            // amount, as the income path does.
            if (editBestand.Value.HasValue && editBestand.Value.Value < decimal.Zero)
            {
                // Bestand ist negativ => Fehler
                MessageBoxEx.Show(this, Global.RES("IDS_NEGATIVE_BESTAND_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                // Restores the old expense.
                editAbgang.Value = dBetrag;
                // Focus returns to the expense field.
                editAbgang.Focus();
                // Recomputes the balances after the amount has been restored.
                base.LeaveAbgang();
                // The check of later entries is skipped once the form's own balance failed.
                return;
            }

            #region Test auf negativen Bestand bei alten Buchungen
            // Same walk as in LeaveZugang: from the first open entry, checked from the current
            // entry on, ending at the first new entry.
            LinkedList<Lanvitra.Basis.Objekte.Buchungen.Buchung> buchungList = AppContext.Context.OpenBuchungen;
            // Starts at the oldest open entry.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> hBuchNode = buchungList.First;
            // Set at the current entry.
            bool changing = false;
            // Runs until the end or the first new entry.
            while (hBuchNode != null)
            {
                // New entries end the walk.
                if (hBuchNode.Value.ID == -1)
                {
                    // neue Buchung erreicht => Ende
                    break;
                }
                else
                if (hBuchNode.Value.ID == AppContext.Context.CurrentBuchung.ID)
                {
                    // aktuelle Buchung erreicht => weitere prüfen
                    changing = true;
                }

                // The first negative buffered balance from the current entry on shows its date and
                // undoes the change.
                if (changing == true &&
                    hBuchNode.Value.BestandZwischenspeicherung < decimal.Zero)
                {
                    // nachfolgende Buchung hat negativen Bestand
                    MessageBoxEx.Show(this, string.Format(Global.RES("IDS_NEGATIVE_BESTAND_AT_ERROR"), hBuchNode.Value.Datum.Value.ToString("dd.MM.yyyy")), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                    // Restores the old expense.
                    editAbgang.Value = dBetrag;
                    // Focus returns to the expense field.
                    editAbgang.Focus();
                    // Base handling again with the restored amount.
                    base.LeaveAbgang();
                    // Ends the walk after the first message.
                    break;
                }

                // Moves to the next entry.
                hBuchNode = hBuchNode.Next;
            }
            #endregion
        }

        /// <summary>
        /// Reloads the entry, then recomputes the balance, the OP button and the running number
        /// label.
        /// </summary>
        protected override void ReloadCurrentBuchung()
        {
            // The base reload comes first, so the amounts read below are those of the reloaded
            // entry.
            base.ReloadCurrentBuchung();

            // Stops while labelBeleg has not been created yet, since the label is written at the
            // end.
            if (this.labelBeleg == null)
                return;

            // The balance is only recomputed for the DE ledger.
            if (AppContext.Context.FibuIsDE() == true)
            {
                // A disabled balance field is left as it is.
                if (editBestand.Enabled == true)
                {
                    // A new entry starts from the balance of the entry before it, or from the
                    // account's LastBestand if none exists.
                    if (m_hCurrentBuchung.ID == -1)
                    {
                        if (GetPreviousBuchung() != null)
                        {
                            // Balance at the previous entry.
                            m_decBestand = GetBestandForKassenBuchung(GetPreviousBuchung());
                        }
                        else
                        {
                            // No previous entry, so the stored last balance of the cash account.
                            m_decBestand = AppContext.Context.CurrentPool.KasseKonto.LastBestand.Value;
                        }
                    }
                    else
                    {
                        // A stored entry starts from the balance just before it.
                        m_decBestand = GetBestandBeforeKassenBuchung(m_hCurrentBuchung.ID);
                    }


                    // An expense is subtracted and an income added; with neither, the start
                    // balance is shown. Example: 500 and expense 120 give 380.
                    if (editAbgang.Value.HasValue)
                    {
                        // Start balance minus expense.
                        editBestand.Value = m_decBestand - Convert.ToDecimal(editAbgang.Value);
                    }
                    else if (editZugang.Value.HasValue)
                    {
                        // Start balance plus income.
                        editBestand.Value = m_decBestand + Convert.ToDecimal(editZugang.Value);
                    }
                    else
                    {
                        // No amount, so the start balance alone.
                        editBestand.Value = m_decBestand;
                    }
                }

                // Only one of the two amount fields can be used: a value in one disables the
                // other.
                editAbgang.Enabled = !editZugang.Value.HasValue;
                // The income field is disabled while an expense is set.
                editZugang.Enabled = !editAbgang.Value.HasValue;
            }

            // In a day cash book the button closes the day and is only enabled for a new entry.
            this.buttonOP.Enabled = this.m_bIsTagesKasse && AppContext.Context.CurrentBuchung.ID == -1;

            if (!this.m_bIsTagesKasse)
            {
                // Outside day cash the button searches OPs and follows the user's OP rights for
                // customers or suppliers.
                this.buttonOP.Enabled = AppContext.Context.CurrentBearbeiter.RightOPKunden || AppContext.Context.CurrentBearbeiter.RightOPLieferanten;
            }
            // Example: the entry is third in the pool list and the base number is 1000, so the
            // label shows 1003.
            int iLaufendeNr = CalcLaufendeNr();

            // Shows the resource text followed by the number.
            this.labelBeleg.Text = Global.RES("IDS_FORTLAUFENDE_BELEGNUMMER") + iLaufendeNr.ToString();

        }

        // liest/setzt die Bearbeiterabhängigen Schalter für die verschiedene Kontexten

        protected override int GetContextBelegNrOptions()
        {
            // Each getter here returns the current user's setting for the cash book context.
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Receipt number options for the cash book.
            return hBear.ContextKasseBelegNrOptions;
        }

        /// <summary>
        /// Account field options for cash entries.
        /// </summary>
        protected override int GetContextKontoOptions()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Stored on the user object.
            return hBear.ContextKasseKontoOptions;
        }

        /// <summary>
        /// Amount field options for cash entries.
        /// </summary>
        protected override int GetContextAmountOptions()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Stored on the user object.
            return hBear.ContextKasseAmountOptions;
        }

        /// <summary>
        /// Date field options for cash entries.
        /// </summary>
        protected override int GetContextDateOptions()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Stored on the user object.
            return hBear.ContextKasseDateOptions;
        }

        /// <summary>
        /// Read by Save to decide on the duplicate check.
        /// </summary>
        protected override bool GetContextCheckDuplicates()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Stored on the user object.
            return hBear.ContextKasseCheckDuplicates;
        }

        /// <summary>
        /// Each setter writes the user's cash book setting and saves the user at once.
        /// </summary>
        protected override void SetContextKontoOptions(int value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Sets the value on the shared current user object.
            hBear.ContextKasseKontoOptions = value;
            // Saved at once, so the choice persists without a form save.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Stores the date options for cash entries.
        /// </summary>
        protected override void SetContextDateOptions(int value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.ContextKasseDateOptions = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Stores the amount options for cash entries.
        /// </summary>
        protected override void SetContextAmountOptions(int value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.ContextKasseAmountOptions = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Stores the receipt number options for cash entries.
        /// </summary>
        protected override void SetContextBelegNrOptions(int value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.ContextKasseBelegNrOptions = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Stores the duplicate check switch for cash entries.
        /// </summary>
        protected override void SetContextCheckDuplicates(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.ContextKasseCheckDuplicates = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Scans a receipt with the cash scan type, then tries to read its QR code.
        /// </summary>
        protected override void Scan()
        {
            // The scan dialog is set to the cash scan type.
            ScanDialog dlg = new ScanDialog(ScanType.KasseScan);

            // After a confirmed scan the focus goes to Save.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The next key press can save the entry.
                buttonSave.Focus();
            }

            // Runs after the dialog whatever its result.
            GetQRFromDocument();
        }

        /// <summary>
        /// The base import runs first, then the QR code is read from the imported receipt.
        /// </summary>
        protected override void Import()
        {
            // The base form imports the receipt.
            base.Import();
            // QR values can then fill the entry.
            GetQRFromDocument();
        }
        #endregion

        #region Skip
        /// <summary>
        /// Each skip getter returns whether the current user skips that field in cash entries.
        /// </summary>
        protected override bool GetSkipZugang()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Income field.
            return hBear.SkipKasseZugang;
        }

        /// <summary>
        /// Expense field skip.
        /// </summary>
        protected override bool GetSkipAbgang()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseAbgang;
        }

        /// <summary>
        /// Date field skip.
        /// </summary>
        protected override bool GetSkipDatum()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseDatum;
        }

        /// <summary>
        /// Receipt number field skip.
        /// </summary>
        protected override bool GetSkipBelegNr()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseBelegNr;
        }

        /// <summary>
        /// Account field skip.
        /// </summary>
        protected override bool GetSkipKonto()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseKonto;
        }

        /// <summary>
        /// Tax percent field skip.
        /// </summary>
        protected override bool GetSkipSteuerProzent()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseSteuerProzent;
        }

        /// <summary>
        /// Tax field skip.
        /// </summary>
        protected override bool GetSkipSteuer()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseSteuer;
        }

        /// <summary>
        /// Booking text field skip.
        /// </summary>
        protected override bool GetSkipBuchungstext()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseBuchungstext;
        }

        /// <summary>
        /// Explanation field skip.
        /// </summary>
        protected override bool GetSkipErlaeuterung()
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Read from the current user.
            return hBear.SkipKasseErlaeuterung;
        }

        /// <summary>
        /// Each skip setter stores the value on the current user and saves the user at once.
        /// </summary>
        protected override void SetSkipZugang(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Income field.
            hBear.SkipKasseZugang = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Expense field skip.
        /// </summary>
        protected override void SetSkipAbgang(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseAbgang = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Date field skip.
        /// </summary>
        protected override void SetSkipDatum(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseDatum = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Receipt number field skip.
        /// </summary>
        protected override void SetSkipBelegNr(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseBelegNr = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Account field skip.
        /// </summary>
        protected override void SetSkipKonto(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseKonto = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Tax percent field skip.
        /// </summary>
        protected override void SetSkipSteuerProzent(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseSteuerProzent = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Tax field skip.
        /// </summary>
        protected override void SetSkipSteuer(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseSteuer = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Booking text field skip.
        /// </summary>
        protected override void SetSkipBuchungstext(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseBuchungstext = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }

        /// <summary>
        /// Explanation field skip.
        /// </summary>
        protected override void SetSkipErlaeuterung(bool value)
        {
            Bearbeiter hBear = AppContext.Context.CurrentBearbeiter;
            // Written to the current user.
            hBear.SkipKasseErlaeuterung = value;
            // Saved at once.
            AppContext.Context.DBContext.SaveBearbeiter(hBear);
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Sets up the account and the start balance once the form is visible.
        /// </summary>
        void OnShown(object sender, System.EventArgs e)
        {
            // -1 means no cash account is set in the context.
            if (AppContext.Context.CurrentKasseKonto == -1)
            {
                // kein gültige Kasse vorgegeben, selektieren des ersten Konto im Vorgabekombofeld
                if (comboKonto.Items.Count == 0)
                {
                    // keine Kasse vorhanden
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_KASSE_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Without any cash account the form is disabled and nothing else is set up.
                    EnableAll(false);
                    return;
                }

                // Selects the first entry of the combo.
                comboKonto.SelectedIndex = 0;
            }
            else
            {
                // A set account is applied directly.
                OnCurrentFinanzkontoChanged(this, System.EventArgs.Empty);
            }
            

            // A new entry starts from the last balance; a stored entry from the balance before it.
            if (AppContext.Context.CurrentBuchung.ID == -1)
            {
                // neuer Datensatz
                if (AppContext.Context.FibuIsDE() == false)
                {
                    // Outside DE the last balance comes from the context for the account and pool
                    // month.
                    m_decBestand = AppContext.Context.GetLastBestand(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat);
                }
                else
                {
                    // DE new entry: the balance at the previous entry, or the account's
                    // LastBestand.
                    if (GetPreviousBuchung() != null)
                    {
                        // Balance at the previous entry.
                        m_decBestand = GetBestandForKassenBuchung(GetPreviousBuchung());
                    }
                    else
                    {
                        // No previous entry, so the account's stored last balance.
                        m_decBestand = AppContext.Context.CurrentPool.KasseKonto.LastBestand.Value;
                    }
                }
            }
            else
            {
                // editieren
                if (AppContext.Context.FibuIsDE() == false)
                {
                    // Outside DE the balance before the entry's position in the pool month.
                    m_decBestand = AppContext.Context.GetBestandBeforePosition(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat, Convert.ToInt32(m_hCurrentBuchung.ID));
                }
                else
                {
                    // DE: the balance before this cash entry.
                    m_decBestand = GetBestandBeforeKassenBuchung(AppContext.Context.CurrentBuchung.ID);
                }
            }

            // Same display rule as in ReloadCurrentBuchung: expense subtracted, income added, else
            // the start balance.
            if (editAbgang.Value.HasValue)
            {
                // Start balance minus expense.
                editBestand.Value = m_decBestand - Convert.ToDecimal(editAbgang.Value);
            }
            else if (editZugang.Value.HasValue)
            {
                // Start balance plus income.
                editBestand.Value = m_decBestand + Convert.ToDecimal(editZugang.Value);
            }
            else
            {
                // No amount, so the start balance alone.
                editBestand.Value = m_decBestand;
            }
        }




        /// <summary>
        /// Takes the cash account from the context, updates the header and fields, and wires the OP
        /// button for day cash or OP search.
        /// </summary>
        private void OnCurrentFinanzkontoChanged(object sender, System.EventArgs e)
        {
            // The context's cash account is the one every other method filters by.
            m_iFinanzkonto = AppContext.Context.CurrentKasseKonto;

            // Reset first, so an unset or unknown account counts as no day cash book.
            this.m_bIsTagesKasse = false;

            // Without an account the field and the header number stay empty.
            if (m_iFinanzkonto == -1)
            {
                // Clears the account field.
                editFinanzkonto.Value = null;

                // labelText kommt aus der Variante unabhängigen EditFinanzkontoBuchungForm
                // Damit das Kürzel in die Titelzeile kommt, muß hier die Variante zugeordnet werden.
                blockHeader1.TextRight = Global.RES("IDS_ERFASSUNG_KASSE");
                
            }
            else
            {
                // Shows the account in the field.
                editFinanzkonto.Value = m_iFinanzkonto;
                // The header shows the account number after the text.
                blockHeader1.TextRight = Global.RES("IDS_ERFASSUNG_KASSE") + ": " + m_iFinanzkonto.ToString();

                // The account record decides the day cash mode for the pool month.
                Lanvitra.Basis.Objekte.Konten.KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(m_iFinanzkonto);

                // An account the ledger does not know is no day cash book.
                this.m_bIsTagesKasse = hKasse != null && hKasse.IsTageskasse(AppContext.Context.CurrentPool.Monat);
                
                // Day cash turns the OP button into the day close button.
                if (this.m_bIsTagesKasse)
                {
                    // Button text for closing the day.
                    buttonOP.Text = Global.RES("IDS_FINALIZE_DAY");
                    // Matching tooltip for the day close.
                    toolTip.SetToolTip(this.buttonOP, Global.RES("IDS_KASSE_DAY_FINALIZED_TOOLTIP"));
                    // Both handlers are removed before one is added, so repeated account changes
                    // leave exactly one handler on the button.
                    buttonOP.Click -= new EventHandler(OnSearchOP);
                    // Removing a handler that is not attached has no effect.
                    buttonOP.Click -= new EventHandler(OnFinalizeDay);
                    // Attaches the day close handler.
                    buttonOP.Click += new EventHandler(OnFinalizeDay);
                }
                else
                {
                    // A fixed text, not from the resources.
                    buttonOP.Text = "OP suchen";
                    // Same removal of both handlers.
                    buttonOP.Click -= new EventHandler(OnSearchOP);
                    // Removes the day close handler if attached.
                    buttonOP.Click -= new EventHandler(OnFinalizeDay);
                    // Attaches the OP search handler.
                    buttonOP.Click += new EventHandler(OnSearchOP);
                }
            }

            // Reloaded once the day cash flag of this account is known: the reload enables the
            // button by it.
            ReloadCurrentBuchung();
        }

        private void OnKasseChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Fibu.AT/DE KassenBuchung

        /// <summary>
        /// GetPreviousBuchung sucht die Vorläuferbuchung zur aktuellen Buchung aus den offenen Buchungen
        /// </summary>
        /// <returns></returns>
        private Lanvitra.Basis.Objekte.Buchungen.Buchung GetPreviousBuchung()
        {
            // A missing or empty list has no previous entry.
            if (AppContext.Context.OpenBuchungen == null || AppContext.Context.OpenBuchungen.Count == 0)
                return null;

            // Searches from the end; a new entry (ID -1) matches the last node with ID -1.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> node = AppContext.Context.OpenBuchungen.Last;
            // Walks back to the start of the list.
            while (node != null)
            {
                // The node found is the current entry; its direct neighbour before it is returned.
                if (node.Value.ID == AppContext.Context.CurrentBuchung.ID)
                {
                    // aktuelle Buchung ist gefunden
                    if (node.Previous == null)
                        return null;

                    // The direct neighbour, whatever its account or type.
                    return node.Previous.Value;
                }

                // Moves one node back.
                node = node.Previous;
            }

            // Not found, so no previous entry.
            return null;
        }

        /// <summary>
        /// GetNextBuchung sucht die Nachfolgerbuchung zur aktuellen Buchung aus den offenen Buchungen
        /// </summary>
        /// <returns></returns>
        private Lanvitra.Basis.Objekte.Buchungen.Buchung GetNextBuchung()
        {
            // A missing or empty list has no next entry.
            if (AppContext.Context.OpenBuchungen == null || AppContext.Context.OpenBuchungen.Count == 0)
                return null;

            // Searches from the end for the current entry's ID, as GetPreviousBuchung does.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> node = AppContext.Context.OpenBuchungen.Last;
            while (node != null)
            {
                // Returns the direct neighbour after the node found.
                if (node.Value.ID == AppContext.Context.CurrentBuchung.ID)
                {
                    // aktuelle Buchung ist gefunden
                    if (node.Next == null)
                        return null;

                    // The direct neighbour, whatever its account or type.
                    return node.Next.Value;
                }

                // Moves one node back.
                node = node.Previous;
            }

            // Not found, so no next entry.
            return null;
        }

        /// <summary>
        /// Methode OnFinalizeDay schließt die Tageskasse.
        /// </summary>
        /// <param name="sender">Aktiviertes Objekt.</param>
        /// <param name="e">Ereignis.</param>
        private void OnFinalizeDay(object sender, System.EventArgs e)
        {
            // A day close needs the date of the day.
            if (this.dateBeleg.Value.HasValue == false)
            {
                // Error message asking for the day.
                MessageBoxEx.Show(Global.RES("IDS_ENTER_KASSE_DAY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                // Focus goes to the date field.
                this.dateBeleg.Focus();
                // Nothing is closed without a date.
                return;
            }

            // Sums the day's income and expense of this account, walking back from the node before
            // the last one.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> hBuchNode = AppContext.Context.OpenBuchungen.Last;
            // Balance at the start of the day.
            decimal decBestand = 0;
            // Income of the day.
            decimal decEinnahme = 0;
            // Expense of the day.
            decimal decAusgabe = 0;

            // Ends up as the earliest entry of this account on the day that the walk reached.
            Lanvitra.Basis.Objekte.Buchungen.Buchung hPreviousBuch = null;
            // The last node is skipped.
            hBuchNode = hBuchNode.Previous;
            // Runs until the list start or the first entry of this account on another day.
            while (hBuchNode != null)
            {
                // Entries of other types pass without being counted.
                if (hBuchNode.Value.Type == Lanvitra.Basis.Enums.BuchungsType.Kassenbuch)
                {
                    // Cash entries of other accounts are skipped.
                    if ((hBuchNode.Value.SollKonto == null ||
                        hBuchNode.Value.SollKonto.Value != m_iFinanzkonto) &&
                        (hBuchNode.Value.HabenKonto == null ||
                        hBuchNode.Value.HabenKonto.Value != m_iFinanzkonto))
                    {
                        // uninteressante Buchung => überlesen
                        hBuchNode = hBuchNode.Previous;
                        // Skips to the next node back.
                        continue;
                    }

                    // The first entry of this account on another day ends the walk.
                    if (this.dateBeleg.Value.Value.Date != hBuchNode.Value.Datum.Value.Date)
                    {
                        // andere Buchung => Ende
                        break;
                    }

                    // Remembered as the earliest entry of the day so far.
                    hPreviousBuch = hBuchNode.Value;

                    // Debit on the cash account counts as income, any other as expense. Example:
                    // 50 in and 20 out give 50 and 20.
                    if (hPreviousBuch.SollKonto != null &&
                        hPreviousBuch.SollKonto.Value == m_iFinanzkonto)
                    {
                        // Einnahmen
                        decEinnahme += hPreviousBuch.Betrag.Value;
                    }
                    else
                    {
                        // Ausgaben
                        decAusgabe += hPreviousBuch.Betrag.Value;
                    }
                }

                // Moves one node back.
                hBuchNode = hBuchNode.Previous;
            }

            // With no entry on the day, the start balance is the balance before the current entry.
            if (hPreviousBuch == null)
            {
                if (AppContext.Context.FibuIsDE() == false)
                {
                    // Outside DE, from the context for the account and pool month.
                    decBestand = AppContext.Context.GetLastBestand(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat);
                }
                else
                {
                    // DE: the balance at the previous entry, or the account's LastBestand.
                    if (GetPreviousBuchung() != null)
                    {
                        // Balance at the previous entry.
                        decBestand = GetBestandForKassenBuchung(GetPreviousBuchung());
                    }
                    else
                    {
                        // No previous entry, so the stored last balance.
                        decBestand = AppContext.Context.CurrentPool.KasseKonto.LastBestand.Value;
                    }
                }
            }
            else
            {
                // Otherwise the balance before the day's earliest entry.
                if (AppContext.Context.FibuIsDE() == false)
                {
                    // Outside DE, by position in the pool month.
                    decBestand = AppContext.Context.GetBestandBeforePosition(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat, hPreviousBuch.ID);
                }
                else
                {
                    // DE: the balance before that cash entry.
                    decBestand = GetBestandBeforeKassenBuchung(hPreviousBuch.ID);
                }
            }

            // The dialog shows the day's figures; its decEinnahme is read back as the booked
            // takings.
            TageskasseDialog hTageskasseOutDialog = new TageskasseDialog(this.dateBeleg.Value.Value, decBestand, decEinnahme, decAusgabe);
            // Cancelling the dialog closes nothing and saves nothing.
            if (hTageskasseOutDialog.ShowDialog() == DialogResult.OK)
            {
                // Bericht ausdrucken
                using (new WaitCursor())
                {
                    // Lets pending messages run, so the wait cursor shows before the report loads.
                    Application.DoEvents();
                    // Any report error is logged and ends the close without a save.
                    try
                    {
                        // The report is filled and exported to a PDF that gets attached to the
                        // entry.
                        CrystalReportsDocument hDoc = new CrystalReportsDocument();
                        // The takings entered in the dialog.
                        decimal incomingBankTransfers = hTageskasseOutDialog.decEinnahme;

                        // The report file is loaded from the Berichte folder next to the program.
                        hDoc.Load(Application.StartupPath + @"\Berichte\Tageskasse.rpt");

                        // Day, account and client name go in as report text.
                        hDoc.DataDefinition.FormulaFields["Tag"].Text = Global.MAKE_CRYSTAL_TEXT(this.dateBeleg.Value.Value.ToString("dd.MM.yyyy"));
                        // The cash account number.
                        hDoc.DataDefinition.FormulaFields["Kasse"].Text = Global.MAKE_CRYSTAL_TEXT(m_iFinanzkonto.ToString());

                        // The client whose name is shown.
                        Mandant hMandant = AppContext.Context.Mandant;
                        // The client's display name.
                        hDoc.DataDefinition.FormulaFields["Mandant"].Text = Global.MAKE_CRYSTAL_TEXT(hMandant.DisplayName);
                        // en-US makes the decimal point a period in any UI culture. Example:
                        // 1234.5 gives 1234.50.
                        CultureInfo hCulture = new CultureInfo("en-US");
                        // Start balance.
                        hDoc.DataDefinition.FormulaFields["AnfangsBestand"].Text = decBestand.ToString("0.00", hCulture);
                        // Other income of the day.
                        hDoc.DataDefinition.FormulaFields["SonstEinnahmen"].Text = decEinnahme.ToString("0.00", hCulture);
                        // Other expense of the day.
                        hDoc.DataDefinition.FormulaFields["SonstAusgaben"].Text = decAusgabe.ToString("0.00", hCulture);
                        // Example: start 100, income 50, expense 20, takings 30 gives 160.00.
                        hDoc.DataDefinition.FormulaFields["EndBestand"].Text = (decBestand + decEinnahme - decAusgabe + incomingBankTransfers).ToString("0.00", hCulture);
                        // The takings from the dialog.
                        hDoc.DataDefinition.FormulaFields["Einnahmen"].Text = incomingBankTransfers.ToString("0.00", hCulture);

                        DiskFileDestinationOptions pdfOptions = ExportOptions.CreateDiskFileDestinationOptions();
                        // Temp path plus the fixed file name.
                        pdfOptions.DiskFileName = UtilCol.GetTempPath() + "~KasseBericht.pdf";
                        // PDF export to a disk file.
                        ExportOptions exportOpts = new ExportOptions()
                        {
                            ExportFormatType = ExportFormatType.PortableDocFormat,
                            ExportDestinationType = ExportDestinationType.DiskFile,
                            ExportDestinationOptions = pdfOptions
                        };

                        // Writes the PDF.
                        hDoc.Export(exportOpts);

                    }
                    catch (Exception exp)
                    {
                        // The exception is logged.
                        UtilCol.LogException(exp);
                        // The user sees the report error.
                        MessageBoxEx.Show(Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                        // Nothing is marked closed or saved.
                        return;
                    }


                    // Kassebuchung anlegen; 0-Buchung bei Abgeschlossenem Tag hat kein (unwichtiges) isKassebuchungFest

                    if (hTageskasseOutDialog.decEinnahme == decimal.Zero)
                    {
                        // Zero takings book nothing new; the close mark goes to an entry of the
                        // same day, otherwise the close ends without a save.
                        if (hPreviousBuch != null && Util.UtilCol.DateTimeIsEqual(hPreviousBuch.Datum.Value, AppContext.Context.CurrentBuchung.Datum.Value))
                        {
                            // For a new entry the previous entry of the day gets the mark.
                            if (AppContext.Context.CurrentBuchung.ID == -1)
                            {
                                // Marks the day's earlier entry as the close.
                                hPreviousBuch.IstKasseTagesAbschluss = true;
                            }
                            else
                            {
                                // A stored entry gets the mark itself.
                                AppContext.Context.CurrentBuchung.IstKasseTagesAbschluss = true;
                            }
                        }
                        else
                        {
                            // No entry of the day, so nothing is marked or saved.
                            return;
                        }

                            
                    } 
                    else
                    {
                        // The takings are booked as income on the current entry; the expense is
                        // cleared first, since only one amount may be set.
                        editAbgang.Value = null;
                        // The takings from the dialog.
                        editZugang.Value = hTageskasseOutDialog.decEinnahme;
                        // Runs the income checks as if the user had left the field.
                        OnLeaveZugang(this, System.EventArgs.Empty);

                        // The account record gives the booking text and the counter account.
                        KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(AppContext.Context.CurrentKasseKonto);


                        // Uses the account's text, or TAGESEINNAHME when it has none.
                        string strTitel = String.IsNullOrEmpty(hKasse.TageskasseBuchText) ? "TAGESEINNAHME" : hKasse.TageskasseBuchText;
                        // Writes the text into the field.
                        editBuchungstext.Text = strTitel;
                        // Applies it as if the user had left the field.
                        OnLeaveBuchungstext(this, System.EventArgs.Empty);

                        // The counter account for the takings.
                        editKonto.Value = hKasse.TageskasseGegenkonto;
                        // Applies it as if the user had left the field.
                        OnLeaveKonto(this, System.EventArgs.Empty);
                    

                        // The current entry becomes the day close.
                        AppContext.Context.CurrentBuchung.IstKasseTagesAbschluss = true;
                    }

                    // A new entry left unmarked while the previous entry holds the close is
                    // dropped, and the previous entry becomes current.
                    if (hPreviousBuch != null && hPreviousBuch.IstKasseTagesAbschluss &&
                        AppContext.Context.CurrentBuchung.IstKasseTagesAbschluss == false &&
                        AppContext.Context.CurrentBuchung.ID == -1)
                    {
                        // Deletes the empty new entry.
                        AppContext.Context.DeleteBuchung(AppContext.Context.CurrentBuchung);
                        // Makes the previous entry current.
                        AppContext.Context.SetCurrentBuchung(hPreviousBuch, true);
                    }

                    
                    // The report PDF is attached to whichever entry is current now.
                    AppContext.Context.CurrentBuchung.AddNewBelegFile(UtilCol.GetTempPath() + "~KasseBericht.pdf");
                }

                // Saving runs through the button, so Save and its checks apply.
                this.buttonSave.PerformClick();
            }
        }

        /// <summary>
        /// Methode CurrentDayIsAlreadyFinalized gibt zurück, ob ein bereits ein Tageabschluss zum Datum vorhanden ist.
        /// </summary>
        private bool CurrentDayIsAlreadyFinalized()
        {
            // New entries and an empty list never count as closed.
            if (AppContext.Context.OpenBuchungen == null ||
                AppContext.Context.OpenBuchungen.Count == 0 ||
                AppContext.Context.CurrentBuchung.ID == -1)
                return false;

            // Only day cash books have day closes.
            if (!this.m_bIsTagesKasse || AppContext.Context.CurrentBuchung.ID == -1)
                return false;

            // Walks back from the end up to and including the current entry. A day-close entry of
            // this account on the current entry's day counts.
            for (LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> hNode = AppContext.Context.OpenBuchungen.Last; hNode != null; hNode = hNode.Previous)
            {
                // A close counts when it is a cash entry on the same day (time ignored) as the
                // current entry.
                if (hNode.Value.IstKasseTagesAbschluss && hNode.Value.Type == Lanvitra.Basis.Enums.BuchungsType.Kassenbuch &&
                    hNode.Value.Datum.HasValue && AppContext.Context.CurrentBuchung.Datum.HasValue &&
                    hNode.Value.Datum.Value.Date == AppContext.Context.CurrentBuchung.Datum.Value.Date)
                {
                    // The close must belong to this cash account.
                    if ((hNode.Value.SollKonto != null && hNode.Value.SollKonto.Value == m_iFinanzkonto) ||
                        (hNode.Value.HabenKonto != null && hNode.Value.HabenKonto.Value == m_iFinanzkonto))
                    {
                        // A close of this account on that day was found.
                        return true;
                    }
                }

                // Reaching the current entry ends the search.
                if (hNode.Value.ID == AppContext.Context.CurrentBuchung.ID)
                {
                    // No close found from the end back to the current entry.
                    return false;
                }
            }


            // The current entry was not found in the list.
            return false;
        }

        /// <summary>
        /// Methode CalcLaufendeNr gibt die laufende Nummer der Buchung zurück. Diese setzt sich aus der Position der Buchung und der letzten Nummer der Kasse zusammen.
        /// </summary>
        private int CalcLaufendeNr()
        {
            // Counts from 1; each node before the current entry adds 1.
            int iLaufendeNr = 1;
            // The pool's entries.
            LinkedList<Lanvitra.Basis.Objekte.Buchungen.Buchung> hBucheList;
            // Walk position.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> hBuchNode;
            // Outside DE the account's LastNumber is the base.
            if (AppContext.Context.FibuIsDE() == false)
            {
                // The pool's entries.
                hBucheList = AppContext.Context.GetBuchungen(AppContext.Context.CurrentPool);
                // Starts at the first entry.
                hBuchNode = hBucheList.First;
                // Entries are compared by reference; if the current one is missing, every node is
                // counted.
                while (hBuchNode != null &&
                    hBuchNode.Value != AppContext.Context.CurrentBuchung)
                {
                    // Moves to the next entry.
                    hBuchNode = hBuchNode.Next;
                    // One more entry before the current one.
                    iLaufendeNr++;
                }

                // -1 means no cash account, so no base number is added.
                if (AppContext.Context.CurrentKasseKonto != -1)
                {
                    // The account record holds LastNumber.
                    Lanvitra.Basis.Objekte.Konten.KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(AppContext.Context.CurrentKasseKonto);
                    // An unknown account adds no base number.
                    if (hKasse != null)
                    {
                        // Example: position 3 and LastNumber 1000 give 1003.
                        iLaufendeNr += hKasse.LastNumber;
                    }
                }

                // Result outside DE.
                return iLaufendeNr;
            }

            // DE counts the position the same way.
            hBucheList = AppContext.Context.GetBuchungen(AppContext.Context.CurrentPool);
            // Starts at the first entry.
            hBuchNode = hBucheList.First;
            // Compared by reference.
            while (hBuchNode != null &&
                hBuchNode.Value != AppContext.Context.CurrentBuchung)
            {
                // Moves to the next entry.
                hBuchNode = hBuchNode.Next;
                // One more entry before the current one.
                iLaufendeNr++;
            }            

            // -1 means no cash account, so only the position is returned.
            if (AppContext.Context.CurrentKasseKonto != -1)
            {
                // The account record holds the numbers per year.
                KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(AppContext.Context.CurrentKasseKonto);
                // An unknown account adds no base number.
                if (hKasse != null)
                {
                    // Die originale LaufendeNr
                    int periode = AppContext.Context.GetAbwYearForPeriode(AppContext.Context.CurrentPool.Monat.ToString()) / 100;
                    // Without a stored number, one is fetched from the database, added under the
                    // key periode and the account saved.
                    if (!hKasse.ContainsKassenBuchLaufNrYear(AppContext.Context.CurrentPool.Monat.ToString()))
                    {
                        // Gibt es die Periode (Jahr) in der LaufendeNr Tabelle, wenn nicht, anlegen
                        int result = AppContext.Context.DBContext.UpdateKassenLastNumbersReturn(periode.ToString(), hKasse.ID);
                        // Kept on the account under the key periode.
                        hKasse.KassenbuchLaufNrYears.Add(periode, result);
                        // The account is saved with the new year entry.
                        AppContext.Context.DBContext.SaveKasseKonto(hKasse);
                    }
                    // Adds the stored number of the key periode.
                    iLaufendeNr += hKasse.KassenbuchLaufNrYears[periode];  
                }
            }

            // Position plus the number for the year.
            return iLaufendeNr;
        }

        /// <summary>
        /// Methode GetBestandBeforeKassenBuchung gibt den Bestand vor der eingegebenen Kassenbuchung zurück.
        /// </summary>
        private decimal GetBestandBeforeKassenBuchung(int BuchID)
        {
            // Searches back from the node before the last one for the entry with BuchID.
            Lanvitra.Basis.Objekte.Buchungen.Buchung hBuchPrev = null;
            // Starts at the end of the open entries.
            LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Buchung> hBuchNode = AppContext.Context.OpenBuchungen.Last;
            // The last node is skipped.
            hBuchNode = hBuchNode.Previous;
            // Runs until the start of the list or a match.
            while (hBuchNode != null)
            {
                // Only cash entries are matched against BuchID; other types pass by.
                if (hBuchNode.Value.Type == Lanvitra.Basis.Enums.BuchungsType.Kassenbuch)
                {
                    // Cash entries of other accounts are skipped.
                    if ((hBuchNode.Value.SollKonto == null ||
                        hBuchNode.Value.SollKonto.Value != m_iFinanzkonto) &&
                        (hBuchNode.Value.HabenKonto == null ||
                        hBuchNode.Value.HabenKonto.Value != m_iFinanzkonto))
                    {
                        // uninteressante Buchung => überlesen
                        hBuchNode = hBuchNode.Previous;
                        // Skips to the next node back.
                        continue;
                    }

                    // The direct neighbour before the match gives the balance, whatever its
                    // account or type.
                    if (hBuchNode.Value.ID == BuchID)
                    {
                        // gesuchte Buchung gefunden
                        if (hBuchNode.Previous == null)
                            break;

                        // The neighbour whose balance is used.
                        hBuchPrev = hBuchNode.Previous.Value;
                        // The search ends at the match.
                        break;
                    }
                }


                // Moves one node back.
                hBuchNode = hBuchNode.Previous;
            }

            // No match or no neighbour, so the account's last balance.
            if (hBuchPrev == null)
            {
                // keine vorhergehende Kassenbuchung, also gesamter Bestand
                return AppContext.Context.CurrentPool.KasseKonto.LastBestand.Value;
            }

            // The balance stored for the neighbour.
            return AppContext.Context.GetKassenbuchBuchungBestand(hBuchPrev);
        }

        /// <summary>
        /// Methode GetBestandForKassenBuchung gibt den Bestand einer Kasse für einer vorgegebenen Buchung zurück.
        /// </summary>
        private decimal GetBestandForKassenBuchung(Lanvitra.Basis.Objekte.Buchungen.Buchung hBuch)
        {
            // A new entry has no balance of its own, so the account's last balance is used.
            if (hBuch.ID == -1) // Bestand der Vorherige Buchung mit einer neuen Buchung (Vorher)
            {
                return AppContext.Context.CurrentPool.KasseKonto.LastBestand.Value;
            }

            // A stored entry's balance comes from the context.
            return AppContext.Context.GetKassenbuchBuchungBestand(hBuch);
        }

        /// <summary>
        /// Methode GetQRFromDocument extrahiert den QR-Code aus dem ausgewählten Buchungsbeleg, sofern dieser einen einspielbaren
        /// Barcode beinhaltet
        /// </summary>
        private void GetQRFromDocument()
        {
            // The QR code is only read for the AT ledger.
            if (AppContext.Context.FibuIsAT())
            {
                // Errors are only logged; the entry stays as it is.
                try
                {
                    // The date of GetMyLastBuchung is preferred; without it, the current entry's
                    // date is used.
                    var lastBuchung = GetMyLastBuchung();
                    DateTime checkingDatum;
                    if (lastBuchung != null)
                    {
                        // Date of that entry.
                        checkingDatum = lastBuchung.Datum.Value;
                    }
                    else
                    {
                        // Date of the current entry.
                        checkingDatum = AppContext.Context.CurrentBuchung.Datum.Value;
                    }
                    // Fills the current entry from the receipt's QR code.
                    AppContext.OCRErfassung.ExtractKassenQR(AppContext.Context.CurrentBuchung, checkingDatum);
                    // Reloads so the fields show the values taken from the code.
                    ReloadCurrentBuchung();
                }
                catch (Exception ex)
                {
                    // Only the message is logged; no dialog is shown.
                    Util.UtilCol.Log.WriteMessage(ex.Message);
                }

            }
        }
        #endregion
    }
}
