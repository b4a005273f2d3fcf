namespace CAMT53 {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountStatement9", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AccountStatement9 {
        
        private string idField;

        private Pagination1 stmtPgntnField;

        private long elctrncSeqNbField;
        
        private bool elctrncSeqNbFieldSpecified;
        
        private SequenceRange1Choice rptgSeqField;
        
        private long lglSeqNbField;
        
        private bool lglSeqNbFieldSpecified;
        
        private System.DateTime creDtTmField;
        
        private bool creDtTmFieldSpecified;
        
        private DateTimePeriod1 frToDtField;
        
        private CopyDuplicate1Code cpyDplctIndField;
        
        private bool cpyDplctIndFieldSpecified;
        
        private ReportingSource1Choice rptgSrcField;
        
        private CashAccount39 acctField;
        
        private CashAccount38 rltdAcctField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AccountInterest4> intrstField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CashBalance8> balField;
        
        private TotalTransactions6 txsSummryField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReportEntry10> ntryField;
        
        private string addtlStmtInfField;

        public AccountStatement9() {
            this.intrstField = new System.Collections.ObjectModel.Collection<AccountInterest4>();
            this.balField = new System.Collections.ObjectModel.Collection<CashBalance8>();
            this.ntryField = new System.Collections.ObjectModel.Collection<ReportEntry10>();
        }
        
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

        [System.Xml.Serialization.XmlElementAttribute("StmtPgntn")]
        public Pagination1 StmtPgntn {
            get {
                return this.stmtPgntnField;
            }
            set {
                this.stmtPgntnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ElctrncSeqNb")]
        public long ElctrncSeqNb {
            get {
                return this.elctrncSeqNbField;
            }
            set {
                this.elctrncSeqNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElctrncSeqNbSpecified {
            get {
                return this.elctrncSeqNbFieldSpecified;
            }
            set {
                this.elctrncSeqNbFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RptgSeq")]
        public SequenceRange1Choice RptgSeq {
            get {
                return this.rptgSeqField;
            }
            set {
                this.rptgSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LglSeqNb")]
        public long LglSeqNb {
            get {
                return this.lglSeqNbField;
            }
            set {
                this.lglSeqNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LglSeqNbSpecified {
            get {
                return this.lglSeqNbFieldSpecified;
            }
            set {
                this.lglSeqNbFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DateTimePeriod1 FrToDt {
            get {
                return this.frToDtField;
            }
            set {
                this.frToDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpyDplctInd")]
        public CopyDuplicate1Code CpyDplctInd {
            get {
                return this.cpyDplctIndField;
            }
            set {
                this.cpyDplctIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpyDplctIndSpecified {
            get {
                return this.cpyDplctIndFieldSpecified;
            }
            set {
                this.cpyDplctIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RptgSrc")]
        public ReportingSource1Choice RptgSrc {
            get {
                return this.rptgSrcField;
            }
            set {
                this.rptgSrcField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Acct")]
        public CashAccount39 Acct {
            get {
                return this.acctField;
            }
            set {
                this.acctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RltdAcct")]
        public CashAccount38 RltdAcct {
            get {
                return this.rltdAcctField;
            }
            set {
                this.rltdAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Intrst")]
        public System.Collections.ObjectModel.Collection<AccountInterest4> Intrst {
            get {
                return this.intrstField;
            }
            private set {
                this.intrstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntrstSpecified {
            get {
                return this.Intrst.Count != 0;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Bal")]
        public System.Collections.ObjectModel.Collection<CashBalance8> Bal {
            get {
                return this.balField;
            }
            private set {
                this.balField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TxsSummry")]
        public TotalTransactions6 TxsSummry {
            get {
                return this.txsSummryField;
            }
            set {
                this.txsSummryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ntry")]
        public System.Collections.ObjectModel.Collection<ReportEntry10> Ntry {
            get {
                return this.ntryField;
            }
            private set {
                this.ntryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NtrySpecified {
            get {
                return this.Ntry.Count != 0;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlStmtInf")]
        public string AddtlStmtInf {
            get {
                return this.addtlStmtInfField;
            }
            set {
                this.addtlStmtInfField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Pagination1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Pagination1 {
        
        private string pgNbField;
        
        private bool lastPgIndField;
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,5}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("PgNb")]
        public string PgNb {
            get {
                return this.pgNbField;
            }
            set {
                this.pgNbField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("LastPgInd")]
        public bool LastPgInd {
            get {
                return this.lastPgIndField;
            }
            set {
                this.lastPgIndField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SequenceRange1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SequenceRange1Choice {
        
        private string frSeqField;
        
        private string toSeqField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SequenceRange1> frToSeqField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> eqSeqField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> neqSeqField;

        public SequenceRange1Choice() {
            this.frToSeqField = new System.Collections.ObjectModel.Collection<SequenceRange1>();
            this.eqSeqField = new System.Collections.ObjectModel.Collection<string>();
            this.neqSeqField = new System.Collections.ObjectModel.Collection<string>();
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("FrSeq")]
        public string FrSeq {
            get {
                return this.frSeqField;
            }
            set {
                this.frSeqField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("ToSeq")]
        public string ToSeq {
            get {
                return this.toSeqField;
            }
            set {
                this.toSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FrToSeq")]
        public System.Collections.ObjectModel.Collection<SequenceRange1> FrToSeq {
            get {
                return this.frToSeqField;
            }
            private set {
                this.frToSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrToSeqSpecified {
            get {
                return this.FrToSeq.Count != 0;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("EQSeq")]
        public System.Collections.ObjectModel.Collection<string> EqSeq {
            get {
                return this.eqSeqField;
            }
            private set {
                this.eqSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EqSeqSpecified {
            get {
                return this.EqSeq.Count != 0;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("NEQSeq")]
        public System.Collections.ObjectModel.Collection<string> NeqSeq {
            get {
                return this.neqSeqField;
            }
            private set {
                this.neqSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NeqSeqSpecified {
            get {
                return this.NeqSeq.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SequenceRange1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SequenceRange1 {
        
        private string frSeqField;
        
        private string toSeqField;
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("FrSeq")]
        public string FrSeq {
            get {
                return this.frSeqField;
            }
            set {
                this.frSeqField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ToSeq")]
        public string ToSeq {
            get {
                return this.toSeqField;
            }
            set {
                this.toSeqField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ReportingSource1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReportingSource1Choice {
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAccount39", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CashAccount39 {

        private AccountIdentification4Choice idField;

        private CashAccountType2Choice tpField;

        private string ccyField;

        private string nmField;

        private ProxyAccountIdentification1 prxyField;

        private PartyIdentification135 ownrField;
        
        private BranchAndFinancialInstitutionIdentification6 svcrField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public AccountIdentification4Choice Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public CashAccountType2Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        [System.Xml.Serialization.XmlElementAttribute("Ccy")]
        public string Ccy {
            get {
                return this.ccyField;
            }
            set {
                this.ccyField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("Prxy")]
        public ProxyAccountIdentification1 Prxy {
            get {
                return this.prxyField;
            }
            set {
                this.prxyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ownr")]
        public PartyIdentification135 Ownr {
            get {
                return this.ownrField;
            }
            set {
                this.ownrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Svcr")]
        public BranchAndFinancialInstitutionIdentification6 Svcr {
            get {
                return this.svcrField;
            }
            set {
                this.svcrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAccountType2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CashAccountType2Choice {
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ProxyAccountIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProxyAccountIdentification1 {
        
        private ProxyAccountType1Choice tpField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public ProxyAccountType1Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2048)]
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
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ProxyAccountType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProxyAccountType1Choice {
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PartyIdentification135", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PartyIdentification135 {
        
        private string nmField;

        private PostalAddress24 pstlAdrField;

        private Party38Choice idField;

        private string ctryOfResField;
        
        private Contact4 ctctDtlsField;
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PstlAdr")]
        public PostalAddress24 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public Party38Choice Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("CtryOfRes")]
        public string CtryOfRes {
            get {
                return this.ctryOfResField;
            }
            set {
                this.ctryOfResField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CtctDtls")]
        public Contact4 CtctDtls {
            get {
                return this.ctctDtlsField;
            }
            set {
                this.ctctDtlsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PostalAddress24", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PostalAddress24 {
        
        private AddressType3Choice adrTpField;
        
        private string deptField;
        
        private string subDeptField;
        
        private string strtNmField;
        
        private string bldgNbField;
        
        private string bldgNmField;
        
        private string flrField;
        
        private string pstBxField;
        
        private string roomField;
        
        private string pstCdField;
        
        private string twnNmField;
        
        private string twnLctnNmField;
        
        private string dstrctNmField;
        
        private string ctrySubDvsnField;
        
        private string ctryField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> adrLineField;

        public PostalAddress24() {
            this.adrLineField = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute("AdrTp")]
        public AddressType3Choice AdrTp {
            get {
                return this.adrTpField;
            }
            set {
                this.adrTpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Dept")]
        public string Dept {
            get {
                return this.deptField;
            }
            set {
                this.deptField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("SubDept")]
        public string SubDept {
            get {
                return this.subDeptField;
            }
            set {
                this.subDeptField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("StrtNm")]
        public string StrtNm {
            get {
                return this.strtNmField;
            }
            set {
                this.strtNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("BldgNb")]
        public string BldgNb {
            get {
                return this.bldgNbField;
            }
            set {
                this.bldgNbField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("BldgNm")]
        public string BldgNm {
            get {
                return this.bldgNmField;
            }
            set {
                this.bldgNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Flr")]
        public string Flr {
            get {
                return this.flrField;
            }
            set {
                this.flrField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("PstBx")]
        public string PstBx {
            get {
                return this.pstBxField;
            }
            set {
                this.pstBxField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Room")]
        public string Room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("PstCd")]
        public string PstCd {
            get {
                return this.pstCdField;
            }
            set {
                this.pstCdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("TwnNm")]
        public string TwnNm {
            get {
                return this.twnNmField;
            }
            set {
                this.twnNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("TwnLctnNm")]
        public string TwnLctnNm {
            get {
                return this.twnLctnNmField;
            }
            set {
                this.twnLctnNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("DstrctNm")]
        public string DstrctNm {
            get {
                return this.dstrctNmField;
            }
            set {
                this.dstrctNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("CtrySubDvsn")]
        public string CtrySubDvsn {
            get {
                return this.ctrySubDvsnField;
            }
            set {
                this.ctrySubDvsnField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("Ctry")]
        public string Ctry {
            get {
                return this.ctryField;
            }
            set {
                this.ctryField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("AdrLine")]
        public System.Collections.ObjectModel.Collection<string> AdrLine {
            get {
                return this.adrLineField;
            }
            private set {
                this.adrLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdrLineSpecified {
            get {
                return this.AdrLine.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AddressType3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddressType3Choice {
        
        private AddressType2Code cdField;
        
        private bool cdFieldSpecified;
        
        private GenericIdentification30 prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public AddressType2Code Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified {
            get {
                return this.cdFieldSpecified;
            }
            set {
                this.cdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public GenericIdentification30 Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification30", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GenericIdentification30 {
        
        private string idField;
        
        private string issrField;
        
        private string schmeNmField;
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]{4}")]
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
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public string SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Party38Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Party38Choice {
        
        private OrganisationIdentification29 orgIdField;
        
        private PersonIdentification13 prvtIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("OrgId")]
        public OrganisationIdentification29 OrgId {
            get {
                return this.orgIdField;
            }
            set {
                this.orgIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrvtId")]
        public PersonIdentification13 PrvtId {
            get {
                return this.prvtIdField;
            }
            set {
                this.prvtIdField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganisationIdentification29", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OrganisationIdentification29 {
        
        private string anyBicField;
        
        private string leiField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<GenericOrganisationIdentification1> othrField;

        public OrganisationIdentification29() {
            this.othrField = new System.Collections.ObjectModel.Collection<GenericOrganisationIdentification1>();
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{4,4}[A-Z]{2,2}[A-Z0-9]{2,2}([A-Z0-9]{3,3}){0,1}")]
        [System.Xml.Serialization.XmlElementAttribute("AnyBIC")]
        public string AnyBic {
            get {
                return this.anyBicField;
            }
            set {
                this.anyBicField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{18,18}[0-9]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("LEI")]
        public string Lei {
            get {
                return this.leiField;
            }
            set {
                this.leiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public System.Collections.ObjectModel.Collection<GenericOrganisationIdentification1> Othr {
            get {
                return this.othrField;
            }
            private set {
                this.othrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrSpecified {
            get {
                return this.Othr.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericOrganisationIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GenericOrganisationIdentification1 {
        
        private string idField;
        
        private OrganisationIdentificationSchemeName1Choice schmeNmField;
        
        private string issrField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public OrganisationIdentificationSchemeName1Choice SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganisationIdentificationSchemeName1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OrganisationIdentificationSchemeName1Choice {
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PersonIdentification13", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PersonIdentification13 {
        
        private DateAndPlaceOfBirth1 dtAndPlcOfBirthField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<GenericPersonIdentification1> othrField;

        public PersonIdentification13() {
            this.othrField = new System.Collections.ObjectModel.Collection<GenericPersonIdentification1>();
        }

        [System.Xml.Serialization.XmlElementAttribute("DtAndPlcOfBirth")]
        public DateAndPlaceOfBirth1 DtAndPlcOfBirth {
            get {
                return this.dtAndPlcOfBirthField;
            }
            set {
                this.dtAndPlcOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public System.Collections.ObjectModel.Collection<GenericPersonIdentification1> Othr {
            get {
                return this.othrField;
            }
            private set {
                this.othrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrSpecified {
            get {
                return this.Othr.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DateAndPlaceOfBirth1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateAndPlaceOfBirth1 {
        
        private System.DateTime birthDtField;
        
        private string prvcOfBirthField;
        
        private string cityOfBirthField;
        
        private string ctryOfBirthField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("BirthDt", DataType="date")]
        public System.DateTime BirthDt {
            get {
                return this.birthDtField;
            }
            set {
                this.birthDtField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("PrvcOfBirth")]
        public string PrvcOfBirth {
            get {
                return this.prvcOfBirthField;
            }
            set {
                this.prvcOfBirthField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CityOfBirth")]
        public string CityOfBirth {
            get {
                return this.cityOfBirthField;
            }
            set {
                this.cityOfBirthField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CtryOfBirth")]
        public string CtryOfBirth {
            get {
                return this.ctryOfBirthField;
            }
            set {
                this.ctryOfBirthField = value;
            }
        }
    }
}
