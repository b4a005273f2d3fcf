namespace eInvoice {
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DateTimeString", Namespace="urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
    [System.Xml.Serialization.XmlRootAttribute("DateTimeString", Namespace="urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100", IsNullable=false)]
    public class DateTimeString {
        
        private string formatField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute("format")]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Die Hauptklasse zum XML-Export
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CrossIndustryInvoice", Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100", IsNullable=false)]
    public class CrossIndustryInvoice {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DateTimeString> _DateTimeString;
        
        private System.Collections.ObjectModel.Collection<ChargeIndicator> _ChargeIndicator;
        
        private System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEvent> _ActualDeliverySupplyChainEvent;
        
        private System.Collections.ObjectModel.Collection<DespatchAdviceReferencedDocument> _DespatchAdviceReferencedDocument;
        
        private System.Collections.ObjectModel.Collection<DeliveryNoteReferencedDocument> _DeliveryNoteReferencedDocument;
        
        private System.Collections.ObjectModel.Collection<ApplicableTradeTax> _ApplicableTradeTax;
        
        private System.Collections.ObjectModel.Collection<DefinedTradeContact> _DefinedTradeContact;
        
        private System.Collections.ObjectModel.Collection<PostalTradeAddress> _PostalTradeAddress;
        
        private System.Collections.ObjectModel.Collection<CrossIndustryInvoiceExchangedDocumentContext> _ExchangedDocumentContext;
        
        private System.Collections.ObjectModel.Collection<CrossIndustryInvoiceExchangedDocument> _ExchangedDocument;
        
        private System.Collections.ObjectModel.Collection<CrossIndustryInvoiceSupplyChainTradeTransaction> _SupplyChainTradeTransaction;
        
        [System.Xml.Serialization.XmlElementAttribute("DateTimeString", Namespace="urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
        public System.Collections.ObjectModel.Collection<DateTimeString> DateTimeString {
            get {
                return this._DateTimeString;
            }
            private set {
                this._DateTimeString = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeStringSpecified {
            get {
                return DateTimeString.Count != 0;
            }
        }
        
        public CrossIndustryInvoice() {
            this._DateTimeString = new System.Collections.ObjectModel.Collection<DateTimeString>();
            this._ChargeIndicator = new System.Collections.ObjectModel.Collection<ChargeIndicator>();
            this._ActualDeliverySupplyChainEvent = new System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEvent>();
            this._DespatchAdviceReferencedDocument = new System.Collections.ObjectModel.Collection<DespatchAdviceReferencedDocument>();
            this._DeliveryNoteReferencedDocument = new System.Collections.ObjectModel.Collection<DeliveryNoteReferencedDocument>();
            this._ApplicableTradeTax = new System.Collections.ObjectModel.Collection<ApplicableTradeTax>();
            this._DefinedTradeContact = new System.Collections.ObjectModel.Collection<DefinedTradeContact>();
            this._PostalTradeAddress = new System.Collections.ObjectModel.Collection<PostalTradeAddress>();
            this._ExchangedDocumentContext = new System.Collections.ObjectModel.Collection<CrossIndustryInvoiceExchangedDocumentContext>();
            this._ExchangedDocument = new System.Collections.ObjectModel.Collection<CrossIndustryInvoiceExchangedDocument>();
            this._SupplyChainTradeTransaction = new System.Collections.ObjectModel.Collection<CrossIndustryInvoiceSupplyChainTradeTransaction>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeIndicator", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<ChargeIndicator> ChargeIndicator {
            get {
                return this._ChargeIndicator;
            }
            private set {
                this._ChargeIndicator = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeIndicatorSpecified {
            get {
                return ChargeIndicator.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ActualDeliverySupplyChainEvent", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEvent> ActualDeliverySupplyChainEvent {
            get {
                return this._ActualDeliverySupplyChainEvent;
            }
            private set {
                this._ActualDeliverySupplyChainEvent = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualDeliverySupplyChainEventSpecified {
            get {
                return ActualDeliverySupplyChainEvent.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DespatchAdviceReferencedDocument", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<DespatchAdviceReferencedDocument> DespatchAdviceReferencedDocument {
            get {
                return this._DespatchAdviceReferencedDocument;
            }
            private set {
                this._DespatchAdviceReferencedDocument = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DespatchAdviceReferencedDocumentSpecified {
            get {
                return DespatchAdviceReferencedDocument.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeliveryNoteReferencedDocument", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<DeliveryNoteReferencedDocument> DeliveryNoteReferencedDocument {
            get {
                return this._DeliveryNoteReferencedDocument;
            }
            private set {
                this._DeliveryNoteReferencedDocument = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryNoteReferencedDocumentSpecified {
            get {
                return DeliveryNoteReferencedDocument.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ApplicableTradeTax", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<ApplicableTradeTax> ApplicableTradeTax {
            get {
                return this._ApplicableTradeTax;
            }
            private set {
                this._ApplicableTradeTax = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApplicableTradeTaxSpecified {
            get {
                return ApplicableTradeTax.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DefinedTradeContact", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<DefinedTradeContact> DefinedTradeContact {
            get {
                return this._DefinedTradeContact;
            }
            private set {
                this._DefinedTradeContact = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefinedTradeContactSpecified {
            get {
                return DefinedTradeContact.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PostalTradeAddress", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public System.Collections.ObjectModel.Collection<PostalTradeAddress> PostalTradeAddress {
            get {
                return this._PostalTradeAddress;
            }
            private set {
                this._PostalTradeAddress = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostalTradeAddressSpecified {
            get {
                return PostalTradeAddress.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExchangedDocumentContext")]
        public System.Collections.ObjectModel.Collection<CrossIndustryInvoiceExchangedDocumentContext> ExchangedDocumentContext {
            get {
                return this._ExchangedDocumentContext;
            }
            private set {
                this._ExchangedDocumentContext = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExchangedDocumentContextSpecified {
            get {
                return ExchangedDocumentContext.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExchangedDocument")]
        public System.Collections.ObjectModel.Collection<CrossIndustryInvoiceExchangedDocument> ExchangedDocument {
            get {
                return this._ExchangedDocument;
            }
            private set {
                this._ExchangedDocument = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExchangedDocumentSpecified {
            get {
                return ExchangedDocument.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SupplyChainTradeTransaction")]
        public System.Collections.ObjectModel.Collection<CrossIndustryInvoiceSupplyChainTradeTransaction> SupplyChainTradeTransaction {
            get {
                return this._SupplyChainTradeTransaction;
            }
            private set {
                this._SupplyChainTradeTransaction = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupplyChainTradeTransactionSpecified {
            get {
                return SupplyChainTradeTransaction.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100", AnonymousType=true)]
    public class CrossIndustryInvoiceExchangedDocumentContext {
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("GuidelineSpecifiedDocumentContextParameter", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public GuidelineSpecifiedDocumentContextParameter GuidelineSpecifiedDocumentContextParameter {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100", AnonymousType=true)]
    public class CrossIndustryInvoiceExchangedDocument {
        
        [System.Xml.Serialization.XmlElementAttribute("ID", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public string Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TypeCode", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public string TypeCode {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("IssueDateTime", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public IssueDateTime IssueDateTime {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("IncludedNote", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public IncludedNote IncludedNote {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100", AnonymousType=true)]
    public class CrossIndustryInvoiceSupplyChainTradeTransaction {
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("IncludedSupplyChainTradeLineItem", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public IncludedSupplyChainTradeLineItem IncludedSupplyChainTradeLineItem {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ApplicableHeaderTradeAgreement", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public ApplicableHeaderTradeAgreement ApplicableHeaderTradeAgreement {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ApplicableHeaderTradeDelivery", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public ApplicableHeaderTradeDelivery ApplicableHeaderTradeDelivery {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ApplicableHeaderTradeSettlement", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
            "00")]
        public ApplicableHeaderTradeSettlement ApplicableHeaderTradeSettlement {
            get;
            set;
        }
    }
}
