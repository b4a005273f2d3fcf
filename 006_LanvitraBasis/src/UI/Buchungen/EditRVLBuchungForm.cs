using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Buchungen
{
    /// <summary>
    /// Wird bei der Erfassung einer Rechnung eines Lieferanten verwendet.
    /// </summary>
    public class EditRVLBuchungForm : EditPersKontoBuchungForm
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
        public EditRVLBuchungForm()
        {            
            // The wait cursor is reset when the using block ends, even if InitializeComponent or a
            // resource lookup throws. The base constructor has already run, so the texts set below
            // replace the base defaults.
            using (new WaitCursor())
            {
                // Required for Windows Form Designer support

                InitializeComponent();

                // Setzt die Texte und Tooltips für Lieferanten und Kostenkonten.
                menuItemUseDefaultFaelligFromKonto.Text = Global.RES("IDS_CONDITION_FROM_KREDITOR");
                // Both menu entries get the same text, IDS_CONDITION_FROM_KREDITOR. This form sets
                // only the text, not what the entries do.
                menuItemUseDefaultSkontoFromKonto.Text = Global.RES("IDS_CONDITION_FROM_KREDITOR");

                // These two labels are set as fixed strings, not through Global.RES like the menu
                // texts and tooltips.
                labelPersKonto.Text = "LieferantenNr";
                labelSachkonto.Text = "Kostenkonto";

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
            // it. base.Dispose must run in every case so the base form's controls are released.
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
            // This value and GetPersKontoIstHabenNichtSoll together decide how an invoice is
            // posted.
            return BuchungsType.RechnungVonLieferant;
        }

        /// <summary>
        /// Gibt an ob das Buchungsfeld für den PersonenKonto-Betrag Haben oder Soll eingetragen wird.
        /// </summary>
        /// <returns>Soll wenn false, Haben wenn true.</returns>
        protected override bool GetPersKontoIstHabenNichtSoll()
        {
            // true puts the supplier account amount on the Haben side. An invoice from a supplier
            // raises what is owed to that supplier, so this is the opposite of EditGVLBuchungForm,
            // which returns false. Change both together with GetBuchungsType.
            return true;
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
            // applies to every user and equally to the credit note form.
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
            // All option values are kept per user on CurrentBearbeiter, in ContextRVL fields of
            // their own. This keeps invoice settings apart from the credit note form's ContextGVL
            // fields. The int is passed through unchanged; its meaning is left to the base form.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLBelegNrOptions;
        }
        
        /// <summary>
        /// Gibt die persönlichen Einstellungen für Betrag-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextAmountOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLAmountOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für PersKonto-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextPersKontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLPersKontoOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Sachkonto-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextSachKontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLSachKontoOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Date-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextDateOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLDateOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Faellig-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextFaelligOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLFaelligOptions;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Skonto-Optionen zurück.
        /// </summary>
        /// <returns>Die Optionen.</returns>
        protected override int GetContextSkontoOptions()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLSkontoOptions;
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
            bearbeiter.ContextRVLDateOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für BelegBetrag-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextAmountOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLAmountOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für BelegNr-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextBelegNrOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLBelegNrOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Faellig-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextFaelligOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLFaelligOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Skonto-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextSkontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLSkontoOptions = value;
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
            bearbeiter.ContextRVLAskForSkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Duplikatsprüfung.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextCheckDuplicates(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLCheckDuplicates = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für PersKonto-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextPersKontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLPersKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung für Sachkonto-Optionen.
        /// </summary>
        /// <param name="value">Die Optionen.</param>
        protected override void SetContextSachKontoOptions(int value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextRVLSachKontoOptions = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für AskForSkonto-Optionen zurück.
        /// </summary>
        /// <returns>true wenn AskForSkonto, sonst false</returns>
        protected override bool GetContextAskForSkonto()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLAskForSkonto;
        }

        /// <summary>
        /// Gibt die persönlichen Einstellungen für Duplikatsprüfung zurück.
        /// </summary>
        /// <returns>true wenn Duplikatsprüfung, sonst false</returns>
        protected override bool GetContextCheckDuplicates()
        {
            // Returns only the current user's own setting for invoices. The credit note form keeps
            // a separate flag.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.ContextRVLCheckDuplicates;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipBetrag()
        {
            // For every Skip getter, true means the field is hidden in quick entry. Each one reads
            // its own SkipRVL flag of the current user.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLBetrag;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipDatum()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLDatum;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipBelegNr()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLBelegNr;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipPersKonto()
        {
            // The account number field reads SkipRVLLieferntenNr. The field name differs from the
            // method name, so search for that field name when changing it.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLLieferntenNr;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipFaellig()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLFaellig;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipFaelligSkonto()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLFaelligSkonto;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipSachkonto()
        {
            // The Sachkonto field uses SkipRVLKostenkonto, matching the "Kostenkonto" label set in
            // the constructor.
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLKostenkonto;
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
            return bearbeiter.SkipRVLSteuerProzent;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipSteuer()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLSteuer;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipBuchungstext()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLBuchungstext;
        }

        /// <summary>
        /// Gibt die persönliche Einstellung zurück ob das Feld in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <returns>true wenn ausblenden, sonst false.</returns>
        protected override bool GetSkipErlaeuterung()
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            return bearbeiter.SkipRVLErlaeuterung;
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
            bearbeiter.SkipRVLBetrag = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipDatum(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLDatum = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipBelegNr(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLBelegNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipPersKonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            // This must write SkipRVLLieferntenNr, the same field GetSkipPersKonto reads. If they
            // named different fields, a hidden field would reappear the next time it is read.
            bearbeiter.SkipRVLLieferntenNr = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipFaellig(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLFaellig = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipFaelligSkonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLFaelligSkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipSachkonto(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            // This must write SkipRVLKostenkonto, the field GetSkipSachkonto reads.
            bearbeiter.SkipRVLKostenkonto = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipSteuerProzent(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLSteuerProzent = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipSteuer(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLSteuer = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipBuchungstext(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLBuchungstext = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Setzt die persönliche Einstellung des Feldes in der schnellen Erfassung angezeigt werden soll.
        /// </summary>
        /// <param name="value">true wenn ausblenden, sonst false.</param>
        protected override void SetSkipErlaeuterung(bool value)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.SkipRVLErlaeuterung = value;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        /// <summary>
        /// Speichert die aktuelle Buchung. Nach dem Speichern kann die Buchung ausgelesen werden.
        /// </summary>
        /// <returns></returns>
        protected override bool Save()
        {
            // PITS 1013182.
            // Für Rechnungen von Lieferanten
            if (AppContext.Context.Options.AutoPaymentBlock == true)
            {
                // Only when the program-wide AutoPaymentBlock option is on, the current posting's
                // status is set to OP_KZ_ZSPERRE before the base save runs. This puts the payment
                // block in place when the base form saves. With the option off, the status is left
                // as it was. Only supplier invoices do this; the credit note form does not
                // override Save.
                AppContext.Context.CurrentBuchung.Status = OPStatusEnum.OP_KZ_ZSPERRE;
            }

            // The result of base.Save is returned unchanged. The status set above stays on
            // CurrentBuchung even when base.Save returns false.
            return base.Save();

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
            // buttonKS
            // 
            this.buttonKS.FlatAppearance.BorderSize = 0;
            // 
            // buttonSplit
            // 
            this.buttonSplit.FlatAppearance.BorderSize = 0;
            // 
            // labelErlauterung
            // 
            this.labelErlauterung.Size = new System.Drawing.Size(88, 20);
            // 
            // blockHeader1
            // 
            this.blockHeader1.Size = new System.Drawing.Size(534, 21);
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
            this.blockHeader1.TextRight = "Rechnung von Lieferant";
            // 
            // EditRVLBuchungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 260);
            this.Name = "EditRVLBuchungForm";
            this.Text = "EditRVLBuchungForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
