#pragma warning disable 1591

namespace BELDALIO.ServicePaypal {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class GetExpressCheckoutDetailsResponseDetailsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string tokenField;
        
        private PayerInfoType payerInfoField;
        
        private string customField;
        
        private string invoiceIDField;
        
        private string contactPhoneField;
        
        private bool billingAgreementAcceptedStatusField;

        private bool billingAgreementAcceptedStatusFieldSpecified;

        private string redirectRequiredField;
        
        private AddressType billingAddressField;
        
        private string noteField;
        
        private string checkoutStatusField;
        
        private BasicAmountType payPalAdjustmentField;
        
        private PaymentDetailsType[] paymentDetailsField;
        
        private UserSelectedOptionType userSelectedOptionsField;
        
        private IncentiveDetailsType[] incentiveDetailsField;
        
        private string giftMessageField;
        
        private string giftReceiptEnableField;
        
        private string giftWrapNameField;
        
        private BasicAmountType giftWrapAmountField;
        
        private string buyerMarketingEmailField;
        
        private string surveyQuestionField;
        
        private string[] surveyChoiceSelectedField;
        
        private PaymentRequestInfoType[] paymentRequestInfoField;
        
        private ExternalRememberMeStatusDetailsType externalRememberMeStatusDetailsField;
        
        private RefreshTokenStatusDetailsType refreshTokenStatusDetailsField;
        
        private PaymentInfoType[] paymentInfoField;
        
        private string cartChangeToleranceField;
        
