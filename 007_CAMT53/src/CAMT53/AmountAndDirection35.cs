namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AmountAndDirection35", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AmountAndDirection35 {
        
        private decimal amtField;
        
        private CreditDebitCode cdtDbtIndField;
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public decimal Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
    }
}
