namespace CAMT52
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Purpose2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class Purpose2Choice
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceLocation7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class RemittanceLocation7
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("RmtId")]
        public string RmtId { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RmtLctnDtls")]
        public System.Collections.ObjectModel.Collection<RemittanceLocationData1> RmtLctnDtls
        {
            get
            {
                return this._rmtLctnDtls;
            }
            private set
            {
                this._rmtLctnDtls = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RmtLctnDtlsSpecified
        {
            get
            {
                return this.RmtLctnDtls.Count != 0;
            }
        }

        /// <remarks/>
        public RemittanceLocation7()
        {
            this._rmtLctnDtls = new System.Collections.ObjectModel.Collection<RemittanceLocationData1>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<RemittanceLocationData1> _rmtLctnDtls;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceLocationData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class RemittanceLocationData1
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Mtd")]
        public RemittanceLocationMethod2Code Mtd { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2048)]
        [System.Xml.Serialization.XmlElementAttribute("ElctrncAdr")]
        public string ElctrncAdr { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PstlAdr")]
        public NameAndAddress16 PstlAdr { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NameAndAddress16", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class NameAndAddress16
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        public string Nm { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Adr")]
        public PostalAddress24 Adr { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceInformation16", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class RemittanceInformation16
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("Ustrd")]
        public System.Collections.ObjectModel.Collection<string> Ustrd
        {
            get
            {
                return this._ustrd;
            }
            private set
            {
                this._ustrd = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UstrdSpecified
        {
            get
            {
                return this.Ustrd.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Strd")]
        public System.Collections.ObjectModel.Collection<StructuredRemittanceInformation16> Strd
        {
            get
            {
                return this._strd;
            }
            private set
            {
                this._strd = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrdSpecified
        {
            get
            {
                return this.Strd.Count != 0;
            }
        }

        /// <remarks/>
        public RemittanceInformation16()
        {
            this._ustrd = new System.Collections.ObjectModel.Collection<string>();
            this._strd = new System.Collections.ObjectModel.Collection<StructuredRemittanceInformation16>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _ustrd;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<StructuredRemittanceInformation16> _strd;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StructuredRemittanceInformation16", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class StructuredRemittanceInformation16
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RfrdDocInf")]
        public System.Collections.ObjectModel.Collection<ReferredDocumentInformation7> RfrdDocInf
        {
            get
            {
                return this._rfrdDocInf;
            }
            private set
            {
                this._rfrdDocInf = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RfrdDocInfSpecified
        {
            get
            {
                return this.RfrdDocInf.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RfrdDocAmt")]
        public RemittanceAmount2 RfrdDocAmt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtrRefInf")]
        public CreditorReferenceInformation2 CdtrRefInf { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Invcr")]
        public PartyIdentification135 Invcr { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Invcee")]
        public PartyIdentification135 Invcee { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxRmt")]
        public TaxInformation7 TaxRmt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GrnshmtRmt")]
        public Garnishment3 GrnshmtRmt { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlRmtInf")]
        public System.Collections.ObjectModel.Collection<string> AddtlRmtInf
        {
            get
            {
                return this._addtlRmtInf;
            }
            private set
            {
                this._addtlRmtInf = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlRmtInfSpecified
        {
            get
            {
                return this.AddtlRmtInf.Count != 0;
            }
        }

        /// <remarks/>
        public StructuredRemittanceInformation16()
        {
            this._rfrdDocInf = new System.Collections.ObjectModel.Collection<ReferredDocumentInformation7>();
            this._addtlRmtInf = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferredDocumentInformation7> _rfrdDocInf;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _addtlRmtInf;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReferredDocumentInformation7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class ReferredDocumentInformation7
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public ReferredDocumentType4 Tp { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Nb")]
        public string Nb { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RltdDt", DataType="date")]
        public System.DateTime RltdDt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdDtSpecified { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineDtls")]
        public System.Collections.ObjectModel.Collection<DocumentLineInformation1> LineDtls
        {
            get
            {
                return this._lineDtls;
            }
            private set
            {
                this._lineDtls = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineDtlsSpecified
        {
            get
            {
                return this.LineDtls.Count != 0;
            }
        }

        /// <remarks/>
        public ReferredDocumentInformation7()
        {
            this._lineDtls = new System.Collections.ObjectModel.Collection<DocumentLineInformation1>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DocumentLineInformation1> _lineDtls;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReferredDocumentType4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class ReferredDocumentType4
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CdOrPrtry")]
        public ReferredDocumentType3Choice CdOrPrtry { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReferredDocumentType3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class ReferredDocumentType3Choice
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public DocumentType6Code Cd { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineInformation1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DocumentLineInformation1
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public System.Collections.ObjectModel.Collection<DocumentLineIdentification1> Id
        {
            get
            {
                return this._id;
            }
            private set
            {
                this._id = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2048)]
        [System.Xml.Serialization.XmlElementAttribute("Desc")]
        public string Desc { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public RemittanceAmount3 Amt { get; set; }

        /// <remarks/>
        public DocumentLineInformation1()
        {
            this._id = new System.Collections.ObjectModel.Collection<DocumentLineIdentification1>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DocumentLineIdentification1> _id;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DocumentLineIdentification1
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public DocumentLineType1 Tp { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Nb")]
        public string Nb { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RltdDt", DataType="date")]
        public System.DateTime RltdDt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RltdDtSpecified { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DocumentLineType1
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CdOrPrtry")]
        public DocumentLineType1Choice CdOrPrtry { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentLineType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DocumentLineType1Choice
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceAmount3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class RemittanceAmount3
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DuePyblAmt")]
        public ActiveOrHistoricCurrencyAndAmount DuePyblAmt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DscntApldAmt")]
        public System.Collections.ObjectModel.Collection<DiscountAmountAndType1> DscntApldAmt
        {
            get
            {
                return this._dscntApldAmt;
            }
            private set
            {
                this._dscntApldAmt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DscntApldAmtSpecified
        {
            get
            {
                return this.DscntApldAmt.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtNoteAmt")]
        public ActiveOrHistoricCurrencyAndAmount CdtNoteAmt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAmt")]
        public System.Collections.ObjectModel.Collection<TaxAmountAndType1> TaxAmt
        {
            get
            {
                return this._taxAmt;
            }
            private set
            {
                this._taxAmt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmtSpecified
        {
            get
            {
                return this.TaxAmt.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdjstmntAmtAndRsn")]
        public System.Collections.ObjectModel.Collection<DocumentAdjustment1> AdjstmntAmtAndRsn
        {
            get
            {
                return this._adjstmntAmtAndRsn;
            }
            private set
            {
                this._adjstmntAmtAndRsn = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjstmntAmtAndRsnSpecified
        {
            get
            {
                return this.AdjstmntAmtAndRsn.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RmtdAmt")]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt { get; set; }

        /// <remarks/>
        public RemittanceAmount3()
        {
            this._dscntApldAmt = new System.Collections.ObjectModel.Collection<DiscountAmountAndType1>();
            this._taxAmt = new System.Collections.ObjectModel.Collection<TaxAmountAndType1>();
            this._adjstmntAmtAndRsn = new System.Collections.ObjectModel.Collection<DocumentAdjustment1>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DiscountAmountAndType1> _dscntApldAmt;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxAmountAndType1> _taxAmt;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DocumentAdjustment1> _adjstmntAmtAndRsn;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DiscountAmountAndType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DiscountAmountAndType1
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public DiscountAmountType1Choice Tp { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DiscountAmountType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DiscountAmountType1Choice
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxAmountAndType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class TaxAmountAndType1
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public TaxAmountType1Choice Tp { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxAmountType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class TaxAmountType1Choice
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentAdjustment1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class DocumentAdjustment1
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        public string Rsn { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlInf")]
        public string AddtlInf { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceAmount2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class RemittanceAmount2
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DuePyblAmt")]
        public ActiveOrHistoricCurrencyAndAmount DuePyblAmt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DscntApldAmt")]
        public System.Collections.ObjectModel.Collection<DiscountAmountAndType1> DscntApldAmt
        {
            get
            {
                return this._dscntApldAmt;
            }
            private set
            {
                this._dscntApldAmt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DscntApldAmtSpecified
        {
            get
            {
                return this.DscntApldAmt.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CdtNoteAmt")]
        public ActiveOrHistoricCurrencyAndAmount CdtNoteAmt { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAmt")]
        public System.Collections.ObjectModel.Collection<TaxAmountAndType1> TaxAmt
        {
            get
            {
                return this._taxAmt;
            }
            private set
            {
                this._taxAmt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmtSpecified
        {
            get
            {
                return this.TaxAmt.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdjstmntAmtAndRsn")]
        public System.Collections.ObjectModel.Collection<DocumentAdjustment1> AdjstmntAmtAndRsn
        {
            get
            {
                return this._adjstmntAmtAndRsn;
            }
            private set
            {
                this._adjstmntAmtAndRsn = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjstmntAmtAndRsnSpecified
        {
            get
            {
                return this.AdjstmntAmtAndRsn.Count != 0;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RmtdAmt")]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt { get; set; }

        /// <remarks/>
        public RemittanceAmount2()
        {
            this._dscntApldAmt = new System.Collections.ObjectModel.Collection<DiscountAmountAndType1>();
            this._taxAmt = new System.Collections.ObjectModel.Collection<TaxAmountAndType1>();
            this._adjstmntAmtAndRsn = new System.Collections.ObjectModel.Collection<DocumentAdjustment1>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DiscountAmountAndType1> _dscntApldAmt;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaxAmountAndType1> _taxAmt;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DocumentAdjustment1> _adjstmntAmtAndRsn;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditorReferenceInformation2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class CreditorReferenceInformation2
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public CreditorReferenceType2 Tp { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Ref")]
        public string Ref { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditorReferenceType2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class CreditorReferenceType2
    {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CdOrPrtry")]
        public CreditorReferenceType1Choice CdOrPrtry { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr { get; set; }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditorReferenceType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public partial class CreditorReferenceType1Choice
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public DocumentType3Code Cd { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified { get; set; }
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }
}
