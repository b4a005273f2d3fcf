#pragma warning disable 1591

namespace CAMT53 {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GarnishmentType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class GarnishmentType1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionDates3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionDates3 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProprietaryDate3> _prtry;
        
        private System.DateTime accptncDtTmField;
        
        private bool accptncDtTmFieldSpecified;
        
        private System.DateTime tradActvtyCtrctlSttlmDtField;
        
        private bool tradActvtyCtrctlSttlmDtFieldSpecified;
        
        private System.DateTime tradDtField;
        
        private bool tradDtFieldSpecified;
        
        private System.DateTime intrBkSttlmDtField;
        
        private bool intrBkSttlmDtFieldSpecified;
        
        private System.DateTime startDtField;
        
        private bool startDtFieldSpecified;
        
        private System.DateTime endDtField;
        
        private bool endDtFieldSpecified;
        
        private System.DateTime txDtTmField;
        
        private bool txDtTmFieldSpecified;
        
        public TransactionDates3() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryDate3>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccptncDtTm", DataType="dateTime")]
        public System.DateTime AccptncDtTm {
            get {
                return this.accptncDtTmField;
            }
            set {
                this.accptncDtTmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccptncDtTmSpecified {
            get {
                return this.accptncDtTmFieldSpecified;
            }
            set {
                this.accptncDtTmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TradActvtyCtrctlSttlmDt", DataType="date")]
        public System.DateTime TradActvtyCtrctlSttlmDt {
            get {
                return this.tradActvtyCtrctlSttlmDtField;
            }
            set {
                this.tradActvtyCtrctlSttlmDtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TradActvtyCtrctlSttlmDtSpecified {
            get {
                return this.tradActvtyCtrctlSttlmDtFieldSpecified;
            }
            set {
                this.tradActvtyCtrctlSttlmDtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TradDt", DataType="date")]
        public System.DateTime TradDt {
            get {
                return this.tradDtField;
            }
            set {
                this.tradDtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TradDtSpecified {
            get {
                return this.tradDtFieldSpecified;
            }
            set {
                this.tradDtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IntrBkSttlmDt", DataType="date")]
        public System.DateTime IntrBkSttlmDt {
            get {
                return this.intrBkSttlmDtField;
            }
            set {
                this.intrBkSttlmDtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntrBkSttlmDtSpecified {
            get {
                return this.intrBkSttlmDtFieldSpecified;
            }
            set {
                this.intrBkSttlmDtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StartDt", DataType="date")]
        public System.DateTime StartDt {
            get {
                return this.startDtField;
            }
            set {
                this.startDtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDtSpecified {
            get {
                return this.startDtFieldSpecified;
            }
            set {
                this.startDtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EndDt", DataType="date")]
        public System.DateTime EndDt {
            get {
                return this.endDtField;
            }
            set {
                this.endDtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDtSpecified {
            get {
                return this.endDtFieldSpecified;
            }
            set {
                this.endDtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TxDtTm", DataType="dateTime")]
        public System.DateTime TxDtTm {
            get {
                return this.txDtTmField;
            }
            set {
                this.txDtTmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxDtTmSpecified {
            get {
                return this.txDtTmFieldSpecified;
            }
            set {
                this.txDtTmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryDate3> Prtry {
            get {
                return this._prtry;
            }
            private set {
                this._prtry = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtrySpecified {
            get {
                return (this.Prtry.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryDate3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryDate3 {
        
        private string tpField;
        
        private DateAndDateTime2Choice dtField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        [System.ComponentModel.DataAnnotations.Required]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionPrice4Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionPrice4Choice {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProprietaryPrice2> _prtry;
        
        private Price7 dealPricField;
        
        public TransactionPrice4Choice() {
            this._prtry = new System.Collections.ObjectModel.Collection<ProprietaryPrice2>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DealPric")]
        public Price7 DealPric {
            get {
                return this.dealPricField;
            }
            set {
                this.dealPricField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public System.Collections.ObjectModel.Collection<ProprietaryPrice2> Prtry {
            get {
                return this._prtry;
            }
            private set {
                this._prtry = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrtrySpecified {
            get {
                return (this.Prtry.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Price7", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class Price7 {
        
        private YieldedOrValueType1Choice tpField;
        
        private PriceRateOrAmount3Choice valField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.Required]
        public YieldedOrValueType1Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Val")]
        [System.ComponentModel.DataAnnotations.Required]
        public PriceRateOrAmount3Choice Val {
            get {
                return this.valField;
            }
            set {
                this.valField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("YieldedOrValueType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class YieldedOrValueType1Choice {
        
        private bool ylddField;
        
        private bool ylddFieldSpecified;
        
        private PriceValueType1Code valTpField;
        
        private bool valTpFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Yldd")]
        public bool Yldd {
            get {
                return this.ylddField;
            }
            set {
                this.ylddField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YlddSpecified {
            get {
                return this.ylddFieldSpecified;
            }
            set {
                this.ylddFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ValTp")]
        public PriceValueType1Code ValTp {
            get {
                return this.valTpField;
            }
            set {
                this.valTpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValTpSpecified {
            get {
                return this.valTpFieldSpecified;
            }
            set {
                this.valTpFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PriceRateOrAmount3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class PriceRateOrAmount3Choice {
        
        private decimal rateField;
        
        private bool rateFieldSpecified;
        
        private ActiveOrHistoricCurrencyAnd13DecimalAmount amtField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        public decimal Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified {
            get {
                return this.rateFieldSpecified;
            }
            set {
                this.rateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAnd13DecimalAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ActiveOrHistoricCurrencyAnd13DecimalAmount", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ActiveOrHistoricCurrencyAnd13DecimalAmount {
        
        private decimal valueField;
        
        private string ccyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Ccy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z]{3,3}")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ccy {
            get {
                return this.ccyField;
            }
            set {
                this.ccyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryPrice2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryPrice2 {
        
        private string tpField;
        
        private ActiveOrHistoricCurrencyAndAmount pricField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pric")]
        [System.ComponentModel.DataAnnotations.Required]
        public ActiveOrHistoricCurrencyAndAmount Pric {
            get {
                return this.pricField;
            }
            set {
                this.pricField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionQuantities3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class TransactionQuantities3Choice {
        
        private FinancialInstrumentQuantity1Choice qtyField;
        
        private OriginalAndCurrentQuantities1 orgnlAndCurFaceAmtField;
        
        private ProprietaryQuantity1 prtryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Qty")]
        public FinancialInstrumentQuantity1Choice Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrgnlAndCurFaceAmt")]
        public OriginalAndCurrentQuantities1 OrgnlAndCurFaceAmt {
            get {
                return this.orgnlAndCurFaceAmtField;
            }
            set {
                this.orgnlAndCurFaceAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public ProprietaryQuantity1 Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("FinancialInstrumentQuantity1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class FinancialInstrumentQuantity1Choice {
        
        private decimal unitField;
        
        private bool unitFieldSpecified;
        
        private decimal faceAmtField;
        
        private bool faceAmtFieldSpecified;
        
        private decimal amtsdValField;
        
        private bool amtsdValFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Unit")]
        public decimal Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitSpecified {
            get {
                return this.unitFieldSpecified;
            }
            set {
                this.unitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FaceAmt")]
        public decimal FaceAmt {
            get {
                return this.faceAmtField;
            }
            set {
                this.faceAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaceAmtSpecified {
            get {
                return this.faceAmtFieldSpecified;
            }
            set {
                this.faceAmtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AmtsdVal")]
        public decimal AmtsdVal {
            get {
                return this.amtsdValField;
            }
            set {
                this.amtsdValField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmtsdValSpecified {
            get {
                return this.amtsdValFieldSpecified;
            }
            set {
                this.amtsdValFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OriginalAndCurrentQuantities1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class OriginalAndCurrentQuantities1 {
        
        private decimal faceAmtField;
        
        private decimal amtsdValField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FaceAmt")]
        [System.ComponentModel.DataAnnotations.Required]
        public decimal FaceAmt {
            get {
                return this.faceAmtField;
            }
            set {
                this.faceAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AmtsdVal")]
        [System.ComponentModel.DataAnnotations.Required]
        public decimal AmtsdVal {
            get {
                return this.amtsdValField;
            }
            set {
                this.amtsdValField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ProprietaryQuantity1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ProprietaryQuantity1 {
        
        private string tpField;
        
        private string qtyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Qty")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SecurityIdentification19", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class SecurityIdentification19 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OtherIdentification1> _othrId;
        
        private string isinField;
        
        private string descField;
        
        public SecurityIdentification19() {
            this._othrId = new System.Collections.ObjectModel.Collection<OtherIdentification1>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ISIN")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z]{2,2}[A-Z0-9]{9,9}[0-9]{1,1}")]
        public string Isin {
            get {
                return this.isinField;
            }
            set {
                this.isinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OthrId")]
        public System.Collections.ObjectModel.Collection<OtherIdentification1> OthrId {
            get {
                return this._othrId;
            }
            private set {
                this._othrId = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrIdSpecified {
            get {
                return (this.OthrId.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Desc")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(140)]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OtherIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class OtherIdentification1 {
        
        private string idField;
        
        private string sfxField;
        
        private IdentificationSource3Choice tpField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sfx")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(16)]
        public string Sfx {
            get {
                return this.sfxField;
            }
            set {
                this.sfxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.Required]
        public IdentificationSource3Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("IdentificationSource3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class IdentificationSource3Choice {
        
        private string cdField;
        
        private string prtryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TaxInformation8", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
        
        public TaxInformation8() {
            this._rcrd = new System.Collections.ObjectModel.Collection<TaxRecord2>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cdtr")]
        public TaxParty1 Cdtr {
            get {
                return this.cdtrField;
            }
            set {
                this.cdtrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dbtr")]
        public TaxParty2 Dbtr {
            get {
                return this.dbtrField;
            }
            set {
                this.dbtrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdmstnZone")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        public string AdmstnZone {
            get {
                return this.admstnZoneField;
            }
            set {
                this.admstnZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefNb")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(140)]
        public string RefNb {
            get {
                return this.refNbField;
            }
            set {
                this.refNbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mtd")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        public string Mtd {
            get {
                return this.mtdField;
            }
            set {
                this.mtdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlTaxblBaseAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxblBaseAmt {
            get {
                return this.ttlTaxblBaseAmtField;
            }
            set {
                this.ttlTaxblBaseAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TtlTaxAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxAmt {
            get {
                return this.ttlTaxAmtField;
            }
            set {
                this.ttlTaxAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dt", DataType="date")]
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtSpecified {
            get {
                return this.dtFieldSpecified;
            }
            set {
                this.dtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SeqNb")]
        public long SeqNb {
            get {
                return this.seqNbField;
            }
            set {
                this.seqNbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeqNbSpecified {
            get {
                return this.seqNbFieldSpecified;
            }
            set {
                this.seqNbFieldSpecified = value;
            }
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PaymentReturnReason5", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class PaymentReturnReason5 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _addtlInf;
        
        private BankTransactionCodeStructure4 orgnlBkTxCdField;
        
        private PartyIdentification135 orgtrField;
        
        private ReturnReason5Choice rsnField;
        
        public PaymentReturnReason5() {
            this._addtlInf = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrgnlBkTxCd")]
        public BankTransactionCodeStructure4 OrgnlBkTxCd {
            get {
                return this.orgnlBkTxCdField;
            }
            set {
                this.orgnlBkTxCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Orgtr")]
        public PartyIdentification135 Orgtr {
            get {
                return this.orgtrField;
            }
            set {
                this.orgtrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rsn")]
        public ReturnReason5Choice Rsn {
            get {
                return this.rsnField;
            }
            set {
                this.rsnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddtlInf")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(105)]
        public System.Collections.ObjectModel.Collection<string> AddtlInf {
            get {
                return this._addtlInf;
            }
            private set {
                this._addtlInf = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlInfSpecified {
            get {
                return (this.AddtlInf.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ReturnReason5Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ReturnReason5Choice {
        
        private string cdField;
        
        private string prtryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CorporateAction9", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CorporateAction9 {
        
        private string evtTpField;
        
        private string evtIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvtTp")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string EvtTp {
            get {
                return this.evtTpField;
            }
            set {
                this.evtTpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvtId")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string EvtId {
            get {
                return this.evtIdField;
            }
            set {
                this.evtIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SecuritiesAccount19", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class SecuritiesAccount19 {
        
        private string idField;
        
        private GenericIdentification30 tpField;
        
        private string nmField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(35)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public GenericIdentification30 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(70)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CashDeposit1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CashDeposit1 {
        
        private ActiveCurrencyAndAmount noteDnmtnField;
        
        private string nbOfNotesField;
        
        private ActiveCurrencyAndAmount amtField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NoteDnmtn")]
        [System.ComponentModel.DataAnnotations.Required]
        public ActiveCurrencyAndAmount NoteDnmtn {
            get {
                return this.noteDnmtnField;
            }
            set {
                this.noteDnmtnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NbOfNotes")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9]{1,15}")]
        [System.ComponentModel.DataAnnotations.Required]
        public string NbOfNotes {
            get {
                return this.nbOfNotesField;
            }
            set {
                this.nbOfNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.Required]
        public ActiveCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ActiveCurrencyAndAmount", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class ActiveCurrencyAndAmount {
        
        private decimal valueField;
        
        private string ccyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Ccy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z]{3,3}")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ccy {
            get {
                return this.ccyField;
            }
            set {
                this.ccyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CardTransaction17", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CardTransaction17 {
        
        private PaymentCard4 cardField;
        
        private PointOfInteraction1 poiField;
        
        private CardTransaction3Choice txField;
        
        private CashAccount38 prePdAcctField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Card")]
        public PaymentCard4 Card {
            get {
                return this.cardField;
            }
            set {
                this.cardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("POI")]
        public PointOfInteraction1 Poi {
            get {
                return this.poiField;
            }
            set {
                this.poiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tx")]
        public CardTransaction3Choice Tx {
            get {
                return this.txField;
            }
            set {
                this.txField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CardTransaction3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public class CardTransaction3Choice {
        
        private CardAggregated2 aggtdField;
        
        private CardIndividualTransaction2 indvField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Aggtd")]
        public CardAggregated2 Aggtd {
            get {
                return this.aggtdField;
            }
            set {
                this.aggtdField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
