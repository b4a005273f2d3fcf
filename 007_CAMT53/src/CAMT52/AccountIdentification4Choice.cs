using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;
namespace CAMT52 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountIdentification4Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AccountIdentification4Choice {
        [System.Xml.Serialization.XmlElementAttribute("IBAN")]
        [RegularExpression("[A-Z]{2,2}[0-9]{2,2}[a-zA-Z0-9]{1,30}")]
        public string Iban { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public GenericAccountIdentification1 Othr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericAccountIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class GenericAccountIdentification1 {
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [MinLength(1), MaxLength(34), Required]
        public string Id { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public AccountSchemeName1Choice SchmeNm { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [MinLength(1), MaxLength(35)]
        public string Issr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountSchemeName1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AccountSchemeName1Choice {
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountInterest4", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AccountInterest4
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<Rate4> _rate;

        public AccountInterest4()
        {
            _rate = new System.Collections.ObjectModel.Collection<Rate4>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public InterestType1Choice Tp { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public System.Collections.ObjectModel.Collection<Rate4> Rate {
            get {
                return _rate;
            }
            private set {
                _rate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified {
            get {
                return (this.Rate.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DateTimePeriod1 FrToDt { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        [MinLength(1), MaxLength(35)]
        public string Rsn { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxCharges2 Tax { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InterestType1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class InterestType1Choice
    {
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public InterestType1Code Cd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [MinLength(1), MaxLength(35)] public string Prtry { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Rate4", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Rate4
    {
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.Required]
        public RateType4Choice Tp { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VldtyRg")]
        public ActiveOrHistoricCurrencyAndAmountRange2 VldtyRg { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RateType4Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class RateType4Choice
    {
        [System.Xml.Serialization.XmlElementAttribute("Pctg")]
        public decimal Pctg { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PctgSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        [MinLength(1), MaxLength(35)]
        public string Othr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ActiveOrHistoricCurrencyAndAmountRange2", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ActiveOrHistoricCurrencyAndAmountRange2
    {
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.Required]
        public ImpliedCurrencyAmountRange1Choice Amt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Ccy")]
        [RegularExpression("[A-Z]{3,3}")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ccy { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ImpliedCurrencyAmountRange1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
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
    [System.Xml.Serialization.XmlTypeAttribute("AmountRangeBoundary1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AmountRangeBoundary1
    {
        [System.Xml.Serialization.XmlElementAttribute("BdryAmt")]
        [System.ComponentModel.DataAnnotations.Required]
        public decimal BdryAmt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Incl")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool Incl { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FromToAmountRange1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class FromToAmountRange1
    {
        [System.Xml.Serialization.XmlElementAttribute("FrAmt")]
        [System.ComponentModel.DataAnnotations.Required]
        public AmountRangeBoundary1 FrAmt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ToAmt")]
        [System.ComponentModel.DataAnnotations.Required]
        public AmountRangeBoundary1 ToAmt { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DateTimePeriod1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class DateTimePeriod1
    {
        [System.Xml.Serialization.XmlElementAttribute("FrDtTm", DataType = "dateTime")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime FrDtTm { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ToDtTm", DataType = "dateTime")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime ToDtTm { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxCharges2", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class TaxCharges2
    {
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [MinLength(1), MaxLength(35)]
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
    [System.Xml.Serialization.XmlTypeAttribute("ActiveOrHistoricCurrencyAndAmount", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ActiveOrHistoricCurrencyAndAmount
    {
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Ccy")]
        [RegularExpression("[A-Z]{3,3}")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ccy { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccountReport25", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class AccountReport25 {
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [MinLength(1), MaxLength(35), Required]
        public string Id { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("RptPgntn")]
        public Pagination1 RptPgntn { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ElctrncSeqNb")]
        public long ElctrncSeqNb { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElctrncSeqNbSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("RptgSeq")]
        public SequenceRange1Choice RptgSeq { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("LglSeqNb")]
        public long LglSeqNb { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LglSeqNbSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CreDtTm", DataType="dateTime")]
        public System.DateTime CreDtTm { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreDtTmSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FrToDt")]
        public DateTimePeriod1 FrToDt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CpyDplctInd")]
        public CopyDuplicate1Code CpyDplctInd { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpyDplctIndSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("RptgSrc")]
        public ReportingSource1Choice RptgSrc { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Acct")]
        [System.ComponentModel.DataAnnotations.Required]
        public CashAccount39 Acct { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("RltdAcct")]
        public CashAccount38 RltdAcct { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<AccountInterest4> _intrst;
        
        [System.Xml.Serialization.XmlElementAttribute("Intrst")]
        public System.Collections.ObjectModel.Collection<AccountInterest4> Intrst {
            get {
                return this._intrst;
            }
            private set {
                this._intrst = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntrstSpecified {
            get {
                return (this.Intrst.Count != 0);
            }
        }

        public AccountReport25()
        {
            _intrst = new System.Collections.ObjectModel.Collection<AccountInterest4>();
            _bal = new System.Collections.ObjectModel.Collection<CashBalance8>();
            _ntry = new System.Collections.ObjectModel.Collection<ReportEntry10>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<CashBalance8> _bal;
        
        [System.Xml.Serialization.XmlElementAttribute("Bal")]
        public System.Collections.ObjectModel.Collection<CashBalance8> Bal {
            get {
                return this._bal;
            }
            private set {
                this._bal = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BalSpecified {
            get {
                return (this.Bal.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TxsSummry")]
        public TotalTransactions6 TxsSummry { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<ReportEntry10> _ntry;
        
        [System.Xml.Serialization.XmlElementAttribute("Ntry")]
        public System.Collections.ObjectModel.Collection<ReportEntry10> Ntry {
            get {
                return this._ntry;
            }
            private set {
                this._ntry = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NtrySpecified {
            get {
                return (this.Ntry.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AddtlRptInf")]
        [MinLength(1), MaxLength(500)]
        public string AddtlRptInf { get; set; }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Pagination1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Pagination1 {
        [System.Xml.Serialization.XmlElementAttribute("PgNb")]
        [RegularExpression("[0-9]{1,5}")]
        [Required]
        public string PgNb { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("LastPgInd")]
        [Required]
        public bool LastPgInd { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SequenceRange1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class SequenceRange1Choice
    {
        [System.Xml.Serialization.XmlElementAttribute("FrSeq")]
        [MinLength(1), MaxLength(35)]
        public string FrSeq { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ToSeq")]
        [MinLength(1), MaxLength(35)]
        public string ToSeq { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<SequenceRange1> _frToSeq;
        
        [System.Xml.Serialization.XmlElementAttribute("FrToSeq")]
        public System.Collections.ObjectModel.Collection<SequenceRange1> FrToSeq {
            get {
                return this._frToSeq;
            }
            private set {
                this._frToSeq = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrToSeqSpecified {
            get {
                return (this.FrToSeq.Count != 0);
            }
        }

        public SequenceRange1Choice()
        {
            _frToSeq = new System.Collections.ObjectModel.Collection<SequenceRange1>();
            _eqSeq = new System.Collections.ObjectModel.Collection<string>();
            _neqSeq = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<string> _eqSeq;
        
        [System.Xml.Serialization.XmlElementAttribute("EQSeq")]
        [MinLength(1), MaxLength(35)]
        public System.Collections.ObjectModel.Collection<string> EqSeq {
            get {
                return this._eqSeq;
            }
            private set {
                this._eqSeq = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EqSeqSpecified {
            get {
                return (this.EqSeq.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<string> _neqSeq;
        
        [System.Xml.Serialization.XmlElementAttribute("NEQSeq")]
        [MinLength(1), MaxLength(35)]
        public System.Collections.ObjectModel.Collection<string> NeqSeq {
            get {
                return this._neqSeq;
            }
            private set {
                this._neqSeq = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NeqSeqSpecified {
            get {
                return (this.NeqSeq.Count != 0);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SequenceRange1", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class SequenceRange1
    {
        [System.Xml.Serialization.XmlElementAttribute("FrSeq")]
        [MinLength(1), MaxLength(35), Required]
        public string FrSeq { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ToSeq")]
        [MinLength(1), MaxLength(35), Required]
        public string ToSeq { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReportingSource1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class ReportingSource1Choice
    {
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAccount39", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashAccount39 {
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [Required]
        public AccountIdentification4Choice Id { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public CashAccountType2Choice Tp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Ccy")]
        [RegularExpression("[A-Z]{3,3}")]
        public string Ccy { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [MinLength(1), MaxLength(70)]
        public string Nm { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Prxy")]
        public ProxyAccountIdentification1 Prxy { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Ownr")]
        public PartyIdentification135 Ownr { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Svcr")]
        public BranchAndFinancialInstitutionIdentification6 Svcr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAccountType2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CashAccountType2Choice {
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [MinLength(1), MaxLength(4)]
        public string Cd { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [MinLength(1), MaxLength(35)]
        public string Prtry { get; set; }
    }
}
