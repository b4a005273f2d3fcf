using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace ZUGFeRD10
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12")]
    public partial class SupplyChainTradeTransactionType
    {

        private SupplyChainTradeAgreementType[] applicableSupplyChainTradeAgreementField;

        private SupplyChainTradeDeliveryType applicableSupplyChainTradeDeliveryField;

        private SupplyChainTradeSettlementType applicableSupplyChainTradeSettlementField;

        private SupplyChainTradeLineItemType[] includedSupplyChainTradeLineItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ApplicableSupplyChainTradeAgreement")]
        public SupplyChainTradeAgreementType[] ApplicableSupplyChainTradeAgreement
        {
            get
            {
                return this.applicableSupplyChainTradeAgreementField;
            }
            set
            {
                this.applicableSupplyChainTradeAgreementField = value;
            }
        }

        /// <remarks/>
        public SupplyChainTradeDeliveryType ApplicableSupplyChainTradeDelivery
        {
            get
            {
                return this.applicableSupplyChainTradeDeliveryField;
            }
            set
            {
                this.applicableSupplyChainTradeDeliveryField = value;
            }
        }

        /// <remarks/>
        public SupplyChainTradeSettlementType ApplicableSupplyChainTradeSettlement
        {
            get
            {
                return this.applicableSupplyChainTradeSettlementField;
            }
            set
            {
                this.applicableSupplyChainTradeSettlementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncludedSupplyChainTradeLineItem")]
        public SupplyChainTradeLineItemType[] IncludedSupplyChainTradeLineItem
        {
            get
            {
                return this.includedSupplyChainTradeLineItemField;
            }
            set
            {
                this.includedSupplyChainTradeLineItemField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12")]
    public partial class TradePaymentTermsType
    {

        private TextType[] descriptionField;

        private DateTimeType dueDateDateTimeField;

        private AmountType[] partialPaymentAmountField;

        private TradePaymentPenaltyTermsType[] applicableTradePaymentPenaltyTermsField;

        private TradePaymentDiscountTermsType[] applicableTradePaymentDiscountTermsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public TextType[] Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public DateTimeType DueDateDateTime
        {
            get
            {
                return this.dueDateDateTimeField;
            }
            set
            {
                this.dueDateDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartialPaymentAmount")]
        public AmountType[] PartialPaymentAmount
        {
            get
            {
                return this.partialPaymentAmountField;
            }
            set
            {
                this.partialPaymentAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ApplicableTradePaymentPenaltyTerms")]
        public TradePaymentPenaltyTermsType[] ApplicableTradePaymentPenaltyTerms
        {
            get
            {
                return this.applicableTradePaymentPenaltyTermsField;
            }
            set
            {
                this.applicableTradePaymentPenaltyTermsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ApplicableTradePaymentDiscountTerms")]
        public TradePaymentDiscountTermsType[] ApplicableTradePaymentDiscountTerms
        {
            get
            {
                return this.applicableTradePaymentDiscountTermsField;
            }
            set
            {
                this.applicableTradePaymentDiscountTermsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12")]
    public partial class TradePaymentPenaltyTermsType
    {

        private DateTimeType basisDateTimeField;

        private MeasureType basisPeriodMeasureField;

        private AmountType[] basisAmountField;

        private PercentType calculationPercentField;

        private AmountType[] actualPenaltyAmountField;

        /// <remarks/>
        public DateTimeType BasisDateTime
        {
            get
            {
                return this.basisDateTimeField;
            }
            set
            {
                this.basisDateTimeField = value;
            }
        }

        /// <remarks/>
        public MeasureType BasisPeriodMeasure
        {
            get
            {
                return this.basisPeriodMeasureField;
            }
            set
            {
                this.basisPeriodMeasureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BasisAmount")]
        public AmountType[] BasisAmount
        {
            get
            {
                return this.basisAmountField;
            }
            set
            {
                this.basisAmountField = value;
            }
        }

        /// <remarks/>
        public PercentType CalculationPercent
        {
            get
            {
                return this.calculationPercentField;
            }
            set
            {
                this.calculationPercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActualPenaltyAmount")]
        public AmountType[] ActualPenaltyAmount
        {
            get
            {
                return this.actualPenaltyAmountField;
            }
            set
            {
                this.actualPenaltyAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12")]
    public partial class TradePaymentDiscountTermsType
    {

        private DateTimeType basisDateTimeField;

        private MeasureType basisPeriodMeasureField;

        private AmountType[] basisAmountField;

        private PercentType calculationPercentField;

        private AmountType[] actualDiscountAmountField;

        /// <remarks/>
        public DateTimeType BasisDateTime
        {
            get
            {
                return this.basisDateTimeField;
            }
            set
            {
                this.basisDateTimeField = value;
            }
        }

        /// <remarks/>
        public MeasureType BasisPeriodMeasure
        {
            get
            {
                return this.basisPeriodMeasureField;
            }
            set
            {
                this.basisPeriodMeasureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BasisAmount")]
        public AmountType[] BasisAmount
        {
            get
            {
                return this.basisAmountField;
            }
            set
            {
                this.basisAmountField = value;
            }
        }

        /// <remarks/>
        public PercentType CalculationPercent
        {
            get
            {
                return this.calculationPercentField;
            }
            set
            {
                this.calculationPercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActualDiscountAmount")]
        public AmountType[] ActualDiscountAmount
        {
            get
            {
                return this.actualDiscountAmountField;
            }
            set
            {
                this.actualDiscountAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12")]
    public partial class TradeSettlementMonetarySummationType
    {

        private AmountType[] lineTotalAmountField;

        private AmountType[] chargeTotalAmountField;

        private AmountType[] allowanceTotalAmountField;

        private AmountType[] taxBasisTotalAmountField;

        private AmountType[] taxTotalAmountField;

        private AmountType[] grandTotalAmountField;

        private AmountType[] totalPrepaidAmountField;

        private AmountType[] totalAllowanceChargeAmountField;

        private AmountType[] duePayableAmountField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineTotalAmount")]
        public AmountType[] LineTotalAmount
        {
            get
            {
                return this.lineTotalAmountField;
            }
            set
            {
                this.lineTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeTotalAmount")]
        public AmountType[] ChargeTotalAmount
        {
            get
            {
                return this.chargeTotalAmountField;
            }
            set
            {
                this.chargeTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AllowanceTotalAmount")]
        public AmountType[] AllowanceTotalAmount
        {
            get
            {
                return this.allowanceTotalAmountField;
            }
            set
            {
                this.allowanceTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxBasisTotalAmount")]
        public AmountType[] TaxBasisTotalAmount
        {
            get
            {
                return this.taxBasisTotalAmountField;
            }
            set
            {
                this.taxBasisTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxTotalAmount")]
        public AmountType[] TaxTotalAmount
        {
            get
            {
                return this.taxTotalAmountField;
            }
            set
            {
                this.taxTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GrandTotalAmount")]
        public AmountType[] GrandTotalAmount
        {
            get
            {
                return this.grandTotalAmountField;
            }
            set
            {
                this.grandTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalPrepaidAmount")]
        public AmountType[] TotalPrepaidAmount
        {
            get
            {
                return this.totalPrepaidAmountField;
            }
            set
            {
                this.totalPrepaidAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalAllowanceChargeAmount")]
        public AmountType[] TotalAllowanceChargeAmount
        {
            get
            {
                return this.totalAllowanceChargeAmountField;
            }
            set
            {
                this.totalAllowanceChargeAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DuePayableAmount")]
        public AmountType[] DuePayableAmount
        {
            get
            {
                return this.duePayableAmountField;
            }
            set
            {
                this.duePayableAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12")]
    public partial class ExchangedDocumentType
    {

        private IDType idField;

        private TextType[] nameField;

        private DocumentCodeType typeCodeField;

        private DateTimeType issueDateTimeField;

        private IndicatorType copyIndicatorField;

        private IDType[] languageIDField;

        private NoteType[] includedNoteField;

        private SpecifiedPeriodType effectiveSpecifiedPeriodField;

        /// <remarks/>
        public IDType ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public TextType[] Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public DocumentCodeType TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }

        /// <remarks/>
        public DateTimeType IssueDateTime {
            get {
                return this.issueDateTimeField;
            }
            set {
                this.issueDateTimeField = value;
            }
        }

        /// <remarks/>
        public IndicatorType CopyIndicator
        {
            get
            {
                return this.copyIndicatorField;
            }
            set
            {
                this.copyIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LanguageID")]
        public IDType[] LanguageID
        {
            get
            {
                return this.languageIDField;
            }
            set
            {
                this.languageIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncludedNote")]
        public NoteType[] IncludedNote
        {
            get
            {
                return this.includedNoteField;
            }
            set
            {
                this.includedNoteField = value;
            }
        }

        /// <remarks/>
        public SpecifiedPeriodType EffectiveSpecifiedPeriod
        {
            get
            {
                return this.effectiveSpecifiedPeriodField;
            }
            set
            {
                this.effectiveSpecifiedPeriodField = value;
            }
        }
    }
}

namespace eInvoice
{
    /// <summary>
    ///Indicator that a charge has been applied. 
    ///Indicator "Charge": true
    ///Only the following values can be used
    /// false  The charge component was not applied (was considered). 
    /// true   The charge component was applied (was considered). 
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("ChargeIndicator", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ChargeIndicator", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class ChargeIndicator
    {
        [System.Xml.Serialization.XmlElement("Indicator", Namespace = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
        public string Indicator { get; set; }
    }

    /// <summary>
    /// An event related to the completion of the process of transporting goods by various modes of transport to a designated place.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("ActualDeliverySupplyChainEvent", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ActualDeliverySupplyChainEvent", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class ActualDeliverySupplyChainEvent
    {
        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEventOccurrenceDateTime> _occurrenceDateTime;

        public ActualDeliverySupplyChainEvent()
        {
            _occurrenceDateTime = new System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEventOccurrenceDateTime>();
        }

        /// <summary>
        /// The actual occurrence date of the event.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OccurrenceDateTime")]
        public System.Collections.ObjectModel.Collection<ActualDeliverySupplyChainEventOccurrenceDateTime> OccurrenceDateTime
        {
            get { return _occurrenceDateTime; }
            private set { _occurrenceDateTime = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OccurrenceDateTimeSpecified { get { return OccurrenceDateTime.Count != 0; } }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("ActualDeliverySupplyChainEventOccurrenceDateTime", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class ActualDeliverySupplyChainEventOccurrenceDateTime
    {
        [System.Xml.Serialization.XmlElement("DateTimeString", Namespace = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
        [Required]
        public DateTimeString DateTimeString { get; set; }
    }

    /// <summary>
    /// The Despatch Advice, Delivery note or other shipping document.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("DespatchAdviceReferencedDocument", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("DespatchAdviceReferencedDocument", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class DespatchAdviceReferencedDocument
    {
        /// <summary>
        ///     Challan/document number
        /// </summary>
        [System.Xml.Serialization.XmlElement("IssuerAssignedID")]
        public string IssuerAssignedId { get; set; }

        /// <summary>
        ///     Line identifier
        /// </summary>
        [System.Xml.Serialization.XmlElement("LineID")]
        public string LineId { get; set; }
    }

    /// <summary>
    /// The Despatch Advice, Delivery note or other shipping document.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("DeliveryNoteReferencedDocument", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("DeliveryNoteReferencedDocument", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class DeliveryNoteReferencedDocument
    {
        /// <summary>
        ///     Challan/document number
        /// </summary>
        [System.Xml.Serialization.XmlElement("IssuerAssignedID")]
        public string IssuerAssignedId { get; set; }

        /// <summary>
        ///     Line identifier
        /// </summary>
        [System.Xml.Serialization.XmlElement("LineID")]
        public string LineId { get; set; }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("ApplicableTradeTax", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ApplicableTradeTax", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class ApplicableTradeTax
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("TypeCode")]
        public string TypeCode { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CategoryCode")]
        public string CategoryCode { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("RateApplicablePercent")]
        public string RateApplicablePercent { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CalculatedAmount")]
        public string CalculatedAmount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("BasisAmount")]
        public string BasisAmount { get; set; }
    }

    /// <summary>
    /// Provides the seller's contact details.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("DefinedTradeContact", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("DefinedTradeContact", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class DefinedTradeContact
    {
        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<DefinedTradeContactTelephoneUniversalCommunication> _telephoneUniversalCommunication;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<DefinedTradeContactEmailUriUniversalCommunication> _emailUriUniversalCommunication;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("PersonName")]
        public string PersonName { get; set; }

        public DefinedTradeContact()
        {
            _telephoneUniversalCommunication = new System.Collections.ObjectModel.Collection<DefinedTradeContactTelephoneUniversalCommunication>();
            _emailUriUniversalCommunication = new System.Collections.ObjectModel.Collection<DefinedTradeContactEmailUriUniversalCommunication>();
        }

        /// <summary>
        /// Specifies the communication channel details defined with a telephone number.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TelephoneUniversalCommunication")]
        public System.Collections.ObjectModel.Collection<DefinedTradeContactTelephoneUniversalCommunication> TelephoneUniversalCommunication
        {
            get { return _telephoneUniversalCommunication; }
            private set { _telephoneUniversalCommunication = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool TelephoneUniversalCommunicationSpecified { get { return TelephoneUniversalCommunication.Count != 0; } }

        /// <summary>
        /// Specifies the communication channel details defined with a address.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EmailURIUniversalCommunication")]
        public System.Collections.ObjectModel.Collection<DefinedTradeContactEmailUriUniversalCommunication> EmailUriUniversalCommunication
        {
            get { return _emailUriUniversalCommunication; }
            private set { _emailUriUniversalCommunication = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool EmailUriUniversalCommunicationSpecified { get { return EmailUriUniversalCommunication.Count != 0; } }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("DefinedTradeContactTelephoneUniversalCommunication", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class DefinedTradeContactTelephoneUniversalCommunication
    {
        /// <summary>
        /// A complete telephone number in Seller's country.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CompleteNumber")]
        public string CompleteNumber { get; set; }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("DefinedTradeContactEmailUriUniversalCommunication", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class DefinedTradeContactEmailUriUniversalCommunication
    {
        /// <summary>
        /// A universal resource identifier.
        /// </summary>
        [System.Xml.Serialization.XmlElement("URIID")]
        public string Uriid { get; set; }
    }

    /// <summary>
    /// Details of the Seller address.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("PostalTradeAddress", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("PostalTradeAddress", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class PostalTradeAddress
    {
        /// <summary>
        /// Post code.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PostcodeCode")]
        public string PostcodeCode { get; set; }

        /// <summary>
        /// The main address line in an address.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LineOne")]
        public string LineOne { get; set; }

        /// <summary>
        /// Name of the city where the address.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CityName")]
        public string CityName { get; set; }

        /// <summary>
        /// Identification of the Seller country.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CountryID")]
        public string CountryId { get; set; }
    }

    /// <summary>
    ///  The business process context of an invoice.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("GuidelineSpecifiedDocumentContextParameter", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("GuidelineSpecifiedDocumentContextParameter", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class GuidelineSpecifiedDocumentContextParameter
    {
        /// <summary>
        /// Standard number of the chain context.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ID")]
        public string Id { get; set; }
    }

    /// <summary>
    /// The date and time when the document has been created by the seller.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("IssueDateTime", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("IssueDateTime", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class IssueDateTime
    {
        [System.Xml.Serialization.XmlElement("DateTimeString", Namespace = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
        [Required]
        public DateTimeString DateTimeString { get; set; }
    }

    /// <summary>
    /// Free text.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlType("IncludedNote", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100", AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("IncludedNote", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class IncludedNote
    {
        /// <summary>
        /// Free text
        /// </summary>
        [System.Xml.Serialization.XmlElement("Content")]
        public string Content { get; set; }

    }

}
