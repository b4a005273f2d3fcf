namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BalanceType13", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BalanceType13 {
        
        private BalanceType10Choice cdOrPrtryField;
        
        private BalanceSubType1Choice subTpField;
        
        [System.Xml.Serialization.XmlElementAttribute("CdOrPrtry")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public BalanceType10Choice CdOrPrtry {
            get {
                return this.cdOrPrtryField;
            }
            set {
                this.cdOrPrtryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubTp")]
        public BalanceSubType1Choice SubTp {
            get {
                return this.subTpField;
            }
            set {
                this.subTpField = value;
            }
        }
    }
}
