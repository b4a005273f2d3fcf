namespace BELDALIO.ServicePaypal
{
using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    public enum UserChannelCodeType {
        
        WEB,
        
        MOBILE,
        
        POS,
        
        KIOSK,
        
        IHSTB,
        
        IVR,
        
        ADMIN,
        
        CSOPS,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    public enum UserSelectedFundingSourceType {
        
        ELV,
        
        CreditCard,
        
        ChinaUnionPay,
        
        BML,
        
        Finance,
        
        QIWI,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    public enum UserWithdrawalLimitTypeType {

        
        Unknown,
        
        Limited,
        
        Unlimited,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    public enum WalletItemType {
        
        MERCHANT_COUPON,
        
        LOYALTY_CARD,
        
        MANUFACTURER_COUPON,
        
        MERCHANT_CLOSED_LOOP_OFFER,
    }
}
