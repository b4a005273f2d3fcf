/*
 * Provides the bank-booking editor on top of the generic finance-account booking form. The
 * house-bank combo drives AppContext.Context.CurrentBankKonto, and the field skip flags and
 * context options are read from and saved to the current Bearbeiter. After construction, OnShown
 * either selects a first bank, which runs OnKontoChanged's lock and rights checks, or replays
 * OnCurrentFinanzkontoChanged for an already chosen bank. It then computes the running balance and
 * calls CheckForInterim, which decides whether the form is enabled and fills the amount fields
 * from the booking's movements. Two added context-menu entries regenerate the account statement
 * and insert the bank's interim account as counter account.
 */
using Lanravan.UI.Controls;
using Lanravan.UI;
using Lanvitra.Basis.EventArgs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.UI.Buchungen
{
    /// <summary>
    /// Zusammenfassung für EditBankBuchungForm.
    /// </summary>
    public class EditBankBuchungForm : EditFinanzkontoBuchungForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Built in the constructor and appended to contextMenuImport, so it appears in the menu
        /// that Import opens; its click handler is OnMenuGenerateNebendok.
        /// </summary>
        protected ToolStripMenuItem menuItemGenerateNebendok;

        /// <summary>
        /// Built in the constructor and appended to contextMenuKonto; clicking it runs
        /// OnMenuInsertInterim.
        /// </summary>
        protected ToolStripMenuItem menuItemInsertInterim;

        public EditBankBuchungForm() : base()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // Default
            editFinanzkonto.Value = null;

            // The foreign-currency button follows the user's currency-exchange option, which also
            // hides the OP button further down.
            SetFremdWaehrungButton(AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled);

            // With pre-scanning enabled, both amount fields are drawn in red.
            if(AppContext.Context.CurrentBearbeiter.EnablePreScan)
            {
                editAbgang.ForeColor = Color.Red;
                editZugang.ForeColor = Color.Red;
            }

            // When currency exchange is enabled, the OP button is hidden and taken out of the tab
            // order, so keyboard navigation skips it too.
            if(AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled)
            {
                buttonOP.Visible = false;
                buttonOP.TabStop = false;
            }

            toolTip.SetToolTip(editFinanzkonto, Global.RES("IDS_BANK_FINANZ_KONTO_TOOLTIP"));
            toolTip.SetToolTip(editBestand, Global.RES("IDS_BANK_BESTAND_TOOLTIP"));
            toolTip.SetToolTip(comboKonto, Global.RES("IDS_BANK_SELECTION_TOOLTIP"));

            // These handlers sit on the long-lived application context, so the matching removals
            // in Dispose must stay; otherwise the context keeps the form alive and calls handlers
            // on a disposed form. Removal with a new delegate instance works because delegates
            // compare equal by target and method.
            AppContext.Context.OnCurrentFinanzkontoChanged += new Basis.Delegates.CurrentFinanzkontoChangedEventHandler(OnCurrentFinanzkontoChanged);
            AppContext.Context.OnCurrentBuchungChanged += new Basis.Delegates.CurrentBuchungChangedEventHandler(CheckForInterim);
            // The initial bank selection and balance calculation wait until the form is first
            // shown, when the combo has been filled and the base form is set up.
            this.Shown += new EventHandler(OnShown);

            // Adding items below does not change SelectedIndex, so OnKontoChanged first fires when
            // OnShown or OnCurrentFinanzkontoChanged selects an entry.
            comboKonto.SelectedIndexChanged += new EventHandler(OnKontoChanged);

            labelFinanzkonto.Text = "Bank";

            // The combo keeps the order of this list; OnShown picks index 0 as the default bank
            // when none is current.
            List<HausbankKonto> hausbanken = AppContext.Context.GetHausbanken();

            comboKonto.DisplayMember = "DisplayName";
            foreach(HausbankKonto konto in hausbanken)
            {
                comboKonto.Items.Add(konto);
            }

            labelWaehrung.Visible = true;

            //menuItemGenerateNebendok
            this.menuItemGenerateNebendok = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemGenerateNebendok.Name = "menuItemImportNebendok";
            this.menuItemGenerateNebendok.Size = new System.Drawing.Size(193, 22);
            this.menuItemGenerateNebendok.Text = Global.RES("IDS_REGENERATE_KONTOAUSZUG");
            this.menuItemGenerateNebendok.Click += new System.EventHandler(this.OnMenuGenerateNebendok);
            contextMenuImport.Items.Add(menuItemGenerateNebendok);

            //menuItemInsertInterim
            this.menuItemInsertInterim = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertInterim.Name = "menuItemInsertInterim";
            this.menuItemInsertInterim.Size = new System.Drawing.Size(193, 22);
            this.menuItemInsertInterim.Text = Global.RES("IDS_PAYED_WITH_D24");
            this.menuItemInsertInterim.Click += new System.EventHandler(this.OnMenuInsertInterim);
            contextMenuKonto.Items.Add(menuItemInsertInterim);
        }

        /// <summary>
        /// Bereinigung der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing runs before the disposing check, so the context handlers are removed
            // on both the disposing and the finalizer path.
            AppContext.Context.OnCurrentFinanzkontoChanged -= new Basis.Delegates.CurrentFinanzkontoChangedEventHandler(OnCurrentFinanzkontoChanged);
            AppContext.Context.OnCurrentBuchungChanged -= new Basis.Delegates.CurrentBuchungChangedEventHandler(CheckForInterim);

            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The usage check runs after base.Delete, so it sees the pool without the removed booking;
        /// only when the bank account is no longer used in the current pool is it freed for that
        /// pool and month.
        /// </summary>
        protected override void Delete()
        {
            base.Delete();

            if(AppContext.Context.DBContext.IsFinanzkontoUsedInPool(m_iFinanzkonto, AppContext.Context.CurrentPool.ID) == false)
            {
                AppContext.Context.DBContext.FreeKonto(m_iFinanzkonto, AppContext.Context.CurrentPool.ID, AppContext.Context.CurrentPool.Monat);
            }
        }

        /// <summary>
        /// Only a booking that carries a cost-centre split is touched: the split is reset and
        /// buttonKS is clicked programmatically so the split can be entered again after a currency
        /// change.
        /// </summary>
        public override void ResetKSKSTafterFremdwährung()
        {
            if(AppContext.Context.CurrentBuchung.HasKS() == true)
            {
                AppContext.Context.CurrentBuchung.ResetKSKT();
                buttonKS.PerformClick();
            }
        }

        /// <summary>
        /// The same type is used by OnMenuGenerateNebendok to pick the bookings that belong to a
        /// bank statement.
        /// </summary>
        protected override BuchungsType GetBuchungsType()
        {
            return BuchungsType.Bank;
        }

        /// <summary>
        /// The context option getters return the bank-specific counterparts stored on the current
        /// Bearbeiter, so bank and other booking forms keep separate settings per user.
        /// </summary>
        protected override int GetContextBelegNrOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextBankBelegNrOptions;
        }

        protected override int GetContextKontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextBankKontoOptions;
        }

        protected override int GetContextAmountOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextBankAmountOptions;
        }

        protected override int GetContextDateOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextBankDateOptions;
        }

        protected override bool GetContextCheckDuplicates()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextBankCheckDuplicates;
        }

        /// <summary>
        /// Each context setter writes its one field and immediately saves the whole Bearbeiter, so
        /// every changed option costs one database save.
        /// </summary>
        protected override void SetContextKontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextBankKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextDateOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextBankDateOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextAmountOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextBankAmountOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextBelegNrOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextBankBelegNrOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextCheckDuplicates(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextBankCheckDuplicates = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// The scan dialog runs in bank mode; after it is confirmed with OK, focus moves to the
        /// Save button so the result can be stored directly.
        /// </summary>
        protected override void Scan()
        {
            ScanDialog dlg = new ScanDialog(ScanType.BankScan);

            if(dlg.ShowDialog() == DialogResult.OK)
            {
                buttonSave.Focus();
            }
        }

        /// <summary>
        /// Opens the import menu under buttonImport, with its left edge 25 pixels in from the
        /// button's right edge; this menu also holds the statement regeneration entry added in the
        /// constructor.
        /// </summary>
        protected override void Import()
        {
            contextMenuImport.Show(buttonImport, new Point(buttonImport.Width - 25, buttonImport.Height));
        }

        /// <summary>
        /// Like the context options, the skip flags come from bank-specific fields of the current
        /// Bearbeiter.
        /// </summary>
        protected override bool GetSkipZugang()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankZugang;
        }

        protected override bool GetSkipAbgang()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankAbgang;
        }

        protected override bool GetSkipDatum()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankDatum;
        }

        protected override bool GetSkipBelegNr()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankBelegNr;
        }

        protected override bool GetSkipKonto()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankKonto;
        }

        protected override bool GetSkipSteuerProzent()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankSteuerProzent;
        }

        protected override bool GetSkipSteuer()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankSteuer;
        }

        protected override bool GetSkipBuchungstext()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankBuchungstext;
        }

        protected override bool GetSkipErlaeuterung()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipBankErlaeuterung;
        }

        /// <summary>
        /// Each skip setter updates a single flag and persists the Bearbeiter at once, matching the
        /// context setters above.
        /// </summary>
        protected override void SetSkipZugang(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankZugang = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipAbgang(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankAbgang = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipDatum(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankDatum = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipBelegNr(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankBelegNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipKonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankKonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipSteuerProzent(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankSteuerProzent = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipSteuer(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankSteuer = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipBuchungstext(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankBuchungstext = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipErlaeuterung(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipBankErlaeuterung = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        private void OnShown(object sender, System.EventArgs e)
        {
            // -1 means no bank is current. With no house banks at all, the form shows an error and
            // stays disabled; otherwise selecting index 0 raises OnKontoChanged, which may still
            // reject the bank for a lock or missing rights.
            if(AppContext.Context.CurrentBankKonto == -1)
            {
                if(comboKonto.Items.Count == 0)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_HAUSBANK_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EnableAll(false);
                    return;
                }

                comboKonto.SelectedIndex = 0;
            }
            else
            {
                // A bank is already current, so the shared handler syncs the account field, header
                // text and combo selection with it.
                OnCurrentFinanzkontoChanged(this, System.EventArgs.Empty);
            }

            // A new booking (ID -1) starts from the month's last balance. An existing booking uses
            // the balance before its own position, so its own amount is not counted twice.
            if(m_hCurrentBuchung.ID == -1)
            {
                m_decBestand = AppContext.Context.GetLastBestand(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat);
            }
            else
            {
                m_decBestand = AppContext.Context.GetBestandBeforePosition(m_iFinanzkonto, AppContext.Context.CurrentPool.Monat, Convert.ToInt32(m_hCurrentBuchung.ID));
            }

            // Abgang takes precedence over Zugang when both hold values. Example: base balance
            // 1000 with Abgang 200 shows 800; with only Zugang 50 it shows 1050; with neither it
            // shows 1000.
            if(editAbgang.Value != null)
            {
                editBestand.Value = editAbgang.Value == null ? null : (Decimal?)(m_decBestand - editAbgang.Value);
            }
            else if(editZugang.Value != null)
            {
                editBestand.Value = editZugang.Value == null ? null : (Decimal?)(m_decBestand + editZugang.Value);
            }
            else
            {
                editBestand.Value = m_decBestand;
            }

            // Runs the same check as a change of the current booking, so the enabled state and
            // amounts are right when the form first appears.
            CheckForInterim(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
        }

        private void OnCurrentFinanzkontoChanged(object sender, System.EventArgs e)
        {
            // m_iFinanzkonto mirrors the context's current bank; -1 clears the account field and
            // leaves the header without an account number.
            m_iFinanzkonto = AppContext.Context.CurrentBankKonto;

            ReloadCurrentBuchung();

            if(m_iFinanzkonto == -1)
            {
                editFinanzkonto.Value = null;
                blockHeader1.TextRight = Global.RES("IDS_ERFASSUNG_BANK");
            }
            else
            {
                editFinanzkonto.Value = m_iFinanzkonto;
                blockHeader1.TextRight = Global.RES("IDS_ERFASSUNG_BANK") + ": " + m_iFinanzkonto.ToString();
            }

            // Selects the combo entry whose Sachkonto matches. Moving to a different index raises
            // OnKontoChanged again, which repeats the lock and rights checks; if no entry matches,
            // the selection is left as it was.
            for(int i = 0; i < comboKonto.Items.Count; i++)
            {
                HausbankKonto konto = comboKonto.Items[i] as HausbankKonto;

                if(konto.Sachkonto == m_iFinanzkonto)
                {
                    comboKonto.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// The checks run in a fixed order: no selection, then a lock held from another pool, then
        /// missing rights. Only when all pass does the bank become current and the form enabled;
        /// each failure resets CurrentBankKonto to -1, disables the form and returns focus to the
        /// combo.
        /// </summary>
        private void OnKontoChanged(object sender, System.EventArgs e)
        {
            HausbankKonto konto = comboKonto.SelectedItem as HausbankKonto;
            if(konto == null)
            {
                EnableAll(false);
                return;
            }

            string Username = string.Empty;
            string Pool = string.Empty;
            // Username and Pool come back from the lock check and fill the two placeholders of the
            // message.
            if(AppContext.Context.IsFinanzkontoLocked(konto.Sachkonto, out Username, out Pool) == true)
            {
                MessageBoxEx.Show(this, string.Format(Global.RES("IDS_BANK_LOCKED_BY_POOL"), Pool, Username), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                AppContext.Context.CurrentBankKonto = -1;
                EnableAll(false);
                comboKonto.Focus();
                return;
            }

            // Users with RightAllBanken skip the per-bank list; all others must have the Sachkonto
            // in RightAllowedBanken.
            if(AppContext.Context.CurrentBearbeiter.RightAllBanken == false)
            {
                if(AppContext.Context.CurrentBearbeiter.RightAllowedBanken.Contains(konto.Sachkonto) == false)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_THIS_BANK"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    AppContext.Context.CurrentBankKonto = -1;
                    EnableAll(false);
                    comboKonto.Focus();
                    return;
                }
            }

            AppContext.Context.CurrentBankKonto = konto.Sachkonto;
            EnableAll(true);
        }

        private void CheckForInterim(object sender, BuchungEventArg e)
        {
            // A null booking changes neither the enabled state nor any field.
            if(e.hBuchung == null)
            {
                return;
            }

            // Without a selected house bank there is no interim account to compare against, so the
            // method returns before changing the enabled state.
            HausbankKonto konto = comboKonto.SelectedItem as HausbankKonto;
            if(konto == null)
            {
                return;
            }

            // The form is enabled only while a bank is current and the booking is either new or
            // has the bank account on its Soll or Haben side; a missing side counts as no match.
            EnableAll(AppContext.Context.CurrentBankKonto != -1 && (e.hBuchung.ID == -1 || (e.hBuchung.SollKonto != null && e.hBuchung.SollKonto.Value == m_iFinanzkonto) ||
                (e.hBuchung.HabenKonto != null && e.hBuchung.HabenKonto.Value == m_iFinanzkonto)));
            bool found = false;

            // Amounts are taken from m_hCurrentBuchung, not from the event's booking. The first
            // position-0 movement on the bank account wins: the Haben side fills Abgang, any other
            // side fills Zugang. Example: Position 0, Konto equal to the bank, IstHabenNichtSoll
            // true, Betrag 120 sets Abgang to 120.
            foreach(Bewegung bewegung in m_hCurrentBuchung.Bewegungen)
            {
                if(bewegung.Position != 0)
                {
                    continue;
                }

                if(bewegung.Konto != null && Convert.ToInt32(bewegung.Konto) == m_iFinanzkonto)
                {
                    if(bewegung.IstHabenNichtSoll == true)
                    {
                        editAbgang.Value = bewegung.Betrag;
                    }
                    else
                    {
                        editZugang.Value = bewegung.Betrag;
                    }

                    found = true;

                    break;
                }
            }

            // Fallback: when no position-0 movement hits the bank itself, the first one on the
            // bank's interim account supplies the amount with the same Haben/Soll mapping; if that
            // finds nothing too, both amount fields keep their values.
            if(found == false)
            {
                foreach(Bewegung bewegung in m_hCurrentBuchung.Bewegungen)
                {
                    if(bewegung.Position != 0)
                    {
                        continue;
                    }

                    if(bewegung.Konto != null && Convert.ToInt32(bewegung.Konto) == konto.Interimskonto)
                    {
                        if(bewegung.IstHabenNichtSoll == true)
                        {
                            editAbgang.Value = bewegung.Betrag;
                        }
                        else
                        {
                            editZugang.Value = bewegung.Betrag;
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the selected bank's interim account into the counter-account field; without a
        /// selected house bank nothing happens.
        /// </summary>
        private void OnMenuInsertInterim(object sender, System.EventArgs e)
        {
            if(comboKonto.SelectedItem is HausbankKonto)
            {
                editKonto.Value = ((HausbankKonto)comboKonto.SelectedItem).Interimskonto;
            }
        }

        private void OnMenuGenerateNebendok(object sender, System.EventArgs e)
        {
            // Cancel leaves everything unchanged; only OK goes on to build the statement.
            if(MessageBoxEx.Show(this, Global.RES("IDS_REGENERATE_KONTOAUSZUG_QUESTION"), Global.RES("IDS_WARNING"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }

            // Progress runs in two steps: 1 after filtering and 2 after generating.
            // Application.DoEvents lets the dialog repaint, since all the work runs on the UI
            // thread.
            ProgressDialog dlgProgress = new ProgressDialog();
            dlgProgress.Show(this);

            AppContext.Context.RaiseOnTaskChanged(Global.RES("IDS_CREATING_KONTOAUSZUG_PAGE_TASK"));
            AppContext.Context.RaiseOnTaskProgressChanged(0);
            AppContext.Context.RaiseOnSubTaskProgressChanged(0);
            AppContext.Context.RaiseOnTaskProgressMaximumChanged(2);

            Application.DoEvents();

            // Without a selected house bank there is no statement to generate.
            HausbankKonto konto = comboKonto.SelectedItem as HausbankKonto;
            // The progress dialog is already open, so the early return has to close it.
            if (konto == null)
            {
                dlgProgress.Close();
                return;
            }

            // Filter the current pools bookings, so that only financial bookings for the selected account remain.
            LinkedList<Buchung> list = new LinkedList<Buchung>();

            LinkedList<Buchung> buchungen = AppContext.Context.GetBuchungen(AppContext.Context.CurrentPool);
            foreach(Buchung buchung in buchungen)
            {
                // Only saved bookings (ID other than -1) of bank type take part.
                if(buchung.ID == -1 || buchung.Type != BuchungsType.Bank)
                {
                    continue;
                }

                // A booking is skipped only when neither side equals the bank's Sachkonto; a side
                // without a value counts as not matching.
                if((!buchung.SollKonto.HasValue || Convert.ToInt32(buchung.SollKonto) != konto.Sachkonto) && (!buchung.HabenKonto.HasValue || Convert.ToInt32(buchung.HabenKonto) != konto.Sachkonto))
                {
                    continue;
                }

                list.AddLast(buchung);
            }

            AppContext.Context.RaiseOnTaskProgressChanged(1);
            Application.DoEvents();

            AppContext.Context.GenerateKontoauszug(konto, list);
            AppContext.Context.RaiseOnTaskProgressChanged(2);
            Application.DoEvents();

            dlgProgress.Close();
        }

        /// <summary>
        /// Designer code: clears the inherited edit texts, removes flat button borders, sets the
        /// header text and client size, and then moves each control to child index 0. Each of those
        /// calls brings a control to the front of the z-order, so the last one moved ends up
        /// topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // editTax
            // 
            this.editTax.Text = "";
            // 
            // editTaxPercent
            // 
            this.editTaxPercent.Text = "";
            // 
            // editKonto
            // 
            this.editKonto.Text = "";
            // 
            // editZugang
            // 
            this.editZugang.Text = "";
            // 
            // editAbgang
            // 
            this.editAbgang.Text = "";
            // 
            // editBestand
            // 
            this.editBestand.Text = "";
            // 
            // buttonKS
            // 
            this.buttonKS.FlatAppearance.BorderSize = 0;
            // 
            // buttonSplit
            // 
            this.buttonSplit.FlatAppearance.BorderSize = 0;
            // 
            // buttonOP
            // 
            this.buttonOP.FlatAppearance.BorderSize = 0;
            // 
            // blockHeader1
            // 
            this.blockHeader1.TextRight = "Bank erfassen";
            // 
            // buttonImport
            // 
            this.buttonImport.FlatAppearance.BorderSize = 0;
            // 
            // buttonScan
            // 
            this.buttonScan.FlatAppearance.BorderSize = 0;
            // 
            // buttonTemplates
            // 
            this.buttonTemplates.FlatAppearance.BorderSize = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.FlatAppearance.BorderSize = 0;
            // 
            // buttonDelete
            // 
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            // 
            // labelEditor
            // 
            this.labelEditor.Size = new System.Drawing.Size(0, 15);
            this.labelEditor.Text = "";
            // 
            // labelWaehrung
            // 
            this.labelWaehrung.Size = new System.Drawing.Size(0, 15);
            this.labelWaehrung.Text = "";
            // 
            // buttonWaehrung
            // 
            this.buttonWaehrung.FlatAppearance.BorderSize = 0;
            // 
            // EditBankBuchungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 266);
            this.Name = "EditBankBuchungForm";
            this.Text = "EditBankBuchungForm";
            this.Controls.SetChildIndex(this.labelWaehrung, 0);
            this.Controls.SetChildIndex(this.buttonWaehrung, 0);
            this.Controls.SetChildIndex(this.blockHeader1, 0);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonTemplates, 0);
            this.Controls.SetChildIndex(this.buttonScan, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.labelEditor, 0);
            this.Controls.SetChildIndex(this.labelZugang, 0);
            this.Controls.SetChildIndex(this.labelAbgang, 0);
            this.Controls.SetChildIndex(this.labelBelegNr, 0);
            this.Controls.SetChildIndex(this.labelBestand, 0);
            this.Controls.SetChildIndex(this.labelSteuerSatz, 0);
            this.Controls.SetChildIndex(this.labelSteuer, 0);
            this.Controls.SetChildIndex(this.editZugang, 0);
            this.Controls.SetChildIndex(this.labelBelegDat, 0);
            this.Controls.SetChildIndex(this.dateBeleg, 0);
            this.Controls.SetChildIndex(this.editBelegNumber, 0);
            this.Controls.SetChildIndex(this.labelFinanzkonto, 0);
            this.Controls.SetChildIndex(this.labelBuchungstext, 0);
            this.Controls.SetChildIndex(this.editBuchungstext, 0);
            this.Controls.SetChildIndex(this.editKonto, 0);
            this.Controls.SetChildIndex(this.editTaxPercent, 0);
            this.Controls.SetChildIndex(this.editFinanzkonto, 0);
            this.Controls.SetChildIndex(this.editTax, 0);
            this.Controls.SetChildIndex(this.labelErlauterung, 0);
            this.Controls.SetChildIndex(this.editMemo, 0);
            this.Controls.SetChildIndex(this.labelKonto, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.editAbgang, 0);
            this.Controls.SetChildIndex(this.editBestand, 0);
            this.Controls.SetChildIndex(this.comboKonto, 0);
            this.Controls.SetChildIndex(this.buttonSplit, 0);
            this.Controls.SetChildIndex(this.buttonKS, 0);
            this.Controls.SetChildIndex(this.buttonOP, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
