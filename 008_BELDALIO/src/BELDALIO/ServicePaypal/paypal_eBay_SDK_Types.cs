namespace BELDALIO.ServicePaypal {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class AddressVerifyRequestType : AbstractRequestType {
        
        private string emailField;
        
        private string streetField;
        
        private string zipField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("Street");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("Zip");
            }
        }

	 public AddressVerifyRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BAUpdateRequestType : AbstractRequestType {
        
        private string referenceIDField;
        
        private string billingAgreementDescriptionField;
        
        private MerchantPullStatusCodeType billingAgreementStatusField;
        
        private bool billingAgreementStatusFieldSpecified;
        
        private string billingAgreementCustomField;
        
        private BillingCodeType billingAgreementTypeField;
        
        private bool billingAgreementTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReferenceID {
            get {
                return this.referenceIDField;
            }
            set {
                this.referenceIDField = value;
                this.RaisePropertyChanged("ReferenceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BillingAgreementDescription {
            get {
                return this.billingAgreementDescriptionField;
            }
            set {
                this.billingAgreementDescriptionField = value;
                this.RaisePropertyChanged("BillingAgreementDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MerchantPullStatusCodeType BillingAgreementStatus {
            get {
                return this.billingAgreementStatusField;
            }
            set {
                this.billingAgreementStatusField = value;
                this.RaisePropertyChanged("BillingAgreementStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingAgreementStatusSpecified {
            get {
                return this.billingAgreementStatusFieldSpecified;
            }
            set {
                this.billingAgreementStatusFieldSpecified = value;
                this.RaisePropertyChanged("BillingAgreementStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BillingAgreementCustom {
            get {
                return this.billingAgreementCustomField;
            }
            set {
                this.billingAgreementCustomField = value;
                this.RaisePropertyChanged("BillingAgreementCustom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BillingCodeType BillingAgreementType {
            get {
                return this.billingAgreementTypeField;
            }
            set {
                this.billingAgreementTypeField = value;
                this.RaisePropertyChanged("BillingAgreementType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingAgreementTypeSpecified {
            get {
                return this.billingAgreementTypeFieldSpecified;
            }
            set {
                this.billingAgreementTypeFieldSpecified = value;
                this.RaisePropertyChanged("BillingAgreementTypeSpecified");
            }
        }

	 public BAUpdateRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class MassPayRequestType : AbstractRequestType {
        
        private string emailSubjectField;
        
        private ReceiverInfoCodeType receiverTypeField;
        
        private bool receiverTypeFieldSpecified;
        
        private string buttonSourceField;
        
        private MassPayRequestItemType[] massPayItemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmailSubject {
            get {
                return this.emailSubjectField;
            }
            set {
                this.emailSubjectField = value;
                this.RaisePropertyChanged("EmailSubject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ReceiverInfoCodeType ReceiverType {
            get {
                return this.receiverTypeField;
            }
            set {
                this.receiverTypeField = value;
                this.RaisePropertyChanged("ReceiverType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiverTypeSpecified {
            get {
                return this.receiverTypeFieldSpecified;
            }
            set {
                this.receiverTypeFieldSpecified = value;
                this.RaisePropertyChanged("ReceiverTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute("MassPayItem", Order=3)]
        public MassPayRequestItemType[] MassPayItem {
            get {
                return this.massPayItemField;
            }
            set {
                this.massPayItemField = value;
                this.RaisePropertyChanged("MassPayItem");
            }
        }

	 public MassPayRequestType() {
	 }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BillUserRequestType : AbstractRequestType {
        
        private MerchantPullPaymentType merchantPullPaymentDetailsField;
        
        private int returnFMFDetailsField;
        
        private bool returnFMFDetailsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:eBLBaseComponents", Order=0)]
        public MerchantPullPaymentType MerchantPullPaymentDetails {
            get {
                return this.merchantPullPaymentDetailsField;
            }
            set {
                this.merchantPullPaymentDetailsField = value;
                this.RaisePropertyChanged("MerchantPullPaymentDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ReturnFMFDetails {
            get {
                return this.returnFMFDetailsField;
            }
            set {
                this.returnFMFDetailsField = value;
                this.RaisePropertyChanged("ReturnFMFDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnFMFDetailsSpecified {
            get {
                return this.returnFMFDetailsFieldSpecified;
            }
            set {
                this.returnFMFDetailsFieldSpecified = value;
                this.RaisePropertyChanged("ReturnFMFDetailsSpecified");
            }
        }

	 public BillUserRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class CancelRecoupRequestType : AbstractRequestType {
        
        private EnhancedCancelRecoupRequestDetailsType enhancedCancelRecoupRequestDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:EnhancedDataTypes", Order=0)]
        public EnhancedCancelRecoupRequestDetailsType EnhancedCancelRecoupRequestDetails {
            get {
                return this.enhancedCancelRecoupRequestDetailsField;
            }
            set {
                this.enhancedCancelRecoupRequestDetailsField = value;
                this.RaisePropertyChanged("EnhancedCancelRecoupRequestDetails");
            }
        }

	 public CancelRecoupRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class CompleteRecoupRequestType : AbstractRequestType {
        
        private EnhancedCompleteRecoupRequestDetailsType enhancedCompleteRecoupRequestDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:EnhancedDataTypes", Order=0)]
        public EnhancedCompleteRecoupRequestDetailsType EnhancedCompleteRecoupRequestDetails {
            get {
                return this.enhancedCompleteRecoupRequestDetailsField;
            }
            set {
                this.enhancedCompleteRecoupRequestDetailsField = value;
                this.RaisePropertyChanged("EnhancedCompleteRecoupRequestDetails");
            }
        }

	 public CompleteRecoupRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class InitiateRecoupRequestType : AbstractRequestType {
        
        private EnhancedInitiateRecoupRequestDetailsType enhancedInitiateRecoupRequestDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:EnhancedDataTypes", Order=0)]
        public EnhancedInitiateRecoupRequestDetailsType EnhancedInitiateRecoupRequestDetails {
            get {
                return this.enhancedInitiateRecoupRequestDetailsField;
            }
            set {
                this.enhancedInitiateRecoupRequestDetailsField = value;
                this.RaisePropertyChanged("EnhancedInitiateRecoupRequestDetails");
            }
        }

	 public InitiateRecoupRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class RefundTransactionRequestType : AbstractRequestType {
        
        private string transactionIDField;
        
        private string payerIDField;
        
        private string invoiceIDField;
        
        private RefundType refundTypeField;
        
        private bool refundTypeFieldSpecified;
        
        private BasicAmountType amountField;
        
        private BasicAmountType shippingAmountField;
        
        private BasicAmountType taxAmountField;
        
        private string memoField;
        
        private System.DateTime retryUntilField;
        
        private bool retryUntilFieldSpecified;
        
        private RefundSourceCodeType refundSourceField;
        
        private bool refundSourceFieldSpecified;
        
        private bool refundAdviceField;
        
        private bool refundAdviceFieldSpecified;
        
        private MerchantStoreDetailsType merchantStoreDetailsField;
        
        private InvoiceItemType[] refundItemDetailsField;
        
        private string msgSubIDField;
        
        private TupleType[] merchantDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
                this.RaisePropertyChanged("TransactionID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PayerID {
            get {
                return this.payerIDField;
            }
            set {
                this.payerIDField = value;
                this.RaisePropertyChanged("PayerID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RefundType RefundType {
            get {
                return this.refundTypeField;
            }
            set {
                this.refundTypeField = value;
                this.RaisePropertyChanged("RefundType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundTypeSpecified {
            get {
                return this.refundTypeFieldSpecified;
            }
            set {
                this.refundTypeFieldSpecified = value;
                this.RaisePropertyChanged("RefundTypeSpecified");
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
        public BasicAmountType ShippingAmount {
            get {
                return this.shippingAmountField;
            }
            set {
                this.shippingAmountField = value;
                this.RaisePropertyChanged("ShippingAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BasicAmountType TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
                this.RaisePropertyChanged("TaxAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime RetryUntil {
            get {
                return this.retryUntilField;
            }
            set {
                this.retryUntilField = value;
                this.RaisePropertyChanged("RetryUntil");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetryUntilSpecified {
            get {
                return this.retryUntilFieldSpecified;
            }
            set {
                this.retryUntilFieldSpecified = value;
                this.RaisePropertyChanged("RetryUntilSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public RefundSourceCodeType RefundSource {
            get {
                return this.refundSourceField;
            }
            set {
                this.refundSourceField = value;
                this.RaisePropertyChanged("RefundSource");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundSourceSpecified {
            get {
                return this.refundSourceFieldSpecified;
            }
            set {
                this.refundSourceFieldSpecified = value;
                this.RaisePropertyChanged("RefundSourceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool RefundAdvice {
            get {
                return this.refundAdviceField;
            }
            set {
                this.refundAdviceField = value;
                this.RaisePropertyChanged("RefundAdvice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundAdviceSpecified {
            get {
                return this.refundAdviceFieldSpecified;
            }
            set {
                this.refundAdviceFieldSpecified = value;
                this.RaisePropertyChanged("RefundAdviceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:eBLBaseComponents", Order=11)]
        public MerchantStoreDetailsType MerchantStoreDetails {
            get {
                return this.merchantStoreDetailsField;
            }
            set {
                this.merchantStoreDetailsField = value;
                this.RaisePropertyChanged("MerchantStoreDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefundItemDetails", Namespace="urn:ebay:apis:eBLBaseComponents", Order=12)]
        public InvoiceItemType[] RefundItemDetails {
            get {
                return this.refundItemDetailsField;
            }
            set {
                this.refundItemDetailsField = value;
                this.RaisePropertyChanged("RefundItemDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string MsgSubID {
            get {
                return this.msgSubIDField;
            }
            set {
                this.msgSubIDField = value;
                this.RaisePropertyChanged("MsgSubID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="urn:ebay:apis:eBLBaseComponents", Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MerchantDataTuple", IsNullable=false)]
        public TupleType[] MerchantData {
            get {
                return this.merchantDataField;
            }
            set {
                this.merchantDataField = value;
                this.RaisePropertyChanged("MerchantData");
            }
        }

	 public RefundTransactionRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BMButtonSearchRequestType : AbstractRequestType {
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
                this.RaisePropertyChanged("StartDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
                this.RaisePropertyChanged("EndDateSpecified");
            }
        }

	 public BMButtonSearchRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BMGetInventoryRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }

	 public BMGetInventoryRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BMSetInventoryRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        private string trackInvField;
        
        private string trackPnlField;
        
        private ItemTrackingDetailsType itemTrackingDetailsField;
        
        private string optionIndexField;
        
        private OptionTrackingDetailsType[] optionTrackingDetailsField;
        
        private string soldoutURLField;
        
        private string reuseDigitalDownloadKeysField;
        
        private string appendDigitalDownloadKeysField;
        
        private string[] digitalDownloadKeysField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TrackInv {
            get {
                return this.trackInvField;
            }
            set {
                this.trackInvField = value;
                this.RaisePropertyChanged("TrackInv");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TrackPnl {
            get {
                return this.trackPnlField;
            }
            set {
                this.trackPnlField = value;
                this.RaisePropertyChanged("TrackPnl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:apis:eBLBaseComponents", Order=3)]
        public ItemTrackingDetailsType ItemTrackingDetails {
            get {
                return this.itemTrackingDetailsField;
            }
            set {
                this.itemTrackingDetailsField = value;
                this.RaisePropertyChanged("ItemTrackingDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string OptionIndex {
            get {
                return this.optionIndexField;
            }
            set {
                this.optionIndexField = value;
                this.RaisePropertyChanged("OptionIndex");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OptionTrackingDetails", Namespace="urn:ebay:apis:eBLBaseComponents", Order=5)]
        public OptionTrackingDetailsType[] OptionTrackingDetails {
            get {
                return this.optionTrackingDetailsField;
            }
            set {
                this.optionTrackingDetailsField = value;
                this.RaisePropertyChanged("OptionTrackingDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SoldoutURL {
            get {
                return this.soldoutURLField;
            }
            set {
                this.soldoutURLField = value;
                this.RaisePropertyChanged("SoldoutURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ReuseDigitalDownloadKeys {
            get {
                return this.reuseDigitalDownloadKeysField;
            }
            set {
                this.reuseDigitalDownloadKeysField = value;
                this.RaisePropertyChanged("ReuseDigitalDownloadKeys");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AppendDigitalDownloadKeys {
            get {
                return this.appendDigitalDownloadKeysField;
            }
            set {
                this.appendDigitalDownloadKeysField = value;
                this.RaisePropertyChanged("AppendDigitalDownloadKeys");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DigitalDownloadKeys", Order=9)]
        public string[] DigitalDownloadKeys {
            get {
                return this.digitalDownloadKeysField;
            }
            set {
                this.digitalDownloadKeysField = value;
                this.RaisePropertyChanged("DigitalDownloadKeys");
            }
        }

	 public BMSetInventoryRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BMGetButtonDetailsRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }

	 public BMGetButtonDetailsRequestType() {
	 }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BMManageButtonStatusRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        private ButtonStatusType buttonStatusField;
        
        private bool buttonStatusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ButtonStatusType ButtonStatus {
            get {
                return this.buttonStatusField;
            }
            set {
                this.buttonStatusField = value;
                this.RaisePropertyChanged("ButtonStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonStatusSpecified {
            get {
                return this.buttonStatusFieldSpecified;
            }
            set {
                this.buttonStatusFieldSpecified = value;
                this.RaisePropertyChanged("ButtonStatusSpecified");
            }
        }

	 public BMManageButtonStatusRequestType() {
	 }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public class BMUpdateButtonRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        private ButtonTypeType buttonTypeField;
        
        private bool buttonTypeFieldSpecified;
        
        private ButtonCodeType buttonCodeField;
        
        private bool buttonCodeFieldSpecified;
        
        private ButtonSubTypeType buttonSubTypeField;
        
        private bool buttonSubTypeFieldSpecified;
        
        private string[] buttonVarField;
        
        private OptionDetailsType[] optionDetailsField;
        
        private string[] textBoxField;
        
        private ButtonImageType buttonImageField;
        
        private bool buttonImageFieldSpecified;
        
        private string buttonImageURLField;
        
        private BuyNowTextType buyNowTextField;
        
        private bool buyNowTextFieldSpecified;
        
        private SubscribeTextType subscribeTextField;
        
        private bool subscribeTextFieldSpecified;
        
        private CountryCodeType buttonCountryField;
        
        private bool buttonCountryFieldSpecified;
        
        private string buttonLanguageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ButtonTypeType ButtonType {
            get {
                return this.buttonTypeField;
            }
            set {
                this.buttonTypeField = value;
                this.RaisePropertyChanged("ButtonType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonTypeSpecified {
            get {
                return this.buttonTypeFieldSpecified;
            }
            set {
                this.buttonTypeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ButtonCodeType ButtonCode {
            get {
                return this.buttonCodeField;
            }
            set {
                this.buttonCodeField = value;
                this.RaisePropertyChanged("ButtonCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonCodeSpecified {
            get {
                return this.buttonCodeFieldSpecified;
            }
            set {
                this.buttonCodeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonCodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ButtonSubTypeType ButtonSubType {
            get {
                return this.buttonSubTypeField;
            }
            set {
                this.buttonSubTypeField = value;
                this.RaisePropertyChanged("ButtonSubType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonSubTypeSpecified {
            get {
                return this.buttonSubTypeFieldSpecified;
            }
            set {
                this.buttonSubTypeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonSubTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ButtonVar", Order=4)]
        public string[] ButtonVar {
            get {
                return this.buttonVarField;
            }
            set {
                this.buttonVarField = value;
                this.RaisePropertyChanged("ButtonVar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OptionDetails", Order=5)]
        public OptionDetailsType[] OptionDetails {
            get {
                return this.optionDetailsField;
            }
            set {
                this.optionDetailsField = value;
                this.RaisePropertyChanged("OptionDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TextBox", Order=6)]
        public string[] TextBox {
            get {
                return this.textBoxField;
            }
            set {
                this.textBoxField = value;
                this.RaisePropertyChanged("TextBox");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ButtonImageType ButtonImage {
            get {
                return this.buttonImageField;
            }
            set {
                this.buttonImageField = value;
                this.RaisePropertyChanged("ButtonImage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonImageSpecified {
            get {
                return this.buttonImageFieldSpecified;
            }
            set {
                this.buttonImageFieldSpecified = value;
                this.RaisePropertyChanged("ButtonImageSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ButtonImageURL {
            get {
                return this.buttonImageURLField;
            }
            set {
                this.buttonImageURLField = value;
                this.RaisePropertyChanged("ButtonImageURL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BuyNowTextType BuyNowText {
            get {
                return this.buyNowTextField;
            }
            set {
                this.buyNowTextField = value;
                this.RaisePropertyChanged("BuyNowText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuyNowTextSpecified {
            get {
                return this.buyNowTextFieldSpecified;
            }
            set {
                this.buyNowTextFieldSpecified = value;
                this.RaisePropertyChanged("BuyNowTextSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public SubscribeTextType SubscribeText {
            get {
                return this.subscribeTextField;
            }
            set {
                this.subscribeTextField = value;
                this.RaisePropertyChanged("SubscribeText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribeTextSpecified {
            get {
                return this.subscribeTextFieldSpecified;
            }
            set {
                this.subscribeTextFieldSpecified = value;
                this.RaisePropertyChanged("SubscribeTextSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CountryCodeType ButtonCountry {
            get {
                return this.buttonCountryField;
            }
            set {
                this.buttonCountryField = value;
                this.RaisePropertyChanged("ButtonCountry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonCountrySpecified {
            get {
                return this.buttonCountryFieldSpecified;
            }
            set {
                this.buttonCountryFieldSpecified = value;
                this.RaisePropertyChanged("ButtonCountrySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ButtonLanguage {
            get {
                return this.buttonLanguageField;
            }
            set {
                this.buttonLanguageField = value;
                this.RaisePropertyChanged("ButtonLanguage");
            }
        }

	 public BMUpdateButtonRequestType() {
	 }
    }
}
