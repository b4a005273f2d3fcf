namespace CAMT52 {
    /// <summary>
    /// Amount in the original amount and the amount in a different currency.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndCurrencyExchange3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AmountAndCurrencyExchange3 {
        
        private System.Collections.ObjectModel.Collection<AmountAndCurrencyExchangeDetails4> _prtryAmt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InstdAmt")]
        public AmountAndCurrencyExchangeDetails3 InstdAmt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TxAmt")]
        public AmountAndCurrencyExchangeDetails3 TxAmt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CntrValAmt")]
        public AmountAndCurrencyExchangeDetails3 CntrValAmt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnncdPstngAmt")]
        public AmountAndCurrencyExchangeDetails3 AnncdPstngAmt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrtryAmt")]
        public System.Collections.ObjectModel.Collection<AmountAndCurrencyExchangeDetails4> PrtryAmt {
            get {
                return this._prtryAmt;
            }
            private set {
                this._prtryAmt = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtryAmtSpecified {
            get {
                return this.PrtryAmt.Count != 0;
            }
        }
        
        public AmountAndCurrencyExchange3() {
            this._prtryAmt = new System.Collections.ObjectModel.Collection<AmountAndCurrencyExchangeDetails4>();
        }
    }
    
    /// <summary>
    /// Amount and exchange rate information.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndCurrencyExchangeDetails3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AmountAndCurrencyExchangeDetails3 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CcyXchg")]
        public CurrencyExchange5 CcyXchg { get; set; }
    }
    
    /// <summary>
    /// Details on the currency exchange rate and contract.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CurrencyExchange5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CurrencyExchange5 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("SrcCcy")]
        public string SrcCcy { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        [System.Xml.Serialization.XmlElementAttribute("TrgtCcy")]
        public string TrgtCcy { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        [System.Xml.Serialization.XmlElementAttribute("UnitCcy")]
        public string UnitCcy { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("XchgRate")]
        public decimal XchgRate { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("CtrctId")]
        public string CtrctId { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("QtnDt", DataType="dateTime")]
        public System.DateTime QtnDt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtnDtSpecified { get; set; }
    }
    
    /// <summary>
    /// Specific amount and currency exchange rate information.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndCurrencyExchangeDetails4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AmountAndCurrencyExchangeDetails4 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public string Tp { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CcyXchg")]
        public CurrencyExchange5 CcyXchg { get; set; }
    }
    
    /// <summary>
    /// Transaction charges.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Charges6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Charges6 {
        
        private System.Collections.ObjectModel.Collection<ChargesRecord3> _rcrd;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlChrgsAndTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlChrgsAndTaxAmt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rcrd")]
        public System.Collections.ObjectModel.Collection<ChargesRecord3> Rcrd {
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
                return this.Rcrd.Count != 0;
            }
        }
        
        public Charges6() {
            this._rcrd = new System.Collections.ObjectModel.Collection<ChargesRecord3>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ChargesRecord3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ChargesRecord3 {
        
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
        [System.Xml.Serialization.XmlElementAttribute("ChrgInclInd")]
        public bool ChrgInclInd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChrgInclIndSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public ChargeType3Choice Tp { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public decimal Rate { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Br")]
        public ChargeBearerType1Code Br { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Agt")]
        public BranchAndFinancialInstitutionIdentification6 Agt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxCharges2 Tax { get; set; }
    }
    
    /// <summary>
    /// Charges type, in coded form or as a proprietary value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ChargeType3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ChargeType3Choice {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public GenericIdentification3 Prtry { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GenericIdentification3 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr { get; set; }
    }
    
    /// <summary>
    /// Technical channel used to input the instruction.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TechnicalInputChannel1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TechnicalInputChannel1Choice {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionInterest4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TransactionInterest4 {
        
        private System.Collections.ObjectModel.Collection<InterestRecord2> _rcrd;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlIntrstAndTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlIntrstAndTaxAmt { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rcrd")]
        public System.Collections.ObjectModel.Collection<InterestRecord2> Rcrd {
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
                return this.Rcrd.Count != 0;
            }
        }
        
        public TransactionInterest4() {
            this._rcrd = new System.Collections.ObjectModel.Collection<InterestRecord2>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InterestRecord2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class InterestRecord2 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public InterestType1Choice Tp { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public Rate4 Rate { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DateTimePeriod1 FrToDt { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        public string Rsn { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxCharges2 Tax { get; set; }
    }
    
    /// <summary>
    /// Card entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardEntry4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardEntry4 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Card")]
        public PaymentCard4 Card { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("POI")]
        public PointOfInteraction1 Poi { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AggtdNtry")]
        public CardAggregated2 AggtdNtry { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrePdAcct")]
        public CashAccount38 PrePdAcct { get; set; }
    }
    
    /// <summary>
    /// Payment card details.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PaymentCard4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PaymentCard4 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PlainCardData")]
        public PlainCardData1 PlainCardData { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3}")]
        [System.Xml.Serialization.XmlElementAttribute("CardCtryCd")]
        public string CardCtryCd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CardBrnd")]
        public GenericIdentification1 CardBrnd { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("AddtlCardData")]
        public string AddtlCardData { get; set; }
    }
    
    /// <summary>
    /// Details about the card used for the card payment transaction.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlainCardData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PlainCardData1 {
        
        private System.Collections.ObjectModel.Collection<TrackData1> _trckData;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{8,28}")]
        [System.Xml.Serialization.XmlElementAttribute("PAN")]
        public string Pan { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{2,3}")]
        [System.Xml.Serialization.XmlElementAttribute("CardSeqNb")]
        public string CardSeqNb { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FctvDt")]
        public string FctvDt { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("XpryDt")]
        public string XpryDt { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3}")]
        [System.Xml.Serialization.XmlElementAttribute("SvcCd")]
        public string SvcCd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TrckData")]
        public System.Collections.ObjectModel.Collection<TrackData1> TrckData {
            get {
                return this._trckData;
            }
            private set {
                this._trckData = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrckDataSpecified {
            get {
                return this.TrckData.Count != 0;
            }
        }
        
        public PlainCardData1() {
            this._trckData = new System.Collections.ObjectModel.Collection<TrackData1>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CardSctyCd")]
        public CardSecurityInformation1 CardSctyCd { get; set; }
    }
    
    /// <summary>
    /// Specifies track data details.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TrackData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TrackData1 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]")]
        [System.Xml.Serialization.XmlElementAttribute("TrckNb")]
        public string TrckNb { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("TrckVal")]
        public string TrckVal { get; set; }
    }
    
    /// <summary>
    /// Information on the card security details.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardSecurityInformation1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardSecurityInformation1 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CSCMgmt")]
        public CscManagement1Code CscMgmt { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3,4}")]
        [System.Xml.Serialization.XmlElementAttribute("CSCVal")]
        public string CscVal { get; set; }
    }
    
    /// <summary>
    /// Scheme Name methodology.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GenericIdentification1 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public string SchmeNm { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr { get; set; }
    }
    
    /// <summary>
    /// Point of interaction, eg. till in the shop where the card is used.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PointOfInteraction1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PointOfInteraction1 {
        
        private System.Collections.ObjectModel.Collection<PointOfInteractionComponent1> _cmpnt;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public GenericIdentification32 Id { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("SysNm")]
        public string SysNm { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("GrpId")]
        public string GrpId { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cpblties")]
        public PointOfInteractionCapabilities1 Cpblties { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cmpnt")]
        public System.Collections.ObjectModel.Collection<PointOfInteractionComponent1> Cmpnt {
            get {
                return this._cmpnt;
            }
            private set {
                this._cmpnt = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CmpntSpecified {
            get {
                return this.Cmpnt.Count != 0;
            }
        }
        
        public PointOfInteraction1() {
            this._cmpnt = new System.Collections.ObjectModel.Collection<PointOfInteractionComponent1>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification32", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GenericIdentification32 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public PartyType3Code Tp { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TpSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public PartyType4Code Issr { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssrSpecified { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("ShrtNm")]
        public string ShrtNm { get; set; }
    }
    
    /// <summary>
    /// Capabilities of the POI.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PointOfInteractionCapabilities1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PointOfInteractionCapabilities1 {
        
        private System.Collections.ObjectModel.Collection<CardDataReading1Code> _cardRdngCpblties;
        
        private System.Collections.ObjectModel.Collection<CardholderVerificationCapability1Code> _crdhldrVrfctnCpblties;
        
        private System.Collections.ObjectModel.Collection<DisplayCapabilities1> _dispCpblties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CardRdngCpblties")]
        public System.Collections.ObjectModel.Collection<CardDataReading1Code> CardRdngCpblties {
            get {
                return this._cardRdngCpblties;
            }
            private set {
                this._cardRdngCpblties = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardRdngCpbltiesSpecified {
            get {
                return this.CardRdngCpblties.Count != 0;
            }
        }
        
        public PointOfInteractionCapabilities1() {
            this._cardRdngCpblties = new System.Collections.ObjectModel.Collection<CardDataReading1Code>();
            this._crdhldrVrfctnCpblties = new System.Collections.ObjectModel.Collection<CardholderVerificationCapability1Code>();
            this._dispCpblties = new System.Collections.ObjectModel.Collection<DisplayCapabilities1>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CrdhldrVrfctnCpblties")]
        public System.Collections.ObjectModel.Collection<CardholderVerificationCapability1Code> CrdhldrVrfctnCpblties {
            get {
                return this._crdhldrVrfctnCpblties;
            }
            private set {
                this._crdhldrVrfctnCpblties = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrdhldrVrfctnCpbltiesSpecified {
            get {
                return this.CrdhldrVrfctnCpblties.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OnLineCpblties")]
        public OnLineCapability1Code OnLineCpblties { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnLineCpbltiesSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DispCpblties")]
        public System.Collections.ObjectModel.Collection<DisplayCapabilities1> DispCpblties {
            get {
                return this._dispCpblties;
            }
            private set {
                this._dispCpblties = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DispCpbltiesSpecified {
            get {
                return this.DispCpblties.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}")]
        [System.Xml.Serialization.XmlElementAttribute("PrtLineWidth")]
        public string PrtLineWidth { get; set; }
    }
    
    /// <summary>
    /// User interface capabilities of the POI.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DisplayCapabilities1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class DisplayCapabilities1 {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("DispTp")]
        public UserInterface2Code DispTp { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("NbOfLines")]
        public string NbOfLines { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("LineWidth")]
        public string LineWidth { get; set; }
    }
}
