/*
 * A booking-entry form for one booking kind. It inherits all entry logic from
 * EditPersKontoBuchungForm and supplies only the fixed answers that logic asks for: the booking
 * type, the side the personal account is booked on, which account kinds are offered, and how an
 * entered number becomes a personal-account object. The remaining overrides map each per-field
 * context option and skip flag of the base form onto a GAK-prefixed property of the current
 * Bearbeiter. Getters read that in-memory object. Setters change it and then persist the whole
 * Bearbeiter through DBContext.SaveBearbeiter, so a choice made in this form is kept for the same
 * user.
 */
using Lanvitra.Basis.Enums;
using System;

namespace Lanvitra.Basis.UI.Buchungen {

    /// <summary>
    /// Holds no state of its own; every value comes from constants, resources, application options
    /// or the current Bearbeiter.
    /// </summary>
    public class EditGAKBuchungForm : EditPersKontoBuchungForm {

        public EditGAKBuchungForm() {
            // The using block disposes the WaitCursor when setup finishes, including when
            // InitializeComponent throws.
            using (new WaitCursor()) {
                InitializeComponent();

                // Tooltip texts are looked up by resource key through Global.RES, so they follow
                // the resource table rather than being fixed in code.
                toolTip.SetToolTip(editSachKonto, Global.RES("IDS_ERLOESKONTO_TOOLTIP"));
                toolTip.SetToolTip(editPersKonto, Global.RES("IDS_DEBITOR_TOOLTIP"));

            }
        }

        protected override BuchungsType GetBuchungsType() {
            return BuchungsType.GutschriftAnKunde;
        }

        /// <summary>
        /// Returning true tells the base form to book the personal account on the Haben side rather
        /// than Soll for this booking type.
        /// </summary>
        protected override bool GetPersKontoIstHabenNichtSoll() {
            return true;
        }

        /// <summary>
        /// Numbers are resolved through GetDebitor, which matches GetPersKontoType returning
        /// Debitor; if the account kind is changed, change both together.
        /// </summary>
        protected override Objekte.Konten.PersonenKonto GetPersonenKonto(int iKonto) {
            return AppContext.Context.DBContext.GetDebitor(iKonto);
        }

        /// <summary>
        /// Message text the base form can use when no personal account object is available for the
        /// entered number.
        /// </summary>
        protected override string GetErrorStringNoPersKonto() {
            return Global.RES("IDS_NO_DEBITOR");
        }

        /// <summary>
        /// Restricts the Sachkonto field to Erloeskonto accounts unless AllowAllSachkonten returns
        /// true.
        /// </summary>
        protected override KontoType GetSachkontoType() {
            return KontoType.Erloeskonto;
        }

        protected override bool AllowAllSachkonten() {
            // Unlike the context and skip values below, this comes from the application-wide
            // Options, not from the current Bearbeiter, so it is the same for every user.
            return AppContext.Context.Options.AllowAllAsErloeskonto;
        }

        protected override KontoType GetPersKontoType() {
            return KontoType.Debitor;
        }

        #region Context

        /// <summary>
        /// Each getter reads CurrentBearbeiter anew on every call, so a value written by the
        /// matching setter is seen at once without reloading.
        /// </summary>
        protected override int GetContextBelegNrOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKBelegNrOptions;
        }

