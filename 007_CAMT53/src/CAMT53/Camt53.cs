namespace CAMT53 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionReferences6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionReferences6 {

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("MsgId")]
        public string MsgId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("AcctSvcrRef")]
        public string AcctSvcrRef { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("PmtInfId")]
        public string PmtInfId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("InstrId")]
        public string InstrId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("EndToEndId")]
        public string EndToEndId { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("[a-f0-9]{8}-[a-f0-9]{4}-4[a-f0-9]{3}-[89ab][a-f0-9]{3}-[a-f0-9]{12}")]
        [System.Xml.Serialization.XmlElement("UETR")]
        public string Uetr { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("TxId")]
        public string TxId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("MndtId")]
        public string MndtId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("ChqNb")]
        public string ChqNb { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("ClrSysRef")]
        public string ClrSysRef { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("AcctOwnrTxId")]
        public string AcctOwnrTxId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("AcctSvcrTxId")]
        public string AcctSvcrTxId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("MktInfrstrctrTxId")]
        public string MktInfrstrctrTxId { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("PrcgId")]
        public string PrcgId { get; set; }

        private System.Collections.ObjectModel.Collection<ProprietaryReference1> _prtry;

        [System.Xml.Serialization.XmlElement("Prtry")]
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
            get { return this.Prtry.Count != 0; }
        }

        public TransactionReferences6() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryReference1>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryReference1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryReference1 {

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Tp")]
        public string Tp { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Ref")]
        public string Ref { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionParties6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionParties6 {

        [System.Xml.Serialization.XmlElement("InitgPty")]
        public Party40Choice InitgPty { get; set; }

        [System.Xml.Serialization.XmlElement("Dbtr")]
        public Party40Choice Dbtr { get; set; }

        [System.Xml.Serialization.XmlElement("DbtrAcct")]
        public CashAccount38 DbtrAcct { get; set; }

        [System.Xml.Serialization.XmlElement("UltmtDbtr")]
        public Party40Choice UltmtDbtr { get; set; }

        [System.Xml.Serialization.XmlElement("Cdtr")]
        public Party40Choice Cdtr { get; set; }

        [System.Xml.Serialization.XmlElement("CdtrAcct")]
        public CashAccount38 CdtrAcct { get; set; }

        [System.Xml.Serialization.XmlElement("UltmtCdtr")]
        public Party40Choice UltmtCdtr { get; set; }

        [System.Xml.Serialization.XmlElement("TradgPty")]
        public Party40Choice TradgPty { get; set; }

        private System.Collections.ObjectModel.Collection<ProprietaryParty5> _prtry;

        [System.Xml.Serialization.XmlElement("Prtry")]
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
            get { return this.Prtry.Count != 0; }
        }

        public TransactionParties6() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryParty5>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Party40Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Party40Choice {

        [System.Xml.Serialization.XmlElement("Pty")]
        public PartyIdentification135 Pty { get; set; }

        [System.Xml.Serialization.XmlElement("Agt")]
        public BranchAndFinancialInstitutionIdentification6 Agt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryParty5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryParty5 {

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Tp")]
        public string Tp { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("Pty")]
        public Party40Choice Pty { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionAgents5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionAgents5 {

        [System.Xml.Serialization.XmlElement("InstgAgt")]
        public BranchAndFinancialInstitutionIdentification6 InstgAgt { get; set; }

        [System.Xml.Serialization.XmlElement("InstdAgt")]
        public BranchAndFinancialInstitutionIdentification6 InstdAgt { get; set; }

        [System.Xml.Serialization.XmlElement("DbtrAgt")]
        public BranchAndFinancialInstitutionIdentification6 DbtrAgt { get; set; }

        [System.Xml.Serialization.XmlElement("CdtrAgt")]
        public BranchAndFinancialInstitutionIdentification6 CdtrAgt { get; set; }

        [System.Xml.Serialization.XmlElement("IntrmyAgt1")]
        public BranchAndFinancialInstitutionIdentification6 IntrmyAgt1 { get; set; }

        [System.Xml.Serialization.XmlElement("IntrmyAgt2")]
        public BranchAndFinancialInstitutionIdentification6 IntrmyAgt2 { get; set; }

        [System.Xml.Serialization.XmlElement("IntrmyAgt3")]
        public BranchAndFinancialInstitutionIdentification6 IntrmyAgt3 { get; set; }

        [System.Xml.Serialization.XmlElement("RcvgAgt")]
        public BranchAndFinancialInstitutionIdentification6 RcvgAgt { get; set; }

        [System.Xml.Serialization.XmlElement("DlvrgAgt")]
        public BranchAndFinancialInstitutionIdentification6 DlvrgAgt { get; set; }

        [System.Xml.Serialization.XmlElement("IssgAgt")]
        public BranchAndFinancialInstitutionIdentification6 IssgAgt { get; set; }

        [System.Xml.Serialization.XmlElement("SttlmPlc")]
        public BranchAndFinancialInstitutionIdentification6 SttlmPlc { get; set; }

        private System.Collections.ObjectModel.Collection<ProprietaryAgent4> _prtry;

        [System.Xml.Serialization.XmlElement("Prtry")]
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
            get { return this.Prtry.Count != 0; }
        }

        public TransactionAgents5() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryAgent4>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryAgent4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryAgent4 {

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Tp")]
        public string Tp { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("Agt")]
        public BranchAndFinancialInstitutionIdentification6 Agt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LocalInstrument2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class LocalInstrument2Choice {

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Cd")]
        public string Cd { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Prtry")]
        public string Prtry { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Purpose2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Purpose2Choice {

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(4)]
        [System.Xml.Serialization.XmlElement("Cd")]
        public string Cd { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Prtry")]
        public string Prtry { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceLocation7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class RemittanceLocation7 {

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("RmtId")]
        public string RmtId { get; set; }

        private System.Collections.ObjectModel.Collection<RemittanceLocationData1> _rmtLctnDtls;

        [System.Xml.Serialization.XmlElement("RmtLctnDtls")]
        public System.Collections.ObjectModel.Collection<RemittanceLocationData1> RmtLctnDtls {
            get {
                return this._rmtLctnDtls;
            }
            private set {
                this._rmtLctnDtls = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RmtLctnDtlsSpecified {
            get { return this.RmtLctnDtls.Count != 0; }
        }

        public RemittanceLocation7() {
            this._rmtLctnDtls = new System.Collections.ObjectModel.Collection<RemittanceLocationData1>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceLocationData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class RemittanceLocationData1 {

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("Mtd")]
        public RemittanceLocationMethod2Code Mtd { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(2048)]
        [System.Xml.Serialization.XmlElement("ElctrncAdr")]
        public string ElctrncAdr { get; set; }

        [System.Xml.Serialization.XmlElement("PstlAdr")]
        public NameAndAddress16 PstlAdr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NameAndAddress16", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class NameAndAddress16 {

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(140)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("Nm")]
        public string Nm { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("Adr")]
        public PostalAddress24 Adr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceInformation16", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class RemittanceInformation16 {

        private System.Collections.ObjectModel.Collection<string> _ustrd;

        private System.Collections.ObjectModel.Collection<StructuredRemittanceInformation16> _strd;

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(140)]
        [System.Xml.Serialization.XmlElement("Ustrd")]
        public System.Collections.ObjectModel.Collection<string> Ustrd {
            get {
                return this._ustrd;
            }
            private set {
                this._ustrd = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UstrdSpecified {
            get { return this.Ustrd.Count != 0; }
        }

        public RemittanceInformation16() {
            this._ustrd = new System.Collections.ObjectModel.Collection<string>();
            this._strd = new System.Collections.ObjectModel.Collection<StructuredRemittanceInformation16>();
        }

        [System.Xml.Serialization.XmlElement("Strd")]
        public System.Collections.ObjectModel.Collection<StructuredRemittanceInformation16> Strd {
            get {
                return this._strd;
            }
            private set {
                this._strd = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrdSpecified {
            get { return this.Strd.Count != 0; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StructuredRemittanceInformation16", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class StructuredRemittanceInformation16 {

        private System.Collections.ObjectModel.Collection<ReferredDocumentInformation7> _rfrdDocInf;

        private System.Collections.ObjectModel.Collection<string> _addtlRmtInf;

        [System.Xml.Serialization.XmlElement("RfrdDocInf")]
        public System.Collections.ObjectModel.Collection<ReferredDocumentInformation7> RfrdDocInf {
            get {
                return this._rfrdDocInf;
            }
            private set {
                this._rfrdDocInf = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RfrdDocInfSpecified {
            get { return this.RfrdDocInf.Count != 0; }
        }

        public StructuredRemittanceInformation16() {
            this._rfrdDocInf = new System.Collections.ObjectModel.Collection<ReferredDocumentInformation7>();
            this._addtlRmtInf = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlElement("RfrdDocAmt")]
        public RemittanceAmount2 RfrdDocAmt { get; set; }

        [System.Xml.Serialization.XmlElement("CdtrRefInf")]
        public CreditorReferenceInformation2 CdtrRefInf { get; set; }

        [System.Xml.Serialization.XmlElement("Invcr")]
        public PartyIdentification135 Invcr { get; set; }

        [System.Xml.Serialization.XmlElement("Invcee")]
        public PartyIdentification135 Invcee { get; set; }

        [System.Xml.Serialization.XmlElement("TaxRmt")]
        public TaxInformation7 TaxRmt { get; set; }

        [System.Xml.Serialization.XmlElement("GrnshmtRmt")]
        public Garnishment3 GrnshmtRmt { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(140)]
        [System.Xml.Serialization.XmlElement("AddtlRmtInf")]
        public System.Collections.ObjectModel.Collection<string> AddtlRmtInf {
            get {
                return this._addtlRmtInf;
            }
            private set {
                this._addtlRmtInf = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlRmtInfSpecified {
            get { return this.AddtlRmtInf.Count != 0; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReferredDocumentInformation7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ReferredDocumentInformation7 {

        [System.Xml.Serialization.XmlElement("Tp")]
        public ReferredDocumentType4 Tp { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Nb")]
        public string Nb { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RltdDt", DataType="date")]
        public System.DateTime RltdDt { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdDtSpecified { get; set; }

        private System.Collections.ObjectModel.Collection<DocumentLineInformation1> _lineDtls;

        [System.Xml.Serialization.XmlElement("LineDtls")]
        public System.Collections.ObjectModel.Collection<DocumentLineInformation1> LineDtls {
            get {
                return this._lineDtls;
            }
            private set {
                this._lineDtls = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineDtlsSpecified {
            get { return this.LineDtls.Count != 0; }
        }

        public ReferredDocumentInformation7() {
            this._lineDtls = new System.Collections.ObjectModel.Collection<DocumentLineInformation1>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReferredDocumentType4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ReferredDocumentType4 {

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("CdOrPrtry")]
        public ReferredDocumentType3Choice CdOrPrtry { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Issr")]
        public string Issr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReferredDocumentType3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ReferredDocumentType3Choice {

        [System.Xml.Serialization.XmlElement("Cd")]
        public DocumentType6Code Cd { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Prtry")]
        public string Prtry { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineInformation1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DocumentLineInformation1 {

        private System.Collections.ObjectModel.Collection<DocumentLineIdentification1> _id;

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("Id")]
        public System.Collections.ObjectModel.Collection<DocumentLineIdentification1> Id {
            get {
                return this._id;
            }
            private set {
                this._id = value;
            }
        }

        public DocumentLineInformation1() {
            this._id = new System.Collections.ObjectModel.Collection<DocumentLineIdentification1>();
        }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(2048)]
        [System.Xml.Serialization.XmlElement("Desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlElement("Amt")]
        public RemittanceAmount3 Amt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DocumentLineIdentification1 {

        [System.Xml.Serialization.XmlElement("Tp")]
        public DocumentLineType1 Tp { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Nb")]
        public string Nb { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RltdDt", DataType="date")]
        public System.DateTime RltdDt { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdDtSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DocumentLineType1 {

        [System.ComponentModel.DataAnnotations.Required]
        [System.Xml.Serialization.XmlElement("CdOrPrtry")]
        public DocumentLineType1Choice CdOrPrtry { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.Xml.Serialization.XmlElement("Issr")]
        public string Issr { get; set; }
    }
}
