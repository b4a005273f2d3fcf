namespace CAMT53 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NumberAndSumOfTransactions1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class NumberAndSumOfTransactions1 {
        
        private string nbOfNtriesField;
        
        private decimal sumField;
        
        private bool sumFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("NbOfNtries")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,15}")]
        public string NbOfNtries {
            get {
                return this.nbOfNtriesField;
            }
            set {
                this.nbOfNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sum")]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumFieldSpecified;
            }
            set {
                this.sumFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TotalsPerBankTransactionCode5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TotalsPerBankTransactionCode5 {
        
        private string nbOfNtriesField;
        
        private decimal sumField;
        
        private bool sumFieldSpecified;
        
        private AmountAndDirection35 ttlNetNtryField;
        
        private NumberAndSumOfTransactions1 cdtNtriesField;
        
        private NumberAndSumOfTransactions1 dbtNtriesField;
        
        private bool fcstIndField;
        
        private bool fcstIndFieldSpecified;
        
        private BankTransactionCodeStructure4 bkTxCdField;
        
        private System.Collections.ObjectModel.Collection<CashAvailability1> avlbtyField;
        
        private DateAndDateTime2Choice dtField;
        
        [System.Xml.Serialization.XmlElementAttribute("NbOfNtries")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,15}")]
        public string NbOfNtries {
            get {
                return this.nbOfNtriesField;
            }
            set {
                this.nbOfNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sum")]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumFieldSpecified;
            }
            set {
                this.sumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlNetNtry")]
        public AmountAndDirection35 TtlNetNtry {
            get {
                return this.ttlNetNtryField;
            }
            set {
                this.ttlNetNtryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtNtries")]
        public NumberAndSumOfTransactions1 CdtNtries {
            get {
                return this.cdtNtriesField;
            }
            set {
                this.cdtNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DbtNtries")]
        public NumberAndSumOfTransactions1 DbtNtries {
            get {
                return this.dbtNtriesField;
            }
            set {
                this.dbtNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FcstInd")]
        public bool FcstInd {
            get {
                return this.fcstIndField;
            }
            set {
                this.fcstIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FcstIndSpecified {
            get {
                return this.fcstIndFieldSpecified;
            }
            set {
                this.fcstIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BkTxCd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public BankTransactionCodeStructure4 BkTxCd {
            get {
                return this.bkTxCdField;
            }
            set {
                this.bkTxCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Avlbty")]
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
                return this.Avlbty.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }

        public TotalsPerBankTransactionCode5() {
            this.avlbtyField = new System.Collections.ObjectModel.Collection<CashAvailability1>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BankTransactionCodeStructure4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class BankTransactionCodeStructure4 {
        
        private BankTransactionCodeStructure5 domnField;
        
        private ProprietaryBankTransactionCodeStructure1 prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Domn")]
        public BankTransactionCodeStructure5 Domn {
            get {
                return this.domnField;
            }
            set {
                this.domnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public ProprietaryBankTransactionCodeStructure1 Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BankTransactionCodeStructure5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class BankTransactionCodeStructure5 {
        
        private string cdField;
        
        private BankTransactionCodeStructure6 fmlyField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Fmly")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public BankTransactionCodeStructure6 Fmly {
            get {
                return this.fmlyField;
            }
            set {
                this.fmlyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BankTransactionCodeStructure6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class BankTransactionCodeStructure6 {
        
        private string cdField;
        
        private string subFmlyCdField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubFmlyCd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string SubFmlyCd {
            get {
                return this.subFmlyCdField;
            }
            set {
                this.subFmlyCdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryBankTransactionCodeStructure1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryBankTransactionCodeStructure1 {
        
        private string cdField;
        
        private string issrField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReportEntry10", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ReportEntry10 {
        
        private string ntryRefField;
        
        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CreditDebitCode cdtDbtIndField;
        
        private bool rvslIndField;
        
        private bool rvslIndFieldSpecified;
        
        private EntryStatus1Choice stsField;
        
        private DateAndDateTime2Choice bookgDtField;
        
        private DateAndDateTime2Choice valDtField;
        
        private string acctSvcrRefField;
        
        private System.Collections.ObjectModel.Collection<CashAvailability1> avlbtyField;
        
        private BankTransactionCodeStructure4 bkTxCdField;
        
        private bool comssnWvrIndField;
        
        private bool comssnWvrIndFieldSpecified;
        
        private MessageIdentification2 addtlInfIndField;
        
        private AmountAndCurrencyExchange3 amtDtlsField;
        
        private Charges6 chrgsField;
        
        private TechnicalInputChannel1Choice techInptChanlField;
        
        private TransactionInterest4 intrstField;
        
        private CardEntry4 cardTxField;
        
        private System.Collections.ObjectModel.Collection<EntryDetails9> ntryDtlsField;
        
        private string addtlNtryInfField;
        
        [System.Xml.Serialization.XmlElementAttribute("NtryRef")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string NtryRef {
            get {
                return this.ntryRefField;
            }
            set {
                this.ntryRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RvslInd")]
        public bool RvslInd {
            get {
                return this.rvslIndField;
            }
            set {
                this.rvslIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvslIndSpecified {
            get {
                return this.rvslIndFieldSpecified;
            }
            set {
                this.rvslIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sts")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public EntryStatus1Choice Sts {
            get {
                return this.stsField;
            }
            set {
                this.stsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BookgDt")]
        public DateAndDateTime2Choice BookgDt {
            get {
                return this.bookgDtField;
            }
            set {
                this.bookgDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ValDt")]
        public DateAndDateTime2Choice ValDt {
            get {
                return this.valDtField;
            }
            set {
                this.valDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AcctSvcrRef")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string AcctSvcrRef {
            get {
                return this.acctSvcrRefField;
            }
            set {
                this.acctSvcrRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Avlbty")]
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
                return this.Avlbty.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BkTxCd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public BankTransactionCodeStructure4 BkTxCd {
            get {
                return this.bkTxCdField;
            }
            set {
                this.bkTxCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ComssnWvrInd")]
        public bool ComssnWvrInd {
            get {
                return this.comssnWvrIndField;
            }
            set {
                this.comssnWvrIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComssnWvrIndSpecified {
            get {
                return this.comssnWvrIndFieldSpecified;
            }
            set {
                this.comssnWvrIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddtlInfInd")]
        public MessageIdentification2 AddtlInfInd {
            get {
                return this.addtlInfIndField;
            }
            set {
                this.addtlInfIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmtDtls")]
        public AmountAndCurrencyExchange3 AmtDtls {
            get {
                return this.amtDtlsField;
            }
            set {
                this.amtDtlsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Chrgs")]
        public Charges6 Chrgs {
            get {
                return this.chrgsField;
            }
            set {
                this.chrgsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TechInptChanl")]
        public TechnicalInputChannel1Choice TechInptChanl {
            get {
                return this.techInptChanlField;
            }
            set {
                this.techInptChanlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Intrst")]
        public TransactionInterest4 Intrst {
            get {
                return this.intrstField;
            }
            set {
                this.intrstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CardTx")]
        public CardEntry4 CardTx {
            get {
                return this.cardTxField;
            }
            set {
                this.cardTxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NtryDtls")]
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
                return this.NtryDtls.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddtlNtryInf")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        public string AddtlNtryInf {
            get {
                return this.addtlNtryInfField;
            }
            set {
                this.addtlNtryInfField = value;
            }
        }

        public ReportEntry10() {
            this.avlbtyField = new System.Collections.ObjectModel.Collection<CashAvailability1>();
            this.ntryDtlsField = new System.Collections.ObjectModel.Collection<EntryDetails9>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EntryStatus1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class EntryStatus1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MessageIdentification2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class MessageIdentification2 {
        
        private string msgNmIdField;
        
        private string msgIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("MsgNmId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string MsgNmId {
            get {
                return this.msgNmIdField;
            }
            set {
                this.msgNmIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MsgId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string MsgId {
            get {
                return this.msgIdField;
            }
            set {
                this.msgIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndCurrencyExchange3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AmountAndCurrencyExchange3 {
        
        private AmountAndCurrencyExchangeDetails3 instdAmtField;
        
        private AmountAndCurrencyExchangeDetails3 txAmtField;
        
        private AmountAndCurrencyExchangeDetails3 cntrValAmtField;
        
        private AmountAndCurrencyExchangeDetails3 anncdPstngAmtField;
        
        private System.Collections.ObjectModel.Collection<AmountAndCurrencyExchangeDetails4> prtryAmtField;
        
        [System.Xml.Serialization.XmlElementAttribute("InstdAmt")]
        public AmountAndCurrencyExchangeDetails3 InstdAmt {
            get {
                return this.instdAmtField;
            }
            set {
                this.instdAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TxAmt")]
        public AmountAndCurrencyExchangeDetails3 TxAmt {
            get {
                return this.txAmtField;
            }
            set {
                this.txAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CntrValAmt")]
        public AmountAndCurrencyExchangeDetails3 CntrValAmt {
            get {
                return this.cntrValAmtField;
            }
            set {
                this.cntrValAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AnncdPstngAmt")]
        public AmountAndCurrencyExchangeDetails3 AnncdPstngAmt {
            get {
                return this.anncdPstngAmtField;
            }
            set {
                this.anncdPstngAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrtryAmt")]
        public System.Collections.ObjectModel.Collection<AmountAndCurrencyExchangeDetails4> PrtryAmt {
            get {
                return this.prtryAmtField;
            }
            private set {
                this.prtryAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtryAmtSpecified {
            get {
                return this.PrtryAmt.Count != 0;
            }
        }

        public AmountAndCurrencyExchange3() {
            this.prtryAmtField = new System.Collections.ObjectModel.Collection<AmountAndCurrencyExchangeDetails4>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndCurrencyExchangeDetails3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AmountAndCurrencyExchangeDetails3 {
        
        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CurrencyExchange5 ccyXchgField;
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CcyXchg")]
        public CurrencyExchange5 CcyXchg {
            get {
                return this.ccyXchgField;
            }
            set {
                this.ccyXchgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CurrencyExchange5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CurrencyExchange5 {
        
        private string srcCcyField;
        
        private string trgtCcyField;
        
        private string unitCcyField;
        
        private decimal xchgRateField;
        
        private string ctrctIdField;
        
        private System.DateTime qtnDtField;
        
        private bool qtnDtFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("SrcCcy")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string SrcCcy {
            get {
                return this.srcCcyField;
            }
            set {
                this.srcCcyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TrgtCcy")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        public string TrgtCcy {
            get {
                return this.trgtCcyField;
            }
            set {
                this.trgtCcyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnitCcy")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        public string UnitCcy {
            get {
                return this.unitCcyField;
            }
            set {
                this.unitCcyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("XchgRate")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public decimal XchgRate {
            get {
                return this.xchgRateField;
            }
            set {
                this.xchgRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CtrctId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string CtrctId {
            get {
                return this.ctrctIdField;
            }
            set {
                this.ctrctIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("QtnDt", DataType="dateTime")]
        public System.DateTime QtnDt {
            get {
                return this.qtnDtField;
            }
            set {
                this.qtnDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtnDtSpecified {
            get {
                return this.qtnDtFieldSpecified;
            }
            set {
                this.qtnDtFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndCurrencyExchangeDetails4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AmountAndCurrencyExchangeDetails4 {
        
        private string tpField;
        
        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CurrencyExchange5 ccyXchgField;
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CcyXchg")]
        public CurrencyExchange5 CcyXchg {
            get {
                return this.ccyXchgField;
            }
            set {
                this.ccyXchgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Charges6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Charges6 {
        
        private ActiveOrHistoricCurrencyAndAmount ttlChrgsAndTaxAmtField;
        
        private System.Collections.ObjectModel.Collection<ChargesRecord3> rcrdField;
        
        [System.Xml.Serialization.XmlElementAttribute("TtlChrgsAndTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlChrgsAndTaxAmt {
            get {
                return this.ttlChrgsAndTaxAmtField;
            }
            set {
                this.ttlChrgsAndTaxAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rcrd")]
        public System.Collections.ObjectModel.Collection<ChargesRecord3> Rcrd {
            get {
                return this.rcrdField;
            }
            private set {
                this.rcrdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RcrdSpecified {
            get {
                return this.Rcrd.Count != 0;
            }
        }

        public Charges6() {
            this.rcrdField = new System.Collections.ObjectModel.Collection<ChargesRecord3>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ChargesRecord3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ChargesRecord3 {
        
        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CreditDebitCode cdtDbtIndField;
        
        private bool cdtDbtIndFieldSpecified;
        
        private bool chrgInclIndField;
        
        private bool chrgInclIndFieldSpecified;
        
        private ChargeType3Choice tpField;
        
        private decimal rateField;
        
        private bool rateFieldSpecified;
        
        private ChargeBearerType1Code brField;
        
        private bool brFieldSpecified;
        
        private BranchAndFinancialInstitutionIdentification6 agtField;
        
        private TaxCharges2 taxField;
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified {
            get {
                return this.cdtDbtIndFieldSpecified;
            }
            set {
                this.cdtDbtIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChrgInclInd")]
        public bool ChrgInclInd {
            get {
                return this.chrgInclIndField;
            }
            set {
                this.chrgInclIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChrgInclIndSpecified {
            get {
                return this.chrgInclIndFieldSpecified;
            }
            set {
                this.chrgInclIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public ChargeType3Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public decimal Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified {
            get {
                return this.rateFieldSpecified;
            }
            set {
                this.rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Br")]
        public ChargeBearerType1Code Br {
            get {
                return this.brField;
            }
            set {
                this.brField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified {
            get {
                return this.brFieldSpecified;
            }
            set {
                this.brFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Agt")]
        public BranchAndFinancialInstitutionIdentification6 Agt {
            get {
                return this.agtField;
            }
            set {
                this.agtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxCharges2 Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ChargeType3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ChargeType3Choice {
        
        private string cdField;
        
        private GenericIdentification3 prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public GenericIdentification3 Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class GenericIdentification3 {
        
        private string idField;
        
        private string issrField;
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TechnicalInputChannel1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TechnicalInputChannel1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionInterest4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionInterest4 {
        
        private ActiveOrHistoricCurrencyAndAmount ttlIntrstAndTaxAmtField;
        
        private System.Collections.ObjectModel.Collection<InterestRecord2> rcrdField;
        
        [System.Xml.Serialization.XmlElementAttribute("TtlIntrstAndTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlIntrstAndTaxAmt {
            get {
                return this.ttlIntrstAndTaxAmtField;
            }
            set {
                this.ttlIntrstAndTaxAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rcrd")]
        public System.Collections.ObjectModel.Collection<InterestRecord2> Rcrd {
            get {
                return this.rcrdField;
            }
            private set {
                this.rcrdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RcrdSpecified {
            get {
                return this.Rcrd.Count != 0;
            }
        }

        public TransactionInterest4() {
            this.rcrdField = new System.Collections.ObjectModel.Collection<InterestRecord2>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InterestRecord2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class InterestRecord2 {
        
        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CreditDebitCode cdtDbtIndField;
        
        private InterestType1Choice tpField;
        
        private Rate4 rateField;
        
        private DateTimePeriod1 frToDtField;
        
        private string rsnField;
        
        private TaxCharges2 taxField;
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public InterestType1Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public Rate4 Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DateTimePeriod1 FrToDt {
            get {
                return this.frToDtField;
            }
            set {
                this.frToDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Rsn {
            get {
                return this.rsnField;
            }
            set {
                this.rsnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxCharges2 Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardEntry4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CardEntry4 {

        private PaymentCard4 cardField;

        private PointOfInteraction1 poiField;

        private CardAggregated2 aggtdNtryField;

        private CashAccount38 prePdAcctField;

        [System.Xml.Serialization.XmlElementAttribute("Card")]
        public PaymentCard4 Card {
            get {
                return this.cardField;
            }
            set {
                this.cardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("POI")]
        public PointOfInteraction1 Poi {
            get {
                return this.poiField;
            }
            set {
                this.poiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AggtdNtry")]
        public CardAggregated2 AggtdNtry {
            get {
                return this.aggtdNtryField;
            }
            set {
                this.aggtdNtryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PrePdAcct")]
        public CashAccount38 PrePdAcct {
            get {
                return this.prePdAcctField;
            }
            set {
                this.prePdAcctField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PaymentCard4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class PaymentCard4 {

        private PlainCardData1 plainCardDataField;

        private string cardCtryCdField;

        private GenericIdentification1 cardBrndField;

        private string addtlCardDataField;

        [System.Xml.Serialization.XmlElementAttribute("PlainCardData")]
        public PlainCardData1 PlainCardData {
            get {
                return this.plainCardDataField;
            }
            set {
                this.plainCardDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CardCtryCd")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3}")]
        public string CardCtryCd {
            get {
                return this.cardCtryCdField;
            }
            set {
                this.cardCtryCdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CardBrnd")]
        public GenericIdentification1 CardBrnd {
            get {
                return this.cardBrndField;
            }
            set {
                this.cardBrndField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AddtlCardData")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        public string AddtlCardData {
            get {
                return this.addtlCardDataField;
            }
            set {
                this.addtlCardDataField = value;
            }
        }
    }
}
