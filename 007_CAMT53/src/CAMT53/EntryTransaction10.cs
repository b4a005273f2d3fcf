namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Transaction details of payments.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EntryTransaction10", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class EntryTransaction10 {
        
        /// <summary>
        /// Definition: Set of elements providing the identification of the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Refs")]
        public TransactionReferences6 Refs {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Amount of money involved in the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Indicates whether a transaction is a credit or a debit entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Provides detailed information on a funds amount and the currency garnered during the PoI (Point of Interaction) transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AmtDtls")]
        public AmountAndCurrencyExchange3 AmtDtls {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashAvailability1> _avlbty;

        /// <summary>
        /// Definition: Set of elements characterising funds availability according to the date specified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Avlbty")]
        public System.Collections.ObjectModel.Collection<CashAvailability1> Avlbty
        {
            get
            {
                return _avlbty;
            }
            private set
            {
                _avlbty = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlbtySpecified {
            get {
                return (Avlbty.Count != 0);
            }
        }

        public EntryTransaction10() {
            _avlbty = new System.Collections.ObjectModel.Collection<CashAvailability1>();
            _rltdRmtInf = new System.Collections.ObjectModel.Collection<RemittanceLocation7>();
            _rltdQties = new System.Collections.ObjectModel.Collection<TransactionQuantities3Choice>();
            _cshDpst = new System.Collections.ObjectModel.Collection<CashDeposit1>();
            _splmtryData = new System.Collections.ObjectModel.Collection<SupplementaryData1>();
        }
        
        /// <summary>
        /// Definition: Set of elements used to fully identify the type of underlying transaction resulting in an entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BkTxCd")]
        public BankTransactionCodeStructure4 BkTxCd {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Fees, commissions or tax charges related to the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Chrgs")]
        public Charges6 Chrgs {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Amount of money received or paid as interest on an account.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Intrst")]
        public TransactionInterest4 Intrst {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Parties related to the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdPties")]
        public TransactionParties6 RltdPties {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Agents related to the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdAgts")]
        public TransactionAgents5 RltdAgts {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Market practice, subset of the transaction purpose.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LclInstrm")]
        public LocalInstrument2Choice LclInstrm {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Underlying reason for the payment transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Purp")]
        public Purpose2Choice Purp {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<RemittanceLocation7> _rltdRmtInf;

        /// <summary>
        /// Definition: Information related to the remittance advice sent separately from the payment, provided to the creditor prior to, during or after the execution of the payment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdRmtInf")]
        public System.Collections.ObjectModel.Collection<RemittanceLocation7> RltdRmtInf
        {
            get
            {
                return _rltdRmtInf;
            }
            private set
            {
                _rltdRmtInf = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdRmtInfSpecified {
            get {
                return (RltdRmtInf.Count != 0);
            }
        }

        /// <summary>
        /// Definition: Information used to match the payment data with the respective remittance advice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RmtInf")]
        public RemittanceInformation16 RmtInf {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies the relevant dates and date/times associated with the transaction processing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdDts")]
        public TransactionDates3 RltdDts {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies the relevant price information associated with the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdPric")]
        public TransactionPrice4Choice RltdPric {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TransactionQuantities3Choice> _rltdQties;

        /// <summary>
        /// Definition: Specifies the relevant numbers associated with the underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdQties")]
        public System.Collections.ObjectModel.Collection<TransactionQuantities3Choice> RltdQties
        {
            get
            {
                return _rltdQties;
            }
            private set
            {
                _rltdQties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdQtiesSpecified {
            get {
                return (RltdQties.Count != 0);
            }
        }

        /// <summary>
        /// Definition: Financial instrument identification related to a securities transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FinInstrmId")]
        public SecurityIdentification19 FinInstrmId {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Provides details on taxes without defined structure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxInformation8 Tax {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies the details on the return of funds previously sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RtrInf")]
        public PaymentReturnReason5 RtrInf {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Details of the underlying securities corporate action.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CorpActn")]
        public CorporateAction9 CorpActn {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Securities account related to a securities transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SfkpgAcct")]
        public SecuritiesAccount19 SfkpgAcct {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashDeposit1> _cshDpst;

        /// <summary>
        /// Definition: Set of data characterising deposits made at a POI.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CshDpst")]
        public System.Collections.ObjectModel.Collection<CashDeposit1> CshDpst
        {
            get
            {
                return _cshDpst;
            }
            private set
            {
                _cshDpst = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CshDpstSpecified {
            get {
                return (CshDpst.Count != 0);
            }
        }

        /// <summary>
        /// Definition: Card transaction details.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CardTx")]
        public CardTransaction17 CardTx {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Further details of the transaction.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlTxInf")]
        public string AddtlTxInf {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SupplementaryData1> _splmtryData;

        /// <summary>
        /// Definition: Supplementary data in an additional XML structure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SplmtryData")]
        public System.Collections.ObjectModel.Collection<SupplementaryData1> SplmtryData
        {
            get
            {
                return _splmtryData;
            }
            private set
            {
                _splmtryData = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SplmtryDataSpecified {
            get {
                return (SplmtryData.Count != 0);
            }
        }
    }
}
