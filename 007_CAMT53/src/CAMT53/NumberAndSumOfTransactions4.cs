namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("NumberAndSumOfTransactions4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NumberAndSumOfTransactions4 {
        
        private string nbOfNtriesField;
        
        private decimal sumField;
        
        private bool sumFieldSpecified;
        
        private AmountAndDirection35 ttlNetNtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("NbOfNtries")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,15}")]
        public string NbOfNtries {
            get {
                return this.nbOfNtriesField;
            }
            set {
                this.nbOfNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sum")]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumFieldSpecified;
            }
            set {
                this.sumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlNetNtry")]
        public AmountAndDirection35 TtlNetNtry {
            get {
                return this.ttlNetNtryField;
            }
            set {
                this.ttlNetNtryField = value;
            }
        }
    }
}
