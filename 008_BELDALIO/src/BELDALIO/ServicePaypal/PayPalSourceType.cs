using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BELDALIO.ServicePaypal
{
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class AuthorizationInfoType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private PaymentStatusCodeType paymentStatusField;

        private PendingStatusCodeType pendingReasonField;

        private bool pendingReasonFieldSpecified;

        private string protectionEligibilityField;

        private string protectionEligibilityTypeField;

        [XmlElement(Order = 0)]
        public PaymentStatusCodeType PaymentStatus
        {
            get
            {
                return paymentStatusField;
            }
            set
            {
                paymentStatusField = value;
                RaisePropertyChanged("PaymentStatus");
            }
        }

        [XmlElement(Order = 1)]
        public PendingStatusCodeType PendingReason
        {
            get
            {
                return pendingReasonField;
            }
            set
            {
                pendingReasonField = value;
                RaisePropertyChanged("PendingReason");
            }
        }

        [XmlIgnore]
        public bool PendingReasonSpecified
        {
            get
            {
                return pendingReasonFieldSpecified;
            }
            set
            {
                pendingReasonFieldSpecified = value;
                RaisePropertyChanged("PendingReasonSpecified");
            }
        }

        [XmlElement(Order = 2)]
        public string ProtectionEligibility
        {
            get
            {
                return protectionEligibilityField;
            }
            set
            {
                protectionEligibilityField = value;
                RaisePropertyChanged("ProtectionEligibility");
            }
        }

        [XmlElement(Order = 3)]
        public string ProtectionEligibilityType
        {
            get
            {
                return protectionEligibilityTypeField;
            }
            set
            {
                protectionEligibilityTypeField = value;
                RaisePropertyChanged("ProtectionEligibilityType");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class DoCaptureResponseDetailsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string authorizationIDField;

        private PaymentInfoType paymentInfoField;

        private string msgSubIDField;

        private string partnerFundingSourceIDField;

        [XmlElement(Order = 0)]
        public string AuthorizationID
        {
            get
            {
                return authorizationIDField;
            }
            set
            {
                authorizationIDField = value;
                RaisePropertyChanged("AuthorizationID");
            }
        }

        [XmlElement(Order = 1)]
        public PaymentInfoType PaymentInfo
        {
            get
            {
                return paymentInfoField;
            }
            set
            {
                paymentInfoField = value;
                RaisePropertyChanged("PaymentInfo");
            }
        }

        [XmlElement(Order = 2)]
        public string MsgSubID
        {
            get
            {
                return msgSubIDField;
            }
            set
            {
                msgSubIDField = value;
                RaisePropertyChanged("MsgSubID");
            }
        }

        [XmlElement(Order = 3)]
        public string PartnerFundingSourceID
        {
            get
            {
                return partnerFundingSourceIDField;
            }
            set
            {
                partnerFundingSourceIDField = value;
                RaisePropertyChanged("PartnerFundingSourceID");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class CoupledPaymentInfoType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string coupledPaymentRequestIDField;

        private string coupledPaymentIDField;

        [XmlElement(Order = 0)]
        public string CoupledPaymentRequestID
        {
            get
            {
                return coupledPaymentRequestIDField;
            }
            set
            {
                coupledPaymentRequestIDField = value;
                RaisePropertyChanged("CoupledPaymentRequestID");
            }
        }

        [XmlElement(Order = 1)]
        public string CoupledPaymentID
        {
            get
            {
                return coupledPaymentIDField;
            }
            set
            {
                coupledPaymentIDField = value;
                RaisePropertyChanged("CoupledPaymentID");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class DoExpressCheckoutPaymentResponseDetailsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string tokenField;

        private PaymentInfoType[] paymentInfoField;

        private string billingAgreementIDField;

        private string redirectRequiredField;

        private string noteField;

        private string msgSubIDField;

        private string successPageRedirectRequestedField;

        private UserSelectedOptionType userSelectedOptionsField;

        private CoupledPaymentInfoType[] coupledPaymentInfoField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get
            {
                return tokenField;
            }
            set
            {
                tokenField = value;
                RaisePropertyChanged("Token");
            }
        }

        [XmlElement("PaymentInfo", Order = 1)]
        public PaymentInfoType[] PaymentInfo
        {
            get
            {
                return paymentInfoField;
            }
            set
            {
                paymentInfoField = value;
                RaisePropertyChanged("PaymentInfo");
            }
        }

        [XmlElement(Order = 2)]
        public string BillingAgreementID
        {
            get
            {
                return billingAgreementIDField;
            }
            set
            {
                billingAgreementIDField = value;
                RaisePropertyChanged("BillingAgreementID");
            }
        }

        [XmlElement(Order = 3)]
        public string RedirectRequired
        {
            get
            {
                return redirectRequiredField;
            }
            set
            {
                redirectRequiredField = value;
                RaisePropertyChanged("RedirectRequired");
            }
        }

        [XmlElement(Order = 4)]
        public string Note
        {
            get
            {
                return noteField;
            }
            set
            {
                noteField = value;
                RaisePropertyChanged("Note");
            }
        }

        [XmlElement(Order = 5)]
        public string MsgSubID
        {
            get
            {
                return msgSubIDField;
            }
            set
            {
                msgSubIDField = value;
                RaisePropertyChanged("MsgSubID");
            }
        }

        [XmlElement(Order = 6)]
        public string SuccessPageRedirectRequested
        {
            get
            {
                return successPageRedirectRequestedField;
            }
            set
            {
                successPageRedirectRequestedField = value;
                RaisePropertyChanged("SuccessPageRedirectRequested");
            }
        }

        [XmlElement(Order = 7)]
        public UserSelectedOptionType UserSelectedOptions
        {
            get
            {
                return userSelectedOptionsField;
            }
            set
            {
                userSelectedOptionsField = value;
                RaisePropertyChanged("UserSelectedOptions");
            }
        }

        [XmlElement("CoupledPaymentInfo", Order = 8)]
        public CoupledPaymentInfoType[] CoupledPaymentInfo
        {
            get
            {
                return coupledPaymentInfoField;
            }
            set
            {
                coupledPaymentInfoField = value;
                RaisePropertyChanged("CoupledPaymentInfo");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class UserSelectedOptionType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string shippingCalculationModeField;

        private string insuranceOptionSelectedField;

        private string shippingOptionIsDefaultField;

        private BasicAmountType shippingOptionAmountField;

        private string shippingOptionNameField;

        private string scheduledShippingDateField;

        private string scheduledShippingPeriodField;

        [XmlElement(Order = 0)]
        public string ShippingCalculationMode
        {
            get
            {
                return shippingCalculationModeField;
            }
            set
            {
                shippingCalculationModeField = value;
                RaisePropertyChanged("ShippingCalculationMode");
            }
        }

        [XmlElement(Order = 1)]
        public string InsuranceOptionSelected
        {
            get
            {
                return insuranceOptionSelectedField;
            }
            set
            {
                insuranceOptionSelectedField = value;
                RaisePropertyChanged("InsuranceOptionSelected");
            }
        }

        [XmlElement(Order = 2)]
        public string ShippingOptionIsDefault
        {
            get
            {
                return shippingOptionIsDefaultField;
            }
            set
            {
                shippingOptionIsDefaultField = value;
                RaisePropertyChanged("ShippingOptionIsDefault");
            }
        }

        [XmlElement(Order = 3)]
        public BasicAmountType ShippingOptionAmount
        {
            get
            {
                return shippingOptionAmountField;
            }
            set
            {
                shippingOptionAmountField = value;
                RaisePropertyChanged("ShippingOptionAmount");
            }
        }

        [XmlElement(Order = 4)]
        public string ShippingOptionName
        {
            get
            {
                return shippingOptionNameField;
            }
            set
            {
                shippingOptionNameField = value;
                RaisePropertyChanged("ShippingOptionName");
            }
        }

        [XmlElement(Order = 5)]
        public string ScheduledShippingDate
        {
            get
            {
                return scheduledShippingDateField;
            }
            set
            {
                scheduledShippingDateField = value;
                RaisePropertyChanged("ScheduledShippingDate");
            }
        }

        [XmlElement(Order = 6)]
        public string ScheduledShippingPeriod
        {
            get
            {
                return scheduledShippingPeriodField;
            }
            set
            {
                scheduledShippingPeriodField = value;
                RaisePropertyChanged("ScheduledShippingPeriod");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class RefreshTokenStatusDetailsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string refreshTokenStatusField;

        private string refreshTokenField;

        private string immutableIDField;

        [XmlElement(DataType = "integer", Order = 0)]
        public string RefreshTokenStatus
        {
            get
            {
                return refreshTokenStatusField;
            }
            set
            {
                refreshTokenStatusField = value;
                RaisePropertyChanged("RefreshTokenStatus");
            }
        }

        [XmlElement(Order = 1)]
        public string RefreshToken
        {
            get
            {
                return refreshTokenField;
            }
            set
            {
                refreshTokenField = value;
                RaisePropertyChanged("RefreshToken");
            }
        }

        [XmlElement(Order = 2)]
        public string ImmutableID
        {
            get
            {
                return immutableIDField;
            }
            set
            {
                immutableIDField = value;
                RaisePropertyChanged("ImmutableID");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class ExternalRememberMeStatusDetailsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string externalRememberMeStatusField;

        private string externalRememberMeIDField;

        [XmlElement(DataType = "integer", Order = 0)]
        public string ExternalRememberMeStatus
        {
            get
            {
                return externalRememberMeStatusField;
            }
            set
            {
                externalRememberMeStatusField = value;
                RaisePropertyChanged("ExternalRememberMeStatus");
            }
        }

        [XmlElement(Order = 1)]
        public string ExternalRememberMeID
        {
            get
            {
                return externalRememberMeIDField;
            }
            set
            {
                externalRememberMeIDField = value;
                RaisePropertyChanged("ExternalRememberMeID");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class PaymentRequestInfoType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string transactionIdField;

        private string paymentRequestIDField;

        private ErrorType paymentErrorField;

        [XmlElement(Order = 0)]
        public string TransactionId
        {
            get
            {
                return transactionIdField;
            }
            set
            {
                transactionIdField = value;
                RaisePropertyChanged("TransactionId");
            }
        }

        [XmlElement(Order = 1)]
        public string PaymentRequestID
        {
            get
            {
                return paymentRequestIDField;
            }
            set
            {
                paymentRequestIDField = value;
                RaisePropertyChanged("PaymentRequestID");
            }
        }

        [XmlElement(Order = 2)]
        public ErrorType PaymentError
        {
            get
            {
                return paymentErrorField;
            }
            set
            {
                paymentErrorField = value;
                RaisePropertyChanged("PaymentError");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class IncentiveAppliedDetailsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string paymentRequestIDField;

        private string itemIdField;

        private string externalTxnIdField;

        private BasicAmountType discountAmountField;

        private string subTypeField;

        [XmlElement(Order = 0)]
        public string PaymentRequestID
        {
            get
            {
                return paymentRequestIDField;
            }
            set
            {
                paymentRequestIDField = value;
                RaisePropertyChanged("PaymentRequestID");
            }
        }

        [XmlElement(Order = 1)]
        public string ItemId
        {
            get
            {
                return itemIdField;
            }
            set
            {
                itemIdField = value;
                RaisePropertyChanged("ItemId");
            }
        }

        [XmlElement(Order = 2)]
        public string ExternalTxnId
        {
            get
            {
                return externalTxnIdField;
            }
            set
            {
                externalTxnIdField = value;
                RaisePropertyChanged("ExternalTxnId");
            }
        }

        [XmlElement(Order = 3)]
        public BasicAmountType DiscountAmount
        {
            get
            {
                return discountAmountField;
            }
            set
            {
                discountAmountField = value;
                RaisePropertyChanged("DiscountAmount");
            }
        }

        [XmlElement(Order = 4)]
        public string SubType
        {
            get
            {
                return subTypeField;
            }
            set
            {
                subTypeField = value;
                RaisePropertyChanged("SubType");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.9032.0")]
    public class IncentiveDetailsType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string uniqueIdentifierField;

        private IncentiveSiteAppliedOnType siteAppliedOnField;

        private bool siteAppliedOnFieldSpecified;

        private BasicAmountType totalDiscountAmountField;

        private IncentiveAppliedStatusType statusField;

        private bool statusFieldSpecified;

        private string errorCodeField;

        private IncentiveAppliedDetailsType[] incentiveAppliedDetailsField;

        [XmlElement(Order = 0)]
        public string UniqueIdentifier
        {
            get
            {
                return uniqueIdentifierField;
            }
            set
            {
                uniqueIdentifierField = value;
                RaisePropertyChanged("UniqueIdentifier");
            }
        }

        [XmlElement(Order = 1)]
        public IncentiveSiteAppliedOnType SiteAppliedOn
        {
            get
            {
                return siteAppliedOnField;
            }
            set
            {
                siteAppliedOnField = value;
                RaisePropertyChanged("SiteAppliedOn");
            }
        }

        [XmlIgnore]
        public bool SiteAppliedOnSpecified
        {
            get
            {
                return siteAppliedOnFieldSpecified;
            }
            set
            {
                siteAppliedOnFieldSpecified = value;
                RaisePropertyChanged("SiteAppliedOnSpecified");
            }
        }

        [XmlElement(Order = 2)]
        public BasicAmountType TotalDiscountAmount
        {
            get
            {
                return totalDiscountAmountField;
            }
            set
            {
                totalDiscountAmountField = value;
                RaisePropertyChanged("TotalDiscountAmount");
            }
        }

        [XmlElement(Order = 3)]
        public IncentiveAppliedStatusType Status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
                RaisePropertyChanged("Status");
            }
        }

        [XmlIgnore]
        public bool StatusSpecified
        {
            get
            {
                return statusFieldSpecified;
            }
            set
            {
                statusFieldSpecified = value;
                RaisePropertyChanged("StatusSpecified");
            }
        }

        [XmlElement(DataType = "integer", Order = 4)]
        public string ErrorCode
        {
            get
            {
                return errorCodeField;
            }
            set
            {
                errorCodeField = value;
                RaisePropertyChanged("ErrorCode");
            }
        }

        [XmlElement("IncentiveAppliedDetails", Order = 5)]
        public IncentiveAppliedDetailsType[] IncentiveAppliedDetails
        {
            get
            {
                return incentiveAppliedDetailsField;
            }
            set
            {
                incentiveAppliedDetailsField = value;
                RaisePropertyChanged("IncentiveAppliedDetails");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
