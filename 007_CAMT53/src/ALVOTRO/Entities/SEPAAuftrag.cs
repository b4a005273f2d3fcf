using System;
using System.Collections.Generic;

namespace ALVOTRO.Entities
{
    /// <summary>
    /// Kind of a SEPA order: credit transfer (pain.001) or direct debit (pain.008).
    /// </summary>
    public enum SEPAAuftragsart
    {
        Ueberweisung,
        Lastschrift
    }

    /// <summary>
    /// Sequence type of a direct debit under its mandate.
    /// </summary>
    public enum SEPASequenz
    {
        /// <summary>Einmal-Lastschrift</summary>
        OOFF,
        /// <summary>Erstmalige Lastschrift</summary>
        FRST,
        /// <summary>Wiederholte Lastschrift</summary>
        RCUR,
        /// <summary>Letztmalige Lastschrift</summary>
        FNAL
    }

    /// <summary>
    /// An account holder with the account: name, IBAN and (optional) BIC.
    /// </summary>
    public class SEPAKonto
    {
        public string Name;
        public string IBAN;
        /// <summary>
        /// May be empty; the file then says NOTPROVIDED where the schema needs the bank.
        /// </summary>
        public string BIC;
    }

    /// <summary>
    /// One payment of a SEPA order: the counterparty (creditor of a transfer, debtor of a direct
    /// debit) with amount and purpose.
    /// </summary>
    public class SEPAZahlung : SEPAKonto
    {
        /// <summary>
        /// Amount in euros, more than zero, with at most two decimals.
        /// </summary>
        public decimal Betrag;
        /// <summary>
        /// Unstructured purpose; cut to 140 characters.
        /// </summary>
        public string Verwendungszweck;
        /// <summary>
        /// End-to-end reference (at most 35 characters); empty gives NOTPROVIDED.
        /// </summary>
        public string EndToEndId;

        // Direct debit only
        public string MandatID;
        public DateTime MandatDatum;
        public SEPASequenz Sequenz = SEPASequenz.RCUR;
        /// <summary>
        /// Business direct debit (B2B) instead of CORE.
        /// </summary>
        public bool FirmenLastschrift;
        /// <summary>
        /// The debtor moved the mandate to an account at another bank (SMNDA).
        /// </summary>
        public bool NeueBankverbindung;
    }

    /// <summary>
    /// A SEPA order as one file: the ordering party's own account, the date and the payments.
    /// </summary>
    public class SEPAAuftrag
    {
        public SEPAAuftragsart Art;
        /// <summary>
        /// Own account: the debtor of a transfer, the creditor of a direct debit.
        /// </summary>
        public SEPAKonto Auftraggeber = new SEPAKonto();
        /// <summary>
        /// Requested execution date (transfer) or collection date (direct debit).
        /// </summary>
        public DateTime Ausfuehrungsdatum = DateTime.Today;
        /// <summary>
        /// Message id (at most 35 characters); empty gives one made from the creation time.
        /// </summary>
        public string MessageID;
        /// <summary>
        /// Batch booking: the bank books the payments of a block as one sum.
        /// </summary>
        public bool Sammelbuchung = true;
        /// <summary>
        /// Transfer as instant payment (SCT Inst).
        /// </summary>
        public bool Echtzeitueberweisung;
        /// <summary>
        /// Direct debit as express (COR1) instead of CORE; not for B2B.
        /// </summary>
        public bool Eillastschrift;
        /// <summary>
        /// Creditor identifier, needed for direct debits.
        /// </summary>
        public string GlaeubigerID;
        public List<SEPAZahlung> Zahlungen = new List<SEPAZahlung>();
    }
}
