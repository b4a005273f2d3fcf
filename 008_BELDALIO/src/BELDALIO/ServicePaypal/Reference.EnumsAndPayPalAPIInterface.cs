namespace BELDALIO.ServicePaypal {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PayPalUserStatusCodeType {
        
        /// <remarks/>
        verified,
        
        /// <remarks/>
        unverified,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentActionCodeType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Authorization,
        
        /// <remarks/>
        Sale,
        
        /// <remarks/>
        Order,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentCategoryType {
        
        /// <remarks/>
        InternationalShipping,
        
        /// <remarks/>
        LocalDelivery,
        
        /// <remarks/>
        BOPIS,
        
        /// <remarks/>
        PUDO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentCodeType {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        echeck,
        
        /// <remarks/>
        instant,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentReasonType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Refund,
        
        /// <remarks/>
        ReturnShipment,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentStatusCodeType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Completed,
        
        /// <remarks/>
        Failed,
        
        /// <remarks/>
        Pending,
        
        /// <remarks/>
        Denied,
        
        /// <remarks/>
        Refunded,
        
        /// <remarks/>
        Reversed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Canceled-Reversal")]
        CanceledReversal,
        
        /// <remarks/>
        Processed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Partially-Refunded")]
        PartiallyRefunded,
        
        /// <remarks/>
        Voided,
        
        /// <remarks/>
        Expired,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("In-Progress")]
        InProgress,
        
        /// <remarks/>
        Created,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Completed-Funds-Held")]
        CompletedFundsHeld,

        /// <remarks/>
        Instant,
        
        /// <remarks/>
        Delayed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentTransactionClassCodeType {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Sent,
        
        /// <remarks/>
        Received,
        
        /// <remarks/>
        MassPay,
        
        /// <remarks/>
        MoneyRequest,
        
        /// <remarks/>
        FundsAdded,
        
        /// <remarks/>
        FundsWithdrawn,
        
        /// <remarks/>
        PayPalDebitCard,
        
        /// <remarks/>
        Referral,
        
        /// <remarks/>
        Fee,
        
        /// <remarks/>
        Subscription,
        
        /// <remarks/>
        Dividend,
        
        /// <remarks/>
        Billpay,
        
        /// <remarks/>
        Refund,
        
        /// <remarks/>
        CurrencyConversions,
        
        /// <remarks/>
        BalanceTransfer,
        
        /// <remarks/>
        Reversal,
        
        /// <remarks/>
        Shipping,
        
        /// <remarks/>
        BalanceAffecting,
        
        /// <remarks/>
        ECheck,
        
        /// <remarks/>
        ForcedPostTransaction,
        
        /// <remarks/>
        NonReferencedRefunds,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentTransactionCodeType {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("web-accept")]
        webaccept,
        
        /// <remarks/>
        cart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("send-money")]
        sendmoney,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("subscr-failed")]
        subscrfailed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("subscr-cancel")]
        subscrcancel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("subscr-payment")]
        subscrpayment,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("subscr-signup")]
        subscrsignup,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("subscr-eot")]
        subscreot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("subscr-modify")]
        subscrmodify,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mercht-pmt")]
        merchtpmt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mass-pay")]
        masspay,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("virtual-terminal")]
        virtualterminal,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("integral-evolution")]
        integralevolution,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("express-checkout")]
        expresscheckout,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pro-hosted")]
        prohosted,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pro-api")]
        proapi,

        /// <remarks/>
        credit,

        /// <remarks/>
        refund,

        /// <remarks/>
        reversal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentTransactionStatusCodeType {
        
        /// <remarks/>
        Pending,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Denied,
        
        /// <remarks/>
        Reversed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PendingStatusCodeType {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        echeck,
        
        /// <remarks/>
        intl,
        
        /// <remarks/>
        verify,
        
        /// <remarks/>
        address,
        
        /// <remarks/>
        unilateral,
        
        /// <remarks/>
        other,
        
        /// <remarks/>
        upgrade,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("multi-currency")]
        multicurrency,
        
        /// <remarks/>
        authorization,
        
        /// <remarks/>
        order,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("payment-review")]
        paymentreview,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("regulatory-review")]
        regulatoryreview,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("delayed-disbursement")]
        delayeddisbursement,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PercentageRevenueFromOnlineSalesType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Not-Applicable")]
        PercentageRevenueFromOnlineSalesNotApplicable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range1")]
        PercentageRevenueFromOnlineSalesRange1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range2")]
        PercentageRevenueFromOnlineSalesRange2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range3")]
        PercentageRevenueFromOnlineSalesRange3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range4")]
        PercentageRevenueFromOnlineSalesRange4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum ProductCategoryType {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Airlines,
        
        /// <remarks/>
        Antiques,
        
        /// <remarks/>
        Art,
        
        /// <remarks/>
        Cameras_Photos,
        
        /// <remarks/>
        Cars_Boats_Vehicles_Parts,
        
        /// <remarks/>
        CellPhones_Telecom,
        
        /// <remarks/>
        Coins_PaperMoney,
        
        /// <remarks/>
        Collectibles,
        
        /// <remarks/>
        Computers_Networking,
        
        /// <remarks/>
        ConsumerElectronics,
        
        /// <remarks/>
        Jewelry_Watches,
        
        /// <remarks/>
        MusicalInstruments,
        
        /// <remarks/>
        RealEstate,
        
        /// <remarks/>
        SportsMemorabilia_Cards_FanShop,
        
        /// <remarks/>
        Stamps,
        
        /// <remarks/>
        Tickets,
        
        /// <remarks/>
        Travels,
        
        /// <remarks/>
        Gambling,
        
        /// <remarks/>
        Alcohol,
        
        /// <remarks/>
        Tobacco,
        
        /// <remarks/>
        MoneyTransfer,
        
        /// <remarks/>
        Software,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum ReceiverInfoCodeType {
        
        /// <remarks/>
        EmailAddress,
        
        /// <remarks/>
        UserID,
        
        /// <remarks/>
        PhoneNumber,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RecurringFlagType {
        
        /// <remarks/>
        Y,
        
        /// <remarks/>
        y,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RecurringPaymentsProfileStatusType {
        
        /// <remarks/>
        ActiveProfile,
        
        /// <remarks/>
        PendingProfile,
        
        /// <remarks/>
        CancelledProfile,
        
        /// <remarks/>
        ExpiredProfile,
        
        /// <remarks/>
        SuspendedProfile,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RedeemedOfferType {
        
        /// <remarks/>
        MERCHANT_COUPON,
        
        /// <remarks/>
        LOYALTY_CARD,
        
        /// <remarks/>
        MANUFACTURER_COUPON,
        
        /// <remarks/>
        RESERVED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RefundSourceCodeType {
        
        /// <remarks/>
        any,
        
        /// <remarks/>
        @default,
        
        /// <remarks/>
        instant,

        /// <remarks/>
        echeck,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RefundType {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Full,
        
        /// <remarks/>
        Partial,

        /// <remarks/>
        ExternalDispute,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum ReversalReasonCodeType {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        chargeback,
        
        /// <remarks/>
        guarantee,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buyer-complaint")]
        buyercomplaint,
        
        /// <remarks/>
        refund,
        
        /// <remarks/>
        other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum SalesVenueType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Venue-Unspecified")]
        VenueUnspecified,
        
        /// <remarks/>
        eBay,
        
        /// <remarks/>
        AnotherMarketPlace,
        
        /// <remarks/>
        OwnWebsite,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum SeverityCodeType {
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        PartialFailure,
        
        /// <remarks/>
        CustomCode,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum ShippingServiceCodeType {
        
        /// <remarks/>
        UPSGround,
        
        /// <remarks/>
        UPS3rdDay,
        
        /// <remarks/>
        UPS2ndDay,
        
        /// <remarks/>
        UPSNextDay,
        
        /// <remarks/>
        USPSPriority,
        
        /// <remarks/>
        USPSParcel,
        
        /// <remarks/>
        USPSMedia,
        
        /// <remarks/>
        USPSFirstClass,
        
        /// <remarks/>
        ShippingMethodStandard,
        
        /// <remarks/>
        ShippingMethodExpress,
        
        /// <remarks/>
        ShippingMethodNextDay,
        
        /// <remarks/>
        USPSExpressMail,
        
        /// <remarks/>
        USPSGround,
        
        /// <remarks/>
        Download,
        
        /// <remarks/>
        WillCall_Or_Pickup,
        
        /// <remarks/>
        CustomCode,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum SolutionTypeType {
        
        /// <remarks/>
        Mark,
        
        /// <remarks/>
        Sole,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum StatusChangeActionType {
        
        /// <remarks/>
        Cancel,
        
        /// <remarks/>
        Suspend,
        
        /// <remarks/>
        Reactivate,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum SubscribeTextType {
        
        /// <remarks/>
        BUYNOW,
        
        /// <remarks/>
        SUBSCRIBE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum TotalType {
        
        /// <remarks/>
        Total,
        
        /// <remarks/>
        EstimatedTotal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum TransactionEntityType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Auth,
        
        /// <remarks/>
        Reauth,
        
        /// <remarks/>
        Order,
        
        /// <remarks/>
        Payment,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:ebay:api:PayPalAPI", ConfigurationName="ServicePaypal.PayPalAPIInterface")]
    public interface PayPalAPIInterface {
        
#if PAYPAL_MESSAGE_CONTRACTS_MISSING
        // CODEGEN: Generating message contract since the operation RefundTransaction is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.RefundTransactionResponse RefundTransaction(BELDALIO.ServicePaypal.RefundTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.RefundTransactionResponse> RefundTransactionAsync(BELDALIO.ServicePaypal.RefundTransactionRequest request);
        
        // CODEGEN: Generating message contract since the operation InitiateRecoup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.InitiateRecoupResponse InitiateRecoup(BELDALIO.ServicePaypal.InitiateRecoupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.InitiateRecoupResponse> InitiateRecoupAsync(BELDALIO.ServicePaypal.InitiateRecoupRequest request);
        
        // CODEGEN: Generating message contract since the operation CompleteRecoup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.CompleteRecoupResponse CompleteRecoup(BELDALIO.ServicePaypal.CompleteRecoupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.CompleteRecoupResponse> CompleteRecoupAsync(BELDALIO.ServicePaypal.CompleteRecoupRequest request);
        
        // CODEGEN: Generating message contract since the operation CancelRecoup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.CancelRecoupResponse CancelRecoup(BELDALIO.ServicePaypal.CancelRecoupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.CancelRecoupResponse> CancelRecoupAsync(BELDALIO.ServicePaypal.CancelRecoupRequest request);
        
#endif
        // CODEGEN: Generating message contract since the operation GetTransactionDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.GetTransactionDetailsResponse GetTransactionDetails(BELDALIO.ServicePaypal.GetTransactionDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.GetTransactionDetailsResponse> GetTransactionDetailsAsync(BELDALIO.ServicePaypal.GetTransactionDetailsRequest request);
#if PAYPAL_MESSAGE_CONTRACTS_MISSING
        
        // CODEGEN: Generating message contract since the operation BMCreateButton is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMCreateButtonResponse BMCreateButton(BELDALIO.ServicePaypal.BMCreateButtonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMCreateButtonResponse> BMCreateButtonAsync(BELDALIO.ServicePaypal.BMCreateButtonRequest request);
        
        // CODEGEN: Generating message contract since the operation BMUpdateButton is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMUpdateButtonResponse BMUpdateButton(BELDALIO.ServicePaypal.BMUpdateButtonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMUpdateButtonResponse> BMUpdateButtonAsync(BELDALIO.ServicePaypal.BMUpdateButtonRequest request);
        
        // CODEGEN: Generating message contract since the operation BMManageButtonStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMManageButtonStatusResponse BMManageButtonStatus(BELDALIO.ServicePaypal.BMManageButtonStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMManageButtonStatusResponse> BMManageButtonStatusAsync(BELDALIO.ServicePaypal.BMManageButtonStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation BMGetButtonDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMGetButtonDetailsResponse BMGetButtonDetails(BELDALIO.ServicePaypal.BMGetButtonDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMGetButtonDetailsResponse> BMGetButtonDetailsAsync(BELDALIO.ServicePaypal.BMGetButtonDetailsRequest request);
        
        // CODEGEN: Generating message contract since the operation BMSetInventory is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMSetInventoryResponse BMSetInventory(BELDALIO.ServicePaypal.BMSetInventoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMSetInventoryResponse> BMSetInventoryAsync(BELDALIO.ServicePaypal.BMSetInventoryRequest request);
        
        // CODEGEN: Generating message contract since the operation BMGetInventory is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMGetInventoryResponse BMGetInventory(BELDALIO.ServicePaypal.BMGetInventoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMGetInventoryResponse> BMGetInventoryAsync(BELDALIO.ServicePaypal.BMGetInventoryRequest request);
        
        // CODEGEN: Generating message contract since the operation BMButtonSearch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BMButtonSearchResponse BMButtonSearch(BELDALIO.ServicePaypal.BMButtonSearchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BMButtonSearchResponse> BMButtonSearchAsync(BELDALIO.ServicePaypal.BMButtonSearchRequest request);
        
        // CODEGEN: Generating message contract since the operation BillUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BillUserResponse BillUser(BELDALIO.ServicePaypal.BillUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BillUserResponse> BillUserAsync(BELDALIO.ServicePaypal.BillUserRequest request);
        
#endif
        // CODEGEN: Generating message contract since the operation TransactionSearch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.TransactionSearchResponse TransactionSearch(BELDALIO.ServicePaypal.TransactionSearchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.TransactionSearchResponse> TransactionSearchAsync(BELDALIO.ServicePaypal.TransactionSearchRequest request);
#if PAYPAL_MESSAGE_CONTRACTS_MISSING
        
        // CODEGEN: Generating message contract since the operation MassPay is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.MassPayResponse MassPay(BELDALIO.ServicePaypal.MassPayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.MassPayResponse> MassPayAsync(BELDALIO.ServicePaypal.MassPayRequest request);
        
        // CODEGEN: Generating message contract since the operation BillAgreementUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.BillAgreementUpdateResponse BillAgreementUpdate(BELDALIO.ServicePaypal.BillAgreementUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.BillAgreementUpdateResponse> BillAgreementUpdateAsync(BELDALIO.ServicePaypal.BillAgreementUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation AddressVerify is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.AddressVerifyResponse AddressVerify(BELDALIO.ServicePaypal.AddressVerifyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.AddressVerifyResponse> AddressVerifyAsync(BELDALIO.ServicePaypal.AddressVerifyRequest request);
        
        // CODEGEN: Generating message contract since the operation EnterBoarding is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.EnterBoardingResponse EnterBoarding(BELDALIO.ServicePaypal.EnterBoardingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.EnterBoardingResponse> EnterBoardingAsync(BELDALIO.ServicePaypal.EnterBoardingRequest request);
        
        // CODEGEN: Generating message contract since the operation GetBoardingDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.GetBoardingDetailsResponse GetBoardingDetails(BELDALIO.ServicePaypal.GetBoardingDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.GetBoardingDetailsResponse> GetBoardingDetailsAsync(BELDALIO.ServicePaypal.GetBoardingDetailsRequest request);
        
        // CODEGEN: Generating message contract since the operation CreateMobilePayment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.CreateMobilePaymentResponse CreateMobilePayment(BELDALIO.ServicePaypal.CreateMobilePaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.CreateMobilePaymentResponse> CreateMobilePaymentAsync(BELDALIO.ServicePaypal.CreateMobilePaymentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetMobileStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.GetMobileStatusResponse GetMobileStatus(BELDALIO.ServicePaypal.GetMobileStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.GetMobileStatusResponse> GetMobileStatusAsync(BELDALIO.ServicePaypal.GetMobileStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation SetMobileCheckout is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.SetMobileCheckoutResponse SetMobileCheckout(BELDALIO.ServicePaypal.SetMobileCheckoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.SetMobileCheckoutResponse> SetMobileCheckoutAsync(BELDALIO.ServicePaypal.SetMobileCheckoutRequest request);
        
        // CODEGEN: Generating message contract since the operation DoMobileCheckoutPayment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.DoMobileCheckoutPaymentResponse DoMobileCheckoutPayment(BELDALIO.ServicePaypal.DoMobileCheckoutPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.DoMobileCheckoutPaymentResponse> DoMobileCheckoutPaymentAsync(BELDALIO.ServicePaypal.DoMobileCheckoutPaymentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetBalance is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.GetBalanceResponse GetBalance(BELDALIO.ServicePaypal.GetBalanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.GetBalanceResponse> GetBalanceAsync(BELDALIO.ServicePaypal.GetBalanceRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPalDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractRequestType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BELDALIO.ServicePaypal.GetPalDetailsResponse GetPalDetails(BELDALIO.ServicePaypal.GetPalDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BELDALIO.ServicePaypal.GetPalDetailsResponse> GetPalDetailsAsync(BELDALIO.ServicePaypal.GetPalDetailsRequest request);
#endif
    }
}
