using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;


namespace CAMT52
{
    /// <summary>
    /// BranchData3.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BranchData3", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BranchData3 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string idField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string leiField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string nmField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private PostalAddress24 pstlAdrField;

        /// <summary>
        /// Unique and unambiguous identification of a branch of a financial institution.
        /// </summary>
        [XmlElement("Id")]
        [MinLength(1), MaxLength(35)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <summary>
        /// Legal entity identifier of the branch.
        /// </summary>
        [XmlElement("LEI")]
        [RegularExpression("[A-Z0-9]{18,18}[0-9]{2,2}")]
        public string Lei {
            get {
                return this.leiField;
            }
            set {
                this.leiField = value;
            }
        }

        /// <summary>
        /// Name by which a party is known and which is usually used to identify that party.
        /// </summary>
        [XmlElement("Nm")]
        [MinLength(1), MaxLength(140)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }

        /// <summary>
        /// Information that locates and identifies a specific address, as defined by postal services or in free format text.
        /// </summary>
        [XmlElement("PstlAdr")]
        public PostalAddress24 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }
    }
    
    /// <summary>
    /// CashAccount38.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("CashAccount38", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashAccount38 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private AccountIdentification4Choice idField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CashAccountType2Choice tpField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string ccyField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string nmField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ProxyAccountIdentification1 prxyField;

        /// <summary>
        /// Identifier[*Required]: Unique identification of an account, as assigned by the account servicer.
        /// </summary>
        [XmlElement("Id")]
        [Required]
        public AccountIdentification4Choice Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <summary>
        /// Type: Specifies the nature, or use of the account.
        /// </summary>
        [XmlElement("Tp")]
        public CashAccountType2Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }

        /// <summary>
        /// Currency: Identification of the currency in which the account is held.
        /// </summary>
        [XmlElement("Ccy")]
        [RegularExpression("[A-Z]{3,3}")]
        public string Ccy {
            get {
                return this.ccyField;
            }
            set {
                this.ccyField = value;
            }
        }

        /// <summary>
        /// Name: Name of the account, as assigned by the account servicer.
        /// </summary>
        [XmlElement("Nm")]
        [MinLength(1), MaxLength(70)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }

        /// <summary>
        /// Proxy: Identification assigned by an institution to identify an account. This identification is a proxy to the account identification
        /// </summary>
        [XmlElement("Prxy")]
        public ProxyAccountIdentification1 Prxy {
            get {
                return this.prxyField;
            }
            set {
                this.prxyField = value;
            }
        }
    }
    
    /// <summary>
    /// CashBalance8.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("CashBalance8", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashBalance8 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CreditLine3> cdtLineField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BalanceType13 tpField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ActiveOrHistoricCurrencyAndAmount amtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CreditDebitCode cdtDbtIndField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DateAndDateTime2Choice dtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashAvailability1> avlbtyField;

        public CashBalance8() {
            this.cdtLineField = new System.Collections.ObjectModel.Collection<CreditLine3>();
            this.avlbtyField = new System.Collections.ObjectModel.Collection<CashAvailability1>();
        }

        /// <summary>
        /// Type[*Required]: Specifies the characteristics of the cash balance.
        /// </summary>
        [XmlElement("Tp")]
        [Required]
        public BalanceType13 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }

        /// <summary>
        /// CrdtLines: Set of elements used to provide information on the available line of credit for the account owner.
        /// </summary>
        [XmlElement("CdtLine")]
        public System.Collections.ObjectModel.Collection<CreditLine3> CdtLine {
            get {
                return this.cdtLineField;
            }
            private set {
                this.cdtLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtLineSpecified {
            get {
                return (this.CdtLine.Count != 0);
            }
        }

        /// <summary>
        /// Amount[*Required]: Amount of money of the cash balance.
        /// </summary>
        [XmlElement("Amt")]
        [Required]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }

        /// <summary>
        /// CreditDebitIndicator[*Required]: Indicates whether the balance is a credit or a debit balance. A zero balance is considered to be a credit balance.
        /// </summary>
        [XmlElement("CdtDbtInd")]
        [Required]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }

        /// <summary>
        /// Date[*Required]: Particular (closing) date of the balance. If there is no time present, it is to be considered as start of day.
        /// </summary>
        [XmlElement("Dt")]
        [Required]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }

        /// <summary>
        /// Availability: Amount of money that is available to the account owner.
        /// </summary>
        [XmlElement("Avlbty")]
        public System.Collections.ObjectModel.Collection<CashAvailability1> Avlbty {
            get {
                return this.avlbtyField;
            }
            private set {
                this.avlbtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlbtySpecified {
            get {
                return (this.Avlbty.Count != 0);
            }
        }
    }
    
    /// <summary>
    /// BalanceType13.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BalanceType13", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BalanceType13 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BalanceType10Choice cdOrPrtryField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BalanceSubType1Choice subTpField;

        /// <summary>
        /// CodeOrProprietary[*Required]: Set of elements used to fully identify the type of cash balance.
        /// </summary>
        [XmlElement("CdOrPrtry")]
        [Required]
        public BalanceType10Choice CdOrPrtry {
            get {
                return this.cdOrPrtryField;
            }
            set {
                this.cdOrPrtryField = value;
            }
        }

        /// <summary>
        /// SubType: Set of elements used to further identify the type of cash balance.
        /// </summary>
        [XmlElement("SubTp")]
        public BalanceSubType1Choice SubTp {
            get {
                return this.subTpField;
            }
            set {
                this.subTpField = value;
            }
        }
    }
    
    /// <summary>
    /// BalanceType10Choice.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BalanceType10Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BalanceType10Choice {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string prtryField;

        /// <summary>
        /// Code: Specifies the cash balance type by means of a code.
        /// </summary>
        [XmlElement("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// Proprietary: Specifies the cash balance type using a proprietary code.
        /// </summary>
        [XmlElement("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// BalanceSubType1Choice.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BalanceSubType1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BalanceSubType1Choice {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string prtryField;

        /// <summary>
        /// Code: Specifies the cash balance sub type by means of a code.
        /// </summary>
        [XmlElement("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// Proprietary: Specifies the cash balance sub type using a proprietary code.
        /// </summary>
        [XmlElement("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// CreditLine3.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("CreditLine3", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CreditLine3 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool inclField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CreditLineType1Choice tpField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ActiveOrHistoricCurrencyAndAmount amtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DateAndDateTime2Choice dtField;

        /// <summary>
        /// Included[*Required]: Indicates whether the balance includes the line of credit. 'true' to include; 'false' to exclude.
        /// </summary>
        [XmlElement("Incl")]
        [Required]
        public bool Incl {
            get {
                return this.inclField;
            }
            set {
                this.inclField = value;
            }
        }

        /// <summary>
        /// Type: Line of credit type.
        /// </summary>
        [XmlElement("Tp")]
        public CreditLineType1Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }

        /// <summary>
        /// Amount: Amount of credit provided.
        /// </summary>
        [XmlElement("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }

        /// <summary>
        /// Date: Applicable date for the credit line.
        /// </summary>
        [XmlElement("Dt")]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
    }
    
    /// <summary>
    /// CreditLineType1Choice.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("CreditLineType1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CreditLineType1Choice {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string prtryField;

        /// <summary>
        /// Code: Line of credit type in code.
        /// </summary>
        [XmlElement("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// Proprietary: Line of credit type in proprietary form.
        /// </summary>
        [XmlElement("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// DateAndDateTime2Choice.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("DateAndDateTime2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class DateAndDateTime2Choice {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.DateTime dtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.DateTime dtTmField;

        /// <summary>
        /// Date: Date in ISO 8601 format.
        /// </summary>
        [XmlElement("Dt", DataType = "date")]
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtSpecified { get; set; }

        /// <summary>
        /// DateTime: Date and time in ISO 8601 format.
        /// </summary>
        [XmlElement("DtTm", DataType = "dateTime")]
        public System.DateTime DtTm {
            get {
                return this.dtTmField;
            }
            set {
                this.dtTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtTmSpecified { get; set; }
    }
    
    /// <summary>
    /// CashAvailability1.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("CashAvailability1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashAvailability1 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CashAvailabilityDate1Choice dtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ActiveOrHistoricCurrencyAndAmount amtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CreditDebitCode cdtDbtIndField;

        /// <summary>
        /// Date[*Required]: Indicates when the amount of money will become available.
        /// </summary>
        [XmlElement("Dt")]
        [Required]
        public CashAvailabilityDate1Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }

        /// <summary>
        /// Amount[*Required]: Identifies the available amount.
        /// </summary>
        [XmlElement("Amt")]
        [Required]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }

        /// <summary>
        /// CreditDebitIndicator[*Required]: Indicates whether the availability balance is a credit or a debit balance.
        /// </summary>
        [XmlElement("CdtDbtInd")]
        [Required]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
    }
    
    /// <summary>
    /// CashAvailabilityDate1Choice.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("CashAvailabilityDate1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashAvailabilityDate1Choice {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string nbOfDaysField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.DateTime actlDtField;

        /// <summary>
        /// NumberOfDays: Elapsed time in days until the amount is available.
        /// </summary>
        [XmlElement("NbOfDays")]
        [RegularExpression("[\\+]{0,1}[0-9]{1,15}")]
        public string NbOfDays {
            get {
                return this.nbOfDaysField;
            }
            set {
                this.nbOfDaysField = value;
            }
        }

        /// <summary>
        /// ActualDate: Specific date when the amount is expected to be available. Can be used for forecast balances.
        /// </summary>
        [XmlElement("ActlDt", DataType = "date")]
        public System.DateTime ActlDt {
            get {
                return this.actlDtField;
            }
            set {
                this.actlDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActlDtSpecified { get; set; }
    }
    
    /// <summary>
    /// TotalTransactions6.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("TotalTransactions6", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TotalTransactions6 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private NumberAndSumOfTransactions4 ttlNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private NumberAndSumOfTransactions1 ttlCdtNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private NumberAndSumOfTransactions1 ttlDbtNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TotalsPerBankTransactionCode5> ttlNtriesPerBkTxCdField;

        public TotalTransactions6() {
            this.ttlNtriesPerBkTxCdField = new System.Collections.ObjectModel.Collection<TotalsPerBankTransactionCode5>();
        }

        /// <summary>
        /// TotalEntries: Total number and sum of entries included in the entry report or entry resource.
        /// </summary>
        [XmlElement("TtlNtries")]
        public NumberAndSumOfTransactions4 TtlNtries {
            get {
                return this.ttlNtriesField;
            }
            set {
                this.ttlNtriesField = value;
            }
        }

        /// <summary>
        /// TotalCreditEntries: Total number and sum of credit entries included in the entry report or entry resource.
        /// </summary>
        [XmlElement("TtlCdtNtries")]
        public NumberAndSumOfTransactions1 TtlCdtNtries {
            get {
                return this.ttlCdtNtriesField;
            }
            set {
                this.ttlCdtNtriesField = value;
            }
        }

        /// <summary>
        /// TotalDebitEntries: Total number and sum of debit entries included in the entry report or entry resource.
        /// </summary>
        [XmlElement("TtlDbtNtries")]
        public NumberAndSumOfTransactions1 TtlDbtNtries {
            get {
                return this.ttlDbtNtriesField;
            }
            set {
                this.ttlDbtNtriesField = value;
            }
        }

        /// <summary>
        /// TotalsPerBankTransactionCode: Total number and sum, reported by bank transaction code.
        /// </summary>
        [XmlElement("TtlNtriesPerBkTxCd")]
        public System.Collections.ObjectModel.Collection<TotalsPerBankTransactionCode5> TtlNtriesPerBkTxCd {
            get {
                return this.ttlNtriesPerBkTxCdField;
            }
            private set {
                this.ttlNtriesPerBkTxCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TtlNtriesPerBkTxCdSpecified {
            get {
                return (this.TtlNtriesPerBkTxCd.Count != 0);
            }
        }
    }
    
    /// <summary>
    /// NumberAndSumOfTransactions4.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("NumberAndSumOfTransactions4", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class NumberAndSumOfTransactions4 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string nbOfNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private decimal sumField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private AmountAndDirection35 ttlNetNtryField;

        /// <summary>
        /// NumberOfEntries: Number of individual entries included in the report or entry resource.
        /// </summary>
        [XmlElement("NbOfNtries")]
        [RegularExpression("[0-9]{1,15}")]
        public string NbOfNtries {
            get {
                return this.nbOfNtriesField;
            }
            set {
                this.nbOfNtriesField = value;
            }
        }

        /// <summary>
        /// Sum: Total of all individual entries included in the report or entry resource.
        /// </summary>
        [XmlElement("Sum")]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified { get; set; }

        /// <summary>
        /// TotalNetEntryAmount: Total of all entries included in the report or entry resource, in the total entries number of decimals of the currency, and group status (credit/debit) along with the currency code. Credit entries have a positive sign, and debit entries a negative sign when added to the total.
        /// </summary>
        [XmlElement("TtlNetNtry")]
        public AmountAndDirection35 TtlNetNtry {
            get {
                return this.ttlNetNtryField;
            }
            set {
                this.ttlNetNtryField = value;
            }
        }
    }
    
    /// <summary>
    /// AmountAndDirection35.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("AmountAndDirection35", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AmountAndDirection35 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private decimal amtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CreditDebitCode cdtDbtIndField;

        /// <summary>
        /// Amount[*Required]: Value of the amount added or subtracted.
        /// </summary>
        [XmlElement("Amt")]
        [Required]
        public decimal Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }

        /// <summary>
        /// CreditDebitIndicator[*Required]: Indication whether the amount, taken as a whole, is added or subtracted.
        /// </summary>
        [XmlElement("CdtDbtInd")]
        [Required]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
    }
    
    /// <summary>
    /// NumberAndSumOfTransactions1.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("NumberAndSumOfTransactions1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class NumberAndSumOfTransactions1 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string nbOfNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private decimal sumField;

        /// <summary>
        /// NumberOfEntries: Number of individual entries included in the report or entry resource.
        /// </summary>
        [XmlElement("NbOfNtries")]
        [RegularExpression("[0-9]{1,15}")]
        public string NbOfNtries {
            get {
                return this.nbOfNtriesField;
            }
            set {
                this.nbOfNtriesField = value;
            }
        }

        /// <summary>
        /// Sum: Total of all individual entries included in the report or entry resource.
        /// </summary>
        [XmlElement("Sum")]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified { get; set; }
    }
    
    /// <summary>
    /// TotalsPerBankTransactionCode5.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("TotalsPerBankTransactionCode5", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TotalsPerBankTransactionCode5 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string nbOfNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private decimal sumField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private AmountAndDirection35 ttlNetNtryField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private NumberAndSumOfTransactions1 cdtNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private NumberAndSumOfTransactions1 dbtNtriesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool fcstIndField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BankTransactionCodeStructure4 bkTxCdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashAvailability1> avlbtyField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DateAndDateTime2Choice dtField;

        public TotalsPerBankTransactionCode5() {
            this.avlbtyField = new System.Collections.ObjectModel.Collection<CashAvailability1>();
        }

        /// <summary>
        /// NumberOfEntries: Number of individual entries.
        /// </summary>
        [XmlElement("NbOfNtries")]
        [RegularExpression("[0-9]{1,15}")]
        public string NbOfNtries {
            get {
                return this.nbOfNtriesField;
            }
            set {
                this.nbOfNtriesField = value;
            }
        }

        /// <summary>
        /// Sum: Total of all individual entries.
        /// </summary>
        [XmlElement("Sum")]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified { get; set; }

        /// <summary>
        /// TotalNetEntryAmount: Total of all entries included in the report or entry resource, in the total entries number of decimals of the currency, and group status (credit/debit) along with the currency code. Credit entries have a positive sign, and debit entries a negative sign when added to the total.
        /// </summary>
        [XmlElement("TtlNetNtry")]
        public AmountAndDirection35 TtlNetNtry {
            get {
                return this.ttlNetNtryField;
            }
            set {
                this.ttlNetNtryField = value;
            }
        }

        /// <summary>
        /// CreditEntries: Total number and sum of credit entries for a given transaction code.
        /// </summary>
        [XmlElement("CdtNtries")]
        public NumberAndSumOfTransactions1 CdtNtries {
            get {
                return this.cdtNtriesField;
            }
            set {
                this.cdtNtriesField = value;
            }
        }

        /// <summary>
        /// DebitEntries: Total number and sum of debit entries for a given transaction code.
        /// </summary>
        [XmlElement("DbtNtries")]
        public NumberAndSumOfTransactions1 DbtNtries {
            get {
                return this.dbtNtriesField;
            }
            set {
                this.dbtNtriesField = value;
            }
        }

        /// <summary>
        /// Indicates whether the totals are forecast.
        /// </summary>
        [XmlElement("FcstInd")]
        public bool FcstInd {
            get {
                return this.fcstIndField;
            }
            set {
                this.fcstIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FcstIndSpecified { get; set; }

        /// <summary>
        /// BankTransactionCode[*Required]: Set of elements used to define the banking transaction type.
        /// </summary>
        [XmlElement("BkTxCd")]
        [Required]
        public BankTransactionCodeStructure4 BkTxCd {
            get {
                return this.bkTxCdField;
            }
            set {
                this.bkTxCdField = value;
            }
        }

        /// <summary>
        /// Availibility: Specifies when amounts are expected to be available.
        /// </summary>
        [XmlElement("Avlbty")]
        public System.Collections.ObjectModel.Collection<CashAvailability1> Avlbty {
            get {
                return this.avlbtyField;
            }
            private set {
                this.avlbtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlbtySpecified {
            get {
                return (this.Avlbty.Count != 0);
            }
        }

        /// <summary>
        /// Date: Date of the totals.
        /// </summary>
        [XmlElement("Dt")]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
    }
    
    /// <summary>
    /// BankTransactionCodeStructure4.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BankTransactionCodeStructure4", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BankTransactionCodeStructure4 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BankTransactionCodeStructure5 domnField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ProprietaryBankTransactionCodeStructure1 prtryField;

        /// <summary>
        /// Domain: Specifies the high level grouping of a business area.
        /// </summary>
        [XmlElement("Domn")]
        public BankTransactionCodeStructure5 Domn {
            get {
                return this.domnField;
            }
            set {
                this.domnField = value;
            }
        }

        /// <summary>
        /// Proprietary: Specifies the proprietary bank transaction code to identify the underlying banking business transaction type.
        /// </summary>
        [XmlElement("Prtry")]
        public ProprietaryBankTransactionCodeStructure1 Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// BankTransactionCodeStructure5.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BankTransactionCodeStructure5", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BankTransactionCodeStructure5 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BankTransactionCodeStructure6 fmlyField;

        /// <summary>
        /// Code[*Required]: Specifies the high level grouping of a business area.
        /// </summary>
        [XmlElement("Cd")]
        [Required]
        [MinLength(1), MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// Family[*Required]: Set of elements used to fully identify a family.
        /// </summary>
        [XmlElement("Fmly")]
        [Required]
        public BankTransactionCodeStructure6 Fmly {
            get {
                return this.fmlyField;
            }
            set {
                this.fmlyField = value;
            }
        }
    }
    
    /// <summary>
    /// BankTransactionCodeStructure6.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("BankTransactionCodeStructure6", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BankTransactionCodeStructure6 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string subFmlyCdField;

        /// <summary>
        /// Code[*Required]: Specifies the family within a domain.
        /// </summary>
        [XmlElement("Cd")]
        [Required]
        [MinLength(1), MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// SubFamilyCode[*Required]: Specifies the sub product family, which is a further sub-classification.
        /// </summary>
        [XmlElement("SubFmlyCd")]
        [Required]
        [MinLength(1), MaxLength(4)]
        public string SubFmlyCd {
            get {
                return this.subFmlyCdField;
            }
            set {
                this.subFmlyCdField = value;
            }
        }
    }
    
    /// <summary>
    /// ProprietaryBankTransactionCodeStructure1.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("ProprietaryBankTransactionCodeStructure1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryBankTransactionCodeStructure1 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string issrField;

        /// <summary>
        /// Code[*Required]: Exact definition of a proprietary bank transaction code.
        /// </summary>
        [XmlElement("Cd")]
        [Required]
        [MinLength(1), MaxLength(35)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// Issuer: Entity that assigns the bank transaction code.
        /// </summary>
        [XmlElement("Issr")]
        [MinLength(1), MaxLength(35)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }
    
    /// <summary>
    /// ReportEntry10.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("ReportEntry10", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ReportEntry10 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string ntryRefField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ActiveOrHistoricCurrencyAndAmount amtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CreditDebitCode cdtDbtIndField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool rvslIndField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private EntryStatus1Choice stsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DateAndDateTime2Choice bookgDtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DateAndDateTime2Choice valDtField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string acctSvcrRefField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashAvailability1> avlbtyField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private BankTransactionCodeStructure4 bkTxCdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool comssnWvrIndField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private MessageIdentification2 addtlInfIndField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private AmountAndCurrencyExchange3 amtDtlsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Charges6 chrgsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private TechnicalInputChannel1Choice techInptChanlField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private TransactionInterest4 intrstField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private CardEntry4 cardTxField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EntryDetails9> ntryDtlsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string addtlNtryInfField;

        public ReportEntry10() {
            this.avlbtyField = new System.Collections.ObjectModel.Collection<CashAvailability1>();
            this.ntryDtlsField = new System.Collections.ObjectModel.Collection<EntryDetails9>();
        }

        /// <summary>
        /// EntryReference: Unique reference for the entry.
        /// </summary>
        [XmlElement("NtryRef")]
        [MinLength(1), MaxLength(35)]
        public string NtryRef {
            get {
                return this.ntryRefField;
            }
            set {
                this.ntryRefField = value;
            }
        }

        /// <summary>
        /// Amount[*Required]: Amount of money handled or transported by the transaction.
        /// </summary>
        [XmlElement("Amt")]
        [Required]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }

        /// <summary>
        /// CreditDebitIndicator[*Required]: Indicates whether the amount is a credit or a debit entry.
        /// </summary>
        [XmlElement("CdtDbtInd")]
        [Required]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }

        /// <summary>
        /// ReversalIndicator: Indicates whether the underlying money movement is the consequence of a reversal.
        /// </summary>
        [XmlElement("RvslInd")]
        public bool RvslInd {
            get {
                return this.rvslIndField;
            }
            set {
                this.rvslIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvslIndSpecified { get; set; }

        /// <summary>
        /// Status[*Required]: Status of an entry or individual transaction included in an entry.
        /// </summary>
        [XmlElement("Sts")]
        [Required]
        public EntryStatus1Choice Sts {
            get {
                return this.stsField;
            }
            set {
                this.stsField = value;
            }
        }

        /// <summary>
        /// BookingDate: Date and time when an entry is posted to an account on the account servicer's books.
        /// </summary>
        [XmlElement("BookgDt")]
        public DateAndDateTime2Choice BookgDt {
            get {
                return this.bookgDtField;
            }
            set {
                this.bookgDtField = value;
            }
        }

        /// <summary>
        /// ValueDate: Date and time when assets become available to the account owner in case of a credit entry, or when assets cease to be available to the account owner in case of a debit entry.
        /// </summary>
        [XmlElement("ValDt")]
        public DateAndDateTime2Choice ValDt {
            get {
                return this.valDtField;
            }
            set {
                this.valDtField = value;
            }
        }

        /// <summary>
        /// AccountServicerReference: Unique reference, as assigned by the account servicing institution, to unambiguously identify the entry.
        /// </summary>
        [XmlElement("AcctSvcrRef")]
        [MinLength(1), MaxLength(35)]
        public string AcctSvcrRef {
            get {
                return this.acctSvcrRefField;
            }
            set {
                this.acctSvcrRefField = value;
            }
        }

        /// <summary>
        /// Availability: Amount and source of availability.
        /// </summary>
        [XmlElement("Avlbty")]
        public System.Collections.ObjectModel.Collection<CashAvailability1> Avlbty {
            get {
                return this.avlbtyField;
            }
            private set {
                this.avlbtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlbtySpecified {
            get {
                return (this.Avlbty.Count != 0);
            }
        }

        /// <summary>
        /// BankTransactionCode[*Required]: Set of elements used to define the banking transaction type.
        /// </summary>
        [XmlElement("BkTxCd")]
        [Required]
        public BankTransactionCodeStructure4 BkTxCd {
            get {
                return this.bkTxCdField;
            }
            set {
                this.bkTxCdField = value;
            }
        }

        /// <summary>
        /// CommissionWaiverIndicator: Indicates whether the entry was executed under a commission waiver.
        /// </summary>
        [XmlElement("ComssnWvrInd")]
        public bool ComssnWvrInd {
            get {
                return this.comssnWvrIndField;
            }
            set {
                this.comssnWvrIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComssnWvrIndSpecified { get; set; }

        /// <summary>
        /// AdditionalInformationIndicator: Identifies about what kind of fine details additional information will be returned.
        /// </summary>
        [XmlElement("AddtlInfInd")]
        public MessageIdentification2 AddtlInfInd {
            get {
                return this.addtlInfIndField;
            }
            set {
                this.addtlInfIndField = value;
            }
        }

        /// <summary>
        /// AmountDetails: Set of elements used to provide details on the original transaction currency and exchange rate.
        /// </summary>
        [XmlElement("AmtDtls")]
        public AmountAndCurrencyExchange3 AmtDtls {
            get {
                return this.amtDtlsField;
            }
            set {
                this.amtDtlsField = value;
            }
        }

        /// <summary>
        /// Charges: Set of elements used to provide details on charges included in the entry amount.
        /// </summary>
        [XmlElement("Chrgs")]
        public Charges6 Chrgs {
            get {
                return this.chrgsField;
            }
            set {
                this.chrgsField = value;
            }
        }

        /// <summary>
        /// TechnicalInputChannel: Specifies the technical channel through which the payment instruction was processed.
        /// </summary>
        [XmlElement("TechInptChanl")]
        public TechnicalInputChannel1Choice TechInptChanl {
            get {
                return this.techInptChanlField;
            }
            set {
                this.techInptChanlField = value;
            }
        }

        /// <summary>
        /// Interest: Set of elements related to interest applied to an entry.
        /// </summary>
        [XmlElement("Intrst")]
        public TransactionInterest4 Intrst {
            get {
                return this.intrstField;
            }
            set {
                this.intrstField = value;
            }
        }

        /// <summary>
        /// CardTransaction: Set of elements used to describe a card transaction.
        /// </summary>
        [XmlElement("CardTx")]
        public CardEntry4 CardTx {
            get {
                return this.cardTxField;
            }
            set {
                this.cardTxField = value;
            }
        }

        /// <summary>
        /// EntryDetails: Set of elements used to provide the details to the entry.
        /// </summary>
        [XmlElement("NtryDtls")]
        public System.Collections.ObjectModel.Collection<EntryDetails9> NtryDtls {
            get {
                return this.ntryDtlsField;
            }
            private set {
                this.ntryDtlsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NtryDtlsSpecified {
            get {
                return (this.NtryDtls.Count != 0);
            }
        }

        /// <summary>
        /// AdditionalEntryInformation: Provides further details on the entry.
        /// </summary>
        [XmlElement("AddtlNtryInf")]
        [MinLength(1), MaxLength(500)]
        public string AddtlNtryInf {
            get {
                return this.addtlNtryInfField;
            }
            set {
                this.addtlNtryInfField = value;
            }
        }
    }
    
    /// <summary>
    /// EntryStatus1Choice.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("EntryStatus1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class EntryStatus1Choice {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string cdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string prtryField;

        /// <summary>
        /// Code: Entry status, coded.
        /// </summary>
        [XmlElement("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }

        /// <summary>
        /// ProprietaryCode: Entry status, proprietary.
        /// </summary>
        [XmlElement("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// MessageIdentification2.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType("MessageIdentification2", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class MessageIdentification2 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string msgNmIdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string msgIdField;

        /// <summary>
        /// MessageNameIdentification: Specifies the message name identifier of the message for which additional information is requested.
        /// </summary>
        [XmlElement("MsgNmId")]
        [MinLength(1), MaxLength(35)]
        public string MsgNmId {
            get {
                return this.msgNmIdField;
            }
            set {
                this.msgNmIdField = value;
            }
        }

        /// <summary>
        /// MessageIdentification: Point to point reference, as assigned by the account servicing institution, that can be used between the account owner and the account servicing institution to unambiguously identify the message.
        /// </summary>
        [XmlElement("MsgId")]
        [MinLength(1), MaxLength(35)]
        public string MsgId {
            get {
                return this.msgIdField;
            }
            set {
                this.msgIdField = value;
            }
        }
    }
}
