namespace CAMT53 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DocumentLineType1Choice {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get;
            set;
        }

    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceAmount3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class RemittanceAmount3 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DiscountAmountAndType1> _dscntApldAmt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxAmountAndType1> _taxAmt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DocumentAdjustment1> _adjstmntAmtAndRsn;
        
        public RemittanceAmount3() {
            this._dscntApldAmt = new System.Collections.ObjectModel.Collection<DiscountAmountAndType1>();
            this._taxAmt = new System.Collections.ObjectModel.Collection<TaxAmountAndType1>();
            this._adjstmntAmtAndRsn = new System.Collections.ObjectModel.Collection<DocumentAdjustment1>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DuePyblAmt")]
        public ActiveOrHistoricCurrencyAndAmount DuePyblAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DscntApldAmt")]
        public System.Collections.ObjectModel.Collection<DiscountAmountAndType1> DscntApldAmt {
            get {
                return this._dscntApldAmt;
            }
            private set {
                this._dscntApldAmt = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DscntApldAmtSpecified {
            get {
                return (this.DscntApldAmt.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtNoteAmt")]
        public ActiveOrHistoricCurrencyAndAmount CdtNoteAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAmt")]
        public System.Collections.ObjectModel.Collection<TaxAmountAndType1> TaxAmt {
            get {
                return this._taxAmt;
            }
            private set {
                this._taxAmt = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmtSpecified {
            get {
                return (this.TaxAmt.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdjstmntAmtAndRsn")]
        public System.Collections.ObjectModel.Collection<DocumentAdjustment1> AdjstmntAmtAndRsn {
            get {
                return this._adjstmntAmtAndRsn;
            }
            private set {
                this._adjstmntAmtAndRsn = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjstmntAmtAndRsnSpecified {
            get {
                return (this.AdjstmntAmtAndRsn.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RmtdAmt")]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DiscountAmountAndType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DiscountAmountAndType1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public DiscountAmountType1Choice Tp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DiscountAmountType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DiscountAmountType1Choice {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxAmountAndType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxAmountAndType1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public TaxAmountType1Choice Tp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxAmountType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxAmountType1Choice {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentAdjustment1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DocumentAdjustment1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Rsn {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddtlInf")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string AddtlInf {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceAmount2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class RemittanceAmount2 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DiscountAmountAndType1> _dscntApldAmt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxAmountAndType1> _taxAmt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DocumentAdjustment1> _adjstmntAmtAndRsn;
        
        public RemittanceAmount2() {
            this._dscntApldAmt = new System.Collections.ObjectModel.Collection<DiscountAmountAndType1>();
            this._taxAmt = new System.Collections.ObjectModel.Collection<TaxAmountAndType1>();
            this._adjstmntAmtAndRsn = new System.Collections.ObjectModel.Collection<DocumentAdjustment1>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DuePyblAmt")]
        public ActiveOrHistoricCurrencyAndAmount DuePyblAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DscntApldAmt")]
        public System.Collections.ObjectModel.Collection<DiscountAmountAndType1> DscntApldAmt {
            get {
                return this._dscntApldAmt;
            }
            private set {
                this._dscntApldAmt = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DscntApldAmtSpecified {
            get {
                return (this.DscntApldAmt.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtNoteAmt")]
        public ActiveOrHistoricCurrencyAndAmount CdtNoteAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAmt")]
        public System.Collections.ObjectModel.Collection<TaxAmountAndType1> TaxAmt {
            get {
                return this._taxAmt;
            }
            private set {
                this._taxAmt = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmtSpecified {
            get {
                return (this.TaxAmt.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdjstmntAmtAndRsn")]
        public System.Collections.ObjectModel.Collection<DocumentAdjustment1> AdjstmntAmtAndRsn {
            get {
                return this._adjstmntAmtAndRsn;
            }
            private set {
                this._adjstmntAmtAndRsn = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjstmntAmtAndRsnSpecified {
            get {
                return (this.AdjstmntAmtAndRsn.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RmtdAmt")]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditorReferenceInformation2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CreditorReferenceInformation2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public CreditorReferenceType2 Tp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ref")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Ref {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditorReferenceType2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CreditorReferenceType2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdOrPrtry")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CreditorReferenceType1Choice CdOrPrtry {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Issr {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditorReferenceType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CreditorReferenceType1Choice {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public DocumentType3Code Cd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxInformation7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxInformation7 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxRecord2> _rcrd;
        
        public TaxInformation7() {
            this._rcrd = new System.Collections.ObjectModel.Collection<TaxRecord2>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cdtr")]
        public TaxParty1 Cdtr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dbtr")]
        public TaxParty2 Dbtr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UltmtDbtr")]
        public TaxParty2 UltmtDbtr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdmstnZone")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string AdmstnZone {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefNb")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string RefNb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mtd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Mtd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlTaxblBaseAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxblBaseAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dt", DataType="date")]
        public System.DateTime Dt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SeqNb")]
        public long SeqNb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeqNbSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rcrd")]
        public System.Collections.ObjectModel.Collection<TaxRecord2> Rcrd {
            get {
                return this._rcrd;
            }
            private set {
                this._rcrd = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RcrdSpecified {
            get {
                return (this.Rcrd.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxParty1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxParty1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string TaxId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegnId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string RegnId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxTp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string TaxTp {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxParty2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxParty2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string TaxId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegnId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string RegnId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxTp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string TaxTp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Authstn")]
        public TaxAuthorisation1 Authstn {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxAuthorisation1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxAuthorisation1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Titl")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Titl {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string Nm {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxRecord2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxRecord2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Tp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ctgy")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Ctgy {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CtgyDtls")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string CtgyDtls {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DbtrSts")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string DbtrSts {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CertId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string CertId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FrmsCd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string FrmsCd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prd")]
        public TaxPeriod2 Prd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAmt")]
        public TaxAmount2 TaxAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddtlInf")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string AddtlInf {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxPeriod2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxPeriod2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Yr", DataType="date")]
        public System.DateTime Yr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YrSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public TaxRecordPeriod1Code Tp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TpSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DatePeriod2 FrToDt {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxAmount2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxAmount2 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxRecordDetails2> _dtls;
        
        public TaxAmount2() {
            this._dtls = new System.Collections.ObjectModel.Collection<TaxRecordDetails2>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public decimal Rate {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxblBaseAmt")]
        public ActiveOrHistoricCurrencyAndAmount TaxblBaseAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dtls")]
        public System.Collections.ObjectModel.Collection<TaxRecordDetails2> Dtls {
            get {
                return this._dtls;
            }
            private set {
                this._dtls = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtlsSpecified {
            get {
                return (this.Dtls.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxRecordDetails2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxRecordDetails2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prd")]
        public TaxPeriod2 Prd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Garnishment3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Garnishment3 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public GarnishmentType1 Tp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Grnshee")]
        public PartyIdentification135 Grnshee {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GrnshmtAdmstr")]
        public PartyIdentification135 GrnshmtAdmstr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefNb")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string RefNb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dt", DataType="date")]
        public System.DateTime Dt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RmtdAmt")]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FmlyMdclInsrncInd")]
        public bool FmlyMdclInsrncInd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FmlyMdclInsrncIndSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MplyeeTermntnInd")]
        public bool MplyeeTermntnInd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MplyeeTermntnIndSpecified {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GarnishmentType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class GarnishmentType1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdOrPrtry")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public GarnishmentType1Choice CdOrPrtry {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Issr {
            get;
            set;
        }
    }
}
