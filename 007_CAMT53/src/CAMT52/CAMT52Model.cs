namespace CAMT52 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SecurityIdentification19", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class SecurityIdentification19 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OtherIdentification1> _othrId;

        private string isinField;

        private string descField;

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}[A-Z0-9]{9,9}[0-9]{1,1}")]
        [System.Xml.Serialization.XmlElementAttribute("ISIN")]
        public string Isin {
            get {
                return this.isinField;
            }
            set {
                this.isinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OthrId")]
        public System.Collections.ObjectModel.Collection<OtherIdentification1> OthrId {
            get {
                return this._othrId;
            }
            private set {
                this._othrId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrIdSpecified {
            get {
                return this.OthrId.Count != 0;
            }
        }
        
        public SecurityIdentification19() {
            this._othrId = new System.Collections.ObjectModel.Collection<OtherIdentification1>();
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("Desc")]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OtherIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class OtherIdentification1 {
        
        private string idField;

        private string sfxField;

        private IdentificationSource3Choice tpField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("Sfx")]
        public string Sfx {
            get {
                return this.sfxField;
            }
            set {
                this.sfxField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public IdentificationSource3Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IdentificationSource3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class IdentificationSource3Choice {
        
        private string cdField;

        private string prtryField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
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
    [System.Xml.Serialization.XmlTypeAttribute("TaxInformation8", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxInformation8 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxRecord2> _rcrd;

        private TaxParty1 cdtrField;

        private TaxParty2 dbtrField;

        private string admstnZoneField;

        private string refNbField;

        private string mtdField;

        private ActiveOrHistoricCurrencyAndAmount ttlTaxblBaseAmtField;

        private ActiveOrHistoricCurrencyAndAmount ttlTaxAmtField;

        private System.DateTime dtField;

        private bool dtFieldSpecified;

        private long seqNbField;

        private bool seqNbFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Cdtr")]
        public TaxParty1 Cdtr {
            get {
                return this.cdtrField;
            }
            set {
                this.cdtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dbtr")]
        public TaxParty2 Dbtr {
            get {
                return this.dbtrField;
            }
            set {
                this.dbtrField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("AdmstnZone")]
        public string AdmstnZone {
            get {
                return this.admstnZoneField;
            }
            set {
                this.admstnZoneField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("RefNb")]
        public string RefNb {
            get {
                return this.refNbField;
            }
            set {
                this.refNbField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Mtd")]
        public string Mtd {
            get {
                return this.mtdField;
            }
            set {
                this.mtdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlTaxblBaseAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxblBaseAmt {
            get {
                return this.ttlTaxblBaseAmtField;
            }
            set {
                this.ttlTaxblBaseAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxAmt {
            get {
                return this.ttlTaxAmtField;
            }
            set {
                this.ttlTaxAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dt", DataType="date")]
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtSpecified {
            get {
                return this.dtFieldSpecified;
            }
            set {
                this.dtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SeqNb")]
        public long SeqNb {
            get {
                return this.seqNbField;
            }
            set {
                this.seqNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeqNbSpecified {
            get {
                return this.seqNbFieldSpecified;
            }
            set {
                this.seqNbFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rcrd")]
        public System.Collections.ObjectModel.Collection<TaxRecord2> Rcrd {
            get {
                return this._rcrd;
            }
            private set {
                this._rcrd = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RcrdSpecified {
            get {
                return this.Rcrd.Count != 0;
            }
        }
        
        public TaxInformation8() {
            this._rcrd = new System.Collections.ObjectModel.Collection<TaxRecord2>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PaymentReturnReason5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PaymentReturnReason5 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _addtlInf;

        private BankTransactionCodeStructure4 orgnlBkTxCdField;

        private PartyIdentification135 orgtrField;

        private ReturnReason5Choice rsnField;

        [System.Xml.Serialization.XmlElementAttribute("OrgnlBkTxCd")]
        public BankTransactionCodeStructure4 OrgnlBkTxCd {
            get {
                return this.orgnlBkTxCdField;
            }
            set {
                this.orgnlBkTxCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Orgtr")]
        public PartyIdentification135 Orgtr {
            get {
                return this.orgtrField;
            }
            set {
                this.orgtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        public ReturnReason5Choice Rsn {
            get {
                return this.rsnField;
            }
            set {
                this.rsnField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(105)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlInf")]
        public System.Collections.ObjectModel.Collection<string> AddtlInf {
            get {
                return this._addtlInf;
            }
            private set {
                this._addtlInf = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlInfSpecified {
            get {
                return this.AddtlInf.Count != 0;
            }
        }
        
        public PaymentReturnReason5() {
            this._addtlInf = new System.Collections.ObjectModel.Collection<string>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReturnReason5Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ReturnReason5Choice {
        
        private string cdField;

        private string prtryField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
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
    [System.Xml.Serialization.XmlTypeAttribute("CorporateAction9", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CorporateAction9 {
        
        private string evtTpField;

        private string evtIdField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("EvtTp")]
        public string EvtTp {
            get {
                return this.evtTpField;
            }
            set {
                this.evtTpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("EvtId")]
        public string EvtId {
            get {
                return this.evtIdField;
            }
            set {
                this.evtIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SecuritiesAccount19", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class SecuritiesAccount19 {
        
        private string idField;

        private GenericIdentification30 tpField;

        private string nmField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public GenericIdentification30 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CashDeposit1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashDeposit1 {
        
        private ActiveCurrencyAndAmount noteDnmtnField;

        private string nbOfNotesField;

        private ActiveCurrencyAndAmount amtField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("NoteDnmtn")]
        public ActiveCurrencyAndAmount NoteDnmtn {
            get {
                return this.noteDnmtnField;
            }
            set {
                this.noteDnmtnField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,15}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("NbOfNotes")]
        public string NbOfNotes {
            get {
                return this.nbOfNotesField;
            }
            set {
                this.nbOfNotesField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ActiveCurrencyAndAmount", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ActiveCurrencyAndAmount {
        
        private decimal valueField;

        private string ccyField;

        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        [System.Xml.Serialization.XmlAttributeAttribute("Ccy")]
        public string Ccy {
            get {
                return this.ccyField;
            }
            set {
                this.ccyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardTransaction17", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardTransaction17 {

        private PaymentCard4 cardField;

        private PointOfInteraction1 poiField;

        private CardTransaction3Choice txField;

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
        
        [System.Xml.Serialization.XmlElementAttribute("Tx")]
        public CardTransaction3Choice Tx {
            get {
                return this.txField;
            }
            set {
                this.txField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute("CardTransaction3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardTransaction3Choice {
        
        private CardAggregated2 aggtdField;

        private CardIndividualTransaction2 indvField;

        [System.Xml.Serialization.XmlElementAttribute("Aggtd")]
        public CardAggregated2 Aggtd {
            get {
                return this.aggtdField;
            }
            set {
                this.aggtdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Indv")]
        public CardIndividualTransaction2 Indv {
            get {
                return this.indvField;
            }
            set {
                this.indvField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardIndividualTransaction2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardIndividualTransaction2 {
                
        private string iccRltdDataField;

        private PaymentContext3 pmtCntxtField;

        private CardPaymentServiceType2Code addtlSvcField;

        private bool addtlSvcFieldSpecified;

        private string txCtgyField;

        private string saleRcncltnIdField;

        private string saleRefNbField;

        private string rePresntmntRsnField;

        private string seqNbField;

        private TransactionIdentifier1 txIdField;

        private Product2 pdctField;

        private System.DateTime vldtnDtField;

        private bool vldtnDtFieldSpecified;

        private string vldtnSeqNbField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(1025)]
        [System.Xml.Serialization.XmlElementAttribute("ICCRltdData")]
        public string IccRltdData {
            get {
                return this.iccRltdDataField;
            }
            set {
                this.iccRltdDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PmtCntxt")]
        public PaymentContext3 PmtCntxt {
            get {
                return this.pmtCntxtField;
            }
            set {
                this.pmtCntxtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddtlSvc")]
        public CardPaymentServiceType2Code AddtlSvc {
            get {
                return this.addtlSvcField;
            }
            set {
                this.addtlSvcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlSvcSpecified {
            get {
                return this.addtlSvcFieldSpecified;
            }
            set {
                this.addtlSvcFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("TxCtgy")]
        public string TxCtgy {
            get {
                return this.txCtgyField;
            }
            set {
                this.txCtgyField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SaleRcncltnId")]
        public string SaleRcncltnId {
            get {
                return this.saleRcncltnIdField;
            }
            set {
                this.saleRcncltnIdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SaleRefNb")]
        public string SaleRefNb {
            get {
                return this.saleRefNbField;
            }
            set {
                this.saleRefNbField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("RePresntmntRsn")]
        public string RePresntmntRsn {
            get {
                return this.rePresntmntRsnField;
            }
            set {
                this.rePresntmntRsnField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SeqNb")]
        public string SeqNb {
            get {
                return this.seqNbField;
            }
            set {
                this.seqNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TxId")]
        public TransactionIdentifier1 TxId {
            get {
                return this.txIdField;
            }
            set {
                this.txIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pdct")]
        public Product2 Pdct {
            get {
                return this.pdctField;
            }
            set {
                this.pdctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VldtnDt", DataType="date")]
        public System.DateTime VldtnDt {
            get {
                return this.vldtnDtField;
            }
            set {
                this.vldtnDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VldtnDtSpecified {
            get {
                return this.vldtnDtFieldSpecified;
            }
            set {
                this.vldtnDtFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("VldtnSeqNb")]
        public string VldtnSeqNb {
            get {
                return this.vldtnSeqNbField;
            }
            set {
                this.vldtnSeqNbField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PaymentContext3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PaymentContext3 {
        
        private bool cardPresField;

        private bool cardPresFieldSpecified;

        private bool crdhldrPresField;

        private bool crdhldrPresFieldSpecified;

        private bool onLineCntxtField;

        private bool onLineCntxtFieldSpecified;

        private AttendanceContext1Code attndncCntxtField;

        private bool attndncCntxtFieldSpecified;

        private TransactionEnvironment1Code txEnvtField;

        private bool txEnvtFieldSpecified;

        private TransactionChannel1Code txChanlField;

        private bool txChanlFieldSpecified;

        private bool attndntMsgCpblField;

        private bool attndntMsgCpblFieldSpecified;

        private string attndntLangField;

        private CardDataReading1Code cardDataNtryMdField;

        private bool fllbckIndField;

        private bool fllbckIndFieldSpecified;

        private CardholderAuthentication2 authntcnMtdField;

        [System.Xml.Serialization.XmlElementAttribute("CardPres")]
        public bool CardPres {
            get {
                return this.cardPresField;
            }
            set {
                this.cardPresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardPresSpecified {
            get {
                return this.cardPresFieldSpecified;
            }
            set {
                this.cardPresFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CrdhldrPres")]
        public bool CrdhldrPres {
            get {
                return this.crdhldrPresField;
            }
            set {
                this.crdhldrPresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrdhldrPresSpecified {
            get {
                return this.crdhldrPresFieldSpecified;
            }
            set {
                this.crdhldrPresFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OnLineCntxt")]
        public bool OnLineCntxt {
            get {
                return this.onLineCntxtField;
            }
            set {
                this.onLineCntxtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnLineCntxtSpecified {
            get {
                return this.onLineCntxtFieldSpecified;
            }
            set {
                this.onLineCntxtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AttndncCntxt")]
        public AttendanceContext1Code AttndncCntxt {
            get {
                return this.attndncCntxtField;
            }
            set {
                this.attndncCntxtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttndncCntxtSpecified {
            get {
                return this.attndncCntxtFieldSpecified;
            }
            set {
                this.attndncCntxtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TxEnvt")]
        public TransactionEnvironment1Code TxEnvt {
            get {
                return this.txEnvtField;
            }
            set {
                this.txEnvtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxEnvtSpecified {
            get {
                return this.txEnvtFieldSpecified;
            }
            set {
                this.txEnvtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TxChanl")]
        public TransactionChannel1Code TxChanl {
            get {
                return this.txChanlField;
            }
            set {
                this.txChanlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxChanlSpecified {
            get {
                return this.txChanlFieldSpecified;
            }
            set {
                this.txChanlFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AttndntMsgCpbl")]
        public bool AttndntMsgCpbl {
            get {
                return this.attndntMsgCpblField;
            }
            set {
                this.attndntMsgCpblField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttndntMsgCpblSpecified {
            get {
                return this.attndntMsgCpblFieldSpecified;
            }
            set {
                this.attndntMsgCpblFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-z]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("AttndntLang")]
        public string AttndntLang {
            get {
                return this.attndntLangField;
            }
            set {
                this.attndntLangField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CardDataNtryMd")]
        public CardDataReading1Code CardDataNtryMd {
            get {
                return this.cardDataNtryMdField;
            }
            set {
                this.cardDataNtryMdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FllbckInd")]
        public bool FllbckInd {
            get {
                return this.fllbckIndField;
            }
            set {
                this.fllbckIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FllbckIndSpecified {
            get {
                return this.fllbckIndFieldSpecified;
            }
            set {
                this.fllbckIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuthntcnMtd")]
        public CardholderAuthentication2 AuthntcnMtd {
            get {
                return this.authntcnMtdField;
            }
            set {
                this.authntcnMtdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardholderAuthentication2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardholderAuthentication2 {
        
        private AuthenticationMethod1Code authntcnMtdField;

        private AuthenticationEntity1Code authntcnNttyField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("AuthntcnMtd")]
        public AuthenticationMethod1Code AuthntcnMtd {
            get {
                return this.authntcnMtdField;
            }
            set {
                this.authntcnMtdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("AuthntcnNtty")]
        public AuthenticationEntity1Code AuthntcnNtty {
            get {
                return this.authntcnNttyField;
            }
            set {
                this.authntcnNttyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionIdentifier1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionIdentifier1 {
        
        private System.DateTime txDtTmField;

        private string txRefField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("TxDtTm", DataType="dateTime")]
        public System.DateTime TxDtTm {
            get {
                return this.txDtTmField;
            }
            set {
                this.txDtTmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("TxRef")]
        public string TxRef {
            get {
                return this.txRefField;
            }
            set {
                this.txRefField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Product2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Product2 {

        private string pdctCdField;

        private UnitOfMeasure1Code unitOfMeasrField;

        private bool unitOfMeasrFieldSpecified;

        private decimal pdctQtyField;

        private bool pdctQtyFieldSpecified;

        private decimal unitPricField;

        private bool unitPricFieldSpecified;

        private decimal pdctAmtField;

        private bool pdctAmtFieldSpecified;

        private string taxTpField;

        private string addtlPdctInfField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("PdctCd")]
        public string PdctCd {
            get {
                return this.pdctCdField;
            }
            set {
                this.pdctCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnitOfMeasr")]
        public UnitOfMeasure1Code UnitOfMeasr {
            get {
                return this.unitOfMeasrField;
            }
            set {
                this.unitOfMeasrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitOfMeasrSpecified {
            get {
                return this.unitOfMeasrFieldSpecified;
            }
            set {
                this.unitOfMeasrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PdctQty")]
        public decimal PdctQty {
            get {
                return this.pdctQtyField;
            }
            set {
                this.pdctQtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdctQtySpecified {
            get {
                return this.pdctQtyFieldSpecified;
            }
            set {
                this.pdctQtyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnitPric")]
        public decimal UnitPric {
            get {
                return this.unitPricField;
            }
            set {
                this.unitPricField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPricSpecified {
            get {
                return this.unitPricFieldSpecified;
            }
            set {
                this.unitPricFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PdctAmt")]
        public decimal PdctAmt {
            get {
                return this.pdctAmtField;
            }
            set {
                this.pdctAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdctAmtSpecified {
            get {
                return this.pdctAmtFieldSpecified;
            }
            set {
                this.pdctAmtFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("TaxTp")]
        public string TaxTp {
            get {
                return this.taxTpField;
            }
            set {
                this.taxTpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlPdctInf")]
        public string AddtlPdctInf {
            get {
                return this.addtlPdctInfField;
            }
            set {
                this.addtlPdctInfField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SupplementaryData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class SupplementaryData1 {
        
        private string plcAndNmField;

        private SupplementaryDataEnvelope1 envlpField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(350)]
        [System.Xml.Serialization.XmlElementAttribute("PlcAndNm")]
        public string PlcAndNm {
            get {
                return this.plcAndNmField;
            }
            set {
                this.plcAndNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Envlp")]
        public SupplementaryDataEnvelope1 Envlp {
            get {
                return this.envlpField;
            }
            set {
                this.envlpField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SupplementaryDataEnvelope1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class SupplementaryDataEnvelope1 {
        
        private System.Xml.XmlElement anyField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BankToCustomerAccountReportV08", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class BankToCustomerAccountReportV08 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AccountReport25> _rpt;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SupplementaryData1> _splmtryData;

        private GroupHeader81 grpHdrField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("GrpHdr")]
        public GroupHeader81 GrpHdr {
            get {
                return this.grpHdrField;
            }
            set {
                this.grpHdrField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Rpt")]
        public System.Collections.ObjectModel.Collection<AccountReport25> Rpt {
            get {
                return this._rpt;
            }
            private set {
                this._rpt = value;
            }
        }
        
        public BankToCustomerAccountReportV08() {
            this._rpt = new System.Collections.ObjectModel.Collection<AccountReport25>();
            this._splmtryData = new System.Collections.ObjectModel.Collection<SupplementaryData1>();
        }
        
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
                return this.SplmtryData.Count != 0;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GroupHeader81", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GroupHeader81 {
        
        private string msgIdField;

        private System.DateTime creDtTmField;

        private PartyIdentification135 msgRcptField;

        private Pagination1 msgPgntnField;

        private OriginalBusinessQuery1 orgnlBizQryField;

        private string addtlInfField;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("MsgId")]
        public string MsgId {
            get {
                return this.msgIdField;
            }
            set {
                this.msgIdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CreDtTm", DataType="dateTime")]
        public System.DateTime CreDtTm {
            get {
                return this.creDtTmField;
            }
            set {
                this.creDtTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MsgRcpt")]
        public PartyIdentification135 MsgRcpt {
            get {
                return this.msgRcptField;
            }
            set {
                this.msgRcptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MsgPgntn")]
        public Pagination1 MsgPgntn {
            get {
                return this.msgPgntnField;
            }
            set {
                this.msgPgntnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OrgnlBizQry")]
        public OriginalBusinessQuery1 OrgnlBizQry {
            get {
                return this.orgnlBizQryField;
            }
            set {
                this.orgnlBizQryField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlInf")]
        public string AddtlInf {
            get {
                return this.addtlInfField;
            }
            set {
                this.addtlInfField = value;
            }
        }
    }
}
