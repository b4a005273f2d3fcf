namespace eInvoice {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItem", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    [System.Xml.Serialization.XmlRootAttribute("IncludedSupplyChainTradeLineItem", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100", IsNullable=false)]
    public partial class IncludedSupplyChainTradeLineItem {
        
        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemAssociatedDocumentLineDocument> _associatedDocumentLineDocument;
        
        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedTradeProduct> _specifiedTradeProduct;

        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreement> _specifiedLineTradeAgreement;

        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeDelivery> _specifiedLineTradeDelivery;

        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlement> _specifiedLineTradeSettlement;

        [System.Xml.Serialization.XmlElementAttribute("AssociatedDocumentLineDocument")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemAssociatedDocumentLineDocument> AssociatedDocumentLineDocument {
            get {
                return this._associatedDocumentLineDocument;
            }
            private set {
                this._associatedDocumentLineDocument = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssociatedDocumentLineDocumentSpecified {
            get {
                return this.AssociatedDocumentLineDocument.Count != 0;
            }
        }

        public IncludedSupplyChainTradeLineItem() {
            this._associatedDocumentLineDocument = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemAssociatedDocumentLineDocument>();
            this._specifiedTradeProduct = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedTradeProduct>();
            this._specifiedLineTradeAgreement = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreement>();
            this._specifiedLineTradeDelivery = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeDelivery>();
            this._specifiedLineTradeSettlement = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlement>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedTradeProduct")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedTradeProduct> SpecifiedTradeProduct {
            get {
                return this._specifiedTradeProduct;
            }
            private set {
                this._specifiedTradeProduct = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecifiedTradeProductSpecified {
            get {
                return this.SpecifiedTradeProduct.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedLineTradeAgreement")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreement> SpecifiedLineTradeAgreement {
            get {
                return this._specifiedLineTradeAgreement;
            }
            private set {
                this._specifiedLineTradeAgreement = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecifiedLineTradeAgreementSpecified {
            get {
                return this.SpecifiedLineTradeAgreement.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedLineTradeDelivery")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeDelivery> SpecifiedLineTradeDelivery {
            get {
                return this._specifiedLineTradeDelivery;
            }
            private set {
                this._specifiedLineTradeDelivery = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecifiedLineTradeDeliverySpecified {
            get {
                return this.SpecifiedLineTradeDelivery.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedLineTradeSettlement")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlement> SpecifiedLineTradeSettlement {
            get {
                return this._specifiedLineTradeSettlement;
            }
            private set {
                this._specifiedLineTradeSettlement = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecifiedLineTradeSettlementSpecified {
            get {
                return this.SpecifiedLineTradeSettlement.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemAssociatedDocumentLineDocument", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemAssociatedDocumentLineDocument {
        
        [System.Xml.Serialization.XmlElementAttribute("LineID")]
        public string LineId {
            get;
            set;
        }

        public IncludedSupplyChainTradeLineItemAssociatedDocumentLineDocument() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedTradeProduct", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedTradeProduct {
        
        [System.Xml.Serialization.XmlElementAttribute("SellerAssignedID")]
        public string SellerAssignedId {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public string Name {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public string Description {
            get;
            set;
        }

        public IncludedSupplyChainTradeLineItemSpecifiedTradeProduct() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreement", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreement {
        
        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePrice> _grossPriceProductTradePrice;

        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementNetPriceProductTradePrice> _netPriceProductTradePrice;

        [System.Xml.Serialization.XmlElementAttribute("GrossPriceProductTradePrice")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePrice> GrossPriceProductTradePrice {
            get {
                return this._grossPriceProductTradePrice;
            }
            private set {
                this._grossPriceProductTradePrice = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossPriceProductTradePriceSpecified {
            get {
                return this.GrossPriceProductTradePrice.Count != 0;
            }
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreement() {
            this._grossPriceProductTradePrice = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePrice>();
            this._netPriceProductTradePrice = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementNetPriceProductTradePrice>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetPriceProductTradePrice")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementNetPriceProductTradePrice> NetPriceProductTradePrice {
            get {
                return this._netPriceProductTradePrice;
            }
            private set {
                this._netPriceProductTradePrice = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetPriceProductTradePriceSpecified {
            get {
                return this.NetPriceProductTradePrice.Count != 0;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePrice", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePrice {
        
        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePriceAppliedTradeAllowanceCharge> _appliedTradeAllowanceCharge;

        [System.Xml.Serialization.XmlElementAttribute("ChargeAmount")]
        public string ChargeAmount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AppliedTradeAllowanceCharge")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePriceAppliedTradeAllowanceCharge> AppliedTradeAllowanceCharge {
            get {
                return this._appliedTradeAllowanceCharge;
            }
            private set {
                this._appliedTradeAllowanceCharge = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AppliedTradeAllowanceChargeSpecified {
            get {
                return this.AppliedTradeAllowanceCharge.Count != 0;
            }
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePrice() {
            this._appliedTradeAllowanceCharge = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePriceAppliedTradeAllowanceCharge>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePriceAppliedTradeAllowanceCharge", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePriceAppliedTradeAllowanceCharge {
        
        private System.Collections.ObjectModel.Collection<ChargeIndicator> _chargeIndicator;

        [System.Xml.Serialization.XmlElementAttribute("CalculationPercent")]
        public string CalculationPercent {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BasisAmount")]
        public string BasisAmount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ActualAmount")]
        public string ActualAmount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Reason")]
        public string Reason {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ChargeIndicator")]
        public System.Collections.ObjectModel.Collection<ChargeIndicator> ChargeIndicator {
            get {
                return this._chargeIndicator;
            }
            private set {
                this._chargeIndicator = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeIndicatorSpecified {
            get {
                return this.ChargeIndicator.Count != 0;
            }
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementGrossPriceProductTradePriceAppliedTradeAllowanceCharge() {
            this._chargeIndicator = new System.Collections.ObjectModel.Collection<ChargeIndicator>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementNetPriceProductTradePrice", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementNetPriceProductTradePrice {
        
        [System.Xml.Serialization.XmlElementAttribute("ChargeAmount")]
        public string ChargeAmount {
            get;
            set;
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeAgreementNetPriceProductTradePrice() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeDelivery", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeDelivery {
        
        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeDeliveryBilledQuantity> _billedQuantity;

        private System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEvent> _actualDeliverySupplyChainEvent;

        private System.Collections.ObjectModel.Collection<DespatchAdviceReferencedDocument> _despatchAdviceReferencedDocument;

        private System.Collections.ObjectModel.Collection<DeliveryNoteReferencedDocument> _deliveryNoteReferencedDocument;

        [System.Xml.Serialization.XmlElementAttribute("BilledQuantity", IsNullable=true)]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeDeliveryBilledQuantity> BilledQuantity {
            get {
                return this._billedQuantity;
            }
            private set {
                this._billedQuantity = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BilledQuantitySpecified {
            get {
                return this.BilledQuantity.Count != 0;
            }
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeDelivery() {
            this._billedQuantity = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeDeliveryBilledQuantity>();
            this._actualDeliverySupplyChainEvent = new System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEvent>();
            this._despatchAdviceReferencedDocument = new System.Collections.ObjectModel.Collection<DespatchAdviceReferencedDocument>();
            this._deliveryNoteReferencedDocument = new System.Collections.ObjectModel.Collection<DeliveryNoteReferencedDocument>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ActualDeliverySupplyChainEvent")]
        public System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEvent> ActualDeliverySupplyChainEvent {
            get {
                return this._actualDeliverySupplyChainEvent;
            }
            private set {
                this._actualDeliverySupplyChainEvent = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualDeliverySupplyChainEventSpecified {
            get {
                return this.ActualDeliverySupplyChainEvent.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DespatchAdviceReferencedDocument")]
        public System.Collections.ObjectModel.Collection<DespatchAdviceReferencedDocument> DespatchAdviceReferencedDocument {
            get {
                return this._despatchAdviceReferencedDocument;
            }
            private set {
                this._despatchAdviceReferencedDocument = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DespatchAdviceReferencedDocumentSpecified {
            get {
                return this.DespatchAdviceReferencedDocument.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeliveryNoteReferencedDocument")]
        public System.Collections.ObjectModel.Collection<DeliveryNoteReferencedDocument> DeliveryNoteReferencedDocument {
            get {
                return this._deliveryNoteReferencedDocument;
            }
            private set {
                this._deliveryNoteReferencedDocument = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryNoteReferencedDocumentSpecified {
            get {
                return this.DeliveryNoteReferencedDocument.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeDeliveryBilledQuantity", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeDeliveryBilledQuantity {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("unitCode")]
        public string UnitCode {
            get;
            set;
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeDeliveryBilledQuantity() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlement", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlement {
        
        private System.Collections.ObjectModel.Collection<ApplicableTradeTax> _applicableTradeTax;

        private System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlementSpecifiedTradeSettlementLineMonetarySummation> _specifiedTradeSettlementLineMonetarySummation;

        [System.Xml.Serialization.XmlElementAttribute("ApplicableTradeTax")]
        public System.Collections.ObjectModel.Collection<ApplicableTradeTax> ApplicableTradeTax {
            get {
                return this._applicableTradeTax;
            }
            private set {
                this._applicableTradeTax = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApplicableTradeTaxSpecified {
            get {
                return this.ApplicableTradeTax.Count != 0;
            }
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlement() {
            this._applicableTradeTax = new System.Collections.ObjectModel.Collection<ApplicableTradeTax>();
            this._specifiedTradeSettlementLineMonetarySummation = new System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlementSpecifiedTradeSettlementLineMonetarySummation>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedTradeSettlementLineMonetarySummation")]
        public System.Collections.ObjectModel.Collection<IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlementSpecifiedTradeSettlementLineMonetarySummation> SpecifiedTradeSettlementLineMonetarySummation {
            get {
                return this._specifiedTradeSettlementLineMonetarySummation;
            }
            private set {
                this._specifiedTradeSettlementLineMonetarySummation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecifiedTradeSettlementLineMonetarySummationSpecified {
            get {
                return this.SpecifiedTradeSettlementLineMonetarySummation.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlementSpecifiedTradeSettlementLineMonetarySummation", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlementSpecifiedTradeSettlementLineMonetarySummation {
        
        [System.Xml.Serialization.XmlElementAttribute("LineTotalAmount")]
        public string LineTotalAmount {
            get;
            set;
        }

        public IncludedSupplyChainTradeLineItemSpecifiedLineTradeSettlementSpecifiedTradeSettlementLineMonetarySummation() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ApplicableHeaderTradeAgreement", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    [System.Xml.Serialization.XmlRootAttribute("ApplicableHeaderTradeAgreement", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100", IsNullable=false)]
    public partial class ApplicableHeaderTradeAgreement {
        
        private System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradeParty> _sellerTradeParty;
        
        private System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementBuyerTradeParty> _buyerTradeParty;

        [System.Xml.Serialization.XmlElementAttribute("BuyerReference")]
        public string BuyerReference {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("SellerTradeParty")]
        public System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradeParty> SellerTradeParty {
            get {
                return this._sellerTradeParty;
            }
            private set {
                this._sellerTradeParty = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SellerTradePartySpecified {
            get {
                return this.SellerTradeParty.Count != 0;
            }
        }

        public ApplicableHeaderTradeAgreement() {
            this._sellerTradeParty = new System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradeParty>();
            this._buyerTradeParty = new System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementBuyerTradeParty>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BuyerTradeParty")]
        public System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementBuyerTradeParty> BuyerTradeParty {
            get {
                return this._buyerTradeParty;
            }
            private set {
                this._buyerTradeParty = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuyerTradePartySpecified {
            get {
                return this.BuyerTradeParty.Count != 0;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ApplicableHeaderTradeAgreementSellerTradeParty", AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class ApplicableHeaderTradeAgreementSellerTradeParty {
        
        private System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradePartyGlobalId> _globalId;
        
        private System.Collections.ObjectModel.Collection<DefinedTradeContact> _definedTradeContact;

        private System.Collections.ObjectModel.Collection<PostalTradeAddress> _postalTradeAddress;

        private System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistration> _specifiedTaxRegistration;

        [System.Xml.Serialization.XmlElementAttribute("ID")]
        public string Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GlobalID", IsNullable=true)]
        public System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradePartyGlobalId> GlobalId {
            get {
                return this._globalId;
            }
            private set {
                this._globalId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalIdSpecified {
            get {
                return this.GlobalId.Count != 0;
            }
        }

        public ApplicableHeaderTradeAgreementSellerTradeParty() {
            this._globalId = new System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradePartyGlobalId>();
            this._definedTradeContact = new System.Collections.ObjectModel.Collection<DefinedTradeContact>();
            this._postalTradeAddress = new System.Collections.ObjectModel.Collection<PostalTradeAddress>();
            this._specifiedTaxRegistration = new System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistration>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DefinedTradeContact")]
        public System.Collections.ObjectModel.Collection<DefinedTradeContact> DefinedTradeContact {
            get {
                return this._definedTradeContact;
            }
            private set {
                this._definedTradeContact = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefinedTradeContactSpecified {
            get {
                return this.DefinedTradeContact.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PostalTradeAddress")]
        public System.Collections.ObjectModel.Collection<PostalTradeAddress> PostalTradeAddress {
            get {
                return this._postalTradeAddress;
            }
            private set {
                this._postalTradeAddress = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostalTradeAddressSpecified {
            get {
                return this.PostalTradeAddress.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedTaxRegistration")]
        public System.Collections.ObjectModel.Collection<ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistration> SpecifiedTaxRegistration {
            get {
                return this._specifiedTaxRegistration;
            }
            private set {
                this._specifiedTaxRegistration = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecifiedTaxRegistrationSpecified {
            get {
                return this.SpecifiedTaxRegistration.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ApplicableHeaderTradeAgreementSellerTradePartyGlobalId", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntit" +
        "y:100")]
    public partial class ApplicableHeaderTradeAgreementSellerTradePartyGlobalId {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("schemeID")]
        public string SchemeId {
            get;
            set;
        }

        public ApplicableHeaderTradeAgreementSellerTradePartyGlobalId() {
        }
    }
}
