namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAvailabilityDate1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CashAvailabilityDate1Choice {
        
        private string nbOfDaysField;
        
        private System.DateTime actlDtField;
        
        private bool actlDtFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("NbOfDays")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[\\+]{0,1}[0-9]{1,15}")]
        public string NbOfDays {
            get {
                return this.nbOfDaysField;
            }
            set {
                this.nbOfDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ActlDt", DataType="date")]
        public System.DateTime ActlDt {
            get {
                return this.actlDtField;
            }
            set {
                this.actlDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActlDtSpecified {
            get {
                return this.actlDtFieldSpecified;
            }
            set {
                this.actlDtFieldSpecified = value;
            }
        }
    }
}