        protected override int GetContextAmountOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKAmountOptions;
        }
        protected override int GetContextPersKontoOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKPersKontoOptions;
        }
        protected override int GetContextSachKontoOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKSachKontoOptions;
        }
        protected override int GetContextDateOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKDateOptions;
        }
        protected override int GetContextFaelligOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKFaelligOptions;
        }
        protected override int GetContextSkontoOptions() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKSkontoOptions;
        }

        /// <summary>
        /// The property is assigned before SaveBearbeiter; the reverse order would store the old
        /// value. Each setter saves the complete Bearbeiter, so every single change costs one
        /// database write.
        /// </summary>
        protected override void SetContextDateOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKDateOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextAmountOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKAmountOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextBelegNrOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKBelegNrOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextFaelligOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKFaelligOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        protected override void SetContextSkontoOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKSkontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        /// <summary>
        /// The two boolean context flags follow the same write-then-save pattern as the integer
        /// options above.
        /// </summary>
        protected override void SetContextAskForSkonto(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKAskForSkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        protected override void SetContextCheckDuplicates(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKCheckDuplicates = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        protected override void SetContextPersKontoOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKPersKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetContextSachKontoOptions(int value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGAKSachKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Pairs with SetContextAskForSkonto; both must use the same Bearbeiter property or a
        /// stored choice would not be read back.
        /// </summary>
        protected override bool GetContextAskForSkonto() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKAskForSkonto;
        }
        protected override bool GetContextCheckDuplicates() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGAKCheckDuplicates;
        }

        /// <summary>
        /// Skip getters return the stored flag for one input field; the base form decides what
        /// skipping means.
        /// </summary>
        protected override bool GetSkipBetrag() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKBetrag;
        }

        protected override bool GetSkipDatum() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKDatum;
        }
        protected override bool GetSkipBelegNr() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKBelegNr;
        }

        /// <summary>
        /// Method and property names differ here: the PersKonto skip flag is stored in
        /// SkipGAKKundenNr. Keep getter and setter on the same property.
        /// </summary>
        protected override bool GetSkipPersKonto() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKKundenNr;
        }

        protected override bool GetSkipFaellig() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKFaellig;
        }

        protected override bool GetSkipFaelligSkonto() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKFaelligSkonto;
        }

        /// <summary>
        /// Likewise the Sachkonto skip flag is stored in SkipGAKErloeskonto.
        /// </summary>
        protected override bool GetSkipSachkonto() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKErloeskonto;
        }

        protected override bool GetSkipSteuerProzent() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKSteuerProzent;
        }

        protected override bool GetSkipSteuer() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKSteuer;
        }

        protected override bool GetSkipBuchungstext() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKBuchungstext;
        }

        protected override bool GetSkipErlaeuterung() {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGAKErlaeuterung;
        }

        #endregion

        #region Context

        /// <summary>
        /// This region holds the skip-flag setters; each writes the flag and then persists the
        /// Bearbeiter, as the context setters do.
        /// </summary>
        protected override void SetSkipBetrag(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKBetrag = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipDatum(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKDatum = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        protected override void SetSkipBelegNr(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKBelegNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Must write SkipGAKKundenNr, the same property GetSkipPersKonto reads.
        /// </summary>
        protected override void SetSkipPersKonto(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKKundenNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipFaellig(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKFaellig = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipFaelligSkonto(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKFaelligSkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Must write SkipGAKErloeskonto, the same property GetSkipSachkonto reads.
        /// </summary>
        protected override void SetSkipSachkonto(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKErloeskonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipSteuerProzent(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKSteuerProzent = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipSteuer(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKSteuer = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipBuchungstext(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKBuchungstext = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        protected override void SetSkipErlaeuterung(bool value) {
            var bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGAKErlaeuterung = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }
        #endregion
        #region component code

        /// <summary>
        /// Disposes the container created in InitializeComponent before handing over to the base
        /// class, which releases the inherited controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs after the base constructor, so blockHeader1 already exists here; the header width
        /// of 534 matches the client width of 534. The cast to Control makes the assignment use
        /// Control.Size even if the header's own type declares a member named Size.
        /// </summary>
        void InitializeComponent() {
            ((System.Windows.Forms.Control)this.blockHeader1).Size = new System.Drawing.Size(534, 21);
            this.blockHeader1.TextRight = "Gutschrift an Kunde";
            this.components = new System.ComponentModel.Container();
            this.ClientSize = new System.Drawing.Size(534, 260);
            this.Text = "EditGAKBuchungForm";
            this.Padding = new System.Windows.Forms.Padding(0);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        /// <summary>
        /// Created in InitializeComponent and released in Dispose; it holds any components this
        /// form adds.
        /// </summary>
        System.ComponentModel.IContainer components;
        #endregion
    }

}
