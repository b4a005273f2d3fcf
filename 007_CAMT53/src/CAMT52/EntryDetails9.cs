namespace CAMT52 {
    
    
    /// <summary>
    /// Set of elements used to provide information on the underlying item(s) of an entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EntryDetails9", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class EntryDetails9 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EntryTransaction10> _txDtls;

        /// <summary>
        /// Set of elements used to provide information on the batch entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Btch")]
        public BatchInformation2 Btch { get; set; }
        
        /// <summary>
        /// Set of elements used to provide information on the underlying individual transaction(s)
        /// included in the batch entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TxDtls")]
        public System.Collections.ObjectModel.Collection<EntryTransaction10> TxDtls {
            get {
                return this._txDtls;
            }
            private set {
                this._txDtls = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxDtlsSpecified {
            get {
                return (this.TxDtls.Count != 0);
            }
        }

        public EntryDetails9() {
            this._txDtls = new System.Collections.ObjectModel.Collection<EntryTransaction10>();
        }
    }
    
    /// <summary>
    /// Set of elements used to provide information on the batch within the context of a message
    /// pagination.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BatchInformation2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BatchInformation2 {
        
        /// <summary>
        /// Point to point reference, as assigned by the original sending party, to unambiguously
        /// identify the message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MsgId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string MsgId { get; set; }
        
        /// <summary>
        /// Unique identification, as assigned by a sending party, to unambiguously identify a payment
        /// instruction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PmtInfId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string PmtInfId { get; set; }
        
        /// <summary>
        /// Number of individual transactions contained in the message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NbOfTxs")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,15}")]
        public string NbOfTxs { get; set; }
        
        /// <summary>
        /// Total amount of money moved between the instructing agent and the instructed agent. When
        /// element NbOfTxs is present then this element is mandatory. When used in a credit transfer,
        /// this element represents the total debit amount. When used in a direct debit, this amount
        /// represents the total credit amount. Note: Where only the 'instructed amount' is provided,
        /// the control sum will refer to that amount.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TtlAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlAmt { get; set; }
        
        /// <summary>
        /// Specifies whether the total of the batch is a debit or credit total.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified { get; set; }
    }
    
    /// <summary>
    /// Provides further details on the entry and/or underlying transaction(s).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EntryTransaction10", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class EntryTransaction10 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashAvailability1> _avlbty;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<RemittanceLocation7> _rltdRmtInf;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TransactionQuantities3Choice> _rltdQties;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashDeposit1> _cshDpst;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SupplementaryData1> _splmtryData;

        /// <summary>
        /// Set of elements used to provide a set of references related to the entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Refs")]
        public TransactionReferences6 Refs { get; set; }
        
        /// <summary>
        /// Amount of money involved in the underlying transaction(s). When used in a credit transfer, this
        /// is the debit amount. When used in a direct debit, this is the credit amount.
        /// Note: When present, the instructed amount is provided in a currency other than the reference
        /// entry amount.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
        
        /// <summary>
        /// Specifies whether the entry or transaction is a debit or credit entry or transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified { get; set; }
        
        /// <summary>
        /// Set of elements used to provide information on the amounts related to the entry and/or
        /// underlying transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AmtDtls")]
        public AmountAndCurrencyExchange3 AmtDtls { get; set; }
        
        /// <summary>
        /// Indicates whether the amount of cash in available for the cash management account holder.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Avlbty")]
        public System.Collections.ObjectModel.Collection<CashAvailability1> Avlbty {
            get {
                return this._avlbty;
            }
            private set {
                this._avlbty = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlbtySpecified {
            get {
                return (this.Avlbty.Count != 0);
            }
        }
        
        /// <summary>
        /// Set of elements used to specify the bank transaction code associated to the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BkTxCd")]
        public BankTransactionCodeStructure4 BkTxCd { get; set; }
        
        /// <summary>
        /// Set of elements used to provide details on the charges related to the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Chrgs")]
        public Charges6 Chrgs { get; set; }
        
        /// <summary>
        /// Set of elements used to provide details on the interest related to the transaction(s) included in
        /// the entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Intrst")]
        public TransactionInterest4 Intrst { get; set; }
        
        /// <summary>
        /// Set of elements used to identify the parties and their accounts involved in the transaction(s)
        /// included in the entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdPties")]
        public TransactionParties6 RltdPties { get; set; }
        
        /// <summary>
        /// Set of elements used to identify financial institutions involved in the transactions included in
        /// the entry acting on behalf of another party.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdAgts")]
        public TransactionAgents5 RltdAgts { get; set; }
        
        /// <summary>
        /// Specific local instrument, local to either the sender or the receiver.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LclInstrm")]
        public LocalInstrument2Choice LclInstrm { get; set; }
        
        /// <summary>
        /// Underlying reason for the payment transaction, as published in an external purpose code list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Purp")]
        public Purpose2Choice Purp { get; set; }
        
        /// <summary>
        /// Information related to the enclosed remittance advice that is sent separately by a means other
        /// than the payment system, to the creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdRmtInf")]
        public System.Collections.ObjectModel.Collection<RemittanceLocation7> RltdRmtInf {
            get {
                return this._rltdRmtInf;
            }
            private set {
                this._rltdRmtInf = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdRmtInfSpecified {
            get {
                return (this.RltdRmtInf.Count != 0);
            }
        }
        
        /// <summary>
        /// Set of elements used to specify details on the remittance information.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RmtInf")]
        public RemittanceInformation16 RmtInf { get; set; }
        
        /// <summary>
        /// Set of elements used to specify the relevant dates related to the transaction included in the
        /// entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdDts")]
        public TransactionDates3 RltdDts { get; set; }
        
        /// <summary>
        /// Set of elements used to provide information relative to the price.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdPric")]
        public TransactionPrice4Choice RltdPric { get; set; }
        
        /// <summary>
        /// Set of elements used to specify the relevant quantities related to the transaction included in
        /// the entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RltdQties")]
        public System.Collections.ObjectModel.Collection<TransactionQuantities3Choice> RltdQties {
            get {
                return this._rltdQties;
            }
            private set {
                this._rltdQties = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdQtiesSpecified {
            get {
                return (this.RltdQties.Count != 0);
            }
        }
        
        /// <summary>
        /// Set of elements used to specify the identification of the financial instrument.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FinInstrmId")]
        public SecurityIdentification19 FinInstrmId { get; set; }
        
        /// <summary>
        /// Provides details about the underlying tax transaction(s).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxInformation8 Tax { get; set; }
        
        /// <summary>
        /// Specifies the details of the return reason information for the underlying returned payment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RtrInf")]
        public PaymentReturnReason5 RtrInf { get; set; }
        
        /// <summary>
        /// Provides corporate action related information to describe the corporate action underlying the
        /// operation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CorpActn")]
        public CorporateAction9 CorpActn { get; set; }
        
        /// <summary>
        /// Provides the account details related to the safe keeping of financial instruments.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SfkpgAcct")]
        public SecuritiesAccount19 SfkpgAcct { get; set; }
        
        /// <summary>
        /// Collection of the amount of cash the account holder indicates an intend to deposit, and
        /// the denominations in which the customer wishes to receive the funds if the actual cash
        /// deposit matches the declared amount.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CshDpst")]
        public System.Collections.ObjectModel.Collection<CashDeposit1> CshDpst {
            get {
                return this._cshDpst;
            }
            private set {
                this._cshDpst = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CshDpstSpecified {
            get {
                return (this.CshDpst.Count != 0);
            }
        }
        
        /// <summary>
        /// Provides detailed information on the card payment transaction(s).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CardTx")]
        public CardTransaction17 CardTx { get; set; }
        
        /// <summary>
        /// Additional transaction information provided by the instructing party to its customer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddtlTxInf")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        public string AddtlTxInf { get; set; }
        
        /// <summary>
        /// Additional information that cannot be captured in the structured elements and/or any other
        /// specific block. References may be done to external standardised specified data (XML Schemas)
        /// using namespaces.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SplmtryData")]
        public System.Collections.ObjectModel.Collection<SupplementaryData1> SplmtryData {
            get {
                return this._splmtryData;
            }
            private set {
                this._splmtryData = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SplmtryDataSpecified {
            get {
                return (this.SplmtryData.Count != 0);
            }
        }

        public EntryTransaction10() {
            this._avlbty = new System.Collections.ObjectModel.Collection<CashAvailability1>();
            this._rltdRmtInf = new System.Collections.ObjectModel.Collection<RemittanceLocation7>();
            this._rltdQties = new System.Collections.ObjectModel.Collection<TransactionQuantities3Choice>();
            this._cshDpst = new System.Collections.ObjectModel.Collection<CashDeposit1>();
            this._splmtryData = new System.Collections.ObjectModel.Collection<SupplementaryData1>();
        }
    }
    
    /// <summary>
    /// Set of elements used to provide a set of references related to the entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionReferences6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionReferences6 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProprietaryReference1> _prtry;

        /// <summary>
        /// Unique identification assigned by the first instructing agent to unambiguously identify the
        /// message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MsgId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string MsgId { get; set; }
        
        /// <summary>
        /// Unique reference, as assigned by an account servicer, to unambiguously refer to the entry.
        /// The account servicer is any of the institutions providing and managing an account for an account
        /// owner, e.g., account owner itself, account servicing institution.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AcctSvcrRef")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string AcctSvcrRef { get; set; }
        
        /// <summary>
        /// Unique identification, as assigned by a sending party, to unambiguously identify a payment
        /// instruction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PmtInfId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string PmtInfId { get; set; }
        
        /// <summary>
        /// Unique identification as assigned by an instructing party for an instructed party to unambiguously
        /// identify the instruction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InstrId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string InstrId { get; set; }
        
        /// <summary>
        /// Unique identification assigned by the initiating party to unambiguously identify the transaction.
        /// This identification is passed on, unchanged, throughout the entire end-to-end chain.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EndToEndId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string EndToEndId { get; set; }
        
        /// <summary>
        /// Universally unique identifier to provide an end-to-end reference of a payment transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UETR")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-4[a-f0-9]{3}-[89ab][a-f0-9]{3}-[a-f0-9]{12}")]
        public string Uetr { get; set; }
        
        /// <summary>
        /// Unique identification as assigned by the first instructing party, the Debtor or its Agent for the
        /// initial instructing party, the Debtor, to unambiguously identify the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TxId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string TxId { get; set; }
        
        /// <summary>
        /// Unique identification, as assigned by the creditor, to unambiguously identify the mandate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MndtId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string MndtId { get; set; }
        
        /// <summary>
        /// Unique identification of a cheque allocated by the cheque issuer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ChqNb")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string ChqNb { get; set; }
        
        /// <summary>
        /// Unique reference, as assigned by a clearing system, to unambiguously identify the
        /// transaction for regulatory reporting purpose.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ClrSysRef")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string ClrSysRef { get; set; }
        
        /// <summary>
        /// Unique transaction identification, as assigned by an account owner, to unambiguously identify
        /// a transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AcctOwnrTxId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string AcctOwnrTxId { get; set; }
        
        /// <summary>
        /// Unique transaction identification, as assigned by an account servicer, to unambiguously
        /// identify a transaction. The account servicer is any of the institutions providing and managing
        /// an account for an account owner, e.g., account owner itself, account servicing institution.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AcctSvcrTxId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string AcctSvcrTxId { get; set; }
        
        /// <summary>
        /// Unique identification of a transaction as assigned by a market infrastructure to unambiguously
        /// identifies a transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MktInfrstrctrTxId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string MktInfrstrctrTxId { get; set; }
        
        /// <summary>
        /// Unique identifier to unambiguously identify the processing from an external processor, for
        /// example a transaction identifier, or something that allows recreating the full context of the
        /// processing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PrcgId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string PrcgId { get; set; }
        
        /// <summary>
        /// Unique identification, as assigned by an account servicer or an account owner, to unambiguously
        /// identify a transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryReference1> Prtry {
            get {
                return this._prtry;
            }
            private set {
                this._prtry = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtrySpecified {
            get {
                return (this.Prtry.Count != 0);
            }
        }

        public TransactionReferences6() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryReference1>();
        }
    }
    
    /// <summary>
    /// Provides references associated with an entry or underlying transactions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryReference1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryReference1 {
        
        /// <summary>
        /// Identifies the type of the reference.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Tp { get; set; }
        
        /// <summary>
        /// Identifies the reference.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Ref")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Ref { get; set; }
    }
    
    /// <summary>
    /// Set of elements used to identify the parties and their accounts involved in the payment
    /// transaction(s) included in the entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionParties6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionParties6 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProprietaryParty5> _prtry;

        /// <summary>
        /// Party initiating the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InitgPty")]
        public Party40Choice InitgPty { get; set; }
        
        /// <summary>
        /// Party that owes an amount of money to the (ultimate) creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dbtr")]
        public Party40Choice Dbtr { get; set; }
        
        /// <summary>
        /// Unambiguous identification of the account of the debtor to which a debit entry will be made as a
        /// result of the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DbtrAcct")]
        public CashAccount38 DbtrAcct { get; set; }
        
        /// <summary>
        /// Ultimate party that owes an amount of money to the (ultimate) creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UltmtDbtr")]
        public Party40Choice UltmtDbtr { get; set; }
        
        /// <summary>
        /// Party to which an amount of money is due.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cdtr")]
        public Party40Choice Cdtr { get; set; }
        
        /// <summary>
        /// Unambiguous identification of the account of the creditor to which a credit entry will be posted as
        /// a result of the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CdtrAcct")]
        public CashAccount38 CdtrAcct { get; set; }
        
        /// <summary>
        /// Ultimate party to which an amount of money is due.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UltmtCdtr")]
        public Party40Choice UltmtCdtr { get; set; }
        
        /// <summary>
        /// Trading party as provided in additional information, e.g. a securities transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TradgPty")]
        public Party40Choice TradgPty { get; set; }
        
        /// <summary>
        /// Party as identified by Account Owner or Account Servicer using a proprietary listing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryParty5> Prtry {
            get {
                return this._prtry;
            }
            private set {
                this._prtry = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtrySpecified {
            get {
                return (this.Prtry.Count != 0);
            }
        }

        public TransactionParties6() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryParty5>();
        }
    }
    
    /// <summary>
    /// Choice of party identification or agent identification.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Party40Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Party40Choice {
        
        /// <summary>
        /// Identifies a person, an organisation or a public organisation. Party identification is configurable
        /// per context of use.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Pty")]
        public PartyIdentification135 Pty { get; set; }
        
        /// <summary>
        /// Identifies branch and financial institution, as issued by ISO 9362.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Agt")]
        public BranchAndFinancialInstitutionIdentification6 Agt { get; set; }
    }
    
    /// <summary>
    /// Provides sufficient information to identify a party.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryParty5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryParty5 {
        
        /// <summary>
        /// Type of the party.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Tp { get; set; }
        
        /// <summary>
        /// Further identifies the party.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Pty")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Party40Choice Pty { get; set; }
    }
    
    /// <summary>
    /// Set of elements used to identify the financial institutions involved in the transaction(s)
    /// included in the entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionAgents5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionAgents5 {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProprietaryAgent4> _prtry;

        /// <summary>
        /// The first agent or branch of the agent that handles the transaction, e.g. in the value chain.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InstgAgt")]
        public BranchAndFinancialInstitutionIdentification6 InstgAgt { get; set; }
        
        /// <summary>
        /// The last agent or branch of the agent that handles the transaction, e.g. in the value chain.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InstdAgt")]
        public BranchAndFinancialInstitutionIdentification6 InstdAgt { get; set; }
        
        /// <summary>
        /// Financial institution servicing an account for the debtor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DbtrAgt")]
        public BranchAndFinancialInstitutionIdentification6 DbtrAgt { get; set; }
        
        /// <summary>
        /// Financial institution servicing an account for the creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CdtrAgt")]
        public BranchAndFinancialInstitutionIdentification6 CdtrAgt { get; set; }
        
        /// <summary>
        /// Financial institution, between debtor agent and creditoragent, that handles, manages or passes
        /// on the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IntrmyAgt1")]
        public BranchAndFinancialInstitutionIdentification6 IntrmyAgt1 { get; set; }
        
        /// <summary>
        /// Financial institution, between debtor agent and creditoragent, that handles, manages or passes
        /// on the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IntrmyAgt2")]
        public BranchAndFinancialInstitutionIdentification6 IntrmyAgt2 { get; set; }
        
        /// <summary>
        /// Financial institution, between debtor agent and creditoragent, that handles, manages or passes
        /// on the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IntrmyAgt3")]
        public BranchAndFinancialInstitutionIdentification6 IntrmyAgt3 { get; set; }
        
        /// <summary>
        /// Financial institution, between debtor agent and creditoragent, that releases the payment to the
        /// creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RcvgAgt")]
        public BranchAndFinancialInstitutionIdentification6 RcvgAgt { get; set; }
        
        /// <summary>
        /// Financial institution, between debtor agent and creditoragent, that releases the payment to the
        /// creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DlvrgAgt")]
        public BranchAndFinancialInstitutionIdentification6 DlvrgAgt { get; set; }
        
        /// <summary>
        /// Agent between the instructing agent and the agent that services the account.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IssgAgt")]
        public BranchAndFinancialInstitutionIdentification6 IssgAgt { get; set; }
        
        /// <summary>
        /// Financial institution in which an account for the transaction settlement is held if different from
        /// account owning agent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SttlmPlc")]
        public BranchAndFinancialInstitutionIdentification6 SttlmPlc { get; set; }
        
        /// <summary>
        /// Agent as identified by Account Owner or Account Servicer using a proprietary code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryAgent4> Prtry {
            get {
                return this._prtry;
            }
            private set {
                this._prtry = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtrySpecified {
            get {
                return (this.Prtry.Count != 0);
            }
        }

        public TransactionAgents5() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryAgent4>();
        }
    }
    
    /// <summary>
    /// Identifies the proprietary agent.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryAgent4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryAgent4 {
        
        /// <summary>
        /// Specifies the type of the agent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Tp { get; set; }
        
        /// <summary>
        /// Identifies branch and financial institution, as issued by ISO 9362.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Agt")]
        [System.ComponentModel.DataAnnotations.Required()]
        public BranchAndFinancialInstitutionIdentification6 Agt { get; set; }
    }
    
    /// <summary>
    /// Specific local instrument, local to either the sender or the receiver.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LocalInstrument2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class LocalInstrument2Choice {
        
        /// <summary>
        /// Specifies the local instrument as published in an external local instrument code list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Cd { get; set; }
        
        /// <summary>
        /// Specifies the local instrument as published by the local community (eg, ACH users group).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry { get; set; }
    }
}
