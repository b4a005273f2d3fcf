namespace CAMT52
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxInformation7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxInformation7
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TaxRecord2> _rcrd;
        
        /// <remarks/>
        [XmlElement("Cdtr")]
        public TaxParty1 Cdtr { get; set; }
        
        /// <remarks/>
        [XmlElement("Dbtr")]
        public TaxParty2 Dbtr { get; set; }
        
        /// <remarks/>
        [XmlElement("UltmtDbtr")]
        public TaxParty2 UltmtDbtr { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("AdmstnZone")]
        public string AdmstnZone { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(140)]
        [XmlElement("RefNb")]
        public string RefNb { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("Mtd")]
        public string Mtd { get; set; }
        
        /// <remarks/>
        [XmlElement("TtlTaxblBaseAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxblBaseAmt { get; set; }
        
        /// <remarks/>
        [XmlElement("TtlTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxAmt { get; set; }
        
        /// <remarks/>
        [XmlElement("Dt", DataType="date")]
        public System.DateTime Dt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool DtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("SeqNb")]
        public long SeqNb { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool SeqNbSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("Rcrd")]
        public System.Collections.ObjectModel.Collection<TaxRecord2> Rcrd
        {
            get
            {
                return this._rcrd;
            }
            private set
            {
                this._rcrd = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool RcrdSpecified
        {
            get
            {
                return (Rcrd.Count != 0);
            }
        }

        public TaxInformation7()
        {
            this._rcrd = new System.Collections.ObjectModel.Collection<TaxRecord2>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxParty1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxParty1
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("TaxId")]
        public string TaxId { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("RegnId")]
        public string RegnId { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("TaxTp")]
        public string TaxTp { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxParty2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxParty2
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("TaxId")]
        public string TaxId { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("RegnId")]
        public string RegnId { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("TaxTp")]
        public string TaxTp { get; set; }
        
        /// <remarks/>
        [XmlElement("Authstn")]
        public TaxAuthorisation1 Authstn { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxAuthorisation1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxAuthorisation1
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("Titl")]
        public string Titl { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(140)]
        [XmlElement("Nm")]
        public string Nm { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxRecord2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxRecord2
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("Tp")]
        public string Tp { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("Ctgy")]
        public string Ctgy { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("CtgyDtls")]
        public string CtgyDtls { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("DbtrSts")]
        public string DbtrSts { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("CertId")]
        public string CertId { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("FrmsCd")]
        public string FrmsCd { get; set; }
        
        /// <remarks/>
        [XmlElement("Prd")]
        public TaxPeriod2 Prd { get; set; }
        
        /// <remarks/>
        [XmlElement("TaxAmt")]
        public TaxAmount2 TaxAmt { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(140)]
        [XmlElement("AddtlInf")]
        public string AddtlInf { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxPeriod2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxPeriod2
    {
        
        /// <remarks/>
        [XmlElement("Yr", DataType="date")]
        public System.DateTime Yr { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool YrSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("Tp")]
        public TaxRecordPeriod1Code Tp { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TpSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("FrToDt")]
        public DatePeriod2 FrToDt { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxAmount2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxAmount2
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TaxRecordDetails2> _dtls;
        
        /// <remarks/>
        [XmlElement("Rate")]
        public decimal Rate { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool RateSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("TaxblBaseAmt")]
        public ActiveOrHistoricCurrencyAndAmount TaxblBaseAmt { get; set; }
        
        /// <remarks/>
        [XmlElement("TtlAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlAmt { get; set; }
        
        /// <remarks/>
        [XmlElement("Dtls")]
        public System.Collections.ObjectModel.Collection<TaxRecordDetails2> Dtls
        {
            get
            {
                return this._dtls;
            }
            private set
            {
                this._dtls = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool DtlsSpecified
        {
            get
            {
                return (Dtls.Count != 0);
            }
        }

        public TaxAmount2()
        {
            this._dtls = new System.Collections.ObjectModel.Collection<TaxRecordDetails2>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TaxRecordDetails2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxRecordDetails2
    {
        
        /// <remarks/>
        [XmlElement("Prd")]
        public TaxPeriod2 Prd { get; set; }
        
        /// <remarks/>
        [Required]
        [XmlElement("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Garnishment3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Garnishment3
    {
        
        /// <remarks/>
        [Required]
        [XmlElement("Tp")]
        public GarnishmentType1 Tp { get; set; }
        
        /// <remarks/>
        [XmlElement("Grnshee")]
        public PartyIdentification135 Grnshee { get; set; }
        
        /// <remarks/>
        [XmlElement("GrnshmtAdmstr")]
        public PartyIdentification135 GrnshmtAdmstr { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(140)]
        [XmlElement("RefNb")]
        public string RefNb { get; set; }
        
        /// <remarks/>
        [XmlElement("Dt", DataType="date")]
        public System.DateTime Dt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool DtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("RmtdAmt")]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt { get; set; }
        
        /// <remarks/>
        [XmlElement("FmlyMdclInsrncInd")]
        public bool FmlyMdclInsrncInd { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool FmlyMdclInsrncIndSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("MplyeeTermntnInd")]
        public bool MplyeeTermntnInd { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool MplyeeTermntnIndSpecified { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("GarnishmentType1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GarnishmentType1
    {
        
        /// <remarks/>
        [Required]
        [XmlElement("CdOrPrtry")]
        public GarnishmentType1Choice CdOrPrtry { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("Issr")]
        public string Issr { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("GarnishmentType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GarnishmentType1Choice
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(4)]
        [XmlElement("Cd")]
        public string Cd { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [XmlElement("Prtry")]
        public string Prtry { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TransactionDates3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionDates3
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ProprietaryDate3> _prtry;
        
        /// <remarks/>
        [XmlElement("AccptncDtTm", DataType="dateTime")]
        public System.DateTime AccptncDtTm { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool AccptncDtTmSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("TradActvtyCtrctlSttlmDt", DataType="date")]
        public System.DateTime TradActvtyCtrctlSttlmDt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TradActvtyCtrctlSttlmDtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("TradDt", DataType="date")]
        public System.DateTime TradDt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TradDtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("IntrBkSttlmDt", DataType="date")]
        public System.DateTime IntrBkSttlmDt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool IntrBkSttlmDtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("StartDt", DataType="date")]
        public System.DateTime StartDt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool StartDtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("EndDt", DataType="date")]
        public System.DateTime EndDt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool EndDtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("TxDtTm", DataType="dateTime")]
        public System.DateTime TxDtTm { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TxDtTmSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryDate3> Prtry
        {
            get
            {
                return this._prtry;
            }
            private set
            {
                this._prtry = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PrtrySpecified
        {
            get
            {
                return (Prtry.Count != 0);
            }
        }

        public TransactionDates3()
        {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryDate3>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ProprietaryDate3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryDate3
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [Required()]
        [XmlElement("Tp")]
        public string Tp { get; set; }
        
        /// <remarks/>
        [Required()]
        [XmlElement("Dt")]
        public DateAndDateTime2Choice Dt { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TransactionPrice4Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionPrice4Choice
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ProprietaryPrice2> _prtry;
        
        /// <remarks/>
        [XmlElement("DealPric")]
        public Price7 DealPric { get; set; }
        
        /// <remarks/>
        [XmlElement("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryPrice2> Prtry
        {
            get
            {
                return this._prtry;
            }
            private set
            {
                this._prtry = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PrtrySpecified
        {
            get
            {
                return (Prtry.Count != 0);
            }
        }

        public TransactionPrice4Choice()
        {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryPrice2>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Price7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Price7
    {
        
        /// <remarks/>
        [Required()]
        [XmlElement("Tp")]
        public YieldedOrValueType1Choice Tp { get; set; }
        
        /// <remarks/>
        [Required()]
        [XmlElement("Val")]
        public PriceRateOrAmount3Choice Val { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("YieldedOrValueType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class YieldedOrValueType1Choice
    {
        
        /// <remarks/>
        [XmlElement("Yldd")]
        public bool Yldd { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool YlddSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("ValTp")]
        public PriceValueType1Code ValTp { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool ValTpSpecified { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("PriceRateOrAmount3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PriceRateOrAmount3Choice
    {
        
        /// <remarks/>
        [XmlElement("Rate")]
        public decimal Rate { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool RateSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("Amt")]
        public ActiveOrHistoricCurrencyAnd13DecimalAmount Amt { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ActiveOrHistoricCurrencyAnd13DecimalAmount", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ActiveOrHistoricCurrencyAnd13DecimalAmount
    {
        
        /// <remarks/>
        [RegularExpression("[A-Z]{3,3}")]
        [Required()]
        [XmlAttribute("Ccy")]
        public string Ccy { get; set; }
        
        /// <remarks/>
        [XmlText()]
        public decimal Value { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ProprietaryPrice2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryPrice2
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [Required()]
        [XmlElement("Tp")]
        public string Tp { get; set; }
        
        /// <remarks/>
        [Required()]
        [XmlElement("Pric")]
        public ActiveOrHistoricCurrencyAndAmount Pric { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("TransactionQuantities3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionQuantities3Choice
    {
        
        /// <remarks/>
        [XmlElement("Qty")]
        public FinancialInstrumentQuantity1Choice Qty { get; set; }
        
        /// <remarks/>
        [XmlElement("OrgnlAndCurFaceAmt")]
        public OriginalAndCurrentQuantities1 OrgnlAndCurFaceAmt { get; set; }
        
        /// <remarks/>
        [XmlElement("Prtry")]
        public ProprietaryQuantity1 Prtry { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("FinancialInstrumentQuantity1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class FinancialInstrumentQuantity1Choice
    {
        
        /// <remarks/>
        [XmlElement("Unit")]
        public decimal Unit { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool UnitSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("FaceAmt")]
        public decimal FaceAmt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool FaceAmtSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("AmtsdVal")]
        public decimal AmtsdVal { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool AmtsdValSpecified { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("OriginalAndCurrentQuantities1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class OriginalAndCurrentQuantities1
    {
        
        /// <remarks/>
        [Required()]
        [XmlElement("FaceAmt")]
        public decimal FaceAmt { get; set; }
        
        /// <remarks/>
        [Required()]
        [XmlElement("AmtsdVal")]
        public decimal AmtsdVal { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ProprietaryQuantity1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ProprietaryQuantity1
    {
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [Required()]
        [XmlElement("Tp")]
        public string Tp { get; set; }
        
        /// <remarks/>
        [MinLength(1)]
        [MaxLength(35)]
        [Required()]
        [XmlElement("Qty")]
        public string Qty { get; set; }
    }
}