        private InstrumentDetailsType instrumentDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
                this.RaisePropertyChanged("Token");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PayerInfoType PayerInfo {
            get {
                return this.payerInfoField;
            }
            set {
                this.payerInfoField = value;
                this.RaisePropertyChanged("PayerInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
                this.RaisePropertyChanged("Custom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
                this.RaisePropertyChanged("InvoiceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ContactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
                this.RaisePropertyChanged("ContactPhone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool BillingAgreementAcceptedStatus {
            get {
                return this.billingAgreementAcceptedStatusField;
            }
            set {
                this.billingAgreementAcceptedStatusField = value;
                this.RaisePropertyChanged("BillingAgreementAcceptedStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingAgreementAcceptedStatusSpecified {
            get {
                return this.billingAgreementAcceptedStatusFieldSpecified;
            }
            set {
                this.billingAgreementAcceptedStatusFieldSpecified = value;
                this.RaisePropertyChanged("BillingAgreementAcceptedStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RedirectRequired {
            get {
                return this.redirectRequiredField;
            }
            set {
                this.redirectRequiredField = value;
                this.RaisePropertyChanged("RedirectRequired");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public AddressType BillingAddress {
            get {
                return this.billingAddressField;
            }
            set {
                this.billingAddressField = value;
                this.RaisePropertyChanged("BillingAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
                this.RaisePropertyChanged("Note");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CheckoutStatus {
            get {
                return this.checkoutStatusField;
            }
            set {
                this.checkoutStatusField = value;
                this.RaisePropertyChanged("CheckoutStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public BasicAmountType PayPalAdjustment {
            get {
                return this.payPalAdjustmentField;
            }
            set {
                this.payPalAdjustmentField = value;
                this.RaisePropertyChanged("PayPalAdjustment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PaymentDetails", Order=11)]
        public PaymentDetailsType[] PaymentDetails {
            get {
                return this.paymentDetailsField;
            }
            set {
                this.paymentDetailsField = value;
                this.RaisePropertyChanged("PaymentDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public UserSelectedOptionType UserSelectedOptions {
            get {
                return this.userSelectedOptionsField;
            }
            set {
                this.userSelectedOptionsField = value;
                this.RaisePropertyChanged("UserSelectedOptions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncentiveDetails", Order=13)]
        public IncentiveDetailsType[] IncentiveDetails {
            get {
                return this.incentiveDetailsField;
            }
            set {
                this.incentiveDetailsField = value;
                this.RaisePropertyChanged("IncentiveDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string GiftMessage {
            get {
                return this.giftMessageField;
            }
            set {
                this.giftMessageField = value;
                this.RaisePropertyChanged("GiftMessage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string GiftReceiptEnable {
            get {
                return this.giftReceiptEnableField;
            }
            set {
                this.giftReceiptEnableField = value;
                this.RaisePropertyChanged("GiftReceiptEnable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string GiftWrapName {
            get {
                return this.giftWrapNameField;
            }
            set {
                this.giftWrapNameField = value;
                this.RaisePropertyChanged("GiftWrapName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BasicAmountType GiftWrapAmount {
            get {
                return this.giftWrapAmountField;
            }
            set {
                this.giftWrapAmountField = value;
                this.RaisePropertyChanged("GiftWrapAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string BuyerMarketingEmail {
            get {
                return this.buyerMarketingEmailField;
            }
            set {
                this.buyerMarketingEmailField = value;
                this.RaisePropertyChanged("BuyerMarketingEmail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string SurveyQuestion {
            get {
                return this.surveyQuestionField;
            }
            set {
                this.surveyQuestionField = value;
                this.RaisePropertyChanged("SurveyQuestion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SurveyChoiceSelected", Order=20)]
        public string[] SurveyChoiceSelected {
            get {
                return this.surveyChoiceSelectedField;
            }
            set {
                this.surveyChoiceSelectedField = value;
                this.RaisePropertyChanged("SurveyChoiceSelected");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PaymentRequestInfo", Order=21)]
        public PaymentRequestInfoType[] PaymentRequestInfo {
            get {
                return this.paymentRequestInfoField;
            }
            set {
                this.paymentRequestInfoField = value;
                this.RaisePropertyChanged("PaymentRequestInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public ExternalRememberMeStatusDetailsType ExternalRememberMeStatusDetails {
            get {
                return this.externalRememberMeStatusDetailsField;
            }
            set {
                this.externalRememberMeStatusDetailsField = value;
                this.RaisePropertyChanged("ExternalRememberMeStatusDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public RefreshTokenStatusDetailsType RefreshTokenStatusDetails {
            get {
                return this.refreshTokenStatusDetailsField;
            }
            set {
                this.refreshTokenStatusDetailsField = value;
                this.RaisePropertyChanged("RefreshTokenStatusDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PaymentInfo", Order=24)]
        public PaymentInfoType[] PaymentInfo {
            get {
                return this.paymentInfoField;
            }
            set {
                this.paymentInfoField = value;
                this.RaisePropertyChanged("PaymentInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string CartChangeTolerance {
            get {
                return this.cartChangeToleranceField;
            }
            set {
                this.cartChangeToleranceField = value;
                this.RaisePropertyChanged("CartChangeTolerance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public InstrumentDetailsType InstrumentDetails {
            get {
                return this.instrumentDetailsField;
            }
            set {
                this.instrumentDetailsField = value;
                this.RaisePropertyChanged("InstrumentDetails");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentDetailsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BasicAmountType orderTotalField;
        
        private BasicAmountType itemTotalField;
        
        private BasicAmountType shippingTotalField;
        
        private BasicAmountType handlingTotalField;
        
        private BasicAmountType taxTotalField;
        
        private string orderDescriptionField;
        
        private string customField;
        
        private string invoiceIDField;
        
        private string buttonSourceField;
        
        private string notifyURLField;
        
        private AddressType shipToAddressField;
        
        private string multiShippingField;
        
        private string fulfillmentReferenceNumberField;
        
        private AddressType fulfillmentAddressField;
        
        private PaymentCategoryType paymentCategoryTypeField;

        private bool paymentCategoryTypeFieldSpecified;

        private LocationType locationTypeField;

        private bool locationTypeFieldSpecified;

        private ShippingServiceCodeType shippingMethodField;

        private bool shippingMethodFieldSpecified;

        private System.DateTime profileAddressChangeDateField;

        private bool profileAddressChangeDateFieldSpecified;

        private PaymentDetailsItemType[] paymentDetailsItemField;
        
        private BasicAmountType insuranceTotalField;
        
        private BasicAmountType shippingDiscountField;
        
        private string insuranceOptionOfferedField;
        
        private AllowedPaymentMethodType allowedPaymentMethodField;

        private bool allowedPaymentMethodFieldSpecified;

        private EnhancedPaymentDataType enhancedPaymentDataField;
        
        private SellerDetailsType sellerDetailsField;
        
        private string noteTextField;
        
        private string transactionIdField;
        
        private PaymentActionCodeType paymentActionField;

        private bool paymentActionFieldSpecified;

        private string paymentRequestIDField;
        
        private string orderURLField;
        
        private string softDescriptorField;
        
        private string branchLevelField;
        
        private OfferDetailsType offerDetailsField;
        
        private RecurringFlagType recurringField;

        private bool recurringFieldSpecified;

        private PaymentReasonType paymentReasonField;

        private bool paymentReasonFieldSpecified;

        private string locationIDField;
        
        private DiscountInfoType[] redeemedOffersField;
        
        private DiscountInfoType[] cummulativePointsField;
        
        private TupleType[] merchantDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BasicAmountType OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
                this.RaisePropertyChanged("OrderTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BasicAmountType ItemTotal {
            get {
                return this.itemTotalField;
            }
            set {
                this.itemTotalField = value;
                this.RaisePropertyChanged("ItemTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BasicAmountType ShippingTotal {
            get {
                return this.shippingTotalField;
            }
            set {
                this.shippingTotalField = value;
                this.RaisePropertyChanged("ShippingTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType HandlingTotal {
            get {
                return this.handlingTotalField;
            }
            set {
                this.handlingTotalField = value;
                this.RaisePropertyChanged("HandlingTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BasicAmountType TaxTotal {
            get {
                return this.taxTotalField;
            }
            set {
                this.taxTotalField = value;
                this.RaisePropertyChanged("TaxTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string OrderDescription {
            get {
                return this.orderDescriptionField;
            }
            set {
                this.orderDescriptionField = value;
                this.RaisePropertyChanged("OrderDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
                this.RaisePropertyChanged("Custom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
                this.RaisePropertyChanged("InvoiceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ButtonSource {
            get {
                return this.buttonSourceField;
            }
            set {
                this.buttonSourceField = value;
                this.RaisePropertyChanged("ButtonSource");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string NotifyURL {
            get {
                return this.notifyURLField;
            }
            set {
                this.notifyURLField = value;
                this.RaisePropertyChanged("NotifyURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AddressType ShipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
                this.RaisePropertyChanged("ShipToAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string MultiShipping {
            get {
                return this.multiShippingField;
            }
            set {
                this.multiShippingField = value;
                this.RaisePropertyChanged("MultiShipping");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string FulfillmentReferenceNumber {
            get {
                return this.fulfillmentReferenceNumberField;
            }
            set {
                this.fulfillmentReferenceNumberField = value;
                this.RaisePropertyChanged("FulfillmentReferenceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public AddressType FulfillmentAddress {
            get {
                return this.fulfillmentAddressField;
            }
            set {
                this.fulfillmentAddressField = value;
                this.RaisePropertyChanged("FulfillmentAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public PaymentCategoryType PaymentCategoryType {
            get {
                return this.paymentCategoryTypeField;
            }
            set {
                this.paymentCategoryTypeField = value;
                this.RaisePropertyChanged("PaymentCategoryType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentCategoryTypeSpecified {
            get {
                return this.paymentCategoryTypeFieldSpecified;
            }
            set {
                this.paymentCategoryTypeFieldSpecified = value;
                this.RaisePropertyChanged("PaymentCategoryTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public LocationType LocationType {
            get {
                return this.locationTypeField;
            }
            set {
                this.locationTypeField = value;
                this.RaisePropertyChanged("LocationType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationTypeSpecified {
            get {
                return this.locationTypeFieldSpecified;
            }
            set {
                this.locationTypeFieldSpecified = value;
                this.RaisePropertyChanged("LocationTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ShippingServiceCodeType ShippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
                this.RaisePropertyChanged("ShippingMethod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingMethodSpecified {
            get {
                return this.shippingMethodFieldSpecified;
            }
            set {
                this.shippingMethodFieldSpecified = value;
                this.RaisePropertyChanged("ShippingMethodSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public System.DateTime ProfileAddressChangeDate {
            get {
                return this.profileAddressChangeDateField;
            }
            set {
                this.profileAddressChangeDateField = value;
                this.RaisePropertyChanged("ProfileAddressChangeDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfileAddressChangeDateSpecified {
            get {
                return this.profileAddressChangeDateFieldSpecified;
            }
            set {
                this.profileAddressChangeDateFieldSpecified = value;
                this.RaisePropertyChanged("ProfileAddressChangeDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PaymentDetailsItem", Order=18)]
        public PaymentDetailsItemType[] PaymentDetailsItem {
            get {
                return this.paymentDetailsItemField;
            }
            set {
                this.paymentDetailsItemField = value;
                this.RaisePropertyChanged("PaymentDetailsItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public BasicAmountType InsuranceTotal {
            get {
                return this.insuranceTotalField;
            }
            set {
                this.insuranceTotalField = value;
                this.RaisePropertyChanged("InsuranceTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public BasicAmountType ShippingDiscount {
            get {
                return this.shippingDiscountField;
            }
            set {
                this.shippingDiscountField = value;
                this.RaisePropertyChanged("ShippingDiscount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string InsuranceOptionOffered {
            get {
                return this.insuranceOptionOfferedField;
            }
            set {
                this.insuranceOptionOfferedField = value;
                this.RaisePropertyChanged("InsuranceOptionOffered");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public AllowedPaymentMethodType AllowedPaymentMethod {
            get {
                return this.allowedPaymentMethodField;
            }
            set {
                this.allowedPaymentMethodField = value;
                this.RaisePropertyChanged("AllowedPaymentMethod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowedPaymentMethodSpecified {
            get {
                return this.allowedPaymentMethodFieldSpecified;
            }
            set {
                this.allowedPaymentMethodFieldSpecified = value;
                this.RaisePropertyChanged("AllowedPaymentMethodSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public EnhancedPaymentDataType EnhancedPaymentData {
            get {
                return this.enhancedPaymentDataField;
            }
            set {
                this.enhancedPaymentDataField = value;
                this.RaisePropertyChanged("EnhancedPaymentData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public SellerDetailsType SellerDetails {
            get {
                return this.sellerDetailsField;
            }
            set {
                this.sellerDetailsField = value;
                this.RaisePropertyChanged("SellerDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string NoteText {
            get {
                return this.noteTextField;
            }
            set {
                this.noteTextField = value;
                this.RaisePropertyChanged("NoteText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
                this.RaisePropertyChanged("TransactionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public PaymentActionCodeType PaymentAction {
            get {
                return this.paymentActionField;
            }
            set {
                this.paymentActionField = value;
                this.RaisePropertyChanged("PaymentAction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentActionSpecified {
            get {
                return this.paymentActionFieldSpecified;
            }
            set {
                this.paymentActionFieldSpecified = value;
                this.RaisePropertyChanged("PaymentActionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string PaymentRequestID {
            get {
                return this.paymentRequestIDField;
            }
            set {
                this.paymentRequestIDField = value;
                this.RaisePropertyChanged("PaymentRequestID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string OrderURL {
            get {
                return this.orderURLField;
            }
            set {
                this.orderURLField = value;
                this.RaisePropertyChanged("OrderURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string SoftDescriptor {
            get {
                return this.softDescriptorField;
            }
            set {
                this.softDescriptorField = value;
                this.RaisePropertyChanged("SoftDescriptor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=31)]
        public string BranchLevel {
            get {
                return this.branchLevelField;
            }
            set {
                this.branchLevelField = value;
                this.RaisePropertyChanged("BranchLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public OfferDetailsType OfferDetails {
            get {
                return this.offerDetailsField;
            }
            set {
                this.offerDetailsField = value;
                this.RaisePropertyChanged("OfferDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public RecurringFlagType Recurring {
            get {
                return this.recurringField;
            }
            set {
                this.recurringField = value;
                this.RaisePropertyChanged("Recurring");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecurringSpecified {
            get {
                return this.recurringFieldSpecified;
            }
            set {
                this.recurringFieldSpecified = value;
                this.RaisePropertyChanged("RecurringSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public PaymentReasonType PaymentReason {
            get {
                return this.paymentReasonField;
            }
            set {
                this.paymentReasonField = value;
                this.RaisePropertyChanged("PaymentReason");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentReasonSpecified {
            get {
                return this.paymentReasonFieldSpecified;
            }
            set {
                this.paymentReasonFieldSpecified = value;
                this.RaisePropertyChanged("PaymentReasonSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
                this.RaisePropertyChanged("LocationID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RedeemedOffers", Order=36)]
        public DiscountInfoType[] RedeemedOffers {
            get {
                return this.redeemedOffersField;
            }
            set {
                this.redeemedOffersField = value;
                this.RaisePropertyChanged("RedeemedOffers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CummulativePoints", Order=37)]
        public DiscountInfoType[] CummulativePoints {
            get {
                return this.cummulativePointsField;
            }
            set {
                this.cummulativePointsField = value;
                this.RaisePropertyChanged("CummulativePoints");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=38)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MerchantDataTuple", typeof(TupleType), IsNullable=false)]
        public TupleType[] MerchantData {
            get {
                return this.merchantDataField;
            }
            set {
                this.merchantDataField = value;
                this.RaisePropertyChanged("MerchantData");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PaymentDetailsItemType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string numberField;
        
        private string quantityField;
        
        private BasicAmountType taxField;
        
        private BasicAmountType amountField;
        
        private EbayItemPaymentDetailsItemType ebayItemPaymentDetailsItemField;
        
        private string promoCodeField;
        
        private ProductCategoryType productCategoryField;

        private bool productCategoryFieldSpecified;

        private string descriptionField;
        
        private MeasureType itemWeightField;
        
        private MeasureType itemLengthField;
        
        private MeasureType itemWidthField;
        
        private MeasureType itemHeightField;
        
        private string itemURLField;
        
        private EnhancedItemDataType enhancedItemDataField;
        
        private ItemCategoryType itemCategoryField;

        private bool itemCategoryFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
                this.RaisePropertyChanged("Number");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("Quantity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BasicAmountType Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EbayItemPaymentDetailsItemType EbayItemPaymentDetailsItem {
            get {
                return this.ebayItemPaymentDetailsItemField;
            }
            set {
                this.ebayItemPaymentDetailsItemField = value;
                this.RaisePropertyChanged("EbayItemPaymentDetailsItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PromoCode {
            get {
                return this.promoCodeField;
            }
            set {
                this.promoCodeField = value;
                this.RaisePropertyChanged("PromoCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ProductCategoryType ProductCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
                this.RaisePropertyChanged("ProductCategory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductCategorySpecified {
            get {
                return this.productCategoryFieldSpecified;
            }
            set {
                this.productCategoryFieldSpecified = value;
                this.RaisePropertyChanged("ProductCategorySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public MeasureType ItemWeight {
            get {
                return this.itemWeightField;
            }
            set {
                this.itemWeightField = value;
                this.RaisePropertyChanged("ItemWeight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public MeasureType ItemLength {
            get {
                return this.itemLengthField;
            }
            set {
                this.itemLengthField = value;
                this.RaisePropertyChanged("ItemLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public MeasureType ItemWidth {
            get {
                return this.itemWidthField;
            }
            set {
                this.itemWidthField = value;
                this.RaisePropertyChanged("ItemWidth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public MeasureType ItemHeight {
            get {
                return this.itemHeightField;
            }
            set {
                this.itemHeightField = value;
                this.RaisePropertyChanged("ItemHeight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ItemURL {
            get {
                return this.itemURLField;
            }
            set {
                this.itemURLField = value;
                this.RaisePropertyChanged("ItemURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public EnhancedItemDataType EnhancedItemData {
            get {
                return this.enhancedItemDataField;
            }
            set {
                this.enhancedItemDataField = value;
                this.RaisePropertyChanged("EnhancedItemData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public ItemCategoryType ItemCategory {
            get {
                return this.itemCategoryField;
            }
            set {
                this.itemCategoryField = value;
                this.RaisePropertyChanged("ItemCategory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemCategorySpecified {
            get {
                return this.itemCategoryFieldSpecified;
            }
            set {
                this.itemCategoryFieldSpecified = value;
                this.RaisePropertyChanged("ItemCategorySpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:EnhancedDataTypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnhancedPaymentDataType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AirlineItineraryType airlineItineraryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:eBLBaseComponents", Order=0)]
        public AirlineItineraryType AirlineItinerary {
            get {
                return this.airlineItineraryField;
            }
            set {
                this.airlineItineraryField = value;
                this.RaisePropertyChanged("AirlineItinerary");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
