using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.UI.Buchungen
{
    /// <summary>
    /// Wird bei der Erfassung einer Gutschrift eines Lieferanten verwendet.
    /// </summary>
    public class EditGVLBuchungForm : EditPersKontoBuchungForm
    {
        #region components...

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Initialisiert die Instanz.
        /// </summary>
        public EditGVLBuchungForm()
        {
            // The wait cursor is reset when the using block ends, even if InitializeComponent or a
            // resource lookup throws. The base form's constructor has already run at this point,
            // so the base controls exist and the texts set below replace the base defaults.
            using (new WaitCursor())
            {
                // Required for Windows Form Designer support

                InitializeComponent();

                // Setzt die Texte und Tooltips für Lieferanten und Kostenkonten.
                menuItemUseDefaultFaelligFromKonto.Text = Global.RES("IDS_CONDITION_FROM_KREDITOR");
                // Both menu entries get the same text, IDS_CONDITION_FROM_KREDITOR. This form sets
                // only the text; the entries' behaviour comes from the base form.
                menuItemUseDefaultSkontoFromKonto.Text = Global.RES("IDS_CONDITION_FROM_KREDITOR");

                // These two labels are set as fixed strings, not through Global.RES like the menu
                // texts and tooltips.
                labelPersKonto.Text = "LieferantenNr";
                labelSachkonto.Text = "Kostenkonto";

                // The tooltips go on the edit controls rather than the labels, so they appear
                // while the pointer is over the input field.
                toolTip.SetToolTip(editSachKonto, Global.RES("IDS_KOSTENKONTO_TOOLTIP"));
                toolTip.SetToolTip(editPersKonto, Global.RES("IDS_KREDITOR_TOOLTIP"));
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is checked for null because the InitializeComponent below never assigns
            // it. base.Dispose must run in every case so the controls of the base form are
            // released.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Gibt den BuchungsType für die Buchung zurück.
        /// Kann in einer abgeleiteten Klasse überschrieben werden.
        /// </summary>
        /// <returns>Die Art der Buchung.</returns>
        protected override BuchungsType GetBuchungsType()
        {
            // This value and GetPersKontoIstHabenNichtSoll together decide how a credit note is
            // posted. Change them together.
            return BuchungsType.GutschriftVonLieferant;
        }

        /// <summary>
        /// Gibt an ob das Buchungsfeld für den PersonenKonto-Betrag Haben oder Soll eingetragen wird.
        /// </summary>
        /// <returns>Soll wenn false, Haben wenn true.</returns>
        protected override bool GetPersKontoIstHabenNichtSoll()
        {
            // false puts the supplier account amount on the Soll side. A credit note from a
            // supplier lowers what is owed to that supplier, so this is the opposite of
            // EditRVLBuchungForm, which returns true. If only one of the two is changed, credit
            // notes and invoices post the supplier account on the same side.
            return false;
        }

        /// <summary>
        /// Gibt das PersonenKonto für die Buchung zurück.
        /// Kann in einer abgeleiteten Klasse überschrieben werden.
        /// PITS 265599
        /// </summary>
        /// <param name="iKonto">Die Kontonummer</param>
        /// <returns>Das PersonenKonto</returns>
        protected override PersonenKonto GetPersonenKonto(int iKonto)
        {
            // Only creditors are looked up here. This must stay in step with GetPersKontoType,
            // which returns Kreditor, and with GetErrorStringNoPersKonto, whose message also
            // refers to creditors.
            return AppContext.Context.DBContext.GetKreditor(iKonto);
        }

        /// <summary>
        /// Gibt die Fehlermeldung zurück wenn kein PersKonto gefunden worden ist.
        /// </summary>
        /// <returns>Die Fehlermeldung.</returns>
        protected override string GetErrorStringNoPersKonto()
        {
            return Global.RES("IDS_NO_KREDITOR");
        }

        /// <summary>
        /// Gibt den KontoTyp zurück welcher für die diese Buchung bei Sachkonten zugelässig ist.
        /// Kann in einer abgeleiteten Klasse überschrieben werden.
        /// </summary>
        /// <returns>Der erlaubte KontoTyp.</returns>
        protected override KontoType GetSachkontoType()
        {
            // Unless AllowAllSachkonten returns true, only this account type is allowed as the
            // Sachkonto.
            return KontoType.Kostenkonto;
        }

        /// <summary>
        /// Gibt zurück ob alle Kontentypen zugelassen sind.
        /// Kann in einer abgeleiteten Klasse überschrieben werden.
        /// </summary>
        /// <returns>true wenn alle zugelässig, false wenn nur bestimmte zugelässig sind.</returns>
        protected override bool AllowAllSachkonten()
        {
            // This comes from the program-wide options, not from the current Bearbeiter. It
            // applies to every user and equally to the invoice form, which reads the same option.
            return AppContext.Context.Options.AllowAllAsKostenkonto;
        }

        /// <summary>
        /// Gibt den KontoTyp zurück welcher für die diese Buchung bei Personenkonten zugelässig ist.
        /// Kann in einer abgeleiteten Klasse überschrieben werden.
        /// </summary>
        /// <returns>Der erlaubte KontoTyp.</returns>
        protected override KontoType GetPersKontoType()
        {
            return KontoType.Kreditor;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für BelegNr-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextBelegNrOptions()
        {
            // All option values are kept per user on CurrentBearbeiter, in ContextGVL fields of
            // their own. This keeps credit note settings apart from the invoice form's ContextRVL
            // fields. The int is passed through unchanged; its meaning is left to the base form.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLBelegNrOptions;
        }
        
        /// <summary>
        /// Gibt die persönlichen Einstellungen für Betrag-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextAmountOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLAmountOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für PersKonto-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextPersKontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLPersKontoOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Sachkonto-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextSachKontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLSachKontoOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Date-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextDateOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLDateOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Faellig-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextFaelligOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLFaelligOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Skonto-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextSkontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLSkontoOptions;
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Date-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextDateOptions(int value)
        {
            // Each setter first changes the shared CurrentBearbeiter and then saves the whole
            // record with SaveBearbeiter, so every option change costs one save. The field is set
            // before saving, so if SaveBearbeiter throws, the session still holds the new value.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLDateOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für BelegBetrag-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextAmountOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLAmountOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für BelegNr-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextBelegNrOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLBelegNrOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Faellig-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextFaelligOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLFaelligOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Skonto-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextSkontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLSkontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für AskForSkonto.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextAskForSkonto(bool value)
        {
            // Asking for the discount and checking for duplicates are stored as plain flags,
            // unlike the int option values above. They are written the same way, with an immediate
            // save.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLAskForSkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Duplikatsprüfung.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextCheckDuplicates(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLCheckDuplicates = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für PersKonto-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextPersKontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLPersKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Sachkonto-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextSachKontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextGVLSachKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für AskForSkonto-Optionen zurück.
        /// </summary>
        /// <returns>true wenn AskForSkonto, sonst false</returns>
        protected override bool GetContextAskForSkonto()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLAskForSkonto;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Duplikatsprüfung zurück.
        /// </summary>
        /// <returns>true wenn Duplikatsprüfung, sonst false</returns>
        protected override bool GetContextCheckDuplicates()
        {
            // Returns only the current user's own setting for this form. Another user, or the
            // invoice form, can have a different value.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextGVLCheckDuplicates;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipBetrag()
        {
            // For every Skip getter, true means the field is hidden in quick entry. Each one reads
            // its own SkipGVL flag of the current user.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLBetrag;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipDatum()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLDatum;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipBelegNr()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLBelegNr;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipPersKonto()
        {
            // The account number field reads SkipGVLLieferntenNr. The field name differs from the
            // method name, so search for that field name when changing it.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLLieferntenNr;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipFaellig()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLFaellig;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipFaelligSkonto()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLFaelligSkonto;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipSachkonto()
        {
            // The Sachkonto field uses SkipGVLKostenkonto, matching the "Kostenkonto" label set in
            // the constructor.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLKostenkonto;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipSteuerProzent()
        {
            // The tax rate and the tax amount have separate flags, so either can be hidden without
            // the other.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLSteuerProzent;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipSteuer()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLSteuer;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipBuchungstext()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLBuchungstext;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipErlaeuterung()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipGVLErlaeuterung;
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipBetrag(bool value)
        {
            // This follows the same pattern as the option setters: the flag is changed on
            // CurrentBearbeiter first, then the whole record is saved.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLBetrag = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipDatum(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLDatum = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipBelegNr(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLBelegNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipPersKonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            // This must write SkipGVLLieferntenNr, the same field GetSkipPersKonto reads. If they
            // named different fields, a hidden field would reappear the next time it is read.
            bearbeiter.SkipGVLLieferntenNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipFaellig(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLFaellig = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipFaelligSkonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLFaelligSkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipSachkonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            // This must write SkipGVLKostenkonto, the field GetSkipSachkonto reads.
            bearbeiter.SkipGVLKostenkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipSteuerProzent(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLSteuerProzent = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipSteuer(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLSteuer = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipBuchungstext(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLBuchungstext = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipErlaeuterung(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipGVLErlaeuterung = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // blockHeader1
            // 
            this.blockHeader1.Size = new System.Drawing.Size(534, 21);
            this.blockHeader1.TextRight = "Gutschrift von Lieferant";
            // 
            // EditGVLBuchungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 260);
            this.Name = "EditGVLBuchungForm";
            this.Text = "EditGVLBuchungForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
