namespace CAMT53 {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountIdentification4Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AccountIdentification4Choice
    {
        
        [RegularExpression("[A-Z]{2,2}[0-9]{2,2}[a-zA-Z0-9]{1,30}")]
        [System.Xml.Serialization.XmlElementAttribute("IBAN")]
        public string Iban { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public GenericAccountIdentification1 Othr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericAccountIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class GenericAccountIdentification1
    {
        
        [MinLength(1)]
        [MaxLength(34)]
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public AccountSchemeName1Choice SchmeNm { get; set; }
        
        [MinLength(1)]
        [MaxLength(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountSchemeName1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AccountSchemeName1Choice
    {
        
        [MinLength(1)]
        [MaxLength(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd { get; set; }
        
        [MinLength(1)]
        [MaxLength(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountInterest4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AccountInterest4
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Rate4> _rate;
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public InterestType1Choice Tp { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public System.Collections.ObjectModel.Collection<Rate4> Rate
        {
            get { return _rate; }
            private set { _rate = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified
        {
            get { return this.Rate.Count != 0; }
        }
        
        public AccountInterest4()
        {
            this._rate = new System.Collections.ObjectModel.Collection<Rate4>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DateTimePeriod1 FrToDt { get; set; }
        
        [MinLength(1)]
        [MaxLength(35)]
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        public string Rsn { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxCharges2 Tax { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InterestType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class InterestType1Choice
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public InterestType1Code Cd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified { get; set; }
        
        [MinLength(1)]
        [MaxLength(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Rate4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Rate4
    {
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public RateType4Choice Tp { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VldtyRg")]
        public ActiveOrHistoricCurrencyAndAmountRange2 VldtyRg { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RateType4Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class RateType4Choice
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Pctg")]
        public decimal Pctg { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PctgSpecified { get; set; }
        
        [MinLength(1)]
        [MaxLength(35)]
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public string Othr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ActiveOrHistoricCurrencyAndAmountRange2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ActiveOrHistoricCurrencyAndAmountRange2
    {
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ImpliedCurrencyAmountRange1Choice Amt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified { get; set; }
        
        [RegularExpression("[A-Z]{3,3}")]
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("Ccy")]
        public string Ccy { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ImpliedCurrencyAmountRange1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ImpliedCurrencyAmountRange1Choice
    {
        
        [System.Xml.Serialization.XmlElementAttribute("FrAmt")]
        public AmountRangeBoundary1 FrAmt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ToAmt")]
        public AmountRangeBoundary1 ToAmt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FrToAmt")]
        public FromToAmountRange1 FrToAmt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("EQAmt")]
        public decimal EqAmt { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EqAmtSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NEQAmt")]
        public decimal NeqAmt { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NeqAmtSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountRangeBoundary1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class AmountRangeBoundary1
    {
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("BdryAmt")]
        public decimal BdryAmt { get; set; }
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("Incl")]
        public bool Incl { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FromToAmountRange1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class FromToAmountRange1
    {
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("FrAmt")]
        public AmountRangeBoundary1 FrAmt { get; set; }
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("ToAmt")]
        public AmountRangeBoundary1 ToAmt { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DateTimePeriod1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class DateTimePeriod1
    {
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("FrDtTm", DataType="dateTime")]
        public System.DateTime FrDtTm { get; set; }
        
        [Required]
        [System.Xml.Serialization.XmlElementAttribute("ToDtTm", DataType="dateTime")]
        public System.DateTime ToDtTm { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxCharges2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TaxCharges2
    {
        
        [MinLength(1)]
        [MaxLength(35)]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public decimal Rate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ActiveOrHistoricCurrencyAndAmount", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ActiveOrHistoricCurrencyAndAmount
    {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value { get; set; }
        
        [RegularExpression("[A-Z]{3,3}")]
        [Required]
        [System.Xml.Serialization.XmlAttributeAttribute("Ccy")]
        public string Ccy { get; set; }
    }

    #pragma warning restore 1591
}
