namespace CAMT53 {
    using System.Xml.Serialization;

    /// <summary>
    /// Root element of a camt.053.001.08 bank-to-customer statement.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Document", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Xml.Serialization.XmlRootAttribute("Document", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Document {
        
        private BankToCustomerStatementV08 bkToCstmrStmtField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("BkToCstmrStmt")]
        public BankToCustomerStatementV08 BkToCstmrStmt {
            get {
                return this.bkToCstmrStmtField;
            }
            set {
                this.bkToCstmrStmtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BankToCustomerStatementV08", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class BankToCustomerStatementV08 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AccountStatement9> _stmt;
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
        [System.Xml.Serialization.XmlElementAttribute("Stmt")]
        public System.Collections.ObjectModel.Collection<AccountStatement9> Stmt {
            get {
                return this._stmt;
            }
            private set {
                this._stmt = value;
            }
        }
        
        public BankToCustomerStatementV08() {
            this._stmt = new System.Collections.ObjectModel.Collection<AccountStatement9>();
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
    [System.Xml.Serialization.XmlTypeAttribute("GroupHeader81", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SupplementaryData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("SupplementaryDataEnvelope1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("CardIndividualTransaction2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("PaymentContext3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("CardholderAuthentication2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("TransactionIdentifier1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("Product2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("OriginalBusinessQuery1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class OriginalBusinessQuery1 {
        
        private string msgIdField;

        private string msgNmIdField;

        private System.DateTime creDtTmField;

        private bool creDtTmFieldSpecified;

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
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("MsgNmId")]
        public string MsgNmId {
            get {
                return this.msgNmIdField;
            }
            set {
                this.msgNmIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CreDtTm", DataType="dateTime")]
        public System.DateTime CreDtTm {
            get {
                return this.creDtTmField;
            }
            set {
                this.creDtTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreDtTmSpecified {
            get {
                return this.creDtTmFieldSpecified;
            }
            set {
                this.creDtTmFieldSpecified = value;
            }
        }
    }
}
