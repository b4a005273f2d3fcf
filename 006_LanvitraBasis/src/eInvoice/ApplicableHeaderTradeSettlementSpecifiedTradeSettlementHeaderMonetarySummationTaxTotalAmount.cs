namespace eInvoice {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummationTaxTotalAmount", Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:1" +
        "00")]
    public class ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummationTaxTotalAmount {
        
        private string currencyIDField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute("currencyID")]
        public string CurrencyId {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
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
}
