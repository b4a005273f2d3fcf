namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Information about the verification code used in the authorisation process, usually referred as card verification value or signature panel code.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardSecurityInformation1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class CardSecurityInformation1 {
        
        /// <summary>
        /// Definition: The code specifies the management of the card security value: code only available to the cardholder, code only available to the card issuer, code supplied by the merchant.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CSCMgmt")]
        public CscManagement1Code CscMgmt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Card security code.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3,4}")]
        [System.Xml.Serialization.XmlElementAttribute("CSCVal")]
        public string CscVal {
            get;
            set;
        }
    }
}
