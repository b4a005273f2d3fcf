/*
 * Event handlers for a form that edits a booking on a personal account. Each handler that edits
 * the booking first removes the status text, returns if AppContext holds no current booking, and
 * then compares a control's value with that booking or its main movements (Position 0). It writes
 * a value only when it differs, then calls SetBuchungsType and sets CurrentBuchungChanged.
 * Handlers call one another: leaving the personal account can fill the contra account and text
 * from suggestions, which runs the contra-account handler, which sets the tax rate and runs the
 * tax handler; the due dates are recalculated at the end. UpdateFaelligkeiten derives the due and
 * discount dates from the document date, the Bearbeiter's context options and the account's terms.
 * OnCurrentBuchungChanged moves the PropertyChanged subscription to the new booking and reloads
 * the controls.
 */
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Sonstige;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;
using Lanravan.UI;
using Lanravan.UI.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Lanvitra.Basis.UI.Buchungen
{
    using EventArgs = System.EventArgs;

    /// <summary>
    /// Dies ist die Basis für alle Personenkontobuchungen
    /// </summary>
    public abstract partial class EditPersKontoBuchungForm : EditBuchungForm
    {
        /// <summary>
        /// Fills the discount date, discount rate and due date from the document date, then passes
        /// the proposals to the booking through the matching leave handlers. It is called at the
        /// end of OnLeavePersKonto, so account terms are applied after every change of the personal
        /// account.
        /// </summary>
        protected void UpdateFaelligkeiten()
        {
            // Without a document date no date can be derived, so every field keeps its current
            // value.
            if (!dateBeleg.Value.HasValue) return;

            switch (GetContextSkontoOptions())
            {
                // Option 2 uses the Bearbeiter defaults, adding days first and then months. For
                // example, Belegdatum 10 January with 10 days and 1 month gives 20 January, then
                // 20 February. The personal account's own terms then override these values.
                case 2:
                    dateFaelligSkonto.Value = dateBeleg.Value.Value.AddDays(AppContext.Context.CurrentBearbeiter.OptionSkontoTage).AddMonths(AppContext.Context.CurrentBearbeiter.OptionSkontoMonate);
                    editSkontoPercent.Value = AppContext.Context.CurrentBearbeiter.OptionSkontosatz;

                    if (editPersKonto.Value.HasValue)
                    {
                        PersonenKonto pk = GetPersonenKonto(editPersKonto.Value.Value);
                        if (pk != null)
                        {
                            // A nonzero SkontoTage1 replaces the whole default date, counted in
                            // days only from the document date, so the Bearbeiter months no longer
                            // apply. For example, 14 days from 10 January gives 24 January.
                            if (pk.SkontoTage1 != 0)
                                dateFaelligSkonto.Value = dateBeleg.Value.Value.AddDays(pk.SkontoTage1);

                            if (pk.SkontoProzent1.HasValue)
                                editSkontoPercent.Value = pk.SkontoProzent1;
                        }
                    }

                    break;
                // Options 3 to 7 are fixed offsets from the document date: 1, 7, 14 or 30 days, or
                // one calendar month. For example, 31 January with option 7 gives the last day of
                // February, because AddMonths clamps to the end of the month.
                case 3:
                    dateFaelligSkonto.Value = dateBeleg.Value.Value.AddDays(1);
                    break;
                case 4:
                    dateFaelligSkonto.Value = dateBeleg.Value.Value.AddDays(7);
                    break;
                case 5:
                    dateFaelligSkonto.Value = dateBeleg.Value.Value.AddDays(14);
                    break;
                case 6:
                    dateFaelligSkonto.Value = dateBeleg.Value.Value.AddDays(30);
                    break;
                case 7:
                    dateFaelligSkonto.Value = dateBeleg.Value.Value.AddMonths(1);
                    break;
            }

            // Only option values above 1 produce a proposal, so only then is the result checked
            // and sent to the booking.
            if (GetContextSkontoOptions() > 1)
            {
                //wenn direkt Skonto fällig ist, dann nicht eintragen (keine Skontofolgebuchung möglich am Belegdatum)
                if (dateBeleg.Value.Value.Date == dateFaelligSkonto.Value.Value.Date)
                {
                    // For example, option 2 with zero Bearbeiter days and months and no account
                    // SkontoTage1 yields the document date itself and so ends here. In this branch
                    // the leave handlers are not called, so the booking's FaelligSkonto is not
                    // updated here.
                    dateFaelligSkonto.Value = null;
                }
                else
                {
                    // The leave handlers are called directly because setting a control's value
                    // does not raise Leave, and the booking would otherwise not receive the
                    // proposed discount date and rate.
                    OnLeaveFaelligSkonto(dateFaelligSkonto, EventArgs.Empty);
                    OnLeaveSkontoPercent(editSkontoPercent, EventArgs.Empty);
                }
            }

            switch (GetContextFaelligOptions())
            {
                // Option 2 starts from the document date itself and adds the account's
                // ZahlungsfristTage when that is nonzero. For example, 30 days from 10 January
                // gives 9 February.
                case 2:
                    dateFaellig.Value = dateBeleg.Value;
                    if (editPersKonto.Value.HasValue)
                    {
                        PersonenKonto pk = GetPersonenKonto(editPersKonto.Value.Value);
                        if (pk != null)
                        {
                            if (pk.ZahlungsfristTage != 0)
                                dateFaellig.Value = dateBeleg.Value.Value.AddDays(pk.ZahlungsfristTage);
                        }
                    }

                    break;
                case 3:
                    dateFaellig.Value = dateBeleg.Value.Value.AddDays(1);
                    break;
                case 4:
                    dateFaellig.Value = dateBeleg.Value.Value.AddDays(7);
                    break;
                case 5:
                    dateFaellig.Value = dateBeleg.Value.Value.AddDays(14);
                    break;
                case 6:
                    dateFaellig.Value = dateBeleg.Value.Value.AddDays(30);
                    break;
                case 7:
                    dateFaellig.Value = dateBeleg.Value.Value.AddMonths(1);
                    break;
            }

            //wenn wir schon einen Fälligkeitsvorschlag gemacht haben, in dem Buchungsobjekt entsprechend anpassen!
            if (GetContextFaelligOptions() > 1)
            {
                // The sender is only passed along; OnLeaveFaellig reads dateFaellig, not the
                // control given as sender.
                OnLeaveFaellig(dateBeleg, EventArgs.Empty);
            }
        }

        #region OnLeave-Handler

        /// <summary>
        /// Handles leaving the personal-account field. It checks that the account exists, shows its
        /// tooltip, writes it to the main movement on the personal side, may fill the contra
        /// account and text from posting suggestions, and finally recalculates the due dates.
        /// </summary>
        private void OnLeavePersKonto(object sender, EventArgs e)
        {
            // Removes the status text that OnEnter pushed for this control.
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;

            try
            {
                toolTipKonto.SetToolTip(editPersKonto, null);
            }
            catch (NullReferenceException ne)
            {

            }

            if (editPersKonto.Value.HasValue)
            {
                PersonenKonto pk = this.GetPersonenKonto(Convert.ToInt32(editPersKonto.Value));

                // An unknown account number is rejected: the field is emptied and focused, and the
                // method returns before the booking or the due dates are touched.
                if (pk == null)
                {
                    MessageBoxEx.Show(this, GetErrorStringNoPersKonto(), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    editPersKonto.Focus();
                    editPersKonto.Value = null;
                    return;
                }

                try
                {
                    string text = UtilCol.Tooltip(pk);
                    toolTipKonto.SetToolTip(editPersKonto, text);
                    // The tooltip is first shown with an empty text and zero duration, then shown
                    // with the account text below and to the right of the field for five seconds.
                    toolTipKonto.Show(string.Empty, editPersKonto, 0);
                    toolTipKonto.Show(text, editPersKonto, editPersKonto.Width - 8, editPersKonto.Height - 8, 5000);

                    Bearbeiter curBearbeiter = AppContext.Context.CurrentBearbeiter;
                    // When the Bearbeiter option is set, the booking text becomes the account's
                    // display name and is written to the movements at once through
                    // OnLeaveBuchungstext.
                    if (curBearbeiter.ContextBuchTextName)
                    {
                        editBuchungstext.Text = pk.DisplayName;
                        OnLeaveBuchungstext(this, EventArgs.Empty);
                    }
                }
                catch (NullReferenceException ne)
                {
                }
            }

            Buchung b = AppContext.Context.CurrentBuchung;

            foreach (Bewegung bew in b.Bewegungen)
            {
                // The personal account belongs to the movement at Position 0 whose debit/credit
                // side matches GetPersKontoIstHabenNichtSoll. The loop stops at the first such
                // movement, whether or not it changed anything.
                if (bew.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll() && bew.Position == 0)
                {
                    // The three-way test counts a change of null to a value, a value to null, or a
                    // different account number. If both are null nothing is written and the
                    // booking is not marked as changed.
                    if (bew.Konto == null && editPersKonto.Value != null ||
                        bew.Konto != null && editPersKonto.Value == null ||
                        (bew.Konto != null && editPersKonto.Value != null && Convert.ToInt32(bew.Konto) != Convert.ToInt32(editPersKonto.Value)))
                    {
                        bew.Konto = editPersKonto.Value;
                        SetBuchungsType();
                        AppContext.Context.CurrentBuchungChanged = true;
                    }
                    break;
                }
            }

            //in der Unklarheit bei einer systemweiten Kontiervorschlagsdatenbankabfrage nach PersKonto einen Vorschlag machen
            if (editPersKonto.Value.HasValue && !editSachKonto.Value.HasValue && !AppContext.Context.CurrentBuchung.IstSplit)
            {
                // Suggestions are fetched only for a personal account with no contra account yet
                // and only on bookings that are not split. With zero suggestions nothing happens.
                SortableBindingList<Kontiervorschlag> kontiervorschlaege = AppContext.Context.DBContext.GetKontiervorschlaege(Convert.ToInt32(editPersKonto.Value));
                if (kontiervorschlaege.Count == 1) // nur eindeutige Vorschläge verwenden
                {
                    // The single suggestion is applied without asking. Its values go through
                    // OnLeaveSachkonto and OnLeaveBuchungstext, so the contra account is checked
                    // and written like a typed entry.
                    editSachKonto.Value = kontiervorschlaege[0].Konto;
                    OnLeaveSachkonto(this, EventArgs.Empty);
                    editBuchungstext.Text = kontiervorschlaege[0].Buchungstext;
                    OnLeaveBuchungstext(this, EventArgs.Empty);
                }
                if (kontiervorschlaege.Count > 1)
                {
                    // With several suggestions the user chooses one; cancelling the dialog leaves
                    // the contra account and text unchanged.
                    KontiervorschlagDialog kvd = new KontiervorschlagDialog(Convert.ToInt32(editPersKonto.Value), kontiervorschlaege);
                    if (kvd.ShowDialog() == DialogResult.OK)
                    {
                        editSachKonto.Value = kvd.SelectedVorschlag.Konto;
                        OnLeaveSachkonto(this, EventArgs.Empty);
                        editBuchungstext.Text = kvd.SelectedVorschlag.Buchungstext;
                        OnLeaveBuchungstext(this, EventArgs.Empty);
                    }
                }

            }
            // Runs even when the account was cleared, so date option 2 falls back to the
            // Bearbeiter defaults or the document date.
            UpdateFaelligkeiten();
        }

        private void OnLeaveFaellig(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;
            Buchung b = AppContext.Context.CurrentBuchung;

            // A booking is marked as changed only on a real difference: null versus a date, or two
            // dates that differ. Leaving the field without editing it changes nothing.
            if (b.Faellig == null && dateFaellig.Value != null
                    || (b.Faellig != null && dateFaellig.Value == null)
                    || (b.Faellig != null && dateFaellig.Value != null && b.Faellig.Value.CompareTo(dateFaellig.Value) != 0))
            {
                b.Faellig = dateFaellig.Value;
                SetBuchungsType();
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        private void OnLeaveFaelligSkonto(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;
            Buchung b = AppContext.Context.CurrentBuchung;

            // Uses the same null-aware comparison as OnLeaveFaellig, applied to the discount date.
            if (b.FaelligSkonto == null && dateFaelligSkonto.Value != null
            || (b.FaelligSkonto != null && dateFaelligSkonto.Value == null)
            || (b.FaelligSkonto != null && dateFaelligSkonto.Value != null && b.FaelligSkonto.Value.CompareTo(dateFaelligSkonto.Value) != 0))
            {
                b.FaelligSkonto = dateFaelligSkonto.Value;
                SetBuchungsType();
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        private void OnLeaveSkontoPercent(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;
            Buchung b = AppContext.Context.CurrentBuchung;

            // Uses the same null-aware comparison for the discount rate, so a null rate and an
            // empty field count as equal.
            if (b.Skontosatz == null && editSkontoPercent.Value != null
                || (b.Skontosatz != null && editSkontoPercent.Value == null)
                || (b.Skontosatz != null && editSkontoPercent.Value != null && b.Skontosatz.Value.CompareTo(editSkontoPercent.Value) != 0))
            {
                b.Skontosatz = editSkontoPercent.Value;
                this.SetBuchungsType();
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        /// <summary>
        /// Handles leaving the contra-account (Sachkonto) field. It rejects cash accounts and
        /// accounts of the wrong type, and writes the account to the opposite-side main movement.
        /// It then sets the tax rate, enables the tax and cost-centre controls, proposes a booking
        /// text, and finally offers the cost-centre dialog.
        /// </summary>
        private void OnLeaveSachkonto(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;

            try
            {
                toolTipKonto.SetToolTip(editSachKonto, null);
            }
            catch (NullReferenceException ne)
            {

            }

            // sk stays null when the field is empty, which later leads to the branch that clears
            // and disables the tax fields.
            Sachkonto sk = null;

            if (editSachKonto.Value.HasValue)
            {
                LinkedList<int> kassekonten = AppContext.Context.DBContext.GetKassekonten();
                foreach (int konto in kassekonten)
                {
                    // Cash accounts are refused here, and unlike other invalid entries the field
                    // is also emptied before focus returns to it.
                    if (konto == Convert.ToInt32(editSachKonto.Value))
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_KASSE_OUTSIDE_KASSENPOOL"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        editSachKonto.Value = null;
                        editSachKonto.Focus();
                        editSachKonto.SelectAll();
                        return;
                    }
                }

                bool finanzkontoErlaubt = false;
                // If any cost class or the goods class in the chart of accounts is marked with 1,
                // and this form expects a cost account, a financial account is accepted as well.
                if (AppContext.Context.KtoRahmen.m_iKostenKlasse1 == 1 ||
                    AppContext.Context.KtoRahmen.m_iKostenKlasse2 == 1 ||
                    AppContext.Context.KtoRahmen.m_iKostenKlasse3 == 1 ||
                    AppContext.Context.KtoRahmen.m_iKostenKlasse4 == 1 ||
                    AppContext.Context.KtoRahmen.m_iKostenKlasse5 == 1 ||
                    AppContext.Context.KtoRahmen.m_iWarenKlasse == 1)
                {
                    if (GetSachkontoType() == KontoType.Kostenkonto)
                    {
                        finanzkontoErlaubt = true;
                    }
                }

                sk = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editSachKonto.Value));
                // The account is rejected when it does not exist, or when its type differs from
                // the expected type. This test is skipped when AllowAllSachkonten allows every
                // account, and a financial account passes when finanzkontoErlaubt is set. The
                // entry stays selected in the field and the booking is left unchanged.
                if (sk == null || (!AllowAllSachkonten() && ExtensionMethods.GetKontoType(sk.ID) != GetSachkontoType() && !(ExtensionMethods.GetKontoType(sk.ID) == KontoType.Finanzkonto && finanzkontoErlaubt)))
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_KONTO"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    editSachKonto.Focus();
                    editSachKonto.SelectAll();
                    return;
                }

                try
                {
                    toolTipKonto.SetToolTip(editSachKonto, sk.Name);
                    toolTipKonto.Show(string.Empty, editSachKonto, 0);
                    toolTipKonto.Show(sk.Name, editSachKonto, editSachKonto.Width - 8, editSachKonto.Height - 8, 5000);
                }
                catch (NullReferenceException ne)
                {
                }
            }

            Buchung b = AppContext.Context.CurrentBuchung;

            foreach (Bewegung bew in b.Bewegungen)
            {
                // The contra account belongs to the Position 0 movement on the side opposite to
                // the personal account.
                if (bew.IstHabenNichtSoll != GetPersKontoIstHabenNichtSoll() && bew.Position == 0)
                {
                    if (bew.Konto == null && editSachKonto.Value != null ||
                        bew.Konto != null && editSachKonto.Value == null ||
                        (bew.Konto != null && editSachKonto.Value != null && Convert.ToInt32(bew.Konto) != Convert.ToInt32(editSachKonto.Value)))
                    {
                        bew.Konto = editSachKonto.Value;
                        SetBuchungsType();
                        AppContext.Context.CurrentBuchungChanged = true;
                        if (sk != null)
                        {
                            //das aber auch immer
                            decimal? tax = AppContext.Context.DBContext.GetTaxPercentage(sk);
                            // Clearing the old rate first and passing it on resets the movement's
                            // tax and any cost-centre split before the new account's rate is
                            // applied.
                            if (editTaxPercent.Value != null)
                            {
                                //bei einer Umkontierung
                                editTaxPercent.Value = null;
                                OnLeaveTaxPercent(this, EventArgs.Empty);
                            }

                            if (sul != null)
                            {
                                sul.UseUmschaltButton(sk.ID, dateBeleg.Value);
                            }


                            if (tax != null)
                            {
                                // The account's stored rate is passed through
                                // ChangeTaxPercentageCoronaPaket together with the account and
                                // document date, and the result is written to the movement through
                                // OnLeaveTaxPercent.
                                editTaxPercent.Value = ChangeTaxPercentageCoronaPaket(tax, sk.ID, dateBeleg.Value, false);
                                OnLeaveTaxPercent(this, EventArgs.Empty);
                            }

                            editTaxPercent.Enabled = sk.SteuerEditierbar;
                            editTax.Enabled = sk.SteuerEditierbar;


                            // Keeps focus off a tax field that has just been disabled. When the
                            // rate is editable and focus sits on the booking text, focus moves to
                            // the rate field instead.
                            if (editTaxPercent == this.ActiveControl && editTaxPercent.Enabled == false)
                            {
                                this.ActiveControl = editBuchungstext;
                            }
                            else if (editBuchungstext == this.ActiveControl && editTaxPercent.Enabled)
                            {
                                this.ActiveControl = editTaxPercent;
                            }

                            buttonKS.Enabled = sk.HatKostenstellen;
                            // A text is proposed only when none has been entered. With one stored
                            // text it is applied directly; with several the user chooses one. The
                            // texts are looked up for the contra side, the opposite of the
                            // personal side.
                            if (editBuchungstext.Text == "")
                            {
                                SortableBindingList<SachkontoAutotext> sachkontotexte = AppContext.Context.DBContext.GetSachkontoAutotexte(Convert.ToInt32(editSachKonto.Value), !this.GetPersKontoIstHabenNichtSoll());
                                if (sachkontotexte.Count == 1)
                                {
                                    editBuchungstext.Text = sachkontotexte[0].Buchungstext;
                                    OnLeaveBuchungstext(this, EventArgs.Empty);
                                }
                                if (sachkontotexte.Count > 1)
                                {
                                    SachkontoAutotextDialog sad = new SachkontoAutotextDialog(Convert.ToInt32(editSachKonto.Value), !this.GetPersKontoIstHabenNichtSoll(), sachkontotexte);
                                    if (sad.ShowDialog() == DialogResult.OK)
                                    {
                                        editBuchungstext.Text = sad.SelectedText;
                                        OnLeaveBuchungstext(this, EventArgs.Empty);
                                    }
                                }
                            }
                            // This break leaves the loop before the automatic click when the
                            // account has no cost centres or the booking already has them.
                            // Otherwise the cost-centre button is clicked for the user.
                            if (!buttonKS.Enabled || b.HasKS()) break;
                            buttonKS.PerformClick();
                        }
                        else
                        {
                            // With an empty contra account the rate is cleared and passed on, the
                            // tax amount is blanked, and the tax and cost-centre controls are
                            // disabled.
                            editTaxPercent.Value = null;
                            OnLeaveTaxPercent(this, EventArgs.Empty);
                            editTax.Value = null;
                            if (sul != null)
                            {
                                sul.UseUmschaltButton(null, null);
                            }
                            editTaxPercent.Enabled = false;
                            editTax.Enabled = false;
                            buttonKS.Enabled = false;
                        }
                    }
                    break;
                }
            }

            // Runs on every exit from this handler except the early returns for rejected accounts,
            // whether or not the account changed.
            ShowKsKtDialog();
        }

        /// <summary>
        /// Writes the tax rate to the contra-side main movement and shows the resulting tax amount.
        /// When the rate changes on a booking that has cost centres, it resets their cost shares so
        /// the cost-centre dialog can appear again.
        /// </summary>
        private void OnLeaveTaxPercent(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;

            Buchung b = AppContext.Context.CurrentBuchung;

            foreach (Bewegung bew in b.Bewegungen)
            {
                // On a split booking the loop ends on its first pass, so no movement is updated
                // here.
                if (b.IstSplit)
                {
                    break;
                }
                if (bew.IstHabenNichtSoll != GetPersKontoIstHabenNichtSoll() && bew.Position == 0)
                {
                    if (bew.USt == null && editTaxPercent.Value != null ||
                        bew.USt != null && editTaxPercent.Value == null ||
                        bew.USt != null && editTaxPercent.Value != null && Convert.ToDecimal(bew.USt) != Convert.ToDecimal(editTaxPercent.Value))
                    {
                        bew.USt = editTaxPercent.Value;
                        // The displayed tax amount is taken from the movement after the new rate
                        // is set, so it reflects the movement's own calculation.
                        editTax.Value = bew.SteuerBetrag;
                        SetBuchungsType();
                        AppContext.Context.CurrentBuchungChanged = true;

                        if (b.HasKS())
                        {
                            //bei einer Umkontierung den bisherigen KS-Kostenteil zurücksetzen
                            b.ResetKSKT();
                            // Clearing this flag lets the following ShowKsKtDialog call offer the
                            // cost-centre dialog again for the reset shares.
                            m_bKsKtDialogAlreadyShown = false;
                        }
                    }
                    break;
                }
            }
            ShowKsKtDialog();
        }

        private void OnLeaveTax(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;

            // The rate is derived from the typed tax amount and then compared like a typed rate.
            // Unlike OnLeaveTaxPercent, this handler does not reset cost-centre shares or call
            // ShowKsKtDialog.
            editTaxPercent.Value = CalculateTaxPercentage();

            Buchung b = AppContext.Context.CurrentBuchung;

            foreach (Bewegung bew in b.Bewegungen)
            {
                if (b.IstSplit)
                {
                    break;
                }
                if (bew.IstHabenNichtSoll != GetPersKontoIstHabenNichtSoll() && bew.Position == 0)
                {
                    if (bew.USt == null && editTaxPercent.Value != null ||
                        bew.USt != null && editTaxPercent.Value == null ||
                        bew.USt != null && editTaxPercent.Value != null && Convert.ToDecimal(bew.USt) != Convert.ToDecimal(editTaxPercent.Value))
                    {
                        bew.USt = editTaxPercent.Value;
                        SetBuchungsType();
                        AppContext.Context.CurrentBuchungChanged = true;
                    }
                    break;
                }
            }
        }

        private void OnLeaveBuchungstext(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;

            // A text ending in the template postfix selects a template. The name is the text with
            // the postfix and three further characters removed from its end, and it is compared
            // case-insensitively with templates of the form's booking type.
            if (editBuchungstext.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                //wenn wir eine Vorlage ansteuern und die Enter-Taste im Vorlagenvorschlag eingeben, springt das
                //Formular weiter (EditBuchungsInfoForm) und die Buchung / Tab Zin beim PK wird nicht gesetzt!
                //Dies soll hier abgefangen werden.
                foreach (Template templ in m_hTemplatesList)
                {
                    String name = editBuchungstext.Text.Substring(0, editBuchungstext.Text.Length - Global.RES("IDS_TEMPLATE_POSTFIX").Length - 3);
                    if (String.Compare(templ.DisplayName, name, true) == 0 && templ.Type == this.GetBuchungsType())
                    {
                        // When a template matches, it is applied and the method returns without
                        // writing the typed text to any movement.
                        ApplyTemplate(templ);
                        return;
                    }
                }
            }

            Buchung b = AppContext.Context.CurrentBuchung;

            foreach (Bewegung bew in b.Bewegungen)
            {
                // Every main movement on both sides gets the same text. A null text and an empty
                // field count as equal, so they cause no change.
                if (bew.Position == 0 && bew.Buchungstext != editBuchungstext.Text)
                {
                    if (bew.Buchungstext == null && editBuchungstext.Text == "") continue;
                    bew.Buchungstext = editBuchungstext.Text;
                    SetBuchungsType();
                    AppContext.Context.CurrentBuchungChanged = true;
                }
            }
        }

        private void OnLeaveMemo(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;
            Buchung b = AppContext.Context.CurrentBuchung;

            // A null memo and an empty field count as equal, so opening and leaving an empty memo
            // does not mark the booking as changed.
            if (b.Memo != editMemo.Text.ToString())
            {
                if (b.Memo == null && editMemo.Text == "") return;
                b.Memo = editMemo.Text.ToString();
                SetBuchungsType();
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        private void OnLeaveRefNr(object sender, EventArgs e)
        {
            this.PopStatusText();
            if (AppContext.Context.CurrentBuchung == null) return;

            Buchung b = AppContext.Context.CurrentBuchung;
            if (b.ReferenzNummer != editRefNr.Text.ToString())
            {
                // Like the memo, a null reference number and an empty field are treated as equal.
                if (b.ReferenzNummer == null && editRefNr.Text == "") return;
                b.ReferenzNummer = editRefNr.Text.ToString();
                SetBuchungsType();
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }
        #endregion

        #region OnEnter-Handler

        /// <summary>
        /// Entering the tax field opens a tax-group selection. Choosing one sets the rate,
        /// cancelling keeps it, and having no contra account clears it. The focus then moves on to the booking
        /// text.
        /// </summary>
        private void OnEnterTax(object sender, EventArgs e)
        {
            // Pushes the field's tooltip as status text, as for any other field.
            OnEnter(sender, e);
            if (editSachKonto.Value.HasValue)
            {
                //Dropdown für die Steuergruppe anzeigen
                List<string> germanTaxStrings = AppContext.Context.DBContext.GetValidTaxValueStrings();
                StringSelectorDialog ssd = new StringSelectorDialog(germanTaxStrings);
                ssd.Text = Global.RES("IDS_PLEASE_SELECT_TAX");
                if (ssd.ShowDialog() == DialogResult.OK)
                {
                    // The selected index points into the same list that was shown. The last two
                    // characters of the chosen string are dropped before it is parsed as a decimal
                    // rate.
                    editTaxPercent.Value = Convert.ToDecimal(germanTaxStrings[ssd.SelectedIndex].Substring(0, germanTaxStrings[ssd.SelectedIndex].Length - 2));
                    OnLeaveTaxPercent(this, EventArgs.Empty);
                }
                // Cancelling the choice keeps the rate as it was.
            }
            else
            {
                editTaxPercent.Value = null;
                OnLeaveTaxPercent(this, EventArgs.Empty);
            }
            editBuchungstext.Focus();
        }

        /// <summary>
        /// Shows a control's tooltip in the status bar while the control has focus. The leave
        /// handlers remove it again with PopStatusText.
        /// </summary>
        private void OnEnter(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // A control with no tooltip text pushes nothing.
            if (toolTip.GetToolTip(control) == "") return;
            PushStatusText(toolTip.GetToolTip(control));
        }
        #endregion

        #region OnLeave-Handler, die sich auf Änderungen durch OnUpdate-Events in der DB beziehen

        /// <summary>
        /// Only removes the status text pushed by OnEnter and writes nothing to the booking.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            this.PopStatusText();
        }

        #endregion

        #region OnPropertyOfBuchungChanged
        /// <summary>
        /// Subscribed to the current booking's PropertyChanged by OnCurrentBuchungChanged, and
        /// skipped while AppContext's m_bIgnorePropertyOfBuchungChanged is set.
        /// </summary>
        private void OnPropertyOfBuchungChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!AppContext.Context.m_bIgnorePropertyOfBuchungChanged)
            {
                object buchobj = sender;
                object buchRef = m_hCurrentBuchung;
            }
        }
        #endregion

        #region OnCurrentBuchungChanged

        protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
        {
            // The handler is detached from the previous booking first, so changes to it no longer
            // reach this form and the new subscription is not added twice.
            if (m_hCurrentBuchung != null)
            {
                m_hCurrentBuchung.PropertyChanged -= this.OnPropertyOfBuchungChanged;
            }
            m_hCurrentBuchung = AppContext.Context.CurrentBuchung;
            // When there is no new booking the form stays unsubscribed, and its controls are not
            // reloaded.
            if (m_hCurrentBuchung == null) return;
            m_hCurrentBuchung.PropertyChanged += this.OnPropertyOfBuchungChanged;

            ReloadCurrentBuchung();
            this.Focus();
            this.SetStartFocus();

            if (sul != null)
            {
                // The contra account and document date are read after ReloadCurrentBuchung and
                // SetStartFocus, so they reflect whatever the reload put into the fields.
                sul.UseUmschaltButton(editSachKonto.Value, dateBeleg.Value);
            }
        }
        #endregion
    }
}
